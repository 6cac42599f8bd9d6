/*
 * Turns employee shift settings and raw machine punches into daily attendance rows in
 * Tran_Attendance. The three generators create one planned row per day, for a year or for a month,
 * by walking the employee's fixed or rotating shift pattern and marking weekly off days.
 * CalculateAttendanceFast then reads those rows for a date range, matches each day's punches to a
 * shift window, derives in and out times, worked minutes, late and early minutes, overtime,
 * holiday, leave and status, may send notices, and updates each row by RowId. Because the
 * calculation only updates rows, a generator must have created them first. Static members of
 * Database (shifts, wocount, dtshiftLists) and the shared query field carry state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using TelreVo;
using SmsSend;

namespace Zaltezo._7
{
    /// <summary>
    /// Contais All Functions releated to Attendance Processing.
    /// </summary>
    public static class AttendanceProcess
    {

        #region " Process Functions "

        /// <summary>
        /// Set by RemoveDuplicatePunch from the first Mst_CorpPolicy row: the DuplidatePunchMin
        /// text is passed through FmtTime and parsed as a TimeSpan, so FmtTime must return text
        /// that TimeSpan.Parse accepts, or the call fails before its try block.
        /// </summary>
        private static TimeSpan nDuplicateMin;

        /// <summary>
        /// Scratch buffer for the SQL text the methods below build. Each method assigns it before
        /// executing it, so a value left by an earlier call is not read.
        /// </summary>
        private static string query = "";

        /// <summary>
        /// Returns a value from min up to but not including max, as Random.Next does, with a new
        /// Random created on each call. Example: randInt(1, 4) gives 1, 2 or 3. If min is greater
        /// than max, Random.Next throws ArgumentOutOfRangeException.
        /// </summary>
        public static int randInt(int min, int max)
        {
            Random r = new Random();
            int Value = r.Next(min, max);

            return Value;
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal that is built
        /// by concatenation. Example: ab'c becomes ab''c. A null value yields an empty string, so
        /// callers can pass column text without a null check.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads the duplicate-punch interval, then runs the Insert_MstDates command and, when
        /// Tran_Daily_Attendance_Temp holds at least one punch, the Insert_PunchTime command. The
        /// policy read sits before the try block, so its failures reach the caller unwrapped, while
        /// failures in the two commands arrive wrapped in DatabaseException.
        /// </summary>
        public static void RemoveDuplicatePunch(DateTime mNDate, DateTime MxDate, string con)
        {
            DataTable dtMstEmp;
            int j = 0;
            DateTime eDt = DateTime.Today; DateTime bDt = DateTime.Today;

            // Only the first policy row is used. If Mst_CorpPolicy is empty, Rows[0] throws
            // IndexOutOfRangeException here, before any command runs.
            dtMstEmp = Database.ExecuteTextDataTable(con, "select * from Mst_CorpPolicy");
            nDuplicateMin = TimeSpan.Parse(CommonFunctions.FmtTime(dtMstEmp.Rows[0]["DuplidatePunchMin"].ToString()));

            try
            {
                j = Database.ExecuteNonQuery(con, "Insert_MstDates", null);

                // Only the row count of this result matters: it decides whether Insert_PunchTime
                // has any temporary punches to process. The ordering has no effect on that test.
                dtMstEmp = Database.ExecuteTextDataTable(con, "select Cardno,punchdatetime from Tran_Daily_Attendance_Temp  order by cardno,punchdatetime");
                if (dtMstEmp.Rows.Count > 0)
                {
                    Database.ExecuteNonQuery(con, "Insert_PunchTime", null);
                }

            }
            catch (Exception ex)
            {
                // Any failure in the two commands is rethrown with the original exception kept as
                // the inner exception.
                throw new DatabaseException("Error in Remove Duplicate Punch", ex);
            }
        }

        /// <summary>
        /// Plans a whole calendar year for one employee: from 1 January of mNDate's year, or from a
        /// later ShiftStartDate, up to 31 December, one Tran_Attendance row per day that does not
        /// yet have one. MxDate only bounds the early existence check. Off days are written with
        /// status WO and WO_Value 1, all other days with status A, and in this generator every row
        /// gets AbsentValue 1.
        /// </summary>
        public static void GenerateDutyRegisterNewclose(double eEmpId, DateTime mNDate, DateTime MxDate, string con)
        {
            // If the employee already has any attendance row whose date falls between the two
            // bounds, nothing is generated. The date is converted with style 112 (yyyymmdd) and
            // compared with yyyyMMdd strings, so text order matches date order.
            DataTable dtCheckAttendance = Database.ExecuteTextDataTable(con, "select empid from Tran_Attendance where convert(char(10),dateoffice,112) Between  '" + mNDate.ToString("yyyyMMdd") + "' And   '" + MxDate.ToString("yyyyMMdd") + "' and empid='" + eEmpId + "'");
            if (dtCheckAttendance.Rows.Count > 0)
            {
                return;
            }
            String dStatus = "";
            int leave = 0;
            int wo = 0;
            int secondOffCount = 0;
            DataTable dtMstEmp;

            DateTime iDate = DateTime.Today;
            int cnt1 = 0;
            DateTime iDate1 = DateTime.Today;
            DateTime DateTemp = DateTime.Today;
            // Days still to assign to the current pattern slot. A weekly off day adds one back
            // before the day is counted, so a slot of 7 covers 7 working days plus whatever off
            // days fall inside it. Example: a 7-day slot containing one Sunday off spans 8
            // calendar days.
            int slotDaysLeft = 7;
            string shiftCode, shiftPattern;
            // 1-based character position of the current shift code inside shiftPattern. It is
            // 1-based because Strings.InStr is 1-based, and the reads use Strings.Mid, which is too.
            int p = 0; //pattern index
            string dayName;
            string dayShift = "";
            // Always "N" in this method, so every off day extends the current slot by one day (see
            // the slotDaysLeft + 1 below).
            string isfull = "N";
            TimeSpan ts;
            ts = MxDate.Subtract(mNDate);
            cnt1 = ts.Days;


            iDate = mNDate;

            DateTime CurrentDate;
            // DateSerial builds 1 January of mNDate's year. The employee loop below may move this
            // start later, to ShiftStartDate, but never earlier.
            CurrentDate = DateAndTime.DateSerial(mNDate.Year, 1, 1);

            // Reads the active employee joined to its office-time policy. If eEmpId is not active
            // or has no matching policy, the result is empty and nothing is generated. Unlike the
            // monthly generators, ShiftCode comes from mst_employee here and not from mst_shift.
            query = "select a.empid,a.ShiftId,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,DuplidatePunchMin,MaxEarlyComming,MaxLateGoing,MinPresentForWO,AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from dbo.mst_employee a,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and [Active]=1 and a.Empid =" + eEmpId;

            try
            {
                dtMstEmp = Database.ExecuteTextDataTable(con, query);
                if (dtMstEmp.Rows.Count > 0)
                {

                    // Each row returned for the employee replays the year from the latest start
                    // seen so far. Because a day is inserted only when it has no row yet, a later
                    // row can only add days that the earlier rows did not insert.
                    for (int i1 = 0; i1 < dtMstEmp.Rows.Count; i1++)
                    {
                        // ShiftStartDate must be text that DateTime.Parse accepts. A NULL or
                        // unparsable value throws, and the caller receives it as
                        // DatabaseException.
                        if (CurrentDate < DateTime.Parse(dtMstEmp.Rows[i1]["ShiftStartDate"].ToString()))
                        {
                            CurrentDate = DateTime.Parse(dtMstEmp.Rows[i1]["ShiftStartDate"].ToString());
                        }

                        // The slot length is reset to a week for each employee row before the
                        // shift type chooses the real first-slot length.
                        slotDaysLeft = 7;

                        shiftCode = dtMstEmp.Rows[i1]["ShiftCode"].ToString();
                        // A fixed shift becomes a three-slot pattern of one code, e.g. "GS" gives
                        // "GS,GS,GS". The slot stepping below therefore runs unchanged and keeps
                        // returning the same code.
                        if (dtMstEmp.Rows[i1]["ShiftType"].ToString() == "Fixed")
                        {
                            slotDaysLeft = 7;
                            shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                        }
                        else if (dtMstEmp.Rows[i1]["ShiftType"].ToString() == "Rotational")
                        {
                            // ShiftRemaindays is the length of the first slot only, so the year
                            // can start part-way through a rotation. It must be an integer string,
                            // or int.Parse throws and generation stops with DatabaseException.
                            slotDaysLeft = int.Parse(dtMstEmp.Rows[i1]["ShiftRemaindays"].ToString());
                            shiftPattern = dtMstEmp.Rows[i1]["ShiftPatternId"].ToString();

                        }
                        else
                        {
                            // Any ShiftType other than Fixed or Rotational fills every working day
                            // with the IGN code.
                            shiftPattern = "IGN,IGN,IGN";
                            shiftCode = "IGN";
                        }

                        // Finds where the employee's current code starts in the pattern, ignoring
                        // case. Example: pattern "MOR,EVE,NIT" with code "EVE" gives p = 5, and
                        // Mid(pattern, 5, 3) later reads "EVE".
                        p = Strings.InStr(shiftPattern, shiftCode, Microsoft.VisualBasic.CompareMethod.Text);

                        // When the code does not occur in the pattern, generation starts at the
                        // first slot.
                        if (!(p > 0))
                        {
                            p = 1;
                        }

                        // The date, status and counters are reset so each employee row starts its
                        // year from CurrentDate with fresh values.
                        iDate = CurrentDate;
                        dStatus = "";
                        leave = 0;
                        wo = 0;
                        secondOffCount = 0;
                        // Outer loop: one pass per pattern slot, until the date leaves the start
                        // year.
                        while ((iDate.Date.Year == CurrentDate.Year))
                        {
                            // Inner loop: assigns days to the current slot and also stops at year
                            // end, so the last slot of the year can be cut short. Both operands
                            // are plain comparisons, so the non-short-circuit & behaves like &&.
                            while ((slotDaysLeft > 0) & (iDate.Date.Year == CurrentDate.Year))
                            {
                                // secondOffCount counts how many times the second off day has occurred in
                                // the current month, so it restarts on the 1st.
                                if (iDate.Day == 1)
                                {
                                    secondOffCount = 0;
                                }
                                dayName = iDate.ToString("dddd");
                                // DayOfWeek.ToString() gives the invariant English name, e.g.
                                // "Sunday", whatever the culture. FirstOffDay and SecondOffDay
                                // must therefore hold names in that form after trimming. The
                                // culture-dependent name from the line above is overwritten.
                                dayName = iDate.Date.DayOfWeek.ToString();
                                // A weekly off day becomes OFF. It does not use up a day of the
                                // current slot, because slotDaysLeft is raised by one and then
                                // lowered by one at the end of the iteration.
                                if (dayName == dtMstEmp.Rows[i1]["FirstOffDay"].ToString().Trim())
                                {
                                    dayShift = "OFF";
                                    if (isfull != "Y")
                                    {

                                        slotDaysLeft = slotDaysLeft + 1;
                                    }
                                }
                                else if (dayName == dtMstEmp.Rows[i1]["SecondOffDay"].ToString().Trim())
                                {
                                    // Counts the occurrences of the second off weekday within the
                                    // month. If SecondOffDay is Saturday, the first Saturday of
                                    // the month gives 1 and the second gives 2.
                                    secondOffCount = secondOffCount + 1;
                                    // This is a plain substring test. With SecondWeekOffDays
                                    // "2,4", occurrences 2 and 4 are off days, and occurrences 1,
                                    // 3 and 5 are not.
                                    if (Strings.InStr(dtMstEmp.Rows[i1]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                    {
                                        // A half-day second off uses HalfDayShiftCode instead of
                                        // OFF. Its status therefore comes out as A below, but it
                                        // still extends the slot like an off day.
                                        if (dtMstEmp.Rows[i1]["SecondOffDayType"].ToString().Trim() == "Half")
                                        {
                                            dayShift = dtMstEmp.Rows[i1]["HalfDayShiftCode"].ToString().Trim();
                                        }
                                        else
                                        {
                                            dayShift = "OFF";
                                        }
                                        // A listed second off day extends the slot just as the
                                        // first off day does, so it does not use up one of the
                                        // slot's working days.
                                        if (isfull != "Y")
                                        {

                                            slotDaysLeft = slotDaysLeft + 1;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // This reads the current slot's code at p, as for
                                            // normal days. Any failure is swallowed, and dayShift
                                            // then keeps the previous day's code.
                                            dayShift = Strings.Mid(shiftPattern, p, 3);
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    // A working day takes the three characters at p, e.g. "EVE".
                                    // For a two-letter code in "GS,NS" this reads "GS,", and the
                                    // comma branch below resolves it to a real code.
                                    dayShift = Strings.Mid(shiftPattern, p, 3);
                                }

                                // An off day is written with status WO and WO_Value 1. In this
                                // generator off days and working days both get AbsentValue 1.
                                if (dayShift == "OFF")
                                {
                                    dStatus = "WO"; leave = 1;
                                    wo = 0;
                                    wo = 1;

                                }
                                else
                                {
                                    // Every non-OFF day, including a half-day second off, starts
                                    // as absent with status A until punches are processed.
                                    dStatus = "A"; leave = 1;
                                    wo = 0;
                                }
                                // Drops the trailing comma and looks for a Mst_Shift code that
                                // ends with the rest. Example: "GS," becomes "GS", LIKE '%GS' is
                                // queried, and the first match's ShiftCode replaces dayShift. With
                                // no match the text "GS," is kept as the code.
                                if (dayShift.Contains(","))
                                {
                                    string sh = dayShift;
                                    sh = sh.Remove(sh.Length - 1);
                                    DataTable dts = Database.ExecuteTextDataTable(con, "Select * from  Mst_Shift  Where ShiftCode  like '%" + EscapeLiteral(sh.Trim()) + "'");
                                    if (dts.Rows.Count > 0)
                                    {
                                        dayShift = dts.Rows[0]["ShiftCode"].ToString();
                                    }
                                }
                                // Style 101 renders DateOffice as MM/dd/yyyy, which is matched
                                // against the invariant-culture date. A day that already has a row
                                // is skipped, at the cost of one query per day.
                                DataTable ds = Database.ExecuteTextDataTable(con, "Select * from Tran_Attendance Where Empid=" + dtMstEmp.Rows[i1]["EmpId"].ToString() + "  And  convert(char(10),DateOffice,101)='" + iDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'");
                                if (!(ds.Rows.Count > 0))
                                {
                                    // Shift and ShiftAttended receive the same code, and WO_Value
                                    // and AbsentValue come from wo and leave as set above.
                                    query = "Insert Into Tran_Attendance(EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,AbsentValue) Values(" + dtMstEmp.Rows[i1]["EmpId"].ToString() + ",'" + iDate.ToString("MMM dd yyyy") + "','" + EscapeLiteral(dayShift.Trim()) + "','" + EscapeLiteral(dayShift.Trim()) + " ','" + dStatus + "'," + wo + "," + leave + ")";
                                    Database.ExecuteText(con, query);
                                }


                                // Counts the day against the slot. Off days were compensated
                                // beforehand by the increment above, so they leave the count
                                // unchanged overall.
                                slotDaysLeft = slotDaysLeft - 1;

                                iDate = iDate.AddDays(1);
                            }

                            // Every slot after the first lasts cdays days, or 7 when cdays is zero
                            // or negative; only the first slot used ShiftRemaindays. cdays must be
                            // an integer string, or int.Parse throws.
                            slotDaysLeft = int.Parse(dtMstEmp.Rows[i1]["cdays"].ToString());
                            if (!(slotDaysLeft > 0))
                            {
                                slotDaysLeft = 7;
                            }
                            // Moves to the code after the next comma. For "MOR,EVE,NIT", p goes
                            // 1, 5, 9; after the last code IndexOf gives -1, so p wraps to 1. For
                            // "GS,NS", p goes 1, 4.
                            p = shiftPattern.IndexOf(',', p - 1) + 2;
                            if (p > shiftPattern.Length)
                            {
                                p = 1;
                            }
                            // A blank slot in a padded pattern also wraps back to the first code.
                            if (Strings.Mid(shiftPattern.ToString().Trim(), p, 3) == "   ")
                            {
                                p = 1;
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // Any failure in the generation loop, including a parse error in the employee row,
                // reaches the caller as DatabaseException with the original inside.
                throw new DatabaseException("Error in Generate", ex);
            }



        }
        /// <summary>
        /// Returns the element nearest to target. On a tie the first element seen wins, because the
        /// test is strict. Example: {360, 540, 1320} with target 500 gives differences 140, 40 and
        /// 820 and returns 540. An empty source returns int.MaxValue.
        /// </summary>
        public static int ClosestTo(IEnumerable<int> source, int target)
        {
            int closest = int.MaxValue;
            int minDifference = int.MaxValue;


            foreach (int value in source)
            {
                // The difference is taken as a long, so subtracting a large negative target from a
                // large value cannot overflow int during the subtraction.
                long difference = Math.Abs((long)value - target);
                if (minDifference > difference)
                {
                    minDifference = (int)difference;
                    closest = value;
                }
            }
            return closest;
        }
        public static int LongestTo(IEnumerable<int> source, int target)
        {
            int closest = int.MaxValue;
            int minDifference = int.MaxValue;


            foreach (int value in source)
            {
                long difference = Math.Abs((long)value - target);
                if (minDifference < difference)
                {
                    minDifference = (int)difference;
                    closest = value;
                }
            }
            return closest;
        }
        /// <summary>
        /// Extension method that returns the zero-based position of the smallest value. Because the
        /// test is &lt;=, the last of several equal minima wins. Example: {5, 2, 7, 2} returns 3.
        /// </summary>
        public static int IndexOfMin(this IEnumerable<int> source)
        {
            if (source == null) throw new ArgumentNullException("source");

            int minValue = int.MaxValue;
            int minIndex = -1;
            int index = -1;

            foreach (int value in source)
            {
                index++;
                if (value <= minValue)
                {
                    minValue = value;
                    minIndex = index;
                }
            }

            // index stays -1 only when the loop never ran, so an empty sequence throws instead of
            // returning -1.
            if (index == -1) throw new InvalidOperationException("Sequence was empty");

            return minIndex;
        }



        /// <summary>
        /// Month version of the generator. If the employee already has any row in mNDate's month,
        /// it returns; otherwise it plans every day from the first of that month, or from a later
        /// ShiftStartDate, to the end of that month and inserts all rows in one batch. Individual
        /// days are not checked for existing rows, and off days also get AbsentValue 1 here.
        /// </summary>
        public static void GenerateDutyRegisterforMonthFasttestclose(double eEmpId, DateTime mNDate, DateTime MxDate, string con)
        {
            // The year and month of DateOffice must both match mNDate's; MxDate plays no part in
            // this test.
            DataTable dtCheckAttendance = Database.ExecuteTextDataTable(con, "select empid from Tran_Attendance where year(dateoffice) =" + mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString() + "");
            if (dtCheckAttendance.Rows.Count > 0)
            {
                return;
            }

            String dStatus = "";
            int leave = 0;
            int wo = 0;
            int secondOffCount = 0;
            string insertquery = "";

            DataTable dt = new DataTable();
            DataTable dtMstEmp = new DataTable();
            DateTime iDate = DateTime.Today;
            int cnt1 = 0;
            DateTime iDate1 = DateTime.Today;
            DateTime DateTemp = DateTime.Today;
            int slotDaysLeft = 7;
            string shiftCode, shiftPattern;
            int p = 0; //pattern index
            string dayName;
            string dayShift = "";
            string dtstatusType = "";
            string isfull = "N";
            TimeSpan ts;
            ts = MxDate.Subtract(mNDate);
            cnt1 = ts.Days;

            iDate = mNDate;
            List<string> objQList = new List<string>();

            DateTime CurrentDate;
            // The plan starts on day 1 of mNDate's month. A later ShiftStartDate moves the start,
            // and the loops below then stop at the end of CurrentDate's month.
            CurrentDate = DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);

            // Joins mst_shift on the employee's ShiftId, so an employee whose ShiftId has no
            // mst_shift row returns nothing and no rows are planned. ShiftCode here is the shift
            // master's code, and GPSACTIVE is read for the second-off rule below.
            query = "select a.GPSACTIVE, a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,s1.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.Empid =" + eEmpId;

            try
            {
                dtMstEmp = Database.ExecuteTextDataTable(con, query);
                if (dtMstEmp.Rows.Count > 0)
                {
                    dt.Columns.Add(new DataColumn("EmpId", typeof(int)));
                    dt.Columns.Add(new DataColumn("DateOffice", typeof(string)));
                    dt.Columns.Add(new DataColumn("Shift", typeof(string)));

                    dt.Columns.Add(new DataColumn("ShiftAttended", typeof(string)));
                    dt.Columns.Add(new DataColumn("Status", typeof(string)));
                    dt.Columns.Add(new DataColumn("WO_Value", typeof(int)));
                    dt.Columns.Add(new DataColumn("AbsentValue", typeof(int)));


                    // Normally a single employee row; every row found adds its days to
                    // insertquery.
                    for (int i1 = 0; i1 < dtMstEmp.Rows.Count; i1++)
                    {
                        if (CurrentDate < DateTime.Parse(dtMstEmp.Rows[i1]["ShiftStartDate"].ToString()))
                        {
                            CurrentDate = DateTime.Parse(dtMstEmp.Rows[i1]["ShiftStartDate"].ToString());
                        }

                        slotDaysLeft = 7;

                        shiftCode = dtMstEmp.Rows[i1]["ShiftCode"].ToString();

                        if (dtMstEmp.Rows[i1]["ShiftType"].ToString() == "Fixed")
                        {
                            slotDaysLeft = 7;
                            shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                        }
                        else if (dtMstEmp.Rows[i1]["ShiftType"].ToString() == "Rotational")
                        {
                            // As in the yearly generator, ShiftRemaindays sets only the first
                            // slot's length and must parse as an integer.
                            slotDaysLeft = int.Parse(dtMstEmp.Rows[i1]["ShiftRemaindays"].ToString());
                            shiftPattern = dtMstEmp.Rows[i1]["ShiftPatternId"].ToString();

                        }
                        else
                        {
                            // Any ShiftType other than Fixed or Rotational is planned like a fixed
                            // shift here, whereas the yearly generator uses IGN.
                            slotDaysLeft = 7;
                            shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                        }

                        // Finds the start of the current code in the pattern, ignoring case, and
                        // falls back to the first slot when it is absent.
                        p = Strings.InStr(shiftPattern, shiftCode, Microsoft.VisualBasic.CompareMethod.Text);

                        if (!(p > 0))
                        {
                            p = 1;
                        }
                        iDate = CurrentDate;
                        dStatus = "";
                        leave = 0;
                        wo = 0;
                        secondOffCount = 0;
                        // Stops when the date leaves the start month; the inner loop stops there
                        // too, so the last slot is cut at month end.
                        while ((iDate.Date.Month == CurrentDate.Month) && (iDate.Date.Year == CurrentDate.Year))
                        {
                            while ((slotDaysLeft > 0) && (iDate.Date.Month == CurrentDate.Month) && (iDate.Date.Year == CurrentDate.Year))
                            {
                                if (iDate.Day == 1)
                                {
                                    secondOffCount = 0;
                                }
                                dayName = iDate.ToString("dddd");
                                dayName = iDate.Date.DayOfWeek.ToString();
                                if (dayName == dtMstEmp.Rows[i1]["FirstOffDay"].ToString().Trim())
                                {
                                    dayShift = "OFF";
                                    if (isfull != "Y")
                                    {

                                        slotDaysLeft = slotDaysLeft + 1;
                                    }
                                }
                                else if (dayName == dtMstEmp.Rows[i1]["SecondOffDay"].ToString().Trim())
                                {
                                    secondOffCount = secondOffCount + 1;
                                    // The same substring test of the occurrence number against
                                    // SecondWeekOffDays as in the yearly generator.
                                    if (Strings.InStr(dtMstEmp.Rows[i1]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                    {
                                        if (dtMstEmp.Rows[i1]["SecondOffDayType"].ToString().Trim() == "Half")
                                        {
                                            // A listed half-day second off takes HalfDayShiftCode,
                                            // so the day is planned as absent with that code
                                            // instead of as an off day.
                                            dayShift = dtMstEmp.Rows[i1]["HalfDayShiftCode"].ToString().Trim();
                                            dtstatusType = "Half";
                                        }
                                        else
                                        {
                                            dayShift = "OFF";
                                        }
                                        if (isfull != "Y")
                                        {

                                            slotDaysLeft = slotDaysLeft + 1;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // For a Half type, an unlisted occurrence ends as OFF.
                                            // Unlike a listed one it does not extend the slot, so
                                            // it uses up one of the slot's days.
                                            if (dtMstEmp.Rows[i1]["SecondOffDayType"].ToString().Trim() == "Half")
                                            {
                                                if (Strings.InStr(dtMstEmp.Rows[i1]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                                {
                                                    dayShift = dtMstEmp.Rows[i1]["HalfDayShiftCode"].ToString().Trim();
                                                    dtstatusType = "Half";
                                                }
                                                else
                                                {
                                                    dayShift = "OFF";
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // When GPSACTIVE is "1", every unlisted
                                                    // second-off-day occurrence is also OFF. Otherwise
                                                    // the current slot's code is read at p.
                                                    if (dtMstEmp.Rows[i1]["GPSACTIVE"].ToString().Trim() == "1")
                                                    {
                                                        dayShift = "OFF";
                                                    }
                                                    else
                                                    {
                                                        dayShift = Strings.Mid(shiftPattern, p, 3);
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    dayShift = Strings.Mid(shiftPattern, p, 3);
                                }
                                // An off day gets status WO with WO_Value 1 and AbsentValue 1; any
                                // other code gets A.
                                if (dayShift == "OFF")
                                {
                                    dStatus = "WO"; leave = 1;
                                    wo = 0;
                                    wo = 1;
                                }
                                else
                                {
                                    dStatus = "A"; leave = 1;
                                    wo = 0;
                                }
                                // The same suffix-match lookup for two-letter codes as in the
                                // yearly generator, reading only ShiftCode.
                                if (dayShift.Contains(","))
                                {
                                    string sh = dayShift;
                                    sh = sh.Remove(sh.Length - 1);
                                    DataTable dts = Database.ExecuteTextDataTable(con, "Select ShiftCode from  Mst_Shift  Where ShiftCode  like '%" + EscapeLiteral(sh.Trim()) + "'");
                                    if (dts.Rows.Count > 0)
                                    {
                                        dayShift = dts.Rows[0]["ShiftCode"].ToString();
                                    }

                                }
                                // Dates are written as yyyy-MM-dd. Each statement is appended to
                                // insertquery, so nothing reaches the database until the whole
                                // month has been planned.
                                query = "Insert Into Tran_Attendance (EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,AbsentValue) Values(" + dtMstEmp.Rows[i1]["EmpId"].ToString() + ",'" + iDate.ToString("yyyy-MM-dd") + "','" + EscapeLiteral(dayShift) + "','" + EscapeLiteral(dayShift) + " ','" + dStatus + "'," + wo + "," + leave + ")";
                                insertquery = insertquery + query;
                                dtstatusType = "";
                                // A day is consumed from the slot after its statement is queued.
                                slotDaysLeft = slotDaysLeft - 1;

                                iDate = iDate.AddDays(1);
                            }

                            // Every later slot lasts cdays days, or 7 when cdays is not positive.
                            slotDaysLeft = int.Parse(dtMstEmp.Rows[i1]["cdays"].ToString());
                            if (!(slotDaysLeft > 0))
                            {
                                slotDaysLeft = 7;
                            }
                            // Steps to the next code in the same way as the yearly generator.
                            p = shiftPattern.IndexOf(',', p - 1) + 2;
                            if (p > shiftPattern.Length)
                            {
                                p = 1;
                            }
                            if (Strings.Mid(shiftPattern.ToString().Trim(), p, 3) == "   ")
                            {
                                p = 1;
                            }


                        }

                    }
                    // The length test skips execution when no statement was queued, since a single
                    // day's insert is far longer than 20 characters. All queued inserts then run
                    // as one text command.
                    if (insertquery.Length > 20)
                    {
                        Database.ExecuteText(con, insertquery);
                        insertquery = "";
                    }

                }
            }
            catch (Exception ex)
            {
                // Failures while reading, planning or running the batch are rethrown as
                // DatabaseException.
                throw new DatabaseException("Error in Generate", ex);
            }



        }


        /// <summary>
        /// Third variant. It plans one month like the previous method but carries the rotation
        /// state over from the last day of the previous month, marks holidays from Mst_Holiday,
        /// records each day's code in Database.shifts, and inserts the rows through a
        /// SqlDataAdapter on con. The existence check and all reads go through
        /// Database._WF_APPLICATION instead of con.
        /// </summary>
        public static void GenerateDutyRegisterforMonthFast(double eEmpId, DateTime mNDate, DateTime MxDate, string con)
        {

            // The loop writes Database.shifts[day] for each generated day. Entries 29 to 31 are
            // blanked first so that a shorter month does not show codes left over from a longer
            // one. This happens even when the method returns early below.
            Database.shifts[29] = "";
            Database.shifts[30] = "";
            Database.shifts[31] = "";

            // Returns as soon as any row exists for the employee in mNDate's month, so a partly
            // planned month is not completed.
            DataTable dtCheckAttendance = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select empid from Tran_Attendance where year(dateoffice) =" + mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString() + "");
            if (dtCheckAttendance.Rows.Count > 0)
            {
                return;
            }

            String dStatus = "";
            int leave = 0;
            int wo = 0;
            int secondOffCount = 0;
            string insertquery = "";

            DataTable dt = new DataTable();
            DataTable dtMstEmp = new DataTable();
            DateTime iDate = DateTime.Today;
            int cnt1 = 0;
            DateTime iDate1 = DateTime.Today;
            DateTime DateTemp = DateTime.Today;
            int slotDaysLeft = 7;
            string shiftCode, shiftPattern;
            int p = 0; //pattern index
            string dayName;
            string dayShift = "";
            string dtstatusType = "";
            string isfull = "N";
            TimeSpan ts;
            ts = MxDate.Subtract(mNDate);
            cnt1 = ts.Days;

            iDate = mNDate;
            List<string> objQList = new List<string>();

            DateTime CurrentDate;
            CurrentDate = DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);

            query = "select a.GPSACTIVE,a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.Empid =" + eEmpId;

            try
            {
                // The same joined employee read as in the previous method, over
                // Database._WF_APPLICATION.
                dtMstEmp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, query);
                if (dtMstEmp.Rows.Count > 0)
                {


                    // The connection serves only the adapter. Fill and Update open and close it as
                    // needed, and the using block disposes it.
                    using (SqlConnection cnn = new SqlConnection(con))
                    {
                        DateTime startDate = new DateTime(CurrentDate.Year, CurrentDate.Month, 1);
                        DateTime endDate = startDate.AddMonths(1).AddDays(-1);

                        DataTable dtExtra = null;

                        DataTable ds1 = null;

                        // The always-false condition returns no rows but gives the table the
                        // Tran_Attendance column schema, so new rows of that shape can be added.
                        // The command builder later derives its INSERT from this select.
                        SqlDataAdapter da = new SqlDataAdapter("select  paycode,FIRSTHALFLEAVECODE, ShiftType,EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,LEAVETYPE,LEAVEAMOUNT,LeaveValue,LeaveCode,Holiday_value,ABSENTVALUE,presentvalue from Tran_Attendance where 1=0", cnn);
                        DataSet ds = new DataSet();
                        // Fill creates the empty table named Transhift inside ds, and dt refers to
                        // it from here on.
                        da.Fill(ds, "Transhift");
                        dt = ds.Tables["Transhift"];

                        // Each employee row appends its days to the same table dt, which is saved
                        // in one Update at the end.
                        for (int i1 = 0; i1 < dtMstEmp.Rows.Count; i1++)
                        {
                            // The start date only moves forward, to a later ShiftStartDate, which
                            // must parse with DateTime.Parse.
                            if (CurrentDate < DateTime.Parse(dtMstEmp.Rows[i1]["ShiftStartDate"].ToString()))
                            {
                                CurrentDate = DateTime.Parse(dtMstEmp.Rows[i1]["ShiftStartDate"].ToString());
                            }

                            slotDaysLeft = 7;

                            // ShiftCode here is mst_shift's code for the employee's ShiftId,
                            // unless the rotational carry-over below replaces it.
                            shiftCode = dtMstEmp.Rows[i1]["ShiftCode"].ToString();

                            if (dtMstEmp.Rows[i1]["ShiftType"].ToString() == "Fixed")
                            {
                                slotDaysLeft = 7;
                                shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                            }
                            else if (dtMstEmp.Rows[i1]["ShiftType"].ToString() == "Rotational")
                            {

                                // The previous month is found from mNDate. For example, an mNDate
                                // in March gives February, and dim is February's day count for
                                // that year.
                                DateTime prevMonth = mNDate.AddMonths(-1);
                                int dim = System.DateTime.DaysInMonth(prevMonth.Year, prevMonth.Month);
                                // The date is rebuilt as year-month-day text and parsed, which
                                // gives the last day of that month.
                                DateTime prevMonthLastDay = DateTime.Parse(prevMonth.Year + "-" + prevMonth.Month + "-" + dim);
                                // Both ends of BETWEEN are the same date, so only that single
                                // day's row is matched.
                                string lastDayFilter = " where  Empid =" + eEmpId + " and  Convert(char(10),dateoffice,112) between '" + prevMonthLastDay.ToString("yyyyMMdd") + "'  and  '" + prevMonthLastDay.ToString("yyyyMMdd") + "'    ";
                                DataTable dtLastDay = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select  paycode,FIRSTHALFLEAVECODE  from   Tran_Attendance  " + lastDayFilter + "");
                                // When that row exists, the rotation resumes from the state the
                                // previous run stored: paycode holds the days left in the slot and
                                // FIRSTHALFLEAVECODE the slot's code, both written per row below.
                                // Example: paycode 3 with code "EVE" continues EVE for 3 more
                                // days.
                                if (dtLastDay.Rows.Count > 0)
                                {
                                    // paycode must parse as an integer. A NULL or blank value
                                    // makes int.Parse throw, and the method ends with
                                    // DatabaseException.
                                    slotDaysLeft = int.Parse(dtLastDay.Rows[0]["paycode"].ToString());
                                    shiftCode = dtLastDay.Rows[0]["FIRSTHALFLEAVECODE"].ToString();

                                    // shiftCode now holds the carried-over slot code, so the InStr
                                    // below resumes at that slot instead of at the employee's base
                                    // shift.
                                    shiftPattern = dtMstEmp.Rows[i1]["ShiftPatternId"].ToString();
                                }
                                else
                                {
                                    // Without a previous-day row, the first slot length comes from
                                    // ShiftRemaindays, as in the other generators.
                                    slotDaysLeft = int.Parse(dtMstEmp.Rows[i1]["ShiftRemaindays"].ToString());
                                    shiftPattern = dtMstEmp.Rows[i1]["ShiftPatternId"].ToString();
                                }


                            }
                            else
                            {
                                // Types other than Fixed and Rotational are planned like Fixed.
                                slotDaysLeft = 7;
                                shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                            }

                            // With a carried code, InStr finds the slot where the previous month
                            // stopped. Otherwise it finds the employee's base code.
                            p = Strings.InStr(shiftPattern, shiftCode, Microsoft.VisualBasic.CompareMethod.Text);

                            if (!(p > 0))
                            {
                                p = 1;
                            }
                            iDate = CurrentDate;
                            dStatus = "";
                            // leave is the AbsentValue written for the day. It defaults to 1 and
                            // is cleared for off days and holidays.
                            leave = 1;
                            wo = 0;
                            secondOffCount = 0;
                            while ((iDate.Date.Month == CurrentDate.Month) && (iDate.Date.Year == CurrentDate.Year))
                            {
                                while ((slotDaysLeft > 0) && (iDate.Date.Month == CurrentDate.Month) && (iDate.Date.Year == CurrentDate.Year))
                                {
                                    if (iDate.Day == 1)
                                    {
                                        secondOffCount = 0;
                                    }
                                    dayName = iDate.ToString("dddd");
                                    dayName = iDate.Date.DayOfWeek.ToString();
                                    if (dayName == dtMstEmp.Rows[i1]["FirstOffDay"].ToString().Trim())
                                    {
                                        dayShift = "OFF";
                                        if (isfull != "Y")
                                        {

                                            slotDaysLeft = slotDaysLeft + 1;
                                        }
                                    }
                                    else if (dayName == dtMstEmp.Rows[i1]["SecondOffDay"].ToString().Trim())
                                    {
                                        secondOffCount = secondOffCount + 1;
                                        if (Strings.InStr(dtMstEmp.Rows[i1]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                        {
                                            if (dtMstEmp.Rows[i1]["SecondOffDayType"].ToString().Trim() == "Half")
                                            {
                                                dayShift = dtMstEmp.Rows[i1]["HalfDayShiftCode"].ToString().Trim();
                                                dtstatusType = "Half";
                                            }
                                            else
                                            {
                                                dayShift = "OFF";
                                            }
                                            if (isfull != "Y")
                                            {
                                                slotDaysLeft = slotDaysLeft + 1;
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {

                                                // GPSACTIVE "1" turns every unlisted occurrence of
                                                // the second off weekday into OFF; otherwise the
                                                // slot code at p is used. These days do not extend
                                                // the slot.
                                                if (dtMstEmp.Rows[i1]["GPSACTIVE"].ToString().Trim() == "1")
                                                {
                                                    dayShift = "OFF";
                                                }
                                                else
                                                {
                                                    dayShift = Strings.Mid(shiftPattern, p, 3);
                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dayShift = Strings.Mid(shiftPattern, p, 3);
                                    }
                                    // Reset each day so that a holiday or off day does not carry
                                    // AbsentValue 0 into the next day.
                                    leave = 1;
                                    if (dayShift == "OFF")
                                    {
                                        // In this generator off days get AbsentValue 0, unlike in
                                        // the other two.
                                        dStatus = "WO"; leave = 0;
                                        wo = 0;
                                        wo = 1;
                                    }
                                    else
                                    {
                                        dStatus = "A"; leave = 1;
                                        wo = 0;
                                    }
                                    if (dayShift.Contains(","))
                                    {
                                        string sh = dayShift;
                                        sh = sh.Remove(sh.Length - 1);
                                        // Resolves a two-letter code read with its comma, such as
                                        // "GS,", to the first Mst_Shift code ending in "GS".
                                        DataTable dts = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select ShiftCode from  Mst_Shift  Where ShiftCode  like '%" + EscapeLiteral(sh.Trim()) + "'");
                                        if (dts.Rows.Count > 0)
                                        {
                                            dayShift = dts.Rows[0]["ShiftCode"].ToString();
                                        }

                                    }


                                    string type = "";
                                    double ot = 0;
                                    double leaveamount = 0;
                                    double pval = 0;
                                    string lcode = "";
                                    string lcode1 = "";
                                    double holp = 0;
                                    string stateval = "";
                                    // One query per day over Database._WF_APPLICATION. Any
                                    // Mst_Holiday row with this date counts, whatever employee it
                                    // lists.
                                    dtExtra = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT holidaydate,empid  from Mst_Holiday where    convert(char(10) ,holidaydate,112) = '" + iDate.ToString("yyyyMMdd") + "'");
                                    // A holiday overrides the planned status with HLD,
                                    // Holiday_value 1 and AbsentValue 0. WO_Value is kept, so a
                                    // holiday on an off day has both values set.
                                    if (dtExtra.Rows.Count > 0)
                                    {
                                        type = "sucess";
                                        ot = 0;
                                        pval = 0;
                                        stateval = "HLD";
                                        holp = 1;
                                        leave = 0;

                                    }
                                    else
                                    {
                                        type = "";
                                    }

                                    // A new row of the adapter's schema; columns not set here are
                                    // inserted with their defaults.
                                    DataRow dr = dt.NewRow();
                                    dr["EmpId"] = Convert.ToInt32(dtMstEmp.Rows[i1]["EmpId"].ToString());
                                    // Decremented before storing, so paycode holds the days left
                                    // after this date. Example: a slot's last day stores 0; next
                                    // month's carry-over reads 0, skips the inner loop, and moves
                                    // straight on to the next slot.
                                    slotDaysLeft = slotDaysLeft - 1;
                                    dr["paycode"] = slotDaysLeft;
                                    try
                                    {
                                        // The raw three characters at p are stored, e.g. "GS," for
                                        // a two-letter code, because the carry-over finds exactly
                                        // this text again with InStr.
                                        string slotCode = Strings.Mid(shiftPattern, p, 3);
                                        dr["FIRSTHALFLEAVECODE"] = slotCode;
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    // ToShortDateString uses the current culture's short date
                                    // pattern, so the text sent for DateOffice follows the
                                    // machine's regional settings.
                                    dr["DateOffice"] = iDate.ToShortDateString();

                                    // Stores the day's final code, after comma resolution, at
                                    // index iDate.Day.
                                    Database.shifts[iDate.Day] = dayShift;


                                    dr["Shift"] = dayShift;
                                    // ShiftType receives "Half" for a listed half-day second off.
                                    // The calculation later halves the presence thresholds for
                                    // such rows.
                                    dr["ShiftType"] = dtstatusType;
                                    dr["ShiftAttended"] = dayShift;
                                    // Holiday status HLD wins over WO and A.
                                    dr["Status"] = (stateval == "" ? dStatus : stateval);
                                    dr["WO_Value"] = wo;
                                    dr["LEAVETYPE"] = lcode1;
                                    dr["LEAVEAMOUNT"] = leaveamount;
                                    dr["LeaveValue"] = ot;
                                    dr["LeaveCode"] = lcode1;
                                    dr["Holiday_value"] = holp;
                                    // absentvalue receives leave: 1 on working days, 0 on off days
                                    // and holidays.
                                    dr["absentvalue"] = leave;
                                    dr["presentvalue"] = pval;
                                    dt.Rows.Add(dr);
                                    dtstatusType = "";
                                    iDate = iDate.AddDays(1);
                                }

                                // Subsequent slots use cdays, or 7 when it is not positive, as in
                                // the other generators.
                                slotDaysLeft = int.Parse(dtMstEmp.Rows[i1]["cdays"].ToString());
                                if (!(slotDaysLeft > 0))
                                {
                                    slotDaysLeft = 7;
                                }
                                // Steps to the next code after the comma, wrapping to the first
                                // code at the end of the pattern.
                                p = shiftPattern.IndexOf(',', p - 1) + 2;
                                if (p > shiftPattern.Length)
                                {
                                    p = 1;
                                }
                                if (Strings.Mid(shiftPattern.ToString().Trim(), p, 3) == "   ")
                                {
                                    p = 1;
                                }


                            }


                        }
                        // The builder derives an INSERT from the adapter's select, and Update
                        // sends one INSERT for each row added to dt.
                        SqlCommandBuilder cb = new SqlCommandBuilder(da);
                        da.InsertCommand = cb.GetInsertCommand();
                        da.Update(dt);



                    }



                }
            }
            catch (Exception ex)
            {
                // Any failure, including one during Update, reaches the caller as
                // DatabaseException.
                throw new DatabaseException("Error in Generate", ex);
            }



        }



        /// <summary>
        /// Evaluates the stored Tran_Attendance rows of one employee between mNDate and MxDate. For
        /// each day it resolves the shift, finds punches inside the shift window, computes times
        /// and values, and updates the row. isholiday = 1 turns on holiday checks; leave may be
        /// passed to avoid querying leave applications; dtcheckapi holds notification settings.
        /// dtShift is the starting shift table and is replaced as days are processed. Any exception
        /// ends the run without being rethrown.
        /// </summary>
        public static void CalculateAttendanceFast(double eEmpId, DateTime mNDate, DateTime MxDate, string con, DataTable dtShift, DataTable dtcheckapi, int isholiday = 1, DataTable leave = null)
        {
            DateTime Duty_Day = DateTime.Parse(mNDate.ToString("MM/01/yyyy"));
            DataTable dtMstEmp;
            TimeSpan ts;
            string Sms1 = "0";
            string Sms2 = "0";
            DateTime iDate = DateTime.Today;
            int cnt = 0;
            DateTime eDt = default(DateTime);
            DateTime bDt = default(DateTime);
            DateTime dStart = default(DateTime);
            DateTime dEnd = default(DateTime);
            DateTime dStart1 = default(DateTime);
            DateTime dEnd1 = default(DateTime);
            string tempLunchEnd = "null";
            string ShiftAttended = "";
            bool issholiday = false;
            bool issingle = false;
            // Declared outside the row loop, so the filter built for one day stays in effect for
            // later days until it is replaced.
            string afterPrevOutFilter = "";
            // i is never changed, so dtMstEmp.Rows[i] and Rows[0] refer to the same employee row
            // throughout.
            int i = 0;
            // shiftRows and dtShift persist across rows, so a day that finds no new shift keeps
            // the previous day's.
            DataRow[] shiftRows = null;
            ts = MxDate.Subtract(mNDate);
            cnt = ts.Days + 1;

            iDate = mNDate;

            // Reads the active employee with its office-time policy and current shift settings.
            // Thresholds used below, such as LateHour, PresentDuration and otformula, come from
            // this row. If the employee is inactive or its ShiftId has no mst_shift row, nothing
            // is processed.
            query = "select b.LateArrival,b.EarlyDept,b.Showforlate,b.Showforealry , a.EmailAddress,a.empid,s1.absentonsinglePunch,a.EmpCode,a.CardNo, Empname,a.phoneno,b.RequiredPunch, b.maxotsetting,IgnoreOTSetting,EnableShowLunchAsOt,s1.WorkHrCalc,otformula, a.OTimePoliceID , a.ShiftId,a.ShiftType,a.IsAutoShift,a.Auto_Shifts,b.LateHour,EarlyHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.HalfDay,b.OverStay,b.OverTime,b.OTRate, s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MaxEarlyComming2,s1.MaxLateGoing2,s1.MinPresentForWO,AWAasAAA,'' as HLAasAAA,s1.lunchdeduct from Mst_Employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.EmpId =" + eEmpId;
            try
            {
                // Minute-precision formats of the form yyyy-MM-dd HH:mm, used for the values
                // written back and for comparing punch times in SQL.
                string sdateformat = "yyyy-MM-dd";
                string sdateformat2 = "yyyy-MM-dd";
                string sdateformat1 = sdateformat + " HH:mm";
                var sdateformatwithtimeplug =
               sdateformat + " HH:mm";
                dtMstEmp = Database.ExecuteTextDataTable(con, query);

                if (dtMstEmp.Rows.Count > 0)
                {
                    string strquery = "";
                    DataTable dtLeaves = null;
                    // Callers may pass the leave table in so it is not queried once per employee.
                    // Approved leaves that overlap the range are counted.
                    if (leave == null)
                    {
                        // Approved applications whose span overlaps the range, compared as
                        // yyyyMMdd text. Only the count decides whether leave is applied per day
                        // below.
                        dtLeaves = Database.ExecuteTextDataTable(con, "select Fromdate,todate from   Mst_LeaveApplication  where  convert(char(10),Fromdate,112) <='" + MxDate.ToString("yyyyMMdd") + "' and  convert(char(10),Todate,112) >='" + mNDate.ToString("yyyyMMdd") + "' and ApprovedStatus='Approved'   and Empid=" + dtMstEmp.Rows[0]["empid"].ToString() + "");
                    }
                    else
                    {
                        dtLeaves = leave;
                    }
                    DataTable dtTranAttendance = null;
                    // With leaves, or with holiday checks on, every row in the range is processed.
                    // Otherwise, when notification settings exist, only days with a punch from
                    // this card, or OFF or holiday days, are selected; without settings every row
                    // is.
                    if (dtLeaves.Rows.Count > 0 || isholiday == 1)
                    {
                        strquery = "Select distinct TOTALLOSSHRS,LEAVETYPE2, DateOffice,rowid,LEAVECODE,ShiftAttended,Shift,Out2,Sms1,Sms3,Sms2,latesms1,ShiftType,Reason   from  Tran_Attendance        where empid =" + dtMstEmp.Rows[i]["EmpId"].ToString() + " and Convert(char(10), dateoffice,112) between  '" + mNDate.ToString("yyyyMMdd") + "' and  '" + MxDate.ToString("yyyyMMdd") + "'    order by dateoffice asc";

                        dtTranAttendance = Database.ExecuteTextDataTable(con, strquery);
                    }
                    else
                    {

                        // dtcheckapi must be a table, possibly empty. A null here throws, and the
                        // run ends through the outer catch.
                        if (dtcheckapi.Rows.Count > 0)
                        {

                            // The join yields one row per matching punch; DISTINCT collapses them
                            // back to one row per attendance day.
                            strquery = "Select distinct TOTALLOSSHRS,LEAVETYPE2,DateOffice,rowid,LEAVECODE,ShiftAttended,a.Shift,a.Out2,Sms1,Sms3,Sms2,latesms1,ShiftType,Reason   from  Tran_Attendance  a  left join  tran_machinerawpunch b on  CONVERT(char(10), a.dateoffice,112)=CONVERT(char(10), b.PunchDatetime,112) where a.empid =" + dtMstEmp.Rows[i]["EmpId"].ToString() + " and Convert(char(10), dateoffice,112) between  '" + mNDate.ToString("yyyyMMdd") + "' and  '" + MxDate.ToString("yyyyMMdd") + "'  and Convert(char(10), b.PunchDatetime,112) between  '" + mNDate.ToString("yyyyMMdd") + "' and  '" + MxDate.ToString("yyyyMMdd") + "' and(  b.cardno = '" + EscapeLiteral(dtMstEmp.Rows[i]["cardno"].ToString()) + "'  or( shift='OFF' or      HOLIDAY_VALUE>0  )) order by dateoffice asc";

                        }
                        else
                        {
                            strquery = "Select   distinct TOTALLOSSHRS,LEAVETYPE2,DateOffice,rowid,LEAVECODE,ShiftAttended,Shift,Out2,Sms1,Sms3,Sms2,latesms1,ShiftType,Reason   from  Tran_Attendance        where empid =" + dtMstEmp.Rows[i]["EmpId"].ToString() + " and Convert(char(10), dateoffice,112) between  '" + mNDate.ToString("yyyyMMdd") + "' and  '" + MxDate.ToString("yyyyMMdd") + "'    order by dateoffice asc";
                        }

                        dtTranAttendance = Database.ExecuteTextDataTable(con, strquery);
                    }


                    DataTable dtshiftsLists = null;
                    if (dtTranAttendance.Rows.Count > 0)
                    {
                        // The late and early deduction slabs of the employee's office-time policy,
                        // used near the end of each row. They are fetched only when there are rows
                        // to process.
                        dtshiftsLists = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select  chkativelate,chkActiveEralygoing,txtLate1,txtLate2,txtLate3,txtLate4,cboLateded1,cboLateded2,cboLateded3,cboLateded4,txtEalry1,txtEalry2,txtEalry3,txtEalry4,cboEarlyded1,cboEarlyded2,cboEarlyded3,cboEarlyded4 from Mst_EmpOfficeTime Where OTimePoliceId=" + dtMstEmp.Rows[0]["OTimePoliceID"].ToString() + "");


                    }

                    //Start Of For Loop
                    for (int p = 0; p <= dtTranAttendance.Rows.Count - 1; p++)
                    {
                        // Times are kept as text, with the word "null" meaning no value. At the
                        // end the word goes into the UPDATE unquoted, so the column receives SQL
                        // NULL.
                        string tempInTime = "null";
                        string In2 = "null";
                        string Out1 = "null";
                        string tempOutTime = "null";
                        string tempSchInTime = "null";
                        string tempSchOutTime = "null";
                        string tempLunchStart = "null";
                        string earlyIgnore = "";
                        string intemp = "";
                        string outtemp = "";
                        string savedRemark = "";
                        string tempShiftAttended = "";
                        string In1Mannual = "N";
                        string In2Mannual = "N";
                        string Out1Mannual = "N";
                        string Out2Mannual = "N";
                        // A day starts as absent until punches or the rules below change it.
                        string Status = "A";
                        string allpunchs = "";
                        string leaveTypeCode = "";
                        string timeText = "";
                        string dateTimeText = "";
                        string remark = "";
                        // All durations below are whole minutes.
                        long HoursWorked = 0;
                        long ExcLunchHours = 0;
                        long OtDuration = 0;
                        long OsDuration = 0;
                        double OtAmount = 0;
                        double PunchIgnore = 0;
                        long EarlyArrival1 = 0;
                        long EarlyDeparture = 0;
                        long LateArrival1 = 0;
                        long LunchEarlyDeparture = 0;
                        long LunchLateArrival = 0;
                        long TotalLoss = 0;
                        double Leaveday = 0;
                        double HalfDayValue = 0;
                        double AbsentValue = 0;
                        double HolidayValue = 0;
                        issholiday = false;
                        int WoValue = 0;
                        int outWorktype = 0;
                        long WorkDuration = 0;
                        long departureDiff = 0;
                        long arrivalDiff = 0;
                        long lunchLateDiff = 0;
                        long lunchEarlyDiff = 0;
                        long shortDuration = 0;
                        long ldWork = 0;
                        long lunchTaken = 0;
                        long ldWork1 = 0;

                        if (dtTranAttendance.Rows.Count > 0)
                        {
                            // ShiftAttended falls back to Shift only when the column holds an
                            // empty string. A NULL column becomes "" through ToString and stays
                            // empty.
                            ShiftAttended = dtTranAttendance.Rows[p]["ShiftAttended"].ToString();
                            if (!(dtTranAttendance.Rows[p]["ShiftAttended"] == DBNull.Value))
                            {
                                if (dtTranAttendance.Rows[p]["ShiftAttended"].ToString().Trim().Equals(""))
                                {
                                    ShiftAttended = dtTranAttendance.Rows[p]["Shift"].ToString();
                                }
                            }
                            ShiftAttended = ShiftAttended.Trim();

                            if (ShiftAttended != "OFF")
                            {
                                // Narrows the cached shift master to this code. CopyToDataTable
                                // throws when no row matches, which ends the run through the outer
                                // catch.
                                dtShift = Database.dtshiftLists.Select("Shiftcode='" + EscapeLiteral(ShiftAttended.Trim()) + "'").CopyToDataTable<DataRow>();
                            }
                        }

                        // DateOffice must be parseable by DateTime.Parse in the current culture.
                        iDate = DateTime.Parse(dtTranAttendance.Rows[p]["DateOffice"].ToString());
                        // Off and ignored days have no planned times, so the first punch of the
                        // day picks the shift with the nearest start time, which then supplies a
                        // window for finding punches.
                        if ((ShiftAttended == "OFF") || (ShiftAttended == "IGN") || (ShiftAttended == "WO"))
                        {

                            int punchMinutes = 0;
                            // The time filter still holds the value built for the previous row, so
                            // punches at or before the previous day's out are skipped when
                            // choosing the first punch.
                            DataTable dsFirst = Database.ExecuteTextDataTable(con, "select convert(char(5), punchdatetime,108)   as intime from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and   convert(varchar(10), punchdatetime,112)  =  '" + iDate.ToString("yyyyMMdd") + "'  " + afterPrevOutFilter + "   order by  punchdatetime  ");
                            if (dsFirst.Rows.Count > 0)
                            {
                                TimeSpan punchTime = System.TimeSpan.Parse(dsFirst.Rows[0]["intime"].ToString());
                                int hourMinutes = punchTime.Hours * 60;
                                punchTime = System.TimeSpan.Parse(dsFirst.Rows[0]["intime"].ToString());
                                // The first punch becomes minutes after midnight, e.g. 08:47 gives
                                // 527.
                                punchMinutes = hourMinutes + punchTime.Minutes;
                                DataTable dtShifts = Database.dtshiftLists;
                                int[] shiftStarts = new int[dtShifts.Rows.Count];
                                int[] ary2 = new int[dtShifts.Rows.Count];

                                for (int o = 0; o <= dtShifts.Rows.Count - 1; o++)
                                {
                                    string startTime = TelreVo.CommonFunctions.FmtTime(dtShifts.Rows[o]["StartTime"].ToString());
                                    // FmtTime's output must parse as a TimeSpan. Each shift start
                                    // becomes minutes after midnight, e.g. 09:00 gives 540.
                                    shiftStarts[o] = System.TimeSpan.Parse(startTime).Hours * 60 + System.TimeSpan.Parse(startTime).Minutes;
                                    ary2[o] = System.TimeSpan.Parse(startTime).Hours * 60 + System.TimeSpan.Parse(startTime).Minutes;
                                }
                                // The shift whose start is nearest the first punch. Example: a
                                // punch at 527 against starts 540 and 1320 picks 540.
                                int closest = ClosestTo(shiftStarts, punchMinutes);
                                // Array.IndexOf finds the first shift with that start, so when two
                                // shifts share a start time the earlier row is chosen.
                                int nearestIndex = Array.IndexOf(shiftStarts, closest);

                                string sh = dtShifts.Rows[nearestIndex]["ShiftCode"].ToString();


                                dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where Shiftcode ='" + EscapeLiteral(sh.Trim()) + "'");

                                // The original code (OFF, IGN or WO) is saved and restored after
                                // the auto-shift step. Only the window uses the matched shift, and
                                // the row is still evaluated as that day type.
                                tempShiftAttended = ShiftAttended;
                                ShiftAttended = sh.Trim();

                                shiftRows = dtShift.Select("Shiftcode='" + EscapeLiteral(sh.Trim()) + "'");


                            }
                            else
                            {
                                // With no punch, the employee's own shift supplies the window, but
                                // only when dtShift already has rows; otherwise dtShift and
                                // shiftRows keep their earlier values.
                                if (dtShift.Rows.Count > 0)
                                {
                                    // The employee's assigned shift by ShiftId; shiftRows is then
                                    // the matching row of that one-shift table.
                                    dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where ShiftId =" + dtMstEmp.Rows[0]["ShiftId"].ToString() + "");
                                    shiftRows = dtShift.Select("Shiftcode='" + EscapeLiteral(dtShift.Rows[0]["Shiftcode"].ToString()) + "'");

                                }

                            }

                        }
                        else
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                try
                                {
                                    // With no matching row, shiftRows becomes empty and the
                                    // indexer throws. The catch leaves ShiftAttended as it was.
                                    shiftRows = dtShift.Select("Shiftcode='" + EscapeLiteral(ShiftAttended) + "'");


                                    ShiftAttended = shiftRows[0]["Shiftcode"].ToString();

                                }
                                catch (Exception)
                                {
                                }

                            }
                        }
                        int firstPunchMinutes = 0;
                        string firstPunchText = "";
                        DateTime yDate = iDate;
                        yDate = yDate.AddDays(-1);
                        string prevOut2 = "";
                        try
                        {
                            // From the third row on, the previous row's Out2 already in memory is
                            // used; otherwise the previous calendar day's Out2 is read from the
                            // database.
                            if (p > 1)
                            {
                                prevOut2 = dtTranAttendance.Rows[p - 1]["out2"].ToString();
                            }
                            else
                            {
                                // Reads yesterday's stored out time over Database._WF_APPLICATION,
                                // so the first rows of a range still respect the previous day's
                                // last punch.
                                DataTable dtPrevDay = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select out2 from Tran_Attendance where empid = " + dtMstEmp.Rows[i]["empid"].ToString() + " and convert(char(10), DateOFFICE, 112) = '" + yDate.ToString("yyyyMMdd") + "'");
                                if (dtPrevDay.Rows.Count > 0)
                                {
                                    prevOut2 = dtPrevDay.Rows[0]["Out2"].ToString();
                                }
                            }

                            // An out value shorter than 6 characters, such as empty text for NULL,
                            // leaves the filter unchanged.
                            if (prevOut2.Length > 5)
                            {

                                DateTime prevOutTime = DateTime.Parse(prevOut2);
                                // Seconds are forced to 59 so that punches in the same minute as
                                // the previous out are excluded too. Example: an out at 18:05:12
                                // gives the filter punchdatetime > '... 18:05:59'.
                                string keyword = prevOutTime.ToString("MMM dd yyyy HH:mm:59");

                                afterPrevOutFilter = "and  punchdatetime > '" + keyword + "'";
                                prevOut2 = afterPrevOutFilter;
                            }

                        }
                        catch (Exception)
                        {
                        }

                        // An auto-shift employee gets a shift chosen from Auto_Shifts by the first
                        // punch of the day.
                        if (dtMstEmp.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            // First the punches on the row's own date, after the previous-out
                            // filter, in time order.
                            DataTable dsAuto = Database.ExecuteTextDataTable(con, "select convert(char(10), punchdatetime,108)   as intime from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and   convert(varchar(10), punchdatetime,112)  =  '" + iDate.ToString("yyyyMMdd") + "'  " + afterPrevOutFilter + "    order by  punchdatetime ");
                            if (dsAuto.Rows.Count == 0)
                            {
                                // With nothing on the date itself, the search runs from midnight
                                // of iDate to 25 hours later, so a first punch shortly after the
                                // next midnight, e.g. 00:40, can still pick a shift.
                                dsAuto = Database.ExecuteTextDataTable(con, "select convert(char(10), punchdatetime,108)   as intime from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and     punchdatetime   Between   '" + iDate.ToString("MMM dd yyyy HH:mm:ss") + "'  and   '" + iDate.AddHours(25).ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + "    order by  punchdatetime ");

                            }
                            if (dsAuto.Rows.Count > 0)
                            {
                                // firstPunchMinutes stays 0 when there is no punch, so the nearest
                                // shift is then the one whose start is closest to minute 0.
                                firstPunchText = dsAuto.Rows[0]["intime"].ToString();
                                TimeSpan tsIn = System.TimeSpan.Parse(dsAuto.Rows[0]["intime"].ToString());
                                int hourMinutes = tsIn.Hours * 60;
                                tsIn = System.TimeSpan.Parse(dsAuto.Rows[0]["intime"].ToString());
                                firstPunchMinutes = hourMinutes + tsIn.Minutes;
                            }
                            // Auto_Shifts is inserted as an id list inside IN(...), e.g. "3,5,7";
                            // an empty or malformed list makes the query fail.
                            DataTable dtAutoShifts = Database.ExecuteTextDataTable(con, "Select StartTime,ShiftCode from  Mst_shift Where ShiftId in(" + dtMstEmp.Rows[0]["Auto_Shifts"].ToString() + ")");
                            int[] shiftStarts = new int[dtAutoShifts.Rows.Count];
                            int[] ary2 = new int[dtAutoShifts.Rows.Count];

                            for (int o = 0; o <= dtAutoShifts.Rows.Count - 1; o++)
                            {
                                string startTime = TelreVo.CommonFunctions.FmtTime(dtAutoShifts.Rows[o]["StartTime"].ToString());
                                shiftStarts[o] = System.TimeSpan.Parse(startTime).Hours * 60 + System.TimeSpan.Parse(startTime).Minutes;
                                ary2[o] = System.TimeSpan.Parse(startTime).Hours * 60 + System.TimeSpan.Parse(startTime).Minutes;
                            }
                            tempInTime = "null";
                            Out1 = "null";
                            try
                            {
                                // On an OFF day the matched shift only supplies the window;
                                // ShiftAttended is not changed.
                                if (ShiftAttended.Trim() == "OFF")
                                {
                                    int closest = 0;

                                    closest = ClosestTo(shiftStarts, firstPunchMinutes);
                                    // If the nearest start is more than 240 minutes after the
                                    // first punch, the shift nearest minute 1390 is taken instead.
                                    // Example: starts {360, 1320} and a punch at 00:30 (30): 360 −
                                    // 30 = 330 > 240, so ClosestTo(…, 1390) gives 1320.
                                    if (closest - firstPunchMinutes > 240)
                                    {
                                        closest = ClosestTo(shiftStarts, 1390);
                                    }
                                    int nearestIndex = Array.IndexOf(shiftStarts, closest);
                                    string sh = dtAutoShifts.Rows[nearestIndex]["ShiftCode"].ToString();

                                    dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where Shiftcode ='" + EscapeLiteral(sh.Trim()) + "'");

                                    shiftRows = dtShift.Select("Shiftcode='" + EscapeLiteral(sh) + "'");
                                }
                                else
                                {
                                    try
                                    {
                                        int closest = 0;

                                        closest = ClosestTo(shiftStarts, firstPunchMinutes);
                                        if (closest - firstPunchMinutes > 240)
                                        {
                                            closest = ClosestTo(shiftStarts, 1390);
                                        }
                                        int nearestIndex = Array.IndexOf(shiftStarts, closest);
                                        string sh = dtAutoShifts.Rows[nearestIndex]["ShiftCode"].ToString();
                                        dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where Shiftcode ='" + EscapeLiteral(sh) + "'");
                                        // On a working day the auto-matched shift replaces the
                                        // planned code, and it is written back as ShiftAttended.
                                        ShiftAttended = sh.Trim();
                                        shiftRows = dtShift.Select("Shiftcode='" + EscapeLiteral(sh) + "'");

                                    }
                                    catch (Exception)
                                    {
                                        // If matching fails, for example because Auto_Shifts
                                        // returned no shifts, the planned code is looked up
                                        // instead.
                                        dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where Shiftcode ='" + EscapeLiteral(ShiftAttended) + "'");
                                        shiftRows = dtShift.Select("Shiftcode='" + EscapeLiteral(ShiftAttended) + "'");

                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Restores OFF, IGN or WO saved earlier, so the rest of the row is
                        // evaluated as that day type.
                        if (tempShiftAttended.Length > 0)
                        {
                            ShiftAttended = tempShiftAttended;
                            tempShiftAttended = "";
                        }
                        DataTable dtShiftSettings = null;
                        // With no shift rows there is no schedule: every schedule value below
                        // keeps its text "null" and the window times from the previous row.
                        if (dtShift.Rows.Count > 0)
                        {
                            try
                            {
                                // Earlyignore is read in its own try, so a shift table without
                                // that column leaves earlyIgnore empty.
                                earlyIgnore = shiftRows[0]["Earlyignore"].ToString();

                            }
                            catch (Exception)
                            {
                            }
                            // An OFF shift row takes WorkHrCalc, the duplicate interval and
                            // lunchdeduct from the first shift by Shiftid.
                            if (shiftRows[0]["shiftcode"].ToString() == "OFF")
                            {
                                try
                                {
                                    dtShiftSettings = Database.ExecuteTextDataTable(con, "select  top 1 WorkHrCalc,DuplidatePunchMin,lunchdeduct  from    mst_shift   order by  Shiftid");

                                }
                                catch (Exception)
                                {
                                }

                            }
                            else
                            {
                                try
                                {
                                    // Per-shift settings that decide how worked minutes are
                                    // computed further down.
                                    dtShiftSettings = Database.ExecuteTextDataTable(con, "select  WorkHrCalc,DuplidatePunchMin,lunchdeduct  from    mst_shift  where  ShiftCode='" + EscapeLiteral(shiftRows[0]["shiftcode"].ToString()) + "'");

                                }
                                catch (Exception)
                                {
                                }
                            }

                            //StartTime
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["StartTime"].ToString());
                            // The scheduled start on the row's date; tempSchInTime keeps it as
                            // yyyy-MM-dd HH:mm text.
                            dateTimeText = iDate.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            eDt = DateTime.Parse(dateTimeText);
                            tempSchInTime = dateTimeText;


                            //MaxEarlyComming
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming"].ToString());
                            // The punch window opens MaxEarlyComming before the start. FmtTime's
                            // result is read as hours at positions 0–1 and minutes at 3–4.
                            // Example: start 09:00 with 02:00 gives 07:00.
                            eDt = eDt.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            eDt = eDt.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            //EndTime
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["EndTime"].ToString());
                            dateTimeText = iDate.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            bDt = DateTime.Parse(dateTimeText);
                            // Start and end are compared as decimals, e.g. 22.00 and 6.00. An end
                            // smaller than the start means the shift ends on the next day.
                            if (decimal.Parse(shiftRows[0]["EndTime"].ToString()) < decimal.Parse(shiftRows[0]["StartTime"].ToString())) { bDt = bDt.AddDays(1); }
                            tempSchOutTime = bDt.ToString("yyyy-MM-dd HH:mm:ss");

                            //MaxLateGoing
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxLateGoing"].ToString());
                            // The window closes MaxLateGoing after the scheduled end, and moves
                            // one more day if it still precedes the opening. Example: 22:00–06:00
                            // with 01:00 early and 02:00 late gives a window from 21:00 to 08:00
                            // the next morning.
                            bDt = bDt.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            bDt = bDt.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            if (bDt < eDt) { bDt = bDt.AddDays(1); }

                            //LDStartTime
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString());
                            // The scheduled Break1 start on the row's date; the end follows and
                            // moves to the next day when it is numerically smaller.
                            tempLunchStart = iDate.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            //LDEndTime
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString());
                            tempLunchEnd = iDate.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            if (decimal.Parse(shiftRows[0]["Break1End"].ToString()) < decimal.Parse(shiftRows[0]["Break1Begun"].ToString())) { DateTime lunchEnd = DateTime.Parse(tempLunchEnd); lunchEnd = lunchEnd.AddDays(1); tempLunchEnd = lunchEnd.ToString("yyyy-MM-dd HH:mm:ss"); }

                            // Scheduled break length in minutes. ldWork then holds the configured
                            // Break1 and Break2 durations added together through GetTotMin.
                            lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempLunchStart), DateTime.Parse(tempLunchEnd), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            ldWork1 = lunchTaken;
                            ldWork = CommonFunctions.GetTotMin(shiftRows[0]["Break1Duration"].ToString().Trim());
                            ldWork = ldWork + CommonFunctions.GetTotMin(shiftRows[0]["Break2Duration"].ToString().Trim());

                            //CurrentShiftDuration
                            WorkDuration = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempSchInTime), DateTime.Parse(tempSchOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);

                            //LDStartTime
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString());
                            tempLunchStart = iDate.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            // dStart and dEnd widen Break1 by MaxEarlyComming2 before it and
                            // MaxLateGoing2 after it. This widened span is the lunch window used
                            // for lunch punches and deductions below.
                            dStart = DateTime.Parse(tempLunchStart);


                            //MaxEarlyComming
                            try
                            {

                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception)
                            {
                                // A shift without MaxEarlyComming2 falls back to the text 0.00
                                // passed through FmtTime.
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }

                            dStart = dStart.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            dStart = dStart.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            //LDEndTime
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString());
                            tempLunchEnd = iDate.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            dEnd = DateTime.Parse(tempLunchEnd);
                            try
                            {

                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }

                            // Example: Break1End 13:45 with MaxLateGoing2 00:15 gives a window end
                            // of 14:00.
                            dEnd = dEnd.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            dEnd = dEnd.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            //LDStartTime
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2Begun"].ToString());
                            tempLunchStart = iDate.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            // Break2 is widened at its start in the same way through dStart1.
                            dStart1 = DateTime.Parse(tempLunchStart);

                            //MaxEarlyComming
                            try
                            {

                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }

                            // From here on tempLunchStart and tempLunchEnd hold the widened Break1
                            // window in Database.dateformatwithtime format, replacing the
                            // scheduled break times.
                            tempLunchStart = dStart.ToString(Database.dateformatwithtime);
                            tempLunchEnd = dEnd.ToString(Database.dateformatwithtime);
                            dStart1 = dStart1.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            dStart1 = dStart1.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            //LDEndTime
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2End"].ToString());
                            tempLunchEnd = iDate.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            // dEnd1 keeps the scheduled Break2 end, and tempLunchEnd is set back
                            // to the widened Break1 end on the next line.
                            dEnd1 = DateTime.Parse(tempLunchEnd);
                            tempLunchEnd = dEnd.ToString(Database.dateformatwithtime);
                            try
                            {

                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                        }

                        DataTable dtInOut = null;

                        if (afterPrevOutFilter == "and  dbo.FORMAT1(punchdatetime,'MM/dd/yyyy HH:mm')> '01/01/1900 00:00:00'") { afterPrevOutFilter = ""; }

                        //last punch out punch capture

                        try
                        {
                            // From the second row on, the previous row's Out2 rebuilds the filter.
                            // The end of each iteration replaces that value with the newly
                            // computed out time, so a punch is not used as both one day's out and
                            // the next day's in.
                            if (p > 0)
                            {
                                prevOut2 = dtTranAttendance.Rows[p - 1]["Out2"].ToString();


                                if (prevOut2.Length > 5)
                                {

                                    DateTime prevOutTime = DateTime.Parse(prevOut2);
                                    string keyword1 = prevOutTime.ToString("MMM dd yyyy HH:mm:59");

                                    afterPrevOutFilter = "and  punchdatetime > '" + keyword1 + "'";

                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        DataTable dtTemps = null;

                        if (dtMstEmp.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            // The first punch in the window becomes the in and the last the out,
                            // and the greatest remark text among them is kept. Both branches issue
                            // the same queries.
                            dtInOut = Database.ExecuteTextDataTable(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(remark) as remark from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and  punchdatetime between '" + eDt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + bDt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + "");

                            // Temperature readings recorded with punches in the window, newest
                            // first; empty readings are left out.
                            dtTemps = Database.ExecuteTextDataTable(con, "select  temp from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and  punchdatetime between '" + eDt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + bDt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + "  and len(temp)>0 order by punchdatetime desc");



                        }
                        else
                        {
                            dtInOut = Database.ExecuteTextDataTable(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(remark) as remark from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and punchdatetime between '" + eDt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + bDt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + "");
                            dtTemps = Database.ExecuteTextDataTable(con, "select  temp from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and  punchdatetime between '" + eDt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + bDt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + "  and len(temp)>0 order by punchdatetime desc");
                        }
                        if (dtTemps.Rows.Count > 0)
                        {
                            // With a single reading only in_temp is filled, and out_temp is
                            // cleared.
                            if (dtTemps.Rows.Count == 1)
                            {
                                intemp = dtTemps.Rows[0]["temp"].ToString();
                                outtemp = "";
                                if (!(intemp.Length < 2))
                                {


                                    // The reading's first four characters are parsed as a number,
                                    // so "36.5xx" gives 36.5 and "37" gives 37. A non-numeric
                                    // value throws and is not caught here.
                                    string tk1 = intemp.Trim().Substring(0, 2);
                                    string tk2 = Strings.Left(intemp.Trim(), 4);
                                    // The first four characters are parsed as the reading, e.g.
                                    // "36.5" gives 36.5.
                                    double celsius = double.Parse(tk2);

                                    // Program.calcius 1 shows the value in Celsius; otherwise it
                                    // is converted: 36.5 × 9 / 5 + 32 = 97.7, shown as "97.7 F".
                                    if (Program.calcius == 1)
                                    {
                                        intemp = celsius + " C";
                                    }
                                    else
                                    {
                                        string fahrenheit = ((celsius * 9.0 / 5.0) + 32.0).ToString();
                                        intemp = fahrenheit + " F";
                                    }

                                }

                            }
                            if (dtTemps.Rows.Count > 1)
                            {
                                intemp = dtTemps.Rows[0]["temp"].ToString();
                                if (intemp.Length > 2)
                                {
                                    string tk1 = intemp.Trim().Substring(0, 2);
                                    string tk2 = Strings.Left(intemp.Trim(), 4);
                                    double celsius = double.Parse(tk2);
                                    if (Program.calcius == 1)
                                    {
                                        intemp = celsius + " C";
                                    }
                                    else
                                    {
                                        string fahrenheit = ((celsius * 9.0 / 5.0) + 32.0).ToString();
                                        intemp = fahrenheit + " F";
                                    }
                                }
                                // The reading at the other end of the list goes to out_temp with
                                // the same conversion.
                                outtemp = dtTemps.Rows[dtTemps.Rows.Count - 1]["temp"].ToString();
                                if (outtemp.Length > 2)
                                {
                                    string tk1 = outtemp.Trim().Substring(0, 2);
                                    string tk2 = Strings.Left(outtemp.Trim(), 4);
                                    double celsius = double.Parse(tk2);
                                    if (Program.calcius == 1)
                                    {
                                        outtemp = celsius + " C";
                                    }
                                    else
                                    {
                                        string fahrenheit = ((celsius * 9.0 / 5.0) + 32.0).ToString();
                                        outtemp = fahrenheit + " F";
                                    }
                                }
                            }
                        }

                        // allpunchs lists the day's cleaned punches as HH:mm:ss separated by
                        // spaces, e.g. "09:00:12 18:03:40 ".
                        allpunchs = "";
                        // punches between the first and the last one
                        try
                        {
                            // The punch columns and allpunchs are rebuilt only when some punch
                            // fell inside the window.
                            if (!(dtInOut.Rows[0]["intime"] == DBNull.Value))
                            {
                                // The window's distinct punch times after the previous-out filter,
                                // in time order.
                                DataTable dtWindowPunches = Database.ExecuteTextDataTable(con, "select  Distinct    punchdatetime   from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and punchdatetime between '" + eDt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + bDt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + " order by  punchdatetime");
                                string s124 = "";
                                string punchColumnsUpdate = "";
                                if (dtWindowPunches.Rows.Count > 0)
                                {
                                    int punchIndex = 0;
                                    // Removes punches that follow another within the duplicate
                                    // interval before listing them.
                                    while (punchIndex < dtWindowPunches.Rows.Count - 1)
                                    {

                                        try
                                        {
                                            int gapMinutes, nextMinutes, firstMinutes;
                                            string duplicateGapText = "";
                                            try
                                            {
                                                // DuplidatePunchMin is stored with a dot, e.g.
                                                // "0.05", which becomes "0:05", that is 5 minutes. A
                                                // missing column falls back to 1 minute.
                                                duplicateGapText = dtMstEmp.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":");
                                            }
                                            catch (Exception)
                                            {
                                                duplicateGapText = "00:01";
                                            }
                                            timeText = DateTime.Parse(dtWindowPunches.Rows[punchIndex]["punchdatetime"].ToString()).ToString("HH:mm:ss"); TimeSpan firstTime = System.TimeSpan.Parse(timeText);
                                            timeText = DateTime.Parse(dtWindowPunches.Rows[punchIndex + 1]["punchdatetime"].ToString()).ToString("HH:mm:ss"); TimeSpan nextTime = System.TimeSpan.Parse(timeText);
                                            TimeSpan duplicateGap = TimeSpan.Parse(duplicateGapText);
                                            gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;
                                            firstMinutes = (firstTime.Hours * 60) + firstTime.Minutes;
                                            nextMinutes = (nextTime.Hours * 60) + nextTime.Minutes;
                                            // Minutes come from the time of day only, so a pair
                                            // crossing midnight gives a negative gap and both
                                            // punches are kept. Example: 09:00 and 09:02 with a
                                            // 5-minute interval differ by 2 and count as
                                            // duplicates; a zero gap in the same minute is kept.
                                            if (((nextMinutes - firstMinutes) < gapMinutes) && (nextMinutes - firstMinutes) > 0)
                                            {
                                                // If the punch before this one is on the same date,
                                                // the earlier punch of the pair is removed.
                                                // Otherwise, at the start of the list or after a
                                                // date change, the later one goes.
                                                if (punchIndex > 0 && DateTime.Parse(dtWindowPunches.Rows[punchIndex - 1]["punchdatetime"].ToString()).ToString("yyyyMMdd") == DateTime.Parse(dtWindowPunches.Rows[punchIndex]["punchdatetime"].ToString()).ToString("yyyyMMdd"))
                                                {
                                                    DataRow objDataRow = dtWindowPunches.Rows[punchIndex];
                                                    dtWindowPunches.Rows.Remove(objDataRow);
                                                    dtWindowPunches.AcceptChanges();
                                                    // After a removal the scan starts again near the
                                                    // start of the list, since indexes have shifted.
                                                    punchIndex = 0;
                                                }
                                                else
                                                {
                                                    DataRow objDataRow = dtWindowPunches.Rows[punchIndex + 1];
                                                    dtWindowPunches.Rows.Remove(objDataRow);
                                                    dtWindowPunches.AcceptChanges();

                                                    punchIndex = 0;
                                                }

                                            }


                                        }
                                        catch (Exception)
                                        {
                                        }

                                        punchIndex = punchIndex + 1;

                                    }
                                    // Builds one UPDATE that sets punch1 onward from the cleaned
                                    // list.
                                    punchColumnsUpdate = "Update Tran_Attendance Set ";
                                    for (int i11 = 0; i11 <= dtWindowPunches.Rows.Count - 1; i11++)
                                    {
                                        allpunchs = allpunchs + DateTime.Parse(dtWindowPunches.Rows[i11]["punchdatetime"].ToString()).ToString("HH:mm:ss") + " ";


                                        // With more than 16 punches, punch1–15 take the first 15
                                        // and punch16 takes the last. Example: 20 punches fill
                                        // punch1–15 with punches 1–15 and punch16 with punch 20.
                                        if (dtWindowPunches.Rows.Count > 16)
                                        {
                                            if (i11 < 15)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (i11 + 1) + "='" + DateTime.Parse(dtWindowPunches.Rows[i11]["punchdatetime"].ToString()).ToString("HH:mm:ss") + "'," + "";
                                            }
                                            else if (i11 == 15)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (i11 + 1) + "='" + DateTime.Parse(dtWindowPunches.Rows[dtWindowPunches.Rows.Count - 1]["punchdatetime"].ToString()).ToString("HH:mm:ss") + "'," + "";
                                            }
                                        }
                                        else
                                        {
                                            if (i11 < 16)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (i11 + 1) + "='" + DateTime.Parse(dtWindowPunches.Rows[i11]["punchdatetime"].ToString()).ToString("HH:mm:ss") + "'," + "";
                                            }
                                        }
                                    }
                                }
                                // Drops the trailing comma after the last column before adding the
                                // WHERE clause.
                                punchColumnsUpdate = punchColumnsUpdate.Remove(punchColumnsUpdate.Length - 1, 1) + "  where RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";

                                // A failure here, such as a rejected column value, is swallowed by
                                // the surrounding catch and does not stop the day's evaluation.
                                Database.ExecuteText(con, punchColumnsUpdate);
                            }
                        }
                        catch (Exception)
                        {
                        }

                        if (!(dtInOut.Rows[0]["intime"] == DBNull.Value))
                        {
                            issingle = true;
                            // The in time keeps minute precision, e.g. yyyy-MM-dd 09:02, dropping
                            // seconds.
                            tempInTime = DateTime.Parse(dtInOut.Rows[0]["intime"].ToString()).ToString("yyyy-MM-dd HH:mm");
                            // A single punch, where first equals last, gives only an in time and
                            // the remark Mis Punch.
                            if (!(DateTime.Parse(dtInOut.Rows[0]["intime"].ToString()) == DateTime.Parse(dtInOut.Rows[0]["outtime"].ToString())))
                            {
                                Out1 = DateTime.Parse(dtInOut.Rows[0]["outtime"].ToString()).ToString("yyyy-MM-dd HH:mm");

                                TimeSpan inTimeOfDay = TimeSpan.Parse(tempInTime.Substring(11, 5));
                                TimeSpan outTimeOfDay = TimeSpan.Parse(Out1.Substring(11, 5));
                                int totalMinutesINTIME;
                                int totalMinutesENDtIME;
                                // When the out is later in the day than the in, an out within the
                                // duplicate interval is discarded as a mis-punch. Example: in
                                // 09:00 and out 09:03 with a 5-minute interval: 3 is not more than
                                // 5, so Out1 is cleared.
                                if (!(outTimeOfDay < inTimeOfDay))
                                {
                                    string chekduplicate = dtMstEmp.Rows[0]["DuplidatePunchMin"].ToString().Replace(";", ":").Replace(".", ":");
                                    TimeSpan duplicateGap;
                                    int gapMinutes;
                                    duplicateGap = TimeSpan.Parse(chekduplicate);

                                    gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;

                                    totalMinutesINTIME = (inTimeOfDay.Hours * 60) + inTimeOfDay.Minutes;
                                    totalMinutesENDtIME = (outTimeOfDay.Hours * 60) + outTimeOfDay.Minutes;

                                    if (!((totalMinutesENDtIME - totalMinutesINTIME) > gapMinutes))
                                    {
                                        Out1 = "null";
                                        remark = "Mis Punch";
                                    }
                                }

                                // A remark stored on the raw punches replaces Mis Punch. It is
                                // also saved so it can be restored after the status rules
                                // overwrite remark.
                                if (dtInOut.Rows[0]["remark"].ToString().Length > 0)
                                {
                                    remark = dtInOut.Rows[0]["remark"].ToString();
                                    savedRemark = remark;
                                }
                                else
                                {
                                    savedRemark = "";
                                }
                            }
                            else
                            {
                                Out1 = "null";
                                remark = "Mis Punch";
                            }

                        }

                        try
                        {
                            // With Earlyignore "1" on the shift, an arrival before the scheduled
                            // start counts from the start. Example: in 08:40 for a 09:00 shift
                            // becomes 09:00.
                            if ((earlyIgnore == "1") && !(dtInOut.Rows[0]["intime"] == DBNull.Value))
                            {
                                if (DateTime.Parse(dtInOut.Rows[0]["intime"].ToString()) < DateTime.Parse(tempSchInTime))
                                {
                                    tempInTime = tempSchInTime;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Cleared so the next row reads the setting again from its own shift.
                        earlyIgnore = "";

                        // For RequiredPunch 0 or 1 the schedule fills missing punches: no punch
                        // gives the scheduled start and end; a lone punch after the scheduled end
                        // becomes the out with the scheduled start as in; otherwise the lone punch
                        // is the in and the scheduled end the out.
                        if (dtMstEmp.Rows[i]["Requiredpunch"].ToString().Trim().Equals("0") || dtMstEmp.Rows[i]["Requiredpunch"].ToString().Trim().Equals("1"))
                        {
                            if (tempInTime == "null")
                            {
                                tempInTime = tempSchInTime;
                                tempOutTime = tempSchOutTime;

                            }
                            if (tempInTime != "null" && tempOutTime == "null")
                            {
                                if (DateTime.Parse(tempInTime) > DateTime.Parse(tempSchOutTime))
                                {
                                    tempOutTime = tempInTime;
                                    tempInTime = tempSchInTime;
                                }
                                else
                                {
                                    tempOutTime = tempSchOutTime;
                                }
                            }

                        }

                        // The last punch found above moves from Out1 to the out time, and Out1 is
                        // cleared. After this tempInTime and tempOutTime hold the first and last
                        // punch of the window.
                        if (tempOutTime == "null" && Out1 != "null" && In2 == "null")
                        {
                            tempOutTime = Out1;
                            Out1 = "null";

                        }
                        int breakBeginMinutes = 0;
                        int breakEndMinutes = 0;
                        int breakMinutes = 0;
                        int lunchWindowMinutes = 0;
                        string workHrCalc = "";
                        string duplicatePunch = "";
                        // workHrCalc receives the shift's WorkHrCalc: "1" sums punch pairs, "2" is
                        // first-to-last, "3" is first-to-last minus lunch. The shift's lunchdeduct
                        // overwrites the employee row, so the rules below follow the shift.
                        if (dtMstEmp.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            // dtShiftSettings stays null if the shift lookups above failed. Reading
                            // .Rows then throws, which ends processing of the remaining days
                            // through the outer catch.
                            if (dtShiftSettings.Rows.Count > 0)
                            {
                                workHrCalc = dtShiftSettings.Rows[0]["WorkHrCalc"].ToString();
                                try
                                {
                                    dtMstEmp.Rows[0]["lunchdeduct"] = dtShiftSettings.Rows[0]["lunchdeduct"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                                duplicatePunch = dtShiftSettings.Rows[0]["DuplidatePunchMin"].ToString();
                            }

                        }
                        else
                        {
                            if (dtShiftSettings.Rows.Count > 0)
                            {
                                workHrCalc = dtShiftSettings.Rows[0]["WorkHrCalc"].ToString();
                                try
                                {
                                    dtMstEmp.Rows[0]["lunchdeduct"] = dtShiftSettings.Rows[0]["lunchdeduct"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                                duplicatePunch = dtShiftSettings.Rows[0]["DuplidatePunchMin"].ToString();
                            }
                        }
                        try
                        {

                            // For lunchdeduct values other than "1" and not blank, with WorkHrCalc
                            // 3, the scheduled break times and length are written to the row. The
                            // value "0" runs only this block, "1" only the next one, and any other
                            // value both.
                            if (dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() != "1" && dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {
                                TimeSpan breakBegin = System.TimeSpan.Parse(DateTime.Parse(shiftRows[0]["Break1Begun"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));
                                TimeSpan breakEnd = System.TimeSpan.Parse(DateTime.Parse(shiftRows[0]["Break1End"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));

                                breakBeginMinutes = (breakBegin.Hours * 60) + breakBegin.Minutes;
                                breakEndMinutes = (breakEnd.Hours * 60) + breakEnd.Minutes;
                                // Example: Break1 from 13:00 to 13:45 gives 780 and 825 minutes,
                                // so breakMinutes is 45, written to mGatePass.
                                breakMinutes = ((breakEndMinutes - breakBeginMinutes));

                                try
                                {

                                    // Break1 in and out go in two UPDATEs, each also setting
                                    // mGatePass; a failure is swallowed so Break2 is still tried.
                                    string break1InUpdate = "Update Tran_Attendance Set Break1Shiftin='" + shiftRows[0]["Break1Begun"].ToString().Replace(".", ":") + "',Break1in='" + iDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString()) + "' ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";

                                    Database.ExecuteText(con, break1InUpdate);
                                    string break1OutUpdate = "Update Tran_Attendance Set Break1Shiftout='" + shiftRows[0]["Break1End"].ToString().Replace(".", ":") + "',Break1Out='" + iDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString()) + "' , mGatePass='" + breakMinutes + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                    Database.ExecuteText(con, break1OutUpdate);
                                }
                                catch
                                {
                                }

                                try
                                {

                                    string break2InUpdate = "Update Tran_Attendance Set Break2Shiftin='" + shiftRows[0]["Break2Begun"].ToString().Replace(".", ":") + "',Break2in='" + iDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2Begun"].ToString()) + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";

                                    Database.ExecuteText(con, break2InUpdate);
                                    string break2OutUpdate = "Update Tran_Attendance Set Break2Shiftout='" + shiftRows[0]["Break2End"].ToString().Replace(".", ":") + "',Break2Out='" + iDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2End"].ToString()) + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                    Database.ExecuteText(con, break2OutUpdate);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            // For lunchdeduct values other than "0", punches inside the widened
                            // lunch window are read, and any return after Break1End is stored as
                            // ExcLunchHours.
                            if (dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() != "0" && dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {
                                TimeSpan breakBegin = System.TimeSpan.Parse(DateTime.Parse(shiftRows[0]["Break1Begun"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));
                                TimeSpan breakEnd = System.TimeSpan.Parse(DateTime.Parse(shiftRows[0]["Break1End"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));

                                breakBeginMinutes = (breakBegin.Hours * 60) + breakBegin.Minutes;
                                breakEndMinutes = (breakEnd.Hours * 60) + breakEnd.Minutes;
                                breakMinutes = ((breakEndMinutes - breakBeginMinutes));

                                // tempLunchStart and tempLunchEnd hold the widened Break1 window
                                // set earlier, so lunch punches are looked for within it.
                                DateTime date1 = DateTime.Parse(tempLunchStart);
                                DateTime date2 = DateTime.Parse(tempLunchEnd);

                                // The first and last punch inside the lunch window, compared at
                                // minute precision through dbo.format1, after the previous-out
                                // filter.
                                DataTable dtLunchPunches = Database.ExecuteTextDataTable(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and   cast(dbo.format1(punchdatetime,'" + sdateformatwithtimeplug + "') as datetime) Between   cast('" + date1.ToString(sdateformatwithtimeplug) + "' as datetime) and  cast('" + date2.ToString(sdateformatwithtimeplug) + "' as datetime)  " + afterPrevOutFilter + "");

                                string inpunch = "null";
                                string outpunch = "null";
                                int lunchchecking;
                                if (!(dtLunchPunches.Rows[0]["intime"] == DBNull.Value))
                                {
                                    inpunch = DateTime.Parse(dtLunchPunches.Rows[0]["intime"].ToString()).ToString("yyyy-MM-dd HH:mm");
                                    if (!(DateTime.Parse(dtLunchPunches.Rows[0]["intime"].ToString()) == DateTime.Parse(dtLunchPunches.Rows[0]["outtime"].ToString())))
                                    {
                                        outpunch = DateTime.Parse(dtLunchPunches.Rows[0]["outtime"].ToString()).ToString("yyyy-MM-dd HH:mm");

                                        TimeSpan inTimeOfDay = TimeSpan.Parse(inpunch.Substring(11, 5));
                                        TimeSpan outTimeOfDay = TimeSpan.Parse(outpunch.Substring(11, 5));
                                        if (!(outTimeOfDay < inTimeOfDay))
                                        {
                                            // Lunch punches use a fixed 1-minute interval: an out
                                            // within 1 minute of the in is ignored.
                                            string chekduplicate = "00:01";

                                            TimeSpan duplicateGap;
                                            int gapMinutes, totalMinutesINTIME1, totalMinutesENDtIME2;
                                            duplicateGap = TimeSpan.Parse(chekduplicate);

                                            gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;

                                            totalMinutesINTIME1 = (inTimeOfDay.Hours * 60) + inTimeOfDay.Minutes;
                                            totalMinutesENDtIME2 = (outTimeOfDay.Hours * 60) + outTimeOfDay.Minutes;

                                            if (!((totalMinutesENDtIME2 - totalMinutesINTIME1) > gapMinutes))
                                            {
                                                outpunch = "null";

                                            }
                                        }
                                    }
                                    else
                                    {
                                        outpunch = "null";

                                    }

                                }
                                lunchchecking = 0;
                                // The text "null" has 4 characters, so this holds only when a real
                                // lunch out time was found.
                                if (outpunch.Length > 7)
                                {
                                    lunchchecking = 0;
                                    try
                                    {
                                        // Minutes from the scheduled break end to the last lunch
                                        // punch. Example: Break1End 13:45 and a punch at 14:00
                                        // give 15; a return before 13:45 gives 0.
                                        lunchchecking = (DateTime.Parse(outpunch).TimeOfDay.Subtract(TimeSpan.Parse(shiftRows[0]["Break1End"].ToString().Replace(".", ":")))).Hours * 60 + (DateTime.Parse(outpunch).TimeOfDay.Subtract(TimeSpan.Parse(shiftRows[0]["Break1End"].ToString().Replace(".", ":")))).Minutes;

                                        if (lunchchecking > 0)
                                        {
                                            ExcLunchHours = lunchchecking;
                                        }
                                        else
                                        {
                                            lunchchecking = 0;
                                            ExcLunchHours = 0;
                                        }

                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                try
                                {


                                    // Writes ExcLunchHours together with the scheduled Break1
                                    // times and break length.
                                    string break1InUpdate = "Update Tran_Attendance Set EXCLUNCHHOURS=" + lunchchecking + ", Break1Shiftin ='" + shiftRows[0]["Break1Begun"].ToString().Replace(".", ":") + "',Break1in='" + iDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString()) + "' ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                    Database.ExecuteText(con, break1InUpdate);
                                    string break1OutUpdate = "Update Tran_Attendance Set EXCLUNCHHOURS=" + lunchchecking + ", Break1Shiftout='" + shiftRows[0]["Break1End"].ToString().Replace(".", ":") + "',Break1Out='" + iDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString()) + "' , mGatePass='" + breakMinutes + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                    Database.ExecuteText(con, break1OutUpdate);
                                }
                                catch
                                {
                                }

                                try
                                {
                                    string break2InUpdate = "Update Tran_Attendance Set Break2Shiftin='" + shiftRows[0]["Break2Begun"].ToString().Replace(".", ":") + "',Break2in='" + iDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2Begun"].ToString()) + "" +
                                        "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                    Database.ExecuteText(con, break2InUpdate);
                                    string break2OutUpdate = "Update Tran_Attendance Set Break2Shiftout='" + shiftRows[0]["Break2End"].ToString().Replace(".", ":") + "',Break2Out='" + iDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2End"].ToString()) + "" +
                                        "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                    Database.ExecuteText(con, break2OutUpdate);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // WorkHrCalc 1 sums the time between punch pairs in the shift window.
                        if (workHrCalc == "1")
                        {
                            long pairedMinutes = 0;
                            // All punches in the shift window, in time order.
                            DataTable dsPunch = Database.ExecuteTextDataTable(con, "select      punchdatetime from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and  punchdatetime between '" + eDt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + bDt.ToString("MMM dd yyyy HH:mm:ss") + "'   Order by  punchdatetime");
                            if (dsPunch.Rows.Count > 0)
                            {

                                string s1 = "NULL";

                                // All sixteen punch columns are cleared first, so values from an
                                // earlier run do not remain when fewer pairs are written.
                                Database.ExecuteText(con, "Update Tran_Attendance Set Punch1=" + s1 + ",Punch2=" + s1 + " ,Punch3=" + s1 + " ,Punch4=" + s1 + ",Punch5=" + s1 + " ,Punch6=" + s1 + ",Punch7=" + s1 + ",Punch8=" + s1 + "  ,Punch9=" + s1 + ",Punch10=" + s1 + " ,Punch11=" + s1 + " ,Punch12=" + s1 + " ,Punch13=" + s1 + ",Punch14=" + s1 + " ,Punch15=" + s1 + " ,Punch16=" + s1 + "        where RowId=" + dtTranAttendance.Rows[p]["RowId"] + "");

                                // Pairing needs at least two punches; a single punch is stored in
                                // Punch1 below.
                                if (!(dsPunch.Rows.Count < 2))
                                {


                                    int punchIndex = 0;
                                    // The same duplicate removal as for allpunchs, applied to this
                                    // list before pairing.
                                    while (punchIndex < dsPunch.Rows.Count - 1)
                                    {

                                        try
                                        {
                                            int gapMinutes, nextMinutes, firstMinutes;
                                            string duplicateGapText = "";
                                            try
                                            {
                                                duplicateGapText = dtMstEmp.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":");
                                            }
                                            catch (Exception)
                                            {
                                                duplicateGapText = "00:01";
                                            }
                                            timeText = DateTime.Parse(dsPunch.Rows[punchIndex]["punchdatetime"].ToString()).ToString("HH:mm:ss"); TimeSpan firstTime = System.TimeSpan.Parse(timeText);
                                            timeText = DateTime.Parse(dsPunch.Rows[punchIndex + 1]["punchdatetime"].ToString()).ToString("HH:mm:ss"); TimeSpan nextTime = System.TimeSpan.Parse(timeText);
                                            TimeSpan duplicateGap = TimeSpan.Parse(duplicateGapText);
                                            gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;
                                            firstMinutes = (firstTime.Hours * 60) + firstTime.Minutes;
                                            nextMinutes = (nextTime.Hours * 60) + nextTime.Minutes;
                                            if (((nextMinutes - firstMinutes) < gapMinutes) && (nextMinutes - firstMinutes) > 0)
                                            {
                                                if (punchIndex > 0 && DateTime.Parse(dsPunch.Rows[punchIndex - 1]["punchdatetime"].ToString()).ToString("yyyyMMdd") == DateTime.Parse(dsPunch.Rows[punchIndex]["punchdatetime"].ToString()).ToString("yyyyMMdd"))
                                                {
                                                    DataRow objDataRow = dsPunch.Rows[punchIndex];
                                                    dsPunch.Rows.Remove(objDataRow);
                                                    dsPunch.AcceptChanges();
                                                    punchIndex = 0;
                                                }
                                                else
                                                {
                                                    DataRow objDataRow = dsPunch.Rows[punchIndex + 1];
                                                    dsPunch.Rows.Remove(objDataRow);
                                                    dsPunch.AcceptChanges();

                                                    punchIndex = 0;
                                                }
                                            }


                                        }
                                        catch (Exception)
                                        {
                                        }

                                        punchIndex = punchIndex + 1;

                                    }
                                    // Punches are paired as in and out by position, (0,1), (2,3)
                                    // and so on, and an odd last punch is left unpaired. Example:
                                    // 09:00, 13:00, 13:45 and 18:00 give 240 + 255 = 495 minutes.
                                    for (int j2 = 0; j2 < dsPunch.Rows.Count - 1; j2 = j2 + 2)
                                    {
                                        int gapMinutes, totalMinutes1, totalMinutes2;
                                        string duplicateGapText = duplicatePunch.ToString().Replace(".", ":");
                                        timeText = DateTime.Parse(dsPunch.Rows[j2]["punchdatetime"].ToString()).ToString("HH:mm:ss"); TimeSpan firstTime = System.TimeSpan.Parse(timeText);
                                        timeText = DateTime.Parse(dsPunch.Rows[j2 + 1]["punchdatetime"].ToString()).ToString("HH:mm:ss"); TimeSpan nextTime = System.TimeSpan.Parse(timeText);
                                        TimeSpan duplicateGap = TimeSpan.Parse(duplicateGapText);
                                        gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;

                                        totalMinutes1 = (firstTime.Hours * 60) + firstTime.Minutes;
                                        totalMinutes2 = (nextTime.Hours * 60) + nextTime.Minutes;

                                        bool withinDuplicate = ((totalMinutes2 - totalMinutes1) < gapMinutes) && (totalMinutes2 - totalMinutes1) > 0;
                                        // A pair inside the duplicate interval keeps its seconds;
                                        // otherwise seconds are dropped before DateDiff, which
                                        // counts the minute boundaries crossed.
                                        string pairFormat = withinDuplicate ? "yyyy-MM-dd HH:mm:ss" : sdateformatwithtimeplug;
                                        pairedMinutes = pairedMinutes + DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(DateTime.Parse(dsPunch.Rows[j2]["punchdatetime"].ToString()).ToString(pairFormat)), DateTime.Parse(DateTime.Parse(dsPunch.Rows[j2 + 1]["punchdatetime"].ToString()).ToString(pairFormat)), FirstDayOfWeek.System, FirstWeekOfYear.System);

                                        // j2 up to 14 writes at most Punch15 and Punch16, so later
                                        // pairs still count towards the hours but are not stored.
                                        if (j2 <= 14)
                                        {
                                            string punchUpdate = "Update Tran_Attendance Set Punch" + (j2 + 1) + "='" + DateTime.Parse(dsPunch.Rows[j2]["punchdatetime"].ToString()).ToString(sdateformatwithtimeplug) + "', Punch" + (j2 + 2) + "='" + DateTime.Parse(dsPunch.Rows[j2 + 1]["punchdatetime"].ToString()).ToString(sdateformatwithtimeplug) + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                            if (withinDuplicate || j2 < 4)
                                            {
                                                Database.ExecuteText(con, punchUpdate);
                                            }
                                            else
                                            {
                                                Database.ExecuteTextDataTable(con, punchUpdate);
                                            }
                                        }

                                    }
                                }

                                // A lone punch fills only Punch1, and the paired minutes stay 0.
                                if (dsPunch.Rows.Count == 1)
                                {
                                    Database.ExecuteTextDataTable(con, "Update Tran_Attendance Set Punch1='" + DateTime.Parse(dsPunch.Rows[0]["punchdatetime"].ToString()).ToString(sdateformatwithtimeplug) + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "");

                                }
                            }
                            HoursWorked = pairedMinutes;
                            // lunchWindowMinutes is still 0 at this point, so hours are the paired sum.
                            HoursWorked = HoursWorked + lunchWindowMinutes;
                            if ((HoursWorked > 0))
                            {
                                try
                                {

                                    // PunchIgnore is the part of the first-to-last span not
                                    // covered by pairs and is stored in LEAVETYPE2. Example: 09:00
                                    // to 18:00 is 540 minutes, pairs give 495, so 45.
                                    PunchIgnore = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    if (PunchIgnore > HoursWorked)
                                    {
                                        PunchIgnore = PunchIgnore - HoursWorked;
                                    }
                                    else
                                    {
                                        PunchIgnore = 0;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }


                        }

                        if (workHrCalc == "3")
                        {
                            // With lunchdeduct "1", the actual lunch punches in the widened window
                            // replace the scheduled break in the Break1 columns and in
                            // breakMinutes.
                            if (dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {

                                try
                                {
                                    DataTable dtLunchPunches = null;
                                    string lunchpunchin = "";
                                    string lunchpunchout = "";
                                    TimeSpan packintime;
                                    TimeSpan packouttime;
                                    if (dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                                    {
                                        // The first and last punch between dStart and dEnd, the
                                        // widened Break1 window, at minute precision.
                                        dtLunchPunches = Database.ExecuteTextDataTable(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and   cast(dbo.format1(punchdatetime,'" + sdateformatwithtimeplug + "') as datetime) Between   cast('" + dStart.ToString(sdateformatwithtimeplug) + "' as datetime) and  cast('" + dEnd.ToString(sdateformatwithtimeplug) + "' as datetime)  " + afterPrevOutFilter + "");
                                    }
                                    if (!(dtLunchPunches.Rows[0]["intime"] == DBNull.Value))
                                    {
                                        packintime = System.TimeSpan.Parse(DateTime.Parse(dtLunchPunches.Rows[0]["intime"].ToString()).ToString("HH:mm:ss"));
                                        packouttime = System.TimeSpan.Parse(DateTime.Parse(dtLunchPunches.Rows[0]["outtime"].ToString()).ToString("HH:mm:ss"));
                                        lunchpunchin = dtLunchPunches.Rows[0]["intime"].ToString();
                                        lunchpunchout = dtLunchPunches.Rows[0]["outtime"].ToString();
                                        // A single lunch punch only fills Break1Shiftin;
                                        // breakMinutes keeps the scheduled length from the lunch
                                        // block above.
                                        if (lunchpunchin.Trim() == lunchpunchout.Trim())
                                        {
                                            string break1InUpdate = "Update Tran_Attendance Set Break1Shiftin='" + lunchpunchin + "',Break1in='" + iDate.Date.ToString(sdateformat) + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString()) + "' ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                            Database.ExecuteText(con, break1InUpdate);
                                        }
                                        else
                                        {
                                            TimeSpan lpack = System.TimeSpan.Parse(DateTime.Parse(lunchpunchin).ToString("HH:mm:ss"));
                                            TimeSpan lpack1 = System.TimeSpan.Parse(DateTime.Parse(lunchpunchout).ToString("HH:mm:ss"));
                                            int totalMinutesINTIME1 = (packintime.Hours * 60) + lpack.Minutes;
                                            int totalMinutesINTIME2 = (packouttime.Hours * 60) + lpack1.Minutes;
                                            // The lunch taken is out minus in, in minutes.
                                            // Example: 13:02 to 13:50 gives 830 − 782 = 48.
                                            breakMinutes = (totalMinutesINTIME2 - totalMinutesINTIME1);
                                            string break1InUpdate = "Update Tran_Attendance Set Break1Shiftin='" + lunchpunchin + "',Break1in='" + iDate.Date.ToString(sdateformat) + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString()) + "' ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";

                                            Database.ExecuteText(con, break1InUpdate);
                                            string break1OutUpdate = "Update Tran_Attendance Set Break1Shiftout='" + lunchpunchout + "',Break1Out='" + iDate.Date.ToString(sdateformat) + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString()) + "' , mGatePass='" + breakMinutes + "' where   RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";
                                            Database.ExecuteText(con, break1OutUpdate);
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }

                            if (tempOutTime != "null")
                            {
                                try
                                {
                                    // WorkHrCalc 3 starts from the first-to-last span; the
                                    // deduction below then removes the break.
                                    HoursWorked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Both lunchdeduct values 0 and 1 subtract the break length in breakMinutes,
                            // but only when it is positive and shorter than the hours worked.
                            // Example: 540 - 45 = 495.
                            if (dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() == "0" && dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {
                                //0 is deduct
                                if (HoursWorked > breakMinutes)
                                {
                                    // Example for the deduction: 540 worked with a 45-minute break
                                    // gives 495; a break of 0 or one not shorter than the hours
                                    // leaves them as they are.
                                    if (breakMinutes > 0)
                                    {
                                        HoursWorked = HoursWorked - breakMinutes;
                                    }
                                }
                            }
                            else if (dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && dtMstEmp.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {
                                //1 is show as OT
                                if (HoursWorked > breakMinutes)
                                {
                                    if (breakMinutes > 0)
                                    {
                                        HoursWorked = HoursWorked - breakMinutes;
                                    }
                                }
                            }
                            else
                            {
                                // For other lunchdeduct values the widened lunch window is
                                // deducted. Example: a window from 12:45 to 14:00 gives 75, so 540
                                // becomes 465. Substring(11, 5) expects the time at character 11
                                // of the Database.dateformatwithtime output.
                                TimeSpan lunchWindowStart = TimeSpan.Parse(tempLunchStart.Substring(11, 5)); TimeSpan lunchWindowEnd = TimeSpan.Parse(tempLunchEnd.Substring(11, 5));
                                lunchWindowMinutes = (lunchWindowEnd.Subtract(lunchWindowStart)).Hours * 60 + (lunchWindowEnd.Subtract(lunchWindowStart)).Minutes;

                                //Worked hours - days lunch hours
                                if (HoursWorked > lunchWindowMinutes)
                                {
                                    if (lunchWindowMinutes > 0)
                                    {
                                        HoursWorked = HoursWorked - lunchWindowMinutes;
                                    }
                                }
                            }

                        }
                        // WorkHrCalc 2 is the plain span from first to last punch, with no lunch
                        // deduction.
                        if (workHrCalc == "2")
                        {
                            if (tempOutTime != "null")
                            {
                                try
                                {
                                    HoursWorked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // An off day is a week off, and any punch turns it into POW with the
                        // first-to-last span as hours.
                        if (ShiftAttended == "OFF")
                        {
                            WoValue = 1;
                            Status = "WO";
                            if (tempInTime != "null")
                            {
                                Status = "POW";
                                if (tempOutTime != "null")
                                {
                                    HoursWorked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    if (In2 != "null")
                                    {
                                        lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(Out1), DateTime.Parse(In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (lunchTaken < ldWork)
                                        {
                                            lunchTaken = ldWork;
                                        }
                                        HoursWorked = HoursWorked - lunchTaken;
                                    }
                                }
                            }
                        }
                        else if (tempInTime != "null")
                        {
                            // In without out: counted as present for now, with early arrival and
                            // early departure measured against the schedule. A late arrival counts
                            // only beyond LateHour.
                            if ((tempInTime != "null") && (tempOutTime == "null"))
                            {
                                EarlyArrival1 = 0;
                                EarlyDeparture = 0;
                                Status = "P";
                                HalfDayValue = 1;
                                AbsentValue = 0;
                                long inBeforeStart = 0;
                                long outBeforeEnd = 0;
                                if (ShiftAttended != "IGN" || ShiftAttended != "OFF")
                                {
                                    // Positive means the punch came before the scheduled start,
                                    // e.g. in 08:50 for 09:00 gives 10 early minutes; negative
                                    // means late.
                                    inBeforeStart = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempSchInTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    try
                                    {
                                        outBeforeEnd = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempOutTime), DateTime.Parse(tempSchOutTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    }
                                    catch
                                    {
                                    }
                                    // Early arrival is kept as is; lateness is recorded only when
                                    // its size exceeds LateHour converted by GetTotMin.
                                    if (inBeforeStart > 0)
                                    {
                                        EarlyArrival1 = inBeforeStart;
                                    }
                                    else if (System.Math.Abs(inBeforeStart) > TelreVo.CommonFunctions.GetTotMin(dtMstEmp.Rows[0]["LateHour"].ToString()))
                                    {
                                        LateArrival1 = System.Math.Abs(inBeforeStart);
                                    }
                                    if (outBeforeEnd > 0)
                                    {
                                        EarlyDeparture = outBeforeEnd;
                                    }
                                }
                            }
                            // In and out both present: early arrival is measured at the start and
                            // early departure at the end.
                            if ((tempOutTime != "null") && (tempInTime != "null"))
                            {
                                long inBeforeStart = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempSchInTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                long outBeforeEnd = 0;
                                try
                                {
                                    outBeforeEnd = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempOutTime), DateTime.Parse(tempSchOutTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                }
                                catch
                                {
                                }
                                if (inBeforeStart > 0)
                                {
                                    EarlyArrival1 = inBeforeStart;
                                }
                                // Early departure counts only when it exceeds EarlyHour.
                                if (outBeforeEnd > TelreVo.CommonFunctions.GetTotMin(dtMstEmp.Rows[0]["EarlyHour"].ToString()))
                                {
                                    EarlyDeparture = outBeforeEnd;
                                }
                                if (In2 != "null")
                                {
                                    lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(Out1), DateTime.Parse(In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    if (lunchTaken < ldWork)
                                    {
                                        lunchTaken = ldWork;
                                    }
                                    HoursWorked = HoursWorked - lunchTaken;
                                }
                            }
                            try
                            {
                                // Thresholds come from the employee policy, stored with a dot,
                                // e.g. "8.00" becomes "8:00", that is 480 minutes.
                                string presentDurationText = dtMstEmp.Rows[0]["PresentDuration"].ToString();
                                string halfDayText = dtMstEmp.Rows[0]["HalfDayWorkHour"].ToString();
                                string halfDayAbsentText = dtMstEmp.Rows[0]["HalfDayAbsentHour"].ToString();
                                halfDayText = halfDayAbsentText;
                                halfDayText = halfDayText.Replace(".", ":");
                                halfDayAbsentText = halfDayAbsentText.Replace(".", ":");
                                presentDurationText = presentDurationText.Replace(".", ":");
                                TimeSpan halfDayTime = System.TimeSpan.Parse(halfDayText);
                                int halfDayAbsentMinutes = 0;
                                TimeSpan halfDayAbsentTime = System.TimeSpan.Parse(halfDayAbsentText);
                                halfDayAbsentMinutes = (halfDayAbsentTime.Hours * 60) + halfDayAbsentTime.Minutes;

                                int halfDayMinutes = (halfDayTime.Hours * 60) + halfDayTime.Minutes;
                                TimeSpan tsPresent = System.TimeSpan.Parse(presentDurationText);
                                int presentMinutes = (tsPresent.Hours * 60) + tsPresent.Minutes;
                                try
                                {
                                    // For a row whose ShiftType is "Half", set by the month
                                    // generator on half-day second offs, both thresholds are
                                    // halved, e.g. 480 becomes 240.
                                    if (dtTranAttendance.Rows[p]["ShiftType"].ToString().Trim() == "Half")
                                    {
                                        presentMinutes = presentMinutes / 2;
                                        if (presentMinutes < 0)
                                        {
                                            presentMinutes = 0;
                                        }
                                        halfDayMinutes = halfDayMinutes / 2;
                                        if (halfDayMinutes < 0)
                                        {
                                            halfDayMinutes = 0;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                // Classification by worked minutes: below the absent threshold
                                // gives A, below PresentDuration gives P/2, otherwise P. Example
                                // with 480 and 240: 200 gives A, 300 gives P/2, 500 gives P.
                                if ((HoursWorked < halfDayAbsentMinutes) && (ShiftAttended != "OFF"))
                                {
                                    Status = "A";
                                    HalfDayValue = 0.0;
                                    AbsentValue = 1.0;
                                    if (ShiftAttended == "OFF")
                                    {
                                        Status = "A/OW";
                                    }
                                }
                                else if ((HoursWorked) < (presentMinutes) && (ShiftAttended != "OFF"))
                                {
                                    // Half present and half absent.
                                    Status = "P/2";
                                    HalfDayValue = 0.5;
                                    AbsentValue = 0.5;
                                    if (ShiftAttended == "OFF")
                                    {
                                        Status = "P/2OW";

                                    }
                                }

                                else if ((HoursWorked) < (presentMinutes) && HoursWorked < halfDayMinutes && (ShiftAttended != "OFF"))
                                {
                                    Status = "P/2";
                                    HalfDayValue = 0.5;
                                    AbsentValue = 0.5;
                                    if (ShiftAttended == "OFF")
                                    {
                                        Status = "P/2OW";

                                    }
                                }

                                else if ((HoursWorked >= halfDayMinutes) && (ShiftAttended != "OFF"))
                                {
                                    // Full present, with no absent value.
                                    Status = "P";
                                    HalfDayValue = 1.0;
                                    AbsentValue = 0.0;
                                    if (ShiftAttended == "OFF")
                                    {
                                        Status = "P/2OW";

                                    }
                                }
                                else if ((HoursWorked) < (presentMinutes) && (ShiftAttended != "OFF"))
                                {
                                    Status = "A";
                                    HalfDayValue = 0.0;
                                    AbsentValue = 1.0;
                                    if (ShiftAttended == "OFF")
                                    {
                                        Status = "WO";
                                        remark = "";
                                    }
                                }


                                // An absent day drops any remark set so far, such as Mis Punch.
                                if (Status == "A")
                                {
                                    remark = "";
                                }

                            }

                            catch (Exception)
                            {
                            }

                            // Single-punch policy: absentonsinglePunch 1 makes the day A, 2 makes
                            // it P/2, and anything else keeps it P with the remark MIS.
                            if ((tempInTime != "null") && (tempOutTime == "null"))
                            {
                                if (dtMstEmp.Rows[0]["absentonsinglePunch"].ToString() == "1")
                                {
                                    HalfDayValue = 0;
                                    AbsentValue = 1;
                                    Status = "A";

                                    remark = "Due to Single Punch";
                                }
                                else if (dtMstEmp.Rows[0]["absentonsinglePunch"].ToString() == "2")
                                {
                                    HalfDayValue = 0.5;
                                    AbsentValue = 0.5;
                                    Status = "P/2";

                                    remark = "Due to Single Punch";
                                }
                                else
                                {

                                    EarlyArrival1 = 0;
                                    Status = "P";
                                    remark = "MIS";
                                    HalfDayValue = 1.0;
                                    AbsentValue = 0.0;
                                }

                                long inBeforeStart = 0;
                                if (ShiftAttended != "IGN")
                                {
                                    // Late on a single punch counts only beyond LateHour, as with
                                    // two punches.
                                    inBeforeStart = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempSchInTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    if (inBeforeStart > 0)
                                    {
                                        EarlyArrival1 = inBeforeStart;
                                    }
                                    else if (System.Math.Abs(inBeforeStart) > TelreVo.CommonFunctions.GetTotMin(dtMstEmp.Rows[0]["LateHour"].ToString()))
                                    {
                                        LateArrival1 = System.Math.Abs(inBeforeStart);
                                    }
                                }

                            }
                            else
                            {
                                if ((tempOutTime != "null") && (tempInTime != "null"))
                                {
                                    if (In2 != "null")
                                    {
                                        lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(Out1), DateTime.Parse(In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (lunchTaken < ldWork)
                                        {
                                            lunchTaken = ldWork;
                                        }
                                    }
                                }
                                if (ShiftAttended != "IGN")
                                {

                                    // Detailed late, early, lunch and overtime values are computed
                                    // only when worked minutes reach PresentDuration.
                                    if (!(HoursWorked < (TelreVo.CommonFunctions.GetTotMin(dtMstEmp.Rows[i]["PresentDuration"].ToString()))))
                                    {
                                        if ((In2 != "null") && (Out1 != "null") && (tempLunchStart != "null"))
                                        {
                                            lunchEarlyDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(Out1), DateTime.Parse(tempLunchStart), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (lunchEarlyDiff > 0)
                                            {
                                                LunchEarlyDeparture = lunchEarlyDiff;
                                            }
                                            lunchLateDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempLunchEnd), DateTime.Parse(In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (lunchLateDiff > 0)
                                            {
                                                LunchLateArrival = lunchLateDiff;
                                            }
                                        }
                                        // Positive means an early arrival; a negative value beyond
                                        // latehour is recorded as late.
                                        arrivalDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempSchInTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (arrivalDiff > 0)
                                        {
                                            EarlyArrival1 = arrivalDiff;
                                        }
                                        else if (System.Math.Abs(arrivalDiff) > TelreVo.CommonFunctions.GetTotMin(dtMstEmp.Rows[i]["latehour"].ToString()))
                                        {
                                            LateArrival1 = System.Math.Abs(arrivalDiff);
                                        }
                                        // Out minus scheduled end: negative means leaving early,
                                        // counted only when it exceeds EarlyHour.
                                        departureDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempSchOutTime), DateTime.Parse(tempOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if ((departureDiff < 0) && (System.Math.Abs(departureDiff) > TelreVo.CommonFunctions.GetTotMin(dtMstEmp.Rows[i]["EarlyHour"].ToString())))
                                        {
                                            EarlyDeparture = System.Math.Abs(departureDiff);
                                        }
                                        // The shortfall is scheduled minutes minus worked minutes
                                        // minus the lunch window. Example: 540 − 465 − 75 = 0.
                                        shortDuration = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempSchInTime), DateTime.Parse(tempSchOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System) - HoursWorked;
                                        if (tempLunchStart != "null")
                                        {
                                            shortDuration = shortDuration - DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempLunchStart), DateTime.Parse(tempLunchEnd), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        }
                                        if (shortDuration > 0)
                                        {
                                            // With HalfDay enabled, a day worked at most
                                            // HalfDayWorkHour and short by more than
                                            // HalfDayAbsentHour becomes HLF, half present and half
                                            // absent, with its early departure and loss cleared.
                                            if (dtMstEmp.Rows[i]["HalfDay"].ToString().Trim().ToUpper().Equals("TRUE") && HoursWorked <= CommonFunctions.GetTotMin(dtMstEmp.Rows[i]["HalfDayWorkHour"].ToString()) && shortDuration > CommonFunctions.GetTotMin(dtMstEmp.Rows[i]["HalfDayAbsentHour"].ToString()))
                                            {
                                                Status = "HLF";
                                                HalfDayValue = 0.5;
                                                AbsentValue = 0.5;
                                                EarlyDeparture = 0;
                                                TotalLoss = 0;
                                            }
                                        }

                                        // Overtime is computed only when the policy's OverTime
                                        // flag is TRUE.
                                        if (dtMstEmp.Rows[i]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            if (dtMstEmp.Rows[i]["otFormula"].ToString().Trim().Equals("1"))
                                            {
                                                // otFormula 1: minutes after the scheduled end, e.g.
                                                // out 19:30 for an 18:00 end gives 90.
                                                OtDuration = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempSchOutTime), DateTime.Parse(tempOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            }
                                            else if (dtMstEmp.Rows[i]["otFormula"].ToString().Trim().Equals("2"))
                                            {
                                                // otFormula 2: worked minutes beyond the scheduled
                                                // shift length, e.g. 560 − 540 = 20.
                                                OtDuration = HoursWorked - WorkDuration;
                                                if (OtDuration < 0)
                                                {
                                                    OtDuration = 0;
                                                }
                                            }
                                            else if (dtMstEmp.Rows[i]["otFormula"].ToString().Trim().Equals("3"))
                                            {
                                                // otFormula 3: early arrival plus time after the
                                                // scheduled end, minus any late lunch return.
                                                OtDuration = EarlyArrival1 + DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempSchOutTime), DateTime.Parse(tempOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System) - ExcLunchHours;
                                            }
                                            if (OtDuration < 0)
                                            {
                                                OtDuration = 0;
                                            }
                                            // OtAmount = minutes × otrate / 60, e.g. 90 minutes at
                                            // otrate 120 gives 180.
                                            OtAmount = double.Parse(OtDuration.ToString()) * (double.Parse(dtMstEmp.Rows[i]["otrate"].ToString()) / 60.0);
                                        }
                                    }
                                }
                            }
                        }

                        string sShiftStart = "";
                        string sShiftEnd = "";
                        string sLunchStart = "";
                        string sLunchEnd = "";
                        // Schedule values are quoted for SQL; an off day gets "null" for all four.
                        if (ShiftAttended.Trim() != "OFF")
                        {
                            sShiftStart = DateTime.Parse(tempSchInTime).ToString(sdateformat1);
                            sShiftEnd = DateTime.Parse(tempSchOutTime).ToString(sdateformat1);
                            sLunchStart = DateTime.Parse(tempLunchStart).ToString(sdateformat1);
                            sLunchEnd = DateTime.Parse(tempLunchEnd).ToString(tempLunchEnd);
                            sShiftStart = "'" + sShiftStart + "'";
                            sShiftEnd = "'" + sShiftEnd + "'";
                            sLunchStart = "'" + sLunchStart + "'";
                            sLunchEnd = "'" + sLunchEnd + "'";
                        }
                        else
                        {
                            sShiftStart = "null";
                            sShiftEnd = "null";
                            sLunchStart = "null";
                            sLunchEnd = "null";
                        }
                        // In and out are rendered at minute precision and quoted, or left as
                        // "null".
                        string inTime = "";
                        string outTime = "";
                        if (tempInTime != "null")
                        {
                            inTime = "'" + DateTime.Parse(tempInTime).ToString(sdateformat1) + "'";
                        }
                        else
                        {
                            inTime = "null";
                        }
                        if (tempOutTime != "null")
                        {
                            outTime = "'" + DateTime.Parse(tempOutTime).ToString(sdateformat1) + "'";
                        }
                        else
                        {
                            outTime = "null";
                        }
                        // Out1 is quoted only when it holds a time; after the earlier move it is
                        // usually "null".
                        if (Out1.Length > 5)
                        {
                            Out1 = "'" + Out1 + "'";
                        }
                        else
                        {
                            Out1 = "null";
                        }
                        // A day with no present, holiday, off or leave value so far is fully
                        // absent.
                        if (Leaveday == 0 && HalfDayValue == 0 && HolidayValue == 0 && WoValue == 0)
                        {
                            AbsentValue = 1;
                        }
                        // Total loss is late arrival plus early departure plus the two lunch
                        // deviations, e.g. 20 + 15 + 0 + 0 = 35.
                        TotalLoss = LateArrival1 + EarlyDeparture + LunchLateArrival + LunchEarlyDeparture;
                        // From here time values are quoted text; later steps strip the quotes and
                        // add them again before the final UPDATE.
                        if (tempSchInTime != "null") { tempSchInTime = "'" + tempSchInTime + "'"; }
                        if (tempSchOutTime != "null") { tempSchOutTime = "'" + tempSchOutTime + "'"; }
                        if (tempLunchStart != "null") { tempLunchStart = "'" + tempLunchStart + "'"; }
                        if (tempLunchEnd != "null") { tempLunchEnd = "'" + tempLunchEnd + "'"; }
                        if (tempInTime != "null") { tempInTime = "'" + tempInTime + "'"; }
                        if (Out1 != "null") { Out1 = "'" + Out1 + "'"; }
                        if (In2 != "null") { In2 = "'" + In2 + "'"; }
                        if (tempOutTime != "null") { tempOutTime = "'" + tempOutTime + "'"; }

                        if (tempInTime != "null")
                        {
                            try
                            {
                                // The quoted text starts with an apostrophe, so characters 12 to
                                // 16 are HH:mm and characters 1 to 10 the date.
                                string schIn = tempSchInTime.Substring(12, 5);
                                string actualIn = tempInTime.Substring(12, 5);
                                string lateHour = dtMstEmp.Rows[0]["LateHour"].ToString().Replace(".", ":");
                                string earlyHour = dtMstEmp.Rows[0]["EarlyHour"].ToString().Replace(".", ":");
                                int lateMinutes = TimeSpan.Parse(lateHour).Minutes;
                                int earlyMinutes = TimeSpan.Parse(earlyHour).Minutes;
                                // Late arrival is recomputed from the clock times and kept only
                                // beyond the LateHour grace. Example: schedule 09:00, in 09:20,
                                // LateHour "0.10" (10 minutes): 20 > 10 keeps 20, while an in at
                                // 09:05 gives 0.
                                if (TimeSpan.Parse(actualIn) > TimeSpan.Parse(schIn))
                                {
                                    TimeSpan lateSpan = TimeSpan.Parse(actualIn).Subtract(TimeSpan.Parse(schIn));
                                    LateArrival1 = lateSpan.Hours * 60 + lateSpan.Minutes;
                                }
                                if (Convert.ToInt32(LateArrival1) > Convert.ToInt32(TimeSpan.Parse(lateHour).Minutes) + TimeSpan.Parse(lateHour).Hours * 60)
                                {
                                    TimeSpan lateSpan = TimeSpan.Parse(actualIn).Subtract(TimeSpan.Parse(schIn));
                                    LateArrival1 = lateSpan.Hours * 60 + lateSpan.Minutes;
                                }
                                else
                                {
                                    LateArrival1 = 0;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Off days end as WO, or POW with punches, and any worked minutes become
                        // overtime and overstay.
                        if (ShiftAttended.Trim() == "OFF")
                        {
                            LateArrival1 = 0;
                            EarlyDeparture = 0;
                            AbsentValue = 1;
                            HalfDayValue = 0;
                            WoValue = 1;
                            OtDuration = HoursWorked;
                            OsDuration = HoursWorked;
                            Status = "WO";
                            remark = "Week OFF";
                            if (tempInTime != "null")
                            {
                                Status = "POW";
                            }
                        }
                        if (isholiday == 1)
                        {


                            // Holiday rows for the date are read over Database._WF_APPLICATION.
                            DataTable dtExtra = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT holidaydate,empid  from Mst_Holiday where    convert(char(10) ,holidaydate,112) = '" + iDate.ToString("yyyyMMdd") + "'");
                            if (dtExtra.Rows.Count > 0)
                            {
                                // Only the first holiday row is checked, and it applies when its
                                // empid text contains the day's ShiftAttended code.
                                if (dtExtra.Rows[0]["empid"].ToString().Contains(ShiftAttended))
                                {
                                    issholiday = true;
                                }
                            }
                            else
                            {
                                issholiday = false;
                            }

                            if (issholiday == true)
                            {
                                HolidayValue = 1;
                                AbsentValue = 0;
                                Status = "HLD";
                                remark = "Holiday";
                                // Working on a holiday gives POH with full present value, and the
                                // hours are the first-to-last span.
                                if (tempInTime != "null")
                                {
                                    HolidayValue = 0;
                                    HalfDayValue = 1;
                                    AbsentValue = 0;
                                    Status = "POH";
                                    remark = "POH";
                                    if (tempOutTime != "null")
                                    {
                                        try
                                        {
                                            HoursWorked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempInTime), DateTime.Parse(tempOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        if (In2 != "null")
                                        {
                                            lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(Out1), DateTime.Parse(In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            HoursWorked = HoursWorked - lunchTaken;
                                            if (dtMstEmp.Rows[i]["OverStay"].ToString().Trim().ToUpper().Equals("TRUE"))
                                            {
                                                OsDuration = HoursWorked;
                                            }
                                            if (dtMstEmp.Rows[i]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                            {
                                                OtDuration = HoursWorked;
                                                OtAmount = double.Parse(OtDuration.ToString()) * (double.Parse(dtMstEmp.Rows[i]["otrate"].ToString()) / 60.0);
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        // Leave is looked up per day only when leave applications overlap the
                        // range.
                        if (dtLeaves.Rows.Count > 0)
                        {
                            // Matches every approved leave application covering this date. Only
                            // the first match is used.
                            DataTable dtleaveinfo = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from Mst_LeaveApplication a inner join Mst_LeaveType b on b.LeaveTypeId=a.Leaveid  where  convert(char(10),Fromdate,112) <='" + iDate.ToString("yyyyMMdd") + "' and  convert(char(10),Todate,112) >='" + iDate.ToString("yyyyMMdd") + "'      and a.ApprovedStatus='Approved' and empid=" + eEmpId + "");

                            Leaveday = 0;
                            leaveTypeCode = "";
                            if (dtleaveinfo.Rows.Count > 0)
                            {
                                // leaveTypeCode is written to LeaveCode and later appended to the
                                // status.
                                leaveTypeCode = dtleaveinfo.Rows[0]["LTypeCode"].ToString();
                                if (dtleaveinfo.Rows.Count > 0)
                                {
                                    remark = dtleaveinfo.Rows[0]["Reason"].ToString();
                                    // Reason is set only on the in-memory row; the final UPDATE
                                    // does not write it.
                                    dtTranAttendance.Rows[p]["Reason"] = remark;
                                    savedRemark = remark;
                                    savedRemark = "";
                                    remark = dtleaveinfo.Rows[0]["LTypeCode"].ToString();
                                    // Each Dur field is checked in turn and a later match
                                    // overwrites an earlier one, so a row marked both Half Day and
                                    // Full Day counts as 1 day.
                                    if (dtleaveinfo.Rows[0]["Dur1"].ToString().Trim() == "Quarter")
                                    {
                                        Leaveday = 0.25;
                                        remark = dtleaveinfo.Rows[0]["LTypeCode"].ToString();
                                    }
                                    if (dtleaveinfo.Rows[0]["Dur2"].ToString().Trim() == "Half Day")
                                    {
                                        Leaveday = 0.5;
                                        remark = dtleaveinfo.Rows[0]["LTypeCode"].ToString();
                                    }
                                    if (dtleaveinfo.Rows[0]["Dur3"].ToString().Trim() == "Three Fourth")
                                    {
                                        Leaveday = 0.75;
                                        remark = dtleaveinfo.Rows[0]["LTypeCode"].ToString();
                                    }
                                    if (dtleaveinfo.Rows[0]["Dur4"].ToString().Trim() == "Full Day")
                                    {
                                        Leaveday = 1;
                                        remark = dtleaveinfo.Rows[0]["LTypeCode"].ToString();
                                    }
                                }
                            }

                            if (Leaveday > 0)
                            {
                                // Quarter leave: with worked minutes the day is 0.75 present and
                                // 0.25 absent, otherwise 0.75 absent.
                                if (Leaveday == 0.25 || Leaveday == 0.25)
                                {
                                    Leaveday = 0.25;
                                    AbsentValue = 0.75;
                                    HalfDayValue = 0;
                                    if (HoursWorked > 0)
                                    {
                                        Leaveday = 0.25;
                                        AbsentValue = 0.25;
                                        HalfDayValue = 0.75;

                                    }
                                    else
                                    {
                                        Leaveday = 0.25;
                                        AbsentValue = 0.75;
                                        HalfDayValue = 0;
                                    }

                                    string Presentfinal = "Absent";
                                    if (HalfDayValue > 0)
                                    {
                                        Presentfinal = "Present";
                                    }
                                    else
                                    {
                                        Presentfinal = "Absent";
                                    }

                                    // The remark shows the leave amount, the row's LEAVECODE and
                                    // whether the rest was worked, e.g. "0.25 XX -Present".
                                    remark = Leaveday + " " + dtTranAttendance.Rows[p]["LEAVECODE"].ToString() + " -" + Presentfinal;

                                }
                                else if (Leaveday == 0.5 || Leaveday == 0.5)
                                {
                                    // Half leave: worked gives 0.5 present, otherwise 0.5 absent.
                                    Leaveday = 0.5;
                                    if (HoursWorked > 0)
                                    {

                                        AbsentValue = 0;
                                        HalfDayValue = 0.5;

                                    }
                                    else
                                    {

                                        AbsentValue = 0.5;
                                        HalfDayValue = 0;
                                    }

                                    string Presentfinal = "Absent";
                                    if (HalfDayValue > 0)
                                    {
                                        Presentfinal = "Present";
                                    }
                                    else
                                    {
                                        Presentfinal = "Absent";
                                    }

                                    remark = Leaveday + " " + dtTranAttendance.Rows[p]["LEAVECODE"].ToString() + " -" + Presentfinal;

                                }
                                else if (Leaveday == 0.75 || Leaveday == 0.75)
                                {
                                    // Three-quarter leave: worked gives 0.25 present, otherwise
                                    // 0.25 absent.
                                    Leaveday = 0.75;
                                    AbsentValue = 0.25;
                                    HalfDayValue = 0;
                                    if (HoursWorked > 0)
                                    {
                                        Leaveday = 0.75;
                                        AbsentValue = 0;
                                        HalfDayValue = 0.25;

                                    }
                                    else
                                    {
                                        Leaveday = 0.75;
                                        AbsentValue = 0.25;
                                        HalfDayValue = 0;
                                    }

                                    string Presentfinal = "Absent";
                                    if (HalfDayValue > 0)
                                    {
                                        Presentfinal = "Present";
                                    }
                                    else
                                    {
                                        Presentfinal = "Absent";
                                    }

                                    remark = Leaveday + " " + dtTranAttendance.Rows[p]["LEAVECODE"].ToString() + " -" + Presentfinal;
                                }
                                else
                                {
                                    // Full-day leave without punches sets the status to the row's
                                    // LEAVECODE. With punches, the present values computed earlier
                                    // are kept and only the remark changes.
                                    if (tempInTime == "null")
                                    {
                                        Leaveday = 1;
                                        AbsentValue = 0;
                                        HalfDayValue = 0.0;
                                        remark = dtTranAttendance.Rows[p]["LEAVECODE"].ToString();
                                        Status = dtTranAttendance.Rows[p]["LEAVECODE"].ToString();

                                        string Presentfinal = "Absent";
                                        if (HalfDayValue > 0)
                                        {
                                            Presentfinal = "Present";
                                        }
                                        else
                                        {
                                            Presentfinal = "Absent";
                                        }

                                        remark = Leaveday + " " + dtTranAttendance.Rows[p]["LEAVECODE"].ToString() + " -" + Presentfinal;
                                    }
                                    else
                                    {
                                        string Presentfinal = "Absent";
                                        if (HalfDayValue > 0)
                                        {
                                            Presentfinal = "Present";
                                        }
                                        else
                                        {
                                            Presentfinal = "Absent";
                                        }

                                        remark = Leaveday + " " + dtTranAttendance.Rows[p]["LEAVECODE"].ToString() + " -" + Presentfinal;
                                    }

                                }


                            }
                        }

                        try
                        {
                            // Notices are considered only when API settings exist; failures
                            // anywhere in this section are swallowed.
                            if (dtcheckapi.Rows.Count > 0)
                            {

                                Sms1 = dtTranAttendance.Rows[p]["Sms1"].ToString();
                                Sms2 = dtTranAttendance.Rows[p]["Sms2"].ToString();


                                try
                                {

                                    if (dtcheckapi != null)
                                    {
                                        if (dtcheckapi.Rows.Count > 0)
                                        {
                                            // Active 1 sends SMS through SendSms, and Active 2
                                            // sends e-mail.
                                            if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1" || dtcheckapi.Rows[0]["Active"].ToString().Trim() == "2" || dtcheckapi.Rows[0]["Active"].ToString().Trim() == "3")
                                            {

                                                try
                                                {
                                                    if (tempInTime != "null")
                                                    {
                                                        // A late notice goes once per row: latesms1 must be
                                                        // "0", LateStat "1" and Sms3 "0", and a late arrival
                                                        // must be recorded.
                                                        if ((dtTranAttendance.Rows[p]["latesms1"].ToString() == "0") && (dtcheckapi.Rows[0]["LateStat"].ToString() == "1") && LateArrival1 > 0 && (dtTranAttendance.Rows[p]["Sms3"].ToString() == "0"))
                                                        {

                                                            string result = "1";
                                                            // In the provider URL template, SID, UID and PWD are
                                                            // replaced from the settings, and then MSG and MNO
                                                            // with the message and phone number.
                                                            string smsUrl = dtcheckapi.Rows[0]["S_Api"].ToString().Trim(); smsUrl = smsUrl.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim()); smsUrl = smsUrl.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim()); smsUrl = smsUrl.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                            // Message placeholders are Name#, Date# and Time#.
                                                            // Date# takes characters 1–10 of the quoted in time,
                                                            // the date, and Time# characters 12–16.
                                                            string smsdata = dtcheckapi.Rows[0]["Latesms"].ToString().Trim(); smsdata = smsdata.Replace("Name#", " " + dtMstEmp.Rows[i]["Empname"].ToString()); smsdata = smsdata.Replace("Date#", " " + tempInTime.Substring(1, 10)); smsdata = smsdata.Replace("Time#", " " + tempInTime.Substring(12, 5));

                                                            smsUrl = smsUrl.Replace("MSG", smsdata);

                                                            smsUrl = smsUrl.Replace("MNO", dtMstEmp.Rows[i]["PhoneNo"].ToString());
                                                            string sc = "";

                                                            if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                            {
                                                                // SMS goes only to phone numbers longer than 9
                                                                // characters.
                                                                if (dtMstEmp.Rows[0]["PhoneNo"].ToString().Length > 9)
                                                                {
                                                                    SendSms.Late_Sms(smsUrl, "", dtTranAttendance.Rows[p]["RowId"].ToString(), con, smsdata);
                                                                    // The late notice is marked in memory, and the
                                                                    // in-notice check below reads that mark, so no in
                                                                    // SMS follows a late SMS on the same row.
                                                                    dtTranAttendance.Rows[p]["latesms1"] = "1";
                                                                }
                                                            }
                                                            else if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "2")
                                                            {
                                                                if (dtMstEmp.Rows[0]["EmailAddress"].ToString().Trim().Length > 3)
                                                                {
                                                                    // The flag is written before sending, so a failed
                                                                    // e-mail is not retried on later runs.
                                                                    Database.ExecuteText(con, "update Tran_Attendance Set latesms1=1 WHere RowId=" + dtTranAttendance.Rows[p]["RowId"].ToString() + "");
                                                                    try
                                                                    {
                                                                        sendemail.sendmail(dtMstEmp.Rows[0]["EmailAddress"].ToString().Trim(), smsdata, "In Attendance Of : " + dtMstEmp.Rows[0]["Empname"].ToString());
                                                                    }
                                                                    catch (Exception)
                                                                    {
                                                                        try
                                                                        {
                                                                            // On e-mail failure the SMTP settings columns are
                                                                            // added to SMS_API; if they already exist, the error
                                                                            // is ignored.
                                                                            Database.ExecuteText(con, "alter table SMS_API Add Smtp_Name varchar(250) ,Smtp_port  varchar(10) ,Smtp_Email varchar(250) ,smtp_pwd  varchar(250)");
                                                                        }
                                                                        catch (Exception)
                                                                        {
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // An in notice goes when Sms1 is empty, or when it
                                                        // is "0" with inStat "1" and Sms3 "0".
                                                        if ((dtTranAttendance.Rows[p]["Sms1"].ToString() == "") || ((dtTranAttendance.Rows[p]["Sms1"].ToString() == "0") && dtcheckapi.Rows[0]["inStat"].ToString() == "1" && (dtTranAttendance.Rows[p]["Sms3"].ToString() == "0")))
                                                        {

                                                            string smsUrl = "";

                                                            Sms1 = "1";


                                                            smsUrl = dtcheckapi.Rows[0]["S_Api"].ToString().Trim(); smsUrl = smsUrl.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim()); smsUrl = smsUrl.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim()); smsUrl = smsUrl.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                            string inSmsText = dtcheckapi.Rows[0]["InSms"].ToString().Trim();
                                                            inSmsText = inSmsText.Replace("Name#", " " + dtMstEmp.Rows[0]["Empname"].ToString());
                                                            inSmsText = inSmsText.Replace("Date#", " " + tempInTime.Substring(1, 10));
                                                            inSmsText = inSmsText.Replace("Time#", " " + tempInTime.Substring(12, 5));
                                                            smsUrl = smsUrl.Replace("MSG", inSmsText);

                                                            smsUrl = smsUrl.Replace("MNO", dtMstEmp.Rows[0]["PhoneNo"].ToString());


                                                            if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                            {
                                                                if (dtMstEmp.Rows[i]["PhoneNo"].ToString().Length > 9)
                                                                {
                                                                    // No in SMS is sent while latesms1 is anything but
                                                                    // "0".
                                                                    if ((dtTranAttendance.Rows[p]["latesms1"].ToString() == "0"))
                                                                    {
                                                                        SendSms.Present_inSms(smsUrl, "", dtTranAttendance.Rows[p]["RowId"].ToString(), con, inSmsText);
                                                                    }
                                                                }
                                                            }
                                                            else if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "2")
                                                            {
                                                                if (dtMstEmp.Rows[0]["EmailAddress"].ToString().Trim().Length > 3)
                                                                {
                                                                    Database.ExecuteText(con, "update Tran_Attendance Set Sms1=1 WHere RowId=" + dtTranAttendance.Rows[p]["RowId"].ToString() + "");
                                                                    try
                                                                    {
                                                                        sendemail.sendmail(dtMstEmp.Rows[0]["EmailAddress"].ToString().Trim(), inSmsText, "In Attendance Of : " + dtMstEmp.Rows[0]["Empname"].ToString());
                                                                    }
                                                                    catch (Exception)
                                                                    {
                                                                        try
                                                                        {
                                                                            Database.ExecuteText(con, "alter table SMS_API Add Smtp_Name varchar(250) ,Smtp_port  varchar(10) ,Smtp_Email varchar(250) ,smtp_pwd  varchar(250)");
                                                                        }
                                                                        catch (Exception)
                                                                        {
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }

                                                string smsdata2 = "";
                                                try
                                                {
                                                    if (tempOutTime != "null")
                                                    {
                                                        string outSmsUrl = ""; string smsdata1 = "";
                                                        // The out notice follows the same rule with Sms2 and
                                                        // OutStat, once an out time exists.
                                                        if ((dtTranAttendance.Rows[p]["Sms2"].ToString() == "") || ((dtTranAttendance.Rows[p]["Sms2"].ToString() == "0") && dtcheckapi.Rows[0]["OutStat"].ToString() == "1" && (dtTranAttendance.Rows[p]["Sms3"].ToString() == "0")))
                                                        {
                                                            Sms2 = "1";
                                                            if (dtcheckapi.Rows[0]["andriodstate"].ToString() == "1")
                                                            {
                                                                Sms2 = "1";
                                                                DataTable dtall = Database.ExecuteTextDataTable(con, "Select Tran_MachineRawPunchid, cardno from  Tran_MachineRawPunch Where cardno='" + EscapeLiteral(dtMstEmp.Rows[0]["cardno"].ToString()) + "' and convert(char(10),punchdatetime,112)= '" + iDate.ToString("yyyyMMdd") + "' Order by  punchdatetime Desc ");
                                                                if (dtall.Rows.Count > 0)
                                                                {
                                                                    // With andriodstate "1", an even punch count for the
                                                                    // day sends the OutSms text and an odd count the
                                                                    // InSms text. Example: 4 punches send the out text,
                                                                    // 3 the in text. With no punches, both URL and text
                                                                    // stay empty.
                                                                    if ((dtall.Rows.Count % 2) == 0)
                                                                    {
                                                                        outSmsUrl = dtcheckapi.Rows[0]["S_Api"].ToString().Trim(); outSmsUrl = outSmsUrl.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim()); outSmsUrl = outSmsUrl.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim()); outSmsUrl = outSmsUrl.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                                        smsdata1 = dtcheckapi.Rows[0]["OutSms"].ToString().Trim();
                                                                        smsdata1 = smsdata1.Replace("Name#", " " + dtMstEmp.Rows[0]["Empname"].ToString());
                                                                        smsdata1 = smsdata1.Replace("Date#", " " + tempOutTime.Substring(1, 10));
                                                                        smsdata1 = smsdata1.Replace("Time#", " " + tempOutTime.Substring(12, 5));
                                                                    }
                                                                    else
                                                                    {

                                                                        smsdata1 = dtcheckapi.Rows[0]["InSms"].ToString().Trim();
                                                                        outSmsUrl = dtcheckapi.Rows[0]["S_Api"].ToString().Trim(); outSmsUrl = outSmsUrl.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim()); outSmsUrl = outSmsUrl.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim()); outSmsUrl = outSmsUrl.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                                        smsdata1 = smsdata1.Replace("Name#", " " + dtMstEmp.Rows[0]["Empname"].ToString());
                                                                        smsdata1 = smsdata1.Replace("Date#", " " + tempOutTime.Substring(1, 10));
                                                                        smsdata1 = smsdata1.Replace("Time#", " " + tempOutTime.Substring(12, 5));
                                                                    }

                                                                }
                                                            }
                                                            else
                                                            {
                                                                outSmsUrl = dtcheckapi.Rows[0]["S_Api"].ToString().Trim(); outSmsUrl = outSmsUrl.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim()); outSmsUrl = outSmsUrl.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim()); outSmsUrl = outSmsUrl.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                                smsdata1 = dtcheckapi.Rows[0]["OutSms"].ToString().Trim();
                                                                smsdata1 = smsdata1.Replace("Name#", " " + dtMstEmp.Rows[i]["Empname"].ToString());
                                                                smsdata1 = smsdata1.Replace("Date#", " " + tempOutTime.Substring(1, 10));
                                                                smsdata1 = smsdata1.Replace("Time#", " " + tempOutTime.Substring(12, 5));
                                                            }

                                                            outSmsUrl = outSmsUrl.Replace("MSG", smsdata1);
                                                            outSmsUrl = outSmsUrl.Replace("MNO", dtMstEmp.Rows[i]["PhoneNo"].ToString());



                                                            // Sending follows the same Active split as the other
                                                            // notices: SMS for 1, e-mail for 2.
                                                            if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                            {

                                                                if (dtMstEmp.Rows[i]["PhoneNo"].ToString().Length > 9)
                                                                {

                                                                    SendSms.Present_OutSms(outSmsUrl, "", dtTranAttendance.Rows[p]["RowId"].ToString(), con, smsdata1);
                                                                }
                                                            }
                                                            else if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "2")
                                                            {
                                                                if (dtMstEmp.Rows[i]["EmailAddress"].ToString().Trim().Length > 3)
                                                                {
                                                                    Database.ExecuteText(con, "update Tran_Attendance Set Sms2=1 WHere RowId=" + dtTranAttendance.Rows[p]["RowId"].ToString() + "");
                                                                    try
                                                                    {
                                                                        sendemail.sendmail(dtMstEmp.Rows[i]["EmailAddress"].ToString().Trim(), smsdata1, "Out Attendance Of : " + dtMstEmp.Rows[i]["Empname"].ToString());
                                                                    }
                                                                    catch (Exception)
                                                                    {
                                                                        try
                                                                        {
                                                                            Database.ExecuteText(con, "alter table SMS_API Add Smtp_Name varchar(250) ,Smtp_port  varchar(10) ,Smtp_Email varchar(250) ,smtp_pwd  varchar(250)");
                                                                        }
                                                                        catch (Exception)
                                                                        {
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception)
                                                {
                                                }

                                            }

                                        }
                                    }

                                }
                                catch (Exception)
                                {
                                }


                            }
                        }
                        catch
                        {
                        }


                        // Off-day rule: the day stays WO only if at least MinPresentForWO days
                        // with an in time were counted since the last off day; otherwise it
                        // becomes A. Example: MinPresentForWO 3 with two such days gives A.
                        if (ShiftAttended.Trim() == "OFF")
                        {
                            decimal decMinPresentWO = decimal.Parse(dtMstEmp.Rows[i]["MinPresentForWO"].ToString().Trim());
                            int intMinPresentWO = System.Convert.ToInt32(decMinPresentWO);
                            DateTime dt4 = DateTime.Parse(iDate.ToString(Database.dateformat));
                            // Database.wocount is static state outside this method. It grows at
                            // the end of each row with an in time and is reset here, so it carries
                            // across calls until the next off day.
                            if (Database.wocount >= decMinPresentWO)
                            {
                                remark = "Due to Max Absent in this Week";
                                remark = "";
                                AbsentValue = 0;
                                HalfDayValue = 0;
                                WoValue = 1;
                                Status = "WO";
                                if (tempInTime != "null")
                                {
                                    Status = "POW";
                                }
                            }
                            else
                            {
                                remark = "Due to Max Absent in this Week";
                                AbsentValue = 1;
                                HalfDayValue = 0;
                                WoValue = 0;
                                Status = "A";
                            }
                            // An off day's own in time is counted after this reset, so it counts
                            // towards the next off day.
                            Database.wocount = 0;
                        }

                        // With AWAasAAA, an off day is absent when no punch exists from the day
                        // before through the day after; a neighbouring holiday widens that side by
                        // one more day.
                        if ((dtMstEmp.Rows[i]["AWAasAAA"].ToString() == "True"))
                        {

                            string AWADay = iDate.ToString("dddd");

                            if (ShiftAttended == "OFF")
                            {
                                DateTime fromDate = iDate; DateTime toDate = iDate;
                                DataTable dtHolidayBefore = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT holidaydate,empid  from Mst_Holiday where    convert(char(10) ,holidaydate,112) = '" + iDate.AddDays(-1).ToString("yyyyMMdd") + "'");
                                if (dtHolidayBefore.Rows.Count > 0)
                                {
                                    // Example: an off day after a holiday and before an ordinary
                                    // day is checked from two days before to one day after, four
                                    // days in all.
                                    fromDate = fromDate.AddDays(-2);
                                }
                                else
                                {
                                    fromDate = fromDate.AddDays(-1);
                                }

                                DataTable dtHolidayAfter = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT holidaydate,empid  from Mst_Holiday where    convert(char(10) ,holidaydate,112) = '" + iDate.AddDays(1).ToString("yyyyMMdd") + "'");
                                if (dtHolidayAfter.Rows.Count > 0)
                                {
                                    toDate = toDate.AddDays(2);
                                }
                                else
                                {
                                    toDate = toDate.AddDays(1);
                                }
                                // The counted range includes the off day itself, so a punch on it
                                // keeps the WO.
                                DataTable dtPunchCount = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select count(cardno) as empid from Tran_MachineRawPunch where cardno ='" + EscapeLiteral(dtMstEmp.Rows[i]["CardNo"].ToString()) + "' and convert(char(10), punchdatetime,112) Between  '" + fromDate.ToString("yyyyMMdd") + "' and '" + toDate.ToString("yyyyMMdd") + "' ");
                                if (dtPunchCount.Rows.Count > 0)
                                {
                                    if (dtPunchCount.Rows[0]["empid"].ToString().Trim() == "0")
                                    {
                                        remark = "Due to Absent Before and after WO";
                                        AbsentValue = 1;
                                        HalfDayValue = 0;
                                        WoValue = 0;

                                        Status = "A";
                                    }
                                    else
                                    {
                                        remark = "";
                                        AbsentValue = 0;
                                        HalfDayValue = 0;
                                        WoValue = 1;
                                        Status = "WO";
                                        // POW is chosen when overtime was recorded, which off days
                                        // get from their worked minutes.
                                        if (OtDuration > 0)
                                        {
                                            Status = "POW";
                                        }
                                    }

                                }
                                else
                                {
                                    remark = "Due to Absent Before and after WO";
                                    AbsentValue = 1;
                                    HalfDayValue = 0;
                                    WoValue = 0;
                                    Status = "A";
                                }
                            }

                        }


                        // With EnableShowLunchAsOt, overtime not above IgnoreOTSetting is dropped
                        // on working days. Example: "00:30" gives 30, so 20 minutes of overtime
                        // become 0.
                        if (HoursWorked > 0 && WoValue == 0 && HolidayValue == 0 && Leaveday == 0)
                        {
                            if (dtMstEmp.Rows[0]["EnableShowLunchAsOt"].ToString().Trim() == "True" || dtMstEmp.Rows[0]["EnableShowLunchAsOt"].ToString().Trim() == "1")
                            {
                                try
                                {
                                    TimeSpan ignoreOtTime = System.TimeSpan.Parse(dtMstEmp.Rows[0]["IgnoreOTSetting"].ToString());
                                    int totalMinutes = (ignoreOtTime.Hours * 60) + ignoreOtTime.Minutes;
                                    if (!(OtDuration > totalMinutes))
                                    {
                                        OtDuration = 0;
                                        OsDuration = 0;

                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }

                        }

                        // On a holiday worked, all worked minutes count as overtime and overstay.
                        if (Status == "POH" && HoursWorked > 0)
                        {
                            OtDuration = HoursWorked;
                            OsDuration = HoursWorked;
                        }

                        // The policy limits LateArrival and EarlyDept, given as h:mm text, decide
                        // penalties: Showforlate or Showforealry 1 gives P/2, and 2 gives A. Late
                        // is checked first, so a day already late beyond its limit gets no
                        // early-departure penalty.
                        if (((dtMstEmp.Rows.Count > 0) && ShiftAttended != "OFF") && HolidayValue == 0 && Status != "HLD")
                        {
                            try
                            {
                                long lateLimit = 0;
                                long earlyLimit = 0;
                                TimeSpan lateLimitTime = System.TimeSpan.Parse(dtMstEmp.Rows[0]["LateArrival"].ToString());
                                TimeSpan earlyLimitTime = System.TimeSpan.Parse(dtMstEmp.Rows[0]["EarlyDept"].ToString());
                                lateLimit = (lateLimitTime.Hours * 60) + lateLimitTime.Minutes;
                                earlyLimit = (earlyLimitTime.Hours * 60) + earlyLimitTime.Minutes;
                                if (LateArrival1 > lateLimit)
                                {

                                    if (dtMstEmp.Rows[0]["Showforlate"].ToString().Trim() == "1" && ShiftAttended != "OFF" && !issholiday)
                                    {
                                        HalfDayValue = 0.5;
                                        AbsentValue = 0.5;
                                        Status = "P/2";
                                        remark = "Due to late Arrival";
                                    }
                                    else if (dtMstEmp.Rows[0]["Showforlate"].ToString().Trim() == "2" && ShiftAttended != "OFF" && !issholiday)
                                    {
                                        HalfDayValue = 0;
                                        AbsentValue = 1;

                                        Status = "A";
                                        remark = "Due to late Arrival";
                                    }
                                }
                                else if (EarlyDeparture > earlyLimit)
                                {
                                    if (dtMstEmp.Rows[0]["Showforealry"].ToString().Trim() == "1" && ShiftAttended != "OFF" && !issholiday)
                                    {
                                        HalfDayValue = 0.5;
                                        AbsentValue = 0.5;
                                        Status = "P/2";
                                        remark = "Due to Ealry Dept";
                                    }
                                    else if (dtMstEmp.Rows[0]["Showforealry"].ToString().Trim() == "2" && ShiftAttended != "OFF" && !issholiday)
                                    {
                                        HalfDayValue = 0;
                                        AbsentValue = 1;

                                        Status = "A";
                                        remark = "Due to Ealry Dept";
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // Under otFormula 1, early arrival is removed from worked minutes on days
                        // with overtime.
                        if (OtDuration > 0 && ShiftAttended != "OFF")
                        {
                            if (dtMstEmp.Rows[i]["otFormula"].ToString().Trim().Equals("1"))
                            {
                                if (EarlyArrival1 > 0)
                                {
                                    HoursWorked = HoursWorked - EarlyArrival1;
                                }
                            }
                        }
                        if (LateArrival1 < 0)
                        {
                            LateArrival1 = 0;
                        }
                        string departureText = "";
                        if (departureDiff < 0 && EarlyDeparture > 0)
                        {
                            try
                            {
                                departureText = departureDiff.ToString().Replace("-", "");
                                EarlyDeparture = int.Parse(departureText);

                            }
                            catch (Exception)
                            {
                            }

                        }
                        if (OtDuration < 0)
                        {
                            OtDuration = 0;
                        }

                        // For device model 4, lost time on ordinary days follows the present
                        // value: 1 gives 0, 0.5 half the scheduled span and 0 the whole span, e.g.
                        // 270 and 540 for a 540-minute shift.
                        if ((Program.devicemodel == 4) && WoValue != 1 && HolidayValue != 1 && Leaveday == 0)
                        {
                            if (HalfDayValue == 1)
                            {
                                TotalLoss = 0;
                            }

                            if (HalfDayValue == 0.5)
                            {
                                TotalLoss = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempSchInTime.Replace("'", "")), DateTime.Parse(tempSchOutTime.Replace("'", "")), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                TotalLoss = TotalLoss / 2;
                            }

                            if (HalfDayValue == 0)
                            {
                                TotalLoss = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(tempSchInTime.Replace("'", "")), DateTime.Parse(tempSchOutTime.Replace("'", "")), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            }

                        }

                        // Blank schedule values are replaced by the bare date, so the final UPDATE
                        // gets quoted date text.
                        sShiftStart = sShiftStart.Replace("'", "");
                        if (sShiftStart == "null")
                        {
                            sShiftStart = iDate.ToString("yyyy-MM-dd");
                        }
                        sShiftEnd = sShiftEnd.Replace("'", "");
                        if (sShiftEnd == "null")
                        {
                            sShiftEnd = iDate.ToString("yyyy-MM-dd");
                        }
                        tempLunchStart = tempLunchStart.Replace("'", "");
                        if (tempLunchStart == "null")
                        {
                            tempLunchStart = iDate.ToString(Database.dateformatwithtime);
                        }
                        sLunchEnd = sLunchEnd.Replace("'", "");
                        if (sLunchEnd == "null")
                        {
                            sLunchEnd = iDate.ToString(Database.dateformatwithtime);
                        }

                        // Stored on the in-memory row only; the UPDATE below writes TotalLoss
                        // itself.
                        dtTranAttendance.Rows[p]["TotalLossHrs"] = TotalLoss;

                        inTime = inTime.Replace("'", "");
                        outTime = outTime.Replace("'", "");

                        // Values that are times are quoted again, and "null" is left bare for the
                        // UPDATE.
                        tempInTime = tempInTime.Replace("'", "");
                        if (tempInTime != "null")
                        {
                            tempInTime = "'" + tempInTime + "'";
                        }

                        Out1 = Out1.Replace("'", "");
                        if (Out1 != "null")
                        {
                            Out1 = "'" + Out1 + "'";
                        }

                        In2 = In2.Replace("'", "");
                        if (In2 != "null")
                        {
                            In2 = "'" + In2 + "'";
                        }

                        tempOutTime = tempOutTime.Replace("'", "");
                        if (tempOutTime != "null")
                        {
                            tempOutTime = "'" + tempOutTime + "'";
                        }

                        inTime = inTime.Replace("'", "");
                        if (inTime != "null")
                        {
                            inTime = "'" + inTime + "'";
                        }

                        outTime = outTime.Replace("'", "");
                        if (outTime != "null")
                        {
                            outTime = "'" + outTime + "'";
                        }

                        // A quoted in time is longer than 6 characters, so this counts days with
                        // an in time towards the off-day rule.
                        if (inTime.Length > 6)
                        {
                            Database.wocount = Database.wocount + 1;
                        }

                        tempLunchStart = tempLunchStart.Replace("'", "");
                        // Lunch times are reformatted with Database.dateformatwithtimesqlinsert
                        // for the UPDATE.
                        tempLunchStart = DateTime.Parse(tempLunchStart).ToString(Database.dateformatwithtimesqlinsert);
                        if (sLunchEnd != "null")
                        {
                            sLunchEnd = sLunchEnd.Replace("'", "");
                            sLunchEnd = DateTime.Parse(sLunchEnd).ToString(Database.dateformatwithtimesqlinsert);
                        }
                        try
                        {
                            // late arrival and early going deductions
                            double LateValue = 0;
                            double EarlyValue = 0;
                            int lateSlabsActive = 0;
                            try
                            {
                                // A missing or non-numeric setting, or no slab row at all, means
                                // the late slabs are off.
                                lateSlabsActive = int.Parse(dtshiftsLists.Rows[0]["chkativelate"].ToString());
                            }
                            catch (Exception)
                            {
                                lateSlabsActive = 0;
                            }

                            int earlySlabsActive = 0;
                            try
                            {
                                earlySlabsActive = int.Parse(dtshiftsLists.Rows[0]["chkActiveEralygoing"].ToString());
                            }
                            catch (Exception)
                            {
                                earlySlabsActive = 0;
                            }
                            int PunchEvents = 0;
                            // Late slabs apply when a late arrival was recorded on a working day;
                            // on an off day they apply only when chkativelate is 1.
                            if (LateArrival1 > 0 && ShiftAttended != "OFF")
                            {
                                PunchEvents = 1;
                                LateValue = 1;
                            }
                            else if (lateSlabsActive == 1 && ShiftAttended == "OFF")
                            {
                                PunchEvents = 1;
                                LateValue = 1;
                            }
                            else
                            {
                                PunchEvents = 0;
                                LateValue = HalfDayValue;
                            }


                            int PunchEvents1 = 0;
                            if (EarlyDeparture > 0 && ShiftAttended != "OFF")
                            {
                                PunchEvents1 = 1;
                                EarlyValue = 1;
                            }
                            else if (earlySlabsActive == 1 && ShiftAttended == "OFF")
                            {
                                PunchEvents1 = 1;
                                EarlyValue = 1;
                            }
                            else
                            {
                                PunchEvents1 = 0;
                                EarlyValue = HalfDayValue;
                            }

                            // Slabs only reduce a full present day without leave. Each slab whose
                            // limit the late minutes exceed overwrites the previous result, so the
                            // last such slab with a positive deduction decides.
                            if (((dtMstEmp.Rows.Count > 0) && (PunchEvents == 1)) && Leaveday == 0 && (HalfDayValue == 1))
                            {
                                if (LateArrival1 > 0 && HalfDayValue > 0.5)
                                {
                                    try
                                    {
                                        long[] lateLimits = new long[4];
                                        for (int n = 0; n < 4; n++)
                                        {
                                            TimeSpan slabTime = System.TimeSpan.Parse(dtshiftsLists.Rows[0]["txtLate" + (n + 1)].ToString());
                                            lateLimits[n] = (slabTime.Hours * 60) + slabTime.Minutes;
                                        }
                                        for (int n = 0; n < 4; n++)
                                        {
                                            if (LateArrival1 > lateLimits[n] && LateValue == 1)
                                            {
                                                int deduction = int.Parse(dtshiftsLists.Rows[0]["cboLateded" + (n + 1)].ToString().Trim());
                                                // The fourth late slab is skipped on off days, and
                                                // holidays skip all slabs.
                                                if ((deduction > 0) && (n < 3 || ShiftAttended != "OFF") && (!issholiday))
                                                {
                                                    int presentPercent = 100;
                                                    presentPercent = presentPercent - deduction;
                                                    // The deduction percent becomes the present fraction
                                                    // as text: 25 gives ".75" = 0.75 (P-LT) and 50 gives
                                                    // ".50" = 0.5 (P/2-LT). The remainder becomes
                                                    // absent.
                                                    HalfDayValue = double.Parse("." + presentPercent.ToString());
                                                    AbsentValue = 1.0 - HalfDayValue;
                                                    if (HalfDayValue > 0.5)
                                                    {
                                                        Status = "P-LT";
                                                    }
                                                    else if (HalfDayValue <= 0.5 && HalfDayValue > 0)
                                                    {
                                                        Status = "P/2-LT";
                                                    }
                                                    else
                                                    {
                                                        Status = "A-LT";
                                                    }
                                                    remark = "Due to late Arrival";
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            // Early slabs work like the late ones, using the txtEalry limits and
                            // cboEarlyded percents.
                            if ((dtMstEmp.Rows.Count > 0) && EarlyValue == 1 && Leaveday == 0)
                            {
                                // Early slabs apply while the present value is above 0.5, so they
                                // can lower a day that a late slab already reduced.
                                if (EarlyDeparture > 0 && HalfDayValue > 0.5)
                                {
                                    try
                                    {
                                        long[] earlyLimits = new long[4];
                                        for (int n = 0; n < 4; n++)
                                        {
                                            TimeSpan slabTime = System.TimeSpan.Parse(dtshiftsLists.Rows[0]["txtEalry" + (n + 1)].ToString());
                                            earlyLimits[n] = (slabTime.Hours * 60) + slabTime.Minutes;
                                        }
                                        for (int n = 0; n < 4; n++)
                                        {
                                            if (EarlyDeparture > earlyLimits[n] && EarlyValue == 1)
                                            {
                                                int deduction = int.Parse(dtshiftsLists.Rows[0]["cboEarlyded" + (n + 1)].ToString().Trim());
                                                if ((deduction > 0) && (!issholiday))
                                                {
                                                    int presentPercent = 100;
                                                    presentPercent = presentPercent - deduction;
                                                    HalfDayValue = double.Parse("." + presentPercent.ToString());
                                                    AbsentValue = 1.0 - HalfDayValue;
                                                    if (HalfDayValue > 0.5)
                                                    {
                                                        Status = "P-EG";
                                                    }
                                                    else if (HalfDayValue <= 0.5 && HalfDayValue > 0)
                                                    {
                                                        Status = "P/2-EG";
                                                    }
                                                    else
                                                    {
                                                        Status = "A-EG";
                                                    }
                                                    remark = "Due to Early Going";
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            // A remark from the raw punches takes precedence over the remarks set
                            // by the rules.
                            if (savedRemark.Length > 0)
                            {
                                remark = savedRemark;
                                savedRemark = remark;

                                savedRemark = "";
                            }

                            // Leave days get the leave type code appended, e.g. "P-XX".
                            if (Leaveday > 0)
                            {
                                Status = Status + "-" + leaveTypeCode;
                                dtTranAttendance.Rows[p]["Status"] = Status;

                            }
                        }
                        catch (Exception)
                        {
                        }

                        // Week-off days carry no present value.
                        if (HalfDayValue > 0 && WoValue > 0)
                        {
                            HalfDayValue = 0;
                        }
                        double workdayOt = 0;
                        double weekOffOt = 0;
                        double holidayOt = 0;

                        // Overtime is weighted by day type: 1.5 on working days into Ot1, 3 on
                        // week offs into Ot2, and 3 on holidays into Ot3. Example: 60 minutes give
                        // 90, 180 or 180.
                        if ((WoValue == 0 && HolidayValue == 0))
                        {
                            if (OtDuration > 0)
                            {
                                workdayOt = (Int32)OtDuration;
                                workdayOt = workdayOt * 1.5;
                            }

                        }
                        if ((WoValue == 1))
                        {
                            if (OtDuration > 0)
                            {
                                weekOffOt = (Int32)OtDuration;
                                weekOffOt = weekOffOt * 3;
                            }

                        }
                        if ((HolidayValue == 1))
                        {
                            if (OtDuration > 0)
                            {
                                holidayOt = (Int32)OtDuration;
                                holidayOt = holidayOt * 3;
                            }

                        }

                        // One UPDATE per row writes every computed value by RowId. Quotes in the
                        // remark are doubled inline, and allpunchs holds the cleaned punch list.
                        string updateQuery = "   Update Tran_Attendance Set  Ot1=" + workdayOt + ",Ot2=" + weekOffOt + ",Ot3=" + holidayOt + ", LeaveCode = '" + EscapeLiteral(leaveTypeCode) + "', in_temp ='" + EscapeLiteral(intemp) + "',out_temp ='" + EscapeLiteral(outtemp) + "' , ShiftStartTime = '" + sShiftStart + "', ShiftEndTime='" + sShiftEnd + "',LunchStartTime='" + tempLunchStart + "', LunchEndTime='" + sLunchEnd + "', HoursWorked=" + HoursWorked + ",ExcLunchHours=" + ExcLunchHours + ",OtDuration=" + OtDuration + ", OsDuration=" + OtDuration + ",OtAmount=" + OtAmount + ", EarlyArrival=" + EarlyArrival1 + ",EarlyDeparture=" + EarlyDeparture + ",LateArrival=" + LateArrival1 + ", LunchEarlyDeparture=" + LunchEarlyDeparture + ", LunchLateArrival=" + LunchLateArrival + ",TotalLossHrs=" + TotalLoss + ",Status='" + EscapeLiteral(Status) + "',ShiftAttended='" + EscapeLiteral(ShiftAttended) + "',In1=" + inTime + ",In2=" + In2 + ",out1=" + Out1 + ",Out2=" + outTime + ",In1Mannual='" + In1Mannual + "',In2Mannual='" + In2Mannual + "',Out1Mannual='" + Out1Mannual + "',Out2Mannual='" + Out2Mannual + "', leaveamount=" + Leaveday + ", LeaveValue=" + Leaveday + ",PresentValue=" + HalfDayValue + ",AbsentValue=" + AbsentValue + ",Holiday_Value=" + HolidayValue + ",Wo_Value=" + WoValue + ",OutWorkDuration=" + outWorktype + ",Remark='" + remark.Replace("'", "''") + "',allpunchs='" + allpunchs + "' ,LEAVETYPE2='" + PunchIgnore + "' where RowId=" + dtTranAttendance.Rows[p]["RowId"] + "";

                        // The UPDATE runs over Database._WF_APPLICATION, not con.
                        Database.ExecuteText(Database._WF_APPLICATION, updateQuery);
                        // Stores this day's out time so the next row builds its punch filter from
                        // it.
                        dtTranAttendance.Rows[p]["Out2"] = (outTime == "null") ? (object)DBNull.Value : DateTime.Parse(outTime.Replace("'", ""));

                        issingle = false;

                    }
                }
            }
            catch (Exception)
            {
                // Any failure stops processing of the remaining rows. The catch tries to add a
                // Remark column to Tran_Attendance and ignores the outcome, so nothing reaches the
                // caller.
                try
                {
                    Database.ExecuteText(con, "Alter table  TRan_attendance add Remark Nvarchar(150)");
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

    }
}
