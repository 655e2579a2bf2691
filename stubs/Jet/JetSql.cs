// Stand-in for the Jet (Access) SQL dialect, part of the System.Data.OleDb stand-in: turns the Jet
// forms the data layer uses into SQLite's. Everything else in a statement is SQLite's own work.
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        /// <summary>A date as SQLite text; in this form text order is date order.</summary>
        private const String DateFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";

        /// <summary>Text literals (kept as they are), #date# literals and @name parameters.</summary>
        private static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|#[^#']*#|@\w+");

        /// <summary>
        /// Turns #date# literals into date text and @name parameters into positional ones: OleDb binds
        /// parameters by their order, whatever their names.
        /// </summary>
        public static String ToSqlite(String commandText)
        {
            return Token.Replace(commandText, match =>
            {
                if (match.Value[0] == '#')
                    return "'" + ToSqlite(DateTime.Parse(match.Value.Trim('#'), CultureInfo.InvariantCulture)) + "'";
                if (match.Value[0] == '@')
                    return "?";
                return match.Value;
            });
        }

        /// <summary>
        /// A parameter value as SQLite keeps it: a date as date text, anything else as it is.
        /// </summary>
        public static Object ToSqlite(Object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);

            return value;
        }
    }
}
