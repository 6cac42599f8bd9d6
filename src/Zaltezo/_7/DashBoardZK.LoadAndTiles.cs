/*
 * Sets up the main dashboard form when it loads and routes its tiles and captions to other
 * screens. On load it passes a port to the device network control and fills the download-type and
 * machine lists. It then schedules IniForm on the UI thread and shows the login dialog modally.
 * After that it adds user columns to the database and reads the logged-in user's row. Most click
 * handlers pass a screen name to displayform, and many first compare it with Database.formname,
 * which pictureBox27_Click clears; hover handlers show an overlay image and the overlay's leave
 * handler hides it again.
 */
#region 命名空间

using System;
using System.Windows.Forms;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Protocol.Fingerprint.Test;
using DotNetty.Buffers;
using SuperWebSocket;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Data;
using AutoUpdaterDotNET;

using System.Data.SqlClient;

using RaltaTor;
using Zaltezo._7;
using MySql.Data.MySqlClient;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;


#endregion

namespace Zaltezo._7
{
    public partial class DashBoardZK : Form, INMain
    {
        /// <summary>
        /// Runs when the form first loads. Everything after login.ShowDialog() waits for the login
        /// dialog to close, so the schema changes and the current-user lookup happen only after
        /// login. The device network setup and the machine list are prepared before the login
        /// dialog appears.
        /// </summary>
        private void DashBoardZK_Load(object sender, EventArgs e)
        {
            setLanguage();
            setlan2();
            // DoEvents processes the window messages already queued before the database work and
            // the modal dialog below hold the UI thread.
            Application.DoEvents();
            // The network control is opened here with the fixed number 7005, before the login
            // dialog is shown further down.
            int iRet = this.axRealSvrOcxTcp1.OpenNetwork(7005);
            // The text box shows Database.ServerPort, a separate value from the 7005 passed to
            // OpenNetwork just above.
            this.txtUDPLocalPort.Text = Database.ServerPort.ToString();
            Point p = new Point();
            p.X = tabControl2.Location.X;
            p.Y = tabControl2.Location.Y;
            // gfrmMain is assigned before IniForm is scheduled below, so it already refers to this
            // dashboard whenever IniForm runs.
            gfrmMain = this;
            string[] _ArrayOnline = { "User photo", "Fingerprint Feature Code", "Infrared Face Feature Code", "Dynamic Facial Feature Code" };
            string[] downloadTypes = { "User photo", "Fingerprint Feature Code", "Record photos", "Infrared Face Feature Code", "Dynamic Facial Feature Code" };
            // Clearing first keeps the list at exactly the five entries of downloadTypes if this
            // handler runs again, instead of appending duplicates.
            cmbDownloadType.Items.Clear();
            cmbDownloadType.Items.AddRange(downloadTypes);
            // Index 2 of downloadTypes is "Record photos". This needs at least three items in the list.
            cmbDownloadType.SelectedIndex = 2;
            // _IsClosed is reset before the background task below is started.
            _IsClosed = false;
            // The worker waits about 100 ms and then marshals IniForm onto the UI thread. Load
            // does not wait for it and carries on to the database work and the login dialog.
            Task.Run(() =>
            {
                Thread.Sleep(100);
                // Invoke blocks the worker until IniForm has finished on the UI thread. If the UI
                // thread is inside login.ShowDialog() by then, the dialog's modal message loop
                // processes the call, so IniForm can run while the login dialog is still open.
                this.Invoke(new Action(IniForm));
            });
            tabControl2.Visible = false;
            // Items later bound to the device list are shown by their SN member.
            this.ComBox_DeviceList.DisplayMember = "SN";
            // Any error while querying or binding the machine list is caught and ignored.
            // cbomanhineNo is then left unbound and loading continues.
            try
            {

                DataTable dt;
                // The exact string "MS ACCESS" selects the AccessDataBase path. Any other dbtype
                // value goes through Database.ExecuteTextDataTable with Database.constr.
                if (Database.dbtype == "MS ACCESS")
                {
               
                    // The first half of the union adds a single placeholder row (MachineNo 0,
                    // MachineIP 'Select'), and the second half lists machines of the seven named
                    // types. For stored machines 3 and 5 of those types the rows come out as
                    // (0,'Select'), (3,ip3), (5,ip5). The placeholder comes from top 1 of the same
                    // table, so an empty Mst_MachineType1 yields no placeholder.
                    dt = AccessDataBase.GetDataTable("  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where MachineType in('pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500') order by MachineNo");

                }
                else
                {
                    // Same statement as the Access branch, so both database paths bind identical
                    // columns to the combo box.
                    dt = Database.ExecuteTextDataTable(Database.constr, "  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where  MachineType in('pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500') order by MachineNo  ");

                }
                // After binding, the combo box shows MachineNo and returns the matching MachineIP
                // as SelectedValue. Picking 3 yields ip3, while the placeholder yields the text
                // 'Select'.
                cbomanhineNo.DataSource = dt;
                // DataColumn.ToString gives the column name here, so the display and value members
                // become "MachineNo" and "MachineIP".
                cbomanhineNo.DisplayMember = dt.Columns["MachineNo"].ToString();
                cbomanhineNo.ValueMember = dt.Columns["MachineIP"].ToString();
            }
            catch (Exception ex) { }

            // The tab control is sized 77 pixels shorter than the form. The panel4 placement below
            // reads this height, so this line must come first.
            tabControl1.Height = this.Height - 77;




            // panel4 is placed against the right edge and the bottom of tabControl1. With a
            // 1000x700 form and a 200x50 panel, tabControl1 becomes 623 high and panel4 lands at
            // (800, 573).
            p = new Point();
            p.X = this.Width - panel4.Width;
            p.Y = tabControl1.Height - panel4.Height;
            panel4.Location = p;

            // The login dialog is modal, so Database.uid and the other shared values read below
            // are read only after it closes.
            oldLogin login = new oldLogin();
            login.ShowDialog();


            // Each schema statement sits in its own try block, so a failure, for example because a
            // column already exists on a later start, is ignored and the next statement still
            // runs. Each ALTER comes before its UPDATE because the UPDATE needs the column to
            // exist.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    // On the Access path both added user columns are nvarchar(20).
                    AccessDataBase.InsertData("alter table mst_user add  AllowAccess  nvarchar(20)");
                }
                catch (Exception ex) { }
                try
                {
                    // Only rows where AllowAccess is null are set to 0. Rows that already hold a
                    // value keep it, so repeating this on every start changes nothing further.
                    AccessDataBase.InsertData("Update Mst_user set AllowAccess=0 where  AllowAccess is null");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    // Here dept_per is nvarchar(20), while the other database path creates it as
                    // nvarchar(4000).
                    AccessDataBase.InsertData("alter table mst_user add  dept_per  nvarchar(20)");
                }
                catch (Exception ex) { }
                try
                {
                    // Null dept_per values become 0, in the same way AllowAccess was filled above.
                    AccessDataBase.InsertData("Update Mst_user set dept_per=0 where  dept_per is null");
                }
                catch (Exception ex)
                {
                }

             

            }
            else
            {
                // The non-Access path runs the same four user-table steps through
                // Database.ExecuteText on Database.constr. It also adds In_out1 to
                // mst_machineType1.
                try
                {
                    Database.ExecuteText(Database.constr, "alter table mst_user add  AllowAccess  nvarchar(20)");
                }
                catch (Exception ex) { }
                try
                {
                    Database.ExecuteText(Database.constr, "Update Mst_user set AllowAccess=0 where  AllowAccess is null");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    // dept_per is created far wider here (4000) than on the Access path (20).
                    Database.ExecuteText(Database.constr, "alter table mst_user add  dept_per  nvarchar(4000)");
                }
                catch (Exception ex) { }
                try
                {
                    Database.ExecuteText(Database.constr, "Update Mst_user set dept_per=0 where  dept_per is null");
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // In_out1 is added only on this non-Access path, so an Access database never
                    // gets this column from this method.
                    Database.ExecuteText(Database.constr, "alter table mst_machineType1 add  In_out1  nvarchar(500)");
                }
                catch (Exception ex) { }
              
            }





            // The empty table is replaced by the query result in whichever branch runs.
            System.Data.DataTable currentUser = new System.Data.DataTable();
            if (Database.dbtype == "MS ACCESS")
            {
                // The user id is appended directly into the SQL text after Trim, so the query
                // matches the single User_Id equal to Database.uid.
                currentUser = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");

            }
            else
            {
                // This branch reads through Database._WF_APPLICATION, while the schema changes
                // above used Database.constr.
                currentUser = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");

            }
            // Rows[0] is read only when a row exists, so an unknown uid skips the AllowAccess
            // check. The column lookup would throw if AllowAccess were absent from the returned
            // table.
            if (currentUser.Rows.Count > 0)
            {
                if (currentUser.Rows[0]["AllowAccess"].ToString() == "0")
                {
                  
                }
            }

            if (Program.viewlogo == 1)
               {
             
                   }
        }
        #region
        /// <summary>
        /// Monthly reports tile.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            // Most tile handlers follow this guard: displayform runs only when Database.formname
            // differs from the target name, so clicking the tile of the screen recorded as current
            // does nothing. After pictureBox27_Click clears formname, every guard passes again.
            if (Database.formname != "Monthly")
            {
                displayform("Monthly");
            }
        }
        #endregion
        //Holiday Tab Events
        #region
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            // HolidayMaster is opened without the formname guard, so every click calls displayform
            // even when that screen is already current.
            displayform("HolidayMaster");
        }

        #endregion

        #region
        private void pictureBox14_Click_1(object sender, EventArgs e)
        {
            if (Database.formname != "MailConfig")
            {
                displayform("MailConfig");
            }
        }
        #endregion
        #region
        private void pictureBox10_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Sms_Config")
            {
                displayform("Sms_Config");
            }
        }

        #endregion

        #region
        /// <summary>
        /// Returns the text between the first occurrence of FirstString and the first occurrence of
        /// LastString. For Text "a[bc]d" with "[" and "]", Pos1 = 1 + 1 = 2 and Pos2 = 4, so
        /// Substring(2, 2) gives "bc".
        /// </summary>
        public string Between1(string Text, string FirstString, string LastString)
        {
            string STR = Text;
            string FirstString1 = FirstString;
            string LastString1 = LastString;
            string FinalString;
            // If FirstString is absent, IndexOf returns -1 and Pos1 becomes its length minus one.
            // The substring then starts near the beginning of Text instead of failing.
            Int32 Pos1 = STR.IndexOf(FirstString) + FirstString.Length;
            Int32 Pos2 = STR.IndexOf(LastString);
            // If LastString is absent (Pos2 = -1), or first occurs before the end of FirstString,
            // the length is negative and Substring throws ArgumentOutOfRangeException. Both
            // searches scan from the start of Text.
            FinalString = STR.Substring(Pos1, Pos2 - Pos1);
            return FinalString;
        }
        /// <summary>
        /// 显示错误信息
        /// </summary>
        public void MsgErr(string sText)
        {
            // The caption carries both Chinese and English text, so the same box serves either
            // language.
            MessageBox.Show(sText, "错误 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region
        private void pictureBox11_Click(object sender, EventArgs e)
        {
            if (Database.formname != "EmployeePolicyMaster")
            {
                displayform("EmployeePolicyMaster");
            }
        }
        #endregion

        #region
        private void pictureBox15_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UserManager")
            {
                displayform("UserManager");
            }

        }
        #endregion
        #region
        private void pictureBox16_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModel")
            {
                displayform("SelectModel");
            }
        }
        #endregion
        #region
        private void pictureBox17_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModelUploadUser")
            {
                displayform("SelectModelUploadUser");
            }
        }
        #endregion
        #region
        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region
        /// <summary>
        /// DBConfig tile, guarded like the other tiles.
        /// </summary>
        private void pictureBox18_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DBConfig")
            {
                displayform("DBConfig");
            }
        }
        #endregion
        #region
        private void pictureBox12_Click(object sender, EventArgs e)
        {
            if (Database.formname != "GenerateShift")
            {
                displayform("GenerateShift");
            }
        }
        #endregion

        #region
        /// <summary>
        /// Manual_Punch is opened unconditionally, without the formname check.
        /// </summary>
        private void pictureBox13_Click_1(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }
        #endregion

        #region
        /// <summary>
        /// Attendance processing tile, opening the ManualProcess screen.
        /// </summary>
        private void pictureBox19_Click(object sender, EventArgs e)
        {
            if (Database.formname != "ManualProcess")
            {
                displayform("ManualProcess");
            }
        }



        #endregion
        #region
        private void pictureBox20_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SampleWelcome")
            {
                displayform("SampleWelcome");
            }
        }
        #endregion
        #region
        /// <summary>
        /// DataTransfer is opened without the formname guard.
        /// </summary>
        private void pictureBox21_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }
        #endregion
        #region
        private void pictureBox22_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UploadFromUsb")
            {
                displayform("UploadFromUsb");
            }
        }
        #endregion
        #region
        private void tabPage7_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region
        private void pictureBox23_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Paysetup")
            {
                displayform("Paysetup");
            }
        }
        #endregion
        #region
        /// <summary>
        /// SalaryProcess is opened without the formname guard, unlike its label handler further
        /// down.
        /// </summary>
        private void pictureBox24_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }
        #endregion
        #region
        private void pictureBox25_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SalaryReport")
            {
                displayform("SalaryReport");
            }
        }
        #endregion
        #region
        private void pictureBox20121212_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region
        private void tabControl1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region
        /// <summary>
        /// Asks for exit confirmation in the language named by Database.language, matched exactly
        /// against seven strings. Each branch differs only in its prompt and caption.
        /// </summary>
        private void pictureBox20_Click_1(object sender, EventArgs e)
        {
            if (Database.language.ToString() == "Simplified Chinese")
            {
                DialogResult dr = MessageBox.Show("你确定要退出吗 ?", "出口", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // Application.Exit asks the message loops to close the forms.
                    // Environment.Exit(0) then ends the whole process with exit code 0, even if
                    // other threads are still running.
                    Application.Exit();
                    Environment.Exit(0);
                }
                else
                {

                }
            }
            else if (Database.language.ToString() == "Traditional Chinese")
            {
                DialogResult dr = MessageBox.Show("您確定要退出嗎？", "出口", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Application.Exit();
                    Environment.Exit(0);
                }
                else
                {
                }
            }
            else if (Database.language.ToString() == "Portuguese")
            {
                DialogResult dr = MessageBox.Show("Você tem certeza que quer sair ?", "Saída", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Application.Exit();
                    Environment.Exit(0);
                }
                else
                {

                }
            }
            else if (Database.language.ToString() == "vietnamese")
            {
                DialogResult dr = MessageBox.Show("Bạn có chắc chắn muốn Thoát?", "Lối ra", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Application.Exit();
                    Environment.Exit(0);
                }
                else
                {
                }
            }
            else if (Database.language.ToString() == "Spanish")
            {
                DialogResult dr = MessageBox.Show("Estás seguro que quieres salir ?", "Salida", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Application.Exit();
                    Environment.Exit(0);
                }
                else
                {

                }
            }
            else if (Database.language.ToString() == "Arabic")
            {
                DialogResult dr = MessageBox.Show("هل ترغب فعلا بالخروج ?", "مخرج", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Application.Exit();
                    Environment.Exit(0);
                }
                else
                {

                }
            }
            else if (Database.language.ToString() == "English")
            {
                // English is checked last. A language string matching none of the seven values
                // shows no prompt, and the click does nothing.
                DialogResult dr = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    Application.Exit();
                    Environment.Exit(0);
                }
                else
                {

                }
            }


        }
        #endregion

        #region
        private void pictureBox28_Click_1(object sender, EventArgs e)
        {
            // The hardware screen is guarded by the name "DataManagement", not by the name of the
            // form it opens.
            if (Database.formname != "DataManagement")
            {
                // GetForm receives this dashboard, and ShowDialog blocks the dashboard until the
                // hardware form closes.
                RaltaTor.HardwareManagement1 HM = RaltaTor.HardwareManagement1.GetForm(this);
                HM.ShowDialog();
            }
        }
        #endregion
        #region
        private void pictureBox9_Click_1(object sender, EventArgs e)
        {
            if (Database.formname != "Master")
            {
                displayform("Master");
            }
        }
        #endregion

        #region
        private void pictureBox29_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region
        private void pictureBox30_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessReport")
            {
                displayform("DailyAccessReport");
            }
        }
        #endregion
        #region
        /// <summary>
        /// Hovering a tile shows its overlay picture and recolours its caption. The overlay's own
        /// MouseLeave hides it again, and the overlay's Click opens the same screen as the tile.
        /// </summary>
        private void pictureBox11_MouseHover(object sender, EventArgs e)
        {
            pictureBoxTimepolicyOver.Visible = true;
            lbltimepolicy.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Both hover and leave set the caption to Black, so the caption colour looks the same in
        /// either state.
        /// </summary>
        private void pictureBoxTimepolicyOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxTimepolicyOver.Visible = false;
            lbltimepolicy.ForeColor = System.Drawing.Color.Black;

        }
        #endregion
        #region
        private void pictureBox7_MouseHover(object sender, EventArgs e)
        {
            pictureBoxShiftOver.Visible = true;
            lblshift.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxShiftOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxShiftOver.Visible = false;
            lblshift.ForeColor = System.Drawing.Color.Black;

        }
        #endregion
        #region
        private void pictureBox5_MouseHover(object sender, EventArgs e)
        {
            pictureBoxHolidayOver.Visible = true;
            lblholiday.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxHolidayOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxHolidayOver.Visible = false;
            lblholiday.ForeColor = System.Drawing.Color.Black;

        }
        #endregion
        #region
        /// <summary>
        /// Overlay clicks open their screen directly, without the formname guard used by most tile
        /// clicks.
        /// </summary>
        private void pictureBoxTimepolicyOver_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }
        #endregion
        #region
        private void pictureBoxShiftOver_Click(object sender, EventArgs e)
        {
            displayform("ShiftMaster");
        }
        #endregion
        #region
        private void pictureBoxHolidayOver_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }
        #endregion

        #region
        private void pictureBox14_MouseHover(object sender, EventArgs e)
        {
            pictureBoxdatabaseover.Visible = true;
            bldatatbase.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxdatabaseover_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxdatabaseover.Visible = false;
            bldatatbase.ForeColor = System.Drawing.Color.Black;
        }
        #endregion

        #region
        /// <summary>
        /// Unlike the other hover handlers, this one also makes lblsmsconfig visible. The matching
        /// leave handler hides only the overlay and leaves the label shown.
        /// </summary>
        private void pictureBox10_MouseHover(object sender, EventArgs e)
        {

            pictureBoxsmsconfig.Visible = true;
            lblsmsconfig.ForeColor = System.Drawing.Color.Black;
            lblsmsconfig.Visible = true;
        }
        private void pictureBoxsmsconfig_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxsmsconfig.Visible = false;
            lblsmsconfig.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        /// <summary>
        /// The database overlay opens MailConfig, the same screen as pictureBox14 and bldatatbase.
        /// </summary>
        private void pictureBoxdatabaseover_Click(object sender, EventArgs e)
        {
            displayform("MailConfig");
        }
        #endregion
        #region
        private void pictureBoxsmsconfig_Click(object sender, EventArgs e)
        {
            displayform("Sms_Config");
        }
        #endregion
        #region
        private void pictureBox15_MouseHover(object sender, EventArgs e)
        {
            pictureBoxuser.Visible = true;
            lbluser.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxuser_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxuser.Visible = false;
            lbluser.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBoxuser_Click(object sender, EventArgs e)
        {
            displayform("UserManager");
        }
        #endregion

        #region
        private void pictureBox18_MouseHover(object sender, EventArgs e)
        {
            pictureBoxselectdatabase.Visible = true;
            lblchosedb.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxselectdatabase_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxselectdatabase.Visible = false;
            lblchosedb.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBoxselectdatabase_Click(object sender, EventArgs e)
        {
            displayform("DBConfig");
        }
        #endregion

        #region
        /// <summary>
        /// Despite its name, this hover handler shows the company overlay and recolours the company
        /// caption.
        /// </summary>
        private void WeeklyReport_PictureBox_MouseHover(object sender, EventArgs e)
        {
            pictureBoxCompanyOver.Visible = true;
            lblcompany.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxCompanyOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxCompanyOver.Visible = false;
            lblcompany.ForeColor = System.Drawing.Color.Black;
        }
        #endregion

        #region
        private void pictureBoxCompanyOver_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }
        #endregion

        #region
        /// <summary>
        /// Clicking the branch overlay opens BranchMaster, the screen pictureBox1's overlay belongs
        /// to.
        /// </summary>
        private void pictureBoxbranchOver_Click(object sender, EventArgs e)
        {
            displayform("BranchMaster");
        }
        #endregion
        #region
        /// <summary>
        /// pictureBox1's hover shows the branch overlay.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            pictureBoxbranchOver.Visible = true;
            lblBranch.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxbranchOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxbranchOver.Visible = false;
            lblBranch.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {
            pictureBoxDepartmentOver.Visible = true;
            lbldepartment.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxDepartmentOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxDepartmentOver.Visible = false;
            lbldepartment.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBoxDepartmentOver_Click(object sender, EventArgs e)
        {
            displayform("DepartmentMaster");
        }
        #endregion
        #region
        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            pictureBoxdesignationOver.Visible = true;
            lbldesignation.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxdesignationOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxdesignationOver.Visible = false;
            lbldesignation.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBoxdesignationOver_Click(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }
        #endregion
        #region
        private void pictureBox8_MouseHover(object sender, EventArgs e)
        {
            pictureBoxEmployeeOver.Visible = true;
            lblemployee.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBoxEmployeeOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxEmployeeOver.Visible = false;
            lblemployee.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBoxEmployeeOver_Click(object sender, EventArgs e)
        {
            displayform("Employee");
        }
        #endregion
        #region
        /// <summary>
        /// The device-management tile's overlay is datamanagementOver.
        /// </summary>
        private void pictureBox4_MouseHover(object sender, EventArgs e)
        {
            datamanagementOver.Visible = true;
            lblDeviceManagement.ForeColor = System.Drawing.Color.Black;
        }
        private void datamanagementOver_MouseLeave(object sender, EventArgs e)
        {
            datamanagementOver.Visible = false;
            lblDeviceManagement.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        /// <summary>
        /// This overlay opens MachineManagement, while the pictureBox28 hardware tile opens a
        /// separate modal form.
        /// </summary>
        private void datamanagementOver_Click(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }
        #endregion

        #region
        private void pictureBox21_MouseHover(object sender, EventArgs e)
        {
            datatransferover.Visible = true;
            lbldatatransfer.ForeColor = System.Drawing.Color.Black;
        }
        private void datatransferover_MouseLeave(object sender, EventArgs e)
        {
            datatransferover.Visible = false;
            lbldatatransfer.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void datatransferover_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }
        #endregion

        #region
        private void pictureBox22_MouseHover(object sender, EventArgs e)
        {
            usbconverterover.Visible = true;
            lblusbconverter.ForeColor = System.Drawing.Color.Black;
        }
        private void usbconverterover_MouseLeave(object sender, EventArgs e)
        {
            usbconverterover.Visible = false;
            lblusbconverter.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void usbconverterover_Click(object sender, EventArgs e)
        {
            displayform("UploadFromUsb");
        }
        #endregion
        #region
        private void pictureBox16_MouseHover(object sender, EventArgs e)
        {
            timezoneOver.Visible = true;
            lbltimezone.ForeColor = System.Drawing.Color.Black;
        }
        private void timezoneOver_MouseLeave(object sender, EventArgs e)
        {
            timezoneOver.Visible = false;
            lbltimezone.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        /// <summary>
        /// Unlike most overlay clicks, this one keeps the formname guard for SelectModel.
        /// </summary>
        private void timezoneOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModel")
            {
                displayform("SelectModel");
            }
        }
        #endregion
        #region
        private void pictureBox17_MouseHover(object sender, EventArgs e)
        {
            UserRightsoVer.Visible = true;
            lbluserrights.ForeColor = System.Drawing.Color.Black;
        }
        private void UserRightsoVer_MouseLeave(object sender, EventArgs e)
        {
            UserRightsoVer.Visible = false;
            lbluserrights.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        /// <summary>
        /// Guarded overlay click for SelectModelUploadUser, matching pictureBox17_Click.
        /// </summary>
        private void UserRightsoVer_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModelUploadUser")
            {
                displayform("SelectModelUploadUser");
            }
        }
        #endregion

        #region
        /// <summary>
        /// label2 is the caption paired with the hardware overlay.
        /// </summary>
        private void pictureBox28_MouseHover(object sender, EventArgs e)
        {
            HardwareManagementover.Visible = true;
            label2.ForeColor = System.Drawing.Color.Black;
        }
        private void HardwareManagementover_MouseLeave(object sender, EventArgs e)
        {
            HardwareManagementover.Visible = false;
            label2.ForeColor = System.Drawing.Color.Black;
        }

        #endregion

        #region
        /// <summary>
        /// Opens the hardware form modally with no formname check, unlike pictureBox28_Click_1 and
        /// label2_Click.
        /// </summary>
        private void HardwareManagementover_Click(object sender, EventArgs e)
        {
            RaltaTor.HardwareManagement1 AC = RaltaTor.HardwareManagement1.GetForm(this);
            AC.ShowDialog();
        }
        #endregion
        #region
        /// <summary>
        /// This overlay is made visible by pictureBox12_MouseHover further down.
        /// </summary>
        private void generateShiftOver_MouseLeave(object sender, EventArgs e)
        {
            generateShiftOver.Visible = false;
            lblgeneratesshift.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void generateShiftOver_Click(object sender, EventArgs e)
        {
            displayform("GenerateShift");
        }
        #endregion
        #region
        /// <summary>
        /// pictureBox13's overlay is ManualPunchOver.
        /// </summary>
        private void pictureBox13_MouseHover(object sender, EventArgs e)
        {
            ManualPunchOver.Visible = true;
            lblmanuapunch.ForeColor = System.Drawing.Color.Black;
        }
        private void ManualPunchOver_MouseLeave(object sender, EventArgs e)
        {
            ManualPunchOver.Visible = false;
            lblmanuapunch.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void ManualPunchOver_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }
        #endregion
        #region
        private void pictureBox19_MouseHover(object sender, EventArgs e)
        {
            ProcessAttendanceOver.Visible = true;
            lblprocessAttendance.ForeColor = System.Drawing.Color.Black;
        }
        private void ProcessAttendanceOver_MouseLeave(object sender, EventArgs e)
        {
            ProcessAttendanceOver.Visible = false;
            lblprocessAttendance.ForeColor = System.Drawing.Color.Black;
        }

        #endregion
        #region
        private void ProcessAttendanceOver_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }
        #endregion
        #region
        /// <summary>
        /// The reports tile pairs with overlay pictureBox32.
        /// </summary>
        private void pictureBox6_MouseHover(object sender, EventArgs e)
        {
            pictureBox32.Visible = true;
            lblreports.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBox32_MouseLeave(object sender, EventArgs e)
        {
            pictureBox32.Visible = false;
            lblreports.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBox32_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }
        #endregion
        #region
        /// <summary>
        /// The masters tile pairs with overlay pictureBox31.
        /// </summary>
        private void pictureBox9_MouseHover(object sender, EventArgs e)
        {
            pictureBox31.Visible = true;
            lblmasters.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBox31_MouseLeave(object sender, EventArgs e)
        {
            pictureBox31.Visible = false;
            lblmasters.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBox31_Click(object sender, EventArgs e)
        {
            displayform("Master");
        }
        #endregion
        #region
        /// <summary>
        /// pictureBox29 is the overlay for the daily access report. It is shown by
        /// pictureBox30_MouseHover below.
        /// </summary>
        private void pictureBox29_MouseLeave(object sender, EventArgs e)
        {
            pictureBox29.Visible = false;
            lblDailyAccessReport.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBox29_Click_1(object sender, EventArgs e)
        {
            displayform("DailyAccessReport");
        }
        #endregion

        #region
        /// <summary>
        /// The pay setup tile pairs with overlay pictureBox33.
        /// </summary>
        private void pictureBox23_MouseHover(object sender, EventArgs e)
        {
            pictureBox33.Visible = true;
            lblpaysetup.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBox33_MouseLeave(object sender, EventArgs e)
        {
            pictureBox33.Visible = false;
            lblpaysetup.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBox33_Click(object sender, EventArgs e)
        {
            displayform("Paysetup");
        }
        #endregion
        #region


        /// <summary>
        /// The salary process tile pairs with overlay pictureBox34.
        /// </summary>
        private void pictureBox24_MouseHover(object sender, EventArgs e)
        {
            pictureBox34.Visible = true;
            lblsalaryProcess.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBox34_MouseLeave(object sender, EventArgs e)
        {
            pictureBox34.Visible = false;
            lblsalaryProcess.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBox34_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }
        #endregion
        #region
        /// <summary>
        /// The salary report tile pairs with overlay pictureBox35.
        /// </summary>
        private void pictureBox25_MouseHover(object sender, EventArgs e)
        {
            pictureBox35.Visible = true;
            lblsalaryreport.ForeColor = System.Drawing.Color.Black;
        }
        private void pictureBox35_MouseLeave(object sender, EventArgs e)
        {
            pictureBox35.Visible = false;
            lblsalaryreport.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        private void pictureBox35_Click(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }
        #endregion
        #region
        /// <summary>
        /// Hovering pictureBox30 shows overlay pictureBox29, whose click opens DailyAccessReport.
        /// </summary>
        private void pictureBox30_MouseHover(object sender, EventArgs e)
        {
            pictureBox29.Visible = true;
            lblDailyAccessReport.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        /// <summary>
        /// Hovering pictureBox12 shows generateShiftOver, whose click opens GenerateShift.
        /// </summary>
        private void pictureBox12_MouseHover(object sender, EventArgs e)
        {
            generateShiftOver.Visible = true;
            lblgeneratesshift.ForeColor = System.Drawing.Color.Black;
        }
        #endregion

        #region
        /// <summary>
        /// Clearing Database.formname makes every formname guard pass again, so the next click on
        /// any tile opens its screen.
        /// </summary>
        private void pictureBox27_Click(object sender, EventArgs e)
        {
            Database.formname = "";
            // The dashboard is minimised before the other forms are hidden.
            this.WindowState = FormWindowState.Minimized;
            FormCollection openForms = Application.OpenForms;
            foreach (Form frm in openForms)
            {
                // Forms are told apart by their Name property. Every open form other than one
                // named "DashBoardZK" is hidden, not closed, so it stays in Application.OpenForms.
                if (frm.Name != "DashBoardZK")
                {
                    frm.Hide();
                }
            }
        }

        #endregion
        #region
        /// <summary>
        /// The database-selection caption uses the same DBConfig guard as pictureBox18_Click.
        /// </summary>
        private void lblchosedb_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DBConfig")
            {
                displayform("DBConfig");
            }
        }
        #endregion

        #region
        /// <summary>
        /// The daily report overlay opens Daily without a guard, while pictureBox36, the tile
        /// below, checks formname first.
        /// </summary>
        private void pictureBox37_Click(object sender, EventArgs e)//Daily Report
        {
            displayform("Daily");
        }
        #endregion
        #region
        private void pictureBox36_Click(object sender, EventArgs e)//Daily Report
        {
            if (Database.formname != "Daily")
            {
                displayform("Daily");
            }
        }
        #endregion
        #region
        private void label1_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region
        private void pictureBox37_MouseLeave(object sender, EventArgs e)
        {
            pictureBox37.Visible = false;
            lbldailyreport.ForeColor = System.Drawing.Color.Black;
        }
        #endregion
        #region
        /// <summary>
        /// Hovering pictureBox36 shows overlay pictureBox37 and recolours lbldailyreport.
        /// </summary>
        private void pictureBox36_MouseHover(object sender, EventArgs e)
        {
            pictureBox37.Visible = true;
            lbldailyreport.ForeColor = System.Drawing.Color.Black;
        }

        #endregion
        #region
        /// <summary>
        /// The caption click handlers from here on open the same screens as their tiles. They
        /// mostly keep the same formname guard or the lack of it.
        /// </summary>
        private void lbluser_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UserManager")
            {
                displayform("UserManager");
            }
        }
        #endregion
        #region
        private void lblsmsconfig_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Sms_Config")
            {
                displayform("Sms_Config");
            }
        }
        #endregion
        #region
        private void bldatatbase_Click(object sender, EventArgs e)
        {
            if (Database.formname != "MailConfig")
            {
                displayform("MailConfig");
            }
        }
        #endregion
        #region
        private void lblcompany_Click(object sender, EventArgs e)
        {
            if (Database.formname != "CompanyMaster")
            {
                displayform("CompanyMaster");
            }
        }
        #endregion
        #region
        private void lblBranch_Click(object sender, EventArgs e)
        {
            if (Database.formname != "BranchMaster")
            {
                displayform("BranchMaster");
            }
        }
        #endregion
        #region
        private void lbldepartment_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DepartmentMaster")
            {
                displayform("DepartmentMaster");
            }
        }
        #endregion
        #region
        private void lbldesignation_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DesignationMaster")
            {
                displayform("DesignationMaster");
            }
        }
        #endregion
        #region
        private void lblemployee_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Employee")
            {
                displayform("Employee");
            }
        }
        #endregion
        #region
        /// <summary>
        /// Opens EmployeePolicyMaster unconditionally, although pictureBox11_Click checks formname
        /// first.
        /// </summary>
        private void lbltimepolicy_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }
        #endregion
        #region
        /// <summary>
        /// Opens HolidayMaster unconditionally, matching pictureBox5_Click.
        /// </summary>
        private void lblholiday_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }
        #endregion
        #region
        /// <summary>
        /// Opens MachineManagement unconditionally, matching datamanagementOver_Click.
        /// </summary>
        private void lblDeviceManagement_Click(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }
        #endregion
        #region
        /// <summary>
        /// Opens DataTransfer unconditionally, matching pictureBox21_Click.
        /// </summary>
        private void lbldatatransfer_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }
        #endregion
        #region
        private void lblusbconverter_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UploadFromUsb")
            {
                displayform("UploadFromUsb");
            }
        }
        #endregion
        #region
        /// <summary>
        /// Mirrors pictureBox28_Click_1, opening the hardware form modally behind the
        /// "DataManagement" guard.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DataManagement")
            {
                RaltaTor.HardwareManagement1 HM = RaltaTor.HardwareManagement1.GetForm(this);
                HM.ShowDialog();
            }
        }
        #endregion
        #region
        private void lbltimezone_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModel")
            {
                displayform("SelectModel");
            }
        }
        #endregion
        #region
        private void lbluserrights_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModelUploadUser")
            {
                displayform("SelectModelUploadUser");
            }
        }
        #endregion
        #region
        private void lblgeneratesshift_Click(object sender, EventArgs e)
        {
            if (Database.formname != "GenerateShift")
            {
                displayform("GenerateShift");
            }
        }
        #endregion
        #region
        /// <summary>
        /// Opens Manual_Punch unconditionally, matching pictureBox13_Click_1.
        /// </summary>
        private void lblmanuapunch_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }
        #endregion
        #region
        private void lblprocessAttendance_Click(object sender, EventArgs e)
        {
            if (Database.formname != "ManualProcess")
            {
                displayform("ManualProcess");
            }
        }
        #endregion
        #region
        /// <summary>
        /// The masters caption opens Master behind the same guard as pictureBox9_Click_1.
        /// </summary>
        private void lblmasters_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Master")
            {
                displayform("Master");
            }
        }
        #endregion
        #region
        private void lblreports_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Monthly")
            {
                displayform("Monthly");
            }
        }
        #endregion
        #region
        private void lblDailyAccessReport_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessReport")
            {
                displayform("DailyAccessReport");
            }
        }
        #endregion
        #region
        private void lblpaysetup_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Paysetup")
            {
                displayform("Paysetup");
            }
        }
        #endregion
        #region
        /// <summary>
        /// Unlike pictureBox24_Click, this caption guards SalaryProcess with the formname check.
        /// </summary>
        private void lblsalaryProcess_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SalaryProcess")
            {
                displayform("SalaryProcess");
            }
        }
        #endregion
        #region
        private void lblsalaryreport_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SalaryReport")
            {
                displayform("SalaryReport");
            }
        }
        #endregion
        #region
        /// <summary>
        /// pictureBox53 and pictureBox52 both open DailyAccessActivityTH behind the same guard, so
        /// the tile and its overlay lead to one screen.
        /// </summary>
        private void pictureBox53_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessActivityTH")
            {
                displayform("DailyAccessActivityTH");
            }
        }
        #endregion
        #region
        private void pictureBox52_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessActivityTH")
            {
                displayform("DailyAccessActivityTH");
            }
        }
        #endregion
        #region
        /// <summary>
        /// Hovering pictureBox53 shows pictureBox52 as its overlay and recolours lblactivityy.
        /// </summary>
        private void pictureBox53_MouseHover(object sender, EventArgs e)
        {
            pictureBox52.Visible = true;
            lblactivityy.ForeColor = System.Drawing.Color.Black;
        }
        #endregion

    }
}
