/*
 * Renders users as jstree child nodes. For each user it picks an icon class from the role name,
 * then writes a closed tree item. That item's id is the UserId, its data-jstree attribute carries
 * the icon, and its text is the user name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ASP
{
    public class _Page_Views_User_UserTree_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.User.UsersModel>
    {
        public _Page_Views_User_UserTree_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
WriteLiteral("    <ul");

WriteLiteral(" class=\"jstree-container-ul jstree-children\"");

WriteLiteral(" role=\"group\"");

WriteLiteral(">\r\n\r\n");

            
            #line 5 "..\..\User\UserTree.cshtml"
     foreach (var item in Model.Users)
    {
        // Default icon for any role not matched below. Each check compares the upper-cased
        // RoleName, so matching ignores case, and a null RoleName throws NullReferenceException.
        var customclass = " fa fa-user";

        // The role tests are separate ifs, but the names are distinct, so at most one matches,
        // e.g. "Client" becomes "fa fa-user client".
        if (item.RoleName.ToUpper() == "RESELLER")
        {
            customclass = "fa fa-users reseller";
        }
        if (item.RoleName.ToUpper() == "CLIENT")
        {
            customclass = "fa fa-user client";
        }
        if (item.RoleName.ToUpper() == "BILLING SUB-ADMIN")
        {
            customclass = "fa fa-user-secret sa-billing";
        }
        if (item.RoleName.ToUpper() == "PROVISIONING SUB-ADMIN")
        {
            customclass = "fa fa-user-secret sa-provisioning";
        }
        if (item.RoleName.ToUpper() == "SERVER SUB-ADMIN")
        {
            customclass = "fa fa-user-secret sa-server";
        }
        if (item.RoleName.ToUpper() == "API ADMIN")
        {
            customclass = "fa fa-user-secret sa-apiadmin";
        }
        if (item.RoleName.ToUpper() == "GLOBAL SUB-ADMIN")
        {
            customclass = "fa fa-user-secret sa-global";
        }

            
            #line default
            #line hidden
WriteLiteral("            <li");

WriteLiteral(" role=\"treeitem\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1353), Tuple.Create("\"", 1370)
, Tuple.Create(Tuple.Create("", 1358), Tuple.Create<System.Object, System.Int32>(item.UserId
, 1358), false)
);

WriteLiteral(" class=\"jstree-node jstree-closed\"");

// The icon class sits inside a single-quoted JSON attribute value, e.g. {"icon":"fa fa-users
// reseller"} for a reseller.
WriteLiteral(" data-jstree='{\"icon\":\"");

            
            #line 56 "..\..\User\UserTree.cshtml"
                                                                                            Write(customclass);

            
            #line default
            #line hidden
WriteLiteral("\"}'");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 57 "..\..\User\UserTree.cshtml"
           // Write HTML-encodes the user name, so markup in a name shows as text.
           Write(item.UserName);

            
            #line default
            #line hidden
WriteLiteral("\r\n            </li>\r\n");

            
            #line 59 "..\..\User\UserTree.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    </ul>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
