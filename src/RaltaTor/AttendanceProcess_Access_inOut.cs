/*
 * Builds a month of daily attendance rows for one employee, then recalculates rows from raw
 * punches, all over OLE DB. The two GenerateDutyRegister methods write nothing when the month
 * already holds a Tran_Attendance row for the employee. Otherwise they step each day through the
 * fixed or rotational shift pattern, mark week-offs, approved leave and holidays, and insert the
 * month in one adapter update. CalculateAttendance reads rows in a date range back and matches
 * each day to a shift and to punches in Tran_MachineRawPunch. It derives times, hours, late and
 * early minutes, overtime and status, and saves them. The static query field and Database.shifts
 * and Database.wocount keep state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using TelreVo;

namespace RaltaTor
{
    /// <summary>
    /// Static, as IndexOfMin needs to be to act as an extension method on IEnumerable&lt;int&gt;.
    /// Members take their inputs as arguments or from shared static state, with no instance data.
    /// </summary>
    public static class AttendanceProcess_Access_inOut
    {
        /// <summary>
        /// Holds the employee select last built by any of the three main methods. Each assigns it
        /// just before running it, so the value outlives the call and is shared by every caller of
        /// this class at once.
        /// </summary>
        static String query = "";
        static TimeSpan nDuplicateMin;

        /// <summary>
        /// Fills a table named ss from qry over a new connection and returns it; Fill opens and
        /// closes the connection itself. Nothing is bound, so qry must already carry every value as
        /// text. Inside this class a call with only qry and con resolves here, not to the params
        /// overload below, because a normal-form match is preferred.
        /// </summary>
        public static DataTable GetDataTable(string qry, string con)
        {
            DataTable dt;

            OleDbConnection connection = new OleDbConnection(con);
            if (connection.State == System.Data.ConnectionState.Open) connection.Close();
            OleDbDataAdapter adapter = new OleDbDataAdapter(qry, connection);
            DataSet dataSet = new DataSet();

            // With no rows, Fill still builds the table's columns from the result schema, so
            // Tables[0] exists and callers can test Rows.Count.
            adapter.Fill(dataSet, "ss");
            dt = dataSet.Tables[0];
            connection.Close();


            return dt;
        }
        /// <summary>
        /// Same fill as above, but binds values to the ? markers in qry. OLE DB parameters are
        /// positional, so values must come in the order the markers appear, and their count must
        /// match. The using blocks dispose the command and connection once the table is returned;
        /// the DataTable keeps its rows because Fill has already copied them.
        /// </summary>
        private static DataTable GetDataTable(string qry, string con, params object[] values)
        {
            using (OleDbConnection connection = new OleDbConnection(con))
            using (OleDbCommand command = new OleDbCommand(qry, connection))
            {
                foreach (object value in values)
                {
                    // The name ? plays no part in matching; only the order of these Add calls
                    // decides which marker each value fills. AddWithValue infers the OLE DB type
                    // from the .NET type, so an int binds as a number, a DateTime as a date and a
                    // string as text.
                    command.Parameters.AddWithValue("?", value);
                }
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet, "ss");
                return dataSet.Tables[0];
            }
        }
        /// <summary>
        /// Returns the element of source nearest to target. The strict &gt; test keeps the first
        /// element on a tie, and an empty source returns int.MaxValue. Example: start minutes {360,
        /// 840, 1320} and a first punch at 820 give differences 460, 20 and 500, so 840 is
        /// returned.
        /// </summary>
        public static int ClosestTo(IEnumerable<int> source, int target)
        {
            int closest = int.MaxValue;
            int minDifference = int.MaxValue;
            foreach (int element in source)
            {
                // The subtraction is done in long so that extremes such as int.MinValue against a
                // positive target cannot overflow. minDifference > diff can only hold for diff
                // below int.MaxValue, so the cast back to int that follows never wraps.
                long diff = Math.Abs((long)element - target);
                if (minDifference > diff)
                {
                    minDifference = (int)diff;
                    closest = element;
                }
            }
            return closest;
        }
        /// <summary>
        /// Returns the zero-based position of the smallest value. Only larger items are skipped, so
        /// a later equal value replaces an earlier one and ties return the last position: {5, 2, 7,
        /// 2} gives 3. Null throws ArgumentNullException and an empty sequence throws
        /// InvalidOperationException.
        /// </summary>
        public static int IndexOfMin(this IEnumerable<int> source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            int min = Int32.MaxValue;
            int minIndex = -1;

            // index starts at -1 and is raised before each item is tested. After the loop it is
            // the last position, and it stays -1 only when the sequence had no items.
            int index = -1;
            foreach (var item in source)
            {
                index++;
                if (item > min)
                    continue;

                min = item;
                minIndex = index;
            }

            if (index == -1)
                throw new InvalidOperationException("Sequence was empty");

            return minIndex;
        }
        /// <summary>
        /// Same fill as the two-argument GetDataTable, but returns the whole DataSet, whose single
        /// table is named ss.
        /// </summary>
        public static DataSet GetDataTable_Dataset(string qry, string con)
        {
            OleDbConnection connection = new OleDbConnection(con);
            if (connection.State == System.Data.ConnectionState.Open) connection.Close();
            OleDbDataAdapter adapter = new OleDbDataAdapter(qry, connection);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet, "ss");
            connection.Close();
            return dataSet;
        }
        /// <summary>
        /// Runs a statement whose result is not needed, such as an INSERT or UPDATE; ExecuteReader
        /// executes it when called and the reader is discarded. Closing the connection at the end
        /// also ends the open reader.
        /// </summary>
        public static void InsertData(string qry, string con)
        {
            OleDbConnection connection = new OleDbConnection(con);
            if (connection.State == System.Data.ConnectionState.Open) connection.Close();
            // Unlike the fill helpers, a command needs its connection opened explicitly before it
            // executes.
            connection.Open();
            OleDbCommand myCommand = new OleDbCommand(qry, connection);
            myCommand.ExecuteReader();
            connection.Close();
        }

        /// <summary>
        /// Generates the month's roster rows for one employee, like GenerateDutyRegisterforMonth,
        /// but takes holidaydate and leavedate as prebuilt text lists so lookups run only on days
        /// that can match. The leave query runs only when leavedate contains the employee id, and
        /// the holiday query only when holidaydate contains the day's short date. mNDate picks the
        /// month, and the loop always runs to that month's end, so MxDate does not bound it. This
        /// variant stores ShiftType, which CalculateAttendance reads to halve thresholds on Half
        /// days.
        /// </summary>
        public static void GenerateDutyRegisterforMonthfast(double eEmpId, DateTime mNDate, DateTime MxDate, String con, String holidaydate, String leavedate)
        {
            #region New BioTime Dutyregister
            // Database.shifts is indexed by day of the month and gets each generated day's code
            // below, so it has at least 32 slots. Clearing days 29 to 31 first means that a month
            // that does not reach them leaves them holding empty text instead of codes from an
            // earlier call.
            Database.shifts[29] = "";
            Database.shifts[30] = "";
            Database.shifts[31] = "";

            // Any row for this employee in mNDate's month counts as already generated, so a partly
            // filled month is left as it is. This query runs outside the try below, so its errors
            // are not wrapped in DatabaseException.
            DataTable nDataTable = Zaltezo._7.AccessDataBase.GetDataTable("select empid from Tran_Attendance where year(dateoffice) =" +
                                    mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString() + "");
            if (nDataTable.Rows.Count > 0)
            {
                // Process complete 
            }
            else
            {
                // Roster state for the whole run. shift is the current day's code, absent and
                // woValue become the row's ABSENTVALUE and WO_Value, and InsTran collects new rows
                // until the single insert at the end.
                var shift = "";
                var absent = 0;
                var woValue = 0;
                DataTable InsTran = new DataTable();
                int secondOffCount = 0;
                DateTime attDate = DateTime.Today;
                int nDays = 0;
                // slotDaysLeft counts the days still to run on the current pattern code before the
                // next code starts. It is seeded for each employee row and refilled from CDays
                // after each slot.
                int slotDaysLeft = 7;
                // shiftPattern is a comma-separated list of shift codes. patternPos is the 1-based
                // start of the current code within it, as Strings.InStr returns and Strings.Mid
                // takes.
                string shiftPattern = "";
                int patternPos = 0;
                string shiftCode = "";
                string ShiftType = "";
                string dayName = "";
                String dayStatus = "";
                // OutUnknown never changes in this method, so every off-day test below adds the
                // day back to slotDaysLeft.
                String OutUnknown = "N";
                TimeSpan t1 = MxDate - mNDate;
                nDays = t1.Days;
                attDate = mNDate;
                // The run starts on day 1 of mNDate's month, whatever day mNDate itself falls on,
                // unless the employee's ShiftStartDate is later.
                DateTime MonthStart = DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);

                // Joins the employee to its shift and office-time policy. Only an active employee
                // whose OTimePoliceId and ShiftId both match yields a row; any other id leaves dt
                // empty and nothing is written. ShiftCode here is the employee's own a.ShiftCode,
                // whereas GenerateDutyRegisterforMonth reads it from the joined Mst_Shift row.
                query = "select a.GPSACTIVE,a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.Empid =" + eEmpId;

                try
                {
                    // AccessDataBase.GetDataTable is called here without a connection string,
                    // while the new rows are written through con below.
                    DataTable dt = Zaltezo._7.AccessDataBase.GetDataTable(query);
                    if (dt.Rows.Count > 0)
                    {
                        // conn is never opened by hand. The adapter opens and closes it for Fill
                        // and for the Update at the end, and the using block disposes it
                        // afterwards.
                        using (OleDbConnection conn = new OleDbConnection(con))
                        {
                            string leaveCode = "";
                            // The where 1=0 filter returns no rows but still gives Fill the column
                            // schema. InsTran therefore starts empty with Tran_Attendance's
                            // columns, and the command builder can derive an INSERT from this
                            // single-table select.
                            OleDbDataAdapter adapter = new OleDbDataAdapter(
                             "select ShiftType, Remark,EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,LEAVETYPE,LEAVEAMOUNT,LeaveValue,LeaveCode,Holiday_value,ABSENTVALUE,presentvalue from Tran_Attendance where 1=0", conn);
                            DataSet dataSet = new DataSet();
                            adapter.Fill(dataSet, "Transhift");
                            InsTran = dataSet.Tables["Transhift"];

                            // Each joined row generates a whole month. MonthStart is not reset
                            // between rows, so a later row starts no earlier than the date the
                            // previous one used.
                            for (int bf = 0; bf < dt.Rows.Count; bf++)
                            {
                                // start from employee shift start date and generate roster accordingly.
                                if (MonthStart < DateTime.Parse(dt.Rows[bf]["ShiftStartDate"].ToString()))
                                {
                                    // A ShiftStartDate inside the month means days before it get
                                    // no row. One in a later month moves MonthStart there, and
                                    // that later month is generated instead, since the loop tests
                                    // MonthStart's own month and year. A blank ShiftStartDate
                                    // makes DateTime.Parse throw, which surfaces as
                                    // DatabaseException.
                                    MonthStart = DateTime.Parse(dt.Rows[bf]["ShiftStartDate"].ToString());
                                }
                                slotDaysLeft = 7;
                                shiftCode = dt.Rows[bf]["ShiftCode"].ToString();

                                // The test is exact and case-sensitive: only Fixed and Rotational
                                // are recognised, and any other text is handled like Fixed.
                                if (dt.Rows[bf]["ShiftType"].ToString() == "Fixed")
                                {
                                    slotDaysLeft = 7;
                                    // A fixed shift is written as the same code three times so
                                    // that the step to the next code and the wrap-around check
                                    // below always find a valid code.
                                    shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                                }
                                else if (dt.Rows[bf]["ShiftType"].ToString() == "Rotational")
                                {
                                    // For a rotational employee, the first slot runs for
                                    // ShiftRemaindays days, the days left on the current code. A
                                    // blank value makes int.Parse throw and aborts the generation.
                                    slotDaysLeft = int.Parse(dt.Rows[bf]["ShiftRemaindays"].ToString());
                                    // ShiftPatternId is used as the pattern text itself, the comma
                                    // list of codes, not as a key to look one up.
                                    shiftPattern = dt.Rows[bf]["ShiftPatternId"].ToString();
                                }
                                else
                                {
                                    slotDaysLeft = 7;
                                    shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                                }

                                // The month starts on the employee's current code. InStr ignores
                                // case and returns its 1-based position, or 0 when the code is not
                                // in the pattern, which falls back to the first code. For the
                                // pattern DAY,NGT,GEN and code NGT the result is 5.
                                patternPos = Strings.InStr(shiftPattern, shiftCode, Microsoft.VisualBasic.Constants.vbTextCompare);
                                if (patternPos <= 0)
                                {
                                    patternPos = 1;
                                }

                                // Per-row state starts fresh, so one joined row's month does not
                                // feed its status or off-day count into the next.
                                attDate = MonthStart;
                                dayStatus = "";
                                absent = 1;
                                woValue = 0;
                                secondOffCount = 0;
                                while (attDate.Date.Month == MonthStart.Month && attDate.Date.Year == MonthStart.Year)
                                {
                                    // Inner loop: one pattern cycle of slotDaysLeft days.
                                    // The outer loop then moves to the next code in the pattern
                                    // until the month ends.
                                    while (slotDaysLeft > 0 && attDate.Date.Month == MonthStart.Month && attDate.Date.Year == MonthStart.Year)
                                    {
                                        // Reset the second off day counter at the start of the month
                                        if (attDate.Day == 1)
                                        {
                                            // secondOffCount numbers the occurrences of
                                            // SecondOffDay within the month (1 for the first, 2
                                            // for the second and so on) for matching against
                                            // SecondWeekOffDays.
                                            secondOffCount = 0;
                                        }
                                        // Assigning day names for checking weekoff day
                                        dayName = attDate.ToString("dddd");
                                        // DayOfWeek.ToString always gives the English day name,
                                        // such as Sunday, whatever the current culture, and this
                                        // value replaces the culture-dependent dddd text just
                                        // above. FirstOffDay and SecondOffDay must therefore hold
                                        // English names.
                                        dayName = attDate.Date.DayOfWeek.ToString();

                                        // Assign first and second off days
                                        if (dayName == dt.Rows[bf]["FirstOffDay"].ToString().Trim())
                                        {
                                            // A FirstOffDay match is always an off day. The
                                            // comparison trims the stored name but is
                                            // case-sensitive.
                                            shift = "OFF";
                                            if (OutUnknown != "Y")
                                            {
                                                // This increment cancels the decrement at the end of
                                                // the day, so an off day does not use up a day of
                                                // the slot. A seven-day slot containing one off
                                                // Sunday therefore spans eight calendar days.
                                                slotDaysLeft++;
                                            }
                                        }
                                        else if (dayName == dt.Rows[bf]["SecondOffDay"].ToString().Trim())
                                        {
                                            // The counter rises only on days matching
                                            // SecondOffDay, so it counts that weekday's
                                            // occurrences in the month.
                                            secondOffCount++;
                                            // SecondWeekOffDays is searched as text for the
                                            // occurrence number. With SecondOffDay Saturday and
                                            // SecondWeekOffDays 2,4, the second and fourth
                                            // Saturdays match. An empty SecondWeekOffDays makes
                                            // InStr return 0, so no occurrence is ever off.
                                            if (Strings.InStr(dt.Rows[bf]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.Constants.vbTextCompare) > 0)
                                            {
                                                // A matched second off day of type Half becomes a
                                                // working day on a half-day shift rather than OFF,
                                                // yet it still does not use up a slot day.
                                                if (dt.Rows[bf]["SecondOffDayType"].ToString().Trim() == "Half")
                                                {
                                                    if (dt.Rows[bf]["HalfDayShiftCode"].ToString().Trim() == "None")
                                                    {
                                                        shift = dt.Rows[0]["ShiftCode"].ToString();
                                                    }
                                                    else
                                                    {
                                                        // A named half-day shift replaces the pattern's code
                                                        // for this day only.
                                                        shift = dt.Rows[bf]["HalfDayShiftCode"].ToString().Trim();
                                                    }
                                                    // ShiftType goes into the new row and is cleared
                                                    // after the row is added. CalculateAttendance reads
                                                    // a Half value back to halve the present-duration
                                                    // thresholds.
                                                    ShiftType = "Half";
                                                }
                                                else
                                                {
                                                    // A matched occurrence of any other SecondOffDayType
                                                    // is a plain off day.
                                                    shift = "OFF";
                                                }
                                                if (OutUnknown != "Y")
                                                {
                                                    slotDaysLeft++;
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // With GPSACTIVE 1, every unmatched occurrence of
                                                    // SecondOffDay is off as well. Unlike the matched
                                                    // ones, it is not added back to slotDaysLeft, so it
                                                    // uses up a slot day.
                                                    if (dt.Rows[bf]["GPSACTIVE"].ToString().Trim() == "1")
                                                    {
                                                        shift = "OFF";
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the unmatched occurrence works the
                                                        // current pattern code like any other day. If
                                                        // anything in this block throws, shift keeps the
                                                        // previous day's value.
                                                        shift = Strings.Mid(shiftPattern, patternPos, 3);
                                                    }
                                                }
                                                catch (Exception EX)
                                                {

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // patternPos comes from Strings.InStr and is 1-based, as
                                            // Mid takes it; Mid reads up to three characters, so a
                                            // shorter last code is read whole.
                                            shift = Strings.Mid(shiftPattern, patternPos, 3);
                                        }

                                        // Do the insert ..
                                        absent = 1;
                                        // Working days are written as absent, and
                                        // CalculateAttendance later recomputes Status and the
                                        // values from punches. Off days get Status WO and WO_Value
                                        // 1.
                                        if (shift == "OFF")
                                        {
                                            dayStatus = "WO";
                                            absent = 0;
                                            woValue = 0;
                                            woValue = 1;
                                        }
                                        else
                                        {
                                            dayStatus = "A";
                                            absent = 1;
                                            woValue = 0;

                                        }
                                        // Reading three characters fits three-letter codes; with
                                        // shorter codes Mid picks up the following comma. For the
                                        // pattern GS,NS at position 1, Mid gives "GS,", which is
                                        // trimmed to GS and looked up as any Mst_Shift code ending
                                        // in GS. The first match replaces the day's code; with
                                        // none, the text with the comma stays.
                                        if (shift.Contains(","))
                                        {
                                            string shortCode = shift;
                                            shortCode = shortCode.Remove(shortCode.Length - 1);
                                            // The like pattern, for example %GS, is bound as a
                                            // parameter value rather than joined into the SQL.
                                            DataTable dtCombo = GetDataTable("Select ShiftCode from  Mst_Shift  Where ShiftCode  like ?", con, "%" + shortCode.Trim());
                                            if (dtCombo.Rows.Count > 0)
                                            {
                                                shift = dtCombo.Rows[0]["ShiftCode"].ToString();
                                            }
                                        }
                                        // Leave and holiday values start at zero each day; the
                                        // blocks below fill them only when a lookup matches.
                                        DataTable dtLeave1 = null;
                                        double LeaveValue = 0;
                                        double LeaveAmount = 0;
                                        double PresentValue = 0;


                                        string remark = "";
                                        string absentLeave = "";


                                        // Contains is a substring test on the id's digits, so a
                                        // list holding 112 also triggers the lookup for id 12. The
                                        // query itself then filters by Empid, so such a hit only
                                        // costs one query.
                                        if (leavedate.Contains(int.Parse(eEmpId.ToString()).ToString()))
                                        {
                                            // Selects approved leave covering attDate. The
                                            // MM/dd/yyyy texts compare month first, so the
                                            // year(Fromdate) and year(Todate) filters pin both
                                            // ends to attDate's year, and a leave running across
                                            // the turn of a year does not match. Only the first
                                            // returned application is read.
                                            dtLeave1 = GetDataTable("select LeaveID,Dur1,Dur2,Dur3,b.LTypeCode,Dur4 from   Mst_LeaveApplication ,Mst_LeaveType b Where    b.LeaveTypeId=Leaveid and  format(Fromdate,'MM/dd/yyyy') <='" + attDate.ToString("MM/dd/yyyy") + "' and  format(Todate,'MM/dd/yyyy') >='" + attDate.ToString("MM/dd/yyyy") + "' and ApprovedStatus='Approved' and   year(Fromdate)=" + attDate.Year + "  and  year(Todate)=" + attDate.Year + "  ANd Empid=" + eEmpId + "", con);

                                            if (dtLeave1.Rows.Count > 0)
                                            {
                                                // The four duration checks run in turn, and a later
                                                // match overwrites the earlier values. With Dur2 set
                                                // to Half Day and Dur4 to Full Day, the day gets
                                                // LeaveValue 1. Each match sets Status, LeaveCode
                                                // and Remark to the leave type code.
                                                if (dtLeave1.Rows[0]["Dur1"].ToString().Trim() == "Quarter")
                                                {
                                                    LeaveValue = 0.25;
                                                    PresentValue = 0;
                                                    LeaveAmount = 0.25;
                                                    absent = 0;
                                                    remark = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    dayStatus = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    // leaveCode is declared outside the day loop and
                                                    // cleared after each row is added, so it does not
                                                    // carry to the next day.
                                                    leaveCode = dayStatus;
                                                }
                                                if (dtLeave1.Rows[0]["Dur2"].ToString().Trim() == "Half Day")
                                                {
                                                    LeaveValue = 0.50;
                                                    PresentValue = 0;
                                                    LeaveAmount = 0.50;
                                                    absent = 0;
                                                    remark = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    dayStatus = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    leaveCode = dayStatus;
                                                }
                                                if (dtLeave1.Rows[0]["Dur3"].ToString().Trim() == "Three Fourth")
                                                {
                                                    LeaveValue = 0.75;
                                                    PresentValue = 0;
                                                    LeaveAmount = 0.75;
                                                    absent = 0;

                                                    remark = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    dayStatus = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    leaveCode = dayStatus;
                                                }
                                                if (dtLeave1.Rows[0]["Dur4"].ToString().Trim() == "Full Day")
                                                {
                                                    LeaveValue = 1;
                                                    PresentValue = 0;
                                                    LeaveAmount = 1;

                                                    remark = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    absentLeave = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    dayStatus = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    leaveCode = dayStatus;
                                                }
                                            }
                                        }

                                        // The holiday check runs after leave. A matching holiday
                                        // replaces a leave's Status and Remark and zeroes
                                        // LeaveValue, while LeaveAmount and LeaveCode keep the
                                        // leave's values.
                                        double HolidaysValue = 0;
                                        string holidayname = "";
                                        // holidaydate is searched for the day's ToShortDateString
                                        // text, so that list must be built in the same culture's
                                        // short date format. Contains is a substring test; the
                                        // query below confirms the date by day, month and year.
                                        if (holidaydate.Contains(attDate.ToShortDateString()))
                                        {
                                            // Only the first holiday row on this date is read.
                                            DataTable DT = Zaltezo._7.AccessDataBase.GetDataTable("SELECT CDate(Format(holidaydate,'" + Database.dateformat + "')) as holidaydate1 ,empid ,HolidayName from Mst_Holiday where  day(holidaydate)=" + attDate.Day + " and      month(holidaydate)=" + attDate.Month + "    and year(holidaydate)=" + attDate.Year + "     ");
                                            if (DT.Rows.Count > 0)
                                            {
                                                string EmpId = "";
                                                EmpId = DT.Rows[0]["empid"].ToString();
                                                // The holiday applies only when the row's empid text
                                                // contains the day's shift code. The same date can
                                                // therefore be a holiday for some shifts and a
                                                // working day for others, and off days need OFF in
                                                // that text to become holidays.
                                                if (EmpId.Contains(shift))
                                                {
                                                    LeaveValue = 0;
                                                    PresentValue = 0;
                                                    holidayname = "HLD";
                                                    HolidaysValue = 1;
                                                    dayStatus = "HLD";
                                                    // WO_Value is left as set above, so an off day that
                                                    // matches keeps WO_Value 1 alongside Status HLD and
                                                    // Holiday_value 1.
                                                    absent = 0;
                                                    remark = DT.Rows[0]["HolidayName"].ToString();
                                                }
                                            }
                                        }

                                        // The status resets at the end of each day (dayStatus, leave
                                        // amounts, ShiftType) so one day's leave or holiday never
                                        // carries into the next row.
                                        DataRow myDataRow = InsTran.NewRow();
                                        // EmpId goes through text to Convert.ToInt32, so the
                                        // column must hold a whole number.
                                        myDataRow["EmpId"] = Convert.ToInt32(dt.Rows[bf]["EmpId"].ToString());
                                        // Records the day's code in the shared Database.shifts
                                        // slot for that day of the month, where it stays after the
                                        // call returns.
                                        Database.shifts[attDate.Day] = shift;

                                        // ShiftType is a column in this method's select only, so
                                        // of the two generators here, only this one stores the
                                        // Half marker.
                                        myDataRow["ShiftType"] = ShiftType;

                                        // The short date text is converted to the DateOffice
                                        // column's type when assigned, so it round-trips through
                                        // the current culture's short date format.
                                        myDataRow["DateOffice"] = attDate.ToShortDateString();
                                        myDataRow["Shift"] = shift;
                                        myDataRow["ShiftAttended"] = shift;
                                        myDataRow["Status"] = dayStatus;
                                        myDataRow["WO_Value"] = woValue;
                                        myDataRow["LEAVETYPE"] = leaveCode;
                                        myDataRow["LEAVEAMOUNT"] = LeaveAmount;
                                        myDataRow["LeaveValue"] = LeaveValue;
                                        myDataRow["LeaveCode"] = leaveCode;
                                        myDataRow["Holiday_value"] = HolidaysValue;
                                        // The lower-case name finds the ABSENTVALUE column because
                                        // DataTable column lookup ignores case when there is no
                                        // exact match.
                                        myDataRow["absentvalue"] = absent;
                                        myDataRow["presentvalue"] = PresentValue;
                                        myDataRow["Remark"] = remark;

                                        // Rows are only collected here. Nothing reaches the
                                        // database until the adapter update after all employee
                                        // rows.
                                        InsTran.Rows.Add(myDataRow);
                                        leaveCode = "";
                                        remark = "";
                                        dayStatus = "";
                                        LeaveAmount = 0;
                                        LeaveValue = 0;
                                        HolidaysValue = 0;
                                        ShiftType = "";
                                        // One slot day is used; the outer loop refills the slot
                                        // when this reaches zero.
                                        slotDaysLeft--;
                                        attDate = attDate.AddDays(1);
                                    }

                                    // Next cycle of the shift pattern
                                    slotDaysLeft = int.Parse(dt.Rows[bf]["cdays"].ToString());
                                    // After the first slot, every slot lasts CDays days, and a
                                    // value of zero or less falls back to seven. A blank CDays
                                    // makes int.Parse throw and aborts the generation. When the
                                    // inner loop stopped because the month ended, this step and
                                    // the move below still run once, with no effect on the rows.
                                    if (slotDaysLeft <= 0)
                                    {
                                        slotDaysLeft = 7;
                                    }
                                    // The next entry starts after the next comma. For
                                    // "DAY,NGT,GEN" the 1-based positions are 1, 5 and 9; after the
                                    // last entry IndexOf gives -1, which wraps to 1. For "GS,NS"
                                    // they are 1 and 4.
                                    patternPos = shiftPattern.IndexOf(',', patternPos - 1) + 2;
                                    // Past the end of the pattern, the position wraps to the first
                                    // code.
                                    if (patternPos > shiftPattern.Length)
                                    {
                                        patternPos = 1;
                                    }
                                    if (Strings.Mid(shiftPattern.ToString().Trim(), patternPos, 3) == "   ")
                                    {
                                        patternPos = 1;
                                    }
                                }
                            }
                            // The builder derives the INSERT from the adapter's single-table
                            // select. Update then sends every row added to InsTran, so nothing is
                            // inserted until every day of the month has been built.
                            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                            adapter.InsertCommand = builder.GetInsertCommand();
                            adapter.Update(InsTran);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Any failure from the employee query to the insert is rethrown as
                    // DatabaseException, with the original as its inner exception.
                    throw new DatabaseException("Error in Generate", Ex);
                }
            }


            #endregion
        }



        /// <summary>
        /// Generates the month's roster rows like GenerateDutyRegisterforMonthfast, with three
        /// differences. It queries leave for every day unless the device model is Biomatric, it
        /// queries holidays for every day by date range, and it takes ShiftCode from the joined
        /// Mst_Shift row. Its insert select has no ShiftType column, so Half marks are not stored.
        /// A month with any existing row is left untouched here too.
        /// </summary>
        public static void GenerateDutyRegisterforMonth(double eEmpId, DateTime mNDate, DateTime MxDate, String con)
        {
            #region New BioTime Dutyregister
            // Clears days 29 to 31 of the shared Database.shifts, so a month that does not reach
            // them leaves them empty.
            Database.shifts[29] = "";
            Database.shifts[30] = "";
            Database.shifts[31] = "";

            // The presence check covers the whole month for this employee and runs outside the
            // try, so its errors are not wrapped.
            DataTable nDataTable = Zaltezo._7.AccessDataBase.GetDataTable("select empid from Tran_Attendance where year(dateoffice) =" +
                                    mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString() + "");
            if (nDataTable.Rows.Count > 0)
            {
                // Process complete 
            }
            else
            {
                var shift = "";
                var absent = 0;
                var woValue = 0;
                DataTable InsTran = new DataTable();
                int secondOffCount = 0;
                DateTime attDate = DateTime.Today;
                int nDays = 0;
                int slotDaysLeft = 7;
                string shiftPattern = "";
                int patternPos = 0;
                string shiftCode = "";
                string ShiftType = "";
                string dayName = "";
                String dayStatus = "";
                String OutUnknown = "N";
                TimeSpan t1 = MxDate - mNDate;
                nDays = t1.Days;
                attDate = mNDate;
                DateTime MonthStart = DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);

                // s1.ShiftCode is the code of the shift whose ShiftId the employee holds, so the
                // month starts from that shift's position in the pattern.
                query = "select a.GPSACTIVE,a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,s1.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.Empid =" + eEmpId;

                try
                {
                    DataTable dt = Zaltezo._7.AccessDataBase.GetDataTable(query);
                    if (dt.Rows.Count > 0)
                    {
                        using (OleDbConnection conn = new OleDbConnection(con))
                        {
                            string leaveCode = "";
                            string holidayname = "";
                            // The 1=0 filter yields the schema only. This column list omits
                            // ShiftType, so the ShiftType values chosen below are never stored.
                            OleDbDataAdapter adapter = new OleDbDataAdapter(
                             "select Remark,EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,LEAVETYPE,LEAVEAMOUNT,LeaveValue,LeaveCode,Holiday_value,ABSENTVALUE,presentvalue from Tran_Attendance where 1=0", conn);
                            DataSet dataSet = new DataSet();
                            adapter.Fill(dataSet, "Transhift");
                            InsTran = dataSet.Tables["Transhift"];

                            // Each joined row generates a full month, and MonthStart carries from
                            // one row to the next, as in the other variant.
                            for (int bf = 0; bf < dt.Rows.Count; bf++)
                            {
                                // start from employee shift start date and generate roster accordingly.
                                if (MonthStart < DateTime.Parse(dt.Rows[bf]["ShiftStartDate"].ToString()))
                                {
                                    // A later ShiftStartDate moves the month's start, and days
                                    // before it get no row.
                                    MonthStart = DateTime.Parse(dt.Rows[bf]["ShiftStartDate"].ToString());
                                }
                                slotDaysLeft = 7;
                                shiftCode = dt.Rows[bf]["ShiftCode"].ToString();

                                // Fixed and unrecognised types repeat the one code three times.
                                // Rotational uses the stored pattern and the days left on the
                                // current code.
                                if (dt.Rows[bf]["ShiftType"].ToString() == "Fixed")
                                {
                                    slotDaysLeft = 7;
                                    shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                                }
                                else if (dt.Rows[bf]["ShiftType"].ToString() == "Rotational")
                                {
                                    // int.Parse throws on a blank ShiftRemaindays, which becomes a
                                    // DatabaseException.
                                    slotDaysLeft = int.Parse(dt.Rows[bf]["ShiftRemaindays"].ToString());
                                    shiftPattern = dt.Rows[bf]["ShiftPatternId"].ToString();
                                }
                                else
                                {
                                    slotDaysLeft = 7;
                                    shiftPattern = shiftCode + "," + shiftCode + "," + shiftCode;
                                }

                                // InStr finds the current code in the pattern without regard to
                                // case; 0 means not found and starts from the first code.
                                patternPos = Strings.InStr(shiftPattern, shiftCode, Microsoft.VisualBasic.Constants.vbTextCompare);
                                if (patternPos <= 0)
                                {
                                    patternPos = 1;
                                }

                                attDate = MonthStart;
                                dayStatus = "";
                                absent = 1;
                                woValue = 0;
                                secondOffCount = 0;
                                while (attDate.Date.Month == MonthStart.Month && attDate.Date.Year == MonthStart.Year)
                                {
                                    // Each pass of the inner loop writes one day. It ends when the
                                    // slot is used up or the month is over.
                                    while (slotDaysLeft > 0 && attDate.Date.Month == MonthStart.Month && attDate.Date.Year == MonthStart.Year)
                                    {
                                        // Reset the second off day counter at the start of the month
                                        if (attDate.Day == 1)
                                        {
                                            secondOffCount = 0;
                                        }
                                        // Assigning day names for checking weekoff day
                                        dayName = attDate.ToString("dddd");
                                        // English day names from DayOfWeek are compared with the
                                        // stored off-day names.
                                        dayName = attDate.Date.DayOfWeek.ToString();

                                        // Assign first and second off days
                                        if (dayName == dt.Rows[bf]["FirstOffDay"].ToString().Trim())
                                        {
                                            // First off day: the code is OFF and the day is given
                                            // back to the slot.
                                            shift = "OFF";
                                            if (OutUnknown != "Y")
                                            {
                                                slotDaysLeft++;
                                            }
                                        }
                                        else if (dayName == dt.Rows[bf]["SecondOffDay"].ToString().Trim())
                                        {
                                            // Counts SecondOffDay occurrences in the month for
                                            // matching against the SecondWeekOffDays list, such as
                                            // 2,4.
                                            secondOffCount++;
                                            if (Strings.InStr(dt.Rows[bf]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.Constants.vbTextCompare) > 0)
                                            {
                                                if (dt.Rows[bf]["SecondOffDayType"].ToString().Trim() == "Half")
                                                {
                                                    // Here None falls back to this row's own code and
                                                    // clears ShiftType, while a named half-day shift
                                                    // sets ShiftType to Half.
                                                    if (dt.Rows[bf]["HalfDayShiftCode"].ToString().Trim() == "None")
                                                    {
                                                        shift = dt.Rows[bf]["ShiftCode"].ToString().Trim();
                                                        ShiftType = "";
                                                    }
                                                    else
                                                    {
                                                        shift = dt.Rows[bf]["HalfDayShiftCode"].ToString().Trim();
                                                        ShiftType = "Half";
                                                    }
                                                }
                                                else
                                                {
                                                    // Matched occurrences of any other type are plain
                                                    // off days.
                                                    shift = "OFF";
                                                }
                                                if (OutUnknown != "Y")
                                                {
                                                    slotDaysLeft++;
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // With GPSACTIVE 1 the unmatched occurrences are off
                                                    // too, without giving the day back to the slot.
                                                    if (dt.Rows[bf]["GPSACTIVE"].ToString().Trim() == "1")
                                                    {
                                                        shift = "OFF";
                                                    }
                                                    else
                                                    {
                                                        shift = Strings.Mid(shiftPattern, patternPos, 3);
                                                    }
                                                }
                                                catch (Exception EX)
                                                {

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Ordinary days take the current pattern code, up to
                                            // three characters from patternPos.
                                            shift = Strings.Mid(shiftPattern, patternPos, 3);
                                        }

                                        // Do the insert ..
                                        absent = 1;
                                        // Status starts as WO for off days and A for working days;
                                        // the leave and holiday checks below may replace it.
                                        if (shift == "OFF")
                                        {
                                            dayStatus = "WO";
                                            absent = 0;
                                            woValue = 0;
                                            woValue = 1;
                                        }
                                        else
                                        {
                                            dayStatus = "A";
                                            absent = 1;
                                            woValue = 0;

                                        }
                                        // A code read with a trailing comma, as happens with
                                        // two-letter codes, is trimmed and resolved to the first
                                        // Mst_Shift code ending in it.
                                        if (shift.Contains(","))
                                        {
                                            string shortCode = shift;
                                            shortCode = shortCode.Remove(shortCode.Length - 1);
                                            DataTable dtCombo = GetDataTable("Select ShiftCode from  Mst_Shift  Where ShiftCode  like ?", con, "%" + shortCode.Trim());
                                            if (dtCombo.Rows.Count > 0)
                                            {
                                                shift = dtCombo.Rows[0]["ShiftCode"].ToString();
                                            }
                                        }
                                        // Daily leave and holiday values start at zero.
                                        DataTable dtLeave1 = null;
                                        double LeaveValue = 0;
                                        double LeaveAmount = 0;
                                        double PresentValue = 0;


                                        string remark = "";
                                        string absentLeave = "";

                                        // Leave is looked up only for device models other than
                                        // Biomatric; on that model, generated rows carry no leave
                                        // values.
                                        if (Zaltezo._7.Program.devicemodel != Zaltezo._7.DeviceModel.Biomatric)
                                        {
                                            // Approved leave covering attDate within the same
                                            // calendar year, compared as MM/dd/yyyy text. Only the
                                            // first application is used.
                                            dtLeave1 = GetDataTable("select LeaveID,Dur1,Dur2,Dur3,b.LTypeCode,Dur4 from   Mst_LeaveApplication ,Mst_LeaveType b Where    b.LeaveTypeId=Leaveid and  format(Fromdate,'MM/dd/yyyy') <='" + attDate.ToString("MM/dd/yyyy") + "' and  format(Todate,'MM/dd/yyyy') >='" + attDate.ToString("MM/dd/yyyy") + "' and ApprovedStatus='Approved' and   year(Fromdate)=" + attDate.Year + "  and  year(Todate)=" + attDate.Year + "  ANd Empid=" + eEmpId + "", con);

                                            if (dtLeave1.Rows.Count > 0)
                                            {
                                                // The duration checks run in order, and the last one
                                                // that matches sets the leave value, from 0.25 to 1.
                                                if (dtLeave1.Rows[0]["Dur1"].ToString().Trim() == "Quarter")
                                                {
                                                    LeaveValue = 0.25;
                                                    PresentValue = 0;
                                                    LeaveAmount = 0.25;
                                                    absent = 0;
                                                    remark = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    dayStatus = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    leaveCode = dayStatus;
                                                }
                                                if (dtLeave1.Rows[0]["Dur2"].ToString().Trim() == "Half Day")
                                                {
                                                    LeaveValue = 0.50;
                                                    PresentValue = 0;
                                                    LeaveAmount = 0.50;
                                                    absent = 0;
                                                    remark = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    dayStatus = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    leaveCode = dayStatus;
                                                }
                                                if (dtLeave1.Rows[0]["Dur3"].ToString().Trim() == "Three Fourth")
                                                {
                                                    LeaveValue = 0.75;
                                                    PresentValue = 0;
                                                    LeaveAmount = 0.75;
                                                    absent = 0;

                                                    remark = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    dayStatus = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    leaveCode = dayStatus;
                                                }
                                                if (dtLeave1.Rows[0]["Dur4"].ToString().Trim() == "Full Day")
                                                {
                                                    LeaveValue = 1;
                                                    PresentValue = 0;
                                                    LeaveAmount = 1;

                                                    remark = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    absentLeave = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    dayStatus = dtLeave1.Rows[0]["LTypeCode"].ToString();
                                                    leaveCode = dayStatus;
                                                }
                                            }
                                        }

                                        // The holiday lookup runs for every day, not only for
                                        // dates in a prebuilt list.
                                        double HolidaysValue = 0;
                                        // Both ends are attDate written in invariant MM/dd/yyyy
                                        // form as # date literals, the upper one with its time of
                                        // day. With attDate at midnight, only holidaydate values
                                        // at exactly that moment match.
                                        DataTable DT = Zaltezo._7.AccessDataBase.GetDataTable("SELECT CDate(Format(holidaydate,'" + Database.dateformat + "')) as holidaydate1 ,empid ,HolidayName from Mst_Holiday where   holidaydate  between  #" + attDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#  and #" + attDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#");
                                        if (DT.Rows.Count > 0)
                                        {
                                            holidayname = "";
                                            // holidayname is reused to hold the empid text, which
                                            // is searched for the day's shift code. Only the first
                                            // holiday row is read.
                                            holidayname = DT.Rows[0]["empid"].ToString();
                                            // A matching holiday sets Status to HLD, zeroes
                                            // LeaveValue and sets Holiday_value 1.
                                            if (holidayname.Contains(shift))
                                            {
                                                LeaveValue = 0;
                                                PresentValue = 0;
                                                HolidaysValue = 1;
                                                dayStatus = "HLD";
                                                absent = 0;
                                                remark = DT.Rows[0]["HolidayName"].ToString();
                                            }
                                        }
                                        // The row takes the day's values; the resets after Add
                                        // keep them from carrying into the next day.
                                        DataRow myDataRow = InsTran.NewRow();
                                        myDataRow["EmpId"] = Convert.ToInt32(dt.Rows[bf]["EmpId"].ToString());
                                        myDataRow["DateOffice"] = attDate.ToShortDateString();
                                        // Records the day's code in the shared per-day array.
                                        Database.shifts[attDate.Day] = shift;
                                        myDataRow["Shift"] = shift;
                                        myDataRow["ShiftAttended"] = shift;
                                        myDataRow["Status"] = dayStatus;

                                        myDataRow["WO_Value"] = woValue;
                                        myDataRow["LEAVETYPE"] = leaveCode;
                                        myDataRow["LEAVEAMOUNT"] = LeaveAmount;
                                        myDataRow["LeaveValue"] = LeaveValue;
                                        myDataRow["LeaveCode"] = leaveCode;
                                        myDataRow["Holiday_value"] = HolidaysValue;
                                        myDataRow["absentvalue"] = absent;
                                        myDataRow["presentvalue"] = PresentValue;

                                        myDataRow["Remark"] = remark;
                                        InsTran.Rows.Add(myDataRow);
                                        leaveCode = "";
                                        remark = "";
                                        dayStatus = "";
                                        LeaveAmount = 0;
                                        LeaveValue = 0;
                                        HolidaysValue = 0;
                                        ShiftType = "";
                                        // Uses one slot day; off days added one back above.
                                        slotDaysLeft--;
                                        attDate = attDate.AddDays(1);
                                    }

                                    // Next cycle of the shift pattern
                                    slotDaysLeft = int.Parse(dt.Rows[bf]["cdays"].ToString());
                                    // Later slots last CDays days, or seven when CDays is zero or
                                    // less.
                                    if (slotDaysLeft <= 0)
                                    {
                                        slotDaysLeft = 7;
                                    }
                                    // Moves to the code after the next comma, wrapping to the
                                    // first when past the end.
                                    patternPos = shiftPattern.IndexOf(',', patternPos - 1) + 2;
                                    if (patternPos > shiftPattern.Length)
                                    {
                                        patternPos = 1;
                                    }
                                    if (Strings.Mid(shiftPattern.ToString().Trim(), patternPos, 3) == "   ")
                                    {
                                        patternPos = 1;
                                    }
                                }
                            }
                            // One insert pass sends all collected rows.
                            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                            adapter.InsertCommand = builder.GetInsertCommand();
                            adapter.Update(InsTran);
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Errors inside the try reach the caller as DatabaseException.
                    throw new DatabaseException("Error in Generate", Ex);
                }
            }


            #endregion
        }



        /// <summary>
        /// Recalculates each Tran_Attendance row of one employee between mNDate and MxDate, one day
        /// at a time. For each day it settles the shift and builds a punch window from the shift's
        /// start and end, widened by MaxEarlyComming and MaxLateGoing. It then reads punches from
        /// Tran_MachineRawPunch and derives in and out, hours by WorkHrCalc method, late and early
        /// minutes, overtime, status and values. Punch and break columns are written at once by
        /// separate updates; the other results stay in dtTran and are saved by one adapter update
        /// after the loop.
        /// </summary>
        public static void CalculateAttendance(double eEmpId, DateTime mNDate, DateTime MxDate, String con, DataTable dtShift)
        {
            // dtShift is swapped for a one-shift table on auto-shift and OFF days. originalShifts
            // keeps the caller's table so later days can look up any code, and dtShift is put back
            // at the end of each day.
            DataTable originalShifts = dtShift;
            DateTime mdate = DateTime.Parse(mNDate.ToString("MM/01/yyyy"));
            DataTable dtEmpShift = null;
            TimeSpan t1;
            DateTime attDate = DateTime.Today;
            int nDays = 0;
            DataTable dtTran = null;
            DateTime InShiftDateMin = default(DateTime);
            DateTime OutShiftDateMax = default(DateTime);
            DateTime LunchShiftDateMin = default(DateTime);
            DateTime LunchShiftDateMax = default(DateTime);
            DateTime BhShiftDateMin = default(DateTime);
            DateTime BhShiftDateMax = default(DateTime);
            List<String> punch = new List<string>();
            string temp = "0";
            // Time texts use the string "null" as their empty marker, not a C# null, because they
            // are later wrapped in quotes and tested as text. The tests below compare against
            // "null".
            String InShift1 = "null";
            String InShift2 = "null";
            String OutShift1 = "null";
            String OutShift2 = "null";
            String InShift = "null";
            String OutShift = "null";
            String LunchInShift = "null";
            String LunchOutShift = "null";
            String IN1PMannual = "N";
            String IN2PMannual = "N";
            String IN1OutMannual = "N";
            String IN2OutMannual = "N";
            String dayStatus = "A";
            // Hoursworked and the late, early, lunch and overtime figures below are all whole
            // minutes.
            long Hoursworked = 0;
            string passRemark = "";
            long LocExcLunchworkDuration = 0;
            long OT = 0;
            long OtOutface = 0;
            double LocOtHours = 0;
            long EarlyComing = 0;
            long EarlyGoing = 0;
            long LateComing = 0;
            int singlePunchFlag = 0;
            long LocLevLateGoing = 0;
            long LocLevEarlyComing = 0;
            double LocLunchWorkDurationloss = 0;
            double LeaveValue = 0;
            double half_Hours_work = 0;
            double PresentValue = 0;
            double AbsentValue = 0;
            double HolidaysValue = 0;
            int Wo_Value = 0;
            int OutWorkDuration = 0;
            string shiftAttended = "";
            // isHoliday is set from each row's Holiday_Value before it is read, so it does not
            // carry between days.
            bool isHoliday = false;
            long Min_Work_Hour_list = 0;
            long LocLateGoing = 0;
            long LocEarlyComing = 0;
            long LunchLate = 0;
            long LunchEarly = 0;
            long LocOutWorkDuration = 0;
            long DefaultLunchdeduct = 0;
            long TotalLunchTime = 0;
            long ExcLunchworkDuration = 0;
            string timeText = "";
            string dateTimeText = "";
            string Remark = "";
            string allpunchdate = "";
            string earlyIgnore = "";
            string MINPUNCH = "";
            string in_temp = "";
            string out_temp = "";
            string PrevOutFilter = "";
            t1 = MxDate - mNDate;
            nDays = t1.Days + 1;
            attDate = mNDate;
            string InTimeDefault = "";
            string OutTimeDefault = "";
            string LunchInDefault = "";
            string LunchOutDefault = "";
            string InPunchText = "";
            string OutPunchText = "";
            DataRow[] shiftRows = null;
            DateTime parsedTime;

            // Loads the employee with its shift and office-time policy. dtEmpShift.Rows[0] is read
            // throughout with no count check, so an inactive or unmatched employee throws at the
            // first read, and the outer catch ends the method with nothing changed.
            query = "select b.LateArrival,b.EarlyDept,b.Showforlate,b.Showforealry , a.EmailAddress,a.empid,a.empname,b.LateSettingEnable,twoshiftinaday,s1.absentonsinglePunch,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.phoneno,a.CompanyId,a.DeptId, s1.shifttype as checkshift, a.DesigId,a.BranchId,a.OTimePoliceId, b.maxotsetting,b.Maxotintmonth,IgnoreOTSetting,WorkHrCalc, Maxotintmonth,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MaxEarlyComming2,s1.MaxLateGoing2,s1.MinPresentForWO,AWAasAAA,HLAasAAA,otformula,b.OfficeTimePolicyName,s1.lunchdeduct from Mst_Employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.EmpId =" + eEmpId;
            string query1 = "";

            try
            {
                // dateTimeFormat, yyyy-MM-dd HH:mm, is used for punch texts written to the punch
                // columns and to In1 and Out2. As text, it sorts in time order.
                string dateFormat = "yyyy-MM-dd";
                string dateFormat2 = "yyyy-MM-dd";
                string dateTimeFormat = dateFormat + " HH:mm";

                // A two-argument call, so it uses the unparameterised GetDataTable with the
                // employee id already in the query.
                dtEmpShift = GetDataTable(query, con);

                // conn is never opened by hand. The adapter opens it for Fill and Update, and the
                // finally below disposes it.
                OleDbConnection conn = new OleDbConnection(con);
                try
                {
                    String tranQuery = "";

                    // The device model decides how the month's rows are selected. Model 2 keeps
                    // only days with a raw punch for this card, or days that are off, holiday,
                    // week-off or leave.
                    if (Zaltezo._7.Program.devicemodel == 4)
                    {
                        // Compares formatted dateoffice text with formatted bounds and also
                        // requires the row's month to equal both mNDate's and MxDate's months. A
                        // range spanning two months therefore selects no rows for this model.
                        tranQuery = "select distinct ShiftType,in_temp,out_temp,FLAG,MOtDuration,ReasonCode,OTHalfProcess,VOUCHER_NO,mGatePass,DateOffice,LeaveCode," +
                             "allpunchs,LeaveValue,OutWorkDuration,Holiday_Value,Out2Mannual,Out1Mannual,In2Mannual,In1Mannual,TotalLossHrs,LunchLateArrival,LunchEarlyDeparture,OtAmount,OsDuration,ExcLunchHours," +
                             "LunchEndTime,LunchStartTime,ShiftEndTime,ShiftStartTime,RowId,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival,EarlyDeparture,LateArrival,status,Remark " +
                             "from  Tran_Attendance where empid =" + dtEmpShift.Rows[0]["EmpId"] + "  and    (format(dateoffice,'" + Database.dateformat + "'))  between   (Format ('" + mNDate.ToString(Database.dateformat) + "', '" + Database.dateformat + "'))  and  (Format ('" + MxDate.ToString(Database.dateformat) + "', '" + Database.dateformat + "'))      and  year(dateoffice)=" + mNDate.Year + "     and      month(dateoffice)=" + mNDate.Month + "     and month( dateoffice)=" + MxDate.Month + "      order by dateoffice";
                    }
                    else if (Zaltezo._7.Program.devicemodel == 2)
                    {
                        // The single ? marker sits inside the exists subquery, and the card number
                        // is bound to it just below. As in the model 4 query, mNDate and MxDate
                        // must fall in the same month.
                        tranQuery = "select distinct ShiftType,in_temp,out_temp,FLAG,MOtDuration,ReasonCode,OTHalfProcess,VOUCHER_NO, mGatePass,DateOffice,LeaveCode," +
                                "allpunchs,LeaveValue,OutWorkDuration,Holiday_Value,Out2Mannual,Out1Mannual,In2Mannual,In1Mannual,TotalLossHrs,LunchLateArrival,LunchEarlyDeparture,OtAmount,OsDuration,ExcLunchHours," +
                                "LunchEndTime,LunchStartTime,ShiftEndTime,ShiftStartTime,RowId,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival," +
                                "EarlyDeparture,LateArrival,status,a.Remark from Tran_Attendance a  where a.empid =" + dtEmpShift.Rows[0]["EmpId"] + "  and    cdate(format(dateoffice,'" + Database.dateformat + "'))  between   cdate(Format ('" + mNDate.ToString(Database.dateformat) + "', '" + Database.dateformat + "'))  and  cdate(Format ('" + MxDate.ToString(Database.dateformat) + "', '" + Database.dateformat + "'))      and  year(dateoffice)=" + mNDate.Year + "    and  (exists (select b.cardno from tran_machinerawpunch b where (format(a.dateoffice,'" + Database.dateformat + "'))=(format(b.punchdatetime,'" + Database.dateformat + "')) and b.cardno = ?) or (shift='OFF'    or HOLIDAY_VALUE>0   or  WO_VALUE>0    or  LeaveValue>0))  and      month(a.dateoffice)=" + mNDate.Month + "     and month( a.dateoffice)=" + MxDate.Month + "   order by dateoffice";
                    }
                    else
                    {
                        // Other models select by DateSerial bounds built from the two dates at
                        // midnight, so rows from mNDate through MxDate are included when
                        // dateoffice carries no time.
                        String dateRange = "   dateoffice Between  DateSerial(" + mNDate.Year + ", " + mNDate.Month + ", " + mNDate.Day + ") + TimeSerial(0,0, 0)  and DateSerial(" + MxDate.Year + ", " + MxDate.Month + ", " + MxDate.Day + ") +TimeSerial(0,0, 0)";
                        tranQuery = "select distinct ShiftType,in_temp,out_temp,FLAG,MOtDuration,ReasonCode,OTHalfProcess,VOUCHER_NO,mGatePass,DateOffice,LeaveCode,allpunchs,LeaveValue,OutWorkDuration,Holiday_Value,Out2Mannual,Out1Mannual,In2Mannual,In1Mannual,TotalLossHrs,LunchLateArrival,LunchEarlyDeparture,OtAmount,OsDuration,ExcLunchHours,LunchEndTime,LunchStartTime,ShiftEndTime,ShiftStartTime,RowId,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival,EarlyDeparture,LateArrival,status,Remark from  Tran_Attendance where empid =" + dtEmpShift.Rows[0]["EmpId"] + "  and  " + dateRange + "         order by dateoffice";
                    }

                    // This adapter and its select are reused for the command builder after the
                    // loop, so the select must stay on the one table.
                    OleDbDataAdapter adapter = new OleDbDataAdapter(tranQuery, conn);
                    if (Zaltezo._7.Program.devicemodel == 2)
                    {
                        adapter.SelectCommand.Parameters.AddWithValue("?", dtEmpShift.Rows[0]["cardno"].ToString());
                    }
                    // dtTran holds the rows being recalculated. Its values are overwritten in
                    // memory and saved together after the loop.
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet, "Tran");
                    dtTran = dataSet.Tables["Tran"];

                    // One pass per stored day, in dateoffice order.
                    for (int a = 0; a <= dtTran.Rows.Count - 1; a++)
                    {
                        // Per-day state is reset here so one day's punches, totals and remarks
                        // cannot leak into the next.
                        temp = "0";
                        InShift1 = "null";
                        InShift2 = "null";
                        OutShift1 = "null";
                        OutShift2 = "null";
                        in_temp = "";
                        out_temp = "";
                        InShift = "null";
                        OutShift = "null";
                        LunchInShift = "null";
                        IN1PMannual = "N";
                        IN2PMannual = "N";
                        IN1OutMannual = "N";
                        IN2OutMannual = "N";
                        allpunchdate = "";
                        dayStatus = "A";
                        LocExcLunchworkDuration = 0;
                        OT = 0;
                        OtOutface = 0;
                        earlyIgnore = "";
                        LocOtHours = 0;
                        EarlyComing = 0;
                        EarlyGoing = 0;
                        LateComing = 0;
                        LocLevLateGoing = 0;
                        LocLevEarlyComing = 0;
                        LocLunchWorkDurationloss = 0;
                        LeaveValue = 0;
                        PresentValue = 0;
                        AbsentValue = 0;
                        HolidaysValue = 0;
                        Wo_Value = 0;
                        OutWorkDuration = 0;
                        Min_Work_Hour_list = 0;
                        LocLateGoing = 0;
                        LocEarlyComing = 0;
                        LunchLate = 0;
                        LunchEarly = 0;
                        LocOutWorkDuration = 0;
                        DefaultLunchdeduct = 0;
                        TotalLunchTime = 0;
                        ExcLunchworkDuration = 0;
                        Hoursworked = 0;
                        timeText = "";
                        dateTimeText = "";
                        Remark = "";

                        if (dtTran.Rows.Count > 0)
                        {
                            shiftAttended = dtTran.Rows[a]["ShiftAttended"].ToString();
                            // A blank ShiftAttended falls back to Shift, but a DBNull one skips
                            // this check and leaves shiftAttended empty.
                            if (dtTran.Rows[a]["ShiftAttended"] != DBNull.Value)
                            {
                                if (dtTran.Rows[a]["ShiftAttended"].ToString().Trim().Equals(""))
                                {
                                    shiftAttended = dtTran.Rows[a]["Shift"].ToString();
                                }
                            }
                            shiftAttended = shiftAttended.Trim();
                        }

                        // attDate comes from the row, not from mNDate, so every window below is
                        // built around the stored date.
                        attDate = DateTime.Parse(dtTran.Rows[a]["DateOffice"].ToString());
                        // OFF, IGN and WO days take the first shift in dtShift as their working
                        // row; auto-shift and OFF days may replace it below.
                        if (shiftAttended == "OFF" || shiftAttended == "IGN" || shiftAttended == "WO")
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                shiftRows = dtShift.Select("Shiftcode='" + dtShift.Rows[0]["Shiftcode"].ToString() + "'");
                            }
                        }
                        else
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                try
                                {
                                    dtShift = originalShifts;
                                    shiftRows = dtShift.Select("Shiftcode='" + shiftAttended + "'");
                                    // An unknown shift code leaves shiftRows empty; the index error
                                    // is caught here, and the first unguarded read of shiftRows[0] below
                                    // ends the run.
                                    shiftAttended = shiftRows[0]["Shiftcode"].ToString();
                                }
                                catch (Exception Ex)
                                {

                                }

                            }
                        }

                        // firstPunchMinutes is the minutes after midnight of the day's first
                        // punch, and stays 0 when there is none.
                        int firstPunchMinutes = 0;
                        DateTime prevDay = attDate;
                        prevDay = prevDay.AddDays(-1);

                        String prevOut2 = "";
                        PrevOutFilter = "";
                        try
                        {
                            // Looks up the previous day's Out2. When it holds a time, the filter
                            // keeps only punches after that minute, with seconds set to 59, so an
                            // overnight out punch already counted yesterday is not taken again as
                            // today's in. For an Out2 at 06:10, punches from 06:11 onward remain.
                            String prevDayDate = " DateSerial(" + prevDay.Year + ", " + prevDay.Month + ", " + prevDay.Day + ") ";
                            String prevOutQuery = "select out2 from Tran_Attendance where empid = " + dtEmpShift.Rows[0]["empid"].ToString() + " and  DateOFFICE = " + prevDayDate + "";
                            if (prevOutQuery == null) prevOutQuery = "";
                            DataTable dtPrevOut = Zaltezo._7.AccessDataBase.GetDataTable(prevOutQuery);
                            if (dtPrevOut.Rows.Count > 0)
                            {
                                prevOut2 = dtPrevOut.Rows[0]["Out2"].ToString();
                                // A blank or very short Out2 leaves both filters empty; a read
                                // failure does the same through the catch.
                                if (prevOut2.Length > 5)
                                {
                                    // prevOut2 and PrevOutFilter both end up holding this clause,
                                    // which is appended to the punch queries below.
                                    String afterPrevOut = "and  punchdatetime  >  DateSerial(" + DateTime.Parse(prevOut2).Year + ", " + DateTime.Parse(prevOut2).Month + ", " + DateTime.Parse(prevOut2).Day + ") + TimeSerial(" + DateTime.Parse(prevOut2).Hour + "," + DateTime.Parse(prevOut2).Minute + "," + 59 + ") ";
                                    prevOut2 = afterPrevOut;
                                    PrevOutFilter = prevOut2;
                                }
                            }
                        }
                        catch (Exception Ex)
                        {

                        }

                        // Auto-shift employees and OFF days choose the shift from the first punch.
                        if (dtEmpShift.Rows[0]["IsAutoShift"].ToString().Trim() == "True" || shiftAttended.Trim() == "OFF")
                        {

                            // Formats each punch to HH:mm and keeps punches on attDate after the
                            // previous day's out; the first row is the earliest.
                            DataTable dtFirstPunch = GetDataTable("select  format(punchdatetime,'HH:mm')   as intime from Tran_MachineRawPunch where cardno =? and CDate(format(punchdatetime,'MM/dd/yyyy'))  =  cdate('" + attDate.ToString("MM/dd/yyyy") + "')  " + PrevOutFilter + "  order by punchdatetime ", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                            if (dtFirstPunch.Rows.Count > 0)
                            {
                                TimeSpan firstPunch = TimeSpan.Parse(dtFirstPunch.Rows[0]["intime"].ToString());
                                // For example, a first punch at 08:55 gives 535.
                                firstPunchMinutes = (firstPunch.Hours * 60 + firstPunch.Minutes);
                            }
                            DataTable candidateShifts;
                            if (shiftAttended.Trim() == "OFF")
                            {
                                // On an OFF day the only candidate is the employee's assigned
                                // shift, so that shift's times are used whenever it exists.
                                candidateShifts = GetDataTable("Select * from  Mst_shift  where    ShiftId =" + dtEmpShift.Rows[0]["ShiftId"].ToString(), con);
                            }
                            else
                            {
                                // Auto_Shifts is a comma list of ShiftIds. Each becomes an int
                                // parameter with its own ? marker, so 3,5 gives in(?,?) bound to 3
                                // and 5. An entry that is not an integer throws here, outside any
                                // inner try, and the outer catch ends the whole calculation.
                                string[] autoShiftIds = dtEmpShift.Rows[0]["Auto_Shifts"].ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                                object[] autoShiftValues = new object[autoShiftIds.Length];
                                string[] autoShiftMarkers = new string[autoShiftIds.Length];
                                for (int i = 0; i < autoShiftIds.Length; i++)
                                {
                                    autoShiftValues[i] = int.Parse(autoShiftIds[i].Trim());
                                    autoShiftMarkers[i] = "?";
                                }
                                candidateShifts = GetDataTable("Select * from  Mst_shift Where ShiftId in(" + string.Join(",", autoShiftMarkers) + ")", con, autoShiftValues);
                            }
                            int[] shiftStarts = new int[candidateShifts.Rows.Count];
                            int[] close1 = new int[candidateShifts.Rows.Count];

                            // Each candidate's StartTime becomes minutes after midnight: FmtTime's
                            // text is read by TimeSpan.Parse, so 14:00 gives 840.
                            for (int z = 0; z <= candidateShifts.Rows.Count - 1; z++)
                            {
                                String startTime = TelreVo.CommonFunctions.FmtTime(candidateShifts.Rows[z]["StartTime"].ToString());
                                TimeSpan startSpan = TimeSpan.Parse(startTime);
                                shiftStarts[z] = (startSpan.Hours * 60 + startSpan.Minutes);
                                close1[z] = (startSpan.Hours * 60 + startSpan.Minutes);
                            }

                            InShift1 = "null";
                            OutShift1 = "null";

                            try
                            {
                                if (shiftAttended.Trim() == "OFF")
                                {
                                    // With no punch, firstPunchMinutes stays 0 and the shift starting
                                    // nearest midnight is chosen.
                                    int closest1 = ClosestTo(shiftStarts, firstPunchMinutes);
                                    // Array.IndexOf returns the first shift with that start, so of
                                    // two shifts starting at the same time the earlier row wins.
                                    int index1 = Array.IndexOf(shiftStarts, closest1);

                                    // shiftAttended stays OFF, so the day is still handled as a
                                    // week off while its times come from the chosen shift.
                                    string shiftcode1 = candidateShifts.Rows[index1]["ShiftCode"].ToString();
                                    // dtShift is replaced by a table holding only the chosen shift
                                    // until the reset at the end of the day.
                                    DataTable dts1 = GetDataTable("select * from mst_shift where Shiftcode =?", con, shiftcode1.Trim());
                                    dtShift = dts1;

                                    shiftRows = dtShift.Select("Shiftcode='" + shiftcode1 + "'");

                                }
                                else
                                {
                                    try
                                    {
                                        int closest = 0;
                                        // Distances are plain differences of minutes after
                                        // midnight, with no wrap at midnight, so a 23:50 punch is
                                        // 1430 minutes from a 00:00 start.
                                        closest = ClosestTo(shiftStarts, firstPunchMinutes);
                                        int index = Array.IndexOf(shiftStarts, closest);

                                        string shiftcode = candidateShifts.Rows[index]["ShiftCode"].ToString();
                                        DataTable dts = GetDataTable("select * from mst_shift where Shiftcode =?", con, shiftcode);
                                        dtShift = dts;

                                        // The chosen code replaces the stored ShiftAttended and is
                                        // saved with the row.
                                        shiftAttended = shiftcode.Trim();
                                        shiftRows = dtShift.Select("Shiftcode='" + shiftcode + "'");
                                    }
                                    catch (Exception Ex)
                                    {
                                        // With no candidate shifts, ClosestTo returns
                                        // int.MaxValue, IndexOf gives -1 and Rows[-1] throws, so
                                        // this falls back to the day's stored code.
                                        DataTable dts = GetDataTable("select * from mst_shift where Shiftcode =?", con, shiftAttended);
                                        dtShift = dts;
                                        shiftRows = dtShift.Select("Shiftcode='" + shiftAttended + "'");
                                    }

                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                        }
                        // dtShiftCalc carries the chosen shift's WorkHrCalc, DuplidatePunchMin and
                        // lunchdeduct settings for the steps below.
                        DataTable dtShiftCalc = null;
                        if (dtShift.Rows.Count > 0)
                        {
                            try
                            {
                                // An Earlyignore of 1 later moves an early in punch to the
                                // scheduled start; a read failure leaves earlyIgnore empty.
                                earlyIgnore = shiftRows[0]["Earlyignore"].ToString();

                            }
                            catch (Exception Ex)
                            {

                            }

                            // A shift coded OFF takes its settings from the lowest ShiftId in
                            // Mst_Shift.
                            if (shiftRows[0]["shiftcode"].ToString() == "OFF")
                            {
                                try
                                {
                                    dtShiftCalc = Zaltezo._7.AccessDataBase.GetDataTable("select  top 1 WorkHrCalc,DuplidatePunchMin,lunchdeduct  from    mst_shift  order by  Shiftid");
                                }
                                catch (Exception Ex)
                                {

                                }
                            }
                            else
                            {
                                try
                                {
                                    dtShiftCalc = GetDataTable("select  WorkHrCalc,DuplidatePunchMin,lunchdeduct  from    mst_shift  where  ShiftCode=?", con, shiftRows[0]["shiftcode"].ToString());
                                }
                                catch (Exception Ex)
                                {

                                }

                            }

                            // InShift is the scheduled start as text: attDate in
                            // Database.dateformat plus FmtTime's start time. InShiftDateMin, the
                            // window's opening, is that start less MaxEarlyComming, read as hours
                            // from characters 0-1 and minutes from 3-4. A 09:00 start with 02:00
                            // allowed opens the window at 07:00.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["StartTime"].ToString());
                            parsedTime = attDate.Date;
                            dateTimeText = parsedTime.ToString(Database.dateformat) + " " + timeText.ToString();
                            InShiftDateMin = DateTime.Parse(dateTimeText);
                            InShift = dateTimeText;
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming"].ToString());
                            InShiftDateMin = InShiftDateMin.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            InShiftDateMin = InShiftDateMin.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            // OutShiftDateMax starts as the scheduled end on attDate.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["EndTime"].ToString());
                            parsedTime = attDate.Date;
                            dateTimeText = parsedTime.ToString(Database.dateformat) + " " + timeText.ToString();
                            OutShiftDateMax = DateTime.Parse(dateTimeText);

                            // The stored times compare as decimals, such as 22.00 and 6.00. An end
                            // below the start marks an overnight shift whose end moves to the next
                            // day, so 22.00 to 6.00 ends at 06:00 the following morning.
                            if (decimal.Parse(shiftRows[0]["EndTime"].ToString()) < decimal.Parse(shiftRows[0]["StartTime"].ToString()))
                            {
                                OutShiftDateMax = OutShiftDateMax.AddDays(1);
                            }

                            // OutShift keeps the scheduled end, before the late allowance is
                            // added.
                            OutShift = OutShiftDateMax.ToString(Database.dateformatwithtime);

                            // The window closes MaxLateGoing after the scheduled end, so an 18:00
                            // end with 04:00 allowed closes at 22:00.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxLateGoing"].ToString());
                            OutShiftDateMax = OutShiftDateMax.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            OutShiftDateMax = OutShiftDateMax.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            // Moves the closing time on by a day if widening left it before the
                            // opening.
                            if (OutShiftDateMax < InShiftDateMin)
                            {
                                OutShiftDateMax = OutShiftDateMax.AddDays(1);
                            }

                            // Scheduled break 1 start and end as text; an end earlier than the
                            // start moves to the next day.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString());
                            parsedTime = attDate.Date;
                            LunchInShift = parsedTime.ToString(Database.dateformat) + " " + timeText.ToString();

                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString());
                            parsedTime = attDate.Date;
                            LunchOutShift = parsedTime.ToString(Database.dateformat) + " " + timeText.ToString();
                            if (decimal.Parse(shiftRows[0]["Break1End"].ToString()) < decimal.Parse(shiftRows[0]["Break1Begun"].ToString()))
                            {
                                parsedTime = DateTime.Parse(LunchOutShift);
                                parsedTime = parsedTime.AddDays(1);
                                LunchOutShift = parsedTime.ToString(Database.dateformatwithtime);
                            }

                            // TotalLunchTime is the scheduled break 1 length, and
                            // ExcLunchworkDuration keeps it as the baseline for excess lunch.
                            // DefaultLunchdeduct is the minimum break charged: the sum of both
                            // break durations in GetTotMin's minutes.
                            TotalLunchTime = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(LunchInShift), DateTime.Parse(LunchOutShift), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            ExcLunchworkDuration = TotalLunchTime;
                            DefaultLunchdeduct = TelreVo.CommonFunctions.GetTotMin(shiftRows[0]["Break1Duration"].ToString().Trim());
                            DefaultLunchdeduct += TelreVo.CommonFunctions.GetTotMin(shiftRows[0]["Break2Duration"].ToString().Trim());

                            // Min_Work_Hour_list is the scheduled shift length in minutes, 540 for
                            // 09:00 to 18:00. Overtime formula 2 compares hours worked with it.
                            Min_Work_Hour_list = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift), DateTime.Parse(OutShift), FirstDayOfWeek.System, FirstWeekOfYear.System);

                            #region New

                            // Builds the lunch punch window: break 1 start less MaxEarlyComming2
                            // to break 1 end plus MaxLateGoing2. Each allowance is read as 00:00
                            // when its column read fails.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString());
                            parsedTime = attDate.Date;
                            LunchInShift = parsedTime.ToString(Database.dateformat) + " " + timeText.ToString();
                            LunchShiftDateMin = DateTime.Parse(LunchInShift);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception Ex)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            LunchShiftDateMin = LunchShiftDateMin.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            LunchShiftDateMin = LunchShiftDateMin.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString());
                            parsedTime = attDate.Date;
                            LunchOutShift = parsedTime.ToString(Database.dateformat) + " " + timeText.ToString();
                            LunchShiftDateMax = DateTime.Parse(LunchOutShift);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception Ex)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            LunchShiftDateMax = LunchShiftDateMax.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            LunchShiftDateMax = LunchShiftDateMax.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2Begun"].ToString());
                            parsedTime = attDate.Date;
                            LunchInShift = parsedTime.ToString(Database.dateformat) + " " + timeText.ToString();
                            BhShiftDateMin = DateTime.Parse(LunchInShift);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception Ex)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }

                            // From here, LunchInShift and LunchOutShift hold the widened lunch
                            // window, not the scheduled break. The lunch deductions and defaults
                            // below use these texts.
                            LunchInShift = LunchShiftDateMin.ToString(Database.dateformatwithtime);
                            LunchOutShift = LunchShiftDateMax.ToString(Database.dateformatwithtime);
                            BhShiftDateMin = BhShiftDateMin.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            BhShiftDateMin = BhShiftDateMin.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2End"].ToString());
                            BhShiftDateMax = DateTime.Parse(LunchOutShift);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception Ex)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            BhShiftDateMax = BhShiftDateMax.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            BhShiftDateMax = BhShiftDateMax.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            #endregion
                        }

                        #region New Function 
                        DataTable dtIn = null;
                        DataTable dtTemps = null;
                        String outAfterIn = "";
                        DataTable dtOut = null;
                        // Both branches build the same window, from InShiftDateMin to
                        // OutShiftDateMax plus the previous-out filter.
                        if (dtEmpShift.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            String punchWindow = "and  punchdatetime  Between  DateSerial(" + InShiftDateMin.Year + ", " + InShiftDateMin.Month + ", " + InShiftDateMin.Day + ") + TimeSerial(" + InShiftDateMin.Hour + "," + InShiftDateMin.Minute + "," + InShiftDateMin.Second + ")  and  DateSerial(" + OutShiftDateMax.Year + ", " + OutShiftDateMax.Month + ", " + OutShiftDateMax.Day + ") + TimeSerial(" + OutShiftDateMax.Hour + "," + OutShiftDateMax.Minute + "," + OutShiftDateMax.Second + ") " + prevOut2 + "";
                            // The earliest punch in the shift window on an In or In/Out machine
                            // becomes the in time. prevOut2 adds the previous-day cutoff.
                            dtIn = GetDataTable("select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(IsManual) as IsManual,max(remark) as remark    from Tran_MachineRawPunch where cardno =?   " + punchWindow + "  and MachineNo in(select  Distinct  cstr(MachineNo)  from  mst_machineType1 where   in_Out1 in('In','In/Out') )", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                            // Min and max with no grouping always return one row, so Rows[0]
                            // exists, and a day without punches shows intime as DBNull.
                            if (dtIn.Rows[0]["intime"] != DBNull.Value)
                            {
                                outAfterIn = "and  punchdatetime>  '" + DateTime.Parse(dtIn.Rows[0]["intime"].ToString()).ToString("yyyy-MM-dd HH:mm:59") + "'";
                            }
                            outAfterIn = "";
                            // The latest punch in the window on an Out or In/Out machine becomes
                            // the out-time candidate.
                            dtOut = GetDataTable("select  min(punchdatetime) as intime, max(punchdatetime) as outtime  from Tran_MachineRawPunch where cardno =?  " + punchWindow + "  " + outAfterIn + "    and MachineNo in(select  Distinct  MachineNo  from  mst_machineType1 where in_Out1 in('Out','In/Out')) ", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                            // Temperature readings of the window's punches, in time order, for the
                            // in and out temperature columns.
                            dtTemps = GetDataTable("select  temp from Tran_MachineRawPunch where cardno =?  " + punchWindow + "       and len(temp)>0 order by punchdatetime  ", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                        }
                        else
                        {
                            String punchWindow = "and  punchdatetime  Between  DateSerial(" + InShiftDateMin.Year + ", " + InShiftDateMin.Month + ", " + InShiftDateMin.Day + ") + TimeSerial(" + InShiftDateMin.Hour + "," + InShiftDateMin.Minute + "," + InShiftDateMin.Second + ")  and  DateSerial(" + OutShiftDateMax.Year + ", " + OutShiftDateMax.Month + ", " + OutShiftDateMax.Day + ") + TimeSerial(" + OutShiftDateMax.Hour + "," + OutShiftDateMax.Minute + "," + OutShiftDateMax.Second + ") " + prevOut2 + "";
                            dtIn = GetDataTable("select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(IsManual) as IsManual,max(remark) as remark  from Tran_MachineRawPunch where cardno =?   " + punchWindow + "   and MachineNo in(select  Distinct  cstr(MachineNo)  from  mst_machineType1 where in_Out1 in('In','In/Out'))", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                            if (dtIn.Rows[0]["intime"] != DBNull.Value)
                            {
                                outAfterIn = "and  punchdatetime>  '" + DateTime.Parse(dtIn.Rows[0]["intime"].ToString()).ToString("yyyy-MM-dd HH:mm:59") + "'";
                            }
                            outAfterIn = "";
                            dtOut = GetDataTable("select  min(punchdatetime) as intime, max(punchdatetime) as outtime  from Tran_MachineRawPunch where cardno =?  " + punchWindow + "   " + outAfterIn + "    and MachineNo in(select  Distinct  cstr(MachineNo)  from  mst_machineType1 where in_Out1 in('Out','In/Out')) ", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                            dtTemps = GetDataTable("select  temp from Tran_MachineRawPunch where cardno =? " + punchWindow + "  and len(temp)>0 order by punchdatetime  ", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                        }

                        allpunchdate = "";
                        if (dtTemps.Rows.Count > 0)
                        {
                            try
                            {
                                // A single reading fills only in_temp; several fill in_temp from
                                // the first and out_temp from the last.
                                if (dtTemps.Rows.Count == 1)
                                {
                                    in_temp = dtTemps.Rows[0]["temp"].ToString();
                                    out_temp = "";
                                    if (in_temp.Length >= 2)
                                    {
                                        string t2fdg = in_temp.Trim().Substring(0, 2);
                                        // The first four characters are read as degrees Celsius. A
                                        // text shorter than four characters throws in Substring,
                                        // and the catch leaves the raw text.
                                        string reading = in_temp.Trim().Substring(0, 4);
                                        double celsius = double.Parse(reading);
                                        // Program.calcius 1 keeps Celsius; otherwise C times 9/5
                                        // plus 32 gives Fahrenheit, so a reading of 37.0 becomes
                                        // 98.6 F.
                                        if (Zaltezo._7.Program.calcius == 1)
                                        {
                                            in_temp = celsius.ToString() + " C";
                                        }
                                        else
                                        {
                                            string fahrenheit = ((celsius * 9 / 5) + 32).ToString();
                                            in_temp = fahrenheit + " F";
                                        }
                                    }


                                }
                                if (dtTemps.Rows.Count > 1)
                                {
                                    in_temp = dtTemps.Rows[0]["temp"].ToString();
                                    if (in_temp.Length > 2)
                                    {
                                        string t2fdg = in_temp.Trim().Substring(0, 2);
                                        string reading = in_temp.Trim().Substring(0, 4);
                                        double celsius = double.Parse(reading);
                                        if (Zaltezo._7.Program.calcius == 1)
                                        {
                                            in_temp = celsius.ToString() + " C";
                                        }
                                        else
                                        {
                                            string fahrenheit = ((celsius * 9 / 5) + 32).ToString();
                                            in_temp = fahrenheit + " F";
                                        }
                                    }

                                    out_temp = dtTemps.Rows[dtTemps.Rows.Count - 1]["temp"].ToString();
                                    if (out_temp.Length > 2)
                                    {
                                        string t2fdg = out_temp.Trim().Substring(0, 2);
                                        string reading = out_temp.Trim().Substring(0, 4);
                                        double celsius = double.Parse(reading);
                                        if (Zaltezo._7.Program.calcius == 1)
                                        {
                                            out_temp = celsius.ToString() + " C";
                                        }
                                        else
                                        {
                                            string fahrenheit = ((celsius * 9 / 5) + 32).ToString();
                                            out_temp = fahrenheit + " F";
                                        }
                                    }

                                }
                            }
                            catch (Exception Ex)
                            {

                            }


                        }

                        #region all punch

                        try
                        {
                            // When the day has an in punch, all sixteen punch columns are cleared
                            // first, so a recalculation does not keep punches from an earlier run.
                            if (dtIn.Rows[0]["intime"] != DBNull.Value)
                            {
                                try
                                {
                                    String nullText = "NULL";
                                    String punchUpdate = "Update Tran_Attendance Set Punch1=" + nullText + ",Punch2=" + nullText + " ,Punch3=" + nullText + " ,Punch4=" + nullText + ",Punch5=" + nullText + " ,Punch6=" + nullText + ",Punch7=" + nullText + ",Punch8=" + nullText + "  ,Punch9=" + nullText + ",Punch10=" + nullText + " ,Punch11=" + nullText + " ,Punch12=" + nullText + " ,Punch13=" + nullText + ",Punch14=" + nullText + " ,Punch15=" + nullText + " ,Punch16=" + nullText + "        where RowId=" + dtTran.Rows[a]["RowId"] + "";
                                    if (punchUpdate == null) punchUpdate = "";
                                    Zaltezo._7.AccessDataBase.InsertData(punchUpdate);
                                }
                                catch (Exception Ex)
                                {

                                }
                                String punchWindow = "   punchdatetime Between  DateSerial(" + InShiftDateMin.Year + ", " + InShiftDateMin.Month + ", " + InShiftDateMin.Day + ") + TimeSerial(" + InShiftDateMin.Hour + ", " + InShiftDateMin.Minute + ", 0)  and DateSerial(" + OutShiftDateMax.Year + ", " + OutShiftDateMax.Month + ", " + OutShiftDateMax.Day + ") +TimeSerial(" + OutShiftDateMax.Hour + ", " + OutShiftDateMax.Minute + ", 0)";
                                // Distinct hh:mm texts of the window's punches, ordered as text.
                                // In an overnight window the punches after midnight sort first, so
                                // 06:10 comes before 22:05. Two punches in the same minute appear
                                // once.
                                DataTable dtPunches = GetDataTable("select  Distinct  Format(punchdatetime,'hh:mm') as  punchdatetime1   from Tran_MachineRawPunch where cardno =? and  " + punchWindow + "  " + PrevOutFilter + " order by  Format(punchdatetime,'hh:mm')  ", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                                if (dtPunches.Rows.Count > 0)
                                {
                                    Zaltezo._7.AccessDataBase.InsertData("update Tran_Attendance set  ");

                                    string punchColumnsUpdate = "Update Tran_Attendance Set ";
                                    // allpunchs gets every punch, separated by spaces. Up to
                                    // sixteen punches each fill their own column; with more, the
                                    // first fifteen fill Punch1 to Punch15 and the last goes to
                                    // Punch16, so 18 punches store punches 1 to 15 and 18.
                                    for (int ss2 = 0; ss2 <= dtPunches.Rows.Count - 1; ss2++)
                                    {
                                        allpunchdate = allpunchdate + dtPunches.Rows[ss2]["punchdatetime1"].ToString() + " ";

                                        if (dtPunches.Rows.Count > 16)
                                        {
                                            if (ss2 < 15)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (ss2 + 1) + "='" + dtPunches.Rows[ss2]["punchdatetime1"].ToString() + "',";
                                            }
                                            else if (ss2 == 15)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (ss2 + 1) + "='" + dtPunches.Rows[dtPunches.Rows.Count - 1]["punchdatetime1"].ToString() + "',";
                                            }
                                        }
                                        else
                                        {
                                            if (ss2 < 16)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (ss2 + 1) + "='" + dtPunches.Rows[ss2]["punchdatetime1"].ToString() + "',";
                                            }
                                        }


                                    }

                                    // Drops the trailing comma left by the loop before adding the
                                    // row filter.
                                    String punchUpdate = punchColumnsUpdate.Remove(punchColumnsUpdate.Length - 1, 1) + "  where RowId=" + dtTran.Rows[a]["RowId"] + "";
                                    if (punchUpdate == null) punchUpdate = "";
                                    punchColumnsUpdate = punchUpdate;
                                    Zaltezo._7.AccessDataBase.InsertData(punchColumnsUpdate);
                                }
                            }
                        }
                        catch (Exception Ex)
                        {

                        }
                        #endregion

                        if (dtIn.Rows[0]["intime"] != DBNull.Value)
                        {
                            // The earliest in-machine punch becomes InShift1, with seconds, in
                            // yyyy-MM-dd HH:mm:ss form.
                            parsedTime = DateTime.Parse(dtIn.Rows[0]["intime"].ToString());
                            InShift1 = parsedTime.ToString("yyyy-MM-dd HH:mm:ss");

                            // With no out-machine punch, the in punch stands in, and the equality
                            // test below turns the day into a mis punch.
                            if (dtOut.Rows[0]["outtime"].ToString().Trim() == "")
                            {
                                dtOut.Rows[0]["outtime"] = dtIn.Rows[0]["intime"].ToString();
                            }
                            if (DateTime.Parse(dtIn.Rows[0]["intime"].ToString()) != DateTime.Parse(dtOut.Rows[0]["outtime"].ToString()))
                            {
                                parsedTime = DateTime.Parse(dtOut.Rows[0]["outtime"].ToString());
                                OutShift1 = parsedTime.ToString("yyyy-MM-dd HH:mm:ss");
                                TimeSpan InShiftTime = TimeSpan.Parse(InShift1.Substring(11, 5));
                                TimeSpan OutShiftTime = TimeSpan.Parse(OutShift1.Substring(11, 5));
                                // An out earlier in the day than the in, as with an overnight
                                // shift, is kept without the duplicate check.
                                if (OutShiftTime < InShiftTime)
                                {

                                }
                                else
                                {
                                    TimeSpan duplicateGap;
                                    Int32 inMinutes, gapMinutes, outMinutes;
                                    // DuplidatePunchMin may be written with ; or . between hours
                                    // and minutes. Both become :, so 0.05 parses as five minutes.
                                    String DuplidatePunchMinstr = dtEmpShift.Rows[0]["DuplidatePunchMin"].ToString().Replace(";", ":").Replace(".", ":");

                                    duplicateGap = TimeSpan.Parse(DuplidatePunchMinstr);
                                    gapMinutes = duplicateGap.Hours * 60 + duplicateGap.Minutes;
                                    inMinutes = InShiftTime.Hours * 60 + InShiftTime.Minutes;
                                    outMinutes = OutShiftTime.Hours * 60 + OutShiftTime.Minutes;
                                    // An out within the duplicate gap of the in is dropped. With a
                                    // gap of 5, an in at 09:00 and an out at 09:04 differ by 4, so
                                    // the day keeps only an in punch and Remark is Mis Punch.
                                    if (outMinutes - inMinutes <= gapMinutes)
                                    {
                                        OutShift1 = "null";
                                        Remark = "Mis Punch";
                                    }
                                }
                            }
                            else
                            {
                                // An in and out at the same instant also leave a single punch.
                                OutShift1 = "null";
                                Remark = "Mis Punch";
                            }
                        }

                        #region early ignore
                        try
                        {

                            // With Earlyignore 1, an in punch before the scheduled start is
                            // replaced by the start itself, so early arrival counts as zero.
                            if (earlyIgnore == "1" && dtIn.Rows[0]["intime"] != DBNull.Value)
                            {
                                if (DateTime.Parse(dtIn.Rows[0]["intime"].ToString()) < DateTime.Parse(InShift))
                                {
                                    InShift1 = InShift + ":00";

                                }
                            }
                        }
                        catch (Exception Ex)
                        {

                        }
                        #endregion
                        earlyIgnore = "";

                        // For RequiredPunch 0 or 1 the schedule fills gaps. No in punch gives the
                        // scheduled start and end. An in punch is paired with the scheduled end as
                        // final out; when it falls after that end, it becomes the out and the
                        // scheduled start the in. A real out punch then stays only in out1.
                        if (dtEmpShift.Rows[0]["Requiredpunch"].ToString().Trim().Equals("0") || dtEmpShift.Rows[0]["Requiredpunch"].ToString().Trim().Equals("1"))
                        {
                            if (InShift1 == "null")
                            {
                                InShift1 = InShift;
                                OutShift2 = OutShift;
                            }

                            if (InShift1 != "null" && OutShift2 == "null")
                            {
                                if (DateTime.Parse(InShift1) > DateTime.Parse(OutShift))
                                {
                                    OutShift2 = InShift1;
                                    InShift1 = InShift;
                                }
                                else
                                {
                                    OutShift2 = OutShift;
                                }
                            }
                        }

                        // When no final out was set above, the out found moves into OutShift2, the
                        // final out that the steps below use.
                        if (OutShift2 == "null" && OutShift1 != "null" && InShift2 == "null")
                        {
                            OutShift2 = OutShift1;
                            OutShift1 = "null";
                        }
                        #endregion

                        int breakBeginMinutes;
                        int breakEndMinutes;
                        int breakMinutes;
                        int LunchMinutes;
                        TimeSpan breakBegin;
                        TimeSpan breakEnd;
                        String workHrCalc = "";
                        String duplicatePunchMin = "";

                        query1 = "";

                        breakBeginMinutes = 0;
                        breakEndMinutes = 0;
                        breakMinutes = 0;
                        LunchMinutes = 0;
                        // Auto-shift employees take WorkHrCalc, DuplidatePunchMin and lunchdeduct
                        // from the day's chosen shift. Others take the first two from their own
                        // shift and lunchdeduct from the day's shift row.
                        if (dtEmpShift.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            if (dtShiftCalc.Rows.Count > 0)
                            {
                                workHrCalc = dtShiftCalc.Rows[0]["WorkHrCalc"].ToString();
                                try
                                {
                                    // lunchdeduct is written into dtEmpShift.Rows[0], so the value
                                    // stays for later days until another day overwrites it.
                                    dtEmpShift.Rows[0]["lunchdeduct"] = dtShiftCalc.Rows[0]["lunchdeduct"].ToString();
                                }
                                catch (Exception Ex)
                                {

                                }
                                duplicatePunchMin = dtShiftCalc.Rows[0]["DuplidatePunchMin"].ToString();
                                MINPUNCH = dtShiftCalc.Rows[0]["DuplidatePunchMin"].ToString();
                            }
                        }
                        else
                        {
                            try
                            {
                                dtEmpShift.Rows[0]["lunchdeduct"] = dtShiftCalc.Rows[0]["lunchdeduct"].ToString();
                            }
                            catch (Exception Ex)
                            {

                            }

                            workHrCalc = dtEmpShift.Rows[0]["WorkHrCalc"].ToString();
                            duplicatePunchMin = dtEmpShift.Rows[0]["DuplidatePunchMin"].ToString();
                            MINPUNCH = dtEmpShift.Rows[0]["DuplidatePunchMin"].ToString();
                        }

                        try
                        {
                            // With lunch deduction enabled and method 3, the scheduled break is
                            // written as the break punches. breakMinutes, the break length in minutes
                            // (13:00 to 14:00 gives 60), is stored in mGatePass.
                            if (dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() != "1" && dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {
                                // Stored break times like 13.00 are turned into 13:00 so
                                // DateTime.Parse accepts them.
                                parsedTime = DateTime.Parse(shiftRows[0]["Break1Begun"].ToString().Replace(".", ":"));
                                breakBegin = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                parsedTime = DateTime.Parse(shiftRows[0]["Break1End"].ToString().Replace(".", ":"));
                                breakEnd = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                breakBeginMinutes = breakBegin.Hours * 60 + breakBegin.Minutes;
                                breakEndMinutes = breakEnd.Hours * 60 + breakEnd.Minutes;
                                breakMinutes = breakEndMinutes - breakBeginMinutes;
                                try
                                {
                                    // Break1in gets attDate in invariant MM/dd/yyyy form with the
                                    // break time, as a # date literal. Both updates store
                                    // breakMinutes in mGatePass.
                                    String updateSql = "Update Tran_Attendance Set Break1Shiftin=#" + shiftRows[0]["Break1Begun"].ToString() + "#,Break1in=#" + attDate.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + shiftRows[0]["Break1Begun"].ToString().Replace(".", ":") + "# ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[a]["RowId"];
                                    if (updateSql == null) updateSql = "";
                                    Zaltezo._7.AccessDataBase.InsertData(updateSql);
                                    updateSql = "Update Tran_Attendance Set Break1Shiftout=#" + shiftRows[0]["Break1End"].ToString() + "#,Break1Out=#" + attDate.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + shiftRows[0]["Break1End"].ToString().Replace(".", ":") + "# , mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[a]["RowId"];
                                    if (updateSql == null) updateSql = "";
                                    Zaltezo._7.AccessDataBase.InsertData(updateSql);
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch (Exception Ex)
                        {

                        }

                        try
                        {
                            // Runs for every non-empty lunchdeduct except 0. Together with the
                            // block above, the scheduled break is written for any non-empty
                            // setting, and breakMinutes is left set for the method 3 deduction. A
                            // break that crosses midnight gives a negative breakMinutes, which
                            // that deduction skips.
                            if (dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() != "0" && dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {
                                parsedTime = DateTime.Parse(shiftRows[0]["Break1Begun"].ToString().Replace(".", ":"));
                                breakBegin = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                parsedTime = DateTime.Parse(shiftRows[0]["Break1End"].ToString().Replace(".", ":"));
                                breakEnd = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                breakBeginMinutes = breakBegin.Hours * 60 + breakBegin.Minutes;
                                breakEndMinutes = breakEnd.Hours * 60 + breakEnd.Minutes;
                                breakMinutes = breakEndMinutes - breakBeginMinutes;
                                try
                                {
                                    String updateSql = "Update Tran_Attendance Set Break1Shiftin=#" + shiftRows[0]["Break1Begun"].ToString() + "#,Break1in=#" + attDate.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + shiftRows[0]["Break1Begun"].ToString().Replace(".", ":") + "# ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[a]["RowId"];
                                    if (updateSql == null) updateSql = "";
                                    Zaltezo._7.AccessDataBase.InsertData(updateSql);
                                    updateSql = "Update Tran_Attendance Set Break1Shiftout=#" + shiftRows[0]["Break1End"].ToString() + "#,Break1Out=#" + attDate.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + shiftRows[0]["Break1End"].ToString().Replace(".", ":") + "# , mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[a]["RowId"];
                                    if (updateSql == null) updateSql = "";
                                    Zaltezo._7.AccessDataBase.InsertData(updateSql);
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch (Exception Ex)
                        {

                        }

                        // Method 1 sums the time between pairs of punches across the whole window.
                        if (workHrCalc == "1")
                        {
                            #region HW1 complete 24 hour in out consider to first in 

                            long pairedMinutes = 0;

                            String punchWindow = "   punchdatetime Between  DateSerial(" + InShiftDateMin.Year + ", " + InShiftDateMin.Month + ", " + InShiftDateMin.Day + ") + TimeSerial(" + InShiftDateMin.Hour + ", " + InShiftDateMin.Minute + ", 0)  and DateSerial(" + OutShiftDateMax.Year + ", " + OutShiftDateMax.Month + ", " + OutShiftDateMax.Day + ") +TimeSerial(" + OutShiftDateMax.Hour + ", " + OutShiftDateMax.Minute + ", 0)";

                            // Distinct punches formatted to the minute. As yyyy-MM-dd HH:mm text,
                            // their order is also time order, even across midnight.
                            DataTable dt = GetDataTable("select  Distinct   format(punchdatetime,'" + dateTimeFormat + "') as  punchdatetime   from Tran_MachineRawPunch where cardno =? and  " + punchWindow + "  " + PrevOutFilter + "  order by  format(punchdatetime,'" + dateTimeFormat + "') ", con, dtEmpShift.Rows[0]["CardNo"].ToString());
                            if (dt.Rows.Count > 0)
                            {
                                try
                                {
                                    if (dt.Rows.Count >= 2)
                                    {
                                        // Removes the later punch of consecutive punches less than
                                        // DuplidatePunchMin apart. The gap is taken from minutes
                                        // after midnight, so a pair straddling midnight gives a
                                        // negative gap and both punches stay. The loop bound is
                                        // read on each pass, so removals shorten it.
                                        for (int ss1 = 0; ss1 < dt.Rows.Count - 1; ss1++)
                                        {
                                            try
                                            {
                                                int gapMinutes, firstMinutes, nextMinutes;

                                                String duplicateText = "";
                                                TimeSpan firstTime, nextTime, duplicateGap;

                                                try
                                                {
                                                    // Falls back to one minute only when the column read
                                                    // itself fails.
                                                    duplicateText = dtEmpShift.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":");
                                                }
                                                catch (Exception Ex)
                                                {
                                                    duplicateText = "00:01";
                                                }

                                                parsedTime = DateTime.Parse(dt.Rows[ss1]["punchdatetime"].ToString());
                                                firstTime = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                                parsedTime = DateTime.Parse(dt.Rows[ss1 + 1]["punchdatetime"].ToString());
                                                nextTime = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                                duplicateGap = TimeSpan.Parse(duplicateText);

                                                gapMinutes = duplicateGap.Hours * 60 + duplicateGap.Minutes;
                                                firstMinutes = firstTime.Hours * 60 + firstTime.Minutes;
                                                nextMinutes = nextTime.Hours * 60 + nextTime.Minutes;
                                                if ((nextMinutes - firstMinutes) < gapMinutes && (nextMinutes - firstMinutes) > 0)
                                                {
                                                    DataRow duplicateRow = dt.Rows[ss1 + 1];
                                                    dt.Rows.Remove(duplicateRow);
                                                    dt.AcceptChanges();
                                                }
                                            }
                                            catch (Exception Ex)
                                            {
                                            }
                                        }

                                        // Pairs punches 1-2, 3-4 and so on, and adds each pair's
                                        // minutes: 09:00, 13:00, 14:00 and 18:00 give 240 plus
                                        // 240, 480. An odd last punch is left unpaired. A pair
                                        // still inside the duplicate gap moves the pairing on by
                                        // one punch.
                                        for (int z = 0; z < dt.Rows.Count - 1; z = z + 2)
                                        {
                                            int gapMinutes, firstMinutes, nextMinutes;
                                            String duplicateText = duplicatePunchMin.ToString().Replace(".", ":");
                                            parsedTime = DateTime.Parse(dt.Rows[z]["punchdatetime"].ToString());
                                            TimeSpan firstTime = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                            parsedTime = DateTime.Parse(dt.Rows[z + 1]["punchdatetime"].ToString());
                                            TimeSpan nextTime = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                            TimeSpan duplicateGap = TimeSpan.Parse(duplicateText);
                                            gapMinutes = duplicateGap.Hours * 60 + duplicateGap.Minutes;
                                            firstMinutes = firstTime.Hours * 60 + firstTime.Minutes;
                                            nextMinutes = nextTime.Hours * 60 + nextTime.Minutes;
                                            bool shortPair = (nextMinutes - firstMinutes) < gapMinutes && (nextMinutes - firstMinutes) > 0;
                                            String pairFormat = shortPair ? "yyyy-MM-dd HH:mm:ss" : dateTimeFormat;
                                            pairedMinutes = pairedMinutes + DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(DateTime.Parse(dt.Rows[z]["punchdatetime"].ToString()).ToString(pairFormat)), DateTime.Parse(DateTime.Parse(dt.Rows[z + 1]["punchdatetime"].ToString()).ToString(pairFormat)), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (z % 2 == 0 && z <= 14)
                                            {
                                                int nextIndex = (shortPair && z >= 12) ? z + 2 : z + 1;
                                                // Writes each pair to its Punch columns, up to
                                                // Punch16.
                                                Zaltezo._7.AccessDataBase.InsertData("Update Tran_Attendance Set Punch" + (z + 1) + "='" + DateTime.Parse(dt.Rows[z]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "', Punch" + (z + 2) + "='" + DateTime.Parse(dt.Rows[nextIndex]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[a]["RowId"]);
                                            }
                                            if (shortPair)
                                            {
                                                z = z + 1;
                                            }
                                        }
                                    }
                                }
                                catch (Exception Ex)
                                {

                                }
                                // A lone punch is stored in Punch1 and adds no hours.
                                if (dt.Rows.Count == 1)
                                {
                                    Zaltezo._7.AccessDataBase.InsertData("Update Tran_Attendance Set Punch1='" + DateTime.Parse(dt.Rows[0]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[a]["RowId"]);
                                }
                            }
                            // LunchMinutes is still 0 here, so method 1 hours are the paired total
                            // alone.
                            Hoursworked = pairedMinutes;
                            Hoursworked = Hoursworked + LunchMinutes;
                            #endregion
                        }

                        // Method 3 takes the time from in to final out and deducts a break:
                        // breakMinutes when lunchdeduct is 0 or 1, otherwise the widened lunch
                        // window.
                        if (workHrCalc == "3")
                        {
                            if (dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() != "" && dtEmpShift.Rows[0]["WorkHRCalc"].ToString().Trim() == "3")
                            {
                                try
                                {
                                    DataTable dtLunch = null;
                                    string LunchIn = "";
                                    string LunchOut = "";
                                    if (dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() != "" && dtEmpShift.Rows[0]["WorkHRCalc"].ToString().Trim() == "3")
                                    {
                                        // Earliest and latest punch inside the widened lunch
                                        // window, after the previous-out filter.
                                        String lunchQuery = "select min(punchdatetime) as intime, max(punchdatetime) as outtime from Tran_MachineRawPunch where cardno =? and cdate(punchdatetime) Between  cdate('" + LunchShiftDateMin.ToString(Database.dateformatwithtimenew) + "') and  cdate('" + LunchShiftDateMax.ToString(Database.dateformatwithtimenew) + "')  " + PrevOutFilter;
                                        if (lunchQuery == null) lunchQuery = "";
                                        dtLunch = GetDataTable(lunchQuery, con, dtEmpShift.Rows[0]["CardNo"].ToString());
                                    }
                                    if (dtLunch.Rows[0]["intime"] != DBNull.Value)
                                    {
                                        parsedTime = DateTime.Parse(dtLunch.Rows[0]["intime"].ToString());
                                        TimeSpan LunchInTime = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                        parsedTime = DateTime.Parse(dtLunch.Rows[0]["outtime"].ToString());
                                        TimeSpan LunchOutTime = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                        LunchIn = Convert.ToDateTime(dtLunch.Rows[0]["intime"]).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                        LunchOut = Convert.ToDateTime(dtLunch.Rows[0]["outtime"]).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                        // A single lunch punch records only its time, and the
                                        // deduction keeps the scheduled length in breakMinutes.
                                        if (LunchIn.Trim() == LunchOut.Trim())
                                        {
                                            String updateSql = "Update Tran_Attendance Set Break1Shiftin=#" + LunchIn + "#,Break1in='" + attDate.Date.ToString(dateFormat) + " " + shiftRows[0]["Break1Begun"].ToString().Replace(".", ":") + "' ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[a]["RowId"];
                                            Zaltezo._7.AccessDataBase.InsertData(updateSql);
                                        }
                                        else
                                        {
                                            // Two lunch punches give the actual break length,
                                            // which replaces breakMinutes. For example, 13:05 to 13:50
                                            // gives 45.
                                            TimeSpan LunchSpan = LunchOutTime.Subtract(LunchInTime);
                                            breakMinutes = LunchSpan.Hours * 60 + LunchSpan.Minutes;
                                            String updateSql = "Update Tran_Attendance Set Break1Shiftin=#" + LunchIn + "#,Break1in='" + attDate.Date.ToString(dateFormat) + " " + shiftRows[0]["Break1Begun"].ToString().Replace(".", ":") + "' ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[a]["RowId"];
                                            Zaltezo._7.AccessDataBase.InsertData(updateSql);
                                            updateSql = "Update Tran_Attendance Set Break1Shiftout=#" + LunchOut + "#,Break1Out='" + attDate.Date.ToString(dateFormat) + " " + shiftRows[0]["Break1End"].ToString().Replace(".", ":") + "' , mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[a]["RowId"];
                                            Zaltezo._7.AccessDataBase.InsertData(updateSql);
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                            if (OutShift2 != "null")
                            {
                                try
                                {
                                    // DateDiff in minutes counts minute boundaries crossed and
                                    // ignores seconds, so 08:59:59 to 18:00:00 gives 541.
                                    Hoursworked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift1), DateTime.Parse(OutShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                }

                                catch (Exception Ex)
                                {

                                }
                            }
                            if ((dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() == "0" || dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() == "1") && dtEmpShift.Rows[0]["lunchdeduct"].ToString().Trim() != "" && dtEmpShift.Rows[0]["WorkHRCalc"].ToString().Trim() == "3")
                            {
                                // With lunchdeduct 0 or 1 breakMinutes is deducted: the scheduled
                                // break, or with 1 the lunch taken between two lunch punches. The
                                // break is deducted only when it is positive and shorter than
                                // the time worked, so hours worked never go negative from this
                                // step.
                                if (Hoursworked > breakMinutes)
                                {
                                    if (breakMinutes > 0)
                                    {
                                        Hoursworked = Hoursworked - breakMinutes;
                                    }
                                }
                            }
                            else
                            {
                                // Otherwise the deduction is the widened lunch window. A 13:00 to
                                // 14:00 break with 00:15 allowed on each side deducts 90 minutes,
                                // and only when hours worked exceed it.
                                parsedTime = DateTime.Parse(LunchInShift);
                                breakBegin = TimeSpan.Parse(parsedTime.ToString("HH:mm"));
                                parsedTime = DateTime.Parse(LunchOutShift);
                                breakEnd = TimeSpan.Parse(parsedTime.ToString("HH:mm"));
                                TimeSpan breakSpan = breakEnd.Subtract(breakBegin);
                                LunchMinutes = breakSpan.Hours * 60 + breakSpan.Minutes;
                                if (Hoursworked > LunchMinutes)
                                {
                                    if (LunchMinutes > 0)
                                    {
                                        Hoursworked = Hoursworked - LunchMinutes;
                                    }
                                }
                            }
                        }
                        #region HW2
                        // Method 2 is plain in to final out, with no break deduction. Any
                        // WorkHrCalc other than 1, 2 or 3 leaves Hoursworked at 0.
                        if (workHrCalc == "2")
                        {
                            if (OutShift2 != "null")
                            {
                                try
                                {
                                    Hoursworked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift1), DateTime.Parse(OutShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                }
                                catch (Exception Ex)
                                {

                                }
                            }
                        }
                        #endregion
                        #region HW
                        if (InShift1 != "null")
                        {
                            // A day with only an in punch is provisionally present. InDiff is
                            // positive when the punch is before the scheduled start. A later punch
                            // counts as late only beyond the LateHour grace: with a 09:00 start,
                            // an in at 09:20 and LateHour 00:10, LateComing is 20.
                            if (InShift1 != "null" && OutShift2 == "null")
                            {
                                EarlyComing = 0;
                                EarlyGoing = 0;
                                dayStatus = "P";
                                PresentValue = 1;
                                AbsentValue = 0;
                                long InDiff = 0;
                                long OutDiff = 0;
                                if (shiftAttended != "IGN" || shiftAttended != "OFF")
                                {
                                    InDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift1), DateTime.Parse(InShift), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    try
                                    {
                                        OutDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift2), DateTime.Parse(OutShift), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    }
                                    catch
                                    {

                                    }
                                    if (InDiff > 0)
                                    {
                                        EarlyComing = InDiff;
                                    }
                                    else if (Math.Abs(InDiff) > TelreVo.CommonFunctions.GetTotMin(dtEmpShift.Rows[0]["LateHour"].ToString()))
                                    {
                                        LateComing = Math.Abs(InDiff);
                                    }
                                    if (OutDiff > 0)
                                    {
                                        EarlyGoing = OutDiff;
                                    }
                                }
                            }
                            // With both punches, a positive InDiff is early arrival, and a
                            // positive OutDiff is the minutes left before the scheduled end,
                            // counted only beyond the EarlyHour grace. An 18:00 end, an out at
                            // 17:40 and EarlyHour 00:10 give EarlyGoing 20.
                            if (OutShift2 != "null" && InShift1 != "null")
                            {
                                long InDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift1), DateTime.Parse(InShift), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                long OutDiff = 0;
                                try
                                {
                                    OutDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift2), DateTime.Parse(OutShift), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                }
                                catch
                                {

                                }
                                if (InDiff > 0)
                                {
                                    EarlyComing = InDiff;
                                }
                                if (OutDiff > TelreVo.CommonFunctions.GetTotMin(dtEmpShift.Rows[0]["EarlyHour"].ToString()))
                                {
                                    EarlyGoing = OutDiff;
                                }
                                if (InShift2 != "null")
                                {
                                    TotalLunchTime = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift1), DateTime.Parse(InShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    if (TotalLunchTime < DefaultLunchdeduct)
                                    {
                                        TotalLunchTime = DefaultLunchdeduct;
                                    }
                                    Hoursworked = Hoursworked - TotalLunchTime;
                                }
                            }
                            try
                            {
                                // Status thresholds come from the policy in H.MM text and are
                                // turned into minutes once . becomes :.
                                string PresentDurationText = dtEmpShift.Rows[0]["PresentDuration"].ToString();
                                string HalfDayWorkText = dtEmpShift.Rows[0]["HalfDayWorkHour"].ToString();
                                string HalfDayAbsentText = dtEmpShift.Rows[0]["HalfDayAbsentHour"].ToString();
                                HalfDayWorkText = HalfDayAbsentText;
                                HalfDayWorkText = HalfDayWorkText.Replace(".", ":");
                                HalfDayAbsentText = HalfDayAbsentText.Replace(".", ":");
                                PresentDurationText = PresentDurationText.Replace(".", ":");
                                TimeSpan HalfDayWorkSpan = TimeSpan.Parse(HalfDayWorkText);
                                int HalfDayAbsentMin = 0;
                                TimeSpan HalfDayAbsentSpan = TimeSpan.Parse(HalfDayAbsentText);
                                HalfDayAbsentMin = HalfDayAbsentSpan.Hours * 60 + HalfDayAbsentSpan.Minutes;
                                int HalfDayWorkMin = HalfDayWorkSpan.Hours * 60 + HalfDayWorkSpan.Minutes;
                                TimeSpan PresentDurationSpan = TimeSpan.Parse(PresentDurationText);
                                int PresentDurationMin = PresentDurationSpan.Hours * 60 + PresentDurationSpan.Minutes;
                                // half_Hours_work keeps the full PresentDuration in minutes,
                                // before any halving, for the loss step near the end of the day.
                                half_Hours_work = PresentDurationMin;
                                try
                                {
                                    // Half days, which GenerateDutyRegisterforMonthfast marks,
                                    // halve both thresholds, so 480 becomes 240.
                                    if (dtTran.Rows[a]["ShiftType"].ToString().Trim() == "Half")
                                    {
                                        PresentDurationMin = PresentDurationMin / 2;
                                        if (PresentDurationMin < 0)
                                        {
                                            PresentDurationMin = 0;
                                        }
                                        HalfDayWorkMin = HalfDayWorkMin / 2;
                                        if (HalfDayWorkMin < 0)
                                        {
                                            HalfDayWorkMin = 0;
                                        }
                                    }
                                }
                                catch (Exception Ex)
                                {

                                }
                                // The tests run in order, and later ones override. With
                                // PresentDuration 08:00 and HalfDayAbsentHour 04:00, 500 minutes
                                // gives P, 300 gives P/2 and 200 gives A. Exactly 480 passes the
                                // first test and then the second, ending as P/2. OFF days skip all
                                // four.
                                if (Hoursworked >= PresentDurationMin && shiftAttended != "OFF")
                                {
                                    dayStatus = "P";
                                    PresentValue = 1;
                                    AbsentValue = 0;
                                }
                                if (Hoursworked <= PresentDurationMin && PresentDurationMin >= HalfDayWorkMin && HalfDayWorkMin >= 0 && shiftAttended != "OFF")
                                {
                                    dayStatus = "P/2";
                                    PresentValue = 0.5;
                                    AbsentValue = 0.5;
                                }
                                if (Hoursworked < HalfDayWorkMin && shiftAttended != "OFF")
                                {
                                    dayStatus = "A";
                                    PresentValue = 0;
                                    AbsentValue = 1;
                                }
                                if (Hoursworked < HalfDayAbsentMin && shiftAttended != "OFF")
                                {
                                    dayStatus = "A";
                                    PresentValue = 0;
                                    AbsentValue = 1;
                                }
                                // An absent day drops any remark set so far, such as Mis Punch.
                                if (dayStatus == "A")
                                {
                                    Remark = "";
                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                            if (InShift1 != "null" && OutShift2 == "null")
                            {
                                // absentonsinglePunch decides a lone-punch day: 1 makes it absent,
                                // 2 half present, and anything else present with remark MIS. Late
                                // and early are then recomputed from the in punch unless the shift
                                // is IGN.
                                if (dtEmpShift.Rows[0]["absentonsinglePunch"].ToString() == "1")
                                {
                                    PresentValue = 0;
                                    AbsentValue = 1;
                                    dayStatus = "A";
                                    Remark = "Absent Due to Single Punch";
                                    singlePunchFlag = 1;
                                    LateComing = 0;
                                }
                                else if (dtEmpShift.Rows[0]["absentonsinglePunch"].ToString() == "2")
                                {
                                    PresentValue = 0.5;
                                    singlePunchFlag = 1;
                                    AbsentValue = 0.5;
                                    dayStatus = "P/2";
                                    LateComing = 0;
                                    Remark = "Halfday Due to Single Punch";
                                }
                                else
                                {
                                    EarlyComing = 0;
                                    dayStatus = "P";
                                    Remark = "MIS";
                                    PresentValue = 1;
                                    AbsentValue = 0;
                                }
                                long SingleDiff = 0;
                                if (shiftAttended != "IGN")
                                {
                                    SingleDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift1), DateTime.Parse(InShift), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    if (SingleDiff > 0)
                                    {
                                        EarlyComing = SingleDiff;
                                    }
                                    else if (Math.Abs(SingleDiff) > TelreVo.CommonFunctions.GetTotMin(dtEmpShift.Rows[0]["LateHour"].ToString()))
                                    {
                                        LateComing = Math.Abs(SingleDiff);
                                    }
                                }
                            }
                            else
                            {
                                if (OutShift2 != "null" && InShift1 != "null")
                                {
                                    if (InShift2 != "null")
                                    {
                                        TotalLunchTime = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift1), DateTime.Parse(InShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (TotalLunchTime < DefaultLunchdeduct)
                                        {
                                            TotalLunchTime = DefaultLunchdeduct;
                                        }
                                    }
                                }
                                // Non-IGN days that reach the full PresentDuration get status P,
                                // with late, early, lunch and overtime figures worked out. Shorter
                                // days keep the status from the thresholds above.
                                if (shiftAttended != "IGN")
                                {
                                    if (Hoursworked >= TelreVo.CommonFunctions.GetTotMin(dtEmpShift.Rows[0]["PresentDuration"].ToString()))
                                    {
                                        if (InShift2 != "null" && OutShift1 != "null" && LunchInShift != "null")
                                        {
                                            LunchEarly = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift1), DateTime.Parse(LunchInShift), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (LunchEarly > 0)
                                            {
                                                LocLevLateGoing = LunchEarly;
                                            }
                                            LunchLate = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(LunchOutShift), DateTime.Parse(InShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (LunchLate > 0)
                                            {
                                                LocLevEarlyComing = LunchLate;
                                            }
                                            if (TotalLunchTime > ExcLunchworkDuration)
                                            {
                                                LocExcLunchworkDuration = TotalLunchTime - ExcLunchworkDuration;
                                            }
                                        }

                                        // A positive value is early arrival; a negative value
                                        // beyond the LateHour grace is late arrival.
                                        LocEarlyComing = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift1), DateTime.Parse(InShift), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (LocEarlyComing > 0)
                                        {
                                            EarlyComing = LocEarlyComing;
                                        }
                                        else if (Math.Abs(LocEarlyComing) > TelreVo.CommonFunctions.GetTotMin(dtEmpShift.Rows[0]["latehour"].ToString()))
                                        {
                                            LateComing = Math.Abs(LocEarlyComing);
                                        }

                                        // Minutes from the scheduled end to the actual out. A
                                        // negative value means leaving early, which counts beyond
                                        // the EarlyHour grace.
                                        LocLateGoing = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift), DateTime.Parse(OutShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (LocLateGoing < 0 && (Math.Abs(LocLateGoing) > TelreVo.CommonFunctions.GetTotMin(dtEmpShift.Rows[0]["EarlyHour"].ToString())))
                                        {
                                            EarlyGoing = Math.Abs(LocLateGoing);
                                        }
                                        dayStatus = "P";
                                        PresentValue = 1;
                                        // The shortfall is the scheduled span, less hours worked,
                                        // less the lunch window's length.
                                        LocOutWorkDuration = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift), DateTime.Parse(OutShift), FirstDayOfWeek.System, FirstWeekOfYear.System) - Hoursworked;
                                        if (LunchInShift != "null")
                                        {
                                            LocOutWorkDuration = LocOutWorkDuration - DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(LunchInShift), DateTime.Parse(LunchOutShift), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        }
                                        if (LocOutWorkDuration > 0)
                                        {
                                            // With HalfDay enabled, hours at or below
                                            // HalfDayWorkHour plus a shortfall above
                                            // HalfDayAbsentHour mark the day HLF, half present and
                                            // half absent, and clear early going.
                                            if (dtEmpShift.Rows[0]["HalfDay"].ToString().Trim().ToUpper().Equals("TRUE") && Hoursworked <= TelreVo.CommonFunctions.GetTotMin(dtEmpShift.Rows[0]["HalfDayWorkHour"].ToString()) && LocOutWorkDuration > TelreVo.CommonFunctions.GetTotMin(dtEmpShift.Rows[0]["HalfDayAbsentHour"].ToString()))
                                            {
                                                dayStatus = "HLF";
                                                PresentValue = 0.5;
                                                AbsentValue = 0.5;
                                                EarlyGoing = 0;
                                                LocLunchWorkDurationloss = 0;
                                            }
                                        }

                                        if (dtEmpShift.Rows[0]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            // Formula 1 is the minutes after the scheduled end.
                                            // Formula 2 is hours worked beyond the scheduled
                                            // length, floored at 0. Formula 3 is early arrival
                                            // plus the minutes after the end, less excess lunch.
                                            // Any negative result becomes 0.
                                            if (dtEmpShift.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                                            {
                                                OT = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift), DateTime.Parse(OutShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);

                                            }
                                            else if (dtEmpShift.Rows[0]["otFormula"].ToString().Trim().Equals("2"))
                                            {
                                                OT = Hoursworked - Min_Work_Hour_list;
                                                if (OT < 0)
                                                {
                                                    OT = 0;
                                                }
                                            }
                                            else if (dtEmpShift.Rows[0]["otFormula"].ToString().Trim().Equals("3"))
                                            {
                                                OT = EarlyComing + DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift), DateTime.Parse(OutShift2), FirstDayOfWeek.System, FirstWeekOfYear.System) - LocExcLunchworkDuration;
                                            }
                                            if (OT < 0)
                                            {
                                                OT = 0;
                                            }
                                            // LocOtHours is the overtime amount, minutes times
                                            // otrate per hour, so 90 minutes at a rate of 120
                                            // gives 180.
                                            LocOtHours = double.Parse(OT.ToString()) * (double.Parse(dtEmpShift.Rows[0]["otrate"].ToString()) / 60);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        InTimeDefault = "";
                        OutTimeDefault = "";
                        LunchInDefault = "";
                        LunchOutDefault = "";
                        // Scheduled in, out and lunch texts become the row's defaults; OFF days
                        // get the text null instead.
                        if (shiftAttended.Trim() != "OFF")
                        {
                            parsedTime = DateTime.Parse(InShift);
                            InTimeDefault = parsedTime.ToString(dateTimeFormat);

                            parsedTime = DateTime.Parse(OutShift);
                            OutTimeDefault = parsedTime.ToString(dateTimeFormat);

                            parsedTime = DateTime.Parse(LunchInShift);
                            LunchInDefault = parsedTime.ToString(dateTimeFormat);

                            // LunchOutDefault keeps LunchOutShift's own format, while the other
                            // defaults are reformatted with dateTimeFormat.
                            LunchOutDefault = LunchOutShift;
                            InTimeDefault = "'" + InTimeDefault + "'";
                            OutTimeDefault = "'" + OutTimeDefault + "'";
                            LunchInDefault = "'" + LunchInDefault + "'";
                            LunchOutDefault = "'" + LunchOutDefault + "'";
                        }
                        else
                        {
                            InTimeDefault = "null";
                            OutTimeDefault = "null";
                            LunchInDefault = "null";
                            LunchOutDefault = "null";
                        }

                        InPunchText = "";
                        OutPunchText = "";

                        // InPunchText and OutPunchText are the final in and out in dateTimeFormat,
                        // quoted, or the text null.
                        if (InShift1 != "null")
                        {
                            parsedTime = DateTime.Parse(InShift1);
                            InPunchText = parsedTime.ToString(dateTimeFormat);

                            InPunchText = "'" + InPunchText + "'";
                        }
                        else
                        {
                            InPunchText = "null";
                        }
                        if (OutShift2 != "null")
                        {
                            parsedTime = DateTime.Parse(OutShift2);
                            OutPunchText = parsedTime.ToString(dateTimeFormat);

                            OutPunchText = "'" + OutPunchText + "'";
                        }
                        else
                        {
                            OutPunchText = "null";
                        }

                        // A real out-1 time is longer than five characters; anything else becomes
                        // null.
                        if (OutShift1.Length > 5)
                        {
                            OutShift1 = "'" + OutShift1 + "'";
                        }
                        else
                        {
                            OutShift1 = "null";
                        }
                        // A day with no leave, present, holiday or week-off value at this point is
                        // fully absent.
                        if (LeaveValue == 0 && PresentValue == 0 && HolidaysValue == 0 && Wo_Value == 0)
                        {
                            AbsentValue = 1;
                        }
                        // The provisional loss adds late, early and both lunch deviations; the end
                        // of the day replaces it.
                        LocLunchWorkDurationloss = LateComing + EarlyGoing + LocLevEarlyComing + LocLevLateGoing;

                        // The time texts are quoted here, and every later parse strips the quotes
                        // again with Replace.
                        if (InShift != "null")
                        {
                            InShift = "'" + InShift + "'";
                        }
                        if (OutShift != "null")
                        {
                            OutShift = "'" + OutShift + "'";
                        }
                        if (LunchInShift != "null")
                        {
                            LunchInShift = "'" + LunchInShift + "'";
                        }
                        if (LunchOutShift != "null")
                        {
                            LunchOutShift = "'" + LunchOutShift + "'";
                        }
                        if (InShift1 != "null")
                        {
                            InShift1 = "'" + InShift1 + "'";
                        }
                        if (OutShift1 != "null")
                        {
                            OutShift1 = "'" + OutShift1 + "'";
                        }
                        if (InShift2 != "null")
                        {
                            InShift2 = "'" + InShift2 + "'";
                        }
                        if (OutShift2 != "null")
                        {
                            OutShift2 = "'" + OutShift2 + "'";
                        }

                        // Late arrival is recomputed from times of day: minutes after the
                        // scheduled start count only beyond LateHour, otherwise 0. With a 09:00
                        // start and LateHour 00:10, an in at 09:07 gives 0 and an in at 09:25
                        // gives 25.
                        if (InShift1 != "null")
                        {
                            try
                            {
                                parsedTime = DateTime.Parse(InShift.Replace("'", ""));
                                string ShiftInTime = parsedTime.ToString("HH:mm");
                                parsedTime = DateTime.Parse(InShift1.Replace("'", ""));
                                string PunchInTime = parsedTime.ToString("HH:mm");
                                string LateHourText = dtEmpShift.Rows[0]["LateHour"].ToString().Replace(".", ":");
                                string EarlyHourText = dtEmpShift.Rows[0]["EarlyHour"].ToString().Replace(".", ":");
                                TimeSpan LateHourSpan = TimeSpan.Parse(LateHourText);
                                TimeSpan EarlyHourSpan = TimeSpan.Parse(EarlyHourText);
                                TimeSpan LateSpan = TimeSpan.Parse(PunchInTime).Subtract(TimeSpan.Parse(ShiftInTime));
                                if (TimeSpan.Parse(PunchInTime) > TimeSpan.Parse(ShiftInTime))
                                {
                                    LateComing = LateSpan.Hours * 60 + LateSpan.Minutes;
                                }
                                if (Convert.ToInt32(LateComing) > LateHourSpan.Minutes + LateHourSpan.Hours * 60)
                                {
                                    LateComing = LateSpan.Hours * 60 + LateSpan.Minutes;
                                }
                                else
                                {
                                    LateComing = 0;
                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                        }

                        // OFF days are week offs, with every minute worked counted as overtime and
                        // overstay; a punch makes the status POW.
                        if (shiftAttended.Trim() == "OFF")
                        {
                            LateComing = 0;
                            EarlyGoing = 0;
                            AbsentValue = 1;
                            PresentValue = 0;
                            Wo_Value = 1;
                            OT = Hoursworked;
                            OtOutface = Hoursworked;

                            dayStatus = "WO";
                            Remark = "Week OFF";
                            if (InShift1 != "null")
                            {
                                dayStatus = "POW";
                            }
                        }


                        // Holiday_Value comes from the row stored at generation. Any value other
                        // than 0 makes the day a holiday and takes the stored remark.
                        if (dtTran.Rows[a]["Holiday_Value"].ToString() != "0")
                        {
                            Remark = dtTran.Rows[a]["Remark"].ToString();
                            isHoliday = true;
                        }
                        else
                        {
                            isHoliday = false;
                        }

                        if (isHoliday)
                        {
                            HolidaysValue = 1;
                            AbsentValue = 0;
                            dayStatus = "HLD";
                            Remark = dtTran.Rows[a]["remark"].ToString();
                            // Working on a holiday gives POH, with hours from in to final out.
                            if (InShift1 != "null")
                            {
                                HolidaysValue = 1;
                                PresentValue = 0;
                                AbsentValue = 0;
                                dayStatus = "POH";
                                Remark = "POH";
                                if (OutShift2 != "null")
                                {
                                    try
                                    {
                                        Hoursworked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift1), DateTime.Parse(OutShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);

                                    }
                                    catch (Exception Ex)
                                    {

                                    }

                                    if (InShift2 != "null")
                                    {
                                        TotalLunchTime = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(OutShift1), DateTime.Parse(InShift2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        Hoursworked = Hoursworked - TotalLunchTime;
                                        if (dtEmpShift.Rows[0]["OverStay"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            OtOutface = Hoursworked;
                                        }
                                        if (dtEmpShift.Rows[0]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            OT = Hoursworked;
                                            LocOtHours = double.Parse(OT.ToString()) * (double.Parse(dtEmpShift.Rows[0]["otrate"].ToString()) / 60);
                                        }
                                    }
                                }

                            }
                        }

                        // Without an in punch, the stored LeaveValue decides the day. 0.25, 0.5
                        // and 0.75 leave the rest absent, so 0.5 gives AbsentValue 0.5, and any
                        // other positive value counts as a full day of leave. Status becomes the
                        // stored leave code.
                        if (InShift1 == "null")
                        {
                            try
                            {
                                LeaveValue = double.Parse(dtTran.Rows[a]["LEAVEVALUE"].ToString());
                            }
                            catch (Exception Ex)
                            {
                                LeaveValue = 0;
                            }

                            if (LeaveValue > 0)
                            {

                                if (LeaveValue == 0.25)
                                {
                                    LeaveValue = 0.25;
                                    AbsentValue = 0.75;
                                    PresentValue = 0;
                                    Remark = dtTran.Rows[a]["Remark"].ToString();

                                    dayStatus = dtTran.Rows[a]["LEAVECODE"].ToString();

                                }
                                else if (LeaveValue == 0.5)
                                {
                                    LeaveValue = 0.5;

                                    AbsentValue = 0.5;
                                    PresentValue = 0;
                                    Remark = dtTran.Rows[a]["Remark"].ToString();
                                    dayStatus = dtTran.Rows[a]["LEAVECODE"].ToString();

                                }
                                else if (LeaveValue == 0.75)
                                {
                                    LeaveValue = 0.75;

                                    AbsentValue = 0.25;
                                    PresentValue = 0;
                                    Remark = dtTran.Rows[a]["Remark"].ToString();
                                    dayStatus = dtTran.Rows[a]["LEAVECODE"].ToString();

                                }
                                else
                                {
                                    LeaveValue = 1;
                                    AbsentValue = 0;
                                    PresentValue = 0;
                                    Remark = dtTran.Rows[a]["Remark"].ToString();
                                    dayStatus = dtTran.Rows[a]["LEAVECODE"].ToString();
                                }


                            }
                        }

                        // An OFF day counts as a week off only when Database.wocount, raised at
                        // the end of each day with an in punch, reaches MinPresentForWO; otherwise
                        // it is absent. With MinPresentForWO 3 and two punched days before it, the
                        // off day is A.
                        if (shiftAttended.Trim() == "OFF")
                        {
                            try
                            {
                                decimal WOMinpresent = decimal.Parse(dtEmpShift.Rows[0]["MinPresentForWO"].ToString().Trim());
                                Int32 WOMinpresenti = Convert.ToInt32(WOMinpresent);
                                // wocount lives in Database, so before this call's first OFF day
                                // it also holds days counted by whatever ran earlier.
                                if (Database.wocount >= WOMinpresent)
                                {
                                    Remark = "";
                                    AbsentValue = 0;
                                    PresentValue = 0;
                                    Wo_Value = 1;
                                    dayStatus = "WO";
                                    if (InShift1 != "null")
                                    {
                                        dayStatus = "POW";
                                    }
                                }
                                else
                                {
                                    Remark = "Due to Max Absent in this Week";
                                    AbsentValue = 1;
                                    PresentValue = 0;
                                    Wo_Value = 0;
                                    dayStatus = "A";
                                }
                                // The count restarts after every OFF day, whichever way the day
                                // was decided. A MinPresentForWO that does not parse skips both
                                // the decision and the reset.
                                Database.wocount = 0;
                            }
                            catch (Exception Ex)
                            {

                            }
                        }

                        // With AWAasAAA true, an OFF day with no punch for the card from the
                        // previous day through the end of the next day is absent. Otherwise it is
                        // a week off, or POW when overtime was worked.
                        if (dtEmpShift.Rows[0]["AWAasAAA"].ToString() == "True")
                        {
                            try
                            {
                                String weekday = attDate.ToString("dddd");
                                if (shiftAttended == "OFF")
                                {
                                    DateTime date1 = attDate;
                                    date1 = date1.AddDays(-1);
                                    DateTime date2 = attDate;
                                    date2 = date2.AddDays(1);
                                    // Both ends are bound as DateTime: date1 is the previous day
                                    // at attDate's time of day, and the upper bound is the last
                                    // second of the next day.
                                    DataTable dtPunchCount = GetDataTable("select count(cardno) as empid from Tran_MachineRawPunch where cardno =? and punchdatetime Between ? and ? ", con, dtEmpShift.Rows[0]["CardNo"].ToString(), date1, date2.Date.AddDays(1).AddSeconds(-1));
                                    if (dtPunchCount.Rows.Count > 0)
                                    {
                                        if (dtPunchCount.Rows[0]["empid"].ToString().Trim() == "0")
                                        {
                                            Remark = "Due to Absent Before and after WO";
                                            AbsentValue = 1;
                                            PresentValue = 0;
                                            Wo_Value = 0;
                                            dayStatus = "A";
                                        }
                                        else
                                        {
                                            Remark = "";
                                            AbsentValue = 0;
                                            PresentValue = 0;
                                            Wo_Value = 1;
                                            dayStatus = "WO";
                                            if (OT > 0)
                                            {
                                                dayStatus = "POW";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Remark = "Due to Absent Before and after WO";
                                        AbsentValue = 1;
                                        PresentValue = 0;
                                        Wo_Value = 0;
                                        dayStatus = "A";
                                    }
                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                        }
                        // HLAasAAA applies the same punch count to OFF days and runs after the
                        // check above, so its result wins when both are set.
                        if (dtEmpShift.Rows[0]["HLAasAAA"].ToString() == "True" && shiftAttended == "OFF")
                        {
                            try
                            {
                                String weekday = attDate.ToString("dddd");
                                DateTime date1 = attDate;
                                date1 = date1.AddDays(-1);
                                DateTime date2 = attDate;
                                date2 = date2.AddDays(1);
                                DataTable dtPunchCount = GetDataTable("select count(cardno) as empid from Tran_MachineRawPunch where cardno =? and punchdatetime Between ? and ? ", con, dtEmpShift.Rows[0]["CardNo"].ToString(), date1, date2.Date.AddDays(1).AddSeconds(-1));
                                if (dtPunchCount.Rows.Count > 0)
                                {
                                    if (dtPunchCount.Rows[0]["empid"].ToString().Trim() == "0")
                                    {
                                        Remark = "Due to Leave Before After WO";
                                        AbsentValue = 1;
                                        PresentValue = 0;
                                        Wo_Value = 0;
                                        dayStatus = "A";
                                    }
                                    else
                                    {
                                        Remark = "";
                                        AbsentValue = 0;
                                        PresentValue = 0;
                                        Wo_Value = 1;
                                        dayStatus = "WO";
                                        if (OT > 0)
                                        {
                                            dayStatus = "POW";
                                        }
                                    }
                                }
                                else
                                {
                                    Remark = "Due to Leave Before After Leave";
                                    AbsentValue = 1;
                                    PresentValue = 0;
                                    Wo_Value = 0;
                                    dayStatus = "A";
                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                        }

                        // On ordinary working days, overtime at or below IgnoreOTSetting is
                        // dropped: with 00:30 set, 25 minutes becomes 0. A setting that
                        // TimeSpan.Parse rejects leaves overtime as it is.
                        if (Hoursworked > 0 && Wo_Value == 0 && HolidaysValue < 1 && dayStatus != "HLD")
                        {
                            try
                            {
                                TimeSpan ignoreOtSpan = TimeSpan.Parse(dtEmpShift.Rows[0]["IgnoreOTSetting"].ToString());
                                long ignoreOtMinutes = ignoreOtSpan.Hours * 60 + ignoreOtSpan.Minutes;
                                if (OT <= ignoreOtMinutes)
                                {
                                    OT = 0;
                                    OtOutface = 0;
                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                        }
                        // Every minute worked on a holiday counts as overtime.
                        if (dayStatus == "POH")
                        {
                            if (Hoursworked > 0)
                            {
                                OT = Hoursworked;
                                OtOutface = Hoursworked;
                            }
                        }

                        // Policy penalties for late and early arrival. Beyond LateArrival,
                        // Showforlate 1 makes the day half present and 2 absent. Early going
                        // beyond EarlyDept is checked only when lateness did not exceed its limit,
                        // with Showforealry 1 and 2 treated the same way.
                        if (dtEmpShift.Rows.Count > 0 && shiftAttended != "OFF" && HolidaysValue == 0 && dayStatus != "HLD")
                        {
                            try
                            {
                                Int64 lateLimit = 0;
                                Int64 earlyLimit = 0;
                                TimeSpan lateLimitSpan = TimeSpan.Parse(dtEmpShift.Rows[0]["LateArrival"].ToString());
                                TimeSpan earlyLimitSpan = TimeSpan.Parse(dtEmpShift.Rows[0]["EarlyDept"].ToString());
                                lateLimit = lateLimitSpan.Hours * 60 + lateLimitSpan.Minutes;
                                earlyLimit = earlyLimitSpan.Hours * 60 + earlyLimitSpan.Minutes;
                                if (LateComing > lateLimit)
                                {
                                    if (dtEmpShift.Rows[0]["Showforlate"].ToString().Trim() == "1" && shiftAttended != "OFF" && !isHoliday)
                                    {
                                        PresentValue = 0.5;
                                        AbsentValue = 0.5;
                                        dayStatus = "P/2";
                                        Remark = "Due to late Arrival";
                                    }
                                    else if (dtEmpShift.Rows[0]["Showforlate"].ToString().Trim() == "2" && shiftAttended != "OFF" && !isHoliday)
                                    {
                                        PresentValue = 0;
                                        AbsentValue = 1;
                                        dayStatus = "A";
                                        Remark = "Due to late Arrival";
                                    }
                                }
                                else if (EarlyGoing > earlyLimit)
                                {
                                    if (dtEmpShift.Rows[0]["Showforealry"].ToString().Trim() == "1" && shiftAttended != "OFF" && !isHoliday)
                                    {
                                        PresentValue = 0.5;
                                        AbsentValue = 0.5;
                                        dayStatus = "P/2";
                                        Remark = "Due to Ealry Dept";
                                    }
                                    else if (dtEmpShift.Rows[0]["Showforealry"].ToString().Trim() == "2" && shiftAttended != "OFF" && !isHoliday)
                                    {
                                        PresentValue = 0;
                                        AbsentValue = 1;
                                        dayStatus = "A";
                                        Remark = "Due to Ealry Dept";
                                    }
                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                        }
                        // With overtime formula 1, early-arrival minutes are taken off hours
                        // worked, so 30 minutes early turns 510 into 480.
                        if (OT > 0 && shiftAttended != "OFF")
                        {
                            if (dtEmpShift.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                            {
                                if (EarlyComing > 0)
                                {
                                    Hoursworked = Hoursworked - EarlyComing;
                                }
                            }
                        }

                        if (LateComing < 0)
                        {
                            LateComing = 0;
                        }

                        // Early Dept
                        String departureText = "";
                        // EarlyGoing is set to the size of LocLateGoing through its text, so -25
                        // becomes 25.
                        if (LocLateGoing < 0 && EarlyGoing > 0)
                        {
                            try
                            {
                                departureText = LocLateGoing.ToString().Replace("-", "");
                                EarlyGoing = Int32.Parse(departureText);
                            }
                            catch (Exception Ex)
                            {

                            }

                        }
                        if (OT < 0)
                        {
                            OT = 0;
                        }

                        // For device model 4 on working days, the loss is 0 for a full present
                        // day, half the scheduled span for half present, and the whole span for
                        // absent. A 09:00 to 18:00 shift gives 270 and 540.
                        if (Zaltezo._7.Program.devicemodel == 4
                            && Wo_Value != 1 && HolidaysValue != 1)
                        {

                            if (PresentValue == 1)
                            {
                                LocLunchWorkDurationloss = 0;
                            }
                            if (PresentValue == 0.5)
                            {
                                LocLunchWorkDurationloss = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift.Replace("'", "")), DateTime.Parse(OutShift.Replace("'", "")), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                LocLunchWorkDurationloss = LocLunchWorkDurationloss / 2;
                            }
                            if (PresentValue == 0)
                            {
                                LocLunchWorkDurationloss = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(InShift.Replace("'", "")), DateTime.Parse(OutShift.Replace("'", "")), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            }
                        }

                        if (passRemark.Length > 1)
                        {
                            Remark = passRemark;
                            passRemark = "";
                        }

                        // Model 4 with a method other than 1 writes punch pairs to the Punch
                        // columns without duplicate removal, up to Punch16; a lone punch goes to
                        // Punch1.
                        if (Zaltezo._7.Program.devicemodel == 4 && dtEmpShift.Rows[0]["WorkHrCalc"].ToString() != "1")
                        {
                            DataTable dtPunches = GetDataTable("select  format(punchdatetime,'" + dateTimeFormat + "') as  punchdatetime from Tran_MachineRawPunch where cardno =? and cdate(format(punchdatetime,'" + dateTimeFormat + "')) Between  cdate('" + InShiftDateMin.ToString(dateTimeFormat) + "') and cdate('" + OutShiftDateMax.ToString(dateTimeFormat) + "')  Order by  punchdatetime  ", con, dtEmpShift.Rows[0]["CardNo"].ToString());

                            if (dtPunches.Rows.Count > 0)
                            {
                                try
                                {
                                    if (dtPunches.Rows.Count >= 2)
                                    {
                                        for (int ss1 = 0; ss1 < dtPunches.Rows.Count - 1; ss1 = ss1 + 2)
                                        {
                                            int gapMinutes, firstMinutes, nextMinutes;
                                            String duplicateText = MINPUNCH.ToString().Replace(".", ":");
                                            parsedTime = DateTime.Parse(dtPunches.Rows[ss1]["punchdatetime"].ToString());
                                            TimeSpan firstTime = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                            parsedTime = DateTime.Parse(dtPunches.Rows[ss1 + 1]["punchdatetime"].ToString());
                                            TimeSpan nextTime = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                            TimeSpan duplicateGap = TimeSpan.Parse(duplicateText);
                                            gapMinutes = duplicateGap.Hours * 60 + duplicateGap.Minutes;
                                            firstMinutes = firstTime.Hours * 60 + firstTime.Minutes;
                                            nextMinutes = nextTime.Hours * 60 + nextTime.Minutes;
                                            bool shortPair = (nextMinutes - firstMinutes) < gapMinutes && (nextMinutes - firstMinutes) > 0;
                                            if (ss1 <= 14)
                                            {
                                                int nextIndex = (shortPair && ss1 >= 12) ? ss1 + 2 : ss1 + 1;
                                                Zaltezo._7.AccessDataBase.InsertData("Update Tran_Attendance Set Punch" + (ss1 + 1) + "='" + DateTime.Parse(dtPunches.Rows[ss1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "', Punch" + (ss1 + 2) + "='" + DateTime.Parse(dtPunches.Rows[nextIndex]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[a]["RowId"]);
                                            }
                                        }
                                    }
                                }
                                catch (Exception Ex)
                                {

                                }
                                if (dtPunches.Rows.Count == 1)
                                {
                                    Zaltezo._7.AccessDataBase.InsertData("Update Tran_Attendance Set Punch1='" + DateTime.Parse(dtPunches.Rows[0]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[a]["RowId"]);

                                }
                            }

                        }

                        if (Zaltezo._7.Program.devicemodel == 4)
                        {
                            if (singlePunchFlag == 1)
                            {
                                LateComing = 0;
                            }

                            // On a model 4 holiday, shift start and end both become attDate, so
                            // the net shift length worked out below is 0.
                            if (HolidaysValue > 0)
                            {
                                InTimeDefault = attDate.ToString(Database.dateformatwithtime);
                                dtTran.Rows[a]["ShiftStartTime"] = InTimeDefault;
                                OutTimeDefault = attDate.ToString(Database.dateformatwithtime);
                                dtTran.Rows[a]["ShiftEndTime"] = OutTimeDefault;
                            }

                        }
                        // singlePunchFlag flags a single-punch day only for the late reset above, and is
                        // cleared for the next row.
                        singlePunchFlag = 0;
                        // Output of the calculated day
                        dtTran.Rows[a]["LEAVECODE"] = dtTran.Rows[a]["LEAVECODE"];

                        // Results go into dtTran in memory; the adapter update after the loop
                        // saves them.
                        dtTran.Rows[a]["allpunchs"] = allpunchdate;

                        dtTran.Rows[a]["OutWorkDuration"] = OutWorkDuration;
                        dtTran.Rows[a]["Wo_Value"] = Wo_Value;
                        dtTran.Rows[a]["Holiday_Value"] = HolidaysValue;
                        dtTran.Rows[a]["AbsentValue"] = AbsentValue;
                        dtTran.Rows[a]["PresentValue"] = PresentValue;

                        // The scheduled start, or for OFF days attDate in date form, becomes
                        // ShiftStartTime; ShiftEndTime is handled the same way below.
                        InTimeDefault = InTimeDefault.Replace("'", "");
                        if (InTimeDefault == "null")
                        {
                            InTimeDefault = attDate.ToString(Database.dateformat);
                        }
                        if (InTimeDefault.Length > 2)
                        {
                            dtTran.Rows[a]["ShiftStartTime"] = InTimeDefault;
                        }

                        OutTimeDefault = OutTimeDefault.Replace("'", "");
                        if (OutTimeDefault == "null")
                        {
                            OutTimeDefault = attDate.ToString(Database.dateformat);
                        }
                        if (OutTimeDefault.Length > 2)
                        {
                            dtTran.Rows[a]["ShiftEndTime"] = OutTimeDefault;
                        }

                        LunchOutDefault = LunchOutDefault.Replace("'", "");
                        if (LunchOutDefault == "null")
                        {
                            LunchOutDefault = attDate.ToString(Database.dateformatwithtime);
                        }
                        LunchInDefault = LunchInDefault.Replace("'", "");
                        if (LunchInDefault == "null")
                        {
                            LunchInDefault = attDate.ToString(Database.dateformat);
                        }
                        if (LunchInDefault.Length > 2)
                        {
                            dtTran.Rows[a]["LUNCHSTARTTIME"] = LunchInDefault;
                        }
                        if (LunchOutDefault.Length > 2)
                        {
                            dtTran.Rows[a]["LunchEndTime"] = LunchOutDefault;
                        }


                        // Stores the day's minutes, overtime, late and early figures, status and
                        // the shift finally used.
                        dtTran.Rows[a]["HoursWorked"] = Hoursworked;
                        dtTran.Rows[a]["ExcLunchHours"] = LocExcLunchworkDuration;
                        dtTran.Rows[a]["OtDuration"] = OT;
                        dtTran.Rows[a]["OsDuration"] = OtOutface;
                        dtTran.Rows[a]["OtAmount"] = LocOtHours;
                        dtTran.Rows[a]["EarlyArrival"] = EarlyComing;
                        dtTran.Rows[a]["LateArrival"] = LateComing;
                        dtTran.Rows[a]["LunchEarlyDeparture"] = LocLevLateGoing;
                        dtTran.Rows[a]["LunchLateArrival"] = LocLevEarlyComing;
                        dtTran.Rows[a]["Status"] = dayStatus;
                        dtTran.Rows[a]["ShiftAttended"] = shiftAttended;

                        // In1, out1 and Out2 are cleared to DBNull before being set, so a day that
                        // no longer has a punch does not keep an old time. The text null is four
                        // characters and fails the length tests.
                        InPunchText = InPunchText.Replace("'", "");
                        try
                        {
                            dtTran.Rows[a]["In1"] = System.DBNull.Value;
                        }
                        catch (Exception Ex)
                        {

                        }
                        if (InPunchText.Length > 5)
                        {
                            dtTran.Rows[a]["In1"] = InPunchText;

                        }
                        try
                        {
                            dtTran.Rows[a]["out1"] = System.DBNull.Value;
                        }
                        catch (Exception Ex)
                        {

                        }
                        OutShift1 = OutShift1.Replace("'", "");
                        if (OutShift1.Length > 5)
                        {
                            dtTran.Rows[a]["out1"] = OutShift1;
                        }


                        try
                        {
                            dtTran.Rows[a]["Out2"] = System.DBNull.Value;
                        }
                        catch (Exception Ex)
                        {
                        }


                        OutPunchText = OutPunchText.Replace("'", "");
                        if (OutPunchText.Length > 5)
                        {
                            dtTran.Rows[a]["Out2"] = OutPunchText;
                        }

                        dtTran.Rows[a]["In1Mannual"] = IN1PMannual;
                        dtTran.Rows[a]["In2Mannual"] = IN2PMannual;
                        // Counts days with an in punch toward the next OFF day's MinPresentForWO
                        // check; the text null is too short to count.
                        if (InPunchText.Length > 6)
                        {
                            Database.wocount++;
                        }
                        // lunchWindowMinutes is the lunch default span in minutes, and stays 0
                        // when either text fails to parse.
                        double lunchWindowMinutes = 0;
                        double netShiftMinutes = 0;
                        try
                        {
                            // lunchWindowMinutes is the scheduled lunch window in minutes and is stored
                            // in mGatePass.
                            parsedTime = DateTime.Parse(LunchOutDefault);
                            TimeSpan span = parsedTime.Subtract(DateTime.Parse(LunchInDefault));
                            lunchWindowMinutes = span.TotalMinutes;
                            dtTran.Rows[a]["mGatePass"] = lunchWindowMinutes.ToString();
                        }
                        catch (Exception Ex)
                        {

                        }

                        // netShiftMinutes is the scheduled span less the lunch window, floored at
                        // 0 and stored in VOUCHER_NO. A 09:00 to 18:00 shift with 60 minutes of
                        // lunch gives 480.
                        try
                        {
                            parsedTime = DateTime.Parse(OutTimeDefault);
                            TimeSpan span = parsedTime.Subtract(DateTime.Parse(InTimeDefault));
                            netShiftMinutes = span.TotalMinutes;
                            netShiftMinutes = netShiftMinutes - lunchWindowMinutes;
                            if (netShiftMinutes < 0)
                            {
                                netShiftMinutes = 0;
                            }
                            dtTran.Rows[a]["VOUCHER_NO"] = netShiftMinutes.ToString();
                        }
                        catch (Exception Ex)
                        {

                        }
                        // The loss so far is reduced by the lunch window and floored at 0.
                        LocLunchWorkDurationloss = LocLunchWorkDurationloss - lunchWindowMinutes;
                        if (LocLunchWorkDurationloss < 0)
                        {
                            LocLunchWorkDurationloss = 0;
                        }

                        // With both in and out, the span is clamped to the scheduled times and
                        // stored in OTHalfProcess. An in at 08:45 and out at 18:30 on a 09:00 to
                        // 18:00 shift gives 540. The lunch window is taken off when the span
                        // exceeds the full PresentDuration and the employee's WorkHrCalc is 3.
                        if (InPunchText.Length > 7 && OutPunchText.Length > 7)
                        {
                            String clampedIn = InPunchText;
                            if (DateTime.Parse(InPunchText) < DateTime.Parse(InTimeDefault))
                            {
                                clampedIn = InTimeDefault;
                            }
                            String clampedOut = OutPunchText;
                            if (DateTime.Parse(OutPunchText) > DateTime.Parse(OutTimeDefault))
                            {
                                clampedOut = OutTimeDefault;
                            }
                            parsedTime = DateTime.Parse(clampedOut);
                            TimeSpan span = parsedTime.Subtract(DateTime.Parse(clampedIn));
                            Double clampedMinutes = span.TotalMinutes;
                            if (clampedMinutes > half_Hours_work)
                            {
                                if (dtEmpShift.Rows[0]["WorkHrCalc"].ToString() == "3")
                                {
                                    clampedMinutes = clampedMinutes - lunchWindowMinutes;
                                }
                            }
                            if (clampedMinutes < 0)
                            {
                                clampedMinutes = 0;
                            }
                            dtTran.Rows[a]["OTHalfProcess"] = clampedMinutes.ToString();

                            // workedMinutes is the raw in-to-out span, less the lunch window when
                            // it is above 400 minutes, and is stored in ReasonCode.
                            parsedTime = DateTime.Parse(OutPunchText);
                            TimeSpan punchSpan = parsedTime.Subtract(DateTime.Parse(InPunchText));
                            Double workedMinutes = punchSpan.TotalMinutes;

                            double dd45 = 0;


                            if (workedMinutes > 400)
                            {
                                workedMinutes = workedMinutes - lunchWindowMinutes;
                            }
                            if (workedMinutes > clampedMinutes && workedMinutes > netShiftMinutes)
                            {
                                dd45 = workedMinutes - clampedMinutes;

                                if (dd45 >= lunchWindowMinutes)
                                {
                                    dd45 = dd45 - lunchWindowMinutes;

                                }
                            }

                            // The loss is the shortfall of workedMinutes from netShiftMinutes, and
                            // becomes 0 once workedMinutes reaches the full PresentDuration. With
                            // a net of 480 and 450 worked against a 480 duration, the loss is 30.
                            LocLunchWorkDurationloss = 0;
                            if (workedMinutes <= netShiftMinutes)
                            {

                                LocLunchWorkDurationloss = netShiftMinutes - workedMinutes;
                            }
                            if (workedMinutes >= half_Hours_work)
                            {
                                LocLunchWorkDurationloss = 0;
                            }
                            dtTran.Rows[a]["TotalLossHrs"] = LocLunchWorkDurationloss;

                            dtTran.Rows[a]["MOtDuration"] = OT;
                            dtTran.Rows[a]["ReasonCode"] = workedMinutes.ToString();
                            try
                            {
                                // A stored LEAVEAMOUNT of 0.5 on a day with both punches sets flag
                                // to half the net shift and clears the loss and early going. The
                                // remark becomes, for example, P With 0.5 Leave.
                                if (double.Parse(dtTran.Rows[a]["LEAVEAMOUNT"].ToString()) == 0.5)
                                {
                                    dtTran.Rows[a]["flag"] = netShiftMinutes / 2;
                                    dtTran.Rows[a]["TotalLossHrs"] = 0;
                                    LeaveValue = 0.5;
                                    LeaveValue = 0.5;
                                    EarlyGoing = 0;
                                    Remark = dayStatus + " With " + LeaveValue + " Leave";
                                }
                            }
                            catch (Exception Ex)
                            {

                            }
                        }
                        else
                        {
                            // Days without both punches store 0 here.
                            dtTran.Rows[a]["OTHalfProcess"] = 0;
                        }
                        Double lw2 = 0;
                        // Leave days without an in punch: full leave puts the whole net shift into
                        // flag and clears the loss, while half leave puts half of it into both, so
                        // a net of 480 gives 240 and 240.
                        if (LeaveValue == 1 && InPunchText == "null")
                        {
                            lw2 = netShiftMinutes;
                            dtTran.Rows[a]["flag"] = netShiftMinutes;
                            dtTran.Rows[a]["TotalLossHrs"] = 0;
                        }
                        if (LeaveValue == 0.5 && InPunchText == "null")
                        {
                            lw2 = netShiftMinutes;
                            dtTran.Rows[a]["flag"] = netShiftMinutes / 2;
                            dtTran.Rows[a]["TotalLossHrs"] = netShiftMinutes / 2;
                        }


                        // Remark, early going and leave values go into the row; leaveamount is
                        // overwritten with LeaveValue.
                        dtTran.Rows[a]["Remark"] = Remark;
                        dtTran.Rows[a]["EarlyDeparture"] = EarlyGoing;
                        dtTran.Rows[a]["LeaveValue"] = LeaveValue;
                        dtTran.Rows[a]["leaveamount"] = LeaveValue;
                        dtTran.Rows[a]["Out2Mannual"] = IN2OutMannual;
                        dtTran.Rows[a]["Out1Mannual"] = IN1OutMannual;
                        dtTran.Rows[a]["in_temp"] = in_temp;
                        dtTran.Rows[a]["out_temp"] = out_temp;
                        // Day-level values and dtShift are put back for the next row.
                        lunchWindowMinutes = 0;
                        Remark = "";
                        LocLunchWorkDurationloss = 0;
                        in_temp = "";
                        out_temp = "";
                        dtShift = originalShifts;
                        InTimeDefault = "";
                        OutTimeDefault = "";
                        LunchInDefault = "";
                        LunchOutDefault = "";
                        InPunchText = "";
                        OutPunchText = "";
                        // Applies the late and early deduction slabs from the employee's
                        // office-time policy; any failure leaves the status computed so far.
                        try
                        {
                            double lateFactor = 0, early = 0;
                            String slabQuery = "Select chkativelate,chkActiveEralygoing,txtLate1,txtLate2,txtLate3,txtLate4,cboLateded1,cboLateded2,cboLateded3,cboLateded4,txtEalry1,txtEalry2,txtEalry3,txtEalry4,cboEarlyded1,cboEarlyded2,cboEarlyded3,cboEarlyded4 from Mst_EmpOfficeTime Where OTimePoliceId=" + dtEmpShift.Rows[0]["OTimePoliceID"].ToString() + "";
                            if (slabQuery == null) slabQuery = "";
                            DataTable dtSlabs = Zaltezo._7.AccessDataBase.GetDataTable(slabQuery);

                            int otTimePolchkativelate = 0;
                            try
                            {
                                otTimePolchkativelate = int.Parse(dtSlabs.Rows[0]["chkativelate"].ToString());
                            }
                            catch (Exception Ex)
                            {
                                otTimePolchkativelate = 0;
                            }

                            int otTimePolchkActiveEralygoing = 0;
                            try
                            {
                                otTimePolchkActiveEralygoing = int.Parse(dtSlabs.Rows[0]["chkActiveEralygoing"].ToString());
                            }
                            catch (Exception Ex)
                            {
                                otTimePolchkActiveEralygoing = 0;
                            }

                            int chkActiveLate = 0;
                            // Deduction slabs apply to days with late minutes, or to off days when
                            // the policy's late check is active. Otherwise lateFactor takes
                            // PresentValue and matches only when that equals 1.
                            if (LateComing > 0 && shiftAttended != "OFF")
                            {
                                chkActiveLate = 1;
                                lateFactor = 1;
                            }
                            else if (otTimePolchkativelate == 1 && shiftAttended == "OFF")
                            {
                                chkActiveLate = 1;
                                lateFactor = 1;
                            }
                            else
                            {
                                chkActiveLate = 0;
                                lateFactor = PresentValue;
                            }
                            int chkActiveEarly = 0;
                            if (EarlyGoing > 0 && shiftAttended != "OFF")
                            {
                                chkActiveEarly = 1;
                                early = 1;
                            }
                            else if (otTimePolchkActiveEralygoing == 1 && shiftAttended == "OFF")
                            {
                                chkActiveEarly = 1;
                                early = 1;

                            }
                            else
                            {
                                chkActiveEarly = 0;
                                early = PresentValue;
                            }

                            // Each of the four slab limits is tested in order, and a later match
                            // overwrites an earlier one. The deduction percent gives the present
                            // value as a decimal: 25 leaves 75, read as .75, so PresentValue is
                            // 0.75 and AbsentValue 0.25. With limits 00:10, 00:30, 01:00 and
                            // 02:00, 45 late minutes match the first two slabs and the second
                            // decides.
                            if (dtEmpShift.Rows.Count > 0 && chkActiveLate == 1)
                            {
                                try
                                {
                                    long limit1 = 0;
                                    long limit3 = 0;
                                    long limit2 = 0;
                                    long limit4 = 0;
                                    TimeSpan limit1Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate1"].ToString());
                                    TimeSpan limit2Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate2"].ToString());
                                    TimeSpan limit3Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate3"].ToString());
                                    TimeSpan limit4Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate4"].ToString());
                                    limit1 = limit1Span.Hours * 60 + limit1Span.Minutes;
                                    limit2 = limit2Span.Hours * 60 + limit2Span.Minutes;
                                    limit3 = limit3Span.Hours * 60 + limit3Span.Minutes;
                                    limit4 = limit4Span.Hours * 60 + limit4Span.Minutes;
                                    if (LateComing > limit1 && lateFactor == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboLateded1"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboLateded1"].ToString().Trim()));
                                            PresentValue = Double.Parse("." + presentPercent.ToString());
                                            AbsentValue = 1 - PresentValue;
                                            dayStatus = "P/LT";
                                            Remark = "Due to late Arrival";
                                        }
                                    }

                                    if (LateComing > limit2 && lateFactor == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboLateded2"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboLateded2"].ToString().Trim()));
                                            PresentValue = Double.Parse("." + presentPercent.ToString());
                                            AbsentValue = 1 - PresentValue;
                                            dayStatus = "P/LT";
                                            Remark = "Due to late Arrival";
                                        }
                                    }

                                    if (LateComing > limit3 && lateFactor == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboLateded3"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboLateded3"].ToString().Trim()));
                                            PresentValue = Double.Parse("." + presentPercent.ToString());
                                            AbsentValue = 1 - PresentValue;
                                            dayStatus = "P/LT";
                                            Remark = "Due to late Arrival";
                                        }
                                    }

                                    // The fourth late slab also requires a shift other than OFF.
                                    if (LateComing > limit4 && lateFactor == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboLateded4"].ToString().Trim()) > 0 && shiftAttended != "OFF" && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboLateded4"].ToString().Trim()));
                                            PresentValue = Double.Parse("." + presentPercent.ToString());
                                            AbsentValue = 1 - PresentValue;
                                            dayStatus = "P/LT";
                                            Remark = "Due to late Arrival";
                                        }
                                    }
                                }
                                catch (Exception Ex)
                                {

                                }
                            }
                            // Early-going slabs work the same way, with the txtEalry limits and
                            // cboEarlyded percents, and set status P/EG.
                            if (dtEmpShift.Rows.Count > 0 && early == 1)
                            {
                                try
                                {
                                    long limit1 = 0;
                                    long limit3 = 0;
                                    long limit2 = 0;
                                    long limit4 = 0;
                                    TimeSpan limit1Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry1"].ToString());
                                    TimeSpan limit2Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry2"].ToString());
                                    TimeSpan limit3Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry3"].ToString());
                                    TimeSpan limit4Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry4"].ToString());
                                    limit1 = limit1Span.Hours * 60 + limit1Span.Minutes;
                                    limit2 = limit2Span.Hours * 60 + limit2Span.Minutes;
                                    limit3 = limit3Span.Hours * 60 + limit3Span.Minutes;
                                    limit4 = limit4Span.Hours * 60 + limit4Span.Minutes;
                                    if (EarlyGoing > limit1 && early == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboEarlyded1"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboEarlyded1"].ToString().Trim()));
                                            PresentValue = Double.Parse("." + presentPercent.ToString());
                                            AbsentValue = 1 - PresentValue;
                                            dayStatus = "P/EG";
                                            Remark = "Due to Early Going";
                                        }
                                    }

                                    if (EarlyGoing > limit2 && early == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboEarlyded2"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboEarlyded2"].ToString().Trim()));
                                            PresentValue = Double.Parse("." + presentPercent.ToString());
                                            AbsentValue = 1 - PresentValue;
                                            dayStatus = "P/EG";
                                            Remark = "Due to Early Going";
                                        }
                                    }

                                    if (EarlyGoing > limit3 && early == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboEarlyded3"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboEarlyded3"].ToString().Trim()));
                                            PresentValue = Double.Parse("." + presentPercent.ToString());
                                            AbsentValue = 1 - PresentValue;
                                            dayStatus = "P/EG";
                                            Remark = "Due to Early Going";
                                        }
                                    }

                                    if (EarlyGoing > limit4 && early == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboEarlyded4"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboEarlyded4"].ToString().Trim()));
                                            PresentValue = Double.Parse("." + presentPercent.ToString());
                                            AbsentValue = 1 - PresentValue;
                                            dayStatus = "P/EG";
                                            Remark = "Due to Early Going";
                                        }
                                    }
                                }
                                catch (Exception Ex)
                                {

                                }
                            }
                            // The slab result overwrites the status and values written above, even
                            // when no slab matched.
                            dtTran.Rows[a]["Status"] = dayStatus;
                            dtTran.Rows[a]["AbsentValue"] = AbsentValue;
                            dtTran.Rows[a]["PresentValue"] = PresentValue;
                            dtTran.Rows[a]["Remark"] = Remark;
                        }
                        catch (Exception Ex)
                        {

                        }

                        if (PresentValue > 0 && Wo_Value > 0)
                        {
                            PresentValue = 0;
                        }
                        // half_Hours_work is cleared so the next day sets its own duration.
                        half_Hours_work = 0;
                    }
                    if (dtTran.Rows.Count > 0)
                    {
                        // All recalculated rows are written back with one update built from the
                        // select. The punch and break updates above were already saved row by row;
                        // the update does not compare every original value, so those writes do not
                        // make it fail as a concurrency violation.
                        OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                        builder.ConflictOption = ConflictOption.CompareRowVersion;
                        adapter.UpdateCommand = builder.GetUpdateCommand();
                        adapter.Update(dataSet.Tables["Tran"]);
                    }
                }
                finally
                {
                    // Disposing conn after all fills and the update releases it even when the loop
                    // throws.
                    if (conn != null) ((IDisposable)conn).Dispose();
                }
            }
            catch (Exception Ex)
            {
                // Every exception ends here without being rethrown, whether or not its text
                // mentions a concurrency error, so the caller sees a normal return. Rows not
                // reached by the final update keep their stored values, while punch columns
                // written earlier stay written.
                if (Ex.ToString().Trim().Contains("Concurrency"))
                {

                }
            }
        }

    }

}
