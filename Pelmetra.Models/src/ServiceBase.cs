/*
 * Generic data-access base for model type T. GetModel builds its select from GetTableName, which
 * reads T's static TableName field and falls back to T's class name when that is empty. Queries
 * run through Context, created on first access.
 */
using FluentData;

namespace Pelmetra.Models
{
    public class ServiceBase<T>
    {
        private IDbContext _context;

        /// <summary>
        /// 获取一条数据
        /// </summary>
        /// <returns></returns>
        public T GetModel()
        {
            // Without a where clause, the database decides which row QuerySingle maps to T.
            return Context.Sql("select * from " + GetTableName()).QuerySingle<T>();
        }

        /// <summary>
        /// 返回表名,如果有静态变更TableName,则使用TableName
        /// </summary>
        /// <returns></returns>
        public string GetTableName()
        {
            // For SysUser the field holds "sys_user", so GetModel runs "select * from sys_user".
            string tableName = typeof(T).GetField("TableName").GetValue(null) + "";
            if (string.IsNullOrEmpty(tableName))
            {
                tableName = typeof(T).Name;
            }
            return tableName;
        }

        /// <summary>
        /// 数据库上下文
        /// </summary>
        public IDbContext Context
        {
            get
            {
                // Each service instance builds one SQL Server context from DefaultConnection and
                // reuses it.
                if (_context == null)
                {
                    _context = new DbContext().ConnectionStringName("DefaultConnection", new SqlServerProvider());
                }
                return _context;
            }
        }

    }
}
