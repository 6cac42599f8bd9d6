/*
 * Windows Forms screen that writes an opening leave balance for a typed year, one row per leave
 * type, for each selected employee. It works against either an Access database or SQL Server,
 * chosen by Database.dbtype. On load it checks right 26 and fills the company and branch check
 * lists from Database.Company_Per and Database.Branch_Per, then the department, designation and
 * employee lists, and binds up to six leave-type slots (a label and an amount box) from the leave
 * type table. List selection changes rebuild the dependent lists through the fill methods, which
 * all share the static qry1 to qry4 WHERE fragments, so whichever method ran last decides their
 * text. Save first fills the Temp_EmpId table with the target employees. Then, for each visible
 * slot and each of those employees, it adds any positive prior-year balance of an accrual type to
 * the typed amount and writes the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class LeaveOpening_Entry : Form
    {
        /// <summary>
        /// Static WHERE fragments shared by every instance of the form and by all the builder
        /// methods. qry1 to qry3 carry company, branch and department clauses. qry4 carries a
        /// designation clause, an employee id list or the placeholder " empid=empid ", depending on
        /// which method set it last. Load, Save, fillBranch, Filldepartment, fillemployee and
        /// fillemployeeDesig each overwrite them with different prefixes ("And", "and" or none), so
        /// no method may assume the text another one left behind.
        /// </summary>
        public static string qry1;
        public static string qry2;
        public static string qry3;
        public static string qry4 = "";
        public static string qry5;
        public static string qry6;
        ToolTip tooltip = new ToolTip();
        private Button btnClose;
        private Button btnSave;
        private Button btnAdd;
        private CheckedListBox checkedListBox5_Employee;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel4_Company;
        private CheckedListBox checkedListBox1_Company;
        private RadioButton rb_FewCompany;
        private RadioButton rb_AllCompany;
        private Panel Panel_Branch;
        private CheckedListBox checkedListBox2_Branch;
        private RadioButton rb_FewBranch;
        private RadioButton rb_AllBranch;
        private Panel panel6_Department;
        private CheckedListBox checkedListBox3_Department;
        private RadioButton rb_FewDepartment;
        private RadioButton rb_AllDepartment;
        private Panel panel7_Designation;
        private CheckedListBox checkedListBox4_Designation;
        private RadioButton rb_FewDesignation;
        private RadioButton rb_AllDesignation;
        private Panel panel8_employee;
        private RadioButton rb_FewEmployee;
        private RadioButton rb_AllEmployee;
        private TextBox txtLeave6;
        private TextBox txtLeave3;
        private Label lblLeave6;
        private Label lblLeave3;
        private TextBox txtLeave4;
        private TextBox txtLeave5;
        private TextBox txtLeave1;
        private Label lblLeave4;
        private TextBox txtLeave2;
        private Label lblLeave5;
        private Label lblLeave1;
        private Label lblLeave2;
        private TextBox txtYear;
        private Label lblYear;
        private Panel panel2;
        private Panel panel3;
        private Label label4;
        private ToolTip toolTip1;
        private Panel panel1_main;
        private Panel panel4;
        private Panel panel5;
        private Label label1;
        private Panel panel10;
        private Panel panel1;
        private Panel panel6;
        private Panel panel7;
        private System.ComponentModel.IContainer components = null;

        public static string empid;
        public static string shiftcode;

        #region Constructor
        /// <summary>
        /// Only builds the controls. Every database read happens later in LeaveOpening_Entry_Load,
        /// so code that needs the bound lists must run after the form has loaded.
        /// </summary>
        public LeaveOpening_Entry()
        {
            InitializeComponent();
        }
        #endregion

        #region Button Event
        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Adds an Empid varchar(5000) column to dbo.mst_Holiday through Database.ExecuteText on
        /// every load, whatever Database.dbtype is. Once the column exists, SQL Server rejects the
        /// ALTER with a duplicate-column error. The empty catch turns that, like any other failure,
        /// into a silent no-op, so the call can be repeated on each load.
        /// </summary>
        private void AddHolidayEmpIdColumn()
        {
            try
            {
                Database.ExecuteText(Database.constr, "Alter  Table dbo.mst_Holiday Add Empid varchar(5000)");
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each apostrophe;
        /// null becomes an empty string. Example: the leave code AB'C becomes AB''C, so the literal
        /// 'AB''C' reads back as AB'C. It is applied to leave codes only; ids and numbers are
        /// spliced into the queries unquoted.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Looks up the current user's row in Mst_user and closes the form unless right 26 appears
        /// in the comma-separated per column. If no row matches Database.uid, nothing is checked
        /// and the form stays open.
        /// </summary>
        private void CheckRights()
        {
            DataTable dtrights;
            //number 26
            if (Database.dbtype == "MS ACCESS")
            {
                dtrights = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }
            else
            {
                dtrights = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }
            if (dtrights.Rows.Count > 0)
            {
                string gtrcnt = "";
                // The right this screen requires; each number parsed from per is compared with it.
                int m_Right = 26;
                bool IsSecurityenabled = false;
                string allrights1 = dtrights.Rows[0]["per"].ToString();
                for (int l = 0; l < allrights1.Length; l++)
                {
                    char chtrcnt = allrights1[l];
                    // A number is compared when a comma follows it, and the last one after the
                    // loop. Example: "3,26," and "3,26" both grant the right.
                    if (chtrcnt.ToString() == ",")
                    {
                        if (m_Right == Convert.ToInt32(gtrcnt))
                        {
                            IsSecurityenabled = true;
                        }
                        gtrcnt = "";
                    }
                    else
                    {
                        // Trim on a single character turns a space into an empty string, so spaces
                        // inside the list are dropped: " 26" is collected as "26" and still
                        // matches.
                        gtrcnt = gtrcnt + chtrcnt.ToString().Trim();
                    }
                }
                if (gtrcnt.Length > 0 && m_Right == Convert.ToInt32(gtrcnt))
                {
                    IsSecurityenabled = true;
                }
                if (IsSecurityenabled)
                {

                }
                else
                {
                    // Close returns control to LeaveOpening_Entry_Load, which goes on binding the
                    // lists after this call.
                    Close();
                }
            }
        }
        #endregion

        #region Language
        /// <summary>
        /// Sets captions from Database.language by exact string match against seven names; any
        /// other value leaves the designer captions. It runs before the leave types are loaded, so
        /// Load replaces the lblLeave1 to lblLeave6 captions set here with leave type codes for
        /// every slot it fills.
        /// </summary>
        private void SetLanguage()
        {
            if (Database.language == "English")
            {
                label1.Text = "Leave Opening Entry";
                lblYear.Text = "Year No *";
                lblLeave1.Text = "Leave1";
                lblLeave2.Text = "Leave2";
                lblLeave3.Text = "Leave3";
                lblLeave4.Text = "Leave4";
                lblLeave5.Text = "Leave5";
                lblLeave6.Text = "Leave6";
                rb_AllCompany.Text = "All Company";
                rb_FewCompany.Text = "Few Company";
                rb_FewBranch.Text = "Few Branch";
                rb_AllBranch.Text = "All Branch";
                rb_FewDepartment.Text = "Few Department";
                rb_AllDepartment.Text = "All Department";
                rb_FewDesignation.Text = "Few Designation";
                rb_AllDesignation.Text = "All Designation";
                rb_FewEmployee.Text = "Few Employee";
                rb_AllEmployee.Text = "All Employee";
                btnSave.Text = "Save";
                // btnAdd carries a Cancel caption in every language, and its click runs ClearData
                // rather than adding anything.
                btnAdd.Text = "Cancel";
                btnClose.Text = "Close";
            }
            else if (Database.language == "Korea")
            {
                label1.Text = "연차 개시 입력";
                lblYear.Text = "연도 이름";
                lblLeave1.Text = "Leave1";
                lblLeave2.Text = "Leave2";
                lblLeave3.Text = "Leave3";
                lblLeave4.Text = "Leave4";
                lblLeave5.Text = "Leave5";
                lblLeave6.Text = "Leave6";
                rb_AllCompany.Text = "모든 회사";
                rb_FewCompany.Text = "소수 회사";
                rb_FewBranch.Text = "소수 지점";
                rb_AllBranch.Text = "모든 지점";
                rb_FewDepartment.Text = "소수 부서";
                rb_AllDepartment.Text = "모든 부서";
                rb_FewDesignation.Text = "소수 직합";
                rb_AllDesignation.Text = "모든 직급";
                rb_FewEmployee.Text = "소수 직원";
                rb_AllEmployee.Text = "모든 직원 ";
                btnSave.Text = "저장";
                btnAdd.Text = "취소";
                btnClose.Text = "닫기";
            }
            else if (Database.language == "Arabic")
            {
                label1.Text = "ترك فتح الدخول";
                lblYear.Text = "السنة الاسم *";
                lblLeave1.Text = "اترك 1";
                lblLeave2.Text = "اترك 2";
                lblLeave3.Text = "اترك 3";
                lblLeave4.Text = "اترك 4";
                lblLeave5.Text = "اترك 5";
                lblLeave6.Text = "اترك 6";
                rb_AllCompany.Text = "جميع الشركة";
                rb_FewCompany.Text = "عدد قليل من الشركات";
                rb_FewBranch.Text = "فرع قليل";
                rb_AllBranch.Text = "جميع الفروع";
                rb_FewDepartment.Text = "تصغير القسم";
                rb_AllDepartment.Text = "كل القسم";
                rb_FewDesignation.Text = "تصغير التكليف";
                rb_AllDesignation.Text = "كل التكليف";
                rb_FewEmployee.Text = "تصغير الموظف";
                rb_AllEmployee.Text = "كل الموظف";
                btnSave.Text = "حفظ";
                btnAdd.Text = "إلغاء";
                btnClose.Text = "قريب";
            }
            else if (Database.language == "Persian")
            {
                label1.Text = "Leave Opening Entry";
                lblYear.Text = "نام سال";
                lblLeave1.Text = "Leave1";
                lblLeave2.Text = "Leave2";
                lblLeave3.Text = "Leave3";
                lblLeave4.Text = "Leave4";
                lblLeave5.Text = "Leave5";
                lblLeave6.Text = "Leave6";
                rb_AllCompany.Text = "تمام شرکت";
                rb_FewCompany.Text = "چند شرکت";
                rb_FewBranch.Text = "چند شعبه";
                rb_AllBranch.Text = "تمام شعب";
                rb_FewDepartment.Text = "چند دپارتمان";
                rb_AllDepartment.Text = "تمام دپارتمانها";
                rb_FewDesignation.Text = "چند شغل";
                rb_AllDesignation.Text = "تمام مشاغل";
                rb_FewEmployee.Text = "چند کارمند";
                rb_AllEmployee.Text = "تمام کارکنان";
                btnSave.Text = "ذخیره";
                btnAdd.Text = "انصراف";
                btnClose.Text = "بستن";
            }
            else if (Database.language == "Thai")
            {
                label1.Text = "การจัดการวันลาของพนักงาน";
                lblYear.Text = "ปี";
                lblLeave1.Text = "Leave1";
                lblLeave2.Text = "Leave2";
                lblLeave3.Text = "Leave3";
                lblLeave4.Text = "Leave4";
                lblLeave5.Text = "Leave5";
                lblLeave6.Text = "Leave6";
                rb_AllCompany.Text = "ทุกบริษัท";
                rb_FewCompany.Text = "เลือกบริษัท";
                rb_FewBranch.Text = "เลือกสาขา";
                rb_AllBranch.Text = "ทุกสาขา";
                rb_FewDepartment.Text = "เลือกแผนก";
                rb_AllDepartment.Text = "ทุกแผนก";
                rb_FewDesignation.Text = "เลือกตำแหน่ง";
                rb_AllDesignation.Text = "ทุกตำแหน่ง";
                rb_FewEmployee.Text = "เลือกพนักงาน";
                rb_AllEmployee.Text = "พนักงานทุกคน";
                btnSave.Text = "บันทึก";
                btnAdd.Text = "ยกเลิก";
                btnClose.Text = "ปิด";
            }
            else if (Database.language == "Turkish")
            {
                label1.Text = "Ayrilma acilis giris";
                lblYear.Text = "Yil ismi";
                lblLeave1.Text = "Leave1";
                lblLeave2.Text = "Leave2";
                lblLeave3.Text = "Leave3";
                lblLeave4.Text = "Leave4";
                lblLeave5.Text = "Leave5";
                lblLeave6.Text = "Leave6";
                rb_AllCompany.Text = "Tum firma";
                rb_FewCompany.Text = "Sinirli sayida firma";
                rb_FewBranch.Text = "Sinirli sayida dallar";
                rb_AllBranch.Text = "Tum dallar";
                rb_FewDepartment.Text = "Sinirli sayida departmanlar";
                rb_AllDepartment.Text = "Tum departmanlar";
                rb_FewDesignation.Text = "Sinirli sayida atamalar";
                rb_AllDesignation.Text = "Tum atamalar";
                rb_FewEmployee.Text = "Sinirli sayidacalisanlar";
                rb_AllEmployee.Text = "Tum calisanlar";
                btnSave.Text = "Kayıt etmek";
                btnAdd.Text = "İptal etmek";
                btnClose.Text = "Kapat";
            }
            else if (Database.language == "Spanish")
            {
                label1.Text = "Dejar entrada de apertura";
                lblYear.Text = "Nombre del año*";
                lblLeave1.Text = "licencias1";
                lblLeave2.Text = "licencias2";
                lblLeave3.Text = "licencias3";
                lblLeave4.Text = "licencias4";
                lblLeave5.Text = "licencias5";
                lblLeave6.Text = "licencias6";
                rb_AllCompany.Text = "Toda la compañía";
                rb_FewCompany.Text = "Poca compañía";
                rb_FewBranch.Text = "Poca rama";
                rb_AllBranch.Text = "Toda rama";
                rb_FewDepartment.Text = "Pocos Departamento";
                rb_AllDepartment.Text = "Todo el departamento";
                rb_FewDesignation.Text = "Poca designación";
                rb_AllDesignation.Text = "Toda la designación";
                rb_FewEmployee.Text = "Pocos empleados";
                rb_AllEmployee.Text = "Todos los empleados";
                btnSave.Text = "Salvar";
                btnAdd.Text = "Cancelar";
                btnClose.Text = "Cerca";
            }
        }
        #endregion

        #region Event Part
        /// <summary>
        /// Prepares the form in a fixed order: captions, the right check, default "All" selections,
        /// and then, only when Database.uid is set, the bound lists and the leave slots. The slots
        /// shown here decide what btnSave_Click writes, because Save processes a slot only when its
        /// amount box is visible.
        /// </summary>
        private void LeaveOpening_Entry_Load(object sender, EventArgs e)
        {
            SetLanguage();
            CheckRights();
            // Selecting every All option first means the Few branches below build no clauses, so
            // the first employee list is filtered only by branch permission.
            rb_AllCompany.Checked = true;
            rb_AllBranch.Checked = true;
            rb_AllDepartment.Checked = true;
            rb_AllDesignation.Checked = true;
            rb_AllEmployee.Checked = true;
            // With no user id, no list is bound and every leave slot stays hidden, so a save
            // writes no opening rows.
            if (Database.uid == null)
            {
            }
            else
            {
                // Attempted on every load; AddHolidayEmpIdColumn ends silently when the column is
                // already there.
                AddHolidayEmpIdColumn();
                string companyIds;
                string branch;
                DataTable dtBranch;
                DataTable dtDepartment;
                DataTable dtb;
                DataTable leaveTypes;

                // Company_Per is spliced into IN( ) as it stands, so it must already be a comma
                // list of numeric ids such as 1,4. When it is empty, the company list is left
                // unbound.
                if (Database.Company_Per.ToString().Length > 0)
                {
                    companyIds = Database.Company_Per.ToString();
                    DataTable dtCompany;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dtCompany = AccessDataBase.GetDataTable("Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId");
                    }
                    else
                    {
                        dtCompany = Database.ExecuteTextDataTable(Database.constr, "Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId");
                    }
                    // Binding through DataSource makes each item a DataRowView, which is why every
                    // builder below reads an id as item[0], the first column of the bound query.
                    checkedListBox1_Company.DataSource = dtCompany;
                    checkedListBox1_Company.DisplayMember = "Companyname";
                    checkedListBox1_Company.ValueMember = "CompanyId";
                }
                branch = "";
                // An empty or missing branch permission becomes "0", so the branch query reads
                // BranchId in(0) rather than an empty in().
                if (Database.Branch_Per != null)
                {
                    branch = Database.Branch_Per.ToString();
                    int leng = branch.Length;
                    if (branch.Length == 0)
                    {
                        branch = "0";
                    }
                }
                else
                {
                    // Writes "0" back into the shared Database.Branch_Per, so later readers see a
                    // value instead of null.
                    Database.Branch_Per = "0";
                    branch = "0";
                }
                // bq serves only the SQL Server branch; the Access text is the same query without
                // the dbo schema prefix.
                string bq = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + branch + ") Order By  Branch_Name ";
                if (Database.dbtype == "MS ACCESS")
                {
                    dtBranch = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from Mst_Branch where BranchId in(" + branch + ") Order By  Branch_Name ");
                }
                else
                {
                    dtBranch = Database.ExecuteTextDataTable(Database.constr, bq);
                }
                checkedListBox2_Branch.DataSource = dtBranch;
                checkedListBox2_Branch.DisplayMember = "Branch_name";
                checkedListBox2_Branch.ValueMember = "BranchId";
                if (Database.dbtype == "MS ACCESS")
                {
                    // Lists only departments that have at least one employee in the permitted
                    // branches.
                    dtDepartment = AccessDataBase.GetDataTable("Select Distinct * from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + branch + ")) order by dept_name");
                }
                else
                {
                    dtDepartment = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + branch + ")) order by dept_name");
                }
                checkedListBox3_Department.DataSource = dtDepartment;
                checkedListBox3_Department.DisplayMember = "dept_name";
                checkedListBox3_Department.ValueMember = "Deptid";
                if (Database.dbtype == "MS ACCESS")
                {
                    // Designations are not narrowed by company, branch or department.
                    dtb = AccessDataBase.GetDataTable("Select Distinct * from mst_designation  Order by  Desig_name");
                }
                else
                {
                    dtb = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_designation  Order by  Desig_name");
                }
                checkedListBox4_Designation.DataSource = dtb;
                checkedListBox4_Designation.DisplayMember = "Desig_name";
                checkedListBox4_Designation.ValueMember = "DesigId";
                qry1 = "";
                qry2 = "";
                qry3 = "";
                if (rb_FewEmployee.Checked)
                {
                }
                if (rb_AllEmployee.Checked)
                {
                    foreach (DataRowView checkedItem in checkedListBox5_Employee.CheckedItems)
                    {
                    }
                }
                // With the defaults set above, this never runs at load. Example of the clause
                // building: checked ids 1 and 4 give "companyid in(1,4,", then Remove drops the
                // trailing comma and ")" closes the list: "companyid in(1,4)".
                if (rb_FewCompany.Checked)
                {
                    qry1 = "companyid in(";
                    foreach (DataRowView checkedItem in checkedListBox1_Company.CheckedItems)
                    {
                        qry1 = qry1 + checkedItem[0].ToString() + ",";
                    }
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                else
                {
                    qry1 = "";
                }
                if (rb_FewBranch.Checked)
                {
                    qry2 = "and BranchID in(";
                    foreach (DataRowView checkedItem in checkedListBox2_Branch.CheckedItems)
                    {
                        qry2 = qry2 + checkedItem[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                else
                {
                    qry2 = "";
                }
                if (rb_FewDepartment.Checked)
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView checkedItem in checkedListBox3_Department.CheckedItems)
                    {
                        qry3 = qry3 + checkedItem[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "";
                }
                qry4 = "";

                // When no clause was built, qry4 becomes " empid=empid ". That condition is true
                // for every row, so the query text, which ends in "and ", stays valid.
                if ((qry1.Length == 0) & (qry2.Length == 0) & (qry3.Length == 0))
                {
                    qry4 = " empid=empid ";
                }
                try
                {
                    DataTable dte;

                    // Repeats the branch default from above; on this path branch already holds the
                    // same value.
                    if (Database.Branch_Per != null)
                    {
                        branch = Database.Branch_Per.ToString();
                        int leng = branch.Length;
                        if (branch.Length == 0)
                        {
                            branch = "0";
                        }
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                    }
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Access lists empname(Empcode) with a len(ReginDate)<6 condition. The SQL
                        // Server text below shows cardno : empname with len(ReginDate)<1. Any
                        // query or binding error is swallowed and the employee list stays empty.
                        dte = AccessDataBase.GetDataTable("Select empid,empname +'('+Empcode +')' as Emp from mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + branch + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    else
                    {
                        // Worked text with branch permission "0" and the load defaults: ...where
                        // active=1 and len(ReginDate)<1 and branchid in(0) and  empid=empid  Order
                        // By Empname.
                        dte = TelreVo.BusinessObject.Select_GetQuery("Select empid,cardno+' : '+empname  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<1 and branchid in(" + branch + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    checkedListBox5_Employee.DataSource = dte;
                    // DisplayMember and ValueMember are taken by column position: column 1 is
                    // shown, and column 0 (empid) is what Save reads back as dr[0].
                    checkedListBox5_Employee.DisplayMember = dte.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dte.Columns[0].ToString();
                }
                catch (Exception ex)
                {
                }
                if (Database.dbtype == "MS ACCESS")
                {
                    // Access orders the types by LTypeCode; on SQL Server the order comes from
                    // SelectMst_LeaveTypeAll. That order fixes which type lands in which slot.
                    leaveTypes = AccessDataBase.GetDataTable("SELECT [LeaveTypeId],[LTypeCode],[LTypeName],[IsAccrual]  FROM [Mst_LeaveType]  Order by [LTypeCode]");
                }
                else
                {
                    leaveTypes = TelreVo.BusinessObject.SelectMst_LeaveTypeAll();
                }
                // Maps the first six leave types to slots 1 to 6. The label takes the LTypeCode as
                // its text and the LeaveTypeId in TabIndex, and the label and box become visible.
                // Rows past the sixth match no branch and get no slot. Save later reads the code
                // from the label text and the type id from the label TabIndex.
                if (leaveTypes.Rows.Count > 0)
                {
                    for (int p = 0; p <= leaveTypes.Rows.Count - 1; p++)
                    {
                        if (p == 0)
                        {
                            lblLeave1.Text = leaveTypes.Rows[p]["LTypecode"].ToString();
                            // Only slot 1 guards the id parse. If it fails, lblLeave1 keeps its
                            // designer TabIndex of 19, and Save writes that number as the type id.
                            try
                            {
                                lblLeave1.TabIndex = Int32.Parse(leaveTypes.Rows[p]["LeaveTypeId"].ToString());
                            }
                            catch (Exception ex)
                            {
                            }
                            lblLeave1.Visible = true;
                            txtLeave1.Visible = true;
                            // The box Tag receives the IsAccrual text; Save looks the flag up
                            // again from Mst_LeaveType for each employee.
                            txtLeave1.Tag = leaveTypes.Rows[p]["IsAccrual"].ToString();
                        }
                        if (p == 1)
                        {
                            lblLeave2.Text = leaveTypes.Rows[p]["LTypecode"].ToString();
                            lblLeave2.Visible = true;
                            lblLeave2.TabIndex = Int32.Parse(leaveTypes.Rows[p]["LeaveTypeId"].ToString());
                            txtLeave2.Visible = true;
                            txtLeave2.Tag = leaveTypes.Rows[p]["isAccrual"].ToString();
                        }
                        if (p == 2)
                        {
                            lblLeave3.Text = leaveTypes.Rows[p]["LTypecode"].ToString();
                            lblLeave3.TabIndex = Int32.Parse(leaveTypes.Rows[p]["LeaveTypeId"].ToString());
                            lblLeave3.Visible = true;
                            txtLeave3.Visible = true;
                            txtLeave3.Tag = leaveTypes.Rows[p]["isAccrual"].ToString();
                        }
                        if (p == 3)
                        {
                            lblLeave4.Text = leaveTypes.Rows[p]["LTypecode"].ToString();
                            lblLeave4.Visible = true;
                            lblLeave4.TabIndex = Int32.Parse(leaveTypes.Rows[p]["LeaveTypeId"].ToString());
                            txtLeave4.Visible = true;
                            txtLeave4.Tag = leaveTypes.Rows[p]["isAccrual"].ToString();
                        }
                        if (p == 4)
                        {
                            lblLeave5.Text = leaveTypes.Rows[p]["LTypecode"].ToString();
                            lblLeave5.Visible = true;
                            lblLeave5.TabIndex = Int32.Parse(leaveTypes.Rows[p]["LeaveTypeId"].ToString());
                            txtLeave5.Visible = true;
                            lblLeave5.Tag = leaveTypes.Rows[p]["isAccrual"].ToString();
                        }
                        if (p == 5)
                        {
                            lblLeave6.Text = leaveTypes.Rows[p]["LTypecode"].ToString();
                            lblLeave6.Visible = true;
                            lblLeave6.TabIndex = Int32.Parse(leaveTypes.Rows[p]["LeaveTypeId"].ToString());
                            txtLeave6.Visible = true;
                            lblLeave6.Tag = leaveTypes.Rows[p]["isAccrual"].ToString();
                        }
                    }
                }
            }
        }       
        #endregion

        /// <summary>
        /// Runs in three stages: check the year, fill Temp_EmpId with the target employees, then,
        /// for each visible leave slot, write every listed employee's opening for the year. Each
        /// slot re-reads Temp_EmpId, so every slot covers the same employees.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here. txtYear_KeyPress limits typing to digits, and the
            // Convert.ToInt32 calls below turn the text into the year number.
            if (txtYear.Text == "")
            {
                MessageBox.Show("Message: Please Enter year No First");
                return;
            }
            // The wait form is closed on each return path below, after the last slot, and by the
            // finally when a step throws.
            WaitForm frm = new WaitForm(); frm.Show();
            try
            {
            string empids = "";
            string empcode;
            // With Few Employee selected, only the checked employees are used, and the company,
            // branch, department and designation filters are ignored.
            if (rb_FewEmployee.Checked)
            {
                empids = "";
                qry4 = "";
                foreach (DataRowView dr in checkedListBox5_Employee.CheckedItems)
                {
                    // Builds two lists from the checked ids: empids uses pipes for InsertEmpId,
                    // and qry4 uses commas for the Access IN list. Example: ids 12 and 15 give
                    // "12|15|" and "12,15,", and TrimEnd later turns the second into 12,15.
                    empids = empids + dr[0].ToString() + "|";
                    qry4 += dr[0].ToString() + ",";
                }

                // An empty pipe list means nothing was checked; the wait form is closed and saving
                // stops before any table is touched.
                if (empids.Trim().ToString().Equals(""))
                {
                    frm.Close();
                    MessageBox.Show("Message: Please select employee name");
                    return;
                }
                if (Database.dbtype == "MS ACCESS")
                {
                    // Access clears Temp_EmpId and refills it through a subquery on Mst_Employee,
                    // so only ids that exist there are kept.
                    string query4 = "Delete From Temp_EmpId";
                    AccessDataBase.InsertData(query4);

                    string query3 = "Insert Into [Temp_EmpId] (EmpID) Select EmpId From Mst_Employee Where EmpId In (" + qry4.TrimEnd(',') + ")";
                    AccessDataBase.InsertData(query3);
                }
                else
                {
                    // On SQL Server the pipe list is handed to TelreVo.BusinessObject.InsertEmpId
                    // as a single string.
                    TelreVo.BusinessObject.InsertEmpId(empids);
                }
            }
            else
            {
                // Filter path: each dimension uses the checked items under Few and every listed
                // item under All, so All still limits the set to what the list currently holds.
                // The company clause starts with "And" because it is appended right after the
                // fixed conditions of the insert query.
                if (rb_FewCompany.Checked)
                {
                    qry1 = "And companyid in(";
                    foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                    {
                        qry1 = qry1 + dr[0].ToString() + ",";
                    }
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                else
                {
                    qry1 = "And companyid in(";
                    foreach (DataRowView dr in checkedListBox1_Company.Items)
                    {
                        qry1 = qry1 + dr[0].ToString() + ",";
                    }
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                if (rb_FewBranch.Checked)
                {
                    qry2 = "and BranchID in(";
                    foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                    {
                        qry2 = qry2 + dr[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                else
                {
                    qry2 = "and BranchID in(";
                    foreach (DataRowView dr in checkedListBox2_Branch.Items)
                    {
                        qry2 = qry2 + dr[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                if (rb_FewDepartment.Checked)
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView dr in checkedListBox3_Department.CheckedItems)
                    {
                        qry3 = qry3 + dr[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView dr in checkedListBox3_Department.Items)
                    {
                        qry3 = qry3 + dr[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                if (rb_FewDesignation.Checked)
                {
                    qry4 = "and DesigId in(";
                    foreach (DataRowView dr in checkedListBox4_Designation.CheckedItems)
                    {
                        qry4 = qry4 + dr[0].ToString() + ",";
                    }
                    qry4 = qry4.Remove(qry4.Length - 1);
                    qry4 = qry4 + ")";
                }
                else
                {
                    // In the All case designations come from every listed item, so qry4 holds a
                    // designation clause on this path.
                    qry4 = "and DesigId in(";
                    foreach (DataRowView dr in checkedListBox4_Designation.Items)
                    {
                        qry4 = qry4 + dr[0].ToString() + ",";
                    }
                    qry4 = qry4.Remove(qry4.Length - 1);
                    qry4 = qry4 + ")";
                }
                // Temp_EmpId is emptied before the insert so that an earlier save's employees are
                // not carried into this one. Access uses DELETE and SQL Server uses TRUNCATE
                // TABLE.
                if (Database.dbtype == "MS ACCESS")
                {
                    string query4 = "Delete From Temp_EmpId";
                    AccessDataBase.InsertData(query4);
                }
                else
                {                    
                    Database.ExecuteText(Database.constr, "truncate table temp_empid");
                }
                if (qry4.Trim() == "")
                {
                    qry4 = "and Empid=Empid";
                }

                // If this insert fails, the error is shown and the save stops before any leave
                // slot is written.
                try
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Example with companies 1 and 4, branch 5, department 2 and designation
                        // 3: ...Active=1   And companyid in(1,4)and BranchID in(5)and deptid
                        // in(2)and DesigId in(3). There is no space before each "and", but the
                        // closing parenthesis already ends the previous token.
                        string Squery2 = "INSERT INTO temp_empid (empid) Select  empid from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + "";
                        AccessDataBase.InsertData(Squery2);
                    }
                    else
                    {
                        Database.ExecuteText(Database.constr, @" INSERT INTO temp_empid (empid) Select  empid from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + "");
                    }

                }
                catch (Exception ex)
                {
                    frm.Close();
                    MessageBox.Show("Message: " + ex.Message);
                    return;
                }
            }
            // When the logged-in user type is "emp", that user's own Database.empid is added to
            // Temp_EmpId on top of whatever the selection produced.
            if (Database.utype.ToString() == "emp")
            {
                empids = Database.empid.ToString() + "|";
                if (Database.dbtype == "MS ACCESS")
                {
                    string query3 = "Insert Into [Temp_EmpId] (EmpID) Values (" + Database.empid.ToString() + ")";
                    AccessDataBase.InsertData(query3);
                }
                else
                {
                    TelreVo.BusinessObject.InsertEmpId(empids);
                }
            }
            // Slot 1 writes the first leave type. It runs only when Load made its box visible,
            // that is, when at least one leave type exists.
            if (txtLeave1.Visible == true)
            {
                string openingText = "";
                DataTable dtEmp;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtEmp = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                }
                else
                {
                    dtEmp = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                }
                for (int u = 0; u <= dtEmp.Rows.Count - 1; u++)
                {
                    // openingText restarts from the typed amount for every employee. Without this, one
                    // employee's carried balance would be added again to the next employee's
                    // opening.
                    openingText = txtLeave1.Text;
                    // The carried balance comes from the year before the typed one. A typed year N
                    // reads the YearNo N-1 opening and attendance dated in year N-1.
                    int previousYear = System.Convert.ToInt32(txtYear.Text) - 1;
                    DataTable balanceTable;
                    // Balance is the previous year's Opening minus the total LeaveAmount in
                    // TRan_Attendance for the same code, employee and year. IIf in Access and
                    // isnull on SQL Server make a year without attendance count as 0 consumed.
                    // Example: Opening 12 and consumption 4.5 give Balance 7.5. Without an opening
                    // row for that year, the result table is empty.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        balanceTable = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave1.Text) + "'");
                    }
                    else
                    {
                        balanceTable = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave1.Text) + "'");
                    }
                    string Isaccrual = "";
                    DataTable accrualTable;
                    // The accrual flag is read per employee from Mst_LeaveType by code. If no type
                    // row has that code, Rows[0] throws outside the inner try, the finally still
                    // closes the wait form, and the rest of the save is skipped.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave1.Text) + "'");
                    }
                    else
                    {
                        accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave1.Text) + "'");
                    }
                    Isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                    // ToString on a boolean column gives "True" or "False". Any other text,
                    // including an empty value, is treated as not accrual and stored as 0.
                    if (Isaccrual == "True")
                    {
                        Isaccrual = "1";
                    }
                    else
                    {
                        Isaccrual = "0";
                    }
                    // If the employee has no opening row for the previous year, Rows[0] throws.
                    // That failure, or a non-numeric Balance, is caught here, and openingText keeps the
                    // typed amount, so nothing is carried.
                    try
                    {
                        // A balance is carried only when it is positive and the type accrues; in
                        // the zero, negative or non-accrual cases the typed amount is kept.
                        // Example: typed 10 with Balance 7.5 gives 17.5 for an accrual type and
                        // stays 10 for a non-accrual one.
                        if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0)
                        {
                            if (Isaccrual == "1")
                            {
                                openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                            }
                        }
                        else
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    empcode = empid;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The accrual flag worked out above is stored in the ispaid column of the
                        // new row. The insert is built first, so an amount that does not convert
                        // throws before the delete has removed the row.
                        string q = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave1.TabIndex + "," + System.Convert.ToInt32(txtYear.Text) + ", " + System.Convert.ToDecimal(openingText) + ",'" + SqlText(lblLeave1.Text) + "'," + dtEmp.Rows[u]["Empid"].ToString() + "," + Isaccrual + ") ";
                        // Deleting the employee's row for this year and code before inserting
                        // means a repeated save replaces the earlier row instead of adding
                        // another. The delete matches on year, code and employee, not on the type
                        // id.
                        AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + System.Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlText(lblLeave1.Text) + "' and empid=" + dtEmp.Rows[u]["Empid"].ToString() + "");
                        AccessDataBase.InsertData(q);
                    }
                    else
                    {
                        // On SQL Server the write goes through
                        // TelreVo.BusinessObject.Update_MstLeaveOpening with the type id from the
                        // label TabIndex, the year, the computed amount and the code.
                        int res = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave1.TabIndex, System.Convert.ToInt32(txtYear.Text), System.Convert.ToDecimal(openingText), lblLeave1.Text);
                    }
                    openingText = txtLeave1.Text;
                }
            }
            // Slot 2 repeats the slot 1 steps for the second leave type with txtLeave2 and
            // lblLeave2: reset to the typed amount, read the prior-year balance, look up accrual,
            // carry a positive accrual balance, then delete and insert or update.
            if (txtLeave2.Visible == true)
            {
                string openingText = "";
                DataTable dtEmp;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtEmp = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                }
                else
                {
                    dtEmp = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                }
                for (int u = 0; u <= dtEmp.Rows.Count - 1; u++)
                {
                    openingText = txtLeave2.Text;
                    int previousYear = System.Convert.ToInt32(txtYear.Text) - 1;
                    DataTable balanceTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        balanceTable = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave2.Text) + "'");
                    }
                    else
                    {
                        balanceTable = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave2.Text) + "'");
                    }
                    string Isaccrual = "";
                    DataTable accrualTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave2.Text) + "'");
                    }
                    else
                    {
                        accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave2.Text) + "'");
                    }
                    Isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                    if (Isaccrual == "True")
                    {
                        Isaccrual = "1";
                    }
                    else
                    {
                        Isaccrual = "0";
                    }
                    try
                    {
                        if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0)
                        {
                            if (Isaccrual == "1")
                            {
                                // Example for this slot: a typed 5 and a prior Balance of 2 give
                                // an opening of 7 when the type accrues.
                                openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                            }
                        }
                        else
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    empcode = empid;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string q = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave2.TabIndex + "," + System.Convert.ToInt32(txtYear.Text) + ", " + System.Convert.ToDecimal(openingText) + ",'" + SqlText(lblLeave2.Text) + "'," + dtEmp.Rows[u]["Empid"].ToString() + "," + Isaccrual + ") ";
                        AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + System.Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlText(lblLeave2.Text) + "' and empid=" + dtEmp.Rows[u]["Empid"].ToString() + "");
                        AccessDataBase.InsertData(q);
                    }
                    else
                    {
                        int res = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave2.TabIndex, System.Convert.ToInt32(txtYear.Text), System.Convert.ToDecimal(openingText), lblLeave2.Text);
                    }
                    openingText = txtLeave2.Text;
                }
            }
            // Slot 3 repeats the slot 1 steps for the third leave type with txtLeave3 and
            // lblLeave3.
            if (txtLeave3.Visible == true)
            {
                string openingText = "";
                DataTable dtEmp;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtEmp = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                }
                else
                {
                    dtEmp = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                }
                // When Temp_EmpId is empty, this loop runs zero times and the slot writes nothing.
                for (int u = 0; u <= dtEmp.Rows.Count - 1; u++)
                {
                    openingText = txtLeave3.Text;
                    int previousYear = System.Convert.ToInt32(txtYear.Text) - 1;
                    DataTable balanceTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        balanceTable = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave3.Text) + "'");
                    }
                    else
                    {
                        balanceTable = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave3.Text) + "'");
                    }
                    DataTable accrualTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave3.Text) + "'");
                    }
                    else
                    {
                        accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave3.Text) + "'");
                    }
                    string Isaccrual = "";
                    Isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                    if (Isaccrual == "True")
                    {
                        Isaccrual = "1";
                    }
                    else
                    {
                        Isaccrual = "0";
                    }
                    try
                    {
                        // A Balance of exactly 0 is not carried, even for an accrual type, because
                        // the check is strictly greater than zero.
                        if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0)
                        {
                            if (Isaccrual == "1")
                            {
                                openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                            }
                        }
                        else
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    empcode = empid;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string q = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave3.TabIndex + "," + System.Convert.ToInt32(txtYear.Text) + ", " + System.Convert.ToDecimal(openingText) + ",'" + SqlText(lblLeave3.Text) + "'," + dtEmp.Rows[u]["Empid"].ToString() + "," + Isaccrual + ") ";
                        AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + System.Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlText(lblLeave3.Text) + "' and empid=" + dtEmp.Rows[u]["Empid"].ToString() + "");
                        AccessDataBase.InsertData(q);
                    }
                    else
                    {
                        int res = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave3.TabIndex, System.Convert.ToInt32(txtYear.Text), System.Convert.ToDecimal(openingText), lblLeave3.Text);
                    }
                    openingText = txtLeave3.Text;
                }
            }
            // Slot 4 repeats the slot 1 steps for the fourth leave type with txtLeave4 and
            // lblLeave4.
            if (txtLeave4.Visible == true)
            {
                string openingText = "";
                DataTable dtEmp;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtEmp = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                }
                else
                {
                    dtEmp = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                }
                for (int u = 0; u <= dtEmp.Rows.Count - 1; u++)
                {
                    openingText = txtLeave4.Text;
                    // Recomputed for each employee, but it depends only on txtYear, so every
                    // employee and slot uses the same previous year.
                    int previousYear = System.Convert.ToInt32(txtYear.Text) - 1;
                    DataTable balanceTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        balanceTable = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave4.Text) + "'");
                    }
                    else
                    {
                        balanceTable = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave4.Text) + "'");
                    }
                    DataTable accrualTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave4.Text) + "'");
                    }
                    else
                    {
                        accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave4.Text) + "'");
                    }
                    string Isaccrual = "";
                    Isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                    if (Isaccrual == "True")
                    {
                        Isaccrual = "1";
                    }
                    else
                    {
                        Isaccrual = "0";
                    }
                    try
                    {
                        // A negative balance, where consumption exceeded the opening, is never
                        // subtracted; the typed amount is stored unchanged.
                        if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0)
                        {
                            if (Isaccrual == "1")
                            {
                                openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                            }
                        }
                        else
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    empcode = empid;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string q = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave4.TabIndex + "," + System.Convert.ToInt32(txtYear.Text) + ", " + System.Convert.ToDecimal(openingText) + ",'" + SqlText(lblLeave4.Text) + "'," + dtEmp.Rows[u]["Empid"].ToString() + "," + Isaccrual + ") ";
                        AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + System.Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlText(lblLeave4.Text) + "' and empid=" + dtEmp.Rows[u]["Empid"].ToString() + "");
                        AccessDataBase.InsertData(q);
                    }
                    else
                    {
                        int res = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave4.TabIndex, System.Convert.ToInt32(txtYear.Text), System.Convert.ToDecimal(openingText), lblLeave4.Text);
                    }
                    openingText = txtLeave4.Text;
                }
            }
            // Slot 5 repeats the slot 1 steps for the fifth leave type with txtLeave5 and
            // lblLeave5.
            if (txtLeave5.Visible == true)
            {
                string openingText = "";
                DataTable dtEmp;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtEmp = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                }
                else
                {
                    dtEmp = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                }
                for (int u = 0; u <= dtEmp.Rows.Count - 1; u++)
                {
                    openingText = txtLeave5.Text;
                    int previousYear = System.Convert.ToInt32(txtYear.Text) - 1;
                    DataTable balanceTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        balanceTable = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave5.Text) + "'");
                    }
                    else
                    {
                        balanceTable = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave5.Text) + "'");
                    }
                    DataTable accrualTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave5.Text) + "'");
                    }
                    else
                    {
                        accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave5.Text) + "'");
                    }
                    string Isaccrual = "";
                    Isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                    if (Isaccrual == "True")
                    {
                        Isaccrual = "1";
                    }
                    else
                    {
                        Isaccrual = "0";
                    }
                    try
                    {
                        if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0)
                        {
                            if (Isaccrual == "1")
                            {
                                openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                            }
                        }
                        else
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    empcode = empid;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string q = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave5.TabIndex + "," + System.Convert.ToInt32(txtYear.Text) + ", " + System.Convert.ToDecimal(openingText) + ",'" + SqlText(lblLeave5.Text) + "'," + dtEmp.Rows[u]["Empid"].ToString() + "," + Isaccrual + ") ";
                        AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + System.Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlText(lblLeave5.Text) + "' and empid=" + dtEmp.Rows[u]["Empid"].ToString() + "");
                        AccessDataBase.InsertData(q);
                    }
                    else
                    {
                        int res = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave5.TabIndex, System.Convert.ToInt32(txtYear.Text), System.Convert.ToDecimal(openingText), lblLeave5.Text);
                    }
                    openingText = txtLeave5.Text;
                }
            }
            // Slot 6 repeats the slot 1 steps for the sixth leave type with txtLeave6 and
            // lblLeave6.
            if (txtLeave6.Visible == true)
            {
                string openingText = "";
                DataTable dtEmp;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtEmp = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                }
                else
                {
                    dtEmp = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                }
                for (int u = 0; u <= dtEmp.Rows.Count - 1; u++)
                {
                    openingText = txtLeave6.Text;
                    int previousYear = System.Convert.ToInt32(txtYear.Text) - 1;
                    DataTable balanceTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        balanceTable = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave6.Text) + "'");
                    }
                    else
                    {
                        balanceTable = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and year(DateOffice)=" + previousYear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + dtEmp.Rows[u]["Empid"].ToString() + " and YearNo=" + previousYear + "  and m.LtypeCode='" + SqlText(lblLeave6.Text) + "'");
                    }
                    DataTable accrualTable;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave6.Text) + "'");
                    }
                    else
                    {
                        accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(lblLeave6.Text) + "'");
                    }
                    string Isaccrual = "";
                    Isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                    if (Isaccrual == "True")
                    {
                        Isaccrual = "1";
                    }
                    else
                    {
                        Isaccrual = "0";
                    }
                    try
                    {
                        if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0)
                        {
                            if (Isaccrual == "1")
                            {
                                openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                            }
                        }
                        else
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    empcode = empid;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string q = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave6.TabIndex + "," + System.Convert.ToInt32(txtYear.Text) + ", " + System.Convert.ToDecimal(openingText) + ",'" + SqlText(lblLeave6.Text) + "'," + dtEmp.Rows[u]["Empid"].ToString() + "," + Isaccrual + ") ";
                        AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + System.Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlText(lblLeave6.Text) + "' and empid=" + dtEmp.Rows[u]["Empid"].ToString() + "");
                        AccessDataBase.InsertData(q);
                    }
                    else
                    {
                        int res = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave6.TabIndex, System.Convert.ToInt32(txtYear.Text), System.Convert.ToDecimal(openingText), lblLeave6.Text);
                    }
                    openingText = txtLeave6.Text;
                }
            }

            // Reached only after every visible slot has finished; the wait form is closed before
            // the confirmation appears, and the finally below closes it again.
            frm.Close();
            MessageBox.Show(" Balance Entry Done.");
            }
            finally
            {
                frm.Close();
            }

        }

        /// <summary>
        /// Cancel button: clears the entry fields through ClearData; nothing is written.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            ClearData();
        }

        /// <summary>
        /// Resets all six amounts to "0" and selects every All option. The year, the checked items
        /// and the bound lists are left as they are, so a following save with these options covers
        /// every listed item.
        /// </summary>
        private void ClearData()
        {
            txtLeave1.Text = txtLeave2.Text = txtLeave3.Text = txtLeave4.Text = txtLeave5.Text = txtLeave6.Text = "0";
            rb_AllCompany.Checked = true;
            rb_AllBranch.Checked = true;
            rb_AllDepartment.Checked = true;
            rb_AllDesignation.Checked = true;
            rb_AllEmployee.Checked = true;
        }

        private void EnableData()
        {
            txtLeave1.Enabled = true;
            txtLeave2.Enabled = true;
            txtLeave3.Enabled = true;
            txtLeave4.Enabled = true;
            txtLeave5.Enabled = true;
            txtLeave6.Enabled = true;
            rb_AllCompany.Enabled = true;
            rb_AllBranch.Enabled = true;
            rb_AllDepartment.Enabled = true;
            rb_AllDesignation.Enabled = true;
            rb_AllEmployee.Enabled = true;
            rb_FewCompany.Enabled = true;
            rb_FewDepartment.Enabled = true;
            rb_FewBranch.Enabled = true;
            rb_FewDesignation.Enabled = true;
            rb_FewEmployee.Enabled = true;
            checkedListBox1_Company.Enabled = true;
            checkedListBox2_Branch.Enabled = true;
            checkedListBox3_Department.Enabled = true;
            checkedListBox4_Designation.Enabled = true;
            checkedListBox5_Employee.Enabled = true;
        }

        private void DisableData()
        {
            txtLeave1.Enabled = false;
            txtLeave2.Enabled = false;
            txtLeave3.Enabled = false;
            txtLeave4.Enabled = false;
            txtLeave5.Enabled = false;
            txtLeave6.Enabled = false;
            rb_AllCompany.Enabled = false;
            rb_AllBranch.Enabled = false;
            rb_AllDepartment.Enabled = false;
            rb_AllDesignation.Enabled = false;
            rb_AllEmployee.Enabled = false;
            rb_FewCompany.Enabled = false;
            rb_FewDepartment.Enabled = false;
            rb_FewBranch.Enabled = false;
            rb_FewDesignation.Enabled = false;
            rb_FewEmployee.Enabled = false;
            checkedListBox1_Company.Enabled = false;
            checkedListBox2_Branch.Enabled = false;
            checkedListBox3_Department.Enabled = false;
            checkedListBox4_Designation.Enabled = false;
            checkedListBox5_Employee.Enabled = false;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
        }

        private void panel2_HolidayDetails_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Closes the form, then resets the shared Database.index to 0.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            Database.index = 0;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A selection change in the company list cascades to branches, then departments, then
        /// employees. fillemployee must run last: fillBranch and Filldepartment overwrite qry1 with
        /// clauses that lack the leading "And" its query needs, and fillemployee rebuilds qry1 to
        /// qry3 itself. Any exception stops the cascade and is swallowed, leaving the later lists
        /// as they were.
        /// </summary>
        private void checkedListBox1_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                fillBranch();
                Filldepartment();
                fillemployee();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds the employee list from all four dimensions. Each clause uses the checked items
        /// under Few and every listed item under All, and the four are appended after the fixed
        /// conditions. When the query returns no rows, the list is unbound and cleared; when it
        /// throws, the list keeps its previous content.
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
                int num = 0;
                foreach (DataRowView checkedItem in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + checkedItem[0].ToString() + ",";
                    ++num;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = " And companyid in(";
                foreach (DataRowView checkedItem in checkedListBox1_Company.Items)
                {
                    qry1 = qry1 + checkedItem[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            if (rb_FewBranch.Checked)
            {
                qry2 = "and BranchID in(";
                int num = 0;
                // Example: checked branches 5 and 8 give "and BranchID in(5,8,", and Remove plus
                // ")" turn it into "and BranchID in(5,8)".
                foreach (DataRowView checkedItem in checkedListBox2_Branch.CheckedItems)
                {
                    qry2 = qry2 + checkedItem[0].ToString() + ",";
                    ++num;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                qry2 = "and BranchID in(";
                foreach (DataRowView checkedItem in checkedListBox2_Branch.Items)
                {
                    qry2 = qry2 + checkedItem[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            if (rb_FewDepartment.Checked)
            {
                qry3 = "and deptid in(";
                int num = 0;
                foreach (DataRowView checkedItem in checkedListBox3_Department.CheckedItems)
                {
                    qry3 = qry3 + checkedItem[0].ToString() + ",";
                    ++num;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = "and deptid in(";
                foreach (DataRowView checkedItem in checkedListBox3_Department.Items)
                {
                    qry3 = qry3 + checkedItem[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            if (rb_FewDesignation.Checked)
            {
                qry4 = "and DesigID in(";
                int num = 0;
                foreach (DataRowView checkedItem in checkedListBox4_Designation.CheckedItems)
                {
                    qry4 = qry4 + checkedItem[0].ToString() + ",";
                    ++num;
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            else
            {
                qry4 = "and DesigID in(";
                foreach (DataRowView checkedItem in checkedListBox4_Designation.Items)
                {
                    qry4 = qry4 + checkedItem[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            try
            {
                string branch = "";
                if (Database.Branch_Per != null)
                {
                    branch = Database.Branch_Per.ToString();
                    int length = branch.Length;
                    if (branch.Length == 0)
                    {
                        branch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                // Worked text with company 1, branch 5, department 2 and designation 3:
                // ...Active=1    And companyid in(1)and BranchID in(5)and deptid in(2)and DesigID
                // in(3) Order By Empname. Names are lower-cased and shown as name(Empcode). The
                // query goes through Select_GetQuery whatever Database.dbtype is.
                DataTable dtc = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')' as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                if (dtc.Rows.Count > 0)
                {
                    checkedListBox5_Employee.DataSource = dtc;
                    checkedListBox5_Employee.DisplayMember = dtc.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dtc.Columns[0].ToString();
                }
                else
                {
                    // DataSource is set to null first because the Items of a data-bound
                    // CheckedListBox cannot be modified; only then can Clear empty the list.
                    checkedListBox5_Employee.DataSource = null;
                    checkedListBox5_Employee.Items.Clear();
                }
            }
            catch (Exception ex)
            { }

        }

        /// <summary>
        /// Lets through only digits and Backspace by marking every other key as handled; pasted
        /// text does not pass through KeyPress.
        /// </summary>
        private void txtYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        /// <summary>
        /// The early return leaves Handled false for '.', so a decimal point is accepted along with
        /// digits and Backspace. The same rule is repeated for each of the six amount boxes.
        /// </summary>
        private void txtLeave1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        /// <summary>
        /// Works like fillemployeeDesig without the designation filter, so the employee list
        /// reflects only company, branch and department.
        /// </summary>
        private void fillemployee()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";
            if (rb_FewCompany.Checked)
            {
                qry1 = "And companyid in(";
                int num = 0;
                foreach (DataRowView checkedItem in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + checkedItem[0].ToString() + ",";
                    ++num;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = "And companyid in(";
                foreach (DataRowView checkedItem in checkedListBox1_Company.Items)
                {
                    qry1 = qry1 + checkedItem[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            if (rb_FewBranch.Checked)
            {
                qry2 = "and BranchID in(";
                int num = 0;
                foreach (DataRowView checkedItem in checkedListBox2_Branch.CheckedItems)
                {
                    qry2 = qry2 + checkedItem[0].ToString() + ",";
                    ++num;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                qry2 = "and BranchID in(";
                foreach (DataRowView checkedItem in checkedListBox2_Branch.Items)
                {
                    qry2 = qry2 + checkedItem[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            if (rb_FewDepartment.Checked)
            {
                qry3 = "and deptid in(";
                int num = 0;
                foreach (DataRowView checkedItem in checkedListBox3_Department.CheckedItems)
                {
                    qry3 = qry3 + checkedItem[0].ToString() + ",";
                    ++num;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = "and deptid in(";
                foreach (DataRowView checkedItem in checkedListBox3_Department.Items)
                {
                    qry3 = qry3 + checkedItem[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            // Emptied so that a designation clause or id list left by fillemployeeDesig or Save is
            // not appended to this query.
            qry4 = "";
            try
            {
                string branch = "";
                if (Database.Branch_Per != null)
                {
                    branch = Database.Branch_Per.ToString();
                    int length = branch.Length;
                    if (branch.Length == 0)
                    {
                        branch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                DataTable dtc = null;
                dtc = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')'  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                if (dtc.Rows.Count > 0)
                {
                    checkedListBox5_Employee.DataSource = dtc;
                    checkedListBox5_Employee.DisplayMember = dtc.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dtc.Columns[0].ToString();
                }
                else
                {
                    checkedListBox5_Employee.DataSource = null;
                    checkedListBox5_Employee.Items.Clear();
                }
            }
            catch (Exception ex)
            { }

        }

        /// <summary>
        /// Under Few Company, reloads the branch list with the branches of the checked companies,
        /// binding column 0 as the value and column 1 as the text. Otherwise the branch list is
        /// left untouched and the department list is reloaded with every department. Errors in the
        /// Few path are swallowed and the old branch list stays.
        /// </summary>
        private void fillBranch()
        {
            string comp = "";
            if (rb_FewCompany.Checked)
            {
                // qry1 is overwritten here without a leading "And"; fillemployee rebuilds it
                // before using it. Example: companies 1 and 4 give the condition (CompanyID
                // in(1,4)).
                qry1 = "CompanyID in(";
                int num = 0;
                foreach (DataRowView checkedItem in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + checkedItem[0].ToString() + ",";
                    ++num;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
                try
                {
                    // This path queries through Database.ExecuteTextDataTable whatever
                    // Database.dbtype is.
                    DataTable dta = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch Where  (" + qry1 + ") order by Branch_Name");
                    checkedListBox2_Branch.DataSource = dta;
                    checkedListBox2_Branch.DisplayMember = dta.Columns[1].ToString();
                    checkedListBox2_Branch.ValueMember = dta.Columns[0].ToString();
                } 
                catch (Exception ex)
                {
                }
            }
            else
            {
                DataTable dtd;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtd = AccessDataBase.GetDataTable(" SELECT [DeptId],[Dept_Name],[Dept_Description]  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    dtd = TelreVo.BusinessObject.SelectMst_DepartmentList();
                }
                checkedListBox3_Department.DataSource = dtd;
                checkedListBox3_Department.DisplayMember = dtd.Columns[1].ToString();
                checkedListBox3_Department.ValueMember = dtd.Columns[0].ToString();
            }
        }

        /// <summary>
        /// Under Few Branch, reloads the departments that have employees in the checked branches;
        /// otherwise reloads every department, through the Access query or
        /// SelectMst_DepartmentList. With no branch checked, branch stays empty, the query fails,
        /// and the catch keeps the old department list.
        /// </summary>
        private void Filldepartment()
        {
            string branch = "";
            if (rb_FewBranch.Checked)
            {
                qry1 = "BranchID in(";
                int num = 0;
                foreach (DataRowView checkedItem in checkedListBox2_Branch.CheckedItems)
                {
                    // branch collects the ids and then gets the ")" that closes the inner IN.
                    // Example: branches 5 and 8 give "5,8," and then "5,8)", so the query reads
                    // ...BranchId in (5,8)) order BY Dept_name, where the last parenthesis closes
                    // DeptId in(.
                    branch = branch + checkedItem[0].ToString() + ",";
                    ++num;
                }
                if (branch.Length > 1)
                {
                    branch = branch.Remove(branch.Length - 1);
                    branch = branch + ")";
                }
                try
                {
                    DataTable dta = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + branch + ") order BY Dept_name");
                    checkedListBox3_Department.DataSource = dta;
                    checkedListBox3_Department.DisplayMember = dta.Columns[1].ToString();
                    checkedListBox3_Department.ValueMember = dta.Columns[0].ToString();
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                DataTable dtd;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtd = AccessDataBase.GetDataTable(" SELECT [DeptId],[Dept_Name],[Dept_Description]  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    dtd = TelreVo.BusinessObject.SelectMst_DepartmentList();
                }
                checkedListBox3_Department.DataSource = dtd;
                checkedListBox3_Department.DisplayMember = dtd.Columns[1].ToString();
                checkedListBox3_Department.ValueMember = dtd.Columns[0].ToString();
            }
        }

        /// <summary>
        /// Branch changes refresh departments and then employees; fillemployee rebuilds qry1 to
        /// qry3 after Filldepartment has overwritten qry1.
        /// </summary>
        private void checkedListBox2_Branch_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Department and designation changes rebuild only the employee list, using all four
        /// filters.
        /// </summary>
        private void checkedListBox3_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployeeDesig();            
        }

        private void checkedListBox4_Designation_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployeeDesig();
        }

        /// <summary>
        /// Disposes the designer container, which owns toolTip1, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the selection panels and the row of leave slots, and wires the
        /// click, key press, list selection and Load handlers. All six amount boxes start at "0"
        /// and, with their labels, start hidden until Load fills slots from the leave type table.
        /// The radio buttons get no handlers, so switching between All and Few refreshes nothing
        /// until a list selection changes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnClose = new Button();
            btnSave = new Button();
            btnAdd = new Button();
            checkedListBox5_Employee = new CheckedListBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            panel2 = new Panel();
            panel3 = new Panel();
            label4 = new Label();
            panel4_Company = new Panel();
            checkedListBox1_Company = new CheckedListBox();
            rb_FewCompany = new RadioButton();
            rb_AllCompany = new RadioButton();
            Panel_Branch = new Panel();
            checkedListBox2_Branch = new CheckedListBox();
            rb_FewBranch = new RadioButton();
            rb_AllBranch = new RadioButton();
            panel6_Department = new Panel();
            checkedListBox3_Department = new CheckedListBox();
            rb_FewDepartment = new RadioButton();
            rb_AllDepartment = new RadioButton();
            panel7_Designation = new Panel();
            checkedListBox4_Designation = new CheckedListBox();
            rb_FewDesignation = new RadioButton();
            rb_AllDesignation = new RadioButton();
            panel8_employee = new Panel();
            rb_FewEmployee = new RadioButton();
            rb_AllEmployee = new RadioButton();
            txtLeave6 = new TextBox();
            txtLeave3 = new TextBox();
            lblLeave6 = new Label();
            lblLeave3 = new Label();
            txtLeave4 = new TextBox();
            txtLeave5 = new TextBox();
            txtLeave1 = new TextBox();
            lblLeave4 = new Label();
            txtLeave2 = new TextBox();
            lblLeave5 = new Label();
            lblLeave1 = new Label();
            lblLeave2 = new Label();
            txtYear = new TextBox();
            lblYear = new Label();
            toolTip1 = new ToolTip(components);
            panel1_main = new Panel();
            panel4 = new Panel();
            panel10 = new Panel();
            panel5 = new Panel();
            label1 = new Label();
            panel7 = new Panel();
            panel1 = new Panel();
            panel6 = new Panel();
            flowLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4_Company.SuspendLayout();
            Panel_Branch.SuspendLayout();
            panel6_Department.SuspendLayout();
            panel7_Designation.SuspendLayout();
            panel8_employee.SuspendLayout();
            panel1_main.SuspendLayout();
            panel4.SuspendLayout();
            panel10.SuspendLayout();
            panel5.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.WhiteSmoke;
            btnClose.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.Black;
            btnClose.Location = new Point(7, 68);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(140, 32);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.WhiteSmoke;
            btnSave.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.ForeColor = Color.Black;
            btnSave.Location = new Point(7, 5);
            btnSave.Margin = new Padding(4);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(140, 32);
            btnSave.TabIndex = 0;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += btnSave_Click;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = Color.WhiteSmoke;
            btnAdd.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAdd.ForeColor = Color.Black;
            btnAdd.Location = new Point(7, 37);
            btnAdd.Margin = new Padding(4);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(140, 32);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Cancel";
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += btnAdd_Click;
            // 
            // checkedListBox5_Employee
            // 
            checkedListBox5_Employee.FormattingEnabled = true;
            checkedListBox5_Employee.HorizontalScrollbar = true;
            checkedListBox5_Employee.Location = new Point(0, 50);
            checkedListBox5_Employee.Margin = new Padding(4);
            checkedListBox5_Employee.Name = "checkedListBox5_Employee";
            checkedListBox5_Employee.ScrollAlwaysVisible = true;
            checkedListBox5_Employee.Size = new Size(231, 304);
            checkedListBox5_Employee.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.BackColor = SystemColors.GradientInactiveCaption;
            flowLayoutPanel1.BorderStyle = BorderStyle.FixedSingle;
            flowLayoutPanel1.Controls.Add(panel2);
            flowLayoutPanel1.Controls.Add(panel4_Company);
            flowLayoutPanel1.Controls.Add(Panel_Branch);
            flowLayoutPanel1.Controls.Add(panel6_Department);
            flowLayoutPanel1.Controls.Add(panel7_Designation);
            flowLayoutPanel1.Controls.Add(panel8_employee);
            flowLayoutPanel1.Location = new Point(0, 143);
            flowLayoutPanel1.Margin = new Padding(4);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(1171, 401);
            flowLayoutPanel1.TabIndex = 14;
            flowLayoutPanel1.TabStop = true;
            // 
            // panel2
            // 
            panel2.BackColor = SystemColors.GradientActiveCaption;
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(panel3);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(4, 4);
            panel2.Margin = new Padding(4);
            panel2.Name = "panel2";
            panel2.Size = new Size(1161, 18);
            panel2.TabIndex = 8;
            // 
            // panel3
            // 
            panel3.BackColor = SystemColors.GradientActiveCaption;
            panel3.Controls.Add(label4);
            panel3.Dock = DockStyle.Left;
            panel3.Location = new Point(0, 0);
            panel3.Margin = new Padding(4);
            panel3.Name = "panel3";
            panel3.Size = new Size(116, 16);
            panel3.TabIndex = 14;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = SystemColors.GradientActiveCaption;
            label4.Dock = DockStyle.Left;
            label4.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.Black;
            label4.Location = new Point(0, 0);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(109, 20);
            label4.TabIndex = 0;
            label4.Text = "Selection By";
            // 
            // panel4_Company
            // 
            panel4_Company.BackColor = SystemColors.GradientInactiveCaption;
            panel4_Company.BorderStyle = BorderStyle.FixedSingle;
            panel4_Company.Controls.Add(checkedListBox1_Company);
            panel4_Company.Controls.Add(rb_FewCompany);
            panel4_Company.Controls.Add(rb_AllCompany);
            panel4_Company.Dock = DockStyle.Top;
            panel4_Company.Location = new Point(4, 30);
            panel4_Company.Margin = new Padding(4);
            panel4_Company.Name = "panel4_Company";
            panel4_Company.Size = new Size(223, 361);
            panel4_Company.TabIndex = 1;
            // 
            // checkedListBox1_Company
            // 
            checkedListBox1_Company.FormattingEnabled = true;
            checkedListBox1_Company.HorizontalScrollbar = true;
            checkedListBox1_Company.Location = new Point(0, 50);
            checkedListBox1_Company.Margin = new Padding(4);
            checkedListBox1_Company.Name = "checkedListBox1_Company";
            checkedListBox1_Company.ScrollAlwaysVisible = true;
            checkedListBox1_Company.Size = new Size(220, 304);
            checkedListBox1_Company.TabIndex = 2;
            checkedListBox1_Company.SelectedIndexChanged += checkedListBox1_Company_SelectedIndexChanged;
            // 
            // rb_FewCompany
            // 
            rb_FewCompany.AutoSize = true;
            rb_FewCompany.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_FewCompany.Location = new Point(4, 27);
            rb_FewCompany.Margin = new Padding(4);
            rb_FewCompany.Name = "rb_FewCompany";
            rb_FewCompany.Size = new Size(143, 24);
            rb_FewCompany.TabIndex = 1;
            rb_FewCompany.TabStop = true;
            rb_FewCompany.Text = "Few company";
            rb_FewCompany.UseVisualStyleBackColor = true;
            // 
            // rb_AllCompany
            // 
            rb_AllCompany.AutoSize = true;
            rb_AllCompany.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_AllCompany.Location = new Point(4, 4);
            rb_AllCompany.Margin = new Padding(4);
            rb_AllCompany.Name = "rb_AllCompany";
            rb_AllCompany.Size = new Size(133, 24);
            rb_AllCompany.TabIndex = 0;
            rb_AllCompany.TabStop = true;
            rb_AllCompany.Text = "All Company";
            rb_AllCompany.UseVisualStyleBackColor = true;
            // 
            // Panel_Branch
            // 
            Panel_Branch.BackColor = SystemColors.GradientInactiveCaption;
            Panel_Branch.BorderStyle = BorderStyle.FixedSingle;
            Panel_Branch.Controls.Add(checkedListBox2_Branch);
            Panel_Branch.Controls.Add(rb_FewBranch);
            Panel_Branch.Controls.Add(rb_AllBranch);
            Panel_Branch.Dock = DockStyle.Top;
            Panel_Branch.Location = new Point(235, 30);
            Panel_Branch.Margin = new Padding(4);
            Panel_Branch.Name = "Panel_Branch";
            Panel_Branch.Size = new Size(223, 361);
            Panel_Branch.TabIndex = 2;
            // 
            // checkedListBox2_Branch
            // 
            checkedListBox2_Branch.FormattingEnabled = true;
            checkedListBox2_Branch.HorizontalScrollbar = true;
            checkedListBox2_Branch.Location = new Point(0, 50);
            checkedListBox2_Branch.Margin = new Padding(4);
            checkedListBox2_Branch.Name = "checkedListBox2_Branch";
            checkedListBox2_Branch.ScrollAlwaysVisible = true;
            checkedListBox2_Branch.Size = new Size(220, 304);
            checkedListBox2_Branch.TabIndex = 5;
            checkedListBox2_Branch.SelectedIndexChanged += checkedListBox2_Branch_SelectedIndexChanged;
            // 
            // rb_FewBranch
            // 
            rb_FewBranch.AutoSize = true;
            rb_FewBranch.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_FewBranch.Location = new Point(4, 25);
            rb_FewBranch.Margin = new Padding(4);
            rb_FewBranch.Name = "rb_FewBranch";
            rb_FewBranch.Size = new Size(129, 24);
            rb_FewBranch.TabIndex = 1;
            rb_FewBranch.TabStop = true;
            rb_FewBranch.Text = "Few Branch";
            rb_FewBranch.UseVisualStyleBackColor = true;
            // 
            // rb_AllBranch
            // 
            rb_AllBranch.AutoSize = true;
            rb_AllBranch.Font = new Font("Verdana", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_AllBranch.Location = new Point(4, 1);
            rb_AllBranch.Margin = new Padding(4);
            rb_AllBranch.Name = "rb_AllBranch";
            rb_AllBranch.Size = new Size(120, 22);
            rb_AllBranch.TabIndex = 0;
            rb_AllBranch.TabStop = true;
            rb_AllBranch.Text = "All Branch";
            rb_AllBranch.UseVisualStyleBackColor = true;
            // 
            // panel6_Department
            // 
            panel6_Department.BackColor = SystemColors.GradientInactiveCaption;
            panel6_Department.BorderStyle = BorderStyle.FixedSingle;
            panel6_Department.Controls.Add(checkedListBox3_Department);
            panel6_Department.Controls.Add(rb_FewDepartment);
            panel6_Department.Controls.Add(rb_AllDepartment);
            panel6_Department.Dock = DockStyle.Top;
            panel6_Department.Location = new Point(466, 30);
            panel6_Department.Margin = new Padding(4);
            panel6_Department.Name = "panel6_Department";
            panel6_Department.Size = new Size(223, 361);
            panel6_Department.TabIndex = 3;
            // 
            // checkedListBox3_Department
            // 
            checkedListBox3_Department.FormattingEnabled = true;
            checkedListBox3_Department.HorizontalScrollbar = true;
            checkedListBox3_Department.Location = new Point(0, 50);
            checkedListBox3_Department.Margin = new Padding(4);
            checkedListBox3_Department.Name = "checkedListBox3_Department";
            checkedListBox3_Department.ScrollAlwaysVisible = true;
            checkedListBox3_Department.Size = new Size(220, 304);
            checkedListBox3_Department.TabIndex = 5;
            checkedListBox3_Department.SelectedIndexChanged += checkedListBox3_Department_SelectedIndexChanged;
            // 
            // rb_FewDepartment
            // 
            rb_FewDepartment.AutoSize = true;
            rb_FewDepartment.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_FewDepartment.Location = new Point(4, 25);
            rb_FewDepartment.Margin = new Padding(4);
            rb_FewDepartment.Name = "rb_FewDepartment";
            rb_FewDepartment.Size = new Size(167, 24);
            rb_FewDepartment.TabIndex = 1;
            rb_FewDepartment.TabStop = true;
            rb_FewDepartment.Text = "Few Department";
            rb_FewDepartment.UseVisualStyleBackColor = true;
            // 
            // rb_AllDepartment
            // 
            rb_AllDepartment.AutoSize = true;
            rb_AllDepartment.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_AllDepartment.Location = new Point(4, 1);
            rb_AllDepartment.Margin = new Padding(4);
            rb_AllDepartment.Name = "rb_AllDepartment";
            rb_AllDepartment.Size = new Size(154, 24);
            rb_AllDepartment.TabIndex = 0;
            rb_AllDepartment.TabStop = true;
            rb_AllDepartment.Text = "All Department";
            rb_AllDepartment.UseVisualStyleBackColor = true;
            // 
            // panel7_Designation
            // 
            panel7_Designation.BackColor = SystemColors.GradientInactiveCaption;
            panel7_Designation.BorderStyle = BorderStyle.FixedSingle;
            panel7_Designation.Controls.Add(checkedListBox4_Designation);
            panel7_Designation.Controls.Add(rb_FewDesignation);
            panel7_Designation.Controls.Add(rb_AllDesignation);
            panel7_Designation.Dock = DockStyle.Top;
            panel7_Designation.Location = new Point(697, 30);
            panel7_Designation.Margin = new Padding(4);
            panel7_Designation.Name = "panel7_Designation";
            panel7_Designation.Size = new Size(223, 361);
            panel7_Designation.TabIndex = 4;
            // 
            // checkedListBox4_Designation
            // 
            checkedListBox4_Designation.FormattingEnabled = true;
            checkedListBox4_Designation.HorizontalScrollbar = true;
            checkedListBox4_Designation.Location = new Point(0, 50);
            checkedListBox4_Designation.Margin = new Padding(4);
            checkedListBox4_Designation.Name = "checkedListBox4_Designation";
            checkedListBox4_Designation.ScrollAlwaysVisible = true;
            checkedListBox4_Designation.Size = new Size(220, 304);
            checkedListBox4_Designation.TabIndex = 5;
            checkedListBox4_Designation.SelectedIndexChanged += checkedListBox4_Designation_SelectedIndexChanged;
            // 
            // rb_FewDesignation
            // 
            rb_FewDesignation.AutoSize = true;
            rb_FewDesignation.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_FewDesignation.Location = new Point(4, 25);
            rb_FewDesignation.Margin = new Padding(4);
            rb_FewDesignation.Name = "rb_FewDesignation";
            rb_FewDesignation.Size = new Size(168, 24);
            rb_FewDesignation.TabIndex = 1;
            rb_FewDesignation.TabStop = true;
            rb_FewDesignation.Text = "Few Designation";
            rb_FewDesignation.UseVisualStyleBackColor = true;
            // 
            // rb_AllDesignation
            // 
            rb_AllDesignation.AutoSize = true;
            rb_AllDesignation.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_AllDesignation.Location = new Point(4, 1);
            rb_AllDesignation.Margin = new Padding(4);
            rb_AllDesignation.Name = "rb_AllDesignation";
            rb_AllDesignation.Size = new Size(155, 24);
            rb_AllDesignation.TabIndex = 0;
            rb_AllDesignation.TabStop = true;
            rb_AllDesignation.Text = "All Designation";
            rb_AllDesignation.UseVisualStyleBackColor = true;
            // 
            // panel8_employee
            // 
            panel8_employee.BackColor = SystemColors.GradientInactiveCaption;
            panel8_employee.BorderStyle = BorderStyle.FixedSingle;
            panel8_employee.Controls.Add(checkedListBox5_Employee);
            panel8_employee.Controls.Add(rb_FewEmployee);
            panel8_employee.Controls.Add(rb_AllEmployee);
            panel8_employee.Location = new Point(928, 30);
            panel8_employee.Margin = new Padding(4);
            panel8_employee.Name = "panel8_employee";
            panel8_employee.Size = new Size(233, 361);
            panel8_employee.TabIndex = 5;
            // 
            // rb_FewEmployee
            // 
            rb_FewEmployee.AutoSize = true;
            rb_FewEmployee.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_FewEmployee.Location = new Point(4, 25);
            rb_FewEmployee.Margin = new Padding(4);
            rb_FewEmployee.Name = "rb_FewEmployee";
            rb_FewEmployee.Size = new Size(150, 24);
            rb_FewEmployee.TabIndex = 1;
            rb_FewEmployee.TabStop = true;
            rb_FewEmployee.Text = "Few Employee";
            rb_FewEmployee.UseVisualStyleBackColor = true;
            // 
            // rb_AllEmployee
            // 
            rb_AllEmployee.AutoSize = true;
            rb_AllEmployee.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rb_AllEmployee.Location = new Point(4, 1);
            rb_AllEmployee.Margin = new Padding(4);
            rb_AllEmployee.Name = "rb_AllEmployee";
            rb_AllEmployee.Size = new Size(137, 24);
            rb_AllEmployee.TabIndex = 0;
            rb_AllEmployee.TabStop = true;
            rb_AllEmployee.Text = "All Employee";
            rb_AllEmployee.UseVisualStyleBackColor = true;
            // 
            // txtLeave6
            // 
            txtLeave6.Location = new Point(857, 94);
            txtLeave6.Margin = new Padding(4);
            txtLeave6.Name = "txtLeave6";
            txtLeave6.Size = new Size(91, 25);
            txtLeave6.TabIndex = 6;
            txtLeave6.Text = "0";
            toolTip1.SetToolTip(txtLeave6, "Yes");
            txtLeave6.Visible = false;
            txtLeave6.KeyPress += txtLeave6_KeyPress;
            // 
            // txtLeave3
            // 
            txtLeave3.Location = new Point(857, 49);
            txtLeave3.Margin = new Padding(4);
            txtLeave3.Name = "txtLeave3";
            txtLeave3.Size = new Size(91, 25);
            txtLeave3.TabIndex = 3;
            txtLeave3.Text = "0";
            toolTip1.SetToolTip(txtLeave3, "Yes");
            txtLeave3.Visible = false;
            txtLeave3.KeyPress += txtLeave3_KeyPress;
            // 
            // lblLeave6
            // 
            lblLeave6.AutoSize = true;
            lblLeave6.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLeave6.Location = new Point(785, 96);
            lblLeave6.Margin = new Padding(4, 0, 4, 0);
            lblLeave6.Name = "lblLeave6";
            lblLeave6.Size = new Size(67, 20);
            lblLeave6.TabIndex = 19;
            lblLeave6.Text = "Leave6";
            toolTip1.SetToolTip(lblLeave6, "6");
            lblLeave6.Visible = false;
            // 
            // lblLeave3
            // 
            lblLeave3.AutoSize = true;
            lblLeave3.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLeave3.Location = new Point(784, 53);
            lblLeave3.Margin = new Padding(4, 0, 4, 0);
            lblLeave3.Name = "lblLeave3";
            lblLeave3.Size = new Size(67, 20);
            lblLeave3.TabIndex = 19;
            lblLeave3.Text = "Leave3";
            toolTip1.SetToolTip(lblLeave3, "3");
            lblLeave3.Visible = false;
            // 
            // txtLeave4
            // 
            txtLeave4.Location = new Point(349, 94);
            txtLeave4.Margin = new Padding(4);
            txtLeave4.Name = "txtLeave4";
            txtLeave4.Size = new Size(92, 25);
            txtLeave4.TabIndex = 4;
            txtLeave4.Text = "0";
            toolTip1.SetToolTip(txtLeave4, "Yes");
            txtLeave4.Visible = false;
            txtLeave4.KeyPress += txtLeave4_KeyPress;
            // 
            // txtLeave5
            // 
            txtLeave5.Location = new Point(584, 92);
            txtLeave5.Margin = new Padding(4);
            txtLeave5.Name = "txtLeave5";
            txtLeave5.Size = new Size(89, 25);
            txtLeave5.TabIndex = 5;
            txtLeave5.Text = "0";
            toolTip1.SetToolTip(txtLeave5, "Yes");
            txtLeave5.Visible = false;
            txtLeave5.KeyPress += txtLeave5_KeyPress;
            // 
            // txtLeave1
            // 
            txtLeave1.Location = new Point(351, 49);
            txtLeave1.Margin = new Padding(4);
            txtLeave1.Name = "txtLeave1";
            txtLeave1.Size = new Size(92, 25);
            txtLeave1.TabIndex = 1;
            txtLeave1.Text = "0";
            toolTip1.SetToolTip(txtLeave1, "Yes");
            txtLeave1.Visible = false;
            txtLeave1.KeyPress += txtLeave1_KeyPress;
            // 
            // lblLeave4
            // 
            lblLeave4.AutoSize = true;
            lblLeave4.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLeave4.Location = new Point(280, 98);
            lblLeave4.Margin = new Padding(4, 0, 4, 0);
            lblLeave4.Name = "lblLeave4";
            lblLeave4.Size = new Size(67, 20);
            lblLeave4.TabIndex = 19;
            lblLeave4.Text = "Leave4";
            toolTip1.SetToolTip(lblLeave4, "4");
            lblLeave4.Visible = false;
            // 
            // txtLeave2
            // 
            txtLeave2.Location = new Point(584, 49);
            txtLeave2.Margin = new Padding(4);
            txtLeave2.Name = "txtLeave2";
            txtLeave2.Size = new Size(89, 25);
            txtLeave2.TabIndex = 2;
            txtLeave2.Text = "0";
            toolTip1.SetToolTip(txtLeave2, "Yes");
            txtLeave2.Visible = false;
            txtLeave2.KeyPress += txtLeave2_KeyPress;
            // 
            // lblLeave5
            // 
            lblLeave5.AutoSize = true;
            lblLeave5.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLeave5.Location = new Point(515, 96);
            lblLeave5.Margin = new Padding(4, 0, 4, 0);
            lblLeave5.Name = "lblLeave5";
            lblLeave5.Size = new Size(67, 20);
            lblLeave5.TabIndex = 17;
            lblLeave5.Text = "Leave5";
            toolTip1.SetToolTip(lblLeave5, "5");
            lblLeave5.Visible = false;
            // 
            // lblLeave1
            // 
            lblLeave1.AutoSize = true;
            lblLeave1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLeave1.Location = new Point(277, 53);
            lblLeave1.Margin = new Padding(4, 0, 4, 0);
            lblLeave1.Name = "lblLeave1";
            lblLeave1.Size = new Size(67, 20);
            lblLeave1.TabIndex = 19;
            lblLeave1.Text = "Leave1";
            toolTip1.SetToolTip(lblLeave1, "1");
            lblLeave1.Visible = false;
            // 
            // lblLeave2
            // 
            lblLeave2.AutoSize = true;
            lblLeave2.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLeave2.Location = new Point(513, 54);
            lblLeave2.Margin = new Padding(4, 0, 4, 0);
            lblLeave2.Name = "lblLeave2";
            lblLeave2.Size = new Size(67, 20);
            lblLeave2.TabIndex = 17;
            lblLeave2.Text = "Leave2";
            toolTip1.SetToolTip(lblLeave2, "2");
            lblLeave2.Visible = false;
            // 
            // txtYear
            // 
            txtYear.Location = new Point(21, 55);
            txtYear.Margin = new Padding(4);
            txtYear.Name = "txtYear";
            txtYear.Size = new Size(201, 25);
            txtYear.TabIndex = 0;
            txtYear.KeyPress += txtYear_KeyPress;
            // 
            // lblYear
            // 
            lblYear.AutoSize = true;
            lblYear.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblYear.Location = new Point(21, 33);
            lblYear.Margin = new Padding(4, 0, 4, 0);
            lblYear.Name = "lblYear";
            lblYear.Size = new Size(86, 20);
            lblYear.TabIndex = 17;
            lblYear.Text = "Year No *";
            // 
            // panel1_main
            // 
            panel1_main.BackColor = SystemColors.GradientInactiveCaption;
            panel1_main.BorderStyle = BorderStyle.FixedSingle;
            panel1_main.Controls.Add(panel4);
            panel1_main.Controls.Add(flowLayoutPanel1);
            panel1_main.Location = new Point(11, 42);
            panel1_main.Margin = new Padding(4);
            panel1_main.Name = "panel1_main";
            panel1_main.Size = new Size(1171, 546);
            panel1_main.TabIndex = 15;
            // 
            // panel4
            // 
            panel4.BackColor = SystemColors.GradientInactiveCaption;
            panel4.Controls.Add(panel10);
            panel4.Controls.Add(panel5);
            panel4.Controls.Add(txtLeave6);
            panel4.Controls.Add(txtYear);
            panel4.Controls.Add(txtLeave3);
            panel4.Controls.Add(lblYear);
            panel4.Controls.Add(lblLeave6);
            panel4.Controls.Add(txtLeave1);
            panel4.Controls.Add(lblLeave3);
            panel4.Controls.Add(lblLeave2);
            panel4.Controls.Add(txtLeave4);
            panel4.Controls.Add(lblLeave1);
            panel4.Controls.Add(txtLeave5);
            panel4.Controls.Add(lblLeave5);
            panel4.Controls.Add(txtLeave2);
            panel4.Controls.Add(lblLeave4);
            panel4.Controls.Add(panel7);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 0);
            panel4.Margin = new Padding(4);
            panel4.Name = "panel4";
            panel4.Size = new Size(1169, 142);
            panel4.TabIndex = 0;
            // 
            // panel10
            // 
            panel10.BackColor = SystemColors.GradientInactiveCaption;
            panel10.BorderStyle = BorderStyle.FixedSingle;
            panel10.Controls.Add(btnClose);
            panel10.Controls.Add(btnSave);
            panel10.Controls.Add(btnAdd);
            panel10.Location = new Point(1004, 30);
            panel10.Margin = new Padding(4);
            panel10.Name = "panel10";
            panel10.Size = new Size(157, 104);
            panel10.TabIndex = 22;
            // 
            // panel5
            // 
            panel5.BackColor = SystemColors.GradientActiveCaption;
            panel5.BorderStyle = BorderStyle.FixedSingle;
            panel5.Controls.Add(label1);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(0, 0);
            panel5.Margin = new Padding(4);
            panel5.Name = "panel5";
            panel5.Size = new Size(1169, 23);
            panel5.TabIndex = 21;
            panel5.TabStop = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(1, 1);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(176, 20);
            label1.TabIndex = 1;
            label1.Text = "Leave Opening Entry";
            // 
            // panel7
            // 
            panel7.BorderStyle = BorderStyle.FixedSingle;
            panel7.Location = new Point(0, -2);
            panel7.Margin = new Padding(4);
            panel7.Name = "panel7";
            panel7.Size = new Size(1169, 144);
            panel7.TabIndex = 23;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(panel6);
            panel1.Location = new Point(5, 2);
            panel1.Margin = new Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new Size(1183, 586);
            panel1.TabIndex = 16;
            // 
            // panel6
            // 
            panel6.BackColor = SystemColors.GradientActiveCaption;
            panel6.BorderStyle = BorderStyle.FixedSingle;
            panel6.Location = new Point(-8, 0);
            panel6.Margin = new Padding(4);
            panel6.Name = "panel6";
            panel6.Size = new Size(1197, 32);
            panel6.TabIndex = 0;
            // 
            // LeaveOpening_Entry
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.GradientInactiveCaption;
            ClientSize = new Size(1186, 592);
            Controls.Add(panel1_main);
            Controls.Add(panel1);
            Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LeaveOpening_Entry";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LeaveOpening_Entry";
            Load += LeaveOpening_Entry_Load;
            flowLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panel4_Company.ResumeLayout(false);
            panel4_Company.PerformLayout();
            Panel_Branch.ResumeLayout(false);
            Panel_Branch.PerformLayout();
            panel6_Department.ResumeLayout(false);
            panel6_Department.PerformLayout();
            panel7_Designation.ResumeLayout(false);
            panel7_Designation.PerformLayout();
            panel8_employee.ResumeLayout(false);
            panel8_employee.PerformLayout();
            panel1_main.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel10.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
