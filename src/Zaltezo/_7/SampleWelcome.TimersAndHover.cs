/*
 * Event handlers for the dashboard form. Menu items, picture-box tiles and count labels open other
 * forms, and most of them first scan Application.OpenForms by Name so that an open copy is focused
 * instead of duplicated. Many of them also set the shared Database.index to 1, and timer3_Tick
 * waits for that value to be 0 before it docks a FileControl and calls RunAsConsole. On its first
 * tick timer1 starts timer2, and after that it polls the employee and raw punch counts to refresh
 * attendance. timer2 shows the latest punch, read from the Database.enrollid, photodata1, deviceid
 * and punchtime fields, and hides that panel after a tick count taken from mst_company; timer4
 * compares each shift's start time plus a delay with the clock and sends absent SMS messages.
 * Hover handlers swap tile borders and label colours, and most failures inside the timer handlers
 * are caught by empty catches.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.IO;
using Microsoft.Win32;
using SmsSend;

namespace Zaltezo._7
{
    public partial class SampleWelcome : Form
    {
        /// <summary>
        /// Opens the user manager as a modal dialog unless a form named UserManager is already
        /// open, in which case that form gets focus instead. Database.index is set to 1 first, and
        /// timer3_Tick does its one-time setup only while that value is 0.
        /// </summary>
        private void userManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            // The loop doesn't stop at the first match, so every open form with this Name gets
            // Focus. Matching uses the Name property string, not the form's type.
            foreach (Form frm in fc)
            {
                if (frm.Name == "UserManager")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                UserManager f1 = new UserManager();
                // ShowDialog blocks this handler until the dialog closes, and the dashboard can't
                // be used in the meantime.
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Same pattern for ChangePasswordAdmin: Database.index goes to 1, then an open instance is
        /// focused or a new modal one is opened.
        /// </summary>
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "ChangePasswordAdmin")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                ChangePasswordAdmin f1 = new ChangePasswordAdmin();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Focuses an open form named Sms_Config or opens a new Sms_Config dialog, after setting
        /// Database.index to 1.
        /// </summary>
        private void securityPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "Sms_Config")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                Sms_Config f1 = new Sms_Config();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Searches for a form named MailConfig, and if none is found it opens a new Mail_Config
        /// dialog.
        /// </summary>
        private void bAckupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "MailConfig")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                Mail_Config f1 = new Mail_Config();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Sets Database.index to 1 and focuses any open form named NewsMaster.
        /// </summary>
        private void newsMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "NewsMaster")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
            }
        }
       
  

        /// <summary>
        /// Focuses an open Password_Admin form or opens a new one modally, with Database.index set
        /// to 1.
        /// </summary>
        private void helpMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "Password_Admin")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                Password_Admin f1 = new Password_Admin();
                f1.ShowDialog();
            }
        }

        private void panel_ExitPicturebox_MouseEnter(object sender, EventArgs e)
        {
         
        }

        private void panel_ExitPicturebox_MouseLeave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Hover feedback: Fixed3D on enter, with FixedSingle restored on leave. Under Mono a new BorderStyle
        /// recreates the panel's window and its picture box's with it, which raises MouseLeave while the pointer
        /// is still on the picture box; restoring the border then would raise MouseEnter again, without end. So a
        /// leave with the pointer still on the picture box restores nothing.
        /// </summary>
        private void Exit_PictureBox_MouseEnter(object sender, EventArgs e)
        {
            panel_ExitPicturebox.BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Converts the screen-coordinate Control.MousePosition into the tile's client coordinates
        /// and tests that point against ClientRectangle, so the answer reflects where the pointer
        /// is now rather than which event fired. For example, a pointer 5 pixels inside the left
        /// edge maps to x = 5 and counts as on the tile, while x = -1 does not.
        /// </summary>
        private static bool PointerStillOn(Control tile)
        {
            return tile.ClientRectangle.Contains(tile.PointToClient(Control.MousePosition));
        }

        private void Exit_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PointerStillOn(Exit_PictureBox)) return;
            panel_ExitPicturebox.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Each tile below repeats the Exit pair: the enter handler raises its panel's border, and
        /// the leave handler restores it only once PointerStillOn is false for that tile's picture
        /// box.
        /// </summary>
        private void MonthlyReport_PictureBox_MouseEnter(object sender, EventArgs e)
        {
            panel_PictureBoxMonthlyReport.BorderStyle = BorderStyle.Fixed3D;
        }

        private void MonthlyReport_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PointerStillOn(MonthlyReport_PictureBox)) return;
            panel_PictureBoxMonthlyReport.BorderStyle = BorderStyle.FixedSingle;
        }

        private void WeeklyReport_PictureBox_MouseEnter(object sender, EventArgs e)
        {
            panel_PictureBoxWeeklyReport.BorderStyle = BorderStyle.Fixed3D;
        }

        private void WeeklyReport_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PointerStillOn(WeeklyReport_PictureBox)) return;
            panel_PictureBoxWeeklyReport.BorderStyle = BorderStyle.FixedSingle;
        }

        private void DailyReport_PictureBox_MouseEnter(object sender, EventArgs e)
        {
            // The panel changed by this tile's pair is panel_PictureBoxWeekly, while the pointer
            // test in the leave handler uses DailyReport_PictureBox.
            panel_PictureBoxWeekly.BorderStyle = BorderStyle.Fixed3D;
        }

        private void DailyReport_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PointerStillOn(DailyReport_PictureBox)) return;
            panel_PictureBoxWeekly.BorderStyle = BorderStyle.FixedSingle;
        }

        private void DataProcessing_PictureBox_MouseEnter(object sender, EventArgs e)
        {
            panel_PictureBoxDataProcessing.BorderStyle = BorderStyle.Fixed3D;
        }

        private void DataProcessing_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PointerStillOn(DataProcessing_PictureBox)) return;
            panel_PictureBoxDataProcessing.BorderStyle = BorderStyle.FixedSingle;
        }

        private void DataTransfer_PictureBox_MouseEnter(object sender, EventArgs e)
        {
            panel_PictureBoxdataTransfer.BorderStyle = BorderStyle.Fixed3D;
        }

        private void DataTransfer_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PointerStillOn(DataTransfer_PictureBox)) return;
            panel_PictureBoxdataTransfer.BorderStyle = BorderStyle.FixedSingle;
        }

        private void Emp_PictureBox_MouseEnter(object sender, EventArgs e)
        {
            panel_PictureBoxEmployeeMaster.BorderStyle = BorderStyle.Fixed3D;
        }

        private void Emp_PictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PointerStillOn(Emp_PictureBox)) return;
            panel_PictureBoxEmployeeMaster.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Sets Database.index to 1 and focuses any open form named DataTransfer.
        /// </summary>
        private void DataTransfer_PictureBox_Click(object sender, EventArgs e)
        {
           
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "DataTransfer")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
            }

        }

        /// <summary>
        /// This handler leaves Database.index alone. It focuses an open TotalEmployeePresent form
        /// or opens a new one modally.
        /// </summary>
        private void lblTotalPresentClick_Click_1(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "TotalEmployeePresent")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                TotalEmployeePresent f1 = new TotalEmployeePresent();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Opens TotalEmployeePresent modelessly with Show and doesn't scan OpenForms, so each
        /// click adds another window and the dashboard stays usable.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            TotalEmployeePresent t = new TotalEmployeePresent();
            t.Show();
        }

        /// <summary>
        /// Focuses or opens TotalEmployee modally and leaves Database.index as it is.
        /// </summary>
        private void lblTotalEmpClick_Click(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "TotalEmployee")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                TotalEmployee f1 = new TotalEmployee();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Focuses or opens TotalEmployeeAbsent modally and doesn't change Database.index.
        /// </summary>
        private void lblTotalAbsentClick_Click(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "TotalEmployeeAbsent")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                TotalEmployeeAbsent f1 = new TotalEmployeeAbsent();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Focuses or opens TotalEmployeeLate modally and doesn't change Database.index.
        /// </summary>
        private void lblTotalLateClick_Click(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "TotalEmployeeLate")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                TotalEmployeeLate f1 = new TotalEmployeeLate();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Sets Database.index to 1, then focuses an open ManualProcess form or opens a new one
        /// modally.
        /// </summary>
        private void DataProcessing_PictureBox_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "ManualProcess")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                ManualProcess f1 = new ManualProcess();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// The report menu handlers from here through the access control report follow the
        /// UserManager pattern; only the name searched for and the form created differ.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "Master")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                Master f1 = new Master();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Searches for a form named Daily and otherwise opens a new Daily dialog.
        /// </summary>
        private void dailyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "Daily")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                Daily f1 = new Daily();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Searches for a form named Monthly, and when none is open it creates a MonthlyUpdated
        /// dialog.
        /// </summary>
        private void monthlyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "Monthly")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                MonthlyUpdated f1 = new MonthlyUpdated();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Searches for and opens LeaveReport.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "LeaveReport")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                LeaveReport f1 = new LeaveReport();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Searches for and opens GPSreport.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "GPSreport")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                GPSreport f1 = new GPSreport();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Searches for and opens AccessReport.
        /// </summary>
        private void accessControlReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "AccessReport")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                AccessReport f1 = new AccessReport();
                f1.ShowDialog();
            }
        }

        private void dailyAccessActivityToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void uploadTimeZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void uploadUserRightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dailyAccessReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Focuses or opens AboutUs modally. Database.index isn't touched here.
        /// </summary>
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "AboutUs")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                AboutUs f1 = new AboutUs();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Label hover feedback: the text turns black while the pointer is over the label and goes
        /// back to white on leave. These labels have no PointerStillOn check.
        /// </summary>
        private void lblTotalPresentClick_MouseEnter(object sender, EventArgs e)
        {
            lblTotalPresentClick.ForeColor = Color.Black;
        }

        private void lblTotalPresentClick_MouseLeave(object sender, EventArgs e)
        {
            lblTotalPresentClick.ForeColor = Color.White;
        }

        private void lblTotalEmpClick_MouseEnter(object sender, EventArgs e)
        {
            lblTotalEmpClick.ForeColor = Color.Black;
        }

        private void lblTotalEmpClick_MouseLeave(object sender, EventArgs e)
        {
            lblTotalEmpClick.ForeColor = Color.White;
        }

        private void lblTotalAbsentClick_MouseEnter(object sender, EventArgs e)
        {
            lblTotalAbsentClick.ForeColor = Color.Black;
        }

        private void lblTotalAbsentClick_MouseLeave(object sender, EventArgs e)
        {
            lblTotalAbsentClick.ForeColor = Color.White;
        }

        private void lblTotalLateClick_MouseEnter(object sender, EventArgs e)
        {
            lblTotalLateClick.ForeColor = Color.Black;
        }

        private void lblTotalLateClick_MouseLeave(object sender, EventArgs e)
        {
            lblTotalLateClick.ForeColor = Color.White;
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing until Database.uid is non-empty. An Interval of 500 acts as a first-run
        /// marker: the first qualifying tick starts timer2, switches to 10000 ms, loads attendance,
        /// fills the machine connections and applies the language. Nothing here sets the interval
        /// back to 500, so that block runs once. Every qualifying tick, including the first, then
        /// refreshes the active employee count and reloads attendance when the raw punch count
        /// differs from the field count.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Database.uid != "")
                {
                    if (timer1.Interval == 500)
                    {
                        timer2.Start();

                        timer1.Interval = 10000;//upadte employee dtails time interval

                        LoadEmployeeAttendance();
                        FillMachineConnection();
                        setLanguage();

                    }
                    try
                    {
                        // Depending on Database.dbtype, the active employee count comes from
                        // Access through AccessDataBase or from SQL Server over a new
                        // SqlConnection to Database._WF_APPLICATION. A failure here is swallowed
                        // and leaves lblCountTotalEmp1 unchanged.
                        DataTable totalRows = new DataTable();
                        if (Database.dbtype == "MS ACCESS")
                        {
                            totalRows = AccessDataBase.GetDataTable("Select COUNT(Empid) as Empid from Mst_Employee Where active=1 ");
                        }
                        else
                        {
                            SqlConnection cn1 = new SqlConnection(Database._WF_APPLICATION);
                            cn1.Open();
                            SqlCommand cmd1 = new SqlCommand("Select COUNT(Empid) as Empid from Mst_Employee Where active=1 ", cn1);
                            SqlDataAdapter da1 = new SqlDataAdapter(cmd1);
                            da1.Fill(totalRows);
                            cn1.Close();
                        }
                        // COUNT without GROUP BY returns one row even when nothing matches, so
                        // with no active employees the label shows 0 instead of staying as it was.
                        if (totalRows.Rows.Count > 0)
                        {
                            lblCountTotalEmp1.Text = totalRows.Rows[0]["Empid"].ToString();
                        }
                        else
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    // Punch polling: when the COUNT of Tran_MachineRawPunch differs from count in
                    // either direction, attendance and machine connections are reloaded. For
                    // example, with count 120 and 123 rows it reloads, and with 120 and 120 it
                    // doesn't. A failure here, including int.Parse, goes to the outer catch.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        DataTable punchCount = AccessDataBase.GetDataTable("select COUNT(*) as total from  Tran_MachineRawPunch");
                        if (int.Parse(punchCount.Rows[0]["total"].ToString()) != count)
                        {
                            LoadEmployeeAttendance();
                            FillMachineConnection();
                        }
                    }
                    else
                    {
                        DataTable punchCount = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select COUNT(*) as total from  Tran_MachineRawPunch");
                        if (int.Parse(punchCount.Rows[0]["total"].ToString()) != count)
                        {
                            LoadEmployeeAttendance();
                            FillMachineConnection();
                        }
                    }
                    
                }
            }
            catch (Exception ex) { }
        }

        private void dataConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void dataTransferToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens DemoForChecklistBox modelessly, creating another instance on every click.
        /// </summary>
        private void deToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DemoForChecklistBox d1 = new DemoForChecklistBox();
            d1.Show();
        }

        private void tabToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void SampleWelcome_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the dashboard ends the whole application, along with every other open form.
            // Application.Exit raises FormClosing on this form again; Mono's Exit has no guard against
            // that re-entry (.NET's has), so the second call is left out here.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }


        /// <summary>
        /// Decodes the Base64 text into bytes and builds an Image from a MemoryStream over them.
        /// Malformed Base64 makes Convert.FromBase64String throw, and bytes that aren't an image
        /// make Image.FromStream throw; timer2_Tick catches either one and falls back to the
        /// ProfilePic column. The stream is left open because GDI+ needs it for the image's
        /// lifetime.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            Image image = Image.FromStream(ms, true);
            return image;
        }
        /// <summary>
        /// Does two jobs on each tick: it refreshes maincount from the company row, then shows any
        /// pending punch in panel1 and hides that panel once enough ticks have passed.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            DataTable companies;
            if (Database.dbtype == "MS ACCESS")
            {
                companies = AccessDataBase.GetDataTable("Select * from mst_company");
            }
            else
            {
                companies = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from mst_company");
            }
            if (companies.Rows.Count > 0)
            {
                try
                {
                    // Reg_No of the first company row is parsed as a TimeSpan and becomes
                    // maincount, as minutes times 1000 plus hours times 60000; seconds are
                    // dropped. For example, "00:05" gives 5000 and "01:02" gives 60000 + 2000 =
                    // 62000. If parsing fails, maincount keeps its previous value.
                    string delaytime = companies.Rows[0]["Reg_No"].ToString();
                    TimeSpan tdelaytime = TimeSpan.Parse(delaytime);

                    maincount = tdelaytime.Minutes * 1000 + tdelaytime.Hours * 60000;
                }
                catch (Exception ex) { }
            }
            try
            {
                // A pending punch is signalled by a Database.enrollid longer than two characters.
                // Showing it resets count1, so the display period is counted from this tick.
                if (Database.enrollid.Length > 2)
                {
                    count1 = 0;
                    panel1.Visible = true;
                    try
                    {
                        // Single quotes are doubled so the id can sit inside the quoted SQL
                        // literals below.
                        string safeEnrollId = Database.enrollid.Replace("'", "''");
                       
                        try
                        {
                            // The photo comes first from the Base64 text in Database.photodata1.
                            // On any exception, the ProfilePic bytes of the employee with this
                            // cardno are loaded instead, and if that decoding also fails the
                            // picture is cleared. When no row matches, the previous picture stays.
                            pictureBox7.Image = Base64ToImage(Database.photodata1);

                        }
                        catch (Exception ex)
                        {
                            DataTable profilePics = Database.ExecuteTextDataTable(Database.constr, "SELECT ProfilePic FROM [Mst_Employee]  WHERE  cardno = '" + safeEnrollId + "'");
                            if (profilePics.Rows.Count > 0)
                            {
                                try
                                {
                                    MemoryStream ms1 = new MemoryStream((byte[])profilePics.Rows[0]["ProfilePic"]);
                                    pictureBox7.Image = new System.Drawing.Bitmap(ms1);
                                }
                                catch (Exception e4) { pictureBox7.Image = null; }
                            }
                        }

                        // Joins Mst_Employee with mst_department and Mst_Designation on DeptId and
                        // DesigId, so an employee whose department or designation row is missing
                        // takes the not-found branch.
                        DataTable employeeRows = Database.ExecuteTextDataTable(Database.constr, "   SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + safeEnrollId + "'");
                        if (employeeRows.Rows.Count > 0)
                        {
                            // The labels are filled before the shared fields are cleared. Clearing
                            // enrollid is what stops the next tick from showing this punch again,
                            // since its length drops below three. punchtime is kept in this
                            // branch.
                            lblenrollid.Text = Database.enrollid;
                            lblMachineno.Text = Database.deviceid;
                            lblemployeeName.Text = employeeRows.Rows[0]["Empname"].ToString();
                            lblemployeeCode.Text = employeeRows.Rows[0]["empcode"].ToString();
                            lblDepartment.Text = employeeRows.Rows[0]["Dept_Name"].ToString();
                            LblDesignation.Text = employeeRows.Rows[0]["Desig_Name"].ToString();
                            lblintime.Text = Database.punchtime;
                            Database.photodata1 = "";
                            Database.enrollid = "";
                            Database.deviceid = "";
                        }
                        else
                        {
                            // In the not-found branch the raw id, machine and time still go on
                            // screen before being cleared, and this branch also clears punchtime
                            // and the picture.
                            lblemployeeName.Text = "Employee Not Exist";
                            lblDepartment.Text = "";
                            lblemployeeCode.Text = "";
                            LblDesignation.Text = "";
                            lblintime.Text = Database.punchtime;
                            lblenrollid.Text = Database.enrollid;
                            lblMachineno.Text = Database.deviceid;
                            Database.photodata1 = "";
                            Database.enrollid = "";
                            Database.deviceid = "";
                            Database.punchtime = "";
                            pictureBox7.Image = null;
                        }

                    }
                    catch (Exception ex) { }
                }

                





                // The hide check runs every tick, before count1 is incremented, against a limit of
                // (maincount * 2) / 1000 ticks using integer division. With maincount 5000 the
                // limit is 10, so a punch shown at count1 0 is hidden on the tick where count1
                // reaches 10; with 62000 the limit is 124. With maincount 0 the panel is hidden in
                // the same tick that showed it.
                if (count1 >= (maincount * 2) / 1000)
                {
                    count1 = 0;
                    panel1.Visible = false;

                }
                count1++;
            }


            catch (Exception ex2)
            {

            }
        }

        /// <summary>
        /// Hides the punch panel on click. count1 keeps counting, and the next punch resets it as
        /// usual.
        /// </summary>
        private void pictureBox11_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
        }
        /// <summary>
        /// Left-pads the text with zeros up to maxlength. The number of zeros comes from the
        /// untrimmed length, but the trimmed text is what gets appended: "42" with 5 gives "00042",
        /// and " 42" gives "0042". A value already at or past maxlength gets no zeros, because the
        /// loop bound is zero or negative. A null sVal throws.
        /// </summary>
        private string sReplicate1(string sVal, int maxlength)
        {
            int length = 0;
            string fillercode = "";
            string fillercodePNo = "";
            length = maxlength - sVal.ToString().Length;
            for (int i = 0; i < length; i++)
            {
                fillercode = fillercode + "0";
            }
            fillercodePNo = fillercode + sVal.ToString().Trim();
            return fillercodePNo;
        }
        private void lblGenerateShift_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// One-time setup that runs only when Database.index is 0. A FileControl replaces whatever
        /// panel2_LiteData held and fills it, the panel is docked to fill its parent, and the
        /// language is applied. timer3 is stopped before RunAsConsole, so the setup doesn't repeat
        /// even if that call throws. While index stays at 1, each tick passes without effect.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (Database.index == 0)
            {
                FileControl fileControl = new FileControl();
                panel2_LiteData.Controls.Clear();
                panel2_LiteData.Controls.Add(fileControl);
                fileControl.Dock = DockStyle.Fill;
                panel2_LiteData.Dock = DockStyle.Fill;
                setLanguage();
                timer3.Stop();

                try
                {
                    RunAsConsole();
                }
                catch (Exception ex9)
                {
                    // Exception.ToString puts the message and the stack trace into label16.
                    label16.Text = ex9.ToString();
                }
            }
        }

        /// <summary>
        /// Sends absent messages for one shift code. The gateway settings come from the first
        /// Sms_Api row, and messages go out only when its Active and AbsentStat columns both read
        /// "1". The queries go through Database.ExecuteTextDataTable on _WF_APPLICATION whatever
        /// Database.dbtype is, and any exception ends the run without a message.
        /// </summary>
        private void SendAbsentSMS(string shiftCode)
        {
            string empname = "";
            try
            {
                DataTable smsApi = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Sms_Api");
                if (smsApi.Rows.Count > 0)
                {
                    // Selects today's attendance rows that have no in1 punch, for active employees
                    // with a phone number longer than nine characters, Sms3 of 0, no full weekly
                    // off or holiday, no leave, and the given shift attended. The date is
                    // formatted as MM/dd/yyyy with the invariant culture so that it matches the
                    // layout of convert(char(10), DateOffice, 101) whatever the machine's culture.
                    DataTable absentees = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select RowID,Sms3, e.empid,E.phoneNo,e.empname   FROM Tran_Attendance t,Mst_Employee e  wHERE in1 is null aND   convert(char(10),DateOffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + @"'  and  e.EmpId=t.EmpId and  e.active=1  And sms3=0 ANd len(e.phoneno )>9  and  wo_value<>1.00 and Holiday_value<>1.00 and leavevalue=0.00  and SHIFTATTENDED='" + shiftCode.Replace("'", "''") + "'");
                    if (absentees.Rows.Count > 0)
                    {
                        if (smsApi.Rows[0]["Active"].ToString().Trim() == "1" && smsApi.Rows[0]["AbsentStat"].ToString().Trim() == "1")
                        {
                            for (int i = 0; i <= absentees.Rows.Count - 1; i++)
                            {
                                if (absentees.Rows[i]["Sms3"].ToString().Trim() == "0")
                                {
                                    // The URL template carries the placeholders MSG and MNO, and
                                    // the message template uses # for the employee name, which
                                    // goes in with a space on each side. For example, "Dear #
                                    // absent" with the name X becomes "Dear  X  absent".
                                    string URL = smsApi.Rows[0]["S_Api"].ToString().Trim();
                                    string message = smsApi.Rows[0]["AbsentSms"].ToString().Trim();
                                    message = message.Replace("#", " " + absentees.Rows[i]["Empname"].ToString() + " ");
                                    URL = URL.Replace("MSG", message);
                                    URL = URL.Replace("MNO", absentees.Rows[i]["Phoneno"].ToString());
                                    if (absentees.Rows[i]["Phoneno"].ToString().Trim().Length > 9)
                                    {
                                        // SendSms.AbsentSms receives the filled URL, an empty
                                        // string, the attendance RowID, the connection string and
                                        // the message text.
                                        SendSms.AbsentSms(URL, "", absentees.Rows[i]["RowID"].ToString(), Database._WF_APPLICATION, message);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Checks every shift against the clock and sends absent messages for each shift whose
        /// start time plus delay has passed. The timer is stopped while the shifts are processed
        /// and started again afterwards, and the catch restarts it too, so one failing tick doesn't
        /// end the checks. With no shift rows the timer is never stopped.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                DataTable shifts;
                if (Database.dbtype == "MS ACCESS")
                {
                    shifts = AccessDataBase.GetDataTable("Select * from Mst_shift  order by  shiftid ");
                }
                else
                {
                    shifts = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from Mst_shift  order by  shiftid ");
                }
                if (shifts.Rows.Count > 0)
                {
                    timer4.Stop();
                    for (int m = 0; m <= shifts.Rows.Count - 1; m++)
                    {
                        // StartTime may use a dot as the separator, so "09.30" becomes "09:30"
                        // before parsing.
                        TimeSpan time = TimeSpan.Parse(shifts.Rows[m]["StartTime"].ToString().Replace(".", ":"));
                        string delaytime = "";
                        try
                        {
                            // DelayTime.txt is resolved against the current working directory and
                            // read again for every shift, and if it can't be read the delay is
                            // 01:30. Content that isn't a valid TimeSpan makes the Parse below
                            // throw, which skips the remaining shifts for this tick.
                            delaytime = System.IO.File.ReadAllText(Path.GetFullPath("DelayTime.txt")).ToString();
                        }
                        catch (Exception ex)
                        {
                            delaytime = "01:30";
                        }
                        TimeSpan tdelaytime = TimeSpan.Parse(delaytime);
                        time = time.Add(tdelaytime);
                        // Minutes since midnight, compared with the shift's deadline. For example,
                        // a start of 09:30 plus 01:30 gives 11:00, so sum2 is 660; at 11:01 sum is
                        // 661 and the shift qualifies. It keeps qualifying on every later tick
                        // that day, so which rows get messages depends on the Sms3 = 0 filter in
                        // SendAbsentSMS.
                        int sum = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
                        // TotalMinutes keeps the day part of the TimeSpan, so a start plus
                        // delay past midnight does not wrap. For example, 23:00 + 01:30 gives
                        // sum2 = 1470, which sum never exceeds.
                        int sum2 = (int)time.TotalMinutes;
                        if (sum > sum2)
                        {
                            SendAbsentSMS(shifts.Rows[m]["ShiftCode"].ToString().Trim());
                        }
                    }
                    timer4.Start();
                }
            }
            catch (Exception ex)
            {
                timer4.Start();
            }
        }

        private void panel_ExitPicturebox_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox12_DragOver(object sender, DragEventArgs e)
        {

        }

        private void tableLayoutPanel5_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Focuses or opens HolidayMaster modally. This tile leaves Database.index unchanged.
        /// </summary>
        private void pictureBox22_Click(object sender, EventArgs e)
        {
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "HolidayMaster")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {
                HolidayMaster f1 = new HolidayMaster();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// The master-data tiles from here through MachineManagement set Database.index to 1, then
        /// focus an open form with the matching name or open a new dialog.
        /// </summary>
        private void pictureBox13_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "CompanyMaster")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                CompanyMaster f1 = new CompanyMaster();
                f1.ShowDialog();
            }
        }

        private void pictureBox16_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "DepartmentMaster")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                DepartmentMaster f1 = new DepartmentMaster();
                f1.ShowDialog();
            }
        }

        private void pictureBox17_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "DesignationMaster")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                DesignationMaster f1 = new DesignationMaster();
                f1.ShowDialog();
            }
        }

        private void pictureBox15_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "Employee")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                Employee f1 = new Employee();
                f1.ShowDialog();
            }
        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "ShiftMaster")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                ShiftMaster f1 = new ShiftMaster();
                f1.ShowDialog();
            }
        }

        private void pictureBox18_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "EmployeePolicyMaster")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                EmployeePolicyMaster f1 = new EmployeePolicyMaster();
                f1.ShowDialog();
            }
        }

        private void pictureBox19_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "LeaveMaster")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                LeaveMaster f1 = new LeaveMaster();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Opens PasswordConfirmForHardwareSetup modally, or focuses it if it's already open.
        /// </summary>
        private void pictureBox21_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "PasswordConfirmForHardwareSetup")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                PasswordConfirmForHardwareSetup f1 = new PasswordConfirmForHardwareSetup();
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Searches for and opens MachineManagement, after setting Database.index to 1.
        /// </summary>
        private void pictureBox12_MachineSetup_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection fc = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form frm in fc)
            {
                if (frm.Name == "MachineManagement")
                {
                    frm.Focus();
                    alreadyOpen = true;
                }
            }
            if (!alreadyOpen)
            {

                MachineManagement f1 = new MachineManagement();
                f1.ShowDialog();
            }
        }

        private void pictureBox12_MachineSetup_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBox12_MachineSetup_MouseLeave(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanel5_MouseEnter(object sender, EventArgs e)
        {
        }

        private void tableLayoutPanel5_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lblindia_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox22_Setup_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// From here, each tile creates its form directly, without the OpenForms scan and without
        /// changing Database.index. Most of them show it with ShowDialog, so no second copy can be
        /// started from the dashboard while one is open.
        /// </summary>
        private void pictureBox20_Company_Click(object sender, EventArgs e)
        {
            CompanyMaster cm = new CompanyMaster();
            cm.ShowDialog();
        }

        private void pictureBox19_MAchineSetup_Click(object sender, EventArgs e)
        {
            MachineManagement mm = new MachineManagement();
            mm.ShowDialog();
        }

        private void pictureBox17_Leave_Click(object sender, EventArgs e)
        {
            LeaveMaster lm = new LeaveMaster();
            lm.ShowDialog();
        }

        private void pictureBox14_Dept_Click(object sender, EventArgs e)
        {
            DepartmentMaster dm = new DepartmentMaster();
            dm.ShowDialog();
        }

        private void pictureBox16_Emp_Click(object sender, EventArgs e)
        {
            Employee em = new Employee();
            em.ShowDialog();
        }

        private void pictureBox13_Desig_Click(object sender, EventArgs e)
        {
            DesignationMaster dm = new DesignationMaster();
            dm.ShowDialog();
        }

        private void pictureBox15_HardwareSetup_Click(object sender, EventArgs e)
        {
            // The hardware form is obtained from RaltaTor.HardwareManagement1.GetForm, given
            // Selmelio_DashBoard.gfrmMain, instead of being constructed here, and is then shown
            // modally.
            RaltaTor.HardwareManagement1 dm = RaltaTor.HardwareManagement1.GetForm(Selmelio_DashBoard.gfrmMain);
            dm.ShowDialog();
        }

        private void pictureBox21_Shift_Click(object sender, EventArgs e)
        {
            ShiftMaster sm = new ShiftMaster();
            sm.ShowDialog();
        }

        private void pictureBox12_Holiday_Click(object sender, EventArgs e)
        {
            HolidayMaster hm = new HolidayMaster();
            hm.ShowDialog();
        }

        private void pictureBox8_USer_Click(object sender, EventArgs e)
        {
            UserManager userm = new UserManager();
            userm.ShowDialog();
        }

        private void pictureBox2_Changepassword_Click(object sender, EventArgs e)
        {
            ChangePasswordAdmin cpa = new ChangePasswordAdmin();
            cpa.ShowDialog();
        }

        /// <summary>
        /// GenerateShift opens modelessly with Show, so the dashboard stays usable and repeated
        /// clicks open more windows.
        /// </summary>
        private void pictureBox12_Click_1(object sender, EventArgs e)
        {
            GenerateShift gt = new GenerateShift();
            gt.Show();
        }
    }

}
