/*
 * Renders a paged grid of organizations from a SkypeOrganizationsModel. It picks a partial view,
 * builds action buttons and a column list that depends on the session's role, and passes these,
 * along with the model's data and paging state, into that partial. The query string decides
 * whether one row is redrawn, more rows are appended, or the whole grid is drawn.
 */
namespace ASP {
    using BRARENEX.Web.Common;
    using BRARENEX.Web.Models.Shared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    
    
    public class _Page_Views_SkypeOrganizations_ListOrganizations_cshtml : System.Web.Mvc.WebViewPage<BRARENEX.Web.Models.Skype.SkypeOrganizationsModel> {

        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }

        public override void Execute() {

            // A missing refreshRow parameter converts to false. A value other than true or false
            // throws a FormatException.
            bool RefreshRow = Convert.ToBoolean( Request.QueryString["refreshRow"]); 
            string partialName = "";
            if (RefreshRow) {
                // Only the first organization goes to the partial, through ViewBag. If the list is
                // empty, it gets the default value instead.
                ViewBag.OneRow = Model.Organizations.FirstOrDefault();
                partialName = "GridColumns";
            }
            else {
                // Pages after the first render rows only. For example, CurrentPage 2 selects
                // GridRows, while page 1 or below selects the full Grid.
                if (Model.CurrentPage > 1) {
                    partialName = "GridRows";
                }
                else partialName = "Grid";
            }

            // Each Onclick names a client script function that receives the clicked element. Only
            // the delete button has an image.
            List<ButtonModel> buttons = new List<ButtonModel>() {
                new ButtonModel(){ Name = "btnusers", DisplayText = Html.T("list-skypeorganizations", "SkypeUsers"), Onclick = "SkypeOrganizations.SkypeUsers(this);", Image = "" },
                new ButtonModel(){ Name = "btnsipdomains", DisplayText = Html.T("list-skypeorganizations", "SIPDomains"), Onclick = "SkypeOrganizations.SIPDomains(this);", Image = "" },
                new ButtonModel(){ Name = "btnresponsegroups", DisplayText = Html.T("list-skypeorganizations", "ResponseGroups"), Onclick = "SkypeOrganizations.ResponseGroups(this);", Image = ""},
                new ButtonModel(){ Name = "btnresponsequeues", DisplayText = Html.T("list-skypeorganizations", "ResponseQueues"), Onclick = "SkypeOrganizations.ResponseQueues(this);", Image = "" },
                new ButtonModel(){ Name = "btnworkflow", DisplayText = Html.T("list-skypeorganizations", "Workflows"), Onclick = "SkypeOrganizations.Workflows(this);", Image = "" },
                new ButtonModel(){ Name = "btnDelete", DisplayText = Html.T("list-skypeorganizations", "DeleteService"), Onclick = "SkypeOrganizations.DeleteOrganization(this);", Image = "delete.png"  }
            };

            // The primary column has no display name and carries OrganizationId and SystemName as
            // its data values.
            List<GridColumns> columns = new List<GridColumns>()
            {
                new GridColumns() { IsPrimary = true, ColName = "OrganizationId", DataCols = "OrganizationId,SystemName" }, 
                new GridColumns() { DisplayName = Html.T("list-skypeorganizations", "OrganizationName"), ColName = "SystemName" },

            };

            // The order of the Add calls sets the column order. The Owner column appears only when
            // the session is not a client.
            if (!SessionObjects.IsClient)
            {
                columns.Add(new GridColumns() { DisplayName = Html.T("list-skypeorganizations", "Owner"), ColName = "OwnerName" });
            }
            columns.Add(new GridColumns() { DisplayName = Html.T("list-skypeorganizations", "Provider"), ColName = "DisplayProviders", ColumnType = ColumnTypes.UI, ColClass = "provider-td" });
            columns.Add(new GridColumns() { DisplayName = Html.T("list-skypeorganizations", "TotalSkypeUsers"), ColName = "TotalSkypeUsers", ColClass = BRARENEX.Web.Common.Enums.TextAlign.Right });
            columns.Add(new GridColumns() { DisplayName = Html.T("list-skypeorganizations", "TotalSIPDomains"), ColName = "TotalSIPDomains", ColClass = BRARENEX.Web.Common.Enums.TextAlign.Right });
            
            // The server name column comes last and is added only for host sessions.
            if (SessionObjects.IsHost)
            {
                columns.Add(new GridColumns() { DisplayName = Html.T("list-skypeorganizations", "ServerName"), ColName = "ServerName" });
            }

WriteLiteral("\r\n\r\n");

            // The organizations are copied into a List of object to fit GridModel.Data.
            // PostbackUrl points back to this action, so paging and sorting requests return here
            // with the current sort field and order.
            Write(Html.Partial(partialName, new GridModel
                {
                    Columns = columns,
                    Data = new List<object>(Model.Organizations),
                    PostbackUrl = Url.Action("ListOrganizations", "SkypeOrganizations"),
                    NoRecordMessage = Html.T("list-skypeorganizations", "NoRecordFound"),
                    Pages = new GridPages { TotalRecords = Model.TotalRecords, CurPage = Model.CurrentPage, PageSize = Model.PageSize },
                    Buttons = buttons,
                    CurSortField = Model.SortBy,
                    CurSortOrder = Model.SortOrder
                }));

WriteLiteral("\r\n");

        }
    }
}
