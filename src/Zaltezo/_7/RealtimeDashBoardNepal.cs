/*
 * Declares the dashboard form's control fields, some static state that every instance shares, and
 * a set of P/Invoke entry points into the native FKAttend.dll. The three Connect imports take a
 * machine number and link settings and return an int. FK_DisConnect and every other import take a
 * handle index as their first argument. The static int gnCommHandleIndex has the same type as
 * those handle arguments and is reachable from any code through the class name. Data crosses into
 * native code by value, through ref parameters, or through byte arrays that the caller allocates,
 * so each caller is responsible for initialising ref variables and sizing buffers.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Zaltezo._7;

namespace Zaltezo._7
{
    public partial class RealtimeDashBoardNepal : Form
    {
        /// <summary>
        /// Instance field, so each form object has its own copy. It starts as false and is public,
        /// so any code holding the form can read or set it.
        /// </summary>
        public bool gbOpenFlag;
        /// <summary>
        /// Static, so one value is shared by every instance of this form and by any code that uses
        /// the class name. It is 0 until something assigns it.
        /// </summary>
        public static int gnCommHandleIndex;
        /// <summary>
        /// Static reference shared across all instances. It stays null until some code assigns it,
        /// so every read must allow for null.
        /// </summary>
        public static DashBoardZK gfrmMain;

        /// <summary>
        /// The control fields below are private and have no initializers, so each stays null until
        /// construction code assigns it. Using one before that throws NullReferenceException.
        /// </summary>
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// These are Windows Forms timers, which raise Tick on the UI thread through the message
        /// loop. Tick handlers can therefore set these labels directly, but a slow handler freezes
        /// the form while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Declaration order gives no parent-child link. A tab page only holds the panels, labels
        /// and picture boxes that are added to its Controls collection, whatever order the fields
        /// are declared in.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lbluploaduserrights;
        private System.Windows.Forms.PictureBox pictureBox69;
        private System.Windows.Forms.Label lblmonthlyaccessreport;
        private System.Windows.Forms.PictureBox pictureBox70;
        private System.Windows.Forms.PictureBox pictureBox71;
        private System.Windows.Forms.Label lbldailyaccess;
        private System.Windows.Forms.PictureBox pictureBox65;
        private System.Windows.Forms.Label lblaccesscontrol;
        private System.Windows.Forms.PictureBox pictureBox61;
        private System.Windows.Forms.PictureBox pictureBox60;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.PictureBox pictureBox51;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.Label lblsalaryreport;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.Label lblpaysetup;
        private System.Windows.Forms.Label lblsalaryProcess;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.PictureBox pictureBox50;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbldailyreport;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.Label lblDailyAccessReport;
        private System.Windows.Forms.Label lblmasters;
        private System.Windows.Forms.Label lblreports;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.PictureBox pictureBox49;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox generateShiftOver;
        private System.Windows.Forms.PictureBox ManualPunchOver;
        private System.Windows.Forms.PictureBox ProcessAttendanceOver;
        private System.Windows.Forms.Label lblprocessAttendance;
        private System.Windows.Forms.Label lblgeneratesshift;
        private System.Windows.Forms.Label lblmanuapunch;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.PictureBox pictureBox48;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox HardwareManagementover;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblusbconverter;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.Label lbldatatransfer;
        private System.Windows.Forms.Label lblDeviceManagement;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox58;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureBoxTimepolicyOver;
        private System.Windows.Forms.PictureBox pictureBoxHolidayOver;
        private System.Windows.Forms.PictureBox pictureBoxShiftOver;
        private System.Windows.Forms.Label lbltimepolicy;
        private System.Windows.Forms.Label lblshift;
        private System.Windows.Forms.Label lblholiday;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox54;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxbranchOver;
        private System.Windows.Forms.PictureBox pictureBoxCompanyOver;
        private System.Windows.Forms.PictureBox pictureBoxdesignationOver;
        private System.Windows.Forms.PictureBox pictureBoxDepartmentOver;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblemployee;
        private System.Windows.Forms.Label lbldesignation;
        private System.Windows.Forms.Label lblcompany;
        private System.Windows.Forms.Label lbldepartment;
        /// <summary>
        /// The labels in this group are named for machine number, enroll ID, employee name and
        /// code, and in-time. As Label controls, they show whatever string is assigned to Text and
        /// keep it until it is reassigned.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblMachineno;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureBox56;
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
        private System.Windows.Forms.PictureBox pictureBox57;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBoxuser;
        private System.Windows.Forms.PictureBox pictureBoxdatabaseover;
        private System.Windows.Forms.PictureBox pictureBoxsmsconfig;
        private System.Windows.Forms.Label lblchosedb;
        private System.Windows.Forms.Label bldatatbase;
        private System.Windows.Forms.Label lbluser;
        private System.Windows.Forms.Label lblsmsconfig;
        private System.Windows.Forms.PictureBox pictureBox18;
        /// <summary>
        /// A TabPage field only appears as a tab once it is added to this control's TabPages
        /// collection. A page that is declared but never added stays invisible.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// ActiveX host control from the AxRealSvrOcxTcpLib interop library. Hosts of this kind
        /// need an STA UI thread and the COM control registered on the machine, or creating the
        /// control throws.
        /// </summary>
        private AxRealSvrOcxTcpLib.AxRealSvrOcxTcp axRealSvrOcxTcp1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox72;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.PictureBox pictureBox101;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Each import names only the DLL. The runtime resolves FKAttend.dll through the standard
        /// Windows DLL search on the first call, so a missing DLL shows up then as
        /// DllNotFoundException and a missing export as EntryPointNotFoundException. No CharSet,
        /// CallingConvention or SetLastError is given, so strings marshal as ANSI, the Winapi
        /// convention applies, and Marshal.GetLastWin32Error carries nothing from these calls.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_ConnectComm(int anMachineNo, int anComPort, int anBaudRate, String astrTelNumber, int anWaitDialTime, int anLicense, int anComTimeOut);
        /// <summary>
        /// The IP address is passed as an ANSI string. Port, timeout, protocol type, password and
        /// license are plain ints passed by value, and nothing on the managed side checks their
        /// range.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_ConnectNet(int anMachineNo, string astrIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense);
        /// <summary>
        /// Takes only a machine number and a license. Like the other two Connect imports, it
        /// returns an int and takes no handle index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_ConnectUSB(int anMachineNo, int anLicense);
        /// <summary>
        /// Returns void, so the caller cannot learn from a return value whether the disconnect
        /// succeeded.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static void FK_DisConnect(int anHandleIndex);
        /// <summary>
        /// Native failures never become managed exceptions through these imports. Callers learn of
        /// errors only from return values and from the int this function gives back for a handle
        /// index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetLastError(int anHandleIndex);
        /// <summary>
        /// The enable flag here is a byte, while FK_EnableUser takes an int flag. An int value must
        /// be cast to byte, so only 0 to 255 can be passed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_EnableDevice(int anHandleIndex, byte anEnableFlag);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static void FK_PowerOnAllDevice(int anHandleIndex);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_PowerOffDevice(int anHandleIndex);
        /// <summary>
        /// A ref int marshals as a pointer to the caller's variable, so native code writes the
        /// result straight into it. C# requires that variable to be assigned before the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetDeviceStatus(int anHandleIndex, int anStatusIndex, ref int apnValue);
        /// <summary>
        /// By default a DateTime marshals as an OLE Automation DATE, a double counting whole days
        /// with the time of day as its fraction. For example, a fraction of 0.5 means noon. With
        /// ref, the value is converted on the way in and again on the way out.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetDeviceTime(int anHandleIndex, ref DateTime apnDateTime);
        /// <summary>
        /// The same DATE conversion applies here by value. DateTimeKind is not carried across, so
        /// the native side gets the clock reading exactly as held, with no note of whether it is
        /// local or UTC.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetDeviceTime(int anHandleIndex, DateTime anDateTime);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetDeviceInfo(int anHandleIndex, int anInfoIndex, ref int apnValue);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetDeviceInfo(int anHandleIndex, int anInfoIndex, int anValue);
        /// <summary>
        /// A ref string is marshalled both ways: the caller's value goes in as ANSI text, and
        /// whatever the native side returns is copied back into a new managed string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetProductData(int anHandleIndex, int anDataIndex, ref String apstrValue);
        /// <summary>
        /// This call returns only an int and no records. Super-log fields come back only through
        /// the ref parameters of FK_GetSuperLogData.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_LoadSuperLogData(int anHandleIndex, int anReadMark);
        /// <summary>
        /// Takes a file path instead of a read mark. The path is converted to the ANSI code page,
        /// so characters outside that code page are replaced during marshalling before the DLL sees
        /// them.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBLoadSuperLogDataFromFile(int anHandleIndex, string astrFilePath);
        /// <summary>
        /// Returns five values through ref: two enroll numbers, the machine privilege, the backup
        /// number, and a DateTime that goes through the DATE conversion described above. All five
        /// variables must be assigned before the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetSuperLogData(int anHandleIndex, ref int apnSEnrollNumber, ref int apnGEnrollNumber, ref int apnMachinePrivilege, ref int apnBackupNumber, ref DateTime apnDateTime);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_EmptySuperLogData(int anHandleIndex);
        /// <summary>
        /// General-log counterpart of the super-log loader, with the same handle and read mark
        /// arguments.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_LoadGeneralLogData(int anHandleIndex, int anReadMark);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBLoadGeneralLogDataFromFile(int anHandleIndex, string astrFilePath);
        /// <summary>
        /// Returns four values through ref: enroll number, verify mode, in/out mode, and a
        /// DateTime. The verify and in/out codes come back as raw ints with no mapping on the
        /// managed side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime);
        /// <summary>
        /// The Empty and Clear imports take only the handle index. The Delete import, by contrast,
        /// also names an enroll number and a backup number.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_EmptyGeneralLogData(int anHandleIndex);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_EnableUser(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anEnableFlag);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_ModifyPrivilege(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_BenumbAllManager(int anHandleIndex);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_ReadAllUserID(int anHandleIndex);
        /// <summary>
        /// Returns enroll number, backup number, privilege and enable state through four ref ints,
        /// so each call yields one set of these values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetAllUserID(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnable);
        /// <summary>
        /// A byte array is blittable, so the marshaller pins it and passes a pointer to its first
        /// element. Native writes land directly in the caller's array. No length is passed here, so
        /// the caller must allocate enough room; a null array is passed as a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetEncrptEnrolledData(int anHandleIndex, int apnBackupNumber, Byte[] apnEnrollData, int anPassword, int anEncriptFlag);
        /// <summary>
        /// Privilege and password come back through ref ints, while enrollment data is written into
        /// the caller's pinned byte array.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege, Byte[] apnEnrollData, ref int apnPassword);
        /// <summary>
        /// Passes every value by value except the byte array, which is pinned and read in place by
        /// native code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, Byte[] apnEnrollData, int anPassword);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SaveEnrollData(int anHandleIndex);
        /// <summary>
        /// Removal is keyed by both enroll number and backup number, so one call affects only that
        /// pair.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_DeleteEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_EmptyEnrollData(int anHandleIndex);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_ClearKeeperData(int anHandleIndex);
        /// <summary>
        /// Loads from a file path. FK_USBReadAllEnrollDataCount then reports a count through a ref
        /// int, and FK_USBGetOneEnrollData returns one entry's fields per call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBReadAllEnrollDataFromFile(int anHandleIndex, string astrFilePath);
        /// <summary>
        /// The USB model is set as an int here, while FK_SetUDiskFileFKModel takes the model as an
        /// ANSI string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetUSBModel(int anHandleIndex, int anModel);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetUDiskFileFKModel(int anHandleIndex, string strFKModel);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBReadAllEnrollDataCount(int anHandleIndex, ref int apnValue);
        /// <summary>
        /// Eight parameters. Everything except the handle comes back through ref values or the
        /// caller's byte array, including the enroll name as a ref string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBGetOneEnrollData(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, Byte[] apnEnrollData, ref int apnPassword, ref int apnEnableFlag, ref String apstrEnrollName);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBSetOneEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, Byte[] apnEnrollData, int anPassword, int anEnableFlag, String astrEnrollName);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBWriteAllEnrollDataToFile(int anHandleIndex, string astrFilePath);
        /// <summary>
        /// The _Color variants match the plain USB enroll functions except for an extra trailing
        /// int, anNewsKind, which the Write, Get and Set variants pass by value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBReadAllEnrollDataFromFile_Color(int anHandleIndex, string astrFilePath);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBWriteAllEnrollDataToFile_Color(int anHandleIndex, string astrFilePath, int anNewsKind);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBGetOneEnrollData_Color(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, Byte[] apnEnrollData, ref int apnPassWord, ref int apnEnableFlag, ref String apstrEnrollName, int anNewsKind);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBSetOneEnrollData_Color(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, Byte[] apnEnrollData, int anPassWord, int anEnableFlag, String astrEnrollName, int anNewsKind);
        /// <summary>
        /// The name comes back through a ref string. FK_SetUserName sends it one way as an ANSI
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetUserName(int anHandleIndex, int anEnrollNumber, ref String apstrUserName);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetUserName(int anHandleIndex, int anEnrollNumber, string astrUserName);
        /// <summary>
        /// News messages are keyed by an int id. FK_GetUserNewsID and FK_SetUserNewsID link an
        /// enroll number to such an id.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetNewsMessage(int anHandleIndex, int anNewsId, ref string apstrNews);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetNewsMessage(int anHandleIndex, int anNewsId, string astrNews);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetUserNewsID(int anHandleIndex, int anEnrollNumber, ref int apnNewsId);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetUserNewsID(int anHandleIndex, int anEnrollNumber, int anNewsId);
        /// <summary>
        /// The bell count comes back by ref, while bell data is written into the caller's array. No
        /// buffer size is passed, so the array must already be large enough.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetBellTime(int anHandleIndex, ref int apnBellCount, Byte[] apnBellInfo);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetBellTime(int anHandleIndex, int anBellCount, Byte[] apnBellInfo);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetDoorStatus(int anHandleIndex, ref int apnStatusVal);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetDoorStatus(int anHandleIndex, int anStatusVal);
        /// <summary>
        /// The pass-time imports pass an explicit size alongside the array. The marshaller does not
        /// compare that size with the array's Length, so callers must keep the two equal.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetPassTime(int anHandleIndex, int anPassTimeID, Byte[] apnPassTime, int anPassTimeSize);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetPassTime(int anHandleIndex, int anPassTimeID, Byte[] apnPassTime, int anPassTimeSize);
        /// <summary>
        /// The group id comes back by ref. The per-user data goes into the caller's array, bounded
        /// by the size argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetUserPassTime(int anHandleIndex, int anEnrollNumber, ref int apnGroupID, Byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetUserPassTime(int anHandleIndex, int anEnrollNumber, int anGroupID, Byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetGroupPassTime(int anHandleIndex, int anGroupID, Byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetGroupPassTime(int anHandleIndex, int anGroupID, Byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);
        /// <summary>
        /// Takes no id, only the buffer and its size. The first parameter is spelled nHandleIndex
        /// but fills the same handle-index role as in the other imports.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetGroupMatch(int nHandleIndex, Byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetGroupMatch(int nHandleIndex, Byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);
        /// <summary>
        /// Ten ref ints cover the adjusted and the restored month, day, hour and minute plus a
        /// state for each. These are plain ints, so no DATE conversion happens here, unlike the log
        /// readers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetAdjustInfo(int nHandleIndex, ref int apnAdjustedState, ref int apnAdjustedMonth, ref int apnAdjustedDay, ref int apnAdjustedHour, ref int apnAdjustedMinute, ref int apnRestoredState, ref int apnRestoredMonth, ref int apnRestoredDay, ref int apnRestoredHour, ref int apnRestoredMinte);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetAdjustInfo(int anHandleIndex, int anAdjustedState, int anAdjustedMonth, int anAdjustedDay, int anAdjustedHour, int anAdjustedMinute, int anRestoredState, int anRestoredMonth, int anRestoredDay, int anRestoredHour, int anRestoredMinte);
        /// <summary>
        /// The access time is read per enroll number into a ref int, and FK_SetAccessTime writes it
        /// back by value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetAccessTime(int nHandleIndex, int anEnrollNumber, ref int apnAccessTime);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetAccessTime(int nHandleIndex, int anEnrollNumber, int anAccessTime);
        /// <summary>
        /// The font name is sent as an ANSI string together with an int font type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetFontName(int nHandleIndex, string aStrFontName, int anFontType);
        /// <summary>
        /// Reads into and writes from the caller's byte array with no size argument, so the array
        /// must already be big enough.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetRealTimeInfo(int anHandleIndex, Byte[] apnRealTimeInfo);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetRealTimeInfo(int anHandleIndex, Byte[] apnRealTimeInfo);
        /// <summary>
        /// The server IP, port and request flag come back through refs. FK_SetServerNetInfo passes
        /// the same three by value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetServerNetInfo(int anHandleIndex, ref string apstrServerIPAddress, ref int apnServerPort, ref int apnServerRequest);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetServerNetInfo(int nHandleIndex, string astrServerIPAddress, int anServerPort, int anServerRequest);
        /// <summary>
        /// The input string is sent together with its stated size. Output is written into the
        /// caller's array, limited by anBufferSize.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_USBConvertDataFromBSToSDK(int anHandleIndex, int anBackupNumber, string apstrEnrollData, int anstrEnrollSize, Byte[] apnEnrollData, int anBufferSize);
        /// <summary>
        /// The photo length comes back by ref alongside the caller's buffer. FK_SetEnrollPhoto
        /// passes the length by value to say how many bytes of the array to read.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_GetEnrollPhoto(int anHandleIndex, int apEnrollNumber, Byte[] apPhotoImage, ref int apnPhotoLength);
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_SetEnrollPhoto(int anHandleIndex, int apEnrollNumber, Byte[] apPhotoImage, int apnPhotoLength);
        /// <summary>
        /// Needs only the enroll number; no buffer or length is involved.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll")]
        public extern static int FK_DeleteEnrollPhoto(int anHandleIndex, int apEnrollNumber);

    }
}
