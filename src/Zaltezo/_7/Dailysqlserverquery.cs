/*
 * Builds SQL Server query text for daily attendance reports from a caller-supplied date. Each
 * method doubles single quotes in the date, splices it into a fixed SELECT over tran_attendance
 * joined to mst_employee and temp_empid, and returns the text without running it. Arrival keeps
 * rows with a long enough IN1 value, while earlyarrival keeps rows whose earlyarrival is nonzero.
 * Both match dateoffice to the date by casting each side to date, so any time-of-day part is
 * ignored.
 */
using System;

namespace Zaltezo._7
{
    public static  class Dailysqlserverquery
    {
        /// <summary>
        /// Returns the query for one office date. Rows come only from employees listed in
        /// temp_empid, because that table is inner joined, so an empty temp_empid yields no rows.
        /// </summary>
        public static string Arrival(string date)
        {
            // A null date becomes an empty string, and each single quote is doubled so the value
            // stays inside the quoted SQL literal; for example a'b becomes a''b.
            string safeDate = (date ?? string.Empty).Replace("'", "''");

         // Times use CONVERT style 108 (hh:mi:ss) cut to NVARCHAR(5), so 09:05:30 shows as 09:05,
         // and RIGHT(...,7) of that 5-character text returns it whole; style 103 gives dd/mm/yyyy.
         // timeloss is the out1-to-in2 minutes minus the scheduled lunch minutes: out 13:00, in
         // 13:50 and lunch 13:00-13:30 give 50 - 30 = 20, which is passed to dbo.Converttime. The
         // WHERE keeps rows where LEN(IN1) exceeds 10, which drops NULL IN1 because LEN of NULL is
         // NULL.
         string q= @"SELECT me.empcode AS PayCode, 
       me.cardno, 
       me.empname AS [EmployeeName], 
       Ta.shiftattended AS Shift, 
       RIGHT(CONVERT(NVARCHAR(5), Ta.shiftstarttime, 108), 7) AS 
       [ShiftStartTime], 
       RIGHT(CONVERT(NVARCHAR(5), Ta.in1, 108), 7) AS [InTime] 
       , 
       Ta.out1 AS 
       [LunchOut], 
       CONVERT(NCHAR(5), Ta.in2, 108) AS 
       [LunchIn], 
       RIGHT(CONVERT(NVARCHAR(7), Ta.out2, 108), 7) AS 
       [OutTime], 
       dbo.Converttime(Ta.hoursworked) AS 
       [HoursWorks], 
       Ta.status AS Status, 
       dbo.Converttime(Ta.earlyarrival) AS 
       [EarlyArrival], 
       dbo.Converttime(Ta.latearrival) AS 
       [LateArrival], 
       dbo.Converttime(Ta.earlydeparture) AS 
       [EarlyDeparture], 
       dbo.Converttime(Ta.exclunchhours) AS 
       [ExcessLuncHour], 
       dbo.Converttime(Ta.otduration) AS 
       [OTDuration], 
       Ta.otamount AS 
       [OTAmount], 
       dbo.Converttime(Ta.osduration) AS 
       [OverStay], 
       Ta.in1mannual + ',' + Ta.in2mannual + ',' 
       + Ta.out1mannual + ',' + Ta.out2mannual AS Manual, 
       dept_names AS 
       Department, 
       CONVERT(NVARCHAR, ta.dateoffice, 103) AS 
       PerformanceDate, 
       Ta.leavecode AS Leave, 
       Ta.totallosshrs, 
       CONVERT(NCHAR(5), out1, 108) AS 
       AccessLunch, 
       (SELECT companyname 
        FROM   dbo.mst_company 
        WHERE  companyid = me.companyid) AS 
       BreakTime, 
       dbo.Converttime(( Datediff(mi, out1, in2) ) - ( 
                       Datediff(mi, lunchstarttime, lunchendtime) )) AS timeloss 
       , 
       (SELECT branch_name 
        FROM   dbo.mst_branch 
        WHERE  branchid = me.branchid) AS 
       LUNCHEARLYDEPARTURE, 
       Ta.lunchlatearrival, 
       ta.earlyarrival, 
       ta.earlydeparture, 
       ta.latearrival, 
       ta.shiftendtime 
       [ShiftEndTime], 
       ta.remark, 
       ta.leavevalue, 
       ta.presentvalue, 
       ta.absentvalue, 
       ta.holiday_value, 
       ta.wo_value, 
       Ta.otduration, 
       ta.hoursworked, 
       desig_names AS Leave 
FROM   dbo.tran_attendance AS Ta inner join 
       dbo.mst_employee AS me on ta.empid=me.empid inner join 
       temp_empid e on Ta.empid = e.empid 
WHERE   len(Ta.IN1)>10 and cast(ta.dateoffice as date)=cast('" + safeDate + @"' as date) ";

        return q;
        }

        /// <summary>
        /// Builds the same shape of query as Arrival but selects early arrivals. The WHERE keeps
        /// rows whose earlyarrival differs from zero, and a NULL earlyarrival also drops out
        /// because the comparison is unknown.
        /// </summary>
        public static string earlyarrival(string date)
        {
            // Uses the same quote doubling as Arrival; without it, a quote in date would end the
            // literal early.
            string safeDate = (date ?? string.Empty).Replace("'", "''");

            // AccessLunch is the minutes from out1 to in2, BreakTime is the scheduled
            // lunchstarttime-to-lunchendtime minutes, and timeloss is their difference, each
            // passed to dbo.Converttime. Manual joins four columns with commas; under the default
            // CONCAT_NULL_YIELDS_NULL setting, a NULL in any of them makes Manual NULL.
            string qry = @"SELECT  me.empcode                                                    AS 
             PayCode, 
             me.cardno, 
             me.empname                                                    AS 
             [EmployeeName], 
             Ta.shiftattended                                              AS 
             Shift, 
             RIGHT(CONVERT(NVARCHAR(5), Ta.shiftstarttime, 108), 7)        AS 
             [ShiftStartTime], 
             RIGHT(CONVERT(NVARCHAR(5), Ta.in1, 108), 7)                   AS 
             [InTime] 
             , 
             Ta.out1                                                       AS 
             [LunchOut], 
             Ta.in2                                                        AS 
             [LunchIn], 
             RIGHT(CONVERT(NVARCHAR(5), Ta.out2, 108), 7)                  AS 
             [OutTime], 
             dbo.Converttime(Ta.hoursworked)                               AS 
             [HoursWorks], 
             Ta.status                                                     AS 
             Status, 
             dbo.Converttime(Ta.earlyarrival)                              AS 
             [EarlyArrival], 
             dbo.Converttime(Ta.latearrival)                               AS 
             [LateArrival], 
             dbo.Converttime(Ta.earlydeparture)                            AS 
             [EarlyDeparture], 
             dbo.Converttime(Ta.exclunchhours)                             AS 
             [ExcessLuncHour], 
             dbo.Converttime(Ta.otduration)                                AS 
             [OTDuration], 
             Ta.otamount                                                   AS 
             [OTAmount], 
             dbo.Converttime(Ta.osduration)                                AS 
             [OverStay], 
             Ta.in1mannual + ',' + Ta.in2mannual + ',' 
             + Ta.out1mannual + ',' + Ta.out2mannual                       AS 
             Manual, 
             me.dept_names                                  AS 
             Department, 
             CONVERT(NVARCHAR, ta.dateoffice, 103)                         AS 
             PerformanceDate, 
             Ta.leavecode                                                  AS 
             Leave, 
             Ta.totallosshrs, 
             dbo.Converttime(Datediff(mi, out1, in2))                      AS 
             AccessLunch, 
             dbo.Converttime(Datediff(mi, lunchstarttime, lunchendtime))   AS 
             BreakTime, 
             dbo.Converttime(( Datediff(mi, out1, in2) ) - ( 
                             Datediff(mi, lunchstarttime, lunchendtime) )) AS 
             timeloss 
             , 
             Ta.lunchearlydeparture, 
             Ta.lunchlatearrival, 
             ta.earlyarrival, 
             ta.earlydeparture, 
             ta.latearrival, 
             ta.shiftendtime 
             [ShiftEndTime], 
             ta.remark, 
             ta.leavevalue, 
             ta.presentvalue, 
             ta.absentvalue, 
             ta.holiday_value, 
             ta.wo_value, 
             Ta.otduration, 
             ta.hoursworked ,
             me.Desig_names as [earlyarrival1]
      FROM   dbo.tran_attendance AS Ta inner join 
             dbo.mst_employee AS me on me.empid = Ta.empid inner join 
             temp_empid e on Ta.empid = e.empid 
      WHERE  Ta.earlyarrival <> 00.00 
             AND cast(ta.dateoffice as date) = 
                 cast('" + safeDate + @"' as date) ";


            return qry;
        }
    }
}
