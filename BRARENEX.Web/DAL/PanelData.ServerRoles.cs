using System.Collections.Generic;
using BRARENEX.Web.Models.ClusterSetting;
using BRARENEX.Web.Models.ServerRoles;

namespace BRARENEX.Web.DAL
{
    /// <summary>The cluster settings of the roles, the provider types of each role, and the Office 365 role's choices.</summary>
    public partial class PanelData
    {
        public ClusterSettingsModel ClusterSettings { get; set; }
        public List<ProviderType> ProviderTypes { get; set; }
        public List<Country> Countries { get; set; }
        public List<string> Office365ServerTypes { get; set; }
    }

    /// <summary>A kind of provider of a role (Hyper-V for virtualizationserver on Windows...).</summary>
    public class ProviderType
    {
        public int ProviderTypeId { get; set; }
        /// <summary>The role code: exchangeserver, dnsserver, msonline...</summary>
        public string Role { get; set; }
        /// <summary>Windows, remote or cloud.</summary>
        public string Platform { get; set; }
        public string DisplayName { get; set; }
    }
}
