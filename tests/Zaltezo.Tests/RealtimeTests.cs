/*
 * Runs the real dashboard form end to end against a temporary Access database. The constructor
 * seeds a shift, an office-time policy, two employees, a department, a designation and a user, and
 * it sets the static state the dashboard reads: Program's ERPID1 and Database.ServerIP. Each test
 * first adds a machine row, then opens the dashboard through its login form, feeds punches from an
 * external terminal or controller process, and checks raw punches, employees, attendance rows,
 * photo files, labels or the ERP target. The test thread also runs the dashboard, so every wait
 * pumps its messages, and Dispose restores the shared statics the tests change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;
using Zaltezo._7;
using static Zaltezo.Tests.Members;

namespace Zaltezo.Tests
{
    /// <summary>
    /// Realtime punches into the main dashboard (MS ACCESS mode): terminals pushing to its realtime server on port
    /// 7005 (the stand-in stubs/devices/RealtimeTerminal) and FCARD controllers reaching its UDP/TCP server (the
    /// stand-in stubs/devices/Controller), the device test tab, and the ERP copy into a MariaDB server.
    /// </summary>
    public class RealtimeTests : IDisposable
    {
        /// <summary>
        /// Program's static fields (ERPID1, mode) are read and written by name, so the type is
        /// looked up from the dashboard's assembly.
        /// </summary>
        static readonly Type Program = typeof(Selmelio_DashBoard).Assembly.GetType("Zaltezo._7.Program");
        /// <summary>
        /// The attendance date that all the punches below fall on; Attendance matches DateOffice
        /// against it formatted as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        static readonly DateTime Day = new DateTime(2025, 6, 2);

        readonly TestDb db = new TestDb();
        /// <summary>
        /// Created with each test so any message box the dashboard shows is closed by its timer
        /// instead of blocking the handler that opened it.
        /// </summary>
        readonly MessageBoxes boxes = new MessageBoxes();
        readonly List<string> controllerOutput = new List<string>();
        /// <summary>
        /// Kept so Dispose can put Database.ServerPort back after BindControllerServer overwrites
        /// it.
        /// </summary>
        readonly int serverPort = Database.ServerPort;
        Selmelio_DashBoard dashboard;
        Process controller;

        public RealtimeTests()
        {
            // The schema patches Program.Main makes at the start.
            AccessDataBase.InsertData("ALter Table mst_machineType1 Add  DeviceKey Memo  ");
            AccessDataBase.InsertData(" Alter Table  Tran_Attendance Add OT1 int , OT2 int, OT3 int");
            // Reset to 0 so no ERP copy is made unless MariaDb.Settings runs, which asserts that
            // it has become 1.
            Program.GetField("ERPID1").SetValue(null, 0);
            Database.ServerIP = "127.0.0.1";
            db.Insert("Mst_Shift", new { ShiftCode = "GEN", StartTime = "9.00", EndTime = "18.00", Break1Begun = "13.00", Break1End = "14.00",
                Break2Begun = "0.00", Break2End = "0.00", MaxEarlyComming = "2.00", MaxLateGoing = "4.00", MaxEarlyComming2 = "0.00", MaxLateGoing2 = "0.00",
                DuplidatePunchMin = "0.05", MinPresentForWO = "0", AWAasAAA = 0, HLAasAAA = 0, OTFormula = 1, WorkHrCalc = 2, absentonsinglePunch = 0, lunchdeduct = 0, Earlyignore = "0" });
            db.Insert("Mst_EmpOfficeTime", new { OfficeTimePolicyName = "General", LateHour = "0.10", EarlyHour = "0.10", PresentDuration = "7.00",
                HalfDayWorkHour = "4.00", HalfDayAbsentHour = "4.00", HalfDay = 0, OverTime = 1, OTRate = 60.0, RequiredPunch = 2 });
            // Cards "1" and "2" become "00000001" and "00000002", the same eight-digit form the
            // terminal's punches are stored under, so those punches find these employees instead
            // of creating new ones.
            foreach (string card in new[] { "1", "2" })
                db.Insert("Mst_Employee", new { EmpName = "Emp" + card, EmpCode = card, pwd = card, CardNo = "0000000" + card, CompanyId = 1, DeptId = 1, DesigId = 1, BranchId = 1,
                    OTimePoliceId = 1, ShiftId = 1, ShiftType = "Fixed", ShiftCode = "GEN", IsAutoShift = "False", FirstOffDay = "Sunday", SecondOffDay = "",
                    SecondOffDayType = "", SecondWeekOffDays = "", HalfDayShiftCode = "None", ShiftRemaindays = 0, CDays = 7,
                    ShiftStartDate = new DateTime(2025, 1, 1), DateofJoin = new DateTime(2025, 1, 1), active = 1, GPSActive = "0" });
            db.Insert("Mst_Department", new { DeptId = 1, Dept_Name = "Stores" });
            db.Insert("Mst_Designation", new { DesigId = 1, Desig_Name = "Clerk" });
            // A user of branch 1, whose counters the dashboard shows.
            db.Insert("Mst_User", new { User_Login_Id = "boss", User_Name = "Boss", User_Password = "pw", per = "1,2,3,", Branch_per = "1", Company_per = "0", dept_per = "0", AllowAccess = "0" });
        }

        public void Dispose()
        {
            // The controller process is killed before the dashboard closes, so it does not keep
            // talking to a server that is going away.
            if (controller != null && !controller.HasExited)
                controller.Kill();
            if (dashboard != null && !dashboard.IsDisposed)
                dashboard.Close();
            // Lets the close and the messages it posts run before the shared state below is reset
            // and the database is removed.
            Application.DoEvents();
            // The connect button hands its controller list to this shared combo.
            WebSocketLoader.maincombo.DataSource = null;
            // Boxes and the database go last, so boxes shown while closing are still answered and
            // the dashboard no longer holds the database.
            Database.ServerPort = serverPort;
            boxes.Dispose();
            db.Dispose();
        }

        /// <summary>
        /// Reads a designer control from the dashboard's field of that name, cast to the expected
        /// control type.
        /// </summary>
        T Control<T>(string name)
        {
            return (T)Field(dashboard, name);
        }

        /// <summary>Opens the dashboard as Program.Main does and signs in.</summary>
        void OpenDashboard()
        {
            // The timer only ticks while the dashboard's constructor or Show runs a message loop,
            // such as one for a modal login. It is disposed as soon as Show returns, so the
            // sign-in has to happen inside that call.
            System.Windows.Forms.Timer signIn = new System.Windows.Forms.Timer { Interval = 50 };
            signIn.Tick += delegate
            {
                oldLogin login = Application.OpenForms.OfType<oldLogin>().FirstOrDefault(f => f.Visible);
                // The login may not be shown yet, so the tick returns and tries again 50 ms later.
                if (login == null) return;
                ((TextBox)Field(login, "txtUserName")).Text = "boss";
                ((TextBox)Field(login, "txtPassword")).Text = "pw";
                Click(login, "btnLogin_Click");
            };
            signIn.Start();
            try
            {
                dashboard = new Selmelio_DashBoard();
                dashboard.Show();
            }
            finally
            {
                signIn.Dispose();
            }
        }

        /// <summary>Pumps the dashboard's messages until done() or 20 s.</summary>
        static void WaitFor(Func<bool> done)
        {
            // Gives up after 20 s. Calling done() once more in the assert lets a condition that
            // became true during the last sleep pass, and otherwise fails the test.
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>Runs the stand-in terminal with these punches against port 7005 and returns what it printed.</summary>
        static string Terminal(params string[] punches)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RealtimeTerminal.exe");
            // Each punch is wrapped in quotes so it reaches the terminal as one argument. For
            // example, "textimage 7 1 1 time=… logid=31 photo=…" stays whole even though it holds
            // spaces.
            Process terminal = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" -p 7005 -w 10 " + string.Join(" ", punches.Select(p => "\"" + p + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true });
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            // Output lines arrive on another thread, so the builder is locked here and when it is
            // read.
            terminal.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
            terminal.BeginOutputReadLine();
            // Waits while pumping messages, so the dashboard can keep answering the terminal;
            // blocking here would stop the dashboard from running.
            WaitFor(() => terminal.HasExited);
            // The parameterless WaitForExit also waits until the redirected output has been fully
            // delivered, so no late lines are missed.
            terminal.WaitForExit();
            lock (output) return output.ToString();
        }

        /// <summary>The text without white space (a reply's JSON is indented as the platform writes it).</summary>
        static string Compact(string text)
        {
            // For example, "reply RESPONSE: { "log_id": "31", … }" becomes
            // "replyRESPONSE:{"log_id":"31",…}", the form the assertions compare against.
            return new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        /// <summary>Starts the stand-in controller with these options (its output is kept).</summary>
        void StartController(string options)
        {
            controller = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Controller.exe") + "\" --sn FC0001 " + options)
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true }
            };
            // Output lines are added on another thread, so the list is locked here and in
            // ControllerPrinted.
            controller.OutputDataReceived += (s, e) => { if (e.Data != null) lock (controllerOutput) controllerOutput.Add(e.Data); };
            controller.Start();
            controller.BeginOutputReadLine();
        }

        /// <summary>
        /// True when any line printed so far contains the text anywhere within it.
        /// </summary>
        bool ControllerPrinted(string text)
        {
            lock (controllerOutput)
                return controllerOutput.Any(l => l.Contains(text));
        }

        /// <summary>The dashboard's controller server on 127.0.0.1 and a free port, bound by its bind button.</summary>
        int BindControllerServer()
        {
            // Waits for the dashboard's mIniForm flag before touching the bind controls, and then
            // binds to a fresh port.
            WaitFor(() => (bool)Field(dashboard, "mIniForm"));
            int port = FreePort();
            Control<ComboBox>("cmbLocalIP").SelectedItem = "127.0.0.1";
            Control<TextBox>("txtUDPLocalPort").Text = port.ToString();
            // The port also goes into Database.ServerPort, and Dispose restores the saved value.
            Database.ServerPort = port;
            Click(dashboard, "butUDPBind_Click");
            // Which bind flag to wait for depends on Program.mode: "UDP" waits for mUDPIsBind, and
            // any other mode waits for mTCPServerBind.
            WaitFor(() => (bool)Field(dashboard, Program.GetField("mode").GetValue(null).ToString() == "UDP" ? "mUDPIsBind" : "mTCPServerBind"));
            return port;
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port. The port number is read from the bound
            // endpoint and the listener is released so the caller can use that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>A JPEG in the test's folder.</summary>
        string Photo(string name, Color color)
        {
            // A solid 32×32 picture in the test's folder; each test uses distinct colours, so byte
            // comparisons tell the photos apart.
            string file = Path.Combine(db.Folder, name + ".jpg");
            using (Bitmap bmp = new Bitmap(32, 32))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(color);
                bmp.Save(file, ImageFormat.Jpeg);
            }
            return file;
        }

        /// <summary>The photo the dashboard keeps for a raw punch, read and removed.</summary>
        static byte[] TakePhoto(object rawPunchId)
        {
            // The dashboard names the photo after the raw punch id. The method returns null when
            // there is no such file, and deletes the file once read so it does not carry over into
            // the next test.
            string file = Path.Combine(Application.StartupPath, "Photo", rawPunchId + ".jpg");
            if (!File.Exists(file)) return null;
            byte[] bytes = File.ReadAllBytes(file);
            File.Delete(file);
            return bytes;
        }

        /// <summary>The raw punches: card, time and machine number.</summary>
        string Raw()
        {
            // Rows are in insertion order by id and joined with "; ". With no rows the result is
            // the empty string, which the face-punch test waits to change.
            return string.Join("; ", db.Rows("select CardNo, PunchDateTime, MachineNo from Tran_MachineRawPunch order by Tran_MachineRawPunchId").Rows.Cast<DataRow>()
                .Select(r => r[0] + " " + ((DateTime)r[1]).ToString("yyyy-MM-dd HH:mm:ss") + " " + r[2]));
        }

        DataRow Attendance(string card)
        {
            // Exactly one attendance row is required for the card on Day; the assert fails
            // otherwise.
            DataTable day = db.Rows("select t.In1, t.Out2, t.in_imageData, t.Out_imageData from Tran_Attendance t, Mst_Employee e where t.EmpId = e.EmpId and e.CardNo = '" + card
                + "' and t.DateOffice = '" + Day.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            Assert.Equal(1, day.Rows.Count);
            return day.Rows[0];
        }

        void Machine(string sn, string mode)
        {
            // The serial number goes into MachineIp, and In_out holds the connection mode.
            // MachineNo 1 is the machine number that Raw shows last.
            db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "pro2k", MachineIp = sn, pwd = "127.0.0.1", In_out = mode });
        }

        [Fact]
        public void TextAndImage_UnknownCard_IsStoredWithItsPhoto_CreatesTheEmployee_MakesTheDay_AndIsAnswered()
        {
            Machine("RT0001", "LAN");
            OpenDashboard();
            string photo = Photo("punch", Color.Orange);
            // Card 7 is unknown, so the dashboard is expected to store it as "00000007" and create
            // an employee with that code on shift GEN.
            string printed = Terminal("textimage 7 1 1 time=20250602085500 logid=31 photo=" + photo);

            Assert.Contains("replyRESPONSE:{\"log_id\":\"31\",\"result\":\"OK\"}", Compact(printed));
            Assert.Equal("00000007 2025-06-02 08:55:00 1", Raw());
            Assert.Equal("00000007 GEN", string.Join(" ", db.Rows("select EmpCode, ShiftCode from Mst_Employee where CardNo = '00000007'").Rows[0].ItemArray));
            Assert.Equal(Day.AddHours(8).AddMinutes(55), Attendance("00000007")["In1"]);
            Assert.Equal(File.ReadAllBytes(photo), TakePhoto(db.Rows("select Tran_MachineRawPunchId from Tran_MachineRawPunch").Rows[0][0]));
            // The live panel shows the punch; the counters count the branch's employees (none present today).
            WaitFor(() => Control<Label>("lblenrollid").Text == "00000007");
            Assert.Equal("00000007", Control<Label>("lblemployeeName").Text);
            // Three employees: the two seeded by the constructor plus the one created for card 7.
            Assert.Equal("3", Control<Label>("lblCountTotalEmp1").Text);
        }

        [Fact]
        public void DoorOpen_UnknownCard_IsStored_CreatesTheEmployee_MakesTheDay_AndIsAnswered()
        {
            Machine("RT0001", "LAN");
            OpenDashboard();
            string printed = Terminal("dooropen 8 1 1 time=20250602090500 logid=32 photo=none");

            // A door-open punch is answered in the RTLOGV3 form with mode "nothing", not in the
            // RESPONSE form used for textimage.
            Assert.Contains("replyRTLOGV3:{\"log_id\":\"32\",\"result\":\"OK\",\"mode\":\"nothing\"}", Compact(printed));
            Assert.Equal("00000008 2025-06-02 09:05:00 1", Raw());
            Assert.Equal(1, db.Rows("select * from Mst_Employee where CardNo = '00000008' and ShiftCode = 'GEN'").Rows.Count);
            Assert.Equal(Day.AddHours(9).AddMinutes(5), Attendance("00000008")["In1"]);
        }

        [Fact]
        public void LogDataExtend_UnknownCard_IsStoredUnderThe8DigitCard_CreatesTheEmployee_AndMakesTheDay()
        {
            Machine("RT0001", "LAN");
            OpenDashboard();
            Terminal("glogext 123 1 1 time=20250602091000");

            // No reply is checked here, so the test waits for the attendance row instead of
            // relying on the terminal's output.
            WaitFor(() => db.Rows("select * from Tran_Attendance where In1 is not null").Rows.Count == 1);
            Assert.Equal("00000123 2025-06-02 09:10:00 1", Raw());
            Assert.Equal(1, db.Rows("select * from Mst_Employee where CardNo = '00000123' and EmpCode = '00000123'").Rows.Count);
            Assert.Equal(Day.AddHours(9).AddMinutes(10), Attendance("00000123")["In1"]);
        }

        [Fact]
        public void ResentPunch_IsStoredOnce()
        {
            Machine("RT0001", "LAN");
            OpenDashboard();
            // The same punch, with the same logid, is sent twice: both sends get a reply, but only
            // one raw row may be stored.
            string printed = Terminal("textimage 1 1 1 time=20250602085500 logid=1 photo=none", "textimage 1 1 1 time=20250602085500 logid=1 photo=none");

            Assert.Equal(2, printed.Split('\n').Count(l => l.StartsWith("reply RESPONSE")));
            Assert.Equal("00000001 2025-06-02 08:55:00 1", Raw());
        }

        /// <summary>A punch that could not be saved is not answered OK, so the terminal does not drop it.</summary>
        [Fact]
        public void PunchNotSaved_IsNotAnswered()
        {
            Machine("RT0001", "LAN");
            OpenDashboard();
            // With the raw punch table renamed, saving fails, and the terminal should print that
            // it got no reply.
            db.Execute("alter table Tran_MachineRawPunch rename to Tran_MachineRawPunch_Away");

            Assert.Contains("no reply", Terminal("textimage 1 1 1 time=20250602085500 logid=41 photo=none"));
            Assert.Contains("no reply", Terminal("dooropen 2 1 1 time=20250602085700 logid=42 photo=none"));
        }

        /// <summary>The first photo of a day is the in photo, a later one the out photo; a punch without a photo
        /// takes none, not the photo of the punch before it.</summary>
        [Fact]
        public void Photos_FirstOfTheDayIsIn_LaterIsOut_NoneTakesNone()
        {
            Machine("RT0001", "LAN");
            // Calls the duty-register generation for employee ids 1 and 2 over Day alone, before
            // the dashboard opens.
            RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(1, Day, Day, Database._WF_APPLICATION);
            RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(2, Day, Day, Database._WF_APPLICATION);
            OpenDashboard();
            string morning = Photo("morning", Color.Red), evening = Photo("evening", Color.Blue);
            // Employee 2's punch comes between employee 1's two photo punches and carries no
            // photo, which checks that a photo does not carry over.
            Terminal("textimage 1 1 1 time=20250602085500 photo=" + morning, "textimage 2 1 1 time=20250602085700 photo=none",
                "textimage 1 1 1 time=20250602180500 photo=" + evening);

            DataRow first = Attendance("00000001"), second = Attendance("00000002");
            Assert.Equal(File.ReadAllBytes(morning), first["in_imageData"]);
            Assert.Equal(File.ReadAllBytes(evening), first["Out_imageData"]);
            // A missing image reads as DBNull, which the as-cast turns into an empty array.
            Assert.Empty(second["in_imageData"] as byte[] ?? new byte[0]);
            // Removes the photo files kept for these punches so they do not remain after the test.
            foreach (DataRow r in db.Rows("select Tran_MachineRawPunchId from Tran_MachineRawPunch").Rows)
                TakePhoto(r[0]);
        }

        [Fact]
        public void ErpCopy_GoesToTheMySqlTarget_InThenOut()
        {
            Machine("RT0001", "LAN");
            using (MariaDb erp = new MariaDb())
            {
                erp.Settings(db);
                OpenDashboard();
                Terminal("textimage 1 1 1 time=20250602085510 photo=none", "textimage 1 1 1 time=20250602180520 photo=none");

                Assert.Equal(new[] { "1 2025-06-02 08:55:10 I RT0001", "1 2025-06-02 18:05:20 O RT0001" }, erp.Rows());
            }
        }

        /// <summary>A controller pushing to the dashboard's UDP server: its keepalive updates the device key and is
        /// answered, its card record is stored, processed, copied to the ERP target, and its photo downloaded.</summary>
        [Fact]
        public void Controller_Udp_KeepaliveAnswered_CardStoredProcessedCopied_RecordPhotoDownloaded()
        {
            Machine("FC0001", "UDP");
            using (MariaDb erp = new MariaDb())
            {
                erp.Settings(db);
                OpenDashboard();
                int port = BindControllerServer();
                // The controller's clock on a working day within the shift: the day's In then does not hang on today's date.
                StartController("--udp 127.0.0.1:" + port + " --udp-local " + FreePort() + " --clock \"2025-06-02 09:15:00\"");
                WaitFor(() => ControllerPrinted("ConnectTestResponse"));
                // Its keepalive makes the dashboard store the connection as a DeviceKey that
                // starts with "UDPClient:" followed by the controller's address.
                Assert.StartsWith("UDPClient:127.0.0.1:", db.Rows("select DeviceKey from Mst_MachineType1").Rows[0][0].ToString());

                string photo = Photo("record", Color.Green);
                // Asks the controller to push a card record for card 9 with this photo.
                controller.StandardInput.WriteLine("card 9 " + photo);
                // Waits both for the attendance row and for the controller to print ReadFile,
                // which is when the photo is read from it.
                WaitFor(() => db.Rows("select * from Tran_Attendance where In1 is not null").Rows.Count == 1 && ControllerPrinted("ReadFile"));
                DataRow raw = db.Rows("select Tran_MachineRawPunchId, CardNo, MachineNo, DeviceIp_SRNo, id, senddata from Tran_MachineRawPunch").Rows[0];
                // Skip(1) drops the generated id; the rest is card, machine number, serial, the id
                // column and senddata.
                Assert.Equal("00000009 1 FC0001 1 card", string.Join(" ", raw.ItemArray.Skip(1)));
                Assert.Equal(1, db.Rows("select * from Mst_Employee where CardNo = '00000009'").Rows.Count);
                // Logtime holds a space, so each ERP row splits into five parts; indexes 0, 3 and
                // 4 are emp, dir and devsn.
                Assert.Equal(new[] { "9 I FC0001" }, erp.Rows().Select(r => r.Split(' ')[0] + " " + r.Split(' ')[3] + " " + r.Split(' ')[4]));
                WaitFor(() => File.Exists(Path.Combine(Application.StartupPath, "Photo", raw[0] + ".jpg")));
                Assert.Equal(File.ReadAllBytes(photo), TakePhoto(raw[0]));
            }
        }

        /// <summary>The device test tab on a controller connected to the dashboard's TCP server: connect (read SN)
        /// picks its connection and starts watching it; Watch / Record Push turns its record push on.</summary>
        [Fact]
        public void DeviceTestTab_Tcp_ConnectWatchesTheController_RecordPushTurnsOn()
        {
            Machine("FC0001", "LAN");
            OpenDashboard();
            // Opens the device test tab before the server is bound.
            Click(dashboard, "testToolStripMenuItem_Click");
            int port = BindControllerServer();
            StartController("--tcp 127.0.0.1:" + port);
            // Waits until the connection appears in the TCP client list the tab offers.
            WaitFor(() => ControllerPrinted("ConnectTestResponse") && Control<ComboBox>("cmbTCPClientList").Items.Count == 1);
            Assert.StartsWith("TCPServerClient:127.0.0.1:", db.Rows("select DeviceKey from Mst_MachineType1").Rows[0][0].ToString());

            // Picks the second entry of the machine combo before reading the serial number.
            Control<ComboBox>("cbomanhineNo").SelectedIndex = 1;
            Click(dashboard, "butReadSN_Click_1");
            // The read is checked right after the click, so its status label is set before the
            // handler returns.
            Assert.Equal("Device Connect Successfully", Control<Label>("lblmsg").Text);
            WaitFor(() => ControllerPrinted("BeginWatch"));
            // The Watch / Record Push button; the controller then prints WriteOfflineRecordPush.
            Click(dashboard, "button3_Click_2");
            WaitFor(() => ControllerPrinted("WriteOfflineRecordPush"));

            // A face record for user 5 should be stored as card "00000005" from FC0001 with
            // senddata "Face".
            controller.StandardInput.WriteLine("face 5");
            WaitFor(() => Raw() != "");
            Assert.Equal(1, db.Rows("select * from Tran_MachineRawPunch where CardNo = '00000005' and DeviceIp_SRNo = 'FC0001' and senddata = 'Face'").Rows.Count);
        }

        /// <summary>The device test tab's fingerprint-controller detail goes out through the UDP server bound on the tab.</summary>
        [Fact]
        public void DeviceTestTab_Udp_FingerprintDetailReachesTheController()
        {
            Machine("FC0001", "UDP");
            OpenDashboard();
            BindControllerServer();
            int controllerPort = FreePort();
            // The controller pushes to no server, so the tab's command is the first to reach it.
            StartController("--udp 127.0.0.1:" + FreePort() + " --udp-local " + controllerPort);
            // The controller prints "channel" when it is ready to take commands.
            WaitFor(() => ControllerPrinted("channel"));

            // Builds the command detail for FC0001 at the controller's own port and queues a
            // serial-number read; the controller prints ReadSN when it arrives.
            dashboard.AddCommand(new DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.ReadSN(dashboard.GetCommandDetail12("FC0001", "FFFFFFFF", "127.0.0.1", controllerPort)));
            WaitFor(() => ControllerPrinted("ReadSN"));
        }

        /// <summary>A private MariaDB server (the Debian package's mariadbd) on 127.0.0.1 and a free port, with a
        /// database erp and its table punches; removed with its files when disposed.</summary>
        sealed class MariaDb : IDisposable
        {
            /// <summary>
            /// A Guid makes each server's data folder unique under the temp path.
            /// </summary>
            readonly string folder = Path.Combine(Path.GetTempPath(), "zaltezo-mariadb-" + Guid.NewGuid().ToString("N"));
            readonly Process server;
            /// <summary>
            /// Picked when the object is created, before the server starts, so the same port goes
            /// into the server's options and into every connection string.
            /// </summary>
            public readonly int Port = FreePort();

            public MariaDb()
            {
                Directory.CreateDirectory(folder);
                Process install = Process.Start(new ProcessStartInfo("mariadb-install-db", "--no-defaults --datadir=" + folder + "/data --auth-root-authentication-method=normal --skip-test-db")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                // Reads the installer's output to the end so it cannot block on a full pipe before
                // it exits.
                install.StandardOutput.ReadToEnd();
                install.WaitForExit();
                Assert.Equal(0, install.ExitCode);
                // MySql.Data reads every collation's id at connect; MariaDB 10.10+ reports some as NULL unless told not to.
                server = Process.Start(new ProcessStartInfo("mariadbd", "--no-defaults --datadir=" + folder + "/data --socket=" + folder + "/socket --pid-file=" + folder + "/pid"
                    + " --bind-address=127.0.0.1 --port=" + Port + " --skip-grant-tables --old-mode=NO_NULL_COLLATION_IDS --user=" + Environment.UserName)
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
                // Starts draining the server's output and error streams, which have no handler, so
                // a full pipe cannot stall the server.
                server.BeginOutputReadLine();
                server.BeginErrorReadLine();
                // The server takes time to accept connections, so the first statement is retried
                // every 200 ms for up to 30 s. After that the exception filter lets the
                // MySqlException through and the test fails.
                DateTime until = DateTime.Now.AddSeconds(30);
                while (true)
                {
                    try
                    {
                        // Connects with no database because erp does not exist yet.
                        Execute("create database erp", false);
                        break;
                    }
                    catch (MySqlException) when (DateTime.Now < until)
                    {
                        Thread.Sleep(200);
                    }
                }
                // Every column is text, so Rows returns the values exactly as the dashboard wrote
                // them.
                Execute("create table punches (emp varchar(20), logtime varchar(20), dir varchar(2), devsn varchar(30))", true);
            }

            void Execute(string sql, bool inErp)
            {
                // The server runs with --skip-grant-tables, so the user name "test" is accepted
                // without a password.
                using (MySqlConnection con = new MySqlConnection("Server=127.0.0.1;Port=" + Port + ";Uid=test;" + (inErp ? "Database=erp;" : "")))
                {
                    con.Open();
                    new MySqlCommand(sql, con).ExecuteNonQuery();
                }
            }

            /// <summary>The ERP settings row pointing at this server (read as Program.Main reads it).</summary>
            public void Settings(TestDb db)
            {
                // Points the ERP copy at this server's erp.punches table, mapping the emp,
                // logtime, dir and devsn columns; the other optional columns are switched off.
                db.Insert("Erp_tableName", new
                {
                    CBODatabasetype = "MYSQL", txtserverName = "127.0.0.1", txtportno = Port.ToString(), txtdatabasename = "erp", txtusername = "zaltezo", txtpwd = "pw",
                    TxtTableName = "punches", txtempcode = "emp", chktxtempcode = "True", CboEmpcodetype = "Int", txtdigit = "",
                    txtLogDateTime = "logtime", chktxtLogDateTime = "True", txtLogDateTimeformat = "yyyy-MM-dd HH:mm:ss",
                    txtDirection = "dir", chktxtDirection = "True", txtin = "I", txtout = "O",
                    txtDeviceSerialNumber = "devsn", chktxtDeviceSerialNumber = "True",
                    chktxtLogDate = "False", chktxtLogTime = "False", chktxtLogDateTime2 = "False", chktxtLogDate2 = "False", chktxtLogTime2 = "False",
                    chktxtDownloadDateTime = "False", chktxtDeviceipAddress = "False", chktxtdeviceid = "False"
                });
                // Reads the new row into the program's settings, after which ERPID1 must be 1.
                ERPtable.setparameters();
                Assert.Equal(1, Program.GetField("ERPID1").GetValue(null));
            }

            public string[] Rows()
            {
                List<string> rows = new List<string>();
                using (MySqlConnection con = new MySqlConnection("Server=127.0.0.1;Port=" + Port + ";Uid=test;Database=erp;"))
                {
                    con.Open();
                    // Logtime is stored as yyyy-MM-dd HH:mm:ss text, so sorting it as a string
                    // also sorts it by time.
                    using (MySqlDataReader r = new MySqlCommand("select emp, logtime, dir, devsn from punches order by logtime", con).ExecuteReader())
                        while (r.Read())
                            rows.Add(r[0] + " " + r[1] + " " + r[2] + " " + r[3]);
                }
                return rows.ToArray();
            }

            public void Dispose()
            {
                // The server is killed and waited for so it has released its files before the
                // folder is deleted; an IOException during the delete is ignored.
                if (!server.HasExited)
                {
                    server.Kill();
                    server.WaitForExit();
                }
                try { Directory.Delete(folder, true); } catch (IOException) { }
            }
        }
    }
}
