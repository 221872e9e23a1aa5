// STAND-IN for the managed servers (web, DNS, database, mail, hypervisor machines), reached in the real
// panel through an agent on each server. No machine is contacted: each server's state is kept in the data
// file that Web.config's ServersFile names, and the commands that the panel sends change that state.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using BRARENEX.Web.Models.ServerInfo;
using Newtonsoft.Json;

namespace BRARENEX.Web.Stubs
{
    /// <summary>The state of every managed server, by address. Each part adds what its servers hold.</summary>
    public partial class ServerState
    {
        public string ServerIp { get; set; }
        public List<SystemServiceModel> Services { get; set; }
    }

    public static class ServerAgent
    {
        private static readonly object FileLock = new object();

        /// <summary>Reads the server's state, or changes it and saves what changed. An unknown server is an error.</summary>
        public static T Call<T>(string serverIp, Func<ServerState, T> command)
        {
            lock (FileLock)
            {
                string path = HostingEnvironment.MapPath(ConfigurationManager.AppSettings["ServersFile"]);
                string before = File.ReadAllText(path);
                var servers = JsonConvert.DeserializeObject<List<ServerState>>(before);
                ServerState server = servers.FirstOrDefault(s => s.ServerIp == serverIp);
                if (server == null) throw new InvalidOperationException("Server " + serverIp + " does not answer.");
                T result = command(server);
                string after = JsonConvert.SerializeObject(servers, Formatting.Indented);
                if (after != before) File.WriteAllText(path, after);
                return result;
            }
        }

        /// <summary>Carries out a service command (Start, Stop, Pause, Continue, Restart, Manual, Automatic, Disable).</summary>
        public static SystemServiceModel ServiceCommand(string serverIp, string serviceName, string command)
        {
            return Call(serverIp, server =>
            {
                SystemServiceModel service = server.Services.FirstOrDefault(s => s.ServiceName == serviceName);
                if (service == null) throw new InvalidOperationException("No service " + serviceName + " on " + serverIp + ".");
                string status = service.ServiceStatus;
                switch (command)
                {
                    case "Start":
                    case "Restart":
                        if (service.StartupStatus == "Disabled") throw new InvalidOperationException(serviceName + " is disabled.");
                        if (command == "Start" && status != "Stopped") throw new InvalidOperationException(serviceName + " is not stopped.");
                        service.ServiceStatus = "Running";
                        break;
                    case "Stop":
                        if (status == "Stopped") throw new InvalidOperationException(serviceName + " is not running.");
                        service.ServiceStatus = "Stopped";
                        break;
                    case "Pause":
                        if (status != "Running") throw new InvalidOperationException(serviceName + " is not running.");
                        service.ServiceStatus = "Paused";
                        break;
                    case "Continue":
                        if (status != "Paused") throw new InvalidOperationException(serviceName + " is not paused.");
                        service.ServiceStatus = "Running";
                        break;
                    case "Manual":
                    case "Automatic":
                        service.StartupStatus = command;
                        break;
                    case "Disable":
                        service.StartupStatus = "Disabled";
                        break;
                    default:
                        throw new InvalidOperationException("Unknown command " + command + ".");
                }
                return service;
            });
        }
    }
}
