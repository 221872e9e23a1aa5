// STAND-IN for the web servers' side of the websites (IIS sites, their virtual directories, runtimes and the
// system users of password-protected directories), reached in the real panel through the agent on each server.
// Their state is kept with the rest of the servers' state (servers.json); the commands change it there.
using System;
using System.Collections.Generic;
using System.Linq;
using BRARENEX.Web.Models.Website;

namespace BRARENEX.Web.Stubs
{
    public partial class ServerState
    {
        public List<ServerSite> Sites { get; set; }
        public List<string> DotNetVersions { get; set; }
        public List<SystemUser> SystemUsers { get; set; }

        public ServerSite Site(string name)
        {
            ServerSite site = (Sites ?? new List<ServerSite>()).FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
            if (site == null) throw new InvalidOperationException("No site " + name + " on " + ServerIp + ".");
            return site;
        }

        public void DeleteSite(string name)
        {
            Sites.Remove(Site(name));
        }

        public VirtualDirectory Directory(string site, string name)
        {
            VirtualDirectory directory = Site(site).VirtualDirectories.FirstOrDefault(d => d.VirtualDirectoryName == name);
            if (directory == null) throw new InvalidOperationException("No virtual directory " + name + " in " + site + ".");
            return directory;
        }

        public void DeleteDirectory(string site, string name)
        {
            Site(site).VirtualDirectories.Remove(Directory(site, name));
        }

        /// <summary>Turns on basic authentication for a directory, for a system user that is made or given a new password.</summary>
        public void ProtectDirectory(string site, string name, string userName, string password)
        {
            VirtualDirectory directory = Directory(site, name);
            SystemUser user = SystemUsers.FirstOrDefault(u => u.UserName == userName);
            if (user == null) SystemUsers.Add(user = new SystemUser { UserName = userName });
            user.Password = password;
            directory.AllowBasicAuthentication = true;
            directory.SystemUser = userName;
        }

        public void SetPassword(string userName, string password)
        {
            SystemUser user = SystemUsers.FirstOrDefault(u => u.UserName == userName);
            if (user == null) throw new InvalidOperationException("No system user " + userName + " on " + ServerIp + ".");
            user.Password = password;
        }

        /// <summary>Turns a runtime (php, dotnet, coldfusion, perl) of a site on or off; PHP and .NET need a version (.NET one that the server has).</summary>
        public void SetRuntime(string site, string runtime, bool enable, string version)
        {
            ServerSite s = Site(site);
            if (enable && (runtime == "php" || runtime == "dotnet") && string.IsNullOrEmpty(version)) throw new InvalidOperationException("No " + runtime + " version given.");
            switch (runtime)
            {
                case "php":
                    s.PhpVersion = enable ? version : "";
                    break;
                case "dotnet":
                    if (enable && !DotNetVersions.Contains(version)) throw new InvalidOperationException(".NET " + version + " is not installed on " + ServerIp + ".");
                    s.ManagedRuntimeVersion = enable ? version : "";
                    break;
                case "coldfusion":
                    s.ColdFusion = enable;
                    break;
                case "perl":
                    s.Perl = enable;
                    break;
                default:
                    throw new InvalidOperationException("Unknown runtime " + runtime + ".");
            }
        }
    }

    /// <summary>A site on a web server; IPAddress is empty for a site that has no address of its own.</summary>
    public class ServerSite
    {
        public string Name { get; set; }
        public string IPAddress { get; set; }
        public string PhpVersion { get; set; }
        public string ManagedRuntimeVersion { get; set; }
        public bool ColdFusion { get; set; }
        public bool Perl { get; set; }
        public List<VirtualDirectory> VirtualDirectories { get; set; }
    }

    public class SystemUser
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
