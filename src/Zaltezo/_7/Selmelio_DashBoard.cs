/*
 * Runs the main dashboard window: it sets the UI language, opens other forms, sends SMS alerts and
 * shows live punches. The constructor reads a language name from the database and then tries to
 * load the matching language XML file. Click handlers pass a form name to displayform, which opens
 * that form as a modal dialog. realtimedata runs on the UI thread through the local Invoke wrapper
 * and works from static Database fields (enrollid, deviceid, punchtime, temp, photodata1). It
 * shows the employee, photo and body temperature for the current punch, then clears most of those
 * fields for the next event. The SMS helpers fill an HTTP API URL template from the Sms_Api table,
 * and the marshalling helpers copy between byte arrays and structures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Xml;
using System.Data.SqlClient;
using System.Data.OleDb;
using iAS = SuperSocket.SocketBase;
using iAd = SuperWebSocket;
using DoNetDrive.Protocol.Fingerprint.Test;
using System.Reflection;
using Zaltezo._7;
using System.Security.Cryptography.X509Certificates;
using System.Drawing;
using System.Data;
using DoNetDrive.Core;
using System.ServiceProcess;
using DoNetDrive.Protocol;
using DoNetDrive.Protocol.Door;
using SmsSend;
namespace Zaltezo._7
{
	public partial class Selmelio_DashBoard : Form, INMain
	{
        /// <summary>
        /// One static set shared by every dashboard instance, so node forms added through
        /// AddNodeForms stay listed while the process runs, whichever dashboard added them.
        /// </summary>
        private static HashSet<frmNodeForm> NodeForms = new HashSet<frmNodeForm>();
        private bool mUDPIsBind = false;
        private CommandDetailFactory.ControllerType[] mProtocolTypeTable = new CommandDetailFactory.ControllerType[3];
        private bool mShowIOEvent = true;
        private bool mTCPServerBind = false;

        public static int count1 = 0;
        Dictionary<String, String> deviceKey = new Dictionary<String, String>();
        private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Sets Database.language before setLanguage runs, because setLanguage builds its file path
		/// from that value.
		/// </summary>
		public Selmelio_DashBoard()
		{
			InitializeComponent();

            // The two back ends read different tables: "language1" through AccessDataBase, and
            // "language" through the SQL connection string Database._WF_APPLICATION. Only the
            // first row's lanname counts; an empty table leaves the language unchanged.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    DataTable languageRows = AccessDataBase.GetDataTable("select   lanname from   language1");
                    if (languageRows.Rows.Count > 0)
                    {
                        Database.language = languageRows.Rows[0]["lanname"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    
                }
            }
            else
            {
                try
                {
                    DataTable languageRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   lanname from   language");
                    if (languageRows.Rows.Count > 0)
                    {
                        Database.language = languageRows.Rows[0]["lanname"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    // On SQL Server, any failure of the read is treated as a missing table. The
                    // table is created and seeded with English where that succeeds. On Access a
                    // failure leaves Database.language as it was.
                    Database.CreateLanguageTable();
                    Database.language = "English";
                }
            }
            setLanguage();
		}
       

        //*********************************************** Start For xml Converter
        private void setLanguage()
        {
            try
            {
                // A null Database.language throws here and the catch below ignores it, so the form
                // keeps the text set by InitializeComponent.
                string languageName = Database.language.ToString().Trim();

                // The path is resolved from the entry assembly's folder, not the working
                // directory. For language "English" it is <exe folder>\Language\English.xml. A
                // missing or malformed file throws, and the catch swallows the error.
                String languageFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "Language\\" + languageName + ".xml");
                XmlTextReader reader = new XmlTextReader(languageFile);
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.ReadXml(reader);
                reader.Close();
            }
            catch (Exception ex)
            {
                
            }
        }
        //********************************************** End For xml Converter


        private void displayform(string formname)
        {
            // The first seven checks are separate ifs, and the chain that follows starts at
            // "Daily". A name therefore goes through every test, but each name matches at most one
            // branch. Comparisons are case-sensitive: "Dailyaccessreport" and "DailyAccessReport"
            // are different keys that open the same report form. ShowDialog blocks the dashboard
            // until the dialog closes.
            if (formname == "LeaveMaster")
            {
                LeaveMaster HD = new LeaveMaster();
                HD.ShowDialog();
            }
            if (formname == "Uploaduserrights")
            {
                RaltaTor.SelectModelUploadUser sm1 = new RaltaTor.SelectModelUploadUser();

                sm1.ShowDialog();
            }
            if (formname == "Monthlyaccessreport")
            {
                MonthlyAccessReport mm2 = new MonthlyAccessReport();
                mm2.ShowDialog();
            }
            if (formname == "Dailyaccessreport")
            {
                DailyAccessReport dl = new DailyAccessReport();
                dl.ShowDialog();
            }
            if (formname == "Dailyaccessactivity")
            {
                DailyAccessActivityTH dl1 = new DailyAccessActivityTH();
                dl1.ShowDialog();
            }
            if (formname == "SelectModel")
            {
                RaltaTor.SelectModel sm = new RaltaTor.SelectModel();

                sm.ShowDialog();
            }
            if (formname == "DailyAccessActivityTH")
            {
                DailyAccessActivityTH dat = new DailyAccessActivityTH();
                dat.ShowDialog();

            }
            if (formname == "Daily")
            {
                Daily Dai = new Daily();
                Dai.ShowDialog();
            }
            else if (formname == "MailConfig")
            {
                Mail_Config mc = new Mail_Config();
                mc.ShowDialog();
            }
            else if (formname == "DataManagement")
            {
                // HardwareManagement1 comes from its GetForm factory with this dashboard passed
                // in, not from a new instance like the other forms.
                RaltaTor.HardwareManagement1 DM = RaltaTor.HardwareManagement1.GetForm(this);
                DM.ShowDialog();
            }
            else if (formname == "Sms_Config")
            {
                Sms_Config SC1 = new Sms_Config();
                SC1.ShowDialog();
            }
            else if (formname == "UserManager")
            {
                UserManager US = new UserManager();
                US.ShowDialog();
            }
            else if (formname == "DBConfig")
            {
                // Database.formname is set before DBConfig is built, so DBConfig can tell which
                // caller opened it.
                Database.formname = "DBConfig";
                DBConfig DB = new DBConfig();
                DB.ShowDialog();
            }
            else if (formname == "CompanyMaster")
            {
                CompanyMaster CM = new CompanyMaster();
                CM.ShowDialog();
            }
            else if (formname == "BranchMaster")
            {
                BranchMaster BM = new BranchMaster();
                BM.ShowDialog();
            }
            else if (formname == "DesignationMaster")
            {
                DesignationMaster DES = new DesignationMaster();
                DES.ShowDialog();
            }
            else if (formname == "DepartmentMaster")
            {
                DepartmentMaster Depart = new DepartmentMaster();
                Depart.ShowDialog();
            }
            else if (formname == "Employee")
            {
                Employee Emply = new Employee();
                Emply.ShowDialog();
            }
            else if (formname == "EmployeePolicyMaster")
            {
                EmployeePolicyMaster EP = new EmployeePolicyMaster();
                EP.ShowDialog();
            }
            else if (formname == "ShiftMaster")
            {
                ShiftMaster SM2 = new ShiftMaster();
                SM2.ShowDialog();

            }
            else if (formname == "HolidayMaster")
            {
                HolidayMaster holiday = new HolidayMaster();
                holiday.ShowDialog();

            }
            else if (formname == "MachineManagement")
            {
                MachineManagement mac = new MachineManagement();
                mac.ShowDialog();

            }
            else if (formname == "DataTransfer")
            {
         
            }
            else if (formname == "UploadFromUsb")
            {
                UploadFromUsb SM3 = new UploadFromUsb();
                SM3.ShowDialog();
            }
            else if (formname == "SelectModelUploadUser")
            {
                RaltaTor.SelectModelUploadUser sm5 = new RaltaTor.SelectModelUploadUser();
                
                sm5.ShowDialog();
            }
            else if (formname == "DataManagement")
            {
                RaltaTor.HardwareManagement1 DM1 = RaltaTor.HardwareManagement1.GetForm(this);
                DM1.ShowDialog();
            }
            else if (formname == "GenerateShift")
            {
                GenerateShift GS = new GenerateShift();
                GS.ShowDialog();
            }
            else if (formname == "Manual_Punch")
            {
                Manual_Punch MM = new Manual_Punch();
                MM.ShowDialog();
            }
            else if (formname == "ManualProcess")
            {
                ManualProcess MP = new ManualProcess();
                MP.ShowDialog();
            }
            else if (formname == "MonthlyUpdated")
            {
                MonthlyUpdated MU = new MonthlyUpdated();
                MU.ShowDialog();
            }
            else if (formname == "Monthly")
            {
                MonthlyUpdated MON = new MonthlyUpdated();
                MON.ShowDialog();
            }
            else if (formname == "Master")
            {
                Master Mas = new Master();
                Mas.ShowDialog();
            }
            else if (formname == "DailyAccessReport")
            {
                DailyAccessReport dai = new DailyAccessReport();

                dai.ShowDialog();
            }
            else if (formname == "Paysetup")
            {
                Paysetup pay = new Paysetup();
                pay.ShowDialog();
            }
            else if (formname == "SalaryProcess")
            {
                SalaryProcess sal = new SalaryProcess();
                sal.ShowDialog();
            }
            else if (formname == "SalaryReport")
            {
                SalaryReport salr = new SalaryReport();
                salr.ShowDialog();
            }
            else if (formname == "SampleWelcome")
            {
                SampleWelcome sw = new SampleWelcome();
                sw.ShowDialog();
            }

        }

        private void WeeklyReport_PictureBox_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            displayform("BranchMaster");
        }

        private void label8_Click(object sender, EventArgs e)
        {
            displayform("ShiftMaster");
        }
        /// <summary>
        /// Duplicates are ignored, so adding the same form twice leaves one entry. The set is
        /// static and has no lock, so calls are expected from the UI thread.
        /// </summary>
        public static void AddNodeForms(frmNodeForm frm)
        {
            if (!NodeForms.Contains(frm))
            {
                NodeForms.Add(frm);
            }
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            displayform("ShiftMaster");
        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void pictureBox9_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void pictureBox1_Click_2(object sender, EventArgs e)
        {
            displayform("BranchMaster");
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            displayform("DepartmentMaster");
        }

        private void pictureBox2_Click_1(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }

        private void pictureBox13_Click(object sender, EventArgs e)
        {
            // Closes the dashboard window itself rather than opening a dialog.
            this.Close();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox4_Click_1(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal; for example
        /// it's becomes it''s. A null stays null, and concatenating null into the query adds an
        /// empty string.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Sends absence SMS messages for one shift on today's date. It reads the API settings,
        /// finds candidates, skips anyone with a raw punch today, and finally flags the shift's
        /// rows so they are not picked up again. Every error is swallowed, so a failed run leaves
        /// no trace for the caller.
        /// </summary>
        private void SendAbsentSMS(string shiftCode)
        {
            string getSmsApi;
            getSmsApi = "";
            try
            {
                DataTable dtSmsApi;
                // Only the first Sms_Api row is used. It holds the URL template (S_Api), the
                // Active and AbsentStat switches and the AbsentSms message template.
                dtSmsApi = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Sms_Api");
                if (dtSmsApi.Rows.Count > 0)
                {
                    DataTable absentees;
                    // Candidates are today's attendance rows (CONVERT style 112 gives yyyyMMdd,
                    // matched against DateTime.Now) that have no in-punch (in1 null), belong to an
                    // active employee, are not yet flagged (sms3=0) and have a phone number longer
                    // than nine characters. The day must not be a weekly off, a holiday or leave,
                    // and the row must belong to the given shift.
                    absentees = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select RowID,Sms3, e.empid,E.phoneNo,e.empname,e.cardno   FROM Tran_Attendance t,Mst_Employee e  wHERE in1 is null  and    convert(char,DateOffice,112)='" + DateTime.Now.ToString("yyyyMMdd") + "'  and  e.EmpId=t.EmpId and  e.active=1  And sms3=0 ANd len(e.phoneno )>9  and  wo_value<>1.00 and Holiday_value<>1.00 and leavevalue=0.00  and SHIFTATTENDED='" + SqlEscape(shiftCode) + "'");
                    if (absentees.Rows.Count > 0)
                    {
                        // Both switches must read "1" after trimming; any other value, including
                        // "1.0", suppresses sending.
                        if (dtSmsApi.Rows[0]["Active"].ToString().Trim() == "1" && dtSmsApi.Rows[0]["AbsentStat"].ToString().Trim() == "1")
                        {
                            for (int j = 0; j <= absentees.Rows.Count - 1; j++)
                            {
                                if (absentees.Rows[j]["Sms3"].ToString().Trim() == "0")
                                {

                                    // The URL template is read fresh from the settings row for
                                    // each employee, so the MSG and MNO replacements from the
                                    // previous employee are not carried over.
                                    getSmsApi = dtSmsApi.Rows[0]["S_Api"].ToString().Trim();
                                    String message;
                                    message = dtSmsApi.Rows[0]["AbsentSms"].ToString().Trim();
                                    // Placeholders gain a space on each side. With the template
                                    // "Hi Name#" and the name X, the message becomes "Hi  X ",
                                    // with two spaces before X. Date# becomes today in dd/MM/yyyy.
                                    message = message.Replace("Name#", " " + absentees.Rows[j]["Empname"].ToString() + " ");
                                    message = message.Replace("Date#", " " + DateTime.Now.ToString("dd/MM/yyyy") + " ");
                                    // MSG and MNO in the URL template receive the message text and
                                    // the phone number as plain string replacements. Any other
                                    // occurrence of those letters in the template is replaced too.
                                    getSmsApi = getSmsApi.Replace("MSG", message);
                                    getSmsApi = getSmsApi.Replace("MNO", absentees.Rows[j]["Phoneno"].ToString());

                                    if (absentees.Rows[j]["Phoneno"].ToString().Trim().Length > 9)
                                    {
                                        // A raw punch from the machine today for this card means
                                        // the employee did arrive, even though in1 is still empty,
                                        // so no message is sent.
                                        DataTable todaysPunches = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select Cardno from  tran_machinerawpunch  where  cardno='" + SqlEscape(absentees.Rows[j]["cardno"].ToString()) + "'  and    convert(char(10),punchdatetime,112)='" + DateTime.Now.ToString("yyyyMMdd") + "' ");
                                        if (todaysPunches.Rows.Count > 0)
                                        {
                                            // Punch Done
                                        }
                                        else
                                        {
                                            // Besides the filled URL and the message, the
                                            // attendance RowID and the connection string are
                                            // passed, so SendSms.AbsentSms can work with the
                                            // attendance record.
                                            SendSms.AbsentSms(getSmsApi, "", absentees.Rows[j]["RowID"].ToString(), Database._WF_APPLICATION, message);
                                        }
                                    }
                                }
                            }
                        }
                        // This update runs once per call, after the loop. It sets Sms3=1 even for
                        // rows skipped above because of a raw punch, so those rows are not chosen
                        // again on later calls today.
                        try
                        {
                            // This runs when any candidate row exists and sending is switched on.
                            // It marks every row for today with no in-punch in the given shift.
                            if (dtSmsApi.Rows[0]["Active"].ToString().Trim() == "1" && dtSmsApi.Rows[0]["AbsentStat"].ToString().Trim() == "1")
                            {
                                Database.ExecuteText(Database._WF_APPLICATION, "update Tran_Attendance Set Sms3=1  WHere convert(char,dateoffice,112) ='" + DateTime.Now.ToString("yyyyMMdd") + "'  and      in1 is null  and SHIFTATTENDED='" + SqlEscape(shiftCode) + "'");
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
        /// Sends a renewal reminder through the same Sms_Api URL template by an HTTP GET. The
        /// expiry date in the text is always four days from now, written as dd/MM/yy.
        /// </summary>
        private void Sendsmsforvalidityexpire(string empname, string phoneno, string date)
        {
            string getSmsApi;
            getSmsApi = "";
            try
            {
                DataTable dtSmsApi;
                dtSmsApi = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Sms_Api");
                if (dtSmsApi.Rows.Count > 0)
                {
                    getSmsApi = dtSmsApi.Rows[0]["S_Api"].ToString().Trim();
                    DateTime date1 = DateTime.Now.AddDays(4);
                    String message = "Dear," + empname + " Your Validity going Expire on " + date1.ToString("dd/MM/yy") + " Please Renew";
                    getSmsApi = getSmsApi.Replace("MSG", message);
                    getSmsApi = getSmsApi.Replace("MNO", phoneno);

                    // Numbers of nine characters or fewer are silently skipped. The response body
                    // is never read; the response is only closed. Network or HTTP errors go to the
                    // empty catch.
                    if (phoneno.Length > 9)
                    {
                        System.Net.WebRequest req = System.Net.WebRequest.Create(getSmsApi);
                        System.Net.WebResponse resp = req.GetResponse();
                        resp.Close();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Turns a device SDK result code into display text. Code 1 means success, 0 means not
        /// supported, and negative codes are failures. Codes with no case, such as -13 or any
        /// positive value above 1, fall to the default "Unknown error".
        /// </summary>
        public static string ReturnResultPrint(long anResultCode)
        {
            switch (anResultCode)
            {
                case 1:
                    return "Successful!";
                case 0:
                    return "No support";
                case -1:
                    return "Unknown error";
                case -2:
                    return "No Open Comm";
                case -3:
                    return "Write Error";
                case -4:
                    return "Read Error";
                case -5:
                    return "Parameter Error";
                case -6:
                    return "execution of command failed";
                case -7:
                    return "End of data";
                case -8:
                    return "Nonexistence data";
                case -9:
                    return "Memory Allocating Error";
                case -10:
                    return "License Error";
                case -11:
                    return "full enrolldata & can`t put enrolldata";
                case -12:
                    return "this ID is already  existed.";
                case -14:
                    return "full manager & can`t put manager.";
                case -15:
                    return "mistake fp data version.";
                default:
                    return "Unknown error";
            }
        }
        /// <summary>
        /// Returns null when the array is null or shorter than the structure's marshalled size, or
        /// when marshalling fails; the failure cases also show a message box. Bytes beyond that
        /// size are ignored. For a 12-byte structure and a 20-byte array, only bytes 0–11 are used.
        /// </summary>
        public static object ConvertByteArrayToStructure(byte[] aByteArray, Type aType)
        {
            try
            {
                object result;
                int structSize = Marshal.SizeOf(aType);

                if (aByteArray.Length < structSize) return null;

                // The bytes are staged in unmanaged memory because Marshal.PtrToStructure reads
                // from a pointer, not from a managed array. The buffer is freed once the structure
                // has been built.
                IntPtr tempPointer = Marshal.AllocHGlobal(structSize);
                Marshal.Copy(aByteArray, 0, tempPointer, structSize);
                result = Marshal.PtrToStructure(tempPointer, aType);
                Marshal.FreeHGlobal(tempPointer);

                return result;
            }
            catch (Exception e)
            {
                // The failure is shown in a modal box on the calling thread, so a call from a
                // background thread raises a dialog that no form owns.
                MessageBox.Show("Fail to convert byte array to structure", "FKAttendDLLCSSample", MessageBoxButtons.OK);
                return null;
            }
        }
        /// <summary>
        /// Writes into the caller's array instead of returning a new one. The array must be at
        /// least the structure's marshalled size. A shorter array makes the method return without
        /// writing anything, and the caller gets no signal.
        /// </summary>
        public static void ConvertStructureToByteArray(object aStruct, byte[] aByteArray)
        {
            try
            {
                IntPtr structPointer = IntPtr.Zero;

                int structSize = Marshal.SizeOf(aStruct);
                if (aByteArray.Length < structSize) return;

                structPointer = Marshal.AllocHGlobal(structSize);
                // false is passed because the buffer was just allocated and holds no earlier
                // structure whose fields would need freeing.
                Marshal.StructureToPtr(aStruct, structPointer, false);
                Marshal.Copy(structPointer, aByteArray, 0, structSize);
                Marshal.FreeHGlobal(structPointer);
            }
            catch (Exception e)
            {
                MessageBox.Show("Fail to convert structure to byte array", "FKAttendDLLCSSample", MessageBoxButtons.OK);
            }
        }



        /// <summary>
        /// Called by realtimedata when access control is on (Program.AllowAccesscontrol == 1). The first
        /// commit holds no body for it and nothing tells what it blocks, so it does nothing.
        /// </summary>
        private void Blockuser()
        {
        }

        /// <summary>
        /// Refreshes the live punch panel. The body runs on the UI thread through the local Invoke
        /// wrapper. It acts only when a punch is pending, then clears the shared Database fields so
        /// the same punch is not shown twice.
        /// </summary>
        private void realtimedata()
        {
            Invoke(new Action(() =>
            {
                // Database.index == 9 forces a refresh. Otherwise a punch is shown only when an
                // enroll id is waiting, the event flag is 1 and panel4 is visible. If none of
                // these holds, the whole body is skipped and the Database fields are left
                // untouched.
                if (Database.index == 9 || (Database.enrollid.Length > 0 && Database.RealtimeEvent == 1 && panel4.Visible))
                {

                    toolStripMenuItem13.Text = DateTime.Now.ToString("hh:mm") + "  |";
                    Database.index = 0;
                    try
                    {
                        if (Program.AllowAccesscontrol == 1)
                        {
                            Blockuser();
                        }

                        // The attendance grid reloads from whichever back end Database.dbtype
                        // selects before the punch details are shown.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            LoadEmployeeAttendanceAccess();
                        }
                        else
                        {
                            LoadEmployeeAttendanceSQL();
                        }
                        try
                        {
                            // Over 1000 rows in dgvIO clears both dgvIO and dgvResult, so the two
                            // grids are emptied together and their growth stays bounded.
                            if (dgvIO.Rows.Count > 1000)
                            {
                                dgvIO.Rows.Clear();
                                dgvResult.Rows.Clear();
                            }
                        }
                        catch (Exception ex)
                        {
                         
                        }
                        // The temperature is taken from Database.temp into label24 before the
                        // field is reset to "NA". The check further down therefore works on this
                        // punch's value, even though the field has already been reset.
                        count1 = 0;
                        label24.Text = Database.temp;
                        Database.RealtimeEvent = 0;
                        Database.temp = "NA";
                        try 
                        {
                            
                            try
                            {
                                // Only values longer than ten characters go to Base64ToImage;
                                // shorter values count as no photo and clear the picture. DoEvents
                                // lets the picture box repaint before the employee lookup.
                                if (Database.photodata1.Length > 10)
                                {
                                    pictureBox57.Image = null;
                                    pictureBox57.Image = Base64ToImage(Database.photodata1);
                                    Application.DoEvents();
                                }
                                else
                                {
                                    Database.photodata1 = "";
                                    pictureBox57.Image = null;
                                    Application.DoEvents();
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                             
                            DataTable employeeRows = null;
                            // Employees are matched by card number equal to the enroll id. SQL
                            // Server uses Database.constr here, while the SMS code uses
                            // Database._WF_APPLICATION.
                            if (Database.dbtype == "MS ACCESS")
                            {
                                employeeRows = AccessDataBase.GetDataTable("  SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + SqlEscape(Database.enrollid) + "'");
                            }
                            else
                            {
                                employeeRows =  Database.ExecuteTextDataTable(Database.constr, "   SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + SqlEscape(Database.enrollid) + "'");
                            }
                            if (employeeRows.Rows.Count > 0)
                            {
                                lblenrollid.Text = Database.enrollid;
                                lblMachineno.Text = Database.deviceid;
                                lblemployeeName.Text = employeeRows.Rows[0]["Empname"].ToString();
                                lblemployeeCode.Text = employeeRows.Rows[0]["empcode"].ToString();
                                label3.Text = employeeRows.Rows[0]["Dept_Name"].ToString();
                                label5.Text = employeeRows.Rows[0]["Desig_Name"].ToString();
                                lblintime.Text = Database.punchtime;
                                // On a match, photo, enroll id and device id are cleared, but
                                // punchtime is kept. Only the not-found branch below clears
                                // punchtime.
                                Database.photodata1 = "";
                                Database.enrollid = "";
                                Database.deviceid = "";
                            }
                            else
                            {
                                // An empty enroll id with no match (reached when index was 9)
                                // leaves the labels as they were and only clears the picture.
                                if (Database.enrollid.Trim() != "")
                                {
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
                                }
                                 pictureBox57.Image = null;

                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        // "0.00" and one-character values mean no reading and blank the label.
                        // Parsing needs at least four characters: "36.5" gives stringTemp "36" and
                        // stringTempC "36.5". A shorter value such as "NA" or "36" throws on
                        // Substring and falls to the outer catch, which skips the rest of this
                        // block.
                        if (label24.Text.Length > 1 && label24.Text.Trim() != "0.00")
                        {
                            string stringTemp = label24.Text.Trim().Substring(0, 2);
                            string stringTempC = label24.Text.Trim().Substring(0, 4);
                            double C = double.Parse(stringTempC);
                            if (Program.calcius == 1)
                            {
                                label24.Text = stringTempC + " C";
                                if (label24.Text.Length > 2)
                                {
                                    label25.Visible = true;
                                    label24.Visible = true;
                                }
                                else
                                {
                                    label25.Visible = false;
                                    label24.Visible = false;

                                }
                            }
                            else
                            {
                                // Readings of 10 or below are hidden in Fahrenheit mode. Above
                                // that, 36.5 C becomes 36.5*9/5+32 = 97.7 and shows as "97.7 F".
                                // The length check after it is always true for a text ending in "
                                // F".
                                if (C > 10)
                                {
                                    string fahrenheit = ((C * 9 / 5 + 32)).ToString();
                                    label24.Text = fahrenheit + " F";
                                    if (label24.Text.Length > 2)
                                    {
                                        label25.Visible = true;
                                        label24.Visible = true;
                                    }
                                    else
                                    {
                                        label25.Visible = false;
                                        label24.Visible = false;
                                    }

                                }
                                else
                                {
                                    label25.Visible = false;
                                    label24.Visible = false;

                                }
                            }
                            Application.DoEvents();
                            // The alert always compares the first two characters as whole degrees
                            // Celsius against Database.temp_Alert, even when the label shows
                            // Fahrenheit. With "38.2" and temp_Alert 38, 38 >= 38 turns the labels
                            // red.
                            if (int.Parse(stringTemp) >= Database.temp_Alert)
                            {
                                label25.ForeColor = Color.Red;
                                label24.ForeColor = Color.Red;
                                label24.ForeColor = Color.Red;
                                pictureBox3.Visible = true;
                                // Temprature.wav is resolved against the current working
                                // directory, not the exe folder. SoundPlayer.Play returns at once,
                                // and the 2000 ms sleep then blocks the UI thread.
                                if (Database.temp_Sound == 1)
                                {
                                    Application.DoEvents();
                                    string wavfile = Path.GetFullPath("Temprature.wav");
                                    System.Media.SoundPlayer audio = new System.Media.SoundPlayer(wavfile);
                                    audio.Play();
                                    Thread.Sleep(2000);
                                }
                            }
                            else
                            {
                                Application.DoEvents();
                                pictureBox3.Visible = false;
                                label25.ForeColor = Color.Blue;
                                label24.ForeColor = Color.Blue;
                                label24.ForeColor = Color.Blue;
                            }

                        }
                        else
                        {
                            label24.Text = "";
                        }

                        // count1 was set to 0 earlier in this pass. Unless other code changes it
                        // in the meantime, this branch is skipped and count1 ends each full pass
                        // at 1.
                        if (count1 > 1)
                        {
                            count1 = 0;
                        }
                        count1++;
                    }
                    catch (Exception ex)
                    {
                    }
                    // These two fields are cleared whether or not the block above threw. A failed
                    // refresh therefore still consumes the pending punch and is not retried.
                    Database.enrollid = "";
                    Database.temp = "";
                }

            }));
        }
        /// <summary>
        /// This wrapper hides Control.Invoke for calls made with a plain Action. The call is
        /// synchronous: the calling thread waits until the UI thread has run the action. Errors
        /// from the handle, such as a form that is closed or not yet created, are swallowed, as are
        /// exceptions raised inside the action.
        /// </summary>
        private void Invoke(System.Action p)
        {
            try
            {
                base.Invoke(p);
            }
            catch (Exception ex)
            {
                
            }
        }
        /// <summary>
        /// This public overload has the same synchronous, error-swallowing behaviour for actions
        /// that take one argument. The argument is passed through Control.Invoke's parameter array
        /// to the action.
        /// </summary>
        public void Invoke<T>(Action<T> act, T par)
        {
            try
            {
                base.Invoke(act, par);
            }
            catch (Exception ex)
            {
            }
        }
	}

}
