/*
 * Builds a landscape monthly attendance report as a PDF in memory from a DataTable and returns the
 * PDF bytes. Header, company and branch text come from the first row, and each row then becomes
 * one employee block. A block holds a summary table, a day-number strip and six per-day tables,
 * and a new page starts after every three blocks. Two helpers, AddLine_1 and CreateCell_1, draw
 * the rules and padded cells. The file also has a zero-padding helper and a routine that refills
 * the temp_empid table, with separate statements for MS Access and other databases.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Zaltezo._7
{
    public partial class Mail_Config : Form
    {



        /// <summary>
        /// Expects dt to have at least one row, because reading row 0 for the header throws on an
        /// empty table. intMonth must be 1–12 for DateTime.DaysInMonth. The result is the complete
        /// PDF file as a byte array.
        /// </summary>
        private static byte[] GenerateMonthlyPerformanceReport_1(DataTable dt, int intYear, int intMonth)
        {
            // The document is written into this stream, and its bytes are copied out with ToArray
            // before the using block disposes it.
            using (MemoryStream ms = new MemoryStream())
            {
                // A4 rotated to landscape gives room for a label column plus up to 31 day columns,
                // with a 20-point margin on every side.
                Document doc = new Document(PageSize.A4.Rotate(), 20f, 20f, 20f, 20f);
                PdfWriter writer = PdfWriter.GetInstance(doc, ms);

                // The page event is attached before doc.Open so the handler is in place from the
                // first page.
                writer.PageEvent = new MonthlyFooter();

                doc.Open();

                // The 7-point font is used only for the per-day cells, so times and codes fit the
                // narrow day columns. Labels use the 10-point font.
                iTextSharp.text.Font hFont = FontFactory.GetFont("Arial", 7, iTextSharp.text.Font.NORMAL);
                iTextSharp.text.Font smallFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.NORMAL);
                iTextSharp.text.Font boldFont = FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font titleFont =
                FontFactory.GetFont("Arial", 16, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font companyFont =
                FontFactory.GetFont("Arial", 11, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Blue);

                // ================= HEADER =================

                PdfPTable header = new PdfPTable(3);
                header.WidthPercentage = 100;
                // The widths are relative, so 33/34/33 splits the full page width into three
                // nearly equal parts.
                header.SetWidths(new float[] { 33, 34, 33 });

                // The report-level header fields are read from row 0 only. The print date comes
                // from the local clock in day/month/year form, not from intYear/intMonth.
                header.AddCell(CreateCell_1(dt.Rows[0]["temp3"].ToString().Trim(), smallFont, PdfPCell.ALIGN_LEFT));
                header.AddCell(CreateCell_1("Monthly Performance Report", titleFont, PdfPCell.ALIGN_CENTER));
                header.AddCell(CreateCell_1("Print Date : " + DateTime.Now.ToString("dd/MM/yyyy"), smallFont, PdfPCell.ALIGN_RIGHT));

                doc.Add(header);

                AddLine_1(doc);

                // ================= COMPANY =================

                PdfPTable comp = new PdfPTable(1);
                comp.WidthPercentage = 100;

                // Company and branch are also taken from row 0 and are shown once, on the first
                // page only.
                comp.AddCell(CreateCell_1(
                "Company Name : " +
                dt.Rows[0]["temp1"].ToString().Trim(),
                companyFont,
                PdfPCell.ALIGN_LEFT));

                comp.AddCell(CreateCell_1(
                "Branch : " +
                dt.Rows[0]["temp2"].ToString().Trim(),
                companyFont,
                PdfPCell.ALIGN_LEFT));

                doc.Add(comp);

                AddLine_1(doc);

                // ================= MAIN =================

                int count = 0;

                // Each DataTable row produces one complete employee block, from the department
                // line through the shift row.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // count holds the number of blocks already on the current page. With five
                    // rows, rows 0–2 share page 1 under the report header, and rows 3–4 start page
                    // 2.
                    if (count == 3)
                    {
                        doc.NewPage();
                        count = 0;
                    }

                    // ---------------- HEADER ----------------

                    PdfPTable h1 = new PdfPTable(2);
                    h1.WidthPercentage = 100;
                    h1.SetWidths(new float[] { 50, 50 });

                    // Department and designation are printed for every block, even when
                    // consecutive rows repeat them.
                    h1.AddCell(CreateCell_1(
                    "Department : " +
                    dt.Rows[i]["Dept_names"].ToString().Trim(),
                    boldFont,
                    PdfPCell.ALIGN_LEFT));

                    h1.AddCell(CreateCell_1(
                    "Desig : " +
                    dt.Rows[i]["Desig_names"].ToString().Trim(),
                    boldFont,
                    PdfPCell.ALIGN_LEFT));

                    doc.Add(h1);

                    AddLine_1(doc);

                    // ---------------- ATTENDANCE SUMMARY ----------------

                    PdfPTable att =
                    new PdfPTable(11);

                    att.WidthPercentage = 100;

                    // These eleven relative widths match the eleven heading cells below, and the
                    // Name column is the widest at 20.
                    att.SetWidths(
                    new float[]
                    {
                6,20,6,6,6,7,7,10,10,6,6
                    });

                    // HEADER

                    att.AddCell(CreateCell_1("EmpCode", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("Name", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("Present", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("HL", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("WO", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("Absent", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("Leave", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("PaidDays", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("LateHrs.", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("WorkHrs", smallFont, PdfPCell.ALIGN_CENTER));
                    att.AddCell(CreateCell_1("OvTim", smallFont, PdfPCell.ALIGN_CENTER));

                    // DATA

                    att.AddCell(CreateCell_1(dt.Rows[i]["Cardno"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    // Unlike the per-day rows further down, the summary columns are read without a
                    // Contains check, so each named column must exist in dt. A DBNull value prints
                    // as an empty cell.
                    att.AddCell(CreateCell_1(dt.Rows[i]["Empname"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_LEFT));

                    att.AddCell(CreateCell_1(dt.Rows[i]["TPresent"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    att.AddCell(CreateCell_1(dt.Rows[i]["THL"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    att.AddCell(CreateCell_1(dt.Rows[i]["TWo"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    att.AddCell(CreateCell_1(dt.Rows[i]["TAbsent"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    att.AddCell(CreateCell_1(dt.Rows[i]["TLave"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    att.AddCell(CreateCell_1(dt.Rows[i]["Paiddays"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    att.AddCell(CreateCell_1(dt.Rows[i]["TLateHrs"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    // BreakHrs1 supplies the value shown under the OvTim heading.
                    att.AddCell(CreateCell_1(dt.Rows[i]["TWorkHrs"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    // OT

                    att.AddCell(CreateCell_1(dt.Rows[i]["BreakHrs1"].ToString().Trim(),
                    smallFont, PdfPCell.ALIGN_CENTER));

                    doc.Add(att);

                    // ---------------- DATE HEADER ----------------

                    int days =
                    DateTime.DaysInMonth(intYear, intMonth);

                    // First column width + date columns width

                    float[] widths =
                    new float[days + 1];

                    // The label column gets weight 6 and each day gets weight 2. For a 31-day
                    // month the total is 68, so the label column takes about 8.8% of the width and
                    // each day about 2.9%.
                    widths[0] = 6f;

                    for (int d = 1; d <= days; d++)
                    {
                        widths[d] = 2.0f;
                    }

                    // All seven per-day tables in a block share the same widths array, so each
                    // day's column lines up vertically from the date strip down to Shift.
                    PdfPTable dates =
                    new PdfPTable(days + 1);

                    dates.WidthPercentage = 100;

                    dates.SetWidths(widths);

                    // An empty corner cell sits above the row labels ("Arrived Time", "Status" and
                    // so on).
                    dates.AddCell(CreateCell_1("",
                    smallFont, PdfPCell.ALIGN_CENTER));

                    for (int d = 1; d <= days; d++)
                    {
                        // Single-digit days are zero-padded so every heading has two characters:
                        // day 5 prints "05" and day 12 prints "12".
                        if (d > 9)
                        {
                            dates.AddCell(
                            CreateCell_1(d.ToString(),
                            smallFont,
                            PdfPCell.ALIGN_CENTER));
                        }
                        else
                        {
                            dates.AddCell(
                            CreateCell_1("0" + d,
                            smallFont,
                            PdfPCell.ALIGN_CENTER));
                        }
                    }

                    doc.Add(dates);

                    // ================= ARRIVED TIME =================

                    PdfPTable arr =
                    new PdfPTable(days + 1);

                    arr.WidthPercentage = 100;
                    arr.SetWidths(widths);

                    arr.AddCell(CreateCell_1(
                    "Arrived Time",
                    smallFont,
                    PdfPCell.ALIGN_LEFT));

                    // The column name is the prefix plus the unpadded day number, so day 5 reads
                    // "ArrTime5". A missing column or DBNull gives an empty cell. Either way the
                    // table still receives exactly days+1 cells, which iTextSharp needs because it
                    // does not render an incomplete table row.
                    for (int d = 1; d <= days; d++)
                    {
                        string cName =
                        "ArrTime" + d;

                        string value = "";

                        if (dt.Columns.Contains(cName) &&
                        dt.Rows[i][cName] != DBNull.Value)
                        {
                            value =
                            dt.Rows[i][cName]
                            .ToString()
                            .Trim();
                        }

                        // Per-day values use the 7-point font to fit the narrow day columns.
                        arr.AddCell(CreateCell_1(
                        value,
                        hFont,
                        PdfPCell.ALIGN_CENTER));
                    }

                    doc.Add(arr);

                    // ================= DEPT TIME =================

                    PdfPTable dept =
                    new PdfPTable(days + 1);

                    dept.WidthPercentage = 100;
                    dept.SetWidths(widths);

                    dept.AddCell(CreateCell_1(
                    "Dept. Time",
                    smallFont,
                    PdfPCell.ALIGN_LEFT));

                    // Same fill pattern as the arrival row, reading columns DeptTime1 to
                    // DeptTimeN. Missing or null days stay blank.
                    for (int d = 1; d <= days; d++)
                    {
                        string cName =
                        "DeptTime" + d;

                        string value = "";

                        if (dt.Columns.Contains(cName) &&
                        dt.Rows[i][cName] != DBNull.Value)
                        {
                            value =
                            dt.Rows[i][cName]
                            .ToString()
                            .Trim();
                        }

                        dept.AddCell(CreateCell_1(
                        value,
                        hFont,
                        PdfPCell.ALIGN_CENTER));
                    }

                    doc.Add(dept);

                    // ================= WORKING HRS =================

                    PdfPTable work =
                    new PdfPTable(days + 1);

                    work.WidthPercentage = 100;
                    work.SetWidths(widths);

                    work.AddCell(CreateCell_1(
                    "Working Hrs.",
                    smallFont,
                    PdfPCell.ALIGN_LEFT));

                    // Same fill pattern, reading columns WorkingHrs1 to WorkingHrsN.
                    for (int d = 1; d <= days; d++)
                    {
                        string cName =
                        "WorkingHrs" + d;

                        string value = "";

                        if (dt.Columns.Contains(cName) &&
                        dt.Rows[i][cName] != DBNull.Value)
                        {
                            value =
                            dt.Rows[i][cName]
                            .ToString()
                            .Trim();
                        }

                        work.AddCell(CreateCell_1(
                        value,
                        hFont,
                        PdfPCell.ALIGN_CENTER));
                    }

                    doc.Add(work);

                    // ================= OT =================

                    PdfPTable ot =
                    new PdfPTable(days + 1);

                    ot.WidthPercentage = 100;
                    ot.SetWidths(widths);

                    ot.AddCell(CreateCell_1(
                    "O.Times Hrs.",
                    smallFont,
                    PdfPCell.ALIGN_LEFT));

                    // Same fill pattern, reading columns OTHrs1 to OTHrsN.
                    for (int d = 1; d <= days; d++)
                    {
                        string cName =
                        "OTHrs" + d;

                        string value = "";

                        if (dt.Columns.Contains(cName) &&
                        dt.Rows[i][cName] != DBNull.Value)
                        {
                            value =
                            dt.Rows[i][cName]
                            .ToString()
                            .Trim();
                        }

                        ot.AddCell(CreateCell_1(
                        value,
                        hFont,
                        PdfPCell.ALIGN_CENTER));
                    }

                    doc.Add(ot);

                    // ================= STATUS =================

                    PdfPTable ps =
                    new PdfPTable(days + 1);

                    ps.WidthPercentage = 100;
                    ps.SetWidths(widths);

                    ps.AddCell(CreateCell_1(
                    "Status",
                    smallFont,
                    PdfPCell.ALIGN_LEFT));

                    // Same fill pattern, reading columns Status1 to StatusN.
                    for (int d = 1; d <= days; d++)
                    {
                        string cName =
                        "Status" + d;

                        string value = "";

                        if (dt.Columns.Contains(cName) &&
                        dt.Rows[i][cName] != DBNull.Value)
                        {
                            value =
                            dt.Rows[i][cName]
                            .ToString()
                            .Trim();
                        }

                        ps.AddCell(CreateCell_1(
                        value,
                        hFont,
                        PdfPCell.ALIGN_CENTER));
                    }

                    doc.Add(ps);

                    // ================= SHIFT =================

                    PdfPTable sh =
                    new PdfPTable(days + 1);

                    sh.WidthPercentage = 100;
                    sh.SetWidths(widths);

                    sh.AddCell(CreateCell_1(
                    "Shift",
                    smallFont,
                    PdfPCell.ALIGN_LEFT));

                    // Same fill pattern, reading columns Shift1 to ShiftN. This is the last table
                    // of the block.
                    for (int d = 1; d <= days; d++)
                    {
                        string cName =
                        "Shift" + d;

                        string value = "";

                        if (dt.Columns.Contains(cName) &&
                        dt.Rows[i][cName] != DBNull.Value)
                        {
                            value =
                            dt.Rows[i][cName]
                            .ToString()
                            .Trim();
                        }

                        sh.AddCell(CreateCell_1(
                        value,
                        hFont,
                        PdfPCell.ALIGN_CENTER));
                    }

                    doc.Add(sh);

                    // The count goes up only after the whole block has been added, so the
                    // page-break test at the top of the loop sees the number of finished blocks.
                    count++;
                }

                // Closing the document writes the final PDF structure into the stream. ToArray
                // must come after this call, or the bytes would form an incomplete PDF.
                doc.Close();

                return ms.ToArray();
            }
        }

        /// <summary>
        /// Draws a full-width horizontal rule using a one-cell table whose empty cell shows only
        /// its bottom border.
        /// </summary>
        private static void AddLine_1(Document doc)
        {
            PdfPTable line = new PdfPTable(1);
            line.WidthPercentage = 100;

            PdfPCell c = new PdfPCell(new Phrase(""));
            c.Border = PdfPCell.BOTTOM_BORDER;

            line.AddCell(c);
            doc.Add(line);
        }

        /// <summary>
        /// Wraps the text in a phrase with the given font and sets its alignment, using
        /// iTextSharp's element alignment constants. Padding is 3 points on every side, and the
        /// borders keep their defaults, which gives the grid look of the report tables.
        /// </summary>
        private static PdfPCell CreateCell_1(string text, iTextSharp.text.Font font, int align)
        {
            PdfPCell c = new PdfPCell(new Phrase(text, font));
            c.HorizontalAlignment = align;
            c.Padding = 3;
            return c;
        }


        /// <summary>
        /// Left-pads sVal with zeros up to maxlength. For example, "42" with 5 gives "00042". If
        /// sVal is already maxlength or longer, the loop runs zero times and the trimmed value
        /// comes back unchanged.
        /// </summary>
        private static string sReplicate1_1(string sVal, int maxlength)
        {
            int i = 0;
            string Myvalue = "";
            string sFinal = "";

            // The length is measured before trimming, so surrounding spaces use up padding: " 42"
            // with 5 adds two zeros and returns "0042".
            i = maxlength - sVal.ToString().Length;

            for (int j = 0; j < i; j++)
            {
                Myvalue = Myvalue + "0";
            }

            sFinal = Myvalue + sVal.ToString().Trim();

            return sFinal;
        }


        /// <summary>
        /// Rebuilds temp_empid as the list of active employees whose ReginDate is shorter than 8
        /// characters. For an "emp" user, it then adds that user's own id.
        /// </summary>
        private static void get_filter_1()
        {
            try
            {
                // Access empties the table with DELETE, while the other database type uses
                // TRUNCATE. Both then insert the same active-employee selection.
                if (Database.dbtype == "MS ACCESS")
                {
                    string insertst;
                    AccessDataBase.InsertData("Delete From Temp_EmpId");
                    insertst = " INSERT INTO temp_empid (empid) Select  empid from mst_employee where active=1  and len(ReginDate)<8 and Active=1 ";
                    AccessDataBase.InsertData(insertst);
                }
                else
                {
                    // Any exception from either branch is caught and discarded, and execution
                    // continues to the employee-user step below.
                    Database.ExecuteText(Database.constr, "truncate table temp_empid");
                    Database.ExecuteText(Database.constr, " INSERT INTO temp_empid (empid) Select  empid from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1 ");
                }

            }
            catch (Exception) { }

            // This step runs whether or not the refill above succeeded.
            if (Database.utype.ToString() == "emp")
            {
                string InsertEmp = Database.empid.ToString() + "|";

                if (Database.dbtype == "MS ACCESS")
                {
                    string insertst;
                    // In Access the current user's id is inserted directly, with the id text
                    // placed into the SQL statement.
                    insertst = "Insert Into [Temp_EmpId] (EmpID) Values (" + Database.empid.ToString() + ")";
                    AccessDataBase.InsertData(insertst);
                }
                else
                {
                    // For other databases the id is passed to InsertEmpId with a trailing "|"
                    // appended.
                    TelreVo.BusinessObject.InsertEmpId(InsertEmp);
                }
            }
        }

    }
}
