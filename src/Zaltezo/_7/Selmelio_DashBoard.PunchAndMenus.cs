/*
 * Handles realtime punch records from the axRealSvrOcxTcp1 device control, along with the
 * dashboard's menu, picture box, label and button clicks. Each punch is copied into shared
 * Database fields and sent to an ERP method chosen by Program.ERPID. It is then stored as a raw
 * punch row and linked to an employee, who is created from a template row when the card is
 * unknown. Finally, that day's duty register and attendance are recalculated. Most click handlers
 * pass a fixed key to displayform or open a dialog directly, while other members build DoNetDrive
 * command details, resolve the selected machine into WebSocketLoader fields, and send absent SMS
 * from a timer.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.Timers;
using System.Security.Principal;
using SuperSocket.SocketBase;
using SuperSocket.SocketEngine;
using System.Security.Cryptography;
using DataMonitoring.Model;
using RaltaTor;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Protocol;
using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector.TCPServer;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Common;

namespace Zaltezo._7
{
    public partial class Selmelio_DashBoard : Form, INMain
    {
        #region axrealsvrocxtcp1_onreceivegdlogdataextend

        /// <summary>
        /// Runs for each log record raised by axRealSvrOcxTcp1, using its enroll number, device ID
        /// and log time. The whole body sits in one try, and most steps also have their own try, so
        /// a failure in one ERP push, insert or attendance step is caught and the steps outside
        /// that inner block still run.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogDataExtend(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e)
        {

            bool Attdata = true;
            try
            {


                // EnrolNo is Database.sReplicate1 applied to the enroll number with 8. This same
                // string is the card number in the raw punch insert and in the Mst_Employee
                // lookup, so both must be formatted by the same call.
                string EnrolNo = Database.sReplicate1(e.anSEnrollNumber.ToString(), 8);
                string temp1 = "";
                string constr = Database._WF_APPLICATION;

                string MachineNo = "0";


                // MachineNo starts as "0" but is always replaced by the device ID here. The Access
                // insert writes it unquoted, so it must stay numeric text.
                MachineNo = e.anDeviceID.ToString();
                // These shared Database fields are assigned before any database work, so they hold
                // this punch's values even when a later step throws.
                Database.photodata1 = "";

                Database.enrollid = EnrolNo;
                Database.RealtimeEvent = 1;
                Database.RealtimeEvent1 = 1;
                Database.deviceid = e.anDeviceID.ToString();

                // The format puts a two-digit day first, then a two-digit month and a four-digit
                // year, followed by 24-hour time.
                Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");

                DataTable dt1 = null;
                string sendata;


                try
                {

                    // Clears the photo from any earlier punch. The assignment has its own try, so
                    // a failure here does not stop the punch from being stored.
                    pictureBox57.Image = null;

                }

                catch (Exception ex)
                {

                }



                Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");

                Database.enrollid = EnrolNo;
                // Application.DoEvents pumps pending window messages so the form can repaint
                // between steps.
                Application.DoEvents();
                sendata = "";
                Database.RealtimeEvent = 1;
                Database.RealtimeEvent1 = 1;
                Application.DoEvents();
                Database.temp = temp1;




                bool booltt = true;


                // At most one of the following ERP pushes runs, chosen by Program.ERPID being 6,
                // 7, 5, 1, 9, 10 or 11; any other value skips them all. They receive the raw
                // enroll number cast to int rather than the formatted EnrolNo.
                if (Program.ERPID == 6)
                {

                    Database.Ascent_HRMS((int)e.anSEnrollNumber, (int)e.anDeviceID, e.anLogDate);
                }


                if (Program.ERPID == 7)
                {

                    Database.Beehive_HRMS((int)e.anSEnrollNumber, (int)e.anDeviceID, e.anLogDate);
                }

                if (Program.ERPID == 5)
                {

                    // This call takes the device ID as a string and passes null as its last
                    // argument.
                    Database.Spine_HRMS((int)e.anSEnrollNumber, e.anLogDate, e.anDeviceID.ToString(), null);
                }

                if (Program.ERPID == 1)
                {

                    Database.KEKA_HRMS((int)e.anSEnrollNumber, (int)e.anDeviceID, e.anLogDate);
                }

                if (Program.ERPID == 9)
                {

                    Database.greytHR_API((int)e.anSEnrollNumber, (int)e.anDeviceID, e.anLogDate);
                }

                if (Program.ERPID == 10)
                {

                    Database.ZOHO_HRMS((int)e.anSEnrollNumber, (int)e.anDeviceID, e.anLogDate);
                }

                if (Program.ERPID == 11)
                {

                    // Default first argument for Database.Next_Erp when the device has no
                    // Mst_MachineType1 row. Otherwise the row's pwd column replaces it.
                    string password = "101";
                    DataTable machines = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        machines = AccessDataBase.GetDataTable("select * from Mst_MachineType1 where MachineNo='" + e.anDeviceID.ToString() + "'");
                    }
                    else
                    {
                        machines = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from Mst_MachineType1 where MachineNo='" + e.anDeviceID.ToString() + "'");
                    }

                    // An empty result keeps the default value. A null table here would throw and
                    // end the handler through the outer catch.
                    if (machines.Rows.Count > 0)
                    {

                        password = machines.Rows[0]["pwd"].ToString();

                    }



                    Database.Next_Erp(password, (int)e.anSEnrollNumber, e.anLogDate, e.anDeviceID.ToString());
                }

                // Sms_Api rows are loaded only on the SQL database path. On MS ACCESS dtsmsapi
                // stays null, but it is only passed on in the SQL branch of the attendance step
                // below.
                System.Data.DataTable dtsmsapi;
                dtsmsapi = null; ;
                if (Database.dbtype == "MS ACCESS")
                {
                }
                else
                { dtsmsapi = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api"); }





                // When Program.devicemodel is 8, Database.Amt also receives the punch, using the
                // formatted EnrolNo.
                if (Program.devicemodel == 8)
                {
                    Database.Amt(e.anDeviceID.ToString(), EnrolNo, e.anLogDate);

                }
                // The raw punch row is written in both database modes with ISManual 'N', and
                // sendata and temp1 are empty strings at this point. The Access branch formats the
                // time with Database.dateformatwithtime and leaves machineno unquoted, while the
                // SQL branch uses month-first "MM/dd/yyyy HH:mm:ss" and quotes it.
                if (Database.dbtype == "MS ACCESS")
                {
                    AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + EnrolNo.Trim() + "','" + e.anLogDate.ToString(Database.dateformatwithtime) + "'," + MachineNo.Trim() + ",'N','" + sendata + "','" + temp1 + "')");

                }
                else
                {


                    string sql1 = "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + EnrolNo + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + MachineNo + "','N','" + sendata + "','" + temp1 + "')";
                    // The generated insert statement is shown in textBox2 before it runs.
                    textBox2.Text = sql1;
                    Database.ExecuteTextDataTable(constr, sql1);

                }




                // A separate ERP export runs when Program.ERPID1 is 1, independent of the ERPID
                // dispatch above.
                if (Program.ERPID1 == 1)
                {
                    try
                    {

                        string sernumber = "";
                        string machineip = "";
                        DataTable machines;
                        machines = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // In Mst_MachineType1 the pwd column is read as the device address and
                            // the MachineIp column as its serial number; the aliases rename them
                            // to match. butReadSN_Click reads the two columns the same way.
                            machines = AccessDataBase.GetDataTable("select pwd as Machineip,MachineIp as Devicesrno  from Mst_MachineType1 where MachineNo='" + e.anDeviceID.ToString() + "'");
                        }
                        else
                        {
                            machines = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select  pwd as Machineip,MachineIp as Devicesrno  from Mst_MachineType1 where MachineNo='" + e.anDeviceID.ToString() + "'");
                        }


                        if (machines.Rows.Count > 0)
                        {
                            sernumber = machines.Rows[0]["Devicesrno"].ToString();
                            machineip = machines.Rows[0]["Machineip"].ToString();
                        }


                        // ERPtable.insert_DatainERP runs only when the device has a row in
                        // Mst_MachineType1. An unregistered device ID skips this export without
                        // any message.
                        if (machines.Rows.Count > 0)
                        {
                            ERPtable.insert_DatainERP(EnrolNo, MachineNo, machineip, sernumber, e.anLogDate);
                        }
                    }


                    catch (Exception ex)
                    {

                    }

                }


                Database.index = 9;







                // Looks up the employee by card number. The Empid in the first returned row drives
                // the attendance steps below.
                DataTable dtEmployee;
                dtEmployee = null;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtEmployee = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + EnrolNo.Trim() + "'");
                }
                else { dtEmployee = Database.ExecuteTextDataTable(constr, "Select Empid from  Mst_Employee Where cardno='" + EnrolNo.Trim() + "'"); }

                string cardno = EnrolNo;


                // An unknown card creates an employee. The insert-select copies every company,
                // shift, policy and validity column from the active employee with the smallest
                // Empid, sets EmpName, EmpCode and pwd to the card number, and sets CardNo to
                // sReplicate1 of it with 8. If no active employee exists, the select yields no
                // row, nothing is inserted, and the attendance steps are skipped.
                if (dtEmployee.Rows.Count == 0)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        AccessDataBase.InsertData(" Insert  into [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + cardno.Trim() + "' ,'' ,'" + cardno.Trim() + "','" + cardno.Trim() + "' ,'" + Database.sReplicate1(cardno.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                    }
                    else
                    {
                        try
                        {

                            Database.ExecuteText(constr, " Insert  into  [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + cardno.Trim() + "' ,'' ,'" + cardno.Trim() + "','" + cardno.Trim() + "' ,'" + Database.sReplicate1(cardno.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // The re-query filters on Active=1. The new row copies active from the
                    // template, which was picked among active rows, so a successful insert is
                    // found here.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dtEmployee = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee  Where Active=1 and Cardno='" + EnrolNo.Trim() + "'");
                    }
                    else
                    {
                        dtEmployee = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Dbo.Mst_Employee  Where Active=1 and Cardno='" + EnrolNo.Trim() + "'");
                    }
                }









                // Attendance is recomputed only for this employee and only for the punch date,
                // because both range arguments are e.anLogDate. In each branch the duty register
                // is generated first and attendance calculated second, each in its own try, so a
                // failed register step still lets the calculation run.
                if (dtEmployee.Rows.Count > 0)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        try
                        {
                            AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(dtEmployee.Rows[0]["Empid"].ToString()), e.anLogDate, e.anLogDate, Database._WF_APPLICATION, null, null);
                        }
                        catch (Exception ex)
                        {

                        }

                        try
                        {

                            // The Access path reads all shifts ordered by shiftcode on every
                            // punch, while the SQL path below uses the shift list already held in
                            // Database.dtshiftLists.
                            DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                            AttendanceProcess_Access.CalculateAttendance(int.Parse(dtEmployee.Rows[0]["Empid"].ToString()), e.anLogDate, e.anLogDate, Database._WF_APPLICATION, dtshift);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    else
                    {
                        try
                        {
                            AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(dtEmployee.Rows[0]["Empid"].ToString()), e.anLogDate, e.anLogDate, constr);

                        }
                        catch (Exception ex)
                        {

                        }

                        try
                        {

                            // The SQL path also passes the Sms_Api rows loaded earlier, the value
                            // 1 and null.
                            AttendanceProcess.CalculateAttendanceFast(int.Parse(dtEmployee.Rows[0]["Empid"].ToString()), e.anLogDate, e.anLogDate, constr, Database.dtshiftLists, dtsmsapi, 1, null);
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
        #endregion
        #region pictures &labels

        /// <summary>
        /// This picture box, label17 and pictureBox72 all open LeaveOpening_Entry as a modal
        /// dialog, so the dashboard waits until it is closed.
        /// </summary>
        private void pictureBox64_Click_1(object sender, EventArgs e)
        {

            LeaveOpening_Entry frm = new LeaveOpening_Entry();
            frm.ShowDialog();
        }


        private void label17_Click(object sender, EventArgs e)
        {

            LeaveOpening_Entry frm = new LeaveOpening_Entry();
            frm.ShowDialog();
        }

        private void pictureBox72_Click(object sender, EventArgs e)
        {
            LeaveOpening_Entry frm = new LeaveOpening_Entry();
            frm.ShowDialog();

        }

        /// <summary>
        /// These two handlers create Employee directly, while the picture box and label handlers
        /// below go through displayform with the "Employee" key.
        /// </summary>
        private void pictureBoxEmployeeOver_Click_1(object sender, EventArgs e)
        {
            Employee frm = new Employee();
            frm.ShowDialog();
        }

        private void pictureBoxEmployeeOver_DoubleClick(object sender, EventArgs e)
        {
            Employee frm = new Employee();
            frm.ShowDialog();
        }

        /// <summary>
        /// Each remaining handler in this region passes a fixed key to displayform. A picture box
        /// and its label share the same key, so either control opens the same screen.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {

            displayform("Employee");
        }

        private void lblemployee_DoubleClick(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void lblemployee_Click(object sender, EventArgs e)
        {
            displayform("Employee");
        }
        private void pictureBox1_Click_3(object sender, EventArgs e)
        {
            displayform("Employee");
        }
        private void pictureBox2_Click_2(object sender, EventArgs e)
        {

            displayform("DataTransfer");
        }

        private void label18_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }

        private void pictureBox3_Click_1(object sender, EventArgs e)
        {


            displayform("ManualProcess");

        }
        private void label19_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void pictureBox5_Click_1(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void label20_Click(object sender, EventArgs e)
        {
            displayform("Daily");
        }


        private void pictureBox6_Click_1(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void label21_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void pictureBox7_Click_1(object sender, EventArgs e)
        {

            displayform("SalaryReport");

        }

        private void label1_Click_2(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }

        #endregion
        /// <summary>
        /// This handler, toolStripMenuItem18_Click and the other empty handlers do nothing when
        /// their control is clicked.
        /// </summary>
        private void dataConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The dashboard buttons reuse the same displayform keys as the matching menu items and
        /// labels.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            displayform("Daily");



        }

        private void label15_Click_1(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void button4_Click(object sender, EventArgs e)
        {


            displayform("Monthly");


        }

        private void label16_Click(object sender, EventArgs e)
        {

            displayform("Monthly");

        }

        /// <summary>
        /// Master-data menu items map one to one onto displayform keys. Each string must match a
        /// key that displayform handles.
        /// </summary>
        private void companyMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            displayform("BranchMaster");

        }

        private void departmentMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("DepartmentMaster");

        }

        private void designationMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }

        private void employeeMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("Employee");

        }

        private void btnemp_Click(object sender, EventArgs e)
        {
            displayform("Employee");
        }
        private void label1_Click_3(object sender, EventArgs e)
        {
            displayform("Employee");
        }
        private void leaveMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("LeaveMaster");

        }

        private void holidayMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }

        /// <summary>
        /// Leave register updates open LeaveApplication as a modal dialog instead of going through
        /// displayform.
        /// </summary>
        private void updateLeaveRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LeaveApplication frm = new LeaveApplication();
            frm.ShowDialog();
        }

        private void categoryMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }

        private void shiftMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("ShiftMaster");
        }

        private void machineSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }

        /// <summary>
        /// HardwareManagement1 is obtained through its GetForm factory with this dashboard passed
        /// in, then shown modally. button1_Click and button7_Click_1 follow the same pattern.
        /// </summary>
        private void hardwareSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaltaTor.HardwareManagement1 frm = RaltaTor.HardwareManagement1.GetForm(this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Exit asks for confirmation and calls Application.Exit only on Yes. Unlike button6_Click,
        /// this handler does not call CloseNetwork first.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {


            RaltaTor.HardwareManagement1 frm = RaltaTor.HardwareManagement1.GetForm(this);
            frm.ShowDialog();





        }

        private void label2_Click_1(object sender, EventArgs e)
        {

            displayform("DataTransfer");
        }

        /// <summary>
        /// USB upload, shift generation and manual punching are further displayform keys.
        /// </summary>
        private void uSBConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {

            displayform("UploadFromUsb");
        }

        private void genrateShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("GenerateShift");

        }

        private void manualPunchingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");

        }

        private void dailyManualProcessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void button2_Click(object sender, EventArgs e)
        {


            displayform("ManualProcess");

        }

        private void label4_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void otherReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("Master");
        }

        private void dailyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void monthlyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        /// <summary>
        /// The yearly report is created and shown modally here rather than through displayform.
        /// </summary>
        private void yealyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            YearlyReport frm = new YearlyReport();
            frm.ShowDialog();
        }

        private void accessControlReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("DailyAccessReport");
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            displayform("Monthlyaccessreport");
        }

        /// <summary>
        /// Database.formname is set to "Custom Report" before customReports is constructed and
        /// shown.
        /// </summary>
        private void customizedReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.formname = "Custom Report";
            customReports frmcustomreport = new customReports();
            frmcustomreport.ShowDialog();

        }

        private void salaryReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }

        private void button5_Click(object sender, EventArgs e)
        {

            displayform("SalaryReport");
        }

        private void salaryProcessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

        private void salarySetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("Paysetup");
        }

        private void userManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("UserManager");
        }

        /// <summary>
        /// Change Password opens the same "UserManager" key as the User Manager item.
        /// </summary>
        private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("UserManager");
        }

        /// <summary>
        /// Both the backup item and the import item open the "MailConfig" key.
        /// </summary>
        private void dataBaseBackupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("MailConfig");
        }

        private void importDataFromARMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("MailConfig");
        }

        private void dataBackModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("DBConfig");
        }
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            displayform("Sms_Config");

        }

        /// <summary>
        /// The time zone upload item opens the "SelectModel" key.
        /// </summary>
        private void uploadTimeZOneToolStripMenuItem_Click(object sender, EventArgs e)
        {

            displayform("SelectModel");




        }

        private void uploadUserRightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayform("Uploaduserrights");


        }

        /// <summary>
        /// Sends absent SMS only while Database.absentsms is 1, once the current time passes a
        /// shift's start plus a delay. On every tick it also resets the language.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (Database.absentsms == 1)
            {
                try
                {

                    DataTable shifts = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select StartTime,ShiftCode from Mst_shift  order by  shiftid ");
                    if (shifts.Rows.Count > 0)
                    {
                        // timer3 is stopped while the shifts are processed, so no further tick
                        // starts during the pass. It is started again afterwards, and also in the
                        // catch, so an exception does not leave it stopped. When Mst_shift has no
                        // rows, the timer is not stopped at all.
                        timer3.Stop();

                        for (int icount = 0; icount <= shifts.Rows.Count - 1; icount++)
                        {
                            for (int icount1 = 0; icount1 <= shifts.Rows.Count - 1; icount1++)
                            {


                                // A dot separator in StartTime is turned into a colon, so "09.00"
                                // parses as nine hours.
                                TimeSpan sendTime = TimeSpan.Parse((shifts.Rows[icount1]["StartTime"].ToString()).Replace(".", ":"));
                                string extrahour = "";
                                TimeSpan delaytime;
                                try
                                {

                                    // The delay is read from DelayTime.txt, resolved against the
                                    // current directory, and is re-read for every shift row. If
                                    // the file cannot be read, the delay defaults to "09:30",
                                    // which parses as 9 hours 30 minutes.
                                    extrahour = File.ReadAllText(Path.GetFullPath("DelayTime.txt")).ToString();
                                }
                                catch (Exception ex)
                                {
                                    extrahour = "09:30";
                                }

                                delaytime = TimeSpan.Parse(extrahour);
                                sendTime = sendTime.Add(delaytime);


                                int CurrentTime;
                                int sendsmstime;

                                // Times are compared as minutes since midnight. Example: start
                                // "09.00" plus the default delay gives 18:30, so sendsmstime is
                                // 1110; at 18:31 CurrentTime is 1111 and SendAbsentSMS runs for
                                // that ShiftCode. A start plus delay past 24 hours gives a value
                                // above 1439, which the current time never exceeds.
                                CurrentTime = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
                                sendsmstime = (int)sendTime.TotalMinutes;

                                // The check repeats on every tick, so once a shift's send time has
                                // passed, SendAbsentSMS is called for it again on each later tick
                                // that day.
                                if (CurrentTime > sendsmstime)
                                {
                                    SendAbsentSMS(shifts.Rows[icount1]["ShiftCode"].ToString().Trim());
                                }
                            }
                        }
                        timer3.Start();
                    }
                }
                catch (Exception ex)
                {
                    timer3.Start();
                }
            }



            // Database.language is set to "English" on every tick, whether or not absent SMS is
            // enabled.
            Database.language = "English";
        }

        private void exportDataInERPToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (Program.upmedical == 1)
            {
                ExportInErp frm_ExportInErp_UP = new ExportInErp();
                frm_ExportInErp_UP.ShowDialog();
            }
            else
            {
                ExportInErp frm_ExportInErp = new ExportInErp();
                frm_ExportInErp.ShowDialog();
            }

        }

        /// <summary>
        /// Opens the passtime form from FKAttendDllCSSample modally.
        /// </summary>
        private void proDeviceTimeZoneUserRightsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FKAttendDllCSSample.frmPasstimeInfo frm = new FKAttendDllCSSample.frmPasstimeInfo();
            frm.ShowDialog();
        }

        /// <summary>
        /// This exit handler calls axRealSvrOcxTcp1.CloseNetwork with 7005 before Application.Exit,
        /// which the other exit handlers do not do.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                axRealSvrOcxTcp1.CloseNetwork(7005);
                Application.Exit();
            }
        }

        private void label18_Click_1(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                Application.Exit();
            }
        }

        private void updateLoanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoanRegister frm = new LoanRegister();
            frm.ShowDialog();
        }

        private void realtimeDataToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The temperature report item opens RealTimeData modally, while
        /// realtimeDataToolStripMenuItem_Click above is empty.
        /// </summary>
        private void tempratureReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RealTimeData frm1 = new RealTimeData();
            frm1.ShowDialog();
        }

        #region message
        /// <summary>
        /// Returns the text between the first FirstString and the first LastString. Example: Text
        /// "id=[42];" with "[" and "]" gives Pos1 = 3 + 1 = 4 and Pos2 = 6, so Substring(4, 2)
        /// returns "42". If LastString is absent or starts before Pos1, the length is negative and
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public string Between1(string Text, string FirstString, string LastString)
        {
            string STR = Text;
            string FirstString1 = FirstString;
            string LastString1 = LastString;
            string FinalString;
            int Pos1 = STR.IndexOf(FirstString) + FirstString.Length;
            int Pos2 = STR.IndexOf(LastString);
            FinalString = STR.Substring(Pos1, Pos2 - Pos1);
            return FinalString;
        }

        /// <summary>
        /// Shows sText in a modal error box with a bilingual title and a single OK button.
        /// </summary>
        public void MsgErr(string sText)
        {
            MessageBox.Show(sText, "错误 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        /// <summary>
        /// Uses Show rather than ShowDialog, so the dashboard stays usable while
        /// HardwareManagement1 is open.
        /// </summary>
        private void dataTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RaltaTor.HardwareManagement1 frm = RaltaTor.HardwareManagement1.GetForm(this);
            frm.Show();
        }

        private void button7_Click(object sender, EventArgs e)
        {


        }

        #region realtime

        #region INMain 成员

        /// <summary>
        /// 获得通讯设备的指令详细类
        /// </summary>
        /// <param name="connectType">通讯类型</param>
        /// <param name="sSN">设备SN</param>
        /// <param name="sPassword">设备密码</param>
        /// <returns>指令详细类</returns>
        public INCommandDetail GetCommandDetail1olds(CommandDetailFactory.ConnectType connectType, string sSN, string sPassword, string sRemoteIP, int iRemotePort)
        {
            // Returns null once _IsClosed is set, so callers must handle a null detail after
            // shutdown. Every detail is created for the FingerV50 controller type.
            if (_IsClosed)
                return null;

            CommandDetailFactory.ControllerType fingerCtrlType = CommandDetailFactory.ControllerType.FingerV50;

            INCommandDetail comDetail = CommandDetailFactory.CreateDetail(connectType, sRemoteIP, iRemotePort,
                fingerCtrlType, sSN, sPassword);

            // For TCPServer connections the connector must be a TCPClientDetail, because the 'as'
            // cast yields null otherwise. It is then bound to Database.ServerIP and
            // Database.ServerPort as its local endpoint.
            if (connectType == CommandDetailFactory.ConnectType.TCPServer)
            {
                TCPClientDetail def = comDetail.Connector as TCPClientDetail;
                def.LocalAddr = Database.ServerIP;
                def.LocalPort = Database.ServerPort;
            }

            // Every detail gets Timeout 600 and RestartCount 3.
            comDetail.Timeout = 600;
            comDetail.RestartCount = 3;

            return comDetail;
        }

        /// <summary>
        /// Builds the detail exactly as GetCommandDetail1olds does: it returns null after close,
        /// uses the FingerV50 controller, binds the local endpoint from Database for TCPServer
        /// connections, and sets Timeout 600 and RestartCount 3.
        /// </summary>
        public INCommandDetail GetCommandDetail(CommandDetailFactory.ConnectType connectType, string sSN, string sPassword, string sRemoteIP, int iRemotePort)
        {
            if (_IsClosed)
                return null;

            CommandDetailFactory.ControllerType fingerCtrlType = CommandDetailFactory.ControllerType.FingerV50;

            INCommandDetail comDetail = CommandDetailFactory.CreateDetail(connectType, sRemoteIP, iRemotePort,
                fingerCtrlType, sSN, sPassword);

            if (connectType == CommandDetailFactory.ConnectType.TCPServer)
            {
                TCPClientDetail def = comDetail.Connector as TCPClientDetail;
                def.LocalAddr = Database.ServerIP;
                def.LocalPort = Database.ServerPort;
            }

            comDetail.Timeout = 600;
            comDetail.RestartCount = 3;

            return comDetail;
        }
        /// <summary>
        /// Maps the machine number in cbomanhineNo to its Mst_MachineType1 row and, for LAN or UDP
        /// rows, to an entry in the device list. It then stores the selection in WebSocketLoader's
        /// shared fields. Program.mode decides whether ComBox_DeviceList or cmbTCPClientList
        /// supplies the device.
        /// </summary>
        private void butReadSN_Click(object sender, EventArgs e)
        {
            lblmsg.Text = "";
            if (Program.mode.Trim() == "UDP")
            {
                WebSocketLoader.maincombo = ComBox_DeviceList;
                WebSocketLoader.maincombo.SelectedIndex = ComBox_DeviceList.SelectedIndex;
                WebSocketLoader.modeltemp = ((ConnectorModel)WebSocketLoader.maincombo.SelectedItem);
            }
            else
            {
                // This line is outside the try block, so WebSocketLoader.maincombo must already be
                // set whenever the mode is not UDP.
                WebSocketLoader.maincombo.DataSource = cmbTCPClientList.DataSource;
            }


            int CmbIdx = 0;
            if (Program.mode.Trim() == "UDP")
            {
                CmbIdx = WebSocketLoader.maincombo.Items.Count;
            }
            else
            {
                CmbIdx = WebSocketLoader.maincombo.Items.Count;
            }

            try
            {

                DataTable machines = null;
                // A bound combo box without a usable display value shows the DataRowView type name
                // as its text. That case is treated as machine number "0".
                if (cbomanhineNo.Text == "System.Data.DataRowView")
                {
                    cbomanhineNo.Text = "0";
                }

                // Single quotes are doubled so the machine number can sit inside the SQL string
                // literal.
                string machineNoValue = cbomanhineNo.Text.Trim().Replace("'", "''");
                if (Database.dbtype == "MS ACCESS")
                {
                    machines = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo ='" + machineNoValue + "'");
                }
                else
                {
                    machines = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + machineNoValue + "' ");
                }


                if (machines.Rows.Count > 0)
                {
                    // Only rows whose IN_Out is LAN or UDP go further. For other rows, lblmsg
                    // stays cleared and nothing else changes.
                    if (machines.Rows[0]["IN_Out"].ToString().Trim() == "LAN" || machines.Rows[0]["IN_Out"].ToString().Trim() == "UDP")
                    {
                        // int.Parse throws on non-numeric machine text, and the outer catch
                        // absorbs it, leaving lblmsg empty.
                        Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                        txtmachineip.Text = machines.Rows[0]["pwd"].ToString().Trim();
                        try
                        {

                            int port = 8101;
                            try
                            {
                                // The port falls back to 8101 when the port column is empty or not
                                // a number.
                                port = int.Parse(machines.Rows[0]["port"].ToString().Trim());
                            }
                            catch (Exception ex)
                            { }


                            ConnectorModel model = new ConnectorModel();
                            model.Password = "FFFFFFFF";
                            model.SN = machines.Rows[0]["Machineip"].ToString().Trim();
                            model.RemoteIP = txtmachineip.Text;
                            model.RemotePort = port;
                            // The device is found by an exact text match on its serial number.
                            // FindStringExact returns -1 when the device is not listed, which
                            // leads to the "Device Not Connect Successfully" branch.
                            ComBox_DeviceList.SelectedIndex = ComBox_DeviceList.FindStringExact(machines.Rows[0]["Machineip"].ToString().Trim());
                            if (ComBox_DeviceList.SelectedIndex >= 0)
                            {

                                if (Program.mode.Trim() == "UDP")
                                {
                                    ComBox_DeviceList.SelectedIndex = ComBox_DeviceList.FindStringExact(machines.Rows[0]["Machineip"].ToString().Trim());

                                    WebSocketLoader.srno = machines.Rows[0]["Machineip"].ToString().Trim();
                                }
                                Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                                lblmsg.Text = "Device Connect Successfully";
                                if (Program.mode.Trim() == "UDP")
                                {
                                    WebSocketLoader.maincomboindex = ComBox_DeviceList.SelectedIndex;
                                }
                                else
                                {
                                    // In TCP mode the selected TCP client supplies both the index
                                    // and the serial key through GetKey, so cmbTCPClientList must
                                    // have a MyTCPServerClientDetail selected here.
                                    WebSocketLoader.maincomboindex = cmbTCPClientList.SelectedIndex;
                                    MyTCPServerClientDetail client = (cmbTCPClientList.SelectedItem as MyTCPServerClientDetail);



                                    WebSocketLoader.srno = client.GetKey();

                                }
                                // srnom keeps the untrimmed serial from the table, while srno in
                                // UDP mode holds the trimmed value.
                                WebSocketLoader.srnom = machines.Rows[0]["Machineip"].ToString();
                            }
                            else
                            {
                                Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                                lblmsg.Text = "Device Not Connect Successfully";
                                return;
                            }
                        }
                        catch (Exception ex)
                        { }
                    }
                }
            }



            catch (Exception ex)
            { }



        }

        #endregion

        #endregion

        /// <summary>
        /// Opens HardwareManagement1 modally through GetForm, the same way as button1_Click.
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            RaltaTor.HardwareManagement1 frm = RaltaTor.HardwareManagement1.GetForm(this);
            frm.ShowDialog();
        }

        /// <summary>
        /// Removes every row from the dgvIO grid.
        /// </summary>
        private void butClear_Click_1(object sender, EventArgs e)
        {
            dgvIO.Rows.Clear();
        }

        /// <summary>
        /// frmRecord is obtained through GetForm with this dashboard and shown modelessly, so the
        /// dashboard stays usable while it is open.
        /// </summary>
        private void butRecord_Click(object sender, EventArgs e)
        {
            frmRecord frmRecord = frmRecord.GetForm(this);
            frmRecord.Show();
        }

        private void panel11_Paint(object sender, PaintEventArgs e)
        {

        }


    }

}
