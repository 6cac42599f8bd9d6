/*
 * Runs a WebSocket server that exchanges JSON text with attendance and access-control devices, and
 * stores what the devices report in SQL Server or Access tables, chosen by Database.dbtype.
 * Messages carrying "cmd" start at the device (registration, punch logs, user uploads) and get a
 * "ret" reply. Messages carrying "ret" answer the host's own "cmd" requests, which the sender
 * methods near the end build. The "reg" handler fills a static map from serial number to session
 * ID, and GetSessionByID reads it for every sender, so a device gets no commands until it has
 * registered. startsocket must run first.
 */
using DoNetDrive.Common.Extensions;
using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Core.Connector.TCPServer.Client;
using DoNetDrive.Protocol;
using DoNetDrive.Protocol.Door8800;
using DoNetDrive.Protocol.Transaction;
using DotNetty.Buffers;
using Newtonsoft.Json.Linq;
using Zaltezo._7;
using SuperSocket.SocketBase;
using SuperSocket.SocketBase.Config;
using SuperSocket.SocketEngine;
using SuperWebSocket;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// All members used by the server path are static, so one server, one device registry and one set
/// of shared flags serve the whole process; the nested handle and client-detail classes keep their
/// own per-connection state.
/// </summary>
public class WebSocketLoader
{
    /// <summary>
    /// Built when the class loads, but it listens only after startsocket has called Setup and Start
    /// on it; GetSessionByID resolves session IDs against this instance.
    /// </summary>
    public static WebSocketServer appServer1 = new WebSocketServer();
    /// <summary>
    /// Maps a device serial number to the SessionID of its current connection. Written only by the
    /// "reg" case, read by GetSessionByID, and scanned by value in getnewlog and getalllog to find
    /// the serial of the session that sent a reply.
    /// </summary>
    public static Dictionary<string, string> _registeredDevices = new Dictionary<string, string>();
    public static Dictionary<string, string> _NewegisteredDevices = new Dictionary<string, string>();
    public static ComboBox maincombo = new ComboBox();
    public static int maincomboindex = 0;
    /// <summary>
    /// srno is the host value and srnom the 16-byte text value that GetCommandDetailtcpip reads.
    /// </summary>
    public static string srno = "";
    public static string srnom = "";
    /// <summary>
    /// Counts sessions opened since start; appServer1_NewSessionConnected increments it on every
    /// new connection.
    /// </summary>
    public static int sessionlist = 0;
    public static DataMonitoring.Model.ConnectorModel modeltemp;
    /// <summary>
    /// Holds the serial number of the most recent device to register; each "reg" message overwrites
    /// it.
    /// </summary>
    public static string g_now_sn;
    public static bool disablereturn;
    public static bool enablereturn;
    public static bool getuserlistreturn;
    public static bool getuserinfoflag;
    public static bool setuserlistreturn;
    public static bool setuserinfoflag;
    private ConcurrentDictionary<string, MyTCPServerClientDetail> mTCPClients;
    public static int userlistindex;
    /// <summary>
    /// Starts false, so SetConsoleColor does nothing until CheckCanSetConsoleColor has probed the
    /// console successfully.
    /// </summary>
    private static bool setConsoleColor;

    /// <summary>
    /// Moves cmbTCPClientList to indexs and returns the shared detail held in Database.cmdDtlmian.
    /// Setting SelectedIndex to anything other than -1 or a valid item index throws
    /// ArgumentOutOfRangeException, so callers must pass an index that exists in the list. A change
    /// of index also raises the combo box's selection-changed event before the detail is returned.
    /// </summary>
    public static INCommandDetail GetCommandDetailtcpip(string snno, ComboBox cmbTCPClientList, int indexs)
    {
        cmbTCPClientList.SelectedIndex = indexs;
        CommandDetailFactory.ConnectType connGroup = CommandDetailFactory.ConnectType.NONE;
        string v4ipOrHostname = string.Empty;
        string text = srnom;
        string password;
        if (string.IsNullOrEmpty(text))
            text = "0000000000000000";
        if (text.GetBytes().Length != 16)
            text = "0000000000000000";
        password = "0";
        if (!password.IsHex())
            password = Door8800Command.NULLPassword;
        if (password.Length != 8)
            password = Door8800Command.NULLPassword;
        connGroup = CommandDetailFactory.ConnectType.V4;
        v4ipOrHostname = srno;
        int v4port = 0;
        if (v4port > 65535)
            v4port = 8000;
        return Database.cmdDtlmian;
    }

    /// <summary>
    /// Builds a connection detail through CommandDetailFactory. The controller type is fixed at
    /// BW_83012, so every detail created here targets that model whatever connect type is asked
    /// for.
    /// </summary>
    public static INCommandDetail GetCommandDetailtcp(CommandDetailFactory.ConnectType connectType, string sSN, string sPassword, string sRemoteIP, int iRemotePort)
    {
        CommandDetailFactory.ControllerType controllerB = CommandDetailFactory.ControllerType.BW_83012;
        INCommandDetail commandDetail = CommandDetailFactory.CreateDetail(connectType, sRemoteIP, iRemotePort, controllerB, sSN, sPassword);
        // Only TCP details get a bound local endpoint. The "as" cast gives null when the factory's
        // connector is not a TCPClientDetail, and the next assignment would then throw a
        // NullReferenceException.
        if (connectType == CommandDetailFactory.ConnectType.TCP)
        {
            TCPClientDetail tCPClientDetail = commandDetail.Connector as TCPClientDetail;
            // Binds the outgoing socket to the server's own configured address and port from
            // Database, so the connection leaves from that endpoint rather than from one the
            // system picks.
            tCPClientDetail.LocalAddr = Database.ServerIP;
            tCPClientDetail.LocalPort = Database.ServerPort;
        }
        // Timeout and RestartCount are applied to every detail, TCP or not.
        commandDetail.Timeout = 600;
        commandDetail.RestartCount = 3;
        return commandDetail;
    }

    /// <summary>
    /// Sets the foreground colour only after the probe has set the flag, so callers can use it
    /// whether or not a console is attached.
    /// </summary>
    private static void SetConsoleColor(ConsoleColor color)
    {
        if (setConsoleColor)
        {
            Console.ForegroundColor = color;
        }
    }
    /// <summary>
    /// Probes the console by setting a colour and resetting it at once. If either call throws, the
    /// exception is swallowed and the flag is cleared, so later colour calls become no-ops instead
    /// of failing.
    /// </summary>
    private static void CheckCanSetConsoleColor()
    {
        try
        {
            Console.ForegroundColor = ConsoleColor.Green;
            Console.ResetColor();
            setConsoleColor = true;
        }
        catch
        {
            setConsoleColor = false;
        }
    }

    /// <summary>
    /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example it's
    /// becomes it''s. A null input returns null, and string concatenation then inserts nothing in
    /// its place.
    /// </summary>
    private static string EscapeSql(string value)
    {
        if (value == null)
            return null;
        return value.Replace("'", "''");
    }


    /// <summary>
    /// Writes the remote endpoint to the console and to the receive log.
    /// </summary>
    private static void wsServer_NewSessionConnected(WebSocketSession session)
    {
        Console.WriteLine("Starting..." + session.RemoteEndPoint);
        LogHelper.Receive("NewConnected[" + session.RemoteEndPoint + "]");
    }

    /// <summary>
    /// Turns a serial number into a live session in two steps: the registry gives the SessionID,
    /// then the server resolves that ID. An unregistered serial gives null, and every sender method
    /// below returns silently on null, so commands to unknown devices are dropped without an error.
    /// </summary>
    public static WebSocketSession GetSessionByID(string sn)
    {
        if (_registeredDevices.ContainsKey(sn))
        {
            return appServer1.GetAppSessionByID(_registeredDevices[sn]);
        }
        return null;
    }

    /// <summary>
    /// Subscribed in startsocket. It logs the endpoint and bumps sessionlist by one for each
    /// connection.
    /// </summary>
    private static void appServer1_NewSessionConnected(WebSocketSession session)
    {
        LogHelper.Receive("NewConnected[" + session.RemoteEndPoint + "]");
        sessionlist++;
    }



    /// <summary>
    /// Configures and starts the shared server, then attaches the connect and message handlers.
    /// Setup has to come before Start, and the message handler must be attached before any device
    /// traffic can reach appServer1_NewMessageReceived.
    /// </summary>
    public static void startsocket(int portno)
    {
        RootConfig config = new RootConfig();
        ServerConfig serverConfig = new ServerConfig();
        serverConfig.Name = "SuperWebSocket";
        // "Any" makes the server listen on every local address on portno.
        serverConfig.Ip = "Any";
        serverConfig.Port = portno;
        serverConfig.Mode = SocketMode.Tcp;
        // Caps simultaneous sessions; connections beyond this limit are refused by the server
        // library.
        serverConfig.MaxConnectionNumber = 100000;
        SocketServerFactory factory = new SocketServerFactory();
        // Only the root and server configs and the socket factory are supplied; the remaining
        // setup arguments are null.
        appServer1.Setup(config, serverConfig, factory, null, null, null, null);//Setup with listening port

        appServer1.Start();//Try to start the appServer
        // Each call to startsocket adds these handlers again, so calling it twice on the same
        // server would deliver every event twice.
        appServer1.NewSessionConnected += new SessionHandler<WebSocketSession>(appServer1_NewSessionConnected);
        appServer1.NewMessageReceived += new SessionHandler<WebSocketSession, string>(appServer1_NewMessageReceived);
    }


    /// <summary>
    /// Logs a new connection's endpoint to the receive log.
    /// </summary>
    private void webSocketServer_NewSessionConnected(WebSocketSession session)
    {
        LogHelper.Receive("NewConnected[" + session.RemoteEndPoint + "]");
    }

    /// <summary>
    /// Logs the closed session's endpoint together with the close reason the library reports.
    /// </summary>
    private void webSocketServer_SessionClosed(WebSocketSession session, SuperSocket.SocketBase.CloseReason reason)
    {
        LogHelper.Receive("Closed[" + session.RemoteEndPoint + "],Reason:" + reason);
    }

    /// <summary>
    /// Writes one attendance row for a card and time unless one already exists. cardno is used both
    /// as EmployeeNumber and as AccessCardNumber.
    /// </summary>
    public static void greytHR(string con, int cardno, DateTime dds, string empname, string machino)
    {
        int empno = cardno;
        string mino = machino;
        DateTime ddate = dds;
        DataTable dr;
        // The lookup and the insert both drop the seconds, so two calls for the same card within
        // the same minute give only one row. The lookup formats the time with a month abbreviation
        // and the insert with numeric month/day/year, and the database has to read both strings as
        // the same datetime.
        dr = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select EmployeeNumber from  Attendance Where EmployeeNumber=" + empno + " and AttDateandTime= '" + ddate.ToString("MMM dd yyyy HH:mm") + "'");

        if (dr.Rows.Count > 0)
        {
        }
        else
        {
            // empname and machino pass through EscapeSql. The numeric card goes into the literal
            // directly.
            Database.ExecuteText(Database._WF_APPLICATION, "insert into Attendance(EmployeeNumber,EmployeeName,AccessCardNumber,AttDateandTime,DoorName) Values('" + empno + "','" + EscapeSql(empname) + "','" + empno + "','" + ddate.ToString("MM/dd/yyyy HH:mm") + "','" + EscapeSql(mino) + "')");
        }
    }


    /// <summary>
    /// The single entry point for every text frame. A frame with "cmd" is a device-initiated
    /// request handled in the first switch. Otherwise a frame with "ret" is a reply to a host
    /// command handled in the second switch. Any exception that escapes a case, such as malformed
    /// JSON, a missing array or an unparseable time, is caught at the bottom and only its message
    /// is logged, so the device gets no reply for that frame.
    /// </summary>
    private static void appServer1_NewMessageReceived(WebSocketSession session, string message)
    {
        LogHelper.Receive("MessageReceived[" + session.RemoteEndPoint + "],Message:" + message);
        try
        {
            // JObject.Parse throws for text that is not a JSON object, and the outer catch logs
            // it.
            JObject _ori = JObject.Parse(message);
            // Value<string> returns null for a missing key, so a frame with neither key falls
            // through both branches and is ignored.
            string _cmdName = _ori.Value<string>("cmd");
            string _retName = _ori.Value<string>("ret");

            string _result = string.Empty;

            // When a frame carries both keys, "cmd" wins and "ret" is never examined.
            if (!string.IsNullOrEmpty(_cmdName))
            {
                int userid = 0;

                switch (_cmdName)
                {
                    // Registration: records the device in Mst_MachineType1 if it is new,
                    // acknowledges it, then maps its serial to this session. devinfo fields read
                    // with Value<int> come back as 0 when absent, but a missing devinfo object
                    // throws a NullReferenceException on the first read and the frame is dropped
                    // without a reply.
                    case ("reg"):
                        {
                            string sn = _ori.Value<string>("sn");
                            JToken devinfo = _ori["devinfo"];

                            string modelname = devinfo.Value<string>("modelname");
                            int usersize = devinfo.Value<int>("usersize");
                            int fpsize = devinfo.Value<int>("fpsize");
                            int cardsize = devinfo.Value<int>("cardsize");
                            int pwdsize = devinfo.Value<int>("pwdsize");
                            int logsize = devinfo.Value<int>("logsize");

                            int useduser = devinfo.Value<int>("useduser");
                            int usedfp = devinfo.Value<int>("usedfp");
                            int usedcard = devinfo.Value<int>("usedcard");
                            int usedpwd = devinfo.Value<int>("usedpwd");
                            int usedlog = devinfo.Value<int>("usedlog");
                            int usednewlog = devinfo.Value<int>("usednewlog");

                            string fpalgo = devinfo.Value<string>("fpalgo");
                            string firmware = devinfo.Value<string>("firmware");

                            string time = devinfo.Value<string>("time");

                            // DateTime.Parse throws on missing or unparseable text. That aborts
                            // the whole registration before the reply and before the registry
                            // update, so such a device never becomes reachable.
                            DateTime dtime = DateTime.Parse(time);
                            DateTime now = DateTime.Now;

                            try
                            {
                                string constr = Database._WF_APPLICATION;
                                DataTable dtdevice;
                                // The serial number is stored in, and matched against, the
                                // MAchineip column.
                                dtdevice = Database.ExecuteTextDataTable(constr, "select * from Mst_MachineType1 where MAchineip='" + EscapeSql(sn) + "'");
                                if (dtdevice.Rows.Count > 0)
                                {

                                }
                                else
                                {

                                    DataTable dtdevice1;
                                    // Numbers a new machine one above the current highest
                                    // MachineNo, with isnull making an empty table start at 1. For
                                    // example, with machines 1 to 4 present the new device gets 5.
                                    dtdevice1 = Database.ExecuteTextDataTable(constr, "select isnull(max(MachineNo),0)+1 as Deviceno  from mst_machineType1 ");
                                    // Apart from MachineNo and the serial, every column gets a
                                    // fixed literal value, so all auto-added devices share the
                                    // same type, port and other settings.
                                    Database.ExecuteText(Database._WF_APPLICATION, "Insert into dbo.mst_machineType1(MachineNo,MachineType,MachineIp,Port,pwd,UserId,IsDyndns,In_out,TimeZone1) Values(" + dtdevice1.Rows[0]["Deviceno"].ToString() + ",'Finger Print Device','" + EscapeSql(sn) + "','7788','192.168.1.224',1,'','CLOUD','')");
                                }
                            }
                            catch (Exception ex)
                            {

                            }


                            // The acknowledgement goes out before the registry entry is written,
                            // so for a brief moment a sender using this serial may still get the
                            // old session or null.
                            _result = "{\"ret\":\"reg\",\"result\":true}";
                            session.Send(_result);

                            string tmpConnectKey = session.SessionID;
                            g_now_sn = sn;

                            try
                            {
                                // Dictionary.Remove returns false for an absent key and does not
                                // throw, so this clears any previous session for the serial. A
                                // null serial makes Remove throw; that is caught here, but Add
                                // then throws and the outer catch logs it.
                                _registeredDevices.Remove(sn);
                            }
                            catch (Exception ex91)
                            {
                            }
                            // Add throws on a duplicate key, which is why the old entry is removed
                            // first. After a reconnect the serial points at the newest session,
                            // and the older session can no longer be reached by serial.
                            _registeredDevices.Add(sn, tmpConnectKey);

                        }
                        break;

                    // Stores a batch of punch records. Each record is checked for a duplicate,
                    // inserted, and then drives duty-roster and attendance recalculation for the
                    // employee. One reply covers the whole batch: result is false if any record
                    // failed, and count and logindex are echoed back when logindex is present.
                    case ("sendlog"):
                        {
                            string attLogcount = "";
                            string accepted = "true";
                            // count is kept as raw text and copied unchanged into the reply.
                            string alogc = _ori.Value<string>("count");
                            attLogcount = alogc;
                            JToken record = _ori["record"];
                            string deviceSerial = "";
                            string esnno = "";
                            try
                            {
                                // Value<string> returns null rather than throwing for a missing
                                // "sn". The catch here does not trigger then; instead esnno.Length
                                // in the loop throws, that inner catch swallows it, and
                                // deviceSerial keeps its empty start value.
                                esnno = _ori.Value<string>("sn");
                            }
                            catch (Exception ex)
                            {
                                esnno = "";
                            }
                            string sessionId = session.SessionID;
                            DataTable dwsid = null;
                            // The SQL branch loads the shift list once per frame and passes it as
                            // dwsid to every CalculateAttendanceFast call. The Access branch
                            // leaves it null and reloads shifts for each record inside its own
                            // attendance step.
                            if (Database.dbtype == "MS ACCESS")
                            {
                            }
                            else
                            {
                                dwsid = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                            }
                            // A missing "record" makes this loop throw on null, which skips the
                            // reply entirely. DateTime.Parse inside the loop runs before the
                            // userid check, so a single bad time aborts the frame even for records
                            // that would have been skipped.
                            foreach (JToken r1 in record)
                            {
                                userid = r1.Value<int>("enrollid");

                                string time = r1.Value<string>("time");
                                int recmode = r1.Value<int>("mode");
                                int inout = r1.Value<int>("inout");
                                int eventtype = r1.Value<int>("event");

                                DateTime t = DateTime.Parse(time);
                                string _recmode = FormStringforTimmy(recmode, userid);

                                try
                                {
                                    // Only a serial longer than two characters is taken. Shorter
                                    // or missing values leave deviceSerial as set by earlier
                                    // records of the same frame.
                                    if (esnno.Length > 2)
                                    {
                                        deviceSerial = esnno;
                                    }
                                }
                                catch (Exception n)
                                {

                                }

                                // Records with an enrollid of 0 or below are parsed but nothing is
                                // stored for them.
                                if (userid > 0)
                                {
                                    try
                                    {
                                        // Card numbers are the enroll ID left-padded to eight
                                        // digits; for example, 123 becomes 00000123. All lookups
                                        // against Tran_MachineRawPunch and Mst_Employee rely on
                                        // this padded form.
                                        string cardNo = sReplicate1(userid.ToString(), 8);
                                        string con = Database._WF_APPLICATION;

                                        DataTable device;
                                        string deviceNo;
                                        deviceNo = "0";

                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            device = AccessDataBase.GetDataTable("select * from Mst_MachineType1 where MAchineip='" + EscapeSql(deviceSerial) + "'");
                                        }
                                        else
                                        {
                                            // The SQL branch trims the serial before matching it;
                                            // the Access branch at the line above uses it as is.
                                            device = Database.ExecuteTextDataTable(con, "select * from Mst_MachineType1 where MAchineip='" + EscapeSql(deviceSerial.Trim()) + "'");
                                        }
                                        // A serial with no matching machine row is recorded as
                                        // machine 1 rather than rejected.
                                        if (device.Rows.Count > 0)
                                        {
                                            deviceNo = device.Rows[0]["Machineno"].ToString();
                                        }
                                        else
                                        {
                                            deviceNo = "1";
                                        }
                                        // These are process-wide fields, overwritten for every
                                        // stored record, so after a batch they hold the values of
                                        // the last record processed.
                                        Database.deviceid = deviceNo;
                                        Database.RealtimeEvent = 1;
                                        Database.photodata1 = "";
                                        Database.enrollid = cardNo;
                                        Database.punchtime = t.ToString("dd-MM-yyyy HH:mm:ss");

                                        DataTable dr;
                                        dr = null;
                                        Database.RealtimeEvent = 1;
                                        // When Program.ERPID is 9 the punch is forwarded through
                                        // Database.greytHR_API before the duplicate check, so a
                                        // record the device resends is forwarded again. int.Parse
                                        // turns the padded strings back into numbers; for example,
                                        // 00000123 becomes 123.
                                        if (Program.ERPID == 9)
                                        {
                                            Database.greytHR_API(int.Parse(cardNo), int.Parse(deviceNo), t);
                                        }

                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            // The Access check matches card and time only, so the
                                            // same punch reported by two machines counts as one.
                                            // The SQL check below also matches machineno, so there
                                            // each machine keeps its own row.
                                            dr = AccessDataBase.GetDataTable("Select * from  Tran_MachineRawPunch Where cardno='" + cardNo + "' and punchdatetime= #" + t.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#");
                                        }
                                        else
                                        {
                                            dr = Database.ExecuteTextDataTable(con, "Select * from  Tran_MachineRawPunch Where cardno='" + cardNo + "' and punchdatetime= '" + t.ToString("MM/dd/yyyy HH:mm:ss") + "'  and  machineno='" + deviceNo + "'");
                                        }
                                        // A duplicate punch is skipped completely: no insert and
                                        // no attendance recalculation. It still counts as
                                        // accepted.
                                        if (dr.Rows.Count > 0)
                                        {

                                        }
                                        else
                                        {
                                            DataTable api = null;
                                            if (Database.dbtype == "MS ACCESS")
                                            {

                                            }
                                            else
                                            {
                                                // The SMS settings table is read once per new punch
                                                // and passed to CalculateAttendanceFast.
                                                api = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                                            }

                                            if (Database.dbtype == "MS ACCESS")
                                            {
                                                // Only the Access insert reports failure through its
                                                // return value; a return of 0 marks the batch as not
                                                // accepted. The SQL insert below signals failure
                                                // only by throwing, and the catch at the end of the
                                                // record handles that.
                                                if (AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + cardNo.Trim() + "','" + t.ToString(Database.dateformatwithtime) + "'," + deviceNo.Trim() + ",'N','" + FormStringforTimmy(recmode, userid) + "')") == 0)
                                                    accepted = "false";
                                            }
                                            else
                                            {
                                                // When Program.ERPID is 5 the punch is forwarded
                                                // through Database.Spine_HRMS. This happens only in
                                                // the SQL branch and only for non-duplicate punches.
                                                if (Program.ERPID == 5)
                                                    Database.Spine_HRMS(int.Parse(cardNo), t, deviceNo.ToString(), null);
                                                // senddata stores the label FormStringforTimmy gives
                                                // for this record's mode and enroll ID.
                                                Database.ExecuteTextDataTable(con, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + cardNo + "','" + t.ToString("MM/dd/yyyy HH:mm:ss") + "','" + deviceNo + "','N','" + FormStringforTimmy(recmode, userid) + "')");
                                            }
                                            DataTable userrow = null;

                                            if (Database.dbtype == "MS ACCESS")
                                            {
                                                userrow = AccessDataBase.GetDataTable("Select Empid,empcode,cardno1,empname from  Mst_Employee Where cardno='" + cardNo.Trim() + "'");
                                            }
                                            else
                                            {
                                                userrow = Database.ExecuteTextDataTable(con, "Select Empid,empcode,cardno1,empname from  Mst_Employee Where cardno='" + cardNo.Trim() + "'");
                                            }
                                            // If the card belongs to a known employee, the roster
                                            // is generated and then attendance is calculated for
                                            // that day. If the card is unknown, an employee row is
                                            // created instead, and this punch's attendance is not
                                            // calculated; the next punch on the same card will
                                            // find the row.
                                            if (userrow.Rows.Count > 0)
                                            {
                                                if (Database.dbtype == "MS ACCESS")
                                                {
                                                    // The roster and attendance steps each have their
                                                    // own catch, so a roster failure does not stop the
                                                    // attendance calculation, and neither failure
                                                    // changes the accepted flag.
                                                    try
                                                    {
                                                        //Function routine to generate duty roster slot based on the shift pattern and the effective date
                                                        RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(userrow.Rows[0]["Empid"].ToString()), DateTime.ParseExact(t.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(t.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), Database._WF_APPLICATION, null, null);

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                    try
                                                    {
                                                        // The Access branch reloads the shift list for every
                                                        // record instead of using dwsid.
                                                        DataTable dtshiftLists = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");//Get the shift type
                                                        //Calculate the daily attendance for that particular day 
                                                        RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(userrow.Rows[0]["Empid"].ToString()), DateTime.ParseExact(t.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(t.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), Database._WF_APPLICATION, dtshiftLists);
                                                    }
                                                    catch (Exception ex)
                                                    {

                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        //Function routine to generate duty roster slot based on the shift pattern and the effective date
                                                        Zaltezo._7.AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(userrow.Rows[0]["Empid"].ToString()), DateTime.ParseExact(t.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(t.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), con);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                    try
                                                    {
                                                        DataTable dtday = null;
                                                        //Calculate the daily attendance for that particular day 
                                                        Zaltezo._7.AttendanceProcess.CalculateAttendanceFast(int.Parse(userrow.Rows[0]["Empid"].ToString()), t, t, Database._WF_APPLICATION, dwsid, api, 0, dtday);
                                                    }
                                                    catch (Exception ex)
                                                    {

                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (Database.dbtype == "MS ACCESS")
                                                {
                                                    // Creates an employee for the unknown card by
                                                    // copying every policy and shift column from the
                                                    // lowest-empid active employee. Name, code and
                                                    // password are set to the padded card number. If no
                                                    // employee is active, the SELECT returns no row and
                                                    // nothing is inserted. This Access insert has no
                                                    // local catch, so its failure reaches the
                                                    // record-level catch and marks the batch not
                                                    // accepted.
                                                    AccessDataBase.InsertData(" Insert  into [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + cardNo.Trim() + "' ,'' ,'" + cardNo.Trim() + "','" + cardNo.Trim() + "' ,'" + sReplicate1(cardNo.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        // The same employee creation for SQL Server. Here a
                                                        // failure is swallowed locally, so the batch stays
                                                        // accepted even if no employee row was created.
                                                        Database.ExecuteText(con, " Insert  into  [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + cardNo.Trim() + "' ,'' ,'" + cardNo.Trim() + "','" + cardNo.Trim() + "' ,'" + sReplicate1(cardNo.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure in one record marks the whole batch as not
                                        // accepted, but the loop carries on with the next record.
                                        accepted = "false";
                                    }

                                }
                            }

                            DateTime now = DateTime.Now;
                            try
                            {
                                // count and logindex are inserted without quotes, so they form
                                // JSON numbers only when the device sent numeric text. For
                                // example, a true result with count "5" and logindex "12" gives
                                // {"ret":"sendlog","result":true,"count":5,"logindex":12}.
                                string logindex = _ori.Value<string>("logindex");
                                if (logindex == null)
                                {
                                    _result = "{\"ret\":\"sendlog\",\"result\":" + accepted + "}";
                                }
                                else
                                {
                                    _result = "{\"ret\":\"sendlog\",\"result\":" + accepted + ",\"count\":" + attLogcount.ToString() + ",\"logindex\":" + logindex.ToString() + "}";
                                }
                            }
                            catch (Exception ex)
                            {
                                _result = "{\"ret\":\"sendlog\",\"result\":" + accepted + "}";
                            }

                            // One reply is sent per frame, after every record has been handled.
                            session.Send(_result);
                        }
                        break;

                    // Receives one credential of one user pushed by the device. A missing employee
                    // row is created first. The credential is then stored in tblEnroll: backupnum
                    // 0 to 9 as template text, 10 and 11 as a number in pwd. Other backupnum
                    // values store nothing but are still acknowledged.
                    case ("senduser"):
                        {
                            userid = _ori.Value<int>("enrollid");
                            int backupnum = _ori.Value<int>("backupnum");
                            int admin = _ori.Value<int>("admin");

                            // For example, enroll ID 45 gives the card number 00000045, while the
                            // employee name, code and password stay 45.
                            string username = sReplicate1(userid.ToString(), 8);
                            try
                            {
                                DataTable dt;
                                dt = null;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dt = AccessDataBase.GetDataTable("Select * from mst_employee where CardNo='" + username + "'");
                                }
                                else
                                {
                                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from mst_employee where CardNo='" + username + "'");
                                }
                                // An employee who already has this card is left unchanged.
                                if (dt.Rows.Count > 0)
                                {
                                }
                                else
                                {
                                    DataTable dt1 = null;

                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        // The template row is the one with the lowest empid. There
                                        // is no active filter here, unlike the sendlog path.
                                        dt1 = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                    }
                                    else
                                    {
                                        dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                    }
                                    if (dt1.Rows.Count > 0)
                                    {
                                        // Company, department, designation, branch, overtime
                                        // policy and shift IDs come from the template row. The
                                        // format "01/01/yyyy" turns DateTime.Now into the first of
                                        // January of the current year, written with the culture's
                                        // date separator, as the joining date. The other columns
                                        // get fixed literals.
                                        string SQLnew = "INSERT INTO [dbo].[Mst_Employee]([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType],[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] ,[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] ,[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])     VALUES     ('" + userid + "','','" + userid + "','" + userid + "','" + username + "'," + dt1.Rows[0]["CompanyId"].ToString() + "," + dt1.Rows[0]["Deptid"].ToString() + "," + dt1.Rows[0]["DesigId"].ToString() + "," + dt1.Rows[0]["BranchId"].ToString() + "," + dt1.Rows[0]["OTimePoliceId"].ToString() + ",'" + DateTime.Now.ToString("01/01/yyyy") + "','','','" + dt1.Rows[0]["ShiftId"].ToString() + "','','',0,'','','','',1,'',1,1,getdate(),'','','',1,getdate(),1,'','','','','',1,'',1,'')";
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            dt1 = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                            // Adapts the SQL Server text for Access by dropping
                                            // the [dbo]. schema prefix and swapping getdate() for
                                            // Date().
                                            AccessDataBase.InsertData(SQLnew.Replace("[dbo].", "").Replace("getdate()", "Date()"));
                                            // The second statement copies the template's
                                            // shift-type and off-day settings onto the row with
                                            // the highest empid. This relies on the insert just
                                            // made having received the largest empid.
                                            AccessDataBase.InsertData("update mst_employee  Set  shiftType ='" + dt1.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dt1.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dt1.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dt1.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dt1.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dt1.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dt1.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dt1.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)");
                                        }
                                        else
                                        {
                                            Database.ExecuteText(Database._WF_APPLICATION, SQLnew);
                                            // The same insert and follow-up update as the Access
                                            // branch, sent unchanged to SQL Server.
                                            Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee  Set  shiftType ='" + dt1.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dt1.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dt1.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dt1.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dt1.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dt1.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dt1.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dt1.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)");
                                        }
                                    }

                                }
                            }
                            catch (Exception ex)
                            {

                            }

                            // Delete-then-insert keeps one row per (EnrollNumber, FingerNumber),
                            // so a re-sent credential replaces the earlier one. admin is stored as
                            // the privilege.
                            if (backupnum >= 0 && backupnum < 10)
                            {
                                // Template text is quote-escaped before it goes into the literal.
                                string fpdata = _ori.Value<string>("record");
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + userid + "  and  FingerNumber=" + backupnum);
                                    AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,FpData,Privilige) Values(" + userid + "," + backupnum + ",'" + EscapeSql(fpdata) + "'," + admin + ")");
                                }
                                else
                                {
                                    Database.ExecuteText(Database._WF_APPLICATION, "Delete From tblEnroll Where  EnrollNumber=" + userid + "  and  FingerNumber=" + backupnum);
                                    Database.ExecuteText(Database._WF_APPLICATION, "Insert into  tblEnroll(EnrollNumber,FingerNumber,FpData,Privilige) Values(" + userid + "," + backupnum + ",'" + EscapeSql(fpdata) + "'," + admin + ")");
                                }
                            }
                            else if (backupnum == 10)
                            {
                                // Value<int> throws if "record" holds non-numeric text. These
                                // credential writes sit outside any local try, so such a failure,
                                // or a database error, reaches the outer catch and the device gets
                                // no reply.
                                int carddata = _ori.Value<int>("record");
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + userid + "  and  FingerNumber=" + backupnum);
                                    AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd,Privilige) Values(" + userid + "," + backupnum + "," + carddata + "," + admin + ")");
                                }
                                else
                                {
                                    Database.ExecuteText(Database._WF_APPLICATION, "Delete From tblEnroll Where  EnrollNumber=" + userid + "  and  FingerNumber=" + backupnum);
                                    Database.ExecuteText(Database._WF_APPLICATION, "Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd,Privilige) Values(" + userid + "," + backupnum + "," + carddata + "," + admin + ")");
                                }
                            }
                            else if (backupnum == 11)
                            {
                                // backupnum 11 is stored exactly like 10, in the pwd column.
                                int carddata = _ori.Value<int>("record");
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + userid + "  and  FingerNumber=" + backupnum);
                                    AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd,Privilige) Values(" + userid + "," + backupnum + "," + carddata + "," + admin + ")");
                                }
                                else
                                {
                                    Database.ExecuteText(Database._WF_APPLICATION, "Delete From tblEnroll Where  EnrollNumber=" + userid + "  and  FingerNumber=" + backupnum);
                                    Database.ExecuteText(Database._WF_APPLICATION, "Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd,Privilige) Values(" + userid + "," + backupnum + "," + carddata + "," + admin + ")");
                                }
                            }

                            // The acknowledgement is sent only after the credential writes
                            // complete without throwing.
                            _result = "{\"ret\":\"senduser\",\"result\":true}";
                            session.Send(_result);

                        }

                        break;
                    default:
                        break;

                }



            }
            else if (!string.IsNullOrEmpty(_retName))
            {
                switch (_retName)
                {

                    // A paged user list. When the first page arrives (from == 0) the staging table
                    // is cleared, each page's entries are appended, and the next page is requested
                    // while the last index is below the total. A false result reads the reason
                    // code and stores nothing.
                    case ("getuserlist"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                int count = _ori.Value<int>("count");
                                int from = _ori.Value<int>("from");
                                int to = _ori.Value<int>("to");
                                // Clearing happens only on the page that starts at zero, so a list
                                // restarted midway is appended to the previous run's rows.
                                if (from == 0)
                                {
                                    // Access has no TRUNCATE, so it deletes every row instead; SQL
                                    // Server truncates the table on the temp connection.
                                    if (Database.dbtype == "MS ACCESS")
                                        AccessDataBase.InsertData("Delete from temp_enrollData");
                                    else
                                        Database.ExecuteText(Database.tempconstr, "Truncate table  temp_enrollData ");
                                }
                                JToken record = _ori["record"];

                                // A missing "record" throws on null here and the outer catch logs
                                // it, so no further page is requested.
                                foreach (JToken r in record)
                                {
                                    int userid = r.Value<int>("enrollid");
                                    int admin = r.Value<int>("admin");
                                    int backupnum = r.Value<int>("backupnum");
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        AccessDataBase.InsertData("Insert into temp_enrollData(enrollid,admin,backupnum) Values('" + userid + "','" + admin + "','" + backupnum + "')");
                                    }
                                    else
                                    {
                                        Database.ExecuteText(Database.tempconstr, "Insert into temp_enrollData(enrollid,admin,backupnum) Values('" + userid + "','" + admin + "','" + backupnum + "')");
                                    }
                                }
                                // For example, with count 250 and a page ending at index 99, 99 <
                                // 250 sends the follow-up with stn false; once a page ends at 249
                                // or above the exchange stops.
                                if (to < count)
                                {
                                    string result1 = "{\"cmd\":\"getuserlist\",\"stn\":false}";
                                    session.Send(result1);
                                }

                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;

                    // Stores one requested credential and then creates the employee row if it is
                    // missing. Unlike senduser, the SQL branch writes tblEnroll through
                    // Database.tempconstr while the employee check uses Database._WF_APPLICATION,
                    // and no privilege value is written.
                    case ("getuserinfo"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                int enrollid = _ori.Value<int>("enrollid");
                                int backupnum = _ori.Value<int>("backupnum");
                                int admin = _ori.Value<int>("admin");


                                // Credentials are split by backupnum as in senduser: 0 to 9 are
                                // template text, 10 and 11 are numbers in pwd.
                                if (backupnum >= 0 && backupnum < 10)
                                {
                                    string fpdata = _ori.Value<string>("record");
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                        AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,FpData) Values(" + enrollid + "," + backupnum + ",'" + EscapeSql(fpdata) + "')");
                                    }
                                    else
                                    {
                                        Database.ExecuteText(Database.tempconstr, "Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                        Database.ExecuteText(Database.tempconstr, "Insert into  tblEnroll(EnrollNumber,FingerNumber,FpData) Values(" + enrollid + "," + backupnum + ",'" + EscapeSql(fpdata) + "')");
                                    }
                                }
                                else if (backupnum == 10)
                                {
                                    int carddata = _ori.Value<int>("record");
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                        AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd) Values(" + enrollid + "," + backupnum + "," + carddata + ")");
                                    }
                                    else
                                    {
                                        Database.ExecuteText(Database.tempconstr, "Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                        Database.ExecuteText(Database.tempconstr, "Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd) Values(" + enrollid + "," + backupnum + "," + carddata + ")");
                                    }
                                }
                                else if (backupnum == 11)
                                {
                                    int carddata = _ori.Value<int>("record");
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                        AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd) Values(" + enrollid + "," + backupnum + "," + carddata + ")");
                                    }
                                    else
                                    {
                                        Database.ExecuteText(Database.tempconstr, "Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                        Database.ExecuteText(Database.tempconstr, "Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd) Values(" + enrollid + "," + backupnum + "," + carddata + ")");
                                    }
                                }
                                // The employee is created from the lowest-empid template row, as
                                // in senduser, keyed by the eight-digit padded card.
                                string username = sReplicate1(enrollid.ToString(), 8);
                                try
                                {
                                    DataTable dt = null;
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        dt = AccessDataBase.GetDataTable("Select * from mst_employee where CardNo='" + username + "'");
                                    }
                                    else
                                    {
                                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from mst_employee where CardNo='" + username + "'");
                                    }
                                    if (dt.Rows.Count > 0)
                                    {
                                    }
                                    else
                                    {
                                        DataTable dt1 = null;
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            dt1 = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                        }
                                        else
                                        {
                                            dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                        }
                                        if (dt1.Rows.Count > 0)
                                        {
                                            string SQLnew = "INSERT INTO [dbo].[Mst_Employee]([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType],[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] ,[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] ,[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])     VALUES     ('" + enrollid + "','','" + enrollid + "','" + enrollid + "','" + username + "'," + dt1.Rows[0]["CompanyId"].ToString() + "," + dt1.Rows[0]["Deptid"].ToString() + "," + dt1.Rows[0]["DesigId"].ToString() + "," + dt1.Rows[0]["BranchId"].ToString() + "," + dt1.Rows[0]["OTimePoliceId"].ToString() + ",'" + DateTime.Now.ToString("01/01/yyyy") + "','','','" + dt1.Rows[0]["ShiftId"].ToString() + "','','',0,'','','','',1,'',1,1,getdate(),'','','',1,getdate(),1,'','','','','',1,'',1,'')";
                                            if (Database.dbtype == "MS ACCESS")
                                            {
                                                AccessDataBase.InsertData(SQLnew.Replace("[dbo].", "").Replace("getdate()", "Date()"));
                                                AccessDataBase.InsertData("update mst_employee  Set  shiftType ='" + dt1.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dt1.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dt1.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dt1.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dt1.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dt1.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dt1.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dt1.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)");
                                            }
                                            else
                                            {
                                                Database.ExecuteText(Database._WF_APPLICATION, SQLnew);
                                                Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee  Set  shiftType ='" + dt1.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dt1.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dt1.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dt1.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dt1.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dt1.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dt1.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dt1.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)");
                                            }
                                        }

                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;

                    // One user per reply. Each credential is stored, the next user is requested
                    // while index < count, and then the employee row is created if missing. The
                    // whole case sits in its own try, so any failure here is swallowed without
                    // even reaching the error log.
                    case ("getallusers"):
                        {
                            try
                            {
                                bool result = _ori.Value<bool>("result");
                                string sn = _ori.Value<string>("sn");
                                string constr = Database._WF_APPLICATION;

                                if (result)
                                {
                                    int count = _ori.Value<int>("count");
                                    int index = _ori.Value<int>("index");
                                    int enrollid = _ori.Value<int>("enrollid");
                                    string name = _ori.Value<string>("name");
                                    int backupnum = _ori.Value<int>("backupnum");
                                    int admin = _ori.Value<int>("admin");

                                    // The credential is stored through the main application
                                    // connection, not the temp connection used by getuserinfo.
                                    if (backupnum >= 0 && backupnum < 10)
                                    {
                                        string fpdata = _ori.Value<string>("record");
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                            AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,FpData) Values(" + enrollid + "," + backupnum + ",'" + EscapeSql(fpdata) + "')");
                                        }
                                        else
                                        {
                                            Database.ExecuteText(constr, "Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                            Database.ExecuteText(constr, "Insert into  tblEnroll(EnrollNumber,FingerNumber,FpData) Values(" + enrollid + "," + backupnum + ",'" + EscapeSql(fpdata) + "')");
                                        }
                                    }

                                    else if (backupnum == 11)
                                    {
                                        int carddata = _ori.Value<int>("record");
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                            AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd) Values(" + enrollid + "," + backupnum + "," + carddata + ")");
                                        }
                                        else
                                        {
                                            Database.ExecuteText(constr, "Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                            Database.ExecuteText(constr, "Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd) Values(" + enrollid + "," + backupnum + "," + carddata + ")");
                                        }
                                    }

                                    else if (backupnum == 10)
                                    {
                                        int carddata = _ori.Value<int>("record");
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            AccessDataBase.InsertData("Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                            AccessDataBase.InsertData("Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd) Values(" + enrollid + "," + backupnum + "," + carddata + ")");
                                        }
                                        else
                                        {
                                            Database.ExecuteText(constr, "Delete From tblEnroll Where  EnrollNumber=" + enrollid + "  and  FingerNumber=" + backupnum + "" ?? "");
                                            Database.ExecuteText(constr, "Insert into  tblEnroll(EnrollNumber,FingerNumber,pwd) Values(" + enrollid + "," + backupnum + "," + carddata + ")");
                                        }
                                    }

                                    // The next user is requested before this user's employee row
                                    // is checked, so the device may already be sending the next
                                    // reply while this one is still writing.
                                    if (index < count)
                                    {
                                        string result1 = "{\"cmd\":\"getallusers\",\"stn\":false}";
                                        session.Send(result1);
                                    }

                                    string username = sReplicate1(enrollid.ToString(), 8);
                                    try
                                    {
                                        DataTable dt1;
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            dt1 = AccessDataBase.GetDataTable("Select * from mst_employee where CardNo='" + username + "'");
                                        }
                                        else
                                        {
                                            dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from mst_employee where CardNo='" + username + "'");
                                        }

                                        if (dt1.Rows.Count > 0)
                                        {
                                        }
                                        else
                                        {
                                            DataTable dt;
                                            if (Database.dbtype == "MS ACCESS")
                                            {
                                                dt = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                            }
                                            else
                                            {
                                                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                            }

                                            if (dt.Rows.Count > 0)
                                            {
                                                string SQLnew = "";
                                                if (Database.dbtype == "MS ACCESS")
                                                {
                                                    // int.Parse strips the padding for the name, code
                                                    // and password columns; for example, 00000045
                                                    // becomes 45. The Access text is written with Date()
                                                    // directly instead of being converted from the SQL
                                                    // Server form.
                                                    SQLnew = "INSERT INTO [Mst_Employee]([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType],[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] ,[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] ,[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])     VALUES     ('" + int.Parse(username) + "','','" + int.Parse(username) + "','" + int.Parse(username) + "','" + username + "'," + dt.Rows[0]["CompanyId"].ToString() + "," + dt.Rows[0]["Deptid"].ToString() + "," + dt.Rows[0]["DesigId"].ToString() + "," + dt.Rows[0]["BranchId"].ToString() + "," + dt.Rows[0]["OTimePoliceId"].ToString() + ",'" + DateTime.Now.ToString("01/01/yyyy") + "','','','" + dt.Rows[0]["ShiftId"].ToString() + "','','',0,'','','','',1,'',1,1,Date(),'','','',1,Date(),1,'','','','','',1,'',1,'')";
                                                    AccessDataBase.InsertData(SQLnew);
                                                    AccessDataBase.InsertData("update mst_employee  Set  shiftType ='" + dt.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dt.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dt.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dt.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dt.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dt.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dt.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dt.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)");
                                                }
                                                else
                                                {
                                                    SQLnew = "INSERT INTO [dbo].[Mst_Employee]([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType],[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] ,[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] ,[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])     VALUES     ('" + int.Parse(username) + "','','" + int.Parse(username) + "','" + int.Parse(username) + "','" + username + "'," + dt.Rows[0]["CompanyId"].ToString() + "," + dt.Rows[0]["Deptid"].ToString() + "," + dt.Rows[0]["DesigId"].ToString() + "," + dt.Rows[0]["BranchId"].ToString() + "," + dt.Rows[0]["OTimePoliceId"].ToString() + ",'" + DateTime.Now.ToString("01/01/yyyy") + "','','','" + dt.Rows[0]["ShiftId"].ToString() + "','','',0,'','','','',1,'',1,1,getdate(),'','','',1,getdate(),1,'','','','','',1,'',1,'')";
                                                    Database.ExecuteText(Database._WF_APPLICATION, SQLnew);

                                                    Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee  Set  shiftType ='" + dt.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dt.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dt.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dt.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dt.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dt.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dt.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dt.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)");
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }
                                else if (!result)
                                {
                                    int reason = _ori.Value<int>("reason");
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                        break;

                    // Database.result1 is incremented on success and on failure, so it counts
                    // setuserinfo replies rather than successful ones.
                    case ("setuserinfo"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                Database.result1++;
                            }
                            else if (!result)
                            {
                                Database.result1++;
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;
                    // Like the other acknowledgement cases that read only result and reason, this
                    // one changes no stored state.
                    case ("setcard"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;
                    case ("setpwd"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;

                    // Unlike setuserinfo, Database.result1 goes up here only for a successful
                    // delete.
                    case ("deleteuser"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                Database.result1++;
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;

                    case ("cleanuser"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;
                    // The returned name is passed through LogHelper.utf8_gb2312, but the result is
                    // kept only in a local variable.
                    case ("getusername"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                string username = _ori.Value<string>("record");
                                string usernameTmp = LogHelper.utf8_gb2312(username);
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;
                    case ("setusername"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;
                    // A paged read of new punches. Each record whose date falls within
                    // Database.fromdate to Database.todate is staged in
                    // Tran_Daily_Attendance_Temp, unless that card and time are already there.
                    // Every page up to the count is requested in turn. This case uses
                    // Database.ExecuteTextDataTable whatever Database.dbtype says.
                    case ("getnewlog"):
                        {
                            bool result = _ori.Value<bool>("result");

                            if (result)
                            {
                                int count = _ori.Value<int>("count");
                                int from = _ori.Value<int>("from");
                                int to = _ori.Value<int>("to");
                                JToken record = _ori["record"];

                                foreach (JToken r in record)
                                {
                                    int userid = r.Value<int>("enrollid");
                                    string time = r.Value<string>("time");
                                    int recmode = r.Value<int>("mode");
                                    int inout = r.Value<int>("inout");
                                    int eventtype = r.Value<int>("event");
                                    DateTime t = DateTime.Parse(time);

                                    DateTime downloaddate = t.Date;

                                    // Comparing t.Date drops the time of day, so a punch late in
                                    // the evening of todate still passes when todate itself is a
                                    // midnight value. The range check is inclusive at both ends.
                                    if (downloaddate >= Database.fromdate && downloaddate <= Database.todate && userid > 0)
                                    {
                                        string sessionid = session.SessionID;
                                        string snnum = "";
                                        // Records are written only if this session appears as a
                                        // value in the registry. A session mapped under several
                                        // serials processes each record once per matching serial.
                                        foreach (KeyValuePair<string, string> kvp in _registeredDevices)
                                        {
                                            if (kvp.Value.ToString() == sessionid.ToString())
                                            {
                                                snnum = kvp.Key.ToString();


                                                if (userid > 0)
                                                {
                                                    DateTime fromdate = Database.fromdate;
                                                    DateTime todate = Database.todate;
                                                    DateTime matchdate = t.Date;

                                                    if (matchdate >= fromdate && matchdate <= todate && userid > 0)
                                                    {
                                                        string cardNo = sReplicate1(userid.ToString(), 8);
                                                        string con = Database._WF_APPLICATION;
                                                        DataTable dr;

                                                        dr = Database.ExecuteTextDataTable(con, "Select * from  Tran_Daily_Attendance_Temp Where cardno='" + cardNo + "' and punchdatetime= '" + t.ToString("MM/dd/yyyy HH:mm:ss") + "'");
                                                        if (dr.Rows.Count > 0)
                                                        {
                                                        }
                                                        else
                                                        {
                                                            // machineno comes from Program.gMachineNumber rather
                                                            // than from the sending device's serial, so every
                                                            // staged row in a download shares that number.
                                                            Database.ExecuteTextDataTable(con, "insert into Tran_Daily_Attendance_Temp(cardno,PunchDateTime,machineno) values('" + cardNo + "','" + t.ToString("MM/dd/yyyy HH:mm:ss") + "','" + Program.gMachineNumber + "')");
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }

                                // The next page is requested while the page end is below the
                                // total, as in getuserlist.
                                if (to < count)
                                {
                                    string result1 = "{\"cmd\":\"getnewlog\",\"stn\":false}";
                                    session.Send(result1);
                                }

                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;

                    // Same date filter, registry scan and paging as getnewlog, but it has an
                    // Access branch and inserts each record without checking for an existing row.
                    case ("getalllog"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                int count = _ori.Value<int>("count");
                                int from = _ori.Value<int>("from");
                                int to = _ori.Value<int>("to");
                                JToken record = _ori["record"];

                                foreach (JToken r in record)
                                {
                                    int userid = r.Value<int>("enrollid");
                                    string time = r.Value<string>("time");
                                    int recmode = r.Value<int>("mode");
                                    int inout = r.Value<int>("inout");
                                    int eventtype = r.Value<int>("event");
                                    DateTime t = DateTime.Parse(time);

                                    DateTime downloaddate = t.Date;

                                    if (downloaddate >= Database.fromdate && downloaddate <= Database.todate && userid > 0)
                                    {
                                        string sessionid = session.SessionID;
                                        string snnum = "";
                                        foreach (KeyValuePair<string, string> kvp in _registeredDevices)
                                        {
                                            if (kvp.Value.ToString() == sessionid.ToString())
                                            {
                                                snnum = kvp.Key.ToString();


                                                if (userid > 0)
                                                {
                                                    DateTime fromdate = Database.fromdate;
                                                    DateTime todate = Database.todate;
                                                    DateTime matchdate = t.Date;

                                                    if (matchdate >= fromdate && matchdate <= todate && userid > 0)
                                                    {
                                                        string cardNo = sReplicate1(userid.ToString(), 8);
                                                        string con = Database._WF_APPLICATION;
                                                        if (Database.dbtype == "MS ACCESS")
                                                        {
                                                            AccessDataBase.InsertData("insert into Tran_Daily_Attendance_Temp(cardno,PunchDateTime,machineno) values('" + cardNo.Trim() + "','" + t.ToString("MM/dd/yyyy HH:mm:ss") + "'," + Program.gMachineNumber + ")");
                                                        }
                                                        else
                                                        {
                                                            Database.ExecuteTextDataTable(con, "insert into Tran_Daily_Attendance_Temp(cardno,PunchDateTime,machineno) values('" + cardNo + "','" + t.ToString("MM/dd/yyyy HH:mm:ss") + "','" + Program.gMachineNumber + "')");
                                                        }
                                                    }
                                                }
                                            }
                                        }


                                    }
                                }

                                if (to < count)
                                {
                                    string result1 = "{\"cmd\":\"getalllog\",\"stn\":false}";
                                    session.Send(result1);
                                }
                                // The download flag is set after every successful page, not only
                                // after the last one.
                                Database.AttendnaceDownlolad = 1;

                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;

                    case ("cleanlog"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;

                    case ("initsys"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;

                    case ("cleanadmin"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;

                    case ("setdevinfo"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;

                    // The reported settings are read into locals only; nothing is stored.
                    case ("getdevinfo"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                int deviceid = _ori.Value<int>("deviceid");
                                int language = _ori.Value<int>("language");
                                int volume = _ori.Value<int>("volume");
                                int screensaver = _ori.Value<int>("screensaver");

                                int verifymode = _ori.Value<int>("verifymode");
                                int sleep = _ori.Value<int>("sleep");
                                int userfpnum = _ori.Value<int>("userfpnum");
                                int loghint = _ori.Value<int>("loghint");
                                int reverifytime = _ori.Value<int>("reverifytime");
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;

                    case ("opendoor"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;
                    case ("setdevlock"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }

                        }
                        break;
                    // Walks every dayzone section and weekzone day in the reply. A reply without
                    // one of these arrays throws on null, and the outer catch logs it.
                    case ("getdevlock"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                int opendelay = _ori.Value<int>("opendelay");
                                int doorsensor = _ori.Value<int>("doorsensor");
                                int alarmdelay = _ori.Value<int>("alarmdelay");
                                int threat = _ori.Value<int>("threat");
                                int InputAlarm = _ori.Value<int>("InputAlarm");
                                int antpass = _ori.Value<int>("antpass");
                                int interlock = _ori.Value<int>("interlock");
                                int mutiopen = _ori.Value<int>("mutiopen");
                                int tryalarm = _ori.Value<int>("tryalarm");
                                int tamper = _ori.Value<int>("tamper");
                                int wgformat = _ori.Value<int>("wgformat");
                                int wgoutput = _ori.Value<int>("wgoutput");
                                int cardoutput = _ori.Value<int>("cardoutput");

                                JToken dayzone = _ori["dayzone"];

                                foreach (JToken day in dayzone)
                                {
                                    JArray sectionarrs = day.Value<JArray>("day");
                                    foreach (var sectionarr in sectionarrs)
                                    {
                                        string section = sectionarr.Value<string>("section");
                                    }
                                }

                                JToken weekzone = _ori["weekzone"];

                                foreach (JToken week in weekzone)
                                {
                                    JArray weekarrs = week.Value<JArray>("week");
                                    foreach (var sectionarr in weekarrs)
                                    {
                                        int weeknum = sectionarr.Value<int>("day");

                                    }
                                }

                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;
                    // Both times go through DateTime.Parse, so an unparseable start or end time
                    // makes the frame end in the outer catch.
                    case ("getuserlock"):
                        {

                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                                int empId = _ori.Value<int>("enrollid");
                                int weekzone = _ori.Value<int>("weekzone");
                                int group = _ori.Value<int>("group");
                                string starttime = _ori.Value<string>("starttime");
                                string endtime = _ori.Value<string>("endtime");
                                DateTime start = DateTime.Parse(starttime);
                                DateTime end = DateTime.Parse(endtime);
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;
                    case ("setuserlock"):
                        {
                            bool result = _ori.Value<bool>("result");
                            if (result)
                            {
                            }
                            else if (!result)
                            {
                                int reason = _ori.Value<int>("reason");
                            }
                        }
                        break;

                    // Unknown "ret" values are ignored without logging.
                    default:
                        {

                        }
                        break;
                }
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is logged, without the frame or a stack trace; the sender
            // gets no reply.
            LogHelper.Error(ex.Message);
        }

    }

    /// <summary>
    /// Starts a paged user-list read with stn true. The getuserlist reply case asks for the
    /// following pages with stn false.
    /// </summary>
    public static void getuserlist(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getuserlist\",\"stn\":true}";
        session.Send(result);
    }

    /// <summary>
    /// Asks for a single credential; the reply is stored by the getuserinfo case.
    /// </summary>
    public static void getuserinfo(string sn, int enrollid, int backupnum)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getuserinfo\",\"enrollid\":" + enrollid + ",\"backupnum\":" + backupnum + "}";
        session.Send(result);
    }

    /// <summary>
    /// Sends caller-built JSON unchanged to the device registered under DeviceSrno.
    /// </summary>
    public static void setuserinfoAll(string Data, string DeviceSrno)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(DeviceSrno);
        if (session == null)
        {
            return;
        }

        session.Send(Data);
    }

    public struct struct_userinfo
    {
        public int enrollid;
        public int backupnum;
        public int admin;
        public string name;
        public int password;
        public string fpdata;
    }

    public static struct_userinfo tmpuserinfo;

    /// <summary>
    /// Builds a setuserinfo command for one credential. The name is converted with
    /// LogHelper.gb2312_utf8. Template data (backupnum 0 to 9) goes out as a quoted string, while
    /// card or password values (10 or 11) go out as a bare number. For example, enrollid 7,
    /// backupnum 10, admin 0 and carddata 12345 give
    /// {"cmd":"setuserinfo","enrollid":7,"name":"…","backupnum":10,"admin":0,"record":12345}.
    /// </summary>
    public static void setuserinfo(string sn, int enrollid, string username, int backupnum, int admin, int carddata, string fpdata)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result;
        string tmpname = LogHelper.gb2312_utf8(username);
        if (backupnum >= 0 && backupnum < 10)
            result = "{\"cmd\":\"setuserinfo\",\"enrollid\":" + enrollid + ",\"name\":\"" + tmpname + "\",\"backupnum\":" + backupnum + ",\"admin\":" + admin + ",\"record\":\"" + fpdata + "\"}";
        else if (backupnum == 10)
            result = "{\"cmd\":\"setuserinfo\",\"enrollid\":" + enrollid + ",\"name\":\"" + tmpname + "\",\"backupnum\":" + backupnum + ",\"admin\":" + admin + ",\"record\":" + carddata + "}";
        else if (backupnum == 11)
            result = "{\"cmd\":\"setuserinfo\",\"enrollid\":" + enrollid + ",\"name\":\"" + tmpname + "\",\"backupnum\":" + backupnum + ",\"admin\":" + admin + ",\"record\":" + carddata + "}";
        else result = null;

        session.Send(result);

    }

    /// <summary>
    /// The backupnum argument is overwritten with 13, so every request sent from here carries 13
    /// whatever the caller passed.
    /// </summary>
    public static void deleteuser(string sn, int enrollid, int backupnum)
    {
        backupnum = 13;
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"deleteuser\",\"enrollid\":" + enrollid + ",\"backupnum\":" + backupnum + "}";
        session.Send(result);
    }

    /// <summary>
    /// Sends a cleanuser command; the reply case changes no stored state.
    /// </summary>
    public static void cleanuser(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"cleanuser\"}";
        session.Send(result);
    }

    /// <summary>
    /// Requests a user's name; the reply case converts it but does not store it.
    /// </summary>
    public static void getusername(string sn, int enrollid)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getusername\",\"enrollid\":" + enrollid + "}";
        session.Send(result);
    }

    /// <summary>
    /// Sends jqry unchanged as the command; enrollno and username do not contribute to what is
    /// sent.
    /// </summary>
    public static void setusername(string sn, string enrollno, string username, string jqry)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = jqry;

        session.Send(result);

    }


    /// <summary>
    /// Starts the paged new-punch download handled by the getnewlog reply case.
    /// </summary>
    public static void getnewlog(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getnewlog\",\"stn\":true}";
        session.Send(result);
    }

    /// <summary>
    /// Starts the paged full-log download handled by the getalllog reply case.
    /// </summary>
    public static void getalllog(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getalllog\",\"stn\":true}";
        session.Send(result);
    }

    /// <summary>
    /// Turns a record mode into a label used for the senddata column. Enroll ID 0 selects the
    /// door-event table; any other ID selects the verification table. Only the mode modulo 8
    /// matters; for example, mode 11 gives 3, which is "Card" for a user and "ProcOpen" for enroll
    /// ID 0. A negative mode leaves a negative remainder in C#, such as -1 % 8 = -1, which matches
    /// no case and reaches the final return.
    /// </summary>
    public static string FormStringforTimmy(int nVerify, int nEnrollNum)
    {
        int m_nMatchAttDescr = nVerify % 8;

        if (nEnrollNum == 0)
        {
            switch (m_nMatchAttDescr)
            {
                case 0:
                    return "Closed";
                case 1:
                    return "Opened";
                case 2:
                    return "HandOpen";
                case 3:
                    return "ProcOpen";
                case 4:
                    return "ProcClose";
                case 5:
                    return "IllegalOpen";
                case 6:
                    return "IlleagalRemove";
                case 7:
                    return "Alarm";
                case 8:
                    return "--";
                default:
                    break;
            }
        }
        else
        {
            // This switch has no default, so an unmatched remainder leaves it and reaches the
            // final return.
            switch (m_nMatchAttDescr)
            {
                case 0:
                    return "Finger";
                case 1:
                    return "Finger";
                case 2:
                    return "Pwd";
                case 3:
                    return "Card";
                case 4:
                    return "f4";
                case 5:
                    return "in";
                case 6:
                    return "out";
                case 7:
                    return "--";
            }
        }
        return "Not my fault";
    }

    /// <summary>
    /// Sends a cleanlog command; the reply case only reads result and reason.
    /// </summary>
    public static void cleanlog(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;

        string result = "{\"cmd\":\"cleanlog\"}";
        session.Send(result);

    }



    /// <summary>
    /// Sends an initsys command; the reply case only reads result and reason.
    /// </summary>
    public static void initsys(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;

        string result = "{\"cmd\":\"initsys\"}";
        session.Send(result);

    }

    /// <summary>
    /// Sends a cleanadmin command; the reply case only reads result and reason.
    /// </summary>
    public static void cleanadmin(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;

        string result = "{\"cmd\":\"cleanadmin\"}";
        session.Send(result);

    }

    /// <summary>
    /// Pushes one fixed set of device settings. The caller cannot change any value, so every device
    /// receives the same settings.
    /// </summary>
    public static void setdevinfo(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result;
        int deviceid = 1;
        int language = 1;
        int volume = 6;
        int screensaver = 1;
        int verifymode = 0;
        int sleep = 0;
        int userfpnum = 3;
        int loghint = 1000;
        int reverifytime = 5;
        result = "{\"cmd\":\"setdevinfo\",\"deviceid\":" + deviceid + ",\"language\":" + language + ",\"volume\":" + volume + ",\"screensaver\":" + screensaver + ",\"verifymode\":" + verifymode + ",\"sleep\":" + sleep + ",\"userfpnum\":" + userfpnum + ",\"loghint\":" + loghint + ",\"reverifytime\":" + reverifytime + "}";
        session.Send(result);
    }

    /// <summary>
    /// Requests device settings; the reply case reads them into locals only.
    /// </summary>
    public static void getdevinfo(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getdevinfo\"}";
        session.Send(result);
    }

    /// <summary>
    /// An empty doorno leaves doornum out of the command. Any other value is inserted without
    /// quotes, so it must be numeric text to form a JSON number; for example, "2" gives
    /// {"cmd":"opendoor","doornum":2}.
    /// </summary>
    public static void opendoor(string sn, string doorno)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;


        string result;
        if (doorno == "")
        {
            result = "{\"cmd\":\"opendoor\"}";
        }
        else
        {
            result = "{\"cmd\":\"opendoor\",\"doornum\":" + doorno + "}";
        }
        session.Send(result);
    }

    /// <summary>
    /// enflag is passed through as given.
    /// </summary>
    public static void enableuser(string sn, int userid, int enflag)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"enableuser\",\"enrollid\":" + userid + ",\"enflag\":" + enflag + "}";
        session.Send(result);
    }



    /// <summary>
    /// Sends caller-built timezone JSON unchanged.
    /// </summary>
    public static void uploadTImeZone(string sn, string str)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        session.Send(str);
    }

    /// <summary>
    /// Builds a lock configuration from fixed values: 13 settings, 8 day zones of 5 time sections
    /// each, 8 week zones of 7 day entries, and 5 lock groups. The JSON is built by string
    /// concatenation, and a comma is added after each element except the last.
    /// </summary>
    public static void setdevlock(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result;
        int opendelay = 5;
        int doorsensor = 0;
        int alarmdelay = 0;
        int threat = 0;
        int InputAlarm = 0;
        int antpass = 0;
        int interlock = 0;
        int mutiopen = 0;
        int tryalarm = 0;
        int tamper = 0;
        int wgformat = 0;
        int wgoutput = 0;
        int cardoutput = 0;
        result = "{\"cmd\":\"setdevlock\",\"opendelay\":" + opendelay + ",\"doorsensor\":" + doorsensor + ",\"alarmdelay\":" + alarmdelay + ",\"threat\":" + threat + ",\"InputAlarm\":" + InputAlarm + ",\"antpass\":" + antpass + ",\"interlock\":" + interlock + ",\"mutiopen\":" + mutiopen + ",\"tryalarm\":" + tryalarm + ",\"tamper\":" + tamper + ",\"wgformat\":" + wgformat + ",\"wgoutput\":" + wgoutput + ",\"cardoutput\":" + cardoutput;

        // New int arrays start zero-filled, and Initialize does nothing for int. After the loop,
        // only the first section of zone i has a nonzero value: hour i + 1 and minute 0.
        int[,,] a = new int[8, 5, 4];
        a.Initialize();
        for (int i = 0; i < 8; i++)
        {
            a[i, 0, 0] = i + 1;

            a[i, 0, 1] = 0;
        }

        result += ",\"dayzone\":[";
        for (int i = 0; i < 8; i++)
        {
            result += "{\"day\":[";
            for (int j = 0; j < 5; j++)
            {
                // D2 pads every part to two digits. For example, zone index 2 gives "03:00~00:00"
                // for its first section, and all other sections give "00:00~00:00".
                string s_0 = string.Format("{0:D2}:{1:D2}~{2:D2}:{3:D2}", a[i, j, 0],
                    a[i, j, 1],
                    a[i, j, 2],
                    a[i, j, 3]);

                result += "{\"section\":\"" + s_0 + "\"}";

                // Sections are indexed 0 to 4, so the comma is left off after the fifth one. The
                // zone check below does the same for the eighth zone.
                if (j < 4)
                    result += ",";

            }
            result += "]}";
            if (i < 7)
                result += ",";

        }
        result += "]";

        int[,] week = new int[8, 7];
        week.Initialize();

        for (int i = 0; i < 8; i++)
        {
            for (int j = 0; j < 7; j++)
            {
                // Each week-zone day refers to the day zone numbered i * 10 + j; for example, zone
                // 3, day 4 gives 34.
                week[i, j] = i * 10 + j;
            }
        }

        result += ",\"weekzone\":[";

        for (int i = 0; i < 8; i++)
        {
            result += "{\"week\":[";
            for (int j = 0; j < 7; j++)
            {
                result += "{\"day\":" + week[i, j] + "}";
                if (j < 6)
                    result += ",";

            }
            result += "]}";
            if (i < 7)
                result += ",";

        }
        result += "]";

        int[] lockgroup = new int[5];

        week.Initialize();

        for (int i = 0; i < 5; i++)
        {
            // The five lock groups are numbered 0 to 4.
            lockgroup[i] = i;
        }


        result += ",\"lockgroup\":[";

        for (int i = 0; i < 5; i++)
        {
            result += "{\"group\":" + lockgroup[i] + "}";
            if (i < 4)
                result += ",";
        }
        result += "]";


        // Closes the object that the first assignment opened without a closing brace.
        result += "}";

        session.Send(result);

    }

    /// <summary>
    /// Requests the lock configuration; the reply case walks it but stores nothing.
    /// </summary>
    public static void getdevlock(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getdevlock\"}";
        session.Send(result);
    }

    /// <summary>
    /// Requests one user's lock record; the reply case parses it but stores nothing.
    /// </summary>
    public static void getuserlock(string sn, int enrollid)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getuserlock\",\"enrollid\":" + enrollid + "}";
        session.Send(result);
    }

    /// <summary>
    /// Sends one user lock record with group fixed at 1. int.Parse strips card padding; for
    /// example, "00000045" becomes 45. Non-numeric empid throws FormatException straight to the
    /// caller. Both dates get " 00:00:00" appended, so sdate and edate must be date-only text in
    /// the form the device expects.
    /// </summary>
    public static void setuserlock(string sn, string sdate, string edate, string empid, int weekzoneid)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;

        string result;
        int weekzone = weekzoneid;
        int group = 1;
        empid = int.Parse(empid).ToString();
        string starttime = sdate + " " + "00:00:00";
        string endtime = edate + " " + "00:00:00";

        result = "{\"cmd\":\"setuserlock\",\"count\":1,\"record\":[{\"enrollid\":" + empid + ",\"weekzone\":" + weekzone + ",\"group\":" + group + ",\"starttime\":\"" + starttime + "\",\"endtime\":\"" + endtime + "\"}]}";

        session.Send(result);
    }

    /// <summary>
    /// Same as setuserlock, with a second week zone added as weekzone2.
    /// </summary>
    public static void setuserlock2D(string sn, string sdate, string edate, string empid, int weekzoneid, int weekzoneid2)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;

        string result;
        int weekzone = weekzoneid;
        int group = 1;
        empid = int.Parse(empid).ToString();
        string starttime = sdate + " " + "00:00:00";
        string endtime = edate + " " + "00:00:00";

        result = "{\"cmd\":\"setuserlock\",\"count\":1,\"record\":[{\"enrollid\":" + empid + ",\"weekzone\":" + weekzone + ",\"weekzone2\":" + weekzoneid2 + ",\"group\":" + group + ",\"starttime\":\"" + starttime + "\",\"endtime\":\"" + endtime + "\"}]}";

        session.Send(result);
    }

    /// <summary>
    /// Same as setuserlock, with four week zones, weekzone to weekzone4.
    /// </summary>
    public static void setuserlock4D(string sn, string sdate, string edate, string empid, int weekzoneid, int weekzoneid2, int weekzoneid3, int weekzoneid4)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;

        string result;
        int weekzone = weekzoneid;
        int group = 1;
        empid = int.Parse(empid).ToString();
        string starttime = sdate + " " + "00:00:00";
        string endtime = edate + " " + "00:00:00";

        result = "{\"cmd\":\"setuserlock\",\"count\":1,\"record\":[{\"enrollid\":" + empid + ",\"weekzone\":" + weekzone + ",\"weekzone2\":" + weekzoneid2 + ",\"weekzone3\":" + weekzoneid3 + ",\"weekzone4\":" + weekzoneid4 + ",\"group\":" + group + ",\"starttime\":\"" + starttime + "\",\"endtime\":\"" + endtime + "\"}]}";

        session.Send(result);
    }

    /// <summary>
    /// Starts the one-user-per-reply download handled by the getallusers reply case.
    /// </summary>
    public static void getallusers(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"getallusers\",\"stn\":true}";
        session.Send(result);

    }

    /// <summary>
    /// Sends a disabledevice command.
    /// </summary>
    public static void disabledevice(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;

        string result = "{\"cmd\":\"disabledevice\"}";
        session.Send(result);

    }

    /// <summary>
    /// Sends an enabledevice command.
    /// </summary>
    public static void enabledevice(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;

        string result = "{\"cmd\":\"enabledevice\"}";
        session.Send(result);
    }

    /// <summary>
    /// Left-pads with zeros to maxlength. The length is measured before Trim, so surrounding spaces
    /// cost padding; for example, " 45" with 8 gives five zeros plus "45", which is 7 characters.
    /// Input already at or above maxlength makes cnt zero or negative, so the trimmed value comes
    /// back unpadded. A null sVal throws NullReferenceException.
    /// </summary>
    public static string sReplicate1(string sVal, int maxlength)
    {
        int cnt = 0;
        string str = "";
        string finalstring = "";
        cnt = maxlength - sVal.ToString().Length;
        for (int i = 0; i < cnt; i++)
        {
            str = str + "0";
        }
        finalstring = str + sVal.ToString().Trim();
        return finalstring;
    }

    /// <summary>
    /// Sends a deleteuserlock command for one enroll ID.
    /// </summary>
    public static void deleteuserlock(string sn, int enrollid)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"deleteuserlock\",\"enrollid\":" + enrollid + "}";
        session.Send(result);
    }

    /// <summary>
    /// Sends a cleanuserlock command.
    /// </summary>
    public static void cleanuserlock(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"cleanuserlock\"}";
        session.Send(result);
    }

    /// <summary>
    /// Sends a reboot command.
    /// </summary>
    public static void reboot(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result = "{\"cmd\":\"reboot\"}";
        session.Send(result);
    }

    /// <summary>
    /// Sends the host's local time, not UTC. In a custom format the ":" stands for the culture's
    /// time separator, so the text follows the current culture.
    /// </summary>
    public static void settime(string sn)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        string result;

        string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        result = "{\"cmd\":\"settime\",\"cloudtime\":\"" + time.ToString() + "\"}";

        session.Send(result);
    }

    /// <summary>
    /// Sends an adduser command for the given enroll ID, backup number and admin level.
    /// </summary>
    public static void RemoteEnroll(string sn, int enrollId, int backupNo, int admin)
    {
        WebSocketSession session = WebSocketLoader.GetSessionByID(sn);
        if (session == null)
            return;
        String str = "";
        str = "{\"cmd\":\"adduser\",\"enrollid\":" + enrollId.ToString() + ",\"backupnum\":" + backupNo.ToString() + ",\"admin\":" + admin.ToString() + "}";
        session.Send(str);
    }

    /// <summary>
    /// Adds a keepalive clock to the Door8800 request handler: each handled request resets it, and
    /// CheckTimeout reports a connection as stale after 180 seconds without one. The handle keeps
    /// the result of iDetail.Clone() rather than the caller's detail object.
    /// </summary>
    private class MyRequestHandle : Door8800RequestHandle
    {
        string ConnectKey;
        DateTime KeepaliveTime;
        internal INConnectorDetail ConnDetail;

        public MyRequestHandle(IByteBufferAllocator allocator
         , Func<string, byte, byte, AbstractTransaction> factory, INConnectorDetail iDetail) : base(allocator, factory)
        {
            // The key is taken from the original detail when the handle is built.
            this.ConnectKey = iDetail.GetKey();
            this.KeepaliveTime = DateTime.Now;
            this.ConnDetail = (INConnectorDetail)iDetail.Clone();
        }

        public override void DisposeRequest(INConnector connector, IByteBuffer msg)
        {
            // The base handler runs first; the keepalive is refreshed only after it returns, so a
            // request that throws in the base handler does not count as activity.
            base.DisposeRequest(connector, msg);
            this.KeepaliveTime = DateTime.Now;
        }
        internal bool CheckTimeout()
        {
            // For example, a last request 200 seconds ago returns true; exactly 180 seconds
            // returns false, because the test is strictly greater.
            double totalsec = (DateTime.Now - this.KeepaliveTime).TotalSeconds;
            return totalsec > 180;
        }
    }

    /// <summary>
    /// A server-side client detail that carries the device serial. The local endpoint is fixed to
    /// "any" and port 0.
    /// </summary>
    private class MyTCPServerClientDetail : TCPServerClientDetail
    {
        public string SN;

        internal MyRequestHandle Handle;

        public MyTCPServerClientDetail(string sKey, IPDetail remoteIP, int iClientID) : base(sKey, remoteIP, new IPDetail("any", 0), iClientID)
        {
        }

        public override string ToString()
        {
            // A null or empty SN shows just the remote endpoint; otherwise the serial and the
            // endpoint are joined with a space.
            if (this.SN == null || this.SN.Length == 0)
            {
                return Remote.ToString();
            }
            return this.SN + " " + this.Remote.ToString();
        }
    }

    public struct struct_userlist
    {
        public int enrollid;
        public int backupnum;
    };
    /// <summary>
    /// Allocated once with 2000 entries; this is a fixed length, not a growable list.
    /// </summary>
    public static struct_userlist[] str_userlist = new struct_userlist[2000];
}
