/*
 * These tests drive the report forms in-process: each one shows a form, sets its private controls
 * through reflection, runs its show-report handler with Click, and then checks the employee ids
 * left in Temp_EmpId, the viewer that was opened, or the file that was exported. Seed builds one
 * fixed set of companies, branches, departments, employees and a user in a TestDb, and it sets the
 * static Database session fields that the forms read. Those statics outlive a test, so every test
 * that depends on them seeds again first. While a handler waits on a viewer or a save dialog,
 * Dialogs closes or answers that window. MessageBoxes holds back message boxes and records their
 * text, which the tests read through Last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zaltezo._7;
using static Zaltezo.Tests.Members;

namespace Zaltezo.Tests
{
    /// <summary>
    /// The report forms in MS ACCESS mode: the selection they write to Temp_EmpId, the viewer they open, and the
    /// text/CSV files they export.
    /// </summary>
    public class ReportsTests
    {
        /// <summary>
        /// Closes each report viewer the code opens (keeping its class and title) and answers each save dialog
        /// with SavePath, so a handler that shows them runs to its end.
        /// </summary>
        sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Each entry is the viewer's class name, a colon and its title, for example
            /// "Report_Viewer: View Report - YearlyLeaveBalance". A test asserts Single on this
            /// list, which fails if no viewer opened or if more than one did.
            /// </summary>
            public readonly List<string> Viewers = new List<string>();
            /// <summary>
            /// This text goes into the file-name box of the save dialog without an extension. The
            /// tests then read the same path with ".txt" or ".csv" appended.
            /// </summary>
            public string SavePath;
            /// <summary>
            /// This is the Windows Forms timer, so it ticks on the UI thread. It still ticks while
            /// a modal window runs its own message loop, which is how it reaches a viewer or dialog
            /// that the handler is blocked on.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 20 };

            public Dialogs()
            {
                timer.Tick += delegate
                {
                    // OpenForms is copied with ToArray because Close removes forms from it, and
                    // changing that collection during the loop would break the enumeration. Hidden
                    // forms are skipped.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    {
                        // A prefix match catches every language variant, such as
                        // Report_Viewer_Arabic and Report_Viewer_Portuguese, and each one records
                        // its own class name.
                        if (f.GetType().Name.StartsWith("Report_Viewer"))
                        {
                            Viewers.Add(f.GetType().Name + ": " + f.Text);
                            f.Close();
                        }
                        else if (f.GetType().Name == "DialogForm" && f.Text == "Save As")
                        {
                            // The first combo box with the DropDown style is taken as the
                            // file-name box. If the dialog has no such box, First throws inside
                            // the tick.
                            All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = SavePath;
                            // Clicking Save closes the dialog, so the blocked handler resumes and
                            // writes the file to SavePath.
                            All(f).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                        }
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// This walks the whole control tree depth-first, returning each parent before its
            /// children, so controls nested inside panels or other containers are found too.
            /// </summary>
            static IEnumerable<Control> All(Control c)
            {
                foreach (Control x in c.Controls)
                {
                    yield return x;
                    foreach (Control y in All(x)) yield return y;
                }
            }

            /// <summary>
            /// Disposing the timer stops the ticks. Without this, a later test would still have its
            /// viewers closed and its dialogs filled by this instance.
            /// </summary>
            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// This reads a non-public instance field by name, which is how the tests reach the
        /// designer controls. A misspelled name makes GetField return null, and the chained
        /// GetValue then throws NullReferenceException. A field of another type makes the cast
        /// throw.
        /// </summary>
        static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Every item's checked state is set, not only the listed ids. An item is checked only if
        /// the first column of its DataRowView is one of the ids. For example, Check(list, 1, 3) on
        /// items 1 to 5 checks 1 and 3 and unchecks 2, 4 and 5.
        /// </summary>
        static void Check(CheckedListBox list, params int[] ids)
        {
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, ids.Contains(Convert.ToInt32(((DataRowView)list.Items[i])[0])));
        }

        static int[] TempEmpIds(TestDb db)
        {
            // The ids are sorted so that the assertions do not depend on the order in which the
            // form inserted them.
            return db.Rows("SELECT EmpId FROM Temp_EmpId ORDER BY EmpId").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();
        }

        /// <summary>
        /// Two companies with a branch each, two departments, one designation; employees 1-2 in company 1 and
        /// branch 1, employee 3 in company 2 but branch 1, employee 4 resigned, employee 5 in company 2 and branch 2.
        /// The logged-in admin holds the rights of the three forms (28 yearly, 36 salary, 43 monthly).
        /// </summary>
        static TestDb Seed(string language = "English", string per = "28,36,43,")
        {
            // The ids are chosen so that one checked filter picks out a known set. Department 1
            // holds employees 1, 3, 4 and 5. Company 1 holds employees 1, 2 and 4.
            TestDb db = new TestDb();
            db.Insert("Mst_Company", new { CompanyId = 1, CompanyName = "Alpha" });
            db.Insert("Mst_Company", new { CompanyId = 2, CompanyName = "Beta" });
            db.Insert("Mst_Branch", new { BranchId = 1, Branch_Name = "Main", CompanyId = 1 });
            db.Insert("Mst_Branch", new { BranchId = 2, Branch_Name = "North", CompanyId = 2 });
            db.Insert("Mst_Department", new { DeptId = 1, Dept_Name = "Sales" });
            db.Insert("Mst_Department", new { DeptId = 2, Dept_Name = "Stores" });
            db.Insert("Mst_Designation", new { DesigId = 1, Desig_Name = "Clerk" });
            // Employee 1's Dept_Names contains a comma and its PhoneNo is set. The salary CSV test
            // expects that value quoted in the Department column and 555 in Bene_Mobile_N.
            db.Insert("Mst_Employee", new { EmpId = 1, EmpName = "Asha", EmpCode = "001", CompanyId = 1, BranchId = 1, DeptId = 1, DesigId = 1, ReginDate = "", Dept_Names = "Sales, North", PhoneNo = "555" });
            db.Insert("Mst_Employee", new { EmpId = 2, EmpName = "Binu", EmpCode = "002", CompanyId = 1, BranchId = 1, DeptId = 2, DesigId = 1, ReginDate = "" });
            db.Insert("Mst_Employee", new { EmpId = 3, EmpName = "Chen", EmpCode = "003", CompanyId = 2, BranchId = 1, DeptId = 1, DesigId = 1, ReginDate = "" });
            // Only this employee has a non-empty ReginDate, and the tests expect the employee to
            // be left out. The department-1 selection gives 1, 3 and 5, not 1, 3, 4 and 5, and the
            // company-1 selection gives 1 and 2.
            db.Insert("Mst_Employee", new { EmpId = 4, EmpName = "Dev", EmpCode = "004", CompanyId = 1, BranchId = 1, DeptId = 1, DesigId = 1, ReginDate = "01/31/2024" });
            db.Insert("Mst_Employee", new { EmpId = 5, EmpName = "Eva", EmpCode = "005", CompanyId = 2, BranchId = 2, DeptId = 1, DesigId = 1, ReginDate = "" });
            // per lists the form rights as comma-separated numbers, and by default each one is
            // followed by a comma. The permission tests pass lists that differ in order, in the
            // trailing comma or in empty entries.
            db.Insert("Mst_User", new { User_Id = 1, User_Login_Id = "admin", User_Password = "admin", per = per, Branch_per = "1,2", Company_per = "1,2" });
            // These statics are the session the forms read: user id, user type, allowed companies
            // and branches, and the language that picks the viewer class. Setting them here
            // overwrites whatever an earlier test left behind.
            Database.uid = "1";
            Database.utype = "admin";
            Database.Company_Per = "1,2";
            Database.Branch_Per = "1,2";
            Database.language = language;
            return db;
        }

        /// <summary>
        /// This adds one raw machine punch for the card on machine "1". The export tests expect
        /// that machine number and card in every line they check.
        /// </summary>
        static void Punch(TestDb db, string card, DateTime at)
        {
            db.Insert("Tran_MachineRawPunch", new { CardNo = card, PunchDateTime = at, MachineNo = "1" });
        }

        [Theory]
        [InlineData("English", "Report_Viewer: View Report")]
        [InlineData("Arabic", "Report_Viewer_Arabic: عرض التقرير")]
        [InlineData("Spanish", "Report_Viewer_Spanish: Report_Viewer_Spanish")]
        [InlineData("Portuguese", "Report_Viewer_Portuguese: Report_Viewer")]
        [InlineData("vietnamese", "Report_Viewer_vietnamese: Report_Viewer_vietnamese")]
        public void MonthlyUpdated_FewEmployees_WritesEachCheckedEmployeeAndOpensTheLanguageViewer(string language, string viewer)
        {
            // The expected viewer string is the class name plus its base title. The report name is
            // appended in the assertion below. The Spanish and vietnamese viewers are titled with
            // their own class name, and the Portuguese one is titled Report_Viewer.
            using (TestDb db = Seed(language))
            using (MessageBoxes boxes = new MessageBoxes())
            using (Dialogs dialogs = new Dialogs())
            using (MonthlyUpdated form = new MonthlyUpdated())
            {
                form.Show();
                // The form is shown before its controls are set, so that any loading done while it
                // is shown has already filled the lists that Check works on.
                Get<RadioButton>(form, "optFewEmployee").Checked = true;
                Check(Get<CheckedListBox>(form, "chkemployeelist"), 1, 3);

                // Click, from Members, runs the named event handler of the form. Dialogs closes
                // the viewer the handler opens, so the call returns.
                Click(form, "btn_ShowReport_Click");

                Assert.Equal(new[] { 1, 3 }, TempEmpIds(db));
                Assert.Equal(viewer + " - Monthlymainperformence", dialogs.Viewers.Single());
            }
        }

        [Fact]
        public void MonthlyUpdated_AllEmployees_TakesActiveEmployeesOfTheCheckedDepartments()
        {
            using (TestDb db = Seed())
            using (MessageBoxes boxes = new MessageBoxes())
            using (Dialogs dialogs = new Dialogs())
            using (MonthlyUpdated form = new MonthlyUpdated())
            {
                form.Show();
                // The radio button is used under the name it has. With department 1 checked, the
                // expected ids are 1, 3 and 5, because resigned employee 4 drops out.
                Get<RadioButton>(form, "optfewDesignation").Checked = true;
                Check(Get<CheckedListBox>(form, "chkdepartmentlist"), 1);

                Click(form, "btn_ShowReport_Click");

                Assert.Equal(new[] { 1, 3, 5 }, TempEmpIds(db));
                Assert.Single(dialogs.Viewers);
            }
        }

        [Fact]
        public void MonthlyUpdated_MachinePunch_StoresTheReportDatesDayFirst()
        {
            using (TestDb db = Seed())
            using (MessageBoxes boxes = new MessageBoxes())
            using (Dialogs dialogs = new Dialogs())
            using (MonthlyUpdated form = new MonthlyUpdated())
            {
                form.Show();
                // The dates are 1 February and 10 February 2024. The assertion below expects them
                // day-first as "01/02/2024" and "10/02/2024", not month-first.
                Get<DateTimePicker>(form, "txtdate").Value = new DateTime(2024, 2, 1);
                Get<DateTimePicker>(form, "txttodate").Value = new DateTime(2024, 2, 10);
                Get<RadioButton>(form, "optmonthlymachinerowpunch").Checked = true;

                Click(form, "btn_ShowReport_Click");

                Assert.Equal("01/02/2024 10/02/2024", Database.rptfrdt + " " + Database.rpttodt);
                Assert.Equal("Report_Viewer: View Report - MonthlyMachinePunch", dialogs.Viewers.Single());
            }
        }

        [Theory]
        [InlineData("CheckBox1", "chkcompanylist")]
        [InlineData("CheckBox2", "Chkshiftlist")]
        [InlineData("checkBox3", "chkdepartmentlist")]
        [InlineData("checkBox4", "ChkDesignationList")]
        public void MonthlyUpdated_SelectAllBox_ChecksAndUnchecksItsList(string box, string list)
        {
            // No MessageBoxes or Dialogs is needed here, because only the check boxes are toggled
            // and no handler that shows windows is run.
            using (TestDb db = Seed())
            using (MonthlyUpdated form = new MonthlyUpdated())
            {
                form.Show();
                CheckedListBox items = Get<CheckedListBox>(form, list);

                Get<CheckBox>(form, box).Checked = true;
                Assert.Equal(items.Items.Count, items.CheckedItems.Count);
                Get<CheckBox>(form, box).Checked = false;
                Assert.Empty(items.CheckedItems);
            }
        }

        [Fact]
        public void MonthlyUpdated_CompanyChoice_RefreshesTheBranchList()
        {
            using (TestDb db = Seed())
            using (MonthlyUpdated form = new MonthlyUpdated())
            {
                form.Show();
                CheckedListBox companies = Get<CheckedListBox>(form, "chkcompanylist");
                CheckedListBox branches = Get<CheckedListBox>(form, "Chkshiftlist");

                // Selecting FewCompany and then changing the selected company refreshes the
                // branches. Company 2 owns only branch 2, North.
                Get<RadioButton>(form, "FewCompany").Checked = true;
                Check(companies, 2);
                companies.SelectedIndex = 1;
                Assert.Equal(new[] { "North" }, branches.Items.Cast<DataRowView>().Select(r => r[1].ToString()));

                // Choosing all companies checks both companies, and the branch list then holds
                // both companies' branches, Main and North.
                Get<RadioButton>(form, "SelectAllCommany").Checked = true;
                Assert.Equal(2, companies.CheckedItems.Count);
                Assert.Equal(new[] { "Main", "North" }, branches.Items.Cast<DataRowView>().Select(r => r[1].ToString()));
            }
        }

        [Fact]
        public void MonthlyUpdated_BranchChoice_ListsTheDepartmentsOfItsEmployees()
        {
            using (TestDb db = Seed())
            using (MonthlyUpdated form = new MonthlyUpdated())
            {
                form.Show();
                CheckedListBox branches = Get<CheckedListBox>(form, "Chkshiftlist");

                // Branch 2 holds only employee 5, whose department is 1, so the department list
                // shrinks to Sales.
                Get<RadioButton>(form, "Allshift1").Checked = true;
                Check(branches, 2);
                branches.SelectedIndex = 1;

                Assert.Equal(new[] { "Sales" }, Get<CheckedListBox>(form, "chkdepartmentlist").Items.Cast<DataRowView>().Select(r => r[1].ToString()));
            }
        }

        [Fact]
        public void MonthlyUpdated_DesignationChoice_ListsItsEmployees()
        {
            using (TestDb db = Seed())
            using (MonthlyUpdated form = new MonthlyUpdated())
            {
                // These rows are added after Seed but before Show. Employee 6 is the only employee
                // with designation 2, so selecting that designation should list only 6.
                db.Insert("Mst_Designation", new { DesigId = 2, Desig_Name = "Driver" });
                db.Insert("Mst_Employee", new { EmpId = 6, EmpName = "Fay", EmpCode = "006", CompanyId = 1, BranchId = 1, DeptId = 1, DesigId = 2, ReginDate = "" });
                form.Show();
                CheckedListBox designations = Get<CheckedListBox>(form, "ChkDesignationList");

                Get<RadioButton>(form, "optFewEmployee0").Checked = true;
                Check(designations, 2);
                designations.SelectedIndex = 1;

                Assert.Equal(new[] { "6" }, Get<CheckedListBox>(form, "chkemployeelist").Items.Cast<DataRowView>().Select(r => r[0].ToString()));
            }
        }

        /// <summary>
        /// The exports share one flow. The dates are fixed at 1 to 10 February 2024, and the chosen
        /// option is saved through the dialog to "punches". The file is read back as punches.txt.
        /// </summary>
        static string[] Export(TestDb db, string option)
        {
            using (MessageBoxes boxes = new MessageBoxes())
            using (Dialogs dialogs = new Dialogs { SavePath = Path.Combine(db.Folder, "punches") })
            using (MonthlyUpdated form = new MonthlyUpdated())
            {
                form.Show();
                Get<DateTimePicker>(form, "txtdate").Value = new DateTime(2024, 2, 1);
                Get<DateTimePicker>(form, "txttodate").Value = new DateTime(2024, 2, 10);
                Get<RadioButton>(form, option).Checked = true;

                Click(form, "btn_ShowReport_Click");

                Assert.Equal("File Export Successfuly", boxes.Last);
                // Splitting on CRLF and removing empty entries means a trailing line break adds no
                // empty line at the end.
                return File.ReadAllText(Path.Combine(db.Folder, "punches.txt")).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void MonthlyUpdated_SampleTxtExport_WritesThePunchesFromTheFirstToTheLastDay()
        {
            using (TestDb db = Seed())
            {
                Punch(db, "123", new DateTime(2024, 1, 3, 9, 0, 0));
                Punch(db, "123", new DateTime(2024, 2, 1, 8, 30, 0));
                Punch(db, "123", new DateTime(2024, 2, 10, 17, 5, 0));
                Punch(db, "123", new DateTime(2024, 2, 11, 8, 0, 0));

                // The 3 January and 11 February punches fall outside the range. The 17:05 punch on
                // 10 February is kept, so the range includes the whole last day. These lines print
                // the date month-first.
                Assert.Equal(new[] { "1  1  123    0  0  02/01/2024 08:30  ", "1  1  123    0  0  02/10/2024 17:05  " }, Export(db, "radioButton2"));
            }
        }

        [Fact]
        public void MonthlyUpdated_CustTxtExport_WritesMachineDateTimeAndPaddedCard()
        {
            using (TestDb db = Seed())
            {
                Punch(db, "123", new DateTime(2024, 2, 5, 18, 4, 9));
                Punch(db, "123", new DateTime(2024, 2, 11, 8, 0, 0));

                // The line holds the machine number, the date as yyyyMMdd, the time as HHmmss, and
                // the card zero-padded to five digits: "123" becomes "00123". The 11 February
                // punch is after the range and is left out.
                Assert.Equal(new[] { "1;20240205;180409;00123" }, Export(db, "radioButton3"));
            }
        }

        /// <summary>
        /// In each case the form's own right comes last in the list with no trailing comma, and the
        /// form must still stay open.
        /// </summary>
        [Theory]
        [InlineData(typeof(MonthlyUpdated), "28,36,43")]
        [InlineData(typeof(SalaryReport), "28,43,36")]
        [InlineData(typeof(YearlyReport), "36,43,28")]
        public void Report_OpensForAUserWhoseRightEndsTheListWithoutAComma(Type report, string per)
        {
            using (TestDb db = Seed(per: per))
            using (Form form = (Form)Activator.CreateInstance(report))
            {
                form.Show();
                // DoEvents runs pending messages before the visibility check, so a close posted
                // while the form was showing would already have hidden it.
                Application.DoEvents();

                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void YearlyReport_FewCompany_WritesTheCompanysEmployeesAndOpensTheViewer()
        {
            using (TestDb db = Seed())
            using (MessageBoxes boxes = new MessageBoxes())
            using (Dialogs dialogs = new Dialogs())
            using (YearlyReport form = new YearlyReport())
            {
                form.Show();
                // Here the company is checked before FewCompany is chosen, the reverse of the
                // order used in the MonthlyUpdated tests. Company 1 holds employees 1, 2 and
                // resigned 4, so the expected ids are 1 and 2.
                Check(Get<CheckedListBox>(form, "chkcompanylist"), 1);
                Get<RadioButton>(form, "FewCompany").Checked = true;

                Click(form, "btn_ShowReport_Click");

                Assert.Equal(new[] { 1, 2 }, TempEmpIds(db));
                Assert.Equal("Report_Viewer: View Report - YearlyLeaveBalance", dialogs.Viewers.Single());
            }
        }

        [Fact]
        public void YearlyReport_CompanyChoice_ListsOnlyThePermittedBranches()
        {
            using (TestDb db = Seed())
            using (YearlyReport form = new YearlyReport())
            {
                // Only branch 1 is permitted from here on. The value is set after Seed and before
                // Show, so the form reads it when it builds its lists.
                Database.Branch_Per = "1";
                form.Show();
                CheckedListBox branches = Get<CheckedListBox>(form, "Chkshiftlist");
                Get<RadioButton>(form, "FewCompany").Checked = true;
                Get<RadioButton>(form, "SelectAllCommany").Checked = true;
                Assert.Equal(new[] { "Main" }, branches.Items.Cast<DataRowView>().Select(r => r[1].ToString()));
                // All Company has checked both companies; their branches are still only the permitted one.
                Get<RadioButton>(form, "FewCompany").Checked = true;
                Assert.Equal(new[] { "Main" }, branches.Items.Cast<DataRowView>().Select(r => r[1].ToString()));
            }
        }

        [Fact]
        public void YearlyReport_UserWithoutTheRight_ClosesTheForm_AlsoWhenTheListHasAnEmptyEntry()
        {
            // Right 28 is missing, and the empty entry between the two commas must not count as a
            // match, so the form closes itself.
            using (TestDb db = Seed(per: "36,,43,"))
            using (YearlyReport form = new YearlyReport())
            {
                form.Show();
                Application.DoEvents();

                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void SalaryReport_SalaryStatementCsv_WritesTheMonthsNetPayOfTheListedEmployees()
        {
            using (TestDb db = Seed())
            using (MessageBoxes boxes = new MessageBoxes())
            using (Dialogs dialogs = new Dialogs { SavePath = Path.Combine(db.Folder, "salary") })
            using (SalaryReport form = new SalaryReport())
            {
                // Only employees with a Mst_SalaryDetails row are listed, which here are 1 and 2.
                // txtdate is set to 15 March 2024, so only the month-3 rows are used and employee
                // 1's February pay of 999 is not.
                db.Insert("Mst_SalaryDetails", new { EmpId = 1 });
                db.Insert("Mst_SalaryDetails", new { EmpId = 2 });
                db.Insert("Tran_PaidSalaryDetail", new { EmpId = 1, NetPay = 1500.5, MonthNo = 3, YearNo = 2024 });
                db.Insert("Tran_PaidSalaryDetail", new { EmpId = 2, NetPay = 2000, MonthNo = 3, YearNo = 2024 });
                db.Insert("Tran_PaidSalaryDetail", new { EmpId = 1, NetPay = 999, MonthNo = 2, YearNo = 2024 });
                form.Show();
                Get<DateTimePicker>(form, "txtdate").Value = new DateTime(2024, 3, 15);
                Get<RadioButton>(form, "radioButton2").Checked = true;

                Click(form, "btn_ShowReport_Click");

                Assert.Equal("Excel created ", boxes.Last);
                Assert.Equal(new[] { 1, 2 }, TempEmpIds(db));
                // Salary_Date is expected to be the day of export in dd-MMM-yyyy form, not the
                // date chosen on the form.
                string today = DateTime.Now.ToString("dd-MMM-yyyy");
                Assert.Equal(new[]
                {
                    "Employee_Code,Name,Branch_Name,Department,Designation,Amt,Paymode,Salary_Date,bankName,Account_Number,IFSC,PayableLocation,PrintLocation,Bene_Mobile_N,Bene_Email_ID,Remarks",
                    "001,Asha,,\"Sales, North\",,1500.5,," + today + ",,,,,,555,,SALARY",
                    "002,Binu,,,,2000,," + today + ",,,,,,,,SALARY",
                }, File.ReadAllLines(Path.Combine(db.Folder, "salary.csv")));
            }
        }

        [Theory]
        [InlineData("Spanish", "Report_Viewer_Spanish: Report_Viewer_Spanish")]
        [InlineData("Portuguese", "Report_Viewer_Portuguese: Report_Viewer")]
        [InlineData("vietnamese", "Report_Viewer_vietnamese: Report_Viewer_vietnamese")]
        public void SalaryReport_MonthlyStatement_OpensTheLanguageViewer(string language, string viewer)
        {
            using (TestDb db = Seed(language))
            using (MessageBoxes boxes = new MessageBoxes())
            using (Dialogs dialogs = new Dialogs())
            using (SalaryReport form = new SalaryReport())
            {
                form.Show();
                // The report name in the viewer title is the name of the chosen radio button.
                Get<RadioButton>(form, "RdMonthlyStatement").Checked = true;

                Click(form, "btn_ShowReport_Click");

                Assert.Equal(viewer + " - RdMonthlyStatement", dialogs.Viewers.Single());
            }
        }

        [Fact]
        public void SalaryReport_UserWithoutSalaryRight_ClosesTheForm()
        {
            // The list has 28 and 43 but not the salary right 36, so the form closes itself.
            using (TestDb db = Seed(per: "28,43,"))
            using (SalaryReport form = new SalaryReport())
            {
                form.Show();
                Application.DoEvents();

                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void SetupParameters_Opens()
        {
            // No database is seeded here. The close handler disposes the form, and the Dispose at
            // the end of the using block then runs on a form that is already disposed.
            using (SetupParameters form = new SetupParameters())
            {
                form.Show();
                Assert.True(form.Visible);
                Click(form, "btnClose_Click");
                Assert.True(form.IsDisposed);
            }
        }

        [Theory]
        [InlineData(typeof(Report_Viewer))]
        [InlineData(typeof(Report_Viewer_Arabic))]
        [InlineData(typeof(Report_Viewer_Chiness))]
        [InlineData(typeof(Report_Viewer_Spanish))]
        [InlineData(typeof(Report_Viewer_vietnamese))]
        [InlineData(typeof(Report_Viewer_Portuguese))]
        public void Viewer_Opens_TitledWithTheReportName(Type viewer)
        {
            // The viewers are built without a TestDb. They read only the static language and
            // report name, and every class in the list is expected to give the same English title.
            Database.language = "English";
            GlobalVariable.ReportName = "DailyPresent";
            using (Form form = (Form)Activator.CreateInstance(viewer))
            {
                form.Show();
                Assert.Equal("View Report - DailyPresent", form.Text);
            }
        }
    }
}
