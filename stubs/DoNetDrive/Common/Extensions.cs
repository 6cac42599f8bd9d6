// Stand-in for the DoNetDrive controller SDK: the string, byte and date helpers the program calls.
using System;
using System.Globalization;
using System.Text;

namespace DoNetDrive.Common.Extensions
{
    public static class StringExtensions
    {
        /// <summary>The number in the string, or 0 when it is not a whole number.</summary>
        public static int ToInt32(this string s)
        {
            int value;
            return int.TryParse((s ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>True when the string is made only of digits (and not empty).</summary>
        public static bool IsNum(this string s)
        {
            if (string.IsNullOrEmpty(s)) return false;
            foreach (char c in s)
            {
                if (c < '0' || c > '9') return false;
            }
            return true;
        }

        /// <summary>True when the string is made only of hex digits (and not empty).</summary>
        public static bool IsHex(this string s)
        {
            if (string.IsNullOrEmpty(s)) return false;
            foreach (char c in s)
            {
                if (!Uri.IsHexDigit(c)) return false;
            }
            return true;
        }

        /// <summary>The string's bytes (ASCII; a serial number is 16 of them).</summary>
        public static byte[] GetBytes(this string s)
        {
            return Encoding.ASCII.GetBytes(s ?? string.Empty);
        }

        /// <summary>The bytes as ASCII text, without trailing zero bytes.</summary>
        public static string GetString(this byte[] buf)
        {
            if (buf == null) return string.Empty;
            return Encoding.ASCII.GetString(buf).TrimEnd('\0');
        }
    }

    public static class DateTimeExtensions
    {
        /// <summary>yyyy-MM-dd HH:mm:ss</summary>
        public static string ToDateTimeStr(this DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>HH:mm:ss.ffff</summary>
        public static string ToTimeffff(this DateTime dt)
        {
            return dt.ToString("HH:mm:ss.ffff", CultureInfo.InvariantCulture);
        }
    }
}
