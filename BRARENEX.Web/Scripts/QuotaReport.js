// The bandwidth usage graph of the dashboard: reloads it for the duration picked in its #Duration select.
var QuotaReport = {
    LoadNewContent: function (select, userId) {
        var duration = $(select).val();
        var container = $(select).closest(".ibox").parent();
        Layout.Loading(true);
        $.get(Common.MakeUrl("Configuration/BandwidthUsageGraph"), { userId: userId, duration: duration }, function (html) {
            container.html(html);
            container.find("#Duration").val(duration);
            Layout.Loading(false);
        });
    }
};
