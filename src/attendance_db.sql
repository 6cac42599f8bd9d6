-- attendance_db.sql: the empty database that the program opens in MS ACCESS mode (attendance_db.mdb),
-- written as SQLite SQL for the OleDb stand-in (stubs/OleDb). The build makes the file with
-- `sqlite3 attendance_db.mdb < attendance_db.sql` where it is missing.
-- Tables and columns are those the MS ACCESS branches of the code read or write. Columns that the
-- start-up patches in Program.Main add (Mst_MachineType1.DeviceKey, Mst_Employee.Active_AccessControl,
-- Block_Status, ISGYM, Tran_Attendance.OT1-OT3) and those a screen adds right before its own use
-- (Temp_template extras, user_info.DDownloadFlag, tblEnroll.fpdata2, Mst_Employee bank columns) are
-- left to those ALTER TABLE statements.
-- DATETIME columns hold yyyy-MM-dd HH:mm:ss text; YESNO columns hold 0/1 and read back as bool;
-- INT columns read back as Int32 (Jet's Long), DOUBLE as Double.

CREATE TABLE All_In_Out_Table (srno INT, Cardno TEXT, OfficeDate DATETIME, intime DATETIME, OutTime DATETIME);

CREATE TABLE Api_TableName (Url TEXT, Type TEXT, DevicesId TEXT, EmpCode TEXT, EnrollmentId TEXT, PunchMode TEXT,
    SerialNo TEXT, PunchDateAndTime TEXT, PunchDate TEXT, SystemDate TEXT, txtDevicesId TEXT, txtEmployeeCode TEXT,
    txtEnrollmentId TEXT, cmbPunchMode TEXT, txtSerialNo TEXT, txtPunchDateAndTime TEXT, txtPunchDate TEXT,
    txtSystemDate TEXT, txtFormatPDT TEXT, txtFormatPD TEXT,
    Params1 TEXT, ParamsKey1 TEXT, ParamsValue1 TEXT, ParamsDescription1 TEXT,
    Params2 TEXT, ParamsKey2 TEXT, ParamsValue2 TEXT, ParamsDescription2 TEXT,
    Params3 TEXT, ParamsKey3 TEXT, ParamsValue3 TEXT, ParamsDescription3 TEXT,
    Params4 TEXT, ParamsKey4 TEXT, ParamsValue4 TEXT, ParamsDescription4 TEXT,
    Params5 TEXT, ParamsKey5 TEXT, ParamsValue5 TEXT, ParamsDescription5 TEXT,
    Params6 TEXT, ParamsKey6 TEXT, ParamsValue6 TEXT, ParamsDescription6 TEXT,
    Headers1 TEXT, HeadersKey1 TEXT, HeadersValue1 TEXT, HeadersDescription1 TEXT,
    Headers2 TEXT, HeadersKey2 TEXT, HeadersValue2 TEXT, HeadersDescription2 TEXT,
    Headers3 TEXT, HeadersKey3 TEXT, HeadersValue3 TEXT, HeadersDescription3 TEXT,
    Headers4 TEXT, HeadersKey4 TEXT, HeadersValue4 TEXT, HeadersDescription4 TEXT,
    Headers5 TEXT, HeadersKey5 TEXT, HeadersValue5 TEXT, HeadersDescription5 TEXT,
    Headers6 TEXT, HeadersKey6 TEXT, HeadersValue6 TEXT, HeadersDescription6 TEXT,
    BodyNone TEXT, BodyRaw TEXT, BodyType TEXT, BodyDescription TEXT, txtPunchMode TEXT, LastPunchDateAndTime TEXT,
    txtLastPunchDateAndTime TEXT, txtFormatLPDT TEXT, DeviceName TEXT, txtDeviceName TEXT, chkActive TEXT,
    AuthorizationAuthType TEXT, ContentType TEXT, AddTo TEXT, DataSendingFormat TEXT, txtUserName TEXT,
    txtPassword TEXT, txtStoreValueText TEXT, txtArrayLength TEXT);

-- One-row tables behind "(select bol_val from boolVal) as [Select]": boolVal gives the unticked
-- Select column and boolVal1 the ticked one (HardwareManagement1.2.cs:48 and :64 against the
-- cast(1/0 as bit) of the SQL Server branches); no code writes them.
CREATE TABLE boolVal (bol_val YESNO);
INSERT INTO boolVal (bol_val) VALUES (0);

CREATE TABLE boolVal1 (bol_val YESNO);
INSERT INTO boolVal1 (bol_val) VALUES (1);

CREATE TABLE config (FDate TEXT, tDate TEXT, Totalemployee TEXT);

CREATE TABLE Erp_tableName (CBODatabasetype TEXT, txtportno TEXT, txtserverName TEXT, txtdatabasename TEXT,
    txtusername TEXT, txtpwd TEXT, TxtTableName TEXT, txtempcode TEXT, chktxtempcode TEXT, CboEmpcodetype TEXT,
    txtdigit TEXT, txtLogDateTime TEXT, chktxtLogDateTime TEXT, txtLogDateTimeformat TEXT, txtLogDate TEXT,
    chktxtLogDate TEXT, txtLogDateFormat TEXT, txtLogTime TEXT, chktxtLogTime TEXT, txtLogTimeFormat TEXT,
    txtLogDateTime2 TEXT, chktxtLogDateTime2 TEXT, txtLogDateTime2Format TEXT, txtLogDate2 TEXT, chktxtLogDate2 TEXT,
    txtLogDate2Format TEXT, txtLogTime2 TEXT, chktxtLogTime2 TEXT, txtLogTime2Format TEXT, txtDownloadDateTime TEXT,
    chktxtDownloadDateTime TEXT, DownloadDateTimeFormat TEXT, txtDirection TEXT, chktxtDirection TEXT, txtin TEXT,
    txtout TEXT, txtDeviceSerialNumber TEXT, chktxtDeviceSerialNumber TEXT, txtdeviceid TEXT, txtDeviceipAddress TEXT,
    chktxtDeviceipAddress TEXT, chktxtdeviceid TEXT);

CREATE TABLE language1 (lanname TEXT);

-- Program.Main reads the first row: MS ACCESS sends all work through the Access branches.
CREATE TABLE logintype (logintype1 TEXT, DataSource TEXT, dbname TEXT, uname TEXT, db_pwd TEXT);
INSERT INTO logintype (logintype1, DataSource, dbname, uname, db_pwd) VALUES ('MS ACCESS', '', '', '', '');

CREATE TABLE MailConfig_TableName (SmtpName TEXT, PortNo TEXT, EmailAddress TEXT, EamilPassword TEXT,
    StartDate TEXT, StartTime TEXT, DailyCheck TEXT, MonthlyCheck TEXT, IsActive TEXT);

CREATE TABLE Mst_Branch (BranchId INTEGER PRIMARY KEY AUTOINCREMENT, Branch_Name TEXT COLLATE NOCASE, CompanyId INT);

CREATE TABLE Mst_Company (CompanyId INTEGER PRIMARY KEY AUTOINCREMENT, CompanyName TEXT COLLATE NOCASE,
    Description TEXT, Address TEXT, PhoneNo TEXT, EmailId TEXT, Vat_No TEXT, Pf_No TEXT, Tan_No TEXT, Reg_No TEXT,
    Esi_No TEXT, Pan_No TEXT, PF DOUBLE, FPF DOUBLE, ESI DOUBLE, PPF DOUBLE,
    Addition1 TEXT, Addition2 TEXT, Addition3 TEXT, Addition4 TEXT, Addition5 TEXT, Addition6 TEXT, Addition7 TEXT,
    Addition8 TEXT, Addition9 TEXT, Addition10 TEXT, Ded1 TEXT, Ded2 TEXT, Ded3 TEXT, Ded4 TEXT, Ded5 TEXT,
    FDed1 TEXT, FDed2 TEXT, FDed3 TEXT, FDed4 TEXT, FDed5 TEXT);

-- The Access code only reads and UPDATEs this policy row (ChangehardwareAdmin.cs:158/167, DashBoardZK.4.cs:333);
-- the values are the ones the SQL Server branch seeds when the table is empty (oldLogin.cs:450).
CREATE TABLE Mst_CorpPolicy (policyname TEXT COLLATE NOCASE, DuplidatePunchMin TEXT, MaxEarlyComming TEXT,
    MaxLateGoing TEXT, MinPresentForWO TEXT, AWAasAAA INT, OTFormula INT, WorkHrCalc INT, ShowPayroll INT,
    absentonsinglePunch INT, SalCalMode INT);
INSERT INTO Mst_CorpPolicy (policyname, DuplidatePunchMin, MaxEarlyComming, MaxLateGoing, MinPresentForWO, AWAasAAA,
    OTFormula, WorkHrCalc, ShowPayroll, absentonsinglePunch, SalCalMode)
    VALUES ('admin', 0.02, 2, 6, 4, 0, 1, 1, 0, 0, 0);

CREATE TABLE Mst_Department (DeptId INTEGER PRIMARY KEY AUTOINCREMENT, Dept_Name TEXT COLLATE NOCASE,
    Dept_Description TEXT);

CREATE TABLE Mst_Designation (DesigId INTEGER PRIMARY KEY AUTOINCREMENT, Desig_Name TEXT COLLATE NOCASE);

-- active defaults to 1: the Access inserts of UploadCSV.cs:831 and Database.cs:332 leave it out, and
-- every employee query filters active=1. HalfDayShiftId, ShiftRemaindays and By_User default to 0:
-- Database.cs:334 (and HardwareManagement1.15.cs:728) splice them unquoted from the first employee's
-- row, which UploadCSV.cs:831 writes without them.
CREATE TABLE Mst_Employee (EmpId INTEGER PRIMARY KEY AUTOINCREMENT, EmpName TEXT COLLATE NOCASE, FatherName TEXT,
    EmpCode TEXT COLLATE NOCASE, pwd TEXT, CardNo TEXT, CompanyId INT, DeptId INT, DesigId INT, BranchId INT,
    OTimePoliceId INT, DateofJoin DATETIME, ReginDate TEXT, SuperiourName TEXT, ShiftId INT, ShiftType TEXT,
    ShiftPatternId TEXT, IsAutoShift TEXT, Auto_Shifts TEXT, FirstOffDay TEXT, SecondOffDayType TEXT, SecondOffDay TEXT,
    HalfDayShiftId INT DEFAULT 0, SecondWeekOffDays TEXT, ShiftRemaindays INT DEFAULT 0, CDays INT,
    ShiftStartDate DATETIME, ShiftCode TEXT COLLATE NOCASE, HalfDayShiftCode TEXT, ImagePath TEXT, active INT DEFAULT 1,
    On_Date DATETIME, By_User INT DEFAULT 0, EmailAddress TEXT, BSalary DOUBLE, LeaveActive TEXT, LaveBalance DOUBLE,
    PhoneNo TEXT, CorpPolicyid INT, DateofBirth DATETIME, GPSActive TEXT, cardno1 TEXT, Validitystart DATETIME,
    Validityend DATETIME, WeekTimeZone INT, WeekTimeZone2 INT, WeekTimeZone3 INT, WeekTimeZone4 INT, WeekTimeZone5 INT,
    Branch_Names TEXT, CompanyNames TEXT, Dept_Names TEXT, Desig_Names TEXT, ProfilePic BLOB);

CREATE TABLE Mst_EmpOfficeTime (OTimePoliceId INTEGER PRIMARY KEY AUTOINCREMENT,
    OfficeTimePolicyName TEXT COLLATE NOCASE, LateHour TEXT, EarlyHour TEXT, DayMaxworkHour TEXT, PresentDuration TEXT,
    HalfDayWorkHour TEXT, HalfDayAbsentHour TEXT, RoundClock YESNO, TimeLoss YESNO, HalfDay YESNO, ShortLeave YESNO,
    OverStay YESNO, OverTime YESNO, OTRate DOUBLE, RequiredPunch INT, SinglePunchValue DOUBLE,
    LateSettingEnable INT, LateArrival TEXT, EarlyDept TEXT, Showforlate INT, maxotsetting TEXT, Maxotintmonth TEXT,
    IgnoreOTSetting TEXT, EnableShowLunchAsOt YESNO, chkativelate INT, chkActiveEralygoing INT,
    txtLate1 TEXT, txtLate2 TEXT, txtLate3 TEXT, txtLate4 TEXT, cboLateded1 INT, cboLateded2 INT, cboLateded3 INT,
    cboLateded4 INT, txtEalry1 TEXT, txtEalry2 TEXT, txtEalry3 TEXT, txtEalry4 TEXT, cboEarlyded1 INT,
    cboEarlyded2 INT, cboEarlyded3 INT, cboEarlyded4 INT);

CREATE TABLE Mst_Holiday (HolidayDate DATETIME, HolidayName TEXT, EmpId TEXT);

CREATE TABLE Mst_LeaveApplication (RwId INTEGER PRIMARY KEY AUTOINCREMENT, EmpId INT, LeaveId INT,
    ApplicationDate DATETIME, FromDate DATETIME, ToDate DATETIME, Dur1 TEXT, Dur2 TEXT, Dur3 TEXT, Dur4 TEXT,
    Reason TEXT, Remark TEXT, ApprovedStatus TEXT, ApprovedBy INT);

CREATE TABLE Mst_LeaveOpening (LeaveTypeId INT, YearNo INT, Opening DOUBLE, LTypeCode TEXT COLLATE NOCASE, EmpId INT,
    ispaid INT);

CREATE TABLE Mst_LeaveType (LeaveTypeId INTEGER PRIMARY KEY AUTOINCREMENT, LTypeCode TEXT COLLATE NOCASE,
    LTypeName TEXT, WeekOff YESNO, Holiday YESNO, Paid YESNO, isAccrual YESNO, By_User INT);

CREATE TABLE Mst_MachineType1 (MachineNo INT, MachineType TEXT, MachineIp TEXT COLLATE NOCASE, Port TEXT, pwd TEXT,
    In_out TEXT, In_out1 TEXT, TimeZone1 TEXT, BranchId INT);

CREATE TABLE Mst_SalaryDetails (Id INTEGER PRIMARY KEY AUTOINCREMENT, EmpId INT,
    Addition1 DOUBLE, Addition2 DOUBLE, Addition3 DOUBLE, Addition4 DOUBLE, Addition5 DOUBLE, Addition6 DOUBLE,
    Addition7 DOUBLE, Addition8 DOUBLE, Addition9 DOUBLE, Addition10 DOUBLE,
    sub1 DOUBLE, sub2 DOUBLE, sub3 DOUBLE, sub4 DOUBLE, sub5 DOUBLE,
    FDed1 DOUBLE, FDed2 DOUBLE, FDed3 DOUBLE, FDed4 DOUBLE, FDed5 DOUBLE, PFNo TEXT, ESINo TEXT,
    IsOvertime TEXT, IsDayRate INT,
    IsEsi1 TEXT, IsPf1 TEXT, IsOt1 TEXT, IsEsi2 TEXT, IsPf2 TEXT, IsOt2 TEXT, IsEsi3 TEXT, IsPf3 TEXT, IsOt3 TEXT,
    IsEsi4 TEXT, IsPf4 TEXT, IsOt4 TEXT, IsEsi5 TEXT, IsPf5 TEXT, IsOt5 TEXT, IsEsi6 TEXT, IsPf6 TEXT, IsOt6 TEXT,
    IsEsi7 TEXT, IsPf7 TEXT, IsOt7 TEXT, IsEsi8 TEXT, IsPf8 TEXT, IsOt8 TEXT, IsEsi9 TEXT, IsPf9 TEXT, IsOt9 TEXT,
    IsEsi10 TEXT, IsPf10 TEXT, IsOt10 TEXT,
    PF TEXT, EPF TEXT, PPF TEXT, ESI TEXT, OtRate TEXT, TdsAmt DOUBLE, TdsPer DOUBLE, PfAmount DOUBLE,
    IsPfamount YESNO);

CREATE TABLE Mst_Shift (ShiftId INTEGER PRIMARY KEY AUTOINCREMENT, ShiftCode TEXT COLLATE NOCASE,
    ShiftName TEXT COLLATE NOCASE, StartTime TEXT, EndTime TEXT, ShiftDuration TEXT, Break1Begun TEXT, Break1End TEXT,
    Break1Duration TEXT, Break2Begun TEXT, Break2End TEXT, Break2Duration TEXT, LunchBegun TEXT, LunchEnd TEXT,
    LunchDur TEXT, By_User INT, Earlyignore TEXT, FirstOffDay TEXT, SecondOffDayType TEXT, SecondOffDay TEXT,
    HalfDayShiftId INT, SecondWeekOffDays TEXT, DuplidatePunchMin TEXT, MaxEarlyComming TEXT, MaxLateGoing TEXT,
    MaxEarlyComming2 TEXT, MaxLateGoing2 TEXT, MinPresentForWO TEXT, AWAasAAA YESNO, HLAasAAA YESNO, Awaaslal YESNO,
    OTFormula INT, WorkHrCalc INT, ShowPayroll INT, SalCalMode INT, absentonsinglePunch INT, twoshiftinaday INT,
    ShiftType TEXT, lunchdeduct INT);

CREATE TABLE Mst_User (User_Id INTEGER PRIMARY KEY AUTOINCREMENT, User_Login_Id TEXT COLLATE NOCASE, User_Name TEXT,
    User_Password TEXT COLLATE NOCASE, per TEXT, Branch_per TEXT, Company_per TEXT, User_Enabled TEXT,
    On_Date DATETIME, Parent_User_Id INT, AllowAccess TEXT, dept_per TEXT);

CREATE TABLE tblEnroll (ID INTEGER PRIMARY KEY AUTOINCREMENT, EMachineNumber INT, EnrollNumber INT, FingerNumber INT,
    Privilige INT, pwd INTEGER, FPData TEXT, FPData1 BLOB, EnrollName TEXT, BranchId INT);

CREATE TABLE Temp_EmpId (EmpId INT);

CREATE TABLE temp_enrollData (enrollid INT, admin INT, backupnum INT);

CREATE TABLE Temp_template (EmployeeName TEXT, FatherName TEXT, Paycode TEXT, CardNo TEXT, Email TEXT,
    Department TEXT, Designation TEXT, BranchName TEXT, OfficeTimePolicy TEXT, DateofJoin DATETIME, ShiftCode TEXT,
    WeeklyOff TEXT, CompanyName TEXT);

-- The numeric columns default to 0: AttendanceProcess_Access.2.cs:2968 splices them unquoted into its
-- UPDATE, and some paths leave them as read from the row that :574 inserted without them.
CREATE TABLE Tran_Attendance (RowId INTEGER PRIMARY KEY AUTOINCREMENT, EmpId INT, DateOffice DATETIME, Shift TEXT,
    ShiftAttended TEXT, ShiftType TEXT, Status TEXT, LeaveCode TEXT, LEAVETYPE TEXT, LEAVETYPE2 TEXT,
    FIRSTHALFLEAVECODE TEXT, paycode TEXT, ShiftStartTime DATETIME, ShiftEndTime DATETIME, LunchStartTime DATETIME,
    LunchEndTime DATETIME, In1 DATETIME, Out1 DATETIME, In2 DATETIME, Out2 DATETIME, In1Mannual TEXT,
    Out1Mannual TEXT, In2Mannual TEXT, Out2Mannual TEXT, Break1Shiftin DATETIME, Break1in DATETIME,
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
    OutWorkDuration DOUBLE DEFAULT 0, FLAG TEXT, ReasonCode TEXT, Reason TEXT, OTHalfProcess TEXT, VOUCHER_NO TEXT,
    mGatePass TEXT, Remark TEXT, allpunchs TEXT, in_temp TEXT, out_temp TEXT, In_imageData BLOB, Out_imageData BLOB);

CREATE TABLE Tran_Daily_Attendance_Temp (CardNo TEXT, PunchDateTime DATETIME, MachineNo TEXT);

CREATE TABLE Tran_MachineRawPunch (Tran_MachineRawPunchId INTEGER PRIMARY KEY AUTOINCREMENT, CardNo TEXT,
    PunchDateTime DATETIME, MachineNo TEXT, IsManual TEXT, senddata TEXT, temp TEXT, DeviceIp_SRNo TEXT, id TEXT,
    remark TEXT);

CREATE TABLE Tran_PaidSalaryDetail (EmpId INT, NetPay DOUBLE, MonthNo INT, YearNo INT);

CREATE TABLE user_info (UserNo TEXT, UserName TEXT, UserDepartment TEXT, UserPosition TEXT, CardNo TEXT,
    Password_1 TEXT, ExpirationDate TEXT, OpeningTimePeriod TEXT, EffectiveTimes TEXT, UserID TEXT,
    Normallyopenprivilege TEXT, Status TEXT, Face TEXT, Numberoffingerprint TEXT, DeviceSrno TEXT);
