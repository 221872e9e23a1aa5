using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;

namespace BRARENEX.Web.Controllers
{
    /// <summary>What the owners of plans charge for them.</summary>
    public class BillingConfigController : PanelController
    {
        /// <summary>The billing periods of an item (type "plan": a plan of one's own or of one's owner) as combobox items.</summary>
        public JsonResult GetItemRecurringDurations(int itemId, string type)
        {
            User me = SessionObjects.LoginedUser;
            var durations = DataStore.Read(d =>
            {
                Plan plan = type == "plan" ? d.Plans.FirstOrDefault(p => p.PlanId == itemId && (p.OwnerId == me.UserId || p.OwnerId == me.OwnerId)) : null;
                if (plan == null || plan.BillingDetails == null) return new object[0];
                return plan.BillingDetails.RecurringDurations.Select(r => (object)new { Value = r.RecurringDuration, Text = r.RecurringDuration }).ToArray();
            });
            return Json(durations, JsonRequestBehavior.AllowGet);
        }
    }
}
