using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRARENEX.Web.DAL;

namespace BRARENEX.Web.Models.Reports
{
    /// <summary>One resource's consumption, one entry per date of the chart.</summary>
    public class DailyResUsageModel
    {
        public string RoleName { get; set; }
        public string ResourceDisplayName { get; set; }
        public List<DailyUsageModel> Usage { get; set; } = new List<DailyUsageModel>();

        /// <summary>
        /// One entry per resource of the usage records, each with the same dates in the same order: the last 30 days
        /// ("dd MMM") or the last 12 months ("MMM yyyy") up to today, each the sum of that day's or month's counts, or 0.
        /// </summary>
        public static List<DailyResUsageModel> ConsumedResources(IEnumerable<ResourceUsage> usage, bool monthly, DateTime today)
        {
            Func<DateTime, DateTime> period = d => monthly ? new DateTime(d.Year, d.Month, 1) : d.Date;
            List<DateTime> dates = monthly
                ? Enumerable.Range(-11, 12).Select(i => period(today).AddMonths(i)).ToList()
                : Enumerable.Range(-29, 30).Select(i => today.Date.AddDays(i)).ToList();
            string format = monthly ? "MMM yyyy" : "dd MMM";
            return usage.GroupBy(u => new { u.RoleName, u.ResourceDisplayName }).Select(g => new DailyResUsageModel
            {
                RoleName = g.Key.RoleName,
                ResourceDisplayName = g.Key.ResourceDisplayName,
                Usage = dates.Select(date => new DailyUsageModel
                {
                    DateText = date.ToString(format, CultureInfo.InvariantCulture),
                    Count = g.Where(u => period(u.Date) == date).Sum(u => u.Count)
                }).ToList()
            }).ToList();
        }
    }

    public class DailyUsageModel
    {
        public string DateText { get; set; }
        public int Count { get; set; }
    }
}
