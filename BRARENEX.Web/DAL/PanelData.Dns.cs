using System.Collections.Generic;
using BRARENEX.Web.Models.Dns;

namespace BRARENEX.Web.DAL
{
    public partial class PanelData
    {
        public List<DnsZone> DnsZones { get; set; }
        public List<ResellerDnsModel> ResellerDns { get; set; }
    }

    /// <summary>A DNS zone served by a DNS server (ServerId), owned by a user, for one of the owner's websites or none (0).</summary>
    public class DnsZone
    {
        public int DnsZoneId { get; set; }
        public int WebsiteId { get; set; }
        public string DnsZoneName { get; set; }
        public int OwnerId { get; set; }
        public int ServerId { get; set; }
        /// <summary>The DNS provider that serves the zone; its image is Content/images/{DnsType}.png (as the server pages name them).</summary>
        public string DnsType { get; set; }
    }
}
