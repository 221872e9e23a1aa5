    /*
     * Renders the system services list page. It first fills the shared template model's title and
     * breadcrumbs, then defines a ListTitle section that holds a server picker. It then embeds the
     * service grid by running the ListServices action with an empty serverIp. A client script
     * binds the grid once on the outer container. When the picker changes, the script reloads that
     * container from the same ListServices action with the chosen serverIp, and shows the layout's
     * loading state while the request runs.
     */
    #pragma warning disable 1591

    namespace ASP {
        using System;
        using System.Collections.Generic;
        using System.Web;
        using System.Web.Security;
        using System.Web.UI;
        using System.Web.UI.HtmlControls;
        using System.Web.UI.WebControls;
        using System.Web.UI.WebControls.WebParts;
        using System.Web.Routing;
        using System.Web.Mvc;
        using System.Web.Mvc.Ajax;
        using System.Web.Mvc.Html;
        using System.Web.WebPages;
        using BRARENEX.Web;
        using BRARENEX.Web.Models.Shared;
        
        
        #line 2 "..\..\Modules\Core\Views\SystemServices\Index.cshtml"
        using BRARENEX.Web.Common;
        
        #line default
        #line hidden
        using BRARENEX.Web.Models.Shared;
        using BRARENEX.Web.Common;
        using BRARENEX.Web;
        using System.Collections.Generic;
        
        #line 4 "..\..\Modules\Core\Views\SystemServices\Index.cshtml"
        using BRARENEX.Web.Controllers;
        
        #line default
        #line hidden
        using ASP;
        
        public class _Page_Views_SystemServices_Index_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Shared.TemplateModel> {
            public _Page_Views_SystemServices_Index_cshtml() {
            }
            
            /// <summary>
            /// Casts the current request's application instance to global_asax; an application
            /// object of any other type makes the cast throw InvalidCastException.
            /// </summary>
            protected global_asax ApplicationInstance {
                get {
                    return ((global_asax)(this.Context.ApplicationInstance));
                }
            }
            
            public override void Execute() {
#line 7 "..\..\Modules\Core\Views\SystemServices\Index.cshtml"
  
    // Title and breadcrumbs are localized strings looked up under the system-services group, and
    // they are set at the start of Execute, before any section or markup is written.
    Model.Title = Localizer.T(this.Html, "system-services", "TH-Services");
    Model.BredCrums = new List<string>() {
        Localizer.T(this.Html,"system-services","Quick-Link1-list-services"),
        Localizer.T(this.Html,"system-services","Quick-Link2-list-services")          
    };
    // Setting Buttons to null leaves the template model with no button list for this page.
    Model.Buttons = null;

#line default
#line hidden
WriteLiteral("\r\n\r\n");

// ListButtons is defined even though its body emits only line breaks.
DefineSection("ListButtons", () => {

WriteLiteral("\r\n\r\n");

});

WriteLiteral("\r\n");

DefineSection("ListTitle", () => {

WriteLiteral("\r\n\r\n    <div class=\"pull-right list-title-action\">\r\n        <table>\r\n            <tr>\r\n                <td>\r\n                    <label class=\"m-t-xs\">");

#line 28 "..\..\Modules\Core\Views\SystemServices\Index.cshtml"
                                     Write(Localizer.T(this.Html,"system-services","SelectServer"));

#line default
#line hidden
WriteLiteral("</label>\r\n                </td>\r\n                <td>\r\n");

WriteLiteral("                    ");

#line 31 "..\..\Modules\Core\Views\SystemServices\Index.cshtml"
               // The combobox loads its options from GetAllSecondaryServers with credentialType
               // iaas. SelValue is empty and DefaultText is Primary, so the first selection shows
               // Primary with an empty value, matching the empty serverIp used for the first grid
               // render below. OnChange calls HandleServerChange, defined in the script at the end
               // of the page.
               Write(Html.Partial("AsyncCombobox", new AsyncComboboxModel() {
                             Id = "ServerIp",
                             Name = "ServerIp",
                             Url = Url.Action("GetAllSecondaryServers", "SystemServices", new { credentialType = "iaas" }),
                             SelValue ="",
                             OnChange = "HandleServerChange(this);",
                             IsDisabled = false,
                             DefaultText = "Primary"
                         }
                     ));

#line default
#line hidden
WriteLiteral("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    </div>\r\n");

});

WriteLiteral("\r\n<div id=\"ServicesGridContainer\" class=\"GridContainer\" data-reload=\"1\">\r\n");

#line 45 "..\..\Modules\Core\Views\SystemServices\Index.cshtml"
// RenderAction writes the ListServices output straight into the response inside the container,
// using an empty serverIp for the first list; the client reload targets this same action.
Html.RenderAction("ListServices", "SystemServices", new { serverIp = "" });

#line default
#line hidden
// The grid binding is attached to the outer container, and the reload replaces only its content
// (ListServices, with its SecondaryKeysContainer1), so the binding is kept across server changes.
WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    Services.BindServicesGrid($(\"#ServicesGridContainer\"));\r\n\r\n    function HandleServerChange(sender) {\r\n\r\n        Layout.Loading(true);\r\n        $(\"#ServicesGridContainer\").load(\"");

#line 53 "..\..\Modules\Core\Views\SystemServices\Index.cshtml"
                                      Write(Url.Action("ListServices", "SystemServices"));

#line default
#line hidden
// Loading is switched off in the load callback, which jQuery runs once the request completes,
// whether it succeeded or failed.
WriteLiteral("?\" + \"serverIp=\" + $(sender).val(),function(){\r\n            Layout.Loading(false);\r\n        });\r\n    };\r\n\r\n</script>\r\n\r\n");

            }
        }
    }

    #pragma warning restore 1591
