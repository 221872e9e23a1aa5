using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;

namespace BRARENEX.Web.Common.Helpers
{
    public static class UnlimitedTextBoxHelper
    {
        /// <summary>A text box for a limit that may stay empty (unlimited), inside a wrapper that has the same id.</summary>
        public static MvcHtmlString UnlimitedTextBoxFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression)
        {
            string id = html.IdFor(expression).ToString();
            return MvcHtmlString.Create("<span id=\"" + id + "\" class=\"unlimited-textbox\">"
                + html.TextBoxFor(expression, new { @class = "form-control", placeholder = "Unlimited" }) + "</span>");
        }
    }

    public static class InputMaskHelper
    {
        /// <summary>A read-only value shown in place of a control, with extra classes.</summary>
        public static MvcHtmlString DisplayLabel(HtmlHelper html, string value, string cssClass)
        {
            return MvcHtmlString.Create("<p class=\"form-control-static " + cssClass + "\">" + HttpUtility.HtmlEncode(value) + "</p>");
        }
    }
}
