using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace BRARENEX.Web.Common
{
    /// <summary>The English text of the views' strings, one file of the web root: group -> key -> text.</summary>
    public static class Localizer
    {
        private static Dictionary<string, Dictionary<string, string>> strings;

        /// <summary>Called as Localizer.T(Html, group, key) and as Html.T(group, key); an unknown key shows as itself.</summary>
        public static string T(this HtmlHelper html, string group, string key)
        {
            if (strings == null)
            {
                strings = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(
                    File.ReadAllText(HostingEnvironment.MapPath("~/App_Data/strings.json")));
            }
            Dictionary<string, string> texts;
            string text;
            return strings.TryGetValue(group, out texts) && texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
