using System.Collections.Generic;

namespace BRARENEX.Web.Models.Reports
{
    /// <summary>One page of the billing report: a row per user of the signed-in user.</summary>
    public class BillingReportsModel
    {
        public List<BillingReportModel> BillingReports { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }

    /// <summary>A user's purchases, invoices, payments and balance; money as text in the seller's currency.</summary>
    public class BillingReportModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public int TotalSoldPlans { get; set; }
        public int TotalInvoices { get; set; }
        public string TotalInvoiceAmountsCurrency { get; set; }
        public string TotalCashReceived { get; set; }
        public string BalanceString { get; set; }
        public string CreditLimitString { get; set; }
    }
}
