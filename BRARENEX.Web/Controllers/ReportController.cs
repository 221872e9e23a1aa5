/*
 * Builds reports on the users whose owner is the signed-in user. BillingReportList computes each
 * user's purchase, invoice, payment, balance and credit figures in one read, formats the amounts
 * with the session's currency symbol, then sorts and pages the rows. RecentPaymentsByUsers joins
 * payments with the same users and keeps the five newest.
 */
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Payment;
using BRARENEX.Web.Models.Reports;

namespace BRARENEX.Web.Controllers
{
    /// <summary>Reports on the signed-in user's own users (those whose owner it is).</summary>
    public class ReportController : PanelController
    {
        /// <summary>A page of the billing report; with refreshRow, only the row of userId.</summary>
        [Roles("GLOBAL ADMIN", "RESELLER")]
        public ActionResult BillingReportList(int CurrentPage = 1, string SortBy = "", string SortOrder = "", bool refreshRow = false, int userId = 0)
        {
            int me = SessionObjects.LoginedUserId;
            string symbol = SessionObjects.BillingCurrencySymbol;
            // With refreshRow the query narrows to userId so the grid can redraw one row. The
            // figures are computed for every owned user before ListQuery.Page sorts and pages
            // them. A user with no invoices or payments gets sums of 0.
            var rows = DataStore.Read(d => d.Users.Where(u => u.OwnerId == me && (!refreshRow || u.UserId == userId)).Select(u => new BillingReportModel
            {
                UserId = u.UserId,
                UserName = u.UserName,
                TotalSoldPlans = d.PurchasedPlans.Count(p => p.UserId == u.UserId),
                TotalInvoices = d.Invoices.Count(i => i.UserId == u.UserId),
                TotalInvoiceAmountsCurrency = Money(symbol, d.Invoices.Where(i => i.UserId == u.UserId).Sum(i => i.Amount)),
                TotalCashReceived = Money(symbol, d.Payments.Where(p => p.UserId == u.UserId).Sum(p => p.Amount)),
                BalanceString = Money(symbol, d.Balance(u.UserId)),
                CreditLimitString = Money(symbol, u.CreditLimit)
            }).ToList());
            var model = new BillingReportsModel { CurrentPage = CurrentPage, PageSize = SessionObjects.RecordsPerPage, SortBy = SortBy, SortOrder = SortOrder };
            int total;
            model.BillingReports = ListQuery.Page(rows, SortBy, SortOrder, CurrentPage, model.PageSize, out total);
            model.TotalRecords = total;
            return PartialView(model);
        }

        /// <summary>The dashboard's box: the five newest payments by the signed-in user's users.</summary>
        public ActionResult RecentPaymentsByUsers()
        {
            int me = SessionObjects.LoginedUserId;
            // The join keeps only payments whose user is owned by the signed-in user, and it
            // attaches that user's name.
            var payments = DataStore.Read(d => d.Payments.Join(d.Users.Where(u => u.OwnerId == me), p => p.UserId, u => u.UserId,
                (p, u) => new PaymentModel { UserName = u.UserName, DateAdded = p.DateAdded, PaymentTypeName = p.PaymentTypeName, AmountToPay = p.Amount })
                .OrderByDescending(p => p.DateAdded).Take(5).ToList());
            return PartialView(new PaymentsModel { Payments = payments });
        }

        private static string Money(string symbol, decimal amount)
        {
            // The invariant format always gives two decimals, a dot and no grouping. For example,
            // "$" and 1234.5 give "$1234.50".
            return symbol + amount.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
