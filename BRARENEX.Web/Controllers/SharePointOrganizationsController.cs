/*
 * Serves the SharePoint organizations page as an empty template. Its statistics are the count
 * named TotalSharePointSites. The listing is left to the base class, set up for the
 * sharepointserver kind.
 */
using System.Web.Mvc;
using BRARENEX.Web.Models.SharePoint;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The SharePoint organizations page.</summary>
    public class SharePointOrganizationsController : OrganizationListController<SharePointOrganizationsModel>
    {
        public SharePointOrganizationsController() : base("sharepointserver", "list-sharepointorganizations")
        {
        }

        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        public ActionResult GetStats()
        {
            return Stats("TotalSharePointSites");
        }
    }
}
