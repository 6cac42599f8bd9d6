/*
 * Renders monthly per-employee reports as landscape A4 PDFs in memory with iTextSharp, and
 * schedules a recurring background mail job. GenerateMonthlyPerformanceReport and
 * MonthlymainperformencePDF each build a document into a MemoryStream from a DataTable, using the
 * small cell and line helpers. The first returns the bytes; the second passes them to sendmail
 * with a company address read from the database. The scheduler methods read the first row of
 * MailConfig_TableName and arm a one-shot System.Threading.Timer held in the shared static _timer
 * field. RunScheduledTaskAsync re-arms that same timer after each run, and Database.dbtype chooses
 * between the Access helper and SQL text commands throughout.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using TelreVo;
using System;
using System.Data;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static System.Collections.Specialized.BitVector32;

namespace Zaltezo._7
{
    public partial class Mail_Config : Form
    {
        ////-------------------Monthly Report Mail----------------
        public byte[] GenerateMonthlyPerformanceReport(DataTable dt, int intYear, int intMonth)
        {
            // The whole document is built inside a MemoryStream. Company, branch and the top-left
            // value come from the first row, so dt must have at least one row or the row indexer
            // throws. Each row then becomes one block of tables, and intYear and intMonth decide
            // how many day columns every block has.
            using (var ms = new MemoryStream())
            {
                // Landscape A4 with 20-point margins on every side; the wide page is what leaves
                // room for up to 32 narrow columns in the daily tables.
                var document = new Document(PageSize.A4.Rotate(), 20f, 20f, 20f, 20f);
                var writer = PdfWriter.GetInstance(document, ms);
                // The page event object is attached before document.Open, so it receives the
                // writer's page events from the first page on.
                writer.PageEvent = new MonthlyFooter();

                document.Open();

                var cellFont = FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.NORMAL);
                var headerFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.NORMAL);
                var boldFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.BOLD);
                var companyFont = FontFactory.GetFont("Arial", 16, iTextSharp.text.Font.BOLD);
                var coluom_Font = FontFactory.GetFont("Arial", 11, iTextSharp.text.Font.BOLD, BaseColor.Blue);

                // Three columns in 33/34/33 proportions place the first-row value, the title and
                // the print date at the left, centre and right of the page.
                PdfPTable header = new PdfPTable(3);
                header.WidthPercentage = 100;
                header.SetWidths(new float[] { 33f, 34f, 33f });
                // =====================================
                header.AddCell(CreateCell(dt.Rows[0]["temp3"].ToString().Trim(), headerFont, Element.ALIGN_LEFT));
                header.AddCell(CreateCell("Monthly Performance Report", companyFont, Element.ALIGN_CENTER));
                header.AddCell(CreateCell("Print Date : " + DateTime.Now.ToString("dd/MM/yyyy"), headerFont, Element.ALIGN_RIGHT));
                // ===================================
                document.Add(header);
                // AddLine after each section draws a full-width rule below it, so the header,
                // company block and each department line are visually separated.
                AddLine(document);

                PdfPTable compInfo = new PdfPTable(1);
                compInfo.WidthPercentage = 100;
                compInfo.AddCell(CreateCell("Company Name : " + dt.Rows[0]["temp1"].ToString().Trim(), coluom_Font, Element.ALIGN_LEFT));
                compInfo.AddCell(CreateCell("Branch : " + dt.Rows[0]["temp2"].ToString().Trim(), coluom_Font, Element.ALIGN_LEFT));
                document.Add(compInfo);
                AddLine(document);

                // Counts employee blocks placed on the current page; the company header shares the
                // first page with the first three blocks.
                int blocksOnPage = 0;
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // After three blocks a new page is started before the fourth, so blocks 1 to 3
                    // share page one, 4 to 6 page two, and so on. Example: 7 rows give three
                    // pages, the last holding one block.
                    if (blocksOnPage == 3)
                    {
                        document.NewPage();
                        blocksOnPage = 0;
                    }

                    // Two equal columns per employee for the department and designation read from
                    // that employee's own row, so they are printed again for every block even when
                    // they match the previous one.
                    PdfPTable headerTable2 = new PdfPTable(2);
                    headerTable2.WidthPercentage = 100;
                    headerTable2.SetWidths(new float[] { 50f, 50f });
                    headerTable2.AddCell(CreateCell("Department : " + dt.Rows[i]["Dept_names"].ToString().Trim(), boldFont, Element.ALIGN_LEFT));
                    headerTable2.AddCell(CreateCell("Desig : " + dt.Rows[i]["Desig_names"].ToString().Trim(), boldFont, Element.ALIGN_LEFT));
                    document.Add(headerTable2);
                    AddLine(document);

                    // HeaderTable
                    PdfPTable headerTable = new PdfPTable(11);
                    headerTable.WidthPercentage = 100;
                    // Eleven relative widths summing to 90; iText scales them to the full page
                    // width, so Name gets 20/90 of it, about 22 percent. The table receives 22
                    // cells: first the label row, then the values row in the same column order.
                    headerTable.SetWidths(new float[] { 6f, 20f, 6f, 6f, 6f, 7f, 7f, 10f, 10f, 6f, 6f });

                    headerTable.AddCell(CreateCell("EmpCode", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("Name", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("Present", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("HL", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("WO", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("Absent", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("Leave", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("PaidDays", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("LateHrs.", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("WorkHrs", headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell("OvTim", headerFont, Element.ALIGN_CENTER));

                    // The values must stay in the same order as the eleven labels above; the last
                    // column, labelled OvTim, is filled from BreakHrs1.
                    headerTable.AddCell(CreateCell(dt.Rows[i]["Cardno"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["Empname"].ToString().Trim(), headerFont, Element.ALIGN_LEFT));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["TPresent"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["THL"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["TWo"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["TAbsent"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["TLave"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["Paiddays"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["TLateHrs"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["TWorkHrs"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    headerTable.AddCell(CreateCell(dt.Rows[i]["BreakHrs1"].ToString().Trim(), headerFont, Element.ALIGN_CENTER));
                    document.Add(headerTable);
                    

                    //---- columnHeader Date
                    // DaysInMonth returns 28 to 31, so every daily table has one label column plus
                    // one column per day. A month of 30 days gives 31 columns.
                    int daysInMonth = DateTime.DaysInMonth(intYear, intMonth);

                    // One width array is shared by all six daily tables of this block so their day
                    // columns line up vertically. With 31 days the widths sum to 68, giving the
                    // label column 6/68, about 9 percent, and each day 2/68.
                    float[] col_Width = new float[daysInMonth + 1];
                    col_Width[0] = 6; // first column
                    for (int cs = 1; cs <= daysInMonth; cs++)
                    {
                        col_Width[cs] = 2;  // day columns
                    }

                    // One column more than the month has days; iText fills cells left to right, so
                    // exactly daysInMonth + 1 cells complete the single row.
                    PdfPTable headerdates = new PdfPTable(daysInMonth + 1);
                    headerdates.WidthPercentage = 100;
                    headerdates.SetWidths(col_Width);
                    headerdates.AddCell(CreateCell("", headerFont, Element.ALIGN_CENTER));
                    // loop header cells (No Content) only values
                    for (int j = 1; j <= daysInMonth; j++)
                    {
                        // Days 1 to 9 get a leading zero so every label is two characters wide,
                        // e.g. 5 becomes "05" while 12 stays "12".
                        if (j > 9)
                        {
                            headerdates.AddCell(CreateCell(j.ToString(), headerFont, Element.ALIGN_CENTER));
                        }
                        else
                        {
                            headerdates.AddCell(CreateCell("0" + j, headerFont, Element.ALIGN_CENTER));
                        }
                    }
                    document.Add(headerdates);

                    //----- ArramveTime
                    PdfPTable headerArrtime = new PdfPTable(daysInMonth + 1);
                    headerArrtime.WidthPercentage = 100;
                    headerArrtime.SetWidths(col_Width);
                    headerArrtime.AddCell(CreateCell("Arrived Time", headerFont, Element.ALIGN_LEFT));
                    //  loop Row (Employee worken Dates  daysInMonth -(Total Days))
                    for (int T = 1; T <= daysInMonth; T++)
                    {
                        // Per-day columns are named by suffixing the day number, ArrTime1 up to
                        // ArrTime31; only the first daysInMonth are read, so in a 30-day month
                        // ArrTime31 is ignored.
                        string COLUM_DAY1 = "ArrTime" + T;
                        // A null value yields an empty string, so the cell is still added and the
                        // row keeps its column count.
                        string cellText = dt.Rows[i].Field<string>(COLUM_DAY1) ?? "";

                        // When the column exists and holds a value, its trimmed text replaces the
                        // first reading, so the cell never shows surrounding spaces.
                        if (dt.Columns.Contains(COLUM_DAY1) && dt.Rows[i][COLUM_DAY1] != DBNull.Value)
                        {
                            cellText = dt.Rows[i][COLUM_DAY1].ToString().Trim();
                        }

                        // Day values use the 7-point font rather than the 10-point label font so
                        // they fit in the 2-unit columns.
                        headerArrtime.AddCell(CreateCell(cellText, cellFont, Element.ALIGN_CENTER));
                    }
                    document.Add(headerArrtime);

                    // DeptTime
                    PdfPTable headerDepttime = new PdfPTable(daysInMonth + 1);
                    headerDepttime.WidthPercentage = 100;
                    headerDepttime.SetWidths(col_Width);
                    headerDepttime.AddCell(CreateCell("Dept. Time", headerFont, Element.ALIGN_LEFT));
                    //  loop Row (Employee worken Dates  daysInMonth -(Total Days))
                    for (int T = 1; T <= daysInMonth; T++)
                    {
                        // Same pattern as the arrival row, reading DeptTime1 to DeptTimeN for this
                        // employee.
                        string COLUM_DAY2 = "DeptTime" + T;
                        string cellText = dt.Rows[i].Field<string>(COLUM_DAY2) ?? "";

                        if (dt.Columns.Contains(COLUM_DAY2) && dt.Rows[i][COLUM_DAY2] != DBNull.Value)
                        {
                            cellText = dt.Rows[i][COLUM_DAY2].ToString().Trim();
                        }

                        headerDepttime.AddCell(CreateCell(cellText, cellFont, Element.ALIGN_CENTER));
                    }
                    document.Add(headerDepttime);

                    // WorkingHrs
                    PdfPTable headerWorkingHrs = new PdfPTable(daysInMonth + 1);
                    headerWorkingHrs.WidthPercentage = 100;
                    headerWorkingHrs.SetWidths(col_Width);
                    headerWorkingHrs.AddCell(CreateCell("Working Hrs.", headerFont, Element.ALIGN_LEFT));
                    //  loop Row (Employee worken Dates  daysInMonth -(Total Days))
                    for (int T = 1; T <= daysInMonth; T++)
                    {
                        // Same pattern again, reading WorkingHrs1 to WorkingHrsN.
                        string COLUM_DAY3 = "WorkingHrs" + T;
                        string cellText = dt.Rows[i].Field<string>(COLUM_DAY3) ?? "";

                        if (dt.Columns.Contains(COLUM_DAY3) && dt.Rows[i][COLUM_DAY3] != DBNull.Value)
                        {
                            cellText = dt.Rows[i][COLUM_DAY3].ToString().Trim();
                        }

                        headerWorkingHrs.AddCell(CreateCell(cellText, cellFont, Element.ALIGN_CENTER));
                    }
                    document.Add(headerWorkingHrs);

                    // O.Times Hrs.
                    PdfPTable headerOTHrs = new PdfPTable(daysInMonth + 1);
                    headerOTHrs.WidthPercentage = 100;
                    headerOTHrs.SetWidths(col_Width);
                    headerOTHrs.AddCell(CreateCell("O.Times Hrs.", headerFont, Element.ALIGN_LEFT));
                    //  loop Row (Employee worken Dates  daysInMonth -(Total Days))
                    for (int T = 1; T <= daysInMonth; T++)
                    {
                        // Same pattern, reading OTHrs1 to OTHrsN.
                        string COLUM_DAY4 = "OTHrs" + T;
                        string cellText = dt.Rows[i].Field<string>(COLUM_DAY4) ?? "";

                        if (dt.Columns.Contains(COLUM_DAY4) && dt.Rows[i][COLUM_DAY4] != DBNull.Value)
                        {
                            cellText = dt.Rows[i][COLUM_DAY4].ToString().Trim();
                        }

                        headerOTHrs.AddCell(CreateCell(cellText, cellFont, Element.ALIGN_CENTER));
                    }
                    document.Add(headerOTHrs);

                    // Status
                    PdfPTable headerStatus = new PdfPTable(daysInMonth + 1);
                    headerStatus.WidthPercentage = 100;
                    headerStatus.SetWidths(col_Width);
                    headerStatus.AddCell(CreateCell("Status", headerFont, Element.ALIGN_LEFT));
                    //  loop Row (Employee worken Dates  daysInMonth -(Total Days))
                    for (int T = 1; T <= daysInMonth; T++)
                    {
                        // Same pattern, reading Status1 to StatusN.
                        string COLUM_DAY5 = "Status" + T;
                        string cellText = dt.Rows[i].Field<string>(COLUM_DAY5) ?? "";

                        if (dt.Columns.Contains(COLUM_DAY5) && dt.Rows[i][COLUM_DAY5] != DBNull.Value)
                        {
                            cellText = dt.Rows[i][COLUM_DAY5].ToString().Trim();
                        }

                        headerStatus.AddCell(CreateCell(cellText, cellFont, Element.ALIGN_CENTER));
                    }
                    document.Add(headerStatus);

                    // Shift
                    PdfPTable headerShift = new PdfPTable(daysInMonth + 1);
                    headerShift.WidthPercentage = 100;
                    headerShift.SetWidths(col_Width);
                    headerShift.AddCell(CreateCell("Shift", headerFont, Element.ALIGN_LEFT));
                    //  loop Row (Employee worken Dates  daysInMonth -(Total Days))
                    for (int T = 1; T <= daysInMonth; T++)
                    {
                        // Same pattern, reading Shift1 to ShiftN; this is the last of the six
                        // daily tables in a block.
                        string COLUM_DAY6 = "Shift" + T;
                        string cellText = dt.Rows[i].Field<string>(COLUM_DAY6) ?? "";

                        if (dt.Columns.Contains(COLUM_DAY6) && dt.Rows[i][COLUM_DAY6] != DBNull.Value)
                        {
                            cellText = dt.Rows[i][COLUM_DAY6].ToString().Trim();
                        }

                        headerShift.AddCell(CreateCell(cellText, cellFont, Element.ALIGN_CENTER));
                    }
                    document.Add(headerShift);

                    // Counted only after all six daily tables are added, so the page check at the
                    // top of the next pass sees completed blocks.
                    blocksOnPage = blocksOnPage + 1;
                }

                // Close must come before ToArray because it flushes pending content and the PDF
                // trailer into ms; MemoryStream.ToArray still returns the buffer after the stream
                // has been closed.
                document.Close();                
                return ms.ToArray();  // <<=== RETURN BYTE ARRAY HERE
            }
        }

        // Helper for Cell Creation
        private PdfPCell CreateCell(string text, Font font, int align)
        {
            // Keeps the default PdfPCell border and adds 3 points of padding; align takes one of
            // the Element.ALIGN_* constants.
            PdfPCell cell = new PdfPCell(new Phrase(text, font));
            cell.HorizontalAlignment = align;
            cell.Padding = 3f;
            return cell;
        }
        private PdfPCell CreateHeaderCell(string text)
        {
            // Unlike CreateCell it hides every border, uses a fixed 10-point bold font and pads by
            // 4 points.
            PdfPCell cell = new PdfPCell(new Phrase(text, FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.BOLD)));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = 0;
            cell.Padding = 4f;
            return cell;
        }
        private void AddLine(Document doc)
        {
            // A one-cell table with only its bottom border drawn acts as a horizontal rule across
            // the full text width.
            PdfPTable lineTable = new PdfPTable(1);
            lineTable.WidthPercentage = 100;

            PdfPCell cell = new PdfPCell(new Phrase(""));
            // Assigning BOTTOM_BORDER replaces the default box, leaving only the lower edge
            // visible.
            cell.Border = Rectangle.BOTTOM_BORDER;

            lineTable.AddCell(cell);
            doc.Add(lineTable);
        }
        private void AddRow(PdfPTable table, string title)
        {
            // Adds one label cell and then 31 placeholder cells of "00:00", so it completes a row
            // only in a table with 32 columns.
            table.AddCell(CreateHeaderCell(title));
            for (int i = 1; i <= 31; i++)
                table.AddCell(CreateCell("00:00", FontFactory.GetFont("Arial", 8), Element.ALIGN_CENTER));
        }

        /// <summary>
        /// Builds a second layout, one 32-column table with a date header row and one arrival row
        /// per DataRow, then mails it. Any failure while building shows a message box and returns
        /// before an address is looked up or anything is sent.
        /// </summary>
        public void MonthlymainperformencePDF(DataTable newTable)
        {
            byte[] pdfBytes = null;
       
            try
            {
                using (var ms = new MemoryStream())
                {
                    Document document = new Document(PageSize.A4.Rotate(), 20f, 20f, 20f, 20f);
                    PdfWriter writer = PdfWriter.GetInstance(document, ms);
                    document.Open();

                    //----------------------TOP_HEADER________________________________
                    PdfPTable header = new PdfPTable(3);
                    header.WidthPercentage = 100;
                    header.SetWidths(new float[] { 33f, 34f, 33f });

                    var cellFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.NORMAL);
                    var companyFont = FontFactory.GetFont("Arial", 16, iTextSharp.text.Font.BOLD);

                    // Database.rptfrdt is parsed with DateTime.Parse under the current culture and
                    // reprinted as dd-MM-yyyy; a value that does not parse throws and lands in the
                    // catch below.
                    PdfPCell reportDateCell = new PdfPCell(new Phrase("Report Date : " + DateTime.Parse(Database.rptfrdt).ToString("dd-MM-yyyy"), cellFont));
                    reportDateCell.Border = Rectangle.NO_BORDER;
                    reportDateCell.HorizontalAlignment = Element.ALIGN_LEFT;

                    PdfPCell companyCell = new PdfPCell(new Phrase("Monthly Performance Report", companyFont));
                    companyCell.Border = Rectangle.NO_BORDER;
                    companyCell.HorizontalAlignment = Element.ALIGN_CENTER;

                    PdfPCell printCell = new PdfPCell(new Phrase("Print Date : " + DateTime.Now.ToString("dd-MM-yyyy"), cellFont));
                    printCell.Border = Rectangle.NO_BORDER;
                    printCell.HorizontalAlignment = Element.ALIGN_RIGHT;

                    header.AddCell(reportDateCell);
                    header.AddCell(companyCell);
                    header.AddCell(printCell);

                    header.SpacingAfter = 10;
                    document.Add(header);

                    //------------------------HEADER_2--------------------------------------
                    PdfPTable headerTable = new PdfPTable(32);
                    headerTable.WidthPercentage = 100;
                    // One 5-unit label column plus 31 columns of 2 units, 67 in total; the array
                    // length has to match the 32 columns of the table.
                    float[] widths = new float[] { 5f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f };

                    headerTable.SetWidths(widths);

                    var headerFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.BOLD, BaseColor.White);

                    // Day labels come from Date1 to Date31 of the first row only, so newTable
                    // needs at least one row; the empty first entry sits above the label column.
                    string[] headers = new string[]
                    {
                "", newTable.Rows[0]["Date1"].ToString().Trim(), newTable.Rows[0]["Date2"].ToString().Trim(), newTable.Rows[0]["Date3"].ToString().Trim(), newTable.Rows[0]["Date4"].ToString().Trim(),
                    newTable.Rows[0]["Date5"].ToString().Trim(), newTable.Rows[0]["Date6"].ToString().Trim(), newTable.Rows[0]["Date7"].ToString().Trim(), newTable.Rows[0]["Date8"].ToString().Trim(),
                    newTable.Rows[0]["Date9"].ToString().Trim(), newTable.Rows[0]["Date10"].ToString().Trim(), newTable.Rows[0]["Date11"].ToString().Trim(), newTable.Rows[0]["Date12"].ToString().Trim(),
                    newTable.Rows[0]["Date13"].ToString().Trim(), newTable.Rows[0]["Date14"].ToString().Trim(), newTable.Rows[0]["Date15"].ToString().Trim(), newTable.Rows[0]["Date16"].ToString().Trim(),
                    newTable.Rows[0]["Date17"].ToString().Trim(), newTable.Rows[0]["Date18"].ToString().Trim(), newTable.Rows[0]["Date19"].ToString().Trim(), newTable.Rows[0]["Date20"].ToString().Trim(),
                    newTable.Rows[0]["Date21"].ToString().Trim(), newTable.Rows[0]["Date22"].ToString().Trim(), newTable.Rows[0]["Date23"].ToString().Trim(), newTable.Rows[0]["Date24"].ToString().Trim(),
                    newTable.Rows[0]["Date25"].ToString().Trim(), newTable.Rows[0]["Date26"].ToString().Trim(), newTable.Rows[0]["Date27"].ToString().Trim(), newTable.Rows[0]["Date28"].ToString().Trim(),
                    newTable.Rows[0]["Date29"].ToString().Trim(), newTable.Rows[0]["Date30"].ToString().Trim(), newTable.Rows[0]["Date31"].ToString().Trim()
                    };

                    // These 32 header cells fill exactly the first row of the table, on a dark
                    // background with white bold text.
                    foreach (string h in headers)
                    {
                        PdfPCell cell = new PdfPCell(new Phrase(h, headerFont));
                        cell.BackgroundColor = new BaseColor(52, 73, 94); // dark blue
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        cell.Padding = 5;
                        headerTable.AddCell(cell);
                    }

                    //------------------Data Section

                    var rowFont = FontFactory.GetFont("Arial", 9, BaseColor.Black);
                    int showSerialNo = 1;
                    // Flipped after each DataRow, so rows 1, 3, 5 are white and rows 2, 4, 6 light
                    // grey (240, 240, 240).
                    bool alternateRow = false;

                    // Each DataRow adds 32 cells, the "Arrived Time" label and ArrTime1 to
                    // ArrTime31, which fill one complete table row; all 31 columns are read
                    // whatever the month's length.
                    foreach (DataRow row in newTable.Rows)
                    {
                        BaseColor bgColor = alternateRow ? new BaseColor(240, 240, 240) : BaseColor.White;
                        AddPdfCell(headerTable, "Arrived Time", rowFont, bgColor, Element.ALIGN_CENTER);
                        // Values are used as returned by ToString, without the trimming done in
                        // GenerateMonthlyPerformanceReport.
                        AddPdfCell(headerTable, row["ArrTime1"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime2"].ToString(), rowFont, bgColor,Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime3"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime4"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime5"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime6"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime7"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime8"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime9"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime10"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime11"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime12"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime13"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime14"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime15"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime16"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime17"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime18"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime19"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime20"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime21"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime22"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime23"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime24"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime25"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime26"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime27"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime28"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime29"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime30"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);
                        AddPdfCell(headerTable, row["ArrTime31"].ToString(), rowFont, bgColor, Element.ALIGN_LEFT);

                        alternateRow = !alternateRow;
                    }

                    // The table is added once, holding every row; iText breaks it across pages as
                    // needed, and since HeaderRows is not set the date row is not repeated on
                    // later pages.
                    document.Add(headerTable);

                    //------------Page Number & BOTTOM_LABLE___________________

                    // Footer table for page number & approved
                    PdfPTable footerTable = new PdfPTable(2);
                    // WriteSelectedRows places rows at absolute coordinates and needs TotalWidth
                    // set; here it is the page width minus both margins.
                    footerTable.TotalWidth = document.PageSize.Width - document.LeftMargin - document.RightMargin;
                    footerTable.DefaultCell.Border = 0;

                    // writer.PageNumber is read after the data table has been added, so it gives
                    // the number of the page on which the content ended.
                    PdfPCell pageCell = new PdfPCell(new Phrase("Page No " + writer.PageNumber, FontFactory.GetFont("Arial", 8)));
                    pageCell.HorizontalAlignment = Element.ALIGN_LEFT;
                    pageCell.Border = 0;
                    footerTable.AddCell(pageCell);

                    PdfPCell approveCell = new PdfPCell(new Phrase("Approved BY : _____________________________", FontFactory.GetFont("Arial", 8)));
                    approveCell.HorizontalAlignment = Element.ALIGN_RIGHT;
                    approveCell.Border = 0;
                    footerTable.AddCell(approveCell);

                    // Write footer to bottom of current page
                    footerTable.WriteSelectedRows(
                        0, -1,
                        document.LeftMargin,
                        document.BottomMargin - 5,
                        writer.DirectContent
                    );

                    // Close completes the PDF inside ms before ToArray below copies its bytes out.
                    document.Close();
                    writer.Close();

                    pdfBytes = ms.ToArray();
                }

            }
            catch (Exception ex)
            {
                // After this return no address is read and no mail goes out.
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //------------------------Get send Mails----------------
            string email_id = string.Empty;
            try
            {
                // Database.Company_Per is placed into the IN list as text, so it has to hold a
                // comma-separated list of company ids.
                string com_per_sql = Database.Company_Per.ToString();
                DataTable dt_eml = null;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Among the permitted companies other than the one named Demo, the lowest
                    // CompanyId supplies the address.
                    dt_eml = AccessDataBase.GetDataTable("SELECT TOP 1 EmailId FROM Mst_Company  where companyId in("+ com_per_sql + ") AND CompanyName<>'Demo' Order by [CompanyId]");
                }
                else
                {
                    dt_eml = Database.ExecuteTextDataTable(Database.constr, "SELECT TOP 1 EmailId FROM dbo.Mst_Company  where companyId in(" + com_per_sql + ") AND CompanyName<>'Demo' Order by [CompanyId] ");
                }
                // With no matching row email_id stays empty and control goes on to the sendmail
                // call with it.
                if (dt_eml?.Rows.Count > 0)
                {
                    // The trimmed length must exceed 3 characters, but the untrimmed value is what
                    // gets stored; a shorter value shows a prompt and nothing is sent.
                    if (dt_eml.Rows[0]["EmailId"].ToString().Trim().Length > 3)
                    {
                        email_id = dt_eml.Rows[0]["EmailId"].ToString();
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

            //-------------
            sendmail(email_id, pdfBytes, "Monthly");
        }

        /// <summary>
        /// Left-pads sVal with zeros to maxlength characters, e.g. ("45", 5) gives "00045". When
        /// sVal already has maxlength characters or more, len is zero or negative, the loop does
        /// not run and the value comes back trimmed only.
        /// </summary>
        private string sReplicate1(string sVal, int maxlength)
        {
            int len = 0;
            string sfill = "";
            string sreturn = "";
            len = maxlength - sVal.ToString().Length;
            for (int aa = 0; aa < len; aa++)
            {
                sfill = sfill + "0";
            }
            sreturn = sfill + sVal.ToString().Trim();
            return sreturn;
        }
        /// <summary>
        /// Refills temp_empid with active employees whose ReginDate is shorter than 8 characters
        /// and, for a user of type "emp", also adds that user's own id.
        /// </summary>
        private void get_filter()
        {
            try
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    // This empties temp_empid and copies the ids of active employees whose ReginDate
                    // has fewer than 8 characters into it. Failures of this step are ignored and the
                    // method continues.
                    AccessDataBase.InsertData("Delete From Temp_EmpId");
                    string sql = " INSERT INTO temp_empid (empid) Select  empid from mst_employee where active=1  and len(ReginDate)<8 and Active=1 ";
                    AccessDataBase.InsertData(sql);
                }
                else
                {
                    // On SQL Server the table is emptied with TRUNCATE before the insert; an error
                    // in either statement is swallowed by the empty catch and the method carries
                    // on.
                    Database.ExecuteText(Database.constr, "truncate table temp_empid");
                    Database.ExecuteText(Database.constr, " INSERT INTO temp_empid (empid) Select  empid from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1 ");
                }
            }
            catch (Exception ex)
            {

            }
            // This step sits outside the try, so its failures propagate to the caller.
            if (Database.utype.ToString() == "emp")
            {
                string empIdWithSeparator = Database.empid.ToString() + "|";
                // The Access path inserts the bare id, while the other path passes
                // BusinessObject.InsertEmpId the id followed by "|".
                if (Database.dbtype == "MS ACCESS")
                {
                    string sql = "Insert Into [Temp_EmpId] (EmpID) Values (" + Database.empid.ToString() + ")";
                    AccessDataBase.InsertData(sql);
                }
                else
                {
                    BusinessObject.InsertEmpId(empIdWithSeparator);
                }
            }
        }

        //------------Auto Mail Service--------
        public static void StartDailyScheduler()
        {
            // Reads the first row of MailConfig_TableName and arms a one-shot timer for the next
            // occurrence of StartDate plus StartTime; afterwards RunScheduledTaskAsync keeps
            // re-arming it each day. Failures here, including an invalid time, are appended to the
            // log file instead of being thrown to the caller.
            try
            {
                DataTable dt = null;

                // Read configuration
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("SELECT * FROM MailConfig_TableName");
                }
                else
                {
                    // On SQL Server the configuration is read through Database._WF_APPLICATION,
                    // not the Database.constr used by the other queries in this class.
                    dt = Database.ExecuteTextDataTable(
                        Database._WF_APPLICATION,
                        "SELECT * FROM MailConfig_TableName"
                    );
                }

                if (dt == null || dt.Rows.Count == 0)
                    return;

                // Convert.ToBoolean accepts a bool or the text "True"/"False"; a DBNull or other
                // text throws and is logged by the outer catch, leaving no timer armed.
                bool isActive = Convert.ToBoolean(dt.Rows[0]["IsActive"]);
                if (!isActive)
                    return;

                DateTime startDate = Convert.ToDateTime(dt.Rows[0]["StartDate"]);
                string startTimeStr = dt.Rows[0]["StartTime"].ToString().Trim();

                // TimeSpan.TryParse reads "08:30" as 8 hours 30 minutes; a value that fails to
                // parse raises an exception that the catch below logs.
                if (!TimeSpan.TryParse(startTimeStr, out TimeSpan startTime))
                    throw new Exception("Invalid StartTime format. Use HH:mm");

                // Example: a StartDate two days back with StartTime 08:30 gives a past moment,
                // which GetDueTime then moves forward to the next 08:30.
                DateTime scheduledDateTime = startDate.Date.Add(startTime);

                // ✅ Calculate safe due time
                TimeSpan dueTime = GetDueTime(scheduledDateTime);

                // ✅ Async-safe timer callback
                _timerCallback = new System.Threading.TimerCallback(_ =>
                {
                    // The callback only queues work on the thread pool and returns, so the timer
                    // thread is not held while mail runs; an exception from the run is appended to
                    // the log.
                    System.Threading.Tasks.Task.Run(async () =>
                    {
                        try
                        {
                            // Only hours and minutes are passed on, so later runs fall on the
                            // whole minute: a StartTime of 08:30:45 is re-armed for 08:30:00.
                            await RunScheduledTaskAsync(startTime.Hours, startTime.Minutes);
                        }
                        catch (Exception ex)
                        {
                            System.IO.File.AppendAllText(
                                @"C:\Logs\DailyUpdate.log",
                                DateTime.Now + " " + ex + Environment.NewLine
                            );
                        }
                    });
                });

                // A period of InfiniteTimeSpan makes the timer fire once; the daily repeat comes
                // from the Change call in RunScheduledTaskAsync. This assignment replaces whatever
                // timer the static field referenced before.
                _timer = new System.Threading.Timer(
                    _timerCallback,
                    null,
                    dueTime,
                    System.Threading.Timeout.InfiniteTimeSpan
                );
            }
            catch (Exception ex)
            {
                // The log path is fixed; AppendAllText creates the file when missing, but the
                // C:\Logs folder has to exist already.
                System.IO.File.AppendAllText(
                    @"C:\Logs\DailyUpdate.log",
                    DateTime.Now + " " + ex + Environment.NewLine
                );
            }
        }

        // ✅ Always return future time
        public static TimeSpan GetDueTime(DateTime scheduledDateTime)
        {
            // If the scheduled time is in the past, it moves forward one day at a time until it
            // lies in the future. For example, a schedule of today at 08:30 with now at 10:00
            // gives tomorrow at 08:30, a due time of 22:30.
            DateTime now = DateTime.Now;

            while (scheduledDateTime <= now)
                scheduledDateTime = scheduledDateTime.AddDays(1);

            return scheduledDateTime - now;
        }

        //--------------
        public static void StartDailyScheduler_1()
        {
            // Variant that arms the timer only when StartDate falls on today; otherwise, or on any
            // error, it returns with nothing scheduled and nothing logged.
            try
            {
                DataTable dt_1 = null;

                if (Database.dbtype == "MS ACCESS")
                {
                    dt_1 = AccessDataBase.GetDataTable(" SELECT * FROM MailConfig_TableName ");
                }
                else
                {
                    dt_1 = Database.ExecuteTextDataTable( Database._WF_APPLICATION, " SELECT * FROM MailConfig_TableName " );
                }

                if (dt_1?.Rows.Count > 0)
                {
                    // Only the exact text "False" disables it; "True", an empty value or any other
                    // text counts as active.
                    bool isAuto = dt_1.Rows[0]["IsActive"].ToString() == "False" ? false : true;
                    if (isAuto == true)
                    {
                        try
                        {
                            DateTime StartDate = Convert.ToDateTime(dt_1.Rows[0]["StartDate"].ToString().Trim());
                            string startTimeText = dt_1.Rows[0]["StartTime"].ToString().Trim();
                            // Only the date parts are compared, so the time stored in StartDate
                            // plays no part.
                            if (StartDate.Date == DateTime.Today)
                            {
                                // ✅ Validate time
                                if (!TimeSpan.TryParse(startTimeText, out TimeSpan startTime))
                                {
                                    // An unparsable StartTime leaves no timer armed and is not
                                    // reported.
                                    return;
                                }

                                // Timer callback
                                _timerCallback = new System.Threading.TimerCallback(_ => System.Threading.Tasks.Task.Run(() => RunScheduledTaskAsync(startTime.Hours, startTime.Minutes)));
                                // If the time has already passed today, the first run is tomorrow
                                // at that time, even though StartDate was today.
                                TimeSpan dueTime = GetDueTimeForTodayAt(startTime.Hours, startTime.Minutes);
                                _timer = new System.Threading.Timer(_timerCallback, null, dueTime, System.Threading.Timeout.InfiniteTimeSpan);
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Returns the time until the next hour:minute with zero seconds. Example: at 10:00 with
        /// 08:30 the target moves to tomorrow, giving 22:30; at 08:00 it gives 00:30. When now
        /// equals the target exactly it also moves a day ahead, so the result is never zero or
        /// negative.
        /// </summary>
        public static TimeSpan GetDueTimeForTodayAt(int hour, int minute)
        {
            DateTime now = DateTime.Now;
            // hour must be 0 to 23 and minute 0 to 59, otherwise the DateTime constructor throws.
            DateTime target = new DateTime(now.Year, now.Month, now.Day, hour, minute, 0);
            if (now >= target)
                target = target.AddDays(1);
            return target - now;
        }
        /// <summary>
        /// Runs Email_Auto_Push on the thread pool, logs any exception, and then in finally re-arms
        /// the shared timer whether or not the push succeeded, which is what makes the schedule
        /// repeat daily.
        /// </summary>
        public static async System.Threading.Tasks.Task RunScheduledTaskAsync(int hour, int minute)
        {
            try
            {
                // Run the mail push
                await System.Threading.Tasks.Task.Run(() => Email_Auto_Push());
            }
            catch (Exception ex)
            {
                // Log exceptions
                System.IO.File.AppendAllText(
                    @"C:\Logs\DailyUpdate.log",
                    DateTime.Now + " " + ex + Environment.NewLine
                );
            }
            finally
            {
                // The next due time is computed after the push completes, when today's hour:minute
                // has already passed, so it points to the same time tomorrow. Example: a run
                // started at 08:30 that ends at 08:42 re-arms for 23 hours 48 minutes later.
                TimeSpan due = GetDueTimeForTodayAt(hour, minute);
                // The null-conditional call does nothing when _timer has not been set, so no
                // further run is scheduled in that case.
                _timer?.Change(due, System.Threading.Timeout.InfiniteTimeSpan);
            }
        }
    }
}
