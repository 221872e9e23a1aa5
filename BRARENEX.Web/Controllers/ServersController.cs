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
    /// <summary>The managed servers: the list, its search by name and its filters by type and role.</summary>
    [Roles("GLOBAL ADMIN")]
    public class ServersController : PanelController
    {
        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        /// <summary>The servers grid: SystemName is a part of the name, ServerType one of the three types, ServerRole a role code.</summary>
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
