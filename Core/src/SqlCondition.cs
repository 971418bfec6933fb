/*
 * Turns a comparison keyword into a " And ..." condition fragment, with the field name and value
 * passed through FilterSql.
 */
using Utils;

namespace Core
{
    public static class SqlCondition
    {
        /// <summary>
        /// Only the exact, case-sensitive keywords "equal" and "like" produce text; any other cp,
        /// including null, yields an empty string.
        /// </summary>
        public static string GetSql(string cp, string name, string value) {
            string strSql = "";

            switch (cp) {
                case "equal":
                    strSql = Equal(name, value);
                    break;
                case "like":
                    strSql = Like(name, value);
                    break;
            }

            return strSql;
        }

        public static string Equal(string fieldName, string value)
        {
            return string.Format(" And {0} = '{1}'", FilterSql.FilterField(fieldName), FilterSql.FilterValue(value));
        }

        public static string Like(string fieldName, string value)
        {
            // The value is wrapped in % on both sides, so it matches anywhere in the column.
            return string.Format(" And {0} like '%{1}%'", FilterSql.FilterField(fieldName), FilterSql.FilterValue(value));
        }
    }
}
