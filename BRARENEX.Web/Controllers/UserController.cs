using System;
using System.Linq;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.User;

namespace BRARENEX.Web.Controllers
{
    /// <summary>Users: their billing profiles and the users tree. A user is reachable when SessionObjects.InScope holds for it.</summary>
    public class UserController : PanelController
    {
        /// <summary>A user's billing profiles page; without UserId, the signed-in user's.</summary>
        public ActionResult BillingProfiles(int? UserId)
        {
            int id = UserId ?? SessionObjects.LoginedUserId;
            DAL.User user = DataStore.Read(d => d.Users.FirstOrDefault(u => u.UserId == id && SessionObjects.InScope(d, id)));
            if (user == null) return HttpNotFound();
            return View(new BillingProfileModel { UserId = user.UserId, UserName = user.UserName });
        }

        /// <summary>A page of a user's billing profiles; with refreshRow, only the profile billingProfileId.</summary>
        public ActionResult ListBillingProfiles(BillingProfileSearchModel search, int CurrentPage = 1, string SortBy = "", string SortOrder = "", bool refreshRow = false, int billingProfileId = 0)
        {
            int id = search.UserId == 0 ? SessionObjects.LoginedUserId : search.UserId;
            var profiles = DataStore.Read(d => SessionObjects.InScope(d, id)
                ? d.BillingProfiles.Where(p => p.UserId == id && (!refreshRow || p.BillingProfileId == billingProfileId)).ToList() : null);
            if (profiles == null) return HttpNotFound();
            var model = new BillingProfilesModel { UserId = id, CurrentPage = CurrentPage, PageSize = SessionObjects.RecordsPerPage, SortBy = SortBy, SortOrder = SortOrder };
            int total;
            model.BillingProfiles = ListQuery.Page(profiles, SortBy, SortOrder, CurrentPage, model.PageSize, out total);
            model.TotalRecords = total;
            return PartialView(model);
        }

        [HttpPost]
        public JsonResult DeleteBillingProfile(int billingProfileId = 0)
        {
            return Answer(DataStore.Write(d => d.BillingProfiles.RemoveAll(p => p.BillingProfileId == billingProfileId && SessionObjects.InScope(d, p.UserId)) > 0), "ProfileDeleted");
        }

        /// <summary>Makes a profile its user's default: on for it, off for the user's other profiles.</summary>
        [HttpPost]
        public JsonResult SetDefaultBillingProfile(int billingProfileId = 0)
        {
            return Answer(DataStore.Write(d =>
            {
                BillingProfile profile = d.BillingProfiles.FirstOrDefault(p => p.BillingProfileId == billingProfileId && SessionObjects.InScope(d, p.UserId));
                if (profile == null) return false;
                d.BillingProfiles.Where(p => p.UserId == profile.UserId).ToList().ForEach(p => p.IsDefault = p == profile);
                return true;
            }), "ProfileSetAsDefault");
        }

        /// <summary>The users that a user owns, for the users tree; "#" or none is the signed-in user.</summary>
        [Roles("GLOBAL ADMIN", "RESELLER")]
        public ActionResult UserTree(string id)
        {
            int ownerId;
            if (string.IsNullOrEmpty(id) || id == "#") ownerId = SessionObjects.LoginedUserId;
            else int.TryParse(id, out ownerId);
            var users = DataStore.Read(d => d.Users.Where(u => ownerId > 0 && u.OwnerId == ownerId && SessionObjects.InScope(d, ownerId)).ToList());
            return PartialView(new UsersModel { Users = users });
        }

        /// <summary>Autocomplete source: the users in the signed-in user's scope whose name holds term.</summary>
        public JsonResult GetAllUsers(string term)
        {
            var users = DataStore.Read(d => d.Users
                .Where(u => SessionObjects.InScope(d, u.UserId) && u.UserName.IndexOf(term ?? "", StringComparison.OrdinalIgnoreCase) >= 0)
                .Select(u => new { id = u.UserId, label = u.UserName + " (" + u.FullName + ")", value = u.UserName }).ToList());
            return Json(users, JsonRequestBehavior.AllowGet);
        }

        private JsonResult Answer(bool ok, string done)
        {
            return Outcome(ok, Localizer.T(null, "billing-profile", ok ? done : "ProfileNotFound"));
        }
    }
}
