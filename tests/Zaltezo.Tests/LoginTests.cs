/*
 * Drives the program's WinForms screens against a fresh TestDb in MS ACCESS mode and checks what
 * they show. Each test seeds rows, opens a form, and reads back private controls through
 * Members.Field or the static Database fields. Modal windows block the calling thread, so Forms
 * timers (LoginAnswer, ScreenOpenedBy, MessageBoxes) are started first; they fire inside the modal
 * message loop to fill in, click or close what appears. Database is static and shared, so tests
 * reset the fields they assert on, and the assembly runs them one at a time.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zaltezo._7;
using static Zaltezo.Tests.Members;

namespace Zaltezo.Tests
{
    /// <summary>
    /// The login dialog (oldLogin), SampleWelcome's counters and machine lists, and RealtimeHelp's two lists, in MS ACCESS
    /// mode on a test database.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Finds a method of any visibility by name. A name with no match makes GetMethod return
        /// null, so the call throws NullReferenceException; an exception from the method arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Reads a control's Text by its field name; the cast throws if the field is not a Control.
        /// </summary>
        static string Text(object form, string control)
        {
            return ((Control)Field(form, control)).Text;
        }

        /// <summary>
        /// While it lives: when an oldLogin is shown (modally, as its callers show it), types the entries and clicks
        /// Login once, noting whether the dialog was still open after the click; a dialog left open is then closed.
        /// </summary>
        sealed class LoginAnswer : IDisposable
        {
            /// <summary>
            /// Stays false when no dialog ever appeared, so false alone does not prove the login
            /// succeeded.
            /// </summary>
            public bool OpenAfter;
            /// <summary>
            /// A Forms timer ticks on the UI thread's message loop, which ShowDialog keeps pumping,
            /// so ticks run while the dialog is modal.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };

            public LoginAnswer(string user, string pwd)
            {
                timer.Tick += delegate
                {
                    // Ticks before the dialog is visible return here and wait for the next tick.
                    oldLogin dialog = Application.OpenForms.OfType<oldLogin>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    // Stopping before the click matters: a message box from the handler pumps
                    // messages too, and a running timer would type and click a second time.
                    timer.Stop();
                    ((TextBox)Field(dialog, "txtUserName")).Text = user;
                    ((TextBox)Field(dialog, "txtPassword")).Text = pwd;
                    // Calls the handler directly, with the dialog as sender, as the button's Click
                    // would.
                    Call(dialog, "btnLogin_Click", dialog, EventArgs.Empty);
                    // A rejected login leaves the dialog visible with DialogResult None. With a
                    // wrong password the handler shows its message, which MessageBoxes answers,
                    // and returns, so this is true.
                    OpenAfter = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    // Closing ends the blocked ShowDialog, so the test goes on instead of hanging.
                    if (OpenAfter) dialog.Close();
                };
                // Started in the constructor, so the answer must be created before the dialog is
                // shown.
                timer.Start();
            }

            public void Dispose()
            {
                // Stops the ticks, including when no dialog was ever found.
                timer.Dispose();
            }
        }

        /// <summary>
        /// True means the dialog stayed open after Login, that is, the entries were refused.
        /// </summary>
        static bool ShowLogin(string user, string pwd)
        {
            // The answer comes first because ShowDialog does not return until the dialog closes.
            using (LoginAnswer answer = new LoginAnswer(user, pwd))
            using (oldLogin dialog = new oldLogin())
            {
                // Returns when the handler closes the dialog or LoginAnswer closes it.
                dialog.ShowDialog();
                return answer.OpenAfter;
            }
        }

        [Fact]
        public void Login_SeedsAdminOnEmptyUserTableAndSignsIn()
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            {
                // Database is static, so an earlier test could leave uid set; this blank value is
                // what the asserts compare against.
                Database.uid = "";
                // With Mst_User empty, admin/admin is accepted and the dialog closes.
                Assert.False(ShowLogin("admin", "admin"));
                // Exactly one admin row must exist afterwards, and the Database statics must come
                // from that row.
                DataTable user = db.Rows("select User_Id, per from Mst_User where User_Login_Id = 'admin'");
                Assert.Equal(1, user.Rows.Count);
                Assert.Equal(user.Rows[0]["User_Id"].ToString(), Database.uid);
                Assert.Equal(user.Rows[0]["per"].ToString(), Database.Per);
                // Only the values that this login path leaves in the static fields are asserted.
                Assert.Equal("0", Database.Branch_Per);
                Assert.Equal("0", Database.Company_Per);
                Assert.Equal(0, Database.index);
            }
        }

        [Fact]
        public void Login_WrongPasswordSaysSoAndStaysOpen()
        {
            using (TestDb db = new TestDb())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                db.Insert("Mst_User", new { User_Login_Id = "clerk", User_Name = "Clerk", User_Password = "secret", per = "1,", Branch_per = "1,", Company_per = "1," });
                Database.uid = "";
                // Mst_User already has a row here, so the wrong password is refused and the dialog
                // stays open.
                Assert.True(ShowLogin("clerk", "wrong"));
                Assert.Equal("Invalid User Name or Password", boxes.Last);
                // A refused login must leave uid as it was set above.
                Assert.Equal("", Database.uid);
            }
        }

        [Fact]
        public void Login_EmptyFieldSaysSoAndStaysOpen()
        {
            using (new TestDb())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Database.uid = "";
                // An empty password is refused before any user lookup, with its own message.
                Assert.True(ShowLogin("admin", ""));
                Assert.Equal("Required username and password", boxes.Last);
                Assert.Equal("", Database.uid);
            }
        }

        /// <summary>
        /// Opens SampleWelcome as the dashboard does (its Load asks for the login first) and lets its timers run
        /// for a while: the first refresh of the counters and the live-punch timer.
        /// </summary>
        static SampleWelcome OpenSampleWelcome()
        {
            // Load asks for the login first, so the answer must be live when Show runs.
            SampleWelcome form = new SampleWelcome();
            using (new LoginAnswer("admin", "admin"))
                form.Show();
            // Pumps messages for 1.5 s in 10 ms steps so the form's timers fire; a first refresh
            // slower than that would leave the labels unfilled.
            for (DateTime end = DateTime.Now.AddSeconds(1.5); DateTime.Now < end; System.Threading.Thread.Sleep(10))
                Application.DoEvents();
            return form;
        }

        static void AddEmployee(TestDb db, int id, int active)
        {
            // Codes and card numbers are the id as text; active 0 marks an inactive employee.
            db.Insert("Mst_Employee", new { EmpId = id, EmpName = "E" + id, EmpCode = "" + id, CardNo = "" + id, active = active, ReginDate = "" });
        }

        [Fact]
        public void SampleWelcome_CountsTodaysAttendance()
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            {
                DateTime today = DateTime.Today;
                // Employees 1 to 3 are active and employee 4 is not.
                for (int id = 1; id <= 4; id++) AddEmployee(db, id, id == 4 ? 0 : 1);
                // Only active employees with a row for today count. Employee 1 (In1 set) and
                // employee 2 (In1 set, 30 late) are present; employee 3 has no In1; employee 4 is
                // inactive; the row from yesterday is ignored.
                db.Insert("Tran_Attendance", new { EmpId = 1, DateOffice = today, In1 = today.AddHours(9), LateArrival = 0 });
                db.Insert("Tran_Attendance", new { EmpId = 2, DateOffice = today, In1 = today.AddHours(9.5), LateArrival = 30 });
                db.Insert("Tran_Attendance", new { EmpId = 3, DateOffice = today, LateArrival = 0 });
                db.Insert("Tran_Attendance", new { EmpId = 4, DateOffice = today, In1 = today.AddHours(9), LateArrival = 10 });
                db.Insert("Tran_Attendance", new { EmpId = 1, DateOffice = today.AddDays(-1), In1 = today.AddDays(-1).AddHours(9), LateArrival = 5 });
                using (SampleWelcome form = OpenSampleWelcome())
                {
                    // Traced from the rows above: present 2 (1 and 2), late 1 (2), active total 3,
                    // absent 3 − 2 = 1.
                    Assert.Equal("2", Text(form, "lblCountTotalPresentEmp1"));
                    Assert.Equal("1", Text(form, "lblCountTotalLAte1"));
                    Assert.Equal("3", Text(form, "lblCountTotalEmp1"));
                    Assert.Equal("1", Text(form, "lblCountTotalAbsent1"));
                }
            }
        }

        [Fact]
        public void SampleWelcome_ListsMachinesConnectedTodayAndNot()
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            {
                DateTime today = DateTime.Today, yesterday = today.AddDays(-1);
                // TimeZone1 is the value the lists show as Location.
                db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "T52", MachineIp = "SN1", TimeZone1 = "Gate" });
                db.Insert("Mst_MachineType1", new { MachineNo = 2, MachineType = "T52", MachineIp = "SN2", TimeZone1 = "Store" });
                // Machine 1 punches twice today at 08:00 and 09:15; machine 2 punched only
                // yesterday.
                db.Insert("Tran_MachineRawPunch", new { CardNo = "1", PunchDateTime = today.AddHours(8), MachineNo = "1", IsManual = "N" });
                db.Insert("Tran_MachineRawPunch", new { CardNo = "2", PunchDateTime = today.AddHours(9.25), MachineNo = "1", IsManual = "N" });
                db.Insert("Tran_MachineRawPunch", new { CardNo = "1", PunchDateTime = yesterday.AddHours(8), MachineNo = "2", IsManual = "N" });
                db.Insert("Tran_MachineRawPunch", new { CardNo = "2", PunchDateTime = yesterday.AddHours(17), MachineNo = "2", IsManual = "N" });
                using (SampleWelcome form = OpenSampleWelcome())
                {
                    DataTable online = (DataTable)((DataGridView)Field(form, "gv_TodayMachineConection1")).DataSource;
                    Assert.Equal(1, online.Rows.Count);
                    Assert.Equal("1", online.Rows[0]["MachineNo"].ToString());
                    // Today's list has machine 1 with both punches, the later one, 09:15, as its
                    // last status, and Gate as its location.
                    Assert.Equal("2", online.Rows[0]["TotalPunch"].ToString());
                    Assert.Equal(today.ToString("MM/dd/yyyy") + " 09:15", online.Rows[0]["LastStatus"].ToString());
                    Assert.Equal("Gate", online.Rows[0]["Location"].ToString());
                    DataTable offline = (DataTable)((DataGridView)Field(form, "gv_LastMachineConnected")).DataSource;
                    // Machine 2 did not connect today, so it appears in the other list with
                    // yesterday's date.
                    Assert.Equal(1, offline.Rows.Count);
                    Assert.Equal("2", offline.Rows[0]["MachineNo"].ToString());
                    Assert.Equal(yesterday.ToString("MM/dd/yyyy"), offline.Rows[0]["LastOnline"].ToString());
                }
            }
        }

        [Fact]
        public void SampleWelcome_AbsentSmsTimerRunsOnAfterADelayItCannotRead()
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            using (SampleWelcome form = new SampleWelcome())
            {
                // StartTime and EndTime are stored as text.
                db.Insert("Mst_Shift", new { ShiftCode = "GEN", StartTime = "9.00", EndTime = "18.00" });
                // db.Folder is the current directory while the TestDb lives, so a relative name
                // used by the form resolves there.
                System.IO.File.WriteAllText(System.IO.Path.Combine(db.Folder, "DelayTime.txt"), "1.30");
                Timer timer4 = (Timer)Field(form, "timer4");
                // The timer is started by hand so that Enabled afterwards shows whether the tick
                // stopped it.
                timer4.Start();
                // Runs one tick directly instead of waiting for the interval.
                Click(form, "timer4_Tick");
                Assert.True(timer4.Enabled);
            }
        }

        /// <summary>Does the click and returns the type name of the modal screen it opened (closed again), or null.</summary>
        static string ScreenOpenedBy(Action click)
        {
            // Stays null when the click returns without opening a modal window.
            string opened = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // Modal is true only for a form shown with ShowDialog, which tells the opened
                    // screen apart from the owner form.
                    Form screen = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (screen == null) return;
                    // Stopped first so only the first screen is recorded and closed.
                    timer.Stop();
                    opened = screen.GetType().Name;
                    screen.Close();
                };
                timer.Start();
                // A click that opens a screen blocks here inside ShowDialog; the timer fires in
                // that loop, records the screen and closes it, and then the click returns.
                click();
            }
            return opened;
        }

        [Fact]
        public void SampleWelcome_MenuOpensItsScreen()
        {
            using (new TestDb())
            using (new MessageBoxes())
            using (SampleWelcome form = new SampleWelcome())
            {
                // PerformClick is passed as the Action, so it runs inside ScreenOpenedBy's timer
                // window.
                Assert.Equal("CompanyMaster", ScreenOpenedBy(((ToolStripMenuItem)Field(form, "companyMasterToolStripMenuItem")).PerformClick));
            }
        }

        [Fact]
        public void SampleWelcome_TileOpensItsScreen()
        {
            using (new TestDb())
            using (new MessageBoxes())
            using (SampleWelcome form = new SampleWelcome())
            {
                // The control a user's click lands on in the middle of the Employee Master tile gets the click.
                Panel tile = (Panel)Field(form, "panel_PictureBoxEmployeeMaster");
                // Picks the topmost child under the centre of the panel, so the test follows
                // whichever control covers the tile rather than the panel itself.
                Control hit = tile.GetChildAtPoint(new System.Drawing.Point(tile.ClientSize.Width / 2, tile.ClientSize.Height / 2));
                // OnClick is protected on Control; invoking it raises Click on any control type,
                // including ones with no PerformClick.
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal("Employee", ScreenOpenedBy(() => onClick.Invoke(hit, new object[] { EventArgs.Empty })));
            }
        }

        [Fact]
        public void RealtimeHelp_CountsShortAttendanceAndMissingShifts()
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            {
                // Employee 1 has a row for every day of the current month, employee 2 for only the
                // first three days, and employee 3 for none.
                DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                for (int id = 1; id <= 3; id++) AddEmployee(db, id, 1);
                for (int d = 0; d < DateTime.DaysInMonth(first.Year, first.Month); d++)
                    db.Insert("Tran_Attendance", new { EmpId = 1, DateOffice = first.AddDays(d) });
                for (int d = 0; d < 3; d++)
                    db.Insert("Tran_Attendance", new { EmpId = 2, DateOffice = first.AddDays(d) });
                using (RealtimeHelp form = new RealtimeHelp())
                {
                    // Show runs Load, which fills the two labels before the asserts read them.
                    form.Show();
                    // The expected texts match the labels character for character, including the
                    // spacing.
                    Assert.Equal(" (1 Employee Report issue Click here to check)", Text(form, "lblClick1"));
                    Assert.Equal(" (1 Employee Shift Not  Genrate Click here to Genrate)", Text(form, "lblClick2"));
                }
            }
        }

        [Fact]
        public void RealtimeHelp_ListsEnrolledTemplatesOfTheChosenDevice()
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            {
                // Two machines in one branch. Machine 1 has enroll 7 with fingers 0 and 1; machine
                // 2 has enroll 8.
                db.Insert("Mst_Branch", new { BranchId = 1, Branch_Name = "Main" });
                db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "T52", MachineIp = "SN1", BranchId = 1 });
                db.Insert("Mst_MachineType1", new { MachineNo = 2, MachineType = "T52", MachineIp = "SN2", BranchId = 1 });
                db.Insert("tblEnroll", new { EMachineNumber = 1, EnrollNumber = 7, FingerNumber = 0, Privilige = 0 });
                db.Insert("tblEnroll", new { EMachineNumber = 1, EnrollNumber = 7, FingerNumber = 1, Privilige = 0 });
                db.Insert("tblEnroll", new { EMachineNumber = 2, EnrollNumber = 8, FingerNumber = 0, Privilige = 0 });
                using (RealtimeHelp form = new RealtimeHelp())
                {
                    form.Show();
                    ((ComboBox)Field(form, "ddlenrolldata")).SelectedValue = "SN1";
                    Call(form, "btn_Process_Click", form, EventArgs.Empty);
                    DataTable rows = (DataTable)((DataGridView)Field(form, "gv_Details")).DataSource;
                    // Only machine 1's two templates are listed, in finger order, and the count
                    // label agrees.
                    Assert.Equal(new[] { "0", "1" }, rows.Rows.Cast<DataRow>().Select(r => r["FingerNo"].ToString()).ToArray());
                    Assert.Equal(" Total Enroll :  2", Text(form, "lblcounttt"));
                }
            }
        }
    }
}
