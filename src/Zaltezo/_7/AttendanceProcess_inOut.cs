/*
 * Builds a planned attendance register for one employee in Tran_Attendance, with weekly offs,
 * shift codes and, in one variant, leave and holidays, alongside a punch-preparation step and two
 * small integer helpers. Each Generate method first checks whether the employee already has rows
 * for the period and returns without writing if so. Otherwise it loads the employee's shift
 * settings and walks the period day by day, stepping through a comma-separated shift pattern one
 * slot at a time and producing at most one row per day. GenerateDutyRegisterNewclose inserts row
 * by row after a per-day check, GenerateDutyRegisterforMonthFasttestclose joins INSERT text into
 * one batch, and GenerateDutyRegisterforMonthFast fills a DataTable that a SqlDataAdapter inserts
 * in one Update call. The static field query is overwritten by each of these methods with its own
 * SQL before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public static partial class AttendanceProcess_inOut
    {

        /// <summary>
        /// Duplicate-punch window that RemoveDuplicatePunch reads from the DuplidatePunchMin column
        /// of the first Mst_CorpPolicy row; being static, it holds the last value read until the
        /// next call replaces it.
        /// </summary>
        static TimeSpan nDuplicateMin;
        /// <summary>
        /// Shared SQL text: each Generate method overwrites it with the employee query and then
        /// with insert statements, so it holds only the statement built most recently by whichever
        /// method ran last.
        /// </summary>
        static string query;


        /// <summary>
        /// Returns a value from min up to but not including max, so randInt(1, 6) yields 1 to 5; a
        /// new Random is created on every call, and Random.Next throws ArgumentOutOfRangeException
        /// when min is greater than max.
        /// </summary>
        public static int randInt(int min, int max)
        {
            Random rand = new Random();
            int a = rand.Next(min, max);
            return a;
        }

        /// <summary>
        /// Sequences three database steps: it loads the duplicate-punch window from corporate
        /// policy, runs Insert_MstDates, and then runs Insert_PunchTime only if
        /// Tran_Daily_Attendance_Temp holds at least one punch. Both named commands are passed to
        /// Database.ExecuteNonQuery with a null parameter list, so what they change is decided
        /// there, not in this method.
        /// </summary>
        public static void RemoveDuplicatePunch(DateTime mNDate, DateTime MxDate, string con)
        {
            DataTable dt;
            int ret = 0;
            DateTime dt1 = DateTime.Today;
            DateTime MxWeekDaymaxClock = DateTime.Today;

            dt = Database.ExecuteTextDataTable(con, "select * from Mst_CorpPolicy");
            // Needs at least one policy row, since Rows[0] throws on an empty table, and
            // TimeSpan.Parse throws unless the text from FmtTime has a time-span shape such as
            // 00:05. Both steps come before the try, so their exceptions reach the caller as they
            // are rather than wrapped in DatabaseException.
            nDuplicateMin = TimeSpan.Parse(TelreVo.CommonFunctions.FmtTime(dt.Rows[0]["DuplidatePunchMin"].ToString()));

            try
            {
                // Insert_MstDates runs on every call, whether or not any temporary punches exist,
                // and always before the punch table is read.
                ret = Database.ExecuteNonQuery(con, "Insert_MstDates", null);
                // The punches are read only to learn whether the temp table is empty; the ordering
                // by card number and time has no effect on that count.
                dt = Database.ExecuteTextDataTable(con, "select Cardno,punchdatetime from Tran_Daily_Attendance_Temp  order by cardno,punchdatetime");

                if (dt.Rows.Count > 0)
                {
                    // Skipped when there are no temporary punches, so an empty temp table leaves
                    // only the Insert_MstDates step done.
                    ret = Database.ExecuteNonQuery(con, "Insert_PunchTime", null);                
                }
            }
            catch (Exception ex)
            {
                // A failure in either command or in the read arrives wrapped, with the original
                // exception kept as the inner exception.
                throw new DatabaseException("Error in Remove Duplicate Punch", ex);
            }
        }


        /// <summary>
        /// Writes a full calendar year of planned attendance for one employee, marking each day WO
        /// for a weekly off or A with the planned shift code. It does nothing when the employee
        /// already has any row between mNDate and MxDate. Otherwise it covers the whole year of
        /// mNDate from 1 January, or from the employee's ShiftStartDate if that is later, and it
        /// still skips any single day that already has a row.
        /// </summary>
        public static void GenerateDutyRegisterNewclose(double eEmpId, DateTime mNDate, DateTime MxDate, string con)
        {

            // Dates are compared as yyyymmdd text through style 112, so the range check ignores
            // the time of day and both ends are inclusive; eEmpId is written into the SQL as text.
            DataTable dt = Database.ExecuteTextDataTable(con, "select empid from Tran_Attendance where convert(char(10),dateoffice,112) Between  '" + mNDate.ToString("yyyyMMdd") + "' And   '" + MxDate.ToString("yyyyMMdd") + "' and empid='" + eEmpId + "'");

            // Any row in the range is enough to skip generation for the whole year, including days
            // outside mNDate to MxDate.
            if (dt.Rows.Count > 0)
            {
            }
            else
            {
         
                string vStatus = "";
                int AbsentValue = 0;
                int WO_Value = 0;
                int MaxWeekOffcount = 0;

                DateTime dateOffice = DateTime.Today;
                int TotalDays = 0;
                DateTime ShiftStartdate = DateTime.Today;
                DateTime dtTo = DateTime.Today;
                int noshiftdays = 7;
                string shiftCode = "";
                string shiftPattern = "";
                int vindex = 0;
                string dayName = "";
                string vShiftAttenede = "";
                string xstatus = "N";

                TotalDays = MxDate.Subtract(mNDate).Days;

                dateOffice = mNDate;
                // DateSerial builds 1 January of mNDate's year; MxDate does not bound the loop
                // below, which stops only when the year changes.
                ShiftStartdate = Microsoft.VisualBasic.DateAndTime.DateSerial(mNDate.Year, 1, 1);
                #region
                // Joins the employee to its office-time policy on OTimePoliceId and keeps only
                // active employees, so an inactive or unmatched employee yields no rows and
                // nothing is written.
                query = "select a.empid,a.ShiftId,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, " +
                    "a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour," +
                    "b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,DuplidatePunchMin,MaxEarlyComming,MaxLateGoing,MinPresentForWO,AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from dbo.mst_employee a,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and [Active]=1 and " +
                    "a.Empid =" + eEmpId  + "";
                ;


                #endregion
                try
                {
                    DataTable dtMstEmp = Database.ExecuteTextDataTable(con, query);

                    // With no matching employee row the method returns without writing or
                    // throwing.
                    if (dtMstEmp.Rows.Count > 0)
                    {
                        for (int zz = 0; zz < dtMstEmp.Rows.Count; zz++)
                        {
                            // ShiftStartdate can only move later, and it is not reset between
                            // rows, so a second row starts no earlier than the first.
                            // DateTime.Parse throws on an empty or unparsable ShiftStartDate, and
                            // the catch below turns that into DatabaseException.
                            if (ShiftStartdate < DateTime.Parse(dtMstEmp.Rows[zz]["ShiftStartDate"].ToString()))
                            {
                                ShiftStartdate = DateTime.Parse(dtMstEmp.Rows[zz]["ShiftStartDate"].ToString());
                            }

                            // Fixed and unknown shift types use 7 working days per slot for the
                            // first slot; only Rotational reads its own remaining count.
                            noshiftdays = 7;

                            shiftCode = dtMstEmp.Rows[zz]["ShiftCode"].ToString();

                            // A shift pattern is a comma-separated list of shift codes of up
                            // to 3 characters. A fixed shift repeats its own code three times, so
                            // the stepping below works the same way for fixed and rotational shifts.
                            if (dtMstEmp.Rows[zz]["ShiftType"].ToString() == "Fixed")
                            {
                                noshiftdays = 7;
                                shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                            }
                            else if (dtMstEmp.Rows[zz]["ShiftType"].ToString() == "Rotational")
                            {
                                // For a rotational shift, ShiftRemaindays is the number of working
                                // days left in the current slot at the start, while later slots
                                // use CDays; int.Parse throws if the column is empty.
                                noshiftdays = int.Parse(dtMstEmp.Rows[zz]["ShiftRemaindays"].ToString());
                                shiftPattern = dtMstEmp.Rows[zz]["ShiftPatternId"].ToString();
                            }
                            else
                            {
                                // Any other ShiftType writes the placeholder IGN on working days,
                                // while the day-name rules below still mark off days OFF.
                                shiftPattern = "IGN,IGN,IGN";
                                shiftCode = "IGN";
                            }

                            // InStr gives the 1-based position of the first case-insensitive match
                            // of the employee's code in the pattern, and that becomes the starting
                            // slot. Example: pattern GS1,GS2,NS1 with code GS2 gives 5; with
                            // ShiftRemaindays 3 and CDays 7, the first 3 working days get GS2, the
                            // next 7 get NS1, and then the pattern wraps to GS1.
                            vindex = Microsoft.VisualBasic.Strings.InStr(shiftPattern.ToString(), shiftCode, Microsoft.VisualBasic.CompareMethod.Text);

                            if (vindex <= 0)
                            {
                                // A code that is not in the pattern gives 0, so the walk starts at
                                // the first slot.
                                vindex = 1;
                            }
                            dtTo = ShiftStartdate;
                            vStatus = "";
                            AbsentValue = 0;
                            WO_Value = 0;
                            MaxWeekOffcount = 0;
                            // One pass per pattern slot until the year runs out: the inner loop
                            // spends noshiftdays working days in the current slot, and the lines
                            // after it reload the count and move vindex to the next slot.
                            while (dtTo.Date.Year == ShiftStartdate.Year)
                            {
                                // The year test is repeated here so that a slot running past 31
                                // December stops at the year end instead of writing into the next
                                // year.
                                while (noshiftdays > 0 && dtTo.Date.Year == ShiftStartdate.Year)
                                {
                                    // MaxWeekOffcount counts how often SecondOffDay has come up in
                                    // the current month, so it restarts on the first of each
                                    // month.
                                    if (dtTo.Day == 1)
                                    {
                                        MaxWeekOffcount = 0;
                                    }
                                    dayName = dtTo.ToString("dddd"); ;
                                    // DayOfWeek.ToString gives the English day name, such as
                                    // Sunday, whatever the culture, and replaces the
                                    // culture-dependent name from the line above; FirstOffDay and
                                    // SecondOffDay are compared to it exactly after trimming, so
                                    // their case matters.
                                    dayName = dtTo.Date.DayOfWeek.ToString();
                                    // FirstOffDay wins when both off-day columns name the same
                                    // day, because it is tested first.
                                    if (dayName == dtMstEmp.Rows[zz]["FirstOffDay"].ToString().Trim())
                                    {
                                        vShiftAttenede = "OFF";
                                        // xstatus stays N throughout, so each off day adds one to
                                        // noshiftdays; with the decrement at the end of the loop,
                                        // an off day leaves the slot count unchanged and only
                                        // working days use up a slot.
                                        if (xstatus != "Y")
                                        {
                                            noshiftdays += 1;
                                        }
                                    }
                                    else if (dayName == dtMstEmp.Rows[zz]["SecondOffDay"].ToString().Trim())
                                    {
                                        // Example: with SecondOffDay Saturday and
                                        // SecondWeekOffDays 2,4, the second and fourth Saturdays
                                        // of the month find their count in the text and are off,
                                        // while the first, third and fifth take the pattern shift.
                                        // The test is a substring search, not a list match.
                                        MaxWeekOffcount++;
                                        if (Microsoft.VisualBasic.Strings.InStr(dtMstEmp.Rows[zz]["SecondWeekOffDays"].ToString().Trim(), MaxWeekOffcount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                        {

                                            // A Half second off day records HalfDayShiftCode
                                            // instead of OFF, so it gets status A below, yet like
                                            // other off days it does not use up a slot day.
                                            if (dtMstEmp.Rows[zz]["SecondOffDayType"].ToString().Trim() == "Half")
                                            {
                                                vShiftAttenede = dtMstEmp.Rows[zz]["HalfDayShiftCode"].ToString().Trim();

                                            }
                                            else
                                            {
                                                vShiftAttenede = "OFF";
                                            }
                                            if (xstatus != "Y")
                                            {
                                                noshiftdays += 1;
                                            }
                                        }
                                        else
                                        {
                                            // Mid reads up to 3 characters from the 1-based
                                            // vindex, so a short last code is read whole.
                                            try
                                            {
                                                vShiftAttenede = Microsoft.VisualBasic.Strings.Mid(shiftPattern, vindex, 3);                                                 
                                            }
                                            catch (Exception eX)
                                            {

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // vindex is the 1-based start of the current slot; Mid
                                        // reads up to 3 characters from it.
                                        vShiftAttenede = Microsoft.VisualBasic.Strings.Mid(shiftPattern, vindex, 3);
                                    }

                                    // An OFF day becomes WO with WO_Value 1 and AbsentValue 1, and
                                    // any other code, including a half-day code, becomes A with
                                    // AbsentValue 1 and WO_Value 0.
                                    if (vShiftAttenede == "OFF")
                                    {
                                        vStatus = "WO";
                                        AbsentValue = 1;
                                        WO_Value = 0;
                                        WO_Value = 1;
                                    }
                                    else
                                    {
                                        vStatus = "A";
                                        AbsentValue = 1;
                                        WO_Value = 0;
                                    }

                                    // Mid reads three characters, so a two-character code such as
                                    // GS in GS,NS comes back as GS with its comma. The comma is
                                    // dropped and Mst_Shift is searched for a code ending in the
                                    // rest; the first match replaces the value, and with no match
                                    // the comma stays in what is written.
                                    if (vShiftAttenede.Contains(","))
                                    {
                                        string  shtcode = vShiftAttenede;
                                        shtcode = shtcode.Remove(shtcode.Length - 1); 

                                        DataTable dtMC = Database.ExecuteTextDataTable(con, "Select * from  Mst_Shift  Where ShiftCode  like '%" + shtcode.Trim().Replace("'", "''") + "'");
                                        if (dtMC.Rows.Count > 0 )
                                        {
                                            vShiftAttenede = dtMC.Rows[0]["ShiftCode"].ToString();
                                        }
                                    }

                                    // Per-day check on the date part as MM/dd/yyyy through style
                                    // 101, formatted with the invariant culture so the text lines
                                    // up; a day that already has a row is left untouched but still
                                    // counts toward the slot.
                                    DataTable dtExisting = Database.ExecuteTextDataTable(con, "Select * from Tran_Attendance Where Empid=" + dtMstEmp.Rows[zz]["EmpId"].ToString() + "  And  convert(char(10),DateOffice,101)='" + dtTo.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'");
                                    if (dtExisting.Rows.Count > 0)                                  
                                    {
                                    }
                                    else
                                    {
                                        // DateOffice is written as MMM dd yyyy in the current
                                        // culture, and Shift and ShiftAttended both get the same
                                        // code, with ShiftAttended followed by one space inside
                                        // the quotes.
                                        query = "Insert Into Tran_Attendance(EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,AbsentValue) Values(" + dtMstEmp.Rows[zz]["EmpId"].ToString() + ",'" + dtTo.ToString("MMM dd yyyy") + "','" + vShiftAttenede.Trim().Replace("'", "''") + "','" + vShiftAttenede.Trim().Replace("'", "''") + " ','" + vStatus + "'," + WO_Value.ToString() + "," + AbsentValue.ToString() + ")";
                                        Database.ExecuteText(con, query);
                                    }
                                    // The decrement also runs for days that already had a row, so
                                    // the pattern position follows the calendar whether or not a
                                    // row was inserted.
                                    noshiftdays -= 1;
                                    dtTo = dtTo.AddDays(1);
                                }
                                // Every slot after the first lasts CDays working days; a zero or
                                // negative value falls back to 7, and int.Parse throws if the
                                // column is empty.
                                noshiftdays = int.Parse(dtMstEmp.Rows[zz]["cdays"].ToString());
                                if (noshiftdays <= 0)
                                {
                                    noshiftdays = 7;
                                }
                                // The next code starts after the next comma, and after the last
                                // code IndexOf gives -1, which wraps back to 1. Example: in
                                // "GS1,GS2,NS1", slots start at 1, 5 and 9; in "GS,NS" at 1 and 4.
                                vindex = shiftPattern.IndexOf(',', vindex - 1) + 2;
                                // A comma as the last character would put vindex past the end, and
                                // that also wraps to the first slot.
                                if (vindex > shiftPattern.Length)
                                {
                                    vindex = 1;
                                }
                                // A slot that reads as three spaces after trimming also restarts
                                // at the first slot.
                                if (Microsoft.VisualBasic.Strings.Mid(shiftPattern.ToString().Trim(), vindex, 3) == "   ")
                                {
                                    vindex = 1;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while reading the employee, parsing a date or number, or
                    // inserting a day stops the rest of the year and is rethrown wrapped; days
                    // inserted before the failure are not removed by this method.
                    throw new DatabaseException("Error in Generate", ex);
                }
            }
        }


        /// <summary>
        /// Returns the element nearest to target, and the earliest one wins a tie because the
        /// comparison is strict. Example: source 3, 8, 12 and target 10 give differences 7, 2 and
        /// 2, so 8 is returned. An empty source returns int.MaxValue.
        /// </summary>
        public static int ClosestTo(IEnumerable<int> source, int target)
        {

            var closest = int.MaxValue;
            var minDifference = int.MaxValue;
            foreach (var element in source)
            {
                // The subtraction is done in long so that values far apart, such as int.MinValue
                // and int.MaxValue, do not overflow before Math.Abs.
                var difference = Math.Abs((long)element - target);
                if (minDifference > difference)
                {
                    minDifference = (int)difference;
                    closest = element;
                }
            }

            return closest;
        }


        /// <summary>
        /// Extension method returning the zero-based position of the smallest value; because the
        /// test is &lt;=, the last of several equal minimums wins. Example: 4, 2, 7, 2 gives index
        /// 3. A sequence holding only int.MaxValue values still returns its last index.
        /// </summary>
        public static int IndexOfMin(this IEnumerable<int> source)
        {
            if (source == null) throw new ArgumentNullException("source");

            int min = Int32.MaxValue;
            int minIndex = -1;
            int index = -1;

            foreach (int x in source)
            {
                index++;
                if (x <= min)
                {
                    min = x;
                    minIndex = index;
                }
            }

            // index is still -1 only if the loop never ran, which is how an empty sequence is told
            // apart from one whose minimum sits at position 0.
            if (index == -1) throw new InvalidOperationException("Sequence was empty");

            return minIndex;
        }

        /// <summary>
        /// Month register that collects one INSERT per day into a single SQL batch and runs it once
        /// at the end. It does nothing when the employee already has any Tran_Attendance row in
        /// mNDate's month. Otherwise it covers that month from the 1st, or from a later
        /// ShiftStartDate, and does not check single days before adding their inserts.
        /// </summary>
        public static void GenerateDutyRegisterforMonthFasttestclose(double eEmpId, DateTime mNDate, DateTime MxDate, string con)
        {

            // The month test uses year() and month() on DateOffice, so a row on any day of that
            // month counts.
            DataTable oNewMDT = Database.ExecuteTextDataTable(con, "select empid from Tran_Attendance where year(dateoffice) =" + mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString() + "");

            if (oNewMDT.Rows.Count > 0)
            {
            }
            else
            {

                string vStatus = "";
                int AbsentValue = 0;
                int WO_Value = 0;
                int MaxWeekOffcount = 0;
                string strQry = "";
                DataTable Att_dt = new DataTable();

                DateTime dateOffice = DateTime.Today;
                int TotalDays = 0;
                DateTime ShiftStartdate = DateTime.Today;
                DateTime dtFrom = DateTime.Today;
                DateTime dtTo = DateTime.Today;
                int noshiftdays = 7;
                string shiftCode = "";
                string shiftPattern = "";
                int vindex = 0;
                string dayName = "";
                string vShiftAttenede = "";
                var _dateResWO = new List<string>();
                string xstatus = "N";
                string xWotype = "";

                TotalDays = MxDate.Subtract(mNDate).Days;

                dateOffice = mNDate;
                // The walk starts on the first of mNDate's month and stops when the month or year
                // changes, so MxDate does not limit the range.
                ShiftStartdate = Microsoft.VisualBasic.DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);

                // Joins mst_shift on ShiftId and takes ShiftCode and the punch limits from the
                // shift row, so an employee whose ShiftId has no match in mst_shift gets no rows
                // and nothing is written; GPSACTIVE is selected for the second-off-day rule.
                query = "select a.GPSACTIVE, a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, " +
                 "a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour," +
                 "b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,s1.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and " +
                    "a.Empid =" + eEmpId + "";
              
                try
                {
                    DataTable dtMstEmp = Database.ExecuteTextDataTable(con, query);

                    if (dtMstEmp.Rows.Count > 0)
                    {
                        Att_dt.Columns.Add(new DataColumn("EmpId", typeof(Int32)));
                        Att_dt.Columns.Add(new DataColumn("DateOffice", typeof(string)));
                        Att_dt.Columns.Add(new DataColumn("Shift", typeof(string)));
                        Att_dt.Columns.Add(new DataColumn("ShiftAttended", typeof(string)));
                        Att_dt.Columns.Add(new DataColumn("Status", typeof(string)));
                        Att_dt.Columns.Add(new DataColumn("WO_Value", typeof(Int32)));
                        Att_dt.Columns.Add(new DataColumn("AbsentValue", typeof(Int32)));

                        
                        for (int zz = 0; zz < dtMstEmp.Rows.Count; zz++)
                        {
                            // A ShiftStartDate later in the month moves the start, and the days
                            // before it get no insert; a date in a later month moves the whole
                            // walk to that month.
                            if (ShiftStartdate < DateTime.Parse(dtMstEmp.Rows[zz]["ShiftStartDate"].ToString()))
                            {
                                ShiftStartdate = DateTime.Parse(dtMstEmp.Rows[zz]["ShiftStartDate"].ToString());
                            }

                            noshiftdays = 7;

                            shiftCode = dtMstEmp.Rows[zz]["ShiftCode"].ToString();

                            if (dtMstEmp.Rows[zz]["ShiftType"].ToString() == "Fixed")
                            {
                                noshiftdays = 7;
                                shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                            }
                            else if (dtMstEmp.Rows[zz]["ShiftType"].ToString() == "Rotational")
                            {
                                // As in GenerateDutyRegisterNewclose, ShiftRemaindays sets the
                                // first slot's working days and CDays the later ones.
                                noshiftdays = int.Parse(dtMstEmp.Rows[zz]["ShiftRemaindays"].ToString());
                                shiftPattern = dtMstEmp.Rows[zz]["ShiftPatternId"].ToString();
                            }
                            else
                            {
                                // Any ShiftType other than Fixed and Rotational is treated as
                                // Fixed here, repeating the employee's own code.
                                noshiftdays = 7;
                                shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                            }

                            vindex = Microsoft.VisualBasic.Strings.InStr(shiftPattern.ToString(), shiftCode, Microsoft.VisualBasic.CompareMethod.Text);

                            if (vindex <= 0)
                            {
                                vindex = 1;
                            }
                            dtTo = ShiftStartdate;
                            vStatus = "";
                            AbsentValue = 0;
                            WO_Value = 0;
                            MaxWeekOffcount = 0;
                            // The walk stays within one month: the inner loop uses up the slot's
                            // working days and the outer one moves to the next pattern slot until
                            // the month ends.
                            while (dtTo.Date.Month == ShiftStartdate.Month && dtTo.Date.Year == ShiftStartdate.Year)
                            {
                                while (noshiftdays > 0 && dtTo.Date.Month == ShiftStartdate.Month && dtTo.Date.Year == ShiftStartdate.Year)
                                {
                                    if (dtTo.Day == 1)
                                    {
                                        MaxWeekOffcount = 0;
                                    }

                                    dayName = dtTo.ToString("dddd"); ;
                                    dayName = dtTo.Date.DayOfWeek.ToString();
                                    if (dayName == dtMstEmp.Rows[zz]["FirstOffDay"].ToString().Trim())
                                    {
                                        vShiftAttenede = "OFF";
                                        if (xstatus != "Y")
                                        {
                                            noshiftdays += 1;
                                        }
                                    }
                                    else if (dayName == dtMstEmp.Rows[zz]["SecondOffDay"].ToString().Trim())
                                    {
                                        // Counts SecondOffDay occurrences from the start of the
                                        // walk, since the reset happens only on the 1st, so with a
                                        // mid-month ShiftStartDate the count begins at that date.
                                        MaxWeekOffcount++;
                                        if (Microsoft.VisualBasic.Strings.InStr(dtMstEmp.Rows[zz]["SecondWeekOffDays"].ToString().Trim(), MaxWeekOffcount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                        {

                                            if (dtMstEmp.Rows[zz]["SecondOffDayType"].ToString().Trim() == "Half")
                                            {                                            
                                                vShiftAttenede = dtMstEmp.Rows[zz]["HalfDayShiftCode"].ToString().Trim();
                                                xWotype = "Half";
                                            }
                                            else
                                            {
                                                vShiftAttenede = "OFF";
                                            }
                                            if (xstatus != "Y")
                                            {
                                                noshiftdays += 1;
                                            }
                                        }
                                        else
                                        {
                                            // Reached when this occurrence's number is not in
                                            // SecondWeekOffDays. In this branch a Half type marks
                                            // the day OFF; otherwise the day is OFF when GPSACTIVE
                                            // reads 1 as text and takes the pattern shift when it
                                            // does not. None of these OFF days add to noshiftdays,
                                            // so they use up a slot day.
                                            try
                                            {
                                                if (dtMstEmp.Rows[zz]["SecondOffDayType"].ToString().Trim() == "Half")
                                                {
                                                    if (Microsoft.VisualBasic.Strings.InStr(dtMstEmp.Rows[zz]["SecondWeekOffDays"].ToString().Trim(), MaxWeekOffcount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                                    {
                                                        vShiftAttenede = dtMstEmp.Rows[zz]["HalfDayShiftCode"].ToString().Trim();
                                                        xWotype = "Half";
                                                    }
                                                    else
                                                    {
                                                        vShiftAttenede = "OFF";
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        if (dtMstEmp.Rows[zz]["GPSACTIVE"].ToString().Trim() == "1")
                                                        {
                                                            vShiftAttenede = "OFF";
                                                        }
                                                        else
                                                        {
                                                            vShiftAttenede = Microsoft.VisualBasic.Strings.Mid(shiftPattern, vindex, 3);
                                                        }
                                                    }
                                                    catch (Exception eX)
                                                    {
                                                    }
                                                }
                                            }
                                            catch (Exception eX)
                                            {
                                            }
                                        }
                                    }
                                    else
                                    {
                                        vShiftAttenede = Microsoft.VisualBasic.Strings.Mid(shiftPattern, vindex, 3);
                                    }

                                    // An OFF day becomes WO with WO_Value 1 and AbsentValue 1, and
                                    // anything else becomes A with AbsentValue 1, as in
                                    // GenerateDutyRegisterNewclose.
                                    if (vShiftAttenede == "OFF")
                                    {
                                        vStatus = "WO";
                                        AbsentValue = 1;
                                        WO_Value = 0;
                                        WO_Value = 1;
                                    }
                                    else
                                    {
                                        vStatus = "A";
                                        AbsentValue = 1;
                                        WO_Value = 0;

                                    }

                                    // The trailing comma of a short code is dropped and the first
                                    // Mst_Shift code ending in the rest is used, as in
                                    // GenerateDutyRegisterNewclose.
                                    if (vShiftAttenede.Contains(","))
                                    {
                                        string shtcode = vShiftAttenede;
                                        shtcode = shtcode.Remove(shtcode.Length - 1);                               
                                        DataTable dtMC = Database.ExecuteTextDataTable(con, "Select ShiftCode from  Mst_Shift  Where ShiftCode  like '%" + shtcode.Trim().Replace("'", "''") + "'");
                                        if (dtMC.Rows.Count > 0)
                                        {
                                            vShiftAttenede = dtMC.Rows[0]["ShiftCode"].ToString();
                                        }
                                    }

                                    // DateOffice is written as yyyy-MM-dd; apostrophes in the code
                                    // are doubled so that they stay inside the SQL string literal.
                                    query = "Insert Into Tran_Attendance (EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,AbsentValue) Values(" + dtMstEmp.Rows[zz]["EmpId"].ToString() + ",'" + dtTo.ToString("yyyy-MM-dd")+ "','" + vShiftAttenede.Replace("'", "''") + "','" + vShiftAttenede.Replace("'", "''") + " ','" + vStatus + "'," + WO_Value.ToString() + "," + AbsentValue.ToString() + ")";
                                    
                                    // Statements are appended one after another with no separator
                                    // and sent later as one batch.
                                    strQry += query;
                                    xWotype = "";
                                    noshiftdays -= 1;                             
                                    dtTo = dtTo.AddDays(1);                               
                                }
                                noshiftdays = int.Parse(dtMstEmp.Rows[zz]["cdays"].ToString());
                                if (noshiftdays <= 0)
                                {
                                    noshiftdays = 7;
                                }
                                vindex = shiftPattern.IndexOf(',', vindex - 1) + 2;
                                if (vindex > shiftPattern.Length)
                                {
                                    vindex = 1;
                                }
                                if (Microsoft.VisualBasic.Strings.Mid(shiftPattern.ToString().Trim(), vindex, 3) == "   ")
                                {
                                    vindex = 1;
                                }
                            }
                        }
                        // The batch runs once, after every employee row has been walked, and only
                        // when something was added, so an empty batch is skipped. This is the
                        // method's only write, so a failure anywhere earlier leaves nothing
                        // inserted.
                        if (strQry.Length > 20)
                        {
                            Database.ExecuteText(con, strQry);
                            strQry = "";
                        }

                    }
                }
                catch (Exception ex)
                {
                    throw new DatabaseException("Error in Generate", ex);
                }
               
            }
        }


        /// <summary>
        /// Month register that also records leave and holidays and inserts through a
        /// SqlDataAdapter. Reads of existing rows, employee settings, shift codes, leave and
        /// holidays go through Database._WF_APPLICATION, while the adapter that inserts uses the
        /// con connection string. It does nothing when the employee already has a row in mNDate's
        /// month. Otherwise it builds one DataRow per day, notes each day's shift code in
        /// Database.shifts by day of month, and inserts all rows in one Update call.
        /// </summary>
        public static void GenerateDutyRegisterforMonthFast(double eEmpId, DateTime mNDate, DateTime MxDate, string con)
        {

            // Database.shifts is indexed by day of month, and days 29 to 31 are blanked first so
            // that a shorter month generated now keeps none of an earlier month's codes there.
            // Days 1 to 28 are overwritten only when rows are generated, so after the early return
            // they keep their earlier values.
            Database.shifts[29] = "";
            Database.shifts[30] = "";
            Database.shifts[31] = "";

            DataTable oNewMDT = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select empid from Tran_Attendance where year(dateoffice) =" + mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString() + "");

            if (oNewMDT.Rows.Count > 0)
            {
            }
            else
            {

                string vStatus = "";
                int AbsentValue = 0;
                int WO_Value = 0;
                int MaxWeekOffcount = 0;



                DataTable Att_dt= new DataTable();

                DateTime dateOffice = DateTime.Today;
                int TotalDays = 0;
                DateTime ShiftStartdate = DateTime.Today;
                DateTime dtFrom = DateTime.Today;
                DateTime dtTo = DateTime.Today;
                int noshiftdays = 7;
                string shiftCode = "";
                string shiftPattern = "";
                int vindex = 0;
                string dayName = "";
                string vShiftAttenede = "";
                var _dateResWO = new List<string>();
                string xstatus = "N";
                string xWotype = "";

                TotalDays = MxDate.Subtract(mNDate).Days;

                dateOffice = mNDate;
                ShiftStartdate = Microsoft.VisualBasic.DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);
                #region

                query = "select a.GPSACTIVE,a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, " +
                 "a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour," +
                 "b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and " +
                    "a.Empid =" + eEmpId + "";
                ;


                #endregion
                try
                {
                    DataTable dtMstEmp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, query);

                    if (dtMstEmp.Rows.Count > 0)
                    {
                        // conn1 serves only the adapter, which opens and closes it itself in Fill
                        // and Update; the using block disposes it once the insert is done.
                        using (SqlConnection conn1 = new SqlConnection(con))
                        {
                            DateTime firstDayOfMonth = new DateTime(ShiftStartdate.Year, ShiftStartdate.Month, 1);
                            DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1).AddDays(-1);
                      
                            DataTable leave_dt = null;
                            DataTable holidy_dt = null;

                            // The where 1=0 filter returns no rows, so Fill brings back only the
                            // Tran_Attendance columns named here, giving an empty table whose
                            // shape matches the insert the command builder will generate.
                            SqlDataAdapter SQLAtt_dataAdapter = new SqlDataAdapter("select ShiftType,EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,LEAVETYPE,LEAVEAMOUNT,LeaveValue,LeaveCode,Holiday_value,ABSENTVALUE,presentvalue from Tran_Attendance where 1=0", conn1);

                            DataSet createDataSet2 = new DataSet();
                       
                            SQLAtt_dataAdapter.Fill(createDataSet2, "Transhift");
                            
                           // Att_dt now has exactly the selected columns, and every column set on
                           // dr2 below must be one of them; column names are found without regard
                           // to case, as absentvalue and presentvalue show.
                           Att_dt = createDataSet2.Tables["Transhift"];

                            for (int zz = 0; zz < dtMstEmp.Rows.Count; zz++)
                            {
                                if (ShiftStartdate < DateTime.Parse(dtMstEmp.Rows[zz]["ShiftStartDate"].ToString()))
                                {
                                    ShiftStartdate = DateTime.Parse(dtMstEmp.Rows[zz]["ShiftStartDate"].ToString());
                                }

                                noshiftdays = 7;

                                shiftCode = dtMstEmp.Rows[zz]["ShiftCode"].ToString();

                                if (dtMstEmp.Rows[zz]["ShiftType"].ToString() == "Fixed")
                                {
                                    noshiftdays = 7;
                                    shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                                }
                                else if (dtMstEmp.Rows[zz]["ShiftType"].ToString() == "Rotational")
                                {
                                    noshiftdays = int.Parse(dtMstEmp.Rows[zz]["ShiftRemaindays"].ToString());
                                    shiftPattern = dtMstEmp.Rows[zz]["ShiftPatternId"].ToString();
                                }
                                else
                                {
                                    noshiftdays = 7;
                                    shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                                }

                                vindex = Microsoft.VisualBasic.Strings.InStr(shiftPattern.ToString(), shiftCode, Microsoft.VisualBasic.CompareMethod.Text);

                                if (vindex <= 0)
                                {
                                    vindex = 1;
                                }
                                dtTo = ShiftStartdate;
                                vStatus = "";
                                // AbsentValue starts at 1, and a weekly off, a leave or a holiday
                                // sets it to 0 below.
                                AbsentValue = 1;
                                WO_Value = 0;
                                MaxWeekOffcount = 0;
                                while (dtTo.Date.Month == ShiftStartdate.Month && dtTo.Date.Year == ShiftStartdate.Year)
                                {
                                    while (noshiftdays > 0 && dtTo.Date.Month == ShiftStartdate.Month && dtTo.Date.Year == ShiftStartdate.Year)
                                    {
                                        if (dtTo.Day == 1)
                                        {
                                            MaxWeekOffcount = 0;
                                        }

                                        dayName = dtTo.ToString("dddd"); ;
                                        dayName = dtTo.Date.DayOfWeek.ToString();
                                        if (dayName == dtMstEmp.Rows[zz]["FirstOffDay"].ToString().Trim())
                                        {
                                            vShiftAttenede = "OFF";
                                            if (xstatus != "Y")
                                            {
                                                noshiftdays += 1;
                                            }
                                        }
                                        else if (dayName == dtMstEmp.Rows[zz]["SecondOffDay"].ToString().Trim())
                                        {
                                            MaxWeekOffcount++;
                                            if (Microsoft.VisualBasic.Strings.InStr(dtMstEmp.Rows[zz]["SecondWeekOffDays"].ToString().Trim(), MaxWeekOffcount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                            {

                                                if (dtMstEmp.Rows[zz]["SecondOffDayType"].ToString().Trim() == "Half")
                                                {
                                                    vShiftAttenede = dtMstEmp.Rows[zz]["HalfDayShiftCode"].ToString().Trim();
                                                    xWotype = "Half";

                                                }
                                                else
                                                {
                                                    vShiftAttenede = "OFF";
                                                }
                                                if (xstatus != "Y")
                                                {
                                                    noshiftdays += 1;
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    #region GPS Attendance
                                                    // GPSACTIVE is compared as trimmed text, so only a
                                                    // value that reads exactly 1 turns this day OFF.
                                                    if (dtMstEmp.Rows[zz]["GPSACTIVE"].ToString().Trim() == "1")
                                                    {
                                                        vShiftAttenede = "OFF";
                                                    }
                                                    else
                                                    {
                                                        vShiftAttenede = Microsoft.VisualBasic.Strings.Mid(shiftPattern, vindex, 3);
                                                    }
                                                    #endregion
                                                }
                                                catch (Exception eX)
                                                {
                                                }
                                            }
                                        }
                                        else
                                        {
                                            vShiftAttenede = Microsoft.VisualBasic.Strings.Mid(shiftPattern, vindex, 3);
                                        }
                                        // A weekly off here has AbsentValue 0: OFF becomes WO with
                                        // WO_Value 1, and anything else becomes A with AbsentValue
                                        // 1, before leave and holiday checks can change it.
                                        AbsentValue = 1;
                                        if (vShiftAttenede == "OFF")
                                        {
                                            vStatus = "WO";
                                            AbsentValue = 0;
                                            WO_Value = 0;
                                            WO_Value = 1;
                                        }
                                        else
                                        {
                                            vStatus = "A";
                                            AbsentValue = 1;
                                            WO_Value = 0;

                                        }



                                        if (vShiftAttenede.Contains(","))
                                        {
                                            string shtcode = vShiftAttenede;
                                            shtcode = shtcode.Remove(shtcode.Length - 1);
                                            DataTable dtMC = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select ShiftCode from  Mst_Shift  Where ShiftCode  like '%" + shtcode.Trim().Replace("'", "''") + "'");
                                            if (dtMC.Rows.Count > 0)
                                            {
                                                vShiftAttenede = dtMC.Rows[0]["ShiftCode"].ToString();
                                            }
                                        }

                                        #region Leave Chceking Condition
                                        string dSucessLeave = "";
                                        double lvalue_L = 0;
                                        double lvalue_P = 0;
                                        double lvalue_A = 0;


                                        string lcode = "";
                                        string lcode1 = "";


                                        dSucessLeave = "";

                                        // An approved leave application matches when this day lies
                                        // between its from date and to date, compared on the date part
                                        // through style 112 (yyyymmdd).
                                        leave_dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from Mst_LeaveApplication a inner join Mst_LeaveType b on b.LeaveTypeId=a.Leaveid " +
                       " where ('" + dtTo.ToString("yyyyMMdd") + "' between convert(char(10),Fromdate,112)  and" +
                       " convert(char(10),todate,112)) and a.ApprovedStatus='Approved' and " +
                       "empid=" + eEmpId + "");


                                        // Only the first matching application is read. Each
                                        // duration column is tested in turn and a later match
                                        // overrides an earlier one, so a row whose Dur4 is Full
                                        // Day counts as 1.0 whatever Dur1 to Dur3 hold. Each match
                                        // sets LeaveValue and LEAVEAMOUNT to the fraction,
                                        // presentvalue to 0 and AbsentValue to 0; with no duration
                                        // matched, the leave fields stay 0 and empty and
                                        // AbsentValue is unchanged.
                                        if (leave_dt.Rows.Count > 0)
                                        {

                                            dSucessLeave = "sucess";

                                            if (leave_dt.Rows.Count > 0)
                                            {
                                                if (leave_dt.Rows[0]["Dur1"].ToString().Trim() == "Quarter")
                                                {
                                                    lvalue_L = 0.25;
                                                    lvalue_P = 0.0;
                                                    lvalue_A = 0.25;

                                                    AbsentValue = 0;
                                                    lcode = leave_dt.Rows[0]["LTypeCode"].ToString();
                                                }
                                                if (leave_dt.Rows[0]["Dur2"].ToString().Trim() == "Half Day")
                                                {
                                                    lvalue_L = 0.5;
                                                    lvalue_P = 0.0;
                                                    lvalue_A = 0.5;

                                                    AbsentValue = 0;
                                                    lcode = leave_dt.Rows[0]["LTypeCode"].ToString();
                                                }
                                                if (leave_dt.Rows[0]["Dur3"].ToString().Trim() == "Three Fourth")
                                                {
                                                    lvalue_L = 0.75;
                                                    lvalue_P = 0.0;
                                                    lvalue_A = 0.75;

                                                    AbsentValue = 0;
                                                    lcode = leave_dt.Rows[0]["LTypeCode"].ToString();
                                                }
                                                if (leave_dt.Rows[0]["Dur4"].ToString().Trim() == "Full Day")
                                                {
                                                    lvalue_L = 1.0;
                                                    lvalue_P = 0;
                                                    lvalue_A = 1.0;
                                                    AbsentValue = 0;
                                                    lcode = leave_dt.Rows[0]["LTypeCode"].ToString();
                                                }

                                            }

                                        }
                                        else
                                        {

                                            dSucessLeave = "";

                                        }

                                        dSucessLeave = "";
                                        double Holiday_value = 0.0;
                                        double presentvalue = 0.0;
                                        string Holiday_code = "";
                                        Holiday_value = 0; presentvalue = 0;
                                        // Holidays match on the date alone, through style 101 and
                                        // invariant MM/dd/yyyy text, so a Mst_Holiday row for this
                                        // date applies whatever its empid.
                                        holidy_dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT holidaydate,empid  from Mst_Holiday where    convert(char(10) ,holidaydate,101) = '" + dtTo.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'");

                                        // A holiday sets status HLD, Holiday_value 1, AbsentValue
                                        // 0 and LeaveValue 0, but LEAVEAMOUNT and the leave code
                                        // keep whatever the leave check found, and WO_Value stays
                                        // as the weekly-off rule set it.
                                        if (holidy_dt.Rows.Count > 0)
                                        {
                                            dSucessLeave = "sucess";
                                            lvalue_L = 0.0;
                                            lvalue_P = 0.0;
                                            Holiday_code = "HLD";
                                            Holiday_value = 1.0;
                                            AbsentValue = 0;
                                        }

                                        else
                                        {
                                            dSucessLeave = "";
                                        }


                                        #endregion

                                        // One DataRow per day; the rows stay in the Added state
                                        // until the single Update below sends them.
                                        DataRow dr2 = Att_dt.NewRow();
                                        dr2["EmpId"] = Convert.ToInt32(dtMstEmp.Rows[zz]["EmpId"].ToString());
                                        // DateOffice is given as the short date text of the
                                        // current culture.
                                        dr2["DateOffice"] = dtTo.ToShortDateString();
                                        // Records the day's final shift code, after any comma
                                        // lookup, in Database.shifts at the day of month, from 1
                                        // to 31.
                                        Database.shifts[dtTo.Day] = vShiftAttenede;
                                        dr2["Shift"] = vShiftAttenede;
                                        // ShiftType carries Half only for a listed half second off
                                        // day and is empty on other days, because xWotype is
                                        // cleared after every row.
                                        dr2["ShiftType"] = xWotype;
                                        dr2["ShiftAttended"] = vShiftAttenede;
                                        // A holiday's HLD replaces WO or A in Status; a leave does
                                        // not change the status text.
                                        dr2["Status"] = (Holiday_code == "" ? vStatus : Holiday_code);
                                        dr2["WO_Value"] = WO_Value;
                                        dr2["LEAVETYPE"] = lcode;
                                        dr2["LEAVEAMOUNT"] = lvalue_A;
                                        dr2["LeaveValue"] = lvalue_L;
                                        dr2["LeaveCode"] = lcode;
                                        dr2["Holiday_value"] = Holiday_value;
                                        dr2["absentvalue"] = AbsentValue;
                                        dr2["presentvalue"] = lvalue_P;
                                        Att_dt.Rows.Add(dr2);

                                        xWotype = "";
                                        noshiftdays -= 1;
                                        dtTo = dtTo.AddDays(1);
                                    }
                                    noshiftdays = int.Parse(dtMstEmp.Rows[zz]["cdays"].ToString());
                                    if (noshiftdays <= 0)
                                    {
                                        noshiftdays = 7;
                                    }
                                    vindex = shiftPattern.IndexOf(',', vindex - 1) + 2;
                                    if (vindex > shiftPattern.Length)
                                    {
                                        vindex = 1;
                                    }
                                    if (Microsoft.VisualBasic.Strings.Mid(shiftPattern.ToString().Trim(), vindex, 3) == "   ")
                                    {
                                        vindex = 1;
                                    }
                                }
                            }
                            // SqlCommandBuilder derives an INSERT from the adapter's select, so
                            // only the selected columns are inserted, and Update then sends every
                            // added row in one call.
                            SqlCommandBuilder builder2 = new SqlCommandBuilder(SQLAtt_dataAdapter);
                            SQLAtt_dataAdapter.InsertCommand = builder2.GetInsertCommand();
                            SQLAtt_dataAdapter.Update(Att_dt);

                        }

                    }
                }
                catch (Exception ex)
                {
                    // Failures from any read, any parse or the final Update are rethrown wrapped
                    // in DatabaseException with the original as inner exception; because rows are
                    // sent only in the final Update, a failure during the walk writes nothing.
                    throw new DatabaseException("Error in Generate", ex);
                }
            }
        }
    }
}
