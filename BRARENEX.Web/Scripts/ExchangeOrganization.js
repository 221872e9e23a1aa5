// The Exchange organizations page: its grid (searched through the layout's search form) and a row's delete.
var ExchangeOrganization = {
    BindOrganizationsGrid: function (container) {
        Grid.Bind(container);
    },

    DeleteOrganization: function (sender) {
        var row = Grid.RowData(sender);
        Grid.DeleteRow(sender, "Organizations/DeleteOrganization", { organizationId: row.organizationid }, row.systemname);
    }
};
