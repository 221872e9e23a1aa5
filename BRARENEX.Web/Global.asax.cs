/*
 * Configures MVC once at start, leaving CompiledViewEngine as the only view engine and mapping the
 * default route, and runs the default sign-in whenever a new session starts.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using BRARENEX.Web.Common;

namespace ASP
{
    /// <summary>The application class that the host runs (bin/App_global.asax.compiled names it).</summary>
    public class global_asax : HttpApplication
    {
        protected void Application_Start()
        {
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new CompiledViewEngine());
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // A path such as /Widget/UsersStats reaches WidgetController.UsersStats, and an empty
            // path goes to Home/Index.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }

        protected void Session_Start()
        {
            BRARENEX.Web.Stubs.SignIn.SignInDefaultUser();
        }
    }
}
