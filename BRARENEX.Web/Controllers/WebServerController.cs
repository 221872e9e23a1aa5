using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Stubs;

namespace BRARENEX.Web.Controllers
{
    /// <summary>What the web server role's form reads from its server: domain controllers, websites, IPs and FTP sites.</summary>
    [Roles("GLOBAL ADMIN")]
    public class WebServerController : PanelController
    {
        public JsonResult GetDomainControllers(int serverId)
        {
            return Combo(Agent(serverId, s => s.DomainControllers));
        }

        public JsonResult GetServerWebsites(int serverId)
        {
            return Combo(Agent(serverId, s => s.Sites == null ? null : s.Sites.Select(site => site.Name).ToList()));
        }

        /// <summary>A checkbox named IpLessDomainIp for each of the server's IPs; those in ipLessDomainIps (comma-separated) are ticked.</summary>
        public ActionResult GetServerIpsCheckboxList(string ipLessDomainIps, int serverId)
        {
            string[] ticked = (ipLessDomainIps ?? "").Split(',');
            var items = Agent(serverId, s => s.IpAddresses).Select(ip => new SelectListItem { Value = ip, Text = ip, Selected = ticked.Contains(ip) }).ToList();
            ViewBag.CheckboxName = "IpLessDomainIp";
            return PartialView("~/Views/Shared/CheckboxList.cshtml", items);
        }

        /// <summary>The server's FTP sites as options, the one that its web server role keeps selected.</summary>
        public ActionResult GetFtpServerSites(int serverId)
        {
            string stored = DataStore.Read(d => d.ServerRoles.Where(r => r.ServerId == serverId && r.WebSettings != null).Select(r => r.WebSettings.IpLessFtpSite).FirstOrDefault());
            var options = Agent(serverId, s => s.FtpSites).Select(site =>
            {
                var option = new TagBuilder("option");
                option.SetInnerText(site);
                if (site == stored) option.MergeAttribute("selected", "selected");
                return option.ToString();
            });
            return Content(string.Concat(options), "text/html");
        }

        private JsonResult Combo(List<string> names)
        {
            return Json(names.Select(n => new { Value = n, Text = n }).ToList(), JsonRequestBehavior.AllowGet);
        }

        /// <summary>A list that the server reports (none: empty).</summary>
        private static List<string> Agent(int serverId, Func<ServerState, List<string>> query)
        {
            string ip = DataStore.Read(d => d.Servers.FirstOrDefault(s => s.ServerId == serverId)?.ServerIp) ?? throw new HttpException(404, "No server " + serverId + ".");
            return ServerAgent.Call(ip, query) ?? new List<string>();
        }
    }
}
