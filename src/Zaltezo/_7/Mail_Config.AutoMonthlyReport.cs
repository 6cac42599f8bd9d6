/*
 * Builds a one-month attendance summary for each employee listed in temp_empid, turns it into
 * report bytes with GenerateMonthlyPerformanceReport_1 and hands them to sendmail_1 for the
 * company's mail address. The month comes from txtdate. Each employee id becomes one row of
 * dtmain, holding header fields, 31 groups of 14 per-day columns and the month totals. Queries go
 * through AccessDataBase when Database.dbtype is "MS ACCESS" and through
 * Database.ExecuteTextDataTable otherwise, and each branch has matching SQL. The run reads and
 * writes shared static state (Database.rptfrdt, rpttodt, Nepaldate, ExportTable and
 * GlobalVariable.ReportName), and it swallows every failure, so callers get no signal.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using System.Security;

namespace Zaltezo._7
{
    public partial class Mail_Config : Form
    {
        /// <summary>
        /// Only the year and month of txtdate matter. txtemailadd, txtpwd, comboBox1 and txtport
        /// are not read here; they go unchanged to sendmail_1 at the end. Because the method is
        /// static, it reaches only static members such as Database, GlobalVariable and the other
        /// static helpers it calls. It never touches controls of a Mail_Config instance. It returns
        /// nothing, and the outer handler catches every exception, so a caller cannot tell whether
        /// a mail went out.
        /// </summary>
        static void optperfomence_Click_1( DateTime txtdate, string txtemailadd,
    string txtpwd,string comboBox1,string txtport)
        {
            // The outer try wraps the whole run. Some exceptions have no inner handler, such as a
            // failed employee or attendance query or a failure while writing day placeholders. Any
            // of these ends the method silently, with no report built and no mail sent.
            try
            {

                // Runs first, before the month range is worked out and before temp_empid is read
                // by the employee query below.
                get_filter_1();
                // Only the date part is kept. d supplies the year and month for both the range
                // below and GenerateMonthlyPerformanceReport_1, so the range and the report always
                // describe the same month.
                DateTime d = txtdate.Date;
                // The range always covers the whole month of txtdate, whatever its day. For a
                // 30-day month, frmdt is day 1 at 00:00 and monthEnd is day 30 at 23:59:59.
                DateTime frmdt = new DateTime(d.Year, d.Month, 1);
                // AddMonths(1) followed by one second back lands on the last second of the month,
                // whatever its length. For a 31-day month the result is day 31 at 23:59:59, and
                // for a 28-day month it is day 28 at 23:59:59.
                DateTime monthEnd = frmdt.AddMonths(1).AddSeconds(-1);
                // Dropping the time from monthEnd gives midnight of the last day. Both ends are then
                // whole dates, so the day count at the loop below comes out exact.
                DateTime tdt = new DateTime(monthEnd.Year, monthEnd.Month, monthEnd.Day);
                // Both ends are stored as short date text in the current culture. The SQL Server
                // attendance query parses them back with DateTime.Parse, which uses the same
                // culture, so the round trip gives the same two dates as long as the culture does
                // not change during the run.
                Database.rptfrdt = frmdt.ToShortDateString();
                Database.rpttodt = tdt.ToShortDateString();
                // Sets shared report state for code elsewhere that reads
                // GlobalVariable.ReportName. Nothing later in this method reads it back.
                GlobalVariable.ReportName = "Monthlymainperformence";
                // The range text is built once and copied into temp3 of every employee row. For a
                // 30-day month it reads From : 01-MM-yyyy To : 30-MM-yyyy, filled with the month
                // and year of txtdate, with a leading space before Report.
                Database.Nepaldate = " Report Date From : " + frmdt.ToString("dd-MM-yyyy") + " To : " + tdt.ToString("dd-MM-yyyy");


                // With this calendar setting the method stops here. The globals set above stay
                // changed, but no table is built, Database.ExportTable keeps whatever it held
                // before, and no mail is sent. Trim lets surrounding spaces in the setting still
                // match.
                if (Database.language.Trim() == "Nepali Calendar")
                {
                    return;
                }

                // dtmain holds one row per employee id. Every column is typed string, so numbers
                // stored later, such as the day totals, are kept as their text form. Identity,
                // company and total columns come first. After them come 31 groups of per-day
                // columns with suffixes 1 to 31, and loop index d1 writes to suffix d1 + 1.
                DataTable dtmain = new DataTable();
                DataRow dr = null;
                // Later lookups by name use other casing, such as empid and dept_names. DataRow
                // lookups fall back to a case-insensitive match when there is no exact one, so
                // those writes reach Empid and Dept_names.
                dtmain.Columns.Add(new DataColumn("Empid", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Cardno", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Empname", typeof(string)));

                // temp1, temp2 and temp3 take the company name, the branch name and the report
                // range text for each employee. They are filled from the employee lookup and from
                // Database.Nepaldate.
                dtmain.Columns.Add(new DataColumn("temp1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("temp2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("temp3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Desig_names", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept_names", typeof(string)));
                // TPresent, TWo, THL, TAbsent and TLave take day counts, and Paiddays takes their
                // paid sum. TLateHrs and TWorkHrs take h:mm text built from minute totals, and
                // stay null when the total is zero.
                dtmain.Columns.Add(new DataColumn("TPresent", typeof(string)));
                dtmain.Columns.Add(new DataColumn("TWo", typeof(string)));
                dtmain.Columns.Add(new DataColumn("THL", typeof(string)));
                dtmain.Columns.Add(new DataColumn("TAbsent", typeof(string)));
                dtmain.Columns.Add(new DataColumn("TLave", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Paiddays", typeof(string)));
                dtmain.Columns.Add(new DataColumn("TEarlyHrs", typeof(string)));
                dtmain.Columns.Add(new DataColumn("TLateHrs", typeof(string)));
                dtmain.Columns.Add(new DataColumn("TWorkHrs", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Tem20", typeof(string)));
                // Day group 1 starts here, and each group repeats the same names with its own
                // suffix. The loop builds names like "Status" + (d1 + 1). If a column is missing,
                // the lookup throws and the day drops to the placeholder catch. If the placeholder
                // writes hit the missing column too, the exception leaves the day loop and the
                // outer handler ends the whole run.
                dtmain.Columns.Add(new DataColumn("Date1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival1", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival2", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival3", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival4", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival5", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival6", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival7", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival8", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival9", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival10", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival11", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival12", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival13", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival14", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival15", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival16", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival17", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival18", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival19", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival20", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival21", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival22", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival23", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime24", typeof(string)));

                dtmain.Columns.Add(new DataColumn("WorkingHrs24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival24", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival25", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival26", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival27", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival28", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival29", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Date30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept30", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival30", typeof(string)));
                // Group 31 is the last one. In a 28-day month the loop stops at group 28, so
                // groups 29 to 31 keep null in every row.
                dtmain.Columns.Add(new DataColumn("Date31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("ArrTime31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("DeptTime31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("WorkingHrs31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("OTHrs31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("BreakHrs31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Status31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Shift31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Remark31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Arr2Time31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Dept2Time31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("Late31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDept31", typeof(string)));
                dtmain.Columns.Add(new DataColumn("EarlyDeptArrival31", typeof(string)));
                // employeeIds lists the employees to report. They are taken from temp_empid and
                // joined to mst_employee only to sort by employee code, so rows in dtmain follow
                // code order. An id in temp_empid with no matching mst_employee row is dropped by
                // the join.
                DataTable employeeIds = null;
                if (Database.dbtype == "MS ACCESS")
                {
                    // The Access form uses INNER JOIN with AS aliases. The other form uses a comma
                    // join with the condition in WHERE. Both return the same ids in the same
                    // order.
                    employeeIds = AccessDataBase.GetDataTable(" SELECT te.EmpId FROM temp_empid AS te INNER JOIN mst_employee AS e ON te.EmpId = e.EmpId ORDER BY e.EmpCode ASC ");
                }
                else
                {
                    employeeIds = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " SELECT te.EmpId FROM temp_empid te,mst_employee e WHERE te.EmpId=e.EmpId ORDER BY empcode ASC ");
                }

                // With no ids, dtmain stays empty, but the method still builds the report from the
                // empty table and goes on to mail it.
                if (employeeIds.Rows.Count > 0)
                {
                    int kk = 1;
                    // Each pass handles one employee and makes two queries: one for the header
                    // fields and one for the month's attendance. Run time therefore grows with the
                    // number of ids.
                    for (int i = 0; i <= employeeIds.Rows.Count - 1; i++)
                    {
                        kk = kk + 1;
                        // Lets the message loop handle pending window messages between employees,
                        // so the interface can keep redrawing during a long run.
                        Application.DoEvents();
                        DataTable dtemp;
                        // Both branches run the same SELECT against mst_employee; only the data
                        // access path differs. empcode comes back under the alias Cardno, which
                        // matches the column name used below.
                        if (Database.dbtype == "MS ACCESS")
                        { dtemp = AccessDataBase.GetDataTable("Select empid,CompanyNames,Branch_Names, empcode  as Cardno,Empname,Desig_names,dept_names  from  mst_employee where empid=" + employeeIds.Rows[i]["empid"].ToString() + ""); }
                        else
                        {
                            dtemp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select empid,CompanyNames,Branch_Names, empcode  as Cardno,Empname,Desig_names,dept_names  from  mst_employee where empid=" + employeeIds.Rows[i]["empid"].ToString() + "");
                        }
                        // The row is created before the lookup result is checked and is added at
                        // the end in every case. An id whose lookup returns no row therefore still
                        // yields a row, with every column left null.
                        DataRow dr1 = dtmain.NewRow();
                        if (dtemp.Rows.Count > 0)
                        {
                            dr1["empid"] = dtemp.Rows[0]["empid"].ToString();
                            // Trim removes outer white space, and the Replace calls also strip
                            // line breaks inside the value. A code or name stored across several
                            // lines therefore prints on one line.
                            dr1["Cardno"] = dtemp.Rows[0]["Cardno"].ToString().Trim().Replace("\n", "").Replace("\r", "");
                            dr1["Empname"] = dtemp.Rows[0]["Empname"].ToString().Trim().Replace("\n", "").Replace("\r", "");
                            dr1["Desig_names"] = dtemp.Rows[0]["Desig_names"].ToString();
                            dr1["dept_names"] = dtemp.Rows[0]["dept_names"].ToString();
                            dr1["temp1"] = dtemp.Rows[0]["CompanyNames"].ToString();
                            dr1["temp2"] = dtemp.Rows[0]["Branch_Names"].ToString();
                            dr1["temp3"] = Database.Nepaldate;
                            DataTable dtraw;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // DateSerial builds each bound from its year, month and day
                                // numbers, so the Access filter does not depend on how a date
                                // literal would be read. Between includes both ends, so the first
                                // and the last day of the month are both fetched.
                                string dtcon = "   Dateoffice Between  DateSerial(" + frmdt.Year + ", " + frmdt.Month + ", " + frmdt.Day + ")   and DateSerial(" + tdt.Year + ", " + tdt.Month + ", " + tdt.Day + ") ";
                                // The Access query returns the day as two-digit text through
                                // Format(dateoffice,'dd'), and the weekday abbreviation as Days.
                                // Its numeric fields have no null substitute, unlike the SQL
                                // Server query, so a null value reaches the parsing in the day
                                // loop as empty text. Rows come back in date order, which the gap
                                // check in the loop relies on.
                                dtraw = AccessDataBase.GetDataTable("Select SHIFTATTENDED as SHIFT, Format(dateoffice,'ddd')  as Days, Format(dateoffice,'dd') as Dateoffice,presentvalue,absentvalue,OTDuration,Holiday_Value ,Wo_Value,HoursWorked,EarlyDeparture,LateArrival,LeaveAmount , Status,  OTDURATION AS [OTDuration] , Format(IN1,'hh:mm')  AS [InTime],  Format(OUT2,'hh:mm')  AS [OutTime] from Tran_Attendance where  " + dtcon + "  and empid=" + employeeIds.Rows[i]["empid"].ToString() + "  Order by Dateoffice ");
                            }
                            else
                            {
                                // The SQL Server query wraps each numeric field in isnull(...,0),
                                // so a null becomes 0 before parsing. Style 112 turns dateoffice
                                // into yyyyMMdd text. Comparing that text with between matches
                                // comparing dates, because the digits run from year down to day.
                                // The bounds are rebuilt from Database.rptfrdt and rpttodt. InTime
                                // and OutTime come back as five-character hh:mm text through style
                                // 108.
                                dtraw = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select SHIFTATTENDED as SHIFT, left(Datename(weekday, dateoffice),3)  as Days,   Dateoffice, isnull(presentvalue,0) as presentvalue ,isnull(absentvalue,0) as absentvalue ,isnull(OTDuration,0) as OTDuration, isnull(Holiday_Value,0) as Holiday_Value  ,isnull(Wo_Value,0) as Wo_Value ,isnull(HoursWorked,0)  as HoursWorked, isnull(EarlyDeparture,0) as EarlyDeparture ,isnull(LateArrival,0) as LateArrival, isnull(LeaveAmount,0) as LateArrival ,Status ,isnull( OTDURATION,0)  AS [OTDuration] , isnull( LeaveAmount,0) as LeaveAmount,  convert(char(5),IN1,108)  AS [InTime],  convert(char(5),OUT2,108)     AS [OutTime] from Tran_Attendance where convert(varchar,dateoffice,112) between convert(varchar,'" + DateTime.Parse(Database.rptfrdt).ToString("yyyyMMdd") + "',112) and  convert(varchar,'" + DateTime.Parse(Database.rpttodt).ToString("yyyyMMdd") + "',112) and empid=" + employeeIds.Rows[i]["empid"].ToString() + "  Order by Dateoffice ");
                            }

                            // totalPresent, totalWeekOff, totalHoliday, totalAbsent and totalLeave count days and
                            // may hold fractions such as 0.5. totalLate, totalEarly, totalWork and totalOt hold
                            // minutes. All of them restart at zero for each employee.
                            double totalPresent, totalWeekOff, totalHoliday, totalAbsent, totalLeave, paiddays, totalLate, totalEarly, totalWork, totalOt;
                            totalLate = 0; totalEarly = 0; totalWork = 0; totalOt = 0;
                            totalPresent = 0; totalWeekOff = 0; totalHoliday = 0; totalAbsent = 0; totalLeave = 0; paiddays = 0;

                            // diff runs from midnight of the first day to midnight of the last
                            // day, so diff.Days is one less than the month length. That gives 29
                            // for a 30-day month and 27 for a 28-day month.
                            System.TimeSpan diff = tdt - frmdt;
                            // Runs diff.Days + 1 times, once per calendar day. A 30-day month
                            // fills Date1 to Date30 and leaves the Date31 group empty. Day d1
                            // reads attendance row d1, which is taken as day d1 + 1. When a day has
                            // no row, an empty row is inserted at d1, as optperfomence_Click
                            // does.
                            for (int d1 = 0; d1 <= diff.Days; d1++)
                            {
                                // Any failure on a day goes to the catch below, which writes
                                // placeholders for that day and moves on. This includes a day with
                                // no attendance row, whose values are empty. Fields set for that day
                                // before the failure stay in place.
                                try
                                {
                                    // The Count check keeps Rows[d1] in range before DayOfRow
                                    // reads it. Inserting at d1 pushes the later day's row down
                                    // one place, so after the gap it lines up with its index
                                    // again. If the rows run out before the month ends, the Count
                                    // check skips the insert and Rows[d1] below throws. For
                                    // example, in a 30-day month with rows only up to day 28, days
                                    // 29 and 30 get placeholders.
                                    if (dtraw.Rows.Count > d1 && DayOfRow(dtraw.Rows[d1]) > d1 + 1)
                                        dtraw.Rows.InsertAt(dtraw.NewRow(), d1);
                                    // This branch is skipped only when the employee has no
                                    // attendance row in the whole month. Then every day takes the
                                    // same placeholders as the catch below.
                                    if (dtraw.Rows.Count > 0)
                                    {
                                        // The date column holds only the day of the month, as
                                        // two-digit text. The Access row already carries it in
                                        // that form. The SQL Server row holds a full date, which
                                        // is parsed with the current culture and cut down to dd.
                                        string dateColumn = "Date" + (d1 + 1);
                                        if (Database.dbtype == "MS ACCESS") { dr1[dateColumn] = dtraw.Rows[d1]["Dateoffice"].ToString() ?? ""; }
                                        else { dr1[dateColumn] = DateTime.Parse(dtraw.Rows[d1]["Dateoffice"].ToString()).ToString("dd") ?? ""; }
                                        // These five parse without a guard. An empty or DBNull
                                        // value from the Access path throws here, and the day
                                        // falls to the placeholder catch. All five are parsed
                                        // before any is added, so that day adds nothing to the
                                        // totals.
                                        double dayPresent = double.Parse(dtraw.Rows[d1]["presentvalue"].ToString());
                                        double dayWeekOff = double.Parse(dtraw.Rows[d1]["Wo_Value"].ToString());
                                        double dayHoliday = double.Parse(dtraw.Rows[d1]["Holiday_Value"].ToString());
                                        double dayAbsent = double.Parse(dtraw.Rows[d1]["absentvalue"].ToString());
                                        double dayLeave = double.Parse(dtraw.Rows[d1]["LeaveAmount"].ToString());
                                        totalPresent = totalPresent + dayPresent;
                                        totalWeekOff = totalWeekOff + dayWeekOff;
                                        totalHoliday = totalHoliday + dayHoliday;
                                        totalAbsent = totalAbsent + dayAbsent;
                                        totalLeave = totalLeave + dayLeave;
                                        // Late and early minutes are optional per day. Empty text
                                        // is skipped by the length check, and a value that still
                                        // fails to parse is dropped by the empty catch. In both
                                        // cases the totals and the rest of the day are left
                                        // untouched.
                                        try
                                        {
                                            if (dtraw.Rows[d1]["LateArrival"].ToString().Trim().Length > 0)
                                                totalLate = totalLate + double.Parse(dtraw.Rows[d1]["LateArrival"].ToString());
                                        }
                                        catch (Exception) { }
                                        try
                                        {
                                            if (dtraw.Rows[d1]["EarlyDeparture"].ToString().Trim().Length > 0)
                                                totalEarly = totalEarly + double.Parse(dtraw.Rows[d1]["EarlyDeparture"].ToString());
                                        }
                                        catch (Exception) { }
                                        try
                                        {
                                            // HoursWorked is in minutes. It is added to totalWork
                                            // before the length check, so empty text throws here
                                            // and WorkingHrs for the day stays unset, while the
                                            // day's other fields still fill in.
                                            totalWork = totalWork + double.Parse(dtraw.Rows[d1]["HoursWorked"].ToString());
                                            if (dtraw.Rows[d1]["HoursWorked"].ToString().Length > 0)
                                            {
                                                // FromMinutes turns the minutes into a span, and
                                                // hh\:mm shows its hours and minutes parts, so 510
                                                // minutes becomes 08:30. Only the hours within one
                                                // day appear, so a value must stay under 1440
                                                // minutes to read as a full total; 1500 would show
                                                // as 01:00.
                                                TimeSpan t = TimeSpan.FromMinutes(double.Parse(dtraw.Rows[d1]["HoursWorked"].ToString()));

                                                dr1["WorkingHrs" + (d1 + 1)] = t.ToString(@"hh\:mm");
                                            }
                                        }
                                        catch (Exception) { }
                                        // InTime and OutTime already come back as hh:mm text from
                                        // either query, so they are copied as they stand. A null
                                        // time gives empty text.
                                        dr1["ArrTime" + (d1 + 1)] = dtraw.Rows[d1]["InTime"].ToString();
                                        dr1["DeptTime" + (d1 + 1)] = dtraw.Rows[d1]["OutTime"].ToString();
                                        // The raw OTDuration text is written first, so the column
                                        // still holds a value if the formatting below fails. When
                                        // parsing succeeds, it is replaced by hh:mm text, and
                                        // empty text becomes 00:00.
                                        dr1["OTHrs" + (d1 + 1)] = dtraw.Rows[d1]["OTDuration"].ToString();
                                        dr1["Shift" + (d1 + 1)] = dtraw.Rows[d1]["SHIFT"].ToString();
                                        try
                                        {
                                            if (dtraw.Rows[d1]["OTDuration"].ToString().Length > 0)
                                            {
                                                // OTDuration is minutes too. 95 is added to totalOt as
                                                // 95 and shown for the day as 01:35.
                                                totalOt = totalOt + double.Parse(dtraw.Rows[d1]["OTDuration"].ToString());
                                                TimeSpan t = TimeSpan.FromMinutes(double.Parse(dtraw.Rows[d1]["OTDuration"].ToString()));

                                                dr1["OTHrs" + (d1 + 1)] = t.ToString(@"hh\:mm");
                                            }
                                            else dr1["OTHrs" + (d1 + 1)] = "00:00";
                                        }
                                        catch (Exception) { }

                                        // Status is copied as returned. An exception in one of the
                                        // unguarded steps above skips this line, and the catch
                                        // then writes 00:00 into Status instead.
                                        dr1["Status" + (d1 + 1)] = dtraw.Rows[d1]["Status"].ToString();
                                    }
                                    else
                                    {
                                        // The placeholders put 00:00 in every field they touch,
                                        // Status included. They leave Date and Shift unset, so a
                                        // report shows 00:00 times and an empty date for such a
                                        // day.
                                        dr1["ArrTime" + (d1 + 1)] = "00:00";
                                        dr1["DeptTime" + (d1 + 1)] = "00:00";
                                        dr1["WorkingHrs" + (d1 + 1)] = "00:00";
                                        dr1["OTHrs" + (d1 + 1)] = "00:00";
                                        dr1["BreakHrs" + (d1 + 1)] = "00:00";
                                        dr1["Status" + (d1 + 1)] = "00:00";
                                    }

                                }
                                catch (Exception)
                                {
                                    // These writes are not guarded. If one of them throws, the
                                    // exception escapes the day loop, and the outer handler ends
                                    // the run for all employees.
                                    dr1["ArrTime" + (d1 + 1)] = "00:00";
                                    dr1["DeptTime" + (d1 + 1)] = "00:00";
                                    dr1["WorkingHrs" + (d1 + 1)] = "00:00";
                                    dr1["OTHrs" + (d1 + 1)] = "00:00";
                                    dr1["BreakHrs" + (d1 + 1)] = "00:00";
                                    dr1["Status" + (d1 + 1)] = "00:00";
                                }

                            }
                            // The totals are doubles and are stored as text. For example, 21.5
                            // present days is kept as 21.5, and a zero total as 0 rather than a
                            // blank.
                            dr1["TPresent"] = totalPresent;
                            dr1["TWo"] = totalWeekOff;
                            dr1["THL"] = totalHoliday;
                            dr1["TAbsent"] = totalAbsent;
                            dr1["TLave"] = totalLeave;

                            try
                            {
                                // Late minutes become h:mm text only when the total is positive,
                                // so a month with no late minutes leaves TLateHrs null. For 125
                                // minutes, the hours part is (int)(125 / 60) = 1 and the remainder
                                // 5 is padded to 05, giving 1:05. The hours part is not padded, so
                                // it can have one digit or several.
                                if (totalLate > 0)
                                {
                                    string hoursText = "";

                                    if (totalLate > 59)
                                    {
                                        hoursText = ((int)(totalLate / 60)).ToString() + ":";
                                        hoursText = hoursText + (totalLate % 60).ToString().PadLeft(2, '0');
                                    }
                                    else if (totalLate > 0)
                                    {
                                        // A total from 1 to 59 minutes takes another route: 00:
                                        // followed by the result of sReplicate1_1 applied to the
                                        // minute text and 2.
                                        hoursText = "00:" + sReplicate1_1(totalLate.ToString(), 2);
                                    }
                                    else
                                    {
                                        hoursText = "00:00";
                                    }

                                    dr1["TLateHrs"] = hoursText;
                                }
                            }
                            catch (Exception) { }
                            try
                            {
                                // totalWork is the month's worked minutes. 2430 gives 40:30. If nothing
                                // was worked, TWorkHrs stays blank.
                                if (totalWork > 0)
                                {
                                    // Only totals above 59 minutes are split into hours and
                                    // minutes, in the same way as the late total, so 2430 gives
                                    // 40:30. A positive total of 59 minutes or less is written as
                                    // 00:00.
                                    string hoursText = "";

                                    if (totalWork > 59)
                                    {
                                        hoursText = ((int)(totalWork / 60)).ToString() + ":";
                                        hoursText = hoursText + (totalWork % 60).ToString().PadLeft(2, '0');
                                    }
                                    else
                                    {
                                        hoursText = "00:00";
                                    }

                                    dr1["TWorkHrs"] = hoursText;
                                }
                            }
                            catch (Exception) { }
                            // Paid days add present, week-off, holiday and leave days and leave
                            // out absences. With 20 present, 4 week-off, 1 holiday and 2 leave
                            // days, Paiddays is 27.
                            paiddays = totalPresent + totalWeekOff + totalHoliday + totalLeave;
                            dr1["Paiddays"] = paiddays;
                            try
                            {
                                // The month's overtime minutes go through the same h:mm steps as
                                // the late total, so 150 minutes gives 2:30 and 45 minutes goes
                                // through sReplicate1_1. With no overtime, nothing is written.
                                if (totalOt > 0)
                                {
                                    string hoursText = "";

                                    if (totalOt > 59)
                                    {
                                        hoursText = ((int)(totalOt / 60)).ToString() + ":";
                                        hoursText = hoursText + (totalOt % 60).ToString().PadLeft(2, '0');
                                    }
                                    else if (totalOt > 0)
                                    {
                                        hoursText = "00:" + sReplicate1_1(totalOt.ToString(), 2);
                                    }
                                    else
                                    {
                                        hoursText = "00:00";
                                    }

                                    dr1["BreakHrs1"] = hoursText;
                                }
                            }
                            catch (Exception) { }
                        }
                        // Every id yields exactly one row, added whether or not the lookup found
                        // the employee and whether or not any day failed.
                        dtmain.Rows.Add(dr1);
                    }
                }
                // Publishes the finished table through the shared Database.ExportTable, replacing
                // any table a previous run left there.
                Database.ExportTable = null;
                Database.ExportTable = dtmain;
                // Adding dtmain to dsmain makes dsmain its owner. A table can belong to only one
                // DataSet, so adding dtmain to another set afterwards throws unless it is first
                // removed from dsmain.
                DataSet dsmain = new DataSet();
                dsmain.Tables.Add(dtmain);

                // The report is built from dtmain for the same year and month as the range above.
                // Its result goes untouched to sendmail_1 at the end.
                var pdfbytes = GenerateMonthlyPerformanceReport_1(dtmain, d.Year, d.Month);

                // companyEmail starts empty and keeps that value when no company row matches.
                string companyEmail = string.Empty;
                try
                {
                    // Company_Per is written into the IN list as it stands, so its text has to be
                    // a list of company ids the query can parse. Rows named Demo are excluded, and
                    // TOP 1 with the ordering picks the lowest CompanyId. The SQL Server branch
                    // uses Database.constr and the dbo schema, not the _WF_APPLICATION connection
                    // the other queries use.
                    string companyIds = Database.Company_Per.ToString();
                    DataTable dt = null;
                    if (Database.dbtype == "MS ACCESS") dt = AccessDataBase.GetDataTable("SELECT TOP 1 EmailId FROM Mst_Company  where companyId in(" + companyIds + ") AND CompanyName<>'Demo' Order by [CompanyId]");
                    else dt = Database.ExecuteTextDataTable(Database.constr, "SELECT TOP 1 EmailId FROM dbo.Mst_Company  where companyId in(" + companyIds + ") AND CompanyName<>'Demo' Order by [CompanyId] ");
                    // A null table makes the comparison false. With no matching company, companyEmail stays
                    // empty and sendmail_1 is still called.
                    if (dt?.Rows.Count > 0)
                    {
                        // An address of three characters or fewer after trimming stops the method
                        // here, with no mail sent. This differs from the case with no company row,
                        // which still sends. The value passed on is the untrimmed one.
                        if (dt.Rows[0]["EmailId"].ToString().Trim().Length>3 )
                        {
                            companyEmail = dt.Rows[0]["EmailId"].ToString();
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                catch (Exception)
                {
                    // A failed company query also ends the run without sending. By then the report
                    // has already been built and Database.ExportTable has already been set.
                    return;
                }               
                // The company address is the first argument and the report result the second. The
                // literal Monthly is the third, and the last four arguments are this method's own
                // parameters, passed through unchanged.
                sendmail_1(companyEmail, pdfbytes, "Monthly",txtemailadd,  txtpwd, comboBox1, txtport);
            }
            catch (Exception)
            {
            }
        }
    }
}
