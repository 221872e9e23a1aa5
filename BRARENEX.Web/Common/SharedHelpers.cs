using System.Web;
using System.Web.Mvc;

namespace ASP
{
    /// <summary>The form rows that the views write: a label (col-sm-4) and its control (col-sm-8).</summary>
    public static partial class SharedHelpers
    {
        /// <summary>
        /// A form row: label, control, its validation message, a mandatory mark on the label, extra classes for the
        /// row, the label and the control, and a hint written after the control.
        /// </summary>
        public static MvcHtmlString RenderFormRow(string label, IHtmlString control, IHtmlString validation = null, bool mandatory = false,
            string rowClass = "", string labelClass = "", string controlClass = "", string hint = "")
        {
            return MvcHtmlString.Create(
                "<div class=\"form-group " + rowClass + "\"><label class=\"col-sm-4 control-label " + labelClass + "\">" + HttpUtility.HtmlEncode(label)
                + (mandatory ? " <span class=\"text-danger\">*</span>" : "") + "</label><div class=\"col-sm-8 " + controlClass + "\">"
                + control + (validation == null ? "" : validation.ToHtmlString())
                + (string.IsNullOrEmpty(hint) ? "" : " <span class=\"help-block\">" + HttpUtility.HtmlEncode(hint) + "</span>") + "</div></div>");
        }

        /// <summary>A form row whose control is a checkbox followed by its text.</summary>
        public static MvcHtmlString RenderFormRowCheckBox(string label, IHtmlString checkBox, IHtmlString validation, bool mandatory, string text)
        {
            return RenderFormRow(label, MvcHtmlString.Create("<div class=\"checkbox\"><label>" + checkBox + " " + HttpUtility.HtmlEncode(text) + "</label></div>"),
                validation, mandatory);
        }
    }
}
