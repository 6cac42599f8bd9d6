/*
 * Shows a fixed dialog where the user picks a target ERP name and a From/To day range, then copies
 * attendance punches into that system's table, an XML file, or a Database helper method. Each
 * branch of the upload click reads rows from Tran_MachineRawPunch, or from Tran_Attendance for the
 * XML export, filtered to whole days. It then parses each row's card number and punch time, and
 * either inserts into a table it first tries to create or hands the values to a Database method.
 * Each branch that inserts rows itself first looks for a matching row, so rerunning the same days
 * does not duplicate them. The combo text is read again at click time, so the selection handler
 * only shows or hides a note box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    /// <summary>
    /// Keeps no export state of its own; every upload reads the combo text and both date pickers
    /// when the button is clicked.
    /// </summary>
    class ExportInErp : Form
    {
        private Label lbl_Company;
        private GroupBox groupBox2;
        /// <summary>
        /// Its trimmed Text picks both the export branch and the note, not its SelectedIndex, so a
        /// name typed into the box behaves like the same item chosen from the list.
        /// </summary>
        private ComboBox cb_CompanyName;
        private Panel panel3;
        private Panel panel7;
        private Panel panel5;
        private Panel panel4;
        /// <summary>
        /// The From and To pickers bound an inclusive range of whole days. Only their date parts
        /// matter, because every query compares yyyyMMdd strings.
        /// </summary>
        private DateTimePicker txtdate;
        private DateTimePicker txttodate;
        private Label lblDate1;
        private Label lbldate2;
        private Button btnClose;
        private Button btn_ShowReport;
        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private System.ComponentModel.IContainer components = null;

        public ExportInErp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the AssemblyTitle attribute of the running assembly when it is present and
        /// non-empty. Otherwise it falls back to the assembly's file name taken from CodeBase,
        /// without its extension.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                if (customAttributes.Length > 0)
                {
                    System.Reflection.AssemblyTitleAttribute assemblyTitleAttribute = (System.Reflection.AssemblyTitleAttribute)customAttributes[0];
                    if (assemblyTitleAttribute.Title != "")
                    {
                        return assemblyTitleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyDescriptionAttribute)customAttributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyProductAttribute)customAttributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] customAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
                if (customAttributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyCompanyAttribute)customAttributes[0]).Company;
            }
        }

        private void ExportInErp_Load(object sender, EventArgs e)
        {
            // Path.GetFullPath resolves the name against the process's current directory, not the
            // executable's folder. A missing file throws from File.ReadAllText while the form is
            // loading.
            string erpConnectionText = File.ReadAllText(Path.GetFullPath("ErpConstr.ini")).ToString();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Clears the shared Database.formname before closing and resets Database.index
            // afterwards, so other code reading these statics no longer sees this form as active.
            Database.formname = "";
            this.Close();
            Database.index = 0;
        }

        /// <summary>
        /// Dispatches on the trimmed combo text. The first branch is a standalone if; the second
        /// heads an if/else whose else holds every other name, so a known name runs exactly one
        /// branch and an unknown name runs none and shows no message.
        /// </summary>
        private void btn_ShowReport_Click(object sender, EventArgs e)
        {
            // Connection value used by most queries below; the branches that pass
            // Database._WF_APPLICATION directly are using the same value read here.
            string wsocket = "";
            try
            {
                wsocket = Database._WF_APPLICATION;
            }
            catch (System.Exception)
            {
                wsocket = Database._WF_APPLICATION;

            }
            DateTime fromDate = txtdate.Value;
            DateTime toDate = txttodate.Value;
            if (this.cb_CompanyName.Text.Trim() == "KEKA_ERP")
            {
                try
                {
                    // On the first run this creates the target table. Later runs fail because the
                    // table exists, and the empty catch lets the export continue.
                    Database.ExecuteText(wsocket, "create Table KEKA_ERP(LogIndex Bigint identity(1,1),DeviceNumber int,UserID int, LogDate datetime, Direction int)");

                }
                catch (Exception)
                {
                }

                try
                {
                    // Style 112 turns punchdatetime into an eight-digit yyyymmdd string, and
                    // fixed-width digit strings compare in date order. So a punch late in the
                    // evening of the To day gives the same digits as the upper bound and is
                    // included. Ordering by punchdatetime hands punches on oldest first.
                    DataTable logs = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   punchdatetime ,cardno,Machineno   from Tran_MachineRawPunch where      convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                    for (int i = 0; i <= logs.Rows.Count - 1; i++)
                    {
                        // A cardno that is not a plain integer throws here. The catch below then
                        // shows the exception text instead of the completion message, and punches
                        // already sent stay sent.
                        int cardNo = int.Parse(logs.Rows[i]["cardno"].ToString());
                        string IN = logs.Rows[i]["Machineno"].ToString();
                        DateTime date = DateTime.Parse(logs.Rows[i]["punchdatetime"].ToString());
                        // Each punch goes to a Database helper as card number, machine number and
                        // time, in the query's punch-time order.
                        Database.KEKA_HRMS(cardNo, int.Parse(IN), date);
                    }
                    MessageBox.Show("Data Upload Complete");

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            // This branch writes an XML file instead of database rows and has no try/catch, so a
            // failing query or file write propagates out of the handler.
            if (this.cb_CompanyName.Text.Trim() == "SANS-HRMS")
            {
                string inDeviceId = "";
                string outDeviceId = "";
                // The first TimeZone1 row becomes the In device id. The second row, if present,
                // becomes the Out device id, otherwise the single row fills both; rows beyond the
                // second are ignored.
                DataTable deviceZones = Database.ExecuteTextDataTable(wsocket, "Select  TimeZone1 from dbo.mst_machineType1");
                if (deviceZones.Rows.Count > 0)
                {
                    if (deviceZones.Rows.Count == 1)
                    {
                        inDeviceId = deviceZones.Rows[0]["TimeZone1"].ToString();
                        outDeviceId = deviceZones.Rows[0]["TimeZone1"].ToString();
                    }
                    if (deviceZones.Rows.Count > 1)
                    {
                        inDeviceId = deviceZones.Rows[0]["TimeZone1"].ToString();
                        outDeviceId = deviceZones.Rows[1]["TimeZone1"].ToString();
                    }
                }
                else
                {
                    // With no device rows, this placeholder text is written into every exported
                    // row's device columns.
                    inDeviceId = "No device Add for In";
                    outDeviceId = "No device Add for Out";
                }
                // Dates come out as dd-MM-yyyy and times as HH:mm via style 108 truncated to five
                // characters. A missing OUT2 falls back to the IN date and 00:00 and counts as
                // SAME DAY. An IN at 22:00 with an OUT at 06:00 on the next day gives CROSS DAY.
                // Device ids have quotes doubled so they stay one SQL literal.
                DataTable attendance = Database.ExecuteTextDataTable(wsocket, "select  EmpCode as EmployeeCode,FORMAT(IN1, 'dd-MM-yyyy') as IN_DATE,convert(char(5),IN1, 108) as IN_PUNCH_IN_TIME,isnull (FORMAT(OUT2, 'dd-MM-yyyy'),FORMAT(IN1, 'dd-MM-yyyy')) as OUT_DATE ,isnull (convert(char(5),OUT2, 108),'00:00') as PUNCH_OUT_TIME,CASE WHEN FORMAT(IN1, 'dd-MM-yyyy') = FORMAT(Out2, 'dd-MM-yyyy')  THEN 'SAME DAY'  when Out2 is NULL then 'SAME DAY'  ELSE 'CROSS DAY' END as SAME_DAY_OR_CROSS_DAY_SHIFT,CONVERT(char(5), SHIFTSTARTTIME, 108) + ' - ' + cast(CONVERT(char(5), SHIFTENDTIME, 108) as nvarchar) as SHIFT_TIME,SHIFTATTENDED as SHIFT_NAME , '" + inDeviceId.Replace("'", "''") + "' as InDeviceId,'" + outDeviceId.Replace("'", "''") + "' as OutDeviceId from Tran_Attendance t , Mst_Employee e where e.EmpId = t.EmpId and  convert(varchar, dateoffice,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  and len(in1)>11 ");
                DataSet dataSet = new DataSet();
                // DataSetName becomes the XML root element, and each attendance row is written as
                // a child element named after the table's TableName.
                dataSet.DataSetName = "DocumentElement";
                dataSet.Tables.Add(attendance);
                // The file name is the To date as MMddyyyy, so exporting another range ending on
                // the same day overwrites the earlier file.
                dataSet.WriteXml(@"c:\inetpub\wwwroot\mfl-hrms\" + txttodate.Value.ToString("MMddyyyy") + ".xml");
                MessageBox.Show("Data Upload Complete");
            }
            else
            {
                if (this.cb_CompanyName.Text.Trim() == "Fabrikam Api")
                {


                    try
                    {
                        // This branch fills Amr_Attendance_Api with one row for each punch whose
                        // card matches an employee.
                        Database.ExecuteText(wsocket, "CREATE TABLE [dbo].[Amr_Attendance_Api]([ID][int] IDENTITY(1, 1) NOT NULL,[EMP_CODE][varchar](50) NOT NULL,[Attendance_Date][datetime] NULL, [Punch_Date_Time][datetime] NULL) ON[PRIMARY]");
                    }
                    catch (Exception)
                    {
                    }
                    DataTable rawData = Database.ExecuteTextDataTable(wsocket, "select   punchdatetime ,cardno   from Tran_MachineRawPunch where      convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                    for (int i = 0; i <= rawData.Rows.Count - 1; i++)
                    {
                        // This parse sits outside the per-punch try, so an unparsable cardno
                        // throws out of the handler and ends the loop with no message from this
                        // method.
                        int cardNo = int.Parse(rawData.Rows[i]["cardno"].ToString());
                        DateTime date2 = DateTime.Parse(rawData.Rows[i]["punchdatetime"].ToString());
                        // Failures in the lookup or insert for one punch are swallowed, and the
                        // loop moves on to the next punch.
                        try
                        {
                            // cardNo was parsed to int, so any leading zeros in cardno are gone
                            // before it goes to sReplicate1.
                            DataTable empData = Database.ExecuteTextDataTable(wsocket, "Select Empid,empcode,cardno1,empname from  Mst_Employee Where cardno='" + WebSocketLoader.sReplicate1(cardNo.ToString(), 8) + "'");
                            // A punch whose padded card number matches no Mst_Employee row is
                            // skipped silently; when several match, only the first row's empcode
                            // is used.
                            if (empData.Rows.Count > 0)
                            {
                                // The duplicate check matches the employee code and the punch time
                                // to the second. Rerunning overlapping days therefore inserts only
                                // punches not already stored.
                                DataTable existingPunch = Database.ExecuteTextDataTable(wsocket, "Select EMP_CODE from Amr_Attendance_Api where EMP_CODE='" + empData.Rows[0]["empcode"].ToString().Replace("'", "''") + "'  and Punch_Date_Time='" + date2.ToString("MMM dd yyyy HH:mm:ss") + "'");
                                if (existingPunch.Rows.Count > 0)
                                {

                                }
                                else
                                {
                                    // Attendance_Date gets only the date part, which stores as
                                    // midnight, while Punch_Date_Time keeps the full time to the
                                    // second.
                                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, "insert into Amr_Attendance_Api(EMP_CODE,Attendance_Date,Punch_Date_Time) values('" + empData.Rows[0]["empcode"].ToString().Replace("'", "''") + "','" + date2.ToString("MM/dd/yyyy") + "','" + date2.ToString("MM/dd/yyyy HH:mm:ss") + "')");

                                }
                            }

                        }
                        catch (System.Exception)
                        {

                        }
                    }
                    MessageBox.Show("Data Export complete");
                }
                if (this.cb_CompanyName.Text.Trim() == "greytHR")
                {
                    try
                    {
                        // This Attendance table has no identity column, so id stays NULL for the
                        // rows inserted below.
                        Database.ExecuteText(wsocket, "CREATE TABLE [dbo].[Attendance]([id][int] NULL,[EmployeeNumber][nvarchar](10) NULL,[EmployeeName][nvarchar](200) NULL,[AccessCardNumber][nvarchar](20) NULL,[AttDateandTime][datetime] NULL,[DoorName][nvarchar](50) NULL) ON[PRIMARY]");
                    }
                    catch (Exception)
                    {
                    }
             
                    try
                    {
                        // The join to mst_employee on cardno drops punches from cards with no
                        // employee row before the loop sees them.
                        DataTable dataTable = Database.ExecuteTextDataTable(wsocket, "select   punchdatetime ,t.cardno,machineno ,empname  from Tran_MachineRawPunch t,mst_employee e where  e.cardno=t.cardno  and       convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                        for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
                        {
                            int cardNo = int.Parse(dataTable.Rows[i]["cardno"].ToString());
                            string name = dataTable.Rows[i]["empname"].ToString();
                            string doorname = dataTable.Rows[i]["machineno"].ToString();
                            DateTime date2 = DateTime.Parse(dataTable.Rows[i]["punchdatetime"].ToString());

                            // The check compares the punch time only to the minute, matching the
                            // HH:mm text inserted below. So a second punch by the same card at
                            // 09:00:50, after one at 09:00:10, finds the stored 09:00 row and is
                            // skipped.
                            DataTable existingPunch = Database.ExecuteTextDataTable(wsocket, "Select EmployeeNumber from  Attendance Where EmployeeNumber=" + cardNo + " and AttDateandTime= '" + date2.ToString("MMM dd yyyy HH:mm") + "'");
                            DateTime punchTime = date2;
                            if (existingPunch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                // The card number fills both EmployeeNumber and AccessCardNumber,
                                // and the machine number is stored as DoorName.
                                Database.ExecuteText(wsocket, "insert into Attendance(EmployeeNumber,EmployeeName,AccessCardNumber,AttDateandTime,DoorName) Values('" + cardNo + "','" + name.Replace("'", "''") + "','" + cardNo + "','" + date2.ToString("MM/dd/yyyy HH:mm") + "','" + doorname.Replace("'", "''") + "')");

                            }
                        }
                        MessageBox.Show("Data Upload Complete");

                    }
                    catch (Exception EE)
                    {
                        MessageBox.Show(EE.ToString());
                    }
                }
                if (this.cb_CompanyName.Text.Trim() == "Spine_HRMS")
                {
                    try
                    {
                        // This branch fills AttenInfo through a Database helper; the table
                        // creation is the only direct write here.
                        Database.ExecuteText(Database._WF_APPLICATION, " CREATE TABLE [dbo].[AttenInfo]([srno] [int] IDENTITY(1,1) NOT NULL,[EmpCode] [nvarchar](10) NULL,[TicketNo] [int] NULL,[EntryDate] [datetime] NULL,[InOutFlag] [nvarchar](1) NULL,[EntryTime] [datetime] NULL,[TrfFlag] [smallint] NULL,[UpdateUID] [nvarchar](20) NULL,[Location] [nvarchar](50) NULL) ON [PRIMARY] ");
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Joining mst_machineType1 on machineno drops punches from machines not
                        // listed there and supplies each punch's In_out1 value.
                        DataTable dataTable = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   punchdatetime ,cardno ,m.machineno ,In_out1 from Tran_MachineRawPunch t,mst_machineType1 m where      convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  and  t.machineno=m.machineno   order by  punchdatetime ");
                        for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
                        {
                            int EMPCODES = int.Parse(dataTable.Rows[i]["cardno"].ToString());
                            DateTime DATTTIME = DateTime.Parse(dataTable.Rows[i]["punchdatetime"].ToString());
                            string R_IN = dataTable.Rows[i]["In_out1"].ToString();
                            string m_no = dataTable.Rows[i]["machineno"].ToString();
                            try
                            {
                                // A failure for one punch is swallowed, so the remaining punches
                                // are still sent and the completion message still shows.
                                Database.Spine_HRMS(EMPCODES, DATTTIME, m_no, R_IN);
                            }
                            catch (System.Exception)
                            {
                            }

                        }
                        MessageBox.Show("Data Upload Complete");

                    }
                    catch (Exception EE)
                    {
                        MessageBox.Show(EE.ToString());
                    }
                   
                }
                if (this.cb_CompanyName.Text.Trim() == "Ascent_HRMS")
                {
                    wsocket = Database._WF_APPLICATION;
                    try
                    {
                        // This branch alternates In and Out per card per day, based on how many
                        // rows that card already has on the punch's day.
                        Database.ExecuteText(Database._WF_APPLICATION, "Create table Ascent_HRMS(ID Bigint Identity(1, 1), EmpNo Varchar(50), UserID Varchar(50), PunchTime datetime, Mode varchar(1), IP varchar(25), BattchID  Varchar(50), IsProcessed bit)");
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        DataTable rawPunch = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   punchdatetime ,cardno,Machineno   from Tran_MachineRawPunch where      convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                        for (int i = 0; i <= rawPunch.Rows.Count - 1; i++)
                        {
                            int EMPCODES = int.Parse(rawPunch.Rows[i]["cardno"].ToString());
                            int MACNO = int.Parse(rawPunch.Rows[i]["Machineno"].ToString());
                            DateTime DATTTIME = DateTime.Parse(rawPunch.Rows[i]["punchdatetime"].ToString());
                            // An exact match on card and time to the second means this punch was
                            // stored by an earlier run, so it is skipped.
                            DataTable existingPunch = Database.ExecuteTextDataTable(wsocket, "Select * from  Ascent_HRMS Where UserID=" + EMPCODES + " and PunchTime= '" + DATTTIME.ToString("MMM dd yyyy HH:mm:ss") + "'");
                            if (existingPunch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                // Counts rows already stored for this card on the punch's calendar
                                // day, using the same yyyymmdd comparison as the date filter.
                                DataTable dayPunches = Database.ExecuteTextDataTable(wsocket, "Select * from  Ascent_HRMS Where UserID=" + EMPCODES + " and convert(char(10), PunchTime,112)= '" + DATTTIME.ToString("yyyyMMdd") + "'");
                                // Zero rows inserts 'I'. One row inserts 'O'. With two or more, an
                                // even count inserts 'I' and an odd count inserts 'O', so counts
                                // of 2 and 3 give 'I' and then 'O'. A zero count also reaches the
                                // else below, but its greater-than-one test fails, so only one row
                                // is inserted.
                                if (dayPunches.Rows.Count == 0)
                                {
                                    // EmpNo and UserID both get the card number, the IP column
                                    // gets the machine number, and IsProcessed starts at 0.
                                    Database.ExecuteText(wsocket, "insert into Ascent_HRMS(EmpNo,UserID,PunchTime,Mode,IP,IsProcessed) values('" + EMPCODES + "'," + EMPCODES + ",'" + DATTTIME.ToString("MM/dd/yyyy HH:mm:ss") + "','I','" + MACNO + "',0)");
                                }
                                if (dayPunches.Rows.Count == 1)
                                {
                                    Database.ExecuteText(wsocket, "insert into Ascent_HRMS(EmpNo,UserID,PunchTime,Mode,IP,IsProcessed) values('" + EMPCODES + "'," + EMPCODES + " ,'" + DATTTIME.ToString("MM/dd/yyyy HH:mm:ss") + "','O','" + MACNO + "',0)");
                                }
                                else
                                {
                                    if (dayPunches.Rows.Count > 1)
                                    {
                                        int RcNT = dayPunches.Rows.Count % 2;
                                        if (RcNT == 0)
                                        {
                                            Database.ExecuteText(wsocket, "insert into Ascent_HRMS(EmpNo,UserID,PunchTime,Mode,IP,IsProcessed) values('" + EMPCODES + "'," + EMPCODES + ",'" + DATTTIME.ToString("MM/dd/yyyy HH:mm:ss") + "','I','" + MACNO + "',0)");
                                        }
                                        else
                                        {
                                            Database.ExecuteText(wsocket, "insert into Ascent_HRMS(EmpNo,UserID,PunchTime,Mode,IP,IsProcessed) values('" + EMPCODES + "'," + EMPCODES + ",'" + DATTTIME.ToString("MM/dd/yyyy HH:mm:ss") + "','O','" + MACNO + "',0)");

                                        }
                                    }
                                }

                            }

                        }
                        MessageBox.Show("Data Upload Complete");

                    }
                    catch (Exception EE)
                    {
                        MessageBox.Show(EE.ToString());
                    }

                }
                if (this.cb_CompanyName.Text.Trim() == "Beehive_HRMS")
                {
                    try
                    {
                        // This branch has no outer try. A failing punch query propagates out of
                        // the handler, while per-punch failures below are swallowed.
                        Database.ExecuteText(wsocket, "CREATE TABLE  [AttendanceBioMetric]([AttendanceBioMetric_ID][int] IDENTITY(1, 1) NOT NULL,[BiometricMachine_ID][int] NULL,[Employee_Code][varchar](50) NULL, [Attendance_Date_With_Time][datetime] NULL,[Created_Date][datetime] NULL,[Status][int] NULL,PRIMARY KEY CLUSTERED([AttendanceBioMetric_ID] ASC )WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]) ON[PRIMARY] ");
                    }
                    catch (Exception)
                    {
                    }
                   
                        DataTable rawPunch = Database.ExecuteTextDataTable(wsocket, "select  machineno, punchdatetime ,cardno   from Tran_MachineRawPunch where      convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                        for (int i = 0; i <= rawPunch.Rows.Count - 1; i++)
                        {
                            int cardNo = int.Parse(rawPunch.Rows[i]["cardno"].ToString());
                            string machno = rawPunch.Rows[i]["machineno"].ToString();
                            DateTime date2 = DateTime.Parse(rawPunch.Rows[i]["punchdatetime"].ToString());
                            try
                            {
                                DataTable existingPunch = Database.ExecuteTextDataTable(wsocket, "Select Employee_Code from AttendanceBioMetric where Employee_Code='" + cardNo + "'  and Attendance_Date_With_Time='" + date2.ToString("MMM dd yyyy HH:mm:ss") + "'");
                                if (existingPunch.Rows.Count > 0)
                                {

                                }
                                else
                                {
                                    // The machine number goes in unquoted, so a non-numeric
                                    // machineno makes this insert fail, and the catch swallows it.
                                    // Created_Date is set to the punch time, and Status starts at
                                    // 0.
                                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, "insert into AttendanceBioMetric(BiometricMachine_ID,Employee_Code,Attendance_Date_With_Time,Created_Date,Status) values(" + machno + "," + cardNo + " ,'" + date2.ToString("MM/dd/yyyy HH:mm:ss") + "','" + date2.ToString("MM/dd/yyyy HH:mm:ss") + "',0)");

                                }
                            }
                            catch (System.Exception)
                            {

                            }
                        }
                        MessageBox.Show("Data Export complete");
                }
                if (this.cb_CompanyName.Text.Trim() == "ZOHO_HRMS")
                {
                    try
                    {
                        // If a table with this name already exists, the create fails and is
                        // ignored, and the inserts below target whatever table has that name.
                        Database.ExecuteText(wsocket, " create table Attendance(employeeID int ,eventTime datetime ,ischeckin int ,downloadDate datetime)");
                    }
                    catch (Exception)
                    {
                    }
                    {
                        DataTable rawPunch = Database.ExecuteTextDataTable(wsocket, "select  machineno, punchdatetime ,cardno   from Tran_MachineRawPunch where      convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                        for (int i = 0; i <= rawPunch.Rows.Count - 1; i++)
                        {
                            int cardNo = int.Parse(rawPunch.Rows[i]["cardno"].ToString());
                            string machno = rawPunch.Rows[i]["machineno"].ToString();
                            DateTime date2 = DateTime.Parse(rawPunch.Rows[i]["punchdatetime"].ToString());
                            // Both bounds of the between are the same second, so this finds only
                            // an exact match on card and time.
                            DataTable existingPunch = Database.ExecuteTextDataTable(wsocket, "Select employeeID from  Attendance  Where employeeID='" + cardNo + "' and eventTime between  '" + date2.ToString("MMM dd yyyy HH:mm:ss") + "'  and '" + date2.ToString("MMM dd yyyy HH:mm:ss") + "' ");
                            if (existingPunch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                DataTable dayPunches = Database.ExecuteTextDataTable(wsocket, "Select employeeID from  Attendance  Where employeeID='" + cardNo + "' and convert(char(10),eventTime,112)  =  '" + date2.ToString("yyyyMMdd") + "' ");
                                // ischeckin alternates per card per day, starting with 1 for the
                                // day's first stored punch. Counts 0, 1 and 2 give 1, 0 and 1.
                                // Above two, an even count gives 1 and an odd count gives 0, so 3
                                // gives 0 and 4 gives 1.
                                if (dayPunches.Rows.Count == 0)
                                {
                                    // downloadDate is the database server's current time from
                                    // getdate(), not the punch time.
                                    Database.ExecuteText(wsocket, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardNo + "','" + date2.ToString("yyyy-MM-dd HH:mm:ss") + "',1,getdate())");
                                }
                                if (dayPunches.Rows.Count == 1)
                                {
                                    Database.ExecuteText(wsocket, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardNo + "','" + date2.ToString("yyyy-MM-dd HH:mm:ss") + "',0,getdate())");
                                }
                                if (dayPunches.Rows.Count == 2)
                                {
                                    Database.ExecuteText(wsocket, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardNo + "','" + date2.ToString("yyyy-MM-dd HH:mm:ss") + "',1,getdate())");
                                }
                                if (dayPunches.Rows.Count > 2)
                                {
                                    int RcNT = dayPunches.Rows.Count % 2;
                                    if (RcNT == 0)
                                    {
                                        Database.ExecuteText(wsocket, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardNo + "','" + date2.ToString("yyyy-MM-dd HH:mm:ss") + "',1,getdate())");
                                    }
                                    else
                                    {
                                        Database.ExecuteText(wsocket, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardNo + "','" + date2.ToString("yyyy-MM-dd HH:mm:ss") + "',0,getdate())");

                                    }
                                }
                            }

                        }
                        MessageBox.Show("Data Export complete");
                    }
                }

                else if (this.cb_CompanyName.Text.Trim() == "Next_Erp")
                {
                    // Joining mst_machineType1 keeps only punches from listed machines and adds
                    // each machine's TimeZone1 and Machineip.
                    DataTable rawPunch = Database.ExecuteTextDataTable(wsocket, " select  TimeZone1, t.machineno, punchdatetime ,cardno  ,DeviceIp_SRNo ,pwd as deviceName,Machineip from Tran_MachineRawPunch T ,mst_machineType1 m where t.MachineNo=m.MachineNo   and       convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                    for (int i = 0; i <= rawPunch.Rows.Count - 1; i++)
                    {
                        int EMPCODES = int.Parse(rawPunch.Rows[i]["cardno"].ToString());
                        string machno = rawPunch.Rows[i]["machineno"].ToString();
                        string TimeZone1 = rawPunch.Rows[i]["TimeZone1"].ToString();
                        string ip = rawPunch.Rows[i]["Machineip"].ToString();
                        DateTime DATTTIME = DateTime.Parse(rawPunch.Rows[i]["punchdatetime"].ToString());
                        // There is no try in this branch, so the first failing parse or helper
                        // call stops the loop and propagates out of the handler.
                        Database.Next_Erp(TimeZone1, EMPCODES, DATTTIME, ip);

                    }

                    MessageBox.Show("Data Export complete");
                }

                else if (this.cb_CompanyName.Text.Trim() == "Farvision_Erp")
                {
                    DataTable rawPunch = Database.ExecuteTextDataTable(wsocket, " select  machineno, punchdatetime ,cardno    from Tran_MachineRawPunch     where          convert(varchar, punchdatetime,112)   Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                    for (int i = 0; i <= rawPunch.Rows.Count - 1; i++)
                    {
                        int EMPCODE = int.Parse(rawPunch.Rows[i]["cardno"].ToString());
                        string machno = rawPunch.Rows[i]["machineno"].ToString();
                        DateTime dateTime = DateTime.Parse(rawPunch.Rows[i]["punchdatetime"].ToString());
                        decimal time = decimal.Parse(DateTime.Parse(rawPunch.Rows[i]["punchdatetime"].ToString()).ToString("HH").ToString() + "." + DateTime.Parse(rawPunch.Rows[i]["punchdatetime"].ToString()).ToString("ss").ToString());
                        // The card goes to the helper both as a parsed int and as the raw cardno
                        // text, so leading zeros survive only in the text form.
                        Database.Farvision_Erp(EMPCODE, rawPunch.Rows[i]["cardno"].ToString(), dateTime, time, machno);

                    }

                    MessageBox.Show("Data Export complete");
                }

                else if (this.cb_CompanyName.Text.Trim() == "People_Soft_Software")
                {
                    try
                    {
                        Database.ExecuteText(wsocket, " Create table People_Attendance(ID Bigint Identity(1, 1), Empid Varchar(50), Punch_Date_Time Datetime, isRead int,  Record_LastUpdated datetime)");
                    }
                    catch (Exception)
                    {
                    }

                    // Machineno is parsed below but not passed on, so a non-numeric machine number
                    // still throws and stops this export.
                    DataTable rawPunch = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   punchdatetime ,cardno,Machineno   from Tran_MachineRawPunch where      convert(varchar, punchdatetime,112)  Between   '" + txtdate.Value.ToString("yyyyMMdd") + "'  and   '" + txttodate.Value.ToString("yyyyMMdd") + "'  order by  punchdatetime ");
                    for (int i = 0; i <= rawPunch.Rows.Count - 1; i++)
                    {
                        int EMPCODES = int.Parse(rawPunch.Rows[i]["cardno"].ToString());
                        int MACNO = int.Parse(rawPunch.Rows[i]["Machineno"].ToString());
                        DateTime DATTTIME = DateTime.Parse(rawPunch.Rows[i]["punchdatetime"].ToString());
                        // Only the card number and punch time are handed to the Database helper.
                        Database.People_Soft_Software(EMPCODES, DATTTIME);

                    }
                    MessageBox.Show("Data Export complete");
                }
            }
        }

        private void cb_CompanyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Two of the names show the note box, and every other name hides it again. Nothing
            // selected here is stored; the upload reads the combo text again itself.
            if (this.cb_CompanyName.Text.Trim() == "greytHR_API")
            {

                label1.Visible = true;
                textBox1.Visible = true;
                // These files are resolved against the current directory. If any is missing,
                // File.ReadAllText throws before the note text is set, but after the box has
                // already been made visible.
                string sGetText = File.ReadAllText(Path.GetFullPath("serviceUrls.txt")).ToString();
                string sGetText1 = File.ReadAllText(Path.GetFullPath("Keys.txt")).ToString();
                string sGetText2 = File.ReadAllText(Path.GetFullPath("APIID.txt")).ToString();
                textBox1.Text = "Please create  serviceUrls.txt file and  Keys.txt and APIID.txt files in software (In serviceUrls will be your api url & in Keys file will be API Key & in APIID file contain your app id )";
            }
            else if (this.cb_CompanyName.Text.Trim() == "Next_Erp")
            {

                label1.Visible = true;
                textBox1.Visible = true;
                string sGetText = File.ReadAllText(Path.GetFullPath("serviceUrls.txt")).ToString();
                string sGetText1 = File.ReadAllText(Path.GetFullPath("Keys.txt")).ToString();
                string sGetText2 = File.ReadAllText(Path.GetFullPath("APIID.txt")).ToString();
                textBox1.Text = "Device Name will be ServiceProviderId in Device Master & Device Serial number will be DeviceID";
            }
            else
            {

                label1.Visible = false;
                textBox1.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base Form
        /// release its controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog's controls, events and layout. The combo items must match the click
        /// handler's string comparisons exactly, or their branch never runs. The pickers display
        /// dd/MM/yyyy, but the queries format the dates on their own, so the display format does
        /// not reach the SQL.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Company = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cb_CompanyName = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtdate = new System.Windows.Forms.DateTimePicker();
            this.txttodate = new System.Windows.Forms.DateTimePicker();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.lbldate2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btn_ShowReport = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            base.SuspendLayout();
            this.lbl_Company.AutoSize = true;
            this.lbl_Company.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lbl_Company.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl_Company.Location = new System.Drawing.Point(29, 72);
            this.lbl_Company.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Company.Name = "lbl_Company";
            this.lbl_Company.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_Company.Size = new System.Drawing.Size(210, 29);
            this.lbl_Company.TabIndex = 1;
            this.lbl_Company.Text = "Select ERP Name";
            this.lbl_Company.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.lbl_Company);
            this.groupBox2.Controls.Add(this.cb_CompanyName);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Location = new System.Drawing.Point(-2, -1);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(627, 396);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Branch Info";
            this.cb_CompanyName.BackColor = System.Drawing.Color.White;
            this.cb_CompanyName.Font = new System.Drawing.Font("Arial", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cb_CompanyName.FormattingEnabled = true;
            this.cb_CompanyName.Items.AddRange(new object[]
            {
                "Spine_HRMS",
                "greytHR",
                "Fabrikam Api",
                "SANS-HRMS",
                "KEKA_ERP",
                "Ascent_HRMS",
                "Beehive_HRMS",
                "greytHR_API",
                "ZOHO_HRMS",
                "Next_Erp",
                "Farvision_Erp",
                "People_Soft_Software"
            });
            this.cb_CompanyName.Location = new System.Drawing.Point(30, 106);
            this.cb_CompanyName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cb_CompanyName.Name = "cb_CompanyName";
            this.cb_CompanyName.Size = new System.Drawing.Size(253, 33);
            this.cb_CompanyName.TabIndex = 0;
            this.cb_CompanyName.SelectedIndexChanged += new System.EventHandler(this.cb_CompanyName_SelectedIndexChanged);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new System.Drawing.Point(3, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(623, 398);
            this.panel3.TabIndex = 5;
            this.panel7.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.textBox1);
            this.panel7.Controls.Add(this.label1);
            this.panel7.Controls.Add(this.txtdate);
            this.panel7.Controls.Add(this.txttodate);
            this.panel7.Controls.Add(this.lblDate1);
            this.panel7.Controls.Add(this.lbldate2);
            this.panel7.Controls.Add(this.panel5);
            this.panel7.Location = new System.Drawing.Point(-4, 42);
            this.panel7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(625, 356);
            this.panel7.TabIndex = 1;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.textBox1.Location = new System.Drawing.Point(301, 39);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(317, 242);
            this.textBox1.TabIndex = 72;
            this.textBox1.Visible = false;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(304, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 22);
            this.label1.TabIndex = 71;
            this.label1.Text = "Note";
            this.label1.Visible = false;
            this.txtdate.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtdate.CustomFormat = "dd/MM/yyyy";
            this.txtdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtdate.Location = new System.Drawing.Point(29, 142);
            this.txtdate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtdate.Name = "txtdate";
            this.txtdate.Size = new System.Drawing.Size(253, 30);
            this.txtdate.TabIndex = 69;
            this.txttodate.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txttodate.CustomFormat = "dd/MM/yyyy";
            this.txttodate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txttodate.Location = new System.Drawing.Point(30, 224);
            this.txttodate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txttodate.Name = "txttodate";
            this.txttodate.Size = new System.Drawing.Size(252, 30);
            this.txttodate.TabIndex = 70;
            this.lblDate1.AutoSize = true;
            this.lblDate1.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDate1.Location = new System.Drawing.Point(27, 115);
            this.lblDate1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(108, 24);
            this.lblDate1.TabIndex = 67;
            this.lblDate1.Text = "From Date";
            this.lbldate2.AutoSize = true;
            this.lbldate2.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbldate2.Location = new System.Drawing.Point(27, 196);
            this.lbldate2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldate2.Name = "lbldate2";
            this.lbldate2.Size = new System.Drawing.Size(34, 24);
            this.lbldate2.TabIndex = 68;
            this.lbldate2.Text = "To";
            this.panel5.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.btnClose);
            this.panel5.Controls.Add(this.btn_ShowReport);
            this.panel5.Location = new System.Drawing.Point(-1, 289);
            this.panel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(625, 61);
            this.panel5.TabIndex = 66;
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(302, 8);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(150, 42);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btn_ShowReport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_ShowReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ShowReport.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_ShowReport.ForeColor = System.Drawing.Color.Black;
            this.btn_ShowReport.Location = new System.Drawing.Point(152, 8);
            this.btn_ShowReport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ShowReport.Name = "btn_ShowReport";
            this.btn_ShowReport.Size = new System.Drawing.Size(150, 42);
            this.btn_ShowReport.TabIndex = 2;
            this.btn_ShowReport.Text = "Upload Data";
            this.btn_ShowReport.UseVisualStyleBackColor = false;
            this.btn_ShowReport.Click += new System.EventHandler(this.btn_ShowReport_Click);
            this.panel4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.label2);
            this.panel4.Location = new System.Drawing.Point(-3, 1);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(624, 39);
            this.panel4.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(23, 5);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = ".";
            base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 20f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(625, 395);
            base.Controls.Add(this.groupBox2);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ExportInErp";
            this.Padding = new System.Windows.Forms.Padding(14);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Data IN ERP";
            base.Load += new System.EventHandler(this.ExportInErp_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
