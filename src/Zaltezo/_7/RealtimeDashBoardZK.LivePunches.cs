/*
 * Takes punch records from the device's log events, stores each new record in Tran_MachineRawPunch
 * and recalculates attendance for the matching employee, then shows the latest punch on a live
 * panel. The two log handlers write the padded card number, device id and punch time into static
 * Database fields. timer1_Tick starts timer2 once Database.index is 0, and timer2_Tick then polls
 * those fields on every tick, fills panel4 from them, clears them and hides the panel again a
 * couple of ticks later through count1. Each query goes to Access through AccessDataBase when
 * Database.dbtype is "MS ACCESS", and otherwise through Database.ExecuteTextDataTable. The
 * remaining handlers open modal dialogs or call displayform with a screen name.
 */
using DoNetDrive.Core;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DoNetDrive.Protocol.Fingerprint;

namespace Zaltezo._7
{
    public partial class RealtimeDashBoardZK : Form
    {
        /// <summary>
        /// Counts timer2 ticks for the auto-hide of panel4: a displayed punch sets it to 0, every
        /// tick adds one, and a value above 1 hides the panel. It is static, so every instance of
        /// the form shares it.
        /// </summary>
        public static int count1;
        /// <summary>
        /// Method to convert a Base64 string to Image
        /// </summary>
        /// <param name="base64String"></param>
        /// <returns>image</returns>
        public Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            // Decodes the Base64 text into bytes and loads an Image from a stream over them.
            // Malformed Base64, or bytes that are not an image, throw here, and timer2_Tick relies
            // on that throw to fall back to the stored profile picture.
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            // In this overload the second argument asks GDI+ to use any colour management data
            // embedded in the image.
            Image image = Image.FromStream(ms, true);
            return image;
        }
        /// <summary>
        /// Polls the shared punch fields that the log handlers write. Only one punch is held at a
        /// time, so if several records arrive between two ticks, only the last one written is
        /// shown. After a punch is shown, its fields are cleared so the next tick does not show it
        /// again.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            try
            {
                // A card number longer than two characters means a punch is waiting. A null
                // enrollid throws here, the outer catch swallows the exception, and the last line
                // of the method then sets it to an empty string.
                if (Database.enrollid.Length > 2)
                {
                   
                        
                        // Resetting the counter keeps the panel visible. This tick ends with
                        // count1 at 1, the next tick leaves it at 2, and the tick after that hides
                        // the panel.
                        count1 = 0;
                        panel4.Visible = true;
                        try
                        {
                            try
                            {
                                // The photo in photodata1 is tried first. A string that cannot be
                                // decoded or loaded throws and drops into the database fallback
                                // below.
                                pictureBox57.Image = Base64ToImage(Database.photodata1);
                            }
                            catch (Exception ex)
                            {
                                // Fallback: reads the employee's stored ProfilePic by card number.
                                // If no row matches, the picture box keeps whatever image it
                                // showed last.
                                DataTable dt = null;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dt = AccessDataBase.GetDataTable("SELECT ProfilePic FROM [Mst_Employee]  WHERE  cardno = '" + Database.enrollid + "'");
                                }
                                else
                                {
                                    dt = Database.ExecuteTextDataTable(Database.constr, "SELECT ProfilePic FROM [Mst_Employee]  WHERE  cardno = '" + Database.enrollid + "'");
                                }
                                if (dt.Rows.Count > 0)
                                {
                                    try
                                    {
                                        // The column is cast straight to byte[], so a DBNull
                                        // picture throws, and the catch then clears the image.
                                        MemoryStream ms = new MemoryStream((byte[])dt.Rows[0]["ProfilePic"]);
                                        pictureBox57.Image = new Bitmap(ms);
                                    }
                                    catch (Exception ex1)
                                    {
                                        pictureBox57.Image = null;
                                    }

                                }
                            }
                            // Name, code, department and designation come from an inner join on
                            // DeptId and DesigId, so a card whose employee lacks a matching
                            // department or designation row goes down the "Employee Not Exist"
                            // branch.
                            DataTable dt1 =null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                dt1 = AccessDataBase.GetDataTable("  SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + Database.enrollid + "'");
                                
                            }
                            else
                            {
                                dt1 = Database.ExecuteTextDataTable(Database.constr , "   SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + Database.enrollid + "'");
                                
                            }
                           if(dt1.Rows.Count >0)
                            {
                                // The labels are filled before the shared fields are cleared,
                                // because clearing them first would blank the values. punchtime is
                                // left set on this branch until the next punch overwrites it.
                                lblenrollid.Text = Database.enrollid;
                                lblMachineno.Text = Database.deviceid;
                                lblemployeeName.Text = dt1.Rows[0]["Empname"].ToString();
                                lblemployeeCode.Text = dt1.Rows[0]["empcode"].ToString();
                                label3.Text = dt1.Rows[0]["Dept_Name"].ToString();
                                label5.Text = dt1.Rows[0]["Desig_Name"].ToString();
                                lblintime.Text = Database.punchtime;
                                Database.photodata1 = "";
                                Database.enrollid = "";
                                Database.deviceid = "";
                               
                                
                            }
                           else
                            {
                                // Unknown card: shows the raw card number, device and time with a
                                // not-found message. It blanks the other labels and the picture,
                                // and clears all four shared fields, punchtime included.
                                lblemployeeName.Text = "Employee Not Exist";
                                label3.Text = "";
                                lblemployeeCode.Text = "";
                                label5.Text = "";
                                lblintime.Text = Database.punchtime;
                                lblenrollid.Text = Database.enrollid;
                                lblMachineno.Text = Database.deviceid;
                                Database.photodata1 = "";
                                Database.enrollid = "";
                                Database.deviceid = "";
                                Database.punchtime = "";
                                pictureBox57.Image = null;
                               
                                

                            }
                            
                        }
                        catch (Exception ex)
                        {
                           
                        }
                    

                }
                // This runs on every tick, whether or not a punch arrived, so the panel hides
                // itself. While idle, count1 alternates between 1 and 2, and panel4 is hidden
                // again on every tick that finds it at 2.
                if (count1 > 1)
                {
                    count1 = 0;
                    panel4.Visible = false;
                }
                count1++;
            }
            catch (Exception ex)
            {
                
            }
            // enrollid is always cleared here, even after a swallowed exception, so a punch that
            // failed to display is dropped rather than retried on each tick.
            Database.enrollid = "";
        }

        /// <summary>
        /// Waits until Database.index is 0, then starts timer2 for the live panel. Because timer1
        /// stops itself before CheckRights, CheckRights runs only once each time timer1 is started.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //get access rights

            if (Database.index == 0)
            {
                timer2.Start();
                timer1.Stop();
                CheckRights();
            }
           

        }

        /// <summary>
        /// label15, pictureBox59 and pictureBox58 all open the same leave application dialog;
        /// ShowDialog blocks until the dialog closes.
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            LeaveApplication obj = new LeaveApplication();
            obj.ShowDialog();
        }

        
        private void pictureBox59_Click(object sender, EventArgs e)
        {
            LeaveApplication obj = new LeaveApplication();
            obj.ShowDialog();
        }

        private void pictureBox58_Click(object sender, EventArgs e)
        {
            LeaveApplication obj = new LeaveApplication();
            obj.ShowDialog();
        }

        /// <summary>
        /// This handler and the other empty MouseHover and MouseLeave handlers in this class do
        /// nothing when they fire.
        /// </summary>
        private void pictureBox65_MouseHover(object sender, EventArgs e)
        {

        }

        
        private void pictureBox62_MouseLeave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Several controls request each displayform screen name. For example, pictureBox62,
        /// pictureBox65 and lblaccesscontrol all pass "UploadTimeZone", so a name changed in one
        /// place must be changed in all of them.
        /// </summary>
        private void pictureBox62_Click(object sender, EventArgs e)
        {
            displayform("UploadTimeZone");
        }

        private void pictureBox64_MouseHover(object sender, EventArgs e)
        {

        }

        

        private void pictureBox63_MouseLeave(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// pictureBox63, pictureBox64 and lblaccessactivity request "Dailyaccessactivity".
        /// pictureBox63 also has a separate Click_1 handler below that opens the custom reports
        /// dialog.
        /// </summary>
        private void pictureBox63_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessactivity");
        }

        
        private void pictureBox70_MouseHover(object sender, EventArgs e)
        {

        }

        
        private void pictureBox67_MouseLeave(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// pictureBox67, pictureBox70 and lbldailyaccess all request "Dailyaccessreport".
        /// </summary>
        private void pictureBox67_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessreport");
        }
        private void pictureBox71_MouseHover(object sender, EventArgs e)
        {

        }

       

        private void pictureBox68_MouseLeave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// pictureBox68, pictureBox71 and lblmonthlyaccessreport all request "Monthlyaccessreport".
        /// </summary>
        private void pictureBox68_Click(object sender, EventArgs e)
        {
            displayform("Monthlyaccessreport");
        }

        private void pictureBox69_MouseHover(object sender, EventArgs e)
        {

        }

       
        private void pictureBox66_MouseLeave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// pictureBox66, pictureBox69 and lbluploaduserrights all request "Uploaduserrights".
        /// </summary>
        private void pictureBox66_Click(object sender, EventArgs e)
        {
            displayform("Uploaduserrights");
        }

        private void pictureBox69_Click(object sender, EventArgs e)
        {
            displayform("Uploaduserrights");
        }
        private void lbluploaduserrights_Click(object sender, EventArgs e)
        {
            displayform("Uploaduserrights");
        }

        private void pictureBox65_Click(object sender, EventArgs e)
        {
            displayform("UploadTimeZone");
        }

        private void lblaccesscontrol_Click(object sender, EventArgs e)
        {
            displayform("UploadTimeZone");
        }

        private void pictureBox64_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessactivity");
        }
        private void lblaccessactivity_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessactivity");
        }

        private void pictureBox70_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessreport");
        }

        private void lbldailyaccess_Click(object sender, EventArgs e)
        {
            displayform("Dailyaccessreport");
        }

        private void pictureBox71_Click(object sender, EventArgs e)
        {
            displayform("Monthlyaccessreport");
        }

        private void lblmonthlyaccessreport_Click(object sender, EventArgs e)
        {
            displayform("Monthlyaccessreport");
        }

        /// <summary>
        /// Sets the static Database.formname to "Custom Report" before showing customReports
        /// modally; pictureBox101_Click does the same two steps.
        /// </summary>
        private void pictureBox63_Click_1(object sender, EventArgs e)
        {
            Database.formname = "Custom Report";
            customReports obj = new customReports();
            obj.ShowDialog();
           
        }

        private void pictureBox101_MouseLeave(object sender, EventArgs e)
        {
            

        }

        private void pictureBox63_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox101_Click(object sender, EventArgs e)
        {
            Database.formname = "Custom Report";
            customReports obj = new customReports();
            obj.ShowDialog();
        }

        /// <summary>
        /// Left-pads a value with zeros to maxlength characters; for example, "123" with 8 gives
        /// "00000123". A value already at or over maxlength comes back only trimmed. The zero count
        /// uses the untrimmed length, so " 12" with 5 gets two zeros and gives "0012". Both log
        /// handlers use it to turn the device's enroll number into the eight-digit cardno that is
        /// stored and looked up.
        /// </summary>
        public static string sReplicate1(string sVal, int maxlength)
        {
            int zeroCount = 0;
            string zeros = "";
            string padded = "";
            zeroCount = maxlength - sVal.ToString().Length;

            // A negative zeroCount skips the loop.
            for (int i = 0; i < zeroCount; i++)
            {
                zeros = zeros + "0";
            }
            padded = zeros + sVal.ToString().Trim();

            return padded;
        }

        /// <summary>
        /// Handles one log record from the device. It first publishes the record to the shared
        /// fields for timer2, then skips it if the same card and time are already stored. Otherwise
        /// it inserts the record and recalculates attendance for the matching employee. The outer
        /// catch swallows every failure, so a bad record never reaches the event source.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogData(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataEvent e)
        {
            // Records with an enroll number of zero or less are ignored completely, and are not
            // displayed either.
            if (e.anSEnrollNumber > 0)
            {

                try
                {

                    string enrollNo = sReplicate1(e.anSEnrollNumber.ToString(), 8);
                    string connectionString = Database._WF_APPLICATION;
                    string deviceId = "0";
                    deviceId = e.anDeviceID.ToString();
                    // The shared fields are set before the duplicate check, so a record that is
                    // already stored is still shown on the panel. The display time uses day-month
                    // order, while the queries use month-day order.
                    Database.deviceid = deviceId;


                    

                    Database.enrollid = enrollNo;
                    Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");


                    DataTable dt = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Duplicate check: Access matches card and timestamp only, using a #...#
                        // date literal, while the other backend also requires the same machineno.
                        // On Access, the same card and time from a second device therefore counts
                        // as a duplicate and is not stored.
                        dt = AccessDataBase.GetDataTable("Select * from  Tran_MachineRawPunch Where cardno='" + enrollNo + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");

                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(connectionString, "Select * from  Tran_MachineRawPunch Where cardno='" + enrollNo + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  and  machineno='" + deviceId + "'");

                    }
                    if (dt.Rows.Count > 0)
                    {

                    }
                    else
                    {

                        DataTable smsApi = null;
                        if (Database.dbtype == "MS ACCESS")
                        {

                        }
                        else
                        {
                           // This query and the shift query use Database.constr, while the punch
                           // and employee queries on this backend use connectionString, which is
                           // Database._WF_APPLICATION.
                           smsApi = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");

                        }
                        // Device punches are always stored with an empty senddata and ISManual
                        // 'N'.
                        string sendData = "";
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // On Access, machineno is written unquoted as a number, while the
                            // other branch writes it as a quoted string.
                            AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollNo.Trim() + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'," + deviceId.Trim() + ",'N','" + sendData + "')");

                        }
                        else
                        {
                            Database.ExecuteTextDataTable(connectionString, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollNo + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + deviceId + "','N','" + sendData + "')");

                        }

                        // The employee lookup runs after the insert, so a punch from an unknown
                        // card is still stored but starts no attendance work.
                        DataTable employees = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            employees = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollNo.Trim() + "'");

                        }
                        else
                        {
                            employees = Database.ExecuteTextDataTable(connectionString, "Select Empid from  Mst_Employee Where cardno='" + enrollNo.Trim() + "'");

                        }
                        if (employees.Rows.Count > 0)
                        {
                            // Duty register generation runs before attendance calculation, each in
                            // its own try, so a failure in the first does not stop the second.
                            // Both steps get the punch time as start and end, cut to the minute by
                            // the format and parse round trip, which uses the current culture in
                            // both directions. For example, 14:05:37 becomes 14:05 for both.
                            if (Database.dbtype == "MS ACCESS")
                            {

                                try
                                {
                                    // int.Parse throws on an Empid that is not numeric, and the
                                    // surrounding catch swallows it, so that employee's register
                                    // is simply not generated.
                                    RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), Database._WF_APPLICATION, null, null);


                                }
                                catch (Exception ex)
                                {
                                    
                                }
                                try
                                {
                                    // The shift table is read again, ordered by shiftcode, for
                                    // every new punch and handed to the calculation.
                                    DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                    RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), Database._WF_APPLICATION, dtshift);

                                }
                                catch (Exception ex)
                                {
                                    
                                }

                            }
                            else
                            {
                                try
                                {
                                    // The non-Access path uses the Fast variants and passes
                                    // connectionString rather than _WF_APPLICATION, although in
                                    // this method the two hold the same value.
                                    AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), connectionString);

                                }
                                catch (Exception ex)
                                {
                                    
                                }
                                try
                                {
                                    DataTable dtshift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                    // smsApi holds the Sms_Api rows only on this path. On the Access
                                    // path it is never loaded and the Access calculation does not
                                    // take it.
                                    AttendanceProcess.CalculateAttendanceFast(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), connectionString, dtshift, smsApi, 1, null);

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
                    
                }

            }
        }

        /// <summary>
        /// Runs the same flow as OnReceiveGLogData for the extended log event, so a change to one
        /// handler usually belongs in both. The only difference is that the Access duplicate query
        /// selects just cardno; only its row count is used, so the result is the same.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogDataExtend(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e)
        {
            if (e.anSEnrollNumber > 0)
            {
                try
                {
                    string enrollNo = sReplicate1(e.anSEnrollNumber.ToString(), 8);
                    string connectionString = Database._WF_APPLICATION;
                    string deviceId = "0";
                    deviceId = e.anDeviceID.ToString();
                    // The shared display fields are set before the duplicate check, as in the
                    // basic handler, so a repeated record still shows on the panel.
                    Database.deviceid = deviceId;



                    Database.enrollid = enrollNo;
                    Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");
                    DataTable dt = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + enrollNo + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");

                    }
                    else
                    {
                        // On this backend the duplicate check also matches machineno, while the
                        // Access query above does not.
                        dt = Database.ExecuteTextDataTable(connectionString, "Select * from  Tran_MachineRawPunch Where cardno='" + enrollNo + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  and  machineno='" + deviceId + "'");

                    }

                    if (dt.Rows.Count > 0)
                    {

                    }
                    else
                    {
                        DataTable smsApi = null;
                        if (Database.dbtype == "MS ACCESS")
                        {

                        }
                        else
                        {
                            smsApi = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");

                        }
                        string sendData = "";

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // As in the basic handler, Access stores machineno unquoted, and
                            // senddata is always empty.
                            AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollNo.Trim() + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'," + deviceId.Trim() + ",'N','" + sendData + "')");

                        }
                        else
                        {
                            Database.ExecuteTextDataTable(connectionString, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollNo + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + deviceId + "','N','" + sendData + "')");

                        }
                        DataTable employees = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            employees = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollNo.Trim() + "'");

                        }
                        else
                        {
                            employees = Database.ExecuteTextDataTable(connectionString, "Select Empid from  Mst_Employee Where cardno='" + enrollNo.Trim() + "'");

                        }
                        // Attendance work only runs when the card belongs to an employee; the
                        // punch row has already been inserted either way.
                        if (employees.Rows.Count > 0)
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {

                                try
                                {
                                    // The start and end arguments are the same punch time cut to
                                    // the minute. Each step has its own try, so a failure in one
                                    // step does not stop the other.
                                    RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), Database._WF_APPLICATION, null, null);


                                }
                                catch (Exception ex)
                                {
                                    
                                }
                                try
                                {
                                    DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                    RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), Database._WF_APPLICATION, dtshift);

                                }
                                catch (Exception ex)
                                {
                                    
                                }

                            }
                            else
                            {
                                try
                                {
                                    AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), connectionString);

                                }
                                catch (Exception ex)
                                {
                                    
                                }
                                try
                                {
                                    // The shift rows are reloaded with Database.constr for each
                                    // punch, and smsApi is the table loaded above on this path.
                                    DataTable dtshift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                    AttendanceProcess.CalculateAttendanceFast(int.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm"), "MM/dd/yyyy HH:mm", null), connectionString, dtshift, smsApi, 1, null);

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
                    
                }

            }
        }

        /// <summary>
        /// pictureBox64_Click_1, label17 and pictureBox72 all open the leave opening entry dialog
        /// modally.
        /// </summary>
        private void pictureBox64_Click_1(object sender, EventArgs e)
        {
            LeaveOpening_Entry obj = new LeaveOpening_Entry();
            obj.ShowDialog();
        }

        private void label17_Click(object sender, EventArgs e)
        {
            LeaveOpening_Entry obj = new LeaveOpening_Entry();
            obj.ShowDialog();
        }

        private void pictureBox72_Click(object sender, EventArgs e)
        {
            LeaveOpening_Entry obj = new LeaveOpening_Entry();
            obj.ShowDialog();
        }

        /// <summary>
        /// These two handlers create the Employee form directly, while the pictureBox1 and
        /// lblemployee handlers below go through displayform("Employee") instead.
        /// </summary>
        private void pictureBoxEmployeeOver_Click_1(object sender, EventArgs e)
        {
            Employee obj = new Employee();
            obj.ShowDialog();
        }

        private void pictureBoxEmployeeOver_DoubleClick(object sender, EventArgs e)
        {
            Employee obj = new Employee();
            obj.ShowDialog();
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void lblemployee_DoubleClick(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void lblemployee_Click(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void pictureBox1_Click_3(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        /// <summary>
        /// Disposes the designer's component container only when called with disposing true, then
        /// lets the Form base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
        
    }
