/*
 * Drives the program's start and the dashboard's menu through WinForms, using reflection for
 * members the tests cannot reach, against the fresh database that TestDb sets up. SignInThen's UI
 * timer answers each login dialog that appears, then hands the first visible dashboard to a
 * callback. The tests either invoke Main or show a dashboard, and pump messages until their check
 * can run. They then read the schema, the program's static fields, menu availability or outgoing
 * mail. Open clicks one menu item and closes whatever it opened, reporting what that was; the menu
 * test compares this with Destinations. The tests share the static Database settings,
 * Application.OpenForms and the Application.ThreadException hook, so each test restores what it
 * changed before it ends.
 */
using System;
using System.Collections.Generic;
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
    /// The start (Program.Main on a test database, the dashboard with its login) and the dashboard's menu, in MS
    /// ACCESS mode.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// While it lives, signs in (user, pwd) on every login dialog that shows, and runs whenShown once on the
        /// first dashboard that is on screen with its Load finished (no login left open).
        /// </summary>
        static Timer SignInThen(string user, string pwd, Action<Selmelio_DashBoard> whenShown)
        {
            // A WinForms timer, so Tick runs on the UI thread and only while a message loop is
            // pumping, such as inside a modal dialog's own loop or during DoEvents.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only a visible login counts, so hidden or closed instances still listed in
                // OpenForms are skipped.
                oldLogin login = Application.OpenForms.OfType<oldLogin>().FirstOrDefault(f => f.Visible);
                if (login != null)
                {
                    ((TextBox)Field(login, "txtUserName")).Text = user;
                    ((TextBox)Field(login, "txtPassword")).Text = pwd;
                    // Calls the private click handler by reflection with the form as sender, as a
                    // button click would.
                    login.GetType().GetMethod("btnLogin_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { login, EventArgs.Empty });
                    // Returning here means the dashboard is looked at only on a tick when no
                    // visible login remains.
                    return;
                }
                Selmelio_DashBoard dashboard = Application.OpenForms.OfType<Selmelio_DashBoard>().FirstOrDefault(f => f.Visible);
                if (dashboard != null && whenShown != null)
                {
                    // Clearing whenShown before calling it keeps a re-entrant tick, one that fires
                    // while the callback pumps messages or closes forms, from running it a second
                    // time, and later dashboards are ignored.
                    Action<Selmelio_DashBoard> run = whenShown;
                    whenShown = null;
                    run(dashboard);
                }
            };
            timer.Start();
            // The caller owns the timer and disposes it with using, which stops the ticks.
            return timer;
        }

        /// <summary>Zaltezo._7.Program (internal).</summary>
        static readonly Type Program = typeof(Selmelio_DashBoard).Assembly.GetType("Zaltezo._7.Program");

        static List<string> Columns(TestDb db, string table)
        {
            return db.Rows("pragma table_info(" + table + ")").Rows.Cast<DataRow>().Select(r => r["name"].ToString().ToLower()).ToList();
        }

        [Fact]
        public void Start_MainPatchesTheSchemaReadsTheErpSettingsAndOpensTheDashboardSignedIn()
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            {
                // Seeds one department, employee, ERP setting and device, so Main has rows to
                // patch and read.
                db.Insert("Mst_Department", new { DeptId = 1, Dept_Name = "Stores" });
                db.Insert("Mst_Employee", new { EmpId = 1, EmpName = "E1", EmpCode = "1", CardNo = "00000001", DeptId = 1, active = 1 });
                db.Insert("Erp_tableName", new { CBODatabasetype = "MYSQL", TxtTableName = "punches", txtempcode = "emp" });
                db.Insert("Mst_MachineType1", new { MachineNo = 3, MachineType = "pro2k", MachineIp = "SN0003", pwd = "127.0.0.1", In_out = "LAN" });
                // TestDb already set dbtype to "MS ACCESS". Clearing both fields means the later
                // assertions prove that Main set them again.
                Database.dbtype = "";
                Database.uid = "";
                bool shown = false, salaryVisible = true, smsVisible = true, accessVisible = false;
                int machines = 0;
                string uid = null;
                // Main runs inside this using, so the timer ticks while Main's forms pump
                // messages. The callback records the state, then closes the dashboard so that the
                // invoked Main can return.
                using (SignInThen("admin", "admin", d =>
                {
                    shown = true;
                    uid = Database.uid;
                    salaryVisible = ((ToolStripMenuItem)Field(d, "salaryProcessToolStripMenuItem")).Available;
                    smsVisible = ((ToolStripMenuItem)Field(d, "toolStripMenuItem4")).Available;
                    accessVisible = ((ToolStripMenuItem)Field(d, "accessControlToolStripMenuItem")).Available;
                    machines = ((ComboBox)Field(d, "cbomanhineNo")).Items.Count;
                    d.Close();
                }))
                {
                    // Main is static and non-public. Invoke with null arguments requires it to
                    // take no parameters.
                    Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }

                Assert.Equal("MS ACCESS", Database.dbtype);
                // The columns Main's schema patching must have added, compared lower-cased as
                // Columns returns them.
                Assert.Contains("devicekey", Columns(db, "Mst_MachineType1"));
                Assert.True(new[] { "active_accesscontrol", "block_status", "isgym" }.All(Columns(db, "Mst_Employee").Contains));
                Assert.True(new[] { "ot1", "ot2", "ot3" }.All(Columns(db, "Tran_Attendance").Contains));
                // The first employee row must show the filled Block_Status and the department name
                // copied from Mst_Department.
                DataRow employee = db.Rows("select Block_Status, Dept_Names from Mst_Employee").Rows[0];
                Assert.Equal("0", employee["Block_Status"].ToString());
                Assert.Equal("Stores", employee["Dept_Names"].ToString());
                Assert.Equal(1, Program.GetField("ERPID1").GetValue(null));
                Assert.Equal("MYSQL", ERPtable.CBODatabasetype);
                Assert.Equal("punches", ERPtable.TxtTableName);

                Assert.True(shown);
                Assert.Equal(db.Rows("select User_Id from Mst_User where User_Login_Id = 'admin'").Rows[0][0].ToString(), uid);
                // The seeded admin has no dept_per "1": no salary menus; SMS settings are SQL Server only.
                Assert.False(salaryVisible);
                Assert.False(smsVisible);
                Assert.True(accessVisible);
                // The device list of the test tab: the "Select" row and the one device, whose mode becomes the program's.
                Assert.Equal(2, machines);
                Assert.Equal("LAN", Program.GetField("mode").GetValue(null));
            }
        }

        // A start date two days back (its time has passed twice) mails at its time today too.
        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void Start_ArmsTheSavedMailScheduleWhichMailsTheDailyReportAtItsTime(int daysBack)
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            using (ScreensTests.SmtpSink smtp = new ScreensTests.SmtpSink(db.Folder))
            {
                // A user holding AdminRights, whose company matches the seeded company's mail
                // address.
                db.Insert("Mst_User", new { User_Login_Id = "boss", User_Name = "Boss", User_Password = "pw", per = AdminRights, Branch_per = "1,", Company_per = "1,", dept_per = "1", AllowAccess = "1" });
                db.Insert("Mst_Company", new { CompanyName = "Acme", EmailId = "boss@example.com" });
                // Five seconds ahead, in whole seconds as the start time is kept.
                DateTime at = DateTime.Today.AddSeconds((int)DateTime.Now.TimeOfDay.TotalSeconds + 5);
                // The daily report is of the start date's attendance.
                db.Insert("Mst_Employee", new { EmpId = 1, EmpCode = "E1", CardNo = "E1", EmpName = "Asha", CompanyId = 1, active = 1, ReginDate = "" });
                // The attendance row falls on the schedule's start date, today minus daysBack, so
                // the daily report has content.
                db.Insert("Tran_Attendance", new { EmpId = 1, DateOffice = at.Date.AddDays(-daysBack), ShiftAttended = "GEN", Status = "P", PresentValue = 1.0 });
                // Dates are written in the formats the mail schedule keeps. For example, at
                // 10:00:00.7 now, at is today 10:00:05; StartTime becomes "10:00:05" and, with
                // daysBack 2, StartDate is two days back in MM/dd/yyyy.
                db.Insert("MailConfig_TableName", new { SmtpName = "127.0.0.1", PortNo = smtp.Port.ToString(), EmailAddress = "reports@example.com", EamilPassword = "secret",
                    StartDate = at.AddDays(-daysBack).ToString("MM/dd/yyyy"), StartTime = at.ToString("HH:mm:ss"), DailyCheck = "True", MonthlyCheck = "False", IsActive = "True" });
                // The dashboard is shown directly rather than through Main, so only the mail
                // schedule's arming is exercised.
                Selmelio_DashBoard dashboard = new Selmelio_DashBoard();
                try
                {
                    // The sign-in timer is disposed as soon as Show returns, so the login has to
                    // appear and be answered within Show.
                    using (SignInThen("boss", "pw", null))
                        dashboard.Show();
                    // DoEvents lets the dashboard's timers run on this thread. The loop ends at
                    // the first mail, or 30 seconds after the scheduled time.
                    while (smtp.Messages.Count == 0 && DateTime.Now < at.AddSeconds(30))
                        Application.DoEvents();
                    // The mail must not go out before its time; if the loop ended by timeout this
                    // still holds, and Single below fails instead.
                    Assert.True(DateTime.Now >= at);
                }
                finally
                {
                    // Closing in finally keeps a failed assertion from leaving the dashboard among
                    // the open forms the next test sees.
                    dashboard.Close();
                }
                // Single requires exactly one mail, even when daysBack is 2 and the start time has
                // passed twice.
                Assert.Contains("Subject: Daily Performance Report PDF", smtp.Messages.Single());
            }
        }

        // No message goes out: the row's update needs SQL Server and the gateway's port is closed.
        [Fact]
        public void SendSms_NoMessageWentOut_AnswersSmsNotSend()
        {
            // TestDb points Database._WF_APPLICATION at the test database that the four calls
            // below receive.
            using (TestDb db = new TestDb())
            {
                // Port 9 on loopback, which the comment above treats as closed, so no request
                // reaches a gateway.
                string gateway = "http://127.0.0.1:9/send?to=9800000001";
                // Each of the four senders must answer "Sms Not Send" when nothing went out.
                Assert.Equal("Sms Not Send", SmsSend.SendSms.Present_inSms(gateway, "", "1", Database._WF_APPLICATION, "In"));
                Assert.Equal("Sms Not Send", SmsSend.SendSms.Late_Sms(gateway, "", "1", Database._WF_APPLICATION, "Late"));
                Assert.Equal("Sms Not Send", SmsSend.SendSms.Present_OutSms(gateway, "", "1", Database._WF_APPLICATION, "Out"));
                Assert.Equal("Sms Not Send", SmsSend.SendSms.AbsentSms(gateway, "", "1", Database._WF_APPLICATION, "Absent"));
            }
        }

        [Fact]
        public void HardwareSetup_CloseButtonClosesItAndLeavesTheDashboardRunning()
        {
            using (TestDb db = new TestDb())
            using (new MessageBoxes())
            {
                // Exceptions in event handlers are routed to Application.ThreadException rather
                // than thrown into the test. Recording them makes them fail Assert.Null.
                Exception thrown = null;
                System.Threading.ThreadExceptionEventHandler onError = (s, e) => thrown = e.Exception;
                Application.ThreadException += onError;
                Selmelio_DashBoard dashboard = new Selmelio_DashBoard();
                // Polls for the hardware setup screen, which may be shown modally. The click below
                // would then not return until this timer closes it.
                Timer closer = new Timer { Interval = 100 };
                closer.Tick += delegate
                {
                    Form setup = Application.OpenForms.OfType<RaltaTor.HardwareManagement1>().FirstOrDefault(f => f.Visible);
                    if (setup == null) return;
                    // Stopped before the click, so a tick that fires during closing does not click
                    // again.
                    closer.Stop();
                    ((Button)Field(setup, "btnClose")).PerformClick();
                };
                try
                {
                    using (SignInThen("admin", "admin", null))
                        dashboard.Show();
                    // Started before the menu click, so it is already ticking inside any modal
                    // loop the click starts.
                    closer.Start();
                    ((ToolStripMenuItem)Field(dashboard, "hardwareSetupToolStripMenuItem")).PerformClick();
                    Assert.Null(thrown);
                    // No visible hardware setup form may remain, and the dashboard must still be
                    // shown.
                    Assert.DoesNotContain(Application.OpenForms.OfType<RaltaTor.HardwareManagement1>(), f => f.Visible);
                    Assert.True(dashboard.Visible);
                }
                finally
                {
                    // Cleanup runs even when an assertion fails: the timer stops, the handler is
                    // unhooked, the dashboard closes.
                    closer.Dispose();
                    Application.ThreadException -= onError;
                    dashboard.Close();
                }
            }
        }

        /// <summary>Each menu item of the dashboard and the screen it opens.</summary>
        static readonly Dictionary<string, string> Destinations = new Dictionary<string, string>
        {
            { "companyMasterToolStripMenuItem", "CompanyMaster" }, { "toolStripMenuItem2", "BranchMaster" },
            { "departmentMasterToolStripMenuItem", "DepartmentMaster" }, { "designationMasterToolStripMenuItem", "DesignationMaster" },
            { "employeeMasterToolStripMenuItem", "Employee" }, { "categoryMasterToolStripMenuItem", "EmployeePolicyMaster" },
            { "holidayMasterToolStripMenuItem", "HolidayMaster" }, { "shiftMasterToolStripMenuItem", "ShiftMaster" },
            { "leaveMasterToolStripMenuItem", "LeaveMaster" }, { "leaveOpeningToolStripMenuItem", "LeaveOpening_Entry" },
            { "machineSetupToolStripMenuItem", "MachineManagement" }, { "hardwareSetupToolStripMenuItem", "HardwareManagement1" },
            { "dataManagementToolStripMenuItem", "HardwareManagement1" }, { "dataTransferToolStripMenuItem", "HardwareManagement1" },
            { "uSBConvertToolStripMenuItem", "UploadFromUsb" }, { "toolStripMenuItem5", "ParaSettingPwd" },
            { "recordToolStripMenuItem", "frmRecord" }, { "udpRecordToolStripMenuItem", "Udp_OldfrmRecord" },
            { "oldRecordToolStripMenuItem", "OldfrmRecord" }, { "personToolStripMenuItem", "frmPerson" },
            { "gYMManagementToolStripMenuItem", "EmployeeGym" }, { "fingerReaderToolStripMenuItem", "Finger_Reader" },
            { "testToolStripMenuItem", "tabControl1" }, { "downloadLogFromPro2KToolStripMenuItem", "tabControl1" },
            { "realtimeMonitorToolStripMenuItem", "EmployeeRealtimeFormBackup" }, { "realtimeDataIntegrationToolStripMenuItem", "RealtimeDataIntegration" },
            { "uploadTimeZOneToolStripMenuItem", "SelectModel" }, { "uploadUserRightsToolStripMenuItem", "SelectModelUploadUser" },
            { "proDeviceTimeZoneUserRightsToolStripMenuItem", "frmPasstimeInfo" }, { "timeGroupToolStripMenuItem", "frmTimeGroup" },
            { "accessControlReportToolStripMenuItem", "DailyAccessReport" }, { "toolStripMenuItem3", "MonthlyAccessReport" },
            { "dailyAccessActivityToolStripMenuItem", "DailyAccessActivityTH" }, { "genrateShiftToolStripMenuItem", "GenerateShift" },
            { "toolStripMenuItem8", "Roaster_Shift" }, { "toolStripMenuItem10", "ShiftChange" },
            { "manualPunchingToolStripMenuItem", "Manual_Punch" }, { "toolStripMenuItem7", "Musted_manualpunch" },
            { "dailyManualProcessToolStripMenuItem", "ManualProcess" }, { "toolStripMenuItem6", "LeaveApplication" },
            { "leaveEncashmentToolStripMenuItem", "LeaveEnCash" }, { "dailyReportToolStripMenuItem", "Daily" },
            { "monthlyReportToolStripMenuItem", "MonthlyUpdated" }, { "yealyReportToolStripMenuItem", "YearlyReport" },
            { "otherReportToolStripMenuItem", "Master" }, { "customizedReportToolStripMenuItem", "customReports" },
            { "presentTodayToolStripMenuItem", "Report_Viewer" }, { "absentTodayToolStripMenuItem", "Report_Viewer" },
            { "lateTodayToolStripMenuItem", "Report_Viewer" }, { "tempratureReportToolStripMenuItem", "RealTimeData" },
            { "salarySetupToolStripMenuItem", "Paysetup" }, { "salaryProcessToolStripMenuItem", "SalaryProcess" },
            { "salaryReportToolStripMenuItem", "SalaryReport" }, { "updateLoanToolStripMenuItem", "LoanRegister" },
            { "userManagerToolStripMenuItem", "UserManager" }, { "dataBaseBackupToolStripMenuItem", "Mail_Config" },
            { "toolStripMenuItem4", "Sms_Config" }, { "dataBackModeToolStripMenuItem", "DBConfig" },
            { "exportDataInERPToolStripMenuItem", "ExportInErp" }, { "welcomeToolStripMenuItem", "SampleWelcome" },
        };

        /// <summary>
        /// Comma-separated rights with a trailing comma, stored in the per column; both the mail
        /// test and the menu test give it to their boss user.
        /// </summary>
        const string AdminRights = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,41,42,43,44,45,46,47,51,52,53,54,100,101,102,103,104,";

        [Fact]
        public void Menu_EveryItemOpensTheScreenItNames()
        {
            using (TestDb db = new TestDb())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // A user with the rights the first login seeds for admin, and the salary and access control rights,
                // so that every menu of MS ACCESS mode shows and every screen stays open.
                db.Insert("Mst_User", new { User_Login_Id = "boss", User_Name = "Boss", User_Password = "pw", per = AdminRights, Branch_per = "0,", Company_per = "0,", dept_per = "1", AllowAccess = "1" });
                // The site's ERP settings file, which Export in ERP reads when it opens.
                System.IO.File.WriteAllText("ErpConstr.ini", "");
                // Collects one line per mismatched item, so Assert.Empty reports every failure
                // together instead of stopping at the first.
                List<string> wrong = new List<string>();
                Exception thrown = null;
                System.Threading.ThreadExceptionEventHandler onError = (s, e) => thrown = e.Exception;
                Application.ThreadException += onError;
                // Stays null until created, so finally knows whether there is a dashboard to
                // close.
                Selmelio_DashBoard dashboard = null;
                try
                {
                    // The login timer spans the whole loop, because screens may show their own
                    // login when they open.
                    using (SignInThen("boss", "pw", null))
                    {
                        dashboard = new Selmelio_DashBoard();
                        dashboard.Show();
                        // The sign-in during Show must have set Database.uid to the boss's
                        // User_Id.
                        Assert.Equal(db.Rows("select User_Id from Mst_User where User_Login_Id = 'boss'").Rows[0][0].ToString(), Database.uid);

                        // Exit asks first; No keeps the dashboard.
                        boxes.Answer = DialogResult.No;
                        ((ToolStripMenuItem)Field(dashboard, "exitToolStripMenuItem")).PerformClick();
                        // The exit prompt's text is checked, and the answer No must leave the
                        // dashboard shown.
                        Assert.Equal("Are you sure want to Exit ?", boxes.Last);
                        Assert.True(dashboard.Visible);

                        // Only the second level of the menu is walked: each top menu's available
                        // drop-down items.
                        MenuStrip menu = (MenuStrip)Field(dashboard, "menuStrip1");
                        // SampleWelcome last: closing it ends the program (its own FormClosing).
                        List<ToolStripMenuItem> leaves = menu.Items.OfType<ToolStripMenuItem>()
                            .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Where(i => i.Available)
                            .OrderBy(i => i.Name == "welcomeToolStripMenuItem").ToList();
                        // Every shown item is listed above, and only SMS settings (SQL Server only) is hidden.
                        Assert.Equal(Destinations.Keys.Where(k => k != "toolStripMenuItem4").OrderBy(k => k), leaves.Select(i => i.Name).OrderBy(k => k));
                        // Each item is opened in turn. SampleWelcome comes last because the
                        // OrderBy puts true after false.
                        foreach (ToolStripMenuItem item in leaves)
                        {
                            string opened = Open(dashboard, item);
                            // An item counts as wrong if it opened another screen or if any
                            // exception reached ThreadException while it ran.
                            if (opened != Destinations[item.Name] || thrown != null)
                                wrong.Add(item.Name + " opened " + opened + (thrown == null ? "" : " with " + thrown.Message));
                            // Reset so that the next item's check starts clean.
                            thrown = null;
                        }
                    }
                    Assert.Empty(wrong);
                    // After the last item, SampleWelcome, the dashboard is expected to be
                    // disposed.
                    Assert.True(dashboard.IsDisposed);
                }
                finally
                {
                    // Unhooks the handler, closes any dashboard still open, and pumps pending
                    // messages so closing finishes before the next test.
                    Application.ThreadException -= onError;
                    if (dashboard != null && !dashboard.IsDisposed) dashboard.Close();
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Clicks the item and returns the type names of the forms it opens, joined by "+" (the test tab's name when it
        /// shows that tab); the forms it opened, modal or not, are closed.
        /// </summary>
        static string Open(Selmelio_DashBoard dashboard, ToolStripMenuItem item)
        {
            // A snapshot of the forms open before the click, so only forms the click opens are
            // reported and closed.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // The tab is hidden first, so its becoming visible shows that the item switched to it
            // rather than opening a form.
            TabControl tab = (TabControl)Field(dashboard, "tabControl1");
            tab.Visible = false;
            List<Form> opened = new List<Form>();
            // Ticks every 100 ms, including inside any modal loop the click enters, and closes
            // newly shown screens.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += delegate
            {
                // Skips message boxes, which the MessageBoxes helper handles, and logins, which
                // SignInThen answers. It also skips any form whose methods are on the current call
                // stack.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f) && !opened.Contains(f)
                    && f.GetType().Name != "MessageBoxForm" && !(f is oldLogin)
                    // A form whose own code runs beneath this tick (its Load waiting on a login) is closed on a later tick.
                    && !new System.Diagnostics.StackTrace().GetFrames().Any(frame => frame.GetMethod().DeclaringType == f.GetType())).ToArray())
                {
                    // Recorded before Close, so the form is counted even if Close re-enters a
                    // tick.
                    opened.Add(f);
                    // A screen whose own login ended by Hide() is left disabled under Mono, and a disabled
                    // form ignores Close.
                    f.Enabled = true;
                    // After being re-enabled above, the form accepts Close; its type name is
                    // already recorded.
                    f.Close();
                }
            };
            closer.Start();
            string failed = null;
            try
            {
                // For a modal screen the click returns only after the timer closes it. For
                // modeless screens or the tab, messages are pumped for up to two seconds.
                item.PerformClick();
                DateTime until = DateTime.Now.AddSeconds(2);
                while (opened.Count == 0 && !tab.Visible && DateTime.Now < until)
                    Application.DoEvents();
            }
            catch (Exception e)
            {
                // GetBaseException gives the innermost exception, so the message names the real
                // failure rather than a wrapper; the item is then reported as "nothing (message)".
                failed = "nothing (" + e.GetBaseException().Message + ")";
            }
            finally
            {
                // Disposed even after a failed click, so no closer from this item keeps ticking
                // into the next one.
                closer.Dispose();
            }
            // Closes every new form the tick did not reach, such as hidden ones or ones still on
            // the stack, so the next item starts from the same set.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToArray())
                f.Close();
            // A failure is reported first, then the opened forms, then the tab. Two forms give
            // "A+B", which matches no single destination, so the item is listed as wrong.
            if (failed != null) return failed;
            if (opened.Count > 0) return string.Join("+", opened.Select(f => f.GetType().Name));
            return tab.Visible ? "tabControl1" : "nothing";
        }
    }
}
