/*
 * Carries the settings form of a web server role. WebServerRole is the root, and each scripting
 * runtime hangs off it as a nested object or, for PHP, a list. The statistics section keeps one
 * object per statistics product next to StatServerType, which picks among them. Webspace is the
 * only required field of the root.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace BRARENEX.Web.Models.ServerRoles
{
    /// <summary>The settings of a web server role: the scripting runtimes that it sets up (null: not set up).</summary>
    public class WebServerRole
    {
        /// <summary>
        /// A list rather than one object, so several PHP versions can be set up side by side, each
        /// with its own path and handler.
        /// </summary>
        public List<PhpVersion> PhpVersions { get; set; }
        public ScriptingEngine Perl { get; set; }
        public ColdFusionEngine ColdFusion { get; set; }
        /// <summary>
        /// Perl and .NET share ScriptingEngine, so only an install path is kept for them;
        /// ColdFusion uses a subclass that adds a password pair.
        /// </summary>
        public ScriptingEngine DotNet { get; set; }

        /// <summary>
        /// With Required, model validation rejects a null, empty or whitespace-only Webspace.
        /// </summary>
        [Required]
        public string Webspace { get; set; }
        /// <summary>What the server reports (shown, not set here): shared SSL, Ruby on Rails and cron jobs.</summary>
        public bool SharedSslenabled { get; set; }
        public bool RubyOnRails { get; set; }
        public bool CronJobs { get; set; }
        public bool DomainControllerEnabled { get; set; }
        public string DomainControllerName { get; set; }
        public string DefaultOrganizationalUnit { get; set; }
        /// <summary>The server's IPs for IP-less domains, joined with commas.</summary>
        public string IpLessDomainIp { get; set; }
        public bool ApplicationPoolEnabled { get; set; }
        public string WebServerPort { get; set; }
        public string SslEnabledWebsite { get; set; }
        public string ConfFilePath { get; set; }
        public string PidFilePath { get; set; }
        public string ServiceFilePath { get; set; }
        public string SelectedFtpServerType { get; set; }
        public string IpLessFtpSite { get; set; }
        public string VirtualDirectoryName { get; set; }
        public bool SoftaculousEnabled { get; set; }
        public string SoftaculousPath { get; set; }
        /// <summary>The path typed in the form's "add a PHP version" box.</summary>
        public string PhpInstallPath { get; set; }

        /// <summary>AWStats, DeepMetrix, SmarterStats, Webalizer or WebTrends (null: no statistics server).</summary>
        public string StatServerType { get; set; }
        /// <summary>
        /// AwStats and Webalizer carry only an on/off switch; the other three hold a server
        /// address, and DeepMetrix and SmarterStats also hold an administrator login.
        /// </summary>
        public AwStat AwStats { get; set; }
        public DeepMetrixStat DeepMetrix { get; set; }
        public SmarterStat SmarterStats { get; set; }
        public WebalizerStat Webalizer { get; set; }
        public WebTrendStat WebTrend { get; set; }
    }

    /// <summary>
    /// One installed PHP version; FastCgiEnabled is kept as a flag apart from the Handler text.
    /// </summary>
    public class PhpVersion
    {
        public string Version { get; set; }
        public string InstallPath { get; set; }
        /// <summary>Linux: the PHP handler. Windows: whether PHP runs through FastCGI.</summary>
        public string Handler { get; set; }
        public bool FastCgiEnabled { get; set; }
    }

    public class ScriptingEngine
    {
        public string InstallPath { get; set; }
    }

    public class ColdFusionEngine : ScriptingEngine
    {
        [DataType(DataType.Password)]
        public string ColdfusionPassword { get; set; }
        /// <summary>
        /// Compare ties this to ColdfusionPassword: entering abc and abd puts a model error on the
        /// confirmation, while matching values pass.
        /// </summary>
        [DataType(DataType.Password), Compare("ColdfusionPassword")]
        public string ConfirmColdfusionPassword { get; set; }
    }

    public class AwStat
    {
        public bool IsEnabled { get; set; }
    }

    public class WebalizerStat
    {
        public bool IsEnabled { get; set; }
    }

    public class DeepMetrixStat
    {
        public bool RemoteConfigured { get; set; }
        public bool XspVersion { get; set; }
        public string ServerIp { get; set; }
        public string Port { get; set; }
        public string AdminName { get; set; }
        [DataType(DataType.Password)]
        public string AdminPassword { get; set; }
        /// <summary>
        /// Same confirmation rule as ColdFusion's: validation fails unless this equals
        /// AdminPassword.
        /// </summary>
        [DataType(DataType.Password), Compare("AdminPassword")]
        public string ConfirmAdminPassword { get; set; }
    }

    public class SmarterStat
    {
        public bool IsEnterpriseVersion { get; set; }
        public string LogsPath { get; set; }
        public string ServerIp { get; set; }
        public string Port { get; set; }
        public string AccessUrl { get; set; }
        public string AdminName { get; set; }
        [DataType(DataType.Password)]
        public string AdminPassword { get; set; }
        /// <summary>
        /// Compare checks this against the AdminPassword of this same SmarterStat object, not the
        /// DeepMetrix one.
        /// </summary>
        [DataType(DataType.Password), Compare("AdminPassword")]
        public string ConfirmAdminPassword { get; set; }
    }

    public class WebTrendStat
    {
        public string WebTrendVersion { get; set; }
        public string ServerIp { get; set; }
        public string Port { get; set; }
    }
}
