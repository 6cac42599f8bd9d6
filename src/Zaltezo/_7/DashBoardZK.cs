/*
 * Runs a WinForms dashboard: tabs of labels and picture boxes open other forms, and a device panel
 * sends single commands to a door controller. Each command handler checks gbOpenFlag and gets the
 * connector for the static gnCommHandleIndex from DoNetDrive's GlobalConnectorPool. It then sends
 * the command, waits for the call to return, and shows the boolean result and elapsed time in a
 * message box. The class also declares P/Invoke entry points into FKAttend.dll and keeps static
 * lookup tables of transaction code strings and command type names. Closing the window is refused
 * while the static NodeForms set holds any form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Media;
using DoNetDrive.Core;
using DoNetDrive.Core.Connector;
using DoNetDrive.Protocol;
using DoNetDrive.Protocol.Door;
using DoNetDrive.Protocol.Door.Door8800;
using DoNetDrive.Protocol.Door.Door8800.SystemParameter.Time;
using DoNetDrive.Protocol.Door.Door8800.Transaction;
using DoNetDrive.Protocol.Fingerprint;
using System.Net.Sockets;
using SuperWebSocket;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using System.Data.Common;
using DotNetty.Buffers;
using System.Collections.Concurrent;
using System.CodeDom.Compiler;
using static System.Collections.Specialized.BitVector32;
using Newtonsoft.Json;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Reflection.Emit;


namespace Zaltezo._7
{
    public partial class DashBoardZK : Form, INMain
    {
       /// <summary>
       /// Starts false, and FormSelectItemDownload, button8_Click and button9_Click refuse to send
       /// anything while it is false; they only show a "please open a connector" message. It is an
       /// instance field, unlike the static handle index beside it, so each dashboard instance has
       /// its own flag.
       /// </summary>
       public bool gbOpenFlag = false;
       /// <summary>
       /// Key that GetConnector passes to GlobalConnectorPool.Pool.GetConnector, so every command
       /// sent from this form goes to whichever connector is stored under this value. It is static,
       /// so all instances share one value and changing it redirects all of them.
       /// </summary>
       public static int gnCommHandleIndex = 0;

       /// <summary>
       /// Static, so a single reference is shared across every instance of the form; it stays null
       /// until something assigns it.
       /// </summary>
       public static DashBoardZK gfrmMain;
       /// <summary>
       /// Holds 256 slots, indexed 0 to 255, and each slot is null until assigned. Code that reads
       /// a slot must allow for null names.
       /// </summary>
       private static string[] TransactionTypeName = new string[256];

     
       /// <summary>
       /// Transaction codes are stored as four-character hexadecimal strings rather than numbers,
       /// so a match depends on the exact text, including leading zeros. The array is public and
       /// static, so any caller can replace its elements and the change is seen program-wide.
       /// </summary>
       public static string[] mCardTransactionList = new string[]{"5682","5683","5684","5685","5686","5697","5698","ff78"
                                                                 ,"ff79","ff7a","ff7b","ff7c","ff7d","ff7e"
                                                                 ,"7980","7981","7982","7983","7984","7985","7986","7987","7988","7989","798a","798b","798c","798d","798e",
                                                                 "7990",
                                                                 "5690","5691","5692","5693",
                                                                 "ff23","ff24",
                                                                 "5694","5695","5696","5699","569a","569b",
                                                                 "ff25","ff26","ff27","ff28",
                                                                 "ff20","ff21",
                                                                 "7940","7941","7942","7943","7944","7945","7946","7947","7948","7949","794a","794b","794c","794d","794e",
                                                                 "5687","5688","5689",
                                                                 "5701", "5702", "5703",
                                                                  };
       /// <summary>
       /// Entries mix letter case; "FFA5" is upper case while the rest are lower case. An exact,
       /// case-sensitive comparison of a lower-case code would therefore miss that entry, so
       /// lookups against this list need to agree on case.
       /// </summary>
       public static string[] mDoorSensorTransactionList = new string[]{"5681","ff11","ff12","ff13","ff14","ff15","ff16","ff17","ff31","ff32","ff33",
                                                                        "ff62","ff61","ff60","ffb4","FFA5", "ff18","ff19","ff1a",
                                                                        "7874","7875","7876","7877","787c",
                                                                        "79a0"
                                                                 }; 
       /// <summary>
       /// "ff5b" and "ff5c" each appear twice here. A membership test gives the same answer either
       /// way, but anything that counts entries or builds a dictionary from the array sees the
       /// repeats. Upper-case entries such as "FFA0" raise the same case question as the
       /// door-sensor list.
       /// </summary>
       public static string[] mSystemTransactionList = new string[]{"ff29","ff2a","ff3c","FFA0","FFA1","FFA2","FFA4"
                                                                 ,"ffa6","ffa7","5700","ff36","ff47","ff48"
                                                                 ,"ff40","ff5a","ff4a","ff4e","ff46","ff45","ff41","ff42","ff43","ff44","ff5b","ff5c","ff37","ff4d","ff6f","ff4f","ff53","ff56","ff52","ff54","ff50","ff57","ff5f"
                                                                 ,"ff5b","ff5c","ff51","ff55","ff58","ff59","ff4c","ff7f","ff30","ff2b"
                                                                 };

        /// <summary>
        /// A list of string arrays, so each entry is a row of strings rather than a key-value pair.
        /// It starts empty and is shared statically across all instances.
        /// </summary>
        public static List<string[]> mTransactionCodeNameList = new List<string[]>();
        /// <summary>
        /// Maps a short command name to the fully qualified name of the matching DoNetDrive command
        /// class. The values repeat the Command_ constants declared below. The collection
        /// initializer calls Add for each pair, so a repeated key would throw ArgumentException
        /// when the type is first initialized, and the form class would then fail to load at all.
        /// </summary>
        private static Dictionary<string, string> mCommandClasss = new Dictionary<string, string>()
        {
            { "ReadSN","DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.ReadSN"},
            { "WriteSN","DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.WriteSN"},
            { "WriteSN_Broadcast","DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.WriteSN_Broadcast"},
            { "ReadConnectPassword","DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword.ReadConnectPassword"},
            { "WriteConnectPassword","DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword.WriteConnectPassword" },
            { "ResetConnectPassword","DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword.ResetConnectPassword"}
       };
       /// <summary>
       /// Static, so one allocator reference is shared by every instance of the form; it is null
       /// until assigned.
       /// </summary>
       public static DoNetDrive.Core.ConnectorAllocator mAllocator;

       /// <summary>
       /// Observer handler object from DoNetDrive's connector namespace; it is per instance and
       /// null until assigned.
       /// </summary>
       private DoNetDrive.Core.Connector.ConnectorObserverHandler mObserver;
       /// <summary>
       /// Set in DashBoardZK_FormClosing on every close attempt, including one that is cancelled
       /// because child forms are open. It therefore records that a close was requested, not that
       /// the window actually closed.
       /// </summary>
       private bool _IsClosed;

       /// <summary>
       /// Static set of open child forms that the closing handler consults; while it holds any
       /// entry, the dashboard cannot be closed. Being a HashSet, adding the same form twice keeps
       /// one entry, and a form must be removed for closing to be allowed again.
       /// </summary>
       private static HashSet<Form> NodeForms = new HashSet<Form>();
       #region Door Command define
       /// <summary>
       /// Public static counters shared by all instances; each starts at 0.
       /// </summary>
       public static int count = 0;
       public static int count1 = 0;
       public static int maincount;

        #region SN

        //4.19	设备序列号/Device Serial Number

        //1)	读取设备序列号/Read Device Serial Number
        private const string Command_ReadSN = "DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.ReadSN";

        //2)	写入设备序列号/Write Device Serial Number
        private const string Command_WriteSN = "DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.WriteSN";

        //3)	写入设备序列号(广播模式)/Write Device Serial Number(BroadCast Model)
        private const string Command_WriteSN_Broadcast = "DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.WriteSN_Broadcast";
        #endregion

        #region Connect Password
        //4.20	通讯密码/Communicate Password
        //1)	读取通讯密码/Read Connect Password
        private const string Command_ReadConnectPassword = "DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword.ReadConnectPassword";

        //2)	写入通讯密码/Write Connect Password
        private const string Command_WriteConnectPassword = "DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword.WriteConnectPassword";

        //3)	重置通讯密码为0000/Reset Connect Password 0000
        private const string Command_ResetConnectPassword = "DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword.ResetConnectPassword";
        #endregion
        #endregion

        /// <summary>
        /// Per-instance text field, null until assigned.
        /// </summary>
        private string mCommandProcessLog;
        /// <summary>
        /// ConcurrentQueue allows enqueue and dequeue from several threads without extra locking.
        /// That matters if I/O messages arrive off the UI thread and are drained onto it; it is
        /// null until a queue is created.
        /// </summary>
        private ConcurrentQueue<IOMessage> mIOMessageList;

        #region Controls
        /// <summary>
        /// Control fields stay null until they are created and assigned. The handlers below
        /// dereference some of them directly, for example txtPassword and tabControl1, and would
        /// throw NullReferenceException if called first.
        /// </summary>
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.PictureBox pictureBox66;
        private System.Windows.Forms.Label lbluploaduserrights;
        private System.Windows.Forms.PictureBox pictureBox69;
        private System.Windows.Forms.PictureBox pictureBox67;
        private System.Windows.Forms.PictureBox pictureBox68;
        private System.Windows.Forms.Label lblmonthlyaccessreport;
        private System.Windows.Forms.PictureBox pictureBox70;
        private System.Windows.Forms.PictureBox pictureBox71;
        private System.Windows.Forms.Label lbldailyaccess;
        private System.Windows.Forms.PictureBox pictureBox62;
        private System.Windows.Forms.PictureBox pictureBox65;
        private System.Windows.Forms.Label lblaccesscontrol;
        private System.Windows.Forms.PictureBox pictureBox60;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.Label lblsalaryreport;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.Label lblpaysetup;
        private System.Windows.Forms.Label lblsalaryProcess;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox101;
        private System.Windows.Forms.PictureBox pictureBox63;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbldailyreport;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.Label lblDailyAccessReport;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.Label lblmasters;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label lblreports;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox generateShiftOver;
        private System.Windows.Forms.PictureBox ManualPunchOver;
        private System.Windows.Forms.PictureBox ProcessAttendanceOver;
        private System.Windows.Forms.Label lblprocessAttendance;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.Label lblgeneratesshift;
        private System.Windows.Forms.Label lblmanuapunch;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBox52;
        private System.Windows.Forms.PictureBox pictureBox53;
        private System.Windows.Forms.Label lblactivityy;
        private System.Windows.Forms.PictureBox HardwareManagementover;
        private System.Windows.Forms.PictureBox datamanagementOver;
        private System.Windows.Forms.PictureBox UserRightsoVer;
        private System.Windows.Forms.PictureBox usbconverterover;
        private System.Windows.Forms.PictureBox timezoneOver;
        private System.Windows.Forms.PictureBox datatransferover;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblusbconverter;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.Label lbltimezone;
        private System.Windows.Forms.Label lbluserrights;
        private System.Windows.Forms.Label lbldatatransfer;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.Label lblDeviceManagement;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox58;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBox59;
        private System.Windows.Forms.PictureBox pictureBoxTimepolicyOver;
        private System.Windows.Forms.PictureBox pictureBoxHolidayOver;
        private System.Windows.Forms.PictureBox pictureBoxShiftOver;
        private System.Windows.Forms.Label lbltimepolicy;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label lblshift;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label lblholiday;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox54;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxbranchOver;
        private System.Windows.Forms.PictureBox pictureBoxCompanyOver;
        private System.Windows.Forms.PictureBox pictureBoxdesignationOver;
        private System.Windows.Forms.PictureBox pictureBoxDepartmentOver;
        private System.Windows.Forms.PictureBox pictureBox55;
        private System.Windows.Forms.PictureBox pictureBoxEmployeeOver;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox WeeklyReport_PictureBox;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblemployee;
        private System.Windows.Forms.Label lbldesignation;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblcompany;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lbldepartment;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBoxuser;
        private System.Windows.Forms.PictureBox pictureBoxdatabaseover;
        private System.Windows.Forms.PictureBox pictureBoxselectdatabase;
        private System.Windows.Forms.PictureBox pictureBoxsmsconfig;
        private System.Windows.Forms.Label lblchosedb;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.Label bldatatbase;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.Label lbluser;
        private System.Windows.Forms.Label lblsmsconfig;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// ActiveX host control field; like the other controls it is null until created.
        /// </summary>
        private AxRealSvrOcxTcpLib.AxRealSvrOcxTcp axRealSvrOcxTcp1;
        private System.Windows.Forms.PictureBox pictureBox64;
        private System.Windows.Forms.PictureBox pictureBox73;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox ComBox_DeviceList;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.CheckBox chkByBlock;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnGetPerson;
        private System.Windows.Forms.ComboBox cmbDownloadSerialNumber;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtDownloadUserCode;
        private System.Windows.Forms.ComboBox cmbDownloadType;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// button8_Click reads this box and trims its text before sending a read-password command.
        /// </summary>
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.TextBox txtmachineip;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtUDPPort;
        private System.Windows.Forms.ComboBox cbomanhineNo;
        private System.Windows.Forms.Button butReadSN;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button But_SearchDevice;
        private System.Windows.Forms.Button butWatch;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.PictureBox pictureBox72;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button butUDPBind;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cmdConnType;
        private System.Windows.Forms.GroupBox gbUDP;
        private System.Windows.Forms.GroupBox gbSerialPort;
        private System.Windows.Forms.Button butReloadSerialPort;
        private System.Windows.Forms.ComboBox cmbSerialPort;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtUDPLocalPort;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtUDPAddr;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cmbLocalIP;
        private System.Windows.Forms.Label lblLocalAddress;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtProcess;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton butSystem;
        private System.Windows.Forms.ToolStripButton butTime;
        private System.Windows.Forms.ToolStripButton butDoor;
        private System.Windows.Forms.ToolStripButton butCard;
        private System.Windows.Forms.ToolStripButton butAdditionalData;
        private System.Windows.Forms.ToolStripButton butRecord;
        private System.Windows.Forms.TabControl tbEvent;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button butClearCommand;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.DataGridView dgvIO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.CheckBox chkShowIO;
        private System.Windows.Forms.Button butClear;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox56;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblMachineno;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBox57;
        private System.Windows.Forms.Label lblenrollid;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblemployeeName;
        private System.Windows.Forms.Label lblemployeeCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblintime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox pictureBox74;
        private System.Windows.Forms.PictureBox pictureBox75;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PictureBox pictureBox76;
        private System.Windows.Forms.PictureBox pictureBox77;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.PictureBox pictureBox78;
        private System.Windows.Forms.Label label21;
        #endregion

        #region FKAttend Driver
        /// <summary>
        /// Every FKAttend entry point uses CharSet.Ansi, so .NET strings are converted to the
        /// system ANSI code page on the way in. Characters outside that code page do not
        /// round-trip. This overload takes a COM port number, baud rate and timeout and returns an
        /// int.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_ConnectComm", CharSet = CharSet.Ansi)]
        public static extern int FK_ConnectComm(int anMachineNo, int anComPort, int anBaudRate, string astrTelNumber, int anWaitDialTime, int anLicense, int anComTimeOut);

        /// <summary>
        /// Network variant of the connect call: the address goes in as a string, while the port,
        /// timeout, protocol type and password are passed as plain ints.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_ConnectNet", CharSet = CharSet.Ansi)]
        public static extern int FK_ConnectNet(int anMachineNo, string astrIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense);

        /// <summary>
        /// USB variant: only the machine number and license value are passed, with no address or
        /// port.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_ConnectUSB", CharSet = CharSet.Ansi)]
        public static extern int FK_ConnectUSB(int anMachineNo, int anLicense);

        /// <summary>
        /// Returns nothing, so a failed disconnect cannot be detected through this call's result.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_DisConnect", CharSet = CharSet.Ansi)]
        public static extern void FK_DisConnect(int anHandleIndex);

        /// <summary>
        /// Takes the same handle index as the other calls, so an error code can be read per handle
        /// after a call returns a failing int.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetLastError", CharSet = CharSet.Ansi)]
        public static extern int FK_GetLastError(int anHandleIndex);

        /// <summary>
        /// The enable flag is a byte rather than an int, so callers pass a value that fits in 0 to
        /// 255.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_EnableDevice", CharSet = CharSet.Ansi)]
        public static extern int FK_EnableDevice(int anHandleIndex, byte anEnableFlag);

        /// <summary>
        /// Returns void like FK_DisConnect, so its outcome is not reported to the caller.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_PowerOnAllDevice", CharSet = CharSet.Ansi)]
        public static extern void FK_PowerOnAllDevice(int anHandleIndex);

        [DllImport("FKAttend.dll", EntryPoint = "FK_PowerOffDevice", CharSet = CharSet.Ansi)]
        public static extern int FK_PowerOffDevice(int anHandleIndex);

        /// <summary>
        /// The requested value comes back through the ref int, while the int return value is the
        /// call's own result. The status index chooses which value is read.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetDeviceStatus", CharSet = CharSet.Ansi)]
        public static extern int FK_GetDeviceStatus(int anHandleIndex, int anStatusIndex, ref int apnValue);

        /// <summary>
        /// The device time is written into the caller's DateTime through the ref parameter; the
        /// return value is separate from the time itself.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetDeviceTime", CharSet = CharSet.Ansi)]
        public static extern int FK_GetDeviceTime(int anHandleIndex, ref DateTime apnDateTime);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetDeviceTime", CharSet = CharSet.Ansi)]
        public static extern int FK_SetDeviceTime(int anHandleIndex, DateTime anDateTime);

        /// <summary>
        /// Get and Set pair for indexed device info: the index chooses the setting, the getter
        /// fills a ref int and the setter passes the new int by value.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetDeviceInfo", CharSet = CharSet.Ansi)]
        public static extern int FK_GetDeviceInfo(int anHandleIndex, int anInfoIndex, ref int apnValue);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetDeviceInfo", CharSet = CharSet.Ansi)]
        public static extern int FK_SetDeviceInfo(int anHandleIndex, int anInfoIndex, int anValue);

        /// <summary>
        /// The product string comes back through a ref string marshalled as an ANSI char pointer
        /// (LPStr), and the index chooses which product value is read.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetProductData", CharSet = CharSet.Ansi)]
        public static extern int FK_GetProductData(int anHandleIndex, int anDataIndex, [MarshalAs(UnmanagedType.LPStr)] ref string apstrValue);

        /// <summary>
        /// Takes only a handle and a read mark and returns no records itself. The records are then
        /// fetched one at a time by FK_GetSuperLogData, whose ref parameters are single scalar
        /// values.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_LoadSuperLogData", CharSet = CharSet.Ansi)]
        public static extern int FK_LoadSuperLogData(int anHandleIndex, int anReadMark);

        [DllImport("FKAttend.dll", EntryPoint = "FK_USBLoadSuperLogDataFromFile", CharSet = CharSet.Ansi)]
        public static extern int FK_USBLoadSuperLogDataFromFile(int anHandleIndex, string astrFilePath);

        /// <summary>
        /// Each call fills one super-log record into the ref parameters: two enroll numbers, a
        /// privilege, a backup number and a timestamp.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetSuperLogData", CharSet = CharSet.Ansi)]
        public static extern int FK_GetSuperLogData(int anHandleIndex, ref int apnSEnrollNumber, ref int apnGEnrollNumber, ref int apnMachinePrivilege, ref int apnBackupNumber, ref DateTime apnDateTime);

        [DllImport("FKAttend.dll", EntryPoint = "FK_EmptySuperLogData", CharSet = CharSet.Ansi)]
        public static extern int FK_EmptySuperLogData(int anHandleIndex);

        /// <summary>
        /// General-log counterpart of FK_LoadSuperLogData; the record read afterward comes through
        /// FK_GetGeneralLogData or the temperature variant.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_LoadGeneralLogData", CharSet = CharSet.Ansi)]
        public static extern int FK_LoadGeneralLogData(int anHandleIndex, int anReadMark);

        [DllImport("FKAttend.dll", EntryPoint = "FK_USBLoadGeneralLogDataFromFile", CharSet = CharSet.Ansi)]
        public static extern int FK_USBLoadGeneralLogDataFromFile(int anHandleIndex, string astrFilePath);

        /// <summary>
        /// Each call fills one general-log record into its ref parameters: enroll number, verify
        /// mode, in/out mode and timestamp.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetGeneralLogData", CharSet = CharSet.Ansi)]
        public static extern int FK_GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime);

        /// <summary>
        /// Same record shape as FK_GetGeneralLogData plus one extra ref int for temperature, so a
        /// caller choosing between the two gets the temperature only from this one.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetTemperatureLogData", CharSet = CharSet.Ansi)]
        public static extern int FK_GetTemperatureLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime, ref int apnTemperature);

        [DllImport("FKAttend.dll", EntryPoint = "FK_EmptyGeneralLogData", CharSet = CharSet.Ansi)]
        public static extern int FK_EmptyGeneralLogData(int anHandleIndex);

        /// <summary>
        /// Enable, privilege and delete calls all address a user by enroll number plus backup
        /// number, so one enroll number can have several backup entries handled separately.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_EnableUser", CharSet = CharSet.Ansi)]
        public static extern int FK_EnableUser(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anEnableFlag);

        [DllImport("FKAttend.dll", EntryPoint = "FK_ModifyPrivilege", CharSet = CharSet.Ansi)]
        public static extern int FK_ModifyPrivilege(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege);

        [DllImport("FKAttend.dll", EntryPoint = "FK_BenumbAllManager", CharSet = CharSet.Ansi)]
        public static extern int FK_BenumbAllManager(int anHandleIndex);

        /// <summary>
        /// Takes only the handle; the user IDs are then read one entry per call through
        /// FK_GetAllUserID's scalar ref parameters.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_ReadAllUserID", CharSet = CharSet.Ansi)]
        public static extern int FK_ReadAllUserID(int anHandleIndex);

        [DllImport("FKAttend.dll", EntryPoint = "FK_GetAllUserID", CharSet = CharSet.Ansi)]
        public static extern int FK_GetAllUserID(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnable);

        /// <summary>
        /// The enroll data goes into a caller-supplied byte array. Because byte is blittable, the
        /// marshaller pins the array and native writes land in it directly, but no length is
        /// passed, so the caller must allocate it large enough beforehand.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetEncrptEnrolledData", CharSet = CharSet.Ansi)]
        public static extern int FK_GetEncrptEnrolledData(int anHandleIndex, int apnBackupNumber, byte[] apnEnrollData, int anPassword, int anEncriptFlag);

        /// <summary>
        /// Like the encrypted variant, the enroll data is written into a caller-allocated byte
        /// array with no length argument. Privilege and password come back through ref ints.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetEnrollData", CharSet = CharSet.Ansi)]
        public static extern int FK_GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassword);

        /// <summary>
        /// Sends one user's enroll data from the byte array together with its privilege and
        /// password.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_PutEnrollData", CharSet = CharSet.Ansi)]
        public static extern int FK_PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassword);

        /// <summary>
        /// Takes only the handle and no data, so whatever it saves must already be held under that
        /// handle by earlier calls.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_SaveEnrollData", CharSet = CharSet.Ansi)]
        public static extern int FK_SaveEnrollData(int anHandleIndex);

        [DllImport("FKAttend.dll", EntryPoint = "FK_DeleteEnrollData", CharSet = CharSet.Ansi)]
        public static extern int FK_DeleteEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber);

        [DllImport("FKAttend.dll", EntryPoint = "FK_EmptyEnrollData", CharSet = CharSet.Ansi)]
        public static extern int FK_EmptyEnrollData(int anHandleIndex);

        /// <summary>
        /// Takes only the handle, like the Empty calls above it; no user or record is named.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_ClearKeeperData", CharSet = CharSet.Ansi)]
        public static extern int FK_ClearKeeperData(int anHandleIndex);

        /// <summary>
        /// File-based USB functions take a file path string instead of talking to a device by
        /// address; the path goes through ANSI conversion like every other string here.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_USBReadAllEnrollDataFromFile", CharSet = CharSet.Ansi)]
        public static extern int FK_USBReadAllEnrollDataFromFile(int anHandleIndex, string astrFilePath);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetUSBModel", CharSet = CharSet.Ansi)]
        public static extern int FK_SetUSBModel(int anHandleIndex, int anModel);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetUDiskFileFKModel", CharSet = CharSet.Ansi)]
        public static extern int FK_SetUDiskFileFKModel(int anHandleIndex, string strFKModel);

        [DllImport("FKAttend.dll", EntryPoint = "FK_USBReadAllEnrollDataCount", CharSet = CharSet.Ansi)]
        public static extern int FK_USBReadAllEnrollDataCount(int anHandleIndex, ref int apnValue);

        /// <summary>
        /// Returns one enroll entry per call through its ref parameters, including the name as an
        /// ANSI string. The enroll data goes into a caller-sized byte array with no length
        /// argument.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_USBGetOneEnrollData", CharSet = CharSet.Ansi)]
        public static extern int FK_USBGetOneEnrollData(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassword, ref int apnEnableFlag, [MarshalAs(UnmanagedType.LPStr)] ref string apstrEnrollName);

        [DllImport("FKAttend.dll", EntryPoint = "FK_USBSetOneEnrollData", CharSet = CharSet.Ansi)]
        public static extern int FK_USBSetOneEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassword, int anEnableFlag, string astrEnrollName);

        [DllImport("FKAttend.dll", EntryPoint = "FK_USBWriteAllEnrollDataToFile", CharSet = CharSet.Ansi)]
        public static extern int FK_USBWriteAllEnrollDataToFile(int anHandleIndex, string astrFilePath);

        /// <summary>
        /// The _Color variants mirror the plain USB file functions, and the read and write calls
        /// take an extra anNewsKind int that the plain ones lack.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_USBReadAllEnrollDataFromFile_Color", CharSet = CharSet.Ansi)]
        public static extern int FK_USBReadAllEnrollDataFromFile_Color(int anHandleIndex, string astrFilePath);

        [DllImport("FKAttend.dll", EntryPoint = "FK_USBWriteAllEnrollDataToFile_Color", CharSet = CharSet.Ansi)]
        public static extern int FK_USBWriteAllEnrollDataToFile_Color(int anHandleIndex, string astrFilePath, int anNewsKind);

        [DllImport("FKAttend.dll", EntryPoint = "FK_USBGetOneEnrollData_Color", CharSet = CharSet.Ansi)]
        public static extern int FK_USBGetOneEnrollData_Color(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassWord, ref int apnEnableFlag, [MarshalAs(UnmanagedType.LPStr)] ref string apstrEnrollName, int anNewsKind);

        [DllImport("FKAttend.dll", EntryPoint = "FK_USBSetOneEnrollData_Color", CharSet = CharSet.Ansi)]
        public static extern int FK_USBSetOneEnrollData_Color(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassWord, int anEnableFlag, string astrEnrollName, int anNewsKind);

        /// <summary>
        /// Get and Set pair for a user's name by enroll number; the getter returns the name through
        /// a ref string marshalled as LPStr.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetUserName", CharSet = CharSet.Ansi)]
        public static extern int FK_GetUserName(int anHandleIndex, int anEnrollNumber, [MarshalAs(UnmanagedType.LPStr)] ref string apstrUserName);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetUserName", CharSet = CharSet.Ansi)]
        public static extern int FK_SetUserName(int anHandleIndex, int anEnrollNumber, string astrUserName);

        /// <summary>
        /// News message text is addressed by news id, and FK_GetUserNewsID and FK_SetUserNewsID
        /// link an enroll number to such an id.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetNewsMessage", CharSet = CharSet.Ansi)]
        public static extern int FK_GetNewsMessage(int anHandleIndex, int anNewsId, [MarshalAs(UnmanagedType.LPStr)] ref string apstrNews);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetNewsMessage", CharSet = CharSet.Ansi)]
        public static extern int FK_SetNewsMessage(int anHandleIndex, int anNewsId, string astrNews);

        [DllImport("FKAttend.dll", EntryPoint = "FK_GetUserNewsID", CharSet = CharSet.Ansi)]
        public static extern int FK_GetUserNewsID(int anHandleIndex, int anEnrollNumber, ref int apnNewsId);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetUserNewsID", CharSet = CharSet.Ansi)]
        public static extern int FK_SetUserNewsID(int anHandleIndex, int anEnrollNumber, int anNewsId);

        /// <summary>
        /// The bell count comes back by ref and the bell entries go into a byte array with no size
        /// argument, so the caller's buffer must already hold the largest possible result.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetBellTime", CharSet = CharSet.Ansi)]
        public static extern int FK_GetBellTime(int anHandleIndex, ref int apnBellCount, byte[] apnBellInfo);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetBellTime", CharSet = CharSet.Ansi)]
        public static extern int FK_SetBellTime(int anHandleIndex, int anBellCount, byte[] apnBellInfo);

        /// <summary>
        /// Door status is read into a ref int and written as a plain int value.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetDoorStatus", CharSet = CharSet.Ansi)]
        public static extern int FK_GetDoorStatus(int anHandleIndex, ref int apnStatusVal);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetDoorStatus", CharSet = CharSet.Ansi)]
        public static extern int FK_SetDoorStatus(int anHandleIndex, int anStatusVal);

        /// <summary>
        /// Unlike the bell calls, the pass-time, user-pass-time, group-pass-time and group-match
        /// calls take an explicit buffer size alongside each byte array, so the caller passes the
        /// array's length with it.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetPassTime", CharSet = CharSet.Ansi)]
        public static extern int FK_GetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetPassTime", CharSet = CharSet.Ansi)]
        public static extern int FK_SetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize);

        [DllImport("FKAttend.dll", EntryPoint = "FK_GetUserPassTime", CharSet = CharSet.Ansi)]
        public static extern int FK_GetUserPassTime(int anHandleIndex, int anEnrollNumber, ref int apnGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetUserPassTime", CharSet = CharSet.Ansi)]
        public static extern int FK_SetUserPassTime(int anHandleIndex, int anEnrollNumber, int anGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);

        [DllImport("FKAttend.dll", EntryPoint = "FK_GetGroupPassTime", CharSet = CharSet.Ansi)]
        public static extern int FK_GetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetGroupPassTime", CharSet = CharSet.Ansi)]
        public static extern int FK_SetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);

        [DllImport("FKAttend.dll", EntryPoint = "FK_GetGroupMatch", CharSet = CharSet.Ansi)]
        public static extern int FK_GetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetGroupMatch", CharSet = CharSet.Ansi)]
        public static extern int FK_SetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);

        /// <summary>
        /// Ten separate ref ints carry two sets of state, month, day, hour and minute, one for
        /// adjusted and one for restored; the setter takes the same ten values by value in the same
        /// order.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetAdjustInfo", CharSet = CharSet.Ansi)]
        public static extern int FK_GetAdjustInfo(int nHandleIndex, ref int apnAdjustedState, ref int apnAdjustedMonth, ref int apnAdjustedDay, ref int apnAdjustedHour, ref int apnAdjustedMinute, ref int apnRestoredState, ref int apnRestoredMonth, ref int apnRestoredDay, ref int apnRestoredHour, ref int apnRestoredMinte);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetAdjustInfo", CharSet = CharSet.Ansi)]
        public static extern int FK_SetAdjustInfo(int anHandleIndex, int anAdjustedState, int anAdjustedMonth, int anAdjustedDay, int anAdjustedHour, int anAdjustedMinute, int anRestoredState, int anRestoredMonth, int anRestoredDay, int anRestoredHour, int anRestoredMinte);

        /// <summary>
        /// Access time is read and written per enroll number as a single int.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetAccessTime", CharSet = CharSet.Ansi)]
        public static extern int FK_GetAccessTime(int nHandleIndex, int anEnrollNumber, ref int apnAccessTime);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetAccessTime", CharSet = CharSet.Ansi)]
        public static extern int FK_SetAccessTime(int nHandleIndex, int anEnrollNumber, int anAccessTime);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetFontName", CharSet = CharSet.Ansi)]
        public static extern int FK_SetFontName(int nHandleIndex, string aStrFontName, int anFontType);

        /// <summary>
        /// Real-time info goes both ways through a byte array with no size argument, so the buffer
        /// must be sized by the caller.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetRealTimeInfo", CharSet = CharSet.Ansi)]
        public static extern int FK_GetRealTimeInfo(int anHandleIndex, byte[] apnRealTimeInfo);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetRealTimeInfo", CharSet = CharSet.Ansi)]
        public static extern int FK_SetRealTimeInfo(int anHandleIndex, byte[] apnRealTimeInfo);

        /// <summary>
        /// The server address comes back as an ANSI string through ref, and the port and request
        /// value through ref ints.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetServerNetInfo", CharSet = CharSet.Ansi)]
        public static extern int FK_GetServerNetInfo(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] ref string apstrServerIPAddress, ref int apnServerPort, ref int apnServerRequest);

        [DllImport("FKAttend.dll", EntryPoint = "FK_SetServerNetInfo", CharSet = CharSet.Ansi)]
        public static extern int FK_SetServerNetInfo(int nHandleIndex, string astrServerIPAddress, int anServerPort, int anServerRequest);

        /// <summary>
        /// Takes input enroll data as a string with its length and writes the converted result into
        /// a byte array whose size is given by anBufferSize.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_USBConvertDataFromBSToSDK", CharSet = CharSet.Ansi)]
        public static extern int FK_USBConvertDataFromBSToSDK(int anHandleIndex, int anBackupNumber, string apstrEnrollData, int anstrEnrollSize, byte[] apnEnrollData, int anBufferSize);

        /// <summary>
        /// Photo bytes go into the caller's array and the actual length comes back through
        /// apnPhotoLength, so only that many bytes of the buffer are meaningful afterward.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_GetEnrollPhoto", CharSet = CharSet.Ansi)]
        public static extern int FK_GetEnrollPhoto(int anHandleIndex, int apEnrollNumber, byte[] apPhotoImage, ref int apnPhotoLength);

        /// <summary>
        /// The setter takes the photo length by value, so it must not exceed the array's real
        /// length.
        /// </summary>
        [DllImport("FKAttend.dll", EntryPoint = "FK_SetEnrollPhoto", CharSet = CharSet.Ansi)]
        public static extern int FK_SetEnrollPhoto(int anHandleIndex, int apEnrollNumber, byte[] apPhotoImage, int apnPhotoLength);

        [DllImport("FKAttend.dll", EntryPoint = "FK_DeleteEnrollPhoto", CharSet = CharSet.Ansi)]
        public static extern int FK_DeleteEnrollPhoto(int anHandleIndex, int apEnrollNumber);
        #endregion

        /// <summary>
        /// Cancels the close while NodeForms holds any form and shows a message box explaining why;
        /// otherwise the close proceeds. Because the decision reads a static set, the rule applies
        /// to whichever dashboard instance is being closed.
        /// </summary>
        private void DashBoardZK_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Count <= 0 covers the empty set; a HashSet count is never negative.
            if (DashBoardZK.NodeForms.Count <= 0)//无子窗体
            {
                e.Cancel = false;               
            }
            else//有子窗体
            {
                Interaction.MsgBox("Please close the relevant form/Please shut down all relative forms(s)", MsgBoxStyle.OkOnly, "Exit");
                // Setting Cancel to true keeps the window open, so the user has to close the child
                // forms and try again.
                e.Cancel = true;
            }

            // Runs on both branches, so it is true after a cancelled close as well.
            this._IsClosed = true;
        }

        #region Pre-Set Function

        #endregion

        #region KeyMessage For Command Tool
        /// <summary>
        /// Builds a DateTime from the six parts and sends WriteDatetime through the current
        /// connector, then shows the boolean result and elapsed time. Parts outside valid ranges,
        /// such as Month 13 or Day 31 in April, make the DateTime constructor throw
        /// ArgumentOutOfRangeException before anything is sent.
        /// </summary>
        public void FormSelectItemDownload(int Year, int Month, int Day, int Hour, int Minute, int Second)
        {
           // With no open connector, only the warning is shown and no command is built.
           if(!gbOpenFlag)
            {
                System.Windows.Forms.MessageBox.Show(this, "please open a connector/请先打开通讯口", "Select Date Time");
            }
            else if (gbOpenFlag)
            {
                AbstractCommand mCommand = null;

                // The DateTime is built without a DateTimeKind, so it is Unspecified, and the
                // values go out exactly as given with no time-zone conversion.
                mCommand = new DoNetDrive.Protocol.Door.Door8800.SystemParameter.Time.WriteDatetime(new DateTime(Year, Month, Day, Hour, Minute, Second));
                if (mCommand != null)
                {
                    DateTime dtS = DateTime.Now;

                    // The call returns a bool on the UI thread. The form stays unresponsive until
                    // it returns, and the two DateTime.Now reads around it measure that whole
                    // wait.
                    bool bResult = GetConnector().ObserveReplyMessage(mCommand);

                    DateTime dtE = DateTime.Now;

                    // dtE.Subtract(dtS) is a TimeSpan, so placeholder {1} prints it in the
                    // TimeSpan's default form. A quarter-second round trip shows as
                    // 00:00:00.2500000, not as a plain millisecond count.
                    string sMessage = string.Format("Execute result=/返回结果:{0}, 执行时间:{1} mil-Second(s)", bResult, dtE.Subtract(dtS));

                    System.Windows.Forms.MessageBox.Show(this, sMessage, mCommand.CommandName);

                }
            }
        }
        #endregion

        #region Door Command Function

        #region SN

        #endregion

        #region Connect Password
        /// <summary>
        /// Sends ReadConnectPassword through the current connector and shows the boolean result and
        /// elapsed time, using the same guard and timing pattern as FormSelectItemDownload.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if(!gbOpenFlag)
            {
                System.Windows.Forms.MessageBox.Show(this, "please open a connector/请先打开通讯口", "Get Communicate Password");
            }
            else if (gbOpenFlag)
            {
                // Trimming removes leading and trailing whitespace, so "  1234 " becomes "1234".
                string strPassword = txtPassword.Text.Trim();

                // The command is created with no arguments, so the read does not depend on the
                // text box contents.
                AbstractCommand mCommand = new DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword.ReadConnectPassword();
                if (mCommand != null)
                {
                    DateTime dtS = DateTime.Now;

                    bool bResult = GetConnector().ObserveReplyMessage(mCommand);

                    DateTime dtE = DateTime.Now;

                    string sMessage = string.Format("Execute result=/返回结果:{0}, 执行时间:{1} mil-Second(s)", bResult, dtE.Subtract(dtS));

                    System.Windows.Forms.MessageBox.Show(this, sMessage, mCommand.CommandName);
                }
            }
        }

        /// <summary>
        /// Sends WriteConnectPassword with the value zero, then shows the result and elapsed time
        /// the same way as the other command handlers.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if(!gbOpenFlag)
            {
                System.Windows.Forms.MessageBox.Show(this, "please open a connector/请先打开通讯口", "Reset Communicate Password");
            }
            else if (gbOpenFlag)
            {                
                // uint.Parse("0") yields 0, so this always writes a password value of 0 whatever
                // the password box contains.
                AbstractCommand mCommand = new DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword.WriteConnectPassword(uint.Parse("0"));
                if (mCommand != null)
                {
                    DateTime dtS = DateTime.Now;

                    bool bResult = GetConnector().ObserveReplyMessage(mCommand);

                    DateTime dtE = DateTime.Now;

                    string sMessage = string.Format("Execute result=/返回结果:{0}, 执行时间:{1} mil-Second(s)", bResult, dtE.Subtract(dtS));

                    System.Windows.Forms.MessageBox.Show(this, sMessage, mCommand.CommandName);
                }
            }
        }
        #endregion

        #region Reloader

        #endregion

        #region Search Door
        /// <summary>
        /// Waits 30 times 100 ms, about 3 seconds in total, and then reports that the search has
        /// finished. The waits run on the UI thread, so the window does not repaint or take input
        /// during that time.
        /// </summary>
        private void But_SearchDevice_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 30; i++)
            {
                Thread.Sleep(100);
            }

            // The empty first argument is the message text and the completion notice is passed as
            // the caption, so the box shows a title with an empty body.
            System.Windows.Forms.MessageBox.Show(this, "", "Execute result=/返回结果:搜索结束");
        }
        #endregion

        #endregion

        #region ControlSet Info Transfer

        #region gain GetConnector

        /// <summary>
        /// Looks up the connector stored under the shared static gnCommHandleIndex. Every command
        /// handler here calls it immediately before sending and calls ObserveReplyMessage on the
        /// result without a null check, so the handle must already be registered in the pool.
        /// </summary>
        private DoNetDrive.Core.Connector.IConnector GetConnector()
        {
            return DoNetDrive.Core.Connector.GlobalConnectorPool.Pool.GetConnector(gnCommHandleIndex);
        }

        #endregion
        #endregion
        #region New UI
        /// <summary>
        /// Closing this way still goes through DashBoardZK_FormClosing, so it is refused while
        /// NodeForms is not empty.
        /// </summary>
        private void BackButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Each open handler below creates a new form instance and shows it modelessly with Show.
        /// Repeated clicks therefore open separate windows rather than reusing one, and WinForms
        /// disposes each of them when it is closed.
        /// </summary>
        private void pictureBox36_Click_1(object sender, EventArgs e)
        {
            DepartmentMaster f6 = new DepartmentMaster();
            f6.Show();
        }

        private void lbldepartment_Click_1(object sender, EventArgs e)
        {
            DepartmentMaster f6 = new DepartmentMaster();
            f6.Show();
        }

        private void lblshift_Click(object sender, EventArgs e)
        {
            ShiftMaster shift = new ShiftMaster();
            shift.Show();
        }


        /// <summary>
        /// Opens a new SelectModel window modelessly each time the control is clicked.
        /// </summary>
        private void pictureBox60_Click(object sender, EventArgs e)
        {
            RaltaTor.SelectModel lclassform = new RaltaTor.SelectModel();
            lclassform.Show();
        }

        /// <summary>
        /// Switches tabControl1 to tabPage7 instead of opening a form; it throws if tabControl1 has
        /// not been created.
        /// </summary>
        private void pictureBox44_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPage7;
        }

        /// <summary>
        /// This opens LeaveMaster, the same as pictureBox54_Click.
        /// </summary>
        private void pictureBox54_Click_1(object sender, EventArgs e)
        {
            LeaveMaster lclassform = new LeaveMaster();
            lclassform.Show();
        }

        /// <summary>
        /// Opens a new CompanyMaster modelessly each time it is clicked.
        /// </summary>
        private void lblcompany_Click_1(object sender, EventArgs e)
        {
            CompanyMaster lclassform = new CompanyMaster();
            lclassform.Show();
        }

        /// <summary>
        /// Same action as lbldepartment_Click_1 and pictureBox8_Click_1: a new DepartmentMaster is
        /// shown every time.
        /// </summary>
        private void lbldepartment_Click_2(object sender, EventArgs e)
        {
            DepartmentMaster lclassform = new DepartmentMaster();
            lclassform.Show();
        }

        /// <summary>
        /// Unlike lblemployee_Click, this opens Employee modelessly with Show.
        /// </summary>
        private void lblemployee_Click_1(object sender, EventArgs e)
        {
            Employee lclassform = new Employee();
            lclassform.Show();
        }

        private void pictureBox8_Click_1(object sender, EventArgs e)
        {
            DepartmentMaster lclassform = new DepartmentMaster();
            lclassform.Show();
        }

        private void pictureBoxEmployeeOver_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Like lblcompany_Click_1 and pictureBox3_Click_1, this opens a fresh CompanyMaster per
        /// click.
        /// </summary>
        private void lblcompany_Click_2(object sender, EventArgs e)
        {
            CompanyMaster lclassform = new CompanyMaster();
            lclassform.Show();
        }

        private void pictureBox3_Click_1(object sender, EventArgs e)
        {
            CompanyMaster lclassform = new CompanyMaster();
            lclassform.Show();
        }

        private void pictureBox8_Click_2(object sender, EventArgs e)
        {
            DepartmentMaster lclassform = new DepartmentMaster();
            lclassform.Show();
        }

        private void lblcompany_Click_3(object sender, EventArgs e)
        {
            CompanyMaster lclassform = new CompanyMaster();
            lclassform.Show();
        }

        /// <summary>
        /// Opens a new DesignationMaster modelessly each time it is clicked.
        /// </summary>
        private void pictureBox2_Click_2(object sender, EventArgs e)
        {
            DesignationMaster lclassform = new DesignationMaster();
            lclassform.Show();
        }

        private void panel18_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws a light-gray solid border around whichever panel raised the event. Because it uses
        /// sender rather than a fixed field, one handler can serve several panels, but attaching it
        /// to a non-Panel control makes the cast throw InvalidCastException.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Panel B = (Panel)sender;
            // ClientRectangle gives the area inside the panel's own frame, so the drawn border
            // sits inside any border style the panel already has.
            ControlPaint.DrawBorder(e.Graphics, B.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
        }

        private void panel11_Paint(object sender, PaintEventArgs e)
        {

        }

        #endregion

        #region Control Event
        /// <summary>
        /// Public Action properties that outside code can set; each is null until assigned. Any
        /// code that invokes one must check for null first, for example with PaySettings?.Invoke(),
        /// or it throws NullReferenceException.
        /// </summary>
        public Action PaySettings { get; set; }

        public Action Reports11 { get; set; }

        public Action MonthlyReport { get; set; }

        public Action GPFreport { get; set; }

        public Action BonusReport { get; set; }

        public Action IncrementReport { get; set; }

        public Action IncomeTax { get; set; }

        public Action professionaltax { get; set; }

        public Action LunchDeductionReport { get; set; }

        public Action Loanreport { get; set; }

        public Action ReportParameterControll { get; set; }

        /// <summary>
        /// Like the other callbacks in this group, it holds at most one delegate at a time;
        /// assigning a new one replaces the old one rather than adding to it, unless the caller
        /// combines the delegates first.
        /// </summary>
        public Action GenerateShiftRoasterControl { get; set; }

        public Action ManualPunch { get; set; }

        public Action DailyAttendENtryReports { get; set; }

        #endregion

        private void lblmsg_Click(object sender, EventArgs e)
        {

        }

        #region user Right New

        #endregion
    }
}
