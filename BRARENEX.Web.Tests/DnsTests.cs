/*
 * Checks the DNS zone pages for each role against the shared panel fixture: which zones and
 * columns each role sees, paging and search, deleting zones in and out of scope, and the
 * reseller's own name server settings. Effects are read back from panel.json and from the primary
 * server's zone list in servers.json. One test deletes zone 5, so the grid helper drops that id
 * and the other tests do not depend on whether that test has run yet.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    [Collection("Panel")]
    public class DnsTests
    {
        private readonly PanelFixture panel;

        public DnsTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        /// <summary>The zone ids of the rows in a zones grid (zone 5 is left out: a test deletes it).</summary>
        private static int[] Zones(string html)
        {
            return Regex.Matches(html, "data-DnsZoneId=\"(\\d+)\"").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).Where(id => id != 5).ToArray();
        }

        [Fact]
        public void ZonesPageShowsEachRoleItsZonesAndColumnsAndPagesThrough()
        {
            string host = PanelFixture.Get(panel.SignIn("admin"), "Dns");
            Assert.Contains("DNS Zones", host);
            // The host sees zones 1 to 4, the reseller 1 to 3 and the client 1 and 2. The
            // reseller's grid has no Server column and the client's no Owner column.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Zones(host));
            Assert.Contains(">Owner</th>", host);
            Assert.Contains(">Server</th>", host);

            string reseller = PanelFixture.Get(panel.SignIn("reseller"), "Dns");
            Assert.Equal(new[] { 1, 2, 3 }, Zones(reseller));
            Assert.Contains(">Owner</th>", reseller);
            Assert.DoesNotContain(">Server</th>", reseller);

            string client = PanelFixture.Get(panel.SignIn("client"), "Dns");
            Assert.Equal(new[] { 1, 2 }, Zones(client));
            Assert.DoesNotContain(">Owner</th>", client);

            var admin = panel.SignIn("admin");
            // Two rows per page, sorted by id, puts zones 3 and 4 on page 2. That page comes back
            // as rows only, without the table wrapper.
            admin.PostAsync("Grid/RecordsPerPage?records=2", null).Result.EnsureSuccessStatusCode();
            string page2 = PanelFixture.Get(admin, "Dns/ListDnsZones?CurrentPage=2&SortBy=DnsZoneId&SortOrder=asc");
            Assert.Equal(new[] { 3, 4 }, Zones(page2));
            Assert.DoesNotContain("<table", page2);
        }

        [Fact]
        public void SearchNarrowsTheZonesByNameAndByOwner()
        {
            var admin = panel.SignIn("admin");
            // The name search ignores case and an empty owner filter is ignored. Part of the
            // owner's name finds zone 3 alone.
            Assert.Equal(new[] { 1, 2 }, Zones(PanelFixture.Get(admin, "Dns/ListDnsZones?DnsZoneName=CARL&OwnerName=")));
            Assert.Equal(new[] { 3 }, Zones(PanelFixture.Get(admin, "Dns/ListDnsZones?DnsZoneName=&OwnerName=resel")));
        }

        [Fact]
        public void DeleteRemovesTheZoneFromTheDataAndItsServerOnce()
        {
            var client = panel.SignIn("client");
            JToken answer = PanelFixture.Post(client, "Dns/DeleteDnsZone", "dnsZoneId=5");
            // The error description is the assertion message, so a failure shows the server's
            // reason. A second delete of the same zone must fail because the zone is gone.
            Assert.True((bool)answer["IsSuccess"], (string)answer["ErrorDescription"]);
            Assert.DoesNotContain(panel.Data("panel.json")["DnsZones"], z => (int)z["DnsZoneId"] == 5);
            Assert.DoesNotContain("old-campaign.example", panel.Data("servers.json").First(s => (string)s["ServerIp"] == "192.0.2.10")["DnsZones"].Values<string>());
            Assert.False((bool)PanelFixture.Post(client, "Dns/DeleteDnsZone", "dnsZoneId=5")["IsSuccess"]);
        }

        [Fact]
        public void ZonesOutOfScopeCannotBeDeleted()
        {
            Assert.False((bool)PanelFixture.Post(panel.SignIn("client"), "Dns/DeleteDnsZone", "dnsZoneId=3")["IsSuccess"]);
            Assert.False((bool)PanelFixture.Post(panel.SignIn("reseller"), "Dns/DeleteDnsZone", "dnsZoneId=4")["IsSuccess"]);
            // The refused deletes leave both zones in the panel data and the reseller's zone on
            // the server.
            Assert.Equal(2, panel.Data("panel.json")["DnsZones"].Count(z => (int)z["DnsZoneId"] == 3 || (int)z["DnsZoneId"] == 4));
            Assert.Contains("rita-hosting.example", panel.Data("servers.json").First(s => (string)s["ServerIp"] == "192.0.2.10")["DnsZones"].Values<string>());
        }

        /// <summary>Posts the name servers form with the token of the form as the reseller last opened it; the script answer.</summary>
        private static string SetResellerDns(HttpClient client, params string[] fields)
        {
            // Loads the form first so each post carries a fresh token, then posts the given fields
            // with the token appended.
            string token = PanelFixture.Token(PanelFixture.Get(client, "Dns/AddResellerDns"));
            return client.PostAsync("Dns/SetResellerDns", PanelFixture.Form(fields.Concat(new[] { "__RequestVerificationToken=" + token }).ToArray())).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void ResellerNameServersAreStoredShownAgainAndRemovedWhenUnticked()
        {
            var reseller = panel.SignIn("reseller");
            Assert.StartsWith("Layout.ShowMainStatusMsg(1,", SetResellerDns(reseller, "IsResellerEnable=true", "PNameServer=ns1.rita.example", "SNameServer=ns2.rita.example", "NameServer3=ns3.rita.example", "NameServer4=", "EmailAddress=admin.rita.example"));
            string form = PanelFixture.Get(reseller, "Dns/AddResellerDns");
            Assert.Contains("value=\"ns3.rita.example\"", form);
            Assert.Matches("<input checked=\"checked\"[^>]*id=\"IsResellerEnable\"", form);
            // The stored row for owner 2 keeps the primary name server, and the reopened form
            // shows the saved values with the box ticked.
            Assert.Equal("ns1.rita.example", (string)panel.Data("panel.json")["ResellerDns"].Single(r => (int)r["OwnerId"] == 2)["PNameServer"]);

            // Unticking removes the reseller's row altogether, and the reopened form starts over
            // with id 0.
            Assert.StartsWith("Layout.ShowMainStatusMsg(1,", SetResellerDns(reseller, "IsResellerEnable=false", "PNameServer=ns1.rita.example"));
            Assert.Empty(panel.Data("panel.json")["ResellerDns"]);
            Assert.Contains("id=\"ResellerDnsId\" name=\"ResellerDnsId\" type=\"hidden\" value=\"0\"", PanelFixture.Get(reseller, "Dns/AddResellerDns"));
        }

        [Fact]
        public void NameServersWithoutAPrimaryAreRefusedAndOnlyResellersSetThem()
        {
            var reseller = panel.SignIn("reseller");
            // A blank primary name server is refused and nothing is stored. The client gets 403
            // for the form itself.
            Assert.StartsWith("Layout.ShowMainStatusMsg(0,", SetResellerDns(reseller, "IsResellerEnable=true", "PNameServer=", "SNameServer=ns2.rita.example", "EmailAddress=admin.rita.example"));
            Assert.Empty(panel.Data("panel.json")["ResellerDns"]);
            Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("client").GetAsync("Dns/AddResellerDns").Result.StatusCode);
        }
    }
}
