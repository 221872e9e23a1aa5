using System.Collections.Generic;

namespace BRARENEX.Web.Models.ServerRoles
{
    /// <summary>The settings of a web server role: the scripting runtimes that it sets up (null: not set up).</summary>
    public class WebServerRole
    {
        public List<PhpVersion> PhpVersions { get; set; }
        public ScriptingEngine Perl { get; set; }
        public ScriptingEngine ColdFusion { get; set; }
        public ScriptingEngine DotNet { get; set; }
    }

    public class PhpVersion
    {
        public string Version { get; set; }
        public string InstallPath { get; set; }
    }

    public class ScriptingEngine
    {
        public string InstallPath { get; set; }
    }
}
