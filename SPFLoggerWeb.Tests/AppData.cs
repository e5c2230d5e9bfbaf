using System;
using System.Configuration;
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
            string app = AppDomain.CurrentDomain.BaseDirectory;
            while (!System.IO.Directory.Exists(Path.Combine(app, "002_SPFLoggerWeb")))
            {
                app = Path.GetDirectoryName(app.TrimEnd(Path.DirectorySeparatorChar));
            }

            using (DbConnection connection = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + Path.Combine(this.Directory, databaseFile);
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(app, "002_SPFLoggerWeb", "App_Data", script));
                    command.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            System.IO.Directory.Delete(this.Directory, true);
        }
    }
}
