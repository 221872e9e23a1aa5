using System.Web.Mvc;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The grid's "show up to N items" picker.</summary>
    public class GridController : Controller
    {
        [HttpPost]
        public ActionResult RecordsPerPage(int records)
        {
            SessionObjects.RecordsPerPage = records;
            return new HttpStatusCodeResult(204);
        }
    }
}
