    /*
     * Renders the service list for one server as a grid partial inside the SecondaryKeysContainer1
     * div, built from SystemServicesModel. The columns, the row data and the per-row action
     * buttons are all described in a single GridModel handed to the partial. The model's ServerIp
     * is carried into the grid's PostbackUrl, so later grid requests keep addressing the same
     * server. The same output serves both the first render embedded in the index page and each
     * reload after a server change.
     */
    #pragma warning disable 1591
    
    namespace ASP {
        using System;
        using System.Collections.Generic;
        using System.Web;
        using System.Web.Security;
        using System.Web.UI;
        using System.Web.UI.HtmlControls;
        using System.Web.UI.WebControls;
        using System.Web.UI.WebControls.WebParts;
        using System.Web.Routing;
        using System.Web.Mvc;
        using System.Web.Mvc.Ajax;
        using System.Web.Mvc.Html;
        using System.Web.WebPages;
        using BRARENEX.Web;
        using BRARENEX.Web.Models.ServerInfo;
        using BRARENEX.Web.Models.Shared;
        
        
        #line 2 "..\..\Modules\Core\Views\SystemServices\ListServices.cshtml"
        using BRARENEX.Web.Common;
        
        #line default
        #line hidden
        using BRARENEX.Web.Models.Shared;
        using BRARENEX.Web.Models.ServerInfo;
        using BRARENEX.Web.Common;
        using BRARENEX.Web;
        using System.Collections.Generic;
        
        #line 4 "..\..\Modules\Core\Views\SystemServices\ListServices.cshtml"
        using BRARENEX.Web.Controllers;
        
        #line default
        #line hidden
        using ASP;
        
        public class _Page_Views_SystemServices_ListServices_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.ServerInfo.SystemServicesModel> {
            public _Page_Views_SystemServices_ListServices_cshtml() {
            }
            
            /// <summary>
            /// Casts the current request's application instance to global_asax; an application
            /// object of any other type makes the cast throw InvalidCastException.
            /// </summary>
            protected global_asax ApplicationInstance {
                get {
                    return ((global_asax)(this.Context.ApplicationInstance));
                }
            }
            
            public override void Execute() {
            // _gridName selects the partial view that draws the grid; the GridModel built below is
            // its model.
            string _gridName = "Grid";
// SecondaryKeysContainer1 wraps the list that the server picker on the index page reloads into
// the page's ServicesGridContainer.
WriteLiteral("\r\n<div class=\"\" id=\"SecondaryKeysContainer1\">\r\n\r\n");

WriteLiteral("    ");

#line 78 "..\..\Modules\Core\Views\SystemServices\ListServices.cshtml"

// Data copies Model.SystemServices into a new List<object>, so the grid receives untyped rows.
// PostbackUrl carries Model.ServerIp, so an empty ServerIp keeps pointing at the same list the
// index page first renders. Each button's ShowIf compares status text on the row object Obj. A
// Running service shows Stop and Pause, Stopped shows Start, and Paused shows Continue. A
// StartupStatus of Automatic shows Manual, and Manual shows Automatic. Restart and Disable set no
// ShowIf. Each Onclick calls the matching Services function with the clicked element.
Write(Html.Partial(_gridName, new GridModel()
    {
        Columns = new List<GridColumns>()
        {
            new GridColumns(){
                // This column is marked IsPrimary, with DataCols set to ServiceName and no
                // DisplayName, unlike the four labelled columns after it; ServiceName therefore
                // appears both here and as a labelled column.
                IsPrimary=true,ColName = "ServiceName",DataCols="ServiceName",
            },
            new GridColumns(){DisplayName=Localizer.T(this.Html,"system-services","ServiceName"), ColName = "ServiceName"},
            new GridColumns(){DisplayName=Localizer.T(this.Html,"system-services","ServiceType"), ColName = "ServiceType"},
            new GridColumns(){DisplayName=Localizer.T(this.Html,"system-services","ServiceStartupStatus"),ColName = "StartupStatus"},
            new GridColumns(){DisplayName=Localizer.T(this.Html,"system-services","ServiceStatus"),ColName = "ServiceStatus"}
        },
        Data=new List<object>(Model.SystemServices),
        PostbackUrl = Url.Action("ListServices", "SystemServices", new { serverIp = Model.ServerIp }),
        NoRecordMessage=Localizer.T(this.Html,"system-services","NoRecordFound"),
        Pages=new GridPages(),
        Buttons= new List<ButtonModel>()
        {   new ButtonModel(){Name="btnStart",DisplayText=Localizer.T(this.Html,"system-services","Start"),ShowIf="Obj.ServiceStatus==\"Stopped\"",Onclick="Services.Start(this);",Image=""},
            new ButtonModel(){Name="btnStop",DisplayText=Localizer.T(this.Html,"system-services","Stop"),ShowIf="Obj.ServiceStatus==\"Running\"",Onclick="Services.Stop(this);",Image=""},
            new ButtonModel(){Name="btnPause",DisplayText=Localizer.T(this.Html,"system-services","Pause"),ShowIf="Obj.ServiceStatus==\"Running\"",Onclick="Services.Pause(this);",Image=""},
            new ButtonModel(){Name="btnContinue",DisplayText=Localizer.T(this.Html,"system-services","Continue"),ShowIf="Obj.ServiceStatus==\"Paused\"",Onclick="Services.Continue(this);",Image=""},
            new ButtonModel(){Name="btnRestart",DisplayText=Localizer.T(this.Html,"system-services","Restart"),Onclick="Services.Restart(this);",Image=""},
            new ButtonModel(){Name="btnManual",DisplayText=Localizer.T(this.Html,"system-services","Manual"),ShowIf="Obj.StartupStatus==\"Automatic\"",Onclick="Services.Manual(this);",Image=""},
            new ButtonModel(){Name="btnAutomatic",DisplayText=Localizer.T(this.Html,"system-services","Automatic"),ShowIf="Obj.StartupStatus==\"Manual\"",Onclick="Services.Automatic(this);",Image=""},
            new ButtonModel(){Name="btnDisable",DisplayText=Localizer.T(this.Html,"system-services","Disable"),Onclick="Services.Disable(this);",Image=""}
        }
    }));

#line default
#line hidden
// This closing div ends SecondaryKeysContainer1, so all of the grid markup sits inside that
// wrapper.
WriteLiteral("\r\n\r\n\r\n\r\n</div>\r\n\r\n");

            }
        }
    }
    
    #pragma warning restore 1591
