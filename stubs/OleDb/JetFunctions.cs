// Stand-in for System.Data.OleDb + the Jet engine over SQLite: the Jet expression functions that the
// program's SQL calls, as SQLite user functions JET_<NAME> (JetSql renames the calls). Dates come in as
// the stored text 'yyyy-MM-dd HH:mm:ss' and go out the same way; Null in gives Null out, as in Jet.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal abstract class JetFunction : SqliteFunction
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Type[] All =
        {
            typeof(JetFormat), typeof(JetDateSerial), typeof(JetTimeSerial), typeof(JetDateTimeSerial), typeof(JetCDate),
            typeof(JetCStr), typeof(JetCInt), typeof(JetVal), typeof(JetLen), typeof(JetInt), typeof(JetYear),
            typeof(JetMonth), typeof(JetDay), typeof(JetDate), typeof(JetPlus)
        };
        static bool registered;

        internal static void RegisterAll()
        {
            lock (All)
            {
                if (!registered) foreach (Type t in All) RegisterFunction(t);
                registered = true;
            }
        }

        readonly string name;

        protected JetFunction()
        {
            name = ((SqliteFunctionAttribute)GetType().GetCustomAttributes(typeof(SqliteFunctionAttribute), false)[0]).Name.Substring(4);
        }

        public override object Invoke(object[] a)
        {
            try
            {
                // A Null argument gives Null here for every function, CStr, CInt and CDate
                // included, which in VBA raise an invalid-use-of-Null error instead.
                if (name != "DATE" && Array.Exists(a, v => v is DBNull)) return DBNull.Value;
                return Eval(name, a);
            }
            catch (Exception)
            {
                return DBNull.Value; // Jet's #Error; an exception must not cross SQLite's native callback
            }
        }

        static object Eval(string f, object[] a)
        {
            switch (f)
            {
                case "FORMAT": return Format(a[0], (string)a[1]);
                case "DATESERIAL": return Text(Serial(a[0], a[1], a[2], 0L, 0L, 0L));
                case "TIMESERIAL": return Text(Serial(1899L, 12L, 30L, a[0], a[1], a[2]));
                case "DATETIMESERIAL": return Text(Serial(a[0], a[1], a[2], a[3], a[4], a[5]));
                case "CDATE": return Text(Date(a[0]));
                case "CSTR": return Str(a[0]);
                // No range check: the result is a 64-bit integer, while Jet's CInt raises an
                // overflow outside -32768 to 32767.
                case "CINT": return (long)Math.Round(Double(a[0]), MidpointRounding.ToEven);
                case "VAL":
                    // Only spaces are stripped and only plain decimals are read; VBA's Val also
                    // strips tabs and line feeds, and reads exponents such as 1E3 and the &H and
                    // &O prefixes.
                    Match m = Regex.Match(Str(a[0]).Replace(" ", ""), @"^[-+]?(\d+\.?\d*|\.\d+)");
                    return m.Success ? double.Parse(m.Value, Inv) : 0d;
                case "LEN": return (long)Str(a[0]).Length;
                case "INT": return Math.Floor(Double(a[0]));
                case "YEAR": return (long)Date(a[0]).Year;
                case "MONTH": return (long)Date(a[0]).Month;
                case "DAY": return (long)Date(a[0]).Day;
                case "DATE": return Text(DateTime.Today);
                case "PLUS": // Jet's +: two texts are joined, anything else is added
                    if (a[0] is string && a[1] is string) return (string)a[0] + (string)a[1];
                    if (a[0] is long && a[1] is long) return (long)a[0] + (long)a[1];
                    return Double(a[0]) + Double(a[1]);
            }
            throw new NotSupportedException(f);
        }

        static string Text(DateTime d) { return d.ToString(JetSql.DateFormat, Inv); }
        static double Double(object v) { return v is string ? double.Parse(((string)v).Trim(), Inv) : Convert.ToDouble(v, Inv); }

        static DateTime Date(object v)
        {
            if (JetSql.TryToDate(v, out DateTime d)) return d;
            throw new FormatException("Data type mismatch in criteria expression.");
        }

        static DateTime Serial(object y, object m, object d, object h, object n, object s)
        {
            // The year is used as given, so 29 means the year 29, while VBA's DateSerial reads a
            // two-digit year as a year of the 1900s or 2000s.
            return new DateTime((int)Double(y), 1, 1).AddMonths((int)Double(m) - 1).AddDays(Double(d) - 1)
                .AddHours(Double(h)).AddMinutes(Double(n)).AddSeconds(Double(s));
        }

        // CStr/Len: a stored date reads as Jet's general date (no time at midnight, no date on day 0).
        static string Str(object v)
        {
            if (v is string && ((string)v).Length == 19 && JetSql.TryParseDate((string)v, false, out DateTime d))
            {
                if (d.Date == JetSql.ZeroDate) return d.ToString("h:mm:ss tt", Inv);
                return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "M/d/yyyy" : "M/d/yyyy h:mm:ss tt", Inv);
            }
            return v is byte[] ? Encoding.Unicode.GetString((byte[])v) : Convert.ToString(v, Inv);
        }

        // Format(value, 'format'): VBA date letters for a date (m is the month, and the minute after h or
        // before s; n is the minute), digit patterns ('00') for a number.
        static string Format(object v, string fmt)
        {
            if (string.IsNullOrEmpty(fmt)) return Str(v);
            // Named formats such as Short Date are not known here; their letters are read as date
            // letters.
            bool dateFormat = Regex.IsMatch(fmt, "[ymdhns]", RegexOptions.IgnoreCase);
            if (dateFormat && JetSql.TryToDate(v, out DateTime d)) return FormatDate(d, fmt);
            if (v is string && !double.TryParse((string)v, NumberStyles.Float, Inv, out _)) return (string)v;
            return Double(v).ToString(fmt, Inv);
        }

        static string FormatDate(DateTime d, string fmt)
        {
            var sb = new StringBuilder();
            char last = ' ';
            for (int i = 0, n; i < fmt.Length; i += n)
            {
                char c = char.ToLowerInvariant(fmt[i]);
                for (n = 1; "ymdhns".IndexOf(c) >= 0 && i + n < fmt.Length && char.ToLowerInvariant(fmt[i + n]) == c; n++) { }
                if (c == 'm' && n <= 2 && (last == 'h' || Regex.IsMatch(fmt.Substring(i + n), "^[^a-zA-Z]*[sS]"))) c = 'n';
                switch (c)
                {
                    // A single y gives the two-digit year here; in VBA it is the day of the year.
                    case 'y': sb.Append(d.ToString(n >= 3 ? "yyyy" : "yy", Inv)); break;
                    case 'm': sb.Append(d.ToString(n == 1 ? "%M" : n == 2 ? "MM" : n == 3 ? "MMM" : "MMMM", Inv)); break;
                    case 'd': sb.Append(d.ToString(n == 1 ? "%d" : n == 2 ? "dd" : n == 3 ? "ddd" : "dddd", Inv)); break;
                    // Hours are always on the 24-hour clock; VBA switches h to 12 hours when the
                    // format holds AM/PM, which is not a token here.
                    case 'h': sb.Append(d.ToString(n == 1 ? "%H" : "HH", Inv)); break;
                    case 'n': sb.Append(d.ToString(n == 1 ? "%m" : "mm", Inv)); break;
                    case 's': sb.Append(d.ToString(n == 1 ? "%s" : "ss", Inv)); break;
                    default: sb.Append(fmt[i]); break;
                }
                if ("ymdhns".IndexOf(c) >= 0) last = c;
            }
            return sb.ToString();
        }
    }

    [SqliteFunction(Name = "JET_FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)] sealed class JetFormat : JetFunction { }
    [SqliteFunction(Name = "JET_DATESERIAL", Arguments = 3, FuncType = FunctionType.Scalar)] sealed class JetDateSerial : JetFunction { }
    [SqliteFunction(Name = "JET_TIMESERIAL", Arguments = 3, FuncType = FunctionType.Scalar)] sealed class JetTimeSerial : JetFunction { }
    [SqliteFunction(Name = "JET_DATETIMESERIAL", Arguments = 6, FuncType = FunctionType.Scalar)] sealed class JetDateTimeSerial : JetFunction { }
    [SqliteFunction(Name = "JET_CDATE", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetCDate : JetFunction { }
    [SqliteFunction(Name = "JET_CSTR", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetCStr : JetFunction { }
    [SqliteFunction(Name = "JET_CINT", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetCInt : JetFunction { }
    [SqliteFunction(Name = "JET_VAL", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetVal : JetFunction { }
    [SqliteFunction(Name = "JET_LEN", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetLen : JetFunction { }
    [SqliteFunction(Name = "JET_INT", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetInt : JetFunction { }
    [SqliteFunction(Name = "JET_YEAR", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetYear : JetFunction { }
    [SqliteFunction(Name = "JET_MONTH", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetMonth : JetFunction { }
    [SqliteFunction(Name = "JET_DAY", Arguments = 1, FuncType = FunctionType.Scalar)] sealed class JetDay : JetFunction { }
    [SqliteFunction(Name = "JET_DATE", Arguments = 0, FuncType = FunctionType.Scalar)] sealed class JetDate : JetFunction { }
    [SqliteFunction(Name = "JET_PLUS", Arguments = 2, FuncType = FunctionType.Scalar)] sealed class JetPlus : JetFunction { }
}
