/*
 * Carries the rows of the payments box: PaymentsModel wraps the list, and each PaymentModel holds
 * who paid, when, by what type and how much.
 */
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Payment
{
    public class PaymentsModel
    {
        public List<PaymentModel> Payments { get; set; }
    }

    /// <summary>A payment as the payments box shows it.</summary>
    public class PaymentModel
    {
        public string UserName { get; set; }
        public DateTime DateAdded { get; set; }
        public string PaymentTypeName { get; set; }
        public decimal AmountToPay { get; set; }
    }
}
