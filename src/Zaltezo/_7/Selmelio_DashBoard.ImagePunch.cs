using AutoUpdaterDotNET;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using DoNetDrive.Common;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Protocol.Fingerprint.Test;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using Oracle.ManagedDataAccess.Client;
using System.CodeDom.Compiler;

namespace Zaltezo._7
{
    public partial class Selmelio_DashBoard : Form, INMain
    {
        private void axRealSvrOcxTcp1_OnReceiveGLogTextAndImage(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent e)
        {
            int userid = 0;
            string deviceid = "";
            string responsestr = "";

            JObject jsondata = JObject.Parse(e.astrLogText);

            string log_id1 = jsondata["log_id"].ToString();



            userid = int.Parse(jsondata.Value<string>("user_id"));
            deviceid = jsondata.Value<string>("fk_device_id");
            string punch = jsondata.Value<string>("io_time");

            string verify_mode = jsondata["verify_mode"].ToString();
            string format = "yyyyMMddHHmmss";
            DateTime thisDate = DateTime.ParseExact(punch, format, null);

            string temp = "";

            if (verify_mode != "0.0")
            {
                if (Program.ERPID == 6)
                {
                    Database.Ascent_HRMS(userid, Int32.Parse(deviceid), thisDate);
                }
                if (Program.ERPID == 7)
                {
                    Database.Beehive_HRMS(userid, Int32.Parse(deviceid), thisDate);
                }
                if (Program.ERPID == 5)
                {
                    Database.Spine_HRMS(userid, thisDate, deviceid.ToString(), null);
                }
                if (Program.ERPID == 1)
                {
                    Database.KEKA_HRMS(userid, Int32.Parse(deviceid), thisDate);
                }
                if (Program.ERPID == 9)
                {

                    Database.greytHR_API(int.Parse(userid.ToString()), int.Parse(deviceid.ToString()), thisDate);
                }
                if (Program.ERPID == 10)
                {


                    Database.ZOHO_HRMS(int.Parse(userid.ToString()), int.Parse(deviceid.ToString()), thisDate);
                }

                if (Program.ERPID == 11)
                {
                    string password = "101";
                    DataTable dterp;
                    dterp = GetMachineDataTable("select * from Mst_MachineType1 where MachineNo=@MachineNo", deviceid.ToString());
                    if (dterp.Rows.Count > 0)
                    {
                        password = dterp.Rows[0]["pwd"].ToString();
                    }
                    Database.Next_Erp(password, int.Parse(userid.ToString()), thisDate, deviceid.ToString());
                }


                try
                {
                    try
                    {
                        double temperture;
                        try
                        {
                            temperture = Double.Parse(jsondata["temperature"].ToString());


                            temperture = temperture / 10;
                        }
                        catch (Exception ex)
                        {
                            temperture = Double.Parse(verify_mode);
                        }

                        if (temperture > 65)
                        {
                            Database.temp = string.Format("{0:0.00}", (temperture - 32) * 5 / 9);
                            Database.temp = Database.temp + " C";
                            temp = Database.temp;
                        }
                        else
                        {
                            Database.temp = string.Format("{0:0.00}", temperture);
                            temp = Database.temp + " C";
                        }

                    }
                    catch (Exception ex)
                    {

                    }

                    string cardno1 = Database.sReplicate1(userid.ToString(), 8);

                    // This punch's photo, or none: the in/out image below must not take the previous punch's.
                    Database.photodata1 = "";
                    byte[] bytes = null;
                    byte[] photoBytes = null;
                    try
                    {
                        bytes = StringToByteArray(e.astrLogImage);


                        // Convert byte[] to Image
                        if (bytes.Length < 1)

                        {
                            var wrapper = new VariantWrapper(bytes);
                        }
                        var ms = new MemoryStream(bytes);

                        Image image = Image.FromStream(ms);


                        pictureBox57.Image = image;


                        Database.photodata1 = Convert.ToBase64String(bytes);
                        photoBytes = bytes;
                        Database.RealtimeEvent = 1;
                    }
                    catch (Exception ex)
                    {
                    }
                    Database.punchtime = thisDate.ToString("dd-MM-yyyy HH:mm:ss");

                    Database.deviceid = deviceid.ToString();
                    string enrollid = cardno1;
                    Database.enrollid = enrollid;
                    Database.deviceid = deviceid;
                    String constring = Database._WF_APPLICATION;
                    String enrollno = deviceid;
                    try
                    {
                        Application.DoEvents();


                        enrollno = deviceid.ToString();

                        Database.RealtimeEvent = 1;
                        if (Program.devicemodel == 8)
                        {
                            Database.Amt(deviceid.ToString(), enrollid, thisDate);
                        }
                        Application.DoEvents();


                        DataTable dtDet = null;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            dtDet = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + enrollid + "' and punchdatetime= #" + thisDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");

                        }
                        else
                        {
                            dtDet = Database.ExecuteTextDataTable(constring, "Select cardno from  Tran_MachineRawPunch Where cardno='" + enrollid + "' and punchdatetime= '" + thisDate.ToString("MM/dd/yyyy HH:mm:ss") + "' ");

                        }


                        if (dtDet.Rows.Count <= 0)
                        {
                            DataTable sms = null;
                            if (Database.dbtype == "MS ACCESS")
                            {

                            }
                            else
                            {

                                sms = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                            }
                            String Sendata = "";


                            if (Database.dbtype == "MS ACCESS")
                            {

                                ExecuteMachineCommand("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + enrollid.Trim() + "','" + thisDate.ToString(Database.dateformatwithtime) + "',@MachineNo,'N','" + Sendata + "','" + temp + "')", enrollno.Trim());
                                dtDet = AccessDataBase.GetDataTable("select max(Tran_MachineRawPunchId) as Tran_MachineRawPunchId  from Tran_MachineRawPunch where cardno= '" + enrollid + "'");

                            }
                            else
                            {
                                ExecuteMachineCommand("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + enrollid + "','" + thisDate.ToString("MM/dd/yyyy HH:mm:ss") + "',@MachineNo,'N','" + Sendata + "','" + temp + "')", enrollno);
                                dtDet = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select max(Tran_MachineRawPunchId) as Tran_MachineRawPunchId   from Tran_MachineRawPunch where cardno= '" + enrollid + "'");

                            }





                            #region webservice data transfer

                            if (Program.ERPID1 == 1)
                            {
                                try
                                {
                                    string ip = "";
                                    string rsno = "";
                                    DataTable dterp2;
                                    dterp2 = GetMachineDataTable("select  pwd as Machineip,MachineIp as Devicesrno  from Mst_MachineType1 where MachineNo=@MachineNo", enrollno.ToString());
                                    if (dterp2.Rows.Count > 0)
                                    {
                                        rsno = dterp2.Rows[0]["Devicesrno"].ToString();
                                        ip = dterp2.Rows[0]["Machineip"].ToString();

                                    }
                                    if (dterp2.Rows.Count > 0)
                                    {
                                        ERPtable.insert_DatainERP(enrollid, enrollno, ip, rsno, thisDate);

                                    }
                                }
                                catch (Exception ex)
                                {
                                }

                            }


                            #endregion


                            Database.index = 9;

                            if (dtDet.Rows.Count > 0)
                            {

                                string dtDetMax = dtDet.Rows[0]["Tran_MachineRawPunchId"].ToString();
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    string outputfolder = Path.Combine(Application.StartupPath, "Photo");

                                    Directory.CreateDirectory(outputfolder);

                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        outputfolder = outputfolder + "\\" + dtDetMax + ".jpg";
                                        try
                                        {
                                            File.WriteAllBytes(outputfolder, bytes);
                                        }
                                        catch (Exception ex)
                                        {

                                        }

                                    }
                                }
                                else if (bytes != null)
                                {

                                    Database.ExecuteText(Database._WF_APPLICATION, "insert into Temprature_data( Imagedata , tran_machinerawpunch) Values('" + Convert.ToBase64String(bytes) + "'," + dtDetMax + ")");
                                }
                            }




                            DataTable dt11 = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                dt11 = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollid.Trim() + "'");

                            }
                            else
                            {
                                dt11 = Database.ExecuteTextDataTable(constring, "Select Empid from  Mst_Employee Where cardno='" + enrollid.Trim() + "'");
                            }


                            string hh = enrollid;

                            if (dt11.Rows.Count == 0)
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData(" Insert  into [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + hh.Trim() + "' ,'' ,'" + hh.Trim() + "','" + hh.Trim() + "' ,'" + Database.sReplicate1(hh.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                                }
                                else
                                {
                                    try
                                    {
                                        Database.ExecuteText(constring, " Insert  into  [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + hh.Trim() + "' ,'' ,'" + hh.Trim() + "','" + hh.Trim() + "' ,'" + Database.sReplicate1(hh.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");

                                    }
                                    catch (Exception ex)
                                    {

                                    }


                                }

                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dt11 = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee  Where Active=1 and Cardno='" + enrollid.Trim() + "'");
                                }
                                else
                                {
                                    dt11 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Dbo.Mst_Employee  Where Active=1 and Cardno='" + enrollid.Trim() + "'");
                                }




                            }


                            try
                            {
                                DataTable dtpic1 = null;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtpic1 = AccessDataBase.GetDataTable("Select rowid, in_imageData from Tran_Attendance  Where empid=" + dt11.Rows[0]["Empid"].ToString() + " and   day(dateoffice)= " + thisDate.Day + "   and  month(dateoffice)= " + thisDate.Month + " and year(dateoffice)= " + thisDate.Year + "");

                                }
                                else
                                {
                                    dtpic1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select rowid, in_imageData from Tran_Attendance  Where empid=" + dt11.Rows[0]["Empid"].ToString() + " and  convert(char(10),dateoffice,112)='" + thisDate.ToString("yyyyMMdd") + "'");

                                }
                                if (dtpic1.Rows.Count > 0 && photoBytes != null)
                                {
                                    var bytes11 = photoBytes;

                                    if (dtpic1.Rows[0]["in_imageData"].ToString().Trim() == "")
                                    {
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            OleDbConnection mycon = new OleDbConnection(Database._WF_APPLICATION);
                                            mycon.Open();
                                            OleDbCommand myCommand = new OleDbCommand();
                                            myCommand.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=" + dtpic1.Rows[0]["rowid"].ToString() + "";
                                            myCommand.Connection = mycon;
                                            myCommand.Parameters.AddWithValue("@img", bytes11);
                                            myCommand.ExecuteNonQuery();

                                            mycon.Close();
                                        }
                                        else
                                        {

                                            SqlConnection mycon = new SqlConnection(Database._WF_APPLICATION);
                                            mycon.Open();
                                            SqlCommand myCommand = new SqlCommand();
                                            myCommand.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=" + dtpic1.Rows[0]["rowid"].ToString() + "";
                                            myCommand.Connection = mycon;
                                            myCommand.Parameters.AddWithValue("@img", bytes11);
                                            myCommand.ExecuteNonQuery();

                                            mycon.Close();
                                        }
                                    }
                                    else
                                    {

                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            OleDbConnection mycon = new OleDbConnection(Database._WF_APPLICATION);
                                            mycon.Open();
                                            OleDbCommand myCommand = new OleDbCommand();
                                            myCommand.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=" + dtpic1.Rows[0]["rowid"].ToString() + "";
                                            myCommand.Connection = mycon;
                                            myCommand.Parameters.AddWithValue("@img", bytes11);
                                            myCommand.ExecuteNonQuery();

                                            mycon.Close();
                                        }
                                        else
                                        {
                                            SqlConnection mycon = new SqlConnection(Database._WF_APPLICATION);
                                            mycon.Open();
                                            SqlCommand myCommand = new SqlCommand();
                                            myCommand.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=" + dtpic1.Rows[0]["rowid"].ToString() + "";
                                            myCommand.Connection = mycon;
                                            myCommand.Parameters.AddWithValue("@img", bytes11);
                                            myCommand.ExecuteNonQuery();

                                            mycon.Close();
                                        }

                                    }

                                }
                            }
                            catch (Exception ex)
                            {

                            }



                            if (dt11.Rows.Count > 0)
                            {

                                if (Database.dbtype == "MS ACCESS")
                                {
                                    try
                                    {
                                        RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(dt11.Rows[0]["Empid"].ToString()), thisDate, thisDate, Database._WF_APPLICATION, null, null);
                                    }
                                    catch (Exception ex)
                                    {
                                    }



                                    try
                                    {
                                        DataTable dtshiftLists = null;
                                        dtshiftLists = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");

                                        RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(dt11.Rows[0]["Empid"].ToString()), thisDate, thisDate, Database._WF_APPLICATION, dtshiftLists);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(dt11.Rows[0]["Empid"].ToString()), thisDate, thisDate, constring);

                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    try
                                    {
                                        AttendanceProcess.CalculateAttendanceFast(int.Parse(dt11.Rows[0]["Empid"].ToString()), thisDate, thisDate, constring, Database.dtshiftLists, sms, 1, null);
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                }

                            }

                        }
                        temp = "";

                        Database.RealtimeEvent = 1;
                        Database.RealtimeEvent1 = 1;
                    }

                    catch (Exception Ex)
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {

                }
            }

            JObject jsondata2 = new JObject();
            jsondata2.Add("log_id", log_id1);
            jsondata2.Add("result", "OK");
            responsestr = jsondata2.ToString();
            responsestr = responsestr.Replace("\r\n ", "");
            responsestr = responsestr.Replace("\r\n}", "}");
            responsestr = responsestr.Replace("\": \"", "\":\"");




            axRealSvrOcxTcp1.SendResponse(e.astrClientIP, e.anClientPort, responsestr);

        }

        private static DataTable GetMachineDataTable(string sql, string machineNo)
        {
            DataTable dt = new DataTable();
            if (Database.dbtype == "MS ACCESS")
            {
                using (OleDbConnection con = new OleDbConnection(Database._WF_APPLICATION))
                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                {
                    cmd.Parameters.AddWithValue("@MachineNo", machineNo);
                    da.Fill(dt);
                }
            }
            else
            {
                using (SqlConnection con = new SqlConnection(Database._WF_APPLICATION))
                using (SqlCommand cmd = new SqlCommand(sql, con))
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    cmd.Parameters.AddWithValue("@MachineNo", machineNo);
                    da.Fill(dt);
                }
            }
            return dt;
        }

        private static void ExecuteMachineCommand(string sql, string machineNo)
        {
            if (Database.dbtype == "MS ACCESS")
            {
                using (OleDbConnection con = new OleDbConnection(Database._WF_APPLICATION))
                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@MachineNo", machineNo);
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                using (SqlConnection con = new SqlConnection(Database._WF_APPLICATION))
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@MachineNo", machineNo);
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private void pictureBox1_Click_4(object sender, EventArgs e)
        {
        }

        private void Selmelio_DashBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            axRealSvrOcxTcp1.CloseNetwork(7005);
        }

        private void butClearCommand_Click(object sender, EventArgs e)
        {
            dgvResult.Rows.Clear();
        }

        private void ComBox_DeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void leaveEncashmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LeaveEnCash leaveEnCash = new LeaveEnCash();
            leaveEnCash.ShowDialog();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            LeaveApplication lapp = new LeaveApplication();
            lapp.ShowDialog();
        }

        private void pictureBox4_Click_2(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void pictureBox7_Click_2(object sender, EventArgs e)
        {
            RaltaTor.HardwareManagement1 frm = RaltaTor.HardwareManagement1.GetForm(this);
            frm.ShowDialog();
        }

        private void pictureBox8_Click_1(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void pictureBox11_Click_1(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void pictureBox12_Click_1(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void pictureBox13_Click_2(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                Application.Exit();
                Close();
            }
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            SalaryReport usr = new SalaryReport();
            usr.ShowDialog();
        }

        private void label17_Click_1(object sender, EventArgs e)
        {
            SalaryReport usr = new SalaryReport();
            usr.ShowDialog();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Roaster_Shift usr = new Roaster_Shift();
            usr.ShowDialog();
        }

        private void lblCountTotalEmp1_Click(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void lblCountTotalPresentEmp1_Click(object sender, EventArgs e)
        {
            Database.rptfrdt = DateTime.Now.ToShortDateString();
            GlobalVariable.ReportName = "DailyPresent";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void lblCountTotalAbsent1_Click(object sender, EventArgs e)
        {
            Database.rptfrdt = DateTime.Now.ToShortDateString();
            GlobalVariable.ReportName = "dailyAbsent";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void lblCountTotalLAte1_Click(object sender, EventArgs e)
        {
            Database.rptfrdt = DateTime.Now.ToShortDateString();
            GlobalVariable.ReportName = "DailyLateArrival";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Musted_manualpunch g = new Musted_manualpunch();
            g.ShowDialog();
        }

        private void pictureBox6_Click_2(object sender, EventArgs e)
        {
            fill_empid();
            Database.rptfrdt = DateTime.Now.ToString("yyyy-MM-dd");
            GlobalVariable.ReportName = "dailyAbsent";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void pictureBox1_Click_5(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void fill_empid()
        {
            if (Database.dbtype == "MS ACCESS")
            {
                AccessDataBase.InsertData("Delete from  temp_empid");
            }
            else
            {
                Database.ExecuteText(Database.constr, "truncate table temp_empid");
            }
            string branch12 = "";


            if (Database.Branch_Per != null)
            {
                branch12 = Database.Branch_Per.ToString();
                int count = branch12.Length;
                if (branch12.Length == 0)
                {
                    branch12 = "0";
                }
            }
            else
            {

                Database.Branch_Per = "0";
                branch12 = "0";

            }
            DataTable dt34 = null;
            if (Database.dbtype == "MS ACCESS")
            {

                string query55 = "SELECT EmpId  FROM mst_employee a,mst_branch d    where    a.branchId=d.branchId and a.branchId in(" + branch12 + ")  Order by   Empcode";
                dt34 = AccessDataBase.GetDataTable(query55);


            }
            else
            {
                string query55 = "SELECT  EmpId  FROM dbo.mst_employee a,dbo.mst_branch d    where  a.branchId=d.branchId  and a.branchId in(" + branch12 + ")  Order by   Empcode";
                dt34 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, query55);

            }
            if (dt34.Rows.Count > 0)
            {
                for (int k = 0; k <= dt34.Rows.Count - 1; k++)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string sql3 = "INSERT INTO [Temp_EmpId] (EmpID) values(" + dt34.Rows[k]["EmpId"].ToString() + ")";

                        AccessDataBase.InsertData(sql3);
                    }
                    else
                    {
                        string sql3 = "INSERT INTO [Temp_EmpId] (EmpID) values(" + dt34.Rows[k]["EmpId"].ToString() + ")";

                        Database.ExecuteText(Database._WF_APPLICATION, sql3);

                    }

                }
            }
        }

        private void pictureBox5_Click_2(object sender, EventArgs e)
        {
            fill_empid();
            Database.rptfrdt = DateTime.Now.ToString("yyyy-MM-dd");
            GlobalVariable.ReportName = "DailyPresent";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void pictureBox9_Click_2(object sender, EventArgs e)
        {
            fill_empid();

            Database.rptfrdt = DateTime.Now.ToString("yyyy-MM-dd");
            GlobalVariable.ReportName = "DailyLateArrival";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
        }

        private void exportMonthlyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void realtimeMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmployeeRealtimeFormBackup monthlyExport = new EmployeeRealtimeFormBackup();
            monthlyExport.ShowDialog();
        }

        private void gYMManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmployeeGym monthlyExport = new EmployeeGym();

            monthlyExport.ShowDialog();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            frmTimeGroup frm = frmTimeGroup.GetForm(this);
            frm.ShowDialog();
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            frmPerson frm = frmPerson.GetForm(this);
            frm.Show();
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            OldfrmRecord frmr = OldfrmRecord.GetForm(this);
            frmr.Show();
        }

        private void axRealSvrOcxTcp2_OnReceiveGLogTextAndImage(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent e)
        {
            string a = "";

        }
    }
}
