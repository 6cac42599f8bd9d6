/*
 * Sets up the main dashboard window and keeps its attendance counters. The Load handler sizes and
 * places header and footer controls from the window size, fills the download-type and machine
 * lists, and asks the ActiveX control to open port 7005. It then shows the login dialog and shows
 * or hides menus from the logged-in user's Mst_user row and from Program.devicemodel. Most click
 * handlers pass a fixed screen name to displayform, and the hover and leave handlers have empty
 * bodies. SANS writes today's attendance rows to an XML file, and the two LoadEmployeeAttendance
 * methods fill the same four counter labels from SQL Server or from Access. Order matters in Load:
 * the user query reads Database.uid only after the modal login dialog closes, and the devicemodel
 * 10 block runs last, so the menus it hides stay hidden whatever the permission checks chose.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using DoNetDrive.Protocol.Fingerprint.Test;
using System.Data.OleDb;
using System.Reflection;
using SuperWebSocket;
using SuperSocket.SocketBase;
using DoNetDrive.Protocol.Door;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Common;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using AutoUpdaterDotNET;


namespace Zaltezo._7
{
    public partial class Selmelio_DashBoard : Form, DoNetDrive.Protocol.Fingerprint.Test.INMain
    {
        /// <summary>
        /// Public and static, so it can be reached without an instance; it is null until
        /// Selmelio_DashBoard_Load assigns it.
        /// </summary>
        public static Selmelio_DashBoard gfrmMain;
        /// <summary>
        /// Reset to false on every load of this form.
        /// </summary>
        public static bool _IsClosed;
       
        private Panel panel6;
        private ToolStripMenuItem updateLoanToolStripMenuItem;
        private ToolStripMenuItem salaryProcessToolStripMenuItem;
        private ToolStripMenuItem salaryReportToolStripMenuItem;
        private Panel panel4;
        /// <summary>
        /// ActiveX control whose OpenNetwork is called with port 7005 during Load.
        /// </summary>
        private AxRealSvrOcxTcpLib.AxRealSvrOcxTcp axRealSvrOcxTcp1;
        private Label label18;
        private Label label17;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem24;
        private ToolStripMenuItem salarySetupToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem accessControlToolStripMenuItem;
        private ToolStripMenuItem exportDataInERPToolStripMenuItem;
        private ToolStripMenuItem proDeviceTimeZoneUserRightsToolStripMenuItem;
        private ToolStripMenuItem tempratureReportToolStripMenuItem;
        private TabControl tabControl1;
        /// <summary>
        /// Shows Database.ServerPort as text once the form loads.
        /// </summary>
        private TextBox txtUDPLocalPort;
        /// <summary>
        /// Bound in Load to the machine table, whose first row is a MachineNo 0 / "Select"
        /// placeholder; the displayed text is MachineNo and the value is MachineIP.
        /// </summary>
        private ComboBox cbomanhineNo;
        private ToolStripMenuItem downloadLogFromPro2KToolStripMenuItem;
        private PictureBox pictureBox2;
        private ToolStripMenuItem toolStripMenuItem5;
        /// <summary>
        /// Filled in Load from a five-entry list, with index 2 selected.
        /// </summary>
        private ComboBox cmbDownloadType;
        private ComboBox ComBox_DeviceList;
        private PictureBox pictureBox13;
        private PictureBox button5;
        /// <summary>
        /// Absent, total, present and late counters; absent is worked out as total minus present
        /// rather than read from a query.
        /// </summary>
        private Label lblCountTotalAbsent1;
        private Label lblCountTotalEmp1;
        private Label lblCountTotalPresentEmp1;
        private Label lblCountTotalLAte1;
        private ToolStripMenuItem dataMonitorToolStripMenuItem;
        private ToolStripMenuItem gYMManagementToolStripMenuItem;
        private Button button1;
        private Button button2;
        private ToolStripMenuItem fingerReaderToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem11;

        /// <summary>
        /// Runs the whole start-up sequence: layout, lists, device network, login, then
        /// permission-driven visibility. The login dialog blocks this handler until it closes, so
        /// every step after it sees the state left by that dialog.
        /// </summary>
        private void Selmelio_DashBoard_Load(object sender, EventArgs e)
        {
            Point pictureLocation = new Point();
            // Pins pictureBox2 30 pixels in from the right edge: with Width 1200 and pictureBox2
            // 100 wide, X = 1200 - 130 = 1070.
            pictureLocation.X = this.Width - (pictureBox2.Width + 30);
            pictureLocation.Y = 1;
            pictureBox2.Location = pictureLocation;
            panel6.Width = this.Width;
            // gfrmMain is the running dashboard, the main window other screens hand to HardwareManagement1.
            gfrmMain = this;
            toolStripMenuItem11.Text = Program.softwareVersion;
            Database.language = "English";
            // Device model 8 hides the ERP export menu and the top-right picture.
            if (Program.devicemodel == 8)
            {
                exportDataInERPToolStripMenuItem.Visible = false;
                pictureBox2.Visible = false;
            }
            Point panel4Location = new Point();
            // Puts panel4 in the bottom-right corner, 65 pixels above the bottom edge: Height 800
            // and panel4 height 100 give Y = 635.
            panel4Location.X = this.Width - panel4.Width;
            panel4Location.Y = this.Height - panel4.Height - 65;
            panel4.Location = panel4Location;
            ToolLanguage.LoadLanguage("English.xml");
            // BeginInvoke queues this layout step rather than running it now, so it runs when the
            // message loop next pumps, which can be the modal loop of the login dialog further
            // down.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                button5.Visible = false;
                label17.Visible = false;
                // Moves pictureBox13 into the slot of the hidden button5 and places label18 23
                // pixels right of label17; the dept_per branch below repeats or shifts this
                // layout.
                pictureBox13.Location = button5.Location;
                Point label18Location = new Point();
                label18Location.X = label17.Location.X + 23;
                label18Location.Y = label17.Location.Y;
                label18.Location = label18Location;

            }));
            BeginAutoUpdate();


            txtUDPLocalPort.Text = Database.ServerPort.ToString();

            string[] downArr2 = { "User photo", "Fingerprint Feature Code", "Infrared Face Feature Code", "Dynamic Facial Feature Code" };
            // "Record photos" sits at index 2 of this list, so SelectedIndex = 2 selects it.
            string[] downArrWithoutT28_2 = { "User photo", "Fingerprint Feature Code", "Record photos", "Infrared Face Feature Code", "Dynamic Facial Feature Code" };
            cmbDownloadType.Items.Clear();
            cmbDownloadType.Items.AddRange(downArrWithoutT28_2);
            cmbDownloadType.SelectedIndex = 2;
            panel6.Width = this.Width;

            _IsClosed = false;
            tabControl1.Visible = false;
            // The device combo shows the SN member of whatever objects are later added to it.
            ComBox_DeviceList.DisplayMember = "SN";

            try
            {
                DataTable machineList;
        
                // Both branches run the same query: a placeholder row with MachineNo 0 and
                // MachineIP 'Select', followed by machines of the listed types, all ordered by
                // MachineNo, so the placeholder leads whenever real machine numbers are positive.
                if (Database.dbtype == "MS ACCESS")
                {
                    machineList = AccessDataBase.GetDataTable("  select top 1 0 as MachineNo, 'Select' as MachineIP,In_out  from Mst_MachineType1 union all Select MachineNo,MachineIP,In_out from Mst_MachineType1  where MachineType  in('RF-Series','pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500','RS70 New','T28 New','Pro1400+','T52F Pro','Pro1800+') order by MachineNo");
                }
                else
                {
                    machineList = Database.ExecuteTextDataTable(Database.constr, "  select top 1 0 as MachineNo, 'Select' as MachineIP,In_out  from Mst_MachineType1 union all Select MachineNo,MachineIP,In_out from Mst_MachineType1  where  MachineType  in('RF-Series','pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500','RS70 New','T28 New','Pro1400+','T52F Pro','Pro1800+') order by MachineNo  ");
                }
                // More than one row means at least one real machine exists; Rows[1] is then the
                // first real machine, and its In_out value becomes Program.mode.
                if (machineList.Rows.Count > 1)
                {
                    Program.mode = machineList.Rows[1]["In_out"].ToString();
                    // Invoke from the worker sends IniForm back to the UI thread, so IniForm runs
                    // there once the UI thread pumps messages, not inside this handler.
                    Task.Run(() =>
                    {
                        Invoke(new Action(IniForm));
                    });


                }
                cbomanhineNo.DataSource = machineList;
                // DataColumn.ToString returns the column name here, so display and value members
                // are "MachineNo" and "MachineIP".
                cbomanhineNo.DisplayMember = machineList.Columns["MachineNo"].ToString();
                cbomanhineNo.ValueMember = machineList.Columns["MachineIP"].ToString();



            }
            catch (Exception ex)
            {

            }

            // Program.viewlogo 1 shows the two logo-related menu items; any other value hides
            // them.
            if (Program.viewlogo == 1)
            {
                toolStripMenuItem24.Visible = true;
                toolStripMenuItem20.Visible = true;
            }
            else
            {
                toolStripMenuItem24.Visible = false;
                toolStripMenuItem20.Visible = false;

            }
            // The return code of OpenNetwork is kept in open.
            int open = axRealSvrOcxTcp1.OpenNetwork(7005);
            // The automatic report mail of the saved mail settings is armed once, as the program starts.
            try
            {
                Mail_Config.StartDailyScheduler();
            }
            catch (Exception)
            {
            }
            Point loc;

            loc = new Point();
            // hh is the 12-hour clock hour, and the trailing "  |" separates the menu-strip items.
            toolStripMenuItem1.Text = DateTime.Now.ToString("dd-MMM-yyyy hh:mm") + "  |";
            toolStripMenuItem13.Text = DateTime.Now.ToString("hh:mm") + "  |";


            // Modal: this handler waits here until the login dialog closes, and setLanguage runs
            // only after that.
            oldLogin rlogin = new oldLogin();
            rlogin.ShowDialog();
            setLanguage();

            // The MS Access build hides toolStripMenuItem4.
            if (Database.dbtype == "MS ACCESS")
            {
                toolStripMenuItem4.Visible = false;

            }
            else
            {
            }
            // Reads the row of the user in Database.uid; with no row, the permission-driven
            // section is skipped and the controls keep their current visibility.
            DataTable userRows = new DataTable();
            if (Database.dbtype == "MS ACCESS")
            {
                userRows = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());
            }
            else
            {
                userRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());
            }
            if (userRows.Rows.Count > 0)
            {
                // per is a comma-separated list of numeric ids. Characters build up entry until a
                // comma, and then entry is compared with 30: "12,30,45," yields 12, 30 and 45, so
                // found becomes true. An id with no comma after it is never compared, and an empty
                // entry such as in "1,,2," makes Convert.ToInt32 throw FormatException.
                string permissions = userRows.Rows[0]["per"].ToString();
                string entry = "";
                int oneface = 30;

                bool found = false;

                foreach (var item in permissions)
                {
                    if (item.ToString() == ",")
                    {
                        if (oneface == Convert.ToInt32(entry))
                        {
                            found = true;

                        }
                        entry = "";
                    }
                    else
                    {
                        entry += item.ToString().Trim();
                    }
                }
                if (found)
                {
                }
                else
                {
                }
                string entry1 = "";
                int oneface1 = 34;

                bool found1 = false;

                // Same scan for id 34, but it stops at the first match.
                foreach (var item in permissions)
                {
                    if (item.ToString() == ",")
                    {
                        if (oneface1 == Convert.ToInt32(entry1))
                        {
                            found1 = true;
                            break;
                        }
                        entry1 = "";
                    }
                    else
                    {
                        entry1 += item.ToString().Trim();
                    }
                }


                // dept_per "1" shows the salary menus and the button5/label17 pair and moves
                // pictureBox13 150 pixels right. label18 follows it: label17 at X 200 puts label18
                // at 200 + 23 + 150 = 373.
                string check = userRows.Rows[0]["dept_per"].ToString();
                if (check.Trim() == "1")
                {
                    updateLoanToolStripMenuItem.Visible = true;
                    salarySetupToolStripMenuItem.Visible = true;
                    salaryReportToolStripMenuItem.Visible = true;
                    salaryProcessToolStripMenuItem.Visible = true;
                    button5.Visible = true;
                    label17.Visible = true;
                    pictureBox13.Visible = true;
                    label18.Visible = true;
                    Point manualPunchLocation = new Point();
                    manualPunchLocation.X = pictureBox13.Location.X + 150;
                    manualPunchLocation.Y = pictureBox13.Location.Y;
                    pictureBox13.Location = manualPunchLocation;
                    Point label18Location = new Point();
                    label18Location.X = label17.Location.X + 23 + 150;
                    label18Location.Y = label17.Location.Y;
                    label18.Location = label18Location;
                }
                else
                {
                    // Any other dept_per value hides the salary entries and reuses the same
                    // collapsed layout as the queued step near the top of Load.
                    updateLoanToolStripMenuItem.Visible = false;
                    salarySetupToolStripMenuItem.Visible = false;
                    salaryReportToolStripMenuItem.Visible = false;
                    salaryProcessToolStripMenuItem.Visible = false;
                    button5.Visible = false;
                    label17.Visible = false;
                    pictureBox13.Location = button5.Location;
                    Point label18Location = new Point();
                    label18Location.X = label17.Location.X + 23;
                    label18Location.Y = label17.Location.Y;
                    label18.Location = label18Location;

                }
                try
                {
                    // AllowAccess "0" clears Program.AllowAccesscontrol and hides the
                    // access-control menu and both buttons; any other value sets the flag to 1 and
                    // shows them.
                    if (userRows.Rows[0]["AllowAccess"].ToString() == "0")
                    {
                        Program.AllowAccesscontrol = 0;
                        accessControlToolStripMenuItem.Visible = false;
                        button1.Visible = false;
                        button2.Visible = false;

                    }
                    else
                    {
                        Program.AllowAccesscontrol = 1;
                        accessControlToolStripMenuItem.Visible = true;
                        button1.Visible = true;
                        button2.Visible = true;
                    }
                }
                catch (Exception)
                {
                    // Reached when reading AllowAccess throws, for example when the column is
                    // absent; the flag and the three controls then keep their earlier state while
                    // a Mail_Config dialog is shown modally.
                    Mail_Config pUser = new Mail_Config();
                    pUser.ShowDialog();
                }
            }
            if (Program.viewlogo == 1)
            {
            }
            // Device model 10 runs after the permission checks, so the menus and controls it hides
            // stay hidden even if dept_per showed them. label18 then takes label17's position and
            // reads "Exit".
            if (Program.devicemodel == 10)
            {
                dataMonitorToolStripMenuItem.Visible = false;
                exportDataInERPToolStripMenuItem.Visible = false;
                downloadLogFromPro2KToolStripMenuItem.Visible = false;
                toolStripMenuItem5.Visible = false;
                gYMManagementToolStripMenuItem.Visible = false;
                fingerReaderToolStripMenuItem.Visible = false;
                proDeviceTimeZoneUserRightsToolStripMenuItem.Visible = false;

                salarySetupToolStripMenuItem.Visible = false;
                salaryReportToolStripMenuItem.Visible = false;
                tempratureReportToolStripMenuItem.Visible = false;
                updateLoanToolStripMenuItem.Visible = false;
                salaryProcessToolStripMenuItem.Visible = false;
                button5.Visible = false;
                label17.Visible = false;
                toolStripMenuItem4.Visible = false;
                pictureBox13.Location = button5.Location;
                label18.Location = label17.Location;
                label18.Text = "     Exit";
            }

            Database.language = "English";

        }

        /// <summary>
        /// Handlers like this one pass a fixed screen name to displayform, and several controls
        /// share a name: pictureBox6, pictureBox32 and lblreports all open "Monthly".
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }

        private void pictureBox14_Click_1(object sender, EventArgs e)
        {
            displayform("MailConfig");
        }

        private void pictureBox10_Click(object sender, EventArgs e)
        {
            displayform("Sms_Config");
        }
        private void pictureBox11_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }

        private void pictureBox15_Click(object sender, EventArgs e)
        {


            displayform("UserManager");


        }

        private void pictureBox16_Click(object sender, EventArgs e)
        {
            displayform("SelectModel");
        }

        private void pictureBox17_Click(object sender, EventArgs e)
        {
            displayform("SelectModelUploadUser");
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox18_Click(object sender, EventArgs e)
        {
            displayform("DBConfig");
        }

        private void pictureBox12_Click(object sender, EventArgs e)
        {
            displayform("GenerateShift");
        }

        private void pictureBox13_Click_1(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        private void pictureBox19_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void pictureBox20_Click(object sender, EventArgs e)
        {
            displayform("SampleWelcome");
        }

        private void pictureBox21_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }

        private void pictureBox22_Click(object sender, EventArgs e)
        {
            displayform("UploadFromUsb");
        }

        private void tabPage7_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox23_Click(object sender, EventArgs e)
        {
            displayform("Paysetup");
        }

        private void pictureBox24_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

        private void pictureBox25_Click(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }

        private void pictureBox20121212_Click(object sender, EventArgs e)
        {

        }

        private void tabControl1_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox20_Click_1(object sender, EventArgs e)
        {

        }

        private void pictureBox28_Click_1(object sender, EventArgs e)
        {
            displayform("DataManagement");
        }

        private void pictureBox9_Click_1(object sender, EventArgs e)
        {
            displayform("Master");
        }

        private void pictureBox29_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox30_Click(object sender, EventArgs e)
        {
            displayform("DailyAccessReport");
        }

        private void pictureBox11_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxTimepolicyOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox7_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxShiftOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox5_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxHolidayOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxTimepolicyOver_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }

        private void pictureBoxShiftOver_Click(object sender, EventArgs e)
        {
            displayform("ShiftMaster");
        }

        private void pictureBoxHolidayOver_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }

        private void pictureBox14_MouseHover(object sender, EventArgs e)
        {
        }

        private void pictureBoxdatabaseover_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox10_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxsmsconfig_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxdatabaseover_Click(object sender, EventArgs e)
        {
            displayform("MailConfig");

        }

        private void pictureBoxsmsconfig_Click(object sender, EventArgs e)
        {
            displayform("Sms_Config");
        }

        private void pictureBox15_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxuser_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxuser_Click(object sender, EventArgs e)
        {
            displayform("UserManager");
        }

        private void pictureBox18_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxselectdatabase_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxselectdatabase_Click(object sender, EventArgs e)
        {
            displayform("DBConfig");
        }

        private void WeeklyReport_PictureBox_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxCompanyOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxCompanyOver_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void pictureBoxbranchOver_Click(object sender, EventArgs e)
        {
            displayform("BranchMaster");
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxbranchOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxDepartmentOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxDepartmentOver_Click(object sender, EventArgs e)
        {
            displayform("DepartmentMaster");
        }

        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxdesignationOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxdesignationOver_Click(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }

        private void pictureBox8_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox4_MouseHover(object sender, EventArgs e)
        {

        }

        private void datamanagementOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void datamanagementOver_Click(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }

        private void pictureBox21_MouseHover(object sender, EventArgs e)
        {

        }

        private void datatransferover_MouseLeave(object sender, EventArgs e)
        {

        }

        private void datatransferover_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }

        private void pictureBox22_MouseHover(object sender, EventArgs e)
        {

        }

        private void usbconverterover_MouseLeave(object sender, EventArgs e)
        {

        }

        private void usbconverterover_Click(object sender, EventArgs e)
        {
            displayform("UploadFromUsb");
        }

        private void pictureBox16_MouseHover(object sender, EventArgs e)
        {

        }

        private void timezoneOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void timezoneOver_Click(object sender, EventArgs e)
        {
            displayform("SelectModel");
        }

        private void pictureBox17_MouseHover(object sender, EventArgs e)
        {

        }

        private void UserRightsoVer_MouseLeave(object sender, EventArgs e)
        {

        }

        private void UserRightsoVer_Click(object sender, EventArgs e)
        {
            displayform("SelectModelUploadUser");
        }

        private void pictureBox28_MouseHover(object sender, EventArgs e)
        {

        }

        private void HardwareManagementover_MouseLeave(object sender, EventArgs e)
        {

        }

        private void HardwareManagementover_Click(object sender, EventArgs e)
        {
            displayform("DataManagement");

        }

        private void generateShiftOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void generateShiftOver_Click(object sender, EventArgs e)
        {
            displayform("GenerateShift");
        }

        private void pictureBox13_MouseHover(object sender, EventArgs e)
        {

        }

        private void ManualPunchOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void ManualPunchOver_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        private void pictureBox19_MouseHover(object sender, EventArgs e)
        {

        }

        private void ProcessAttendanceOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void ProcessAttendanceOver_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void pictureBox6_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox32_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox32_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void pictureBox9_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox31_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox31_Click(object sender, EventArgs e)
        {
            displayform("Master");
        }

        private void pictureBox29_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox29_Click_1(object sender, EventArgs e)
        {
            displayform("DailyAccessReport");
        }

        private void pictureBox23_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox33_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox33_Click(object sender, EventArgs e)
        {
            displayform("Paysetup");
        }

        private void pictureBox24_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox34_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox34_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

        private void pictureBox25_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox35_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox35_Click(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }

        private void pictureBox30_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox12_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears Database.formname before minimizing the window.
        /// </summary>
        private void pictureBox27_Click(object sender, EventArgs e)
        {
            Database.formname = "";
            this.WindowState = FormWindowState.Minimized;
        }

        private void lblchosedb_Click(object sender, EventArgs e)
        {
            displayform("DBConfig");
        }

        private void pictureBox37_Click(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void pictureBox36_Click(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void label1_Click(object sender, EventArgs e)
        {
            displayform("Daily");
        }
        private void pictureBox37_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox36_MouseHover(object sender, EventArgs e)
        {

        }


        private void lbluser_Click(object sender, EventArgs e)
        {
            displayform("UserManager");
        }

        private void lblsmsconfig_Click(object sender, EventArgs e)
        {
            displayform("Sms_Config");
        }

        private void bldatatbase_Click(object sender, EventArgs e)
        {
            displayform("MailConfig");
        }

        private void lblcompany_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void lblBranch_Click(object sender, EventArgs e)
        {
            displayform("BranchMaster");
        }

        private void lbldepartment_Click(object sender, EventArgs e)
        {
            displayform("DepartmentMaster");
        }

        private void lbldesignation_Click(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }

        private void lbltimepolicy_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }

        private void lblholiday_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }

        private void lblDeviceManagement_Click(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }
        private void lbldatatransfer_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }
        private void lblusbconverter_Click(object sender, EventArgs e)
        {
            displayform("UploadFromUsb");
        }

        private void label2_Click(object sender, EventArgs e)
        {
            displayform("DataManagement");
        }

        private void lbltimezone_Click(object sender, EventArgs e)
        {
            displayform("SelectModel");
        }

        private void lbluserrights_Click(object sender, EventArgs e)
        {
            displayform("SelectModelUploadUser");
        }

        private void lblgeneratesshift_Click(object sender, EventArgs e)
        {
            displayform("GenerateShift");
        }

        private void lblmanuapunch_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        private void lblprocessAttendance_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void lblmasters_Click(object sender, EventArgs e)
        {
            displayform("Master");
        }

        private void lblreports_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void lblDailyAccessReport_Click(object sender, EventArgs e)
        {
            displayform("DailyAccessReport");
        }

        private void lblpaysetup_Click(object sender, EventArgs e)
        {
            displayform("Paysetup");
        }

        private void lblsalaryProcess_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

        private void lblsalaryreport_Click(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }

        private void pictureBox53_Click(object sender, EventArgs e)
        {
            displayform("DailyAccessActivityTH");
        }

        private void pictureBox52_Click(object sender, EventArgs e)
        {
            displayform("DailyAccessActivityTH");
        }

        private void pictureBox53_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox52_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox54_Click(object sender, EventArgs e)
        {
            displayform("LeaveMaster");
        }

        private void pictureBox55_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox54_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox55_Click(object sender, EventArgs e)
        {
            displayform("LeaveMaster");
        }

        private void label1_Click_1(object sender, EventArgs e)
        {
            displayform("LeaveMaster");
        }

        /// <summary>
        /// Decodes Base64 text into an Image. Bad Base64 throws FormatException from
        /// Convert.FromBase64String, and bytes that are not an image make Image.FromStream throw
        /// ArgumentException.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            // The constructor wraps imageBytes with a fixed capacity, and the stream is never
            // disposed; Image.FromStream needs its stream open for as long as the image is used.
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            Image image = Image.FromStream(ms, true);
            return image;
        }

        /// <summary>
        /// Exports today's attendance to an XML file named from today's date. Any failure in the
        /// query or the write is caught and ignored, so no file appears.
        /// </summary>
        private void SANS()
        {
            try
            {
                string InTimeZone = "";
                string OutTimeZone = "";
                // One machine row supplies both the In and Out labels. With two or more rows, rows
                // 0 and 1 are used; the query has no ORDER BY, so the server's return order
                // decides which row is In.
                DataTable machineZones = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select  TimeZone1 from dbo.mst_machineType1");
                if (machineZones.Rows.Count > 0)
                {
                    if (machineZones.Rows.Count == 1)
                    {
                        InTimeZone = machineZones.Rows[0]["TimeZone1"].ToString();
                        OutTimeZone = machineZones.Rows[0]["TimeZone1"].ToString();
                    }
                    if (machineZones.Rows.Count > 1)
                    {
                        InTimeZone = machineZones.Rows[0]["TimeZone1"].ToString();
                        OutTimeZone = machineZones.Rows[1]["TimeZone1"].ToString();
                    }

                }
                else
                {
                    // With no machine rows, these fixed texts fill the two device columns of every
                    // exported row.
                    InTimeZone = "No device Add for In";
                    OutTimeZone = "No device Add for Out";
                }

                // For each employee row today it returns the punch-in date and time and the out
                // date and time, using the in date and '00:00' when OUT2 is null. It also returns
                // a SAME DAY or CROSS DAY flag and the shift range. len(in1)>11 drops rows whose
                // IN1 is null or too short.
                DataTable todaysAttendance = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select  EmpCode as EmployeeCode,"
                + " FORMAT(IN1, 'dd-MM-yyyy') as IN_DATE,"
                + " convert(char(5), IN1, 108) as IN_PUNCH_IN_TIME,"
                + " isnull (FORMAT(OUT2, 'dd-MM-yyyy') , FORMAT(IN1, 'dd-MM-yyyy')) as OUT_DATE,"
                + " isnull( convert(char(5), OUT2, 108),'00:00') as PUNCH_OUT_TIME,"
                + " CASE"
                + " WHEN FORMAT(IN1, 'MM-dd-yyyy') = FORMAT(Out2, 'MM-dd-yyyy')  THEN 'SAME DAY'"
                + "  when Out2 is NULL then 'SAME DAY'"
                + "  ELSE 'CROSS DAY'"
                + " END"
                + " as SAME_DAY_OR_CROSS_DAY_SHIFT,"
                + " CONVERT(char(5), SHIFTSTARTTIME, 108) + ' - ' + cast(CONVERT(char(5), SHIFTENDTIME, 108) as nvarchar) as SHIFT_TIME,"
                + " SHIFTATTENDED as SHIFT_NAME,"
                + " '" + InTimeZone + "' as InDeviceId,"
                + " '" + OutTimeZone + "' as OutDeviceId"
                + " from Tran_Attendance t , Mst_Employee e where e.EmpId = t.EmpId and "
                + " convert(varchar, dateoffice,112)   Between   '" + DateTime.Now.ToString("yyyyMMdd") + "'  and   '" + DateTime.Now.ToString("yyyyMMdd") + "'  and len(in1)>11 ");


                DataSet ds = new DataSet();

                // DataSetName becomes the XML root element name, and each row is written as an
                // element named after the table.
                ds.DataSetName = "DocumentElement";
                ds.Tables.Add(todaysAttendance);
              
                // The file name uses MMddyyyy, so a second export on the same day writes to the
                // same path.
                ds.WriteXml(@"c:\inetpub\wwwroot\site-hrms\" + DateTime.Now.ToString("MMddyyyy") + ".xml");
            }
            catch (Exception ddd)
            {

            }

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Every tick of timer2 calls realtimedata.
            realtimedata();
        }

        /// <summary>
        /// SQL Server twin of LoadEmployeeAttendanceAccess: today's total, present (IN1 set) and late
        /// counters for the active employees of the user's branches (Database.Branch_Per, a comma list of
        /// ids), and absent as total minus present. A failed query leaves the labels as they were.
        /// </summary>
        protected void LoadEmployeeAttendanceSQL()
        {
            // Wrapping both sides in commas turns LIKE into an exact id match: with @branches
            // "1,3", Branchid 3 gives ',1,3,' like '%,3,%' (true), while Branchid 13 gives
            // '%,13,%' (false). An id list with spaces after its commas would match nothing past
            // the first id.
            string inBranch = "',' + @branches + ',' like '%,' + cast(e.Branchid as varchar(20)) + ',%'";
            // Style 112 renders dates as yyyymmdd, so dateoffice matches today regardless of its
            // time part.
            string today = " and e.EmpId=t.EmpId and convert(char(8),t.dateoffice,112)=convert(char(8),getdate(),112)";
            try
            {
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(Database._WF_APPLICATION))
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select (select count(*) from Mst_Employee e where e.active=1 and " + inBranch + ") as TotalEMployee, "
                    + "(select count(*) from Tran_Attendance t, Mst_Employee e where e.active=1 and " + inBranch + today + " and len(t.IN1)>10) as TotalPresent, "
                    + "(select count(*) from Tran_Attendance t, Mst_Employee e where e.active=1 and " + inBranch + today + " and t.lateArrival>0) as Latetotal", con))
                {
                    // A null or empty branch list becomes "0", which matches only a branch whose
                    // id is 0.
                    cmd.Parameters.AddWithValue("@branches", string.IsNullOrEmpty(Database.Branch_Per) ? "0" : Database.Branch_Per);
                    DataTable dt = new DataTable();
                    new System.Data.SqlClient.SqlDataAdapter(cmd).Fill(dt);
                    // Present counts matching attendance rows, and absent is total minus that
                    // count: 50 active employees and 42 present rows give 8 absent.
                    int total = Convert.ToInt32(dt.Rows[0]["TotalEMployee"]);
                    int present = Convert.ToInt32(dt.Rows[0]["TotalPresent"]);
                    lblCountTotalEmp1.Text = total.ToString();
                    lblCountTotalPresentEmp1.Text = present.ToString();
                    lblCountTotalLAte1.Text = dt.Rows[0]["Latetotal"].ToString();
                    lblCountTotalAbsent1.Text = (total - present).ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Access version of the counters, run as two separate queries on one connection. Fill
        /// opens the closed connection and closes it again, so both commands can reuse it. Each
        /// step has its own catch, so one failing query leaves the labels it would set unchanged.
        /// </summary>
        protected void LoadEmployeeAttendanceAccess()
        {
            OleDbConnection connection = new OleDbConnection(Database._WF_APPLICATION);
            string CombainBranch = "";
            // A null branch list also resets Database.Branch_Per to "0", while an empty one
            // changes only the local copy.
            if (Database.Branch_Per != null)
            {
                CombainBranch = Database.Branch_Per.ToString();
                int a = CombainBranch.Length;
                if (CombainBranch.Length == 0)
                {
                    CombainBranch = "0";
                }
            }
            else
            {
                Database.Branch_Per = "0";
                CombainBranch = "0";
            }

            try
            {
                // DateSerial(y, m, d) + TimeSerial(0, 0, 0) up to TimeSerial(23, 59, 59) spans
                // today from midnight to its last whole second.
                string todayCondition = "    dateoffice Between  DateSerial(" + DateTime.Now.Year + ", " + DateTime.Now.Month + ", " + DateTime.Now.Day +
             ") + TimeSerial(0, 0, 0)  and DateSerial(" + DateTime.Now.Year + ", " + DateTime.Now.Month + ", " + DateTime.Now.Day + ") +" +
              "TimeSerial(23, 59, 59) ";
                DataTable dt = new DataTable();
                // The branch list goes straight into IN(...), so it must be comma-separated
                // numbers; "0" selects branch 0 only. LEN(IN1)>10 counts rows that have a
                // punch-in.
                OleDbCommand cmd = new OleDbCommand("Select  distinct (Select COUNT(*) from Mst_Employee Where active=1  And  Branchid in(" + CombainBranch + ")) as TotalEMployee , "
                    + "Count(t.empid) as TotalPresent    FROM Tran_Attendance t,Mst_Employee e  wHERE LEN(IN1)>10  and    " + todayCondition + "   and  e.Branchid in(" + CombainBranch + ") and  e.EmpId=t.EmpId and  e.active=1", connection);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    lblCountTotalPresentEmp1.Text = dt.Rows[0]["TotalPresent"].ToString();
                    lblCountTotalEmp1.Text = dt.Rows[0]["TotalEMployee"].ToString();
                }
                else
                {

                }
            }
            catch (Exception ex)
            {

            }


            try
            {
                DataTable dt = new DataTable();
                // Same branch and active filters as above, but today is matched by day, month and
                // year parts, and only rows with lateArrival above zero are counted.
                OleDbCommand cmd = new OleDbCommand("Select  (Select COUNT(*) from Mst_Employee Where active=1  And  Branchid in(" + CombainBranch + ")) as TotalEMployee , "
                    + "Count(t.empid) as Latetotal    FROM Tran_Attendance t,Mst_Employee e  where     day(t.dateoffice)=" + System.DateTime.Now.Day + "  "
                    + "and month(t.dateoffice)=" + DateTime.Now.Month + "   and year(t.dateoffice)=" + DateTime.Now.Year + " and  e.EmpId=t.EmpId "
                    + " And lateArrival>0 and e.active=1 And  e.Branchid in(" + CombainBranch + ")", connection);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    lblCountTotalLAte1.Text = dt.Rows[0]["Latetotal"].ToString();
                }
                else
                {

                }
            }
            catch (Exception ex)
            {

            }

            try
            {
                // Works from the label texts, so it relies on both queries above having written
                // numbers: 30 total and 27 present give 3. If either label still holds non-numeric
                // text, int.Parse throws and the absent label keeps its old value.
                int absent = int.Parse(lblCountTotalEmp1.Text.Trim()) - int.Parse(lblCountTotalPresentEmp1.Text.Trim());
                lblCountTotalAbsent1.Text = absent.ToString();
            }
            catch (Exception ex)
            {

            }
        }
    }
}
