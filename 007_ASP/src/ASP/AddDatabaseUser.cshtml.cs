/*
 * Renders the add/edit database user form and posts it over AJAX to the SetDatabaseUser action of
 * the Database controller. Execute first writes the title and breadcrumbs onto the model. It then
 * opens the AJAX form and writes, in order, the hidden ids, the owner choice, the provider
 * drop-down, the server combobox, the instance select, the user name, the password fields and the
 * database list. Disposing the form closes it, and a script block after it wires up the client
 * behaviour. A DatabaseUserId above zero puts the page in edit mode, and SessionObjects.IsClient
 * decides which owner controls appear.
 */
namespace ASP
{
    /// <summary>
    /// Razor view class typed to DatabaseUserModel; all markup is produced by Execute writing
    /// literals and helper output to the response in sequence.
    /// </summary>
    public class _Page_Views_Database_AddDatabaseUser_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Databases.DatabaseUserModel>
    {
        public _Page_Views_Database_AddDatabaseUser_cshtml()
        {
        }
        /// <summary>
        /// Returns the running HttpApplication cast to global_asax; the explicit cast throws
        /// InvalidCastException if the application instance is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return (global_asax)Context.ApplicationInstance;
            }
        }
        public override void Execute()
        {
            // The title is stored on the model itself, so anything reading Model.Title after this
            // point sees the localized heading; the same key is reused as the last breadcrumb.
            base.Model.Title = BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "TH-AddDatabaseUser");
            // pageModel is the same reference as base.Model, so assigning BredCrums below changes
            // the shared model rather than a copy.
            BRARENEX.Web.Models.Databases.DatabaseUserModel pageModel = base.Model;
            System.Web.Mvc.Ajax.AjaxOptions ajaxOptions;
            string ButtonString;
            System.Collections.Generic.List<System.Web.Mvc.SelectListItem> item;
            System.Web.Mvc.SelectListItem mssqlItem;
            System.Web.Mvc.SelectListItem mysqlItem;
            BRARENEX.Web.Models.Shared.AsyncComboboxModel AsyncCombobox;
            // Breadcrumb entries are added in display order: the manage-database link, the
            // database link, then the current page title.
            System.Collections.Generic.List<string> List = new System.Collections.Generic.List<string>();
            List.Add(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "Quick-Link1-ManageDatabase"));
            List.Add(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "Quick-Link2-Database"));
            List.Add(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "TH-AddDatabaseUser"));
            pageModel.BredCrums = List;
            // POST with InsertionMode.Replace; OnBegin and OnComplete switch the layout's loading
            // indicator on before the request and off when it finishes, whether it succeeded or
            // not.
            System.Web.Mvc.Ajax.AjaxOptions options = new System.Web.Mvc.Ajax.AjaxOptions();
            options.HttpMethod = "Post";
            options.InsertionMode = System.Web.Mvc.Ajax.InsertionMode.Replace;
            options.OnBegin = "Layout.Loading(true);";
            options.OnComplete = "Layout.Loading(false);";
            ajaxOptions = options;
            WriteLiteral("\r\n\r\n");
            // The form id "adddatabaseuser" is what every selector in the closing script uses
            // (validation parse, checkbox and autocomplete handlers, submit), so renaming it here
            // breaks all of them.
            System.Web.Mvc.Html.MvcForm form = System.Web.Mvc.Ajax.AjaxExtensions.BeginForm((System.Web.Mvc.AjaxHelper)base.Ajax, "SetDatabaseUser", "Database", null, ajaxOptions, (object)new { @class = "form-horizontal", id = "adddatabaseuser", name = "adddatabaseuser" });
            // try/finally makes sure Dispose runs and the closing form tag is written even if a
            // helper throws partway through rendering.
            try
            {
                // The anti-forgery hidden input is written inside the form so it is posted
                // together with the fields.
                Write(System.Web.Mvc.Html.AntiForgeryExtensions.AntiForgeryToken((System.Web.Mvc.HtmlHelper)base.Html));
                // The hidden DatabaseUserId is only emitted in edit mode; in add mode (0 or less)
                // the field is absent and the posted model keeps the default id.
                if (base.Model.DatabaseUserId > 0)
                {
                    Write(System.Web.Mvc.Html.InputExtensions.HiddenFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, int>(base.Html, m => m.DatabaseUserId));
                }
                // OwnerId is always posted; the script later sets it to 0 for "create for me" or
                // to the id of the user picked in the autocomplete.
                Write(System.Web.Mvc.Html.InputExtensions.HiddenFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, int>(base.Html, m => m.OwnerId));
                // Button text depends on mode: for example DatabaseUserId 7 gives the localized
                // "Save", while 0 gives the "AddDatabaseButton" text.
                ButtonString = base.Model.DatabaseUserId > 0 ? BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "Save") : BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "AddDatabaseButton");
                WriteLiteral("    <h3");
                WriteLiteral(" class=\"section-heading\"");
                WriteLiteral(">\r\n");
                WriteLiteral("        ");
                Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database", "Serversinfo"));
                WriteLiteral("\r\n    </h3>\r\n");
                // For non-client sessions the owner can be chosen: a CreateForMe checkbox
                // (initially checked) plus a user autocomplete; otherwise CreateForMe is posted as
                // a fixed hidden true and no owner picker is shown.
                if (!BRARENEX.Web.Common.SessionObjects.IsClient)
                {
                    WriteLiteral("        <div");
                    WriteLiteral(" id=\"usernamecheckboxdiv\"");
                    WriteLiteral(">\r\n");
                    WriteLiteral("            ");
                    // MVC's CheckBox helper also writes a hidden input named CreateForMe with
                    // value false, so an unchecked box still posts false.
                    Write(SharedHelpers.RenderFormRowCheckBox(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "mail-domain", "Owner"), System.Web.Mvc.Html.InputExtensions.CheckBox((System.Web.Mvc.HtmlHelper)base.Html, "CreateForMe", true, (object)new { }), (System.Web.Mvc.MvcHtmlString)null, false, BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "CreateForMe")));
                    WriteLiteral("\r\n        </div>\r\n");
                    WriteLiteral("        <div");
                    WriteLiteral(" id=\"usernamediv\"");
                    // Starts hidden because the checkbox starts checked; the script's change
                    // handler removes and restores this attribute.
                    WriteLiteral(" hidden=\"hidden\"");
                    WriteLiteral(">\r\n");
                    WriteLiteral("            ");
                    // Autocomplete bound to UserName, fetching from the GetAllUsers action of the
                    // User controller for this form; the script listens for its autocompletechange
                    // event to fill OwnerId.
                    Write(SharedHelpers.RenderFormRow("", BRARENEX.Web.Common.Helpers.AutocompleteHelper.AutocompleteFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.UserName, "GetAllUsers", "User", "adddatabaseuser", BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "mail-domain", "userautocomptext"), "mandatory", (System.Web.Routing.RouteValueDictionary)null), System.Web.Mvc.Html.ValidationExtensions.ValidationMessageFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.UserName), true, "", "", "", ""));
                    WriteLiteral("\r\n        </div>\r\n");
                }
                else
                {
                    Write(System.Web.Mvc.Html.InputExtensions.Hidden((System.Web.Mvc.HtmlHelper)base.Html, "CreateForMe", (object)true));
                }
                // The provider list is fixed to two options with mssql first; with nothing marked
                // selected the browser shows the first, which matches the mssql provider
                // hard-coded in the server combobox URL below.
                item = new System.Collections.Generic.List<System.Web.Mvc.SelectListItem>();
                mssqlItem = new System.Web.Mvc.SelectListItem();
                mssqlItem.Text = BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database", "SqlServer");
                mssqlItem.Value = "mssql";
                item.Add(mssqlItem);
                mysqlItem = new System.Web.Mvc.SelectListItem();
                mysqlItem.Text = BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database", "MySql");
                mysqlItem.Value = "mysql";
                item.Add(mysqlItem);
                // Changing the provider calls Database.GetDatabaseUserServers so the server list
                // can be reloaded for the chosen provider.
                Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database", "SelectProvider"), System.Web.Mvc.Html.SelectExtensions.DropDownList((System.Web.Mvc.HtmlHelper)base.Html, "Provider", item, (object)new { onchange = "Database.GetDatabaseUserServers();", @class = "form-control mandatory" }), (System.Web.Mvc.MvcHtmlString)null, false, "", "", "", ""));
                WriteLiteral("    <div");
                WriteLiteral(" class=\"ServersInfo\"");
                WriteLiteral(">\r\n\r\n");
                WriteLiteral("        ");
                // Both OnChange and OnComplete call GetDatabaseUserInstance, so the instance list
                // is refreshed once the combobox finishes its first load and again on every server
                // selection.
                AsyncCombobox = new BRARENEX.Web.Models.Shared.AsyncComboboxModel();
                AsyncCombobox.Id = "ServerRoleId";
                AsyncCombobox.Name = "ServerRoleId";
                // Url.Action is called without route values, so the query string is appended
                // starting with "?"; it restricts the initial load to configured database servers
                // of the mssql provider.
                AsyncCombobox.Url = base.Url.Action("GetAllServersCombo", "Servers") + "?serverRole=databaseserver&ProviderName=mssql&configuredOnly=true";
                AsyncCombobox.OnChange = "Database.GetDatabaseUserInstance();";
                AsyncCombobox.OnComplete = "Database.GetDatabaseUserInstance();";
                AsyncCombobox.CssClass = "form-control-min mandatory";
                AsyncCombobox.NoRecordFound = BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database", "NoConfiguredServerFound");
                // The combobox markup comes from the "AsyncCombobox" partial view, rendered with
                // the settings built above.
                Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database", "SelectServers"), System.Web.Mvc.Html.PartialExtensions.Partial((System.Web.Mvc.HtmlHelper)base.Html, "AsyncCombobox", (object)AsyncCombobox), (System.Web.Mvc.MvcHtmlString)null, true, "", "", "", ""));
                WriteLiteral("\r\n\r\n    </div>\r\n");
                WriteLiteral("    <div");
                WriteLiteral(" id=\"dbInstanceDetails\"");
                WriteLiteral(">\r\n        <div");
                WriteLiteral(" class=\"form-group\"");
                WriteLiteral(">\r\n            <label");
                WriteLiteral(" class=\"col-sm-4 control-label\"");
                WriteLiteral(">");
                Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database", "SelectDatabaseInstance"));
                WriteLiteral("</label>\r\n            <div");
                WriteLiteral(" class=\"col-sm-8\"");
                WriteLiteral(">\r\n                <span");
                WriteLiteral(" class=\"control-container\"");
                WriteLiteral(">\r\n                    <select");
                // The instance select is written empty and filled only on the client by
                // GetDatabaseUserInstance; the validation message beneath it is still bound to the
                // model's InstanceName.
                WriteLiteral(" id=\"InstanceName\"");
                WriteLiteral(" name=\"InstanceName\"");
                WriteLiteral(" class=\"form-control mandatory\"");
                WriteLiteral("></select>\r\n                </span>\r\n");
                WriteLiteral("                ");
                Write(System.Web.Mvc.Html.ValidationExtensions.ValidationMessageFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.InstanceName));
                WriteLiteral("\r\n            </div>\r\n        </div>\r\n    </div>\r\n");
                WriteLiteral("    <h3");
                WriteLiteral(" class=\"section-heading\"");
                WriteLiteral(">\r\n");
                WriteLiteral("        ");
                Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "DatabaseUserDetails"));
                WriteLiteral("\r\n    </h3>\r\n");
                WriteLiteral("    <div");
                WriteLiteral(" id=\"newDbUser\"");
                WriteLiteral(">\r\n");
                WriteLiteral("        ");
                // Editable user name input used in add mode; the following hidden block shows the
                // same model value as a read-only label, and the script swaps the two when
                // DatabaseUserId is above zero.
                Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "DatabaseUserName"), System.Web.Mvc.Html.InputExtensions.TextBoxFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.DatabaseUserName, (object)new { @class = "form-control mandatory" }), System.Web.Mvc.Html.ValidationExtensions.ValidationMessageFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.DatabaseUserName), true, "", "", "", ""));
                WriteLiteral("\r\n    </div>\r\n");
                WriteLiteral("    <div");
                WriteLiteral(" id=\"exisitingdbUser\"");
                WriteLiteral(" hidden=\"hidden\"");
                WriteLiteral(">\r\n");
                WriteLiteral("        ");
                Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "DatabaseUserName"), BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel((System.Web.Mvc.HtmlHelper)base.Html, base.Model.DatabaseUserName, ""), (System.Web.Mvc.MvcHtmlString)null, false, "", "", "", ""));
                WriteLiteral("\r\n    </div>\r\n");
                WriteLiteral("    <div");
                WriteLiteral(" class=\"form-group\"");
                WriteLiteral(">\r\n        <label");
                WriteLiteral(" class=\"col-sm-4 control-label\"");
                WriteLiteral(">");
                Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "LoginPassword"));
                WriteLiteral("</label>\r\n        <div");
                WriteLiteral(" class=\"col-sm-8\"");
                WriteLiteral(">\r\n            <span");
                WriteLiteral(" class=\"control-container\"");
                WriteLiteral(">\r\n");
                WriteLiteral("                ");
                // IsPassword = true is passed as additional view data to whichever editor template
                // renders the string Password.
                Write(System.Web.Mvc.Html.EditorExtensions.EditorFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.Password, (object)new { IsPassword = true }));
                WriteLiteral("\r\n            </span>\r\n");
                WriteLiteral("            ");
                Write(System.Web.Mvc.Html.ValidationExtensions.ValidationMessageFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.Password));
                WriteLiteral("\r\n            <div");
                WriteLiteral(" class=\"clearfix\"");
                WriteLiteral(" style=\"padding-bottom :5px;\"");
                WriteLiteral(">\r\n                <div");
                WriteLiteral(" style=\"width: 150px; padding-left: 3px;\"");
                WriteLiteral(" id=\"passwordDescription\"");
                WriteLiteral(">\r\n                </div>\r\n                <div");
                WriteLiteral(" style=\"height: 5px\"");
                WriteLiteral(" id=\"pass\"");
                WriteLiteral(">\r\n                </div>\r\n            </div>\r\n\r\n            <span>\r\n                <a");
                WriteLiteral(" class=\"btn btn-primary btn-xs\"");
                WriteLiteral(" href=\"javascript:void(0);\"");
                // GeneratePassword runs before CheckPasswordStrength, so the strength check sees
                // the newly generated value.
                WriteLiteral(" onclick=\"Common.GeneratePassword(); Common.CheckPasswordStrength();\"");
                WriteLiteral(">");
                Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "GeneratePassword"));
                WriteLiteral("</a>\r\n            </span>\r\n        </div>\r\n    </div>\r\n");
                // When the model already carries a password, ConfirmPassword is set to match
                // before its editor renders, so both fields come back pre-filled with equal
                // values; an empty password leaves ConfirmPassword untouched.
                if (!string.IsNullOrEmpty(base.Model.Password))
                {
                    base.Model.ConfirmPassword = base.Model.Password;
                }
                Write(SharedHelpers.RenderFormRow(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "ConfirmPassword"), System.Web.Mvc.Html.EditorExtensions.EditorFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.ConfirmPassword), System.Web.Mvc.Html.ValidationExtensions.ValidationMessageFor<BRARENEX.Web.Models.Databases.DatabaseUserModel, string>(base.Html, model => model.ConfirmPassword), true, "", "", "", ""));
                WriteLiteral("    <div");
                WriteLiteral(" class=\"form-group \"");
                WriteLiteral(">\r\n        <label");
                WriteLiteral(" class=\"col-sm-4 control-label\"");
                WriteLiteral(">");
                Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "SelectDatabase"));
                WriteLiteral("</label>\r\n        <div");
                WriteLiteral(" class=\"col-sm-8\"");
                WriteLiteral(">\r\n            <div");
                WriteLiteral(" id=\"addDBUserDBList\"");
                WriteLiteral(" class=\"table-responsive fixed-scroll-in-modal\"");
                WriteLiteral(">\r\n");
                // RenderAction runs the ListDatabasesPartialView child action and writes its
                // output directly into this div at this point in the response.
                System.Web.Mvc.Html.ChildActionExtensions.RenderAction((System.Web.Mvc.HtmlHelper)base.Html, "ListDatabasesPartialView", "Database");
                WriteLiteral("\r\n            </div>\r\n\r\n        </div>\r\n    </div>\r\n");
                WriteLiteral("     <div");
                WriteLiteral(" class=\"hr-line-dashed\"");
                WriteLiteral("></div>\r\n");
                WriteLiteral("    <div");
                WriteLiteral(" class=\"form-group\"");
                WriteLiteral(">\r\n        <div");
                WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");
                WriteLiteral(">\r\n\r\n            <button");
                WriteLiteral(" type=\"button\"");
                WriteLiteral(" class=\"btn btn-primary AddButtonsDiv\"");
                // The button type is "button", not "submit", so a click goes through
                // AddDatabaseUserSubmit, which can refuse before calling submit.
                WriteLiteral(" onclick=\"AddDatabaseUserSubmit();\"");
                WriteLiteral("><i");
                WriteLiteral(" class=\"fa fa-floppy-o\"");
                WriteLiteral("></i>&nbsp;&nbsp;");
                Write(ButtonString);
                WriteLiteral("</button>\r\n\r\n            <button");
                WriteLiteral(" type=\"button\"");
                WriteLiteral(" class=\"btn btn-white\"");
                WriteLiteral(" onclick=\" Layout.CloseModelDialog(); \"");
                WriteLiteral("><i");
                WriteLiteral(" class=\"fa fa-ban\"");
                WriteLiteral("></i>&nbsp;&nbsp;");
                Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "Cancel"));
                WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");
            }
            finally
            {
                // Disposing the MvcForm writes the closing form tag, so the script below is
                // emitted after the form rather than inside it.
                if (form != null)
                {
                    form.Dispose();
                }
            }
            WriteLiteral("<script");
            WriteLiteral(" type=\"text/javascript\"");
            // Validator parse reads the data-val attributes of this form so client validation
            // applies to it; jQuery unobtrusive validation does not parse forms added to the page
            // after load unless told to. When the checkbox is checked, the handler hides the user
            // picker, sets OwnerId to 0 and reloads details with no user; when it is unchecked,
            // the picker is shown again. On an autocomplete change, a chosen item with an id sets
            // OwnerId to that id and reloads details for it, while free text leaves OwnerId at 0.
            WriteLiteral(">\r\n    $.validator.unobtrusive.parse('#adddatabaseuser');\r\n\r\n    $(\"form#adddatabaseuser :checkbox#CreateForMe\").change(function() {\r\n        if (this.checked) {\r\n            $(\"form#adddatabaseuser div#usernamediv\").attr('hidden', 'hidden');\r\n            $(\"form#adddatabaseuser #OwnerId\").text();\r\n            $(\"form#adddatabaseuser #OwnerId\").val(0);\r\n            Database.GetListDetails();\r\n        } else {\r\n            $(\"form#adddatabaseuser div#usernamediv\").removeAttr('hidden');\r\n        }\r\n    });\r\n\r\n    $(\"form#adddatabaseuser #usernamediv #UserName[data-ac-url]\").on(\"autocompletechange\", function(event, ui) {\r\n        var userId = 0;\r\n        var userName = $(this).val();\r\n        if (ui.item && ui.item.id) {\r\n            userId = ui.item.id;\r\n            $(\"form#adddatabaseuser #OwnerId\").val(userId);\r\n            Database.GetListDetails(userId);\r\n        } else {\r\n            $(\"form#adddatabaseuser #OwnerId\").val(0);\r\n        }\r\n    });\r\n\r\n    if (");
            // The server-side id is written as a number literal into the script, so for id 7 the
            // browser evaluates "if (7 > 0)" and shows the read-only name block instead of the
            // text box.
            Write(base.Model.DatabaseUserId);
            // For the mysql provider, a DatabaseUserName longer than 15 characters shows an error
            // and aborts: 16 characters is blocked, 15 passes. The mssql provider gets no length
            // check here. Otherwise the form's submit is triggered, which the AJAX form attributes
            // handle.
            WriteLiteral(" > 0) {\r\n        $('form#adddatabaseuser div#newDbUser').attr(\"hidden\", \"hidden\");\r\n        $('form#adddatabaseuser div#exisitingdbUser').removeAttr(\"hidden\");\r\n    }\r\n\r\n    var AddDatabaseUserSubmit = function() {\r\n        var typeSubmit = $(\"form#adddatabaseuser #Provider\").val();\r\n       \r\n        if (typeSubmit == 'mysql') {\r\n            var namelength = $(\"form#adddatabaseuser #DatabaseUserName\").val();\r\n            var nameChar = namelength.length;\r\n            if (nameChar > 15) {\r\n                Alert.Error('");
            // The localized message is written between single quotes inside the JavaScript string
            // passed to Alert.Error.
            Write(BRARENEX.Web.Common.Localizer.T((System.Web.Mvc.HtmlHelper)base.Html, "database-users", "JS8"));
            WriteLiteral("');\r\n                return;\r\n            }\r\n        }\r\n        $(\"#adddatabaseuser\").submit();\r\n    };\r\n\r\n</script>");
        }
    }
}
