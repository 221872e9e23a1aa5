// STAND-IN for the database servers' side (SQL Server and MySQL instances: their databases, logins and grants),
// reached in the real panel through the agent on each server. Their state is kept with the rest of the servers'
// state (servers.json); the commands change it there.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Stubs
{
    public partial class ServerState
    {
        public List<DbInstance> DbInstances { get; set; }

        /// <summary>The instance of a provider (mssql, mysql) on this server; an unknown one is an error.</summary>
        public DbInstance Instance(string provider, string name)
        {
            DbInstance instance = (DbInstances ?? new List<DbInstance>()).FirstOrDefault(i => i.Provider == provider && i.InstanceName == name);
            if (instance == null) throw new InvalidOperationException("No " + provider + " instance " + name + " on " + ServerIp + ".");
            return instance;
        }
    }

    public class DbInstance
    {
        public string InstanceName { get; set; }
        public string Provider { get; set; }
        public List<ServerDatabase> Databases { get; set; }
        public List<DbLogin> Logins { get; set; }

        public ServerDatabase Database(string name)
        {
            ServerDatabase database = Databases.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            if (database == null) throw new InvalidOperationException("No database " + name + " on " + InstanceName + ".");
            return database;
        }

        public bool Exists(string name)
        {
            return Databases.Any(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void CreateDatabase(string name, int? dataFileSize, int? logFileSize)
        {
            if (Exists(name)) throw new InvalidOperationException("A database " + name + " already exists on " + InstanceName + ".");
            Databases.Add(new ServerDatabase { Name = name, SizeMB = 1, UsedMB = 1, DataFileSize = dataFileSize, LogFileSize = logFileSize, Backups = new List<string>() });
        }

        public void DropDatabase(string name)
        {
            Databases.Remove(Database(name));
            Logins.ForEach(l => l.Databases.RemoveAll(d => string.Equals(d, name, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>Writes a backup file of the database and answers its name.</summary>
        public string Backup(string name, DateTime now)
        {
            ServerDatabase database = Database(name);
            string file = database.Name + "_" + now.ToString("yyyyMMddHHmmss") + (Provider == "mssql" ? ".bak" : ".sql");
            database.Backups.Add(file);
            return file;
        }

        /// <summary>Gives the database's free space back: its size becomes what it uses (SQL Server only).</summary>
        public void Shrink(string name)
        {
            if (Provider != "mssql") throw new InvalidOperationException("Only SQL Server databases shrink.");
            ServerDatabase database = Database(name);
            database.SizeMB = database.UsedMB;
        }

        /// <summary>Caps the data and log files (MB; null is unlimited). A cap below what the data uses is refused.</summary>
        public void SetSizes(string name, int? dataFileSize, int? logFileSize)
        {
            ServerDatabase database = Database(name);
            if (dataFileSize < database.UsedMB) throw new InvalidOperationException(name + " uses " + database.UsedMB + " MB, more than " + dataFileSize + " MB.");
            database.DataFileSize = dataFileSize;
            database.LogFileSize = logFileSize;
        }

        public DbLogin Login(string name)
        {
            DbLogin login = Logins.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
            if (login == null) throw new InvalidOperationException("No login " + name + " on " + InstanceName + ".");
            return login;
        }

        public void CreateLogin(string name, string password)
        {
            if (Logins.Any(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException("A login " + name + " already exists on " + InstanceName + ".");
            }
            Logins.Add(new DbLogin { Name = name, Password = password, Databases = new List<string>() });
        }

        /// <summary>Lets a login use a database.</summary>
        public void Grant(string login, string database)
        {
            DbLogin user = Login(login);
            string name = Database(database).Name;
            if (!user.Databases.Contains(name)) user.Databases.Add(name);
        }
    }

    public class ServerDatabase
    {
        public string Name { get; set; }
        /// <summary>The files' size and what the data uses of it, in MB.</summary>
        public int SizeMB { get; set; }
        public int UsedMB { get; set; }
        public int? DataFileSize { get; set; }
        public int? LogFileSize { get; set; }
        public List<string> Backups { get; set; }
    }

    public class DbLogin
    {
        public string Name { get; set; }
        public string Password { get; set; }
        /// <summary>The databases granted to the login.</summary>
        public List<string> Databases { get; set; }
    }
}
