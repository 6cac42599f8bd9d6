/*
 * Edits one stored mail-sending setup (host, port, address, password, start date and time, and
 * daily, monthly and active flags). The same form can also build a daily attendance PDF and pass
 * it to sendmail. On load it checks the user's rights, applies language captions, fills the fields
 * from the first row of MailConfig_TableName and fills the shift picker. Saving clears that table
 * and inserts one row. When Daily is ticked, the report button runs setshift to put a shift filter
 * into Database.qrya and stores the picked day in Database.rptfrdt and rpttodt;
 * lnkGeneratePDF_Click then reads those static values to query, lay out and mail the report. Each
 * data step picks its backend by comparing Database.dbtype with "MS ACCESS".
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Security.Cryptography;

namespace Zaltezo._7 
{
    public partial class Mail_Config : System.Windows.Forms.Form
    {
        public static TimerCallback _timerCallback;
        public static System.Threading.Timer _timer;

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtport;
        private System.Windows.Forms.TextBox txtemailadd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtpwd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.MaskedTextBox txtStartTimee;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker txtdate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.CheckBox chkMonth;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox chkDaily;
        private PresentationControls.CheckBoxComboBox CheckBoxList1;
        private System.Windows.Forms.Label lblmsg;
        private System.ComponentModel.IContainer components = null;
        
        public Mail_Config()
        {
            InitializeComponent();
            // With KeyPreview on, the form gets KeyDown before the focused control does, so Escape
            // closes the form from any field.
            KeyPreview = true;
            this.KeyDown += Mail_Config_KeyDown;
        }

        private void Mail_Config_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Closes the form unless the user's "per" list holds this screen's code, 53. Entries are
        /// read as each comma is reached and the last one after the loop: "12,53," and "12,53"
        /// both grant access.
        /// </summary>
        private void CheckRights()
        {
            DataTable gettb = new DataTable();
            // Any dbtype other than exactly "MS ACCESS" takes the second branch and queries
            // through Database.constr.
            if (Database.dbtype == "MS ACCESS")
            {
                gettb = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }
            else
            {

                gettb = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }

            // If no user row comes back, no rights check happens and the form stays open.
            if (gettb.Rows.Count > 0)
            {
                string dbper = "";
                int thisformval = 53;
                bool gprt = false;
                string getrightstring = gettb.Rows[0]["per"].ToString();
                for (int r = 0; r < getrightstring.Length; r++)
                {
                    object thischar = getrightstring[r];
                    if (thischar.ToString() == ",")
                    {
                        // Convert.ToInt32 needs digits here, so an empty entry, as between two
                        // adjacent commas, throws instead of being skipped.
                        if (thisformval == Convert.ToInt32(dbper))
                        {
                            gprt = true;
                        }
                        dbper = "";
                    }
                    else
                    {
                        // Trimming each single character turns spaces into empty strings, so "12,
                        // 53" still builds "53" for the second entry.
                        dbper = dbper + thischar.ToString().Trim();
                    }
                }
                // The length test lets a trailing comma leave dbper empty without it being
                // converted.
                if (dbper.Length > 0 && thisformval == Convert.ToInt32(dbper))
                {
                    gprt = true;
                }
                if (gprt == true)
                {
                }
                else
                {
                    // Close returns to Mail_Config_Load, which still runs its remaining steps
                    // after CheckRights.
                    this.Close();
                }
            }
        }
        private void SetLanguage()
        {
            try
            {
                string curlang;
                curlang = Database.language.ToString().Trim();
                // The file is resolved next to the entry assembly, as Language\<language>.xml, so
                // the captions follow Database.language.
                string path = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "Language\\" + curlang + ".xml");
                XmlTextReader xmlreader = new XmlTextReader(path);
                DataSet x = new DataSet();
                x.ReadXml(xmlreader);
                xmlreader.Close();
                // This checks only that the XML gave at least one table. A missing "Sms_Config"
                // table or column throws, and the empty catch keeps the designer captions.
                if (x.Tables.Count != 0)
                {
                    btn_Save.Text = x.Tables["Sms_Config"].Rows[0]["btn_Save"].ToString();
                    btnClose.Text = x.Tables["Sms_Config"].Rows[0]["btnClose"].ToString();
                }
            }
            catch (Exception ex)
            {

            }
        }
        private void Mail_Config_Load(object sender, EventArgs e)
        {
            this.Top = 150;
            // The rights check runs before any configuration or shift data is read.
            CheckRights();
            SetLanguage();
            // With no user id set, the stored configuration is not loaded and the fields keep
            // their designer defaults.
            if (Database.uid == null)
            {
            }
            else
            {
                DataTable gettb = new DataTable();
                if (Database.dbtype == "MS ACCESS")
                {
                    gettb = AccessDataBase.GetDataTable("Select * from  MailConfig_TableName");
                }
                else
                {
                    gettb = Database.ExecuteTextDataTable(Database.constr, "Select * from  MailConfig_TableName");
                }
                // Only the first row is read. btn_Save_Click deletes all rows before inserting, so
                // the table normally holds at most one row.
                if (gettb != null && gettb.Rows.Count > 0)
                {
                    comboBox1.Text = gettb.Rows[0]["SmtpName"].ToString().Trim();
                    txtport.Text = gettb.Rows[0]["PortNo"].ToString().Trim();
                    txtemailadd.Text = gettb.Rows[0]["EmailAddress"].ToString().Trim();
                    txtpwd.Text = gettb.Rows[0]["EamilPassword"].ToString().Trim();
                    // The stored text is assigned to the picker, which parses it as a date.
                    txtdate.Text = gettb.Rows[0]["StartDate"].ToString().Trim();
                    txtStartTimee.Text = gettb.Rows[0]["StartTime"].ToString().Trim();
                    // The flags are saved as the text "True" or "False", because string.Format
                    // renders a bool that way. Any other stored text reads as unchecked.
                    chkDaily.Checked = (gettb.Rows[0]["DailyCheck"].ToString().Trim() == "True" ? true : false);
                    chkMonth.Checked = (gettb.Rows[0]["MonthlyCheck"].ToString().Trim() == "True" ? true : false);
                    chkActive.Checked = (gettb.Rows[0]["IsActive"].ToString().Trim() == "True" ? true : false);
                    string cmbstatus = "";
                    cmbstatus = gettb.Rows[0]["IsActive"].ToString().Trim();
                }
            }

            // The Access branch adds "OFF" itself and then lists the shift codes by ShiftId. The
            // other branch gets the OFF row from the union, and the final ORDER BY sorts the whole
            // result by the ShiftCode column. There the OFF row carries 'WEEK OFF', so it sorts
            // where that text falls alphabetically.
            DataTable in_dt = null;
            if (Database.dbtype == "MS ACCESS")
            {
                in_dt = AccessDataBase.GetDataTable("  SELECT  ShiftCode as id  FROM [Mst_Shift]  Order by ShiftId ");
                CheckBoxList1.Items.Add("OFF");
            }
            else
            {
                in_dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select 'OFF' as id, 'WEEK OFF' as ShiftCode union all select ShiftCode as id,ShiftCode  from  mst_shift  order by ShiftCode ");
            }
            // Each "id" value becomes one checkable item. setshift later reads the checked ones
            // back from CheckBoxList1.Text.
            for (int i = 0; i <= in_dt.Rows.Count - 1; i++)
            {
                CheckBoxList1.Items.Add(in_dt.Rows[i]["id"].ToString());
            }

            ApplyTheme.ApplyCardStyleReports(button4);
            ApplyTheme.ApplyCardStyleReports(btn_Save);
            ApplyTheme.ApplyCardStyleReportsOrange(btnClose);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal: O'Neil
        /// becomes O''Neil. A null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the email and password are required. Host, port, date and time may be saved
                // empty.
                if (txtemailadd.Text.Trim() == "")
                {
                    MessageBox.Show("Message : Required Email!");
                    return;
                }
                if (txtpwd.Text.Trim() == "")
                {
                    MessageBox.Show("Message : Required Password!");
                    return;
                }

                // The three check boxes go in as bools, which format as True or False text;
                // Mail_Config_Load compares against that text. Every text field passes through
                // SqlText before it is placed between quotes.
                string insstr = string.Format(" INSERT INTO MailConfig_TableName (SmtpName, PortNo, EmailAddress, EamilPassword, StartDate, StartTime, DailyCheck, MonthlyCheck, IsActive) " +
                " VALUES ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}') ",
                SqlText(comboBox1.Text.ToString().Trim()), SqlText(txtport.Text.ToString().Trim()), SqlText(txtemailadd.Text.ToString().Trim()), SqlText(txtpwd.Text.ToString().Trim()), SqlText(txtdate.Text.ToString().Trim()), SqlText(txtStartTimee.Text.ToString().Trim()), chkDaily.Checked, chkMonth.Checked, chkActive.Checked);

                if (Database.dbtype == "MS ACCESS")
                {
                    try
                    {
                        // All existing rows are deleted before the insert so that one row remains.
                        // If the insert then throws, the table is left empty and only the error
                        // message is shown.
                        DataTable del1 = AccessDataBase.GetDataTable("DELETE FROM MailConfig_TableName");
                        AccessDataBase.InsertData(insstr);
                        MessageBox.Show("Data Upload Complete");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: " + ex.Message.ToString());
                    }
                }
                else
                {
                    try
                    {
                        // On this backend both the delete and the insert run on
                        // Database._WF_APPLICATION.
                        DataTable del1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "DELETE FROM MailConfig_TableName");
                        Database.ExecuteText(Database._WF_APPLICATION, insstr);
                        MessageBox.Show("Data Upload Complete");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: " + ex.Message.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message.ToString());
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            // Clears the shared form name and then closes. Database.index is reset after Close
            // returns.
            Database.formname = "";
            this.Close();
            Database.index = 0;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only these two host names fill in a port. Any other host text leaves the port box as
            // it was.
            if (comboBox1.Text == "smtp.gmail.com")
            {
                txtport.Text = "25";
            }
            if (comboBox1.Text == "smtp.mail.yahoo.com")
            {
                txtport.Text = "587";
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {
            // DoEvents lets the label repaint before the long report work blocks the UI thread.
            lblmsg.Text = "please wait....";
            Application.DoEvents();
            WaitForm WF = new WaitForm();
            WF.Show();
            try
            {
                // If both boxes are ticked, the daily PDF runs first and the monthly routine runs
                // next, one after the other.
                if (chkDaily.Checked)
                {
                    // setshift must run before lnkGeneratePDF_Click, because the report query
                    // appends the Database.qrya filter that setshift builds.
                    setshift();
                    GlobalVariable.ReportName = "Dailyperfomence";
                    DateTime date = txtdate.Value;
                    DateTime date1 = txtdate.Value;
                    // From and to are the same day, in yyyy-MM-dd form. lnkGeneratePDF_Click
                    // parses rptfrdt back with DateTime.Parse for its filter and page heading.
                    Database.rptfrdt = date.ToString("yyyy-MM-dd");
                    Database.rpttodt = date.ToString("yyyy-MM-dd");
                    lnkGeneratePDF_Click(null, null);
                    WF.Hide();
                }
                if (chkMonth.Checked)
                {
                    optperfomence_Click(null, null);
                    WF.Hide();
                }

            }
            catch (Exception ex)
            {

                WF.Hide();
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            WF.Hide();
        }
        /// <summary>
        /// Turns the checked shift items into an SQL IN filter kept in Database.qrya. For example,
        /// "GEN,NGT" gives " and ta.shift in( 'GEN','NGT') ". If no piece qualifies, the filter is
        /// empty and the report is not limited by shift.
        /// </summary>
        private void setshift()
        {
            string[] st = null;

            st = CheckBoxList1.Text.Split(new char[] { ',' });
            Database.qrya = "";
            for (int i = 0; i <= st.Length - 1; i++)
            {
                // The length is measured before trimming, so only pieces longer than two
                // characters are kept. For example, "A" and " B" are both dropped, while "OFF" is
                // kept.
                if (st[i].ToString().Length > 2)
                {
                    Database.qrya = Database.qrya + "'" + SqlText(Convert.ToString(st[i]).Trim()) + "',";
                }
            }
            // Any kept piece adds at least four characters, such as 'ABC',, so this test really
            // means that at least one shift was kept.
            if (Database.qrya.Length > 2)
            {

                // Removes the trailing comma left after the last quoted code.
                Database.qrya = Database.qrya.Remove(Database.qrya.Length - 1);
                Database.qrya = " and ta.shift in( " + Database.qrya + ") ";
            }
            else
            {
                Database.qrya = "";
            }
        }

        private void lnkGeneratePDF_Click(object sender, EventArgs e)
        {
            byte[] pdf = null;
            string Emailid;
            // get_filter runs before the query is built. The query below joins Temp_EmpId and
            // appends Database.qrya, both filled outside this method.
            get_filter();

            try
            {
                DataTable get_data = new DataTable();
                if (Database.dbtype == "MS ACCESS")
                {
                    // Durations are split into whole sixties and a remainder, each padded to two
                    // digits. For example, 485 gives "08" and "05", shown as 08:05.
                    string query = " SELECT  me.EmpCode AS PayCode, me.CardNo, me.EmpName AS [EmployeeName],Ta.SHIFTATTENDED AS Shift," +
                      "Format (Ta.SHIFTSTARTTIME,'hh:mm')AS   [ShiftStartTime]," +
                      "Format (Ta.IN1,'hh:mm') AS   [InTime], Ta.out_temp AS [LunchOut], Ta.in_temp AS [LunchIn], Format (Ta.OUT2,'hh:mm')AS   [OutTime], " +
                      "IIf(len( Format(Int([Ta.HOURSWORKED]/60),'00') & ':' & Format(([Ta.HOURSWORKED]Mod 60),'00') ) >1,Format(Int([Ta.HOURSWORKED]/60),'00') & ':' &" +
                      "Format(([Ta.HOURSWORKED]Mod 60),'00'),'00:00') AS   [HoursWorks], " +
                      "Ta.STATUS AS Status, " +
                      "IIf(len( Format(Int([Ta.EARLYARRIVAL]/60),'00') & ':' & Format(([Ta.EARLYARRIVAL]Mod 60),'00') ) >1,Format(Int([Ta.EARLYARRIVAL]/60),'00') & ':' & " +
                      "Format(([Ta.EARLYARRIVAL]Mod 60),'00') ,'00:00') AS   [EarlyArrival], " +
                      "IIf(len( Format(Int([Ta.LATEARRIVAL]/60),'00') & ':' & Format(([Ta.LATEARRIVAL]Mod 60),'00') ) >1,Format(Int([Ta.LATEARRIVAL]/60),'00') & ':' &" +
                      "Format(([Ta.LATEARRIVAL]Mod 60),'00') ,'00:00')  AS   [LateArrival] , " +
                      "IIf(len( Format(Int([Ta.EARLYDEPARTURE]/60),'00') & ':' & Format(([Ta.EARLYDEPARTURE]Mod 60),'00') ) >1,Format(Int([Ta.EARLYDEPARTURE]/60),'00') & ':' &" +
                      "Format(([Ta.EARLYDEPARTURE]Mod 60),'00') ,'00:00')  AS   [EarlyDeparture]," +
                      "Format (Ta.EXCLUNCHHOURS,'hh:mm') AS [ExcessLuncHour]," +
                      "IIf(len( Format(Int([Ta.OTDURATION]/60),'00') & ':' & Format(([Ta.OTDURATION]Mod 60),'00') ) >1,Format(Int([Ta.OTDURATION]/60),'00') & ':' & " +
                      "Format(([Ta.OTDURATION]Mod 60),'00') ,'00:00')  AS   [OTDuration], Ta.OTAMOUNT AS [OTAmount], " +
                      "Format(Int([Ta.OSDURATION]/60),'00') & ':' & Format(([Ta.OSDURATION]Mod 60),'00') as   [OverStay]," +
                      "me.Desig_names AS Manual, me.Dept_Names  as Department,Format (DateOffice,'mm/dd/yyyy')as [PerformanceDate],Ta.LEAVECODE as Leave ,";
                    // Several aliases carry other data: AccessLunch holds the print date,
                    // BreakTime the company name, TIMELOSS a date, and LUNCHEARLYDEPARTURE the
                    // branch name. The PDF below reads BreakTime and LUNCHEARLYDEPARTURE as
                    // company and branch, so renaming these aliases breaks those header lines.
                    query += " '" + Database.NepaltodayPrintDate + "'    AS   [AccessLunch],";
                    query += " (Select  CompanyName from Mst_Company Where CompanyId=me.CompanyId) as BreakTime, ";
                    query += " '" + Database.Nepaldate + "' As TIMELOSS,(Select  Branch_Name  from Mst_Branch Where BranchId=me.BranchId)as LUNCHEARLYDEPARTURE, ";
                    query += "  Ta.LUNCHLATEARRIVAL,Ta.EARLYARRIVAL,Ta.EARLYDEPARTURE,Ta.LATEARRIVAL,Ta.SHIFTENDTIME ,Ta.Remark,Ta.LEAVEVALUE,Ta.PRESENTVALUE,Ta.ABSENTVALUE,Ta.HOLIDAY_VALUE,Ta.WO_VALUE,Ta.OTDURATION,Ta.HOURSWORKED";
                    // Rows are limited to employees listed in Temp_EmpId and to the single report
                    // day, compared as MM/dd/yyyy. The shift filter from setshift is then
                    // appended.
                    query += " FROM Tran_Attendance AS Ta ,Mst_Employee AS me ,Temp_EmpId e where  me.EmpId = Ta.EmpId " +
                      " and  Ta.EmpId = e.EmpId " +
                      " and  Format (ta.dateoffice,'MM/dd/yyyy') = Format ('" + Database.rptfrdt + "','MM/dd/yyyy')  " + Database.qrya + "";

                    get_data = AccessDataBase.GetDataTable(query);
                }
                else
                {
                    // Style 108 gives hh:mm:ss, so VARCHAR(5) keeps hh:mm. OutTime uses VARCHAR(7)
                    // and keeps two more characters, which the row loop cuts back to five. The day
                    // is matched through style 112 against rptfrdt reformatted as yyyyMMdd.
                    get_data = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT me.EmpCode AS PayCode, me.CardNo, me.EmpName AS [EmployeeName]," +
                   "Ta.SHIFTATTENDED AS Shift,Right(CONVERT(VARCHAR(5),Ta.SHIFTSTARTTIME,108),7)  AS [ShiftStartTime], " +
                   "Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS [InTime], " +
                   " Ta.out_temp AS [LunchOut], Ta.in_temp AS [LunchIn] ," +
                   "Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS [OutTime]," +
                   "dbo.convertTime(Ta.HOURSWORKED) AS [HoursWorks], Ta.STATUS AS Status," +
                   "dbo.convertTime(Ta.EARLYARRIVAL) AS [EarlyArrival]," +
                   "dbo.convertTime(Ta.LATEARRIVAL) AS [LateArrival]," +
                   "dbo.convertTime(Ta.EARLYDEPARTURE) AS [EarlyDeparture]," +
                   "dbo.convertTime(Ta.EXCLUNCHHOURS) AS [ExcessLuncHour]," +
                   "dbo.convertTime(Ta.OTDURATION) AS [OTDuration], Ta.OTAMOUNT AS [OTAmount], dbo.convertTime(Ta.OSDURATION) AS [OverStay]," +
                   "" +
                   "me.Desig_names AS Manual, me.Dept_Names  as Department, convert(varchar,ta.dateoffice,103) as PerformanceDate,Ta.LEAVECODE as Leave ,Ta.TOTALLOSSHRS," +
                    "'" + Database.NepaltodayPrintDate + "' as AccessLunch," +
                    "(Select  CompanyName from  Dbo.Mst_Company Where CompanyId=me.CompanyId) as BreakTime," +
                    "'" + Database.Nepaldate + "' as timeloss," +
                    "(Select  Branch_Name  from  Dbo.Mst_Branch Where BranchId=me.BranchId) as LUNCHEARLYDEPARTURE, " +
                   "Ta.LUNCHLATEARRIVAL,ta.earlyarrival,ta.earlydeparture,ta.latearrival,ta.ShiftEndTime [ShiftEndTime],ta.Remark,ta.LEAVEVALUE,ta.PRESENTVALUE,ta.ABSENTVALUE,ta.HOLIDAY_VALUE,ta.WO_VALUE,Ta.OTDURATION,ta.HOURSWORKED FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me ,Temp_EmpId e " +
                   "where  me.EmpId = Ta.EmpId" +
                   "   and Ta.EmpId = e.EmpId " +
                   "  and convert(varchar, dateoffice,112)='" + DateTime.Parse(Database.rptfrdt).ToString("yyyyMMdd") + "' " + Database.qrya + "");
                }
                int ii = 1;
                // ii is not advanced, so the label shows 1 out of the total row count while the
                // PDF is built.
                lblmsg.Text = "Wait Getting Report :" + ii + " Out of : " + get_data.Rows.Count.ToString();
                using (MemoryStream ms = new MemoryStream())
                {
                    // The PDF is written into the MemoryStream as a landscape A4 page with
                    // 20-point margins on every side.
                    iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate(), 20f, 20f, 20f, 20f);
                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(doc, ms);
                    doc.Open();
                    /// ✅ Create a table with 3 columns
                    iTextSharp.text.pdf.PdfPTable mainTable = new iTextSharp.text.pdf.PdfPTable(3);
                    mainTable.WidthPercentage = 100;
                    // SetWidths values are relative, so 33/34/33 splits the full width into
                    // roughly equal thirds.
                    mainTable.SetWidths(new float[] { 33, 34, 33 });

                    
                    iTextSharp.text.Font font = iTextSharp.text.FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.NORMAL);
                    iTextSharp.text.Font title = iTextSharp.text.FontFactory.GetFont("Arial", 16, iTextSharp.text.Font.BOLD);

                    // ✅ Left cell with report date
                    iTextSharp.text.pdf.PdfPCell cell1 = new iTextSharp.text.pdf.PdfPCell(
                        new iTextSharp.text.Phrase("Report Date : " + DateTime.Parse(Database.rptfrdt).ToString("dd-MM-yyyy"), font))
                    {
                        Border = 0,
                        HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT
                    };

                    // ✅ Center cell with title
                    iTextSharp.text.pdf.PdfPCell cell2 = new iTextSharp.text.pdf.PdfPCell(
                        new iTextSharp.text.Phrase("Daily Performance Report", title))
                    {
                        Border = 0,
                        HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER
                    };

                    // ✅ Right cell with print date
                    iTextSharp.text.pdf.PdfPCell cell3 = new iTextSharp.text.pdf.PdfPCell(
                        new iTextSharp.text.Phrase("Print Date : " + DateTime.Now.ToString("dd-MM-yyyy"), font))
                    {
                        Border = 0,
                        HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT
                    };                    

                    mainTable.AddCell(cell1);
                    mainTable.AddCell(cell2);
                    mainTable.AddCell(cell3);

                    mainTable.SpacingAfter = 10;
                    doc.Add(mainTable);

                    iTextSharp.text.Font bold = iTextSharp.text.FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.BOLD);
                    iTextSharp.text.pdf.PdfPTable mainTable1 = new iTextSharp.text.pdf.PdfPTable(3);
                    mainTable1.WidthPercentage = 100;
                    mainTable1.SetWidths(new float[] { 33, 34, 33 });

                    // Each total adds up one value column across all rows; for example, 1, 0.5 and
                    // 0 give 1.50. An empty or null value reaches Convert.ToDecimal as "", which
                    // throws, so the outer catch shows the error and no mail is sent.
                    decimal totalpresent = 0;
                    foreach (DataRow row in get_data.Rows)
                    {
                        totalpresent += Convert.ToDecimal(row["PRESENTVALUE"].ToString());
                    }

                    iTextSharp.text.pdf.PdfPCell mcell1 = new iTextSharp.text.pdf.PdfPCell(
                        new iTextSharp.text.Phrase("Total Present : " + totalpresent.ToString("0.00"), bold))
                    {
                        Border = 0,
                        HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT
                    };

                    decimal totalAbsent = 0;
                    foreach (DataRow row in get_data.Rows)
                    {
                        totalAbsent += Convert.ToDecimal(row["ABSENTVALUE"].ToString());
                    }

                    iTextSharp.text.pdf.PdfPCell mcell2 = new iTextSharp.text.pdf.PdfPCell(
                        new iTextSharp.text.Phrase("Total Absent : " + totalAbsent.ToString("0.00"), bold))
                    {
                        Border = 0,
                        HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER
                    };

                    decimal totalLeave = 0;
                    foreach (DataRow row in get_data.Rows)
                    {
                        totalLeave += Convert.ToDecimal(row["LEAVEVALUE"].ToString());
                    }

                    iTextSharp.text.pdf.PdfPCell mcell3 = new iTextSharp.text.pdf.PdfPCell(
                        new iTextSharp.text.Phrase("Total Leave : " + totalLeave.ToString("0.00"), bold))
                    {
                        Border = 0,
                        HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT
                    };

                    mainTable1.AddCell(mcell1);
                    mainTable1.AddCell(mcell2);
                    mainTable1.AddCell(mcell3);

                    // Spacing after totals table
                    mainTable1.SpacingAfter = 10;

                    // Add to document
                    doc.Add(mainTable1);

                    // ✅ Table with 17 columns
                    iTextSharp.text.pdf.PdfPTable table = new iTextSharp.text.pdf.PdfPTable(17);
                    table.WidthPercentage = 100;

                    // 🎯 Set column widths (proportional)
                    float[] widths = new float[] {
                        2f, 4f, 4f, 5f, 6f, 4f, 4f, 4f, 4f,
                        4f, 3f, 4f, 4f, 4f, 3f, 3f, 4f
                    };
                    table.SetWidths(widths);

                    iTextSharp.text.Font Headerfont = iTextSharp.text.FontFactory.GetFont("Arial", 10, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
                    string[] headers = {
                         "Sr.No",
                         "Emp.Code",
                         "CardNo",
                         "Name",
                         "Designation",
                         "Shift",
                         "Start Time",
                         "Arr. Time",
                         "Late Hrs",
                         "Dept Time",
                         "Early Hrs",
                         "WrkHrs",
                         "O.Time",
                         "Status",
                         "In Temp",
                         "Out Temp",
                         "Remark"
                      };

                    // The header cells are added to the same table as the data, so they form its
                    // first row.
                    foreach (string header in headers)
                    {
                        iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(header, Headerfont));
                        cell.BackgroundColor = iTextSharp.text.BaseColor.White;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.Padding = 5;
                        table.AddCell(cell);
                    }

                    iTextSharp.text.pdf.PdfPTable table1 = new iTextSharp.text.pdf.PdfPTable(1);
                    table1.WidthPercentage = 100;
                    table1.SpacingBefore = 5;
                    iTextSharp.text.Font headerf = iTextSharp.text.FontFactory.GetFont("Arial", 11, iTextSharp.text.Font.BOLD);
                    iTextSharp.text.Font bodyf = iTextSharp.text.FontFactory.GetFont("Arial", 11, iTextSharp.text.Font.NORMAL);

                    // ✅ Company, branch and department header
                    string headerText1 = "Company : " + get_data.Rows[0]["BreakTime"].ToString();
                    string headerText2 = "Branch : " + get_data.Rows[0]["LUNCHEARLYDEPARTURE"].ToString();
                    string headerText3 = "Department : " + get_data.Rows[0]["Department"].ToString();

                    iTextSharp.text.pdf.PdfPCell cell_b1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(headerText1, bodyf));
                    cell_b1.Padding = 5;
                    cell_b1.Border = iTextSharp.text.Rectangle.BOX;
                    table1.AddCell(cell_b1);

                    iTextSharp.text.pdf.PdfPCell cell_b2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(headerText2, bodyf));
                    cell_b2.Padding = 5;
                    cell_b2.Border = iTextSharp.text.Rectangle.BOX;
                    table1.AddCell(cell_b2);

                    iTextSharp.text.pdf.PdfPCell cell_b3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(headerText3, bodyf));
                    cell_b3.Padding = 5;
                    cell_b3.Border = iTextSharp.text.Rectangle.BOX;
                    table1.AddCell(cell_b3);
                    doc.Add(table1);

                    iTextSharp.text.Font normal = iTextSharp.text.FontFactory.GetFont("Arial", 9, iTextSharp.text.BaseColor.Black);

                    int k = 1;
                    bool isAlternate = false;

                    foreach (DataRow row in get_data.Rows)
                    {

                        iTextSharp.text.BaseColor backColor = isAlternate ? iTextSharp.text.BaseColor.White : iTextSharp.text.BaseColor.White;

                        AddPdfCell(table, (k++).ToString(), normal, backColor, iTextSharp.text.Element.ALIGN_CENTER);
                        AddPdfCell(table, row["PayCode"].ToString(), normal, backColor);
                        AddPdfCell(table, row["CardNo"].ToString(), normal, backColor);
                        AddPdfCell(table, row["EmployeeName"].ToString(), normal, backColor);
                        AddPdfCell(table, row["Manual"].ToString(), normal, backColor);
                        AddPdfCell(table, row["Shift"].ToString(), normal, backColor);
                        AddPdfCell(table, row["ShiftStartTime"].ToString(), normal, backColor);
                        AddPdfCell(table, row["InTime"].ToString(), normal, backColor);
                        AddPdfCell(table, row["LateArrival"].ToString(), normal, backColor);
                        // Keeps the first five characters, hh:mm, of the longer OutTime text.
                        // Values shorter than five characters are shown blank.
                        string outTime = row["OutTime"].ToString();
                        if (!string.IsNullOrEmpty(outTime) && outTime.Length >= 5)
                            outTime = outTime.Substring(0, 5);
                        else
                            outTime = "";
                        AddPdfCell(table, outTime, normal, backColor);
                        AddPdfCell(table, row["EarlyDeparture"].ToString(), normal, backColor);
                        AddPdfCell(table, row["HoursWorks"].ToString(), normal, backColor);
                        AddPdfCell(table, row["OTDuration"].ToString(), normal, backColor);
                        AddPdfCell(table, row["Status"].ToString(), normal, backColor);
                        AddPdfCell(table, row["LunchIn"].ToString(), normal, backColor);
                        AddPdfCell(table, row["LunchOut"].ToString(), normal, backColor);
                        AddPdfCell(table, row["Remark"].ToString(), normal, backColor);


                        isAlternate = !isAlternate; // toggle row color
                    }


                    doc.Add(table);

                    // ✅ Footer: Page number and approval
                    iTextSharp.text.pdf.PdfPTable footerTable = new iTextSharp.text.pdf.PdfPTable(2);
                    // WriteSelectedRows needs a fixed TotalWidth, here the page width minus the
                    // left and right margins.
                    footerTable.TotalWidth = doc.PageSize.Width - doc.LeftMargin - doc.RightMargin;
                    footerTable.DefaultCell.Border = 0;

                    // Left side - Page number
                    iTextSharp.text.pdf.PdfPCell FcellLeft = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Page No " + writer.PageNumber, iTextSharp.text.FontFactory.GetFont("Arial", 8)));
                    FcellLeft.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                    FcellLeft.Border = 0;
                    footerTable.AddCell(FcellLeft);

                    // Right side - Approved By
                    iTextSharp.text.pdf.PdfPCell FcellRight = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Approved BY : _____________________________", iTextSharp.text.FontFactory.GetFont("Arial", 8)));
                    FcellRight.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    FcellRight.Border = 0;
                    footerTable.AddCell(FcellRight);

                    // The footer is drawn once, through DirectContent, on the page that is current
                    // after the data table. That is the last page, and its number is the one
                    // shown. It is placed 5 points below the bottom margin.
                    footerTable.WriteSelectedRows(0, -1, doc.LeftMargin, doc.BottomMargin - 5, writer.DirectContent);

                    // Closing the document finishes the PDF in the stream. MemoryStream.ToArray
                    // still returns the bytes after the stream is closed.
                    doc.Close();
                    writer.Close();

                    pdf = ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // If no company row matches, Emailid stays empty and sendmail is still called. A found
            // address must be longer than three characters after trimming, or the method stops
            // with a prompt.
            Emailid = string.Empty;
            try
            {
                string comcode = Database.Company_Per.ToString();
                DataTable dtemail = null;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Company_Per is placed into the IN list as it is. TOP 1 by CompanyId picks
                    // the lowest matching company that is not named 'Demo'.
                    dtemail = AccessDataBase.GetDataTable("SELECT TOP 1 EmailId FROM Mst_Company  where companyId in(" + comcode + ") AND CompanyName<>'Demo' Order by [CompanyId]");
                }
                else
                {
                    dtemail = Database.ExecuteTextDataTable(Database.constr, "SELECT TOP 1 EmailId FROM dbo.Mst_Company  where companyId in(" + comcode + ") AND CompanyName<>'Demo' Order by [CompanyId] ");
                }

                if (dtemail != null && dtemail.Rows.Count > 0)
                {
                    if (dtemail.Rows[0]["EmailId"].ToString().Trim().Length > 3)
                    {
                        Emailid = dtemail.Rows[0]["EmailId"].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Enter Company Email ID!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Send PDF via email
            sendmail(Emailid, pdf, "Daily");
        }
        /// <summary>
        /// Adds one data cell with padding 5. Cells are left-aligned unless align is given, as it
        /// is for the serial number.
        /// </summary>
        void AddPdfCell(iTextSharp.text.pdf.PdfPTable table, string text, iTextSharp.text.Font font, iTextSharp.text.BaseColor bg, int align = iTextSharp.text.Element.ALIGN_LEFT)
        {
            iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(text, font));
            cell.BackgroundColor = bg;
            cell.HorizontalAlignment = align;
            cell.Padding = 5;
            table.AddCell(cell);
        }
    }
}
