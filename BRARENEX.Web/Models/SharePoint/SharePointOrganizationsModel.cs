using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Models.SharePoint
{
    /// <summary>One page of the SharePoint organizations that the signed-in user sees.</summary>
    public class SharePointOrganizationsModel : OrganizationsModel
    {
    }
}
