using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Plan;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The plans that the host admin and the resellers make for their users.</summary>
    [Roles("GLOBAL ADMIN", "RESELLER")]
    public class PlanController : PanelController
    {
        /// <summary>The resources editor of one's own plan; for 0 or another's plan, a new plan's (the catalogue's defaults).</summary>
        public ActionResult PlanResources(int planId = 0)
        {
            int me = SessionObjects.ConditionLoginedUserId;
            return DataStore.Read(d =>
            {
                Plan plan = d.Plans.FirstOrDefault(p => p.PlanId == planId && p.OwnerId == me);
                ViewBag.PlanDetail = plan == null ? new PlanModel() : plan.ToModel(d);
                return View(new PlanResourcesModel { GeneralResources = d.Resources, CompositeResources = d.CompositeResources });
            });
        }
    }
}
