using System.Collections.Generic;

namespace BRARENEX.Web.Models.Website
{
    public class VirtualDirectoriesModel
    {
        public List<VirtualDirectory> VirtualDirectories { get; set; }
    }

    /// <summary>A virtual directory of a site, as the web server holds it.</summary>
    public class VirtualDirectory
    {
        public string VirtualDirectoryName { get; set; }
        public string VirDirectoryRootPath { get; set; }
        public string ApplicationPoolName { get; set; }
        /// <summary>Password protection: basic authentication for SystemUser.</summary>
        public bool AllowBasicAuthentication { get; set; }
        public string SystemUser { get; set; }
    }
}
