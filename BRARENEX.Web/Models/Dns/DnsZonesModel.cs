using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Dns
{
    /// <summary>One page of the DNS zones grid.</summary>
    public class DnsZonesModel
    {
        public List<DnsZoneModel> DnsZones { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }

    /// <summary>A row of the DNS zones grid.</summary>
    public class DnsZoneModel
    {
        public int DnsZoneId { get; set; }
        public int WebsiteId { get; set; }
        public string DnsZoneName { get; set; }
        public string OwnerName { get; set; }
        /// <summary>The image URL of the zone's DNS provider.</summary>
        public string DisplayDnsType { get; set; }
        public string ServerName { get; set; }
    }

    /// <summary>A reseller's own name servers; the data file keeps it as it is, one per reseller (OwnerId).</summary>
    public class ResellerDnsModel : TemplateModel
    {
        public int ResellerDnsId { get; set; }
        public int OwnerId { get; set; }
        public bool IsResellerEnable { get; set; }
        [Required]
        public string PNameServer { get; set; }
        [Required]
        public string SNameServer { get; set; }
        public string NameServer3 { get; set; }
        public string NameServer4 { get; set; }
        [Required]
        public string EmailAddress { get; set; }
    }
}
