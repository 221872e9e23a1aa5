// The SharePoint organizations page: its grid (searched through the layout's search form) and a row's delete.
var SharePointOrganizations = {
    BindSharePointOrganizationsGrid: function (container) {
        Grid.Bind(container);
    },

    DeleteOrganization: function (sender) {
        var row = Grid.RowData(sender);
        Grid.DeleteRow(sender, "SharePointOrganizations/DeleteOrganization", { organizationId: row.organizationid }, row.systemname);
    }
};
