using System.Collections.Generic;
using BRARENEX.Web.Models.Gateway;

namespace BRARENEX.Web.DAL
{
    /// <summary>The Servers part's lists: the kinds of server role and the payment gateways.</summary>
    public partial class PanelData
    {
        public List<RoleKind> RoleKinds { get; set; }
        public List<GatewayModel> Gateways { get; set; }
    }

    /// <summary>A kind of server role: its code (webserver, dnsserver, rbx...) and its display name.</summary>
    public class RoleKind
    {
        public string Code { get; set; }
        public string DisplayName { get; set; }
    }
}
