/*
 * Serves the database and database-user screens, their row commands and the import of databases.
 * Reads go through DataStore.Read and keep only records that SessionObjects.InScope allows; grids
 * are then filtered with Matches and paged by ListQuery.Page. Changes resolve the databaseserver
 * role first (Role), act on the server's instance through ServerAgent, and only then record the
 * change with DataStore.Write, so a server call that throws leaves no record. Errors travel as
 * InvalidOperationException: forms turn them into a script through Reply, row commands into JSON
 * through Outcome. Messages come from the "database" group of Localizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BRARENEX.Web.Common;
using BRARENEX.Web.DAL;
using BRARENEX.Web.Models.CResource;
using BRARENEX.Web.Models.Databases;
using BRARENEX.Web.Models.Plan;
using BRARENEX.Web.Models.Shared;
using BRARENEX.Web.Stubs;

namespace BRARENEX.Web.Controllers
{
    /// <summary>The databases and database users of the signed-in user's scope, their row commands, and the import of databases.</summary>
    public class DatabaseController : PanelController
    {
        public ActionResult Index()
        {
            return View(new TemplateModel());
        }

        public ActionResult DatabaseUserIndex()
        {
            return View(new TemplateModel());
        }

        /// <summary>The databases grid: a page of the databases in scope that match the search, or the one row DatabaseId for refreshRow.</summary>
        public ActionResult ListDatabases(string DatabaseName, string Provider, string WebsiteName, string OwnerName, string SortBy, string SortOrder,
            int CurrentPage = 1, bool refreshRow = false, int DatabaseId = 0)
        {
            // Scope is checked per record. With refreshRow only the row DatabaseId is kept, and it
            // must still pass the search filters below.
            List<DatabaseModel> rows = DataStore.Read(d => d.Databases
                .Where(b => SessionObjects.InScope(d, b.OwnerId) && (!refreshRow || b.DatabaseId == DatabaseId))
                .Select(b => Row(d, b)).ToList());
            // Filtering happens after Row because website and owner names only exist on the
            // projected rows. Names match as case-insensitive substrings, while Provider must
            // match exactly.
            rows = rows.Where(r => Matches(r.DatabaseName, DatabaseName) && (string.IsNullOrEmpty(Provider) || r.Provider == Provider)
                && Matches(r.WebsiteName, WebsiteName) && Matches(r.OwnerName, OwnerName)).ToList();
            // Sizes are fetched for every matching row before paging, one server call per distinct
            // server.
            SetUsage(rows);
            int total;
            var model = new DatabasesModel
            {
                Databases = ListQuery.Page(rows, SortBy, SortOrder, CurrentPage, SessionObjects.RecordsPerPage, out total),
                CurrentPage = CurrentPage,
                TotalRecords = total,
                PageSize = SessionObjects.RecordsPerPage,
                SortBy = SortBy,
                SortOrder = SortOrder
            };
            return PartialView("ListDatabases", model);
        }

        /// <summary>A database's tasks, all on one page.</summary>
        public ActionResult ListDatabaseTasks(int databaseId, string SortBy, string SortOrder, bool refreshRow = false, int DatabaseTaskId = 0)
        {
            // Null here means the database is missing or out of scope, which answers 404; an empty
            // list is a real database with no tasks.
            List<DatabaseTaskModel> tasks = DataStore.Read(d => d.Databases.Any(b => b.DatabaseId == databaseId && SessionObjects.InScope(d, b.OwnerId))
                ? d.DatabaseTasks.Where(t => t.DatabaseId == databaseId && (!refreshRow || t.DatabaseTaskId == DatabaseTaskId)).ToList() : null);
            if (tasks == null) return HttpNotFound();
            int total;
            // A page size equal to the count, and at least 1, puts every task on page 1. With no
            // SortBy given, the tasks sort by ScheduledDate, newest first. That string is stored
            // as yyyy-MM-dd HH:mm, so text order is time order. The model still reports the SortBy
            // that was posted.
            tasks = ListQuery.Page(tasks, SortBy ?? "ScheduledDate", SortBy == null ? "desc" : SortOrder, 1, Math.Max(tasks.Count, 1), out total);
            return PartialView(new DatabaseTasksModel { DatabaseId = databaseId, DatabaseTasks = tasks, CurrentPage = 1, SortBy = SortBy, SortOrder = SortOrder });
        }

        [HttpPost]
        public JsonResult DeleteDatabase(int databaseId = 0)
        {
            return OnDatabase(databaseId, b =>
            {
                // The database is dropped on the server first; if that throws, its records stay.
                // The write then removes the database and all of its tasks.
                OnInstance(b, i => { i.DropDatabase(b.DatabaseName); return 0; });
                DataStore.Write(d => d.Databases.RemoveAll(x => x.DatabaseId == b.DatabaseId) + d.DatabaseTasks.RemoveAll(t => t.DatabaseId == b.DatabaseId));
                return T("DatabaseDeleted");
            });
        }

        [HttpPost]
        public JsonResult BackupDatabase(int databaseId = 0)
        {
            // RunTask stores the task whether the backup succeeds or fails.
            return OnDatabase(databaseId, b => RunTask(b, "Backup", () => OnInstance(b, i => i.Backup(b.DatabaseName, DateTime.Now))));
        }

        [HttpPost]
        public JsonResult ShrinkDatabase(int databaseId = 0)
        {
            // DatabaseName is returned only to give the task a result type.
            return OnDatabase(databaseId, b => RunTask(b, "Shrink", () => OnInstance(b, i => { i.Shrink(b.DatabaseName); return b.DatabaseName; })));
        }

        [HttpPost]
        public JsonResult TestConnectivity(int databaseId = 0)
        {
            return OnDatabase(databaseId, b =>
            {
                // A database the instance does not hold counts as a failed test.
                if (!OnInstance(b, i => i.Exists(b.DatabaseName))) throw new InvalidOperationException(b.DatabaseName + ": " + T("ConnectivityFailed"));
                return b.DatabaseName + ": " + T("ConnectivityDone");
            });
        }

        /// <summary>A new database (owned by the signed-in user) or the stored one in scope.</summary>
        public ActionResult AddDatabase(int databaseId = 0)
        {
            // A new database belongs to ConditionLoginedUserId, so host staff create it for the
            // host admin; the provider starts as mssql.
            if (databaseId == 0) return PartialView(new DatabaseModel { OwnerId = SessionObjects.ConditionLoginedUserId, Provider = "mssql" });
            // A database out of scope gives the same 404 as a missing one.
            DatabaseModel model = DataStore.Read(d => d.Databases.Where(b => b.DatabaseId == databaseId && SessionObjects.InScope(d, b.OwnerId)).Select(b => Row(d, b)).FirstOrDefault());
            if (model == null) return HttpNotFound();
            return PartialView(model);
        }

        /// <summary>
        /// Creates a database on the picked instance for the picked website's owner, or (DatabaseId above 0) sets a stored one's
        /// sizes and custom resource; then grants it to the ticked users of its owner on its instance.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult SetDatabase(DatabaseModel model)
        {
            bool isNew = model.DatabaseId == 0;
            string error = null;
            try
            {
                // ModelState is checked only on the create path, inside NewDatabase.
                Database saved = isNew ? NewDatabase(model) : UpdateDatabase(model);
                // With no user record passed, Grant keeps only the ticked names that are this
                // owner's users on the database's own role and instance.
                Grant(saved, model.DatabaseUserList, null);
                // The id is set so that the reply can add or refresh this row in the grid.
                model.DatabaseId = saved.DatabaseId;
            }
            catch (InvalidOperationException e)
            {
                error = e.Message;
            }
            string message = error ?? T(isNew ? "DatabaseAdded" : "DatabaseSaved");
            // The website dashboard posts this form too and gets JSON instead of a script.
            if (model.WebSiteDashBoard) return Json(new { IsSuccess = error == null, ErrorDescription = message });
            return Reply(error == null, message, "#DatabaseGridContainer", "DatabaseId", model.DatabaseId, isNew);
        }

        /// <summary>The names of the database users of the website's owner (of the signed-in user without a website), as checkboxes.</summary>
        public ActionResult ListDatabaseUsersPartialView(int websiteId = 0)
        {
            List<string> names = DataStore.Read(d =>
            {
                // A website that is missing or out of scope yields owner 0, so only users recorded
                // with OwnerId 0 would be listed.
                int owner = websiteId == 0 ? SessionObjects.ConditionLoginedUserId
                    : d.Websites.Where(w => w.WebsiteId == websiteId && SessionObjects.InScope(d, w.OwnerId)).Select(w => w.OwnerId).FirstOrDefault();
                return d.DatabaseUsers.Where(u => u.OwnerId == owner).Select(u => u.DatabaseUserName).OrderBy(n => n).ToList();
            });
            return PartialView(new DatabaseModel { DatabaseUserList = names });
        }

        /// <summary>The names of a user's databases (of the signed-in user without one), as checkboxes.</summary>
        public ActionResult ListDatabasesPartialView(int userId = 0)
        {
            int owner = userId == 0 ? SessionObjects.ConditionLoginedUserId : userId;
            // A user out of scope gets an empty list.
            List<string> names = DataStore.Read(d => SessionObjects.InScope(d, owner)
                ? d.Databases.Where(b => b.OwnerId == owner).Select(b => b.DatabaseName).OrderBy(n => n).ToList() : new List<string>());
            return PartialView(new DatabaseUserModel { DatabaseList = names });
        }

        /// <summary>The instances that the server of a databaseserver role holds for its provider.</summary>
        public JsonResult GetDatabaseInstances(int serverRoleId = 0)
        {
            List<string> names;
            try
            {
                var role = Role(serverRoleId);
                // Role throws for an id that is not a databaseserver role; that error, or one from
                // the server call, ends in an empty list rather than a failure. Only instances of
                // the role's provider are listed.
                names = ServerAgent.Call(role.ServerIp, s => (s.DbInstances ?? new List<DbInstance>()).Where(i => i.Provider == role.ProviderName).Select(i => i.InstanceName).ToList());
            }
            catch (InvalidOperationException)
            {
                names = new List<string>();
            }
            return Json(names.Select(n => new { Value = n, Text = n }), JsonRequestBehavior.AllowGet);
        }

        /// <summary>The SQL Server custom resources that a user in scope (the signed-in one when 0) has through the plans it bought.</summary>
        public JsonResult GetUserCResources(int userId = 0)
        {
            // 0 means the signed-in user's ConditionLoginedUserId.
            var resources = DataStore.Read(d => UserCResources(d, userId == 0 ? SessionObjects.ConditionLoginedUserId : userId));
            return Json(resources.Select(r => new { Value = r.CompositeResourceId, Text = r.DisplayName }), JsonRequestBehavior.AllowGet);
        }

        private static List<CResourceModel> UserCResources(PanelData d, int userId)
        {
            // A user out of scope has no resources.
            if (!SessionObjects.InScope(d, userId)) return new List<CResourceModel>();
            // Walks the user's purchased plans to their plans, then to the plans' composite
            // resources, collecting the ids. A resource bought through several plans may repeat
            // here, which Contains below ignores.
            var ids = d.PurchasedPlans.Where(p => p.UserId == userId).SelectMany(p => d.Plans.Where(plan => plan.PlanId == p.PlanId))
                .SelectMany(plan => plan.Resources ?? new List<PlanResourceModel>()).Where(r => r.IsComposite).Select(r => r.ResourceId).ToList();
            // Only composite resources of category databaseserver count.
            return d.CompositeResources.Where(c => ids.Contains(c.CompositeResourceId) && c.CategoryName == "databaseserver").ToList();
        }

        /// <summary>The database users grid: a page of the users in scope that match the search, or the one row DatabaseUserId for refreshRow.</summary>
        public ActionResult ListDatabaseUsers(string DatabaseUserName, string Provider, string OwnerName, string SortBy, string SortOrder,
            int CurrentPage = 1, bool refreshRow = false, int DatabaseUserId = 0)
        {
            // Same scope and refreshRow rules as ListDatabases, with the owner's name looked up
            // per row.
            List<DatabaseUserModel> rows = DataStore.Read(d => d.DatabaseUsers
                .Where(u => SessionObjects.InScope(d, u.OwnerId) && (!refreshRow || u.DatabaseUserId == DatabaseUserId))
                .Select(u => new DatabaseUserModel
                {
                    DatabaseUserId = u.DatabaseUserId,
                    DatabaseUserName = u.DatabaseUserName,
                    Provider = u.Provider,
                    OwnerId = u.OwnerId,
                    OwnerName = d.Users.Where(x => x.UserId == u.OwnerId).Select(x => x.UserName).FirstOrDefault()
                }).ToList());
            rows = rows.Where(r => Matches(r.DatabaseUserName, DatabaseUserName) && (string.IsNullOrEmpty(Provider) || r.Provider == Provider) && Matches(r.OwnerName, OwnerName)).ToList();
            int total;
            var model = new DatabaseUsersModel
            {
                DatabaseUsers = ListQuery.Page(rows, SortBy, SortOrder, CurrentPage, SessionObjects.RecordsPerPage, out total),
                CurrentPage = CurrentPage,
                TotalRecords = total,
                PageSize = SessionObjects.RecordsPerPage,
                SortBy = SortBy,
                SortOrder = SortOrder
            };
            return PartialView(model);
        }

        /// <summary>A new database user (for the signed-in user) or the stored one in scope, whose password the form sets anew.</summary>
        public ActionResult AddDatabaseUser(int databaseUserId = 0)
        {
            // A new user defaults to CreateForMe and the mssql provider.
            if (databaseUserId == 0) return PartialView(new DatabaseUserModel { CreateForMe = true, Provider = "mssql" });
            // A user out of scope gives the same 404 as a missing one.
            DatabaseUser user = DataStore.Read(d => d.DatabaseUsers.FirstOrDefault(u => u.DatabaseUserId == databaseUserId && SessionObjects.InScope(d, u.OwnerId)));
            if (user == null) return HttpNotFound();
            return PartialView(new DatabaseUserModel
            {
                DatabaseUserId = user.DatabaseUserId,
                OwnerId = user.OwnerId,
                CreateForMe = true,
                Provider = user.Provider,
                ServerRoleId = user.ServerRoleId,
                InstanceName = user.InstanceName,
                DatabaseUserName = user.DatabaseUserName
            });
        }

        /// <summary>
        /// Creates a login on the picked instance for OwnerId (the signed-in user when 0), or sets a stored one's password;
        /// then grants it the ticked databases of its owner on its instance.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public JavaScriptResult SetDatabaseUser(DatabaseUserModel model)
        {
            bool isNew = model.DatabaseUserId == 0;
            // Only the first validation message is reported.
            string error = ModelState.IsValid ? null : ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage).First();
            if (error == null)
            {
                try
                {
                    DatabaseUser saved = isNew ? NewDatabaseUser(model) : UpdateDatabaseUser(model);
                    model.DatabaseUserId = saved.DatabaseUserId;
                    // Ticked databases are granted only when they belong to the user's owner and
                    // sit on the same role and instance; any other ticked name is skipped without
                    // an error.
                    List<Database> databases = DataStore.Read(d => d.Databases.Where(b => b.OwnerId == saved.OwnerId && model.DatabaseList != null
                        && model.DatabaseList.Contains(b.DatabaseName) && b.ServerRoleId == saved.ServerRoleId && b.InstanceName == saved.InstanceName).ToList());
                    // Passing the saved user makes Grant use the name as given instead of looking
                    // it up.
                    databases.ForEach(b => Grant(b, new List<string> { saved.DatabaseUserName }, saved));
                }
                catch (InvalidOperationException e)
                {
                    error = e.Message;
                }
            }
            return Reply(error == null, error ?? T(isNew ? "DatabaseUserAdded" : "DatabaseUserSaved"), "#DatabaseUserGridContainer", "DatabaseUserId", model.DatabaseUserId, isNew);
        }

        [Roles("GLOBAL ADMIN", "RESELLER")]
        public ActionResult ImportDatabases()
        {
            return View(new ImportDatabaseModel());
        }

        /// <summary>
        /// The import's second step: with the owner only, the databases that the database servers hold and the panel does not
        /// list; posted again (Import) with the ticked ones, records them for that owner.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken, Roles("GLOBAL ADMIN", "RESELLER")]
        public ActionResult ImportDatabaseDetails(int OwnerId = 0, bool Import = false, List<string> DatabaseList = null)
        {
            // Owner 0 means the signed-in user's ConditionLoginedUserId; the owner must exist and
            // be in scope in both steps.
            int owner = OwnerId > 0 ? OwnerId : SessionObjects.ConditionLoginedUserId;
            if (!DataStore.Read(d => d.Users.Any(u => u.UserId == owner) && SessionObjects.InScope(d, owner)))
            {
                return Reply(false, T("UserNotFound"), null, null, 0, false);
            }
            // Both steps ask every databaseserver server afresh, so the list can change between
            // them.
            var found = Unlisted();
            if (!Import) return PartialView(new ImportDatabaseModel { OwnerId = owner, Databases = found.Select(f => new SelectListItem { Value = f.Key, Text = f.Text }).ToList() });
            // Ticked keys are checked against the fresh list, so a key that no server reports now
            // is ignored.
            var picked = found.Where(f => DatabaseList != null && DatabaseList.Contains(f.Key)).ToList();
            if (picked.Count == 0) return Reply(false, T("NoDatabasePicked"), null, null, 0, false);
            DataStore.Write(d =>
            {
                foreach (var f in picked)
                {
                    d.Databases.Add(new Database
                    {
                        DatabaseId = d.Databases.Select(b => b.DatabaseId).DefaultIfEmpty(0).Max() + 1,
                        DatabaseName = f.Name,
                        Provider = f.Role.ProviderName,
                        OwnerId = owner,
                        ServerRoleId = f.Role.ServerRoleId,
                        InstanceName = f.Instance
                    });
                }
                return 0;
            });
            return Reply(true, picked.Count + " " + T("DatabasesImported"), null, null, 0, false);
        }

        /// <summary>The databases on the instances of the databaseserver roles that no panel record names.</summary>
        private static List<UnlistedDatabase> Unlisted()
        {
            // One snapshot holds the roles with their server addresses and the listed databases;
            // First throws when a role's server record is missing.
            var data = DataStore.Read(d => new
            {
                Roles = d.ServerRoles.Where(r => r.Role == "databaseserver").Select(r => new { Role = r, d.Servers.First(s => s.ServerId == r.ServerId).ServerIp }).ToList(),
                Listed = d.Databases.ToList()
            });
            var found = new List<UnlistedDatabase>();
            foreach (var role in data.Roles)
            {
                // One call per role, covering the instances of that role's provider, with each
                // database paired with its instance name.
                var onServer = ServerAgent.Call(role.ServerIp, s => (s.DbInstances ?? new List<DbInstance>()).Where(i => i.Provider == role.Role.ProviderName)
                    .SelectMany(i => i.Databases.Select(b => new { i.InstanceName, b.Name })).ToList());
                // A database counts as listed when the role and instance match exactly and the
                // name matches without regard to case.
                found.AddRange(onServer.Where(b => !data.Listed.Any(l => l.ServerRoleId == role.Role.ServerRoleId && l.InstanceName == b.InstanceName
                        && string.Equals(l.DatabaseName, b.Name, StringComparison.OrdinalIgnoreCase)))
                    .Select(b => new UnlistedDatabase { Role = role.Role, Instance = b.InstanceName, Name = b.Name }));
            }
            return found;
        }

        private class UnlistedDatabase
        {
            public ServerRole Role { get; set; }
            public string Instance { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// The key joins role id, instance and name with '|', as in 3|inst|shop; the view posts
            /// it back and the check above compares it.
            /// </summary>
            public string Key { get { return Role.ServerRoleId + "|" + Instance + "|" + Name; } }
            /// <summary>
            /// For example, shop (mssql, inst).
            /// </summary>
            public string Text { get { return Name + " (" + Role.ProviderName + ", " + Instance + ")"; } }
        }

        private Database NewDatabase(DatabaseModel model)
        {
            // Only the first validation message is reported.
            if (!ModelState.IsValid) throw new InvalidOperationException(ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage).First());
            var role = Role(model.ServerRoleId);
            // The picked role must serve the picked provider.
            if (role.ProviderName != model.Provider) throw new InvalidOperationException(T("PickServer"));
            // The website is found by id when one is given, otherwise by its trimmed name without
            // regard to case, and only among sites in scope. The database then belongs to the
            // site's owner, not to the signed-in user.
            Website site = DataStore.Read(d => d.Websites.FirstOrDefault(w => SessionObjects.InScope(d, w.OwnerId)
                && (model.WebsiteId > 0 ? w.WebsiteId == model.WebsiteId : string.Equals(w.WebsiteName, model.WebsiteName.Trim(), StringComparison.OrdinalIgnoreCase))));
            if (site == null) throw new InvalidOperationException(T("WebsiteNotFound"));
            // A custom resource must be one the site's owner has.
            CheckCResource(model.CResourceId, site.OwnerId);
            // File sizes apply only to SQL Server databases without a custom resource; otherwise
            // they are stored as null. Only SQL Server databases keep a custom resource.
            bool sized = model.Provider == "mssql" && !model.CResourceId.HasValue;
            var record = new Database
            {
                DatabaseName = model.DatabaseName.Trim(),
                Provider = model.Provider,
                OwnerId = site.OwnerId,
                WebsiteId = site.WebsiteId,
                ServerRoleId = role.ServerRoleId,
                InstanceName = model.InstanceName,
                CResourceId = model.Provider == "mssql" ? model.CResourceId : null,
                DataFileSize = sized ? model.DataFileSize : null,
                LogFileSize = sized ? model.LogFileSize : null
            };
            // The database is created on the server before it is recorded.
            ServerAgent.Call(role.ServerIp, s => { s.Instance(record.Provider, record.InstanceName).CreateDatabase(record.DatabaseName, record.DataFileSize, record.LogFileSize); return 0; });
            return DataStore.Write(d =>
            {
                // The new id is taken inside the write as the highest id plus 1, or 1 in an empty
                // store.
                record.DatabaseId = d.Databases.Select(b => b.DatabaseId).DefaultIfEmpty(0).Max() + 1;
                d.Databases.Add(record);
                return record;
            });
        }

        private Database UpdateDatabase(DatabaseModel model)
        {
            Database record = DataStore.Read(d => d.Databases.FirstOrDefault(b => b.DatabaseId == model.DatabaseId && SessionObjects.InScope(d, b.OwnerId)));
            if (record == null) throw new InvalidOperationException(T("DatabaseNotFound"));
            // Only SQL Server databases change here; others come back as they are, and their users
            // are still granted afterwards.
            if (record.Provider == "mssql")
            {
                CheckCResource(model.CResourceId, record.OwnerId);
                bool sized = !model.CResourceId.HasValue;
                // The sizes go to the server first; the stored record follows only if that call
                // returns.
                OnInstance(record, i => { i.SetSizes(record.DatabaseName, sized ? model.DataFileSize : null, sized ? model.LogFileSize : null); return 0; });
                DataStore.Write(d =>
                {
                    Database stored = d.Databases.First(b => b.DatabaseId == record.DatabaseId);
                    stored.CResourceId = model.CResourceId;
                    stored.DataFileSize = sized ? model.DataFileSize : null;
                    stored.LogFileSize = sized ? model.LogFileSize : null;
                    return 0;
                });
            }
            return record;
        }

        /// <summary>A custom resource must be one that the database's owner has.</summary>
        private static void CheckCResource(int? cResourceId, int ownerId)
        {
            // No custom resource always passes; otherwise it must be among the owner's SQL Server
            // resources.
            if (cResourceId.HasValue && !DataStore.Read(d => UserCResources(d, ownerId)).Any(c => c.CompositeResourceId == cResourceId))
            {
                throw new InvalidOperationException(T("CResourceNotFound"));
            }
        }

        private DatabaseUser NewDatabaseUser(DatabaseUserModel model)
        {
            // Owner 0 means the signed-in user's ConditionLoginedUserId.
            int owner = model.OwnerId > 0 ? model.OwnerId : SessionObjects.ConditionLoginedUserId;
            if (!DataStore.Read(d => d.Users.Any(u => u.UserId == owner) && SessionObjects.InScope(d, owner))) throw new InvalidOperationException(T("UserNotFound"));
            var role = Role(model.ServerRoleId);
            if (role.ProviderName != model.Provider) throw new InvalidOperationException(T("PickServer"));
            var record = new DatabaseUser
            {
                DatabaseUserName = model.DatabaseUserName.Trim(),
                Provider = model.Provider,
                OwnerId = owner,
                ServerRoleId = role.ServerRoleId,
                InstanceName = model.InstanceName
            };
            // The password goes only to the server's CreateLogin; the stored record is given none.
            ServerAgent.Call(role.ServerIp, s => { s.Instance(record.Provider, record.InstanceName).CreateLogin(record.DatabaseUserName, model.Password); return 0; });
            return DataStore.Write(d =>
            {
                record.DatabaseUserId = d.DatabaseUsers.Select(u => u.DatabaseUserId).DefaultIfEmpty(0).Max() + 1;
                d.DatabaseUsers.Add(record);
                return record;
            });
        }

        private DatabaseUser UpdateDatabaseUser(DatabaseUserModel model)
        {
            DatabaseUser record = DataStore.Read(d => d.DatabaseUsers.FirstOrDefault(u => u.DatabaseUserId == model.DatabaseUserId && SessionObjects.InScope(d, u.OwnerId)));
            if (record == null) throw new InvalidOperationException(T("DatabaseUserNotFound"));
            // Only the login's password changes on the server; the stored record is returned as it
            // was.
            ServerAgent.Call(Role(record.ServerRoleId).ServerIp, s => { s.Instance(record.Provider, record.InstanceName).Login(record.DatabaseUserName).Password = model.Password; return 0; });
            return record;
        }

        /// <summary>Grants a database to the named users of its owner that are on its instance (user, when given, is the one to grant).</summary>
        private static void Grant(Database database, List<string> userNames, DatabaseUser user)
        {
            // Nothing ticked means no server call at all.
            if (userNames == null || userNames.Count == 0) return;
            // With a user given, the names are used as they are. Otherwise a name counts only when
            // it is this owner's user on the database's role and instance, and other names are
            // dropped.
            List<string> logins = user != null ? userNames : DataStore.Read(d => d.DatabaseUsers.Where(u => u.OwnerId == database.OwnerId && userNames.Contains(u.DatabaseUserName)
                && u.ServerRoleId == database.ServerRoleId && u.InstanceName == database.InstanceName).Select(u => u.DatabaseUserName).ToList());
            // All grants go through one server call, one Grant per login.
            OnInstance(database, i => { logins.ForEach(l => i.Grant(l, database.DatabaseName)); return 0; });
        }

        /// <summary>Runs a row command on a database in scope; a failure, or a foreign id, is IsSuccess false.</summary>
        private JsonResult OnDatabase(int databaseId, Func<Database, string> command)
        {
            return Outcome(() =>
            {
                // An id out of scope gives the same error as a missing one.
                Database database = DataStore.Read(d => d.Databases.FirstOrDefault(b => b.DatabaseId == databaseId && SessionObjects.InScope(d, b.OwnerId)));
                if (database == null) throw new InvalidOperationException(T("DatabaseNotFound"));
                return command(database);
            });
        }

        /// <summary>A call on the instance that holds a database.</summary>
        private static TResult OnInstance<TResult>(Database database, Func<DbInstance, TResult> call)
        {
            // Role throws when the database's role is gone or is not a databaseserver role.
            return ServerAgent.Call(Role(database.ServerRoleId).ServerIp, s => call(s.Instance(database.Provider, database.InstanceName)));
        }

        /// <summary>Runs a task on a database and stores it with its outcome; a failed task is stored too, and its error answered.</summary>
        private static string RunTask<TResult>(Database database, string name, Func<TResult> task)
        {
            string outcome = "Completed", error = null;
            try
            {
                // The task's result is discarded; only whether it throws matters.
                task();
            }
            catch (InvalidOperationException e)
            {
                outcome = "Failed";
                error = e.Message;
            }
            DataStore.Write(d =>
            {
                // The outcome is kept in TaskDisplayName, and ScheduledDate is text in the form
                // that ListDatabaseTasks sorts by.
                d.DatabaseTasks.Add(new DatabaseTaskModel
                {
                    DatabaseTaskId = d.DatabaseTasks.Select(t => t.DatabaseTaskId).DefaultIfEmpty(0).Max() + 1,
                    DatabaseId = database.DatabaseId,
                    TaskName = name,
                    ScheduledDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                    TaskDisplayName = outcome
                });
                return 0;
            });
            // The error is thrown again after the task is stored, so the caller still answers a
            // failure.
            if (error != null) throw new InvalidOperationException(error);
            return database.DatabaseName + ": " + name + " " + T("TaskDone");
        }

        private static DatabaseModel Row(PanelData d, Database b)
        {
            // A missing website or role shows as an empty name rather than failing the row.
            Website site = d.Websites.FirstOrDefault(w => w.WebsiteId == b.WebsiteId);
            ServerRole role = d.ServerRoles.FirstOrDefault(r => r.ServerRoleId == b.ServerRoleId);
            return new DatabaseModel
            {
                DatabaseId = b.DatabaseId,
                DatabaseName = b.DatabaseName,
                Provider = b.Provider,
                OwnerId = b.OwnerId,
                WebsiteId = b.WebsiteId,
                WebsiteName = site == null ? "" : site.WebsiteName,
                ServerRoleId = b.ServerRoleId,
                InstanceName = b.InstanceName,
                CResourceId = b.CResourceId,
                DataFileSize = b.DataFileSize,
                LogFileSize = b.LogFileSize,
                OwnerName = d.Users.Where(u => u.UserId == b.OwnerId).Select(u => u.UserName).FirstOrDefault(),
                DisplayDatabaseType = "<span class=\"label " + (b.Provider == "mssql" ? "label-primary\">SQL Server" : "label-success\">MySQL") + "</span>",
                ServerName = role == null ? "" : d.Servers.Where(s => s.ServerId == role.ServerId).Select(s => s.DisplayName).FirstOrDefault()
            };
        }

        /// <summary>The databases' size on their servers, one call per server.</summary>
        private static void SetUsage(List<DatabaseModel> rows)
        {
            // Rows are grouped by server address so that each server is called once. Role is
            // resolved per row and throws if any row's role is gone, which fails the whole grid.
            foreach (var server in rows.GroupBy(r => Role(r.ServerRoleId).ServerIp))
            {
                var sizes = ServerAgent.Call(server.Key, s => (s.DbInstances ?? new List<DbInstance>())
                    .SelectMany(i => i.Databases.Select(b => new { i.Provider, i.InstanceName, b.Name, b.SizeMB })).ToList());
                foreach (DatabaseModel row in server)
                {
                    // A size matches on provider, instance and name, the name without regard to
                    // case; a database the server does not report shows an empty size.
                    var size = sizes.FirstOrDefault(x => x.Provider == row.Provider && x.InstanceName == row.InstanceName && string.Equals(x.Name, row.DatabaseName, StringComparison.OrdinalIgnoreCase));
                    row.DiskSpaceUsage = size == null ? "" : size.SizeMB + " MB";
                }
            }
        }

        /// <summary>A databaseserver role and its server's address; an unknown one is an error.</summary>
        private static RoleAddress Role(int serverRoleId)
        {
            // A role of any other kind is treated as unknown; First throws when the role's server
            // record is missing.
            RoleAddress role = DataStore.Read(d => d.ServerRoles.Where(r => r.ServerRoleId == serverRoleId && r.Role == "databaseserver")
                .Select(r => new RoleAddress { ServerRoleId = r.ServerRoleId, ProviderName = r.ProviderName, ServerIp = d.Servers.First(s => s.ServerId == r.ServerId).ServerIp })
                .FirstOrDefault());
            if (role == null) throw new InvalidOperationException(T("PickServer"));
            return role;
        }

        private class RoleAddress
        {
            public int ServerRoleId { get; set; }
            public string ProviderName { get; set; }
            public string ServerIp { get; set; }
        }

        /// <summary>
        /// The script answer of the forms, which read none: the message, and on success the dialog closes and the grid in container
        /// (when the page has it) shows the row key=id, added or refreshed.
        /// </summary>
        private JavaScriptResult Reply(bool ok, string message, string container, string key, int id, bool isNew)
        {
            // JavaScriptStringEncode with true adds the quotes, so the message becomes a complete
            // script string literal.
            string script = "Layout.ShowMainStatusMsg(" + (ok ? 1 : 0) + ", " + HttpUtility.JavaScriptStringEncode(message, true) + ");";
            if (ok) script += " Layout.CloseModelDialog();";
            // For example, Grid.RefreshRow($("#DatabaseGridContainer"), "DatabaseId", 12, true).
            // container and key are constants of this controller.
            if (ok && container != null) script += " Grid.RefreshRow($(\"" + container + "\"), \"" + key + "\", " + id + ", " + (isNew ? "true" : "false") + ");";
            return JavaScript(script);
        }

        private static string T(string key)
        {
            // Localizer.T does not use the helper, so null is passed; an unknown key shows as
            // itself.
            return Localizer.T(null, "database", key);
        }

        private static bool Matches(string value, string search)
        {
            // An empty search matches everything, and a null value is treated as an empty string.
            return string.IsNullOrEmpty(search) || (value ?? "").IndexOf(search.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
