/*
 * Renders a customers panel holding a title and a two-row table, the first row showing
 * ViewBag.TotalUsers in a primary label and the second ViewBag.SuspendedUsers in a danger label.
 * Both numbers come from ViewBag rather than the dynamic model, so the caller must set both before
 * the view runs.
 */
namespace ASP
{
    using global::BRARENEX.Web.Common;
    using global::System;
    using global::System.Web.Security;
    using global::System.Collections.Generic;
    using global::System.Linq;

    /// <summary>
    /// Page with a dynamic model whose output is produced entirely by Execute.
    /// </summary>
    public class _Page_Views_Widget_UsersStats_cshtml : global::System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Page_Views_Widget_UsersStats_cshtml()
        {
        }

        /// <summary>
        /// Casts the request's application instance to global_asax, so the cast throws
        /// InvalidCastException if the running application object is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        public override void Execute()
        {
            // Both ViewBag values are converted to int before Execute writes any markup, so a
            // missing (null) value throws a runtime binder exception first.
            int activeUsers = (int)ViewBag.TotalUsers;
            int suspendedUsers = (int)ViewBag.SuspendedUsers;

            WriteLiteral("\r\n\r\n\r\n<div");

            WriteLiteral(" class=\"ibox-title\"");

            WriteLiteral(">\r\n    <h5>");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "widget", "Customers"));

            WriteLiteral("</h5>\r\n</div>\r\n<div");

            WriteLiteral(" class=\"ibox-content no-padding\"");

            WriteLiteral(">\r\n    <table");

            WriteLiteral(" class=\"table\"");

            WriteLiteral(">\r\n        <tr");

            WriteLiteral(" class=\"fist-item\"");

            WriteLiteral(">\r\n            <td");

            WriteLiteral(" class=\"fist-item\"");

            WriteLiteral(">\r\n");

            WriteLiteral("               ");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "add-user", "MyUsers"));

            WriteLiteral(" \r\n            </td>\r\n            <td");

            WriteLiteral(" class=\"fist-item pull-right\"");

            WriteLiteral(">\r\n                <span");

            WriteLiteral(" class=\"label label-primary\"");

            WriteLiteral(">");

            // The count is written through Write, which outputs its text form HTML-encoded, such
            // as 42.
            Write(activeUsers);

            WriteLiteral("</span>\r\n            </td>\r\n        </tr>\r\n        <tr>\r\n            <td>\r\n");

            WriteLiteral("               ");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "add-user", "SuspendedUsers"));

            WriteLiteral("  \r\n            </td>\r\n            <td>\r\n                <span");

            WriteLiteral(" class=\"label label-danger pull-right\"");

            WriteLiteral(">");

            // The suspended count gets the same treatment, sitting in a right-aligned danger
            // label.
            Write(suspendedUsers);

            WriteLiteral("</span>\r\n            </td>\r\n        </tr>\r\n    </table>\r\n</div>\r\n");
        }
    }
}
#pragma warning restore 1591
