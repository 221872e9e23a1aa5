using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The managed servers: the list (host admin), its search by name and its filters by type and role; the server pickers.</summary>
    public class ServersController : PanelController
    {
        [Roles("GLOBAL ADMIN")]
        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        /// <summary>The servers grid: SystemName is a part of the name, ServerType one of the three types, ServerRole a role code.</summary>
        [Roles("GLOBAL ADMIN")]
        public ActionResult ListServers(string SystemName, string ServerType, string ServerRole, string SortBy, string SortOrder, int CurrentPage = 1)
        {
            List<ServerModel> servers = DataStore.Read(d => d.Servers);
            if (!string.IsNullOrEmpty(SystemName))
            {
                servers = servers.Where(s => s.DisplayName.IndexOf(SystemName, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            }
            if (!string.IsNullOrEmpty(ServerType))
            {
                servers = servers.Where(s => s.ServerType == ServerType).ToList();
            }
            if (!string.IsNullOrEmpty(ServerRole))
            {
                servers = servers.Where(s => HasRole(s, ServerRole)).ToList();
            }
            return PartialView(Page(servers, SortBy, SortOrder, CurrentPage));
        }

        /// <summary>The configured roles of a kind (databaseserver...) with a provider, for a server picker: [{ Value: ServerRoleId, Text: server }].</summary>
        public JsonResult GetAllServersCombo(string serverRole, string ProviderName)
        {
            var roles = DataStore.Read(d => d.ServerRoles
                .Where(r => string.Equals(r.Role, serverRole, StringComparison.OrdinalIgnoreCase) && (string.IsNullOrEmpty(ProviderName) || r.ProviderName == ProviderName))
                .Select(r => new { Value = r.ServerRoleId, Text = d.Servers.First(s => s.ServerId == r.ServerId).DisplayName }).ToList());
            return Json(roles, JsonRequestBehavior.AllowGet);
        }

        public static bool HasRole(ServerModel server, string role)
        {
            return server.Roles != null && server.Roles.Any(r => string.Equals(r, role, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>One page of a servers list, as ListServers shows it.</summary>
        public static ServersModel Page(IEnumerable<ServerModel> servers, string sortBy, string sortOrder, int currentPage)
        {
            int total;
            int pageSize = SessionObjects.RecordsPerPage;
            return new ServersModel
            {
                Servers = ListQuery.Page(servers, sortBy, sortOrder, currentPage, pageSize, out total),
                CurrentPage = currentPage,
                TotalRecords = total,
                PageSize = pageSize,
                SortBy = sortBy,
                SortOrder = sortOrder
            };
        }
    }
}
