/*
 * Resolves view paths to types compiled into this assembly by turning the virtual path into a type
 * name. FileExists, CreateView and CreatePartialView each check for that type first, and fall back
 * to Razor's file lookup when there is none. CompiledView renders by creating the compiled type
 * and handing the instance to RazorView.RenderView, so no .cshtml is read for these views. Partial
 * views get no layout and skip _ViewStart.
 */
using System;
using System.IO;
using System.Web.Mvc;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Finds the views that were compiled into this assembly (ASP._Page_Views_Dns_ListDnsZones_cshtml for
    /// ~/Views/Dns/ListDnsZones.cshtml); any other path falls through to Razor, which compiles the raw .cshtml.
    /// </summary>
    public class CompiledViewEngine : RazorViewEngine
    {
        public static Type CompiledType(string virtualPath)
        {
            // For example, ~/Views/Shared/_Layout.cshtml becomes
            // ASP._Page_Views_Shared__Layout_cshtml. TrimStart drops any leading run of '~' and
            // '/', and both '/' and '.' turn into '_'. GetType returns null when no such type
            // exists, and its match is case-sensitive.
            string name = "ASP._Page_" + virtualPath.TrimStart('~', '/').Replace('/', '_').Replace('.', '_');
            return typeof(CompiledViewEngine).Assembly.GetType(name);
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            // Answering true here lets Razor's location search accept a compiled path even when no
            // file is on disk.
            return CompiledType(virtualPath) != null || base.FileExists(controllerContext, virtualPath);
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return CompiledType(viewPath) == null
                ? base.CreateView(controllerContext, viewPath, masterPath)
                : new CompiledView(controllerContext, viewPath, masterPath, true, FileExtensions);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return CompiledType(partialPath) == null
                ? base.CreatePartialView(controllerContext, partialPath)
                : new CompiledView(controllerContext, partialPath, null, false, FileExtensions);
        }

        private class CompiledView : RazorView
        {
            public CompiledView(ControllerContext context, string path, string layout, bool runViewStart, string[] extensions)
                : base(context, path, layout, runViewStart, extensions)
            {
            }

            public override void Render(ViewContext viewContext, TextWriter writer)
            {
                // The type is looked up again from ViewPath, and Activator needs it to have a
                // public parameterless constructor.
                RenderView(viewContext, writer, Activator.CreateInstance(CompiledType(ViewPath)));
            }
        }
    }
}
