using System.Collections.Generic;
using BRARENEX.Web.Models.Databases;

namespace BRARENEX.Web.DAL
{
    /// <summary>The databases part: the panel's databases, their users and the tasks run on them.</summary>
    public partial class PanelData
    {
        public List<Database> Databases { get; set; }
        public List<DatabaseUser> DatabaseUsers { get; set; }
        public List<DatabaseTaskModel> DatabaseTasks { get; set; }
    }

    /// <summary>A database on an instance of a databaseserver role, for a website of its owner.</summary>
    public class Database
    {
        public int DatabaseId { get; set; }
        public string DatabaseName { get; set; }
        /// <summary>mssql or mysql: the provider of the server role.</summary>
        public string Provider { get; set; }
        public int OwnerId { get; set; }
        /// <summary>0 for an imported database that no website has.</summary>
        public int WebsiteId { get; set; }
        public int ServerRoleId { get; set; }
        public string InstanceName { get; set; }
        public int? CResourceId { get; set; }
        public int? DataFileSize { get; set; }
        public int? LogFileSize { get; set; }
    }

    /// <summary>A login on an instance of a databaseserver role; its password and grants are kept on the server.</summary>
    public class DatabaseUser
    {
        public int DatabaseUserId { get; set; }
        public string DatabaseUserName { get; set; }
        public string Provider { get; set; }
        public int OwnerId { get; set; }
        public int ServerRoleId { get; set; }
        public string InstanceName { get; set; }
    }
}
