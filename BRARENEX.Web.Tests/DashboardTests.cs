/*
 * Signs in to the shared panel fixture as the host admin, the reseller and the client, then
 * fetches dashboard pages and widgets. The rendered HTML is checked against figures recomputed
 * from the fixture's panel.json data. Numbers pulls capture groups out of markup and script, and
 * Month builds chart labels from the run date, so expectations follow the clock rather than fixed
 * strings. One test edits the shared data and restores it in a finally block, so other tests in
 * the collection see it unchanged.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Web.Tests
{
    [Collection("Panel")]
    public class DashboardTests
    {
        private readonly PanelFixture panel;

        public DashboardTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        private static string[] Numbers(string html, string pattern)
        {
            // Singleline lets a dot cross line breaks, so a pattern can span markup split over
            // lines. Each value is group 1, trimmed, in document order.
            return Regex.Matches(html, pattern, RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value.Trim()).ToArray();
        }

        private static string Month(int back)
        {
            // Gives the label for the month that lies back months before today, in
            // invariant-culture "MMM yyyy" form, matching the chart labels it is compared with.
            return DateTime.Today.AddMonths(-back).ToString("MMM yyyy", CultureInfo.InvariantCulture);
        }

        private JToken[] Users(Func<JToken, bool> which)
        {
            return panel.Data("panel.json")["Users"].Where(which).ToArray();
        }

        [Fact]
        public void EachRoleIsGreetedWithItsAvatarOnTheDefaultPage()
        {
            foreach (var user in new[] { new[] { "admin", "host" }, new[] { "reseller", "reseller" }, new[] { "client", "client" } })
            {
                string html = PanelFixture.Get(panel.SignIn(user[0]), "");
                Assert.Contains("Welcome " + user[0] + "!", html);
                Assert.Contains("<i class=\"fa fa-user " + user[1] + "\"", html);
                // The latest payments box shows for the users who bill their customers (the host admin and the reseller).
                Assert.Equal(user[0] != "client", html.Contains("Latest payments"));
            }
        }

        [Fact]
        public void HostCountsItsPlansSoldPlansCustomersAndStaff()
        {
            JToken data = panel.Data("panel.json");
            var plans = data["Plans"].Where(p => (int)p["OwnerId"] == 1).Select(p => (int)p["PlanId"]).ToArray();
            var owned = data["Users"].Where(u => (int)u["OwnerId"] == 1).Select(u => (string)u["Role"]).ToArray();
            string html = PanelFixture.Get(panel.SignIn("admin"), "");
            // Cuts the page from the first "pb15" to the next closing table tag, so only the tile
            // labels are matched; six values are expected in order, the last two zero. Customers
            // are users with role RESELLER or CLIENT. Staff are roles containing ADMIN other than
            // GLOBAL ADMIN. All of them are users owned by user 1.
            string tiles = html.Substring(html.IndexOf("pb15"), html.IndexOf("</table>", html.IndexOf("pb15")) - html.IndexOf("pb15"));
            Assert.Equal(new[]
            {
                plans.Length.ToString(),
                data["PurchasedPlans"].Count(s => plans.Contains((int)s["PlanId"])).ToString(),
                owned.Count(r => r == "RESELLER" || r == "CLIENT").ToString(),
                owned.Count(r => r.Contains("ADMIN") && r != "GLOBAL ADMIN").ToString(),
                "0", "0"
            }, Numbers(tiles, "label-primary\">(.*?)</span>"));
        }

        [Fact]
        public void ResellerSeesItsCustomersAndHowManyAreSuspended()
        {
            var customers = Users(u => (int)u["OwnerId"] == 2);
            string html = PanelFixture.Get(panel.SignIn("reseller"), "");
            Assert.Equal(customers.Length.ToString(), Numbers(html, "My users\\s*</td>\\s*<td[^>]*>\\s*<span class=\"label label-primary\">(\\d+)<")[0]);
            // The nullable cast counts users without a Suspended field as not suspended. The next
            // assertion keeps the check from passing on a count of zero.
            int suspended = customers.Count(u => (bool?)u["Suspended"] == true);
            Assert.True(suspended > 0);
            Assert.Equal(suspended.ToString(), Numbers(html, "label-danger pull-right\">(\\d+)<")[0]);
        }

        [Fact]
        public void HostSeesServersPerRoleTheDownOnesAndExpiredSupportPlans()
        {
            string html = PanelFixture.Get(panel.SignIn("admin"), "");
            Assert.Contains("id=\"ServerStatsDonatGraph\"", html);
            string labels = Numbers(html, "doughnutData =\\s*\\{\\s*labels: \\[(.*?)\\]")[0];
            string counts = Numbers(html, "doughnutData =.*?data: \\[(.*?)\\]")[0];
            var servers = panel.Data("panel.json")["Servers"];
            // Finds the WEBSERVER position in the chart's label list and compares the count at
            // that position with the number of servers whose roles include WEBSERVER.
            Assert.Equal(servers.Count(s => s["Roles"].Any(r => (string)r == "WEBSERVER")).ToString(),
                counts.Split(',')[Array.IndexOf(labels.Split(','), "\"WEBSERVER\"")]);
            Assert.Matches("Down\\s*</h2>\\s*<small> Backup01 \\(192.0.2.15\\)</small>\\s*<br/>\\s*<br/>", html);
            // Linux01's support plan ended on Tue Jun 30 2026; Primary's runs until 2027 and Mail01's licence is rented.
            Assert.Matches("Support plan expired\\s*</h2>\\s*<small> Linux01 \\(192.0.2.13\\) \\[30 Jun 2026\\]</small>", html);
            Assert.DoesNotContain("Primary (192.0.2.10)", html);
            Assert.DoesNotContain("Mail01 (192.0.2.11)", html);

            // A stored role name goes into the chart's script as one string, whatever it holds.
            panel.Edit("panel.json", d => ((JArray)d["Servers"][0]["Roles"]).Add("a\"</script>"));
            try
            {
                Assert.Contains("\"a\\\"\\u003c/script\\u003e\"", PanelFixture.Get(panel.SignIn("admin"), ""));
            }
            finally
            {
                panel.Edit("panel.json", d => ((JArray)d["Servers"][0]["Roles"]).Last.Remove());
            }
        }

        [Fact]
        public void ClientSeesNoServersAndChartsThatDrawEachTheirOwnData()
        {
            string html = PanelFixture.Get(panel.SignIn("client"), "");
            Assert.Contains("No server found", html);
            Assert.DoesNotContain("id=\"ServerStatsDonatGraph\"", html);
            // The chart script is emitted even when no server chart is drawn, so it must first
            // check that the element exists.
            Assert.Contains("if (document.getElementById(\"ServerStatsDonatGraph\"))", html);
            // The resource chart switches between bar, line and doughnut over its barData, which the bandwidth graph leaves alone.
            foreach (string draw in new[] { "Bar(this);", "Line(this);", "Dounat(this);" }) Assert.Contains(draw, html);
            // Matches the exact script text, including CRLF line endings. The client's chart has
            // the current month as its only label.
            Assert.Contains("(function () {\r\n    var barData = {\r\n        labels: [\"" + Month(0) + "\"]", html);
        }

        [Fact]
        public void ClientSeesItsResourcesMonthlyOrDailyWithOffice365Merged()
        {
            var client = panel.SignIn("client");
            string monthly = PanelFixture.Get(client, "Widget/OverAllResourcesStats?ismonthly=1");
            Assert.Contains("active\" onclick=\"LoadWidget(this, 1);\"", monthly);
            // With ismonthly=1 the labels are the last twelve months, oldest first, ending with
            // the current month.
            Assert.Equal(string.Join(",", Enumerable.Range(0, 12).Reverse().Select(i => "\"" + Month(i) + "\"")), Numbers(monthly, "barData =\\s*\\{\\s*labels: \\[(.*?)\\]")[0]);
            Assert.Equal(new[] { "\"Office 365\"", "\"Websites\"" }, Numbers(monthly, "\\{ label: (.*?),"));
            var office = panel.Data("panel.json")["ResourceUsage"].Where(u => (int)u["UserId"] == 3 && (string)u["RoleName"] == "MSONLINE"
                && ((DateTime)u["Date"]).ToString("MMM yyyy", CultureInfo.InvariantCulture) == Month(0));
            // The last data point of the first dataset must equal the sum of user 3's MSONLINE
            // rows dated in the current month.
            Assert.Equal(office.Sum(u => (int)u["Count"]).ToString(), Numbers(monthly, "label: \"Office 365\".*?data: \\[(.*?)\\]")[0].Split(',').Last());

            string daily = PanelFixture.Get(client, "Widget/OverAllResourcesStats");
            Assert.Contains("active\" onclick=\"LoadWidget(this, 0);\"", daily);
            // Without the flag the widget draws the daily view, with 30 labels.
            Assert.Equal(30, Numbers(daily, "barData =\\s*\\{\\s*labels: \\[(.*?)\\]")[0].Split(',').Length);
        }

        [Fact]
        public void ClientSeesItsMonthlyBandwidthOverTheChosenMonths()
        {
            string html = PanelFixture.Get(panel.SignIn("client"), "Configuration/BandwidthUsageGraph?userId=3&duration=3");
            Assert.Equal("\"" + Month(2) + "\",\"" + Month(1) + "\",\"" + Month(0) + "\"", Numbers(html, "labels: \\[(.*?)\\]")[0]);
            var mb = Enumerable.Range(0, 3).Reverse().Select(i => panel.Data("panel.json")["BandwidthUsage"]
                .Where(b => (int)b["UserId"] == 3 && ((DateTime)b["Date"]).ToString("MMM yyyy", CultureInfo.InvariantCulture) == Month(i))
                .Sum(b => (long)b["MB"])).ToArray();
            Assert.Equal(new[] { string.Join(",", mb) }, Numbers(html, "data: \\[(.*?)\\]"));
            // The scale step is a fifth of the largest month, rounded up: a peak of 12 MB gives
            // ceil(2.4) = 3.
            Assert.Equal(((long)Math.Ceiling(mb.Max() / 5.0)).ToString(), Numbers(html, "scaleStepWidth: (\\d+)")[0]);
        }

        [Fact]
        public void BandwidthGraphFallsBackToTheCurrentMonthAndToTheSignedInUser()
        {
            var client = panel.SignIn("client");
            string html = PanelFixture.Get(client, "Configuration/BandwidthUsageGraph?userId=3&duration=9");
            // An unsupported duration such as 9 falls back to the current month alone.
            Assert.Equal("\"" + Month(0) + "\"", Numbers(html, "labels: \\[(.*?)\\]")[0]);
            // The reseller is not the client's: the client's own graph comes back.
            Assert.Contains("QuotaReport.LoadNewContent(this,3);", PanelFixture.Get(client, "Configuration/BandwidthUsageGraph?userId=2&duration=2"));
            Assert.Contains("QuotaReport.LoadNewContent(this,3);", PanelFixture.Get(panel.SignIn("reseller"), "Configuration/BandwidthUsageGraph?userId=3"));
            // A user with no bandwidth still gets a scale of at least 1.
            Assert.Contains("scaleStepWidth: 1,", PanelFixture.Get(panel.SignIn("admin"), "Configuration/BandwidthUsageGraph?userId=1"));
        }
    }
}
