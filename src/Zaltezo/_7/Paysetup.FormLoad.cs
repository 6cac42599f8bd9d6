/*
 * Sets up the pay setup form when it opens. It first sets every visible caption for the current
 * language, then runs CheckRights and, on an MS Access back end only, changes five
 * Mst_SalaryDetails columns to text. If Database.uid is set, it binds data, loads the employee
 * named by the ID field, and loads that employee's company. The company record fills the PF, EPF,
 * PPF and ESI boxes and shows only the addition and deduction rows the company has named. The
 * search box filters the grid by name prefix, and closing the form resets shared Database state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using System.Configuration.Install;
using Microsoft.Win32;

namespace Zaltezo._7
{
    public partial class Paysetup : Form
    {
        /// <summary>
        /// The order of steps matters: captions are set first, then rights, then the schema change,
        /// then combo loading, and last the employee and company data, which depends on
        /// Database.uid and the ID field.
        /// </summary>
        private void Paysetup_Load(object sender, EventArgs e)
        {
            // SetLanguag runs before the branches below. Any Database.language value that matches
            // none of the branches keeps whatever captions exist after this call.
            SetLanguag();
            // Each comparison is exact and case-sensitive, so Database.language must be spelled
            // exactly as written: "Simplified Chinese", "Traditional Chinese", "Portuguese",
            // "vietnamese" (lowercase), "Spanish" or "English".
            if (Database.language.ToString() == "Simplified Chinese")
            {
                this.Text = "薪资设置";

                // In both Chinese branches textBox1 gets a heading-style text. The other branches
                // put a search prompt there instead.
                textBox1.Text = "添加/编辑员工薪资设置详细信息";
                radioButton1.Text = "添加新员工设置";
                radioButton2.Text = "更新现有员工薪资设置";
                btn_Save.Text = "保存";
                btnDelete.Text = "删除";
                btnClose.Text = "关闭";
                label21.Text = "员工薪资明细";
                label13.Text = "员工姓名";
                label22.Text = "员工编号 ";
                label27.Text = "部门";
                label28.Text = "职务";
                lblemployeeDetails.Text = "员工信息";
                // Tab captions are set by position: index 0 is employee info, 1 is the heads
                // (additions) tab and 2 is deductions. Reordering the designer's tab pages would
                // put these captions on the wrong tabs, and fewer than three pages would throw
                // ArgumentOutOfRangeException.
                tabControl1.TabPages[0].Text = "员工信息";
                tabControl1.TabPages[1].Text = "表头";
                tabControl1.TabPages[2].Text = "扣款";

                

                // OT rate, TDS and PF limit keep the short acronyms in every language. Only the
                // surrounding words are translated.
                lblOT_Rate.Text = "加班率";
                lblTDS.Text = "TDS 金额";
                lblPF_limit.Text = "PF 限制";
                label12.Text = "添加/编辑员工薪酬设置详细信息";

            }
            else if (Database.language.ToString() == "Traditional Chinese")
            {
                // Traditional Chinese sets the same controls as the Simplified branch, in reverse
                // order. Order does not matter here because each statement only assigns a caption.
                label12.Text = "添加/編輯員工薪酬設置詳細信息";
                lblPF_limit.Text = "PF 限制";
                lblTDS.Text = "TDS 金额";
                lblOT_Rate.Text = "加班率";

                tabControl1.TabPages[1].Text = "表頭";
                tabControl1.TabPages[2].Text = "扣款";
                tabControl1.TabPages[0].Text = "员工信息";
                lblemployeeDetails.Text = "員工信息";
                label28.Text = "職務";
                label27.Text = "部門";
                label22.Text = "員工編號 ";
                label13.Text = "員工姓名";
                label21.Text = "員工薪資明細";
                btnClose.Text = "關閉";
                btnDelete.Text = "刪除";
                btn_Save.Text = "保存";
                radioButton2.Text = "更新現有員工薪資設置";
                radioButton1.Text = "添加新員工設置";
                textBox1.Text = "添加/編輯員工薪資設置詳細信息";
                this.Text = "薪資設置";
            }
            else if (Database.language.ToString() == "Portuguese")
            {
                // The Portuguese, Vietnamese, Spanish and English branches all set the same
                // controls, so a control added to one branch should be added to the others too.
                label12.Text = "Adicionar/editar detalhes de configuração de pagamento do funcionário";
                lblPF_limit.Text = "Limite PF";
                lblTDS.Text = "Quantidade TDS";
                lblOT_Rate.Text = "Taxa OT";

                tabControl1.TabPages[1].Text = "Cabeças";
                tabControl1.TabPages[2].Text = "edução";
                tabControl1.TabPages[0].Text = "Informações do Funcionário";
                lblemployeeDetails.Text = "Informações do Funcionário";
                label28.Text = "Designação";
                label27.Text = "Departamento";
                label22.Text = "Código de empregado ";
                label13.Text = "nome do empregado";
                label21.Text = "Detalhes do salário do funcionário";
                btnClose.Text = "Fechar";
                btnDelete.Text = "Excluir";
                btn_Save.Text = "Salvar";
                radioButton2.Text = "Atualizar configuração de pagamento de funcionário existente";
                radioButton1.Text = "Adicionar nova configuração de pagamento do funcionário";
                textBox1.Text = "Pesquisar nome do funcionário";
                this.Text = "Pagamento";
            }
            else if (Database.language.ToString() == "vietnamese")
            {
                label12.Text = "Thêm/Chỉnh sửa cài đặt trả lương cho nhân viên Chi tiết";
                lblPF_limit.Text = "giới hạn PF";
                lblTDS.Text = "Số TDS";
                lblOT_Rate.Text = "tỷ lệ OT";

                tabControl1.TabPages[1].Text = "thủ trưởng";
                tabControl1.TabPages[2].Text = "Khấu trừ";
                tabControl1.TabPages[0].Text = "Thông tin nhân viên";
                lblemployeeDetails.Text = "Thông tin nhân viên";
                label28.Text = "chỉ định";
                label27.Text = "Phòng";
                label22.Text = "Mã nhân viên";
                label13.Text = "Tên nhân viên";
                label21.Text = "Chi Tiết Lương Nhân Viên";
                btnClose.Text = "Đóng";
                btnDelete.Text = "Xóa bỏ";
                btn_Save.Text = "Cứu";
                radioButton2.Text = "Cập nhật thiết lập trả lương cho nhân viên hiện tại";
                radioButton1.Text = "Thêm thiết lập trả lương cho nhân viên mới";
                textBox1.Text = "Tìm kiếm tên nhân viên";
                this.Text = "thiết lập thanh toán";
            }
            else if (Database.language.ToString() == "Spanish")
            {
                label12.Text = "Agregar/Editar detalles de configuración de pagos de empleados";
                lblPF_limit.Text = "Límite de FP";
                lblTDS.Text = "Cantidad TDS";
                lblOT_Rate.Text = "Tasa de tiempo extra";

                tabControl1.TabPages[1].Text = "cabezas";
                tabControl1.TabPages[2].Text = "Deducción";
                tabControl1.TabPages[0].Text = "Información del empleado";
                lblemployeeDetails.Text = "Información del empleado";
                label28.Text = "Designación";
                label27.Text = "Departamento";
                label22.Text = "Código de empleado";
                label13.Text = "Nombre de empleado";
                label21.Text = "Detalles del salario del empleado";
                btnClose.Text = "Cerca";
                btnDelete.Text = "Borrar";
                btn_Save.Text = "Ahorrar";
                radioButton2.Text = "Actualizar configuración de pago de empleado existente";
                radioButton1.Text = "Agregar nuevo empleado Paysetup";
                textBox1.Text = "Buscar empleado Nombre";
                this.Text = "onfiguración de pago";
            }
            else if (Database.language.ToString() == "English")
            {
                // English is one explicit branch, not a fallback. An unrecognised language does
                // not get these captions.
                label12.Text = "Add/Edit Employee pay setup Details";
                lblPF_limit.Text = "PF Limit";
                lblTDS.Text = "TDS Amount";
                lblOT_Rate.Text = "OT Rate";

                tabControl1.TabPages[1].Text = "Heads";
                tabControl1.TabPages[2].Text = "Deduction";
                tabControl1.TabPages[0].Text = "Employee Info";
                lblemployeeDetails.Text = "Employee Info";
                label28.Text = "Designation";
                label27.Text = "Department";
                label22.Text = "Employee Code ";
                label13.Text = "Employee Name";
                label21.Text = "Employee Salary Details";
                btnClose.Text = "Close";
                btnDelete.Text = "Delete";
                btn_Save.Text = "Save";
                radioButton2.Text = "Update Existing  Employee Paysetup";
                radioButton1.Text = "Add New Employee Paysetup";
                textBox1.Text = "Search employee Name";
                this.Text = "Paysetup";
            }

            // CheckRights runs after localisation and before any database work. It is always
            // called, whatever the language.
            CheckRights();


            // All exceptions from the schema change are caught and ignored, so form loading
            // continues even if a column is already text or the table is missing.
            try
            {
                DataTable Dt = new DataTable();
                // The schema change is only made for the "MS ACCESS" back end. For every other
                // dbtype the else branch does nothing.
                if (Database.dbtype == "MS ACCESS")
                {
                    // The five ALTER statements run as separate calls on every load. If one
                    // throws, control jumps to the catch, and the ALTERs after it are not
                    // attempted on that load.
                    AccessDataBase.InsertData("ALTER TABLE Mst_SalaryDetails ALTER COLUMN Pf text ");
                    AccessDataBase.InsertData("ALTER TABLE Mst_SalaryDetails ALTER COLUMN  Epf text ");
                    AccessDataBase.InsertData("ALTER TABLE Mst_SalaryDetails ALTER COLUMN   PPF text ");
                    AccessDataBase.InsertData("ALTER TABLE Mst_SalaryDetails ALTER COLUMN  ESI text");
                    AccessDataBase.InsertData("ALTER TABLE Mst_SalaryDetails ALTER COLUMN  OTRate text");



                }
                else
                {

                }
            }
            catch (Exception)
            {

            }



            // LoadComboBox has an empty body, so this call currently fills nothing.
            LoadComboBox();

            // When Database.uid is null, loading stops after the combo step. No grid binding and
            // no employee or company lookup happen.
            if (Database.uid == null)
            {
               
            }
            else
            {
                // Binddata runs before the employee lookup. The search filter in
                // textBox1_TextChanged depends on the grid's data source being a DataTable.
                Binddata();

                // The ID field is read as the employee code and then cleared to 0, so the code is
                // used once. It is cleared again after the query, whichever branch ran.
                string employeecode = ID.ToString();
                ID = 0;
                DataTable DT;

                if (Database.dbtype == "MS ACCESS")
                {
                    // The Access query joins Mst_Employee to Mst_Department on DeptId and matches
                    // EmpCode against employeecode inside a quoted literal. It formats DateofJoin
                    // and ShiftStartDate as month/day/year text in JoinDate and ShiftStart.
                    DT = AccessDataBase.GetDataTable("SELECT [EmpId],[EmpName],[SuperiourName],[FatherName],[Mst_Department].[Dept_name] as Dept_Name, [EmpCode],[CardNo],[CompanyId],[Mst_Employee].[DeptId],[DesigId],[BranchId],[OTimePoliceId],Format (DateofJoin,'mm/dd/yyyy') as  [JoinDate],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],Format (ShiftStartDate,'mm/dd/yyyy') as  [ShiftStart],[ShiftCode],[HalfDayShiftCode] FROM [Mst_Employee] ,Mst_Department  WHERE Mst_Department.Deptid=[Mst_Employee].DEPTID and   [Empcode] = '" + employeecode + "' ORDER BY [EmpId]");
                }
                else
                {
                    // Non-Access back ends get the employee row from TelreVo.BusinessObject. The
                    // code below reads the columns empname, Dept_Name, Fathername and CompanyId by
                    // name, so that result must contain them.
                    DT = TelreVo.BusinessObject.Select_mst_employee_manualPunch(employeecode);
                }
                ID = 0;
                // Only the first row is used. With no rows, the employee and company fields keep
                // their current contents and the whole company section is skipped.
                if (DT.Rows.Count > 0)
                {
                    // DataTable column lookup ignores case when names are unambiguous, so
                    // "empname" finds an EmpName column. A DBNull value becomes an empty string
                    // through ToString.
                    txtempname.Text = DT.Rows[0]["empname"].ToString();
                    txtdept.Text = DT.Rows[0]["Dept_Name"].ToString();
                    txtfname.Text = DT.Rows[0]["Fathername"].ToString();
                    // CompanyId goes through a string before conversion. An empty (DBNull) or
                    // non-numeric value makes Convert.ToInt32 throw FormatException, and nothing
                    // in this method catches it.
                    int companyid = Convert.ToInt32(DT.Rows[0]["CompanyId"].ToString());
                    DataTable Dtcompany;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The company id is numeric, so it goes into the Access query unquoted.
                        // The selected columns include the ten Addition names, five Ded names,
                        // five FDed names and the PF, FPF, ESI and PPF values read below.
                        Dtcompany = AccessDataBase.GetDataTable("SELECT [CompanyId],[CompanyName],[Description],[Address],[PhoneNo],[EmailId],[Vat_No],[Pf_No],[Tan_No],[Reg_No],[Esi_No],[Pan_No],[PF],[FPF],[ESI],[Addition1],[Addition2],[Addition3],[Addition4],[Addition5], [Addition6],[Addition7],[Addition8],[Addition9],[Addition10],[Ded1],[Ded2],[Ded3],[Ded4],[Ded5] ,[FDed1],[FDed2],[FDed3],[FDed4],[FDed5],PPF  FROM [Mst_Company]  WHERe [CompanyId] = " + companyid + " ORDER BY [CompanyId]");
                    }
                    else
                    {
                        // Other back ends load the company through
                        // TelreVo.BusinessObject.SelectMst_Company. It must expose the same column
                        // names as the Access query.
                        Dtcompany = TelreVo.BusinessObject.SelectMst_Company(companyid);
                    }

                    // With no company row, the rate boxes and the optional addition and deduction
                    // rows stay as the designer left them.
                    if (Dtcompany.Rows.Count > 0)
                    {
                        // The company-level pf, fpf, ppf and Esi values are copied into txtpf,
                        // txtepf, txtppf and txtesi.
                        txtpf.Text = Dtcompany.Rows[0]["pf"].ToString();
                        txtepf.Text = Dtcompany.Rows[0]["fpf"].ToString();
                        txtppf.Text = Dtcompany.Rows[0]["ppf"].ToString();
                        txtesi.Text = Dtcompany.Rows[0]["Esi"].ToString();
                        // Each AdditionN column holds the name of an optional pay head. A
                        // non-empty name becomes the label text and shows that row's amount box
                        // plus its ESI, PF and OT checkboxes. An empty or DBNull name leaves the
                        // row's visibility as the designer set it. For example, Addition1 = "HRA"
                        // shows Label1 as "HRA" with txtadd1 and three checkboxes.
                        if (Dtcompany.Rows[0]["Addition1"].ToString().Length > 0)
                        {
                            Label1.Text = Dtcompany.Rows[0]["Addition1"].ToString();
                            Label1.Visible = true;
                            txtadd1.Visible = true;
                            ChkIsEsi1.Visible = true;
                            ChkIsPF1.Visible = true;
                            ChkIsOt1.Visible = true;
                        }
                        // Additions 2 to 10 follow the same pattern as Addition1, each using its
                        // own numbered label, amount box and ESI, PF and OT checkboxes.
                        if (Dtcompany.Rows[0]["Addition2"].ToString().Length > 0)
                        {
                            label2.Text = Dtcompany.Rows[0]["Addition2"].ToString();
                            label2.Visible = true;
                            txtadd2.Visible = true;
                            ChkIsEsi2.Visible = true;
                            ChkIsPf2.Visible = true;
                            ChkIsOt2.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Addition3"].ToString().Length > 0)
                        {
                            label3.Text = Dtcompany.Rows[0]["Addition3"].ToString();
                            label3.Visible = true;
                            txtadd3.Visible = true;
                            ChkIsEsi3.Visible = true;
                            ChkIsPf3.Visible = true;
                            ChkIsOt3.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Addition4"].ToString().Length > 0)
                        {
                            label4.Text = Dtcompany.Rows[0]["Addition4"].ToString();
                            label4.Visible = true;
                            txtadd4.Visible = true;
                            ChkIsEsi4.Visible = true;
                            ChkIsPf4.Visible = true;
                            ChkIsOt4.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Addition5"].ToString().Length > 0)
                        {
                            label5.Text = Dtcompany.Rows[0]["Addition5"].ToString();
                            label5.Visible = true;
                            txtadd5.Visible = true;
                            ChkIsEsi5.Visible = true;
                            ChkIsPf5.Visible = true;
                            ChkIsOt5.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Addition6"].ToString().Length > 0)
                        {
                            label6.Text = Dtcompany.Rows[0]["Addition6"].ToString();
                            label6.Visible = true;
                            txtadd6.Visible = true;
                            ChkIsEsi6.Visible = true;
                            ChkIsPf6.Visible = true;
                            ChkIsOt6.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Addition7"].ToString().Length > 0)
                        {
                            label7.Text = Dtcompany.Rows[0]["Addition7"].ToString();
                            label7.Visible = true;
                            txtadd7.Visible = true;
                            CHkIsEsi7.Visible = true;
                            ChkIsPf7.Visible = true;
                            ChkIsOt7.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Addition8"].ToString().Length > 0)
                        {
                            label8.Text = Dtcompany.Rows[0]["Addition8"].ToString();
                            label8.Visible = true;
                            txtadd8.Visible = true;
                            ChkIsEsi8.Visible = true;
                            ChkIsPf8.Visible = true;
                            ChkIsOt8.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Addition9"].ToString().Length > 0)
                        {
                            label9.Text = Dtcompany.Rows[0]["Addition9"].ToString();
                            label9.Visible = true;
                            txtadd9.Visible = true;
                            ChkIsEsi9.Visible = true;
                            ChkIsPf9.Visible = true;
                            ChkIsOt9.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Addition10"].ToString().Length > 0)
                        {
                            label10.Text = Dtcompany.Rows[0]["Addition10"].ToString();
                            label10.Visible = true;
                            txtadd10.Visible = true;
                            ChkIsEsi10.Visible = true;
                            ChkIsPf10.Visible = true;
                            ChkIsOt10.Visible = true;
                        }
                        // Deduction heads Ded1 to Ded5 show only a label and an amount box, with
                        // no checkboxes. The test reads "Ded1" and the assignment reads "ded1",
                        // and both resolve to the same column because lookup ignores case.
                        if (Dtcompany.Rows[0]["Ded1"].ToString().Length > 0)
                        {
                            // Deduction labels do not follow the column numbers: Ded1 to Ded5 use
                            // Label15, Label16, Label19, Label23 and Label24.
                            Label15.Text = Dtcompany.Rows[0]["ded1"].ToString();
                            Label15.Visible = true;
                            txtded1.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["Ded2"].ToString().Length > 0)
                        {
                            Label16.Text = Dtcompany.Rows[0]["ded2"].ToString();
                            Label16.Visible = true;
                            txtded2.Visible = true;

                        }
                        if (Dtcompany.Rows[0]["Ded3"].ToString().Length > 0)
                        {
                            Label19.Text = Dtcompany.Rows[0]["ded3"].ToString();
                            Label19.Visible = true;
                            txtded3.Visible = true;

                        }
                        if (Dtcompany.Rows[0]["Ded4"].ToString().Length > 0)
                        {
                            Label23.Text = Dtcompany.Rows[0]["ded4"].ToString();
                            Label23.Visible = true;
                            txtded4.Visible = true;

                        }

                        if (Dtcompany.Rows[0]["Ded5"].ToString().Length > 0)
                        {
                            Label24.Text = Dtcompany.Rows[0]["ded5"].ToString();
                            Label24.Visible = true;
                            txtded5.Visible = true;

                        }
                        // FDed1 to FDed5 form a second set of five deduction heads. They use
                        // Label11, Label14, Label20, Label25 and Label26, with TxtFDed1 to
                        // TxtFDed5.
                        if (Dtcompany.Rows[0]["FDed1"].ToString().Length > 0)
                        {
                            Label11.Text = Dtcompany.Rows[0]["FDed1"].ToString();
                            Label11.Visible = true;
                            TxtFDed1.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["FDed2"].ToString().Length > 0)
                        {
                            Label14.Text = Dtcompany.Rows[0]["FDed2"].ToString();
                            Label14.Visible = true;
                            TxtFDed2.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["FDed3"].ToString().Length > 0)
                        {
                            Label20.Text = Dtcompany.Rows[0]["FDed3"].ToString();
                            Label20.Visible = true;
                            TxtFDed3.Visible = true;
                        }
                        if (Dtcompany.Rows[0]["FDed4"].ToString().Length > 0)
                        {
                            Label25.Text = Dtcompany.Rows[0]["FDed4"].ToString();
                            Label25.Visible = true;
                            TxtFDed4.Visible = true;

                        }
                        if (Dtcompany.Rows[0]["FDed5"].ToString().Length > 0)
                        {
                            Label26.Text = Dtcompany.Rows[0]["FDed5"].ToString();
                            Label26.Visible = true;
                            TxtFDed5.Visible = true;
                        }
                    }

                }
            }


        }
        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtadd5_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Filters the grid's rows as textBox1 changes. The filter works on the DataTable's
        /// DefaultView, so the underlying rows are kept and only the displayed set changes.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // If Grid1.DataSource is not a DataTable, the as-cast yields null and the resulting
            // exception is swallowed, so typing then has no effect.
            try
            {
                // The placeholder "Enter Employee Name" counts as an empty search, which gives
                // LIKE '%' and shows every row. Single quotes are doubled, so O'Neil becomes
                // EmployeeName LIKE 'O''Neil%', a prefix match on the EmployeeName column.
                string search = textBox1.Text == "Enter Employee Name" ? "" : textBox1.Text;
                (Grid1.DataSource as DataTable).DefaultView.RowFilter = string.Format("EmployeeName LIKE '{0}%'", search.Replace("'", "''"));
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Clears the placeholder when the pointer enters the box so the user can type. Any other
        /// text, including a real search, is left alone.
        /// </summary>
        private void textBox1_MouseEnter(object sender, EventArgs e)
        {
            if (textBox1.Text == "Enter Employee Name")
            {
                textBox1.Text = "";
            }
        }

        /// <summary>
        /// Restores the placeholder and grey text when the pointer leaves an empty box. The
        /// placeholder then feeds the filter as an empty search, so the grid shows every row again.
        /// </summary>
        private void textBox1_MouseLeave(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                textBox1.Text = "Enter Employee Name";
                textBox1.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void LoadComboBox()
        {
        }

        /// <summary>
        /// Clears Database.formname and Database.index, which other code in the program shares,
        /// when the form is closed with this button.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Database.formname = "";
            this.Close();
            // Close does not end this method, so the index is still reset after the form has been
            // asked to close.
            Database.index = 0;
        }
    }
}
