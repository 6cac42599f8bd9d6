/*
 * Connects the dashboard to its controllers and stores their punches. The static mAllocator,
 * created once by IniForm, carries every command and fires connect, close and message events.
 * Those events keep the bind flags and mTCPClients up to date, and the connect button picks from
 * mTCPClients. GetCommandDetail and sendcommandfor_device turn form fields into a command detail
 * for AddCommand. AddIOLog feeds a queue that a background loop drains into dgvIO. savelogindb and
 * BindDataInSpine write one punch each into their tables. The _IsClosed flag, set while the form
 * closes, stops the IO loop and the logging and command methods.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DoNetDrive.Common.Extensions;
using DoNetDrive.Core;
using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Core.Connector.TCPServer;
using DoNetDrive.Core.Connector.TCPServer.Client;
using DoNetDrive.Core.Connector.UDP;
using DoNetDrive.Protocol;
using static DoNetDrive.Protocol.CommandDetailFactory;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using DataMonitoring;
using DataMonitoring.Model;
using DoNetDrive.Protocol.Door8800;
using AutoUpdaterDotNET;

using System.Reflection;


namespace Zaltezo._7
{
    public partial class Selmelio_DashBoard : Form, INMain
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null value returns null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Stores one punch and returns the new Tran_MachineRawPunchId, or 0. It finds the machine
        /// number and password for the device serial, forwards the punch by Program.ERPID and skips
        /// a punch that is already stored. Otherwise it inserts the row, reads back its id, creates
        /// an employee for an unknown card and recalculates attendance for that day.
        /// Database.dbtype "MS ACCESS" picks the AccessDataBase path; any other value uses the
        /// Database text commands.
        /// </summary>
        private int savelogindb(string commandResult, string cardno, DateTime punchdate, string temprature, string attmark, string DeviceSrno, string srno)
        {
            // Stays 0 when the punch already exists or when reading back the id fails.
            int tran_RawPuchid = 0;
            commandResult = cardno;
            DateTime dt = punchdate;
            string passw = "101";

            DataTable dtexist = null;
            // These static Database fields are set before any lookup, so they hold this punch even
            // when a later step throws.
            Database.punchtime = dt.ToString("dd-MMM-yyyy HH:mm:ss");
            Database.deviceid = "1";
            Database.enrollid = cardno;


            Random ran = new Random();

            string temp = "";

            // Defaults to machine "1" and password "101" when no row in Mst_MachineType1 matches
            // the device serial.
            string machineNo = "1";

            DataTable machines = null;
            if (Database.dbtype == "MS ACCESS")
            {
                // The device serial is matched against the MAchineip column, and only the first
                // matching row is used.
                machines = AccessDataBase.GetDataTable("select MachineNo,pwd from Mst_MachineType1 where MAchineip='" + EscapeSqlLiteral(DeviceSrno.ToString()) + "'");
            }
            else
            {
                machines = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select MachineNo,pwd from Mst_MachineType1 where MAchineip='" + EscapeSqlLiteral(DeviceSrno.ToString()) + "'");
            }
            if (machines.Rows.Count > 0)
            {
                machineNo = machines.Rows[0]["MachineNo"].ToString();
                Database.deviceid = machineNo;
                passw = machines.Rows[0]["pwd"].ToString();
            }

            /////////////////// API CALL /////////////////////
            if (Program.ERPID == 7)
            {
                // Each of the ERPID values 1, 5, 6, 7, 9, 10 and 11 forwards the punch to one HRMS
                // method, and any other value forwards nothing. The int.Parse calls are outside
                // any try, so a non-numeric card or machine number throws here, before anything is
                // written.
                Database.Beehive_HRMS(int.Parse(cardno), int.Parse(machineNo.ToString()), punchdate);
            }
            if (Program.ERPID == 6)
            {
                Database.Ascent_HRMS(int.Parse(cardno), int.Parse(machineNo.ToString()), punchdate);
            }
            if (Program.ERPID == 5)
            {
                Database.Spine_HRMS(int.Parse(cardno), punchdate, machineNo, null);
            }
            if (Program.ERPID == 1)
            {
                Database.KEKA_HRMS(int.Parse(cardno), int.Parse(machineNo.ToString()), punchdate);
            }
            if (Program.ERPID == 9)
            {
                Database.greytHR_API(int.Parse(cardno), int.Parse(machineNo.ToString()), punchdate);
            }
            if (Program.ERPID == 10)
            {
                Database.ZOHO_HRMS(int.Parse(cardno), int.Parse(machineNo.ToString()), punchdate);
            }
            if (Program.ERPID == 11)
            {
                // ERPID 11 receives the machine password and the raw device serial rather than the
                // parsed machine number.
                Database.Next_Erp(passw, int.Parse(cardno), punchdate, DeviceSrno);

            }

            // Duplicate check on card and time. Access compares the exact time in a #-delimited
            // literal. SQL uses BETWEEN with fd equal to dt, so it matches a row at that same
            // second.
            if (Database.dbtype == "MS ACCESS")
            {
                dtexist = AccessDataBase.GetDataTable("Select top 1 cardno from  Tran_MachineRawPunch Where cardno='" + EscapeSqlLiteral(cardno) + "' and punchdatetime= #" + dt.ToString(Database.dateformatwithtimewithdecond) + "#");
            }
            else
            {
                DateTime fd = dt.AddMinutes(0);
                dtexist = Database.ExecuteTextDataTable(Database.constr, "Select top 1 cardno from  Tran_MachineRawPunch Where cardno='" + EscapeSqlLiteral(cardno) + "' and punchdatetime between '" + fd.ToString("MMM dd yyyy HH:mm:ss") + "'   and  '" + dt.ToString("MMM dd yyyy HH:mm:ss") + "'");
            }

            // An existing punch stores nothing, and the method returns 0.
            if (dtexist.Rows.Count > 0)
            {
                string ddd = "";
            }
            else
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    // The Access insert formats the time with
                    // Database.dateformatwithtimewithdecond, marks the punch as not manual ('N')
                    // and stores attmark in senddata. temp is always empty.
                    AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp,DeviceIp_SRNo,id) values('" + EscapeSqlLiteral(cardno.Trim()) + "','" + dt.ToString(Database.dateformatwithtimewithdecond) + "','" + machineNo + "','N','" + EscapeSqlLiteral(attmark) + "', '" + temp + "','" + EscapeSqlLiteral(DeviceSrno) + "','" + EscapeSqlLiteral(srno) + "')");
                    try
                    {
                        // The new row's id is read back as the largest id for the card, and a
                        // failed read leaves tran_RawPuchid at 0.
                        DataTable lastPunch = AccessDataBase.GetDataTable("Select max(Tran_MachineRawPunchId) as dd from Tran_MachineRawPunch where cardno='" + EscapeSqlLiteral(cardno.Trim()) + "'");
                        if (lastPunch.Rows.Count > 0)
                        {
                            tran_RawPuchid = int.Parse(lastPunch.Rows[0]["dd"].ToString()); ;
                        }
                    }
                    catch (Exception ex233)
                    {

                    }
                }
                else
                {
                    try
                    {
                        // The insert below needs these two columns. If ExecuteText throws, for
                        // instance because the column already exists, the empty catch lets the
                        // method go on.
                        Database.ExecuteText(Database._WF_APPLICATION, "Alter Table  Tran_MachineRawPunch Add Senddata nvarchar(150)");
                    }
                    catch (Exception ex23)
                    {

                    }

                    try
                    {
                        Database.ExecuteText(Database._WF_APPLICATION, "Alter Table  Tran_MachineRawPunch Add DeviceIp_SRNo nvarchar(190)");
                    }
                    catch (Exception ex23)
                    {

                    }


                    // The SQL insert also fills PayCode with the empcode of the employee whose
                    // cardno matches. The time is written as MM/dd/yyyy HH:mm:ss.
                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp,DeviceIp_SRNo,id,PayCode) values('" + EscapeSqlLiteral(cardno) + "','" + dt.ToString("MM/dd/yyyy HH:mm:ss") + "','" + machineNo + "','N','" + EscapeSqlLiteral(attmark) + "','" + temp + "','" + EscapeSqlLiteral(DeviceSrno) + "','" + EscapeSqlLiteral(srno) + "',(select empcode from mst_employee where cardno='" + EscapeSqlLiteral(cardno) + "') )");
                    try
                    {
                        DataTable lastPunch = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select max(Tran_MachineRawPunchId) as dd from Tran_MachineRawPunch where cardno='" + EscapeSqlLiteral(cardno) + "'");
                        if (lastPunch.Rows.Count > 0)
                        {
                            tran_RawPuchid = int.Parse(lastPunch.Rows[0]["dd"].ToString()); ;
                        }
                    }
                    catch (Exception ex23)
                    {

                    }

                }


                // Any failure in creating the employee or processing attendance is swallowed, and
                // the id found above is still returned.
                try
                {
                    DataTable employeeRows;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employeeRows = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee  Where Active=1 and Cardno='" + EscapeSqlLiteral(cardno.Trim()) + "'");
                    }
                    else
                    {
                        employeeRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Dbo.Mst_Employee  Where Active=1 and Cardno='" + EscapeSqlLiteral(cardno.Trim()) + "'");
                    }

                    // The card has no active employee, so one is created. It copies every setting
                    // column from the active employee with the smallest empid and sets the name,
                    // code and pwd to the card number. CardNo is passed through
                    // Database.sReplicate1 with 8. With no active employee at all, the SELECT
                    // copies no row.
                    if (employeeRows.Rows.Count == 0)
                    {


                        if (Database.dbtype == "MS ACCESS")
                        {
                            AccessDataBase.InsertData(" Insert  into [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + EscapeSqlLiteral(cardno.Trim()) + "' ,'' ,'" + EscapeSqlLiteral(cardno.Trim()) + "','" + EscapeSqlLiteral(cardno.Trim()) + "' ,'" + EscapeSqlLiteral(Database.sReplicate1(cardno.Trim(), 8)) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                        }
                        else
                        {
                            try
                            {
                                Database.ExecuteText(Database._WF_APPLICATION, " Insert  into  [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + EscapeSqlLiteral(cardno.Trim()) + "' ,'' ,'" + EscapeSqlLiteral(cardno.Trim()) + "','" + EscapeSqlLiteral(cardno.Trim()) + "' ,'" + EscapeSqlLiteral(Database.sReplicate1(cardno.Trim(), 8)) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                            }
                            catch (Exception ex23)
                            {

                            }
                        }

                        // Reads the employee again to get the new Empid. It is still empty if the
                        // copy inserted nothing or failed.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            employeeRows = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee  Where Active=1 and Cardno='" + EscapeSqlLiteral(cardno.Trim()) + "'");
                        }
                        else
                        {
                            employeeRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Dbo.Mst_Employee  Where Active=1 and Cardno='" + EscapeSqlLiteral(cardno.Trim()) + "'");
                        }


                    }


                    // Attendance is processed for the punch date only: from and to are both
                    // punchdate.
                    if (employeeRows.Rows.Count > 0)
                    {
                        DateTime fromdate = punchdate;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Access runs GenerateDutyRegisterforMonth, then CalculateAttendance
                            // with every shift ordered by shiftcode.
                            RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), fromdate, fromdate, Database._WF_APPLICATION);
                            DataTable dtshiftlil = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                            RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), fromdate, fromdate, Database._WF_APPLICATION, dtshiftlil);
                        }
                        else
                        {
                            DataTable dtsms = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                            }
                            else
                            {
                                // The Sms_Api rows are handed to CalculateAttendanceFast below.
                                dtsms = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                            }

                            try
                            {
                                // A failure to generate the duty register is ignored, so the
                                // attendance calculation still runs.
                                AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), fromdate, fromdate, Database._WF_APPLICATION);
                            }
                            catch (Exception ex)
                            {

                            }
                            AttendanceProcess.CalculateAttendanceFast(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), fromdate, fromdate, Database._WF_APPLICATION, Database.dtshiftLists, dtsms, 1, null);

                        }

                    }
                    // Set only when the whole employee and attendance block finishes without an
                    // exception.
                    Database.index = 9;
                }
                catch (Exception ex1)
                {

                }

            }
            return tran_RawPuchid;
        }

        /// <summary>
        /// True when Convert.ToInt32 accepts the text. For example, "42" and " 42 " give true,
        /// while "4.2", "12a" and "99999999999" (overflow) give false. A null string gives true,
        /// because Convert.ToInt32 returns 0 for null.
        /// </summary>
        public static bool IsNumeric(string str)
        {
            try
            {
                Convert.ToInt32(str);
            }
            catch
            {
                return false;
            }
            return true;
        }

        private string GetConnectorDetail(INConnector conn)
        {
            return GetConnectorDetail(conn.GetConnectorDetail());
        }
        /// <summary>
        /// Builds a one-line description from the three parts that the out-parameter overload
        /// finds. Every case of the switch, including default, replaces the text built first. The
        /// result therefore holds the type and the local part, then ':' and the current time from
        /// ToTimeffff.
        /// </summary>
        private string GetConnectorDetail(INConnectorDetail conn)
        {
            GetConnectorDetail(conn, out var cType, out var Local, out var Remote);
            var sType = $" Channel Type： {cType} IP  Local IP：{Local} IP  Remote IP：{Remote}";

            switch (conn.GetTypeName())
            {
                case "UDPServerConnector":
                    sType = $" Channel Type：{cType}" + "  IP   Local bing IP ：" + Local;
                    break;
                case "TCPServerConnector":
                    sType = $" Channel Type：{cType}" + "  IP  Local bing IP：" + Local;
                    break;
                case "SerialPortConnector":
                    sType = $" Channel Type：{cType} {Local}";
                    break;
                default:
                    sType = $" Channel Type：{cType} {Local}";
                    break;
            }
            return sType + ":" + DateTime.Now.ToTimeffff();
        }

        /// <summary>
        /// All three outputs stay empty when mAllocator holds no live connector for the detail. The
        /// detail is then re-read from the live connector node. TCP clients and server-side clients
        /// give a remote address, while the UDP and TCP servers give only their local IP. A serial
        /// port leaves all three empty. Any other type reports its type name and key. mAllocator
        /// must already exist, so IniForm has to run first.
        /// </summary>
        private void GetConnectorDetail(INConnectorDetail conn, out string cType, out string Local, out string Remote)
        {
            Local = string.Empty;
            Remote = string.Empty;
            cType = string.Empty;

            var cNode = mAllocator.GetConnector(conn);
            if (cNode == null) return;
            IPDetail LocalIP = cNode.LocalAddress();
            conn = cNode.GetConnectorDetail();

            switch (conn.GetTypeName())
            {
                case "TCPClientConnector":
                    var tcpc = conn as TCPClientDetail;
                    cType = "TCP   TCP Client";
                    Local = LocalIP.ToString() ?? "";
                    Remote = $"{tcpc.Addr}:{tcpc.Port}";
                    break;

                case "TCPServerClientConnector":
                    cType = "   TCP Client Node ";
                    var tcpcc = conn as TCPServerClientDetail;
                    Local = LocalIP.ToString() ?? "";
                    Remote = tcpcc.Remote.ToString() ?? "";
                    break;

                case "UDPServerClientConnector":
                    cType = "  UDP Client";
                    var udpcc = conn as TCPClientDetail;
                    Local = LocalIP.ToString() ?? "";
                    Remote = $"{udpcc.Addr}:{udpcc.Port}";
                    break;

                case "UDPServerConnector":
                    cType = "  UDP Server";
                    Local = LocalIP.ToString() ?? "";
                    break;

                case "TCPServerConnector":
                    cType = " TCP Server";
                    Local = LocalIP.ToString() ?? "";
                    break;

                case "SerialPortConnector":
                    break;

                default:
                    cType = conn.GetTypeName();
                    Local = conn.GetKey() ?? "";
                    break;
            }
            return;
        }

        /// <summary>
        /// The controller connections (UDP/TCP servers, connected controllers) and the commands sent to
        /// them. Static: HardwareManagement1 sends its commands through it as Selmelio_DashBoard.mAllocator.
        /// </summary>
        public static ConnectorAllocator mAllocator;
        /// <summary>
        /// Filled by AddIOLog from any thread and drained on the UI thread by the loop that
        /// IniLstIO starts.
        /// </summary>
        private ConcurrentQueue<IOMessage> mIOMessageList;
        /// <summary>
        /// Keyed by the connector key of each controller connected to the TCP server. The connected
        /// and closed events add and remove entries.
        /// </summary>
        private ConcurrentDictionary<string, MyTCPServerClientDetail> mTCPClients;
        private string mTCPServer_IP;
        private int mTCPServer_Port;
        /// <summary>
        /// Guards IniForm so that only its first call creates the allocator and the lists.
        /// </summary>
        private bool mIniForm;

        /// <summary>
        /// Sets up the controller side of the dashboard: the connector allocator, whose unasked messages
        /// (records, keepalives) go to MAllocator_TransactionMessage and whose opened and closed
        /// connectors set the bind flags and the connected controller list, the local IP and connection
        /// type lists that the bind and command code read, and the IO log. Load, BeginAutoUpdate and the
        /// update check each call it; the first call does the work.
        /// </summary>
        private void IniForm()
        {
            if (mIniForm) return;
            mIniForm = true;
            mAllocator = new ConnectorAllocator();
            // Handlers are attached right after the allocator is created, before any connector is
            // opened.
            mAllocator.TransactionMessage += MAllocator_TransactionMessage;
            mAllocator.ConnectorConnectedEvent += mAllocator_ConnectorConnectedEvent;
            mAllocator.ConnectorClosedEvent += mAllocator_ConnectorClosedEvent;

            DashBoardZK.FillConnectionLists(cmbLocalIP, cmdConnType);

            IniLstIO();
        }

        /// <summary>
        /// A connector opened: the UDP or TCP server that butUDPBind_Click started is bound (the bind
        /// button then closes it, and GetCommandDetail may send over UDP), or a controller connected to
        /// the TCP server and joins the controller list the connect button picks from.
        /// </summary>
        private void mAllocator_ConnectorConnectedEvent(object sender, INConnectorDetail connector)
        {
            switch (connector.GetTypeName())
            {
                case "UDPServerConnector":
                    mUDPIsBind = true;
                    break;
                case "TCPServerConnector":
                    mTCPServerBind = true;
                    // Invoke runs the UI update on the form's thread, because the allocator raises
                    // this event from its own code.
                    Invoke(new Action(() => TCPBindOver(true)));
                    break;
                case "TCPServerClientConnector":
                    var client = (TCPServerClientDetail)connector;
                    // The indexer replaces any entry with the same key, so a client that
                    // reconnects under the same key is listed once.
                    mTCPClients[client.GetKey()] = new MyTCPServerClientDetail(client.GetKey(), client.Remote, client.ClientID);
                    // A fresh list copy is assigned as DataSource, which makes the combo box
                    // rebind and show the change.
                    Invoke(new Action(() => cmbTCPClientList.DataSource = mTCPClients.Values.ToList()));
                    break;
            }
        }

        /// <summary>
        /// A connector closed: the server is no longer bound, or the controller leaves the list.
        /// </summary>
        private void mAllocator_ConnectorClosedEvent(object sender, INConnectorDetail connector)
        {
            switch (connector.GetTypeName())
            {
                case "UDPServerConnector":
                    mUDPIsBind = false;
                    break;
                case "TCPServerConnector":
                    mTCPServerBind = false;
                    Invoke(new Action(() => TCPBindOver(false)));
                    break;
                case "TCPServerClientConnector":
                    // TryRemove does nothing when the key is already gone.
                    mTCPClients.TryRemove(connector.GetKey(), out _);
                    Invoke(new Action(() => cmbTCPClientList.DataSource = mTCPClients.Values.ToList()));
                    break;
            }
        }

        #region  Form Event
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting the flag first stops the IO loop and makes AddLog, AddCmdLog and the command
            // builders return early. The UI thread then waits 500 ms before disposing each node
            // form.
            _IsClosed = true;
            Sleep(500);
            foreach (var n in NodeForms)
            {
                n.Dispose();
            }
            NodeForms.Clear();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The allocator is disposed only after the form has closed, after the node forms are
            // gone.
            mAllocator.Dispose();
            Sleep(500);
        }

        #endregion

        #region Interface Implement
        public void AddLog(string s)
        {
            if (_IsClosed) return;
        }

        public void AddLog(StringBuilder s)
        {
            if (_IsClosed) return;
            AddLog(s.ToString());
        }

        /// <summary>
        /// Commands without a CommandDetail are dropped. Exceptions from the allocator are
        /// swallowed, so the caller gets no error.
        /// </summary>
        public void AddCommand(INCommand cmd)
        {
            try
            {

                if (cmd.CommandDetail == null) return;
                mAllocator.AddCommand(cmd);


            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Shows a command's outcome (txt) in the command list with its controller and connection.
        /// </summary>
        public void AddCmdLog(CommandEventArgs e, string txt)
        {
            if (_IsClosed) return;
            CommandResult result = default(CommandResult);
            INCommandDetail detail = e.CommandDetail;
            result.Title = e.Command.GetType().Name;
            result.Content = txt;
            // SN is set only when the detail is an OnlineAccessCommandDetail; for other details it
            // is null.
            result.SN = (detail as DoNetDrive.Protocol.OnlineAccess.OnlineAccessCommandDetail)?.SN;
            GetConnectorDetail(detail.Connector, out var cType, out var Local, out var Remote);
            result.Remote = Remote;
            result.Time = DateTime.Now.ToTimeffff();
            // Elapsed milliseconds between BeginTime and EndTime, rounded to a whole number: a
            // command that ends 0.25 s after it begins gives "250". It is "0" when either time is
            // still DateTime.MinValue.
            result.Timemill = (detail.BeginTime == DateTime.MinValue || detail.EndTime == DateTime.MinValue) ? "0" : (detail.EndTime - detail.BeginTime).TotalMilliseconds.ToString("0");
            AddCmdItem(result);
        }

        #endregion

        private void MsgTip(string ff)
        {
            MessageBox.Show(ff);
        }

        /// <summary>
        /// Builds a command detail for the device in Program.Devicesrno at Program.localip and
        /// Program.localport. It returns null once the form is closing or when a precondition
        /// fails.
        /// </summary>
        public INCommandDetail GetCommandDetail(string sAdd = "")
        {
            var sn = Program.Devicesrno;
            var localIp = Program.localip;
            var localPort = Program.localport;



            if (_IsClosed) return null;
            ConnectType connType = 0;
            ControllerType controllerType = 0;
            string cmTCPIP = string.Empty;
            int port = 0;
            // Index 0 only checks that a serial port is chosen and leaves connType, the IP and the
            // port at their defaults. Index 1 needs the UDP server bound first. Any other index
            // skips both checks.
            switch (cmdConnType.SelectedIndex)
            {
                case 0:
                    if (cmbSerialPort.SelectedIndex == -1)
                    {
                        MsgTip("！Please select a serial number first!");
                        return null;
                    }
                    break;
                case 1:
                    if (!mUDPIsBind)
                    {
                        MsgErr(" Please bind the UDP port first");
                        return null;
                    }

                    connType = ConnectType.UDP;
                    if (string.IsNullOrWhiteSpace(sAdd))
                    {
                        cmTCPIP = localIp;
                    }
                    else
                    {
                        cmTCPIP = localIp;
                    }

                    // A port that is not numeric becomes 8000.
                    if (!int.TryParse(localPort, out port))
                    {
                        port = 8000;
                    }
                    break;
            }
            // Ports above 65535 also fall back to 8000: "70000" parses, then becomes 8000.
            if (port > 65535) port = 8000;

            var deviceSn = sn;
            if (string.IsNullOrEmpty(deviceSn))
            {
                deviceSn = "0000000000000000";
            }
            // The serial must be exactly 16 bytes from GetBytes. A missing or wrong-length serial
            // becomes sixteen zeros.
            if (deviceSn.GetBytes().Length != 16)
            {
                deviceSn = "0000000000000000";
            }

            var passwordhex = txtPassword.Text;
            // The password must be hex and exactly 8 characters, otherwise
            // Door8800Command.NULLPassword is used. For example, "1234abcd" is kept and "12345" is
            // replaced.
            if (!passwordhex.IsHex())
            {
                passwordhex = Door8800Command.NULLPassword;
            }
            if (passwordhex.Length != 8)
            {
                passwordhex = Door8800Command.NULLPassword;
            }
            var det = CommandDetailFactory.CreateDetail(connType, cmTCPIP, port, controllerType, deviceSn, passwordhex);
            // For UDP the sending end uses the local IP and port shown on the form, the same ones
            // that butUDPBind_Click bound.
            if (connType == ConnectType.UDP)
            {
                var conn = det.Connector as UDPClientDetail;
                conn.LocalAddr = cmbLocalIP.Text;
                conn.LocalPort = txtUDPLocalPort.Text.ToInt32();
            }

            // Every detail gets Timeout 600 and RestartCount 3.
            det.Timeout = 600;
            det.RestartCount = 3;

            return det;
        }

        /// <summary>
        /// Same checks and fallbacks as GetCommandDetail, but the device serial, IP and port come
        /// from the arguments instead of Program. The password and the UDP local end still come
        /// from the form.
        /// </summary>
        public INCommandDetail sendcommandfor_device(string devicesnno, string deviceips, string ports,string sAdd = "")
        {
            if (_IsClosed) return null;
            ConnectType connType = 0;
            ControllerType controllerType = 0;
            string cmTCPIP = string.Empty;
            int port = 0;
            switch (cmdConnType.SelectedIndex)
            {
                case 0:
                    if (cmbSerialPort.SelectedIndex == -1)
                    {
                        MsgTip("！Please select a serial number first!");
                        return null;
                    }
                    break;
                case 1:
                    if (!mUDPIsBind)
                    {
                        MsgErr("Please bind the UDP port first");
                        return null;
                    }

                    connType = ConnectType.UDP;
                    if (string.IsNullOrWhiteSpace(sAdd))
                    {
                        cmTCPIP = deviceips;
                    }
                    else
                    {
                        cmTCPIP = deviceips;
                    }

                    // A non-numeric ports argument becomes 8000, and the check below also turns
                    // values above 65535 into 8000.
                    if (!int.TryParse(ports, out port))
                    {
                        port = 8000;
                    }
                    break;
            }
            if (port > 65535) port = 8000;

            // A serial that is empty or not 16 bytes becomes sixteen zeros, as in
            // GetCommandDetail.
            var sn = devicesnno;
            if (string.IsNullOrEmpty(sn))
            {
                sn = "0000000000000000";
            }
            if (sn.GetBytes().Length != 16)
            {
                sn = "0000000000000000";
            }

            var passwordhex = txtPassword.Text;
            if (!passwordhex.IsHex())
            {
                passwordhex = Door8800Command.NULLPassword;
            }
            if (passwordhex.Length != 8)
            {
                passwordhex = Door8800Command.NULLPassword;
            }

 
            var det = CommandDetailFactory.CreateDetail(connType, cmTCPIP, port, controllerType, sn, passwordhex);
            if (connType == ConnectType.UDP)
            {
                var conn = det.Connector as UDPClientDetail;
                conn.LocalAddr = cmbLocalIP.Text;
                conn.LocalPort = txtUDPLocalPort.Text.ToInt32();
            }

            det.Timeout = 600;
            det.RestartCount = 3;

            return det;
        }
        #region  

        private void chkShowIO_CheckedChanged(object sender, EventArgs e)
        {
            // mShowIOEvent gates AddIOLog, so while the box is unchecked no IO messages are
            // queued.
            mShowIOEvent = chkShowIO.Checked;
        }

        /// <summary>
        /// Starts one background loop that wakes every second. When the queue has items, a single
        /// Invoke drains all of them into dgvIO on the UI thread. The loop ends once _IsClosed is
        /// set. IniForm calls this method once.
        /// </summary>
        private void IniLstIO()
        {
            mIOMessageList = new ConcurrentQueue<IOMessage>();
            Task.Run(() =>
            {
                do
                {
                    if (_IsClosed) return;
                    if (!mIOMessageList.IsEmpty)
                    {
                        Invoke(new Action(() =>
                        {
                            do
                            {
                                if (mIOMessageList.TryDequeue(out var v))
                                {
                                    // Each row is inserted at the top, so the newest message ends
                                    // up first. Within one drain the queue is first-in-first-out,
                                    // so the last message dequeued sits on top.
                                    dgvIO.Rows.Insert(0, new object[] { v.Title, v.Content, v.Type, v.Time, v.Remote, v.Local });
                                }
                            }
                            while (!mIOMessageList.IsEmpty);
                        }));
                    }

                    Sleep(1000);
                    if (_IsClosed) return;
                }
                while (!_IsClosed);
            });
        }

        /// <summary>
        /// Blocks the calling thread, whether that is the background loop or the UI thread while
        /// the form closes.
        /// </summary>
        private void Sleep(int time)
        {
            System.Threading.Thread.Sleep(time);
        }

        /// <summary>
        /// Queues one IO message for the grid; any thread may call it. Text longer than 50
        /// characters gets one line break after the 50th character, so 120 characters become 50,
        /// CRLF, then 70. Any exception is swallowed.
        /// </summary>
        public void AddIOLog(INConnectorDetail connDetail, string sTag, string txt)
        {
            try
            {
                if (!mShowIOEvent) return;

                GetConnectorDetail(connDetail, out var cType, out var Local, out var Remote);
                if (txt.Length > 50)
                {
                    txt = txt.Substring(0, 50) + "\r\n" + txt.Substring(50);
                }
                var c = new IOMessage
                {
                    Title = sTag,
                    Content = txt,
                    Type = cType,
                    Remote = Remote,
                    Local = Local,
                    Time = DateTime.Now.ToTimeffff()
                };
                mIOMessageList.Enqueue(c);

            }
            catch (Exception)
            {
            }
        }
        private void butClear_Click(object sender, EventArgs e)
        {
            dgvIO.Rows.Clear();
        }

        private void butUDPBind_Click(object sender, EventArgs e)
        {


            // Mode "UDP" toggles the UDP server: it closes the server when bound and opens it
            // otherwise. mUDPIsBind changes later, in the connected and closed events, not here.
            // Any other non-empty mode uses the TCP server path, and an empty mode does nothing.
            if (Program.mode.Trim() == "UDP")  ////udp
            {
                mTCPServer_IP = cmbLocalIP.Text;
                var port = txtUDPLocalPort.Text.ToInt32();
                // The server binds to the selected item, while mTCPServer_IP keeps the combo box
                // text.
                var ip = cmbLocalIP.SelectedItem?.ToString();

                mTCPServer_Port = port;
                butReadSN1.Visible = true;
                butReadSN.Visible = false;
                cmbTCPClientList.Visible = false;
                var c = new UDPServerDetail(ip, mTCPServer_Port);
                if (mUDPIsBind)
                {
                    mAllocator.CloseConnector(c);
                }
                else
                {
                    mAllocator.OpenConnector(c);
                }
            }
            else
            {
                if (Program.mode.Trim() != "")  //////tcp client
                {
                    butReadSN1.Visible = false;
                    butReadSN.Visible = true;
                    cmbTCPClientList.Visible = true;
                    butTCPServerBind_Click(null, null);
                }
            }

            return;

       
          
        }

        /// <summary>
        /// Adds a device to ComBox_DeviceList once per RemoteIP, and deviceKey remembers the IPs
        /// already seen. The check and the add both run on the UI thread through Invoke.
        /// </summary>
        private void AddDevic(ConnectorModel model)
        {
            Invoke((MethodInvoker)delegate
            {
                if (!deviceKey.ContainsKey(model.RemoteIP))
                {
                    deviceKey.Add(model.RemoteIP, "");
                    var n = ComBox_DeviceList.Items.Add(model);
                }
            });
        }

  
        /// <summary>
        /// Stacks the four count labels at x 250. The first sits a fifth of the form height down
        /// and each next one 125 px lower: a height of 800 gives Y 160, 285, 410 and 535.
        /// </summary>
        private void setdata()
        {
            Point totalEmpLocation = new Point();
            totalEmpLocation.X = 250;
            totalEmpLocation.Y = this.Height / 5;
            lblCountTotalEmp1.Location = totalEmpLocation;

            Point presentLocation = new Point();
            presentLocation.X = 250;
            presentLocation.Y = lblCountTotalEmp1.Location.Y + 125;
            lblCountTotalPresentEmp1.Location = presentLocation;

            Point absentLocation = new Point();
            absentLocation.X = 250;
            absentLocation.Y = lblCountTotalPresentEmp1.Location.Y + 125;
            lblCountTotalAbsent1.Location = absentLocation;

            Point lateLocation = new Point();
            lateLocation.X = 250;
            lateLocation.Y = lblCountTotalAbsent1.Location.Y + 125;
            lblCountTotalLAte1.Location = lateLocation;
        }

        #region Update Set

        /// <summary>
        /// With no update, a worker waits 100 ms and then runs IniForm on the UI thread. Otherwise
        /// the update is downloaded and the application closes, disposes and exits on the UI
        /// thread.
        /// </summary>
        private void AutoUpdater_CheckForUpdateEvent(UpdateInfoEventArgs args)
        {
            if (!args.IsUpdateAvailable)
            {
                Task.Run(() =>
                {
                    System.Threading.Thread.Sleep(100);
                    Invoke(new Action(IniForm));
                });
                return;
            }

            AutoUpdater.DownloadUpdate(args);


            Invoke(new Action(() =>
            {

                Close();
                Dispose();
                Application.Exit();


            }));



         



        }

        /// <summary>
        /// Sets a forced, mandatory update with no skip or remind-later buttons that runs as admin,
        /// starts the check and attaches the result handler. IniForm is also called directly here.
        /// When the handler later calls it again, the mIniForm guard makes that call return at
        /// once.
        /// </summary>
        private void BeginAutoUpdate()
        {
            AutoUpdater.UpdateMode = Mode.ForcedDownload;
            AutoUpdater.ShowSkipButton = false;
            AutoUpdater.ShowRemindLaterButton = false;
            AutoUpdater.RunUpdateAsAdmin = true;
            AutoUpdater.Mandatory = true;

            AutoUpdater.Start("http://updates.example/ToolDownload/Update/FaceDebugToolForNet/1update.xml");

            AutoUpdater.CheckForUpdateEvent += AutoUpdater_CheckForUpdateEvent;
            IniForm();
        }

        /// <summary>
        /// Writes one punch into AttenInfo on connection con and picks the in/out flag from the
        /// punches already stored for that employee on that day. A punch with exactly the same time
        /// is skipped. A non-numeric empcode throws inside the try, so nothing is written.
        /// </summary>
        private void BindDataInSpine(string empcode, DateTime dat, string Machineno, string con)
        {
            try
            {
                int empCode = int.Parse(empcode);
                DateTime LogDate = dat;

                DataTable sameTimeEntries = Database.ExecuteTextDataTable(con, "Select TicketNo from  AttenInfo Where TicketNo=" + empCode + " and EntryDate= '" + LogDate.ToString("MMM dd yyyy HH:mm:ss") + "'");
                if (sameTimeEntries.Rows.Count > 0)
                {
                }
                else
                {
                    // Style 112 turns EntryDate into yyyyMMdd, so this counts the same-day rows
                    // for the employee.
                    DataTable sameDayEntries = Database.ExecuteTextDataTable(con, "Select TicketNo from  AttenInfo Where TicketNo=" + empCode + " and convert(char(10), EntryDate,112)= '" + LogDate.ToString("yyyyMMdd") + "'");
                    // Count 0 gives 'I', 1 gives 'O', an even count above 1 gives 'I' and an odd
                    // count gives 'O'. For example, three stored punches make the fourth 'O'.
                    // Exactly one insert happens for each count.
                    if (sameDayEntries.Rows.Count == 0)
                    {
                        Database.ExecuteText(con, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag) values('" + empCode + "'," + empCode + ",'" + LogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + LogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','I')");
                    }
                    if (sameDayEntries.Rows.Count == 1)
                    {
                        Database.ExecuteText(con, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag) values('" + empCode + "'," + empCode + ",'" + LogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + LogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','O')");
                    }
                    else if (sameDayEntries.Rows.Count > 1)
                    {
                        if ((sameDayEntries.Rows.Count % 2) == 0)
                        {
                            Database.ExecuteText(con, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag) values('" + empCode + "'," + empCode + ",'" + LogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + LogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','I')");
                        }
                        else
                        {
                            Database.ExecuteText(con, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag) values('" + empCode + "'," + empCode + ",'" + LogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + LogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','O')");
                        }
                    }
                }
            }
            catch (Exception exFetch)
            {
            }
        }
        #endregion
    
        #endregion
    }
}
