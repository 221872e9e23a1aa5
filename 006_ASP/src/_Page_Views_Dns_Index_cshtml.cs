/*
 * Builds the DNS zones list page. It sets the title and breadcrumbs, then fills three named layout
 * sections: an add button, a simple search box and an advanced search field for the owner name.
 * Next it renders the zone grid by running the Dns controller's ListDnsZones action inline. Last,
 * it binds client-side grid behaviour to the container that holds the grid.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Shared;

namespace ASP
{
    public class _Page_Views_Dns_Index_cshtml : WebViewPage<TemplateModel>
    {
        public _Page_Views_Dns_Index_cshtml()
        {
        }

        public override void Execute()
        {
            // The title comes from the reseller-dns resource group, while the breadcrumbs come
            // from dns-zone.
            Model.Title = Localizer.T(Html, "reseller-dns", "TH-DNSZones");
            Model.BredCrums = new List<string>
            {
                Localizer.T(Html, "dns-zone", "Quick-Link1-ManageDnsZones"),
                Localizer.T(Html, "dns-zone", "Quick-Link1-DNSZones")
            };
            WriteLiteral("\r\n");

            // The button's click handler is Dns.AddDns. string.Format with no arguments returns
            // the text as written.
            DefineSection("ListButtons", () =>
            {
                WriteLiteral("\r\n    <button type=\"button\" class=\"btn btn-primary btn-xs\" onclick=\"");
                Write(string.Format("Dns.AddDns(this);"));
                WriteLiteral("\"><i class=\"fa fa-plus\"></i>&nbsp;&nbsp;");
                Write(Localizer.T(Html, "dns-zone", "AddDnsZone"));
                WriteLiteral("</button>\r\n");
            });

            // DnsZoneName is both the id and the name of the search box. Focusing it calls
            // Layout.ShowHideAdvSearch with this input and 2.
            DefineSection("SimpleSearchSection", () =>
            {
                WriteLiteral("\r\n    <input class=\"form-control searchText\" type=\"text\" placeholder=\"");
                Write(Localizer.T(Html, "reseller-dns", "SearchDns"));
                WriteLiteral("\" onfocus=\"Layout.ShowHideAdvSearch(this, 2);\" id=\"DnsZoneName\" value=\"\" name=\"DnsZoneName\">\r\n");
            });
            WriteLiteral("\r\n");

            DefineSection("AdvSearchSection", () =>
            {
                WriteLiteral("\r\n    <div class=\"form-group\">\r\n        <div class=\"col-sm-4 control-label\">");
                Write(Localizer.T(Html, "reseller-dns", "AdvSearchOwnerName"));
                WriteLiteral("</div>\r\n        <div class=\"col-sm-8\">\r\n");
                // OwnerName is the advanced search input, placed in the section the layout uses
                // for advanced search.
                WriteLiteral("            <input type=\"text\" id=\"OwnerName\" name=\"OwnerName\" class=\"form-control\">\r\n");
                WriteLiteral("        </div>\r\n    </div>\r\n");
            });

            WriteLiteral("\r\n<div id=\"DnsZoneGridContainer\" class=\"GridContainer\">\r\n");
            // RenderAction writes the child action's output straight into the response here, so
            // the grid markup lands inside the container div.
            Html.RenderAction("ListDnsZones", "Dns");
            // The script comes after the container in the output, so the selector finds
            // DnsZoneGridContainer when BindDnsGrid runs.
            WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    Dns.BindDnsGrid($(\"#DnsZoneGridContainer\"));\r\n</script>\r\n");
        }
    }
}
