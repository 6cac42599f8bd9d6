/*
 * Runs the cloud terminal program under mono, lets it connect to WebSocketLoader's server on a
 * test port, and checks what the server writes to the test database when the terminal pushes
 * punches or users, and when the server's own send methods (getallusers, setuserinfo, getuserinfo,
 * getuserlist, getalllog) ask it for data. The server and its registry of devices are static, so
 * the first test instance starts the server and it stays up for the rest of the process. Each test
 * starts its own terminal with StartTerminal, types console lines into it through Type, and checks
 * the results with TestDb queries and the output counts from Printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using SuperWebSocket;
using Xunit;
using Zaltezo._7;

namespace Zaltezo.Tests
{
    /// <summary>
    /// Cloud terminals over websocket (WebSocketLoader, MS ACCESS mode): the stand-in terminal
    /// (stubs/devices/CloudTerminal) started here registers, pushes punches and users, and answers the
    /// commands Hardware Setup sends through WebSocketLoader's senders.
    /// </summary>
    public class CloudTests : IDisposable
    {
        // Not the program's 7788: a login in another test of this process starts the server there.
        const int Port = 17788;
        /// <summary>
        /// Static, so only the first instance starts the socket server; xUnit builds a new instance
        /// for every test, and the later ones reuse the running server.
        /// </summary>
        static bool serverStarted;

        readonly TestDb db = new TestDb();
        /// <summary>
        /// Every line the terminal prints on standard output. It is filled from the process
        /// reader's thread, so every read and write locks it.
        /// </summary>
        readonly List<string> output = new List<string>();
        Process terminal;

        public CloudTests()
        {
            // Program's fields are static and looked up by name, so every constructor sets
            // devicemodel and calcius again rather than keeping what another test left.
            typeof(Database).Assembly.GetType("Zaltezo._7.Program").GetField("devicemodel").SetValue(null, 1);
            typeof(Database).Assembly.GetType("Zaltezo._7.Program").GetField("calcius").SetValue(null, 0);
            // Adds OT1, OT2 and OT3 to Tran_Attendance in this database before any punch can be
            // processed into it.
            AccessDataBase.InsertData(" Alter Table  Tran_Attendance Add OT1 int , OT2 int, OT3 int");
            // Shift GEN runs from 9.00 to 18.00 with a break from 13.00 to 14.00; the culture test
            // reads 9:00 and 18:00 back as the day's ShiftStartTime and ShiftEndTime.
            db.Insert("Mst_Shift", new { ShiftCode = "GEN", StartTime = "9.00", EndTime = "18.00", Break1Begun = "13.00", Break1End = "14.00",
                Break2Begun = "0.00", Break2End = "0.00", MaxEarlyComming = "2.00", MaxLateGoing = "4.00", MaxEarlyComming2 = "0.00", MaxLateGoing2 = "0.00",
                DuplidatePunchMin = "0.05", MinPresentForWO = "0", AWAasAAA = 0, HLAasAAA = 0, OTFormula = 1, WorkHrCalc = 2, absentonsinglePunch = 0, lunchdeduct = 0, Earlyignore = "0" });
            db.Insert("Mst_EmpOfficeTime", new { OfficeTimePolicyName = "General", LateHour = "0.10", EarlyHour = "0.10", PresentDuration = "7.00",
                HalfDayWorkHour = "4.00", HalfDayAbsentHour = "4.00", HalfDay = 0, OverTime = 1, OTRate = 60.0, RequiredPunch = 2 });
            // Employee 1 holds card 00000001, the 8-digit form under which the punches of user 1
            // are stored.
            db.Insert("Mst_Employee", new { EmpName = "First", EmpCode = "1", pwd = "1", CardNo = "00000001", CompanyId = 1, DeptId = 1, DesigId = 1, BranchId = 1,
                OTimePoliceId = 1, ShiftId = 1, ShiftType = "Fixed", ShiftCode = "GEN", IsAutoShift = "False", FirstOffDay = "Sunday", SecondOffDay = "",
                SecondOffDayType = "", SecondWeekOffDays = "", HalfDayShiftCode = "None", ShiftRemaindays = 0, CDays = 7,
                ShiftStartDate = new DateTime(2025, 1, 1), DateofJoin = new DateTime(2025, 1, 1), active = 1, GPSActive = "0" });
            if (!serverStarted)
            {
                WebSocketLoader.appServer1 = new WebSocketServer();
                WebSocketLoader.startsocket(Port);
                serverStarted = true;
            }
        }

        public void Dispose()
        {
            if (terminal != null && !terminal.HasExited)
                terminal.Kill();
            db.Dispose();
        }

        /// <summary>Starts the stand-in terminal and waits until the server has registered it.</summary>
        void StartTerminal(string sn, string options = "")
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudTerminal.exe");
            terminal = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" ws://127.0.0.1:" + Port + " " + sn + " " + options)
                { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true }
            };
            // OutputDataReceived runs on a pool thread and passes null at the end of the stream,
            // which is skipped.
            terminal.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            terminal.Start();
            terminal.BeginOutputReadLine();
            // The key alone is not enough: _registeredDevices is static and may still hold this
            // serial from an earlier test, so the wait also needs this terminal's own "registered
            // as" line.
            WaitFor(() => Printed("registered as " + sn) > 0 && WebSocketLoader._registeredDevices.ContainsKey(sn));
            Assert.True(WebSocketLoader._registeredDevices.ContainsKey(sn));
        }

        int Printed(string text)
        {
            lock (output)
                return output.Count(l => l.Contains(text));
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls up to 300 times at 50 ms, about 15 seconds, then asserts once more, so a
            // timeout fails the test instead of letting it go on.
            for (int i = 0; i < 300 && !done(); i++)
                Thread.Sleep(50);
            Assert.True(done());
        }

        /// <summary>Types a line at the terminal and waits for the server's reply to what it pushed.</summary>
        void Type(string line, string reply)
        {
            // The count is taken before the line is written, so an earlier reply with the same
            // prefix, as with the repeated punch in the first test, cannot end the wait.
            int before = Printed(reply);
            terminal.StandardInput.WriteLine(line);
            WaitFor(() => Printed(reply) > before);
        }

        int Count(string sql)
        {
            // Reads the first cell of the first row, so the query must return at least one row;
            // count(*) always does.
            return Convert.ToInt32(db.Rows(sql).Rows[0][0]);
        }

        [Fact]
        public void Punches_AreStoredOnceUnderThe8DigitCard_AndMakeTheDay_AndCreateUnknownEmployees()
        {
            StartTerminal("CT0001");
            // Lines starting with << are messages the terminal received from the server; this
            // prefix matches the sendlog reply whatever its result.
            Type("punch 1 2025-06-02 08:55:00", "<< {\"ret\":\"sendlog\"");
            Type("punch 1 2025-06-02 18:30:00", "<< {\"ret\":\"sendlog\"");
            // The same punch a second time: the raw table below holds it only once.
            Type("punch 1 2025-06-02 18:30:00", "<< {\"ret\":\"sendlog\"");
            // A fourth field, 3 here, is stored as Card in senddata, while the punches without it
            // are stored as Finger. Card 42 has no employee yet.
            Type("punch 42 2025-06-02 09:10:00 3", "<< {\"ret\":\"sendlog\"");

            // Ordered by time, so card 42's 09:10 punch falls between employee 1's two punches.
            DataTable raw = db.Rows("select CardNo, PunchDateTime, senddata from Tran_MachineRawPunch order by PunchDateTime");
            Assert.Equal(new[] { "00000001 2025-06-02 08:55:00 Finger", "00000042 2025-06-02 09:10:00 Card", "00000001 2025-06-02 18:30:00 Finger" },
                raw.Rows.Cast<DataRow>().Select(r => r[0] + " " + ((DateTime)r[1]).ToString("yyyy-MM-dd HH:mm:ss") + " " + r[2]));
            DataTable day = db.Rows("select In1, Out2 from Tran_Attendance where EmpId = 1 and DateOffice = '2025-06-02 00:00:00'");
            Assert.Equal(1, day.Rows.Count);
            Assert.Equal(new DateTime(2025, 6, 2, 8, 55, 0), day.Rows[0]["In1"]);
            Assert.Equal(new DateTime(2025, 6, 2, 18, 30, 0), day.Rows[0]["Out2"]);
            // Card 00000042 was unknown before its punch; the employee created for it is put on
            // shift GEN.
            Assert.Equal(1, Count("select count(*) from Mst_Employee where CardNo = '00000042' and ShiftCode = 'GEN'"));
        }

        [Theory]
        [InlineData("en-GB")]
        [InlineData("de-DE")]
        public void Punches_UnderADayFirstCulture_MakeTheirDay(string name)
        {
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // DefaultThreadCurrentCulture covers threads created after this point, and
                // CurrentCulture covers the test thread. en-GB and de-DE both write the day before
                // the month, and the day row must still land on 2 June.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(name);
                StartTerminal("CT0004");
                Type("punch 1 2025-06-02 08:55:00", "<< {\"ret\":\"sendlog\"");
                Type("punch 1 2025-06-02 18:30:00", "<< {\"ret\":\"sendlog\"");
            }
            finally
            {
                // Both are restored before the assertions, so the queries below and later tests
                // run under the original culture.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = null;
                Thread.CurrentThread.CurrentCulture = culture;
            }
            DataTable day = db.Rows("select In1, Out2, ShiftStartTime, ShiftEndTime from Tran_Attendance where EmpId = 1 and DateOffice = '2025-06-02 00:00:00'");
            Assert.Equal(1, day.Rows.Count);
            Assert.Equal(new DateTime(2025, 6, 2, 8, 55, 0), day.Rows[0]["In1"]);
            Assert.Equal(new DateTime(2025, 6, 2, 18, 30, 0), day.Rows[0]["Out2"]);
            Assert.Equal(new DateTime(2025, 6, 2, 9, 0, 0), day.Rows[0]["ShiftStartTime"]);
            Assert.Equal(new DateTime(2025, 6, 2, 18, 0, 0), day.Rows[0]["ShiftEndTime"]);
        }

        [Fact]
        public void Punches_ThatCannotBeStored_AreNotAccepted()
        {
            StartTerminal("CT0007");
            // Database.con1 is static; it is saved here and restored in finally so that later
            // steps connect to the real file.
            string con1 = Database.con1;
            try
            {
                // The connection string now points into a folder that is never created, so storing
                // the punch fails and the server must answer with result false.
                Database.con1 = con1.Replace(db.Folder, Path.Combine(db.Folder, "gone"));
                Type("punch 1 2025-06-02 08:55:00", "<< {\"ret\":\"sendlog\",\"result\":false");
            }
            finally
            {
                Database.con1 = con1;
            }
            // A trigger that aborts every insert into Tran_MachineRawPunch, a second way for the
            // store to fail while the connection itself works.
            db.Execute("create trigger nospace before insert on Tran_MachineRawPunch begin select raise(abort, 'disk full'); end");
            Type("punch 1 2025-06-02 18:30:00", "<< {\"ret\":\"sendlog\",\"result\":false");
            db.Execute("drop trigger nospace");
            // With the trigger dropped, the same punch is sent again and is now answered with
            // result true.
            Type("punch 1 2025-06-02 18:30:00", "<< {\"ret\":\"sendlog\",\"result\":true");
        }

        [Fact]
        public void Download_FillsTblEnrollPerBackupNumber_AndUploadReachesTheTerminal()
        {
            StartTerminal("CT0002", "--users 2");
            // Asks the registered terminal for all its users; the rows arrive asynchronously, so
            // the test waits on the table counts.
            WebSocketLoader.getallusers("CT0002");
            // Two users with three records each (backup numbers 0, 10 and 11) give 6 tblEnroll
            // rows; the 2 employees are the existing 00000001 and one created for user 2.
            WaitFor(() => Count("select count(*) from tblEnroll") == 6 && Count("select count(*) from Mst_Employee") == 2);
            DataTable enroll = db.Rows("select EnrollNumber, FingerNumber, pwd, FPData is not null from tblEnroll order by EnrollNumber, FingerNumber");
            // Each string is EnrollNumber, FingerNumber, pwd and whether FPData is set: backup 0
            // keeps a template and an empty pwd, 10 keeps the password digits and 11 the card
            // number, neither of them with a template.
            Assert.Equal(new[] { "1 0  1", "1 10 1001 0", "1 11 5000001 0", "2 0  1", "2 10 1002 0", "2 11 5000002 0" },
                enroll.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2] + " " + r[3]));
            Assert.Equal(1, Count("select count(*) from Mst_Employee where CardNo = '00000002'"));

            // result1 is static and becomes 1 when the answer to setuserinfo arrives, so it is
            // cleared first.
            Database.result1 = 0;
            // Writes card 5000007 as backup 11 of user 7 on the terminal; getuserinfo then reads
            // it back, which both adds the tblEnroll row and creates employee 00000007.
            WebSocketLoader.setuserinfo("CT0002", 7, "", 11, 0, 5000007, "");
            WaitFor(() => Database.result1 == 1);
            WebSocketLoader.getuserinfo("CT0002", 7, 11);
            WaitFor(() => Count("select count(*) from tblEnroll where EnrollNumber = 7 and FingerNumber = 11 and pwd = 5000007") == 1
                && Count("select count(*) from Mst_Employee where CardNo = '00000007' and ShiftCode = 'GEN'") == 1);
        }

        [Fact]
        public void UserList_OverSeveralPages_KeepsEveryPage()
        {
            StartTerminal("CT0005", "--users 20");
            WebSocketLoader.getuserlist("CT0005");
            // Lines starting with >> are messages the terminal sent. Two getuserlist replies for
            // 20 users means the list came in two pages, and 60 rows in temp_enrollData is 20
            // users × 3 records, so no page was lost.
            WaitFor(() => Printed(">> {\"ret\":\"getuserlist\"") == 2 && Count("select count(*) from temp_enrollData") == 60);
        }

        [Fact]
        public void LogDownload_KeepsToTheDateRange()
        {
            StartTerminal("CT0006");
            Type("punch 1 2025-06-02 08:55:00", "<< {\"ret\":\"sendlog\"");
            Type("punch 1 2025-06-03 09:00:00", "<< {\"ret\":\"sendlog\"");
            Type("punch 1 2025-06-04 09:00:00", "<< {\"ret\":\"sendlog\"");
            // Both ends of the range are 2 June, so only the first of the three punches falls
            // inside it.
            Database.fromdate = Database.todate = new DateTime(2025, 6, 2);
            // A static flag that becomes 1 when the download finishes; it is cleared first so the
            // wait sees this download.
            Database.AttendnaceDownlolad = 0;
            WebSocketLoader.getalllog("CT0006");
            WaitFor(() => Database.AttendnaceDownlolad == 1);
            Assert.Equal(1, Count("select count(*) from Tran_Daily_Attendance_Temp"));
            // todate is checked as well: the download must leave the range it was given unchanged.
            Assert.Equal(new DateTime(2025, 6, 2), Database.todate);
        }

        [Fact]
        public void EnrolledUser_IsStoredUnderItsEnrollNumber_WithItsRecordInTheColumnOfItsBackupNumber()
        {
            StartTerminal("CT0003");
            // Each enroll line gives the user, the backup number, the data and the privilege: a
            // template at 0, a password at 10 and a card at 11.
            Type("enroll 9 0 TEMPLATE9 1", "<< {\"ret\":\"senduser\"");
            Type("enroll 9 10 4321 1", "<< {\"ret\":\"senduser\"");
            Type("enroll 9 11 7654321 1", "<< {\"ret\":\"senduser\"");

            DataTable enroll = db.Rows("select EnrollNumber, FingerNumber, pwd, FPData, Privilige from tblEnroll order by FingerNumber");
            // Each string is EnrollNumber, FingerNumber, pwd, FPData and Privilige; the empty
            // field between two spaces is the one that each record leaves unset.
            Assert.Equal(new[] { "9 0  TEMPLATE9 1", "9 10 4321  1", "9 11 7654321  1" },
                enroll.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2] + " " + r[3] + " " + r[4]));
            Assert.Equal(1, Count("select count(*) from Mst_Employee where CardNo = '00000009'"));
        }
    }
}
