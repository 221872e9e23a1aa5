/*
 * Renders the organizations listing as two view pages. The Index page fills the title, breadcrumbs
 * and buttons on its model and registers four named sections: an add button, a simple search box,
 * advanced search fields and a stats placeholder. It then renders the ListOrganizations action
 * into a container div and writes a script that binds ExchangeOrganization to that div afterwards.
 * The ListOrganizations page builds the row buttons and grid columns, picks a partial from the
 * refreshRow query value and the current page, and writes that partial with a GridModel built from
 * its OrganizationsModel.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Common.Enums;
    using BRARENEX.Web.Models.Organizations;
    using BRARENEX.Web.Models.Shared;
    
    /// <summary>
    /// Produces either a whole grid, only its rows, or the columns of one row, depending on the
    /// request.
    /// </summary>
    public class _Page_Views_Organizations_ListOrganizations_cshtml : System.Web.Mvc.WebViewPage<OrganizationsModel>
    {
        public _Page_Views_Organizations_ListOrganizations_cshtml()
        {
        }
        /// <summary>
        /// Casts Context.ApplicationInstance to global_asax, so it throws InvalidCastException if
        /// the application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        public override void Execute()
        {
            
            #line 1 "..\..\Views\Organizations\_ListOrganizations.cshtml"
  
    // Convert.ToBoolean gives false when refreshRow is absent (null) and true for "true" in any
    // case; a value such as "1" throws FormatException.
    bool isRefreshRow = Convert.ToBoolean(Request.QueryString["refreshRow"]);
    string partialName = "";

    if (isRefreshRow)
    {
        // A row refresh uses only the first organization, or the default value if the list is
        // empty, and passes it through ViewBag.OneRow rather than through the grid data.
        ViewBag.OneRow = Model.Organizations.FirstOrDefault();
        partialName = "GridColumns";
    }
    else
    {
        // A value of 1 or less renders "Grid", so page 0 and page 1 both get the full grid; page 3
        // renders "GridRows".
        partialName = Model.CurrentPage > 1 ? "GridRows" : "Grid";
    }

    // Buttons are passed to the grid in the order they are added below. Each one calls an
    // ExchangeOrganization handler with the clicked element and has an empty Image.
    List<ButtonModel> buttons = new List<ButtonModel>();

    // A new ButtonModel is assigned before each block; reusing one instance would add the same
    // object repeatedly, and every entry would then show the last values set.
    ButtonModel smodel;

    smodel = new ButtonModel();
    smodel.Name = "btnMailBoxes";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "MailBoxes");
    smodel.Onclick = "ExchangeOrganization.MailBoxes(this);";
    smodel.Image = "";
    buttons.Add(smodel);

    smodel = new ButtonModel();
    smodel.Name = "btnDistributionList";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "DistributionList");
    smodel.Onclick = "ExchangeOrganization.DistributionList(this);";
    smodel.Image = "";
    buttons.Add(smodel);

    smodel = new ButtonModel();
    smodel.Name = "btnMailContacts";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "MailContacts");
    smodel.Onclick = "ExchangeOrganization.MailContacts(this);";
    smodel.Image = "";
    buttons.Add(smodel);

    smodel = new ButtonModel();
    smodel.Name = "btnMailDomains";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "MailDomains");
    smodel.Onclick = "ExchangeOrganization.MailDomains(this);";
    smodel.Image = "";
    buttons.Add(smodel);

    smodel = new ButtonModel();
    smodel.Name = "btnResourceMailbox";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "ResourceMailbox");
    smodel.Onclick = "ExchangeOrganization.ResourceMailbox(this);";
    smodel.Image = "";
    buttons.Add(smodel); 
    
    smodel = new ButtonModel();
    smodel.Name = "btnPublicFolder";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "PublicFolders");
    smodel.Onclick = "ExchangeOrganization.PublicFolders(this);";
    smodel.Image = "";
    buttons.Add(smodel);

    smodel = new ButtonModel();
    smodel.Name = "btnJournalRule";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "JournalRule");
    smodel.Onclick = "ExchangeOrganization.JournalRule(this);";
    smodel.Image = "";
    buttons.Add(smodel);

    smodel = new ButtonModel();
    smodel.Name = "btnBlockedDomainRule";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "BlockedDomainRule");
    smodel.Onclick = "ExchangeOrganization.BlockedDomainRule(this);";
    smodel.Image = "";
    buttons.Add(smodel);

    smodel = new ButtonModel();
    smodel.Name = "btnMailDisclaimer";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "MailDisclaimer");
    smodel.Onclick = "ExchangeOrganization.MailDisclaimer(this);";
    smodel.Image = "";
    buttons.Add(smodel);

    smodel = new ButtonModel();
    // The delete button is added last. Its text key "DeleteService" differs from its handler name,
    // DeleteOrganization.
    smodel.Name = "btnDelete";
    smodel.DisplayText = Localizer.T(Html, "list-organizations", "DeleteService");
    smodel.Onclick = "ExchangeOrganization.DeleteOrganization(this);";
    smodel.Image = "";
    buttons.Add(smodel);

	// exchange grid

	List<GridColumns> gridcols = new List<GridColumns>();

    // The primary column has no DisplayName. DataCols names two fields in one comma-separated
    // string.
    gridcols.Add(new GridColumns() { IsPrimary = true, ColName = "OrganizationId", DataCols = "OrganizationId,SystemName"  });

    gridcols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "list-organizations", "OrganizationName"), ColName = "SystemName" });

    // The Owner column is skipped for client sessions, so the grid has between 6 and 8 columns
    // depending on IsClient and IsHost.
    if (!SessionObjects.IsClient)
    {
        gridcols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "list-organizations", "Owner"), ColName = "OwnerName" });
    }

    // Provider uses the Custom column type and the "provider-td" class instead of a plain value.
    gridcols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "list-organizations", "Provider"), ColName = "DisplayProviders", ColumnType = BRARENEX.Web.Models.Shared.ColumnTypes.Custom, ColClass = "provider-td" });
  
	// Both count columns are right-aligned through ColClass and take 15% of the width each.
	gridcols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "list-organizations", "TotalMailboxes"), ColName = "TotalMailboxes", ColClass = TextAlign.Right, ColWidth = "15%" });

    gridcols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "list-organizations", "TotalMailDomains"), ColName = "TotalMailDomains", ColClass = TextAlign.Right, ColWidth = "15%" });
    
    // OWAAccess is shown with the Toggle column type.
    gridcols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "list-organizations", "OWAAccess"), ColName = "OWAAccess", ColumnType = ColumnTypes.Toggle});

    // ServerName is added only for host sessions, after all the other columns.
    if (SessionObjects.IsHost)
        gridcols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "list-organizations", "ServerName"), ColName = "ServerName"  });

    
    
    WriteLiteral("\r\n\r\n");

    // Data is copied into a new List<object> from Model.Organizations. Paging comes from the
    // model's TotalRecords, CurrentPage and PageSize, and sorting from SortBy and SortOrder.
    // PostbackUrl points at the ListOrganizations action.
    Write(Html.Partial(partialName, new GridModel
    {
        Columns = gridcols,
        Data = new List<object>(Model.Organizations),
        PostbackUrl = Url.Action("ListOrganizations", "Organizations"),
        NoRecordMessage = Localizer.T(Html, "list-organizations", "NoRecordFound"),
        Pages = new GridPages()
        {
            TotalRecords = Model.TotalRecords,
            CurPage = Model.CurrentPage,
            PageSize = Model.PageSize,
        },
        Buttons = buttons,
        CurSortField = Model.SortBy,
        CurSortOrder = Model.SortOrder,
    }
            ));
        
        #line default
        #line hidden
WriteLiteral("\r\n");

        }
    }
}
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Common.Enums;
    using BRARENEX.Web.Models.Shared;
    
    /// <summary>
    /// Page over TemplateModel that sets the model's header fields and defines the page sections
    /// before writing the grid container.
    /// </summary>
    public class _Page_Views_Organizations_Index_cshtml : System.Web.Mvc.WebViewPage<TemplateModel>
    {
        public _Page_Views_Organizations_Index_cshtml()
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
            
            #line 1 "..\..\Views\Organizations\Index.cshtml"
  
    Model.Title = Localizer.T(Html, "list-organizations", "TH-OrganizationListing");
    // Written into the stats div as data-serverrole. The provider combobox below passes its own
    // lowercase "exchangeserver" literal, not this constant.
    const string expectedServerRole = "EXCHANGESERVER";
    Model.BredCrums = new List<string>() { Localizer.T(Html, "list-organizations", "Provisioning"), Localizer.T(Html, "list-organizations", "Quick-Link2-list-organizations") };
    // Buttons is set to null; the add action is supplied through the ListButtons section instead.
    Model.Buttons = null;

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 7 "..\..\Views\Organizations\Index.cshtml"
// DefineSection only stores each lambda. Its HTML is written when the section is rendered, not at
// this point in Execute.
DefineSection("ListButtons", () => {
WriteLiteral("\r\n    <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"btn btn-primary btn-xs\"");

// Calls ExchangeOrganization.AddMailDomain. Its label uses the "list-exg-maildomains" key rather
// than "list-organizations".
WriteLiteral(" onclick=\"ExchangeOrganization.AddMailDomain(this);\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa fa-plus\"");

WriteLiteral("></i> &nbsp;");

            
            #line 8 "..\..\Views\Organizations\Index.cshtml"
                                                                                                                                          Write(Localizer.T(Html, "list-exg-maildomains", "AddMailDomain"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n\r\n");

});

            
            #line 12 "..\..\Views\Organizations\Index.cshtml"
DefineSection("SimpleSearchSection", () => {
WriteLiteral("\r\n\r\n    <input");

WriteLiteral(" class=\"form-control searchText\"");

WriteLiteral(" type=\"text\"");

// The placeholder attribute value is the "SearchOrganizations" entry from Localizer.T.
WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 779), Tuple.Create("\"", 845)
            
            #line 16 "..\..\Views\Organizations\Index.cshtml"
                                                                                                              , Tuple.Create(Tuple.Create("", 793), Tuple.Create<System.Object, System.Int32>(Localizer.T(Html, "list-organizations", "SearchOrganizations")
            
            #line default
            #line hidden
, 793), false)
);

// Focusing the box calls Layout.ShowHideAdvSearch with the input and the argument 2.
WriteLiteral(" onfocus=\"    Layout.ShowHideAdvSearch(this, 2);\"");

// The id and name "SystemName" match the ColName of the organization name column in the listing
// grid.
WriteLiteral(" id=\"SystemName\"");

WriteLiteral(" value=\"\"");

WriteLiteral(" name=\"SystemName\"");

WriteLiteral(">\r\n\r\n");

});

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 20 "..\..\Views\Organizations\Index.cshtml"
// Adds an OwnerName text field and a provider combobox, each laid out as a label column of width 4
// and a field column of width 8.
DefineSection("AdvSearchSection", () => {
WriteLiteral("\r\n    ");

WriteLiteral("\r\n                  \r\n    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-4 control-label  \"");

WriteLiteral(">");

            
            #line 25 "..\..\Views\Organizations\Index.cshtml"
                                                                             Write(Localizer.T(Html, "list-organizations", "Owner"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"OwnerName\"");

// "OwnerName" matches the ColName of the Owner column, which that grid shows only to non-client
// sessions.
WriteLiteral(" name=\"OwnerName\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(">\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"form-group\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"col-sm-4 control-label  \"");

WriteLiteral(">");

            
            #line 31 "..\..\Views\Organizations\Index.cshtml"
                                                                             Write(Localizer.T(Html, "list-organizations", "Provider"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n        <div");

WriteLiteral(" class=\"col-sm-8\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 33 "..\..\Views\Organizations\Index.cshtml"
       // The combobox loads its options from GetProviderTypes on Providers. The query carries the
       // server role, a validity flag, a task value and the session's ConditionLoginedUserId as
       // tenantid. SelValue is empty, so the default text is "- - " plus the "All" entry plus " -
       // -".
       Write(Html.Partial("AsyncCombobox",
                                   new AsyncComboboxModel()
                                   {
                                       Id = "Provider",
                                       Name = "Provider",
                                       Url = Url.Action("GetProviderTypes", "Providers",
                                               new
                                               {
                                                   serverRole = "exchangeserver",
                                                   isValidCheck = true,
                                                   task = "windows",
                                                   tenantid = SessionObjects.ConditionLoginedUserId
                                               }),
                                       SelValue = "",
                                       DefaultText = "- - " + Localizer.T(Html, "list-organizations", "All") + " - -"
                                   }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        </div>\r\n    </div>\r\n");

});

            
            #line 52 "..\..\Views\Organizations\Index.cshtml"
// The stats div shows a spinner and the "Loading.." entry from the "user-manager" key. Its
// data-url points to GetStats and its data-serverrole is the constant set above.
DefineSection("StatsSection", () => {
WriteLiteral("\r\n    <div");

WriteLiteral(" id=\"StatsDiv\"");

WriteLiteral(" data-url=");

            
            #line 53 "..\..\Views\Organizations\Index.cshtml"
                                Write(Url.Action("GetStats", "Organizations"));

            
            #line default
            #line hidden
WriteLiteral(" data-serverrole=\"");

            
            #line 53 "..\..\Views\Organizations\Index.cshtml"
                                                                                         Write(expectedServerRole);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral(">\r\n    <i");

WriteLiteral(" class=\"fa fa-spinner fa-spin\"");

WriteLiteral("></i>");

            
            #line 54 "..\..\Views\Organizations\Index.cshtml"
                                                     Write(Localizer.T(Html, "user-manager", "Loading.."));

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n");

});

            
            #line default
            #line hidden
WriteLiteral("<div");

WriteLiteral(" id=\"OrganizationsGridContainer\"");

WriteLiteral(" class=\"GridContainer\"");

WriteLiteral(">\r\n");

            
            #line 57 "..\..\Views\Organizations\Index.cshtml"
// RenderAction runs the child action now and writes its output into the open container div.
Html.RenderAction("ListOrganizations", "Organizations");

            
            #line default
            #line hidden
// This script follows the container, so the $("#OrganizationsGridContainer") lookup finds the div
// with the grid already inside it.
WriteLiteral("\r\n</div>\r\n\r\n<script>\r\n    ExchangeOrganization.BindOrganizationsGrid($(\"#OrganizationsGridContainer" +
"\"));\r\n</script>\r\n\r\n\r\n");

        }
    }
}
