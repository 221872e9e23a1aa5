using System;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.DAL;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The providers of the server roles.</summary>
    public class ProvidersController : PanelController
    {
        /// <summary>
        /// The providers that the servers have for a role, as AsyncCombobox items (value and text: the provider name).
        /// The pages name the role serverRole, providerTypeCode or ProviderName.
        /// </summary>
        public JsonResult GetProviderTypes(string serverRole, string providerTypeCode, string ProviderName)
        {
            string role = serverRole ?? providerTypeCode ?? ProviderName;
            var providers = DataStore.Read(d => d.ServerRoles.Where(r => string.Equals(r.Role, role, StringComparison.OrdinalIgnoreCase))
                .Select(r => r.ProviderName).Distinct().Select(p => new { Value = p, Text = p }).ToList());
            return Json(providers, JsonRequestBehavior.AllowGet);
        }

        /// <summary>The providers through which a role (webserver, ...) is configured on a server.</summary>
        public JsonResult GetProvidersCombo(string serverRole)
        {
            return GetProviderTypes(serverRole, null, null);
        }

        /// <summary>
        /// A checkbox named ProvidersListName for each provider type of a role on a platform (Windows, remote, cloud),
        /// ticked where selectedProviders ("id:true,id:true,...") names it.
        /// </summary>
        public ActionResult GetProviderTypesCheckboxListWithModelName(string ProviderName, string Platform, string ProvidersListName, string selectedProviders)
        {
            var selected = (selectedProviders ?? "").Split(',').Where(p => p.EndsWith(":true")).Select(p => p.Split(':')[0]).ToList();
            var items = DataStore.Read(d => d.ProviderTypes
                .Where(p => string.Equals(p.Role, ProviderName, StringComparison.OrdinalIgnoreCase) && string.Equals(p.Platform, Platform, StringComparison.OrdinalIgnoreCase))
                .Select(p => new SelectListItem { Value = p.ProviderTypeId.ToString(), Text = p.DisplayName, Selected = selected.Contains(p.ProviderTypeId.ToString()) })
                .ToList());
            ViewBag.CheckboxName = ProvidersListName;
            return PartialView("~/Views/Shared/CheckboxList.cshtml", items);
        }
    }
}
