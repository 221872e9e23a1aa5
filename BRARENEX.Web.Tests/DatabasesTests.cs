/*
 * Drives the database pages as the host admin, reseller and client: listing, searching and paging
 * grids, adding and editing databases and database users, running row commands, deleting and
 * importing. Form posts carry the anti-forgery token scraped from the page that shows the form.
 * Each effect is read back from the panel's records in panel.json and from servers.json, which
 * holds what each database server currently has. Replies to form posts are script calls whose
 * first argument is 1 on success and 0 on refusal.
 */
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
    public class DatabasesTests
    {
        private readonly PanelFixture panel;

        public DatabasesTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        private static string[] Names(string html, string key = "DatabaseName")
        {
            // Reads the data- attribute each grid row carries. The key picks which attribute, so
            // the same helper yields database names or database user ids.
            return Regex.Matches(html, "data-" + key + "=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>Posts a form as the browser does, answering the script reply.</summary>
        private static string PostForm(HttpClient client, string url, params string[] fields)
        {
            return client.PostAsync(url, PanelFixture.Form(fields)).Result.Content.ReadAsStringAsync().Result;
        }

        private JToken Database(string name)
        {
            // Returns null when the panel records no database of that name. The tests use this to
            // check that nothing was stored or that a delete took effect.
            return panel.Data("panel.json")["Databases"].FirstOrDefault(b => (string)b["DatabaseName"] == name);
        }

        /// <summary>An instance of the primary server as the stand-in holds it now.</summary>
        private JToken Instance(string name)
        {
            // Looks the instance up on the primary server's entry in servers.json, so assertions
            // see the server side rather than the panel's records. First throws if the server or
            // instance is missing.
            return panel.Data("servers.json").First(s => (string)s["ServerIp"] == "192.0.2.10")["DbInstances"].First(i => (string)i["InstanceName"] == name);
        }

        [Fact]
        public void PageListsTheDatabasesInScopeWithOwnerAndServerForTheHostAndPages()
        {
            string html = PanelFixture.Get(panel.SignIn("admin"), "Database");
            Assert.Contains("id=\"StatsDiv\"", html);
            // Assert.Subset passes when the second set lies inside the first, so all three names
            // must appear on the host's page, whatever else it lists.
            Assert.Subset(new HashSet<string>(Names(html)), new HashSet<string> { "carl_shop", "carl_wp", "rita_crm" });
            Assert.Matches("<td>\\s*reseller\\s*</td>", html);
            Assert.Matches("<td>\\s*Primary\\s*</td>", html);

            var client = panel.SignIn("client");
            html = PanelFixture.Get(client, "Database/ListDatabases");
            Assert.Contains("carl_shop", Names(html));
            Assert.DoesNotContain("rita_crm", Names(html));
            Assert.DoesNotMatch("<td>\\s*(client|Primary)\\s*</td>", html);
            // Edit and Shrink are for SQL Server databases only.
            Assert.Contains("btnShrinkDatabase", Regex.Match(html, "data-DatabaseName=\"carl_shop\".*?</tr>", RegexOptions.Singleline).Value);
            Assert.DoesNotContain("btnShrinkDatabase", Regex.Match(html, "data-DatabaseName=\"carl_wp\".*?</tr>", RegexOptions.Singleline).Value);

            // Sets two rows per page for this client session. The following requests sort by id so
            // the split is fixed. Page 2 comes back as rows without the table wrapper.
            client.PostAsync("Grid/RecordsPerPage", new FormUrlEncodedContent(new Dictionary<string, string> { { "records", "2" } })).Wait();
            string first = PanelFixture.Get(client, "Database/ListDatabases?SortBy=DatabaseId&SortOrder=asc");
            string second = PanelFixture.Get(client, "Database/ListDatabases?SortBy=DatabaseId&SortOrder=asc&CurrentPage=2");
            Assert.Equal(new[] { "carl_shop", "carl_blog" }, Names(first));
            Assert.Equal("carl_wp", Names(second)[0]);
            Assert.DoesNotContain("<table", second);
        }

        [Fact]
        public void SearchFiltersByNameProviderWebsiteAndOwner()
        {
            var admin = panel.SignIn("admin");
            // The name fragment and provider filters combine, so the mssql database with a
            // matching name is left out.
            string[] found = Names(PanelFixture.Get(admin, "Database/ListDatabases?DatabaseName=carl&Provider=mysql"));
            Assert.Contains("carl_wp", found);
            Assert.DoesNotContain("carl_shop", found);
            Assert.Equal(new[] { "rita_crm" }, Names(PanelFixture.Get(admin, "Database/ListDatabases?WebsiteName=reseller-site")));
            Assert.Equal(new[] { "rita_crm" }, Names(PanelFixture.Get(admin, "Database/ListDatabases?OwnerName=reseller")));
        }

        [Fact]
        public void AddDatabaseCreatesItOnTheInstanceForTheWebsitesOwnerAndGrantsTheTickedUsers()
        {
            var client = panel.SignIn("client");
            // These lookups feed the add form. They return the configured database servers for a
            // provider, the instances of a server role, the websites in scope (the reseller's site
            // is not) and the custom resources the user may pick, ids 1 and 2.
            Assert.Equal("[{\"Value\":12,\"Text\":\"Primary\"}]", PanelFixture.Get(client, "Servers/GetAllServersCombo?serverRole=databaseserver&ProviderName=mysql&configuredOnly=true"));
            Assert.Equal("SQL2019", (string)JArray.Parse(PanelFixture.Get(client, "Database/GetDatabaseInstances?serverRoleId=11")).Single()["Value"]);
            Assert.DoesNotContain(JArray.Parse(PanelFixture.Get(client, "Websites/GetAllWebsites?term=site")), w => (string)w["value"] == "reseller-site.example");
            Assert.Contains("value=\"carl_app\"", PanelFixture.Get(client, "Database/ListDatabaseUsersPartialView?websiteId=1"));
            Assert.Equal(new[] { 1, 2 }, JArray.Parse(PanelFixture.Get(client, "Database/GetUserCResources?userId=3")).Select(r => (int)r["Value"]));

            string token = PanelFixture.Token(PanelFixture.Get(client, "Database/AddDatabase"));
            Assert.NotEmpty(token);
            string[] form = { "__RequestVerificationToken=" + token, "DatabaseId=0", "WebsiteId=1", "WebsiteName=carlclient.example", "Provider=mssql", "ServerRoleId=11", "InstanceName=SQL2019",
                "CResourceId=", "DataFileSize=200", "LogFileSize=", "DatabaseName=carl_added", "DatabaseUserList=carl_app", "WebSiteDashBoard=False" };
            // Without the form's anti-forgery token nothing is created.
            Assert.False(client.PostAsync("Database/SetDatabase", PanelFixture.Form(form.Skip(1).ToArray())).Result.IsSuccessStatusCode);
            Assert.Null(Database("carl_added"));
            // With the token the same form succeeds. The database is stored for the website's
            // owner, user 3, with the posted data file size.
            Assert.StartsWith("Layout.ShowMainStatusMsg(1", PostForm(client, "Database/SetDatabase", form));
            JToken added = Database("carl_added");
            Assert.Equal(3, (int)added["OwnerId"]);
            Assert.Equal(200, (int)added["DataFileSize"]);
            // The ticked database user's login on the instance is granted the new database.
            Assert.Contains("carl_added", Instance("SQL2019")["Logins"].First(l => (string)l["Name"] == "carl_app")["Databases"].Select(d => (string)d));
            Assert.Contains("carl_added", Names(PanelFixture.Get(client, "Database/ListDatabases?refreshRow=true&addNewRow=true&DatabaseId=" + added["DatabaseId"])));

            // A name taken on the instance, an empty name and a website out of scope are refused, and nothing is stored.
            Assert.Contains("already exists", PostForm(client, "Database/SetDatabase", form));
            // Each repost varies one field: an empty name, website 3 (which this client cannot
            // use), or custom resource id 99 (not among the offered ones).
            Assert.StartsWith("Layout.ShowMainStatusMsg(0", PostForm(client, "Database/SetDatabase", form.Select(f => f.StartsWith("DatabaseName=") ? "DatabaseName=" : f).ToArray()));
            Assert.StartsWith("Layout.ShowMainStatusMsg(0", PostForm(client, "Database/SetDatabase", form.Select(f => f.StartsWith("DatabaseName=") ? "DatabaseName=carl_x" : f.StartsWith("WebsiteId=") ? "WebsiteId=3" : f).ToArray()));
            Assert.Contains("custom resources", PostForm(client, "Database/SetDatabase", form.Select(f => f.StartsWith("DatabaseName=") ? "DatabaseName=carl_x" : f.StartsWith("CResourceId=") ? "CResourceId=99" : f).ToArray()));
            // Exactly one matching record proves that the repeated post added no second copy and
            // that no refused post stored the other name.
            Assert.Single(panel.Data("panel.json")["Databases"], b => ((string)b["DatabaseName"]).StartsWith("carl_added") || (string)b["DatabaseName"] == "carl_x");
        }

        [Fact]
        public void StatsShowTheDatabasesInUseAgainstThePlansLimits()
        {
            // The param list is comma-separated and URL-encoded. Each stat reads used / limit: the
            // client's plan allows 4, 3 and 1000, and the host's count shows Unlimited.
            string stats = PanelFixture.Get(panel.SignIn("client"), "Resources/GetResourcesStats?serverRole=DATABASESERVER&param=sqlserverdb%2Cmysqldb%2Csqlmaxdatafilesize");
            Assert.Matches("SQL Server databases</span> <strong class=\"stat-value\">\\d+ / 4<", stats);
            Assert.Matches("MySQL databases</span> <strong class=\"stat-value\">\\d+ / 3<", stats);
            Assert.Matches("\\d+ / 1000<", stats);
            Assert.Contains("0 / Unlimited", PanelFixture.Get(panel.SignIn("admin"), "Resources/GetResourcesStats?serverRole=DATABASESERVER&param=mysqldb"));
        }

        [Fact]
        public void EditDatabaseLoadsItAndSetsItsSizesOnTheServer()
        {
            var client = panel.SignIn("client");
            string form = PanelFixture.Get(client, "Database/AddDatabase?databaseId=2");
            Assert.Contains("value=\"carl_blog\"", form);
            Assert.Contains("[value='']", form);
            string token = "__RequestVerificationToken=" + PanelFixture.Token(form);
            // The edit posts DatabaseId=2. The new data file size is applied to the database on
            // its instance, and the log file size is kept in the panel's record.
            Assert.StartsWith("Layout.ShowMainStatusMsg(1", PostForm(client, "Database/SetDatabase", token, "DatabaseId=2", "DatabaseName=carl_blog", "WebsiteName=client-two.example", "DataFileSize=300", "LogFileSize=50"));
            JToken onServer = Instance("SQL2019")["Databases"].First(d => (string)d["Name"] == "carl_blog");
            Assert.Equal(300, (int)onServer["DataFileSize"]);
            Assert.Equal(50, (int)Database("carl_blog")["LogFileSize"]);
            // Database 5 belongs to another user: its form is not found, the post is refused and
            // its stored size stays at 1000.
            Assert.Equal(HttpStatusCode.NotFound, client.GetAsync("Database/AddDatabase?databaseId=5").Result.StatusCode);
            Assert.StartsWith("Layout.ShowMainStatusMsg(0", PostForm(client, "Database/SetDatabase", token, "DatabaseId=5", "DatabaseName=rita_crm", "WebsiteName=x", "DataFileSize=1"));
            Assert.Equal(1000, (int)Database("rita_crm")["DataFileSize"]);
        }

        [Fact]
        public void RowCommandsRunOnTheServerAndTheActionHistoryListsThem()
        {
            var client = panel.SignIn("client");
            Assert.True((bool)PanelFixture.Post(client, "Database/BackupDatabase", "databaseId=1")["IsSuccess"]);
            Assert.True((bool)PanelFixture.Post(client, "Database/ShrinkDatabase", "databaseId=1")["IsSuccess"]);
            JToken shop = Instance("SQL2019")["Databases"].First(d => (string)d["Name"] == "carl_shop");
            // After the backup the instance lists two backups, and after the shrink the used size
            // equals the allocated size.
            Assert.Equal(2, shop["Backups"].Count());
            Assert.Equal((int)shop["UsedMB"], (int)shop["SizeMB"]);
            Assert.Contains("answers", (string)PanelFixture.Post(client, "Database/TestConnectivity", "databaseId=1")["ErrorDescription"]);

            // Shrinking database 3, a mysql one, is refused, and its task history records the
            // failure.
            JToken mysql = PanelFixture.Post(client, "Database/ShrinkDatabase", "databaseId=3");
            Assert.False((bool)mysql["IsSuccess"]);
            Assert.Contains("Failed", PanelFixture.Get(client, "Database/ListDatabaseTasks?databaseId=3"));

            string history = PanelFixture.Get(client, "Database/ListDatabaseTasks?databaseId=1");
            Assert.True(Regex.Matches(history, "<tr data-DatabaseId=\"1\"").Count >= 4);
            Assert.Matches("<td>\\s*Backup\\s*</td>", history);

            // Another user's database is out of reach.
            Assert.False((bool)PanelFixture.Post(client, "Database/TestConnectivity", "databaseId=5")["IsSuccess"]);
            Assert.False((bool)PanelFixture.Post(client, "Database/BackupDatabase", "databaseId=5")["IsSuccess"]);
            // Asking for another user's task history answers 404 rather than an empty grid.
            Assert.Equal(HttpStatusCode.NotFound, client.GetAsync("Database/ListDatabaseTasks?databaseId=5").Result.StatusCode);
        }

        [Fact]
        public void DeleteDropsTheDatabaseOnTheServerAndForgetsIt()
        {
            var client = panel.SignIn("client");
            // Deleting another user's database is refused and its record stays. Deleting the
            // client's own database 4 removes the panel record and drops it from the MySQL80
            // instance, after which connectivity tests on it fail.
            Assert.False((bool)PanelFixture.Post(client, "Database/DeleteDatabase", "databaseId=5")["IsSuccess"]);
            Assert.NotNull(Database("rita_crm"));
            Assert.True((bool)PanelFixture.Post(client, "Database/DeleteDatabase", "databaseId=4")["IsSuccess"]);
            Assert.Null(Database("carl_temp"));
            Assert.DoesNotContain(Instance("MySQL80")["Databases"], d => (string)d["Name"] == "carl_temp");
            Assert.False((bool)PanelFixture.Post(client, "Database/TestConnectivity", "databaseId=4")["IsSuccess"]);
        }

        [Fact]
        public void AddDatabaseUserMakesTheLoginForThePickedOwnerAndGrantsItsDatabases()
        {
            var admin = panel.SignIn("admin");
            string token = PanelFixture.Token(PanelFixture.Get(admin, "Database/AddDatabaseUser"));
            Assert.Contains("value=\"carl_wp\"", PanelFixture.Get(admin, "Database/ListDatabasesPartialView?userId=3"));
            // The host creates the user for owner 3, not for itself, by posting CreateForMe=false.
            // The mismatched post must fail with the password message before the valid one is
            // sent.
            string[] form = { "__RequestVerificationToken=" + token, "OwnerId=3", "CreateForMe=false", "Provider=mysql", "ServerRoleId=12", "InstanceName=MySQL80",
                "DatabaseUserName=carl_reader", "Password=Read-2026!x", "ConfirmPassword=Read-2026!x", "DatabaseList=carl_wp" };
            Assert.StartsWith("Layout.ShowMainStatusMsg(0, \"The passwords do not match.",
                PostForm(admin, "Database/SetDatabaseUser", form.Select(f => f.StartsWith("ConfirmPassword=") ? "ConfirmPassword=other" : f).ToArray()));
            Assert.StartsWith("Layout.ShowMainStatusMsg(1", PostForm(admin, "Database/SetDatabaseUser", form));
            Assert.Equal(3, (int)panel.Data("panel.json")["DatabaseUsers"].Single(u => (string)u["DatabaseUserName"] == "carl_reader")["OwnerId"]);
            // The login appears on the MySQL80 instance with the posted password and a grant on
            // just the ticked database.
            JToken login = Instance("MySQL80")["Logins"].Single(l => (string)l["Name"] == "carl_reader");
            Assert.Equal("Read-2026!x", (string)login["Password"]);
            Assert.Equal(new[] { "carl_wp" }, login["Databases"].Select(d => (string)d));
        }

        [Fact]
        public void EditDatabaseUserSetsItsPasswordOnTheServer()
        {
            var reseller = panel.SignIn("reseller");
            // The reseller edits database user 3, and the new password lands on the SQL2019 login.
            // The client, who does not own that user, gets 404 for the same form.
            string form = PanelFixture.Get(reseller, "Database/AddDatabaseUser?databaseUserId=3");
            Assert.Contains("value=\"rita_admin\"", form);
            string token = PanelFixture.Token(form);
            Assert.StartsWith("Layout.ShowMainStatusMsg(1", PostForm(reseller, "Database/SetDatabaseUser", "__RequestVerificationToken=" + token,
                "DatabaseUserId=3", "DatabaseUserName=rita_admin", "Password=New-2026!x", "ConfirmPassword=New-2026!x"));
            Assert.Equal("New-2026!x", (string)Instance("SQL2019")["Logins"].Single(l => (string)l["Name"] == "rita_admin")["Password"]);
            Assert.Equal(HttpStatusCode.NotFound, panel.SignIn("client").GetAsync("Database/AddDatabaseUser?databaseUserId=3").Result.StatusCode);
        }

        [Fact]
        public void UsersPageListsTheDatabaseUsersInScopeAndSearchesThem()
        {
            var client = panel.SignIn("client");
            string page = PanelFixture.Get(client, "Database/DatabaseUserIndex");
            Assert.Contains("DatabaseUserGridContainer", page);
            // Names reads data-DatabaseUserId here, so these checks are on user ids: 1 is in the
            // client's scope and 3 is not.
            Assert.Contains("1", Names(page, "DatabaseUserId"));
            Assert.DoesNotContain("3", Names(page, "DatabaseUserId"));
            Assert.Equal(new[] { "1" }, Names(PanelFixture.Get(client, "Database/ListDatabaseUsers?DatabaseUserName=carl&Provider=mssql"), "DatabaseUserId"));
            Assert.Equal(new[] { "3" }, Names(PanelFixture.Get(panel.SignIn("admin"), "Database/ListDatabaseUsers?OwnerName=reseller"), "DatabaseUserId"));
        }

        [Fact]
        public void ImportListsTheServersDatabasesThatThePanelDoesNotAndRecordsTheTickedOnesForTheOwner()
        {
            // The client is refused the import page with 403, while the reseller gets the first
            // step.
            Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("client").GetAsync("Database/ImportDatabases").Result.StatusCode);
            var reseller = panel.SignIn("reseller");
            string page = PanelFixture.Get(reseller, "Database/ImportDatabases");
            Assert.Contains("importdatabases2", page);
            string token = "__RequestVerificationToken=" + PanelFixture.Token(page);
            // Step two lists server databases the panel does not record, each as role id, instance
            // and name joined by bars. A database already in the panel is left out. Owner 1, the
            // host, is refused as a target for the reseller.
            string step = PostForm(reseller, "Database/ImportDatabaseDetails", token, "OwnerId=3", "CreateForMe=false", "UserName=client");
            Assert.Contains("value=\"11|SQL2019|legacy_orders\"", step);
            Assert.Contains("value=\"12|MySQL80|old_forum\"", step);
            Assert.DoesNotContain("carl_shop", step);
            Assert.StartsWith("Layout.ShowMainStatusMsg(0", PostForm(reseller, "Database/ImportDatabaseDetails", token, "OwnerId=1", "CreateForMe=false"));

            // The found databases' form posts its token too; without one nothing is imported.
            string[] pick = { "OwnerId=3", "Import=True", "DatabaseList=12|MySQL80|old_forum" };
            Assert.False(reseller.PostAsync("Database/ImportDatabaseDetails", PanelFixture.Form(pick)).Result.IsSuccessStatusCode);
            Assert.Null(Database("old_forum"));
            // Posting with the token from the step page imports the picked database for owner 3,
            // with its provider taken from the picked server role.
            Assert.StartsWith("Layout.ShowMainStatusMsg(1", PostForm(reseller, "Database/ImportDatabaseDetails", "__RequestVerificationToken=" + PanelFixture.Token(step), "OwnerId=3", "Import=True", "DatabaseList=12|MySQL80|old_forum"));
            JToken imported = Database("old_forum");
            Assert.Equal(3, (int)imported["OwnerId"]);
            Assert.Equal("mysql", (string)imported["Provider"]);
            // Once imported, the database no longer shows among the found ones.
            Assert.DoesNotContain("old_forum", PostForm(reseller, "Database/ImportDatabaseDetails", token, "OwnerId=3"));
        }
    }
}
