/*
 * Lists the signed-in user's websites as rows with prebuilt HTML cells, and imports sites that a
 * web server role reports but the panel does not store yet. It also manages a stored site's
 * virtual directories, directory protection and runtimes. Stored data is read and changed through
 * DataStore.Read and DataStore.Write. Live state comes from ServerAgent.Call on the IP of the
 * site's server, or of the role's server. Site resolves a website id only within
 * SessionObjects.InScope, and the actions on one stored site go through it, so an unknown or
 * out-of-scope id becomes an InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.ServerRoles;
using BRARENEX.Web.Models.Website;
using BRARENEX.Web.Stubs;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The websites list, the import of a site found on a web server, and a site's virtual directories and scripting.</summary>
    public class WebsitesController : PanelController
    {
        /// <summary>The signed-in user's websites (a reseller's with its clients', the host's all); ?refreshRow=true gives WebsiteId's row.</summary>
        public ActionResult ListWebsites(int CurrentPage = 1, string SortBy = null, string SortOrder = null, bool refreshRow = false, int WebsiteId = 0)
        {
            int total;
            // Rows are built inside the read so that Row can look up the owner and server in the
            // same d. With refreshRow only the row of WebsiteId is kept, and an out-of-scope id
            // gives an empty list.
            List<WebsiteRow> rows = DataStore.Read(d => d.Websites
                .Where(w => SessionObjects.InScope(d, w.OwnerId) && (!refreshRow || w.WebsiteId == WebsiteId))
                .Select(w => Row(d, w)).ToList());
            var model = new WebsitesModel
            {
                Websites = ListQuery.Page(rows, SortBy, SortOrder, CurrentPage, SessionObjects.RecordsPerPage, out total),
                CurrentPage = CurrentPage,
                TotalRecords = total,
                PageSize = SessionObjects.RecordsPerPage,
                SortBy = SortBy,
                SortOrder = SortOrder
            };
            // Ajax grid reloads get the partial, while a plain request gets the full page.
            if (Request.IsAjaxRequest()) return PartialView(model);
            return View(model);
        }

        private static WebsiteRow Row(PanelData d, Website w)
        {
            // DisplayWebsiteName is markup, so the name is encoded before it goes into both href
            // and link text, while WebsiteName keeps the raw name.
            string name = HttpUtility.HtmlEncode(w.WebsiteName);
            User owner = d.Users.FirstOrDefault(u => u.UserId == w.OwnerId);
            // A missing owner or server shows as an empty string instead of failing the list.
            Server server = d.Servers.FirstOrDefault(s => s.ServerId == w.ServerId);
            return new WebsiteRow
            {
                WebsiteId = w.WebsiteId,
                WebsiteName = w.WebsiteName,
                DisplayWebsiteName = "<a href=\"http://" + name + "\" target=\"_blank\">" + name + "</a>" + (w.IsSubDomain ? " <span class=\"label label-default\">Sub</span>" : ""),
                DisplayWebsiteStatus = "<span class=\"label " + (w.Status == "Active" ? "label-primary" : "label-warning") + "\">" + HttpUtility.HtmlEncode(w.Status) + "</span>",
                OwnerName = owner == null ? "" : owner.UserName,
                DisplayIPStatus = string.IsNullOrEmpty(w.IPAddress) ? "<span class=\"label label-info\">IP-less</span>" : HttpUtility.HtmlEncode(w.IPAddress),
                DateAdded = w.DateAdded.ToString("yyyy-MM-dd"),
                ServerName = server == null ? "" : server.DisplayName
            };
        }

        /// <summary>Autocomplete source: the websites in scope whose name holds term, [{ id, label, value }].</summary>
        public JsonResult GetAllWebsites(string term)
        {
            // A null term becomes "", and IndexOf("") is 0, so every website in scope matches.
            var sites = DataStore.Read(d => d.Websites
                .Where(w => SessionObjects.InScope(d, w.OwnerId) && w.WebsiteName.IndexOf(term ?? "", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(w => new { id = w.WebsiteId, label = w.WebsiteName, value = w.WebsiteName }).ToList());
            return Json(sites, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public JsonResult DeleteWebsite(int websiteId)
        {
            // The site is removed from its server before its record is deleted, so if Site or the
            // agent call throws, the record stays.
            return Outcome(() =>
            {
                Website site = Site(websiteId);
                // The lambda returns 0 only to give Call a result.
                ServerAgent.Call(ServerIp(site), s => { s.DeleteSite(site.WebsiteName); return 0; });
                DataStore.Write(d => d.Websites.RemoveAll(w => w.WebsiteId == websiteId));
            }, T("list-website", "DeleteDone"));
        }

        [Roles("GLOBAL ADMIN")]
        public ActionResult ImportWebsite()
        {
            return View(new ImportWebsiteModel());
        }

        /// <summary>Adds a site found on a web server role; the owner is the signed-in user with CreateForMe, else OwnerId.</summary>
        [HttpPost, ValidateAntiForgeryToken, Roles("GLOBAL ADMIN")]
        public JavaScriptResult ImportWebsite(ImportWebsiteModel model)
        {
            // With CreateForMe the owner comes from SessionObjects.ConditionLoginedUserId;
            // otherwise the posted OwnerId is used, and it must name an existing user.
            int ownerId = model.CreateForMe ? SessionObjects.ConditionLoginedUserId : model.OwnerId;
            try
            {
                // The role must be a webserver role, so an id of another kind fails with
                // NoWebsiteSelected, just like a blank name.
                ServerRole role = DataStore.Read(d => d.ServerRoles.FirstOrDefault(r => r.ServerRoleId == model.ServerRoleId && r.Role == "webserver"));
                if (string.IsNullOrEmpty(model.WebsiteName) || role == null) throw new InvalidOperationException(T("importwebsite", "NoWebsiteSelected"));
                if (!DataStore.Read(d => d.Users.Any(u => u.UserId == ownerId))) throw new InvalidOperationException(T("importwebsite", "NoOwner"));
                // Only InvalidOperationException is turned into a status message below; any other
                // exception from the agent leaves this action.
                ServerSite site = ServerAgent.Call(RoleServerIp(role.ServerRoleId), s => s.Site(model.WebsiteName));
                DataStore.Write(d =>
                {
                    // The duplicate check runs inside the write and ignores case, so "Example.com"
                    // and "example.com" are one site; throwing here leaves before Add.
                    if (d.Websites.Any(w => string.Equals(w.WebsiteName, site.Name, StringComparison.OrdinalIgnoreCase))) throw new InvalidOperationException(T("importwebsite", "AlreadyInPanel"));
                    // The new id is the largest stored id plus 1: ids 3 and 7 give 8, and an empty
                    // list gives 0 + 1 = 1. IsSubDomain checks the owner's existing sites before
                    // this one is added.
                    d.Websites.Add(new Website
                    {
                        WebsiteId = d.Websites.Select(w => w.WebsiteId).DefaultIfEmpty().Max() + 1,
                        WebsiteName = site.Name,
                        OwnerId = ownerId,
                        ServerId = role.ServerId,
                        ServerRoleId = role.ServerRoleId,
                        IPAddress = site.IPAddress,
                        IsSubDomain = IsSubDomain(d, site.Name, ownerId),
                        Status = "Active",
                        DateAdded = DateTime.Now
                    });
                    // The lambda returns 0 only to give Write a result.
                    return 0;
                });
                // The message is JavaScript-string-encoded so that quotes in a site name cannot
                // end the literal. The script then closes the dialog and reloads the first grid on
                // the page, if one exists.
                return JavaScript("Layout.ShowMainStatusMsg(1, \"" + HttpUtility.JavaScriptStringEncode(site.Name + ": " + T("importwebsite", "ImportDone")) + "\");"
                    + " Layout.CloseModelDialog(); if ($('.GridContainer').length) Grid.Reload($('.GridContainer').first());");
            }
            catch (InvalidOperationException e)
            {
                return JavaScript("Layout.ShowMainStatusMsg(0, \"" + HttpUtility.JavaScriptStringEncode(e.Message) + "\");");
            }
        }

        /// <summary>The web server roles of a provider, valued by ServerRoleId.</summary>
        [Roles("GLOBAL ADMIN")]
        public JsonResult GetImportWebServers(string providerName)
        {
            // The provider is compared exactly. A role whose server record is missing makes First
            // throw.
            var roles = DataStore.Read(d => d.ServerRoles.Where(r => r.Role == "webserver" && r.ProviderName == providerName)
                .Select(r => new { Value = r.ServerRoleId, Text = d.Servers.First(s => s.ServerId == r.ServerId).DisplayName }).ToList());
            return Json(roles, JsonRequestBehavior.AllowGet);
        }

        /// <summary>The sites of a web server role that the panel does not list yet.</summary>
        [Roles("GLOBAL ADMIN")]
        public JsonResult GetImportWebsites(int serverRoleId)
        {
            // Names are lowercased on both sides, so the filter ignores case. The list is read
            // before the agent call and used inside its lambda, and a null Sites counts as none.
            List<string> listed = DataStore.Read(d => d.Websites.Select(w => w.WebsiteName.ToLowerInvariant()).ToList());
            var sites = ServerAgent.Call(RoleServerIp(serverRoleId), s => (s.Sites ?? new List<ServerSite>()).Where(site => !listed.Contains(site.Name.ToLowerInvariant()))
                .Select(site => new { Value = site.Name, Text = site.Name }).ToList());
            return Json(sites, JsonRequestBehavior.AllowGet);
        }

        /// <summary>How a site would be imported: IP-less when it has no address of its own, a subdomain when it lies under a site of the owner (0: the signed-in user).</summary>
        [Roles("GLOBAL ADMIN")]
        public JsonResult ImportWebsiteDetails(int serverRoleId, string websiteName, int ownerId = 0)
        {
            if (ownerId == 0) ownerId = SessionObjects.ConditionLoginedUserId;
            // A site counts as IP-less when the server reports a null or empty IPAddress for it.
            bool ipLess = string.IsNullOrEmpty(ServerAgent.Call(RoleServerIp(serverRoleId), s => s.Site(websiteName)).IPAddress);
            bool subDomain = DataStore.Read(d => IsSubDomain(d, websiteName, ownerId));
            return Json(new { IPLessDomain = ipLess, SubDomain = subDomain, IPLessDomainText = T("importwebsite", ipLess ? "Yes" : "No"), SubDomainText = T("importwebsite", subDomain ? "Yes" : "No") },
                JsonRequestBehavior.AllowGet);
        }

        private static bool IsSubDomain(PanelData d, string name, int ownerId)
        {
            // A name counts as a subdomain when it ends with "." plus one of the same owner's site
            // names, ignoring case: "blog.example.com" matches the owner's "example.com", but
            // "myexample.com" does not, because the dot is required.
            return d.Websites.Any(w => w.OwnerId == ownerId && name.EndsWith("." + w.WebsiteName, StringComparison.OrdinalIgnoreCase));
        }

        private static string RoleServerIp(int serverRoleId)
        {
            // First throws InvalidOperationException when the role or its server is missing;
            // inside ImportWebsite that message is shown to the user.
            return DataStore.Read(d => d.Servers.First(s => s.ServerId == d.ServerRoles.First(r => r.ServerRoleId == serverRoleId).ServerId).ServerIp);
        }

        public ActionResult VirtualDirectories(int websiteId)
        {
            // A site out of scope gets the same 404 as one that does not exist.
            Website site = DataStore.Read(d => d.Websites.FirstOrDefault(w => w.WebsiteId == websiteId && SessionObjects.InScope(d, w.OwnerId)));
            if (site == null) return HttpNotFound();
            ViewData["websiteId"] = websiteId;
            ViewData["websiteName"] = site.WebsiteName;
            ViewData["preSysUser"] = SystemUserPrefix(site);
            return View(new VirtualDirectoriesModel { VirtualDirectories = ServerAgent.Call(ServerIp(site), s => s.Site(site.WebsiteName).VirtualDirectories) });
        }

        /// <summary>The system users of a site's protected directories are named after its owner: "owner_name".</summary>
        private static string SystemUserPrefix(Website site)
        {
            // First throws when the owner's user record is missing. An owner named u1 gives "u1_".
            return DataStore.Read(d => d.Users.First(u => u.UserId == site.OwnerId).UserName) + "_";
        }

        [HttpPost]
        public JsonResult DeleteVirtualDirectory(int websiteId, string vdName)
        {
            return Outcome(() =>
            {
                Website site = Site(websiteId);
                // The success text shows the directory with a leading slash, e.g. "/stats: ".
                ServerAgent.Call(ServerIp(site), s => { s.DeleteDirectory(site.WebsiteName, vdName); return 0; });
            }, "/" + vdName + ": " + T("website-dashboard", "DirectoryDeleted"));
        }

        /// <summary>Password-protects a directory with basic authentication for the system user prefix + sysUserName.</summary>
        [HttpPost]
        public JsonResult PasswordProtectedStats(int websiteId, string vdName, string sysUserName, string newPassword)
        {
            return Outcome(() =>
            {
                Website site = Site(websiteId);
                // The stored name is prefix plus the posted name: owner u1 and "stats" give
                // "u1_stats".
                string user = SystemUserPrefix(site) + sysUserName;
                ServerAgent.Call(ServerIp(site), s => { s.ProtectDirectory(site.WebsiteName, vdName, user, newPassword); return 0; });
            }, "");
        }

        /// <summary>Sets the password of the system user of one of the site's protected directories.</summary>
        [HttpPost]
        public JsonResult ChangeSysUserPassword(int websiteId, string sysUserName, string newPassword)
        {
            return Command(() =>
            {
                Website site = Site(websiteId);
                ServerAgent.Call(ServerIp(site), s =>
                {
                    // Here sysUserName must be the full stored name, prefix included. It is
                    // checked against the live basic-auth directories of this same site, in the
                    // same agent call, before SetPassword.
                    if (!s.Site(site.WebsiteName).VirtualDirectories.Any(v => v.AllowBasicAuthentication && v.SystemUser == sysUserName))
                    {
                        throw new InvalidOperationException(T("website-dashboard", "NoSuchSystemUser") + " " + sysUserName);
                    }
                    s.SetPassword(sysUserName, newPassword);
                    return 0;
                });
            }, sysUserName + ": " + T("website-dashboard", "PasswordChanged"));
        }

        /// <summary>The site's runtimes; IsXShow: its plan grants X, isXEnabled: its web role sets X up.</summary>
        public ActionResult Scripting(int websiteId)
        {
            Website site = DataStore.Read(d => d.Websites.FirstOrDefault(w => w.WebsiteId == websiteId && SessionObjects.InScope(d, w.OwnerId)));
            if (site == null) return HttpNotFound();
            // The plan grant and the role setup are separate, so a runtime may be granted and not
            // set up, or set up and not granted.
            List<string> granted = Granted(site);
            WebServerRole role = WebRole(site);
            ViewBag.IsPhpShow = granted.Contains("php");
            ViewBag.IsDotNetShow = granted.Contains("dotnet");
            ViewBag.IsPerlShow = granted.Contains("perl");
            ViewBag.IsColdFusionShow = granted.Contains("coldfusion");
            // PHP counts as set up only when the role lists at least one version.
            ViewBag.isPhpEnabled = role.PhpVersions != null && role.PhpVersions.Count > 0;
            ViewBag.isDotNetEnabled = role.DotNet != null;
            ViewBag.isColdFusionEnabled = role.ColdFusion != null;
            ViewBag.isPerlEnabled = role.Perl != null;
            ViewData["websiteId"] = websiteId;
            // The current runtime values come live from the server, while the PHP versions offered
            // come from the role.
            var model = ServerAgent.Call(ServerIp(site), s =>
            {
                ServerSite runtimes = s.Site(site.WebsiteName);
                return new ScriptingStatusModel
                {
                    PHPVersion = runtimes.PhpVersion,
                    ManagedRuntimeVersion = runtimes.ManagedRuntimeVersion,
                    ColdFusionEnabled = runtimes.ColdFusion,
                    PerlEnabled = runtimes.Perl,
                    DotNetVersions = s.DotNetVersions
                };
            });
            model.PhpVersions = (role.PhpVersions ?? new List<PhpVersion>()).Select(v => v.Version).ToList();
            return View(model);
        }

        /// <summary>Turns a runtime (php, dotnet, coldfusion, perl) of a site on or off; only one that its plan grants, PHP at a version of its web role.</summary>
        [HttpPost]
        public JsonResult UpdateScripting(int websiteId, string runtime, bool enable, string version = null)
        {
            return Outcome(() =>
            {
                Website site = Site(websiteId);
                // The plan check applies only when enabling; turning a runtime off is not checked
                // against the plan.
                if (enable && !Granted(site).Contains(runtime)) throw new InvalidOperationException(T("website-dashboard", "RuntimeNotGranted"));
                List<PhpVersion> php = WebRole(site).PhpVersions ?? new List<PhpVersion>();
                // The PHP version must equal one of the role's versions exactly; a null version
                // fails unless the role lists a null one.
                if (enable && runtime == "php" && !php.Any(v => v.Version == version)) throw new InvalidOperationException("PHP " + version + ": " + T("website-dashboard", "VersionNotSetUp"));
                ServerAgent.Call(ServerIp(site), s => { s.SetRuntime(site.WebsiteName, runtime, enable, version); return 0; });
            }, T("website-dashboard", "ScriptingUpdated"));
        }

        private static List<string> Granted(Website site)
        {
            // Collects the runtimes of every PlanScripting entry for the site's plan; no entry
            // grants nothing.
            return DataStore.Read(d => d.PlanScripting.Where(p => p.PlanId == site.PlanId).SelectMany(p => p.Runtimes).ToList());
        }

        private static WebServerRole WebRole(Website site)
        {
            // First throws when the site's role is gone, and a role without WebSettings gives an
            // empty WebServerRole.
            return DataStore.Read(d => d.ServerRoles.First(r => r.ServerRoleId == site.ServerRoleId).WebSettings) ?? new WebServerRole();
        }

        private static string T(string group, string key)
        {
            return Localizer.T(null, group, key);
        }

        /// <summary>A website that the signed-in user may act on.</summary>
        private static Website Site(int websiteId)
        {
            // Same scope filter as VirtualDirectories and Scripting, but this one throws instead
            // of returning 404, for the action bodies passed to Outcome or Command.
            Website site = DataStore.Read(d => d.Websites.FirstOrDefault(w => w.WebsiteId == websiteId && SessionObjects.InScope(d, w.OwnerId)));
            if (site == null) throw new InvalidOperationException("No website " + websiteId + ".");
            return site;
        }

        private static string ServerIp(Website site)
        {
            // First throws when the site's server record is gone.
            return DataStore.Read(d => d.Servers.First(s => s.ServerId == site.ServerId).ServerIp);
        }
    }
}
