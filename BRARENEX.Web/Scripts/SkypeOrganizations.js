// The Skype for Business organizations list: a row's delete.
var SkypeOrganizations = {
    DeleteOrganization: function (sender) {
        var row = Grid.RowData(sender);
        Grid.DeleteRow(sender, "SkypeOrganizations/DeleteOrganization", { organizationId: row.organizationid }, row.systemname);
    }
};

// The list is the page's own grid: its content area is the grid's container (paging, page size).
$(function () {
    var grid = $("#HdnGridDiv[data-uri*='SkypeOrganizations/ListOrganizations']");
    if (grid.length && !grid.closest(".GridContainer").length) Grid.Bind($("#MainContent").addClass("GridContainer"));
});
