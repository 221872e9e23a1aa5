/*
 * Shows and stores the cluster settings of each server role. The Members table maps each pair of
 * role code and cloud flag to a property of ClusterSettingsModel, and both actions reach that
 * property by reflection through Property. Index marks each setting with whether some server
 * carries the role on the matching side, cloud or not, before showing the stored settings.
 * SaveSettings binds only the member the form names and replaces just that member in the stored
 * settings.
 */
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.ClusterSetting;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The cluster-wide settings of the server roles, one form (one role) at a time.</summary>
    [Roles("GLOBAL ADMIN")]
    public class ClusterSettingsController : PanelController
    {
        /// <summary>Each role's member of the settings, by the role code and whether it is the cloud one.</summary>
        private static readonly (string Role, bool OnCloud, string Member)[] Members =
        {
            ("exchangeserver", false, "ClusterExchange"),
            ("sharepointserver", false, "ClusterSharePoint"),
            ("skypeforbusiness", false, "ClusterSkype"),
            ("virtualizationserver", false, "WinClusterVirtualization"),
            ("webserver", false, "WinClusterWeb"),
            ("dnsserver", false, "WinClusterDns"),
            ("mailserver", false, "WinClusterMail"),
            ("databaseserver", false, "WinClusterDatabase"),
            ("msonline", true, "ClusterMsOnline"),
            ("virtualizationserver", true, "CloudClusterVirtualization")
        };

        public ActionResult Index()
        {
            ClusterSettingsModel model = DataStore.Read(d =>
            {
                foreach (var member in Members)
                {
                    // The cast requires every Member to name a ClusterRoleSetting property; the
                    // flag is set on the stored settings object, which is then returned as the
                    // model.
                    var setting = (ClusterRoleSetting)Property(member.Member).GetValue(d.ClusterSettings);
                    // virtualizationserver is listed twice, so a server counts only when its
                    // ServerType being "OnCloud" equals the member's cloud flag.
                    setting.ServerRoleConfigured = d.Servers.Any(s => ServersController.HasRole(s, member.Role) && (s.ServerType == "OnCloud") == member.OnCloud);
                }
                return d.ClusterSettings;
            });
            return View(model);
        }

        /// <summary>Stores the one role that the form posts (under its member's prefix); RoleType and OnCloud say which.</summary>
        [HttpPost]
        public ActionResult SaveSettings(string Platform, string RoleType, bool OnCloud)
        {
            var member = Members.FirstOrDefault(m => m.Role == RoleType && m.OnCloud == OnCloud);
            // FirstOrDefault over an array of value tuples yields a default tuple when nothing
            // matches, whose Member is null; that null is the "no match" test.
            if (member.Member == null) return StatusScript(false, "Unknown role " + RoleType + ".");
            var posted = new ClusterSettingsModel();
            // Only the one member is bound (no exclusions); if it is still null after binding, the
            // form posted nothing for it.
            if (!TryUpdateModel(posted, "", new[] { member.Member }, (string[])null) || Property(member.Member).GetValue(posted) == null)
            {
                return StatusScript(false, "The settings of " + RoleType + " are not valid.");
            }
            DataStore.Write(d =>
            {
                // Only this member is replaced, so the other roles keep their stored settings.
                Property(member.Member).SetValue(d.ClusterSettings, Property(member.Member).GetValue(posted));
                return true;
            });
            return StatusScript(true, "The cluster settings of " + RoleType + " are saved.");
        }

        private static PropertyInfo Property(string member)
        {
            return typeof(ClusterSettingsModel).GetProperty(member);
        }
    }
}
