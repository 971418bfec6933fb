using System.Collections.Specialized;
using Core;

namespace Web
{
    /// <summary>
    /// A grid's query string: the search fields of the setting's Where, sort, order, page and rows.
    /// </summary>
    public class ReqWrapperQuery : ReqWrapperBase
    {
        private readonly NameValueCollection _query;

        public ReqWrapperQuery(NameValueCollection query) : base(null, OperateType.Select)
        {
            _query = query;
        }

        /// <summary>
        /// This hides the base ToParam rather than overriding it, so a call made through a
        /// ReqWrapperBase reference gets the base version.
        /// </summary>
        public new ParamQuery ToParam(string xml)
        {
            var setting = LoadFromXml<SqlSetting>(GetXml(xml));
            var param = new ParamQuery
            {
                Select = setting.Select,
                From = setting.From,
                SortName = string.IsNullOrEmpty(_query["sort"]) ? setting.DefaultSortName : _query["sort"],
                SortOrder = string.IsNullOrEmpty(_query["order"]) ? setting.DefaultSortOrder : _query["order"]
            };
            foreach (var field in setting.Where.Fields)
            {
                // A search field that is missing or empty in the query string adds no condition.
                if (!string.IsNullOrEmpty(_query[field.Name]))
                    param.AddWhere(SqlCondition.GetSql(field.Cp, field.Name, _query[field.Name]));
            }
            int number;
            // A page or rows value that is not an integer leaves ParamQuery's own default in
            // place.
            if (int.TryParse(_query["page"], out number)) param.PageNumber = number;
            if (int.TryParse(_query["rows"], out number)) param.PageSize = number;
            return param;
        }
    }
}
