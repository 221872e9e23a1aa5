#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Views\Widget\OverAllStats.cshtml"
    using BRARENEX.Web.Models.Reports;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Widget\OverAllStats.cshtml"
    using BRARENEX.Web.Models;
    
    #line default
    #line hidden
    
    using BRARENEX.Web.Common;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Widget/OverAllStats.cshtml")]
    public partial class _Page_Views_Widget_OverAllStats_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Reports.PanelStatsModel>
    {
        public _Page_Views_Widget_OverAllStats_cshtml()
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
WriteLiteral("      <div");

WriteLiteral(" class=\"ibox home_index ibox-content  pb15\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                <tbody>\r\n                        <tr>\r\n                                <td>\r\n                       " +
"             <a");

WriteAttribute("onclick", Tuple.Create(" onclick=\'", 351), Tuple.Create("\'", 411)
, Tuple.Create(Tuple.Create("", 361), Tuple.Create("Layout.LoadContent(\"", 361), true)
, Tuple.Create(Tuple.Create("", 381), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "Plan")
, 381), false)
, Tuple.Create(Tuple.Create("", 409), Tuple.Create("\")", 409), true)
);

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" class=\"overallStat-icon\"");

WriteLiteral(">\r\n                                            <i");

WriteLiteral(" class=\"fa ion-ios-browsers-outline\"");

WriteLiteral("></i>\r\n\r\n                                            <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 16 "..\..\Views\Widget\OverAllStats.cshtml"
           Write(Model.ServicePlans);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </span>\r\n                               " +
"         </span>\r\n                                        <span");

WriteLiteral(" class=\"overallStat-txt\"");

WriteLiteral("> ");

            
            #line 18 "..\..\Views\Widget\OverAllStats.cshtml"
                                                                                      Write(Localizer.T(Html, "widget-overallstats", "ServicePlans"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                    </a>\r\n                                </td>\r" +
"\n                                <td>\r\n                                    <a");

WriteAttribute("onclick", Tuple.Create(" onclick=\'", 1113), Tuple.Create("\'", 1178)
, Tuple.Create(Tuple.Create("", 1123), Tuple.Create("Layout.LoadContent(\"", 1123), true)
, Tuple.Create(Tuple.Create("", 1143), Tuple.Create<System.Object, System.Int32>(Url.Action("index", "soldplan")
, 1143), false)
, Tuple.Create(Tuple.Create("", 1175), Tuple.Create("\")", 1175), true)
, Tuple.Create(Tuple.Create(" ", 1177), Tuple.Create("", 1177), true)
);

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" class=\"overallStat-icon\"");

WriteLiteral(">\r\n                                            <i");

WriteLiteral(" class=\"fa ion-ios-card-outline\"");

WriteLiteral("></i>\r\n\r\n                                            <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 29 "..\..\Views\Widget\OverAllStats.cshtml"
           Write(Model.SoldPlans);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </span>\r\n                               " +
"         </span>\r\n                                        <span");

WriteLiteral(" class=\"overallStat-txt\"");

WriteLiteral(">");

            
            #line 31 "..\..\Views\Widget\OverAllStats.cshtml"
                                                                                      Write(Localizer.T(Html, "widget-overallstats", "SoldPlans"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                    </a>\r\n                                </td>" +
"\r\n                        </tr>\r\n                              <tr>\r\n                   " +
"               <td>\r\n                                          <a");

WriteAttribute("onclick", Tuple.Create(" onclick=\'", 1944), Tuple.Create("\'", 2005)
, Tuple.Create(Tuple.Create("", 1954), Tuple.Create("Layout.LoadContent(\"", 1954), true)
, Tuple.Create(Tuple.Create("", 1974), Tuple.Create<System.Object, System.Int32>(Url.Action("Index", "User")
, 1974), false)
, Tuple.Create(Tuple.Create("", 2002), Tuple.Create("\")", 2002), true)
, Tuple.Create(Tuple.Create(" ", 2004), Tuple.Create("", 2004), true)
);

WriteLiteral(">\r\n                                              <span");

WriteLiteral(" class=\"overallStat-icon\"");

WriteLiteral(">\r\n                                                  <i");

WriteLiteral(" class=\"fa ion-ios-contact-outline\"");

WriteLiteral("></i>\r\n\r\n                                                  <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                      ");

                  
                  #line 45 "..\..\Views\Widget\OverAllStats.cshtml"
                 Write(Model.Customers);

                  
                  #line default
                  #line hidden
WriteLiteral("\r\n                                                  </span>\r\n                      " +
"                        </span>\r\n                                              <span");

WriteLiteral(" class=\"overallStat-txt\"");

WriteLiteral(">");

                  
                  #line 47 "..\..\Views\Widget\OverAllStats.cshtml"
                                                                                          Write(Localizer.T(Html, "widget-overallstats", "Customers"));

                  
                  #line default
                  #line hidden
WriteLiteral("</span>\r\n                                          </a>\r\n                              " +
"    </td>\r\n                                      <td>\r\n                                     " +
"     <a");

WriteAttribute("onclick", Tuple.Create(" onclick=\'", 2761), Tuple.Create("\'", 2834)
, Tuple.Create(Tuple.Create("", 2771), Tuple.Create("Layout.LoadContent(\"", 2771), true)
, Tuple.Create(Tuple.Create("", 2791), Tuple.Create<System.Object, System.Int32>(Url.Action("staffmembersindex", "user")
, 2791), false)
, Tuple.Create(Tuple.Create("", 2831), Tuple.Create("\")", 2831), true)
, Tuple.Create(Tuple.Create(" ", 2833), Tuple.Create("", 2833), true)
);

WriteLiteral(">\r\n                                              <span");

WriteLiteral(" class=\"overallStat-icon\"");

WriteLiteral(">\r\n                                                  <i");

WriteLiteral(" class=\"fa ion-ios-contacts-outline\"");

WriteLiteral("></i>\r\n\r\n                                                  <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                      ");

                  
                  #line 59 "..\..\Views\Widget\OverAllStats.cshtml"
                 Write(Model.StaffMembers);

                  
                  #line default
                  #line hidden
WriteLiteral("\r\n                                                  </span>\r\n                      " +
"                        </span>\r\n                                              <span");

WriteLiteral(" class=\"overallStat-txt\"");

WriteLiteral(">");

                  
                  #line 61 "..\..\Views\Widget\OverAllStats.cshtml"
                                                                                          Write(Localizer.T(Html, "widget-overallstats", "StaffMembers"));

                  
                  #line default
                  #line hidden
WriteLiteral("</span>\r\n                                          </a>\r\n                                      </td>\r\n                              </tr>\r\n                              <tr>\r\n                                      <td>\r\n                                          <a");

WriteAttribute("onclick", Tuple.Create(" onclick=\'", 3674), Tuple.Create("\'", 3751)
, Tuple.Create(Tuple.Create("", 3684), Tuple.Create("Layout.LoadContent(\"", 3684), true)
, Tuple.Create(Tuple.Create("", 3704), Tuple.Create<System.Object, System.Int32>(Url.Action("GetAllClientTickets", "Ticket")
, 3704), false)
, Tuple.Create(Tuple.Create("", 3748), Tuple.Create("\")", 3748), true)
, Tuple.Create(Tuple.Create(" ", 3750), Tuple.Create("", 3750), true)
);

WriteLiteral(">\r\n                                              <span");

WriteLiteral(" class=\"overallStat-icon\"");

WriteLiteral(">\r\n                                                  <i");

WriteLiteral(" class=\"fa ion-ios-paper-outline\"");

WriteLiteral("></i>\r\n\r\n                                                  <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                      ");

                  
                  #line 73 "..\..\Views\Widget\OverAllStats.cshtml"
                 Write(Model.ClientTickets);

                  
                  #line default
                  #line hidden
WriteLiteral("\r\n                                                  </span>\r\n                      " +
"                        </span>\r\n                                              <span");

WriteLiteral(" class=\"overallStat-txt\"");

WriteLiteral(">");

                  
                  #line 75 "..\..\Views\Widget\OverAllStats.cshtml"
                                                                                          Write(Localizer.T(Html, "widget-overallstats", "Tickets"));

                  
                  #line default
                  #line hidden
WriteLiteral("</span>\r\n                                          </a>\r\n                              " +
"        </td>\r\n                                      <td>\r\n                                 " +
"         <a");

WriteAttribute("onclick", Tuple.Create(" onclick=\'", 4511), Tuple.Create("\'", 4588)
, Tuple.Create(Tuple.Create("", 4521), Tuple.Create("Layout.LoadContent(\"", 4521), true)
, Tuple.Create(Tuple.Create("", 4541), Tuple.Create<System.Object, System.Int32>(Url.Action("sentmessages", "messagecenter")
, 4541), false)
, Tuple.Create(Tuple.Create("", 4585), Tuple.Create("\")", 4585), true)
, Tuple.Create(Tuple.Create(" ", 4587), Tuple.Create("", 4587), true)
);

WriteLiteral(">\r\n                                              <span");

WriteLiteral(" class=\"overallStat-icon\"");

WriteLiteral(">\r\n                                                  <i");

WriteLiteral(" class=\"fa fa-envelope-o\"");

WriteLiteral(" style=\"font-size: 22px; margin-top: 2px;\"");

WriteLiteral("></i>\r\n\r\n                                                  <span");

WriteLiteral(" class=\"label label-primary\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                      ");

                  
                  #line 89 "..\..\Views\Widget\OverAllStats.cshtml"
                 Write(Model.Messages);

                  
                  #line default
                  #line hidden
WriteLiteral("\r\n                                                  </span>\r\n                      " +
"                        </span>\r\n                                              <span");

WriteLiteral(" class=\"overallStat-txt\"");

WriteLiteral(">");

                  
                  #line 91 "..\..\Views\Widget\OverAllStats.cshtml"
                                                                                          Write(Localizer.T(Html, "widget-overallstats", "Messages"));

                  
                  #line default
                  #line hidden
WriteLiteral("</span>\r\n                                          </a>\r\n                              " +
"        </td>\r\n                              </tr>\r\n                </tbody>\r\n               " +
" </table>\r\n            </div>\r\n");

WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
