/*
 * Holds the cluster-wide settings of each server role, kept as the single ClusterSettings object
 * of the data file and so loaded and saved whole with it by DataStore. Each role gets its own
 * subclass of ClusterRoleSetting, which adds IsActive and a ServerRoleConfigured flag that stays
 * out of the JSON. Most subclasses add only an integer provider list, created empty so that an
 * object built from JSON without that list still has one; the web and virtualization settings add
 * feature switches.
 */
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.ClusterSetting
{
    /// <summary>The cluster-wide settings of each server role; the data file keeps one of these.</summary>
    public class ClusterSettingsModel : TemplateModel
    {
        public ExchangeClusterSetting ClusterExchange { get; set; }
        public SharePointClusterSetting ClusterSharePoint { get; set; }
        public SkypeClusterSetting ClusterSkype { get; set; }
        /// <summary>
        /// The Windows and cloud virtualization settings share one type but are separate objects,
        /// so changing one leaves the other as it was.
        /// </summary>
        public VirtualizationClusterSetting WinClusterVirtualization { get; set; }
        public WebClusterSetting WinClusterWeb { get; set; }
        public DnsClusterSetting WinClusterDns { get; set; }
        public MailClusterSetting WinClusterMail { get; set; }
        public DatabaseClusterSetting WinClusterDatabase { get; set; }
        public MsOnlineClusterSetting ClusterMsOnline { get; set; }
        public VirtualizationClusterSetting CloudClusterVirtualization { get; set; }
    }

    /// <summary>A role's cluster setting: whether it is on, and (read from the servers) whether a server holds the role.</summary>
    public class ClusterRoleSetting
    {
        /// <summary>
        /// This flag is neither written to nor read from the data file, so after each load it is
        /// false until something sets it.
        /// </summary>
        [JsonIgnore]
        public bool ServerRoleConfigured { get; set; }
        public bool IsActive { get; set; }
    }

    public class ExchangeClusterSetting : ClusterRoleSetting
    {
        public List<int> ExchangeProvidersList { get; set; } = new List<int>();
    }

    public class SharePointClusterSetting : ClusterRoleSetting
    {
        public List<int> SharePointProvidersList { get; set; } = new List<int>();
    }

    public class SkypeClusterSetting : ClusterRoleSetting
    {
        public List<int> SkypeProvidersList { get; set; } = new List<int>();
    }

    public class VirtualizationClusterSetting : ClusterRoleSetting
    {
        public List<int> VirtualizationProvidersList { get; set; } = new List<int>();
        public bool IsDvd { get; set; }
        public bool IsInternalNetwork { get; set; }
        public bool RepositoryManagement { get; set; }
    }

    /// <summary>
    /// The web role has no provider list; its runtime switches and its statistics choice are plain
    /// fields.
    /// </summary>
    public class WebClusterSetting : ClusterRoleSetting
    {
        public string FtpAccount { get; set; }
        public bool IpBaseDomain { get; set; }
        public bool SharedSsl { get; set; }
        public bool IsStatisticSite { get; set; }
        /// <summary>AWStats, SmarterStats or Webalizer.</summary>
        public string StatisticSite { get; set; }
        public bool Php { get; set; }
        public bool Perl { get; set; }
        public bool DotNet { get; set; }
        public bool ColdFusionMx { get; set; }
    }

    public class DnsClusterSetting : ClusterRoleSetting
    {
        public List<int> DnsProvidersList { get; set; } = new List<int>();
    }

    public class MailClusterSetting : ClusterRoleSetting
    {
        public List<int> MailProvidersList { get; set; } = new List<int>();
    }

    public class DatabaseClusterSetting : ClusterRoleSetting
    {
        public List<int> DatabaseProvidersList { get; set; } = new List<int>();
    }

    public class MsOnlineClusterSetting : ClusterRoleSetting
    {
        public List<int> MsOnlineProvidersList { get; set; } = new List<int>();
    }
}
