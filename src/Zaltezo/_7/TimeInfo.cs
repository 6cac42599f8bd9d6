/*
 * Holds a point in time as separate integer fields for year, month, day, hour, minute and day of
 * week.
 */
namespace Zaltezo._7
{
    public struct TimeInfo
    {
        public int nYear;
        public int nMonth;
        public int nDay;
        public int nHour;
        public int nMinute;
        public int nDayofWeek;

        public TimeInfo(int init)
        {
            this.nMinute = this.nHour = this.nDay = this.nMonth = this.nYear = this.nDayofWeek = init;
        }
    }
}
