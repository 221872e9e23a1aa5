using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Models.SnapShot
{
    /// <summary>The snapshots grid of one virtual machine.</summary>
    public class VirtualMachineSnapshotsListModel
    {
        public List<VirtualMachineSnapshotModel> SnapShotList { get; set; }
        public int CurrentPage { get; set; }
        public int VirtualMachineId { get; set; }

        /// <summary>The rows of the grid: all snapshots on page 1, newest first, none past it; refreshRow keeps only snapShotId.</summary>
        public static List<VirtualMachineSnapshotModel> Rows(IEnumerable<VirtualMachineSnapshotModel> all, int currentPage, bool refreshRow, int snapShotId)
        {
            if (refreshRow) return all.Where(s => s.SnapShotId == snapShotId).ToList();
            return currentPage > 1 ? new List<VirtualMachineSnapshotModel>() : all.OrderByDescending(s => s.DateTaken).ToList();
        }
    }

    /// <summary>A snapshot of a virtual machine, a row of the grid.</summary>
    public class VirtualMachineSnapshotModel
    {
        public int SnapShotId { get; set; }
        public int VirtualMachineId { get; set; }
        public string SnapShotName { get; set; }
        public DateTime DateTaken { get; set; }
        public string Description { get; set; }
    }
}
