/*
 * Builds and evaluates daily attendance rows for one employee in the Tran_Attendance table. Three
 * generator methods first check whether the employee already has any row in the month of mNDate,
 * and skip all work if so. Otherwise they read the employee's shift settings and walk day by day
 * from a start date, which is the first of the month, or the first of the year for
 * GenerateDutyRegister1, moved forward to ShiftStartDate when that is later. Each day they pick a
 * shift code from a comma-separated pattern or mark a weekly off day, and insert one row for each
 * date that has none yet. CalculateAttendance then reads the employee's shift timings, office-time
 * policy and the rows in a date range, and derives a status and minute figures for each row. The
 * per-day check and insert in GenerateDutyRegister1 use positional OleDb parameters; every other
 * statement is built by concatenation, with QuoteText doubling quotes in text values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Zaltezo._7;

namespace RaltaTor
{
    /// <summary>
    /// Groups static helpers only: the constructor does nothing and every field and method is
    /// static, so an instance carries no state and callers use the class name.
    /// </summary>
    public class dummyattendanceProceesss
    {
        private static System.TimeSpan nDuplicateMin;
        public dummyattendanceProceesss()
        {
             
        }

        /// <summary>
        /// Retrieve data from a datrable based on an sql string 
        /// </summary>
        /// <param name="qry">sql string</param>
        /// <returns>A data table containing the result of the query string </returns>      
        public static DataTable GetDataTable(string qry,string con)
        {
            DataTable MyTable;
            // Each call creates its own connection from the con connection string. Fill opens a
            // closed connection itself and closes it again, so no explicit Open is needed here.
            OleDbConnection Conn = new OleDbConnection(con);
            if (Conn.State == ConnectionState.Open) Conn.Close();
            OleDbDataAdapter MyDataAdapter = new OleDbDataAdapter(qry, Conn);
            DataSet MyDataSet = new DataSet();
            // The result set is loaded into a table named "ss", and the first table of the DataSet
            // is returned. A query that matches nothing gives an empty table, not null.
            MyDataAdapter.Fill(MyDataSet, "ss");
            MyTable = MyDataSet.Tables[0];
            Conn.Close();
            return MyTable;
        }

        /// <summary>
        /// Insert data into database table based on an sql string
        /// </summary>
        /// <param name="qry">sql string</param>
        public static void InsertData(string qry,string con)
        {
            // Opens a fresh connection for every call and runs qry on it exactly as given, so any
            // text values inside the statement must already be quoted, as QuoteText does for the
            // generators.
            OleDbConnection Conn = new OleDbConnection(con);
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand Cmd = new OleDbCommand(qry);
            Cmd.Connection = Conn;
            Cmd.ExecuteReader();
            Conn.Close();
        }

        public static void GenerateDutyRegisterforMonth(double eEmpId, DateTime mNDate, DateTime MxDate,string con)
        {
            DataTable MyTable;

            // The year and month of mNDate form the gate for the whole method. eEmpId is a double,
            // and concatenation writes its default string form, so a whole number such as 1234
            // appears as 1234 with no decimal point.
            query = "select empid from Tran_Attendance where year(dateoffice) =" + mNDate.Year.ToString() + " and empid=" + eEmpId + " and month(dateoffice) =" + mNDate.Month.ToString();
            MyTable = AccessDataBase.GetDataTable(query + "");
            // A single row anywhere in the month skips generation for the whole month. An empty
            // month runs the full walk, and dates already holding a row are skipped again one by
            // one further down.
            if (MyTable.Rows.Count > 0)
            {

            }
            else
            {
                string Status;
                int Timeloss_val, AbsentValue;
                DateTime SvDate;
                DateTime ToDate;
                int ShiftCycle;
                int secondOffCount;
                string dayShift, dayName;
                int startPos;
                string ismonthcycleover;
                string shift;
                string shiftPattern;
                Status = "";
                Timeloss_val = 0;
                AbsentValue = 0;
                ToDate = System.DateTime.Today;
                // ShiftCycle counts the working days left before the pattern moves on to its next
                // slot. Off days add one back, so they do not use up the slot.
                ShiftCycle = 7;
                secondOffCount = 0;
                // ismonthcycleover is never set to anything but "N" in this method, so the checks
                // on it always pass and every off day extends the current slot.
                ismonthcycleover = "N";

                shift = "";
                dayName = "";
                dayShift = "";
                ToDate = mNDate; ;

                // SvDate starts on day 1 of the month of mNDate; the day part of mNDate plays no
                // role in the start date.
                SvDate = Microsoft.VisualBasic.DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);
                shiftPattern = "";
                // Selects the employee joined to its shift (s1) and office-time policy (b). Only
                // active employees match, so an inactive or unknown eEmpId returns no rows and
                // nothing is generated.
                query = " select a.empid,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,s1.ShiftCode,a.HalfDayShiftCode from mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.Empid =" + eEmpId;

                try
                {
                    MyTable = AccessDataBase.GetDataTable(query);
                    if (MyTable.Rows.Count > 0)
                    {

                        
                        // One pass for each returned row. Each pass restarts at ToDate = SvDate,
                        // while SvDate only ever moves forward, so a later ShiftStartDate on one
                        // row also narrows the range for the rows after it.
                        for (int i = 0; i < MyTable.Rows.Count; i++)
                        {
                            // DateTime.Parse uses the current culture, and a null ShiftStartDate
                            // gives an empty string that fails to parse and ends in the
                            // DatabaseException below. Example: if ShiftStartDate is the 10th of
                            // the same month, generation begins on the 10th. If it falls in a
                            // later month, the loops cover that month instead.
                            if (SvDate < System.DateTime.Parse(MyTable.Rows[i]["ShiftStartDate"].ToString()))
                            {
                                SvDate = System.DateTime.Parse(MyTable.Rows[i]["ShiftStartDate"].ToString());
                            }
                            ShiftCycle = 7;
                            shift = MyTable.Rows[i]["ShiftCode"].ToString();

                            // Sets the pattern and the length of the first slot. Fixed and
                            // unrecognised types repeat the employee's ShiftCode three times, with
                            // a 7-day slot. Rotational uses ShiftPatternId as the pattern text and
                            // ShiftRemaindays as the days left in the first slot.
                            if (MyTable.Rows[i]["ShiftType"].ToString() == "Fixed")
                            {
                                ShiftCycle = 7;
                                shiftPattern = shift + "," + shift + "," + shift;
                            }
                            else if (MyTable.Rows[i]["ShiftType"].ToString() == "Rotational")
                            {
                                // int.Parse throws on an empty or non-numeric ShiftRemaindays. A
                                // value of 0 or less skips the first slot entirely: the inner loop
                                // does not run, and the position moves straight on to the next
                                // code.
                                ShiftCycle = int.Parse(MyTable.Rows[i]["ShiftRemaindays"].ToString());
                                shiftPattern = MyTable.Rows[i]["ShiftPatternId"].ToString();
                            }
                            else
                            {
                                ShiftCycle = 7;
                                shiftPattern = shift + "," + shift + "," + shift;
                            }
                            // InStr gives the 1-based position of the employee's code in the
                            // pattern, ignoring case, or 0 when it is absent; in that case the
                            // rotation starts at the first slot. Example: pattern "AAA,BBB,CCC"
                            // with ShiftCode "BBB" gives 5.
                            startPos = Microsoft.VisualBasic.Strings.InStr(shiftPattern, shift, Microsoft.VisualBasic.CompareMethod.Text);
                            if (!(startPos > 0))
                            {
                                startPos = 1;
                            }
                            // The per-row values are reset here, so each row starts its walk at
                            // SvDate with a fresh off-day count.
                            ToDate = SvDate;
                            Status = "";
                            Timeloss_val = 0;
                            AbsentValue = 0;
                            secondOffCount = 0;

                            // The outer loop runs once per pattern slot until the month ends. The
                            // inner loop writes one day per pass and stops when the slot's
                            // ShiftCycle reaches 0 or the month changes.
                            while (((ToDate).Date.Month == SvDate.Month) && ((ToDate).Date.Year == SvDate.Year))
                            {

                                while (((ShiftCycle > 0) && ((ToDate).Date.Month == SvDate.Month)) && ((ToDate).Date.Year == SvDate.Year))
                                {
                                    // Second off days are numbered within the calendar month, so
                                    // the count restarts whenever the 1st is reached.
                                    if (ToDate.Day == 1)
                                    {
                                        secondOffCount = 0;
                                    }
                                    // "dddd" gives the full weekday name in the current culture.
                                    // The == comparison is exact and case-sensitive against the
                                    // trimmed column, so FirstOffDay and SecondOffDay must hold
                                    // names in that same language and spelling.
                                    dayName = ToDate.ToString("dddd");
                                    // The first weekly off day always becomes OFF. Example: with
                                    // ShiftCycle 6 on entry, the increment makes it 7 and the
                                    // decrement after the insert brings it back to 6, so the slot
                                    // still has six working days left.
                                    if (dayName == MyTable.Rows[i]["FirstOffDay"].ToString().Trim())
                                    {
                                        dayShift = "OFF";
                                        if (ismonthcycleover != "Y")
                                        {
                                            ShiftCycle = ShiftCycle + 1;
                                        }
                                    }
                                    else if (dayName == MyTable.Rows[i]["SecondOffDay"].ToString().Trim())
                                    {
                                        // secondOffCount becomes the ordinal of this weekday
                                        // within the month, and InStr looks for that digit inside
                                        // SecondWeekOffDays. With "2,4", the second and fourth
                                        // occurrences are off or half days, and the others fall
                                        // through to the pattern code.
                                        secondOffCount = secondOffCount + 1;
                                        if (Microsoft.VisualBasic.Strings.InStr(MyTable.Rows[i]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                        {
                                            // A Half type stores HalfDayShiftCode as the day's
                                            // shift, yet it still adds a day to ShiftCycle like a
                                            // full off day.
                                            if (MyTable.Rows[i]["SecondOffDayType"].ToString().Trim() == "Half")
                                            {
                                                dayShift = MyTable.Rows[i]["HalfDayShiftCode"].ToString().Trim();
                                            }
                                            else
                                            {
                                                dayShift = "OFF";
                                            }
                                            if (ismonthcycleover != "Y")
                                            {
                                                ShiftCycle = ShiftCycle + 1;
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // Reads up to three characters at startPos,
                                                // which is the 1-based InStr position.
                                                dayShift = Microsoft.VisualBasic.Strings.Mid(shiftPattern, startPos, 3);
                                                
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                    }
                                    else
                                    {
                                       
                                        // Reads up to three characters of shift code at the
                                        // 1-based startPos. With the pattern "A,B,C" and
                                        // startPos 1, this gives "A,B"; with "GS,NS" and
                                        // startPos 4 it gives "NS".
                                        dayShift = Microsoft.VisualBasic.Strings.Mid(shiftPattern, startPos, 3);
                                        
                                    }
                                  
                                    // Only the literal OFF counts as a weekly off. Every other
                                    // code, including a half-day code, starts the day with status
                                    // "A". These values feed the insert below.
                                    if (dayShift == "OFF")
                                    {
                                        Status = "WO";
                                        Timeloss_val = 1;
                                        AbsentValue = 0;
                                        AbsentValue = 1;
                                    }
                                    else
                                    {
                                       
                                        Status = "A";
                                        Timeloss_val = 1;
                                        AbsentValue = 0;
                                    }

                                    // A two-character code read from a pattern comes back with its
                                    // trailing comma: Mid("GS,GS,GS", 1, 3) is "GS,". Dropping the
                                    // last character leaves "GS", and LIKE '%GS' replaces dayShift
                                    // with a ShiftCode ending in "GS". When nothing matches, the
                                    // comma stays in the stored code.
                                    if (dayShift.Contains(","))
                                    {
                                        //if shift contains two shift combined togther like 'A,B' and definet in datbase then set attendaned as A,B
                                        string strremove;
                                        strremove = dayShift;
                                        strremove = strremove.Remove(strremove.Length - 1);
                                        DataTable dtShiftMatch = AccessDataBase.GetDataTable("Select ShiftCode from  Mst_Shift  Where ShiftCode  like '%" + QuoteText(strremove.Trim()) + "'");

                                        if (dtShiftMatch.Rows.Count > 0)
                                        {
                                            // The first row returned is used. When several codes
                                            // end with the same text, which one comes first
                                            // depends on the database's row order.
                                            dayShift = dtShiftMatch.Rows[0]["ShiftCode"].ToString();

                                        }
                                    }

                                    // Per-day existence check using a #MM/dd/yyyy# date literal.
                                    // The month gate only proves the month was empty at the start,
                                    // so this check also stops a second employee row from writing
                                    // dates an earlier row already wrote in this run.
                                    DataTable query_exe = AccessDataBase.GetDataTable("Select empid from Tran_Attendance Where Empid=" + MyTable.Rows[i]["EmpId"].ToString() + "  And  dateoffice= #" + ToDate.ToString("MM/dd/yyyy") + "#");

                                    if (query_exe.Rows.Count > 0)
                                    {

                                    }
                                    else
                                    {

                                        // DateOffice is written as text in MMM dd yyyy form. MMM
                                        // uses the current culture's abbreviated month names, so
                                        // the database must accept that text. ShiftAttended gets a
                                        // trailing space after the code.
                                        query = "Insert Into Tran_Attendance (EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,AbsentValue) Values(" + MyTable.Rows[i]["EmpId"].ToString() + ",'" + ToDate.ToString("MMM dd yyyy") + "','" + QuoteText(dayShift) + "','" + QuoteText(dayShift) + " ','" + QuoteText(Status) + "'," + AbsentValue + "," + Timeloss_val + ")";

                                        AccessDataBase.InsertData(query);
                                    }

                                    // One slot day is used up; off days were already offset by
                                    // their extra increment.
                                    ShiftCycle = ShiftCycle - 1;
                                    ToDate = ToDate.AddDays(1);
                                 }

                                // After the first slot, each later slot lasts CDays working days,
                                // or 7 when CDays is zero or negative. int.Parse throws on an
                                // empty CDays.
                                ShiftCycle = int.Parse(MyTable.Rows[i]["cdays"].ToString());
                                if (!(ShiftCycle > 0))
                                {
                                    ShiftCycle = 7;
                                }
                                // Moves to the slot after the next comma. For example, 1 becomes 5
                                // in "AAA,BBB,CCC" and 4 in "GS,NS". After the last slot, or when
                                // the new position passes the end of the pattern, the rotation wraps
                                // back to the first slot.
                                startPos = shiftPattern.IndexOf(',', startPos - 1) + 2;
                                if (startPos > shiftPattern.Length)
                                {
                                    startPos = 1;
                                }
                                // The pattern is trimmed before slicing, so a blank slot restarts
                                // the rotation.
                                if (Microsoft.VisualBasic.Strings.Mid(shiftPattern.ToString().Trim(), startPos, 3) == "   ")
                                {
                                    startPos = 1;
                                }
                            }
                        }

                    }

                }
                catch (System.Exception ex)
                {
                    // Any failure inside the walk, including parse errors on ShiftStartDate,
                    // ShiftRemaindays or CDays, is rethrown as DatabaseException with the original
                    // as inner exception. Rows inserted before the failure remain.
                    throw new DatabaseException("Error in Generate", ex);
                }
            }
        }

        /// <summary>
        /// Generate Roaster Employees
        /// </summary>
        /// <param name="eEmpId">Employee to be process</param>
        /// <param name="mNDate">From Date</param>
        /// <param name="MxDate">To Date</param>
        public static void GenerateDutyRegisterforMonthRoaster1(double eEmpId, DateTime mNDate, DateTime MxDate,string con)
        {
            // Works like the monthly generator with three differences. The off-day columns come
            // from the shift row (s1) rather than the employee. The employee row is reloaded with
            // another shift's settings when the rotation moves to a new code. For a CDays of 7 or
            // 8, a slot ends on the first off day after work rather than after a day count.
            DataTable MyTable;

            // Here eEmpId is compared as quoted text, unlike the numeric comparison in the
            // employee query below.
            query = "select empid from Tran_Attendance where year(dateoffice) =" + mNDate.Year.ToString() + " and empid='" + eEmpId + "' and month(dateoffice) =" + mNDate.Month.ToString();
            MyTable = AccessDataBase.GetDataTable(query + "");

            if (MyTable.Rows.Count > 0)
            {

            }
            else
            {

                string Status;
                int Timeloss_val, AbsentValue;
                DateTime SvDate;
                DateTime ToDate;
                int ShiftCycle;
                int secondOffCount;
                string dayShift, dayName;
                string shiftPattern;
                int startPos;
                string shift;
                // istwoshift marks a half-day second off day, so the shift-change check below
                // skips that day; it is cleared after each day.
                int istwoshift;
                int iscycleover;
                string ismonthcycleover;
                // spshift holds the raw slice of the last non-OFF day, and is used to detect when
                // the rotation moves on to a different code.
                string spshift;

                Status = "";
                Timeloss_val = 0;
                AbsentValue = 0;
                ToDate = System.DateTime.Today;
                ShiftCycle = 7;
                secondOffCount = 0;
                istwoshift = 0;
                iscycleover = 0;
                ismonthcycleover = "N";
                spshift = "";
                dayName = "";
                dayShift = "";
                ToDate = mNDate; ;

                SvDate = Microsoft.VisualBasic.DateAndTime.DateSerial(mNDate.Year, mNDate.Month, 1);

                query = " select a.empid,a.ShiftId,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,s1.FirstOffDay,s1.SecondOffDayType,s1.SecondOffDay,s1.HalfDayShiftId,s1.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from  mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.Empid =" + eEmpId;

                try
                {
                    // The employee row comes from Database.ExecuteTextDataTable using con. The
                    // later lookups, reloads and inserts go through AccessDataBase.
                    MyTable = Database.ExecuteTextDataTable(con, query);
                    if (MyTable.Rows.Count > 0)
                    {
                        for (int i = 0; i < MyTable.Rows.Count; i++)
                        {
                            if (SvDate < System.DateTime.Parse(MyTable.Rows[i]["ShiftStartDate"].ToString()))
                            {
                                SvDate = System.DateTime.Parse(MyTable.Rows[i]["ShiftStartDate"].ToString());
                            }
                            ShiftCycle = 7;
                            shift = MyTable.Rows[i]["ShiftCode"].ToString();

                            if (MyTable.Rows[i]["ShiftType"].ToString() == "Fixed")
                            {
                                ShiftCycle = 7;
                                shiftPattern = shift + "," + shift + "," + shift;
                            }
                            else if (MyTable.Rows[i]["ShiftType"].ToString() == "Rotational")
                            {
                                ShiftCycle = int.Parse(MyTable.Rows[i]["ShiftRemaindays"].ToString());
                                shiftPattern = MyTable.Rows[i]["ShiftPatternId"].ToString();
                                // Dots are stripped from the rotational pattern before positions
                                // are computed, so "AB.,CD." is handled as "AB,CD".
                                shiftPattern = shiftPattern.Replace(".", "");
                            }
                            else
                            {
                                // Any type other than Fixed or Rotational gives the code IGN on
                                // every day that is not off. CalculateAttendance marks an IGN day
                                // with both punches present without its worked-minutes checks. The
                                // IGN position never moves, because only rotational patterns
                                // advance below.
                                shiftPattern = "IGN,IGN,IGN";
                                shift = "IGN";
                            }
                            startPos = Microsoft.VisualBasic.Strings.InStr(shiftPattern, shift, Microsoft.VisualBasic.CompareMethod.Text);
                            if (!(startPos > 0))
                            {
                                startPos = 1;
                            }
                            ToDate = SvDate;
                            Status = "";
                            Timeloss_val = 0;
                            AbsentValue = 0;
                            secondOffCount = 0;

                            while (((ToDate).Date.Month == SvDate.Month) && ((ToDate).Date.Year == SvDate.Year))
                            {

                                while (((ShiftCycle > 0) && ((ToDate).Date.Month == SvDate.Month)) && ((ToDate).Date.Year == SvDate.Year))
                                {
                                    if (ToDate.Day == 1)
                                    {
                                        secondOffCount = 0;
                                    }
                                    dayName = ToDate.ToString("dddd");
                                    // The off-day columns read here belong to whatever MyTable
                                    // currently holds, which may be a row reloaded for a later
                                    // shift in the rotation.
                                    if (dayName == MyTable.Rows[i]["FirstOffDay"].ToString().Trim())
                                    {
                                        dayShift = "OFF";
                                        if (ismonthcycleover != "Y")
                                        {
                                            ShiftCycle = ShiftCycle + 1;
                                        }
                                    }
                                    else if (dayName == MyTable.Rows[i]["SecondOffDay"].ToString().Trim())
                                    {
                                        // Same ordinal rule as the monthly generator: with
                                        // SecondWeekOffDays "1,3", the first and third occurrences
                                        // in the month are off or half days.
                                        secondOffCount = secondOffCount + 1;
                                        if (Microsoft.VisualBasic.Strings.InStr(MyTable.Rows[i]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                        {
                                            if (MyTable.Rows[i]["SecondOffDayType"].ToString().Trim() == "Half")
                                            {
                                                istwoshift = 1;
                                                dayShift = MyTable.Rows[i]["HalfDayShiftCode"].ToString().Trim();
                                            }
                                            else
                                            {
                                                dayShift = "OFF";
                                            }
                                            if (ismonthcycleover != "Y")
                                            {
                                                ShiftCycle = ShiftCycle + 1;
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                shiftPattern = shiftPattern.Replace(".", "");
                                                dayShift = Microsoft.VisualBasic.Strings.Mid(shiftPattern, startPos, 3);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }
                                    }
                                    else
                                    {
                                        dayShift = Microsoft.VisualBasic.Strings.Mid(shiftPattern, startPos, 3);
                                    }

                                    // A change of code between working days on a rotational
                                    // pattern reloads the employee row, using the shift whose code
                                    // is the new dayShift. From then on FirstOffDay, SecondOffDay
                                    // and the other s1 columns come from that shift. Codes
                                    // containing a comma, half-day second off days, and an spshift
                                    // of two characters or fewer skip the reload.
                                    if (spshift.Length > 2)
                                    {
                                        if (dayShift != "OFF" && istwoshift != 1)
                                        {
                                            if (spshift != dayShift)
                                            {
                                                if (MyTable.Rows[i]["ShiftType"].ToString() == "Rotational")
                                                {
                                                    if (!dayShift.Contains(","))
                                                    {
                                                        query = "select a.empid,a.ShiftId,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,s1.FirstOffDay,s1.SecondOffDayType,s1.SecondOffDay,s1.HalfDayShiftId,s1.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from  mst_employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1     and s1.ShiftCode='" + QuoteText(dayShift) + "' and a.Empid =" + eEmpId;

                                                        // MyTable is replaced while the row loop is still
                                                        // using it. The loop bound and every later Rows[i]
                                                        // read use the new table, which must have a row at
                                                        // index i, or the next read throws into the catch
                                                        // below.
                                                        MyTable = AccessDataBase.GetDataTable(query);

                                                        spshift = "";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // spshift is taken from the raw slice before the comma
                                    // handling below, so a code such as "GS," keeps its comma
                                    // here.
                                    if (dayShift != "OFF")
                                    {
                                        spshift = dayShift;
                                    }

                                    if (dayShift == "OFF")
                                    {
                                        Status = "WO";
                                        Timeloss_val = 1;
                                        AbsentValue = 0;
                                        AbsentValue = 1;
                                    }
                                    else
                                    {
                                        Status = "A";
                                        Timeloss_val = 1;
                                        AbsentValue = 0;
                                    }
                                    // Same comma handling as the monthly generator: the trailing
                                    // character is dropped, and a Mst_Shift code ending in the
                                    // rest replaces dayShift.
                                    if (dayShift.Contains(","))
                                    {
                                        //if shift contains two shift combined togther like 'A,B' and definet in datbase then set attendaned as A,B
                                        string strremove;
                                        strremove = dayShift;
                                        strremove = strremove.Remove(strremove.Length - 1);
                                        DataTable dtShiftMatch = AccessDataBase.GetDataTable("Select ShiftCode from  Mst_Shift  Where ShiftCode  like '%" + QuoteText(strremove.Trim()) + "'");

                                        if (dtShiftMatch.Rows.Count > 0)
                                        {
                                            dayShift = dtShiftMatch.Rows[0]["ShiftCode"].ToString();

                                        }
                                    }

                                    // The date is compared as mm/dd/yyyy text, using CONVERT style
                                    // 101 against an invariant-culture string, so the match does
                                    // not depend on the local culture's date format.
                                    DataTable exist = AccessDataBase.GetDataTable("Select EmpId from Tran_Attendance Where Empid=" + MyTable.Rows[0]["EmpId"].ToString() + "  And  convert(char(10),DateOffice,101)='" + ToDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'");

                                    if (exist.Rows.Count > 0)
                                    {
                                    }
                                    else
                                    {

                                        query = "Insert Into Tran_Attendance (EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,AbsentValue) Values(" + MyTable.Rows[i]["EmpId"].ToString() + ",'" + ToDate.ToString("MMM dd yyyy") + "','" + QuoteText(dayShift) + "','" + QuoteText(dayShift) + " ','" + QuoteText(Status) + "'," + AbsentValue + "," + Timeloss_val + ")";

                                        DataTable exi = AccessDataBase.GetDataTable(query);
                                    }
                                    // istwoshift applies to one day only.
                                    istwoshift = 0;
                                    // CDays is read again each day. For 7 or 8 the slot is not
                                    // counted down; it ends on an off day. Any other value lowers
                                    // ShiftCycle by one each day. Example with CDays 7: work codes
                                    // Monday to Saturday and OFF on Sunday end the slot on Sunday,
                                    // because spshift still holds Saturday's code.
                                    int cycledays = int.Parse(MyTable.Rows[i]["cdays"].ToString());

                                    if (cycledays == 7 || cycledays == 8)
                                    {
                                        // spshift was just set at line 440 only when dayShift is
                                        // not "OFF". This condition therefore looks at the code of
                                        // an earlier day, not today's.
                                        if (spshift != "OFF" && dayShift == "OFF" && spshift != "")
                                        {
                                            ShiftCycle = 0;
                                            iscycleover = 1;
                                        }
                                    }
                                    else
                                    {
                                        ShiftCycle = ShiftCycle - 1;
                                    }
                                  

                                 
                                    if (ShiftCycle == 0)
                                    {

                                        iscycleover = 1;
                                    }

                                    // Moving to the next date also ends the inner loop at a month
                                    // boundary, even when the slot has days left.
                                    ToDate = ToDate.AddDays(1);
                                }

                                // The next slot gets CDays days, or 7 when CDays is not positive.
                                ShiftCycle = int.Parse(MyTable.Rows[i]["cdays"].ToString());
                                if (iscycleover == 1)
                                {
                                    iscycleover = 0;
                                }
                                if (!(ShiftCycle > 0))
                                {
                                    ShiftCycle = 7;
                                }
                                // Wraps to the first slot when the position is at or past the last
                                // three-character code and the slot ended on OFF. Example:
                                // "AAA,BBB" has 6 code characters, so startPos 5 (the BBB slot)
                                // satisfies 5 >= 5 and resets to 1.
                                if (startPos >= shiftPattern.Replace(",", "").Length - 1 && dayShift == "OFF")
                                {
                                    startPos = 1;
                                }
                                else
                                {
                                    // For rotational patterns, the position advances when the day
                                    // two days before ToDate has no row in that month, or has a
                                    // row whose Shift is not OFF. A blank dayShift, which Mid
                                    // returns when startPos lies past the pattern, keeps the
                                    // position. Other shift types keep their position.
                                    if (MyTable.Rows[i]["ShiftType"].ToString() == "Rotational")
                                    {
                                        System.DateTime twoDaysBefore = ToDate;
                                        twoDaysBefore = twoDaysBefore.AddDays(-2);
                                        // ToDate is already the day after the slot's last day.
                                        // Example: if the slot ended on the 14th, ToDate is the
                                        // 15th and the row checked is the 13th.
                                        DataTable attshift = Zaltezo._7.AccessDataBase.GetDataTable("Select Shift from Tran_Attendance Where Empid=" + MyTable.Rows[0]["EmpId"].ToString() + "  And  convert(char(10),DateOffice,101)='" + twoDaysBefore.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'  and month(DateOffice)='" + ToDate.ToString("MM") + "'");

                                        if (attshift.Rows.Count > 0)
                                        {
                                            if (attshift.Rows[0]["Shift"].ToString() != "OFF")
                                            {
                                                if (dayShift != "")
                                                {
                                                    startPos = shiftPattern.IndexOf(',', startPos - 1) + 2;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (dayShift != "")
                                            {
                                                startPos = shiftPattern.IndexOf(',', startPos - 1) + 2;
                                            }
                                        }
                                    }
                                }
                                if (startPos > shiftPattern.Length)
                                {
                                    startPos = 1;
                                }
                                if (Microsoft.VisualBasic.Strings.Mid(shiftPattern.ToString().Trim(), startPos, 3) == "   ")
                                {
                                    startPos = 1;
                                }
                               
                            }

                        }


                    }
                }
                catch (System.Exception ex)
                {
                    // Errors are rethrown as DatabaseException with the cause as inner exception.
                    // Rows written earlier in the walk remain.
                    throw new DatabaseException("Error in Generate", ex);
                }
            }
        }

        /// <summary>
        /// Generate Shift Employees
        /// </summary>
        /// <param name="eEmpId">Employee to be process</param>
        /// <param name="mNDate">From Date</param>
        /// <param name="MxDate">To Date</param>
        public static void GenerateDutyRegister1(double eEmpId, DateTime mNDate, DateTime MxDate,string con)
        {
            // The connection is opened here only for the month gate. It is closed and reopened for
            // the employee query, and again for each generated day.
            OleDbConnection cn = new OleDbConnection(con);
            if (cn.State == ConnectionState.Open) cn.Close();
            cn.Open();
            // Generation is skipped if the employee has any row in mNDate's month, even though
            // rows are then written for the entire year.
            string query = "SELECT Tran_Attendance.empid,dateoffice FROM Tran_Attendance WHERE ( ((Year([dateoffice]))=" + mNDate.Year.ToString() + " )    and  ((month([dateoffice]))=" + mNDate.Month.ToString() + " )    and Tran_Attendance.empid=" + eEmpId + "  ) ";
            OleDbDataAdapter da = new OleDbDataAdapter(query, cn);
            DataSet ds = new DataSet();
            da.Fill(ds, "ss");
            DataTable dt = ds.Tables[0];
            cn.Close();

            if (dt.Rows.Count > 0)
            {

            }
            else
            {
                string Status;

                int Timeloss_val, AbsentValue;
                DateTime SvDate;
                DateTime ToDate;
                int ShiftCycle;
                int secondOffCount;
                string dayShift, dayName;
                int startPos;
                string ismonthcycleover;

                string shift;
                string shiftPattern;
                
                Status = "";
               
                
                Timeloss_val = 0;
                AbsentValue = 0;
                ToDate = System.DateTime.Today;
                ShiftCycle = 7;
                secondOffCount = 0;
                shift = "";
                shiftPattern = "";
              
                ismonthcycleover = "N";
                dayName = "";
              

                ToDate = mNDate; ;


                // Starts from January 1 of the year of mNDate, unless
                // ShiftStartDate is later.
                SvDate = Microsoft.VisualBasic.DateAndTime.DateSerial(mNDate.Year, 1, 1);

                // Same employee, shift and policy join as the monthly generator. The off-day
                // columns come from the employee row, and DateofConfirm and DateofLeaving are read
                // from it rather than set to null.
                query = " select a.empid,a.active,a.DateofJoin,a.DateofConfirm,a.DateofLeaving,s.ShortName,a.EmpCode,a.CardNo,a.CompanyId,a.DeptId, a.DesigId,a.BranchId,a.SectionId,a.GradeId,a.EmploymentTypeId,a.CategoryId,a.OTimePoliceId,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s.DuplidatePunchMin,s.MaxEarlyComming,s.MaxLateGoing,s.MinPresentForWO,s.AWAasAAA,a.ShiftCode,a.HalfDayShiftCode from Mst_Employee a,Mst_EmpOfficeTime b ,mst_SHift s where a.OTimePoliceId=b.OTimePoliceId and a.[Active]=1 and a.shiftid=s.shiftId and a.Empid =" + eEmpId;
                try
                {
                    cn.Open();
                    OleDbDataAdapter Ota = new OleDbDataAdapter(query, cn);
                    DataSet Ds = new DataSet();
                    Ota.Fill(Ds, "s");
                    DataTable MyTable = Ds.Tables[0];

                    if (MyTable.Rows.Count > 0)
                    {


                        for (int i = 0; i < MyTable.Rows.Count; i++)
                        {
                            if (SvDate < System.DateTime.Parse(MyTable.Rows[i]["ShiftStartDate"].ToString()))
                            {
                                SvDate = System.DateTime.Parse(MyTable.Rows[i]["ShiftStartDate"].ToString());
                            }
                            ShiftCycle = 7;
                            shift = MyTable.Rows[i]["ShiftCode"].ToString();

                            if (MyTable.Rows[i]["ShiftType"].ToString() == "Fixed")
                            {
                                ShiftCycle = 7;
                                shiftPattern = shift + "," + shift + "," + shift;
                            }
                            else if (MyTable.Rows[i]["ShiftType"].ToString() == "Rotational")
                            {
                                ShiftCycle = int.Parse(MyTable.Rows[i]["ShiftRemaindays"].ToString());
                                shiftPattern = MyTable.Rows[i]["ShiftPatternId"].ToString();
                            }
                            else
                            {
                                shiftPattern = "IGN,IGN,IGN";
                                shift = "IGN";
                            }
                            // Same 1-based start position as the monthly methods; a code absent
                            // from the pattern starts at slot 1.
                            startPos = Microsoft.VisualBasic.Strings.InStr(shiftPattern, shift, Microsoft.VisualBasic.CompareMethod.Text);
                            if (!(startPos > 0))
                            {
                                startPos = 1;
                            }
                            
                            ToDate = SvDate;
                            Status = "";
                            Timeloss_val = 0;
                            AbsentValue = 0;
                            secondOffCount = 0;

                            // The walk covers the rest of SvDate's calendar year, one pattern slot
                            // per outer pass. Month boundaries only reset the second-off-day
                            // count.
                            while (((ToDate).Date.Year == SvDate.Year))
                            {

                                while (((ShiftCycle > 0) && ((ToDate).Date.Year == SvDate.Year)))
                                {

                                    // secondOffCount restarts on each 1st, so the
                                    // SecondWeekOffDays ordinals apply month by month across the
                                    // year.
                                    if (ToDate.Day == 1)
                                    {
                                        secondOffCount = 0;
                                    }
                                    dayName = ToDate.ToString("dddd");
                                    if (dayName == MyTable.Rows[i]["FirstOffDay"].ToString().Trim())
                                    {
                                        dayShift = "OFF";
                                        if (ismonthcycleover != "Y")
                                        {
                                            ShiftCycle = ShiftCycle + 1;
                                        }
                                    }
                                    else if (dayName == MyTable.Rows[i]["SecondOffDay"].ToString().Trim())
                                    {
                                        secondOffCount = secondOffCount + 1;
                                        if (Microsoft.VisualBasic.Strings.InStr(MyTable.Rows[i]["SecondWeekOffDays"].ToString().Trim(), secondOffCount.ToString(), Microsoft.VisualBasic.CompareMethod.Text) > 0)
                                        {
                                            if (MyTable.Rows[i]["SecondOffDayType"].ToString().Trim() == "Half")
                                            {
                                                dayShift = MyTable.Rows[i]["HalfDayShiftCode"].ToString().Trim();
                                            }
                                            else
                                            {
                                                dayShift = "OFF";
                                            }
                                            if (ismonthcycleover != "Y")
                                            {
                                                ShiftCycle = ShiftCycle + 1;
                                            }
                                        }
                                        else
                                        {
                                            // As in the monthly method, this reads the code at
                                            // the 1-based position.
                                            dayShift = Microsoft.VisualBasic.Strings.Mid(shiftPattern, startPos, 3);
                                        }
                                    }
                                    else
                                    {
                                        dayShift = Microsoft.VisualBasic.Strings.Mid(shiftPattern, startPos, 3);
                                    }

                                    if (dayShift == "OFF")
                                    {
                                        Status = "A";
                                        Timeloss_val = 1;
                                        AbsentValue = 0;
                                    }
                                    else
                                    {
                                        Status = "A";
                                        Timeloss_val = 1;
                                        AbsentValue = 0;
                                    }

                                    // OleDb binds ? placeholders by position, not by name, so the
                                    // AddWithValue calls must stay in the column order of the
                                    // statement; the @ names are labels only.
                                    query = "Insert Into Tran_Attendance (EmpId,DateOffice,Shift,ShiftAttended,Status,WO_Value,AbsentValue) Values(?,?,?,?,?,?,?)";
                                    if (cn.State == ConnectionState.Open) cn.Close();
                                    cn.Open();
                                    // ExecuteScalar returns null when no row matches, so dayExists
                                    // is false only for a date with no row for this employee.
                                    // ToDate.Date is passed as a DateTime parameter, so no date
                                    // text formatting is involved.
                                    OleDbCommand dayCmd = new OleDbCommand("Select empid from Tran_Attendance Where Empid=? And dateoffice=?", cn);
                                    dayCmd.Parameters.AddWithValue("@EmpId", MyTable.Rows[i]["EmpId"]);
                                    dayCmd.Parameters.AddWithValue("@DateOffice", ToDate.Date);
                                    bool dayExists = dayCmd.ExecuteScalar() != null;
                                    OleDbCommand Cmd2 = new OleDbCommand(query);
                                    Cmd2.Connection = cn;
                                    Cmd2.Parameters.AddWithValue("@EmpId", MyTable.Rows[i]["EmpId"]);
                                    Cmd2.Parameters.AddWithValue("@DateOffice", ToDate.Date);
                                    // dayShift is stored exactly as Mid sliced it. Unlike the
                                    // monthly methods, no Mst_Shift lookup is made for a code that
                                    // still carries a comma.
                                    Cmd2.Parameters.AddWithValue("@Shift", dayShift);
                                    Cmd2.Parameters.AddWithValue("@ShiftAttended", dayShift + " ");
                                    Cmd2.Parameters.AddWithValue("@Status", Status);
                                    Cmd2.Parameters.AddWithValue("@WO_Value", AbsentValue);
                                    Cmd2.Parameters.AddWithValue("@AbsentValue", Timeloss_val);
                                    // Rows are inserted only for dates without one. ShiftCycle and
                                    // ToDate still advance either way, so the rotation stays
                                    // aligned with the calendar.
                                    if (!dayExists) Cmd2.ExecuteReader();
                                    cn.Close();
                                    ShiftCycle = ShiftCycle - 1;
                                    ToDate = ToDate.AddDays(1);
                                }

                                ShiftCycle = int.Parse(MyTable.Rows[i]["cdays"].ToString());
                                if (!(ShiftCycle > 0))
                                {
                                    ShiftCycle = 7;
                                }
                                // Same slot advance as the monthly generator: the position moves
                                // past the next comma, or wraps to 1 after the last slot.
                                startPos = shiftPattern.IndexOf(',', startPos - 1) + 2;
                                if (startPos > shiftPattern.Length)
                                {
                                    startPos = 1;
                                }
                               
                                if (Microsoft.VisualBasic.Strings.Mid(shiftPattern.ToString().Trim(), startPos, 3) == "   ")
                                {
                                    startPos = 1;
                                }
                          }

                        }


                    }
                }
                catch (System.Exception ex)
                {
                    // Each insert runs on its own, so rows written before an error are kept when
                    // it is rethrown as DatabaseException.
                    throw new DatabaseException("Error in Generate", ex);
                }
            }
        }

        /// <summary>
        /// Works out the day's status, worked minutes, lateness, early leaving, half day and
        /// overtime from the shift timings and the office-time policy. InPunch, OutPunch, BreakIn and
        /// BreakOut start as the text "null" and are only compared with it; no punches are read
        /// here.
        /// </summary>
        public static void CalculateAttendance(double eEmpId, DateTime mNDate, DateTime MxDate,string con)
        {
            // mytbEmployee holds the single employee row used by every rule below. resultEmpShift
            // is reloaded for each attendance row.
            DataTable mytbEmployee, mytbAttendance, resultEmpShift;
            DateTime Mydate = System.DateTime.Today;
            DateTime StrTime;
            StrTime = new DateTime();
            DateTime EndTime;
            EndTime = new DateTime();

            // Times are carried as text. "null" means not set; a set value is yyyy-MM-dd HH:mm:ss
            // style text, which the Substring calls near the end slice by position.
            string InPunch = "null";
            string BreakIn = "null";
            string BreakOut = "null";
            string OutPunch = "null";
            string StrWork = "null";
            string StrEnd = "null";
            string BreakStart1 = "null";
            string BreakEnd1 = "null";
            string StrAll = "A";
            string StrShift1 = "";
            string TimeStr = "";
            string dtTo = "";
            // These minute and day-fraction values are declared once for the whole range, not per
            // row, so a row that does not assign one keeps the value left by the previous row.
            long iTotalMin = 0;
            long iBrkExcess = 0;
            long iOT = 0;
            long iStayOvrHrs = 0;
            double iOTRate = 0;
            long iLate = 0;
            long iEarly = 0;
            long iEarlyCome = 0;
            long iBreakEarly = 0;
            long iBreakLate = 0;
            long iAbdAbsntMin = 0;
            double iPrsnt = 0;
            double hld_val = 0;
            double iAbsnt = 0;
            double iHld = 0;
            int iNet_SHcheck = 0;
            bool IsHoliday = false;
            // iOtPolice becomes the scheduled working minutes, start to end less the scheduled
            // break, and is the baseline for overstay and overtime.
            long iOtPolice = 0;
            long missTimeOut = 0;
            long lglongmin = 0;
            long absentTime = 0;
            long iSTotDur = 0;
            long iBrkOver = 0;
            long iBreak = 0;

            Mydate = mNDate;
            query = " select a.EmailAddress,a.empid,a.empname,twoshiftinaday,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.phoneno,a.CompanyId,a.DeptId, s1.shifttype as checkshift, a.DesigId,a.BranchId,a.OTimePoliceId, b.maxotsetting,b.Maxotintmonth,IgnoreOTSetting, Maxotintmonth,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MinPresentForWO,AWAasAAA,otformula,b.OfficeTimePolicyName from Mst_Employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.EmpId =" + eEmpId;
            try
            {
                // Rows[0] is read without a count check, so an unknown or inactive employee raises
                // an exception that the catch below wraps.
                mytbEmployee = GetDataTable(query, con);

                // BETWEEN includes both ends, so rows dated mNDate and MxDate are both read. The
                // #MM/dd/yyyy# literals put the month first.
                mytbAttendance = GetDataTable("Select RowId,ShiftAttended,Shift,LeaveAmount ,DateOffice from  Tran_Attendance where empid =" + mytbEmployee.Rows[0]["EmpId"].ToString() + " and dateoffice between  #" + mNDate.ToString("MM/dd/yyyy") + "# and  #" + MxDate.ToString("MM/dd/yyyy") + "#", con);

                // Runs once for each attendance row in the range. With no rows, the loop does
                // nothing.
                for (int RowNo = 0; RowNo < mytbAttendance.Rows.Count; RowNo++)
                {
                    if (mytbAttendance.Rows.Count > 0)
                    {
                        // The attended shift comes first; a blank ShiftAttended falls back to the
                        // planned Shift. The generators write ShiftAttended as the code plus a
                        // space, which the Trim removes.
                        StrShift1 = mytbAttendance.Rows[RowNo]["ShiftAttended"].ToString();
                        if (!(mytbAttendance.Rows[RowNo]["ShiftAttended"] == DBNull.Value))
                        {
                            if (mytbAttendance.Rows[RowNo]["ShiftAttended"].ToString().Trim().Equals(""))
                            {
                                StrShift1 = mytbAttendance.Rows[RowNo]["Shift"].ToString();
                            }
                        }
                        StrShift1 = StrShift1.Trim();
                        StrShift1 = StrShift1.Trim();
                        if (StrShift1 == "OFF" || StrShift1 == "IGN" || StrShift1 == "WO")
                        {
                            resultEmpShift = GetDataTable("select * from mst_shift where shiftid =" + mytbEmployee.Rows[0]["ShiftId"].ToString() + "", con);
                        }
                        else
                        {
                            resultEmpShift = GetDataTable("select * from mst_shift where shiftid =" + mytbEmployee.Rows[0]["ShiftId"].ToString() + "", con);
                        }
                        if (resultEmpShift.Rows.Count > 0)
                        {
                            // StrWork and StrEnd are the scheduled start and end on Mydate's date.
                            // StrTime and EndTime widen that window by MaxEarlyComming before the
                            // start and MaxLateGoing after the end. Example: a 09:00 to 18:00
                            // shift with 01:00 early and 02:00 late allowances gives a window from
                            // 08:00 to 20:00.
                            TimeStr = TelreVo.CommonFunctions.FmtTime(resultEmpShift.Rows[0]["StartTime"].ToString());
                            dtTo = Mydate.Date.ToString("yyyy-MM-dd") + " " + TimeStr;
                            StrTime = System.DateTime.Parse(dtTo);
                            StrWork = dtTo;
                            TimeStr = TelreVo.CommonFunctions.FmtTime(mytbEmployee.Rows[0]["MaxEarlyComming"].ToString());
                            // Hours are read from characters 0-1 and minutes from characters 3-4,
                            // so TimeStr must be at least five characters shaped like HH:mm.
                            StrTime = StrTime.AddHours(-double.Parse(TimeStr.Trim().Substring(0, 2)));
                            StrTime = StrTime.AddMinutes(-double.Parse(TimeStr.Trim().Substring(3, 2)));
                            TimeStr = TelreVo.CommonFunctions.FmtTime(resultEmpShift.Rows[0]["EndTime"].ToString());
                            dtTo = Mydate.Date.ToString("yyyy-MM-dd") + " " + TimeStr;
                            EndTime = System.DateTime.Parse(dtTo);
                            // An end below the start means the shift crosses midnight: StartTime
                            // 22 and EndTime 6 compare as 6 < 22, so the end moves to the next
                            // day. Both raw values must parse as decimals.
                            if (decimal.Parse(resultEmpShift.Rows[0]["EndTime"].ToString()) < decimal.Parse(resultEmpShift.Rows[0]["StartTime"].ToString()))
                            {
                                EndTime = EndTime.AddDays(1);
                            }
                            StrEnd = EndTime.ToString("yyyy-MM-dd HH:mm:ss");
                            TimeStr = TelreVo.CommonFunctions.FmtTime(mytbEmployee.Rows[0]["MaxLateGoing"].ToString());
                            EndTime = EndTime.AddHours(double.Parse(TimeStr.Trim().Substring(0, 2)));
                            EndTime = EndTime.AddMinutes(double.Parse(TimeStr.Trim().Substring(3, 2)));
                            // If adding MaxLateGoing still leaves the window end before its start,
                            // one more day is added.
                            if (EndTime < StrTime)
                            {
                                EndTime = EndTime.AddDays(1);
                            }
                            TimeStr = TelreVo.CommonFunctions.FmtTime(resultEmpShift.Rows[0]["Break1Begun"].ToString());
                            BreakStart1 = Mydate.Date.ToString("yyyy-MM-dd") + " " + TimeStr;
                            TimeStr = TelreVo.CommonFunctions.FmtTime(resultEmpShift.Rows[0]["Break1End"].ToString());
                            BreakEnd1 = Mydate.Date.ToString("yyyy-MM-dd") + " " + TimeStr;
                            // The same midnight rule applies to the first break.
                            if (decimal.Parse(resultEmpShift.Rows[0]["Break1End"].ToString()) < decimal.Parse(resultEmpShift.Rows[0]["Break1Begun"].ToString()))
                            {
                                BreakEnd1 = System.DateTime.Parse(BreakEnd1).AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            // iBrkOver starts as the scheduled break length in minutes, for
                            // example 30 for 13:00 to 13:30. iBreak keeps that value because
                            // iBrkOver is later overwritten by the actual break taken.
                            iBrkOver = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(BreakStart1), System.DateTime.Parse(BreakEnd1), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                            iBreak = iBrkOver;
                            // iSTotDur is the allowed break total, Break1Duration plus
                            // Break2Duration as returned by GetTotMin, and is used as the minimum
                            // deduction when a break is punched.
                            iSTotDur = TelreVo.CommonFunctions.GetTotMin(resultEmpShift.Rows[0]["Break1Duration"].ToString().Trim());
                            iSTotDur += TelreVo.CommonFunctions.GetTotMin(resultEmpShift.Rows[0]["Break2Duration"].ToString().Trim());
                            // DateDiff by minute gives the second time minus the first. Example:
                            // 09:00 to 18:00 is 540 minutes, and less a 30-minute break iOtPolice
                            // is 510.
                            iOtPolice = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(StrWork), System.DateTime.Parse(StrEnd), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                            iOtPolice = iOtPolice - iBrkOver;
                        }
                        InPunch = "null";
                        BreakOut = "null";
                        if (OutPunch == "null" && BreakOut != "null" && BreakIn == "null")
                        {
                            OutPunch = BreakOut;
                            BreakOut = "null";
                        }

                        if (decimal.Parse(mytbAttendance.Rows[0]["LeaveAmount"].ToString()) > decimal.Zero)
                        {
                        }
                        // A weekly off sets iNet_SHcheck, which later stops the day being counted
                        // absent. Worked minutes on such a day become overtime further down.
                        if (StrShift1 == "OFF")
                        {
                            iNet_SHcheck = 1;
                            StrAll = "WO";
                            if (InPunch != "null")
                            {
                                StrAll = "POW";
                                if (OutPunch != "null")
                                {
                                    iTotalMin = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(InPunch), System.DateTime.Parse(OutPunch), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                    if (BreakIn != "null")
                                    {
                                        iBrkOver = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(BreakOut), System.DateTime.Parse(BreakIn), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                        // The deduction is never less than the allowed break
                                        // total: a 20-minute break with iSTotDur 30 still deducts
                                        // 30.
                                        if (iBrkOver < iSTotDur)
                                        {
                                            iBrkOver = iSTotDur;
                                        }
                                        iTotalMin = iTotalMin - iBrkOver;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With RequiredPunch 0 or 1 and no in-punch, the day is filled as if
                            // the whole scheduled shift was worked: InPunch becomes StrWork and
                            // OutPunch becomes StrEnd. With any other RequiredPunch value, InPunch
                            // stays "null" and the day falls through to absent.
                            if (mytbEmployee.Rows[0]["Requiredpunch"].ToString().Trim().Equals("0") || mytbEmployee.Rows[0]["Requiredpunch"].ToString().Trim().Equals("1"))
                            {
                                if (InPunch == "null")
                                {
                                    InPunch = StrWork;
                                    OutPunch = StrEnd;
                                }
                                if (InPunch != "null" && OutPunch == "null")
                                {
                                    // A lone punch after the scheduled end is taken as the
                                    // out-punch, with the shift start as the in-punch.
                                    if (DateTime.Parse(InPunch) > DateTime.Parse(StrEnd))
                                    {
                                        OutPunch = InPunch;
                                        InPunch = StrWork;
                                    }
                                    else
                                    {
                                        OutPunch = StrEnd;
                                    }
                                }
                            }
                            if (InPunch != "null")
                            {
                                if (OutPunch == "null")
                                {
                                    iLate = 0;
                                    StrAll = "P";
                                    hld_val = 1;
                                    long lgs = 0;
                                    if (StrShift1 != "IGN" || StrShift1 != "OFF")
                                    {
                                        // lgs is StrWork minus InPunch: positive when the punch is
                                        // before the scheduled start, and that value goes to
                                        // iLate. Example with start 09:00: a punch at 08:50 gives
                                        // 10. A punch at 09:20 gives -20, which goes to iEarlyCome
                                        // as 20 when 20 exceeds GetTotMin(LateHour).
                                        lgs = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(InPunch), System.DateTime.Parse(StrWork), Microsoft.VisualBasic.FirstDayOfWeek.Monday, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                        if (lgs > 0)
                                        {
                                            iLate = lgs;
                                        }
                                        else if (Math.Abs(lgs) > TelreVo.CommonFunctions.GetTotMin(mytbEmployee.Rows[0]["LateHour"].ToString()))
                                        {
                                            iEarlyCome = Math.Abs(lgs);
                                        }
                                    }
                                }
                                else
                                {
                                    // Same sign rule for the two-punch case: lg is StrWork minus
                                    // InPunch, and only a positive value is stored in iLate.
                                    long lg = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(InPunch), System.DateTime.Parse(StrWork), Microsoft.VisualBasic.FirstDayOfWeek.Monday, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                    if (lg > 0)
                                    {
                                        iLate = lg;
                                    }
                                    // Worked minutes run from InPunch to OutPunch, less the actual
                                    // break or the allowed break total, whichever is larger.
                                    iTotalMin = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(InPunch), System.DateTime.Parse(OutPunch), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                    if (BreakIn != "null")
                                    {
                                        iBrkOver = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(BreakOut), System.DateTime.Parse(BreakIn), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                        if (iBrkOver < iSTotDur)
                                        {
                                            iBrkOver = iSTotDur;
                                        }
                                        iTotalMin = iTotalMin - iBrkOver;
                                    }
                                    // IGN days skip every duration, break, half-day and overtime
                                    // rule and count as present.
                                    if (StrShift1 != "IGN")
                                    {
                                        // Worked time below PresentDuration marks the day absent
                                        // before the other rules run. The checks at lines 1107 to
                                        // 1117 reset iAbsnt to 0 whenever InPunch is set.
                                        if (iTotalMin < TelreVo.CommonFunctions.GetTotMin(mytbEmployee.Rows[0]["PresentDuration"].ToString()))
                                        {
                                            iAbsnt = 1;
                                        }
                                        else
                                        {
                                            if (BreakIn != "null" && BreakOut != "null" && BreakStart1 != "null")
                                            {
                                                // brk is BreakStart1 minus BreakOut, positive when
                                                // the break began early. sst2 is BreakIn minus
                                                // BreakEnd1, positive when the return was late.
                                                // Example: break 13:00 to 13:30 with punches 12:55
                                                // and 13:40 gives 5 and 10, and iBrkOver 45 against
                                                // iBreak 30 gives iBrkExcess 15.
                                                long brk = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(BreakOut), System.DateTime.Parse(BreakStart1), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                                if (brk > 0)
                                                {
                                                    iBreakEarly = brk;
                                                }
                                                long sst2 = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(BreakEnd1), System.DateTime.Parse(BreakIn), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                                if (sst2 > 0)
                                                {
                                                    iBreakLate = sst2;
                                                }
                                                if (iBrkOver > iBreak)
                                                {
                                                    iBrkExcess = iBrkOver - iBreak;
                                                }
                                            }
                                            if (BreakIn != "null")
                                            {
                                                BreakIn = "'" + BreakIn + "'";
                                                // Same sign rule as above. Without a break punch,
                                                // lglongmin is 0, so neither iLate nor iEarlyCome
                                                // changes here.
                                                lglongmin = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(InPunch), System.DateTime.Parse(StrWork), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                            }
                                            else
                                            {
                                                lglongmin = 0;
                                            }
                                            if (lglongmin > 0)
                                            {
                                                iLate = lglongmin;
                                            }
                                            else if (Math.Abs(lglongmin) > TelreVo.CommonFunctions.GetTotMin(mytbEmployee.Rows[0]["latehour"].ToString()))
                                            {
                                                iEarlyCome = Math.Abs(lglongmin);
                                            }
                                            missTimeOut = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(StrEnd), System.DateTime.Parse(OutPunch), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                            if (missTimeOut < 0 && Math.Abs(missTimeOut) > TelreVo.CommonFunctions.GetTotMin(mytbEmployee.Rows[0]["EarlyHour"].ToString()))
                                            {
                                                iEarly = 0;
                                            }
                                            StrAll = "P";
                                            hld_val = 1;
                                            // absentTime is the scheduled span less worked
                                            // minutes, then less the scheduled break. Example: 540
                                            // - 480 - 30 = 30 minutes short.
                                            absentTime = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(StrWork), System.DateTime.Parse(StrEnd), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System) - iTotalMin;
                                            if (BreakStart1 != "null")
                                            {
                                                absentTime = absentTime - Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(BreakStart1), System.DateTime.Parse(BreakEnd1), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                            }
                                            if (absentTime > 0)
                                            {
                                                // A half day needs all three: HalfDay enabled,
                                                // worked minutes at or below
                                                // GetTotMin(HalfDayWorkHour), and a shortfall above
                                                // GetTotMin(HalfDayAbsentHour). It sets status HLF
                                                // with 0.5 present and 0.5 absent.
                                                if (mytbEmployee.Rows[0]["HalfDay"].ToString().Trim().ToUpper().Equals("TRUE") && iTotalMin <= TelreVo.CommonFunctions.GetTotMin(mytbEmployee.Rows[0]["HalfDayWorkHour"].ToString()) && absentTime > TelreVo.CommonFunctions.GetTotMin(mytbEmployee.Rows[0]["HalfDayAbsentHour"].ToString()))
                                                {
                                                    StrAll = "HLF";
                                                    hld_val = (0.5);
                                                    iAbsnt = (0.5);
                                                    iEarly = 0;
                                                    iAbdAbsntMin = 0;
                                                }
                                            }
                                            // Overstay is the worked minutes beyond
                                            // GetTotMin(HalfDayWorkHour) on a half day, or beyond
                                            // iOtPolice otherwise, and never below 0. Example: 560
                                            // worked against 510 gives 50.
                                            if (mytbEmployee.Rows[0]["OverStay"].ToString().Trim().ToUpper().Equals("TRUE"))
                                            {
                                                if (StrAll == "HLF")
                                                {
                                                    iStayOvrHrs = iTotalMin - TelreVo.CommonFunctions.GetTotMin(mytbEmployee.Rows[0]["HalfDayWorkHour"].ToString());
                                                }
                                                else
                                                {
                                                    iStayOvrHrs = iTotalMin - iOtPolice;
                                                }
                                                if (iStayOvrHrs < 0)
                                                {
                                                    iStayOvrHrs = 0;
                                                }
                                            }
                                            // Formula 1 counts minutes past the scheduled end.
                                            // Formula 2 counts worked minutes past iOtPolice.
                                            // Formula 3 counts iLate plus the minutes past the
                                            // end, less iBrkExcess. Negative results become 0.
                                            if (mytbEmployee.Rows[0]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                            {
                                                if (mytbEmployee.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                                                {
                                                    iOT = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(StrEnd), System.DateTime.Parse(OutPunch), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                                }
                                                else if (mytbEmployee.Rows[0]["otFormula"].ToString().Trim().Equals("2"))
                                                {
                                                    iOT = iTotalMin - iOtPolice;
                                                }
                                                else if (mytbEmployee.Rows[0]["otFormula"].ToString().Trim().Equals("3"))
                                                {
                                                    iOT = iLate + Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(StrEnd), System.DateTime.Parse(OutPunch), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System) - iBrkExcess;
                                                }
                                                if (iOT < 0)
                                                {
                                                    iOT = 0;
                                                }
                                                // OTRate is applied per hour: 90 minutes at rate 2
                                                // gives 90 * 2 / 60 = 3.
                                                iOTRate = Double.Parse(iOT.ToString()) * (Double.Parse(mytbEmployee.Rows[0]["otrate"].ToString()) / 60);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        hld_val = 1;
                                        StrAll = "P";
                                    }
                                }
                            }
                        }

                        // A day with nothing marking it present, half, holiday or weekly off
                        // counts as fully absent.
                        if (iPrsnt == 0 && hld_val == 0 && iHld == 0 && iNet_SHcheck == 0)
                        {
                            iAbsnt = 1;
                        }
                        // Minutes lost against the schedule: iEarlyCome under the sign rule above,
                        // early leaving, late return from break and early break start. Example: 20
                        // + 0 + 10 + 5 = 35.
                        iAbdAbsntMin = iEarlyCome + iEarly + iBreakLate + iBreakEarly;
                        // Any in-punch makes the day present and clears the absence, replacing an
                        // HLF or absent result set above.
                        if (InPunch != "null")
                        {
                            StrAll = "P";
                            hld_val = 1;
                            iAbsnt = 0;
                        }
                        if (InPunch != "null" && OutPunch != "null")
                        {
                            StrAll = "P";
                            hld_val = 1;
                            iAbsnt = 0;
                        }
                        // A weekly off is never counted absent.
                        if (iNet_SHcheck == 1)
                        {
                            iAbsnt = 0;
                        }

                        // Whichever formula is set, a worked total above iOtPolice replaces iOT
                        // with the difference, and this runs whether or not OverTime is enabled.
                        // The earlier formula result stays only when iTotalMin is at or below
                        // iOtPolice.
                        if (mytbEmployee.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                        {
                            if (iTotalMin > iOtPolice)
                            {
                                iOT = iTotalMin - iOtPolice;
                            }
                        }
                        else if (mytbEmployee.Rows[0]["otFormula"].ToString().Trim().Equals("2"))
                        {
                            if (iTotalMin > iOtPolice)
                            {
                                iOT = iTotalMin - iOtPolice;
                            }
                        }
                        else if (mytbEmployee.Rows[0]["otFormula"].ToString().Trim().Equals("3"))
                        {
                            if (iTotalMin > iOtPolice)
                            {
                                iOT = iTotalMin - iOtPolice;
                            }
                        }
                        if (iOT < 0)
                        {
                            iOT = 0;
                        }
                        // On a weekly off, every worked minute becomes overtime and the worked
                        // total is cleared; any positive amount makes the status POW.
                        if (StrShift1 == "OFF")
                        {
                            iOT = iTotalMin;
                            iTotalMin = 0;
                            if (iOT > 0)
                            {
                                StrAll = "POW";
                            }
                        }
                        if (IsHoliday)
                        {
                            iHld = 1;
                            StrAll = "HLD";
                            if (InPunch != "null")
                            {
                                iHld = 0;
                                hld_val = 1;
                                StrAll = "POH";
                                if (OutPunch != "null")
                                {
                                    iOT = iTotalMin; iTotalMin = 0;
                                }
                            }
                        }
                        IsHoliday = false;
                        // Early leaving is worked out again from the out-punch. Quotes are removed
                        // before parsing, and a departure earlier than StrEnd by more than
                        // GetTotMin(EarlyHour) stores the full gap. Example: end 18:00 and out
                        // 17:30 give a gap of 30 minutes.
                        if (OutPunch != "null")
                        {
                            string @sqlchk = "";
                            string @sqlchk1 = "";
                            @sqlchk = StrEnd.Replace("'", "");
                            @sqlchk1 = OutPunch.Replace("'", "");
                            missTimeOut = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, System.DateTime.Parse(@sqlchk), System.DateTime.Parse(@sqlchk1), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                            if (missTimeOut < 0 && Math.Abs(missTimeOut) > TelreVo.CommonFunctions.GetTotMin(mytbEmployee.Rows[0]["EarlyHour"].ToString()))
                            {
                                iEarly = Math.Abs(missTimeOut);
                            }
                        }
                        string dttTin;
                        string dtOut;
                        string nxtDtIn;
                        string nxtDtOut;
                        if (StrShift1.Trim() != "OFF")
                        {
                            // Reformats the yyyy-MM-dd HH:mm:ss text into a quoted MM/dd/yyyy
                            // HH:mm literal by character positions: month from 5-6, day from 8-9,
                            // year from 0-3 and time from 11-15. Off days get the SQL word null
                            // instead.
                            dttTin = StrWork.Substring(5, 2) + "/" + StrWork.Substring(8, 2) + "/" + StrWork.Substring(0, 4) + " " + StrWork.Substring(11, 5);
                            dtOut = StrEnd.Substring(5, 2) + "/" + StrEnd.Substring(8, 2) + "/" + StrEnd.Substring(0, 4) + " " + StrEnd.Substring(11, 5);
                            nxtDtIn = BreakStart1.Substring(5, 2) + "/" + BreakStart1.Substring(8, 2) + "/" + BreakStart1.Substring(0, 4) + " " + BreakStart1.Substring(11, 5);
                            nxtDtOut = BreakEnd1.Substring(5, 2) + "/" + BreakEnd1.Substring(8, 2) + "/" + BreakEnd1.Substring(0, 4) + " " + BreakEnd1.Substring(11, 5);
                            dttTin = "'" + dttTin + "'";
                            dtOut  = "'" + dtOut + "'";
                            nxtDtIn  = "'" + nxtDtIn + "'";
                            nxtDtOut  = "'" + nxtDtOut + "'";
                        }
                        else
                        {
                            dttTin = "null";
                            dtOut = "null";
                            nxtDtIn = "null";
                            nxtDtOut = "null";
                        }
                        string Intime;
                        string OutTime;
                        if (InPunch != "null")
                        {
                            // Punch times use the same conversion, or the word null when unset.
                            Intime = InPunch.Substring(5, 2) + "/" + InPunch.Substring(8, 2) + "/" + InPunch.Substring(0, 4) + " " + InPunch.Substring(11, 5);
                            Intime = "'" + Intime + "'";
                        }
                        else
                        {
                            Intime = "null";
                        }
                        if (OutPunch != "null")
                        {
                            OutTime = OutPunch.Substring(5, 2) + "/" + OutPunch.Substring(8, 2) + "/" + OutPunch.Substring(0, 4) + " " + OutPunch.Substring(11, 5);
                            OutTime = "'" + OutTime + "'";
                        }
                        else
                        {
                            OutTime = "null";
                        }
                        // These three texts go back to "null" before the next row, so that row's
                        // shift lookup must set them again.
                        BreakStart1 = "null";
                        BreakEnd1 = "null";
                        StrEnd = "null";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including a missing employee row or an unparsable time, is rethrown
                // as DatabaseException with the cause as inner exception.
                throw new DatabaseException("Error in Select Process Date", ex);
            }

        }

        private static string QuoteText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal: A'B
            // becomes A''B. Null passes through as null, which string concatenation then turns
            // into an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Scratch SQL text shared by the monthly generators and CalculateAttendance, each of which
        /// assigns it before use. GenerateDutyRegister1 declares its own local query, which hides
        /// this field.
        /// </summary>
        private static string query = "";
    }
}
