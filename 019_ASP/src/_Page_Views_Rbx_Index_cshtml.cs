namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.UI;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.WebPages;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models;
    using BRARENEX.Web.Models.Shared;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.WebPages.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Rbx/Index.cshtml")]
    public class _Page_Views_Rbx_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel> {

#line hidden

        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }

        public override void Execute() {

#line 2 "..\..\Views\Rbx\Index.cshtml"
Model.Title = Html.T("server-backup", "TH-ServerListing");
            
            #line default
            #line hidden

            
            #line 3 "..\..\Views\Rbx\Index.cshtml"
Model.BredCrums = new List<string>() { Html.T("server-backup", "Quick-Link1-ManageServers"), Html.T("server-backup", "Quick-Link1-MyServer") };
            
            #line default
            #line hidden

            
            #line 4 "..\..\Views\Rbx\Index.cshtml"
Model.Buttons = null;
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"RbxServersGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(">\r\n");

            
            #line 8 "..\..\Views\Rbx\Index.cshtml"
      Html.RenderAction("ListRbxServers", "Rbx");
            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    Servers.BindServersGrid($(\"#RbxServersGridContainer\"));\r\n</script>");

        }
    }
}
