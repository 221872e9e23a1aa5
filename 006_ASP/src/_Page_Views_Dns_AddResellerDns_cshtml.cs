/*
 * Renders the reseller DNS form, which the Dns controller's SetResellerDns action receives by an
 * AJAX POST, for switching reseller name servers on and entering up to four name servers and an
 * admin email. Execute first sets the title and breadcrumbs on the model. It then writes the form:
 * an antiforgery token, hidden ids, the enable checkbox and a block of name-server fields whose
 * starting visibility follows IsResellerEnable. A closing script re-parses validation for the form
 * and keeps the block's hidden attribute in step with the checkbox.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Dns;

namespace ASP
{
    public class _Page_Views_Dns_AddResellerDns_cshtml : WebViewPage<ResellerDnsModel>
    {
        public _Page_Views_Dns_AddResellerDns_cshtml()
        {
        }

        public override void Execute()
        {
            // The title and breadcrumbs are set on the model before any markup is written, and use
            // the reseller-dns resource group.
            Model.Title = Localizer.T(Html, "reseller-dns", "Quick-Link1-ResellerDns");
            Model.BredCrums = new List<string> { Localizer.T(Html, "reseller-dns", "Quick-Link1-ConfigureServices"), Localizer.T(Html, "reseller-dns", "Quick-Link1-ConfigureNS") };
            WriteLiteral("\r\n\r\n");
            // OnBegin and OnComplete call the client-side Layout.Loading with true and then false,
            // so a loading state brackets each submit.
            AjaxOptions ajaxOpts = new AjaxOptions
            {
                HttpMethod = "Post",
                InsertionMode = InsertionMode.Replace,
                OnBegin = "Layout.Loading(true);",
                OnComplete = "Layout.Loading(false);"
            };
            WriteLiteral("\r\n\r\n");

            // The form's closing tag is written when this using block disposes, so every row must
            // be written inside it. The id resellerdns is what the closing script selects on.
            using (Ajax.BeginForm("SetResellerDns", "Dns", null, ajaxOpts, new { @class = "form-horizontal", @id = "resellerdns", name = "resellerdns" }))
            {
                Write(Html.AntiForgeryToken());
                // This is raw attribute text written into the div tag. Left empty, the name-server
                // block renders visible.
                string toggleNameServer = "";
                // ResellerDnsId and OwnerId travel back in hidden fields so the post carries which
                // record and which owner it is for.
                Write(Html.HiddenFor(m => m.ResellerDnsId));
                Write(Html.HiddenFor(m => m.OwnerId));
                // The name-server block starts hidden while IsResellerEnable is unticked, as the
                // script below hides it.
                if (!Model.IsResellerEnable)
                {
                    toggleNameServer = "hidden='hidden'";
                }

                // CheckBoxFor gives the input the id IsResellerEnable, which the script's selector
                // depends on. Renaming the property would silently break the show/hide toggle.
                Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "reseller-dns", "EnableResellerCheckbox"), Html.CheckBoxFor(model => Model.IsResellerEnable), null, false, ""));

                // The id nameserverdiv is the element the script hides and shows.
                WriteLiteral("    <div id=\"nameserverdiv\" ");
                Write(toggleNameServer);
                WriteLiteral(">\r\n        ");
                // The primary, secondary and email fields carry the mandatory class and a
                // validation message. The third and fourth fields pass null for the message, so
                // they have none.
                Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "reseller-dns", "PrimaryNameServer"), Html.TextBoxFor(model => model.PNameServer, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.PNameServer), false, "", "", "", "(e.g. ns1.domain.com)"));
                WriteLiteral("\r\n        ");
                Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "reseller-dns", "SecondaryNameServer"), Html.TextBoxFor(model => model.SNameServer, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.SNameServer), false, "", "", "", "(e.g. ns2.domain.com)"));
                WriteLiteral("\r\n        ");
                Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "reseller-dns", "ThirdNameServer"), Html.TextBoxFor(model => model.NameServer3, new { @class = "form-control" }), null, false, "", "", "", "(e.g. ns3.domain.com)"));
                WriteLiteral("\r\n        ");
                Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "reseller-dns", "ForthNameServer"), Html.TextBoxFor(model => model.NameServer4, new { @class = "form-control" }), null, false, "", "", "", "(e.g. ns4.domain.com)"));
                WriteLiteral("\r\n        ");
                Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "reseller-dns", "AdminEmailAddress"), Html.TextBoxFor(model => model.EmailAddress, new { @class = "form-control mandatory" }), Html.ValidationMessageFor(model => model.EmailAddress), false, "", "", "", "(e.g. admin.domain.com)"));
                WriteLiteral("\r\n    </div>\r\n");
                WriteLiteral("    <div class=\"hr-line-dashed\"></div>\r\n");
                WriteLiteral("    <div class=\"form-group\">\r\n        <div class=\"col-sm-8 col-sm-offset-4\">\r\n");
                // Submit posts through the AJAX form above. Cancel is type button, so it only
                // calls Layout.CloseModelDialog and never submits.
                WriteLiteral("            <button type=\"submit\" class=\"btn btn-primary\"><i class=\"fa fa-floppy-o\"></i> &nbsp;");
                Write(Localizer.T(Html, "reseller-dns", "Save"));
                WriteLiteral("</button>\r\n");
                WriteLiteral("            <button type=\"button\" class=\"btn btn-white\" onclick=\" Layout.CloseModelDialog(); \"><i class=\"fa fa-ban\"></i> &nbsp;");
                Write(Localizer.T(Html, "reseller-dns", "Cancel"));
                WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");
            }

            // Unobtrusive validation only wires forms that exist when it runs, so this form is
            // parsed explicitly. By jQuery Validate's default, fields inside the hidden block are
            // skipped, so mandatory name servers are only checked client-side while the checkbox
            // is ticked.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n"
                + "    $.validator.unobtrusive.parse('#resellerdns');\r\n\r\n"
                + "    $(\"form#resellerdns :checkbox#IsResellerEnable\").change(function() {\r\n"
                + "        if (this.checked) {\r\n"
                + "            $(\"form#resellerdns div#nameserverdiv\").removeAttr('hidden');\r\n"
                + "        } else {\r\n"
                + "            $(\"form#resellerdns div#nameserverdiv\").attr('hidden', 'hidden');\r\n"
                + "        }\r\n"
                + "    });\r\n"
                + "</script>\r\n");
        }
    }
}
