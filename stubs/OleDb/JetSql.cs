// Stand-in for System.Data.OleDb + the Jet engine over SQLite (Mono.Data.Sqlite): the Jet SQL that the
// program sends, rewritten for SQLite. Only what the code sends is translated; anything else reaches
// SQLite as written and fails there. Dates are stored as 'yyyy-MM-dd HH:mm:ss' text: #date# literals,
// quoted date strings and DateTime parameters are all written that way, so they compare as text.
// A quoted text or text parameter that INSERT ... VALUES / UPDATE ... SET writes into a column is
// converted only where that column is a date column, as Jet does; a text column keeps it as written.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        internal static readonly DateTime ZeroDate = new DateTime(1899, 12, 30); // Jet's day 0: time-only values

        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const char Str = '\u0001', Brk = '\u0002', Dat = '\u0003'; // placeholders for 'text', [name], #date#

        // Jet functions that SQLite lacks or has with other meaning: SQLite user functions JET_<name> (JetFunctions.cs).
        static readonly Regex JetCall = new Regex(@"\b(Format|DateSerial|TimeSerial|CDate|CStr|CInt|Val|Len|Int|Year|Month|Day|Date)\s*\(", I);

        // "empname + Empcode": Jet's + joins two texts; between two plain column names it is left to JET_PLUS.
        const string Name = @"(?:[A-Za-z_]\w*|\u0002\d+\u0002)(?:\.(?:[A-Za-z_]\w*|\u0002\d+\u0002))?";
        static readonly Regex PlainPlus = new Regex(@"(?<=(?:^|[,(]|\bSELECT|\bDISTINCT)\s*)(" + Name + @")\s*\+\s*(" + Name + @")(?=\s*(?:,|\)|\bAS\b|\bFROM\b|$))", I);

        /// <summary>Jet SQL to SQLite; placeholders ? and @name become @p0, @p1... in order. Null means "nothing to run".</summary>
        public static string Translate(string sql, out int parameterCount)
        {
            return Translate(sql, null, out parameterCount, out _);
        }

        /// <summary>As above; dateColumns gives a table's date columns, and dateParameters are the parameters
        /// that the statement writes into one of them.</summary>
        public static string Translate(string sql, Func<string, ICollection<string>> dateColumns, out int parameterCount, out HashSet<int> dateParameters)
        {
            parameterCount = 0;
            dateParameters = new HashSet<int>();
            var lits = new List<string>();
            string code = Extract(sql ?? "", lits);

            if (Regex.IsMatch(code, @"^\s*ALTER\s+TABLE\s+\S+\s+ALTER\s+COLUMN\b", I))
                return null; // column types are loose in SQLite
            Match m = Regex.Match(code, @"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+(?:COLUMN\s+)?(.*)$", I);
            if (m.Success)
            {
                var parts = new List<string>();
                foreach (string col in SplitTopLevel(m.Groups[2].Value, ','))
                    parts.Add("ALTER TABLE " + m.Groups[1].Value + " ADD COLUMN " + ColumnTypes(col.Trim()));
                code = string.Join("; ", parts);
            }
            else if (Regex.IsMatch(code, @"^\s*CREATE\s+TABLE\b", I))
                code = ColumnTypes(code);

            int n = 0;
            code = Regex.Replace(code, @"\?|@\w+", x => "@p" + (n++));
            parameterCount = n;

            var targets = new Dictionary<string, bool>(); // a literal/parameter written into a column: is it a date column?
            if (dateColumns != null) Targets(code, lits, dateColumns, targets);
            foreach (var t in targets)
                if (t.Value && t.Key.StartsWith("@p")) dateParameters.Add(int.Parse(t.Key.Substring(2)));

            code = UpdateJoin(code);
            code = Regex.Replace(code, @"\bDISTINCTROW\b", "DISTINCT", I);
            code = Top(code);
            code = Regex.Replace(code, @"\bDateSerial\s*\(([^()]*)\)\s*\+\s*TimeSerial\s*\(([^()]*)\)", "JET_DATETIMESERIAL($1, $2)", I);
            code = Regex.Replace(code, @"\bLCase\s*\(", "lower(", I);
            code = Regex.Replace(code, @"\bUCase\s*\(", "upper(", I);
            code = JetCall.Replace(code, x => "JET_" + x.Groups[1].Value.ToUpperInvariant() + "(");
            code = PlainPlus.Replace(code, "JET_PLUS($1, $2)");
            code = code.Replace("&", "||");
            code = Regex.Replace(code, Str + @"(\d+)" + Str + @"\s*\+", Str + "$1" + Str + " ||");
            code = Regex.Replace(code, @"\+(\s*" + Str + @"\d+" + Str + ")", "||$1");
            code = code.Replace("/", "*1.0/"); // Jet's / always divides as floating point
            code = Regex.Replace(code, @"\bMod\b", "%", I);
            return Restore(FormatAsDate(code), lits, targets);
        }

        // Literals leave the code as placeholders, so that no rewrite touches them.
        static string Extract(string sql, List<string> lits)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                int j;
                if (c == '\'' || c == '"')
                {
                    var v = new StringBuilder();
                    for (j = i + 1; j < sql.Length; j++)
                    {
                        if (sql[j] == c) { if (j + 1 < sql.Length && sql[j + 1] == c) j++; else break; }
                        v.Append(sql[j]);
                    }
                    sb.Append(Str).Append(lits.Count).Append(Str);
                    lits.Add(v.ToString());
                    i = j;
                }
                else if (c == '[' && (j = sql.IndexOf(']', i)) > 0)
                {
                    sb.Append(Brk).Append(lits.Count).Append(Brk);
                    lits.Add(sql.Substring(i + 1, j - i - 1));
                    i = j;
                }
                else if (c == '#' && (j = sql.IndexOf('#', i + 1)) > 0 && TryParseDate(sql.Substring(i + 1, j - i - 1), true, out DateTime d))
                {
                    sb.Append(Dat).Append(lits.Count).Append(Dat);
                    lits.Add(d.ToString(DateFormat, CultureInfo.InvariantCulture));
                    i = j;
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        // The values that INSERT INTO t (a, b) VALUES (x, y) and UPDATE t SET a = x WHERE ... write into a
        // column, where the value is a quoted text or a parameter, with whether that column is a date column.
        static void Targets(string code, List<string> lits, Func<string, ICollection<string>> dateColumns, Dictionary<string, bool> targets)
        {
            var columns = new List<string>();
            var values = new List<string>();
            Match m = Regex.Match(code, @"^\s*INSERT\s+INTO\s+(" + Name + @")\s*\(([^()]*)\)\s*VALUES\s*\((.*)\)\s*$", I);
            if (m.Success)
            {
                columns.AddRange(SplitTopLevel(m.Groups[2].Value, ','));
                values.AddRange(SplitTopLevel(m.Groups[3].Value, ','));
            }
            else if ((m = Regex.Match(code, @"^\s*UPDATE\s+(" + Name + @")\s+SET\s+(.*)$", I)).Success)
            {
                string sets = m.Groups[2].Value;
                for (int i = 0, depth = 0; i < sets.Length; i++)
                {
                    if (sets[i] == '(') depth++;
                    else if (sets[i] == ')') depth--;
                    else if (depth == 0 && IsWord(sets, i, "WHERE")) { sets = sets.Substring(0, i); break; }
                }
                foreach (string a in SplitTopLevel(sets, ','))
                    if (a.IndexOf('=') > 0)
                    {
                        columns.Add(a.Substring(0, a.IndexOf('=')));
                        values.Add(a.Substring(a.IndexOf('=') + 1));
                    }
            }
            else return;
            ICollection<string> dates = dateColumns(Unquote(m.Groups[1].Value, lits));
            for (int i = 0; i < columns.Count && i < values.Count; i++)
            {
                string v = values[i].Trim();
                if (Regex.IsMatch(v, @"^(\u0001\d+\u0001|@p\d+)$"))
                    targets[v] = dates.Contains(Unquote(columns[i], lits));
            }
        }

        // t.[name] / [t.name] / name -> name
        static string Unquote(string name, List<string> lits)
        {
            name = name.Trim();
            name = name.Substring(name.LastIndexOf('.') + 1);
            Match b = Regex.Match(name, @"^\u0002(\d+)\u0002$");
            if (b.Success) name = lits[int.Parse(b.Groups[1].Value)];
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        /// <summary>A text written into a date column, as Jet converts it (month first): the stored date text,
        /// or null (SQL Null) where it reads as no date, as an empty text does: Jet refuses those, and a Null
        /// keeps the table readable.</summary>
        internal static string IntoDateColumn(string v)
        {
            DateTime d;
            if (TryParseDate(v, true, out d) || DateTime.TryParse(v, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return d.ToString(DateFormat, CultureInfo.InvariantCulture);
            return null;
        }

        static string Restore(string code, List<string> lits, Dictionary<string, bool> targets)
        {
            return Regex.Replace(code, "([\u0001\u0002\u0003])(\\d+)[\u0001\u0002\u0003]", x =>
            {
                string v = lits[int.Parse(x.Groups[2].Value)];
                if (x.Groups[1].Value[0] == Brk)
                    return "[" + (Regex.IsMatch(v, @"^\w+\.\w+$") ? v.Replace(".", "].[") : v) + "]"; // [Ta.IN1] is Ta.IN1 to Jet
                if (x.Groups[1].Value[0] == Str && targets.TryGetValue(x.Value, out bool dateColumn))
                {
                    if (dateColumn && (v = IntoDateColumn(v)) == null) return "NULL";
                }
                else if (x.Groups[1].Value[0] == Str)
                {
                    // A date string is stored/compared as a date, except where Jet compares it with the
                    // text of a Format(...)/other function result: "Format(d,'mm/dd/yyyy') = '01/15/2024'".
                    string before = code.Substring(0, x.Index);
                    if (!Regex.IsMatch(before, @"(\bLIKE|\)\s*(=|<>|<=|>=|<|>|BETWEEN|BETWEEN\s*\u0001\d+\u0001\s*AND))\s*$", I)
                        && TryParseDate(v, false, out DateTime d))
                        v = d.ToString(DateFormat, CultureInfo.InvariantCulture);
                }
                return "'" + v.Replace("'", "''") + "'";
            });
        }

        // "Format(d,'mm/dd/yyyy') between #..# and #..#": Jet compares the text with the dates as a date.
        static string FormatAsDate(string code)
        {
            var hits = Regex.Matches(code, @"\)\s*(=|<>|<=|>=|<|>|BETWEEN)\s*\u0003", I);
            for (int k = hits.Count - 1; k >= 0; k--)
            {
                int close = hits[k].Index, depth = 0, open = close;
                do { depth += code[open] == ')' ? 1 : code[open] == '(' ? -1 : 0; } while (depth > 0 && --open > 0);
                int name = open - "JET_FORMAT".Length;
                if (name >= 0 && string.CompareOrdinal(code, name, "JET_FORMAT", 0, 10) == 0)
                    code = code.Substring(0, name) + "JET_CDATE(" + code.Substring(name, close + 1 - name) + ")" + code.Substring(close + 1);
            }
            return code;
        }

        // A text column that the code adds compares without case, as Jet's do.
        static string ColumnTypes(string ddl)
        {
            return Regex.Replace(ddl, @"\b(TEXT|MEMO|VARCHAR|NVARCHAR)\b(\s*\(\s*\w+\s*\))?", "$0 COLLATE NOCASE", I);
        }

        // UPDATE a INNER JOIN b ON c SET a.x = b.y [WHERE w]  ->  UPDATE a SET x = b.y FROM b WHERE (c) AND (w)
        static string UpdateJoin(string code)
        {
            Match m = Regex.Match(code, @"^\s*UPDATE\s+(.+?)\s+INNER\s+JOIN\s+(.+?)\s+ON\s+(.+?)\s+SET\s+(.+?)(?:\s+WHERE\s+(.*))?$", I);
            if (!m.Success) return code;
            var sets = new List<string>();
            foreach (string a in SplitTopLevel(m.Groups[4].Value, ','))
                sets.Add(Regex.Replace(a.Trim(), @"^[^\s=]+\.(?=[^\s=]+\s*=)", ""));
            return "UPDATE " + m.Groups[1].Value + " SET " + string.Join(", ", sets) + " FROM " + m.Groups[2].Value +
                   " WHERE (" + m.Groups[3].Value + ")" + (m.Groups[5].Success ? " AND (" + m.Groups[5].Value + ")" : "");
        }

        // SELECT TOP n ... -> ... LIMIT n. A TOP arm of a UNION is wrapped: SELECT * FROM (SELECT ... LIMIT n).
        static string Top(string code)
        {
            var tops = Regex.Matches(code, @"\bSELECT\s+(?:DISTINCT\s+)?(TOP\s+(\d+)\s+)", I);
            for (int k = tops.Count - 1; k >= 0; k--)
            {
                Match t = tops[k];
                int start = t.Index, end = code.Length, depth = 0, orderBy = -1;
                bool unionAfter = false;
                for (int i = t.Index; i < code.Length && end == code.Length; i++)
                {
                    if (code[i] == '(') depth++;
                    else if (code[i] == ')' && --depth < 0) end = i;
                    else if (depth == 0 && IsWord(code, i, "UNION")) { end = i; unionAfter = true; }
                    else if (depth == 0 && IsWord(code, i, "ORDER")) orderBy = i;
                }
                bool unionBefore = Regex.IsMatch(code.Substring(0, start), @"\bUNION(\s+ALL)?\s*$", I);
                string head = code.Substring(0, start), arm, tail;
                if (unionBefore && !unionAfter && orderBy > 0) end = orderBy; // the ORDER BY of the whole union
                arm = code.Substring(start, end - start).Remove(t.Groups[1].Index - start, t.Groups[1].Length);
                tail = code.Substring(end);
                string limit = " LIMIT " + t.Groups[2].Value + " ";
                code = unionBefore || unionAfter
                    ? head + "SELECT * FROM (" + arm + limit + ") " + tail
                    : head + arm + limit + tail;
            }
            return code;
        }

        static bool IsWord(string s, int i, string word)
        {
            return string.Compare(s, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (i == 0 || !char.IsLetterOrDigit(s[i - 1]) && s[i - 1] != '_')
                && (i + word.Length >= s.Length || !char.IsLetterOrDigit(s[i + word.Length]) && s[i + word.Length] != '_');
        }

        static IEnumerable<string> SplitTopLevel(string s, char sep)
        {
            int depth = 0, from = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == sep && depth == 0) { yield return s.Substring(from, i - from); from = i + 1; }
            }
            yield return s.Substring(from);
        }

        // The date forms the code writes: its own yyyy-MM-dd and MM/dd/yyyy [HH:mm[:ss]], and DateTime.ToString()
        // ("MM/dd/yyyy HH:mm:ss" in the invariant culture, "M/d/yyyy h:mm:ss tt" in en-US).
        static readonly string[] TimeForms = { "H:mm", "H:mm:ss", "h:mm tt", "h:mm:ss tt" };
        static readonly string[] DateForms = BuildForms(new[] { "yyyy-M-d", "M/d/yyyy" }, TimeForms);

        static string[] BuildForms(string[] dates, string[] times)
        {
            var list = new List<string> { DateFormat };
            foreach (string d in dates) { list.Add(d); foreach (string t in times) list.Add(d + " " + t); }
            return list.ToArray();
        }

        /// <summary>A date as Jet reads one; a time alone (allowed where asked) falls on 1899-12-30.</summary>
        internal static bool TryParseDate(string s, bool timeAlone, out DateTime d)
        {
            s = (s ?? "").Trim();
            if (s.Length < 4 || s.Length > 30) { d = default(DateTime); return false; }
            if (DateTime.TryParseExact(s, DateForms, CultureInfo.InvariantCulture, DateTimeStyles.AllowInnerWhite, out d))
                return true;
            if (timeAlone && DateTime.TryParseExact(s, TimeForms, CultureInfo.InvariantCulture, DateTimeStyles.AllowInnerWhite, out d))
            {
                d = ZeroDate + d.TimeOfDay;
                return true;
            }
            return false;
        }

        /// <summary>A stored value as a date: canonical text, another date form, or a Jet day number.</summary>
        internal static bool TryToDate(object v, out DateTime d)
        {
            d = default(DateTime);
            if (v is DateTime) { d = (DateTime)v; return true; }
            if (v is string) return TryParseDate((string)v, true, out d);
            if (v is long || v is double || v is int || v is decimal)
            {
                double x = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (x < -657434 || x > 2958465) return false;
                d = DateTime.FromOADate(x);
                return true;
            }
            return false;
        }
    }
}
