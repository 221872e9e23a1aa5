using System.Collections.Generic;

namespace BRARENEX.Web.Models.Configurations
{
    /// <summary>A user's bandwidth, one item per month.</summary>
    public class BandwidthUsageReportModel
    {
        public List<BandwidthUsageModel> BandwidthReport { get; set; }
    }

    public class BandwidthUsageModel
    {
        public string Label { get; set; }
        /// <summary>Whole MB.</summary>
        public long Value { get; set; }
        public string ValueText { get; set; }
    }
}
