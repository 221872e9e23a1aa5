using System;
using System.Collections.Generic;

namespace BRARENEX.Web.DAL
{
    /// <summary>The websites part: the panel's websites and the runtimes that plans grant.</summary>
    public partial class PanelData
    {
        public List<Website> Websites { get; set; }
        public List<PlanScripting> PlanScripting { get; set; }
    }

    /// <summary>A website that the panel manages, on a web server role of a server.</summary>
    public class Website
    {
        public int WebsiteId { get; set; }
        public string WebsiteName { get; set; }
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        public int ServerRoleId { get; set; }
        /// <summary>The site's own address; empty for an IP-less site.</summary>
        public string IPAddress { get; set; }
        public bool IsSubDomain { get; set; }
        /// <summary>Active or Suspended.</summary>
        public string Status { get; set; }
        public DateTime DateAdded { get; set; }
        public int PlanId { get; set; }
    }

    /// <summary>The scripting runtimes (php, perl, coldfusion, dotnet) that a plan grants its websites.</summary>
    public class PlanScripting
    {
        public int PlanId { get; set; }
        public List<string> Runtimes { get; set; }
    }
}
