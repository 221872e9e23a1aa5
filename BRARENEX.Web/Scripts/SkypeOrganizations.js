// The Skype for Business organizations list: a row's delete.
var SkypeOrganizations = {
    DeleteOrganization: function (sender) {
        var row = Grid.RowData(sender);
        Grid.DeleteRow(sender, "SkypeOrganizations/DeleteOrganization", { organizationId: row.organizationid }, row.systemname);
    }
};
