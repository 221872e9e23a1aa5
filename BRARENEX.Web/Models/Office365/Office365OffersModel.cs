using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    /// <summary>The Office 365 offers of a region, as the partner service lists them, or as the offers form posts them.</summary>
    public class Office365OffersModel : TemplateModel
    {
        public string Region { get; set; }
        public List<Office365Offer> Offers { get; set; }
    }

    /// <summary>An offer of a region; the panel keeps the offers picked for a region with the services enabled on them.</summary>
    public class Office365Offer
    {
        public string Region { get; set; }
        public string OfferId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsExchangeEnabled { get; set; }
        public bool IsSharepointEnabled { get; set; }
    }
}
