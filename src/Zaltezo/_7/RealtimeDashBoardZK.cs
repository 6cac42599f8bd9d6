/*
 * Declares the fields of a Windows Forms window and a set of platform-invoke entry points into the
 * native FKAttend.dll library. The control fields hold tab pages, panels, labels, picture boxes,
 * two timers, a tab control and axRealSvrOcxTcp1. Three imports (comm, network and USB connect)
 * take a machine number and no handle. Every other import takes an int handle index as its first
 * argument. Results come back as an int return value, through ref arguments, or in
 * caller-allocated byte arrays. The only exceptions are FK_DisConnect and FK_PowerOnAllDevice,
 * which return void.
 */
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class RealtimeDashBoardZK : Form
    {
        /// <summary>
        /// Public instance flag that starts false. Each form instance has its own copy, unlike the
        /// two static fields below, so code reading it must hold a reference to the right form.
        /// </summary>
        public bool gbOpenFlag;
        /// <summary>
        /// Static, so one value is shared by every instance of this form and by any class that
        /// reads it. Its int type matches the handle index that every FK_ import except the three
        /// connect calls takes first. It holds zero until something assigns it.
        /// </summary>
        public static int gnCommHandleIndex;
        /// <summary>
        /// Static reference to a DashBoardZK form, shared across all instances of this class. It is
        /// null until assigned, so dereferencing it earlier throws NullReferenceException.
        /// </summary>
        public static DashBoardZK gfrmMain;
        /// <summary>
        /// The control fields from here down are private, so other classes can reach this window's
        /// UI only through its public members.
        /// </summary>
        private Label label4;
        private PictureBox pictureBox20;
        private PictureBox pictureBox27;
        private PictureBox pictureBox26;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Timer resolves to System.Windows.Forms.Timer, because System and System.Windows.Forms
        /// are the only imported namespaces. Its Tick handler runs on the UI thread, so it may
        /// touch these controls directly, but the window stops responding while a handler runs.
        /// </summary>
        private Timer timer2;
        private Timer timer1;
        private TabPage tabPage8;
        private Panel panel9;
        private Label lbluploaduserrights;
        private PictureBox pictureBox69;
        private Label lblmonthlyaccessreport;
        private PictureBox pictureBox70;
        private PictureBox pictureBox71;
        private Label lbldailyaccess;
        private PictureBox pictureBox65;
        private Label lblaccesscontrol;
        private PictureBox pictureBox61;
        private PictureBox pictureBox60;
        private TabPage tabPage7;
        private PictureBox pictureBox51;
        private PictureBox pictureBox44;
        private Panel panel8;
        private PictureBox pictureBox34;
        private PictureBox pictureBox35;
        private Label lblsalaryreport;
        private PictureBox pictureBox23;
        private Label lblpaysetup;
        private Label lblsalaryProcess;
        private TabPage tabPage6;
        private PictureBox pictureBox50;
        private PictureBox pictureBox43;
        private Panel panel3;
        private Label label16;
        private Label lbldailyreport;
        private PictureBox pictureBox36;
        private PictureBox pictureBox29;
        private PictureBox pictureBox31;
        private PictureBox pictureBox32;
        private Label lblDailyAccessReport;
        private Label lblmasters;
        private Label lblreports;
        private TabPage tabPage1;
        private PictureBox pictureBox49;
        private PictureBox pictureBox42;
        private Panel panel7;
        private PictureBox generateShiftOver;
        private PictureBox ManualPunchOver;
        private PictureBox ProcessAttendanceOver;
        private Label lblprocessAttendance;
        private Label lblgeneratesshift;
        private Label lblmanuapunch;
        private TabPage tabPage5;
        private PictureBox pictureBox48;
        private PictureBox pictureBox41;
        private Panel panel5;
        private PictureBox HardwareManagementover;
        private Label label2;
        private Label lblusbconverter;
        private PictureBox pictureBox4;
        private PictureBox pictureBox22;
        private Label lbldatatransfer;
        private Label lblDeviceManagement;
        private PictureBox pictureBox21;
        private TabPage tabPage3;
        private PictureBox pictureBox47;
        private PictureBox pictureBox40;
        private Panel panel2;
        private PictureBox pictureBox58;
        private Label label15;
        private PictureBox pictureBoxTimepolicyOver;
        private PictureBox pictureBoxHolidayOver;
        private PictureBox pictureBoxShiftOver;
        private Label lbltimepolicy;
        private Label lblshift;
        private Label lblholiday;
        private TabPage tabPage2;
        private PictureBox pictureBox46;
        private PictureBox pictureBox39;
        private Panel panel1;
        private PictureBox pictureBox54;
        private Label label1;
        private PictureBox pictureBoxbranchOver;
        private PictureBox pictureBoxCompanyOver;
        private PictureBox pictureBoxdesignationOver;
        private PictureBox pictureBoxDepartmentOver;
        private Label lblBranch;
        private Label lblemployee;
        private Label lbldesignation;
        private Label lblcompany;
        private Label lbldepartment;
        private TabPage tabPage4;
        private Panel panel4;
        private Label lblMachineno;
        private Label label11;
        private PictureBox pictureBox56;
        private Label lblenrollid;
        private Label label10;
        private Label lblemployeeName;
        private Label lblemployeeCode;
        private Label label3;
        private Label label5;
        private Label lblintime;
        private Label label7;
        private Label label6;
        private Label label8;
        private Label label9;
        private Label label12;
        private Label label13;
        private Label label14;
        private PictureBox pictureBox57;
        private PictureBox pictureBox45;
        private PictureBox pictureBox38;
        private Panel panel6;
        private PictureBox pictureBoxuser;
        private PictureBox pictureBoxdatabaseover;
        private PictureBox pictureBoxsmsconfig;
        private Label lblchosedb;
        private Label bldatatbase;
        private Label lbluser;
        private Label lblsmsconfig;
        private PictureBox pictureBox18;
        private TabControl tabControl1;
        /// <summary>
        /// Typed from the AxRealSvrOcxTcpLib namespace rather than System.Windows.Forms, so the
        /// assembly that defines it must be referenced for this class to compile.
        /// </summary>
        private AxRealSvrOcxTcpLib.AxRealSvrOcxTcp axRealSvrOcxTcp1;
        private Label label17;
        private PictureBox pictureBox72;
        private Panel panel10;
        private PictureBox pictureBox101;
        private PictureBox pictureBox1;

        /// <summary>
        /// Every import here uses CharSet.Ansi, so each managed string argument is converted to the
        /// system ANSI code page before the call, and characters that code page lacks are not
        /// passed through unchanged. The DLL is located and loaded on the first call to any of
        /// these functions, not when the form is created. A missing DLL therefore surfaces as
        /// DllNotFoundException at that first call, and the DLL must match the bitness of the
        /// process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_ConnectComm(int anMachineNo, int anComPort, int anBaudRate, string astrTelNumber, int anWaitDialTime, int anLicense, int anComTimeOut);

        /// <summary>
        /// anNetPassword is declared as an int rather than a string, so it is passed as a plain
        /// number with no ANSI conversion, while the IP address is converted like every other
        /// string argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_ConnectNet(int anMachineNo, string astrIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_ConnectUSB(int anMachineNo, int anLicense);

        /// <summary>
        /// Returns void, so the managed side gets no status back from a disconnect.
        /// FK_PowerOnAllDevice is the only other import without an int result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern void FK_DisConnect(int anHandleIndex);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetLastError(int anHandleIndex);

        /// <summary>
        /// anEnableFlag is marshalled as a single byte, unlike the int enable flags of
        /// FK_EnableUser and the USB enroll calls, so an int expression must be cast to byte before
        /// it is passed here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_EnableDevice(int anHandleIndex, byte anEnableFlag);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern void FK_PowerOnAllDevice(int anHandleIndex);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_PowerOffDevice(int anHandleIndex);

        /// <summary>
        /// A ref int is passed as a pointer to the caller's own variable, and whatever the native
        /// side writes there is visible after the call returns. Every ref int output below works
        /// the same way.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetDeviceStatus(int anHandleIndex, int anStatusIndex, ref int apnValue);

        /// <summary>
        /// The ref DateTime lets the native call write a time back into the caller's variable.
        /// FK_SetDeviceTime takes its DateTime by value, so nothing flows back through that
        /// argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetDeviceTime(int anHandleIndex, ref DateTime apnDateTime);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetDeviceTime(int anHandleIndex, DateTime anDateTime);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetDeviceInfo(int anHandleIndex, int anInfoIndex, ref int apnValue);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetDeviceInfo(int anHandleIndex, int anInfoIndex, int anValue);

        /// <summary>
        /// A ref string marked LPStr is passed as a pointer to an ANSI string pointer. The native
        /// side can therefore leave a different string there, and the marshaller converts it back
        /// into a managed string after the call. FK_USBGetOneEnrollData, its _Color variant,
        /// FK_GetUserName, FK_GetNewsMessage and FK_GetServerNetInfo use the same pattern.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetProductData(int anHandleIndex, int anDataIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] ref string apstrValue);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_LoadSuperLogData(int anHandleIndex, int anReadMark);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBLoadSuperLogDataFromFile(int anHandleIndex, string astrFilePath);

        /// <summary>
        /// Takes no record index, only the handle and five output refs. Which record it reports is
        /// therefore decided by state the library keeps for that handle. The two Load calls above,
        /// one taking a read mark and one a file path, take the same handle, so all three must use
        /// the same handle value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetSuperLogData(int anHandleIndex, ref int apnSEnrollNumber, ref int apnGEnrollNumber, ref int apnMachinePrivilege, ref int apnBackupNumber, ref DateTime apnDateTime);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_EmptySuperLogData(int anHandleIndex);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_LoadGeneralLogData(int anHandleIndex, int anReadMark);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBLoadGeneralLogDataFromFile(int anHandleIndex, string astrFilePath);

        /// <summary>
        /// Like FK_GetSuperLogData, it has no record index. Successive records can only come from
        /// state held per handle, and FK_LoadGeneralLogData and FK_USBLoadGeneralLogDataFromFile
        /// work on that same handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref DateTime apnDateTime);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_EmptyGeneralLogData(int anHandleIndex);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_EnableUser(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anEnableFlag);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_ModifyPrivilege(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_BenumbAllManager(int anHandleIndex);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_ReadAllUserID(int anHandleIndex);

        /// <summary>
        /// Takes only the handle plus four output refs. Whatever user entry it reports comes from
        /// state kept for the handle, such as what FK_ReadAllUserID, which also takes only the
        /// handle, leaves behind.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetAllUserID(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnable);

        /// <summary>
        /// apnBackupNumber is passed by value despite its prefix, so nothing is written back
        /// through it. A byte[] is pinned and passed as a pointer to its first element, so the
        /// callee never sees the array length. The caller must allocate at least as many bytes as
        /// the library writes, and this holds for every byte[] here that has no separate size
        /// argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetEncrptEnrolledData(int anHandleIndex, int apnBackupNumber, byte[] apnEnrollData, int anPassword, int anEncriptFlag);

        /// <summary>
        /// apnPassword is ref here but by value in FK_PutEnrollData. Reading can therefore return a
        /// password into the caller's variable, while writing only sends one.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassword);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassword);

        /// <summary>
        /// Takes nothing but the handle, so any effect it has can only concern state the library
        /// holds for that handle from earlier calls on it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SaveEnrollData(int anHandleIndex);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_DeleteEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_EmptyEnrollData(int anHandleIndex);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_ClearKeeperData(int anHandleIndex);

        /// <summary>
        /// This and the other USB file calls take the file path as an ANSI string. A path
        /// containing characters outside the system code page does not reach the library unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBReadAllEnrollDataFromFile(int anHandleIndex, string astrFilePath);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetUSBModel(int anHandleIndex, int anModel);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetUDiskFileFKModel(int anHandleIndex, string strFKModel);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBReadAllEnrollDataCount(int anHandleIndex, ref int apnValue);

        /// <summary>
        /// Combines all three output styles used here: ref ints, a caller-sized byte buffer with no
        /// length argument, and a ref ANSI string for the name. It takes no entry index, so which
        /// entry it reports depends on state kept for the handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBGetOneEnrollData(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassword, ref int apnEnableFlag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] ref string apstrEnrollName);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBSetOneEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassword, int anEnableFlag, string astrEnrollName);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBWriteAllEnrollDataToFile(int anHandleIndex, string astrFilePath);

        /// <summary>
        /// Unlike the other _Color functions, this one has exactly the same parameters as
        /// FK_USBReadAllEnrollDataFromFile. The remaining _Color variants add a trailing int
        /// anNewsKind to the matching plain call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBReadAllEnrollDataFromFile_Color(int anHandleIndex, string astrFilePath);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBWriteAllEnrollDataToFile_Color(int anHandleIndex, string astrFilePath, int anNewsKind);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBGetOneEnrollData_Color(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassWord, ref int apnEnableFlag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] ref string apstrEnrollName, int anNewsKind);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBSetOneEnrollData_Color(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassWord, int anEnableFlag, string astrEnrollName, int anNewsKind);

        /// <summary>
        /// Names travel as ANSI strings both ways. A name containing characters outside the code
        /// page comes back altered after a write and read round trip through FK_SetUserName.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetUserName(int anHandleIndex, int anEnrollNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] ref string apstrUserName);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetUserName(int anHandleIndex, int anEnrollNumber, string astrUserName);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetNewsMessage(int anHandleIndex, int anNewsId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] ref string apstrNews);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetNewsMessage(int anHandleIndex, int anNewsId, string astrNews);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetUserNewsID(int anHandleIndex, int anEnrollNumber, ref int apnNewsId);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetUserNewsID(int anHandleIndex, int anEnrollNumber, int anNewsId);

        /// <summary>
        /// apnBellCount is ref, but apnBellInfo carries no length, so the array must be large
        /// enough for whatever the library writes. FK_SetBellTime sends the count by value
        /// alongside the same kind of buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetBellTime(int anHandleIndex, ref int apnBellCount, byte[] apnBellInfo);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetBellTime(int anHandleIndex, int anBellCount, byte[] apnBellInfo);

        /// <summary>
        /// The door status is read through a ref int and written by value, so a read followed by a
        /// write passes the value straight back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetDoorStatus(int anHandleIndex, ref int apnStatusVal);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetDoorStatus(int anHandleIndex, int anStatusVal);

        /// <summary>
        /// Unlike the bell and real-time buffers, every pass-time and group-match call passes its
        /// buffer size explicitly. The size argument must not exceed the array's real length,
        /// because the callee has no other way to know that length.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize);

        /// <summary>
        /// apnGroupID comes back through a ref int next to the sized buffer. FK_SetUserPassTime
        /// sends the group id by value with the same buffer layout.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetUserPassTime(int anHandleIndex, int anEnrollNumber, ref int apnGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetUserPassTime(int anHandleIndex, int anEnrollNumber, int anGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);

        /// <summary>
        /// Ten ref ints, each written back by the native side. FK_SetAdjustInfo takes the same ten
        /// values by value in the same order, so values read here can be passed straight back in
        /// unchanged positions.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetAdjustInfo(int nHandleIndex, ref int apnAdjustedState, ref int apnAdjustedMonth, ref int apnAdjustedDay, ref int apnAdjustedHour, ref int apnAdjustedMinute, ref int apnRestoredState, ref int apnRestoredMonth, ref int apnRestoredDay, ref int apnRestoredHour, ref int apnRestoredMinte);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetAdjustInfo(int anHandleIndex, int anAdjustedState, int anAdjustedMonth, int anAdjustedDay, int anAdjustedHour, int anAdjustedMinute, int anRestoredState, int anRestoredMonth, int anRestoredDay, int anRestoredHour, int anRestoredMinte);

        /// <summary>
        /// The access time comes back through a ref int. FK_SetAccessTime takes the same enroll
        /// number and sends the value by value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetAccessTime(int nHandleIndex, int anEnrollNumber, ref int apnAccessTime);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetAccessTime(int nHandleIndex, int anEnrollNumber, int anAccessTime);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetFontName(int nHandleIndex, string aStrFontName, int anFontType);

        /// <summary>
        /// Neither real-time call passes a buffer size, so the array given to FK_GetRealTimeInfo
        /// must be at least as large as the data the library writes into it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetRealTimeInfo(int anHandleIndex, byte[] apnRealTimeInfo);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetRealTimeInfo(int anHandleIndex, byte[] apnRealTimeInfo);

        /// <summary>
        /// Returns the server address as a ref ANSI string and the port and request value as ref
        /// ints. FK_SetServerNetInfo takes all three by value in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetServerNetInfo(int anHandleIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] ref string apstrServerIPAddress, ref int apnServerPort, ref int apnServerRequest);

        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetServerNetInfo(int nHandleIndex, string astrServerIPAddress, int anServerPort, int anServerRequest);

        /// <summary>
        /// Takes an ANSI string input together with its size in anstrEnrollSize, and a byte output
        /// buffer together with its size in anBufferSize. Both size arguments must describe the
        /// arguments actually passed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_USBConvertDataFromBSToSDK(int anHandleIndex, int anBackupNumber, string apstrEnrollData, int anstrEnrollSize, byte[] apnEnrollData, int anBufferSize);

        /// <summary>
        /// apnPhotoLength goes both ways. The caller's value is passed in, and after the call the
        /// variable holds whatever the library wrote. apPhotoImage is a plain pointer to the
        /// callee, so it must be at least as large as any photo written into it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_GetEnrollPhoto(int anHandleIndex, int apEnrollNumber, byte[] apPhotoImage, ref int apnPhotoLength);

        /// <summary>
        /// The length is passed by value here and must not exceed the length of apPhotoImage, since
        /// the callee receives only a pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_SetEnrollPhoto(int anHandleIndex, int apEnrollNumber, byte[] apPhotoImage, int apnPhotoLength);

        /// <summary>
        /// Takes only the handle and enroll number, with no buffer or output argument, so the int
        /// result is the only thing that comes back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("FKAttend.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int FK_DeleteEnrollPhoto(int anHandleIndex, int apEnrollNumber);
    }
}
