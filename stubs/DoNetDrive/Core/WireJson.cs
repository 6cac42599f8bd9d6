// Stand-in for the DoNetDrive controller SDK: the small JSON reader/writer its wire messages use
// (see Core/ConnectorAllocator.cs for the protocol). Objects are Dictionary<string, object>, arrays
// List<object>, numbers double or long, plus string, bool and null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DoNetDrive.Core
{
    internal static class WireJson
    {
        public static string Write(object value)
        {
            var sb = new StringBuilder();
            WriteValue(sb, value);
            return sb.ToString();
        }

        private static void WriteValue(StringBuilder sb, object value)
        {
            if (value == null) { sb.Append("null"); return; }
            if (value is string s) { WriteString(sb, s); return; }
            if (value is bool b) { sb.Append(b ? "true" : "false"); return; }
            if (value is IDictionary<string, object> obj)
            {
                sb.Append('{');
                bool first = true;
                foreach (var kv in obj)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, kv.Key);
                    sb.Append(':');
                    WriteValue(sb, kv.Value);
                }
                sb.Append('}');
                return;
            }
            if (value is System.Collections.IEnumerable list)
            {
                sb.Append('[');
                bool first = true;
                foreach (var item in list)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteValue(sb, item);
                }
                sb.Append(']');
                return;
            }
            if (value is DateTime dt) { WriteString(sb, dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)); return; }
            if (value is double || value is float || value is decimal)
            {
                sb.Append(Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture));
                return;
            }
            sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        private static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default:
                        if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        public static object Read(string text)
        {
            int i = 0;
            object v = ReadValue(text, ref i);
            SkipWs(text, ref i);
            if (i != text.Length) throw new FormatException("Trailing characters in JSON message");
            return v;
        }

        private static void SkipWs(string t, ref int i)
        {
            while (i < t.Length && char.IsWhiteSpace(t[i])) i++;
        }

        private static object ReadValue(string t, ref int i)
        {
            SkipWs(t, ref i);
            if (i >= t.Length) throw new FormatException("Unexpected end of JSON message");
            char c = t[i];
            if (c == '{')
            {
                var obj = new Dictionary<string, object>();
                i++;
                SkipWs(t, ref i);
                if (t[i] == '}') { i++; return obj; }
                while (true)
                {
                    SkipWs(t, ref i);
                    string key = ReadString(t, ref i);
                    SkipWs(t, ref i);
                    if (t[i] != ':') throw new FormatException("Expected ':' in JSON message");
                    i++;
                    obj[key] = ReadValue(t, ref i);
                    SkipWs(t, ref i);
                    if (t[i] == ',') { i++; continue; }
                    if (t[i] == '}') { i++; return obj; }
                    throw new FormatException("Expected ',' or '}' in JSON message");
                }
            }
            if (c == '[')
            {
                var list = new List<object>();
                i++;
                SkipWs(t, ref i);
                if (t[i] == ']') { i++; return list; }
                while (true)
                {
                    list.Add(ReadValue(t, ref i));
                    SkipWs(t, ref i);
                    if (t[i] == ',') { i++; continue; }
                    if (t[i] == ']') { i++; return list; }
                    throw new FormatException("Expected ',' or ']' in JSON message");
                }
            }
            if (c == '"') return ReadString(t, ref i);
            if (t.Length - i >= 4 && string.CompareOrdinal(t, i, "true", 0, 4) == 0) { i += 4; return true; }
            if (t.Length - i >= 5 && string.CompareOrdinal(t, i, "false", 0, 5) == 0) { i += 5; return false; }
            if (t.Length - i >= 4 && string.CompareOrdinal(t, i, "null", 0, 4) == 0) { i += 4; return null; }
            int start = i;
            while (i < t.Length && "+-0123456789.eE".IndexOf(t[i]) >= 0) i++;
            string num = t.Substring(start, i - start);
            if (num.Length == 0) throw new FormatException("Unexpected character in JSON message");
            long l;
            if (long.TryParse(num, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            ulong ul;
            if (ulong.TryParse(num, NumberStyles.Integer, CultureInfo.InvariantCulture, out ul)) return ul;
            return double.Parse(num, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static string ReadString(string t, ref int i)
        {
            if (t[i] != '"') throw new FormatException("Expected a string in JSON message");
            i++;
            var sb = new StringBuilder();
            while (t[i] != '"')
            {
                char c = t[i++];
                if (c != '\\') { sb.Append(c); continue; }
                char e = t[i++];
                switch (e)
                {
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'u': sb.Append((char)Convert.ToInt32(t.Substring(i, 4), 16)); i += 4; break;
                    default: sb.Append(e); break;
                }
            }
            i++;
            return sb.ToString();
        }
    }

    /// <summary>One wire message: a JSON object with typed getters.</summary>
    internal sealed class WireMessage
    {
        public readonly Dictionary<string, object> Fields;

        public WireMessage() { Fields = new Dictionary<string, object>(); }
        public WireMessage(Dictionary<string, object> fields) { Fields = fields; }

        public static WireMessage Parse(string line)
        {
            var obj = WireJson.Read(line) as Dictionary<string, object>;
            if (obj == null) throw new FormatException("A wire message must be a JSON object");
            return new WireMessage(obj);
        }

        public object this[string key]
        {
            get { object v; return Fields.TryGetValue(key, out v) ? v : null; }
            set { Fields[key] = value; }
        }

        public bool Has(string key) { return Fields.ContainsKey(key) && Fields[key] != null; }
        public string Str(string key) { var v = this[key]; return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture); }
        public long Long(string key) { var v = this[key]; return v == null ? 0 : Convert.ToInt64(v, CultureInfo.InvariantCulture); }
        public ulong ULong(string key) { var v = this[key]; return v == null ? 0 : Convert.ToUInt64(v, CultureInfo.InvariantCulture); }
        public int Int(string key) { return (int)Long(key); }
        public bool Bool(string key) { var v = this[key]; return v is bool b ? b : Long(key) != 0; }
        public byte[] Bytes(string key) { var s = Str(key); return string.IsNullOrEmpty(s) ? new byte[0] : Convert.FromBase64String(s); }
        public DateTime Date(string key)
        {
            var s = Str(key);
            return string.IsNullOrEmpty(s) ? DateTime.MinValue : DateTime.ParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        public List<WireMessage> List(string key)
        {
            var result = new List<WireMessage>();
            var list = this[key] as List<object>;
            if (list == null) return result;
            foreach (var item in list)
            {
                var obj = item as Dictionary<string, object>;
                if (obj != null) result.Add(new WireMessage(obj));
            }
            return result;
        }

        public override string ToString() { return WireJson.Write(Fields); }
    }
}
