using System.Collections.Generic;
using BRARENEX.Web.DAL;
using Newtonsoft.Json;

namespace BRARENEX.Web.Models.Servers
{
    /// <summary>A managed server as the lists and widgets show it; the data file's Servers hold these records.</summary>
    public class ServerModel : Server
    {
        /// <summary>OnCloud, OnPremises-Remote or OnPremises-Windows.</summary>
        public string ServerType { get; set; }
        /// <summary>Windows or Linux.</summary>
        public string Platform { get; set; }
        /// <summary>Up or Down.</summary>
        public string Status { get; set; }
        /// <summary>When the server's support plan ends ("ddd MMM dd HH:mm:ss yyyy"), or N/A.</summary>
        public string SupportPlanDate { get; set; }
        /// <summary>1 for a rented licence, which has no support plan.</summary>
        public int IsRentalLicense { get; set; }

        /// <summary>The role codes, as the list shows them.</summary>
        [JsonIgnore]
        public string RoleNames
        {
            get { return Roles == null ? "" : string.Join(", ", Roles).ToLowerInvariant(); }
        }
    }

    public class ServersModel
    {
        public List<ServerModel> Servers { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }
}
