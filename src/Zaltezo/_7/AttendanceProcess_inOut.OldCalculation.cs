/*
 * Recomputes one employee's daily attendance rows over a date range from raw punch records. It
 * loads the employee's policy row and the Tran_Attendance rows for the range in date order. For
 * each day it resolves a shift: the rostered code, the lowest-id shift for off days, or an auto
 * shift picked from the first punch. It widens the shift into a punch window, reads in and out
 * punches, and derives worked minutes by one of three WorkHrCalc modes. It then classifies the
 * day, applies holiday, leave, weekly-off and OT rules, sends late/in/out notices, and writes one
 * update per row. The three private helpers run parameterized statements on a fresh connection for
 * each call.
 */
namespace Zaltezo._7
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using TelreVo;
    using SmsSend;
    using MySql.Data.MySqlClient;
    using Oracle.ManagedDataAccess.Client;

    public static partial class AttendanceProcess_inOut
    {
        /// <summary>
        /// Processes every Tran_Attendance row of employee eEmpId whose DateOffice falls between
        /// mNDate and MxDate inclusive. Dates are compared as yyyyMMdd text, so times of day on the
        /// bounds do not matter. dtShift is the shift master table and is searched by Shiftcode.
        /// dtcheckapi supplies notification settings, and only its first row is read. Errors from
        /// the employee lookup or from untrapped steps reach the outer catch, which rethrows them,
        /// so later days in the range are not processed.
        /// </summary>
        public static void CalculateAttendanceFastold(double eEmpId, DateTime mNDate, DateTime MxDate, string con, DataTable dtShift, DataTable dtcheckapi)
        {
            // Keeps the caller's shift table, because the auto-shift branch replaces dtShift with
            // a one-shift query result. Lines that restore dtShift from this reference, at the end
            // of each day and before a rostered lookup, depend on it.
            DataTable originalShifts = dtShift;

            DataTable tran;
            DateTime today = mNDate;
            // The window and break variables live outside the loop. If a day's shift table has no
            // rows, the block that fills them is skipped and they keep the values from the
            // previous day, or DateTime's default on the first day.
            DateTime windowStart = new DateTime();
            DateTime windowEnd = new DateTime();
            DateTime break1WindowStart = new DateTime();
            DateTime break1WindowEnd = new DateTime();
            DateTime break2WindowStart = new DateTime();
            DateTime break2WindowEnd = new DateTime();
            DateTime break1Start = new DateTime();
            DateTime break1End = new DateTime();
            DateTime break2Start = new DateTime();
            DateTime break2End = new DateTime();
            DataRow[] arrResults = null;
            // Reassigned for every row from ShiftAttended or Shift. It can be overwritten by the
            // auto-shift choice and is finally written back as ShiftAttended.
            string shiftCode = "";
            // Holds an SQL fragment that limits punch queries to times after the previous day's
            // Out2. It is appended to the window, break and punch-list queries, and it is cleared
            // at the end of each processed day.
            string afterLastOut = "";
            // Time values travel as text, and the literal "null" marks an absent value. Real
            // values are later wrapped in single quotes, while "null" is pasted bare into the
            // update so it becomes SQL NULL.
            string lunchEnd = "null";
            // Declared outside the loop and set explicitly in each day's holiday check, so it
            // never carries over a result from the day before.
            bool isHoliday = false;

            // Get Employee details

            query = "select a.EmailAddress,a.empid,a.empname,b.LateSettingEnable,twoshiftinaday,s1.absentonsinglePunch,a.active,a.DateofJoin,null as DateofConfirm,null as DateofLeaving,a.EmpCode,a.CardNo,a.phoneno,a.CompanyId,a.DeptId, s1.shifttype as checkshift, a.DesigId,a.BranchId,a.OTimePoliceId, b.maxotsetting,b.Maxotintmonth,IgnoreOTSetting,WorkHrCalc, Maxotintmonth,a.ShiftId,a.ShiftType,a.ShiftPatternId,a.IsAutoShift,a.Auto_Shifts,a.FirstOffDay,a.SecondOffDayType,a.SecondOffDay,a.HalfDayShiftId,a.SecondWeekOffDays,a.ShiftRemaindays,a.CDays,ShiftStartDate,b.LateHour,EarlyHour,b.DayMaxworkHour,b.PresentDuration,b.HalfDayWorkHour,b.HalfDayAbsentHour,b.RoundClock,b.TimeLoss,b.HalfDay,b.ShortLeave,b.OverStay,b.OverTime,b.OTRate,b.RequiredPunch,b.SinglePunchValue,s1.DuplidatePunchMin,s1.MaxEarlyComming,s1.MaxLateGoing,'00.00'  MaxEarlyComming2, '00.00' as MaxLateGoing2,s1.MinPresentForWO,AWAasAAA,'False'as HLAasAAA,otformula,b.OfficeTimePolicyName,s1.lunchdeduct from Mst_Employee a,mst_shift s1,Mst_EmpOfficeTime b where a.OTimePoliceId =b.OTimePoliceId and a.[Active]=1 and a.shiftid=s1.shiftid and a.EmpId =" + eEmpId;

            try
            {
                // Returns the single active employee row, joined to the rostered shift (s1) and
                // the office-time policy (b). Every later Rows[0] read assumes this row exists, so
                // an inactive or unknown id throws here and is rethrown. MaxEarlyComming2,
                // MaxLateGoing2 and HLAasAAA come back from the query as constant text rather than
                // stored settings.
                DataTable employee = Database.ExecuteTextDataTable(con, query);

                using (SqlConnection connection = new SqlConnection(con))
                {
                    // Rows are read in ascending DateOffice order. Each day's update is written
                    // before the next row runs, so the next day's previous-day Out2 lookup sees
                    // the freshly computed value. The adapter is given the connection string, so
                    // Fill opens and closes its own connection.
                    SqlDataAdapter adapter = new SqlDataAdapter("Select RowId,DateOffice,Shift,LeaveAmount,ShiftAttended,HOURSWORKED,OtDuration,In1,In2,out1,Out2,PresentValue,AbsentValue,Wo_Value,EarlyArrival,EarlyDeparture,LateArrival,status,Remark,Sms1,Sms2,shift,latesms1,Sms3 from  Tran_Attendance where empid =" + employee.Rows[0]["EmpId"].ToString() + " and Convert(char(8), dateoffice,112) between  '" + mNDate.ToString("yyyyMMdd") + "' and  '" + MxDate.ToString("yyyyMMdd") + "' order by dateoffice asc", con);
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet, "Tran");
                    tran = dataSet.Tables["Tran"];

                    for (int i = 0; i <= (tran.Rows.Count - 1); i++)
                    {
                        // Per-day working values are reset on every pass. Times use the
                        // "yyyy-MM-dd HH:mm" text form or "null". All durations are whole minutes,
                        // and present, absent, leave and holiday values are day fractions such as
                        // 0.5 or 1.
                        string inTime = "null";
                        string in2Time = "null";
                        string out1Time = "null";
                        string outTime = "null";
                        string shiftStart = "null";
                        string shiftEnd = "null";
                        string lunchStart = "null";
                        string in1Manual = "N";
                        string in2Manual = "N";
                        string out1Manual = "N";
                        string out2Manual = "N";
                        // A day starts as absent and is only promoted when punches, a holiday,
                        // leave or weekly-off rules say otherwise.
                        string status = "A";
                        long hoursWorked = 0L;
                        long excLunchHours = 0L;
                        long otDuration = 0L;
                        long osDuration = 0L;
                        double otAmount = 0.0;
                        long earlyArrival = 0L;
                        long earlyDeparture = 0L;
                        long lateArrival = 0L;
                        long lunchEarlyDeparture = 0L;
                        long lunchLateArrival = 0L;
                        long totalLossHrs = 0L;
                        double leaveValue = 0.0;
                        double presentValue = 0.0;
                        double absentValue = 0.0;
                        double holidayValue = 0.0;
                        int woValue = 0;
                        int outWorkDuration = 0;
                        long shiftMinutes = 0L;
                        long departureDiff = 0L;
                        long arrivalDiff = 0L;
                        long lunchReturnDiff = 0L;
                        long lunchLeaveDiff = 0L;
                        long lossMinutes = 0L;
                        long breakDuration = 0L;
                        long lunchTaken = 0L;
                        long plannedLunch = 0L;
                        string timeText = "";
                        string dateTimeText = "";
                        string remark = "";

                        if (tran.Rows.Count > 0)
                        {
                            // ShiftAttended wins when it has text. A blank but non-null value
                            // falls back to the rostered Shift column. A DBNull value converts to
                            // an empty string and gets no fallback, so the shift lookup below
                            // finds nothing.
                            shiftCode = tran.Rows[i]["ShiftAttended"].ToString();
                            if (tran.Rows[i]["ShiftAttended"] != DBNull.Value)
                            {
                                if (tran.Rows[i]["ShiftAttended"].ToString().Trim().Equals(""))
                                {
                                    shiftCode = tran.Rows[i]["Shift"].ToString();
                                }
                            }
                            shiftCode = shiftCode.Trim();
                        }
                        today = DateTime.Parse(tran.Rows[i]["DateOffice"].ToString());
                        // Off, ignore and week-off days have no shift of their own. They borrow
                        // the shift with the lowest shiftid, so a punch window can still be built.
                        // This needs mst_shift to contain at least one row.
                        if ((shiftCode == "OFF") || (shiftCode == "IGN") || (shiftCode == "WO"))
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                DataTable firstShift = Database.ExecuteTextDataTable(con, "select  top 1 * from  mst_shift  where  shiftid  in( select   min(shiftid)   from mst_shift )");
                                // Single quotes are doubled, because DataTable.Select parses the
                                // filter as an expression in which a quote would end the string
                                // literal.
                                arrResults = dtShift.Select("Shiftcode='" + firstShift.Rows[0]["Shiftcode"].ToString().Replace("'", "''") + "'");
                            }
                        }
                        else
                        {
                            if (dtShift.Rows.Count > 0)
                            {
                                try
                                {
                                    // The table is restored before the lookup, because an earlier
                                    // auto-shift day may have left dtShift holding only one shift.
                                    dtShift = originalShifts;
                                    arrResults = dtShift.Select("Shiftcode='" + shiftCode.Replace("'", "''") + "'");
                                    // DataTable.Select compares strings case-insensitively by
                                    // default, so reading Shiftcode back from the matched row
                                    // stores the spelling held in the table.
                                    shiftCode = arrResults[0]["Shiftcode"].ToString();
                                }
                                catch (Exception)
                                {
                                    // An unmatched code makes arrResults empty, and arrResults[0]
                                    // throws. Employees without auto shift then skip the day
                                    // entirely: nothing is written, and the end-of-day resets do
                                    // not run. Auto-shift employees carry on, and their shift is
                                    // chosen below.
                                    if (employee.Rows[0]["IsAutoShift"].ToString().Trim() != "True")
                                    {
                                        continue;
                                    }
                                }
                            }
                        }

                        // Minutes after midnight of the day's first punch. It stays 0 when there
                        // is no punch, and it is only used to pick an auto shift.
                        int firstPunchMinutes = 0;
                        DateTime previousDay = today;
                        previousDay = previousDay.AddDays(-1.0);

                        // Takes the smallest Out2 stored for the previous calendar day of this
                        // employee. For night shifts it can fall on today's date, which is why it
                        // bounds today's punches.
                        DataTable previousOut = Database.ExecuteTextDataTable(con, "Select min(Out2) as Out2 from tran_Attendance  where  convert(char(10),Dateoffice,101)='" + previousDay.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'  and  Empid=" + employee.Rows[0]["Empid"].ToString() + "");

                        DataTable firstPunch = null;

                        if (previousOut.Rows[0]["Out2"] != DBNull.Value)
                        {
                            try
                            {
                                // Today's punches must be later than the previous out. Example: a
                                // night shift closed with Out2 at 06:05 today, so the 06:05 punch
                                // and anything earlier are not read again as today's in punch.
                                string lastOut = DateTime.Parse(previousOut.Rows[0]["Out2"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                afterLastOut = "and  punchdatetime>  '" + lastOut + "'";

                                firstPunch = ExecuteAttendanceQuery(con, "select min(convert(char(5),punchdatetime,108)) as intime from Tran_MachineRawPunch where cardno =@cardNo and  convert(char(10),punchdatetime,101) ='" + today.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'  and  punchdatetime>'" + lastOut + "'", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                            }
                            catch (Exception)
                            {
                                // If the stored Out2 cannot be parsed, afterLastOut was never set
                                // and the unrestricted first-punch query is used. If the query
                                // itself failed, the fragment was already set and still applies to
                                // later queries.
                                firstPunch = ExecuteAttendanceQuery(con, "select min(convert(char(5),punchdatetime,108)) as intime from Tran_MachineRawPunch where cardno =@cardNo and convert(char(10),punchdatetime,101) ='" + today.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                            }
                        }
                        else
                        {
                            firstPunch = ExecuteAttendanceQuery(con, "select min(convert(char(5),punchdatetime,108)) as intime from Tran_MachineRawPunch where cardno =@cardNo and convert(char(10),punchdatetime,101) ='" + today.Date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                        }

                        // MIN over no rows still returns one row holding NULL, which converts to
                        // an empty string, so the length test keeps firstPunchMinutes at 0.
                        // Example: intime "08:47" gives 8*60+47 = 527.
                        if (firstPunch.Rows.Count > 0)
                        {
                            if (firstPunch.Rows[0]["intime"].ToString().Length > 1)
                            {
                                firstPunchMinutes = (TimeSpan.Parse(firstPunch.Rows[0]["intime"].ToString()).Hours * 60) + TimeSpan.Parse(firstPunch.Rows[0]["intime"].ToString()).Minutes;
                            }
                        }

                        if (employee.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            // Auto_Shifts is a comma-separated list of shift ids. startMinutes[j]
                            // is kept in the same order as the rows, so an index found in the
                            // array maps straight back to its shift row.
                            DataTable autoShifts = SelectShiftsById(con, employee.Rows[0]["Auto_Shifts"].ToString());
                            int[] startMinutes = new int[autoShifts.Rows.Count];
                            for (int j = 0; j <= (autoShifts.Rows.Count - 1); j++)
                            {
                                // Each auto shift's StartTime is normalised by FmtTime and then
                                // parsed as a clock time. Example: "09:30" gives 570.
                                string startTime = TelreVo.CommonFunctions.FmtTime(autoShifts.Rows[j]["StartTime"].ToString());
                                startMinutes[j] = (TimeSpan.Parse(startTime).Hours * 60) + TimeSpan.Parse(startTime).Minutes;
                            }

                            inTime = "null";
                            out1Time = "null";
                            try
                            {
                                // On an OFF day the code stays OFF, so weekly-off handling still
                                // applies, but the window comes from the auto shift nearest the
                                // first punch. On other days the chosen auto shift also replaces
                                // shiftCode, which is later stored as ShiftAttended.
                                if (shiftCode.Trim() == "OFF")
                                {
                                    // The value returned by ClosestTo is located with
                                    // Array.IndexOf, which gives the first equal entry, or -1 if
                                    // none. A -1 index makes the row access throw, and the empty
                                    // catch below then leaves the previously selected shift in
                                    // place.
                                    int value = ClosestTo(startMinutes, firstPunchMinutes);
                                    int index = Array.IndexOf<int>(startMinutes, value);
                                    string closestShift = autoShifts.Rows[index]["ShiftCode"].ToString();
                                    dtShift = ExecuteAttendanceQuery(con, "select * from mst_shift where Shiftcode =@shiftCode", new SqlParameter("@shiftCode", closestShift.Trim()));
                                    arrResults = dtShift.Select("Shiftcode='" + closestShift.Replace("'", "''") + "'");
                                }
                                else
                                {
                                    try
                                    {
                                        int value = ClosestTo(startMinutes, firstPunchMinutes);
                                        int index = Array.IndexOf<int>(startMinutes, value);
                                        string closestShift = autoShifts.Rows[index]["ShiftCode"].ToString();
                                        dtShift = ExecuteAttendanceQuery(con, "select * from mst_shift where Shiftcode =@shiftCode", new SqlParameter("@shiftCode", closestShift));
                                        shiftCode = closestShift.Trim();
                                        arrResults = dtShift.Select("Shiftcode='" + closestShift.Replace("'", "''") + "'");
                                    }
                                    catch (Exception)
                                    {
                                        // If picking an auto shift fails, the day's own shift code
                                        // is re-read from mst_shift, so the window is still built
                                        // from a real shift row.
                                        dtShift = ExecuteAttendanceQuery(con, "select * from mst_shift where Shiftcode =@shiftCode", new SqlParameter("@shiftCode", shiftCode));
                                        arrResults = dtShift.Select("Shiftcode='" + shiftCode.Replace("'", "''") + "'");
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        if (dtShift.Rows.Count > 0)
                        {
                            // The shift start is today plus StartTime. The window opens earlier by
                            // MaxEarlyComming. FmtTime output is read as hours at characters 0-1
                            // and minutes at 3-4, so it needs at least five characters. Example:
                            // start 09:00 with 02:00 allowed gives a window from 07:00.
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["StartTime"].ToString());
                            dateTimeText = today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            windowStart = DateTime.Parse(dateTimeText);
                            shiftStart = dateTimeText;
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["MaxEarlyComming"].ToString());
                            windowStart = windowStart.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            windowStart = windowStart.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["EndTime"].ToString());
                            dateTimeText = today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            windowEnd = DateTime.Parse(dateTimeText);
                            // StartTime and EndTime compare as decimals. An end below the start
                            // means the shift ends the next day. Example: start 22.00 and end
                            // 06.00 give an end at 06:00 tomorrow, and a MaxLateGoing of 03:00
                            // then closes the window at 09:00 tomorrow.
                            if (Decimal.Parse(arrResults[0]["EndTime"].ToString()) < Decimal.Parse(arrResults[0]["StartTime"].ToString()))
                            {
                                windowEnd = windowEnd.AddDays(1.0);
                            }
                            // shiftEnd records the real end before the late allowance is added. It
                            // is used for early departure, OT and shift length, while windowEnd
                            // only bounds punch queries.
                            shiftEnd = windowEnd.ToString("yyyy-MM-dd HH:mm:ss");
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["MaxLateGoing"].ToString());
                            windowEnd = windowEnd.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            windowEnd = windowEnd.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            // A further rollover, used when adding the late allowance still leaves
                            // the window end before its start.
                            if (windowEnd < windowStart)
                            {
                                windowEnd = windowEnd.AddDays(1.0);
                            }
                            // A first pass over break 1 gives the planned lunch. An end earlier
                            // than the begin rolls to the next day, so the later minute difference
                            // stays positive.
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["Break1Begun"].ToString());
                            lunchStart = today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["Break1End"].ToString());
                            lunchEnd = today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            if (Decimal.Parse(arrResults[0]["Break1End"].ToString()) < Decimal.Parse(arrResults[0]["Break1Begun"].ToString()))
                            {
                                lunchEnd = DateTime.Parse(lunchEnd).AddDays(1.0).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            // Example: Break1 13:00 to 13:45 gives lunchTaken = plannedLunch = 45.
                            // Later lunchTaken may be replaced by actual lunch punches, and
                            // plannedLunch is used to find excess lunch.
                            lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(lunchStart), DateTime.Parse(lunchEnd), FirstDayOfWeek.System, FirstWeekOfYear.System);

                            plannedLunch = lunchTaken;
                            // breakDuration is the sum of both configured break durations
                            // converted by GetTotMin. It is the minimum deduction whenever an
                            // actual lunch gap is measured.
                            breakDuration = TelreVo.CommonFunctions.GetTotMin(arrResults[0]["Break1Duration"].ToString().Trim());
                            breakDuration += TelreVo.CommonFunctions.GetTotMin(arrResults[0]["Break2Duration"].ToString().Trim());
                            // Shift length without the allowances. Example: 09:00 to 18:00 gives
                            // 540, and an overnight 22:00 to 06:00 gives 480. OT formula 2
                            // subtracts it from worked minutes.
                            shiftMinutes = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(shiftStart), DateTime.Parse(shiftEnd), FirstDayOfWeek.System, FirstWeekOfYear.System);
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["Break1Begun"].ToString());
                            lunchStart = today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            break1WindowStart = DateTime.Parse(lunchStart);
                            // break1Start and break1End keep the planned times for the Break1in
                            // and Break1Out columns, while the window copies are widened for punch
                            // lookup.
                            break1Start = DateTime.Parse(today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString());

                            try
                            {
                                // For break 1, the early allowance comes from the employee row,
                                // where the query supplies it as the constant '00.00'. A failed
                                // format falls back to zero, so the window then starts at the
                                // planned begin.
                                timeText = TelreVo.CommonFunctions.FmtTime(employee.Rows[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("0.00");
                            }
                            break1WindowStart = break1WindowStart.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            break1WindowStart = break1WindowStart.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            // lunchEnd is rebuilt on today's date with no rollover. From here on
                            // it no longer carries the next-day adjustment made above.
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["Break1End"].ToString());
                            lunchEnd = today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            break1WindowEnd = DateTime.Parse(lunchEnd);
                            break1End = DateTime.Parse(today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString());
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(employee.Rows[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("00.00");
                            }
                            break1WindowEnd = break1WindowEnd.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            break1WindowEnd = break1WindowEnd.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["Break2Begun"].ToString());
                            // lunchStart and, below, lunchEnd are overwritten with break 2 times.
                            // Every later use of them, including the mode-3 deduction, lunch
                            // lateness, loss and the stored LunchStartTime/LunchEndTime, works on
                            // break 2.
                            lunchStart = today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            break2WindowStart = DateTime.Parse(lunchStart);
                            break2Start = DateTime.Parse(today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString());
                            try
                            {
                                // For break 2, the allowances are read from the shift row. If
                                // mst_shift has no such column, the DataRow indexer throws and the
                                // "00.00" fallback applies.
                                timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["MaxEarlyComming2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("00.00");
                            }
                            break2WindowStart = break2WindowStart.AddHours(-double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            break2WindowStart = break2WindowStart.AddMinutes(-double.Parse(timeText.ToString().Trim().Substring(3, 2)));

                            timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["Break2End"].ToString());
                            lunchEnd = today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString();
                            break2WindowEnd = DateTime.Parse(lunchEnd);
                            break2End = DateTime.Parse(today.Date.ToString("yyyy-MM-dd") + " " + timeText.ToString());
                            try
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime(arrResults[0]["MaxLateGoing2"].ToString());
                            }
                            catch (Exception)
                            {
                                timeText = TelreVo.CommonFunctions.FmtTime("00.00");
                            }
                            break2WindowEnd = break2WindowEnd.AddHours(double.Parse(timeText.ToString().Trim().Substring(0, 2)));
                            break2WindowEnd = break2WindowEnd.AddMinutes(double.Parse(timeText.ToString().Trim().Substring(3, 2)));
                        }

                        DataTable punchRange = null;
                        if (employee.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            // Returns the earliest and latest raw punch inside the inclusive
                            // window, after afterLastOut when it is set. Both branches run the
                            // same query. If there are no punches, one row with NULL intime comes
                            // back.
                            punchRange = ExecuteAttendanceQuery(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(IsManual) as IsManual,isnull(max(remark ),'') as remark1  from Tran_MachineRawPunch where cardno =@cardNo and punchdatetime between '" + windowStart.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + windowEnd.ToString("MMM dd yyyy HH:mm:ss") + "' " + afterLastOut + "", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                        }
                        else
                        {
                            punchRange = ExecuteAttendanceQuery(con, "select min(punchdatetime) as intime, max(punchdatetime) as outtime,max(IsManual) as IsManual,isnull(max(remark ),'') as remark1  from Tran_MachineRawPunch where cardno =@cardNo and punchdatetime between '" + windowStart.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + windowEnd.ToString("MMM dd yyyy HH:mm:ss") + "' " + afterLastOut + "", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                        }

                        // takes all punches as string

                        try
                        {
                            // Builds a space-separated list of distinct HH:mm punch times in the
                            // window, for example "08:58 13:02 18:05 " with a trailing space. Two
                            // punches in the same minute appear once. The column is only updated
                            // when punches exist, and failures are ignored.
                            DataTable punchTimes = ExecuteAttendanceQuery(con, "select  Distinct  convert(char(5),punchdatetime,108) as  punchdatetime1   from Tran_MachineRawPunch where cardno =@cardNo  and punchdatetime between '" + windowStart.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + windowEnd.ToString("MMM dd yyyy HH:mm:ss") + "'  " + afterLastOut + " order by  convert(char(5),punchdatetime,108)", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                            string Allpunches = "";
                            if (punchTimes.Rows.Count > 0)
                            {
                                for (int afg = 0; afg <= (punchTimes.Rows.Count - 1); afg += 1)
                                {
                                    Allpunches += punchTimes.Rows[afg]["punchdatetime1"].ToString() + " ";
                                }

                                ExecuteAttendanceCommand(con, " Update Tran_Attendance Set  allpunchs =@allPunches  where  RowId=" + tran.Rows[i]["RowId"], new SqlParameter("@allPunches", Allpunches));
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // A single punch, where the earliest equals the latest, leaves no out time
                        // and is marked "Mis Punch". Otherwise the last punch is the out, unless
                        // it falls within the duplicate tolerance of the in.
                        if (punchRange.Rows[0]["intime"] != DBNull.Value)
                        {
                            inTime = DateTime.Parse(punchRange.Rows[0]["intime"].ToString()).ToString("yyyy-MM-dd HH:mm");
                            if (DateTime.Parse(punchRange.Rows[0]["intime"].ToString()) != DateTime.Parse(punchRange.Rows[0]["outtime"].ToString()))
                            {
                                out1Time = DateTime.Parse(punchRange.Rows[0]["outtime"].ToString()).ToString("yyyy-MM-dd HH:mm");

                                // Only the clock parts are compared. An out on the next morning
                                // with an earlier clock than the in fails the >= test, so
                                // overnight pairs skip the duplicate check.
                                TimeSpan inSpan = TimeSpan.Parse(inTime.Substring(11, 5));
                                TimeSpan outSpan = TimeSpan.Parse(out1Time.Substring(11, 5));
                                if (outSpan >= inSpan)
                                {
                                    // DuplidatePunchMin comes from the employee's rostered shift
                                    // joined in the employee query, not from an auto-selected
                                    // shift. It is written as "H.MM". Example: "00.05" becomes
                                    // "00:05", which is 5 minutes, so an in at 09:00 and an out at
                                    // 09:04 (4 <= 5) drop the out.
                                    TimeSpan span = TimeSpan.Parse(employee.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":"));
                                    int duplicateMinutes = (span.Hours * 60) + span.Minutes;
                                    int inMinutes = (inSpan.Hours * 60) + inSpan.Minutes;
                                    int outMinutes = (outSpan.Hours * 60) + outSpan.Minutes;

                                    if ((outMinutes - inMinutes) <= duplicateMinutes)
                                    {
                                        out1Time = "null";
                                        remark = "Mis Punch";
                                    }
                                }
                            }
                            else
                            {
                                out1Time = "null";
                                remark = "Mis Punch";
                            }
                        }

                        // in2Time is still "null" here, so a surviving out1Time becomes the day's
                        // final out (outTime) and out1Time is cleared. The day is handled as one
                        // in/out pair from this point.
                        if ((outTime == "null") && (out1Time != "null") && (in2Time == "null"))
                        {
                            outTime = out1Time;
                            out1Time = "null";
                        }

                        int breakInMinutes = 0;
                        int breakOutMinutes = 0;
                        int gatePassMinutes = 0;
                        int lunchMinutes = 0;
                        string workHrCalc = "";

                        // Loads WorkHrCalc and DuplidatePunchMin for the resolved shift code.
                        // Auto-shift employees take their work-hour mode from this row, and others
                        // from their policy row. If no row matches, mode 1's Rows[0] access throws
                        // inside its own try.
                        DataTable shiftSettings = ExecuteAttendanceQuery(con, "select  WorkHrCalc,DuplidatePunchMin  from    mst_shift  where  ShiftCode=@shiftCode", new SqlParameter("@shiftCode", shiftCode.Trim()));
                        if (employee.Rows[0]["IsAutoShift"].ToString().Trim() == "True")
                        {
                            if (shiftSettings.Rows.Count > 0)
                            {
                                workHrCalc = shiftSettings.Rows[0]["WorkHrCalc"].ToString();
                            }
                        }
                        else
                        {
                            workHrCalc = employee.Rows[0]["WorkHrCalc"].ToString();
                        }

                        // Planned LUNCH STARTS

                        try
                        {
                            // Unless lunchdeduct is "1", the planned break times, not punches, are
                            // stored on the row. "H.MM" values become "H:MM" for parsing. Example:
                            // 13.00 to 13.45 gives 780 and 825, so mGatePass is 45. These writes
                            // use Database.constr rather than con.
                            if (employee.Rows[0]["lunchdeduct"].ToString().Trim() != "1")
                            {
                                TimeSpan plannedBreakIn = TimeSpan.Parse(DateTime.Parse(arrResults[0]["Break1Begun"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));
                                TimeSpan plannedBreakOut = TimeSpan.Parse(DateTime.Parse(arrResults[0]["Break1End"].ToString().Replace(".", ":")).ToString("HH:mm:ss"));
                                breakInMinutes = (plannedBreakIn.Hours * 60) + plannedBreakIn.Minutes;
                                breakOutMinutes = (plannedBreakOut.Hours * 60) + plannedBreakOut.Minutes;
                                gatePassMinutes = breakOutMinutes - breakInMinutes;

                                try
                                {
                                    Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break1Shiftin='" + arrResults[0]["Break1Begun"].ToString() + "',Break1in='" + break1Start.ToString("MM/dd/yyyy HH:mm") + "' ,mGatePass='" + gatePassMinutes + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                    Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break1Shiftout='" + arrResults[0]["Break1End"].ToString() + "',Break1Out='" + break1End.ToString("MM/dd/yyyy HH:mm") + "' , mGatePass='" + gatePassMinutes + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // break2Start and break2End are concatenated with DateTime's
                                    // default ToString, so their text follows the current culture
                                    // rather than the MM/dd/yyyy HH:mm form used for break 1.
                                    Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break2Shiftin='" + arrResults[0]["Break2Begun"].ToString() + "',Break2in='" + break2Start + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                    Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break2Shiftout='" + arrResults[0]["Break2End"].ToString() + "',Break2Out='" + break2End + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        //  PLANNED  LUNCH ENDS

                        if (workHrCalc == "1")
                        {
                            // Mode 1 sums the lengths of consecutive punch pairs in the window. A
                            // second punch within the duplicate tolerance is skipped, and the pair
                            // closes on the punch after it.
                            try
                            {
                                long workedMinutes = 0L;
                                DataTable punches = ExecuteAttendanceQuery(con, "select punchdatetime  from Tran_MachineRawPunch where cardno =@cardNo and punchdatetime between '" + windowStart.ToString("MMM dd yyyy HH:mm:ss") + "' and '" + windowEnd.ToString("MMM dd yyyy HH:mm:ss") + "' Order by  punchdatetime ", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));

                                if (punches.Rows.Count > 0)
                                {
                                    string nullText = "NULL";
                                    // All sixteen Punch columns are set to SQL NULL first, so
                                    // punch pairs from an earlier run do not linger when fewer
                                    // pairs exist now.
                                    Database.ExecuteText(con, "Update Tran_Attendance Set Punch1=" + nullText + ",Punch2=" + nullText + " ,Punch3=" + nullText + " ,Punch4=" + nullText + ",Punch5=" + nullText + " ,Punch6=" + nullText + ",Punch7=" + nullText + ",Punch8=" + nullText + "  ,Punch9=" + nullText + ",Punch10=" + nullText + " ,Punch11=" + nullText + " ,Punch12=" + nullText + " ,Punch13=" + nullText + ",Punch14=" + nullText + " ,Punch15=" + nullText + " ,Punch16=" + nullText + "        where RowId=" + tran.Rows[i]["RowId"] + "");

                                    if (punches.Rows.Count >= 2)
                                    {
                                        // Example with a 5-minute tolerance and punches 09:00,
                                        // 09:02, 13:00, 14:00, 18:00. At index 0 the gap is 2, so
                                        // 09:00 to 13:00 adds 240 and the index becomes 1, then 3.
                                        // 14:00 to 18:00 adds 240, for a total of 480. The pair
                                        // starting at odd index 3 is counted but not written to
                                        // Punch columns.
                                        for (int punch = 0; punch < (punches.Rows.Count - 1); punch += 2)
                                        {
                                            TimeSpan duplicateSpan = TimeSpan.Parse(shiftSettings.Rows[0]["DuplidatePunchMin"].ToString().Replace(".", ":").Replace(";", ":"));
                                            TimeSpan firstSpan = TimeSpan.Parse(DateTime.Parse(punches.Rows[punch]["punchdatetime"].ToString()).ToString("HH:mm:ss"));
                                            TimeSpan secondSpan = TimeSpan.Parse(DateTime.Parse(punches.Rows[punch + 1]["punchdatetime"].ToString()).ToString("HH:mm:ss"));

                                            int duplicateMinutes = (duplicateSpan.Hours * 60) + duplicateSpan.Minutes;
                                            // The gap uses clock minutes only, so a pair that
                                            // crosses midnight gives a negative gap and is never
                                            // treated as a duplicate. A duplicate also needs a
                                            // third punch to exist to close the pair.
                                            int gap = ((secondSpan.Hours * 60) + secondSpan.Minutes) - ((firstSpan.Hours * 60) + firstSpan.Minutes);
                                            bool duplicatePunch = (gap < duplicateMinutes) && (gap > 0) && ((punch + 2) < punches.Rows.Count);
                                            int pairEnd = duplicatePunch ? punch + 2 : punch + 1;

                                            DateTime pairIn = DateTime.Parse(DateTime.Parse(punches.Rows[punch]["punchdatetime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                                            DateTime pairOut = DateTime.Parse(DateTime.Parse(punches.Rows[pairEnd]["punchdatetime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                                            workedMinutes += DateAndTime.DateDiff(DateInterval.Minute, pairIn, pairOut, FirstDayOfWeek.System, FirstWeekOfYear.System);

                                            // The pair is written to Punch(n+1) and Punch(n+2).
                                            // Keeping punch <= 14 holds the highest column at
                                            // Punch16.
                                            if ((punch % 2 == 0) && (punch <= 14))
                                            {
                                                Database.ExecuteText(con, "Update Tran_Attendance Set Punch" + (punch + 1) + "='" + pairIn.ToString("yyyy-MM-dd HH:mm:ss") + "', Punch" + (punch + 2) + "='" + pairOut.ToString("yyyy-MM-dd HH:mm:ss") + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                            }
                                            if (duplicatePunch)
                                            {
                                                punch++;
                                            }
                                        }
                                    }
                                    // A lone punch is stored in Punch1 and adds no worked minutes.
                                    if (punches.Rows.Count == 1)
                                    {
                                        DateTime singlePunch = DateTime.Parse(punches.Rows[0]["punchdatetime"].ToString());
                                        Database.ExecuteText(con, "Update Tran_Attendance Set Punch1='" + singlePunch.ToString("yyyy-MM-dd HH:mm:ss") + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                    }
                                }
                                hoursWorked = workedMinutes;
                                // lunchMinutes is still 0 at this point, because only mode 3 sets
                                // it. So mode 1 keeps the raw paired total.
                                hoursWorked += lunchMinutes;
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Mode 3 takes the span from first in to last out and subtracts the
                        // planned lunch. When lunchdeduct is "1", it first records the actual
                        // break punches on the row.
                        if (workHrCalc == "3")
                        {
                            if (employee.Rows[0]["lunchdeduct"].ToString().Trim() == "1")
                            {
                                try
                                {
                                    DataTable break1Punches = null;
                                    DataTable break2Punches = null;
                                    if (employee.Rows[0]["lunchdeduct"].ToString().Trim() == "1")
                                    {
                                        // Break punches are the earliest and latest raw punches
                                        // inside the break 1 window. The window and afterLastOut
                                        // bound them, and the query uses Database.constr.
                                        break1Punches = ExecuteAttendanceQuery(Database.constr, "select min(punchdatetime) as intime, max(punchdatetime) as outtime from Tran_MachineRawPunch where cardno =@cardNo and punchdatetime Between  '" + break1WindowStart.ToString("MM/dd/yyyy HH:mm") + "' and '" + break1WindowEnd.ToString("MM/dd/yyyy HH:mm") + "'  " + afterLastOut + "", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                                    }
                                    if (break1Punches.Rows[0]["intime"] != DBNull.Value)
                                    {
                                        TimeSpan breakIn = TimeSpan.Parse(DateTime.Parse(break1Punches.Rows[0]["intime"].ToString()).ToString("HH:mm:ss"));
                                        TimeSpan breakOut = TimeSpan.Parse(DateTime.Parse(break1Punches.Rows[0]["outtime"].ToString()).ToString("HH:mm:ss"));
                                        breakInMinutes = (breakIn.Hours * 60) + breakIn.Minutes;
                                        breakOutMinutes = (breakOut.Hours * 60) + breakOut.Minutes;
                                        // The gate pass is the clock difference between the first
                                        // and last break punch, floored at 0. Example: out at
                                        // 13:02 and back at 13:50 gives 48.
                                        gatePassMinutes = breakOutMinutes - breakInMinutes;
                                        if (gatePassMinutes < 0)
                                        {
                                            gatePassMinutes = 0;
                                        }
                                        // With one punch in the break window, only the break-in
                                        // side is recorded. Two or more punches also fill
                                        // Break1Shiftout and Break1Out.
                                        if (break1Punches.Rows[0]["intime"].ToString() == break1Punches.Rows[0]["outtime"].ToString())
                                        {
                                            Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break1Shiftin='" + break1Punches.Rows[0]["intime"].ToString() + "' ,Break1in='" + break1Start.ToString("MM/dd/yyyy HH:mm") + "', mGatePass='" + gatePassMinutes + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                        }
                                        else
                                        {
                                            Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break1Shiftin='" + break1Punches.Rows[0]["intime"].ToString() + "',Break1in='" + break1Start.ToString("MM/dd/yyyy HH:mm") + "' ,mGatePass='" + gatePassMinutes + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                            Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break1Shiftout='" + break1Punches.Rows[0]["outtime"].ToString() + "',Break1Out='" + break1End.ToString("MM/dd/yyyy HH:mm") + "' , mGatePass='" + gatePassMinutes + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                        }
                                    }
                                    if (employee.Rows[0]["lunchdeduct"].ToString().Trim() == "1")
                                    {
                                        break2Punches = ExecuteAttendanceQuery(Database.constr, "select min(punchdatetime) as intime, max(punchdatetime) as outtime from Tran_MachineRawPunch where cardno =@cardNo and punchdatetime Between  '" + break2WindowStart.ToString("MM/dd/yyyy HH:mm") + "' and '" + break2WindowEnd.ToString("MM/dd/yyyy HH:mm") + "'  " + afterLastOut + "", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                                    }
                                    if (break2Punches.Rows[0]["intime"] != DBNull.Value)
                                    {
                                        if (break2Punches.Rows[0]["intime"].ToString() == break2Punches.Rows[0]["outtime"].ToString())
                                        {
                                            Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break2Shiftin='" + break2Punches.Rows[0]["intime"].ToString() + "',Break2in='" + break2Start + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                        }
                                        else
                                        {
                                            Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break2Shiftin='" + break2Punches.Rows[0]["intime"].ToString() + "',Break2in='" + break2Start + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                            Database.ExecuteText(Database.constr, "Update Tran_Attendance Set Break2Shiftout='" + break2Punches.Rows[0]["outtime"].ToString() + "',Break2Out='" + break2End + "' where   RowId=" + tran.Rows[i]["RowId"] + "");
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            if (outTime != "null")
                            {
                                try
                                {
                                    // Worked minutes are counted from in to out, including the
                                    // lunch period, before the deduction below. A parse failure
                                    // leaves hoursWorked unchanged.
                                    hoursWorked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(inTime), DateTime.Parse(outTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // lunchStart and lunchEnd hold break 2 times by now, and only their
                            // HH:mm parts are used. Example: worked 540 with a lunch of 13:00 to
                            // 13:30 gives 30, so 510 remains. A lunch whose end clock precedes its
                            // start gives a negative value and nothing is deducted.
                            TimeSpan lunchFrom = TimeSpan.Parse(lunchStart.Substring(11, 5));
                            TimeSpan lunchTo = TimeSpan.Parse(lunchEnd.Substring(11, 5));
                            TimeSpan lunchSpan = lunchTo.Subtract(lunchFrom);
                            lunchMinutes = (lunchSpan.Hours * 60) + lunchSpan.Minutes;
                            if (hoursWorked > lunchMinutes)
                            {
                                if (lunchMinutes > 0)
                                {
                                    hoursWorked -= lunchMinutes;
                                }
                            }
                        }

                        // shift 2 work hr calc

                        if (workHrCalc == "2")
                        {
                            // Mode 2 counts plain in-to-out minutes with no lunch deduction.
                            if (outTime != "null")
                            {
                                try
                                {
                                    hoursWorked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(inTime), DateTime.Parse(outTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // On a weekly-off day the status is WO, or POW when there is any in punch.
                        // Worked minutes are always in-to-out here, whatever the work-hour mode.
                        if (shiftCode == "OFF")
                        {
                            woValue = 1;
                            status = "WO";
                            if (inTime != "null")
                            {
                                status = "POW";
                                if (outTime != "null")
                                {
                                    hoursWorked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(inTime), DateTime.Parse(outTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    if (in2Time != "null")
                                    {
                                        lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(out1Time), DateTime.Parse(in2Time), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        // A measured lunch shorter than the configured break total
                                        // is raised to it. Example: a 20-minute gap with
                                        // breakDuration 30 deducts 30.
                                        if (lunchTaken < breakDuration)
                                        {
                                            lunchTaken = breakDuration;
                                        }
                                        hoursWorked -= lunchTaken;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (inTime != "null")
                            {
                                // With only an in punch the day starts as present. Arrival before
                                // the shift start counts as early arrival. Arrival later than the
                                // LateHour grace counts as late. Example: start 09:00, in 09:20,
                                // grace 10 gives lateArrival 20.
                                if ((inTime != "null") && (outTime == "null"))
                                {
                                    earlyArrival = 0L;
                                    status = "P";
                                    presentValue = 1.0;
                                    absentValue = 0.0;
                                    long arrival = 0L;
                                    if ((shiftCode != "IGN") || (shiftCode != "OFF"))
                                    {
                                        arrival = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(inTime), DateTime.Parse(shiftStart), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                        if (arrival > 0L)
                                        {
                                            earlyArrival = arrival;
                                        }
                                        else if (Math.Abs(arrival) > TelreVo.CommonFunctions.GetTotMin(employee.Rows[0]["LateHour"].ToString()))
                                        {
                                            lateArrival = Math.Abs(arrival);
                                        }
                                    }
                                }

                                if ((outTime != "null") && (inTime != "null"))
                                {
                                    // A positive difference means the in punch came before the
                                    // shift start, and that gap becomes earlyArrival.
                                    long arrival = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(inTime), DateTime.Parse(shiftStart), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                    if (arrival > 0L)
                                    {
                                        earlyArrival = arrival;
                                    }
                                    if (in2Time != "null")
                                    {
                                        lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(out1Time), DateTime.Parse(in2Time), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        if (lunchTaken < breakDuration)
                                        {
                                            lunchTaken = breakDuration;
                                        }
                                        hoursWorked -= lunchTaken;
                                    }
                                }

                                // Thresholds are stored as "H.MM" and turned into minutes. The
                                // checks run in order, and each one can overwrite the last.
                                // Example with present 480, half day 240 and half-absent 120:
                                // worked 500 gives P, worked 480 matches both tests and ends as
                                // P/2, worked 300 gives P/2, and worked 200 gives A.
                                try
                                {
                                    string presentText = employee.Rows[0]["PresentDuration"].ToString();
                                    string halfDayText = employee.Rows[0]["HalfDayWorkHour"].ToString();
                                    string halfAbsentText = employee.Rows[0]["HalfDayAbsentHour"].ToString();
                                    halfDayText = halfDayText.Replace(".", ":");
                                    halfAbsentText = halfAbsentText.Replace(".", ":");
                                    presentText = presentText.Replace(".", ":");
                                    TimeSpan halfDaySpan = TimeSpan.Parse(halfDayText);

                                    int halfAbsentMinutes = 0;
                                    TimeSpan halfAbsentSpan = TimeSpan.Parse(halfAbsentText);

                                    halfAbsentMinutes = (halfAbsentSpan.Hours * 60) + halfAbsentSpan.Minutes;
                                    int halfDayMinutes = (halfDaySpan.Hours * 60) + halfDaySpan.Minutes;
                                    TimeSpan presentSpan = TimeSpan.Parse(presentText);

                                    int presentMinutes = (presentSpan.Hours * 60) + presentSpan.Minutes;

                                    if ((hoursWorked >= presentMinutes) && (shiftCode != "OFF"))
                                    {
                                        status = "P";
                                        presentValue = 1.0;
                                        absentValue = 0.0;
                                    }
                                    if ((hoursWorked <= presentMinutes) && (presentMinutes >= halfDayMinutes) && (halfDayMinutes >= 0) && (shiftCode != "OFF"))
                                    {
                                        status = "P/2";
                                        presentValue = 0.5;
                                        absentValue = 0.5;
                                    }
                                    if ((hoursWorked < halfDayMinutes) && (shiftCode != "OFF"))
                                    {
                                        status = "A";
                                        presentValue = 0.0;
                                        absentValue = 1.0;
                                    }
                                    if ((hoursWorked < halfAbsentMinutes) && (shiftCode != "OFF"))
                                    {
                                        status = "A";
                                        presentValue = 0.0;
                                        absentValue = 1.0;
                                    }
                                    // An absent result drops any "Mis Punch" remark set during
                                    // punch reading.
                                    if (status == "A")
                                    {
                                        remark = "";
                                    }
                                }
                                catch (Exception)
                                {
                                }

                                // For a single punch, absentonsinglePunch sets the outcome: "1" is
                                // absent, "2" is a half day, and anything else is full present
                                // with remark "MIS". This replaces the threshold result above,
                                // since a single punch usually has 0 worked minutes.
                                if ((inTime != "null") && (outTime == "null"))
                                {
                                    if (employee.Rows[0]["absentonsinglePunch"].ToString() == "1")
                                    {
                                        presentValue = 0.0;
                                        absentValue = 1.0;
                                        status = "A";
                                        remark = "Due to Single Punch";
                                    }
                                    else if (employee.Rows[0]["absentonsinglePunch"].ToString() == "2")
                                    {
                                        presentValue = 0.5;
                                        absentValue = 0.5;
                                        status = "P/2";
                                        remark = "Due to Single Punch";
                                    }
                                    else
                                    {
                                        earlyArrival = 0L;
                                        status = "P";
                                        remark = "MIS";
                                        presentValue = 1.0;
                                        absentValue = 0.0;
                                    }

                                    // Early Calc When single punch
                                    long arrival = 0L;
                                    if (shiftCode != "IGN")
                                    {
                                        arrival = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(inTime), DateTime.Parse(shiftStart), FirstDayOfWeek.Monday, FirstWeekOfYear.System);
                                        if (arrival > 0L)
                                        {
                                            earlyArrival = arrival;
                                        }
                                        else if (Math.Abs(arrival) > TelreVo.CommonFunctions.GetTotMin(employee.Rows[0]["LateHour"].ToString()))
                                        {
                                            lateArrival = Math.Abs(arrival);
                                        }
                                    }
                                }
                                else
                                {
                                    // Both in and out present: a measured lunch gap is raised to
                                    // breakDuration, as elsewhere, but is not subtracted from
                                    // hoursWorked in this branch.
                                    if ((outTime != "null") && (inTime != "null"))
                                    {
                                        if (in2Time != "null")
                                        {
                                            lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(out1Time), DateTime.Parse(in2Time), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (lunchTaken < breakDuration)
                                            {
                                                lunchTaken = breakDuration;
                                            }
                                        }
                                    }

                                    // IGN shifts get no lateness, early leaving, loss or OT. For
                                    // other shifts these are only computed when worked minutes
                                    // reach PresentDuration.
                                    if (shiftCode != "IGN")
                                    {
                                        if (hoursWorked >= TelreVo.CommonFunctions.GetTotMin(employee.Rows[0]["PresentDuration"].ToString()))
                                        {
                                            if ((in2Time != "null") && (out1Time != "null") && (lunchStart != "null"))
                                            {
                                                // Lunch early departure is how long before the lunch
                                                // start the out1 punch came. Lunch late arrival is
                                                // how long after the lunch end the in2 punch came.
                                                // Excess lunch is the actual lunch beyond the
                                                // planned length.
                                                lunchLeaveDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(out1Time), DateTime.Parse(lunchStart), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                                if (lunchLeaveDiff > 0L)
                                                {
                                                    lunchEarlyDeparture = lunchLeaveDiff;
                                                }
                                                lunchReturnDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(lunchEnd), DateTime.Parse(in2Time), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                                if (lunchReturnDiff > 0L)
                                                {
                                                    lunchLateArrival = lunchReturnDiff;
                                                }
                                                if (lunchTaken > plannedLunch)
                                                {
                                                    excLunchHours = lunchTaken - plannedLunch;
                                                }
                                            }

                                            // Example: start 09:00 and in 08:40 give +20, which is
                                            // early arrival. An in at 09:25 gives -25, which
                                            // counts as late only when 25 exceeds the latehour
                                            // grace.
                                            arrivalDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(inTime), DateTime.Parse(shiftStart), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if (arrivalDiff > 0L)
                                            {
                                                earlyArrival = arrivalDiff;
                                            }
                                            else if (Math.Abs(arrivalDiff) > TelreVo.CommonFunctions.GetTotMin(employee.Rows[0]["latehour"].ToString()))
                                            {
                                                lateArrival = Math.Abs(arrivalDiff);
                                            }

                                            // Example: end 18:00 and out 17:30 give -30. With an
                                            // EarlyHour of 15, earlyDeparture becomes 30. Leaving
                                            // within the grace records nothing.
                                            departureDiff = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(shiftEnd), DateTime.Parse(outTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            if ((departureDiff < 0L) && (Math.Abs(departureDiff) > TelreVo.CommonFunctions.GetTotMin(employee.Rows[0]["EarlyHour"].ToString())))
                                            {
                                                earlyDeparture = Math.Abs(departureDiff);
                                            }
                                            // Loss is the shift length minus worked minutes minus
                                            // the lunch window. Example: 540 - 480 - 30 = 30. A
                                            // positive loss can turn the day into HLF when the
                                            // half-day policy is on, worked minutes are within
                                            // HalfDayWorkHour, and the loss exceeds
                                            // HalfDayAbsentHour.
                                            lossMinutes = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(shiftStart), DateTime.Parse(shiftEnd), FirstDayOfWeek.System, FirstWeekOfYear.System) - hoursWorked;
                                            if (lunchStart != "null")
                                            {
                                                lossMinutes -= DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(lunchStart), DateTime.Parse(lunchEnd), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                            }
                                            if (lossMinutes > 0L)
                                            {
                                                if ((employee.Rows[0]["HalfDay"].ToString().Trim().ToUpper().Equals("TRUE") == true) && (hoursWorked <= TelreVo.CommonFunctions.GetTotMin(employee.Rows[0]["HalfDayWorkHour"].ToString())) && (lossMinutes > TelreVo.CommonFunctions.GetTotMin(employee.Rows[0]["HalfDayAbsentHour"].ToString())))
                                                {
                                                    status = "HLF";
                                                    presentValue = 0.5;
                                                    absentValue = 0.5;
                                                    earlyDeparture = 0L;
                                                    totalLossHrs = 0L;
                                                }
                                            }
                                            // otFormula "1" counts the minutes after shiftEnd. "2"
                                            // counts worked minutes beyond the shift length. "3"
                                            // counts early arrival plus minutes after shiftEnd,
                                            // minus excess lunch. Negative results become 0.
                                            // Example: 45 OT minutes at an otrate of 120 give 45 *
                                            // 2 = 90.
                                            if (employee.Rows[0]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE") == true)
                                            {
                                                if (employee.Rows[0]["otFormula"].ToString().Trim().Equals("1") == true)
                                                {
                                                    otDuration = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(shiftEnd), DateTime.Parse(outTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                                }
                                                else if (employee.Rows[0]["otFormula"].ToString().Trim().Equals("2") == true)
                                                {
                                                    otDuration = hoursWorked - shiftMinutes;
                                                }
                                                else if (employee.Rows[0]["otFormula"].ToString().Trim().Equals("3") == true)
                                                {
                                                    otDuration = earlyArrival + DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(shiftEnd), DateTime.Parse(outTime), FirstDayOfWeek.System, FirstWeekOfYear.System) - excLunchHours;
                                                }
                                                if (otDuration < 0L)
                                                {
                                                    otDuration = 0L;
                                                }
                                                otAmount = double.Parse(otDuration.ToString()) * (double.Parse(employee.Rows[0]["otrate"].ToString()) / 60.0);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        string shiftStartValue = "";
                        string shiftEndValue = "";
                        string lunchStartValue = "";
                        string lunchEndValue = "";
                        // Shift and lunch times are turned from yyyy-MM-dd order into quoted
                        // MM/dd/yyyy HH:mm for the update. OFF days write NULL, because their
                        // window came from a borrowed shift.
                        if (shiftCode.Trim() != "OFF")
                        {
                            shiftStartValue = shiftStart.Substring(5, 2) + "/" + shiftStart.Substring(8, 2) + "/" + shiftStart.Substring(0, 4) + " " + shiftStart.Substring(11, 5);
                            shiftEndValue = shiftEnd.Substring(5, 2) + "/" + shiftEnd.Substring(8, 2) + "/" + shiftEnd.Substring(0, 4) + " " + shiftEnd.Substring(11, 5);
                            lunchStartValue = lunchStart.Substring(5, 2) + "/" + lunchStart.Substring(8, 2) + "/" + lunchStart.Substring(0, 4) + " " + lunchStart.Substring(11, 5);
                            lunchEndValue = lunchEnd.Substring(5, 2) + "/" + lunchEnd.Substring(8, 2) + "/" + lunchEnd.Substring(0, 4) + " " + lunchEnd.Substring(11, 5);
                            shiftStartValue = "'" + shiftStartValue + "'";
                            shiftEndValue = "'" + shiftEndValue + "'";
                            lunchStartValue = "'" + lunchStartValue + "'";
                            lunchEndValue = "'" + lunchEndValue + "'";
                        }
                        else
                        {
                            shiftStartValue = "null";
                            shiftEndValue = "null";
                            lunchStartValue = "null";
                            lunchEndValue = "null";
                        }

                        string in1Value = "";
                        string out2Value = "";
                        if (inTime != "null")
                        {
                            // Characters 5-6 are the month, 8-9 the day, 0-3 the year and 11-15
                            // the clock, which matches the "yyyy-MM-dd HH:mm" form built when
                            // punches were read.
                            in1Value = inTime.Substring(5, 2) + "/" + inTime.Substring(8, 2) + "/" + inTime.Substring(0, 4) + " " + inTime.Substring(11, 5);
                            in1Value = "'" + in1Value + "'";
                        }
                        else
                        {
                            in1Value = "null";
                        }
                        if (outTime != "null")
                        {
                            out2Value = outTime.Substring(5, 2) + "/" + outTime.Substring(8, 2) + "/" + outTime.Substring(0, 4) + " " + outTime.Substring(11, 5);
                            out2Value = "'" + out2Value + "'";
                        }
                        else
                        {
                            out2Value = "null";
                        }
                        // Any real out1 value is longer than five characters and gets quoted. The
                        // four-character "null" is left bare for SQL.
                        if (out1Time.Length > 5)
                        {
                            out1Time = "'" + out1Time + "'";
                        }
                        else
                        {
                            out1Time = "null";
                        }
                        // This runs before holiday and leave are evaluated. A day with nothing
                        // credited yet is fully absent, and later branches reset absentValue
                        // themselves.
                        if ((leaveValue == 0.0) && (presentValue == 0.0) && (holidayValue == 0.0) && (woValue == 0))
                        {
                            absentValue = 1.0;
                        }
                        // The total loss is rebuilt from its four parts, and it replaces any
                        // earlier value, including the zero set for HLF.
                        totalLossHrs = lateArrival + earlyDeparture + lunchLateArrival + lunchEarlyDeparture;
                        // From here on, real times carry surrounding quotes, so later code reads
                        // the date at Substring(1, 10) and the clock at Substring(12, 5).
                        if (shiftStart != "null")
                        {
                            shiftStart = "'" + shiftStart + "'";
                        }
                        if (shiftEnd != "null")
                        {
                            shiftEnd = "'" + shiftEnd + "'";
                        }
                        if (lunchStart != "null")
                        {
                            lunchStart = "'" + lunchStart + "'";
                        }
                        if (lunchEnd != "null")
                        {
                            lunchEnd = "'" + lunchEnd + "'";
                        }
                        if (inTime != "null")
                        {
                            inTime = "'" + inTime + "'";
                        }
                        if (out1Time != "null")
                        {
                            out1Time = "'" + out1Time + "'";
                        }
                        if (in2Time != "null")
                        {
                            in2Time = "'" + in2Time + "'";
                        }
                        if (outTime != "null")
                        {
                            outTime = "'" + outTime + "'";
                        }

                        // Lateness is recomputed from clock times alone. Minutes after the shift
                        // start count only if they exceed LateHour, and otherwise become 0.
                        // Example: start 09:00, in 09:25, LateHour "00.15" gives 25. An in at
                        // 09:10 gives 0.
                        if (inTime != "null")
                        {
                            try
                            {
                                string shiftStartClock = shiftStart.Substring(12, 5);
                                string inClock = inTime.Substring(12, 5);
                                string lateHour = employee.Rows[0]["LateHour"].ToString().Replace(".", ":");
                                TimeSpan lateLimit = TimeSpan.Parse(lateHour);
                                if (TimeSpan.Parse(inClock) > TimeSpan.Parse(shiftStartClock))
                                {
                                    TimeSpan lateBy = TimeSpan.Parse(inClock).Subtract(TimeSpan.Parse(shiftStartClock));
                                    lateArrival = (lateBy.Hours * 60) + lateBy.Minutes;
                                }
                                if (Convert.ToInt32(lateArrival) > (lateLimit.Minutes + (lateLimit.Hours * 60)))
                                {
                                    TimeSpan lateBy = TimeSpan.Parse(inClock).Subtract(TimeSpan.Parse(shiftStartClock));
                                    lateArrival = (lateBy.Hours * 60) + lateBy.Minutes;
                                }
                                else
                                {
                                    lateArrival = 0L;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // A weekly off cancels lateness and early leaving and counts all worked
                        // minutes as OT and overstay. The day status is settled by the weekly
                        // rules further down.
                        if (shiftCode.Trim() == "OFF")
                        {
                            lateArrival = 0L;
                            earlyDeparture = 0L;
                            absentValue = 1.0;
                            presentValue = 0.0;
                            woValue = 1;
                            otDuration = hoursWorked;
                            osDuration = hoursWorked;
                            status = "WO";
                            remark = "Week OFF";
                            if (inTime != "null")
                            {
                                status = "POW";
                            }
                        }

                        // The holiday lookup filters only by date, so any Mst_Holiday row for this
                        // date marks the day as a holiday for this employee.
                        DataTable holidays = Database.ExecuteTextDataTable(con, "SELECT holidaydate as holidayDate,Empid from dbo.Mst_Holiday where convert(char(8),holidaydate,112)='" + today.ToString("yyyyMMdd") + "'");
                        if (holidays.Rows.Count > 0)
                        {
                            try
                            {
                                // Attempts to drop a table named Tempid, and errors such as the
                                // table not existing are ignored.
                                Database.ExecuteText(con, "Drop Table  Tempid");
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                DataTable holidayEmployees = Database.ExecuteTextDataTable(con, "Select  holidaydate,empid  from  dbo.Mst_Holiday  Where   convert(char(8),holidaydate,112)='" + today.ToString("yyyyMMdd") + "'");
                                if (holidayEmployees.Rows.Count > 0)
                                {
                                    isHoliday = true;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            isHoliday = false;
                        }

                        // A holiday without punches gives HLD. Any in punch turns it into POH with
                        // full present. The OT and overstay set here need both an out and an in2
                        // punch, and POH minutes become OT again near the end.
                        if (isHoliday)
                        {
                            holidayValue = 1.0;
                            absentValue = 0.0;
                            status = "HLD";
                            remark = "Holiday";
                            if (inTime != "null")
                            {
                                holidayValue = 0.0;
                                presentValue = 1.0;
                                absentValue = 0.0;
                                status = "POH";
                                remark = "POH";
                                if (outTime != "null")
                                {
                                    try
                                    {
                                        hoursWorked = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(inTime), DateTime.Parse(outTime), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    if (in2Time != "null")
                                    {
                                        lunchTaken = DateAndTime.DateDiff(DateInterval.Minute, DateTime.Parse(out1Time), DateTime.Parse(in2Time), FirstDayOfWeek.System, FirstWeekOfYear.System);
                                        hoursWorked -= lunchTaken;
                                        if (employee.Rows[0]["OverStay"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            osDuration = hoursWorked;
                                        }
                                        if (employee.Rows[0]["OverTime"].ToString().Trim().ToUpper().Equals("TRUE"))
                                        {
                                            otDuration = hoursWorked;
                                            otAmount = double.Parse(otDuration.ToString()) * (double.Parse(employee.Rows[0]["otrate"].ToString()) / 60.0);
                                        }
                                    }
                                }
                            }
                        }

                        // Leave is only looked up when there is no in punch. An approved
                        // application covering today, with both from and to dates in the office
                        // date's year, sets a half-day or full-day leave. Its type code becomes
                        // both status and remark.
                        if (inTime == "null")
                        {
                            DateTime officeDate = DateTime.Parse(tran.Rows[i]["DateOffice"].ToString());
                            DataTable leave = Database.ExecuteTextDataTable(con, "select LeaveID,Dur2,b.LTypeCode,Dur4 from   Mst_LeaveApplication ,Mst_LeaveType b Where    b.LeaveTypeId=Leaveid and  convert(char(10),Fromdate,101) <='" + today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and  convert(char(10),Todate,101) >='" + today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and ApprovedStatus='Approved' and   year(Fromdate)=" + officeDate.Year + "  and  year(Todate)=" + officeDate.Year + "  ANd Empid=" + employee.Rows[0]["empid"].ToString() + "");
                            if (leave.Rows.Count > 0)
                            {
                                if (leave.Rows[0]["Dur4"].ToString().Trim() == "Half Day")
                                {
                                    leaveValue = 0.5;
                                    absentValue = 0.5;
                                    presentValue = 0.0;
                                    remark = leave.Rows[0]["LTypeCode"].ToString();
                                    status = leave.Rows[0]["LTypeCode"].ToString();
                                    // LeaveValue and leaveamount are written now, and the final
                                    // update writes leaveValue again.
                                    ExecuteAttendanceCommand(con, "Update Tran_attendance set LeaveValue=.5,leaveamount=.5,LeaveCode= @leaveCode where RowID=" + tran.Rows[i]["RowId"].ToString() + "", new SqlParameter("@leaveCode", leave.Rows[0]["LTypeCode"].ToString()));
                                }
                                else
                                {
                                    leaveValue = 1.0;
                                    absentValue = 0.0;
                                    presentValue = 0.0;
                                    remark = leave.Rows[0]["LTypeCode"].ToString();
                                    status = leave.Rows[0]["LTypeCode"].ToString();
                                    ExecuteAttendanceCommand(con, "Update Tran_attendance set LeaveValue=1,leaveamount=1,LeaveCode= @leaveCode where RowID=" + tran.Rows[i]["RowId"].ToString() + "", new SqlParameter("@leaveCode", leave.Rows[0]["LTypeCode"].ToString()));
                                }
                            }
                        }

                        try
                        {
                            if (dtcheckapi.Rows.Count > 0)
                            {
                                // Notices only go out when Active is "1" (SMS) or "2" (email).
                                // Both paths fill the S_Api template by replacing SID, UID and
                                // PWD. MSG is replaced before MNO, so any "MNO" text inside the
                                // message also becomes the phone number.
                                if ((dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1") || (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "2"))
                                {
                                    try
                                    {
                                        if (inTime != "null")
                                        {
                                            // A late notice needs latesms1 and Sms3 to be "0",
                                            // LateStat to be "1" and a positive lateArrival. The
                                            // SMS path marks latesms1 only on the in-memory row,
                                            // and the email path updates the database.
                                            if ((tran.Rows[i]["latesms1"].ToString() == "0") && (dtcheckapi.Rows[0]["LateStat"].ToString() == "1") && (lateArrival > 0L) && (tran.Rows[i]["Sms3"].ToString() == "0"))
                                            {
                                                string lateApi = dtcheckapi.Rows[0]["S_Api"].ToString().Trim();
                                                lateApi = lateApi.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim());
                                                lateApi = lateApi.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim());
                                                lateApi = lateApi.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                string lateMessage = dtcheckapi.Rows[0]["Latesms"].ToString().Trim();
                                                lateMessage = lateMessage.Replace("Name#", " " + employee.Rows[0]["Empname"].ToString());
                                                // inTime is quoted by now, so characters 1-10 give
                                                // the yyyy-MM-dd date and 12-16 the HH:mm clock.
                                                lateMessage = lateMessage.Replace("Date#", " " + inTime.Substring(1, 10));
                                                lateMessage = lateMessage.Replace("Time#", " " + inTime.Substring(12, 5));
                                                lateApi = lateApi.Replace("MSG", lateMessage);
                                                lateApi = lateApi.Replace("MNO", employee.Rows[0]["PhoneNo"].ToString());
                                                if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                {
                                                    if (employee.Rows[0]["PhoneNo"].ToString().Length > 9)
                                                    {
                                                        SendSms.Late_Sms(lateApi, "", tran.Rows[i]["RowId"].ToString(), con, lateMessage);
                                                        tran.Rows[i]["latesms1"] = "1";
                                                    }
                                                }
                                                else
                                                {
                                                    if (employee.Rows[0]["EmailAddress"].ToString().Trim().Length > 3)
                                                    {
                                                        Database.ExecuteText(con, "update Tran_Attendance Set latesms1=1 WHere RowId=" + tran.Rows[i]["RowId"].ToString() + "");
                                                        sendemail.sendmail(employee.Rows[0]["EmailAddress"].ToString().Trim(), lateMessage, "In Attendance Of : " + employee.Rows[0]["Empname"].ToString());
                                                    }
                                                }
                                            }
                                            if ((tran.Rows[i]["Sms1"].ToString() == "0") && (dtcheckapi.Rows[0]["inStat"].ToString() == "1") && (tran.Rows[i]["Sms3"].ToString() == "0"))
                                            {
                                                string inApi = dtcheckapi.Rows[0]["S_Api"].ToString().Trim();
                                                inApi = inApi.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim());
                                                inApi = inApi.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim());
                                                inApi = inApi.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                string inMessage = dtcheckapi.Rows[0]["InSms"].ToString().Trim();
                                                inMessage = inMessage.Replace("Name#", " " + employee.Rows[0]["Empname"].ToString());
                                                inMessage = inMessage.Replace("Date#", " " + inTime.Substring(1, 10));
                                                inMessage = inMessage.Replace("Time#", " " + inTime.Substring(12, 5));
                                                inApi = inApi.Replace("MSG", inMessage);
                                                inApi = inApi.Replace("MNO", employee.Rows[0]["PhoneNo"].ToString());
                                                if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                {
                                                    if (employee.Rows[0]["PhoneNo"].ToString().Length > 9)
                                                    {
                                                        // Because a sent late SMS sets latesms1 to "1" on
                                                        // the row, the ordinary in SMS is not also sent for
                                                        // the same day in this run.
                                                        if (tran.Rows[i]["latesms1"].ToString() == "0")
                                                        {
                                                            SendSms.Present_inSms(inApi, "", tran.Rows[i]["RowId"].ToString(), con, inMessage);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (employee.Rows[0]["EmailAddress"].ToString().Trim().Length > 3)
                                                    {
                                                        Database.ExecuteText(con, "update Tran_Attendance Set Sms1=1 WHere RowId=" + tran.Rows[i]["RowId"].ToString() + "");
                                                        sendemail.sendmail(employee.Rows[0]["EmailAddress"].ToString().Trim(), inMessage, "In Attendance Of : " + employee.Rows[0]["Empname"].ToString());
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
                                        if (outTime != "null")
                                        {
                                            // With andriodstate "1", an out notice is sent by SMS
                                            // on every run without checking Active or Sms2. An
                                            // even number of today's punches selects OutSms and an
                                            // odd number selects InSms. Example: 4 punches give
                                            // OutSms, and 3 give InSms.
                                            if (dtcheckapi.Rows[0]["andriodstate"].ToString() == "1")
                                            {
                                                DataTable dayPunches = ExecuteAttendanceQuery(con, "Select * from  Tran_MachineRawPunch Where cardno=@cardNo and convert(char(10),punchdatetime,101)= '" + today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'", new SqlParameter("@cardNo", employee.Rows[0]["cardno"].ToString()));
                                                string outApi = dtcheckapi.Rows[0]["S_Api"].ToString().Trim();
                                                string outMessage;
                                                if (dayPunches.Rows.Count % 2 == 0)
                                                {
                                                    outMessage = dtcheckapi.Rows[0]["OutSms"].ToString().Trim();
                                                }
                                                else
                                                {
                                                    outMessage = dtcheckapi.Rows[0]["InSms"].ToString().Trim();
                                                }
                                                outApi = outApi.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim());
                                                outApi = outApi.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim());
                                                outApi = outApi.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                outMessage = outMessage.Replace("Name#", " " + employee.Rows[0]["Empname"].ToString());
                                                outMessage = outMessage.Replace("Date#", " " + outTime.Substring(1, 10));
                                                outMessage = outMessage.Replace("Time#", " " + outTime.Substring(12, 5));
                                                outApi = outApi.Replace("MSG", outMessage);
                                                outApi = outApi.Replace("MNO", employee.Rows[0]["PhoneNo"].ToString());
                                                if (employee.Rows[0]["PhoneNo"].ToString().Length > 9)
                                                {
                                                    SendSms.Present_OutSms(outApi, "", tran.Rows[i]["RowId"].ToString(), con, outMessage);
                                                }
                                            }
                                            else if ((tran.Rows[i]["Sms2"].ToString() == "0") && (dtcheckapi.Rows[0]["OutStat"].ToString() == "1") && (tran.Rows[i]["Sms3"].ToString() == "0"))
                                            {
                                                string outApi = dtcheckapi.Rows[0]["S_Api"].ToString().Trim();
                                                outApi = outApi.Replace("SID", dtcheckapi.Rows[0]["SenderID"].ToString().Trim());
                                                outApi = outApi.Replace("UID", dtcheckapi.Rows[0]["uname"].ToString().Trim());
                                                outApi = outApi.Replace("PWD", dtcheckapi.Rows[0]["pwd"].ToString().Trim());
                                                string outMessage = dtcheckapi.Rows[0]["OutSms"].ToString().Trim();
                                                outMessage = outMessage.Replace("Name#", " " + employee.Rows[0]["Empname"].ToString());
                                                outMessage = outMessage.Replace("Date#", " " + outTime.Substring(1, 10));
                                                outMessage = outMessage.Replace("Time#", " " + outTime.Substring(12, 5));
                                                outApi = outApi.Replace("MSG", outMessage);
                                                outApi = outApi.Replace("MNO", employee.Rows[0]["PhoneNo"].ToString());
                                                if (dtcheckapi.Rows[0]["Active"].ToString().Trim() == "1")
                                                {
                                                    if (employee.Rows[0]["PhoneNo"].ToString().Length > 9)
                                                    {
                                                        SendSms.Present_OutSms(outApi, "", tran.Rows[i]["RowId"].ToString(), con, outMessage);
                                                    }
                                                }
                                                else
                                                {
                                                    if (employee.Rows[0]["EmailAddress"].ToString().Trim().Length > 3)
                                                    {
                                                        Database.ExecuteText(con, "update Tran_Attendance Set Sms2=1 WHere RowId=" + tran.Rows[i]["RowId"].ToString() + "");
                                                        sendemail.sendmail(employee.Rows[0]["EmailAddress"].ToString().Trim(), outMessage, "Out Attendance Of : " + employee.Rows[0]["Empname"].ToString());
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

                        // A weekly off is kept only if present plus leave over the seven days
                        // ending today reaches MinPresentForWO. Example: a minimum of 3 with a
                        // total of 4.5 keeps WO (POW with an in punch), and a total of 2 makes the
                        // day absent. Today's own value is the one stored before this update.
                        if (shiftCode.Trim() == "OFF")
                        {
                            decimal minPresent = decimal.Parse(employee.Rows[0]["MinPresentForWO"].ToString().Trim());
                            DateTime weekEnd = DateTime.Parse(today.ToString("MM/dd/yyyy"));
                            DateTime weekStart = weekEnd.AddDays(-6.0);
                            DataTable weekTotal = Database.ExecuteTextDataTable(con, "Select (isnull(sum(presentvalue),0)+isnull(sum(LeaveValue),0)) as total from tran_Attendance where convert(char(8), dateoffice,112)   between  '" + weekStart.ToString("yyyyMMdd") + "' and  '" + weekEnd.ToString("yyyyMMdd") + "'  and Empid=" + employee.Rows[0]["Empid"].ToString() + "");
                            if (weekTotal.Rows.Count > 0)
                            {
                                if (decimal.Parse(weekTotal.Rows[0]["total"].ToString()) >= minPresent)
                                {
                                    remark = "";
                                    absentValue = 0.0;
                                    presentValue = 0.0;
                                    woValue = 1;
                                    status = "WO";
                                    if (inTime != "null")
                                    {
                                        status = "POW";
                                    }
                                }
                                else
                                {
                                    remark = "Due to Max Absent in this Week";
                                    absentValue = 1.0;
                                    presentValue = 0.0;
                                    woValue = 0;
                                    status = "A";
                                }
                            }
                            // With AWAasAAA set, a weekly off with no raw punch from the start of
                            // the previous day to 23:59 of the next day becomes absent. Any punch
                            // keeps WO, or POW when OT minutes exist.
                            if (employee.Rows[0]["AWAasAAA"].ToString() == "True")
                            {
                                if (shiftCode == "OFF")
                                {
                                    DateTime dayBefore = DateTime.Parse(today.ToString("MM/dd/yyyy"));
                                    dayBefore = dayBefore.AddDays(-1.0);
                                    DateTime dayAfter = DateTime.Parse(today.ToString("MM/dd/yyyy"));
                                    dayAfter = dayAfter.AddDays(1.0);
                                    DataTable aroundPunches = ExecuteAttendanceQuery(con, "select count(cardno) as empid from Tran_MachineRawPunch where cardno =@cardNo and  punchdatetime  Between  '" + dayBefore.ToString("MMM dd yyyy HH:mm") + "' and '" + dayAfter.ToString("MMM dd yyyy 23:59") + "' ", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                                    if (aroundPunches.Rows.Count > 0)
                                    {
                                        if (aroundPunches.Rows[0]["empid"].ToString().Trim() == "0")
                                        {
                                            remark = "Due to Absent Before and after WO";
                                            absentValue = 1.0;
                                            presentValue = 0.0;
                                            woValue = 0;
                                            status = "A";
                                        }
                                        else
                                        {
                                            remark = "";
                                            absentValue = 0.0;
                                            presentValue = 0.0;
                                            woValue = 1;
                                            status = "WO";
                                            if (otDuration > 0L)
                                            {
                                                status = "POW";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        remark = "Due to Absent Before and after WO";
                                        absentValue = 1.0;
                                        presentValue = 0.0;
                                        woValue = 0;
                                        status = "A";
                                    }
                                }
                            }
                        }
                        // Holiday version of the same rule: no punch in the three-day span makes
                        // the holiday absent. Otherwise the day is HLD, or POH when OT minutes
                        // exist.
                        if ((employee.Rows[0]["HLAasAAA"].ToString() == "True") && isHoliday)
                        {
                            DateTime dayBefore = DateTime.Parse(today.ToString("MM/dd/yyyy"));
                            dayBefore = dayBefore.AddDays(-1.0);
                            DateTime dayAfter = DateTime.Parse(today.ToString("MM/dd/yyyy"));
                            dayAfter = dayAfter.AddDays(1.0);
                            DataTable aroundPunches = ExecuteAttendanceQuery(con, "select count(cardno) as empid from Tran_MachineRawPunch where cardno =@cardNo and  punchdatetime  Between  '" + dayBefore.ToString("MMM dd yyyy HH:mm") + "' and '" + dayAfter.ToString("MMM dd yyyy 23:59") + "' ", new SqlParameter("@cardNo", employee.Rows[0]["CardNo"].ToString()));
                            if (aroundPunches.Rows.Count > 0)
                            {
                                if (aroundPunches.Rows[0]["empid"].ToString().Trim() == "0")
                                {
                                    remark = "Due to Absent Before and after Holiday";
                                    absentValue = 1.0;
                                    presentValue = 0.0;
                                    holidayValue = 0.0;
                                    status = "A";
                                }
                                else
                                {
                                    remark = "";
                                    absentValue = 0.0;
                                    presentValue = 0.0;
                                    status = "HLD";
                                    holidayValue = 1.0;
                                    if (otDuration > 0L)
                                    {
                                        status = "POH";
                                    }
                                }
                            }
                            else
                            {
                                remark = "Due to Absent Before and after Holiday";
                                presentValue = 0.0;
                                absentValue = 1.0;
                                holidayValue = 0.0;
                                status = "A";
                            }
                        }
                        // On ordinary working days, OT up to the IgnoreOTSetting duration is
                        // dropped together with overstay. Example: a 00:30 setting gives 30, so 20
                        // OT minutes become 0. If the setting cannot be parsed, OT is left
                        // unchanged.
                        if ((hoursWorked > 0L) && (woValue == 0) && (holidayValue == 0.0))
                        {
                            try
                            {
                                TimeSpan ignoreOt = TimeSpan.Parse(employee.Rows[0]["IgnoreOTSetting"].ToString());
                                int ignoreOtMinutes = (ignoreOt.Hours * 60) + ignoreOt.Minutes;
                                if (otDuration <= ignoreOtMinutes)
                                {
                                    otDuration = 0L;
                                    osDuration = 0L;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // On a worked holiday, every worked minute counts as OT and overstay.
                        if ((status == "POH") && (hoursWorked > 0L))
                        {
                            otDuration = hoursWorked;
                            osDuration = hoursWorked;
                        }
                        if ((otDuration > 0L) && (shiftCode != "OFF"))
                        {
                            // With otFormula "1" and OT present, minutes worked before the shift
                            // start are removed from hoursWorked. Example: 570 worked with 30
                            // early gives 540.
                            if (employee.Rows[0]["otFormula"].ToString().Trim().Equals("1"))
                            {
                                if (earlyArrival > 0L)
                                {
                                    hoursWorked -= earlyArrival;
                                }
                            }
                        }
                        if (lateArrival < 0L)
                        {
                            lateArrival = 0L;
                        }
                        // earlyDeparture is reset to the magnitude of departureDiff by dropping
                        // its minus sign. Example: -30 gives 30.
                        if ((departureDiff < 0L) && (earlyDeparture > 0L))
                        {
                            try
                            {
                                earlyDeparture = int.Parse(departureDiff.ToString().Replace("-", ""));
                            }
                            catch (Exception)
                            {
                            }
                        }

                        // Writes every computed field in one statement. Times are pasted in as
                        // quoted literals or bare null, and status, shift code and remark are
                        // passed as parameters. ShiftAttended stores the resolved code, which may
                        // be the auto-selected shift.
                        string updateQuery = "   Update Tran_Attendance Set ShiftStartTime=" + shiftStartValue + ", ShiftEndTime=" + shiftEndValue + ",LunchStartTime=" + lunchStartValue + ", LunchEndTime=" + lunchEndValue + ", HoursWorked=" + hoursWorked + ",ExcLunchHours=" + excLunchHours + ",OtDuration=" + otDuration + ", OsDuration=" + osDuration + ",OtAmount=" + otAmount + ", EarlyArrival=" + earlyArrival + ",EarlyDeparture=" + earlyDeparture + ",LateArrival=" + lateArrival + ", LunchEarlyDeparture=" + lunchEarlyDeparture + ", LunchLateArrival=" + lunchLateArrival + ",TotalLossHrs=" + totalLossHrs + ",Status=@status,ShiftAttended=@shiftAttended,In1=" + in1Value + ",In2=" + in2Time + ",out1=" + out1Time + ",Out2=" + out2Value + ",In1Mannual='" + in1Manual + "',In2Mannual='" + in2Manual + "',Out1Mannual='" + out1Manual + "',Out2Mannual='" + out2Manual + "', leaveamount=" + leaveValue + ", LeaveValue=" + leaveValue + ",PresentValue=" + presentValue + ",AbsentValue=" + absentValue + ",Holiday_Value=" + holidayValue + ",Wo_Value=" + woValue + ",OutWorkDuration=" + outWorkDuration + ",Remark=@remark where RowId=" + tran.Rows[i]["RowId"];
                        ExecuteAttendanceCommand(con, updateQuery, new SqlParameter("@status", status), new SqlParameter("@shiftAttended", shiftCode), new SqlParameter("@remark", remark));
                        // Clears the previous-out filter and restores the original shift table, so
                        // the next day starts from its own previous Out2 and the full shift list.
                        afterLastOut = "";
                        dtShift = originalShifts;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, after the rows already processed have
                // been saved.
                throw;
            }
        }

        /// <summary>
        /// Runs a query on a new connection, which the adapter opens and closes itself. Each
        /// SqlParameter can belong to only one command's collection, so callers create fresh
        /// parameters for each call.
        /// </summary>
        private static DataTable ExecuteAttendanceQuery(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Executes a non-query statement. SqlCommand needs an open connection, so it is opened
        /// explicitly and disposed when the using blocks end.
        /// </summary>
        private static void ExecuteAttendanceCommand(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private static DataTable SelectShiftsById(string connectionString, string shiftIds)
        {
            // Empty entries are removed and each id is trimmed, with one named parameter per id.
            // Example: "3, 5,,7" becomes @shiftId0='3', @shiftId1='5' and @shiftId2='7'. A list
            // with no ids produces "in()", which SQL Server rejects.
            string[] ids = shiftIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] names = new string[ids.Length];
            SqlParameter[] parameters = new SqlParameter[ids.Length];
            for (int k = 0; k < ids.Length; k++)
            {
                names[k] = "@shiftId" + k;
                parameters[k] = new SqlParameter(names[k], ids[k].Trim());
            }
            return ExecuteAttendanceQuery(connectionString, "Select * from  Mst_shift Where ShiftId in(" + string.Join(",", names) + ")", parameters);
        }
    }
}
