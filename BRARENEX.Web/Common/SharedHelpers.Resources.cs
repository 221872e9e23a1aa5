using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Models.Resource;

namespace ASP
{
    public static partial class SharedHelpers
    {
        /// <summary>
        /// One row of a resources table per component of a resource: its name and a text box holding the given value
        /// (else the component's own), shown with the providers that offer it; columns is the table's column count, source the calling screen ("fromplan").
        /// </summary>
        public static MvcHtmlString RenderResourceComponents(IEnumerable<ResourceComponentModel> components, Dictionary<string, string> values,
            string supportedRoleProviders, string columns, string source, bool isDisabled)
        {
            var html = new StringBuilder();
            foreach (ResourceComponentModel component in components)
            {
                string value;
                if (!values.TryGetValue(component.ComponentName, out value)) value = component.Value;
                html.Append("<tr class=\"res-tr res-component\" data-toggle=\"" + HttpUtility.HtmlAttributeEncode(supportedRoleProviders) + "\"><td class=\"col-xs-6 res-lbl\">" + HttpUtility.HtmlEncode(component.ComponentName)
                    + "</td><td colspan=\"" + (int.Parse(columns) - 1) + "\"><input type=\"text\" class=\"form-control\" name=\"" + HttpUtility.HtmlAttributeEncode(component.ComponentName)
                    + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"" + (isDisabled ? " disabled=\"disabled\"" : "") + " /></td></tr>");
            }
            return MvcHtmlString.Create(html.ToString());
        }
    }
}
