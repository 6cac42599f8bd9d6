/*
 * Connects the dashboard's tiles to the screens they open, and drives a live panel that shows the
 * latest punch. A tile is an icon, a caption label and a highlight picture box. Hovering the icon
 * makes the highlight visible and leaving the highlight hides it. Most clicks on any of the three
 * pass one fixed form name to displayform, usually only when the static Database.formname holds a
 * different name. timer1 waits until Database.index is 0, then starts timer2 and calls
 * CheckRights. Each timer2 tick looks up the enroll id left in the static Database fields, fills
 * panel4 with that employee's photo and details, clears those fields, and hides the panel two
 * ticks after the last punch.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using MySql.Data;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using Newtonsoft.Json;
using Emgu.CV;
using Emgu.CV.Structure;


namespace Zaltezo._7
{
    public partial class BridelinDashBoardZK : Form
    {
        /// <summary>
        /// Opens "MailConfig" only when Database.formname holds a different name. The string
        /// comparison is ordinal and case-sensitive, so this handler makes no call while that exact
        /// name is current. pictureBoxdatabaseover_Click and bldatatbase_Click pass the same name,
        /// so renaming the form means editing all three handlers.
        /// </summary>
        private void pictureBox14_Click_1(object sender, System.EventArgs e)
        {
            if (Database.formname != "MailConfig")
            {
                displayform("MailConfig");
            }
        }

        /// <summary>
        /// Uses the same guard as the other tiles. pictureBoxsmsconfig_Click and lblsmsconfig_Click
        /// also open "Sms_Config", so the icon, the highlight and the caption of this tile behave
        /// alike.
        /// </summary>
        private void pictureBox10_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Sms_Config")
            {
                displayform("Sms_Config");
            }
        }

        /// <summary>
        /// "EmployeePolicyMaster" is also opened by pictureBoxTimepolicyOver_Click and
        /// lbltimepolicy_Click, behind the identical guard.
        /// </summary>
        private void pictureBox11_Click(object sender, EventArgs e)
        {
            if (Database.formname != "EmployeePolicyMaster")
            {
                displayform("EmployeePolicyMaster");
            }
        }


        /// <summary>
        /// One of three routes to "UserManager"; the others are pictureBoxuser_Click and
        /// lbluser_Click.
        /// </summary>
        private void pictureBox15_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UserManager")
            {
                displayform("UserManager");
            }
        }


        /// <summary>
        /// The "SelectModel" target is shared with timezoneOver_Click and lbltimezone_Click, which
        /// are the highlight and the caption of this tile.
        /// </summary>
        private void pictureBox16_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModel")
            {
                displayform("SelectModel");
            }
        }

        /// <summary>
        /// "SelectModelUploadUser" is also reached through UserRightsoVer_Click and
        /// lbluserrights_Click.
        /// </summary>
        private void pictureBox17_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModelUploadUser")
            {
                displayform("SelectModelUploadUser");
            }
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// "DBConfig" is opened from this icon, from pictureBoxselectdatabase_Click and from
        /// lblchosedb_Click, all behind the same guard.
        /// </summary>
        private void pictureBox18_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DBConfig")
            {
                displayform("DBConfig");
            }
        }

        /// <summary>
        /// Also reachable through generateShiftOver_Click and lblgeneratesshift_Click, which use
        /// the same name and guard.
        /// </summary>
        private void pictureBox12_Click(object sender, EventArgs e)
        {
            if (Database.formname != "GenerateShift")
            {
                displayform("GenerateShift");
            }
        }

        /// <summary>
        /// Calls displayform("Manual_Punch") with no Database.formname check, so a click reaches
        /// displayform even when that name is current. ManualPunchOver_Click and
        /// lblmanuapunch_Click do the same.
        /// </summary>
        private void pictureBox13_Click_1(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        /// <summary>
        /// "ManualProcess" is shared with ProcessAttendanceOver_Click and
        /// lblprocessAttendance_Click.
        /// </summary>
        private void pictureBox19_Click(object sender, EventArgs e)
        {
            if (Database.formname != "ManualProcess")
            {
                displayform("ManualProcess");
            }
        }

        /// <summary>
        /// Only this handler passes "SampleWelcome" to displayform.
        /// </summary>
        private void pictureBox20_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SampleWelcome")
            {
                displayform("SampleWelcome");
            }
        }

        /// <summary>
        /// "DataTransfer" is also opened by datatransferover_Click and lbldatatransfer_Click.
        /// </summary>
        private void pictureBox21_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DataTransfer")
            {
                displayform("DataTransfer");
            }
        }

        /// <summary>
        /// "UploadFromUsb" is also opened by usbconverterover_Click and lblusbconverter_Click.
        /// </summary>
        private void pictureBox22_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UploadFromUsb")
            {
                displayform("UploadFromUsb");
            }
        }

        private void tabPage7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// "Paysetup" is also opened by pictureBox33_Click and lblpaysetup_Click. pictureBox33 is
        /// the highlight that pictureBox23_MouseHover makes visible.
        /// </summary>
        private void pictureBox23_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Paysetup")
            {
                displayform("Paysetup");
            }
        }

        /// <summary>
        /// Calls displayform("SalaryProcess") with no check, as pictureBox34_Click does.
        /// lblsalaryProcess_Click opens the same name only when Database.formname differs.
        /// </summary>
        private void pictureBox24_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

        /// <summary>
        /// "SalaryReport" is also opened by pictureBox35_Click and lblsalaryreport_Click.
        /// </summary>
        private void pictureBox25_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SalaryReport")
            {
                displayform("SalaryReport");
            }
        }

        private void pictureBox20121212_Click(object sender, EventArgs e)
        {

        }

        private void tabControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation first. Only the Yes button reaches Application.Exit; No returns to
        /// the dashboard with nothing changed.
        /// </summary>
        private void pictureBox20_Click_1(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// "DataManagement" is also opened by HardwareManagementover_Click and label2_Click. label2
        /// is the caption that pictureBox28_MouseHover recolors.
        /// </summary>
        private void pictureBox28_Click_1(object sender, EventArgs e)
        {
            if (Database.formname != "DataManagement")
            {
                displayform("DataManagement");
            }

        }

        /// <summary>
        /// "Master" is also opened by pictureBox31_Click and lblmasters_Click.
        /// </summary>
        private void pictureBox9_Click_1(object sender, EventArgs e)
        {
            if (Database.formname != "Master")
            {
                displayform("Master");
            }
        }

        private void pictureBox29_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shares "DailyAccessReport" with pictureBox29_Click_1 and lblDailyAccessReport_Click.
        /// pictureBox67_Click passes "Dailyaccessreport", which this case-sensitive comparison
        /// treats as a different string.
        /// </summary>
        private void pictureBox30_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessReport")
            {
                displayform("DailyAccessReport");
            }
        }

        /// <summary>
        /// MouseHover fires once the pointer has rested on the icon, not the moment it enters.
        /// Making pictureBoxTimepolicyOver visible is what lets it receive clicks, because a hidden
        /// control gets no mouse events. The highlight's own MouseLeave handler, below, hides it
        /// again.
        /// </summary>
        private void pictureBox11_MouseHover(object sender, EventArgs e)
        {
            pictureBoxTimepolicyOver.Visible = true;
            lbltimepolicy.ForeColor = Color.White;
        }

        /// <summary>
        /// Undoes pictureBox11_MouseHover when the pointer leaves the highlight. The caption color
        /// is set to White here, just as on hover.
        /// </summary>
        private void pictureBoxTimepolicyOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxTimepolicyOver.Visible = false;
            lbltimepolicy.ForeColor = Color.White;
        }

        /// <summary>
        /// Shows pictureBoxShiftOver, the click target that opens "ShiftMaster".
        /// </summary>
        private void pictureBox7_MouseHover(object sender, EventArgs e)
        {
            pictureBoxShiftOver.Visible = true;
            lblshift.ForeColor = Color.White;
        }

        /// <summary>
        /// Once hidden, this highlight can't be clicked until pictureBox7 is hovered again.
        /// </summary>
        private void pictureBoxShiftOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxShiftOver.Visible = false;
            lblshift.ForeColor = Color.White;
        }

        /// <summary>
        /// Shows pictureBoxHolidayOver. lblholiday is the caption whose own click also opens
        /// "HolidayMaster".
        /// </summary>
        private void pictureBox5_MouseHover(object sender, EventArgs e)
        {
            pictureBoxHolidayOver.Visible = true;
            lblholiday.ForeColor = Color.White;
        }

        private void pictureBoxHolidayOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxHolidayOver.Visible = false;
            lblholiday.ForeColor = Color.White;
        }

        /// <summary>
        /// A click on the highlight opens the same form as pictureBox11_Click and
        /// lbltimepolicy_Click, behind the same guard.
        /// </summary>
        private void pictureBoxTimepolicyOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "EmployeePolicyMaster")
            {
                displayform("EmployeePolicyMaster");
            }
        }

        /// <summary>
        /// Opens "ShiftMaster". This highlight becomes clickable only after pictureBox7_MouseHover
        /// has made it visible.
        /// </summary>
        private void pictureBoxShiftOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "ShiftMaster")
            {
                displayform("ShiftMaster");
            }
        }

        /// <summary>
        /// Opens "HolidayMaster", as lblholiday_Click does.
        /// </summary>
        private void pictureBoxHolidayOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "HolidayMaster")
            {
                displayform("HolidayMaster");
            }
        }

        /// <summary>
        /// Shows pictureBoxdatabaseover, the highlight whose click opens "MailConfig". bldatatbase
        /// is the caption of that tile.
        /// </summary>
        private void pictureBox14_MouseHover(object sender, EventArgs e)
        {
            pictureBoxdatabaseover.Visible = true;
            bldatatbase.ForeColor = Color.White;
        }

        private void pictureBoxdatabaseover_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxdatabaseover.Visible = false;
            bldatatbase.ForeColor = Color.White;
        }

        /// <summary>
        /// Shows pictureBoxsmsconfig and recolors lblsmsconfig; a click on either opens
        /// "Sms_Config".
        /// </summary>
        private void pictureBox10_MouseHover(object sender, EventArgs e)
        {
            pictureBoxsmsconfig.Visible = true;
            lblsmsconfig.ForeColor = Color.White;
        }

        private void pictureBoxsmsconfig_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxsmsconfig.Visible = false;
            lblsmsconfig.ForeColor = Color.White;
        }

        private void pictureBoxdatabaseover_Click(object sender, EventArgs e)
        {
            if (Database.formname != "MailConfig")
            {
                displayform("MailConfig");
            }
        }

        private void pictureBoxsmsconfig_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Sms_Config")
            {
                displayform("Sms_Config");
            }
        }

        /// <summary>
        /// pictureBoxuser and lbluser both open "UserManager" when clicked.
        /// </summary>
        private void pictureBox15_MouseHover(object sender, EventArgs e)
        {
            pictureBoxuser.Visible = true;
            lbluser.ForeColor = Color.White;
        }


        private void pictureBoxuser_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxuser.Visible = false;
            lbluser.ForeColor = Color.White;
        }

        private void pictureBoxuser_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UserManager")
            {
                displayform("UserManager");
            }
        }

        /// <summary>
        /// Shows the DBConfig highlight pictureBoxselectdatabase.
        /// </summary>
        private void pictureBox18_MouseHover(object sender, EventArgs e)
        {
            pictureBoxselectdatabase.Visible = true;
            lblchosedb.ForeColor = Color.White;
        }

        private void pictureBoxselectdatabase_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxselectdatabase.Visible = false;
            lblchosedb.ForeColor = Color.White;
        }

        private void pictureBoxselectdatabase_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DBConfig")
            {
                displayform("DBConfig");
            }
        }

        /// <summary>
        /// Shows pictureBoxCompanyOver and recolors lblcompany. Those two are the only click
        /// targets here that open "CompanyMaster".
        /// </summary>
        private void WeeklyReport_PictureBox_MouseHover(object sender, EventArgs e)
        {
            pictureBoxCompanyOver.Visible = true;
            lblcompany.ForeColor = Color.White;
        }

        private void pictureBoxCompanyOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxCompanyOver.Visible = false;
            lblcompany.ForeColor = Color.White;
        }

        private void pictureBoxCompanyOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "CompanyMaster")
            {
                displayform("CompanyMaster");
            }
        }

        /// <summary>
        /// Opens "BranchMaster". pictureBox1_MouseHover shows this highlight, and lblBranch_Click
        /// opens the same name.
        /// </summary>
        private void pictureBoxbranchOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "BranchMaster")
            {
                displayform("BranchMaster");
            }
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            pictureBoxbranchOver.Visible = true;
            lblBranch.ForeColor = Color.White;
        }

        private void pictureBoxbranchOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxbranchOver.Visible = false;
            lblBranch.ForeColor = Color.White;
        }

        /// <summary>
        /// This is the department tile: pictureBoxDepartmentOver and lbldepartment both open
        /// "DepartmentMaster".
        /// </summary>
        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {
            pictureBoxDepartmentOver.Visible = true;
            lbldepartment.ForeColor = Color.White;
        }

        private void pictureBoxDepartmentOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxDepartmentOver.Visible = false;
            lbldepartment.ForeColor = Color.White;
        }

        private void pictureBoxDepartmentOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DepartmentMaster")
            {
                displayform("DepartmentMaster");
            }
        }

        /// <summary>
        /// This is the designation tile: pictureBoxdesignationOver and lbldesignation both open
        /// "DesignationMaster".
        /// </summary>
        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            pictureBoxdesignationOver.Visible = true;
            lbldesignation.ForeColor = Color.White;
        }

        private void pictureBoxdesignationOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxdesignationOver.Visible = false;
            lbldesignation.ForeColor = Color.White;
        }

        private void pictureBoxdesignationOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DesignationMaster")
            {
                displayform("DesignationMaster");
            }
        }

        /// <summary>
        /// This is the employee tile: pictureBoxEmployeeOver and lblemployee both open "Employee".
        /// </summary>
        private void pictureBox8_MouseHover(object sender, EventArgs e)
        {
            pictureBoxEmployeeOver.Visible = true;
            lblemployee.ForeColor = Color.White;
        }

        private void pictureBoxEmployeeOver_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxEmployeeOver.Visible = false;
            lblemployee.ForeColor = Color.White;
        }

        private void pictureBoxEmployeeOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Employee")
            {
                displayform("Employee");
            }
        }

        /// <summary>
        /// Shows datamanagementOver, whose click opens "MachineManagement", not "DataManagement".
        /// lblDeviceManagement_Click opens the same name.
        /// </summary>
        private void pictureBox4_MouseHover(object sender, EventArgs e)
        {
            datamanagementOver.Visible = true;
            lblDeviceManagement.ForeColor = Color.White;
        }

        private void datamanagementOver_MouseLeave(object sender, EventArgs e)
        {
            datamanagementOver.Visible = false;
            lblDeviceManagement.ForeColor = Color.White;
        }

        private void datamanagementOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "MachineManagement")
            {
                displayform("MachineManagement");
            }
        }

        private void pictureBox21_MouseHover(object sender, EventArgs e)
        {
            datatransferover.Visible = true;
            lbldatatransfer.ForeColor = Color.White;
        }

        private void datatransferover_MouseLeave(object sender, EventArgs e)
        {
            datatransferover.Visible = false;
            lbldatatransfer.ForeColor = Color.White;
        }

        private void datatransferover_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DataTransfer")
            {
                displayform("DataTransfer");
            }
        }

        private void pictureBox22_MouseHover(object sender, EventArgs e)
        {
            usbconverterover.Visible = true;
            lblusbconverter.ForeColor = Color.White;
        }

        private void usbconverterover_MouseLeave(object sender, EventArgs e)
        {
            usbconverterover.Visible = false;
            lblusbconverter.ForeColor = Color.White;
        }

        private void usbconverterover_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UploadFromUsb")
            {
                displayform("UploadFromUsb");
            }
        }

        /// <summary>
        /// timezoneOver and lbltimezone open "SelectModel", just as pictureBox16_Click does.
        /// </summary>
        private void pictureBox16_MouseHover(object sender, EventArgs e)
        {
            timezoneOver.Visible = true;
            lbltimezone.ForeColor = Color.White;
        }

        private void timezoneOver_MouseLeave(object sender, EventArgs e)
        {
            timezoneOver.Visible = false;
            lbltimezone.ForeColor = Color.White;
        }

        private void timezoneOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModel")
            {
                displayform("SelectModel");
            }
        }

        /// <summary>
        /// UserRightsoVer and lbluserrights open "SelectModelUploadUser", just as
        /// pictureBox17_Click does.
        /// </summary>
        private void pictureBox17_MouseHover(object sender, EventArgs e)
        {
            UserRightsoVer.Visible = true;
            lbluserrights.ForeColor = Color.White;
        }

        private void UserRightsoVer_MouseLeave(object sender, EventArgs e)
        {
            UserRightsoVer.Visible = false;
            lbluserrights.ForeColor = Color.White;
        }

        private void UserRightsoVer_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModelUploadUser")
            {
                displayform("SelectModelUploadUser");
            }
        }


        /// <summary>
        /// Shows HardwareManagementover and recolors label2; a click on either leads to
        /// "DataManagement".
        /// </summary>
        private void pictureBox28_MouseHover(object sender, EventArgs e)
        {
            HardwareManagementover.Visible = true;
            label2.ForeColor = Color.White;
        }

        private void HardwareManagementover_MouseLeave(object sender, EventArgs e)
        {
            HardwareManagementover.Visible = false;
            label2.ForeColor = Color.White;
        }

        private void HardwareManagementover_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DataManagement")
            {
                displayform("DataManagement");
            }
        }

        /// <summary>
        /// Hides generateShiftOver, the highlight that pictureBox12_MouseHover shows.
        /// </summary>
        private void generateShiftOver_MouseLeave(object sender, EventArgs e)
        {
            generateShiftOver.Visible = false;
            lblgeneratesshift.ForeColor = Color.White;
        }

        private void generateShiftOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "GenerateShift")
            {
                displayform("GenerateShift");
            }
        }

        private void pictureBox13_MouseHover(object sender, EventArgs e)
        {
            ManualPunchOver.Visible = true;
            lblmanuapunch.ForeColor = Color.White;
        }

        private void ManualPunchOver_MouseLeave(object sender, EventArgs e)
        {
            ManualPunchOver.Visible = false;
            lblmanuapunch.ForeColor = Color.White;
        }

        /// <summary>
        /// Like pictureBox13_Click_1, this click has no formname check.
        /// </summary>
        private void ManualPunchOver_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        private void pictureBox19_MouseHover(object sender, EventArgs e)
        {
            ProcessAttendanceOver.Visible = true;
            lblprocessAttendance.ForeColor = Color.White;
        }

        private void ProcessAttendanceOver_MouseLeave(object sender, EventArgs e)
        {
            ProcessAttendanceOver.Visible = false;
            lblprocessAttendance.ForeColor = Color.White;
        }

        private void ProcessAttendanceOver_Click(object sender, EventArgs e)
        {
            if (Database.formname != "ManualProcess")
            {
                displayform("ManualProcess");
            }
        }

        /// <summary>
        /// Shows pictureBox32, the highlight whose click opens "Monthly". lblreports is the caption
        /// with the same target.
        /// </summary>
        private void pictureBox6_MouseHover(object sender, EventArgs e)
        {
            pictureBox32.Visible = true;
            lblreports.ForeColor = Color.White;
        }

        private void pictureBox32_MouseLeave(object sender, EventArgs e)
        {
            pictureBox32.Visible = false;
            lblreports.ForeColor = Color.White;
        }

        private void pictureBox32_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Monthly")
            {
                displayform("Monthly");
            }
        }

        /// <summary>
        /// Shows pictureBox31, the highlight for "Master". lblmasters has the same target.
        /// </summary>
        private void pictureBox9_MouseHover(object sender, EventArgs e)
        {
            pictureBox31.Visible = true;
            lblmasters.ForeColor = Color.White;
        }

        private void pictureBox31_MouseLeave(object sender, EventArgs e)
        {
            pictureBox31.Visible = false;
            lblmasters.ForeColor = Color.White;
        }

        private void pictureBox31_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Master")
            {
                displayform("Master");
            }
        }

        /// <summary>
        /// Hides pictureBox29, the highlight that pictureBox30_MouseHover shows.
        /// </summary>
        private void pictureBox29_MouseLeave(object sender, EventArgs e)
        {
            pictureBox29.Visible = false;
            lblDailyAccessReport.ForeColor = Color.White;
        }

        /// <summary>
        /// Opens "DailyAccessReport", the same name that pictureBox30_Click passes.
        /// </summary>
        private void pictureBox29_Click_1(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessReport")
            {
                displayform("DailyAccessReport");
            }
        }

        /// <summary>
        /// Shows pictureBox33, the "Paysetup" highlight.
        /// </summary>
        private void pictureBox23_MouseHover(object sender, EventArgs e)
        {
            pictureBox33.Visible = true;
            lblpaysetup.ForeColor = Color.White;
        }

        private void pictureBox33_MouseLeave(object sender, EventArgs e)
        {
            pictureBox33.Visible = false;
            lblpaysetup.ForeColor = Color.White;
        }

        private void pictureBox33_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Paysetup")
            {
                displayform("Paysetup");
            }
        }

        /// <summary>
        /// Shows pictureBox34, whose click opens "SalaryProcess" without a formname check.
        /// </summary>
        private void pictureBox24_MouseHover(object sender, EventArgs e)
        {
            pictureBox34.Visible = true;
            lblsalaryProcess.ForeColor = Color.White;
        }

        private void pictureBox34_MouseLeave(object sender, EventArgs e)
        {
            pictureBox34.Visible = false;
            lblsalaryProcess.ForeColor = Color.White;
        }

        private void pictureBox34_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

        /// <summary>
        /// Shows pictureBox35, the "SalaryReport" highlight.
        /// </summary>
        private void pictureBox25_MouseHover(object sender, EventArgs e)
        {
            pictureBox35.Visible = true;
            lblsalaryreport.ForeColor = Color.White;
        }

        private void pictureBox35_MouseLeave(object sender, EventArgs e)
        {
            pictureBox35.Visible = false;
            lblsalaryreport.ForeColor = Color.White;
        }

        private void pictureBox35_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SalaryReport")
            {
                displayform("SalaryReport");
            }
        }

        /// <summary>
        /// pictureBox29 is the highlight of this tile, and its MouseLeave handler hides it.
        /// </summary>
        private void pictureBox30_MouseHover(object sender, EventArgs e)
        {
            pictureBox29.Visible = true;
            lblDailyAccessReport.ForeColor = Color.White;
        }

        /// <summary>
        /// Shows generateShiftOver, whose click opens "GenerateShift".
        /// </summary>
        private void pictureBox12_MouseHover(object sender, EventArgs e)
        {
            generateShiftOver.Visible = true;
            lblgeneratesshift.ForeColor = Color.White;
        }

        /// <summary>
        /// Database.formname is cleared before minimizing. As a result, the next click on any tile
        /// passes its guard, including the tile for the form shown last.
        /// </summary>
        private void pictureBox27_Click(object sender, EventArgs e)
        {
            Database.formname = "";
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// This is the DBConfig caption; a click on it behaves like pictureBox18_Click.
        /// </summary>
        private void lblchosedb_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DBConfig")
            {
                displayform("DBConfig");
            }

        }

        /// <summary>
        /// "Daily" is opened from pictureBox37, pictureBox36 and label1_Click, all with the same
        /// guard.
        /// </summary>
        private void pictureBox37_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Daily")
            {
                displayform("Daily");
            }
        }

        private void pictureBox36_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Daily")
            {
                displayform("Daily");
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Daily")
            {
                displayform("Daily");
            }
        }

        private void pictureBox37_MouseLeave(object sender, EventArgs e)
        {
            pictureBox37.Visible = false;
            lbldailyreport.ForeColor = Color.White;
        }

        /// <summary>
        /// Hovering pictureBox36 shows pictureBox37, and pictureBox37's MouseLeave handler hides
        /// it.
        /// </summary>
        private void pictureBox36_MouseHover(object sender, EventArgs e)
        {
            pictureBox37.Visible = true;
            lbldailyreport.ForeColor = Color.White;
        }

        /// <summary>
        /// Caption clicks mirror the icon and highlight clicks of their tile, with the same guard
        /// and form name.
        /// </summary>
        private void lbluser_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UserManager")
            {
                displayform("UserManager");
            }
        }

        private void lblsmsconfig_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Sms_Config")
            {
                displayform("Sms_Config");
            }
        }

        private void bldatatbase_Click(object sender, EventArgs e)
        {
            if (Database.formname != "MailConfig")
            {
                displayform("MailConfig");
            }
        }

        private void lblcompany_Click(object sender, EventArgs e)
        {
            if (Database.formname != "CompanyMaster")
            {
                displayform("CompanyMaster");
            }
        }

        private void lblBranch_Click(object sender, EventArgs e)
        {
            if (Database.formname != "BranchMaster")
            {
                displayform("BranchMaster");
            }
        }

        private void lbldepartment_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DepartmentMaster")
            {
                displayform("DepartmentMaster");
            }
        }

        private void lbldesignation_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DesignationMaster")
            {
                displayform("DesignationMaster");
            }
        }

        private void lblemployee_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Employee")
            {
                displayform("Employee");
            }
        }

        private void lbltimepolicy_Click(object sender, EventArgs e)
        {
            if (Database.formname != "EmployeePolicyMaster")
            {
                displayform("EmployeePolicyMaster");
            }
        }

        private void lblholiday_Click(object sender, EventArgs e)
        {
            if (Database.formname != "HolidayMaster")
            {
                displayform("HolidayMaster");
            }
        }

        private void lblDeviceManagement_Click(object sender, EventArgs e)
        {
            if (Database.formname != "MachineManagement")
            {
                displayform("MachineManagement");
            }
        }

        private void lbldatatransfer_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DataTransfer")
            {
                displayform("DataTransfer");
            }
        }

        private void lblusbconverter_Click(object sender, EventArgs e)
        {
            if (Database.formname != "UploadFromUsb")
            {
                displayform("UploadFromUsb");
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DataManagement")
            {
                displayform("DataManagement");
            }
        }

        private void lbltimezone_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModel")
            {
                displayform("SelectModel");
            }
        }

        private void lbluserrights_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SelectModelUploadUser")
            {
                displayform("SelectModelUploadUser");
            }
        }

        private void lblgeneratesshift_Click(object sender, EventArgs e)
        {
            if (Database.formname != "GenerateShift")
            {
                displayform("GenerateShift");
            }
        }

        /// <summary>
        /// As with the other Manual_Punch routes, this click has no formname check.
        /// </summary>
        private void lblmanuapunch_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        private void lblprocessAttendance_Click(object sender, EventArgs e)
        {
            if (Database.formname != "ManualProcess")
            {
                displayform("ManualProcess");
            }
        }

        private void lblmasters_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Master")
            {
                displayform("Master");
            }
        }

        private void lblreports_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Monthly")
            {
                displayform("Monthly");
            }
        }

        private void lblDailyAccessReport_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessReport")
            {
                displayform("DailyAccessReport");
            }
        }

        private void lblpaysetup_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Paysetup")
            {
                displayform("Paysetup");
            }
        }

        /// <summary>
        /// Unlike the two picture boxes of the salary-process tile, this caption click checks
        /// Database.formname first.
        /// </summary>
        private void lblsalaryProcess_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SalaryProcess")
            {
                displayform("SalaryProcess");
            }
        }

        private void lblsalaryreport_Click(object sender, EventArgs e)
        {
            if (Database.formname != "SalaryReport")
            {
                displayform("SalaryReport");
            }
        }

        /// <summary>
        /// pictureBox53 and pictureBox52 both open "DailyAccessActivityTH", and
        /// pictureBox53_MouseHover shows pictureBox52.
        /// </summary>
        private void pictureBox53_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessActivityTH")
            {
                displayform("DailyAccessActivityTH");
            }
        }

        private void pictureBox52_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DailyAccessActivityTH")
            {
                displayform("DailyAccessActivityTH");
            }
        }

        private void pictureBox53_MouseHover(object sender, EventArgs e)
        {
            pictureBox52.Visible = true;
            lblactivityy.ForeColor = Color.White;
        }

        private void pictureBox52_MouseLeave(object sender, EventArgs e)
        {
            pictureBox52.Visible = false;
            lblactivityy.ForeColor = Color.White;

        }

        /// <summary>
        /// Opens "LeaveMaster" with no formname check, as pictureBox55_Click and label1_Click_1
        /// also do.
        /// </summary>
        private void pictureBox54_Click(object sender, EventArgs e)
        {
            displayform("LeaveMaster");
        }

        /// <summary>
        /// This hover recolors label1, the Leave tile's label, whose click (label1_Click_1) opens
        /// "LeaveMaster". label1_Click, which opens "Daily", is the Daily tile label's click.
        /// </summary>
        private void pictureBox55_MouseHover(object sender, EventArgs e)
        {
            pictureBox54.Visible = true;
            label1.ForeColor = Color.White;
        }

        /// <summary>
        /// Hides the leave highlight that pictureBox55_MouseHover shows.
        /// </summary>
        private void pictureBox54_MouseLeave(object sender, EventArgs e)
        {
            pictureBox54.Visible = false;
            label1.ForeColor = Color.White;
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
        /// Decodes a base64 string into an Image by reading the decoded bytes through a
        /// MemoryStream. Invalid base64 throws FormatException, and bytes that GDI+ can't read as
        /// an image make Image.FromStream throw ArgumentException. timer2_Tick relies on either
        /// exception to switch to the photo stored in the database.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);
            ms.Write(imageBytes, 0, imageBytes.Length);
            // The stream stays open on return because an Image loaded with Image.FromStream needs
            // its stream for as long as the image is in use.
            Image image = Image.FromStream(ms, true);
            return image;
        }

        /// <summary>
        /// Runs on every tick once timer1_Tick has started timer2. A punch is signalled by
        /// Database.enrollid holding more than two characters. When that happens, the method shows
        /// panel4, fills it and clears the shared fields. The hide countdown and the final reset of
        /// enrollid run on every tick. Exceptions in the body are swallowed, so a failed lookup or
        /// a bad image doesn't escape the Tick handler.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // A null enrollid throws here and lands in the outer catch. Ids of one or two
                // characters, such as "12", count as no punch.
                if (Database.enrollid.Length > 2)
                {
                    // Resetting count1 restarts the hide countdown. After this tick's increment
                    // count1 is 1, and the next tick makes it 2. The tick after that sees 2 > 1,
                    // hides panel4 and leaves count1 at 1. A new punch before then starts the
                    // countdown again.
                    count1 = 0;
                    panel4.Visible = true;
                    // Each single quote is doubled so that a quote in the enroll id stays inside
                    // the SQL string literal. For example, 12'3 becomes 12''3 in both queries
                    // below.
                    string cardNo = Database.enrollid.Replace("'", "''");
                    try
                    {
                        try
                        {
                            // The photo comes first from Database.photodata1 as base64. If
                            // decoding or image loading throws, the catch reads ProfilePic from
                            // the employee table instead.
                            pictureBox57.Image = Base64ToImage(Database.photodata1);
                        }
                        catch (Exception)
                        {
                            // If the query below throws, this catch does not handle it. The
                            // exception goes to the empty catch of the enclosing try, which skips
                            // the details lookup for this punch while panel4 stays visible.
                            DataTable dt1 = null;

                            // "MS ACCESS" sends the query through AccessDataBase; any other dbtype
                            // value uses Database.ExecuteTextDataTable with Database.constr. Both
                            // receive the same SQL text.
                            if (Database.dbtype == "MS ACCESS")
                            {

                                dt1 = AccessDataBase.GetDataTable("SELECT ProfilePic FROM [Mst_Employee]  WHERE  cardno = '" + cardNo + "'");
                            }
                            else
                            {
                                dt1 = Database.ExecuteTextDataTable(Database.constr, "SELECT ProfilePic FROM [Mst_Employee]  WHERE  cardno = '" + cardNo + "'");
                            }
                            // A card with no employee row here also has no row in the join below.
                            // The not-found branch there sets the picture to null.
                            if (dt1.Rows.Count > 0)
                            {
                                try
                                {
                                    // The cast needs ProfilePic to hold a byte array. A DBNull
                                    // value throws InvalidCastException, and bytes that are not an
                                    // image make the Bitmap constructor throw. In either case the
                                    // catch shows no picture.
                                    MemoryStream ms = new MemoryStream((byte[])dt1.Rows[0]["ProfilePic"]);
                                    pictureBox57.Image = new Bitmap(ms);

                                }
                                catch (Exception)
                                {
                                    pictureBox57.Image = null;
                                }

                            }
                        }

                        {
                            // This block runs after the photo step, whether the photo came from
                            // photodata1 or from the database, because it follows that try/catch
                            // rather than sitting inside it.
                            DataTable dt = null;

                            if (Database.dbtype == "MS ACCESS")
                            {

                                // The comma join, filtered on matching DeptId and DesigId, returns
                                // a row only when the employee's department and designation both
                                // exist. A card whose employee lacks either one falls into the
                                // not-found branch.
                                dt = AccessDataBase.GetDataTable("  SELECT  empcode,Empname,Dept_Name ,Desig_Name " +
                          " FROM [Mst_Employee]    e" +
                          ", mst_department  d, Mst_Designation d1 " +
                          " where e.DeptId=d.DeptId" +
                          " and e.DesigId=d1.DesigId " +
                          "  and   cardno = '" + cardNo + "'");
                            }
                            else
                            {
                                dt = Database.ExecuteTextDataTable(Database.constr, "   SELECT  empcode,Empname,Dept_Name ,Desig_Name " +
                          " FROM [Mst_Employee]    e" +
                          ", mst_department  d, Mst_Designation d1 " +
                          " where e.DeptId=d.DeptId" +
                          " and e.DesigId=d1.DesigId " +
                          "  and   cardno = '" + cardNo + "'");
                            }
                            if (dt.Rows.Count > 0)
                            {
                                // The labels read the shared fields before those fields are
                                // cleared; reversing the order would show blanks. Clearing
                                // photodata1 keeps this punch's photo from being reused for the
                                // next one. punchtime is not cleared in this branch.
                                lblenrollid.Text = Database.enrollid;
                                lblMachineno.Text = Database.deviceid;
                                lblemployeeName.Text = dt.Rows[0]["Empname"].ToString();
                                lblemployeeCode.Text = dt.Rows[0]["empcode"].ToString();
                                label3.Text = dt.Rows[0]["Dept_Name"].ToString();
                                label5.Text = dt.Rows[0]["Desig_Name"].ToString();
                                lblintime.Text = Database.punchtime;
                                Database.photodata1 = "";
                                Database.enrollid = "";
                                Database.deviceid = "";
                            }
                            else
                            {
                                // In the not-found case the id, device and time are still shown
                                // and the other fields are blanked. Unlike the found branch, it
                                // also clears punchtime and the picture.
                                lblemployeeName.Text = "Employee Not Exist";
                                label3.Text = "";
                                lblemployeeCode.Text = "";
                                label5.Text = "";
                                lblintime.Text = Database.punchtime;
                                lblenrollid.Text = Database.enrollid;
                                lblMachineno.Text = Database.deviceid;
                                Database.photodata1 = "";
                                Database.enrollid = "";
                                Database.deviceid = "";
                                Database.punchtime = "";
                                pictureBox57.Image = null;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // This runs on every tick, whether or not there was a punch, and drives the hide
                // countdown traced above.
                if (count1 > 1)
                {
                    count1 = 0;
                    panel4.Visible = false;
                }
                count1++;
            }
            catch (Exception)
            {
            }
            // This runs after both catches, so the enroll id is cleared on every tick, even when
            // an exception skipped the branch's own clearing. A punch must set the id again
            // between ticks to be shown.
            Database.enrollid = "";
        }

        /// <summary>
        /// Polls until Database.index becomes 0. Then timer2 starts polling for punches and timer1
        /// stops, so this block runs once, and CheckRights is called last.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Database.index == 0)
            {
                timer2.Start();
                timer1.Stop();
                CheckRights();
            }
        }

        /// <summary>
        /// Opens a new LeaveApplication as a modal dialog instead of going through displayform.
        /// ShowDialog returns only when the dialog closes, and each click creates a fresh instance.
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            LeaveApplication f = new LeaveApplication();
            f.ShowDialog();
        }

        /// <summary>
        /// Shows the same dialog as label15_Click.
        /// </summary>
        private void pictureBox59_Click(object sender, EventArgs e)
        {
            LeaveApplication f = new LeaveApplication();
            f.ShowDialog();
        }

        /// <summary>
        /// Shows the same dialog as label15_Click and pictureBox59_Click.
        /// </summary>
        private void pictureBox58_Click(object sender, EventArgs e)
        {
            LeaveApplication f = new LeaveApplication();
            f.ShowDialog();
        }

        /// <summary>
        /// The access-control tiles below follow the same hover pattern, but every one of their
        /// clicks calls displayform without a formname check.
        /// </summary>
        private void pictureBox65_MouseHover(object sender, EventArgs e)
        {
            pictureBox62.Visible = true;
            lblaccesscontrol.ForeColor = Color.White;
        }

        private void pictureBox62_MouseLeave(object sender, EventArgs e)
        {
            pictureBox62.Visible = false;
            lblaccesscontrol.ForeColor = Color.White;
        }

        /// <summary>
        /// Opens "UploadTimeZone"; pictureBox65_MouseHover makes this highlight visible.
        /// </summary>
        private void pictureBox62_Click(object sender, EventArgs e)
        {
            displayform("UploadTimeZone");
        }

        private void pictureBox64_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox63_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens "Dailyaccessactivity", a different string from the "DailyAccessActivityTH" used by
        /// pictureBox52 and pictureBox53.
        /// </summary>
        private void pictureBox63_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessactivity");
        }

        private void pictureBox70_MouseHover(object sender, EventArgs e)
        {
            pictureBox67.Visible = true;
            lbldailyaccess.ForeColor = Color.White;
        }

        private void pictureBox67_MouseLeave(object sender, EventArgs e)
        {
            pictureBox67.Visible = false;
            lbldailyaccess.ForeColor = Color.White;
        }

        /// <summary>
        /// Passes "Dailyaccessreport" without a guard. pictureBox30_Click uses the differently
        /// cased "DailyAccessReport".
        /// </summary>
        private void pictureBox67_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessreport");
        }

        private void pictureBox71_MouseHover(object sender, EventArgs e)
        {
            pictureBox68.Visible = true;
            lblmonthlyaccessreport.ForeColor = Color.White;
        }

        private void pictureBox68_MouseLeave(object sender, EventArgs e)
        {
            pictureBox68.Visible = false;
            lblmonthlyaccessreport.ForeColor = Color.White;
        }

        /// <summary>
        /// Opens "Monthlyaccessreport", which is separate from the "Monthly" name used by the
        /// reports tile.
        /// </summary>
        private void pictureBox68_Click(object sender, EventArgs e)
        {
            displayform("Monthlyaccessreport");
        }

        private void pictureBox69_MouseHover(object sender, EventArgs e)
        {
            pictureBox66.Visible = true;
            lbluploaduserrights.ForeColor = Color.White;
        }

        private void pictureBox66_MouseLeave(object sender, EventArgs e)
        {
            pictureBox66.Visible = false;
            lbluploaduserrights.ForeColor = Color.White;
        }

        /// <summary>
        /// Opens "Uploaduserrights"; pictureBox69_MouseHover shows this highlight.
        /// </summary>
        private void pictureBox66_Click(object sender, EventArgs e)
        {
            displayform("Uploaduserrights");
        }
    }
}
