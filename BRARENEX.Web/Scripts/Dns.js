// The DNS zones page: its grid and the row's Delete.
var Dns = {
    BindDnsGrid: function (container) {
        Grid.Bind(container);
    },

    DeleteDnsZone: function (sender) {
        if (!confirm("Delete this DNS zone?")) return;
        var row = $(sender).closest("tr");
        Layout.Loading(true);
        $.post(AppRoot + "Dns/DeleteDnsZone", { dnsZoneId: Grid.RowData(sender).dnszoneid }, function (data) {
            Layout.Loading(false);
            if (data.IsSuccess) row.remove();
            Layout.ShowMainStatusMsg(data.IsSuccess ? 1 : 0, data.ErrorDescription);
        });
    }
};
