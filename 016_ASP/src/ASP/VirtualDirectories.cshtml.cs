/*
 * Renders a website's virtual-directory panel as HTML: a toolbar with an add button, a four-column
 * table with one row per entry in Model.VirtualDirectories or a placeholder row when the list is
 * empty, two hidden popover form templates, and inline CSS and script. The website id, name and
 * user prefix are read from ViewData and HTML-encoded once, then reused in each row's links and
 * onclick calls. Row links pass the id and the directory name or path to Websites.* functions or
 * to popover helpers. Those helpers copy a template into a popover, and save handlers POST its
 * fields with jQuery AJAX.
 */
#pragma warning disable 1591

namespace ASP
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Web;
    using global::System.Web.Helpers;
    using global::System.Web.Security;
    using global::System.Web.UI;
    using global::System.Web.WebPages;
    
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    
    using BRARENEX.Web.Common;
    
    #line 2 "..\..\Views\Websites\VirtualDirectories.cshtml"
    using System.Web.Configuration;
    
    #line default
    #line hidden
    using BRARENEX.Web.Models.Website;
    
    /// <summary>
    /// Strongly typed view whose Model is a VirtualDirectoriesModel. Execute reads
    /// Model.VirtualDirectories.Count directly, so a null Model or a null list throws
    /// NullReferenceException partway through writing the table, after the header markup has
    /// already been emitted.
    /// </summary>
    public class _Page_Views_Websites_VirtualDirectories_cshtml : System.Web.Mvc.WebViewPage<VirtualDirectoriesModel>
    {
        /// <summary>
        /// Nothing is set up here; all output is produced by Execute when the page runs.
        /// </summary>
        public _Page_Views_Websites_VirtualDirectories_cshtml()
        {
        }
        /// <summary>
        /// Exposes the running HttpApplication typed as global_asax. The explicit cast throws
        /// InvalidCastException if the application instance is of any other type. Execute itself
        /// never reads this property.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Appends the panel to the response strictly in document order: outer container and
        /// toolbar, table header, either the per-directory rows or the empty-state row, the two
        /// hidden popover templates, then the style and script blocks. Because every call appends,
        /// moving a Write or WriteLiteral call moves that markup in the page.
        /// </summary>
        public override void Execute()
        {
            
            #line 4 "..\..\Views\Websites\VirtualDirectories.cshtml"
 
    // Html.Encode turns the ViewData entry into an HTML-encoded string, and a missing entry
    // becomes an empty string. websiteId is therefore always a string here, even if the controller
    // stored a number. It is written unquoted into every onclick call below.
    var websiteId = Html.Encode(ViewData["websiteId"]);
    // The encoded site name becomes the host part of each directory's link URL inside the loop.
    var strwebsitename = Html.Encode(ViewData["websiteName"]);
    // Written as a static add-on in front of the username input of the password-protection
    // template. It is display text only and is not read by the save handler.
    var preSysUser = Html.Encode(ViewData["preSysUser"]);

            
            #line default
            #line hidden
// The id vdListContainer is the selector the password-protection success handler passes to
// Layout.RefreshWidget, so renaming it stops the list from refreshing after a directory is
// protected.
WriteLiteral("\r\n<div");

WriteLiteral(" id=\"vdListContainer\"");

WriteLiteral(" class=\"ibox float-e-margins\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"ibox-title\"");

WriteLiteral(">\r\n        <div");

// The toolbar holds only the add button, floated to the left of the panel title bar.
WriteLiteral(" class=\"ibox-tools pull-left\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs\"");

// WriteAttribute builds onclick from parts. Parts flagged true are written as literal text, and
// parts flagged false are HTML-encoded values. With websiteId 42 the result is
// Websites.AddVirtualDirectory(this,42);. The id has no quotes around it, so the script sees it as
// a number or an identifier, depending on its text.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 457), Tuple.Create("\"", 513)
            
            #line 17 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 467), Tuple.Create("Websites.AddVirtualDirectory(this,", 467), true)
            
            #line 17 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 501), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 501), false)
, Tuple.Create(Tuple.Create("", 511), Tuple.Create(");", 511), true));

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 17 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                          // Button label follows the icon and two non-breaking
                                                                                                          // spaces.
                                                                                                          Write(Localizer.T( Html,"website-dashboard","addnew"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"ibox-content\"");

WriteLiteral(">\r\n        <table");

WriteLiteral(" class=\"table table-hover margin bottom\"");

// The header defines four columns: directory, physical path, application pool and a right-aligned
// action column. Each row below writes exactly four cells, and the empty-state row spans four
// columns, so these counts must change together.
WriteLiteral(">\r\n            <thead>\r\n                <tr>\r\n                    <th>");

            
            #line 23 "..\..\Views\Websites\VirtualDirectories.cshtml"
                   Write(Localizer.T( Html,"website-dashboard","VirtualDirectory"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    <th>");

            
            #line 24 "..\..\Views\Websites\VirtualDirectories.cshtml"
                   Write(Localizer.T( Html,"website-dashboard","PhysicalPath"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    <th>");

            
            #line 25 "..\..\Views\Websites\VirtualDirectories.cshtml"
                   Write(Localizer.T( Html,"website-dashboard","ApplicationPool"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    <th");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 26 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                        Write(Localizer.T( Html,"website-dashboard","Action"));

            
            #line default
            #line hidden
// The tbody opens before the branch, so it is present whether rows or the placeholder follow.
WriteLiteral("</th>\r\n                </tr>\r\n            </thead>\r\n            <tbody>\r\n");

            
            #line 29 "..\..\Views\Websites\VirtualDirectories.cshtml"
                 // Count greater than zero selects the per-directory rows. With zero entries the
                 // loop is never entered, and a single message row is written instead.
                 if (Model.VirtualDirectories.Count > 0)
                {
                    // Each directory yields one table row. The entries are written in the order
                    // the list holds them.
                    foreach (var VirtualDirectory in Model.VirtualDirectories)
                    {

            
            #line default
            #line hidden
// Each row opens with the link cell.
WriteLiteral("                            <tr>\r\n                                <td>\r\n");

            
            #line 33 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                     
                                        // Both strings are recomputed for every row, so a value
                                        // from one directory never carries over to the next.
                                        string url = string.Empty;
                                        string virtualDirectoryName = string.Empty;
                                        url = "http://" + strwebsitename + "/" + VirtualDirectory.VirtualDirectoryName;
                                        // The display text adds a leading slash, so blog is shown
                                        // as /blog.
                                        virtualDirectoryName = "/" + VirtualDirectory.VirtualDirectoryName;

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 38 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                     // Both branches write the same link. The basic-authentication
                                     // branch only adds a lock icon after it, so the two halves
                                     // must be kept in step when the link changes.
                                     if (!VirtualDirectory.AllowBasicAuthentication)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                        <a");

// url is passed as an encoded value, so quotes or ampersands from the site or directory name are
// escaped inside the href. target _blank opens the directory in a new browsing context.
WriteAttribute("href", Tuple.Create(" href=\"", 2035), Tuple.Create("\"", 2046)
            
            #line 40 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 2042), Tuple.Create<System.Object, System.Int32>(url
            
            #line default
            #line hidden
, 2042), false));

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            
            #line 40 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                  // The visible text is the slash-prefixed name,
                                                  // written through Write, which HTML-encodes it.
                                                  Write(virtualDirectoryName);

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");

            
            #line 41 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                    }
                                    else
                                    {
                                     

            
            #line default
            #line hidden
// This link is written for protected directories and is identical to the one above.
WriteLiteral("                                        <a");

WriteAttribute("href", Tuple.Create(" href=\"", 2239), Tuple.Create("\"", 2250)
            
            #line 44 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 2246), Tuple.Create<System.Object, System.Int32>(url
            
            #line default
            #line hidden
, 2246), false));

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            
            #line 44 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                  Write(virtualDirectoryName);

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("&nbsp;&nbsp;");

// The lock icon is the only visible mark that a directory has basic authentication enabled.
// aria-hidden keeps it from being announced by screen readers.
WriteLiteral("<i");

WriteLiteral(" class=\"fa fa-lock\"");

WriteLiteral(" aria-hidden=\"true\"");

WriteLiteral("></i>\r\n");

            
            #line 45 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                    }
                                   

            
            #line default
            #line hidden
// Closes the link cell and opens the physical-path cell.
WriteLiteral("                                   \r\n                                </td>\r\n                                <td>\r\n");

WriteLiteral("                                    ");

            
            #line 48 "..\..\Views\Websites\VirtualDirectories.cshtml"
                               // The physical path is written through Write, which HTML-encodes
                               // it. The ACL link later in the row passes this same value.
                               Write(VirtualDirectory.VirDirectoryRootPath);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n                                <td>\r\n");

WriteLiteral("                                    ");

            
            #line 51 "..\..\Views\Websites\VirtualDirectories.cshtml"
                               // The application pool name fills the third column, also
                               // HTML-encoded by Write.
                               Write(VirtualDirectory.ApplicationPoolName);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n");

            
            #line 53 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                     // The action cell uses the same flag as the link cell.
                                     // Unprotected directories get a password-protect popover
                                     // keyed by directory name. Protected ones get a
                                     // change-password popover keyed by the directory's
                                     // SystemUser. The edit, ACL and delete links are the same in
                                     // both branches.
                                     if (!VirtualDirectory.AllowBasicAuthentication)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                    <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

// data-placement top opens the popover above the link.
WriteLiteral(" data-placement=\"top\"");

WriteLiteral(" style=\"color:#337ab7;\"");

// mycloseclass marks every popover trigger, so the document click handler and both save handlers
// can hide all open popovers with one selector.
WriteLiteral(" class=\"text-info popover2 mycloseclass\"");

WriteLiteral(" id=\"passwordprotectedpopover\"");

// Builds OpenProtectedPopover(this,escape('name'),id). The name is first
// JavaScript-string-encoded, so quotes and backslashes cannot end the single-quoted literal.
// WriteAttribute then HTML-encodes it, and the browser removes that layer before the script runs.
// Example: directory blog and id 42 yield OpenProtectedPopover(this,escape('blog'),42), and escape
// leaves blog unchanged.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3075), Tuple.Create("\"", 3173)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 3085), Tuple.Create("OpenProtectedPopover(this,escape(\'", 3085), true)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 3119), Tuple.Create<System.Object, System.Int32>(HttpUtility.JavaScriptStringEncode(VirtualDirectory.VirtualDirectoryName)
            
            #line default
            #line hidden
, 3119), false)
, Tuple.Create(Tuple.Create("", 3159), Tuple.Create("\'),", 3159), true)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                        , Tuple.Create(Tuple.Create("", 3162), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 3162), false)
, Tuple.Create(Tuple.Create("", 3172), Tuple.Create(")", 3172), true));

// data-container body attaches the popover to the document body instead of the table cell.
// data-html lets the copied template render as a form rather than as text.
WriteLiteral(" data-toggle=\"popover\"");

WriteLiteral(" data-container=\"body\"");

WriteLiteral(" data-html=\"true\"");

// javascript:void(0) keeps the anchor from navigating, so only the onclick handler acts.
WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">");

            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                                                       // Link text comes from the website-dashboard
                                                                                                                                                                                                       // passwordprotected key.
                                                                                                                                                                                                       Write(Localizer.T( Html,"website-dashboard","passwordprotected"));

            
            #line default
            #line hidden
WriteLiteral("</a> | <a");

WriteLiteral(" href=\"javascript:void(0);\"");

// The edit call passes the id and the escaped directory name. Example:
// Websites.EditVirtualDirectory(this, 42,escape('blog'));.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3348), Tuple.Create("\"", 3457)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                 , Tuple.Create(Tuple.Create("", 3358), Tuple.Create("Websites.EditVirtualDirectory(this,", 3358), true)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create(" ", 3393), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 3394), false)
, Tuple.Create(Tuple.Create("", 3404), Tuple.Create(",escape(\'", 3404), true)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                            , Tuple.Create(Tuple.Create("", 3413), Tuple.Create<System.Object, System.Int32>(HttpUtility.JavaScriptStringEncode(VirtualDirectory.VirtualDirectoryName)
            
            #line default
            #line hidden
, 3413), false)
, Tuple.Create(Tuple.Create("", 3453), Tuple.Create("\'));", 3453), true));

WriteLiteral(">");

            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                                                                                                                                             Write(Localizer.T( Html,"website-dashboard","edit"));

            
            #line default
            #line hidden
WriteLiteral("</a> | <a");

WriteLiteral(" href=\"javascript:void(0);\"");

// The ACL call passes the physical path, not the name, and wraps it in encodeURI instead of
// escape. encodeURI keeps separators such as / and : but percent-encodes backslashes and spaces.
// For example, C:\web\blog arrives as C:%5Cweb%5Cblog.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3531), Tuple.Create("\"", 3656)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                            , Tuple.Create(Tuple.Create("", 3541), Tuple.Create("Websites.ACLPermssions(this,", 3541), true)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create(" ", 3569), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 3570), false)
, Tuple.Create(Tuple.Create("", 3580), Tuple.Create(",encodeURI(\'", 3580), true)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                              , Tuple.Create(Tuple.Create("", 3592), Tuple.Create<System.Object, System.Int32>(HttpUtility.JavaScriptStringEncode(VirtualDirectory.VirDirectoryRootPath)
            
            #line default
            #line hidden
, 3592), false)
, Tuple.Create(Tuple.Create("", 3652), Tuple.Create("\'));", 3652), true));

WriteLiteral(">");

            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                                   Write(Localizer.T( Html,"website-dashboard","aclpermissions"));

            
            #line default
            #line hidden
WriteLiteral("</a> | <a");

WriteLiteral(" href=\"javascript:void(0);\"");

// The delete call has the same shape as the edit call, using the escaped directory name and the
// website id.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3740), Tuple.Create("\"", 3851)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                                                             , Tuple.Create(Tuple.Create("", 3750), Tuple.Create("Websites.DeleteVirtualDirectory(this,", 3750), true)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create(" ", 3787), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 3788), false)
, Tuple.Create(Tuple.Create("", 3798), Tuple.Create(",escape(\'", 3798), true)
            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                              , Tuple.Create(Tuple.Create("", 3807), Tuple.Create<System.Object, System.Int32>(HttpUtility.JavaScriptStringEncode(VirtualDirectory.VirtualDirectoryName)
            
            #line default
            #line hidden
, 3807), false)
, Tuple.Create(Tuple.Create("", 3847), Tuple.Create("\'));", 3847), true));

WriteLiteral(">");

            
            #line 55 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                                                                                                                                                                                    Write(Localizer.T( Html,"website-dashboard","del"));

            
            #line default
            #line hidden
// Closes the action cell of an unprotected directory.
WriteLiteral("</a></td>\r\n");

            
            #line 56 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                    }
                                    else
                                    {

            
            #line default
            #line hidden
// The protected branch writes its own action cell with the same layout and classes.
WriteLiteral("                                    <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

WriteLiteral(" data-placement=\"top\"");

WriteLiteral(" style=\"color:#337ab7;\"");

WriteLiteral(" class=\"text-info popover2 mycloseclass\"");

WriteLiteral(" id=\"changepasswordpopover\"");

// Builds OpenPopover(this,escape('user'),id) from the directory's SystemUser,
// JavaScript-string-encoded in the same way as the names above. This ties the change-password
// popover to that account rather than to the directory name.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 4185), Tuple.Create("\"", 4264)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 4195), Tuple.Create("OpenPopover(this,escape(\'", 4195), true)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 4220), Tuple.Create<System.Object, System.Int32>(HttpUtility.JavaScriptStringEncode(VirtualDirectory.SystemUser)
            
            #line default
            #line hidden
, 4220), false)
, Tuple.Create(Tuple.Create("", 4250), Tuple.Create("\'),", 4250), true)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                         , Tuple.Create(Tuple.Create("", 4253), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 4253), false)
, Tuple.Create(Tuple.Create("", 4263), Tuple.Create(")", 4263), true));

WriteLiteral(" data-toggle=\"popover\"");

WriteLiteral(" data-container=\"body\"");

WriteLiteral(" data-html=\"true\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">");

            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                  Write(Localizer.T( Html,"website-dashboard","changepassword"));

            
            #line default
            #line hidden
WriteLiteral("</a> | <a");

WriteLiteral(" href=\"javascript:void(0);\"");

// The edit, ACL and delete links repeat the calls of the unprotected branch unchanged.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 4436), Tuple.Create("\"", 4545)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                 , Tuple.Create(Tuple.Create("", 4446), Tuple.Create("Websites.EditVirtualDirectory(this,", 4446), true)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create(" ", 4481), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 4482), false)
, Tuple.Create(Tuple.Create("", 4492), Tuple.Create(",escape(\'", 4492), true)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                            , Tuple.Create(Tuple.Create("", 4501), Tuple.Create<System.Object, System.Int32>(HttpUtility.JavaScriptStringEncode(VirtualDirectory.VirtualDirectoryName)
            
            #line default
            #line hidden
, 4501), false)
, Tuple.Create(Tuple.Create("", 4541), Tuple.Create("\'));", 4541), true));

WriteLiteral(">");

            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                                                                                                                                             Write(Localizer.T( Html,"website-dashboard","edit"));

            
            #line default
            #line hidden
WriteLiteral("</a> | <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 4619), Tuple.Create("\"", 4744)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                            , Tuple.Create(Tuple.Create("", 4629), Tuple.Create("Websites.ACLPermssions(this,", 4629), true)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create(" ", 4657), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 4658), false)
, Tuple.Create(Tuple.Create("", 4668), Tuple.Create(",encodeURI(\'", 4668), true)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                              , Tuple.Create(Tuple.Create("", 4680), Tuple.Create<System.Object, System.Int32>(HttpUtility.JavaScriptStringEncode(VirtualDirectory.VirDirectoryRootPath)
            
            #line default
            #line hidden
, 4680), false)
, Tuple.Create(Tuple.Create("", 4740), Tuple.Create("\'));", 4740), true));

WriteLiteral(">");

            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                                   Write(Localizer.T( Html,"website-dashboard","aclpermissions"));

            
            #line default
            #line hidden
WriteLiteral("</a> | <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 4828), Tuple.Create("\"", 4939)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create("", 4838), Tuple.Create("Websites.DeleteVirtualDirectory(this,", 4838), true)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
, Tuple.Create(Tuple.Create(" ", 4875), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 4876), false)
, Tuple.Create(Tuple.Create("", 4886), Tuple.Create(",escape(\'", 4886), true)
            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                              , Tuple.Create(Tuple.Create("", 4895), Tuple.Create<System.Object, System.Int32>(HttpUtility.JavaScriptStringEncode(VirtualDirectory.VirtualDirectoryName)
            
            #line default
            #line hidden
, 4895), false)
, Tuple.Create(Tuple.Create("", 4935), Tuple.Create("\'));", 4935), true));

WriteLiteral(">");

            
            #line 58 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                                                                                                                                                                                                    Write(Localizer.T( Html,"website-dashboard","del"));

            
            #line default
            #line hidden
// Closes the action cell of a protected directory.
WriteLiteral("</a></td>\r\n");

            
            #line 59 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                    }
                                   

            
            #line default
            #line hidden
// Each iteration closes its own row, whichever action branch ran.
WriteLiteral("                            </tr>\r\n");

            
            #line 61 "..\..\Views\Websites\VirtualDirectories.cshtml"
                     }
                }
                else
                {

            
            #line default
            #line hidden
WriteLiteral("                        <tr>\r\n                            <td");

// colspan 4 spans all four header columns, so the message fills the row.
WriteLiteral(" colspan=\"4\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 65 "..\..\Views\Websites\VirtualDirectories.cshtml"
                           // The message text comes from the website-dashboard
                           // NoVirtualDirectoriesFound key.
                           Write(Localizer.T(Html,"website-dashboard", "NoVirtualDirectoriesFound"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                        </tr>\r\n");

            
            #line 69 "..\..\Views\Websites\VirtualDirectories.cshtml"
                }

            
            #line default
            #line hidden
// Closes the table. The hidden popover templates follow inside the same ibox-content block.
WriteLiteral("\r\n            </tbody>\r\n        </table>\r\n\r\n        <div");

// Hidden template for the change-password popover. ShowPopOver writes the user name and website id
// into this div before creating the popover. The popover's content function returns this div's
// current inner HTML each time it opens, so the values must already be in the template when the
// copy is made.
WriteLiteral(" id=\"myPasspopovercontent\"");

WriteLiteral(" class=\"hide\"");

WriteLiteral(">\r\n            <form");

// The form is never submitted. Its button calls a script function, and the data goes out through
// AJAX.
WriteLiteral(" class=\"form-horizontal popover-form-label popover2\"");

WriteLiteral(" role=\"form\"");

WriteLiteral(" id=\"changePasswordPop\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"hidden\"");

// While a popover is open, this markup exists twice: the hidden original and the copy inside the
// popover. The save handlers therefore prefix every selector with .popover-content to read the
// copy the user actually edited.
WriteLiteral(" name=\"websiteid\"");

WriteLiteral(" id=\"websiteid\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 85 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                              Write(Localizer.T( Html, "spamexperts-config","Username"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                        <p");

WriteLiteral(" class=\"form-control-static\"");

// A paragraph shows the user name as static text. changepassword reads it back with .text(), not
// .val().
WriteLiteral(" name=\"sysUserName\"");

WriteLiteral(" id=\"sysUserName\"");

WriteLiteral("></p>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 90 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                              Write(Localizer.T( Html,"edit-mailbox","Password"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                        <input");

// Both password fields start empty in the template, so each popover copy also opens empty.
WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"Passwordlink\"");

WriteLiteral(" id=\"Passwordlink\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(">\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 95 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                              Write(Localizer.T( Html,"edit-mailbox","Confirm"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"ConfirmPasswordlink\"");

WriteLiteral(" id=\"ConfirmPasswordlink\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(">\r\n                    </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right\"");

// changepassword reads the copied fields and stops with Alert.Error if the new password is empty,
// or if the confirmation is missing or different. It then POSTs websiteId, plus the
// URI-component-encoded password and user name, to Websites/ChangeSysUserPassword. The JSON Status
// and ErrorDescription go to Layout.ShowMainStatusMsg. Popovers are hidden only when Status does
// not equal false, and an HTTP error shows its statusText.
WriteLiteral(" onclick=\"changepassword(this);\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i> &nbsp;");

            
            #line 102 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                     Write(Localizer.T( Html,"add-message","Save"));

            
            #line default
            #line hidden
// Ends the change-password template. The password-protection template follows with the same layout
// plus two hidden fields.
WriteLiteral("</button>\r\n                    </div>\r\n                </div>\r\n            </form>" +
"\r\n        </div>\r\n        \r\n        <div");

// Hidden template for the password-protection popover. ShowProtectedPopOver stores the directory
// name in vdName and the website id in websiteid here before showing it, and passwordprotected
// reads both back from the copy.
WriteLiteral(" id=\"mypassprotectedpopovercontent\"");

WriteLiteral(" class=\"hide\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" class=\"form-horizontal popover-form-label popover2\"");

WriteLiteral(" role=\"form\"");

WriteLiteral(" id=\"passwordProtecPop\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" name=\"websiteid\"");

WriteLiteral(" id=\"websiteid\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"hidden\"");

// vdName holds the directory name taken from the row's onclick. The save handler sends it as-is
// and compares it with stats after a successful reply.
WriteLiteral(" name=\"vdName\"");

WriteLiteral(" id=\"vdName\"");

WriteLiteral(" value=\"\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 121 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                              Write(Localizer.T( Html, "spamexperts-config","Username"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"input-group\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" class=\"input-group-addon\"");

WriteLiteral(" id=\"basic-addon3\"");

WriteLiteral(">");

            
            #line 124 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                        // The prefix is shown only as an add-on.
                                                                                        // passwordprotected sends just the text typed into
                                                                                        // ProtecsysUserName as sysUserName.
                                                                                        Write(preSysUser);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"ProtecsysUserName\"");

WriteLiteral(" id=\"ProtecsysUserName\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"form-control mandatory\"");

WriteLiteral(">\r\n                        </div>\r\n                    </div>\r\n                </div>" +
"\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 129 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                              // The password and confirmation inputs use the same
                                              // labels as the change-password template but
                                              // different ids, so each handler reads only its own
                                              // fields.
                                              Write(Localizer.T( Html,"edit-mailbox","Password"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"ProtecPasswordlink\"");

WriteLiteral(" id=\"ProtecPasswordlink\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"form-control mandatory\"");

WriteLiteral(">\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" class=\"col-sm-5 control-label\"");

WriteLiteral(">");

            
            #line 134 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                              Write(Localizer.T( Html,"edit-mailbox","Confirm"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                    <div");

WriteLiteral(" class=\"col-sm-7\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"password\"");

WriteLiteral(" name=\"ProtecConfirmPasswordlink\"");

WriteLiteral(" id=\"ProtecConfirmPasswordlink\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" class=\"form-control mandatory\"");

WriteLiteral(">\r\n                    </div>\r\n                </div>\r\n\r\n                <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"col-sm-12\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right\"");

// passwordprotected requires a user name of 1 to 9 characters, a non-empty password and a matching
// confirmation. A 10-character name fails with _passwordProtectedPrompt. It then POSTs websiteId,
// the encoded password and user name, and vdName to Websites/PasswordProtectedStats. Success is
// judged by IsSuccess, not Status.
WriteLiteral(" onclick=\"passwordprotected(this);\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i> &nbsp;");

            
            #line 140 "..\..\Views\Websites\VirtualDirectories.cshtml"
                                                                                                              Write(Localizer.T( Html,"add-message","Save"));

            
            #line default
            #line hidden
// Ends the password-protection template, which is followed by the page-level style and script.
WriteLiteral("</button>\r\n                    </div>\r\n                </div>\r\n            </form>" +
"\r\n        </div>\r\n\r\n        <style");

// The rule sets a 400px minimum width, with vendor-prefixed copies, on every element with class
// popover on the page, not only on these two forms.
WriteLiteral(" type=\"text/css\"");

// The document click handler hides all mycloseclass popovers in either of two cases. The first is
// a click on an element with no original-title data that lies outside any open popover and outside
// a div.swal2-modal dialog. The second is a click on a .close element; because && binds tighter
// than ||, such a click always hides them. A successful PasswordProtectedStats reply refreshes
// vdListContainer and, when vdName equals stats, hides every removeWhenProtected element. Failed
// replies and HTTP errors both show _virtualDirectory_Js10.
WriteLiteral(">\r\n            .popover {\r\n                -moz-min-width: 400px;\r\n                -ms-mi" +
"n-width: 400px;\r\n                -o-min-width: 400px;\r\n                -webkit-min-width:" +
" 400px;\r\n                min-width: 400px;\r\n            }\r\n        </style>\r\n        <script" +
">\r\n            \r\n            $(document).click(function (e) {\r\n                if (typeof" +
" $(e.target).data(\'original-title\') == \'undefined\' && !$(e.target).parents().is(\'.popover.in" +
"\')\r\n                    && $(e.target).closest(\'div.swal2-modal\').length == 0 || $(e.target)." +
"is(\'.close\')) {\r\n                    $(\'.mycloseclass\').popover(\'hide\');\r\n                }\r\n    " +
"        });\r\n\r\n\r\n            function ShowPopOver(sender,sysUserName, websiteId) {\r\n\r\n        " +
"        $(\'#myPasspopovercontent #sysUserName\').text(sysUserName);\r\n                $(\'#myPas" +
"spopovercontent #websiteid\').val(websiteId);\r\n                \r\n                $(sender)." +
"popover({\r\n                    html: true,\r\n                    title: \'Change Password<a cl" +
"ass=\"close\" href=\"#\" );\">&times;</a>\',\r\n\r\n                    content: function () {\r\n       " +
"                 return $(\'#myPasspopovercontent\').html();\r\n                    }\r\n          " +
"      }).addClass(\'popover2\').popover(\'show\');\r\n            }\r\n\r\n            function ShowPro" +
"tectedPopOver(sender, vdName, websiteId) {\r\n               \r\n                $(\'#mypassprot" +
"ectedpopovercontent #vdName\').val(vdName);\r\n                $(\'#mypassprotectedpopovercontent" +
" #websiteid\').val(websiteId);\r\n\r\n                $(sender).popover({\r\n               " +
"     html: true,\r\n                    title: \'Password Protected<a class=\"close\" href=\"#\" );\">&" +
"times;</a>\',\r\n\r\n                    content: function () {\r\n                        return " +
"$(\'#mypassprotectedpopovercontent\').html();\r\n                    }\r\n                }).addC" +
"lass(\'popover2\').popover(\'show\');\r\n            }\r\n\r\n            function OpenPopover(sender," +
"sysUserName, websiteId) {\r\n                ShowPopOver(sender,sysUserName,websiteId);\r\n        " +
"    };\r\n\r\n            function OpenProtectedPopover(sender, vdName, websiteId) {\r\n            " +
"    ShowProtectedPopOver(sender, vdName, websiteId);\r\n            };\r\n\r\n            function cha" +
"ngepassword(sender) {\r\n\r\n                var websiteId = $(\'.popover-content #websiteid \').va" +
"l();\r\n                var sysUserName = $(\'.popover-content #sysUserName \').text();\r\n              " +
"  var newPassword = $(\'.popover-content #Passwordlink \').val();\r\n                var confirm" +
"Password = $(\'.popover-content #ConfirmPasswordlink \').val();\r\n\r\n                if (newPassw" +
"ord == null || newPassword == \"\") {\r\n                    Alert.Error(_mailboxPasswordPrompt," +
" function () { $(\'.popover-content #Passwordlink \').focus(); });\r\n                    return " +
"false;\r\n                }\r\n                if (confirmPassword == null || newPassword != confi" +
"rmPassword) {\r\n                    Alert.Error(_mailboxPasswordConfirmPrompt, function () { $('" +
".popover-content #ConfirmPasswordlink ').focus(); });\r\n                    return false;\r\n    " +
"            }\r\n                Layout.Loading(true);\r\n                $.ajax({\r\n                    " +
"url: Common.MakeUrl(\"Websites/ChangeSysUserPassword\"),\r\n                    dataType: \'json" +
"\',\r\n                    async: true,\r\n                    method: \"POST\",\r\n                 " +
"   data: \"websiteId=\" + websiteId + \"&newPassword=\" + encodeURIComponent(newPassword) + \"&sysUserName=\" + encodeURIComponent(sysUserN" +
"ame),\r\n                    success: function (data) {\r\n                        if (data.Status " +
"== false) {\r\n                            Layout.Loading(false);\r\n                            Layou" +
"t.ShowMainStatusMsg(data.Status, data.ErrorDescription);\r\n                        } else {\r\n  " +
"                          Layout.Loading(false);\r\n                            $(\'.mycloseclass\')" +
".popover(\'hide\');\r\n                            Layout.ShowMainStatusMsg(data.Status, data" +
".ErrorDescription);\r\n                        }\r\n                    },\r\n                    error: " +
"function (data) {\r\n                        Layout.Loading(false);\r\n                       " +
" Layout.ShowMainStatusMsg(0, data.statusText);\r\n                    },\r\n       " +
"         });\r\n            };\r\n\r\n            function passwordprotected(sender) {\r\n\r\n            " +
"    var vdName = $(\'.popover-content #vdName \').val();\r\n                var websiteId = $(\'." +
"popover-content #websiteid \').val();\r\n                var sysUserName = $(\'.popover-content #Pr" +
"otecsysUserName \').val();\r\n                var newPassword = $(\'.popover-content #ProtecPassw" +
"ordlink \').val();\r\n                var confirmPassword = $(\'.popover-content #ProtecConfirmPass" +
"wordlink \').val();\r\n              \r\n                if (sysUserName == null || sysUserName =" +
"= \"\" || sysUserName.length > 9) {\r\n                    Alert.Error(_passwordProtectedPrompt, fu" +
"nction () { $(\'.popover-content #ProtecsysUserName \').focus(); });\r\n                    retur" +
"n false;\r\n                }\r\n\r\n                if (newPassword == null || newPassword == \"\")" +
" {\r\n                    Alert.Error(_mailboxPasswordPrompt, function () { $(\'.popover-content #" +
"ProtecPasswordlink \').focus(); });\r\n                    return false;\r\n                }\r\n      " +
"          if (confirmPassword == null || newPassword != confirmPassword) {\r\n                  " +
"  Alert.Error(_mailboxPasswordConfirmPrompt, function () { $(\'.popover-content #ProtecConfirmPa" +
"sswordlink \').focus(); });\r\n                    return false;\r\n                }\r\n               " +
" Layout.Loading(true);\r\n                $.ajax({\r\n                    url: Common.MakeUrl(\"Web" +
"sites/PasswordProtectedStats\"),\r\n                    dataType: \'json\',\r\n                    as" +
"ync: true,\r\n                    method: \"POST\",\r\n                    data: \"websiteId=\" + websiteI" +
"d + \"&newPassword=\" + encodeURIComponent(newPassword) + \"&sysUserName=\" + encodeURIComponent(sysUserName) + \"&vdName=\" + vdName,\r\n       " +
"             success: function (data) {\r\n                        if (data.IsSuccess == false) {" +
"\r\n                            Layout.Loading(false);\r\n                            Layout.ShowM" +
"ainStatusMsg(0, _virtualDirectory_Js10);\r\n                        } else {\r\n                      " +
"      //success\r\n                            Layout.Loading(false);\r\n                          " +
"  $(\'.mycloseclass\').popover(\'hide\');\r\n                            Layout.RefreshWi" +
"dget(\"#vdListContainer\");\r\n                            if (vdName == \"stats\") {\r\n               " +
"                 $(\".removeWhenProtected\").hide();\r\n                            }\r\n                  " +
"          Layout.ShowMainStatusMsg(1, _virtualDirectory_Js9);\r\n                        }\r\n        " +
"            },\r\n                    error: function (data) {\r\n                        Layout.Lo" +
"ading(false);\r\n                        Layout.ShowMainStatusMsg(0, _virtualDirectory_Js10);\r\n     " +
"               },\r\n                });\r\n            };\r\n        </script>\r\n    </div>\r\n</div>\r\n" +
"\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
