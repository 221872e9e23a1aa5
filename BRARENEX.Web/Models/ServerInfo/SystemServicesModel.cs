using System.Collections.Generic;

namespace BRARENEX.Web.Models.ServerInfo
{
    /// <summary>The Windows services of one server; an empty ServerIp is the primary server.</summary>
    public class SystemServicesModel
    {
        public string ServerIp { get; set; }
        public List<SystemServiceModel> SystemServices { get; set; }
    }

    public class SystemServiceModel
    {
        public string ServiceName { get; set; }
        public string ServiceType { get; set; }
        /// <summary>Automatic, Manual or Disabled.</summary>
        public string StartupStatus { get; set; }
        /// <summary>Running, Stopped or Paused.</summary>
        public string ServiceStatus { get; set; }
    }
}
