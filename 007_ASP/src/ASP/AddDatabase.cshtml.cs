/*
 * Renders the add-database form as Razor page output, typed on DatabaseModel, and posts it by Ajax
 * to the SetDatabase action of the Database controller. Execute first sets the title and
 * breadcrumbs on the model and builds the Ajax options. It then writes the fields, in order:
 * provider, server, instance, sizes, name, website and users. A closing inline script wires the
 * client behaviour: validation, provider switching, website selection and completion handling. The
 * WebSiteDashBoard flag drives three linked choices: the completion callback, the hidden
 * WebsiteName field and which website block the script shows.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Common.Helpers;
    using BRARENEX.Web.Models.Shared;
    
    #line 1 "..\..\Database\AddDatabase.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Database\AddDatabase.cshtml"
    using BRARENEX.Web.Models.Databases;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Database\AddDatabase.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Database\AddDatabase.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "..\..\Database\AddDatabase.cshtml"
    
    #line default
    #line hidden
    #line 7 "..\..\Database\AddDatabase.cshtml"
    
    #line default
    #line hidden
    #line 8 "..\..\Database\AddDatabase.cshtml"
    
    #line default
    #line hidden
    using AjaxOptions = System.Web.Mvc.Ajax.AjaxOptions;

    /// <summary>
    /// A view page whose Model is a DatabaseModel. Execute both reads the model and writes to it
    /// (Title, BredCrums) before any markup is output.
    /// </summary>
    public class _Page_Views_Database_AddDatabase_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Databases.DatabaseModel>
    {
        public _Page_Views_Database_AddDatabase_cshtml()
        {
        }
        /// <summary>
        /// Casts the running application object to global_asax. If the context's application
        /// instance is some other type, the cast throws InvalidCastException.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the whole page in document order. Write HTML-encodes values that are not already
        /// HTML strings, while WriteLiteral outputs its text unchanged.
        /// </summary>
        public override void Execute()
        {

#line 1 "..\..\Database\AddDatabase.cshtml"
  
    Model.Title = Localizer.T(Html, "database", "TH-AddDatabase");
    // The breadcrumb trail holds two localized entries: the database management link first, then
    // this page's own title.
    List<string> breadCrums = new List<string>{
        Localizer.T(Html, "database", "Quick-Link1-ManageDatabase"),
        Localizer.T(Html, "database", "TH-AddDatabase")
    };
    Model.BredCrums = breadCrums;
    // OnBegin turns the loading indicator on. OnComplete is chosen by the dashboard flag: true
    // gives "AddCompleteClose", the handler defined in the script below; false just turns loading
    // off. In dashboard mode the success and error messages come from that handler.
    AjaxOptions option = new AjaxOptions
    {
        HttpMethod = "Post",
        InsertionMode = InsertionMode.Replace,
        OnBegin = "Layout.Loading(true);",
        OnComplete = Model.WebSiteDashBoard ? "AddCompleteClose" : "Layout.Loading(false);"
    };


#line default
#line hidden
WriteLiteral("\r\n\r\n");

            
            #line 30 "..\..\Database\AddDatabase.cshtml"
 // The using block disposes the form helper at the closing brace, which writes the closing form
 // tag. The script below therefore sits outside the form.
 using (Ajax.BeginForm("SetDatabase", "Database", null, option, new { @class = "form-horizontal", name = "adddatabase", id = "adddatabase" }))
{
    // The anti-forgery token is written into the form, so it is posted with the fields.
    Write(Html.AntiForgeryToken());
    // The hidden WebsiteName is written only in dashboard mode with a positive WebsiteId. This is
    // the same condition under which the closing script hides the autocomplete textbox and shows
    // the fixed label instead.
    if (Model.WebSiteDashBoard && Model.WebsiteId > 0)
    {
        Write(Html.HiddenFor(m => m.WebsiteName));
    }
    // These hidden fields carry OwnerId, DatabaseId, WebsiteId and the dashboard flag back in the
    // post. WebsiteId is later rewritten on the client by the autocomplete handler.
    Write(Html.HiddenFor(m => m.OwnerId));
    Write(Html.HiddenFor(m => m.DatabaseId));
    Write(Html.HiddenFor(m => m.WebsiteId));
    Write(Html.HiddenFor(m => m.WebSiteDashBoard));

#line default
#line hidden
WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 38 "..\..\Database\AddDatabase.cshtml"
   Write(Localizer.T(Html, "database", "Serversinfo"));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </h3>\r\n");

            
            #line 40 "..\..\Database\AddDatabase.cshtml"
// The provider dropdown posts "mssql" or "mysql" as Provider. Its onchange calls DbTypeChange,
// which is assigned in the closing script; that script has run by the time a user can change the
// selection.
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database", "SelectProvider"), Html.DropDownList("Provider",
    new List<SelectListItem>
        {
                new SelectListItem
                    {
                        Text = Localizer.T(Html, "database", "SqlServer"),
                        Value = "mssql"
                    },
                new SelectListItem
                    {
                        Text = Localizer.T(Html, "database", "MySql"),
                        Value = "mysql"
                    }
        }, new { onchange = "DbTypeChange();", @class = "form-control mandatory" }), null, false));

            
            #line default
            #line hidden
WriteLiteral("    <div");

WriteLiteral(" class=\"ServersInfo\"");

WriteLiteral(">\r\n        \r\n");

WriteLiteral("        ");

            
            #line 54 "..\..\Database\AddDatabase.cshtml"
   // The server combobox request is fixed to the databaseserver role, the mssql provider and
   // configured servers only. Both OnChange and OnComplete call Database.GetDatabaseInstance, so
   // it runs once the list has loaded and again on each pick.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database", "SelectServers"), Html.Partial("AsyncCombobox", new AsyncComboboxModel
    {
        Id = "ServerRoleId",
        Name = "ServerRoleId",
        Url = Url.Action("GetAllServersCombo", "Servers") + "?serverRole=databaseserver&ProviderName=mssql&configuredOnly=true",
        OnChange = "Database.GetDatabaseInstance();",
        OnComplete = "Database.GetDatabaseInstance();",
        CssClass = "form-control-min mandatory",
        NoRecordFound = Localizer.T(Html, "database", "NoConfiguredServerFound")
    }), null, true));

            
            #line default
            #line hidden
WriteLiteral("\r\n        \r\n    </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" id=\"dbInstanceDetails\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 67 "..\..\Database\AddDatabase.cshtml"
                          Write(Localizer.T(Html, "database", "SelectDatabaseInstance"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n            <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"control-container\"");

// The instance select is written with no options. The server side of this page adds none, so its
// choices come only from client script.
WriteLiteral(">\r\n                    <select");

WriteLiteral(" id=\"InstanceName\"");

WriteLiteral(" name=\"InstanceName\"");

WriteLiteral(" class=\"form-control mandatory\"");

WriteLiteral("></select>\r\n                </span>\r\n");

WriteLiteral("                ");

            
            #line 71 "..\..\Database\AddDatabase.cshtml"
           // The select's name matches the model's InstanceName property, so model errors for that
           // property appear beside it.
           Write(Html.ValidationMessageFor(model => model.InstanceName));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"mssqldbinfo\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 76 "..\..\Database\AddDatabase.cshtml"
   // The custom-resources dropdown starts with a single localized entry. At page load the closing
   // script calls Database.LoadUserCResources with the owner id, and the dropdown's onchange calls
   // Database.CResourceChange with the element itself.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database", "CustomResources"), Html.DropDownList("CResourceId",
        new List<SelectListItem>
        {
             new SelectListItem
            {
                Text = Localizer.T(Html, "database", "JS1")
            }
        }, new { onchange = "Database.CResourceChange(this);", @class = "form-control" }), null, false));

            
            #line default
            #line hidden
WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"DatabaseInfo\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" id=\"DatabaseCustomSettings\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 91 "..\..\Database\AddDatabase.cshtml"
           // The page script puts 100 into the data and log size inputs that render empty; a model
           // value bound here stays.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database", "DataFileSize"), Html.UnlimitedTextBoxFor(model => model.DataFileSize), Html.ValidationMessageFor(model => model.DataFileSize), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 92 "..\..\Database\AddDatabase.cshtml"
           // Same pattern as the data file size row. The closing script defaults both rows when
           // they render empty.
           Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database", "LogFileSize"), Html.UnlimitedTextBoxFor(model => model.LogFileSize), Html.ValidationMessageFor(model => model.LogFileSize), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 97 "..\..\Database\AddDatabase.cshtml"
   Write(Localizer.T(Html, "database", "Generalinfo"));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </h3>\r\n");

            
            #line 99 "..\..\Database\AddDatabase.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database", "DatabaseName"), Html.TextBoxFor(model => model.DatabaseName, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.DatabaseName), true));

            
            #line default
            #line hidden
WriteLiteral("    <div");

WriteLiteral(" id=\"websiteNameTextboxdiv\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 101 "..\..\Database\AddDatabase.cshtml"
   // The autocomplete for WebsiteName is tied to the form named adddatabase. The closing script
   // binds to #WebsiteName carrying a data-ac-url attribute inside that form.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database", "AssociatedWebsite"),
                                                              Html.AutocompleteFor(model => model.WebsiteName, "GetAllWebsites", "Websites",
                                                                                   "adddatabase", Localizer.T(Html, "database", "websiteautocomptext"), "mandatory"),
                                                              Html.ValidationMessageFor(model => model.WebsiteName), true));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" id=\"websiteNameLabeldiv\"");

WriteLiteral(" hidden=\"hidden\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 104 "..\..\Database\AddDatabase.cshtml"
   // This label block starts hidden and is shown by the closing script only in dashboard mode with
   // a positive WebsiteId.
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "database", "AssociatedWebsite"), BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.WebsiteName, string.Empty), null, false));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group \"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 106 "..\..\Database\AddDatabase.cshtml"
                                               Write(Localizer.T(Html, "database", "SelectDatabaseUsers"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" id=\"addDBDBUsersList\"");

WriteLiteral(" class=\"table-responsive fixed-scroll-in-modal\"");

WriteLiteral(">\r\n");

            
            #line 108 "..\..\Database\AddDatabase.cshtml"
                   // RenderAction runs the child action and writes its output straight into the
                   // users list container at this point in the page.
                   Html.RenderAction("ListDatabaseUsersPartialView", "Database");

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right m-t-xs m-r-md clearfix\"");

// type="button" keeps this button from submitting the form; it only calls Database.NewDbUser.
WriteLiteral(" onclick=\"Database.NewDbUser();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 115 "..\..\Database\AddDatabase.cshtml"
                                                                                                        Write(Localizer.T(Html, "database", "NewUser"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n    </div> \r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"submit\"");

// When Database.ValidateDBName returns false, the onclick returns false and the browser cancels
// the submit, so no Ajax post starts.
WriteLiteral(" onclick=\"return (Database.ValidateDBName(this))\"");

WriteLiteral(" class=\"btn btn-primary AddButtonsDiv\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 120 "..\..\Database\AddDatabase.cshtml"
                                                                                                                                                                                 Write(Localizer.T(Html, "database", "AddDatabase"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

// The Cancel button is also type="button", so closing the dialog never posts the form.
WriteLiteral(" onclick=\" Layout.CloseModelDialog(); \"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 121 "..\..\Database\AddDatabase.cshtml"
                                                                                                                                                                                                                          Write(Localizer.T(Html, "database", "Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");

            
            #line 123 "..\..\Database\AddDatabase.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("<script");

WriteLiteral(" type=\"text/javascript\"");

// Parsing the form's unobtrusive validation attributes here puts the client-side rules in place
// before the user can submit.
WriteLiteral(">\r\n    $.validator.unobtrusive.parse('#adddatabase');\r\n\r\n    Database.LoadUserC" +
"Resources(");

            
            #line 130 "..\..\Database\AddDatabase.cshtml"
                 // OwnerId is written into the script as a bare argument, not a quoted string, so
                 // it has to render as a valid script literal.
                 Write(Model.OwnerId);

            
            #line default
            #line hidden
// When the website autocomplete changes, WebsiteId is set to the chosen item's id, or to 0 if the
// text matches no list item; the user list is then refreshed. For example, choosing an item with
// id 42 posts WebsiteId 42, while free text posts 0. DbTypeChange shows the MSSQL block for
// "mssql" and hides it otherwise, and reloads servers in both cases. AddCompleteClose uses the
// response's IsSuccess: on success it closes the dialog, refreshes the website list and shows
// status 1; otherwise it shows status 0. Both cases show ErrorDescription.
WriteLiteral(");\r\n    \r\n    $(\"form#adddatabase #WebsiteName[data-ac-url]\").on(\"autocompletecha" +
"nge\", function(event, ui) {\r\n        var websiteId = 0;\r\n        var websiteNam" +
"e = $(this).val();\r\n        if (ui.item && ui.item.id) {\r\n            website" +
"Id = ui.item.id;\r\n            $(\"form#adddatabase #WebsiteId\").val(websiteId" +
");\r\n        } else {\r\n            $(\"form#adddatabase #WebsiteId\").val(0);\r\n  " +
"      }\r\n        Database.GetDatabaseUserListDetails();\r\n    });\r\n\r\n    var" +
" DbTypeChange = function() {\r\n        var selectValue = $(\"form#adddatabase s" +
"elect#Provider\").val();\r\n        if (selectValue == \'mssql\') {\r\n            " +
"$(\"form#adddatabase div.mssqldbinfo\").removeAttr(\'hidden\');\r\n            Da" +
"tabase.GetDatabaseServers();\r\n        } else {\r\n            $(\"form#adddatab" +
"ase div.mssqldbinfo\").attr(\'hidden\', \'hidden\');\r\n            Database.GetDat" +
"abaseServers();\r\n        }\r\n    };\r\n\r\n\r\n    AddCompleteClose = function (s" +
"ender) {\r\n        if (sender.responseJSON.IsSuccess) {\r\n            Layout.C" +
"loseModelDialog();\r\n            Layout.RefreshWidget(\"#websiteListContainer" +
"\");\r\n            Layout.Loading(false);\r\n            Layout.ShowMainStatusMs" +
"g(1, sender.responseJSON.ErrorDescription);\r\n        } else {\r\n            La" +
"yout.Loading(false);\r\n            Layout.ShowMainStatusMsg(0, sender.response" +
"JSON.ErrorDescription);\r\n        }\r\n    };\r\n\r\n    if (\"");

            
            #line 179 "..\..\Database\AddDatabase.cshtml"
     // A C# bool renders as "True" or "False", so the script compares against the string "True".
     // WebsiteId is written as a bare number. For example, true with 7 renders if ("True"=="True"
     // && 7 > 0).
     Write(Model.WebSiteDashBoard.ToString());

            
            #line default
            #line hidden
WriteLiteral("\"==\"True\" && ");

            
            #line 179 "..\..\Database\AddDatabase.cshtml"
                                                                                          Write(Model.WebsiteId);

            
            #line default
            #line hidden
// When that test passes, the fixed website label is shown and the autocomplete block is hidden.
// This matches the hidden WebsiteName field written inside the form.
WriteLiteral(" > 0) {\r\n        $(\"form#adddatabase div#websiteNameLabeldiv\").removeAttr(\'" +
"hidden\');\r\n        $(\"form#adddatabase div#websiteNameTextboxdiv\").attr(\'hidd" +
"en\', \'hidden\');\r\n    };\r\n\r\n    $(\"#adddatabase #DatabaseCustomSettings #DataF" +
"ileSize input#DataFileSize[value='']\").val(100);\r\n    $(\"#adddatabase #DatabaseCustomS" +
"ettings #LogFileSize input#LogFileSize[value='']\").val(100);\r\n\r\n</script>");

        }
    }
}
#pragma warning restore 1591
