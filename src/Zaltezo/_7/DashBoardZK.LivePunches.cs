/*
 * Shows live punches from the attendance terminals on the dashboard and records them in the
 * database. The device event handlers pad the enroll number and publish it with the punch time
 * through static fields on Database. They then skip punches already in Tran_MachineRawPunch,
 * insert new ones, and rerun duty-register and attendance calculation for the matching employee.
 * timer2_Tick polls those same static fields and shows the employee found for the card number, the
 * photo, and the temperature reading with an alert colour and optional sound, then clears the
 * fields. timer1_Tick runs once when Database.index is 0: it applies the language, starts timer2
 * and loads the temperature threshold and sound switch, while the remaining handlers highlight
 * menu entries and open forms.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zaltezo._7;
using DoNetDrive.Protocol.Fingerprint.Test;
namespace Zaltezo._7
{
    public partial class DashBoardZK : Form, INMain
    {
        private void pictureBox52_MouseLeave(object sender, EventArgs e)
        {
            // The highlight picture shown on hover is hidden when the pointer leaves it, and the
            // label is set to black in both the hover and leave states.
            pictureBox52.Visible = false;
            lblactivityy.ForeColor = Color.Black;
        }

        /// <summary>
        /// The picture, its highlight overlay and its label all pass the same name to displayform,
        /// so retargeting a menu entry means changing every handler that passes that name.
        /// </summary>
        private void pictureBox54_Click(object sender, EventArgs e)
        {
            this.displayform("LeaveMaster");
        }

        /// <summary>
        /// Hovering pictureBox55 reveals the overlay pictureBox54, and only pictureBox54_MouseLeave
        /// hides it, so the highlight goes away when the pointer leaves the overlay rather than the
        /// control that showed it.
        /// </summary>
        private void pictureBox55_MouseHover(object sender, EventArgs e)
        {
            pictureBox54.Visible = true;
            label1.ForeColor = Color.Black;
        }

        private void pictureBox54_MouseLeave(object sender, EventArgs e)
        {
            pictureBox54.Visible = false;
            label1.ForeColor = Color.Black;
        }

        private void pictureBox55_Click(object sender, EventArgs e)
        {
            this.displayform("LeaveMaster");
        }

        private void label1_Click_1(object sender, EventArgs e)
        {
            this.displayform("LeaveMaster");
        }

        /// <summary>
        /// Decodes Base64 text into an Image. Invalid Base64 throws FormatException and bytes GDI+
        /// cannot read make Image.FromStream throw, and both are left to the caller. The
        /// MemoryStream is kept undisposed because GDI+ needs the source stream open for the
        /// lifetime of an Image created from it.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

            ms.Write(imageBytes, 0, imageBytes.Length);
            // Passing true asks GDI+ to apply colour management data embedded in the image.
            Image image = Image.FromStream(ms, true);
            return image;
        }
        /// <summary>
        /// Polls the shared punch fields written by the device handlers. A punch is shown only when
        /// Database.enrollid is non-empty and RealtimeEvent is 1. The enrollid and temp fields are
        /// cleared at the end of every tick, even when nothing was shown or an exception was
        /// caught.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {

            try
            {
                if (Database.enrollid.Length > 0 && Database.RealtimeEvent == 1)
                {

                    try
                    {
                        // Caps the grid size: once dgvIO holds more than 1000 rows, both dgvIO and
                        // dgvResult are emptied together.
                        if (dgvIO.Rows.Count > 1000)
                        {
                            dgvIO.Rows.Clear();
                            dgvResult.Rows.Clear();
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    count1 = 0;
                    panel4.Visible = true;
                    // The temperature text is copied to label24 before Database.temp is reset to
                    // "NA", and RealtimeEvent drops to 0 so the same punch is not handled again on
                    // the next tick.
                    label24.Text = Database.temp;

                    Database.RealtimeEvent = 0;
                    Database.temp = "NA";
                    try
                    {
                        try
                        {

                            // A photo is decoded only when its Base64 text is longer than 10
                            // characters. A decode failure is caught here, so the employee lookup
                            // below still runs.
                            if (Database.photodata1.Length > 10)
                            {
                                pictureBox74.Image = null;
                                pictureBox74.Image = Base64ToImage(Database.photodata1);
                                // Processes pending window messages so the new image can paint
                                // before the database lookup.
                                Application.DoEvents();
                            }

                        }
                        catch (Exception ee)
                        {
                        }

                        System.Data.DataTable dt = null;
                        // The employee is found by joining Mst_Employee to department and
                        // designation on the card number, with single quotes doubled so the value
                        // stays one SQL string literal. "MS ACCESS" selects AccessDataBase, and
                        // any other dbtype goes through Database.ExecuteTextDataTable on
                        // Database.constr.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            dt = AccessDataBase.GetDataTable("  SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + Database.enrollid.Replace("'", "''") + "'");
                        }
                        else
                        {
                            dt = Database.ExecuteTextDataTable(Database.constr, "   SELECT  empcode,Empname,Dept_Name ,Desig_Name  FROM [Mst_Employee]    e, mst_department  d, Mst_Designation d1  where e.DeptId=d.DeptId and e.DesigId=d1.DesigId   and   cardno = '" + Database.enrollid.Replace("'", "''") + "'");
                        }


                        // With a match, the first row fills code, name, department and
                        // designation. Photo, enroll id and device id are then cleared, but
                        // punchtime is kept, whereas the no-match branch clears it too.
                        if (dt.Rows.Count > 0)
                        {
                            lblenrollid.Text = Database.enrollid;
                            lblMachineno.Text = Database.deviceid;
                            lblemployeeName.Text = dt.Rows[0]["Empname"].ToString();
                            lblemployeeCode.Text = dt.Rows[0]["empcode"].ToString();
                            label3.Text = dt.Rows[0]["Dept_Name"].ToString();
                            label5.Text = dt.Rows[0]["Desig_Name"].ToString();
                            lblintime.Text = Database.punchtime;

                            Database.photodata1 = "";
                            Database.enrollid = "";
                            Database.deviceid = "";

                        }
                        else
                        {

                            // For an unknown card, the name label shows a not-found message for
                            // the two Chinese language settings and English for any other value.
                            // Enroll id, device id and punch time are still displayed from the
                            // fields before they are cleared.
                            if (Database.language.ToString() == "Simplified Chinese")
                            {
                                lblemployeeName.Text = "员工不存在";
                            }
                            else if (Database.language.ToString() == "Traditional Chinese")
                            {
                                lblemployeeName.Text = "員工不存在";
                            }
                            else
                            {
                                lblemployeeName.Text = "Employee Not Exist";
                            }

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

                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    label25.Visible = false;
                     // The trimmed temperature text needs at least four characters: the first two
                     // become the whole degrees for the alert and the first four the reading, and
                     // shorter text makes Substring throw into the outer catch. Example: "36.5"
                     // gives wholeDegrees "36" and reading "36.5".
                     if (label24.Text.Length > 1)
                    {

                        string wholeDegrees = label24.Text.Trim().Substring(0, 2);

                        string reading = label24.Text.Trim().Substring(0, 4);
                        label25.Visible = true;
                        var readingValue = Double.Parse(reading);
                        // Program.calcius set to 1 shows the reading as Celsius unchanged; any
                        // other value converts it to Fahrenheit.
                        if (Program.calcius == 1)
                        {
                          
                            label24.Text = reading + " C";
                            if (label24.Text.Length > 2)
                            {
                                label25.Visible = true;
                                label24.Visible = true;

                            }
                            else
                            {
                                label25.Visible = false;
                                label24.Visible = false;
                            }

                        }
                        else
                        {
                            // F = C × 9 / 5 + 32, so 36.5 becomes 97.7 and the label reads "97.7
                            // F"; default double formatting can show more decimals for other
                            // readings.
                            string fahrenheit = ((readingValue * 9 / 5) + 32).ToString();

                            label24.Text = fahrenheit + " F";
                            if (label24.Text.Length > 2)
                            {
                                label25.Visible = true;
                                label24.Visible = true;

                            }
                            else
                            {
                                label25.Visible = false;
                                label24.Visible = false;
                            }
                        }
                        Application.DoEvents();

                        // The alert compares only the two whole-degree characters with
                        // Database.temp_Alert. With the default threshold 37, "36.9" stays blue
                        // while "37.0" turns red and shows pictureBox56.
                        if (Int32.Parse(wholeDegrees) >= Database.temp_Alert)
                        {

                            label25.ForeColor = Color.Red;
                            label24.ForeColor = Color.Red;
                            label24.ForeColor = Color.Red;
                            pictureBox56.Visible = true;
                            // With temp_Sound at 1, Temprature.wav is resolved against the current
                            // working directory. SoundPlayer.Play returns at once and plays
                            // asynchronously, and the following Sleep then holds this thread for
                            // two seconds before the tick returns.
                            if (Database.temp_Sound == 1)
                            {
                                Application.DoEvents();
                                string soundLocation = Path.GetFullPath("Temprature.wav");
                                var player = new System.Media.SoundPlayer(soundLocation);
                                player.Play();

                                System.Threading.Thread.Sleep(2000);
                            }
                        }
                        else
                        {
                            Application.DoEvents();
                            pictureBox56.Visible = false;
                            label25.ForeColor = Color.Blue;
                            label24.ForeColor = Color.Blue;
                            label24.ForeColor = Color.Blue;

                        }

                    }

                }
                // count1 is reset to 0 when a punch is shown; otherwise 2 becomes 0 then 1 here,
                // so between punches it alternates between 1 and 2.
                if (count1 > 1)
                {

                    count1 = 0;
                }
                count1++;
            }
            catch (Exception ex)
            {
            }
            // These resets run after every tick, so the device handlers must set enrollid together
            // with RealtimeEvent 1 for a punch to be picked up.
            Database.enrollid = "";
            Database.temp = "";
        }
        /// <summary>
        /// setLanguage runs first, and for the two Chinese settings the three labels below are then
        /// assigned, so these texts are what the labels end with.
        /// </summary>
        private void changelanguage()
        {
            setLanguage();

            if (Database.language.ToString() == "Simplified Chinese")
            {
                label18.Text = "参数设置";
                label20.Text = "假兑现";
                label4.Text = "考勤系统11.8";


            }
            if (Database.language.ToString() == "Traditional Chinese")
            {
                label20.Text = "假兌現";
                label18.Text = "參數設置";
                label4.Text = "考勤系統11.8";
            }

            Application.DoEvents();
        }


        /// <summary>
        /// Does nothing until Database.index is 0; then it stops timer1, so language, rights and
        /// policy loading run once, and timer2 starts polling for live punches.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Database.index == 0)
            {
                changelanguage();

                timer2.Start();
                timer1.Stop();
                CheckRights();
                setlan2();
                try
                {
                    System.Data.DataTable dt = null;
                    // Access reads through AccessDataBase, and other databases read Mst_CorpPolicy
                    // through the _WF_APPLICATION connection string.
                    if (Database.dbtype == "MS ACCESS")
                    {

                        dt = AccessDataBase.GetDataTable("Select    WorkHrCalc,OTFormula from   Mst_CorpPolicy ");
                    }
                    else
                    {

                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select    WorkHrCalc,OTFormula from   Mst_CorpPolicy ");
                    }
                    // WorkHrCalc becomes the temperature alert threshold and OTFormula the sound
                    // switch. Example: "38" and "1" raise the alert from 38 degrees and play the
                    // sound.
                    if (dt.Rows.Count > 0)
                    {
                        int tempval = 0;
                        try
                        {
                            tempval = Int32.Parse(dt.Rows[0]["WorkHrCalc"].ToString());
                            Database.temp_Alert = tempval;
                            Database.temp_Sound = Int32.Parse(dt.Rows[0]["OTFormula"].ToString());
                        }
                        catch (Exception ex)
                        {
                            // If either value fails to parse, both fall back to threshold 37 with
                            // sound off. If the table has no rows or the query throws, both keep
                            // their previous values.
                            Database.temp_Alert =37; Database.temp_Sound = 0;
                        }

                    }
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// The leave application form opens as a modal dialog from any of these three controls, so
        /// the dashboard waits until it closes.
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            LeaveApplication f = new LeaveApplication();
            f.ShowDialog();
        }

        private void pictureBox59_Click(object sender, EventArgs e)
        {
            LeaveApplication f = new LeaveApplication();
            f.ShowDialog();
        }

        private void pictureBox58_Click(object sender, EventArgs e)
        {
            LeaveApplication f = new LeaveApplication();
            f.ShowDialog();
        }

        /// <summary>
        /// Same overlay pattern for the access-control entry: hovering pictureBox65 shows
        /// pictureBox62, which hides itself on leave.
        /// </summary>
        private void pictureBox65_MouseHover(object sender, EventArgs e)
        {
            pictureBox62.Visible = true;
            lblaccesscontrol.ForeColor = Color.Black;
        }

        private void pictureBox62_MouseLeave(object sender, EventArgs e)
        {
            pictureBox62.Visible = false;
            lblaccesscontrol.ForeColor = Color.Black;
        }

        /// <summary>
        /// UploadTimeZone is reached from pictureBox62, pictureBox65 and lblaccesscontrol alike.
        /// </summary>
        private void pictureBox62_Click(object sender, EventArgs e)
        {
            this.displayform("UploadTimeZone");
        }

        private void pictureBox64_MouseHover(object sender, EventArgs e)
        {
        }

        private void pictureBox63_MouseLeave(object sender, EventArgs e)
        {
        }

        private void pictureBox63_Click(object sender, EventArgs e)
        {
            this.displayform("Dailyaccessactivity");
        }

        private void pictureBox70_MouseHover(object sender, EventArgs e)
        {
            pictureBox67.Visible = true;
            lbldailyaccess.ForeColor = Color.Black;
        }

        private void pictureBox67_MouseLeave(object sender, EventArgs e)
        {
            pictureBox67.Visible = false;
            lbldailyaccess.ForeColor = Color.Black;
        }

        private void pictureBox67_Click(object sender, EventArgs e)
        {
            this.displayform("Dailyaccessreport");
        }

        private void pictureBox71_MouseHover(object sender, EventArgs e)
        {
            pictureBox68.Visible = true;
            lblmonthlyaccessreport.ForeColor = Color.Black;
        }

        private void pictureBox68_MouseLeave(object sender, EventArgs e)
        {
            pictureBox68.Visible = false;
            lblmonthlyaccessreport.ForeColor = Color.Black;
        }

        private void pictureBox68_Click(object sender, EventArgs e)
        {
            this.displayform("Monthlyaccessreport");
        }

        private void pictureBox69_MouseHover(object sender, EventArgs e)
        {
            pictureBox66.Visible = true;
            lbluploaduserrights.ForeColor = Color.Black;
        }

        private void pictureBox66_MouseLeave(object sender, EventArgs e)
        {
            pictureBox66.Visible = false;
            lbluploaduserrights.ForeColor = Color.Black;
        }
        private void pictureBox66_Click(object sender, EventArgs e)
        {
            this.displayform("Uploaduserrights");
        }

        private void pictureBox69_Click(object sender, EventArgs e)
        {
            this.displayform("Uploaduserrights");
        }

        private void lbluploaduserrights_Click(object sender, EventArgs e)
        {
            this.displayform("Uploaduserrights");
        }

        private void pictureBox65_Click(object sender, EventArgs e)
        {
            this.displayform("UploadTimeZone");
        }

        private void lblaccesscontrol_Click(object sender, EventArgs e)
        {
            this.displayform("UploadTimeZone");
        }

        private void pictureBox64_Click(object sender, EventArgs e)
        {
            this.displayform("Dailyaccessactivity");
        }

        private void lblaccessactivity_Click(object sender, EventArgs e)
        {
            this.displayform("Dailyaccessactivity");
        }

        private void pictureBox70_Click(object sender, EventArgs e)
        {
            this.displayform("Dailyaccessreport");
        }

        private void lbldailyaccess_Click(object sender, EventArgs e)
        {
            this.displayform("Dailyaccessreport");
        }

        private void pictureBox71_Click(object sender, EventArgs e)
        {
            this.displayform("Monthlyaccessreport");
        }

        private void lblmonthlyaccessreport_Click(object sender, EventArgs e)
        {
            this.displayform("Monthlyaccessreport");
        }

        /// <summary>
        /// Database.formname is assigned first, so the value is already in place when customReports
        /// is constructed and shown modally.
        /// </summary>
        private void pictureBox63_Click_1(object sender, EventArgs e)
        {
            Database.formname = "Custom Report";
            customReports f = new customReports();
            f.ShowDialog();

        }

        private void pictureBox101_MouseLeave(object sender, EventArgs e)
        {
            pictureBox101.Visible = false;
            label16.ForeColor = Color.Black;
        }

        private void pictureBox63_MouseHover(object sender, EventArgs e)
        {
            pictureBox101.Visible = true;
            label16.ForeColor = Color.Black;
        }

        private void pictureBox101_Click(object sender, EventArgs e)
        {
            Database.formname = "Custom Report";
            customReports f = new customReports();
            f.ShowDialog();

        }
        /// <summary>
        /// Left-pads with zeros to maxlength characters, so "123" with 8 gives "00000123". The zero
        /// count uses the untrimmed length but the trimmed text is padded, so " 12" with 4 gives
        /// "012". A value already at or beyond maxlength comes back trimmed and otherwise
        /// unchanged.
        /// </summary>
        public static String sReplicate1(string sVal, int maxlength)
        {

            int zeroCount = 0;
            string zeros = "";
            string padded;
            zeroCount = maxlength - sVal.ToString().Length;
            for (var i = 0; i < zeroCount; i++)
            {
                zeros = zeros + "0";
            }
            padded = zeros + sVal.ToString().Trim();
            return padded;

        }

        /// <summary>
        /// Handles a punch event from the device server control. It publishes the punch in the
        /// Database static fields for timer2_Tick, then stores it once in Tran_MachineRawPunch and
        /// recalculates attendance for that day. Every exception is caught and ends the handler.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogData(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataEvent e)
        {
            try
            {
                // The eight-digit padded text is used throughout: for display, the duplicate
                // check, the insert and the employee lookup. For example, 4521 becomes "00004521".
                string enrollNo = sReplicate1(e.anSEnrollNumber.ToString(), 8);
                string constr = Database._WF_APPLICATION;
                string deviceId = "0";
                
                    // The device id text goes into machineno, quoted on the non-Access path and
                    // bare on Access.
                    deviceId = e.anDeviceID.ToString();
               
                try
                {
                    pictureBox74.Image = null;
                }
                catch (Exception ex)
                {

                }
                // The shared fields are written before any database work. enrollid and punchtime
                // are written again below, followed by DoEvents, which processes queued window
                // messages before the queries start.
                Database.enrollid = enrollNo;
                Database.RealtimeEvent = 1;
                Database.RealtimeEvent1 =1;
                Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");
                System.Data.DataTable dt = null;
               
                    try
                    {
                        pictureBox57.Image = null;
                    }
                    catch (Exception ex2)
                    {
                    }

               


            Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");
            Database.enrollid = enrollNo;
            Application.DoEvents();

                string strLogData = "";
                Database.RealtimeEvent = 1;
                Database.RealtimeEvent1 = 1;
                Application.DoEvents();
                // Database.temp is emptied here, so a reading left from an earlier event is not
                // attached to this punch.
                Database.temp = "";
                // The duplicate check matches card and exact timestamp to the second. Access needs
                // the date as a #…# literal, and the other path compares a quoted string, both in
                // MM/dd/yyyy HH:mm:ss. An existing row ends the handler without inserting or
                // recalculating.
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + enrollNo + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");

                }
                else
                {
                    dt = Database.ExecuteTextDataTable(constr, "Select * from  Tran_MachineRawPunch Where cardno='" + enrollNo + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  ");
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
                        // The Sms_Api rows are loaded only for the non-Access path. smsApi stays null
                        // for Access and is passed only to CalculateAttendanceFast.
                        smsApi = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                    }


                    // Access writes the date with Database.dateformatwithtime and machineno
                    // unquoted; the other path uses MM/dd/yyyy HH:mm:ss with machineno quoted.
                    // senddata stays empty for this event.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollNo.Trim() + "','" + e.anLogDate.ToString(Database.dateformatwithtime) + "'," + deviceId.Trim() + ",'N','" + strLogData + "')");

                    }
                    else
                    {
                        string str = "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollNo + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + deviceId + "','N','" + strLogData + "')";
                        Database.ExecuteTextDataTable(constr, str);
                    }
                    DataTable employees = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employees = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollNo.Trim() + "'");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Mst_Employee Where cardno='" + enrollNo.Trim() + "'");
                    }

                    // Attendance is recalculated only when the card number matches an employee,
                    // and only the first matching Empid is used.
                    if (employees.Rows.Count > 0)
                    {
                        // Duty-register generation and attendance calculation sit in separate try
                        // blocks, so the calculation still runs when generation throws. Both cover
                        // only the punch date, passed as start and end.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            try
                            {
                                RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(Int32.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate, e.anLogDate, Database._WF_APPLICATION, null, null);
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                RaltaTor.AttendanceProcess_Access.CalculateAttendance(Int32.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate, e.anLogDate, Database._WF_APPLICATION, dtshift);
                            }
                            catch (Exception ex)
                            {

                            }

                        }
                        else
                        {
                            // The punch time is round-tripped through "MM/dd/yyyy HH:mm" with the
                            // invariant culture, which drops seconds: 14:05:37 becomes 14:05:00 on
                            // the same date.
                            try
                            {
                                AttendanceProcess.GenerateDutyRegisterforMonthFast(Int32.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), constr);
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                // Shifts are read through Database.constr ordered by shiftcode,
                                // while the calculation receives the _WF_APPLICATION string held
                                // in constr, along with the Sms_Api rows loaded above.
                                DataTable dtshift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                AttendanceProcess.CalculateAttendanceFast(Int32.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), constr, dtshift, smsApi, 1, null);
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
        /// <summary>
        /// Maps a verify mode to display text by its remainder modulo 32, so 33 and 1 both give
        /// "Fp". Remainders 0, 18, 19 and 25 to 31, and negative modes (whose remainder is negative
        /// in C#), all give "--".
        /// </summary>
        public static string FormStringforpafic(int aVerifyMode, int nEnrollNum)
        {
            string modeText = "";
            switch (aVerifyMode % 32)
            {
                case 1:
                    modeText = "Fp";
                    break;
                case 2:
                    modeText = "Password";
                    break;
                case 3:
                    modeText = "Card";
                    break;
                case 4:
                    modeText = "Fp+Password";
                    break;
                case 5:
                    modeText = "Fp+Card";
                    break;
                case 6:
                    modeText = "Password+Fp";
                    break;
                case 7:
                    modeText = "Card+Fp";

                    break;

                case 8:
                    modeText = "Job No";
                    break;
                case 9:
                    modeText = "Card+Pass";
                    break;


                case 10:
                    modeText = "Close Door";
                    break;
                case 11:
                    modeText = "Hand Open";
                    break;
                case 12:
                    modeText = "Prog Open";
                    break;
                case 13:
                    modeText = "PC Close";
                    break;
                case 14:
                    modeText = "Iregal Open";
                    break;
                case 15:
                    modeText = "Iregal Close";
                    break;
                case 16:
                    modeText = "Cover Open";
                    break;
                case 17:
                    modeText = "Cover Close";
                    break;
                case 20:
                    modeText = "Face";
                    break;
                case 21:
                    modeText = "Face+Card";
                    break;
                case 22:
                    modeText = "Face+Pass";
                    break;
                case 24:
                    modeText = "Pass+Face";
                    break;
                case 23:
                    modeText = "Card+Face";
                    break;
                default:
                    modeText = "--";
                    break;
            }

            return modeText;
        }
        /// <summary>
        /// Follows the same flow as axRealSvrOcxTcp1_OnReceiveGLogData, except that the verify-mode
        /// text is stored in senddata. Changes to the duplicate check, insert or attendance steps
        /// have to be made in both handlers.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogDataExtend(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEvent e)
        {
            try
            {
                string enrollNo = sReplicate1(e.anSEnrollNumber.ToString(), 8);
                string constr = Database._WF_APPLICATION;
                string  deviceId = "0";
                try
                {
                    pictureBox74.Image = null;
                }
                catch (Exception ex)
                {

                }
                deviceId = e.anDeviceID.ToString();
                Database.enrollid = enrollNo;
                Database.RealtimeEvent = 1;
                Database.RealtimeEvent1 = 1;
                Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");
                System.Data.DataTable dt = null;

                try
                {
                    pictureBox57.Image = null;
                }
                catch (Exception ex2)
                {
                }




                Database.punchtime = e.anLogDate.ToString("dd-MM-yyyy HH:mm:ss");
                Database.enrollid = enrollNo;
                Application.DoEvents();

                string strLogData = "";
                // Example: mode 36 gives 36 % 32 = 4, so "Fp+Password" is written to senddata of
                // the new row.
                strLogData=FormStringforpafic(e.anVerifyMode, e.anSEnrollNumber);
                Database.RealtimeEvent = 1;
                Database.RealtimeEvent1 = 1;
                Application.DoEvents();
                Database.temp = "";
                if (Database.dbtype == "MS ACCESS")
                {
                    // An existing row for the same card and second ends the handler, so the
                    // verify-mode text of a repeated event is never stored.
                    dt = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + enrollNo + "' and punchdatetime= #" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "#");

                }
                else
                {
                    dt = Database.ExecuteTextDataTable(constr, "Select * from  Tran_MachineRawPunch Where cardno='" + enrollNo + "' and punchdatetime= '" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "'  ");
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


                    if (Database.dbtype == "MS ACCESS")
                    {
                        AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollNo.Trim() + "','" + e.anLogDate.ToString(Database.dateformatwithtime) + "'," + deviceId.Trim() + ",'N','" + strLogData + "')");

                    }
                    else
                    {
                        string str = "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata) values('" + enrollNo + "','" + e.anLogDate.ToString("MM/dd/yyyy HH:mm:ss") + "','" + deviceId + "','N','" + strLogData + "')";
                        Database.ExecuteTextDataTable(constr, str);
                    }
                    DataTable employees = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employees = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + enrollNo.Trim() + "'");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Mst_Employee Where cardno='" + enrollNo.Trim() + "'");
                    }

                    if (employees.Rows.Count > 0)
                    {
                        if (Database.dbtype == "MS ACCESS")
                        {
                            try
                            {
                                RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(Int32.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate, e.anLogDate, Database._WF_APPLICATION, null, null);
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                RaltaTor.AttendanceProcess_Access.CalculateAttendance(Int32.Parse(employees.Rows[0]["Empid"].ToString()), e.anLogDate, e.anLogDate, Database._WF_APPLICATION, dtshift);
                            }
                            catch (Exception ex)
                            {

                            }

                        }
                        else
                        {
                            // As in the other handler, seconds are dropped from the punch time
                            // before both attendance calls.
                            try
                            {
                                AttendanceProcess.GenerateDutyRegisterforMonthFast(Int32.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), constr);
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                DataTable dtshift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                AttendanceProcess.CalculateAttendanceFast(Int32.Parse(employees.Rows[0]["Empid"].ToString()), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), DateTime.ParseExact(e.anLogDate.ToString("MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), "MM/dd/yyyy HH:mm", CultureInfo.InvariantCulture), constr, dtshift, smsApi, 1, null);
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
        /// <summary>
        /// Converts hex text to bytes, taking two characters from each even index, so "0A1F" gives
        /// {0x0A, 0x1F}. Upper- and lower-case digits both parse. An odd length makes the last
        /// Substring throw, and non-hex characters throw FormatException.
        /// </summary>
        public static Byte[] StringToByteArray(String hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
    }

}
