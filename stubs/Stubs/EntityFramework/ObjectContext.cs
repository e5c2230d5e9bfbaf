// Stand-in for Entity Framework 4's object context (System.Data.Objects), which has no store
// provider for any database that runs here. Only the members that the model and its domain
// service call are here. A query over a set reads its table from the store when it runs, and then
// runs as LINQ to Objects.
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace System.Data.Objects
{
    /// <summary>
    /// An object context over the store that its entity connection names.
    /// </summary>
    public class ObjectContext : IDisposable
    {
        /// <summary>
        /// Takes an entity connection string, or "name=X" for connection string X of the
        /// configuration.
        /// </summary>
        public ObjectContext(string connectionString, string defaultContainerName)
            : this(new EntityConnection(ResolveConnectionString(connectionString)), defaultContainerName)
        {
        }

        public ObjectContext(EntityConnection connection, string defaultContainerName)
        {
            this.Connection = connection;
            this.ContextOptions = new ObjectContextOptions();
        }

        public EntityConnection Connection { get; private set; }

        public ObjectContextOptions ContextOptions { get; private set; }

        public ObjectSet<TEntity> CreateObjectSet<TEntity>(string entitySetName) where TEntity : class
        {
            return new ObjectSet<TEntity>(this);
        }

        /// <summary>
        /// Writes the entity's row to its table in the store.
        /// </summary>
        public void AddObject(string entitySetName, object entity)
        {
            PropertyInfo[] columns = ScalarProperties(entity.GetType());
            using (DbConnection connection = this.Connection.OpenStoreConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                var names = new List<string>();
                var parameters = new List<string>();
                foreach (PropertyInfo column in columns)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + parameters.Count;
                    parameter.Value = ToStore(column.GetValue(entity, null));
                    command.Parameters.Add(parameter);
                    names.Add("\"" + column.Name + "\"");
                    parameters.Add(parameter.ParameterName);
                }
                command.CommandText = string.Format("INSERT INTO \"{0}\" ({1}) VALUES ({2})", TableName(entity.GetType()), string.Join(", ", names), string.Join(", ", parameters));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads every row of the table of TEntity from the store.
        /// </summary>
        internal List<TEntity> ReadRows<TEntity>() where TEntity : class
        {
            var rows = new List<TEntity>();
            var columns = ScalarProperties(typeof(TEntity)).ToDictionary(p => p.Name, StringComparer.OrdinalIgnoreCase);
            using (DbConnection connection = this.Connection.OpenStoreConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = string.Format("SELECT * FROM \"{0}\"", TableName(typeof(TEntity)));
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TEntity row = Activator.CreateInstance<TEntity>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            PropertyInfo column;
                            if (columns.TryGetValue(reader.GetName(i), out column))
                            {
                                column.SetValue(row, FromStore(reader.GetValue(i), column.PropertyType), null);
                            }
                        }
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Each read and write opens and closes its own store connection, so nothing stays open.
        /// </summary>
        public void Dispose()
        {
        }

        private static string ResolveConnectionString(string connectionString)
        {
            const string prefix = "name=";
            string text = connectionString.Trim();
            if (!text.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return connectionString;
            }

            string name = text.Substring(prefix.Length).Trim();
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
            {
                throw new ArgumentException("The named connection '" + name + "' is not in the configuration.");
            }
            return settings.ConnectionString;
        }

        private static string TableName(Type entityType)
        {
            return ((EdmEntityTypeAttribute)Attribute.GetCustomAttribute(entityType, typeof(EdmEntityTypeAttribute))).Name;
        }

        private static PropertyInfo[] ScalarProperties(Type entityType)
        {
            return entityType.GetProperties().Where(p => Attribute.IsDefined(p, typeof(EdmScalarPropertyAttribute))).ToArray();
        }

        /// <summary>
        /// Guids and times are kept as text, so the store reads the same with any client.
        /// </summary>
        private static object ToStore(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is Guid)
            {
                return value.ToString();
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            }
            return value;
        }

        private static object FromStore(object value, Type propertyType)
        {
            if (value == null || value is DBNull)
            {
                return null;
            }

            Type type = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
            if (type == typeof(Guid))
            {
                return value is Guid ? value : value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
            }
            if (type == typeof(DateTime))
            {
                return value is DateTime ? value : DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }

    public sealed class ObjectContextOptions
    {
        public bool LazyLoadingEnabled { get; set; }
    }

    /// <summary>
    /// The rows of one entity set. A query over the set reads them from the store when it runs,
    /// and then runs as LINQ to Objects.
    /// </summary>
    public class ObjectSet<TEntity> : IQueryable<TEntity>, IObjectSetRows where TEntity : class
    {
        private readonly ObjectContext _context;
        private IQueryable<TEntity> _rows;

        internal ObjectSet(ObjectContext context)
        {
            this._context = context;
            this.Expression = Expression.Constant(this);
            this.Provider = new StoreQueryProvider();
        }

        private IQueryable<TEntity> Rows
        {
            get
            {
                if (this._rows == null)
                {
                    this._rows = this._context.ReadRows<TEntity>().AsQueryable();
                }
                return this._rows;
            }
        }

        public Type ElementType
        {
            get { return typeof(TEntity); }
        }

        public Expression Expression { get; private set; }

        public IQueryProvider Provider { get; private set; }

        IQueryable IObjectSetRows.Rows
        {
            get { return this.Rows; }
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return this.Rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    internal interface IObjectSetRows
    {
        IQueryable Rows { get; }
    }

    /// <summary>
    /// Runs a query over object sets as LINQ to Objects over their rows. As in a store query, a
    /// string test such as Contains on a null column is false rather than an error.
    /// </summary>
    internal sealed class StoreQueryProvider : ExpressionVisitor, IQueryProvider
    {
        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new StoreQuery<TElement>(this, expression);
        }

        public IQueryable CreateQuery(Expression expression)
        {
            throw new NotSupportedException();
        }

        public TResult Execute<TResult>(Expression expression)
        {
            return Expression.Lambda<Func<TResult>>(this.Visit(expression)).Compile()();
        }

        public object Execute(Expression expression)
        {
            throw new NotSupportedException();
        }

        protected override Expression VisitConstant(ConstantExpression node)
        {
            var set = node.Value as IObjectSetRows;
            return set == null ? node : Expression.Constant(set.Rows);
        }

        protected override Expression VisitMethodCall(MethodCallExpression node)
        {
            Expression call = base.VisitMethodCall(node);
            if (node.Object == null || node.Object.Type != typeof(string) || node.Type != typeof(bool))
            {
                return call;
            }
            return Expression.AndAlso(Expression.NotEqual(((MethodCallExpression)call).Object, Expression.Constant(null, typeof(string))), call);
        }
    }

    internal sealed class StoreQuery<TElement> : IOrderedQueryable<TElement>
    {
        public StoreQuery(StoreQueryProvider provider, Expression expression)
        {
            this.Provider = provider;
            this.Expression = expression;
        }

        public Type ElementType
        {
            get { return typeof(TElement); }
        }

        public Expression Expression { get; private set; }

        public IQueryProvider Provider { get; private set; }

        public IEnumerator<TElement> GetEnumerator()
        {
            return this.Provider.Execute<IEnumerable<TElement>>(this.Expression).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// Canonical functions that a query may call.
    /// </summary>
    public static class EntityFunctions
    {
        /// <summary>
        /// The date part of the value, its time of day set to midnight.
        /// </summary>
        public static DateTime? TruncateTime(DateTime? dateValue)
        {
            return dateValue.HasValue ? dateValue.Value.Date : (DateTime?)null;
        }
    }
}
