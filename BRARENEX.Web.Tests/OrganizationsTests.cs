/*
 * Signs in as admin, reseller or client through the shared panel and pulls grid rows and stats out
 * of the returned HTML with regular expressions, so each check is about what a role sees. Delete
 * tests post a form, then read the panel's data files straight from disk. Stored checks that an
 * organization's record in panel.json and its copy under its server in servers.json agree. All
 * classes in the "Panel" collection share one running panel and its data, so a delete here is seen
 * by every later test.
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
    public class OrganizationsTests
    {
        private readonly PanelFixture panel;

        public OrganizationsTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        /// <summary>The organization names of a grid's rows.</summary>
        private static string[] Rows(string html)
        {
            // Captures each data-SystemName attribute in page order, which is one value per grid
            // row.
            return Regex.Matches(html, "data-SystemName=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>The label: number pairs of a stats answer.</summary>
        private static string Stats(string html)
        {
            // Pairs each stat label with the digits of the value right after it, for example
            // "Organizations: 1, Mailboxes: 5". The markup between them must match exactly,
            // including the single space.
            return string.Join(", ", Regex.Matches(html, "stat-label\">([^<]*)</span> <strong class=\"stat-value\">(\\d+)").Cast<Match>().Select(m => m.Groups[1].Value + ": " + m.Groups[2].Value));
        }

        private bool Stored(int organizationId, string serverIp, string systemName)
        {
            // Looks for the panel record by id.
            bool record = panel.Data("panel.json")["Organizations"].Any(o => (int)o["OrganizationId"] == organizationId);
            // Looks for the server copy by name, under the first server whose ServerIp matches;
            // First throws if no server matches.
            bool copy = panel.Data("servers.json").First(s => (string)s["ServerIp"] == serverIp)["Organizations"].Any(o => (string)o["SystemName"] == systemName);
            // A delete that removes only one of the two entries fails here, whichever answer the
            // caller expects.
            Assert.Equal(record, copy);
            return record;
        }

        [Fact]
        public void ExchangePageShowsEachRoleItsOrganizationsAndStats()
        {
            string admin = PanelFixture.Get(panel.SignIn("admin"), "Organizations");
            Assert.Contains("Exchange organizations", admin);
            // Subset lets the admin grid hold more rows than these three, so the check holds
            // whatever other tests have added or deleted.
            Assert.Subset(Rows(admin).ToHashSet(), new[] { "carl-mail", "rita-mail", "host-mail" }.ToHashSet());
            Assert.Contains(">Server</th>", admin);
            Assert.Contains("Mail01", admin);

            string reseller = PanelFixture.Get(panel.SignIn("reseller"), "Organizations/ListOrganizations");
            Assert.Contains("carl-mail", Rows(reseller));
            Assert.Contains("rita-mail", Rows(reseller));
            Assert.DoesNotContain("host-mail", Rows(reseller));
            // The reseller's list must hold carl-mail and rita-mail but not host-mail, and has no
            // Server column.
            Assert.DoesNotContain(">Server</th>", reseller);

            var client = panel.SignIn("client");
            string own = PanelFixture.Get(client, "Organizations");
            Assert.Equal(new[] { "carl-mail" }, Rows(own));
            Assert.DoesNotContain(">Owner</th>", own);
            // The client sees exactly one row and no Owner column, and its stats are expected to
            // count that one organization with its mailboxes and domain.
            Assert.Equal("Organizations: 1, Mailboxes: 5, Mail domains: 1", Stats(PanelFixture.Get(client, "Organizations/GetStats?serverRole=EXCHANGESERVER")));
        }

        [Fact]
        public void SearchFiltersByNameOwnerAndProvider()
        {
            var admin = panel.SignIn("admin");
            var providers = JArray.Parse(PanelFixture.Get(admin, "Providers/GetProviderTypes?serverRole=exchangeserver&isValidCheck=true&task=windows&tenantid=1"));
            // The provider names come back in this order, as Value fields of a JSON array.
            Assert.Equal(new[] { "Exchange 2016", "Exchange 2013" }, providers.Select(p => (string)p["Value"]));

            string list = "Organizations/ListOrganizations?SortBy=&SortOrder=";
            // An upper-case HOST still finds host-mail, so the name filter is expected to ignore
            // case.
            Assert.Equal(new[] { "host-mail" }, Rows(PanelFixture.Get(admin, list + "&SystemName=HOST&OwnerName=&Provider=")));
            Assert.Equal(new[] { "carl-mail" }, Rows(PanelFixture.Get(admin, list + "&SystemName=&OwnerName=client&Provider=Exchange+2016")));
            Assert.Equal(new[] { "host-mail" }, Rows(PanelFixture.Get(admin, list + "&SystemName=&OwnerName=&Provider=Exchange+2013")));
            // Each filter matches some row on its own, but together they match none. That gives
            // the empty grid and its message.
            string none = PanelFixture.Get(admin, list + "&SystemName=mail&OwnerName=client&Provider=Exchange+2013");
            Assert.Empty(Rows(none));
            Assert.Contains("No organizations found.", none);
        }

        [Fact]
        public void DeletingAnExchangeOrganizationRemovesItFromThePanelAndItsServer()
        {
            // The reseller deletes organization 4, and afterwards neither data file may hold it.
            Assert.True((bool)PanelFixture.Post(panel.SignIn("reseller"), "Organizations/DeleteOrganization", "organizationId=4")["IsSuccess"]);
            Assert.False(Stored(4, "192.0.2.11", "rita-oldmail"));
        }

        [Fact]
        public void DeletingAnotherUsersOrAnotherKindsOrganizationIsRefused()
        {
            JToken answer = PanelFixture.Post(panel.SignIn("client"), "Organizations/DeleteOrganization", "organizationId=2");
            // A client's delete of an organization it does not own is answered with success status
            // but IsSuccess false.
            Assert.False((bool)answer["IsSuccess"]);
            Assert.Equal("No such organization of yours.", (string)answer["ErrorDescription"]);
            // The refused delete leaves both entries in place.
            Assert.True(Stored(2, "192.0.2.11", "rita-mail"));
            // An organization is deleted only through its own kind's page.
            Assert.False((bool)PanelFixture.Post(panel.SignIn("admin"), "Organizations/DeleteOrganization", "organizationId=9")["IsSuccess"]);
            Assert.True(Stored(9, "192.0.2.10", "carl-sites"));
        }

        [Fact]
        public void SkypeListShowsEachRoleItsOrganizations()
        {
            string client = PanelFixture.Get(panel.SignIn("client"), "SkypeOrganizations/ListOrganizations");
            Assert.Contains("carl-lync", Rows(client));
            // The client's Skype list holds its own organization, not the reseller's, and hides
            // the Owner column.
            Assert.DoesNotContain("rita-lync", Rows(client));
            Assert.DoesNotContain(">Owner</th>", client);

            string admin = PanelFixture.Get(panel.SignIn("admin"), "SkypeOrganizations/ListOrganizations");
            Assert.Subset(Rows(admin).ToHashSet(), new[] { "carl-lync", "rita-lync", "host-lync" }.ToHashSet());
            Assert.Contains("Skype for Business 2015", admin);
        }

        [Fact]
        public void DeletingASkypeOrganization()
        {
            // Organization 8 is deleted from both data files through the Skype page, by the
            // client.
            Assert.True((bool)PanelFixture.Post(panel.SignIn("client"), "SkypeOrganizations/DeleteOrganization", "organizationId=8")["IsSuccess"]);
            Assert.False(Stored(8, "192.0.2.11", "carl-oldlync"));
        }

        [Fact]
        public void SharePointPageShowsEachRoleItsOrganizationsSearchAndStats()
        {
            var client = panel.SignIn("client");
            string page = PanelFixture.Get(client, "SharePointOrganizations");
            Assert.Contains("SharePoint organizations", page);
            Assert.Equal(new[] { "carl-sites" }, Rows(page));
            // The stats answer for this role counts sites instead of mailboxes.
            Assert.Equal("Organizations: 1, Sites: 2", Stats(PanelFixture.Get(client, "SharePointOrganizations/GetStats?serverRole=SHAREPOINTSERVER")));

            var reseller = panel.SignIn("reseller");
            Assert.Equal(new[] { "carl-sites" }, Rows(PanelFixture.Get(reseller, "SharePointOrganizations/ListOrganizations?SystemName=&OwnerName=client&Provider=SharePoint+2016")));
            // The host's organization stays out of the reseller's results even when searched by
            // name.
            Assert.Empty(Rows(PanelFixture.Get(reseller, "SharePointOrganizations/ListOrganizations?SystemName=host")));
        }

        [Fact]
        public void DeletingASharePointOrganization()
        {
            // The admin deletes organization 12 through the SharePoint page.
            Assert.True((bool)PanelFixture.Post(panel.SignIn("admin"), "SharePointOrganizations/DeleteOrganization", "organizationId=12")["IsSuccess"]);
            Assert.False(Stored(12, "192.0.2.10", "rita-oldsites"));
        }

        [Fact]
        public void HostPicksARegionsOffersAndTheirServices()
        {
            var admin = panel.SignIn("admin");
            string us = PanelFixture.Get(admin, "Office365Organization/ListOffice365Offers?region=US");
            // Offer 0 of the US region is ticked, along with its first service box, exg0.
            Assert.Contains("checked id=\"Offers[0].Name\"", us);
            Assert.Contains("checked id=\"exg0\"", us);
            // The doubled space is where no checked attribute is written, so it marks an unticked
            // box.
            Assert.Contains("<input  id=\"sp0\"", us);
            Assert.Contains("checked id=\"sp1\"", us);
            Assert.Contains("<input  id=\"Offers[2].Name\"", us);
            Assert.Contains("No offers found.", PanelFixture.Get(admin, "Office365Organization/ListOffice365Offers?region=XX"));

            // The form holds its anti-forgery token; a save without it is refused and stores nothing.
            string token = PanelFixture.Token(us);
            Assert.NotEmpty(token);
            token = "__RequestVerificationToken=" + token;
            var forged = admin.PostAsync("Office365Organization/AddUpdateOffers", PanelFixture.Form("Region=GB", "Index=0", "Offers[0].Name=Office 365 E1")).Result;
            Assert.False(forged.IsSuccessStatusCode);
            // Data is read again after the refused post, to show that no GB offer was written.
            Assert.DoesNotContain(panel.Data("panel.json")["Office365Offers"], o => (string)o["Region"] == "GB" && (string)o["Name"] == "Office 365 E1");

            // The token goes first as an ordinary field. Index repeats once for each offer row,
            // and each row's fields carry that row's number.
            string saved = Save(admin, token, "Region=GB", "Index=0", "Offers[0].OfferId=6b4a8a27-6d2c-4b4f-8f4a-4d3d0a8c5a11", "Offers[0].Name=Office 365 E1",
                "Offers[0].IsExchangeEnabled=true", "Index=1", "Offers[1].OfferId=b2f0a5c4-3e1d-4c9a-9b7e-2f6a1d0e8c22", "Offers[1].IsSharepointEnabled=true");
            Assert.Equal("Layout.ShowMainStatusMsg(1, \"The offers were saved.\"); Layout.CloseModelDialog();", saved);
            var gb = panel.Data("panel.json")["Office365Offers"].Where(o => (string)o["Region"] == "GB").ToList();
            // Only the named offer is stored; row 1 sent an id and a service but no Name.
            Assert.Equal(new[] { "Office 365 E1" }, gb.Select(o => (string)o["Name"]));
            Assert.True((bool)gb[0]["IsExchangeEnabled"]);
            // A service box that was not posted is stored as false.
            Assert.False((bool)gb[0]["IsSharepointEnabled"]);

            // A save for an unknown region is answered with status 0.
            Assert.StartsWith("Layout.ShowMainStatusMsg(0,", Save(admin, token, "Region=XX", "Index=0", "Offers[0].Name=Office 365 E1"));
            // The offers page refuses a reseller outright with 403.
            Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("reseller").GetAsync("Office365Organization/ListOffice365Offers?region=US").Result.StatusCode);
        }

        /// <summary>
        /// Unlike PanelFixture.Post, this does not check the status and does not parse JSON. It
        /// returns the raw script text, so refused saves can be read too.
        /// </summary>
        private static string Save(HttpClient client, params string[] form)
        {
            return client.PostAsync("Office365Organization/AddUpdateOffers", PanelFixture.Form(form)).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
