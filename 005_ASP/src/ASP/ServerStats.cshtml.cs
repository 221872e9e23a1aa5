/*
 * Renders a server status widget from a ServerRolesStatsListModel plus a server list read from
 * ViewBag.DownServers. When the model has role stats, Execute writes a canvas and then lists
 * servers whose status is down, followed by servers whose support plan date has passed. Each group
 * sits under a heading printed once, and if neither group gets an entry an all-up message appears
 * instead. Without role stats it prints only a no-server message. Last, it writes a script that
 * feeds role names and counts into a doughnut chart on that canvas.
 */
namespace ASP
{
    using global::BRARENEX.Web.Common;
    using global::System;
    using global::System.Web.Security;
    using global::System.Collections.Generic;
    using global::System.Linq;

    /// <summary>
    /// View page typed to ServerRolesStatsListModel, whose output is produced entirely by Execute
    /// writing markup in document order.
    /// </summary>
    public class _Page_Views_Widget_ServerStats_cshtml : global::System.Web.Mvc.WebViewPage<global::BRARENEX.Web.Models.Shared.ServerRolesStatsListModel>
    {
        public _Page_Views_Widget_ServerStats_cshtml()
        {
        }

        /// <summary>
        /// Casts the request's application instance to global_asax, so the cast throws
        /// InvalidCastException if the running application object is of another type.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// The outer ibox panel and its title are written before the branch, and the closing tags
        /// after it, so both branches share the same frame.
        /// </summary>
        public override void Execute()
        {
            WriteLiteral("<div");

            WriteLiteral(" class=\"ibox\"");

            WriteLiteral(">\r\n    <div");

            WriteLiteral(" class=\"ibox-title\"");

            WriteLiteral(">\r\n        <h5>");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "add-user", "ServerStatus"));

            WriteLiteral("</h5>\r\n    </div>\r\n    <div");

            WriteLiteral(" class=\"ibox-content\"");

            WriteLiteral(">\r\n");

#line 7 "..\..\Views\Widget\ServerStats.cshtml"
        
#line default
#line hidden
#line 7 "..\..\Views\Widget\ServerStats.cshtml"
         // The model, its list and at least one entry are all required, so an empty list takes the
         // else branch just like a null model.
         if (Model != null && Model.ServerRolesStats != null && Model.ServerRolesStats.Any())
        {

#line default
#line hidden
            WriteLiteral("                    <canvas");

            WriteLiteral(" height=\"150\"");

            WriteLiteral(" width=\"200\"");

            WriteLiteral(" id=\"ServerStatsDonatGraph\"");

            WriteLiteral(" style=\" margin: 0 auto; display: block;\"");

            WriteLiteral("></canvas>");

            WriteLiteral("<br/>\r\n");

            // hasDown records whether either loop below printed a server, while dw and up serve
            // only to print each group's heading once, before its first entry.
            bool hasDown = false;
            int dw = 0;
            int up = 0;

#line 15 "..\..\Views\Widget\ServerStats.cshtml"
             // Every server in the list is checked, but only those whose Status, lowercased,
             // equals "down" are printed, so "Down" or "DOWN" also match.
             foreach (var server in (IList<BRARENEX.Web.Models.Servers.ServerModel>)ViewBag.DownServers)
            {

#line default
#line hidden

#line 18 "..\..\Views\Widget\ServerStats.cshtml"
                     if (server.Status.ToLower() == "down")
                    {
                        

#line default
#line hidden

#line 20 "..\..\Views\Widget\ServerStats.cshtml"
                         // dw is still 0 only for the first down server, so the Down heading
                         // precedes it and later down servers add only their own line.
                         if (dw == 0)
                        {

#line default
#line hidden
            WriteLiteral("                                <h2");

            WriteLiteral(" class=\"text-danger\"");

            WriteLiteral(">\r\n                                    <i");

            WriteLiteral(" class=\"fa fa-play fa-rotate-90\"");

            WriteLiteral("></i> ");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "add-user", "Down"));

            WriteLiteral("\r\n                                </h2>\r\n");

#line 23 "..\..\Views\Widget\ServerStats.cshtml"
                            dw++;
                        }

#line default
#line hidden
            WriteLiteral("                            <small> ");

            Write(server.DisplayName);

            WriteLiteral(" (");

            // An empty or null ServerIp shows the localized N/A text inside the parentheses
            // instead.
            Write(!String.IsNullOrEmpty(server.ServerIp) ? server.ServerIp : BRARENEX.Web.Common.Localizer.T(Html, "add-server", "N/A"));

            WriteLiteral(")</small>\r\n");

            WriteLiteral("                            <br/>\r\n");

#line 26 "..\..\Views\Widget\ServerStats.cshtml"
                        hasDown = true;
                    }
                }

#line default
#line hidden

#line 29 "..\..\Views\Widget\ServerStats.cshtml"
                 // A second pass over the same list that ignores Status, so one server can be
                 // listed both as down and as expired.
                 foreach (var server in (IList<BRARENEX.Web.Models.Servers.ServerModel>)ViewBag.DownServers)
                {
                    DateTime currentDate = DateTime.Today;
                    

#line default
#line hidden

#line 31 "..\..\Views\Widget\ServerStats.cshtml"
                     // Only servers with IsRentalLicense equal to 0 and a SupportPlanDate that is
                     // neither empty nor the literal "N/A" are parsed and checked.
                     if (server.IsRentalLicense == 0 && !String.IsNullOrEmpty(server.SupportPlanDate) && server.SupportPlanDate != "N/A")
                    {
                        // The pattern expects a short day name, short month name, day, 24-hour
                        // time and four-digit year, in that order.
                        DateTime sUntil = BRARENEX.Web.Common.HCUtils.TryDateParse(server.SupportPlanDate, "ddd MMM dd HH:mm:ss yyyy");
                        

#line default
#line hidden

#line 34 "..\..\Views\Widget\ServerStats.cshtml"
                         // currentDate is midnight of today, so a plan ending at 10:00 today is
                         // not before it and is not listed, while one ending at any time yesterday
                         // is.
                         if (sUntil < currentDate)
                        {
                            

#line default
#line hidden

#line 36 "..\..\Views\Widget\ServerStats.cshtml"
                             // As with dw above, up makes the expired heading, preceded by a line
                             // break, appear only before the first expired server.
                             if (up == 0)
                            {

#line default
#line hidden
            WriteLiteral("                                        <br/>\r\n");

            WriteLiteral("                                        <h2");

            WriteLiteral(" class=\"text-danger\"");

            WriteLiteral(">\r\n                                            <i");

            WriteLiteral(" class=\"fa fa-play fa-rotate-90\"");

            WriteLiteral("></i> ");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "add-user", "SSUPExpired"));

            WriteLiteral("\r\n                                        </h2>\r\n");

#line 39 "..\..\Views\Widget\ServerStats.cshtml"
                                up++;
                            }

#line default
#line hidden
            WriteLiteral("                                    <small> ");

            Write(server.DisplayName);

            WriteLiteral(" (");

            Write(!String.IsNullOrEmpty(server.ServerIp) ? server.ServerIp : BRARENEX.Web.Common.Localizer.T(Html, "add-server", "N/A"));

            WriteLiteral(") [");

            // The parsed end date is shown in brackets after the server name and address.
            Write(sUntil.ToHCDateString(false));

            WriteLiteral("]</small>\r\n");

            WriteLiteral("                                    <br />\r\n");

#line 42 "..\..\Views\Widget\ServerStats.cshtml"
                            // Setting hasDown here means an expired plan alone, with no down
                            // server, also suppresses the all-up message.
                            hasDown = true;
                        }
                    }
                }

#line default
#line hidden

#line 45 "..\..\Views\Widget\ServerStats.cshtml"
                 // Reached only in the branch with role stats, this shows the Up heading and
                 // NoDownServer text when neither loop printed anything.
                 if (!hasDown)
                {
                    

#line default
#line hidden
            WriteLiteral("                        <h2");

            WriteLiteral(" class=\"text-navy\"");

            WriteLiteral(">\r\n                            <i");

            WriteLiteral(" class=\"fa fa-play fa-rotate-270\"");

            WriteLiteral("></i> ");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "add-user", "Up"));

            WriteLiteral("\r\n                        </h2>\r\n");

#line 48 "..\..\Views\Widget\ServerStats.cshtml"
                    
#line default
#line hidden
            WriteLiteral("                        <small>");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "add-profile", "NoDownServer"));

            WriteLiteral("</small>\r\n");

#line 49 "..\..\Views\Widget\ServerStats.cshtml"
                }

#line default
#line hidden

#line 49 "..\..\Views\Widget\ServerStats.cshtml"
                 
            }
            else
            {

#line default
#line hidden
            // No model or no role stats: only the NoServerFound heading is written, with no canvas
            // and no server lists.
            WriteLiteral("                    <h2>\r\n");

            WriteLiteral("                        ");

            Write(BRARENEX.Web.Common.Localizer.T(Html, "add-profile", "NoServerFound"));

            WriteLiteral("\r\n                    </h2>\r\n");

#line 55 "..\..\Views\Widget\ServerStats.cshtml"
        }

#line default
#line hidden
            // The script block is written even when no roles exist; with no canvas then, it draws nothing.
            WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n    <script>\r\n\r\n        var dounatOptions = {\r\n            responsive: false,\r\n            legend: {\r\n                display: false\r\n            }\r\n        };\r\n    \r\n");

#line 72 "..\..\Views\Widget\ServerStats.cshtml"
            // Falling back to an empty sequence keeps the script valid when there are no stats,
            // giving labels: [] and data: [].
            IEnumerable<BRARENEX.Web.Models.Shared.ServerRoleStatsModel> roleStats = (Model != null && Model.ServerRolesStats != null)
                ? Model.ServerRolesStats
                : Enumerable.Empty<BRARENEX.Web.Models.Shared.ServerRoleStatsModel>();
            // Labels and counts go out through Html.Raw inside a JavaScript array, so each RoleName is
            // written as a JavaScript string literal. Two roles "Web" and "Mail" give "Web","Mail".
            string roleLabels = string.Join(",", roleStats.Select(x => System.Web.HttpUtility.JavaScriptStringEncode(x.RoleName, true)));
            // Counts are joined as plain numbers, so roles with counts 3 and 5 give 3,5 inside the
            // data array.
            string roleCounts = string.Join(",", roleStats.Select(x => x.Count));

#line default
#line hidden
            WriteLiteral("\r\n    var doughnutData =\r\n    {\r\n        labels: [");

            Write(Html.Raw(roleLabels));

            WriteLiteral("],\r\n        datasets: [\r\n            {\r\n                data: [");

            Write(Html.Raw(roleCounts));

            // Colors go to roles by position in this fixed list, and with the legend turned off in
            // dounatOptions the canvas shows only the ring.
            WriteLiteral(@"],
                backgroundColor: [
                    ""rgba(26,179,148,1)"", ""rgba(28,132,198,1)"", ""rgba(248,172,89,1)"", ""rgba(72,195,170,1)"", ""rgba(209,209,209,1)"", ""rgba(147,153,200,1)"",
                       ""rgba(111,236,209,1)"", ""rgba(69,154,208,1)"", ""rgba(237,85,101,1)"", ""rgba(248,172,89,1)"", ""rgba(251,190,123,1)""
                ]
            }
        ]
    };
    if (document.getElementById(""ServerStatsDonatGraph"")) {
    var grapharea = document.getElementById(""ServerStatsDonatGraph"").getContext(""2d"");
    var myDoughnutChart = new Chart(grapharea, { type: 'doughnut', data: doughnutData, options: dounatOptions });
    }
  
    </script>
    <style>
        #lagent_ServerStatsDonatGraph li span {
            display: inline-block;
            width: 12px;
            height: 12px;
            margin-right: 5px;
        }
    </style>

");
        }
    }
}
#pragma warning restore 1591
