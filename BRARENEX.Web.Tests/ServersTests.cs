/*
 * Drives the signed-in panel over HTTP to check the servers grid with its paging, sorting and
 * filters, the backup-server and payment-gateway grids, and that a reseller is refused each of
 * them. Each test signs in through the shared PanelFixture and fetches a page or a grid list. It
 * then compares the row ids that Rows scrapes from the markup with the ids it expects from the
 * fixture's data. The page size posted to Grid/RecordsPerPage carries over to the client's later
 * list requests, so the paging test sets it before listing.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    /// <summary>
    /// Tests in the "Panel" collection share the fixture and are not run in parallel with each
    /// other, which matters because several of them change its data files.
    /// </summary>
    [Collection("Panel")]
    public class ServersTests
    {
        private readonly PanelFixture panel;

        public ServersTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        /// <summary>The ids of a grid's rows, in their order.</summary>
        private static string[] Rows(string html, string key)
        {
            // Only a digit id written as the first attribute of a tr is matched, so a header row
            // or a row without that attribute adds nothing; an empty array means the grid showed
            // no rows.
            return Regex.Matches(html, "<tr data-" + key + "=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void ServersPageListsTheServersAPageAtATime()
        {
            var admin = panel.SignIn("admin");
            string html = PanelFixture.Get(admin, "Servers");
            Assert.Contains("Servers.BindServersGrid", html);
            // With no sort or page size chosen, the full page holds all six servers in id order.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, Rows(html, "ServerId"));

            // At four per page, six servers fill two pages. Sorted by display name descending, the
            // first page holds 1, 5, 2 and 4, and the second the remaining 3 and 6, which is why
            // the total-pages attribute reads 2.
            Assert.Equal(HttpStatusCode.NoContent, admin.PostAsync("Grid/RecordsPerPage?records=4", null).Result.StatusCode);
            string first = PanelFixture.Get(admin, "Servers/ListServers?SortBy=DisplayName&SortOrder=desc");
            Assert.Equal(new[] { "1", "5", "2", "4" }, Rows(first, "ServerId"));
            Assert.Contains("data-totalpages=\"2\"", first);
            // The next page comes as rows alone, to be appended to the grid.
            string second = PanelFixture.Get(admin, "Servers/ListServers?SortBy=DisplayName&SortOrder=desc&CurrentPage=2");
            Assert.Equal(new[] { "3", "6" }, Rows(second, "ServerId"));
            Assert.DoesNotContain("<table", second);
        }

        [Fact]
        public void SearchFindsServersByAPartOfTheirName()
        {
            var admin = panel.SignIn("admin");
            // Empty type and role parameters apply no filter, so only the name part "01" narrows
            // the list.
            Assert.Equal(new[] { "2", "3", "4", "6" }, Rows(PanelFixture.Get(admin, "Servers/ListServers?SystemName=01&ServerType=&ServerRole="), "ServerId"));
            // Upper-case LINUX still finds server 4, so the name match ignores case.
            Assert.Equal(new[] { "4" }, Rows(PanelFixture.Get(admin, "Servers/ListServers?SystemName=LINUX"), "ServerId"));
            string none = PanelFixture.Get(admin, "Servers/ListServers?SystemName=nosuchserver");
            // No matching server gives no rows, but a message in their place.
            Assert.Empty(Rows(none, "ServerId"));
            Assert.Contains("No servers found.", none);
        }

        [Fact]
        public void AdvancedSearchFiltersByServerTypeAndRole()
        {
            var admin = panel.SignIn("admin");
            var roles = JArray.Parse(PanelFixture.Get(admin, "Roles/GetRolesCombo"));
            // The role combo is a JSON array of Value and Text pairs; its value "webserver" is the
            // one the role filter below takes.
            Assert.Contains(roles, r => (string)r["Value"] == "webserver" && (string)r["Text"] == "Web server");
            Assert.Equal(new[] { "5" }, Rows(PanelFixture.Get(admin, "Servers/ListServers?ServerType=OnCloud"), "ServerId"));
            Assert.Equal(new[] { "2", "4" }, Rows(PanelFixture.Get(admin, "Servers/ListServers?ServerType=OnPremises-Remote"), "ServerId"));
            // Roles are matched whatever their case, and both filters apply together.
            Assert.Equal(new[] { "1", "4" }, Rows(PanelFixture.Get(admin, "Servers/ListServers?ServerRole=webserver"), "ServerId"));
            Assert.Equal(new[] { "1" }, Rows(PanelFixture.Get(admin, "Servers/ListServers?ServerRole=webserver&ServerType=OnPremises-Windows"), "ServerId"));
        }

        [Fact]
        public void RbxPageListsOnlyTheBackupServers()
        {
            var admin = panel.SignIn("admin");
            string html = PanelFixture.Get(admin, "Rbx");
            Assert.Contains("Backup servers", html);
            // Only servers 4 and 6 of the six show up as backup servers.
            Assert.Equal(new[] { "4", "6" }, Rows(html, "ServerId"));
            // The grid posts back to the backup servers' list, not to all servers.
            Assert.Contains("data-uri=\"/Rbx/ListRbxServers?", html);
        }

        [Fact]
        public void GatewayPageListsThePaymentGateways()
        {
            string html = PanelFixture.Get(panel.SignIn("admin"), "Gateway");
            Assert.Contains("Payment gateways", html);
            Assert.Equal(new[] { "1", "2", "3" }, Rows(html, "GatewayId"));
            Assert.Contains("Bank transfer", html);
        }

        [Fact]
        public void OnlyTheHostAdminReachesTheServersAndGateways()
        {
            // A fresh reseller sign-in is made for each URL, and every one, the JSON role combo
            // included, must answer 403 rather than an empty list.
            foreach (string url in new[] { "Servers/ListServers", "Rbx/ListRbxServers", "Gateway/ListGateways", "Roles/GetRolesCombo" })
            {
                Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("reseller").GetAsync(url).Result.StatusCode);
            }
        }
    }
}
