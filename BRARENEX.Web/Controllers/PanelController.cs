using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common;

namespace BRARENEX.Web.Controllers
{
    /// <summary>What the panel's controllers share: the status answer that the scripts read, and the role check.</summary>
    public abstract class PanelController : Controller
    {
        /// <summary>The answer of a command: Status 1 or 0, and the message that Layout.ShowMainStatusMsg shows.</summary>
        protected JsonResult Status(bool ok, string description)
        {
            return Json(new { Status = ok ? 1 : 0, ErrorDescription = description }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>The answer of a row command that the scripts read as { IsSuccess, ErrorDescription } (the message in both cases).</summary>
        protected JsonResult Outcome(bool ok, string description)
        {
            return Json(new { IsSuccess = ok, ErrorDescription = description });
        }

        /// <summary>Runs a command and answers { IsSuccess, ErrorDescription }: the command's message, or a failure's.</summary>
        protected JsonResult Outcome(Func<string> command)
        {
            try
            {
                return Outcome(true, command());
            }
            catch (InvalidOperationException e)
            {
                return Outcome(false, e.Message);
            }
        }

        /// <summary>Runs a command and answers { IsSuccess, ErrorDescription }: done, or a failure's message.</summary>
        protected JsonResult Outcome(Action command, string done)
        {
            return Outcome(() => { command(); return done; });
        }

        /// <summary>The answer of a form whose page reads none: a script that shows the status and, on success, closes the dialog.</summary>
        protected JavaScriptResult StatusScript(bool ok, string description)
        {
            return JavaScript("Layout.ShowMainStatusMsg(" + (ok ? 1 : 0) + ", \"" + HttpUtility.JavaScriptStringEncode(description) + "\");"
                + (ok ? " Layout.CloseModelDialog();" : ""));
        }

        /// <summary>Runs a command and answers its status; a failure's message is the answer.</summary>
        protected JsonResult Command(Action command, string done)
        {
            try
            {
                command();
                return Status(true, done);
            }
            catch (InvalidOperationException e)
            {
                return Status(false, e.Message);
            }
        }
    }

    /// <summary>Lets only the named roles (as SessionObjects.UserRole gives them) reach an action.</summary>
    public class RolesAttribute : ActionFilterAttribute
    {
        private readonly string[] roles;

        public RolesAttribute(params string[] roles)
        {
            this.roles = roles;
        }

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (!roles.Contains(SessionObjects.UserRole))
            {
                filterContext.Result = new HttpStatusCodeResult(403, "Not allowed for this role");
            }
        }
    }
}
