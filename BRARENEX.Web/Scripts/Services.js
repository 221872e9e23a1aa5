// The System services page: the commands on a service of the server picked in #ServerIp.
var Services = {
    BindServicesGrid: function (container) {
        Grid.Bind(container);
    },

    Command: function (sender, action) {
        Layout.Loading(true);
        $.post(AppRoot + "SystemServices/" + action, { serverIp: $("#ServerIp").val(), serviceName: Grid.RowData(sender).servicename }, function (data) {
            Layout.Loading(false);
            Layout.ShowMainStatusMsg(data.Status, data.ErrorDescription);
            Grid.Reload($("#ServicesGridContainer"));
        });
    },

    Start: function (sender) { Services.Command(sender, "Start"); },
    Stop: function (sender) { Services.Command(sender, "Stop"); },
    Pause: function (sender) { Services.Command(sender, "Pause"); },
    Continue: function (sender) { Services.Command(sender, "Continue"); },
    Restart: function (sender) { Services.Command(sender, "Restart"); },
    Manual: function (sender) { Services.Command(sender, "Manual"); },
    Automatic: function (sender) { Services.Command(sender, "Automatic"); },
    Disable: function (sender) { Services.Command(sender, "Disable"); }
};
