/*
 * Runs a shift-roster screen. On load it sets captions for the chosen language, checks the user
 * for right 31, and fills two shift-code combos and a cascade of company, branch, department,
 * designation and employee check lists, using Access or SQL Server statements depending on
 * Database.dbtype. Selection handlers rebuild WHERE fragments in the shared static fields qry1 to
 * qry4 and rebind the lists below them. Add and Remove build a comma-terminated order of shift
 * codes in lblshiftorder. Save writes the chosen employee ids into Temp_Empid. One Genrate method
 * then reads them back and rewrites Shift and ShiftAttended on each employee's Tran_Attendance
 * rows from the start date to the end of that year, rotating through the order.
 */
using System;
using System.Data;
namespace Zaltezo._7
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TelreVo;

    public partial class Roaster_Shift : Form
    {
        /// <summary>
        /// Static, so the value is shared by every open Roaster_Shift and kept between openings of
        /// the form. Load resets both TimeSpans to zero.
        /// </summary>
        public static TimeSpan totaltime;
        public static TimeSpan totaltime1;
        /// <summary>
        /// Static scratch string. The fill methods store a designation or catch-all WHERE fragment
        /// here, and btnSave_Click reuses it for the '|'-separated list of employee ids to save.
        /// </summary>
        public static string qry4 = "";

        /// <summary>
        /// qry1, qry2 and qry3 are static WHERE fragments for company, branch and department. Each
        /// fill method clears and rebuilds the ones it uses before querying. btnSave_Click also
        /// reuses qry1 to test that a Few list has at least one tick.
        /// </summary>
        public static string qry1 = "";
        public static string qry2 = "";
        public static string qry3 = "";
        /// <summary>
        /// Only builds the controls and wires their events. All data loading happens in
        /// Roaster_Shift_Load, which the designer attaches to Load.
        /// </summary>
        public Roaster_Shift()
        {
            this.InitializeComponent();
        }

        //For Load Check Rights For the Current User

        private void CheckRights()
        {
            // Reads the current user's comma-separated permission list and closes the form unless
            // it contains id 31. A uid of "emp" gets a fixed list instead of a Mst_user row. Any
            // exception also closes the form, for example Rows[0] when no Mst_user row matches the
            // id.
            DataTable dtMst_User = new DataTable();
            string per = "";
            try
            {
                if (Database.uid.ToString() != "emp")
                {
                    if (Database.dbtype == "MS ACCESS")
                        dtMst_User = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
                    else
                        dtMst_User = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
                    per = dtMst_User.Rows[0]["per"].ToString();
                }
                else
                {
                    per = "21,42,43,52,27";
                }


                // Walks per one character at a time, gathering the characters of a token in entry
                // and testing it at each comma. Example: for "21,31", 21 is tested at the comma
                // and 31 after the loop. Trim turns a space into nothing, so " 31" still matches.
                // A token that is not an integer fails TryParse and is skipped.
                string entry = "";
                int requiredRight = 31;
                bool hasRight = false;
                foreach (char ss in per)
                {
                    if (ss.ToString() == ",")
                    {
                        int rightId;
                        if (int.TryParse(entry, out rightId) && requiredRight == rightId)
                            hasRight = true;
                        entry = "";
                    }
                    else
                    {
                        entry += ss.ToString().Trim();
                    }
                }
                // The last token has no comma after it, so it is tested here once the loop has
                // ended.
                int lastRightId;
                if (int.TryParse(entry, out lastRightId) && requiredRight == lastRightId)
                    hasRight = true;

                // Close is called from inside the Load handler. Load's remaining statements still
                // run after this method returns.
                if (!hasRight)
                {
                    this.Close();
                }
            }
            catch (Exception)
            {
                this.Close();
            }
        }

        //For Loaod Language on the All Lables and Buttons
        private void SetLanguage()
        {
            // Replaces the designer captions with fixed strings chosen by Database.language. A
            // value not matched by any branch leaves the designer's English captions in place.
            if (Database.language == "English")
            {
                lblShift_R.Text = "Shift Roaster";
                lbl_R_S_D.Text = "Roaster Shift Details";
                lbl_R_P_S_O.Text = "Remove Pattern Shift Order";
                lblShiftDate.Text = "Start Date";
                btn_Add.Text = "Add";
                btn_Remove.Text = "Remove";
                RdDaily.Text = "Daily";
                RdMonthly.Text = "Monthly";
                RdWeekly.Text = "Weekly";
                RdBreakMonthly.Text = "Break Month";
                lblSelection.Text = "Selection By";
                btnSave.Text = "Save";
                btnClose.Text = "Close";
                rb_AllCompany.Text = "All Company"; rb_FewCompany.Text = "Few Company";
                checkBox1.Text = "SelectAll/De-Select All";
                rb_FewBranch.Text = "Few Branch"; rb_AllBranch.Text = "All Branch";
                checkBox2.Text = "SelectAll/De-Select All";
                rb_FewDepartment.Text = "Few Department"; rb_AllDepartment.Text = "All Department";
                checkBox3.Text = "SelectAll/De-Select All";
                rb_FewDesignation.Text = "Few Designation"; rb_AllDesignation.Text = "All Designation";
                checkBox4.Text = "SelectAll/De-Select All";
                rb_FewEmployee.Text = "Few Employee"; rb_AllEmployee.Text = "All Employee";
                checkBox5.Text = "SelectAll/De-Select All";
            }
            else if (Database.language == "Korea")
            {
                lblShift_R.Text = "순환근무";
                lbl_R_S_D.Text = "순환근무 세부 정보";
                lbl_R_P_S_O.Text = "교대근무 패턴";
                lblShiftDate.Text = "시작 날짜";
                btn_Add.Text = "추가";
                btn_Remove.Text = "제거";
                RdDaily.Text = "일일";
                RdMonthly.Text = "월별";
                RdWeekly.Text = "주간";
                RdBreakMonthly.Text = "휴식 월";
                lblSelection.Text = "항목 선택";
                btnSave.Text = "저장";
                btnClose.Text = "닫기";
                lblSelection.Text = "항목 선택";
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
                
                 
            }
            else if (Database.language == "Arabic")
            {
                lblShift_R.Text = "شيفت روستر";
                lbl_R_S_D.Text = "تفاصيل تحميص المحمصة";
                lbl_R_P_S_O.Text = "إزالة أمر تغيير النمط";
                lblShiftDate.Text = "تاريخ البدء";
                btn_Add.Text = "إضافة";
                btn_Remove.Text = "إزالة";
                RdDaily.Text = "اليومي";
                RdMonthly.Text = "شهريا";
                RdWeekly.Text = "أسبوعي";
                RdBreakMonthly.Text = "استراحة الشهر";
                lblSelection.Text = "اختيار بواسطة";
                btnSave.Text = "حفظ";
                btnClose.Text = "أغلق";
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
            }
            else if (Database.language == "Persian")
            {
                lblShift_R.Text = "تغییر مکان چرخش";
                lbl_R_S_D.Text = "تغییر مکان چرخش جزئیات";
                lbl_R_P_S_O.Text = "برداشتن";
                lblShiftDate.Text = "تاریخ شروع";
                btn_Add.Text = "اضافه";
                btn_Remove.Text = "برداشتن";
                RdDaily.Text = "روزانه";
                RdMonthly.Text = "ماهیانه";
                RdWeekly.Text = "هفتگی";
                RdBreakMonthly.Text = "ماه شکستن";
                lblSelection.Text = "انتخاب توسط";
                btnSave.Text = "ذخیره";
                btnClose.Text = "بستن";
                rb_AllCompany.Text = "جميع الشركة"; 
rb_FewCompany.Text="عدد قليل من الشركات";
 checkBox1.Text="اختيار الكل - عدم اختيار الكل";
 rb_FewBranch.Text="فرع قليل";
 rb_AllBranch.Text="جميع الفروع";
 checkBox2.Text="اختيار الكل - عدم اختيار الكل";
 rb_FewDepartment.Text="تصغير القسم";
 rb_AllDepartment.Text="كل القسم";
 checkBox3.Text="اختيار الكل - عدم اختيار الكل";
 rb_FewDesignation.Text="تصغير التكليف";
 rb_AllDesignation.Text="كل التكليف";
 checkBox4.Text="اختيار الكل - عدم اختيار الكل";
 rb_FewEmployee.Text="تصغير الموظف";
 rb_AllEmployee.Text="كل الموظف";
 checkBox5.Text="اختيار الكل - عدم اختيار الكل";
                
            }
            else if (Database.language == "Thai")
            {
                lblShift_R.Text = "กำหนดรอบกะการทำงานให้พนักงาน";
                lbl_R_S_D.Text = "กำหนดรอบกะการทำงานให้พนักงานรายละเอียด";
                lbl_R_P_S_O.Text = "นำกะนี้ออก";
                lblShiftDate.Text = "วันที่เริ่มต้น";
                btn_Add.Text = "เพิ่มบริษัท";
                btn_Remove.Text = "เอาออก";
                RdDaily.Text = "รายงานประจำวัน";
                RdMonthly.Text = "รายเดือน";
                RdWeekly.Text = "รายสัปดาห์";
                RdBreakMonthly.Text = "หยุดเดือน";
                lblSelection.Text = "เลือกตาม";
                btnSave.Text = "บันทึก";
                btnClose.Text = "ปิด";
                rb_AllCompany.Text = "ทุกบริษัท"; rb_FewCompany.Text = "เลือกบริษัท";
                checkBox1.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                rb_FewBranch.Text = "เลือกสาขา"; rb_AllBranch.Text = "ทุกสาขา";
                checkBox2.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                rb_FewDepartment.Text = "เลือกแผนก"; rb_AllDepartment.Text = "ทุกแผนก";
                checkBox3.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                rb_FewDesignation.Text = "เลือกตำแหน่ง"; rb_AllDesignation.Text = "ทุกตำแหน่ง";
                checkBox4.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
                rb_FewEmployee.Text = "เลือกพนักงาน"; rb_AllEmployee.Text = "พนักงานทุกคน";
                checkBox5.Text = "เลือกทั้งหมด/เลือกออกทั้งหมด";
            }
            else if (Database.language == "Turkish")
            {
                lblShift_R.Text = "Firin vardiyasi";
                lbl_R_S_D.Text = "Firin vardiyasi";
                lbl_R_P_S_O.Text = "Remove Pattern Shift Order";
                lblShiftDate.Text = "Başlangıç \u200B\u200Btarihi";
                btn_Add.Text = "Ekle";
                btn_Remove.Text = "Kaldır";
                RdDaily.Text = "Gunluk";
                RdMonthly.Text = "Aylik";
                RdWeekly.Text = "Haftalık";
                RdBreakMonthly.Text = "Ay Break";
                lblSelection.Text = "tarafından seçim";
                btnSave.Text = "Kayıt etmek";
                btnClose.Text = "Kapat";
                rb_AllCompany.Text = "Tum firma"; rb_FewCompany.Text = "Sinirli sayida firma";
                checkBox1.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                rb_FewBranch.Text = "Sinirli sayida dallar"; rb_AllBranch.Text = "Tum dallar";
                checkBox2.Text = "SelectAll/De-Select All";
                rb_FewDepartment.Text = "Sinirli sayida departmanlar"; rb_AllDepartment.Text = "Tum departmanlar";
                checkBox3.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                rb_FewDesignation.Text = "Sinirli sayida atamalar"; rb_AllDesignation.Text = "Tum atamalar";
                checkBox4.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
                rb_FewEmployee.Text = "Sinirli sayidacalisanlar"; rb_AllEmployee.Text = "Tum calisanlar";
                checkBox5.Text = "Tümünü Seç / Tümünü Seç'i Kaldır";
            }
            else if (Database.language == "Spanish")
            {
                lblShift_R.Text = "Shift Roaster";
                lbl_R_S_D.Text = "Detalles de cambio de tostador";
                lbl_R_P_S_O.Text = "Eliminar orden PatternShift";
                lblShiftDate.Text = "Fecha de inicio";
                btn_Add.Text = "Añadir";
                btn_Remove.Text = "retirar";
                RdDaily.Text = "Diario";
                RdMonthly.Text = "";
                RdWeekly.Text = "Semanal";
                RdBreakMonthly.Text = "Mes de la pausa";
                btnSave.Text = "Salvar";
                btnClose.Text = "Cerca";
                lblSelection.Text = "Selección por";
                rb_AllCompany.Text = "Toda la compañía"; rb_FewCompany.Text = "Poca compañía";
                checkBox1.Text = "Seleccionar todo / De-Seleccionar todo";
                rb_FewBranch.Text = "Poca rama"; rb_AllBranch.Text = "Toda rama";
                checkBox2.Text = "Seleccionar todo / De-Seleccionar todo";
                rb_FewDepartment.Text = "Pocos Departamento"; rb_AllDepartment.Text = "Todo el departamento";
                checkBox3.Text = "Seleccionar todo / De-Seleccionar todo";
                rb_FewDesignation.Text = "Poca designación"; rb_AllDesignation.Text = "Toda la designación";
                checkBox4.Text = "Seleccionar todo / De-Seleccionar todo";
                rb_FewEmployee.Text = "Pocos empleados"; rb_AllEmployee.Text = "Todos los empleados";
                checkBox5.Text = "Seleccionar todo / De-Seleccionar todo";
            }
        }
        private void Roaster_Shift_Load(object sender, EventArgs e)
        {
            // Captions are set before the rights check. Load goes on to run every list query after
            // CheckRights returns, whether or not it asked the form to close.
            this.SetLanguage();
            this.CheckRights();
            //Background Color Set for Combo
            cboAddpatern.Font = new Font("Georgia", 8);
            cboAddpatern.BackColor = Color.PaleTurquoise;
            cboAddpatern.ForeColor = Color.Black;

            cboRemovepat.Font = new Font("Georgia", 8);
            cboRemovepat.BackColor = Color.PaleTurquoise;
            cboRemovepat.ForeColor = Color.Black;

            //Backcolor, Text Color,Date Format for DateTime Picker
            TxtDate.BackColor = Color.PaleTurquoise;

            TxtDate.ForeColor = Color.Black;
            // Every Genrate method reads this text by position: characters 0-1 are the day, 3-4
            // the month and 6-9 the year. They are reassembled as MM/dd/yyyy for the queries, so
            // changing this format changes what those methods parse.
            TxtDate.CustomFormat = "dd-MM-yyyy";
            // Static fields keep their values between openings, so both TimeSpans are cleared on
            // each load.
            totaltime = TimeSpan.Parse("00:00:00");
            totaltime1 = TimeSpan.Parse("00:00:00");
            // With no user id, none of the lists below is loaded and every list stays empty.
            if (Database.uid == null)
            {
            }
            else
            {
                DataTable dtPattern;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtPattern = AccessDataBase.GetDataTable("SELECT   [ShiftId],[ShiftCode]" +
                     "  FROM [Mst_Shift]  Order by [ShiftCode]");
                }
                else
                {
                    dtPattern = BusinessObject.SelectMst_ShiftList();
                }
                // Column 0 becomes the value and column 1 the display text, so the pattern query
                // must keep that column order. Both combos are bound to the same DataTable in the
                // form's binding context and therefore share one current position.
                this.cboAddpatern.DataSource = dtPattern;
                cboAddpatern.ValueMember = dtPattern.Columns[0].ToString();
                cboAddpatern.DisplayMember = dtPattern.Columns[1].ToString();
                this.cboRemovepat.DataSource = dtPattern;
                cboRemovepat.ValueMember = dtPattern.Columns[0].ToString();
                cboRemovepat.DisplayMember = dtPattern.Columns[1].ToString();

                string qry = "";
                // Company_Per is pasted straight into the IN list, so it must hold comma-separated
                // ids. When it is empty the company list is left unbound.
                if (Database.Company_Per.ToString().Length > 0)
                {
                    qry = Database.Company_Per.ToString();
                    DataTable dt2;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt2 = AccessDataBase.GetDataTable("Select Distinct CompanyId,Companyname "
                                + "from Mst_Company where   CompanyId in(" + qry +
                                ")  order By CompanyId ");
                    }
                    else
                    {
                        dt2 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct CompanyId,Companyname "
                                          + "from dbo.Mst_Company where   CompanyId in(" + qry + ")  order By CompanyId ");
                    }
                    this.checkedListBox1_Company.DataSource = dt2;
                    checkedListBox1_Company.DisplayMember = dt2.Columns[1].ToString();
                    checkedListBox1_Company.ValueMember = dt2.Columns[0].ToString();
                }

                string qryBranch = "";
                // A null Branch_Per is replaced by "0" both here and in Database. An empty one
                // becomes "0" only locally. Either way the IN clauses below always get at least
                // one item.
                if (Database.Branch_Per != null) 
                {
                    qryBranch = Database.Branch_Per.ToString();
                    int ? er = qryBranch.Length;
                    if (qryBranch.Length == 0)
                    {
                        qryBranch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                    qryBranch = "0";
                }

                // query12 is run only on the SQL Server path. The Access path repeats the same
                // statement without the dbo prefix.
                string query12 = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + qryBranch + ") Order By  Branch_Name ";

                DataTable dt3;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt3 = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from Mst_Branch where BranchId in(" + qryBranch + ") Order By  Branch_Name ");
                }
                else
                {
                    dt3 = Database.ExecuteTextDataTable(Database.constr, query12);
                }
                this.checkedListBox2_Branch.DataSource = dt3;
                checkedListBox2_Branch.DisplayMember = dt3.Columns[1].ToString();
                checkedListBox2_Branch.ValueMember = dt3.Columns[0].ToString();

                DataTable dt4;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Only departments with at least one employee in the permitted branches are
                    // offered.
                    dt4 = AccessDataBase.GetDataTable("Select Distinct * from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + qryBranch + ")) order by Dept_Name");
                }
                else
                {
                    dt4 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + qryBranch + ")) order by Dept_Name");
                }
                this.checkedListBox3_Department.DataSource = dt4;
                checkedListBox3_Department.DisplayMember = dt4.Columns[1].ToString();
                checkedListBox3_Department.ValueMember = dt4.Columns[0].ToString();

                DataTable dt5;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Every designation is listed. No branch or company filter applies to this
                    // list.
                    dt5 = AccessDataBase.GetDataTable("Select Distinct * from mst_designation  order by Desig_name");
                }
                else
                {
                    dt5 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_designation  order by Desig_name");
                }
                this.checkedListBox4_Designation.DataSource = dt5;
                checkedListBox4_Designation.DisplayMember = dt5.Columns[1].ToString();
                checkedListBox4_Designation.ValueMember = dt5.Columns[0].ToString();
                qry1 = "";
                qry2 = "";
                qry3 = "";

                // The designer starts with All Employee checked, so after load the employee list
                // is shown disabled.
                if (rb_FewEmployee.Checked == true)
                {
                    checkedListBox5_Employee.Enabled = true;
                }
                if (rb_AllEmployee.Checked == true)
                {
                    checkedListBox5_Employee.Enabled = false;

                }
                // The designer checks the All radios by default, so at load qry1, qry2 and qry3
                // normally come out empty. A fragment is only built here when a Few radio is
                // already set.
                if (rb_FewCompany.Checked == true)
                {
                    // qry1 has no leading "and" because it follows the "and " the employee query
                    // already ends with; qry2 and qry3 carry their own "and". Example: companies 2
                    // and 5 ticked give "companyid in(2,5)".
                    qry1 = "companyid in(";
                    foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                    {
                        qry1 = qry1 + dr[0].ToString() + ",";
                    }
                    // Removing the last character drops the trailing comma: "companyid in(2,5,"
                    // becomes "companyid in(2,5" before ")" is added.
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
                        qry2 = qry2 + dr[0].ToString() + ",";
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
                        qry3 = qry3 + dr[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "";
                }
                qry4 = "";
                // With no fragment built, qry4 becomes the always-true "empid=empid " so the
                // query's trailing "and " still has an operand. Example: "... branchid in(3,7) and
                // empid=empid  Order By Empname". When any fragment exists, qry4 stays empty.
                if (qry1.Length == 0 && qry2.Length == 0 && qry3.Length == 0)
                {
                    qry4 = "empid=empid ";
                }
                // Any error from the employee query or its binding is swallowed, leaving the
                // employee list unbound.
                try
                {
                    DataTable dt6;
                    // Branch_Per is read again here. If it is null, qryBranch keeps the value set
                    // by the branch block above.
                    if (Database.Branch_Per != null)
                    {
                        qryBranch = Database.Branch_Per.ToString();
                        int? er = qryBranch.Length;
                        if (qryBranch.Length == 0)
                        {
                            qryBranch = "0";
                        }
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                    }
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Only active employees whose ReginDate is shorter than 6 characters are
                        // listed. Access joins name and code with a space; SQL Server returns the
                        // lower-cased name with the code in brackets. Column 1 is the display text
                        // in both cases.
                        dt6 = AccessDataBase.GetDataTable("Select empid , Empname &' '& Empcode as Emp" +
                        " from mst_employee where active=1 and len(ReginDate)<6 and branchid in(" + qryBranch + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    else
                    {
                        dt6 = Database.ExecuteTextDataTable(Database.constr, "Select empid,LOWER(empname) +'('+Empcode +')'   as Empname " +
                        " from dbo.mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + qryBranch + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    this.checkedListBox5_Employee.DataSource = dt6;
                    checkedListBox5_Employee.DisplayMember = dt6.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dt6.Columns[0].ToString();
                }
                catch (Exception)
                {
                }
            }
        }

        #region " All cancel,close page Event"

        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {

        }

        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// Ticks every item of each list whose All radio is checked. Lists under a Few radio keep
        /// their current ticks.
        /// </summary>
        private void checkall()
        {
            if (rb_AllCompany.Checked == true)
            {

                for (int i = 0; i < checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, true);
                }
            }

            if (rb_AllBranch.Checked == true)
            {

                for (int i = 0; i < checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, true);
                }
            }

            if (rb_AllDepartment.Checked == true)
            {

                for (int i = 0; i < checkedListBox3_Department.Items.Count; i++)
                {
                    checkedListBox3_Department.SetItemChecked(i, true);
                }
            }
            if (rb_AllDesignation.Checked == true)
            {

                for (int i = 0; i < checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, true);
                }
            }

            if (rb_AllEmployee.Checked == true)
            {
                for (int i = 0; i < checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, true);
                }
            }
        }

        private void fillemployeeDesig()
        {
            // Rebuilds all four static fragments from the current selections and reloads the
            // employee list. Unlike fillemployee, it also applies a designation filter. Each
            // fragment starts with "and", so it appends to the branchid condition. A Few radio
            // uses only the ticked items, while an All radio lists every item in the box.
            qry1 = "";

            qry2 = "";
            qry3 = "";
            qry4 = "";
            if (rb_FewCompany.Checked == true)
            {
                qry1 = " And companyid in(";
                int ck = 0;
                // The lists are data-bound, so CheckedItems and Items hold DataRowView rows and
                // dr[0] is the id column.
                foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + dr[0].ToString() + ",";
                    ck++;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                // With All Company every company loaded into the box is listed, so employees stay
                // limited to those companies rather than being unfiltered.
                qry1 = " And companyid in(";
                foreach (DataRowView dr in checkedListBox1_Company.Items)
                {
                    qry1 = qry1 + dr[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            if (rb_FewBranch.Checked == true)
            {
                qry2 = "and BranchID in(";
                int ck = 0;
                foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                {
                    qry2 = qry2 + dr[0].ToString() + ",";
                    ck++;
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
            if (rb_FewDepartment.Checked == true)
            {
                qry3 = "and deptid in(";
                int ck = 0;
                foreach (DataRowView dr in checkedListBox3_Department.CheckedItems)
                {
                    qry3 = qry3 + dr[0].ToString() + ",";
                    ck++;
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
            if (rb_FewDesignation.Checked == true)
            {
                qry4 = "and DesigID in(";
                int ck = 0;
                foreach (DataRowView dr in checkedListBox4_Designation.CheckedItems)
                {
                    qry4 = qry4 + dr[0].ToString() + ",";
                    ck++;
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            else
            {
                qry4 = "and DesigID in(";
                foreach (DataRowView dr in checkedListBox4_Designation.Items)
                {
                    qry4 = qry4 + dr[0].ToString() + ",";
                }


                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            // Any exception in the lookup or binding is swallowed, so a failed query leaves the
            // previous employee list in place.
            try
            {
                string qryBranch = "";
                DataTable dt;
                if (Database.Branch_Per != null)
                {
                    qryBranch = Database.Branch_Per.ToString();
                    int? er = qryBranch.Length;
                    if (qryBranch.Length == 0)
                    {
                        qryBranch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                // This query always goes through BusinessObject.Select_GetQuery in SQL Server
                // syntax, whatever Database.dbtype is. Distinct folds repeated employee rows into
                // one.
                dt = BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')' as Empname " +
                    " from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1 and branchid in(" + qryBranch + ")  " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");

                // With no rows, DataSource is cleared first because the Items of a data-bound list
                // cannot be changed directly. Items.Clear then empties the box.
                if (dt.Rows.Count > 0)
                {
                    this.checkedListBox5_Employee.DataSource = dt;
                    checkedListBox5_Employee.DisplayMember = dt.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dt.Columns[0].ToString();
                }
                else
                {
                    checkedListBox5_Employee.DataSource = null;
                    checkedListBox5_Employee.Items.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

        //FILL Employee



        private void fillemployee()
        {

            // Rebuilds qry1 to qry3 from the company, branch and department selections and reloads
            // the employee list without a designation filter. Each fragment starts with "And" or
            // "and" and is appended after the branchid condition.
            qry1 = "";

            qry2 = "";
            qry3 = "";
            if (rb_FewCompany.Checked == true)
            {
                qry1 = "And companyid in(";
                int ck = 0;
                foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + dr[0].ToString() + ",";
                    ck++;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                // As in fillemployeeDesig, All Company lists every company in the box, so the
                // filter matches the companies the list was loaded with.
                qry1 = "And companyid in(";
                foreach (DataRowView dr in checkedListBox1_Company.Items)
                {
                    qry1 = qry1 + dr[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            if (rb_FewBranch.Checked == true)
            {
                qry2 = "and BranchID in(";
                int ck = 0;
                foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                {
                    qry2 = qry2 + dr[0].ToString() + ",";
                    ck++;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {
                // All Branch adds no condition of its own; the query keeps to the permitted branches.
                qry2 = "";
            }
            if (rb_FewDepartment.Checked == true)
            {
                qry3 = "and deptid in(";
                int ck = 0;
                foreach (DataRowView dr in checkedListBox3_Department.CheckedItems)
                {
                    qry3 = qry3 + dr[0].ToString() + ",";
                    ck++;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                // With All Department every department currently in the box is listed. The
                // department list itself depends on the branch choice made through Filldepartment.
                qry3 = "and deptid in(";
                foreach (DataRowView dr in checkedListBox3_Department.Items)
                {
                    qry3 = qry3 + dr[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            // qry4 is cleared before the query so a designation fragment left by fillemployeeDesig
            // is not appended here.
            qry4 = "";
            try
            {
                string qryBranch = "";
                DataTable dt;
                // Same Branch_Per handling as in Load: null is written back as "0", and an empty
                // value becomes "0" for this query only.
                if (Database.Branch_Per != null)
                {
                    qryBranch = Database.Branch_Per.ToString();
                    int? er = qryBranch.Length;
                    if (qryBranch.Length == 0)
                    {
                        qryBranch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                if (Database.dbtype == "MS ACCESS")
                {
                    // The Access path joins empname and Empcode with no separator and names the
                    // column Emp. Display still uses column 1.
                    dt = AccessDataBase.GetDataTable("Select empid,empname + Empcode   as Emp " +
                    " from mst_employee where active=1  and len(ReginDate)<8 and Active=1 and branchid in(" + qryBranch + ")  "
                     + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }
                else
                {
                    dt = BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')'  as Empname " +
                      " from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1 and branchid in(" + qryBranch + ")  "
                       + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }


                // An empty result unbinds the list before clearing it, for the same reason as in
                // fillemployeeDesig.
                if (dt.Rows.Count > 0)
                {
                    this.checkedListBox5_Employee.DataSource = dt;
                    checkedListBox5_Employee.DisplayMember = dt.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dt.Columns[0].ToString();
                }
                else
                {
                    checkedListBox5_Employee.DataSource = null;
                    checkedListBox5_Employee.Items.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

        //Fill Branch



        private void fillBranch()
        {

            string qry = "";

            // With Few Company, reloads the branch list from Mst_Branch for the ticked companies,
            // always through Database.ExecuteTextDataTable. It writes the static qry1;
            // fillemployee rebuilds qry1 later in the same handler. Because of Select *, the first
            // two columns of Mst_Branch become the value and the display.
            if (rb_FewCompany.Checked == true)
            {
                qry1 = "CompanyID in(";
                int ck = 0;
                foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                {
                    qry1 = qry1 + dr[0].ToString() + ",";
                    ck++;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
                try
                {
                    DataTable dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch Where  (" + qry1 + ") " +
                        "order by Branch_Name");
                    // Rebinding replaces the items, so ticks made earlier in the branch list are
                    // lost.
                    this.checkedListBox2_Branch.DataSource = dt;
                    checkedListBox2_Branch.DisplayMember = dt.Columns[1].ToString();
                    checkedListBox2_Branch.ValueMember = dt.Columns[0].ToString();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // When All Company is selected, this path reloads the department list with every
                // department and leaves the branch list as it was.
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]" +
                     "  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    dt = BusinessObject.SelectMst_DepartmentList();
                }
                this.checkedListBox3_Department.DataSource = dt;
                checkedListBox3_Department.DisplayMember = dt.Columns[1].ToString();
                checkedListBox3_Department.ValueMember = dt.Columns[0].ToString();
            }
        }

        private void Filldepartment()
        {
            // With Few Branch, collects the ticked branch ids into the local qry and filters
            // departments to those with employees in those branches. qry1 is assigned here but is
            // not part of this statement. Example: branches 3 and 4 give qry "3,4)" and the text
            // "... BranchId in (3,4)) order BY Dept_name", where the second ")" closes the outer
            // "in(".
            string qry = "";
            if (rb_FewBranch.Checked == true)
            {
                qry1 = "BranchID in(";
                int ck = 0;
                foreach (DataRowView dr in checkedListBox2_Branch.CheckedItems)
                {
                    qry = qry + dr[0].ToString() + ",";
                    ck++;
                }
                // The guard skips trimming when no branch is ticked. qry then stays empty, and any
                // exception from the query is swallowed by the catch, leaving the department list
                // unchanged.
                if (qry.Length > 1)
                {
                    qry = qry.Remove(qry.Length - 1);
                    qry = qry + ")";
                }
                try
                {
                    DataTable dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Department Where DeptId " +
                        "in(Select DeptId  from Mst_Employee  WHere BranchId in (" + qry + ") order BY Dept_name");
                    this.checkedListBox3_Department.DataSource = dt;
                    checkedListBox3_Department.DisplayMember = dt.Columns[1].ToString();
                    checkedListBox3_Department.ValueMember = dt.Columns[0].ToString();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Without Few Branch, every department is listed.
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]" +
                     "  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    dt = BusinessObject.SelectMst_DepartmentList();
                }
                this.checkedListBox3_Department.DataSource = dt;
                checkedListBox3_Department.DisplayMember = dt.Columns[1].ToString();
                checkedListBox3_Department.ValueMember = dt.Columns[0].ToString();
            }
        }

        /// <summary>
        /// Applies the shift order to each employee in Temp_Empid from the start date to December
        /// 31 of that year, moving to the next code on the 16th of each month. Codes are read as
        /// three characters from the comma-terminated text of lblshiftorder. The working copy
        /// myshiftorder is kept across employees, so each employee continues the rotation from
        /// where the previous one stopped.
        /// </summary>
        private void GenrateBreakMonth()
        {
            string shifts = "1";
            string shift = "";
            string dat = "";
            string myshiftorder = lblshiftorder.Text.Trim();

            string Date = TxtDate.Text.Trim();
            // Rearranges the dd-MM-yyyy picker text into MM/dd/yyyy by position. The result is
            // used both in the Access # date literals and as the stored-procedure argument.
            dat = TxtDate.Text.Substring(3, 2) + "/" +
                    TxtDate.Text.Substring(0, 2) + "/" +
                    TxtDate.Text.Substring(6, 4);

            DataTable ds;
            if (Database.dbtype == "MS ACCESS")
            {
                // Temp_Empid is refilled by btnSave_Click just before any Genrate method runs.
                ds = AccessDataBase.GetDataTable("Select  *  from Temp_Empid");
            }
            else
            {
                ds = Database.ExecuteTextDataTable(Database.constr, "Select  *  from dbo.Temp_Empid");
            }

            if (ds.Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Rows.Count - 1; i++)
                {
                    // The year is taken from dat, so the range ends on 12/31 of the start year and
                    // never crosses into the next year.
                    string frmdt = dat.Substring(6, 4);

                    frmdt = "12/31/" + frmdt;
                    DataTable dutyDays;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Date is returned as mm/dd/yyyy text. The string literals after
                        // dateoffice in ORDER BY are constants, so rows are ordered by dateoffice
                        // alone.
                        dutyDays = AccessDataBase.GetDataTable("select [RowId],Format (DateOffice,'mm/dd/yyyy') as [Date],[Shift] " +
                         "FROM [Tran_Attendance] where dateoffice between #" + dat.Trim() + "# and  #" + frmdt + "# and   [Empid]= " + ds.Rows[i]["Empid"].ToString() + " order By  dateoffice, '" + dat.Trim() + "','" + frmdt + "','" + ds.Rows[i]["Empid"].ToString() + "'");
                    }
                    else
                    {
                        // The SQL Server path calls the stored procedure Select_All_DutyReg with
                        // start date, end date and employee id. The loop below reads its RowId,
                        // Date and Shift columns.
                        dutyDays = Database.ExecuteTextDataTable(Database.constr, " Exec Select_All_DutyReg '" +
                        dat.Trim() + "','" + frmdt + "'," + ds.Rows[i]["Empid"].ToString() + "");
                    }

                    for (int j = 0; j <= dutyDays.Rows.Count - 1; j++)
                    {
                        // On the 16th the current code is removed and the next one becomes
                        // current. Example with "A01,B02,": rows before the 16th get A01 and rows
                        // from the 16th get B02. At the next 16th the order is empty, so it
                        // refills and A01 returns. Replace drops every copy of a code, so a code
                        // added twice is removed in one step.
                        if (DateTime.Parse(dutyDays.Rows[j]["Date"].ToString()).Day.ToString().Trim() == "16")
                        {
                            if (myshiftorder.Length < 1)
                            {
                                // Refilling before the removal lets the rotation restart when the
                                // previous employee used up the order.
                                myshiftorder = lblshiftorder.Text.Trim();
                            }
                            shift = myshiftorder.Substring(0, 3);
                            myshiftorder = myshiftorder.Replace(shift + ",", "");
                            myshiftorder = myshiftorder.Replace(shift, "");
                            if (myshiftorder.Length < 1)
                            {
                                myshiftorder = lblshiftorder.Text.Trim();
                            }
                            shift = myshiftorder.Substring(0, 3);
                        }
                        // OFF rows keep their stored shift. Every other row gets the current code
                        // in both Shift and ShiftAttended, with single quotes doubled for the SQL
                        // literal.
                        if (dutyDays.Rows[j]["Shift"].ToString().Trim() != "OFF")
                        {
                            // Substring(0, 3) needs at least three characters. With an empty
                            // lblshiftorder it throws, and btnSave_Click's catch shows the
                            // message.
                            shift = myshiftorder.Substring(0, 3);

                            if (Database.dbtype == "MS ACCESS")
                            {
                                string updateQuery = "UPDATE Tran_Attendance set shift ='" +
                               shift.Trim().Replace("'", "''") + "',ShiftAttended ='" + shift.Trim().Replace("'", "''") + "' where  RowId=" + dutyDays.Rows[j]["RowId"].ToString() + "";
                                AccessDataBase.InsertData(updateQuery);
                            }
                            else
                            {
                                Database.ExecuteText(Database.constr, "UPDATE dbo.Tran_Attendance set shift ='" +
                               shift.Trim().Replace("'", "''") + "',ShiftAttended ='" + shift.Trim().Replace("'", "''") + "' where  RowId=" + dutyDays.Rows[j]["RowId"].ToString() + "");
                            }
                        }
                    }
                }
            }
        }

        //Genrate Monthly
        private void GenrateMonth()
        {
            // Performs the same pass as GenrateBreakMonth, but the rotation moves on the 1st of
            // each month. When the start date is itself a 1st, the first row already rotates, so
            // with "A01,B02," the first month gets B02.
            string shifts = "1";
            string shift = "";
            string dat = "";
            string myshiftorder = lblshiftorder.Text.Trim();

            string Date = TxtDate.Text.Trim();
            dat = TxtDate.Text.Substring(3, 2) + "/" +
                    TxtDate.Text.Substring(0, 2) + "/" +
                    TxtDate.Text.Substring(6, 4);

            DataTable ds;
            if (Database.dbtype == "MS ACCESS")
            {
                ds = AccessDataBase.GetDataTable("Select  *  from Temp_Empid");
            }
            else
            {
                ds = Database.ExecuteTextDataTable(Database.constr, "Select  *  from dbo.Temp_Empid");
            }

            // With no rows in Temp_Empid nothing is updated and the method returns quietly.
            if (ds.Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Rows.Count - 1; i++)
                {
                    string frmdt = dat.Substring(6, 4);

                    frmdt = "12/31/" + frmdt;
                    DataTable dutyDays;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dutyDays = AccessDataBase.GetDataTable("select [RowId],Format (DateOffice,'mm/dd/yyyy') as [Date],[Shift] " +
                         "FROM [Tran_Attendance] where dateoffice between #" + dat.Trim() + "# and  #" + frmdt + "# and   [Empid]= " + ds.Rows[i]["Empid"].ToString() + " order By  dateoffice, '" + dat.Trim() + "','" + frmdt + "','" + ds.Rows[i]["Empid"].ToString() + "'");
                    }
                    else
                    {
                        dutyDays = Database.ExecuteTextDataTable(Database.constr, " Exec Select_All_DutyReg '" + dat.Trim() +
                        "','" + frmdt + "'," + ds.Rows[i]["Empid"].ToString() + "");
                    }

                    for (int j = 0; j <= dutyDays.Rows.Count - 1; j++)
                    {
                        // The day is compared as text against "1". DateTime.Parse reads the Date
                        // column under the current culture.
                        if (DateTime.Parse(dutyDays.Rows[j]["Date"].ToString()).Day.ToString().Trim() == "1")
                        {
                            if (myshiftorder.Length < 1)
                            {
                                myshiftorder = lblshiftorder.Text.Trim();
                            }
                            shift = myshiftorder.Substring(0, 3);
                            myshiftorder = myshiftorder.Replace(shift + ",", "");
                            myshiftorder = myshiftorder.Replace(shift, "");
                            if (myshiftorder.Length < 1)
                            {
                                myshiftorder = lblshiftorder.Text.Trim();
                            }
                            shift = myshiftorder.Substring(0, 3);
                        }
                        // Only non-OFF rows are updated. OFF rows keep their value but still fall
                        // under whatever code is current for the month.
                        if (dutyDays.Rows[j]["Shift"].ToString().Trim() != "OFF")
                        {
                            shift = myshiftorder.Substring(0, 3);

                            if (Database.dbtype == "MS ACCESS")
                            {
                                string updateQuery = "UPDATE Tran_Attendance set shift ='" +
                                 shift.Trim().Replace("'", "''") + "',ShiftAttended ='" + shift.Trim().Replace("'", "''") + "' where  RowId=" + dutyDays.Rows[j]["RowId"].ToString() + "";
                                AccessDataBase.InsertData(updateQuery);
                            }
                            else
                            {
                                Database.ExecuteText(Database.constr, "UPDATE dbo.Tran_Attendance set shift ='" +
                                 shift.Trim().Replace("'", "''") + "',ShiftAttended ='" + shift.Trim().Replace("'", "''") + "' where  RowId=" + dutyDays.Rows[j]["RowId"].ToString() + "");
                            }
                        }
                    }
                }
            }
        }

        //Genrate Daily
        private void GenrateDaily()
        {
            // Moves to the next code on every working day: each non-OFF row gets the first code,
            // which is then removed from the working order. Example with "A01,B02," and days W,
            // OFF, W, W: the rows get A01, unchanged, B02, A01. OFF rows neither receive a code
            // nor advance the rotation.
            string shift = "";
            string dat = "";
            string myshiftorder = lblshiftorder.Text.Trim();

            string Date = TxtDate.Text.Trim();
            dat = TxtDate.Text.Substring(3, 2) + "/" +
                    TxtDate.Text.Substring(0, 2) + "/" +
                    TxtDate.Text.Substring(6, 4);

            DataTable ds;

            if (Database.dbtype == "MS ACCESS")
            {
                ds = AccessDataBase.GetDataTable("Select  *  from Temp_Empid");
            }
            else
            {
                ds = Database.ExecuteTextDataTable(Database.constr, "Select  *  from dbo.Temp_Empid");
            }

            if (ds.Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Rows.Count - 1; i++)
                {
                    string frmdt = dat.Substring(6, 4);

                    frmdt = "12/31/" + frmdt;
                    DataTable dutyDays;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dutyDays = AccessDataBase.GetDataTable("select [RowId],Format (DateOffice,'mm/dd/yyyy') as [Date],[Shift] " +
                         "FROM [Tran_Attendance] where dateoffice between #" + dat.Trim() + "# and  #" +
                         frmdt + "# and   [Empid]= " + ds.Rows[i]["Empid"].ToString() + " order By  dateoffice, '" + dat.Trim() + "','" + frmdt + "','" + ds.Rows[i]["Empid"].ToString() + "'");
                    }
                    else
                    {
                        dutyDays = Database.ExecuteTextDataTable(Database.constr, " Exec Select_All_DutyReg '" + dat.Trim() + "','" +
                        frmdt + "'," + ds.Rows[i]["Empid"].ToString() + "");
                    }

                    for (int j = 0; j <= dutyDays.Rows.Count - 1; j++)
                    {
                        if (dutyDays.Rows[j]["Shift"].ToString().Trim() != "OFF")
                        {
                            // An emptied order is refilled before the length check, so the
                            // rotation wraps without losing a day.
                            if (myshiftorder.Length < 1)
                            {
                                myshiftorder = lblshiftorder.Text.Trim();
                            }

                            if (myshiftorder.Length > 2)
                            {
                                shift = myshiftorder.Substring(0, 3);
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    string updateQuery = "UPDATE Tran_Attendance set shift ='" + shift.Trim().Replace("'", "''") +
                                   "',ShiftAttended ='" + shift.Trim().Replace("'", "''") + "' where  RowId=" + dutyDays.Rows[j]["RowId"].ToString() + "";
                                    AccessDataBase.InsertData(updateQuery);
                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, "UPDATE dbo.Tran_Attendance set shift ='" +
                                   shift.Trim().Replace("'", "''") + "',ShiftAttended ='" + shift.Trim().Replace("'", "''") + "' where  RowId=" + dutyDays.Rows[j]["RowId"].ToString() + "");
                                }
                                // Both forms of Replace are needed: the first removes the code
                                // with its comma, and the second removes a final code written
                                // without one.
                                myshiftorder = myshiftorder.Replace(shift + ",", "");
                                myshiftorder = myshiftorder.Replace(shift, "");
                            }
                            else
                            {
                                // Only a leftover of one or two characters reaches here. It is
                                // replaced by the full order, and this row is not updated.
                                myshiftorder = lblshiftorder.Text.Trim();
                            }
                        }
                    }
                }
            }
        }

        //Genrate weekly
        private void GenrateWeekLy()
        {
            // Advances to the next code at each OFF row, so one code covers the run of working
            // days between two off days. Example with "A01,B02," and days W, W, OFF, W: the
            // working rows get A01, A01, then B02, and OFF rows are never written. The working
            // order carries over from one employee to the next.
            string shift = "";
            string dat = "";
            string myshiftorder = lblshiftorder.Text.Trim();

            string Date = TxtDate.Text.Trim();
            dat = TxtDate.Text.Substring(3, 2) + "/" +
                    TxtDate.Text.Substring(0, 2) + "/" +
                    TxtDate.Text.Substring(6, 4);


            DataTable ds;
            if (Database.dbtype == "MS ACCESS")
            {
                ds = AccessDataBase.GetDataTable("Select  *  from Temp_Empid");
            }
            else
            {
                ds = Database.ExecuteTextDataTable(Database.constr, "Select  *  from dbo.Temp_Empid");
            }
            if (ds.Rows.Count > 0)
            {
                for (int i = 0; i <= ds.Rows.Count - 1; i++)
                {
                    string frmdt = dat.Substring(6, 4);
                    // The id is converted to int before it goes into the query text. A non-numeric
                    // id throws, and the exception reaches btnSave_Click's catch.
                    int emp = Convert.ToInt32(ds.Rows[i]["Empid"].ToString());
                    frmdt = "12/31/" + frmdt;
                    DataTable dutyDays;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dutyDays = AccessDataBase.GetDataTable("select [RowId],Format (DateOffice,'mm/dd/yyyy') as [Date],[Shift] " +
                         "FROM [Tran_Attendance] where dateoffice between #" + dat.Trim() + "# and  #" +
                         frmdt + "# and   [Empid]= " + emp + " order By  dateoffice, '" + dat.Trim() + "','" + frmdt + "','" + emp + "'");
                    }
                    else
                    {
                        dutyDays = Database.ExecuteTextDataTable(Database.constr, " Exec Select_All_DutyReg '" + dat.Trim() +
                        "','" + frmdt + "'," + emp + "");
                    }

                    for (int j = 0; j <= dutyDays.Rows.Count - 1; j++)
                    {
                        // A working order shorter than three characters, including an empty label,
                        // is reset from the label, and that row is left unchanged.
                        if (myshiftorder.Length > 2)
                        {
                            shift = myshiftorder.Substring(0, 3);
                            if (dutyDays.Rows[j]["Shift"].ToString().Trim() == "OFF")
                            {
                                myshiftorder = myshiftorder.Replace(shift + ",", "");
                                myshiftorder = myshiftorder.Replace(shift, "");
                                if (myshiftorder.Length < 1)
                                {
                                    myshiftorder = lblshiftorder.Text.Trim();
                                }
                                shift = myshiftorder.Substring(0, 3);
                            }
                            if (dutyDays.Rows[j]["Shift"].ToString().Trim() != "OFF")
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    string updateQuery = "UPDATE Tran_Attendance set shift ='" + shift.Trim().Replace("'", "''") +
                                   "',ShiftAttended ='" + shift.Trim().Replace("'", "''") + "' where  RowId=" + dutyDays.Rows[j]["RowId"].ToString() + "";
                                    AccessDataBase.InsertData(updateQuery);
                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, "UPDATE dbo.Tran_Attendance set shift ='" +
                                   shift.Trim().Replace("'", "''") + "',ShiftAttended ='" + shift.Trim().Replace("'", "''") + "' where  RowId=" + dutyDays.Rows[j]["RowId"].ToString() + "");
                                }
                            }
                        }
                        else
                        {
                            myshiftorder = lblshiftorder.Text.Trim();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The branches of the Branch_Per list are reloaded as the load does.
        /// </summary>
        private void rb_AllCompany_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the radio is cleared, so both blocks test Checked and
            // act only when All Company becomes selected. Companies are ticked first; the branch
            // list is then rebound, and its new items start unticked.
            if (rb_AllCompany.Checked == true)
            {
                for (int i = 0; i < checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, true);
                }
            }
            if (rb_AllCompany.Checked == true)
            {
                // A null or empty Branch_Per becomes "0" for this query only; Database is not
                // updated.
                string branches = (Database.Branch_Per == null || Database.Branch_Per.Length == 0) ? "0" : Database.Branch_Per;
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from Mst_Branch where BranchId in(" + branches + ") Order By  Branch_Name ");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + branches + ") Order By  Branch_Name ");
                }
                this.checkedListBox2_Branch.DataSource = dt;
                checkedListBox2_Branch.DisplayMember = dt.Columns[1].ToString();
                checkedListBox2_Branch.ValueMember = dt.Columns[0].ToString();
            }
        }

        /// <summary>
        /// Runs when the selected company item changes, not when a tick changes. The order matters:
        /// fillBranch rebinds branches, Filldepartment reads the branch ticks, and fillemployee
        /// rebuilds every static fragment last. As a result, nothing fillBranch left in qry1
        /// reaches the employee query.
        /// </summary>
        private void checkedListBox1_Company_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillBranch();
            this.Filldepartment();
            this.fillemployee();
        }

        /// <summary>
        /// Fires on both check and uncheck. Choosing Few Branch runs this handler and also
        /// rb_FewBranch_CheckedChanged, so the employee list is reloaded twice.
        /// </summary>
        private void rb_AllBranch_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_AllBranch.Checked == true)
            {

                for (int i = 0; i < checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, true);
                }
            }
            // While All Branch is checked, Filldepartment takes its all-departments path.
            this.Filldepartment();
            this.fillemployee();
        }

        private void rb_FewBranch_CheckedChanged(object sender, EventArgs e)
        {
            this.fillemployee();
        }

        /// <summary>
        /// Cascades one level below the company handler: departments follow the ticked branches,
        /// then the employees are reloaded.
        /// </summary>
        private void checkedListBox2_Branch_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Filldepartment();
            this.fillemployee();
        }




        private void rb_AllDepartment_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Department and designation changes reload employees through fillemployeeDesig, the only
        /// path that also applies the designation filter.
        /// </summary>
        private void checkedListBox3_Department_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillemployeeDesig();
        }

        private void rb_AllDesignation_CheckedChanged(object sender, EventArgs e)
        {

            // Ticks every designation but does not reload the employee list.
            if (rb_AllDesignation.Checked == true)
            {
                for (int i = 0; i < checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, true);
                }
            }
        }





        private void rb_AllEmployee_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks every employee. The list is unlocked under Few Employee and locked under All
            // Employee, then reloaded through fillemployee, which rebinds it from a fresh query.
            if (rb_AllEmployee.Checked == true)
            {
                for (int i = 0; i < checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, true);
                }
            }
            if (rb_FewEmployee.Checked == true)
            {
                checkedListBox5_Employee.Enabled = true;
            }
            if (rb_AllEmployee.Checked == true)
            {
                checkedListBox5_Employee.Enabled = false;

                foreach (DataRowView dr in checkedListBox5_Employee.Items)
                {
                }
            }
            this.fillemployee();
        }

        private void checkedListBox4_Designation_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillemployeeDesig();
        }



        private void rb_FewEmployee_CheckedChanged(object sender, EventArgs e)
        {
            // Only unlocks the list. The lock is set by rb_AllEmployee_CheckedChanged when All
            // Employee is chosen.
            if (rb_FewEmployee.Checked == true)
            {
                checkedListBox5_Employee.Enabled = true;
            }
        }

        private void checkedListBox5_Employee_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or unticks every company to match checkBox1. The designer wires
            // checkBox1_CheckedChanged_1, which has the same body, to that box.
            if (checkBox1.Checked)
            {
                for (int i = 0; i < checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, false);
                }
            }
        }

        protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Same tick-or-untick logic for branches. The designer wires
            // checkBox2_CheckedChanged_1 to checkBox2.
            if (checkBox2.Checked)
            {
                for (int i = 0; i < checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, false);
                }
            }
        }

        protected void CheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Same tick-or-untick logic for departments. The designer wires
            // checkBox3_CheckedChanged_1 to checkBox3.
            if (checkBox3.Checked)
            {
                for (int i = 0; i < checkedListBox3_Department.Items.Count; i++)
                {
                    checkedListBox3_Department.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox3_Department.Items.Count; i++)
                {
                    checkedListBox3_Department.SetItemChecked(i, false);
                }
            }
        }

        protected void CheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Same tick-or-untick logic for designations. The designer wires
            // checkBox4_CheckedChanged_1 to checkBox4.
            if (checkBox4.Checked)
            {
                for (int i = 0; i < checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, false);
                }
            }
        }

        protected void CheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Same tick-or-untick logic for employees. The designer wires
            // checkBox5_CheckedChanged_1 to checkBox5.
            if (checkBox5.Checked)
            {
                for (int i = 0; i < checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, false);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The label is shown before any work is done. If a step throws, the catch below
            // shows the error and clears the label, so an earlier success text does not stay.
            lblsuccess.Visible = true;
            try
            {
                // qry4 collects the chosen employee ids separated by '|', for example "12|15|".
                // The company and department checks reuse qry1 only to test that at least one item
                // is ticked; the department check overwrites the company result.
                qry4 = "";
                string EmpID = "";
                string empcode = "";

                if (rb_FewCompany.Checked == true)
                {
                    qry1 = "";
                    foreach (DataRowView dr in checkedListBox1_Company.CheckedItems)
                    {
                        qry1 = qry1 + dr[0].ToString() + "|";

                    }
                    // Showing the message does not return, so the save goes on with whatever was
                    // collected.
                    if (qry1.Trim().ToString().Equals(""))
                    {
                        MessageBox.Show("Message: Please select company name");
                    }
                }

                if (rb_FewDepartment.Checked == true)
                {
                    qry1 = "";
                    foreach (DataRowView dr in checkedListBox3_Department.CheckedItems)
                    {
                        qry1 = qry1 + dr[0].ToString() + "|";
                    }
                    if (qry1.Trim().ToString().Equals(""))
                    {
                        MessageBox.Show("Message: Please select department name");
                    }
                }
                if (rb_FewEmployee.Checked == true)
                {
                    qry4 = "";
                    foreach (DataRowView dr in checkedListBox5_Employee.CheckedItems)
                    {
                        qry4 = qry4 + dr[0].ToString() + "|";
                    }
                    if (qry4.Trim().ToString().Equals(""))
                    {
                        MessageBox.Show("Message: Please select employee name");
                    }
                }
                else
                {
                    // fillemployee runs first and clears qry4 itself. qry4 is then rebuilt from
                    // every item in the refreshed employee list, ticked or not.
                    this.fillemployee();
                    qry4 = "";
                    foreach (DataRowView dr in checkedListBox5_Employee.Items)
                    {
                        qry4 = qry4 + dr[0].ToString() + "|";
                    }
                }

                // When Database.utype is "emp", nothing is written and the success text is not
                // set.
                if (Database.utype.ToString() == "emp")
                {
                }
                else
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Temp_EmpId is emptied and refilled with one row per id.
                        // RemoveEmptyEntries drops the empty piece after the last '|'. The Genrate
                        // methods read their employees back from this table.
                        AccessDataBase.InsertData("Delete From Temp_EmpId");
                        foreach (string empId in qry4.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string s = "INSERT INTO [Temp_EmpId] (EmpID) values(" + empId + ")";
                            AccessDataBase.InsertData(s);
                        }
                    }
                    else
                    {
                        // On SQL Server the whole '|'-separated list is passed to
                        // BusinessObject.InsertEmpId in one call.
                        BusinessObject.InsertEmpId(qry4);
                    }

                    // The trailing '|' is removed only after the table has been filled. The
                    // Genrate methods do not read qry4.
                    if (qry4.Length > 1)
                    {
                        qry4 = qry4.Remove(qry4.Length - 1);
                    }
                    // The four mode radios share panel1, so at most one is checked and at most one
                    // Genrate method runs.
                    if (RdDaily.Checked == true)
                    {
                        this.GenrateDaily();
                    }
                    if (RdMonthly.Checked == true)
                    {
                        this.GenrateMonth();
                    }
                    if (RdBreakMonthly.Checked == true)
                    {
                        this.GenrateBreakMonth();
                    }
                    if (RdWeekly.Checked == true)
                    {
                        this.GenrateWeekLy();
                    }
                    lblsuccess.Text = "Roaster Shift Save Successfully";
                }
            }
            catch (Exception ex)
            {
                lblsuccess.Text = "";
                MessageBox.Show("Message: " + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Database.index is reset after Close is requested. The assignment still runs because
            // Close does not end this method.
            this.Close();
            Database.index = 0;
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            string myshiftorder = "";
            // Appends the selected code and a comma, so adding "A01" and then "B02" gives
            // "A01,B02,". A code can be added more than once. The Genrate methods read codes as
            // their first three characters.
            myshiftorder = lblshiftorder.Text.ToString() + cboAddpatern.Text.ToString() + ",";
            lblshiftorder.Text = myshiftorder;
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
            string shortcode;
            // Replace removes every occurrence of the code with its comma: "A01,B02,A01," without
            // A01 becomes "B02,".
            shortcode = cboRemovepat.Text.ToString() + ",";
            lblshiftorder.Text = lblshiftorder.Text.Replace(shortcode, "");
        }

        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            // Ticks or unticks every company to follow the select-all box. Setting ticks in code
            // does not change the selected item, so the cascading SelectedIndexChanged handlers do
            // not run.
            if (checkBox1.Checked)
            {
                for (int i = 0; i < checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox1_Company.Items.Count; i++)
                {
                    checkedListBox1_Company.SetItemChecked(i, false);
                }
            }
        }

        private void checkBox2_CheckedChanged_1(object sender, EventArgs e)
        {
            // Same behaviour for the branch list. Departments and employees are not reloaded by
            // this handler.
            if (checkBox2.Checked)
            {
                for (int i = 0; i < checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox2_Branch.Items.Count; i++)
                {
                    checkedListBox2_Branch.SetItemChecked(i, false);
                }
            }
        }

        private void checkBox3_CheckedChanged_1(object sender, EventArgs e)
        {
            // Same behaviour for the department list. The employee list is not reloaded by this
            // handler.
            if (checkBox3.Checked)
            {
                for (int i = 0; i < checkedListBox3_Department.Items.Count; i++)
                {
                    checkedListBox3_Department.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox3_Department.Items.Count; i++)
                {
                    checkedListBox3_Department.SetItemChecked(i, false);
                }
            }
        }

        private void checkBox4_CheckedChanged_1(object sender, EventArgs e)
        {
            // Same behaviour for the designation list. The employee list is not reloaded by this
            // handler.
            if (checkBox4.Checked)
            {
                for (int i = 0; i < checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox4_Designation.Items.Count; i++)
                {
                    checkedListBox4_Designation.SetItemChecked(i, false);
                }
            }
        }

        private void checkBox5_CheckedChanged_1(object sender, EventArgs e)
        {
            // Same behaviour for the employee list. The ticks decide the saved ids only while Few
            // Employee is checked.
            if (checkBox5.Checked)
            {
                for (int i = 0; i < checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < checkedListBox5_Employee.Items.Count; i++)
                {
                    checkedListBox5_Employee.SetItemChecked(i, false);
                }
            }
        }

        private void txtSearchEmployee_TextChanged(object sender, EventArgs e)
        {
            // Searches employees by name only while Few Employee is checked.
            if (rb_FewEmployee.Checked == true)
            {
                // This local qry1 hides the static field and holds the permitted branch list, with
                // null or empty turned into "0".
                string qry1 = "";
                if (Database.Branch_Per != null)
                {
                    qry1 = Database.Branch_Per.ToString();
                    int? er = qry1.Length;
                    if (qry1.Length == 0)
                    {
                        qry1 = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }


                // Quotes in the typed text are doubled. In the LIKE pattern each _ matches exactly
                // one character, so a name matches only when the typed text is followed by at
                // least two more characters. Example: "ann" matches "annabel" but not "joanna".
                string query = "Select empid,LOWER(empname) +'('+Empcode +')'   as Empname " +
                    " from dbo.mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + qry1 + ") and EmpName like '%" +
                    txtSearchEmployee.Text.Replace("'", "''") + "_%_%'  Order By Empname";
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select empid,Lcase(empname) +'('+Empcode +')'   as Empname " +
                        " from mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + qry1 + ") and EmpName like '%" +
                        txtSearchEmployee.Text.Replace("'", "''") + "_%_%'  Order By Empname");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, query);
                }
                // The list is rebound only when rows come back and the search box is not empty, so
                // clearing the search leaves the last result on screen.
                if (dt.Rows.Count > 0 && txtSearchEmployee.Text.ToString().Length > 0)
                {
                    this.checkedListBox5_Employee.DataSource = dt;
                    checkedListBox5_Employee.DisplayMember = dt.Columns[1].ToString();
                    checkedListBox5_Employee.ValueMember = dt.Columns[0].ToString();
                }
            }
            else
            {

            }
        }

        private void txtSearchEmployee_MouseEnter(object sender, EventArgs e)
        {

        }

        private void txtSearchEmployee_MouseLeave(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void txtSearchEmployee_MouseClick(object sender, MouseEventArgs e)
        {

        }
    }
}
