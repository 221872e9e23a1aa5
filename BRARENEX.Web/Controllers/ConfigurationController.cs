/*
 * Builds the bar-chart model of one user's monthly bandwidth, with one entry per month summed from
 * that user's usage records and a scale step for the chart's axis.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Configurations;

namespace BRARENEX.Web.Controllers
{
    public class ConfigurationController : Controller
    {
        /// <summary>
        /// The monthly bandwidth of the signed-in user, or of a user it owns, over the last duration (1-6) months,
        /// oldest first, up to the current month.
        /// </summary>
        public ActionResult BandwidthUsageGraph(int? userId, int duration = 1)
        {
            // Any duration outside 1 to 6 falls back to 1.
            if (duration < 1 || duration > 6) duration = 1;
            int me = SessionObjects.LoginedUserId;
            // userId is used only when it is the signed-in user or one it owns directly; anything
            // else shows the signed-in user's own graph.
            int id = userId.HasValue && DataStore.Read(d => d.Users.Any(u => u.UserId == userId && (u.UserId == me || u.OwnerId == me))) ? userId.Value : me;
            List<BandwidthUsage> usage = DataStore.Read(d => d.BandwidthUsage.Where(b => b.UserId == id).ToList());
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // The offsets run from 1-duration up to 0. For duration 3 that is -2, -1, 0: two
            // months ago, last month and this month. A month with no records sums to 0.
            List<BandwidthUsageModel> report = Enumerable.Range(1 - duration, duration).Select(i => month.AddMonths(i)).Select(m => new BandwidthUsageModel
            {
                Label = m.ToString("MMM yyyy", CultureInfo.InvariantCulture),
                Value = usage.Where(b => b.Date.Year == m.Year && b.Date.Month == m.Month).Sum(b => b.MB),
                ValueText = "MB"
            }).ToList();
            ViewBag.UserId = id;
            // The step is a fifth of the largest month, rounded up: 12 MB gives 3. An all-zero
            // report gives 1. The report is never empty, since duration is at least 1.
            ViewBag.ScaleValue = Math.Max(1, (long)Math.Ceiling(report.Max(r => r.Value) / 5.0));
            return PartialView(new BandwidthUsageReportModel { BandwidthReport = report });
        }
    }
}
