// The Servers and Rbx pages: their servers grid, and the role settings forms that its row buttons open.
var Servers = {
    BindServersGrid: function (container) {
        Grid.Bind(container);
    },

    WebServerRoleSettings: function (sender) {
        Layout.OpenModelDialog(AppRoot + "ServerRoles/WebServerRoleSettings?serverId=" + Grid.RowData(sender).serverid);
    },

    Office365RoleSettings: function (sender) {
        Layout.OpenModelDialog(AppRoot + "ServerRoles/Office365RoleSettings?serverId=" + Grid.RowData(sender).serverid);
    },

    // Shows the .dependent-on-<id> block of a .superior checkbox while it is ticked (an each or change callback).
    ShowHideFields: function () {
        $(".dependent-on-" + this.id).toggle(this.checked);
    },

    PopulateCheckboxList: function (url) {
        $("#divServerIpsCheckboxList").load(url);
    },

    GetFtpServerSites: function () {
        $("#IpLessFtpSite").load(AppRoot + "WebServer/GetFtpServerSites?serverId=" + $("form#WebServer input[name=serverId]").val());
    },

    // The Office 365 form: drops the inputs of the server-type blocks that are hidden (display: none), so that they are not posted.
    RemoveExchangeExtraValues: function () {
        $("#ParentDivExchange .exchange2013, #ParentDivExchange .exchange2016").filter(function () {
            return $(this).css("display") == "none";
        }).find(":input").remove();
    },

    // The PHP version row being edited in the add form (none: the form adds a row).
    EditedPhpRow: null,

    IsLinux: function () {
        return $("form#WebServer input[name=SelectedWebServerType]").val() == "apache";
    },

    // Adds the add form's PHP version to the table (or changes the row being edited) from the row template.
    AddPhpVersions: function () {
        var form = $("form#WebServer");
        var version = $.trim(form.find("input[name=version]").val());
        if (version == "") return;
        var last = Servers.IsLinux() ? form.find("input[name=handler]").val() : (form.find("input[name=fastcgienabled]:checkbox").is(":checked") ? "Yes" : "No");
        var row = $("<tr>").html($("#phpVersionTemplate").html().replace("__VERSION", $("<div>").text(version).html())
            .replace("__INSTALLED_PATH", $("<div>").text(form.find("input[name=PhpInstallPath]").val()).html())
            .replace("__HANDLER_CGI", $("<div>").text(last).html()));
        if (Servers.EditedPhpRow) Servers.EditedPhpRow.replaceWith(row); else row.insertBefore("#phpVersionTemplate");
        Servers.EditedPhpRow = null;
        form.find("input[name=version], input[name=handler], input[name=PhpInstallPath]").val("");
        form.find(".divAddPhpRecord").hide();
    },

    // Writes the PHP version rows as PhpVersions[i].* fields of the form; the submit goes on.
    BindPhpRecords: function () {
        var form = $("form#WebServer");
        form.find("input.php-record").remove();
        form.find("tbody.divPhpRecords tr").not("#phpVersionTemplate").each(function (i) {
            var row = $(this), last = $.trim(row.find("td.handlerfastcgi").text());
            var values = {
                Version: $.trim(row.find("td.version").text()),
                InstallPath: $.trim(row.find("td.installpath").text()),
                Handler: Servers.IsLinux() ? last : "",
                FastCgiEnabled: !Servers.IsLinux() && last == "Yes"
            };
            $.each(values, function (name, value) {
                $("<input type='hidden' class='php-record'>").attr("name", "PhpVersions[" + i + "]." + name).val(value).appendTo(form);
            });
        });
        return true;
    }
};

// The PHP versions table of the web server role's form: add, edit, delete and move its rows.
$(document).on("click", "form#WebServer #AddPhpVersionsLink", function () {
    Servers.EditedPhpRow = null;
    $("form#WebServer .divAddPhpRecord").show();
});
$(document).on("click", "form#WebServer .editLink", function (e) {
    e.preventDefault();
    var row = $(this).closest("tr"), form = $("form#WebServer"), last = $.trim(row.find("td.handlerfastcgi").text());
    Servers.EditedPhpRow = row;
    form.find("input[name=version]").val($.trim(row.find("td.version").text()));
    form.find("input[name=PhpInstallPath]").val($.trim(row.find("td.installpath").text()));
    if (Servers.IsLinux()) form.find("input[name=handler]").val(last);
    else form.find("input[name=fastcgienabled]:checkbox").prop("checked", last == "Yes");
    form.find(".divAddPhpRecord").show();
});
$(document).on("click", "form#WebServer .deleteLink", function (e) {
    e.preventDefault();
    $(this).closest("tr").remove();
});
$(document).on("click", "form#WebServer .move", function () {
    var row = $(this).closest("tr");
    if ($(this).hasClass("up")) row.insertBefore(row.prev());
    else if (row.next().attr("id") != "phpVersionTemplate") row.insertAfter(row.next());
});
