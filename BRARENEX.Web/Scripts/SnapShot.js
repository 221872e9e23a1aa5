// A virtual machine's snapshots page: the row commands Apply and Remove.
var SnapShot = {
    // Posts the command for the row's snapshot and shows its message; done runs on success.
    Command: function (action, button, vmId, done) {
        Layout.Loading(true);
        $.post(AppRoot + "Vm/" + action, { vmId: vmId, snapShotId: Grid.RowData(button).snapshotid }, function (data) {
            Layout.Loading(false);
            Layout.ShowMainStatusMsg(data.IsSuccess ? 1 : 0, data.ErrorDescription);
            if (data.IsSuccess && done) done();
        });
    },

    ApplySnapShot: function (button, vmId) {
        SnapShot.Command("ApplySnapShot", button, vmId);
    },

    DeleteSnapShot: function (button, vmId) {
        var container = $(button).closest(".GridContainer");
        SnapShot.Command("DeleteSnapShot", button, vmId, function () { Grid.Reload(container); });
    }
};
