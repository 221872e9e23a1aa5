using System.Collections.Generic;

namespace BRARENEX.Web.Models.BillingConfig
{
    /// <summary>What the owner of a plan charges for it; discounts are percentages.</summary>
    public class BillingDetailsModel
    {
        public decimal SetupPrice { get; set; }
        public decimal DefaultSetupDiscount { get; set; }
        public decimal PromotionalPrice { get; set; }
        public decimal DefaultRecurringDiscount { get; set; }
        public List<RecurringDurationModel> RecurringDurations { get; set; }
    }

    public class RecurringDurationModel
    {
        /// <summary>The period, as shown and posted (e.g. "Monthly").</summary>
        public string RecurringDuration { get; set; }
        public decimal RecurringPrice { get; set; }
    }
}
