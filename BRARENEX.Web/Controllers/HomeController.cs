using System.Web.Mvc;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The dashboard: the widgets, one after another.</summary>
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
