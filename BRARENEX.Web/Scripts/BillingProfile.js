// A user's billing profiles page: its grid and the row commands.
var BillingProfile = {
    BindBillingProfileGrid: function (container) {
        Grid.Bind(container);
    },

    // Posts a row command with the row's profile, shows its answer and reloads the grid.
    Command: function (sender, action) {
        Layout.Loading(true);
        $.post(AppRoot + "User/" + action, { billingProfileId: Grid.RowData(sender).billingprofileid }, function (data) {
            Layout.Loading(false);
            Layout.ShowMainStatusMsg(data.IsSuccess ? 1 : 0, data.ErrorDescription);
            Grid.Reload($("#BillingProfileGridContainer"));
        });
    },

    DeleteBillingProfile: function (sender) { BillingProfile.Command(sender, "DeleteBillingProfile"); },
    SetAsDefault: function (sender) { BillingProfile.Command(sender, "SetDefaultBillingProfile"); }
};
