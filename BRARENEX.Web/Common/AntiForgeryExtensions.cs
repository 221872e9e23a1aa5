namespace System.Web.Mvc.Html
{
    /// <summary>The anti-forgery token as a static call (MVC 5 has it only as HtmlHelper's own method).</summary>
    public static class AntiForgeryExtensions
    {
        public static MvcHtmlString AntiForgeryToken(HtmlHelper html)
        {
            return html.AntiForgeryToken();
        }
    }
}
