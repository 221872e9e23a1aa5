using System.Collections.Generic;
using BRARENEX.Web.Models.Office365;
using BRARENEX.Web.Models.ServerRoles;
using Newtonsoft.Json;

namespace BRARENEX.Web.DAL
{
    public partial class PanelData
    {
        public List<ServerRole> ServerRoles { get; set; }
        public List<Organization> Organizations { get; set; }
        /// <summary>The Office 365 offers picked for each region.</summary>
        public List<Office365Offer> Office365Offers { get; set; }
    }

    /// <summary>A role (exchangeserver, skypeforbusiness, sharepointserver...) that a server holds, and its provider.</summary>
    public class ServerRole
    {
        public int ServerRoleId { get; set; }
        public int ServerId { get; set; }
        public string Role { get; set; }
        public string ProviderName { get; set; }
        /// <summary>The settings of a webserver role.</summary>
        public WebServerRole WebSettings { get; set; }
        /// <summary>The settings of an msonline role.</summary>
        public Office365ServerRole Office365Settings { get; set; }
    }

    /// <summary>A hosted organization of one kind (the role code of its server role); also a row of the organization grids.</summary>
    public class Organization
    {
        public int OrganizationId { get; set; }
        public string Kind { get; set; }
        public string SystemName { get; set; }
        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }
        public int TotalMailboxes { get; set; }
        public int TotalMailDomains { get; set; }
        public bool OWAAccess { get; set; }
        public int TotalSkypeUsers { get; set; }
        public int TotalSIPDomains { get; set; }
        public int TotalSharePointSites { get; set; }

        /// <summary>What the grids show, filled from the owner, the server role and its server when listed.</summary>
        [JsonIgnore] public string OwnerName { get; set; }
        [JsonIgnore] public string ProviderName { get; set; }
        [JsonIgnore] public string DisplayProviders { get; set; }
        [JsonIgnore] public string ServerName { get; set; }
    }
}
