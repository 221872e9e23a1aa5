// STAND-IN for the panel's sign-in service, which is not rebuilt here. It checks no password:
// each new session starts as the user that Web.config's SignInUser names, and
// GET /SignIn?userName=<name> puts another user of the data file into the session.
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;

namespace BRARENEX.Web.Stubs
{
    public static class SignIn
    {
        public static bool As(string userName)
        {
            User user = DataStore.Read(d => d.Users.FirstOrDefault(u => u.UserName == userName));
            if (user == null) return false;
            HttpContext.Current.Session[SessionObjects.UserIdKey] = user.UserId;
            return true;
        }

        public static void SignInDefaultUser()
        {
            As(ConfigurationManager.AppSettings["SignInUser"]);
        }
    }
}

namespace BRARENEX.Web.Controllers
{
    public class SignInController : Controller
    {
        public ActionResult Index(string userName)
        {
            if (!BRARENEX.Web.Stubs.SignIn.As(userName)) return HttpNotFound("No such user");
            return Redirect("~/");
        }
    }
}
