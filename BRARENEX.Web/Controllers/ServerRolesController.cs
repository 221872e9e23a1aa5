/*
 * Edits the settings of a server's webserver and msonline (Office 365) roles, for the GLOBAL ADMIN
 * role. The GET actions find the server's role by its code, fall back to empty settings, and
 * render the form through Settings, which puts the server's platform, IP and ids into ViewData.
 * The save actions read the stored settings by role id and bind the posted form over them, except
 * for the fields they set by hand. They then assign the object to the role in a separate
 * DataStore.Write. Both Role overloads turn a missing role into a 404.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.ServerRoles;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The settings of a server's roles: its web server role and its Microsoft Online (Office 365) role.</summary>
    [Roles("GLOBAL ADMIN")]
    public class ServerRolesController : PanelController
    {
        public ActionResult WebServerRoleSettings(int serverId)
        {
            ServerRole role = Role(serverId, "webserver");
            return Settings(role, role.WebSettings ?? new WebServerRole());
        }

        public ActionResult Office365RoleSettings(int serverId)
        {
            ServerRole role = Role(serverId, "msonline");
            Office365ServerRole settings = role.Office365Settings ?? new Office365ServerRole();
            List<string> regions = settings.Regions ?? new List<string>();
            DataStore.Read(d =>
            {
                settings.Office365ServerTypes = d.Office365ServerTypes.Select(t => new SelectListItem { Value = t, Text = t }).ToList();
                // Countries already in Regions are marked by appending ":" to their abbreviation,
                // so a stored code XX comes back as "XX:".
                settings.Countries = d.Countries.Select(c => new Country { Abbrivation = c.Abbrivation + (regions.Contains(c.Abbrivation) ? ":" : ""), CountryName = c.CountryName }).ToList();
                // Read needs a result, and this true is discarded.
                return true;
            });
            return Settings(role, settings);
        }

        /// <summary>Stores the web server role's settings; IpLessDomainIp (one value for each ticked IP) is kept joined with commas.</summary>
        [HttpPost]
        public ActionResult SaveWebSettings(int roleId, string[] IpLessDomainIp)
        {
            WebServerRole settings = DataStore.Read(d => Role(d, roleId).WebSettings) ?? new WebServerRole();
            // This is noted before binding so that the PHP check below knows whether a list
            // existed.
            bool hadPhp = settings.PhpVersions != null;
            // The excluded names are not bound from the form. IpLessDomainIp is set below, and
            // SharedSslenabled, RubyOnRails and CronJobs keep their stored values.
            if (!TryUpdateModel(settings, "", null, new[] { "IpLessDomainIp", "SharedSslenabled", "RubyOnRails", "CronJobs" }))
            {
                return StatusScript(false, Error());
            }
            // The ticked values a and b are stored as "a,b". When none are ticked, the stored
            // value is an empty string.
            settings.IpLessDomainIp = string.Join(",", IpLessDomainIp ?? new string[0]);
            // Only a role that already had a PHP list gets it emptied here. A role with none keeps
            // its null.
            if (hadPhp && Request.Form["PhpVersions[0].Version"] == null)
            {
                // The form posts no row when every PHP version was deleted.
                settings.PhpVersions = new List<PhpVersion>();
            }
            // The role is looked up again by id inside the write, and the settings object replaces
            // the stored one.
            DataStore.Write(d => Role(d, roleId).WebSettings = settings);
            return StatusScript(true, "The web server settings are saved.");
        }

        /// <summary>Stores the Office 365 role's settings, with the ticked regions (none ticked posts none).</summary>
        [HttpPost]
        public ActionResult SaveOffice365Settings(int roleId, string[] Regions)
        {
            Office365ServerRole settings = DataStore.Read(d => Role(d, roleId).Office365Settings) ?? new Office365ServerRole();
            // Regions is taken from the parameter below. Office365ServerTypes and Countries are
            // display lists that the GET action builds.
            if (!TryUpdateModel(settings, "", null, new[] { "Regions", "Office365ServerTypes", "Countries" }))
            {
                return StatusScript(false, Error());
            }
            // When nothing is posted, the stored region list becomes empty.
            settings.Regions = (Regions ?? new string[0]).ToList();
            DataStore.Write(d => Role(d, roleId).Office365Settings = settings);
            return StatusScript(true, "The Office 365 settings are saved.");
        }

        /// <summary>The form of a role, with what it reads from ViewData: the server's platform, IP and id, and the role's id.</summary>
        private ActionResult Settings(ServerRole role, object model)
        {
            var server = DataStore.Read(d => d.Servers.First(s => s.ServerId == role.ServerId));
            ViewData["platform"] = server.Platform;
            ViewData["serverIP"] = server.ServerIp;
            ViewData["serverId"] = server.ServerId;
            ViewData["roleId"] = role.ServerRoleId;
            return PartialView(model);
        }

        private static ServerRole Role(int serverId, string code)
        {
            // The role code is matched without regard to case, and a server without that role
            // gives a 404.
            return DataStore.Read(d => d.ServerRoles.FirstOrDefault(r => r.ServerId == serverId && string.Equals(r.Role, code, StringComparison.OrdinalIgnoreCase)))
                ?? throw new HttpException(404, "The server has no " + code + " role.");
        }

        private static ServerRole Role(PanelData data, int roleId)
        {
            return data.ServerRoles.FirstOrDefault(r => r.ServerRoleId == roleId) ?? throw new HttpException(404, "No server role " + roleId + ".");
        }

        private string Error()
        {
            // Only the first binding error message is shown.
            return ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage).First();
        }
    }
}
