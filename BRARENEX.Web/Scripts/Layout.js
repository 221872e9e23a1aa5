// The page shell: loading indicator, status messages, advanced search, the content area and the dialog.
var Layout = {
    Loading: function (show) {
        $("#LoadingDiv").toggle(!!show);
    },

    // status 1 is success, 0 failure.
    ShowMainStatusMsg: function (status, message) {
        $("#MainStatusMsg").removeClass("alert-success alert-danger")
            .addClass(status == 1 ? "alert-success" : "alert-danger").text(message || "").show();
    },

    // mode 1 hides the advanced search (after a grid renders), mode 2 shows it (the simple search has focus).
    ShowHideAdvSearch: function (sender, mode) {
        var adv = $("#AdvSearch");
        if (mode == 2 && adv.children().length > 1) adv.show(); else adv.hide();
    },

    // Reloads the page's grid with the search form's values.
    Search: function () {
        Grid.Reload($(".GridContainer").first(), $("#SearchForm").serialize());
    },

    // Loads a view into the content area, so that its scripts run.
    LoadContent: function (url) {
        Layout.Loading(true);
        $("#MainContent").load(url, function () { Layout.Loading(false); });
    },

    // Fills an AsyncCombobox select from its data-url: [{ Value, Text }]; onComplete runs once the options are in.
    FillCombobox: function (select, onComplete) {
        $.getJSON(select.data("url"), function (items) {
            $.each(items, function (i, item) {
                select.append($("<option>").val(item.Value).text(item.Text));
            });
            if (!items.length && select.data("norecord")) select.find("option").first().text(select.data("norecord"));
            if (select.data("selvalue") !== "") select.val(String(select.data("selvalue")));
            if (onComplete) onComplete();
        });
    },

    // Reloads a part of the page from the page's own URL.
    RefreshWidget: function (selector) {
        $(selector).load(location.href + " " + selector + " > *");
    },

    // Fills each #StatsDiv from its data-url (with its data-serverrole and data-param), as HTML.
    LoadStats: function () {
        $("#StatsDiv[data-url]").each(function () {
            var div = $(this), role = div.data("serverrole"), param = div.data("param");
            div.load(div.data("url") + (role ? (div.data("url").indexOf("?") < 0 ? "?" : "&") + "serverRole=" + role : "")
                + (param ? (role || div.data("url").indexOf("?") >= 0 ? "&" : "?") + "param=" + encodeURIComponent(param) : ""));
        });
    },

    // Opens a view in the dialog; onLoad runs once it is in.
    OpenModelDialog: function (url, onLoad) {
        $("#ModelDialogBody").load(url, function () { $("#ModelDialog").modal("show"); if (onLoad) onLoad(); });
    },

    CloseModelDialog: function () {
        $("#ModelDialog").modal("hide");
    }
};

$(Layout.LoadStats);
