/*
 * Starts the application: sets rendering defaults, widens permissions on the database path, and
 * writes per-user regional formats. It then reads the logintype table from the local Access file
 * to choose between that file and a server database. For a server database, it builds a connection
 * string from the stored row, probes mst_user, and applies schema additions and name
 * synchronization; the Access branch applies the Jet SQL equivalents. The chosen connection string
 * is copied into the shared Database fields before ERP settings are read and the dashboard runs.
 * Static fields hold process-wide settings next to native entry points imported from two DLLs.
 */
using DoNetDrive.Core.Command;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Zaltezo._7
{
    /// <summary>
    /// Signature of the callback passed as pFuncTotalDone to HwDev_Execute; if native code calls it
    /// after that call returns, the caller must keep the delegate referenced so the garbage
    /// collector does not collect it.
    /// </summary>
    public delegate int CallBack(int OpCode, string ip, int port);
    static class Program
    {
        [DllImport("HDCP_Utils.dll", EntryPoint = "HDCP_Base64Decode", CallingConvention = CallingConvention.StdCall)]
        public static extern string HDCP_Base64Decode(
           [MarshalAs(UnmanagedType.LPStr)]string pInputInfo
          , ref uint pSizeInput);

        /// <summary>
        /// The received data comes back through pRecvBuf as a native pointer, with its length in
        /// pRecvLen, so callers must marshal it themselves rather than getting a managed buffer.
        /// </summary>
        [DllImport("HwDevComm.dll", EntryPoint = "HwDev_Execute", CallingConvention = CallingConvention.StdCall)]
        public static extern int HwDev_Execute(
            [MarshalAs(UnmanagedType.LPStr)]string pDevInfoBuf
            , int nDevInfoLen
            , [MarshalAs(UnmanagedType.LPStr)]string pSendBuf
            , int nSendLen
            , ref IntPtr pRecvBuf
            , ref uint pRecvLen
            , CallBack pFuncTotalDone
        );

        public static INCommandDetail cmdDtlnew;

        /// <summary>
        /// Built once when Program is first used, from the executing assembly's simple name plus a
        /// fixed build label.
        /// </summary>
        public static string softwareVersion = "  Software Version : " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + "  Build Date : 08-March-2024";
        /// <summary>
        /// Process-wide defaults; gMachineNumber is read by GetXmlHeader for the MachineID element.
        /// </summary>
        public static uint gEquNo = 1;
        public static int gMachineNumber = 1;

        public static int isoem = 0;
        public static int ERPID = 0;
        public static int ERPID1 = 0;
        public static int AllowAccesscontrol = 0;
        /// <summary>
        /// calcius, upmedical, isoem and devicemodel are overwritten in Main before the dashboard
        /// starts, so these initial values only matter to code that runs earlier.
        /// </summary>
        public static int calcius = 1;
        public static int upmedical = 1;
        public static string Devicesrno = "";

        public static string mode = "";
        public static string localip = "";
        public static string localport = "";
        public static int devicemodel = 0;
        public static int viewlogo = 1;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any form is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            #region //grant full rights to db path.
            try //to grant full rights to db path
            {
                // Resolved against the current working directory, so the location depends on where
                // the process was started. Any failure in this block is ignored and startup
                // continues.
                string fullDir = Path.GetFullPath("attendance_db.mdb").ToString();
                DirectoryInfo tempDirInfo = new DirectoryInfo(fullDir);
                DirectorySecurity tempDirSecurity = tempDirInfo.GetAccessControl();
                // Grants the Everyone SID full control, inherited by child containers and objects
                // but not propagated past them.
                tempDirSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                tempDirInfo.SetAccessControl(tempDirSecurity);
            }
            catch (Exception) { }

            #endregion
            sbxpc.SBXPCDLL.DotNET();
            sbxpc.SBXPCDLL._DisableTranseiveCallback();

            try
            {
               
                // A date pattern set before any database code runs, so later formatting uses the
                // year-month-day order.
                Database.sysFormat = "yyyy-MM-dd";

                try
                {
                    // These writes change the current user's Windows regional settings (decimal
                    // separator, 24-hour short and long time), not just this process. Each has its
                    // own try block, so one failure does not skip the others.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sDecimal", ".");
                }
                catch (Exception) { }

                try
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sShortTime", "HH:mm");
                }
                catch (Exception)
                {


                }

                try
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Control Panel\International", "sTimeFormat", "HH:mm:ss");
                }
                catch (Exception) { }
            }
            catch (Exception)
            { }
            string constr = "";
            #region   // string connection
            try
            {
                // Jet 4.0 OLE DB connection to the mdb resolved from the working directory; it is
                // also the default target until logintype says otherwise.
                constr = "Provider=Microsoft.jet.oledb.4.0;Data Source=" + Path.GetFullPath("attendance_db.mdb") + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
                Database.constr = constr;
                Database.con1 = constr;
            }
            catch (Exception) { }

            Database._WF_APPLICATION = constr;
            AccessDataBase m_accdb = new AccessDataBase();
            string conString = "";
            // The local Access file always holds the logintype configuration, even when the real
            // data lives on a server. This open is not wrapped, so a missing or unreadable file
            // ends Main with an exception.
            OleDbConnection conn1 = new OleDbConnection(constr);
            conn1.Open();
            OleDbCommand cmd1 = new OleDbCommand("Select * from logintype", conn1);
            OleDbDataReader dr1 = cmd1.ExecuteReader();
            #endregion
            // With no logintype row, the configuration form runs instead of the dashboard.
            if (dr1.Read())
            {
                Database.dbtype = dr1["logintype1"].ToString();
                if (Database.dbtype != "MS ACCESS")
                {
                    // Server connection string assembled from the DataSource, dbname, uname and
                    // db_pwd columns; for MS ACCESS, conString stays empty.
                    conString = " Data Source=" + dr1["DataSource"].ToString() + ";Initial Catalog=" + dr1["dbname"].ToString() + ";User ID=" + dr1["uname"].ToString() + ";Password=" + dr1["db_pwd"].ToString() + ";MultipleActiveResultSets=True";
                }
                conn1.Close();
                // srno1 ends up holding the value from the third assignment.
                Database.srno1 = "RSS";
                Database.srno1 = "RSS";
                Database.srno1 = "RES";
                // For MS ACCESS this briefly sets both fields to the empty conString; the else
                // branch below restores the Access connection string.
                Database._WF_APPLICATION = conString;
                Database._WF_APPLICATION1 = conString;
                Database.index = 1;
                if (Database.dbtype != "MS ACCESS")
                {
                    // All four shared connection fields point at the same string, so every later
                    // Database call targets the server.
                    Database._WF_APPLICATION = conString;
                    Database._WF_APPLICATION1 = Database._WF_APPLICATION;
                    Database.constr = Database._WF_APPLICATION;
                    Database.con1 = Database._WF_APPLICATION;
                    #region // add device key field
                    try
                    {
                        // Each schema change sits in its own try block: if the column already
                        // exists the ALTER fails and is ignored, so these run safely on every
                        // launch.
                        Database.ExecuteText(Database._WF_APPLICATION, "alter table mst_machineType1 Add  DeviceKey Nvarchar(max)");
                    }
                    catch (Exception) { }
                    #endregion
                    #region // change field size for leavetype2
                    try
                    {
                        Database.ExecuteText(Database._WF_APPLICATION, "alter table tran_attendance Alter column LEAVETYPE2 Nvarchar(5)");
                    }
                    catch (Exception) { }
                    #endregion

                    #region // check that the database is valid
                    try
                    {
                        // Probe query: if it fails, the server database is unreachable or lacks
                        // mst_user, so the configuration form runs and Main returns without the
                        // dashboard.
                        Database.ExecuteText(Database._WF_APPLICATION, "select User_Id from mst_user ");
                    }
                    catch (Exception)
                    {
                        Application.Run(new DBConfig());
                        return;
                    }
                    #endregion
                    // Runs only after the probe succeeds, so it can assume a working server
                    // connection.
                    dbupdate();
                    #region // add overtime fields
                    try
                    {
                        Database.ExecuteText(Database._WF_APPLICATION, "Alter Table  Tran_Attendance Add OT1 int , OT2 int, OT3 int");
                    }
                    catch (Exception) { }
                    #endregion
                    try
                    {
                        Database.ExecuteText(Database._WF_APPLICATION, "Alter Table  Mst_employee  Add ISGYM Nvarchar ");
                    }
                    catch (Exception) { }
                    #region  // Access Control
                    try // Access Control
                    {
                        // Block_Status is reset to '0' only when the ALTER succeeds in the same
                        // try, which in practice means only the launch that adds the columns.
                        Database.ExecuteText(Database._WF_APPLICATION, "Alter Table mst_employee Add  Active_AccessControl varchar(4),Block_Status  varchar(4)");
                        Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee Set Block_Status = '0'");
                    }
                    catch (Exception) { }

                    #endregion

                    try
                    {
                        // Copies department, designation, company and branch names into
                        // Mst_employee using T-SQL UPDATE…FROM joins. A failure skips the
                        // remaining updates in this block.
                        Database.ExecuteText(Database._WF_APPLICATION, "Update   Mst_employee  set       Dept_Names = dept.Dept_Name  from Mst_employee emp  INNER JOIN  Mst_department dept on emp.deptid=dept.deptid ");
                        Database.ExecuteText(Database._WF_APPLICATION, " Update   Mst_employee  set       desig_names = dept.desig_name  from Mst_employee emp  INNER JOIN  Mst_designation dept on emp.desigid=dept.desigid  ");
                        Database.ExecuteText(Database._WF_APPLICATION, "Update   Mst_employee  set       CompanyNames = dept.CompanyName  from Mst_employee emp  INNER JOIN  mst_company dept on emp.companyid=dept.companyid ");
                        Database.ExecuteText(Database._WF_APPLICATION, " Update   Mst_employee  set       Branch_Names = dept.Branch_Name  from Mst_employee emp  INNER JOIN  mst_branch dept on emp.Branchid=dept.Branchid  ");
                    }
                    catch (Exception) { }
                }
                else
                {
                    Database._WF_APPLICATION = "Provider=Microsoft.jet.oledb.4.0;Data Source=" + Path.GetFullPath("attendance_db.mdb") + ";Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
                    Database._WF_APPLICATION1 = Database._WF_APPLICATION;
                    Database.constr = Database._WF_APPLICATION;
                    Database.con1 = Database._WF_APPLICATION;


                    #region // add device key field
                    try
                    {
                        // Jet variant of the DeviceKey column, using Memo where the server branch
                        // uses Nvarchar(max).
                        AccessDataBase.InsertData("ALter Table mst_machineType1 Add  DeviceKey Memo  ");
                    }
                    catch (Exception) { }
                    #endregion
                    #region // Access Control
                    try // Access Control
                    {
                        // The nested try lets the Block_Status reset fail on its own, while still
                        // running it only after the columns were added.
                        AccessDataBase.InsertData("ALter Table mst_employee Add  Active_AccessControl text,Block_Status text  ");

                        try
                        {
                            AccessDataBase.InsertData("update  mst_employee Set Block_Status='0'  ");
                        }
                        catch (Exception) { }
                    }
                    catch (Exception) { }

                    #endregion

                    #region Synchronizing Records From Mst_Personal To Mst_Employee

                    try
                    {
                        // Same name synchronization as the server branch, written in Jet's UPDATE
                        // … INNER JOIN … SET form.
                        AccessDataBase.InsertData("     UPDATE Mst_employee INNER JOIN Mst_department  ON Mst_employee.deptid = Mst_department.deptid SET Mst_employee.Dept_Names = Mst_department.dept_name ");
                        AccessDataBase.InsertData("     UPDATE Mst_employee INNER JOIN Mst_designation  ON Mst_employee.desigid = Mst_designation.desigid SET Mst_employee.Desig_names = Mst_designation.desig_name  ");
                        AccessDataBase.InsertData("     UPDATE Mst_employee INNER JOIN mst_company  ON Mst_employee.companyid = mst_company.companyid SET Mst_employee.CompanyNames = mst_company.CompanyName ");
                        AccessDataBase.InsertData("     UPDATE Mst_employee INNER JOIN mst_branch  ON Mst_employee.Branchid = mst_branch.Branchid SET Mst_employee.Branch_Names = mst_branch.Branch_name  ");
                    }
                    catch (Exception) { }
                    #endregion

                    try
                    {
                        AccessDataBase.InsertData("Alter Table  Mst_employee  Add ISGYM text ");
                    }
                    catch (Exception) { }

                    #region // add overtime fields
                    try
                    {
                        AccessDataBase.InsertData(" Alter Table  Tran_Attendance Add OT1 int , OT2 int, OT3 int");
                    }
                    catch (Exception) { }
                    #endregion
                }
                #region // to get erp id
                try
                {
                    DataTable dt = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                    }

                    else
                    {
                        try
                        {
                            // If the column is missing, the select fails; the catch adds it with
                            // three spare columns and queries again. A failure of that ALTER falls
                            // through to the outer catch.
                            dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select   Realtime_log_ERp from   Mst_CorpPolicy ");
                        }
                        catch (Exception)
                        {
                            Database.ExecuteText(Database._WF_APPLICATION, " alter table Mst_CorpPolicy Add Realtime_log_ERp Nvarchar(10),temp1 Nvarchar(10),temp2 Nvarchar(10),temp3 Nvarchar(10)");
                            dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select   Realtime_log_ERp  from   Mst_CorpPolicy ");
                        }
                    }
                    if (dt.Rows.Count > 0)
                    {
                        try
                        {
                            // Only the first row is used; a blank or non-numeric value, such as
                            // "", makes Parse throw and sets ERPID to 0.
                            ERPID = int.Parse(dt.Rows[0]["Realtime_log_ERp"].ToString());
                        }
                        catch (Exception)
                        { ERPID = 0; }
                    }
                }
                catch (Exception) { }
                #endregion

                // These overrides come after the ERP lookup and before setparameters and the
                // dashboard, which see the final values.
                calcius = 0;
                upmedical = 0;


                isoem = 0;
                devicemodel = 1;

                ERPtable.setparameters();



                // Blocks until the dashboard closes.
                Application.Run(new Selmelio_DashBoard());

                // Assigned only after the dashboard's message loop has ended.
                Database.ApplicationTitle = "AttendanceTracker11.8";
            }
            else
            {
                Application.Run(new DBConfig());
            }
        }
        /// <summary>
        /// For each allow or deny rule (explicit or inherited) whose rights are not exactly
        /// FullControl, adds a FullControl allow rule for that account. The ACL is re-read and
        /// written back per rule, and the first exception stops the remaining rules silently.
        /// </summary>
        public static void SetAccessRights(string file)
        {
            try
            {
                FileSecurity fSecurity = File.GetAccessControl(file);
                var users = fSecurity.GetAccessRules(true, true, typeof(NTAccount));
                foreach (FileSystemAccessRule rule in users)
                {

                    string userAccount = rule.IdentityReference.Value;
                    if (rule.FileSystemRights != FileSystemRights.FullControl)
                    {
                        FileSecurity fs = File.GetAccessControl(file);
                        FileSystemAccessRule accRule = new FileSystemAccessRule(userAccount, FileSystemRights.FullControl, AccessControlType.Allow);
                        fs.AddAccessRule(accRule);
                        File.SetAccessControl(file, fs);
                    }


                }
            }
            catch (Exception)
            { }
        }
        #region // db update cmds
        public static void dbupdate()
        {
            // Points constr at the already chosen server connection, since the reads below use
            // Database.constr.
            Database.constr = Database._WF_APPLICATION;
            #region // get sms params
            try
            {
                DataTable smsSettings = Database.ExecuteTextDataTable(Database.constr, "Select * from  SMS_API");
                if (smsSettings.Rows.Count > 0)
                {
                    // The string fields are assigned before AbsentStat is parsed, so a non-numeric
                    // AbsentStat keeps them set but leaves absentsms unchanged.
                    Database.smtpname = smsSettings.Rows[0]["smtp_name"].ToString().Trim();
                    Database.port = smsSettings.Rows[0]["portno"].ToString().Trim();
                    Database.emailid = smsSettings.Rows[0]["email_add"].ToString().Trim();
                    Database.pwd = smsSettings.Rows[0]["pwd1"].ToString().Trim();
                    Database.absentsms = int.Parse(smsSettings.Rows[0]["AbsentStat"].ToString().Trim());
                }
            }
            catch (Exception) { }
            #endregion
            #region // language
            try
            {
                // If the table already exists, the create throws and the insert is skipped, so the
                // English row is added only when the table is created.
                Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Create Table language (lanname varchar(200))");
                Database.ExecuteTextDataTable(Database._WF_APPLICATION, "insert into language(lanname) values('English')");
            }
            catch (Exception) { }
            #endregion
        }
        #endregion

        #region//common function for modbus
        /// <summary>
        /// Starts a request string with REQUEST set to cmd, MSGTYPE set to "request", and MachineID
        /// from gMachineNumber; callers append further fields to the returned string.
        /// </summary>
        public static string GetXmlHeader(string cmd)
        {
            string s = "";
            sfc3k.SFC3KPCDLL.XML_AddString(ref s, "REQUEST", cmd);
            sfc3k.SFC3KPCDLL.XML_AddString(ref s, "MSGTYPE", "request");
            sfc3k.SFC3KPCDLL.XML_AddInt(ref s, "MachineID", gMachineNumber);
            return s;
        }

        #endregion
    }


}
