/*
 * Shows the host's payment gateways to the GLOBAL ADMIN role. Index returns the page shell, and
 * ListGateways fills its grid with one sorted page of the stored gateways.
 */
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Gateway;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The payment gateways that the host bills through.</summary>
    [Roles("GLOBAL ADMIN")]
    public class GatewayController : PanelController
    {
        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        public ActionResult ListGateways(string SortBy, string SortOrder, int CurrentPage = 1)
        {
            int total;
            int pageSize = SessionObjects.RecordsPerPage;
            // ListQuery.Page sorts and pages the whole gateway list and reports the unpaged count
            // through total, which the pager in the model needs.
            var gateways = ListQuery.Page(DataStore.Read(d => d.Gateways), SortBy, SortOrder, CurrentPage, pageSize, out total);
            return PartialView(new GatewaysModel { Gateways = gateways, CurrentPage = CurrentPage, TotalRecords = total, PageSize = pageSize, SortBy = SortBy, SortOrder = SortOrder });
        }
    }
}
