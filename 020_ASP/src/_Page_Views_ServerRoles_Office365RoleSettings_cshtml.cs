/*
 * Renders the Office 365 server-role settings form for an `Office365ServerRole` model and posts it
 * by AJAX to `SaveOffice365Settings` on `ServerRoles`. `Execute` writes the output top to bottom
 * in a fixed order: hidden identifier fields, the general, partner-service and authentication
 * fields, a checkbox table of countries, and the save and cancel buttons. Defaults for the
 * authority and API root are written into the model before their text boxes render, so the boxes
 * show those defaults. Country selection travels in the model as a colon suffix on each
 * abbreviation, which is stripped while rendering. A trailing script re-parses unobtrusive
 * validation for the form, because the form markup must already exist when that runs.
 */
namespace ASP {
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    
    /// <summary>
    /// Razor view class whose `Model` is typed as `Office365ServerRole`, so the `...For` helpers
    /// below bind to that type's properties by expression.
    /// </summary>
    public class _Page_Views_ServerRoles_Office365RoleSettings_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.ServerRoles.Office365ServerRole> {
        
        public _Page_Views_ServerRoles_Office365RoleSettings_cshtml() {
        }
        
        /// <summary>
        /// Explicit cast of the running application object; it throws `InvalidCastException` if
        /// that object is not a `global_asax`.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Produces the whole response body in a single pass; the order of the `Write` and
        /// `WriteLiteral` calls is the order of the HTML.
        /// </summary>
        public override void Execute() {
WriteLiteral("\r\n");

 // `OnBegin` and `OnComplete` are JavaScript snippets that the unobtrusive Ajax script runs before
 // the request and after it completes, whether it succeeded or not. They switch the layout's
 // loading indicator on and off.
 AjaxOptions formAjax = new AjaxOptions{ HttpMethod="Post", OnBegin= "Layout.Loading(true);", OnComplete = "Layout.Loading(false);"};

WriteLiteral("\r\n\r\n");

 // The `using` block disposes the form helper at its closing brace, which writes `</form>`. Every
 // field and button rendered inside the block is therefore posted. The id `Office365Server` is the
 // one the closing script selects.
 using (Ajax.BeginForm("SaveOffice365Settings", "ServerRoles", formAjax, new { @class = "form-horizontal", id = "Office365Server", name = "Office365Server" })) { 
Html.Encode(ViewData["platform"]);

Html.Encode(ViewData["serverIP"]);

Html.Encode(ViewData["roleId"]);

Html.Encode(ViewData["serverId"]);

// Hidden fields send the server and role identifiers back with the post, so the save action knows
// which server and role the settings belong to.
Write(Html.Hidden("serverId", Html.Encode(ViewData["serverId"])));

Write(Html.Hidden("roleId", Html.Encode(ViewData["roleId"])));

// Both connection flags are rendered as the literal string `"false"` and are posted with that
// value unless something on the page changes them.
Write(Html.Hidden("serverConnection", "false"));

Write(Html.Hidden("adConnection", "false"));

            // Computed once here and written later as the save button's caption.
            string msg = @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "Save");
            // An empty or null authority is replaced with the default login URL before
            // `TextBoxFor` renders it. A non-empty value is kept as is. In MVC, a value held in
            // `ModelState` for the same name, such as one from a re-posted form, still takes
            // precedence over the model value.
            Model.Authority     = string.IsNullOrEmpty(Model.Authority)       ? "https://login.windows.net" : Model.Authority;
// The same defaulting rule applies to the partner API root: only a null or empty value is
// replaced.
Model.PartnerServiceApiRoot     = string.IsNullOrEmpty(Model.PartnerServiceApiRoot)       ? "https://api.partnercenter.microsoft.com" : Model.PartnerServiceApiRoot;


WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">");

Write(BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "GeneralSettings"));

WriteLiteral("</h3>\r\n");

WriteLiteral("    <div");

WriteLiteral(" id=\"ParentDivExchange\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

// The options come from `Model.Office365ServerTypes`. The entry whose value matches
// `SelectedOffice365ServerType` is rendered as selected.
Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "MailServerType"),
                Html.DropDownListFor(x => x.SelectedOffice365ServerType, Model.Office365ServerTypes, new { @class = "form-control SelectBox SpinnerBg ADbuttonStateChanger"  })
                , null, false, "", "", "", ""));

WriteLiteral("\r\n\r\n        <div");

// Every setting from here down to the connectivity button sits inside this one div.
WriteLiteral(" class=\"exchange2013 exchange2016\"");

WriteLiteral(" >\r\n            ");

WriteLiteral("\r\n            <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral("> ");

Write(BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "PartnerServiceSettings"));

WriteLiteral(" </h3>\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "Authority"),
                Html.TextBoxFor(model => model.Authority, new { @class = "form-control mandatory" }),
                Html.ValidationMessageFor(model => model.Authority), true, "", "", "", ""));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "APIURL"),
                Html.TextBoxFor(model => model.PartnerServiceApiRoot, new { @class = "form-control mandatory" }),
         Html.ValidationMessageFor(model => model.PartnerServiceApiRoot), true, "", "", "", ""));

WriteLiteral("\r\n");

WriteLiteral("            ");

// Not bound to the model, so it always shows the fixed suffix whatever `Model.DomainSuffix` holds.
// A readonly input is still submitted with the form, unlike a disabled one, so the save action
// receives that suffix. The validation message is still keyed to the model's `DomainSuffix`.
Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "DomainSuffix"),
                Html.TextBox("DomainSuffix", "onmicrosoft.com", new { @class = "form-control", @readonly = "readonly" }),
                Html.ValidationMessageFor(model => model.DomainSuffix), true, "", "", "", ""));

WriteLiteral("\r\n\r\n            <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral("> ");

Write(BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "UserAuthenticationSettings"));

WriteLiteral(" </h3>\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "AdministratorLogin"),
                Html.TextBoxFor(model => model.CSPUserName, new { @class = "form-control mandatory buttonStateChanger" }),
         Html.ValidationMessageFor(model => model.CSPUserName), false, "", "", "", ""));

WriteLiteral("\r\n");

WriteLiteral("            ");

// Goes through the editor templates instead of a fixed text box, so the rendered input follows the
// property's metadata. The `htmlAttributes` wrapper is how `EditorFor` receives the CSS classes.
Write(SharedHelpers.RenderFormRow(
               @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "AdministratorPassword"),
               Html.EditorFor(model => model.CSPUserPassword, new { htmlAttributes = new { @class = "form-control buttonStateChanger" } }),
               Html.ValidationMessageFor(model => model.CSPUserPassword), true, "", "", "", ""));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "UserApplicationId"),
                Html.TextBoxFor(model => model.UserApplicationId, new { @class = "form-control mandatory" }),
         Html.ValidationMessageFor(model => model.UserApplicationId), true, "", "", "", ""));

WriteLiteral("\r\n\r\n            \r\n            <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral("> ");

Write(BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "ApplicationAuthenticationSettings"));

WriteLiteral(" </h3>\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "SecretKey"),
                Html.TextBoxFor(model => model.ApplicationSecret, new { @class = "form-control mandatory" }),
         Html.ValidationMessageFor(model => model.ApplicationSecret), true, "", "", "", ""));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "PrimaryDomain"),
                Html.TextBoxFor(model => model.ApplicationDomain, new { @class = "form-control mandatory" }),
         Html.ValidationMessageFor(model => model.ApplicationDomain), true, "", "", "", ""));

WriteLiteral("\r\n");

WriteLiteral("            ");

Write(SharedHelpers.RenderFormRow(
                @BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "ApplicationId"),
                Html.TextBoxFor(model => model.ApplicationId, new { @class = "form-control mandatory" }),
         Html.ValidationMessageFor(model => model.ApplicationId), true, "", "", "", ""));

WriteLiteral("\r\n            \r\n            \r\n            \r\n            \r\n            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

Write(BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "Region"));

WriteLiteral("</label>\r\n                <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n                    ");

WriteLiteral("\r\n                    \r\n                    <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(" style=\"max-height: 200px; border: 1px solid rgb(229, 230, 231); border-right: none" +
";\"");

WriteLiteral(" >\r\n                        <table");

WriteLiteral(" class=\"table table-striped\"");

WriteLiteral(">\r\n                            <thead>\r\n                                <tr>\r\n                                    <th");

WriteLiteral(" colspan=\"2\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "Region/Country"));

WriteLiteral("\r\n                                    </th>\r\n                                </tr>\r\n                            </thead>\r\n                            <tbody>\r\n");

                            // With a null or empty country list, the table body renders with no
                            // rows.
                            if (Model.Countries != null && Model.Countries.Count > 0)
                            {
                                for (int i = 0; i < Model.Countries.Count; i++)
                                {
                                    // An empty string means the checkbox is written without a
                                    // `checked` attribute.
                                    string regionsvar = "";
                                    // A colon in the abbreviation marks the country as already
                                    // selected. `TrimEnd` removes only trailing colons and writes
                                    // the result back into the model, so the checkbox value is the
                                    // bare code. For example, `"AB:"` becomes `"AB"` and is
                                    // checked, while `"A:B"` is checked but keeps its colon.
                                    if (Model.Countries[i].Abbrivation.Contains(":"))
                                    {
                                        Model.Countries[i].Abbrivation = Model.Countries[i].Abbrivation.TrimEnd(':');
                                        regionsvar = "checked='checked'";
                                    }


WriteLiteral("                <tr>\r\n                    <td");

WriteLiteral(" style=\"width: 10px;\"");

WriteLiteral(">\r\n                        <input");

// All checkboxes share the name `Regions`. The post therefore carries every checked abbreviation
// under that one key, and unchecked boxes send nothing.
WriteLiteral(" name=\"Regions\"");

WriteLiteral(" id=\"Regions\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ");

Write(regionsvar);

WriteLiteral(" value=\"");

// Writes the trimmed abbreviation as the value, HTML-encoded by `Write`.
Write(Model.Countries[i].Abbrivation);

WriteLiteral("\" />\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"padding-left: 0px;\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

Write(Model.Countries[i].CountryName);

WriteLiteral("\r\n                    </td>\r\n                </tr>\r\n");

                                }
                            }

WriteLiteral("\r\n                            </tbody>\r\n                        </table>\r\n                    </div>\r\n                        </div>\r\n               \r\n            </div>\r\n            \r\n            <div");

WriteLiteral(" class=\"form-group\"");

// Inline `display:none` keeps the connectivity check hidden. Its button has type `"button"`, so
// clicking it calls `ConnectExchangeServer` without submitting the form.
WriteLiteral(" style=\"Display:none\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">\r\n\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary pull-right\"");

WriteLiteral(" name=\"connect\"");

WriteLiteral(" id=\"connect\"");

WriteLiteral(" onclick=\" ConnectExchangeServer(); \"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plug\"");

WriteLiteral("></i>&nbsp;&nbsp;");

Write(BRARENEX.Web.Common.Localizer.T(Html, "office365-server", "CheckConnectivity"));

WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    \r\n    </div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"hr-line-dashed connected_successfully\"");

WriteLiteral("></div>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral("  >\r\n        <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"SaveSettings\"");

WriteLiteral(" id=\"SaveSettings\"");

// This is the form's submit button. The inline click handler runs before the submit event, so
// `Servers.RemoveExchangeExtraValues` acts on the form before the AJAX post is built.
WriteLiteral(" onclick=\"Servers.RemoveExchangeExtraValues();\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("> <i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp; &nbsp;");

Write(msg);

WriteLiteral("</button>\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

// Type `"button"` keeps Cancel from submitting; it only closes the dialog.
WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i> &nbsp;");

// The caption comes from the `add-message` resource group, unlike the rest of the form, which uses
// `office365-server`.
Write(BRARENEX.Web.Common.Localizer.T(Html, "add-message", "Cancel"));

WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");
}

// Unobtrusive validation reads `data-val` attributes only from forms present when it parses. This
// call re-parses the form by its id, so validation covers this markup even if it was loaded after
// page load, for example into a dialog. It is emitted after the form so the selector can find it.
WriteLiteral("\r\n<script>\r\n    \r\n    $.validator.unobtrusive.parse(\'form#Office365Server\');\r\n    \r\n\r\n    ");

WriteLiteral("\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n");

        }
    }
}
