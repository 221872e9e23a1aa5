// STAND-IN for what a web server reports to its role's settings: its IP addresses, its FTP sites and the domain
// controllers that it can join (its websites are the Sites of ManagedServers.Websites.cs). Kept in servers.json.
using System.Collections.Generic;

namespace BRARENEX.Web.Stubs
{
    public partial class ServerState
    {
        public List<string> IpAddresses { get; set; }
        public List<string> FtpSites { get; set; }
        public List<string> DomainControllers { get; set; }
    }
}
