// Part of the stand-in for the Jet OLE DB provider (see OleDb.cs): runs the Jet SQL this program
// sends on SQLite, with Jet's rules for dates, booleans, text comparison and result types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        internal const string IsoFormat = "yyyy-MM-dd HH:mm:ss";
        private static bool registered;

        internal static SqliteConnection Open(string file)
        {
            lock (typeof(JetSql))
            {
                if (!registered)
                {
                    SqliteFunction.RegisterFunction(typeof(JetCollation));
                    SqliteFunction.RegisterFunction(typeof(JetDate));
                    SqliteFunction.RegisterFunction(typeof(JetNow));
                    SqliteFunction.RegisterFunction(typeof(JetDateDiff));
                    SqliteFunction.RegisterFunction(typeof(JetDateAdd));
                    registered = true;
                }
            }
            SqliteConnection connection = new SqliteConnection("Data Source=" + file);
            connection.Open();
            return connection;
        }

        /// <summary>Creates the database file from Jet DDL statements separated by semicolons.</summary>
        internal static void CreateDatabase(string file, string ddl)
        {
            using (SqliteConnection connection = Open(file))
            using (SqliteTransaction tx = connection.BeginTransaction())
            {
                foreach (string statement in SplitStatements(ddl))
                {
                    using (SqliteCommand cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = Translate(statement);
                        cmd.ExecuteNonQuery();
                    }
                }
                tx.Commit();
            }
        }

        private static IEnumerable<string> SplitStatements(string sql)
        {
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            foreach (string line in sql.Split('\n'))
            {
                if (!quoted && line.TrimStart().StartsWith("--")) continue;
                foreach (char c in line + "\n")
                {
                    if (c == '\'') quoted = !quoted;
                    if (c == ';' && !quoted)
                    {
                        if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
                        sb.Length = 0;
                    }
                    else sb.Append(c);
                }
            }
            if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
        }

        private static readonly Regex tokenPattern = new Regex(
            @"\s+|'(?:[^']|'')*'|#[^#\r\n]*#|\[[^\]]*\]|@@\w+|[\p{L}_][\p{L}\p{N}_]*|\d+(?:\.\d+)?|<>|<=|>=|.",
            RegexOptions.Compiled);

        private static readonly Regex dateLike = new Regex(
            @"^\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}(\s+\d{1,2}:\d{2}(:\d{2})?(\s*[AaPp][Mm])?)?$");

        /// <summary>Turns one Jet SQL statement into SQLite SQL.</summary>
        internal static string Translate(string sql)
        {
            List<string> tokens = new List<string>();
            foreach (Match m in tokenPattern.Matches(sql)) tokens.Add(m.Value);

            // Tables and aliases the statement names; a qualified name whose qualifier is none of
            // them is a column of a saved query named "Table.Field", as Access names them.
            HashSet<string> sources = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            string prev = null;
            foreach (string t in tokens)
            {
                if (t.Trim().Length == 0 || t == "(") continue;
                if (prev != null && Regex.IsMatch(prev, "^(FROM|JOIN|INTO|UPDATE|TABLE|AS|VIEW)$", RegexOptions.IgnoreCase) || prev == ",")
                    sources.Add(t.Trim('[', ']'));
                if (prev != null && sources.Contains(prev) && Regex.IsMatch(t, @"^[\p{L}_]") && !Regex.IsMatch(t, "^(ON|WHERE|INNER|LEFT|RIGHT|ORDER|GROUP|SET|VALUES|UNION|AS|SELECT)$", RegexOptions.IgnoreCase))
                    sources.Add(t);
                prev = t;
            }

            bool createTable = tokens.Count > 2 && Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE", RegexOptions.IgnoreCase);
            string limit = null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < tokens.Count; i++)
            {
                string t = tokens[i];
                string next = Next(tokens, i);
                string before = Previous(tokens, i);
                string upper = t.ToUpperInvariant();
                if (t.StartsWith("'") && t.Length > 1)
                {
                    string text = t.Substring(1, t.Length - 2).Replace("''", "'");
                    DateTime date;
                    if (upper == "'TRUE'" || upper == "'FALSE'") t = upper == "'TRUE'" ? "1" : "0";
                    else if (dateLike.IsMatch(text.Trim()) && DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                        t = "'" + date.ToString(IsoFormat, CultureInfo.InvariantCulture) + "'";
                }
                else if (t.StartsWith("#") && t.Length > 1)
                {
                    string text = t.Substring(1, t.Length - 2);
                    DateTime date;
                    if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        date = DateTime.Parse(text, CultureInfo.CurrentCulture);
                    t = "'" + date.ToString(IsoFormat, CultureInfo.InvariantCulture) + "'";
                }
                else if ((upper == "TRUE" || upper == "FALSE") && next != ".") t = upper == "TRUE" ? "1" : "0";
                else if ((upper == "DATE" || upper == "NOW") && next == "(") t = "Jet" + t;
                else if (upper == "@@IDENTITY") t = "last_insert_rowid()";
                else if (t == "*" && before != null && before.ToUpperInvariant() == "DELETE") t = "";
                else if (upper == "TOP" && before != null && before.ToUpperInvariant() == "SELECT")
                {
                    // TOP n is dropped and LIMIT n is appended at the end, which returns exactly n
                    // rows. Jet's TOP, unlike this, also returns rows tied with the last one on
                    // the ORDER BY columns. A following PERCENT is kept here as a plain word, not
                    // read as a percentage.
                    limit = next;
                    t = "";
                    while (tokens[++i] != next) { }
                }
                else if (t == "-" && i + 1 < tokens.Count && tokens[i + 1] == "-") t = "- ";
                else if (t == "+" && (IsString(before) || IsString(next))) t = "||";
                else if (createTable && upper == "TEXT" && next == "(")
                {
                    t = "TEXT COLLATE JET";
                    while (tokens[++i] != ")") { }
                }
                else if (createTable && upper == "MEMO") t = "MEMO COLLATE JET";
                else if (createTable && upper == "COUNTER") t = "INTEGER PRIMARY KEY AUTOINCREMENT";
                else if (next == "." && !sources.Contains(t) && i + 2 < tokens.Count && Regex.IsMatch(tokens[i + 2], @"^[\p{L}_]"))
                {
                    t = "[" + t + "." + tokens[i + 2] + "]";
                    i += 2;
                }
                sb.Append(t);
            }
            if (limit != null) sb.Append(" LIMIT " + limit);
            return sb.ToString();
        }

        private static bool IsString(string token)
        {
            return token != null && token.StartsWith("'");
        }

        private static string Next(List<string> tokens, int i)
        {
            for (int j = i + 1; j < tokens.Count; j++) if (tokens[j].Trim().Length > 0) return tokens[j];
            return null;
        }

        private static string Previous(List<string> tokens, int i)
        {
            for (int j = i - 1; j >= 0; j--) if (tokens[j].Trim().Length > 0) return tokens[j];
            return null;
        }

        /// <summary>A parameter value as SQLite stores it.</summary>
        internal static object ToStorage(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return ((DateTime)value).ToString(IsoFormat, CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is decimal) return (double)(decimal)value;
            return value;
        }

        /// <summary>A value as OleDb over Jet returns it: whole numbers are Int32.</summary>
        internal static object FromStorage(object value)
        {
            if (value is long) return (int)(long)value;
            return value;
        }

        internal static DateTime ToDate(object value)
        {
            if (value is DateTime) return (DateTime)value;
            return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>The table and column list of "select a,b FROM t".</summary>
        internal static void ParseSelect(string sql, out string table, out string[] columns)
        {
            Match m = Regex.Match(sql, @"select\s+(.*?)\s+from\s+(\S+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            table = m.Groups[2].Value;
            columns = Array.ConvertAll(m.Groups[1].Value.Split(','), c => c.Trim());
        }

        internal static string PrimaryKey(SqliteConnection connection, string table)
        {
            using (SqliteCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "PRAGMA table_info(" + table + ")";
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        if (Convert.ToInt32(reader["pk"]) > 0) return reader["name"].ToString();
                }
            }
            throw new OleDbException("The table " + table + " has no primary key.", null);
        }
    }

    /// <summary>Jet text comparison: case is ignored, and so are trailing spaces.</summary>
    [SqliteFunction(Name = "JET", FuncType = FunctionType.Collation)]
    internal class JetCollation : SqliteFunction
    {
        public override int Compare(string param1, string param2)
        {
            return string.Compare(param1.TrimEnd(' '), param2.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Date() and Now() give text here in the yyyy-MM-dd HH:mm:ss form, with the time 00:00:00 for
    /// Date(). In Jet, unlike this, both return a Date/Time value.
    /// </summary>
    [SqliteFunction(Name = "JetDate", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class JetDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Today.ToString(JetSql.IsoFormat, CultureInfo.InvariantCulture);
        }
    }

    [SqliteFunction(Name = "JetNow", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class JetNow : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now.ToString(JetSql.IsoFormat, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>DateDiff(interval, date1, date2): the number of interval boundaries from date1 to date2.</summary>
    [SqliteFunction(Name = "DateDiff", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class JetDateDiff : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] is DBNull || args[2] is DBNull) return DBNull.Value;
            DateTime d1 = JetSql.ToDate(args[1]), d2 = JetSql.ToDate(args[2]);
            switch (args[0].ToString().ToLowerInvariant())
            {
                case "yyyy": return d2.Year - d1.Year;
                case "m": return (d2.Year - d1.Year) * 12 + d2.Month - d1.Month;
                case "h": return (long)(d2.Date.AddHours(d2.Hour) - d1.Date.AddHours(d1.Hour)).TotalHours;
                case "n": return (long)(d2.Date.AddHours(d2.Hour).AddMinutes(d2.Minute) - d1.Date.AddHours(d1.Hour).AddMinutes(d1.Minute)).TotalMinutes;
                case "s": return (long)(d2 - d1).TotalSeconds;
                // Any other interval, including "q", "w" and "ww", counts days here. Jet's
                // DateDiff, unlike this, counts quarters or weeks for these intervals.
                default: return (d2.Date - d1.Date).Days;
            }
        }
    }

    /// <summary>DateAdd(interval, number, date).</summary>
    [SqliteFunction(Name = "DateAdd", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class JetDateAdd : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] is DBNull || args[2] is DBNull) return DBNull.Value;
            DateTime date = JetSql.ToDate(args[2]);
            int n = Convert.ToInt32(args[1]);
            switch (args[0].ToString().ToLowerInvariant())
            {
                case "yyyy": date = date.AddYears(n); break;
                case "m": date = date.AddMonths(n); break;
                case "h": date = date.AddHours(n); break;
                case "n": date = date.AddMinutes(n); break;
                case "s": date = date.AddSeconds(n); break;
                // Any other interval adds days, so "q" and "ww" add n days here. Jet's DateAdd,
                // unlike this, adds quarters or weeks.
                default: date = date.AddDays(n); break;
            }
            return date.ToString(JetSql.IsoFormat, CultureInfo.InvariantCulture);
        }
    }
}
