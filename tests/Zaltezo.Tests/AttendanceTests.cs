/*
 * Runs the attendance calculation end to end and checks what it writes. The constructor seeds one
 * shift, one office-time policy and one employee; each test then adjusts those rows, inserts raw
 * punches and runs the roster generation followed by the day's calculation. Day and Calculated
 * keep that call order: roster first, then CalculateAttendance with the shift table. Roster reads
 * the employee's Tran_Attendance row, which the assertions check for status, present, absent,
 * leave and holiday values, late and early minutes, hours worked and overtime. xUnit builds a new
 * instance for each test, so the seeding and the TestDb are per test. The Program fields and
 * Database.wocount are static, so they are shared by every test in the process.
 */
using System;
using System.Data;
using RaltaTor;
using Xunit;
using Zaltezo._7;

namespace Zaltezo.Tests
{
    /// <summary>
    /// The MS ACCESS attendance calculation as the realtime punch handlers call it (Selmelio_DashBoard.PunchAndMenus.cs:290-301):
    /// AttendanceProcess_Access.GenerateDutyRegisterforMonth, then CalculateAttendance with the mst_shift table, for one
    /// employee and the punch day. June 2025: the 1st is a Sunday.
    /// </summary>
    public class AttendanceTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own database, which Dispose releases. The inserts and queries below
        /// all go through it or through AccessDataBase.
        /// </summary>
        readonly TestDb db = new TestDb();

        /// <summary>
        /// Runs before every test. Static settings are set first, then the schema is extended, then
        /// the rows the calculation reads are inserted.
        /// </summary>
        public AttendanceTests()
        {
            // What Program.Main sets on the way to the dashboard in MS ACCESS mode.
            Type program = typeof(Database).Assembly.GetType("Zaltezo._7.Program");
            // Program is found by name and its fields by reflection. GetField without binding
            // flags finds only public fields, so a renamed or non-public field makes it return
            // null and the constructor throws.
            program.GetField("devicemodel").SetValue(null, 1);
            program.GetField("calcius").SetValue(null, 0);
            // Adds the OT1, OT2 and OT3 columns to Tran_Attendance. The overtime, week-off and
            // holiday tests read these columns.
            AccessDataBase.InsertData(" Alter Table  Tran_Attendance Add OT1 int , OT2 int, OT3 int");
            // wocount is static. Resetting it here stops a value left by one test from carrying
            // into the next.
            Database.wocount = 0;

            // Shift 09:00-18:00, lunch 13:00-14:00, punches taken from 07:00 to 22:00; hours = last - first.
            db.Insert("Mst_Shift", new { ShiftCode = "GEN", StartTime = "9.00", EndTime = "18.00", Break1Begun = "13.00", Break1End = "14.00",
                Break2Begun = "0.00", Break2End = "0.00", MaxEarlyComming = "2.00", MaxLateGoing = "4.00", MaxEarlyComming2 = "0.00",
                MaxLateGoing2 = "0.00", DuplidatePunchMin = "0.05", MinPresentForWO = "0", AWAasAAA = 0, HLAasAAA = 0, OTFormula = 1,
                WorkHrCalc = 2, absentonsinglePunch = 0, lunchdeduct = 0, Earlyignore = "0" });
            // 10 minutes' grace; present from 7 hours, half day from 4; overtime paid at OTRate an hour.
            db.Insert("Mst_EmpOfficeTime", new { OfficeTimePolicyName = "General", LateHour = "0.10", EarlyHour = "0.10", PresentDuration = "7.00",
                HalfDayWorkHour = "4.00", HalfDayAbsentHour = "4.00", HalfDay = 0, OverTime = 1, OTRate = 120.0, RequiredPunch = 2,
                IgnoreOTSetting = "0:00", EnableShowLunchAsOt = 0, chkativelate = 0, chkActiveEralygoing = 0 });
            // This is the only employee, and every query here addresses it as EmpId 1. Its CardNo
            // matches the card that Punch writes. With Sunday as FirstOffDay, 1, 8, 15, 22 and 29
            // June are rostered OFF unless a test changes the off days.
            db.Insert("Mst_Employee", new { EmpName = "Asha", EmpCode = "1001", CardNo = "1001", OTimePoliceId = 1, ShiftId = 1, ShiftType = "Fixed",
                ShiftCode = "GEN", ShiftPatternId = "", IsAutoShift = "False", FirstOffDay = "Sunday", SecondOffDay = "", SecondOffDayType = "",
                SecondWeekOffDays = "", HalfDayShiftCode = "None", ShiftRemaindays = 0, CDays = 7, GPSActive = "0", active = 1,
                ShiftStartDate = new DateTime(2025, 1, 1), DateofJoin = new DateTime(2025, 1, 1) });
        }

        /// <summary>
        /// Releases the per-test database after each test.
        /// </summary>
        public void Dispose() { db.Dispose(); }

        void Punch(string day, params string[] times)
        {
            // Writes one raw punch per time, all on card 1001 and machine 1. Machine 1 is the one
            // the in/out tests register in Mst_MachineType1.
            foreach (string t in times)
                db.Insert("Tran_MachineRawPunch", new { CardNo = "1001", PunchDateTime = DateTime.Parse(day + " " + t), MachineNo = "1", IsManual = "N" });
        }

        /// <summary>
        /// The day's row after the punch handlers' two calls, which pass the punch's date and time as both ends.
        /// </summary>
        DataRow Day(string punch)
        {
            DateTime d = DateTime.Parse(punch);
            // A single call fills the whole month. The first test expects 30 June rows after
            // rostering only 2 June.
            AttendanceProcess_Access.GenerateDutyRegisterforMonth(1, d, d, Database._WF_APPLICATION, null, null);
            // The shift table is read again after any update a test has made to Mst_Shift, so the
            // calculation sees the test's settings.
            DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
            AttendanceProcess_Access.CalculateAttendance(1, d, d, Database._WF_APPLICATION, dtshift);
            return Roster(d.ToString("yyyy-MM-dd"));
        }

        /// <summary>The day's row after the in/out calculation (AttendanceProcess_Access_inOut) when inOut, else as Day makes it.</summary>
        DataRow Calculated(bool inOut, string day)
        {
            // When inOut is false, the normal path runs, exactly as Day runs it. When it is true,
            // the in/out variants run in the same order, and their roster call takes no trailing
            // arguments.
            if (!inOut) return Day(day);
            DateTime d = DateTime.Parse(day);
            AttendanceProcess_Access_inOut.GenerateDutyRegisterforMonth(1, d, d, Database._WF_APPLICATION);
            AttendanceProcess_Access_inOut.CalculateAttendance(1, d, d, Database._WF_APPLICATION, AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode"));
            return Roster(day);
        }

        DataRow Roster(string day)
        {
            // DateOffice is matched as a date string at midnight. The row count assertion below
            // makes a missing or duplicated day fail here instead of in a later assertion.
            DataTable t = db.Rows("select * from Tran_Attendance where EmpId=1 and DateOffice='" + day + " 00:00:00'");
            Assert.Equal(1, t.Rows.Count);
            return t.Rows[0];
        }

        static double Num(DataRow r, string column) { return Convert.ToDouble(r[column]); }

        [Fact]
        public void PunchDayIsRosteredAndCalculated()
        {
            // The employee punches at 08:55 and 18:30, which is 575 minutes between the first and
            // last punch. Both punches appear in allpunchs, each followed by a space.
            Punch("2025-06-02", "08:55", "18:30");
            DataRow r = Day("2025-06-02 18:30");

            // Checks three things: 30 rows cover all of June, 1 June (a Sunday) is rostered OFF,
            // and the punch day is calculated.
            Assert.Equal(30, db.Rows("select * from Tran_Attendance where EmpId=1").Rows.Count);
            Assert.Equal("OFF", Roster("2025-06-01")["Shift"]);
            Assert.Equal("GEN", r["ShiftAttended"]);
            Assert.Equal("P", r["Status"]);
            Assert.Equal(1.0, Num(r, "PresentValue"));
            Assert.Equal(0.0, Num(r, "AbsentValue"));
            Assert.Equal(new DateTime(2025, 6, 2, 8, 55, 0), r["In1"]);
            Assert.Equal(new DateTime(2025, 6, 2, 18, 30, 0), r["Out2"]);
            Assert.Equal("08:55 18:30 ", r["allpunchs"]);
        }

        [Theory]
        [InlineData("09:00", "17:00", "P", 1.0, 0.0)]
        [InlineData("09:00", "14:00", "P/2", 0.5, 0.5)]
        [InlineData("09:00", "12:00", "A", 0.0, 1.0)]
        public void HoursWorkedGivePresentHalfDayOrAbsent(string @in, string @out, string status, double present, double absent)
        {
            // Against the policy of 7 hours for present and 4 for half day: 09:00-17:00 is 8
            // hours, so P; 09:00-14:00 is 5 hours, so P/2; 09:00-12:00 is 3 hours, so A.
            Punch("2025-06-03", @in, @out);
            DataRow r = Day("2025-06-03");
            Assert.Equal(status, r["Status"]);
            Assert.Equal(present, Num(r, "PresentValue"));
            Assert.Equal(absent, Num(r, "AbsentValue"));
        }

        [Theory]
        [InlineData(0, "P", 1.0, "MIS")]
        [InlineData(1, "A", 0.0, "Absent Due to Single Punch")]
        [InlineData(2, "P/2", 0.5, "Halfday Due to Single Punch")]
        public void SinglePunchFollowsTheShiftsRule(int absentonsinglePunch, string status, double present, string remark)
        {
            // The three values of absentonsinglePunch pick the day's outcome for one punch. 0
            // gives P with remark MIS, 1 gives A, and 2 gives P/2, each with its own remark.
            db.Execute("update Mst_Shift set absentonsinglePunch=" + absentonsinglePunch);
            Punch("2025-06-03", "09:00");
            DataRow r = Day("2025-06-03");
            Assert.Equal(status, r["Status"]);
            Assert.Equal(present, Num(r, "PresentValue"));
            Assert.Equal(remark, r["Remark"]);
        }

        [Fact]
        public void HalfSecondOffDayNeedsHalfTheHours()
        {
            // 7 June 2025 is a Saturday and falls within the listed weeks 1 to 5. The 4 hours from
            // 09:00 to 13:00 make a full P there, even though 7 hours are needed on a normal day.
            db.Execute("update Mst_Employee set SecondOffDay='Saturday', SecondOffDayType='Half', SecondWeekOffDays='1,2,3,4,5'");
            Punch("2025-06-07", "09:00", "13:00");
            DataRow r = Day("2025-06-07");
            Assert.Equal("GEN", r["Shift"]);
            Assert.Equal("P", r["Status"]);
            Assert.Equal(1.0, Num(r, "PresentValue"));
        }

        [Theory]
        [InlineData("09:05", "18:00", 0, 0)]
        [InlineData("09:20", "18:00", 20, 0)]
        [InlineData("09:00", "17:30", 0, 30)]
        public void LateArrivalBeyondGraceAndEarlyDeparture(string @in, string @out, double late, double early)
        {
            // With 10 minutes' grace, 09:05 records no lateness. At 09:20 all 20 minutes are
            // recorded, not just the 10 past the grace. Leaving at 17:30 records 30 minutes early.
            Punch("2025-06-03", @in, @out);
            DataRow r = Day("2025-06-03");
            Assert.Equal(late, Num(r, "LateArrival"));
            Assert.Equal(early, Num(r, "EarlyDeparture"));
            Assert.Equal("P", r["Status"]);
        }

        [Theory]
        [InlineData(1, 0, "09:45", "18:00", "P/2", 0.5, "Due to late Arrival")]
        [InlineData(2, 0, "09:45", "18:00", "A", 0.0, "Due to late Arrival")]
        [InlineData(0, 1, "09:00", "17:15", "P/2", 0.5, "Due to Ealry Dept")]
        [InlineData(0, 2, "09:00", "17:15", "A", 0.0, "Due to Ealry Dept")]
        [InlineData(1, 1, "09:20", "17:45", "P", 1.0, "")]
        public void LateOrEarlyBeyondThePolicyLimitCostsTheDay(int showforlate, int showforealry, string @in, string @out, string status, double present, string remark)
        {
            // The policy limits are 30 minutes late and 30 early. Arriving at 09:45 is 45 minutes
            // late, and leaving at 17:15 is 45 minutes early. With Showforlate or Showforealry set
            // to 1 the day becomes P/2, and set to 2 it becomes A. The last case is 20 minutes
            // late and 15 early, both within the limits, so it stays P with no remark.
            db.Execute("update Mst_EmpOfficeTime set LateArrival='0:30', EarlyDept='0:30', Showforlate=" + showforlate + ", Showforealry=" + showforealry);
            Punch("2025-06-03", @in, @out);
            DataRow r = Day("2025-06-03");
            Assert.Equal(status, r["Status"]);
            Assert.Equal(present, Num(r, "PresentValue"));
            Assert.Equal(1 - present, Num(r, "AbsentValue"));
            Assert.Equal(remark, r["Remark"]);
        }

        [Theory]
        [InlineData(1, "P/2", 0.5)]
        [InlineData(2, "A", 0.0)]
        public void InOutEarlyDepartureBeyondThePolicyLimitCostsTheDay(int showforealry, string status, double present)
        {
            db.Execute("update Mst_EmpOfficeTime set LateArrival='0:30', EarlyDept='0:30', Showforlate=0, Showforealry=" + showforealry);
            // Registers machine 1 as In/Out for the in/out calculation. The punch at 17:15 is 45
            // minutes before the 18:00 end, which is beyond the 30-minute limit.
            db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "RB-Series", In_out1 = "In/Out" });
            Punch("2025-06-03", "09:00", "17:15");
            DataRow r = Calculated(true, "2025-06-03");
            Assert.Equal(status, r["Status"]);
            Assert.Equal(present, Num(r, "PresentValue"));
            Assert.Equal(1 - present, Num(r, "AbsentValue"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void AHalfDayRecordsNoEarlyDeparture(bool inOut)
        {
            // Here 09:00-14:00 is 5 hours, which reaches HalfDayWorkHour but not a full day. The
            // test expects half presence, and the 4 hours short of 18:00 are not also recorded as
            // early departure.
            db.Execute("update Mst_EmpOfficeTime set HalfDay=1, PresentDuration='4.00', HalfDayWorkHour='5.00', HalfDayAbsentHour='2.00'");
            db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "RB-Series", In_out1 = "In/Out" });
            Punch("2025-06-03", "09:00", "14:00");
            DataRow r = Calculated(inOut, "2025-06-03");
            Assert.Equal(0.5, Num(r, "PresentValue"));
            Assert.Equal(0.0, Num(r, "EarlyDeparture"));
        }

        [Theory]
        [InlineData(false, "17:55", 0)]
        [InlineData(true, "17:55", 0)]
        [InlineData(false, "17:40", 20)]
        public void AnEarlyDepartureCountsOnlyBeyondTheGrace(bool inOut, string outTime, double early)
        {
            // A 17:55 exit is within the 10 minutes' grace, so it records 0 minutes early. A 17:40
            // exit records all 20 minutes.
            db.Execute("update Mst_EmpOfficeTime set EarlyHour='0.10'");
            db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "RB-Series", In_out1 = "In/Out" });
            Punch("2025-06-03", "09:00", outTime);
            Assert.Equal(early, Num(Calculated(inOut, "2025-06-03"), "EarlyDeparture"));
        }

        [Theory]
        [InlineData(false, "en-US")]
        [InlineData(true, "en-US")]
        [InlineData(false, "en-GB")]
        [InlineData(true, "en-GB")]
        public void ASingleLunchPunchIsTheBreakIn(bool inOut, string culture)
        {
            // WorkHrCalc 3 with lunch deduction enabled. The 13:05 punch is the only one inside
            // the 13:00-14:00 lunch, and it is expected as the break-in.
            db.Execute("update Mst_Shift set WorkHrCalc=3, lunchdeduct=1");
            db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "RB-Series", In_out1 = "In/Out" });
            Punch("2025-06-03", "09:00", "13:05", "18:00");
            // The culture is changed only around the calculation and is restored in finally. This
            // keeps the thread's culture from leaking into later tests. The row is read after the
            // restore.
            System.Globalization.CultureInfo saved = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(culture);
                Calculated(inOut, "2025-06-03");
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = saved;
            }
            Assert.Equal(new DateTime(2025, 6, 3, 13, 5, 0), Roster("2025-06-03")["Break1Shiftin"]);
        }

        [Theory]
        [InlineData(false, 0, "", 480)]
        [InlineData(true, 0, "", 480)]
        [InlineData(false, 1, "", 480)]
        [InlineData(true, 1, "", 480)]
        [InlineData(false, 1, "12:55 14:05", 470)]
        [InlineData(true, 1, "12:55 14:05", 470)]
        public void FirstInLastOutLessLunchDeductsTheBreak(bool inOut, int lunchdeduct, string lunch, double hours)
        {
            // The punches run from 09:00 to 18:00, which is 540 minutes. Without lunch punches,
            // 480 is expected, which is 540 less the 60-minute shift break. With lunch punches at
            // 12:55 and 14:05, 470 is expected, which is 540 less the 70 minutes between them.
            db.Execute("update Mst_Shift set WorkHrCalc=3, lunchdeduct=" + lunchdeduct + ", MaxEarlyComming2='0.15', MaxLateGoing2='0.15'");
            db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "RB-Series", In_out1 = "In/Out" });
            Punch("2025-06-03", ("09:00 " + lunch + " 18:00").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal(hours, Num(Calculated(inOut, "2025-06-03"), "HoursWorked"));
        }

        [Theory]
        [InlineData("09:20", "18:00", "P-LT", 0.9)]
        [InlineData("09:45", "18:00", "P/2-LT", 0.5)]
        [InlineData("10:30", "18:00", "P/2-LT", 0.05)]
        [InlineData("09:00", "17:15", "P/2-EG", 0.5)]
        public void LateAndEarlySlabsDeductFromTheDay(string @in, string @out, string status, double present)
        {
            // Late and early slabs of 15, 30, 60 and 120 minutes deduct 10, 50, 95 and 100
            // percent. Arriving at 09:20 is 20 minutes late, which deducts 10%, leaving 0.9.
            // Arriving at 09:45 is 45 minutes late, which deducts 50%, leaving 0.5. Arriving at
            // 10:30 is 90 minutes late, which deducts 95%, leaving 0.05. Leaving at 17:15 is 45
            // minutes early, which deducts 50%.
            db.Execute("update Mst_EmpOfficeTime set chkativelate=1, txtLate1='0:15', txtLate2='0:30', txtLate3='1:00', txtLate4='2:00'," +
                " cboLateded1=10, cboLateded2=50, cboLateded3=95, cboLateded4=100, chkActiveEralygoing=1, txtEalry1='0:15', txtEalry2='0:30'," +
                " txtEalry3='1:00', txtEalry4='2:00', cboEarlyded1=10, cboEarlyded2=50, cboEarlyded3=95, cboEarlyded4=100");
            Punch("2025-06-03", @in, @out);
            DataRow r = Day("2025-06-03");
            Assert.Equal(status, r["Status"]);
            // The comparison uses 6 decimal places, because 1 - 0.95 and the like are not exact in
            // floating point.
            Assert.Equal(present, Num(r, "PresentValue"), 6);
            Assert.Equal(1 - present, Num(r, "AbsentValue"), 6);
        }

        /// <summary>
        /// The expected minutes match the shift's 09:00-18:00 hours. Formula 1 with 08:30-19:30
        /// gives the 90 minutes after 18:00. Formula 2 with 09:20-19:30 gives 90 after less 20
        /// late, which is 70. Formula 3 with 08:30-19:30 gives 30 early in plus 90 after, which is
        /// 120. With IgnoreOTSetting at 0:30, 20 minutes over gives 0, and 40 minutes over is kept
        /// whole.
        /// </summary>
        [Theory]
        [InlineData(1, 1, "0:00", "08:30", "19:30", 90)]
        [InlineData(1, 2, "0:00", "09:20", "19:30", 70)]
        [InlineData(1, 3, "0:00", "08:30", "19:30", 120)]
        [InlineData(0, 1, "0:00", "08:30", "19:30", 0)]
        [InlineData(1, 1, "0:30", "09:00", "18:20", 0)]
        [InlineData(1, 1, "0:30", "09:00", "18:40", 40)]
        public void OvertimeByTheShiftsFormula(int overTime, int otFormula, string ignoreOT, string @in, string @out, double ot)
        {
            db.Execute("update Mst_Shift set OTFormula=" + otFormula);
            db.Execute("update Mst_EmpOfficeTime set OverTime=" + overTime + ", EnableShowLunchAsOt=1, IgnoreOTSetting='" + ignoreOT + "'");
            Punch("2025-06-03", @in, @out);
            DataRow r = Day("2025-06-03");
            Assert.Equal(ot, Num(r, "OtDuration"));
            Assert.Equal(ot, Num(r, "OT1"));
            // OtAmount is minutes times the 120 OTRate per hour: 90 minutes gives 180. It is
            // checked only when IgnoreOTSetting is 0:00.
            if (ignoreOT == "0:00") Assert.Equal(ot * 120 / 60, Num(r, "OtAmount"));
            Assert.Equal("P", r["Status"]);
        }

        [Fact]
        public void WeekOffsInTheRoster()
        {
            // Sundays off, and of the Mondays only the first.
            db.Execute("update Mst_Employee set SecondOffDay='Monday', SecondOffDayType='Full', SecondWeekOffDays='1'");
            // Rostering any June day fills the whole month. 2 June is the first Monday and is off.
            // The other Mondays keep the GEN shift with WO_Value 0.
            Day("2025-06-03");
            foreach (string day in new[] { "2025-06-01", "2025-06-02", "2025-06-08", "2025-06-15", "2025-06-22", "2025-06-29" })
            {
                Assert.Equal("OFF", Roster(day)["Shift"]);
                Assert.Equal(1.0, Num(Roster(day), "WO_Value"));
            }
            foreach (string day in new[] { "2025-06-09", "2025-06-16", "2025-06-23", "2025-06-30" })
            {
                Assert.Equal("GEN", Roster(day)["Shift"]);
                Assert.Equal(0.0, Num(Roster(day), "WO_Value"));
            }
        }

        [Theory]
        [InlineData(false, "AWAasAAA", "2023-01-01", "2022-12-31", "WO")]
        [InlineData(true, "AWAasAAA", "2023-01-01", "2022-12-31", "WO")]
        [InlineData(false, "HLAasAAA", "2023-01-01", "2022-12-31", "WO")]
        [InlineData(true, "HLAasAAA", "2023-01-01", "2022-12-31", "WO")]
        [InlineData(false, "AWAasAAA", "2025-06-08", "2024-06-09", "A")]
        [InlineData(true, "AWAasAAA", "2025-06-08", "2024-06-09", "A")]
        [InlineData(false, "HLAasAAA", "2025-06-08", "2024-06-09", "A")]
        [InlineData(true, "HLAasAAA", "2025-06-08", "2024-06-09", "A")]
        public void AWeekOffNeedsAPunchTheDayBeforeOrAfter(bool inOut, string setting, string offDay, string punchDay, string status)
        {
            // The start and join dates move back to 2022 so that the 2023 and 2024 dates fall
            // inside the employee's roster.
            db.Execute("update Mst_Shift set " + setting + "=1");
            // 1 January 2023 is a Sunday with a punch the day before, so it stays WO. For 8 June
            // 2025 the only punch is a year earlier, so neither neighbour has a punch and the day
            // becomes A.
            db.Execute("update Mst_Employee set ShiftStartDate='2022-01-01 00:00:00', DateofJoin='2022-01-01 00:00:00'");
            db.Insert("Mst_MachineType1", new { MachineNo = 1, MachineType = "RB-Series", In_out1 = "In/Out" });
            Punch(punchDay, "09:00", "18:00");
            DataRow r = Calculated(inOut, offDay);
            Assert.Equal("OFF", r["Shift"]);
            Assert.Equal(status, r["Status"]);
        }

        [Fact]
        public void AHolidayAfterAWeekOffMovesThePunchLookToTheDayAfterIt()
        {
            // 8 June is a Sunday off and 9 June is a GEN holiday. The only punch is on 10 June,
            // the day after the holiday, and that is enough to keep the Sunday as WO.
            db.Execute("update Mst_Shift set AWAasAAA=1");
            db.Insert("Mst_Holiday", new { HolidayDate = new DateTime(2025, 6, 9), HolidayName = "Founders' Day", EmpId = "GEN" });
            Punch("2025-06-10", "09:00", "18:00");
            Assert.Equal("WO", Day("2025-06-08")["Status"]);
        }

        [Fact]
        public void WorkOnAWeekOffIsOvertime()
        {
            // 4 hours from 09:00 to 13:00 on a Sunday count as 240 minutes of overtime, booked in
            // OT2 and not OT1. The day keeps WO_Value 1, and its present and absent values stay at
            // 0.
            Punch("2025-06-08", "09:00", "13:00");
            DataRow r = Day("2025-06-08");
            Assert.Equal("POW", r["Status"]);
            Assert.Equal(1.0, Num(r, "WO_Value"));
            Assert.Equal(0.0, Num(r, "PresentValue"));
            Assert.Equal(0.0, Num(r, "AbsentValue"));
            Assert.Equal(240.0, Num(r, "OtDuration"));
            Assert.Equal(240.0, Num(r, "OT2"));
            Assert.Equal(0.0, Num(r, "OT1"));
        }

        [Theory]
        [InlineData("GEN", false, "HLD", 1.0, 0.0)]
        [InlineData("GEN", true, "POH", 1.0, 480.0)]
        [InlineData("NGT", false, "A", 0.0, 0.0)]
        public void HolidayForTheShift(string holidayShifts, bool punched, string status, double holiday, double ot3)
        {
            // Mst_Holiday's EmpId holds the shift codes the holiday applies to. A GEN holiday
            // without punches is HLD. Working 09:00-17:00 on it gives POH with 480 minutes in OT3.
            // A holiday for NGT leaves this GEN employee absent.
            db.Insert("Mst_Holiday", new { HolidayDate = new DateTime(2025, 6, 5), HolidayName = "Founders' Day", EmpId = holidayShifts });
            if (punched) Punch("2025-06-05", "09:00", "17:00");
            DataRow r = Day("2025-06-05");
            Assert.Equal(status, r["Status"]);
            Assert.Equal(holiday, Num(r, "Holiday_Value"));
            Assert.Equal(1 - holiday, Num(r, "AbsentValue"));
            Assert.Equal(0.0, Num(r, "PresentValue"));
            Assert.Equal(ot3, Num(r, "OT3"));
        }

        [Fact]
        public void AHolidayForAnotherShiftLaterInTheRangeIsAWorkingDay()
        {
            // Both days are calculated in a single range. The NGT holiday on 6 June must not count
            // for this GEN employee, and the GEN holiday on 5 June must still count.
            db.Insert("Mst_Holiday", new { HolidayDate = new DateTime(2025, 6, 5), HolidayName = "Founders' Day", EmpId = "GEN" });
            db.Insert("Mst_Holiday", new { HolidayDate = new DateTime(2025, 6, 6), HolidayName = "Night Shift Day", EmpId = "NGT" });
            DateTime from = new DateTime(2025, 6, 5), to = new DateTime(2025, 6, 6);
            AttendanceProcess_Access.GenerateDutyRegisterforMonth(1, from, to, Database._WF_APPLICATION, null, null);
            AttendanceProcess_Access.CalculateAttendance(1, from, to, Database._WF_APPLICATION, AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode"));
            Assert.Equal("HLD", Roster("2025-06-05")["Status"]);
            Assert.Equal("A", Roster("2025-06-06")["Status"]);
            Assert.Equal(0.0, Num(Roster("2025-06-06"), "Holiday_Value"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void HolidayInTheRosterUnderADayFirstCulture(bool inOut)
        {
            // Builds the whole of June under en-GB, which puts the day before the month, through
            // either roster builder. The holiday must still land on 5 June.
            db.Insert("Mst_Holiday", new { HolidayDate = new DateTime(2025, 6, 5), HolidayName = "Founders' Day", EmpId = "GEN" });
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                if (inOut) AttendanceProcess_Access_inOut.GenerateDutyRegisterforMonth(1, new DateTime(2025, 6, 1), new DateTime(2025, 6, 30), Database._WF_APPLICATION);
                else AttendanceProcess_Access.GenerateDutyRegisterforMonth_nouse(1, new DateTime(2025, 6, 1), new DateTime(2025, 6, 30), Database._WF_APPLICATION);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal("HLD", Roster("2025-06-05")["Status"]);
            Assert.Equal(1.0, Num(Roster("2025-06-05"), "Holiday_Value"));
        }

        [Theory]
        [InlineData("Dur4", "Full Day", "CL-CL", 1.0, 0.0)]
        [InlineData("Dur2", "Half Day", "A-CL", 0.5, 0.5)]
        [InlineData("Dur1", "Quarter", "A-CL", 0.25, 0.75)]
        public void LeaveOnADayWithoutPunches(string durColumn, string duration, string status, double leave, double absent)
        {
            db.Insert("Mst_LeaveType", new { LTypeCode = "CL", LTypeName = "Casual Leave" });
            // The leave runs from 4 to 5 June, with the duration stored in the column the case
            // names. A full day gives CL-CL with a leave value of 1. A half day gives A-CL with
            // 0.5 leave and 0.5 absent. A quarter gives 0.25 leave and 0.75 absent. No punches
            // exist, so PresentValue stays 0.
            db.Execute("insert into Mst_LeaveApplication (EmpId, LeaveId, FromDate, ToDate, " + durColumn + ", Reason, ApprovedStatus) values " +
                "(1, 1, '2025-06-04 00:00:00', '2025-06-05 00:00:00', '" + duration + "', 'Family', 'Approved')");
            DataRow r = Day("2025-06-04");
            Assert.Equal(status, r["Status"]);
            Assert.Equal(leave, Num(r, "LeaveValue"));
            Assert.Equal(absent, Num(r, "AbsentValue"));
            Assert.Equal(0.0, Num(r, "PresentValue"));
            Assert.Equal("CL", r["LeaveCode"]);
        }

        [Fact]
        public void RotationCarriesOverIntoTheNextMonth()
        {
            // The two extra shifts for the rotation have start and end times only. The rotation is
            // MOR then EVE, in blocks of 7 working days.
            db.Insert("Mst_Shift", new { ShiftCode = "MOR", StartTime = "6.00", EndTime = "14.00" });
            db.Insert("Mst_Shift", new { ShiftCode = "EVE", StartTime = "14.00", EndTime = "22.00" });
            db.Execute("update Mst_Employee set ShiftType='Rotational', ShiftPatternId='MOR,EVE', ShiftCode='MOR', ShiftRemaindays=7");
            // May: MOR from the 1st for 7 working days, then EVE for 7, MOR, and EVE from the 26th with one day left.
            Day("2025-05-20");
            Assert.Equal("EVE", Roster("2025-05-31")["Shift"]);
            // June continues May's EVE block: 2 June is its last day, and 1 June is a Sunday off.
            // MOR then runs for 7 working days, 3-7, 9 and 10 June, so EVE starts again on 11
            // June.
            Day("2025-06-02");
            Assert.Equal("EVE", Roster("2025-06-02")["Shift"]);
            Assert.Equal("MOR", Roster("2025-06-03")["Shift"]);
            Assert.Equal("EVE", Roster("2025-06-11")["Shift"]);
        }

        [Theory]
        [InlineData("Fixed", "", "GS", "GS", false)]
        [InlineData("Rotational", "GS,NS", "NS", "GS", false)]
        [InlineData("Rotational", "GS,NS", "NS", "GS", true)]
        public void TwoCharacterShiftCodesFollowTheirPattern(string type, string pattern, string secondBlock, string thirdBlock, bool inOut)
        {
            db.Insert("Mst_Shift", new { ShiftCode = "GS", StartTime = "9.00", EndTime = "18.00" });
            db.Insert("Mst_Shift", new { ShiftCode = "NS", StartTime = "21.00", EndTime = "6.00" });
            // Blocks of 6 days (CDays and ShiftRemaindays). A fixed employee stays on GS in every
            // block, while a rotational GS,NS employee alternates between GS and NS.
            db.Execute("update Mst_Employee set ShiftType='" + type + "', ShiftPatternId='" + pattern + "', ShiftCode='GS', ShiftRemaindays=6, CDays=6");
            DateTime d = new DateTime(2025, 6, 2);
            // Rostering 2 June builds the whole month under both builders. Reading days in the
            // second, third and fourth blocks checks that the alternation holds beyond the first
            // block.
            if (inOut) AttendanceProcess_Access_inOut.GenerateDutyRegisterforMonth(1, d, d, Database._WF_APPLICATION);
            else AttendanceProcess_Access.GenerateDutyRegisterforMonth(1, d, d, Database._WF_APPLICATION, null, null);
            // Blocks of six working days, each Sunday off: 2-7 June, 9-14, 16-21, 23-28.
            Assert.Equal("GS", Roster("2025-06-02")["Shift"]);
            Assert.Equal(secondBlock, Roster("2025-06-10")["Shift"]);
            Assert.Equal(thirdBlock, Roster("2025-06-17")["Shift"]);
            Assert.Equal(secondBlock, Roster("2025-06-24")["Shift"]);
        }
    }
}
