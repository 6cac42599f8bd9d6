/*
 * Windows Forms window for inspecting attendance data. On load it sets captions by language, fills
 * a device list and shows link labels when employees have short or missing attendance for the
 * current month. Its buttons then load enrollment rows for a device, list raw punches over a date
 * range, run typed query text, or list SMS text columns for one day. Every result goes into the
 * single gv_Details grid, so each action replaces what the last one showed. Most lookups branch on
 * Database.dbtype, using AccessDataBase for "MS ACCESS" and Database.ExecuteTextDataTable
 * otherwise, while the punch log, query box and SMS report use Database only.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Zaltezo._7
{
    /// <summary>
    /// Borderless, centered form with no taskbar entry; the Load handler must run before any button
    /// because it sets the picker formats and the search options that later handlers index into.
    /// </summary>
    public class RealtimeHelp : System.Windows.Forms.Form
    {
        #region DECLARATION PART
        private System.Windows.Forms.Panel panel1_Border;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shown only when checkerroremployee finds employees without any attendance rows this
        /// month; its text then carries that count.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblClick2;
        /// <summary>
        /// Shown only when checkerroremployee finds employees with fewer attendance rows than days
        /// in the month; its text then carries that count.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblClick1;
        private System.Windows.Forms.Panel panel2_allDetails;
        /// <summary>
        /// Holds a machine number or a card number, depending on the option chosen in
        /// ddlSearchLogs; the "All Logs" option hides it and ignores it.
        /// </summary>
        private System.Windows.Forms.TextBox txtCardMachineNO;
        /// <summary>
        /// Its text is parsed by position in btn_ViewLog_Click, so it relies on the dd/MM/yyyy
        /// custom format set in RealtimeHelp_Load.
        /// </summary>
        private DateTimePicker txttodate;
        private DateTimePicker txtfromdate;
        private System.Windows.Forms.Label lblcardMachineNO;
        private System.Windows.Forms.Label lblSearchby;
        private System.Windows.Forms.Label lblD2;
        private System.Windows.Forms.Label lblD1;
        private System.Windows.Forms.Label lblselect;
        private System.Windows.Forms.Button btn_Exports;
        private System.Windows.Forms.Button btn_ViewLog;
        private System.Windows.Forms.Button btn_Process;
        /// <summary>
        /// Items are inserted by LoadComboBox at fixed positions; SelectedIndex 1, 2 and 3 pick
        /// machine, card and all-log searches in the handlers.
        /// </summary>
        private System.Windows.Forms.ComboBox ddlSearchLogs;
        /// <summary>
        /// Bound in RealtimeHelp_Load to the machine table: it shows Machineno and its
        /// SelectedValue is MachineIp.
        /// </summary>
        private System.Windows.Forms.ComboBox ddlenrolldata;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Shared read-only output grid; each loading action replaces its DataSource with a new
        /// table.
        /// </summary>
        private System.Windows.Forms.DataGridView gv_Details;
        /// <summary>
        /// Shows the enrollment count after btn_Process_Click runs and stays hidden until then.
        /// </summary>
        private System.Windows.Forms.Label lblcounttt;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblExecute;
        /// <summary>
        /// Free query text that btnExecute_Click passes as-is to Database.ExecuteTextDataTable.
        /// </summary>
        private System.Windows.Forms.TextBox txtexecuteQwery;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Picks the single day for the SMS report in button2_Click.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        private Label label1;
        #endregion

        #region HELP FORM
        public RealtimeHelp()
        {
             // Builds the controls and wires their events; no data is read until the Load event.
             InitializeComponent();
        }
        #endregion

        #region CANCEL BUTTON
        private void pictureBox_Cancel_Click(object sender, System.EventArgs e)
        {
            // Closes the form; unlike button1_Click it leaves the query box and Database.index
            // untouched.
            Close();
        }
        #endregion

        private void pictureBox_Cancel_MouseEnter(object sender, System.EventArgs e)
        {
        }

        private void pictureBox_Cancel_MouseLeave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Counts, for the current calendar month, two groups of employees and shows each count in
        /// a link label. Both queries keep only employees whose regindate is shorter than 8
        /// characters.
        /// </summary>
        void checkerroremployee()
        {
            DataTable shortAttendance;
             // Days in the current month is the threshold, e.g. 31 in March or 29 in a leap-year
             // February.
             int Days = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);

            // Both branches send the same query; the Access text brackets the count alias, while
            // the other adds DISTINCT.
            if (Database.dbtype == "MS ACCESS")
            {
                // Groups attendance rows by empid and keeps employees with fewer rows than days in
                // the month, e.g. 20 rows in a 31-day month qualifies, while 31 rows does not.
                // Each returned row is one employee.
                string sql = "Select t.empid,count(t.empid) as [count]  from tran_attendance  t, mst_employee e where year(dateoffice)=" + DateTime.Now.Year + "   and month(dateoffice)=" + DateTime.Now.Month + "  and  e.empid=t.empid  and  len(regindate)<8 group by t.empid having count(t.empid) <" + Days + " ";
                 shortAttendance = AccessDataBase.GetDataTable(sql);
            }
            else
            {
                 shortAttendance = Database.ExecuteTextDataTable(Database.constr, "Select distinct    t.empid,count(t.empid) as count  from tran_attendance  t, mst_employee e where year(dateoffice)=" + DateTime.Now.Year + "   and month(dateoffice)=" + DateTime.Now.Month + "  and  e.empid=t.empid  and  len(regindate)<8 group by t.empid HAVING COUNT(t.empid) <" + Days + " ");
            }
            // Row count equals the number of such employees, so "(3 Employee Report issue ...)"
            // means three employees. With no rows the label keeps its hidden, localized text.
            if (shortAttendance.Rows.Count > 0)
            {                                    

                lblClick1.Text = " (" + shortAttendance.Rows.Count.ToString() + " Employee Report issue Click here to check)";
                lblClick1.Visible = true;
            }
            else
            {

            }

            DataTable missingShifts;
            if (Database.dbtype == "MS ACCESS")
            {
                // Lists employees that have no attendance row at all in the current month;
                // grouping by empid gives one row per employee, so Rows.Count is an employee
                // count.
                string sql = " select   empid,count(*) as count1 from mst_employee where  len(regindate)<8 and  empid not in (select distinct  empid from tran_attendance where year(dateoffice)=" + DateTime.Now.Year + "   and month(dateoffice)=" + DateTime.Now.Month + "  ) group by empid";
                 missingShifts = AccessDataBase.GetDataTable(sql);
            }
            else
            {
                missingShifts = Database.ExecuteTextDataTable(Database.constr, " select   empid,count(*) as count1 from mst_employee where  len(regindate)<8 and  empid not in (select distinct  empid from tran_attendance where year(dateoffice)=" + DateTime.Now.Year + "   and month(dateoffice)=" + DateTime.Now.Month + "  ) group by empid");
            }
              if (missingShifts.Rows.Count > 0)
              {

                  // Overwrites the caption set by SetLanguage, which is why Load calls SetLanguage
                  // before this method.
                  lblClick2.Text = " (" + missingShifts.Rows.Count.ToString() + " Employee Shift Not  Genrate Click here to Genrate)";
                  lblClick2.Visible = true;
              }
              else
              {

              }
            
        }

        /// <summary>
        /// Inserts at fixed positions so the handlers can match by index: 0 is the blank
        /// placeholder, then machine, card and all logs. Reordering these lines changes what each
        /// search option does.
        /// </summary>
        private void LoadComboBox()
        {
            ddlSearchLogs.Items.Insert(0, "");
            ddlSearchLogs.Items.Insert(1, "MachineNo");
            ddlSearchLogs.Items.Insert(2, "Card No");
            ddlSearchLogs.Items.Insert(3, "All Logs");
        }

        /// <summary>
        /// Each block runs only when Database.language equals that exact name; any other value
        /// keeps the designer's English captions. Only one block can match, as each compares the
        /// same value for equality.
        /// </summary>
        private void SetLanguage()
        {   

            #region English
            if (Database.language == "English")
            {
               

                lblHelp.Text = "Help";
                // These link texts apply while the labels are hidden; checkerroremployee replaces
                // them with counts before showing them.
                lblClick1.Text = "Click for Generate ErrorShift";
                     lblClick2.Text = "Click for Shift Not Generate";

                
                lblselect.Text = "Select Device ID*";
                btn_Process.Text = "Load Enroll From DataBase";
                lblD1.Text = "From Date*";
                lblD2.Text = "To Date*";
                lblSearchby.Text = "Search By";
                btn_ViewLog.Text = "View Logs";
                btn_Exports.Text = "Exports";
                lblExecute.Text = "For Execute Query";
                btnExecute.Text = "Execute";
                btnCancel.Text = "Cancel";

                // button1 is the Close button of the query panel; button2 and label1 keep their
                // designer captions in every language.
                button1.Text = "Close";
               
                

               
            }
            #endregion
            #region Arabic
            // Same controls as the English block, set to Arabic captions.
            if (Database.language == "Arabic")
            {
              

                lblHelp.Text = "مساعدة";
                lblClick1.Text = "انقر لتكوين إرورشيفت";
                     lblClick2.Text = "انقر على شيفت نوت جينيرات";

                lblselect.Text = "حدد معرف الجهاز *";
                btn_Process.Text = "تحميل التسجيل من قاعدة البيانات";
                lblD1.Text = "من التاريخ*";
                lblD2.Text = "ان يذهب في موعد*";
                lblSearchby.Text = "البحث بواسطة";
                btn_ViewLog.Text = "عرض السجل";
                btn_Exports.Text = "صادرات";
                lblExecute.Text = "لتنفيذ الاستعلام";
                btnExecute.Text = "نفذ - اعدم";
                btnCancel.Text = "إلغاء";

                button1.Text = "قريب";
            }
            #endregion
            #region Persian
            // Same controls as the English block, set to Persian captions.
            if (Database.language == "Persian")
            {
            

                lblHelp.Text = "کمک";
                lblClick1.Text = "برای ایجاد تغییر خطا کلیک کنید";
                     lblClick2.Text = "کلیک کنید تا شیفت ایجاد نشود";

                lblselect.Text = "شناسه دستگاه را انتخاب کنید";
                btn_Process.Text = "ثبت نام بار از پایگاه داده";
                lblD1.Text = "از تاریخ";
                lblD2.Text = "تا تاریخ";
                lblSearchby.Text = "جستجو توسط";
                btn_ViewLog.Text = "نمایش ورود";
                btn_Exports.Text = "صادرات";
                lblExecute.Text = "اجرای پرس و جو";
                btnExecute.Text = "اجرا کن";
                btnCancel.Text = "انصراف";

                button1.Text = "بستن";
            }
            #endregion
            #region Thai
            // Same controls as the English block; lblExecute stays in English here.
            if (Database.language == "Thai")
            {
               

                lblHelp.Text = "ช่วยด้วย";
                lblClick1.Text = "คลิกเพื่อสร้างข้อผิดพลาดในการเปลี่ยน";
                     lblClick2.Text = "คลิกเพื่อเปลี่ยนไม่สร้าง";

                lblselect.Text = "เลือกรหัสอุปกรณ์";
                btn_Process.Text = "โหลดลงทะเบียนจากฐานข้อมูล";
                lblD1.Text = "ขอลาจากวันที่";
                lblD2.Text = "ถึงวันที่";
                lblSearchby.Text = "ค้นหาโดย";
                btn_ViewLog.Text = "ดูบันทึก";
                btn_Exports.Text = "การส่งออก";
                lblExecute.Text = "For Execute Query";
                btnExecute.Text = "วิ่ง";
                btnCancel.Text = "ยกเลิก";

                button1.Text = "ปิด";
            }
            #endregion
            #region Turkish
            // Same controls as the English block; btn_Process and lblExecute stay in English here.
            if (Database.language == "Turkish")
            {
               

                lblHelp.Text = "yardım et";
                lblClick1.Text = "Generate ErrorShift için tıklayın";
                     lblClick2.Text = "Shift Değil Üretme için tıklayın";

                lblselect.Text = "Cihaz Kimliği Seç *";
                btn_Process.Text = "Load Enroll From DataBase";
                lblD1.Text = "Tarihten";
                lblD2.Text = "Tarihe";
                lblSearchby.Text = "Şuna göre ara:";
                btn_ViewLog.Text = "Günlükleri Görüntüle";
                btn_Exports.Text = "İhracat";
                lblExecute.Text = "For Execute Query";
                btnExecute.Text = "koşmak";
                btnCancel.Text = "İptal etmek";

                button1.Text = "Kapat";
            }
            #endregion
        }

        #region HELP FORM LOAD
        /// <summary>
        /// Order matters: captions first, then picker formats and search options, then the database
        /// lookups that may overwrite the link captions.
        /// </summary>
        private void RealtimeHelp_Load(object sender, System.EventArgs e)
        {
            SetLanguage();

            // The view-log handler slices these texts by character position, so they must stay
            // dd/MM/yyyy, e.g. "25/03/2024".
            txttodate.CustomFormat = "dd/MM/yyyy";
            txtfromdate.CustomFormat = "dd/MM/yyyy";
            LoadComboBox();

            // With no user id it only opens the oldLogin form; this form still opens, but without
            // attendance flags or a device list.
            if (Database.uid == null)
            {
                oldLogin obj = new oldLogin();
                obj.Show();
            }
            else
            {
                checkerroremployee();
                try
                {
                    DataTable machines;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The first SELECT adds a placeholder row (Machineno 0, MachineIp 'Select
                        // Device') in front of the machines of the listed types that have a
                        // matching branch; the union is ordered by MachineNo.
                        string sql = " select 0 as Machineno, 'Select Device' as MachineIp  union all  Select Machineno, MachineIp from mst_machineType1 m , mst_branch b where m.branchid=b.branchId  and  Machinetype  in('T52','T60','T600','T-2D','T-4D') order by MachineNo ";
                        machines = AccessDataBase.GetDataTable(sql);
                    }
                    else
                    {
                    machines = Database.ExecuteTextDataTable(Database.constr.Trim(), @" select 0 as Machineno, 'Select Device' as MachineIp  union all  Select Machineno, MachineIp from dbo.mst_machineType1 m , dbo.mst_branch b where m.branchid=b.branchId  and  Machinetype  in('T52','T60','T600','T-2D','T-4D') order by MachineNo ");
                
                    }
                    // DataSource is set before ValueMember and DisplayMember; if the query throws,
                    // the empty catch leaves the combo unbound and empty.
                    ddlenrolldata.DataSource = machines;
                    ddlenrolldata.ValueMember = "MachineIp";
                    ddlenrolldata.DisplayMember = "Machineno";
                }
                catch (Exception ex)
                {
                }
            }
        }
        #endregion

        #region View Log button Click
        /// <summary>
        /// Checks run in order, and the first failing one shows its message and stops: from date,
        /// to date, then a search option. Index 0 (blank) and -1 (nothing chosen, or typed text)
        /// both count as no option.
        /// </summary>
        private void btn_ViewLog_Click(object sender, System.EventArgs e)
        {
            // A date in dd/MM/yyyy format is 10 characters, and the Substring calls below read up
            // to index 9.
            if (txtfromdate.Text.Length < 9)
            {
                MessageBox.Show("Message: Please Select From Date !");
                txtfromdate.Focus();
            }
            else if (txttodate.Text.Length < 9)
            {
                MessageBox.Show("Message: Please Select To date ! ");
                txttodate.Focus();
            }
            else if (ddlSearchLogs.SelectedIndex <= 0)
            {
                MessageBox.Show("Message: Please Select Search Option");
            }
            #region SELECT BY MACHINE NUMBER
            else if (ddlSearchLogs.SelectedIndex == 1)
            {
                try
                {
                   
                       // Reorders dd/MM/yyyy into MM/dd/yyyy for SQL style 101, e.g. "25/03/2024"
                       // becomes "03/25/2024".
                       string fromDate = txtfromdate.Text.Substring(3, 2) + "/" + txtfromdate.Text.Substring(0, 2) + "/" + txtfromdate.Text.Substring(6, 4);
                       string toDate = txttodate.Text.Substring(3, 2) + "/" + txttodate.Text.Substring(0, 2) + "/" + txttodate.Text.Substring(6, 4);

                        // Joins employee, department and raw punches on card number, and only
                        // employees whose empid is in Temp_empid appear. The upper bound is the
                        // day after the to-date, so a to-date of 03/25/2024 keeps punches up to
                        // 23:59 on the 25th. Quotes in the machine number are doubled so the value
                        // stays one string literal.
                        string sql = "Select Tran_MachineRawPunchId as Rwid,Empname,Dept_Name,t1.Cardno,t1.MachineNo,CONVERT(VARCHAR(26), PunchDateTime, 109) as PunchDateTime,ismanual as AttendanceType " +
                                     " from " +
                                     " dbo.Mst_Employee e, dbo.Temp_empid t ,dbo.Mst_department d ,dbo.Tran_MachineRawPunch t1 where e.empid=t.empid And e.Deptid=d.DeptId  and e.CardNo=t1.cardno " +
                                     " and  t1.MachineNo='" + txtCardMachineNO.Text.Trim().Replace("'", "''") + "' and punchdatetime >= convert(datetime,'" + fromDate + "',101) and punchdatetime < dateadd(day,1,convert(datetime,'" + toDate + "',101)) order by PunchDateTime  ";
                        DataTable dt = Database.ExecuteTextDataTable(Database.constr, sql);
                        // With no rows the grid keeps the previous result, and only a message is
                        // shown.
                        if (dt.Rows.Count > 0)
                        {
                            gv_Details.DataSource = dt;

                        }
                        else
                        {
                            MessageBox.Show("There is no Data");

                        }
                   
                }
                catch (Exception ex)
                {
                }
            }
            #endregion
            #region CARD NO
            else if (ddlSearchLogs.SelectedIndex == 2)
            {
                try
                {
                    
                    // Same MM/dd/yyyy reordering as the machine-number search.
                    string fromDate = txtfromdate.Text.Substring(3, 2) + "/" + txtfromdate.Text.Substring(0, 2) + "/" + txtfromdate.Text.Substring(6, 4);
                    string toDate = txttodate.Text.Substring(3, 2) + "/" + txttodate.Text.Substring(0, 2) + "/" + txttodate.Text.Substring(6, 4);

                    // Same join and date range as the machine search, but filtered on t1.CardNo
                    // using the same text box.
                    string sql = "Select Tran_MachineRawPunchId as Rwid,Empname,Dept_Name,t1.Cardno,t1.MachineNo,CONVERT(VARCHAR(26), PunchDateTime, 109) as PunchDateTime,ismanual as AttendanceType" +
                                 " from " +
                                 " dbo.Mst_Employee e, dbo.Temp_empid t ,dbo.Mst_department d ,dbo.Tran_MachineRawPunch t1 where e.empid=t.empid And e.Deptid=d.DeptId  and e.CardNo=t1.cardno " +
                                 " and t1.CardNo='" + txtCardMachineNO.Text.Trim().Replace("'", "''") + "' and punchdatetime >= convert(datetime,'" + fromDate + "',101) and punchdatetime < dateadd(day,1,convert(datetime,'" + toDate + "',101)) order by PunchDateTime  ";
                    DataTable dt = Database.ExecuteTextDataTable(Database.constr, sql);
                    if (dt.Rows.Count > 0)
                    {
                        gv_Details.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("There is no Data");
                    }
                }
                catch (Exception ex)
                {
                }
            }
            #endregion
            #region All Logs
            else if (ddlSearchLogs.SelectedIndex == 3)
            {
              
                try
                {

                    // Same MM/dd/yyyy reordering as the other searches.
                    string fromDate = txtfromdate.Text.Substring(3, 2) + "/" + txtfromdate.Text.Substring(0, 2) + "/" + txtfromdate.Text.Substring(6, 4);
                    string toDate = txttodate.Text.Substring(3, 2) + "/" + txttodate.Text.Substring(0, 2) + "/" + txttodate.Text.Substring(6, 4);

                    // No number filter, and no Rwid column, so the grid has one column fewer than
                    // in the other two searches.
                    string sql = "Select Empname,Dept_Name,t1.Cardno,t1.MachineNo,CONVERT(VARCHAR(26), PunchDateTime, 109) as PunchDateTime,ismanual as AttendanceType " +
                                 " from " +
                                 " dbo.Mst_Employee e, dbo.Temp_empid t ,dbo.Mst_department d ,dbo.Tran_MachineRawPunch t1 where e.empid=t.empid And e.Deptid=d.DeptId  and e.CardNo=t1.cardno  " +
                                 " and punchdatetime >= convert(datetime,'" + fromDate + "',101) and punchdatetime < dateadd(day,1,convert(datetime,'" + toDate + "',101)) order by PunchDateTime  ";
                    DataTable dt = Database.ExecuteTextDataTable(Database.constr, sql);
                    if (dt.Rows.Count > 0)
                    {
                        gv_Details.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("There is no Data");
                    }
                }
                catch (Exception ex)
                {
                }
            }
            #endregion
        }
        #endregion

        #region ddlSearchLogs_TextChanged
        /// <summary>
        /// Shows or hides the number box for the chosen option and sets its label; English label
        /// text only. Separate try blocks keep one failing branch from skipping the rest. Index -1
        /// (typed text that matches no item) changes nothing.
        /// </summary>
        private void ddlSearchLogs_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (ddlSearchLogs.SelectedIndex == 0)
                {
                    txtCardMachineNO.Visible = false;
                    lblcardMachineNO.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (ddlSearchLogs.SelectedIndex == 1)
                {
                    lblcardMachineNO.Text = "Enter Machine Number";
                    txtCardMachineNO.Visible = true;
                    lblcardMachineNO.Visible = true;
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (ddlSearchLogs.SelectedIndex == 2)
                {
                    lblcardMachineNO.Text = "Enter Card Number";
                    txtCardMachineNO.Visible = true;
                    lblcardMachineNO.Visible = true;
                }
            }
            catch (Exception ex)
            {
            }
            try
            {
                if (ddlSearchLogs.SelectedIndex == 3)
                {
                    // The label text is set, but label and box are then hidden, because the
                    // all-logs search takes no number.
                    lblcardMachineNO.Text = "Enter Card Number";
                    txtCardMachineNO.Visible = false;
                    lblcardMachineNO.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }

        }
        #endregion

        /// <summary>
        /// Looks up the machine number for the selected device IP, then loads enrollment rows and
        /// their count. An empty machine number, when no machine row matches the selected value,
        /// loads enrollments for every device. Any exception is swallowed, and the grid and count
        /// label keep their previous state.
        /// </summary>
        private void btn_Process_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedValue is the MachineIp column; Convert.ToString turns null into "", and
                // doubling quotes keeps the value one SQL literal.
                string machineIp = Convert.ToString(ddlenrolldata.SelectedValue).Trim().Replace("'", "''");
                string machineNo = "";
                DataTable machines;

                if (Database.dbtype == "MS ACCESS")
                {
                    machines = AccessDataBase.GetDataTable("select MachineNo from mst_machineType1 where Machineip='" + machineIp + "'");
                }
                else
                {
                    machines = Database.ExecuteTextDataTable(Database.constr, "select MachineNo from mst_machineType1 where Machineip='" + machineIp + "'");
                }

                try
                {
                    if (machines.Rows.Count > 0)
                    {
                        // Only the first matching row is used if several machines share an IP.
                        machineNo = machines.Rows[0]["MachineNo"].ToString().Replace("'", "''");
                    }
                }
                catch (Exception ex)
                {
                }
                if (machineNo == "")
                {

                    DataTable enrollments,enrollCount;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Unfiltered branch: all enrollments, with a separate COUNT(*) query that
                        // feeds the label.
                        string sql = "select EMachineNumber as DeviceID,enrollnumber as EnrollNo,fingernumber as FingerNo,privilige as Privilige,pwd as Password from  TblEnroll ";
                        enrollments = AccessDataBase.GetDataTable(sql);

                        string countSql = "select count(*) as DDDD from  TblEnroll";
                        enrollCount = AccessDataBase.GetDataTable(countSql);
                    }
                    else
                    {
                        
                        string sql = "select EMachineNumber as DeviceID,enrollnumber as EnrollNo,fingernumber as FingerNo,privilige as Privilige,pwd as Password from  dbo.TblEnroll ";
                        enrollments = Database.ExecuteTextDataTable(Database.constr, sql);
                        string countSql = "select count(*) as DDDD from  dbo.TblEnroll";
                        enrollCount = Database.ExecuteTextDataTable(Database.constr, countSql);
                    }
                   
                    // A COUNT(*) query returns one row, so the label is set even when the count is
                    // 0.
                    if (enrollCount.Rows.Count > 0)
                    {
                        lblcounttt.Text = " Total Enroll :  " + enrollCount.Rows[0]["DDDD"].ToString();
                        lblcounttt.Visible = true;
                    }
                         gv_Details.DataSource =enrollments;
                }
                else
                {
                    DataTable enrollments,enrollCount;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Filtered branch: only enrollments whose EMachineNumber equals the
                        // looked-up machine number, with a count that uses the same filter.
                        string sql = "select EMachineNumber as DeviceID,enrollnumber as EnrollNo,fingernumber as FingerNo,privilige as Privilige,pwd as Password from  TblEnroll e where EMachineNumber='" + machineNo + "'";
                        enrollments = AccessDataBase.GetDataTable(sql);

                        string countSql =  "select count(*) as DDDD from TblEnroll e where EMachineNumber='" + machineNo + "'";
                        enrollCount = AccessDataBase.GetDataTable(countSql);
                    }
                    else
                    {
                       
                          string sql = "select EMachineNumber as DeviceID,enrollnumber as EnrollNo,fingernumber as FingerNo,privilige as Privilige,pwd as Password from  dbo.TblEnroll e where EMachineNumber='" + machineNo + "'";
                          enrollments = Database.ExecuteTextDataTable(Database.constr, sql);

                          string countSql = "select count(*) as DDDD from  dbo.TblEnroll e where EMachineNumber='" + machineNo + "'";
                          enrollCount = Database.ExecuteTextDataTable(Database.constr, countSql);
                    }
                    
                  
                    if (enrollCount.Rows.Count > 0)
                    {
                        lblcounttt.Text = " Total Enroll :  " + enrollCount.Rows[0]["DDDD"].ToString();
                        lblcounttt.Visible = true;
                    }
                         gv_Details.DataSource = enrollments;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btn_Exports_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Text shorter than 6 characters is refused before any call; otherwise the trimmed text
        /// runs as typed and its result table fills the grid.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (txtexecuteQwery.Text.Length < 6)
            {
                MessageBox.Show("Message: Please Write Correct Query first  !");
                txtexecuteQwery.Focus();
            }
            else
            {
                try
                {
                    string query = txtexecuteQwery.Text.ToString().Trim();
                    DataTable result= Database.ExecuteTextDataTable(Database.constr, query);
                    gv_Details.DataSource = result;
                }
                catch (Exception EE)
                {
                    // Any exception from the call ends up here, whatever its cause, and the grid
                    // keeps its previous content.
                    MessageBox.Show("Message: Query Not Executed...");
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears both the query text and the grid binding, so the grid shows no rows.
            txtexecuteQwery.Text = "";
            gv_Details.DataSource = null;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            txtexecuteQwery.Text = "";
            // Database.index is reset to 0 after Close is called.
            this.Close();
            Database.index = 0;
        }

        /// <summary>
        /// Adds three SMS text columns to Tran_Attendance, then lists that day's rows with employee
        /// details. Each ALTER has its own try, so one that fails, such as when the column already
        /// exists, stops neither the others nor the report.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
       
                Database.ExecuteText(Database.constr, "Alter Table  Tran_Attendance add Sms1Text varchar(5000)");
            }
            catch (Exception ex)
            { }
            try
            {
   
                Database.ExecuteText(Database.constr, "Alter Table  Tran_Attendance add Sms2Text varchar(5000)");
            }
            catch (Exception ex)
            { }
            try
            {
                Database.ExecuteText(Database.constr, "Alter Table  Tran_Attendance add Sms3Text varchar(5000)");
            }
            catch (Exception ex)
            { }


            DataTable dt;
            // The picker value is formatted with the invariant culture as MM/dd/yyyy, e.g. 5 March
            // 2024 gives "03/05/2024", matching convert(char(10),dateoffice,101) whatever the
            // machine's locale. Unlike the other queries, an exception here is not caught.
            dt = Database.ExecuteTextDataTable(Database.constr, "select empname,EmpCode,Cardno,Phoneno, Sms1Text as inSMS,Sms2Text as OutSMS,Sms3Text as OutSms  from tran_Attendance  t ,mst_employee e where e.empid=t.empid  and  convert(char(10),dateoffice,101)='" + dateTimePicker1.Value.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' ");
            gv_Details.DataSource = dt;
        }

        private void lblClick2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void lblClick1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container's components only on an explicit dispose, then lets the
            // base form release its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1_Border = new System.Windows.Forms.Panel();
            this.lblHelp = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblClick2 = new System.Windows.Forms.LinkLabel();
            this.lblClick1 = new System.Windows.Forms.LinkLabel();
            this.panel2_allDetails = new System.Windows.Forms.Panel();
            this.txtCardMachineNO = new System.Windows.Forms.TextBox();
            this.txttodate = new System.Windows.Forms.DateTimePicker();
            this.txtfromdate = new System.Windows.Forms.DateTimePicker();
            this.lblcounttt = new System.Windows.Forms.Label();
            this.lblcardMachineNO = new System.Windows.Forms.Label();
            this.lblSearchby = new System.Windows.Forms.Label();
            this.lblD2 = new System.Windows.Forms.Label();
            this.lblD1 = new System.Windows.Forms.Label();
            this.lblselect = new System.Windows.Forms.Label();
            this.btn_Exports = new System.Windows.Forms.Button();
            this.btn_ViewLog = new System.Windows.Forms.Button();
            this.btn_Process = new System.Windows.Forms.Button();
            this.ddlSearchLogs = new System.Windows.Forms.ComboBox();
            this.ddlenrolldata = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gv_Details = new System.Windows.Forms.DataGridView();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblExecute = new System.Windows.Forms.Label();
            this.txtexecuteQwery = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1_Border.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2_allDetails.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Details)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1_Border
            // 
            this.panel1_Border.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1_Border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Border.Controls.Add(this.lblHelp);
            this.panel1_Border.Location = new System.Drawing.Point(4, 4);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new System.Drawing.Size(959, 23);
            this.panel1_Border.TabIndex = 94;
            this.panel1_Border.TabStop = true;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.ForeColor = System.Drawing.Color.White;
            this.lblHelp.Location = new System.Drawing.Point(4, 2);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(37, 16);
            this.lblHelp.TabIndex = 7;
            this.lblHelp.Tag = "Help";
            this.lblHelp.Text = "Help";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblClick2);
            this.panel1.Controls.Add(this.lblClick1);
            this.panel1.Location = new System.Drawing.Point(4, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(959, 35);
            this.panel1.TabIndex = 2;
            // 
            // lblClick2
            // 
            this.lblClick2.AutoSize = true;
            this.lblClick2.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblClick2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClick2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblClick2.LinkColor = System.Drawing.Color.White;
            this.lblClick2.Location = new System.Drawing.Point(507, 8);
            this.lblClick2.Name = "lblClick2";
            this.lblClick2.Size = new System.Drawing.Size(194, 16);
            this.lblClick2.TabIndex = 1;
            this.lblClick2.TabStop = true;
            this.lblClick2.Text = "Click for Shift Not Generate";
            this.lblClick2.Visible = false;
            this.lblClick2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblClick2_LinkClicked);
            // 
            // lblClick1
            // 
            this.lblClick1.AutoSize = true;
            this.lblClick1.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblClick1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClick1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lblClick1.LinkColor = System.Drawing.Color.White;
            this.lblClick1.Location = new System.Drawing.Point(229, 8);
            this.lblClick1.Name = "lblClick1";
            this.lblClick1.Size = new System.Drawing.Size(200, 16);
            this.lblClick1.TabIndex = 0;
            this.lblClick1.TabStop = true;
            this.lblClick1.Text = "Click for Generate ErrorShift";
            this.lblClick1.Visible = false;
            this.lblClick1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblClick1_LinkClicked);
            // 
            // panel2_allDetails
            // 
            this.panel2_allDetails.BackColor = System.Drawing.Color.White;
            this.panel2_allDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_allDetails.Controls.Add(this.txtCardMachineNO);
            this.panel2_allDetails.Controls.Add(this.txttodate);
            this.panel2_allDetails.Controls.Add(this.txtfromdate);
            this.panel2_allDetails.Controls.Add(this.lblcounttt);
            this.panel2_allDetails.Controls.Add(this.lblcardMachineNO);
            this.panel2_allDetails.Controls.Add(this.lblSearchby);
            this.panel2_allDetails.Controls.Add(this.lblD2);
            this.panel2_allDetails.Controls.Add(this.lblD1);
            this.panel2_allDetails.Controls.Add(this.lblselect);
            this.panel2_allDetails.Controls.Add(this.btn_Exports);
            this.panel2_allDetails.Controls.Add(this.btn_ViewLog);
            this.panel2_allDetails.Controls.Add(this.btn_Process);
            this.panel2_allDetails.Controls.Add(this.ddlSearchLogs);
            this.panel2_allDetails.Controls.Add(this.ddlenrolldata);
            this.panel2_allDetails.Location = new System.Drawing.Point(4, 61);
            this.panel2_allDetails.Name = "panel2_allDetails";
            this.panel2_allDetails.Size = new System.Drawing.Size(959, 98);
            this.panel2_allDetails.TabIndex = 0;
            // 
            // txtCardMachineNO
            // 
            this.txtCardMachineNO.Location = new System.Drawing.Point(510, 74);
            this.txtCardMachineNO.Name = "txtCardMachineNO";
            this.txtCardMachineNO.Size = new System.Drawing.Size(152, 20);
            this.txtCardMachineNO.TabIndex = 4;
            this.txtCardMachineNO.Visible = false;
            // 
            // txttodate
            // 
            this.txttodate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txttodate.Location = new System.Drawing.Point(180, 74);
            this.txttodate.Name = "txttodate";
            this.txttodate.Size = new System.Drawing.Size(152, 20);
            this.txttodate.TabIndex = 3;
            // 
            // txtfromdate
            // 
            this.txtfromdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtfromdate.Location = new System.Drawing.Point(15, 74);
            this.txtfromdate.Name = "txtfromdate";
            this.txtfromdate.Size = new System.Drawing.Size(152, 20);
            this.txtfromdate.TabIndex = 2;
            // 
            // lblcounttt
            // 
            this.lblcounttt.AutoSize = true;
            this.lblcounttt.Location = new System.Drawing.Point(484, 26);
            this.lblcounttt.Name = "lblcounttt";
            this.lblcounttt.Size = new System.Drawing.Size(35, 13);
            this.lblcounttt.TabIndex = 106;
            this.lblcounttt.Text = "label1";
            this.lblcounttt.Visible = false;
            // 
            // lblcardMachineNO
            // 
            this.lblcardMachineNO.AutoSize = true;
            this.lblcardMachineNO.Location = new System.Drawing.Point(513, 58);
            this.lblcardMachineNO.Name = "lblcardMachineNO";
            this.lblcardMachineNO.Size = new System.Drawing.Size(35, 13);
            this.lblcardMachineNO.TabIndex = 106;
            this.lblcardMachineNO.Text = "label1";
            this.lblcardMachineNO.Visible = false;
            // 
            // lblSearchby
            // 
            this.lblSearchby.AutoSize = true;
            this.lblSearchby.Location = new System.Drawing.Point(345, 58);
            this.lblSearchby.Name = "lblSearchby";
            this.lblSearchby.Size = new System.Drawing.Size(56, 13);
            this.lblSearchby.TabIndex = 107;
            this.lblSearchby.Text = "Search By";
            // 
            // lblD2
            // 
            this.lblD2.AutoSize = true;
            this.lblD2.Location = new System.Drawing.Point(182, 59);
            this.lblD2.Name = "lblD2";
            this.lblD2.Size = new System.Drawing.Size(50, 13);
            this.lblD2.TabIndex = 108;
            this.lblD2.Text = "To Date*";
            // 
            // lblD1
            // 
            this.lblD1.AutoSize = true;
            this.lblD1.Location = new System.Drawing.Point(16, 58);
            this.lblD1.Name = "lblD1";
            this.lblD1.Size = new System.Drawing.Size(60, 13);
            this.lblD1.TabIndex = 109;
            this.lblD1.Text = "From Date*";
            // 
            // lblselect
            // 
            this.lblselect.AutoSize = true;
            this.lblselect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblselect.Location = new System.Drawing.Point(16, 6);
            this.lblselect.Name = "lblselect";
            this.lblselect.Size = new System.Drawing.Size(101, 15);
            this.lblselect.TabIndex = 110;
            this.lblselect.Text = "Select Device ID*";
            // 
            // btn_Exports
            // 
            this.btn_Exports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.btn_Exports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exports.ForeColor = System.Drawing.Color.White;
            this.btn_Exports.Location = new System.Drawing.Point(813, 68);
            this.btn_Exports.Name = "btn_Exports";
            this.btn_Exports.Size = new System.Drawing.Size(116, 29);
            this.btn_Exports.TabIndex = 6;
            this.btn_Exports.Text = "Exports";
            this.btn_Exports.UseVisualStyleBackColor = false;
            this.btn_Exports.Click += new System.EventHandler(this.btn_Exports_Click);
            // 
            // btn_ViewLog
            // 
            this.btn_ViewLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.btn_ViewLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ViewLog.ForeColor = System.Drawing.Color.White;
            this.btn_ViewLog.Location = new System.Drawing.Point(671, 68);
            this.btn_ViewLog.Name = "btn_ViewLog";
            this.btn_ViewLog.Size = new System.Drawing.Size(116, 29);
            this.btn_ViewLog.TabIndex = 5;
            this.btn_ViewLog.Text = "View Logs";
            this.btn_ViewLog.UseVisualStyleBackColor = false;
            this.btn_ViewLog.Click += new System.EventHandler(this.btn_ViewLog_Click);
            // 
            // btn_Process
            // 
            this.btn_Process.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.btn_Process.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Process.ForeColor = System.Drawing.Color.White;
            this.btn_Process.Location = new System.Drawing.Point(254, 14);
            this.btn_Process.Name = "btn_Process";
            this.btn_Process.Size = new System.Drawing.Size(199, 33);
            this.btn_Process.TabIndex = 1;
            this.btn_Process.Text = "Load Enroll From DataBase";
            this.btn_Process.UseVisualStyleBackColor = false;
            this.btn_Process.Click += new System.EventHandler(this.btn_Process_Click);
            // 
            // ddlSearchLogs
            // 
            this.ddlSearchLogs.FormattingEnabled = true;
            this.ddlSearchLogs.Location = new System.Drawing.Point(345, 73);
            this.ddlSearchLogs.Name = "ddlSearchLogs";
            this.ddlSearchLogs.Size = new System.Drawing.Size(152, 21);
            this.ddlSearchLogs.TabIndex = 4;
            this.ddlSearchLogs.Text = "Search By";
            this.ddlSearchLogs.TextChanged += new System.EventHandler(this.ddlSearchLogs_TextChanged);
            // 
            // ddlenrolldata
            // 
            this.ddlenrolldata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlenrolldata.FormattingEnabled = true;
            this.ddlenrolldata.Location = new System.Drawing.Point(15, 23);
            this.ddlenrolldata.Name = "ddlenrolldata";
            this.ddlenrolldata.Size = new System.Drawing.Size(219, 21);
            this.ddlenrolldata.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.gv_Details);
            this.panel2.Location = new System.Drawing.Point(4, 159);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(959, 162);
            this.panel2.TabIndex = 97;
            // 
            // gv_Details
            // 
            this.gv_Details.AllowUserToAddRows = false;
            this.gv_Details.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gv_Details.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Details.Location = new System.Drawing.Point(0, 0);
            this.gv_Details.Name = "gv_Details";
            this.gv_Details.ReadOnly = true;
            this.gv_Details.Size = new System.Drawing.Size(957, 160);
            this.gv_Details.TabIndex = 33;
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.btnExecute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExecute.ForeColor = System.Drawing.Color.White;
            this.btnExecute.Location = new System.Drawing.Point(632, 39);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(92, 29);
            this.btnExecute.TabIndex = 1;
            this.btnExecute.Text = "Execute";
            this.btnExecute.UseVisualStyleBackColor = false;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(48)))), ((int)(((byte)(44)))));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(632, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 29);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblExecute
            // 
            this.lblExecute.AutoSize = true;
            this.lblExecute.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecute.Location = new System.Drawing.Point(16, 16);
            this.lblExecute.Name = "lblExecute";
            this.lblExecute.Size = new System.Drawing.Size(118, 16);
            this.lblExecute.TabIndex = 106;
            this.lblExecute.Text = "For Execute Query";
            // 
            // txtexecuteQwery
            // 
            this.txtexecuteQwery.Location = new System.Drawing.Point(19, 39);
            this.txtexecuteQwery.Multiline = true;
            this.txtexecuteQwery.Name = "txtexecuteQwery";
            this.txtexecuteQwery.Size = new System.Drawing.Size(607, 115);
            this.txtexecuteQwery.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.dateTimePicker1);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.btnExecute);
            this.panel3.Controls.Add(this.txtexecuteQwery);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.lblExecute);
            this.panel3.Location = new System.Drawing.Point(4, 326);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(959, 176);
            this.panel3.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(810, 74);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(92, 29);
            this.button2.TabIndex = 112;
            this.button2.Text = "SMS Report";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dateTimePicker1
            // 
            // Shown as the SMS list matches the date: convert(char(10),dateoffice,101), mm/dd/yyyy.
            this.dateTimePicker1.CustomFormat = "MM/dd/yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(750, 48);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(152, 20);
            this.dateTimePicker1.TabIndex = 110;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(751, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 111;
            this.label1.Text = "From Date*";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(48)))), ((int)(((byte)(44)))));
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(632, 109);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 29);
            this.button1.TabIndex = 3;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // RealtimeHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(967, 506);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel2_allDetails);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel1_Border);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RealtimeHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RealtimeHelp";
            this.Load += new System.EventHandler(this.RealtimeHelp_Load);
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2_allDetails.ResumeLayout(false);
            this.panel2_allDetails.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Details)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
