// Stand-in for ASP.NET's SQL profile provider: Mono's own SQLite profile provider cannot save
// (it opens a second connection inside its own write transaction, and SQLite reports the file
// locked). This one keeps each user's property values in the table ProfilePropertyValues of the
// database that its connection string names, opened through DbProviderFactories.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Web.Profile;

namespace SPF_Logger.Stubs.Profile
{
    /// <summary>
    /// A profile provider over a table of (ApplicationName, UserName, PropertyName, PropertyValue).
    /// </summary>
    public class StoreProfileProvider : ProfileProvider
    {
        private ConnectionStringSettings _connection;

        public override string ApplicationName { get; set; }

        /// <summary>
        /// Unlike ASP.NET's SqlProfileProvider, which throws on configuration attributes it does
        /// not recognise, this reads only connectionStringName and applicationName and ignores any
        /// others.
        /// </summary>
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            this._connection = ConfigurationManager.ConnectionStrings[config["connectionStringName"]];
            if (this._connection == null)
            {
                throw new ConfigurationErrorsException("The profile provider's connectionStringName names no connection string.");
            }
            this.ApplicationName = config["applicationName"] ?? "/";
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var stored = new Dictionary<string, object>();
            using (DbConnection connection = this.Open())
            using (DbCommand command = this.Command(connection, "SELECT PropertyName, PropertyValue FROM ProfilePropertyValues WHERE ApplicationName = @ApplicationName AND UserName = @UserName", (string)context["UserName"]))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    stored[reader.GetString(0)] = reader.GetValue(1);
                }
            }

            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(Serializable(property));
                object serialized;
                if (stored.TryGetValue(property.Name, out serialized) && !(serialized is DBNull))
                {
                    value.SerializedValue = serialized;
                    value.Deserialized = false;
                    value.IsDirty = false;
                }
                values.Add(value);
            }
            return values;
        }

        /// <summary>
        /// Only the dirty properties' rows in ProfilePropertyValues are rewritten, one delete and
        /// one insert each in a single transaction. No activity date or user record is kept,
        /// whereas SqlProfileProvider also records the user's last activity.
        /// </summary>
        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            string userName = (string)context["UserName"];
            using (DbConnection connection = this.Open())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                foreach (SettingsPropertyValue value in collection)
                {
                    if (!value.IsDirty)
                    {
                        continue;
                    }

                    using (DbCommand delete = this.Command(connection, "DELETE FROM ProfilePropertyValues WHERE ApplicationName = @ApplicationName AND UserName = @UserName AND PropertyName = @PropertyName", userName))
                    {
                        delete.Transaction = transaction;
                        AddParameter(delete, "@PropertyName", value.Name);
                        delete.ExecuteNonQuery();
                    }
                    using (DbCommand insert = this.Command(connection, "INSERT INTO ProfilePropertyValues (ApplicationName, UserName, PropertyName, PropertyValue) VALUES (@ApplicationName, @UserName, @PropertyName, @PropertyValue)", userName))
                    {
                        insert.Transaction = transaction;
                        AddParameter(insert, "@PropertyName", value.Name);
                        AddParameter(insert, "@PropertyValue", value.SerializedValue ?? DBNull.Value);
                        insert.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// A property left to the provider is kept as a string when its type is a string or a
        /// primitive, else as XML, as the SQL profile provider keeps it.
        /// </summary>
        private static SettingsProperty Serializable(SettingsProperty property)
        {
            if (property.SerializeAs != SettingsSerializeAs.ProviderSpecific)
            {
                return property;
            }

            var copy = new SettingsProperty(property);
            copy.SerializeAs = property.PropertyType == typeof(string) || property.PropertyType.IsPrimitive ? SettingsSerializeAs.String : SettingsSerializeAs.Xml;
            return copy;
        }

        private DbConnection Open()
        {
            DbConnection connection = DbProviderFactories.GetFactory(this._connection.ProviderName).CreateConnection();
            connection.ConnectionString = this._connection.ConnectionString;
            connection.Open();
            return connection;
        }

        private DbCommand Command(DbConnection connection, string sql, string userName)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            AddParameter(command, "@ApplicationName", this.ApplicationName);
            AddParameter(command, "@UserName", userName);
            return command;
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        #region Profile management that nothing here calls

        /// <summary>
        /// Every profile-management operation here throws NotSupportedException, whereas
        /// SqlProfileProvider deletes, counts and pages through the profiles it stores.
        /// </summary>
        public override int DeleteProfiles(ProfileInfoCollection profiles)
        {
            throw new NotSupportedException();
        }

        public override int DeleteProfiles(string[] usernames)
        {
            throw new NotSupportedException();
        }

        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate)
        {
            throw new NotSupportedException();
        }

        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate)
        {
            throw new NotSupportedException();
        }

        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
