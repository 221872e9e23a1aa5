using System.Linq;
using System.Web;
using BRARENEX.Web.DAL;

namespace BRARENEX.Web.Common
{
    /// <summary>The signed-in user, read from the session, and what follows from that user's record.</summary>
    public static class SessionObjects
    {
        public const string UserIdKey = "LoginedUserId";

        public static int LoginedUserId
        {
            get { return (int?)HttpContext.Current.Session[UserIdKey] ?? 0; }
        }

        public static User LoginedUser
        {
            get { int id = LoginedUserId; return DataStore.Read(d => d.Users.FirstOrDefault(u => u.UserId == id)); }
        }

        /// <summary>The role, upper-cased, as the views compare it.</summary>
        public static string UserRole
        {
            get { User user = LoginedUser; return user == null ? "" : user.Role.ToUpperInvariant(); }
        }

        public static bool IsClient
        {
            get { return UserRole == "CLIENT"; }
        }

        public static bool IsReseller
        {
            get { return UserRole == "RESELLER"; }
        }

        /// <summary>The host admin and its staff (the sub-admins and the API admin).</summary>
        public static bool IsHost
        {
            get { string role = UserRole; return role != "" && role != "CLIENT" && role != "RESELLER"; }
        }

        /// <summary>Whose records the signed-in user works on: the host's staff act for the host admin who owns them.</summary>
        public static int ConditionLoginedUserId
        {
            get
            {
                User user = LoginedUser;
                return user != null && user.Role.ToUpperInvariant() != "GLOBAL ADMIN" && IsHost ? user.OwnerId : LoginedUserId;
            }
        }

        /// <summary>Whether the signed-in user may see and act on a record of ownerId: the host all, a reseller its own and its clients', a client its own.</summary>
        public static bool InScope(PanelData data, int ownerId)
        {
            if (IsHost) return true;
            int me = LoginedUserId;
            return ownerId == me || (IsReseller && data.Users.Any(u => u.UserId == ownerId && u.OwnerId == me));
        }

        /// <summary>The signed-in user's owner (none for the host admin).</summary>
        public static User Owner
        {
            get { User user = LoginedUser; return user == null ? null : DataStore.Read(d => d.Users.FirstOrDefault(u => u.UserId == user.OwnerId)); }
        }

        /// <summary>Whether the signed-in user bills its customers, and its currency.</summary>
        public static bool UserBillingEnabled
        {
            get { User user = LoginedUser; return user != null && user.BillingEnabled; }
        }

        public static string BillingCurrencySymbol
        {
            get { User user = LoginedUser; return user == null ? "" : user.CurrencySymbol; }
        }

        /// <summary>Whether the signed-in user's owner bills it, and the owner's currency.</summary>
        public static bool OwnerBillingEnabled
        {
            get { User owner = Owner; return owner != null && owner.BillingEnabled; }
        }

        public static string OwnerBillingCurrencySymbol
        {
            get { User owner = Owner; return owner == null ? "" : owner.CurrencySymbol; }
        }

        public static int RecordsPerPage
        {
            get { return (int?)HttpContext.Current.Session["RecordsPerPage"] ?? 20; }
            set { HttpContext.Current.Session["RecordsPerPage"] = value; }
        }
    }
}
