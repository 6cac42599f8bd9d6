/*
 * Lets a user narrow employees by company, branch, department, designation or name, choose shifts,
 * and save an auto-shift flag and a shift id list on each chosen employee. Load binds every list
 * from the permission strings held in Database, and the change handlers then cascade refills from
 * companies to branches, departments and employees. The static strings qry1 to qry4 are shared
 * scratch space that each fill method clears and rebuilds as SQL fragments. Every query has two
 * forms, one run through AccessDataBase and the other through Database or TelreVo.BusinessObject,
 * and Database.dbtype picks between them. Saving stages the chosen ids in Temp_EmpId, reads them
 * back and updates Mst_Employee row by row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
namespace Zaltezo._7
{
    public partial class AutoShiftMaster : Form
    {
        /// <summary>
        /// Only builds the designer controls. All data binding happens in AutoShiftMaster_Load, so
        /// every list is empty until the form's Load event runs.
        /// </summary>
        public AutoShiftMaster()
        {
            InitializeComponent();
        }

        #region Variable declaration
        /// <summary>
        /// Static, so shared by every instance of the form. Load resets both to a zero TimeSpan
        /// each time the form opens.
        /// </summary>
        public static TimeSpan totaltime;
        public static TimeSpan totaltime1;
        /// <summary>
        /// Scratch SQL fragments that every method and every instance share, because they are
        /// static. Their shape depends on the writer: the employee fills prefix 'And ' or 'and ',
        /// Load leaves qry1 without a connector, fillBranch writes a bare 'CompanyID in(...)', and
        /// btnProcess_Click reuses qry1 and qry4 as '|'-separated id lists. Each method resets them
        /// before use, so never rely on a value left by another method.
        /// </summary>
        public static string qry1 = "";
        public static string qry2 = "";
        public static string qry3 = "";
        public static string qry4 = "";
        #endregion
        #region All functions
        /// <summary>
        /// Ticks every item of each list whose "all" option is on: companies, branches, departments
        /// and employees. It only changes check marks. It refills no list and leaves the
        /// designation list alone.
        /// </summary>
        private void checkall()
        {
            if (this.SelectAllCommany.Checked == true)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            if (this.Allshift.Checked == true)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }
            }
            if (this.AllDesignation.Checked == true)
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
            if (this.optAllemployee.Checked == true)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }
        }
        /// <summary>
        /// Does one of two different refills depending on FewCompany. With it on, it rebinds the
        /// branch list (Chkshiftlist) to the branches of the ticked companies. Otherwise it rebinds
        /// the department list to every department. Callers run it before Filldepartment and
        /// fillemployee, which read the lists it may replace.
        /// </summary>
        private void fillBranch()
        {
            string index = "";
            if (FewCompany.Checked)
            {
                // With companies 3 and 7 ticked, the loop leaves 'CompanyID in(3,7,', Remove drops
                // the trailing comma and ')' closes the list, giving 'CompanyID in(3,7)'. Column 0
                // of each bound row is taken as the id.
                qry1 = "CompanyID in(";
                foreach (DataRowView comp in this.chkcompanylist.CheckedItems)
                {
                    qry1 = qry1 + comp[0].ToString() + ",";
                }
                // With no company ticked, Remove strips the '(' itself and leaves 'CompanyID in)'.
                // The SELECT then fails and the empty catch leaves Chkshiftlist as it was.
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
                try
                {
                    DataTable dt;
                    // The exact text 'MS ACCESS' selects the AccessDataBase path. Any other dbtype
                    // goes through Database.ExecuteTextDataTable on Database.constr.
                    if ((Database.dbtype == "MS ACCESS"))
                    {
                        dt = AccessDataBase.GetDataTable("Select * from Mst_Branch Where  (" + qry1 + ") Order by  Branch_Name");
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch Where  (" + qry1 + ") Order by  Branch_Name");
                    }
                    Chkshiftlist.DataSource = dt;
                    // Members are taken by column position, not by name: column 1 is shown and
                    // column 0 is the value. Because this is Select *, it depends on the column
                    // order of Mst_Branch.
                    Chkshiftlist.DisplayMember = dt.Columns[1].ToString();
                    Chkshiftlist.ValueMember = dt.Columns[0].ToString();
                }
                catch(Exception B)
                {
                }
            }
            else
            {
                // In this branch the department list is reloaded in full. There is no try here, so
                // a failing query propagates to the event handler that called fillBranch.
                DataTable dt;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    dt = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    dt = TelreVo.BusinessObject.SelectMst_DepartmentList();
                }
                chkdepartmentlist.DataSource = dt;
                chkdepartmentlist.DisplayMember = dt.Columns[1].ToString();
                chkdepartmentlist.ValueMember = dt.Columns[0].ToString();
            }
        }
        /// <summary>
        /// Rebinds the employee list filtered by companies, branches, departments and designations
        /// together. For each list, the ticked ids are used when its "few" option is on, and every
        /// item currently in the list is used otherwise, so the result never goes beyond what the
        /// lists show. It runs when the department or designation selection changes.
        /// </summary>
        private void fillemployeeDesig()
        {
            // All four fragments are cleared first, because they are static and may still hold
            // another method's shape.
            qry1 = "";
            qry2 = "";
            qry3 = "";
            qry4 = "";
            //----------------------------------------------
            if (FewCompany.Checked)
            {
                // The leading ' And ' lets the fragment be appended straight after the fixed WHERE
                // clause. Each fragment carries its own connector, so they can be concatenated in
                // any combination.
                qry1 = " And companyid in(";
                foreach (DataRowView cmp in this.chkcompanylist.CheckedItems)
                {
                    qry1 = qry1 + cmp[0].ToString() + ",";
                }
                // With companies 3 and 7 ticked this yields ' And companyid in(3,7)'. An empty
                // list yields ' And companyid in)', and the query inside the try below then fails.
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = " And companyid in(";
                foreach (DataRowView cmp in this.chkcompanylist.Items)
                {
                    qry1 = qry1 + cmp[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            //-------------------------------------------
            if (Allshift1.Checked)
            {
                // SetLanguage captions Allshift1 as the "Few Branch" option, so Checked here means
                // only the ticked branches are used.
                qry2 = "and BranchID in(";
                foreach (DataRowView shift in this.Chkshiftlist.CheckedItems)
                {
                    qry2 = qry2 + shift[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                qry2 = "and BranchID in(";
                foreach (DataRowView shift in this.Chkshiftlist.Items)
                {
                    qry2 = qry2 + shift[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            //-------------------------------------------
            if (optfewDesignation.Checked)
            {
                // optfewDesignation carries the "Few Department" caption, so this fragment is
                // built from chkdepartmentlist, not from the designation list.
                qry3 = "and deptid in(";
                foreach (DataRowView desgn in this.chkdepartmentlist.CheckedItems)
                {
                    qry3 = qry3 + desgn[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = "and deptid in(";
                foreach (DataRowView desgn in this.chkdepartmentlist.Items)
                {
                    qry3 = qry3 + desgn[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            //-----------------------------
            if (optFewEmployee0.Checked)
            {
                // optFewEmployee0 carries the "Few Designation" caption. The DesigID filter
                // therefore comes from ChkDesignationList.
                qry4 = "and DesigID in(";
                foreach (DataRowView desg in this.ChkDesignationList.CheckedItems)
                {
                    qry4 = qry4 + desg[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            else
            {
                qry4 = "and DesigID in(";
                foreach (DataRowView desg in this.ChkDesignationList.Items)
                {
                    qry4 = qry4 + desg[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            //-----------------------------------
            try
            {
                string br = "";
                // Branch_Per holds the user's permitted branch ids as a comma list that is pasted
                // into the IN clause. An empty value is replaced by '0'. A null one is set to '0'
                // in Database for later callers, while br keeps its initial value.
                if ((Database.Branch_Per != null))
                {
                    br = Database.Branch_Per.ToString();
                    int leen = br.Length;
                    if (br.Length == 0)
                        br = "0";
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                DataTable dt;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    // Both forms of the query concatenate the same fragments. The Access form uses
                    // Lcase and no Distinct; the other uses LOWER with Distinct. Empname is the
                    // lower-cased name followed by the employee code in parentheses, and rows are
                    // sorted by that combined text.
                    dt = AccessDataBase.GetDataTable("Select  empid,Lcase(empname) +'('+Empcode +')'   as Empname   from mst_employee where active=1  and len(ReginDate)<8 and Active=1 and branchid in(" + br + ")  " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }
                else
                {
                    dt = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')'   as Empname   from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1 and branchid in(" + br + ")  " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }
                // An empty result unbinds and clears the list so that no stale employees stay
                // ticked. DataSource must be set to null first, because the Items of a data-bound
                // list cannot be cleared directly.
                if ((dt.Rows.Count > 0))
                {
                    chkemployeelist.DataSource = dt;
                    chkemployeelist.DisplayMember = dt.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt.Columns[0].ToString();
                }
                else
                {
                    chkemployeelist.DataSource = null;
                    chkemployeelist.Items.Clear();
                }
            }
            catch (Exception ex) {
            }
        }
        /// <summary>
        /// Performs the same employee refill as fillemployeeDesig with two differences: there is no
        /// branch condition at all when "Few Branch" is off, and there is never a designation
        /// condition. This is the refill used after company, branch or employee option changes, and
        /// by btnProcess_Click before it gathers every listed id.
        /// </summary>
        private void fillemployee()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";
            //----------------------------------------------
            if (FewCompany.Checked)
            {
                qry1 = "And companyid in(";
                foreach (DataRowView cmp in this.chkcompanylist.CheckedItems)
                {
                    qry1 = qry1 + cmp[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = "And companyid in(";
                foreach (DataRowView cmp in this.chkcompanylist.Items)
                {
                    qry1 = qry1 + cmp[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            //-------------------------------------------
            if (Allshift1.Checked)
            {
                qry2 = "and BranchID in(";
                foreach (DataRowView shift in this.Chkshiftlist.CheckedItems)
                {
                    qry2 = qry2 + shift[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                // Unlike fillemployeeDesig, turning "Few Branch" off drops the BranchID condition
                // entirely. Rows are still limited by the Branch_Per IN clause in the query.
                qry2 = "";
            }
            //------------------------------------------
            if (optfewDesignation.Checked)
            {
                qry3 = "and deptid in(";
                foreach (DataRowView desgn in this.chkdepartmentlist.CheckedItems)
                {
                    qry3 = qry3 + desgn[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = "and deptid in(";
                foreach (DataRowView desgn in this.chkdepartmentlist.Items)
                {
                    qry3 = qry3 + desgn[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            //-----------------------------
            qry4 = "";
            //-------------------------------
            try
            {
                string br = "";
                if ((Database.Branch_Per != null))
                {
                    br = Database.Branch_Per.ToString();
                    int leen = br.Length;
                    if (br.Length == 0)
                        br = "0";
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                DataTable dt;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    dt = AccessDataBase.GetDataTable("Select  empid,Lcase(empname) +'('+Empcode +')'   as Empname   from mst_employee where active=1  and len(ReginDate)<8 and Active=1 and branchid in(" + br + ")  " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }
                else
                {
                    dt = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')'   as Empname   from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1 and branchid in(" + br + ")  " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }
                if ((dt.Rows.Count > 0))
                {
                    // Column 0 (empid) becomes the value and column 1 (the name with code) the
                    // display text. btnProcess_Click later reads the id back through column 0 of
                    // each item.
                    chkemployeelist.DataSource = dt;
                    chkemployeelist.DisplayMember = dt.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt.Columns[0].ToString();
                }
                else
                {
                    chkemployeelist.DataSource = null;
                    chkemployeelist.Items.Clear();
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Rebinds the department list. With "Few Branch" on, it shows departments that have
        /// employees in the ticked branches; otherwise it shows every department. It runs after
        /// branch changes and before fillemployee, which reads the department list.
        /// </summary>
        private void Filldepartment()
        {
            string searchbranch = "";
            if (Allshift1.Checked)
            {
                qry1 = "BranchID in(";
                foreach (DataRowView comp in this.Chkshiftlist.CheckedItems)
                {
                    searchbranch = searchbranch + comp[0].ToString() + ",";
                }
                // searchbranch receives the ')' that ends the inner BranchId list, and the literal
                // ')' in the query closes the subquery. With branches 4 and 9 the tail reads 'in
                // (4,9)) order by dept_name'. With nothing ticked the statement is left
                // unbalanced, fails, and the catch keeps the old list.
                if ((searchbranch.Length > 1))
                {
                    searchbranch = searchbranch.Remove(searchbranch.Length - 1);
                    searchbranch = searchbranch + ")";
                }
                try
                {
                    DataTable dt;
                    if ((Database.dbtype == "MS ACCESS"))
                    {
                        // The Access form names two columns and the other form uses Select *. Both
                        // rely on DeptId and Dept_Name being columns 0 and 1 for the member
                        // assignments below.
                        dt = AccessDataBase.GetDataTable("Select DeptId,Dept_Name from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + searchbranch + ") order by dept_name");
                        
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + searchbranch + ") order by dept_name");                          
                    }
                    chkdepartmentlist.DataSource = dt;
                    chkdepartmentlist.DisplayMember = dt.Columns[1].ToString();
                    chkdepartmentlist.ValueMember = dt.Columns[0].ToString();
                }
                catch(Exception ddf) {
                }
            }
            else
            {
                DataTable dt;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    dt = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    dt = TelreVo.BusinessObject.SelectMst_DepartmentList();
                }
                chkdepartmentlist.DataSource = dt;
                chkdepartmentlist.DisplayMember = dt.Columns[1].ToString();
                chkdepartmentlist.ValueMember = dt.Columns[0].ToString();
            }
        }
        #endregion
        /// <summary>
        /// Closes the form unless the user's permission list contains the number held in Companye.
        /// Any exception in reading or parsing that list also closes the form.
        /// </summary>
        private void CheckRights()
        {
            DataTable dtcom;
            string rights = "";
            try
            {
                // For any uid other than 'emp', the comma-separated 'per' column of the user's
                // Mst_user row is read. A missing row makes Rows[0] throw, and the catch then
                // closes the form.
                if ((Database.uid.ToString() != "emp"))
                {
                    if ((Database.dbtype == "MS ACCESS"))
                    {
                        dtcom = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
                    }
                    else
                    {
                        dtcom = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
                    }
                    rights = dtcom.Rows[0]["per"].ToString();
                }
                else
                {
                    // The 'emp' uid skips the table and uses this fixed list, which is parsed by
                    // the same loop.
                    rights = "21,42,43,52,27";
                }
                string no = "";
                int Companye = 33;
                bool isreadpurs = false;
                // Splits the list character by character. Digits accumulate in no until a comma,
                // then the token is compared and reset. For '12,33,5', the first comma compares
                // 12, the second compares 33 and sets isreadpurs, and the trailing 5 is compared
                // after the loop.
                for (int j = 0; j < rights.Length; j++)
                {
                    object ob = rights[j];
                    if (ob.ToString() == ",")
                    {
                        // Two commas in a row give an empty token. Convert.ToInt32 throws on an
                        // empty string, so the catch closes the form.
                        if ((Companye == Convert.ToInt32(no)))
                        {
                            isreadpurs = true;
                        }
                        no = "";
                    }
                    else
                    {
                        // Trimming each character drops spaces, so '12, 33' still yields the token
                        // 33.
                        no = no + ob.ToString().Trim();
                    }
                }
                // The last token has no trailing comma, so it is checked here. The length test
                // avoids converting an empty string when the list ends with a comma.
                if ((no.Length > 0 && Companye == Convert.ToInt32(no)))
                {
                    isreadpurs = true;
                }
                if (isreadpurs)
                { }
                else
                { this.Close(); }
            }
            catch
            {
                this.Close();
            }
        }
        /// <summary>
        /// Sets the form's captions from Database.language. Any value other than the seven handled
        /// leaves the designer's texts in place. The captions also show what each option means:
        /// Allshift1 is the few-branch option, optfewDesignation the few-department option and
        /// optFewEmployee0 the few-designation option.
        /// </summary>
        private void SetLanguage()
        {
            if (Database.language == "English")
            {
                // English captions. They name the two options in each pair, which is how the
                // option controls map to "all" and "few" in the fill methods.
                lblManualProcess.Text = "Auto Shift";
                lblSelectionby.Text = "Selection By";
                ChkAutoshift.Text = "Is Auto Shift";
                btnProcess.Text = "Save";
                btnClose.Text = "Close";
                SelectAllCommany.Text = "All Company";
                FewCompany.Text = "Few Company";
                checkBox1.Text = "SelectAll/De-Select All";
                Allshift.Text = "All Branch";
                Allshift1.Text = "Few Branch";
                checkBox2.Text = "SelectAll/De-Select All";
                AllDesignation.Text = "All Department";
                optfewDesignation.Text = "Few Department";
                checkBox3.Text = "SelectAll/De-Select All";
                RadioButton1.Text = "All Designation";
                optFewEmployee0.Text = "Few Designation";
                checkBox4.Text = "SelectAll/De-Select All";
                optAllemployee.Text = "All Employee";
                optFewEmployee.Text = "Few Employee";
                checkBox5.Text = "SelectAll/De-Select All";
            }
            else if (Database.language == "Korea")
            {
                lblManualProcess.Text = "항목 선택";
                lblSelectionby.Text = "항목 선택";
                ChkAutoshift.Text = "자동 교대근무입니까";
                btnProcess.Text = "저장";
                btnClose.Text = "닫기";
                SelectAllCommany.Text = "모든 회사";
                FewCompany.Text = "소수 회사";
                checkBox1.Text = "전체 선택/ 전체 선택 해제";
                Allshift1.Text = "소수 지점";
                Allshift.Text = "모든 지점";
                checkBox2.Text = "전체 선택/ 전체 선택 해제";
                optfewDesignation.Text = "소수 부서";
                AllDesignation.Text = "모든 부서";
                checkBox3.Text = "전체 선택/ 전체 선택 해제";
                optFewEmployee0.Text = "소수 직합";
                RadioButton1.Text = "모든 직급";
                checkBox4.Text = "전체 선택/ 전체 선택 해제";
                optFewEmployee.Text = "소수 직원";
                optAllemployee.Text = "모든 직원 ";
                checkBox5.Text = "전체 선택/ 전체 선택 해제";
            }
            else if (Database.language == "Arabic")
            {
                lblManualProcess.Text = "أوتو شيفت";
                lblSelectionby.Text = "اختيار بواسطة";
                ChkAutoshift.Text = "هو أوتو شيفت";
                btnProcess.Text = "معالجة";
                btnClose.Text = "قريب";
                SelectAllCommany.Text = "جميع الشركة";
                FewCompany.Text = "عدد قليل من الشركات";
                checkBox1.Text = "اختيار الكل - عدم اختيار الكل";
                Allshift1.Text = "فرع قليل";
                Allshift.Text = "جميع الفروع";
                checkBox2.Text = "اختيار الكل - عدم اختيار الكل";
                optfewDesignation.Text = "تصغير القسم";
                AllDesignation.Text = "كل القسم";
                checkBox3.Text = "اختيار الكل - عدم اختيار الكل";
                optFewEmployee0.Text = "تصغير التكليف";
                RadioButton1.Text = "كل التكليف";
                checkBox4.Text = "اختيار الكل - عدم اختيار الكل";
                optFewEmployee.Text = "تصغير الموظف";
                optAllemployee.Text = "كل الموظف";
                checkBox5.Text = "اختيار الكل - عدم اختيار الكل";
            }
            else if (Database.language == "Persian")
            {
                lblManualProcess.Text = "آیا شیفت خودکار است";
                lblSelectionby.Text = "انتخاب توسط";
                ChkAutoshift.Text = "آیا شیفت خودکار است";
                btnProcess.Text = "روند";
                btnClose.Text = "بستن";
                SelectAllCommany.Text = "کل شرکت";
                FewCompany.Text = "محدود";
                checkBox1.Text = "انتخاب/عدم انتخاب همه";
                Allshift.Text = "تمام شعب";
                Allshift1.Text = "چند شعبه";
                checkBox2.Text = "انتخاب/عدم انتخاب همه";
                AllDesignation.Text = "تمام واحدها";
                optfewDesignation.Text = "چند واحد";
                checkBox3.Text = "انتخاب/عدم انتخاب همه";
                RadioButton1.Text = "تمام مشاغل";
                optFewEmployee0.Text = "چند شغل";
                checkBox4.Text = "انتخاب/عدم انتخاب همه";
                optAllemployee.Text = "تمام کارکنان";
                optFewEmployee.Text = "چند کارمند";
                checkBox5.Text = "انتخاب/عدم انتخاب همه";
            }
            else if (Database.language == "Thai")
            {
                lblManualProcess.Text = "กำหนดกะอัตโนมัติ";
                lblSelectionby.Text = "เลือกตาม";
                ChkAutoshift.Text = "กำหนดกะอัตโนมัติ";
                btnProcess.Text = "กระบวนการ";
                btnClose.Text = "ปิด";
                SelectAllCommany.Text = "ทุกบริษัท";
                FewCompany.Text = "เลือกบริษัท";
                checkBox1.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                Allshift.Text = "ทุกสาขา";
                Allshift1.Text = "เลือกสาขา";
                checkBox2.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                AllDesignation.Text = "ทุกแผนก";
                optfewDesignation.Text = "เลือกแผนก";
                checkBox3.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                RadioButton1.Text = "ทุกตำแหน่ง";
                optFewEmployee0.Text = "เลือกตำแหน่ง";
                checkBox4.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                optAllemployee.Text = "พนักงานทุกคน";
                optFewEmployee.Text = "เลือกพนักงาน";
                checkBox5.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
            }
            else if (Database.language == "Turkish")
            {
                lblManualProcess.Text = "Otomatik vardiya mi";
                lblSelectionby.Text = "Aracılığıyla seçim";
                ChkAutoshift.Text = "Otomatik vardiya mi";
                btnProcess.Text = "süreç";
                btnClose.Text = "Kapat";
                SelectAllCommany.Text = "Tum firma";
                FewCompany.Text = "Sinirli sayida firma";
                checkBox1.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                Allshift.Text = "Tum dallar";
                Allshift1.Text = "Sinirli sayida dallar";
                checkBox2.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                AllDesignation.Text = "Tum departmanlar";
                optfewDesignation.Text = "Sinirli sayida departmanlar";
                checkBox3.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                RadioButton1.Text = "Tum atamalar";
                optFewEmployee0.Text = "Sinirli sayida atamalar";
                checkBox4.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                optAllemployee.Text = "Tum calisanlar";
                optFewEmployee.Text = "Sinirli sayidacalisanlar";
                checkBox5.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";

            }
            else if (Database.language == "Spanish")
            {
                lblManualProcess.Text = "Auto Shift";
                ChkAutoshift.Text = "Es Auto Shift";
                btnProcess.Text = "Salvar";
                btnClose.Text = "Cerca";
                lblSelectionby.Text = "Selección por";
                SelectAllCommany.Text = "Toda la compañía";
                FewCompany.Text = "Poca compañía";
                checkBox1.Text = "Seleccionar todo / De-Seleccionar todo";
                Allshift.Text = "Poca rama";
                Allshift1.Text = "Toda rama";
                checkBox2.Text = "Seleccionar todo / De-Seleccionar todo";
                optfewDesignation.Text = "Pocos Departamento";
                AllDesignation.Text = "Todo el departamento";
                checkBox3.Text = "Seleccionar todo / De-Seleccionar todo";
                RadioButton1.Text = "Poca designación";
                optFewEmployee0.Text = "Toda la designación";
                checkBox4.Text = "Seleccionar todo / De-Seleccionar todo";
                optFewEmployee.Text = "Pocos empleados";
                optAllemployee.Text = "Todos los empleados";
                checkBox5.Text = "Seleccionar todo / De-Seleccionar todo";
            }
        }

        /// <summary>
        /// A live search that is active only in "Few Employee" mode. Each text change requeries
        /// employees in the permitted branches whose name contains the typed text and rebinds the
        /// list. This replaces any company, branch or department filtering and any existing ticks.
        /// </summary>
        private void txtSearchEmployee_TextChanged(object sender, System.EventArgs e)
        {
            if ((optFewEmployee.Checked))
            {
                string br = "";
                DataTable fa;
                // Uses the same Branch_Per handling as the fill methods: an empty value becomes
                // '0', and a null one is set to '0' globally.
                if ((Database.Branch_Per != null))
                {
                    br = Database.Branch_Per.ToString();
                    int leen = br.Length;
                    if (br.Length == 0)
                        br = "0";
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                // Doubling single quotes keeps a typed apostrophe inside the quoted LIKE literal,
                // so d'a becomes d''a.
                string search = txtSearchEmployee.Text.Replace("'", "''");
                if ((Database.dbtype == "MS ACCESS"))
                {
                    // The pattern '%text_%_%' requires the text to be followed by at least two
                    // more characters. For example, 'an' matches 'anna' but not 'jan'.
                    string Qry1 = "Select empid, Lcase(empname) +'('+Empcode +')'   as Empname   from mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + br + ") and EmpName like '%" + search + "_%_%'   Order By Empname";
                    fa = AccessDataBase.GetDataTable(Qry1);
                }
                else
                {
                    fa = Database.ExecuteTextDataTable(Database.constr, "Select empid, LOWER(empname) +'('+Empcode +')'   as Empname   from dbo.mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + br + ") and EmpName like '%" + search + "_%_%'   Order By Empname");
                }
                // A search with no hits, or a cleared box, leaves the previous list in place
                // rather than emptying it.
                if (((fa.Rows.Count > 0) && (txtSearchEmployee.Text.ToString().Length > 0)))
                {
                    chkemployeelist.DataSource = fa;
                    chkemployeelist.DisplayMember = fa.Columns[1].ToString();
                    chkemployeelist.ValueMember = fa.Columns[0].ToString();
                }
            }
            else {
            }
        }
        private void txtSearchEmployee_MouseEnter(object sender, System.EventArgs e)
        {
        }
        private void txtSearchEmployee_MouseLeave(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Order matters here. Captions are set first, then CheckRights may close the form, then
        /// the lists are bound in order: companies, branches, departments, designations and shifts.
        /// The employees come last, because their query reads the option states and the ticked
        /// items of the earlier lists.
        /// </summary>
        private void AutoShiftMaster_Load(object sender, EventArgs e)
        {
            SetLanguage();
            totaltime = System.TimeSpan.Parse("00:00:00");
            totaltime1 = System.TimeSpan.Parse("00:00:00");
            CheckRights();
            // With no uid set, this only constructs an oldLogin instance and binds no list.
            if (Database.uid == null)
            {
                oldLogin l = new oldLogin();
            }
            else
            {
                string comp = "";
                #region main query
                // Company_Per is the comma list of permitted company ids, pasted into the IN
                // clause. When it is empty the company list stays unbound. It is dereferenced
                // without a null test.
                if ((Database.Company_Per.ToString().Length > 0))
                {
                    comp = Database.Company_Per.ToString();
                    DataTable chente;
                    if ((Database.dbtype == "MS ACCESS"))
                    {
                        chente = AccessDataBase.GetDataTable("Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + comp + ")  order By CompanyId ");
                    }
                    else
                    {
                        // Load's non-Access queries run against Database._WF_APPLICATION, while
                        // the fill methods use Database.constr.
                        chente = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Distinct CompanyId,Companyname from dbo.Mst_Company where   CompanyId in(" + comp + ")  order By CompanyId ");
                    }
                    chkcompanylist.DataSource = chente;
                    chkcompanylist.DisplayMember = chente.Columns[1].ToString();
                    chkcompanylist.ValueMember = chente.Columns[0].ToString();
                }
                string branch = "";
                if ((Database.Branch_Per != null))
                {
                    branch = Database.Branch_Per.ToString();
                    int leen = branch.Length;
                    if (branch.Length == 0)
                        branch = "0";
                }
                else
                {
                    // A null Branch_Per becomes '0' both globally and in the local variable, so
                    // the IN clauses below always receive a value.
                    Database.Branch_Per = "0";
                    branch = "0";
                }
                string SelectQry = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + branch + ") Order By  Branch_Name ";
                DataTable dt;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    dt = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from Mst_Branch where BranchId in(" + branch + ") Order By  Branch_Name ");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION.ToString(), SelectQry);
                }
                Chkshiftlist.DataSource = dt;
                Chkshiftlist.DisplayMember = dt.Columns[1].ToString();
                Chkshiftlist.ValueMember = dt.Columns[0].ToString();
                //-------------------
                DataTable dt1;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    // Departments are limited to those with at least one employee in the permitted
                    // branches.
                    dt1 = AccessDataBase.GetDataTable("Select Deptid,Dept_Name from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + branch + ")) order by Dept_Name");
                }
                else
                {
                    dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + branch + ")) order by Dept_Name");
                }
                chkdepartmentlist.DataSource = dt1;
                chkdepartmentlist.DisplayMember = dt1.Columns[1].ToString();
                chkdepartmentlist.ValueMember = dt1.Columns[0].ToString();
                DataTable dt2;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    dt2 = AccessDataBase.GetDataTable("Select Desigid,Desig_Name from mst_designation  order by Desig_name");
                }
                else
                {
                    dt2 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Distinct * from dbo.mst_designation  order by Desig_name");
                }
                ChkDesignationList.DataSource = dt2;
                ChkDesignationList.DisplayMember = dt2.Columns[1].ToString();
                ChkDesignationList.ValueMember = dt2.Columns[0].ToString();

                DataTable dt3;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    dt3 = AccessDataBase.GetDataTable("SELECT [ShiftId],[ShiftCode]  FROM [Mst_Shift]  Order by [ShiftCode]");
                }
                else
                {
                    // This shift list is ChkAutoshift1. btnProcess_Click stores the values of its
                    // ticked items, by ValueMember, in Auto_Shifts.
                    dt3 = TelreVo.BusinessObject.SelectMst_ShiftList();
                }
                ChkAutoshift1.DataSource = dt3;
                ChkAutoshift1.DisplayMember = dt3.Columns[1].ToString();
                ChkAutoshift1.ValueMember = dt3.Columns[0].ToString();
                qry1 = "";
                qry2 = "";
                qry3 = "";
                //---------------
                if ((optFewEmployee.Checked))
                { chkemployeelist.Enabled = true; }
                if ((optAllemployee.Checked))
                {
                    chkemployeelist.Enabled = false;
                    foreach (DataRowView comp1 in this.chkemployeelist.Items)
                    {

                    }
                }
                //--------------------
                if ((FewCompany.Checked))
                {
                    // Here qry1 has no leading 'and', because the employee query below already
                    // writes 'and ' before the fragments.
                    qry1 = "companyid in(";
                    foreach (DataRowView cmp in this.chkcompanylist.CheckedItems)
                    {
                        qry1 = qry1 + cmp[0].ToString() + ",";
                    }
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                else
                { qry1 = ""; }
                //--------------------
                if ((Allshift1.Checked))
                {
                    qry2 = "and BranchID in(";
                    foreach (DataRowView shift in this.Chkshiftlist.CheckedItems)
                    {
                        qry2 = qry2 + shift[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                else
                {
                    qry2 = "";
                }
                //-----------------
                if ((optfewDesignation.Checked))
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView desgn in this.chkdepartmentlist.CheckedItems)
                    {
                        qry3 = qry3 + desgn[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "";
                }
                //-----------------------------
                qry4 = "";
                // When no filter applies, 'empid=empid ' fills the slot after that 'and ' so the
                // WHERE clause stays complete. For example: '... branchid in(4,9) and empid=empid
                // Order By Empname'.
                if ((qry1.Length == 0 && qry2.Length == 0 && qry3.Length == 0))
                {
                    qry4 = "empid=empid ";
                }
                //-------------------------------

                try
                {
                    if ((Database.Branch_Per != null))
                    {
                        branch = Database.Branch_Per.ToString();
                        int leen = branch.Length;
                        if (branch.Length == 0)
                            branch = "0";
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                    }
                    DataTable dt4;
                    if ((Database.dbtype == "MS ACCESS"))
                    {
                        dt4 = AccessDataBase.GetDataTable("Select empid,Lcase(empname) +'('+Empcode +')'   as Empname   from mst_employee where active=1  and len(ReginDate)<6   and branchid in(" + branch + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    else
                    {
                        dt4 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select empid,LOWER(empname) +'('+Empcode +')'   as Empname   from dbo.mst_employee where active=1  and len(ReginDate)<6   and branchid in(" + branch + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    // If the employee query throws, the empty catch below leaves the employee list
                    // unbound and shows nothing.
                    chkemployeelist.DataSource = dt4;
                    chkemployeelist.DisplayMember = dt4.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt4.Columns[0].ToString();
                }
                catch (Exception ex) { }
                #endregion
            }
        }
        /// <summary>
        /// CheckedChanged fires when the option is turned off as well as on, so the three refills
        /// at the end run on both transitions. Only the ticking and the branch reload depend on the
        /// checked state.
        /// </summary>
        private void SelectAllCommany_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SelectAllCommany.Checked == true)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            if (this.SelectAllCommany.Checked == true)
            {
                DataTable dt;
                // Reloads every permitted branch ordered by company, so "All Company" shows all
                // branches regardless of which companies are ticked.
                string branches = (Database.Branch_Per == null || Database.Branch_Per.Length == 0) ? "0" : Database.Branch_Per;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    dt = AccessDataBase.GetDataTable("Select * from Mst_Branch where BranchId in(" + branches + ") order by CompanyID");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch where BranchId in(" + branches + ") order by CompanyID");
                }
                Chkshiftlist.DataSource = dt;
                Chkshiftlist.DisplayMember = dt.Columns[1].ToString();
                Chkshiftlist.ValueMember = dt.Columns[0].ToString();
            }
            // fillBranch runs first because it may rebind Chkshiftlist, which Filldepartment
            // reads. fillemployee runs last because it reads both lists.
            fillBranch();
            Filldepartment();
            fillemployee();
        }
        private void FewCompany_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Changing the company selection cascades through branches, departments and employees in
        /// the same order as the all-company handler.
        /// </summary>
        private void chkcompanylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillBranch();
            Filldepartment();
            fillemployee();
        }
        /// <summary>
        /// Ticks every branch when "All Branch" is on, then refreshes departments and employees
        /// from those ticks.
        /// </summary>
        private void Allshift_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Allshift.Checked == true)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }
            }
            Filldepartment();
            fillemployee();
        }
        /// <summary>
        /// Only the employee list is refilled here. The department list keeps its contents until
        /// the branch selection changes.
        /// </summary>
        private void Allshift1_CheckedChanged(object sender, EventArgs e)
        {
            fillemployee();
        }
        private void Chkshiftlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filldepartment();
            fillemployee();
        }
        /// <summary>
        /// Only ticks the departments. Unlike the branch handlers, it refills nothing.
        /// </summary>
        private void AllDesignation_CheckedChanged(object sender, EventArgs e)
        {
            if (this.AllDesignation.Checked == true)
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
        }
        private void optfewDesignation_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Department and designation changes use fillemployeeDesig, which also applies the
        /// designation condition.
        /// </summary>
        private void chkdepartmentlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployeeDesig();
        }
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RadioButton1.Checked == true)
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, true);
                }
            }
        }
        /// <summary>
        /// Ticks every employee and locks the list, then fillemployee rebinds it to the current
        /// filters.
        /// </summary>
        private void optAllemployee_CheckedChanged(object sender, EventArgs e)
        {
            if (this.optAllemployee.Checked == true)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }
            if ((optFewEmployee.Checked))
            { chkemployeelist.Enabled = true; }
            if ((optAllemployee.Checked))
            {
                chkemployeelist.Enabled = false;
                foreach (DataRowView comp1 in this.chkemployeelist.Items)
                {

                }
            }
            fillemployee();
        }
        private void ChkDesignationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployeeDesig();
        }
        /// <summary>
        /// Switching to "Few Employee" enables the list and clears every tick, so the user starts
        /// from an empty selection.
        /// </summary>
        private void optFewEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if ((optFewEmployee.Checked))
            {
                chkemployeelist.Enabled = true;
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, false);
                }
            }
        }
        private void chkemployeelist_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        //CheckBox1 START
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Master toggle for the company list. It ticks or clears every item and triggers no
            // refill of the dependent lists.
            if (checkBox1.Checked == true)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, false);
                }
            }
        }
        //CheckBox1 END 
        //CheckBox2 START
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Same master toggle for the branch list. Departments and employees are not refreshed
            // by it.
            if (checkBox2.Checked == true)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, false);
                }
            }
        }
        //CheckBox2 END
        //CheckBox3 START
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Same master toggle for the department list, with no employee refresh.
            if (checkBox3.Checked == true)
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, false);
                }
            }
        }
        //CheckBox3 END
        //CheckBox4 START
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Same master toggle for the designation list, with no employee refresh.
            if (checkBox4.Checked == true)
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, false);
                }
            }
        }
        //CheckBox4 END
        //CheckBox5 START
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Same master toggle for the employee list. The ticks it sets are what "Few Employee"
            // saving collects.
            if (checkBox5.Checked == true)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, false);
                }
            }
        }
        //CheckBox5 END
        private void ChkAutoshift_CheckedChanged(object sender, EventArgs e)
        {
            // The shift list is editable only while auto shift is on. Turning auto shift on ticks
            // every shift and turning it off clears them, so the saved list starts as all shifts.
            if(ChkAutoshift.Checked==true)
            {
                ChkAutoshift1.Enabled = true;
                for (int i = 0; i < ChkAutoshift1.Items.Count; i++)
                {
                    ChkAutoshift1.SetItemChecked(i, true);
                }
            }
            else
            {
                ChkAutoshift1.Enabled = false;
                for (int i = 0; i < ChkAutoshift1.Items.Count; i++)
                {
                    ChkAutoshift1.SetItemChecked(i, false);
                }
            }
        }
        /// <summary>
        /// Saves the auto-shift settings. It collects the target employee ids, stages them in
        /// Temp_EmpId, joins the ticked shift ids, then reads Temp_EmpId back and updates
        /// IsAutoShift and Auto_Shifts for each staged employee.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            try
            {
                qry4 = "";
                string str = "";
                string shift = "";
                string shift1 = "";
                if (FewCompany.Checked)
                {
                    // The company and department checks both write qry1 as a '|' list, and here it
                    // only feeds the empty-selection test. The message box does not return from
                    // the method, so processing continues after the warning.
                    qry1 = "";
                    foreach (DataRowView cmp in this.chkcompanylist.CheckedItems)
                    {
                        qry1 = qry1 + cmp[0].ToString() + "|";
                    }
                    if (qry1.Trim().ToString().Equals(""))
                    {
                        MessageBox.Show("Message: Please select company name");
                    }
                }
                if (optfewDesignation.Checked)
                {
                    qry1 = "";
                    foreach (DataRowView dept in this.chkdepartmentlist.CheckedItems)
                    {
                        qry1 = qry1 + dept[0].ToString() + "|";
                    }
                    if (qry1.Trim().ToString().Equals(""))
                    {
                        MessageBox.Show("Message: Please select department name");
                    }
                }
                // With "Few Employee" on, the ticked ids are taken. Otherwise fillemployee
                // refreshes the list and every listed id is taken; ids 17 and 20 give '17|20|'.
                if (optFewEmployee.Checked)
                {
                    qry4 = "";
                    foreach (DataRowView cmp in this.chkemployeelist.CheckedItems)
                    {
                        qry4 = qry4 + cmp[0].ToString() + "|";
                    }
                    if (qry4.Trim().ToString().Equals(""))
                    {
                        MessageBox.Show("Message: Please select employee name");
                    }
                }
                else
                {
                    fillemployee();
                    qry4 = "";
                    foreach (DataRowView cmp in this.chkemployeelist.Items)
                    {
                        qry4 = qry4 + cmp[0].ToString() + "|";
                    }
                }
                //---------------------------------
                if ((Database.utype.ToString() == ("emp")))
                {
                    // An 'emp' user type replaces the whole selection with their own id, whatever
                    // was ticked.
                    qry4 = Database.empid.ToString() + "|";
                    str = Database.empid.ToString();
                }
                // Temp_EmpId is refilled for every user type, so an emp user's own id is what gets updated.
                {
                    if ((Database.dbtype == "MS ACCESS"))
                    {
                        // The Access path empties Temp_EmpId and inserts one row per id.
                        // RemoveEmptyEntries drops the empty piece after the trailing '|'. The
                        // other path passes the whole '|' string to InsertEmpId.
                        AccessDataBase.InsertData("Delete From Temp_EmpId");
                        foreach (string empId in qry4.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            AccessDataBase.InsertData("INSERT INTO [Temp_EmpId] (EmpID) values(" + empId + ")");
                        }
                    }
                    else
                    {
                        TelreVo.BusinessObject.InsertEmpId(qry4);
                    }
                    if ((qry4.Length > 1))
                    {
                        qry4 = qry4.Remove(qry4.Length - 1);
                    }
                }
                //-----------------------------
                string shiftPatternid = "";
                //-----------------------------SHIFT
                if ((ChkAutoshift.Checked))
                {
                    for (int i = 0; i <= this.ChkAutoshift1.CheckedItems.Count - 1; i++)
                    {
                        // for id
                        DataRow drc = ((DataRowView)ChkAutoshift1.CheckedItems[i]).Row;
                        // ValueMember names the id column, so each ticked shift's id is read from
                        // its row. With shifts 2 and 5 ticked, the list becomes '2,5,'.
                        string res = drc[ChkAutoshift1.ValueMember].ToString();
                        string fuel = drc[ChkAutoshift1.DisplayMember].ToString();
                        drc = null;
                        shiftPatternid = shiftPatternid + res + ",";
                    }
                }
                try
                {
                    // Dropping the trailing comma turns '2,5,' into '2,5'. With auto shift on but
                    // no shift ticked, the string is empty and Remove(-1, 1) throws, so the catch
                    // stops before any employee is updated. With auto shift off, the empty list is
                    // saved as it is.
                    if ((ChkAutoshift.Checked))
                        shiftPatternid = shiftPatternid.Remove(shiftPatternid.Length - 1, 1);
                }
                catch (Exception d)
                {
                    MessageBox.Show("Select Select any One shift for AUto Shift");
                    return ;
                }

                DataTable ionicshift;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    // Ids are read back from the staging table rather than from qry4, so the
                    // updates cover whatever the staging step left in Temp_EmpId.
                    ionicshift = AccessDataBase.GetDataTable("Select * from temp_empid");
                }
                else
                {
                    ionicshift = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from dbo.temp_empid");
                }
                if ((ionicshift.Rows.Count > 0))
                {
                    for (int c = 0; c <= (ionicshift.Rows.Count - 1); c++)
                    {
                        // The id is parsed as a double and concatenated back into the SQL, so a
                        // stored 17 appears as 17 in the WHERE clause.
                        double i1 = double.Parse(ionicshift.Rows[c]["Empid"].ToString());
                        try
                        {
                            if ((Database.dbtype == "MS ACCESS"))
                            {
                                // A bool concatenated into the SQL text becomes 'True' or 'False',
                                // and IsAutoShift receives that string.
                                string sql = "Update Mst_Employee  Set IsAutoShift='" + ChkAutoshift.Checked + "',Auto_Shifts='" + shiftPatternid + "' WHere Empid=" + i1 + "";
                                AccessDataBase.InsertData(sql);
                            }
                            else
                            {
                            Database.ExecuteText(Database._WF_APPLICATION, "Update Dbo.Mst_Employee  Set IsAutoShift='" + ChkAutoshift.Checked + "',Auto_Shifts='" + shiftPatternid + "' WHere Empid=" + i1 + "");
                            }
                        }
                        catch (Exception ddd)
                        {
                            // A failure stops the loop with the error text. Rows updated earlier
                            // in the loop are not rolled back here.
                            MessageBox.Show("Message: " + ddd.Message);
                            return;
                        }
                    }
                    // The success message appears only when Temp_EmpId had rows. An empty staging
                    // table ends without any message.
                    MessageBox.Show("Message: Shift Process Done !!!! :");
                }
            }
            catch (Exception dfd) 
            { 
            }
        }
        /// <summary>
        /// Ticks the items of a given list that match the ids stored on one employee. The list's
        /// Name picks the source column: 'lstautoshift' reads Auto_Shifts and 'lstshiftpatern'
        /// reads ShiftPatternId. Any other name leaves per null, so callers must pass one of those
        /// two. The employee row must exist, because Rows[0] is read unchecked. Nothing is ever
        /// unticked.
        /// </summary>
        public void checkListTrue(ref CheckedListBox chk, int rowid)
        {
            DataTable dtemp;
            if ((Database.dbtype == "MS ACCESS"))
            {
                dtemp = AccessDataBase.GetDataTable("select * from Mst_Employee Where Empid=" + rowid + "");
            }
            else
            {
                dtemp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from Mst_Employee Where Empid=" + rowid + "");
            }
            string[] per = null;
            // When both columns are empty, nothing is ticked. When either has a value, the column
            // chosen by the list name is the one that is split.
            if (dtemp.Rows[0]["Auto_Shifts"].ToString() == "" && dtemp.Rows[0]["ShiftPatternId"].ToString() == "")
            {
            }
            else
            {
                if (chk.Name == "lstautoshift")
                {
                    per = dtemp.Rows[0]["Auto_Shifts"].ToString().Split(new Char[] { ',' });
                }
                else if (chk.Name == "lstshiftpatern")
                {
                    per = dtemp.Rows[0]["ShiftPatternId"].ToString().Split(new Char[] { ',' });
                }
                for (int j = 0; j < per.Length; j++)
                {
                    for (int k = 0; k < chk.Items.Count; k++)
                    {
                        // Items are matched on their ToString text after trimming. Auto_Shifts '2,
                        // 5' ticks the items whose text is '2' or '5'.
                        if (chk.Items[k].ToString().Trim() == per[j].ToString().Trim())
                        {
                            chk.SetItemChecked(k, true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Database.index is reset after Close. Close returns to this method, so the reset still
        /// runs.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            Database.index = 0;
        }

        private void txtSearchEmployee_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
