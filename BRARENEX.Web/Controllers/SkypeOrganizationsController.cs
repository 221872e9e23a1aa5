using System.Web.Mvc;
using BRARENEX.Web.Models.Skype;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The Skype for Business organizations: their list is the page.</summary>
    public class SkypeOrganizationsController : OrganizationListController<SkypeOrganizationsModel>
    {
        public SkypeOrganizationsController() : base("skypeforbusiness", "list-skypeorganizations")
        {
        }

        protected override ActionResult ListView(SkypeOrganizationsModel model)
        {
            return View(model);
        }
    }
}
