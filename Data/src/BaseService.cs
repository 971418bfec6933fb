/*
 * Generic table access over FluentData, where each subclass fixes T to a model type and inherits
 * its reads and writes. Every method finds its table through TableName and runs on the lazily
 * created Db context. Reads build SQL from ParamQuery text, while writes take column/value pairs
 * from ParamBase. The write methods also accept another context, so Edit can run them inside one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentData;
using Model;
using System.Reflection;
using Core;

namespace Data
{
    public class BaseService<T>
    {
        private IDbContext _Db;
        /// <summary>  
        /// 当前数据操作对象  
        /// 相当于原来的 XXEntities  
        /// </summary>  
        public IDbContext Db
        {
            get
            {
                // Created on first access from the "DefaultConnection" connection string with the
                // SQL Server provider, and each service instance keeps its own context.
                if (_Db == null)
                    _Db = new DbContext()
                        .ConnectionStringName("DefaultConnection", new SqlServerProvider());
                // Set on every access, so result columns with no matching property on T are
                // skipped rather than failing the mapping.
                _Db.IgnoreIfAutoMapFails(true);
                return _Db;
            }
        }

        public T GetModel(ParamQuery pq)
        {
            // pq.Where is inserted as given, so for sys_user with Where "ID=1" this builds "Select
            // sys_user.* From sys_user Where ID=1".
            string sql = string.Format("Select {0}.* From {0} Where {1}", TableName, pq.Where);
            
            T item = Db.Sql(sql).QuerySingle<T>();

            return item;
        }

        public List<T> GetModels(ParamQuery pq=null)
        {
            // A null pq returns the whole table with no filter.
            string sql = string.Format("Select {0}.* From {0} {1}",TableName,pq==null?"":" Where "+ pq.Where);
            if (pq != null && !string.IsNullOrEmpty((pq.OrderBy ?? "").Trim()))
            {
                sql = string.Format("{0} Order By {1}", sql ,pq.OrderBy);
            }
            List<T> items = Db.Sql(sql).QueryMany<T>();

            return items;
        }

        /// <summary>
        /// 获取动态数据
        /// </summary>
        public List<dynamic> GetDynamicList()
        {
            string sql = string.Format("Select {0}.* From {0} Where {1}", TableName, " 1=1 ");

            List<dynamic> items = Db.Sql(sql).QueryMany<dynamic>();
            return items;
        }

        /// <summary>
        /// 获取动态数据
        /// </summary>
        public dynamic GetDynamicList(ParamQuery pq)
        {
            // Blank parts are filled in on the caller's own pq, so with nothing set it selects
            // every column of TableName under the always-true filter 1=1.
            if((pq.Select??"").Trim()=="")pq.Select="*";
            if((pq.From??"").Trim()=="")pq.From=TableName;
            if((pq.Where??"").Trim()=="")pq.Where=" 1=1 ";
            
            var builder = Db.Select<dynamic>(pq.Select).From(pq.From).Where(pq.Where);
            if (!string.IsNullOrEmpty((pq.OrderBy ?? "").Trim()))
            {
                builder.OrderBy(pq.OrderBy);
            }           
            var items = builder.QueryMany();
            // Wrapped in an object with a data property.
            return new { data = items };
        }

        /// <summary>
        /// 获取分页数据
        /// </summary>
        public dynamic GetDynamicListWithPaging(ParamQuery pq)
        {
            // Unlike GetDynamicList, no defaults are filled in here, so the caller must set
            // Select, From, Where and OrderBy.
            List<dynamic> items =
                Db.Select<dynamic>(pq.Select)
                .From(pq.From)
                .Where(pq.Where)
                .OrderBy(pq.OrderBy)
                .Paging(pq.PageNumber, pq.PageSize)
                .QueryMany();

            // Uses the same From and Where without paging, so totalRecords counts every matching
            // row, not just the current page.
            int totalCount = Db.Select<Int32>("Count(0)")
                .From(pq.From)
                .Where(pq.Where)
                .QuerySingle();

            return new { data = items, totalRecords = totalCount };
        }        

        /// <summary>
        /// 数据库表名
        /// </summary>
        public string TableName
        {
            get
            {
                string tableName="";
                // Reads a field named TableName on T with a null target, so only a static field
                // can supply the name; appending "" turns a null value into an empty string.
                FieldInfo fi=typeof(T).GetField("TableName");//反射获取表名 
                if(fi!=null)tableName=fi.GetValue(null)+"";
                
                // Without such a field, or with an empty value, the type name is used, so sys_user
                // maps to the table sys_user.
                if (string.IsNullOrEmpty(tableName)) tableName = typeof(T).Name;//默认表名
                return   tableName;
            }
        }

        /// <summary>
        /// 增加一条数据  (推荐使用，可选择非事务性)
        /// </summary>
        public int Insert(ParamBase param)
        {
            return Insert(param,null);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(ParamBase param, IDbContext db)
        {
            if (string.IsNullOrEmpty(param.Table)) param.Table = TableName;//默认表
            // A null context falls back to Db, where each call runs on its own; Edit passes its
            // transaction context here instead.
            if (db == null) db = Db;
            var ib = db.Insert(param.Table);
            // Pairs with an empty name or an empty value are skipped, so an empty string is never
            // written as a column value.
            param.FieldInserts.ForEach(x => {
                if (!string.IsNullOrEmpty(x.Name) && !string.IsNullOrEmpty(x.Value)) ib.Column(x.Name, x.Value);
            });//插入
            return ib.Execute();
        }

        /// <summary>
        /// 更新一条数据 (推荐使用)
        /// </summary>
        public int Update(ParamBase param)
        {
            return Update(param, null);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ParamBase param, IDbContext db)
        {
            if (string.IsNullOrEmpty(param.Table)) param.Table = TableName;//默认表

            if (db == null) db = Db;
            
            var updateBuilder = db.Update(param.Table);
            param.FieldUpdates.ForEach(x => { if (!string.IsNullOrEmpty(x.Name) && !string.IsNullOrEmpty(x.Value)) updateBuilder.Column(x.Name, x.Value); });//更新字段 
            // Every where pair is applied without the empty-value check used for the update
            // columns.
            param.FieldWheres.ForEach(x => { updateBuilder.Where(x.Name, x.Value); });//Where

            return updateBuilder.Execute();
        }

        /// <summary>
        /// 删除一条数据 (推荐使用)
        /// </summary>
        public int Delete(ParamBase param)
        {
            return Delete(param,null);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ParamBase param, IDbContext db)
        {
            if (string.IsNullOrEmpty(param.Table)) param.Table = TableName;//默认表
            
            if (db == null) db = Db;

            var delBuilder = db.Delete(param.Table);
            param.FieldWheres.ForEach(x => delBuilder.Where(x.Name, x.Value));//Delete   
            
            return delBuilder.Execute();
        }

        /// <summary>
        ///  处理数据(增/改/删) (事务性动作 全部成功或全部失败)
        /// </summary>
        public bool Edit(List<ParamBase> paramList)
        {
            // All operations share one transaction context, and an exception leaves the block
            // before Commit. Items whose Operator matches no case are ignored.
            using (var tran = Db.UseTransaction(true))
            {
                foreach (var param in paramList)
                {
                    switch (param.Operator)
                    {
                        case OperateType.Insert:
                            Insert(param,tran);
                            break;
                        case OperateType.Update:
                            Update(param, tran);
                            break;
                        case OperateType.Delete:
                            Delete(param, tran);
                            break;
                    }
                }
                tran.Commit();
            }
            // Returns true only after Commit has run; failures come back as exceptions, not as
            // false.
            return true;
        }
    }
}
