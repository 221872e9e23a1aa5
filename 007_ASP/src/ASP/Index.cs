/*
 * Two Razor view pages render the database management screen. The first page sets the title and
 * breadcrumbs on its TemplateModel. It then registers four named sections: the add buttons, a
 * quick search box, advanced search filters and a stats placeholder. Next it writes a grid
 * container, fills it with the output of the ListDatabases action on the Database controller, and
 * runs a script that binds that container. The second page renders a DatabaseUserModel's database
 * names as table rows with checkboxes, or a single message row when there are none. Visible text
 * comes from Localizer.T, called with the Html helper, a resource group and a key.
 */
namespace ASP
{
    using System;
    
    #line 1 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 2 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
    using BRARENEX.Web;
    
    #line default
    #line hidden
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models;
    
    #line 1 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;
    
    #line 3 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
    
    #line default
    #line hidden
    
    /// <summary>
    /// Index page typed to the shared TemplateModel, so its body can change the same model instance
    /// it was given.
    /// </summary>
    public class _Page_Views_Database_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel>
    {
        public _Page_Views_Database_Index_cshtml()
        {
        }
        /// <summary>
        /// Casts the current request's application object to global_asax; an InvalidCastException
        /// follows if the running application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Runs top to bottom: model edits, then section registrations, then the body markup and
        /// the inline child action, in that order.
        /// </summary>
        public override void Execute()
        {
            
            #line 6 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
  
    // Changes the model instead of writing output, so nothing appears at this point in the page
    // body.
    Model.Title = Localizer.T(Html, "database", "Quick-Link1-ManageDatabases");

    // Two localized crumbs from the "database" group, kept in list order.
    Model.BredCrums = new List<string> { Localizer.T(Html, "database", "Quick-Link1-Database"), Localizer.T(Html, "database", "Quick-Link2-Database" ) };

#line default
#line hidden
WriteLiteral("\r\n");

// The lambda is stored, not run, here; it writes its markup only when the layout renders the
// "ListButtons" section.
DefineSection("ListButtons", () => {

WriteLiteral(@"
    <div class=""btn-group btn-primary-with-caret"">
        <button type=""button"" class=""btn btn-primary btn-xs"" onclick=""Database.AddDatabase(this); ""><i class=""fa fa-plus""></i>&nbsp;&nbsp;");


#line 14 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                                                                                    Write(Localizer.T(Html, "database", "AddDatabaseButton")); 

// The second button only opens the dropdown; its caret is labelled by a screen-reader-only
// localized span.
WriteLiteral("</button>\r\n\r\n        <button type=\"button\" class=\"btn btn-primary btn-xs\" data-toggle=\"dro" +
"pdown\">\r\n            <span class=\"caret\"></span>\r\n            <span class=\"sr" +
"-only\">\r\n");

WriteLiteral("                ");


#line 20 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
           Write(Localizer.T(Html, "generic-grid", "ToggleMore"));

#line default
#line hidden
// The dropdown menu is pinned to the right edge through inline right and left styles. Its links
// use javascript:void(0) so clicking runs only the onclick handler.
WriteLiteral(@"
            </span>
        </button>
        <ul class=""dropdown-menu"" role=""menu"" style=""right: 0; left: auto"">
            <li><a href=""javascript:void(0);"" onclick=""Database.AddDatabaseUser(this); "">");


#line 23 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                                                                                    Write(Localizer.T(Html, "database-users", "AddDatabaseButton")); 

WriteLiteral("</a></li>\r\n            <li><a href=\"javascript:void(0);\" onclick=\"Database.DatabaseUsers(" +
"this); \">");


#line 24 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                                                                               Write(Localizer.T(Html, "database-users", "Databaseusersbutton")); 

WriteLiteral("</a></li>\r\n        </ul>\r\n    </div>\r\n");


});

WriteLiteral("\r\n");

// Quick search box, again deferred until the layout renders the section.
DefineSection("SimpleSearchSection", () => {

WriteLiteral("\r\n\r\n    <input class=\"form-control searchText\" type=\"text\"");

// Builds the placeholder attribute from one non-literal part (the false flag), so the localized
// text is HTML-encoded inside the quotes.
WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 1414)
, Tuple.Create("\"", 1465)

#line 31 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
, Tuple.Create(Tuple.Create("", 1428), Tuple.Create<System.Object, System.Int32>(Localizer.T(Html, "database", "SearchDatabase")

#line default
#line hidden
, 1428), false)
);

// The field's id and name are both DatabaseName, so a form submit sends the typed text under that
// key.
WriteLiteral(" onfocus=\"Layout.ShowHideAdvSearch(this, 2);\" id=\"DatabaseName\" value=\"\" name=\"D" +
"atabaseName\">\r\n");


});

WriteLiteral("\r\n");

// Advanced filters: a provider select plus website and owner text boxes, each named so a submit
// sends Provider, WebsiteName and OwnerName.
DefineSection("AdvSearchSection", () => {

WriteLiteral("\r\n\r\n    <div class=\"form-group\">\r\n        <div class=\"col-sm-4 control-label\">\r\n" +
"");

WriteLiteral("            ");


#line 41 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
       Write(Localizer.T(Html, "database", "DatabaseType"));

#line default
#line hidden
WriteLiteral("\r\n        </div>\r\n        <div class=\"col-sm-8\">\r\n");

// The first option has an empty value and is preselected, so leaving it unchanged submits Provider
// as an empty string.
WriteLiteral("                <select id=\"Provider\" name=\"Provider\" class=\"form-control \">\r\n        " +
"            <option selected=\"\" value=\"\">\r\n                        - - ");


#line 45 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                       Write(Localizer.T(Html, "database", "All"));

#line default
#line hidden
// Option values are fixed strings ("mysql", "mssql"); only the visible labels are localized.
WriteLiteral(" - -\r\n                    </option>\r\n                    <option value" +
"=\"mysql\">\r\n");

WriteLiteral("                        ");


#line 47 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                   Write(Localizer.T(Html, "database", "MySql"));

#line default
#line hidden
WriteLiteral("\r\n                    </option>\r\n                    <option value=\"mssql" +
"\">\r\n");

WriteLiteral("                        ");


#line 49 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                   Write(Localizer.T(Html, "database", "SqlServer"));

#line default
#line hidden
WriteLiteral("\r\n                    </option>\r\n                </select>\r\n");

WriteLiteral("\r\n        </div>\r\n    </div>\r\n<div class=\"form-group\">\r\n    <div class=\"col-sm-4 " +
"control-label\">");


#line 54 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                           Write(Localizer.T(Html, "database", "WebsiteName"));

#line default
#line hidden
WriteLiteral("</div>\r\n    <div class=\"col-sm-8\">\r\n        <input type=\"text\" id=\"WebsiteName" +
"\" name=\"WebsiteName\" class=\"form-control\">\r\n    </div>\r\n</div>\r\n    <div cla" +
"ss=\"form-group\">\r\n        <div class=\"col-sm-4 control-label\">");


#line 58 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                                       Write(Localizer.T(Html, "database", "OwnerName"));

#line default
#line hidden
WriteLiteral("</div>\r\n        <div class=\"col-sm-8\">\r\n            <input type=\"text\" id=\"Owner" +
"Name\" name=\"OwnerName\" class=\"form-control\">\r\n        </div>\r\n    </div>\r\n    " +
"\r\n\r\n");


});

WriteLiteral("\r\n");

// The stats block holds only a spinner and a loading text; the data-* attributes carry the request
// details for client script to pick up.
DefineSection("StatsSection", () => {

WriteLiteral("\r\n   <div id=\"StatsDiv\" data-url=");


#line 68 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                            // Url.Action produces the route URL of GetResourcesStats on the
                            // Resources controller.
                            Write(Url.Action("GetResourcesStats", "Resources"));

#line default
#line hidden
WriteLiteral(" data-serverrole=\"");


#line 68 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                                                                                              Write("DATABASESERVER");

#line default
#line hidden
WriteLiteral("\" data-param=\"");


#line 68 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                                                                                                                                     // A comma-separated list of four stat keys, written
                                                                                                                                     // as one fixed string.
                                                                                                                                     Write("sqlserverdb,mysqldb,sqlmaxlogfilesize,sqlmaxdatafilesize");

#line default
#line hidden
WriteLiteral("\">\r\n    <i class=\"fa fa-spinner fa-spin\"></i>");


#line 69 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
                                                   Write(Localizer.T(Html, "database", "Loading.."));

#line default
#line hidden
WriteLiteral("\r\n</div>\r\n");


});

// The body markup starts here, outside any section, so it goes into the layout's main body.
WriteLiteral("\r\n\r\n<div id=\"DatabaseGridContainer\" class=\"GridContainer\">\r\n");


#line 74 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\Index.cshtml"
// RenderAction runs the child action now and writes its output straight into the page inside the
// container, before the closing div below.
Html.RenderAction("ListDatabases", "Database");

#line default
#line hidden
// The script comes after the container's closing tag, so the jQuery selector finds the element
// when the script runs.
WriteLiteral(@"
</div>

<script>
    Database.BindDatabaseGrid($(""#DatabaseGridContainer""));
</script>
");


        }
    }
}
namespace ASP
{
    using System;
    
    #line 1 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 2 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
    using BRARENEX.Web;
    
    #line default
    #line hidden
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models;
    
    #line 4 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
    using BRARENEX.Web.Models.Databases;
    
    #line default
    #line hidden
    using System.Web.WebPages.Html;
    
    #line 3 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
    
    #line default
    #line hidden
    
    /// <summary>
    /// Partial page that lists database names; it reads only DatabaseList from its model.
    /// </summary>
    public class _Page_Views_Database_ListDatabasesPartialView_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Databases.DatabaseUserModel>
    {
        public _Page_Views_Database_ListDatabasesPartialView_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes one table whose body is either one row per name or one message row.
        /// </summary>
        public override void Execute()
        {
WriteLiteral("<table class=\"table table-striped\">\r\n    <thead>\r\n        <tr>\r\n           " +
" <th colspan=\"2\">\r\n");

WriteLiteral("                ");


#line 11 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
           Write(Localizer.T(Html, "database-users", "DatabaseName"));

#line default
#line hidden
WriteLiteral("\r\n            </th>\r\n        </tr>\r\n    </thead>\r\n    <tbody>\r\n");


#line 16 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
 // Null and empty lists both fall to the else branch. For example, a list of two names gives two
 // rows, and an empty list gives one message row.
 if (Model.DatabaseList != null && Model.DatabaseList.Count > 0)
{
    // Index-based loop so the same element can be read for both the checkbox value and the visible
    // text.
    for (int i = 0; i < Model.DatabaseList.Count; i++)
    {

#line default
#line hidden
// Every checkbox shares the name DatabaseList, so a form submit sends each checked box's value
// under that single key.
WriteLiteral("                    <tr>\r\n                        <td style=\"width: 1" +
"0px;\">\r\n                            <input name=\"DatabaseList\" id=\"Databa" +
"seList\" type=\"checkbox\"");

// The value attribute is the database name itself, encoded because the part is marked non-literal.
WriteAttribute("value", Tuple.Create(" value=\"", 644)
, Tuple.Create("\"", 674)

#line 21 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
, Tuple.Create(Tuple.Create("", 652), Tuple.Create<System.Object, System.Int32>(Model.DatabaseList[i]

#line default
#line hidden
, 652), false)
);

WriteLiteral(" />\r\n                        </td>\r\n                        <td style=\"" +
"padding-left: 0px;\">\r\n");

WriteLiteral("                           ");


#line 24 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
                      // Write HTML-encodes the name before it is shown in the second cell.
                      Write(Model.DatabaseList[i]);

#line default
#line hidden
WriteLiteral("\r\n                        </td>\r\n                    </tr>\r\n");


#line 27 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
    }
}
else
{

#line default
#line hidden
// Message row shown when there are no names; its single cell has no colspan, unlike the two-column
// header.
WriteLiteral("                <tr>\r\n                    <td>\r\n");

WriteLiteral("                        ");


#line 31 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
                   Write(Localizer.T(Html, "database-users", "databasemessage"));

#line default
#line hidden
WriteLiteral("\r\n                    </td>\r\n                </tr>\r\n");


#line 34 "K:\Project\cPanel\v2.5\ControlPanel\Views\Database\ListDatabasesPartialView.cshtml"
}

#line default
#line hidden

// Closes the tbody and table on both branches.
WriteLiteral("\r\n    </tbody>\r\n</table>");


        }
    }
}
