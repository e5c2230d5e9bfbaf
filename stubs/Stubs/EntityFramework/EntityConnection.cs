// Stand-in for Entity Framework 4's EntityConnection (System.Data.EntityClient), which has no
// store provider for any database that runs here. It keeps an entity connection string with EF's
// keywords and opens the store it names through DbProviderFactories.
using System.Data.Common;

namespace System.Data.EntityClient
{
    /// <summary>
    /// The connection of an object context: an entity connection string whose "provider" names the
    /// ADO.NET provider and whose "provider connection string" names the store.
    /// </summary>
    public sealed class EntityConnection
    {
        public EntityConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        /// <summary>
        /// The entity connection string. Setting it points every later query at the store it names.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Opens a new connection to the store that the connection string names.
        /// </summary>
        internal DbConnection OpenStoreConnection()
        {
            var builder = new DbConnectionStringBuilder();
            builder.ConnectionString = this.ConnectionString;
            object provider, storeConnectionString;
            if (!builder.TryGetValue("provider", out provider) || !builder.TryGetValue("provider connection string", out storeConnectionString))
            {
                throw new ArgumentException("The entity connection string must name a provider and a provider connection string.");
            }

            DbConnection connection = DbProviderFactories.GetFactory((string)provider).CreateConnection();
            connection.ConnectionString = (string)storeConnectionString;
            connection.Open();
            return connection;
        }
    }
}
