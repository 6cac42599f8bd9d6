/*
 * Builds an employee's monthly duty register in an Access attendance database. For each day it
 * picks a shift code from a rotating comma-separated pattern, marks weekly off days, leave and
 * holidays, and stores one Tran_Attendance row per day. The file also holds small OleDb query
 * helpers and two integer sequence helpers. GenerateDutyRegisterforMonth reads the employee's
 * shift and office-time settings, walks the month in blocks of days, and writes each day at once
 * through AccessDataBase. GenerateDutyRegisterforMonth_nouse walks the days the same way but
 * collects the rows in a DataTable and inserts them together at the end. Both return early when
 * the employee already has a row in mNDate's month, and both record each day's code in the shared
 * Database.shifts array indexed by day of month.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Zaltezo._7;

namespace RaltaTor
{
    public static partial class AttendanceProcess_Access
    {
        private static TimeSpan nDuplicateMin;
        /// <summary>
        /// Static, so the SQL text held here is shared by every call of the class's methods; each
        /// generator overwrites it with its employee query and the first generator later reuses it
        /// for each day's update or insert.
        /// </summary>
        private static string query;

        /// <summary>
        /// Runs a select on a new connection built from con and returns the first table of the
        /// result, which the adapter names "ss".
        /// </summary>
        public static DataTable GetDataTable(string qry, string con)
        {
            // The Open check below never fires on a connection that has just been built; Fill
            // opens and closes the connection itself when it finds it closed.
            OleDbConnection DataConn = new OleDbConnection(con);
            if (DataConn.State == ConnectionState.Open) DataConn.Close();
            OleDbDataAdapter Data_Adap = new OleDbDataAdapter(qry, DataConn);
            DataSet Data_Set = new DataSet();
            // Fill creates the table "ss" from the result's schema, so the returned table has no
            // rows, not null, when the query matches nothing.
            Data_Adap.Fill(Data_Set, "ss");
            var ds = Data_Set.Tables[0];
            DataConn.Close();
            return ds;
        }

        /// <summary>
        /// Returns the member of source with the smallest distance to target. For source {3, 8, 12}
        /// and target 10 the distances are 7, 2 and 2; 8 is kept because 12 does not beat it
        /// strictly, so on ties the earlier value wins. An empty source returns Int32.MaxValue.
        /// </summary>
        public static int ClosestTo(IEnumerable<int> source, int target)
        {
            int best = Int32.MaxValue;
            int minDifference = Int32.MaxValue;
            foreach (int value in source)
            {
                // The subtraction is done in long so that values far apart, such as Int32.MinValue
                // against a large positive target, do not overflow before Math.Abs.
                long difference = Math.Abs((long)value - target);

                if (minDifference > difference)
                {
                    minDifference = (int)difference;
                    best = value;
                }
            }
            return best;
                     
        }

        /// <summary>
        /// Extension method that returns the zero-based position of the smallest value. It throws
        /// ArgumentNullException for null and InvalidOperationException for an empty sequence.
        /// </summary>
        public static int IndexOfMin(this IEnumerable<int> source)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            // min starts at Int32.MaxValue and the test below uses <=, so even a sequence made
            // only of Int32.MaxValue gets an index instead of -1.
            int min = Int32.MaxValue;
            int minIndex = -1;
            int index = -1;
            foreach (int x in source)
            {
                index++;
                // Because equal values also pass <=, the last occurrence of the minimum wins: for
                // {5, 2, 7, 2} the result is 3, not 1.
                if (x <= min)
                {
                    min = x;
                    minIndex = index;
                }
            }

            //If there were no elements in the loop then the sequence was empty.  
            if (index == -1)
                throw new InvalidOperationException("Sequence was empty");

            return minIndex;
        }

        /// <summary>
        /// Runs the same kind of select as GetDataTable but returns the whole DataSet, with the
        /// filled table named "ss", instead of its first table.
        /// </summary>
        public static DataSet GetDataTable_Dataset(string qry, string con)
        {
            OleDbConnection DataConn = new OleDbConnection(con);
            if (DataConn.State == ConnectionState.Open) DataConn.Close();
            OleDbDataAdapter Data_Adap = new OleDbDataAdapter(qry, DataConn);
            DataSet Data_Set = new DataSet();
            Data_Adap.Fill(Data_Set, "ss");
            DataConn.Close();
            return Data_Set;
        }

        /// <summary>
        /// Runs whatever statement qry holds, insert or otherwise, on a new connection that it
        /// opens and closes itself.
        /// </summary>
        public static void InsertData(string qry, string con)
        {
            OleDbConnection dataConn = new OleDbConnection(con);
            if (dataConn.State == ConnectionState.Open) dataConn.Close();
            // A command, unlike a data adapter, needs an open connection, so Open must come before
            // the command is run.
            dataConn.Open();
            OleDbCommand InsDBCommand = new OleDbCommand(qry, dataConn);
            InsDBCommand.ExecuteReader();
            dataConn.Close();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one month of Tran_Attendance rows for eEmpId, starting from the first of mNDate's
        /// month or from the employee's later ShiftStartDate. holidaydate and leavedate are
        /// comma-separated text lists. When both are null and the database type is MS ACCESS, they
        /// are filled here; when the database type is anything else, they are set to empty strings.
        /// Failures inside the main block are rethrown as DatabaseException. Queries run before
        /// that block, namely the existence check and the list lookups, throw their own exceptions
        /// unwrapped.
        /// </summary>
        public static void GenerateDutyRegisterforMonth(double eEmpId, DateTime mNDate, DateTime MxDate, string con, string holidaydate = null, string leavedate = null)
        {
            #region Variable Declaration

            // Database.shifts is indexed by day of month. Days 29 to 31 are cleared first because
            // a shorter month does not reach them in the loop below, and they would otherwise keep
            // codes from an earlier call.
            Database.shifts[29] = "";
            Database.shifts[30] = "";
            Database.shifts[31] = "";
            string dayShift = "";
            string dayStatus = "";
            int starShift = 0;
            int absentValue = 0;
            int woValue = 0;
            int secondOffCount = 0;
            string strHoliday = "";

            // Any existing row for this employee in mNDate's year and month ends the method, so a
            // month is generated at most once per employee. Calling again only fills in the
            // register after those rows are removed.
            DataTable dtExisting = AccessDataBase.GetDataTable("select empid from Tran_Attendance where year(dateoffice) =" + mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString() ?? "");
            if (dtExisting.Rows.Count > 0)
            {
                return;
            }

            // The lists are built here only when neither is passed. When just one is passed, the
            // other stays null, and the Contains calls on it inside the day loop throw, which the
            // catch wraps as DatabaseException.
            if (holidaydate == null && leavedate == null)
            {
                holidaydate = "";
                leavedate = "";

                if (Database.dbtype == "MS ACCESS")
                {
                    // All four month and year conditions must hold, so holidays are found only
                    // when mNDate and MxDate fall in the same month and year.
                    DataTable DataTable_Holiday =
                    AccessDataBase.GetDataTable(
                            "SELECT CDate(Format(holidaydate,'" + Database.dateformat + "')) as holidaydate1 ,empid ,HolidayName from Mst_Holiday where  month(holidaydate) =" + mNDate.Month +
                            " and year(holidaydate)=" + mNDate.Year + " and month(holidaydate) =" + MxDate.Month + " and year(holidaydate)=" + MxDate.Year ?? "");

                    if (DataTable_Holiday.Rows.Count > 0)
                    {
                        for (int i = 0; i <= DataTable_Holiday.Rows.Count - 1; i++)
                        {
                            // Each date is appended in the current culture's short date format
                            // with a leading comma, giving text such as ",1/26/2024,3/8/2024". The
                            // day loop tests it with the same ToShortDateString format.
                            holidaydate = holidaydate + "," + DateTime.Parse(DataTable_Holiday.Rows[i]["holidaydate1"].ToString()).ToShortDateString();
                        }
                    }

                    // Collects the empid of every approved leave application whose from and to
                    // dates fall in these months, so that later only employees in this list pay
                    // for a per-day leave lookup.
                    DataTable leave = AccessDataBase.GetDataTable("select empid, LeaveID,Dur2,b.LTypeCode,Dur4 from   Mst_LeaveApplication ,Mst_LeaveType b Where    b.LeaveTypeId=Leaveid  and ApprovedStatus='Approved' and   year(Fromdate)=" + mNDate.Year.ToString() + "  and  year(Todate)=" + MxDate.Year.ToString() + "  and   month(Fromdate)=" + mNDate.Month.ToString() + "  and  month(Todate)=" + MxDate.Month.ToString() ?? "");
                    if (leave.Rows.Count > 0)
                    {
                        for (int i = 0; i <= leave.Rows.Count - 1; i++)
                        {
                            // The list is plain text such as ",12,40". The test in the day loop is
                            // a substring search, so an id such as 12 is also found inside an
                            // entry such as 112.
                            leavedate = leavedate + "," + leave.Rows[i]["empid"].ToString();
                        }
                    }

                }
            }

            #region variable 

           dayShift = "";
           dayStatus = "";
            DataTable DataTable_Employee = new DataTable();
            DataTable DataTable_Transaction = new DataTable();

            DateTime strDate = DateTime.Today;
             starShift = 0;
            DateTime dateofjoin = DateTime.Today;

            DateTime dateleaving = DateTime.Today;
            int days = 7;
            string Work_Shift = "";
            string Shift_Pat = "";
            int patternPos = 0;
            string dayName = "";
            string shiftType = "";
            // isAutoShift is set to N here and not changed anywhere in this method, so every off
            // day below takes the days += 1 branch.
            string isAutoShift = "N";
            #endregion

            #endregion

            TimeSpan diff = MxDate - mNDate;
            starShift = diff.Days;
            strDate = mNDate;
            var holiday = new List<String>();
            // DateSerial builds the first day of mNDate's month. It is the default start, moved
            // later only by a ShiftStartDate after it.
            var startDate = Microsoft.VisualBasic.DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);
            // Joins the employee to its shift and office-time policy and keeps only active
            // employees. An inactive or unknown eEmpId returns no rows, and the method then writes
            // nothing. ShiftCode here comes from the employee table.
            query = "select a.GPSACTIVE,a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b " +
                    "where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=" + ("1") + " and a.shiftid=s1.shiftid and " +
                    "a.Empid =" + eEmpId;

            try
            {
                // Everything inside this try, including DateTime.Parse and int.Parse failures on
                // empty database fields, ends in the catch below.
                DataTable_Employee = AccessDataBase.GetDataTable(query);
                if ((DataTable_Employee.Rows.Count > 0))
                {
                    var d = new DateTime(startDate.Year, startDate.Month, 1);
                    var nextMonth = d.AddMonths(1);
                    var lastDayOfMonth = nextMonth.AddDays(-1);

                    var leaveTypeCode = "";
                    var pad = "";
                    var deptstr = "";

                    // "where 1=0" is never true, so Fill brings back the Tran_Attendance columns
                    // with no rows, giving an empty table shaped like the register.
                    var adapter = new OleDbDataAdapter("select paycode,FIRSTHALFLEAVECODE,ShiftType, Remark,EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,LEAVETYPE,LEAVEAMOUNT,LeaveValue,LeaveCode,Holiday_value,ABSENTVALUE,presentvalue from Tran_Attendance where 1=0", Database.con1);
                    DataSet dataSet = new DataSet();

                    adapter.Fill(dataSet, "Transhift");

                    DataTable_Transaction = dataSet.Tables["Transhift"];

                    for (int i = 0; i < DataTable_Employee.Rows.Count; i++)
                    {

                        // startDate is not reset between employee rows, so a later ShiftStartDate
                        // seen on one row also holds for the rows after it. The loop only covers
                        // the month of startDate, so a ShiftStartDate in a later month moves
                        // generation into that month.
                        if (startDate < DateTime.Parse(DataTable_Employee.Rows[i]["ShiftStartDate"].ToString()))
                        {
                            startDate = DateTime.Parse(DataTable_Employee.Rows[i]["ShiftStartDate"].ToString());
                        }
                        days = 7;
                        Work_Shift = DataTable_Employee.Rows[i]["ShiftCode"].ToString();
                        // A Fixed shift, or any type other than Rotational, repeats the one code
                        // three times, such as "GEN,GEN,GEN", so stepping through the pattern
                        // always yields the same code, in blocks of 7 days.
                        if (DataTable_Employee.Rows[i]["ShiftType"].ToString() == "Fixed")
                        {
                            days = 7;
                            Shift_Pat = Work_Shift + "," + Work_Shift + "," + Work_Shift;
                        }
                        else if (DataTable_Employee.Rows[i]["ShiftType"].ToString() == "Rotational")
                        {
                            // A Rotational employee continues where the previous generated month
                            // stopped. Each inserted row stores the days left in its block in
                            // paycode and the block's code in FIRSTHALFLEAVECODE, and the first
                            // row found here supplies both.
                            var previousMonth = mNDate.AddMonths(-1);
                            var numdays = DateTime.DaysInMonth(previousMonth.Year, previousMonth.Month);
                            // numdays is the length of the previous month, for example 29 when
                            // mNDate is in March 2024, so the range starts on its last day. For
                            // January the month argument is 0, which Access DateSerial rolls back
                            // to December of the year before.
                            var lastDayFilter = " where  Empid =" + eEmpId + " and   dateoffice Between  DateSerial(" + mNDate.Year + ", " + (mNDate.Month - 1) + ", " + (numdays) + ") + TimeSerial(0,0, 0)  and DateSerial(" + MxDate.Year + ", " + MxDate.Month + ", " + (numdays) + ") +TimeSerial(0,0, 0)";
                            var dtLastDay = AccessDataBase.GetDataTable("select  paycode,FIRSTHALFLEAVECODE  from   Tran_Attendance  " + lastDayFilter ?? "");
                            if (dtLastDay.Rows.Count > 0)
                            {
                                // The query has no ORDER BY, so the row used is the first one the
                                // engine returns in that range. A paycode that is not an integer
                                // makes int.Parse throw.
                                days = int.Parse(dtLastDay.Rows[0]["paycode"].ToString());
                                Work_Shift = dtLastDay.Rows[0]["FIRSTHALFLEAVECODE"].ToString();
                                Shift_Pat = DataTable_Employee.Rows[i]["ShiftPatternId"].ToString();
                            }
                            else
                            {
                                // With no earlier rows, the first block's length comes from
                                // ShiftRemaindays and the pattern starts at the employee's
                                // ShiftCode.
                                days = int.Parse(DataTable_Employee.Rows[i]["ShiftRemaindays"].ToString());
                                Shift_Pat = DataTable_Employee.Rows[i]["ShiftPatternId"].ToString();
                            }
                        }
                        else
                        {
                            days = 7;
                            Shift_Pat = Work_Shift + "," + Work_Shift + "," + Work_Shift;
                        }

                        // InStr gives the 1-based, case-insensitive position of the current code
                        // inside the pattern. For "GEN,NGT,MOR" and NGT it returns 5. A code not
                        // in the pattern returns 0, which is turned into 1, the pattern's first
                        // code.
                        patternPos = Microsoft.VisualBasic.Strings.InStr(Shift_Pat, Work_Shift, Microsoft.VisualBasic.CompareMethod.Text);
                        if (!(patternPos > 0))
                        {
                            patternPos = 1;
                        }


                        strDate = startDate;
                        dayStatus = "";
                        absentValue = 1;
                        woValue = 0;
                        secondOffCount = 0;
                        #region pay period
                        // The outer loop runs block after block until strDate leaves startDate's
                        // month. Each inner pass uses up one block of days with the same pattern
                        // code.
                        while (strDate.Date.Month == startDate.Month && strDate.Date.Year == startDate.Year)
                        {
                            // days counts the working days left in the current block. Off days add
                            // one before the decrement below, so they do not use up the block.
                            while (days > 0 && strDate.Date.Month == startDate.Month && strDate.Date.Year == startDate.Year)
                            {
                                #region if

                                // secondOffCount counts how many times the second off weekday has
                                // come up this month, so the SecondWeekOffDays test can pick, for
                                // example, its 2nd and 4th occurrence.
                                if (strDate.Day == 1)
                                {
                                    secondOffCount = 0;
                                }

                                // DayOfWeek.ToString gives the enum name, such as Sunday, whatever
                                // the culture. FirstOffDay and SecondOffDay must therefore hold
                                // those English names after Trim.
                                dayName = strDate.Date.DayOfWeek.ToString();

                                if (dayName == DataTable_Employee.Rows[i]["FirstOffDay"].ToString().Trim())
                                {
                                    dayShift = "OFF";

                                    // The +1 here and the -1 after the row is written cancel out.
                                    // With 6 days left in a block, a Sunday off still leaves 6 for
                                    // the next working day.
                                    if (isAutoShift != "Y")
                                    {
                                        days += 1;
                                    }
                                }
                                else if (dayName == DataTable_Employee.Rows[i]["SecondOffDay"].ToString().Trim())
                                {
                                    ++secondOffCount;
                                    // The count is searched as text inside SecondWeekOffDays, so a
                                    // value of "2,4" makes the 2nd and 4th occurrence of that
                                    // weekday in the month an off or half day.
                                    if (Microsoft.VisualBasic.Strings.InStr(DataTable_Employee.Rows[i]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(),
                                                                            Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                    {
                                        // For a Half second off day the employee still gets a
                                        // working shift code, and shiftType Half is written with
                                        // the row. Any other SecondOffDayType makes the day OFF.
                                        if (DataTable_Employee.Rows[i]["SecondOffDayType"].ToString().Trim() == "Half")
                                        {
                                            if (DataTable_Employee.Rows[i]["HalfDayShiftCode"].ToString().Trim() == "None")
                                            {
                                                dayShift = DataTable_Employee.Rows[0]["ShiftCode"].ToString();
                                            }
                                            else
                                            {
                                                dayShift = DataTable_Employee.Rows[i]["HalfDayShiftCode"].ToString().Trim();
                                            }
                                            shiftType = "Half";
                                        }
                                        else
                                        {
                                            dayShift = "OFF";
                                        }

                                        // Both half and full second off days extend the block the
                                        // same way as the first off day.
                                        if (isAutoShift != "Y")
                                        {
                                            days += 1;
                                        }
                                    }
                                    else
                                    {
                                        // If anything in this block throws, the exception is
                                        // swallowed and dayShift keeps the code it had on the
                                        // previous day.
                                        try
                                        {
                                            // When GPSACTIVE is 1, the second off weekday outside
                                            // the listed weeks is OFF. It does not add to days, so
                                            // unlike the off days above it uses up a day of the
                                            // block.
                                            if (DataTable_Employee.Rows[i]["GPSACTIVE"].ToString().Trim() == "1")
                                            {
                                                dayShift = "OFF";
                                            }
                                            else
                                            {
                                                dayShift = Microsoft.VisualBasic.Strings.Mid(Shift_Pat, patternPos, 3);
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                else
                                {
                                    // patternPos is 1-based because it comes from InStr, and Mid
                                    // reads up to three characters from it, so a shorter last code
                                    // in Shift_Pat is read whole.
                                    dayShift = Microsoft.VisualBasic.Strings.Mid(Shift_Pat, patternPos, 3);
                                }


                                absentValue = 1;
                                // The row's values follow from whether the day is off. An off day
                                // gives Status "WO", writes woValue = 1 into the WO_Value column and
                                // writes the local absentValue = 0 into AbsentValue. A working day
                                // gives Status "A", WO_Value column 0 and AbsentValue 1.
                                if (dayShift == "OFF")
                                {
                                    dayStatus = "WO";
                                    absentValue = 0;
                                    woValue = 0;
                                    woValue = 1;
                                }
                                else
                                {
                                    dayStatus = "A";
                                    absentValue = 1;
                                    woValue = 0;
                                }

                                // A comma appears when a code is shorter than three characters.
                                // For "GS,NS" at position 1, Mid gives "GS,". The trailing
                                // character is dropped, and the first Mst_Shift code ending in GS
                                // replaces it. If none matches, dayShift stays "GS,".
                                if (dayShift.Contains(","))
                                {
                                    string shortCode = dayShift;
                                    shortCode = shortCode.Remove(shortCode.Length - 1);
                                    // The pattern '%' + code matches shift codes that end with the
                                    // code, so XGS would also match GS. SqlText keeps a quote in
                                    // the code from ending the literal.
                                    DataTable dtShiftMatch = AccessDataBase.GetDataTable("Select ShiftCode from  Mst_Shift  Where ShiftCode  like '%" + SqlText(shortCode.Trim()) + "'");
                                    if (dtShiftMatch.Rows.Count > 0)
                                    {
                                        dayShift = dtShiftMatch.Rows[0]["ShiftCode"].ToString();
                                    }
                                }
                                #endregion

                                #region Loading Leave on Transaction
                                Double LeaveValue = 0;
                                Double Pvalue = 0;
                                Double PresentValue = 0;

                                string LeaveCode = "";
                                string remark = "";
                                string LeaveTshift = "";
                                DataTable DataTable_Leave = null;
                                #region Leave Status 

                                // int.Parse(eEmpId.ToString()) strips a fractional id's form: 12
                                // as a double prints "12". An id with a fraction, such as 12.5,
                                // makes the parse throw.
                                if (leavedate.Contains(int.Parse(eEmpId.ToString()).ToString()))
                                {
                                    // The dates are compared as MM/dd/yyyy text. That order only
                                    // matches calendar order inside one year, which is why both
                                    // Fromdate and Todate must be in strDate's year. A leave
                                    // crossing the year end is not found. The query runs through
                                    // this file's GetDataTable on con rather than AccessDataBase.
                                    DataTable_Leave = GetDataTable("select LeaveID,Dur1,Dur2,Dur3,b.LTypeCode,Dur4 from   Mst_LeaveApplication ,Mst_LeaveType b Where    b.LeaveTypeId=Leaveid and  format(Fromdate,'MM/dd/yyyy') <='" + strDate.ToString("MM/dd/yyyy") + "' and  format(Todate,'MM/dd/yyyy') >='" + strDate.ToString("MM/dd/yyyy") + "' and ApprovedStatus='Approved' and   year(Fromdate)=" + strDate.Year + "  and  year(Todate)=" + strDate.Year + "  ANd Empid=" + eEmpId ?? "", con);

                                    #region Leave

                                    if (DataTable_Leave.Rows.Count > 0)
                                    {
                                        // The four duration tests run one after another on the
                                        // first application row, and each match overwrites the
                                        // values before it. A row with both Half Day and Full Day
                                        // ends with the Full Day values, 1.
                                        if (DataTable_Leave.Rows[0]["Dur1"].ToString().Trim() == "Quarter")
                                        {
                                            Pvalue = 0.25;
                                            PresentValue = 0;
                                            LeaveValue = 0.25;
                                            absentValue = 0;
                                            remark = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            dayStatus = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            leaveTypeCode = dayStatus;
                                        }
                                        if (DataTable_Leave.Rows[0]["Dur2"].ToString().Trim() == "Half Day")
                                        {
                                            Pvalue = 0.5;
                                            PresentValue = 0;
                                            LeaveValue = 0.5;
                                            absentValue = 0;
                                            remark = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            dayStatus = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            leaveTypeCode = dayStatus;
                                        }
                                        if (DataTable_Leave.Rows[0]["Dur3"].ToString().Trim() == "Three Fourth")
                                        {
                                            Pvalue = 0.75;
                                            PresentValue = 0;
                                            LeaveValue = 0.75;
                                            absentValue = 0;
                                            remark = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            dayStatus = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            leaveTypeCode = dayStatus;
                                        }
                                        // Unlike the three fractional durations, Full Day does not
                                        // set absentValue to 0, so it keeps the value the status
                                        // step gave it: 1 on a working day, 0 on an off day.
                                        if (DataTable_Leave.Rows[0]["Dur4"].ToString().Trim() == "Full Day")
                                        {
                                            Pvalue = 1;
                                            PresentValue = 0;
                                            LeaveValue = 1;
                                            remark = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            LeaveTshift = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            dayStatus = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                            leaveTypeCode = dayStatus;
                                        }
                                    }

                                    #endregion
                                }

                                #endregion

                                #endregion

                                #region Holiday 

                                Double HolidayValue = 0;
                                string strHoli = "";

                                // The text list only rules days in or out quickly. The query below
                                // then checks the exact day, month and year.
                                if (holidaydate.Contains(strDate.ToShortDateString()))
                                {
                                    // Only the first holiday row for the date is used further
                                    // down.
                                    DataTable DataTable_Holiday =
                                        AccessDataBase.GetDataTable(
                                            "SELECT CDate(Format(holidaydate,'" + Database.dateformat + "')) as holidaydate1 ,empid ,HolidayName from Mst_Holiday where  day(holidaydate)=" + strDate.Day + " and      month(holidaydate)=" + strDate.Month + "    and year(holidaydate)=" + strDate.Year +
                                            "     ");

                                    if (DataTable_Holiday.Rows.Count > 0)
                                    {
                                        strHoliday = "";

                                        strHoliday = DataTable_Holiday.Rows[0]["empid"].ToString();

                                        // A holiday applies only when the holiday's empid field
                                        // contains the day's shift code as text.
                                        if (strHoliday.Contains(dayShift))
                                        {
                                            Pvalue = 0;
                                            PresentValue = 0;
                                            strHoli = "HLD";
                                            HolidayValue = 1;
                                            dayStatus = "HLD";
                                            absentValue = 0;
                                            remark = DataTable_Holiday.Rows[0]["HolidayName"].ToString();
                                        }
                                    }
                                }

                                #endregion

                                // Database.shifts is shared, so after the call it holds this
                                // employee's code for every day generated, indexed 1 to 31.
                                Database.shifts[strDate.Day] = dayShift;
                                // After this decrement, days is the number of block days left
                                // after this day. The insert stores it as paycode, which lets the
                                // next month's Rotational lookup resume the block.
                                days -= 1;

                                // The values for leave, holiday and status are cleared before the
                                // row is written. Only dayShift, woValue and absentValue reach the database
                                // for each day, with the shift type and, for the next month, the days
                                // left in the block and its code.
                                leaveTypeCode = "";
                                remark = "";
                                dayStatus = "";
                                LeaveValue = 0;
                                Pvalue = 0;
                                HolidayValue = 0;

                                // Between the same date on both ends only matches a DateOffice
                                // stored at midnight of that day; a row with a later time of day
                                // on that date is not found.
                                string dateRange = "   Dateoffice Between  DateSerial(" + strDate.Year + ", " + strDate.Month + ", " + strDate.Day + ")   and DateSerial(" + strDate.Year + ", " + strDate.Month + ", " + strDate.Day + ") ";
                                // A matching row is updated in place, and otherwise a new row is
                                // inserted, so each employee and date has at most the one row
                                // written here.
                                DataTable existing = AccessDataBase.GetDataTable("select EmpId from Tran_Attendance where empid=" + DataTable_Employee.Rows[i]["EmpId"].ToString() + "   and  " + dateRange);
                                if (existing.Rows.Count > 0)
                                {
                                    // The update does not touch ShiftType, paycode or
                                    // FIRSTHALFLEAVECODE, so an existing row keeps the block data
                                    // it already had.
                                    query = "update  Tran_Attendance  set Shift='" + SqlText(dayShift) + "',ShiftAttended='" + SqlText(dayShift) + "',Status='" + SqlText(dayStatus) + "',WO_Value=" + woValue + ",AbsentValue=" + absentValue + "  where empid=" + DataTable_Employee.Rows[i]["EmpId"].ToString() + "   and  " + dateRange;
                                    AccessDataBase.InsertData(query);
                                }
                                else
                                {
                                    // FIRSTHALFLEAVECODE gets the pattern code at patternPos
                                    // rather than dayShift, so even an OFF day records which block
                                    // it belongs to. The date goes in as a yyyy-MM-dd text
                                    // literal.
                                    query = "Insert Into Tran_Attendance (EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,AbsentValue,ShiftType,paycode,FIRSTHALFLEAVECODE) Values(" + DataTable_Employee.Rows[i]["EmpId"].ToString() + ",'" + strDate.ToString("yyyy-MM-dd") + "','" + SqlText(dayShift) + "','" + SqlText(dayShift) + " ','" + SqlText(dayStatus) + "'," + woValue + "," + absentValue + ",'" + shiftType + "','" + days + "','" + SqlText(Microsoft.VisualBasic.Strings.Mid(Shift_Pat, patternPos, 3)) + "')";
                                    AccessDataBase.InsertData(query);
                                }

                                shiftType = "";
                                strDate = strDate.AddDays(1);
                            }

                            // Every block after the first takes its length from CDays, falling
                            // back to 7 when that is zero or negative. An empty CDays makes
                            // int.Parse throw.
                            days = int.Parse(DataTable_Employee.Rows[i]["cdays"].ToString());
                            if (!(days > 0))
                            {
                                days = 7;
                            }

                            // Moves to the code after the next comma. For "GEN,NGT,MOR" the code
                            // starts go 1, 5, 9; after the last code IndexOf gives -1, so it wraps
                            // back to 1. For "GS,NS" they go 1, 4.
                            patternPos = Shift_Pat.IndexOf(',', patternPos - 1) + 2;
                            // A pattern ending in a comma, such as "GEN,", sends the next position
                            // past the end: IndexOf gives 3 and the position becomes 5, more than
                            // the length 4. The check wraps it to the first code.
                            if (patternPos > Shift_Pat.Length)
                            {
                                patternPos = 1;
                            }
                            // Three spaces at the new position, as in "GEN,   ,NGT" at position 5,
                            // count as an empty slot, and the pattern restarts at its first code.
                            if (Microsoft.VisualBasic.Strings.Mid(Shift_Pat.ToString().Trim(), patternPos, 3) == "   ")
                            {
                                patternPos = 1;
                            }
                        }
                        #endregion

                    }

                    // The schema adapter is only disposed on this successful path; when an
                    // exception is thrown it is left to the garbage collector.
                    adapter.Dispose();

                }

            }
                #region exception

            catch (Exception ex)
            {
                // The original exception is kept as the inner exception, so its message and stack
                // trace are still there under the generic text.
                throw new DatabaseException("Error in Generate", ex);
            }

            #endregion
        }

        /// <summary>
        /// Generates the same month of days, but collects every day as a DataRow and inserts all of
        /// them in one adapter update at the end. Leave, holiday and status values are written with
        /// the row. Rotational blocks start from ShiftRemaindays every time instead of continuing
        /// from earlier rows, and leave is looked up for each day unless the device model is
        /// Biomatric.
        /// </summary>
        public static void GenerateDutyRegisterforMonth_nouse(double eEmpId, DateTime mNDate, DateTime MxDate, string con)
        {
            #region Variable Declaration

            Database.shifts[29] = "";
            Database.shifts[30] = "";
            Database.shifts[31] = "";
            string dayShift = "";
            string dayStatus = "";
            int starShift = 0;
            int absentValue = 0;
            int woValue = 0;
            int secondOffCount = 0;
            string strHoliday = "";

            // As in the other generator, any row already present for the employee in mNDate's
            // month makes the method return without writing.
            DataTable dtExisting = AccessDataBase.GetDataTable("select empid from Tran_Attendance where year(dateoffice) =" + mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString() ?? "");
            if (dtExisting.Rows.Count > 0)
            {
                return;
            }

            #region variable 

            dayShift = "";
            dayStatus = "";
            DataTable DataTable_Transaction = new DataTable();

            DateTime strDate = DateTime.Today;
            starShift = 0;
            DateTime dateofjoin = DateTime.Today;

            DateTime dateleaving = DateTime.Today;
            int days = 7;
            string Work_Shift = "";
            string Shift_Pat = "";
            int patternPos = 0;
            string dayName = "";
            string shiftType = "";
            string isAutoShift = "N";
            #endregion

            #endregion

            TimeSpan diff = MxDate - mNDate;
            starShift = diff.Days;
            strDate = mNDate;
            var holiday = new List<String>();
            var startDate = Microsoft.VisualBasic.DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);
            // Same employee query as above, except that ShiftCode is read from the shift table s1
            // rather than from the employee.
            query = "select a.GPSACTIVE,a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,s1.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b " +
                    "where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=" + ("1") + " and a.shiftid=s1.shiftid and " +
                    "a.Empid =" + eEmpId;

            try
            {
                var DataTable_Employee1 = AccessDataBase.GetDataTable(query);
                if ((DataTable_Employee1.Rows.Count > 0))
                {
                    // The using block closes this connection when the work ends or throws. The
                    // adapter on it both reads the empty schema and, at the end, inserts the
                    // collected rows.
                    using (OleDbConnection connection = new OleDbConnection(con))
                    {
                        var d = new DateTime(startDate.Year, startDate.Month, 1);
                        var nextMonth = d.AddMonths(1);
                        var lastDayOfMonth = nextMonth.AddDays(-1);

                        var pad = "";
                        var deptstr = "";
                        var leaveTypeCode = "";
                        var doj = "";
                        var dol = "";

                        // "where 1=0" returns no rows, so the table starts empty with these
                        // columns. The command builder later uses this same select to write its
                        // INSERT.
                        var adapter = new OleDbDataAdapter("select Remark,EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,LEAVETYPE,LEAVEAMOUNT,LeaveValue,LeaveCode,Holiday_value,ABSENTVALUE,presentvalue from Tran_Attendance where 1=0", connection);
                        DataSet dataSet = new DataSet();

                        adapter.Fill(dataSet, "Transhift");

                        DataTable_Transaction = dataSet.Tables["Transhift"];

                        for (int i = 0; i < DataTable_Employee1.Rows.Count; i++)
                        {

                            // startDate carries over between employee rows here as well, and only
                            // the month it falls in is generated.
                            if (startDate < DateTime.Parse(DataTable_Employee1.Rows[i]["ShiftStartDate"].ToString()))
                            {
                                startDate = DateTime.Parse(DataTable_Employee1.Rows[i]["ShiftStartDate"].ToString());
                            }
                            days = 7;
                            Work_Shift = DataTable_Employee1.Rows[i]["ShiftCode"].ToString();
                            if (DataTable_Employee1.Rows[i]["ShiftType"].ToString() == "Fixed")
                            {
                                days = 7;
                                Shift_Pat = Work_Shift + "," + Work_Shift + "," + Work_Shift;
                            }
                            else if (DataTable_Employee1.Rows[i]["ShiftType"].ToString() == "Rotational")
                            {
                                // Rotational blocks start from ShiftRemaindays and the employee's
                                // ShiftCode position, with no lookup of earlier generated days.
                                days = int.Parse(DataTable_Employee1.Rows[i]["ShiftRemaindays"].ToString());
                                Shift_Pat = DataTable_Employee1.Rows[i]["ShiftPatternId"].ToString();
                            }
                            else
                            {
                                days = 7;
                                Shift_Pat = Work_Shift + "," + Work_Shift + "," + Work_Shift;
                            }

                            // Same 1-based position search as above; a code not found in the
                            // pattern starts at position 1.
                            patternPos = Microsoft.VisualBasic.Strings.InStr(Shift_Pat, Work_Shift, Microsoft.VisualBasic.CompareMethod.Text);
                            if (!(patternPos > 0))
                            {
                                patternPos = 1;
                            }


                            strDate = startDate;
                            dayStatus = "";
                            absentValue = 1;
                            woValue = 0;
                            secondOffCount = 0;

                            #region pay period

                            // Runs until the date leaves the month of startDate, one pattern block
                            // at a time.
                            while (strDate.Date.Month == startDate.Month && strDate.Date.Year == startDate.Year)
                            {
                                while (days > 0 && strDate.Date.Month == startDate.Month && strDate.Date.Year == startDate.Year)
                                {
                                    #region if

                                    if (strDate.Day == 1)
                                    {
                                        secondOffCount = 0;
                                    }

                                    dayName = strDate.Date.DayOfWeek.ToString();

                                    if (dayName == DataTable_Employee1.Rows[i]["FirstOffDay"].ToString().Trim())
                                    {
                                        dayShift = "OFF";

                                        if (isAutoShift != "Y")
                                        {
                                            days = days + 1;
                                        }
                                    }
                                    else if (dayName == DataTable_Employee1.Rows[i]["SecondOffDay"].ToString().Trim())
                                    {

                                        // Counts each time the second off weekday comes up, for
                                        // the text test against SecondWeekOffDays that follows.
                                        secondOffCount = secondOffCount + 1;
                                        if (Microsoft.VisualBasic.Strings.InStr(
                                            DataTable_Employee1.Rows[i]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(),
                                            Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                        {
                                            if (DataTable_Employee1.Rows[i]["SecondOffDayType"].ToString().Trim() == "Half")
                                            {
                                                // With HalfDayShiftCode None the day keeps the
                                                // employee's own code and shiftType stays empty;
                                                // only a real half-day code sets shiftType Half.
                                                if (DataTable_Employee1.Rows[i]["HalfDayShiftCode"].ToString().Trim() == "None")
                                                {
                                                    dayShift = DataTable_Employee1.Rows[i]["ShiftCode"].ToString().Trim();
                                                    shiftType = "";
                                                }
                                                else
                                                {
                                                    dayShift =
                                                        DataTable_Employee1.Rows[i]["HalfDayShiftCode"].ToString().Trim();
                                                    shiftType = "Half";
                                                }
                                            }
                                            else
                                            {
                                                dayShift = "OFF";
                                            }

                                            if (isAutoShift != "Y")
                                            {
                                                days = days + 1;
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // When GPSACTIVE is 1, the second off weekday
                                                // outside the listed weeks is OFF without extending
                                                // the block.
                                                if (DataTable_Employee1.Rows[i]["GPSACTIVE"].ToString().Trim() == "1")
                                                {
                                                    dayShift = "OFF";
                                                }
                                                else
                                                {
                                                    dayShift = Microsoft.VisualBasic.Strings.Mid(Shift_Pat, patternPos, 3);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    else
                                    {
                                        dayShift = Microsoft.VisualBasic.Strings.Mid(Shift_Pat, patternPos, 3);
                                    }

                                    absentValue = 1;
                                    if (dayShift == "OFF")
                                    {
                                        dayStatus = "WO";
                                        absentValue = 0;
                                        woValue = 0;
                                        woValue = 1;
                                    }
                                    else
                                    {
                                        dayStatus = "A";
                                        absentValue = 1;
                                        woValue = 0;
                                    }

                                    // Same repair for codes shorter than three characters: "GS,"
                                    // becomes the first Mst_Shift code ending in GS, when there is
                                    // one.
                                    if (dayShift.Contains(","))
                                    {
                                        string shortCode = dayShift;
                                        shortCode = shortCode.Remove(shortCode.Length - 1);
                                        DataTable dtShiftMatch = AccessDataBase.GetDataTable("Select ShiftCode from  Mst_Shift  Where ShiftCode  like '%" + SqlText(shortCode.Trim()) + "'");
                                        if (dtShiftMatch.Rows.Count > 0)
                                        {
                                            dayShift = dtShiftMatch.Rows[0]["ShiftCode"].ToString();
                                        }
                                    }

                                    double Pvalue = 0;
                                    double LeaveValue = 0;
                                    double PresentValue = 0;
                                    string remark = "";
                                    string LeaveTshift = "";
                                    DataTable DataTable_Leave = null;
                                    #region Leave Status 

                                    // The leave lookup runs for every generated day unless the
                                    // configured device model is Biomatric. There is no
                                    // per-employee list filtering it first.
                                    if (Zaltezo._7.Program.devicemodel != DeviceModel.Biomatric)
                                    {
                                        // Same text comparison of MM/dd/yyyy dates within one
                                        // calendar year as in the other generator; leave crossing
                                        // a year end is not matched.
                                        DataTable_Leave = GetDataTable("select LeaveID,Dur1,Dur2,Dur3,b.LTypeCode,Dur4 from   Mst_LeaveApplication ,Mst_LeaveType b Where    b.LeaveTypeId=Leaveid and  format(Fromdate,'MM/dd/yyyy') <='" +
                                            strDate.ToString("MM/dd/yyyy") + "' and  format(Todate,'MM/dd/yyyy') >='" +
                                            strDate.ToString("MM/dd/yyyy") + "' and ApprovedStatus='Approved' and   year(Fromdate)=" +
                                            strDate.Year + "  and  year(Todate)=" + strDate.Year + "  ANd Empid=" + eEmpId ?? "", con);


                                        #region Leave

                                        if (DataTable_Leave.Rows.Count > 0)
                                        {
                                            // Each matching duration overwrites the earlier ones,
                                            // so the last of Quarter, Half Day, Three Fourth and
                                            // Full Day that matches sets the values.
                                            if (DataTable_Leave.Rows[0]["Dur1"].ToString().Trim() == "Quarter")
                                            {
                                                Pvalue = 0.25;
                                                PresentValue = 0;
                                                LeaveValue = 0.25;
                                                absentValue = 0;
                                                remark = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                dayStatus = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                leaveTypeCode = dayStatus;
                                            }
                                            if (DataTable_Leave.Rows[0]["Dur2"].ToString().Trim() == "Half Day")
                                            {
                                                Pvalue = 0.5;
                                                PresentValue = 0;
                                                LeaveValue = 0.5;
                                                absentValue = 0;
                                                remark = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                dayStatus = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                leaveTypeCode = dayStatus;
                                            }
                                            if (DataTable_Leave.Rows[0]["Dur3"].ToString().Trim() == "Three Fourth")
                                            {
                                                Pvalue = 0.75;
                                                PresentValue = 0;
                                                LeaveValue = 0.75;
                                                absentValue = 0;
                                                remark = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                dayStatus = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                leaveTypeCode = dayStatus;
                                            }
                                            // Full Day sets both fractions to 1 but leaves
                                            // absentValue as the status step set it.
                                            if (DataTable_Leave.Rows[0]["Dur4"].ToString().Trim() == "Full Day")
                                            {
                                                Pvalue = 1;
                                                PresentValue = 0;
                                                LeaveValue = 1;
                                                remark = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                LeaveTshift = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                dayStatus = DataTable_Leave.Rows[0]["LTypeCode"].ToString();
                                                leaveTypeCode = dayStatus;
                                            }
                                        }

                                        #endregion

                                    }
                                    #endregion


                                    #region Holiday 

                                    double HolidayValue = 0;
                                    string strHoli = "";

                                    // Both bounds come from strDate in invariant culture, so the #
                                    // literals keep month-first order with slashes. The upper
                                    // bound keeps strDate's time of day, so a holiday stored at
                                    // midnight of that date matches.
                                    DataTable DataTable_Holiday =
                                        AccessDataBase.GetDataTable(
                                            "SELECT CDate(Format(holidaydate,'" + Database.dateformat + "')) as holidaydate1 ,empid ,HolidayName from Mst_Holiday where   holidaydate  between  #" +
                                            strDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#  and #" + strDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#");

                                    // Only the first holiday row counts, and it applies only when
                                    // its empid field contains dayShift as text. An empty dayShift
                                    // is contained in any string, so it always passes.
                                    if (DataTable_Holiday.Rows.Count > 0)
                                    {
                                        strHoliday = "";

                                        strHoliday = DataTable_Holiday.Rows[0]["empid"].ToString();

                                        // On an OFF day dayShift is "OFF", so the holiday applies
                                        // only if the empid field contains that text.
                                        if (strHoliday.Contains(dayShift))
                                        {
                                            Pvalue = 0;
                                            PresentValue = 0;
                                            strHoli = "HLD";
                                            HolidayValue = 1;
                                            dayStatus = "HLD";
                                            absentValue = 0;
                                            remark = DataTable_Holiday.Rows[0]["HolidayName"].ToString();
                                        }
                                    }

                                    #endregion

                                    // Unlike the other generator, this row is filled before the
                                    // per-day values are cleared, so the leave type, amounts,
                                    // holiday value, status and remark all reach the database.
                                    DataRow rw = DataTable_Transaction.NewRow();
                                    rw["EmpId"] = Convert.ToInt32(DataTable_Employee1.Rows[i]["EmpId"].ToString());
                                    rw["DateOffice"] = strDate.ToShortDateString();
                                    Database.shifts[strDate.Day] = dayShift;
                                    rw["Shift"] = dayShift;
                                    rw["ShiftAttended"] = dayShift;
                                    rw["Status"] = dayStatus;
                                    rw["WO_Value"] = woValue;
                                    rw["LEAVETYPE"] = leaveTypeCode;
                                    // Every leave branch sets Pvalue and LeaveValue to the same
                                    // fraction, so LEAVEAMOUNT and LeaveValue get equal numbers.
                                    rw["LEAVEAMOUNT"] = LeaveValue;
                                    rw["LeaveValue"] = Pvalue;
                                    rw["LeaveCode"] = leaveTypeCode;
                                    rw["Holiday_value"] = HolidayValue;
                                    rw["absentvalue"] = absentValue;
                                    rw["presentvalue"] = PresentValue;
                                    rw["Remark"] = remark;

                                    // Adding the row marks it as Added, which is the state
                                    // adapter.Update turns into an insert.
                                    DataTable_Transaction.Rows.Add(rw);

                                    // These are cleared so that the next day starts from no leave,
                                    // no holiday and no remark. leaveTypeCode in particular lives
                                    // outside the day loop.
                                    leaveTypeCode = "";
                                    remark = "";
                                    dayStatus = "";
                                    LeaveValue = 0;
                                    Pvalue = 0;
                                    HolidayValue = 0;
                                    shiftType = "";
                                    #endregion

                                    days = days - 1;
                                    strDate = strDate.AddDays(1);
                                }

                                // Later blocks use CDays, or 7 when it is zero or negative.
                                days = int.Parse(DataTable_Employee1.Rows[i]["cdays"].ToString());
                                if (!(days > 0))
                                {
                                    days = 7;
                                }

                                // The same stepping to the code after the next comma,
                                // wrapping back to the first code.
                                patternPos = Shift_Pat.IndexOf(',', patternPos - 1) + 2;
                                // A position past the end of the pattern wraps to the first code.
                                if (patternPos > Shift_Pat.Length)
                                {
                                    patternPos = 1;
                                }
                                // Three spaces at the new position count as an empty slot and send
                                // the pattern back to its first code.
                                if (Microsoft.VisualBasic.Strings.Mid(Shift_Pat.ToString().Trim(), patternPos, 3) == "   ")
                                {
                                    patternPos = 1;
                                }
                            }

                            #endregion
                        }

                        // The builder derives an INSERT from the adapter's single-table select.
                        // Only InsertCommand is set, so only the Added rows collected above are
                        // written.
                        OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                        adapter.InsertCommand = builder.GetInsertCommand();
                        // Update inserts every collected row in one pass. If it fails partway,
                        // rows sent before the failure stay in the table, and the error reaches
                        // the catch below.
                        adapter.Update(DataTable_Transaction);
                    }
                }
            }
                #region exception

            catch (Exception ex)
            {
                // Wraps any failure from inside the try, including parse errors and the final
                // update, with the original kept as the inner exception.
                throw new DatabaseException("Error in Generate", ex);
            }

            #endregion
        }
    }
}
