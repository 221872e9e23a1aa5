/*
 * Checks that DailyResUsageModel.ConsumedResources turns raw usage rows into one report per
 * resource. Each report covers the same window ending at the given day, sums rows that share a
 * slot and fills empty slots with zero. The window is 30 days in one test and 12 months in the
 * other.
 */
using System;
using System.Linq;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Reports;
using Xunit;

namespace BRARENEX.Web.Tests
{
    public class ConsumedResourcesTests
    {
        /// <summary>
        /// A fixed day keeps the expected labels and slot positions independent of when the tests
        /// run.
        /// </summary>
        private static readonly DateTime Today = new DateTime(2026, 3, 10);

        private static ResourceUsage Use(string name, DateTime date, int count)
        {
            return new ResourceUsage { RoleName = "MSONLINE", ResourceDisplayName = name, Date = date, Count = count };
        }

        /// <summary>
        /// The two mailbox rows fall on the same day, 29 days back, so they sum to 5 in the first
        /// daily slot. The licence rows 30 days and 12 months back fall outside the daily window,
        /// and only the 30-day one lands inside the monthly one.
        /// </summary>
        private static readonly ResourceUsage[] Usage =
        {
            Use("Mailboxes", Today.AddDays(-29).AddHours(9), 2),
            Use("Mailboxes", Today.AddDays(-29).AddHours(15), 3),
            Use("Licences", Today, 4),
            Use("Licences", Today.AddDays(-30), 50),
            Use("Licences", Today.AddMonths(-12), 70)
        };

        [Fact]
        public void DailyGivesEveryResourceTheSameThirtyDaysWithSumsOrZero()
        {
            var reports = DailyResUsageModel.ConsumedResources(Usage, false, Today);
            Assert.Equal(new[] { "Mailboxes", "Licences" }, reports.Select(r => r.ResourceDisplayName));
            foreach (var report in reports)
            {
                Assert.Equal(30, report.Usage.Count);
                Assert.Equal("09 Feb", report.Usage.First().DateText);
                Assert.Equal("10 Mar", report.Usage.Last().DateText);
            }
            Assert.Equal(new[] { 5 }.Concat(Enumerable.Repeat(0, 29)), reports[0].Usage.Select(u => u.Count));
            Assert.Equal(Enumerable.Repeat(0, 29).Concat(new[] { 4 }), reports[1].Usage.Select(u => u.Count));
        }

        [Fact]
        public void MonthlyGivesEveryResourceTheSameTwelveMonthsWithSumsOrZero()
        {
            var reports = DailyResUsageModel.ConsumedResources(Usage, true, Today);
            Assert.True(reports.All(r => r.Usage.Select(u => u.DateText).SequenceEqual(reports[0].Usage.Select(u => u.DateText))));
            Assert.Equal("Apr 2025", reports[0].Usage.First().DateText);
            Assert.Equal("Mar 2026", reports[0].Usage.Last().DateText);
            // Mailboxes sum to 2 + 3 = 5 and licences to 4 + 50 = 54. The row a year back falls
            // one month before the first monthly label.
            Assert.Equal(new[] { 5, 54 }, reports.Select(r => r.Usage.Sum(u => u.Count)));
            Assert.Equal(new[] { 50, 4 }, reports[1].Usage.Skip(10).Select(u => u.Count));
        }
    }
}
