/*
 * Builds the gateway listing page. It sets the shared template model's title and a three-item
 * breadcrumb trail from localized strings. It then writes a grid container, fills it with the
 * Gateway controller's ListGateways output, and emits a script that binds that grid.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc.Html;
    
    
    public class _Page_Views_Gateway_Index_cshtml : System.Web.Mvc.WebViewPage<global::BRARENEX.Web.Models.Shared.TemplateModel> {
        public _Page_Views_Gateway_Index_cshtml() {
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        public override void Execute() {

base.Model.Title = BRARENEX.Web.Common.Localizer.T(Html, "list-gateway", "TH-GatewayListing");
// The middle breadcrumb is assembled as anchor markup linking to the BillingConfig index, while
// the first and last are plain localized text.
base.Model.BredCrums = new List<string>(){
          BRARENEX.Web.Common.Localizer.T(Html, "list-gateway", "ManageBillings"),
          "<a href=\"" + Url.Action("Index", "BillingConfig") + "\" class=\"right-pan font\">" + BRARENEX.Web.Common.Localizer.T(Html, "list-gateway","ConfigureBilling") + "</a>",
          BRARENEX.Web.Common.Localizer.T(Html, "list-gateway","Gateways")
        };

            WriteLiteral("\r\n\r\n");

            WriteLiteral("\r\n");

            WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"GatewayGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(" data-reload=\"1\"");

WriteLiteral(">\r\n");

            
            #line 42 "..\..\Views\Gateway\Index.cshtml"
// Renders the child action inline, so the grid markup is already inside the container when the
// binding script after it runs.
Html.RenderAction("ListGateways", "Gateway");

            
            #line default
            #line hidden
            WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n\r\n    Gateway.BindGatewayGrid($(\"#GatewayGridContainer\"));\r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
