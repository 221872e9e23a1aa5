using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.DAL;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The kinds of server role.</summary>
    [Roles("GLOBAL ADMIN")]
    public class RolesController : PanelController
    {
        /// <summary>The role kinds for a combobox: the code as the value, the display name as the text.</summary>
        public JsonResult GetRolesCombo()
        {
            var roles = DataStore.Read(d => d.RoleKinds.Select(r => new { Value = r.Code, Text = r.DisplayName }).ToList());
            return Json(roles, JsonRequestBehavior.AllowGet);
        }
    }
}
