// The databases and database users pages: their grids, row commands and the add/edit dialogs.
var Database = {
    BindDatabaseGrid: function (container) {
        Grid.Bind(container);
    },

    AddDatabase: function () {
        Layout.OpenModelDialog(AppRoot + "Database/AddDatabase");
    },

    // The form lists the users of the database's website owner.
    EditDatabase: function (sender) {
        Layout.OpenModelDialog(AppRoot + "Database/AddDatabase?databaseId=" + Grid.RowData(sender).databaseid, Database.GetDatabaseUserListDetails);
    },

    AddDatabaseUser: function () {
        Layout.OpenModelDialog(AppRoot + "Database/AddDatabaseUser");
    },

    NewDbUser: function () {
        Database.AddDatabaseUser();
    },

    // The form lists the databases of the user's owner.
    EditDatabaseUser: function (sender) {
        var row = Grid.RowData(sender);
        Layout.OpenModelDialog(AppRoot + "Database/AddDatabaseUser?databaseUserId=" + row.databaseuserid, function () { Database.GetListDetails(row.ownerid); });
    },

    DatabaseUsers: function () {
        location.href = AppRoot + "Database/DatabaseUserIndex";
    },

    DatabaseActionHistory: function (sender) {
        Layout.OpenModelDialog(AppRoot + "Database/ListDatabaseTasks?databaseId=" + Grid.RowData(sender).databaseid);
    },

    // Posts a row command; Delete also takes the row out of the grid.
    Command: function (sender, action, removeRow) {
        var row = $(sender).closest("tr");
        Layout.Loading(true);
        $.post(AppRoot + "Database/" + action, { databaseId: Grid.RowData(sender).databaseid }, function (data) {
            Layout.Loading(false);
            if (data.IsSuccess && removeRow) row.remove();
            Layout.ShowMainStatusMsg(data.IsSuccess ? 1 : 0, data.ErrorDescription);
        });
    },

    BackupDatabase: function (sender) { Database.Command(sender, "BackupDatabase"); },
    ShrinkDatabase: function (sender) { Database.Command(sender, "ShrinkDatabase"); },
    TestConnectivity: function (sender) { Database.Command(sender, "TestConnectivity"); },

    DeleteDatabase: function (sender) {
        if (confirm("Delete the database " + Grid.RowData(sender).databasename + "?")) Database.Command(sender, "DeleteDatabase", true);
    },

    // Reloads a form's server picker for its provider, then its instances.
    Servers: function (form, onComplete) {
        var select = $(form + " #ServerRoleId");
        select.data("url", AppRoot + "Servers/GetAllServersCombo?serverRole=databaseserver&configuredOnly=true&ProviderName=" + $(form + " #Provider").val());
        select.find("option:not(:first)").remove();
        Layout.FillCombobox(select, onComplete);
    },

    // The first server is picked while none is (the picker's first option is empty), so that its instances show at once.
    Instances: function (form) {
        var select = $(form + " #InstanceName").empty(), servers = $(form + " #ServerRoleId");
        if (!servers.val()) servers.val(servers.find("option[value!='']").first().val());
        $.getJSON(AppRoot + "Database/GetDatabaseInstances", { serverRoleId: servers.val() }, function (items) {
            $.each(items, function (i, item) { select.append($("<option>").val(item.Value).text(item.Text)); });
        });
    },

    GetDatabaseServers: function () { Database.Servers("form#adddatabase", Database.GetDatabaseInstance); },
    GetDatabaseUserServers: function () { Database.Servers("form#adddatabaseuser", Database.GetDatabaseUserInstance); },
    GetDatabaseInstance: function () { Database.Instances("form#adddatabase"); },
    GetDatabaseUserInstance: function () { Database.Instances("form#adddatabaseuser"); },

    // The owner's custom resources, after an empty-valued "none" option.
    LoadUserCResources: function (ownerId) {
        var select = $("form#adddatabase #CResourceId");
        var none = select.find("option").first().val("");
        $.getJSON(AppRoot + "Database/GetUserCResources", { userId: ownerId }, function (items) {
            select.empty().append(none);
            $.each(items, function (i, item) { select.append($("<option>").val(item.Value).text(item.Text)); });
            Database.CResourceChange(select[0]);
        });
    },

    // A custom resource sets the sizes, so the size boxes hide while one is picked.
    CResourceChange: function (select) {
        $("form#adddatabase #DatabaseCustomSettings").toggle(!$(select).val());
    },

    GetDatabaseUserListDetails: function () {
        $("form#adddatabase #addDBDBUsersList").load(AppRoot + "Database/ListDatabaseUsersPartialView?websiteId=" + ($("form#adddatabase #WebsiteId").val() || 0));
    },

    GetListDetails: function (userId) {
        $("form#adddatabaseuser #addDBUserDBList").load(AppRoot + "Database/ListDatabasesPartialView?userId=" + (userId || 0));
    },

    ValidateDBName: function (sender) {
        if ($.trim($("form#adddatabase #DatabaseName").val()) === "") {
            Alert.Error("Enter the database name.", function () { $("form#adddatabase #DatabaseName").focus(); });
            return false;
        }
        return true;
    },

    // The import is for the signed-in user, or for the user picked in the autocomplete.
    ValidateUser: function () {
        var form = "form#importdatabases2";
        if (!$(form + " #CreateForMe").is(":checked") && !(parseInt($(form + " #OwnerId").val(), 10) > 0)) {
            Alert.Error("Pick the user to import the databases for.");
            return false;
        }
        return true;
    }
};
