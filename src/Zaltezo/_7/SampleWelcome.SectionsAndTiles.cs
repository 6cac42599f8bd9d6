/*
 * Handles the dashboard's clicks: most picture-box tile handlers create a new form and show it
 * modally with ShowDialog, while several menu-item handlers swap a user control into the shared
 * host panel panel2_LiteData. panel2_LiteData is the state those menu handlers share: each one
 * clears it before adding its own control, so one hosted control replaces the last, and the Fill
 * docking set on the panel by the File and Transaction items stays in place for the items that
 * follow. With a modal form, control returns to the dashboard only when that form closes, and
 * these handlers pass no data into the forms apart from the gfrmMain reference given to
 * HardwareManagement1.GetForm. A timer handler keeps label17 showing the current date and time,
 * and Dispose releases the designer's components container. Several tiles open the same form type
 * through separate handlers, so changing what a tile opens means editing the handler the designer
 * actually wires to that tile.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;
using SortOrder = System.Windows.Forms.SortOrder;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms.DataVisualization.Charting;

namespace Zaltezo._7
{
    public partial class SampleWelcome : Form
    {
        private void pictureBox13_Click_1(object sender, EventArgs e)
        {
            LeaveApplication Leave = new LeaveApplication();
        }

        private void pictureBox14_Click_1(object sender, EventArgs e)
        {
            // A new Manual_Punch instance is built on each click, so nothing typed in an earlier
            // opening carries over. ShowDialog blocks this handler and the dashboard until the
            // window closes. pictureBox20_Click and pictureBox20_Click_1 open the same form type.
            Manual_Punch Manual_Punch = new Manual_Punch();
            Manual_Punch.ShowDialog();
        }

        private void pictureBox6_Monthly_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox5_SalaryReport_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox4_SalaryProcess_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox3_DataProcess_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox8_DataTransfer_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Weekly_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox12_Daily_Click(object sender, EventArgs e)
        {

        }




        private void pictureBox1_Report_USBConcerter_Click(object sender, EventArgs e)
        {
            // UploadFromUsb is also opened by pictureBox21_Click_1 and pictureBox21_Click_2.
            // Whichever tile is wired, the result is the same modal window.
            UploadFromUsb D_Object = new UploadFromUsb();
            D_Object.ShowDialog();

        }

        private void pictureBox8_DataTransfer_Click_1(object sender, EventArgs e)
        {
            // Despite the DataTransfer name, this handler opens LeaveReport, the same form that
            // pictureBox8_DataTransfer_Click_2 opens.
            LeaveReport D_Object = new LeaveReport();
            D_Object.ShowDialog();
        }

        private void pictureBox12_Daily_Click_1(object sender, EventArgs e)
        {
            // The Daily tile opens the Daily form modally, and the dashboard stays blocked until
            // it closes.
            Daily D_Object = new Daily();
            D_Object.ShowDialog();
        }

        private void pictureBox2_Weekly_Click_1(object sender, EventArgs e)
        {
            // The Weekly-named tile opens Paysetup, not a weekly report form.
            Paysetup D_Object = new Paysetup();
            D_Object.ShowDialog();
        }

        private void pictureBox6_Monthly_Click_1(object sender, EventArgs e)
        {
            // The Monthly tile opens MonthlyUpdated modally.
            MonthlyUpdated D_Object = new MonthlyUpdated();
            D_Object.ShowDialog();
        }

        private void pictureBox5_SalaryReport_Click_1(object sender, EventArgs e)
        {
            // Opens SalaryReport as a modal window, built fresh on each click.
            SalaryReport D_Object = new SalaryReport();
            D_Object.ShowDialog();
        }

        private void pictureBox4_SalaryProcess_Click_1(object sender, EventArgs e)
        {
            // Opens SalaryProcess as a modal window, built fresh on each click.
            SalaryProcess D_Object = new SalaryProcess();
            D_Object.ShowDialog();
        }

        private void pictureBox3_DataProcess_Click_1(object sender, EventArgs e)
        {
            // ManualProcess is also opened by pictureBox3_DataProcess_Click_2.
            ManualProcess D_Object = new ManualProcess();
            D_Object.ShowDialog();
        }
       

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click builds a new FileControl instead of reusing the one already in the panel.
            // Once it is added, Dock = Fill makes it take the panel's whole client area, and the
            // panel is then docked Fill in its parent. That docking stays on the panel after later
            // menu items replace its contents.
            FileControl fc = new FileControl();
            // Clearing before adding keeps only one hosted control. Without it, the new control
            // would join the earlier ones in the panel's collection and they would overlap. Clear
            // only detaches the removed controls and does not dispose them.
            panel2_LiteData.Controls.Clear(); // Clear existing controls
            panel2_LiteData.Controls.Add(fc); // Add FileControl to panel2

            // Optionally, set FileControl to fill panel2
            fc.Dock = DockStyle.Fill;

            // And this might mean setting panel2 to dock within a parent
            panel2_LiteData.Dock = DockStyle.Fill;
        }



        /// <summary>
        /// Follows the same clear, add and dock-Fill steps as the File item, but hosts a
        /// Tran_Control. Any later menu item finds panel2_LiteData already docked Fill.
        /// </summary>
        private void transactionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new Tran_Control is created for every click, so its state starts fresh each time.
            Tran_Control trans = new Tran_Control();
            panel2_LiteData.Controls.Clear(); // Clear existing controls
            panel2_LiteData.Controls.Add(trans); // Add Tran_Control to panel2

            // Optionally, set Tran_Control to fill panel2
            trans.Dock = DockStyle.Fill;

            // And this might mean setting panel2 to dock within a parent
            panel2_LiteData.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Unlike File and Transaction, this item does not dock its control. The control keeps its
        /// own size and only its Left is moved. centerX uses the form's Width, not the panel's. For
        /// example, a form 1200 wide and a control 800 wide give (1200 - 800) / 2 = 200. Integer
        /// division drops the half pixel when the difference is odd, for example 401 / 2 = 200. A
        /// control wider than the form gets a negative Left and is cut off on the left.
        /// </summary>
        private void reportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Create an instance of the ReportUserControl
            ReportUserControl reportss = new ReportUserControl();

            // Clear existing controls in panel2_LiteData
            panel2_LiteData.Controls.Clear();

            // Add the ReportUserControl to panel2_LiteData
            panel2_LiteData.Controls.Add(reportss);

            // Calculate the center position
            int centerX = (this.Width - reportss.Width) / 2;


            // Set the left position to the center minus half of the width
            reportss.Left = centerX;
            
        }

        /// <summary>
        /// Hosts adminUserControl with the same clear, add and horizontal-centering steps as the
        /// Reports item. If an earlier File or Transaction click docked the panel Fill, the panel
        /// is still docked Fill here.
        /// </summary>
        private void administrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The control's own designed Width is read before centering, so its size must already
            // be set when it is constructed.
            adminUserControl admin= new adminUserControl();

            // Clear existing controls in panel2_LiteData
            panel2_LiteData.Controls.Clear();

            // Add the adminUserControl to panel2_LiteData
            panel2_LiteData.Controls.Add(admin);

            // Calculate the center position
            int centerX = (this.Width - admin.Width) / 2;
            


            // Set the left position to the center minus half of the width
            admin.Left = centerX;
        }

        /// <summary>
        /// Runs on every tick of timer5. Because it is a Windows Forms timer, the handler runs on
        /// the UI thread, so it can set label17 directly without Invoke.
        /// </summary>
        private void timer5_Tick(object sender, EventArgs e)
        {
            // The format gives the full month name, a two-digit day, a four-digit year, and a
            // 12-hour time with seconds. The tt specifier adds the AM or PM designator of the
            // current culture, and the month name is also taken from the current culture.
            label17.Text = System.DateTime.Now.ToString("MMMM dd, yyyy hh:mm:ss tt");
        }

        

        private void pictureBox12_Assign_Click(object sender, EventArgs e)
        {
            // The Assign-named tile opens Sms_Config.
            Sms_Config D_Object = new Sms_Config();
            D_Object.ShowDialog();
        }



        private void pictureBox6_Backup_Click(object sender, EventArgs e)
        {
            // The Backup-named tile opens Password_Admin.
            Password_Admin D_Object = new Password_Admin();
            D_Object.ShowDialog();
        }

        private void pictureBox18_Category_Click(object sender, EventArgs e)
        {
            // EmployeePolicyMaster is also opened by pictureBox30_Click.
            EmployeePolicyMaster D_Object = new EmployeePolicyMaster();
            D_Object.ShowDialog();
        }



        private void pictureBox20_Click(object sender, EventArgs e)
        {
            // This is the same form and the same modal call as pictureBox14_Click_1 and
            // pictureBox20_Click_1.
            Manual_Punch Manual_Punch = new Manual_Punch();
            Manual_Punch.ShowDialog();
        }

        private void pictureBox14_Click_2(object sender, EventArgs e)
        {
            // ShiftChange is also opened by pictureBox14_Click_3.
            ShiftChange shift_Change = new ShiftChange();
            shift_Change.ShowDialog();
        }

        private void pictureBox13_Click_2(object sender, EventArgs e)
        {
            // Roaster_Shift is also opened by pictureBox13_Click_3.
            Roaster_Shift roster_shift = new Roaster_Shift();
            roster_shift.ShowDialog();
        }

        private void pictureBox21_Click_1(object sender, EventArgs e)
        {
            // This is the same UploadFromUsb window as the USBConcerter tile and
            // pictureBox21_Click_2.
            UploadFromUsb usbObject = new UploadFromUsb();
            usbObject.ShowDialog();
        }

        private void pictureBox12_Click_2(object sender, EventArgs e)
        {
        }

        private void pictureBox15_Click_1(object sender, EventArgs e)
        {
            // AutoShiftMaster is shown here with Show rather than ShowDialog.
            AutoShiftMaster Auto_shift = new AutoShiftMaster();
            // Show returns at once, so the dashboard stays usable while AutoShiftMaster is open,
            // and each further click opens another window. pictureBox15_Click_2 opens the same
            // form modally.
            Auto_shift.Show();
        }

        private void pictureBox16_Click_1(object sender, EventArgs e)
        {
            // LeaveApplication is also opened modally by pictureBox16_Click_2.
            LeaveApplication LeaveApp = new LeaveApplication();
            LeaveApp.ShowDialog();
        }

        private void pictureBox17_Click_1(object sender, EventArgs e)
        {
            // LeaveOpening_Entry is also opened by pictureBox17_Click_2.
            LeaveOpening_Entry Leaveopening = new LeaveOpening_Entry();
            Leaveopening.ShowDialog();
        }

        private void pictureBox19_Click_1(object sender, EventArgs e)
        {
            // GenerateShift is also opened by pictureBox19_Click_2.
            GenerateShift Shift_Generate = new GenerateShift();
            Shift_Generate.ShowDialog();
        }

        private void pictureBox18_Click_1(object sender, EventArgs e)
        {
        }

        private void pictureBox5_SecurityPass_Click(object sender, EventArgs e)
        {
            // The SecurityPass-named tile opens ChangehardwareAdmin modally.
            ChangehardwareAdmin change = new ChangehardwareAdmin();
            change.ShowDialog();
        }



        private void processToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PayrollControl replaces whatever panel2_LiteData held. It is then centered against
            // the form's width, as in the Reports item, rather than docked.
            PayrollControl payroll = new PayrollControl();
            panel2_LiteData.Controls.Clear(); // Clear existing controls

            // Add the PayrollControl to panel2_LiteData
            panel2_LiteData.Controls.Add(payroll);

            // Calculate the center position
            int centerX = (this.Width - payroll.Width) / 2;

            // Set the left position to the center minus half of the width
            payroll.Left = centerX;

        }

        private void pictureBox8_DataTransfer_Click_2(object sender, EventArgs e)
        {
            // This opens the same LeaveReport form as pictureBox8_DataTransfer_Click_1.
            LeaveReport D_Object = new LeaveReport();
            D_Object.ShowDialog();
        }

        private void pictureBox22_Click_1(object sender, EventArgs e)
        {
            // Opens Master modally, and the dashboard waits until it closes.
            Master M_Object = new Master();
            M_Object.ShowDialog();

        }


       

        private void toolStripMenuItem7_Click_1(object sender, EventArgs e)
        {
            // Accesscontrol goes through the same clear, add and horizontal-centering steps as the
            // Reports, Administration and Process items. Its Top is not set here.
            Accesscontrol access = new Accesscontrol();
            panel2_LiteData.Controls.Clear(); // Clear existing controls

            // Add the Accesscontrol to panel2_LiteData
            panel2_LiteData.Controls.Add(access);

            // Calculate the center position
            int centerX = (this.Width - access.Width) / 2;

            // Set the left position to the center minus half of the width
            access.Left = centerX;

            
        }

        private void pictureBox27_Click(object sender, EventArgs e)
        {
            // SelectModel lives in the RaltaTor namespace, next to SelectModelUploadUser
            // and DataManagement, which are opened below.
            RaltaTor.SelectModel D_Object = new RaltaTor.SelectModel();
            D_Object.ShowDialog();
        }

        private void pictureBox6_UploadRightsUser_Click(object sender, EventArgs e)
        {
            // Opens SelectModelUploadUser from the RaltaTor namespace modally.
            RaltaTor.SelectModelUploadUser D_Object = new RaltaTor.SelectModelUploadUser();
            D_Object.ShowDialog();
        }

        private void pictureBox2_AccessReport_Click(object sender, EventArgs e)
        {
            // Opens DailyAccessReport modally.
            DailyAccessReport D_Object = new DailyAccessReport();
            D_Object.ShowDialog();
        }

        private void pictureBox12_DailyAccess_Click(object sender, EventArgs e)
        {
            // Opens DailyAccessActivityTH modally.
            DailyAccessActivityTH D_Object = new DailyAccessActivityTH();
            D_Object.ShowDialog();
        }

        private void pictureBox18_Click_2(object sender, EventArgs e)
        {
            // Opens MonthlyAccessReport modally.
            MonthlyAccessReport D_Object = new MonthlyAccessReport();
            D_Object.ShowDialog();


        }

        private void pictureBox26_Click(object sender, EventArgs e)
        {
            // BranchMaster is also opened by pictureBox35_Click, so two tiles lead to the same
            // form.
            BranchMaster branch = new BranchMaster();
            branch.ShowDialog();
        }

        private void panel2_AccessControl_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox34_Click(object sender, EventArgs e)
        {
            // Opens CompanyMaster modally, built fresh on each click.
            CompanyMaster company = new CompanyMaster();
            company.ShowDialog();
        }

        private void pictureBox36_Click(object sender, EventArgs e)
        {
            // Opens DepartmentMaster modally, built fresh on each click.
            DepartmentMaster department = new DepartmentMaster();
            department.ShowDialog();
        }

        private void pictureBox35_Click(object sender, EventArgs e)
        {
            // This is the same BranchMaster window as pictureBox26_Click.
            BranchMaster branch = new BranchMaster();
            branch.ShowDialog();
        }

        private void pictureBox39_Click(object sender, EventArgs e)
        {
            // Opens DesignationMaster modally.
            DesignationMaster designation = new DesignationMaster();
            designation.ShowDialog();
        }

        private void pictureBox38_Click(object sender, EventArgs e)
        {
            // Opens ShiftMaster modally.
            ShiftMaster shiftMaster = new ShiftMaster();
            shiftMaster.ShowDialog();
        }

        private void pictureBox37_Click(object sender, EventArgs e)
        {
            // Opens HolidayMaster modally.
            HolidayMaster holidayMaster = new HolidayMaster();
            holidayMaster.ShowDialog();
        }

        private void pictureBox28_Click(object sender, EventArgs e)
        {
            // Opens MachineManagement modally.
            MachineManagement machineManagement = new MachineManagement();
            machineManagement.ShowDialog();
        }

        private void pictureBox30_Click(object sender, EventArgs e)
        {
            // This is the same EmployeePolicyMaster form as pictureBox18_Category_Click.
            EmployeePolicyMaster employeePolicyMaster = new EmployeePolicyMaster();
            employeePolicyMaster.ShowDialog();
        }

        private void pictureBox29_Click(object sender, EventArgs e)
        {
            // Opens LeaveMaster modally.
            LeaveMaster leaveMaster = new LeaveMaster();
            leaveMaster.ShowDialog();
        }

        private void pictureBox31_Click(object sender, EventArgs e)
        {
            // Opens the Employee form modally.
            Employee employee = new Employee();
            employee.ShowDialog();
        }

        private void pictureBox33_Click(object sender, EventArgs e)
        {
            // Unlike the other tiles, the form comes from the static GetForm method rather than a
            // constructor. GetForm is given the static gfrmMain reference from Selmelio_DashBoard,
            // so that reference is read at click time.
            RaltaTor.HardwareManagement1 dataManagement = RaltaTor.HardwareManagement1.GetForm(Selmelio_DashBoard.gfrmMain);
            dataManagement.ShowDialog();
        }

        private void pictureBox32_Click(object sender, EventArgs e)
        {
            // A YesNo box has no Cancel button, so the only outcomes are Yes and No.
            DialogResult result = MessageBox.Show("Are you sure want to exit ?", "Exit", MessageBoxButtons.YesNo);
            // Only Yes leads to exit; No returns to the dashboard with nothing changed.
            if (result == DialogResult.Yes)
            {
                // Application.Exit tells every message loop to stop and closes the application's
                // open forms. The forms' closing events still run, so one of them can delay or
                // cancel the shutdown.
                Application.Exit();
            }
        }

        private void pictureBox19_Click_2(object sender, EventArgs e)
        {
            // This is the same GenerateShift form as pictureBox19_Click_1.
            GenerateShift Shift_Generate = new GenerateShift();
            Shift_Generate.ShowDialog();
        }

        private void pictureBox20_Click_1(object sender, EventArgs e)
        {
            // This is a third handler that opens Manual_Punch.
            Manual_Punch Manual_Punch = new Manual_Punch();
            Manual_Punch.ShowDialog();
        }

        private void pictureBox14_Click_3(object sender, EventArgs e)
        {
            // This is the same ShiftChange form as pictureBox14_Click_2.
            ShiftChange shift_Change = new ShiftChange();
            shift_Change.ShowDialog();
        }

        private void pictureBox13_Click_3(object sender, EventArgs e)
        {
            // This is the same Roaster_Shift form as pictureBox13_Click_2.
            Roaster_Shift roster_shift = new Roaster_Shift();
            roster_shift.ShowDialog();
        }

        private void pictureBox21_Click_2(object sender, EventArgs e)
        {
            // This is the third handler that opens UploadFromUsb.
            UploadFromUsb usbObject = new UploadFromUsb();
            usbObject.ShowDialog();
        }

        private void pictureBox3_DataProcess_Click_2(object sender, EventArgs e)
        {
            // This is the same ManualProcess form as pictureBox3_DataProcess_Click_1.
            ManualProcess D_Object = new ManualProcess();
            D_Object.ShowDialog();
        }

        private void pictureBox17_Click_2(object sender, EventArgs e)
        {
            // This is the same LeaveOpening_Entry form as pictureBox17_Click_1.
            LeaveOpening_Entry Leaveopening = new LeaveOpening_Entry();
            Leaveopening.ShowDialog();
        }

        private void pictureBox16_Click_2(object sender, EventArgs e)
        {
            // This is the same LeaveApplication form as pictureBox16_Click_1.
            LeaveApplication LeaveApp = new LeaveApplication();
            LeaveApp.ShowDialog();
        }

        private void pictureBox15_Click_2(object sender, EventArgs e)
        {
            // Here AutoShiftMaster is shown with ShowDialog, so this tile blocks the dashboard.
            AutoShiftMaster Auto_shift = new AutoShiftMaster();
            // pictureBox15_Click_1 uses Show for the same form, so the two tiles behave
            // differently.
            Auto_shift.ShowDialog();
        }

        private void pictureBox12_Click_3(object sender, EventArgs e)
        {

        }

        private void lblCountTotalPresentEmp1_Click(object sender, EventArgs e)
        {

        }
        private void dbToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // DBConfig opens as a modal dialog from the menu, and the dashboard waits until it
            // closes.
            DBConfig d = new DBConfig();
            d.ShowDialog();
        }

        private void tableLayoutPanel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void dailyAccessActivityToolStripMenuItem_Click_1(object sender, EventArgs e)
        {


        }

        private void uploadTimeZoneToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

        }

        private void uploadUserRightsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

        }

        private void dailyAccessActivityToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void utilitiesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void panel_Chart1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel12_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void lblChart1_Click(object sender, EventArgs e)
        {

        }

        private void chart1_DeptAttendance_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel_totalLate_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox10_Click(object sender, EventArgs e)
        {

        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblCountTotalLAte1_Click(object sender, EventArgs e)
        {

        }

        private void panel_TotalAbsent_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox9_Click(object sender, EventArgs e)
        {

        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblCountTotalAbsent1_Click(object sender, EventArgs e)
        {

        }

        private void panel_totalEmployee_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void panel1_Administration_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblCountTotalEmp1_Click(object sender, EventArgs e)
        {

        }

        private void panel_TotalEmpPreent_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox5_Click_1(object sender, EventArgs e)
        {

        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void panel2_LiteData_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_File_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel5_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void panel11_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel9_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel13_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel14_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel16_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel17_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel18_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel19_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel21_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel2_Transaction_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel22_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel23_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel24_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel25_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel26_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel27_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel28_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel29_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel30_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Report_Paint(object sender, PaintEventArgs e)
        {

        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void panel_TodayMachine_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label21_Click(object sender, EventArgs e)
        {

        }

        private void label20_Click(object sender, EventArgs e)
        {

        }

        private void label19_Click(object sender, EventArgs e)
        {

        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        private void LblOverseasoem_Click(object sender, EventArgs e)
        {

        }

        private void lblkazi_Click(object sender, EventArgs e)
        {

        }

        private void gv_TodayMachineConection1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        private void panel15_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void lblMachineOnline_Click(object sender, EventArgs e)
        {

        }

        private void panel_LastMAchine_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblMachineno_Click(object sender, EventArgs e)
        {

        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void lblenrollid_Click(object sender, EventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        private void lblemployeeName_Click(object sender, EventArgs e)
        {

        }

        private void lblemployeeCode_Click(object sender, EventArgs e)
        {

        }

        private void lblDepartment_Click(object sender, EventArgs e)
        {

        }

        private void LblDesignation_Click(object sender, EventArgs e)
        {

        }

        private void lblintime_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click_1(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {

        }

        private void gv_LastMachineConnected_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void panel20_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {

        }

        private void lblMachineOffLine_Click(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }
  
        private void lblExit_Click(object sender, EventArgs e)
        {

        }

        private void panel_PictureBoxMonthlyReport_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblMonthlyReport_Click(object sender, EventArgs e)
        {

        }

        private void panel_PictureBoxWeeklyReport_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblLeaveReport_Click(object sender, EventArgs e)
        {

        }

        private void panel_PictureBoxWeekly_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblDailyReport_Click(object sender, EventArgs e)
        {

        }

        private void panel_PictureBoxEmployeeMaster_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblEmployeeMaster_Click(object sender, EventArgs e)
        {

        }

        private void panel_PictureBoxdataTransfer_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel_PictureBoxDataProcessing_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblDataProcessing_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox26_Click_1(object sender, EventArgs e)
        {

        }

        private void pictureBox25_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox24_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox23_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox16_Click_3(object sender, EventArgs e)
        {

        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void newTesingToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void aSASASASToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // DashBoardZK opens as a modal dialog from this menu item, built fresh on each click.
            DashBoardZK dash = new DashBoardZK();
            dash.ShowDialog();
        }

        /// <summary>
        /// The disposing flag is true when Dispose is called directly and false when the call comes
        /// from the finalizer. Managed components are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer added no components, so the check stops a
            // null dereference during teardown.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Calling the base method last lets the Form release its window handle and child
            // controls after this class's own resources are gone.
            base.Dispose(disposing);
        }
    }
}
