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
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 3 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    using System.Web.UI.HtmlControls;
    
    #line 1 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    using BRARENEX.Web.Common;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    using System.Web.UI.WebControls;
    
    #line 5 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    using BRARENEX.Web.Models.Plan;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    using BRARENEX.Web.Models.Shared;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    #line 13 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    #line 12 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    #line 14 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.WebPages.Razor", "3.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/PurchasedPlan/PurchaseAPlanDetails.cshtml")]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class _Page_Views_PurchasedPlan_PurchaseAPlanDetails_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Plan.PlanModel>
    {
        public _Page_Views_PurchasedPlan_PurchaseAPlanDetails_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        public override void Execute()
        {
            
            #line 16 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
  
    var currentBalance = ViewBag.CurrentBalance;
    var creditLimit = ViewBag.CreditLimit;
    var allowedPurchaseLimit = ViewBag.AllowedPurchaseLimit;

            
            #line default
            #line hidden
            
            #line 21 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
Model.Title = Localizer.T(Html, "purchased-plans", "PurchasePlasns");

            
            #line default
            #line hidden
            
            #line 22 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
Model.BredCrums = new List<string>
{
    Localizer.T(Html, "purchased-plans","ManagePlans"),
    Localizer.T(Html, "purchased-plans","PurchasedPlans")
};

            
            #line default
            #line hidden
            
            #line 26 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
   
    var ajaxOptions = new AjaxOptions()
    {
        HttpMethod = "Post",
        OnBegin = "Layout.Loading(true);",
        OnComplete = "Layout.Loading(false);"
    };


            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<h3>");

            
            #line 35 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
Write(Localizer.T(Html, "purchased-plans","GeneralInformation"));

            
            #line default
            #line hidden
WriteLiteral("</h3>\r\n<div class=\"table-responsive\">\r\n    <table class=\"table\">\r\n        \r\n        <tbody>" +
"\r\n        <tr>\r\n            <td class=col-sm-6>");

            
            #line 40 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                          Write(Localizer.T(Html, "purchased-plans","PlanName"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            <td class=\"col-sm-6\" style=\"text-align: left; font-weight:600\"> ");

            
            #line 41 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                       Write(Model.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            ");

WriteLiteral("\r\n        </tr>\r\n        <tr>\r\n            <td class=col-sm-6>");

            
            #line 44 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                          Write(Localizer.T(Html, "purchased-plans","CurrentBalanace"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            <td class=col-sm-6>\r\n");

            
            #line 46 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                 if (currentBalance > 0)
                {

            
            #line default
            #line hidden
WriteLiteral("                         <span style=\'color: green\'>");

            
            #line 48 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                               Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 48 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                      Write(currentBalance);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
            #line 49 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                }
                else
                {

            
            #line default
            #line hidden
WriteLiteral("                         <span style=\'color: red\'>");

            
            #line 52 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                            Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 52 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                   Write(currentBalance);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
            #line 53 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
Write(Html.Raw("&nbsp;&nbsp;&nbsp;"));

            
            #line default
            #line hidden
WriteLiteral("                         <button class=\"btn btn-primary btn-xs \"  onclick=\"Plan.A" +
"ccountRecharge(this);\"><i class=\"fa fa-dollar\"></i> &nbsp;");

            
            #line 54 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                                                 Write(Localizer.T(Html, "purchased-plans","AddFunds"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n");

            
            #line 55 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("            </td>\r\n        </tr>\r\n        <tr>\r\n            <td class=col-sm-6>");

            
            #line 58 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                          Write(Localizer.T(Html, "purchased-plans","CreditLimit"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            <td class=col-sm-6>\r\n");

WriteLiteral("                ");

            
            #line 60 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
           Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 60 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                      Write(creditLimit);

            
            #line default
            #line hidden
WriteLiteral("\r\n            </td>\r\n        </tr>\r\n\r\n            <tr>\r\n                <td class=col-sm" +
"-6>");

            
            #line 64 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                              Write(Localizer.T(Html, "purchased-plans","PurchaseLimit"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                <td class=col-sm-6>\r\n");

            
            #line 66 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                     if (allowedPurchaseLimit > 0)
                    {

            
            #line default
            #line hidden
WriteLiteral("                    <span style=\'color: green\'>");

            
            #line 68 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                           Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 68 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                  Write(allowedPurchaseLimit);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
            #line 69 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                    }
                    else
                    {

            
            #line default
            #line hidden
WriteLiteral("                    <span style=\'color: red\'>");

            
            #line 72 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                        Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 72 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                               Write(allowedPurchaseLimit);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
            #line 73 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("            </td>\r\n        </tr>\r\n\r\n        ");

WriteLiteral("\r\n        <tbody>\r\n    </table>\r\n</div>\r\n\r\n");

            
            #line 84 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
 if (Model.BillingDetails != null)
{

            
            #line default
            #line hidden
WriteLiteral("    <h3>");

            
            #line 86 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    Write(Localizer.T(Html, "purchased-plans","BillingInformation"));

            
            #line default
            #line hidden
WriteLiteral("</h3>\r\n");

WriteLiteral("    <div class=\"table-responsive\">\r\n    <table class=\"table\">\r\n        <thead>\r\n " +
"           <tr>\r\n                <th></th>\r\n                <th class=\"col-sm-" +
"3 text-right\">");

            
            #line 93 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                Write(Localizer.T(Html, "purchased-plans","Price"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                <th class=\"col-sm-3  text-right\">");

            
            #line 94 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                           Write(Localizer.T(Html, "purchased-plans","Discount"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                <th class=\"col-sm-3  text-right\">");

            
            #line 95 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                           Write(Localizer.T(Html, "purchased-plans","YourPrice"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n            </tr>\r\n        </thead>\r\n        <tbody>\r\n            <tr>\r\n    " +
"            <td class=col-sm-4><h4>");

            
            #line 101 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                     Write(Localizer.T(Html, "purchased-plans","SetupPrice"));

            
            #line default
            #line hidden
WriteLiteral("</h4></td>\r\n                <td class=\"col-sm-3  text-right\">");

            
            #line 102 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                           Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 102 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                     Write(Model.BillingDetails.SetupPrice);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                <td class=\"col-sm-2  text-right\">");

            
            #line 103 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                           Write(Model.BillingDetails.DefaultSetupDiscount);

            
            #line default
            #line hidden
WriteLiteral("%</td>\r\n                <td class=\"col-sm-3 text-right\">");

            
            #line 104 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                           Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 104 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                     Write(Model.BillingDetails.SetupPrice - (Model.BillingDetails.SetupPrice*Model.BillingDetails.DefaultSetupDiscount)/100);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            </tr>\r\n            <tr>\r\n                <td class=col-" +
"sm-4><h4>");

            
            #line 108 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                               Write(Localizer.T(Html, "purchased-plans","PromotionalPrice"));

            
            #line default
            #line hidden
WriteLiteral("</h4> </td>\r\n                <td class=\"col-sm-3 text-right\">");

            
            #line 109 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                           Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 109 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                     Write(Model.BillingDetails.PromotionalPrice);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                <td class=\"col-sm-2 text-right\">---</td>\r\n                <td" +
" class=\"col-sm-3 text-right\">");

            
            #line 111 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                          Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 111 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                    Write(Model.BillingDetails.PromotionalPrice);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n            </tr>\r\n");

            
            #line 113 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
             foreach (var temp in Model.BillingDetails.RecurringDurations)
            {
                var discountPrice = temp.RecurringPrice - (temp.RecurringPrice*Model.BillingDetails.DefaultRecurringDiscount)/100;

            
            #line default
            #line hidden
WriteLiteral("                <tr>\r\n                    <td class=col-sm-4><h4>");

            
            #line 116 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                     Write(temp.RecurringDuration);

            
            #line default
            #line hidden
WriteLiteral("&#32;&#32;&#32;");

            
            #line 116 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                      Write(Localizer.T(Html, "purchased-plans","Recurring"));

            
            #line default
            #line hidden
WriteLiteral("</h4></td>\r\n                    <td class=\"col-sm-3 text-right\">");

            
            #line 117 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                               Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 117 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                        Write(temp.RecurringPrice);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                    <td class=\"col-sm-2 text-right\">");

            
            #line 118 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                               Write(Model.BillingDetails.DefaultRecurringDiscount);

            
            #line default
            #line hidden
WriteLiteral("%</td>\r\n                    <td class=\"col-sm-3 text-right\">");

            
            #line 119 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                               Write(SessionObjects.OwnerBillingCurrencySymbol);

            
            #line default
            #line hidden
            
            #line 119 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                        Write(discountPrice);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                </tr>\r\n");

            
            #line 121 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("        </tbody>\r\n    </table>\r\n  </div>\r\n");

            
            #line 124 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("<div >\r\n    <h3>");

            
            #line 125 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
Write(Localizer.T(Html, "purchased-plans","PurchaseDetails"));

            
            #line default
            #line hidden
WriteLiteral("</h3>\r\n       \r\n\r\n");

            
            #line 129 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    using (Ajax.BeginForm("PurchasePlan", "PurchasedPlan", null, ajaxOptions, new { @class = "form-horizontal", id = "PurchasePlan", name = "PurchasePlan" }))
    {

            
            #line default
            #line hidden
WriteLiteral("        <input type=\"hidden\" id=\"PlanId\" name=\"PlanId\" value=\"");

            
            #line 131 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                Write(Model.PlanId);

            
            #line default
            #line hidden
WriteLiteral("\"/>\r\n");

            
            #line 132 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
   Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "purchased-plans","Quantity"), Html.TextBoxFor(model => model.Quantity, new { @class = "form-control mandatory control-verysmall", tabindex = 1, maxlength = "3"})
,
Html.ValidationMessageFor(model => model.Quantity)));

            
            #line default
            #line hidden
            
            #line 134 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
if (Model.BillingDetails != null)
        {
        
            
            #line default
            #line hidden
            
            #line 136 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
      Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "purchased-plans","RecurringDuration"), Html.Partial("AsyncCombobox", new AsyncComboboxModel()
                                           {
                                                Id = "ItemRecurringDurations",
                                                Name = "ItemRecurringDurations",
                                                Url = Url.Action("GetItemRecurringDurations", "BillingConfig", new { itemId = Model.PlanId, type = "plan" }),
                                                SelValue = "",
                                                ParentId = "",
                                            })));

            
            #line default
            #line hidden
            
            #line 146 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("        <div class=\"hr-line-dashed\"></div>\r\n");

WriteLiteral("        <div class=\"form-group\" id=\"divPurchaseButton\">\r\n            <div cla" +
"ss=\"col-sm-8 col-sm-offset-4\">\r\n                <button type=\"submit\" class=\"bt" +
"n btn-primary\"><i class=\"fa fa-dollar\"></i> &nbsp;");

            
            #line 150 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                                                                  Write(Localizer.T(Html, "purchased-plans","PurchaseNow"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button type=\"button\" class=\"btn btn-white\" onclick=\"Layo" +
"ut.CloseModelDialog();\"><i class=\"fa fa-ban\"></i> &nbsp;");

            
            #line 151 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                                                                                Write(Localizer.T(Html, "add-message","Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n");

            
            #line 154 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("  </div>\r\n\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n       " +
" Plan.EnableDisablePurchaseButton(\'");

            
            #line 158 "..\..\Views\PurchasedPlan\PurchaseAPlanDetails.cshtml"
                                                  Write(Model.BillingDetails!=null && allowedPurchaseLimit<=0);

            
            #line default
            #line hidden
WriteLiteral("\');\r\n    });\r\n</script>");

        }
    }
}
#pragma warning restore 1591
