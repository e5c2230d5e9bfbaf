using System;
using System.Data.Common;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SPF_Logger.Web.Tests
{
    /// <summary>
    /// A fresh |DataDirectory| in a temporary folder, with SQLite databases made from the web
    /// part's App_Data scripts.
    /// </summary>
    internal sealed class AppData : IDisposable
    {
        /// <summary>
        /// The web part's folder, which holds its Web.config and App_Data scripts.
        /// </summary>
        private static readonly string WebPart = FindWebPart();

        /// <summary>
        /// Lays out this domain as ASP.NET's hosting does for the web part, so that System.Web reads
        /// the web part's Web.config.
        /// </summary>
        static AppData()
        {
            AppDomain.CurrentDomain.SetData(".appPath", WebPart + Path.DirectorySeparatorChar);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        }

        public AppData()
        {
            this.Directory = Path.Combine(Path.GetTempPath(), "SPFLoggerWeb.Tests-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(this.Directory);
            AppDomain.CurrentDomain.SetData("DataDirectory", this.Directory);
        }

        public string Directory { get; private set; }

        /// <summary>
        /// Makes the database file from App_Data/script of the web part.
        /// </summary>
        public void Create(string databaseFile, string script)
        {
            using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + Path.Combine(this.Directory, databaseFile);
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(WebPart, "App_Data", script));
                    command.ExecuteNonQuery();
                }
            }
        }

        private static string FindWebPart()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.Directory.Exists(Path.Combine(folder, "SPFLoggerWeb")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(folder, "SPFLoggerWeb");
        }

        public void Dispose()
        {
            System.IO.Directory.Delete(this.Directory, true);
        }
    }
}
