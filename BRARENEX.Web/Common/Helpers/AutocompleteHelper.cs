using System;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;

namespace BRARENEX.Web.Common.Helpers
{
    public static class AutocompleteHelper
    {
        /// <summary>
        /// A text box for the property whose jQuery UI autocomplete is filled from controller/action (?term=, items
        /// { id, label, value }), with routeValues in its query; the URL is kept in data-ac-url.
        /// </summary>
        public static IHtmlString AutocompleteFor<TModel, TProperty>(this HtmlHelper<TModel> html, Expression<Func<TModel, TProperty>> expression,
            string action, string controller, string formId, string placeholder, string cssClass, RouteValueDictionary routeValues = null)
        {
            string url = new UrlHelper(html.ViewContext.RequestContext).Action(action, controller, routeValues);
            string id = html.IdFor(expression).ToString();
            var box = html.TextBoxFor(expression, new { @class = "form-control " + cssClass, placeholder = placeholder, data_ac_url = url, autocomplete = "off" });
            return new HtmlString(box + "<script>$(\"form#" + formId + " #" + id + "\").autocomplete({ source: \"" + url + "\", minLength: 1 });</script>");
        }
    }
}
