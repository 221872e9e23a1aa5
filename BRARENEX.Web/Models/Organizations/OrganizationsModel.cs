using System.Collections.Generic;
using BRARENEX.Web.DAL;

namespace BRARENEX.Web.Models.Organizations
{
    /// <summary>One page of the organizations of one kind that the signed-in user sees.</summary>
    public class OrganizationsModel
    {
        public List<Organization> Organizations { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }
}
