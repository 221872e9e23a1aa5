/*
 * Chooses a shared grid partial and feeds it a GridModel of DNS zones. The query-string flags
 * refreshRow and addNewRow choose between the whole grid, rows only, or one row's columns. The set
 * of columns depends on the session role. Edit and delete buttons and paging and sort state go
 * into the same model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using BRARENEX.Web.Common;
using BRARENEX.Web.Models.Dns;
using BRARENEX.Web.Models.Shared;

namespace ASP
{
    public class _Page_Views_Dns_ListDnsZones_cshtml : WebViewPage<DnsZonesModel>
    {
        public _Page_Views_Dns_ListDnsZones_cshtml()
        {
        }

        public override void Execute()
        {
            // Convert.ToBoolean returns false for a missing (null) value and throws
            // FormatException for text other than true or false.
            bool refreshRow = Convert.ToBoolean(Request.QueryString["refreshRow"]);
            bool addNewRow = Convert.ToBoolean(Request.QueryString["addNewRow"]);
            string redirectAction = "";
            // Example: refreshRow=true and addNewRow=true gives GridRows, and refreshRow=true
            // alone gives GridColumns. With neither flag, CurrentPage 3 gives GridRows and
            // CurrentPage 1 gives Grid.
            if (refreshRow)
            {
                // OneRow is the first zone, or null when DnsZones is empty.
                ViewBag.OneRow = Model.DnsZones.FirstOrDefault();
                redirectAction = addNewRow ? "GridRows" : "GridColumns";
            }
            else
            {
                redirectAction = Model.CurrentPage > 1 ? "GridRows" : "Grid";
            }

            var cols = new List<GridColumns>();
            // The primary column has no display name. DataCols names the values the grid keeps for
            // each row, DnsZoneId and WebsiteId.
            cols.Add(new GridColumns()
            {
                IsPrimary = true,
                ColName = "DnsZoneId",
                DataCols = "DnsZoneId,WebsiteId"
            });
            cols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "reseller-dns", "ZoneName"), ColName = "DnsZoneName" });
            // Clients get no OwnerName column. Only host sessions get the ServerName column below.
            if (!SessionObjects.IsClient)
            {
                cols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "reseller-dns", "OwnerName"), ColName = "OwnerName" });
            }

            cols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "reseller-dns", "DnsType"), ColName = "DisplayDnsType", ColumnType = ColumnTypes.SmallImage, ColClass = "provider-td" });

            if (SessionObjects.IsHost)
            {
                cols.Add(new GridColumns() { DisplayName = Localizer.T(Html, "reseller-dns", "ServerName"), ColName = "ServerName" });
            }

            WriteLiteral("\r\n\r\n");

            // Zones are copied into a List<object> for the grid. PostbackUrl points back to this
            // action, and the two buttons call Dns.EditDnsZone and Dns.DeleteDnsZone.
            Write(Html.Partial(redirectAction, new GridModel()
            {
                Columns = cols,
                Data = new List<object>(Model.DnsZones),
                PostbackUrl = Url.Action("ListDnsZones", "Dns"),
                NoRecordMessage = Localizer.T(Html, "reseller-dns", "NoRecordFound"),
                Pages = new GridPages()
                {
                    TotalRecords = Model.TotalRecords,
                    CurPage = Model.CurrentPage,
                    PageSize = Model.PageSize
                },
                Buttons = new List<ButtonModel>()
                {
                    new ButtonModel() { Name = "btnEditDnsZone", DisplayText = Localizer.T(Html, "reseller-dns", "EditDnsZone"), Onclick = "Dns.EditDnsZone(this);" },
                    new ButtonModel() { Name = "btnDelDnsZone", DisplayText = Localizer.T(Html, "reseller-dns", "DeleteDnsZone"), Onclick = "Dns.DeleteDnsZone(this);" }
                },
                CurSortField = Model.SortBy,
                CurSortOrder = Model.SortOrder
            }));
        }
    }
}
