// Part of the stand-in for the Jet 4.0 OLE DB provider (Windows only): carries the Jet SQL that
// the program sends over to SQLite's dialect, and SQLite's values back to Jet's types.
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        // A quoted text is matched first so that a # inside it is left alone.
        private static readonly Regex DateLiteral = new Regex(@"'[^']*'|#([^#']+)#");
        private static readonly Regex IsNullCall = new Regex(@"\bIsNull\(([^()]*)\)", RegexOptions.IgnoreCase);
        private static readonly Regex DeleteJoin = new Regex(@"^\s*Delete\s+(\w+)\.\*\s+From\s+(\w+)\s+As\s+\1\s+(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static string Translate(string sql)
        {
            // #...# is a date that Jet reads month first or year first, whatever the culture; stored
            // and compared as ISO text, which Mono.Data.Sqlite reads back as DateTime from a
            // DATETIME column.
            sql = DateLiteral.Replace(sql, m =>
            {
                DateTime date;
                if (m.Groups[1].Success && DateTime.TryParse(m.Groups[1].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                }
                return m.Value;
            });
            sql = IsNullCall.Replace(sql, "($1 Is Null)");
            // Delete d.* From T As d Left Join ... deletes the rows of T that the join selects.
            return DeleteJoin.Replace(sql, "Delete From $2 Where rowid In (Select $1.rowid From $2 As $1 $3)");
        }

        /// <summary>
        /// SQLite's integers come as Int64; Jet's Long Integer is an Int32.
        /// </summary>
        public static Type ToJetType(Type type)
        {
            return type == typeof(long) ? typeof(int) : type;
        }

        public static object ToJetValue(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
            {
                return (int)(long)value;
            }
            return value;
        }
    }
}
