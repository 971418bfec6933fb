/*
 * Builds a single SELECT statement from separate select, from, where and sort parts, each kept in
 * its own StringBuilder that the public string properties replace wholesale. Conditions accumulate
 * through AddWhere, and the where text is kept non-empty by starting it with a "1 = 1" condition.
 * GetSql joins the parts, and the sort column and direction pass through SortField and
 * SortDirection first. Page number and page size are only stored here. OrderBy caches its text on
 * the first read.
 */
using System;
using System.Linq;
using System.Text;
using Utils;

namespace Core
{
    public class ParamQuery
    {
        /// <summary>
        /// The where text starts as " 1 = 1 " so that each clause added by AddWhere can begin with
        /// And.
        /// </summary>
        public ParamQuery()
        {
            _sbSelect = new StringBuilder();
            _sbFrom = new StringBuilder();
            _sbWhere = new StringBuilder(" 1 = 1 ");
            _sbSortName = new StringBuilder();
        }

        public static ParamQuery Instance()
        {
            return new ParamQuery();
        }

        /// <summary>
        /// Name and value both go through FilterSql before being joined; for example ("id", "5")
        /// appends " And id = '5'".
        /// </summary>
        public ParamQuery AddWhere(string paramName, string value)
        {
            _sbWhere.AppendFormat(" And {0} = '{1}'", FilterSql.FilterField(paramName), FilterSql.FilterValue(value));
            return this;
        }
        /// <summary>
        /// Appends the text exactly as given between spaces, with no filtering; the caller supplies
        /// any leading And or Or.
        /// </summary>
        public ParamQuery AddWhere(string AndOrWhere)
        {
            _sbWhere.AppendFormat(" {0} ", AndOrWhere);
            return this;
        }
        private StringBuilder _sbWhere
        {
            get;
            set;
        }

        public string Where
        {
            get
            {
                string strWhere = _sbWhere.ToString();
                // After the setter replaces the text with something like " And a = '1'", this
                // prefix keeps the condition well formed as " 1=1  And a = '1'".
                if(strWhere.Trim().StartsWith("and", StringComparison.InvariantCultureIgnoreCase) ||
                strWhere.Trim().StartsWith("or", StringComparison.InvariantCultureIgnoreCase))
                    strWhere = " 1=1 " + strWhere;


                // Setting Where to null or an empty string reads back as " 1=1 ", so the getter
                // never returns an empty string.
                if (string.IsNullOrEmpty(strWhere))
                    strWhere = " 1=1 ";
                return strWhere;
            }
            set
            {
                _sbWhere.Clear();
                _sbWhere.Append(value);
            }
        }

        public ParamQuery SetOrderBy(string orderBy)
        {
            OrderBy = orderBy;
            return this;
        }

        private int _pageNumber = 0;

        private StringBuilder _sbSelect
        {
            get;
            set;
        }

        public string Select
        {
            get
            {
                return _sbSelect.ToString();
            }
            set
            {
                _sbSelect.Clear();
                _sbSelect.Append(value);
            }
        }

        private StringBuilder _sbFrom
        {
            get;
            set;
        }

        public string From
        {
            get
            {
                return _sbFrom.ToString();
            }
            set
            {
                _sbFrom.Clear();
                _sbFrom.Append(value);
            }
        }

        private StringBuilder _sbSortName
        {
            get;
            set;
        }

        public string SortName
        {
            get
            {
                return _sbSortName.ToString();
            }
            set
            {
                _sbSortName.Clear();
                _sbSortName.Append(value);
            }
        }

        public string SortOrder { get; set; }

        private string _orderBy = null;
        public string OrderBy
        {
            get
            {
                // The first read caches the result of SortField and SortDirection; for example,
                // SortName "id" and SortOrder " DESC " give " id DESC ". Later changes to those
                // properties are not seen until OrderBy is set to null or empty.
                if (string.IsNullOrEmpty(_orderBy)) _orderBy = string.Format(" {0} {1} ", SortField(), SortDirection());
                return _orderBy;
            }
            set
            {
                _orderBy = value;
            }
        }

        public int PageNumber
        {
            get
            {
                // An unset or zero page number reads as 1, and negative values come back
                // unchanged.
                if (_pageNumber == 0) _pageNumber = 1;
                return _pageNumber;
            }
            set
            {
                _pageNumber = value;
            }
        }


        private int _pageSize = 10;
        public int PageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                _pageSize = value;
            }
        }

        public string GetSql()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("Select {0} From {1} ", Select, From);
            // Where never returns an empty string, so the Where clause is always added; with
            // Select "*" and From "T" and no other settings, the result is "Select * From T  Where
            // 1 = 1  ".
            if (!string.IsNullOrEmpty(Where))
            {
                strSql.AppendFormat(" Where {0} ", Where);
            }
            if (!string.IsNullOrEmpty(SortName))
            {
                // The order clause is rebuilt here from SortName and SortOrder rather than read
                // from OrderBy, so a value set through SetOrderBy does not reach this SQL.
                strSql.AppendFormat(" Order By {0} {1} ", SortField(), SortDirection());
            }
            return strSql.ToString();
        }

        private string SortField()
        {
            string sortName = SortName;
            return string.IsNullOrEmpty(sortName) ? sortName : FilterSql.FilterField(sortName);
        }

        private string SortDirection()
        {
            // A null or empty order comes back unchanged. After trimming, anything other than asc
            // or desc in any letter case becomes empty, so only those two words reach the SQL.
            if (string.IsNullOrEmpty(SortOrder)) return SortOrder;
            string order = SortOrder.Trim();
            if (order.Equals("asc", StringComparison.OrdinalIgnoreCase) ||
                order.Equals("desc", StringComparison.OrdinalIgnoreCase))
                return order;
            return string.Empty;
        }

        public string TableName
        {
            get; set;
        }

        public string CustTableName {
            get; set;
        }
    }
}
