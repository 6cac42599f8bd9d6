/*
 * Handles attendance logs pushed by the realtime TCP receiver control and also holds the
 * dashboard's navigation and report click handlers. For each log, the receive handler parses the
 * JSON text and forwards the punch to one HRMS or ERP call picked by Program.ERPID. It then works
 * out a temperature string and decodes the attached image. If the punch is not already stored, it
 * saves it and its image, creates an employee for an unknown card and attaches the photo to the
 * day's attendance row. Last it reruns attendance processing and sends a JSON acknowledgement back
 * to the sending client. GetMachineDataTable and ExecuteMachineCommand run
 * @MachineNo-parameterised SQL against Access or SQL Server, chosen by Database.dbtype, and
 * fill_empid loads temp_empid before the daily reports open.
 */
using AutoUpdaterDotNET;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using DoNetDrive.Common;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Protocol.Fingerprint.Test;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using Oracle.ManagedDataAccess.Client;
using System.CodeDom.Compiler;

namespace Zaltezo._7
{
    public partial class Selmelio_DashBoard : Form, INMain
    {
        /// <summary>
        /// Raised by the receiver control for each log record with text and image; e.astrLogText is
        /// JSON and e.astrLogImage is the image text that StringToByteArray turns into bytes.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogTextAndImage(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent e)
        {
            int userid = 0;
            string deviceid = "";
            string responsestr = "";

            // Parsing, the int conversions and the ERP calls up to the try block below are outside
            // any catch here, so malformed JSON or a non-numeric user_id escapes this handler and
            // no acknowledgement is sent.
            JObject jsondata = JObject.Parse(e.astrLogText);

            string logId = jsondata["log_id"].ToString();



            // user_id must be an integer string; the same number later becomes the card number
            // through Database.sReplicate1.
            userid = int.Parse(jsondata.Value<string>("user_id"));
            deviceid = jsondata.Value<string>("fk_device_id");
            string punch = jsondata.Value<string>("io_time");

            string verify_mode = jsondata["verify_mode"].ToString();
            string format = "yyyyMMddHHmmss";
            // io_time must match yyyyMMddHHmmss exactly, fourteen digits with no separators, or
            // ParseExact throws.
            DateTime thisDate = DateTime.ParseExact(punch, format, null);

            string temp = "";

            // A verify_mode of exactly "0.0", compared as text, skips all forwarding and storage,
            // but the log is still acknowledged with OK below.
            if (verify_mode != "0.0")
            {
                // Each ERPID value selects one forwarding call; the checks are separate ifs, so
                // one value matches at most one block. Most calls need fk_device_id as an integer,
                // while the Spine call takes it as a string.
                if (Program.ERPID == 6)
                {
                    Database.Ascent_HRMS(userid, Int32.Parse(deviceid), thisDate);
                }
                if (Program.ERPID == 7)
                {
                    Database.Beehive_HRMS(userid, Int32.Parse(deviceid), thisDate);
                }
                if (Program.ERPID == 5)
                {
                    Database.Spine_HRMS(userid, thisDate, deviceid.ToString(), null);
                }
                if (Program.ERPID == 1)
                {
                    Database.KEKA_HRMS(userid, Int32.Parse(deviceid), thisDate);
                }
                if (Program.ERPID == 9)
                {

                    Database.greytHR_API(int.Parse(userid.ToString()), int.Parse(deviceid.ToString()), thisDate);
                }
                if (Program.ERPID == 10)
                {


                    Database.ZOHO_HRMS(int.Parse(userid.ToString()), int.Parse(deviceid.ToString()), thisDate);
                }

                // For ERPID 11 the machine row's pwd column is passed along; "101" is used when no
                // Mst_MachineType1 row has this MachineNo.
                if (Program.ERPID == 11)
                {
                    string password = "101";
                    DataTable machines;
                    machines = GetMachineDataTable("select * from Mst_MachineType1 where MachineNo=@MachineNo", deviceid.ToString());
                    if (machines.Rows.Count > 0)
                    {
                        password = machines.Rows[0]["pwd"].ToString();
                    }
                    Database.Next_Erp(password, int.Parse(userid.ToString()), thisDate, deviceid.ToString());
                }


                // The outer try swallows anything the inner catch does not handle. The inner catch
                // returns early, so an error there skips the acknowledgement.
                try
                {
                    try
                    {
                        double temperture;
                        // The temperature field is read in tenths, so 365 becomes 36.5. If the
                        // field is missing or not numeric, verify_mode itself is parsed as the
                        // temperature.
                        try
                        {
                            temperture = Double.Parse(jsondata["temperature"].ToString());


                            temperture = temperture / 10;
                        }
                        catch (Exception ex)
                        {
                            temperture = Double.Parse(verify_mode);
                        }

                        // Readings above 65 are taken as Fahrenheit and converted to Celsius. For
                        // example, 980 becomes 98.0, and (98.0 - 32) * 5 / 9 gives "36.67 C". A
                        // reading of 36.5 stays as "36.50 C". If both parses fail, temp stays "".
                        if (temperture > 65)
                        {
                            Database.temp = string.Format("{0:0.00}", (temperture - 32) * 5 / 9);
                            Database.temp = Database.temp + " C";
                            temp = Database.temp;
                        }
                        else
                        {
                            Database.temp = string.Format("{0:0.00}", temperture);
                            temp = Database.temp + " C";
                        }

                    }
                    catch (Exception ex)
                    {

                    }

                    // enrollid, built from the user id, is the cardno key used for the duplicate
                    // check, the raw punch insert and the employee lookup below.
                    string cardno1 = Database.sReplicate1(userid.ToString(), 8);

                    // This punch's photo, or none: the in/out image below must not take the previous punch's.
                    Database.photodata1 = "";
                    byte[] bytes = null;
                    byte[] photoBytes = null;
                    try
                    {
                        // bytes is assigned before decoding, so it can still hold data that failed
                        // to decode as an image; photoBytes is set only after decoding succeeds.
                        bytes = StringToByteArray(e.astrLogImage);


                        // Convert byte[] to Image
                        if (bytes.Length < 1)

                        {
                            var wrapper = new VariantWrapper(bytes);
                        }
                        var ms = new MemoryStream(bytes);

                        // Image.FromStream throws for empty or non-image data, which jumps to the
                        // catch and leaves photodata1 as "" and photoBytes as null. The
                        // MemoryStream stays open because GDI+ needs it for as long as the image
                        // lives.
                        Image image = Image.FromStream(ms);


                        pictureBox57.Image = image;


                        Database.photodata1 = Convert.ToBase64String(bytes);
                        photoBytes = bytes;
                        Database.RealtimeEvent = 1;
                    }
                    catch (Exception ex)
                    {
                    }
                    // Shared punch details for other readers of Database, formatted day-first with
                    // a 24-hour clock.
                    Database.punchtime = thisDate.ToString("dd-MM-yyyy HH:mm:ss");

                    Database.deviceid = deviceid.ToString();
                    string enrollid = cardno1;
                    Database.enrollid = enrollid;
                    Database.deviceid = deviceid;
                    String constring = Database._WF_APPLICATION;
                    String machineNo = deviceid;
                    try
                    {
                        // Pumps pending window messages so the dashboard keeps repainting while
                        // this handler does database work on the UI thread.
                        Application.DoEvents();


                        machineNo = deviceid.ToString();

                        Database.RealtimeEvent = 1;
                        // Device model 8 also passes the punch to Database.Amt before storage.
                        if (Program.devicemodel == 8)
                        {
                            Database.Amt(deviceid.ToString(), enrollid, thisDate);
                        }
                        Application.DoEvents();


                        DataTable punches = null;

                        // Looks for the same card at the same exact second. Access needs #...#
                        // date literals, and SQL Server gets a quoted MM/dd/yyyy string.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            punches = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + enrollid + "' and punchdatetime= #" + thisDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");

                        }
                        else
                        {
                            punches = Database.ExecuteTextDataTable(constring, "Select cardno from  Tran_MachineRawPunch Where cardno='" + enrollid + "' and punchdatetime= '" + thisDate.ToString("MM/dd/yyyy HH:mm:ss") + "' ");

                        }


                        // Only a punch not yet stored goes through insert, image, employee and
                        // attendance steps. A repeated log is acknowledged but changes nothing.
                        if (punches.Rows.Count <= 0)
                        {
                            // Sms_Api rows are read only for SQL Server; under Access sms stays
                            // null and is not used.
                            DataTable sms = null;
                            if (Database.dbtype == "MS ACCESS")
                            {

                            }
                            else
                            {

                                sms = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                            }
                            String Sendata = "";


                            if (Database.dbtype == "MS ACCESS")
                            {

                                // The Access insert formats the time with
                                // Database.dateformatwithtime, while the SQL Server insert uses
                                // MM/dd/yyyy HH:mm:ss. Sendata is always empty here.
                                ExecuteMachineCommand("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + enrollid.Trim() + "','" + thisDate.ToString(Database.dateformatwithtime) + "',@MachineNo,'N','" + Sendata + "','" + temp + "')", machineNo.Trim());
                                // The highest raw punch id for this card is taken as the id of the
                                // row just inserted; that holds while no other insert for the same
                                // card happens in between.
                                punches = AccessDataBase.GetDataTable("select max(Tran_MachineRawPunchId) as Tran_MachineRawPunchId  from Tran_MachineRawPunch where cardno= '" + enrollid + "'");

                            }
                            else
                            {
                                ExecuteMachineCommand("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + enrollid + "','" + thisDate.ToString("MM/dd/yyyy HH:mm:ss") + "',@MachineNo,'N','" + Sendata + "','" + temp + "')", machineNo);
                                punches = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select max(Tran_MachineRawPunchId) as Tran_MachineRawPunchId   from Tran_MachineRawPunch where cardno= '" + enrollid + "'");

                            }





                            #region webservice data transfer

                            // With ERPID1 set to 1 the punch is also sent to ERPtable, and any
                            // failure there is swallowed so local storage goes on.
                            if (Program.ERPID1 == 1)
                            {
                                try
                                {
                                    string ip = "";
                                    string rsno = "";
                                    DataTable machines;
                                    // By these aliases, ip receives the pwd column and rsno
                                    // receives the MachineIp column. Nothing is sent when the
                                    // machine is not registered.
                                    machines = GetMachineDataTable("select  pwd as Machineip,MachineIp as Devicesrno  from Mst_MachineType1 where MachineNo=@MachineNo", machineNo.ToString());
                                    if (machines.Rows.Count > 0)
                                    {
                                        rsno = machines.Rows[0]["Devicesrno"].ToString();
                                        ip = machines.Rows[0]["Machineip"].ToString();

                                    }
                                    if (machines.Rows.Count > 0)
                                    {
                                        ERPtable.insert_DatainERP(enrollid, machineNo, ip, rsno, thisDate);

                                    }
                                }
                                catch (Exception ex)
                                {
                                }

                            }


                            #endregion


                            Database.index = 9;

                            // With the new punch id, Access keeps the image as Photo\<id>.jpg
                            // under the startup folder. A null bytes makes WriteAllBytes throw,
                            // and that error is swallowed.
                            if (punches.Rows.Count > 0)
                            {

                                string punchId = punches.Rows[0]["Tran_MachineRawPunchId"].ToString();
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    string outputfolder = Path.Combine(Application.StartupPath, "Photo");

                                    // CreateDirectory does nothing when the folder already exists,
                                    // so it is safe to call on every punch.
                                    Directory.CreateDirectory(outputfolder);

                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        outputfolder = outputfolder + "\\" + punchId + ".jpg";
                                        try
                                        {
                                            File.WriteAllBytes(outputfolder, bytes);
                                        }
                                        catch (Exception ex)
                                        {

                                        }

                                    }
                                }
                                else if (bytes != null)
                                {

                                    // SQL Server keeps the image as base64 text in
                                    // Temprature_data, keyed by the raw punch id, only when bytes
                                    // is not null.
                                    Database.ExecuteText(Database._WF_APPLICATION, "insert into Temprature_data( Imagedata , tran_machinerawpunch) Values('" + Convert.ToBase64String(bytes) + "'," + punchId + ")");
                                }
                            }




                            DataTable employeeRows = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                employeeRows = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollid.Trim() + "'");

                            }
                            else
                            {
                                employeeRows = Database.ExecuteTextDataTable(constring, "Select Empid from  Mst_Employee Where cardno='" + enrollid.Trim() + "'");
                            }


                            string cardNo = enrollid;

                            // An unknown card gets a new employee copied from the lowest active
                            // Empid. Name, code and pwd are set to the card number, and CardNo to
                            // its sReplicate1 form. With no active employee the select copies
                            // nothing.
                            if (employeeRows.Rows.Count == 0)
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData(" Insert  into [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + cardNo.Trim() + "' ,'' ,'" + cardNo.Trim() + "','" + cardNo.Trim() + "' ,'" + Database.sReplicate1(cardNo.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                                }
                                else
                                {
                                    try
                                    {
                                        Database.ExecuteText(constring, " Insert  into  [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + cardNo.Trim() + "' ,'' ,'" + cardNo.Trim() + "','" + cardNo.Trim() + "' ,'" + Database.sReplicate1(cardNo.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");

                                    }
                                    catch (Exception ex)
                                    {

                                    }


                                }

                                // This lookup is repeated with Active=1, so employeeRows can still
                                // be empty. Then Rows[0] below throws inside its try, and the
                                // attendance block is skipped.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    employeeRows = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee  Where Active=1 and Cardno='" + enrollid.Trim() + "'");
                                }
                                else
                                {
                                    employeeRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Dbo.Mst_Employee  Where Active=1 and Cardno='" + enrollid.Trim() + "'");
                                }




                            }


                            // Finds this employee's Tran_Attendance row for the punch date. Access
                            // compares day, month and year separately, while SQL Server compares
                            // convert style 112 (yyyymmdd) with the yyyyMMdd text.
                            try
                            {
                                DataTable attendanceRows = null;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    attendanceRows = AccessDataBase.GetDataTable("Select rowid, in_imageData from Tran_Attendance  Where empid=" + employeeRows.Rows[0]["Empid"].ToString() + " and   day(dateoffice)= " + thisDate.Day + "   and  month(dateoffice)= " + thisDate.Month + " and year(dateoffice)= " + thisDate.Year + "");

                                }
                                else
                                {
                                    attendanceRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select rowid, in_imageData from Tran_Attendance  Where empid=" + employeeRows.Rows[0]["Empid"].ToString() + " and  convert(char(10),dateoffice,112)='" + thisDate.ToString("yyyyMMdd") + "'");

                                }
                                // Nothing is stored when the day has no attendance row yet, since
                                // duty registers are generated only later in this handler, or when
                                // the image did not decode.
                                if (attendanceRows.Rows.Count > 0 && photoBytes != null)
                                {
                                    var imageBytes = photoBytes;

                                    // The first photo of the day fills in_imageData and each later
                                    // one overwrites Out_imageData. So punches at 09:00, 13:00 and
                                    // 18:00 leave the 09:00 photo as in and the 18:00 photo as
                                    // out.
                                    if (attendanceRows.Rows[0]["in_imageData"].ToString().Trim() == "")
                                    {
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            OleDbConnection mycon = new OleDbConnection(Database._WF_APPLICATION);
                                            mycon.Open();
                                            OleDbCommand myCommand = new OleDbCommand();
                                            // The image goes in as the @img parameter. OleDb binds
                                            // parameters by position, so the one placeholder pairs
                                            // with the one value.
                                            myCommand.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=" + attendanceRows.Rows[0]["rowid"].ToString() + "";
                                            myCommand.Connection = mycon;
                                            myCommand.Parameters.AddWithValue("@img", imageBytes);
                                            myCommand.ExecuteNonQuery();

                                            mycon.Close();
                                        }
                                        else
                                        {

                                            SqlConnection mycon = new SqlConnection(Database._WF_APPLICATION);
                                            mycon.Open();
                                            SqlCommand myCommand = new SqlCommand();
                                            myCommand.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=" + attendanceRows.Rows[0]["rowid"].ToString() + "";
                                            myCommand.Connection = mycon;
                                            myCommand.Parameters.AddWithValue("@img", imageBytes);
                                            myCommand.ExecuteNonQuery();

                                            mycon.Close();
                                        }
                                    }
                                    else
                                    {

                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            OleDbConnection mycon = new OleDbConnection(Database._WF_APPLICATION);
                                            mycon.Open();
                                            OleDbCommand myCommand = new OleDbCommand();
                                            myCommand.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=" + attendanceRows.Rows[0]["rowid"].ToString() + "";
                                            myCommand.Connection = mycon;
                                            myCommand.Parameters.AddWithValue("@img", imageBytes);
                                            myCommand.ExecuteNonQuery();

                                            mycon.Close();
                                        }
                                        else
                                        {
                                            SqlConnection mycon = new SqlConnection(Database._WF_APPLICATION);
                                            mycon.Open();
                                            SqlCommand myCommand = new SqlCommand();
                                            myCommand.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=" + attendanceRows.Rows[0]["rowid"].ToString() + "";
                                            myCommand.Connection = mycon;
                                            myCommand.Parameters.AddWithValue("@img", imageBytes);
                                            myCommand.ExecuteNonQuery();

                                            mycon.Close();
                                        }

                                    }

                                }
                            }
                            catch (Exception ex)
                            {

                            }



                            // Reruns attendance for this employee for the punch date only. The
                            // duty register is built before attendance is calculated, and each
                            // step sits in its own try so a failure in the first still lets the
                            // second run.
                            if (employeeRows.Rows.Count > 0)
                            {

                                if (Database.dbtype == "MS ACCESS")
                                {
                                    try
                                    {
                                        RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), thisDate, thisDate, Database._WF_APPLICATION, null, null);
                                    }
                                    catch (Exception ex)
                                    {
                                    }



                                    try
                                    {
                                        DataTable dtshiftLists = null;
                                        // The Access calculation reads its shift list fresh,
                                        // ordered by shiftcode; SQL Server uses the cached
                                        // Database.dtshiftLists instead.
                                        dtshiftLists = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");

                                        RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), thisDate, thisDate, Database._WF_APPLICATION, dtshiftLists);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), thisDate, thisDate, constring);

                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    try
                                    {
                                        // The SQL Server path passes the Sms_Api rows read
                                        // earlier, along with the constant 1.
                                        AttendanceProcess.CalculateAttendanceFast(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), thisDate, thisDate, constring, Database.dtshiftLists, sms, 1, null);
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                }

                            }

                        }
                        // Clears the temperature text and raises both realtime flags for whatever
                        // watches Database.
                        temp = "";

                        Database.RealtimeEvent = 1;
                        Database.RealtimeEvent1 = 1;
                    }

                    catch (Exception Ex)
                    {
                        // Leaves without sending a response, so the device gets no OK for this
                        // log.
                        return;
                    }
                }
                catch (Exception ex)
                {

                }
            }

            // Builds the acknowledgement and compacts Newtonsoft's indented output. For log_id 5,
            // the text {\r\n  "log_id": "5",\r\n  "result": "OK"\r\n} becomes { "log_id":"5",
            // "result":"OK"}. log_id is always sent as a string.
            JObject response = new JObject();
            response.Add("log_id", logId);
            response.Add("result", "OK");
            responsestr = response.ToString();
            responsestr = responsestr.Replace("\r\n ", "");
            responsestr = responsestr.Replace("\r\n}", "}");
            responsestr = responsestr.Replace("\": \"", "\":\"");




            // Replies to the same client IP and port the log came from.
            axRealSvrOcxTcp1.SendResponse(e.astrClientIP, e.anClientPort, responsestr);

        }

        private static DataTable GetMachineDataTable(string sql, string machineNo)
        {
            DataTable dt = new DataTable();
            if (Database.dbtype == "MS ACCESS")
            {
                using (OleDbConnection con = new OleDbConnection(Database._WF_APPLICATION))
                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                {
                    cmd.Parameters.AddWithValue("@MachineNo", machineNo);
                    da.Fill(dt);
                }
            }
            else
            {
                using (SqlConnection con = new SqlConnection(Database._WF_APPLICATION))
                using (SqlCommand cmd = new SqlCommand(sql, con))
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    cmd.Parameters.AddWithValue("@MachineNo", machineNo);
                    da.Fill(dt);
                }
            }
            return dt;
        }

        private static void ExecuteMachineCommand(string sql, string machineNo)
        {
            if (Database.dbtype == "MS ACCESS")
            {
                using (OleDbConnection con = new OleDbConnection(Database._WF_APPLICATION))
                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@MachineNo", machineNo);
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                using (SqlConnection con = new SqlConnection(Database._WF_APPLICATION))
                using (SqlCommand cmd = new SqlCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@MachineNo", machineNo);
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private void pictureBox1_Click_4(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes the receiver control's network, passing 7005, before the form goes away.
        /// </summary>
        private void Selmelio_DashBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            axRealSvrOcxTcp1.CloseNetwork(7005);
        }

        /// <summary>
        /// Clears only the displayed result grid; no stored data changes.
        /// </summary>
        private void butClearCommand_Click(object sender, EventArgs e)
        {
            dgvResult.Rows.Clear();
        }

        private void ComBox_DeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void leaveEncashmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks the dashboard until the leave encashment form closes.
            LeaveEnCash leaveEnCash = new LeaveEnCash();
            leaveEnCash.ShowDialog();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            LeaveApplication lapp = new LeaveApplication();
            lapp.ShowDialog();
        }

        private void pictureBox4_Click_2(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void pictureBox7_Click_2(object sender, EventArgs e)
        {
            // The hardware form is obtained through GetForm with the dashboard as argument and
            // shown modally.
            RaltaTor.HardwareManagement1 frm = RaltaTor.HardwareManagement1.GetForm(this);
            frm.ShowDialog();
        }

        private void pictureBox8_Click_1(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void pictureBox11_Click_1(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void pictureBox12_Click_1(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void pictureBox13_Click_2(object sender, EventArgs e)
        {
            // Asks for confirmation first; choosing No leaves the application running.
            DialogResult dialogResult = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
            if (dialogResult == DialogResult.Yes)
            {
                Application.Exit();
                Close();
            }
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            SalaryReport usr = new SalaryReport();
            usr.ShowDialog();
        }

        private void label17_Click_1(object sender, EventArgs e)
        {
            SalaryReport usr = new SalaryReport();
            usr.ShowDialog();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Roaster_Shift usr = new Roaster_Shift();
            usr.ShowDialog();
        }

        private void lblCountTotalEmp1_Click(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void lblCountTotalPresentEmp1_Click(object sender, EventArgs e)
        {
            // Unlike the picture box handlers further down, these label handlers set the report
            // date from the culture's short date format and do not refill temp_empid.
            Database.rptfrdt = DateTime.Now.ToShortDateString();
            GlobalVariable.ReportName = "DailyPresent";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void lblCountTotalAbsent1_Click(object sender, EventArgs e)
        {
            Database.rptfrdt = DateTime.Now.ToShortDateString();
            GlobalVariable.ReportName = "dailyAbsent";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void lblCountTotalLAte1_Click(object sender, EventArgs e)
        {
            Database.rptfrdt = DateTime.Now.ToShortDateString();
            GlobalVariable.ReportName = "DailyLateArrival";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Musted_manualpunch g = new Musted_manualpunch();
            g.ShowDialog();
        }

        private void pictureBox6_Click_2(object sender, EventArgs e)
        {
            // Refreshes temp_empid for the permitted branches first, then opens the daily absent
            // report for today in yyyy-MM-dd format.
            fill_empid();
            Database.rptfrdt = DateTime.Now.ToString("yyyy-MM-dd");
            GlobalVariable.ReportName = "dailyAbsent";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void pictureBox1_Click_5(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        /// <summary>
        /// Rebuilds temp_empid with every employee in the branches held in Database.Branch_Per.
        /// Branch_Per is inserted straight into IN (...), so "1,3" selects branches 1 and 3.
        /// </summary>
        private void fill_empid()
        {
            // Existing ids are removed first: Access deletes the rows, while SQL Server truncates
            // the table through Database.constr.
            if (Database.dbtype == "MS ACCESS")
            {
                AccessDataBase.InsertData("Delete from  temp_empid");
            }
            else
            {
                Database.ExecuteText(Database.constr, "truncate table temp_empid");
            }
            string branches = "";


            // A null Branch_Per is set to "0" and an empty one is treated as "0", which keeps the
            // IN list valid; with no branch 0 it selects no employees.
            if (Database.Branch_Per != null)
            {
                branches = Database.Branch_Per.ToString();
                int count = branches.Length;
                if (branches.Length == 0)
                {
                    branches = "0";
                }
            }
            else
            {

                Database.Branch_Per = "0";
                branches = "0";

            }
            DataTable employeeIds = null;
            if (Database.dbtype == "MS ACCESS")
            {

                string query = "SELECT EmpId  FROM mst_employee a,mst_branch d    where    a.branchId=d.branchId and a.branchId in(" + branches + ")  Order by   Empcode";
                employeeIds = AccessDataBase.GetDataTable(query);


            }
            else
            {
                string query = "SELECT  EmpId  FROM dbo.mst_employee a,dbo.mst_branch d    where  a.branchId=d.branchId  and a.branchId in(" + branches + ")  Order by   Empcode";
                employeeIds = Database.ExecuteTextDataTable(Database._WF_APPLICATION, query);

            }
            if (employeeIds.Rows.Count > 0)
            {
                // Inserts one row per employee, one statement each, in Empcode order.
                for (int k = 0; k <= employeeIds.Rows.Count - 1; k++)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string sql = "INSERT INTO [Temp_EmpId] (EmpID) values(" + employeeIds.Rows[k]["EmpId"].ToString() + ")";

                        AccessDataBase.InsertData(sql);
                    }
                    else
                    {
                        string sql = "INSERT INTO [Temp_EmpId] (EmpID) values(" + employeeIds.Rows[k]["EmpId"].ToString() + ")";

                        Database.ExecuteText(Database._WF_APPLICATION, sql);

                    }

                }
            }
        }

        /// <summary>
        /// Refreshes temp_empid and then opens today's daily present report.
        /// </summary>
        private void pictureBox5_Click_2(object sender, EventArgs e)
        {
            fill_empid();
            Database.rptfrdt = DateTime.Now.ToString("yyyy-MM-dd");
            GlobalVariable.ReportName = "DailyPresent";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        /// <summary>
        /// Refreshes temp_empid and then opens today's late arrival report.
        /// </summary>
        private void pictureBox9_Click_2(object sender, EventArgs e)
        {
            fill_empid();

            Database.rptfrdt = DateTime.Now.ToString("yyyy-MM-dd");
            GlobalVariable.ReportName = "DailyLateArrival";
            Report_Viewer usr = new Report_Viewer();
            usr.Show();
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
        }

        private void exportMonthlyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void realtimeMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the realtime monitor modally.
            EmployeeRealtimeFormBackup monitor = new EmployeeRealtimeFormBackup();
            monitor.ShowDialog();
        }

        private void gYMManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmployeeGym gym = new EmployeeGym();

            gym.ShowDialog();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The time group form comes from GetForm with this dashboard and opens modally.
            frmTimeGroup frm = frmTimeGroup.GetForm(this);
            frm.ShowDialog();
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // Show opens the person form without blocking the dashboard.
            frmPerson frm = frmPerson.GetForm(this);
            frm.Show();
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            OldfrmRecord frmr = OldfrmRecord.GetForm(this);
            frmr.Show();
        }

        /// <summary>
        /// Logs from the second receiver control reach this handler but are neither stored nor
        /// acknowledged.
        /// </summary>
        private void axRealSvrOcxTcp2_OnReceiveGLogTextAndImage(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent e)
        {
            string a = "";

        }
    }
}
