using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace BRARENEX.Web.DAL
{
    /// <summary>Users and billing: billing profiles, purchased plans, invoices and payments.</summary>
    public partial class PanelData
    {
        public List<BillingProfile> BillingProfiles { get; set; }
        public List<PurchasedPlan> PurchasedPlans { get; set; }
        public List<Invoice> Invoices { get; set; }
        public List<Payment> Payments { get; set; }

        /// <summary>A user's balance: what the user paid less what it was invoiced.</summary>
        public decimal Balance(int userId)
        {
            return Payments.Where(p => p.UserId == userId).Sum(p => p.Amount) - Invoices.Where(i => i.UserId == userId).Sum(i => i.Amount);
        }
    }

    public partial class User
    {
        /// <summary>How far the user may buy beyond its balance.</summary>
        public decimal CreditLimit { get; set; }

        /// <summary>The role, under the name that the users tree reads.</summary>
        [JsonIgnore]
        public string RoleName
        {
            get { return Role; }
        }
    }

    /// <summary>A card that a user pays with; one profile of a user is its default. Also the billing profiles grid's row.</summary>
    public class BillingProfile
    {
        public int BillingProfileId { get; set; }
        public int UserId { get; set; }
        public string FullName { get; set; }
        public string CreditCardType { get; set; }
        /// <summary>The card's expiry, MM/yyyy.</summary>
        public string ExpireDate { get; set; }
        public bool IsDefault { get; set; }
    }

    /// <summary>A plan that a user bought from its owner.</summary>
    public class PurchasedPlan
    {
        public int PurchasedPlanId { get; set; }
        public int UserId { get; set; }
        public int PlanId { get; set; }
        public int Quantity { get; set; }
        public DateTime DateAdded { get; set; }
    }

    /// <summary>What a user was billed, for a purchase.</summary>
    public class Invoice
    {
        public int InvoiceId { get; set; }
        public int UserId { get; set; }
        public int PurchasedPlanId { get; set; }
        public decimal Amount { get; set; }
        public DateTime DateAdded { get; set; }
    }

    /// <summary>Money that a user paid to its owner.</summary>
    public class Payment
    {
        public int PaymentId { get; set; }
        public int UserId { get; set; }
        public decimal Amount { get; set; }
        public string PaymentTypeName { get; set; }
        public DateTime DateAdded { get; set; }
    }
}
