#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Profile;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using System.Xml.XPath;
    using Microsoft.CSharp.RuntimeBinder;
    using BRARENEX.Web.Models.CResource;
    
    #line 2 "..\..\Views\Plan\PlanResources.cshtml"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Plan\PlanResources.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Plan\PlanResources.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Plan\PlanResources.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\Plan\PlanResources.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\Plan\PlanResources.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\Plan\PlanResources.cshtml"
    using BRARENEX.Web.Models.Plan;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\Plan\PlanResources.cshtml"
    using BRARENEX.Web.Models.Resource;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Views\Plan\PlanResources.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Views\Plan\PlanResources.cshtml"
    
    #line default
    #line hidden
    
    #line 12 "..\..\Views\Plan\PlanResources.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "3.2.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Plan/PlanResources.cshtml")]
    public class _Page_Views_Plan_PlanResources_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Plan.PlanResourcesModel>
    {
        public System.Web.WebPages.HelperResult RenderPlanResources(bool isComposite, object roleResources, string cateRole, bool showProviders, bool ishideGeneralResource = false)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            
            #line 16 "..\..\Views\Plan\PlanResources.cshtml"
 
    PlanModel PlanDetail = ViewBag.PlanDetail;


    
            
            #line default
            #line hidden
            
            #line 20 "..\..\Views\Plan\PlanResources.cshtml"
     if (!isComposite) {
        IList<ResourceModel> resources = roleResources as List<ResourceModel>;
        string checkedStatus = "";
        string panelStatus = "panel-body panel-collapse collapse";
        string rolestatus = "";
        string divstatus = "";
        if (cateRole == "global") {
            rolestatus = "panel-collapse collapse in";
            divstatus = "checked";
            panelStatus = "";
        }
        else {
            rolestatus = "panel-collapse collapse";
            panelStatus = "panel-body panel-collapse collapse";
            foreach (var resource in resources) {
                var keyResource = resource;
                if (PlanDetail != null && PlanDetail.Resources != null) {
                    var planresource = PlanDetail.Resources.FirstOrDefault(r => !r.IsComposite && r.ResourceId == keyResource.ResourceId);

                    if (planresource != null ) {
                        if ( planresource.Quantity > 0 || planresource.Quantity == -1)
                        { //resource is selected
                            checkedStatus = "checked";
                            panelStatus = "panel-body panel-collapse collapse in";
                        }
                    }
                    }
            }
        }
        var divid = cateRole + "head";
        var inputid = cateRole + "1";
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"row\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-group   res-section\"");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 3782), Tuple.Create("\"", 3795)
, Tuple.Create(Tuple.Create("", 3787), Tuple.Create<System.Object, System.Int32>(divid
            , 3787), false)
);

WriteLiteralTo(__razor_helper_writer, " data-role=\"");

            
            #line 32 "..\..\Views\Plan\PlanResources.cshtml"
            WriteTo(__razor_helper_writer, cateRole);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel panel-default\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-heading\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-title checkbox planresourcescheckbox\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 37 "..\..\Views\Plan\PlanResources.cshtml"
                            if (cateRole == "global") {
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                <label");

WriteLiteralTo(__razor_helper_writer, " class=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                    <b>\r\n                                        <input");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 4227), Tuple.Create("\"", 4239)
, Tuple.Create(Tuple.Create("", 4232), Tuple.Create<System.Object, System.Int32>(inputid
            , 4232), false)
);

WriteLiteralTo(__razor_helper_writer, "   type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " ");

            
            #line 40 "..\..\Views\Plan\PlanResources.cshtml"
                                                                          WriteTo(__razor_helper_writer, divstatus);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, " class=\"res-selected\" onclick=\"ToggleResources(this);\" />\r\n");

WriteLiteralTo(__razor_helper_writer, "                                        ");

            
            #line 42 "..\..\Views\Plan\PlanResources.cshtml"
                                   WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "Res"+cateRole));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                    </b>\r\n                                </label>\r\n");

            
            #line 45 "..\..\Views\Plan\PlanResources.cshtml"
                            } else  {
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                <label>\r\n                                    <b>\r\n                                        <input");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 4715), Tuple.Create("\"", 4727)
, Tuple.Create(Tuple.Create("", 4720), Tuple.Create<System.Object, System.Int32>(inputid
            , 4720), false)
);

WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " ");

            
            #line 48 "..\..\Views\Plan\PlanResources.cshtml"
                                                      WriteTo(__razor_helper_writer, checkedStatus);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, " class=\"res-selected\" onclick=\" ToggleResources(this) \" />\r\n");

WriteLiteralTo(__razor_helper_writer, "                                        ");

            
            #line 50 "..\..\Views\Plan\PlanResources.cshtml"
                                   WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "Res" + cateRole));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                    </b>\r\n                                </label>\r\n");

            
            #line 53 "..\..\Views\Plan\PlanResources.cshtml"
                            }
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                        </div>\r\n                        <div");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 5069), Tuple.Create("\"", 5173)
, Tuple.Create(Tuple.Create("", 5077), Tuple.Create("ibox-tools", 5077), true)
, Tuple.Create(Tuple.Create(" ", 5087), Tuple.Create("pull-right", 5088), true)
, Tuple.Create(Tuple.Create(" ", 5098), Tuple.Create("mb-23", 5099), true)
            
            #line 54 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                            , Tuple.Create(Tuple.Create("  ", 5104), Tuple.Create<System.Object, System.Int32>(((checkedStatus == "checked" || divstatus == "checked") ? "" : "hidden")
            , 5106), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_helper_writer, " class=\"dropdown-toggle\"");

WriteLiteralTo(__razor_helper_writer, " data-toggle=\"dropdown\"");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa fa-wrench\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n                            </a>\r\n                            <ul");

WriteLiteralTo(__razor_helper_writer, " class=\"dropdown-menu dropdown-user\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <li>\r\n                                    <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteAttributeTo(__razor_helper_writer, "onclick", Tuple.Create(" onclick=\"", 5517), Tuple.Create("\"", 5558)
, Tuple.Create(Tuple.Create("", 5527), Tuple.Create("SetAllAsUnlimited(\'", 5527), true)
, Tuple.Create(Tuple.Create("", 5546), Tuple.Create<System.Object, System.Int32>(cateRole
            , 5546), false)
, Tuple.Create(Tuple.Create("", 5555), Tuple.Create("\');", 5555), true)
);

WriteLiteralTo(__razor_helper_writer, " >");

            
            #line 59 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                   WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "SetAllUnlimited"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                                </li>\r\n                                <li>\r\n                                    <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteAttributeTo(__razor_helper_writer, "onclick", Tuple.Create(" onclick=\"", 5729), Tuple.Create("\"", 5763)
, Tuple.Create(Tuple.Create("", 5739), Tuple.Create("ExcludeAll(\'", 5739), true)
, Tuple.Create(Tuple.Create("", 5751), Tuple.Create<System.Object, System.Int32>(cateRole
            , 5751), false)
, Tuple.Create(Tuple.Create("", 5760), Tuple.Create("\');", 5760), true)
);

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 63 "..\..\Views\Plan\PlanResources.cshtml"
                                                                            WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "ExcludeAll"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                                </li>\r\n                            </ul>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 5962), Tuple.Create("\"", 5976)
            
            #line 66 "..\..\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 5967), Tuple.Create<System.Object, System.Int32>(cateRole
            , 5967), false)
);

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 5977), Tuple.Create("\"", 6021)
, Tuple.Create(Tuple.Create("", 5985), Tuple.Create("panel-body", 5985), true)
, Tuple.Create(Tuple.Create(" ", 5995), Tuple.Create<System.Object, System.Int32>(rolestatus
            , 5996), false)
, Tuple.Create(Tuple.Create(" ", 6011), Tuple.Create<System.Object, System.Int32>(panelStatus
            , 6012), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n                        <table");

WriteLiteralTo(__razor_helper_writer, " class=\"table table-responsive border-less valign-mid\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 68 "..\..\Views\Plan\PlanResources.cshtml"
                              if (showProviders && !String.IsNullOrEmpty(cateRole)) {
                                var provider = "";

                                if (PlanDetail != null && PlanDetail.Resources != null) {
                                    provider = resources.Join(PlanDetail.Resources.Where(r => !r.IsComposite), ar => ar.ResourceId, pr => pr.ResourceId, (ar, pr) => pr.ProviderName).FirstOrDefault() ;
                                    
                                }
                               
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                <tr>\r\n                                    <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-6 res-lbl\"");

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 78 "..\..\Views\Plan\PlanResources.cshtml"
                                                       WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "SelectProvider"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</td>\r\n                                    <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-6\"");

WriteLiteralTo(__razor_helper_writer, " colspan=\"2\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 80 "..\..\Views\Plan\PlanResources.cshtml"
                                         var IsDisabled = PlanDetail != null && PlanDetail.PlanId > 0 && PlanDetail.SoldInstances > 0; 
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n\r\n");

WriteLiteralTo(__razor_helper_writer, "                                        ");

            
            #line 83 "..\..\Views\Plan\PlanResources.cshtml"
                                   WriteTo(__razor_helper_writer, Html.Partial("AsyncCombobox", new AsyncComboboxModel
                                        {
                                            Id = "Providers" + cateRole,
                                            Name = "Providers" + cateRole,                                            
                                            Url = Url.Action("GetProviderTypes", "Providers") + "?ProviderName=" + cateRole + "&Platform=&ConfiguredOnly=true",
                                            OnChange = "Plan.TogglePlanResources('#Providers" + cateRole+ "');",
                                            OnComplete = "Plan.TogglePlanResources('#Providers" + cateRole+ "',1);",
                                            CssClass = "form-control-min",
                                            SelValue=provider,
                                            IsDisabled=IsDisabled
                                        }));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                    </td>\r\n\r\n                                </tr>\r\n");

            
            #line 95 "..\..\Views\Plan\PlanResources.cshtml"
                            }
                            
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                            ");

            
            #line 96 "..\..\Views\Plan\PlanResources.cshtml"
                             var defaultValForResource = 0;
                             foreach (var resource in resources) {
                                var keyResource = resource;
                                var quantity = 0;
                                if (PlanDetail != null && PlanDetail.Resources != null) {
                                    var planResource = PlanDetail.Resources.FirstOrDefault(r => !r.IsComposite && r.ResourceId == keyResource.ResourceId);
                                    if (planResource != null) {
                                        quantity = planResource.Quantity;
                                    }
                                }
                                else {
                                    quantity = keyResource.DefaultValue;
                                }
                                if (!ishideGeneralResource || (( (BRARENEX.Web.Models.Resource.ResourceModel)( keyResource)).SystemName != "bandwidth")) { //Hide bandwidth if its an exchange plan
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                    <tr");

WriteLiteralTo(__razor_helper_writer, " data-toggle=\"");

            
            #line 115 "..\..\Views\Plan\PlanResources.cshtml"
                                                                 WriteTo(__razor_helper_writer, keyResource.SupportedRoleProviders);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " class=\"res-tr \"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                        <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-6 res-lbl\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 118 "..\..\Views\Plan\PlanResources.cshtml"
                                                if (keyResource.ResourceBehaviourType == "limit") {
            
            #line default
            #line hidden
            
            #line 119 "..\..\Views\Plan\PlanResources.cshtml"
                                           WriteTo(__razor_helper_writer, ((BRARENEX.Web.Models.Resource.ResourceModel)( keyResource)).DisplayName);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                                <sup>*</sup>\r\n");

            
            #line 120 "..\..\Views\Plan\PlanResources.cshtml"
                                                if (defaultValForResource == 0) {
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                                    <input");

WriteLiteralTo(__razor_helper_writer, " type=\"hidden\"");

WriteLiteralTo(__razor_helper_writer, " id=\"limitFlag\"");

WriteLiteralTo(__razor_helper_writer, " name=\"limitFlag\"");

WriteLiteralTo(__razor_helper_writer, " value=\"true\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n");

            
            #line 121 "..\..\Views\Plan\PlanResources.cshtml"
                                                }
                                                defaultValForResource++;
                                            } else {
            
            #line default
            #line hidden
            
            #line 124 "..\..\Views\Plan\PlanResources.cshtml"
                                           WriteTo(__razor_helper_writer, ((BRARENEX.Web.Models.Resource.ResourceModel)( keyResource)).DisplayName);

            
            #line default
            #line hidden
            
            #line 125 "..\..\Views\Plan\PlanResources.cshtml"
                                            }
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                        </td>\r\n                                        <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-2\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                            <input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteLiteralTo(__razor_helper_writer, " onblur=\" CheckMinVal(this); \"");

WriteLiteralTo(__razor_helper_writer, " onkeypress=\" CheckMaxVal(this); \"");

WriteLiteralTo(__razor_helper_writer, " data-resid=\"");

            
            #line 127 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                            WriteTo(__razor_helper_writer, ((BRARENEX.Web.Models.Resource.ResourceModel)( keyResource)).ResourceId);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " class=\" form-control\"");

WriteLiteralTo(__razor_helper_writer, " id=\"Qty\"");

WriteLiteralTo(__razor_helper_writer, " name=\"Qty\"");

WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 11283), Tuple.Create("\"", 11295)
, Tuple.Create(Tuple.Create("", 11291), Tuple.Create<System.Object, System.Int32>(quantity
            , 11291), false)
);

WriteLiteralTo(__razor_helper_writer, " data-default=\"");

            
            #line 127 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                                                                                  WriteTo(__razor_helper_writer, quantity);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " style=\"min-width: 100px;\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n                                        </td>\r\n                                        <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-4\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                                <label");

WriteLiteralTo(__razor_helper_writer, " class=\"checkbox-inline\"");

WriteLiteralTo(__razor_helper_writer, "><input");

WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " class=\"unl\"");

WriteLiteralTo(__razor_helper_writer, " onclick=\" SetUnlimited(this); \"");

WriteLiteralTo(__razor_helper_writer, " />");

            
            #line 131 "..\..\Views\Plan\PlanResources.cshtml"
                                                         WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "Unlimited"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</label>\r\n                                                ");

WriteLiteralTo(__razor_helper_writer, "\r\n                                            </div>\r\n                                        </td>\r\n                                    </tr>\r\n");

            
            #line 135 "..\..\Views\Plan\PlanResources.cshtml"
                                }
            
            #line default
            #line hidden
            
            #line 136 "..\..\Views\Plan\PlanResources.cshtml"
                                if (keyResource.ResourceComponents != null && keyResource.ResourceComponents.Any()) {
                                    Dictionary<string, string> newResources = new Dictionary<string, string>();
                                    if (PlanDetail != null && PlanDetail.ResourceComponents != null) {
                                        newResources = PlanDetail.ResourceComponents.ToDictionary(ress => ress.ComponentName, ress => ress.Value);
                                    }
                                    bool isDisabled = PlanDetail != null && PlanDetail.SoldInstances > 0;
                                    
            
            #line default
            #line hidden
            
            #line 141 "..\..\Views\Plan\PlanResources.cshtml"
               WriteTo(__razor_helper_writer, SharedHelpers.RenderResourceComponents(keyResource.ResourceComponents, newResources, keyResource.SupportedRoleProviders, "3", "fromplan", isDisabled)); 
            
            #line default
            #line hidden
            
            #line 141 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                                                                                                                         
                                }
            
            #line default
            #line hidden
            
            #line 143 "..\..\Views\Plan\PlanResources.cshtml"
                             

            }
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                        </table>\r\n\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n        </div>\r\n");

            
            #line 153 "..\..\Views\Plan\PlanResources.cshtml"
    }
    else {
        //Composite resources
        var resources = roleResources as List<CResourceModel>;
        var formResStatus = "composite1";
      
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"row\"");

WriteLiteralTo(__razor_helper_writer, " >\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " id=\"compositehead\"");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-group   res-section\"");

WriteLiteralTo(__razor_helper_writer, " data-role=\"composite\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel panel-default\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-heading\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 162 "..\..\Views\Plan\PlanResources.cshtml"
                           var checkedStatus = "";
                        var panelStatus = "panel-body panel-collapse collapse";
                        
            
            #line default
            #line hidden
            
            #line 164 "..\..\Views\Plan\PlanResources.cshtml"
                         foreach (var resource in resources) {

                            var keyResource = resource;
                            bool isChecked = false;
                            if (PlanDetail != null && PlanDetail.Resources != null) {
                                var planresource = PlanDetail.Resources.FirstOrDefault(item => item.DisplayName == keyResource.DisplayName);
                                if (planresource != null) {
                                    if (planresource.Quantity > 0 || planresource.Quantity == -1)
                                        isChecked = true;
                                }
                                
                            }
                            if (isChecked)  { //resource is selected
                                checkedStatus = "checked";
                                panelStatus = "panel-body panel-collapse collapse in";
                            }
                            
            
            #line default
            #line hidden
            
            #line 180 "..\..\Views\Plan\PlanResources.cshtml"

                        }
                        
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-title checkbox planresourcescheckbox  \"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <label>\r\n                                <b>\r\n                                    <input");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 14608), Tuple.Create("\"", 14621)
, Tuple.Create(Tuple.Create("", 14613), Tuple.Create<System.Object, System.Int32>(formResStatus
            , 14613), false)
);

WriteLiteralTo(__razor_helper_writer, " class=\"res-selected\"");

WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " ");

            
            #line 188 "..\..\Views\Plan\PlanResources.cshtml"
                              WriteTo(__razor_helper_writer, checkedStatus);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, " onclick=\" ToggleCResources(this) \" />\r\n");

WriteLiteralTo(__razor_helper_writer, "                                    ");

            
            #line 190 "..\..\Views\Plan\PlanResources.cshtml"
                               WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "Rescomposite"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                </b>\r\n                            </label>\r\n\r\n                        </div>\r\n                        <div");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 14921), Tuple.Create("\"", 14998)
, Tuple.Create(Tuple.Create("", 14929), Tuple.Create("ibox-tools", 14929), true)
, Tuple.Create(Tuple.Create(" ", 14939), Tuple.Create("pull-right", 14940), true)
, Tuple.Create(Tuple.Create(" ", 14950), Tuple.Create("mb-23", 14951), true)
            
            #line 195 "..\..\Views\Plan\PlanResources.cshtml"
                                                                           , Tuple.Create(Tuple.Create(" ", 14956), Tuple.Create<System.Object, System.Int32>((checkedStatus == "checked" ? "" : "hidden")
            , 14957), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_helper_writer, " class=\"dropdown-toggle\"");

WriteLiteralTo(__razor_helper_writer, " data-toggle=\"dropdown\"");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa fa-wrench\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n                            </a>\r\n                            <ul");

WriteLiteralTo(__razor_helper_writer, " class=\"dropdown-menu dropdown-user\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <li>\r\n                                    <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteLiteralTo(__razor_helper_writer, " onclick=\"SetAllAsUnlimited(\'composite\');\"");

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 200 "..\..\Views\Plan\PlanResources.cshtml"
                                                                          WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "SetAllUnlimited"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                                </li>\r\n                                <li>\r\n                                    <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteLiteralTo(__razor_helper_writer, " onclick=\"ExcludeAll(\'composite\');\"");

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 204 "..\..\Views\Plan\PlanResources.cshtml"
                                                                      WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "ExcludeAll"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                                </li>\r\n                            </ul>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteralTo(__razor_helper_writer, " id=\"composite\"");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 15803), Tuple.Create("\"", 15826)
            
            #line 209 "..\..\Views\Plan\PlanResources.cshtml"
                              , Tuple.Create(Tuple.Create("", 15811), Tuple.Create<System.Object, System.Int32>(panelStatus
            , 15811), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 210 "..\..\Views\Plan\PlanResources.cshtml"
                         foreach (var resource in resources) {
                            var keyResource = resource;
                            var quantity = 0;
                            if (PlanDetail != null && PlanDetail.Resources != null) {
                                var planResource = PlanDetail.Resources.FirstOrDefault(r => r.IsComposite && r.ResourceId == keyResource.CompositeResourceId);
                                if (planResource != null) {
                                    quantity = planResource.Quantity;
                                }
                            }
                        
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                            <table");

WriteLiteralTo(__razor_helper_writer, " class=\"table table-responsive border-less valign-mid \"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <tr");

WriteLiteralTo(__razor_helper_writer, " data-toggle=\"");

            
            #line 220 "..\..\Views\Plan\PlanResources.cshtml"
                                                     WriteTo(__razor_helper_writer, keyResource.CategoryName);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " class=\"res-tr \"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                    <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-6 res-lbl\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "                                        ");

            
            #line 223 "..\..\Views\Plan\PlanResources.cshtml"
                                   WriteTo(__razor_helper_writer, keyResource.DisplayName);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                    </td>\r\n                                    <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-2\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                        <input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

WriteLiteralTo(__razor_helper_writer, " onblur=\" CheckMinVal(this); \"");

WriteLiteralTo(__razor_helper_writer, " style=\"min-width: 100px;\"");

WriteLiteralTo(__razor_helper_writer, " onkeypress=\" CheckMaxVal(this); \"");

WriteLiteralTo(__razor_helper_writer, " data-resid=\"");

            
            #line 226 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                            WriteTo(__razor_helper_writer, keyResource.CompositeResourceId);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " class=\"form-control-min form-control\"");

WriteLiteralTo(__razor_helper_writer, " id=\"Qty\"");

WriteLiteralTo(__razor_helper_writer, " name=\"Qty\"");

WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 17140), Tuple.Create("\"", 17152)
, Tuple.Create(Tuple.Create("", 17148), Tuple.Create<System.Object, System.Int32>(quantity
            , 17148), false)
);

WriteLiteralTo(__razor_helper_writer, " data-default=\"");

            
            #line 226 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                                                                                       WriteTo(__razor_helper_writer, quantity);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n                                    </td>\r\n                                    <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-4\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                            <label");

WriteLiteralTo(__razor_helper_writer, " class=\"checkbox-inline\"");

WriteLiteralTo(__razor_helper_writer, "> <input");

WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " class=\"unl \"");

WriteLiteralTo(__razor_helper_writer, " onclick=\" SetUnlimited(this); \"");

WriteLiteralTo(__razor_helper_writer, " />");

            
            #line 230 "..\..\Views\Plan\PlanResources.cshtml"
                                                        WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "Unlimited"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</label>\r\n                                            ");

WriteLiteralTo(__razor_helper_writer, "\r\n\r\n                                        </div>\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n");

            
            #line 237 "..\..\Views\Plan\PlanResources.cshtml"
                        }
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                    </div>\r\n\r\n                </div>\r\n            </div>\r\n\r\n\r\n\r\n        </div>\r\n");

            
            #line 247 "..\..\Views\Plan\PlanResources.cshtml"
    }

            
            #line default
            #line hidden
            });
        }
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
            
            #line 261 "..\..\Views\Plan\PlanResources.cshtml"
   IList<ResourceModel> generalResources = Model.GeneralResources;
    IList<CResourceModel> compositeResources = Model.CompositeResources;

    var queryAllResources = from res in generalResources
                            group res by res.ResourceType;



    var allResourceGroups = queryAllResources.ToList();
            
            #line default
            #line hidden
            
            #line 269 "..\..\Views\Plan\PlanResources.cshtml"
   var serverroles = generalResources.Where(record => !String.IsNullOrEmpty(record.ServerRoleTypes)).Select(record => record.ServerRoleTypes).Distinct().ToList();
            
            #line default
            #line hidden
            
            #line 270 "..\..\Views\Plan\PlanResources.cshtml"
   var isExchangePlan = serverroles.Contains("EXCHANGESERVER".ToLower()) && serverroles.ToList().Count() == 1;
    
            
            #line default
            #line hidden
            
            #line 272 "..\..\Views\Plan\PlanResources.cshtml"
     foreach (var item in allResourceGroups) {
        var groupKey = item.Key;
        var resources = item.ToList();
        if (groupKey == "system") {
            //Filter resrouces by Server Type
            var categoryRoleResourceList = resources.Select(r => new { ServerRoleTypes = r.ServerRoleTypes, DisplayIndex = r.DisplayIndex }).Distinct().ToList();
            var categoryRoleResources = categoryRoleResourceList.OrderBy(i => i.DisplayIndex);

            foreach (var cateRole in categoryRoleResources) {
                var roleResources = resources.Where(r => r.ServerRoleTypes == cateRole.ServerRoleTypes).ToList();
                var providerSelection = roleResources.FirstOrDefault().ProviderSelection ;
            
            
            #line default
            #line hidden
            
            #line 281 "..\..\Views\Plan\PlanResources.cshtml"
           Write(RenderPlanResources(false, roleResources, cateRole.ServerRoleTypes, providerSelection == "manual" , false));

            
            #line default
            #line hidden
            
            #line 281 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                                                                                  ;
            }

        }
        else {
            var hideBandwidthforExchange = isExchangePlan ? true : false;
            
            #line default
            #line hidden
            
            #line 287 "..\..\Views\Plan\PlanResources.cshtml"
       Write(RenderPlanResources(false, resources, groupKey, false, hideBandwidthforExchange));

            
            #line default
            #line hidden
            
            #line 287 "..\..\Views\Plan\PlanResources.cshtml"
                                                                                                   ;
        }
    }
            
            #line default
            #line hidden
            
            #line 290 "..\..\Views\Plan\PlanResources.cshtml"
     if (compositeResources.Any()) {
        
            
            #line default
            #line hidden
            
            #line 291 "..\..\Views\Plan\PlanResources.cshtml"
   Write(RenderPlanResources(true, compositeResources, "", false, false));

            
            #line default
            #line hidden
            
            #line 291 "..\..\Views\Plan\PlanResources.cshtml"
                                                                           ;
    }
    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

WriteLiteral("\r\n\r\n\r\n<script");

WriteLiteral(">\r\n\r\n    function ToggleCResources(sender) {\r\n        var id = sender.id;\r\n     " +
"   var checkboxValue = $(\"#\" + id).is(\":checked\");\r\n        id = id.replace(" +
"\"1\", \"\");\r\n        var divId = \"#\" + id;\r\n        if (checkboxValue) {\r\n    " +
"        $(divId).addClass(\"panel-collapse collapse in\");\r\n            $(\".ibo" +
"x-tools\", $(sender).closest(\".panel-heading\")).removeClass(\"hidden\");\r\n     " +
"   }\r\n        else {\r\n            $(divId).removeClass(\"panel-collapse coll" +
"apse in \");\r\n            $(divId).addClass(\"panel-body panel-collapse collaps" +
"e \");\r\n            $(\".ibox-tools\", $(sender).closest(\".panel-heading\")).ad" +
"dClass(\"hidden\");\r\n        }\r\n    }\r\n    function ToggleResources(sender) {\r" +
"\n        var id = sender.id;\r\n        var checkboxValue = $(\"#\" + id).is(\":c" +
"hecked\");\r\n        id = id.replace(\"1\", \"\");\r\n        var divId = \"#\" + id;" +
"\r\n        if (checkboxValue) {\r\n            $(divId).addClass(\"panel-collap" +
"se collapse in\");\r\n            $(\".ibox-tools\", $(sender).closest(\".panel-he" +
"ading\")).removeClass(\"hidden\");\r\n        }\r\n        else {\r\n            $(d" +
"ivId).removeClass(\"panel-collapse collapse in \");\r\n            $(divId).addCla" +
"ss(\"panel-body panel-collapse collapse \");\r\n            $(\".ibox-tools\", $(sen" +
"der).closest(\".panel-heading\")).addClass(\"hidden\");\r\n        }\r\n    }\r\n    fun" +
"ction EditPlanChecks() {\r\n\r\n        $(\".res-tr\", $(\"#planrescontainer\")).each" +
"(function () {\r\n\r\n            var qty = $(\"input[type=\'text\']\", $(this)).val(" +
");\r\n            if (qty == 0) {\r\n                $(this).find(\"input.exc\").t" +
"rigger(\'click\');\r\n            } else if (qty == -1) {\r\n                $(this" +
").find(\"input.unl\").trigger(\'click\');\r\n            }\r\n        });\r\n    }\r\n  " +
"  function CheckMinVal(sender) {\r\n        var qty = $(sender).val();\r\n        " +
"if (qty <= 0) {\r\n            $(sender).val(0);\r\n        }\r\n    }\r\n    function C" +
"heckMaxVal(sender) {\r\n        var $tr = $(sender).closest(\"tr\");\r\n        va" +
"r qty = $(sender).val();\r\n        if (qty >= 99999999) {\r\n         " +
"   $tr.find(\"input.unl\").trigger(\'click\');\r\n        }\r\n    }\r\n    //function S" +
"etExcluded(sender) {\r\n    //    var $tr = $(sender).closest(\"tr\");\r\n    //  " +
"  $tr.find(\".unl\").prop(\"checked\", \"\");\r\n    //    if ($(sender).is(\":checked\")" +
") {\r\n    //        if (!isNaN($tr.find(\"input[type=text]\").val())) {\r\n    //    " +
"        $(sender).attr(\"prev-val\", $tr.find(\"input[type=text]\").val());\r\n    " +
"//        }\r\n\r\n    //        $tr.find(\"input[type=text]\").val(\"Excluded\").attr" +
"(\"disabled\", \"disabled\");\r\n    //        $tr.find(\"td:first\").css(\"text-decorat" +
"ion\", \"line-through\");\r\n\r\n    //    } else {\r\n    //        var prevVal = $(sen" +
"der).attr(\"prev-val\");\r\n    //        if (!isNaN(prevVal)) {\r\n    //            " +
"if (prevVal <= 0) prevVal = 1;\r\n    //            $tr.find(\"input[type=text]\")." +
"val(prevVal).removeAttr(\"disabled\");\r\n    //        }\r\n\r\n    //        $tr.find" +
"(\"td:first\").css(\"text-decoration\", \"\");\r\n    //    }\r\n    //}\r\n    function" +
" ExcludeAll(cate) {\r\n        $(\"#\" + cate + \" input[type=text]\", \"#planresco" +
"ntainer\").each(function () {\r\n            $(this).val(0).removeAttr(\"disabled" +
"\");\r\n        });\r\n\r\n        $(\"#\" + cate + \" input[type=checkbox]\", \"#plan" +
"rescontainer\").each(function () {\r\n            $(this).prop(\"checked\",\"\");\r\n" +
"        });\r\n    }\r\n    function SetAllAsUnlimited(cate) {\r\n        $(\"#\" + c" +
"ate + \" input[type=checkbox]\", \"#planrescontainer\").each(function () {\r\n    " +
"        $(this).prop(\"checked\", \"checked\");\r\n            SetUnlimited(this)" +
";\r\n        });\r\n    }\r\n    function SetUnlimited(sender) {\r\n        var $tr =" +
" $(sender).closest(\"tr\");\r\n        $tr.find(\".exc\").prop(\"checked\", \"\");\r\n    " +
"    if ($(sender).is(\":checked\")) {\r\n            if (!isNaN($tr.find(\"input[ty" +
"pe=text]\").val())) {\r\n                $(sender).attr(\"prev-val\", $tr.find(\"inp" +
"ut[type=text]\").val());\r\n            }\r\n            $tr.find(\"input[type=te" +
"xt]\").val(\"");

            
            #line 419 "..\..\Views\Plan\PlanResources.cshtml"
Write(Localizer.T(Html, "add-plan", "Unlimited"));

            
            #line default
            #line hidden
WriteLiteral("\").attr(\"disabled\", \"disabled\");\r\n        } else {\r\n            var prev" +
"Val = $(sender).attr(\"prev-val\");\r\n            if (!isNaN(prevVal)) {\r\n       " +
"         if (prevVal <= 0) {\r\n                    var defaultVal = $tr.find(\"inpu" +
"t[type=text]\").data(\"default\");\r\n                    if (!isNaN(defaultVal) &&" +
" defaultVal > 0)\r\n                        prevVal = defaultVal;\r\n              " +
"      else prevVal = 1;\r\n                }\r\n                $tr.find(\"input[type=" +
"text]\").val(prevVal).removeAttr(\"disabled\");\r\n            }\r\n        }\r\n      " +
"  $tr.find(\"td:first\").css(\"text-decoration\", \"\");\r\n    }\r\n\r\n");

            
            #line 436 "..\..\Views\Plan\PlanResources.cshtml"

        PlanModel PlanDetail = ViewBag.PlanDetail;
        
            
            #line default
            #line hidden
            
            #line 438 "..\..\Views\Plan\PlanResources.cshtml"
          if (PlanDetail != null && PlanDetail.PlanId > 0) {
                
            
            #line default
            #line hidden
WriteLiteral("            ");

WriteLiteral("EditPlanChecks();");

WriteLiteral("\r\n");

            
            #line 439 "..\..\Views\Plan\PlanResources.cshtml"
             }
            
            #line default
            #line hidden
WriteLiteral("\r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
