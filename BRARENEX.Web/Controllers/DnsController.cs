/*
 * Serves the panel's DNS pages: a grid of the zones within the signed-in user's scope, zone
 * deletion, and a reseller's own name-server record. The grid reads the zones through DataStore
 * with a scope check on each row, filters them by text search in memory, then hands them to
 * ListQuery.Page for sorting and paging. Deletion calls the zone's server before it removes the
 * stored row. The reseller form posts back and gets a script that shows a localized message.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Dns;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Stubs;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The DNS zones of the signed-in user's scope, and a reseller's own name servers.</summary>
    public class DnsController : PanelController
    {
        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        /// <summary>The zones grid: a page of the zones in scope that match the search, or the one row DnsZoneId for refreshRow.</summary>
        public ActionResult ListDnsZones(string DnsZoneName, string OwnerName, string SortBy, string SortOrder, int CurrentPage = 1, bool refreshRow = false, int DnsZoneId = 0)
        {
            // With refreshRow set, only the row whose id is DnsZoneId is returned, and it must
            // still be in scope. Otherwise DnsZoneId is ignored. DisplayDnsType is an image path
            // of the form ~/Content/images/{DnsType}.png.
            var rows = DataStore.Read(d => d.DnsZones
                .Where(z => SessionObjects.InScope(d, z.OwnerId) && (!refreshRow || z.DnsZoneId == DnsZoneId))
                .Select(z => new DnsZoneModel
                {
                    DnsZoneId = z.DnsZoneId,
                    WebsiteId = z.WebsiteId,
                    DnsZoneName = z.DnsZoneName,
                    OwnerName = d.Users.Where(u => u.UserId == z.OwnerId).Select(u => u.UserName).FirstOrDefault(),
                    DisplayDnsType = Url.Content("~/Content/images/" + z.DnsType + ".png"),
                    ServerName = d.Servers.Where(s => s.ServerId == z.ServerId).Select(s => s.DisplayName).FirstOrDefault()
                }).ToList());
            // The search runs after loading. An empty search term matches every row, and a null
            // owner name only passes an empty owner search.
            rows = rows.Where(z => Matches(z.DnsZoneName, DnsZoneName) && Matches(z.OwnerName, OwnerName)).ToList();
            int total;
            // Page gets the rows already filtered, so total counts matching zones, not all zones
            // in scope.
            var model = new DnsZonesModel
            {
                DnsZones = ListQuery.Page(rows, SortBy, SortOrder, CurrentPage, SessionObjects.RecordsPerPage, out total),
                CurrentPage = CurrentPage,
                TotalRecords = total,
                PageSize = SessionObjects.RecordsPerPage,
                SortBy = SortBy,
                SortOrder = SortOrder
            };
            return PartialView("ListDnsZones", model);
        }

        /// <summary>Deletes a zone in scope from its DNS server, then its record.</summary>
        [HttpPost]
        public JsonResult DeleteDnsZone(int dnsZoneId)
        {
            // A missing zone and a zone outside the user's scope both give null, so both are
            // reported as not found.
            var zone = DataStore.Read(d => d.DnsZones.Where(z => z.DnsZoneId == dnsZoneId && SessionObjects.InScope(d, z.OwnerId))
                .Select(z => new { z.DnsZoneName, d.Servers.First(s => s.ServerId == z.ServerId).ServerIp }).FirstOrDefault());
            if (zone == null) return Outcome(false, Localizer.T(null, "reseller-dns", "DnsZoneNotFound"));
            return Outcome(() =>
            {
                // This runs before the store write, so if the server call throws, the stored
                // record is left in place.
                ServerAgent.Call(zone.ServerIp, s => s.DeleteDnsZone(zone.DnsZoneName));
                DataStore.Write(d => d.DnsZones.RemoveAll(z => z.DnsZoneId == dnsZoneId));
                return Localizer.T(null, "reseller-dns", "DnsZoneDeleted");
            });
        }

        /// <summary>The signed-in reseller's name servers, or a new record.</summary>
        [Roles("RESELLER")]
        public ActionResult AddResellerDns()
        {
            int me = SessionObjects.LoginedUserId;
            return View(DataStore.Read(d => d.ResellerDns.FirstOrDefault(r => r.OwnerId == me)) ?? new ResellerDnsModel { OwnerId = me });
        }

        /// <summary>Ticked, stores the signed-in reseller's name servers (the required ones must be given); unticked, removes them.</summary>
        [HttpPost, ValidateAntiForgeryToken, Roles("RESELLER")]
        public ActionResult SetResellerDns(ResellerDnsModel model)
        {
            // Validation only applies when the box is ticked, so an unticked form that fails
            // validation still removes the record.
            if (model.IsResellerEnable && !ModelState.IsValid) return Reply(false, "ResellerDnsRequired");
            int me = SessionObjects.LoginedUserId;
            DataStore.Write(d =>
            {
                ResellerDnsModel saved = d.ResellerDns.FirstOrDefault(r => r.OwnerId == me);
                // Any existing record is removed in both branches. When enabled, the posted model
                // takes its place.
                d.ResellerDns.Remove(saved);
                if (!model.IsResellerEnable) return 0;
                // The owner always comes from the session, whatever the form posted.
                model.OwnerId = me;
                // An existing id is reused. Otherwise the new id is the highest remaining id plus
                // one, e.g. ids 3 and 7 give 8, and an empty list gives 1.
                model.ResellerDnsId = saved != null ? saved.ResellerDnsId : d.ResellerDns.Select(r => r.ResellerDnsId).DefaultIfEmpty(0).Max() + 1;
                d.ResellerDns.Add(model);
                return model.ResellerDnsId;
            });
            return Reply(true, model.IsResellerEnable ? "ResellerDnsSaved" : "ResellerDnsRemoved");
        }

        /// <summary>The script answer of the form, which reads none: the message, and on success the dialog closes.</summary>
        private JavaScriptResult Reply(bool ok, string key)
        {
            // Passing true makes the encoder add the surrounding quotes, so the message is
            // inserted as a complete JavaScript string literal.
            string message = HttpUtility.JavaScriptStringEncode(Localizer.T(null, "reseller-dns", key), true);
            // A successful save, for example, yields Layout.ShowMainStatusMsg(1, "…");
            // Layout.CloseModelDialog();
            return JavaScript("Layout.ShowMainStatusMsg(" + (ok ? 1 : 0) + ", " + message + ");" + (ok ? " Layout.CloseModelDialog();" : ""));
        }

        private static bool Matches(string value, string search)
        {
            // Only the search term is trimmed, and matching is a case-insensitive substring test,
            // e.g. " ab " matches "Cab".
            return string.IsNullOrEmpty(search) || (value ?? "").IndexOf(search.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
