using System.Collections.Generic;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.User
{
    /// <summary>The billing profiles page of one user.</summary>
    public class BillingProfileModel : TemplateModel
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
    }

    /// <summary>Whose billing profiles the list shows.</summary>
    public class BillingProfileSearchModel
    {
        public int UserId { get; set; }
    }

    /// <summary>One page of a user's billing profiles.</summary>
    public class BillingProfilesModel
    {
        public List<BillingProfile> BillingProfiles { get; set; }
        public int UserId { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }

    /// <summary>The users that one user owns (a level of the users tree).</summary>
    public class UsersModel
    {
        public List<BRARENEX.Web.DAL.User> Users { get; set; }
    }
}
