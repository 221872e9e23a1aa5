/*
 * Lists how many servers hold each role; each ServerRoleStatsModel pairs a role name with its
 * count.
 */
using System.Collections.Generic;

namespace BRARENEX.Web.Models.Shared
{
    /// <summary>How many servers hold each role.</summary>
    public class ServerRolesStatsListModel
    {
        public List<ServerRoleStatsModel> ServerRolesStats { get; set; }
    }

    public class ServerRoleStatsModel
    {
        public string RoleName { get; set; }
        public int Count { get; set; }
    }
}
