/*
 * Recomputes the daily attendance rows of one employee over a date range and writes the results
 * back to Tran_Attendance. The employee, shift and office-time policy are read once into dt, and
 * the stored day rows are read into the Tran table of a DataSet. For each day the code picks a
 * shift, builds a punch window around the scheduled times and reads the raw machine punches inside
 * it. It turns those punches into In/Out times, worked minutes, lateness, overtime and a status,
 * then adjusts them for week offs, holidays, leave and deduction slabs. Each day's result goes
 * into its in-memory row and into one UPDATE statement, and the statements run together after the
 * loop; punch-slot and break columns are written day by day as they are found. The Out2 worked out
 * for one day limits which punches the next day may use, Database.wocount counts days with an In
 * between week offs, and any exception that escapes the inner catches ends the whole run silently
 * through the outer catch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using TelreVo;
using SmsSend;
using Microsoft.VisualBasic;

namespace Zaltezo._7
{
    public static partial class AttendanceProcess_inOut
    {
        /// <summary>
        /// eEmpId is spliced straight into the SQL text of the employee and leave queries, so it
        /// has to be a plain number. mNDate and MxDate bound the day rows by their yyyyMMdd text,
        /// and con is the connection most queries use. dtShift is the caller's shift table, which a
        /// day can replace with a fresh one-shift result when a nearest shift is chosen. dtcheckapi
        /// supplies the SMS or email settings, read from its first row only.
        /// </summary>
        public static void CalculateAttendanceFast(double eEmpId, DateTime mNDate, DateTime MxDate, String con, DataTable dtShift, DataTable dtcheckapi)
        {
            // Holds the caller's shift table so that each day can start from it again. The OFF and
            // auto-shift paths replace dtShift with a one-shift query result, and the reset before
            // the Select below and the reset at the end of each day put the original back.
            DataTable originalShifts = dtShift;
            DataTable dt;
            DataTable dtShiftSettings;
            TimeSpan ts;
            DateTime attDate = DateTime.Today;

            // transtdt and tranedt become the start and end of the day's punch window: the
            // scheduled shift widened by MaxEarlyComming before it and MaxLateGoing after it.
            // LunchBegun and LunchEnd are the same kind of widened window for break 1, and
            // LunchBegun2 and LunchEnd2 for break 2.
            DateTime tranedt = default(DateTime), transtdt = default(DateTime), LunchBegun = default(DateTime), LunchEnd = default(DateTime), LunchBegun2 = default(DateTime), LunchEnd2 = default(DateTime);
            DateTime parsedTime;

            // The literal text "null" marks an absent time. These values are later spliced
            // unquoted into SQL, so "null" becomes a SQL NULL while a real time is wrapped in
            // quotes first; every check below compares against this text rather than against a C#
            // null.
            string up_In1 = "null";
            string up_In2 = "null";
            string up_Out1 = "null";
            string up_Out2 = "null";
            string schInText = "null";
            string schOutText = "null";
            string lunchStartText = "null";
            string lunchEndText = "null";

            // These four flags are written to In1Mannual, In2Mannual, Out1Mannual and Out2Mannual
            // in that order; within this method they are only ever set to "N".
            string mloss = "N", munderstay = "N", moverstay = "N", mlunchhrout = "N";

            // Status begins each day as absent and is raised or replaced as the steps below find
            // punches, a week off, a holiday or leave.
            string Status = "A";
            Int64 hWrk = 0;
            Int64 exc_lunch = 0;
            Int64 ot = 0;
            Int64 os = 0;
            double ot_amt = 0.0;
            Int64 early_arr = 0;
            Int64 early_dept = 0;
            Int64 late_arr = 0;
            Int64 lunch_early = 0;
            Int64 lunch_late = 0;
            Int64 loss = 0;
            string earlyIgnore = "";
            double leavetype = 0;
            double mpre = 0.0;
            double mabs = 0.0;
            double holiday = 0;
            int wk_off = 0;
            int outworkmin = 0;
            string shiftAttended = "";
            bool isHoliday = false;
            Int64 diffMin = 0;
            Int64 early_diff = 0;
            Int64 late_diff = 0;
            Int64 lunch_late_diff = 0;
            Int64 lunch_early_diff = 0;
            Int64 final_diff1 = 0;
            Int64 lunch_min = 0;
            Int64 lunch_diff = 0;
            Int64 lunch_plan = 0;
            string leave_Code = "";
            string timeText = "";
            string dateTimeText = "";
            string remark = "";
            // Declared outside the day loop, so the cutoff filter built for one day stays in force
            // for the next until it is replaced. updateBatch collects one UPDATE per day and is
            // run once after the loop.
            string afterPrevOutFilter = "";
            string allPunches = "";
            string updateBatch = "";

            attDate = mNDate;
            string sShiftStart = "";
            string sShiftEnd = "";
            string sLunchStart = "";
            string sLunchEnd = "";
            string in1_temp = "";
            string out2_temp = "";

            DataRow[] shiftRows = null;

            // The comma joins tie the employee to their default shift (s1) and their office-time
            // policy (b), and only an active employee matches. Every later step reads dt.Rows[0],
            // so an unknown or inactive id leaves dt empty, the first such read throws and the
            // outer catch ends the run with nothing written. Several per-day rules come from this
            // row rather than from the shift chosen for the day, for example DuplidatePunchMin,
            // LateHour and absentonsinglePunch.
            query = "select b.LateArrival,b.EarlyDept,b.Showforlate,b.Showforealry , a.EmailAddress,a.empid,a.empname,b.LateSettingEnable,twoshiftinaday,s1.absentonsinglePunch,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.phoneno,a.CompanyId,a.DeptId, s1.shifttype as checkshift, a.DesigId,a.BranchId,a.OTimePoliceId, b.maxotsetting,b.Maxotintmonth,IgnoreOTSetting,s1.WorkHrCalc, Maxotintmonth,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MaxEarlyComming2,s1.MaxLateGoing2,s1.MinPresentForWO,AWAasAAA,'' as HLAasAAA,otformula,b.OfficeTimePolicyName,s1.lunchdeduct from Mst_Employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.EmpId =" + eEmpId;
            try
            {
                string _d, _d1, _d2;

                // _d is the date-only format; _d1 and _d2 both come out as yyyy-MM-dd HH:mm. The
                // WorkHrCalc 1 queries use _d1 to compare punches at minute precision, and _d2
                // formats the stored shift and punch times.
                _d = "yyyy-MM-dd";
                _d1 = _d + " HH:mm";
                _d2 = "yyyy-MM-dd HH:mm";
                dt = Database.ExecuteTextDataTable(con, query);
                using (SqlConnection cn = new SqlConnection(con))
                {
                    string tranQuery = "";
                    // The choice depends only on Program.devicemodel. In either case the query
                    // returns the stored attendance rows of the employee in date order, with every
                    // column the loop reads and rewrites.
                    if (Program.devicemodel == 4)
                    {
                        tranQuery = @"select distinct ShiftType,Sms1,Sms2,latesms1,Sms3,DateOffice,LeaveCode,allpunchs,LeaveValue,OutWorkDuration,Holiday_Value,Out2Mannual,Out1Mannual,In2Mannual,In1Mannual,TotalLossHrs,LunchLateArrival,LunchEarlyDeparture,OtAmount,OsDuration,ExcLunchHours,LunchEndTime,LunchStartTime,ShiftEndTime,ShiftStartTime,RowId,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival,EarlyDeparture,LateArrival,status,Remark from  Tran_Attendance where empid =@empid   and    convert(varchar, dateoffice,112)  between   @fromdate   and   @todate   and  year(dateoffice)=@year    order by dateoffice";
                    }
                    else
                    {
                        tranQuery = @"select distinct ShiftType,Sms1,Sms2,latesms1,Sms3,DateOffice,LeaveCode,allpunchs,LeaveValue,OutWorkDuration,Holiday_Value,Out2Mannual,Out1Mannual,In2Mannual,In1Mannual,TotalLossHrs,LunchLateArrival,LunchEarlyDeparture,OtAmount,OsDuration,ExcLunchHours,LunchEndTime,LunchStartTime,ShiftEndTime,ShiftStartTime,RowId,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival,EarlyDeparture,LateArrival,status,Remark from  Tran_Attendance where empid =@empid   and    convert(varchar, dateoffice,112)  between   @fromdate   and   @todate   and  year(dateoffice)=@year    order by dateoffice";
                    }
                    SqlDataAdapter ad = new SqlDataAdapter(tranQuery, cn);
                    // The dates are passed as yyyyMMdd strings and compared with convert(varchar,
                    // dateoffice, 112), which gives the same yyyyMMdd text, so the string BETWEEN
                    // orders like the dates themselves. The extra year(dateoffice) filter keeps
                    // only rows in the year of mNDate, so a range running from late December into
                    // January returns only the December days.
                    ad.SelectCommand.Parameters.AddWithValue("@empid", dt.Rows[0]["EmpId"].ToString());
                    ad.SelectCommand.Parameters.AddWithValue("@fromdate", mNDate.ToString("yyyyMMdd"));
                    ad.SelectCommand.Parameters.AddWithValue("@todate", MxDate.ToString("yyyyMMdd"));
                    ad.SelectCommand.Parameters.AddWithValue("@year", mNDate.Year);
                    // Fill puts the day rows into a table named Tran; the adapter opens and closes
                    // cn by itself, so no explicit Open is needed.
                    DataSet ds = new DataSet();
                    ad.Fill(ds, "Tran");
                    // Keying the table on rowid lets each day be addressed by its RowId, which is
                    // also the key every UPDATE below uses.
                    ds.Tables["Tran"].PrimaryKey = new DataColumn[] { ds.Tables["Tran"].Columns["rowid"] };

                    // One pass per stored day, in date order. The order matters: the filter that
                    // limits a day's punches comes from the Out2 computed for the row before it,
                    // and Database.wocount carries the count of days with an In from one day to
                    // the next.
                    for (int I = 0; !(I > (ds.Tables["Tran"].Rows.Count - 1)); I += 1)
                    {
                        // Each day starts from these defaults. afterPrevOutFilter, shiftRows and
                        // lunchEndText are not reset here: the filter carries the previous day's
                        // cutoff forward, and the other two are reassigned when the day has a
                        // shift row.
                        up_In1 = "null";
                        up_In2 = "null";
                        up_Out1 = "null";
                        up_Out2 = "null";
                        schInText = "null";
                        earlyIgnore = "";
                        string inTemp = "";
                        string outTemp = "";
                        schOutText = "null";
                        lunchStartText = "null";
                        mloss = "N";
                        munderstay = "N";
                        moverstay = "N";
                        mlunchhrout = "N";
                        Status = "A";
                        exc_lunch = 0;
                        ot = 0;
                        os = 0;
                        ot_amt = 0.0;
                        early_arr = 0;
                        early_dept = 0;
                        allPunches = "";
                        leave_Code = "";
                        late_arr = 0;
                        lunch_early = 0;
                        lunch_late = 0;
                        loss = 0;
                        leavetype = 0;
                        mpre = 0.0;
                        mabs = 0.0;
                        holiday = 0;
                        wk_off = 0;
                        outworkmin = 0;
                        diffMin = 0;
                        early_diff = 0;
                        late_diff = 0;
                        lunch_late_diff = 0;
                        lunch_early_diff = 0;
                        final_diff1 = 0;
                        lunch_min = 0;
                        lunch_diff = 0;
                        lunch_plan = 0;
                        hWrk = 0;
                        timeText = "";
                        dateTimeText = "";
                        remark = "";

                        if (ds.Tables["Tran"].Rows.Count > 0)
                        {
                            // ShiftAttended is preferred, and the planned Shift code is used when
                            // ShiftAttended is present but blank. A database null turns into ""
                            // through ToString and skips the blank check, so such a day keeps an
                            // empty code. The result is trimmed because the comparisons with
                            // "OFF", "IGN" and "WO" below are exact.
                            shiftAttended = ds.Tables["Tran"].Rows[I]["ShiftAttended"].ToString();
                            if (!(ds.Tables["Tran"].Rows[I]["ShiftAttended"] == DBNull.Value))
                            {
                                if (ds.Tables["Tran"].Rows[I]["ShiftAttended"].ToString().Trim().Equals(""))
                                {
                                    shiftAttended = ds.Tables["Tran"].Rows[I]["Shift"].ToString();
                                }
                            }
                            shiftAttended = shiftAttended.Trim();
                        }
                        // DateOffice is parsed with the current culture; the result drives every
                        // day-based query and the schedule texts built below.
                        attDate = DateTime.Parse(ds.Tables["Tran"].Rows[I]["DateOffice"].ToString());
                        // On an off, ignore or week-off day no fixed shift applies, so the punch
                        // window is built from the shift whose start time lies nearest the first
                        // punch. shiftAttended itself is not changed in this branch, so the status
                        // rules below still treat the day as OFF, IGN or WO.
                        if (shiftAttended == "OFF" || shiftAttended == "IGN" || shiftAttended == "WO")
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                int punchMinutes = 0;
                                // At this point afterPrevOutFilter still holds what the previous
                                // iteration left, so punches at or before the previous day's
                                // recorded Out2 are skipped when finding the first punch. Style
                                // 108 gives hh:mm:ss, and char(5) keeps just hh:mm.
                                DataTable dtFirstPunch = Database.ExecuteTextDataTable(con, "select convert(char(5), punchdatetime,108)   as intime from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and   convert(varchar(10), punchdatetime,112)  =  '" + attDate.ToString("yyyyMMdd") + "'  " + afterPrevOutFilter + "   order by  punchdatetime  ");
                                if (dtFirstPunch.Rows.Count > 0)
                                {
                                    // The first punch in minutes after midnight: 08:47 gives 8 *
                                    // 60 + 47 = 527. With no punch the value stays 0, so the shift
                                    // starting nearest midnight is chosen.
                                    ts = TimeSpan.Parse(dtFirstPunch.Rows[0]["intime"].ToString());
                                    punchMinutes = ts.Hours * 60 + ts.Minutes;
                                }
                                DataTable dtShifts = Database.ExecuteTextDataTable(con, "Select * from  Mst_shift ");
                                int[] shiftStarts = new int[dtShifts.Rows.Count];
                                for (int doo = 0; !(doo > (dtShifts.Rows.Count - 1)); doo += 1)
                                {
                                    // Each shift's StartTime is turned by FmtTime into text that
                                    // TimeSpan.Parse reads as a time of day, and then into
                                    // minutes: 09:30 gives 570. The array keeps the row order of
                                    // dtShifts, so an index found in it points at the matching
                                    // row.
                                    string startTime = TelreVo.CommonFunctions.FmtTime(dtShifts.Rows[doo]["StartTime"].ToString());
                                    shiftStarts[doo] = (TimeSpan.Parse(startTime).Hours * 60 + TimeSpan.Parse(startTime).Minutes);
                                }
                                // ClosestTo picks a start value for the punch minute, and
                                // Array.IndexOf returns the first index holding that value, so
                                // when two shifts start at the same minute the earlier row wins.
                                // The chosen shift is then fetched on its own, and dtShift stays
                                // replaced until the end of the day resets it.
                                int closest = ClosestTo(shiftStarts, punchMinutes);
                                int nearestIndex = Array.IndexOf(shiftStarts, closest);
                                string nearestShift = dtShifts.Rows[nearestIndex]["ShiftCode"].ToString();
                                dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where Shiftcode ='" + nearestShift.Trim() + "'");
                                shiftRows = dtShift.Select("Shiftcode='" + nearestShift.Trim() + "'");
                            }
                        }
                        else
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                try
                                {
                                    // dtShift is first put back to the caller's table, since a
                                    // previous day may have left a one-shift result in it. If no
                                    // row matches the code, shiftRows becomes an empty array and
                                    // the index throws into the empty catch; later reads of
                                    // shiftRows[0] outside their own try then end the run through
                                    // the outer catch.
                                    dtShift = originalShifts;
                                    shiftRows = dtShift.Select("Shiftcode='" + shiftAttended + "'");
                                    shiftAttended = shiftRows[0]["Shiftcode"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        int firstPunchMinutes = 0;

                        // Looks up the stored Out2 of the calendar day before, so that a punch
                        // already used as that day's exit is not counted again as this day's
                        // entry.
                        DateTime prevDay = attDate;
                        prevDay = prevDay.AddDays(-1);
                        string prevOut2 = "";
                        try
                        {
                            // This lookup runs on Database._WF_APPLICATION rather than con, and
                            // reads what is stored for that day; for the first row of the range
                            // that value comes from an earlier run.
                            DataTable dtPrevDay = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select out2 from Tran_Attendance where empid = " + dt.Rows[0]["empid"].ToString() + " and convert(char(10), DateOFFICE, 112) = '" + prevDay.ToString("yyyyMMdd") + "'");
                            if (dtPrevDay.Rows.Count > 0)
                            {
                                prevOut2 = dtPrevDay.Rows[0]["Out2"].ToString();
                                // A real datetime is longer than five characters, and an empty or
                                // null Out2 leaves afterPrevOutFilter as it was. The cutoff keeps
                                // the minute and forces the seconds to 59, so an Out2 at 18:05:20
                                // gives a cutoff of 18:05:59 and any punch in that same minute is
                                // excluded as well.
                                if (prevOut2.Length > 5)
                                {
                                    DateTime prevOutTime = DateTime.Parse(prevOut2);
                                    string prevOutCutoff = prevOutTime.ToString("MMM dd yyyy HH:mm:59");
                                    afterPrevOutFilter = "and  punchdatetime > '" + prevOutCutoff + "'";
                                    prevOut2 = afterPrevOutFilter;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // For an auto-shift employee the shift is chosen among the ids listed in
                        // Auto_Shifts, which is spliced into IN(...) and so has to be a
                        // comma-separated list of ids. The first punch, read with style 108 as
                        // hh:mm:ss, is turned into minutes the same way as above.
                        if (dt.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            DataTable dttp = Database.ExecuteTextDataTable(con, "select convert(char(10), punchdatetime,108)   as intime from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and   convert(varchar(10), punchdatetime,112)  =  '" + attDate.ToString("yyyyMMdd") + "'  " + afterPrevOutFilter + "    order by  punchdatetime ");
                            if (dttp.Rows.Count > 0)
                            {
                                ts = TimeSpan.Parse(dttp.Rows[0]["intime"].ToString());
                                firstPunchMinutes = ts.Hours * 60 + ts.Minutes;
                            }
                            DataTable dtShifts = Database.ExecuteTextDataTable(con, "Select * from  Mst_shift Where ShiftId in(" + dt.Rows[0]["Auto_Shifts"].ToString() + ")");
                            int[] shiftStarts = new int[dtShifts.Rows.Count];
                            for (int doo = 0; !(doo > (dtShifts.Rows.Count - 1)); doo += 1)
                            {
                                string startTime = TelreVo.CommonFunctions.FmtTime(dtShifts.Rows[doo]["StartTime"].ToString());
                                shiftStarts[doo] = (TimeSpan.Parse(startTime).Hours * 60 + TimeSpan.Parse(startTime).Minutes);
                            }

                            up_In1 = "null";
                            up_Out1 = "null";

                            try
                            {
                                // On an OFF day the nearest allowed shift only sets the punch
                                // window and shiftAttended stays OFF. On any other day
                                // shiftAttended is replaced by the nearest shift's code, so the
                                // stored shift gives way to the one whose start is closest to the
                                // first punch. If that path throws, the inner catch falls back to
                                // the day's stored shift code.
                                if (shiftAttended.Trim() == "OFF")
                                {
                                    int closestStart = ClosestTo(shiftStarts, firstPunchMinutes);
                                    int nearestIndex = Array.IndexOf(shiftStarts, closestStart);
                                    string nearestShift = dtShifts.Rows[nearestIndex]["ShiftCode"].ToString();

                                    dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where Shiftcode ='" + nearestShift.Trim() + "'");
                                    shiftRows = dtShift.Select("Shiftcode='" + nearestShift + "'");
                                }
                                else
                                {
                                    try
                                    {
                                        int closestStart = 0;
                                        closestStart = ClosestTo(shiftStarts, firstPunchMinutes);
                                        int nearestIndex = Array.IndexOf(shiftStarts, closestStart);
                                        string nearestShift = dtShifts.Rows[nearestIndex]["ShiftCode"].ToString();

                                        dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where Shiftcode ='" + nearestShift + "'");
                                        shiftAttended = nearestShift.Trim();
                                        shiftRows = dtShift.Select("Shiftcode='" + nearestShift + "'");
                                    }
                                    catch (Exception)
                                    {
                                        dtShift = Database.ExecuteTextDataTable(con, "select * from mst_shift where Shiftcode ='" + shiftAttended + "'");
                                        shiftRows = dtShift.Select("Shiftcode='" + shiftAttended + "'");
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // dtShiftSettings is set to null each day and filled only when dtShift has
                        // rows. The WorkHrCalc read further down uses its Rows, so a day without a
                        // shift table ends the run through the outer catch.
                        dtShiftSettings = null;
                        if (dtShift.Rows.Count > 0)
                        {
                            try
                            {
                                // An Earlyignore of "1" later moves an In that comes before the
                                // scheduled start up to the start itself; a shift table without
                                // that column leaves earlyIgnore empty.
                                earlyIgnore = shiftRows[0]["Earlyignore"].ToString();
                            }
                            catch (Exception)
                            {
                            }
                            // For the OFF code the settings come from the first shift by ShiftId,
                            // otherwise from the shift with the day's code. Only WorkHrCalc,
                            // DuplidatePunchMin and lunchdeduct are read from this result.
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
                                    dtShiftSettings = Database.ExecuteTextDataTable(con, "select  WorkHrCalc,DuplidatePunchMin,lunchdeduct  from    mst_shift  where  ShiftCode='" + shiftRows[0]["shiftcode"].ToString() + "'");
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Builds the scheduled start from the day's date and the shift's
                            // StartTime; schInText keeps it as yyyy-MM-dd HH:mm. The punch window
                            // then opens earlier by MaxEarlyComming. FmtTime's result is read by
                            // position as HH:mm, with hours at 0-1 and minutes at 3-4, so a 09:00
                            // start with MaxEarlyComming 02:30 opens the window at 06:30.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["StartTime"].ToString());
                            parsedTime = attDate.Date;
                            dateTimeText = parsedTime.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            transtdt = DateTime.Parse(dateTimeText);
                            schInText = dateTimeText;
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming"].ToString());
                            transtdt = transtdt.AddHours(-(Double.Parse(timeText.ToString().Trim().Substring(0, 2))));
                            transtdt = transtdt.AddMinutes(-(Double.Parse(timeText.ToString().Trim().Substring(3, 2))));
                            // The scheduled end. EndTime and StartTime are compared as decimals,
                            // and an end below the start means the shift crosses midnight, so a
                            // 22.00 to 06.00 shift gets its end on the next day. schOutText keeps
                            // this scheduled end before the late allowance is added.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["EndTime"].ToString());
                            parsedTime = attDate.Date;
                            dateTimeText = parsedTime.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            tranedt = DateTime.Parse(dateTimeText);
                            if (decimal.Parse(shiftRows[0]["EndTime"].ToString()) < decimal.Parse(shiftRows[0]["StartTime"].ToString()))
                            {
                                tranedt = tranedt.AddDays(1);
                            }
                            schOutText = tranedt.ToString("yyyy-MM-dd HH:mm:ss");
                            // The window closes MaxLateGoing after the scheduled end: an 18:00 end
                            // with 03:00 allowed gives 21:00. If the window end still comes before
                            // its start, it is moved a day on so that the BETWEEN queries below
                            // see a forward range.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxLateGoing"].ToString());
                            tranedt = tranedt.AddHours(Double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            tranedt = tranedt.AddMinutes(Double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            if (tranedt < transtdt)
                            {
                                tranedt = tranedt.AddDays(1);
                            }
                            // Break 1's scheduled times on the same date. The end moves to the
                            // next day when Break1End is below Break1Begun as decimals, as for the
                            // shift end.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString());
                            parsedTime = attDate.Date;
                            lunchStartText = parsedTime.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString());
                            parsedTime = attDate.Date;
                            lunchEndText = parsedTime.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            if (decimal.Parse(shiftRows[0]["Break1End"].ToString()) < decimal.Parse(shiftRows[0]["Break1Begun"].ToString()))
                            {
                                parsedTime = DateTime.Parse(lunchEndText);
                                parsedTime = parsedTime.AddDays(1);
                                lunchEndText = parsedTime.ToString("yyyy-MM-dd HH:mm:ss");
                            }

                            // lunch_diff and lunch_plan are the planned break-1 minutes, 13:00 to
                            // 13:30 giving 30. lunch_plan is kept because lunch_diff is
                            // overwritten by actual punches later, and exc_lunch is the actual gap
                            // minus this plan. lunch_min adds both break durations and is the
                            // floor applied to an actual lunch gap.
                            lunch_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(lunchStartText), DateTime.Parse(lunchEndText), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            lunch_plan = lunch_diff;
                            lunch_min = TelreVo.CommonFunctions.GetTotMin(shiftRows[0]["Break1Duration"].ToString().Trim());
                            lunch_min += TelreVo.CommonFunctions.GetTotMin(shiftRows[0]["Break2Duration"].ToString().Trim());

                            // Scheduled shift length in minutes, 09:00 to 18:00 giving 540;
                            // otFormula 2 counts only work beyond this as overtime.
                            diffMin = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schInText), DateTime.Parse(schOutText), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString());
                            parsedTime = attDate.Date;
                            lunchStartText = parsedTime.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            LunchBegun = DateTime.Parse(lunchStartText);
                            // Break 1 is widened like the shift: MaxEarlyComming2 earlier and
                            // MaxLateGoing2 later. When reading a column throws, the catch uses
                            // 0.00 and that side of the break is not widened.
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            LunchBegun = LunchBegun.AddHours(-(Double.Parse(timeText.ToString().Trim().Substring(0, 2))));
                            LunchBegun = LunchBegun.AddMinutes(-(Double.Parse(timeText.ToString().Trim().Substring(3, 2))));
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString());
                            parsedTime = attDate.Date;
                            lunchEndText = parsedTime.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            LunchEnd = DateTime.Parse(lunchEndText);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            LunchEnd = LunchEnd.AddHours(Double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            LunchEnd = LunchEnd.AddMinutes(Double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            // Break 2 also opens MaxEarlyComming2 early, but its end is not
                            // widened.
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2Begun"].ToString());
                            parsedTime = attDate.Date;
                            lunchStartText = parsedTime.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            LunchBegun2 = DateTime.Parse(lunchStartText);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            // From here on, lunchStartText and lunchEndText hold the widened
                            // break-1 window in Database.dateformatwithtime form, not the planned
                            // times. The lunch early/late checks, final_diff1 and the fallback
                            // break deduction all use this widened window, and the break-minute
                            // code below reads the time at positions 11-15, so it relies on that
                            // format putting HH:mm there.
                            lunchStartText = LunchBegun.ToString(Database.dateformatwithtime);
                            lunchEndText = LunchEnd.ToString(Database.dateformatwithtime);
                            LunchBegun2 = LunchBegun2.AddHours(-(Double.Parse(timeText.ToString().Trim().Substring(0, 2))));
                            LunchBegun2 = LunchBegun2.AddMinutes(-(Double.Parse(timeText.ToString().Trim().Substring(3, 2))));
                            timeText = TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2End"].ToString());
                            parsedTime = attDate.Date;
                            lunchEndText = parsedTime.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            LunchEnd2 = DateTime.Parse(lunchEndText);
                            lunchEndText = LunchEnd.ToString(Database.dateformatwithtime);
                        }

                        DataTable dtIn = null;
                        // A filter equal to exactly this text is cleared, so it adds no condition
                        // to the punch queries.
                        if (afterPrevOutFilter == "and  dbo.FORMAT1(punchdatetime,'MM/dd/yyyy HH:mm')> '01/01/1900 00:00:00'")
                        {
                            afterPrevOutFilter = "";
                        }
                        try
                        {
                            // From the second row on, the cutoff comes from the Out2 of the
                            // previous loaded row. At this point that row holds the value this run
                            // has just computed for it, not the stored one. When that Out2 is
                            // empty, the filter from earlier stays in force.
                            if (I > 0)
                            {
                                prevOut2 = ds.Tables["Tran"].Rows[I - 1]["Out2"].ToString();
                                if (prevOut2.Length > 5)
                                {
                                    parsedTime = DateTime.Parse(prevOut2);
                                    string prevOutCutoff = parsedTime.ToString("MMM dd yyyy HH:mm:59");
                                    afterPrevOutFilter = "and  punchdatetime > '" + prevOutCutoff + "'";
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        DataTable dtTemps = null;
                        string outFrom = "";
                        DataTable dtOut = null;
                        if (dt.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            // MIN and MAX without GROUP BY return exactly one row, so Rows[0]
                            // exists and intime is DBNull when nothing matched. The In query
                            // counts only machines whose in_Out1 is In or In/Out, inside the
                            // window and after the previous Out2 cutoff.
                            dtIn = Database.ExecuteTextDataTable(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(IsManual) as IsManual,isnull(max(remark ),'') as remark1 from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and  punchdatetime between '" + transtdt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + tranedt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + "  and MachineNo in(select  Distinct  MachineNo  from  mst_machineType1 where   in_Out1 in('In','In/Out') )");
                            if (dtIn.Rows[0]["intime"] != DBNull.Value)
                            {
                                // outFrom makes the auto-shift Out query look only at punches
                                // after the minute of the first In, so one punch cannot serve as
                                // both In and Out.
                                outFrom = "and  punchdatetime>  '" +
                                    DateTime.Parse(dtIn.Rows[0]["intime"].ToString()).ToString("MMM dd yyyy HH:mm:59") + "'";
                            }

                            // The Out query counts only Out or In/Out machines. dtTemps collects
                            // the non-empty temperature readings in the window in punch order.
                            dtOut = Database.ExecuteTextDataTable(con, "select  min(punchdatetime) as intime, max(punchdatetime) as outtime  from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and  punchdatetime between '" + transtdt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + tranedt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + outFrom + "    and MachineNo in(select  Distinct  MachineNo  from  mst_machineType1 where in_Out1 in('Out','In/Out')) ");
                            dtTemps = Database.ExecuteTextDataTable(con, "select  temp from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and  punchdatetime between '" + transtdt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + tranedt.ToString("MMM dd yyyy HH:mm:ss") + "'    and len(temp)>0 order by punchdatetime  ");
                        }
                        else
                        {
                            dtIn = Database.ExecuteTextDataTable(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(IsManual) as IsManual,isnull(max(remark ),'') as remark1 from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and punchdatetime between '" + transtdt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + tranedt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + "   and MachineNo in(select  Distinct  MachineNo  from  mst_machineType1 where in_Out1 in('In','In/Out'))");

                            if (dtIn.Rows[0]["intime"] != DBNull.Value)
                            {
                                outFrom = "and  punchdatetime>  '" +
                                    DateTime.Parse(dtIn.Rows[0]["intime"].ToString()).ToString("MMM dd yyyy HH:mm:59") + "'";
                            }

                            // In this branch the Out query uses neither outFrom nor the
                            // previous-Out2 filter, while the temperature query does use that
                            // filter.
                            dtOut = Database.ExecuteTextDataTable(con, "select  min(punchdatetime) as intime, max(punchdatetime) as outtime  from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and punchdatetime between '" + transtdt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + tranedt.ToString("MMM dd yyyy HH:mm:ss") + "'      and MachineNo in(select  Distinct  MachineNo  from  mst_machineType1 where in_Out1 in('Out','In/Out')) ");
                            dtTemps = Database.ExecuteTextDataTable(con, "select  temp from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and  punchdatetime between '" + transtdt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + tranedt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + "  and len(temp)>0 order by punchdatetime  ");
                        }

                        // If the earliest In punch comes after the latest Out punch, the two are
                        // swapped in the result rows so that In is not later than Out: In 09:10
                        // and Out 09:05 become In 09:05 and Out 09:10.
                        if (dtIn.Rows[0]["intime"] != DBNull.Value && dtOut.Rows[0]["outtime"] != DBNull.Value)
                        {
                            if (DateTime.Parse(dtIn.Rows[0]["intime"].ToString()) > DateTime.Parse(dtOut.Rows[0]["outtime"].ToString()))
                            {
                                string swap = dtIn.Rows[0]["intime"].ToString();
                                dtIn.Rows[0]["intime"] = dtOut.Rows[0]["outtime"].ToString();
                                dtOut.Rows[0]["outtime"] = swap;
                            }
                        }

                        // A single reading is taken as the entry temperature only; with several,
                        // the first is the entry and the last the exit. The first four characters
                        // are parsed as Celsius and shown as they are when Program.calcius is 1,
                        // and converted otherwise: 36.6 becomes 36.6 * 9 / 5 + 32 = 97.88 F. A
                        // reading whose first four characters do not parse as a number throws to
                        // the outer catch.
                        if (dtTemps.Rows.Count > 0)
                        {
                            if (dtTemps.Rows.Count == 1)
                            {
                                inTemp = dtTemps.Rows[0]["temp"].ToString();
                                outTemp = "";
                                if (inTemp.Length >= 2)
                                {
                                    string reading = Strings.Left(inTemp.Trim(), 4);
                                    double celsius = double.Parse(reading);
                                    if (Program.calcius == 1)
                                    {
                                        inTemp = celsius.ToString() + " C";
                                    }
                                    else
                                    {
                                        string fahrenheit = ((celsius * 9 / 5) + 32).ToString();
                                        inTemp = fahrenheit + " F";
                                    }
                                }
                            }
                            if (dtTemps.Rows.Count > 1)
                            {
                                inTemp = dtTemps.Rows[0]["temp"].ToString();
                                if (inTemp.Length > 2)
                                {
                                    string reading = Strings.Left(inTemp.Trim(), 4);
                                    double celsius = double.Parse(reading);
                                    if (Program.calcius == 1)
                                    {
                                        inTemp = celsius.ToString() + " C";
                                    }
                                    else
                                    {
                                        string fahrenheit = ((celsius * 9 / 5) + 32).ToString();
                                        inTemp = fahrenheit + " F";
                                    }
                                }
                                outTemp = dtTemps.Rows[dtTemps.Rows.Count - 1]["temp"].ToString();
                                if (outTemp.Length > 2)
                                {
                                    string reading = Strings.Left(outTemp.Trim(), 4);
                                    double celsius = double.Parse(reading);
                                    if (Program.calcius == 1)
                                    {
                                        outTemp = celsius.ToString() + " C";
                                    }
                                    else
                                    {
                                        string fahrenheit = ((celsius * 9 / 5) + 32).ToString();
                                        outTemp = fahrenheit + " F";
                                    }
                                }
                            }
                        }

                        allPunches = "";
                        try
                        {
                            if (dtIn.Rows[0]["intime"] != DBNull.Value)
                            {
                                // Lists each distinct HH:mm punch of the window after the cutoff,
                                // so two punches in the same minute count once. allPunches gets
                                // them space-separated. At most sixteen Punch columns are set:
                                // with more than sixteen punches, the first fifteen fill Punch1-15
                                // and the last punch goes into Punch16, so 20 punches store
                                // punches 1-15 and 20.
                                DataTable dtPunches = Database.ExecuteTextDataTable(con, "select  Distinct  dbo.FORMAT1(punchdatetime,'HH:mm') as  punchdatetime1   from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and punchdatetime between '" + transtdt.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + tranedt.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterPrevOutFilter + " order by  dbo.FORMAT1(punchdatetime,'HH:mm')");
                                String punchColumns = "";
                                if (dtPunches.Rows.Count > 0)
                                {
                                    punchColumns = "Update Tran_Attendance Set ";
                                    for (int dd = 0; !(dd > (dtPunches.Rows.Count - 1)); dd += 1)
                                    {
                                        allPunches = allPunches + dtPunches.Rows[dd]["punchdatetime1"].ToString() + " ";
                                        if (dtPunches.Rows.Count > 16)
                                        {
                                            if (dd < 15)
                                            {
                                                punchColumns = punchColumns + " punch" + (dd + 1) + "='" + dtPunches.Rows[dd]["punchdatetime1"].ToString() + "',";
                                            }
                                            else if (dd == 15)
                                            {
                                                punchColumns = punchColumns + " punch" + (dd + 1) + "='" + dtPunches.Rows[dtPunches.Rows.Count - 1]["punchdatetime1"].ToString() + "',";
                                            }
                                        }
                                        else
                                        {
                                            if (dd < 16)
                                            {
                                                punchColumns = punchColumns + " punch" + (dd + 1) + "='" + dtPunches.Rows[dd]["punchdatetime1"].ToString() + "',";
                                            }
                                        }
                                    }
                                }
                                // Removes the trailing comma and targets the day's row. With no
                                // punches the text is empty, Remove throws, and the empty catch
                                // skips the write.
                                string punchColumnsUpdate = punchColumns.Remove(punchColumns.Length - 1, 1) + "  where RowId=" + ds.Tables["Tran"].Rows[I]["RowId"];
                                Database.ExecuteText(con, punchColumnsUpdate);
                            }
                        }
                        catch
                        {
                        }

                        if (dtIn.Rows[0]["intime"] != DBNull.Value)
                        {
                            // In1 is the earliest In punch. An absent Out is set to the In itself,
                            // and the equal times then make the day a single punch.
                            up_In1 = DateTime.Parse(dtIn.Rows[0]["intime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                            if (dtOut.Rows[0]["outtime"].ToString().Trim() == "")
                            {
                                dtOut.Rows[0]["outtime"] = dtIn.Rows[0]["intime"].ToString();
                            }
                            // Two distinct times give Out1. If their times of day are within
                            // DuplidatePunchMin of each other (with the dot in its text read as a
                            // colon), the Out is dropped as a repeat and the day is marked Mis
                            // Punch. With In 09:00, Out 09:03 and a setting of 0.05, 3 is not more
                            // than 5, so Out1 goes back to null. An Out whose time of day is
                            // earlier than the In, as across midnight, skips this check.
                            if (DateTime.Parse(dtIn.Rows[0]["intime"].ToString()) != DateTime.Parse(dtOut.Rows[0]["outtime"].ToString()))
                            {
                                up_Out1 = DateTime.Parse(dtOut.Rows[0]["outtime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                // Only times of day are compared, so the repeat check works in
                                // minutes after midnight: 09:00 is 540 and 09:03 is 543.
                                TimeSpan inTimeOfDay = TimeSpan.Parse(up_In1.Substring(11, 5));
                                TimeSpan outTimeOfDay = TimeSpan.Parse(up_Out1.Substring(11, 5));
                                if (outTimeOfDay >= inTimeOfDay)
                                {
                                    int dupMin;
                                    int inMin, outMin;
                                    // The repeat limit comes from the employee's default shift in
                                    // dt, not from the shift chosen for the day.
                                    String dupText = dt.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":");
                                    TimeSpan dup = TimeSpan.Parse(dupText);
                                    dupMin = dup.Hours * 60 + dup.Minutes;
                                    inMin = inTimeOfDay.Hours * 60 + inTimeOfDay.Minutes;
                                    outMin = outTimeOfDay.Hours * 60 + outTimeOfDay.Minutes;
                                    if (!(outMin - inMin > dupMin))
                                    {
                                        up_Out1 = "null";
                                        remark = "Mis Punch";
                                    }
                                }
                            }
                            else
                            {
                                up_Out1 = "null";
                                remark = "Mis Punch";
                            }
                        }

                        try
                        {
                            // With Earlyignore on, an In before the scheduled start is recorded as
                            // the start: a punch at 08:40 on a 09:00 shift stores 09:00:00. The
                            // flag is cleared afterwards so it cannot reach the next day.
                            if (earlyIgnore == "1" && dtIn.Rows[0]["intime"] != DBNull.Value)
                            {
                                if (DateTime.Parse(dtIn.Rows[0]["intime"].ToString()) < DateTime.Parse(schInText))
                                {
                                    up_In1 = schInText + ":00";
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        earlyIgnore = "";

                        // When RequiredPunch is 0 or 1, absent punches are filled from the
                        // schedule. No In at all gives the full scheduled day. A single In after
                        // the scheduled end is taken as the Out, with the scheduled start as In;
                        // otherwise the scheduled end is used as the Out. Under these settings
                        // every day leaves this step with both In1 and Out2 set.
                        if (dt.Rows[0]["Requiredpunch"].ToString().Trim().Equals("0") || dt.Rows[0]["Requiredpunch"].ToString().Trim().Equals("1"))
                        {
                            if (up_In1 == "null")
                            {
                                up_In1 = schInText;
                                up_Out2 = schOutText;
                            }
                            if (up_In1 != "null" && up_Out2 == "null")
                            {
                                if (DateTime.Parse(up_In1) > DateTime.Parse(schOutText))
                                {
                                    up_Out2 = up_In1;
                                    up_In1 = schInText;
                                }
                                else
                                {
                                    up_Out2 = schOutText;
                                }
                            }
                        }

                        // The last Out is kept in up_Out2. When there is no Out2 and no second In,
                        // Out1 moves into it, so from here Out2 is the exit time and Out1 stays
                        // empty on a plain two-punch day.
                        if (up_Out2 == "null" && up_Out1 != "null" && up_In2 == "null")
                        {
                            up_Out2 = up_Out1;
                            up_Out1 = "null";
                        }

                        int lunchBeginMin = 0;
                        int lunchEndMin = 0;
                        int lunchMinutes = 0;
                        int breakMin = 0;
                        string workhrcalc = "";
                        string dupPunchMin = "";
                        // Both branches read the same three settings from dtShiftSettings.
                        // lunchdeduct is written into the shared dt row, so the value of the day's
                        // shift replaces the employee's default for this day and for later days
                        // that do not overwrite it.
                        if (dt.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            if (dtShiftSettings.Rows.Count > 0)
                            {
                                workhrcalc = dtShiftSettings.Rows[0]["WorkHrCalc"].ToString();
                                try
                                {
                                    dt.Rows[0]["lunchdeduct"] = dtShiftSettings.Rows[0]["lunchdeduct"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                                dupPunchMin = dtShiftSettings.Rows[0]["DuplidatePunchMin"].ToString();
                            }
                        }
                        else
                        {
                            if (dtShiftSettings.Rows.Count > 0)
                            {
                                workhrcalc = dtShiftSettings.Rows[0]["WorkHrCalc"].ToString();
                                try
                                {
                                    dt.Rows[0]["lunchdeduct"] = dtShiftSettings.Rows[0]["lunchdeduct"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                                dupPunchMin = dtShiftSettings.Rows[0]["DuplidatePunchMin"].ToString();
                            }
                        }

                        // Under WorkHrCalc 3, a lunchdeduct other than 1 (and not blank) records
                        // the planned break 1 and break 2 times on the day's row. mGatePass gets
                        // the planned break-1 length: 13:00 to 13:30 is 780 to 810, or 30 minutes.
                        // Only the time of day of the parsed break times is used.
                        try
                        {
                            if (dt.Rows[0]["lunchdeduct"].ToString().Trim() != "1" && dt.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workhrcalc == "3")
                            {
                                parsedTime = DateTime.Parse(shiftRows[0]["Break1Begun"].ToString().Replace(".", ":"));
                                TimeSpan b1Begin = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                parsedTime = DateTime.Parse(shiftRows[0]["Break1End"].ToString().Replace(".", ":"));
                                TimeSpan b1End = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                lunchBeginMin = b1Begin.Hours * 60 + b1Begin.Minutes;
                                lunchEndMin = b1End.Hours * 60 + b1End.Minutes;
                                lunchMinutes = lunchEndMin - lunchBeginMin;
                                try
                                {
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Break1Shiftin='" + shiftRows[0]["Break1Begun"].ToString().Replace(".", ":") + "',Break1in='" + attDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString()) + "' ,mGatePass='" + lunchMinutes + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Break1Shiftout='" + shiftRows[0]["Break1End"].ToString().Replace(".", ":") + "',Break1Out='" + attDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString()) + "' , mGatePass='" + lunchMinutes + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Break2Shiftin='" + shiftRows[0]["Break2Begun"].ToString().Replace(".", ":") + "',Break2in='" + attDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2Begun"].ToString()) + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Break2Shiftout='" + shiftRows[0]["Break2End"].ToString().Replace(".", ":") + "',Break2Out='" + attDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2End"].ToString()) + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The same planned break values are written when lunchdeduct is anything
                        // but 0. For 1 this sets lunchMinutes to the plan, which the lunch-punch
                        // step below replaces with the actual gap when there are two distinct
                        // lunch punches. A value such as 2 passes both checks, so both blocks
                        // write.
                        try
                        {
                            if (dt.Rows[0]["lunchdeduct"].ToString().Trim() != "0" && dt.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workhrcalc == "3")
                            {
                                parsedTime = DateTime.Parse(shiftRows[0]["Break1Begun"].ToString().Replace(".", ":"));
                                TimeSpan b1Begin = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                parsedTime = DateTime.Parse(shiftRows[0]["Break1End"].ToString().Replace(".", ":"));
                                TimeSpan b1End = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                lunchBeginMin = b1Begin.Hours * 60 + b1Begin.Minutes;
                                lunchEndMin = b1End.Hours * 60 + b1End.Minutes;
                                lunchMinutes = lunchEndMin - lunchBeginMin;
                                try
                                {
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Break1Shiftin='" + shiftRows[0]["Break1Begun"].ToString().Replace(".", ":") + "',Break1in='" + attDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString()) + "' ,mGatePass='" + lunchMinutes + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Break1Shiftout='" + shiftRows[0]["Break1End"].ToString().Replace(".", ":") + "',Break1Out='" + attDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString()) + "' , mGatePass='" + lunchMinutes + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Break2Shiftin='" + shiftRows[0]["Break2Begun"].ToString().Replace(".", ":") + "',Break2in='" + attDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2Begun"].ToString()) + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Break2Shiftout='" + shiftRows[0]["Break2End"].ToString().Replace(".", ":") + "',Break2Out='" + attDate.Date.ToString("yyyy-MM-dd") + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break2End"].ToString()) + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // WorkHrCalc 1 sums the time inside each pair of punches. Punches are
                        // compared at minute precision within the window, without the
                        // previous-Out2 filter.
                        if (workhrcalc == "1")
                        {
                            long punchMin = 0;
                            DataTable dtPunch = Database.ExecuteTextDataTable(con, "select  dbo.FORMAT1(punchdatetime,'" + _d1 + "') as  punchdatetime from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and  cast(dbo.FORMAT1(punchdatetime,'" + _d1 + "') as datetime) Between cast( '" + transtdt.ToString(_d1) + "' as datetime) and  cast('" + tranedt.ToString(_d1) + "' as datetime)  Order by  punchdatetime");
                            if (dtPunch.Rows.Count > 0)
                            {
                                // Clears all sixteen punch slots before the pairs are written, so
                                // slots left by an earlier run with more punches do not stay
                                // behind.
                                Database.ExecuteText(con, "Update Tran_Attendance Set Punch1=NULL,Punch2=NULL ,Punch3=NULL ,Punch4=NULL,Punch5=NULL ,Punch6=NULL,Punch7=NULL,Punch8=NULL  ,Punch9=NULL,Punch10=NULL ,Punch11=NULL ,Punch12=NULL ,Punch13=NULL,Punch14=NULL ,Punch15=NULL ,Punch16=NULL        where RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                // The first pass drops a punch that follows the one before it by
                                // more than 0 and less than DuplidatePunchMin minutes, using 00:01
                                // when the setting cannot be read; 09:00 then 09:02 with 0.05
                                // keeps only 09:00.
                                if (!(dtPunch.Rows.Count < 2))
                                {
                                    int k = 0;
                                    while (k < dtPunch.Rows.Count - 1)
                                    {
                                        try
                                        {
                                            string dupText = "";
                                            try
                                            {
                                                dupText = dt.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":");
                                            }
                                            catch (Exception)
                                            {
                                                dupText = "00:01";
                                            }
                                            parsedTime = DateTime.Parse(dtPunch.Rows[k]["punchdatetime"].ToString());
                                            TimeSpan p1 = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                            parsedTime = DateTime.Parse(dtPunch.Rows[k + 1]["punchdatetime"].ToString());
                                            TimeSpan p2 = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                            TimeSpan dup = TimeSpan.Parse(dupText);
                                            int dupMin = dup.Hours * 60 + dup.Minutes;
                                            int m1 = p1.Hours * 60 + p1.Minutes;
                                            int m2 = p2.Hours * 60 + p2.Minutes;
                                            if (m2 - m1 < dupMin && m2 - m1 > 0)
                                            {
                                                DataRow row = dtPunch.Rows[k + 1];
                                                dtPunch.Rows.Remove(row);
                                                dtPunch.AcceptChanges();
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        k += 1;
                                    }
                                    // Punches are then paired in order (first with second, third
                                    // with fourth, and so on) and the minutes of each pair are
                                    // added: 09:00, 13:00, 13:30 and 18:00 give 240 + 270 = 510.
                                    // An odd last punch is left out. Each pair is written into
                                    // Punch(p+1) and Punch(p+2) for p up to 14, which covers
                                    // Punch1 to Punch16.
                                    for (int p = 0; p < dtPunch.Rows.Count - 1; p += 2)
                                    {
                                        string dupText = dupPunchMin.ToString().Replace(".", ":");
                                        parsedTime = DateTime.Parse(dtPunch.Rows[p]["punchdatetime"].ToString());
                                        TimeSpan first = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                        parsedTime = DateTime.Parse(dtPunch.Rows[p + 1]["punchdatetime"].ToString());
                                        TimeSpan second = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                        TimeSpan dup = TimeSpan.Parse(dupText);
                                        int dupMin = dup.Hours * 60 + dup.Minutes;
                                        int firstMin = first.Hours * 60 + first.Minutes;
                                        int secondMin = second.Hours * 60 + second.Minutes;
                                        string punchFrom = DateTime.Parse(dtPunch.Rows[p]["punchdatetime"].ToString()).ToString(_d1);
                                        string punchTo = DateTime.Parse(dtPunch.Rows[p + 1]["punchdatetime"].ToString()).ToString(_d1);
                                        string punchQuery = "Update Tran_Attendance Set Punch" + (p + 1) + "='" + punchFrom + "', Punch" + (p + 2) + "='" + punchTo + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"];
                                        if (secondMin - firstMin < dupMin && secondMin - firstMin > 0)
                                        {
                                            punchMin = punchMin + DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(DateTime.Parse(dtPunch.Rows[p]["punchdatetime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")), DateTime.Parse(DateTime.Parse(dtPunch.Rows[p + 1]["punchdatetime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (p <= 14)
                                            {
                                                Database.ExecuteText(con, punchQuery);
                                            }
                                        }
                                        else
                                        {
                                            punchMin = punchMin + DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(punchFrom), DateTime.Parse(punchTo), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (p <= 2)
                                            {
                                                Database.ExecuteText(con, punchQuery);
                                            }
                                            else if (p <= 14)
                                            {
                                                Database.ExecuteTextDataTable(con, punchQuery);
                                            }
                                        }
                                    }
                                }
                                // A single punch only fills Punch1 and leaves the worked minutes
                                // at 0.
                                if (dtPunch.Rows.Count == 1)
                                {
                                    parsedTime = DateTime.Parse(dtPunch.Rows[0]["punchdatetime"].ToString());
                                    Database.ExecuteTextDataTable(con, "Update Tran_Attendance Set Punch1='" + parsedTime.ToString(_d1) + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                }
                            }
                            hWrk = punchMin;
                            hWrk += breakMin;
                        }

                        if (workhrcalc == "3")
                        {
                            // With lunchdeduct 1 the actual lunch is read from punches inside the
                            // widened break-1 window. One punch only records that punch with the
                            // earlier lunchMinutes. Two distinct times set lunchMinutes to their
                            // gap, 13:05 to 13:40 giving 35, and both ends are recorded.
                            if (dt.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && dt.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workhrcalc == "3")
                            {
                                try
                                {
                                    DataTable dtLunch = null;
                                    string lunchIn = "";
                                    string lunchOut = "";
                                    if (dt.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && dt.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workhrcalc == "3")
                                    {
                                        dtLunch = Database.ExecuteTextDataTable(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and   cast(dbo.format1(punchdatetime,'" + _d1 + "') as datetime) Between   cast('" + LunchBegun.ToString(_d1) + "' as datetime) and  cast('" + LunchEnd.ToString(_d1) + "' as datetime)  " + afterPrevOutFilter);
                                    }
                                    // When nothing was punched in the window, the break columns
                                    // keep what the planned-break step wrote.
                                    if (dtLunch.Rows[0]["intime"] != DBNull.Value)
                                    {
                                        parsedTime = DateTime.Parse(dtLunch.Rows[0]["intime"].ToString());
                                        TimeSpan lin = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                        parsedTime = DateTime.Parse(dtLunch.Rows[0]["outtime"].ToString());
                                        TimeSpan lout = TimeSpan.Parse(parsedTime.ToString("HH:mm:ss"));
                                        lunchIn = dtLunch.Rows[0]["intime"].ToString();
                                        lunchOut = dtLunch.Rows[0]["outtime"].ToString();
                                        if (lunchIn.Trim() == lunchOut.Trim())
                                        {
                                            Database.ExecuteText(con, "Update Tran_Attendance Set Break1Shiftin='" + lunchIn + "',Break1in='" + attDate.Date.ToString(_d) + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString()) + "' ,mGatePass='" + lunchMinutes + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                        }
                                        else
                                        {
                                            int inMin = lin.Hours * 60 + lin.Minutes;
                                            int outMin = lout.Hours * 60 + lout.Minutes;
                                            lunchMinutes = outMin - inMin;
                                            Database.ExecuteText(con, "Update Tran_Attendance Set Break1Shiftin='" + lunchIn + "',Break1in='" + attDate.Date.ToString(_d) + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1Begun"].ToString()) + "' ,mGatePass='" + lunchMinutes + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                            Database.ExecuteText(con, "Update Tran_Attendance Set Break1Shiftout='" + lunchOut + "',Break1Out='" + attDate.Date.ToString(_d) + " " + TelreVo.CommonFunctions.FmtTime(shiftRows[0]["Break1End"].ToString()) + "' , mGatePass='" + lunchMinutes + "' where   RowId=" + ds.Tables["Tran"].Rows[I]["RowId"]);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // WorkHrCalc 3 counts the span from In1 to Out2 and then subtracts a
                            // break, but only when the span is longer than the break and the break
                            // is positive.
                            if (up_Out2 != "null")
                            {
                                try
                                {
                                    hWrk = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_In1), DateTime.Parse(up_Out2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // lunchdeduct 0 or 1 subtracts lunchMinutes (the plan, or the punched
                            // gap for 1): 540 worked less 30 gives 510. Any other value, blank
                            // included, subtracts the widened break-1 window read from positions
                            // 11-15 of its texts.
                            if (dt.Rows[0]["lunchdeduct"].ToString().Trim() == "0" && dt.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workhrcalc == "3")
                            {
                                if (hWrk > lunchMinutes)
                                {
                                    if (lunchMinutes > 0)
                                    {
                                        hWrk -= lunchMinutes;
                                    }
                                }
                            }
                            else if (dt.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && dt.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workhrcalc == "3")
                            {
                                if (hWrk > lunchMinutes)
                                {
                                    if (lunchMinutes > 0)
                                    {
                                        hWrk -= lunchMinutes;
                                    }
                                }
                            }
                            else
                            {
                                TimeSpan breakStart = TimeSpan.Parse(lunchStartText.Substring(11, 5));
                                TimeSpan breakEnd = TimeSpan.Parse(lunchEndText.Substring(11, 5));
                                ts = breakEnd.Subtract(breakStart);
                                breakMin = ts.Hours * 60 + ts.Minutes;
                                if (hWrk > breakMin)
                                {
                                    if (breakMin > 0)
                                    {
                                        hWrk -= breakMin;
                                    }
                                }
                            }
                        }
                        // WorkHrCalc 2 is the plain span from In1 to Out2 with no break taken off.
                        // For any WorkHrCalc other than 1, 2 or 3, hWrk stays 0 here.
                        if (workhrcalc == "2")
                        {
                            if (up_Out2 != "null")
                            {
                                try
                                {
                                    hWrk = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_In1), DateTime.Parse(up_Out2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // An OFF day is a week off, and POW when there is a punch. With both In
                        // and Out the worked minutes are the full span, less a lunch gap of at
                        // least lunch_min when a second In exists.
                        if (shiftAttended == "OFF")
                        {
                            wk_off = 1;
                            Status = "WO";
                            if (up_In1 != "null")
                            {
                                Status = "POW";
                                if (up_Out2 != "null")
                                {
                                    hWrk = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_In1), DateTime.Parse(up_Out2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    if (up_In2 != "null")
                                    {
                                        lunch_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_Out1), DateTime.Parse(up_In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (lunch_diff < lunch_min)
                                        {
                                            lunch_diff = lunch_min;
                                        }
                                        hWrk -= lunch_diff;
                                    }
                                }
                            }
                        }
                        else if (up_In1 != "null")
                        {
                            // In with no Out: the day counts as present for now. The minutes from
                            // In to the scheduled start decide arrival: a positive gap is early
                            // arrival, and a negative gap larger than the LateHour grace read by
                            // GetTotMin is lateness, so with a grace of 10 an In at 09:20 on a
                            // 09:00 start gives late_arr 20. The early-departure step needs an
                            // Out, and it leaves early_dept at 0 when the Out cannot be parsed.
                            if (up_In1 != "null" && up_Out2 == "null")
                            {
                                early_arr = 0;
                                early_dept = 0;
                                Status = "P";
                                mpre = 1;
                                mabs = 0;
                                long late_arrhalf = 0;
                                long earlyarrhalf = 0;
                                if (shiftAttended != "IGN" || shiftAttended != "OFF")
                                {
                                    late_arrhalf = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_In1), DateTime.Parse(schInText), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    try
                                    {
                                        earlyarrhalf = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_Out2), DateTime.Parse(schOutText), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    }
                                    catch
                                    {
                                    }
                                    if (late_arrhalf > 0)
                                    {
                                        early_arr = late_arrhalf;
                                    }
                                    else if (Math.Abs(late_arrhalf) > TelreVo.CommonFunctions.GetTotMin(dt.Rows[0]["LateHour"].ToString()))
                                    {
                                        late_arr = Math.Abs(late_arrhalf);
                                    }
                                    if (earlyarrhalf > 0)
                                    {
                                        early_dept = earlyarrhalf;
                                    }
                                }
                            }

                            // With both In and Out: an In before the start is early arrival, and
                            // leaving before the scheduled end by more than the EarlyHour grace is
                            // early departure, so leaving at 17:30 on an 18:00 end gives 30 when
                            // the grace is smaller.
                            if (up_Out2 != "null" && up_In1 != "null")
                            {
                                long inBeforeStart = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_In1), DateTime.Parse(schInText), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                long outBeforeEnd = 0;
                                try
                                {
                                    outBeforeEnd = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_Out2), DateTime.Parse(schOutText), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                }
                                catch
                                {
                                }
                                if (inBeforeStart > 0)
                                {
                                    early_arr = inBeforeStart;
                                }
                                if (outBeforeEnd > TelreVo.CommonFunctions.GetTotMin(dt.Rows[0]["EarlyHour"].ToString()))
                                {
                                    early_dept = outBeforeEnd;
                                }
                                if (up_In2 != "null")
                                {
                                    lunch_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_Out1), DateTime.Parse(up_In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    if (lunch_diff < lunch_min)
                                    {
                                        lunch_diff = lunch_min;
                                    }
                                    hWrk -= lunch_diff;
                                }
                            }

                            try
                            {
                                // HalfDayWorkHour is read and then replaced by HalfDayAbsentHour,
                                // so halfDayMin and halfAbsentMin come from the same setting. Each
                                // text has its dot read as a colon, so 8.00 gives 480 minutes. On
                                // a row whose ShiftType is Half, the present and half-day limits
                                // are both halved.
                                string presentText = dt.Rows[0]["PresentDuration"].ToString();
                                string halfText = dt.Rows[0]["HalfDayWorkHour"].ToString();
                                string halfAbsentText = dt.Rows[0]["HalfDayAbsentHour"].ToString();
                                halfText = halfAbsentText;
                                halfText = halfText.Replace(".", ":");
                                halfAbsentText = halfAbsentText.Replace(".", ":");
                                presentText = presentText.Replace(".", ":");
                                TimeSpan halfSpan = TimeSpan.Parse(halfText);
                                int halfAbsentMin = 0;
                                TimeSpan halfAbsentSpan = TimeSpan.Parse(halfAbsentText);
                                halfAbsentMin = halfAbsentSpan.Hours * 60 + halfAbsentSpan.Minutes;
                                int halfDayMin = halfSpan.Hours * 60 + halfSpan.Minutes;
                                TimeSpan presentSpan = TimeSpan.Parse(presentText);
                                int presentMin = presentSpan.Hours * 60 + presentSpan.Minutes;
                                try
                                {
                                    if (ds.Tables["Tran"].Rows[I]["ShiftType"].ToString().Trim() == "Half")
                                    {
                                        presentMin /= 2;
                                        if (presentMin < 0)
                                        {
                                            presentMin = 0;
                                        }
                                        halfDayMin /= 2;
                                        if (halfDayMin < 0)
                                        {
                                            halfDayMin = 0;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                // The checks run in order and a later match wins. With presentMin
                                // 480 and halfDayMin 240: 500 worked gives P; exactly 480 gives P
                                // and then P/2, because the second test uses <=; 300 gives P/2;
                                // 200 gives A. An absent result clears the remark, and a failed
                                // parse leaves the status set above.
                                if (hWrk >= presentMin && shiftAttended != "OFF")
                                {
                                    Status = "P";
                                    mpre = 1;
                                    mabs = 0;
                                }
                                if (hWrk <= presentMin && presentMin >= halfDayMin && halfDayMin >= 0 && shiftAttended != "OFF")
                                {
                                    Status = "P/2";
                                    mpre = 0.5;
                                    mabs = 0.5;
                                }
                                if (hWrk < halfDayMin && shiftAttended != "OFF")
                                {
                                    Status = "A";
                                    mpre = 0;
                                    mabs = 1;
                                }
                                if (hWrk < halfAbsentMin && shiftAttended != "OFF")
                                {
                                    Status = "A";
                                    mpre = 0;
                                    mabs = 1;
                                }
                                if (Status == "A")
                                {
                                    remark = "";
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // A lone In follows absentonsinglePunch of the employee's default
                            // shift: 1 marks the day absent, 2 half present, and anything else
                            // present with the remark MIS. Late arrival is then measured the same
                            // way as above unless the shift code is IGN.
                            if (up_In1 != "null" && up_Out2 == "null")
                            {
                                if (dt.Rows[0]["absentonsinglePunch"].ToString() == "1")
                                {
                                    mpre = 0;
                                    mabs = 1;
                                    Status = "A";
                                    remark = "Due to Single Punch";
                                }
                                else if (dt.Rows[0]["absentonsinglePunch"].ToString() == "2")
                                {
                                    mpre = 0.5;
                                    mabs = 0.5;
                                    Status = "P/2";
                                    remark = "Due to Single Punch";
                                }
                                else
                                {
                                    early_arr = 0;
                                    Status = "P";
                                    remark = "MIS";
                                    mpre = 1;
                                    mabs = 0;
                                }
                                long late_arrsingle = 0;

                                if (shiftAttended != "IGN")
                                {
                                    late_arrsingle = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_In1), DateTime.Parse(schInText), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    if (late_arrsingle > 0)
                                    {
                                        early_arr = late_arrsingle;
                                    }
                                    else if (Math.Abs(late_arrsingle) > TelreVo.CommonFunctions.GetTotMin(dt.Rows[0]["LateHour"].ToString()))
                                    {
                                        late_arr = Math.Abs(late_arrsingle);
                                    }
                                }
                            }
                            else
                            {
                                // With a second In, the lunch gap is measured from Out1 to it and
                                // raised to lunch_min when shorter, so 20 minutes against a
                                // 30-minute floor counts as 30.
                                if (up_Out2 != "null" && up_In1 != "null")
                                {
                                    if (up_In2 != "null")
                                    {
                                        lunch_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_Out1), DateTime.Parse(up_In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (lunch_diff < lunch_min)
                                        {
                                            lunch_diff = lunch_min;
                                        }
                                    }
                                }
                                // Here both In1 and Out2 exist. On a shift other than IGN,
                                // lateness, early departure, half-day and overtime are worked out
                                // only when hWrk reaches PresentDuration as read by GetTotMin.
                                if (shiftAttended != "IGN")
                                {
                                    if (hWrk >= TelreVo.CommonFunctions.GetTotMin(dt.Rows[0]["PresentDuration"].ToString()))
                                    {
                                        // The lunch checks compare Out1 and a second In with the
                                        // widened break window: leaving before its start is
                                        // lunch_early, returning after its end is lunch_late, and
                                        // exc_lunch is the gap beyond the planned break minutes.
                                        if (up_In2 != "null" && up_Out1 != "null" && lunchStartText != "null")
                                        {
                                            lunch_early_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_Out1), DateTime.Parse(lunchStartText), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (lunch_early_diff > 0)
                                            {
                                                lunch_early = lunch_early_diff;
                                            }
                                            lunch_late_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(lunchEndText), DateTime.Parse(up_In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (lunch_late_diff > 0)
                                            {
                                                lunch_late = lunch_late_diff;
                                            }
                                            if (lunch_diff > lunch_plan)
                                            {
                                                exc_lunch = lunch_diff - lunch_plan;
                                            }
                                        }
                                        // The same arrival rule again: a positive gap is early
                                        // arrival, and a negative gap beyond the grace is
                                        // lateness.
                                        late_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_In1), DateTime.Parse(schInText), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (late_diff > 0)
                                        {
                                            early_arr = late_diff;
                                        }
                                        else if (Math.Abs(late_diff) > TelreVo.CommonFunctions.GetTotMin(dt.Rows[0]["latehour"].ToString()))
                                        {
                                            late_arr = Math.Abs(late_diff);
                                        }
                                        // early_diff runs from the scheduled end to Out2 and is
                                        // negative when the employee leaves early; it is kept, and
                                        // later replaces early_dept with its size.
                                        early_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schOutText), DateTime.Parse(up_Out2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (early_diff < 0 && Math.Abs(early_diff) > TelreVo.CommonFunctions.GetTotMin(dt.Rows[0]["EarlyHour"].ToString()))
                                        {
                                            early_dept = Math.Abs(early_diff);
                                        }
                                        Status = "P";
                                        mpre = 1;
                                        // final_diff1 is the scheduled span less the worked
                                        // minutes and the widened break window: 540 - 300 - 60 =
                                        // 180. Under a HalfDay policy the day becomes HLF when the
                                        // worked minutes are within HalfDayWorkHour and that
                                        // shortfall exceeds HalfDayAbsentHour, and early departure
                                        // and loss are cleared for the day.
                                        final_diff1 = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schInText), DateTime.Parse(schOutText), FirstDayOfWeek.System, FirstWeekOfYear.System) - hWrk;
                                        if (lunchStartText != "null")
                                        {
                                            final_diff1 = final_diff1 - DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(lunchStartText), DateTime.Parse(lunchEndText), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        }
                                        if (final_diff1 > 0)
                                        {
                                            if ((dt.Rows[0]["HalfDay"].ToString().Trim().ToUpper().Equals("TRUE")) && (hWrk <= TelreVo.CommonFunctions.GetTotMin(dt.Rows[0]["HalfDayWorkHour"].ToString())) && (final_diff1 > TelreVo.CommonFunctions.GetTotMin(dt.Rows[0]["HalfDayAbsentHour"].ToString())))
                                            {
                                                Status = "HLF";
                                                mpre = 0.5;
                                                mabs = 0.5;
                                                early_dept = 0;
                                                loss = 0;
                                            }
                                        }
                                        // Overtime depends on otFormula. 1 is the minutes from the
                                        // scheduled end to Out2 (Out at 19:30 on an 18:00 end
                                        // gives 90). 2 is the worked minutes beyond the scheduled
                                        // span (600 - 540 = 60). 3 is early arrival plus the time
                                        // after the end, less excess lunch. Negative results
                                        // become 0, and the amount is ot * otrate / 60, so 90
                                        // minutes at a rate of 120 gives 180.
                                        if (dt.Rows[0]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            if (dt.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                                            {
                                                ot = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schOutText), DateTime.Parse(up_Out2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            }
                                            else if (dt.Rows[0]["otFormula"].ToString().Trim().Equals("2"))
                                            {
                                                ot = hWrk - diffMin;
                                                if (ot < 0)
                                                {
                                                    ot = 0;
                                                }
                                            }
                                            else if (dt.Rows[0]["otFormula"].ToString().Trim().Equals("3"))
                                            {
                                                ot = early_arr + DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schOutText), DateTime.Parse(up_Out2), FirstDayOfWeek.System, FirstWeekOfYear.System) - exc_lunch;
                                            }
                                            if (ot < 0)
                                            {
                                                ot = 0;
                                            }
                                            ot_amt = double.Parse(ot.ToString()) * (double.Parse(dt.Rows[0]["otrate"].ToString()) / 60);
                                        }
                                    }
                                }
                            }
                        }

                        sShiftStart = "";
                        sShiftEnd = "";
                        sLunchStart = "";
                        sLunchEnd = "";
                        // Scheduled shift and lunch times are formatted for the stored row; an OFF
                        // day stores them as SQL null.
                        if (shiftAttended.Trim() != "OFF")
                        {
                            parsedTime = DateTime.Parse(schInText);
                            sShiftStart = parsedTime.ToString(_d2);
                            parsedTime = DateTime.Parse(schOutText);
                            sShiftEnd = parsedTime.ToString(_d2);
                            parsedTime = DateTime.Parse(lunchStartText);
                            sLunchStart = parsedTime.ToString(_d2);
                            parsedTime = DateTime.Parse(lunchEndText);
                            sLunchEnd = parsedTime.ToString(lunchEndText);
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

                        in1_temp = "";
                        out2_temp = "";
                        // in1_temp and out2_temp are quoted minute-precision copies for the
                        // UPDATE, and absent values become a bare null.
                        if (up_In1 != "null")
                        {
                            in1_temp = DateTime.Parse(up_In1).ToString(_d2);
                            in1_temp = "'" + in1_temp + "'";
                        }
                        else
                        {
                            in1_temp = "null";
                        }

                        if (up_Out2 != "null")
                        {
                            out2_temp = DateTime.Parse(up_Out2).ToString(_d2);
                            out2_temp = "'" + out2_temp + "'";
                        }
                        else
                        {
                            out2_temp = "null";
                        }

                        // Out1 is kept only when it holds a real datetime.
                        if (up_Out1.Length > 5)
                        {
                            up_Out1 = "'" + up_Out1 + "'";
                        }
                        else
                        {
                            up_Out1 = "null";
                        }

                        // A day with no leave, presence, holiday or week off counts as a full
                        // absence.
                        if (leavetype == 0 && mpre == 0 && holiday == 0 && wk_off == 0)
                        {
                            mabs = 1;
                        }

                        // Total loss is the sum of late arrival, early departure and both lunch
                        // deviations, taken before later steps reset any of them.
                        loss = late_arr + early_dept + lunch_late + lunch_early;
                        // The quotes added here shift every time text by one character, which is
                        // why the code below reads the date at positions 1-10 and the HH:mm at
                        // 12-16.
                        if (schInText != "null")
                        {
                            schInText = "'" + schInText + "'";
                        }
                        if (schOutText != "null")
                        {
                            schOutText = "'" + schOutText + "'";
                        }
                        if (lunchStartText != "null")
                        {
                            lunchStartText = "'" + lunchStartText + "'";
                        }
                        if (lunchEndText != "null")
                        {
                            lunchEndText = "'" + lunchEndText + "'";
                        }
                        if (up_In1 != "null")
                        {
                            up_In1 = "'" + up_In1 + "'";
                        }
                        if (up_Out1 != "null")
                        {
                            up_Out1 = "'" + up_Out1 + "'";
                        }
                        if (up_In2 != "null")
                        {
                            up_In2 = "'" + up_In2 + "'";
                        }
                        if (up_Out2 != "null")
                        {
                            up_Out2 = "'" + up_Out2 + "'";
                        }

                        if (up_In1 != "null")
                        {
                            try
                            {
                                // Recomputes lateness from times of day alone: the minutes from
                                // shift start to In, kept only when they exceed LateHour as hours
                                // and minutes, and 0 otherwise. With a 09:00 start and LateHour
                                // 0.10, an In at 09:07 gives 0 and an In at 09:25 gives 25. This
                                // replaces the lateness set earlier.
                                string shiftIn = schInText.Substring(12, 5);
                                string punchIn = up_In1.Substring(12, 5);
                                string lateHour = dt.Rows[0]["LateHour"].ToString().Replace(".", ":");
                                string earlyHour = dt.Rows[0]["EarlyHour"].ToString().Replace(".", ":");
                                int lateMin = TimeSpan.Parse(lateHour).Minutes;
                                int earlyMin = TimeSpan.Parse(earlyHour).Minutes;
                                if (TimeSpan.Parse(punchIn) > TimeSpan.Parse(shiftIn))
                                {
                                    ts = TimeSpan.Parse(punchIn).Subtract(TimeSpan.Parse(shiftIn));
                                    late_arr = ts.Hours * 60 + ts.Minutes;
                                }
                                if (Convert.ToInt32(late_arr) > TimeSpan.Parse(lateHour).Minutes + TimeSpan.Parse(lateHour).Hours * 60)
                                {
                                    ts = TimeSpan.Parse(punchIn).Subtract(TimeSpan.Parse(shiftIn));
                                    late_arr = ts.Hours * 60 + ts.Minutes;
                                }
                                else
                                {
                                    late_arr = 0;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // An OFF day gets no lateness or early departure, and all of its worked
                        // minutes count as overtime and overstay; the week-off check further down
                        // decides the final presence values.
                        if (shiftAttended.Trim() == "OFF")
                        {
                            late_arr = 0;
                            early_dept = 0;
                            mabs = 1;
                            mpre = 0;
                            wk_off = 1;
                            ot = hWrk;
                            os = hWrk;
                            Status = "WO";
                            remark = "Week OFF";
                            if (up_In1 != "null")
                            {
                                Status = "POW";
                            }
                        }

                        // Holiday_Value is compared as text, so only exactly 0.00 means no
                        // holiday; an empty value from a null counts as a holiday.
                        if (ds.Tables["Tran"].Rows[I]["Holiday_Value"].ToString() != "0.00")
                        {
                            isHoliday = true;
                        }
                        else
                        {
                            isHoliday = false;
                        }
                        // A holiday without punches is HLD. With an In it becomes POH and present,
                        // and with an Out the span becomes the worked minutes. A second In takes
                        // its lunch gap off and, where the policy allows it, turns the rest into
                        // overstay and overtime at the policy rate.
                        if (isHoliday)
                        {
                            holiday = 1;
                            mabs = 0;
                            Status = "HLD";
                            remark = "Holiday";
                            if (up_In1 != "null")
                            {
                                holiday = 0;
                                mpre = 1;
                                mabs = 0;
                                Status = "POH";
                                remark = "POH";
                                if (up_Out2 != "null")
                                {
                                    try
                                    {
                                        hWrk = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_In1), DateTime.Parse(up_Out2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    if (up_In2 != "null")
                                    {
                                        lunch_diff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(up_Out1), DateTime.Parse(up_In2), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        hWrk -= lunch_diff;
                                        if (dt.Rows[0]["OverStay"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            os = hWrk;
                                        }
                                        if (dt.Rows[0]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            ot = hWrk;
                                            ot_amt = double.Parse(ot.ToString()) * (double.Parse(dt.Rows[0]["otrate"].ToString()) / 60);
                                        }
                                    }
                                }
                            }
                        }

                        if (up_In1 == "null")
                        {
                            // Without an In, the code looks up a leave application covering the
                            // day, and the first row's leave code becomes the status, the remark
                            // and LEAVECODE. Dur1 to Dur4 are checked in order and the last match
                            // wins, so a row marked with both Half Day and Full Day gives 1.
                            DataTable dtLeave = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from Mst_LeaveApplication a inner join Mst_LeaveType b on b.LeaveTypeId=a.Leaveid  where (convert(char(10),Fromdate,112) <= '" + attDate.ToString("yyyyMMdd") + "'  and convert(char(10),todate,112) >= '" + attDate.ToString("yyyyMMdd") + "') and empid=" + eEmpId);
                            leavetype = 0;
                            leave_Code = "";
                            if (dtLeave.Rows.Count > 0)
                            {
                                leave_Code = dtLeave.Rows[0]["LTypeCode"].ToString();
                                remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                Status = dtLeave.Rows[0]["LTypeCode"].ToString();
                                ds.Tables["Tran"].Rows[I]["LEAVECODE"] = dtLeave.Rows[0]["LTypeCode"];
                                if (dtLeave.Rows[0]["Dur1"].ToString().Trim() == "Quarter")
                                {
                                    leavetype = 0.25;
                                    remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                }
                                if (dtLeave.Rows[0]["Dur2"].ToString().Trim() == "Half Day")
                                {
                                    leavetype = 0.5;
                                    remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                }
                                if (dtLeave.Rows[0]["Dur3"].ToString().Trim() == "Three Fourth")
                                {
                                    leavetype = 0.75;
                                    remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                }
                                if (dtLeave.Rows[0]["Dur4"].ToString().Trim() == "Full Day")
                                {
                                    leavetype = 1;
                                    remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                }
                            }
                            // The leave fraction sets absence to the rest of the day, so 0.25
                            // leave gives 0.75 absent, and presence to 0. Any fraction other than
                            // 0.25, 0.5 or 0.75 is treated as a full day.
                            if (leavetype > 0)
                            {
                                if (leavetype == 0.25)
                                {
                                    leavetype = 0.25;
                                    mabs = 0.75;
                                    mpre = 0;
                                    remark = ds.Tables["Tran"].Rows[I]["LEAVECODE"].ToString();
                                    Status = ds.Tables["Tran"].Rows[I]["LEAVECODE"].ToString();
                                }
                                else if (leavetype == 0.5)
                                {
                                    leavetype = 0.5;
                                    mabs = 0.5;
                                    mpre = 0;
                                    remark = ds.Tables["Tran"].Rows[I]["LEAVECODE"].ToString();
                                    Status = ds.Tables["Tran"].Rows[I]["LEAVECODE"].ToString();
                                }
                                else if (leavetype == 0.75)
                                {
                                    leavetype = 0.75;
                                    mabs = 0.25;
                                    mpre = 0;
                                    remark = ds.Tables["Tran"].Rows[I]["LEAVECODE"].ToString();
                                    Status = ds.Tables["Tran"].Rows[I]["LEAVECODE"].ToString();
                                }
                                else
                                {
                                    leavetype = 1;
                                    mabs = 0;
                                    mpre = 0;
                                    remark = ds.Tables["Tran"].Rows[I]["LEAVECODE"].ToString();
                                    Status = ds.Tables["Tran"].Rows[I]["LEAVECODE"].ToString();
                                }
                            }
                        }

                        try
                        {
                            // Notifications run when the settings row's Active is 1 (SMS through
                            // SendSms) or 2 (email through sendemail), and only for a row whose
                            // Sms3 is 0. The flags latesms1, Sms1 and Sms2 stay 0 until the
                            // matching message has gone out, which keeps a rerun from sending it
                            // again.
                            if (dtcheckapi.Rows.Count > 0)
                            {
                                if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1" || dtcheckapi.Rows[0]["Active"].ToString().Trim() == "2")
                                {
                                    try
                                    {
                                        if (up_In1 != "null")
                                        {
                                            if (ds.Tables["Tran"].Rows[I]["latesms1"].ToString() == "0" && dtcheckapi.Rows[0]["LateStat"].ToString() == "1" && late_arr > 0 && ds.Tables["Tran"].Rows[I]["Sms3"].ToString() == "0")
                                            {
                                                // The gateway address is a template: SID, UID and
                                                // PWD are filled from the settings before the
                                                // message text goes in, and MNO is replaced after
                                                // it. The message template's Name#, Date# and Time#
                                                // take the employee name and the quoted In1, whose
                                                // date sits at positions 1-10 and whose time sits at
                                                // 12-16.
                                                string api = dtcheckapi.Rows[0]["S_Api"].ToString().Trim();
                                                api = api.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim());
                                                api = api.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim());
                                                api = api.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                string msg = dtcheckapi.Rows[0]["Latesms"].ToString().Trim();
                                                msg = msg.Replace("Name#", " " + dt.Rows[0]["Empname"].ToString());
                                                msg = msg.Replace("Date#", " " + up_In1.Substring(1, 10));
                                                msg = msg.Replace("Time#", " " + up_In1.Substring(12, 5));
                                                api = api.Replace("MSG", msg);
                                                api = api.Replace("MNO", dt.Rows[0]["PhoneNo"].ToString());
                                                // SMS needs a phone number longer than nine
                                                // characters, and email an address longer than
                                                // three. The SMS path sets latesms1 only on the
                                                // in-memory row, which the in-message check below
                                                // reads, so an employee who has just been sent a
                                                // late message gets no in message in the same run.
                                                // The email path sets the flag in the database
                                                // first.
                                                if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                {
                                                    if (dt.Rows[0]["PhoneNo"].ToString().Length > 9)
                                                    {
                                                        SendSms.Late_Sms(api, "", ds.Tables["Tran"].Rows[I]["RowId"].ToString(), con, msg);
                                                        ds.Tables["Tran"].Rows[I]["latesms1"] = "1";
                                                    }
                                                }
                                                else
                                                {
                                                    if (dt.Rows[0]["EmailAddress"].ToString().Trim().Length > 3)
                                                    {
                                                        Database.ExecuteText(con, "update Tran_Attendance Set latesms1=1 WHere RowId=" + ds.Tables["Tran"].Rows[I]["RowId"].ToString());
                                                        sendemail.sendmail(dt.Rows[0]["EmailAddress"].ToString().Trim(), msg, "In Attendance Of : " + dt.Rows[0]["Empname"].ToString());
                                                    }
                                                }
                                            }
                                            // The entry message goes once per row, guarded by
                                            // Sms1; in SMS mode it is held back whenever latesms1
                                            // is no longer 0.
                                            if (ds.Tables["Tran"].Rows[I]["Sms1"].ToString() == "0" && dtcheckapi.Rows[0]["inStat"].ToString() == "1" && ds.Tables["Tran"].Rows[I]["Sms3"].ToString() == "0")
                                            {
                                                string api = dtcheckapi.Rows[0]["S_Api"].ToString().Trim();
                                                api = api.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim());
                                                api = api.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim());
                                                api = api.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                string msg = dtcheckapi.Rows[0]["InSms"].ToString().Trim();
                                                msg = msg.Replace("Name#", " " + dt.Rows[0]["Empname"].ToString());
                                                msg = msg.Replace("Date#", " " + up_In1.Substring(1, 10));
                                                msg = msg.Replace("Time#", " " + up_In1.Substring(12, 5));
                                                api = api.Replace("MSG", msg);
                                                api = api.Replace("MNO", dt.Rows[0]["PhoneNo"].ToString());
                                                if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                {
                                                    if (dt.Rows[0]["PhoneNo"].ToString().Length > 9)
                                                    {
                                                        if (ds.Tables["Tran"].Rows[I]["latesms1"].ToString() == "0")
                                                        {
                                                            SendSms.Present_inSms(api, "", ds.Tables["Tran"].Rows[I]["RowId"].ToString(), con, msg);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (dt.Rows[0]["EmailAddress"].ToString().Trim().Length > 3)
                                                    {
                                                        Database.ExecuteText(con, "update Tran_Attendance Set Sms1=1 WHere RowId=" + ds.Tables["Tran"].Rows[I]["RowId"].ToString());
                                                        sendemail.sendmail(dt.Rows[0]["EmailAddress"].ToString().Trim(), msg, "In Attendance Of : " + dt.Rows[0]["Empname"].ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        // The exit message uses the quoted Out2 in the same way
                                        // and is guarded by Sms2.
                                        if (up_Out2 != "null")
                                        {
                                            if (ds.Tables["Tran"].Rows[I]["Sms2"].ToString() == "0" && dtcheckapi.Rows[0]["OutStat"].ToString() == "1" && ds.Tables["Tran"].Rows[I]["Sms3"].ToString() == "0")
                                            {
                                                string api = dtcheckapi.Rows[0]["S_Api"].ToString().Trim();
                                                api = api.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim());
                                                api = api.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim());
                                                api = api.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                string msg = dtcheckapi.Rows[0]["OutSms"].ToString().Trim();
                                                msg = msg.Replace("Name#", " " + dt.Rows[0]["Empname"].ToString());
                                                msg = msg.Replace("Date#", " " + up_Out2.Substring(1, 10));
                                                msg = msg.Replace("Time#", " " + up_Out2.Substring(12, 5));
                                                api = api.Replace("MSG", msg);
                                                api = api.Replace("MNO", dt.Rows[0]["PhoneNo"].ToString());
                                                if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                {
                                                    if (dt.Rows[0]["PhoneNo"].ToString().Length > 9)
                                                    {
                                                        SendSms.Present_OutSms(api, "", ds.Tables["Tran"].Rows[I]["RowId"].ToString(), con, msg);
                                                    }
                                                }
                                                else
                                                {
                                                    if (dt.Rows[0]["EmailAddress"].ToString().Trim().Length > 3)
                                                    {
                                                        Database.ExecuteText(con, "update Tran_Attendance Set Sms2=1 WHere RowId=" + ds.Tables["Tran"].Rows[I]["RowId"].ToString());
                                                        sendemail.sendmail(dt.Rows[0]["EmailAddress"].ToString().Trim(), msg, "Out Attendance Of : " + dt.Rows[0]["Empname"].ToString());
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
                        catch (Exception)
                        {
                        }

                        // Database.wocount counts days with an In since it was last reset, and it
                        // is reset after every OFF day. If it has reached MinPresentForWO the week
                        // off stands (POW when punched in); otherwise the OFF day becomes absent.
                        // With 4 required, five worked days earn the week off and three do not.
                        if (shiftAttended.Trim() == "OFF")
                        {
                            // MinPresentForWO is parsed as a decimal so it can be compared with
                            // the counter; a value that does not parse throws to the outer catch.
                            decimal minPresent = decimal.Parse(dt.Rows[0]["MinPresentForWO"].ToString().Trim());
                            if (Database.wocount >= minPresent)
                            {
                                remark = "";
                                mabs = 0;
                                mpre = 0;
                                wk_off = 1;
                                Status = "WO";
                                if (up_In1 != "null")
                                {
                                    Status = "POW";
                                }
                            }
                            else
                            {
                                remark = "Due to Max Absent in this Week";
                                mabs = 0;
                                mpre = 0;
                                wk_off = 0;
                                Status = "A";
                            }
                            Database.wocount = 0;
                        }

                        // With AWAasAAA set, an OFF day becomes absent when the card has no punch
                        // at all from the day before through the day after, the OFF day itself
                        // included. Any punch in that span keeps the week off, and POW when
                        // overtime was counted.
                        if (dt.Rows[0]["AWAasAAA"].ToString() == "True")
                        {
                            if (shiftAttended == "OFF")
                            {
                                DateTime dayBefore = attDate;
                                dayBefore = dayBefore.AddDays(-1);
                                DateTime dayAfter = attDate;
                                dayAfter = dayAfter.AddDays(1);
                                DataTable dtAround = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select count(cardno) as empid from Tran_MachineRawPunch where cardno ='" + dt.Rows[0]["CardNo"].ToString() + "' and convert(char(10), punchdatetime,112) Between  '" + dayBefore.ToString("yyyyMMdd") + "' and '" + dayAfter.ToString("yyyyMMdd") + "' ");
                                if (dtAround.Rows.Count > 0)
                                {
                                    if (dtAround.Rows[0]["empid"].ToString().Trim() == "0")
                                    {
                                        remark = "Due to Absent Before and after WO";
                                        mabs = 1;
                                        mpre = 0;
                                        wk_off = 0;
                                        Status = "A";
                                    }
                                    else
                                    {
                                        remark = "";
                                        mabs = 0;
                                        mpre = 0;
                                        wk_off = 1;
                                        Status = "WO";
                                        if (ot > 0)
                                        {
                                            Status = "POW";
                                        }
                                    }
                                }
                                else
                                {
                                    remark = "Due to Absent Before and after WO";
                                    mabs = 1;
                                    mpre = 0;
                                    wk_off = 0;
                                    Status = "A";
                                }
                            }
                        }

                        // On a working day that is neither a week off nor a holiday, overtime not
                        // above IgnoreOTSetting is dropped: with 00:30, 25 minutes becomes 0 and
                        // 45 minutes stays. A setting that cannot be parsed skips the rule.
                        if (hWrk > 0 && wk_off == 0 && holiday == 0)
                        {
                            try
                            {
                                TimeSpan ignore = TimeSpan.Parse(dt.Rows[0]["IgnoreOTSetting"].ToString());
                                int ignoreMin = ignore.Hours * 60 + ignore.Minutes;
                                if (!(ot > ignoreMin))
                                {
                                    ot = 0;
                                    os = 0;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // On a worked holiday all worked minutes count as overtime and overstay.
                        if (Status == "POH" && hWrk > 0)
                        {
                            ot = hWrk;
                            os = hWrk;
                        }
                        // The office policy's LateArrival and EarlyDept limits can demote the day:
                        // Showforlate or Showforealry 1 gives half present, and 2 gives absent.
                        // Lateness is checked first, and early departure only when lateness is
                        // within its limit.
                        if (dt.Rows.Count > 0 && shiftAttended != "OFF" && holiday == 0 && Status != "HLD")
                        {
                            try
                            {
                                long lateLimit = 0;
                                long earlyLimit = 0;
                                TimeSpan lateLimitSpan = TimeSpan.Parse(dt.Rows[0]["LateArrival"].ToString());
                                TimeSpan earlyLimitSpan = TimeSpan.Parse(dt.Rows[0]["EarlyDept"].ToString());
                                lateLimit = lateLimitSpan.Hours * 60 + lateLimitSpan.Minutes;
                                earlyLimit = earlyLimitSpan.Hours * 60 + earlyLimitSpan.Minutes;
                                if (late_arr > lateLimit)
                                {
                                    if (dt.Rows[0]["Showforlate"].ToString().Trim() == "1" && shiftAttended != "OFF" && !isHoliday)
                                    {
                                        mpre = 0.5;
                                        mabs = 0.5;
                                        Status = "P/2";
                                        remark = "Due to late Arrival";
                                    }
                                    else if (dt.Rows[0]["Showforlate"].ToString().Trim() == "2" && shiftAttended != "OFF" && !isHoliday)
                                    {
                                        mpre = 0;
                                        mabs = 1;
                                        Status = "A";
                                        remark = "Due to late Arrival";
                                    }
                                }
                                else if (early_dept > earlyLimit)
                                {
                                    if (dt.Rows[0]["Showforealry"].ToString().Trim() == "1" && shiftAttended != "OFF" && !isHoliday)
                                    {
                                        mpre = 0.5;
                                        mabs = 0.5;
                                        Status = "P/2";
                                        remark = "Due to Ealry Dept";
                                    }
                                    else if (dt.Rows[0]["Showforealry"].ToString().Trim() == "2" && shiftAttended != "OFF" && !isHoliday)
                                    {
                                        mpre = 0;
                                        mabs = 1;
                                        Status = "A";
                                        remark = "Due to Ealry Dept";
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Under otFormula 1 an early arrival is not counted as worked time, so it
                        // is taken off hWrk when there is overtime.
                        if (ot > 0 && shiftAttended != "OFF")
                        {
                            if (dt.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                            {
                                if (early_arr > 0)
                                {
                                    hWrk -= early_arr;
                                }
                            }
                        }
                        if (late_arr < 0)
                        {
                            late_arr = 0;
                        }
                        string earlyText = "";
                        // Early departure is replaced by the raw size of early_diff, so the grace
                        // no longer reduces it: leaving 35 minutes early stores 35.
                        if (early_diff < 0 && early_dept > 0)
                        {
                            try
                            {
                                earlyText = early_diff.ToString().Replace("-", "");
                                early_dept = int.Parse(earlyText);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        if (ot < 0)
                        {
                            ot = 0;
                        }
                        // When Program.devicemodel is 4, on a day that is neither a week off nor a
                        // holiday, loss follows presence instead: 0 for full presence, half the
                        // scheduled span for half presence, and the whole span for none, so a
                        // 540-minute shift gives 270 or 540. The quotes added for SQL are stripped
                        // before parsing.
                        if (Program.devicemodel == 4 && wk_off != 1 && !(holiday == 1))
                        {
                            if (mpre == 1)
                            {
                                loss = 0;
                            }
                            if (mpre == 0.5)
                            {
                                loss = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schInText.Replace("'", "")), DateTime.Parse(schOutText.Replace("'", "")), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                loss /= 2;
                            }
                            if (mpre == 0)
                            {
                                loss = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schInText.Replace("'", "")), DateTime.Parse(schOutText.Replace("'", "")), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            }
                        }

                        // Copies the day's results into the in-memory row. The UPDATE below reads
                        // most values back from this row, and the next day's cutoff reads its
                        // Out2.
                        ds.Tables["Tran"].Rows[I]["LEAVECODE"] = leave_Code;
                        ds.Tables["Tran"].Rows[I]["allpunchs"] = allPunches;
                        ds.Tables["Tran"].Rows[I]["OutWorkDuration"] = outworkmin;
                        ds.Tables["Tran"].Rows[I]["Wo_Value"] = wk_off;
                        ds.Tables["Tran"].Rows[I]["Holiday_Value"] = holiday;
                        ds.Tables["Tran"].Rows[I]["AbsentValue"] = mabs;
                        ds.Tables["Tran"].Rows[I]["PresentValue"] = mpre;
                        ds.Tables["Tran"].Rows[I]["Remark"] = remark;
                        ds.Tables["Tran"].Rows[I]["LeaveValue"] = leavetype;
                        ds.Tables["Tran"].Rows[I]["leaveamount"] = leavetype;
                        ds.Tables["Tran"].Rows[I]["Out2Mannual"] = mlunchhrout;
                        ds.Tables["Tran"].Rows[I]["Out1Mannual"] = moverstay;
                        // Quotes are removed, and an absent scheduled time falls back to the day's
                        // date rather than the text null.
                        sShiftStart = sShiftStart.Replace("'", "");
                        if (sShiftStart == "null")
                        {
                            sShiftStart = attDate.ToString("yyyy-MM-dd");
                        }
                        if (sShiftStart.Length > 2)
                        {
                            ds.Tables["Tran"].Rows[I]["ShiftStartTime"] = sShiftStart;
                        }
                        sShiftEnd = sShiftEnd.Replace("'", "");
                        if (sShiftEnd == "null")
                        {
                            sShiftEnd = attDate.ToString("yyyy-MM-dd");
                        }
                        if (sShiftEnd.Length > 2)
                        {
                            ds.Tables["Tran"].Rows[I]["ShiftEndTime"] = sShiftEnd;
                        }
                        lunchStartText = lunchStartText.Replace("'", "");
                        if (lunchStartText == "null")
                        {
                            lunchStartText = attDate.ToString(Database.dateformatwithtime);
                        }
                        if (lunchStartText.Length > 2)
                        {
                            ds.Tables["Tran"].Rows[I]["LunchStartTime"] = lunchStartText;
                        }
                        sLunchEnd = sLunchEnd.Replace("'", "");
                        if (sLunchEnd == "null")
                        {
                            sLunchEnd = attDate.ToString(Database.dateformatwithtime);
                        }
                        if (sLunchEnd.Length > 2)
                        {
                            ds.Tables["Tran"].Rows[I]["LunchEndTime"] = sLunchEnd;
                        }
                        ds.Tables["Tran"].Rows[I]["HoursWorked"] = hWrk;
                        ds.Tables["Tran"].Rows[I]["ExcLunchHours"] = exc_lunch;
                        ds.Tables["Tran"].Rows[I]["OtDuration"] = ot;
                        ds.Tables["Tran"].Rows[I]["OsDuration"] = os;
                        ds.Tables["Tran"].Rows[I]["OtAmount"] = ot_amt;
                        ds.Tables["Tran"].Rows[I]["EarlyArrival"] = early_arr;
                        ds.Tables["Tran"].Rows[I]["EarlyDeparture"] = early_dept;
                        ds.Tables["Tran"].Rows[I]["LateArrival"] = late_arr;
                        ds.Tables["Tran"].Rows[I]["LunchEarlyDeparture"] = lunch_early;
                        ds.Tables["Tran"].Rows[0]["LunchLateArrival"] = lunch_late;
                        ds.Tables["Tran"].Rows[I]["TotalLossHrs"] = loss;
                        ds.Tables["Tran"].Rows[I]["Status"] = Status;
                        ds.Tables["Tran"].Rows[I]["ShiftAttended"] = shiftAttended;
                        in1_temp = in1_temp.Replace("'", "");
                        try
                        {
                            // In1, out1 and Out2 are cleared first and set only when a real
                            // datetime remains, so a day without punches leaves them null and the
                            // next day's cutoff is not taken from it.
                            ds.Tables["Tran"].Rows[I]["In1"] = DBNull.Value;
                        }
                        catch (Exception)
                        {
                        }
                        if (in1_temp.Length > 5)
                        {
                            ds.Tables["Tran"].Rows[I]["In1"] = in1_temp;
                        }
                        up_Out1 = up_Out1.Replace("'", "");
                        try
                        {
                            ds.Tables["Tran"].Rows[I]["out1"] = DBNull.Value;
                        }
                        catch (Exception)
                        {
                        }
                        if (up_Out1.Length > 5)
                        {
                            ds.Tables["Tran"].Rows[I]["out1"] = up_Out1;
                        }
                        try
                        {
                            ds.Tables["Tran"].Rows[I]["Out2"] = DBNull.Value;
                        }
                        catch (Exception)
                        {
                        }
                        out2_temp = out2_temp.Replace("'", "");
                        if (out2_temp.Length > 5)
                        {
                            ds.Tables["Tran"].Rows[I]["Out2"] = out2_temp;
                        }
                        ds.Tables["Tran"].Rows[I]["In1Mannual"] = mloss;
                        ds.Tables["Tran"].Rows[I]["In2Mannual"] = munderstay;
                        // Quotes are put back for SQL, while a bare null stays unquoted.
                        up_In1 = up_In1.Replace("'", "");
                        if (up_In1 != "null")
                        {
                            up_In1 = "'" + up_In1 + "'";
                        }
                        up_Out1 = up_Out1.Replace("'", "");
                        if (up_Out1 != "null")
                        {
                            up_Out1 = "'" + up_Out1 + "'";
                        }
                        up_In2 = up_In2.Replace("'", "");
                        if (up_In2 != "null")
                        {
                            up_In2 = "'" + up_In2 + "'";
                        }
                        up_Out2 = up_Out2.Replace("'", "");
                        if (up_Out2 != "null")
                        {
                            up_Out2 = "'" + up_Out2 + "'";
                        }
                        in1_temp = in1_temp.Replace("'", "");
                        if (in1_temp != "null")
                        {
                            in1_temp = "'" + in1_temp + "'";
                        }
                        out2_temp = out2_temp.Replace("'", "");
                        if (out2_temp != "null")
                        {
                            out2_temp = "'" + out2_temp + "'";
                        }
                        // Counts a day with a real In toward the week-off rule above; the text
                        // null is too short to pass.
                        if (in1_temp.Length > 6)
                        {
                            Database.wocount++;
                        }
                        // The lunch texts are reformatted with
                        // Database.dateformatwithtimesqlinsert for the UPDATE.
                        lunchStartText = lunchStartText.Replace("'", "");
                        parsedTime = DateTime.Parse(lunchStartText);
                        lunchStartText = parsedTime.ToString(Database.dateformatwithtimesqlinsert);
                        if (sLunchEnd != "null")
                        {
                            sLunchEnd = sLunchEnd.Replace("'", "");
                            parsedTime = DateTime.Parse(sLunchEnd);
                            sLunchEnd = parsedTime.ToString(Database.dateformatwithtimesqlinsert);
                        }

                        try
                        {
                            double lateBase = 0;
                            double earlyBase = 0;
                            // Reads the policy's deduction slabs: four late limits with a percent
                            // each, and four early-going limits with a percent each. chkativelate
                            // and chkActiveEralygoing switch the rules on for OFF days and default
                            // to 0 when they cannot be read.
                            DataTable dtSlabs = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select chkativelate,chkActiveEralygoing,txtLate1,txtLate2,txtLate3,txtLate4,cboLateded1,cboLateded2,cboLateded3,cboLateded4,txtEalry1,txtEalry2,txtEalry3,txtEalry4,cboEarlyded1,cboEarlyded2,cboEarlyded3,cboEarlyded4 from Mst_EmpOfficeTime Where OTimePoliceId=" + dt.Rows[0]["OTimePoliceID"].ToString());
                            int chkativelate = 0;
                            try
                            {
                                chkativelate = int.Parse(dtSlabs.Rows[0]["chkativelate"].ToString());
                            }
                            catch (Exception)
                            {
                                chkativelate = 0;
                            }

                            int chkActiveEralygoing = 0;
                            try
                            {
                                chkActiveEralygoing = int.Parse(dtSlabs.Rows[0]["chkActiveEralygoing"].ToString());
                            }
                            catch (Exception)
                            {
                                chkActiveEralygoing = 0;
                            }
                            // Late slabs apply when there is lateness on a working day, or on an
                            // OFF day with the late switch on. Early slabs apply when there is
                            // early departure on a working day, with the switch on for an OFF day,
                            // or when the day is fully present.
                            int chk_late = 0;
                            if (late_arr > 0 && shiftAttended != "OFF")
                            {
                                chk_late = 1;
                                lateBase = 1;
                            }
                            else if (chkativelate == 1 && shiftAttended == "OFF")
                            {
                                chk_late = 1;
                                lateBase = 1;
                            }
                            else
                            {
                                chk_late = 0;
                                lateBase = mpre;
                            }
                            if (early_dept > 0 && shiftAttended != "OFF")
                            {
                                earlyBase = 1;
                            }
                            else if (chkActiveEralygoing == 1 && shiftAttended == "OFF")
                            {
                                earlyBase = 1;
                            }
                            else
                            {
                                earlyBase = mpre;
                            }

                            if (dt.Rows.Count > 0 && chk_late == 1)
                            {
                                try
                                {
                                    long liDeduct1 = 0;
                                    long liDeduct2 = 0;
                                    long liDeduct3 = 0;
                                    long liDeduct4 = 0;
                                    TimeSpan lsetting1 = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate1"].ToString());
                                    TimeSpan lsetting2 = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate2"].ToString());
                                    TimeSpan lsetting3 = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate3"].ToString());
                                    TimeSpan lsetting4 = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate4"].ToString());
                                    liDeduct1 = (long)lsetting1.Hours * 60 + (long)lsetting1.Minutes;
                                    liDeduct2 = (long)lsetting2.Hours * 60 + (long)lsetting2.Minutes;
                                    liDeduct3 = (long)lsetting3.Hours * 60 + (long)lsetting3.Minutes;
                                    liDeduct4 = (long)lsetting4.Hours * 60 + (long)lsetting4.Minutes;
                                    // Each slab whose limit the lateness exceeds, and whose
                                    // percent is not zero, sets presence to 100 minus that percent
                                    // read as a decimal fraction: 25 gives ".75", so presence 0.75
                                    // and absence 0.25. The slabs run in order and the last match
                                    // wins; only the fourth also checks the shift code.
                                    if (late_arr > liDeduct1 && lateBase == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboLateded1"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - int.Parse(dtSlabs.Rows[0]["cboLateded1"].ToString().Trim());
                                            mpre = double.Parse("." + presentPercent.ToString());
                                            mabs = 1 - mpre;
                                            Status = "P/LT";
                                            remark = "Due to late Arrival";
                                        }
                                    }
                                    if (late_arr > liDeduct2 && lateBase == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboLateded2"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - int.Parse(dtSlabs.Rows[0]["cboLateded2"].ToString().Trim());
                                            mpre = double.Parse("." + presentPercent.ToString());
                                            mabs = 1 - mpre;
                                            Status = "P/LT";
                                            remark = "Due to late Arrival";
                                        }
                                    }
                                    if (late_arr > liDeduct3 && lateBase == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboLateded3"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - int.Parse(dtSlabs.Rows[0]["cboLateded3"].ToString().Trim());
                                            mpre = double.Parse("." + presentPercent.ToString());
                                            mabs = 1 - mpre;
                                            Status = "P/LT";
                                            remark = "Due to late Arrival";
                                        }
                                    }
                                    if (late_arr > liDeduct4 && lateBase == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboLateded4"].ToString().Trim()) > 0 && shiftAttended != "OFF" && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - int.Parse(dtSlabs.Rows[0]["cboLateded4"].ToString().Trim());
                                            mpre = double.Parse("." + presentPercent.ToString());
                                            mabs = 1 - mpre;
                                            Status = "P/LT";
                                            remark = "Due to late Arrival";
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }

                            if (dt.Rows.Count > 0 && earlyBase == 1)
                            {
                                try
                                {
                                    long eldeduct1 = 0;
                                    long eldeduct2 = 0;
                                    long eldeduct3 = 0;
                                    long eldeduct4 = 0;
                                    TimeSpan elsetting1 = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry1"].ToString());
                                    TimeSpan elsetting2 = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry2"].ToString());
                                    TimeSpan elsetting3 = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry3"].ToString());
                                    TimeSpan elsetting4 = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry4"].ToString());
                                    eldeduct1 = (long)elsetting1.Hours * 60 + (long)elsetting1.Minutes;
                                    eldeduct2 = (long)elsetting2.Hours * 60 + (long)elsetting2.Minutes;
                                    eldeduct3 = (long)elsetting3.Hours * 60 + (long)elsetting3.Minutes;
                                    eldeduct4 = (long)elsetting4.Hours * 60 + (long)elsetting4.Minutes;
                                    // Early-going slabs work the same way and run after the late
                                    // ones, so a matching early slab replaces a late result.
                                    if (early_dept > eldeduct1 && earlyBase == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboEarlyded1"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - int.Parse(dtSlabs.Rows[0]["cboEarlyded1"].ToString().Trim());
                                            mpre = double.Parse("." + presentPercent.ToString());
                                            mabs = 1 - mpre;
                                            Status = "P/EG";
                                            remark = "Due to Early Going";
                                        }
                                    }
                                    if (early_dept > eldeduct2 && earlyBase == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboEarlyded2"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - int.Parse(dtSlabs.Rows[0]["cboEarlyded2"].ToString().Trim());
                                            mpre = double.Parse("." + presentPercent.ToString());
                                            mabs = 1 - mpre;
                                            Status = "P/EG";
                                            remark = "Due to Early Going";
                                        }
                                    }
                                    if (early_dept > eldeduct3 && earlyBase == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboEarlyded3"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - int.Parse(dtSlabs.Rows[0]["cboEarlyded3"].ToString().Trim());
                                            mpre = double.Parse("." + presentPercent.ToString());
                                            mabs = 1 - mpre;
                                            Status = "P/EG";
                                            remark = "Due to Early Going";
                                        }
                                    }
                                    if (early_dept > eldeduct4 && earlyBase == 1)
                                    {
                                        if (int.Parse(dtSlabs.Rows[0]["cboEarlyded4"].ToString().Trim()) > 0 && !isHoliday)
                                        {
                                            int presentPercent = 100;
                                            presentPercent = presentPercent - int.Parse(dtSlabs.Rows[0]["cboEarlyded4"].ToString().Trim());
                                            mpre = double.Parse("." + presentPercent.ToString());
                                            mabs = 1 - mpre;
                                            Status = "P/EG";
                                            remark = "Due to Early Going";
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // Writes the slab result back to the row before the UPDATE is built
                            // from it.
                            ds.Tables["Tran"].Rows[I]["Status"] = Status;
                            ds.Tables["Tran"].Rows[I]["AbsentValue"] = mabs;
                            ds.Tables["Tran"].Rows[I]["PresentValue"] = mpre;
                            ds.Tables["Tran"].Rows[I]["Remark"] = remark;
                        }
                        catch (Exception)
                        {
                        }
                        // Presence is cleared on a week off.
                        if (mpre > 0 && wk_off > 0)
                        {
                            mpre = 0;
                        }

                        // Builds the day's UPDATE from the in-memory row and the quoted, or bare
                        // null, time values.
                        string dayUpdate = "   Update Tran_Attendance Set  LeaveCode= '" + leave_Code + "', in_temp ='" + inTemp + "',out_temp ='" + outTemp + "' , ShiftStartTime = '" + sShiftStart + "', ShiftEndTime='" + sShiftEnd + "',LunchStartTime='" + lunchStartText + "', LunchEndTime='" + sLunchEnd + "', HoursWorked=" + ds.Tables["Tran"].Rows[I]["HoursWorked"] + ",ExcLunchHours=" + ds.Tables["Tran"].Rows[I]["ExcLunchHours"] + ",OtDuration=" + ds.Tables["Tran"].Rows[I]["OtDuration"] + ", OsDuration=" + ds.Tables["Tran"].Rows[I]["OsDuration"] + ",OtAmount=" + ds.Tables["Tran"].Rows[I]["OtAmount"] + ", EarlyArrival=" + ds.Tables["Tran"].Rows[I]["EarlyArrival"] + ",EarlyDeparture=" + ds.Tables["Tran"].Rows[I]["EarlyDeparture"] + ",LateArrival=" + ds.Tables["Tran"].Rows[I]["LateArrival"] + ", LunchEarlyDeparture=" + ds.Tables["Tran"].Rows[I]["LunchEarlyDeparture"] + ", LunchLateArrival=" + lunch_late + ",TotalLossHrs=" + ds.Tables["Tran"].Rows[I]["TotalLossHrs"] + ",Status='" + ds.Tables["Tran"].Rows[I]["Status"] + "',ShiftAttended='" + ds.Tables["Tran"].Rows[I]["ShiftAttended"] + "',In1=" + in1_temp + ",In2=" + up_In2 + ",out1=" + up_Out1 + ",Out2=" + out2_temp + ",In1Mannual='" + ds.Tables["Tran"].Rows[I]["In1Mannual"] + "',In2Mannual='" + ds.Tables["Tran"].Rows[I]["In2Mannual"] + "',Out1Mannual='" + ds.Tables["Tran"].Rows[I]["Out1Mannual"] + "',Out2Mannual='" + ds.Tables["Tran"].Rows[I]["Out2Mannual"] + "', leaveamount=" + ds.Tables["Tran"].Rows[I]["leaveamount"] + ", LeaveValue=" + ds.Tables["Tran"].Rows[I]["LeaveValue"] + ",PresentValue=" + ds.Tables["Tran"].Rows[I]["PresentValue"] + ",AbsentValue=" + ds.Tables["Tran"].Rows[I]["AbsentValue"] + ",Holiday_Value=" + ds.Tables["Tran"].Rows[I]["Holiday_Value"] + ",Wo_Value=" + ds.Tables["Tran"].Rows[I]["Wo_Value"] + ",OutWorkDuration=" + ds.Tables["Tran"].Rows[I]["OutWorkDuration"] + ",Remark='" + ds.Tables["Tran"].Rows[I]["Remark"] + "',allpunchs='" + allPunches + "' where RowId=" + ds.Tables["Tran"].Rows[I]["RowId"];
                        // Restores the caller's shift table for the next day.
                        dtShift = originalShifts;
                        updateBatch = updateBatch + "  " + dayUpdate;
                    }
                    // The UPDATEs for all days reach the database together, on the _WF_APPLICATION
                    // connection, after the loop. An exception during the loop lands in the outer
                    // catch before this point, so no day summary is written, though punch and
                    // break columns updated along the way stay.
                    if (updateBatch.Length > 4)
                    {
                        Database.ExecuteText(Database._WF_APPLICATION, updateBatch);
                    }
                    // Cleared after use.
                    updateBatch = "";
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
