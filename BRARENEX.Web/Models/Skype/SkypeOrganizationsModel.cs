using BRARENEX.Web.Models.Organizations;

namespace BRARENEX.Web.Models.Skype
{
    /// <summary>One page of the Skype for Business organizations that the signed-in user sees.</summary>
    public class SkypeOrganizationsModel : OrganizationsModel
    {
    }
}
