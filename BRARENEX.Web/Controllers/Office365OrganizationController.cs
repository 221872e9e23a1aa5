using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Stubs;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The Office 365 offers that the host picks for a region, with the services enabled on each.</summary>
    [Roles("GLOBAL ADMIN")]
    public class Office365OrganizationController : PanelController
    {
        /// <summary>The region's offers from the partner service; the saved ones are ticked with their services.</summary>
        public ActionResult ListOffice365Offers(string region)
        {
            List<Office365Offer> saved = DataStore.Read(d => d.Office365Offers.Where(o => o.Region == region).ToList());
            ViewBag.ExisitngResources = new
            {
                Resources = saved.Select(o => new
                {
                    DisplayName = o.Name,
                    ResourcesMetadata = new { Exchange = new { Enabled = o.IsExchangeEnabled }, Sharepoint = new { Enabled = o.IsSharepointEnabled } }
                }).ToList()
            };
            return View(new Office365OffersModel { Region = region, Offers = PartnerService.GetOffers(region) });
        }

        /// <summary>The region's saved offers become the ticked ones (their Name is posted), with their services.</summary>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult AddUpdateOffers(Office365OffersModel model)
        {
            if (PartnerService.GetOffers(model.Region).Count == 0)
            {
                return StatusScript(false, Localizer.T(null, "list-offers", "NoOffersInRegion"));
            }
            var ticked = (model.Offers ?? new List<Office365Offer>()).Where(o => o.Name != null).ToList();
            ticked.ForEach(o => o.Region = model.Region);
            DataStore.Write(d =>
            {
                d.Office365Offers.RemoveAll(o => o.Region == model.Region);
                d.Office365Offers.AddRange(ticked);
                return ticked.Count;
            });
            return StatusScript(true, Localizer.T(null, "list-offers", "OffersSaved"));
        }
    }
}
