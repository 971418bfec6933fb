/*
 * Turns JSON request bodies into ParamBase objects that describe table operations, guided by a
 * SqlSetting read from XML. ReqWrapperBase copies every JSON property into FieldAlls, then filters
 * that list into insert, update and where fields according to the setting and the operation type.
 * ReqWrapperMasterDetailBase takes a body with a "master" object and a "detail" array and returns
 * the master param first, followed by one param per detail row. Dependency values read from the
 * master are stored on the child settings first and then copied into every detail row, so the
 * master must be built before the details.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;
using System.Text;

namespace Web
{
    public class ReqWrapperMasterDetailBase
    {
        /// <summary>
        /// Holds a "master" object and a "detail" array; each detail entry carries a "name" plus
        /// optional "inserted", "updated" and "deleted" arrays of row objects.
        /// </summary>
        protected JObject _data;
        protected OperateType _operateType;

        /// <summary>
        /// Always deserializes the text as SqlSetting and then casts it to T, so the cast throws
        /// for any T that SqlSetting cannot be cast to; the text must be XML content, not a file
        /// name.
        /// </summary>
        protected T LoadFromXml<T>(string xml, dynamic data = null)
        {
            var serializer = new XmlSerializer(typeof(SqlSetting));
            byte[] byteArray = Encoding.UTF8.GetBytes(xml);
            MemoryStream ms = new MemoryStream(byteArray, 0, byteArray.Length);
            var result = serializer.Deserialize(ms);
            return (T)result;
        }

        public ReqWrapperMasterDetailBase(JObject data, OperateType operateType)
        {
            _data = data;
            _operateType = operateType;
        }

        /// <summary>
        /// Order matters: GetMaster writes the dependency values onto the child settings, and
        /// GetDetails reads them when it fills the rows. The master ends up at index 0.
        /// </summary>
        public virtual List<ParamBase> ToParams(string xml)
        {
            var sqlSetting = LoadFromXml<SqlSetting>(xml);
            var masterParam = GetMaster(sqlSetting);
            masterParam.Operator = _operateType;
            var detailParams = GetDetails(sqlSetting);
            detailParams.Insert(0, masterParam);
            return detailParams;
        }

        protected ParamBase GetMaster(SqlSetting setting)
        {
            // For each child setting, every dependency gets its Value from the master field named
            // by DependencyName, as a string; a missing master field gives an empty string.
            var masterParam = new ReqWrapperBase((JObject) _data["master"], _operateType).ToParam(setting);
            foreach (var childSet in setting.Children)
            {
                if (childSet.Dependency != null && childSet.Dependency.Count > 0)
                {
                    childSet.Dependency.ForEach(x =>
                    { x.Value = _data["master"][x.DependencyName] + ""; });
                }
            }
            return masterParam;
        }

        protected List<ParamBase> GetDetails(SqlSetting setting)
        {
            var detailParams = new List<ParamBase>();
            // Each element of "detail" must be a JSON object, or the cast throws.
            var dataAll =
                _data["detail"].Select(x => (JObject) x).ToList();


            JArray dataArray = null;
            foreach (var sqlSetting in setting.Children)
            {
                // Matches the entry's "name" to the trimmed JsonName; a child setting with no
                // matching entry adds nothing, and when two entries share a name only the first is
                // used.
                var data = dataAll.FirstOrDefault(x => x["name"] + "" == sqlSetting.JsonName.Trim());
                if (data == null)
                    continue;

                // Within one child setting, rows are added inserts first, then updates, then
                // deletes; an absent or empty array adds nothing.
                if (data["inserted"] != null && data["inserted"].HasValues)
                {
                    dataArray = data["inserted"] as JArray;
                    PopulateParaList(sqlSetting, detailParams, dataArray, OperateType.Insert);
                }

                if (data["updated"] != null && data["updated"].HasValues)
                {
                    dataArray = data["updated"] as JArray;
                    PopulateParaList(sqlSetting, detailParams, dataArray, OperateType.Update);
                }

                if (data["deleted"] != null && data["deleted"].HasValues)
                {
                    dataArray = data["deleted"] as JArray;
                    PopulateParaList(sqlSetting, detailParams, dataArray, OperateType.Delete);
                }
            }
            return detailParams;

        }

        /// <summary>
        /// For each row, dependency fields missing from the JSON are added with the dependency
        /// value, so they appear in FieldAlls. After conversion, the dependency field in FieldAlls
        /// is overwritten with that value as well, so the master's value wins even over one sent in
        /// the row: with master key "A1", a row that sends "B2" is saved with "A1". The other field
        /// lists share these Field objects, so they see the change too.
        /// </summary>
        void PopulateParaList(SqlSetting setting, List<ParamBase> paramList, JArray dataArray, OperateType type)
        {
            dataArray.ToList().ForEach(x =>
            {
                var param = new ParamBase();
                setting.Dependency?.ForEach(o => { if (x[o.Name] == null) x[o.Name] = o.Value; });
                switch (type)
                {
                    case OperateType.Insert:
                        param = new ReqWrapperInsert((JObject) x).ToParam(setting);
                        break;
                    case OperateType.Update:
                        param = new ReqWrapperUpdate((JObject) x).ToParam(setting);
                        break;
                    case OperateType.Delete:
                        param = new ReqWrapperDelete((JObject) x).ToParam(setting);
                        break;
                }

                if (setting.Dependency != null && setting.Dependency.Count > 0)
                {
                    setting.Dependency.ForEach(o =>
                    {
                        param.FieldAlls.FirstOrDefault(m => m.Name == o.Name).Value = o.Value;
                    });
                }
                paramList.Add(param);
            });
        }
    }

    /// <summary>
    /// Fixes the operation of the master param to Insert; detail rows still use the type of the
    /// array they came from.
    /// </summary>
    public class ReqWrapperMasterDetailInsert : ReqWrapperMasterDetailBase
    {
        public ReqWrapperMasterDetailInsert(JObject jobj)
            : base(jobj, OperateType.Insert)
        {
        }

    }

    public class ReqWrapperMasterDetailUpdate : ReqWrapperMasterDetailBase
    {
        public ReqWrapperMasterDetailUpdate(JObject jobj)
            : base(jobj, OperateType.Update)
        {
        }

    }

    public class ReqWrapperBase
    {
        /// <summary>
        /// A flat JSON object whose property names are matched against the field names in the
        /// setting.
        /// </summary>
        protected JObject _data;


        protected virtual OperateType OperateType { get; set; }
        protected T LoadFromXml<T>(string xml, dynamic data = null)
        {
            var serializer = new XmlSerializer(typeof(SqlSetting));
            byte[] byteArray = Encoding.UTF8.GetBytes(xml);
            MemoryStream ms = new MemoryStream(byteArray, 0, byteArray.Length);
            var result = serializer.Deserialize(ms);
            return (T)result;
        }




        public ReqWrapperBase(JObject data, OperateType operateType)
        {
            _data = data;
            OperateType = operateType;
        }




        /// <summary>
        /// Accepts either a name ending in .xml, which is read from ~/SqlSettings, or the XML text
        /// itself.
        /// </summary>
        public ParamBase ToParam(string xml)
        {
            xml = GetXml(xml);
            var setting = LoadFromXml<SqlSetting>(xml);
            var param = new ParamBase { Table = setting.Table, Operator = OperateType };
            

            PopulateParam(param, setting);
            return param;
        }

        public ParamBase ToParam(SqlSetting setting)
        {
            var param = new ParamBase { Table = setting.Table, Operator = OperateType };

            PopulateParam(param, setting);
            return param;
        }

        /// <summary>
        /// The suffix check ignores case, so "UnitM.XML" is also read as a file. Building the path
        /// needs HttpContext.Current, so this depends on a live request.
        /// </summary>
        protected virtual string GetXml(string xml)
        {
            if (xml.EndsWith(".xml", System.StringComparison.InvariantCultureIgnoreCase))
            {
                var filePath = System.Web.HttpContext.Current.Server.MapPath("~/SqlSettings/" + xml);
                using (var reader = new StreamReader(filePath))
                    return reader.ReadToEnd();
            }
            return xml;
        }

        /// <summary>
        /// Every JSON property becomes a Field holding its value's string form; all later lists are
        /// filtered from FieldAlls, so only fields present in the request can ever be inserted,
        /// updated or used in a where clause.
        /// </summary>
        protected void PopulateParam(ParamBase param, SqlSetting setting)
        {


            //set the field all
            param.FieldAlls = _data.Properties().Select(x => new Core.Field { Name = x.Name, Value = x.Value + "" }).ToList();
            //set the insert fields
            if (setting.FieldInserts != null && setting.FieldInserts.Count > 0)
            {
                // When any listed insert field is not ignored, the list acts as a whitelist: with
                // {A ignored, B}, only B is kept. When every entry is ignored, it acts as a
                // blacklist and all other fields are kept.
                if (setting.FieldInserts.Any(x => !x.IsIgnore))
                {//for only part of the fields are inserted 
                    param.FieldInserts =
                        param.FieldAlls.Where(
                            x =>
                                setting.FieldInserts.Any(o => o.Name == x.Name && !o.IsIgnore)).ToList();
                }
                else
                {// for only part of the fields are not inserted 
                    param.FieldInserts =
                        param.FieldAlls.Where(x => !setting.FieldInserts.Any(o => o.Name == x.Name && o.IsIgnore)).ToList();
                }
            }
            else
            {
                //not define the insert fields, all the data will be inserted 
                param.FieldInserts = param.FieldAlls;
            }

            //#TAG, the sql node has defined the update field,but part of the fields are not needed,then part of the data will be updated  
            if (setting.FieldUpdates != null && setting.FieldUpdates.Count > 0)
            {
                // Uses the same whitelist and blacklist rule as inserts. In blacklist mode, fields
                // named in Where are kept even when marked ignored; with no update list at all,
                // every field except the Where fields is updated.
                if (setting.FieldUpdates.Any(x => !x.IsIgnore))
                    param.FieldUpdates =
                        param.FieldAlls.Where(x => setting.FieldUpdates.Any(o => o.Name == x.Name && !o.IsIgnore)).ToList();
                else
                {
                    param.FieldUpdates =
                        param.FieldAlls.Where(
                            x =>
                                !setting.FieldUpdates.Any(o => o.Name == x.Name && o.IsIgnore) ||
                                setting.Where.Fields.Any(m => m.Name == x.Name)).ToList();
                }
            }
            else
            {
                //all the fields except the where fields should be updated 
                param.FieldUpdates =
                    param.FieldAlls.Where(x => !setting.Where.Fields.Any(m => m.Name == x.Name)).ToList();
            }


            //#TAG, the update, the part of the field will be part of the where clause 

            if (OperateType == OperateType.Update)
            {
                // Updates take their key from WhereUpdate, deletes from WhereDelete, and any other
                // type, such as insert, from Where. A key field the JSON lacks is left out, so the
                // where list can be empty.
                param.FieldWheres =
                    param.FieldAlls.Where(o => setting.WhereUpdate.Fields.Any(m => m.Name == o.Name)).ToList();
            }
            else if (OperateType == OperateType.Delete)
            {
                param.FieldWheres =
                 param.FieldAlls.Where(o => setting.WhereDelete.Fields.Any(m => m.Name == o.Name)).ToList();
            }
            else
            {
                param.FieldWheres =
                    param.FieldAlls.Where(o => setting.Where.Fields.Any(m => m.Name == o.Name)).ToList();
            }

        }

    }



}
