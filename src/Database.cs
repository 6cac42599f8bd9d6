using System;
using System.Collections.Generic;

using System.Text;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Linq;
using DoNetDrive.Core.Command;
using System.IO;
using System.Windows.Forms;
using System.Data;

 
using Zaltezo._7;
using SuperSocket.SocketBase;
using System.Data.OleDb;
using System.Net;


/// <summary>
/// Every member is static except the constructor, and the constructor only rebuilds the static
/// dtattendance table, so all state is shared across the whole process rather than held per
/// instance.
/// </summary>
public class Database

{

    public static INCommandDetail cmdDtlmian;
    public static INCommandDetail publiccmd;

    public static int indexs;
    public static DataTable ExportTable;

    public static int index, nindex;
    public static string empcode;
    public static string DbName;
    public static int count;
    public static StartResult result;
    /// <summary>
    /// Punch buffer with four string columns (Cardno, PunchDate, Punchtime, Machineno). It stays
    /// null until a Database instance is created, and each new instance replaces it with an empty
    /// table.
    /// </summary>
    public static DataTable dtattendance;

    public static string Imagename;
    public static int RecId;
    public static DataTable dtpublic;
    public static Byte[] Picdata;

    public static string DbName1;

    
    /// <summary>
    /// Connection string that Amt uses for its SQL Server machine lookup, separate from
    /// _WF_APPLICATION. While it is still empty, that lookup cannot open a connection, the
    /// exception is caught inside Amt, and no line is written.
    /// </summary>
    public static string constr = "";
    public static string DeviceKey = "";
    public static string inoutmode = "0";
    public static string SalCalMode = "0";

    public static DataTable dtshiftLists = new DataTable();

    public static DataTable dtemppolicys = null;
    public static string formname = "";
    public static string sysFormat = "";
    public static string dateformat = "yyyy-MM-dd";
    
    public static string dateformatwithtime = "yyyy-MM-dd HH:mm:ss";
    public static string dateformatwithtimewithdecond = "yyyy-MM-dd HH:mm:ss";

    public static string ApplicationTitle = "AttendanceTracker11.8";

    public static string dateformatwithtimenew = "yyyy-MM-dd HH:mm:ss";

    public static string dateformatwithtimesqlinsert = "yyyy-MM-dd HH:mm:ss";

    public static int wocount = 0;



    public static string smtpname = "";
    public static string port = "";
    public static string emailid = "";
    public static string pwd = "";

    public static int absentsms = 0;
    public static string Nepaldate = "";
    public static string qrya = "";
    public static DateTime fromdate;
    public static DateTime todate;
    public static string processdate = "";
    public static int RealtimeEvent = 0;
    public static int RealtimeEvent1 = 0;
    public static string NepaltodayPrintDate = "";

    public static string photodata1 = "";
    public static string enrollid = "";

    public static string[] shifts = new string[33];
    public static string temp = "NA";
    public static string ServerIP = "127.0.0.1";
    public static int ServerPort = 8100;

    public static String localport = "8101";
    public static String password = "00000000";
    public static string tempresult = "";
    public static string mqry = "";

    public static string DOwnloadPhotosrno = "";
    public static string ipaddress = "";
    public static string Snno = "";
    public static int temp_Alert = 0;
    public static int temp_Sound = 1;
    public static int commpwd = 0;

    public static string deviceid = "";
    public static string punchtime = "";
    public static TimeSpan tcp;


    public static string Company_Per = "";
    public static string Branch_Per = "";


    public static string uid = "";
    public static string language = "";
    public static int loginindex = 1;
    public static string popup = "";


    public static string dbname = "";

    public static string con1 = "";

    public static string uname ="";
    public static string DisplayName = "";
    public static string Parent_UserId = "";
    public static string Per = "";
    public static int id = 0;
    public static string utype = "admin";
    public static string empid = "";
    public static string DeptID = "";
   
    public static string cardno = "";
    public static string PID = null;
    public static string users = "";

    

    public static string srno1 = "";
    public static string srno2 = "";
    public static string srno3 = "";

    public static string rptfrdt = "";
    public static string rpttodt = "";

    public static string year = "";
    public static int AttendnaceDownlolad = 0;
    public static string oldcard = "0";


    public static int result2 = 0;
    public static int result1 = 0;

    public static string SmsConnectionstring = "";

    public static int CountId = 0;

    /// <summary>
    /// The exact text "MS ACCESS" routes insertnewemp, Amt and checklic through AccessDataBase and
    /// makes KEKA_HRMS, Ascent_HRMS, Beehive_HRMS and the insert part of Spine_HRMS do nothing; any
    /// other value means SQL Server.
    /// </summary>
    public static string dbtype;
    /// <summary>
    /// Connection string behind nearly every SQL Server read and write in this class, including the
    /// table creation done in catch blocks.
    /// </summary>
    public static string _WF_APPLICATION;
    public static string tempconstr;

    /// <summary>
    /// Second connection string; of the methods here, only checklic reads through it.
    /// </summary>
    public static string _WF_APPLICATION1; 


    /// <summary>
    /// Left-pads a value with '0' up to maxlength characters. Example: "123" with maxlength 8 gives
    /// limit 5 and returns "00000123". A value already at or over maxlength gives a limit of zero
    /// or less, the loop does not run, and the trimmed value comes back unchanged. A null sVal
    /// throws.
    /// </summary>
    public static string sReplicate1(string sVal, int maxlength)

    {
        int limit=0;
        string temp="";
        string result = "";

        // The length is taken before trimming, so leading or trailing spaces count toward it: "
        // 12" with maxlength 5 gets only two zeros and becomes "0012".
        limit = maxlength - (sVal.ToString().Length);

        for (int i = 0; i < limit; i++)

            temp = temp + "0";

        result = temp + sVal.ToString().Trim();



        return result;



    }

    
    /// <summary>
    /// Any construction resets the shared dtattendance, so creating a second instance discards rows
    /// that an earlier one added.
    /// </summary>
    public Database()
    {
       
        dtattendance = new DataTable();
        dtattendance.TableName = "dt";

        dtattendance.Columns.Add(new DataColumn("Cardno", Type.GetType("System.String")));
        dtattendance.Columns.Add(new DataColumn("PunchDate", Type.GetType("System.String")));
        dtattendance.Columns.Add(new DataColumn("Punchtime", Type.GetType("System.String")));
        dtattendance.Columns.Add(new DataColumn("Machineno", Type.GetType("System.String")));



    }

    /// <summary>
    /// Writes one punch to the KEKA_ERP table (SQL Server only). Direction is 0 for the 1st, 3rd,
    /// 5th… punch of that user's day and 1 for the 2nd, 4th…, worked out from how many rows the
    /// user already has on that date. A punch at an exact time already stored is skipped, and
    /// errors are dropped.
    /// </summary>
    public static  void KEKA_HRMS(int cardno1, int Machineno1, DateTime dast)
    {

        if (dbtype != "MS ACCESS")
        {


            string constr = _WF_APPLICATION; ;
            // The create is tried on every call. When the table already exists, the server error
            // is caught and ignored, so the lookup and insert below still run.
            try
            {
                Database.ExecuteText(constr, "create Table KEKA_ERP(LogIndex Bigint identity(1,1),DeviceNumber int,UserID int, LogDate datetime, Direction int)");
            }
            catch (Exception ex)
            {
            }
            try
            {
                string Machineno = Machineno1.ToString();

                // Any row at the same user and exact timestamp means this punch was stored before,
                // and nothing more is done.
                DataTable DTcheckredundancy = Database.ExecuteTextDataTable(constr, "Select UserID from  KEKA_ERP  Where UserID=" + cardno1 + " and LogDate= '" + (dast.ToString("MMM dd yyyy HH:mm:ss")) + "'");
                if (DTcheckredundancy.Rows.Count > 0)
                {
                }
                else
                {
                    // Style 112 turns LogDate into yyyymmdd, so this counts all of the user's rows
                    // on the punch's calendar day, whatever their time.
                    DataTable DTpunch = Database.ExecuteTextDataTable(constr, "Select UserID from  KEKA_ERP Where UserID=" + cardno1 + " and convert(char(10), LogDate,112)= '" + (dast.ToString("yyyyMMdd")) + "'");


                    // Only one of these branches can insert: a count of 0 fails both tests below,
                    // so a first punch gets exactly one row with Direction 0.
                    if (DTpunch.Rows.Count == 0)
                    {
                        Database.ExecuteText(constr, "insert into KEKA_ERP(UserID,DeviceNumber,LogDate,Direction) values('" + cardno1 + "'," + Machineno + ",'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "',0)");
                    }
                    if (DTpunch.Rows.Count == 1)
                    {
                        Database.ExecuteText(constr, "insert into KEKA_ERP(UserID,DeviceNumber,LogDate,Direction) values('" + cardno1 + "'," + Machineno + ",'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "',1)");
                    }
                    else if (DTpunch.Rows.Count > 1)
                    {
                        // Example: with 3 rows already that day, 3 % 2 is 1, so the fourth punch
                        // goes in with Direction 1; with 2 rows it would go in with 0.
                        if (DTpunch.Rows.Count % 2 == 0)
                        {
                            Database.ExecuteText(constr, "insert into KEKA_ERP(UserID,DeviceNumber,LogDate,Direction) values('" + cardno1 + "'," + Machineno + ",'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "',0)");
                        }


                        else
                        {
                            Database.ExecuteText(constr, "insert into KEKA_ERP(UserID,DeviceNumber,LogDate,Direction) values('" + cardno1 + "'," + Machineno + ",'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "',1)");
                        }
                    }


                }
            }
            catch (Exception ex)
            {
            }


        }


    }

    /// <summary>
    /// Adds an employee for an enrolment number that has no Mst_Employee row yet. Company,
    /// department, shift and similar settings are copied from the employee with the lowest empid;
    /// the name falls back to the enrolment number. If there is no employee to copy from, or the
    /// card already exists, nothing is written, and any failure is dropped in the catch.
    /// </summary>
    public static void insertnewemp(string vEnrollNumber, string sname)
    {

        OleDbConnection mycon = null;
        DataTable dtemmowner;
        if (dbtype == "MS ACCESS")
        {
            // The lowest-empid employee acts as the template, and every copied column below is
            // read from Rows[0] of this result.
            dtemmowner = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
        }
        else
        {
            dtemmowner = Database.ExecuteTextDataTable(_WF_APPLICATION, "SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
        }

        if (dtemmowner.Rows.Count > 0)
        {
            DataTable dt = null;

            // The card number is stored padded to width 8 by WebSocketLoader.sReplicate1, and the
            // duplicate check below looks for that same padded form.
            string paddedCardNo = WebSocketLoader.sReplicate1(vEnrollNumber.ToString(), 8);

            try
            {




                string name = sname;

                if (dbtype == "MS ACCESS")
                {

                     dt = AccessDataBase.GetDataTable("Select  empcode,empname  from mst_employee where CardNo='" + AccessText(paddedCardNo) + "'");

                }
                else
                {
                     dt = Database.ExecuteParamTextDataTable(_WF_APPLICATION, "Select empcode,empname from mst_employee where CardNo=@CardNo", TextParam("@CardNo", paddedCardNo));
                }

                // A matching CardNo means the employee is already present; the method ends without
                // changes.
                if (dt.Rows.Count > 0)
                {


                }
                else
                {

                    // A non-empty sname is kept as it is. A null sname throws on Length and ends
                    // in the catch, so no employee is added.
                    if (name.Length > 0)
                    {



                    }
                    else
                    {
                        name = vEnrollNumber.ToString();
                    }


                    if (dbtype == "MS ACCESS")
                    {
                        // In the Access path, both the join date and the shift start date are set
                        // 400 days before now.
                        DateTime reginForDate = DateTime.Now.AddDays(-400);


                        // Text from the device goes through AccessText so that quotes inside it
                        // cannot end the SQL literal. Template values are pasted as they are, with
                        // numeric columns unquoted, so they must be valid numbers. ReginDate is
                        // written as an empty string.
                        string qry1 = "INSERT INTO [Mst_Employee] ([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate],[ShiftCode],[HalfDayShiftCode],[By_User],ReginDate)" +
                             "     VALUES " +
                              "  ('" + AccessText(name) + "'  ,'','" + AccessText(vEnrollNumber) + "','" + AccessText(vEnrollNumber.ToString().Trim()) + "','" + AccessText(paddedCardNo) + "'," + dtemmowner.Rows[0]["CompanyId"].ToString() + "," + dtemmowner.Rows[0]["Deptid"].ToString() + "," + dtemmowner.Rows[0]["DesigId"].ToString() + "," + dtemmowner.Rows[0]["BranchId"].ToString() + "," + dtemmowner.Rows[0]["OTimePoliceId"].ToString() + ",'"+reginForDate.ToShortDateString()+"'," + dtemmowner.Rows[0]["ShiftId"].ToString() + ",'" + dtemmowner.Rows[0]["ShiftType"].ToString() + "',  '' ,'False',  '" + dtemmowner.Rows[0]["Auto_Shifts"].ToString() + "','" + dtemmowner.Rows[0]["FirstOffDay"].ToString() + "','" + dtemmowner.Rows[0]["SecondOffDayType"].ToString() + "', '" + dtemmowner.Rows[0]["SecondOffDay"].ToString() + "'," + dtemmowner.Rows[0]["HalfDayShiftId"].ToString() + ",'" + dtemmowner.Rows[0]["SecondWeekOffDays"].ToString() + "'," + dtemmowner.Rows[0]["ShiftRemaindays"].ToString() + "," + dtemmowner.Rows[0]["CDays"].ToString() + ",   '"+reginForDate.ToShortDateString()+"','" + dtemmowner.Rows[0]["ShiftCode"].ToString() + "',  '" + dtemmowner.Rows[0]["HalfDayShiftCode"].ToString() + "'," + dtemmowner.Rows[0]["By_User"].ToString() + ",'" + "" + "')";

                        AccessDataBase.InsertData(qry1);
                    }
                    else
                    {

                        // The "01/01/yyyy" format keeps 01/01 as literal digits and puts the
                        // culture's date separator in place of '/', giving the first of January of
                        // the current year as DateofJoin.
                        string qry = "INSERT INTO [dbo].[Mst_Employee]" +
                              "([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType],[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] ,[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] ,[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])" +
                                    "     VALUES     (@EmpName,'',@EmpCode,@EmpCode,@CardNo," + dtemmowner.Rows[0]["CompanyId"].ToString() + "," + dtemmowner.Rows[0]["Deptid"].ToString() + "," + dtemmowner.Rows[0]["DesigId"].ToString() + "," + dtemmowner.Rows[0]["BranchId"].ToString() + "," + dtemmowner.Rows[0]["OTimePoliceId"].ToString() + ",'" + DateTime.Now.ToString("01/01/yyyy") + "','','','" + dtemmowner.Rows[0]["ShiftId"].ToString() + "','','',0,'','','','',1,'',1,1,getdate(),'','','',1,getdate(),1,'','','','','',1,'',1,'')";


                        // Name, code and card are sent as parameters; the enrolment number fills
                        // both EmpCode and pwd.
                        Database.ExecuteParamText(_WF_APPLICATION, qry, TextParam("@EmpName", name), TextParam("@EmpCode", vEnrollNumber), TextParam("@CardNo", paddedCardNo));

                        qry = "";
                        // Shift settings are copied onto the row with the highest empid, which is
                        // taken to be the row just inserted. The update therefore has to come
                        // right after the insert, because another insert in between would receive
                        // these values instead.
                        Database.ExecuteText(_WF_APPLICATION, "update mst_employee  Set  shiftType ='" + dtemmowner.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dtemmowner.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dtemmowner.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dtemmowner.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dtemmowner.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dtemmowner.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dtemmowner.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dtemmowner.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)");
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }

    }

    /// <summary>
    /// Same duplicate check and day-count alternation as KEKA_HRMS, writing to Ascent_HRMS with
    /// Mode 'I' for odd-numbered punches of the day and 'O' for even ones. It runs only when dbtype
    /// is not "MS ACCESS" and, unlike KEKA_HRMS, does not try to create the table.
    /// </summary>
    public static void Ascent_HRMS(int cardno1, int Machineno, DateTime dast)
    {

        if (dbtype != "MS ACCESS")
        {


            string constr = _WF_APPLICATION; ;
            try
            {


                DataTable DTcheckredundancy = Database.ExecuteTextDataTable(constr, "Select * from  Ascent_HRMS Where UserID=" + cardno1 + " and PunchTime= '" + (dast.ToString("MMM dd yyyy HH:mm:ss")) + "'");
                if (DTcheckredundancy.Rows.Count > 0)
                {
                }
                else
                {
                    DataTable DTpunch = Database.ExecuteTextDataTable(constr, "Select * from  Ascent_HRMS Where UserID=" + cardno1 + " and convert(char(10), PunchTime,112)= '" + (dast.ToString("yyyyMMdd")) + "'");


                    if (DTpunch.Rows.Count == 0)
                    {
                        // The card number fills both EmpNo and UserID, the machine number goes
                        // into IP as text, and IsProcessed starts at 0.
                        Database.ExecuteText(constr, "insert into Ascent_HRMS(EmpNo,UserID,PunchTime,Mode,IP,IsProcessed) values('" + cardno1 + "'," + cardno1 + ",'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "','I','" + Machineno + "',0)");
                    }
                    if (DTpunch.Rows.Count == 1)
                    {
                        Database.ExecuteText(constr, "insert into Ascent_HRMS(EmpNo,UserID,PunchTime,Mode,IP,IsProcessed) values('" + cardno1 + "'," + cardno1 + " ,'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "','O','" + Machineno + "',0)");
                    }
                    else if (DTpunch.Rows.Count > 1)
                    {
                        // Example: a fifth punch sees 4 rows, 4 % 2 is 0, so it goes in as 'I'.
                        if (DTpunch.Rows.Count % 2 == 0)
                        {
                            Database.ExecuteText(constr, "insert into Ascent_HRMS(EmpNo,UserID,PunchTime,Mode,IP,IsProcessed) values('" + cardno1 + "'," + cardno1 + ",'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "','I','" + Machineno + "',0)");
                        }


                        else
                        {
                            Database.ExecuteText(constr, "insert into Ascent_HRMS(EmpNo,UserID,PunchTime,Mode,IP,IsProcessed) values('" + cardno1 + "'," + cardno1 + ",'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "','O','" + Machineno + "',0)");
                        }

                    }

                }
            }
            catch (Exception ex)
            {
            }


        }


    }

    public static void greytHR_API(int cardno1, int Machineno, DateTime dast)
    {
    }

    /// <summary>
    /// Writes a punch to the Attendance table with ischeckin 1 for odd-numbered punches of the day
    /// and 0 for even ones. It has no dbtype check, so with "MS ACCESS" the SQL Server calls simply
    /// fail and the catch drops the error.
    /// </summary>
    public static void ZOHO_HRMS(int cardno1, int Machineno, DateTime dast)
    {


        string constr = _WF_APPLICATION; ;
        try
        {

            // Style 112 compares the date as yyyymmdd, and both bounds are the punch's day, so
            // this returns every raw punch on that day from every machine and card. Its row count
            // sets how many times the loop body runs.
            DataTable dayPunches = Database.ExecuteTextDataTable(constr, "select  machineno, punchdatetime ,cardno   from Tran_MachineRawPunch where      convert(varchar, punchdatetime,112)   Between   '" + dast.ToString("yyyyMMdd") + "'  and   '" + dast.ToString("yyyyMMdd") + "'  order by  punchdatetime ");

            for (int i = 0; i <= dayPunches.Rows.Count - 1; i++)
            {
                string machineNumber = Machineno.ToString();


                // Using the same value for both ends of BETWEEN makes this an exact-time match, so
                // a punch already stored at that second is skipped.
                DataTable DTcheckredundancy = Database.ExecuteTextDataTable(constr, "Select employeeID from  Attendance  Where employeeID='" + cardno1 + "' and eventTime between  '" + (dast.ToString("MMM dd yyyy HH:mm:ss")) + "'  and '" + (dast.ToString("MMM dd yyyy HH:mm:ss")) + "' ");
                if (DTcheckredundancy.Rows.Count > 0)
                {
                }
                else
                {
                    DataTable DTpunch = Database.ExecuteTextDataTable(constr, "Select employeeID from  Attendance  Where employeeID='" + cardno1 + "' and convert(char(10),eventTime,112)  =  '" + (dast.ToString("yyyyMMdd")) + "' ");


                    // Worked mapping of existing rows to ischeckin: 0→1, 1→0, 2→1, then above 2
                    // even→1 and odd→0. For example, 5 earlier rows give 5 % 2 = 1, so the sixth
                    // punch is stored as 0.
                    if (DTpunch.Rows.Count == 0)
                    {
                        Database.ExecuteText(constr, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardno1 + "','" + (dast.ToString("yyyy-MM-dd HH:mm:ss")) + "',1,getdate())");
                    }
                    if (DTpunch.Rows.Count == 1)
                    {
                        Database.ExecuteText(constr, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardno1 + "','" + (dast.ToString("yyyy-MM-dd HH:mm:ss")) + "',0,getdate())");
                    }
                    if (DTpunch.Rows.Count == 2)
                    {
                        Database.ExecuteText(constr, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardno1 + "','" + (dast.ToString("yyyy-MM-dd HH:mm:ss")) + "',1,getdate())");
                    }

                    else if (DTpunch.Rows.Count > 2)
                    {

                        int status = DTpunch.Rows.Count % 2;
                        if (status == 0)
                        {
                            Database.ExecuteText(constr, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardno1 + "','" + (dast.ToString("yyyy-MM-dd HH:mm:ss")) + "',1,getdate())");
                        }


                        else
                        {
                            Database.ExecuteText(constr, "insert into Attendance(employeeID,eventTime,ischeckin,downloadDate) values('" + cardno1 + "','" + (dast.ToString("yyyy-MM-dd HH:mm:ss")) + "',0,getdate())");
                        }

                    }

                }
            }
        }
        catch (Exception ex)
        {
        }

    }



    /// <summary>
    /// Stores a punch in AttendanceBioMetric unless the same employee code and exact time are
    /// already there. No in/out flag is derived here; Status is always written as 0.
    /// </summary>
    public static void Beehive_HRMS(int cardno1, int Machineno, DateTime dast)
    {

        if (dbtype != "MS ACCESS")
        {
            string constr = _WF_APPLICATION; 

             


          try
          {





                DataTable DTcheckredundancy = Database.ExecuteTextDataTable(constr, "Select Employee_Code from AttendanceBioMetric where Employee_Code='" + cardno1 + "'  and Attendance_Date_With_Time='" + (dast.ToString("MMM dd yyyy HH:mm:ss")) + "'");
                if (DTcheckredundancy.Rows.Count > 0)
                {
                }
                else
                {
                    // The insert goes through ExecuteTextDataTable, whose empty result table is
                    // discarded. Created_Date receives the punch time, not the current time.
                    Database.ExecuteTextDataTable(_WF_APPLICATION, "insert into AttendanceBioMetric(BiometricMachine_ID,Employee_Code,Attendance_Date_With_Time,Created_Date,Status) values(" + Machineno + "," + cardno1 + " ,'" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "','" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "',0)");
                }
            }
            catch (Exception ex)
            {
            }


        }


    }



    /// <summary>
    /// Writes a punch to AttenInfo, with the in/out flag set by how the machine is configured in
    /// mst_machineType1. The INoutmode argument is always replaced by that lookup. When the lookup
    /// finds no row, or the row says "In/Out", the flag alternates 'I'/'O' by the day's row count;
    /// otherwise the configured text itself is stored.
    /// </summary>
    public static void Spine_HRMS(int empcode, DateTime dats, string Machineno, string INoutmode=null)
    {

        // This lookup runs before the dbtype check and outside any try, so a failure here goes
        // back to the caller.
        DataTable dtstatus = Database.ExecuteParamTextDataTable(_WF_APPLICATION , "select  In_out1 from mst_machineType1 where MachineNo=@MachineNo", TextParam("@MachineNo", Machineno));
        if (dtstatus.Rows.Count > 0)
        {
            INoutmode = dtstatus.Rows[0]["In_out1"].ToString();
        }
        else
        {
            INoutmode = "In/Out";
        }

        if (dbtype != "MS ACCESS")
        {


            try
            {

                int cardno1 = empcode;
                DateTime Accesstime = dats;

                string constr = _WF_APPLICATION; 
                try
                {
                    DataTable DTcheckredundancy = Database.ExecuteTextDataTable(constr, "Select TicketNo from  AttenInfo Where TicketNo=" + cardno1 + " and EntryDate= '" + (Accesstime.ToString("MMM dd yyyy HH:mm:ss")) + "'");
                    if (DTcheckredundancy.Rows.Count > 0)
                    {
                    }
                    else
                    {

                        // Alternation works as in KEKA_HRMS: 0 earlier rows → 'I', 1 → 'O', then
                        // even → 'I' and odd → 'O'.
                        if (INoutmode == "In/Out")
                        {
                            DataTable DTpunch2 = Database.ExecuteTextDataTable(constr, "Select TicketNo from  AttenInfo Where TicketNo=" + cardno1 + " and convert(char(10), EntryDate,112)= '" + (Accesstime.ToString("yyyyMMdd")) + "'");


                            if (DTpunch2.Rows.Count == 0)
                            {
                                Database.ExecuteParamText(constr, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag,Location) values('" + cardno1 + "'," + cardno1 + ",'" + (Accesstime.ToString("MM/dd/yyyy HH:mm:ss")) + "','" + (Accesstime.ToString("MM/dd/yyyy HH:mm:ss")) + "','I',@Location)", TextParam("@Location", Machineno));
                            }
                            if (DTpunch2.Rows.Count == 1)
                            {
                                Database.ExecuteParamText(constr, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag,Location) values('" + cardno1 + "'," + cardno1 + ",'" + (Accesstime.ToString("MM/dd/yyyy HH:mm:ss")) + "','" + (Accesstime.ToString("MM/dd/yyyy HH:mm:ss")) + "','O',@Location)", TextParam("@Location", Machineno));
                            }
                            else if (DTpunch2.Rows.Count > 1)
                            {
                                if (DTpunch2.Rows.Count % 2 == 0)
                                {
                                    Database.ExecuteParamText(constr, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag,Location) values('" + cardno1 + "'," + cardno1 + ",'" + (Accesstime.ToString("MM/dd/yyyy HH:mm:ss")) + "','" + (Accesstime.ToString("MM/dd/yyyy HH:mm:ss")) + "','I',@Location)", TextParam("@Location", Machineno));
                                }
                                else
                                {
                                    Database.ExecuteParamText(constr, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag,Location) values('" + cardno1 + "'," + cardno1 + ",'" + (Accesstime.ToString("MM/dd/yyyy HH:mm:ss")) + "','" + (Accesstime.ToString("MM/dd/yyyy HH:mm:ss")) + "','O',@Location)", TextParam("@Location", Machineno));
                                }
                            }
                        }
                        else
                        {

                            // In this branch the dates are written as yyyy-MM-dd rather than
                            // MM/dd/yyyy, and the configured mode text goes into InOutFlag
                            // unchanged.
                            Database.ExecuteParamText(constr, "insert into AttenInfo(EmpCode,TicketNo,EntryDate,EntryTime,InOutFlag,Location) values('" + cardno1 + "'," + cardno1 + ",'" + (Accesstime.ToString("yyyy-MM-dd HH:mm:ss")) + "','" + (Accesstime.ToString("yyyy-MM-dd HH:mm:ss")) + "',@InOutFlag,@Location)", TextParam("@InOutFlag", INoutmode), TextParam("@Location", Machineno));

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error goes up to the outer catch, which then tries to create the table.
                    throw;
                }
            }
            catch (Exception ex)
            {
                // The punch that triggered this catch is not written again. If the table is
                // created here, only later calls will store rows in it, and a failing create is
                // ignored.
                try
                {
                    Database.ExecuteText(_WF_APPLICATION, " CREATE TABLE [dbo].[AttenInfo]([srno] [int] IDENTITY(1,1) NOT NULL,[EmpCode] [nvarchar](10) NULL,[TicketNo] [int] NULL,[EntryDate] [datetime] NULL,[InOutFlag] [nvarchar](1) NULL,[EntryTime] [datetime] NULL,[TrfFlag] [smallint] NULL,[UpdateUID] [nvarchar](20) NULL,[Location] [nvarchar](50) NULL) ON [PRIMARY] ");



                }
                catch (Exception)
                {
                }
            }


        }
    }

    /// <summary>
    /// Posts one punch as JSON to the URL stored in serviceUrls.txt. The punch date is sent as
    /// yyyy-MM-dd and its time as HH:mm:ss. Any failure, including a missing file, is caught and
    /// dropped, so the caller learns nothing about whether the post arrived.
    /// </summary>
    public static void Next_Erp(string ServiceProviderId, int EnrollNumber, DateTime dats,string devicesrno)
    {
        try
        {

            // The ID is built from the current local time down to the second plus the AM/PM
            // designator, so two calls in the same second send the same UniqueID.
            string uniqueno = System.DateTime.Now.ToString("yyyyMMddHHmmsstt");

            // The file name is resolved against the process's current working directory, not the
            // executable's folder, and its whole text is used as the URL.
            string serviceUrls = System.IO.File.ReadAllText(Path.GetFullPath("serviceUrls.txt")).ToString();

            // The values are joined into the JSON text as they are, without escaping, so a quote
            // or backslash in ServiceProviderId or devicesrno would change the payload.
            string postData = "{\"ServiceProviderId\":\"" + ServiceProviderId + "\",\"PunchDetails\": [{\"UniqueID\":\"" + uniqueno + "\",\"EnrollNumber\":\"" + EnrollNumber + "\",\"DeviceID\":\"" + devicesrno + "\",\"PunchDate\":\"" + dats.ToString("yyyy-MM-dd") + "\",\"PunchTime\":\"" + dats.ToString("HH:mm:ss") + "\"}] }";


            SendAnSMSMessage(postData, serviceUrls);


        }
        catch (Exception ex)
        {
        }


    }

    /// <summary>
    /// Inserts a punch into TimeSheet. If that fails, the catch tries to create the table; the
    /// punch that failed is not inserted again, and an error from the create itself goes back to
    /// the caller.
    /// </summary>
    public static void Farvision_Erp(int Tenantid, string Cardno, DateTime PunchDate, decimal PunchTime, string Machinecode)
    {
        try
        {
              

              // Tenantid and PunchTime are joined into the SQL text, with PunchTime rendered in
              // the current culture's number format, while Cardno and Machinecode go as
              // parameters.
              ExecuteParamText(_WF_APPLICATION, " insert into   TimeSheet(Tenantid,Cardno,PunchDate,PunchTime,Machinecode,createon) Values(" + Tenantid + ", @Cardno, '" + PunchDate.ToString("yyyy-MM-dd") + "', " + PunchTime + " ,@Machinecode,GETDATE()) ", TextParam("@Cardno", Cardno), TextParam("@Machinecode", Machinecode));
          

        }
        catch (Exception ex)
        {
             

            ExecuteText(_WF_APPLICATION, " Create Table TimeSheet (Id Bigint Identity(1,1),Tenantid int,Cardno Nvarchar(50),PunchDate Datetime,PunchTime Decimal(8,2),Machinecode  Nvarchar(50),IsImported bit,createon Datetime,ModifiedON Datetime)");

        }
    }

    /// <summary>
    /// Stores a punch in People_Attendance unless one exists for the same Empid at the exact time,
    /// with isRead 0. Any failure leads to an attempt to create the table, and an error from that
    /// attempt reaches the caller.
    /// </summary>
    public static void People_Soft_Software(int cardno1, DateTime dast)
    {


        try
        {



            DataTable DTcheckredundancy = Database.ExecuteTextDataTable(_WF_APPLICATION, "Select Empid from  People_Attendance Where Empid=" + cardno1 + " and Punch_Date_Time= '" + (dast.ToString("MMM dd yyyy HH:mm:ss")) + "'");
            if (DTcheckredundancy.Rows.Count > 0)
            {
            }
            else
            {

                Database.ExecuteText(_WF_APPLICATION, "insert into People_Attendance(Empid,Punch_Date_Time,isRead,Record_LastUpdated) values('" + cardno1 + "','" + (dast.ToString("MM/dd/yyyy HH:mm:ss")) + "',0,getdate())");
            }


        }
        catch (Exception ex)
        {
            Database.ExecuteText(_WF_APPLICATION, " Create table People_Attendance(ID Bigint Identity(1, 1), Empid Varchar(50), Punch_Date_Time Datetime, isRead int,  Record_LastUpdated datetime)");
        }

    }


    /// <summary>
    /// Sends data as a JSON POST to url and reads the whole response body. Exceptions are caught
    /// and dropped, and nothing is returned.
    /// </summary>
    public static void greythr_sendData(String data, String url)
    {
        String result = "";
        try
        {



            // ServicePointManager.SecurityProtocol applies to the whole process, so this also
            // changes the protocols allowed for every later request made anywhere in the program.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls |
                    SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // The timeout is in milliseconds: 50000 is 50 seconds for the request to get a
            // response.
            request.Timeout = 50000;
            request.Headers.Add("", "");
            request.Method = "POST";
            request.ContentType = "application/json";
        
            HttpWebResponse response;
            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(data);
            }

            response = (HttpWebResponse)request.GetResponse();

            using (var streamReader = new StreamReader(response.GetResponseStream()))
            {
                var responseServices = streamReader.ReadToEnd();
                result = responseServices.ToString(); // result is the response string
            }
        }
        catch (Exception ex) { }
    }

    /// <summary>
    /// General JSON POST helper, also used by Next_Erp for its punch upload. Like greythr_sendData,
    /// it sets the process-wide protocols, allows 50 seconds, reads the response and drops any
    /// exception.
    /// </summary>
    public static void SendAnSMSMessage(String data, String url)
    {
        String result = "";
        try
        {
             

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls |
                     SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = 50000;
            request.Method = "POST";
            request.ContentType = "application/json";
          
             

            HttpWebResponse response;
            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(data);
            }

            response = (HttpWebResponse)request.GetResponse();

             
            using (var streamReader = new StreamReader(response.GetResponseStream()))
            {
                var responseServices = streamReader.ReadToEnd();
                result = responseServices.ToString(); // result is the response string
            }
         
        }
        catch (Exception ex) {

           
        }
    }

    //--------------------------------------------------------------------------



    public static string monthlyperformance(string fordate, string Todate)
    {
        string tmpqry = "";

        // Only builds and returns the SQL text; nothing runs here. fordate and Todate are placed
        // inside the literals, and rows are kept when dateoffice, cast to date, falls in that
        // inclusive range. The inner join on temp_empid limits the result to employees already in
        // that table, so the caller must fill it before running this query. Output is ordered by
        // empid and then by day.
        tmpqry = @"
    SELECT   me.empcode AS PayCode, 
             me.Empname, 
             me.dept_names as Dept_name, 
             ta.presentvalue as presentvalue, 
            -- ta.otduration AS overtime, 
              ta.absentvalue, 
            -- ta.leavevalue                                       AS leave, 
             ta.shiftattended                                    AS shift, 
             ta.hoursworked                                      AS Hours_Worked, 
              holiday_value                                       AS Holiday, 
              wo_value                                            AS WO, 
            -- RIGHT(convert(varchar(20),ta.shiftstarttime,100),7) AS [ShiftStartTime], 
            ta.in1                                              AS [InTime], 
            ta.out2                                             AS [OutTime], 
            -- dbo.converttime(ta.hoursworked)                     AS [HoursWorks], 
            -- bsalary, 
             ta.status                          AS Status, 
            -- dbo.converttime(ta.latearrival)    AS [LateArrival], 
              me.empid                     AS [Clatearrival], 
             --dbo.converttime(ta.otduration)     AS [OTDuration1], 
            --- ta.otduration                      AS [cotduration], 
             --CONVERT( char(05),ta.out1,108)     AS [LunchOut], 
           --  CONVERT (char(5), ta.in2,108)      AS [LunchIn], 
            -- dbo.converttime(ta.earlyarrival)   AS [EarlyArrival], 
            -- ta.earlyarrival                    AS [earlyarrival1], 
            -- dbo.converttime(ta.earlydeparture) AS [EarlyDeparture], 
             --ta.earlydeparture                  AS [cearlydeparture], 
             --dbo.converttime(ta.exclunchhours)  AS [ExcessLunchHour], 
             --dbo.converttime(ta.otduration)     AS [OTDuration], 
             --ta.otamount                        AS [OTAmount], 
            -- dbo.converttime(ta.osduration)     AS [OverStay], 
             ta.dateoffice                      AS PerformanceDate, 
             --ta.leavecode                       AS leave1 , 
             --ta.totallosshrs, 
             --dbo.converttime(datediff(mi,out1,in2))                                              AS accesslunch,
             --dbo.converttime(datediff(mi,lunchstarttime,lunchendtime))                           AS breaktime,
             --dbo.converttime((datediff(mi,out1,in2))-(datediff(mi,lunchstarttime,lunchendtime))) AS timeloss, 
             --ta.lunchearlydeparture, 
             --ta.lunchlatearrival, 
            -- ta.leavevalue   AS cleave, 
             --ta.absentvalue AS cabsent, 
             --ta.presentvalue AS cpresent, 
            -- ( 
             --       SELECT Count(*) 
             --       FROM   temp_empid)                          as totalemp , 
             day(dateoffice)                                    AS days, 
             --isnull(right(convert(varchar(5),ta.in1,108),7),'') AS [InTime1] , 
             --ta.out2                                            AS outtime1, 
             branch_names as branch_name , 
             c.companyname as CompanyNAme, 
            -- c.address                       AS companyaddress, 
             CONVERT(char(10),'" + fordate + @"',103)  AS temp1, 
             CONVERT(char(10),'" + Todate + @"',103)   AS temp2, 
             LEFT(datename(dw,dateoffice),3) AS temp3, 
              me.desig_names                   AS temp4, 
             't1'                            AS temp5, 
             IsNull(HOURSWORKED,0)                           AS temp6 
    FROM     dbo.tran_attendance             AS ta
             inner join dbo.mst_employee    AS me on  me.empid =ta.empid 
              inner join   temp_empid  AS e on  me.empid =e.empid  
              inner join  mst_company as c on   me.companyid=c.companyid  
            
    WHERE    
   cast(ta.dateoffice as date) BETWEEN cast('" + fordate + @"' as date) AND      cast('" + Todate + @"' as date)   
    ORDER BY me.empid, 
             ta.dateoffice 
  ";
        // temp1 and temp2 repeat the first ten characters of the two date strings, because CONVERT
        // of a string to char(10) just truncates it.
        return tmpqry;

    }




    /// <summary>
    /// Runs a stored procedure (PrepareCommand sets that command type) on a connection that lives
    /// only for this call, and returns the rows affected. The using block closes the connection
    /// even when execution throws.
    /// </summary>
    public static int ExecuteNonQuery(string conectionString, string commandText, SqlParameter[] commandParms)



    {



        SqlCommand cmd = new SqlCommand();



        using (SqlConnection conn = new SqlConnection(conectionString))



        {



            PrepareCommand(cmd, conn, null, commandText, commandParms);




            // CommandTimeout is in seconds, so a long procedure may run for over five hours before
            // the client gives up.
            cmd.CommandTimeout = 20000;


            int val = cmd.ExecuteNonQuery();



            // Clearing detaches the SqlParameter objects from this command so the caller can add
            // them to another one; a parameter that still belongs to a collection cannot be added
            // to a second one.
            cmd.Parameters.Clear();



            return val;



        }



    }


    /// <summary>
    /// Creates the language table holding English, as the dashboards do when their read of it fails. A failure here
    /// too (the table is there after all, or the server cannot be reached) is left, and the caller goes on in English.
    /// </summary>
    public static void CreateLanguageTable()
    {
        try
        {
            // The insert is reached only when the create succeeds, so an existing language table
            // never gets a second 'English' row from here.
            ExecuteText(_WF_APPLICATION, "Create Table          language (lanname varchar(100))");
            ExecuteText(_WF_APPLICATION, "Insert into language values('English') ");
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Runs plain SQL text on its own short-lived connection with a 180-second timeout. It returns
    /// rows affected, which is -1 for statements such as CREATE TABLE that affect no rows.
    /// </summary>
    public static int ExecuteText(string conectionString, string commandText)

    {



        SqlCommand cmd = new SqlCommand();



        using (SqlConnection conn = new SqlConnection(conectionString))



        {



            PrepareCommandText(cmd, conn, null, commandText);


            cmd.CommandTimeout = 180;


            int val = cmd.ExecuteNonQuery();




            cmd.Parameters.Clear();




            return val;



        }



    }


    /// <summary>
    /// Same as ExecuteText, but also attaches parameters. Callers build those with TextParam so
    /// that device-supplied text reaches the server as values rather than as part of the SQL.
    /// </summary>
    private static int ExecuteParamText(string conectionString, string commandText, params SqlParameter[] commandParms)

    {

        SqlCommand cmd = new SqlCommand();

        using (SqlConnection conn = new SqlConnection(conectionString))

        {

            PrepareCommandText(cmd, conn, null, commandText);

            cmd.CommandTimeout = 180;

            // Parameters are added after PrepareCommandText, which opens the connection and sets
            // the text; the order does not matter to the server, because parameters are sent when
            // the command runs.
            cmd.Parameters.AddRange(commandParms);

            int val = cmd.ExecuteNonQuery();

            cmd.Parameters.Clear();

            return val;

        }

    }


    private static SqlParameter TextParam(string parametername, string value)
    {
        // A null value becomes an empty string, because a parameter whose Value is null is treated
        // as not supplied. The type is inferred from the string, so it goes as NVarChar.
        return new SqlParameter(parametername, value ?? "");
    }

    private static string AccessText(string value)
    {
        // Doubles every single quote so the value stays inside a quoted Access literal, for
        // example it's → it''s; null becomes an empty string.
        return (value ?? "").Replace("'", "''");
    }




    /// <summary>
    /// Runs a stored procedure inside the caller's transaction and on its connection. Opening,
    /// committing and closing stay with the caller, and the default command timeout applies.
    /// </summary>
    public static int ExecuteNonQuery(SqlTransaction trans, string commandText, SqlParameter[] commandParms)



    {



        SqlCommand cmd = new SqlCommand();



        PrepareCommand(cmd, trans.Connection, trans, commandText, commandParms);



        int val = cmd.ExecuteNonQuery();



        cmd.Parameters.Clear();



        return val;



    }



    /// <summary>
    /// Runs a stored procedure on a connection the caller owns. PrepareCommand opens it if needed,
    /// and it is left open afterwards.
    /// </summary>
    public static int ExecuteNonQuery(SqlConnection SqlCon, string commandText, SqlParameter[] commandParms)





    {



        SqlCommand cmd = new SqlCommand();



        PrepareCommand(cmd, SqlCon, null, commandText, commandParms);



        int val = cmd.ExecuteNonQuery();



        cmd.Parameters.Clear();



        return val;



    }



    /// <summary>
    /// Returns an open reader for a stored procedure. The connection is not in a using block
    /// because the reader must keep it open; CloseConnection closes it when the reader is closed,
    /// so the caller must close or dispose the reader.
    /// </summary>
    public static SqlDataReader ExecuteReader(string conectionString, string commandText, SqlParameter[] commandParms)




    {



        SqlCommand cmd = new SqlCommand();



        SqlConnection conn = new SqlConnection(conectionString);



        try



        {



            PrepareCommand(cmd, conn, null, commandText, commandParms);


            SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            cmd.Parameters.Clear();

            return rdr;



        }



        catch (Exception ex)



        {



            // On failure no reader exists to close the connection, so it is closed here before the
            // exception is rethrown.
            conn.Close();



            throw ex;



        }



    }





    /// <summary>
    /// Text-command version of ExecuteReader without parameters. The command is created with the
    /// default Text type, and the caller must close the reader to free the connection.
    /// </summary>
    public static SqlDataReader ExecuteReader(string conectionString, string commandText)




    {



        SqlCommand cmd = new SqlCommand();



        SqlConnection conn = new SqlConnection(conectionString);



        try



        {



            conn.Open();



            cmd = new SqlCommand(commandText, conn);



            SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);



            return rdr;



        }



        catch (Exception ex)



        {



            conn.Close();



            throw ex;



        }



    }

    /// <summary>
    /// Appends one fixed-width line per punch to the file named in ExcelPath.txt, but only when the
    /// machine has a row in Mst_MachineType1. Errors at either level are caught and dropped, so
    /// nothing is written and the caller is not told.
    /// </summary>
    public static void Amt(String deviceno, String cardno, DateTime punchdatetime)
    {
        try
        {

            // The card is padded to 10 digits here, before the lookup, and used in that form in
            // the output line.
            cardno = sReplicate1(cardno, 10);

            DataTable dtstatus;

            string status = "";


            if (dbtype == "MS ACCESS")
            {

                dtstatus = AccessDataBase.GetDataTable("Select In_out1   from Mst_MachineType1  where  MachineNo =" + deviceno ?? "");
            }
            else
            {
                // This path connects with the static constr field, not _WF_APPLICATION.
                dtstatus = Database.ExecuteParamTextDataTable(constr, "Select  In_out1 from    Mst_MachineType1 where  MachineNo =@MachineNo ", TextParam("@MachineNo", deviceno.Trim()));


            }

            if (dtstatus.Rows.Count > 0)
            {
                status = dtstatus.Rows[0]["In_out1"].ToString();

                string machinestatus = "01";
                // Only an In_out1 of exactly "In" after trimming gives "01"; every other value,
                // including "In/Out" and an empty one, gives "02".
                if (status.Trim() == "In")
                {
                    machinestatus = "01";
                }
                else
                {
                    machinestatus = "02";
                }

                try
                {
                    int transtype = 31;

                    deviceno = sReplicate1(deviceno, 4);
                    string excelpath = System.IO.File.ReadAllText(Path.GetFullPath("ExcelPath.txt")).ToString();

                    // Line layout: "31", the punch as yyyyMMddHHmm (12 digits), a literal "00",
                    // the 2-digit status, the 10-digit card and the 4-digit device, which is 32
                    // characters when card and device fit their widths. Example: card "123"
                    // becomes "0000000123" and device "7" becomes "0007".
                    string excelData = transtype.ToString() + punchdatetime.ToString("yyyyMMddHHmm") + "00" + machinestatus+cardno+deviceno;

                    FileStream ostrm;
                    StreamWriter writer;

                    // Append mode creates the file when it is missing and always writes at its
                    // end; the path inside ExcelPath.txt is resolved against the current working
                    // directory.
                    ostrm = new FileStream(Path.GetFullPath(excelpath), FileMode.Append);
                    writer = new StreamWriter(ostrm);

                    writer.WriteLine(excelData);
                    writer.Close();
                    ostrm.Close();
                }
                catch (Exception ex)
                {
                }

            }

        }
        catch (Exception ex)
        {

        }


    }


    /// <summary>
    /// Same as ExecuteReader, but with SequentialAccess so that large column values can be
    /// streamed. Columns must then be read in order, and a value skipped over cannot be read again.
    /// </summary>
    public static SqlDataReader ExecuteBLOBReader(string conectionString, string commandText, SqlParameter[] commandParms)




    {



        SqlCommand cmd = new SqlCommand();



        SqlConnection conn = new SqlConnection(conectionString);



        try



        {



            PrepareCommand(cmd, conn, null, commandText, commandParms);


            SqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection);

            cmd.Parameters.Clear();

            return rdr;



        }



        catch (Exception ex)



        {



            conn.Close();



            throw ex;



        }



    }





    /// <summary>
    /// Runs a stored procedure and returns the first column of the first row, or null when no row
    /// comes back. A database NULL arrives as DBNull.Value.
    /// </summary>
    public static Object ExecuteScalar(string conectionString, string commandText, SqlParameter[] commandParameter)



    {



        SqlCommand cmd = new SqlCommand();



        using (SqlConnection conn = new SqlConnection(conectionString))



        {



            PrepareCommand(cmd, conn, null, commandText, commandParameter);



            Object result = cmd.ExecuteScalar();



            cmd.Parameters.Clear();



            return result;



        }



    }



    /// <summary>
    /// Plain-text version of ExecuteScalar, with the same null and DBNull results.
    /// </summary>
    public static Object ExecuteTextScalar(string conectionString, string commandText)



    {



        SqlCommand cmd = new SqlCommand();



        using (SqlConnection conn = new SqlConnection(conectionString))



        {



            PrepareCommandText(cmd, conn, null, commandText);



            Object result = cmd.ExecuteScalar();



            cmd.Parameters.Clear();



            return result;



        }



    }





    /// <summary>
    /// Fills and returns a table from a stored procedure. The 100000-second timeout allows very
    /// long reports, and the using block closes the connection after Fill.
    /// </summary>
    public static DataTable ExecuteDataTable(string connectionString, String commandtext, SqlParameter[] commandParmeter)



    {



        SqlCommand cmd = new SqlCommand();



        DataTable dt = new DataTable();




        using (SqlConnection conn = new SqlConnection(connectionString))



        {







            PrepareCommand(cmd, conn, null, commandtext, commandParmeter);


            cmd.CommandTimeout = 100000;

            SqlDataAdapter adp = new SqlDataAdapter();



            adp = new SqlDataAdapter(cmd);



            adp.Fill(dt);


            cmd.Parameters.Clear();



            return dt;



        }



    }



    /// <summary>
    /// Fills and returns a table from plain SQL text with a 1000-second timeout. PrepareCommandText
    /// opens the connection first, so Fill leaves it open, and the using block closes it.
    /// </summary>
    public static DataTable ExecuteTextDataTable(string connectionString, String commandtext)



    {



        SqlCommand cmd = new SqlCommand();



        DataTable dt = new DataTable();




        using (SqlConnection conn = new SqlConnection(connectionString))



        {



            cmd.CommandTimeout = 1000;
            cmd.CommandType = CommandType.Text;
            cmd.CommandType = CommandType.Text;

            PrepareCommandText(cmd, conn, null, commandtext);



            SqlDataAdapter adp = new SqlDataAdapter();



            adp = new SqlDataAdapter(cmd);



            adp.Fill(dt);

            cmd.Parameters.Clear();



            return dt;



        }



    }


    /// <summary>
    /// Parameterised version of ExecuteTextDataTable; it is private, and the punch writers and
    /// insertnewemp use it for values that come from devices.
    /// </summary>
    private static DataTable ExecuteParamTextDataTable(string connectionString, String commandtext, params SqlParameter[] commandParms)

    {

        SqlCommand cmd = new SqlCommand();

        DataTable dt = new DataTable();

        using (SqlConnection conn = new SqlConnection(connectionString))

        {

            cmd.CommandTimeout = 1000;

            PrepareCommandText(cmd, conn, null, commandtext);

            cmd.Parameters.AddRange(commandParms);

            SqlDataAdapter adp = new SqlDataAdapter(cmd);

            adp.Fill(dt);

            cmd.Parameters.Clear();

            return dt;

        }

    }







    /// <summary>
    /// Produces the Base64 text of the password's UTF-8 bytes; for example, "abc" becomes "YWJj".
    /// Decryptdata reverses it, and a null password throws.
    /// </summary>
    public static string Encryptdata(string password)
    {
        string strmsg = string.Empty;
        byte[] encode = new byte[password.Length];
        encode = Encoding.UTF8.GetBytes(password);
        strmsg = Convert.ToBase64String(encode);
        return strmsg;
    }



    /// <summary>
    /// Reverses Encryptdata by turning the Base64 text back into bytes and decoding them as UTF-8.
    /// Input that is not valid Base64 throws FormatException.
    /// </summary>
    public static string Decryptdata(string encryptpwd)
    {
        string decryptpwd = string.Empty;
        UTF8Encoding encodepwd = new UTF8Encoding();
        Decoder Decode = encodepwd.GetDecoder();
        byte[] todecode_byte = Convert.FromBase64String(encryptpwd);
        int charCount = Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
        char[] decoded_char = new char[charCount];
        Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
        decryptpwd = new String(decoded_char);
        return decryptpwd;
    }
     




    /// <summary>
    /// Returns the number of days left in a 365-day period counted from the date stored in
    /// config.FDate, or -1 when the config table is empty, the period has passed, or anything
    /// throws. Reads go through AccessDataBase when dbtype is "MS ACCESS" and otherwise through
    /// _WF_APPLICATION1.
    /// </summary>
    public static int checklic()

    {
        int noofdays = -1;

        string readText = "";



        try

        {


            DataTable dt = null;

            if (dbtype == "MS ACCESS")
            {

                dt = AccessDataBase.GetDataTable("select  * from  config ");
            }
            else
            {
                dt = Database.ExecuteTextDataTable(_WF_APPLICATION1, "select  * from  dbo.config  ");
            }

            if (dt.Rows.Count > 0)
            {
                DataTable dtval = null;
                if (dbtype == "MS ACCESS")
                {

                     dtval = AccessDataBase.GetDataTable(" select top 1 CompanyName from  mst_company where CompanyName <> 'DEMO' order by  CompanyId");
                }
                else
                {
                      dtval = Database.ExecuteTextDataTable(_WF_APPLICATION1, " select top 1 CompanyName from  mst_company where CompanyName <> 'DEMO' order by  CompanyId");
                }

                if (dtval.Rows.Count > 0)
                {

                    string companyname2 = dtval.Rows[0]["CompanyName"].ToString().Trim();

                    companyname2 = companyname2.Trim().Replace("&", " ");

                    string companyname1 = CryptoEngine.Decrypt(dt.Rows[0]["tDate"].ToString(), "<LICENSE_KEY>");
                    companyname1 = companyname1.Trim().Replace("&", " ");

                    if (companyname2.Trim() == companyname1.Trim())
                    {



                    }
                    else
                    {
                        noofdays = -1;
                    }

                }


                else
                {
                    noofdays = -1;
                }



                DateTime fordate = DateTime.Parse("01/01/2002");

              
                // FDate is Base64 text; once decoded, the part before the first '@' is parsed as
                // the start date.
                string valfordate = Decryptdata(dt.Rows[0]["FDate"].ToString());

                string src1 = "";
                string[] src = null;

                src = valfordate.Split('@');

                try
                {
                    // When parsing fails, the default start date set above stays in place. That
                    // date is more than 365 days back, so the check below returns -1.
                    fordate = DateTime.Parse(src[0].ToString());

                }
                catch (Exception ex)
                {
                    noofdays = -1;
                }



                DateTime todate = System.DateTime.Now;



                // Example: 100 whole days since the start date gives validfor 100 and a result of
                // 265; exactly 365 days gives 0; 366 days gives -1.
                int validfor = todate.Subtract(fordate).Days;



                if (validfor <= 365)
                {
                    validfor = 365 - validfor;


                    noofdays = validfor;
                }
                else
                {
                    noofdays = -1;
                }


            }



            else
            {
                noofdays = -1;
            }



        }



        catch (Exception ex)


        {

            // Every exception, including a missing table, an FDate that is not Base64 or a null
            // connection string, ends with -1.
            noofdays = -1;

        }



        return noofdays;



    }






    /// <summary>
    /// Fills a DataSet from a stored procedure. Each result set becomes its own table, named Table,
    /// Table1 and so on, and the default command timeout applies.
    /// </summary>
    public static DataSet ExecuteDataSet(string connectionString, String commandText, SqlParameter[] commandparameter)



    {


        SqlCommand cmd = new SqlCommand();



        DataSet ds = new DataSet();




        using (SqlConnection conn = new SqlConnection(connectionString))



        {



            PrepareCommand(cmd, conn, null, commandText, commandparameter);



            SqlDataAdapter adp = new SqlDataAdapter();



            adp = new SqlDataAdapter(cmd);



            adp.Fill(ds);



            cmd.Parameters.Clear();




            return ds;




        }






    }




    //Parameter CACHE







    private static Hashtable parameterCacheTable = Hashtable.Synchronized(new Hashtable());







    /// <summary>
    /// Stores the array under the procedure name and replaces any earlier entry. The synchronized
    /// Hashtable makes single reads and writes thread-safe.
    /// </summary>
    public static void CacheParameters(string spName, SqlParameter[] parameter)



    {



        parameterCacheTable[spName] = parameter;



    }















    /// <summary>
    /// Returns copies of the cached parameters for spName, or null when nothing is cached. Copies
    /// are returned so that callers can set values and add them to a command without changing the
    /// cached objects or tying them to one command.
    /// </summary>
    public static SqlParameter[] GetCacheParameter(string spName)



    {


        SqlParameter[] cacheParameters = (SqlParameter[])parameterCacheTable[spName];


        if (cacheParameters == null)


            return null;



        // Every parameter is cloned one by one, so the returned array shares no SqlParameter
        // objects with the cache.
        SqlParameter[] clonedParameters = new SqlParameter[cacheParameters.Length];



        for (int i = 0; i < cacheParameters.Length; i++)



            clonedParameters[i] = (SqlParameter)((ICloneable)cacheParameters[i]).Clone();







        return clonedParameters;



    }







    //Data Parameters







    public static SqlParameter MakeInParameter(string parametername, SqlDbType dbType, int size)




    {



        // Builds an input parameter with no value set. A size of 0 or less leaves the size unset,
        // so the type's default applies.
        return MakeParam(parametername, dbType, size, ParameterDirection.Input);



    }



    public static SqlParameter MakeOutParameter(string parametername, SqlDbType dbType, int size)




    {



        return MakeParam(parametername, dbType, size, ParameterDirection.Output);



    }




    /// <summary>
    /// A size of 0 or less uses the constructor without a size.
    /// </summary>
    private static SqlParameter MakeParam(string parametername, SqlDbType dbType, int size, ParameterDirection direction)


    {


        SqlParameter Param;




        if (size > 0)



            Param = new SqlParameter(parametername, dbType, size);


        else



            Param = new SqlParameter(parametername, dbType);




        Param.Direction = direction;


        return Param;



    }



    /// <summary>
    /// Gets a command ready as a stored-procedure call, so commandText must be the procedure name.
    /// The connection is opened only when it is not already open, which lets the overloads that
    /// take a caller-owned connection or transaction reuse an open one. A null parameter array adds
    /// nothing.
    /// </summary>
    private static void PrepareCommand(SqlCommand command, SqlConnection con, SqlTransaction trans, string commandText, SqlParameter[] commandParameter)

    {

        if (con.State != ConnectionState.Open)

            con.Open();

        command.Connection = con;

        command.CommandText = commandText;


        if (trans != null)

            command.Transaction = trans;

        command.CommandType = CommandType.StoredProcedure;




        if (commandParameter != null)

        {

            foreach (SqlParameter parm in commandParameter)command.Parameters.Add(parm);


        }








    }








    /// <summary>
    /// Same setup as PrepareCommand but for plain SQL text, without adding any parameters; callers
    /// that need parameters add them after this call.
    /// </summary>
    private static void PrepareCommandText(SqlCommand command, SqlConnection con, SqlTransaction trans, string commandText)



    {

        if (con.State != ConnectionState.Open)

            con.Open();

        command.Connection = con;

        command.CommandText = commandText;





        if (trans != null)

            command.Transaction = trans;

        command.CommandType = CommandType.Text;





    }



}
