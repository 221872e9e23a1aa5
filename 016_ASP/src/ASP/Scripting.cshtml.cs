/*
 * Renders the scripting section of a website dashboard as HTML: a three-column table with one row
 * per scripting runtime, then two hidden version-picker blocks, then the script that turns them
 * into popovers. Execute reads eight bool flags and a website id from ViewBag and ViewData, and
 * runtime details from the ScriptingStatusModel. It writes the markup in one pass from top to
 * bottom. Every enable or disable link calls the client function Websites.UpdateScripting with the
 * website id, a runtime key ('php', 'coldfusion', 'perl' or 'dotnet') and the target state. The
 * PHP and ASP.NET enable links open a popover whose content is copied from the hidden blocks, so
 * those blocks and the script must be on the same page as the table.
 */
namespace ASP 
{
    #line hidden
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models.Website;
    using System.ComponentModel.DataAnnotations;
    using System.Web.WebPages.Html;
    
    #line 6 "..\..\Views\Websites\Scripting.cshtml"
    
    #line default
    #line hidden
    
    /// <summary>
    /// Page typed on ScriptingStatusModel. Model supplies PHPVersion, ManagedRuntimeVersion,
    /// ColdFusionEnabled, PerlEnabled and the two version lists read in Execute. The show and
    /// enabled switches come from ViewBag, not from the model.
    /// </summary>
    public class _Page_Views_Websites_Scripting_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Website.ScriptingStatusModel>
    {
#line hidden

/// <summary>
/// Does no setup of its own; everything Execute reads arrives through Model, ViewBag and ViewData
/// when the page renders.
/// </summary>
public _Page_Views_Websites_Scripting_cshtml()
        {
        }
        /// <summary>
        /// Exposes the running application object typed as global_asax; Execute does not read it.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                // A direct cast, not an as-cast, so an application object of any other type makes
                // this getter throw InvalidCastException instead of returning null.
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Writes the whole fragment in order: the table header, then either the runtime rows or a
        /// single no-quota row, then the PHP and ASP.NET version pickers, then the script block.
        /// WriteLiteral emits markup unchanged, while Write HTML-encodes plain string values such
        /// as the version strings.
        /// </summary>
        public override void Execute()
        {


// The id scriptingUI is the selector the popover version links pass to Websites.UpdateScripting,
// so renaming it changes what those links target.
WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" id=\"scriptingUI\"");

WriteLiteral(" class=\"ibox float-e-margins\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"ibox-content bt-none\"");

WriteLiteral(">\r\n");

// The header has three columns, and the no-quota row matches them with colspan 3; adding a column
// means changing both places.
WriteLiteral("            <table");

WriteLiteral(" class=\"table table-hover margin bottom\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <th>");

            
            #line 16 "..\..\Views\Websites\Scripting.cshtml"
                       // This label and all other visible text come from Localizer.T under the
                       // "website-dashboard" group, keyed by the last argument.
                       Write(Localizer.T(Html,"website-dashboard","Scripting"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th>");

            
            #line 17 "..\..\Views\Websites\Scripting.cshtml"
                       Write(Localizer.T(Html,"website-dashboard","Status"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        <th");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">");

            
            #line 18 "..\..\Views\Websites\Scripting.cshtml"
                                           Write(Localizer.T(Html,"website-dashboard","Action"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                    </tr>\r\n                </thead>\r\n                <tbody>\r\n");

            
            #line 21 "..\..\Views\Websites\Scripting.cshtml"
                      
                        // Each flag is converted from a dynamic ViewBag entry to bool, so the
                        // controller has to set all eight. A missing entry is null, cannot convert
                        // to bool, and makes rendering fail at this point.
                        bool IsPhpShow = ViewBag.IsPhpShow;
                        bool IsDotNetShow = ViewBag.IsDotNetShow;
                        bool IsPerlShow = ViewBag.IsPerlShow;
                        bool IsColdFusionShow = ViewBag.IsColdFusionShow;
                        // The id is HTML-encoded here and later placed without quotes inside each
                        // onclick call. A numeric id such as 42 therefore reaches the script as a
                        // number literal, as in Websites.UpdateScripting(this, 42, 'php', false);.
                        var websiteId = Html.Encode(ViewData["websiteId"]);
                        // These flags do not give a runtime's current on or off state; that is
                        // read from the model further down. Together with the Show flags, they
                        // only decide whether a runtime gets a row at all.
                        bool isPhpEnabled = ViewBag.isPhpEnabled;
                        bool isDotNetEnabled = ViewBag.isDotNetEnabled;
                        bool isColdFusionEnabled = ViewBag.isColdFusionEnabled;
                        bool isPerlEnabled = ViewBag.isPerlEnabled;

                    
            
            #line default
            #line hidden
            
            #line 31 "..\..\Views\Websites\Scripting.cshtml"
                     // The no-quota row is written only when all eight flags are false. Each
                     // runtime row needs both its Show flag and its enabled flag to be true. So a
                     // case such as IsPhpShow true with every other flag false enters this branch,
                     // writes no row, and leaves the table body empty.
                     if ((IsPhpShow || IsDotNetShow || IsPerlShow || IsColdFusionShow || isPhpEnabled || isDotNetEnabled || isColdFusionEnabled || isPerlEnabled))
                    {

                        // Rows are written in a fixed order: PHP, ColdFusion, Perl, then ASP.NET.
                        if (IsPhpShow)
                        {
                            if (isPhpEnabled)
                            {
            
            #line default
            #line hidden
// The first cell names the runtime, followed by a non-breaking space and, when known, its version.
WriteLiteral("                                <tr>\r\n                                    <td>\r\n");

WriteLiteral("                                        ");

            
            #line 37 "..\..\Views\Websites\Scripting.cshtml"
                                   Write(Localizer.T(Html,"website-dashboard","PHP"));

            
            #line default
            #line hidden
WriteLiteral("&nbsp;\r\n");

            
            #line 38 "..\..\Views\Websites\Scripting.cshtml"
                                         // PHP counts as enabled exactly when PHPVersion is
                                         // neither null nor empty. The same test is repeated below
                                         // to choose the status and action cells, so both places
                                         // must change together.
                                         if (string.IsNullOrEmpty(Model.PHPVersion) == false)
                                        {
                                            
            
            #line default
            #line hidden
            
            #line 40 "..\..\Views\Websites\Scripting.cshtml"
                                       // Write HTML-encodes the version, so a value containing a <
                                       // character is shown as text rather than parsed as markup.
                                       Write(Model.PHPVersion);

            
            #line default
            #line hidden
            
            #line 40 "..\..\Views\Websites\Scripting.cshtml"
                                                             
                                        }

            
            #line default
            #line hidden
WriteLiteral("                                    </td>\r\n");

            
            #line 42 "..\..\Views\Websites\Scripting.cshtml"
                                     // Same test as the version display. An empty PHPVersion
                                     // therefore gives the Disabled label and the version popover
                                     // instead of the disable link.
                                     if (string.IsNullOrEmpty(Model.PHPVersion) == false)
                                    {
            
            #line default
            #line hidden
WriteLiteral("                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">");

            
            #line 44 "..\..\Views\Websites\Scripting.cshtml"
                                                                               Write(Localizer.T(Html,"website-dashboard","Enabled"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </td>\r\n");

WriteLiteral("                                        <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

WriteLiteral(" href=\"javascript:void(0);\"");

// Disable link: it passes the clicked element, the website id, 'php' and false, for example
// Websites.UpdateScripting(this, 42, 'php', false);. Parts flagged true are written as they are;
// the websiteId part is a value and goes through attribute encoding.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 2334), Tuple.Create("\"", 2402)
            
            #line 47 "..\..\Views\Websites\Scripting.cshtml"
, Tuple.Create(Tuple.Create("", 2344), Tuple.Create("Websites.UpdateScripting(this,", 2344), true)
, Tuple.Create(Tuple.Create(" ", 2374), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 2375), false)
, Tuple.Create(Tuple.Create("", 2385), Tuple.Create(",", 2385), true)
, Tuple.Create(Tuple.Create(" ", 2386), Tuple.Create("\'php\',", 2387), true)
, Tuple.Create(Tuple.Create(" ", 2393), Tuple.Create("false);", 2394), true)
, Tuple.Create(Tuple.Create(" ", 2401), Tuple.Create("", 2401), true));

WriteLiteral(">");

            
            #line 47 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                       Write(Localizer.T(Html,"website-dashboard","MakeitDisable"));

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n");

            
            #line 48 "..\..\Views\Websites\Scripting.cshtml"
                                    }
                                    else
                                    {
            
            #line default
            #line hidden
// Disabled PHP has no direct enable call. Its link opens the version picker instead, so a version
// is chosen before UpdateScripting runs.
WriteLiteral("                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"label label-danger\"");

WriteLiteral(">");

            
            #line 51 "..\..\Views\Websites\Scripting.cshtml"
                                                                              Write(Localizer.T(Html,"website-dashboard","Disabled"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </td>\r\n");

WriteLiteral("                                        <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

WriteLiteral(" data-placement=\"top\"");

WriteLiteral(" style=\"color:#337ab7;\"");

// The class names and data attributes configure a Bootstrap popover. data-container body attaches
// the popover to the page body, outside #scriptingUI.
WriteLiteral(" class=\"text-info right-pan popover2 mycloseclass\"");

WriteLiteral(" id=\"phppopover\"");

// ShowPhpPopOver is defined in the script at the end of this page and takes its content from the
// hidden myphppopovercontent block.
WriteLiteral(" onclick=\"ShowPhpPopOver(this)\"");

WriteLiteral(" data-toggle=\"popover\"");

WriteLiteral(" data-container=\"body\"");

WriteLiteral(" data-html=\"true\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">");

            
            #line 54 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                                                                                                                             Write(Localizer.T(Html,"website-dashboard","MakeitEnable"));

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n");

            
            #line 55 "..\..\Views\Websites\Scripting.cshtml"
                                    }

            
            #line default
            #line hidden
// The row closes here whichever status branch ran, so each shown runtime adds one tr with exactly
// three cells.
WriteLiteral("                                </tr>\r\n");

            
            #line 57 "..\..\Views\Websites\Scripting.cshtml"
                            }

                        }

                        // ColdFusion differs from PHP: its state comes from a bool on the model,
                        // and its enable link calls UpdateScripting directly with true, because no
                        // version list is offered for it.
                        if (IsColdFusionShow)
                        {
                            if (isColdFusionEnabled)
                            {
            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td>\r\n");

WriteLiteral("                                        ");

            
            #line 63 "..\..\Views\Websites\Scripting.cshtml"
                                   Write(Localizer.T(Html,"website-dashboard","ColdFusion"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n");

            
            #line 65 "..\..\Views\Websites\Scripting.cshtml"
                                     // ColdFusionEnabled alone decides the status; no version text
                                     // is shown for ColdFusion.
                                     if (Model.ColdFusionEnabled)
                                    {
            
            #line default
            #line hidden
WriteLiteral("                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">");

            
            #line 67 "..\..\Views\Websites\Scripting.cshtml"
                                                                               Write(Localizer.T(Html,"website-dashboard","Enabled"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </td>\r\n");

WriteLiteral("                                        <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

WriteLiteral(" href=\"javascript:void(0);\"");

// Disable call for ColdFusion, for example Websites.UpdateScripting(this, 42, 'coldfusion',
// false);.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 3999), Tuple.Create("\"", 4074)
            
            #line 70 "..\..\Views\Websites\Scripting.cshtml"
, Tuple.Create(Tuple.Create("", 4009), Tuple.Create("Websites.UpdateScripting(this,", 4009), true)
, Tuple.Create(Tuple.Create(" ", 4039), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 4040), false)
, Tuple.Create(Tuple.Create("", 4050), Tuple.Create(",", 4050), true)
, Tuple.Create(Tuple.Create(" ", 4051), Tuple.Create("\'coldfusion\',", 4052), true)
, Tuple.Create(Tuple.Create(" ", 4065), Tuple.Create("false);", 4066), true)
, Tuple.Create(Tuple.Create(" ", 4073), Tuple.Create("", 4073), true));

WriteLiteral(">");

            
            #line 70 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                       Write(Localizer.T(Html,"website-dashboard","MakeitDisable"));

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n");

            
            #line 71 "..\..\Views\Websites\Scripting.cshtml"
                                    }
                                    else
                                    {
            
            #line default
            #line hidden
WriteLiteral("                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"label label-danger\"");

WriteLiteral(">");

            
            #line 74 "..\..\Views\Websites\Scripting.cshtml"
                                                                              Write(Localizer.T(Html,"website-dashboard","Disabled"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </td>\r\n");

WriteLiteral("                                        <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

WriteLiteral(" href=\"javascript:void(0);\"");

// The enable call differs from the disable call only in its last argument, true.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 4569), Tuple.Create("\"", 4643)
            
            #line 77 "..\..\Views\Websites\Scripting.cshtml"
, Tuple.Create(Tuple.Create("", 4579), Tuple.Create("Websites.UpdateScripting(this,", 4579), true)
, Tuple.Create(Tuple.Create(" ", 4609), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 4610), false)
, Tuple.Create(Tuple.Create("", 4620), Tuple.Create(",", 4620), true)
, Tuple.Create(Tuple.Create(" ", 4621), Tuple.Create("\'coldfusion\',", 4622), true)
, Tuple.Create(Tuple.Create(" ", 4635), Tuple.Create("true);", 4636), true)
, Tuple.Create(Tuple.Create(" ", 4642), Tuple.Create("", 4642), true));

WriteLiteral(">");

            
            #line 77 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                      Write(Localizer.T(Html,"website-dashboard","MakeitEnable"));

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n");

            
            #line 78 "..\..\Views\Websites\Scripting.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                </tr>\r\n");

            
            #line 80 "..\..\Views\Websites\Scripting.cshtml"
                            }
                        }

                        // Perl follows the ColdFusion pattern exactly, using the 'perl' key and
                        // Model.PerlEnabled.
                        if (IsPerlShow)
                        {
                            if (isPerlEnabled)
                            {
            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td>\r\n");

WriteLiteral("                                        ");

            
            #line 86 "..\..\Views\Websites\Scripting.cshtml"
                                   Write(Localizer.T(Html,"website-dashboard","Perl"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n");

            
            #line 88 "..\..\Views\Websites\Scripting.cshtml"
                                     // PerlEnabled alone decides the status; no version is shown
                                     // for Perl.
                                     if (Model.PerlEnabled)
                                    {
            
            #line default
            #line hidden
WriteLiteral("                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">");

            
            #line 90 "..\..\Views\Websites\Scripting.cshtml"
                                                                               Write(Localizer.T(Html,"website-dashboard","Enabled"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </td>\r\n");

WriteLiteral("                                        <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

WriteLiteral(" href=\"javascript:void(0);\"");

// Disable call for Perl, for example Websites.UpdateScripting(this, 42, 'perl', false);.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 5520), Tuple.Create("\"", 5589)
            
            #line 93 "..\..\Views\Websites\Scripting.cshtml"
, Tuple.Create(Tuple.Create("", 5530), Tuple.Create("Websites.UpdateScripting(this,", 5530), true)
, Tuple.Create(Tuple.Create(" ", 5560), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 5561), false)
, Tuple.Create(Tuple.Create("", 5571), Tuple.Create(",", 5571), true)
, Tuple.Create(Tuple.Create(" ", 5572), Tuple.Create("\'perl\',", 5573), true)
, Tuple.Create(Tuple.Create(" ", 5580), Tuple.Create("false);", 5581), true)
, Tuple.Create(Tuple.Create(" ", 5588), Tuple.Create("", 5588), true));

WriteLiteral(">");

            
            #line 93 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                       Write(Localizer.T(Html,"website-dashboard","MakeitDisable"));

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n");

            
            #line 94 "..\..\Views\Websites\Scripting.cshtml"
                                    }
                                    else
                                    {   
            
            #line default
            #line hidden
WriteLiteral("                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"label label-danger\"");

WriteLiteral(">");

            
            #line 97 "..\..\Views\Websites\Scripting.cshtml"
                                                                              Write(Localizer.T(Html,"website-dashboard","Disabled"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </td>\r\n");

WriteLiteral("                                        <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

WriteLiteral(" href=\"javascript:void(0);\"");

// Enable call for Perl, passing true with no version argument.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 6084), Tuple.Create("\"", 6152)
            
            #line 100 "..\..\Views\Websites\Scripting.cshtml"
, Tuple.Create(Tuple.Create("", 6094), Tuple.Create("Websites.UpdateScripting(this,", 6094), true)
, Tuple.Create(Tuple.Create(" ", 6124), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 6125), false)
, Tuple.Create(Tuple.Create("", 6135), Tuple.Create(",", 6135), true)
, Tuple.Create(Tuple.Create(" ", 6136), Tuple.Create("\'perl\',", 6137), true)
, Tuple.Create(Tuple.Create(" ", 6144), Tuple.Create("true);", 6145), true)
, Tuple.Create(Tuple.Create(" ", 6151), Tuple.Create("", 6151), true));

WriteLiteral(">");

            
            #line 100 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                      Write(Localizer.T(Html,"website-dashboard","MakeitEnable"));

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n");

            
            #line 101 "..\..\Views\Websites\Scripting.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                </tr>\r\n");

            
            #line 103 "..\..\Views\Websites\Scripting.cshtml"
                            }

                        }

                        // The ASP.NET row mirrors PHP: a version shown beside the name, a disable
                        // link, and a version popover for enabling.
                        if (IsDotNetShow)
                        {
                            if (isDotNetEnabled)
                            {
            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td>\r\n");

WriteLiteral("                                        ");

            
            #line 109 "..\..\Views\Websites\Scripting.cshtml"
                                   Write(Localizer.T(Html,"website-dashboard","ASPNET"));

            
            #line default
            #line hidden
WriteLiteral("&nbsp;\r\n");

            
            #line 110 "..\..\Views\Websites\Scripting.cshtml"
                                         // ASP.NET counts as enabled only when
                                         // ManagedRuntimeVersion is non-empty and contains a
                                         // lowercase v. Contains is ordinal and case-sensitive, so
                                         // "v4.0" shows as enabled while "4.0" or "V4.0" is
                                         // treated as disabled.
                                         if (string.IsNullOrEmpty(Model.ManagedRuntimeVersion) == false && Model.ManagedRuntimeVersion.Contains("v"))
                                        {
                                            
            
            #line default
            #line hidden
            
            #line 112 "..\..\Views\Websites\Scripting.cshtml"
                                       Write(Model.ManagedRuntimeVersion);

            
            #line default
            #line hidden
            
            #line 112 "..\..\Views\Websites\Scripting.cshtml"
                                                                        
                                        }

            
            #line default
            #line hidden
WriteLiteral("                                    </td>\r\n");

            
            #line 114 "..\..\Views\Websites\Scripting.cshtml"
                                     // This test must stay identical to the display test above, so
                                     // the version text and the Enabled label always appear
                                     // together.
                                     if (string.IsNullOrEmpty(Model.ManagedRuntimeVersion) == false && Model.ManagedRuntimeVersion.Contains("v"))
                                    {
            
            #line default
            #line hidden
WriteLiteral("                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">");

            
            #line 116 "..\..\Views\Websites\Scripting.cshtml"
                                                                               Write(Localizer.T(Html,"website-dashboard","Enabled"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </td>\r\n");

WriteLiteral("                                        <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

WriteLiteral(" href=\"javascript:void(0);\"");

// Disable call with the 'dotnet' key, for example Websites.UpdateScripting(this, 42, 'dotnet',
// false);.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 7422), Tuple.Create("\"", 7493)
            
            #line 119 "..\..\Views\Websites\Scripting.cshtml"
, Tuple.Create(Tuple.Create("", 7432), Tuple.Create("Websites.UpdateScripting(this,", 7432), true)
, Tuple.Create(Tuple.Create(" ", 7462), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 7463), false)
, Tuple.Create(Tuple.Create("", 7473), Tuple.Create(",", 7473), true)
, Tuple.Create(Tuple.Create(" ", 7474), Tuple.Create("\'dotnet\',", 7475), true)
, Tuple.Create(Tuple.Create(" ", 7484), Tuple.Create("false);", 7485), true)
, Tuple.Create(Tuple.Create(" ", 7492), Tuple.Create("", 7492), true));

WriteLiteral(">");

            
            #line 119 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                       Write(Localizer.T(Html,"website-dashboard","MakeitDisable"));

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n");

            
            #line 120 "..\..\Views\Websites\Scripting.cshtml"
                                    }
                                    else
                                    {
            
            #line default
            #line hidden
WriteLiteral("                                        <td>\r\n                                            <span");

WriteLiteral(" class=\"label label-danger\"");

WriteLiteral(">");

            
            #line 123 "..\..\Views\Websites\Scripting.cshtml"
                                                                              Write(Localizer.T(Html,"website-dashboard","Disabled"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </td>\r\n");

WriteLiteral("                                        <td");

WriteLiteral(" class=\"text-right small\"");

WriteLiteral("><a");

// Same popover setup as PHP, but with its own id and ShowDotnetPopOver, which reads from
// mydotnetpopovercontent.
WriteLiteral(" data-placement=\"top\"");

WriteLiteral(" style=\"color:#337ab7;\"");

WriteLiteral(" class=\"text-info right-pan popover2 mycloseclass\"");

WriteLiteral(" id=\"dotnetpopover\"");

WriteLiteral(" onclick=\"ShowDotnetPopOver(this)\"");

WriteLiteral(" data-toggle=\"popover\"");

WriteLiteral(" data-container=\"body\"");

WriteLiteral(" data-html=\"true\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">");

            
            #line 126 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                                                                                                                             Write(Localizer.T(Html,"website-dashboard","MakeitEnable"));

            
            #line default
            #line hidden
WriteLiteral("</a></td>\r\n");

            
            #line 127 "..\..\Views\Websites\Scripting.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                </tr>\r\n");

            
            #line 129 "..\..\Views\Websites\Scripting.cshtml"
                            }

                        }
                    }
                    else
                    {

            
            #line default
            #line hidden
// A single full-width row, written only when every flag is false; colspan 3 spans the header's
// three columns.
WriteLiteral("                            <tr>\r\n                                <td");

WriteLiteral(" colspan=\"3\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 135 "..\..\Views\Websites\Scripting.cshtml"
                               Write(Localizer.T(Html,"website-dashboard","NoScriptingQuota"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td> \r\n                            </tr>\r\n");

            
            #line 138 "..\..\Views\Websites\Scripting.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n                </tbody>\r\n            </table>\r\n");

WriteLiteral("\r\n    </div>\r\n    \r\n    <div");

// Hidden container whose inner HTML the PHP popover copies; the hide class keeps it from showing
// in place.
WriteLiteral(" id=\"myphppopovercontent\"");

WriteLiteral(" class=\"hide\"");

WriteLiteral(">\r\n        <form");

WriteLiteral(" class=\"form-horizontal popover-form-label popover2\"");

WriteLiteral(" role=\"form\"");

WriteLiteral(" id=\"phpPop\"");

WriteLiteral(">\r\n");

            
            #line 153 "..\..\Views\Websites\Scripting.cshtml"
             // A null list and an empty list both fall through to the NoAction placeholder, so the
             // popover always has some content.
             if (Model.PhpVersions != null && Model.PhpVersions.Count > 0)
            {
                
            
            #line default
            #line hidden
            
            #line 155 "..\..\Views\Websites\Scripting.cshtml"
                 // One link per version, each followed by a line break, in list order.
                 foreach (var item in Model.PhpVersions)
                {

            
            #line default
            #line hidden
WriteLiteral("                        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

// Version links pass the '#scriptingUI' selector instead of this, because the clicked copy sits in
// a popover attached to the body rather than inside the table. The call carries true and the
// version in quotes, for example Websites.UpdateScripting('#scriptingUI', 42, 'php', true,
// '8.1');.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 9215), Tuple.Create("\"", 9306)
            
            #line 157 "..\..\Views\Websites\Scripting.cshtml"
, Tuple.Create(Tuple.Create("", 9225), Tuple.Create("Websites.UpdateScripting(\'#scriptingUI\',", 9225), true)
, Tuple.Create(Tuple.Create(" ", 9265), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 9266), false)
, Tuple.Create(Tuple.Create("", 9276), Tuple.Create(",", 9276), true)
, Tuple.Create(Tuple.Create(" ", 9277), Tuple.Create("\'php\',", 9278), true)
, Tuple.Create(Tuple.Create(" ", 9284), Tuple.Create("true,", 9285), true)
, Tuple.Create(Tuple.Create(" ", 9290), Tuple.Create("\'", 9291), true)
, Tuple.Create(Tuple.Create("", 9292), Tuple.Create<System.Object, System.Int32>(item
            
            #line default
            #line hidden
, 9292), false)
, Tuple.Create(Tuple.Create("", 9303), Tuple.Create("\');", 9303), true));

WriteLiteral(">");

            
            #line 157 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                                                  // The link text is the version itself, HTML-encoded
                                                                                                                                                  // by Write.
                                                                                                                                                  Write(item);

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<br />\r\n");

            
            #line 158 "..\..\Views\Websites\Scripting.cshtml"
                }
            }
            else
            {
            
            #line default
            #line hidden
// Placeholder link with href #; it has no onclick, so clicking it triggers no update.
WriteLiteral("                    <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(">");

            
            #line 161 "..\..\Views\Websites\Scripting.cshtml"
               Write(Localizer.T(Html,"website-dashboard","NoAction"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");

            
            #line 162 "..\..\Views\Websites\Scripting.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n        </form>\r\n    </div>\r\n\r\n    <div");

// Hidden container for the ASP.NET popover, built the same way as the PHP one.
WriteLiteral(" id=\"mydotnetpopovercontent\"");

WriteLiteral(" class=\"hide\"");

WriteLiteral(">\r\n        <form");

WriteLiteral(" class=\"form-horizontal popover-form-label popover2\"");

WriteLiteral(" role=\"form\"");

WriteLiteral(" id=\"dotnetPop\"");

WriteLiteral(">\r\n");

            
            #line 168 "..\..\Views\Websites\Scripting.cshtml"
             // A null or empty DotNetVersions list shows the NoAction placeholder instead of
             // version links.
             if (Model.DotNetVersions != null && Model.DotNetVersions.Count > 0)
            {
                
            
            #line default
            #line hidden
            
            #line 170 "..\..\Views\Websites\Scripting.cshtml"
                 foreach (var item in Model.DotNetVersions)
                {

            
            #line default
            #line hidden
WriteLiteral("                        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

// Same call shape as the PHP version links, but with 'dotnet', for example
// Websites.UpdateScripting('#scriptingUI', 42, 'dotnet', true, 'v4.0');.
WriteAttribute("onclick", Tuple.Create(" onclick=\"", 9974), Tuple.Create("\"", 10072)
            
            #line 172 "..\..\Views\Websites\Scripting.cshtml"
, Tuple.Create(Tuple.Create("", 9984), Tuple.Create("Websites.UpdateScripting(\'#scriptingUI\',", 9984), true)
, Tuple.Create(Tuple.Create(" ", 10024), Tuple.Create<System.Object, System.Int32>(websiteId
            
            #line default
            #line hidden
, 10025), false)
, Tuple.Create(Tuple.Create("", 10035), Tuple.Create(",", 10035), true)
, Tuple.Create(Tuple.Create(" ", 10036), Tuple.Create("\'dotnet\',", 10037), true)
, Tuple.Create(Tuple.Create(" ", 10046), Tuple.Create("true,", 10047), true)
, Tuple.Create(Tuple.Create(" ", 10052), Tuple.Create("\'", 10053), true)
, Tuple.Create(Tuple.Create("", 10054), Tuple.Create<System.Object, System.Int32>(item
            
            #line default
            #line hidden
, 10054), false)
, Tuple.Create(Tuple.Create("", 10069), Tuple.Create("\');", 10069), true));

WriteLiteral(">");

            
            #line 172 "..\..\Views\Websites\Scripting.cshtml"
                                                                                                                                                         // The link text is the ASP.NET version, HTML-encoded
                                                                                                                                                         // by Write.
                                                                                                                                                         Write(item);

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<br />\r\n");

            
            #line 173 "..\..\Views\Websites\Scripting.cshtml"
                }
            }
            else
            {
            
            #line default
            #line hidden
// Placeholder shown when no ASP.NET versions are available; it triggers no update.
WriteLiteral("                    <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(">");

            
            #line 176 "..\..\Views\Websites\Scripting.cshtml"
               Write(Localizer.T(Html,"website-dashboard","NoAction"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");

            
            #line 177 "..\..\Views\Websites\Scripting.cshtml"
            }

            
            #line default
            #line hidden
// The script block ends the fragment. It calls $ and .popover without defining them, so jQuery and
// the Bootstrap popover plugin must already be loaded on the page.
WriteLiteral("\r\n        </form>\r\n    </div>\r\n\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/javascript\"");

// Each function sets up a popover on the clicked link, with HTML allowed, a title holding a close
// link, and a content callback. The callback returns the current inner HTML of the matching hidden
// block; the function then adds popover2 and shows the popover. Because the content is copied, the
// version links the user clicks are copies of those in the hidden blocks.
WriteLiteral(">\r\n    function ShowPhpPopOver(sender) {\r\n        $(sender).popover({\r\n            " +
"html: true,\r\n            title: \'Select Version<a class=\"close\" href=\"#\" );\">&times;</a" +
">\',\r\n\r\n            content: function () {\r\n                return $(\'#myphppopovercont" +
"ent\').html();\r\n            }\r\n        }).addClass(\'popover2\').popover(\'show\');\r\n    " +
"}\r\n\r\n    function ShowDotnetPopOver(sender) {\r\n        $(sender).popover({\r\n            " +
"html: true,\r\n            title: \'Select Version<a class=\"close\" href=\"#\" );\">&times;</a" +
">\',\r\n\r\n            content: function () {\r\n                return $(\'#mydotnetpopover" +
"content\').html();\r\n            }\r\n        }).addClass(\'popover2\').popover(\'show\');\r\n   " +
" }\r\n</script>");

        }
    }
}
#pragma warning restore 1591
