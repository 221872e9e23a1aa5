/*
 * Lets a reseller or client buy plans that its own owner made. PurchaseAPlanDetails loads the plan
 * and the buyer's balance figures into the dialog. PurchasePlan does all its checks and inserts
 * inside one DataStore.Write: it checks the plan, the purchase limit and the chosen billing
 * period, then adds a PurchasedPlan and, for a billed plan, an Invoice linked to it. The write
 * delegate returns a localized error message, or null on success, and StatusScript turns either
 * into the dialog's status script.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.Plan;

namespace BRARENEX.Web.Controllers
{
    /// <summary>Buying a plan of one's owner.</summary>
    [Roles("RESELLER", "CLIENT")]
    public class PurchasedPlanController : PanelController
    {
        /// <summary>The purchase dialog of a plan of one's owner, with one's balance, credit limit and what one may still buy for.</summary>
        public ActionResult PurchaseAPlanDetails(int planId = 0)
        {
            User me = SessionObjects.LoginedUser;
            return DataStore.Read(d =>
            {
                // Matching on me.OwnerId finds only plans made by the buyer's owner, so any other
                // id gives a 404.
                Plan plan = d.Plans.FirstOrDefault(p => p.PlanId == planId && p.OwnerId == me.OwnerId);
                if (plan == null) return (ActionResult)HttpNotFound("No such plan");
                decimal balance = d.Balance(me.UserId);
                ViewBag.CurrentBalance = balance;
                ViewBag.CreditLimit = me.CreditLimit;
                // The purchase limit is balance plus credit. For example, a balance of -30 and a
                // credit limit of 100 leave 70.
                ViewBag.AllowedPurchaseLimit = balance + me.CreditLimit;
                return View(plan.ToModel(d));
            });
        }

        /// <summary>
        /// Buys Quantity instances of a plan of one's owner. A billed plan needs purchase limit (balance and credit) left,
        /// and is invoiced at the chosen period's price after discount, times the quantity.
        /// </summary>
        [HttpPost]
        public ActionResult PurchasePlan(PlanModel model, string ItemRecurringDurations)
        {
            if (!ModelState.IsValid)
            {
                // Only the first validation error is reported.
                return StatusScript(false, ModelState.Values.SelectMany(v => v.Errors).First().ErrorMessage);
            }
            int userId = SessionObjects.LoginedUserId;
            string error = DataStore.Write(d =>
            {
                // The user is read inside the write, so the credit limit used in the check comes
                // from the data store.
                User me = d.Users.First(u => u.UserId == userId);
                Plan plan = d.Plans.FirstOrDefault(p => p.PlanId == model.PlanId && p.OwnerId == me.OwnerId);
                if (plan == null) return Localizer.T(null, "purchased-plans", "NoSuchPlan");
                BillingDetailsModel billing = plan.BillingDetails;
                RecurringDurationModel duration = null;
                if (billing != null)
                {
                    // A billed plan needs balance plus credit above zero. For example, a balance
                    // of -100 with a credit limit of 100 sums to 0 and is refused.
                    if (d.Balance(userId) + me.CreditLimit <= 0) return Localizer.T(null, "purchased-plans", "NoPurchaseLimit");
                    // The posted period must equal one of the plan's RecurringDuration values
                    // exactly. Otherwise the buyer is asked to choose one.
                    duration = billing.RecurringDurations.FirstOrDefault(r => r.RecurringDuration == ItemRecurringDurations);
                    if (duration == null) return Localizer.T(null, "purchased-plans", "ChooseDuration");
                }
                // New ids are the largest existing id plus one. DefaultIfEmpty makes the first id
                // 1.
                var purchase = new PurchasedPlan
                {
                    PurchasedPlanId = d.PurchasedPlans.Select(p => p.PurchasedPlanId).DefaultIfEmpty().Max() + 1,
                    PlanId = plan.PlanId,
                    UserId = userId,
                    Quantity = model.Quantity.Value,
                    DateAdded = DateTime.Now
                };
                d.PurchasedPlans.Add(purchase);
                if (duration != null)
                {
                    // The discount is a percentage of the period price. A price of 20, a discount
                    // of 10 and a quantity of 3 give (20 - 2) × 3 = 54.
                    d.Invoices.Add(new Invoice
                    {
                        InvoiceId = d.Invoices.Select(i => i.InvoiceId).DefaultIfEmpty().Max() + 1,
                        UserId = userId,
                        PurchasedPlanId = purchase.PurchasedPlanId,
                        Amount = (duration.RecurringPrice - duration.RecurringPrice * billing.DefaultRecurringDiscount / 100) * purchase.Quantity,
                        DateAdded = purchase.DateAdded
                    });
                }
                // Null tells the caller that the purchase succeeded.
                return null;
            });
            return StatusScript(error == null, error ?? Localizer.T(null, "purchased-plans", "PlanPurchased"));
        }
    }
}
