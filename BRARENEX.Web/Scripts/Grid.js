// The shared grid: its next page on scroll, the page size, and a reload through its postback URL.
var Grid = {
    Tapped: false,

    // The grid's postback URL, with extra query values.
    Url: function (container, extra) {
        var url = container.find("#HdnGridDiv").data("uri") || container.find("#hdnPostBackUrl").val();
        return extra ? url + "&" + extra : url;
    },

    Reload: function (container, extra) {
        Layout.Loading(true);
        $.get(Grid.Url(container, extra), function (html) {
            container.html(html);
            Layout.Loading(false);
        });
    },

    // Appends the next page of rows (GridRows) to the table when the window is scrolled to its end.
    NextPage: function (container) {
        var hdn = container.find("#HdnGridDiv");
        var page = parseInt(hdn.attr("data-currentpage"), 10) || 1;
        if (hdn.attr("data-inprogress") == "1" || page >= parseInt(hdn.attr("data-totalpages"), 10)) return;
        hdn.attr("data-inprogress", "1");
        $.get(Grid.Url(container, "CurrentPage=" + (page + 1)), function (rows) {
            container.find("tbody.MainBody").append(rows);
            hdn.attr("data-currentpage", page + 1).attr("data-inprogress", "0");
        });
    },

    // Binds a grid container: paging on scroll and the "show up to" picker.
    Bind: function (container) {
        $(window).on("scroll", function () {
            if ($(window).scrollTop() + $(window).height() >= $(document).height() - 50) Grid.NextPage(container);
        });
        container.on("click", "a.PrPage", function (e) {
            e.preventDefault();
            $.post(AppRoot + "Grid/RecordsPerPage", { records: $(this).closest("li").attr("value") }, function () {
                Grid.Reload(container);
            });
        });
    },

    // The values of the row that holds a row button, from its data- attributes.
    RowData: function (sender) {
        return $(sender).closest("tr").data();
    }
};
