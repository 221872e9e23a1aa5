/*
 * Builds the dashboard's widget partial views from the panel's JSON data, scoped to the signed-in
 * user from SessionObjects. Each action that needs records makes at most one DataStore.Read call,
 * which reloads the whole file under its lock, and then works on that snapshot. Customer and staff
 * counts come from Owned, which keeps only users whose OwnerId is the signed-in user's id and
 * whose upper-cased role is in the given list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Reports;
using BRARENEX.Web.Models.Servers;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The dashboard's widgets, each over what the signed-in user owns.</summary>
    public class WidgetController : Controller
    {
        /// <summary>
        /// Owned upper-cases each stored role before looking it up here, so these entries must stay
        /// upper-case; a stored role of "Reseller" still matches.
        /// </summary>
        private static readonly string[] CustomerRoles = { "RESELLER", "CLIENT" };
        private static readonly string[] StaffRoles = { "GLOBAL SUB-ADMIN", "BILLING SUB-ADMIN", "PROVISIONING SUB-ADMIN", "SERVER SUB-ADMIN", "API ADMIN" };

        public ActionResult WelcomeStats()
        {
            User user = SessionObjects.LoginedUser;
            ViewBag.LogginedUserName = user == null ? "" : user.UserName;
            return PartialView();
        }

        public ActionResult OverAllStats()
        {
            int me = SessionObjects.LoginedUserId;
            // SoldPlans counts purchase records of the user's own plans, not their Quantity, so
            // one purchase of 3 instances counts as 1.
            return PartialView(DataStore.Read(d => new PanelStatsModel
            {
                ServicePlans = d.Plans.Count(p => p.OwnerId == me),
                SoldPlans = d.PurchasedPlans.Count(s => d.Plans.Any(p => p.PlanId == s.PlanId && p.OwnerId == me)),
                Customers = Owned(d, me, CustomerRoles).Count(),
                StaffMembers = Owned(d, me, StaffRoles).Count(),
                // No file of the panel keeps tickets or messages.
                ClientTickets = 0,
                Messages = 0
            }));
        }

        public ActionResult UsersStats()
        {
            int me = SessionObjects.LoginedUserId;
            List<User> customers = DataStore.Read(d => Owned(d, me, CustomerRoles).ToList());
            ViewBag.TotalUsers = customers.Count;
            ViewBag.SuspendedUsers = customers.Count(u => u.Suspended);
            return PartialView();
        }

        /// <summary>The servers that the Servers list shows (the host admin all, others none), by role; the view picks the down ones and the expired support plans.</summary>
        public ActionResult ServerStats()
        {
            // Only the exact role text GLOBAL ADMIN reads the servers; every other role gets an
            // empty list, so no role counts are shown.
            List<ServerModel> servers = SessionObjects.UserRole == "GLOBAL ADMIN" ? DataStore.Read(d => d.Servers) : new List<ServerModel>();
            ViewBag.DownServers = servers;
            return PartialView(new ServerRolesStatsListModel
            {
                ServerRolesStats = servers.SelectMany(s => s.Roles).GroupBy(r => r)
                    .Select(g => new ServerRoleStatsModel { RoleName = g.Key, Count = g.Count() }).ToList()
            });
        }

        public ActionResult OverAllResourcesStats(int ismonthly = 0)
        {
            int me = SessionObjects.LoginedUserId;
            List<ResourceUsage> usage = DataStore.Read(d => d.ResourceUsage.Where(u => u.UserId == me).ToList());
            // Only ismonthly equal to 1 passes true; the default 0 and any other value pass false.
            ViewBag.ConsumedResources = DailyResUsageModel.ConsumedResources(usage, ismonthly == 1, DateTime.Today);
            return PartialView();
        }

        private static IEnumerable<User> Owned(PanelData data, int ownerId, string[] roles)
        {
            return data.Users.Where(u => u.OwnerId == ownerId && roles.Contains(u.Role.ToUpperInvariant()));
        }
    }
}
