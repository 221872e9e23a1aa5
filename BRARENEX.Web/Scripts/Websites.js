// The websites pages: the list's row commands, the import form, and a site's virtual directories and scripting.
var Websites = {
    DeleteWebsite: function (sender) {
        var row = Grid.RowData(sender);
        if (!confirm("Delete the website " + row.websitename + "?")) return;
        Layout.Loading(true);
        $.post(AppRoot + "Websites/DeleteWebsite", { websiteId: row.websiteid }, function (data) {
            Layout.Loading(false);
            if (data.IsSuccess) $(sender).closest("tr").remove();
            Layout.ShowMainStatusMsg(data.IsSuccess ? 1 : 0, data.ErrorDescription);
        });
    },

    // Fills a select with [{ Value, Text }] from url, then runs done.
    FillSelect: function (select, url, done) {
        select.empty();
        $.getJSON(AppRoot + url, function (items) {
            $.each(items, function (i, item) {
                select.append($("<option>").val(item.Value).text(item.Text));
            });
            done();
        });
    },

    // Import: provider -> its web servers -> their sites not in the panel -> how the picked site is imported.
    GetImportWebServers: function () {
        var providers = $("form#importwebsite #ProviderName");
        if (!providers.val()) providers.val(providers.find("option[value!='']").first().val());
        var provider = providers.val() || "";
        Websites.FillSelect($("form#importwebsite #ServerRoleId"), "Websites/GetImportWebServers?providerName=" + encodeURIComponent(provider), Websites.GetImportWebsites);
    },

    GetImportWebsites: function () {
        var role = $("form#importwebsite #ServerRoleId").val() || 0;
        Websites.FillSelect($("form#importwebsite #WebsiteName"), "Websites/GetImportWebsites?serverRoleId=" + role, function () { Websites.ImportWebsiteDetails(); });
    },

    // ownerId: the owner picked in the autocomplete; else the one of the form (0: the signed-in user).
    ImportWebsiteDetails: function (ownerId) {
        var form = $("form#importwebsite");
        if (!form.find("#WebsiteName").val()) return;
        if (ownerId === undefined) ownerId = form.find("#CreateForMe").is(":checked") ? 0 : form.find("#OwnerId").val();
        $.getJSON(AppRoot + "Websites/ImportWebsiteDetails", { serverRoleId: form.find("#ServerRoleId").val(), websiteName: form.find("#WebsiteName").val(), ownerId: ownerId }, function (d) {
            form.find(".pipless").text(d.IPLessDomainText);
            form.find("#IPLessDomain").val(d.IPLessDomain);
            form.find(".psubdomain").text(d.SubDomainText);
            form.find("#SubDomain").val(d.SubDomain);
        });
    },

    GetListDetails: function (userId) {
        Websites.ImportWebsiteDetails(userId);
    },

    ValidateUser: function () {
        var form = $("form#importwebsite");
        if (!form.find("#CreateForMe").is(":checked") && !(parseInt(form.find("#OwnerId").val(), 10) > 0)) {
            Alert.Error("Pick the website's owner.", function () { form.find("#UserName").focus(); });
            return false;
        }
        return true;
    },

    DeleteVirtualDirectory: function (sender, websiteId, vdName) {
        vdName = unescape(vdName);
        if (!confirm("Delete the virtual directory /" + vdName + "?")) return;
        Layout.Loading(true);
        $.post(AppRoot + "Websites/DeleteVirtualDirectory", { websiteId: websiteId, vdName: vdName }, function (data) {
            Layout.Loading(false);
            Layout.ShowMainStatusMsg(data.IsSuccess ? 1 : 0, data.ErrorDescription);
            if (data.IsSuccess) Layout.RefreshWidget("#vdListContainer");
        });
    },

    // runtime: php, coldfusion, perl or dotnet; PHP and .NET are enabled at a version picked in their popover.
    UpdateScripting: function (sender, websiteId, runtime, enable, version) {
        Layout.Loading(true);
        $.post(AppRoot + "Websites/UpdateScripting", { websiteId: websiteId, runtime: runtime, enable: enable, version: version || "" }, function (data) {
            Layout.Loading(false);
            $(".mycloseclass").popover("hide");
            Layout.ShowMainStatusMsg(data.IsSuccess ? 1 : 0, data.ErrorDescription);
            Layout.RefreshWidget("#scriptingUI");
        });
    }
};

// The websites list is the page's own grid: its content area is the grid's container (paging, page size, reload).
$(function () {
    var grid = $("#HdnGridDiv[data-uri*='Websites/ListWebsites']");
    if (grid.length && !grid.closest(".GridContainer").length) Grid.Bind($("#MainContent").addClass("GridContainer"));
});

// The virtual directories' and scripting popovers show forms copied from the page's own markup: Bootstrap's sanitizer would strip them.
$.fn.popover.Constructor.DEFAULTS.sanitize = false;
