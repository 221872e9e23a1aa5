using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>The page model that the layout reads: its title, breadcrumbs (raw HTML) and buttons.</summary>
    public class TemplateModel
    {
        public string Title { get; set; }
        public List<string> BredCrums { get; set; }
        public List<ButtonModel> Buttons { get; set; }
    }

    /// <summary>A select whose options come from Url (JSON of Value/Text pairs); OnComplete runs once they are in.</summary>
    public class AsyncComboboxModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string SelValue { get; set; }
        public string DefaultText { get; set; }
        public string OnChange { get; set; }
        public bool IsDisabled { get; set; }
        public string OnComplete { get; set; }
        public string CssClass { get; set; }
        /// <summary>The text shown when Url gives no items.</summary>
        public string NoRecordFound { get; set; }
        /// <summary>The id of a combobox that this one depends on (empty: none).</summary>
        public string ParentId { get; set; }
    }
}
