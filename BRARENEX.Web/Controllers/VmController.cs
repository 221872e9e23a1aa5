using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Models.SnapShot;
using BRARENEX.Web.Stubs;

namespace BRARENEX.Web.Controllers
{
    /// <summary>A virtual machine's snapshots, for its owner or the host.</summary>
    public class VmController : PanelController
    {
        /// <summary>The snapshots page of a machine: its grid is the ListSnapShots child action.</summary>
        public ActionResult SnapShot(int id)
        {
            VirtualMachine vm = Find(id);
            if (vm == null) return HttpNotFound();
            string title = Localizer.T(null, "SnapShot-manager", "SnapShots");
            return View(new TemplateModel { Title = title, BredCrums = new List<string> { title, vm.VmName } });
        }

        /// <summary>The snapshots grid: page 1 holds them all, newest first; refreshRow holds the one snapShotId.</summary>
        public ActionResult ListSnapShots(int id, int CurrentPage = 1, bool refreshRow = false, int snapShotId = 0)
        {
            VirtualMachine vm = Find(id);
            if (vm == null) return HttpNotFound();
            var all = ServerAgent.Call(vm.ServerIp, s => s.SnapShots(vm.VmName)).Select(s => new VirtualMachineSnapshotModel
            {
                SnapShotId = s.SnapShotId,
                VirtualMachineId = id,
                SnapShotName = s.SnapShotName,
                DateTaken = s.DateTaken,
                Description = s.Description
            });
            return PartialView("ListSnapShots", new VirtualMachineSnapshotsListModel { SnapShotList = VirtualMachineSnapshotsListModel.Rows(all, CurrentPage, refreshRow, snapShotId), CurrentPage = CurrentPage, VirtualMachineId = id });
        }

        [HttpPost]
        public JsonResult ApplySnapShot(int vmId, int snapShotId)
        {
            return SnapShotCommand(vmId, (s, vm) => s.ApplySnapShot(vm, snapShotId), "SnapShotApplied");
        }

        [HttpPost]
        public JsonResult DeleteSnapShot(int vmId, int snapShotId)
        {
            return SnapShotCommand(vmId, (s, vm) => s.RemoveSnapShot(vm, snapShotId), "SnapShotRemoved");
        }

        /// <summary>Carries out a snapshot command on the machine's hypervisor; an unknown machine or snapshot is SnapShotNotFound.</summary>
        private JsonResult SnapShotCommand(int vmId, Func<ServerState, string, VmSnapShot> command, string done)
        {
            VirtualMachine vm = Find(vmId);
            try
            {
                if (vm == null) throw new KeyNotFoundException();
                ServerAgent.Call(vm.ServerIp, s => command(s, vm.VmName));
                return Outcome(true, Localizer.T(null, "SnapShot-manager", done));
            }
            catch (KeyNotFoundException)
            {
                return Outcome(false, Localizer.T(null, "SnapShot-manager", "SnapShotNotFound"));
            }
            catch (InvalidOperationException e)
            {
                return Outcome(false, e.Message);
            }
        }

        /// <summary>The machine among the signed-in user's own (the host's staff: any machine), or null.</summary>
        private static VirtualMachine Find(int id)
        {
            bool host = SessionObjects.IsHost;
            int me = SessionObjects.LoginedUserId;
            return DataStore.Read(d => d.VirtualMachines.FirstOrDefault(v => v.VirtualMachineId == id && (host || v.OwnerId == me)));
        }
    }
}
