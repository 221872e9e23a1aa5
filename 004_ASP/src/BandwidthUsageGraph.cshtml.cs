#pragma warning disable 1591

namespace ASP
{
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
    



#line 5 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
    using BRARENEX.Web.Models.Configurations;

#line default
#line hidden


#line 7 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
    using BRARENEX.Web.Models.Shared;

#line default
#line hidden

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "1.8.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Configuration/BandwidthUsageGraph.cshtml")]
    public partial class _Page_Views_Configuration_BandwidthUsageGraph_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Configurations.BandwidthUsageReportModel>
    {
        public _Page_Views_Configuration_BandwidthUsageGraph_cshtml()
        {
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
WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"ibox float-e-margins\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"ibox-title\"");

WriteLiteral(">\r\n            <h5>");

#line 11 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
           Write(BRARENEX.Web.Common.Localizer.T(Html, "bandwidth-report", "MonthlyUsage"));

#line default
#line hidden
WriteLiteral("</h5>\r\n            \r\n            <div");

WriteLiteral(" class=\"pull-right\"");

WriteLiteral(">\r\n                <select");

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 304), Tuple.Create("\"", 365)
, Tuple.Create(Tuple.Create("", 315), Tuple.Create("QuotaReport.LoadNewContent(this,", 315), true)
            
            #line 13 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
, Tuple.Create(Tuple.Create("", 347), Tuple.Create<System.Object, System.Int32>(ViewBag.UserId
            
            #line default
            #line hidden
, 347), false)
, Tuple.Create(Tuple.Create("", 362), Tuple.Create(");", 362), true)
, Tuple.Create(Tuple.Create(" ", 364), Tuple.Create("", 364), true)
);

WriteLiteral(" class=\"form-control input-sm dropdown-toggle control-medium\"");

WriteLiteral(" name=\"Duration\"");

WriteLiteral(" id=\"Duration\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" selected=\"\"");

WriteLiteral(" value=\"1\"");

WriteLiteral(">");

#line 15 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
                                                                     Write(BRARENEX.Web.Common.Localizer.T(Html, "configuration-settings", "CurrentMonth"));

#line default
#line hidden
WriteLiteral("</option>\r\n                    <option");

WriteLiteral(" value=\"2\"");

WriteLiteral(">");

#line 16 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
                                       Write(BRARENEX.Web.Common.Localizer.T(Html, "configuration-settings", "LastTwoMonths"));

#line default
#line hidden
WriteLiteral("</option>\r\n                    <option");

WriteLiteral(" value=\"3\"");

WriteLiteral(">");

#line 17 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
                                       Write(BRARENEX.Web.Common.Localizer.T(Html, "configuration-settings", "LastThreeMonths"));

#line default
#line hidden
WriteLiteral("</option>\r\n                    <option");

WriteLiteral(" value=\"4\"");

WriteLiteral(">");

#line 18 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
                                       Write(BRARENEX.Web.Common.Localizer.T(Html, "configuration-settings", "LastFourMonths"));

#line default
#line hidden
WriteLiteral("</option>\r\n                    <option");

WriteLiteral(" value=\"5\"");

WriteLiteral(">");

#line 19 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
                                       Write(BRARENEX.Web.Common.Localizer.T(Html, "configuration-settings", "LastFiveMonths"));

#line default
#line hidden
WriteLiteral("</option>\r\n                    <option");

WriteLiteral(" value=\"6\"");

WriteLiteral(">");

#line 20 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
                                       Write(BRARENEX.Web.Common.Localizer.T(Html, "configuration-settings", "LastSixMonths"));

#line default
#line hidden
WriteLiteral("</option>\r\n                </select>\r\n            </div>\r\n        </div>\r\n        " +
"<div");

WriteLiteral(" class=\"ibox-content \"");

WriteLiteral(" style=\"text-align: center\"");

WriteLiteral(">\r\n            <canvas");

WriteLiteral(" height=\"100\"");

WriteLiteral(" id=\"bandwidthusagegraph\"");

WriteLiteral("></canvas>\r\n        </div>\r\n    </div>\r\n\r\n<script>\r\n");

#line 29 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
string labels = string.Join(",", Model.BandwidthReport.Select(x => "\"" + x.Label + "\"")); 
string dataFormat = @" label: ""{0}"", backgroundColor: '#CBFCDF',borderColor: ""#CBFCDF"",pointBackgroundColor: ""#CBFCDF"", pointBorderColor: ""#CBFCDF"",data: [{1}] "; 
string datasets = "";
int index = 0; 
      
foreach (var bandwidth in Model.BandwidthReport.Take(1))
{
    var data = string.Join(",", Model.BandwidthReport.Select(x => x.Value));
    var label = bandwidth.ValueText;
    var dataset = "{" + string.Format(dataFormat, label, data) + "}";
    if (index > 0)
        datasets += ",";
    datasets += dataset;
    index++;
}

#line default
#line hidden
WriteLiteral("\r\n(function () {\r\n    var barData = {\r\n        labels: [");

#line 44 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
            Write(Html.Raw(labels));

#line default
#line hidden
WriteLiteral("],\r\n        datasets: [");

#line 45 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
              Write(Html.Raw(datasets));

#line default
#line hidden
WriteLiteral("]\r\n    };\r\n\r\n    var barOptions = {\r\n        scaleSteps: 5,\r\n        scaleStartValue:" +
" 0,\r\n        scaleStepWidth: ");

#line 50 "..\..\Views\Configuration\BandwidthUsageGraph.cshtml"
                   Write(ViewBag.ScaleValue);

#line default
#line hidden
WriteLiteral(",\r\n        responsive: true\r\n    };\r\n    var grapharea = document.getElementById(\"b" +
"andwidthusagegraph\").getContext(\"2d\");\r\n    var myNewChart = new Chart(grapharea, { t" +
"ype: \'bar\', data: barData, options: barOptions });\r\n})();\r\n</script>\r\n\r\n    <style>\r\n  " +
"      #lagentkey li span {\r\n            display: inline-block;\r\n            w" +
"idth: 12px;\r\n            height: 12px;\r\n            margin-right: 5px;\r\n        " +
"}\r\n    </style>\r\n");

        }
    }
}
#pragma warning restore 1591
