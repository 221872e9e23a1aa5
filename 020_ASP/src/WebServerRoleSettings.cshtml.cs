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
    using BRARENEX.Web;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Controllers;
    using BRARENEX.Web.Models.ServerRoles;
    
    #line 3 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    
    #line default
    #line hidden

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Mvc", "5.2.2.0")]
#line hidden
public class _Page_Views_ServerRoles_WebServerRoleSettings_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.ServerRoles.WebServerRole>
{
        public _Page_Views_ServerRoles_WebServerRoleSettings_cshtml()
        {
        }
        protected global_asax ApplicationInstance
        {
            get
            {
                return (global_asax)Context.ApplicationInstance;
            }
        }
        public override void Execute()
        {
            
            #line 11 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
  
    var serverId = "";
    var JqAjaxOptions = new AjaxOptions()
    {
        HttpMethod = "Post",
        OnBegin = "Layout.Loading(true);",
        OnComplete = "Layout.Loading(false);"
    };


            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("\r\n");

            
            #line 24 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
 using (Ajax.BeginForm("SaveWebSettings", "ServerRoles", JqAjaxOptions, new { @class = "form-horizontal", id = "WebServer", name = "WebServer" }))
 {
    var platformImageURL = @Html.Encode(ViewData["platform"]);
    var IpAddress = @Html.Encode(ViewData["serverIP"]);
    serverId = @Html.Encode(ViewData["serverId"]);

            
            #line default
            #line hidden
            
            #line 28 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("roleId", @Html.Encode(ViewData["roleId"])));

            
            #line default
            #line hidden
            
            #line 29 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                   Localizer.T(Html, "web-server", "SaveSettings");

            
            #line default
            #line hidden
            
            #line 30 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("serverId", serverId));

            
            #line default
            #line hidden
            
            #line 31 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("serverIpAddressHidden", IpAddress));

            
            #line default
            #line hidden
            
            #line 32 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.HiddenFor(m => m.StatServerType));

            
            #line default
            #line hidden
            
            #line 33 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.HiddenFor(m => m.SelectedFtpServerType));

            
            #line default
            #line hidden
WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 34 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
   Write(Localizer.T(Html, "web-server", "GeneralSettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </h3>\r\n");

            
            #line 36 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "WebRootPath"), Html.EditorFor(model => model.Webspace, "Browse", new { Model = new BRARENEX.Web.Models.Shared.BrowseModel { SelectedValue=Model.Webspace, Ip=IpAddress, ServerType=platformImageURL, SkipFiles=true }, htmlAttributes = "mandatory" }), Html.ValidationMessageFor(model => model.Webspace), false, "", "", "", ""));

            
            #line default
            #line hidden
            
            #line 37 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
     switch (platformImageURL.ToUpper())
    {
        case "WINDOWS":

            
            #line default
            #line hidden
            
            #line 39 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("SelectedWebServerType", "iis"));

            
            #line default
            #line hidden
            
            #line 42 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    break;
    }

            
            #line default
            #line hidden
WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

Write(Localizer.T(Html, "web-server", "SharedSSL"));

WriteLiteral("</label>\r\n\r\n        <div");

WriteLiteral(" class=\"col-sm-8 \"");

WriteLiteral(">\r\n            <p");

WriteLiteral(" class=\"form-control-static\"");

WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class='", 2126), Tuple.Create("'", 2242)
, Tuple.Create(Tuple.Create("", 2134), Tuple.Create<System.Object, System.Int32>((Model.SharedSslenabled
                ? "tick-circle-sm fa fa-check-circle fa-2x"
                : "cross-circle-sm fa fa-times-circle")
, 2134), false)
);

WriteLiteral("></i></p>\r\n        </div>\r\n    </div>\r\n");

    switch (platformImageURL.ToUpper())
    {
        case "LINUX":

            
            #line 43 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("SelectedWebServerType", "apache"));

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 45 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                   Write(Localizer.T(Html, "web-server", "RubyOnRails"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8 \"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

WriteLiteral("<p");

WriteLiteral(" class=\"form-control-static\"");

WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class='", 2606), Tuple.Create("'", 2717)
, Tuple.Create(Tuple.Create("", 2614), Tuple.Create<System.Object, System.Int32>((Model.RubyOnRails == true
                    ? "tick-circle-sm fa fa-check-circle fa-2x"
                    : "cross-circle-sm fa fa-times-circle")
, 2614), false)
);

WriteLiteral("></i></p>\r\n            </div>\r\n        </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 50 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                   Write(Localizer.T(Html, "web-server", "CronJobs"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n            <div");

WriteLiteral(" class=\"col-sm-8 \"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

WriteLiteral("<p");

WriteLiteral(" class=\"form-control-static\"");

WriteLiteral("><i");

WriteAttribute("class", Tuple.Create(" class='", 2980), Tuple.Create("'", 3088)
, Tuple.Create(Tuple.Create("", 2988), Tuple.Create<System.Object, System.Int32>((Model.CronJobs == true
                    ? "tick-circle-sm fa fa-check-circle fa-2x"
                    : "cross-circle-sm fa fa-times-circle")
, 2988), false)
);

WriteLiteral("></i></p>\r\n            </div>\r\n        </div>\r\n");

            
            #line 53 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
        break;
    }

    switch (platformImageURL.ToUpper())
    {
    case "WINDOWS":

            
            #line default
            #line hidden
            
            #line 54 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "DomainControllerManagement"), Html.CheckBox("DomainControllerEnabled", Model.DomainControllerEnabled, new { @class="superior", id = "DomainControllerEnabled"}), null, false, Localizer.T(Html, "web-server", "Enable")));

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"dependent-on-DomainControllerEnabled\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 56 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "DomainControllerName"), Html.Partial("AsyncCombobox",
                    new BRARENEX.Web.Models.Shared.AsyncComboboxModel
                    {
                        Id = "DomainControllerName",
                        Name = "DomainControllerName",
                        Url = "/WebServer/GetDomainControllers?serverId=" + serverId + "",
                        SelValue = !string.IsNullOrEmpty(Model.DomainControllerName) ? Model.DomainControllerName : ""
                    })));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 63 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "DefaultOrganizationalUnit"), Html.EditorFor(model => model.DefaultOrganizationalUnit, "OUBrowse", new { @class = "form-control mandatory", @Model = new BRARENEX.Web.Models.Shared.BrowseModel { SelectedValue = Model.DefaultOrganizationalUnit },@htmlAttributes="mandatory" }), Html.ValidationMessageFor(model => model.DefaultOrganizationalUnit), false, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

            
            #line 65 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
        break;
    }

            
            #line default
            #line hidden
WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 67 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
   Write(Localizer.T(Html, "web-server", "WebServerSettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </h3>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 69 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                               Write(Localizer.T(Html, "web-server", "IPLessDomainIP"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        <div");

WriteLiteral(" id=\"divServerIpsCheckboxList\"");

WriteLiteral("></div>\r\n    </div>\r\n");

            
            #line 71 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "ApplicationPoolCreation"), Html.CheckBox("ApplicationPoolEnabled", Model.ApplicationPoolEnabled, new { @class="superior", id = "ApplicationPoolEnabled"}), null, false, Localizer.T(Html, "web-server", "Enable")));

            
            #line default
            #line hidden
            
            #line 72 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
     if (platformImageURL.ToUpper() == "LINUX")
    {

            
            #line default
            #line hidden
            
            #line 74 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "webserverport"), Html.TextBoxFor(model => model.WebServerPort,new { @class="form-control"}), null, false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 75 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    }
            
            #line default
            #line hidden
            
            #line 76 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
      
        switch (platformImageURL.ToUpper())
        {
            case "WINDOWS":
                if (Model.SharedSslenabled)
                {
            
            #line default
            #line hidden
WriteLiteral("                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 80 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
               Write(Localizer.T(Html, "web-server", "SharedSSLSettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </h3>\r\n");

            
            #line 83 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "SSLEnabledWebsite"), Html.Partial("AsyncCombobox",
                        new BRARENEX.Web.Models.Shared.AsyncComboboxModel
                        {
                            Id = "SslEnabledWebsite",
                            Name = "SslEnabledWebsite",
                            Url = "/WebServer/GetServerWebsites?serverId=" + serverId + "",
                            SelValue = !string.IsNullOrEmpty(Model.SslEnabledWebsite) ? Model.SslEnabledWebsite : ""
                        })));

            
            #line default
            #line hidden
            
            #line 90 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"

                }
                break;
            case "LINUX":

            
            #line default
            #line hidden
            
            #line 93 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ConfFilePath"), Html.EditorFor(model => model.ConfFilePath, "Browse", new { Model = new BRARENEX.Web.Models.Shared.BrowseModel {SelectedValue = Model.ConfFilePath, Ip=IpAddress, ServerType=platformImageURL, SkipFiles=false }, htmlAttributes = "mandatory" }), Html.ValidationMessageFor(model => model.ConfFilePath), false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 94 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PIDFilePath"), Html.EditorFor(model => model.PidFilePath, "Browse", new { Model = new BRARENEX.Web.Models.Shared.BrowseModel {SelectedValue = Model.PidFilePath, Ip = IpAddress, ServerType = platformImageURL, SkipFiles = false }, htmlAttributes = "mandatory" }), Html.ValidationMessageFor(model => model.PidFilePath), false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 95 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ServiceFilePath"), Html.EditorFor(model => model.ServiceFilePath, "Browse", new { Model = new BRARENEX.Web.Models.Shared.BrowseModel { SelectedValue = Model.ServiceFilePath, Ip = IpAddress, ServerType = platformImageURL, SkipFiles = false }, htmlAttributes = "mandatory" }), Html.ValidationMessageFor(model => model.ServiceFilePath), false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 97 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "SSLEnabledWebsite"), Html.Partial("AsyncCombobox",
                     new BRARENEX.Web.Models.Shared.AsyncComboboxModel
                     {
                         Id = "SslEnabledWebsite",
                         Name = "SslEnabledWebsite",
                         Url = "/WebServer/GetServerWebsites?serverId=" + serverId + "",
                         SelValue = !string.IsNullOrEmpty(Model.SslEnabledWebsite) ? Model.SslEnabledWebsite : ""
                     }), null, false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 104 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                break;
        }
             

            
            #line default
            #line hidden
WriteLiteral("    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 106 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
   Write(Localizer.T(Html, "web-server", "MSFTPSettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </h3>\r\n");

            
            #line 108 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "FTPServer"), BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.SelectedFtpServerType, "")));

            
            #line default
            #line hidden
WriteLiteral("    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 110 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                               Write(Localizer.T(Html, "ftp-server", "IPLessFTPSite"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" id=\"existingSpan\"");

WriteLiteral(" class=\"control-container\"");

WriteLiteral(" style=\"width: 83%\"");

WriteLiteral(">\r\n                    <select");

WriteLiteral(" id=\"IpLessFtpSite\"");

WriteLiteral(" name=\"IpLessFtpSite\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral("></select>\r\n                </span>\r\n            </span>\r\n        </div>\r\n    </div" +
">\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"form-group \"");

WriteLiteral(">\r\n        <label");

WriteLiteral(" class=\"col-sm-4 control-label\"");

WriteLiteral(">");

            
            #line 124 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                               Write(Localizer.T(Html, "ftp-server", "VirtualDirectoryName"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <div>\r\n");

WriteLiteral("                ");

WriteLiteral("<input");

WriteLiteral(" class=\"control-small form-control valid\"");

WriteLiteral(" id=\"VirtualDirectoryName\"");

WriteLiteral(" name=\"VirtualDirectoryName\"");

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 8856), Tuple.Create("\"", 8950)
            , Tuple.Create(Tuple.Create("", 8864), Tuple.Create<System.Object, System.Int32>((!string.IsNullOrEmpty(Model.VirtualDirectoryName)
                    ? Model.VirtualDirectoryName
                    : "")
            , 8864), false)
);

WriteLiteral(" aria-invalid=\"false\"");

WriteLiteral(">\r\n            </div>\r\n            <span");

WriteLiteral(" class=\"help-block m-b-none\"");

WriteLiteral(">\r\n                &nbsp;\r\n                ");

WriteLiteral("<a");

WriteLiteral(" href=\"https://portal.example/kb/a127/how-to-configure-ftp-7-or-later" +
"-version-in-panel.aspx\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            
            #line 151 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                     Write(Localizer.T(Html, "ftp-server", "WhatIsThis"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            </span>\r\n        </div>\r\n    </div>\r\n");

            
            #line 155 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
        switch (platformImageURL.ToUpper())
        {
            case "LINUX":
                break;
            case "WINDOWS":

            
            #line default
            #line hidden
WriteLiteral("                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 159 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
               Write(Localizer.T(Html, "web-server", "SoftaculousSettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </h3>\r\n");

            
            #line 160 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "Softaculous"), Html.CheckBox("SoftaculousEnabled", Model.SoftaculousEnabled, new { @class="superior", id = "SoftaculousEnabled"}), null, false, Localizer.T(Html, "web-server", "Enable")));

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"dependent-on-SoftaculousEnabled\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 162 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "SoftaculousUrl"), Html.TextBoxFor(model => model.SoftaculousPath,(string.IsNullOrEmpty(Model.SoftaculousPath)? "": Model.SoftaculousPath),new { @class="form-control"})
                   , Html.ValidationMessageFor(model => model.SoftaculousPath), false, "", "", "", Localizer.T(Html, "web-server", "SoftaculousHelperText")));

            
            #line default
            #line hidden
WriteLiteral("\r\n                 </div>\r\n");

            
            #line 164 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                break;
        }

            
            #line default
            #line hidden
            
            #line 165 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
   if (Model.PhpVersions != null
     ||Model.Perl != null
     ||Model.ColdFusion !=null
     || Model.DotNet !=null
    || Model.StatServerType !=null
    )
    {
        switch (platformImageURL.ToUpper())
        {
            case "WINDOWS":

                if (Model.StatServerType !=null)
                {
            
            #line default
            #line hidden
WriteLiteral("                    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 174 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                   Write(Localizer.T(Html, "web-server", "StatsServerSettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </h3>\r\n");

            
            #line 176 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsServerType"), BRARENEX.Web.Common.Helpers.InputMaskHelper.DisplayLabel(Html, Model.StatServerType, "")));

            
            #line default
            #line hidden
            
            #line 177 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"

                    switch (Model.StatServerType.ToUpper())
                    {
                        case "AWSTATS":
                            Model.AwStats = Model.AwStats ?? new AwStat();
            
            #line default
            #line hidden
            
            #line 180 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("AwStats.IsEnabled", true));

            
            #line default
            #line hidden
            
            #line 181 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                            break;
                        case "DEEPMETRIX":
                            Model.DeepMetrix = Model.DeepMetrix ?? new DeepMetrixStat();
            
            #line default
            #line hidden
            
            #line 183 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "RemoteConfigured"), Html.CheckBoxFor(model => model.DeepMetrix.RemoteConfigured), null, false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 184 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "XspVersion"), Html.CheckBoxFor(model => model.DeepMetrix.XspVersion), null, false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 185 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ServerIPAddress"), Html.TextBoxFor(model => model.DeepMetrix.ServerIp,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.DeepMetrix.ServerIp), false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 186 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ServerPort"), Html.TextBoxFor(model => model.DeepMetrix.Port,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.DeepMetrix.Port), false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 187 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsAdminName"), Html.TextBoxFor(model => model.DeepMetrix.AdminName,new { @class="form-control"}), Html.ValidationMessageFor(model => model.DeepMetrix.AdminName), false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
            
            #line 188 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsChangePassword"), Html.CheckBox("StatsChangePassword", false, new { @class="superior", id = "SSChangePwd"}), null, false, Localizer.T(Html, "web-server", "Enable"), "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" class=\"dependent-on-SSChangePwd\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 190 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsAdminPassword"), Html.EditorFor(model => model.DeepMetrix.AdminPassword,new { htmlAttributes = new { @class="form-control mandatory"} }), Html.ValidationMessageFor(model => model.DeepMetrix.AdminPassword), true, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                                ");

            
            #line 191 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsConfirmPassword"), Html.EditorFor(model => model.DeepMetrix.ConfirmAdminPassword,new { htmlAttributes = new { @class="form-control mandatory"} }), Html.ValidationMessageFor(model => model.DeepMetrix.ConfirmAdminPassword), true, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n");

            
            #line 193 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                            break;
                        case "SMARTERSTATS":
                            Model.SmarterStats = Model.SmarterStats ?? new SmarterStat();
            
            #line default
            #line hidden
            
            #line 195 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "EnterpriseVersion"), Html.CheckBox("SmarterStats.IsEnterpriseVersion", Model.SmarterStats.IsEnterpriseVersion), null, false, Localizer.T(Html, "web-server", "Yes")));

            
            #line default
            #line hidden
            
            #line 196 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "SmarterStatsLogPath"), Html.TextBoxFor(model => model.SmarterStats.LogsPath,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.SmarterStats.LogsPath), true, "", "", "", Localizer.T(Html, "web-server", "DefaultSmarterStatsLogPath")));

            
            #line default
            #line hidden
            
            #line 197 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ServerIPAddress"), Html.TextBoxFor(model => model.SmarterStats.ServerIp,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.SmarterStats.ServerIp), true, "", "", "", ""));

            
            #line default
            #line hidden
            
            #line 198 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ServerPort"), Html.TextBoxFor(model => model.SmarterStats.Port,new { @class="form-control mandatory control-verysmall"}), Html.ValidationMessageFor(model => model.SmarterStats.Port), true, "", "", "", Localizer.T(Html, "web-server", "DefaultSmarterStatsPort")));

            
            #line default
            #line hidden
            
            #line 199 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "SmarterStatsAccessURL"), Html.TextBoxFor(model => model.SmarterStats.AccessUrl,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.SmarterStats.AccessUrl), true, "", "", "", Localizer.T(Html, "web-server", "DefaultSmarterStatsAccessUrl")));

            
            #line default
            #line hidden
            
            #line 200 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsAdminName"), Html.TextBoxFor(model => model.SmarterStats.AdminName,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.SmarterStats.AdminName), true, "", "", "", ""));

            
            #line default
            #line hidden
            
            #line 201 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "StatsChangePassword"), Html.CheckBox("StatsChangePassword", false, new { @class="superior", id = "SSChangePwd"}), null, false, Localizer.T(Html, "web-server", "Yes")));

            
            #line default
            #line hidden
WriteLiteral("                            <div");

WriteLiteral(" class=\"dependent-on-SSChangePwd\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

            
            #line 203 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsAdminPassword"), Html.EditorFor(model => model.SmarterStats.AdminPassword,new { htmlAttributes = new { @class="form-control mandatory"} }), Html.ValidationMessageFor(model => model.SmarterStats.AdminPassword), true, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                                ");

            
            #line 204 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsConfirmPassword"), Html.EditorFor(model => model.SmarterStats.ConfirmAdminPassword,new { htmlAttributes = new { @class="form-control mandatory"} }), Html.ValidationMessageFor(model => model.SmarterStats.ConfirmAdminPassword), true, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n");

            
            #line 206 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                            break;
                        case "WEBALIZER":
                            Model.Webalizer = Model.Webalizer ?? new WebalizerStat();
            
            #line default
            #line hidden
            
            #line 208 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("Webalizer.IsEnabled", true));

            
            #line default
            #line hidden
            
            #line 209 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                            break;
                        case "WEBTRENDS":
                            List<SelectListItem> value = new List<SelectListItem>()
                    {
                        new SelectListItem
                        {
                            Text = "WebTrends Enterprise Suite 5.0",
                            Value = "WebTrends Enterprise Suite 5.0",
                        },
                        new SelectListItem
                        {
                            Text = "WebTrends Enterprise Suite 5.5",
                            Value = "WebTrends Enterprise Suite 5.5",
                        },
                        new SelectListItem
                        {
                            Text = "WebTrends Reporting Center",
                            Value = "WebTrends Reporting Center",
                        },
                    };
                            Model.WebTrend = Model.WebTrend ?? new WebTrendStat();
            
            #line default
            #line hidden
            
            #line 228 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "WebTrendsVersion"), Html.DropDownListFor(model => model.WebTrend.WebTrendVersion, value,new { @class="form-control mandatory"})));

            
            #line default
            #line hidden
            
            #line 229 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ServerIPAddress"), Html.TextBoxFor(model => model.WebTrend.ServerIp,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.WebTrend.ServerIp)));

            
            #line default
            #line hidden
            
            #line 230 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "ServerPort"), Html.TextBoxFor(model => model.WebTrend.Port,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.WebTrend.Port)));

            
            #line default
            #line hidden
            
            #line 231 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"

                            break;
                    }

            
            #line default
            #line hidden
            
            #line 233 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                }
                break;
            case "LINUX":
                if (Model.StatServerType !=null)
                {
            
            #line default
            #line hidden
WriteLiteral("                    <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 236 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                   Write(Localizer.T(Html, "web-server", "StatsServerSettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </h3>\r\n");

            
            #line 238 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "StatsServerType"), new MvcHtmlString(Html.Encode(Model.StatServerType))));

            
            #line default
            #line hidden
            
            #line 239 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                    switch (Model.StatServerType.ToUpper())
                    {
                        case "AWSTATS":
                            Model.AwStats = Model.AwStats ?? new AwStat();
            
            #line default
            #line hidden
            
            #line 241 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("AwStats.IsEnabled", true));

            
            #line default
            #line hidden
            
            #line 242 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                            break;
                        case "WEBALIZER":
                            Model.Webalizer = Model.Webalizer ?? new WebalizerStat();
            
            #line default
            #line hidden
            
            #line 244 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("Webalizer.IsEnabled", true));

            
            #line default
            #line hidden
            
            #line 245 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                            break;
                    }
                }
                break;
        }
            if (Model.PhpVersions != null
            || Model.Perl != null
            || Model.ColdFusion != null
            || Model.DotNet != null)
            {
            
            #line default
            #line hidden
WriteLiteral("            <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 254 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
           Write(Localizer.T(Html, "web-server", "ScriptingSettings"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </h3>\r\n");

            
            #line 256 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
            }

            
            #line default
            #line hidden
            
            #line 258 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
             if (Model.PhpVersions != null)
            {

            
            #line default
            #line hidden
            
            #line 260 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(Html.Hidden("PhpClusterEnabled", true));

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n                <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 263 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
               Write(Localizer.T(Html, "web-server", "ScriptingPHP"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" id=\"AddPhpVersionsLink\"");

WriteLiteral(" class=\"btn btn-primary btn-xs pull-right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 264 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                                   Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                </h3>\r\n            </div>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"table-responsive\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table table-striped moveabletable\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                           " +
" <th><b>");

            
            #line 269 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                Write(Localizer.T(Html, "web-server", "Version"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n");


            
            #line default
            #line hidden
WriteLiteral("                            <th><b>");

            
            #line 275 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                              Write(Localizer.T(Html, "web-server", "PHPFilterPath"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n");
            
            #line 270 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                             switch (platformImageURL.ToUpper())
                            {
                                case "LINUX":

            
            #line default
            #line hidden
WriteLiteral("                                <th><b>");

            
            #line 272 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                  Write(Localizer.T(Html, "web-server", "PHPHandler"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n");

            
            #line 273 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                    break;
                            }

            
            #line 276 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                             switch (platformImageURL.ToUpper())
                            {
                                case "WINDOWS":

            
            #line default
            #line hidden
WriteLiteral("                                <th><b>");

            
            #line 278 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                  Write(Localizer.T(Html, "web-server", "FastCGI"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n");

            
            #line 279 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                    break;
                            }

            
            #line default
            #line hidden
WriteLiteral("                            <th><b>");

            
            #line 281 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                              Write(Localizer.T(Html, "dns-server", "Actions"));

            
            #line default
            #line hidden
WriteLiteral("</b></th>\r\n                        </tr>\r\n                    </thead>\r\n         " +
"           <tbody");

WriteLiteral(" class=\"divPhpRecords\"");

WriteLiteral(">\r\n\r\n");

            
            #line 284 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                        if (Model.PhpVersions.Count > 0)
                        {
                            for (int i = 0; i < Model.PhpVersions.Count; i++)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td");

WriteLiteral(" class=\"version\"");

WriteLiteral(">\r\n                                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                                        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n");

WriteLiteral("                                        ");

            
            #line 295 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                   Write(Model.PhpVersions[i].Version);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n                                    <t" +
"d");

WriteLiteral(" class=\"installpath\"");

WriteLiteral(">");

            
            #line 297 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                   Write(Model.PhpVersions[i].InstallPath);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n");

            
            #line 298 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                     switch (platformImageURL.ToUpper())
                                    {
                                        case "LINUX":

            
            #line default
            #line hidden
WriteLiteral("                                        <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">");

            
            #line 300 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                               Write(Model.PhpVersions[i].Handler);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n");

            
            #line 301 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                            break;
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                    ");

            
            #line 303 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                               switch (platformImageURL.ToUpper())
                                    {
                                        case "WINDOWS":
                                            if (Model.PhpVersions[i].FastCgiEnabled)
                                            {
                                  

            
            #line default
            #line hidden
WriteLiteral("                                            <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">Yes</td>\r\n");

            
            #line 307 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                            }
                                            else
                                            {
                                   

            
            #line default
            #line hidden
WriteLiteral("                                            <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">No</td>\r\n");

            
            #line 310 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                            }
                                            break;
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                    <td>");

            
            #line 313 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                   Write(Html.ActionLink(Localizer.T(Html, "dns-server", "edit"), null, null, new { @class = "editLink" }));

            
            #line default
            #line hidden
WriteLiteral(" | ");

            
            #line 313 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                                                          Write(Html.ActionLink(Localizer.T(Html, "dns-server", "delete"), null, null, new { @class = "deleteLink" }));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                </tr>\r\n");

            
            #line 315 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                            }
                        }

            
            #line default
            #line hidden
WriteLiteral("                        \r\n                        <tr");

WriteLiteral(" class=\"hidden\"");

WriteLiteral(" id=\"phpVersionTemplate\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" class=\"version\"");

WriteLiteral(">\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n                                __VERSION\r\n                            </" +
"td>\r\n                            <td");

WriteLiteral(" class=\"installpath\"");

WriteLiteral(">__INSTALLED_PATH</td>\r\n                            <td");

WriteLiteral(" class=\"handlerfastcgi\"");

WriteLiteral(">__HANDLER_CGI</td>\r\n                            <td>");

            
            #line 336 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                           Write(Html.ActionLink(Localizer.T(Html, "dns-server", "edit"), null, null, new { @class = "editLink" }));

            
            #line default
            #line hidden
WriteLiteral(" | ");

            
            #line 336 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                                                          Write(Html.ActionLink(Localizer.T(Html, "dns-server", "delete"), null, null, new { @class = "deleteLink" }));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                        </tr>\r\n                    </tbody>\r\n               " +
" </table>\r\n                <div");

WriteLiteral(" class=\"alert alert-warning\"");

WriteLiteral(">\r\n                    ");

WriteLiteral("<strong><i");

WriteLiteral(" class=\"fa fa-hand-o-right\"");

WriteLiteral("></i></strong>\r\n                    ");

            
            #line 342 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
               Write(Localizer.T(Html, "web-server", "HelpText1PhpVersion"));

            
            #line default
            #line hidden
WriteLiteral("<br />\r\n                </div>\r\n\r\n            </div>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"hidden\"");

WriteLiteral(" id=\"phpButtonTemplate\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move up\"");

WriteLiteral(" class=\"btn-white btn btn-xs move up\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-up\"");

WriteLiteral("></i></button>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" value=\"move down\"");

WriteLiteral(" class=\"btn-white btn btn-xs move down\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-angle-double-down\"");

WriteLiteral("></i></button>\r\n            </div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"divAddPhpRecord\"");

WriteLiteral(">\r\n\r\n            <div");

WriteLiteral(" class=\"clearfix\"");

WriteLiteral(">\r\n                <h3");

WriteLiteral(" class=\"section-heading addeditphpversion\"");

WriteLiteral(">");

            
            #line 352 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                      Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

            
            #line default
            #line hidden
WriteLiteral("</h3>\r\n            </div>\r\n\r\n");

WriteLiteral("            ");

            
            #line 354 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
            Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "Version"), Html.TextBox("version", "", new { @class = "control-small form-control mandatory" }), null, false, "", "", "", Localizer.T(Html, "web-server", "phpversiontext")));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 356 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
             switch (platformImageURL.ToUpper())
            {
                case "LINUX":

            
            #line default
            #line hidden
            
            #line 358 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
            Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPHandler"), Html.TextBox("handler", "", new { @class = "form-control" }), null, false, "", "", "", ""));

            
            #line default
            #line hidden
            
            #line 359 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                    break;
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 361 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PHPFilterPath"), Html.EditorFor(model => model.PhpInstallPath, "Browse", new { Model = new BRARENEX.Web.Models.Shared.BrowseModel { SelectedValue = Model.PhpInstallPath, Ip = IpAddress, ServerType = platformImageURL, SkipFiles = false }, htmlAttributes = "mandatory" }), Html.ValidationMessageFor(model => model.PhpInstallPath), false, "", "", "", Localizer.T(Html, "web-server", "phpHelpText")));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

            
            #line 363 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
             switch (platformImageURL.ToUpper())
            {
                case "WINDOWS":

            
            #line default
            #line hidden
            
            #line 365 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
            Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "FastCGI"), Html.CheckBox("fastcgienabled", true), null, false, Localizer.T(Html, "web-server", "Enable")));

            
            #line default
            #line hidden
            
            #line 366 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                    break;
            }

            
            #line default
            #line hidden
WriteLiteral("            \r\n            <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" name=\"AddReocrd\"");

WriteLiteral(" id=\"AddReocrd\"");

WriteLiteral(" class=\"panel-button pull-right btn btn-primary\"");

WriteLiteral(" value=\"add\"");

WriteLiteral(" onclick=\"Servers.AddPhpVersions();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 371 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                                                                                                    Write(Localizer.T(Html, "web-server", "AddPhpVersion"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                </div>\r\n            </div>\r\n        </div>\r\n");

            
            #line 375 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
         
        }
         if (Model.Perl != null)
        {

            
            #line default
            #line hidden
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 378 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
       Write(Localizer.T(Html, "web-server", "ScriptingPerl"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

            
            #line 380 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "PerlInstallPath"), Html.EditorFor(model => model.Perl.InstallPath, "Browse", new { Model = new BRARENEX.Web.Models.Shared.BrowseModel { SelectedValue = Model.Perl.InstallPath, Ip = IpAddress, ServerType = platformImageURL, SkipFiles = true }, htmlAttributes = "mandatory" }), Html.ValidationMessageFor(model => model.Perl.InstallPath), false, "", "", "", Localizer.T(Html, "web-server", "PerlHelpText")));

            
            #line default
            #line hidden
            
            #line 381 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
        }

            
            #line default
            #line hidden
            
            #line 382 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
         if (Model.ColdFusion !=null)
        {

            
            #line default
            #line hidden
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 384 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
       Write(Localizer.T(Html, "web-server", "ScriptingColdFusion"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

            
            #line 386 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "CFMXInstallPath"), Html.EditorFor(model => model.ColdFusion.InstallPath, "Browse", new { Model = new BRARENEX.Web.Models.Shared.BrowseModel { SelectedValue = Model.ColdFusion.InstallPath, Ip = IpAddress, ServerType = platformImageURL, SkipFiles = true }, htmlAttributes = "mandatory" }), Html.ValidationMessageFor(model => model.ColdFusion.InstallPath), false, "", "", "", Localizer.T(Html, "web-server", "ColdFusionHelpText")));

            
            #line default
            #line hidden
            
            #line 387 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
             switch (platformImageURL.ToUpper())
            {
                case "WINDOWS":

            
            #line default
            #line hidden
            
            #line 389 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
            Write(SharedHelpers.RenderFormRowCheckBox(Localizer.T(Html, "web-server", "CFChangePassword"), Html.CheckBox("CFChangePwd", false, new { @class="superior", id = "CFChangePwd"}), null, false, Localizer.T(Html, "web-server", "CFChangePasswordHelpText")));

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"dependent-on-CFChangePwd\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 390 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "CFMXAdminPassword"), Html.EditorFor(model => model.ColdFusion.ColdfusionPassword,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.ColdFusion.ColdfusionPassword), true, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 391 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
       Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "CFConfirmPassword"), Html.EditorFor(model => model.ColdFusion.ConfirmColdfusionPassword,new { @class="form-control mandatory"}), Html.ValidationMessageFor(model => model.ColdFusion.ConfirmColdfusionPassword), true, "", "", "", ""));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

            
            #line 393 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                    break;
            }

            
            #line default
            #line hidden
            
            #line 394 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
        }

            
            #line default
            #line hidden
            
            #line 395 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
         if (Model.DotNet !=null)
        {

            
            #line default
            #line hidden
WriteLiteral("        <h3");

WriteLiteral(" class=\"section-heading\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 397 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
       Write(Localizer.T(Html, "web-server", "ScriptingNET"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h3>\r\n");

            
            #line 399 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
             switch (platformImageURL.ToUpper())
            {
                case "WINDOWS":

            
            #line default
            #line hidden
            
            #line 401 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
               Write(SharedHelpers.RenderFormRow(Localizer.T(Html, "web-server", "DotNETFrameworkInstallPath"), Html.EditorFor(model => model.DotNet.InstallPath, "Browse", new { Model = new BRARENEX.Web.Models.Shared.BrowseModel { SelectedValue = Model.DotNet.InstallPath, Ip = IpAddress, ServerType = platformImageURL, SkipFiles = true }, htmlAttributes = "mandatory" }), Html.ValidationMessageFor(model => model.DotNet.InstallPath), false, "", "", "", Localizer.T(Html, "web-server", "dotnetHelpText"))); 

            
            #line default
            #line hidden
            
            #line 401 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                                                                                                                                                                          
                    break;
            }

            
            #line default
            #line hidden
            
            #line 404 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
        }
    }

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"hr-line-dashed\"");

WriteLiteral("></div>\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"col-sm-8 col-sm-offset-4\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" name=\"SaveSettings\"");

WriteLiteral(" id=\"SaveSettings\"");

WriteLiteral(" onclick=\"return (Servers.BindPhpRecords())\"");

WriteLiteral(" class=\"btn btn-primary\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-floppy-o\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 408 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                                                                                                                                                 Write(Localizer.T(Html, "add-message", "Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-white\"");

WriteLiteral(" onclick=\"Layout.CloseModelDialog();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-ban\"");

WriteLiteral("></i>&nbsp;&nbsp;");

            
            #line 409 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                                                             Write(Localizer.T(Html, "add-message", "Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n");

            
            #line 411 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
    
            
            #line default
            #line hidden
            
            #line 412 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\r\n        <script>\r\n            $(\'form#WebServer .divAddPhpRecord\').hide();\r\n       " +
"     $(\'form#WebServer .superior\').each(Servers.ShowHideFields);\r\n            $(\'fo" +
"rm#WebServer .superior\').change(Servers.ShowHideFields);\r\n            Servers.Po" +
"pulateCheckboxList(Common.MakeUrl(\"WebServer/GetServerIpsCheckboxList?ipLessDom" +
"ainIps=\" + \"");

            
            #line 419 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                              Write(Model.IpLessDomainIp);

            
            #line default
            #line hidden
WriteLiteral("\" + \"&serverId=\" + \"");

            
            #line 419 "..\..\Views\ServerRoles\WebServerRoleSettings.cshtml"
                                                                                                                         Write(serverId);

            
            #line default
            #line hidden
WriteLiteral("\"));\r\n            Servers.GetFtpServerSites();\r\n            $.validator.unobtrus" +
"ive.parse(\'form#WebServer\');\r\n        </script>\r\n\r\n\r\n\r\n\r\n\r\n\r\n");

        }
    }
}
