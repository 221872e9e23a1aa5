/*
 * Exercises billing profiles, the user tree, the billing report, the dashboard's payments box and
 * PanelData.Balance, each as seen by the role that signs in. The HTTP tests compare scraped rows,
 * headers and tree items with the fixture's panel.json, and read that file back after a post to
 * see what was stored. Scope is checked from both sides. A profile or user beyond the signed-in
 * user's reach answers 404 on a page or a false IsSuccess on a post, and the data stays as it was.
 * The last test calls PanelData.Balance directly on data built in memory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BRARENEX.Web.DAL;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    [Collection("Panel")]
    public class UsersBillingTests
    {
        private readonly PanelFixture panel;

        public UsersBillingTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        /// <summary>The values of one data- attribute on the grid's rows, in order.</summary>
        private static string[] Rows(string html, string attribute)
        {
            // The attribute may stand anywhere in the tr tag and its value may be any text without
            // quotes, so user names match as well as ids.
            return Regex.Matches(html, "<tr [^>]*data-" + attribute + "=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>The grid's column headers, without the actions column.</summary>
        private static string[] Headers(string html)
        {
            // Only th tags that begin with a style attribute and hold plain text are taken,
            // trimmed; a header with markup inside or without a style is left out.
            return Regex.Matches(html, "<th style=[^>]*>([^<]+)</th>").Cast<Match>().Select(m => m.Groups[1].Value.Trim()).ToArray();
        }

        private JToken Profile(int id)
        {
            // FirstOrDefault returns null for a deleted or unknown id, which the tests check with
            // Assert.Null.
            return panel.Data("panel.json")["BillingProfiles"].FirstOrDefault(p => (int)p["BillingProfileId"] == id);
        }

        [Fact]
        public void BillingProfilesShowOwnOrAUsersProfilesWithTheColumnsOfTheRole()
        {
            var admin = panel.SignIn("admin");
            // Bflag=1 asks for the signed-in admin's own profiles under "My account", shown with
            // the full name column alone.
            string own = PanelFixture.Get(admin, "User/BillingProfiles?Bflag=1");
            Assert.Contains("<li>My account</li>", own);
            Assert.Equal(new[] { "1" }, Rows(own, "BillingProfileId"));
            Assert.Equal(new[] { "Full name" }, Headers(own));

            // Another user's profiles carry the card type and expiry date columns as well.
            string resellers = PanelFixture.Get(admin, "User/BillingProfiles?UserId=2");
            Assert.Contains("Billing profiles of&nbsp;\"reseller\"", resellers);
            Assert.Equal(new[] { "Full name", "Card type", "Expiry date" }, Headers(resellers));

            // A stored name is shown as text in the breadcrumb, not as markup.
            panel.Edit("panel.json", d => d["Users"].First(u => (int)u["UserId"] == 4)["UserName"] = "<b>reseller2</b>");
            try
            {
                Assert.Contains("Billing profiles of&nbsp;\"&lt;b&gt;reseller2&lt;/b&gt;\"", PanelFixture.Get(admin, "User/BillingProfiles?UserId=4"));
            }
            finally
            {
                panel.Edit("panel.json", d => d["Users"].First(u => (int)u["UserId"] == 4)["UserName"] = "reseller2");
            }

            // The reseller may list its own profiles; full name descending puts profile 6 before
            // 2, and the list endpoint keeps all three columns.
            string sorted = PanelFixture.Get(panel.SignIn("reseller"), "User/ListBillingProfiles?UserId=2&SortBy=FullName&SortOrder=desc");
            Assert.Equal(new[] { "6", "2" }, Rows(sorted, "BillingProfileId"));
            Assert.Equal(new[] { "Full name", "Card type", "Expiry date" }, Headers(sorted));
        }

        [Fact]
        public void DeletingAProfileRemovesItOnceAndAGoneIdChangesNothing()
        {
            var client = panel.SignIn("client");
            Assert.True((bool)PanelFixture.Post(client, "User/DeleteBillingProfile", "billingProfileId=5")["IsSuccess"]);
            Assert.Null(Profile(5));
            Assert.DoesNotContain("5", Rows(PanelFixture.Get(client, "User/ListBillingProfiles"), "BillingProfileId"));
            // The count is taken after the first delete, so the repeat can be shown to remove
            // nothing else.
            int count = panel.Data("panel.json")["BillingProfiles"].Count();
            JToken again = PanelFixture.Post(client, "User/DeleteBillingProfile", "billingProfileId=5");
            Assert.False((bool)again["IsSuccess"]);
            Assert.Equal("No such billing profile.", (string)again["ErrorDescription"]);
            Assert.Equal(count, panel.Data("panel.json")["BillingProfiles"].Count());
        }

        [Fact]
        public void SetAsDefaultMovesTheDefaultAmongTheUsersOwnProfilesOnly()
        {
            var reseller = panel.SignIn("reseller");
            // Profile 3 loses the default that moves to 4 while profile 2 keeps its own, so only
            // profiles sharing an owner with profile 4 are cleared.
            Assert.True((bool)PanelFixture.Post(reseller, "User/SetDefaultBillingProfile", "billingProfileId=4")["IsSuccess"]);
            Assert.True((bool)Profile(4)["IsDefault"]);
            Assert.False((bool)Profile(3)["IsDefault"]);
            Assert.True((bool)Profile(2)["IsDefault"]);
            // An unknown id is refused rather than clearing any default.
            Assert.False((bool)PanelFixture.Post(reseller, "User/SetDefaultBillingProfile", "billingProfileId=999")["IsSuccess"]);
        }

        [Fact]
        public void ProfilesOutsideTheSignedInUsersScopeCanBeNeitherSeenNorChanged()
        {
            var reseller = panel.SignIn("reseller");
            // Out-of-scope pages answer 404, not 403, both for the admin's user 1 and for
            // reseller2, user 4.
            Assert.Equal(HttpStatusCode.NotFound, reseller.GetAsync("User/BillingProfiles?UserId=1").Result.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, reseller.GetAsync("User/ListBillingProfiles?UserId=4").Result.StatusCode);
            Assert.False((bool)PanelFixture.Post(reseller, "User/DeleteBillingProfile", "billingProfileId=1")["IsSuccess"]);
            Assert.NotNull(Profile(1));
            var client = panel.SignIn("client");
            Assert.Equal(HttpStatusCode.NotFound, client.GetAsync("User/BillingProfiles?UserId=2").Result.StatusCode);
            // The client cannot reach profile 6, which belongs to the reseller, and the refused
            // post leaves its flag unset.
            Assert.False((bool)PanelFixture.Post(client, "User/SetDefaultBillingProfile", "billingProfileId=6")["IsSuccess"]);
            Assert.False((bool)Profile(6)["IsDefault"]);
        }

        [Fact]
        public void UserTreeListsTheUsersThatAUserOwnsWithTheirRoleIcons()
        {
            var admin = panel.SignIn("admin");
            // %23 is an encoded "#", the id sent to ask for the root of the tree; the admin's top
            // level holds users 2, 4 and 6 in that order.
            string top = PanelFixture.Get(admin, "User/UserTree?id=%23");
            Assert.Equal(new[] { "2", "4", "6" }, Regex.Matches(top, "<li role=\"treeitem\" id=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
            // Each node starts closed and names its role in the icon classes: a reseller gets
            // fa-users, a client fa-user.
            Assert.Contains("id=\"4\" class=\"jstree-node jstree-closed\" data-jstree='{\"icon\":\"fa fa-users reseller\"}'", top);
            Assert.Contains("id=\"6\" class=\"jstree-node jstree-closed\" data-jstree='{\"icon\":\"fa fa-user client\"}'", top);
            Assert.Contains("client2", PanelFixture.Get(admin, "User/UserTree?id=2"));
            // An unknown id, or one the signed-in user does not own, gives an empty level rather
            // than an error, while a client is refused the tree outright.
            Assert.DoesNotContain("treeitem", PanelFixture.Get(admin, "User/UserTree?id=99"));
            Assert.DoesNotContain("treeitem", PanelFixture.Get(panel.SignIn("reseller"), "User/UserTree?id=1"));
            Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("client").GetAsync("User/UserTree?id=%23").Result.StatusCode);
        }

        [Fact]
        public void BillingReportPagesAndSortsTheOwnUsersWithTheirMoney()
        {
            var admin = panel.SignIn("admin");
            // Here the page size goes in a form body rather than in the query string.
            Assert.Equal(HttpStatusCode.NoContent, admin.PostAsync("Grid/RecordsPerPage", new FormUrlEncodedContent(new Dictionary<string, string> { { "records", "2" } })).Result.StatusCode);
            // At two per page the admin's three users fill two pages: descending, the first page
            // holds reseller2 and reseller; ascending, the second page holds reseller2 alone.
            Assert.Equal(new[] { "reseller2", "reseller" }, Rows(PanelFixture.Get(admin, "Report/BillingReportList?SortBy=UserName&SortOrder=desc"), "UserName"));
            string second = PanelFixture.Get(admin, "Report/BillingReportList?SortBy=UserName&SortOrder=asc&CurrentPage=2");
            Assert.Equal(new[] { "reseller2" }, Rows(second, "UserName"));
            // The pattern takes each td's text, through an optional badge span, without trailing
            // space; the first seven cells are reseller2's row: its name, two counts and four
            // dollar amounts.
            string[] cells = Regex.Matches(second, "<td[^>]*>\\s*(?:<span class=\"badge\">)?([^<]*?)\\s*<").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(new[] { "reseller2", "1", "1", "$20.00", "$20.00", "$0.00", "$0.00" }, cells.Take(7));
            // The reseller's report lists only its own clients, ascending when no order is given.
            Assert.Equal(new[] { "client", "client2" }, Rows(PanelFixture.Get(panel.SignIn("reseller"), "Report/BillingReportList?SortBy=UserName"), "UserName"));
            Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("client").GetAsync("Report/BillingReportList").Result.StatusCode);
        }

        [Fact]
        public void DashboardShowsTheNewestPaymentsOfTheOwnUsers()
        {
            string html = PanelFixture.Get(panel.SignIn("admin"), "");
            Assert.Contains("Latest payments", html);
            int box = html.IndexOf("Latest payments");
            // Cutting from the heading to the next closing table keeps rows of other dashboard
            // boxes out of the match.
            html = html.Substring(box, html.IndexOf("</table>", box) - box);
            string[] payers = Regex.Matches(html, "<tr>\\s*<td>([^<]+)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            // Newest first, reseller2's payment comes before reseller's, and client2, who sits
            // under the reseller in the user tree, is left out.
            Assert.Equal(new[] { "reseller2", "reseller" }, payers);
            Assert.Contains("Bank transfer", html);
            Assert.Contains("$20.00", html);
            Assert.DoesNotContain("client2", html);
        }

        [Fact]
        public void BalanceIsWhatTheUserPaidLessWhatItWasInvoiced()
        {
            var data = new PanelData
            {
                Payments = new List<Payment> { new Payment { UserId = 2, Amount = 30m }, new Payment { UserId = 3, Amount = 5m } },
                Invoices = new List<Invoice> { new Invoice { UserId = 2, Amount = 20m }, new Invoice { UserId = 2, Amount = 15m } }
            };
            // User 2 paid 30 and was invoiced 20 + 15 = 35, so 30 - 35 = -5; user 3 paid 5 with no
            // invoice, and user 4 has neither, giving 0.
            Assert.Equal(-5m, data.Balance(2));
            Assert.Equal(5m, data.Balance(3));
            Assert.Equal(0m, data.Balance(4));
        }
    }
}
