using System;
using System.Configuration;
using System.IO;
using System.Web.Hosting;
using Newtonsoft.Json;

namespace BRARENEX.Web.DAL
{
    /// <summary>
    /// The panel's records, kept in one JSON data file (the DataFile setting of Web.config).
    /// Every call reads the file afresh; a write reads, changes and saves it under one lock.
    /// </summary>
    public static class DataStore
    {
        private static readonly object FileLock = new object();

        public static string DataFilePath
        {
            get { return HostingEnvironment.MapPath(ConfigurationManager.AppSettings["DataFile"]); }
        }

        public static T Read<T>(Func<PanelData, T> query)
        {
            lock (FileLock)
            {
                return query(Load());
            }
        }

        public static T Write<T>(Func<PanelData, T> change)
        {
            lock (FileLock)
            {
                PanelData data = Load();
                T result = change(data);
                File.WriteAllText(DataFilePath, JsonConvert.SerializeObject(data, Formatting.Indented));
                return result;
            }
        }

        private static PanelData Load()
        {
            return JsonConvert.DeserializeObject<PanelData>(File.ReadAllText(DataFilePath));
        }
    }
}
