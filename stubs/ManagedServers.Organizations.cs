// STAND-IN for the managed servers (see ManagedServers.cs): the hosted organizations (Exchange, Skype for
// Business, SharePoint) that each server holds, and the command that removes one.
using System;
using System.Collections.Generic;

namespace BRARENEX.Web.Stubs
{
    public partial class ServerState
    {
        public List<HostedOrganization> Organizations { get; set; }

        /// <summary>Removes an organization of a kind (its role code) from this server; one that it does not hold is an error.</summary>
        public bool RemoveOrganization(string kind, string systemName)
        {
            if (Organizations == null || Organizations.RemoveAll(o => o.Kind == kind && o.SystemName == systemName) == 0)
            {
                throw new InvalidOperationException(ServerIp + " holds no organization " + systemName + ".");
            }
            return true;
        }
    }

    public class HostedOrganization
    {
        public string Kind { get; set; }
        public string SystemName { get; set; }
    }
}
