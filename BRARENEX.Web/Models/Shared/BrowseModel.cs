namespace BRARENEX.Web.Models.Shared
{
    /// <summary>What a Browse / OUBrowse editor shows: the chosen path (or OU), on which server, of which platform.</summary>
    public class BrowseModel
    {
        public string SelectedValue { get; set; }
        public string Ip { get; set; }
        public string ServerType { get; set; }
        public bool SkipFiles { get; set; }
    }
}
