/*
 * Drives the program's screens end to end: each test seeds rows through TestDb, opens a real form,
 * fills its private controls found by reflection, calls its event handlers directly, then checks
 * database rows, grid contents and the last message box text. The constructor seeds a signed-in
 * admin and the static Database settings every screen reads, so the tests share that static state,
 * as well as Paysetup.status, which some tests set by hand. Open, Get, Run and Pick are the common
 * path: show the form so its load code runs, reach a named field, invoke a handler with a null
 * sender, and make a grid row current before a click handler reads it. A local SMTP sink and an
 * HttpListener capture what the mail and API screens send, and a timer-driven Dialogs helper
 * answers modal windows. Dispose disposes every open form before the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using Zaltezo._7;

namespace Zaltezo.Tests
{
    /// <summary>
    /// The leave, shift, pay, mail, CSV, API and count screens in MS ACCESS mode, driven through their own handlers.
    /// </summary>
    public class ScreensTests : IDisposable
    {
        /// <summary>
        /// Every test seeds and checks data through this helper: Insert adds a row from an
        /// anonymous object, Execute runs a statement, Rows returns a query's DataTable, and Folder
        /// gives a directory for CSV, certificate and export files.
        /// </summary>
        readonly TestDb db = new TestDb();
        /// <summary>
        /// Assertions read the screens' message boxes from here: Last is compared with the most
        /// recent text, and Texts with all texts in the order they appeared.
        /// </summary>
        readonly MessageBoxes boxes = new MessageBoxes();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the same seed: one
        /// admin user, plus one company, branch, department and designation that the Employee
        /// helper refers to by id 1.
        /// </summary>
        public ScreensTests()
        {
            // The signed-in admin, as oldLogin leaves Database after an MS ACCESS login; every screen code is granted.
            db.Insert("Mst_User", new { User_Login_Id = "admin", User_Name = "admin", User_Password = "admin",
                per = string.Concat(Enumerable.Range(1, 120).Select(i => i + ",")), Branch_per = "1,", Company_per = "1,", dept_per = "1" });
            // uid 1 is the admin row inserted above, the first row of Mst_User; the password test
            // later checks the row with User_Id 1. Its per list is "1,2,...,120," with a comma
            // after each code, and Screen_OpensForAUserWhoseRightEndsTheListWithoutAComma replaces
            // it with a list that ends without one.
            Database.uid = "1";
            Database.utype = "admin";
            Database.language = "English";
            Database.Company_Per = "1";
            // Company_Per and Branch_Per of "1" limit the screens to company 1 and branch 1. That
            // is why the branch tests add a second branch and expect its rows and employees to
            // stay out of the lists.
            Database.Branch_Per = "1";
            // The company's e-mail address is where the performance report mails go, as the To
            // header check in the mail test shows.
            db.Insert("Mst_Company", new { CompanyName = "Acme", EmailId = "boss@example.com" });
            db.Insert("Mst_Branch", new { Branch_Name = "Main", CompanyId = 1 });
            db.Insert("Mst_Department", new { Dept_Name = "Works" });
            db.Insert("Mst_Designation", new { Desig_Name = "Fitter" });
        }

        /// <summary>
        /// Adds an employee whose card number equals its code and who belongs to department and
        /// designation 1, with the matching names also written out. EmpIds follow insertion order,
        /// so the first call gives EmpId 1, and the attendance, opening and salary rows in the
        /// tests refer to employees by that number.
        /// </summary>
        void Employee(string code, string name, string shift = "GEN", int branch = 1)
        {
            db.Insert("Mst_Employee", new { EmpCode = code, CardNo = code, EmpName = name, CompanyId = 1, BranchId = branch, DeptId = 1,
                DesigId = 1, ReginDate = "", ShiftCode = shift, CompanyNames = "Acme", Branch_Names = "Main", Dept_Names = "Works",
                Desig_Names = "Fitter" });
        }

        /// <summary>
        /// Forms are disposed first, from an array copy of OpenForms because disposing a form
        /// removes it from that collection. The message box capture and the database follow, so no
        /// screen still holds the database when it is disposed.
        /// </summary>
        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Dispose();
            boxes.Dispose();
            db.Dispose();
        }

        /// <summary>
        /// Show followed by DoEvents lets the Load handler and any queued messages run, so the
        /// grids and lists a screen fills on load are ready when the test reads them.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Finds an instance field by name, public or private, on the form's runtime type and casts
        /// it. A wrong name makes GetField return null, so the call throws NullReferenceException;
        /// a wrong type throws InvalidCastException.
        /// </summary>
        static T Get<T>(Form form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Calls a handler the way its event would, with a null sender and EventArgs.Empty unless
        /// other arguments are given. An exception thrown inside comes out wrapped in
        /// TargetInvocationException, which the leave opening test relies on.
        /// </summary>
        static void Run(Form form, string handler, EventArgs e = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>
        /// Makes the row current through its first visible cell, because a hidden cell cannot
        /// become the current cell. The grid click handlers then read that current row.
        /// </summary>
        static void Pick(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // ---- leave types (LeaveMaster) ----

        LeaveMaster SaveLeave(LeaveMaster form, string code, string name, bool carry)
        {
            // Fills code, name and the carry-forward box, then saves. The same form is returned so
            // a test can chain saves and read the grid the save refreshed.
            Get<TextBox>(form, "txtLeaveCode").Text = code;
            Get<TextBox>(form, "txtLeaveTypeName").Text = name;
            Get<CheckBox>(form, "checkBox_IsLeaveCarryForward").Checked = carry;
            Run(form, "btnSave_Click");
            return form;
        }

        [Fact]
        public void LeaveTypes_AreAddedEditedAndDeleted()
        {
            LeaveMaster form = SaveLeave(Open<LeaveMaster>(), "CL", "Casual Leave", false);
            SaveLeave(form, "EL", "Earned Leave", true);
            DataGridView grid = Get<DataGridView>(form, "gv_LeaveDetails");
            // Both saves appear as two grid rows, so each save reloads the grid from the table.
            Assert.Equal(2, grid.Rows.Count);

            // Clicking the first row loads CL back into the boxes. Saving the same code afterwards
            // updates that row rather than adding one, which the renamed LTypeName below shows.
            Pick(grid, 0);
            Run(form, "gv_LeaveDetails_Click");
            Assert.Equal("CL", Get<TextBox>(form, "txtLeaveCode").Text);
            SaveLeave(form, "CL", "Casual", false);
            Assert.Equal("Casual", db.Rows("select LTypeName from Mst_LeaveType where LTypeCode='CL'").Rows[0][0]);
            // The carry-forward box ticked on the EL save is stored as isAccrual true.
            Assert.Equal(true, db.Rows("select isAccrual from Mst_LeaveType where LTypeCode='EL'").Rows[0][0]);

            // Row 1 is EL. Once it is deleted, the only code left in the table is CL.
            Pick(grid, 1);
            Run(form, "gv_LeaveDetails_Click");
            Run(form, "btnDelete_Click");
            Assert.Equal("Record Deleted Successfully", boxes.Last);
            Assert.Equal(new object[] { "CL" }, db.Rows("select LTypeCode from Mst_LeaveType").Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void LeaveType_DuplicateCodeIsRefused()
        {
            // Saving an existing code without first picking its row is refused with a message, and
            // the table keeps one row.
            LeaveMaster form = SaveLeave(Open<LeaveMaster>(), "CL", "Casual Leave", false);
            SaveLeave(form, "CL", "Casual Leave again", false);
            Assert.Equal("Message: This  Record Already Exist in Database.", boxes.Last);
            Assert.Equal(1, db.Rows("select * from Mst_LeaveType").Rows.Count);
        }
    

        // ---- leave opening (LeaveMaster -> LeaveOpening_Entry) ----

        [Fact]
        public void LeaveOpening_IsWrittenForTheCheckedEmployees_WithTheCarriedBalance()
        {
            // The current year is used because the screen carries balances from the year before
            // the one typed in. The seeded opening and the leave taken therefore sit in year - 1.
            int year = DateTime.Now.Year;
            db.Insert("Mst_LeaveType", new { LTypeCode = "CL", LTypeName = "Casual", isAccrual = 0 });
            db.Insert("Mst_LeaveType", new { LTypeCode = "EL", LTypeName = "Earned", isAccrual = 1 });
            Employee("E1", "Asha");
            Employee("E2", "Bala");
            Employee("E3", "Chitra");
            // Worked example for EL, an accrual type: employee 1 opened last year with 12 and took
            // 4.5, so 7.5 carries over, and the 10 typed now gives 17.5. Employee 2 has nothing to
            // carry and gets 10. CL is not accrual, so both get 6.
            db.Insert("Mst_LeaveOpening", new { LeaveTypeId = 2, YearNo = year - 1, Opening = 12.0, LTypeCode = "EL", EmpId = 1 });
            db.Insert("Tran_Attendance", new { EmpId = 1, DateOffice = new DateTime(year - 1, 5, 2), LeaveCode = "EL", LeaveAmount = 4.5 });

            LeaveOpening_Entry form = Open<LeaveOpening_Entry>();
            // Few Employee is chosen so the employee list is used. It shows all three employees,
            // but only the first two are ticked, so employee 3 gets no opening rows.
            Get<RadioButton>(form, "rb_FewEmployee").Checked = true;
            CheckedListBox employees = Get<CheckedListBox>(form, "checkedListBox5_Employee");
            Assert.Equal(3, employees.Items.Count);
            employees.SetItemChecked(0, true);
            employees.SetItemChecked(1, true);
            Get<TextBox>(form, "txtYear").Text = year.ToString();
            // txtLeave1 and txtLeave2 take the amounts for the leave types in order, CL then EL,
            // which the result stores as LeaveTypeId 1 and 2.
            Get<TextBox>(form, "txtLeave1").Text = "6";
            Get<TextBox>(form, "txtLeave2").Text = "10";
            Run(form, "btnSave_Click");

            DataTable rows = db.Rows("select EmpId, LTypeCode, LeaveTypeId, Opening from Mst_LeaveOpening where YearNo = " + year + " order by EmpId, LTypeCode");
            Assert.Equal(new[] { "1 CL 1 6", "1 EL 2 17.5", "2 CL 1 6", "2 EL 2 10" },
                rows.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));

            // A blanked amount stops the save before it deletes a row, and the wait form closes.
            Get<TextBox>(form, "txtLeave1").Text = "";
            Assert.Throws<TargetInvocationException>(() => Run(form, "btnSave_Click"));
            Assert.Empty(Application.OpenForms.OfType<WaitForm>());
            // Four rows are still present, the same as after the first save.
            Assert.Equal(4, db.Rows("select * from Mst_LeaveOpening where YearNo = " + year).Rows.Count);
        }
    

        // ---- shifts (ShiftMaster) ----

        // Each time box loses the focus after its text, as it does before Save's click.
        ShiftMaster SaveShift(ShiftMaster form, string code, string name, string start, string end)
        {
            // Code and name go into plain text boxes; the times go into masked boxes in hh:mm
            // form.
            Get<TextBox>(form, "txtShiftCode").Text = code;
            Get<TextBox>(form, "txtShiftName").Text = name;
            Get<MaskedTextBox>(form, "txtStartTimee").Text = start;
            Run(form, "txtStartTimee_Leave");
            Get<MaskedTextBox>(form, "txtEndTimee").Text = end;
            Run(form, "txtEndTimee_Leave");
            // The save comes after both Leave handlers, so it sees the times as the Leave handlers
            // left them.
            Run(form, "btnSave_Click");
            return form;
        }

        [Fact]
        public void Shifts_AreAddedEditedAndFound()
        {
            ShiftMaster form = SaveShift(Open<ShiftMaster>(), "GEN", "General", "09:00", "17:30");
            SaveShift(form, "NGT", "Night", "22:00", "06:00");
            Assert.Equal("Message: Your Record Successfully Saved", boxes.Last);
            // Times are stored as hours.minutes numbers, and the duration is end minus start in
            // hours and minutes. So 09:00 to 17:30 gives 8.30, and the night shift from 22:00 to
            // 06:00 crosses midnight and still gives 8.00.
            Assert.Equal(new[] { "GEN General 9.00 17.30 8.30", "NGT Night 22.00 6.00 8.00" },
                db.Rows("select ShiftCode, ShiftName, StartTime, EndTime, ShiftDuration from Mst_Shift order by ShiftId")
                    .Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));

            DataGridView grid = Get<DataGridView>(form, "gv_ShiftDetails");
            // Picking row 0 loads GEN back, with its start time shown again in the hh:mm mask.
            Pick(grid, 0);
            Run(form, "gv_ShiftDetails_Click");
            Assert.Equal("09:00", Get<MaskedTextBox>(form, "txtStartTimee").Text);
            // Saving GEN after picking it updates ShiftId 1 in place, so the name and start time
            // change and the table still holds two shifts.
            SaveShift(form, "GEN", "General Day", "09:30", "17:30");
            Assert.Equal("General Day 9.30", string.Join(" ", db.Rows("select ShiftName, StartTime from Mst_Shift where ShiftId = 1").Rows[0].ItemArray));
            Assert.Equal(2, db.Rows("select * from Mst_Shift").Rows.Count);

            // Typing into the search box filters the grid's DataTable straight away, with no
            // button; NG matches only NGT.
            Get<TextBox>(form, "txtSearchShift").Text = "NG";
            Assert.Equal(new object[] { "NGT" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["Shift Code"]));
        }

        [Fact]
        public void Shift_DuplicateCodeIsRefused_AndTheNewestShiftKeepsItsSettings()
        {
            ShiftMaster form = SaveShift(Open<ShiftMaster>(), "GEN", "General", "09:00", "17:30");
            SaveShift(form, "NGT", "Night", "22:00", "06:00");
            // The whole NGT row is kept as text, so the refused save below can be shown to leave
            // every column of the newest shift untouched.
            string night = string.Join(" ", db.Rows("select * from Mst_Shift where ShiftCode = 'NGT'").Rows[0].ItemArray);

            // A setting is changed before the duplicate save. If the refused save wrote to the
            // most recent shift, the NGT row would no longer equal the text kept above.
            Get<CheckBox>(form, "checkBox_1stWeekOff").Checked = true;
            SaveShift(form, "GEN", "General again", "08:00", "16:00");
            Assert.Equal("Message: This Record Alaready Exist", boxes.Last);
            Assert.Equal(2, db.Rows("select * from Mst_Shift").Rows.Count);
            Assert.Equal(night, string.Join(" ", db.Rows("select * from Mst_Shift where ShiftCode = 'NGT'").Rows[0].ItemArray));
        }

        [Fact]
        public void Shift_IsNotDeletedWhileAnEmployeeUsesIt()
        {
            ShiftMaster form = SaveShift(Open<ShiftMaster>(), "GEN", "General", "09:00", "17:30");
            Employee("E1", "Asha", "GEN");
            DataGridView grid = Get<DataGridView>(form, "gv_ShiftDetails");
            Pick(grid, 0);
            Run(form, "gv_ShiftDetails_Click");
            // The delete handler acts on the grid rows whose Select check box is ticked.
            grid.Rows[0].Cells["Select"].Value = true;
            Run(form, "btnDelete_Click");
            Assert.Equal("Message: This Shift Can't be Delete. Used Some where", boxes.Last);
            Assert.Equal(1, db.Rows("select * from Mst_Shift").Rows.Count);

            // Once no employee uses GEN, the same delete goes through and the table is empty.
            db.Execute("delete from Mst_Employee");
            Run(form, "btnDelete_Click");
            Assert.Equal("This Record Deleted Successfully", boxes.Last);
            Assert.Equal(0, db.Rows("select * from Mst_Shift").Rows.Count);
        }
    

        // ---- shift change for a date range (ShiftChange) ----

        void Day(int empId, DateTime date, string shift)
        {
            // Writes one attendance day with the same code as both the planned and the attended
            // shift. The tests then read Shift or ShiftAttended to see which column a screen
            // changed.
            db.Insert("Tran_Attendance", new { EmpId = empId, DateOffice = date, Shift = shift, ShiftAttended = shift });
        }

        [Fact]
        public void ShiftChange_SetsTheShiftOnTheRangeForTheCheckedEmployees_ExceptOffDays()
        {
            db.Insert("Mst_Shift", new { ShiftCode = "GEN", ShiftName = "General" });
            db.Insert("Mst_Shift", new { ShiftCode = "NGT", ShiftName = "Night" });
            Employee("E1", "Asha");
            Employee("E2", "Bala");
            // Five days from the first. Employee 1's third day is OFF; employee 2 works GEN on all
            // five.
            DateTime first = new DateTime(2024, 3, 1);
            for (int d = 0; d < 5; d++)
            {
                Day(1, first.AddDays(d), d == 2 ? "OFF" : "GEN");
                Day(2, first.AddDays(d), "GEN");
            }

            ShiftChange form = Open<ShiftChange>();
            // The range covers the second to the fourth day.
            Get<DateTimePicker>(form, "txtdate").Value = first.AddDays(1);
            Get<DateTimePicker>(form, "txttodate").Value = first.AddDays(3);
            // Saving before a shift is chosen only shows a prompt.
            Run(form, "btnSave_Click");
            Assert.Equal("Message: Please select a shift.", boxes.Last);
            // Index 2 of the shift list is the night shift, as the result shows.
            Get<ComboBox>(form, "cb_SelectShift").SelectedIndex = 2;
            Get<RadioButton>(form, "rb_FewEmployee").Checked = true;
            CheckedListBox employees = Get<CheckedListBox>(form, "checkedListBox5_Employee");
            // The list items are DataRowViews with EmpId in column 0, so the position of EmpId 1
            // is looked up rather than assumed.
            employees.SetItemChecked(employees.Items.Cast<DataRowView>().ToList().FindIndex(r => r[0].ToString() == "1"), true);
            Run(form, "btnSave_Click");

            Assert.Equal("Message: Shift Change Successfully.", boxes.Last);
            // Worked result for employee 1: days two and four become NGT, day three stays OFF, and
            // days one and five lie outside the range. Employee 2 was not ticked and keeps GEN on
            // every day, in both columns.
            Assert.Equal("GEN NGT OFF NGT GEN | GEN GEN GEN GEN GEN",
                string.Join(" ", db.Rows("select Shift from Tran_Attendance where EmpId = 1 order by DateOffice").Rows.Cast<DataRow>().Select(r => r[0])) + " | " +
                string.Join(" ", db.Rows("select ShiftAttended from Tran_Attendance where EmpId = 2 order by DateOffice").Rows.Cast<DataRow>().Select(r => r[0])));
        }

        [Fact]
        public void ShiftChange_AllCompany_ListsOnlyThePermittedBranches()
        {
            db.Insert("Mst_Branch", new { Branch_Name = "North", CompanyId = 1 });

            ShiftChange form = Open<ShiftChange>();
            // Few Company is set first, so setting All Company afterwards is a real change of the
            // radio pair. The second branch lies outside Branch_Per and must not be listed.
            Get<RadioButton>(form, "rb_FewCompany").Checked = true;
            Get<RadioButton>(form, "rb_AllCompany").Checked = true;
            Assert.Equal(new[] { "Main" }, Get<CheckedListBox>(form, "checkedListBox2_Branch").Items.Cast<DataRowView>().Select(r => r[1].ToString()));
        }
    

        // ---- auto shift and roster generation (AutoShiftMaster, Roaster_Shift) ----

        static void CheckWhere(CheckedListBox list, Func<DataRowView, bool> which)
        {
            // Sets every item's check state from the predicate and unticks the rest, so a list
            // starts from exactly the wanted selection.
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, which((DataRowView)list.Items[i]));
        }

        [Fact]
        public void AutoShift_StoresTheCheckedShiftIdsOnTheCheckedEmployees()
        {
            // NGT is inserted first, so it gets ShiftId 1 and GEN gets ShiftId 2. The screen lists
            // shifts by code, with GEN first.
            db.Insert("Mst_Shift", new { ShiftCode = "NGT", ShiftName = "Night" });
            db.Insert("Mst_Shift", new { ShiftCode = "GEN", ShiftName = "General" });
            Employee("E1", "Asha");
            Employee("E2", "Bala");

            AutoShiftMaster form = Open<AutoShiftMaster>();
            Get<RadioButton>(form, "optFewEmployee").Checked = true;
            CheckWhere(Get<CheckedListBox>(form, "chkemployeelist"), r => r[0].ToString() == "1");
            Get<CheckBox>(form, "ChkAutoshift").Checked = true;
            CheckedListBox shifts = Get<CheckedListBox>(form, "ChkAutoshift1");
            Assert.Equal(new[] { "GEN", "NGT" }, shifts.Items.Cast<DataRowView>().Select(r => r[1].ToString()));
            CheckWhere(shifts, r => true);
            // The process runs with employee 1 ticked and both shifts ticked.
            Run(form, "btnProcess_Click");

            Assert.Equal("Message: Shift Process Done !!!! :", boxes.Last);
            // The ticked shifts are stored in list order, GEN's id 2 then NGT's id 1, giving
            // "2,1". Employee 2 was not ticked and keeps blank values.
            Assert.Equal(new[] { "True 2,1", " " },
                db.Rows("select IsAutoShift, Auto_Shifts from Mst_Employee order by EmpId").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));

            // Unticked, the save switches auto shift off again.
            Get<CheckBox>(form, "ChkAutoshift").Checked = false;
            // The second run sets IsAutoShift to False and also empties Auto_Shifts for the ticked
            // employee.
            Run(form, "btnProcess_Click");
            Assert.Equal("Message: Shift Process Done !!!! :", boxes.Last);
            Assert.Equal(new[] { "False ", " " },
                db.Rows("select IsAutoShift, Auto_Shifts from Mst_Employee order by EmpId").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
        }

        [Fact]
        public void AutoShift_AllBranch_ListsAndUpdatesOnlyThePermittedBranchesEmployees()
        {
            db.Insert("Mst_Branch", new { Branch_Name = "North", CompanyId = 1 });
            db.Insert("Mst_Shift", new { ShiftCode = "GEN", ShiftName = "General" });
            Employee("E1", "Asha");
            Employee("E2", "Bala", branch: 2);

            AutoShiftMaster form = Open<AutoShiftMaster>();
            // With no company, branch or employee picked, the process applies to the permitted
            // employees. Only employee 1 in branch 1 changes, and it gets "1", the id of the only
            // shift; employee 2 in branch 2 keeps blank values.
            Get<CheckBox>(form, "ChkAutoshift").Checked = true;
            Run(form, "btnProcess_Click");
            Assert.Equal(new[] { "True 1", " " },
                db.Rows("select IsAutoShift, Auto_Shifts from Mst_Employee order by EmpId").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));

            // A company choice lists all its branches; a designation choice still lists only the permitted branch's employees.
            Get<RadioButton>(form, "FewCompany").Checked = true;
            // Every company is ticked, and then the company and designation handlers are run in
            // turn, as a user's picks would run them.
            CheckWhere(Get<CheckedListBox>(form, "chkcompanylist"), r => true);
            Run(form, "chkcompanylist_SelectedIndexChanged");
            Run(form, "ChkDesignationList_SelectedIndexChanged");
            // The list shows the employee's name in lower case with the code in brackets; the
            // employee in branch 2 is not listed.
            Assert.Equal(new[] { "asha(E1)" }, Get<CheckedListBox>(form, "chkemployeelist").Items.Cast<DataRowView>().Select(r => r[1].ToString()));
        }

        [Theory]
        [InlineData(typeof(Roaster_Shift), 31)]
        [InlineData(typeof(AutoShiftMaster), 33)]
        [InlineData(typeof(LeaveMaster), 9)]
        [InlineData(typeof(LeaveOpening_Entry), 26)]
        [InlineData(typeof(Mail_Config), 53)]
        [InlineData(typeof(Master), 41)]
        public void Screen_OpensForAUserWhoseRightEndsTheListWithoutAComma(Type screen, int right)
        {
            // The rights become "1," plus the screen's own code, with no trailing comma, so each
            // screen must recognise a code that ends the list.
            db.Execute("update Mst_User set per = '1," + right + "'");
            // The theory passes a Type rather than a generic argument, so the screen is built
            // through Activator and shown by hand, the same way Open does it.
            Form form = (Form)Activator.CreateInstance(screen);
            form.Show();
            Application.DoEvents();

            // The screen counts as opened if it is still visible after its load code has run.
            Assert.True(form.Visible);
        }

        [Fact]
        public void Roster_RotatesTheOrderOverWorkingDays_FromTheStartDateToTheEndOfThatYear()
        {
            db.Insert("Mst_Shift", new { ShiftCode = "DAY", ShiftName = "Day" });
            db.Insert("Mst_Shift", new { ShiftCode = "NGT", ShiftName = "Night" });
            Employee("E1", "Asha");
            Employee("E2", "Bala");
            // Employee 1 has one day in the year before the start, three days from the start date
            // to the end of that year with the middle one OFF, and one day in the following year.
            // Employee 2 has one day on the start date.
            Day(1, new DateTime(2023, 12, 30), "GEN");
            Day(1, new DateTime(2024, 12, 29), "GEN");
            Day(1, new DateTime(2024, 12, 30), "OFF");
            Day(1, new DateTime(2024, 12, 31), "GEN");
            Day(1, new DateTime(2025, 1, 1), "GEN");
            Day(2, new DateTime(2024, 12, 29), "GEN");

            Roaster_Shift form = Open<Roaster_Shift>();
            ComboBox pattern = Get<ComboBox>(form, "cboAddpatern");
            // The order is built from the first pattern item and then the second, which the result
            // shows to be DAY and then NGT.
            pattern.SelectedIndex = 0;
            Run(form, "btn_Add_Click");
            pattern.SelectedIndex = 1;
            Run(form, "btn_Add_Click");
            Get<DateTimePicker>(form, "TxtDate").Value = new DateTime(2024, 12, 29);
            Get<RadioButton>(form, "RdDaily").Checked = true;
            Get<RadioButton>(form, "rb_FewEmployee").Checked = true;
            CheckWhere(Get<CheckedListBox>(form, "checkedListBox5_Employee"), r => r[0].ToString() == "1");
            Run(form, "btnSave_Click");

            Assert.Equal("Roaster Shift Save Successfully", Get<Label>(form, "lblsuccess").Text);
            // Worked result: from the start date, only working days take the next code in turn.
            // The start day becomes DAY, the OFF day is passed over, and the next day becomes NGT.
            // The days outside the start year, and employee 2, who was not ticked, keep GEN.
            Assert.Equal("1 GEN, 1 DAY, 1 OFF, 1 NGT, 1 GEN, 2 GEN",
                string.Join(", ", db.Rows("select EmpId, ShiftAttended from Tran_Attendance order by EmpId, DateOffice").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1])));
        }

        [Fact]
        public void Roster_AllBranch_ListsOnlyThePermittedBranchesEmployees()
        {
            db.Insert("Mst_Branch", new { Branch_Name = "North", CompanyId = 1 });
            Employee("E1", "Asha");
            Employee("E2", "Bala", branch: 2);
            Roaster_Shift form = Open<Roaster_Shift>();
            // Running the All Branch handler directly lists only the branch 1 employee. In this
            // list the name and code appear run together.
            Run(form, "rb_AllBranch_CheckedChanged");
            Assert.Equal(new[] { "AshaE1" }, Get<CheckedListBox>(form, "checkedListBox5_Employee").Items.Cast<DataRowView>().Select(r => r[1].ToString()));
        }

        [Fact]
        public void Roster_SearchListsTheMatchingEmployees()
        {
            Employee("E1", "Ramesh");
            Employee("E2", "Bala");
            Roaster_Shift form = Open<Roaster_Shift>();
            Get<RadioButton>(form, "rb_FewEmployee").Checked = true;
            // The search "ram" finds the employee whose name starts with a capital R, and lists
            // that employee in lower case with the code in brackets.
            Get<TextBox>(form, "txtSearchEmployee").Text = "ram";
            Assert.Equal(new[] { "ramesh(E1)" }, Get<CheckedListBox>(form, "checkedListBox5_Employee").Items.Cast<DataRowView>().Select(r => r[1].ToString()));
        }

        [Fact]
        public void Roster_AFailingGeneratorIsShownAndClearsTheEarlierSuccessText()
        {
            Employee("E1", "Asha");
            Day(1, new DateTime(2024, 12, 30), "GEN");
            Roaster_Shift form = Open<Roaster_Shift>();
            // A daily save with no shift order added still succeeds and puts the success text on
            // the label.
            Get<DateTimePicker>(form, "TxtDate").Value = new DateTime(2024, 12, 29);
            Run(form, "btnSave_Click");
            Assert.Equal("Roaster Shift Save Successfully", Get<Label>(form, "lblsuccess").Text);

            // With no shift order added, the monthly rhythm has no code for the working day.
            Get<RadioButton>(form, "RdMonthly").Checked = true;
            Run(form, "btnSave_Click");
            Assert.StartsWith("Message: ", boxes.Last);
            // The failure shows up as a message box, and the label is emptied, so the earlier
            // success text is not left next to an error.
            Assert.Equal("", Get<Label>(form, "lblsuccess").Text);
        }
    

        // ---- pay setup (Paysetup) ----

        [Fact]
        public void PaySetup_IsSavedListedAndDeleted()
        {
            // The company's PF and FPF rates turn up on the saved setup as PF 12 and EPF 8.33.
            db.Execute("update Mst_Company set PF = 12, FPF = 8.33, ESI = 1.75, PPF = 0");
            Employee("E1", "Asha");
            Employee("E2", "Bala");

            Paysetup form = Open<Paysetup>();
            DataGridView grid = Get<DataGridView>(form, "Grid1");
            // Before any setup exists, the grid lists both employees.
            Assert.Equal(2, grid.Rows.Count);
            Pick(grid, 0);
            Run(form, "Grid1_Click");
            Assert.Equal("E1", Get<TextBox>(form, "txtempcode").Text);
            Get<TextBox>(form, "txtadd1").Text = "1500";
            Get<TextBox>(form, "txtpflimit").Text = "15000";
            // Both the limit and its check box are stored, as PfAmount 15000 and IsPfamount True.
            Get<CheckBox>(form, "txtpflimitCheck").Checked = true;
            Run(form, "btn_Save_Click");
            Assert.Equal("Message: Your Record Successfully Saved", boxes.Last);
            Assert.Equal("1 1500 12 8.33 15000 True",
                string.Join(" ", db.Rows("select EmpId, Addition1, PF, EPF, PfAmount, IsPfamount from Mst_SalaryDetails").Rows.Cast<DataRow>().Single().ItemArray));

            // radioButton2 lists the employees that already have a setup, so only E1 is shown, and
            // a click loads its saved amounts back.
            Get<RadioButton>(form, "radioButton2").Checked = true;
            Assert.Equal(new object[] { "E1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EmployeeCode"].Value));
            Pick(grid, 0);
            Run(form, "Grid1_Click");
            Assert.Equal("1500", Get<TextBox>(form, "txtadd1").Text);
            Get<TextBox>(form, "txtadd2").Text = "";
            Run(form, "btn_Save_Click");
            // Clearing txtadd2 stops the save with a message and leaves the stored 1500 unchanged.
            Assert.Equal("Please Check Your Inputs", boxes.Last);
            Assert.Equal(1500.0, db.Rows("select Addition1 from Mst_SalaryDetails").Rows[0][0]);
            // The delete removes the setup of the employee loaded by the last grid click, so the
            // table ends up empty.
            Run(form, "btnDelete_Click");
            Assert.Equal(0, db.Rows("select * from Mst_SalaryDetails").Rows.Count);

            // A new setup for a code typed into the box (a save leaves the static status at 1)
            Paysetup.status = 0;
            form = Open<Paysetup>();
            // Typing the code, instead of clicking a row, is enough to find EmpId 2 for the new
            // setup, which takes the company's PF rate like the first one did.
            Get<TextBox>(form, "txtempcode").Text = "E2";
            Get<TextBox>(form, "txtpflimit").Text = "15000";
            Get<CheckBox>(form, "txtpflimitCheck").Checked = true;
            Run(form, "btn_Save_Click");
            Assert.Equal("Message: Your Record Successfully Saved", boxes.Last);
            Assert.Equal("2 12 15000 True",
                string.Join(" ", db.Rows("select EmpId, PF, PfAmount, IsPfamount from Mst_SalaryDetails").Rows.Cast<DataRow>().Single().ItemArray));
        }

        [Fact]
        public void PaySetup_ShowsOnlyThePayHeadsOfThePickedEmployeesCompany()
        {
            // A second company defines pay heads in Addition1 and Addition6, so their labels
            // should show only for employees of company 2. E2 is then moved to that company.
            db.Insert("Mst_Company", new { CompanyName = "Beta", Addition1 = "HRA", Addition6 = "Bonus" });
            Employee("E1", "Asha");
            Employee("E2", "Bala");
            db.Execute("update Mst_Employee set CompanyId = 2 where EmpCode = 'E2'");

            // After a save (static status 1) only the grid clicks load the company's heads.
            Paysetup.status = 1;
            Paysetup form = Open<Paysetup>();
            // The pay head labels sit on the second tab. It is selected so that their Visible
            // values reflect what the handlers set, because controls on a hidden tab page read as
            // not visible.
            Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            DataGridView grid = Get<DataGridView>(form, "Grid1");
            Label hra = Get<Label>(form, "Label1");
            // Simulates a left click on a row header, with row index -1 for the column. Row 1 is
            // E2 of company 2; row 0 is E1 of company 1.
            Action<int> rowHeader = row => Run(form, "Grid1_RowHeaderMouseClick",
                new DataGridViewCellMouseEventArgs(-1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            rowHeader(1);
            // The Addition1 head shows Label1 and the Addition6 head shows label6. Clicking E1's
            // row hides Label1 again, and a plain grid click does the same.
            Assert.True(hra.Visible);
            Assert.True(Get<Label>(form, "label6").Visible);
            rowHeader(0);
            Assert.False(hra.Visible);
            Pick(grid, 1);
            Run(form, "Grid1_Click");
            Assert.True(hra.Visible);
            Pick(grid, 0);
            Run(form, "Grid1_Click");
            Assert.False(hra.Visible);

            // With status 0, the code box decides instead: typing E2 shows company 2's heads, and
            // typing E1 hides them.
            Paysetup.status = 0;
            Get<TextBox>(form, "txtempcode").Text = "E2";
            Assert.True(hra.Visible);
            Get<TextBox>(form, "txtempcode").Text = "E1";
            Assert.False(hra.Visible);
        }

        [Fact]
        public void PaySetup_DesignationSearchFiltersBothLists()
        {
            db.Insert("Mst_Designation", new { Desig_Name = "Welder" });
            Employee("E1", "Asha");
            Employee("E2", "Bilal");
            // E2 gets the second designation so that a designation search can tell the two
            // employees apart.
            db.Execute("update Mst_Employee set DesigId = 2 where EmpCode = 'E2'");

            Paysetup form = Open<Paysetup>();
            DataGridView grid = Get<DataGridView>(form, "Grid1");
            TextBox search = Get<TextBox>(form, "txtSearchDesig");
            Func<string> codes = () => string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EmployeeCode"].Value));
            // The grid follows each change of the search text; an empty box lists both employees
            // again.
            search.Text = "Wel";
            Assert.Equal("E2", codes());
            search.Text = "";
            Assert.Equal("E1 E2", codes());

            // Once both employees have setups, the saved-setup list is filtered by designation in
            // the same way.
            db.Insert("Mst_SalaryDetails", new { EmpId = 1 });
            db.Insert("Mst_SalaryDetails", new { EmpId = 2 });
            Get<RadioButton>(form, "radioButton2").Checked = true;
            search.Text = "Wel";
            Assert.Equal("E2", codes());
        }
    

        // ---- mail settings and mailed performance PDFs (Mail_Config) ----

        /// <summary>
        /// An SMTP server on 127.0.0.1 that speaks enough SMTP (with STARTTLS, as the form's SmtpClient asks for it)
        /// to take messages; each message's DATA text is kept in Messages.
        /// </summary>
        internal sealed class SmtpSink : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port on the loopback address; Port reads the
            /// chosen one back after Start.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            readonly X509Certificate2 certificate;
            /// <summary>
            /// Messages are added from the accept task and read by the test, so each add is done
            /// under a lock on the list.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

            /// <summary>
            /// Makes the certificate files in the given folder, loads them, starts listening and
            /// then serves one connection at a time on a background task. Dispose stops the
            /// listener, which makes AcceptTcpClient throw SocketException, and that ends the loop.
            /// </summary>
            public SmtpSink(string folder)
            {
                // A throwaway self-signed certificate for localhost, made with openssl.
                Openssl("req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 2 -keyout k.pem -out c.pem", folder);
                // The key and certificate are packed into a PKCS#12 file protected by the password
                // x, so X509Certificate2 can load the certificate together with its private key.
                Openssl("pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -in c.pem -inkey k.pem -out c.pfx -passout pass:x", folder);
                certificate = new X509Certificate2(Path.Combine(folder, "c.pfx"), "x");
                // Makes the client accept the self-signed certificate during STARTTLS; Dispose
                // sets the callback back to null.
                ServicePointManager.ServerCertificateValidationCallback = delegate { return true; };
                listener.Start();
                Task.Run(() => { try { while (true) Serve(listener.AcceptTcpClient()); } catch (SocketException) { } });
            }

            /// <summary>
            /// Runs openssl in the folder and waits for it to exit. Standard error is read to the
            /// end first, so the process cannot stall on a full pipe. The exit code is not checked,
            /// so a failure only shows up when the pfx file is loaded.
            /// </summary>
            static void Openssl(string args, string folder)
            {
                using (Process p = Process.Start(new ProcessStartInfo("openssl", args) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }))
                {
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }
            }

            /// <summary>
            /// Plays the server side of one SMTP session: a greeting, then one reply per command
            /// line until QUIT or until the client closes the connection.
            /// </summary>
            void Serve(TcpClient client)
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream);
                    StreamWriter writer = new StreamWriter(stream) { NewLine = "\r\n", AutoFlush = true };
                    writer.WriteLine("220 localhost ESMTP");
                    bool tls = false;
                    for (string line; (line = reader.ReadLine()) != null;)
                    {
                        // Commands are matched on their first four letters, upper-cased, so
                        // STARTTLS arrives as STAR. MAIL FROM, RCPT TO and any other command get a
                        // plain 250.
                        string command = line.Length < 4 ? line : line.Substring(0, 4).ToUpperInvariant();
                        // Before TLS, the EHLO reply offers STARTTLS in a two-line answer. After
                        // TLS it is a single line, so the client does not ask to start TLS again.
                        if (command == "EHLO")
                            writer.WriteLine(tls ? "250 localhost" : "250-localhost\r\n250 STARTTLS");
                        else if (command == "STAR")
                        {
                            writer.WriteLine("220 ready");
                            // After the 220 reply, the same socket is wrapped in TLS as the
                            // server, and a new reader and writer are placed on the encrypted
                            // stream for the rest of the session.
                            SslStream ssl = new SslStream(stream);
                            ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                            stream = ssl;
                            reader = new StreamReader(stream);
                            writer = new StreamWriter(stream) { NewLine = "\r\n", AutoFlush = true };
                            tls = true;
                        }
                        else if (command == "DATA")
                        {
                            writer.WriteLine("354 go on");
                            List<string> data = new List<string>();
                            // Lines are collected up to the lone dot that ends DATA and joined
                            // with \n. The test later splits attachments on that separator.
                            while ((line = reader.ReadLine()) != ".")
                                data.Add(line);
                            lock (Messages)
                                Messages.Add(string.Join("\n", data));
                            writer.WriteLine("250 queued");
                        }
                        else if (command == "QUIT")
                        {
                            writer.WriteLine("221 bye");
                            return;
                        }
                        else
                            writer.WriteLine("250 ok");
                    }
                }
            }

            public void Dispose()
            {
                listener.Stop();
                // The callback is cleared, so later connections in the same process no longer
                // accept any certificate.
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
        }

        Mail_Config MailSettings(string port)
        {
            // Opens the mail screen and fills server, port, sender, password and the daily and
            // active boxes without saving, so each caller decides what to run.
            Mail_Config form = Open<Mail_Config>();
            Get<ComboBox>(form, "comboBox1").Text = "127.0.0.1";
            Get<TextBox>(form, "txtport").Text = port;
            Get<TextBox>(form, "txtemailadd").Text = "reports@example.com";
            Get<TextBox>(form, "txtpwd").Text = "secret";
            Get<CheckBox>(form, "chkDaily").Checked = true;
            Get<CheckBox>(form, "chkActive").Checked = true;
            return form;
        }

        [Fact]
        public void MailSettings_AreSavedAndShownAgain()
        {
            Run(MailSettings("2525"), "btn_Save_Click");
            Assert.Equal("Data Upload Complete", boxes.Last);
            // The settings are stored as typed. MonthlyCheck is False because only the daily box
            // was ticked.
            Assert.Equal("127.0.0.1 2525 reports@example.com secret True False True",
                string.Join(" ", db.Rows("select SmtpName, PortNo, EmailAddress, EamilPassword, DailyCheck, MonthlyCheck, IsActive from MailConfig_TableName").Rows.Cast<DataRow>().Single().ItemArray));

            // A second screen reads the saved row back into its boxes.
            Mail_Config again = Open<Mail_Config>();
            Assert.Equal("2525 reports@example.com", Get<TextBox>(again, "txtport").Text + " " + Get<TextBox>(again, "txtemailadd").Text);
        }

        [Fact]
        public void DailyAndMonthlyPerformancePdfs_AreMailedToTheCompany()
        {
            DateTime day = new DateTime(2024, 3, 5);
            Employee("E1", "Asha");
            Employee("E2", "Bala");
            // On the same day, E1 has a present record with punches and 480 minutes worked, and E2
            // has an absent record.
            db.Insert("Tran_Attendance", new { EmpId = 1, DateOffice = day, ShiftAttended = "GEN", Status = "P", PresentValue = 1.0,
                In1 = day.AddHours(9), Out2 = day.AddHours(17), HoursWorked = 480.0 });
            db.Insert("Tran_Attendance", new { EmpId = 2, DateOffice = day, ShiftAttended = "GEN", Status = "A", AbsentValue = 1.0 });
            // Temp_EmpId already holds employee 1, so the run can be shown to refill that table
            // rather than add a second row.
            db.Insert("Temp_EmpId", new { EmpId = 1 });

            using (SmtpSink smtp = new SmtpSink(db.Folder))
            {
                Mail_Config form = MailSettings(smtp.Port.ToString());
                // With the monthly box ticked as well, button4 sends both reports, one mail each,
                // and each mail shows its own success message.
                Get<CheckBox>(form, "chkMonth").Checked = true;
                Get<DateTimePicker>(form, "txtdate").Value = day;
                Run(form, "button4_Click");

                Assert.Equal(new[] { "Mail Sent Successfully!", "Mail Sent Successfully!" }, boxes.Texts);
                Assert.Equal(2, smtp.Messages.Count);
                foreach (string kind in new[] { "Daily", "Monthly" })
                {
                    string message = smtp.Messages.Single(m => m.Contains("Subject: " + kind + " Performance Report PDF"));
                    Assert.Contains("To: boss@example.com", message);
                    // Cuts the attachment out of the raw message: from its file name, past the
                    // part's headers to the first blank line, up to the next MIME boundary. The
                    // base64 lines are then joined, decoded and checked for the PDF file
                    // signature.
                    string attachment = message.Substring(message.IndexOf("Report" + kind + "Perfomence.pdf"));
                    attachment = attachment.Substring(attachment.IndexOf("\n\n") + 2).Split(new[] { "\n--" }, StringSplitOptions.None)[0];
                    Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(attachment.Replace("\n", ""))));
                }
            }
            // The monthly table puts each attendance row on its own day: Asha's one day, the 5th, is not day 1.
            DataRow asha = Database.ExportTable.Rows.Cast<DataRow>().Single(r => r["Cardno"].ToString() == "E1");
            // ArrTime1 belongs to day 1, which has no punch and shows 00:00; ArrTime5 holds the
            // 09:00 arrival on the fifth.
            Assert.Equal("00:00 09:00", asha["ArrTime1"] + " " + asha["ArrTime5"]);
            // The daily report's employees are the active ones, filled in afresh (the leftover row is not doubled).
            Assert.Equal(new object[] { 1, 2 }, db.Rows("select EmpId from Temp_EmpId order by EmpId").Rows.Cast<DataRow>().Select(r => (object)Convert.ToInt32(r[0])));
        }
    

        // ---- CSV employee import (UploadCSV) ----

        [Fact]
        public void CsvImport_CreatesTheNewEmployeesAndTheirMasters_AndSkipsExistingOnes()
        {
            // The seeded GEN shift gets ShiftId 1, and the imported employee's ShiftId must match
            // it.
            db.Insert("Mst_Shift", new { ShiftCode = "GEN", ShiftName = "General" });
            Employee("E1", "Asha");
            string csv = Path.Combine(db.Folder, "employees.csv");
            File.WriteAllLines(csv, new[] {
                "EmployeeName,FatherName,Paycode,CardNo,CardNo1,Email,Phone,Department,Designation,Branch,OfficeTimePolicy," +
                    "DateOfBirth,DateOfJoin,ShiftStartDate,ShiftCode,WeeklyOff,CompanyName,TZ1,TZ2,TZ3,TZ4,TZ5,ValidityStart,ValidityEnd",
                // A quoted name with a comma has one field too many: the line is left out and its name stays out too.
                "\"Doe, John\",X,E43,43,,,,Works,Fitter,Main,General,05/06/1990,01/02/2024,01/02/2024,GEN,SUN,Acme,1,0,0,0,0,01/01/2024,12/31/2030",
                "Ravi,Mohan,E42,42,,ravi@example.com,555,Stores,Clerk,Main,General,05/06/1990,01/02/2024,01/02/2024,GEN,SUN,Acme,1,0,0,0,0,01/01/2024,12/31/2030",
                "Asha again,X,E1,1,,,,Works,Fitter,Main,General,05/06/1990,01/02/2024,01/02/2024,GEN,SUN,Acme,1,0,0,0,0,01/01/2024,12/31/2030" });

            // Loading stages the file in Temp_template. The quoted line splits into 25 fields
            // against a 24-column header and is not staged, which leaves two staged rows.
            UploadCSV form = LoadCsv(csv);
            Assert.Equal(2L, db.Rows("select count(*) from Temp_template").Rows[0][0]);
            // The save creates employees only for staged codes that are not already in
            // Mst_Employee, so the E1 line adds nothing.
            Run(form, "btnSave_Click");
            Assert.Equal("Message: Master Created", boxes.Last);
            Run(form, "btnClose_Click");

            // E1 keeps its name and department. E42 arrives with the Stores department, which did
            // not exist before.
            Assert.Equal(new[] { "E1 Asha Works", "E42 Ravi Stores" },
                db.Rows("select EmpCode, EmpName, Dept_Names from Mst_Employee order by EmpCode").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // The card number 42 is padded with zeros to eight digits, and the new employee gets
            // the GEN shift as a fixed shift.
            Assert.Equal("00000042 Clerk Acme Main 1 Fixed", string.Join(" ", db.Rows(
                "select CardNo, Desig_Names, CompanyNames, Branch_Names, ShiftId, ShiftType from Mst_Employee where EmpCode = 'E42'").Rows[0].ItemArray));
        }

        /// <summary>Opens the import screen on the employee template and loads the file into its grid and staging.</summary>
        UploadCSV LoadCsv(string csv)
        {
            // Index 0 picks the employee template. The file name is set on the dialog field, so
            // LoadDataIntoGridView reads the file without the dialog being shown.
            UploadCSV form = Open<UploadCSV>();
            Get<ComboBox>(form, "DropDownList1").SelectedIndex = 0;
            Get<OpenFileDialog>(form, "o").FileName = csv;
            form.GetType().GetMethod("LoadDataIntoGridView", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { "" });
            return form;
        }

        [Fact]
        public void CsvImport_ShowsARowThatCannotBeStaged()
        {
            // A file without the last template column (ValidityEnd): each row has 23 fields.
            string csv = Path.Combine(db.Folder, "short.csv");
            File.WriteAllLines(csv, new[] {
                "EmployeeName,FatherName,Paycode,CardNo,CardNo1,Email,Phone,Department,Designation,Branch,OfficeTimePolicy," +
                    "DateOfBirth,DateOfJoin,ShiftStartDate,ShiftCode,WeeklyOff,CompanyName,TZ1,TZ2,TZ3,TZ4,TZ5,ValidityStart",
                "Ravi,Mohan,E42,42,,,,Works,Fitter,Main,General,05/06/1990,01/02/2024,01/02/2024,GEN,SUN,Acme,1,0,0,0,0,01/01/2024" });

            UploadCSV form = LoadCsv(csv);

            // The 23-field row never reaches staging, and the message names row 1.
            Assert.Equal(0L, db.Rows("select count(*) from Temp_template").Rows[0][0]);
            Assert.StartsWith("Message: Row 1 Not Insert: ", boxes.Last);
        }
    

        // ---- API push settings (ApiData) ----

        [Fact]
        public void ApiPush_LoadsTheSettings_AndPostsAPunchWithThem()
        {
            // A TcpListener on port 0 is started and stopped only to learn a free port, which then
            // goes into the URL for HttpListener.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/punch/";
            free.Stop();
            // Settings are stored as text flags. Employee code, serial number and punch time are
            // ticked with the JSON keys emp, sn and time, and txtFormatPDT shapes how the time is
            // written in the body.
            db.Insert("Api_TableName", new { Url = url, Type = "POST", chkActive = "True", AuthorizationAuthType = "Basic Auth",
                txtUserName = "api", txtPassword = "pw", ContentType = "JSON", AddTo = "None", DevicesId = "False", EmpCode = "True",
                txtEmployeeCode = "emp", EnrollmentId = "False", PunchMode = "False", SerialNo = "True", txtSerialNo = "sn",
                PunchDateAndTime = "True", txtPunchDateAndTime = "time", txtFormatPDT = "yyyy-MM-dd HH:mm", PunchDate = "False",
                SystemDate = "False", LastPunchDateAndTime = "False", DeviceName = "False" });

            // Opening ApiData loads the stored row into its boxes, as the URL, auth type and
            // employee key show.
            ApiData form = Open<ApiData>();
            Assert.Equal(url + " Basic Auth emp", Get<TextBox>(form, "txtURL").Text + " " +
                Get<ComboBox>(form, "cmbAuthorizationAuthType").Text + " " + Get<TextBox>(form, "txtEmployeeCode").Text);

            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // The receiver runs on a task and records the method, the Authorization header,
                // the content type and the body with line breaks and indentation removed, so the
                // check does not depend on how the JSON is laid out.
                Task<string> received = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    string seen = context.Request.HttpMethod + " " + context.Request.Headers["Authorization"] + " " + context.Request.ContentType + " " +
                        System.Text.RegularExpressions.Regex.Replace(body, @"\r?\n\s*", "");
                    context.Response.Close(System.Text.Encoding.UTF8.GetBytes("ok"), false);
                    return seen;
                });
                // The push is made through the static method, without the form's boxes. The later
                // update to the table changes what is sent, so the settings are read from the
                // table on each call.
                ApiData.Insert_Data_Api_Auto_Push("E1", "00000001", "1", "127.0.0.1", "SN9", new DateTime(2024, 3, 5, 9, 0, 0), "Face");
                Assert.True(received.Wait(10000));
                // The Authorization header carries the configured user name and password in the
                // Basic scheme. Only the ticked fields appear in the body, with the time in
                // yyyy-MM-dd HH:mm form.
                Assert.Equal("POST Basic YXBpOnB3 application/json; charset=utf-8 {\"emp\": \"E1\",\"sn\": \"SN9\",\"time\": \"2024-03-05 09:00\"}",
                    received.Result);

                // An API key in query parameters: each ticked parameter row goes on the URL, an unticked one does not.
                db.Execute("update Api_TableName set AuthorizationAuthType = 'API Key', AddTo = 'Query Params', Params1 = 'True', ParamsKey1 = 'a', ParamsValue1 = '1', " +
                    "Params2 = 'False', ParamsKey2 = 'b', ParamsValue2 = '2', Params3 = 'True', ParamsKey3 = 'c', ParamsValue3 = '3', Params4 = 'False', Params5 = 'False', Params6 = 'False'");
                // A second receiver takes the next request and keeps only its query string.
                Task<string> query = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    context.Response.Close(System.Text.Encoding.UTF8.GetBytes("ok"), false);
                    return context.Request.Url.Query;
                });
                ApiData.Insert_Data_Api_Auto_Push("E1", "00000001", "1", "127.0.0.1", "SN9", new DateTime(2024, 3, 5, 9, 0, 0), "Face");
                Assert.True(query.Wait(10000));
                // Parameter rows 1 and 3 are ticked, so only a=1 and c=3 are added to the URL, in
                // row order.
                Assert.Equal("?a=1&c=3", query.Result);
            }
        }
    

        // ---- employee count grids (TotalEmployee, ...Present, ...Absent, ...Late) ----

        static string Codes(Form form, string grid)
        {
            // Joins the EmpCode column of the grid's bound DataTable with spaces, in row order.
            return string.Join(" ", ((DataTable)Get<DataGridView>(form, grid).DataSource).Rows.Cast<DataRow>().Select(r => r["EmpCode"]));
        }

        [Fact]
        public void CountGrids_ListAllTodaysPresentAbsentAndLateEmployees()
        {
            DateTime today = DateTime.Today;
            Employee("E1", "Asha");
            Employee("E2", "Bala");
            Employee("E3", "Chitra");
            // E1 clocks in at 09:15 with 15 minutes late, E2 is absent, and E3 is present at 08:54
            // with no late value. So the present grid lists E1 and E3, the absent grid E2, and the
            // late grid E1 only.
            db.Insert("Tran_Attendance", new { EmpId = 1, DateOffice = today, In1 = today.AddHours(9.25), LateArrival = 15.0, Status = "P" });
            db.Insert("Tran_Attendance", new { EmpId = 2, DateOffice = today, Status = "A" });
            db.Insert("Tran_Attendance", new { EmpId = 3, DateOffice = today, In1 = today.AddHours(8.9), Status = "P" });

            Assert.Equal("E1 E2 E3", Codes(Open<TotalEmployee>(), "gv_TotalEmployee"));
            Assert.Equal("E1 E3", Codes(Open<TotalEmployeePresent>(), "gv_TotalEmployeePresent"));
            Assert.Equal("E2", Codes(Open<TotalEmployeeAbsent>(), "gv_TotalEmployeeAbsent"));
            Assert.Equal("E1", Codes(Open<TotalEmployeeLate>(), "gv_totalEmployeeLate"));
        }

        // Asha and Chitra late, Anand on time, Bala and Arun absent, all today.
        void TodaysAttendance()
        {
            DateTime today = DateTime.Today;
            Employee("E1", "Asha");
            Employee("E2", "Bala");
            Employee("E3", "Chitra");
            Employee("E4", "Anand");
            Employee("E5", "Arun");
            db.Insert("Tran_Attendance", new { EmpId = 1, DateOffice = today, In1 = today.AddHours(9.25), LateArrival = 15.0, Status = "P" });
            db.Insert("Tran_Attendance", new { EmpId = 2, DateOffice = today, Status = "A" });
            db.Insert("Tran_Attendance", new { EmpId = 3, DateOffice = today, In1 = today.AddHours(9.5), LateArrival = 30.0, Status = "P" });
            db.Insert("Tran_Attendance", new { EmpId = 4, DateOffice = today, In1 = today.AddHours(8.9), Status = "P" });
            db.Insert("Tran_Attendance", new { EmpId = 5, DateOffice = today, Status = "A" });
        }

        static string Search(Form form, string grid, string text)
        {
            // Sets the search box and then reads the grid straight away, because the grid is
            // refiltered when the text changes.
            Get<TextBox>(form, "txtSearchEmp").Text = text;
            return Codes(form, grid);
        }

        [Fact]
        public void CountGrids_SearchByName_AndListAllAgainWhenTheBoxIsEmptied()
        {
            TodaysAttendance();
            var grids = new[] { Tuple.Create((Form)Open<TotalEmployee>(), "gv_TotalEmployee", "E1 E4 E5", "E1 E2 E3 E4 E5"),
                Tuple.Create((Form)Open<TotalEmployeePresent>(), "gv_TotalEmployeePresent", "E1 E4", "E1 E3 E4"),
                Tuple.Create((Form)Open<TotalEmployeeAbsent>(), "gv_TotalEmployeeAbsent", "E5", "E2 E5"),
                Tuple.Create((Form)Open<TotalEmployeeLate>(), "gv_totalEmployeeLate", "E1", "E1 E3") };
            foreach (var g in grids)
            {
                // "A" lists only the employees whose names begin with a capital A. Names that
                // contain only a lower-case a are left out.
                Assert.Equal(g.Item3, Search(g.Item1, g.Item2, "A"));
                // Text that matches nobody empties the grid, and an empty box brings every row
                // back.
                Assert.Equal("", Search(g.Item1, g.Item2, "Zed"));
                Assert.Equal(g.Item4, Search(g.Item1, g.Item2, ""));
            }

            // A click on a found row whose code is not a number passes without an error.
            Search(grids[0].Item1, "gv_TotalEmployee", "As");
            Pick(Get<DataGridView>(grids[0].Item1, "gv_TotalEmployee"), 0);
            Run(grids[0].Item1, "gv_TotalEmployee_Click");
        }

        [Fact]
        public void CountGrids_ListTodaysEmployees_InSpanishAndUnderAThaiCulture()
        {
            TodaysAttendance();
            // The thread culture is saved so that the finally block can restore it. That keeps
            // th-TH, whose default calendar counts years differently, from reaching later tests.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Spanish runs first under the normal culture, then English under th-TH. Both
                // passes must list the same employees for today.
                foreach (string language in new[] { "Spanish", "English" })
                {
                    Database.language = language;
                    if (language == "English")
                        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
                    Assert.Equal("E1 E2 E3 E4 E5", Codes(Open<TotalEmployee>(), "gv_TotalEmployee"));
                    Assert.Equal("E1 E3 E4", Codes(Open<TotalEmployeePresent>(), "gv_TotalEmployeePresent"));
                    Assert.Equal("E2 E5", Codes(Open<TotalEmployeeAbsent>(), "gv_TotalEmployeeAbsent"));
                    Assert.Equal("E1 E3", Codes(Open<TotalEmployeeLate>(), "gv_totalEmployeeLate"));
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    

        // ---- master-data report choice and employee CSV export (Master) ----

        /// <summary>
        /// Answers the modal windows a handler opens while it lives: a save dialog gets FileName and OK (through
        /// Mono's FileDialog fields), any other window is noted in Opened and closed.
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// FileName is typed into any save dialog that opens. Opened records the type names of
            /// the other modal windows that were closed.
            /// </summary>
            public string FileName;
            public readonly List<string> Opened = new List<string>();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, so it keeps firing while a handler
            /// waits inside a modal window's message loop.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 20 };

            public Dialogs(params Form[] known)
            {
                timer.Tick += delegate
                {
                    // Only modal forms are handled, and the known forms, such as the screen under
                    // test, are passed over.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !known.Contains(f)).ToArray())
                    {
                        // A file dialog appears as a form whose private owner field points back to
                        // the FileDialog. Its name box is filled and its save button clicked,
                        // which closes it with OK.
                        FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (owner != null && owner.GetValue(f) is FileDialog)
                        {
                            FileDialog dialog = (FileDialog)owner.GetValue(f);
                            Get<ComboBox>(dialog, "fileNameComboBox").Text = FileName;
                            Get<Button>(dialog, "openSaveButton").PerformClick();
                        }
                        else if (f.GetType().Name != "MessageBoxForm")
                        {
                            Opened.Add(f.GetType().Name);
                            f.Close();
                        }
                    }
                };
                timer.Start();
            }

            static T Get<T>(object o, string field)
            {
                // Reads fields declared on FileDialog itself, because the runtime type is a
                // subclass such as SaveFileDialog, and GetField on a subclass does not return the
                // base class's private fields.
                return (T)typeof(FileDialog).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void Master_ChoosesTheReport_AndExportsTheEmployeesAsCsv()
        {
            // Office time policy 1 and the week time zones give the export the values it writes
            // under OfficeTimePolicy, TZ4 and TZ5.
            db.Insert("Mst_EmpOfficeTime", new { OfficeTimePolicyName = "General" });
            Employee("E1", "Asha");
            db.Execute("update Mst_Employee set OTimePoliceId = 1, WeekTimeZone = 1, WeekTimeZone4 = 4, WeekTimeZone5 = 5");
            Master form = Open<Master>();
            // The screen is passed as known, so the timer never closes it, and the save path is
            // set before any handler runs.
            using (Dialogs dialogs = new Dialogs(form) { FileName = Path.Combine(db.Folder, "staff") })
            {
                Get<RadioButton>(form, "optShiftDetails").Checked = true;
                // The shift details choice sets the report name and opens Report_Viewer, which the
                // helper closes and records.
                Run(form, "btn_ShowReport_Click");
                Assert.Equal("ShiftDetail", GlobalVariable.ReportName);
                Assert.Equal(new[] { "Report_Viewer" }, dialogs.Opened);

                Get<RadioButton>(form, "radioButton2").Checked = true;
                // With radioButton2 chosen, the same button exports the employees instead. The
                // save dialog gets the staff path, and the file appears as staff.csv, with the
                // extension added.
                Run(form, "btn_ShowReport_Click");
            }
            Assert.Equal("Csv Export complete ", boxes.Last);
            string[] csv = File.ReadAllLines(Path.Combine(db.Folder, "staff.csv"));
            Assert.StartsWith("EmployeeName,FatherName,EmpCode,CardNo,", csv[0]);
            // Pairs each header name with the value in the same position of the first data row,
            // which works only because no value in that row contains a comma.
            Dictionary<string, string> row = csv[0].Split(',').Zip(csv[1].Split(','), (k, v) => new { k, v }).ToDictionary(x => x.k, x => x.v);
            Assert.Equal("Asha E1 Works General 4 5", string.Join(" ", row["EmployeeName"], row["EmpCode"], row["Department"], row["OfficeTimePolicy"], row["TZ4"], row["TZ5"]));
        }
    

        // ---- passwords (ChangePasswordAdmin, ChangehardwareAdmin) ----

        [Fact]
        public void AdminPassword_ChangesOnlyWithTheRightOldPassword()
        {
            ChangePasswordAdmin form = Open<ChangePasswordAdmin>();
            Get<TextBox>(form, "txtOld").Text = "wrong";
            Get<TextBox>(form, "txtNew").Text = "n3w";
            // A wrong old password stops the change with an error message.
            Run(form, "btn_Save_Click");
            Assert.Equal("Error: Your Old Password not matched to database please try again", boxes.Last);
            Get<TextBox>(form, "txtOld").Text = "admin";
            Get<TextBox>(form, "txtNew").Text = "n3w";
            Run(form, "btn_Save_Click");
            Assert.Equal("Message: Your Password Successfully Changed", boxes.Last);
            // User_Id 1 is the seeded admin, whose password admin is replaced by the new one.
            Assert.Equal("n3w", db.Rows("select User_Password from Mst_User where User_Id = 1").Rows[0][0]);
        }

        [Fact]
        public void HardwarePassword_ChangesOnlyWithTheRightOldPassword()
        {
            ChangehardwareAdmin form = Open<ChangehardwareAdmin>();
            Get<TextBox>(form, "txtOld").Text = "nope";
            Get<TextBox>(form, "txtNew").Text = "hw1";
            Run(form, "btn_Save_Click");
            Assert.Equal("Invalid Old Password", boxes.Last);
            // txtNew still holds hw1 from the refused attempt, so only the old password changes
            // here.
            Get<TextBox>(form, "txtOld").Text = "admin";
            Run(form, "btn_Save_Click");
            Assert.Equal("Password change Successfully", boxes.Last);
            // The new hardware password is stored as policyname in Mst_CorpPolicy.
            Assert.Equal("hw1", db.Rows("select policyname from Mst_CorpPolicy").Rows[0][0]);
        }

        // ---- leave approval list (LeaveApproval) ----

        [Fact]
        public void LeaveApproval_ListsTheApplicationsWaitingInTheUsersBranches()
        {
            db.Insert("Mst_LeaveType", new { LTypeCode = "CL", LTypeName = "Casual" });
            Employee("E1", "Asha");
            Employee("E2", "Bala");
            db.Insert("Mst_LeaveApplication", new { EmpId = 1, LeaveId = 1, FromDate = new DateTime(2024, 3, 4), ToDate = new DateTime(2024, 3, 5), Reason = "fever", ApprovedBy = 1 });
            // The first application has ApprovedBy 1 and the second has 0; the list shows only the
            // first.
            db.Insert("Mst_LeaveApplication", new { EmpId = 2, LeaveId = 1, FromDate = new DateTime(2024, 3, 6), ToDate = new DateTime(2024, 3, 6), Reason = "done", ApprovedBy = 0 });

            LeaveApproval form = Open<LeaveApproval>();
            DataTable rows = (DataTable)Get<DataGridView>(form, "gv_ListEmp").DataSource;
            // Column names are read exactly as the screen spells them, including "Employee NAme".
            Assert.Equal("Asha fever Casual", string.Join(" | ", rows.Rows.Cast<DataRow>().Select(r => r["Employee NAme"] + " " + r["Reason"] + " " + r["Leave Type"])));

            // A click on the listed application shows it, read from the Access database.
            Pick(Get<DataGridView>(form, "gv_ListEmp"), 0);
            Run(form, "gv_ListEmp_Click");
            Assert.Equal("E1 Asha fever", Get<Control>(form, "txtEmpCode").Text + " " + Get<Control>(form, "txtEmpName").Text + " " + Get<Control>(form, "txtReason").Text);

            // Saving approves it in the Access database, with its dates as they were.
            Get<ComboBox>(form, "cb_Status").SelectedIndex = 1;
            Get<TextBox>(form, "txtRemarks").Text = "get well";
            Run(form, "btnSave_Click");
            Assert.Equal("Message:Approval Updated Succesfully", boxes.Last);
            DataRow saved = db.Rows("select * from Mst_LeaveApplication where RwId = 1").Rows[0];
            // The dates are compared by day only, so time parts do not matter, and they must still
            // match the inserted range.
            Assert.Equal("Approved get well 2024-03-04 2024-03-05", saved["ApprovedStatus"] + " " + saved["Remark"] + " " + ((DateTime)saved["FromDate"]).ToString("yyyy-MM-dd") + " " + ((DateTime)saved["ToDate"]).ToString("yyyy-MM-dd"));
        }
    }
}
