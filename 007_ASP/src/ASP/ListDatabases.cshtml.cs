#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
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
    
    #line 1 "..\..\Views\Database\ListDatabases.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    using BRARENEX.Web.Models.Databases;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Database/ListDatabases.cshtml")]
    public class _Page_Views_Database_ListDatabases_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Databases.DatabasesModel>
    {
        public _Page_Views_Database_ListDatabases_cshtml()
        {
        }

        #line 1 "..\..\Views\Database\ListDatabases.cshtml"
        protected global_asax ApplicationInstance {
            get { return ((global_asax)(Context.ApplicationInstance)); }            
        }
        #line default

        public override void Execute()
{
WriteLiteral("\r\n");

            
            #line 5 "..\..\Views\Database\ListDatabases.cshtml"
  
    bool isAddNewRow = Convert.ToBoolean(Request.QueryString["refreshRow"]);
    bool isNewRow = Convert.ToBoolean(Request.QueryString["addNewRow"]);

    string gridViewName = "";
    if (isAddNewRow) {
        ViewBag.OneRow = Model.Databases.FirstOrDefault();
        gridViewName = isNewRow ? "GridRows" : "GridColumns";
    } else
        gridViewName = Model.CurrentPage > 1 ? "GridRows" : "Grid";

    List<GridColumns> gridCols = new List<GridColumns>();

    gridCols.Add(new GridColumns()
    {
        IsPrimary = true,
        ColName = "DatabaseId",
        DataCols = "DatabaseId,DatabaseName,WebsiteId,Provider"
    });

    gridCols.Add(new GridColumns()
        {
            DisplayName = Html.T("database","DatabaseName"),
            ColName = "DatabaseName"
        });

        if (!SessionObjects.IsClient){
            gridCols.Add(new GridColumns()
            {
                DisplayName = Html.T("database","OwnerName"),
                ColName = "OwnerName"
            });
        }
    

        gridCols.Add(new GridColumns()
        {
            DisplayName = Html.T("database","DatabaseType"),
            ColName = "DisplayDatabaseType",
            ColumnType = ColumnTypes.HtmlRaw,
            ColClass = "provider-td"
        });

        gridCols.Add(new GridColumns()
        {
            DisplayName = Html.T("database","AssociatedWebsite"),
            ColName = "WebsiteName"
        });

        gridCols.Add(new GridColumns()
        {
            DisplayName = Html.T("database","DatabaseSize"),
            ColName = "DiskSpaceUsage"
        });

        gridCols.Add(new GridColumns()
        {
            DisplayName = Html.T("database","Connectivity"),
            ColName = "InstanceName"
        });

        if (SessionObjects.IsHost){
            gridCols.Add(new GridColumns()
            {
                DisplayName = Html.T("database","ServerName"),
                ColName = "ServerName"
            });
        }

    

WriteLiteral("\r\n\r\n");

            
            #line 104 "..\..\Views\Database\ListDatabases.cshtml"
Write(Html.Partial(gridViewName, new GridModel 
 {
     Columns = gridCols,
     Data = new List<object>(Model.Databases), 
     PostbackUrl = Url.Action("ListDatabases", "Database"),
     NoRecordMessage = Html.T("database","NoRecordFound"),
     Pages = new GridPages { TotalRecords = Model.TotalRecords, CurPage = Model.CurrentPage, PageSize = Model.PageSize},
     Buttons = new List<ButtonModel>
            {
    
        new ButtonModel
            {
                Name =  "btnAssignDatabaseUser", 
                DisplayText = Html.T("database","Assign"),  
                Onclick = "Database.AssignUnassignDatabaseUsers(this);",
            },
        new ButtonModel
            {
                Name = "btnBackupDatabase",
                DisplayText = Html.T("database","BackupDatabase"),  
                Onclick = "Database.BackupDatabase(this);",
            },
        new ButtonModel
            {
                Name = "btnRestoreDatabase",
                DisplayText = Html.T("database","RestoreDatabase"),  
                Onclick = "Database.RestoreDatabase(this);",
            },
        new ButtonModel
            {
                Name =  "btnEditDatabase", 
                ShowIf = "Obj.Provider ==\"mssql\"",
                DisplayText = Html.T("database","EditDatabase"),  
                Onclick = "Database.EditDatabase(this);",
            },
        new ButtonModel
            {
                Name =  "btnShrinkDatabase", 
                ShowIf = "Obj.Provider == \"mssql\"",
                DisplayText = Html.T("database","ShrinkDatabase"),  
                Onclick = "Database.ShrinkDatabase(this);",
            },        
         new ButtonModel
            {
                Name =  "btnActionHistory", 
                DisplayText = Html.T("database","ActionHistory"),  
                Onclick = "Database.DatabaseActionHistory(this);",
            },
         new ButtonModel
            {
                Name =  "btnTestConnectivity", 
                DisplayText = Html.T("database","TestConnectivity"),  
                Onclick = "Database.TestConnectivity(this);",
            },
        new ButtonModel
            {
                Name = "btnDelDatabase",
                DisplayText = Html.T("database","DeleteDatabase"),  
                Onclick = "Database.DeleteDatabase(this);"
            }
    }, 
     CurSortField = Model.SortBy , 
     CurSortOrder = Model.SortOrder
 }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
