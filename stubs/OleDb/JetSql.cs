// Stand-in for System.Data.OleDb (Jet 4.0): the Jet SQL to SQLite translation and the value types, for the stand-in that hands the work to SQLite via Mono.Data.Sqlite.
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
        // ---- dates: one canonical text form ----

        const string CanonicalFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly Regex canonicalText = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");
        static readonly string[] dateFormats = {
            CanonicalFormat, "yyyy/M/d", "yyyy/M/d H:m:s", "yyyy/M/d H:m", "yyyy-M-d", "yyyy-M-d H:m:s", "yyyy-M-d H:m",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF" };

        internal static string Canonical(DateTime d) { return d.ToString(CanonicalFormat, CultureInfo.InvariantCulture); }

        internal static bool ParseDate(string s, out DateTime d)
        {
            s = s.Trim();
            if (DateTime.TryParseExact(s, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return true;
            CultureInfo ja;
            try { ja = CultureInfo.GetCultureInfo("ja-JP"); } catch (Exception) { ja = CultureInfo.CurrentCulture; }
            return s.Length > 0 && DateTime.TryParse(s, ja, DateTimeStyles.None, out d);
        }

        // ---- values: CLR type from the declared column type ----

        internal static Type TypeOf(string declared)
        {
            string t = (declared ?? "").ToUpperInvariant();
            if (t == "") return null;
            if (t.Contains("INT")) return typeof(int);
            if (t.Contains("BIT") || t.Contains("BOOL") || t.Contains("YESNO")) return typeof(bool);
            if (t.Contains("DATE") || t.Contains("TIME")) return typeof(DateTime);
            if (t.Contains("DOUB") || t.Contains("REAL") || t.Contains("FLOA") || t.Contains("NUM") || t.Contains("DEC") || t.Contains("CURR"))
                return typeof(double);
            // Jet type names without these fragments, such as LONG, COUNTER, BYTE, SINGLE and
            // MONEY, fall through to string here, whereas Jet reads those columns as numbers.
            return typeof(string);
        }

        internal static object Convert(object v, Type type)
        {
            if (v == null || v == DBNull.Value) return DBNull.Value;
            if (type == null)   // no declared type (expressions, aggregates)
            {
                string s = v as string;
                return s != null && canonicalText.IsMatch(s) ? DateTime.ParseExact(s, CanonicalFormat, CultureInfo.InvariantCulture) : v;
            }
            if (v.GetType() == type) return v;
            try
            {
                if (type == typeof(DateTime))
                {
                    DateTime d;
                    return v is string && ParseDate((string)v, out d) ? (object)d : DBNull.Value;
                }
                if (type == typeof(int))
                {
                    long l = System.Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
                }
                if (type == typeof(bool)) return System.Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0;
                if (type == typeof(double)) return System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (type == typeof(string)) return System.Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            catch (Exception) { }
            return v;
        }

        // ---- SQL ----

        // Tokens: 'string', "name", [name], #date#, words (with $ and non-ASCII letters), @name, ?, spaces, operators.
        static List<string> Tokenize(string sql)
        {
            var list = new List<string>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                int j = i + 1;
                if (c == '\'' || c == '"' || c == '[' || (c == '#' && sql.IndexOf('#', i + 1) > 0))
                {
                    char close = c == '[' ? ']' : c;
                    while (j < n && !(sql[j] == close && !(close == '\'' && j + 1 < n && sql[j + 1] == '\''))) j += sql[j] == '\'' && close == '\'' ? 2 : 1;
                    j = Math.Min(j + 1, n);
                }
                else if (IsWord(c) || (c == '@' && j < n && IsWord(sql[j])))
                    while (j < n && IsWord(sql[j])) j++;
                else if (char.IsWhiteSpace(c))
                    while (j < n && char.IsWhiteSpace(sql[j])) j++;
                else if (j < n && Array.IndexOf(new[] { "<>", "<=", ">=", "!=", "==", "||" }, sql.Substring(i, 2)) >= 0)
                    j++;
                list.Add(sql.Substring(i, j - i));
                i = j;
            }
            return list;
        }

        static bool IsWord(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c > 127; }
        static bool IsSpace(string t) { return char.IsWhiteSpace(t[0]); }
        static string Quote(string s) { return "'" + s.Replace("'", "''") + "'"; }
        static string Unquote(string t) { return t.Substring(1, t.Length - 2).Replace("''", "'"); }

        internal static string Translate(string sql, OleDbConnection cn, out int paramCount)
        {
            List<string> t = Tokenize(sql);
            QuotedDatesIntoDateColumns(t, cn);
            var sb = new StringBuilder();
            paramCount = 0;
            Emit(t, 0, t.Count, sb, ref paramCount);
            return sb.ToString();
        }

        static int NextSig(List<string> t, int i) { while (i < t.Count && IsSpace(t[i])) i++; return i; }

        static void Emit(List<string> t, int from, int to, StringBuilder sb, ref int param)
        {
            for (int i = from; i < to; i++)
            {
                string tok = t[i], low = tok.ToLowerInvariant();
                DateTime d;
                if (tok[0] == '#' && tok.Length > 1)
                {
                    string inner = tok.Substring(1, tok.Length - 2);
                    sb.Append(Quote(ParseDate(inner, out d) ? Canonical(d) : inner));
                }
                else if (tok == "?" || (tok[0] == '@' && tok.Length > 1))
                    sb.Append("@p").Append(param++);
                else if (low == "index")
                    sb.Append("\"index\"");
                else if (low == "true" || low == "false")
                {
                    // Jet's True is -1: "= true" becomes "<> 0"
                    string s = sb.ToString().TrimEnd();
                    bool eq = s.EndsWith("=") && !s.EndsWith("<=") && !s.EndsWith(">=") && !s.EndsWith("!="), ne = s.EndsWith("<>");
                    // Only True right after = or <> becomes the test against 0; a bare True, as in
                    // an insert value or a select list, becomes 1 in this stub, while Jet's True
                    // is -1, so a Yes/No column written this way holds 1.
                    if (low == "true" && (eq || ne))
                    {
                        sb.Length = s.Length - (ne ? 2 : 1);
                        sb.Append(ne ? "=0" : "<>0");
                    }
                    else sb.Append(low == "true" ? "1" : "0");
                }
                else if ((low == "format$" || low == "format" || low == "left$" || low == "left") && NextSig(t, i + 1) < to && t[NextSig(t, i + 1)] == "(")
                    i = EmitFunction(t, i, NextSig(t, i + 1), to, sb, ref param);
                else
                    sb.Append(tok);
            }
        }

        // format$(x,'00000') -> printf('%05d',x); format(d,'yyyy/mm') -> strftime('%Y/%m',d); left$(s,n) -> substr(s,1,n).
        // Returns the index of the closing parenthesis.
        static int EmitFunction(List<string> t, int name, int open, int to, StringBuilder sb, ref int param)
        {
            var args = new List<int[]>();
            int depth = 0, start = open + 1, close = -1;
            for (int i = open + 1; i < to && close < 0; i++)
            {
                if (t[i] == "(") depth++;
                else if (t[i] == ")" && depth > 0) depth--;
                else if ((t[i] == ")" || t[i] == ",") && depth == 0)
                {
                    args.Add(new[] { start, i });
                    start = i + 1;
                    if (t[i] == ")") close = i;
                }
            }
            if (close < 0 || args.Count != 2) { sb.Append(t[name]); return name; }
            var a = new string[2];
            for (int k = 0; k < 2; k++)
            {
                var asb = new StringBuilder();
                Emit(t, args[k][0], args[k][1], asb, ref param);
                a[k] = asb.ToString().Trim();
            }
            if (t[name].ToLowerInvariant().StartsWith("left"))
            {
                sb.Append("substr(").Append(a[0]).Append(",1,").Append(a[1]).Append(")");
                return close;
            }
            string mask = a[1].Length >= 2 && a[1][0] == '\'' && a[1][a[1].Length - 1] == '\'' ? Unquote(a[1]) : null;
            if (mask != null && Regex.IsMatch(mask, "^0+$"))
                sb.Append("printf('%0").Append(mask.Length).Append("d',").Append(a[0]).Append(")");
            else if (mask != null && Regex.IsMatch(mask, "[yYmMdDhHnNsS]"))
            {
                string f = mask.Replace("%", "%%");
                // Only the two-letter parts yyyy, mm, dd, hh, nn and ss are converted. Single
                // letters such as m or d, month names such as mmm (which becomes %m followed by m)
                // and named formats stay as literal text in the strftime pattern, whereas Jet's
                // Format reads them.
                foreach (var p in new[] { new[] { "yyyy", "%Y" }, new[] { "mm", "%m" }, new[] { "dd", "%d" }, new[] { "hh", "%H" }, new[] { "nn", "%M" }, new[] { "ss", "%S" } })
                    f = Regex.Replace(f, p[0], p[1], RegexOptions.IgnoreCase);
                sb.Append("strftime(").Append(Quote(f)).Append(",").Append(a[0]).Append(")");
            }
            else
                sb.Append(t[name]).Append("(").Append(a[0]).Append(",").Append(a[1]).Append(")");
            return close;
        }

        // insert into T (c1,c2) values ('2024/01/05', ...) and update T set c='2024/01/05':
        // a quoted date written into a DATETIME column is stored in the canonical form, as Jet converts it.
        static void QuotedDatesIntoDateColumns(List<string> t, OleDbConnection cn)
        {
            var sig = new List<int>();
            for (int i = 0; i < t.Count; i++) if (!IsSpace(t[i])) sig.Add(i);
            if (sig.Count < 4) return;
            string verb = t[sig[0]].ToLowerInvariant();
            if (verb == "create" || verb == "alter" || verb == "drop") { cn.columnTypes.Clear(); return; }
            bool insert = verb == "insert" && t[sig[1]].ToLowerInvariant() == "into";
            if (!insert && !(verb == "update" && t[sig[2]].ToLowerInvariant() == "set")) return;
            string table = t[sig[insert ? 2 : 1]];
            if ("\"[`".IndexOf(table[0]) >= 0) table = table.Substring(1, table.Length - 2);
            Dictionary<string, string> types = ColumnTypes(cn, table);
            if (types.Count == 0) return;
            int k = 3;
            if (insert)
            {
                var cols = new List<string>();
                if (t[sig[k]] == "(")
                {
                    for (k++; k < sig.Count && t[sig[k]] != ")"; k++)
                        if (t[sig[k]] != ",") cols.Add(t[sig[k]].Trim('[', ']', '"'));
                    k++;
                }
                else cols.AddRange(types.Keys);   // table order (the dictionary is only added to, so it keeps it)
                if (k + 1 >= sig.Count || t[sig[k]].ToLowerInvariant() != "values" || t[sig[k + 1]] != "(") return;
                int col = 0, depth = 0, first = k + 2;
                for (k += 2; k < sig.Count; k++)
                {
                    string s = t[sig[k]];
                    if (s == "(") depth++;
                    else if (s == ")" && depth > 0) depth--;
                    else if (depth == 0 && (s == "," || s == ")"))
                    {
                        if (k - first == 1 && col < cols.Count) FixDate(t, sig[first], types, cols[col]);
                        col++;
                        first = k + 1;
                        if (s == ")") break;
                    }
                }
            }
            else
            {
                // col = value, ... until WHERE
                int depth = 0, first = k;
                for (; k <= sig.Count; k++)
                {
                    string s = k < sig.Count ? t[sig[k]] : ",";
                    if (s == "(") depth++;
                    else if (s == ")") depth--;
                    bool end = k == sig.Count || (depth == 0 && s.ToLowerInvariant() == "where");
                    if (depth == 0 && (s == "," || end))
                    {
                        if (k - first == 3 && t[sig[first + 1]] == "=") FixDate(t, sig[first + 2], types, t[sig[first]].Trim('[', ']', '"'));
                        first = k + 1;
                        if (end) break;
                    }
                }
            }
        }

        static void FixDate(List<string> t, int i, Dictionary<string, string> types, string column)
        {
            string type;
            DateTime d;
            if (t[i][0] == '\'' && t[i].Length > 2 && types.TryGetValue(column, out type) && TypeOf(type) == typeof(DateTime)
                && ParseDate(Unquote(t[i]), out d))
                t[i] = Quote(Canonical(d));
        }

        // Column name -> declared type, in table order (PRAGMA table_info), cached per connection.
        static Dictionary<string, string> ColumnTypes(OleDbConnection cn, string table)
        {
            Dictionary<string, string> types;
            if (cn.columnTypes.TryGetValue(table, out types)) return types;
            types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (var c = new SqliteCommand("PRAGMA table_info(" + Quote(table) + ")", cn.inner))
            {
                if (cn.tx != null) c.Transaction = cn.tx.inner;
                using (SqliteDataReader r = c.ExecuteReader())
                    while (r.Read()) types[r.GetString(1)] = r.IsDBNull(2) ? "" : r.GetString(2);
            }
            cn.columnTypes[table] = types;
            return types;
        }
    }
}
