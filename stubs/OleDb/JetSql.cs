// Stand-in for the Jet/ACE OLE DB provider (System.Data.OleDb), which does not exist on Mono/Linux.
// JetSql turns the Access (Jet 4.0) SQL that the program writes into SQLite SQL, outside string literals
// and [bracketed] names:
//   ? ?name @name      -> ?  (positional; a repeated name is the same parameter, as in Jet)
//   #MM/dd/yyyy HH:mm:ss#  -> 'yyyy-MM-dd HH:mm:ss'  (the text the stand-in stores dates as)
//   "text"             -> 'text'
//   a & b              -> a || b
//   SELECT TOP n ...   -> SELECT ... LIMIT n
//   Now() / Date()     -> datetime('now', 'localtime') / the same at the start of the day
//   COUNTER (DDL)      -> INTEGER PRIMARY KEY AUTOINCREMENT
//   Default (a column name outside DDL; a keyword in SQLite) -> [Default]
//   Int(x), Nz(x[, y]) -> SQLite functions registered below.
// IIF(c, a, b) and True/False are SQLite's own (3.32 and later).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        internal static void RegisterFunctions()
        {
            SqliteFunction.RegisterFunction(typeof(IntFunction));
            SqliteFunction.RegisterFunction(typeof(NzFunction));
        }

        // Translates sql; order receives, for each "?" of the result, the index of the parameter it takes.
        internal static string Translate(string sql, List<int> order)
        {
            StringBuilder sb = new StringBuilder();
            Dictionary<string, int> names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            int count = 0;
            string limit = null;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    StringBuilder text = new StringBuilder();
                    int j = i + 1;
                    while (j < sql.Length && (sql[j] != c || (j + 1 < sql.Length && sql[j + 1] == c)))
                    {
                        text.Append(sql[j]);
                        j += sql[j] == c ? 2 : 1;
                    }
                    sb.Append('\'').Append(text.ToString().Replace("'", "''")).Append('\'');
                    i = j + 1;
                }
                else if (c == '[')
                {
                    int j = sql.IndexOf(']', i);
                    j = j < 0 ? sql.Length : j + 1;
                    sb.Append(sql, i, j - i);
                    i = j;
                }
                else if (c == '#')
                {
                    int j = sql.IndexOf('#', i + 1);
                    DateTime date = DateTime.Parse(sql.Substring(i + 1, j - i - 1), CultureInfo.InvariantCulture);
                    sb.Append('\'').Append(date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append('\'');
                    i = j + 1;
                }
                else if (c == '&')
                {
                    sb.Append("||");
                    i++;
                }
                else if (c == '?' || c == '@')
                {
                    int j = EndOfWord(sql, i + 1);
                    string name = sql.Substring(i + 1, j - i - 1);
                    int index;
                    if (name.Length == 0 || !names.TryGetValue(name, out index))
                    {
                        index = count++;
                        if (name.Length > 0)
                        {
                            names[name] = index;
                        }
                    }
                    order.Add(index);
                    sb.Append('?');
                    i = j;
                }
                else if (IsWordChar(c))
                {
                    int j = EndOfWord(sql, i);
                    string word = sql.Substring(i, j - i);
                    int next = SkipSpaces(sql, j);
                    int close = next < sql.Length && sql[next] == '(' ? SkipSpaces(sql, next + 1) : sql.Length;
                    bool emptyCall = close < sql.Length && sql[close] == ')';
                    if (word.Equals("TOP", StringComparison.OrdinalIgnoreCase) && next < sql.Length && char.IsDigit(sql[next]))
                    {
                        j = EndOfWord(sql, next);
                        limit = sql.Substring(next, j - next);
                    }
                    else if (emptyCall && word.Equals("Now", StringComparison.OrdinalIgnoreCase))
                    {
                        sb.Append("datetime('now', 'localtime')");
                        j = close + 1;
                    }
                    else if (emptyCall && word.Equals("Date", StringComparison.OrdinalIgnoreCase))
                    {
                        sb.Append("datetime('now', 'localtime', 'start of day')");
                        j = close + 1;
                    }
                    else if (word.Equals("COUNTER", StringComparison.OrdinalIgnoreCase) && sql.TrimStart().StartsWith("CREATE", StringComparison.OrdinalIgnoreCase))
                    {
                        bool primary = string.Compare(sql, next, "PRIMARY", 0, 7, StringComparison.OrdinalIgnoreCase) == 0;
                        sb.Append(primary ? "INTEGER" : "INTEGER PRIMARY KEY AUTOINCREMENT");
                    }
                    else if (word.Equals("Default", StringComparison.OrdinalIgnoreCase) && !sql.TrimStart().StartsWith("CREATE", StringComparison.OrdinalIgnoreCase) && !sql.TrimStart().StartsWith("ALTER", StringComparison.OrdinalIgnoreCase))
                    {
                        sb.Append("[Default]");
                    }
                    else
                    {
                        sb.Append(word);
                    }
                    i = j;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            if (limit == null)
            {
                return sb.ToString();
            }
            return sb.ToString().TrimEnd(' ', '\t', '\r', '\n', ';') + " LIMIT " + limit;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        private static int EndOfWord(string s, int i)
        {
            while (i < s.Length && IsWordChar(s[i]))
            {
                i++;
            }
            return i;
        }

        private static int SkipSpaces(string s, int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i]))
            {
                i++;
            }
            return i;
        }

        // Int(x): the largest whole number not above x; a whole number stays as it is.
        [SqliteFunction(Name = "Int", Arguments = 1, FuncType = FunctionType.Scalar)]
        internal sealed class IntFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                object x = args[0];
                if (x == null || x is DBNull || x is long)
                {
                    return x;
                }
                return Math.Floor(Convert.ToDouble(x, CultureInfo.InvariantCulture));
            }
        }

        // Nz(x[, y]): y (or "") when x is Null, else x.
        [SqliteFunction(Name = "Nz", Arguments = -1, FuncType = FunctionType.Scalar)]
        internal sealed class NzFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull)
                {
                    return args.Length > 1 ? args[1] : "";
                }
                return args[0];
            }
        }
    }
}
