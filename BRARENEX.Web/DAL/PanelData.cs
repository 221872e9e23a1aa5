using System.Collections.Generic;
using BRARENEX.Web.Models.Servers;

namespace BRARENEX.Web.DAL
{
    /// <summary>The contents of the data file: one list for each kind of record. Each part adds its lists here.</summary>
    public partial class PanelData
    {
        public List<User> Users { get; set; }
        public List<ServerModel> Servers { get; set; }
    }

    public partial class User
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        /// <summary>GLOBAL ADMIN, RESELLER, CLIENT or one of the sub-admin roles.</summary>
        public string Role { get; set; }
        /// <summary>The user who owns this one: the host admin for resellers, a reseller for its clients; 0 for the host admin.</summary>
        public int OwnerId { get; set; }
        /// <summary>Whether this user bills its own customers, and in which currency.</summary>
        public bool BillingEnabled { get; set; }
        public string CurrencySymbol { get; set; }
        public bool Suspended { get; set; }
    }

    /// <summary>A server that the panel manages.</summary>
    public class Server
    {
        public int ServerId { get; set; }
        public string DisplayName { get; set; }
        public string ServerIp { get; set; }
        public bool IsPrimary { get; set; }
        public List<string> Roles { get; set; }
    }
}
