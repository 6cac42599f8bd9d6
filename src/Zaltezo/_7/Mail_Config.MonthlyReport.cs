/*
 * Builds a monthly attendance table for the month picked in txtdate, with one row per listed
 * employee, then passes its report bytes and a company email address to sendmail. The click
 * handler fixes the month's first day and last second and stores the range and a heading in shared
 * Database fields. It then reads employee ids from temp_empid joined to mst_employee. For each
 * employee it loads the master row and that month's Tran_Attendance rows, then walks every
 * calendar day, filling per-day column groups and summing totals, with DayOfRow matching fetched
 * rows to day numbers. Each query has an MS ACCESS form and a server form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using System.Net.Mail;
using System.IO.Ports;
using System.Security.Cryptography;
using iTextSharp.text.pdf;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.html;

namespace Zaltezo._7
{
    public partial class Mail_Config : Form
    {

        /// <summary>
        /// Runs from start to finish inside the click event: shared fields, table build, one master
        /// query and one attendance query per employee, report bytes, address lookup and the
        /// sendmail call. The method has no other threads or callbacks, so the progress label only
        /// repaints through the DoEvents call in the employee loop. Work grows with the number of
        /// listed employees, because each one costs two database round trips.
        /// </summary>
        private void optperfomence_Click(object sender, EventArgs e)
        {
            // Called first, before the month range is computed and before temp_empid is read. The
            // set of ids in temp_empid at that moment decides which employees get a row.
            get_filter();
            DateTime selectedDate = txtdate.Value;
            // Only the year and month of the picked date are used. Picking the 17th, or any other
            // day, gives the 1st of that month at 00:00:00, so every choice inside one month
            // yields the same report.
            DateTime from_date = new DateTime(selectedDate.Year, selectedDate.Month, 1);
            // Adding one month to the 1st and stepping back one second gives 23:59:59 on the
            // month's last day. For a 30-day month that is the 30th, and for a leap-year February
            // it is the 29th. The day loop later depends on to_date - from_date being (days in
            // month - 1) days plus 23:59:59.
            DateTime to_date = from_date.AddMonths(1).AddSeconds(-1);

            // These short-date strings use the current culture's format. The server attendance
            // query parses rptfrdt and rpttodt back with DateTime.Parse under the same culture, so
            // the round trip holds. rpttodt keeps only the date, not the 23:59:59 time.
            Database.rptfrdt = from_date.ToShortDateString();
            Database.rpttodt = to_date.ToShortDateString();
         
            // ReportName, rptfrdt, rpttodt and Nepaldate are static fields on shared classes. They
            // keep these values after the handler returns, including on the early-return paths
            // further down.
            GlobalVariable.ReportName = "Monthlymainperformence";
            // The heading reads "Report Date From : dd-MM-yyyy To : dd-MM-yyyy" with the month's
            // first and last day. The same text is copied into column temp3 of every employee row
            // that has a master record.
            Database.Nepaldate = " Report Date From : " + from_date.ToString("dd-MM-yyyy") + " To : " +
                                 to_date.ToString("dd-MM-yyyy");
            // The setting is compared after trimming and is case-sensitive. For exactly "Nepali
            // Calendar" the branch is empty, so the handler ends with only the shared fields above
            // changed: no table is built, no report bytes are produced and sendmail is not called.
            if (Database.language.Trim() == "Nepali Calendar")
            {
            }
            else
            {               
                // Every column is typed string, so numeric totals assigned later are stored as
                // their text form. The layout has 17 identity and total columns, then Tem1 to
                // Tem20, then 31 groups of 14 per-day columns suffixed 1 to 31: 471 columns in
                // all. The day loop reaches them by building names such as "ArrTime" + (st + 1). A
                // renamed column therefore makes that assignment throw, and inside the loop the
                // throw lands in a catch that turns the day into placeholders.
                DataTable dttran = new DataTable();
                DataRow row = null;
                // Later code writes this column as "empid" and the department column as
                // "dept_names". DataRow name lookup falls back to a case-insensitive match when
                // there is no exact one, so those writes still reach "Empid" and "Dept_names".
                dttran.Columns.Add(new DataColumn("Empid", typeof(string)));
                dttran.Columns.Add(new DataColumn("Cardno", typeof(string)));
                dttran.Columns.Add(new DataColumn("Empname", typeof(string)));
                // temp1, temp2 and temp3 receive the company names, branch names and the heading
                // text for each employee.
                dttran.Columns.Add(new DataColumn("temp1", typeof(string)));
                dttran.Columns.Add(new DataColumn("temp2", typeof(string)));
                dttran.Columns.Add(new DataColumn("temp3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Desig_names", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept_names", typeof(string)));         
                // TPresent, TWo, THL, TAbsent and TLave receive the sums of the matching day
                // values, and Paiddays receives their paid total. TLateHrs and TWorkHrs receive
                // h:mm text built after the day loop.
                dttran.Columns.Add(new DataColumn("TPresent", typeof(string)));
                dttran.Columns.Add(new DataColumn("TWo", typeof(string)));
                dttran.Columns.Add(new DataColumn("THL", typeof(string)));
                dttran.Columns.Add(new DataColumn("TAbsent", typeof(string)));
                dttran.Columns.Add(new DataColumn("TLave", typeof(string)));
                dttran.Columns.Add(new DataColumn("Paiddays", typeof(string)));
                dttran.Columns.Add(new DataColumn("TEarlyHrs", typeof(string)));
                dttran.Columns.Add(new DataColumn("TLateHrs", typeof(string)));
                dttran.Columns.Add(new DataColumn("TWorkHrs", typeof(string)));

                dttran.Columns.Add(new DataColumn("Tem1", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem2", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem4", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem5", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem6", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem7", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem8", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem9", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem10", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem11", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem12", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem13", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem14", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem15", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem16", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem17", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem18", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem19", typeof(string)));
                dttran.Columns.Add(new DataColumn("Tem20", typeof(string)));
                
                // Each day N gets the same 14 names with suffix N. Groups past the month's last
                // day, such as Date31 in a 30-day month, stay null, because the day loop visits
                // only the month's real days.
                dttran.Columns.Add(new DataColumn("Date1", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime1", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime1", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs1", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs1", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs1", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status1", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift1", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark1", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time1", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time1", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late1", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept1", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival1", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date2", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime2", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime2", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs2", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs2", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs2", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status2", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift2", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark2", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time2", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time2", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late2", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept2", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival2", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date3", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime3", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime3", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs3", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs3", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late3", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept3", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival3", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date4", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime4", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime4", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs4", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs4", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs4", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status4", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift4", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark4", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time4", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time4", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late4", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept4", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival4", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date5", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime5", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime5", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs5", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs5", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs5", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status5", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift5", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark5", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time5", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time5", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late5", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept5", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival5", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date6", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime6", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime6", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs6", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs6", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs6", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status6", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift6", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark6", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time6", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time6", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late6", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept6", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival6", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date7", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime7", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime7", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs7", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs7", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs7", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status7", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift7", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark7", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time7", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time7", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late7", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept7", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival7", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date8", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime8", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime8", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs8", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs8", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs8", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status8", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift8", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark8", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time8", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time8", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late8", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept8", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival8", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date9", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime9", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime9", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs9", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs9", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs9", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status9", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift9", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark9", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time9", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time9", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late9", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept9", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival9", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date10", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime10", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime10", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs10", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs10", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs10", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status10", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift10", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark10", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time10", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time10", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late10", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept10", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival10", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date11", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime11", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime11", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs11", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs11", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs11", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status11", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift11", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark11", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time11", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time11", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late11", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept11", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival11", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date12", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime12", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime12", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs12", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs12", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs12", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status12", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift12", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark12", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time12", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time12", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late12", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept12", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival12", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date13", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime13", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime13", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs13", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs13", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs13", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status13", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift13", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark13", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time13", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time13", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late13", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept13", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival13", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date14", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime14", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime14", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs14", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs14", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs14", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status14", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift14", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark14", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time14", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time14", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late14", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept14", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival14", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date15", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime15", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime15", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs15", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs15", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs15", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status15", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift15", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark15", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time15", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time15", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late15", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept15", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival15", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date16", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime16", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime16", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs16", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs16", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs16", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status16", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift16", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark16", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time16", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time16", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late16", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept16", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival16", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date17", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime17", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime17", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs17", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs17", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs17", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status17", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift17", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark17", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time17", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time17", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late17", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept17", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival17", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date18", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime18", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime18", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs18", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs18", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs18", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status18", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift18", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark18", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time18", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time18", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late18", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept18", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival18", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date19", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime19", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime19", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs19", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs19", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs19", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status19", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift19", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark19", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time19", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time19", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late19", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept19", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival19", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date20", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime20", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime20", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs20", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs20", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs20", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status20", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift20", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark20", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time20", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time20", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late20", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept20", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival20", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date21", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime21", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime21", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs21", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs21", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs21", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status21", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift21", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark21", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time21", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time21", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late21", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept21", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival21", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date22", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime22", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime22", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs22", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs22", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs22", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status22", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift22", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark22", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time22", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time22", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late22", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept22", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival22", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date23", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime23", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime23", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs23", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs23", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs23", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status23", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift23", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark23", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time23", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time23", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late23", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept23", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival23", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date24", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime24", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs24", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime24", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs24", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs24", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status24", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift24", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark24", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time24", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time24", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late24", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept24", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival24", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date25", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime25", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime25", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs25", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs25", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs25", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status25", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift25", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark25", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time25", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time25", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late25", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept25", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival25", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date26", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime26", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime26", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs26", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs26", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs26", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status26", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift26", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark26", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time26", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time26", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late26", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept26", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival26", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date27", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime27", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime27", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs27", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs27", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs27", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status27", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift27", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark27", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time27", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time27", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late27", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept27", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival27", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date28", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime28", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime28", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs28", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs28", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs28", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status28", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift28", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark28", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time28", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time28", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late28", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept28", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival28", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date29", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime29", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime29", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs29", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs29", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs29", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status29", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift29", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark29", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time29", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time29", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late29", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept29", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival29", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date30", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime30", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime30", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs30", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs30", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs30", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status30", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift30", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark30", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time30", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time30", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late30", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept30", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival30", typeof(string)));
                dttran.Columns.Add(new DataColumn("Date31", typeof(string)));
                dttran.Columns.Add(new DataColumn("ArrTime31", typeof(string)));
                dttran.Columns.Add(new DataColumn("DeptTime31", typeof(string)));
                dttran.Columns.Add(new DataColumn("WorkingHrs31", typeof(string)));
                dttran.Columns.Add(new DataColumn("OTHrs31", typeof(string)));
                dttran.Columns.Add(new DataColumn("BreakHrs31", typeof(string)));
                dttran.Columns.Add(new DataColumn("Status31", typeof(string)));
                dttran.Columns.Add(new DataColumn("Shift31", typeof(string)));
                dttran.Columns.Add(new DataColumn("Remark31", typeof(string)));
                dttran.Columns.Add(new DataColumn("Arr2Time31", typeof(string)));
                dttran.Columns.Add(new DataColumn("Dept2Time31", typeof(string)));
                dttran.Columns.Add(new DataColumn("Late31", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDept31", typeof(string)));
                dttran.Columns.Add(new DataColumn("EarlyDeptArrival31", typeof(string)));
                
                // The employee list is temp_empid limited to ids that also exist in mst_employee,
                // ordered by employee code, so output rows follow code order. An id in temp_empid
                // with no master record is dropped here, before any per-employee work.
                DataTable dtemp = null;
                // Database.dbtype is compared by exact text. Any value other than "MS ACCESS"
                // takes the server path, here and in every later branch, including the one in
                // DayOfRow.
                if (Database.dbtype == "MS ACCESS")
                {
                    // Uses JOIN syntax for Access. The server form below expresses the same inner
                    // join with a WHERE condition.
                    dtemp = AccessDataBase.GetDataTable(" SELECT te.EmpId FROM temp_empid AS te INNER JOIN mst_employee AS e ON te.EmpId = e.EmpId ORDER BY e.EmpCode ASC ");
                }
                else
                {
                    dtemp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " SELECT te.EmpId FROM temp_empid te,mst_employee e WHERE te.EmpId=e.EmpId ORDER BY empcode ASC ");
                }

                // When no employee is listed, the loop is skipped. The empty table still goes on
                // to the report and mail steps below.
                if (dtemp.Rows.Count > 0)
                {
                    // Lno is the 1-based position shown to the user. It is always one ahead of j,
                    // so the first pass reads "1 Out of" the total.
                    int Lno = 1;
                    // One pass per listed id, in code order. Each pass adds exactly one row to
                    // dttran, whatever the lookups return.
                    for (int j = 0; j <= dtemp.Rows.Count - 1; j++)
                    {
                        // For 250 employees the first pass shows "Wait Getting Report :1 Out of :
                        // 250", and the last pass shows 250 of 250 just before that employee's
                        // queries run.
                        lblmsg.Text = "Wait Getting Report :" + Lno + " Out of : " + dtemp.Rows.Count.ToString();
                        Lno = Lno + 1;
                        // Lets the form repaint the progress label inside this long synchronous
                        // loop. It also processes any other queued UI messages, such as further
                        // clicks on the form, before the next employee's queries run.
                        Application.DoEvents();
                        DataTable dtemployee;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The id text from dtemp is placed directly into the WHERE clause.
                            // empcode comes back under the alias Cardno, which is the name the row
                            // assignments below read.
                            dtemployee = AccessDataBase.GetDataTable("Select empid,CompanyNames,Branch_Names, empcode  as Cardno,Empname,Desig_names,dept_names  from  mst_employee where empid=" + dtemp.Rows[j]["empid"].ToString() + "");
                        }
                        else
                        {
                            dtemployee = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select empid,CompanyNames,Branch_Names, empcode  as Cardno,Empname,Desig_names,dept_names  from  mst_employee where empid=" + dtemp.Rows[j]["empid"].ToString() + "");
                        }
                  
                        // A row is created for every listed id, even when the master lookup
                        // returns nothing. In that case the row is still added at the bottom with
                        // all columns null, which keeps one output row per listed id.
                        DataRow row1 = dttran.NewRow();

                        // Only the first master row is used. Everything about the employee,
                        // including the attendance query and the day loop, runs only inside this
                        // block.
                        if (dtemployee.Rows.Count > 0)
                        {
                            row1["empid"] = dtemployee.Rows[0]["empid"].ToString();
                            // Trim removes outer whitespace, and the Replace calls remove line
                            // breaks anywhere in the text. "AB\r\nC" becomes "ABC" and " A12\r\n"
                            // becomes "A12", so each value stays on one line in the report.
                            row1["Cardno"] = dtemployee.Rows[0]["Cardno"].ToString().Trim().Replace("\n", "").Replace("\r", "");
                            row1["Empname"] = dtemployee.Rows[0]["Empname"].ToString().Trim().Replace("\n", "").Replace("\r", "");
                            row1["Desig_names"] = dtemployee.Rows[0]["Desig_names"].ToString();
                            row1["dept_names"] = dtemployee.Rows[0]["dept_names"].ToString();
                            // Company and branch names go into the general-purpose temp columns.
                            // The heading text written next is identical for every row.
                            row1["temp1"] = dtemployee.Rows[0]["CompanyNames"].ToString();
                            row1["temp2"] = dtemployee.Rows[0]["Branch_Names"].ToString();
                            row1["temp3"] = Database.Nepaldate;

                            // Holds this employee's attendance rows for the month. The day loop
                            // may insert empty rows into it to keep its indexes aligned with
                            // calendar days.
                            DataTable dttranvalue;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // DateSerial builds the month's first and last day as Access
                                    // date values, and Between includes both ends of the range.
                                    string strfdate = "   Dateoffice Between  DateSerial(" + from_date.Year + ", " + from_date.Month + ", " + from_date.Day + ")   and DateSerial(" + to_date.Year + ", " + to_date.Month + ", " + to_date.Day + ") ";
                                    // Access form. Dateoffice comes back as two-digit day text
                                    // such as "07", and both the Date column and DayOfRow rely on
                                    // that. IN1 and OUT2 come back as hh:mm text. The value
                                    // columns are read without null replacement. Rows are ordered
                                    // by Dateoffice, which the day alignment needs.
                                    dttranvalue = AccessDataBase.GetDataTable("Select SHIFTATTENDED as SHIFT, Format(dateoffice,'ddd')  as Days, Format(dateoffice,'dd') as Dateoffice,presentvalue,absentvalue,OTDuration,Holiday_Value ,Wo_Value,HoursWorked,EarlyDeparture,LateArrival,LeaveAmount , Status,  OTDURATION AS [OTDuration] , Format(IN1,'hh:mm')  AS [InTime],  Format(OUT2,'hh:mm')  AS [OutTime] from Tran_Attendance where  " + strfdate + "  and empid=" + dtemp.Rows[j]["empid"].ToString() + "  Order by Dateoffice ");
                                }
                                else
                                {
                                    // Server form. Dateoffice stays a date value, and isnull turns
                                    // missing numbers into 0. The range test compares yyyyMMdd
                                    // text on both sides: eight-digit dates sort as text in date
                                    // order, and style 112 drops the time of day, so every row on
                                    // the first and last day is kept. Style 108 cut to char(5)
                                    // gives 24-hour hh:mm text for InTime and OutTime.
                                    dttranvalue = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select SHIFTATTENDED as SHIFT, left(Datename(weekday, dateoffice),3)  as Days,   Dateoffice, isnull(presentvalue,0) as presentvalue ,isnull(absentvalue,0) as absentvalue ,isnull(OTDuration,0) as OTDuration, isnull(Holiday_Value,0) as Holiday_Value  ,isnull(Wo_Value,0) as Wo_Value ,isnull(HoursWorked,0)  as HoursWorked, isnull(EarlyDeparture,0) as EarlyDeparture ,isnull(LateArrival,0) as LateArrival, isnull(LeaveAmount,0) as LateArrival ,Status ,isnull( OTDURATION,0)  AS [OTDuration] , isnull( LeaveAmount,0) as LeaveAmount,  convert(char(5),IN1,108)  AS [InTime],  convert(char(5),OUT2,108)     AS [OutTime] from Tran_Attendance where convert(varchar,dateoffice,112) between convert(varchar,'" + DateTime.Parse(Database.rptfrdt).ToString("yyyyMMdd") + "',112) and  convert(varchar,'" + DateTime.Parse(Database.rpttodt).ToString("yyyyMMdd") + "',112) and empid=" + dtemp.Rows[j]["empid"].ToString() + "  Order by Dateoffice ");
                                }

                                // These accumulators are reset for each employee. Day values are
                                // summed as given. TLate, TWork and TOver are treated as minute
                                // counts, as their later formatting with TimeSpan.FromMinutes and
                                // division by 60 shows.
                                double Present = 0;
                                double Wo = 0;
                                double PHoliday = 0;
                                double Absent = 0;
                                double Lave = 0;
                                double paid = 0;
                                double TLate = 0;
                                double TWork = 0;
                                double TOver = 0;
                                double TEarly = 0;
                                // For a 30-day month tsdays is 29 days 23:59:59, so Days is 29 and
                                // st runs from 0 to 29. That gives one pass per calendar day, with
                                // st + 1 as the day number used in column names.
                                TimeSpan tsdays = to_date - from_date;
                                for (int st = 0; st <= tsdays.Days; st++)
                                {
                                    // The whole day sits inside this try, so a failure spoils only
                                    // that day. The employee's totals keep whatever earlier days
                                    // added, and the loop moves on to the next day.
                                    try
                                    {
                                        // Row st of dttranvalue is taken as day st + 1 of the
                                        // month. When a day has no row, an empty row is inserted
                                        // at st, which makes the outer catch fill that day with
                                        // "00:00" placeholders. A day past the last returned
                                        // row makes Rows[st] throw, with the same result.
                                        if (dttranvalue.Rows.Count > st && DayOfRow(dttranvalue.Rows[st]) > st + 1)
                                            dttranvalue.Rows.InsertAt(dttranvalue.NewRow(), st);
                                        // Worked case: rows exist only for days 1 and 4. At st=0
                                        // the day-1 row is used. At st=1, 4 > 2 triggers an
                                        // insert, giving [1, empty, 4]. At st=2, 4 > 3 triggers
                                        // another insert. At st=3 the day-4 row is used. A row
                                        // whose day is not later than st + 1 is used for day st +
                                        // 1 as it stands.
                                        if (dttranvalue.Rows.Count > 0)
                                        {
                                                // The Date column for this day. It is set before any
                                                // parse, so on the Access path it can hold empty
                                                // text even when the day later falls to
                                                // placeholders.
                                                string dateColumn = "Date" + (st + 1).ToString();
                                                if (Database.dbtype == "MS ACCESS")
                                                {
                                                    // Copies the day text as returned, for example "07".
                                                    // For an inserted empty row this writes an empty
                                                    // string, and the parse just below then throws.
                                                    row1[dateColumn] = dttranvalue.Rows[st]["Dateoffice"].ToString() + "";
                                                }
                                                else
                                                {
                                                    // Turns the date into its current-culture text and
                                                    // parses it back to take the two-digit day, for
                                                    // example "07". For an inserted empty row
                                                    // DateTime.Parse throws at once, so on this path
                                                    // Date stays null for that day.
                                                    row1[dateColumn] = (DateTime.Parse(dttranvalue.Rows[st]["Dateoffice"].ToString()).ToString("dd") + "").ToString();
                                                }
                                                // These five sums are outside the inner try blocks.
                                                // An empty value (DBNull reads as an empty string on
                                                // the Access path) or a non-numeric value makes
                                                // double.Parse throw. Control then jumps to the
                                                // outer catch, which overwrites the whole day with
                                                // placeholders. All five are parsed before any is
                                                // added, so that day adds nothing to the totals.
                                                double dPresent = double.Parse(dttranvalue.Rows[st]["presentvalue"].ToString());
                                                double dWo = double.Parse(dttranvalue.Rows[st]["Wo_Value"].ToString());
                                                double dHoliday = double.Parse(dttranvalue.Rows[st]["Holiday_Value"].ToString());
                                                double dAbsent = double.Parse(dttranvalue.Rows[st]["absentvalue"].ToString());
                                                double dLave = double.Parse(dttranvalue.Rows[st]["LeaveAmount"].ToString());
                                                Present = Present + dPresent;
                                                Wo = Wo + dWo;
                                                PHoliday = PHoliday + dHoliday;
                                                Absent = Absent + dAbsent;
                                                Lave = Lave + dLave;
 
                                                // Late and early minutes are optional for each day.
                                                // A blank value is skipped, and a non-numeric one is
                                                // swallowed by the catch, so neither affects the
                                                // day's other columns.
                                                try
                                                {
                                                    if (dttranvalue.Rows[st]["LateArrival"].ToString().Trim().Length > 0)
                                                    {
                                                        TLate = TLate + double.Parse(dttranvalue.Rows[st]["LateArrival"].ToString());
                                                    }
                                                }
                                                catch (Exception ex)
                                                {                                                    
                                                }

                                                try
                                                {
                                                    if (dttranvalue.Rows[st]["EarlyDeparture"].ToString().Trim().Length > 0)
                                                    {
                                                        TEarly = TEarly + double.Parse(dttranvalue.Rows[st]["EarlyDeparture"].ToString());
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                }

                                                // The minutes are added to TWork before the length
                                                // test. A blank HoursWorked therefore throws in the
                                                // parse, adds nothing, and leaves this day's
                                                // WorkingHrs null rather than a placeholder.
                                                try
                                                {
                                                    TWork = TWork + double.Parse(dttranvalue.Rows[st]["HoursWorked"].ToString());
                                                    if (dttranvalue.Rows[st]["HoursWorked"].ToString().Length > 0)
                                                    {
                                                        // The hh\:mm format shows only the hours part of the
                                                        // TimeSpan, without days. 545 minutes gives "09:05",
                                                        // while 1500 minutes, one day and one hour, gives
                                                        // "01:00".
                                                        TimeSpan ts = TimeSpan.FromMinutes(double.Parse(dttranvalue.Rows[st]["HoursWorked"].ToString()));
                                                        row1["WorkingHrs" + (st + 1).ToString()] = ts.ToString("hh\\:mm");
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                }

                                                // InTime and OutTime are already hh:mm text from the
                                                // query and are copied unchanged. A null arrives as
                                                // an empty string.
                                                row1["ArrTime" + (st + 1).ToString()] = dttranvalue.Rows[st]["InTime"].ToString();
                                                row1["DeptTime" + (st + 1).ToString()] = dttranvalue.Rows[st]["OutTime"].ToString();

                                                // OTHrs first gets the raw text. The block below
                                                // replaces it with hh:mm when the value parses, so a
                                                // non-numeric value stays as raw text and a blank
                                                // one becomes "00:00". Shift comes from
                                                // SHIFTATTENDED through the SHIFT alias that both
                                                // queries set.
                                                row1["OTHrs" + (st + 1).ToString()] = dttranvalue.Rows[st]["OTDuration"].ToString();
                                                row1["Shift" + (st + 1).ToString()] = dttranvalue.Rows[st]["SHIFT"].ToString();
                                                try
                                                {
                                                    if (dttranvalue.Rows[st]["OTDuration"].ToString().Length > 0)
                                                    {
                                                        // Overtime minutes are added to the total before
                                                        // this day's column is formatted. 90 minutes adds 90
                                                        // to TOver and shows as "01:30".
                                                        TOver = TOver + double.Parse(dttranvalue.Rows[st]["OTDuration"].ToString());
                                                        TimeSpan ts = TimeSpan.FromMinutes(double.Parse(dttranvalue.Rows[st]["OTDuration"].ToString()));
                                                        row1["OTHrs" + (st + 1).ToString()] = ts.ToString("hh\\:mm");
                                                    }
                                                    else
                                                    {
                                                        row1["OTHrs" + (st + 1).ToString()] = "00:00";
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                }
                                                // Status is copied as stored. If anything earlier in
                                                // this block throws, this line is skipped, and the
                                                // outer catch writes "00:00" into Status instead.
                                                row1["Status" + (st + 1).ToString()] = dttranvalue.Rows[st]["Status"].ToString();

                                        }
                                        else
                                        {
                                            // Reached when the query returned no rows for this
                                            // employee. Every day of the month then gets "00:00"
                                            // in the five time columns and in Status, while Date
                                            // and Shift stay null and the totals stay zero.
                                            string dateColumn = "Date" + (st + 1).ToString();
                                            row1["ArrTime" + (st + 1).ToString()] = "00:00";
                                            row1["DeptTime" + (st + 1).ToString()] = "00:00";
                                            row1["WorkingHrs" + (st + 1).ToString()] = "00:00";
                                            row1["OTHrs" + (st + 1).ToString()] = "00:00";
                                            row1["BreakHrs" + (st + 1).ToString()] = "00:00";
                                            row1["Status" + (st + 1).ToString()] = "00:00";
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // Writes the same placeholders as the no-rows case.
                                        // Columns already set for this day before the throw keep
                                        // their values unless they are listed here, so Shift or an
                                        // empty Access Date can survive next to the placeholders.
                                        string dateColumn = "Date" + (st + 1).ToString();                                        
                                        row1["ArrTime" + (st + 1).ToString()] = "00:00";
                                        row1["DeptTime" + (st + 1).ToString()] = "00:00";
                                        row1["WorkingHrs" + (st + 1).ToString()] = "00:00";
                                        row1["OTHrs" + (st + 1).ToString()] = "00:00";
                                        row1["BreakHrs" + (st + 1).ToString()] = "00:00";
                                        row1["Status" + (st + 1).ToString()] = "00:00";
                                    }
                                }
                                
                                // The doubles are stored as text because the columns are typed
                                // string. These five columns are written even when every day fell
                                // to placeholders, and in that case they hold zeros.
                                row1["TPresent"] = Present;
                                row1["TWo"] = Wo;
                                row1["THL"] = PHoliday;
                                row1["TAbsent"] = Absent;
                                row1["TLave"] = Lave;
                                // The whole formatting step sits in a try, so a failure leaves
                                // TLateHrs null without affecting the other totals.
                                try
                                {
                                    if (TLate > 0)
                                    {
                                        TimeSpan ts = TimeSpan.FromMinutes(TLate);
                                        string hoursText = "";
                                        // From 60 minutes up, the total is written as whole hours,
                                        // a colon, and the remaining minutes in two digits. 130
                                        // gives "2:10" and 65 gives "1:05". When TLate is zero,
                                        // TLateHrs is left null.
                                        if (TLate > 59)
                                        {
                                            hoursText = (((int)(TLate / 60))).ToString() + ":";
                                            // TLate % 60 keeps any fraction, and PadLeft pads only
                                            // to two characters. Whole-minute sums give two plain
                                            // digits, while 90.5 minutes gives "1:30.5". The hours
                                            // part has no padding, so 600 minutes gives "10:00".
                                            hoursText = hoursText + ((TLate % 60)).ToString().PadLeft(2, '0');
                                        }
                                        else
                                        {
                                            if (TLate > 0)
                                            {
                                                // For a total of 1 to 59 minutes, the text is "00:"
                                                // followed by whatever sReplicate1 returns for the
                                                // minute text with width 2.
                                                hoursText = "00:" + sReplicate1(TLate.ToString(), 2);
                                            }
                                            else
                                            {
                                                hoursText = "00:00";
                                            }
                                        }
                                        row1["TLateHrs"] = hoursText;
                                    }
                                }
                                catch (Exception ex)
                                {
                                }

                                try
                                {
                                    if (TWork > 0)
                                    {
                                        TimeSpan ts = TimeSpan.FromMinutes(TWork);
                                        string hoursText = "";
                                        // From 60 minutes up, the format is hours:minutes with
                                        // two-digit minutes, so 605 gives "10:05". A total of 1 to 59
                                        // minutes is written as "00:00". A total of zero leaves
                                        // TWorkHrs null.
                                        if (TWork > 59)
                                        {                                            
                                            // The int cast drops the fraction of the hour count,
                                            // so 605 / 60 = 10.08 gives "10", and the remainder
                                            // supplies the minutes.
                                            hoursText = (((int)(TWork / 60))).ToString() + ":";
                                            hoursText = hoursText + ((TWork % 60)).ToString().PadLeft(2, '0');
                                        }
                                        else
                                        {
                                            hoursText = "00:00";
                                        }
                                        row1["TWorkHrs"] = hoursText;
                                    }
                                }
                                catch (Exception ex)
                                {
                                }

                                // Paid days add Present, Wo, PHoliday and Lave and leave Absent
                                // out. For example, 20 + 4 + 1 + 2 gives 27.
                                paid = Present + Wo + PHoliday + Lave;

                                row1["Paiddays"] = paid;

                                try
                                {
                                    // TOver uses the same layout as TLate. 150 minutes gives
                                    // "2:30", and 1 to 59 minutes goes through sReplicate1. A zero
                                    // total writes nothing.
                                    if (TOver > 0)
                                    {
                                        TimeSpan ts = TimeSpan.FromMinutes(TOver);
                                        string hoursText = "";
                                        if (TOver > 59)
                                        {

                                            hoursText = (((int)(TOver / 60))).ToString() + ":";
                                            hoursText = hoursText + ((TOver % 60)).ToString().PadLeft(2, '0');
                                        }
                                        else
                                        {
                                            if (TOver > 0)
                                            {
                                                hoursText = "00:" + sReplicate1(TOver.ToString(), 2);
                                            }
                                            else
                                            {
                                                hoursText = "00:00";
                                            }
                                        }
                                        // The overtime total is stored in BreakHrs1, the first
                                        // day's BreakHrs column. It replaces any "00:00"
                                        // placeholder the day loop put there.
                                        row1["BreakHrs1"] = hoursText;
                                        
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                              
                        }
                        // Added whether or not the master lookup found the employee, so the table
                        // has exactly one row per listed id, in the same order.
                        dttran.Rows.Add(row1);
                    }
                }
               
                // Database.ExportTable ends up referring to this same table instance, not a copy.
                // Later changes made through either reference are seen by both.
                Database.ExportTable = null;
                Database.ExportTable = dttran;

                // Adding dttran to ds makes ds its owner. A DataTable can belong to only one
                // DataSet at a time, so adding this table, or ExportTable, which is the same
                // instance, to another DataSet later throws unless it is first removed from ds.
                DataSet ds = new DataSet();
                ds.Tables.Add(dttran);

                // The report bytes come from the finished table plus the picked year and month.
                // They are produced before the address lookup, so they are discarded when that
                // lookup returns early.
                byte[] pdfBytes = GenerateMonthlyPerformanceReport(dttran, selectedDate.Year, selectedDate.Month);

                // Send the report to email.
                string CmpEmail = string.Empty;
                // Any exception from the address lookup shows its message and returns, so sendmail
                // is not called. Exceptions thrown by sendmail itself are outside this try and
                // propagate out of the click handler.
                try
                {
                    // The Company_Per text is placed inside IN (...), so it must be one id or a
                    // comma-separated list of ids. TOP 1 with ORDER BY CompanyId takes the address
                    // of the lowest listed company whose name is not 'Demo'. The server form runs
                    // on Database.constr rather than the _WF_APPLICATION value used for the
                    // attendance reads.
                    string cmpid = Database.Company_Per.ToString();
                    DataTable dt = null;
                    if (Database.dbtype == "MS ACCESS")
                        dt = AccessDataBase.GetDataTable("SELECT TOP 1 EmailId FROM Mst_Company  where companyId in(" + cmpid + ") AND CompanyName<>'Demo' Order by [CompanyId]");
                    else
                        dt = Database.ExecuteTextDataTable(Database.constr,
                            "SELECT TOP 1 EmailId FROM dbo.Mst_Company  where companyId in(" + cmpid + ") AND CompanyName<>'Demo' Order by [CompanyId] ");

                    // The ?. operator makes a null table count as no rows. In that case, or when
                    // no company matches, CmpEmail stays empty and is still passed to sendmail.
                    if (dt?.Rows.Count > 0)
                    {
                        // The length test uses the trimmed text, but the stored address is the
                        // untrimmed value. Three characters or fewer after trimming stops with a
                        // prompt, and nothing is sent.
                        if (dt.Rows[0]["EmailId"].ToString().Trim().Length > 3)
                        {
                            CmpEmail = dt.Rows[0]["EmailId"].ToString();
                        }
                        else
                        {
                            MessageBox.Show("Enter Company Email ID!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Receives the recipient text, the report bytes and the label "Monthly". By this
                // point the table is also available through Database.ExportTable.
                sendmail(CmpEmail, pdfBytes, "Monthly");
            }
        }

        /// <summary>
        /// Gives the calendar day of a fetched attendance row, matching how each query form returns
        /// Dateoffice. The Access query sends two-digit day text, so "07" parses to 7. The server
        /// query sends a date whose current-culture text DateTime.Parse reads back before taking
        /// Day. An empty or DBNull Dateoffice throws FormatException in either form, and in the day
        /// loop that sends the day to placeholders without any insert.
        /// </summary>
        private static int DayOfRow(DataRow r)
        {
            string s = r["Dateoffice"].ToString();
            // The branch is chosen from the static Database.dbtype at call time. It has to match
            // the value in force when the rows were fetched, or the parse fails for every row.
            return Database.dbtype == "MS ACCESS" ? int.Parse(s) : DateTime.Parse(s).Day;
        }
    }
}
