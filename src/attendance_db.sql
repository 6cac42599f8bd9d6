-- attendance_db.sql: the empty database that the program opens in MS ACCESS mode (attendance_db.mdb),
-- written as SQLite SQL for the OleDb stand-in (stubs/OleDb). The build makes the file with
-- `sqlite3 attendance_db.mdb < attendance_db.sql` where it is missing.
-- Tables and columns are those the MS ACCESS branches of the code read or write. Columns that the
-- start-up patches in Program.Main add (Mst_MachineType1.DeviceKey, Mst_Employee.Active_AccessControl,
-- Block_Status, ISGYM, Tran_Attendance.OT1-OT3) and those a screen adds right before its own use
-- (Temp_template extras, user_info.DDownloadFlag, tblEnroll.fpdata2, Mst_Employee bank columns) are
-- left to those ALTER TABLE statements.
-- DATETIME columns hold yyyy-MM-dd HH:mm:ss text; YESNO columns hold 0/1 and read back as bool; text compares
-- without regard to case, as in Jet (COLLATE NOCASE);
-- INT columns read back as Int32 (Jet's Long), DOUBLE as Double.

CREATE TABLE All_In_Out_Table (srno INT, Cardno TEXT COLLATE NOCASE, OfficeDate DATETIME, intime DATETIME, OutTime DATETIME);

CREATE TABLE Api_TableName (Url TEXT COLLATE NOCASE, Type TEXT COLLATE NOCASE, DevicesId TEXT COLLATE NOCASE, EmpCode TEXT COLLATE NOCASE, EnrollmentId TEXT COLLATE NOCASE, PunchMode TEXT COLLATE NOCASE,
    SerialNo TEXT COLLATE NOCASE, PunchDateAndTime TEXT COLLATE NOCASE, PunchDate TEXT COLLATE NOCASE, SystemDate TEXT COLLATE NOCASE, txtDevicesId TEXT COLLATE NOCASE, txtEmployeeCode TEXT COLLATE NOCASE,
    txtEnrollmentId TEXT COLLATE NOCASE, cmbPunchMode TEXT COLLATE NOCASE, txtSerialNo TEXT COLLATE NOCASE, txtPunchDateAndTime TEXT COLLATE NOCASE, txtPunchDate TEXT COLLATE NOCASE,
    txtSystemDate TEXT COLLATE NOCASE, txtFormatPDT TEXT COLLATE NOCASE, txtFormatPD TEXT COLLATE NOCASE,
    Params1 TEXT COLLATE NOCASE, ParamsKey1 TEXT COLLATE NOCASE, ParamsValue1 TEXT COLLATE NOCASE, ParamsDescription1 TEXT COLLATE NOCASE,
    Params2 TEXT COLLATE NOCASE, ParamsKey2 TEXT COLLATE NOCASE, ParamsValue2 TEXT COLLATE NOCASE, ParamsDescription2 TEXT COLLATE NOCASE,
    Params3 TEXT COLLATE NOCASE, ParamsKey3 TEXT COLLATE NOCASE, ParamsValue3 TEXT COLLATE NOCASE, ParamsDescription3 TEXT COLLATE NOCASE,
    Params4 TEXT COLLATE NOCASE, ParamsKey4 TEXT COLLATE NOCASE, ParamsValue4 TEXT COLLATE NOCASE, ParamsDescription4 TEXT COLLATE NOCASE,
    Params5 TEXT COLLATE NOCASE, ParamsKey5 TEXT COLLATE NOCASE, ParamsValue5 TEXT COLLATE NOCASE, ParamsDescription5 TEXT COLLATE NOCASE,
    Params6 TEXT COLLATE NOCASE, ParamsKey6 TEXT COLLATE NOCASE, ParamsValue6 TEXT COLLATE NOCASE, ParamsDescription6 TEXT COLLATE NOCASE,
    Headers1 TEXT COLLATE NOCASE, HeadersKey1 TEXT COLLATE NOCASE, HeadersValue1 TEXT COLLATE NOCASE, HeadersDescription1 TEXT COLLATE NOCASE,
    Headers2 TEXT COLLATE NOCASE, HeadersKey2 TEXT COLLATE NOCASE, HeadersValue2 TEXT COLLATE NOCASE, HeadersDescription2 TEXT COLLATE NOCASE,
    Headers3 TEXT COLLATE NOCASE, HeadersKey3 TEXT COLLATE NOCASE, HeadersValue3 TEXT COLLATE NOCASE, HeadersDescription3 TEXT COLLATE NOCASE,
    Headers4 TEXT COLLATE NOCASE, HeadersKey4 TEXT COLLATE NOCASE, HeadersValue4 TEXT COLLATE NOCASE, HeadersDescription4 TEXT COLLATE NOCASE,
    Headers5 TEXT COLLATE NOCASE, HeadersKey5 TEXT COLLATE NOCASE, HeadersValue5 TEXT COLLATE NOCASE, HeadersDescription5 TEXT COLLATE NOCASE,
    Headers6 TEXT COLLATE NOCASE, HeadersKey6 TEXT COLLATE NOCASE, HeadersValue6 TEXT COLLATE NOCASE, HeadersDescription6 TEXT COLLATE NOCASE,
    BodyNone TEXT COLLATE NOCASE, BodyRaw TEXT COLLATE NOCASE, BodyType TEXT COLLATE NOCASE, BodyDescription TEXT COLLATE NOCASE, txtPunchMode TEXT COLLATE NOCASE, LastPunchDateAndTime TEXT COLLATE NOCASE,
    txtLastPunchDateAndTime TEXT COLLATE NOCASE, txtFormatLPDT TEXT COLLATE NOCASE, DeviceName TEXT COLLATE NOCASE, txtDeviceName TEXT COLLATE NOCASE, chkActive TEXT COLLATE NOCASE,
    AuthorizationAuthType TEXT COLLATE NOCASE, ContentType TEXT COLLATE NOCASE, AddTo TEXT COLLATE NOCASE, DataSendingFormat TEXT COLLATE NOCASE, txtUserName TEXT COLLATE NOCASE,
    txtPassword TEXT COLLATE NOCASE, txtStoreValueText TEXT COLLATE NOCASE, txtArrayLength TEXT COLLATE NOCASE);

-- One-row tables behind "(select bol_val from boolVal) as [Select]": boolVal gives the unticked
-- Select column and boolVal1 the ticked one (HardwareManagement1.FcardLoadAndAdmin.cs:48 and :64 against the
-- cast(1/0 as bit) of the SQL Server branches); no code writes them.
CREATE TABLE boolVal (bol_val YESNO);
INSERT INTO boolVal (bol_val) VALUES (0);

CREATE TABLE boolVal1 (bol_val YESNO);
INSERT INTO boolVal1 (bol_val) VALUES (1);

CREATE TABLE config (FDate TEXT COLLATE NOCASE, tDate TEXT COLLATE NOCASE, Totalemployee TEXT COLLATE NOCASE);

CREATE TABLE Erp_tableName (CBODatabasetype TEXT COLLATE NOCASE, txtportno TEXT COLLATE NOCASE, txtserverName TEXT COLLATE NOCASE, txtdatabasename TEXT COLLATE NOCASE,
    txtusername TEXT COLLATE NOCASE, txtpwd TEXT COLLATE NOCASE, TxtTableName TEXT COLLATE NOCASE, txtempcode TEXT COLLATE NOCASE, chktxtempcode TEXT COLLATE NOCASE, CboEmpcodetype TEXT COLLATE NOCASE,
    txtdigit TEXT COLLATE NOCASE, txtLogDateTime TEXT COLLATE NOCASE, chktxtLogDateTime TEXT COLLATE NOCASE, txtLogDateTimeformat TEXT COLLATE NOCASE, txtLogDate TEXT COLLATE NOCASE,
    chktxtLogDate TEXT COLLATE NOCASE, txtLogDateFormat TEXT COLLATE NOCASE, txtLogTime TEXT COLLATE NOCASE, chktxtLogTime TEXT COLLATE NOCASE, txtLogTimeFormat TEXT COLLATE NOCASE,
    txtLogDateTime2 TEXT COLLATE NOCASE, chktxtLogDateTime2 TEXT COLLATE NOCASE, txtLogDateTime2Format TEXT COLLATE NOCASE, txtLogDate2 TEXT COLLATE NOCASE, chktxtLogDate2 TEXT COLLATE NOCASE,
    txtLogDate2Format TEXT COLLATE NOCASE, txtLogTime2 TEXT COLLATE NOCASE, chktxtLogTime2 TEXT COLLATE NOCASE, txtLogTime2Format TEXT COLLATE NOCASE, txtDownloadDateTime TEXT COLLATE NOCASE,
    chktxtDownloadDateTime TEXT COLLATE NOCASE, DownloadDateTimeFormat TEXT COLLATE NOCASE, txtDirection TEXT COLLATE NOCASE, chktxtDirection TEXT COLLATE NOCASE, txtin TEXT COLLATE NOCASE,
    txtout TEXT COLLATE NOCASE, txtDeviceSerialNumber TEXT COLLATE NOCASE, chktxtDeviceSerialNumber TEXT COLLATE NOCASE, txtdeviceid TEXT COLLATE NOCASE, txtDeviceipAddress TEXT COLLATE NOCASE,
    chktxtDeviceipAddress TEXT COLLATE NOCASE, chktxtdeviceid TEXT COLLATE NOCASE);

CREATE TABLE language1 (lanname TEXT COLLATE NOCASE);

-- Program.Main reads the first row: MS ACCESS sends all work through the Access branches.
CREATE TABLE logintype (logintype1 TEXT COLLATE NOCASE, DataSource TEXT COLLATE NOCASE, dbname TEXT COLLATE NOCASE, uname TEXT COLLATE NOCASE, db_pwd TEXT COLLATE NOCASE);
INSERT INTO logintype (logintype1, DataSource, dbname, uname, db_pwd) VALUES ('MS ACCESS', '', '', '', '');

CREATE TABLE MailConfig_TableName (SmtpName TEXT COLLATE NOCASE, PortNo TEXT COLLATE NOCASE, EmailAddress TEXT COLLATE NOCASE, EamilPassword TEXT COLLATE NOCASE,
    StartDate TEXT COLLATE NOCASE, StartTime TEXT COLLATE NOCASE, DailyCheck TEXT COLLATE NOCASE, MonthlyCheck TEXT COLLATE NOCASE, IsActive TEXT COLLATE NOCASE);

CREATE TABLE Mst_Branch (BranchId INTEGER PRIMARY KEY AUTOINCREMENT, Branch_Name TEXT COLLATE NOCASE, CompanyId INT);

CREATE TABLE Mst_Company (CompanyId INTEGER PRIMARY KEY AUTOINCREMENT, CompanyName TEXT COLLATE NOCASE,
    Description TEXT COLLATE NOCASE, Address TEXT COLLATE NOCASE, PhoneNo TEXT COLLATE NOCASE, EmailId TEXT COLLATE NOCASE, Vat_No TEXT COLLATE NOCASE, Pf_No TEXT COLLATE NOCASE, Tan_No TEXT COLLATE NOCASE, Reg_No TEXT COLLATE NOCASE,
    Esi_No TEXT COLLATE NOCASE, Pan_No TEXT COLLATE NOCASE, PF DOUBLE, FPF DOUBLE, ESI DOUBLE, PPF DOUBLE,
    Addition1 TEXT COLLATE NOCASE, Addition2 TEXT COLLATE NOCASE, Addition3 TEXT COLLATE NOCASE, Addition4 TEXT COLLATE NOCASE, Addition5 TEXT COLLATE NOCASE, Addition6 TEXT COLLATE NOCASE, Addition7 TEXT COLLATE NOCASE,
    Addition8 TEXT COLLATE NOCASE, Addition9 TEXT COLLATE NOCASE, Addition10 TEXT COLLATE NOCASE, Ded1 TEXT COLLATE NOCASE, Ded2 TEXT COLLATE NOCASE, Ded3 TEXT COLLATE NOCASE, Ded4 TEXT COLLATE NOCASE, Ded5 TEXT COLLATE NOCASE,
    FDed1 TEXT COLLATE NOCASE, FDed2 TEXT COLLATE NOCASE, FDed3 TEXT COLLATE NOCASE, FDed4 TEXT COLLATE NOCASE, FDed5 TEXT COLLATE NOCASE);

-- The Access code only reads and UPDATEs this policy row (ChangehardwareAdmin.cs:158/167, DashBoardZK.LivePunches.cs:333);
-- the values are the ones the SQL Server branch seeds when the table is empty (oldLogin.cs:450).
CREATE TABLE Mst_CorpPolicy (policyname TEXT COLLATE NOCASE, DuplidatePunchMin TEXT COLLATE NOCASE, MaxEarlyComming TEXT COLLATE NOCASE,
    MaxLateGoing TEXT COLLATE NOCASE, MinPresentForWO TEXT COLLATE NOCASE, AWAasAAA INT, OTFormula INT, WorkHrCalc INT, ShowPayroll INT,
    absentonsinglePunch INT, SalCalMode INT);
INSERT INTO Mst_CorpPolicy (policyname, DuplidatePunchMin, MaxEarlyComming, MaxLateGoing, MinPresentForWO, AWAasAAA,
    OTFormula, WorkHrCalc, ShowPayroll, absentonsinglePunch, SalCalMode)
    VALUES ('admin', 0.02, 2, 6, 4, 0, 1, 1, 0, 0, 0);

CREATE TABLE Mst_Department (DeptId INTEGER PRIMARY KEY AUTOINCREMENT, Dept_Name TEXT COLLATE NOCASE,
    Dept_Description TEXT COLLATE NOCASE);

CREATE TABLE Mst_Designation (DesigId INTEGER PRIMARY KEY AUTOINCREMENT, Desig_Name TEXT COLLATE NOCASE);

-- active defaults to 1: the Access inserts of UploadCSV.cs:831 and Database.cs:332 leave it out, and
-- every employee query filters active=1. HalfDayShiftId, ShiftRemaindays and By_User default to 0:
-- Database.cs:334 (and HardwareManagement1.FkEnrollData.cs:728) splice them unquoted from the first employee's
-- row, which UploadCSV.cs:831 writes without them.
CREATE TABLE Mst_Employee (EmpId INTEGER PRIMARY KEY AUTOINCREMENT, EmpName TEXT COLLATE NOCASE, FatherName TEXT COLLATE NOCASE,
    EmpCode TEXT COLLATE NOCASE, pwd TEXT COLLATE NOCASE, CardNo TEXT COLLATE NOCASE, CompanyId INT, DeptId INT, DesigId INT, BranchId INT,
    OTimePoliceId INT, DateofJoin DATETIME, ReginDate TEXT COLLATE NOCASE, SuperiourName TEXT COLLATE NOCASE, ShiftId INT, ShiftType TEXT COLLATE NOCASE,
    ShiftPatternId TEXT COLLATE NOCASE, IsAutoShift TEXT COLLATE NOCASE, Auto_Shifts TEXT COLLATE NOCASE, FirstOffDay TEXT COLLATE NOCASE, SecondOffDayType TEXT COLLATE NOCASE, SecondOffDay TEXT COLLATE NOCASE,
    HalfDayShiftId INT DEFAULT 0, SecondWeekOffDays TEXT COLLATE NOCASE, ShiftRemaindays INT DEFAULT 0, CDays INT,
    ShiftStartDate DATETIME, ShiftCode TEXT COLLATE NOCASE, HalfDayShiftCode TEXT COLLATE NOCASE, ImagePath TEXT COLLATE NOCASE, active INT DEFAULT 1,
    On_Date DATETIME, By_User INT DEFAULT 0, EmailAddress TEXT COLLATE NOCASE, BSalary DOUBLE, LeaveActive TEXT COLLATE NOCASE, LaveBalance DOUBLE,
    PhoneNo TEXT COLLATE NOCASE, CorpPolicyid INT, DateofBirth DATETIME, GPSActive TEXT COLLATE NOCASE, cardno1 TEXT COLLATE NOCASE, Validitystart DATETIME,
    Validityend DATETIME, WeekTimeZone INT, WeekTimeZone2 INT, WeekTimeZone3 INT, WeekTimeZone4 INT, WeekTimeZone5 INT,
    Branch_Names TEXT COLLATE NOCASE, CompanyNames TEXT COLLATE NOCASE, Dept_Names TEXT COLLATE NOCASE, Desig_Names TEXT COLLATE NOCASE, ProfilePic BLOB);

CREATE TABLE Mst_EmpOfficeTime (OTimePoliceId INTEGER PRIMARY KEY AUTOINCREMENT,
    OfficeTimePolicyName TEXT COLLATE NOCASE, LateHour TEXT COLLATE NOCASE, EarlyHour TEXT COLLATE NOCASE, DayMaxworkHour TEXT COLLATE NOCASE, PresentDuration TEXT COLLATE NOCASE,
    HalfDayWorkHour TEXT COLLATE NOCASE, HalfDayAbsentHour TEXT COLLATE NOCASE, RoundClock YESNO, TimeLoss YESNO, HalfDay YESNO, ShortLeave YESNO,
    OverStay YESNO, OverTime YESNO, OTRate DOUBLE, RequiredPunch INT, SinglePunchValue DOUBLE,
    LateSettingEnable INT, LateArrival TEXT COLLATE NOCASE, EarlyDept TEXT COLLATE NOCASE, Showforlate INT, Showforealry INT, maxotsetting TEXT COLLATE NOCASE, Maxotintmonth TEXT COLLATE NOCASE,
    IgnoreOTSetting TEXT COLLATE NOCASE, EnableShowLunchAsOt YESNO, chkativelate INT, chkActiveEralygoing INT,
    txtLate1 TEXT COLLATE NOCASE, txtLate2 TEXT COLLATE NOCASE, txtLate3 TEXT COLLATE NOCASE, txtLate4 TEXT COLLATE NOCASE, cboLateded1 INT, cboLateded2 INT, cboLateded3 INT,
    cboLateded4 INT, txtEalry1 TEXT COLLATE NOCASE, txtEalry2 TEXT COLLATE NOCASE, txtEalry3 TEXT COLLATE NOCASE, txtEalry4 TEXT COLLATE NOCASE, cboEarlyded1 INT,
    cboEarlyded2 INT, cboEarlyded3 INT, cboEarlyded4 INT);

CREATE TABLE Mst_Holiday (HolidayDate DATETIME, HolidayName TEXT COLLATE NOCASE, EmpId TEXT COLLATE NOCASE);

CREATE TABLE Mst_LeaveApplication (RwId INTEGER PRIMARY KEY AUTOINCREMENT, EmpId INT, LeaveId INT,
    ApplicationDate DATETIME, FromDate DATETIME, ToDate DATETIME, Dur1 TEXT COLLATE NOCASE, Dur2 TEXT COLLATE NOCASE, Dur3 TEXT COLLATE NOCASE, Dur4 TEXT COLLATE NOCASE,
    Reason TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE, ApprovedStatus TEXT COLLATE NOCASE, ApprovedBy INT);

CREATE TABLE Mst_LeaveOpening (LeaveTypeId INT, YearNo INT, Opening DOUBLE, LTypeCode TEXT COLLATE NOCASE, EmpId INT,
    ispaid INT);

CREATE TABLE Mst_LeaveType (LeaveTypeId INTEGER PRIMARY KEY AUTOINCREMENT, LTypeCode TEXT COLLATE NOCASE,
    LTypeName TEXT COLLATE NOCASE, WeekOff YESNO, Holiday YESNO, Paid YESNO, isAccrual YESNO, By_User INT);

CREATE TABLE Mst_MachineType1 (MachineNo INT, MachineType TEXT COLLATE NOCASE, MachineIp TEXT COLLATE NOCASE, Port TEXT COLLATE NOCASE, pwd TEXT COLLATE NOCASE,
    In_out TEXT COLLATE NOCASE, In_out1 TEXT COLLATE NOCASE, TimeZone1 TEXT COLLATE NOCASE, BranchId INT);

CREATE TABLE Mst_SalaryDetails (Id INTEGER PRIMARY KEY AUTOINCREMENT, EmpId INT,
    Addition1 DOUBLE, Addition2 DOUBLE, Addition3 DOUBLE, Addition4 DOUBLE, Addition5 DOUBLE, Addition6 DOUBLE,
    Addition7 DOUBLE, Addition8 DOUBLE, Addition9 DOUBLE, Addition10 DOUBLE,
    sub1 DOUBLE, sub2 DOUBLE, sub3 DOUBLE, sub4 DOUBLE, sub5 DOUBLE,
    FDed1 DOUBLE, FDed2 DOUBLE, FDed3 DOUBLE, FDed4 DOUBLE, FDed5 DOUBLE, PFNo TEXT COLLATE NOCASE, ESINo TEXT COLLATE NOCASE,
    IsOvertime YESNO, IsDayRate INT,
    IsEsi1 YESNO, IsPf1 YESNO, IsOt1 YESNO, IsEsi2 YESNO, IsPf2 YESNO, IsOt2 YESNO, IsEsi3 YESNO, IsPf3 YESNO, IsOt3 YESNO,
    IsEsi4 YESNO, IsPf4 YESNO, IsOt4 YESNO, IsEsi5 YESNO, IsPf5 YESNO, IsOt5 YESNO, IsEsi6 YESNO, IsPf6 YESNO, IsOt6 YESNO,
    IsEsi7 YESNO, IsPf7 YESNO, IsOt7 YESNO, IsEsi8 YESNO, IsPf8 YESNO, IsOt8 YESNO, IsEsi9 YESNO, IsPf9 YESNO, IsOt9 YESNO,
    IsEsi10 YESNO, IsPf10 YESNO, IsOt10 YESNO,
    PF TEXT COLLATE NOCASE, EPF TEXT COLLATE NOCASE, PPF TEXT COLLATE NOCASE, ESI TEXT COLLATE NOCASE, OtRate TEXT COLLATE NOCASE, TdsAmt DOUBLE, TdsPer DOUBLE, PfAmount DOUBLE,
    IsPfamount YESNO);

CREATE TABLE Mst_Shift (ShiftId INTEGER PRIMARY KEY AUTOINCREMENT, ShiftCode TEXT COLLATE NOCASE,
    ShiftName TEXT COLLATE NOCASE, StartTime TEXT COLLATE NOCASE, EndTime TEXT COLLATE NOCASE, ShiftDuration TEXT COLLATE NOCASE, Break1Begun TEXT COLLATE NOCASE, Break1End TEXT COLLATE NOCASE,
    Break1Duration TEXT COLLATE NOCASE, Break2Begun TEXT COLLATE NOCASE, Break2End TEXT COLLATE NOCASE, Break2Duration TEXT COLLATE NOCASE, LunchBegun TEXT COLLATE NOCASE, LunchEnd TEXT COLLATE NOCASE,
    LunchDur TEXT COLLATE NOCASE, By_User INT, Earlyignore TEXT COLLATE NOCASE, FirstOffDay TEXT COLLATE NOCASE, SecondOffDayType TEXT COLLATE NOCASE, SecondOffDay TEXT COLLATE NOCASE,
    HalfDayShiftId INT, SecondWeekOffDays TEXT COLLATE NOCASE, DuplidatePunchMin TEXT COLLATE NOCASE, MaxEarlyComming TEXT COLLATE NOCASE, MaxLateGoing TEXT COLLATE NOCASE,
    MaxEarlyComming2 TEXT COLLATE NOCASE, MaxLateGoing2 TEXT COLLATE NOCASE, MinPresentForWO TEXT COLLATE NOCASE, AWAasAAA YESNO, HLAasAAA YESNO, Awaaslal YESNO,
    OTFormula INT, WorkHrCalc INT, ShowPayroll INT, SalCalMode INT, absentonsinglePunch INT, twoshiftinaday INT,
    ShiftType TEXT COLLATE NOCASE, lunchdeduct INT);

CREATE TABLE Mst_User (User_Id INTEGER PRIMARY KEY AUTOINCREMENT, User_Login_Id TEXT COLLATE NOCASE, User_Name TEXT COLLATE NOCASE,
    User_Password TEXT COLLATE NOCASE, per TEXT COLLATE NOCASE, Branch_per TEXT COLLATE NOCASE, Company_per TEXT COLLATE NOCASE, User_Enabled TEXT COLLATE NOCASE,
    On_Date DATETIME, Parent_User_Id INT, AllowAccess TEXT COLLATE NOCASE, dept_per TEXT COLLATE NOCASE);

CREATE TABLE tblEnroll (ID INTEGER PRIMARY KEY AUTOINCREMENT, EMachineNumber INT, EnrollNumber INT, FingerNumber INT,
    Privilige INT, pwd INTEGER, FPData TEXT COLLATE NOCASE, FPData1 BLOB, EnrollName TEXT COLLATE NOCASE, BranchId INT);

CREATE TABLE Temp_EmpId (EmpId INT);

CREATE TABLE temp_enrollData (enrollid INT, admin INT, backupnum INT);

CREATE TABLE Temp_template (EmployeeName TEXT COLLATE NOCASE, FatherName TEXT COLLATE NOCASE, Paycode TEXT COLLATE NOCASE, CardNo TEXT COLLATE NOCASE, Email TEXT COLLATE NOCASE,
    Department TEXT COLLATE NOCASE, Designation TEXT COLLATE NOCASE, BranchName TEXT COLLATE NOCASE, OfficeTimePolicy TEXT COLLATE NOCASE, DateofJoin DATETIME, ShiftCode TEXT COLLATE NOCASE,
    WeeklyOff TEXT COLLATE NOCASE, CompanyName TEXT COLLATE NOCASE);

-- The numeric columns default to 0: AttendanceProcess_Access.Calculation.cs:2968 splices them unquoted into its
-- UPDATE, and some paths leave them as read from the row that :574 inserted without them.
CREATE TABLE Tran_Attendance (RowId INTEGER PRIMARY KEY AUTOINCREMENT, EmpId INT, DateOffice DATETIME, Shift TEXT COLLATE NOCASE,
    ShiftAttended TEXT COLLATE NOCASE, ShiftType TEXT COLLATE NOCASE, Status TEXT COLLATE NOCASE, LeaveCode TEXT COLLATE NOCASE, LEAVETYPE TEXT COLLATE NOCASE, LEAVETYPE2 TEXT COLLATE NOCASE,
    FIRSTHALFLEAVECODE TEXT COLLATE NOCASE, paycode TEXT COLLATE NOCASE, ShiftStartTime DATETIME, ShiftEndTime DATETIME, LunchStartTime DATETIME,
    LunchEndTime DATETIME, In1 DATETIME, Out1 DATETIME, In2 DATETIME, Out2 DATETIME, In1Mannual TEXT COLLATE NOCASE,
    Out1Mannual TEXT COLLATE NOCASE, In2Mannual TEXT COLLATE NOCASE, Out2Mannual TEXT COLLATE NOCASE, Break1Shiftin DATETIME, Break1in DATETIME,
    Break1Shiftout DATETIME, Break1Out DATETIME,
    Punch1 DATETIME, Punch2 DATETIME, Punch3 DATETIME, Punch4 DATETIME, Punch5 DATETIME, Punch6 DATETIME,
    Punch7 DATETIME, Punch8 DATETIME, Punch9 DATETIME, Punch10 DATETIME, Punch11 DATETIME, Punch12 DATETIME,
    Punch13 DATETIME, Punch14 DATETIME, Punch15 DATETIME, Punch16 DATETIME,
    HoursWorked DOUBLE DEFAULT 0, ExcLunchHours DOUBLE DEFAULT 0, OtDuration DOUBLE DEFAULT 0,
    OsDuration DOUBLE DEFAULT 0, OtAmount DOUBLE DEFAULT 0, MOtDuration DOUBLE DEFAULT 0,
    EarlyArrival DOUBLE DEFAULT 0, EarlyDeparture DOUBLE DEFAULT 0, LateArrival DOUBLE DEFAULT 0,
    LunchEarlyDeparture DOUBLE DEFAULT 0, LunchLateArrival DOUBLE DEFAULT 0, TotalLossHrs DOUBLE DEFAULT 0,
    LeaveAmount DOUBLE DEFAULT 0, LeaveValue DOUBLE DEFAULT 0, PresentValue DOUBLE DEFAULT 0,
    AbsentValue DOUBLE DEFAULT 0, Holiday_Value DOUBLE DEFAULT 0, WO_Value DOUBLE DEFAULT 0,
    OutWorkDuration DOUBLE DEFAULT 0, FLAG TEXT COLLATE NOCASE, ReasonCode TEXT COLLATE NOCASE, Reason TEXT COLLATE NOCASE, OTHalfProcess TEXT COLLATE NOCASE, VOUCHER_NO TEXT COLLATE NOCASE,
    mGatePass TEXT COLLATE NOCASE, Remark TEXT COLLATE NOCASE, allpunchs TEXT COLLATE NOCASE, in_temp TEXT COLLATE NOCASE, out_temp TEXT COLLATE NOCASE, In_imageData BLOB, Out_imageData BLOB);

CREATE TABLE Tran_Daily_Attendance_Temp (CardNo TEXT COLLATE NOCASE, PunchDateTime DATETIME, MachineNo TEXT COLLATE NOCASE);

CREATE TABLE Tran_MachineRawPunch (Tran_MachineRawPunchId INTEGER PRIMARY KEY AUTOINCREMENT, CardNo TEXT COLLATE NOCASE,
    PunchDateTime DATETIME, MachineNo TEXT COLLATE NOCASE, IsManual TEXT COLLATE NOCASE, senddata TEXT COLLATE NOCASE, temp TEXT COLLATE NOCASE, DeviceIp_SRNo TEXT COLLATE NOCASE, id TEXT COLLATE NOCASE,
    remark TEXT COLLATE NOCASE);

CREATE TABLE Tran_PaidSalaryDetail (EmpId INT, NetPay DOUBLE, MonthNo INT, YearNo INT);

CREATE TABLE user_info (UserNo TEXT COLLATE NOCASE, UserName TEXT COLLATE NOCASE, UserDepartment TEXT COLLATE NOCASE, UserPosition TEXT COLLATE NOCASE, CardNo TEXT COLLATE NOCASE,
    Password_1 TEXT COLLATE NOCASE, ExpirationDate TEXT COLLATE NOCASE, OpeningTimePeriod TEXT COLLATE NOCASE, EffectiveTimes TEXT COLLATE NOCASE, UserID TEXT COLLATE NOCASE,
    Normallyopenprivilege TEXT COLLATE NOCASE, Status TEXT COLLATE NOCASE, Face TEXT COLLATE NOCASE, Numberoffingerprint TEXT COLLATE NOCASE, DeviceSrno TEXT COLLATE NOCASE);
