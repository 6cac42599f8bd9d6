/*
 * Recalculates one employee's daily Tran_Attendance rows over a date range from the raw punches in
 * Tran_MachineRawPunch, the shift in mst_shift, the office-time policy, and the holiday and leave
 * tables. For each row, in date order, it picks the shift and widens it into punch windows. It
 * then fills Punch1–Punch16, computes present minutes by WorkHrCalc, and sets status, late, early,
 * overtime, week-off, holiday and leave values on the in-memory row. Many steps also write
 * Tran_Attendance directly; the row itself is saved per row for devicemodel 1, otherwise by one
 * adapter Update at the end. Database.wocount, the Tab row and the shift-window variables carry
 * state between rows, and an exception that escapes the local catch blocks ends the run silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using Microsoft.VisualBasic;
using TelreVo;
using Zaltezo._7;

namespace RaltaTor
{
    public static partial class AttendanceProcess_Access
    {
        /// <summary>
        /// Takes the employee id (a double, pasted into SQL), the first and last office dates, the
        /// OLE DB connection string and the table of shifts to choose from, and returns nothing:
        /// every result goes into Tran_Attendance. Inside the loop the dtShift parameter is
        /// repointed at one-shift query results, and it is pointed back at originalShifts at the
        /// end of each row. The caller's table is only read through Select, never written.
        /// </summary>
        public static void CalculateAttendance(double eEmpId, DateTime mNDate, DateTime MxDate, string con, DataTable dtShift)
        {
            // Kept so each row can go back to the caller's shift table after auto-shift or OFF
            // handling has pointed dtShift at a one-shift query result.
            DataTable originalShifts = dtShift;
            DataTable Tab;
            DateTime rDate = DateTime.Today;
            DataTable dtTran;
            DateTime sTime = default(DateTime);
            DateTime eTime = default(DateTime);
            DateTime b1sTime = default(DateTime);
            DateTime b1eTime = default(DateTime);
            DateTime b2sTime = default(DateTime);
            DateTime b2eTime = default(DateTime);
            // Times travel as text through most of the method. The literal text "null" marks a
            // missing value and is later concatenated into SQL unquoted, while real values are
            // wrapped in single quotes only near the end of each row.
            string intime1 = "null";
            string outtime1 = "null";
            string finalOutTime = "null";
            string schInTime = "null";
            string schOutTime = "null";
            string lunchStart = "null";
            string lunchEnd = "null";
            // The four manual-entry flags are only ever set to "N" in this method, and every
            // processed row is written back with those values.
            string in1Manual = "N";
            string in2Manual = "N";
            string out1Manual = "N";
            string out2Manual = "N";
            // Day status codes set below: A absent, P present, P/2 and HLF half day, WO week off,
            // POW worked on a week off, HLD holiday, POH worked on a holiday, a leave code, and
            // the -LT / -EG variants from the late and early slabs. A leave-type suffix may be
            // appended at the end.
            string Status = "A";
            // Minutes worked for the day. How it is filled depends on WorkHrCalc: 1 sums punch
            // pairs, 2 is gross in to out, 3 is in to out less a lunch deduction.
            long presentTime = 0;
            string punchRemark = "";
            long excLunchHours = 0;
            long otDuration = 0;
            long osDuration = 0;
            double otAmount = 0;
            long earlyarrivalTime = 0;
            long earlyDeptTime = 0;
            long lateArrival = 0;
            // Set to 1 when the single-punch rule decides the day. devicemodel 4 then clears late
            // arrival, and the flag goes back to 0 after each row.
            int singlePunchFlag = 0;
            long lunchEarlyDeparture = 0;
            long lunchLateArrival = 0;
            double totalLoss = 0;
            double calcPresentTime = 0;
            double leaveValue = 0;
            // Compared with the clamped and worked minutes near the end of each row; this method
            // itself only ever sets it to 0.
            double thresholdMinutes = 0;
            double PresentValue = 0;
            double AbsentValue = 0;
            double holidayValue = 0;
            // 1 marks the day as a week off. Besides the status, it decides whether overtime is
            // booked to OT1, OT2 or OT3.
            int woValue = 0;
            int outWorkDuration = 0;
            string shiftAttended = "";
            bool isHoliday = false;
            long shiftDuration = 0;
            long outDiff = 0;
            string leaveRemark = "";
            string timeText = "";
            string shiftTimeText = "";
            string remark = "";
            string allpunchs = "";
            // Holds the shift's Earlyignore flag. "1" moves an in punch that is earlier than the
            // scheduled start up to the start itself.
            string earlyIgnore = "";
            // DuplidatePunchMin text (hours.minutes) used by the devicemodel 4 rewrite of the
            // punch columns.
            string duplicateMin = "";
            // Body temperatures from the first and last punches that carry one, as text with a C
            // or F unit.
            string inTemp = "";
            string outTemp = "";
            // Only a starting value: each row overwrites rDate with its own DateOffice before it
            // is used.
            rDate = mNDate;
            // Rows of the chosen shift, and every shift time below is read from drr[0]. drr keeps
            // the previous row's value when a lookup below is skipped.
            DataRow[] drr = null;
            // Loads the employee joined to the office-time policy (b) and the assigned shift (s1).
            // Only active employees match, so an inactive or unknown id gives no rows. The first
            // Tab.Rows[0] access then throws into the outer catch, which ends the call with
            // nothing recalculated. The text is kept in the class's static query field.
            query = "select b.LateArrival,b.EarlyDept,b.Showforlate,b.Showforealry , EnableShowLunchAsOt, a.EmailAddress,a.empid,a.empname,b.LateSettingEnable,twoshiftinaday,s1.absentonsinglePunch,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.phoneno,a.CompanyId,a.DeptId, s1.shifttype as checkshift, a.DesigId,a.BranchId,a.OTimePoliceId, b.maxotsetting,b.Maxotintmonth,IgnoreOTSetting,WorkHrCalc, Maxotintmonth,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,s1.MaxEarlyComming2,s1.MaxLateGoing2,s1.MinPresentForWO,AWAasAAA,HLAasAAA,otformula,b.OfficeTimePolicyName,s1.lunchdeduct from Mst_Employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.EmpId =" + eEmpId;
            // Catches any failure of the whole run and drops it, so callers get no sign that rows
            // were left unprocessed.
            try
            {
                // Date and minute format for the Punch1–Punch16 texts and the In1/Out2 values. For
                // example, a punch at 9:05 is written as its date followed by 09:05.
                string dateFormat = "yyyy-MM-dd";
                string dateFormat2 = "yyyy-MM-dd";
                string dateTimeFormat = dateFormat2 + " HH:mm";
                // Tab.Rows[0] is used throughout as the employee's settings. Some of its columns
                // (lunchdeduct) are overwritten in memory further down, and those changes stay for
                // later rows.
                Tab = GetDataTable(query, con);

                // One connection is shared by the adapter that loads and saves the attendance rows
                // and by the per-row UPDATE of devicemodel 1. The finally at the bottom disposes
                // it.
                OleDbConnection Conn = new OleDbConnection(con);
                try
                {
                    string tranQuery = "";
                    // devicemodel 4 compares the dates as formatted text. It also requires
                    // dateoffice to fall in mNDate's year and in both mNDate's and MxDate's month,
                    // so a range that spans two months returns no rows.
                    if (Zaltezo._7.Program.devicemodel == 4)
                    {
                        tranQuery = "select distinct Ot1,OT2,OT3,LEAVETYPE2,ShiftType,in_temp,out_temp,FLAG,MOtDuration,ReasonCode,OTHalfProcess,VOUCHER_NO,mGatePass,DateOffice,LeaveCode,allpunchs,LeaveValue,OutWorkDuration,Holiday_Value,Out2Mannual,Out1Mannual,In2Mannual,In1Mannual,TotalLossHrs,LunchLateArrival,LunchEarlyDeparture,OtAmount,OsDuration,ExcLunchHours,LunchEndTime,LunchStartTime,ShiftEndTime,ShiftStartTime,RowId,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival,EarlyDeparture,LateArrival,status,Remark,Reason from  Tran_Attendance where empid =" + Tab.Rows[0]["EmpId"].ToString() + "  and    (format(dateoffice,'" + Database.dateformat + "'))  between   (Format ('" + mNDate.ToString(Database.dateformat) + "', '" + Database.dateformat + "'))  and  (Format ('" + MxDate.ToString(Database.dateformat) + "', '" + Database.dateformat + "'))      and  year(dateoffice)=" + mNDate.Year + "     and      month(dateoffice)=" + mNDate.Month + "     and month( dateoffice)=" + MxDate.Month + "      order by dateoffice";
                    }
                    else if (Zaltezo._7.Program.devicemodel == 2)
                    {
                        // devicemodel 2 compares real dates through cdate. It keeps a day only if
                        // the card has a raw punch on it, or the row is already OFF, a holiday, a
                        // week off or leave, so unpunched working days are left as stored. The
                        // same year and month limits as devicemodel 4 apply.
                        tranQuery = "select distinct Ot1,OT2,OT3, LEAVETYPE2,ShiftType,in_temp,out_temp,FLAG,MOtDuration,ReasonCode,OTHalfProcess,VOUCHER_NO, mGatePass,DateOffice,LeaveCode,allpunchs,LeaveValue,OutWorkDuration,Holiday_Value,Out2Mannual,Out1Mannual,In2Mannual,In1Mannual,TotalLossHrs,LunchLateArrival,LunchEarlyDeparture,OtAmount,OsDuration,ExcLunchHours,LunchEndTime,LunchStartTime,ShiftEndTime,ShiftStartTime,RowId,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival,EarlyDeparture,LateArrival,status,a.Remark,Reason from Tran_Attendance a  where a.empid =" + Tab.Rows[0]["EmpId"].ToString() + "  and    cdate(format(dateoffice,'" + Database.dateformat + "'))  between   cdate(Format ('" + mNDate.ToString(Database.dateformat) + "', '" + Database.dateformat + "'))  and  cdate(Format ('" + MxDate.ToString(Database.dateformat) + "', '" + Database.dateformat + "'))      and  year(dateoffice)=" + mNDate.Year + "    and  (exists (select b.cardno from tran_machinerawpunch b where (format(a.dateoffice,'" + Database.dateformat + "'))=(format(b.punchdatetime,'" + Database.dateformat + "')) and b.cardno = '" + Tab.Rows[0]["cardno"].ToString() + "') or (shift='OFF'    or HOLIDAY_VALUE>0   or  WO_VALUE>0    or  LeaveValue>0))  and      month(a.dateoffice)=" + mNDate.Month + "     and month( a.dateoffice)=" + MxDate.Month + "   order by dateoffice";
                    }
                    else
                    {
                        // Every other model selects by DateSerial bounds at midnight. Both end
                        // dates are included and the range may span any months.
                        string dateRange = "   dateoffice Between  DateSerial(" + mNDate.Year + ", " + mNDate.Month + ", " + mNDate.Day + ") + TimeSerial(0,0, 0)  and DateSerial(" + MxDate.Year + ", " + MxDate.Month + ", " + MxDate.Day + ") +TimeSerial(0,0, 0)";

                        tranQuery = "select distinct  Ot1,OT2,OT3, LEAVETYPE2,ShiftType,in_temp,out_temp,FLAG,MOtDuration,ReasonCode,OTHalfProcess,VOUCHER_NO,mGatePass,DateOffice,LeaveCode,allpunchs,LeaveValue,OutWorkDuration,Holiday_Value,Out2Mannual,Out1Mannual,In2Mannual,In1Mannual,TotalLossHrs,LunchLateArrival,LunchEarlyDeparture,OtAmount,OsDuration,ExcLunchHours,LunchEndTime,LunchStartTime,ShiftEndTime,ShiftStartTime,RowId,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival,EarlyDeparture,LateArrival,status,Remark,Reason from  Tran_Attendance where empid =" + Tab.Rows[0]["EmpId"].ToString() + "  and  " + dateRange + "         order by dateoffice";
                    }

                    // The adapter and its DataSet are kept because, for every model but 1, the
                    // same adapter writes the edited rows back at the end.
                    OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(tranQuery, Conn);
                    DataSet myDataSet = new DataSet();
                    myDataAdapter.Fill(myDataSet, "Tran");
                    dtTran = myDataSet.Tables["Tran"];

                    // Rows arrive ordered by dateoffice. The order matters because a row reads the
                    // previous row's out2, and Database.wocount counts punched days up to the next
                    // OFF day.
                    for (int i = 0; i <= dtTran.Rows.Count - 1; i++)
                    {
                        // Resets the per-row results. sTime, eTime, the break times, drr and
                        // leaveRemark are not reset here, so they carry over when a later step
                        // does not set them.
                        intime1 = "null";
                        outtime1 = "null";
                        finalOutTime = "null";
                        schInTime = "null";
                        schOutTime = "null";
                        lunchStart = "null";
                        lunchEnd = "null";
                        inTemp = "";
                        outTemp = "";
                        in1Manual = "N";
                        in2Manual = "N";
                        out1Manual = "N";
                        out2Manual = "N";
                        allpunchs = "";
                        Status = "A";
                        excLunchHours = 0;
                        otDuration = 0;
                        osDuration = 0;
                        earlyIgnore = "";
                        otAmount = 0;
                        calcPresentTime = 0;
                        earlyarrivalTime = 0;
                        earlyDeptTime = 0;
                        lateArrival = 0;
                        lunchEarlyDeparture = 0;
                        lunchLateArrival = 0;
                        totalLoss = 0;
                        leaveValue = 0;
                        PresentValue = 0;
                        AbsentValue = 0;
                        holidayValue = 0;
                        isHoliday = false;
                        woValue = 0;
                        outWorkDuration = 0;
                        shiftDuration = 0;
                        outDiff = 0;
                        presentTime = 0;
                        timeText = "";
                        shiftTimeText = "";
                        remark = "";
                        // Holds each SQL statement built for AccessDataBase.InsertData; it is
                        // reused for every direct update of this row.
                        string tie = "";
                        if (dtTran.Rows.Count > 0)
                        {
                            // ShiftAttended wins over Shift. A ShiftAttended made only of spaces
                            // falls back to Shift. A database NULL does not: it becomes "" and no
                            // fallback is made.
                            shiftAttended = dtTran.Rows[i]["ShiftAttended"].ToString();
                            if (dtTran.Rows[i]["ShiftAttended"] != DBNull.Value)
                            {
                                if (dtTran.Rows[i]["ShiftAttended"].ToString().Trim().Equals(""))
                                {
                                    shiftAttended = dtTran.Rows[i]["Shift"].ToString();
                                }
                            }
                            shiftAttended = shiftAttended.Trim();
                        }

                        // DateOffice is parsed with the current culture, and rDate then drives
                        // every per-day query and window below.
                        rDate = DateTime.Parse(dtTran.Rows[i]["DateOffice"].ToString());

                        // OFF, IGN and WO rows borrow the first row of the shift table so there
                        // are still times to build windows from. OFF rows are refined below by the
                        // first punch.
                        if (shiftAttended == "OFF" || shiftAttended == "IGN" || shiftAttended == "WO")
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                drr = dtShift.Select("Shiftcode='" + dtShift.Rows[0]["Shiftcode"].ToString() + "'");
                            }
                        }
                        else
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                try
                                {
                                    // Restores the caller's table before the lookup, in case the
                                    // previous row replaced it.
                                    dtShift = originalShifts;
                                    drr = dtShift.Select("Shiftcode='" + shiftAttended + "'");
                                    // When no shift has this code, drr is already the empty Select
                                    // result when drr[0] throws into the empty catch. Unless the
                                    // auto-shift step below picks a shift, the unguarded drr[0]
                                    // read further down then escapes to the outer catch and ends
                                    // the whole run.
                                    shiftAttended = drr[0]["Shiftcode"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // First punch of the day in minutes after midnight; it stays 0 when no
                        // punch is found.
                        int firstPunchMinutes = 0;
                        DateTime prevDay;
                        prevDay = rDate;
                        prevDay = prevDay.AddDays(-1.0);
                        string prevOut2 = "";
                        string prevOutFilter = "";
                        //Get the Out of Previous Day Start 
                        try
                        {
                            // From the third row on, the previous row's out2 is used as this loop
                            // has already recalculated it. The previous row is the previous day
                            // only when no date is skipped. For rows 0 and 1, the stored out2 of
                            // the calendar day before is read instead.
                            if (i > 1)
                            {
                                prevOut2 = dtTran.Rows[i - 1]["out2"].ToString();
                            }
                            else
                            {
                                string prevDayDate = " DateSerial(" + prevDay.Year + ", " + prevDay.Month + ", " + prevDay.Day + ") ";

                                // Reads through AccessDataBase.GetDataTable, not through the con
                                // string passed in.
                                string prevOutQuery = "select out2 from Tran_Attendance where empid = " + Tab.Rows[0]["empid"].ToString() + " and  DateOFFICE = " + prevDayDate;
                                DataTable dtPrevOut = Zaltezo._7.AccessDataBase.GetDataTable(prevOutQuery);
                                if (dtPrevOut.Rows.Count > 0)
                                {
                                    prevOut2 = dtPrevOut.Rows[0]["Out2"].ToString();
                                }
                            }
                            // A length over 5 passes only a real date-time text, so an empty out2
                            // adds no filter.
                            if (prevOut2.Length > 5)
                            {
                                // Turns the previous out into an extra filter that keeps only
                                // punches after it, to the end of that minute. Example: a previous
                                // out at 06:10 gives punchdatetime after 06:10:59 that day. A
                                // punch already used as the previous day's out is therefore not
                                // taken again as today's.
                                string afterPrevOut = "and  punchdatetime  >  DateSerial(" + DateTime.Parse(prevOut2).Year + ", " + DateTime.Parse(prevOut2).Month + ", " + DateTime.Parse(prevOut2).Day + ") + TimeSerial(" + DateTime.Parse(prevOut2).Hour + "," + DateTime.Parse(prevOut2).Minute + "," + 59 + ") ";
                                prevOut2 = afterPrevOut;
                                prevOutFilter = prevOut2;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        //Get the Out of Previous Day End 

                        if (Tab.Rows[0]["IsAutoShift"].ToString().Trim() == "True" || shiftAttended.Trim() == "OFF")
                        {
                            // First punch between 01:01 and 23:59:59 of the day, after the
                            // previous out when known. Punches before 01:01 take no part in the
                            // choice.
                            DataTable dtFirstPunch = GetDataTable("select   format(punchdatetime,'HH:mm')   as intime from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "' and   punchdatetime Between  DateSerial(" + rDate.Year + ", " + rDate.Month + ", " + rDate.Day + ") + TimeSerial(1, 1, 0)  and DateSerial(" + rDate.Year + ", " + rDate.Month + ", " + rDate.Day + ") +TimeSerial(23, 59, 59)   " + prevOutFilter + "  order by punchdatetime ", con);

                            // Runs the identical query once more when the first run returns no
                            // rows.
                            if (dtFirstPunch.Rows.Count == 0)
                            {
                                dtFirstPunch = GetDataTable("select   format(punchdatetime,'HH:mm')   as intime from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "' and   punchdatetime Between  DateSerial(" + rDate.Year + ", " + rDate.Month + ", " + rDate.Day + ") + TimeSerial(1, 1, 0)  and DateSerial(" + rDate.Year + ", " + rDate.Month + ", " + rDate.Day + ") +TimeSerial(23, 59, 59)   " + prevOutFilter + "  order by punchdatetime ", con);
                            }

                            if (dtFirstPunch.Rows.Count > 0)
                            {
                                // Converts the HH:mm text to minutes after midnight; for example,
                                // 08:47 gives 8*60+47 = 527.
                                TimeSpan punchTime = TimeSpan.Parse(dtFirstPunch.Rows[0]["intime"].ToString());
                                int hourMinutes = (punchTime.Hours * 60);
                                punchTime = TimeSpan.Parse(dtFirstPunch.Rows[0]["intime"].ToString());

                                firstPunchMinutes = hourMinutes + (punchTime.Minutes);
                            }

                            DataTable shiftList;
                            if (Tab.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                            {
                                // Auto_Shifts is pasted straight into IN(...), so it has to be a
                                // comma-separated list of ShiftId values.
                                shiftList = GetDataTable("Select * from  Mst_shift Where ShiftId in(" + Tab.Rows[0]["Auto_Shifts"].ToString() + ")", con);
                            }
                            else
                            {
                                // OFF rows of fixed-shift employees choose among the employee's
                                // own shift alone.
                                shiftList = GetDataTable("Select * from  Mst_shift Where ShiftId in(" + Tab.Rows[0]["shiftid"].ToString() + ")", con);
                            }

                            // ruleArray[u] is the start minute of shiftList row u, in query order;
                            // a start of 09:30 gives 570. Array.IndexOf later maps a chosen minute
                            // back to its row, so of two shifts with the same start the first one
                            // listed is taken.
                            int[] ruleArray = new int[shiftList.Rows.Count];

                            for (int u = 0; u <= shiftList.Rows.Count - 1; u++)
                            {
                                string startTime = TelreVo.CommonFunctions.FmtTime(shiftList.Rows[u]["StartTime"].ToString());

                                ruleArray[u] = ((TimeSpan.Parse(startTime).Hours * 60) + (TimeSpan.Parse(startTime).Minutes));
                            }

                            intime1 = "null";
                            outtime1 = "null";
                            try
                            {
                                if (shiftAttended.Trim() == "OFF")
                                {
                                    int closest = 0;
                                    // The pick is ClosestTo's answer from ruleArray for the first
                                    // punch. If that start lies more than 240 minutes after the
                                    // punch, the pick is redone for 1390 (23:10). A day with no
                                    // punch counts here with minute 0.
                                    closest = ClosestTo(ruleArray, firstPunchMinutes);

                                    if ((closest - firstPunchMinutes) > 240)
                                    {
                                        closest = ClosestTo(ruleArray, (1440 - 50));
                                    }

                                    // Index of the chosen start in ruleArray, which is also its
                                    // row in shiftList.
                                    int nearestIndex = Array.IndexOf(ruleArray, closest);
                                    string nearestShift = shiftList.Rows[nearestIndex]["ShiftCode"].ToString();
                                    // For OFF rows, dtShift and drr become the chosen shift's row
                                    // while shiftAttended stays OFF, so the day is still handled
                                    // as a week off below.
                                    dtShift = GetDataTable("select * from mst_shift where Shiftcode ='" + nearestShift.Trim() + "'", con);
                                    drr = dtShift.Select("Shiftcode='" + nearestShift + "'");
                                }
                                else
                                {
                                    // The same choice for auto-shift days. Here shiftAttended
                                    // becomes the chosen code, which is the value later saved in
                                    // ShiftAttended.
                                    try
                                    {
                                        int closest = 0;
                                        closest = ClosestTo(ruleArray, firstPunchMinutes);
                                        if ((closest - firstPunchMinutes) > 240)
                                        {
                                            closest = ClosestTo(ruleArray, (1440 - 50));
                                        }
                                        int nearestIndex = Array.IndexOf(ruleArray, closest);
                                        string nearestShift = shiftList.Rows[nearestIndex]["ShiftCode"].ToString();

                                        dtShift = GetDataTable("select * from mst_shift where Shiftcode ='" + nearestShift + "'", con);

                                        shiftAttended = nearestShift.Trim();
                                        drr = dtShift.Select("Shiftcode='" + nearestShift + "'");
                                    }
                                    catch (Exception)
                                    {
                                        // If the choice throws (for instance an IndexOf result of
                                        // -1 makes the row lookup fail), the row's own shift code
                                        // is used instead.
                                        dtShift = GetDataTable("select * from mst_shift where Shiftcode ='" + shiftAttended + "'", con);

                                        drr = dtShift.Select("Shiftcode='" + shiftAttended + "'");
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // WorkHrCalc, DuplidatePunchMin and lunchdeduct of the chosen shift.
                        // Auto-shift employees read all three from here; others read only
                        // lunchdeduct from here and the rest from Tab.
                        DataTable dtShiftSettings = null;
                        if (dtShift.Rows.Count > 0)
                        {
                            try
                            {
                                // A missing Earlyignore column leaves earlyIgnore empty, which
                                // disables the early-in clamp.
                                earlyIgnore = drr[0]["Earlyignore"].ToString();
                            }
                            catch (Exception)
                            {
                            }
                            // A shift whose own code is OFF takes its settings from the shift with
                            // the lowest Shiftid.
                            if (drr[0]["shiftcode"].ToString() == "OFF")
                            {
                                try
                                {
                                    dtShiftSettings = Zaltezo._7.AccessDataBase.GetDataTable("select  top 1 WorkHrCalc,DuplidatePunchMin,lunchdeduct  from    mst_shift  order by  Shiftid");
                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                            {
                                try
                                {
                                    dtShiftSettings = Zaltezo._7.AccessDataBase.GetDataTable("select  WorkHrCalc,DuplidatePunchMin,lunchdeduct  from    mst_shift  where  ShiftCode='" + drr[0]["shiftcode"].ToString() + "'");
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // The code reads FmtTime's text as hours in its first two characters
                            // and minutes in characters four and five, as the Substring calls
                            // below show. schInTime becomes the scheduled start on this row's
                            // date.
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["StartTime"].ToString());
                            shiftTimeText = rDate.Date.ToString(Database.dateformat) + " " + timeText.ToString();
                            sTime = DateTime.Parse(shiftTimeText);
                            schInTime = shiftTimeText;
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["MaxEarlyComming"].ToString());
                            // The punch window opens MaxEarlyComming before the start: a start of
                            // 09:00 with MaxEarlyComming 02:00 opens it at 07:00.
                            sTime = sTime.AddHours(0.0 - double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            sTime = sTime.AddMinutes(0.0 - double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["EndTime"].ToString());
                            shiftTimeText = rDate.Date.ToString(Database.dateformat) + " " + timeText.ToString();
                            eTime = DateTime.Parse(shiftTimeText);
                            // The stored times are compared as decimals, so a 22.00 start with a
                            // 06.00 end makes the scheduled end fall on the next day.
                            if (decimal.Parse(drr[0]["EndTime"].ToString()) < decimal.Parse(drr[0]["StartTime"].ToString()))
                            {
                                eTime = eTime.AddDays(1.0);
                            }
                            // schOutTime keeps the scheduled end before the late allowance is
                            // added to eTime.
                            schOutTime = eTime.ToString(Database.dateformatwithtime);
                            // The window closes MaxLateGoing after the end; a 18:00 end with 03:00
                            // closes it at 21:00.
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["MaxLateGoing"].ToString());
                            eTime = eTime.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            eTime = eTime.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            // If the closing time still falls before the opening time, it is
                            // pushed one day later.
                            if (eTime < sTime)
                            {
                                eTime = eTime.AddDays(1.0);
                            }

                            // First pass at the lunch times, with next-day rollover. Both are
                            // rebuilt below, and the final lunchStart and lunchEnd hold the
                            // widened window b1sTime to b1eTime.
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["Break1Begun"].ToString());
                            lunchStart = rDate.Date.ToString(Database.dateformat) + " " + timeText.ToString();
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["Break1End"].ToString());
                            lunchEnd = rDate.Date.ToString(Database.dateformat) + " " + timeText.ToString();

                            if (decimal.Parse(drr[0]["Break1End"].ToString()) < decimal.Parse(drr[0]["Break1Begun"].ToString()))
                            {
                                lunchEnd = DateTime.Parse(lunchEnd).AddDays(1.0).ToString(Database.dateformatwithtime);
                            }

                            // Scheduled length in minutes; 09:00 to 18:00 gives 540. otFormula 2
                            // subtracts it from present time.
                            shiftDuration = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, DateTime.Parse(schInTime), DateTime.Parse(schOutTime), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["Break1Begun"].ToString());
                            lunchStart = rDate.Date.ToString(Database.dateformat) + " " + timeText.ToString();

                            // b1sTime opens the lunch window MaxEarlyComming2 before Break1Begun.
                            // A missing column counts as 0.00.
                            b1sTime = DateTime.Parse(lunchStart);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            b1sTime = b1sTime.AddHours(0.0 - double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            b1sTime = b1sTime.AddMinutes(0.0 - double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["Break1End"].ToString());
                            lunchEnd = rDate.Date.ToString(Database.dateformat) + " " + timeText.ToString();
                            // b1eTime closes the lunch window MaxLateGoing2 after Break1End, on
                            // the same date with no day rollover. Break1End 14.00 with 00.15 gives
                            // 14:15.
                            b1eTime = DateTime.Parse(lunchEnd);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            b1eTime = b1eTime.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            b1eTime = b1eTime.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            // b2sTime and b2eTime are built the same way; b2eTime starts from the
                            // widened lunch end rather than from Break2End.
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["Break2Begun"].ToString());
                            lunchStart = rDate.Date.ToString(Database.dateformat) + " " + timeText.ToString();
                            b2sTime = DateTime.Parse(lunchStart);
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            // From here on, lunchStart and lunchEnd hold the widened first-break
                            // window as text. The lunchdeduct step below may replace them with the
                            // actual lunch punches.
                            lunchStart = b1sTime.ToString(Database.dateformatwithtime);
                            lunchEnd = b1eTime.ToString(Database.dateformatwithtime);
                            b2sTime = b2sTime.AddHours(0.0 - double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            b2sTime = b2sTime.AddMinutes(0.0 - double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["Break2End"].ToString());

                            b2eTime = DateTime.Parse(lunchEnd);

                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(drr[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }

                            b2eTime = b2eTime.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            b2eTime = b2eTime.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                        }

                        DataTable dtInOut = null;
                        DataTable dtTemps = null;

                        // Both branches run the same two queries over the shift window sTime to
                        // eTime, limited by the previous-day filter. One gives the earliest and
                        // latest punch and a remark; the other gives every punch that carries a
                        // temperature, in time order.
                        if (Tab.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            string punchWindow = "and  punchdatetime  Between  DateSerial(" + sTime.Year + ", " + sTime.Month + ", " + sTime.Day + ") + TimeSerial(" + sTime.Hour + "," + sTime.Minute + "," + sTime.Second + ")  and  DateSerial(" + eTime.Year + ", " + eTime.Month + ", " + eTime.Day + ") + TimeSerial(" + eTime.Hour + "," + eTime.Minute + "," + eTime.Second + ") " + prevOut2;
                            dtInOut = GetDataTable("select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(remark) as remark  from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "'  " + punchWindow, con);

                            dtTemps = GetDataTable("select temp   from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "'  " + punchWindow + "  and len(temp)>0 order by punchdatetime ", con);
                        }
                        else
                        {
                            string punchWindow = "and  punchdatetime  Between  DateSerial(" + sTime.Year + ", " + sTime.Month + ", " + sTime.Day + ") + TimeSerial(" + sTime.Hour + "," + sTime.Minute + "," + sTime.Second + ")  and  DateSerial(" + eTime.Year + ", " + eTime.Month + ", " + eTime.Day + ") + TimeSerial(" + eTime.Hour + "," + eTime.Minute + "," + eTime.Second + ") " + prevOut2;
                            dtInOut = GetDataTable("select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(remark) as remark  from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "'  " + punchWindow, con);
                            dtTemps = GetDataTable("select temp  from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "'   " + punchWindow + "  and len(temp)>0 order by punchdatetime ", con);
                        }

                        allpunchs = "";

                        // Temperatures come from the first reading and, when there are two or
                        // more, from the last one. A single reading leaves outTemp empty.
                        if (dtTemps.Rows.Count > 0)
                        {
                            try
                            {
                                if (dtTemps.Rows.Count == 1)
                                {
                                    inTemp = dtTemps.Rows[0]["temp"].ToString();
                                    outTemp = "";
                                    if (inTemp.Length >= 2)
                                    {
                                        // The first four characters are read as degrees Celsius,
                                        // so "36.6" and "36.65" both give 36.6. A shorter value
                                        // throws in Substring and the catch keeps the raw text.
                                        // Celsius is kept when Program.calcius is 1; otherwise
                                        // 36.6 becomes 36.6*9/5+32 = 97.88 F.
                                        string reading = inTemp.Trim().Substring(0, 4);
                                        double celsius = double.Parse(reading);
                                        if (Zaltezo._7.Program.calcius == 1)
                                        {
                                            inTemp = celsius.ToString() + " C";
                                        }
                                        else
                                        {
                                            double fahrenheit = (celsius * 9 / 5) + 32;
                                            string fahrenheitText = fahrenheit.ToString();
                                            inTemp = fahrenheitText + " F";
                                        }
                                    }
                                }

                                // With several readings the in and out temperatures are converted
                                // separately by the same rule.
                                if (dtTemps.Rows.Count > 1)
                                {
                                    inTemp = dtTemps.Rows[0]["temp"].ToString();
                                    if (inTemp.Length > 2)
                                    {
                                        string reading = inTemp.Trim().Substring(0, 4);
                                        double celsius = double.Parse(reading);
                                        if (Zaltezo._7.Program.calcius == 1)
                                        {
                                            inTemp = celsius.ToString() + " C";
                                        }
                                        else
                                        {
                                            double fahrenheit = (celsius * 9 / 5) + 32;
                                            string fahrenheitText = fahrenheit.ToString();
                                            inTemp = fahrenheitText + " F";
                                        }
                                    }
                                    // The out reading is the last one in time order within the
                                    // window.
                                    outTemp = dtTemps.Rows[dtTemps.Rows.Count - 1]["temp"].ToString();
                                    if (outTemp.Length > 2)
                                    {
                                        string reading = outTemp.Trim().Substring(0, 4);
                                        double celsius = double.Parse(reading);
                                        if (Zaltezo._7.Program.calcius == 1)
                                        {
                                            outTemp = celsius.ToString() + " C";
                                        }
                                        else
                                        {
                                            double fahrenheit = (celsius * 9 / 5) + 32;
                                            string fahrenheitText = fahrenheit.ToString();
                                            outTemp = fahrenheitText + " F";
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        try
                        {
                            // Punch columns are rebuilt only when the window holds at least one
                            // punch. An empty window leaves the stored Punch1–Punch16 as they
                            // were.
                            if (dtInOut.Rows[0]["intime"] != DBNull.Value)
                            {
                                try
                                {
                                    string nullValue = "NULL";

                                    // Clears all sixteen punch columns first, so a day with fewer
                                    // punches than before keeps no stale times.
                                    Zaltezo._7.AccessDataBase.InsertData("Update Tran_Attendance Set Punch1=" + nullValue + ",Punch2=" + nullValue + " ,Punch3=" + nullValue + " ,Punch4=" + nullValue + ",Punch5=" + nullValue + " ,Punch6=" + nullValue + ",Punch7=" + nullValue + ",Punch8=" + nullValue + "  ,Punch9=" + nullValue + ",Punch10=" + nullValue + " ,Punch11=" + nullValue + " ,Punch12=" + nullValue + " ,Punch13=" + nullValue + ",Punch14=" + nullValue + " ,Punch15=" + nullValue + " ,Punch16=" + nullValue + "        where RowId=" + dtTran.Rows[i]["RowId"]);
                                }
                                catch (Exception)
                                {
                                }

                                // This window drops the seconds of sTime and eTime, unlike the
                                // in/out query above.
                                string punchWindow = "   punchdatetime Between  DateSerial(" + sTime.Year + ", " + sTime.Month + ", " + sTime.Day + ") + TimeSerial(" + sTime.Hour + ", " + sTime.Minute + ", 0)  and DateSerial(" + eTime.Year + ", " + eTime.Month + ", " + eTime.Day + ") +TimeSerial(" + eTime.Hour + ", " + eTime.Minute + ", 0)";
                                // Selects distinct times of day only, with no date, in text order
                                // and after the previous-day filter. Two punches in the same
                                // minute therefore merge into one.
                                DataTable dtPunches = GetDataTable("select  Distinct  Format(punchdatetime,'hh:mm') as  punchdatetime1   from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "' and  " + punchWindow + "  " + prevOutFilter + " order by  Format(punchdatetime,'hh:mm')  ", con);

                                if (dtPunches.Rows.Count > 0)
                                {
                                    // Removes punches that follow the previous one by less than
                                    // the repeat gap. With a 5-minute gap, 09:00, 09:02, 13:00
                                    // drops 09:02, because the first pair removes its second
                                    // punch. 09:00, 13:00, 13:03 drops 13:00, because later pairs
                                    // remove their earlier punch. After each removal ij is set to
                                    // 0 and the loop step moves it to 1.
                                    for (int ij = 0; ij < dtPunches.Rows.Count - 1; ij++)
                                    {
                                        try
                                        {
                                            int firstMinutes, nextMinutes;
                                            string duplicateText = "";
                                            try
                                            {
                                                // DuplidatePunchMin is stored as hours.minutes, so
                                                // 0.05 becomes 0:05, five minutes. A read failure
                                                // falls back to one minute.
                                                duplicateText = Tab.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":");
                                            }
                                            catch (Exception)
                                            {
                                                duplicateText = "00:01";
                                            }
                                            // DateTime.Parse of a time-only text gives that time
                                            // on the current date; the TimeSpan then keeps just
                                            // the time of day.
                                            TimeSpan firstTime = TimeSpan.Parse(DateTime.Parse(dtPunches.Rows[ij]["punchdatetime1"].ToString()).ToString("HH:mm:ss"));
                                            TimeSpan nextTime = TimeSpan.Parse(DateTime.Parse(dtPunches.Rows[ij + 1]["punchdatetime1"].ToString()).ToString("HH:mm:ss"));

                                            TimeSpan duplicateGap = TimeSpan.Parse(duplicateText);
                                            int gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;
                                            firstMinutes = (firstTime.Hours * 60) + firstTime.Minutes;
                                            nextMinutes = (nextTime.Hours * 60) + nextTime.Minutes;

                                            // Only differences that are positive and below the gap
                                            // count, so equal or reversed times are kept.
                                            if ((nextMinutes) - (firstMinutes) < (gapMinutes) && (nextMinutes) - (firstMinutes) > 0)
                                            {
                                                // With times of day only, both parsed dates are the
                                                // current date, so this test holds whenever ij is
                                                // above 0.
                                                if (ij > 0 && DateTime.Parse(dtPunches.Rows[ij - 1]["punchdatetime1"].ToString()).ToString("yyyyMMdd") == DateTime.Parse(dtPunches.Rows[ij]["punchdatetime1"].ToString()).ToString("yyyyMMdd"))
                                                {
                                                    DataRow rowToDelete = dtPunches.Rows[ij];
                                                    dtPunches.Rows.Remove(rowToDelete);
                                                    dtPunches.AcceptChanges();
                                                    ij = 0;
                                                }
                                                else
                                                {
                                                    DataRow rowToDelete = dtPunches.Rows[ij + 1];
                                                    dtPunches.Rows.Remove(rowToDelete);
                                                    dtPunches.AcceptChanges();
                                                    ij = 0;
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    Zaltezo._7.AccessDataBase.InsertData("update Tran_Attendance set  ");
                                    string punchColumnsUpdate = "Update Tran_Attendance Set ";

                                    // allpunchs collects every kept time separated by spaces; the
                                    // Punch columns take at most 16 of them.
                                    for (int i1 = 0; i1 <= dtPunches.Rows.Count - 1; i1++)
                                    {
                                        allpunchs = allpunchs + dtPunches.Rows[i1]["punchdatetime1"].ToString() + " ";
                                        // With more than 16 punches, the first 15 fill
                                        // Punch1–Punch15 and the last goes to Punch16. For
                                        // example, 18 punches write the 1st to 15th and the 18th.
                                        if (dtPunches.Rows.Count > 16)
                                        {
                                            if (i1 < 15)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (i1 + 1) + "='" + dtPunches.Rows[i1]["punchdatetime1"].ToString() + "',";
                                            }
                                            else if (i1 == 15)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (i1 + 1) + "='" + dtPunches.Rows[dtPunches.Rows.Count - 1]["punchdatetime1"].ToString() + "',";
                                            }
                                        }
                                        else
                                        {
                                            if (i1 < 16)
                                            {
                                                punchColumnsUpdate = punchColumnsUpdate + " punch" + (i1 + 1) + "='" + dtPunches.Rows[i1]["punchdatetime1"].ToString() + "',";
                                            }
                                        }
                                    }

                                    // Drops the trailing comma before adding the row filter. At
                                    // least one column is present, because this runs only for a
                                    // non-empty punch list.
                                    string punchUpdate = punchColumnsUpdate.Remove(punchColumnsUpdate.Length - 1, 1) + "  where RowId=" + dtTran.Rows[i]["RowId"];
                                    punchColumnsUpdate = punchUpdate;
                                    Zaltezo._7.AccessDataBase.InsertData(punchColumnsUpdate);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // Sets the day's in from the earliest punch. This block has no catch of
                        // its own, so a DuplidatePunchMin that TimeSpan.Parse rejects escapes to
                        // the outer catch and ends the run.
                        if (dtInOut.Rows[0]["intime"] != DBNull.Value)
                        {
                            intime1 = DateTime.Parse(dtInOut.Rows[0]["intime"].ToString()).ToString(Database.dateformatwithtime);
                            // A single punch (earliest equals latest) gives no out and the remark
                            // Mis Punch.
                            if (DateTime.Parse(dtInOut.Rows[0]["intime"].ToString()) != DateTime.Parse(dtInOut.Rows[0]["outtime"].ToString()))
                            {
                                outtime1 = DateTime.Parse(dtInOut.Rows[0]["outtime"].ToString()).ToString(Database.dateformatwithtime);

                                TimeSpan inTimeOfDay = TimeSpan.Parse(DateTime.Parse(dtInOut.Rows[0]["intime"].ToString()).ToString("HH:mm"));

                                TimeSpan outTimeOfDay = TimeSpan.Parse(DateTime.Parse(dtInOut.Rows[0]["outtime"].ToString()).ToString("HH:mm"));

                                // An out whose time of day is earlier than the in's, as on a shift
                                // past midnight, is kept without the gap test.
                                if ((outTimeOfDay < inTimeOfDay))
                                {
                                }
                                else
                                {
                                    TimeSpan duplicateGap;
                                    int inMin, outMin, gapMinutes;

                                    // Both ; and . separators become :, so 0.05 and 0;05 each mean
                                    // five minutes.
                                    string duplicateText = Tab.Rows[0]["DuplidatePunchMin"].ToString().Replace(";", ":").Replace(".", ":");

                                    duplicateGap = TimeSpan.Parse(duplicateText);
                                    gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;

                                    inMin = (inTimeOfDay.Hours * 60) + inTimeOfDay.Minutes;
                                    outMin = (outTimeOfDay.Hours * 60) + outTimeOfDay.Minutes;
                                    // An out within the gap of the in counts as a repeat of the
                                    // in. With gap 5, in 09:00 and out 09:04 give no out and Mis
                                    // Punch.
                                    if ((outMin - inMin) <= gapMinutes)
                                    {
                                        outtime1 = "null";
                                        remark = "Mis Punch";
                                    }
                                }
                            }
                            else
                            {
                                outtime1 = "null";
                                remark = "Mis Punch";
                            }

                            // A remark stored with the punches replaces the computed one and is
                            // also copied into the loaded row.
                            if (dtInOut.Rows[0]["remark"].ToString().Length > 0)
                            {
                                punchRemark = dtInOut.Rows[0]["remark"].ToString();
                                dtTran.Rows[i]["Remark"] = punchRemark;
                                remark = punchRemark;
                            }
                            else
                            {
                                punchRemark = "";
                            }
                        }

                        try
                        {
                            // Applies only when the shift's Earlyignore is 1; with a 09:00
                            // schedule, an in at 08:40 is recorded as 09:00.
                            if (earlyIgnore == "1" && dtInOut.Rows[0]["intime"] != DBNull.Value)
                            {
                                if (DateTime.Parse(dtInOut.Rows[0]["intime"].ToString()) < DateTime.Parse(schInTime))
                                {
                                    intime1 = schInTime;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        earlyIgnore = "";

                        // RequiredPunch 0 or 1 fills in what the punches lack from the schedule.
                        // With no punch, in and out become the scheduled start and end. An in
                        // after the scheduled end becomes the out, with the start as the in:
                        // 09:00–18:00 with a single punch at 19:10 gives 09:00 to 19:10. Otherwise
                        // the out becomes the scheduled end, and a real out found above stays in
                        // outtime1, so it goes to out1 while Out2 gets the scheduled end.
                        if (Tab.Rows[0]["Requiredpunch"].ToString().Trim().Equals("0") || Tab.Rows[0]["Requiredpunch"].ToString().Trim().Equals("1"))
                        {
                            if (intime1 == "null")
                            {
                                intime1 = schInTime;
                                finalOutTime = schOutTime;
                            }
                            if (intime1 != "null" && finalOutTime == "null")
                            {
                                if (DateTime.Parse(intime1) > DateTime.Parse(schOutTime))
                                {
                                    finalOutTime = intime1;
                                    intime1 = schInTime;
                                }
                                else
                                {
                                    finalOutTime = schOutTime;
                                }
                            }
                        }

                        // Without the required-punch rule, the latest punch becomes the final out
                        // and out1 is left empty.
                        if (finalOutTime == "null" && outtime1 != "null")
                        {
                            finalOutTime = outtime1;
                            outtime1 = "null";
                        }

                        // When Database.SalCalMode is "1", an out later than the scheduled end is
                        // replaced. The replacement is the scheduled end moved by a random whole
                        // number of minutes from -7 to 6 (Random.Next excludes its upper bound),
                        // written as yyyy-MM-dd HH:mm:ss.
                        if (Database.SalCalMode == "1")
                        {
                            if (finalOutTime != "null")
                            {
                                // The test reads the raw latest punch. On a day with no punch but
                                // a schedule-filled out, DateTime.Parse of the empty value throws
                                // to the outer catch.
                                if (DateTime.Parse(dtInOut.Rows[0]["outtime"].ToString()) > DateTime.Parse(schOutTime))
                                {
                                    Random rnd = new Random();
                                    int s1 = rnd.Next(-7, 7);

                                    DateTime adjustedOut = DateTime.Parse(schOutTime).AddMinutes(s1);
                                    finalOutTime = adjustedOut.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                            }
                        }

                        int breakBeginMinutes = 0;
                        int breakEndMinutes = 0;
                        int breakMinutes = 0;
                        int lunchWindowMinutes = 0;
                        string workHrCalc = "";
                        string duplicatePunch = "";
                        // Auto-shift employees take WorkHrCalc, lunchdeduct and the repeat gap
                        // from the chosen shift. A null dtShiftSettings on this path throws to the
                        // outer catch.
                        if (Tab.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            if (dtShiftSettings.Rows.Count > 0)
                            {
                                workHrCalc = dtShiftSettings.Rows[0]["WorkHrCalc"].ToString();

                                try
                                {
                                    // Writes into the Tab row itself, so the value also stays in
                                    // place for the following rows.
                                    Tab.Rows[0]["lunchdeduct"] = dtShiftSettings.Rows[0]["lunchdeduct"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                                duplicatePunch = dtShiftSettings.Rows[0]["DuplidatePunchMin"].ToString();

                                duplicateMin = dtShiftSettings.Rows[0]["DuplidatePunchMin"].ToString();
                            }
                        }
                        else
                        {
                            // Fixed-shift employees still take lunchdeduct from the shift
                            // settings; a null table is caught and the previous value in Tab
                            // stays.
                            try
                            {
                                Tab.Rows[0]["lunchdeduct"] = dtShiftSettings.Rows[0]["lunchdeduct"].ToString();
                            }
                            catch (Exception)
                            {
                            }
                            // For fixed-shift employees, WorkHrCalc and the repeat gap come from
                            // the employee query in Tab.
                            workHrCalc = Tab.Rows[0]["WorkHrCalc"].ToString();

                            duplicatePunch = Tab.Rows[0]["DuplidatePunchMin"].ToString();

                            duplicateMin = Tab.Rows[0]["DuplidatePunchMin"].ToString();
                        }

                        try
                        {
                            // A lunchdeduct other than 1 (and not blank), with WorkHrCalc 3,
                            // records the scheduled break on this row's date. It fills
                            // Break1Shiftin/Out and Break1in/Out and sets mGatePass to the break
                            // length.
                            if (Tab.Rows[0]["lunchdeduct"].ToString().Trim() != "1" && Tab.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {
                                TimeSpan breakBegin = TimeSpan.Parse(DateTime.Parse(drr[0]["Break1Begun"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));
                                TimeSpan breakEnd = TimeSpan.Parse(DateTime.Parse(drr[0]["Break1End"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));
                                breakBeginMinutes = (breakBegin.Hours * 60) + breakBegin.Minutes;
                                breakEndMinutes = (breakEnd.Hours * 60) + breakEnd.Minutes;
                                // Break length in minutes from the shift: 13.00 to 13.45 gives 45.
                                // A break across midnight gives a negative number here.
                                breakMinutes = breakEndMinutes - breakBeginMinutes;

                                try
                                {
                                    // Access reads #...# date literals month first, hence the
                                    // invariant MM/dd/yyyy text. A statement Access rejects is
                                    // caught and skipped.
                                    tie = "Update Tran_Attendance Set Break1Shiftin=#" + drr[0]["Break1Begun"].ToString() + "#,Break1in=#" + rDate.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + drr[0]["Break1Begun"].ToString().Replace(".", ":") + "# ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                    tie = "Update Tran_Attendance Set Break1Shiftout=#" + drr[0]["Break1End"].ToString() + "#,Break1Out=#" + rDate.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + drr[0]["Break1End"].ToString().Replace(".", ":") + "# , mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                    Zaltezo._7.AccessDataBase.InsertData(tie);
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
                            // A lunchdeduct other than 0 (and not blank), with WorkHrCalc 3,
                            // measures the real lunch punches inside the widened window. A value
                            // such as 2 therefore runs both this block and the one above.
                            if (Tab.Rows[0]["lunchdeduct"].ToString().Trim() != "0" && Tab.Rows[0]["lunchdeduct"].ToString().Trim() != "" && workHrCalc == "3")
                            {
                                TimeSpan breakBegin = TimeSpan.Parse(DateTime.Parse(drr[0]["Break1Begun"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));
                                TimeSpan breakEnd = TimeSpan.Parse(DateTime.Parse(drr[0]["Break1End"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));
                                breakBeginMinutes = (breakBegin.Hours * 60) + breakBegin.Minutes;
                                breakEndMinutes = (breakEnd.Hours * 60) + breakEnd.Minutes;
                                breakMinutes = breakEndMinutes - breakBeginMinutes;

                                DateTime lunchFrom = DateTime.Parse(lunchStart);
                                DateTime lunchTo = DateTime.Parse(lunchEnd);

                                // The window is the widened lunch text set earlier, parsed back
                                // into dates.
                                string lunchWindow = "and  punchdatetime  Between  DateSerial(" + lunchFrom.Year + ", " + lunchFrom.Month + ", " + lunchFrom.Day + ") + TimeSerial(" + lunchFrom.Hour + "," + lunchFrom.Minute + "," + lunchFrom.Second + ")  and  DateSerial(" + lunchTo.Year + ", " + lunchTo.Month + ", " + lunchTo.Day + ") + TimeSerial(" + lunchTo.Hour + "," + lunchTo.Minute + "," + lunchTo.Second + ") ";

                                DataTable dtLunchPunches = GetDataTable("select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(remark) as remark  from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "'  " + lunchWindow, con);

                                string lunchIn = "null";
                                string lunchOut = "null";
                                if (dtLunchPunches.Rows[0]["intime"] != DBNull.Value)
                                {
                                    lunchIn = DateTime.Parse(dtLunchPunches.Rows[0]["intime"].ToString()).ToString("yyyy-MM-dd HH:mm");
                                    // Two different lunch punches replace lunchStart and lunchEnd
                                    // with the actual times. The later lunch deductions and the
                                    // LunchStartTime/LunchEndTime columns then use these times.
                                    if (DateTime.Parse(dtLunchPunches.Rows[0]["intime"].ToString()) != DateTime.Parse(dtLunchPunches.Rows[0]["outtime"].ToString()))
                                    {
                                        lunchOut = DateTime.Parse(dtLunchPunches.Rows[0]["outtime"].ToString()).ToString("yyyy-MM-dd HH:mm");

                                        lunchStart = lunchIn;

                                        lunchEnd = lunchOut;

                                        TimeSpan inTimeOfDay = TimeSpan.Parse(lunchIn.Substring(11, 5));

                                        TimeSpan outTimeOfDay = TimeSpan.Parse(lunchOut.Substring(11, 5));

                                        if ((outTimeOfDay < inTimeOfDay))
                                        {
                                        }
                                        else
                                        {
                                            TimeSpan duplicateGap;
                                            int inMin, outMin, gapMinutes;

                                            // Lunch punches use a fixed one-minute repeat gap
                                            // instead of DuplidatePunchMin.
                                            string duplicateText = "00:01";

                                            duplicateGap = TimeSpan.Parse(duplicateText);
                                            gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;

                                            inMin = (inTimeOfDay.Hours * 60) + inTimeOfDay.Minutes;
                                            outMin = (outTimeOfDay.Hours * 60) + outTimeOfDay.Minutes;
                                            if ((outMin - inMin) <= gapMinutes)
                                            {
                                                lunchOut = "null";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        lunchOut = "null";
                                    }
                                }

                                int lateLunchMinutes = 0;

                                // Only a real lunch-return punch is measured, because the length
                                // test rules out the four-letter "null".
                                if (lunchOut.Length > 7)
                                {
                                    lateLunchMinutes = 0;
                                    try
                                    {
                                        DateTime lunchOutTime = DateTime.Parse(lunchOut);

                                        // Late return from lunch is the return time of day minus
                                        // Break1End. Break1End 14.00 with a return at 14:12 gives
                                        // 12 minutes, and an early return gives 0.
                                        TimeSpan lateBy = TimeSpan.Parse(lunchOutTime.ToString("HH:mm"));
                                        lateBy = lateBy.Subtract(TimeSpan.Parse(drr[0]["Break1End"].ToString().Replace(".", ":")));
                                        int hourMinutes = (lateBy.Hours * 60);

                                        lunchOutTime = DateTime.Parse(lunchOut);

                                        lateBy = TimeSpan.Parse(lunchOutTime.ToString("HH:mm"));
                                        lateBy = lateBy.Subtract(TimeSpan.Parse(drr[0]["Break1End"].ToString().Replace(".", ":")));

                                        lateLunchMinutes = (hourMinutes + lateBy.Minutes);
                                        if (lateLunchMinutes > 0)
                                        {
                                            excLunchHours = lateLunchMinutes;
                                        }
                                        else
                                        {
                                            lateLunchMinutes = 0;
                                            excLunchHours = 0;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }

                                try
                                {
                                    // With no lunch punch, DateTime.Parse of "null" throws and
                                    // nothing is written. With only one punch, the Break1in update
                                    // runs and the Break1Out update throws.
                                    tie = "Update Tran_Attendance Set EXCLUNCHHOURS=" + lateLunchMinutes + ", Break1Shiftin=#" + drr[0]["Break1Begun"].ToString() + "#,Break1in=#" + DateTime.Parse(lunchIn).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + drr[0]["Break1Begun"].ToString().Replace(".", ":") + "# ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                    tie = "Update Tran_Attendance Set EXCLUNCHHOURS=" + lateLunchMinutes + " ,Break1Shiftout=#" + drr[0]["Break1End"].ToString() + "#,Break1Out=#" + DateTime.Parse(lunchOut).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + drr[0]["Break1End"].ToString().Replace(".", ":") + "# , mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // WorkHrCalc 1 counts the time between punch pairs, (1st,2nd), (3rd,4th)
                        // and so on, and writes the pairs into Punch1–Punch16.
                        if (workHrCalc == "1")
                        {
                            long pairedMinutes = 0;

                            string punchWindow = "   punchdatetime Between  DateSerial(" + sTime.Year + ", " + sTime.Month + ", " + sTime.Day + ") + TimeSerial(" + sTime.Hour + ", " + sTime.Minute + ", 0)  and DateSerial(" + eTime.Year + ", " + eTime.Month + ", " + eTime.Day + ") +TimeSerial(" + eTime.Hour + ", " + eTime.Minute + ", 0)";
                            // Unlike the earlier punch query, these texts keep the date, so the
                            // same-day test in the repeat removal below compares real dates.
                            DataTable dtPunches = GetDataTable("select  Distinct   format(punchdatetime,'" + dateTimeFormat + "') as  punchdatetime   from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "' and  " + punchWindow + "  " + prevOutFilter + "  order by  format(punchdatetime,'" + dateTimeFormat + "') ", con);

                            if (dtPunches.Rows.Count > 0)
                            {
                                try
                                {
                                    if (dtPunches.Rows.Count >= 2)
                                    {
                                        // The same repeat removal as above, here on full date-time
                                        // texts, so a pair split across two dates is handled by
                                        // the first-pair rule.
                                        for (int ij = 0; ij < dtPunches.Rows.Count - 1; ij++)
                                        {
                                            try
                                            {
                                                int firstMinutes, nextMinutes;
                                                string duplicateText = "";
                                                try
                                                {
                                                    duplicateText = Tab.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":");
                                                }
                                                catch (Exception)
                                                {
                                                    duplicateText = "00:01";
                                                }
                                                TimeSpan firstTime = TimeSpan.Parse(DateTime.Parse(dtPunches.Rows[ij]["punchdatetime"].ToString()).ToString("HH:mm:ss"));
                                                TimeSpan nextTime = TimeSpan.Parse(DateTime.Parse(dtPunches.Rows[ij + 1]["punchdatetime"].ToString()).ToString("HH:mm:ss"));

                                                TimeSpan duplicateGap = TimeSpan.Parse(duplicateText);
                                                int gapMinutes = (duplicateGap.Hours * 60) + duplicateGap.Minutes;
                                                firstMinutes = (firstTime.Hours * 60) + firstTime.Minutes;
                                                nextMinutes = (nextTime.Hours * 60) + nextTime.Minutes;

                                                if ((nextMinutes) - (firstMinutes) < (gapMinutes) && (nextMinutes) - (firstMinutes) > 0)
                                                {
                                                    if (ij > 0 && DateTime.Parse(dtPunches.Rows[ij - 1]["punchdatetime"].ToString()).ToString("yyyyMMdd") == DateTime.Parse(dtPunches.Rows[ij]["punchdatetime"].ToString()).ToString("yyyyMMdd"))
                                                    {
                                                        DataRow rowToDelete = dtPunches.Rows[ij];
                                                        dtPunches.Rows.Remove(rowToDelete);
                                                        dtPunches.AcceptChanges();
                                                        ij = 0;
                                                    }
                                                    else
                                                    {
                                                        DataRow rowToDelete = dtPunches.Rows[ij + 1];
                                                        dtPunches.Rows.Remove(rowToDelete);
                                                        dtPunches.AcceptChanges();
                                                        ij = 0;
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                        // Pairs are summed as whole minutes: 09:00, 13:00, 13:45,
                                        // 18:00 give 240 + 255 = 495. An odd last punch stays
                                        // unpaired and adds nothing.
                                        for (int j = 0; j < dtPunches.Rows.Count - 1; j += 2)
                                        {
                                            int gapMinutes, firstMinutes, nextMinutes;
                                            string duplicateText = duplicatePunch.ToString().Replace(".", ":");

                                            TimeSpan duration;
                                            TimeSpan firstTime = TimeSpan.Parse(DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString("HH:mm:ss"));
                                            TimeSpan nextTime = TimeSpan.Parse(DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString("HH:mm:ss"));

                                            duration = TimeSpan.Parse(duplicateText);
                                            gapMinutes = (duration.Hours * 60) + duration.Minutes;
                                            firstMinutes = (firstTime.Hours * 60) + firstTime.Minutes;
                                            nextMinutes = (nextTime.Hours * 60) + nextTime.Minutes;

                                            // A pair closer than the gap still adds its minutes.
                                            // The j++ here, together with the loop step, moves the
                                            // next pair start three rows on.
                                            if ((nextMinutes) - (firstMinutes) < (gapMinutes) && (nextMinutes) - (firstMinutes) > 0)
                                            {
                                                pairedMinutes += Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, DateTime.Parse(DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")), DateTime.Parse(DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss")), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                                if (j == 0)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch1='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch2='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 2)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch3='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch4='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 4)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch5='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch6='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 6)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch7='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch8='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 8)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch9='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch10='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 10)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch11='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch12='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 12)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch13='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch14='" + DateTime.Parse(dtPunches.Rows[j + 2]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 14)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch15='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch16='" + DateTime.Parse(dtPunches.Rows[j + 2]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                j++;
                                            }
                                            else
                                            {
                                                pairedMinutes += Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, DateTime.Parse(DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat)), DateTime.Parse(DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat)), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);

                                                if (j == 0)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch1='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch2='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 2)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch3='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch4='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 4)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch5='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch6='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 6)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch7='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch8='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 8)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch9='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch10='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 10)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch11='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch12='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 12)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch13='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch14='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 14)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch15='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch16='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                // A single punch only fills Punch1 and adds no minutes.
                                if (dtPunches.Rows.Count == 1)
                                {
                                    tie = "Update Tran_Attendance Set Punch1='" + DateTime.Parse(dtPunches.Rows[0]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                }
                            }
                            // lunchWindowMinutes is still 0 here, because it is only set in the
                            // WorkHrCalc 3 branch below, so present time equals the paired
                            // minutes.
                            presentTime = pairedMinutes;
                            presentTime += lunchWindowMinutes;

                            if (presentTime > 0)
                            {
                                try
                                {
                                    // calcPresentTime is the span from in to final out minus the
                                    // paired minutes, that is, the time between pairs. 09:00–18:00
                                    // (540) with 495 paired gives 45, which is saved to
                                    // LEAVETYPE2.
                                    calcPresentTime = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, DateTime.Parse(intime1), DateTime.Parse(finalOutTime), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);

                                    if (calcPresentTime > presentTime)
                                    {
                                        calcPresentTime = calcPresentTime - presentTime;
                                    }
                                    else
                                    {
                                        calcPresentTime = 0;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // WorkHrCalc 3 takes the gross time from in to out, less a lunch deduction
                        // chosen by lunchdeduct.
                        if (workHrCalc == "3")
                        {
                            // lunchdeduct 1 measures the actual break from the punches inside
                            // b1sTime–b1eTime and uses that length as breakMinutes.
                            if (Tab.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && Tab.Rows[0]["lunchdeduct"].ToString().Trim() != "" && Tab.Rows[0]["WorkHRCalc"].ToString().Trim() == "3")
                            {
                                try
                                {
                                    DataTable dtLunchPunches = null;

                                    string lunchInText = "";
                                    string lunchOutText = "";
                                    TimeSpan lunchSpan = default(TimeSpan);

                                    if (Tab.Rows[0]["lunchdeduct"].ToString().Trim() == "1" && Tab.Rows[0]["lunchdeduct"].ToString().Trim() != "" && Tab.Rows[0]["WorkHRCalc"].ToString().Trim() == "3")
                                    {
                                        // Uses cdate text bounds in Database.dateformatwithtimenew
                                        // plus the previous-day filter.
                                        string breakQuery = "select min(punchdatetime) as intime, max(punchdatetime) as outtime from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "' and cdate(punchdatetime) Between  cdate('" + b1sTime.ToString(Database.dateformatwithtimenew) + "') and  cdate('" + b1eTime.ToString(Database.dateformatwithtimenew) + "')  " + prevOutFilter;

                                        dtLunchPunches = GetDataTable(breakQuery, con);
                                    }

                                    if (dtLunchPunches.Rows[0]["intime"] != DBNull.Value)
                                    {
                                        TimeSpan lunchInTime = TimeSpan.Parse(DateTime.Parse(dtLunchPunches.Rows[0]["intime"].ToString()).ToString("HH:mm:ss"));
                                        TimeSpan lunchOutTime = TimeSpan.Parse(DateTime.Parse(dtLunchPunches.Rows[0]["outtime"].ToString()).ToString("HH:mm:ss"));
                                        lunchInText = Convert.ToDateTime(dtLunchPunches.Rows[0]["intime"]).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                        lunchOutText = Convert.ToDateTime(dtLunchPunches.Rows[0]["outtime"]).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                                        // A single lunch punch keeps breakMinutes at the scheduled
                                        // length from above and records only Break1Shiftin.
                                        if (lunchInText.Trim() == lunchOutText.Trim())
                                        {
                                        }
                                        else
                                        {
                                            lunchSpan = lunchOutTime.Subtract(lunchInTime);
                                            breakMinutes = lunchSpan.Hours * 60 + lunchSpan.Minutes;
                                        }

                                        if (lunchInText.Trim() == lunchOutText.Trim())
                                        {
                                            tie = "Update Tran_Attendance Set Break1Shiftin=#" + lunchInText + "#,Break1in='" + (rDate.Date.ToString(dateFormat)) + " " + drr[0]["Break1Begun"].ToString().Replace(".", ":") + "' ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                            Zaltezo._7.AccessDataBase.InsertData(tie);
                                        }
                                        else
                                        {
                                            tie = "Update Tran_Attendance Set Break1Shiftin=#" + lunchInText + "#,Break1in='" + (rDate.Date.ToString(dateFormat)) + " " + drr[0]["Break1Begun"].ToString().Replace(".", ":") + "' ,mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                            Zaltezo._7.AccessDataBase.InsertData(tie);
                                            tie = "Update Tran_Attendance Set Break1Shiftout=#" + lunchOutText + "#,Break1Out='" + (rDate.Date.ToString(dateFormat)) + " " + drr[0]["Break1End"].ToString().Replace(".", ":") + "' , mGatePass='" + breakMinutes + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                            Zaltezo._7.AccessDataBase.InsertData(tie);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // Needs a final out. Parsing intime1 first means that a "null" in
                            // throws before the assignment, leaving present time at 0.
                            if (finalOutTime != "null")
                            {
                                try
                                {
                                    DateTime.Parse(intime1);
                                    presentTime = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, DateTime.Parse(intime1), DateTime.Parse(finalOutTime), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // lunchdeduct 0 or 1 subtracts breakMinutes, but only when present
                            // time exceeds it: 540 present with a 45-minute break gives 495.
                            if ((Tab.Rows[0]["lunchdeduct"].ToString().Trim() == "0" || Tab.Rows[0]["lunchdeduct"].ToString().Trim() == "1") && Tab.Rows[0]["lunchdeduct"].ToString().Trim() != "" && Tab.Rows[0]["WorkHRCalc"].ToString().Trim() == "3")
                            {
                                if (presentTime > breakMinutes)
                                {
                                    if (breakMinutes > 0)
                                    {
                                        presentTime = presentTime - breakMinutes;
                                    }
                                }
                            }
                            else
                            {
                                // Any other lunchdeduct, including blank, subtracts the lunch
                                // window length, and only on days over 300 minutes. Present 540
                                // with a 12:45–14:15 window gives 450, while 280 stays 280.
                                TimeSpan lunchWindowStart = TimeSpan.Parse(DateTime.Parse(lunchStart).ToString("HH:mm"));
                                TimeSpan lunchWindowEnd = TimeSpan.Parse(DateTime.Parse(lunchEnd).ToString("HH:mm"));
                                TimeSpan ts = (lunchWindowEnd.Subtract(lunchWindowStart));
                                int hourMinutes = (ts.Hours * 60);
                                ts = (lunchWindowEnd.Subtract(lunchWindowStart));
                                lunchWindowMinutes = (hourMinutes + ts.Minutes);
                                if (presentTime > lunchWindowMinutes)
                                {
                                    if (lunchWindowMinutes > 0)
                                    {
                                        if (presentTime > 300)
                                        {
                                            presentTime = presentTime - lunchWindowMinutes;
                                        }
                                    }
                                }
                            }
                        }

                        // WorkHrCalc 2 takes gross minutes from in to final out with no lunch
                        // deduction. Any other WorkHrCalc value leaves present time at 0.
                        if (workHrCalc == "2")
                        {
                            if (finalOutTime != "null")
                            {
                                try
                                {
                                    presentTime = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, DateTime.Parse(intime1), DateTime.Parse(finalOutTime), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // Status and late/early figures are only worked out when there is an in
                        // time.
                        if (intime1 != "null")
                        {
                            // A single punch starts as provisional P, before the duration test and
                            // the single-punch rule below.
                            if (intime1 != "null" && finalOutTime == "null")
                            {
                                earlyarrivalTime = 0;
                                earlyDeptTime = 0;
                                Status = "P";
                                PresentValue = 1;
                                AbsentValue = 0;
                                long inBeforeStart = 0;
                                long outBeforeEnd = 0;

                                if (shiftAttended != "IGN" || shiftAttended != "OFF")
                                {
                                    // DateDiff(Minute, in, start) is positive when the in is
                                    // before the start. With a 09:00 schedule, an in at 08:40
                                    // gives 20 early minutes, while 09:20 gives -20, which counts
                                    // as late only beyond GetTotMin(LateHour).
                                    inBeforeStart = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(intime1), DateTime.Parse(schInTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    try
                                    {
                                        outBeforeEnd = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(finalOutTime), DateTime.Parse(schOutTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    }
                                    catch
                                    {
                                    }

                                    if (inBeforeStart > 0)
                                    {
                                        earlyarrivalTime = (inBeforeStart);
                                    }
                                    else if (Math.Abs(inBeforeStart) > TelreVo.CommonFunctions.GetTotMin(Tab.Rows[0]["LateHour"].ToString()))
                                    {
                                        lateArrival = Math.Abs(inBeforeStart);
                                    }

                                    if (outBeforeEnd > 0)
                                    {
                                        earlyDeptTime = (outBeforeEnd);
                                    }
                                }
                            }

                            // With both in and out, early arrival is computed as above. Early
                            // departure is the number of minutes the out precedes the scheduled
                            // end, counted only above GetTotMin(EarlyHour).
                            if (finalOutTime != "null" && intime1 != "null")
                            {
                                long inBeforeStart = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(intime1), DateTime.Parse(schInTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                long outBeforeEnd = 0;
                                try
                                {
                                    outBeforeEnd = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(finalOutTime), DateTime.Parse(schOutTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                }
                                catch
                                {
                                }
                                if (inBeforeStart > 0)
                                {
                                    earlyarrivalTime = (inBeforeStart);
                                }

                                if (outBeforeEnd > TelreVo.CommonFunctions.GetTotMin(Tab.Rows[0]["EarlyHour"].ToString()))
                                {
                                    earlyDeptTime = (outBeforeEnd);
                                }
                            }

                            // Full-day and half-day thresholds, in minutes, from the policy's
                            // hours.minutes values; 8.00 gives 480.
                            try
                            {
                                string presentduration = Tab.Rows[0]["PresentDuration"].ToString();
                                string halfworday = Tab.Rows[0]["HalfDayWorkHour"].ToString();
                                string halfAbsetnt = Tab.Rows[0]["HalfDayAbsentHour"].ToString();
                                // The half-day threshold comes from HalfDayAbsentHour, because
                                // halfworday is overwritten with that value before parsing.
                                halfworday = halfAbsetnt;
                                halfworday = halfworday.Replace(".", ":");
                                halfAbsetnt = halfAbsetnt.Replace(".", ":");
                                presentduration = presentduration.Replace(".", ":");
                                TimeSpan halfDaySpan = TimeSpan.Parse(halfworday);
                                TimeSpan halfAbsentSpan = TimeSpan.Parse(halfAbsetnt);
                                int halfday = (halfDaySpan.Hours * 60) + halfDaySpan.Minutes;
                                TimeSpan presentSpan = TimeSpan.Parse(presentduration);
                                int fullday = (presentSpan.Hours * 60) + presentSpan.Minutes;
                                try
                                {
                                    // A row whose ShiftType is Half halves both thresholds, so 480
                                    // and 240 become 240 and 120.
                                    if (dtTran.Rows[i]["ShiftType"].ToString().Trim() == "Half")
                                    {
                                        fullday = fullday / 2;

                                        if (fullday < 0)
                                        {
                                            fullday = 0;
                                        }

                                        halfday = halfday / 2;

                                        if (halfday < 0)
                                        {
                                            halfday = 0;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                // Present time at or over the full-day threshold gives P, between
                                // half and full gives P/2, and below half gives A; OFF rows keep
                                // their earlier status. With 480/240, 300 minutes gives P/2.
                                if (presentTime >= fullday && shiftAttended != "OFF")
                                {
                                    Status = "P";
                                    PresentValue = 1;
                                    AbsentValue = 0;
                                }
                                else if (presentTime < fullday && presentTime >= halfday && shiftAttended != "OFF")
                                {
                                    Status = "P/2";
                                    PresentValue = .5;
                                    AbsentValue = .5;
                                }
                                else if (presentTime < fullday && shiftAttended != "OFF")
                                {
                                    Status = "A";
                                    PresentValue = 0;
                                    AbsentValue = 1;
                                }

                                // An absent day drops the Mis Punch remark.
                                if (Status == "A")
                                {
                                    remark = "";
                                }
                            }
                            catch (Exception)
                            {
                            }

                            if (intime1 != "null" && finalOutTime == "null")
                            {
                                // absentonsinglePunch decides a single-punch day: 1 is absent, 2
                                // is a half day, and anything else is present with the remark MIS.
                                // Late arrival is cleared for 1 and 2, but the step just below may
                                // set it again.
                                if (Tab.Rows[0]["absentonsinglePunch"].ToString() == "1")
                                {
                                    PresentValue = 0;
                                    AbsentValue = 1;
                                    Status = "A";

                                    remark = "Absent Due to Single Punch";
                                    singlePunchFlag = 1;
                                    lateArrival = 0;
                                }
                                else if (Tab.Rows[0]["absentonsinglePunch"].ToString() == "2")
                                {
                                    PresentValue = 0.5;
                                    singlePunchFlag = 1;
                                    AbsentValue = 0.5;

                                    Status = "P/2";
                                    lateArrival = 0;

                                    remark = "Halfday Due to Single Punch";
                                }
                                else
                                {
                                    earlyarrivalTime = 0;

                                    Status = "P";
                                    remark = "MIS";
                                    PresentValue = 1;

                                    AbsentValue = 0;
                                }
                                long inBeforeStart = 0;
                                // Early or late arrival for a single punch, skipped for IGN rows.
                                if (shiftAttended != "IGN")
                                {
                                    inBeforeStart = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(intime1), DateTime.Parse(schInTime), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    if (inBeforeStart > 0)
                                    {
                                        earlyarrivalTime = (inBeforeStart);
                                    }
                                    else if (Math.Abs(inBeforeStart) > TelreVo.CommonFunctions.GetTotMin(Tab.Rows[0]["LateHour"].ToString()))
                                    {
                                        lateArrival = Math.Abs(inBeforeStart);
                                    }
                                }
                            }
                            else
                            {
                                if (shiftAttended != "IGN")
                                {
                                    // With both punches, late, early departure, half-day and
                                    // overtime figures are computed only when present time reaches
                                    // GetTotMin(PresentDuration). Shorter days keep 0 for them
                                    // here.
                                    if (presentTime >= TelreVo.CommonFunctions.GetTotMin(Tab.Rows[0]["PresentDuration"].ToString()))
                                    {
                                        long inDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(intime1), DateTime.Parse(schInTime), FirstDayOfWeek.System, FirstWeekOfYear.System);

                                        if (inDiff > 0)
                                        {
                                            earlyarrivalTime = (inDiff);
                                        }
                                        else if (Math.Abs(inDiff) > TelreVo.CommonFunctions.GetTotMin(Tab.Rows[0]["latehour"].ToString()))
                                        {
                                            lateArrival = Math.Abs(inDiff);
                                        }

                                        // outDiff is the final out minus the scheduled end, so a
                                        // negative value means leaving early. It is reused after
                                        // the late/early penalty step to restore the full early
                                        // minutes.
                                        outDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schOutTime), DateTime.Parse(finalOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System);

                                        if (outDiff < 0 && Math.Abs(outDiff) > TelreVo.CommonFunctions.GetTotMin(Tab.Rows[0]["EarlyHour"].ToString()))
                                        {
                                            earlyDeptTime = Math.Abs(outDiff);
                                        }

                                        // Shortfall is the scheduled span minus present time minus
                                        // the lunch window: 540 - 495 - 45 = 0.
                                        long shortfall = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(schInTime), DateTime.Parse(schOutTime), FirstDayOfWeek.System, FirstWeekOfYear.System) - presentTime;

                                        if (lunchStart != "null")
                                        {
                                            shortfall = shortfall - DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(lunchStart), DateTime.Parse(lunchEnd), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        }
                                        if (shortfall > 0)
                                        {
                                            // HLF needs the policy's HalfDay flag, present time at
                                            // most HalfDayWorkHour, and a shortfall above
                                            // HalfDayAbsentHour. It also clears early departure
                                            // and loss.
                                            if (Tab.Rows[0]["HalfDay"].ToString().Trim().ToUpper().Equals("TRUE") && (presentTime <= TelreVo.CommonFunctions.GetTotMin(Tab.Rows[0]["HalfDayWorkHour"].ToString())) && (shortfall > TelreVo.CommonFunctions.GetTotMin(Tab.Rows[0]["HalfDayAbsentHour"].ToString())))
                                            {
                                                Status = "HLF";

                                                PresentValue = .5;

                                                AbsentValue = .5;

                                                earlyDeptTime = 0;

                                                totalLoss = 0;
                                            }
                                        }

                                        // Overtime is computed only when the policy's OverTime is
                                        // True. otFormula picks the method, and any other value
                                        // leaves it at 0.
                                        if (Tab.Rows[0]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            if (Tab.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                                            {
                                                // Formula 1 counts the minutes after the scheduled
                                                // end; an out at 19:30 after an 18:00 end gives 90.
                                                otDuration = DateAndTime.DateDiff(DateInterval.Minute, (DateTime.Parse(schOutTime)), (DateTime.Parse(finalOutTime)), (FirstDayOfWeek.System), (FirstWeekOfYear.System));
                                            }
                                            else if (Tab.Rows[0]["otFormula"].ToString().Trim().Equals("2"))
                                            {
                                                // Formula 2 counts present time over the scheduled
                                                // length: 600 - 540 = 60.
                                                otDuration = presentTime - shiftDuration;

                                                if (otDuration < 0)
                                                {
                                                    otDuration = 0;
                                                }
                                            }
                                            else if (Tab.Rows[0]["otFormula"].ToString().Trim().Equals("3"))
                                            {
                                                // Formula 3 is early arrival plus minutes after the
                                                // end, less the late lunch return: 20 + 90 - 10 =
                                                // 100.
                                                otDuration = earlyarrivalTime + DateAndTime.DateDiff(DateInterval.Minute, (DateTime.Parse(schOutTime)), (DateTime.Parse(finalOutTime)), (FirstDayOfWeek.System), (FirstWeekOfYear.System)) - excLunchHours;
                                            }

                                            if (otDuration < 0)
                                            {
                                                otDuration = 0;
                                            }

                                            // Overtime pay at OTRate per hour: 90 minutes at 120
                                            // gives 180.
                                            otAmount = double.Parse(otDuration.ToString()) * (double.Parse(Tab.Rows[0]["otrate"].ToString()) / 60);
                                        }
                                    }
                                }
                            }
                        }

                        string shiftStartText = "";
                        string shiftEndText = "";
                        string lunchStartText = "";
                        string lunchEndText = "";
                        // Quoted shift and lunch texts for the row, while an OFF row gets "null".
                        // lunchEnd is taken as it stands, while the other three are reformatted to
                        // dateTimeFormat.
                        if (shiftAttended.Trim() != "OFF")
                        {
                            shiftStartText = DateTime.Parse(schInTime).ToString(dateTimeFormat);
                            shiftEndText = DateTime.Parse(schOutTime).ToString(dateTimeFormat);
                            lunchStartText = DateTime.Parse(lunchStart).ToString(dateTimeFormat);
                            lunchEndText = lunchEnd;
                            shiftStartText = "'" + shiftStartText + "'";
                            shiftEndText = "'" + shiftEndText + "'";
                            lunchStartText = "'" + lunchStartText + "'";
                            lunchEndText = "'" + lunchEndText + "'";
                        }
                        else
                        {
                            shiftStartText = "null";
                            shiftEndText = "null";
                            lunchStartText = "null";
                            lunchEndText = "null";
                        }

                        string inText = "";
                        string outText = "";

                        // In and final out in dateTimeFormat, quoted, or "null".
                        if (intime1 != "null")
                        {
                            inText = DateTime.Parse(intime1).ToString(dateTimeFormat);
                            inText = "'" + inText + "'";
                        }
                        else
                        {
                            inText = "null";
                        }

                        if (finalOutTime != "null")
                        {
                            outText = DateTime.Parse(finalOutTime).ToString(dateTimeFormat);
                            outText = "'" + outText + "'";
                        }
                        else
                        {
                            outText = "null";
                        }

                        // Values are quoted here and again below. All quotes are removed before
                        // anything goes into the row, so only the difference between "null" and a
                        // value matters.
                        if (outtime1.Length > 5)
                        {
                            outtime1 = "'" + outtime1 + "'";
                        }
                        else
                        {
                            outtime1 = "null";
                        }
                        // A day with no present, leave, holiday or week-off value is fully absent.
                        if (leaveValue == 0 && PresentValue == 0 && holidayValue == 0 && woValue == 0)
                        {
                            AbsentValue = 1;
                        }

                        // First total of lost minutes; later steps replace it.
                        totalLoss = lateArrival + earlyDeptTime + lunchLateArrival + lunchEarlyDeparture;

                        if (schInTime != "null")
                        {
                            schInTime = "'" + schInTime + "'";
                        }
                        if (schOutTime != "null")
                        {
                            schOutTime = "'" + schOutTime + "'";
                        }
                        if (lunchStart != "null")
                        {
                            lunchStart = "'" + lunchStart + "'";
                        }
                        if (lunchEnd != "null")
                        {
                            lunchEnd = "'" + lunchEnd + "'";
                        }
                        if (intime1 != "null")
                        {
                            intime1 = "'" + intime1 + "'";
                        }
                        if (outtime1 != "null")
                        {
                            outtime1 = "'" + outtime1 + "'";
                        }
                        if (finalOutTime != "null")
                        {
                            finalOutTime = "'" + finalOutTime + "'";
                        }

                        // Late arrival is recomputed from times of day. An in at 09:12 against
                        // 09:00 gives 12, kept only above the LateHour grace of hours*60+minutes:
                        // with 0.10 (10 minutes) 12 stays, while 09:08 becomes 0. An in before the
                        // start leaves the earlier value to the grace test.
                        if (intime1 != "null")
                        {
                            try
                            {
                                shiftTimeText = DateTime.Parse(schInTime.Replace("'", "")).ToString("HH:mm");
                                string inTimeText = DateTime.Parse(intime1.Replace("'", "")).ToString("HH:mm");

                                string lateHour = Tab.Rows[0]["LateHour"].ToString().Replace(".", ":");
                                string earlyHour = Tab.Rows[0]["EarlyHour"].ToString().Replace(".", ":");
                                TimeSpan lateHourSpan = TimeSpan.Parse(lateHour);
                                int h2 = lateHourSpan.Minutes;
                                TimeSpan earlyHourSpan = TimeSpan.Parse(earlyHour);
                                int h4 = earlyHourSpan.Minutes;

                                if (TimeSpan.Parse(inTimeText) > TimeSpan.Parse(shiftTimeText))
                                {
                                    TimeSpan inClock = TimeSpan.Parse(inTimeText);
                                    TimeSpan startClock = TimeSpan.Parse(shiftTimeText);

                                    TimeSpan result0 = (inClock.Subtract(startClock));
                                    int h = (result0.Hours * 60);
                                    TimeSpan result01 = (inClock.Subtract(startClock));
                                    lateArrival = (h + (result01.Minutes));
                                }

                                int lateMinutes = System.Convert.ToInt32(lateArrival);

                                TimeSpan graceSpan = TimeSpan.Parse(lateHour);
                                int graceMinutes = System.Convert.ToInt32(graceSpan.Minutes);

                                graceSpan = TimeSpan.Parse(lateHour);
                                if (lateMinutes > graceMinutes + (graceSpan.Hours * 60))
                                {
                                    TimeSpan inClock = TimeSpan.Parse(inTimeText);
                                    TimeSpan startClock = TimeSpan.Parse(shiftTimeText);

                                    TimeSpan result0 = (inClock.Subtract(startClock));
                                    int h = (result0.Hours * 60);
                                    TimeSpan result01 = (inClock.Subtract(startClock));
                                    lateArrival = (h + (result01.Minutes));
                                }
                                else
                                {
                                    lateArrival = 0;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // A row still coded OFF is a week off. All worked minutes count as
                        // overtime and over-stay, and the status is WO, or POW when there is an
                        // in.
                        if (shiftAttended.Trim() == "OFF")
                        {
                            lateArrival = 0;
                            earlyDeptTime = 0;
                            AbsentValue = 1;
                            PresentValue = 0;
                            woValue = 1;
                            otDuration = (presentTime);
                            osDuration = (presentTime);
                            Status = "WO";
                            remark = "Week OFF";

                            if (intime1 != "null")
                            {
                                Status = "POW";
                            }
                        }
                        // Holidays dated on rDate; only the first returned row is examined.
                        DataTable holidayTable = Zaltezo._7.AccessDataBase.GetDataTable("select   holidaydate as holidaydate1 ,empid ,HolidayName from Mst_holiday where  holidaydate  Between  DateSerial(" + rDate.Year + ", " + rDate.Month + ", " + rDate.Day + ")   and  DateSerial(" + rDate.Year + ", " + rDate.Month + ", " + rDate.Day + ") ");

                        if (holidayTable.Rows.Count > 0)
                        {
                            // The day counts as a holiday when that row's empid text contains the
                            // shift code. An empty shiftAttended matches every holiday, because
                            // String.Contains("") is true.
                            if (holidayTable.Rows[0]["empid"].ToString().Contains(shiftAttended))
                            {
                                isHoliday = true;
                            }
                        }
                        else
                        {
                            isHoliday = false;
                        }

                        // A holiday becomes HLD with the stored remark, or POH when punched, with
                        // present time recomputed from in to out.
                        if (isHoliday == true)
                        {
                            holidayValue = 1;
                            AbsentValue = 0;
                            Status = "HLD";

                            remark = dtTran.Rows[i]["remark"].ToString();

                            if (intime1 != "null")
                            {
                                holidayValue = 1;
                                PresentValue = 0;
                                AbsentValue = 0;
                                Status = "POH";

                                if (finalOutTime != "null")
                                {
                                    try
                                    {
                                        presentTime = Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Minute, DateTime.Parse(intime1), DateTime.Parse(finalOutTime), Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }

                        // Leave is looked up only for days without an in time.
                        if (intime1 == "null")
                        {
                            try
                            {
                                leaveValue = double.Parse(dtTran.Rows[i]["LEAVEVALUE"].ToString());
                            }
                            catch (Exception)
                            {
                                leaveValue = 0;
                            }
                            string leaveDateFilter = "  Fromdate  <=  DateSerial(" + rDate.Year + ", " + rDate.Month + ", " + rDate.Day + ") and todate>=DateSerial(" + rDate.Year + ", " + rDate.Month + ", " + rDate.Day + ")   ";
                            // Leave applications covering rDate for this employee, joined to their
                            // leave type; only the first row is used.
                            DataTable dtLeave = Zaltezo._7.AccessDataBase.GetDataTable("select * from Mst_LeaveApplication a inner join Mst_LeaveType b on b.LeaveTypeId=a.Leaveid  where  " + leaveDateFilter + "       and empid=" + eEmpId + "");
                            leaveValue = 0;
                            leaveRemark = "";
                            if (dtLeave.Rows.Count > 0)
                            {
                                // leaveRemark keeps the type code for the status suffix added
                                // after the slab step.
                                leaveRemark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                if (dtLeave.Rows.Count > 0)
                                {
                                    remark = dtLeave.Rows[0]["Reason"].ToString();
                                    dtTran.Rows[i]["Reason"] = remark;

                                    punchRemark = "";

                                    remark = dtLeave.Rows[0]["LTypeCode"].ToString();

                                    dtTran.Rows[i]["LEAVECODE"] = dtLeave.Rows[0]["LTypeCode"];
                                    // Dur1 to Dur4 are checked in turn and the later match wins,
                                    // so a row marked both Half Day and Full Day gives 1.
                                    if (dtLeave.Rows[0]["Dur1"].ToString().Trim() == "Quarter")
                                    {
                                        leaveValue = .25;

                                        remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                    }
                                    if (dtLeave.Rows[0]["Dur2"].ToString().Trim() == "Half Day")
                                    {
                                        leaveValue = .5;
                                        remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                    }
                                    if (dtLeave.Rows[0]["Dur3"].ToString().Trim() == "Three Fourth")
                                    {
                                        leaveValue = .75;
                                        remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                    }
                                    if (dtLeave.Rows[0]["Dur4"].ToString().Trim() == "Full Day")
                                    {
                                        leaveValue = 1;
                                        remark = dtLeave.Rows[0]["LTypeCode"].ToString();
                                    }
                                }
                            }
                            // Splits the day between leave, presence and absence. Quarter leave
                            // gives 0.75 absent with no work, or 0.75 present with work. Half
                            // leave gives 0.5 present or 0.5 absent, and three-fourth leave gives
                            // 0.25 present or 0.25 absent. Remarks read like 0.25, the code, then
                            // -Absent.
                            if (leaveValue > 0)
                            {
                                if (leaveValue == .25)
                                {
                                    leaveValue = .25;
                                    AbsentValue = .75;
                                    PresentValue = 0;
                                    if (presentTime > 0)
                                    {
                                        leaveValue = .25;
                                        AbsentValue = .25;
                                        PresentValue = .75;
                                    }
                                    else
                                    {
                                        leaveValue = .25;
                                        AbsentValue = .75;
                                        PresentValue = 0;
                                    }
                                    string presence = "Absent";
                                    if (PresentValue > 0)
                                    {
                                        presence = "Present";
                                    }
                                    else
                                    {
                                        presence = "Absent";
                                    }
                                    remark = leaveValue + " " + dtTran.Rows[i]["LEAVECODE"].ToString() + " -" + presence;
                                }
                                else if (leaveValue == .5)
                                {
                                    leaveValue = .5;
                                    if (presentTime > 0)
                                    {
                                        AbsentValue = 0;
                                        PresentValue = .5;
                                    }
                                    else
                                    {
                                        AbsentValue = .5;
                                        PresentValue = 0;
                                    }

                                    string presence = "Absent";
                                    if (PresentValue > 0)
                                    {
                                        presence = "Present";
                                    }
                                    else
                                    {
                                        presence = "Absent";
                                    }

                                    remark = leaveValue + " " + dtTran.Rows[i]["LEAVECODE"].ToString() + " -" + presence;
                                }
                                else if (leaveValue == .75)
                                {
                                    leaveValue = .75;
                                    AbsentValue = .25;
                                    PresentValue = 0;
                                    if (presentTime > 0)
                                    {
                                        leaveValue = .75;
                                        AbsentValue = 0;
                                        PresentValue = .25;
                                    }
                                    else
                                    {
                                        leaveValue = .75;
                                        AbsentValue = .25;
                                        PresentValue = 0;
                                    }

                                    string presence = "Absent";
                                    if (PresentValue > 0)
                                    {
                                        presence = "Present";
                                    }
                                    else
                                    {
                                        presence = "Absent";
                                    }

                                    remark = leaveValue + " " + dtTran.Rows[i]["LEAVECODE"].ToString() + " -" + presence;
                                }
                                else
                                {
                                    // Full-day leave sets the status to the leave code itself.
                                    if (intime1 == "null")
                                    {
                                        leaveValue = 1;
                                        AbsentValue = 0;
                                        PresentValue = 0;
                                        remark = dtTran.Rows[i]["LEAVECODE"].ToString();
                                        Status = dtTran.Rows[i]["LEAVECODE"].ToString();
                                        string presence = "Absent";
                                        if (PresentValue > 0)
                                        {
                                            presence = "Present";
                                        }
                                        else
                                        {
                                            presence = "Absent";
                                        }

                                        remark = leaveValue + " " + dtTran.Rows[i]["LEAVECODE"].ToString() + " -" + presence;
                                    }
                                }
                            }
                        }

                        // OFF days earn a week off only after enough punched days.
                        // Database.wocount counts rows with an in since the last OFF row and is
                        // compared with MinPresentForWO: with 5 required and 4 punched days, the
                        // OFF day is absent. wocount is reset here but not when the method starts,
                        // so it carries over from earlier calls.
                        if (shiftAttended.Trim() == "OFF")
                        {
                            try
                            {
                                // A MinPresentForWO that does not parse skips this block, keeping
                                // the earlier WO values and leaving wocount as it was.
                                decimal minPresent = decimal.Parse(Tab.Rows[0]["MinPresentForWO"].ToString().Trim());
                                int ol = System.Convert.ToInt32((minPresent));

                                if (Database.wocount >= minPresent)
                                {
                                    remark = "";
                                    AbsentValue = 0;
                                    PresentValue = 0;
                                    woValue = 1;
                                    Status = "WO";

                                    if (intime1 != "null")
                                    {
                                        Status = "POW";
                                    }
                                }
                                else
                                {
                                    remark = "Due to Max Absent in this Week";
                                    AbsentValue = 1;
                                    PresentValue = 0;
                                    woValue = 0;
                                    Status = "A";
                                }
                                Database.wocount = 0;
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // With AWAasAAA, an OFF day becomes absent when the card has no punch at
                        // all from the day before to the day after. Each end is widened by one
                        // more day when that neighbouring day is a holiday.
                        if (Tab.Rows[0]["AWAasAAA"].ToString() == "True")   //Absent before and after week off
                        {
                            try
                            {
                                if (shiftAttended == "OFF")
                                {
                                    DateTime fromDate = rDate;
                                    DateTime toDate = rDate;

                                    // Looks for holidays from the day before through rDate itself.
                                    string holidayBeforeQuery = "SELECT CDate(Format(holidaydate,'" + Database.dateformat + "')) as holidaydate1 ,empid ,HolidayName from Mst_Holiday where   holidaydate  between  #" + rDate.AddDays(-1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#  and #" + rDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";

                                    DataTable dtHolidayBefore = Zaltezo._7.AccessDataBase.GetDataTable(holidayBeforeQuery);

                                    if (dtHolidayBefore.Rows.Count > 0)
                                    {
                                        fromDate = fromDate.AddDays(-2);
                                    }
                                    else
                                    {
                                        fromDate = fromDate.AddDays(-1);
                                    }

                                    string holidayAfterQuery = "SELECT CDate(Format(holidaydate,'" + Database.dateformat + "')) as holidaydate1 ,empid ,HolidayName from Mst_Holiday where   holidaydate  between  #" + rDate.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#  and #" + rDate.AddDays(1).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";

                                    DataTable dtHolidayAfter = Zaltezo._7.AccessDataBase.GetDataTable(holidayAfterQuery);

                                    if (dtHolidayAfter.Rows.Count > 0)
                                    {
                                        toDate = toDate.AddDays(2);
                                    }
                                    else
                                    {
                                        toDate = toDate.AddDays(1);
                                    }

                                    // The punch range runs from the first day, at rDate's time of
                                    // day plus one second, to 23:59:59 of the last day, and
                                    // includes the OFF day.
                                    string punchRange = "  and  punchdatetime Between  DateSerial(" + fromDate.Year + ", " + fromDate.Month + ", " + fromDate.Day + ") + TimeSerial(" + fromDate.Hour + ", " + fromDate.Minute + ", 1)  and DateSerial(" + toDate.Year + ", " + toDate.Month + ", " + toDate.Day + ") +TimeSerial(23,59,59)";

                                    DataTable dtPunchCount = Zaltezo._7.AccessDataBase.GetDataTable("select count(cardno) as empid from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "'   " + punchRange + " ");

                                    if (dtPunchCount.Rows.Count > 0)
                                    {
                                        // A count of zero makes the day absent. Any punch keeps
                                        // the week off, or POW when overtime exists.
                                        if (dtPunchCount.Rows[0]["empid"].ToString().Trim() == "0")
                                        {
                                            remark = "Due to Absent Before and after WO";
                                            AbsentValue = 1;
                                            PresentValue = 0;
                                            woValue = 0;
                                            Status = "A";
                                        }
                                        else
                                        {
                                            remark = "";
                                            AbsentValue = 0;
                                            PresentValue = 0;
                                            woValue = 1;
                                            Status = "WO";

                                            if (otDuration > 0)
                                            {
                                                Status = "POW";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        remark = "Due to Absent Before and after WO";
                                        AbsentValue = 1;
                                        PresentValue = 0;
                                        woValue = 0;
                                        Status = "A";
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // HLAasAAA runs the same test over a fixed range from the day before to
                        // the end of the day after. It runs after the AWAasAAA test, so its
                        // outcome wins when both are on.
                        if (Tab.Rows[0]["HLAasAAA"].ToString() == "True" && shiftAttended == "OFF")
                        {
                            try
                            {
                                DateTime fromDate;

                                DateTime toDate;

                                fromDate = rDate;

                                fromDate = fromDate.AddDays(-1);

                                toDate = rDate;

                                toDate = toDate.AddDays(1);

                                // The range is written as invariant month-first # literals, as
                                // Access expects them.
                                DataTable dtPunchCount = Zaltezo._7.AccessDataBase.GetDataTable("select count(cardno) as empid from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "' and punchdatetime Between  #" + fromDate.ToString("MM/dd/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture) + "# and #" + toDate.ToString("MM/dd/yyyy 23:59:59", System.Globalization.CultureInfo.InvariantCulture) + "# ");
                                if (dtPunchCount.Rows.Count > 0)
                                {
                                    if (dtPunchCount.Rows[0]["empid"].ToString().Trim() == "0")
                                    {
                                        remark = "Due to Leave Before After WO";
                                        AbsentValue = 1;
                                        PresentValue = 0;
                                        woValue = 0;
                                        Status = "A";
                                    }
                                    else
                                    {
                                        remark = "";
                                        AbsentValue = 0;
                                        PresentValue = 0;
                                        woValue = 1;
                                        Status = "WO";

                                        if (otDuration > 0)
                                        {
                                            Status = "POW";
                                        }
                                    }
                                }
                                else
                                {
                                    remark = "Due to Leave Before After Leave";
                                    AbsentValue = 1;
                                    PresentValue = 0;
                                    woValue = 0;
                                    Status = "A";
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // On a working day with EnableShowLunchAsOt True, overtime not above
                        // IgnoreOTSetting is dropped: "00:30" with 25 minutes of overtime gives 0.
                        if (presentTime > 0 && woValue == 0 && holidayValue < 1 && Status != "HLD")
                        {
                            if (Tab.Rows[0]["EnableShowLunchAsOt"].ToString().Trim() == "True")
                            {
                                try
                                {
                                    TimeSpan ignoreOtSpan;
                                    ignoreOtSpan = TimeSpan.Parse(Tab.Rows[0]["IgnoreOTSetting"].ToString());
                                    int ignoreOtMinutes = (ignoreOtSpan.Hours * 60) + ignoreOtSpan.Minutes;

                                    if (!(otDuration > ignoreOtMinutes))
                                    {
                                        otDuration = 0;

                                        osDuration = 0;
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // On a worked holiday, all present minutes count as overtime.
                        if (Status == "POH")
                        {
                            if (presentTime > 0)
                            {
                                otDuration = (presentTime);

                                osDuration = (presentTime);
                            }
                        }

                        // Late and early penalties on working days use LateArrival and EarlyDept
                        // (h:mm) as limits. Showforlate or Showforealry 1 gives P/2, and 2 gives
                        // A. Early departure is checked only when late arrival does not exceed its
                        // limit.
                        if (Tab.Rows.Count > 0 && shiftAttended != "OFF" && holidayValue == 0 && Status != "HLD")
                        {
                            try
                            {
                                long lateLimit = 0;
                                long earlyLimit = 0;
                                TimeSpan lateLimitSpan = TimeSpan.Parse(Tab.Rows[0]["LateArrival"].ToString());
                                TimeSpan earlyLimitSpan = TimeSpan.Parse(Tab.Rows[0]["EarlyDept"].ToString());
                                lateLimit = (lateLimitSpan.Hours * 60) + (lateLimitSpan.Minutes);
                                earlyLimit = (earlyLimitSpan.Hours * 60) + (earlyLimitSpan.Minutes);

                                if (lateArrival > lateLimit)
                                {
                                    if (Tab.Rows[0]["Showforlate"].ToString().Trim() == "1" && shiftAttended != "OFF" && isHoliday == false)
                                    {
                                        PresentValue = .5;

                                        AbsentValue = 0.5;
                                        Status = "P/2";

                                        remark = "Due to late Arrival";
                                    }
                                    else if (Tab.Rows[0]["Showforlate"].ToString().Trim() == "2" && shiftAttended != "OFF" && isHoliday == false)
                                    {
                                        PresentValue = 0;

                                        AbsentValue = 1;
                                        Status = "A";

                                        remark = "Due to late Arrival";
                                    }
                                }
                                else
                                {
                                    if (earlyDeptTime > earlyLimit)
                                    {
                                        if (Tab.Rows[0]["Showforealry"].ToString().Trim() == "1" && shiftAttended != "OFF" && isHoliday == false)
                                        {
                                            PresentValue = .5;

                                            AbsentValue = 0.5;
                                            Status = "P/2";

                                            remark = "Due to Ealry Dept";
                                        }
                                        else if (Tab.Rows[0]["Showforealry"].ToString().Trim() == "2" && shiftAttended != "OFF" && isHoliday == false)
                                        {
                                            PresentValue = 0;

                                            AbsentValue = 1;
                                            Status = "A";

                                            remark = "Due to Ealry Dept";
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // With otFormula 1, the early minutes already counted in overtime are
                        // taken out of present time.
                        if (otDuration > 0 && shiftAttended != "OFF")
                        {
                            if (Tab.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                            {
                                if (earlyarrivalTime > 0)
                                {
                                    presentTime = presentTime - earlyarrivalTime;
                                }
                            }
                        }

                        if (lateArrival < 0)
                        {
                            lateArrival = 0;
                        }
                        string departureText = "";

                        // Restores the early-departure minutes from outDiff: an out at 17:20
                        // against 18:00 gives 40.
                        if (outDiff < 0 && earlyDeptTime > 0)
                        {
                            try
                            {
                                departureText = outDiff.ToString().Replace("-", "");
                                earlyDeptTime = int.Parse(departureText);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        if (otDuration < 0)
                        {
                            otDuration = 0;
                        }

                        // devicemodel 4 sets the loss by present value: none when fully present,
                        // half the scheduled span (540 gives 270) for a half day, and the full
                        // span for none. Later steps can still change it.
                        if (Zaltezo._7.Program.devicemodel == 4 && woValue != 1 && holidayValue != 1)
                        {
                            if (PresentValue == 1)
                            {
                                totalLoss = 0;
                            }

                            if (PresentValue == 0.5)
                            {
                                totalLoss = DateAndTime.DateDiff(DateInterval.Minute, (DateTime.Parse(schInTime.Replace("'", ""))), (DateTime.Parse(schOutTime.Replace("'", ""))), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                totalLoss = totalLoss / 2;
                            }
                            if (PresentValue == 0)
                            {
                                totalLoss = DateAndTime.DateDiff(DateInterval.Minute, (DateTime.Parse(schInTime.Replace("'", ""))), (DateTime.Parse(schOutTime.Replace("'", ""))), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            }
                        }

                        // A remark from the punches takes precedence over the computed one.
                        if (punchRemark.Length > 1)
                        {
                            remark = punchRemark;
                            punchRemark = "";
                        }

                        // devicemodel 4 without WorkHrCalc 1 rewrites the Punch columns from every
                        // punch in the shift window, in pairs like WorkHrCalc 1 but adding no
                        // minutes.
                        if (Zaltezo._7.Program.devicemodel == 4 && Tab.Rows[0]["WorkHrCalc"].ToString() != "1")
                        {
                            // Unlike the earlier punch queries this one has no DISTINCT and no
                            // previous-day filter, and compares at minute precision through cdate.
                            DataTable dtPunches = GetDataTable("select  format(punchdatetime,'" + dateTimeFormat + "') as  punchdatetime from Tran_MachineRawPunch where cardno ='" + Tab.Rows[0]["CardNo"].ToString() + "' and cdate(format(punchdatetime,'" + dateTimeFormat + "')) Between  cdate('" + sTime.ToString(dateTimeFormat) + "') and cdate('" + eTime.ToString(dateTimeFormat) + "')  Order by  punchdatetime  ", con);
                            if (dtPunches.Rows.Count > 0)
                            {
                                try
                                {
                                    if (dtPunches.Rows.Count >= 2)
                                    {
                                        for (int j = 0; j < dtPunches.Rows.Count - 1; j += 2)
                                        {
                                            int gapMinutes, firstMinutes, nextMinutes;
                                            string duplicateText = duplicateMin.ToString().Replace(".", ":");

                                            TimeSpan duration;
                                            TimeSpan firstTime = TimeSpan.Parse(DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString("HH:mm:ss"));
                                            TimeSpan nextTime = TimeSpan.Parse(DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString("HH:mm:ss"));

                                            duration = TimeSpan.Parse(duplicateText);
                                            gapMinutes = (duration.Hours * 60) + duration.Minutes;
                                            firstMinutes = (firstTime.Hours * 60) + firstTime.Minutes;
                                            nextMinutes = (nextTime.Hours * 60) + nextTime.Minutes;

                                            if ((nextMinutes) - (firstMinutes) < (gapMinutes) && (nextMinutes) - (firstMinutes) > 0)
                                            {
                                                if (j == 0)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch1='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch2='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 2)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch3='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch4='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 4)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch5='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch6='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 6)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch7='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch8='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 8)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch9='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch10='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 10)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch11='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch12='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 12)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch13='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch14='" + DateTime.Parse(dtPunches.Rows[j + 2]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 14)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch15='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch16='" + DateTime.Parse(dtPunches.Rows[j + 2]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                            }
                                            else
                                            {
                                                if (j == 0)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch1='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch2='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 2)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch3='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch4='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 4)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch5='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch6='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 6)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch7='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch8='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 8)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch9='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch10='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 10)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch11='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch12='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 12)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch13='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch14='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                                if (j == 14)
                                                {
                                                    tie = "Update Tran_Attendance Set Punch15='" + DateTime.Parse(dtPunches.Rows[j]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "'" + ", Punch16='" + DateTime.Parse(dtPunches.Rows[j + 1]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                                // A single punch only fills Punch1.
                                if (dtPunches.Rows.Count == 1)
                                {
                                    tie = "Update Tran_Attendance Set Punch1='" + DateTime.Parse(dtPunches.Rows[0]["punchdatetime"].ToString()).ToString(dateTimeFormat) + "' where   RowId=" + dtTran.Rows[i]["RowId"];
                                    Zaltezo._7.AccessDataBase.InsertData(tie);
                                }
                            }
                        }
                        // On devicemodel 4, a single-punch day shows no late arrival, and a
                        // holiday's shift start and end become the day's date.
                        if (Zaltezo._7.Program.devicemodel == 4)
                        {
                            if (singlePunchFlag == 1)
                            {
                                lateArrival = 0;
                            }
                            if (holidayValue > 0)
                            {
                                shiftStartText = rDate.ToString(Database.dateformatwithtime);
                                dtTran.Rows[i]["ShiftStartTime"] = shiftStartText;
                                shiftEndText = rDate.ToString(Database.dateformatwithtime);
                                dtTran.Rows[i]["ShiftEndTime"] = shiftEndText;
                            }
                        }
                        // From here the results go into the loaded row dtTran.Rows[i], which the
                        // adapter or the devicemodel 1 UPDATE then saves.
                        singlePunchFlag = 0;
                        dtTran.Rows[i]["LEAVECODE"] = dtTran.Rows[i]["LEAVECODE"];
                        dtTran.Rows[i]["allpunchs"] = allpunchs;
                        dtTran.Rows[i]["OutWorkDuration"] = outWorkDuration;
                        dtTran.Rows[i]["Wo_Value"] = woValue;
                        dtTran.Rows[i]["Holiday_Value"] = holidayValue;
                        dtTran.Rows[i]["AbsentValue"] = AbsentValue;
                        dtTran.Rows[i]["PresentValue"] = PresentValue;

                        // Shift start and end without quotes; OFF rows get the bare date.
                        shiftStartText = shiftStartText.Replace("'", "");
                        if (shiftStartText == "null")
                        {
                            shiftStartText = rDate.ToString(Database.dateformat);
                        }

                        if (shiftStartText.Length > 2)
                        {
                            dtTran.Rows[i]["ShiftStartTime"] = shiftStartText;
                        }

                        shiftEndText = shiftEndText.Replace("'", "");
                        if (shiftEndText == "null")
                        {
                            shiftEndText = rDate.ToString(Database.dateformat);
                        }
                        if (shiftEndText.Length > 2)
                        {
                            dtTran.Rows[i]["ShiftEndTime"] = shiftEndText;
                        }

                        // When there is no lunch, the lunch end falls back to the date in the
                        // date-with-time format and the lunch start to the date format.
                        lunchEndText = lunchEndText.Replace("'", "");
                        if (lunchEndText == "null")
                        {
                            lunchEndText = rDate.ToString(Database.dateformatwithtime);
                        }

                        lunchStartText = lunchStartText.Replace("'", "");
                        if (lunchStartText == "null")
                        {
                            lunchStartText = rDate.ToString(Database.dateformat);
                        }

                        if (lunchStartText.Length > 2)
                        {
                            dtTran.Rows[i]["LUNCHSTARTTIME"] = lunchStartText;
                        }

                        if (lunchEndText.Length > 2)
                        {
                            dtTran.Rows[i]["LunchEndTime"] = lunchEndText;
                        }

                        // HoursWorked gets the final present minutes after every deduction above.
                        dtTran.Rows[i]["HoursWorked"] = presentTime;

                        dtTran.Rows[i]["ExcLunchHours"] = excLunchHours;
                        dtTran.Rows[i]["OtDuration"] = otDuration;

                        dtTran.Rows[i]["OsDuration"] = osDuration;
                        dtTran.Rows[i]["OtAmount"] = otAmount;

                        dtTran.Rows[i]["EarlyArrival"] = earlyarrivalTime;
                        dtTran.Rows[i]["LateArrival"] = lateArrival;

                        dtTran.Rows[i]["LunchEarlyDeparture"] = lunchEarlyDeparture;
                        dtTran.Rows[i]["LunchLateArrival"] = lunchLateArrival;

                        dtTran.Rows[i]["Status"] = Status;

                        dtTran.Rows[i]["ShiftAttended"] = shiftAttended;

                        // In1, out1 and Out2 are cleared first, then set only when the text is
                        // longer than 5 characters, which rules out "null".
                        inText = inText.Replace("'", "");
                        try
                        {
                            dtTran.Rows[i]["In1"] = DBNull.Value;
                        }
                        catch (Exception)
                        {
                        }
                        if (inText.Length > 5)
                        {
                            dtTran.Rows[i]["In1"] = inText;
                        }

                        try
                        {
                            dtTran.Rows[i]["out1"] = DBNull.Value;
                        }
                        catch (Exception)
                        {
                        }

                        outtime1 = outtime1.Replace("'", "");
                        if (outtime1.Length > 5)
                        {
                            dtTran.Rows[i]["out1"] = outtime1;
                        }

                        try
                        {
                            dtTran.Rows[i]["Out2"] = DBNull.Value;
                        }
                        catch (Exception)
                        {
                        }

                        outText = outText.Replace("'", "");
                        if (outText.Length > 5)
                        {
                            dtTran.Rows[i]["Out2"] = outText;
                        }

                        dtTran.Rows[i]["In1Mannual"] = in1Manual;

                        dtTran.Rows[i]["In2Mannual"] = in2Manual;
                        // A real in time counts toward the week-off rule, whatever the day type.
                        if (inText.Length > 6)
                        {
                            Database.wocount = Database.wocount + 1;
                        }

                        // The lunch length in minutes goes to mGatePass; a failed parse leaves 0.
                        double lunchMinutes = 0;
                        double netShiftMinutes = 0;
                        try
                        {
                            DateTime endTime = DateTime.Parse(lunchEndText);

                            TimeSpan ts = endTime.Subtract(DateTime.Parse(lunchStartText));
                            lunchMinutes = ts.TotalMinutes;

                            dtTran.Rows[i]["mGatePass"] = lunchMinutes.ToString();
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            // Net shift minutes are the shift span minus lunch, not below 0,
                            // stored in VOUCHER_NO: 540 - 90 = 450.
                            DateTime endTime = DateTime.Parse(shiftEndText);

                            TimeSpan ts = endTime.Subtract(DateTime.Parse(shiftStartText));
                            netShiftMinutes = ts.TotalMinutes;
                            netShiftMinutes = netShiftMinutes - lunchMinutes;
                            if (netShiftMinutes < 0)
                            {
                                netShiftMinutes = 0;
                            }
                            dtTran.Rows[i]["VOUCHER_NO"] = netShiftMinutes.ToString();
                        }
                        catch (Exception)
                        {
                        }
                        // Lunch minutes are taken off the loss, which is floored at 0.
                        totalLoss = totalLoss - lunchMinutes;

                        if (totalLoss < 0)
                        {
                            totalLoss = 0;
                        }
                        // Only days with both an in and an out reach this block.
                        if (inText.Length > 7 && outText.Length > 7)
                        {
                            string clampedIn = inText;
                            // OTHalfProcess is the time inside the shift. An in at 08:50 and an
                            // out at 18:20 against 09:00–18:00 give 540, less 90 of lunch when
                            // WorkHrCalc is 3, so 450.
                            if (DateTime.Parse(inText) < DateTime.Parse(shiftStartText))
                            {
                                clampedIn = shiftStartText;
                            }

                            string clampedOut = outText;

                            if (DateTime.Parse(outText) > DateTime.Parse(shiftEndText))
                            {
                                clampedOut = shiftEndText;
                            }

                            TimeSpan ts = DateTime.Parse(clampedOut).Subtract(DateTime.Parse(clampedIn));

                            double clampedMinutes = ts.TotalMinutes;

                            if (clampedMinutes > thresholdMinutes)
                            {
                                if (Tab.Rows[0]["WorkHrCalc"].ToString() == "3")
                                {
                                    clampedMinutes = clampedMinutes - lunchMinutes;
                                }
                            }

                            if (clampedMinutes < 0)
                            {
                                clampedMinutes = 0;
                            }
                            dtTran.Rows[i]["OTHalfProcess"] = clampedMinutes.ToString();

                            // Raw worked minutes, with spans over 400 losing the lunch minutes;
                            // the value is stored in ReasonCode.
                            ts = DateTime.Parse(outText).Subtract(DateTime.Parse(inText));
                            double workedMinutes = ts.TotalMinutes;

                            if (workedMinutes > 400)
                            {
                                workedMinutes -= lunchMinutes;
                            }

                            totalLoss = 0;
                            // TotalLossHrs is the net shift minus the worked minutes when the day
                            // is short. The next test compares against thresholdMinutes, which is
                            // 0 here, and clears the loss for any worked span that is not
                            // negative.
                            if (workedMinutes <= netShiftMinutes)
                            {
                                totalLoss = netShiftMinutes - workedMinutes;
                            }

                            if (workedMinutes >= thresholdMinutes)
                            {
                                totalLoss = 0;
                            }
                            dtTran.Rows[i]["TotalLossHrs"] = totalLoss;
                            dtTran.Rows[i]["MOtDuration"] = otDuration;

                            dtTran.Rows[i]["ReasonCode"] = workedMinutes.ToString();
                            try
                            {
                                // A stored LEAVEAMOUNT of 0.5, read at load time and not yet
                                // overwritten, marks a half leave. flag gets half the net shift,
                                // the loss becomes 0, and the remark reads like P/2 With 0.5
                                // Leave.
                                if (double.Parse(dtTran.Rows[i]["LEAVEAMOUNT"].ToString()) == .5)
                                {
                                    dtTran.Rows[i]["flag"] = (netShiftMinutes / 2);

                                    dtTran.Rows[i]["TotalLossHrs"] = 0;
                                    leaveValue = .5;

                                    earlyDeptTime = 0;

                                    remark = Status + " With " + leaveValue + " Leave";
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            // Without both an in and an out, OTHalfProcess is 0.
                            dtTran.Rows[i]["OTHalfProcess"] = 0;
                        }

                        // On leave days with no in, a full leave puts the whole net shift in flag
                        // with no loss.
                        if (leaveValue == 1 && inText == "null")
                        {
                            dtTran.Rows[i]["flag"] = netShiftMinutes;
                            dtTran.Rows[i]["TotalLossHrs"] = 0;
                        }

                        // A half leave with no in puts half the net shift in both flag and
                        // TotalLossHrs.
                        if (leaveValue == .5 && inText == "null")
                        {
                            dtTran.Rows[i]["flag"] = (netShiftMinutes / 2);
                            dtTran.Rows[i]["TotalLossHrs"] = (netShiftMinutes / 2);
                        }

                        // Writes remark, early departure and leave value; leaveamount is
                        // overwritten with the computed leave value.
                        dtTran.Rows[i]["Remark"] = remark;
                        dtTran.Rows[i]["EarlyDeparture"] = earlyDeptTime;
                        dtTran.Rows[i]["LeaveValue"] = leaveValue;

                        dtTran.Rows[i]["leaveamount"] = leaveValue;

                        dtTran.Rows[i]["Out2Mannual"] = out2Manual;
                        dtTran.Rows[i]["Out1Mannual"] = out1Manual;

                        dtTran.Rows[i]["in_temp"] = inTemp;

                        dtTran.Rows[i]["out_temp"] = outTemp;

                        // Clears the values that must not reach the next row.
                        lunchMinutes = 0;
                        totalLoss = 0;
                        inTemp = "";
                        outTemp = "";
                        // Gives the next row the caller's shift table again.
                        dtShift = originalShifts;

                        try
                        {
                            double lateFactor = 0;
                            double earlyFactor = 0;
                            // The graded late and early deductions come from the policy's four
                            // slabs; any failure leaves the earlier status.
                            string slabQuery = "Select chkativelate,chkActiveEralygoing,txtLate1,txtLate2,txtLate3,txtLate4,cboLateded1,cboLateded2,cboLateded3,cboLateded4,txtEalry1,txtEalry2,txtEalry3,txtEalry4,cboEarlyded1,cboEarlyded2,cboEarlyded3,cboEarlyded4 from Mst_EmpOfficeTime Where OTimePoliceId=" + Tab.Rows[0]["OTimePoliceID"].ToString();

                            DataTable dtSlabs = Zaltezo._7.AccessDataBase.GetDataTable(slabQuery);
                            int Lateactive = 0;

                            try
                            {
                                // A missing or non-numeric flag counts as off.
                                Lateactive = int.Parse(dtSlabs.Rows[0]["chkativelate"].ToString());
                            }
                            catch (Exception)
                            {
                                Lateactive = 0;
                            }

                            int EarlyActive = 0;

                            try
                            {
                                EarlyActive = int.Parse(dtSlabs.Rows[0]["chkActiveEralygoing"].ToString());
                            }
                            catch (Exception)
                            {
                                EarlyActive = 0;
                            }

                            int lateshow = 0;
                            // lateFactor is 1 when there is late arrival on a working day, or when
                            // late slabs are active on an OFF day. Otherwise it takes the present
                            // value, which equals 1 only on a fully present day.
                            if (lateArrival > 0 && shiftAttended != "OFF")
                            {
                                lateshow = 1;

                                lateFactor = 1;
                            }
                            else
                            {
                                if (Lateactive == 1 && shiftAttended == "OFF")
                                {
                                    lateshow = 1;
                                    lateFactor = 1;
                                }
                                else
                                {
                                    lateshow = 0;
                                    lateFactor = PresentValue;
                                }
                            }

                            // earlyFactor follows the same rule with early departure and the
                            // early-going flag.
                            if (earlyDeptTime > 0 && shiftAttended != "OFF")
                            {
                                earlyFactor = 1;
                            }
                            else
                            {
                                if (EarlyActive == 1 && shiftAttended == "OFF")
                                {
                                    earlyFactor = 1;
                                }
                                else
                                {
                                    earlyFactor = PresentValue;
                                }
                            }

                            // The slabs apply only to days still above half present.
                            if (lateArrival > 0 && PresentValue > .5)
                            {
                                if (Tab.Rows.Count > 0 && lateshow == 1)
                                {
                                    try
                                    {
                                        long limit1 = 0;
                                        long limit2 = 0;
                                        long limit3 = 0;
                                        long limit4 = 0;

                                        // The limits are parsed as h:mm text, so 00:30 gives 30
                                        // minutes.
                                        TimeSpan limit1Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate1"].ToString());
                                        TimeSpan limit2Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate2"].ToString());
                                        TimeSpan limit3Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate3"].ToString());
                                        TimeSpan limit4Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtLate4"].ToString());

                                        limit1 = (limit1Span.Hours * 60) + (limit1Span.Minutes);
                                        limit2 = (limit2Span.Hours * 60) + (limit2Span.Minutes);
                                        limit3 = (limit3Span.Hours * 60) + (limit3Span.Minutes);
                                        limit4 = (limit4Span.Hours * 60) + (limit4Span.Minutes);

                                        // Each slab whose limit is passed sets present value to
                                        // (100 - deduction)/100, and later slabs overwrite earlier
                                        // ones. Limits 00:10/00:30/01:00/02:00 with deductions
                                        // 10/25/50/100 and 35 minutes late apply slab 1 and then
                                        // slab 2, giving 0.75, P-LT.
                                        if (lateArrival > limit1 && lateFactor == 1)
                                        {
                                            if (int.Parse(dtSlabs.Rows[0]["cboLateded1"].ToString().Trim()) > 0 && isHoliday == false)
                                            {
                                                int presentPercent = 100;
                                                presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboLateded1"].ToString().Trim()));
                                                PresentValue = presentPercent / 100.0;
                                                AbsentValue = 1 - PresentValue;
                                                // The resulting status is P-LT above 0.5, P/2-LT
                                                // from just above 0 up to 0.5, and A-LT at 0.
                                                Status = "P/LT";

                                                if (PresentValue > .5)
                                                {
                                                    Status = "P-LT";
                                                }
                                                else if (PresentValue <= .5 && PresentValue > 0)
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

                                        if (lateArrival > limit2 && lateFactor == 1)
                                        {
                                            if (int.Parse(dtSlabs.Rows[0]["cboLateded2"].ToString().Trim()) > 0 && isHoliday == false)
                                            {
                                                int presentPercent = 100;
                                                presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboLateded2"].ToString().Trim()));
                                                PresentValue = presentPercent / 100.0;
                                                AbsentValue = 1 - PresentValue;
                                                Status = "P/LT";

                                                if (PresentValue > .5)
                                                {
                                                    Status = "P-LT";
                                                }
                                                else if (PresentValue <= .5 && PresentValue > 0)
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

                                        if (lateArrival > limit3 && lateFactor == 1)
                                        {
                                            if (int.Parse(dtSlabs.Rows[0]["cboLateded3"].ToString().Trim()) > 0 && isHoliday == false)
                                            {
                                                int presentPercent = 100;
                                                presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboLateded3"].ToString().Trim()));
                                                PresentValue = presentPercent / 100.0;
                                                AbsentValue = 1 - PresentValue;
                                                Status = "P/LT";

                                                if (PresentValue > .5)
                                                {
                                                    Status = "P-LT";
                                                }
                                                else if (PresentValue <= .5 && PresentValue > 0)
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

                                        // The fourth late slab also requires a day that is not
                                        // OFF.
                                        if (lateArrival > limit4 && lateFactor == 1)
                                        {
                                            if (int.Parse(dtSlabs.Rows[0]["cboLateded4"].ToString().Trim()) > 0 && shiftAttended != "OFF" && isHoliday == false)
                                            {
                                                int presentPercent = 100;
                                                presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboLateded4"].ToString().Trim()));
                                                PresentValue = presentPercent / 100.0;
                                                AbsentValue = 1 - PresentValue;
                                                Status = "P/LT";

                                                if (PresentValue > .5)
                                                {
                                                    Status = "P-LT";
                                                }
                                                else if (PresentValue <= .5 && PresentValue > 0)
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
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            // Early-going slabs work the same way with txtEalry and cboEarlyded,
                            // giving P-EG, P/2-EG or A-EG. They run after the late slabs and can
                            // overwrite their result.
                            if (earlyDeptTime > 0 && PresentValue > .5)
                            {
                                if (Tab.Rows.Count > 0 && earlyFactor == 1)
                                {
                                    try
                                    {
                                        long limit1 = 0;
                                        long limit2 = 0;
                                        long limit3 = 0;
                                        long limit4 = 0;

                                        TimeSpan limit1Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry1"].ToString());
                                        TimeSpan limit2Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry2"].ToString());
                                        TimeSpan limit3Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry3"].ToString());
                                        TimeSpan limit4Span = TimeSpan.Parse(dtSlabs.Rows[0]["txtEalry4"].ToString());

                                        limit1 = (limit1Span.Hours * 60) + (limit1Span.Minutes);
                                        limit2 = (limit2Span.Hours * 60) + (limit2Span.Minutes);
                                        limit3 = (limit3Span.Hours * 60) + (limit3Span.Minutes);
                                        limit4 = (limit4Span.Hours * 60) + (limit4Span.Minutes);

                                        if (earlyDeptTime > limit1 && earlyFactor == 1)
                                        {
                                            if (int.Parse(dtSlabs.Rows[0]["cboEarlyded1"].ToString().Trim()) > 0 && isHoliday == false)
                                            {
                                                int presentPercent = 100;
                                                presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboEarlyded1"].ToString().Trim()));
                                                PresentValue = presentPercent / 100.0;
                                                AbsentValue = 1 - PresentValue;
                                                Status = "P/EG";

                                                if (PresentValue > .5)
                                                {
                                                    Status = "P-EG";
                                                }
                                                else if (PresentValue <= .5 && PresentValue > 0)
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

                                        if (earlyDeptTime > limit2 && earlyFactor == 1)
                                        {
                                            if (int.Parse(dtSlabs.Rows[0]["cboEarlyded2"].ToString().Trim()) > 0 && isHoliday == false)
                                            {
                                                int presentPercent = 100;
                                                presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboEarlyded2"].ToString().Trim()));
                                                PresentValue = presentPercent / 100.0;
                                                AbsentValue = 1 - PresentValue;
                                                Status = "P/EG";

                                                if (PresentValue > .5)
                                                {
                                                    Status = "P-EG";
                                                }
                                                else if (PresentValue <= .5 && PresentValue > 0)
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

                                        if (earlyDeptTime > limit3 && earlyFactor == 1)
                                        {
                                            if (int.Parse(dtSlabs.Rows[0]["cboEarlyded3"].ToString().Trim()) > 0 && isHoliday == false)
                                            {
                                                int presentPercent = 100;
                                                presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboEarlyded3"].ToString().Trim()));
                                                PresentValue = presentPercent / 100.0;
                                                AbsentValue = 1 - PresentValue;
                                                Status = "P/EG";

                                                if (PresentValue > .5)
                                                {
                                                    Status = "P-EG";
                                                }
                                                else if (PresentValue <= .5 && PresentValue > 0)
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

                                        if (earlyDeptTime > limit4 && earlyFactor == 1)
                                        {
                                            if (int.Parse(dtSlabs.Rows[0]["cboEarlyded4"].ToString().Trim()) > 0 && isHoliday == false)
                                            {
                                                int presentPercent = 100;
                                                presentPercent = presentPercent - (int.Parse(dtSlabs.Rows[0]["cboEarlyded4"].ToString().Trim()));
                                                PresentValue = presentPercent / 100.0;
                                                AbsentValue = 1 - PresentValue;
                                                Status = "P/EG";

                                                if (PresentValue > .5)
                                                {
                                                    Status = "P-EG";
                                                }
                                                else if (PresentValue <= .5 && PresentValue > 0)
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
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            // A punch remark still pending replaces the slab remark.
                            if (punchRemark.Length > 0)
                            {
                                remark = punchRemark;
                                dtTran.Rows[i]["Remark"] = remark;
                                punchRemark = "";
                            }

                            // Leave days get the leave type code appended, so P/2 with a half
                            // leave becomes P/2- followed by the code.
                            if (leaveValue > 0)
                            {
                                dtTran.Rows[i]["Status"] = Status + "-" + leaveRemark;
                                Status = Status + "-" + leaveRemark;
                            }

                            // The final status, values and remark of the row are set here.
                            dtTran.Rows[i]["Status"] = Status;
                            dtTran.Rows[i]["AbsentValue"] = AbsentValue;
                            dtTran.Rows[i]["PresentValue"] = PresentValue;
                            dtTran.Rows[i]["Remark"] = remark;
                            // LEAVETYPE2 receives the between-pairs minutes from WorkHrCalc 1, and
                            // 0 for the other modes.
                            dtTran.Rows[i]["LEAVETYPE2"] = calcPresentTime;
                        }
                        catch (Exception)
                        {
                        }

                        if (PresentValue > 0 && woValue > 0)
                        {
                            PresentValue = 0;
                        }

                        // Overtime is booked by day type: working day to OT1, week off to OT2,
                        // holiday to OT3.
                        double workdayOt = 0;
                        double weekOffOt = 0;
                        double holidayOt = 0;

                        if (holidayValue == 0 && woValue == 0)
                        {
                            if (otDuration > 0)
                            {
                                workdayOt = (int)otDuration;
                            }
                        }
                        if (woValue == 1)
                        {
                            if (otDuration > 0)
                            {
                                weekOffOt = (int)otDuration;
                            }
                        }
                        if (holidayValue == 1)
                        {
                            if (otDuration > 0)
                            {
                                holidayOt = (int)otDuration;
                            }
                        }

                        if (Zaltezo._7.Program.devicemodel == 10)
                        {
                            if (Status == "POH")
                            {
                                Status = "HLD";
                            }
                        }

                        dtTran.Rows[i]["OT1"] = workdayOt;
                        dtTran.Rows[i]["OT2"] = weekOffOt;
                        dtTran.Rows[i]["OT3"] = holidayOt;

                        // Reset so the next row starts from 0.
                        thresholdMinutes = 0;
                        // devicemodel 1 saves the row at once with its own UPDATE instead of the
                        // batch update.
                        if (Zaltezo._7.Program.devicemodel == 1)
                        {
                            // Blank In, Out and loss cells first get a fixed date text or 0, so
                            // the DateTime casts in the statement below do not fail on empty
                            // values.
                            if (dtTran.Rows[i]["TotalLossHrs"].ToString().Trim() == "")
                            {
                                dtTran.Rows[i]["TotalLossHrs"] = "0";
                            }
                            if (dtTran.Rows[i]["IN1"].ToString().Trim() == "")
                            {
                                dtTran.Rows[i]["IN1"] = "1990-01-01";
                            }
                            if (dtTran.Rows[i]["IN2"].ToString().Trim() == "")
                            {
                                dtTran.Rows[i]["IN2"] = "1990-01-01";
                            }
                            if (dtTran.Rows[i]["OUT1"].ToString().Trim() == "")
                            {
                                dtTran.Rows[i]["OUT1"] = "1990-01-01";
                            }
                            if (dtTran.Rows[i]["OUT2"].ToString().Trim() == "")
                            {
                                dtTran.Rows[i]["OUT2"] = "1990-01-01";
                            }

                            // Text values are passed as OLE DB ? parameters, which bind by
                            // position. The AddWithValue calls must keep the order of the ? marks:
                            // LeaveCode, in_temp, out_temp, Status, ShiftAttended, Remark,
                            // allpunchs.
                            tie = "   Update Tran_Attendance Set  Ot1=" + workdayOt + ",Ot2=" + weekOffOt + ",Ot3=" + holidayOt + ", LeaveCode = ?, in_temp = ?,out_temp = ? , ShiftStartTime = '" + ((DateTime)dtTran.Rows[i]["ShiftStartTime"]).ToString(Database.dateformatwithtime, System.Globalization.CultureInfo.InvariantCulture) + "', ShiftEndTime='" + ((DateTime)dtTran.Rows[i]["ShiftEndTime"]).ToString(Database.dateformatwithtime, System.Globalization.CultureInfo.InvariantCulture) + "',LunchStartTime='" + ((DateTime)dtTran.Rows[i]["LunchStartTime"]).ToString(Database.dateformatwithtime, System.Globalization.CultureInfo.InvariantCulture) + "', LunchEndTime='" + ((DateTime)dtTran.Rows[i]["LunchEndTime"]).ToString(Database.dateformatwithtime, System.Globalization.CultureInfo.InvariantCulture) + "', HoursWorked=" + dtTran.Rows[i]["HoursWorked"] + ",ExcLunchHours=" + dtTran.Rows[i]["ExcLunchHours"] + ",OtDuration=" + dtTran.Rows[i]["OtDuration"] + ", OsDuration=" + dtTran.Rows[i]["OsDuration"] + ",OtAmount=" + dtTran.Rows[i]["OtAmount"] + ", EarlyArrival=" + dtTran.Rows[i]["EarlyArrival"] + ",EarlyDeparture=" + dtTran.Rows[i]["EarlyDeparture"] + ",LateArrival=" + dtTran.Rows[i]["LateArrival"] + ", LunchEarlyDeparture=" + dtTran.Rows[i]["LunchEarlyDeparture"] + ", LunchLateArrival=" + dtTran.Rows[i]["LunchLateArrival"] + ",TotalLossHrs=" + dtTran.Rows[i]["TotalLossHrs"] + ",Status=?,ShiftAttended=?,In1='" + ((DateTime)dtTran.Rows[i]["In1"]).ToString(Database.dateformatwithtime, System.Globalization.CultureInfo.InvariantCulture) + "',In2='" + ((DateTime)dtTran.Rows[i]["In2"]).ToString(Database.dateformatwithtime, System.Globalization.CultureInfo.InvariantCulture) + "',out1='" + ((DateTime)dtTran.Rows[i]["Out1"]).ToString(Database.dateformatwithtime, System.Globalization.CultureInfo.InvariantCulture) + "',Out2='" + ((DateTime)dtTran.Rows[i]["Out2"]).ToString(Database.dateformatwithtime, System.Globalization.CultureInfo.InvariantCulture) + "',In1Mannual='" + dtTran.Rows[i]["In1Mannual"] + "',In2Mannual='" + dtTran.Rows[i]["In2Mannual"] + "',Out1Mannual='" + dtTran.Rows[i]["Out1Mannual"] + "',Out2Mannual='" + dtTran.Rows[i]["Out2Mannual"] + "', leaveamount=" + dtTran.Rows[i]["leaveamount"] + ", LeaveValue=" + dtTran.Rows[i]["LeaveValue"] + ",PresentValue=" + dtTran.Rows[i]["PresentValue"] + ",AbsentValue=" + dtTran.Rows[i]["AbsentValue"] + ",Holiday_Value=" + dtTran.Rows[i]["Holiday_Value"] + ",Wo_Value=" + dtTran.Rows[i]["Wo_Value"] + ",OutWorkDuration=" + dtTran.Rows[i]["OutWorkDuration"] + ",Remark=?,allpunchs=? ,LEAVETYPE2='" + dtTran.Rows[i]["LEAVETYPE2"] + "' where RowId=" + dtTran.Rows[i]["RowId"];
                            using (OleDbCommand updateCommand = new OleDbCommand(tie, Conn))
                            {
                                updateCommand.Parameters.AddWithValue("@LeaveCode", dtTran.Rows[i]["LeaveCode"].ToString());
                                updateCommand.Parameters.AddWithValue("@in_temp", dtTran.Rows[i]["in_temp"].ToString());
                                updateCommand.Parameters.AddWithValue("@out_temp", dtTran.Rows[i]["out_temp"].ToString());
                                updateCommand.Parameters.AddWithValue("@Status", dtTran.Rows[i]["Status"].ToString());
                                updateCommand.Parameters.AddWithValue("@ShiftAttended", dtTran.Rows[i]["ShiftAttended"].ToString());
                                updateCommand.Parameters.AddWithValue("@Remark", dtTran.Rows[i]["Remark"].ToString());
                                updateCommand.Parameters.AddWithValue("@allpunchs", dtTran.Rows[i]["allpunchs"].ToString());
                                // Opens the shared connection only if it is closed, and closes
                                // only what it opened here.
                                bool openedHere = false;
                                if (Conn.State != ConnectionState.Open)
                                {
                                    Conn.Open();
                                    openedHere = true;
                                }
                                try
                                {
                                    updateCommand.ExecuteNonQuery();
                                }
                                finally
                                {
                                    if (openedHere)
                                    {
                                        Conn.Close();
                                    }
                                }
                            }
                        }
                    }

                    // Other models save all edited rows in one adapter Update; devicemodel 1 rows
                    // have already been written one by one.
                    if (dtTran.Rows.Count > 0)
                    {
                        if (Zaltezo._7.Program.devicemodel != 1)
                        {
                            // The command builder generates the UPDATE from the adapter's SELECT,
                            // which requires the result to carry a primary key.
                            OleDbCommandBuilder builder = new OleDbCommandBuilder(myDataAdapter);
                            // CompareRowVersion makes the generated UPDATE find rows by key (and
                            // by a row-version column where the table has one) rather than by
                            // every original value.
                            builder.ConflictOption = ConflictOption.CompareRowVersion;
                            myDataAdapter.UpdateCommand = builder.GetUpdateCommand();
                            // Sends the rows of the Tran table that were changed in memory.
                            myDataAdapter.Update(myDataSet, "Tran");
                        }
                    }

                    dtTran.Clear();
                    myDataSet.Clear();
                }
                finally
                {
                    // Disposed even when an exception leaves the loop early.
                    if (Conn != null) Conn.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
