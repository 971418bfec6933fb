// Stand-in for FluentData (not served on NuGet) and SQL Server (can't be had here): the calls that
// Data.BaseService and Pelmetra.Models.ServiceBase make, run on MariaDB through MySqlConnector.
// Values go in as parameters; rows map to a model's properties by column name, ignoring case,
// and columns with no property are skipped. A dynamic row is an object whose members are the columns.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using MySqlConnector;

namespace FluentData
{
    public interface IDbProvider
    {
    }

    /// <summary>The provider the callers name; every statement here runs on MariaDB.</summary>
    public class SqlServerProvider : IDbProvider
    {
    }

    public interface IDbContext : IDisposable
    {
        IDbContext ConnectionStringName(string connectionStringName, IDbProvider provider);
        IDbContext IgnoreIfAutoMapFails(bool ignore);
        IDbContext UseTransaction(bool useTransaction);
        void Commit();
        QueryCommand Sql(string sql);
        SelectBuilder<T> Select<T>(string columns);
        StatementBuilder Insert(string table);
        StatementBuilder Update(string table);
        StatementBuilder Delete(string table);
    }

    public class DbContext : IDbContext
    {
        private string _connectionString;
        private bool _ignoreIfAutoMapFails;
        private MySqlConnection _connection;
        private MySqlTransaction _transaction;

        /// <summary>
        /// The provider is ignored here. In FluentData it picks the SQL dialect, so statements that
        /// callers write for SQL Server run unchanged on MariaDB.
        /// </summary>
        public IDbContext ConnectionStringName(string connectionStringName, IDbProvider provider)
        {
            _connectionString = ConfigurationManager.ConnectionStrings[connectionStringName].ConnectionString;
            return this;
        }

        /// <summary>With true, a column whose value does not fit its property's type is skipped instead of failing.</summary>
        public IDbContext IgnoreIfAutoMapFails(bool ignore)
        {
            _ignoreIfAutoMapFails = ignore;
            return this;
        }

        /// <summary>Runs every later call on one connection in one transaction, until Commit or Dispose.</summary>
        public IDbContext UseTransaction(bool useTransaction)
        {
            if (useTransaction && _transaction == null)
            {
                _connection = Open();
                _transaction = _connection.BeginTransaction();
            }
            return this;
        }

        public void Commit()
        {
            _transaction.Commit();
            _transaction = null;
            Dispose();
        }

        /// <summary>Rolls back what was not committed.</summary>
        public void Dispose()
        {
            _transaction?.Rollback();
            _transaction = null;
            _connection?.Dispose();
            _connection = null;
        }

        public QueryCommand Sql(string sql) => new QueryCommand(this, sql);
        public SelectBuilder<T> Select<T>(string columns) => new SelectBuilder<T>(this, columns);
        public StatementBuilder Insert(string table) => new StatementBuilder(this, "INSERT", table);
        public StatementBuilder Update(string table) => new StatementBuilder(this, "UPDATE", table);
        public StatementBuilder Delete(string table) => new StatementBuilder(this, "DELETE", table);

        private MySqlConnection Open()
        {
            var connection = new MySqlConnection(_connectionString);
            connection.Open();
            return connection;
        }

        internal TResult Run<TResult>(string sql, IList<object> values, Func<MySqlCommand, TResult> run)
        {
            var connection = _transaction != null ? _connection : Open();
            try
            {
                using (var command = new MySqlCommand(sql, connection, _transaction))
                {
                    for (int i = 0; i < values.Count; i++)
                        command.Parameters.AddWithValue("@p" + i, values[i]);
                    return run(command);
                }
            }
            finally
            {
                if (_transaction == null) connection.Dispose();
            }
        }

        internal List<T> Query<T>(string sql, IList<object> values)
        {
            return Run(sql, values, command =>
            {
                var items = new List<T>();
                using (var reader = command.ExecuteReader())
                    while (reader.Read()) items.Add(Map<T>(reader));
                return items;
            });
        }

        private T Map<T>(DbDataReader reader)
        {
            var type = typeof(T);
            if (type == typeof(object))
            {
                IDictionary<string, object> row = new ExpandoObject();
                for (int i = 0; i < reader.FieldCount; i++)
                    row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                return (T)row;
            }
            if (type.IsPrimitive || type == typeof(string) || type == typeof(decimal))
                return (T)Convert.ChangeType(reader.GetValue(0), type);

            var item = Activator.CreateInstance<T>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                var property = type.GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || reader.IsDBNull(i)) continue;
                try
                {
                    var propertyType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    property.SetValue(item, Convert.ChangeType(reader.GetValue(i), propertyType));
                }
                catch (Exception) when (_ignoreIfAutoMapFails)
                {
                }
            }
            return item;
        }
    }

    public class QueryCommand
    {
        private readonly DbContext _context;
        private readonly string _sql;

        internal QueryCommand(DbContext context, string sql)
        {
            _context = context;
            _sql = sql;
        }

        public List<T> QueryMany<T>() => _context.Query<T>(_sql, new object[0]);
        public T QuerySingle<T>() => QueryMany<T>().FirstOrDefault();
    }

    public class SelectBuilder<T>
    {
        private readonly DbContext _context;
        private readonly string _columns;
        private string _from, _where, _orderBy;
        private int _page, _pageSize;

        internal SelectBuilder(DbContext context, string columns)
        {
            _context = context;
            _columns = columns;
        }

        public SelectBuilder<T> From(string from) { _from = from; return this; }
        public SelectBuilder<T> Where(string where) { _where = where; return this; }
        public SelectBuilder<T> OrderBy(string orderBy) { _orderBy = orderBy; return this; }
        public SelectBuilder<T> Paging(int page, int pageSize) { _page = page; _pageSize = pageSize; return this; }

        public List<T> QueryMany()
        {
            var sql = "SELECT " + _columns + " FROM " + _from;
            if (!string.IsNullOrWhiteSpace(_where)) sql += " WHERE " + _where;
            if (!string.IsNullOrWhiteSpace(_orderBy)) sql += " ORDER BY " + _orderBy;
            // Paging is LIMIT/OFFSET. FluentData's SQL Server provider builds its own paging SQL
            // instead. Page 0 or below counts as page 1, e.g. page 3 of 10 gives OFFSET 20.
            if (_pageSize > 0) sql += " LIMIT " + _pageSize + " OFFSET " + (Math.Max(_page, 1) - 1) * _pageSize;
            return _context.Query<T>(sql, new object[0]);
        }

        public T QuerySingle() => QueryMany().FirstOrDefault();
    }

    /// <summary>An INSERT, UPDATE or DELETE on one table; Execute gives the rows it touched.</summary>
    public class StatementBuilder
    {
        private readonly DbContext _context;
        private readonly string _kind, _table;
        private readonly List<string> _columns = new List<string>(), _wheres = new List<string>();
        private readonly List<object> _columnValues = new List<object>(), _whereValues = new List<object>();

        internal StatementBuilder(DbContext context, string kind, string table)
        {
            _context = context;
            _kind = kind;
            _table = Quote(table);
        }

        public StatementBuilder Column(string name, object value)
        {
            _columns.Add(Quote(name));
            _columnValues.Add(value);
            return this;
        }

        public StatementBuilder Where(string name, object value)
        {
            _wheres.Add(Quote(name));
            _whereValues.Add(value);
            return this;
        }

        public int Execute()
        {
            int n = 0;
            string sql;
            if (_kind == "INSERT")
                sql = "INSERT INTO " + _table + " (" + string.Join(", ", _columns) + ") VALUES (" + string.Join(", ", _columns.Select(c => "@p" + n++)) + ")";
            else if (_kind == "UPDATE")
                sql = "UPDATE " + _table + " SET " + string.Join(", ", _columns.Select(c => c + " = @p" + n++));
            else
                sql = "DELETE FROM " + _table;
            if (_wheres.Count > 0)
                sql += " WHERE " + string.Join(" AND ", _wheres.Select(w => w + " = @p" + n++));
            return _context.Run(sql, _columnValues.Concat(_whereValues).ToList(), command => command.ExecuteNonQuery());
        }

        private static string Quote(string name) => "`" + name.Trim().Replace("`", "``") + "`";
    }
}
