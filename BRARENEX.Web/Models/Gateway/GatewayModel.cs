/*
 * Holds payment gateways for display. GatewayModel is one gateway, and GatewaysModel carries one
 * page of them along with the grid's current page, page size, total count and sort field and
 * direction.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Gateway
{
    /// <summary>A payment gateway that the host bills through.</summary>
    public class GatewayModel
    {
        public int GatewayId { get; set; }
        public string Name { get; set; }
        public string GatewayType { get; set; }
        /// <summary>Active or Inactive.</summary>
        public string Status { get; set; }
    }

    public class GatewaysModel
    {
        public List<GatewayModel> Gateways { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }
}
