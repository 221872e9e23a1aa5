using System.Collections.Generic;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>One page of the websites list and the grid's paging and sorting.</summary>
    public class WebsitesModel
    {
        public List<WebsiteRow> Websites { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }

    /// <summary>A row of the websites grid; the Display* members are HTML.</summary>
    public class WebsiteRow
    {
        public int WebsiteId { get; set; }
        public string WebsiteName { get; set; }
        public string DisplayWebsiteName { get; set; }
        public string DisplayWebsiteStatus { get; set; }
        public string OwnerName { get; set; }
        public string DisplayIPStatus { get; set; }
        public string DateAdded { get; set; }
        public string ServerName { get; set; }
    }
}
