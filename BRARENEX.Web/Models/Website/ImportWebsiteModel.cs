using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>The import form: a site found on a web server role, and its owner (the signed-in user or OwnerId).</summary>
    public class ImportWebsiteModel : TemplateModel
    {
        public int OwnerId { get; set; }
        public string ProviderName { get; set; }
        public int ServerRoleId { get; set; }
        public bool CreateForMe { get; set; }
        public string UserName { get; set; }
        public string WebsiteName { get; set; }
        public bool IPLessDomain { get; set; }
        public bool SubDomain { get; set; }
    }
}
