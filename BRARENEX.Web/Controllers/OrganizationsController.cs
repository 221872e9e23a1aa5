using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Organizations;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Stubs;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The Exchange organizations page.</summary>
    public class OrganizationsController : OrganizationListController<OrganizationsModel>
    {
        public OrganizationsController() : base("exchangeserver", "list-organizations")
        {
        }

        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        public ActionResult GetStats()
        {
            return Stats("TotalMailboxes", "TotalMailDomains");
        }
    }

    /// <summary>
    /// The organizations of one kind (the role code of their server role) that the signed-in user sees, as its grid
    /// lists them: the host all, a reseller its own and its clients', a client its own; their search, stats and delete.
    /// </summary>
    public abstract class OrganizationListController<TModel> : PanelController where TModel : OrganizationsModel, new()
    {
        private readonly string kind;
        private readonly string strings;

        protected OrganizationListController(string kind, string strings)
        {
            this.kind = kind;
            this.strings = strings;
        }

        /// <summary>The grid (the first page), its further rows, or one row (refreshRow with OrganizationId).</summary>
        public ActionResult ListOrganizations(int CurrentPage = 1, string SortBy = "", string SortOrder = "", int? OrganizationId = null,
            string SystemName = "", string OwnerName = "", string Provider = "")
        {
            int pageSize = SessionObjects.RecordsPerPage > 0 ? SessionObjects.RecordsPerPage : 20;
            int total;
            var rows = Visible(SystemName, OwnerName, Provider).Where(o => OrganizationId == null || o.OrganizationId == OrganizationId);
            var model = new TModel { CurrentPage = Math.Max(CurrentPage, 1), PageSize = pageSize, SortBy = SortBy, SortOrder = SortOrder };
            model.Organizations = ListQuery.Page(rows, SortBy, SortOrder, model.CurrentPage, pageSize, out total);
            model.TotalRecords = total;
            return ListView(model);
        }

        protected virtual ActionResult ListView(TModel model)
        {
            return PartialView(model);
        }

        /// <summary>Removes an organization that the user sees from its server, then its record.</summary>
        [HttpPost]
        public JsonResult DeleteOrganization(int organizationId)
        {
            return Outcome(() => DataStore.Write(d =>
            {
                Organization org = d.Organizations.FirstOrDefault(o => o.OrganizationId == organizationId && o.Kind == kind);
                if (org == null || !SessionObjects.InScope(d, org.OwnerId)) throw new InvalidOperationException(Text("NotYourOrganization"));
                int serverId = d.ServerRoles.First(r => r.ServerRoleId == org.ServerRoleId).ServerId;
                ServerAgent.Call(d.Servers.First(s => s.ServerId == serverId).ServerIp, s => s.RemoveOrganization(kind, org.SystemName));
                d.Organizations.Remove(org);
                return Text("OrganizationDeleted");
            }));
        }

        /// <summary>How many organizations the user sees, and the sums of the grid's count columns, with the grid's labels.</summary>
        protected ActionResult Stats(params string[] columns)
        {
            List<Organization> rows = Visible("", "", "");
            var stats = new Dictionary<string, int> { { Text("Organizations"), rows.Count } };
            foreach (string column in columns)
            {
                stats[Text(column)] = rows.Sum(o => (int)typeof(Organization).GetProperty(column).GetValue(o));
            }
            return PartialView("Stats", stats);
        }

        /// <summary>The user's organizations of this kind, with the names that the grid shows, filtered by the search values.</summary>
        private List<Organization> Visible(string systemName, string ownerName, string provider)
        {
            return DataStore.Read(d =>
            {
                var rows = d.Organizations.Where(o => o.Kind == kind && SessionObjects.InScope(d, o.OwnerId)).ToList();
                foreach (Organization o in rows)
                {
                    User owner = d.Users.FirstOrDefault(u => u.UserId == o.OwnerId);
                    ServerRole role = d.ServerRoles.First(r => r.ServerRoleId == o.ServerRoleId);
                    o.OwnerName = owner == null ? "" : owner.UserName;
                    o.ProviderName = role.ProviderName;
                    o.DisplayProviders = HttpUtility.HtmlEncode(role.ProviderName);
                    o.ServerName = d.Servers.First(s => s.ServerId == role.ServerId).DisplayName;
                }
                return rows.Where(o => Contains(o.SystemName, systemName) && Contains(o.OwnerName, ownerName)
                    && (string.IsNullOrEmpty(provider) || o.ProviderName == provider)).ToList();
            });
        }

        private static bool Contains(string value, string part)
        {
            return string.IsNullOrEmpty(part) || value.IndexOf(part.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private string Text(string key)
        {
            return Localizer.T(null, strings, key);
        }
    }
}
