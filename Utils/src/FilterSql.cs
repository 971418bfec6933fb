using System.Linq;

namespace Utils
{
    /// <summary>
    /// Makes names and values safe to write into the SQL text that ParamQuery and SqlCondition build.
    /// </summary>
    public static class FilterSql
    {
        /// <summary>
        /// Keeps only what an identifier may hold: letters, digits, '_' and '.'.
        /// </summary>
        public static string FilterField(string name)
        {
            return new string((name ?? "").Where(c => char.IsLetterOrDigit(c) || c == '_' || c == '.').ToArray());
        }

        /// <summary>
        /// Escapes a value for a '...' literal: a quote is doubled and a backslash escaped, so neither can end it.
        /// </summary>
        public static string FilterValue(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
