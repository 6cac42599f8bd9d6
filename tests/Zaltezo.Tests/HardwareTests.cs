/*
 * Drives the Hardware Setup form, HardwareManagement1, by setting its private controls and
 * invoking its private _Click handlers through reflection, against a Terminal.exe process run
 * under mono on a free loopback port. Each test starts the terminal, adds it as device 1, opens
 * the form and connects, then clicks a command. It checks the result in the database through
 * TestDb, and on the terminal itself through a separate connection in its line protocol (Device,
 * DeviceUsers) or through its console (TerminalConsole). Message boxes are caught by MessageBoxes
 * and file dialogs are answered by FileDialogs. Program's devicemodel and mode and some Database
 * fields are static, so the tests that change them set them again or restore them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RaltaTor;
using Xunit;
using Zaltezo._7;

namespace Zaltezo.Tests
{
    /// <summary>
    /// Hardware Setup (RaltaTor.HardwareManagement1, MS ACCESS mode) driven through its own handlers against
    /// the terminal stand-in (stubs/devices/Terminal) started here, as device 1 at 127.0.0.1 ("RB-Series",
    /// the SB family, unless a test says otherwise).
    /// </summary>
    public class HardwareTests : IDisposable
    {
        readonly TestDb db = new TestDb();
        /// <summary>
        /// Catches the message boxes the form shows: Last holds the text of the latest one, and
        /// Answer is the reply given to a question box.
        /// </summary>
        readonly MessageBoxes boxes = new MessageBoxes();
        Process terminal;
        readonly List<string> output = new List<string>();
        /// <summary>
        /// The TCP port the current terminal listens on; StartTerminal chooses it and Device
        /// connects to it.
        /// </summary>
        int port;
        /// <summary>
        /// Set by OpenAndConnect or by a test directly; Dispose closes it.
        /// </summary>
        HardwareManagement1 form;

        public HardwareTests()
        {
            // devicemodel is static, and setting 1 here undoes a test that set 2 for the B-500 and
            // TSG families.
            typeof(Database).Assembly.GetType("Zaltezo._7.Program").GetField("devicemodel").SetValue(null, 1);
            // Employee 900 exists before any download, so a download only adds the terminal's
            // users beside it, and the ordered name lists end with 00000900.
            db.Insert("Mst_Employee", new { EmpName = "First", EmpCode = "900", pwd = "900", CardNo = "00000900", CompanyId = 1, DeptId = 1, DesigId = 1,
                BranchId = 1, OTimePoliceId = 1, ShiftId = 1, ShiftType = "Fixed", ShiftCode = "GEN", IsAutoShift = "False", Auto_Shifts = "",
                FirstOffDay = "Sunday", SecondOffDay = "", SecondOffDayType = "", SecondWeekOffDays = "", HalfDayShiftId = 0, HalfDayShiftCode = "None",
                ShiftRemaindays = 0, CDays = 7, By_User = 1, DateofJoin = new DateTime(2025, 1, 1), active = 1 });
        }

        public void Dispose()
        {
            // The form goes first, then the sbxpc library drops its connections, and only then is
            // the terminal process killed.
            if (form != null) form.Dispose();
            sbxpc.SBXPCDLL.DisconnectAll();
            if (terminal != null && !terminal.HasExited) terminal.Kill();
            boxes.Dispose();
            db.Dispose();
        }

        /// <summary>Starts the terminal (with its three demo users unless told otherwise) and adds it as device 1.</summary>
        void StartTerminal(string machineType = "RB-Series", string options = "--demo")
        {
            // Port 0 lets the system pick a free port; the listener is stopped again at once so
            // that Terminal.exe can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Terminal.exe");
            terminal = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" --port " + port + " --sn TERM1 " + options)
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true }
            };
            terminal.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            terminal.Start();
            terminal.BeginOutputReadLine();
            // Waits until a TCP connection succeeds, so the form never connects before the
            // terminal is listening.
            WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
            db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = machineType, MachineIp = "TERM1", Port = port.ToString(), pwd = "127.0.0.1",
                In_out = "LAN", TimeZone1 = "Gate", BranchId = 0 });
        }

        /// <summary>Opens the form, passes its password panel and connects to device 1.</summary>
        void OpenAndConnect()
        {
            // No main window is passed here; only the FCard test gives one.
            form = new HardwareManagement1(null);
            form.Show();
            // Lets the form finish showing before its controls are used.
            Application.DoEvents();
            Control<TextBox>("textBox2").Text = "admin";
            Click("btnVerify");
            // cbomno lists machine numbers as strings, so "1" selects device 1.
            Control<ComboBox>("cbomno").SelectedItem = "1";
            Click("button2");
        }

        T Control<T>(string name)
        {
            // Reads a private instance field of the form by name; for a misspelled name GetField
            // returns null and the call throws.
            return (T)typeof(HardwareManagement1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Click(string control)
        {
            string handler = control + "_Click";
            // The handler is private and is called with a null sender; DoEvents then runs whatever
            // it queued on the message loop before the test checks the results.
            typeof(HardwareManagement1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        string Message { get { return Control<Label>("lblMessage").Text; } }

        /// <summary>Asks the terminal directly, in its own line protocol, and returns the reply's fields (with no
        /// request, those of its hello).</summary>
        Dictionary<string, string> Device(string request = null)
        {
            // Each call opens its own connection beside the form's, so the test sees the
            // terminal's own state rather than what the form reports.
            using (TcpClient tcp = new TcpClient("127.0.0.1", port))
            {
                StreamReader reader = new StreamReader(tcp.GetStream());
                StreamWriter writer = new StreamWriter(tcp.GetStream()) { NewLine = "\n", AutoFlush = true };
                // The terminal answers every connection with a hello line first; when there is no
                // request, that line is the one parsed.
                writer.WriteLine("hello sdk=test");
                string line = reader.ReadLine();
                if (request != null)
                {
                    writer.WriteLine(request);
                    line = reader.ReadLine();
                }
                // bye ends the session before the connection is disposed.
                writer.WriteLine("bye");
                // The first word of the reply is dropped, and every other word is split at its
                // first '=' only and then unescaped: "x id=2 name=A%20B" gives id "2" and name "A
                // B". A key that appears twice would make ToDictionary throw.
                return line.Split(' ').Skip(1).Select(f => f.Split(new[] { '=' }, 2)).ToDictionary(f => f[0], f => Uri.UnescapeDataString(f[1]));
            }
        }

        int Printed(string text)
        {
            lock (output) return output.Count(l => l.Contains(text));
        }

        /// <summary>The terminal's users: id to "privilege:enabled:kinds".</summary>
        Dictionary<int, string> DeviceUsers()
        {
            // items is a ';'-separated list of id:priv:enabled:kinds: the entry "2:0:1:fp0+pwd"
            // becomes key 2 with the value "0:1:fp0+pwd", and an empty list gives an empty
            // dictionary.
            return Device("users")["items"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(i => i.Split(':'))
                .ToDictionary(f => int.Parse(f[0]), f => f[1] + ":" + f[2] + ":" + f[3]);
        }

        static void WaitFor(Func<bool> done)
        {
            // Up to 200 polls of 50 ms, about 10 seconds; DoEvents keeps the form's UI-thread work
            // running while the test waits on it.
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        /// <summary>Loads the grid (Load) and ticks the rows whose column holds one of the values.</summary>
        DataGridView LoadAndTick(string column, params object[] values)
        {
            Click("Cmdload");
            DataGridView grid = Control<DataGridView>("dataGridView1");
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow && values.Any(v => row.Cells[column].Value.ToString() == v.ToString()))
                    row.Cells[1].Value = true;
            return grid;
        }

        /// <summary>Sends a line to the terminal's console and waits for the output line that starts with the reply.</summary>
        string TerminalConsole(string line, string reply)
        {
            int from;
            // Output printed before the command is skipped, so an older line with the same start,
            // such as "5 logs" before the log is cleared, cannot match.
            lock (output) from = output.Count;
            terminal.StandardInput.WriteLine(line);
            string found = null;
            WaitFor(() => { lock (output) found = output.Skip(from).FirstOrDefault(l => l.StartsWith(reply)); return found != null; });
            return found;
        }

        /// <summary>The password gate takes the Hardware Setup password kept in Mst_CorpPolicy ("admin" until it is
        /// changed there): once it is changed, the new one opens the panels and "admin" no longer does.</summary>
        [Fact]
        public void PasswordGate_OpensThePanelsOnlyForTheStoredPassword()
        {
            StartTerminal();
            // policyname in Mst_CorpPolicy holds the gate password; changing it here makes "admin"
            // wrong.
            db.Execute("update Mst_CorpPolicy set policyname = 'gate42'");
            form = new HardwareManagement1(null);
            form.Show();
            Control<TextBox>("textBox2").Text = "admin";
            Click("btnVerify");
            Assert.Equal("Invalid Password", boxes.Last);
            Assert.False(Control<Panel>("panel6").Enabled);

            Control<TextBox>("textBox2").Text = "gate42";
            Click("btnVerify");
            Assert.True(Control<Panel>("panel6").Enabled);
            Assert.True(Control<Button>("button2").Enabled);
            Assert.False(Control<Panel>("panel8").Visible);
        }

        [Fact]
        public void Connect_TakesTheDeviceRowAndOpensTheTerminal()
        {
            StartTerminal();
            OpenAndConnect();

            Assert.Equal("RB-Series", Control<TextBox>("txtmachinetype").Text);
            Assert.Equal("127.0.0.1", Control<TextBox>("txtipaddress").Text);
            Assert.Equal("Gate", Control<Label>("lblDeviceName").Text);
            Assert.Equal("Machine Connect Successfully", Message);
            Assert.Contains("Device No:1 Connected", Control<ListBox>("listBox1").Items.Cast<string>());
            // Lines starting with "< hello" are the hellos the terminal received; exactly one with
            // sdk=sbxpc means the RB-Series row took the sbxpc path and connected once.
            Assert.Equal(1, Printed("< hello sdk=sbxpc"));
        }

        [Fact]
        public void Download_FillsTblEnrollAndCreatesEmployees()
        {
            StartTerminal();
            OpenAndConnect();

            Click("cmdGetAllEnrollData");

            Assert.Equal("GetAllUserID OK", Message);
            DataTable enroll = db.Rows("select EnrollNumber, FingerNumber, Privilige, pwd from tblEnroll order by EnrollNumber, FingerNumber");
            // The fields are EnrollNumber:FingerNumber:Privilige:pwd. User 1 is an admin with
            // finger 0 and card 11; user 2 has fingers 0 and 1, card 11 and password 15 with
            // digits 1234; user 3 has card 11 and face 17. Template and face rows keep 0 in pwd.
            Assert.Equal(new[] { "1:0:1:0", "1:11:1:10000001", "2:0:0:0", "2:1:0:0", "2:11:0:10000002", "2:15:0:1234", "3:11:0:10000003", "3:17:0:0" },
                enroll.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2] + ":" + r[3]).ToArray());
            // Employees are created for users 1 to 3, with 8-digit card numbers made from their
            // enroll numbers and the names the terminal holds; 00000900 was there already.
            Assert.Equal(new[] { "00000001:Asha Rao", "00000002:Ben Okafor", "00000003:Chen Li", "00000900:First" },
                db.Rows("select CardNo, EmpName from Mst_Employee order by CardNo").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray());
        }

        [Fact]
        public void Upload_PutsTheDownloadedUsersBackOnTheTerminal()
        {
            StartTerminal();
            OpenAndConnect();
            Click("cmdGetAllEnrollData");
            // The user list and user 2's second fingerprint are captured before clearusers empties
            // the terminal, so the upload must rebuild both from tblEnroll alone.
            Dictionary<int, string> before = DeviceUsers();
            string template = Device("getdata id=2 kind=fp1")["data"];
            Device("clearusers");

            LoadAndTick("EnrollNumber", 1, 2, 3);
            // Any question box the upload shows is answered No.
            boxes.Answer = DialogResult.No;
            Click("cmdSetAllEnrollData");

            Assert.Equal(before, DeviceUsers());
            Assert.Equal(template, Device("getdata id=2 kind=fp1")["data"]);
            Assert.Equal("1234", Device("getuser id=2")["pwd"]);
            Assert.Equal("10000003", Device("getuser id=3")["card"]);

            // A template row may hold no pwd.
            db.Execute("update tblEnroll set pwd = NULL where FingerNumber < 10");
            // Cleared again, so the second upload must write the template from rows whose pwd is
            // now NULL.
            Device("clearusers");
            Click("cmdSetAllEnrollData");
            Assert.Equal(template, Device("getdata id=2 kind=fp1")["data"]);
        }

        [Fact]
        public void UploadNames_WritesTheEmployeeNamesToTheTerminal()
        {
            StartTerminal();
            // The employee for card 00000002 carries a name different from the one user 2 has on
            // the terminal.
            db.Insert("Mst_Employee", new { EmpName = "Dana Cruz", EmpCode = "2", CardNo = "00000002", BranchId = 1 });
            OpenAndConnect();

            // With checkBox2 ticked, CmdEnrollFromReader writes names; only user 2 is ticked, so
            // user 1 keeps the name it has on the terminal.
            Control<CheckBox>("checkBox2").Checked = true;
            LoadAndTick("EnrollNumber", 2);
            Click("CmdEnrollFromReader");

            Assert.Equal("Dana Cruz", Device("getuser id=2")["name"]);
            Assert.Equal("Asha Rao", Device("getuser id=1")["name"]);
        }

        [Fact]
        public void UploadCards_WritesTheEmployeeCardsToTheTerminal()
        {
            StartTerminal();
            // cardno1 holds the card number to write, 5550001, while CardNo 00000007 identifies
            // the employee.
            db.Insert("Mst_Employee", new { EmpName = "Eve", EmpCode = "7", CardNo = "00000007", cardno1 = "5550001", BranchId = 1 });
            OpenAndConnect();

            Control<CheckBox>("checkBox1").Checked = true;
            // With checkBox1 ticked, the row is matched by the padded card 00000007 in the
            // EnrollNumber column, and the card lands on user 7.
            LoadAndTick("EnrollNumber", "00000007");
            Click("button8");

            Assert.Equal("5550001", Device("getuser id=7")["card"]);
        }

        [Fact]
        public void SetAndRemoveAdmin_ChangeThePrivilegeOnTheTerminal()
        {
            StartTerminal();
            OpenAndConnect();
            Click("cmdGetAllEnrollData");

            LoadAndTick("EnrollNumber", 2);
            Click("BtnSetAdmin");
            // priv 1 marks an admin on the terminal; Btn_RemoveAdmin then sets user 1, the demo
            // admin, back to 0.
            Assert.Equal("1", Device("getuser id=2")["priv"]);

            LoadAndTick("EnrollNumber", 1);
            Click("Btn_RemoveAdmin");
            Assert.Equal("Admin Successfully Remove", Message);
            Assert.Equal("0", Device("getuser id=1")["priv"]);
        }

        /// <summary>Set Admin on the FK family ("RP-Series") grants the privilege to a row that holds no template (a
        /// card-only enrolment); a user the terminal refuses leaves the refusal shown.</summary>
        [Fact]
        public void SetAdmin_OnFk_GrantsARowWithNoTemplateAndShowsARefusal()
        {
            StartTerminal("RP-Series");
            OpenAndConnect();
            Click("cmdGetAllEnrollData");
            // Clearing user 3's template in every row makes it a card-only user in tblEnroll.
            db.Execute("update tblEnroll set FPData1 = NULL where EnrollNumber = 3");

            LoadAndTick("EnrollNumber", 3);
            Click("BtnSetAdmin");
            Assert.Equal("Upload Admin Done", Message);
            Assert.Equal("1", Device("getuser id=3")["priv"]);

            // User 9 exists only in tblEnroll and never on the terminal, so the terminal refuses
            // it and its refusal ends the message.
            db.Insert("tblEnroll", new { EMachineNumber = 1, EnrollNumber = 9, FingerNumber = 11, Privilige = 0, pwd = 9 });
            LoadAndTick("EnrollNumber", 9);
            Click("BtnSetAdmin");
            Assert.EndsWith("Nonexistence data", Message);
        }

        [Fact]
        public void DisableAndEnable_SwitchTheUserOnTheTerminal()
        {
            db.Execute("alter table Mst_Employee add Block_Status TEXT"); // as Program.Main's start-up patch adds it
            StartTerminal();
            OpenAndConnect();
            Click("cmdGetAllEnrollData");

            LoadAndTick("EnrollNumber", 2);
            Click("cmdDisableUser");
            // Only the ticked user 2 is disabled; user 1 stays enabled, and the employee row
            // records the block as "1" in Block_Status.
            Assert.Equal("0", Device("getuser id=2")["enabled"]);
            Assert.Equal("1", Device("getuser id=1")["enabled"]);
            Assert.Equal("1", db.Rows("select Block_Status from Mst_Employee where CardNo = '00000002'").Rows[0][0].ToString());

            LoadAndTick("EnrollNumber", 2);
            Click("cmdEnableUser");
            Assert.Equal("1", Device("getuser id=2")["enabled"]);
            Assert.Equal("0", db.Rows("select Block_Status from Mst_Employee where CardNo = '00000002'").Rows[0][0].ToString());
        }

        [Fact]
        public void DeleteUsers_RemovesTheTickedUsersFromTheTerminal()
        {
            StartTerminal();
            OpenAndConnect();
            Click("cmdGetAllEnrollData");

            LoadAndTick("EnrollNumber", 3);
            Click("cmdDeleteEnrollData");

            // Users 1 and 2 remain after user 3 is deleted; the keys are ordered so the check does
            // not depend on the dictionary's order.
            Assert.Equal(new[] { 1, 2 }, DeviceUsers().Keys.OrderBy(k => k).ToArray());
            Assert.Equal("Delete Enroll Data Complete", Message);
        }

        [Fact]
        public void ClearAllUsers_EmptiesTheTerminal()
        {
            StartTerminal();
            OpenAndConnect();

            Click("button5");

            Assert.Empty(DeviceUsers());
            Assert.Contains("Device No-1-All User Clear", Control<ListBox>("listBox1").Items.Cast<string>());
        }

        [Fact]
        public void ClearLogs_EmptiesTheTerminalsLog()
        {
            StartTerminal();
            OpenAndConnect();
            // The demo terminal holds 5 logs; the console reply confirms the starting count.
            Assert.Equal("5 logs", TerminalConsole("logs", "5 logs"));

            Click("cmdEmptyEnrollData");

            Assert.Equal("Success!", Message);
            Assert.Equal("0 logs", TerminalConsole("logs", "0 logs"));
            // The three users remain, since only the log was cleared.
            Assert.Equal(3, DeviceUsers().Count);
        }

        [Fact]
        public void SetTime_SetsTheTerminalClockToNow()
        {
            StartTerminal();
            // The clock is set to 2001 first, so a clock near now afterwards can only come from
            // button6.
            Device("settime time=2001-01-01%2000:00:00");
            OpenAndConnect();

            Click("button6");

            Assert.Equal("Success!", Message);
            // The hello reply carries the clock; 30 seconds allows for the time between the click
            // and this read.
            DateTime clock = DateTime.ParseExact(Device()["time"], "yyyy-MM-dd HH:mm:ss", null);
            Assert.True(Math.Abs((clock - DateTime.Now).TotalSeconds) < 30);
        }

        [Fact]
        public void RemoteEnroll_StartsOnTheTerminalAndEnrollsWhatItReads()
        {
            StartTerminal();
            OpenAndConnect();
            Control<TextBox>("txtEnrollNumber").Text = "8";
            Control<TextBox>("txtName").Text = "Finn";

            // button7 starts a remote enroll for enroll number 8 with the name in txtName.
            Click("button7");
            Assert.Equal("Remote Enroll Started.", Message);
            // present on the console hands the terminal a card as if it had been read, here
            // 7770001, which the waiting enroll stores for user 8.
            TerminalConsole("present 7770001", "Enrolled card for user 8");
            Assert.Equal("7770001", Device("getuser id=8")["card"]);
            Assert.Equal("Finn", Device("getuser id=8")["name"]);

            // button1 and then button9 end the remote enroll; afterwards a presented card finds
            // nothing waiting.
            Click("button1");
            Click("button9");
            Assert.Equal("Success Exit RemoteEnroll.", Message);
            Assert.Equal("No remote enroll is waiting", TerminalConsole("present", "No remote enroll"));
        }

        [Fact]
        public void FaceByPhoto_EnrollsThePhotoAsTheUsersFace()
        {
            StartTerminal();
            OpenAndConnect();
            // Not in the folder the file dialog lists (the current one): Mono's dialog can hang on closing while it
            // makes thumbnails of the images it shows.
            string photo = Path.Combine(Directory.CreateDirectory(Path.Combine(db.Folder, "photo")).FullName, "face.jpg");
            // A blank 120 by 160 bitmap saved as JPEG is enough of a photo for the terminal to
            // store a face.
            using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(120, 160))
                picture.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);
            Control<TextBox>("txtEnrollNumber").Text = "9";

            // FileDialogs answers the open dialog that button10 shows with the photo's path, and
            // it is disposed once the handler returns.
            using (new FileDialogs(photo))
                Click("button10");
            // Mono's next file dialog reopens the folder of this one.
            File.Delete(photo);

            Assert.Equal("EnrollFaceByPhoto OK", Message);
            // kinds is "face" alone, since user 9 had nothing enrolled before.
            Assert.Equal("face", Device("getuser id=9")["kinds"]);
        }

        [Fact]
        public void GridTools_LoadFindWipeAndSaveTheLog()
        {
            StartTerminal();
            OpenAndConnect();
            Click("cmdGetAllEnrollData");

            Click("Cmdload");
            DataGridView grid = Control<DataGridView>("dataGridView1");
            // 8 rows, one for each tblEnroll row from the download; the new-row placeholder is not
            // counted.
            Assert.Equal(8, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // The text searched for is user 2's card number.
            Control<TextBox>("tbFind").Text = "10000002";
            Click("button3");
            Assert.Equal("Data Found", Message);
            Assert.True(grid.Rows.Cast<DataGridViewRow>().Single(r => !r.IsNewRow && r.Cells["Pwd/Proximity Card"].Value.ToString() == "10000002").Cells["Pwd/Proximity Card"].Selected);

            string log = Path.Combine(db.Folder, "hardware.log");
            // button12 saves listBox1's log through a save dialog, which FileDialogs answers with
            // this path.
            using (new FileDialogs(log))
                Click("button12");
            Assert.Equal("File saved!", boxes.Last);
            Assert.Contains("Device No:1 Connected", File.ReadAllLines(log));

            // cmdDel wipes tblEnroll and empties the grid.
            Click("cmdDel");
            Assert.Equal(0, db.Rows("select * from tblEnroll").Rows.Count);
            Assert.Equal(0, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
        }

        [Theory]
        [InlineData("RB-Series", 1, "sdk=sbxpc")]
        [InlineData("Biometric Attendnace System", 1, "sdk=sbxpc")]
        [InlineData("B-500", 2, "sdk=SyFunctions")]
        [InlineData("B-500", 1, null)]
        public void Connect_PicksTheFamilyByMachineTypeAndDeviceModel(string machineType, int deviceModel, string sdk)
        {
            StartTerminal(machineType);
            // devicemodel is set after the device row is inserted but before connecting, since the
            // family is picked when the form connects.
            typeof(Database).Assembly.GetType("Zaltezo._7.Program").GetField("devicemodel").SetValue(null, deviceModel);
            OpenAndConnect();

            // For B-500 with devicemodel 1 no family applies: no hello reaches the terminal and
            // the message stays empty. Otherwise every hello must carry the expected sdk, not just
            // one of them.
            if (sdk == null) Assert.Equal(0, Printed("< hello"));
            else Assert.True(Printed("< hello " + sdk) > 0 && Printed("< hello") == Printed("< hello " + sdk));
            Assert.Equal(sdk == null ? "" : "Machine Connect Successfully", Message);
        }

        /// <summary>The FK family (FKAttend.dll) on an "RP-Series" row: Download User, Clear All Users, Upload User, Upload
        /// Cards (the card in the block the program scrambles with Encrypt, or in hex for "M9") and Set Time, each
        /// through its handler. Download keeps every record, the password (10) and face (12) too, so Upload brings
        /// them all back.</summary>
        [Fact]
        public void FK_DownloadClearUploadCardsAndSetTime()
        {
            StartTerminal("RP-Series");
            db.Insert("Mst_Employee", new { EmpName = "Eve", EmpCode = "7", CardNo = "00000007", cardno1 = "5550001", BranchId = 1 });
            db.Insert("Mst_Employee", new { EmpName = "Finn", EmpCode = "8", CardNo = "00000008", cardno1 = "7770002", BranchId = 1 });
            OpenAndConnect();
            Assert.Equal("Machine Connect Successfully", Message);
            // The FK library's hello carries machine 1 and key 0.
            Assert.Equal(1, Printed("< hello sdk=FKAttend machine=1 key=0"));
            // User 2's second fingerprint as bytes, to compare with the stored blob.
            byte[] template = Convert.FromBase64String(Device("getdata id=2 kind=fp1")["data"]);

            Click("cmdGetAllEnrollData");
            DataRow[] enroll = db.Rows("select EnrollNumber, FingerNumber, Privilige, pwd, FPData1 from tblEnroll order by EnrollNumber, FingerNumber")
                .Rows.Cast<DataRow>().ToArray();
            // Compared with the SB download, the password sits at 10 instead of 15 and the face at
            // 12 instead of 17.
            Assert.Equal(new[] { "1:0:1:0", "1:11:1:10000001", "2:0:0:0", "2:1:0:0", "2:10:0:1234", "2:11:0:10000002", "3:11:0:10000003", "3:12:0:0" },
                enroll.Select(r => r[0] + ":" + r[1] + ":" + r[2] + ":" + r[3]).ToArray());
            // enroll[3] is row 2:1, user 2's second finger; only the first template.Length bytes
            // are compared, so the stored blob may be longer than the template.
            Assert.Equal(template, ((byte[])enroll[3]["FPData1"]).Take(template.Length));

            Click("button5");
            Assert.Empty(DeviceUsers());
            Assert.Contains("Device No-1-All User Clear", Control<ListBox>("listBox1").Items.Cast<string>());

            LoadAndTick("EnrollNumber", 1, 2, 3);
            Click("cmdSetAllEnrollData");
            Assert.Equal("upload complete", Message);
            // Each user comes back with every kind it had (fingers, password, card and face), and
            // user 1 is still an admin.
            Assert.Equal(new Dictionary<int, string> { { 1, "1:1:fp0+card" }, { 2, "0:1:fp0+fp1+pwd+card" }, { 3, "0:1:card+face" } }, DeviceUsers());
            Assert.Equal("1234 10000002", Device("getuser id=2")["pwd"] + " " + Device("getuser id=2")["card"]);

            Control<CheckBox>("checkBox1").Checked = true;
            LoadAndTick("EnrollNumber", "00000007");
            Click("button8");
            Assert.Equal("SetAllEnrollData OK", Message);
            // M9 in comboBox1 changes how the next click writes the card; both cards must read
            // back equal to their cardno1 either way.
            Control<ComboBox>("comboBox1").Text = "M9";
            LoadAndTick("EnrollNumber", "00000008");
            Click("button8");
            Assert.Equal("5550001", Device("getuser id=7")["card"]);
            Assert.Equal("7770002", Device("getuser id=8")["card"]);

            Device("settime time=2001-01-01%2000:00:00");
            Click("button6");
            // The FK path reports "Successful!", where the SB path reports "Success!".
            Assert.Equal("Successful!", Message);
            DateTime clock = DateTime.ParseExact(Device()["time"], "yyyy-MM-dd HH:mm:ss", null);
            Assert.True(Math.Abs((clock - DateTime.Now).TotalSeconds) < 30);
        }

        /// <summary>"TSG" (connected when devicemodel is not 1) goes through SFC3KPCDLL.dll: the download creates the
        /// employees with the terminal's names and keeps each user's enroll data in tblEnroll, Clear All Users empties
        /// the terminal, Upload User puts the users back from those rows and Upload Names renames the ticked user.</summary>
        [Fact]
        public void Tsg_DownloadClearAndUpload_GoThroughTheSfc3kLibrary()
        {
            StartTerminal("TSG");
            // devicemodel 2 is what makes TSG connect through SFC3KPCDLL.
            typeof(Database).Assembly.GetType("Zaltezo._7.Program").GetField("devicemodel").SetValue(null, 2);
            OpenAndConnect();
            Assert.Equal("Machine Connect Successfully", Message);
            Assert.Equal(1, Printed("< hello sdk=SFC3KPCDLL machine=1"));
            string template = Device("getdata id=2 kind=fp0")["data"];

            Click("cmdGetAllEnrollData");
            Assert.Equal("GetAllUserID OK", Message);
            Assert.Equal(new[] { "00000001:Asha Rao", "00000002:Ben Okafor", "00000003:Chen Li", "00000900:First" },
                db.Rows("select CardNo, EmpName from Mst_Employee order by CardNo").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray());
            // One tblEnroll row per user, with EnrollNumber 1, 2 and 3.
            Assert.Equal(new object[] { "1", "2", "3" }, db.Rows("select EnrollNumber from tblEnroll order by EnrollNumber").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            Click("button5");
            Assert.Equal("Success!", Message);
            Assert.Empty(DeviceUsers());

            LoadAndTick("EnrollNumber", 1, 2, 3);
            Click("cmdSetAllEnrollData");
            Assert.Equal("SetAllUserData OK", Message);
            // The upload restores finger 0, the password and the card; user 2's second finger and
            // user 3's face do not come back on this path.
            Assert.Equal(new Dictionary<int, string> { { 1, "1:1:fp0+card" }, { 2, "0:1:fp0+pwd+card" }, { 3, "0:1:card" } }, DeviceUsers());
            Assert.Equal(template, Device("getdata id=2 kind=fp0")["data"]);
            Assert.Equal("1234 10000002", Device("getuser id=2")["pwd"] + " " + Device("getuser id=2")["card"]);

            // The name is changed in Mst_Employee only, so Upload Names must carry it to the
            // terminal.
            db.Execute("update Mst_Employee set EmpName = 'Dana Cruz' where CardNo = '00000002'");
            LoadAndTick("EnrollNumber", 2);
            Click("CmdEnrollFromReader");
            Assert.Equal("Dana Cruz", Device("getuser id=2")["name"]);
        }

        /// <summary>"B-500" (connected through SyFunctions when devicemodel is 2): the download keeps every record of
        /// each user in tblEnroll under the device's number, each fingerprint with its own template.</summary>
        [Fact]
        public void B500_Download_KeepsEachUsersFingersPasswordAndCard()
        {
            StartTerminal("B-500");
            typeof(Database).Assembly.GetType("Zaltezo._7.Program").GetField("devicemodel").SetValue(null, 2);
            OpenAndConnect();
            byte[] template = Convert.FromBase64String(Device("getdata id=2 kind=fp0")["data"]);

            Click("cmdGetAllEnrollData");

            Assert.Equal("GetAllEnrollData OK", Message);
            DataRow[] enroll = db.Rows("select EMachineNumber, EnrollNumber, FingerNumber, pwd, FPData1 from tblEnroll order by EnrollNumber, FingerNumber")
                .Rows.Cast<DataRow>().ToArray();
            // The fields are EMachineNumber:EnrollNumber:FingerNumber:pwd; every row comes under
            // machine 1, and user 3 has only its card row.
            Assert.Equal(new[] { "1:1:0:0", "1:1:11:10000001", "1:2:0:0", "1:2:1:0", "1:2:10:1234", "1:2:11:10000002", "1:3:11:10000003" },
                enroll.Select(r => r[0] + ":" + r[1] + ":" + r[2] + ":" + r[3]).ToArray());
            // Row 1:2:0 holds the first 512 bytes of user 2's finger template.
            Assert.Equal(template.Take(512), (byte[])enroll[2]["FPData1"]);
        }

        [Fact]
        public void Disable_OnB500_SendsTheDisableFlag()
        {
            StartTerminal();
            OpenAndConnect();
            Click("cmdGetAllEnrollData");
            // The connection was made as RB-Series; changing the box afterwards makes the handler
            // take its B-500 branch over that connection.
            Control<TextBox>("txtmachinetype").Text = "B-500";

            LoadAndTick("EnrollNumber", 2);
            Click("cmdDisableUser");

            Assert.Equal("Success!", Message);
            Assert.Equal("0", Device("getuser id=2")["enabled"]);
        }

        /// <summary>One credential per backup number goes from the terminal into tblEnroll and back unchanged:
        /// fingerprints 0-9 as 354 ints (5 bytes each in FPData1), the password (10 on the terminal) as 15 with its
        /// digits in pwd, the card (11) with its number in pwd, the face (17) as 6917 ints.</summary>
        [Theory]
        [InlineData("fp0", 0, 1416, "0", 1770)]
        [InlineData("fp9", 9, 1416, "0", 1770)]
        [InlineData("pwd", 15, 0, "4321", 0)]
        [InlineData("card", 11, 0, "99887766", 0)]
        [InlineData("face", 17, 27668, "0", 34585)]
        public void BackupNumbers_RoundTripThroughTblEnroll(string kind, int fingerNumber, int bytes, string pwd, int stored)
        {
            // Empty options start the terminal with no users, so tblEnroll ends up with exactly
            // the one row set below.
            StartTerminal("RB-Series", "");
            byte[] template = new byte[bytes];
            // Seeded with the finger number, so every run makes the same template.
            new Random(fingerNumber).NextBytes(template);
            // Templates go as base64, and a password or card as its digits, such as "4321".
            string data = bytes > 0 ? Convert.ToBase64String(template) : pwd;
            Device("setdata id=5 kind=" + kind + " data=" + data);
            OpenAndConnect();

            Click("cmdGetAllEnrollData");
            DataRow row = db.Rows("select * from tblEnroll").Rows.Cast<DataRow>().Single();
            Assert.Equal(fingerNumber.ToString(), row["FingerNumber"].ToString());
            Assert.Equal(pwd, row["pwd"].ToString());
            // The stored length is 5 bytes per int: 1416 bytes are 354 ints and become 1770 bytes,
            // and the face's 27668 bytes are 6917 ints and become 34585. A password or card keeps
            // no blob.
            Assert.Equal(stored, row["FPData1"] is byte[] ? ((byte[])row["FPData1"]).Length : 0);

            Device("clearusers");
            LoadAndTick("EnrollNumber", 5);
            boxes.Answer = DialogResult.No;
            Click("cmdSetAllEnrollData");
            // The terminal must return exactly the data that was set, so nothing was lost on the
            // way through tblEnroll.
            Assert.Equal(data, Device("getdata id=5 kind=" + kind)["data"]);
        }

        [Fact]
        public void LoadGrid_ShowsOnlyTheChosenBranchesEnrolments()
        {
            StartTerminal();
            db.Insert("Mst_Branch", new { Branch_Name = "North" });
            db.Insert("Mst_Branch", new { Branch_Name = "South" });
            // The employee for enroll number 2 is put in BranchId 2, which the test takes to be
            // the second branch inserted, South.
            db.Insert("Mst_Employee", new { EmpName = "Ben", EmpCode = "2", CardNo = "00000002", BranchId = 2 });
            OpenAndConnect();
            Click("cmdGetAllEnrollData");

            // Choosing South in the branch box limits Load to the enrolments of that branch's
            // employees.
            Control<PresentationControls.CheckBoxComboBox>("checkBoxComboBox1").Text = "South";
            Click("Cmdload");

            DataGridView grid = Control<DataGridView>("dataGridView1");
            // Only user 2's four rows (backup numbers 0, 1, 11 and 15) are shown.
            Assert.Equal(new[] { "2", "2", "2", "2" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["EnrollNumber"].Value.ToString()).ToArray());
        }

        /// <summary>The FCard family (DoNetDrive over UDP, the controller stand-in stubs/devices/Controller): names go
        /// from the employees into user_info and onto the controller; a download brings the controller's persons
        /// back into user_info.</summary>
        [Fact]
        public void FCard_UploadNamesThenDownload_FillsUserInfoFromTheController()
        {
            // One free UDP port for the controller, and another for the program's own server
            // endpoint, which the controller is told to send to.
            int udp = FreeUdpPort();
            // ServerPort is static and is restored in finally.
            int serverPort = Database.ServerPort;
            Database.ServerIP = "127.0.0.1";
            Database.ServerPort = FreeUdpPort();
            Process controller = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Controller.exe") +
                "\" --sn FC0001 --udp-local " + udp + " --udp 127.0.0.1:" + Database.ServerPort) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            try
            {
                db.Insert("Mst_Employee", new { EmpName = "Gina", EmpCode = "4", CardNo = "00000004", BranchId = 1 });
                db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "RF-Series", MachineIp = "FC0001", Port = udp.ToString(), pwd = "127.0.0.1", In_out = "LAN" });
                // mode is static; "UDP" sends the form down the FCard path, and finally resets it
                // to "".
                typeof(Database).Assembly.GetType("Zaltezo._7.Program").GetField("mode").SetValue(null, "UDP");
                WebSocketLoader.maincombo.Items.Clear();
                // The controller as the form's connection list sees it: the serial, address and
                // port match the controller started above.
                WebSocketLoader.maincombo.Items.Add(new DataMonitoring.Model.ConnectorModel { RemoteIP = "127.0.0.1", RemotePort = udp, SN = "FC0001", Password = "FFFFFFFF" });
                WebSocketLoader.maincombo.SelectedIndex = 0;
                // With a main window passed, the form's commands go to Dashboard's allocator,
                // whose completions the test waits on.
                Dashboard main = new Dashboard();
                form = new HardwareManagement1(main);
                form.Show();
                Control<TextBox>("textBox2").Text = "admin";
                Click("btnVerify");
                Control<ComboBox>("cbomno").SelectedItem = "1";

                Control<CheckBox>("checkBox2").Checked = true;
                Click("Cmdload");
                // ChkSelectAll ticks every loaded row: employees 900 and 4.
                Control<CheckBox>("ChkSelectAll").Checked = true;
                Click("CmdEnrollFromReader");
                // Waits until the AddPerson command completes before anything is read back.
                WaitFor(() => main.Completed.Contains("AddPerson"));

                // user_info is emptied, so the rows that follow can only come from the controller.
                Click("cmdDel");
                Assert.Equal(0, db.Rows("select * from user_info").Rows.Count);
                // checkBox2 is unticked, so cmdGetAllEnrollData downloads instead of writing
                // names.
                Control<CheckBox>("checkBox2").Checked = false;
                Click("cmdGetAllEnrollData");
                WaitFor(() => db.Rows("select * from user_info").Rows.Count == 2);
                Assert.Equal(new[] { "900:First", "4:Gina" },
                    db.Rows("select UserNo, UserName from user_info order by UserName").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray());
            }
            finally
            {
                typeof(Database).Assembly.GetType("Zaltezo._7.Program").GetField("mode").SetValue(null, "");
                Database.ServerPort = serverPort;
                if (!controller.HasExited) controller.Kill();
            }
        }

        /// <summary>Upload Cards with its box unticked sends the ticked tblEnroll rows (SB family) one by one: the
        /// fingerprint and face templates, the password and the card.</summary>
        [Fact]
        public void UploadCards_OnSb_SendsTheTickedRowsTemplates()
        {
            StartTerminal();
            OpenAndConnect();
            string finger = Device("getdata id=2 kind=fp0")["data"];
            string face = Device("getdata id=3 kind=face")["data"];
            Click("cmdGetAllEnrollData");
            // Cleared after the download, so the templates, password and card must all come from
            // tblEnroll.
            Device("clearusers");

            LoadAndTick("EnrollNumber", 2, 3);
            // With checkBox1 unticked, button8 sends tblEnroll rows rather than employee cards.
            Click("button8");

            Assert.Equal("SetAllUserData OK", Message);
            Assert.Equal(finger, Device("getdata id=2 kind=fp0")["data"]);
            Assert.Equal(face, Device("getdata id=3 kind=face")["data"]);
            Assert.Equal("1234 10000002", Device("getuser id=2")["pwd"] + " " + Device("getuser id=2")["card"]);
        }

        /// <summary>The SB download that keeps each row under the device's own machine number (GetAllEnrollDataFkSB1)
        /// stores each fingerprint's template, and the password by its digits.</summary>
        [Fact]
        public void SbDownloadByMachineNumber_KeepsTemplatesAndPassword()
        {
            StartTerminal();
            OpenAndConnect();

            // The method is private and takes no arguments, so it is invoked directly instead of
            // through a click.
            typeof(HardwareManagement1).GetMethod("GetAllEnrollDataFkSB1", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

            Assert.Equal("GetAllUserID OK", Message);
            DataRow[] enroll = db.Rows("select EnrollNumber, FingerNumber, FPData1 from tblEnroll where FingerNumber < 10 order by EnrollNumber, FingerNumber")
                .Rows.Cast<DataRow>().ToArray();
            // The fingerprint rows (backup numbers under 10) are user 1's finger 0 and user 2's
            // fingers 0 and 1, each with a template blob.
            Assert.Equal(new[] { "1:0", "2:0", "2:1" }, enroll.Select(r => r[0] + ":" + r[1]).ToArray());
            Assert.All(enroll, r => Assert.IsType<byte[]>(r["FPData1"]));
            Assert.Equal("1234", db.Rows("select pwd from tblEnroll where FingerNumber = 15").Rows[0][0].ToString());
        }

        static int FreeUdpPort()
        {
            // Binding port 0 lets the system pick a free port; the port is released when the
            // client is disposed, and only its number is kept.
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        /// <summary>The main window as the form sees it: commands go to a connector allocator of its own.</summary>
        sealed class Dashboard : DoNetDrive.Protocol.Fingerprint.Test.INMain
        {
            /// <summary>
            /// The form adds its commands here; completion events come back from this allocator.
            /// </summary>
            readonly DoNetDrive.Core.ConnectorAllocator allocator = new DoNetDrive.Core.ConnectorAllocator();
            public readonly List<string> Completed = new List<string>();

            public Dashboard()
            {
                // Records the type name of each completed command; the list is locked because the
                // allocator raises the event while the test reads it.
                allocator.CommandCompleteEvent += (s, e) => { lock (Completed) Completed.Add(e.Command.GetType().Name); };
            }

            public void AddCommand(DoNetDrive.Core.Command.INCommand cmd) { allocator.AddCommand(cmd); }
            /// <summary>
            /// Log text is discarded.
            /// </summary>
            public void AddLog(string s) { }
            public void AddCmdLog(DoNetDrive.Core.Command.CommandEventArgs e, string txt) { }
        }
    }

    /// <summary>While it lives, answers each open/save file dialog the code shows with the given path (the callers
    /// read FileName only).</summary>
    sealed class FileDialogs : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so it still fires inside the modal loop of a
        /// dialog that a handler shows.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public FileDialogs(string path)
        {
            timer.Tick += delegate
            {
                // DialogForm is the form Mono shows for a file dialog; ToArray copies the list
                // because closing a form changes OpenForms.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToArray())
                {
                    // The first private field whose type is a CommonDialog is the dialog that owns
                    // the form; the handler reads its FileName after the form closes.
                    FieldInfo owner = dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).First(f => typeof(CommonDialog).IsAssignableFrom(f.FieldType));
                    ((FileDialog)owner.GetValue(dialog)).FileName = path;
                    dialog.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Stops the answering; a dialog shown after this waits for a user.
            timer.Dispose();
        }
    }
}
