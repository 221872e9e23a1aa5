/*
 * Renders an MVC view listing a virtual machine's snapshots in a grid. Query-string flags and the
 * current page number pick which grid partial to render. A `GridModel` is built from the model's
 * snapshot list with localized column titles, paging values and per-row apply and remove buttons.
 * A hidden field holding the machine id is written last. The factory method returns a new instance
 * of this page.
 */
namespace __ASP {
    using System;
    
    
    internal class FastObjectFactory_app_web_15rk0ziq {
        /// <summary>
        /// Private constructor to prevent instantiation.
        /// </summary>
        private FastObjectFactory_app_web_15rk0ziq() {
        }
        
        /// <summary>
        /// Returns a fresh page object on every call and keeps no state.
        /// </summary>
        private static object Create_ASP__Page_Views_Vm_ListSnapShots_cshtml() {
            return new ASP._Page_Views_Vm_ListSnapShots_cshtml();
        }
        
    }
}
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Routing;
    using System.Web.UI;
    using System.Web.Security;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models.SnapShot;
    using BRARENEX.Web.Models.Shared;
    
    public class _Page_Views_Vm_ListSnapShots_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.SnapShot.VirtualMachineSnapshotsListModel> {
        
        /// <summary>
        /// Casts the request's application object to `global_asax`; the cast throws
        /// `InvalidCastException` if the application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(Context.ApplicationInstance));
            }
        }
        public override void Execute() {
            WriteLiteral("\r\n");
            
            #line 31 "..\..\Views\Vm\ListSnapShots.cshtml"
            
            
            #line default
            #line hidden
            
            #line 33 "..\..\Views\Vm\ListSnapShots.cshtml"
       
            // `Convert.ToBoolean` returns false for a missing (null) query value, so absent flags
            // mean a full render; text other than "true" or "false" throws `FormatException`.
            bool refreshRow = Convert.ToBoolean(Request.QueryString["refreshRow"]);
            bool addNewRow = Convert.ToBoolean(Request.QueryString["addNewRow"]);
            string GridPartialName = "";
            if (refreshRow)
            {
                // For a row refresh, the first snapshot goes to `ViewBag.OneRow`; with an empty
                // list it is null.
                ViewBag.OneRow = Model.SnapShotList.FirstOrDefault();
                // Example: refreshRow=true and addNewRow=true gives "GridRows"; refreshRow=true
                // and addNewRow=false gives "GridColumns".
                GridPartialName = addNewRow ? "GridRows" : "GridColumns";
            }
            else
            {
                // Page 1 renders the whole "Grid" partial; pages 2 and later render only
                // "GridRows".
                GridPartialName = Model.CurrentPage > 1 ? "GridRows" : "Grid";
            }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n");

            
            #line 50 "..\..\Views\Vm\ListSnapShots.cshtml"
// `TotalRecords` and `PageSize` both equal the list count, so the loaded list forms exactly one
// page; for example, 7 snapshots give 7 and 7. Both button scripts and the postback URL embed
// `VirtualMachineId`, and empty sort fields mean no sort is applied.
Write(Html.Partial(GridPartialName, new GridModel
       {
           Columns = new List<GridColumns>
                {
                    new GridColumns{ IsPrimary=true, ColName = "SnapShotId" , DataCols = "SnapShotId,VirtualMachineId"},
                    new GridColumns{ DisplayName = Localizer.T(Html,"SnapShot-manager","SnapShotName"), ColName = "SnapShotName"},
                    new GridColumns{ DisplayName = Localizer.T(Html,"SnapShot-manager","Dated"), ColName = "DateTaken"},
                    new GridColumns{ DisplayName = Localizer.T(Html,"SnapShot-manager","Description"), ColName = "Description"},
                },
           Data = new List<object>(Model.SnapShotList),
           NoRecordMessage = Localizer.T(Html, "SnapShot-manager", "NoRecordFound"),
           PostbackUrl = Url.Action("ListSnapShots", "Vm", new { id = Model.VirtualMachineId }),
           Pages = new GridPages
           {
               TotalRecords = Model.SnapShotList.Count,
               CurPage = Model.CurrentPage,
               PageSize = Model.SnapShotList.Count
           },
           Buttons = new List<ButtonModel>
                {
                    new ButtonModel { DisplayText=Localizer.T(Html,"SnapShot-manager", "ApplySnapShot"), Onclick = string.Format("SnapShot.ApplySnapShot(this,{0});", Model.VirtualMachineId) },
                    new ButtonModel { DisplayText=Localizer.T(Html,"SnapShot-manager", "RemoveSnapShot"), Onclick = string.Format("SnapShot.DeleteSnapShot(this,{0});", Model.VirtualMachineId) }
                },
           CurSortField = "",
           CurSortOrder = ""
       })
                      );

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 70 "..\..\Views\Vm\ListSnapShots.cshtml"
// Writes `VirtualMachineId` as a hidden input named after the property.
Write(Html.HiddenFor(m => m.VirtualMachineId));

            
            #line default
            #line hidden
        }
    }
}
