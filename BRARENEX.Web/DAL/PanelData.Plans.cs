using System.Collections.Generic;

namespace BRARENEX.Web.DAL
{
    public partial class PanelData
    {
        public List<Plan> Plans { get; set; }
    }

    /// <summary>A plan that its owner (the host admin or a reseller) sells to its customers.</summary>
    public class Plan
    {
        public int PlanId { get; set; }
        public string PlanName { get; set; }
        public int OwnerId { get; set; }
    }
}
