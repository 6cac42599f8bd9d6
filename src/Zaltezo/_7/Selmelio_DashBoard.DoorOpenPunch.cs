/*
 * Handles live door-open punch logs from the real-time OCX server, stores them in an MS Access or
 * SQL database (chosen by Database.dbtype), forwards them to the HRMS or ERP selected by
 * Program.ERPID, and acknowledges each log back to the sending client. Each accepted punch runs
 * through a duplicate check, a raw-punch insert, photo storage, employee lookup or auto-creation,
 * in/out image updates and an attendance recalculation, in that order. Along the way it publishes
 * the latest punch in shared Database fields (punchtime, enrollid, photodata1, RealtimeEvent).
 * itprisatra writes today's stored punches as fixed-layout lines into a per-day text file. The
 * remaining handlers connect to a device through the TCP client list, start watch and offline-push
 * commands, and open other forms.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using DataMonitoring.Model;

using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector;

using DoNetDrive.Protocol.Door.Door8800.Data;

using Newtonsoft.Json.Linq;

using RaltaTor;


namespace Zaltezo._7
{
    public partial class Selmelio_DashBoard : Form, DoNetDrive.Protocol.Fingerprint.Test.INMain
    {
        /// <summary>
        /// Runs once per door-open log the OCX server raises. Parsing and the ERP dispatch happen
        /// outside any try block, so a malformed log throws out of this handler and no
        /// acknowledgement is sent for it.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogTextOnDoorOpen(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEvent e)
        {
            int EnrollNumber = 0;
            string deviceId = "";
            string res = "";

            // astrLogText is a JSON object; log_id, user_id, fk_device_id, io_time and verify_mode
            // are read from it, and temperature is read later if it is present.
            var jsonObj = JObject.Parse(e.astrLogText);

            // log_id is kept so the acknowledgement at the end can echo it back; if the key is
            // missing, the indexer returns null and the ToString call throws.
            string strLogID = jsonObj["log_id"].ToString();

            // user_id must be an integer string; leading zeros are lost here and are put back
            // later through sReplicate1.
            EnrollNumber = int.Parse(jsonObj.Value<string>("user_id"));

            deviceId = jsonObj.Value<string>("fk_device_id"); //Machine No

            var iotime = jsonObj.Value<string>("io_time");

            // termprature holds the verify_mode text, not a temperature field. It serves both as
            // the gate below and as the fallback temperature reading.
            string termprature = jsonObj["verify_mode"].ToString();

            string format = "yyyyMMddHHmmss"; //"20211111151745"

            // io_time must be exactly 14 digits in year, month, day, hour, minute, second order,
            // or ParseExact throws a FormatException. A null provider means the current culture is
            // used.
            DateTime punchtime = DateTime.ParseExact(iotime, format,null);

            string temprature = "";

            // A verify_mode of exactly "0.0" skips all storage and ERP forwarding, but the log is
            // still acknowledged with OK.
            if (termprature != "0.0")
            {

                // Each ERP id calls its own Database routine. Since ERPID holds one value, at most
                // one branch runs. Every branch except 5 calls int.Parse(deviceId), which throws
                // for a non-numeric device id.
                if (Program.ERPID == 7)
                {
                    Database.Beehive_HRMS(EnrollNumber, int.Parse(deviceId), punchtime);
                }
                if (Program.ERPID == 6)
                {
                    Database.Ascent_HRMS(EnrollNumber, int.Parse(deviceId), punchtime);
                }

                if (Program.ERPID == 5)
                {
                    Database.Spine_HRMS(EnrollNumber, punchtime, deviceId.ToString());
                }

                if (Program.ERPID == 1)
                {
                    Database.KEKA_HRMS(EnrollNumber, int.Parse(deviceId), punchtime);
                }

                if (Program.ERPID == 9)
                {
                    Database.greytHR_API(EnrollNumber, int.Parse(deviceId), punchtime);
                }

                if (Program.ERPID == 10)
                {
                    Database.ZOHO_HRMS(EnrollNumber, int.Parse(deviceId), punchtime);
                }


                if (Program.ERPID == 11)
                {
                    // The ERP password comes from the matching machine's pwd column and falls back
                    // to the literal "101" when no Mst_MachineType1 row has this MachineNo.
                    string erppass = "101";
                    DataTable machines = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        machines = AccessDataBase.GetDataTable("select * from Mst_MachineType1 where MachineNo='" + deviceId.ToString().Replace("'", "''") + "'");
                    }
                    else
                    {
                        machines = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from Mst_MachineType1 where MachineNo='" + deviceId.ToString().Replace("'", "''") + "'");
                    }

                    if (machines.Rows.Count > 0)
                    {
                        erppass = machines.Rows[0]["pwd"].ToString();
                    }
                    Database.Next_Erp(erppass, int.Parse(EnrollNumber.ToString()), punchtime, deviceId.ToString());
                }


                // Any exception not caught by an inner block lands in the catch at the end, which
                // returns before the acknowledgement is sent.
                try
                {
                    try
                    {
                        double value;
                        // The temperature field, when present, is read as tenths. For example, 365
                        // becomes 36.5. If the key is missing or does not parse, the verify_mode
                        // text is parsed instead.
                        try
                        {
                            value = double.Parse(jsonObj["temperature"].ToString());
                            value = value / 10;
                        }
                        catch (Exception ex)
                        {
                            value = double.Parse(termprature);
                        }

                        // Readings above 65 are taken as Fahrenheit and converted. For example,
                        // 98.6 gives (98.6-32)*5/9 = "37.00 C". A reading of 36.5 is kept as
                        // "36.50". In that case Database.temp has no unit suffix, and only
                        // temprature gets " C". A failure here leaves temprature empty.
                        if (value > 65)
                        {
                            Database.temp = string.Format("{0:0.00}", (value - 32.0) * 5 / 9);
                            Database.temp = Database.temp + " C";
                            temprature = Database.temp;
                        }
                        else
                        {
                            Database.temp = string.Format("{0:0.00}", value);
                            temprature = Database.temp + " C";
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    // The card number stored in every table below is the form sReplicate1 returns
                    // for width 8, not the raw user_id.
                    string enroll = Database.sReplicate1(EnrollNumber.ToString(), 8);
                    // This punch's photo, or none: the in/out image below must not take the previous punch's.
                    Database.photodata1 = "";
                    byte[] photoBytes = null;
                    string photoBase64 = null;
                    try
                    {
                        // If the image text is empty or not a decodable image, the catch leaves
                        // photodata1 empty. photoBytes may still hold whatever bytes were
                        // converted before the failure.
                        photoBytes = StringToByteArray(e.astrLogImage);
                        object Buffer;

                        if (photoBytes.Length < 1)
                            Buffer = new VariantWrapper(photoBytes);


                        MemoryStream ms = new MemoryStream(photoBytes);
                        // The MemoryStream is not disposed, because an Image created by
                        // Image.FromStream needs its stream to stay open for as long as the image
                        // is in use.
                        Image returnImage = Image.FromStream(ms);
                        pictureBox57.Image = returnImage;
                        // photoBase64 is set only when decoding succeeded. The attendance image
                        // step later relies on it being non-null.
                        Database.photodata1 = Convert.ToBase64String(photoBytes);
                        photoBase64 = Database.photodata1;
                        Database.RealtimeEvent = 1;
                    }
                    catch (Exception ex)
                    {
                    }


                    // Publishes this punch in shared Database fields. Database.punchtime uses
                    // day-month-year display order, unlike the month-day-year text used in the SQL
                    // queries.
                    Database.punchtime = punchtime.ToString("dd-MM-yyyy HH:mm:ss");
                    Database.deviceid = deviceId.ToString();
                    Database.enrollid = enroll;
                    Database.deviceid = deviceId;
                    string connectionString = Database._WF_APPLICATION;
                    string machineNo = deviceId;
                    // DoEvents pumps pending window messages so the form can repaint, for example
                    // pictureBox57, while this long handler is still running.
                    Application.DoEvents();
                    machineNo = deviceId.ToString();


                    Database.RealtimeEvent = 1;
                    Application.DoEvents();

                    // Device model 8 gets an extra call to Database.Amt with the padded card
                    // number before the punch is stored.
                    if (Program.devicemodel == 8)
                    {
                        Database.Amt(deviceId.ToString(), enroll, punchtime);
                    }

                    DataTable punches = null;

                    // Checks for a stored punch with the same card and the same second. If one
                    // exists, everything up to the acknowledgement is skipped, so a resent log is
                    // acknowledged without being stored a second time.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        punches = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + enroll + "' and punchdatetime= #" + punchtime.ToString("MM/dd/yyyy HH:mm:ss") + "#");
                    }
                    else
                    {
                        punches = Database.ExecuteTextDataTable(connectionString, "Select cardno from  Tran_MachineRawPunch Where cardno='" + enroll + "' and punchdatetime= '" + punchtime.ToString("MM/dd/yyyy HH:mm:ss") + "' ");
                    }




                    if (punches.Rows.Count == 0)
                    {
                        DataTable smsApi = null;
                        if (Database.dbtype == "MS ACCESS")
                        {

                        }
                        else
                        {
                            // The SMS API table is loaded only for SQL storage. Under MS ACCESS
                            // smsApi stays null, and the Access attendance routines do not receive
                            // it.
                            smsApi = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                        }

                        // senddata is always stored as an empty string here.
                        string reportstatus = "";


                        DataTable lastPunch = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The Access insert formats the time with Database.dateformatwithtime
                            // and writes machineno as an unquoted integer. The SQL insert uses
                            // month/day/year text and a quoted machine number.
                            AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + enroll.Trim() + "','" + punchtime.ToString(Database.dateformatwithtime) + "'," + int.Parse(machineNo.Trim()).ToString() + ",'N','" + reportstatus + "','" + temprature + "')");
                            // The highest raw-punch id for this card is taken to be the row just
                            // inserted. Its id names the photo file, or links the photo row,
                            // below.
                            lastPunch = AccessDataBase.GetDataTable("select max(Tran_MachineRawPunchId) as Tran_MachineRawPunchId  from Tran_MachineRawPunch where cardno= '" + enroll + "'");
                        }
                        else
                        {

                            Database.ExecuteTextDataTable(connectionString, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + enroll + "','" + punchtime.ToString("MM/dd/yyyy HH:mm:ss") + "','" + machineNo.Replace("'", "''") + "','N','" + reportstatus + "','" + temprature + "')");
                            lastPunch = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select max(Tran_MachineRawPunchId) as Tran_MachineRawPunchId   from Tran_MachineRawPunch where cardno= '" + enroll + "'");
                        }




                        // Failures while copying the punch to the ERP table are swallowed, so they
                        // do not stop photo or attendance processing.
                        try
                        {
                            string machineIp = "";
                            string deviceSrNo = "";
                            DataTable machines = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // In this query the pwd column is read as the machine IP and the
                                // MachineIp column as the value passed to insert_DatainERP as
                                // Devicesrno.
                                machines = AccessDataBase.GetDataTable("select pwd as Machineip,MachineIp as Devicesrno  from Mst_MachineType1 where MachineNo='" + machineNo.ToString().Replace("'", "''") + "'");
                            }
                            else
                            {
                                machines = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select  pwd as Machineip,MachineIp as Devicesrno  from Mst_MachineType1 where MachineNo='" + machineNo.ToString().Replace("'", "''") + "'");
                            }

                            if (machines.Rows.Count > 0)
                            {
                                deviceSrNo = machines.Rows[0]["Devicesrno"].ToString();
                                machineIp = machines.Rows[0]["Machineip"].ToString();
                            }

                            if (machines.Rows.Count > 0)
                            {
                                ERPtable.insert_DatainERP(enroll, machineNo, machineIp, deviceSrNo, punchtime);
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                        Database.index = 9;
                        // Under MS ACCESS the photo goes to Photo\<id>.jpg under the startup
                        // folder. When there is no photo, WriteAllBytes throws on the null array
                        // and the catch skips it. Under SQL a Temprature_data row is added only
                        // when photo bytes exist.
                        if (lastPunch.Rows.Count > 0)
                        {
                            string punchId = lastPunch.Rows[0]["Tran_MachineRawPunchId"].ToString();
                            if (Database.dbtype == "MS ACCESS")
                            {
                                string folder = Path.Combine(Application.StartupPath, "Photo");
                                Directory.CreateDirectory(folder);
                                if (Database.dbtype == "MS ACCESS")
                                {

                                    folder = folder + "\\" + punchId + ".jpg";
                                    try
                                    {
                                        File.WriteAllBytes(folder, photoBytes);
                                    }
                                    catch (Exception ex)
                                    {

                                    }

                                }
                            }
                            else if (photoBytes != null)
                            {
                                Database.ExecuteText(Database._WF_APPLICATION, "insert into Temprature_data( Imagedata , tran_machinerawpunch) Values('" + Convert.ToBase64String(photoBytes) + "'," + punchId + ")");

                            }
                        }

                        // Finds the employee by the padded card number. If none exists, one is
                        // created so that attendance can still be calculated.
                        DataTable employeeRows = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            employeeRows = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enroll.Trim() + "'");
                        }
                        else
                        {
                            employeeRows = Database.ExecuteTextDataTable(connectionString, "Select Empid from  Mst_Employee Where cardno='" + enroll.Trim() + "'");
                        }



                        string cardNo = enroll;

                        if (employeeRows.Rows.Count == 0) // Empid not Found
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // Creates the employee by copying every setting column from the
                                // active employee with the lowest empid. Name, code and pwd are
                                // set to the card number, and CardNo to its sReplicate1 width-8
                                // form. If there is no active employee, nothing is inserted.
                                AccessDataBase.InsertData(" Insert  into [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + cardNo.Trim() + "' ,'' ,'" + cardNo.Trim() + "','" + cardNo.Trim() + "' ,'" + Database.sReplicate1(cardNo.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                            }
                            else
                            {

                                try
                                {
                                    Database.ExecuteText(connectionString, " Insert  into  [Mst_Employee]([EmpName],FatherName  ,[EmpCode],[pwd] ,[CardNo] ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names]) select   '" + cardNo.Trim() + "' ,'' ,'" + cardNo.Trim() + "','" + cardNo.Trim() + "' ,'" + Database.sReplicate1(cardNo.Trim(), 8) + "' ,[CompanyId],[DeptId] ,[DesigId] ,[BranchId] ,[OTimePoliceId] ,[DateofJoin],[ReginDate] ,[SuperiourName] ,[ShiftId] ,[ShiftType] ,[ShiftPatternId] ,[IsAutoShift] ,[Auto_Shifts],[FirstOffDay] ,[SecondOffDayType] ,[SecondOffDay],[HalfDayShiftId] ,[SecondWeekOffDays] ,[ShiftRemaindays] ,[CDays],[ShiftStartDate] ,[ShiftCode] ,[HalfDayShiftCode] ,[ImagePath] ,[active] ,[On_Date] ,[By_User] ,[BSalary],[LeaveActive] ,[LaveBalance]  ,[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1] ,[Validitystart] ,[Validityend] ,[WeekTimeZone] ,[WeekTimeZone2] ,[WeekTimeZone3] ,[WeekTimeZone4] ,[Branch_Names] ,[CompanyNames] ,[Dept_Names] ,[Desig_Names] from mst_employee  where empid =(select min(empid) from mst_employee where active=1)");
                                }
                                catch (Exception ex)
                                {
                                }
                            }

                            // The lookup is repeated with Active=1. If the insert failed,
                            // employeeRows stays empty, the attendance image step throws into its
                            // catch, and the recalculation is skipped.
                            if (Database.dbtype == "MS ACCESS")
                            {
                                employeeRows = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee  Where Active=1 and Cardno='" + enroll.Trim() + "'");
                            }
                            else
                            {
                                employeeRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Dbo.Mst_Employee  Where Active=1 and Cardno='" + enroll.Trim() + "'");
                            }
                        }

                        try
                        {
                            // Finds the employee's attendance row whose dateoffice falls on the
                            // punch's calendar day. Access compares day, month and year
                            // separately; SQL compares yyyyMMdd text.
                            DataTable attendanceRows = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                attendanceRows = AccessDataBase.GetDataTable("Select rowid, in_imageData from Tran_Attendance  Where empid=" + employeeRows.Rows[0]["Empid"].ToString() + " and   day(dateoffice)= " + punchtime.Day + "   and  month(dateoffice)= " + punchtime.Month + " and year(dateoffice)= " + punchtime.Year + "");
                            }
                            else
                            {

                                attendanceRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select rowid, in_imageData from Tran_Attendance  Where empid=" + employeeRows.Rows[0]["Empid"].ToString() + " and  convert(char(10),dateoffice,112)='" + punchtime.ToString("yyyyMMdd") + "'");
                            }


                            if (attendanceRows.Rows.Count > 0)
                            {
                                // If no photo was decoded, photoBase64 is null and
                                // FromBase64String throws, so the catch below skips both image
                                // updates.
                                Byte[] data = Convert.FromBase64String(photoBase64);

                                // The first photo of the day fills in_imageData. Every later punch
                                // that day overwrites Out_imageData, so it ends up holding the
                                // latest photo.
                                if (attendanceRows.Rows[0]["in_imageData"].ToString().Trim() == "")
                                {
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        // The image bytes go in as a parameter. Only the rowid is
                                        // concatenated into the command text, and each connection
                                        // is opened and closed within this block.
                                        OleDbConnection con1 = new OleDbConnection(Database._WF_APPLICATION);
                                        con1.Open();
                                        OleDbCommand cmd1 = new OleDbCommand();
                                        cmd1.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=" + attendanceRows.Rows[0]["rowid"].ToString() + "";
                                        cmd1.Connection = con1;
                                        cmd1.Parameters.AddWithValue("@img", data);
                                        cmd1.ExecuteNonQuery();
                                        con1.Close();

                                    }
                                    else
                                    {
                                        SqlConnection con1 = new SqlConnection(Database._WF_APPLICATION);
                                        con1.Open();
                                        SqlCommand cmd1 = new SqlCommand();
                                        cmd1.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=" + attendanceRows.Rows[0]["rowid"].ToString() + "";
                                        cmd1.Connection = con1;
                                        cmd1.Parameters.AddWithValue("@img", data);
                                        cmd1.ExecuteNonQuery();
                                        con1.Close();
                                    }
                                }
                                else
                                {
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        OleDbConnection con1 = new OleDbConnection(Database._WF_APPLICATION);
                                        con1.Open();
                                        OleDbCommand cmd1 = new OleDbCommand();
                                        cmd1.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=" + attendanceRows.Rows[0]["rowid"].ToString() + "";
                                        cmd1.Connection = con1;
                                        cmd1.Parameters.AddWithValue("@img", data);
                                        cmd1.ExecuteNonQuery();
                                        con1.Close();
                                    }
                                    else
                                    {
                                        SqlConnection con1 = new SqlConnection(Database._WF_APPLICATION);
                                        con1.Open();
                                        SqlCommand cmd1 = new SqlCommand();
                                        cmd1.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=" + attendanceRows.Rows[0]["rowid"].ToString() + "";
                                        cmd1.Connection = con1;
                                        cmd1.Parameters.AddWithValue("@img", data);
                                        cmd1.ExecuteNonQuery();
                                        con1.Close();
                                    }
                                }



                            }
                        }
                        catch (Exception ex)
                        {

                        }





                        // Rebuilds the duty register and then recalculates attendance for the
                        // punch date only, since from and to are both punchtime. Each step has its
                        // own catch, so a failed register build still lets the calculation run.
                        if (employeeRows.Rows.Count > 0)
                        {

                            if (Database.dbtype == "MS ACCESS")
                            {
                                try
                                {
                                    AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), punchtime, punchtime, Database._WF_APPLICATION);
                                }
                                catch (Exception ex)
                                {

                                }
                                try
                                {
                                    // The Access calculation is given every shift row, ordered by
                                    // shiftcode.
                                    DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                    AttendanceProcess_Access.CalculateAttendance(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), punchtime, punchtime, Database._WF_APPLICATION, dtshift);
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                            else
                            {
                                try
                                {
                                    AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), punchtime, punchtime, connectionString);
                                }
                                catch (Exception ex)
                                {

                                }
                                try
                                {
                                    // The SQL calculation receives a null shift table, the SMS API
                                    // table loaded earlier and the flag 1.
                                    DataTable dtshift = null;

                                    AttendanceProcess.CalculateAttendanceFast(int.Parse(employeeRows.Rows[0]["Empid"].ToString()), punchtime, punchtime, connectionString, dtshift, smsApi, 1);
                                }
                                catch (Exception ex)
                                {

                                }
                            }



                        }
                    }


                    // Clears the formatted temperature and raises both realtime flags after
                    // processing, including when the punch was a duplicate.
                    temprature = "";

                    Database.RealtimeEvent = 1;
                    Database.RealtimeEvent1 = 1;
                }
                catch (Exception ex)
                {
                    return;
                }

            }

            // The acknowledgement is a fresh object with the original log_id, result "OK" and mode
            // "nothing". It is sent after stored, duplicate and "0.0" logs alike.
            jsonObj = new JObject();
            jsonObj.Add("log_id", strLogID);
            jsonObj.Add("result", "OK");
            jsonObj.Add("mode", "nothing");

            res = jsonObj.ToString();
            // JObject.ToString produces indented text. Removing newlines, carriage returns and
            // tabs turns it into a single line before it is sent.
            res = res.Replace("\n", string.Empty);
            res = res.Replace("\r", string.Empty);
            res = res.Replace("\t", string.Empty);

            // The reply goes back to the client IP and port the log came from.
            axRealSvrOcxTcp1.SendRtLogResponseV3(e.astrClientIP, e.anClientPort, res);
        }

        /// <summary>
        /// Writes today's raw punches, joined to their machine rows, into a per-day text file in
        /// the folder named in ErpConstr.ini, adding only lines that are not already in the file.
        /// </summary>
        private void itprisatra()
        {
            DataTable dt = null;
            // From and to are both the current time, so both queries cover only today. rptfrdt and
            // rpttodt receive the matching short date text.
            var dfrom = DateTime.Now;
            var dto = DateTime.Now;
            Database.rptfrdt = dfrom.ToShortDateString();
            Database.rpttodt = dto.ToShortDateString();

            // Access matches machines by numeric value with val() and bounds the day from 00:00:00
            // to 23:59:59. SQL compares yyyyMMdd text and orders by punch time.
            if (Database.dbtype == "MS ACCESS")
            {
                string query1 = "select cardno, Punchdatetime, t.Machineno ,e.In_out1 ,TimeZone1 from Tran_MachineRawPunch t, mst_machineType1 e where  val(t.MachineNo) = val(e.MachineNo) and " +
                          " punchdatetime " +
                           " Between " +
                           " DateSerial(" + dfrom.Year + ", " + dfrom.Month + ", " + dfrom.Day + ") + TimeSerial(0,0,0) " +
                           " and " +
                           "  DateSerial(" + dfrom.Year + ", " + dfrom.Month + ", " + dfrom.Day + ") + TimeSerial(23,59,59) order by " +
                            " punchdatetime";

                dt = AccessDataBase.GetDataTable(query1);

            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select cardno, Punchdatetime, t.Machineno ,e.In_out1,TimeZone1 from Tran_MachineRawPunch t, mst_machineType1 e where  " +
                    "t.MachineNo = e.MachineNo and " +
                    "   convert(varchar(10), punchdatetime,112) between convert(varchar(10),'" + dfrom.ToString("yyyyMMdd") + "',112) and " +
                        " convert(varchar(10),'" + dto.ToString("yyyyMMdd") + "',112)   order by " +
                         " punchdatetime ");
            }

            if (dt.Rows.Count > 0)
            {
                // Each row is handled in its own try, so one row with a non-numeric card or
                // machine number, or an empty In_out1, is skipped without stopping the rest.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    try
                    {
                        DateTime punchdatetime = DateTime.Parse(dt.Rows[i]["punchdatetime"].ToString());
                        // The numeric machine number is replaced a few lines later. This parse
                        // only makes a non-numeric Machineno throw and skip the row.
                        string machineno = int.Parse(dt.Rows[i]["Machineno"].ToString()).ToString();
                        // Only the first character of In_out1 is used as the line's in/out marker.
                        // An empty value makes Substring throw.
                        string inout = dt.Rows[i]["In_out1"].ToString().ToString().Substring(0, 1);
                        // Converting to int strips leading zeros, so card "00000123" becomes "123"
                        // before sReplicate1 is applied with width 4.
                        string enroll = int.Parse(dt.Rows[i]["cardno"].ToString()).ToString();
                        enroll = Database.sReplicate1(enroll, 4);
                        // The machine field of the line is the machine's TimeZone1 value with "0"
                        // appended. For example, "1" becomes "10".
                        machineno = dt.Rows[i]["TimeZone1"].ToString() + "0";

                        string res = "";
                        // ErpConstr.ini is read again for every row. Its whole text, untrimmed, is
                        // used as the folder path.
                        string logFile = System.IO.File.ReadAllText(Path.GetFullPath("ErpConstr.ini")).ToString();


                        // The file is named day, month and two-digit year plus ".txt", so each
                        // day's punches go to their own file.
                        logFile = logFile + "/" + punchdatetime.ToString("dd") + punchdatetime.ToString("MM") + punchdatetime.ToString("yyyy").Substring(2, 2) + ".txt";

                        if (System.IO.File.Exists(logFile))
                        {
                        }
                        else
                        {
                            // Creates an empty file and disposes the returned stream at once, so
                            // the ReadAllText and AppendAllText calls below can open it.
                            System.IO.File.Create(logFile).Dispose();
                        }
                        string prn = Database.sReplicate1(enroll.ToString(), 4);
                        // Line layout: in/out marker, day, month, hour, minute, then the machine
                        // field and the card field. For example, an "IN" punch on day 05, month 03
                        // at 09:07 starts "I05030907".
                        string pslip = "" + inout + punchdatetime.ToString("dd") + punchdatetime.ToString("MM") + punchdatetime.ToString("HH")
                              + (punchdatetime.ToString("mm")) + Database.sReplicate1(machineno, 2) + (prn.Trim()) + "";

                        string text = System.IO.File.ReadAllText(logFile);
                        // The whole file is searched for the line text, so running this again on
                        // the same day does not add duplicate lines.
                        if (text.Contains(pslip))
                        {
                        }
                        else
                        {
                            System.IO.File.AppendAllText(logFile, pslip + Environment.NewLine);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            else
            {

            }
        }

        private void butReloadSerialPort_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click_3(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a command detail for the selected device (the UDP model from maincombo when
        /// Program.mode is "UDP", otherwise the TCP client detail) and sends BeginWatch followed by
        /// enabling offline record push.
        /// </summary>
        private void button3_Click_2(object sender, EventArgs e)
        {
            DoNetDrive.Core.Command.INCommandDetail cmdDtlmin;
            if (Program.mode.Trim() == "UDP")
            {
                ConnectorModel model = (ConnectorModel)WebSocketLoader.maincombo.SelectedItem;
                cmdDtlmin = DashBoardZK.GetCommandDetails(model);
            }
            else
            {
                cmdDtlmin = WebSocketLoader.GetCommandDetailtcpip(WebSocketLoader.srno, WebSocketLoader.maincombo, WebSocketLoader.maincombo.SelectedIndex);
            }


            DoNetDrive.Protocol.Door.Door8800.SystemParameter.Watch.BeginWatch beginWatch = new DoNetDrive.Protocol.Door.Door8800.SystemParameter.Watch.BeginWatch(cmdDtlmin);
            AddCommand(beginWatch);
            Application.DoEvents();
            // Pumps messages and then blocks the UI thread for two seconds between the watch
            // command and the push command.
            System.Threading.Thread.Sleep(2000);
         
            try
            {
                // Passing true to the parameter turns offline record push on. Exceptions while
                // building or queuing the command are swallowed.
                bool bOffLinePush = true;
                DoNetDrive.Protocol.Fingerprint.SystemParameter.WriteOfflineRecordPush
                   pushCmd = new DoNetDrive.Protocol.Fingerprint.SystemParameter.WriteOfflineRecordPush(cmdDtlmin, new DoNetDrive.Protocol.Fingerprint.SystemParameter.WriteOfflineRecordPush_Parameter(bOffLinePush));
                AddCommand(pushCmd);
            }
            catch (Exception ex)
            {

            }
           
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void exportDailyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void inOutMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmployeeRealtimeFormBackup run = new EmployeeRealtimeFormBackup();
            run.ShowDialog();
        }

        /// <summary>
        /// Looks up the machine number typed in cbomanhineNo. For LAN machines it selects the
        /// matching connected TCP client, stores the command detail and WebSocketLoader keys for
        /// later commands, and starts watching the device.
        /// </summary>
        private void butReadSN_Click_1(object sender, EventArgs e)
        {
            lblmsg.Text = "";
            // maincombo is pointed at the same data source as cmbTCPClientList, so the index
            // copied into maincomboindex below refers to the same item list.
            WebSocketLoader.maincombo.DataSource = cmbTCPClientList.DataSource;
            int len = WebSocketLoader.maincombo.Items.Count;

            try
            {
                DataTable machines = null;
                // When the combo shows the item type name instead of a value, "0" is used so that
                // the query and the int.Parse calls get a number.
                if (cbomanhineNo.Text == "System.Data.DataRowView")
                {
                    cbomanhineNo.Text = "0";
                }
                if (Database.dbtype == "MS ACCESS")
                {
                    machines = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo ='" + cbomanhineNo.Text.Trim().Replace("'", "''") + "'");
                }
                else
                {
                    machines = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + cbomanhineNo.Text.Trim().Replace("'", "''") + "' ");
                }
                if (machines.Rows.Count > 0)
                {
                    Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());


                    try
                    {
                        // DeviceKey is optional. If the column does not exist, the previous
                        // DeviceKey value is kept.
                        Database.DeviceKey = machines.Rows[0]["DeviceKey"].ToString();
                    }
                    catch (Exception ex)
                    {
                    }

                    // Only machines whose IN_Out column is "LAN" go further. For them the pwd
                    // column holds the IP address shown in txtmachineip.
                    if (machines.Rows[0]["IN_Out"].ToString().Trim() == "LAN") //Lan Based
                    {
                        Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                        txtmachineip.Text = machines.Rows[0]["pwd"].ToString().Trim();

                        try
                        {
                            // 8101 is used when the port column is missing or not a number.
                            Int32 port = 8101;
                            try
                            {
                                port = int.Parse(machines.Rows[0]["port"].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                            }

                            DataMonitoring.Model.ConnectorModel model = new DataMonitoring.Model.ConnectorModel();
                            model.Password = "FFFFFFFF";
                            model.SN = machines.Rows[0]["Machineip"].ToString().Trim(); 
                            model.RemoteIP = txtmachineip.Text;
                            model.RemotePort = port;


                            // deviceKey maps the value in the machine's MachineIp column to the
                            // connected client's key. If it is absent, the device is reported as
                            // not connected and nothing is selected.
                            if (deviceKey.ContainsKey(machines.Rows[0]["Machineip"].ToString().Trim()))
                            {

                                string clientKey = deviceKey[machines.Rows[0]["Machineip"].ToString().Trim()].ToString();
                                // Selects the client whose list text matches the key exactly. If
                                // none matches, SelectedIndex becomes -1, SelectedItem is null,
                                // and the GetKey call throws into the outer catch.
                                cmbTCPClientList.SelectedIndex = cmbTCPClientList.FindStringExact(clientKey);
                                Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                                lblmsg.Text = "Device Connect Successfully";
                                // cmdDtlmian is built from the same MachineIp value, the
                                // "FFFFFFFF" password and DeviceKey.
                                Database.cmdDtlmian = this.GetTCPCommandDetail(machines.Rows[0]["Machineip"].ToString().Trim(), "FFFFFFFF", Database.DeviceKey);
                                WebSocketLoader.maincomboindex = cmbTCPClientList.SelectedIndex;
                                MyTCPServerClientDetail client = cmbTCPClientList.SelectedItem as MyTCPServerClientDetail;
                                WebSocketLoader.srno = client.GetKey();
                                WebSocketLoader.srnom = machines.Rows[0]["Machineip"].ToString();
                                try
                                {
                                    // BeginWatch is sent through the client now selected in
                                    // maincombo, using the key stored in srno just above.
                                    DoNetDrive.Core.Command.INCommandDetail cmdDtlmin = WebSocketLoader.GetCommandDetailtcpip(WebSocketLoader.srno, WebSocketLoader.maincombo, WebSocketLoader.maincombo.SelectedIndex);
                                    DoNetDrive.Protocol.Door.Door8800.SystemParameter.Watch.BeginWatch beginWatch = new DoNetDrive.Protocol.Door.Door8800.SystemParameter.Watch.BeginWatch(cmdDtlmin);
                                    AddCommand(beginWatch);
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                            else
                            {
                                Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                                lblmsg.Text = "Device Not Connect Successfully";
                                return;
                            }

                        }
                        catch (Exception ex)
                        {

                        }

                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void fingerReaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Finger_Reader run = new Finger_Reader();
            run.ShowDialog();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            ShiftChange run = new ShiftChange();
            run.ShowDialog();
        }

        private void realtimeDataIntegrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RealtimeDataIntegration run = new RealtimeDataIntegration();
            run.ShowDialog();
        }

        private void lblenrollid_Click(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Disposes the designer-created components only when called from Dispose rather than from
        /// a finalizer, then lets the Form base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
           
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
