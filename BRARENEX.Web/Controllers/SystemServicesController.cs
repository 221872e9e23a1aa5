/*
 * Shows and drives the Windows services of one server, picked by IP, where an empty IP stands for
 * the primary server. ListServices reads the services live through ServerAgent.Call. The eight
 * command actions all pass their command word to Service, which resolves the address again through
 * Address and sends it with ServerAgent.ServiceCommand inside Command. GetAllSecondaryServers
 * fills the server picker with the IPs that these actions take.
 */
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.ServerInfo;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Stubs;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The Windows services of the primary server and of the secondary servers.</summary>
    [Roles("GLOBAL ADMIN")]
    public class SystemServicesController : PanelController
    {
        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        /// <summary>The services grid of a server; an empty serverIp is the primary server.</summary>
        public ActionResult ListServices(string serverIp)
        {
            string ip = Address(serverIp);
            // ServerIp keeps the value as posted, which is empty for the primary, while the
            // resolved ip is used only for this call.
            return PartialView(new SystemServicesModel { ServerIp = serverIp, SystemServices = ServerAgent.Call(ip, s => s.Services) });
        }

        public JsonResult GetAllSecondaryServers(string credentialType)
        {
            // Picker options are valued by IP and leave out the primary server.
            var servers = DataStore.Read(d => d.Servers.Where(s => !s.IsPrimary).Select(s => new { Value = s.ServerIp, Text = s.DisplayName }).ToList());
            return Json(servers, JsonRequestBehavior.AllowGet);
        }

        [HttpPost] public JsonResult Start(string serverIp, string serviceName) { return Service(serverIp, serviceName, "Start"); }
        [HttpPost] public JsonResult Stop(string serverIp, string serviceName) { return Service(serverIp, serviceName, "Stop"); }
        [HttpPost] public JsonResult Pause(string serverIp, string serviceName) { return Service(serverIp, serviceName, "Pause"); }
        [HttpPost] public JsonResult Continue(string serverIp, string serviceName) { return Service(serverIp, serviceName, "Continue"); }
        [HttpPost] public JsonResult Restart(string serverIp, string serviceName) { return Service(serverIp, serviceName, "Restart"); }
        [HttpPost] public JsonResult Manual(string serverIp, string serviceName) { return Service(serverIp, serviceName, "Manual"); }
        [HttpPost] public JsonResult Automatic(string serverIp, string serviceName) { return Service(serverIp, serviceName, "Automatic"); }
        [HttpPost] public JsonResult Disable(string serverIp, string serviceName) { return Service(serverIp, serviceName, "Disable"); }

        private JsonResult Service(string serverIp, string serviceName, string command)
        {
            // The success text joins service and command, e.g. "svc" and "Stop" give "svc: Stop
            // done.".
            return Command(() => ServerAgent.ServiceCommand(Address(serverIp), serviceName, command), serviceName + ": " + command + " done.");
        }

        private static string Address(string serverIp)
        {
            // When no server is marked primary, First throws InvalidOperationException for an
            // empty serverIp.
            return string.IsNullOrEmpty(serverIp) ? DataStore.Read(d => d.Servers.First(s => s.IsPrimary).ServerIp) : serverIp;
        }
    }
}
