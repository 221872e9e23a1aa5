using System;
using System.Collections.Generic;

namespace BRARENEX.Web.DAL
{
    public partial class PanelData
    {
        public List<ResourceUsage> ResourceUsage { get; set; }
        public List<BandwidthUsage> BandwidthUsage { get; set; }
    }

    /// <summary>What a user consumed of one resource on one day (collected from the servers).</summary>
    public class ResourceUsage
    {
        public int UserId { get; set; }
        public string RoleName { get; set; }
        public string ResourceDisplayName { get; set; }
        public DateTime Date { get; set; }
        public int Count { get; set; }
    }

    /// <summary>The traffic of a user's sites on one day, in MB.</summary>
    public class BandwidthUsage
    {
        public int UserId { get; set; }
        public DateTime Date { get; set; }
        public long MB { get; set; }
    }
}
