// The shared grid: its next page on scroll, the page size, and a reload through its postback URL.
var Grid = {
    Tapped: false,

    // The grid's postback URL, with the last search's values and extra query values.
    Url: function (container, extra) {
        var url = container.find("#HdnGridDiv").data("uri") || container.find("#hdnPostBackUrl").val();
        var search = container.data("search");
        return url + (search ? "&" + search : "") + (extra ? "&" + extra : "");
    },

    // Reloads the grid; a search (the search form's values) stays for its later pages and reloads.
    Reload: function (container, search) {
        if (search !== undefined) container.data("search", search);
        Layout.Loading(true);
        $.get(Grid.Url(container), function (html) {
            container.html(html);
            Layout.Loading(false);
        });
    },

    // Appends the next page of rows (GridRows) to the table when the window is scrolled to its end; the head counts the rows shown.
    NextPage: function (container) {
        var hdn = container.find("#HdnGridDiv");
        var page = parseInt(hdn.attr("data-currentpage"), 10) || 1;
        if (hdn.attr("data-inprogress") == "1" || !(page < parseInt(hdn.attr("data-totalpages"), 10))) return;
        hdn.attr("data-inprogress", "1");
        $.get(Grid.Url(container, "CurrentPage=" + (page + 1)), function (rows) {
            container.find("tbody.MainBody").append(rows);
            container.find("#SpanRecLoaded").text(container.find("tbody.MainBody > tr").length);
            hdn.attr("data-currentpage", page + 1).attr("data-inprogress", "0");
        });
    },

    // Binds a grid container: paging on scroll (while it is on the page), the "show up to" picker and the sort links of the column heads.
    Bind: function (container) {
        $(window).on("scroll", function () {
            if (container.closest("body").length && $(window).scrollTop() + $(window).height() >= $(document).height() - 50) Grid.NextPage(container);
        });
        container.on("click", "a.PrPage", function (e) {
            e.preventDefault();
            $.post(AppRoot + "Grid/RecordsPerPage", { records: $(this).closest("li").attr("value") }, function () {
                Grid.Reload(container);
            });
        });
        container.on("click", "a.SortableColHead", function (e) {
            e.preventDefault();
            var search = container.data("search");
            Layout.Loading(true);
            $.get($(this).attr("href") + (search ? "&" + search : ""), function (html) {
                container.html(html);
                Layout.Loading(false);
            });
        });
    },

    // Shows the row key=value of a grid in container, fetched alone (?refreshRow=true): a new row goes on top, else it replaces the old one.
    RefreshRow: function (container, key, value, isNew) {
        if (!container.length) return;
        $.get(Grid.Url(container, "refreshRow=true" + (isNew ? "&addNewRow=true" : "") + "&" + key + "=" + value), function (html) {
            var old = container.find("tr[data-" + key.toLowerCase() + "='" + value + "']");
            if (old.length) old.replaceWith(html);
            else container.find("tbody.MainBody").prepend(html).find("tr.no-record").remove();
        });
    },

    // The values of the row that holds a row button, from its data- attributes.
    RowData: function (sender) {
        return $(sender).closest("tr").data();
    },

    // Asks to confirm, posts a row's delete command and shows its status; on success the row goes and the stats reload.
    DeleteRow: function (sender, url, values, name) {
        if (!confirm("Delete " + name + "?")) return;
        Layout.Loading(true);
        $.post(AppRoot + url, values, function (data) {
            Layout.Loading(false);
            Layout.ShowMainStatusMsg(data.IsSuccess ? 1 : 0, data.ErrorDescription);
            if (!data.IsSuccess) return;
            $(sender).closest("tr").remove();
            Layout.LoadStats();
        });
    }
};

// A window that the rows do not fill never scrolls: on load and after each request, the bound grids take their next page.
$(function () { $(document).ajaxStop(function () { $(window).trigger("scroll"); }); $(window).trigger("scroll"); });
