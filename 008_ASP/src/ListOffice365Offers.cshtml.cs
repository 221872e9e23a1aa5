#pragma warning disable 1591

namespace ASP
{
    #line hidden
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
    using BRARENEX.Web;
    using BRARENEX.Web.Models;
    using BRARENEX.Web.Common;
    
    #line 1 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    #line 2 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
    using BRARENEX.Web.Models.Office365;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MvcPrecompilationEngine", "1.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Office365Organization/ListOffice365Offers.cshtml")]
    public partial class _Page_Views_Office365Organization_ListOffice365Offers_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Office365.Office365OffersModel>
    {
        public _Page_Views_Office365Organization_ListOffice365Offers_cshtml()
        {
        }
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        public override void Execute()
        {

            
            #line 84 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
  
    string title = Localizer.T(Html, "list-offers", "Offers");
    Model.Title = title;

    AjaxOptions ajaxOpts = new AjaxOptions
    {
        HttpMethod = "Post",
        InsertionMode = InsertionMode.Replace,
        UpdateTargetId = "",
        OnBegin = "Layout.Loading(true);",
        OnComplete = "Layout.Loading(false);"
    };

    var datamodel = ViewBag.ExisitngResources;


#line default
#line hidden
WriteLiteral("\r\n\r\n");

            
            #line 103 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
 using (Ajax.BeginForm("AddUpdateOffers", "Office365Organization", null, ajaxOpts, new { @class = "form-horizontal", id = "addoffers", role = "addoffers" })){

            
            #line default
            #line hidden
            
            #line 104 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
Write(Html.AntiForgeryToken());

            
            #line default
            #line hidden
WriteLiteral("    <input type=\"hidden\" name=\"Region\"");

WriteAttribute("value", Tuple.Create(" value=\"", 757), Tuple.Create("\"", 778)
, Tuple.Create(Tuple.Create("", 765), Tuple.Create<System.Object, System.Int32>(Model.Region
, 765), false)
);

WriteLiteral(">\r\n");

WriteLiteral("    <div class=\"form-group\">\r\n        <label class=\"col-sm-4 control-label\">");

            
            #line 107 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                         Write(Localizer.T(Html, "list-offers", "Search"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        <div class=\"col-sm-8\">\r\n            <input class=\"form-control\" type");

WriteLiteral("=\"text\" id=\"search\" value=\"\">\r\n            <div class=\"checkbox \">\r\n                <label>\r\n      " +
"              <input type=\"checkbox\" onclick=\"ShowChecked()\" id=\"showsel\">");

            
            #line 111 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                   Write(Localizer.T(Html, "list-offers", "ShowSelected"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </label>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

WriteLiteral("    <div class=\"table-responsive  checkbox-list-table\">\r\n        <table class=\"table table-strip" +
"ed\" id=\"maintable\">\r\n            <thead>\r\n                <tr>\r\n                    <th col" +
"span=\"2\" class=\"no-borders\">\r\n                        <span class=\"pull-left mt7\">");

            
            #line 122 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                              Write(Localizer.T(Html, "list-offers", "SelectOffers"));

            
            #line default
            #line hidden
WriteLiteral(" </span>\r\n                    </th>\r\n                </tr>\r\n            </thead>\r\n" +
"            <tbody>\r\n");

            
            #line 127 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                 if(Model.Offers.Count > 0){
                    for (int i = 0; i < Model.Offers.Count; i++) {
                        int index = i;
                        string exgChecked = "";
                        string sp = "";
                        string shouldberChecked = "";
                        string display =  "none";
                        
                        
                        
            
            #line 133 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                         foreach (dynamic offer in datamodel.Resources)
                        {
                            if (offer.DisplayName == Model.Offers[index].Name)
                            {
                                shouldberChecked = "checked";
                                display = "";
                                if (offer.ResourcesMetadata.Exchange != null && offer.ResourcesMetadata.Exchange.Enabled)
                                {
                                    exgChecked = "checked";
                                }

                                if (offer.ResourcesMetadata.Sharepoint != null && offer.ResourcesMetadata.Sharepoint.Enabled)
                                {
                                    sp = "checked";
                                }
                            }
                        }

            
            #line default
            #line hidden
WriteLiteral("                        <tr>\r\n                            <td colspan=\"2\"");

WriteLiteral("  style=\"width: 10px\">\r\n                                <div class=\"checkbox\">\r\n       " +
"                             <label style=\"line-height: 15px; margin-bottom: 10px" +
";\">\r\n                                        <input type=\"hidden\" name=\"Ind" +
"ex\"");

WriteAttribute("value", Tuple.Create(" value=\"", 3259), Tuple.Create("\"", 3273)
, Tuple.Create(Tuple.Create("", 3267), Tuple.Create<System.Object, System.Int32>(index
, 3267), false)
);

WriteLiteral(">\r\n                                        <input type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 3337), Tuple.Create("\"", 3366)
, Tuple.Create(Tuple.Create("", 3344), Tuple.Create("Offers[", 3344), true)
, Tuple.Create(Tuple.Create("", 3351), Tuple.Create<System.Object, System.Int32>(index
, 3351), false)
, Tuple.Create(Tuple.Create("", 3357), Tuple.Create("].OfferId", 3357), true)
);

WriteAttribute("value", Tuple.Create(" value=\"", 3367), Tuple.Create("\"", 3403)
, Tuple.Create(Tuple.Create("", 3375), Tuple.Create<System.Object, System.Int32>(Model.Offers[index].OfferId
, 3375), false)
);

WriteLiteral(">\r\n                                        <input type=\"hidden\"");

WriteAttribute("name", Tuple.Create(" name=\"", 3467), Tuple.Create("\"", 3500)
, Tuple.Create(Tuple.Create("", 3474), Tuple.Create("Offers[", 3474), true)
, Tuple.Create(Tuple.Create("", 3481), Tuple.Create<System.Object, System.Int32>(index
, 3481), false)
, Tuple.Create(Tuple.Create("", 3487), Tuple.Create("].Description", 3487), true)
);

WriteAttribute("value", Tuple.Create(" value=\"", 3501), Tuple.Create("\"", 3541)
, Tuple.Create(Tuple.Create("", 3509), Tuple.Create<System.Object, System.Int32>(Model.Offers[index].Description
, 3509), false)
);

WriteLiteral(">\r\n                                        <input ");

            
            #line 148 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                          Write(shouldberChecked);

            
            #line default
            #line hidden
WriteLiteral(" id=\"Offers[");

            
            #line 148 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                     Write(index);

            
            #line default
            #line hidden
WriteLiteral("].Name\" name=\"Offers[");

            
            #line 148 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                                  Write(index);

            
            #line default
            #line hidden
WriteLiteral("].Name\" value=\"");

            
            #line 148 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                                                           Write(Model.Offers[index].Name);

            
            #line default
            #line hidden
WriteLiteral("\" type=\"checkbox\" style=\"margin-top: 0px;\" onclick=\"ToogleState(this, ");

            
            #line 148 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                                                                                                                   Write(index);

            
            #line default
            #line hidden
WriteLiteral(")\">\r\n                                        <span>");

            
            #line 149 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                         Write(Model.Offers[index].Name);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                    </label>\r\n                           " +
"     </div>\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 3966), Tuple.Create("\"", 3985)
, Tuple.Create(Tuple.Create("", 3971), Tuple.Create<System.Object, System.Int32>("div"+index
, 3971), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 3986), Tuple.Create("\"", 4012)
, Tuple.Create(Tuple.Create("", 3994), Tuple.Create("display:", 3994), true)
, Tuple.Create(Tuple.Create("", 4002), Tuple.Create<System.Object, System.Int32>(display
, 4002), false)
);

WriteLiteral(">\r\n                                    <table class=\"table table-striped mb10" +
"\">\r\n                                        <thead>\r\n                                " +
"        </thead>\r\n                                        <tbody>\r\n               " +
"                             <tr>\r\n                                               " +
" <td style=\"width: 50%;\">\r\n                                                    &nbs" +
"p; &nbsp;\r\n                                                </td>\r\n                 " +
"                               <td style=\"padding-top: 10px;\">\r\n                  " +
"                                  <label>");

            
            #line 170 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                     Write(Localizer.T(Html, "list-offers", "SelectServices"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                                                    <div class=\"checkbox\">\r\n" +
"                                                        <label>\r\n" +
"                                                            <input ");

            
            #line 173 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                          Write(exgChecked);

            
            #line default
            #line hidden
WriteLiteral(" id=\"");

            
            #line 173 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                         Write("exg"+index);

            
            #line default
            #line hidden
WriteLiteral("\" name=\"Offers[");

            
            #line 173 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                                           Write(index);

            
            #line default
            #line hidden
WriteLiteral("].IsExchangeEnabled\" value=\"true\" type=\"checkbox\" style=\"margin-top: 0px;\">Exchange\r\n" +
"                                                        </label>\r\n" +
"                                                    </div>\r\n" +
"                                                    <div class=\"checkbox\">\r\n" +
"                                                        <label>\r\n" +
"                                                            <input ");

            
            #line 177 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                          Write(sp);

            
            #line default
            #line hidden
WriteLiteral(" id=\"");

            
            #line 177 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                Write("sp"+index);

            
            #line default
            #line hidden
WriteLiteral("\" name=\"Offers[");

            
            #line 177 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                                 Write(index);

            
            #line default
            #line hidden
WriteLiteral("].IsSharepointEnabled\" value=\"true\" type=\"checkbox\" style=\"margin-top: 0px;\">SharePoint\r\n" +
"                                                        </label>\r\n" +
"                                                    </div>\r\n" +
"                                                </td>\r\n" +
"                                            </tr>\r\n" +
"                                        </tbody>\r\n" +
"                                    </table>\r\n\r\n" +
"                                </div>\r\n" +
"                            </td>\r\n" +
"                        </tr>\r\n");

            
            #line 190 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                    }
                }
                else{

            
            #line default
            #line hidden
WriteLiteral("                    <tr>\r\n                        <td style=\"padding-left: 0" +
"px;\" colspan=\"2\">\r\n");

WriteLiteral("                            ");

            
            #line 195 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                       Write(Localizer.T(Html, "list-offers", "NoRecFound"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </td>\r\n                    </tr>\r\n");

            
            #line 198 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n            </tbody>\r\n        </table>\r\n    </div>\r\n");

WriteLiteral("    <div class=\"hr-line-dashed\"></div>\r\n");

WriteLiteral("    <div class=\"form-group\">\r\n        <div class=\"col-sm-8 col-sm-offset-4\">\r\n    " +
"        <button type=\"submit\" class=\"btn btn-primary\"><i class=\"fa fa-floppy-o\"" +
"></i>&nbsp;&nbsp;");

            
            #line 207 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                                                        Write(Localizer.T(Html, "list-offers", "Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button type=\"button\" class=\"btn btn-white\" onclick=\"Layout.CloseMo" +
"delDialog();\"><i class=\"fa fa-ban\"></i>&nbsp;&nbsp;");

            
            #line 208 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
                                                                                                                                Write(Localizer.T(Html, "list-offers", "Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n");

            
            #line 210 "..\..\Views\Office365Organization\ListOffice365Offers.cshtml"
}
            
            #line default
            #line hidden
WriteLiteral("<script type=\"text/javascript\">\r\n    $.validator.unobtrusive.parse(\'#addoffers\');\r\n    " +
"function ShowChecked() {\r\n        if ($(\"#showsel\").is(\':checked\')) {\r\n           " +
" $(\'#maintable > tbody  > tr\').each(function() {\r\n                if (!$(this).fi" +
"nd(\'[type=checkbox]\').is(\':checked\')) {\r\n                    $(this).hide();\r\n" +
"                }\r\n            });\r\n        } else {\r\n            $(\'#maintable" +
" > tbody  > tr\').each(function() {\r\n                $(this).show();\r\n            " +
"});\r\n        }\r\n        \r\n    }\r\n    function ToogleState(obj,index) {\r\n       " +
" if ($(obj).is(\':checked\')) {\r\n            $(\"#div\" + index).show();\r\n        }" +
"\r\n        else\r\n            $(\"#div\" + index).hide();\r\n        \r\n    }\r\n    $(" +
"\"#search\").keyup(function () {\r\n        \r\n        $(\'#maintable > tbody  > tr\'" +
").each(function() {\r\n            var offerName = $(this).find(\'span:first\').h" +
"tml();\r\n            offerName = offerName.toLowerCase();\r\n            var sear" +
"chVal = $(\"#search\").val().toLowerCase();\r\n            if (offerName.indexOf(s" +
"earchVal) != -1) {\r\n                $(this).show();\r\n            } else {\r\n      " +
"          $(this).hide();\r\n            }\r\n        });\r\n    });\r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
