/*
 * Lists the servers that carry the rbx role, for the GLOBAL ADMIN role. It reuses the servers
 * grid: ServersController's HasRole and Page do the filtering and paging, and the servers list
 * view renders the result.
 */
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The backup (Rbx) servers: the servers that hold the rbx role.</summary>
    [Roles("GLOBAL ADMIN")]
    public class RbxController : PanelController
    {
        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        public ActionResult ListRbxServers(string SortBy, string SortOrder, int CurrentPage = 1)
        {
            // The whole matching list is read before Page sorts and cuts it.
            var servers = DataStore.Read(d => d.Servers.Where(s => ServersController.HasRole(s, "rbx")).ToList());
            return PartialView("~/Views/Servers/ListServers.cshtml", ServersController.Page(servers, SortBy, SortOrder, CurrentPage));
        }
    }
}
