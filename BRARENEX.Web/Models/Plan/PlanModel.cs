using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.BillingConfig;
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.Resource;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Plan
{
    /// <summary>The resource catalogue that a plan's resources editor shows.</summary>
    public class PlanResourcesModel
    {
        public IList<ResourceModel> GeneralResources { get; set; }
        /// <summary>A List (the editor reads it back as one), never null.</summary>
        public IList<CResourceModel> CompositeResources { get; set; }
    }

    /// <summary>A plan as the resources editor and the purchase dialog show it; Quantity is what the purchase form posts.</summary>
    public class PlanModel : TemplateModel
    {
        public int PlanId { get; set; }
        public string DisplayName { get; set; }
        /// <summary>Instances bought of the plan; once any are sold its providers and components are locked.</summary>
        public int SoldInstances { get; set; }
        /// <summary>Null for a new plan: the editor then shows the catalogue's default quantities.</summary>
        public List<PlanResourceModel> Resources { get; set; }
        public List<ResourceComponentModel> ResourceComponents { get; set; }
        /// <summary>Null when the plan's owner does not bill it.</summary>
        public BillingDetailsModel BillingDetails { get; set; }
        [Required(ErrorMessage = "Enter the quantity to buy.")]
        [Range(1, 999, ErrorMessage = "The quantity must be between 1 and 999.")]
        public int? Quantity { get; set; }
    }

    /// <summary>A resource (or, IsComposite, a composite resource) of a plan; Quantity -1 is unlimited.</summary>
    public class PlanResourceModel
    {
        public int ResourceId { get; set; }
        public bool IsComposite { get; set; }
        public string DisplayName { get; set; }
        public int Quantity { get; set; }
        public string ProviderName { get; set; }
    }
}
