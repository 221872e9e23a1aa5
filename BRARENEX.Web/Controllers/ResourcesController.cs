using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The signed-in user's use of its plans' resources.</summary>
    public class ResourcesController : PanelController
    {
        /// <summary>
        /// A list page's stats box: for each resource of param (sqlserverdb, mysqldb: databases of the provider;
        /// sqlmaxdatafilesize, sqlmaxlogfilesize: the largest SQL Server file limit) what the user uses against its plans' limit.
        /// </summary>
        public ActionResult GetResourcesStats(string serverRole, string param)
        {
            int me = SessionObjects.ConditionLoginedUserId;
            var stats = DataStore.Read(d => (param ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(name => new KeyValuePair<string, string>(
                Localizer.T(null, "resources-stats", name), Use(d, me, name) + " / " + Limit(d, me, name))).ToList());
            return PartialView(stats);
        }

        private static int Use(PanelData d, int userId, string name)
        {
            List<Database> own = d.Databases.Where(b => b.OwnerId == userId).ToList();
            switch (name)
            {
                case "sqlserverdb": return own.Count(b => b.Provider == "mssql");
                case "mysqldb": return own.Count(b => b.Provider == "mysql");
                case "sqlmaxdatafilesize": return own.Select(b => b.DataFileSize ?? 0).DefaultIfEmpty(0).Max();
                case "sqlmaxlogfilesize": return own.Select(b => b.LogFileSize ?? 0).DefaultIfEmpty(0).Max();
                default: return 0;
            }
        }

        /// <summary>What the user's bought plans grant of a resource (times the instances bought); a user with no plan, or a plan's -1, is unlimited.</summary>
        private static string Limit(PanelData d, int userId, string name)
        {
            var bought = d.PurchasedPlans.Where(p => p.UserId == userId).ToList();
            int resourceId = d.Resources.Where(r => r.SystemName == name).Select(r => r.ResourceId).FirstOrDefault();
            var grants = bought.SelectMany(p => d.Plans.Where(plan => plan.PlanId == p.PlanId).SelectMany(plan => plan.Resources ?? new List<Models.Plan.PlanResourceModel>())
                .Where(r => !r.IsComposite && r.ResourceId == resourceId).Select(r => r.Quantity < 0 ? -1 : r.Quantity * p.Quantity)).ToList();
            if (bought.Count == 0 || grants.Contains(-1)) return Localizer.T(null, "resources-stats", "Unlimited");
            return grants.Sum().ToString();
        }
    }
}
