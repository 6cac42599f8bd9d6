/*
 * Binds a WinForms form to the native FKAttend.dll attendance library and declares the form's
 * state and control fields. The connect entry points (serial, network and USB) take a machine
 * number and a license value and return an int. Every other entry point takes an int handle index
 * as its first parameter. Two static fields give all instances of the form one shared handle slot
 * and one shared reference of type DashBoardZK. The remaining fields are tab pages, panels,
 * labels, picture boxes, two timers and an ActiveX wrapper control, none of them initialized in
 * their declarations.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxRealSvrOcxTcpLib;

namespace Zaltezo._7
{
    public partial class UBMDashBoardZK : Form
    {
        #region Active/Hover/Inactive Variable

        /// <summary>
        /// Per-instance flag that starts false. Unlike the two static fields below, each open
        /// instance of the form has its own copy.
        /// </summary>
        public bool gbOpenFlag = false;
        /// <summary>
        /// Static, so every instance of the form and any code that names the type reads and writes
        /// the same int. It holds 0 until something assigns it, and it has the same type as the
        /// anHandleIndex parameter the entry points below take.
        /// </summary>
        public static int gnCommHandleIndex;
        /// <summary>
        /// Static reference typed as DashBoardZK, not as this form's own type UBMDashBoardZK. It
        /// stays null until assigned, so reading members through it before then throws
        /// NullReferenceException.
        /// </summary>
        public static DashBoardZK gfrmMain;

        /// <summary>
        /// Component container, null until assigned; any component that is only reached through it
        /// is left out of disposal while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Attendance SDK Function

        /// <summary>
        /// Opens a serial connection. No CallingConvention is given, so the default Winapi
        /// convention applies (stdcall on 32-bit Windows). The LPStr attribute sends astrTelNumber
        /// as a null-terminated ANSI string, which loses characters outside the current ANSI code
        /// page.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_ConnectComm(int anMachineNo, int anComPort, int anBaudRate, [MarshalAs(UnmanagedType.LPStr)] String astrTelNumber, int anWaitDialTime, int anLicense, int anComTimeOut);
        /// <summary>
        /// Network connect. The IP address goes over as an ANSI string, and the port, timeout,
        /// protocol type and password are plain ints passed by value.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_ConnectNet(int anMachineNo, [MarshalAs(UnmanagedType.LPStr)]string astrIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense);
        /// <summary>
        /// USB connect needs only the machine number and license value, with no address, port or
        /// timeout.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_ConnectUSB(int anMachineNo, int anLicense);
        /// <summary>
        /// Returns nothing, so the caller gets no success or failure code from disconnecting. The
        /// handle index is the only thing that selects which connection is closed.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern void FK_DisConnect(int anHandleIndex);
        /// <summary>
        /// Returns an int for the given handle index; unlike the ref-based getters, the value comes
        /// back as the return value itself.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetLastError(int anHandleIndex);
        /// <summary>
        /// The enable flag is marshaled as a single byte, while the matching flag in FK_EnableUser
        /// is a four-byte int. Passing an int here needs an explicit cast.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_EnableDevice(int anHandleIndex, byte anEnableFlag);
        [DllImport("FKAttend.dll")]
        public static extern void FK_PowerOnAllDevice(int anHandleIndex);
        [DllImport("FKAttend.dll")]
        public static extern int FK_PowerOffDevice(int anHandleIndex);
        /// <summary>
        /// The ref int goes to native code as a pointer to the caller's variable, so the status
        /// value is written straight back into it.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetDeviceStatus(int anHandleIndex, int anStatusIndex, ref int apnValue);
        /// <summary>
        /// The interop marshaler converts System.DateTime to and from an OLE Automation DATE (a
        /// double) on both the ref getters and the by-value setter below. Only the time fields that
        /// format can hold survive the round trip.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetDeviceTime(int anHandleIndex, ref System.DateTime apnDateTime);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetDeviceTime(int anHandleIndex, System.DateTime anDateTime);
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetDeviceInfo(int anHandleIndex, int anInfoIndex, ref int apnValue);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetDeviceInfo(int anHandleIndex, int anInfoIndex, int anValue);
        /// <summary>
        /// With ref String and LPStr, the marshaler sends the current string in as ANSI and builds
        /// a new managed string from what the native side leaves there. The caller's variable may
        /// therefore refer to a different string object after the call.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetProductData(int anHandleIndex, int anDataIndex, [MarshalAs(UnmanagedType.LPStr)] ref String apstrValue);
        /// <summary>
        /// Takes only a handle and a read mark and returns no record data itself. The record fields
        /// come back one set at a time through the ref parameters of FK_GetSuperLogData.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_LoadSuperLogData(int anHandleIndex, int anReadMark);
        /// <summary>
        /// Same role as FK_LoadSuperLogData, but the source is a file path sent as an ANSI string
        /// instead of a read mark.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBLoadSuperLogDataFromFile(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] String astrFilePath);
        /// <summary>
        /// Each call writes five values back through ref: two enroll numbers, the machine
        /// privilege, the backup number and a DateTime converted from an OLE Automation date.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetSuperLogData(int anHandleIndex, ref int apnSEnrollNumber, ref int apnGEnrollNumber, ref int apnMachinePrivilege, ref int apnBackupNumber, ref System.DateTime apnDateTime);
        [DllImport("FKAttend.dll")]
        public static extern int FK_EmptySuperLogData(int anHandleIndex);
        /// <summary>
        /// Load step for the general log, parallel to FK_LoadSuperLogData, with the same read mark
        /// parameter.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_LoadGeneralLogData(int anHandleIndex, int anReadMark);
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBLoadGeneralLogDataFromFile(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] String astrFilePath);
        /// <summary>
        /// One call fills four ref values: enroll number, verify mode, in/out mode and time. That
        /// is one fewer than the super-log getter, which has no verify or in/out fields.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetGeneralLogData(int anHandleIndex, ref int apnEnrollNumber, ref int apnVerifyMode, ref int apnInOutMode, ref System.DateTime apnDateTime);
        [DllImport("FKAttend.dll")]
        public static extern int FK_EmptyGeneralLogData(int anHandleIndex);
        [DllImport("FKAttend.dll")]
        public static extern int FK_EnableUser(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anEnableFlag);
        [DllImport("FKAttend.dll")]
        public static extern int FK_ModifyPrivilege(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege);
        [DllImport("FKAttend.dll")]
        public static extern int FK_BenumbAllManager(int anHandleIndex);
        /// <summary>
        /// Takes only a handle. The per-user values are read back through FK_GetAllUserID's four
        /// ref ints.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_ReadAllUserID(int anHandleIndex);
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetAllUserID(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, ref int apnEnable);
        /// <summary>
        /// A byte[] is blittable, so the marshaler pins it and passes a pointer to its first
        /// element, and native writes land directly in the caller's array. No length is passed, so
        /// the array must already be large enough for whatever the library writes.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetEncrptEnrolledData(int anHandleIndex, int apnBackupNumber, byte[] apnEnrollData, int anPassword, int anEncriptFlag);
        /// <summary>
        /// Mixes ref ints for privilege and password with a pinned byte[] for enroll data. As with
        /// the call above, there is no buffer size, so the array's capacity is the caller's
        /// responsibility.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassword);
        /// <summary>
        /// Sends the enroll data buffer in by pointer. The privilege and password go by value,
        /// unlike FK_GetEnrollData where they come back by ref.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_PutEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassword);
        /// <summary>
        /// Takes only a handle, with no enroll number or data.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_SaveEnrollData(int anHandleIndex);
        [DllImport("FKAttend.dll")]
        public static extern int FK_DeleteEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber);
        [DllImport("FKAttend.dll")]
        public static extern int FK_EmptyEnrollData(int anHandleIndex);
        [DllImport("FKAttend.dll")]
        public static extern int FK_ClearKeeperData(int anHandleIndex);
        /// <summary>
        /// Reads from a file path passed as an ANSI string; the USB getters below return per-record
        /// values through ref parameters.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBReadAllEnrollDataFromFile(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] String astrFilePath);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetUSBModel(int anHandleIndex, int anModel);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetUDiskFileFKModel(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] String strFKModel);
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBReadAllEnrollDataCount(int anHandleIndex, ref int apnValue);
        /// <summary>
        /// Returns one record through five ref ints, a pinned byte[] and a ref ANSI string for the
        /// name. The name variable may end up referring to a new string object after the call.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBGetOneEnrollData(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassword, ref int apnEnableFlag, [MarshalAs(UnmanagedType.LPStr)] ref String apstrEnrollName);
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBSetOneEnrollData(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassword, int anEnableFlag, [MarshalAs(UnmanagedType.LPStr)] String astrEnrollName);
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBWriteAllEnrollDataToFile(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] String astrFilePath);
        /// <summary>
        /// The _Color variants keep the same file-path shape. The write and per-record functions
        /// add an anNewsKind int as their last parameter.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBReadAllEnrollDataFromFile_Color(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] String astrFilePath);
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBWriteAllEnrollDataToFile_Color(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] String astrFilePath, int anNewsKind);
        /// <summary>
        /// Same parameter list as FK_USBGetOneEnrollData plus anNewsKind at the end. The parameter
        /// spelled apnPassWord is still passed by ref.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBGetOneEnrollData_Color(int anHandleIndex, ref int apnEnrollNumber, ref int apnBackupNumber, ref int apnMachinePrivilege, byte[] apnEnrollData, ref int apnPassWord, ref int apnEnableFlag, [MarshalAs(UnmanagedType.LPStr)] ref String apstrEnrollName, int anNewsKind);
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBSetOneEnrollData_Color(int anHandleIndex, int anEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassWord, int anEnableFlag, [MarshalAs(UnmanagedType.LPStr)] String astrEnrollName, int anNewsKind);
        /// <summary>
        /// Gets a user name by enroll number through a ref ANSI string. FK_SetUserName below sends
        /// one in by value.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetUserName(int anHandleIndex, int anEnrollNumber, [MarshalAs(UnmanagedType.LPStr)] ref String apstrUserName);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetUserName(int anHandleIndex, int anEnrollNumber, [MarshalAs(UnmanagedType.LPStr)] String astrUserName);
        /// <summary>
        /// News text is keyed by an int news id. FK_GetUserNewsID and FK_SetUserNewsID link an
        /// enroll number to such an id.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetNewsMessage(int anHandleIndex, int anNewsId, [MarshalAs(UnmanagedType.LPStr)] ref String apstrNews);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetNewsMessage(int anHandleIndex, int anNewsId, [MarshalAs(UnmanagedType.LPStr)] String astrNews);
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetUserNewsID(int anHandleIndex, int anEnrollNumber, ref int apnNewsId);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetUserNewsID(int anHandleIndex, int anEnrollNumber, int anNewsId);
        /// <summary>
        /// The bell count comes back by ref alongside a pinned byte[] with no size argument. The
        /// array length must cover whatever count of entries the library writes.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetBellTime(int anHandleIndex, ref int apnBellCount, byte[] apnBellInfo);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetBellTime(int anHandleIndex, int anBellCount, byte[] apnBellInfo);
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetDoorStatus(int anHandleIndex, ref int apnStatusVal);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetDoorStatus(int anHandleIndex, int anStatusVal);
        /// <summary>
        /// Unlike the bell functions, the pass-time pair takes an explicit size int next to the
        /// byte[] buffer, as do the user and group pass-time functions below.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetPassTime(int anHandleIndex, int anPassTimeID, byte[] apnPassTime, int anPassTimeSize);
        /// <summary>
        /// Writes the group id back by ref and fills the pinned buffer up to the given size.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetUserPassTime(int anHandleIndex, int anEnrollNumber, ref int apnGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetUserPassTime(int anHandleIndex, int anEnrollNumber, int anGroupID, byte[] apnUserPassTimeInfo, int anUserPassTimeInfoSize);
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetGroupPassTime(int anHandleIndex, int anGroupID, byte[] apnGroupPassTimeInfo, int anGroupPassTimeInfoSize);
        /// <summary>
        /// The first parameter is named nHandleIndex rather than anHandleIndex but sits in the same
        /// position and has the same type, so callers pass the handle the same way.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetGroupMatch(int nHandleIndex, byte[] apnGroupMatchInfo, int anGroupMatchInfoSize);
        /// <summary>
        /// Ten ref ints in two groups of five: an adjusted state, month, day, hour and minute, then
        /// a restored state, month, day, hour and minute. Their order must match the native side
        /// exactly, since all ten have the same type and a swap would not be caught when the code
        /// is built.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetAdjustInfo(int nHandleIndex, ref int apnAdjustedState, ref int apnAdjustedMonth, ref int apnAdjustedDay, ref int apnAdjustedHour, ref int apnAdjustedMinute, ref int apnRestoredState, ref int apnRestoredMonth, ref int apnRestoredDay, ref int apnRestoredHour, ref int apnRestoredMinte);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetAdjustInfo(int anHandleIndex, int anAdjustedState, int anAdjustedMonth, int anAdjustedDay, int anAdjustedHour, int anAdjustedMinute, int anRestoredState, int anRestoredMonth, int anRestoredDay, int anRestoredHour, int anRestoredMinte);
        /// <summary>
        /// Access time is read per enroll number through a ref int and written by value with
        /// FK_SetAccessTime.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetAccessTime(int nHandleIndex, int anEnrollNumber, ref int apnAccessTime);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetAccessTime(int nHandleIndex, int anEnrollNumber, int anAccessTime);
        /// <summary>
        /// No MarshalAs attribute here, but DllImport's default CharSet in C# is Ansi, so the font
        /// name is still sent as an ANSI string like the LPStr parameters.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetFontName(int nHandleIndex, String aStrFontName, int anFontType);
        /// <summary>
        /// The real-time info buffer is a pinned byte[] with no size argument, in both the getter
        /// and the setter.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetRealTimeInfo(int anHandleIndex, byte[] apnRealTimeInfo);
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetRealTimeInfo(int anHandleIndex, byte[] apnRealTimeInfo);
        /// <summary>
        /// Returns the server address as a ref ANSI string plus port and request values through ref
        /// ints.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetServerNetInfo(int anHandleIndex, [MarshalAs(UnmanagedType.LPStr)] ref String apstrServerIPAddress, ref int apnServerPort, ref int apnServerRequest);
        /// <summary>
        /// Also relies on the default Ansi CharSet for the address string. Port and request go by
        /// value.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetServerNetInfo(int nHandleIndex, String astrServerIPAddress, int anServerPort, int anServerRequest);
        /// <summary>
        /// Takes the source data as a string with its own size int, and writes converted data into
        /// a pinned byte[] limited by anBufferSize.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_USBConvertDataFromBSToSDK(int anHandleIndex, int anBackupNumber, String apstrEnrollData, int anstrEnrollSize, byte[] apnEnrollData, int anBufferSize);
        /// <summary>
        /// apnPhotoLength is the only length value passed and goes by ref, so the native side can
        /// write a length back into the caller's int. The photo bytes land in the pinned array.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_GetEnrollPhoto(int anHandleIndex, int apEnrollNumber, byte[] apPhotoImage, ref int apnPhotoLength);
        /// <summary>
        /// Sends the photo buffer and its length by value. FK_DeleteEnrollPhoto below needs only
        /// the handle and enroll number.
        /// </summary>
        [DllImport("FKAttend.dll")]
        public static extern int FK_SetEnrollPhoto(int anHandleIndex, int apEnrollNumber, byte[] apPhotoImage, int apnPhotoLength);
        [DllImport("FKAttend.dll")]
        public static extern int FK_DeleteEnrollPhoto(int anHandleIndex, int apEnrollNumber);

        /// <summary>
        /// Control fields are members rather than locals, so any method of this partial class can
        /// reach them. Each is null until assigned.
        /// </summary>
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the thread that owns the form's message loop,
        /// so Tick handlers can touch these controls directly. That also means a long Tick handler
        /// blocks the UI.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// AxHost-derived wrapper around an ActiveX control from AxRealSvrOcxTcpLib. Like any
        /// AxHost, it can only be created on a single-threaded-apartment thread.
        /// </summary>
        private AxRealSvrOcxTcp axRealSvrOcxTcp1;
        /// <summary>
        /// Second WinForms timer, with the same UI-thread Tick behavior as timer2.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        #endregion
        /// <summary>
        /// Tab page fields, eight in all (tabPage1 to tabPage8), declared alongside the panels,
        /// labels and picture boxes that can be placed on them.
        /// </summary>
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
        private System.Windows.Forms.PictureBox pictureBox61;
        private System.Windows.Forms.PictureBox pictureBox60;
        /// <summary>
        /// Fields for another tab page and its panel, labels and picture boxes; being fields, they
        /// stay reachable after the form is built.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.PictureBox pictureBox51;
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
        private System.Windows.Forms.PictureBox pictureBox50;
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
        private System.Windows.Forms.PictureBox pictureBox49;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.Panel panel7;
        /// <summary>
        /// Picture boxes named with an Over suffix; the names alone are all that is declared about
        /// them.
        /// </summary>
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
        private System.Windows.Forms.PictureBox pictureBox48;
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
        /// <summary>
        /// Another tab page group with its panel and its sets of labels and picture boxes.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.PictureBox pictureBox47;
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
        private System.Windows.Forms.PictureBox pictureBox46;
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
        /// <summary>
        /// tabPage4 with panel4 and the label fields declared after it, which are ordinary Label
        /// instances like the others.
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
        /// <summary>
        /// panel6 and the picture boxes and labels declared with it are ordinary WinForms controls
        /// with no extra state of their own.
        /// </summary>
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
        /// <summary>
        /// The only TabControl field. A TabPage is displayed only after it has been added to a
        /// TabControl's TabPages collection.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
    }
}
