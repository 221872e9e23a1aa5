using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>What the shared Grid view and its GridRows / GridColumns partials render.</summary>
    public class GridModel
    {
        public List<GridColumns> Columns { get; set; }
        public List<object> Data { get; set; }
        public string PostbackUrl { get; set; }
        public string NoRecordMessage { get; set; }
        public GridPages Pages { get; set; }
        public List<ButtonModel> Buttons { get; set; }
        public string CurSortField { get; set; }
        public string CurSortOrder { get; set; }
    }

    public class GridPages
    {
        public int TotalRecords { get; set; }
        public int CurPage { get; set; }
        public int PageSize { get; set; }

        /// <summary>No caller sets it: it follows from the records and the page size.</summary>
        public int TotalPages
        {
            get { return PageSize > 0 ? (TotalRecords + PageSize - 1) / PageSize : (TotalRecords > 0 ? 1 : 0); }
        }
    }

    public class GridColumns
    {
        public GridColumns()
        {
            SortOrder = "asc";
        }

        /// <summary>A primary column shows no cell: its DataCols are written on the row for the row buttons.</summary>
        public bool IsPrimary { get; set; }
        public string ColName { get; set; }
        public string DataCols { get; set; }
        public string DisplayName { get; set; }
        public ColumnTypes ColumnType { get; set; }
        public string ColClass { get; set; }
        public string ColWidth { get; set; }
        public bool Sortable { get; set; }
        public string SortOrder { get; set; }
    }

    public class ButtonModel
    {
        public string Name { get; set; }
        public string DisplayText { get; set; }
        public string Onclick { get; set; }
        public string Image { get; set; }
        /// <summary>A DynamicExpresso expression over the row, named Obj; the button shows where it is true.</summary>
        public string ShowIf { get; set; }
    }

    /// <summary>How a cell shows its value; Text is plain, HTML-encoded text.</summary>
    public enum ColumnTypes
    {
        Text,
        Custom,
        Toggle,
        UI,
        Badge,
        Partial,
        SmallImage,
        Div,
        DropDown,
        HtmlRaw
    }
}
