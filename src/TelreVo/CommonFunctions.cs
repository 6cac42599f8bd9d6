using System;

namespace TelreVo
{
    /// <summary>
    /// Policy and shift times are stored as decimal text, hours before the point and minutes after it
    /// ("9.30", "0.00", "22.00").
    /// </summary>
    public static class CommonFunctions
    {
        /// <summary>
        /// Turns "H.MM" text into "HH:mm"; empty text is "00:00".
        /// </summary>
        public static string FmtTime(string time)
        {
            int minutes = GetTotMin(time);
            return (minutes / 60).ToString("00") + ":" + (minutes % 60).ToString("00");
        }

        /// <summary>
        /// Turns "H.MM" text into whole minutes; "1.30" is 90. A single digit after the point is tens of minutes
        /// ("9.3" is 9:30), as a decimal number loses its trailing zero.
        /// </summary>
        public static int GetTotMin(string time)
        {
            string[] parts = (time ?? "").Trim().Replace(':', '.').Split('.');
            int hours = parts[0].Length > 0 ? Convert.ToInt32(parts[0]) : 0;
            string mins = parts.Length > 1 ? parts[1].PadRight(2, '0').Substring(0, 2) : "00";
            return hours * 60 + Convert.ToInt32(mins);
        }
    }
}
