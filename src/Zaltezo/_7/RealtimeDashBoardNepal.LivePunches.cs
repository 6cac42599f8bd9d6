/*
 * Handles the dashboard's menu clicks and shows each live punch from the attendance devices as it
 * arrives. Menu labels and picture boxes open other screens, either through displayform or as
 * modal dialogs. When the device control reports a log record, a handler pads the enroll number to
 * eight digits and publishes the card, device and time in static Database fields. If no matching
 * row exists it stores the punch in Tran_MachineRawPunch and reruns duty-register and attendance
 * processing for the employee with that card. timer1 waits until Database.index is 0 and then
 * starts timer2, which polls those static fields, fills panel4 with the employee's photo and
 * details, clears the fields and hides the panel a few ticks later. Every query branches on
 * Database.dbtype: AccessDataBase for "MS ACCESS", Database.ExecuteTextDataTable otherwise.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using AxRealSvrOcxTcpLib;
using Bitmap = System.Drawing.Bitmap;

namespace Zaltezo._7
{
    public partial class RealtimeDashBoardNepal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Counts timer2 ticks since the panel was last shown, and is reset to 0 on every shown
        /// punch and whenever the panel is hidden. Because it is static, all instances of this form
        /// share one counter.
        /// </summary>
        public static int count1;

         /// <summary>
         /// Several labels and picture boxes lead to the same screen; each handler only passes a
         /// screen name to displayform.
         /// </summary>
         private void lblpaysetup_Click(object sender, EventArgs e)
        {
            displayform("Paysetup");
        }

         private void lblsalaryProcess_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

         private void lblsalaryreport_Click(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }
         /// <summary>
         /// pictureBox52 and pictureBox53 both open the screen named "DailyAccessActivityTH".
         /// </summary>
         private void pictureBox53_Click(object sender, EventArgs e)
         {
             displayform("DailyAccessActivityTH");
         }

        
        private void pictureBox52_Click(object sender, EventArgs e)
        {
            displayform("DailyAccessActivityTH");
        }

        /// <summary>
        /// The hover and leave handlers in this file have empty bodies, so these events change
        /// nothing on screen.
        /// </summary>
        private void pictureBox53_MouseHover(object sender, EventArgs e)
        {
          

        }

        private void pictureBox52_MouseLeave(object sender, EventArgs e)
        {
          
        }

        private void pictureBox54_Click(object sender, EventArgs e)
        {
            displayform("LeaveMaster");
        }

        private void pictureBox55_MouseHover(object sender, EventArgs e)
        {


        }

        private void pictureBox54_MouseLeave(object sender, EventArgs e)
        {
           
        }

        private void pictureBox55_Click(object sender, EventArgs e)
        {
            displayform("LeaveMaster");
        }

        private void label1_Click_1(object sender, EventArgs e)
        {
            displayform("LeaveMaster");

        }

     

        /// <summary>
        /// Decodes Base64 text into bytes and builds a GDI+ image from them.
        /// Convert.FromBase64String throws FormatException on text that is not Base64, and
        /// Image.FromStream throws ArgumentException when the bytes are not a supported image.
        /// timer2_Tick catches either throw and loads the photo from the database instead.
        /// </summary>
        public System.Drawing.Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            // The stream is not disposed, because an image made by Image.FromStream needs its
            // stream open for as long as the image is used.
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            // Convert byte[] to Image
            ms.Write(imageBytes, 0, imageBytes.Length);
            // The second argument, true, lets GDI+ use colour management data embedded in the
            // image.
            System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true);
            return image;
        }

        /// <summary>
        /// Polls the static Database fields filled by the device log handlers and shows the latest
        /// punch in panel4. A new punch is marked by an enroll id longer than two characters, and
        /// the handlers always pad it to eight digits. On the punch tick count1 is reset to 0 and
        /// ends at 1, and the next tick leaves it at 2. The tick after that sees 2 &gt; 1, hides
        /// the panel and leaves count1 at 1, so the panel stays up for about two timer intervals. A
        /// new punch during that time restarts the count.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {

         
            try
            {

                if (Database.enrollid.Length > 2)
                {
                    count1 = 0;
                    panel4.Visible = true;
                    try
                    {

                        // The device photo is tried first. If Database.photodata1 does not decode
                        // to an image, the catch reads ProfilePic from Mst_Employee by card number
                        // instead.
                        try
                        {
                        
                                pictureBox57.Image = Base64ToImage(Database.photodata1);
                        
                        }
                        catch (Exception a)
                        {
                            // ProfilePic is cast to a byte array; a DBNull or non-image value
                            // throws inside the inner try and empties the picture box. If no
                            // employee row matches, the picture box keeps whatever image it
                            // already had.
                            DataTable PicTable = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                PicTable = AccessDataBase.GetDataTable("SELECT ProfilePic FROM [Mst_Employee]  WHERE  cardno = '" + Database.enrollid + "'");
 
                            }
                            else
                            {
                                PicTable = Database.ExecuteTextDataTable(Database.constr, "SELECT ProfilePic FROM [Mst_Employee]  WHERE  cardno = '" + Database.enrollid + "'");                               
                            }

                            if (PicTable.Rows.Count > 0)
                            {
                                try
                                {
                                    // As in Base64ToImage, the stream stays open because the
                                    // Bitmap reads from it for as long as the image is used.
                                    MemoryStream ms = new MemoryStream((byte[])PicTable.Rows[0]["ProfilePic"]);
                                    pictureBox57.Image = new Bitmap(ms);
                                }
                                catch (Exception b)
                                {
                                  
                                    pictureBox57.Image = null;
                                 
                                }
                                
                            }
                        }


                        // The query joins employee, department and designation on DeptId and
                        // DesigId. An employee whose department or designation row is missing
                        // therefore returns no row and is shown as not existing.
                        DataTable table = null;
                        if (Database.dbtype == "MS ACCESS")
                        {

                            table = AccessDataBase.GetDataTable("  SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + Database.enrollid + "'");
                        }
                        else
                        {

                            table = Database.ExecuteTextDataTable(Database.constr, "   SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + Database.enrollid + "'");
                        }

                        if(table.Rows.Count>0)
                        {
                            // Found: the panel is filled, then the photo, enroll id and device id
                            // are cleared so the next tick does not show this punch again.
                            // Database.punchtime is left as it is; the handlers overwrite it on
                            // the next punch.
                            lblenrollid.Text = Database.enrollid;
                            lblMachineno.Text = Database.deviceid;
                            lblemployeeName.Text = table.Rows[0]["Empname"].ToString();
                            lblemployeeCode.Text = table.Rows[0]["empcode"].ToString();
                            label3.Text = table.Rows[0]["Dept_Name"].ToString();
                            label5.Text = table.Rows[0]["Desig_Name"].ToString();
                            lblintime.Text = Database.punchtime;
                            Database.photodata1 = "";
                            Database.enrollid = "";
                            Database.deviceid = "";
                        }
                        else
                        {
                            // Not found: the raw card number, device and punch time are still
                            // shown. Then all four shared fields are cleared and any photo set
                            // above is removed.
                            lblemployeeName .Text="Employee Not Exist";
                            label3.Text = "";
                            lblemployeeCode .Text="";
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
                    catch (Exception a)
                    {

                    }
                }

               
       
                // This check runs on every tick, punch or not, and hides the panel once count1 has
                // climbed past 1.
                if (count1 > 1)
                {
                    count1 = 0;
                    panel4.Visible = false;
                    

                }
               
                count1++;
              
            }

            catch (Exception ex)
            { }
            // Cleared after the try as well, so a punch whose display threw an exception is not
            // tried again on the next tick.
            Database.enrollid = "";

           
        }

        /// <summary>
        /// Startup gate. It ticks until Database.index is 0, then starts the punch display timer,
        /// stops itself so the switch happens once per start of timer1, and calls CheckRights.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {


            if (Database.index == 0)
            {
                 timer2.Start();
                timer1.Stop();
                CheckRights();

            }

        }

        /// <summary>
        /// Opens the leave application form modally; ShowDialog blocks this handler until the
        /// dialog closes. pictureBox58 and pictureBox59 do the same.
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            LeaveApplication af = new LeaveApplication();
            af.ShowDialog();
        }

        private void pictureBox59_Click(object sender, EventArgs e)
        {
            LeaveApplication af = new LeaveApplication();
            af.ShowDialog();
             
        }

        private void pictureBox58_Click(object sender, EventArgs e)
        {
            LeaveApplication af = new LeaveApplication();
            af.ShowDialog();
             
        }

        private void pictureBox65_MouseHover(object sender, EventArgs e)
        {

          

        }

        private void pictureBox62_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void pictureBox62_Click(object sender, EventArgs e)
        {
            // pictureBox62, pictureBox65 and lblaccesscontrol all open "UploadTimeZone".
            displayform("UploadTimeZone");
        }

        private void pictureBox64_MouseHover(object sender, EventArgs e)
        {
          
        }

        private void pictureBox63_MouseLeave(object sender, EventArgs e)
        {
         
        }

        private void pictureBox63_Click(object sender, EventArgs e)
        {
            // pictureBox63, pictureBox64 and lblaccessactivity open "Dailyaccessactivity".
            displayform("Dailyaccessactivity");
        }

        private void pictureBox70_MouseHover(object sender, EventArgs e)
        {
           
        }

        private void pictureBox67_MouseLeave(object sender, EventArgs e)
        {
         
        }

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

        private void pictureBox66_Click(object sender, EventArgs e)
        {
            // Three controls open "Uploaduserrights".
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

        private void pictureBox63_Click_1(object sender, EventArgs e)
        {
            // The shared Database.formname is set before the custom report dialog is built, so any
            // code reading it while the dialog loads sees "Custom Report". pictureBox101 does the
            // same.
            Database.formname = "Custom Report";
            customReports eml = new customReports();
            eml.ShowDialog();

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
            customReports eml = new customReports();
            eml.ShowDialog();

        }

        /// <summary>
        /// Left-pads a value with zeros to maxlength characters; for example, "1234" with maxlength
        /// 8 gets four zeros and becomes "00001234". The length is measured before Trim, so
        /// surrounding spaces count toward it and are then dropped, giving a shorter result. A
        /// value already at or over maxlength makes zeroCount zero or negative, so the loop does
        /// not run and the value comes back only trimmed. A null sVal throws
        /// NullReferenceException.
        /// </summary>
        public static string sReplicate1(string sVal, int maxlength)
        {
            int zeroCount = 0;
            string zeros = "";
            string strRet = "";

            zeroCount = maxlength - sVal.ToString().Length;

            for (int l = 0; l < zeroCount; l++)
            {
                zeros = zeros + "0";
            }
            strRet = zeros + sVal.ToString().Trim();
            return strRet;
        }



        /// <summary>
        /// Raised by the device control with a punch log record; records with an enroll number of 0
        /// or less are ignored. Every exception is swallowed here, so a failing record never
        /// reaches the control.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogData(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogDataEvent e)
        {
            if (e.anSEnrollNumber > 0)
            {


               
                    try
                    {
                        // Enroll number 57 becomes "00000057", and this padded text is used for
                        // every cardno lookup and insert below.
                        string enrollno = sReplicate1(e.anSEnrollNumber.ToString(), 8);
                        string _APPLICATION = Database._WF_APPLICATION;






                        String deviceId = "0";
                        deviceId = e.anDeviceID.ToString();

                        // The punch is published before the duplicate check, so timer2 shows it
                        // even when it is already stored. The displayed time is day first, while
                        // the queries below use month first.
                        Database.deviceid = deviceId;
                        Database.enrollid = enrollno;
                        Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");

                        DataTable LogData = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The Access duplicate check matches card and time only, with the time
                            // as a #...# date literal. The other branch also matches the machine
                            // number, so there the same card and time from another device counts
                            // as new.
                            LogData = AccessDataBase.GetDataTable("Select * from  Tran_MachineRawPunch Where cardno='" + enrollno + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");
                        }
                        else
                        {
                            // In a custom format string "/" is replaced by the current culture's
                            // date separator, so this text follows the culture the program runs
                            // under.
                            LogData = Database.ExecuteTextDataTable(_APPLICATION, "Select * from  Tran_MachineRawPunch Where cardno='" + enrollno + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  and  machineno='" + deviceId + "'");
                        }

                        // A matching row means the punch is already stored, so nothing is inserted
                        // or recalculated.
                        if (LogData.Rows.Count > 0)
                        {

                        }
                        else
                        {

                            // SMS settings are loaded only outside MS ACCESS. Under Access sms_api
                            // stays null, and only CalculateAttendanceFast receives it.
                            DataTable sms_api = null;

                            if (Database.dbtype == "MS ACCESS")
                            {
                                

                            }
                            else
                            {
                                sms_api = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                            }


                            // senddata is always stored empty and ISManual as 'N'. The Access
                            // insert passes machineno unquoted as a number, while the other passes
                            // it as quoted text.
                            String sendData = "";
                            if (Database.dbtype == "MS ACCESS")
                            {
                                AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollno.Trim() + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'," + deviceId.Trim() + ",'N','" + sendData + "')");
                            }
                            else
                            {
                                Database.ExecuteTextDataTable(_APPLICATION, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollno + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + deviceId + "','N','" + sendData + "')");
                            }

                            // Processing needs the internal Empid looked up by card number, and
                            // only the first matching row is used. If no employee has this card,
                            // the raw punch stays stored but no attendance is processed.
                            DataTable employees = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                employees = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollno.Trim() + "'");
                            }
                            else
                            {
                                employees = Database.ExecuteTextDataTable(_APPLICATION, "Select Empid from  Mst_Employee Where cardno='" + enrollno.Trim() + "'");
                            }
                            if (employees.Rows.Count > 0)
                            {
                                // Each step has its own try, so a failure in the duty register
                                // step still lets the attendance calculation run. A non-numeric
                                // Empid makes int.Parse throw, and that is caught too. Both steps
                                // get the same minute-truncated punch time as start and end.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    try
                                    {
                                        // The punch time is cut to the minute directly, so the
                                        // current culture does not affect it. Seconds are
                                        // dropped.
                                        RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), Database._WF_APPLICATION, null, null);
                                    }
                                    catch (Exception s)
                                    {
                                    }

                                    try
                                    {
                                        // The shift list, ordered by shiftcode, is read fresh for
                                        // every stored punch and passed to the calculation.
                                        var Shift_List = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                        RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), Database._WF_APPLICATION, Shift_List);
                                    }
                                    catch (Exception s)
                                    {
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), _APPLICATION);
                                    }
                                    catch (Exception s)
                                    {
                                    }

                                    try
                                    {
                                        var Shift_List = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                        // The non-Access calculation also receives the SMS
                                        // settings and the arguments 1 and null. Its shift list is
                                        // read over Database.constr, while the punch queries above
                                        // use Database._WF_APPLICATION.
                                        AttendanceProcess.CalculateAttendanceFast(int.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), _APPLICATION, Shift_List, sms_api, 1, null);

                                    }
                                    catch (Exception s)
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
        /// Same steps as axRealSvrOcxTcp1_OnReceiveGLogData, for the extended log event. The only
        /// difference is the MS ACCESS duplicate check, which selects only cardno.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogDataExtend(object sender, _DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e)
        {
            if (e.anSEnrollNumber > 0)
            {



                try
                {
                    // The same eight-digit padding as in the other handler; for example, 123
                    // becomes "00000123".
                    string enrollno = sReplicate1(e.anSEnrollNumber.ToString(), 8);
                    string _APPLICATION = Database._WF_APPLICATION;






                    String deviceId = "0";
                    deviceId = e.anDeviceID.ToString();

                    // Published before the duplicate check, so timer2 shows repeated punches too.
                    Database.deviceid = deviceId;
                    Database.enrollid = enrollno;
                    Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");

                    DataTable LogData = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Only the row count is read, so selecting cardno alone is enough for the
                        // check.
                        LogData = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + enrollno + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");
                    }
                    else
                    {
                        LogData = Database.ExecuteTextDataTable(_APPLICATION, "Select * from  Tran_MachineRawPunch Where cardno='" + enrollno + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  and  machineno='" + deviceId + "'");
                    }

                    // An existing row stops all further work for this record.
                    if (LogData.Rows.Count > 0)
                    {

                    }
                    else
                    {

                        DataTable sms_api = null;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            

                        }
                        else
                        {
                            sms_api = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                        }


                        String sendData = "";
                        // The insert and the queries that follow are the same as in
                        // axRealSvrOcxTcp1_OnReceiveGLogData.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollno.Trim() + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'," + deviceId.Trim() + ",'N','" + sendData + "')");
                        }
                        else
                        {
                            Database.ExecuteTextDataTable(_APPLICATION, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollno + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + deviceId + "','N','" + sendData + "')");
                        }

                        DataTable employees = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            employees = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollno.Trim() + "'");
                        }
                        else
                        {
                            employees = Database.ExecuteTextDataTable(_APPLICATION, "Select Empid from  Mst_Employee Where cardno='" + enrollno.Trim() + "'");
                        }
                        // No employee with this card means the raw punch is kept and nothing is
                        // recalculated.
                        if (employees.Rows.Count > 0)
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                try
                                {
                                    RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), Database._WF_APPLICATION, null, null);
                                }
                                catch (Exception s)
                                {
                                }

                                try
                                {
                                    var Shift_List = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                    RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), Database._WF_APPLICATION, Shift_List);
                                }
                                catch (Exception s)
                                {
                                }
                            }
                            else
                            {
                                try
                                {
                                    AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), _APPLICATION);
                                }
                                catch (Exception s)
                                {
                                }

                                try
                                {
                                    var Shift_List = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                    // Each step again catches its own exception, so one failure
                                    // does not stop the other.
                                    AttendanceProcess.CalculateAttendanceFast(int.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), e.anLogDate.AddTicks(-(e.anLogDate.Ticks % TimeSpan.TicksPerMinute)), _APPLICATION, Shift_List, sms_api, 1, null);

                                }
                                catch (Exception s)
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

        private void pictureBox64_Click_1(object sender, EventArgs e)
        {
            // Opens the leave opening entry form modally; label17 and pictureBox72 do the same.
            LeaveOpening_Entry af = new LeaveOpening_Entry();
            af.ShowDialog();
        }

        private void label17_Click(object sender, EventArgs e)
        {
            LeaveOpening_Entry af = new LeaveOpening_Entry();
            af.ShowDialog();
        }

        private void pictureBox72_Click(object sender, EventArgs e)
        {
            LeaveOpening_Entry af = new LeaveOpening_Entry();
            af.ShowDialog();
        }

        /// <summary>
        /// Click and double-click on pictureBoxEmployeeOver create the Employee form directly and
        /// show it modally. pictureBox1 and lblemployee go through displayform("Employee") instead.
        /// </summary>
        private void pictureBoxEmployeeOver_Click_1(object sender, EventArgs e)
        {
            Employee eml = new Employee();
            eml.ShowDialog();
        }

        private void pictureBoxEmployeeOver_DoubleClick(object sender, EventArgs e)
        {
             
            Employee eml = new Employee();
            eml.ShowDialog();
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

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is when called through
            // Dispose() rather than from the finalizer. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
