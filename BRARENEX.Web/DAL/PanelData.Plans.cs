using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Resource;

namespace BRARENEX.Web.DAL
{
    /// <summary>The plans, and the resource catalogue that they are made of.</summary>
    public partial class PanelData
    {
        public List<Plan> Plans { get; set; }
        public List<ResourceModel> Resources { get; set; }
        public List<CResourceModel> CompositeResources { get; set; }

        /// <summary>How many instances of the plan have been bought.</summary>
        public int SoldInstances(int planId)
        {
            return PurchasedPlans.Where(p => p.PlanId == planId).Sum(p => p.Quantity);
        }
    }

    /// <summary>A plan that its owner (the host admin or a reseller) sells to its customers.</summary>
    public class Plan
    {
        public int PlanId { get; set; }
        public string PlanName { get; set; }
        public int OwnerId { get; set; }
        public List<PlanResourceModel> Resources { get; set; }
        public List<ResourceComponentModel> ResourceComponents { get; set; }
        /// <summary>Null when the owner does not bill the plan.</summary>
        public BillingDetailsModel BillingDetails { get; set; }

        public PlanModel ToModel(PanelData data)
        {
            return new PlanModel
            {
                PlanId = PlanId,
                DisplayName = PlanName,
                SoldInstances = data.SoldInstances(PlanId),
                Resources = Resources,
                ResourceComponents = ResourceComponents,
                BillingDetails = BillingDetails
            };
        }
    }
}
