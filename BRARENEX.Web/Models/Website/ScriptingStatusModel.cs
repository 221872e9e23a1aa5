using System.Collections.Generic;

namespace BRARENEX.Web.Models.Website
{
    /// <summary>A site's runtimes: PHPVersion and ManagedRuntimeVersion ("v4.0") are empty when off.</summary>
    public class ScriptingStatusModel
    {
        public string PHPVersion { get; set; }
        public string ManagedRuntimeVersion { get; set; }
        public bool ColdFusionEnabled { get; set; }
        public bool PerlEnabled { get; set; }
        /// <summary>The versions that can be picked: PHP's from the web role, .NET's from the server.</summary>
        public List<string> PhpVersions { get; set; }
        public List<string> DotNetVersions { get; set; }
    }
}
