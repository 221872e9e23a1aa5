/*
 * Covers the host admin's role settings: cluster roles, per-server web settings and their PHP
 * table, and the Office 365 role. Each test signs in, reads a form page, posts a save through
 * Answer, and checks the result with Role against panel.json and against the page shown
 * afterwards. Values reads checkbox lists, optionally only the ticked ones. A save is answered
 * with a script whose first argument is 1 for saved and 0 for refused, with the message after it.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    [Collection("Panel")]
    public class ServerRolesTests
    {
        private readonly PanelFixture panel;

        public ServerRolesTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        /// <summary>The answer of a role form: the status that its script shows.</summary>
        private static string Answer(System.Net.Http.HttpClient client, string url, params string[] form)
        {
            // Refusals also come back as 200, so callers compare the script's status and message,
            // not the HTTP code.
            var response = client.PostAsync(url, PanelFixture.Form(form)).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("javascript", response.Content.Headers.ContentType.MediaType);
            return response.Content.ReadAsStringAsync().Result;
        }

        private JToken Role(int roleId)
        {
            // First throws if no role has this id.
            return panel.Data("panel.json")["ServerRoles"].First(r => (int)r["ServerRoleId"] == roleId);
        }

        private static string[] Values(string html, string name, bool tickedOnly)
        {
            // The optional second group is the checked attribute, and tickedOnly keeps only the
            // matches where it is present. Regex.Escape makes the dots and brackets in names such
            // as WinClusterMail.MailProvidersList match literally.
            return Regex.Matches(html, "<input type=\"checkbox\" name=\"" + Regex.Escape(name) + "\" value=\"([^\"]*)\"( checked=\"checked\")?")
                .Cast<Match>().Where(m => !tickedOnly || m.Groups[2].Success).Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void ClusterRoleIsEnabledWithItsProvidersAndSaved()
        {
            var admin = panel.SignIn("admin");
            string page = PanelFixture.Get(admin, "ClusterSettings");
            // A role that a server holds stays enabled; the mail role, which none holds, can be switched.
            Assert.Matches("disabled=\"disabled\" id=\"ExchangeHeaderEnable\"", page);
            Assert.Contains("name=\"WinClusterMail.IsActive\" selectedTab", page);
            // Takes the mail role's provider-list URL from the page and turns &amp; back into &.
            string url = Regex.Match(page, "data-url=\"(/Providers/GetProviderTypesCheckboxListWithModelName\\?ProviderName=mailserver[^\"]*)\"").Groups[1].Value.Replace("&amp;", "&");
            // controlId and values are sent as the text "undefined".
            string providers = PanelFixture.Get(admin, url + "&controlId=undefined&values=undefined");
            // Passing false lists every provider box, ticked or not.
            Assert.Equal(new[] { "9", "10" }, Values(providers, "WinClusterMail.MailProvidersList", false));

            // IsActive is posted twice, true and then false, and the stored value is expected to
            // be true.
            string answer = Answer(admin, "ClusterSettings/SaveSettings?Length=15", "Platform=windows", "RoleType=mailserver", "OnCloud=false",
                "WinClusterMail.IsActive=true", "WinClusterMail.IsActive=false", "WinClusterMail.MailProvidersList=10", "SaveSettings=");
            Assert.StartsWith("Layout.ShowMainStatusMsg(1,", answer);
            JToken mail = panel.Data("panel.json")["ClusterSettings"]["WinClusterMail"];
            Assert.True((bool)mail["IsActive"]);
            Assert.Equal(new[] { 10 }, mail["MailProvidersList"].Select(i => (int)i));
            // The saved provider comes back in the page's list URL as selectedProviders=10:true,
            // still HTML-encoded.
            Assert.Contains("ProviderName=mailserver&amp;Platform=Windows&amp;ProvidersListName=WinClusterMail.MailProvidersList&amp;selectedProviders=10:true,", PanelFixture.Get(admin, "ClusterSettings"));
        }

        [Fact]
        public void CloudAndPhysicalRolesOfOneKindAreKeptApart()
        {
            var admin = panel.SignIn("admin");
            Answer(admin, "ClusterSettings/SaveSettings", "Platform=", "RoleType=virtualizationserver", "OnCloud=true",
                "CloudClusterVirtualization.IsActive=true", "CloudClusterVirtualization.VirtualizationProvidersList=15");
            JToken settings = panel.Data("panel.json")["ClusterSettings"];
            Assert.Equal(new[] { 15 }, settings["CloudClusterVirtualization"]["VirtualizationProvidersList"].Select(i => (int)i));
            // The Windows role of the same kind keeps an empty provider list.
            Assert.Empty(settings["WinClusterVirtualization"]["VirtualizationProvidersList"]);
            // Provider types are picked by role and platform, whatever the platform's case.
            string cloud = PanelFixture.Get(admin, "Providers/GetProviderTypesCheckboxListWithModelName?ProviderName=virtualizationserver&Platform=CLOUD&ProvidersListName=X&selectedProviders=15:true,");
            Assert.Equal(new[] { "14", "15" }, Values(cloud, "X", false));
            // Only the provider named in selectedProviders is ticked.
            Assert.Equal(new[] { "15" }, Values(cloud, "X", true));
            // An unknown role type is refused with status 0.
            Assert.StartsWith("Layout.ShowMainStatusMsg(0,", Answer(admin, "ClusterSettings/SaveSettings", "RoleType=nosuchrole", "OnCloud=false"));
        }

        [Fact]
        public void ServersListOffersTheSettingsOfTheRolesThatEachServerHolds()
        {
            var admin = panel.SignIn("admin");
            string html = PanelFixture.Get(admin, "Servers/ListServers");
            // Singleline lets .*? span the lines of one row, and its laziness stops it at that
            // row's own </tr>. Each server id maps to its button names joined by commas, for
            // example "btnWebServer". A repeated server id would make ToDictionary throw.
            var buttons = Regex.Matches(html, "<tr data-ServerId=\"(\\d+)\"(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => string.Join(",", Regex.Matches(m.Groups[2].Value, "name=\"(btn\\w+)\"").Cast<Match>().Select(b => b.Groups[1].Value)));
            Assert.Equal("btnWebServer", buttons["1"]);
            Assert.Equal("btnWebServer", buttons["4"]);
            Assert.Equal("btnOffice365", buttons["5"]);
            Assert.Equal("", buttons["2"]);
            // A server with no role buttons has no web settings page either.
            Assert.Equal(HttpStatusCode.NotFound, admin.GetAsync("ServerRoles/WebServerRoleSettings?serverId=2").Result.StatusCode);
        }

        [Fact]
        public void WebServerRoleIsConfiguredAndSaved()
        {
            var admin = panel.SignIn("admin");
            string windows = PanelFixture.Get(admin, "ServerRoles/WebServerRoleSettings?serverId=1");
            Assert.Contains("name=\"SelectedWebServerType\" type=\"hidden\" value=\"iis\"", windows);
            // The confirm-password box is filled with the stored password.
            Assert.Contains("id=\"SmarterStats_ConfirmAdminPassword\" name=\"SmarterStats.ConfirmAdminPassword\" type=\"password\" value=\"Stats#2024\"", windows);
            Assert.Matches("checked=\"checked\" id=\"fastcgienabled\"", windows);

            string linux = PanelFixture.Get(admin, "ServerRoles/WebServerRoleSettings?serverId=4");
            Assert.Contains("name=\"SelectedWebServerType\" type=\"hidden\" value=\"apache\"", linux);
            // Server 4's web role is role 6, which the saves below target.
            Assert.Contains("name=\"roleId\" type=\"hidden\" value=\"6\"", linux);
            // Only the IPs passed in ipLessDomainIps are ticked.
            Assert.Equal(new[] { "192.0.2.13" }, Values(PanelFixture.Get(admin, "WebServer/GetServerIpsCheckboxList?ipLessDomainIps=192.0.2.13&serverId=4"), "IpLessDomainIp", true));

            string answer = Answer(admin, "ServerRoles/SaveWebSettings?Length=11", "roleId=6", "serverId=4", "Webspace=/srv/www", "StatServerType=AWStats",
                "AwStats.IsEnabled=True", "IpLessDomainIp=192.0.2.13", "IpLessDomainIp=192.0.2.30", "IpLessFtpSite=proftpd", "WebServerPort=8080",
                "PhpVersions[0].Version=8.2", "PhpVersions[0].InstallPath=/usr/bin/php-cgi8.2", "PhpVersions[0].Handler=fcgid", "PhpVersions[0].FastCgiEnabled=false");
            Assert.Equal("Layout.ShowMainStatusMsg(1, \"The web server settings are saved.\"); Layout.CloseModelDialog();", answer);
            JToken web = Role(6)["WebSettings"];
            Assert.Equal("/srv/www", (string)web["Webspace"]);
            // The two posted IPs are stored as one comma-joined string.
            Assert.Equal("192.0.2.13,192.0.2.30", (string)web["IpLessDomainIp"]);
            Assert.Equal("8080", (string)web["WebServerPort"]);
            // What the server reports is kept, not taken from the form.
            Assert.True((bool)web["RubyOnRails"]);
            // Passing the stored string back in ticks both IPs.
            Assert.Equal(new[] { "192.0.2.13", "192.0.2.30" }, Values(PanelFixture.Get(admin, "WebServer/GetServerIpsCheckboxList?ipLessDomainIps=" + web["IpLessDomainIp"] + "&serverId=4"), "IpLessDomainIp", true));
            // The FTP site list is answered as a single option, with the saved site selected.
            Assert.Equal("<option selected=\"selected\">proftpd</option>", PanelFixture.Get(admin, "WebServer/GetFtpServerSites?serverId=4"));
        }

        [Fact]
        public void WebServerRoleSettingsThatFailTheirChecksAreRefused()
        {
            var admin = panel.SignIn("admin");
            Assert.Equal("Layout.ShowMainStatusMsg(0, \"The Webspace field is required.\");",
                Answer(admin, "ServerRoles/SaveWebSettings", "roleId=6", "Webspace=", "IpLessDomainIp=192.0.2.30"));
            Assert.StartsWith("Layout.ShowMainStatusMsg(0, \"\\u0027ConfirmColdfusionPassword\\u0027",
                Answer(admin, "ServerRoles/SaveWebSettings", "roleId=5", "Webspace=C:\\inetpub\\vhosts", "ColdFusion.ColdfusionPassword=a", "ColdFusion.ConfirmColdfusionPassword=b"));
            // Neither refused save changes what is stored.
            Assert.NotEqual("", (string)Role(6)["WebSettings"]["Webspace"]);
            Assert.Equal("CfAdmin#2024", (string)Role(5)["WebSettings"]["ColdFusion"]["ColdfusionPassword"]);
        }

        [Fact]
        public void PhpVersionsAreSavedInTheirOrderAndAllCanGo()
        {
            var admin = panel.SignIn("admin");
            // The table after moving 8.2 up, editing 7.4's handler and adding 8.3.
            Answer(admin, "ServerRoles/SaveWebSettings", "roleId=6", "Webspace=/var/www/vhosts",
                "PhpVersions[0].Version=8.2", "PhpVersions[0].InstallPath=/usr/bin/php-cgi8.2", "PhpVersions[0].Handler=fcgid", "PhpVersions[0].FastCgiEnabled=false",
                "PhpVersions[1].Version=7.4", "PhpVersions[1].InstallPath=/usr/bin/php-cgi7.4", "PhpVersions[1].Handler=fpm", "PhpVersions[1].FastCgiEnabled=false",
                "PhpVersions[2].Version=8.3", "PhpVersions[2].InstallPath=/usr/bin/php-cgi8.3", "PhpVersions[2].Handler=cgi", "PhpVersions[2].FastCgiEnabled=false");
            // The list is stored in posted order, not sorted by version.
            JToken php = Role(6)["WebSettings"]["PhpVersions"];
            Assert.Equal(new[] { "8.2", "7.4", "8.3" }, php.Select(v => (string)v["Version"]));
            Assert.Equal("fpm", (string)php[1]["Handler"]);
            string form = PanelFixture.Get(admin, "ServerRoles/WebServerRoleSettings?serverId=4");
            // [^<_]+ skips any cell whose text contains an underscore.
            Assert.Equal(new[] { "/usr/bin/php-cgi8.2", "/usr/bin/php-cgi7.4", "/usr/bin/php-cgi8.3" },
                Regex.Matches(form, "<td class=\"installpath\">([^<_]+)</td>").Cast<Match>().Select(m => m.Groups[1].Value));
            // Linux rows read Version | path | handler, and so do their heads.
            Assert.Matches("PHP path</b></th>\\s*<th><b>PHP handler", form);

            Answer(admin, "ServerRoles/SaveWebSettings", "roleId=6", "Webspace=/var/www/vhosts", "PhpClusterEnabled=True");
            // A save that posts no PhpVersions rows leaves the stored list empty.
            Assert.Empty(Role(6)["WebSettings"]["PhpVersions"]);
        }

        [Fact]
        public void Office365RoleIsConfiguredWithItsRegions()
        {
            var admin = panel.SignIn("admin");
            string form = PanelFixture.Get(admin, "ServerRoles/Office365RoleSettings?serverId=5");
            // &#39; is the encoded quote of the checked attribute; US and GB are the ticked
            // regions, in this order.
            Assert.Equal(new[] { "US", "GB" }, Regex.Matches(form, "name=\"Regions\" id=\"Regions\" type=\"checkbox\" checked=&#39;checked&#39; value=\"(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
            // The password box is filled with the stored value.
            Assert.Contains("value=\"Csp#2024\"", form);

            string[] fields = { "roleId=7", "serverId=5", "serverConnection=false", "adConnection=false", "SelectedOffice365ServerType=Office 365 tenant",
                "Authority=https://login.example.com", "PartnerServiceApiRoot=https://partner.example.com", "DomainSuffix=onmicrosoft.com",
                "CSPUserName=ops@partner.example", "CSPUserPassword=Csp#2024", "UserApplicationId=u-1", "ApplicationSecret=s-1",
                "ApplicationDomain=partner.example", "ApplicationId=a-1", "Regions=DE", "Regions=IN" };
            // Only ApplicationId is blanked, so its required-field message is the one expected.
            Assert.Equal("Layout.ShowMainStatusMsg(0, \"The ApplicationId field is required.\");",
                Answer(admin, "ServerRoles/SaveOffice365Settings?Length=11", fields.Select(f => f == "ApplicationId=a-1" ? "ApplicationId=" : f).ToArray()));
            Assert.StartsWith("Layout.ShowMainStatusMsg(1,", Answer(admin, "ServerRoles/SaveOffice365Settings?Length=11", fields));
            JToken settings = Role(7)["Office365Settings"];
            // The posted regions replace the stored ones instead of being added to them.
            Assert.Equal(new[] { "DE", "IN" }, settings["Regions"].Select(r => (string)r));
            Assert.Equal("ops@partner.example", (string)settings["CSPUserName"]);
            // The reopened form selects the saved server type.
            Assert.Contains("selected=\"selected\" value=\"Office 365 tenant\"", PanelFixture.Get(admin, "ServerRoles/Office365RoleSettings?serverId=5"));
        }

        [Fact]
        public void OnlyTheHostAdminReachesTheRoleSettings()
        {
            var reseller = panel.SignIn("reseller");
            foreach (string url in new[] { "ClusterSettings", "ServerRoles/WebServerRoleSettings?serverId=1", "WebServer/GetDomainControllers?serverId=1" })
            {
                // Each of these URLs answers a reseller with 403.
                Assert.Equal(HttpStatusCode.Forbidden, reseller.GetAsync(url).Result.StatusCode);
            }
        }
    }
}
