using System.Collections.Generic;

namespace BRARENEX.Web.DAL
{
    public partial class PanelData
    {
        public List<VirtualMachine> VirtualMachines { get; set; }
    }

    /// <summary>Who owns which virtual machine, and the hypervisor (ServerIp) that runs it under VmName.</summary>
    public class VirtualMachine
    {
        public int VirtualMachineId { get; set; }
        public string VmName { get; set; }
        public int OwnerId { get; set; }
        public string ServerIp { get; set; }
    }
}
