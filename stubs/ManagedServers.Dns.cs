// STAND-IN for the DNS servers among the managed servers: the zones that a DNS server serves, by name,
// kept in the managed servers' state file (see ManagedServers.cs). No DNS server is contacted.
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Stubs
{
    public partial class ServerState
    {
        public List<string> DnsZones { get; set; }

        /// <summary>Deletes a zone from the server; a zone that it does not serve is an error.</summary>
        public bool DeleteDnsZone(string zoneName)
        {
            if (DnsZones == null || !DnsZones.Remove(zoneName)) throw new InvalidOperationException("The DNS server " + ServerIp + " has no zone " + zoneName + ".");
            return true;
        }
    }
}
