/*
 * Reassigns a chosen shift code to employees' attendance rows over a date range. On load the form
 * sets its captions for the current language and fills the shift combo. It also fills the company,
 * branch, department, designation and employee lists from the permitted id lists, then closes
 * itself unless the user's right list contains 30. The All/Few radio buttons and list selections
 * rebuild the static filter fragments qry1 to qry4 and rebind the employee list through the fill
 * methods. Save walks the employee list and updates attendance, either through one batch of Access
 * statements or through one business-object call per employee on the server path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ShiftChange : Form
    {
        /// <summary>
        /// Both are set to zero on every load of the form.
        /// </summary>
        public static TimeSpan totaltime;
        public static TimeSpan totaltime1;
        /// <summary>
        /// These filter fragments are static, so every instance shares them. Each fill method
        /// clears and rebuilds them before querying, so a value lasts only until the next list
        /// reload; btnSave_Click also clears qry4. Each holds either an empty string or an SQL
        /// condition such as "and deptid in(3,7)" that is appended to an employee query.
        /// </summary>
        public static String qry1 = "";
        public static String qry2 = "";
        public static String qry3 = "";
        public static String qry4 = "";
        int Items = 0;
        public ShiftChange()
        {
            InitializeComponent();

        }

        #region Cancel Button Events

        // Codes for Event handling of Cancel Button
        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {

        }

        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Reads the comma-separated right list for the logged-in user and closes the form unless
        /// the list contains 30. It is called last in ShiftChange_Load, after every list has been
        /// bound, so the closing happens inside the Load handler.
        /// </summary>
        private void CheckRights()
        {
            DataTable dt;
            string per = "";
            try
            {
                // The uid "emp" gets a fixed right list instead of a row read from Mst_user.
                if (Database.uid.ToString() != "emp")
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());
                    // Only the first matching row is read, and its per column holds the list, for
                    // example "21,30".
                    per = dt.Rows[0]["per"].ToString();


                }
                else
                {
                    // This fixed list contains no 30, so for uid "emp" the check below always
                    // closes the form.
                    per = "21,42,43,52,27";
                }
                string entry = "";
                // The form stays open only if entry 30 is in the comma-separated per list. An
                // entry is compared when its comma is reached, and the last entry after the loop,
                // so "30,21" and "21,30" both pass.
                int requiredRight = 30;
                bool hasRight = false;
                foreach (char c in per)
                {
                    if (c.ToString() == ",")
                    {
                        if (requiredRight == Convert.ToInt32(entry)) hasRight = true;
                        entry = "";
                    }
                    else
                    {
                        // Each character is trimmed on its own, so a space becomes an empty string
                        // and "21, 30" still yields the entry "30".
                        entry = entry + c.ToString().Trim();

                    }
                }
                // The length test covers a trailing comma: with "21,30," the entry is empty after
                // the loop, and converting it would throw.
                if (entry.Length > 0 && requiredRight == Convert.ToInt32(entry)) hasRight = true;
                if (hasRight == true)
                {


                }
                else
                {
                    Close();

                }
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// Sets captions by an exact match on Database.language. A value that matches none of the
        /// seven branches leaves the designer captions, which equal the English set apart from the
        /// spacing in "To Date *". Only captions change here; list contents and the message box
        /// texts in btnSave_Click stay as they are.
        /// </summary>
        private void SetLanguage()
        {
            if (Database.language == "English")
            {

                lblChangeShift.Text = "Change Shift";
                lblFromDate.Text = "From Date*";
                lblToDate.Text = "To Date*";
                lblSelectShift.Text = "Select Shift";
                rb_AllCompany.Text = "All Company";
                rb_FewCompany.Text = "Few Company";
                checkBox1.Text = "SelectAll/De-Select All";
                rb_FewBranch.Text = "Few Branch";
                rb_AllBranch.Text = "All Branch";
                checkBox2.Text = "SelectAll/De-Select All";
                rb_FewDepartment.Text = "Few Department";
                rb_AllDepartment.Text = "All Department";
                checkBox3.Text = "SelectAll/De-Select All";
                rb_FewDesignation.Text = "Few Designation";
                rb_AllDesignation.Text = "All Designation";
                checkBox4.Text = "SelectAll/De-Select All";
                rb_FewEmployee.Text = "Few Employee";
                rb_AllEmployee.Text = "All Employee";
                checkBox5.Text = "SelectAll/De-Select All";
                btnSave.Text = "Save";
                btnClose.Text = "Close";
            }
            else if (Database.language == "Korea")
            {
                lblChangeShift.Text = "변경 교대근무";
                lblFromDate.Text = "시작일*";
                lblToDate.Text = "종료일*";
                lblSelectShift.Text = "교대근무 선택";
                rb_AllCompany.Text = "모든 회사";
                rb_FewCompany.Text = "소수 회사";
                checkBox1.Text = "전체 선택/ 전체 선택 해제";
                rb_FewBranch.Text = "소수 지점";
                rb_AllBranch.Text = "모든 지점";
                checkBox2.Text = "전체 선택/ 전체 선택 해제";
                rb_FewDepartment.Text = "소수 부서";
                rb_AllDepartment.Text = "모든 부서";
                checkBox3.Text = "전체 선택/ 전체 선택 해제";
                rb_FewDesignation.Text = "소수 직합";
                rb_AllDesignation.Text = "모든 직급";
                checkBox4.Text = "전체 선택/ 전체 선택 해제";
                rb_FewEmployee.Text = "소수 직원";
                rb_AllEmployee.Text = "모든 직원 ";
                checkBox5.Text = "전체 선택/ 전체 선택 해제";
                btnSave.Text = "저장";
                btnClose.Text = "닫기";


            }

            else if (Database.language == "Arabic")
            {
                lblChangeShift.Text = "تحول التغيير";
                lblFromDate.Text = "من التاريخ*";
                lblToDate.Text = "ان يذهب في موعد*";
                lblSelectShift.Text = "حدد شيفت";
                rb_AllCompany.Text = "جميع الشركة";
                rb_FewCompany.Text = "عدد قليل من الشركات";
                checkBox1.Text = "اختيار الكل - عدم اختيار الكل";
                rb_FewBranch.Text = "فرع قليل";
                rb_AllBranch.Text = "جميع الفروع";
                checkBox2.Text = "اختيار الكل - عدم اختيار الكل";
                rb_FewDepartment.Text = "تصغير القسم";
                rb_AllDepartment.Text = "كل القسم";
                checkBox3.Text = "اختيار الكل - عدم اختيار الكل";
                rb_FewDesignation.Text = "تصغير التكليف";
                rb_AllDesignation.Text = "كل التكليف";
                checkBox4.Text = "اختيار الكل - عدم اختيار الكل";
                rb_FewEmployee.Text = "تصغير الموظف";
                rb_AllEmployee.Text = "كل الموظف";
                checkBox5.Text = "اختيار الكل - عدم اختيار الكل";
                btnSave.Text = "حفظ";
                btnClose.Text = "قريب";
            }
            else if (Database.language == "Persian")
            {

                lblChangeShift.Text = "تغییر شیفت";
                lblFromDate.Text = "از تاریخ";
                lblToDate.Text = "تا تاریخ";
                lblSelectShift.Text = " انتخاب شیفت";
                rb_AllCompany.Text = "جميع الشركة";
                rb_FewCompany.Text = "عدد قليل من الشركات";
                checkBox1.Text = "اختيار الكل - عدم اختيار الكل";
                rb_FewBranch.Text = "فرع قليل";
                rb_AllBranch.Text = "جميع الفروع";
                checkBox2.Text = "اختيار الكل - عدم اختيار الكل";
                rb_FewDepartment.Text = "تصغير القسم";
                rb_AllDepartment.Text = "كل القسم";
                checkBox3.Text = "اختيار الكل - عدم اختيار الكل";
                rb_FewDesignation.Text = "تصغير التكليف";
                rb_AllDesignation.Text = "كل التكليف";
                checkBox4.Text = "اختيار الكل - عدم اختيار الكل";
                rb_FewEmployee.Text = "تصغير الموظف";
                rb_AllEmployee.Text = "كل الموظف";
                checkBox5.Text = "اختيار الكل - عدم اختيار الكل";
                btnSave.Text = "ذخیره";
                btnClose.Text = "بستن";
            }
            else if (Database.language == "Thai")
            {
                lblChangeShift.Text = "ทำการเปลี่ยนกะ";
                lblFromDate.Text = "จากวันที่";
                lblToDate.Text = "ถึงวันที่";
                lblSelectShift.Text = "เลือกกะ";
                rb_AllCompany.Text = "ทุกบริษัท";
                rb_FewCompany.Text = "เลือกบริษัท";
                checkBox1.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                rb_FewBranch.Text = "เลือกสาขา";
                rb_AllBranch.Text = "ทุกสาขา";
                checkBox2.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                rb_FewDepartment.Text = "เลือกแผนก";
                rb_AllDepartment.Text = "ทุกแผนก";
                checkBox3.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                rb_FewDesignation.Text = "เลือกตำแหน่ง";
                rb_AllDesignation.Text = "ทุกตำแหน่ง";
                checkBox4.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                rb_FewEmployee.Text = "เลือกพนักงาน";
                rb_AllEmployee.Text = "พนักงานทุกคน";
                checkBox5.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                btnSave.Text = "บันทึก";
                btnClose.Text = "ปิด";
            }
            else if (Database.language == "Turkish")
            {
                lblChangeShift.Text = "Vardiya degistir";
                lblFromDate.Text = "Tarihten";
                lblToDate.Text = "Tarihe";
                lblSelectShift.Text = "Vardiya sec";
                rb_AllCompany.Text = "Tum firma";
                rb_FewCompany.Text = "Sinirli sayida firma";
                checkBox1.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                rb_FewBranch.Text = "Sinirli sayida dallar";
                rb_AllBranch.Text = "Tum dallar";
                checkBox2.Text = "SelectAll/De-Select All";
                rb_FewDepartment.Text = "Sinirli sayida departmanlar";
                rb_AllDepartment.Text = "Tum departmanlar";
                checkBox3.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                rb_FewDesignation.Text = "Sinirli sayida atamalar";
                rb_AllDesignation.Text = "Tum atamalar";
                checkBox4.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                rb_FewEmployee.Text = "Sinirli sayidacalisanlar";
                rb_AllEmployee.Text = "Tum calisanlar";
                checkBox5.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                btnSave.Text = "Kayıt etmek";
                btnClose.Text = "Kapat";
            }
            else if (Database.language == "Spanish")
            {
                lblChangeShift.Text = "Cambiar turno";
                lblFromDate.Text = "Partir de la fecha";
                lblToDate.Text = "Hasta la fecha";
                lblSelectShift.Text = "Seleccionar turno";
                rb_AllCompany.Text = "Toda la compañía";
                rb_FewCompany.Text = "Poca compañía";
                checkBox1.Text = "Seleccionar todo / De-Seleccionar todo";
                rb_FewBranch.Text = "Poca rama";
                rb_AllBranch.Text = "Toda rama";
                checkBox2.Text = "Seleccionar todo / De-Seleccionar todo";
                rb_FewDepartment.Text = "Pocos Departamento";
                rb_AllDepartment.Text = "Todo el departamento";
                checkBox3.Text = "Seleccionar todo / De-Seleccionar todo";
                rb_FewDesignation.Text = "Poca designación";
                rb_AllDesignation.Text = "Toda la designación";
                checkBox4.Text = "Seleccionar todo / De-Seleccionar todo";
                rb_FewEmployee.Text = "Pocos empleados";
                rb_AllEmployee.Text = "Todos los empleados";
                checkBox5.Text = "Seleccionar todo / De-Seleccionar todo";
                btnSave.Text = "Salvar";
                btnClose.Text = "Cerca";

            }
        }

        /// <summary>
        /// The steps run in this order: captions, date formats, shift combo, company, branch,
        /// department and designation lists, the employee list, and last the rights check. The
        /// dd/MM/yyyy format set here is what the Substring offsets in btnSave_Click rely on. The
        /// employee query reads the radio buttons, which hold their designer defaults at this
        /// point.
        /// </summary>
        private void ShiftChange_Load(object sender, EventArgs e)
        {
            SetLanguage();
            totaltime = TimeSpan.Parse("00:00:00");
            totaltime1 = TimeSpan.Parse("00:00:00");
            txttodate.CustomFormat = "dd/MM/yyyy";
            txtdate.CustomFormat = "dd/MM/yyyy";

            // From Date starts on the 1st of the current month at 10:00. To Date keeps the
            // picker's default value, the current date and time.
            txtdate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 10, 0, 0);
            // When uid is null, no shift or list is loaded and the form shows empty lists, but
            // CheckRights below still runs.
            if (Database.uid == null)
            {


            }
            else
            {
                DataTable dtShift;
                if (Database.dbtype == "MS ACCESS")
                {
                    // The first row is the '--Select--' placeholder that btnSave_Click refuses.
                    // TOP 1 over mst_shift yields it once, and only when the table has at least
                    // one row, so an empty shift table gives an empty combo.
                    dtShift = AccessDataBase.GetDataTable(" select top 1 '--Select--' as ShiftCode from mst_shift  Union All  select ShiftCode from mst_shift ");
                }
                else
                {
                    dtShift = Database.ExecuteTextDataTable(Database.constr, " select top 1 '--Select--' as ShiftCode from dbo.mst_shift  Union All  select ShiftCode from dbo.mst_shift ");
                }
                cb_SelectShift.DataSource = dtShift;
                // No ValueMember is set, so Save reads the shift through cb_SelectShift.Text, the
                // displayed ShiftCode.
                cb_SelectShift.DisplayMember = "ShiftCode";



                string companyIds = "";
                // Company_Per is used as a ready-made comma list inside IN(...): "1,3" gives
                // "CompanyId in(1,3)". When it is empty the company list stays unbound.
                if (Database.Company_Per.ToString().Length > 0)
                {
                    companyIds = Database.Company_Per.ToString();
                    DataTable dt_CompId;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt_CompId = AccessDataBase.GetDataTable("Select Distinct * from Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");
                    }
                    else
                    {
                        dt_CompId = Database.ExecuteTextDataTable(Database.constr, "Select Distinct CompanyId,Companyname from dbo.Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");
                    }
                    checkedListBox1_Company.DataSource = dt_CompId;
                    // Column 0 is taken as the id and column 1 as the name. On Access the query
                    // uses Select *, so this depends on Mst_Company's column order.
                    checkedListBox1_Company.ValueMember = dt_CompId.Columns[0].ToString();
                    checkedListBox1_Company.DisplayMember = dt_CompId.Columns[1].ToString();
                }

                string branchIds = "";

                // A null Branch_Per is written back as "0", and an empty one becomes "0" locally,
                // so the IN list is never empty: a list of "0" gives "BranchId in(0)".
                if ((Database.Branch_Per) != null)
                {
                    branchIds = Database.Branch_Per.ToString();
                    int no = branchIds.Length;
                    if (branchIds.Length == 0)
                    {
                        branchIds = "0";
                    }

                }
                else
                {
                    Database.Branch_Per = "0";
                    branchIds = "0";
                }

                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from   mst_branch where BranchId in(" + branchIds + ") order by  Branch_Name");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select  BranchId,Branch_name from   mst_branch where BranchId in(" + branchIds + ") Order By  Branch_Name");
                }



                checkedListBox2_Branch.DataSource = dt;
                checkedListBox2_Branch.DisplayMember = dt.Columns[1].ToString();
                checkedListBox2_Branch.ValueMember = dt.Columns[0].ToString();

                DataTable dt1;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Only departments with at least one employee in the permitted branches are
                    // listed.
                    dt1 = AccessDataBase.GetDataTable("Select Deptid,Dept_Name from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + branchIds + ")) order by Dept_Name");
                }
                else
                {
                    dt1 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + branchIds + ")) order by Dept_Name");
                }

                checkedListBox3_Department.DataSource = dt1;
                checkedListBox3_Department.DisplayMember = dt1.Columns[1].ToString();
                checkedListBox3_Department.ValueMember = dt1.Columns[0].ToString();

                DataTable dt2;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Designations are not narrowed by company or branch; every row of
                    // mst_designation is listed.
                    dt2 = AccessDataBase.GetDataTable("Select Distinct * from mst_designation  order by Desig_name");
                }
                else
                {
                    dt2 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_designation  order by Desig_name");
                }
                checkedListBox4_Designation.DataSource = dt2;
                checkedListBox4_Designation.DisplayMember = dt2.Columns[1].ToString();
                checkedListBox4_Designation.ValueMember = dt2.Columns[0].ToString();

                // At load the designer has every All radio button checked, so the Few branches
                // below leave qry1 to qry3 empty. qry4 then becomes "empid=empid ", which holds
                // for each row whose empid is not null. It fills the slot after the query's
                // trailing "and" and keeps the where clause complete.
                qry1 = "";
                qry2 = "";
                qry3 = "";
                if (rb_FewEmployee.Checked == true)
                { checkedListBox5_Employee.Enabled = true; }
                if (rb_AllEmployee.Checked == true)
                {
                    checkedListBox5_Employee.Enabled = false;
                    foreach (DataRowView dr in checkedListBox5_Employee.CheckedItems) { }
                }
                if (rb_FewCompany.Checked == true)
                {
                    // Here the fragment starts with companyid and no "And", because qry1 directly
                    // follows the query's own "and".
                    qry1 = "companyid in(";
                    foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                    {

                        qry1 = qry1 + dr[0] + ",";
                    }
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                else
                {
                    qry1 = "";
                }

                if (rb_FewBranch.Checked == true)
                {
                    qry2 = "and BranchID in(";
                    foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                    {

                        qry2 = qry2 + dr[0] + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                else
                {
                    qry2 = "";
                }

                if (rb_FewDepartment.Checked == true)
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView dr in checkedListBox3_Department.CheckedItems)
                    {

                        qry3 = qry3 + dr[0] + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "";
                }
                qry4 = "";

                if (qry1.Length == 0 && qry2.Length == 0 && qry3.Length == 0)
                    qry4 = "empid=empid ";
                try
                {
                    DataTable dtEmp;


                    if ((Database.Branch_Per) != null)
                    {
                        branchIds = Database.Branch_Per.ToString();
                        int no = branchIds.Length;
                        if (branchIds.Length == 0)
                        {
                            branchIds = "0";
                        }

                    }
                    else
                    {
                        Database.constr = "0";
                    }

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Only active employees whose ReginDate is shorter than six characters are
                        // listed; the fill methods use eight. Access shows the name, a space and
                        // the code. The server shows the lower-cased name followed by the code in
                        // brackets, and that text is what txtSearchEmployee matches against.
                        dtEmp = AccessDataBase.GetDataTable("Select empid , Empname &' '& Empcode as Emp from mst_employee where active=1 and len(ReginDate)<6 and branchid in(" + branchIds + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    else
                    {
                        dtEmp = Database.ExecuteTextDataTable(Database.constr, "Select empid,LOWER(empname) +'('+Empcode +')'   as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + branchIds + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    // Column 0 (empid) is the value that btnSave_Click reads from each row as
                    // drFewEmp[0].
                    checkedListBox5_Employee.DataSource = dtEmp;
                    checkedListBox5_Employee.ValueMember = dtEmp.Columns[0].ToString();
                    checkedListBox5_Employee.DisplayMember = dtEmp.Columns[1].ToString();
                }
                catch (Exception ex)
                {

                }
            }
            CheckRights();
        }

        /// <summary>
        /// Selects the first employee whose display text starts with the typed text, ignoring case.
        /// It selects but does not check the item, so it does not change who Save updates. Start
        /// index 5 means the search begins after the sixth item. Any exception from the search is
        /// swallowed and leaves the selection as it was.
        /// </summary>
        private void txtSearchEmployee_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int FL_index = checkedListBox5_Employee.FindString(txtSearchEmployee.Text, 5);
                if (!(0 > FL_index))
                {
                    checkedListBox5_Employee.SelectedIndex = FL_index;

                }
                // This runs after the search, so clearing the box always ends with no selection,
                // whatever FindString returned for the empty text.
                if (txtSearchEmployee.Text.Trim() == "")
                    checkedListBox5_Employee.SelectedIndex = -1;
            }
            catch (Exception ex)
            {

            }
        }

        private void txtSearchEmployee_MouseEnter(object sender, EventArgs e)
        {

        }

        private void txtSearchEmployee_MouseLeave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Refuses the placeholder shift. It then sets SHIFT and SHIFTATTENDED to the chosen code
        /// on each chosen employee's attendance rows between the two dates, both ends included, and
        /// leaves rows whose SHIFT is 'OFF' as they are. The outcome is reported in a message box,
        /// and any exception shows its message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the placeholder text is refused. An empty combo, as with an empty shift
                // table, passes this test with an empty shift code.
                if (cb_SelectShift.Text.Trim() == "--Select--")
                {
                    MessageBox.Show("Message: Please select a shift.");
                    return;
                }
                qry4 = "";
                string startdate = "";
                string enddate = "";
                // The pickers show dd/MM/yyyy, set in ShiftChange_Load, so characters 0-1 are the
                // day, 3-4 the month and 6-9 the year. This reorders them to MM/dd/yyyy for the
                // Access #...# date literals. Another CustomFormat would move these offsets.
                startdate = txtdate.Text.Substring(3, 2) + "/" + txtdate.Text.Substring(0, 2) + "/" + txtdate.Text.Substring(6, 4);
                enddate = txttodate.Text.Substring(3, 2) + "/" + txttodate.Text.Substring(0, 2) + "/" + txttodate.Text.Substring(6, 4);
                // All Employee walks every listed item and ignores check marks. Few Employee takes
                // only checked items, so with none checked nothing is updated. On Access the
                // updates run after the loop in one transaction, so an error keeps none of them. On
                // the server each employee is a separate call; an exception stops the loop, leaves
                // earlier employees changed and is shown.
                List<string> queries = new List<string>();
                if (rb_AllEmployee.Checked == true)
                {
                    foreach (DataRowView drFewEmp in checkedListBox5_Employee.Items)
                    {
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Single quotes in the shift code are doubled so that the code stays
                            // one SQL string literal. The employee id is column 0 of the bound
                            // row.
                            string updateQuery = "  UPDATE  [Tran_Attendance] SET [SHIFT]='" + cb_SelectShift.Text.Trim().Replace("'", "''") + "',[SHIFTATTENDED]='" + cb_SelectShift.Text.Trim().Replace("'", "''") + "' Where  [DateOFFICE]  between  #" + startdate + "# and   #" + enddate + "# and  [SHIFT]<>'OFF' and [EmpId]=" + drFewEmp[0] + "";
                            queries.Add(updateQuery);
                        }
                        else
                        {
                            // On the server path the dates are rebuilt as yyyy-MM-dd on every
                            // pass, replacing the MM/dd/yyyy text; each pass gives the same
                            // result.
                            startdate = txtdate.Text.Substring(6, 4) + "-" + txtdate.Text.Substring(3, 2) + "-" + txtdate.Text.Substring(0, 2);
                            enddate = txttodate.Text.Substring(6, 4) + "-" + txttodate.Text.Substring(3, 2) + "-" + txttodate.Text.Substring(0, 2);
                            // Each call sends a single employee id followed by "|". The shift text
                            // is passed untrimmed, unlike on the Access path.
                            TelreVo.BusinessObject.UpdateShiftDateRange(startdate, enddate, cb_SelectShift.Text, drFewEmp[0].ToString() + "|");
                        }
                    }
                }
                else
                {

                    foreach (DataRowView drFewEmp1 in checkedListBox5_Employee.CheckedItems)
                    {

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // This is the same statement as the All Employee branch; only the
                            // source of the rows differs, CheckedItems instead of Items.
                            string updateQuery = "  UPDATE  [Tran_Attendance] SET [SHIFT]='" + cb_SelectShift.Text.Trim().Replace("'", "''") + "',[SHIFTATTENDED]='" + cb_SelectShift.Text.Trim().Replace("'", "''") + "' Where  [DateOFFICE]  between  #" + startdate + "# and   #" + enddate + "# and  [SHIFT]<>'OFF' and [EmpId]=" + drFewEmp1[0] + "";
                            queries.Add(updateQuery);
                        }
                        else
                        {

                            startdate = txtdate.Text.Substring(6, 4) + "-" + txtdate.Text.Substring(3, 2) + "-" + txtdate.Text.Substring(0, 2);
                            enddate = txttodate.Text.Substring(6, 4) + "-" + txttodate.Text.Substring(3, 2) + "-" + txttodate.Text.Substring(0, 2);
                            TelreVo.BusinessObject.UpdateShiftDateRange(startdate, enddate, cb_SelectShift.Text, drFewEmp1[0].ToString() + "|");

                        }
                    }
                }

                // queries is filled only on the Access path. On the server path the count is zero,
                // so the batch call is skipped and the success message follows the per-employee
                // calls. With no employee chosen, the success message still appears.
                if (queries.Count > 0 && !AccessDataBase.ExecuteBatchUpdate(queries.ToArray()))
                {
                    MessageBox.Show("Message: Shift not changed.");
                    return;
                }
                MessageBox.Show("Message: Shift Change Successfully.");
            }
            catch (Exception ex)
            {
                // This also catches exceptions thrown by Substring when the picker text is shorter
                // than dd/MM/yyyy. Nothing is updated when that happens, because the dates are
                // built before either loop.
                MessageBox.Show("Message: " + ex.Message);
            }

        }

        #region Select All Or Few Company
        /// <summary>
        /// Checks every company when All Company is on and does nothing otherwise;
        /// rb_AllCompany_CheckedChanged runs the same loop itself.
        /// </summary>
        private void checkall()
        {
            if (rb_AllCompany.Checked)
            {
                for (int i = 0; i < this.checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, true);
                }


            }

        }

        /// <summary>
        /// Rebuilds all four filters and rebinds the employee list. For each of company, branch,
        /// department and designation, the Few radio button uses only the checked items and
        /// otherwise every listed item. So with All chosen, the filter still limits the result to
        /// what that list shows. Example: Few Company with ids 1 and 3 checked gives qry1 " And
        /// companyid in(1,3)".
        /// </summary>
        private void fillemployeeDesig()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";
            qry4 = "";
            if (rb_FewCompany.Checked)
            {
                qry1 = " And companyid in(";
                int countcompany = 0;
                foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + dr[0] + ",";
                    countcompany = countcompany + 1;
                }
                // Remove drops the trailing comma the loop left, so "in(1,3," becomes "in(1,3"
                // before ")" closes it.
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = " And companyid in(";
                foreach (DataRowView dr in checkedListBox1_Company.Items)
                {
                    qry1 = qry1 + dr[0] + ",";

                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";


            }
            // Branch, department and designation follow the same pattern as company, each with its
            // own lower-case "and" prefix.
            if (rb_FewBranch.Checked)
            {
                qry2 = "and BranchID in(";
                int countbranch = 0;
                foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                {
                    qry2 = qry2 + dr[0] + ",";
                    countbranch = countbranch + 1;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                qry2 = "and BranchID in(";
                foreach (DataRowView dr in checkedListBox2_Branch.Items)
                {
                    qry2 = qry2 + dr[0] + ",";

                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";


            }

            if (rb_FewDepartment.Checked)
            {
                qry3 = "and deptid in(";
                int countdept = 0;
                foreach (DataRowView dr in checkedListBox3_Department.CheckedItems)
                {
                    qry3 = qry3 + dr[0] + ",";
                    countdept = countdept + 1;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = "and deptid in(";
                foreach (DataRowView dr in checkedListBox3_Department.Items)
                {
                    qry3 = qry3 + dr[0] + ",";

                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";


            }
            // Designation is the only filter this method adds over fillemployee.
            if (rb_FewDesignation.Checked)
            {
                qry4 = "and DesigID in(";
                int countdept = 0;
                foreach (DataRowView dr in checkedListBox4_Designation.CheckedItems)
                {
                    qry4 = qry4 + dr[0] + ",";
                    countdept = countdept + 1;
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            else
            {
                qry4 = "and DesigID in(";
                foreach (DataRowView dr in checkedListBox4_Designation.Items)
                {
                    qry4 = qry4 + dr[0] + ",";

                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";


            }

            try
            {
                String branchIds = "";
                DataTable dtEmp;
                if ((Database.Branch_Per) != null)
                {
                    branchIds = Database.Branch_Per.ToString();
                    int no = branchIds.Length;
                    if (branchIds.Length == 0)
                    {
                        branchIds = "0";
                    }

                }
                else
                {
                    Database.Branch_Per = "0";
                }
                {
                    // The fragments start with And/and, so they extend the fixed where clause in
                    // the order company, branch, department, designation. This path goes through
                    // TelreVo.BusinessObject.Select_GetQuery and has no Access variant.
                    dtEmp = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')' as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }

                // A non-empty result is bound. Otherwise DataSource must be cleared before
                // Items.Clear, because Items cannot be changed directly while a DataSource is set.
                if (dtEmp.Rows.Count > 0)
                {
                    checkedListBox5_Employee.DataSource = dtEmp;
                    checkedListBox5_Employee.DisplayMember = dtEmp.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dtEmp.Columns[0].ToString();
                }
                else
                {
                    checkedListBox5_Employee.DataSource = null;
                    checkedListBox5_Employee.Items.Clear();
                }
            }
            catch (Exception ex)
            {

            }






        }

        /// <summary>
        /// Works like fillemployeeDesig, but qry4 is cleared below, so designation does not narrow
        /// the result. Changes in the designation list go to fillemployeeDesig.
        /// </summary>
        private void fillemployee()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";
            if (rb_FewCompany.Checked)
            {
                qry1 = "And companyid in(";
                int countcompany = 0;
                foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + dr[0] + ",";
                    countcompany = countcompany + 1;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = "And companyid in(";
                foreach (DataRowView dr in checkedListBox1_Company.Items)
                {
                    qry1 = qry1 + dr[0] + ",";

                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";


            }


            if (rb_FewBranch.Checked)
            {
                qry2 = "and BranchID in(";
                int countbranch = 0;
                foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                {
                    qry2 = qry2 + dr[0] + ",";
                    countbranch = countbranch + 1;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                qry2 = "and BranchID in(";
                foreach (DataRowView dr in checkedListBox2_Branch.Items)
                {
                    qry2 = qry2 + dr[0] + ",";

                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";


            }

            if (rb_FewDepartment.Checked)
            {
                qry3 = "and deptid in(";
                int countdept = 0;
                foreach (DataRowView dr in checkedListBox3_Department.CheckedItems)
                {
                    qry3 = qry3 + dr[0] + ",";
                    countdept = countdept + 1;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = "and deptid in(";
                foreach (DataRowView dr in checkedListBox3_Department.Items)
                {
                    qry3 = qry3 + dr[0] + ",";

                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";


            }

            qry4 = "";


            try
            {
                String branchIds = "";
                DataTable dtEmp = null;
                if ((Database.Branch_Per) != null)
                {
                    branchIds = Database.Branch_Per.ToString();
                    int no = branchIds.Length;
                    if (branchIds.Length == 0)
                    {
                        branchIds = "0";
                    }

                }
                else
                {
                    Database.Branch_Per = "0";
                }
                {
                    dtEmp = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')'  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }

                // Same binding rule as fillemployeeDesig: clear DataSource first, then Items.
                if (dtEmp.Rows.Count > 0)
                {
                    checkedListBox5_Employee.DataSource = dtEmp;
                    checkedListBox5_Employee.DisplayMember = dtEmp.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dtEmp.Columns[0].ToString();
                }
                else
                {
                    checkedListBox5_Employee.DataSource = null;
                    checkedListBox5_Employee.Items.Clear();
                }
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// With Few Company, rebinds the branch list to the branches of the checked companies:
        /// companies 1 and 2 give "Select * from Mst_Branch Where (CompanyID in(1,2))". This
        /// overwrites the shared qry1, which fillemployee rebuilds afterwards. Without Few Company,
        /// the branch list is left as it is and the department list is reloaded with every
        /// department.
        /// </summary>
        private void fillBranch()
        {
            if (rb_FewCompany.Checked)
            {
                qry1 = "CompanyID in(";
                int countcompany = 0;
                foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + dr[0] + ",";
                    countcompany = countcompany + 1;

                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
                try
                {
                    DataTable dt = null;
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch Where  (" + qry1 + ") order by Branch_Name");
                    checkedListBox2_Branch.DataSource = dt;
                    // Display and value come from columns 1 and 0 of Mst_Branch, so the table's
                    // column order matters.
                    checkedListBox2_Branch.DisplayMember = dt.Columns[1].ToString();
                    checkedListBox2_Branch.ValueMember = dt.Columns[0].ToString();
                }
                catch (Exception ex)
                { }

            }
            else
            {
                DataTable dt2;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt2 = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    dt2 = TelreVo.BusinessObject.SelectMst_DepartmentList();
                }
                checkedListBox3_Department.DataSource = dt2;
                checkedListBox3_Department.DisplayMember = dt2.Columns[1].ToString();
                checkedListBox3_Department.ValueMember = dt2.Columns[0].ToString();
            }


        }

        /// <summary>
        /// With Few Branch, rebinds the departments to those with an employee in a checked branch;
        /// otherwise it binds every department.
        /// </summary>
        private void Filldepartment()
        {
            String branchIds = "";
            if (rb_FewBranch.Checked)
            {
                qry1 = "BranchID in(";
                int countcompany = 0;
                foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                {
                    branchIds = branchIds + dr[0] + ",";
                    countcompany = countcompany + 1;

                }
                // The length test skips the trim when no branch is checked and branchIds is still
                // empty.
                if (branchIds.Length > 1)
                {
                    branchIds = branchIds.Remove(branchIds.Length - 1);
                    // The ")" added here closes the inner IN, and the query's own ")" closes the
                    // outer one. Branches 4 and 9 give "DeptId in(Select DeptId from Mst_Employee
                    // WHere BranchId in (4,9)) order BY Dept_name". With nothing checked the query
                    // fails, and the catch keeps the old department list.
                    branchIds = branchIds + ")";
                }
                try
                {
                    DataTable dt = null;

                    dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + branchIds + ") order BY Dept_name");

                    checkedListBox3_Department.DataSource = dt;
                    checkedListBox3_Department.DisplayMember = dt.Columns[1].ToString();
                    checkedListBox3_Department.ValueMember = dt.Columns[0].ToString();



                }
                catch (Exception ex) { }
            }
            else
            {
                // Access reads Mst_Department directly; the server path uses
                // SelectMst_DepartmentList. The list binds columns 1 and 0 of whichever table
                // comes back.
                DataTable dt1;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt1 = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    dt1 = TelreVo.BusinessObject.SelectMst_DepartmentList();
                }
                checkedListBox3_Department.DataSource = dt1;
                checkedListBox3_Department.DisplayMember = dt1.Columns[1].ToString();
                checkedListBox3_Department.ValueMember = dt1.Columns[0].ToString();
            }

        }
        #endregion

        /// <summary>
        /// CheckedChanged fires for both the button that gains the check and the one that loses it,
        /// hence the Checked test. The handler checks every company, then reloads the branches
        /// of the Branch_Per list as the load does.
        /// </summary>
        private void rb_AllCompany_CheckedChanged(object sender, EventArgs e)
        {

            if (rb_AllCompany.Checked)
            {
                for (int i = 0; i < this.checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, true);
                }


            }
            if (rb_AllCompany.Checked)
            {
                // Same empty-or-null-to-"0" rule as the load, but Database.Branch_Per itself is
                // not written back here.
                string branchIds = (Database.Branch_Per == null || Database.Branch_Per.ToString().Length == 0) ? "0" : Database.Branch_Per.ToString();
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from   mst_branch where BranchId in(" + branchIds + ") order by  Branch_Name");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select  BranchId,Branch_name from   mst_branch where BranchId in(" + branchIds + ") Order By  Branch_Name");
                }
                checkedListBox2_Branch.DataSource = dt;
                checkedListBox2_Branch.DisplayMember = dt.Columns[1].ToString();
                checkedListBox2_Branch.ValueMember = dt.Columns[0].ToString();

            }


        }

        /// <summary>
        /// Runs when the selected item changes, not on ItemCheck, so the filters read whatever
        /// check marks exist at that moment. The order matters. Branches are reloaded first, then
        /// departments are derived from the branch checks, and employees come last from all the
        /// lists.
        /// </summary>
        private void checkedListBox1_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillBranch();
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// CheckedChanged fires both for the button that gains the check and the one that loses it.
        /// So departments and employees reload whenever the choice between All and Few Branch
        /// changes; only the gaining side checks every branch.
        /// </summary>
        private void rb_AllBranch_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_AllBranch.Checked)
            {
                for (int i = 0; i < this.checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, true);
                }
            }
            Filldepartment();
            fillemployee();





        }


        /// <summary>
        /// Only the Few Company button carries this handler. Because one button losing its check
        /// means the other gains it, switching in either direction reloads the employees.
        /// </summary>
        private void rb_FewCompany_CheckedChanged(object sender, EventArgs e)
        {
            fillemployee();

        }

        private void checkedListBox2_Branch_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Department and designation selection changes go to fillemployeeDesig, so the designation
        /// filter applies. Company and branch changes use fillemployee, which leaves it out.
        /// </summary>
        private void checkedListBox3_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployeeDesig();
        }

        /// <summary>
        /// Checks every designation but reloads nothing. The employee list follows on the next
        /// department or designation selection change.
        /// </summary>
        private void rb_AllDesignation_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_AllDesignation.Checked)
            {
                for (int i = 0; i < this.checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, true);
                }


            }
        }

        /// <summary>
        /// Also fires when All Employee loses its check, that is, when Few Employee is chosen; then
        /// the employee list is enabled and reloaded. The list is disabled while All Employee is
        /// on, and btnSave_Click then uses every listed employee whatever is checked.
        /// </summary>
        private void rb_AllEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_AllEmployee.Checked)
            {
                for (int i = 0; i < this.checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, true);
                }
            }

            if (rb_FewEmployee.Checked)
            {
                checkedListBox5_Employee.Enabled = true;
            }
            if (rb_AllEmployee.Checked)
            {
                checkedListBox5_Employee.Enabled = false;
                int k = 0;
                while (k < checkedListBox5_Employee.Items.Count)
                {

                    k = k + 1;
                }
            }

            fillemployee();

        }

        private void checkedListBox4_Designation_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployeeDesig();
        }

        /// <summary>
        /// Sets the Enabled state of the radio button itself, not of the list. The list is enabled
        /// in rb_AllEmployee_CheckedChanged.
        /// </summary>
        private void rb_FewEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_FewEmployee.Checked)
            {
                rb_FewEmployee.Enabled = true;
            }
        }

        /// <summary>
        /// Checks or unchecks every company to follow the box. SetItemChecked raises ItemCheck, not
        /// SelectedIndexChanged, so branches and employees are not reloaded by this.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                for (int i = 0; i < this.checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < this.checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Same pattern for branches; departments and employees are not reloaded.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                for (int i = 0; i < this.checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < this.checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Same pattern for departments; the employee list is not reloaded.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                for (int i = 0; i < this.checkedListBox3_Department.Items.Count; i++)
                {
                    checkedListBox3_Department.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < this.checkedListBox3_Department.Items.Count; i++)
                {
                    checkedListBox3_Department.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Same pattern for designations.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                for (int i = 0; i < this.checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < this.checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// For employees this only affects Save under Few Employee, since Save ignores check marks
        /// when All Employee is on.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                for (int i = 0; i < this.checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < this.checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, false);
                }
            }
        }

        private void panel2_HolidayDetails_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Uses the same filters as fillemployeeDesig, but the display text starts with the
        /// employee code so that the search box matches codes. Each IN list is seeded with 0, so
        /// checking nothing gives "in(0)" and the query still runs. Unlike the other fill methods
        /// it has an Access variant.
        /// </summary>
        private void fillemployeCode()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";
            qry4 = "";
            if (rb_FewCompany.Checked)
            {
                qry1 = "And companyid in(0,";
                int countcompany = 0;
                foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + dr[0] + ",";
                    countcompany = countcompany + 1;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = "And companyid in(0,";
                foreach (DataRowView dr in checkedListBox1_Company.Items)
                {
                    qry1 = qry1 + dr[0] + ",";

                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";


            }
            // qry1 is built and then emptied, so the company choice does not narrow this list.
            qry1 = "";
            // Branch ids come from CheckedItems under Few Branch and from every listed item
            // otherwise, after the 0 seed: branches 2 and 5 give " and BranchID in(0,2,5)".
            if (rb_FewBranch.Checked)
            {
                qry2 = " and BranchID in(0,";
                int countbranch = 0;
                foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                {
                    qry2 = qry2 + dr[0] + ",";
                    countbranch = countbranch + 1;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                qry2 = " and BranchID in(0,";
                foreach (DataRowView dr in checkedListBox2_Branch.Items)
                {
                    qry2 = qry2 + dr[0] + ",";

                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";


            }

            if (rb_FewDepartment.Checked)
            {
                qry3 = " and deptid in(0,";
                int countdept = 0;
                foreach (DataRowView dr in checkedListBox3_Department.CheckedItems)
                {
                    qry3 = qry3 + dr[0] + ",";
                    countdept = countdept + 1;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = " and deptid in(0,";
                foreach (DataRowView dr in checkedListBox3_Department.Items)
                {
                    qry3 = qry3 + dr[0] + ",";

                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";


            }
            if (rb_FewDesignation.Checked)
            {
                qry4 = " and DesigId in(0,";
                foreach (DataRowView dr in checkedListBox4_Designation.CheckedItems)
                {
                    qry4 = qry4 + dr[0] + ",";
                }
                // Removing the last character drops the trailing comma. With nothing checked it
                // turns "in(0," into "in(0" before ")" closes it.
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            else
            {
                qry4 = " and DesigId in(0,";
                foreach (DataRowView dr in checkedListBox4_Designation.Items)
                {
                    qry4 = qry4 + dr[0] + ",";

                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";


            }


            try
            {
                String branchIds = "";
                DataTable dtEmp = null;
                if ((Database.Branch_Per) != null)
                {
                    branchIds = Database.Branch_Per.ToString();
                    int no = branchIds.Length;
                    if (branchIds.Length == 0)
                    {
                        branchIds = "0";
                    }

                }
                else
                {
                    Database.Branch_Per = "0";
                }
                if (Database.dbtype == "MS ACCESS")
                {
                    // Access uses Lcase where the server uses LOWER; both produce text such as
                    // code(name).
                    dtEmp = AccessDataBase.GetDataTable("Select  empid,Empcode +'('+Lcase(empname) +')'  as Empname  from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");

                }
                else
                {
                    dtEmp = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,Empcode +'('+LOWER(empname) +')'  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");

                }

                // Both branches bind the result, so an empty table shows an empty list without
                // calling Items.Clear.
                if (dtEmp.Rows.Count > 0)
                {
                    checkedListBox5_Employee.DataSource = dtEmp;
                    checkedListBox5_Employee.DisplayMember = dtEmp.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dtEmp.Columns[0].ToString();
                }
                else
                {
                    checkedListBox5_Employee.DataSource = dtEmp;
                    checkedListBox5_Employee.DisplayMember = dtEmp.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dtEmp.Columns[0].ToString();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Switches the employee list between the code-first display from fillemployeCode and the
        /// name-first display from fillemployee. The name-first reload also leaves out the
        /// designation filter.
        /// </summary>
        private void rdsearchbycode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdsearchbycode.Checked == true)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            // Database.index is set to 0 after Close has been called.
            Database.index = 0;
        }

        private void txtSearchEmployee_MouseClick(object sender, MouseEventArgs e)
        {

        }

    }
}
