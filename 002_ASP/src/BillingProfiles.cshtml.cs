/*
 * Renders a user's billing profiles through two views. The outer page sets the title and
 * breadcrumbs from the Bflag query value and defines a ListButtons section holding an add button.
 * It then places the output of the ListBillingProfiles child action inside a container div, which
 * a closing script passes to BillingProfile.BindBillingProfileGrid. The inner page chooses a grid
 * partial from the refreshRow query value and the current page, picks columns by session role, and
 * adds edit, delete and set-default buttons plus a hidden UserId field.
 */
using System;
using System.Linq;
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
using System.Collections.Generic;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.User;

namespace ASP
{
    public class _Page_Views_User_BillingProfiles_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.User.BillingProfileModel>
    {
        public _Page_Views_User_BillingProfiles_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                // Casting to global_asax throws InvalidCastException if the running application
                // object is of another type.
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 8 "..\..\User\BillingProfiles.cshtml"
  
    Model.Title = Localizer.T(Html, "billing-profile", "BillingProfiles");
    // Only the exact string "1" selects the short two-item trail; a missing or any other Bflag
    // value gives the user-manager trail.
    var challengSubnum = Request.QueryString["Bflag"];
    if(challengSubnum == "1")
    {
        Model.BredCrums = new List<string> { Localizer.T(Html, "billing-profile", "MyAccount"), Localizer.T(Html, "billing-profile", "BillingProfiles") };
    }
    else
    {
        // The middle crumb is a raw anchor to user/index. The last crumb ends with the user name
        // HTML-encoded and wrapped in double quotes, e.g. a name a<b shows as "a&lt;b".
        Model.BredCrums = new List<string> { Localizer.T(Html, "user-manager", "Quick-Link1-ManageUsers"), "<a href=\"" + Url.Action("index", "user") + "\" class=\"right-pan font\">" + Localizer.T(Html, "user-manager", "Quick-Link1-MyUser") + "</a>", Localizer.T(Html, "billing-profile", "Quick-Link1-BillingProfile") + "&nbsp;"  + "\"" + Html.Encode(this.Model.UserName)  + "\"" };
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 20 "..\..\User\BillingProfiles.cshtml"
  
    // Content for the ListButtons section. The button passes itself and the model's UserId to
    // BillingProfile.AddBillingProfile, e.g. UserId 42 gives
    // BillingProfile.AddBillingProfile(this, 42).
    DefineSection("ListButtons", () =>
    {

            
            #line default
            #line hidden
WriteLiteral("\r\n<button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 1060), Tuple.Create("\"", 1145)
, Tuple.Create(Tuple.Create("", 1070), Tuple.Create<System.Object, System.Int32>(string.Format("BillingProfile.AddBillingProfile(this, {0})", Model.UserId)
, 1070), false)
);

WriteLiteral("><i");

WriteLiteral(" class=\" fa fa-plus\"");

WriteLiteral("></i>&nbsp;");

            
            #line 21 "..\..\User\BillingProfiles.cshtml"
                                                                                                                                                   Write(Localizer.T(Html,"billing-profile", "AddBillingProfile"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n    \r\n");

            
            #line 22 "..\..\User\BillingProfiles.cshtml"

WriteLiteral("\r\n");

            
            #line 23 "..\..\User\BillingProfiles.cshtml"
  });

            
            #line default
            #line hidden
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"BillingProfileGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(">\r\n");

            
            #line 25 "..\..\User\BillingProfiles.cshtml"
// Runs the User controller's ListBillingProfiles action for this user and writes its output
// straight into the container, so the grid markup exists before the script below binds to it.
Html.RenderAction("ListBillingProfiles", "User", new BillingProfileSearchModel { UserId = Model.UserId });

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    BillingProfile.BindBillingProfileGrid($(\"#BillingProfileGridC" +
"ontainer\"));\r\n</script>\r\n");

        }
    }
}
namespace ASP
{
    public class _Page_Views_User_ListBillingProfiles_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.User.BillingProfilesModel>
    {
        public _Page_Views_User_ListBillingProfiles_cshtml()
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

            
            #line 3 "..\..\User\ListBillingProfiles.cshtml"
  
    // Convert.ToBoolean yields false for a missing value, accepts "true" in any letter case, and
    // throws FormatException for other text such as "1".
    bool isRowsReQuest = Convert.ToBoolean(Request.QueryString["refreshRow"]);
    var viewName = "";

    if (isRowsReQuest)
    {
        // A row refresh renders columns for the first profile only; with an empty list OneRow is
        // null.
        ViewBag.OneRow = Model.BillingProfiles.FirstOrDefault();
        viewName = "GridColumns";
    }
    else
    {
        // Page 1 renders the full Grid partial and any later page only GridRows, e.g. CurrentPage
        // 3 gives "GridRows".
        viewName = Model.CurrentPage > 1 ? "GridRows" : "Grid";
    }


            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 18 "..\..\User\ListBillingProfiles.cshtml"
  
    var columns = new List<GridColumns>();

    columns.Add(new GridColumns() { IsPrimary = true, ColName = "BillingProfileId", DataCols = "UserId,IsDefault,BillingProfileId" });
    columns.Add(new GridColumns() { DisplayName = Localizer.T(Html,"billing-profile", "FullName"), ColName = "FullName" });

    // Roles are compared case-insensitively through ToLower, so UserRole must not be null. Card
    // type and expiry columns appear for a global admin viewing someone else and for every other
    // role. A global admin whose LoginedUserId equals Model.UserId sees only the full name.
    if (SessionObjects.UserRole.ToLower() == "GLOBAL ADMIN".ToLower() && SessionObjects.LoginedUserId != Model.UserId)
    {
        columns.Add(new GridColumns() { DisplayName = Localizer.T(Html,"billing-profile", "CreditCardType"), ColName = "CreditCardType" });
        columns.Add(new GridColumns() { DisplayName = Localizer.T(Html,"billing-profile", "ExpDate"), ColName = "ExpireDate" });
    }
    if (SessionObjects.UserRole.ToLower() != "GLOBAL ADMIN".ToLower())
    {
        columns.Add(new GridColumns() { DisplayName = Localizer.T(Html,"billing-profile", "CreditCardType"), ColName = "CreditCardType" });
        columns.Add(new GridColumns() { DisplayName = Localizer.T(Html,"billing-profile", "ExpDate"), ColName = "ExpireDate" });
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n    \r\n\r\n");

WriteLiteral("    ");

            
            #line 44 "..\..\User\ListBillingProfiles.cshtml"
// PostbackUrl carries the UserId in its query string; paging and sort values pass through from the
// model unchanged.
Write(Html.Partial(viewName,
new GridModel
{
Columns = columns,
Data = new List<object>(Model.BillingProfiles),
PostbackUrl = "/User/ListBillingProfiles?UserId=" + Model.UserId,
NoRecordMessage = Localizer.T(Html,"billing-profile", "NoRecordFound"),
Pages = new GridPages { TotalRecords = Model.TotalRecords, CurPage = Model.CurrentPage, PageSize = Model.PageSize },
CurSortField = Model.SortBy,
CurSortOrder = Model.SortOrder,
Buttons = new List<ButtonModel>
{
new ButtonModel
{
// Each button names a BillingProfile script function called with the clicked element. Only the
// set-default button has a Name, btnGetBilProf, and it has no Image.
DisplayText = Localizer.T(Html,"billing-profile", "EditBillingProfile"),
Onclick = "BillingProfile.EditBillingProfile(this);",
Image = "edit.png"
},

new ButtonModel
{
DisplayText = Localizer.T(Html,"billing-profile", "DeleteBillingProfile"),
Onclick = "BillingProfile.DeleteBillingProfile(this);",
Image = "delete.png"
},
new ButtonModel
{
Name="btnGetBilProf",
DisplayText = Localizer.T(Html,"user-manager", "SetAsDefault"),
Onclick = "BillingProfile.SetAsDefault(this);"
}
}
}
));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("    ");

            
            #line 79 "..\..\User\ListBillingProfiles.cshtml"
// Writes the UserId as a hidden input after the grid.
Write(Html.HiddenFor(m => m.UserId));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
