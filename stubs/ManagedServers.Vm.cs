// STAND-IN for the hypervisors among the managed servers: each virtual machine that a hypervisor runs (by name),
// its snapshots and the snapshot last applied, kept in the managed servers' state file (see ManagedServers.cs).
// No hypervisor is contacted.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Stubs
{
    public partial class ServerState
    {
        public List<VmState> VirtualMachines { get; set; }

        /// <summary>The machine's snapshots; an unknown machine is an error.</summary>
        public List<VmSnapShot> SnapShots(string vmName)
        {
            return Vm(vmName).SnapShots;
        }

        /// <summary>Reverts the machine to a snapshot; an unknown snapshot is an error.</summary>
        public VmSnapShot ApplySnapShot(string vmName, int snapShotId)
        {
            VmState vm = Vm(vmName);
            VmSnapShot snapShot = SnapShot(vm, snapShotId);
            vm.AppliedSnapShotId = snapShotId;
            return snapShot;
        }

        /// <summary>Removes a snapshot (and the applied mark if it pointed at it); an unknown snapshot is an error.</summary>
        public VmSnapShot RemoveSnapShot(string vmName, int snapShotId)
        {
            VmState vm = Vm(vmName);
            VmSnapShot snapShot = SnapShot(vm, snapShotId);
            vm.SnapShots.Remove(snapShot);
            if (vm.AppliedSnapShotId == snapShotId) vm.AppliedSnapShotId = null;
            return snapShot;
        }

        private VmState Vm(string vmName)
        {
            VmState vm = (VirtualMachines ?? new List<VmState>()).FirstOrDefault(v => v.VmName == vmName);
            if (vm == null) throw new KeyNotFoundException("The hypervisor " + ServerIp + " runs no machine " + vmName + ".");
            return vm;
        }

        private static VmSnapShot SnapShot(VmState vm, int snapShotId)
        {
            VmSnapShot snapShot = vm.SnapShots.FirstOrDefault(s => s.SnapShotId == snapShotId);
            if (snapShot == null) throw new KeyNotFoundException("The machine " + vm.VmName + " has no snapshot " + snapShotId + ".");
            return snapShot;
        }
    }

    public class VmState
    {
        public string VmName { get; set; }
        public int? AppliedSnapShotId { get; set; }
        public List<VmSnapShot> SnapShots { get; set; }
    }

    public class VmSnapShot
    {
        public int SnapShotId { get; set; }
        public string SnapShotName { get; set; }
        public DateTime DateTaken { get; set; }
        public string Description { get; set; }
    }
}
