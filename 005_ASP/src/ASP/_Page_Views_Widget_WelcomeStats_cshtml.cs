/*
 * Renders a welcome panel that greets the signed-in user with localized "Welcome" text and the
 * name from ViewBag, beside a large user icon. Execute first maps the session role to a CSS class
 * name, then writes the markup in order, so that class is ready when the icon's attribute is
 * written.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    public class _Page_Views_Widget_WelcomeStats_cshtml : System.Web.Mvc.WebViewPage<object>
    {
public _Page_Views_Widget_WelcomeStats_cshtml()
{
}
/// <summary>
/// The cast throws InvalidCastException if the running application object is not a global_asax.
/// </summary>
protected global_asax ApplicationInstance
{
    get
    {
        return ((global_asax)(Context.ApplicationInstance));
    }
}
public override void Execute()
{
WriteLiteral("\r\n");

            
  
    // Stays "host" when the role matches none of the names below; upper-casing the role makes
    // "Client" and "client" both choose "client".
    string avtar = "host";
    if (BRARENEX.Web.Common.SessionObjects.UserRole.ToUpper() == "RESELLER")
    {
        avtar = "reseller";
    }
    if (BRARENEX.Web.Common.SessionObjects.UserRole.ToUpper() == "CLIENT")
    {
        avtar = "client";
    }
    if (BRARENEX.Web.Common.SessionObjects.UserRole.ToUpper() == "BILLING SUB-ADMIN")
    {
        avtar = "sa-billing";
    }
    if (BRARENEX.Web.Common.SessionObjects.UserRole.ToUpper() == "PROVISIONING SUB-ADMIN")
    {
        avtar = "sa-provisioning";
    }
    if (BRARENEX.Web.Common.SessionObjects.UserRole.ToUpper() == "SERVER SUB-ADMIN")
    {
        avtar = "sa-server";
    }
    if (BRARENEX.Web.Common.SessionObjects.UserRole.ToUpper() == "API ADMIN")
    {
        avtar = "sa-apiadmin ";
    }
    if (BRARENEX.Web.Common.SessionObjects.UserRole.ToUpper() == "GLOBAL SUB-ADMIN")
    {
        avtar = "sa-global";
    }

            
            
WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" class=\" ibox home_index  ibox-content\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-lg-9 col-md-9 col-sm-6 col-xs-12\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"welComeUser\"");

WriteLiteral(">\r\n                <h1>");

             Write(BRARENEX.Web.Common.Localizer.T(Html, "widget", "Welcome"));

WriteLiteral(" ");

                                          // The dynamic ViewBag value goes through Write, which
                                          // HTML-encodes it.
                                          Write(ViewBag.LogginedUserName);

WriteLiteral("!</h1>\r\n            </div>\r\n            \r\n        </div>\r\n        <div");

WriteLiteral(" class=\"col-lg-3 col-md-3 col-sm-6 hidden-xs mt20\"");

WriteLiteral(">\r\n            <i");

// Builds class="fa fa-user " followed by avtar. The true entries are fixed text, while avtar (flag
// false) is written encoded; for role CLIENT this gives "fa fa-user client".
WriteAttribute("class", Tuple.Create(" class=\"", 1301), Tuple.Create("\"", 1329)
, Tuple.Create(Tuple.Create("", 1309), Tuple.Create("fa", 1309), true)
, Tuple.Create(Tuple.Create(" ", 1311), Tuple.Create("fa-user", 1312), true)
, Tuple.Create(Tuple.Create(" ", 1319), Tuple.Create<System.Object, System.Int32>(avtar
, 1320), false)
);

WriteLiteral(" style=\"font-size:100px;\"");

WriteLiteral("></i>\r\n        </div>\r\n    </div>\r\n</div>\r\n");

}
    }
}
#pragma warning restore 1591
