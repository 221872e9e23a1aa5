namespace BRARENEX.Web.Models.CResource
{
    /// <summary>A composite resource: a named bundle of resources that a plan can include.</summary>
    public class CResourceModel
    {
        public int CompositeResourceId { get; set; }
        public string DisplayName { get; set; }
        public string CategoryName { get; set; }
    }
}
