/*
 * Covers the plan editor and plan purchase pages by role. It reads the editor's quantity boxes
 * into a map, checks the markup that client scripts rely on, and posts purchases whose script
 * answers and panel.json records are then compared. Every test signs in afresh on the shared
 * panel. The purchase test counts records before it starts, so only the records it adds are
 * checked.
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
    public class PlanTests
    {
        private readonly PanelFixture panel;

        public PlanTests(PanelFixture panel)
        {
            this.panel = panel;
        }

        /// <summary>The quantity boxes of a resources editor: resource id (c for a composite) -> value.</summary>
        private static Dictionary<string, string> Quantities(string html)
        {
            // The key is the data-resid value, prefixed with "c" when the class holds
            // form-control-min. A composite 1 and a plain resource 1 therefore become "c1" and
            // "1". A duplicate key would make ToDictionary throw.
            return Regex.Matches(html, "data-resid=\"(\\d+)\" class=\"([^\"]*)\" id=\"Qty\" name=\"Qty\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => (m.Groups[2].Value.Contains("form-control-min") ? "c" : "") + m.Groups[1].Value, m => m.Groups[3].Value);
        }

        private static string Purchase(HttpClient client, params string[] form)
        {
            // Refused purchases are also expected as 200; the outcome is in the returned script.
            HttpResponseMessage response = client.PostAsync("PurchasedPlan/PurchasePlan", PanelFixture.Form(form)).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void ANewPlanOrAnUnknownOneShowsTheCataloguesDefaults()
        {
            var reseller = panel.SignIn("reseller");
            // In these maps, -1 is the unlimited value, as the composite check on plan 3 shows.
            var defaults = new Dictionary<string, string> { { "1", "1000" }, { "2", "10000" }, { "3", "5" }, { "4", "2" }, { "5", "3" }, { "6", "5" }, { "11", "2" }, { "12", "2" }, { "13", "500" }, { "14", "200" }, { "c1", "0" }, { "c2", "0" } };
            string html = PanelFixture.Get(reseller, "Plan/PlanResources");
            Assert.Equal(defaults, Quantities(html));
            Assert.Contains("General resources", html);
            Assert.Contains("Database server", html);
            // The new-plan editor omits EditPlanChecks(), which plan 1's editor includes.
            Assert.DoesNotContain("EditPlanChecks();", html);
            // The host's plan is not the reseller's own: it gets a new plan's editor.
            Assert.Equal(defaults, Quantities(PanelFixture.Get(reseller, "Plan/PlanResources?planId=1")));
            // A client may not open the plan editor at all.
            Assert.Equal(HttpStatusCode.Forbidden, panel.SignIn("client").GetAsync("Plan/PlanResources").Result.StatusCode);
        }

        [Fact]
        public void AnOwnPlanShowsItsResourcesAndIsLockedOnceSold()
        {
            string html = PanelFixture.Get(panel.SignIn("admin"), "Plan/PlanResources?planId=1");
            Assert.Equal(new Dictionary<string, string> { { "1", "2000" }, { "2", "-1" }, { "3", "10" }, { "4", "4" }, { "5", "0" }, { "6", "5" }, { "11", "0" }, { "12", "0" }, { "13", "0" }, { "14", "0" }, { "c1", "2" }, { "c2", "0" } }, Quantities(html));
            Assert.Contains("EditPlanChecks();", html);
            // The [^>]* gaps let other attributes sit between these three, but the three must keep
            // this order within the tag.
            Assert.Matches("id=\"Providerswebserver\"[^>]*data-selvalue=\"IIS\"[^>]*disabled=disabled", html);
            Assert.Contains("name=\"PipelineMode\" value=\"Classic\" disabled=\"disabled\"", html);
            Assert.Contains("id=\"composite1\" class=\"res-selected\" type=\"checkbox\" checked", html);

            // The reseller's sold plan, whose composites are all unlimited, opens its composite section.
            html = PanelFixture.Get(panel.SignIn("reseller"), "Plan/PlanResources?planId=3");
            Assert.Equal("-1", Quantities(html)["c2"]);
            // The "in" class is what leaves this collapsible section open.
            Assert.Contains("id=\"composite\" class=\"panel-body panel-collapse collapse in\"", html);
            Assert.Contains("id=\"composite1\" class=\"res-selected\" type=\"checkbox\" checked", html);
        }

        [Fact]
        public void AManualRolesProviderComboboxListsTheConfiguredProvidersAndRowsNameTheirs()
        {
            var admin = panel.SignIn("admin");
            string html = PanelFixture.Get(admin, "Plan/PlanResources");
            // The &#39; entities are the HTML-encoded quotes around the selector argument.
            Match combo = Regex.Match(html, "<select id=\"Providerswebserver\"[^>]*data-url=\"([^\"]*)\"[^>]*onchange=\"Plan.TogglePlanResources\\(&#39;#Providerswebserver&#39;\\);\"");
            Assert.True(combo.Success, "no provider combobox");
            Assert.DoesNotContain("disabled", combo.Value);
            Assert.Contains("Plan.TogglePlanResources('#Providerswebserver',1);", html);
            Assert.DoesNotContain("id=\"Providersdnsserver\"", html);
            // The captured URL still has &amp; entities. It is decoded and made relative, like the
            // other URLs used with this client.
            var providers = JArray.Parse(PanelFixture.Get(admin, WebUtility.HtmlDecode(combo.Groups[1].Value).TrimStart('/')));
            Assert.Equal(new[] { "IIS", "Apache" }, providers.Select(p => (string)p["Value"]));
            // Each row names the providers that offer it, for the combobox to show or hide it.
            string[] rows = Regex.Matches(html, "<tr data-toggle=\"([^\"]*)\" class=\"res-tr ").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            // One data-toggle value per resource row, in page order. An empty value means the row
            // is tied to no provider.
            Assert.Equal(new[] { "", "", "mssql", "mysql", "mssql", "mssql", "IIS Apache", "IIS", "Apache", "MSDNS", "databaseserver", "databaseserver" }, rows);
            Assert.Contains("<tr class=\"res-tr res-component\" data-toggle=\"IIS\">", html);
            Assert.Contains("onclick=\" SetUnlimited(this); \"", html);
            Assert.Contains("function ToggleResources(sender)", html);
        }

        [Fact]
        public void APlanOfOnesOwnerShowsBalanceLimitsAndPricesAndNoFundsDisablesPurchase()
        {
            var reseller = panel.SignIn("reseller");
            string html = PanelFixture.Get(reseller, "PurchasedPlan/PurchaseAPlanDetails?planId=1");
            Assert.Contains("Host Basic", html);
            // A zero balance is shown in red, next to the plan's prices.
            Assert.Contains("<span style='color: red'>$0.00</span>", html);
            Assert.Contains("$16.00", html);
            Assert.Contains("$200.00", html);
            // Here the argument 'True' goes with the zero balance, which the test name ties to a
            // disabled purchase button.
            Assert.Contains("Plan.EnableDisablePurchaseButton('True');", html);
            Assert.Equal(new[] { "Monthly", "Yearly" }, JArray.Parse(PanelFixture.Get(reseller, "BillingConfig/GetItemRecurringDurations?itemId=1&type=plan")).Select(d => (string)d["Value"]));

            html = PanelFixture.Get(reseller, "PurchasedPlan/PurchaseAPlanDetails?planId=2");
            Assert.DoesNotContain("Billing information", html);
            // Plan 2 shows no billing section and passes 'False'.
            Assert.Contains("Plan.EnableDisablePurchaseButton('False');", html);
            // The reseller's own plan is not its owner's.
            Assert.Equal(HttpStatusCode.NotFound, reseller.GetAsync("PurchasedPlan/PurchaseAPlanDetails?planId=3").Result.StatusCode);
            Assert.Equal(HttpStatusCode.OK, panel.SignIn("client").GetAsync("PurchasedPlan/PurchaseAPlanDetails?planId=3").Result.StatusCode);
        }

        [Fact]
        public void BuyingAPlanStoresItButABilledPlanWithoutFundsOrNoQuantityIsRefused()
        {
            var reseller = panel.SignIn("reseller");
            // Counts are taken first, so later checks look only at what this test adds to the
            // shared data.
            int purchases = panel.Data("panel.json")["PurchasedPlans"].Count(), invoices = panel.Data("panel.json")["Invoices"].Count();
            Assert.Equal("Layout.ShowMainStatusMsg(0, \"Your purchase limit is used up: add funds to buy this plan.\");",
                Purchase(reseller, "PlanId=1", "Quantity=1", "ItemRecurringDurations=Monthly"));
            Assert.Equal("Layout.ShowMainStatusMsg(0, \"Enter the quantity to buy.\");", Purchase(reseller, "PlanId=2", "Quantity="));
            // Neither refused purchase may add a record.
            Assert.Equal(purchases, panel.Data("panel.json")["PurchasedPlans"].Count());

            Assert.StartsWith("Layout.ShowMainStatusMsg(1, ", Purchase(reseller, "PlanId=2", "Quantity=2"));
            Assert.Contains("Layout.CloseModelDialog();", Purchase(reseller, "PlanId=2", "Quantity=1"));
            JToken data = panel.Data("panel.json");
            // The new records are expected in posting order, with quantities 2 and then 1.
            Assert.Equal(new[] { 2, 1 }, data["PurchasedPlans"].Skip(purchases).Where(p => (int)p["UserId"] == 2 && (int)p["PlanId"] == 2).Select(p => (int)p["Quantity"]));
            // No invoice is added for these purchases.
            Assert.Equal(invoices, data["Invoices"].Count());
        }
    }
}
