#pragma warning disable 1591

namespace ASP
{
    #line hidden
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
    
    #line 1 "..\..\Views\Database\ImportDatabases.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Database\ImportDatabases.cshtml"
    using BRARENEX.Web.Models.Databases;
    
    #line default
    #line hidden

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Database/ImportDatabases.cshtml")]
    public class _Page_Views_Database_ImportDatabases_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Databases.ImportDatabaseModel>
    {
        public _Page_Views_Database_ImportDatabases_cshtml()
        {
        }

        #line 1 "..\..\Views\Database\ImportDatabases.cshtml"
        protected global_asax ApplicationInstance {
            get { return ((global_asax)(Context.ApplicationInstance)); }            
        }
        #line default

        public override void Execute()
{

            
            #line 4 "..\..\Views\Database\ImportDatabases.cshtml"
      
        Model.Title = @Html.T("importdatabase","ImportDatabase");
        
            
            #line default
            #line hidden

            
            #line 7 "..\..\Views\Database\ImportDatabases.cshtml"
Model.BredCrums = new List<string>() { @Html.T("importdatabase","Virtualization"), @Html.T("importdatabase", "ImportDatabase") }; 
            
            #line default
            #line hidden

            
            #line 11 "..\..\Views\Database\ImportDatabases.cshtml"
  
    AjaxOptions ajaxOpts = new AjaxOptions()
    {
        HttpMethod = "Post",
        InsertionMode = InsertionMode.Replace,
        UpdateTargetId = "importDatabasecontainer",
        OnBegin = "Layout.Loading(true);",
        OnComplete = "Layout.Loading(false);",
    }; 

            
            #line default
            #line hidden
WriteLiteral("\r\n<div id=\"importDatabasecontainer\">\r\n");

            
            #line 20 "..\..\Views\Database\ImportDatabases.cshtml"
   
    using (Ajax.BeginForm("ImportDatabaseDetails", "Database", null, ajaxOpts, new { @class = "form-horizontal", name = "importdatabases2", id = "importdatabases2" }))
    {
        Write(Html.AntiForgeryToken());
        
            
            #line default
            #line hidden
            
            #line 23 "..\..\Views\Database\ImportDatabases.cshtml"
   Write(Html.Hidden("OwnerId", SessionObjects.ConditionLoginedUserId));

            
            #line default
            #line hidden
WriteLiteral("    <div id=\"usernamecheckboxdiv\">\r\n");

WriteLiteral("        ");

            
            #line 25 "..\..\Views\Database\ImportDatabases.cshtml"
   Write(SharedHelpers.RenderFormRowCheckBox(Html.T("importdatabase","Owner"), Html.CheckBox("CreateForMe", true, new { @checked = "false" }), null, false, Html.T("importdatabase","CreateForMe")));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n");

WriteLiteral("    <div id=\"usernamediv\" hidden=\"hidden\">\r\n");

WriteLiteral("        ");

            
            #line 28 "..\..\Views\Database\ImportDatabases.cshtml"
   Write(SharedHelpers.RenderFormRow("",
      Html.AutocompleteFor<ImportDatabaseModel, string>(x => x.UserName, "GetAllUsers", "User", "importdatabases2", 
            @Html.T("mail-domain", "userautocomptext"), "mandatory"), Html.ValidationMessageFor(x => x.UserName)));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n");

WriteLiteral("    <div class=\"hr-line-dashed\"></div>\r\n");

WriteLiteral("    <div class=\"form-group\">\r\n        <div class=\"col-sm-8 col-sm-offset-4\">\r\n            <button type=\"submit\" class=\"btn btn-primary\" onclick=\"return Database.ValidateUser();\">" +
            "");

            
            #line 32 "..\..\Views\Database\ImportDatabases.cshtml"
                                                                                                 Write(Html.T("vlan-manager","Next"));

            
            #line default
            #line hidden
WriteLiteral("&nbsp;&nbsp;<i class=\"fa fa-angle-double-right\"></i></button>\r\n            <button " +
"type=\"button\" class=\"btn btn-white\" onclick=\" Layout.CloseModelDialog(); \"><i class" +
"=\"fa fa-ban\"></i>&nbsp;&nbsp;");

            
            #line 33 "..\..\Views\Database\ImportDatabases.cshtml"
                                                                                           Write(Html.T("importdatabase","Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");

            
            #line 35 "..\..\Views\Database\ImportDatabases.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n<script type=\"text/javascript\">\r\n    $.validator.unobtrusive.parse(\'#importd" +
"atabases2\');\r\n\r\n    $(\"form#importdatabases2 :checkbox#CreateForMe\").change(function" +
" () {\r\n        if (this.checked) {\r\n            $(\"form#importdatabases2 div#userna" +
"medi" +
"v\").attr(\'hidden\', \'hidden\');\r\n            $(\"form#importdatabases2 #OwnerId\").text();\r" +
"\n            $(\"form#importdatabases2 #OwnerId\").val(0);\r\n\r\n        } else {\r\n        " +
"    $(\"form#importdatabases2 div#usernamediv\").removeAttr(\'hidden\');\r\n        }\r\n    " +
"});\r\n\r\n    $(\"form#importdatabases2 #usernamediv #UserName[data-ac-url]\").on(\"autoco" +
"mplete" +
"change\", function (event, ui) {\r\n        var userId = 0;\r\n        var userName = $(th" +
"is)." +
"val();\r\n        if (ui.item && ui.item.id) {\r\n            userId = ui.item.id;\r\n    " +
"        $(\"form#importdatabases2 #OwnerId\").val(userId);\r\n            Database.GetLi" +
"stDet" +
"ails(userId);\r\n        } else {\r\n            $(\"form#importdatabases2 #OwnerId\").val(0" +
");" +
"\r\n        }\r\n    });\r\n\r\n</script>");

        }
    }
}
#pragma warning restore 1591
