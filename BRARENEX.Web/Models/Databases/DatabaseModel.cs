using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Databases
{
    /// <summary>The add/edit database form, and a row of the databases grid.</summary>
    public class DatabaseModel : TemplateModel
    {
        public int DatabaseId { get; set; }
        [Required(ErrorMessage = "Enter the database name.")]
        public string DatabaseName { get; set; }
        /// <summary>mssql or mysql.</summary>
        public string Provider { get; set; }
        public int OwnerId { get; set; }
        public int WebsiteId { get; set; }
        [Required(ErrorMessage = "Pick the website.")]
        public string WebsiteName { get; set; }
        /// <summary>Opened from a website's dashboard: the website is fixed and the answer is JSON.</summary>
        public bool WebSiteDashBoard { get; set; }
        public int ServerRoleId { get; set; }
        public string InstanceName { get; set; }
        public int? CResourceId { get; set; }
        /// <summary>The data and log file sizes in MB (SQL Server); empty is unlimited.</summary>
        public int? DataFileSize { get; set; }
        public int? LogFileSize { get; set; }
        /// <summary>The database users that the form lists (or that were ticked) by name.</summary>
        public List<string> DatabaseUserList { get; set; }

        public string OwnerName { get; set; }
        /// <summary>The provider as HTML.</summary>
        public string DisplayDatabaseType { get; set; }
        public string DiskSpaceUsage { get; set; }
        public string ServerName { get; set; }
    }

    /// <summary>One page of the databases grid.</summary>
    public class DatabasesModel
    {
        public List<DatabaseModel> Databases { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }

    /// <summary>The add/edit database user form, and a row of the database users grid.</summary>
    public class DatabaseUserModel : TemplateModel
    {
        public int DatabaseUserId { get; set; }
        public int OwnerId { get; set; }
        /// <summary>The user is for the signed-in user (else for OwnerId, picked by UserName).</summary>
        public bool CreateForMe { get; set; }
        public string UserName { get; set; }
        public string Provider { get; set; }
        public int ServerRoleId { get; set; }
        public string InstanceName { get; set; }
        [Required(ErrorMessage = "Enter the user name.")]
        public string DatabaseUserName { get; set; }
        [Required(ErrorMessage = "Enter the password."), DataType(DataType.Password)]
        public string Password { get; set; }
        [DataType(DataType.Password), System.ComponentModel.DataAnnotations.Compare("Password", ErrorMessage = "The passwords do not match.")]
        public string ConfirmPassword { get; set; }
        /// <summary>The databases that the form lists (or that were ticked) by name.</summary>
        public List<string> DatabaseList { get; set; }
        public string OwnerName { get; set; }
    }

    /// <summary>One page of the database users grid.</summary>
    public class DatabaseUsersModel
    {
        public List<DatabaseUserModel> DatabaseUsers { get; set; }
        public int CurrentPage { get; set; }
        public int TotalRecords { get; set; }
        public int PageSize { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }

    /// <summary>A task run on a database (backup, shrink); also a row of its action history.</summary>
    public class DatabaseTaskModel
    {
        public int DatabaseTaskId { get; set; }
        public int DatabaseId { get; set; }
        public string TaskName { get; set; }
        /// <summary>yyyy-MM-dd HH:mm, so that it sorts as text.</summary>
        public string ScheduledDate { get; set; }
        /// <summary>The outcome as the grid shows it (HTML-safe text).</summary>
        public string TaskDisplayName { get; set; }
    }

    /// <summary>A database's action history.</summary>
    public class DatabaseTasksModel
    {
        public int DatabaseId { get; set; }
        public List<DatabaseTaskModel> DatabaseTasks { get; set; }
        public int CurrentPage { get; set; }
        public string SortBy { get; set; }
        public string SortOrder { get; set; }
    }

    /// <summary>The import of databases that the servers hold and the panel does not list: the owner, then the found ones.</summary>
    public class ImportDatabaseModel : TemplateModel
    {
        public int OwnerId { get; set; }
        public string UserName { get; set; }
        /// <summary>The found databases, as ServerRoleId|InstanceName|DatabaseName keys with their text.</summary>
        public List<SelectListItem> Databases { get; set; }
    }
}
