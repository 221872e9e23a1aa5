/*
 * Checks the websites area for each role. It covers the list and its paging, deleting a site,
 * importing one found on a web server, virtual directories with their password protection,
 * system-user passwords and scripting runtimes. Actions post through PanelFixture and are judged
 * by the JSON answer and by reading back two files: panel.json, which holds the website records,
 * and servers.json, where Site looks up a site on the web server at 192.0.2.10. Scope shows as
 * rows left out, 404 on a page, or false IsSuccess on a post. The import test calls the combos a
 * browser would call in turn, from provider to web server to website, then posts the import form
 * with its anti-forgery token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    [Collection("Panel")]
    public class WebsitesTests
    {
        private readonly PanelFixture panel;

        public WebsitesTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        private JToken Site(string name)
        {
            // Returns null once the site is gone, which the delete test relies on.
            return panel.Data("servers.json").First(s => (string)s["ServerIp"] == "192.0.2.10")["Sites"].FirstOrDefault(s => (string)s["Name"] == name);
        }

        private static string[] Rows(string html)
        {
            // Names are taken wherever the attribute appears, so a single refreshed row or a page
            // of bare rows is read the same way as the full grid.
            return Regex.Matches(html, "data-WebsiteName=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void ListShowsEachRoleTheWebsitesInItsScopeAndPages()
        {
            string client = PanelFixture.Get(panel.SignIn("client"), "Websites/ListWebsites");
            Assert.Contains("carlclient.example", Rows(client));
            Assert.DoesNotContain("reseller-site.example", Rows(client));
            // A client's list has no Owner column.
            Assert.DoesNotContain(">Owner</th>", client);
            string[] reseller = Rows(PanelFixture.Get(panel.SignIn("reseller"), "Websites/ListWebsites"));
            Assert.Contains("client-two.example", reseller);
            Assert.Contains("reseller-site.example", reseller);
            Assert.DoesNotContain("host-site.example", reseller);

            var admin = panel.SignIn("admin");
            Assert.Contains(">Server</th>", PanelFixture.Get(admin, "Websites/ListWebsites"));
            // From here every request of this client carries the XMLHttpRequest header that a
            // browser's grid script sends.
            admin.DefaultRequestHeaders.Add("X-Requested-With", "XMLHttpRequest");
            // At two per page the second page comes back as bare rows, two of them, none repeated
            // from the first.
            Assert.Equal(HttpStatusCode.NoContent, admin.PostAsync("Grid/RecordsPerPage?records=2", null).Result.StatusCode);
            string[] first = Rows(PanelFixture.Get(admin, "Websites/ListWebsites?CurrentPage=1&SortBy=WebsiteId"));
            string second = PanelFixture.Get(admin, "Websites/ListWebsites?CurrentPage=2&SortBy=WebsiteId");
            Assert.Equal(2, first.Length);
            Assert.DoesNotContain("<table", second);
            Assert.Equal(2, Rows(second).Length);
            Assert.Empty(Rows(second).Intersect(first));
            // refreshRow=true with WebsiteId=4 returns the single row of that website.
            Assert.Equal(new[] { "host-site.example" }, Rows(PanelFixture.Get(admin, "Websites/ListWebsites?refreshRow=true&WebsiteId=4")));
        }

        [Fact]
        public void DeleteWebsiteDropsTheRecordAndTheServersSiteOnlyForItsOwnerOrAbove()
        {
            var client = panel.SignIn("client");
            // Website 3 is the reseller's, so the client's delete is refused and the site stays on
            // the server.
            Assert.False((bool)PanelFixture.Post(client, "Websites/DeleteWebsite", "websiteId=3")["IsSuccess"]);
            Assert.NotNull(Site("reseller-site.example"));

            // Website 5 is the client's own, so both its panel record and the server's site
            // client-old.example go.
            Assert.True((bool)PanelFixture.Post(client, "Websites/DeleteWebsite", "websiteId=5")["IsSuccess"]);
            Assert.DoesNotContain(panel.Data("panel.json")["Websites"], w => (int)w["WebsiteId"] == 5);
            Assert.Null(Site("client-old.example"));
        }

        [Fact]
        public void ImportAddsASiteOfAWebServerForThePickedOwnerAndRefusesNoOwner()
        {
            var admin = panel.SignIn("admin");
            // Asked for configured providers of the web server role, the combo lists IIS first.
            Assert.Equal("IIS", (string)JArray.Parse(PanelFixture.Get(admin, "Providers/GetProvidersCombo?serverRole=webserver&ConfiguredOnly=true")).First()["Value"]);
            // Single fails unless IIS sits on exactly one web server; its Value is the role id the
            // later calls take.
            string role = (string)JArray.Parse(PanelFixture.Get(admin, "Websites/GetImportWebServers?providerName=IIS")).Single()["Value"];
            Assert.Contains(JArray.Parse(PanelFixture.Get(admin, "Websites/GetImportWebsites?serverRoleId=" + role)), s => (string)s["Value"] == "blog.carlclient.example");
            JToken details = JToken.Parse(PanelFixture.Get(admin, "Websites/ImportWebsiteDetails?serverRoleId=" + role + "&websiteName=blog.carlclient.example&ownerId=3"));
            // The details report the site as IP-less and a subdomain, which the stored record
            // below matches.
            Assert.Equal("Yes", (string)details["IPLessDomainText"]);
            Assert.Equal("Yes", (string)details["SubDomainText"]);
            // The owner picker's search for "cli" finds user 3, the id later posted as OwnerId.
            Assert.Contains(JArray.Parse(PanelFixture.Get(admin, "User/GetAllUsers?term=cli")), u => (int)u["id"] == 3 && (string)u["value"] == "client");

            // The token comes from the import form's hidden field, so the post below passes the
            // anti-forgery check.
            string token = Regex.Match(PanelFixture.Get(admin, "Websites/ImportWebsite"), "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
            // The answer is script text, not JSON, so the assertions read the start of a
            // Layout.ShowMainStatusMsg call: 0 for refused, 1 for done.
            Func<string, string> import = owner => admin.PostAsync("Websites/ImportWebsite?Length=8", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "__RequestVerificationToken", token }, { "OwnerId", owner }, { "CreateForMe", "false" }, { "ServerRoleId", role }, { "WebsiteName", "blog.carlclient.example" }
            })).Result.Content.ReadAsStringAsync().Result;
            // Owner 0 means none was picked, so the import is refused and nothing is stored.
            Assert.StartsWith("Layout.ShowMainStatusMsg(0, \"Pick the website", import("0"));
            Assert.DoesNotContain(panel.Data("panel.json")["Websites"], w => (string)w["WebsiteName"] == "blog.carlclient.example");
            Assert.Contains("Layout.ShowMainStatusMsg(1,", import("3"));
            JToken site = panel.Data("panel.json")["Websites"].Single(w => (string)w["WebsiteName"] == "blog.carlclient.example");
            Assert.Equal(3, (int)site["OwnerId"]);
            Assert.True((bool)site["IsSubDomain"]);
            // The IP-less site is stored with an empty IPAddress.
            Assert.Equal("", (string)site["IPAddress"]);
            // A second import of the same name is refused as already present.
            Assert.StartsWith("Layout.ShowMainStatusMsg(0, \"This website is already", import("3"));
        }

        [Fact]
        public void VirtualDirectoriesPageListsTheSitesDirectoriesInScope()
        {
            string html = PanelFixture.Get(panel.SignIn("reseller"), "Websites/VirtualDirectories?websiteId=1");
            // The protected /private directory shows a lock icon and a popover for its system user
            // client_priv; the client_ span is the owner's prefix for system user names.
            Assert.Contains("href=\"http://carlclient.example/private\" target=\"_blank\">/private</a>&nbsp;&nbsp;<i class=\"fa fa-lock\"", html);
            Assert.Contains("OpenPopover(this,escape('client_priv'),1)", html);
            Assert.Contains(">/images</a>", html);
            Assert.Contains("client_</span>", html);
            // Website 3 is beyond the client's scope, so the page answers 404.
            Assert.Equal(HttpStatusCode.NotFound, panel.SignIn("client").GetAsync("Websites/VirtualDirectories?websiteId=3").Result.StatusCode);
        }

        [Fact]
        public void DeletingAVirtualDirectoryRemovesItFromTheServer()
        {
            var client = panel.SignIn("client");
            Assert.True((bool)PanelFixture.Post(client, "Websites/DeleteVirtualDirectory", "websiteId=1", "vdName=downloads")["IsSuccess"]);
            Assert.DoesNotContain(Site("carlclient.example")["VirtualDirectories"], d => (string)d["VirtualDirectoryName"] == "downloads");
            // A repeat delete of the removed directory is refused.
            Assert.False((bool)PanelFixture.Post(client, "Websites/DeleteVirtualDirectory", "websiteId=1", "vdName=downloads")["IsSuccess"]);
        }

        [Fact]
        public void PasswordProtectingADirectoryGivesItBasicAuthForTheOwnersPrefixedUser()
        {
            // The posted user name img is stored with the owner's prefix as client_img.
            Assert.True((bool)PanelFixture.Post(panel.SignIn("client"), "Websites/PasswordProtectedStats", "websiteId=1", "vdName=images", "sysUserName=img", "newPassword=Pa55word")["IsSuccess"]);
            JToken directory = Site("carlclient.example")["VirtualDirectories"].First(d => (string)d["VirtualDirectoryName"] == "images");
            Assert.True((bool)directory["AllowBasicAuthentication"]);
            Assert.Equal("client_img", (string)directory["SystemUser"]);
        }

        [Fact]
        public void ChangingAProtectedDirectorysUserPasswordRefusesAnUnknownUser()
        {
            var client = panel.SignIn("client");
            // A change for a known system user gives Status 1 and stores the password as posted.
            Assert.Equal(1, (int)PanelFixture.Post(client, "Websites/ChangeSysUserPassword", "websiteId=1", "sysUserName=client_stats", "newPassword=N3w")["Status"]);
            JToken answer = PanelFixture.Post(client, "Websites/ChangeSysUserPassword", "websiteId=1", "sysUserName=nobody", "newPassword=N3w");
            Assert.Equal(0, (int)answer["Status"]);
            // The reason names the unknown user, and no such user is created.
            Assert.Contains("nobody", (string)answer["ErrorDescription"]);
            var users = panel.Data("servers.json").First(s => (string)s["ServerIp"] == "192.0.2.10")["SystemUsers"];
            Assert.Equal("N3w", (string)users.First(u => (string)u["UserName"] == "client_stats")["Password"]);
            Assert.DoesNotContain(users, u => (string)u["UserName"] == "nobody");
        }

        [Fact]
        public void ScriptingShowsTheRuntimesThatThePlanGrantsAndTheRoleSetsUp()
        {
            string html = PanelFixture.Get(panel.SignIn("client"), "Websites/Scripting?websiteId=1");
            // PHP 8.1 shows as enabled, perl gets an UpdateScripting button, and ColdFusion, which
            // the plan does not grant, gets no row.
            Assert.Matches("PHP&nbsp;\\s*8.1\\s*</td>\\s*<td>\\s*<span class=\"label label-primary\">Enabled", html);
            Assert.Contains("Websites.UpdateScripting(this, 1, 'perl', false)", html);
            Assert.DoesNotContain("ColdFusion", html);
            // The version choices call UpdateScripting with a runtime and a version, such as PHP
            // 7.4 or .NET v4.0.
            Assert.Contains("Websites.UpdateScripting('#scriptingUI', 1, 'php', true, '7.4')", html);
            Assert.Contains("Websites.UpdateScripting('#scriptingUI', 1, 'dotnet', true, 'v4.0')", html);
        }

        [Fact]
        public void UpdateScriptingTurnsRuntimesOnAndOff()
        {
            var client = panel.SignIn("client");
            foreach (string change in new[] { "runtime=php&enable=true&version=7.4", "runtime=dotnet&enable=false", "runtime=perl&enable=true" })
            {
                // Splitting on & passes each name=value pair to PanelFixture.Post as its own
                // argument.
                Assert.True((bool)PanelFixture.Post(client, "Websites/UpdateScripting", ("websiteId=2&" + change).Split('&'))["IsSuccess"]);
            }
            JToken site = Site("client-two.example");
            Assert.Equal("7.4", (string)site["PhpVersion"]);
            // Turning .NET off stores an empty ManagedRuntimeVersion.
            Assert.Equal("", (string)site["ManagedRuntimeVersion"]);
            Assert.True((bool)site["Perl"]);
        }

        [Fact]
        public void UpdateScriptingRefusesAMissingVersionAndARuntimeThePlanDoesNotGrant()
        {
            var client = panel.SignIn("client");
            // PHP 5.6 and .NET v9.9 are not offered, an empty version is missing, and ColdFusion
            // is not granted by the plan, so each change is refused.
            foreach (string change in new[] { "runtime=php&enable=true&version=5.6", "runtime=dotnet&enable=true&version=v9.9", "runtime=dotnet&enable=true&version=", "runtime=coldfusion&enable=true" })
            {
                Assert.False((bool)PanelFixture.Post(client, "Websites/UpdateScripting", ("websiteId=1&" + change).Split('&'))["IsSuccess"]);
            }
            JToken site = Site("carlclient.example");
            // The refused changes leave PHP 8.1, no .NET version and ColdFusion off, as they were.
            Assert.Equal("8.1", (string)site["PhpVersion"]);
            Assert.Equal("", (string)site["ManagedRuntimeVersion"]);
            Assert.False((bool)site["ColdFusion"]);
        }
    }
}
