/*
 * Turns characters arriving from an attendance device socket into raw punch rows. It also fills
 * the dashboard counts and machine grids when the main form loads, and opens the other screens
 * from picture boxes and menu items. OnDataReceived appends one character per callback to the
 * shared tabdata buffer, stores a punch once the buffer passes 39 characters, and then queues the
 * next receive through WaitForData. SampleWelcome_Load shows the login dialog first, and calls
 * LoadEmployeeAttendance and FillMachineConnection only when Database.uid is non-empty afterwards.
 * The dashboard queries pick Access or SQL Server syntax from Database.dbtype, while most menu
 * handlers focus an already-open form matched by Name or else show a new one modally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class SampleWelcome : Form
    {
        /// <summary>
        /// Completion callback for an asynchronous receive. One call handles one read: it appends a
        /// character to tabdata, stores a record once enough characters have gathered, and then
        /// queues the next receive on m_socWorker. Because tabdata is shared state, the order of
        /// append, store, clear and requeue inside this method keeps each record whole.
        /// </summary>
        public void OnDataReceived(IAsyncResult asyn)
        {
            try
            {
                // AsyncState must be the CSocketPacket that was passed when the receive was
                // queued; its socket and dataBuffer are the ones this read used.
                SampleWelcome.CSocketPacket theSockId = (SampleWelcome.CSocketPacket)asyn.AsyncState;
                int iRx = 0;
                // EndReceive returns the number of bytes this read placed in dataBuffer. It throws
                // SocketException or ObjectDisposedException when the socket failed or was closed,
                // and both are handled at the bottom of the method.
                iRx = theSockId.thisSocket.EndReceive(asyn);
                // No bytes means the device closed the connection; queuing another receive on it would
                // complete at once, over and over.
                if (iRx == 0)
                {
                    return;
                }
                // The array is one slot longer than the byte count, and the string built from the
                // whole array keeps any unused slots as '\0' characters; only its first character
                // is used below.
                char[] chars = new char[iRx + 1];
                System.Text.Decoder d = System.Text.Encoding.UTF8.GetDecoder();
                int charLen = d.GetChars(theSockId.dataBuffer, 0, iRx, chars, 0);
                System.String szData = new System.String(chars);
                // Only the first decoded character of each read is appended, so a record is
                // assembled one character per callback. If the decoder produced no character from
                // these bytes, slot 0 is still '\0' and that character is appended instead.
                tabdata += szData.Substring(0, 1);

                // A length above 39 means 40 characters have gathered, which this code treats as
                // one complete record. The record is then parsed and stored, and the buffer is
                // emptied afterwards whether or not parsing succeeded.
                if (tabdata.Length > 39)
                {
                    // Display

                    try
                    {
                        // Fields are comma separated: fields[0] is the card number, fields[1] the
                        // punch timestamp and fields[2] the device IP used to find the machine. A
                        // record with fewer than three fields throws IndexOutOfRangeException,
                        // which the catch below absorbs.
                        string[] fields = tabdata.Split(',');
                        string machine = "";

                        // Doubling each single quote keeps the value inside its SQL string
                        // literal; the same is done for every value concatenated into the queries
                        // of this method.
                        DataTable machines = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from Mst_MachineType1 where MAchineip='" + fields[2].Replace("'", "''") + "'");

                        if (machines.Rows.Count > 0)
                        {
                            // When several machine rows share the IP, the first row returned
                            // supplies Machineno.
                            machine = machines.Rows[0]["Machineno"].ToString();

                        }
                        else
                        {
                            // A device IP with no row in Mst_MachineType1 is booked to machine
                            // number 1.
                            machine = "1";

                        }

                        // The static Database fields take the record's machine, card and time
                        // before the duplicate check, so they change even when the punch is
                        // already stored.
                        Database.deviceid = machine;
                        Database.enrollid = fields[0];
                        // Takes characters 11 to 15 of the timestamp; for a value laid out as
                        // yyyy-MM-dd HH:mm:ss this gives HH:mm. A timestamp shorter than 16
                        // characters throws ArgumentOutOfRangeException and the record is dropped
                        // by the catch.
                        Database.punchtime = fields[1].Substring(11, 5);

                        // A punch counts as a duplicate when card number, timestamp text and
                        // machine number all match an existing row, and a duplicate inserts
                        // nothing.
                        DataTable existingPunch = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Tran_MachineRawPunch Where cardno='" + fields[0].Replace("'", "''") + "' and punchdatetime= '" + fields[1].Replace("'", "''") + "'  and  machineno='" + machine.Replace("'", "''") + "'");

                        if (existingPunch.Rows.Count > 0)
                        {

                        }
                        else
                        {
                            // A new punch is stored with ISManual set to 'N', using the same
                            // escaped card, timestamp and machine values that the duplicate check
                            // compared.
                            Database.ExecuteTextDataTable(Database._WF_APPLICATION, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual) values('" + fields[0].Replace("'", "''") + "','" + fields[1].Replace("'", "''") + "','" + machine.Replace("'", "''") + "','N')");

                            DataTable employeeRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Mst_Employee Where cardno='" + fields[0].Replace("'", "''") + "'");

                            if (employeeRows.Rows.Count > 0)
                            {
                                try
                                {
                                }
                                catch (Exception exx)
                                {
                                }
                            }
                        }

                    }
                    catch (Exception ed)
                    {

                    }
                    // Clearing after the catch discards the record even when it failed to parse or
                    // store, so the next 40 characters start a fresh record instead of piling onto
                    // a bad one.
                    tabdata = "";
                }

                // The next receive is queued only once this character and any record it completes
                // are handled, so no other callback appends to or clears tabdata meanwhile.
                WaitForData(m_socWorker);
            }
            catch (ObjectDisposedException)
            {

            }
            catch (SocketException se)
            {
                // A socket error shows its message in a message box. Like the disposed-socket case
                // above, it ends the receive loop, since no further WaitForData is queued on this
                // path.
                System.Windows.Forms.MessageBox.Show(se.Message);
            }

        }
        /// <summary>
        /// Starts timers 4 and 5 before the login dialog, so both are running while it is shown.
        /// After login it starts timer4 again, applies the language and stores the raw punch total
        /// in count. It then enables timer1, and fills the dashboard only if Database.uid is
        /// non-empty.
        /// </summary>
        private void SampleWelcome_Load(object sender, EventArgs e)

        {


            timer4.Start();
            timer5.Start();

            oldLogin login = new oldLogin();

            // ShowDialog blocks until the login form closes. Everything below depends on the state
            // that form leaves behind, Database.uid in particular.
            login.ShowDialog();

            timer4.Start();


            setLanguage();
            DataTable dt;
            // Database.dbtype equal to "MS ACCESS" selects the AccessDataBase layer; any other
            // value sends the query to SQL Server through Database._WF_APPLICATION. The same rule
            // is used by every dashboard query below.
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select COUNT(*) as total from  Tran_MachineRawPunch");


            }
            else
            {

                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select COUNT(*) as total from  Tran_MachineRawPunch");
            }
            // COUNT(*) without GROUP BY returns exactly one row, so row 0 exists whenever the
            // query succeeds. This step is not inside a try block, so a failing query stops the
            // rest of the load here.
            count = int.Parse(dt.Rows[0]["total"].ToString());
            timer1.Enabled = true;
            if (Database.uid != "")
            {
                LoadEmployeeAttendance();
                FillMachineConnection();
            }
        }

        /// <summary>
        /// Fills four dashboard labels from four independent try blocks, so a failure in one leaves
        /// its label unchanged and the rest still run. Each block matches attendance rows to
        /// today's date, written MM/dd/yyyy with the invariant culture. Access Format and SQL
        /// Server CONVERT style 101 render DateOffice in that same form. The order of the blocks
        /// matters, because the absent figure is derived from the labels that the total and present
        /// blocks set.
        /// </summary>
        protected void LoadEmployeeAttendance()
        {
            try
            {
                if (Database.dbtype == "MS ACCESS")
                {

                    DataTable presentRows = new DataTable();
                    
                        // Present means that today's attendance row for an active employee has an
                        // IN1 value longer than 10 characters. The TotalEMployee column is
                        // computed, but only TotalPresent is displayed.
                        presentRows = AccessDataBase.GetDataTable("Select  (Select COUNT(*) from Mst_Employee Where active=1) as TotalEMployee , Count(*) as TotalPresent"
                   + "    FROM Tran_Attendance t,Mst_Employee e  wHERE LEN(IN1)>10 aND Format (DateOffice,'mm/dd/yyyy') ='" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and  e.EmpId=t.EmpId and  e.active=1");

                        // An aggregate without GROUP BY returns one row even when nobody matched,
                        // with a count of 0. So this branch is taken whenever the query runs, here
                        // and in the similar checks below.
                        if (presentRows.Rows.Count > 0)
                        {
                            lblCountTotalPresentEmp1.Text = presentRows.Rows[0]["TotalPresent"].ToString();

                        }
                        else
                        {
                        }
                    
                }
                else
                {
                    SqlConnection Conn = new SqlConnection(Database._WF_APPLICATION);
                    Conn.Open();

                    DataTable presentRows = new DataTable();
                    // Same query as the Access branch. CONVERT(char(10), DateOffice, 101) produces
                    // mm/dd/yyyy text to compare with today's date string.
                    SqlCommand cmd = new SqlCommand("Select  (Select COUNT(*) from Mst_Employee Where active=1) as TotalEMployee , Count(*) as TotalPresent"
                    + "    FROM Tran_Attendance t,Mst_Employee e  wHERE LEN(IN1)>10 aND   convert(char(10),DateOffice,101)='" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and  e.EmpId=t.EmpId and  e.active=1", Conn);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(presentRows);

                    if (presentRows.Rows.Count > 0)
                    {
                        lblCountTotalPresentEmp1.Text = presentRows.Rows[0]["TotalPresent"].ToString();

                    }
                    else
                    {
                    }
                    Conn.Close();
                }

            }
            catch (Exception ex)
            {


            }

            try
            {
                DataTable lateRows = new DataTable();
                if (Database.dbtype == "MS ACCESS")
                {

                     // Late means that today's attendance row for an active employee has
                     // lateArrival above zero. Unlike the present count, this query has no IN1
                     // condition.
                     lateRows = AccessDataBase.GetDataTable("Select  (Select COUNT(*) from Mst_Employee Where active=1) as TotalEMployee , Count(*) as Latetotal"
             + "    FROM Tran_Attendance t,Mst_Employee e  wHERE  Format (DateOffice,'mm/dd/yyyy')='" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and  e.EmpId=t.EmpId  And lateArrival>0 and e.active=1");
                }
                else
                {
                    SqlConnection Conn = new SqlConnection(Database._WF_APPLICATION);
                    Conn.Open();


                    SqlCommand cmd = new SqlCommand("Select  (Select COUNT(*) from Mst_Employee Where active=1) as TotalEMployee , Count(*) as Latetotal"
            + "    FROM Tran_Attendance t,Mst_Employee e  wHERE    convert(char(10),DateOffice,101)='" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and  e.EmpId=t.EmpId  And lateArrival>0 and e.active=1", Conn);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(lateRows);
                    Conn.Close();
                }


                if (lateRows.Rows.Count > 0)
                {
                    lblCountTotalLAte1.Text = lateRows.Rows[0]["Latetotal"].ToString();

                }
                else
                {
                }

            }
            catch (Exception ex)
            {


            }


            //TOtal Employee
            try
            {

                DataTable totalRows = new DataTable();

                if (Database.dbtype == "MS ACCESS")
                {


                    // Total employees is the count of active Mst_Employee rows, aliased Empid. Its
                    // label text later feeds the absent calculation.
                    totalRows = AccessDataBase.GetDataTable("Select COUNT(Empid) as Empid from Mst_Employee Where active=1 ");

                }
                else
                {

                    SqlConnection Conn = new SqlConnection(Database._WF_APPLICATION);
                    Conn.Open();

                    SqlCommand cmd = new SqlCommand("Select COUNT(Empid) as Empid from Mst_Employee Where active=1 ", Conn);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(totalRows);
                    Conn.Close();
                }

                if (totalRows.Rows.Count > 0)
                {
                    // The label receives the raw count as text, for example "50", which the absent
                    // block parses back into a number.
                    lblCountTotalEmp1.Text = totalRows.Rows[0]["Empid"].ToString();

                }
                else
                {

                }
            }
            catch (Exception ex)
            {
            }

            //Absent
            try
            {


                DataTable absentRows = new DataTable();


                if (Database.dbtype == "MS ACCESS")
                {

                    // Counts today's rows with no IN1 and an empty ReginDate. The result only
                    // decides whether the absent label is set; the figure shown comes from the two
                    // other labels.
                    absentRows = AccessDataBase.GetDataTable("Select  (Select COUNT(*) from Mst_Employee Where active=1) as TotalEMployee , Count(*) as TOtalAbsent"
               + "    FROM Tran_Attendance t,Mst_Employee e  wHERE    Format (DateOffice,'mm/dd/yyyy')='" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' And   len(ReginDate)<1   and  e.EmpId=t.EmpId  And IN1 is NULL and e.active=1 ");
                }
                else
                {


                    SqlConnection Conn = new SqlConnection(Database._WF_APPLICATION);
                    Conn.Open();


                    SqlCommand cmd = new SqlCommand("Select  (Select COUNT(*) from Mst_Employee Where active=1) as TotalEMployee , Count(*) as TOtalAbsent"
               + "    FROM Tran_Attendance t,Mst_Employee e  wHERE    convert(char(10),DateOffice,101)='" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' And   len(ReginDate)<1   and  e.EmpId=t.EmpId  And IN1 is NULL and e.active=1 ", Conn);

                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(absentRows);
                    Conn.Close();
                }


                if (absentRows.Rows.Count > 0)
                {

                    // Absent is total active employees minus present, read back from the labels;
                    // for example, 50 and 42 give 8. If either label does not hold an integer, for
                    // instance because its block failed, int.Parse throws and the absent label
                    // keeps its old text.
                    lblCountTotalAbsent1.Text = (int.Parse(lblCountTotalEmp1.Text.Trim()) - int.Parse(lblCountTotalPresentEmp1.Text.Trim())).ToString();

                }
                else
                {
                }

            }
            catch (Exception ex)
            {


            }

        }
        /// <summary>
        /// Binds two grids. The first lists today's machines with each one's punch count, latest
        /// punch of the day and location, taken from TimeZone1 in the machine master. The second
        /// lists machines that have not punched today. The first Access query is outside any try
        /// block, so its errors reach the caller; each SQL Server query is wrapped and leaves its
        /// grid unchanged on failure.
        /// </summary>
        protected void FillMachineConnection()
        {

            if (Database.dbtype == "MS ACCESS")
            {

                // Access has no ROW_NUMBER, so the serial column is the constant 1 on every row.
                // Cstr turns the master's MachineNo into text before it is compared with the punch
                // table's MachineNo.
                DataTable todayMachines = AccessDataBase.GetDataTable("select  1 As Rownumber,  count(t.MAchineNo) as TotalPunch " + ",t.machineno as MachineNo"
             + ",(select  format(max(punchdatetime),'MM/dd/yyyy HH:mm')  from Tran_MachineRawPunch   " +
"Where MachineNo=t.MachineNo and format(punchdatetime,'MM/dd/yyyy') ='"+System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)+"') " 
+"as LastStatus,( select  TimeZone1  from  " +
"mst_machineType1 where Cstr(MachineNo)=t.MachineNo) as Location   from" +
" Tran_MachineRawPunch t " +
"Where format(punchdatetime,'MM/dd/yyyy')  =#"+System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)+"# Group By t.MachineNo order by t.MachineNo");

                gv_TodayMachineConection1.DataSource = todayMachines;

            }
            else
            {
                SqlConnection Conn = new SqlConnection(Database._WF_APPLICATION);

                try
                {
                    DataTable todayMachines = new DataTable();
                    // ROW_NUMBER over MachineNo numbers the machines 1, 2, 3 in the same order as
                    // the final ORDER BY. The bracketed aliases name the DataTable columns bound
                    // to the grid. Style 109 renders the last punch as mon dd yyyy hh:mi:ss:mmmAM,
                    // which fits in VARCHAR(26).
                    SqlCommand cmd = new SqlCommand("Select ROW_NUMBER() Over (Order by MachineNo) As [S.No.], count(MAchineNo)as [Total Punch] "
             + ",machineno as [Machine No.] ,(select CONVERT(VARCHAR(26), max(PunchDatetime), 109)   from Tran_MachineRawPunch" +
" Where MachineNo=t.MachineNo and convert(char(10),PunchDatetime,101) =convert(char(10),GETDATE(),101)) as [Last Status],( select  TimeZone1  from  dbo.mst_machineType1 where MachineNo=t.MachineNo) as [Location]"+
" from Tran_MachineRawPunch t " +
        "Where convert(char(10),PunchDatetime,101) =convert(char(10),GETDATE(),101) Group By MachineNo order by MachineNo", Conn);
                    // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                    // when done, which is why Conn is never opened in this method.
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(todayMachines);
                    gv_TodayMachineConection1.DataSource = todayMachines;
                }
                catch (Exception ex)
                {
                }
            }

            try
            {

                DataTable offlineMachines = new DataTable();

                if (Database.dbtype == "MS ACCESS")
                {

                    // Machines whose number does not appear in today's raw punches. LastOnline is
                    // the date of their latest stored punch.
                    offlineMachines = AccessDataBase.GetDataTable(
                      "select MachineNo,m.MachineType as MachineType,MachineIp as MachineSerialNo,Port" +
                      ",( select Distinct TimeZone1  from " +
                      "mst_machineType1 where MachineNo=Cstr(m.MachineNo)) as location" +
                      ",(select format(max(punchdatetime),'MM/dd/yyyy')  from Tran_MachineRawPunch   Where MachineNo=Cstr(m.MachineNo)) as LastOnline" +
                      "   from mst_machineType1 m where Cstr(m.MachineNo)" +
                      " not in( select distinct MachineNo  " +
"from Tran_MachineRawPunch    Where Format(punchdatetime,'MM/dd/yyyy')  ='" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')   ");


                    gv_LastMachineConnected.DataSource = offlineMachines;
                }
                else
                {


                    SqlConnection Conn = new SqlConnection(Database._WF_APPLICATION);
                    // A machine is listed when its MachineNo does not appear among today's raw
                    // punches. Last Online is its latest punch on any day, and NULL when it has
                    // never punched.
                    SqlCommand cmd = new SqlCommand("select MachineNo as [Machine No],MachineType as [Machine Type],MachineIp as [Machine Serial No],Port" +
                    ",( select Distinct TimeZone1  from " +
                    " dbo.mst_machineType1 where MachineNo=m.MachineNo) as location" +
                    ",(select CONVERT(VARCHAR(26), max(PunchDatetime), 109) from Tran_MachineRawPunch Where MachineNo=m.MachineNo) as [Last Online]" +
                  "   from mst_machineType1 m Where MachineNo" +
                  " not in( select distinct MachineNo  " +
"from Tran_MachineRawPunch    Where convert(char(10),PunchDatetime,101) =convert(char(10),GETDATE(),101))", Conn);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(offlineMachines);
                    gv_LastMachineConnected.DataSource = offlineMachines;
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sets Database.index to 1, then focuses an open form named "Employee" if there is one, or
        /// else creates Employee and shows it. Most handlers below repeat this open-or-focus
        /// pattern. ShowDialog makes each new form modal, so the handler returns only after that
        /// form closes.
        /// </summary>
        private void Emp_PictureBox_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;
            // The search matches by Form.Name, not by type, so it finds the form only if its Name
            // property equals this string. The loop checks every open form and does not stop at
            // the first match.
            foreach (Form item in collection)
            {

                if (item.Name == "Employee")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {

                Employee obj = new Employee();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Opens or focuses the Daily form with the same Name-based search.
        /// </summary>
        private void DailyReport_PictureBox_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form item in collection)
            {

                if (item.Name == "Daily")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                Daily obj = new Daily();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Opens or focuses LeaveReport; the search string and the type created are both
        /// LeaveReport.
        /// </summary>
        private void WeeklyReport_PictureBox_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form item in collection)
            {

                if (item.Name == "LeaveReport")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                LeaveReport obj = new LeaveReport();
                obj.ShowDialog();
            }
        }

        private void MonthlyReport_PictureBox_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form item in collection)
            {

                // The search looks for a form named "Monthly", but the form created is
                // MonthlyUpdated. An open MonthlyUpdated is therefore found only if its Name is
                // "Monthly".
                if (item.Name == "Monthly")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                MonthlyUpdated obj = new MonthlyUpdated();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Application.Exit runs only after a Yes answer; it closes all open forms and ends the
        /// message loops. Answering No leaves the application running.
        /// </summary>
        private void Exit_PictureBox_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Are you sure want to exit ?", "Exit", MessageBoxButtons.YesNo);
            if (result1 == DialogResult.Yes)
            {
                System.Windows.Forms.Application.Exit();
            }
        }

        //Menu Item Click Event
        private void calculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts the Windows calculator by executable name through the shell. The returned
            // Process is not kept.
            System.Diagnostics.Process.Start("calc");
        }
        /// <summary>
        /// The setup item goes through the PasswordConfirmation form, using the usual open-or-focus
        /// search.
        /// </summary>
        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form item in collection)
            {

                if (item.Name == "PasswordConfirmation")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                PasswordConfirmation obj = new PasswordConfirmation();
                obj.ShowDialog();
            }

        }

        private void machineSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form item in collection)
            {

                if (item.Name == "MachineManagement")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                MachineManagement obj = new MachineManagement();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// The Name searched and the type created are both spelled UploadNameInMachin.
        /// </summary>
        private void uploadNameInMachineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;
            foreach (Form item in collection)
            {

                if (item.Name == "UploadNameInMachin")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                UploadNameInMachin obj = new UploadNameInMachin();
                obj.ShowDialog();
            }
        }

        private void uploadCardInMachineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "UploadCardInMachine")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                UploadCardInMachine obj = new UploadCardInMachine();
                obj.ShowDialog();
            }
        }

        private void companyMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "CompanyMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                CompanyMaster obj = new CompanyMaster();
                obj.ShowDialog();


            }

        }

        private void BranchMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "BranchMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                BranchMaster obj = new BranchMaster();
                obj.ShowDialog();
            }

        }

        private void departmentMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "DepartmentMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                DepartmentMaster obj = new DepartmentMaster();
                obj.ShowDialog();
            }

        }

        private void designationMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "DesignationMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                DesignationMaster obj = new DesignationMaster();
                obj.ShowDialog();
            }

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "EmployeePolicyMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                EmployeePolicyMaster obj = new EmployeePolicyMaster();
                obj.ShowDialog();
            }


        }

        private void shiftMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "ShiftMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                ShiftMaster obj = new ShiftMaster();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Behaves the same as the employee picture box; both look for and create the form named
        /// "Employee".
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "Employee")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                Employee obj = new Employee();
                obj.ShowDialog();
            }


        }

        private void leaveMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "LeaveMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                LeaveMaster obj = new LeaveMaster();
                obj.ShowDialog();
            }


        }

        /// <summary>
        /// Unlike its neighbours, this handler leaves Database.index unchanged before opening
        /// HolidayMaster.
        /// </summary>
        private void holidayMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "HolidayMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                HolidayMaster obj = new HolidayMaster();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Instead of a constructor, the new form comes from HardwareManagement1.GetForm with
        /// Selmelio_DashBoard.gfrmMain, and whatever GetForm returns is shown modally.
        /// </summary>
        private void hardwareSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "DataManagement")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                // The form type comes from the RaltaTor namespace, while the Name
                // checked is "DataManagement".
                RaltaTor.HardwareManagement1 obj = RaltaTor.HardwareManagement1.GetForm(Selmelio_DashBoard.gfrmMain);
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Same confirmation and exit as the exit picture box.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result1 = MessageBox.Show("Are you sure want to exit ?", "Exit", MessageBoxButtons.YesNo);
            if (result1 == DialogResult.Yes)
            {
                System.Windows.Forms.Application.Exit();
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "LeaveOpening_Entry")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                LeaveOpening_Entry obj = new LeaveOpening_Entry();
                obj.ShowDialog();
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "LeaveApplication")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                LeaveApplication obj = new LeaveApplication();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// What this handler does follows the code, not the menu item's name: it searches for and
        /// opens LeaveApproval.
        /// </summary>
        private void generateShiftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "LeaveApproval")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                LeaveApproval obj = new LeaveApproval();
                obj.ShowDialog();
            }

        }

        /// <summary>
        /// This handler searches for and opens ShiftChange.
        /// </summary>
        private void updateLeaveMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "ShiftChange")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                ShiftChange obj = new ShiftChange();
                obj.ShowDialog();
            }

        }

        /// <summary>
        /// This handler searches for and opens GenerateShift.
        /// </summary>
        private void transferLeaveBalanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "GenerateShift")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                GenerateShift obj = new GenerateShift();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// This handler searches for and opens Roaster_Shift.
        /// </summary>
        private void manualPunchingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "Roaster_Shift")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                Roaster_Shift obj = new Roaster_Shift();
                obj.ShowDialog();
            }

        }

        /// <summary>
        /// This handler searches for and opens AutoShiftMaster.
        /// </summary>
        private void manualCorrectionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "AutoShiftMaster")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                AutoShiftMaster obj = new AutoShiftMaster();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Opens or focuses Manual_Punch with the same Name-based search.
        /// </summary>
        private void manualPunchToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "Manual_Punch")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                Manual_Punch obj = new Manual_Punch();
                obj.ShowDialog();
            }
        }

        private void approvalManualPunchToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler searches for and opens ManualProcess.
        /// </summary>
        private void attendanceProcessToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "ManualProcess")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                ManualProcess obj = new ManualProcess();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the same MachineManagement form as the machine setup item, under the same Name
        /// check.
        /// </summary>
        private void uSBConverterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "MachineManagement")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                MachineManagement obj = new MachineManagement();
                obj.ShowDialog();
            }
        }

        private void downloadLogFromFaceID71FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "DownloadDataFromFace")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
            }

        }

        /// <summary>
        /// Opens or focuses Download52, matched by that Name.
        /// </summary>
        private void downloadLogFromT52T60T600ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "Download52")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                Download52 obj = new Download52();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Opens or focuses UploadFromUsb, matched by that Name.
        /// </summary>
        private void uploadFromUSBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "UploadFromUsb")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                UploadFromUsb obj = new UploadFromUsb();
                obj.ShowDialog();
            }
        }

        private void hardwareSetup71F36NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "DownloadFingerFromFace")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
            }
        }

        /// <summary>
        /// Opens or focuses HardwareSetup_501F, matched by that Name.
        /// </summary>
        private void hardwareSetup501F401FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {
                if (item.Name == "HardwareSetup_501F")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                HardwareSetup_501F obj = new HardwareSetup_501F();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Opens or focuses HardwareSetup_52, matched by that Name.
        /// </summary>
        private void hardwareSetupT52T60T600ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "HardwareSetup_52")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {

                HardwareSetup_52 obj = new HardwareSetup_52();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// This handler searches for and opens Paysetup.
        /// </summary>
        private void dataTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "Paysetup")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                Paysetup obj = new Paysetup();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// This handler searches for and opens SalaryProcess.
        /// </summary>
        private void dailyManualProcessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.index = 1;
            FormCollection collection = Application.OpenForms;
            bool alreadyOpen = false;

            foreach (Form item in collection)
            {

                if (item.Name == "SalaryProcess")
                {
                    item.Focus();
                    alreadyOpen = true;
                }
            }
            if (alreadyOpen == false)
            {
                SalaryProcess obj = new SalaryProcess();
                obj.ShowDialog();
            }
        }

        /// <summary>
        /// Shows SalaryReport with Show, which is modeless, and without the open-form search. Each
        /// click therefore adds another instance, and the handler returns at once.
        /// </summary>
        private void dataTransferFrom4DoorControllerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SalaryReport objSalaryReport = new SalaryReport();
            objSalaryReport.Show();
        }
    }
}
