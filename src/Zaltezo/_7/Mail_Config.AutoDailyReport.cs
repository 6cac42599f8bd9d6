/*
 * Builds a one-day attendance report as a landscape A4 PDF in memory and emails it to a company
 * address using SMTP settings passed in as strings. lnkGeneratePDF_Click_1 runs get_filter_1
 * first, then queries attendance rows for Database.rptfrdt from either an Access or a SQL Server
 * database. It renders a title header, present/absent/leave totals, a company/branch/department
 * block and a 17-column grid, then looks up the recipient. The PDF bytes and the caller's SMTP
 * values go on to sendmail_1, which uses AddPdfCell_1's sibling pattern of fail-silent error
 * handling. Any exception along the way ends the run without sending and without reporting.
 */
using iTextSharp.text.pdf;
using iTextSharp.text;
using System;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.IO;
namespace Zaltezo._7
{
    public partial class Mail_Config : Form
    {
        #region

        /// <summary>
        /// Entry point of the daily report: the four string parameters are only forwarded to
        /// sendmail_1 as sender address, password, SMTP host and port. Data loading and PDF
        /// rendering run inside one inner try whose catch returns, so an empty result, a bad
        /// numeric column or any iText error means no mail is sent. The recipient lookup has its
        /// own try that also returns on failure. The outer catch swallows whatever the mail step or
        /// get_filter_1 throws.
        /// </summary>
        static void lnkGeneratePDF_Click_1(String txtemailadd, String txtpwd, String comboBox1, String txtport)
        {
            // Runs before any query, so whatever shared Database state it sets is already in place
            // when the query strings below are built.
            get_filter_1();
            try
            {

                byte[] pdfBytes = null;
                try
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {

                        // Access variant: duration columns are treated as minutes and turned into
                        // hh:mm text with Int(x/60) and x Mod 60, each padded to two digits, so
                        // 135 becomes "02:15". Several aliases do not match their content:
                        // BreakTime carries the company name and LUNCHEARLYDEPARTURE the branch
                        // name, and the rendering code below reads them by those aliases. Rows are
                        // limited to employees in Temp_EmpId, to the single day in
                        // Database.rptfrdt, and to whatever extra condition text Database.qrya
                        // appends.
                        string query = "SELECT  me.EmpCode AS PayCode, me.CardNo, me.EmpName AS [EmployeeName],Ta.SHIFTATTENDED AS Shift,Format (Ta.SHIFTSTARTTIME,'hh:mm')AS   [ShiftStartTime], Format (Ta.IN1,'hh:mm') AS   [InTime], Ta.out_temp AS [LunchOut], Ta.in_temp AS [LunchIn], Format (Ta.OUT2,'hh:mm')AS   [OutTime], IIf(len( Format(Int([Ta.HOURSWORKED]/60),'00') & ':' & Format(([Ta.HOURSWORKED]Mod 60),'00') ) >1,Format(Int([Ta.HOURSWORKED]/60),'00') & ':' & Format(([Ta.HOURSWORKED]Mod 60),'00'),'00:00') AS   [HoursWorks], Ta.STATUS AS Status, IIf(len( Format(Int([Ta.EARLYARRIVAL]/60),'00') & ':' & Format(([Ta.EARLYARRIVAL]Mod 60),'00') ) >1,Format(Int([Ta.EARLYARRIVAL]/60),'00') & ':' & Format(([Ta.EARLYARRIVAL]Mod 60),'00') ,'00:00') AS   [EarlyArrival], IIf(len( Format(Int([Ta.LATEARRIVAL]/60),'00') & ':' & Format(([Ta.LATEARRIVAL]Mod 60),'00') ) >1,Format(Int([Ta.LATEARRIVAL]/60),'00') & ':' & Format(([Ta.LATEARRIVAL]Mod 60),'00') ,'00:00')  AS   [LateArrival] , IIf(len( Format(Int([Ta.EARLYDEPARTURE]/60),'00') & ':' & Format(([Ta.EARLYDEPARTURE]Mod 60),'00') ) >1,Format(Int([Ta.EARLYDEPARTURE]/60),'00') & ':' & Format(([Ta.EARLYDEPARTURE]Mod 60),'00') ,'00:00')  AS   [EarlyDeparture],Format (Ta.EXCLUNCHHOURS,'hh:mm') AS [ExcessLuncHour], IIf(len( Format(Int([Ta.OTDURATION]/60),'00') & ':' & Format(([Ta.OTDURATION]Mod 60),'00') ) >1,Format(Int([Ta.OTDURATION]/60),'00') & ':' & Format(([Ta.OTDURATION]Mod 60),'00') ,'00:00')  AS   [OTDuration], Ta.OTAMOUNT AS [OTAmount], Format(Int([Ta.OSDURATION]/60),'00') & ':' & Format(([Ta.OSDURATION]Mod 60),'00') as   [OverStay],me.Desig_names AS Manual, me.Dept_Names  as Department,Format (DateOffice,'mm/dd/yyyy')as [PerformanceDate],Ta.LEAVECODE as Leave , '" + Database.NepaltodayPrintDate + "'    AS   [AccessLunch],(Select  CompanyName from Mst_Company Where CompanyId=me.CompanyId) as BreakTime, '" + Database.Nepaldate + "' As TIMELOSS,(Select  Branch_Name  from Mst_Branch Where BranchId=me.BranchId)as LUNCHEARLYDEPARTURE, Ta.LUNCHLATEARRIVAL,Ta.EARLYARRIVAL,Ta.EARLYDEPARTURE,Ta.LATEARRIVAL,Ta.SHIFTENDTIME ,Ta.Remark,Ta.LEAVEVALUE,Ta.PRESENTVALUE,Ta.ABSENTVALUE,Ta.HOLIDAY_VALUE,Ta.WO_VALUE,Ta.OTDURATION,Ta.HOURSWORKED FROM Tran_Attendance AS Ta ,Mst_Employee AS me ,Temp_EmpId e where  me.EmpId = Ta.EmpId  and  Ta.EmpId = e.EmpId  and  Format (ta.dateoffice,'MM/dd/yyyy') = Format ('" + Database.rptfrdt + "','MM/dd/yyyy')  " + Database.qrya + "";
                        dt = AccessDataBase.GetDataTable(query);
                    }
                    else
                    {
                        // SQL Server variant of the same column set: times come from CONVERT style
                        // 108 (hh:mi:ss) cut to 5 or 7 characters, and durations go through
                        // dbo.convertTime. The day filter compares style 112 text (eight digits,
                        // year-month-day) with rptfrdt reformatted as yyyyMMdd, so the time of day
                        // in dateoffice does not affect the match. This query reads through
                        // Database._WF_APPLICATION, while the email lookup below uses
                        // Database.constr.
                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT me.EmpCode AS PayCode, me.CardNo, me.EmpName AS [EmployeeName],Ta.SHIFTATTENDED AS Shift,Right(CONVERT(VARCHAR(5),Ta.SHIFTSTARTTIME,108),7)  AS [ShiftStartTime], Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS [InTime],  Ta.out_temp AS [LunchOut], Ta.in_temp AS [LunchIn] ,Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS [OutTime], dbo.convertTime(Ta.HOURSWORKED) AS [HoursWorks], Ta.STATUS AS Status, dbo.convertTime(Ta.EARLYARRIVAL) AS [EarlyArrival], dbo.convertTime(Ta.LATEARRIVAL) AS [LateArrival], dbo.convertTime(Ta.EARLYDEPARTURE) AS [EarlyDeparture], dbo.convertTime(Ta.EXCLUNCHHOURS) AS [ExcessLuncHour],dbo.convertTime(Ta.OTDURATION) AS [OTDuration], Ta.OTAMOUNT AS [OTAmount], dbo.convertTime(Ta.OSDURATION) AS [OverStay], me.Desig_names AS Manual, me.Dept_Names  as Department, convert(varchar,ta.dateoffice,103) as PerformanceDate,Ta.LEAVECODE as Leave , Ta.TOTALLOSSHRS,'" + Database.NepaltodayPrintDate + "' as AccessLunch,(Select  CompanyName from  Dbo.Mst_Company Where CompanyId=me.CompanyId) as BreakTime,'" + Database.Nepaldate + "' as timeloss, (Select  Branch_Name  from  Dbo.Mst_Branch Where BranchId=me.BranchId) as LUNCHEARLYDEPARTURE, Ta.LUNCHLATEARRIVAL,ta.earlyarrival,ta.earlydeparture,ta.latearrival,ta.ShiftEndTime [ShiftEndTime],ta.Remark,ta.LEAVEVALUE,ta.PRESENTVALUE,ta.ABSENTVALUE,ta.HOLIDAY_VALUE,ta.WO_VALUE,Ta.OTDURATION,ta.HOURSWORKED FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me ,Temp_EmpId e where  me.EmpId = Ta.EmpId   and Ta.EmpId = e.EmpId  and convert(varchar, dateoffice,112)='" + DateTime.Parse(Database.rptfrdt).ToString("yyyyMMdd") + "' " + Database.qrya + "");

                    }

                    // Serial number for the first grid column, incremented once per data row.
                    int i = 1;
                    using (var ms = new MemoryStream())
                    {
                        // A4 rotated to landscape with 20-point margins on every side; the footer
                        // position below is computed from these margins.
                        var doc = new Document(PageSize.A4.Rotate(), 20f, 20f, 20f, 20f);
                        var writer = PdfWriter.GetInstance(doc, ms);
                        doc.Open();

                        // Three-column borderless header: report date on the left, title centred,
                        // today's print date on the right, at 33/34/33 percent widths.
                        var header = new PdfPTable(3);
                        header.WidthPercentage = 100;
                        header.SetWidths(new float[] { 33, 34, 33 });

                        var normalFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.NORMAL);
                        var titleFont = FontFactory.GetFont("Arial", 16, iTextSharp.text.Font.BOLD);
                        // DateTime.Parse uses the current culture, so rptfrdt must be in a format
                        // that culture accepts or the run ends in the catch.
                        var leftCell = new PdfPCell(new Phrase("Report Date : " + DateTime.Parse(Database.rptfrdt).ToString("dd-MM-yyyy"), normalFont)) { Border = 0, HorizontalAlignment = Element.ALIGN_LEFT };
                        var centerCell = new PdfPCell(new Phrase("Daily Performance Report", titleFont)) { Border = 0, HorizontalAlignment = Element.ALIGN_CENTER };
                        var rightCell = new PdfPCell(new Phrase("Print Date : " + DateTime.Now.ToString("dd-MM-yyyy"), normalFont)) { Border = 0, HorizontalAlignment = Element.ALIGN_RIGHT };
                        header.AddCell(leftCell);
                        header.AddCell(centerCell);
                        header.AddCell(rightCell);
                        header.SpacingAfter = 10f;
                        doc.Add(header);
                        var summaryFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.BOLD);
                        var summaryTable = new PdfPTable(3);
                        summaryTable.WidthPercentage = 100;
                        summaryTable.SetWidths(new float[] { 33, 34, 33 });
                        // Each total sums one value column over all rows, and the result is
                        // printed with two decimals, so 0.5 plus 1 gives "1.50". Convert.ToDecimal
                        // on an empty string (what a DBNull becomes through ToString) throws,
                        // which ends the run without sending.
                        decimal totalPresent = 0;
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            totalPresent += Convert.ToDecimal(row["PRESENTVALUE"].ToString());

                        }
                        var presentCell = new PdfPCell(new Phrase("Total Present : " + totalPresent.ToString("0.00"), summaryFont)) { Border = 0, HorizontalAlignment = Element.ALIGN_LEFT };
                        decimal totalAbsent = 0;
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            totalAbsent += Convert.ToDecimal(row["ABSENTVALUE"].ToString());

                        }
                        var absentCell = new PdfPCell(new Phrase("Total Absent : " + totalAbsent.ToString("0.00"), summaryFont)) { Border = 0, HorizontalAlignment = Element.ALIGN_CENTER };
                        decimal totalLeave = 0;
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            totalLeave += Convert.ToDecimal(row["LEAVEVALUE"].ToString());

                        }
                        var leaveCell = new PdfPCell(new Phrase("Total Leave : " + totalLeave.ToString("0.00"), summaryFont)) { Border = 0, HorizontalAlignment = Element.ALIGN_RIGHT };
                        summaryTable.AddCell(presentCell);
                        summaryTable.AddCell(absentCell);
                        summaryTable.AddCell(leaveCell);
                        summaryTable.SpacingAfter = 10f;
                        doc.Add(summaryTable);
                        // Column count, widths array, headers array and the cells added per row
                        // must all stay at 17; iText places cells left to right and wraps after
                        // 17, so one extra or missing cell shifts every later value into the wrong
                        // column.
                        PdfPTable table = new PdfPTable(17);
                        table.WidthPercentage = 100;
                        float[] widths = { 2f, 4f, 4f, 5f, 6f, 4f, 4f, 4f, 4f, 4f, 3f, 4f, 4f, 4f, 3f, 3f, 4f };
                        table.SetWidths(widths);
                        Font hFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.BOLD, BaseColor.Black);
                        string[] headers = { "Sr.No", "Emp.Code", "CardNo", "Name", "Designation", "Shift", "Start Time", "Arr. Time", "Late Hrs", "Dept Time", "Early Hrs", "WrkHrs", "O.Time", "Status", "In Temp", "Out Temp", "Remark" };

                        foreach (string h in headers)
                        {

                            // Header cells are added to the grid now, but the grid is added to the
                            // document only after the details block, so company, branch and
                            // department print above the grid.
                            var cell = new PdfPCell(new Phrase(h, hFont))
                            {
                                BackgroundColor = BaseColor.White,
                                HorizontalAlignment = Element.ALIGN_CENTER,
                                Padding = 5f
                            };
                            table.AddCell(cell);

                        }

                        PdfPTable detailsTable = new PdfPTable(1);
                        detailsTable.WidthPercentage = 100;
                        detailsTable.SpacingBefore = 5f;
                        Font boldFont = FontFactory.GetFont("Arial", 11, iTextSharp.text.Font.BOLD);
                        Font normalFont1 = FontFactory.GetFont("Arial", 11, iTextSharp.text.Font.NORMAL);
                        // Company, branch and department come from the first row only and are
                        // printed once for the whole report. If the query returned no rows,
                        // Rows[0] throws here and the run ends in the catch without sending.
                        string companyName = "Company : " + dt.Rows[0]["BreakTime"].ToString();
                        string branchName = "Branch : " + dt.Rows[0]["LUNCHEARLYDEPARTURE"].ToString();
                        string deptname = "Department : " + dt.Rows[0]["Department"].ToString();
                        var companyCell = new PdfPCell(new Phrase(companyName, normalFont1));
                        companyCell.Padding = 5f;
                        companyCell.Border = Rectangle.BOX;
                        detailsTable.AddCell(companyCell);
                        var branchCell = new PdfPCell(new Phrase(branchName, normalFont1));
                        branchCell.Padding = 5f;
                        branchCell.Border = Rectangle.BOX;
                        detailsTable.AddCell(branchCell);
                        var deptCell = new PdfPCell(new Phrase(deptname, normalFont1));
                        deptCell.Padding = 5f;
                        deptCell.Border = Rectangle.BOX;
                        detailsTable.AddCell(deptCell);

                        doc.Add(detailsTable);

                        // No font style is passed, so the 9-point data cells use the default
                        // style.
                        Font cFont = FontFactory.GetFont("Arial", 9, BaseColor.Black);


                        bool alternate = false;
                        foreach (System.Data.DataRow row in dt.Rows)
                        {
                            var bg = alternate ? BaseColor.White : BaseColor.White;
                            // Each call appends one cell; the order of these 17 calls has to
                            // follow the headers array one-to-one.
                            AddPdfCell_1(table, (i++).ToString(), cFont, bg, Element.ALIGN_CENTER);
                            AddPdfCell_1(table, row["PayCode"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["CardNo"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["EmployeeName"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["Manual"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["Shift"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["ShiftStartTime"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["InTime"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["LateArrival"].ToString(), cFont, bg);

                            // Out time is cut to its first five characters so it shows as hh:mm:
                            // SQL Server returns seven characters, for example "17:30:0", which
                            // becomes "17:30". Values shorter than five characters are blanked
                            // rather than shown.
                            string outTime = row["OutTime"].ToString();
                            if (!string.IsNullOrEmpty(outTime) && outTime.Length >= 5)
                                outTime = outTime.Substring(0, 5);
                            else
                                outTime = "";
                            AddPdfCell_1(table, outTime, cFont, bg);
                            AddPdfCell_1(table, row["EarlyDeparture"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["HoursWorks"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["OTDuration"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["Status"].ToString(), cFont, bg);
                            // LunchIn is filled from in_temp and LunchOut from out_temp in both
                            // queries, which is what the "In Temp" and "Out Temp" headers above
                            // refer to.
                            AddPdfCell_1(table, row["LunchIn"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["LunchOut"].ToString(), cFont, bg);
                            AddPdfCell_1(table, row["Remark"].ToString(), cFont, bg);
                            alternate = !alternate;
                        }
                        doc.Add(table);
                        // The footer is drawn once at a fixed position in the bottom margin, 5
                        // points below the margin line, so it lands only on the page that is
                        // current when this code runs; writer.PageNumber gives that page's number.
                        var footerTable = new PdfPTable(2);
                        // WriteSelectedRows needs an absolute TotalWidth, so the width is the page
                        // width minus both margins.
                        footerTable.TotalWidth = doc.PageSize.Width - doc.LeftMargin - doc.RightMargin;
                        footerTable.DefaultCell.Border = Rectangle.NO_BORDER;

                        var pageRight = new PdfPCell(new Phrase("Page No " + writer.PageNumber, FontFactory.GetFont("Arial", 8)))
                        {
                            HorizontalAlignment = Element.ALIGN_LEFT,
                            Border = Rectangle.NO_BORDER
                        };
                        footerTable.AddCell(pageRight);
                        var approvedCell = new PdfPCell(new Phrase("Approved BY : _____________________________", FontFactory.GetFont("Arial", 8)))
                        {
                            HorizontalAlignment = Element.ALIGN_RIGHT,
                            Border = Rectangle.NO_BORDER
                        };
                        footerTable.AddCell(approvedCell);
                        footerTable.WriteSelectedRows(0, -1, doc.LeftMargin, doc.BottomMargin - 5f, writer.DirectContent);
                        // Closing the document flushes the PDF into the MemoryStream.
                        // MemoryStream.ToArray still returns the bytes even after the stream has
                        // been closed, so reading it last is fine.
                        doc.Close();
                        writer.Close();
                        pdfBytes = ms.ToArray();




                    }
                }
                catch (Exception ex)
                {
                    return;

                }


                // Stays empty if the lookup returns no rows; sendmail_1 then sees a length of 0
                // and sends nothing.
                string company_EmailId = string.Empty;
                try
                {
                    // Company_Per is pasted into an IN list, so it must already be comma-separated
                    // id text that the database accepts.
                    string companyIds = Database.Company_Per.ToString();
                    System.Data.DataTable dt1 = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Picks the lowest CompanyId among the permitted companies, skipping one
                        // named 'Demo', and takes only its EmailId.
                        dt1 = AccessDataBase.GetDataTable("SELECT TOP 1 EmailId FROM Mst_Company  where companyId in(" + companyIds + ") AND CompanyName<>'Demo' Order by [CompanyId]");
                    }
                    else
                    {
                        dt1 = Database.ExecuteTextDataTable(Database.constr, "SELECT TOP 1 EmailId FROM dbo.Mst_Company  where companyId in(" + companyIds + ") AND CompanyName<>'Demo' Order by [CompanyId] ");
                    }
                    if (dt1?.Rows.Count > 0)
                    {
                        // Addresses of three characters or fewer after trimming are treated as
                        // missing and stop the run; the untrimmed value is what gets passed on.
                        if (dt1.Rows[0]["EmailId"].ToString().Trim().Length > 3)
                        {
                            company_EmailId = dt1.Rows[0]["EmailId"].ToString();
                        }

                        else
                        {
                            return;
                        }

                    }
                }
                catch (Exception)
                {
                    return;

                }
                // strType "Daily" sets the sender display name, subject, body wording and
                // attachment file name inside sendmail_1.
                sendmail_1(company_EmailId, pdfBytes, "Daily", txtemailadd, txtpwd, comboBox1, txtport);

            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Sends the PDF as an HTML-bodied mail from txtemailadd to company_EmailId, logging in
        /// with txtemailadd and txtpwd on host comboBox1 and port txtport over SSL. It repeats the
        /// more-than-three-characters check, so an empty recipient returns quietly. Every exception
        /// is swallowed, including a bad address format, a non-numeric port and SMTP failures, so
        /// the caller never learns whether the mail went out.
        /// </summary>
        static void sendmail_1(string company_EmailId, byte[] pdfBytes, string strType, String txtemailadd, String txtpwd, String comboBox1, String txtport)
        {
            try
            {

                if (company_EmailId.ToString().Trim().Length > 3)
                {
                    // ServicePointManager is process-wide, so this makes TLS 1.2 the only protocol
                    // for every later ServicePointManager-based connection in the application, not
                    // just this mail.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    string toEmail = company_EmailId.ToString().Trim();
                    string fromEmail = txtemailadd.Trim();
                    string appPassword = txtpwd.Trim();

                    var mail = new System.Net.Mail.MailMessage();
                    mail.From = new System.Net.Mail.MailAddress(fromEmail, strType + " Performance Report");
                    mail.To.Add(toEmail);
                    mail.Subject = strType + " Performance Report PDF";
                    mail.Body = "Dear User,<br/><br/>Please Find The Attached " + strType + " Performance Report PDF.<br/><br/>Thanks.<br/>Contoso Workforce Solutions";
                    mail.IsBodyHtml = true;
                    // With strType "Daily" the attachment is named "ReportDailyPerfomence.pdf"; a
                    // fresh MemoryStream wraps the bytes so the attachment can read them from the
                    // start.
                    mail.Attachments.Add(new System.Net.Mail.Attachment(new MemoryStream(pdfBytes), "Report" + strType + "Perfomence.pdf", "application/pdf"));

                    // Convert.ToInt32 throws on a blank or non-numeric port, and that exception
                    // lands in the silent catch below.
                    var smtp = new System.Net.Mail.SmtpClient(comboBox1.Trim(), Convert.ToInt32(txtport))
                    {
                        Credentials = new NetworkCredential(fromEmail, appPassword),
                        EnableSsl = true
                    };

                    smtp.Send(mail);

                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds one padded cell with the given background to the table; alignment defaults to left,
        /// and only the serial number column passes centre.
        /// </summary>
        static void AddPdfCell_1(PdfPTable table, string text, Font font, BaseColor bg, int align = Element.ALIGN_LEFT)
        {
            var cell = new PdfPCell(new Phrase(text, font))
            {
                BackgroundColor = bg,
                HorizontalAlignment = align,
                Padding = 5f
            };
            table.AddCell(cell);
        }
        #endregion

        private void lblStartTime_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Standard form cleanup: components (the designer container) is released only on an
        /// explicit dispose, not from a finalizer, and the base Form then releases its own handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
