/*
 * Fills the Paysetup form's employee grid, shows one employee's header fields with the pay slots
 * their company has configured, checks the user's right to use the form, and loads translated
 * captions. Binddata lists employees of the permitted branches whose EmpId is not yet in the
 * salary-detail table, and puts the hidden EmpId in column 0. Clicking a row header reads that id
 * and reloads the employee with the department name. It then loads the employee's company to
 * decide which addition, deduction and fixed-deduction slots appear and what they are called.
 * Every database step picks an Access query or the SQL Server path from Database.dbtype. Captions
 * come from Binddata's Spanish branch, SetLanguag's XML file and the company row, so whichever
 * writes a label last decides its text.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace Zaltezo._7
{
    public partial class Paysetup : Form
    {

        /// <summary>
        /// Runs when a grid row header is clicked. Column 0 of the clicked row must hold the
        /// employee id, which Binddata's layout provides. Nothing in this handler catches
        /// exceptions, so a null cell value or a failed conversion propagates to the caller.
        /// </summary>
        private void Grid1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Cells[0].Value is turned into text and then into an int: a cell holding 17 gives 17,
            // and an empty or non-numeric value throws FormatException.
            ID = Convert.ToInt32(Grid1.Rows[e.RowIndex].Cells[0].Value.ToString());
            // EmpId carries the same number and is concatenated into the WHERE clause of whichever
            // query runs below.
            int EmpId = Convert.ToInt32(ID);
            DataTable dt1 = new DataTable();
            // Both queries inner-join Mst_Employee to Mst_Department on DeptId, so an employee
            // whose department row is missing returns no row. Access formats DateofJoin as
            // month/day/year under the alias [Date], and ShiftStartDate under [ShiftStart].
            if (Database.dbtype == "MS ACCESS")
            {
                dt1 = AccessDataBase.GetDataTable("SELECT [EmpId],[EmpName],[SuperiourName],[FatherName],Mst_Department.Dept_name as Dept_Name, [EmpCode],[CardNo],[CompanyId],[Mst_Employee].[DeptId],[DesigId],[BranchId],[OTimePoliceId],Format (DateofJoin,'mm/dd/yyyy') as  [Date],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],Format (ShiftStartDate,'mm/dd/yyyy') as [ShiftStart] ,[ShiftCode],[HalfDayShiftCode] FROM [Mst_Employee] ,Mst_Department  WHERE Mst_Department.Deptid=[Mst_Employee].DEPTID and   [Empid] = " + EmpId + " ORDER BY [EmpId]  ");
            }
            else
            {
                // SQL Server uses convert style 103 (day/month/year) and keeps the aliases
                // [DateofJoin] and [ShiftStartDate]. This handler reads none of the date or shift
                // columns from either query.
                dt1 = Database.ExecuteTextDataTable(Database.constr, "SELECT [EmpId],[EmpName],[SuperiourName],[FatherName],Mst_Department.Dept_name as Dept_Name, [EmpCode],[CardNo],[CompanyId],[Mst_Employee].[DeptId],[DesigId],[BranchId],[OTimePoliceId],convert(char(10),[DateofJoin],103) as  [DateofJoin],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],convert(char(10),[ShiftStartDate],103) as [ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] FROM [Mst_Employee] ,Mst_Department  WHERE Mst_Department.Deptid=[Mst_Employee].DEPTID and   [Empid] = " + EmpId + " ORDER BY [EmpId]  ");
            }

            // An empty result shows the message and returns before any text box or slot changes,
            // so the form keeps the previously shown employee.
            if (dt1.Rows.Count > 0)
            {

            }
            else
            {
                MessageBox.Show("Message: No Record Found");
                return;
            }

            if (dt1.Rows.Count > 0)
            {
                // Lookups such as "empcode" find [EmpCode] because a DataTable resolves column
                // names case-insensitively when there is no exact-case match.
                txtempcode.Text = dt1.Rows[0]["empcode"].ToString();
                txtempname.Text = dt1.Rows[0]["empname"].ToString();
                // empid is filled from the returned row, not from the clicked cell, and is kept as
                // a decimal.
                empid = Convert.ToDecimal(dt1.Rows[0]["Empid"].ToString());
                txtdept.Text = dt1.Rows[0]["Dept_Name"].ToString();
                txtfname.Text = dt1.Rows[0]["Fathername"].ToString();

                // A DBNull CompanyId turns into an empty string, and Convert.ToInt32 then throws.
                // The employee text boxes above have already been filled by that point.
                int CompanyID = Convert.ToInt32(dt1.Rows[0]["CompanyId"].ToString());
                DataTable dtCompany;
                // The Access query selects the PF, FPF, PPF and ESI values together with the
                // caption columns for ten additions, five deductions and five fixed deductions.
                if (Database.dbtype == "MS ACCESS")
                {
                    dtCompany = AccessDataBase.GetDataTable("SELECT [CompanyId],[CompanyName],[Description],[Address],[PhoneNo],[EmailId],[Vat_No],[Pf_No],[Tan_No],[Reg_No],[Esi_No],[Pan_No],[PF],[FPF],[ESI],[Addition1],[Addition2],[Addition3],[Addition4],[Addition5], [Addition6],[Addition7],[Addition8],[Addition9],[Addition10],[Ded1],[Ded2],[Ded3],[Ded4],[Ded5] ,[FDed1],[FDed2],[FDed3],[FDed4],[FDed5],PPF  FROM [Mst_Company]  WHERe [CompanyId] = " + CompanyID + " ORDER BY [CompanyId]   ");
                }
                else
                {
                    // The lines below read this result by the same column names, so the table
                    // returned here must also carry PF, FPF, PPF, ESI and every caption column.
                    dtCompany = TelreVo.BusinessObject.SelectMst_Company(CompanyID);
                }

                // When no company row comes back, nothing below runs and every slot keeps the
                // visibility left by the previous click.
                if (dtCompany.Rows.Count > 0)
                {
                    // The company's percentage values are copied into the boxes as text, in
                    // whatever form ToString gives for the stored type.
                    txtpf.Text = dtCompany.Rows[0]["pf"].ToString();
                    txtepf.Text = dtCompany.Rows[0]["fpf"].ToString();
                    txtppf.Text = dtCompany.Rows[0]["ppf"].ToString();
                    txtesi.Text = dtCompany.Rows[0]["Esi"].ToString();

                    //Dynamically Getting Addition Text and Visibility From Company Master
                    foreach (Control slot in label14sds.Controls) slot.Visible = false;
                    // Only children of label14sds and label20asa are reset. A slot control placed
                    // outside these two containers keeps whatever visibility an earlier click gave
                    // it.
                    foreach (Control slot in label20asa.Controls) slot.Visible = false;
                    // A DBNull caption converts to an empty string, so a missing caption is
                    // treated the same as a blank one and its slot stays hidden.
                    if (dtCompany.Rows[0]["Addition1"].ToString().Length > 0)
                    {
                        // Every slot is hidden first. A non-empty AdditionN caption turns on that
                        // slot's label, amount box and ESI/PF/OT checkboxes, so clicking an
                        // employee of a company with fewer captions hides the other slots.
                        Label1.Text = dtCompany.Rows[0]["Addition1"].ToString();
                        Label1.Visible = true;
                        txtadd1.Visible = true;
                        ChkIsEsi1.Visible = true;
                        // Slot 1's PF checkbox is the field ChkIsPF1, while slots 2 to 10 use the
                        // ChkIsPf spelling.
                        ChkIsPF1.Visible = true;
                        ChkIsOt1.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition2"].ToString().Length > 0)
                    {
                        label2.Text = dtCompany.Rows[0]["Addition2"].ToString();
                        label2.Visible = true;
                        txtadd2.Visible = true;
                        ChkIsEsi2.Visible = true;
                        ChkIsPf2.Visible = true;
                        ChkIsOt2.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition3"].ToString().Length > 0)
                    {
                        label3.Text = dtCompany.Rows[0]["Addition3"].ToString();
                        label3.Visible = true;
                        txtadd3.Visible = true;
                        ChkIsEsi3.Visible = true;
                        ChkIsPf3.Visible = true;
                        ChkIsOt3.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition4"].ToString().Length > 0)
                    {
                        label4.Text = dtCompany.Rows[0]["Addition4"].ToString();
                        label4.Visible = true;
                        txtadd4.Visible = true;
                        ChkIsEsi4.Visible = true;
                        ChkIsPf4.Visible = true;
                        ChkIsOt4.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition5"].ToString().Length > 0)
                    {
                        label5.Text = dtCompany.Rows[0]["Addition5"].ToString();
                        label5.Visible = true;
                        txtadd5.Visible = true;
                        ChkIsEsi5.Visible = true;
                        ChkIsPf5.Visible = true;
                        ChkIsOt5.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition6"].ToString().Length > 0)
                    {
                        label6.Text = dtCompany.Rows[0]["Addition6"].ToString();
                        label6.Visible = true;
                        txtadd6.Visible = true;
                        ChkIsEsi6.Visible = true;
                        ChkIsPf6.Visible = true;
                        ChkIsOt6.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition7"].ToString().Length > 0)
                    {
                        label7.Text = dtCompany.Rows[0]["Addition7"].ToString();
                        label7.Visible = true;
                        txtadd7.Visible = true;
                        // Slot 7's ESI checkbox is the field CHkIsEsi7, unlike the ChkIsEsi
                        // spelling used by the other nine slots.
                        CHkIsEsi7.Visible = true;
                        ChkIsPf7.Visible = true;
                        ChkIsOt7.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition8"].ToString().Length > 0)
                    {
                        label8.Text = dtCompany.Rows[0]["Addition8"].ToString();
                        label8.Visible = true;
                        txtadd8.Visible = true;
                        ChkIsEsi8.Visible = true;
                        ChkIsPf8.Visible = true;
                        ChkIsOt8.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition9"].ToString().Length > 0)
                    {
                        label9.Text = dtCompany.Rows[0]["Addition9"].ToString();
                        label9.Visible = true;
                        txtadd9.Visible = true;
                        ChkIsEsi9.Visible = true;
                        ChkIsPf9.Visible = true;
                        ChkIsOt9.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Addition10"].ToString().Length > 0)
                    {
                        label10.Text = dtCompany.Rows[0]["Addition10"].ToString();
                        label10.Visible = true;
                        txtadd10.Visible = true;
                        ChkIsEsi10.Visible = true;
                        ChkIsPf10.Visible = true;
                        ChkIsOt10.Visible = true;
                    }
                    // Deduction slots have only a caption label and an amount box, with no
                    // ESI/PF/OT checkboxes. The test reads "Ded1" and the assignment reads "ded1",
                    // and both reach the same column through case-insensitive lookup.
                    if (dtCompany.Rows[0]["Ded1"].ToString().Length > 0)
                    {
                        Label15.Text = dtCompany.Rows[0]["ded1"].ToString();
                        Label15.Visible = true;
                        txtded1.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Ded2"].ToString().Length > 0)
                    {
                        Label16.Text = dtCompany.Rows[0]["ded2"].ToString();
                        Label16.Visible = true;
                        txtded2.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Ded3"].ToString().Length > 0)
                    {
                        Label19.Text = dtCompany.Rows[0]["ded3"].ToString();
                        Label19.Visible = true;
                        txtded3.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Ded4"].ToString().Length > 0)
                    {
                        Label23.Text = dtCompany.Rows[0]["ded4"].ToString();
                        Label23.Visible = true;
                        txtded4.Visible = true;
                    }
                    if (dtCompany.Rows[0]["Ded5"].ToString().Length > 0)
                    {
                        Label24.Text = dtCompany.Rows[0]["ded5"].ToString();
                        Label24.Visible = true;
                        txtded5.Visible = true;
                    }
                    // The fixed-deduction captions FDed1 to FDed5 drive Label11, Label14, Label20,
                    // Label25 and Label26 with TxtFDed1 to TxtFDed5, in the same way as the
                    // deduction block. Only captions and visibility change in this handler; the
                    // amount boxes keep whatever values they held.
                    if (dtCompany.Rows[0]["FDed1"].ToString().Length > 0)
                    {
                        Label11.Text = dtCompany.Rows[0]["FDed1"].ToString();
                        Label11.Visible = true;
                        TxtFDed1.Visible = true;
                    }
                    if (dtCompany.Rows[0]["FDed2"].ToString().Length > 0)
                    {
                        Label14.Text = dtCompany.Rows[0]["FDed2"].ToString();
                        Label14.Visible = true;
                        TxtFDed2.Visible = true;
                    }
                    if (dtCompany.Rows[0]["FDed3"].ToString().Length > 0)
                    {
                        Label20.Text = dtCompany.Rows[0]["FDed3"].ToString();
                        Label20.Visible = true;
                        TxtFDed3.Visible = true;
                    }
                    if (dtCompany.Rows[0]["FDed4"].ToString().Length > 0)
                    {
                        Label25.Text = dtCompany.Rows[0]["FDed4"].ToString();
                        Label25.Visible = true;
                        TxtFDed4.Visible = true;
                    }
                    if (dtCompany.Rows[0]["FDed5"].ToString().Length > 0)
                    {
                        Label26.Text = dtCompany.Rows[0]["FDed5"].ToString();
                        Label26.Visible = true;
                        TxtFDed5.Visible = true;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds Grid1 for the current language. Each result puts EmpId first (hidden) and a
        /// boolean Select column second, and Grid1_RowHeaderMouseClick reads the id from column 0.
        /// The inner joins to department, designation and branch leave out any employee missing one
        /// of those rows. Any exception is caught and discarded, which leaves the grid as it was.
        /// </summary>
        public void Binddata()
        {
            try
            {
                string branchper = "";
                // Branch_Per is used as a comma-separated list of branch ids. When it is null, the
                // shared value becomes "0" but the local stays empty; the regex check below then
                // turns that empty local into "0" as well.
                if (Database.Branch_Per != null)
                {
                    branchper = Database.Branch_Per.ToString();
                    if (branchper.Length == 0)
                    {
                        branchper = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                // The text is spliced into the IN (...) list, so only digits, commas and
                // whitespace are allowed. For example, "1,3" gives branchId in(1,3), while "" or
                // "1;2" becomes "0", which matches only a branch whose id is 0.
                if (!Regex.IsMatch(branchper, @"^[0-9,\s]+$"))
                {
                    branchper = "0";
                }

                // Spanish gets hard-coded label captions as well as Spanish grid headers. Korea
                // gets only Korean grid headers. Any other language gets English headers and a
                // narrowed Select column. If SetLanguag also runs, whichever of the two sets these
                // labels later wins.
                if (Database.language == "Spanish")
                {
                    txtpflimitCheck.Text = "Activo";
                    lblTitle.Text = "Agregar / Editar detalles de configuración de pago del empleado";
                    lblemployeeDetails.Text = "Detalles de la máquina";
                    lblEmpCode.Text = "Código de empleado";
                    lblEmpname.Text = "Nombre de empleado";
                    lblFather.Text = "Nombre del padre / esposo";
                    lblDepartment.Text = " departamentos";
                    lblPF_P.Text = "PF%";
                    lblEPF_P.Text = "EPF%";
                    lblPPF_P.Text = "PPF%";
                    lblESI_P.Text = "ESI%";
                    lblOT_Rate.Text = "OT Rate";
                    lblTDS.Text = "TDS Ammount";
                    lblTDS_P.Text = "TDS%";
                    lblPF_limit.Text = "PF Limit";
                    DataTable dt = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // In Access, the Select value comes from a subquery on table boolVal,
                        // which has to yield a single value for the query to run. Employees whose
                        // EmpId appears in the salary-detail table are excluded.
                        dt = AccessDataBase.GetDataTable("SELECT a.EmpId,(select bol_val from boolVal) as [Select],[EmpName] as [Nombre de empleado],[EmpCode] as [Código de empleado],[Dept_Name] as [departamentos],[Desig_Name] as [Designacion] FROM mst_employee a,mst_DEpartment b, mst_designation c,mst_branch d  where a.[DeptId]=b.[DeptId] and a.branchId=d.branchId and a.DesigId=c.DesigId and a.branchId in(" + branchper + ")  and a.empid not in(select Empid from  Mst_SalaryDetails) Order by a.empname");
                    }
                    else
                    {
                        String query;
                        // SQL Server fills Select with cast(0 as bit), so every row starts
                        // unticked. The quoted aliases become the grid's column headers.
                        query = "SELECT a.EmpId, (cast(0 as bit)) as [Select],[EmpName] as 'Nombre de empleado',[EmpCode] as 'Código de empleado',[Dept_Name] as 'departamentos',[Desig_Name] as 'Designacion'  FROM dbo.mst_employee a,dbo.mst_DEpartment b, dbo.mst_designation c,dbo.mst_branch d  where a.[DeptId]=b.[DeptId] and a.branchId=d.branchId and a.DesigId=c.DesigId and a.branchId in(" + branchper + ")  and a.empid not in(select Empid from  Mst_SalaryDetail) Order by a.empname";
                        dt = Database.ExecuteTextDataTable(Database.constr, query);
                    }

                    if (dt.Rows.Count > 0)
                    {
                        Grid1.DataSource = dt;
                        Grid1.Columns[0].Visible = false;
                    }
                    else
                    {
                        // With no rows, DataSource is set to null, which empties the grid instead
                        // of leaving the earlier list on screen.
                        dt = null;
                        Grid1.DataSource = dt;
                        return;
                    }
                }
                else if (Database.language == "Korea")
                {
                    DataTable dt = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Same query shape as the Spanish branch, with Korean aliases. The Select
                        // column keeps its default width in this branch.
                        dt = AccessDataBase.GetDataTable("SELECT a.EmpId,(select bol_val from boolVal) as [Select],[EmpName] as [직원 이름],[EmpCode] as [직원 코드],[Dept_Name] as [부서 이름],[Desig_Name] as [직급 이름] FROM mst_employee a,mst_DEpartment b, mst_designation c,mst_branch d  where a.[DeptId]=b.[DeptId] and a.branchId=d.branchId and a.DesigId=c.DesigId and a.branchId in(" + branchper + ")  and a.empid not in(select Empid from  Mst_SalaryDetails) Order by a.empname");
                    }
                    else
                    {
                        String query;
                        query = "SELECT a.EmpId, (cast(0 as bit)) as [Select],[EmpName] as '직원 이름',[EmpCode] as '직원 코드',[Dept_Name] as '부서 이름',[Desig_Name] as '직급 이름'  FROM dbo.mst_employee a,dbo.mst_DEpartment b, dbo.mst_designation c,dbo.mst_branch d  where a.[DeptId]=b.[DeptId] and a.branchId=d.branchId and a.DesigId=c.DesigId and a.branchId in(" + branchper + ")  and a.empid not in(select Empid from  Mst_SalaryDetail) Order by a.empname";
                        dt = Database.ExecuteTextDataTable(Database.constr, query);
                    }

                    if (dt.Rows.Count > 0)
                    {
                        Grid1.DataSource = dt;
                        Grid1.Columns[0].Visible = false;
                    }
                    else
                    {
                        dt = null;
                        Grid1.DataSource = dt;
                        return;
                    }
                }
                else
                {
                    DataTable dt = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt = AccessDataBase.GetDataTable("SELECT a.EmpId,(select bol_val from boolVal) as [Select],[EmpName] as [EmployeeName],[EmpCode] as [EmployeeCode],[Dept_Name] as [DepartmentName],[Desig_Name] as [DesignationName] FROM mst_employee a,mst_DEpartment b, mst_designation c,mst_branch d  where a.[DeptId]=b.[DeptId] and a.branchId=d.branchId and a.DesigId=c.DesigId and a.branchId in(" + branchper + ")  and a.empid not in(select Empid from  Mst_SalaryDetails) Order by a.empname");
                    }
                    else
                    {
                        String query;
                        query = "SELECT a.EmpId, (cast(0 as bit)) as [Select],[EmpName] as EmployeeName,[EmpCode] as EmployeeCode,[Dept_Name] as DepartmentName,[Desig_Name] as DesignationName FROM dbo.mst_employee a,dbo.mst_DEpartment b, dbo.mst_designation c,dbo.mst_branch d  where a.[DeptId]=b.[DeptId] and a.branchId=d.branchId and a.DesigId=c.DesigId and a.branchId in(" + branchper + ")  and a.empid not in(select Empid from  Mst_SalaryDetail) Order by a.empname";
                        dt = Database.ExecuteTextDataTable(Database.constr, query);
                    }

                    if (dt.Rows.Count > 0)
                    {
                        Grid1.DataSource = dt;
                        Grid1.Columns[0].Visible = false;
                        // Column 1 is the Select checkbox column. Only this branch narrows it, to
                        // 20 pixels.
                        Grid1.Columns[1].Width = 20;
                    }
                    else
                    {
                        dt = null;
                        Grid1.DataSource = dt;
                        return;
                    }
                }


            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Looks up the current user (Database.uid) in Mst_user and closes the form unless dept_per
        /// converts to exactly "1". DBNull or any other text closes the form. When no user row is
        /// found, the form stays open.
        /// </summary>
        private void CheckRights()
        {
            DataTable DtRight;
            if (Database.dbtype == "MS ACCESS")
            {
                DtRight = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");

            }
            else
            {
                DtRight = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }
            // With no row for the user, neither branch below runs and the form is left as it is.
            if (DtRight.Rows.Count > 0)
            {
                bool Allow = false;
                if (DtRight.Rows[0]["dept_per"].ToString() == "1")
                {
                    Allow = true;
                }
                else
                {
                    Allow = false;
                }
                // Close does not stop the caller, so statements after the CheckRights call still
                // run on a form that is closing.
                if (Allow == true)
                {
                }
                else
                {
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Loads captions for most labels, checkboxes, buttons and both tabs from
        /// Language\&lt;language&gt;.xml next to the entry assembly. The file must produce a table
        /// named PaysetUp whose first row has one column per key read below. A missing file, table
        /// or column is caught silently. Assignments made before the failure stay in place, so one
        /// missing key leaves every later control with its earlier text.
        /// </summary>
        private void SetLanguag()
        {
            try
            {
                // Database.language chooses both this file and Binddata's hard-coded branch. A
                // null value makes ToString throw here, and the catch absorbs it.
                string StrLanguageName = Database.language.ToString().Trim();
                // With language "French", the path is <entry assembly folder>\Language\French.xml.
                string strFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), @"Language\" + StrLanguageName + ".xml");

                XmlTextReader xmlreader = new XmlTextReader(strFilePath);
                // Setting XmlResolver to null stops the reader from fetching any external DTD or
                // entity that the file refers to.
                xmlreader.XmlResolver = null;
                DataSet ds = new DataSet();
                // ReadXml infers the tables from the element structure, and the captions are
                // expected in row 0 of the inferred PaysetUp table.
                ds.ReadXml(xmlreader);
                xmlreader.Close();

                // Only an empty DataSet is guarded against. A file with tables but no PaysetUp
                // table throws on the first lookup below, before any caption changes.
                if (ds.Tables.Count != 0)
                {


                    txtpflimitCheck.Text = ds.Tables["PaysetUp"].Rows[0]["txtpflimitCheck"].ToString();
                    lblTitle.Text = ds.Tables["PaysetUp"].Rows[0]["lblTitle"].ToString();
                    lblemployeeDetails.Text = ds.Tables["PaysetUp"].Rows[0]["lblemployeeDetails"].ToString();
                    lblEmpCode.Text = ds.Tables["PaysetUp"].Rows[0]["lblEmpCode"].ToString();
                    lblEmpname.Text = ds.Tables["PaysetUp"].Rows[0]["lblEmpname"].ToString();
                    lblFather.Text = ds.Tables["PaysetUp"].Rows[0]["lblFather"].ToString();
                    lblDepartment.Text = ds.Tables["PaysetUp"].Rows[0]["lblDepartment"].ToString();
                    lblPF_P.Text = ds.Tables["PaysetUp"].Rows[0]["lblPF_P"].ToString();
                    lblEPF_P.Text = ds.Tables["PaysetUp"].Rows[0]["lblEPF_P"].ToString();
                    lblPPF_P.Text = ds.Tables["PaysetUp"].Rows[0]["lblPPF_P"].ToString();
                    lblESI_P.Text = ds.Tables["PaysetUp"].Rows[0]["lblESI_P"].ToString();
                    lblOT_Rate.Text = ds.Tables["PaysetUp"].Rows[0]["lblOT_Rate"].ToString();
                    lblTDS.Text = ds.Tables["PaysetUp"].Rows[0]["lblTDS"].ToString();
                    lblTDS_P.Text = ds.Tables["PaysetUp"].Rows[0]["lblTDS_P"].ToString();
                    lblPF_limit.Text = ds.Tables["PaysetUp"].Rows[0]["lblPF_limit"].ToString();
                    lblEmpSalDetails.Text = ds.Tables["PaysetUp"].Rows[0]["lblEmpSalDetails"].ToString();
                    Showot.Text = ds.Tables["PaysetUp"].Rows[0]["Showot"].ToString();
                    RdDaywise.Text = ds.Tables["PaysetUp"].Rows[0]["RdDaywise"].ToString();
                    RdMonthly.Text = ds.Tables["PaysetUp"].Rows[0]["RdMonthly"].ToString();
                    RdHrs.Text = ds.Tables["PaysetUp"].Rows[0]["RdHrs"].ToString();
                    // These slot labels get their XML captions here, but Grid1_RowHeaderMouseClick
                    // later overwrites each shown slot with the company's caption.
                    Label1.Text = ds.Tables["PaysetUp"].Rows[0]["Label1"].ToString();
                    label2.Text = ds.Tables["PaysetUp"].Rows[0]["label2"].ToString();
                    label3.Text = ds.Tables["PaysetUp"].Rows[0]["label3"].ToString();
                    label4.Text = ds.Tables["PaysetUp"].Rows[0]["label4"].ToString();
                    label5.Text = ds.Tables["PaysetUp"].Rows[0]["label5"].ToString();
                    label6.Text = ds.Tables["PaysetUp"].Rows[0]["label6"].ToString();
                    label7.Text = ds.Tables["PaysetUp"].Rows[0]["label7"].ToString();
                    label8.Text = ds.Tables["PaysetUp"].Rows[0]["label8"].ToString();
                    label9.Text = ds.Tables["PaysetUp"].Rows[0]["label9"].ToString();
                    label10.Text = ds.Tables["PaysetUp"].Rows[0]["label10"].ToString();
                    ChkIsEsi1.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi1"].ToString();
                    ChkIsPF1.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPF1"].ToString();
                    ChkIsOt1.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt1"].ToString();
                    ChkIsEsi2.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi2"].ToString();
                    ChkIsPf2.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf2"].ToString();
                    ChkIsOt2.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt2"].ToString();
                    ChkIsEsi3.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi3"].ToString();
                    ChkIsPf3.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf3"].ToString();
                    ChkIsOt3.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt3"].ToString();
                    ChkIsEsi4.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi4"].ToString();
                    ChkIsPf4.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf4"].ToString();
                    ChkIsOt4.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt4"].ToString();
                    ChkIsEsi5.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi5"].ToString();
                    ChkIsPf5.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf5"].ToString();
                    ChkIsOt5.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt5"].ToString();
                    ChkIsEsi6.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi6"].ToString();
                    ChkIsPf6.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf6"].ToString();
                    ChkIsOt6.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt6"].ToString();
                    CHkIsEsi7.Text = ds.Tables["PaysetUp"].Rows[0]["CHkIsEsi7"].ToString();
                    ChkIsPf7.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf7"].ToString();
                    ChkIsOt7.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt7"].ToString();
                    ChkIsEsi8.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi8"].ToString();
                    ChkIsPf8.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf8"].ToString();
                    ChkIsOt8.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt8"].ToString();
                    ChkIsEsi9.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi9"].ToString();
                    ChkIsPf9.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf9"].ToString();
                    ChkIsOt9.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt9"].ToString();
                    ChkIsEsi10.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsEsi10"].ToString();
                    ChkIsPf10.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsPf10"].ToString();
                    ChkIsOt10.Text = ds.Tables["PaysetUp"].Rows[0]["ChkIsOt10"].ToString();
                    label14sds.Text = ds.Tables["PaysetUp"].Rows[0]["label14sds"].ToString();
                    Label15.Text = ds.Tables["PaysetUp"].Rows[0]["Label15"].ToString();
                    Label16.Text = ds.Tables["PaysetUp"].Rows[0]["Label16"].ToString();
                    Label19.Text = ds.Tables["PaysetUp"].Rows[0]["Label19"].ToString();
                    Label23.Text = ds.Tables["PaysetUp"].Rows[0]["Label23"].ToString();
                    Label24.Text = ds.Tables["PaysetUp"].Rows[0]["Label24"].ToString();
                    Label11.Text = ds.Tables["PaysetUp"].Rows[0]["Label11"].ToString();
                    Label14.Text = ds.Tables["PaysetUp"].Rows[0]["Label14"].ToString();
                    Label20.Text = ds.Tables["PaysetUp"].Rows[0]["Label20"].ToString();
                    Label25.Text = ds.Tables["PaysetUp"].Rows[0]["Label25"].ToString();
                    Label26.Text = ds.Tables["PaysetUp"].Rows[0]["Label26"].ToString();
                    Label17.Text = ds.Tables["PaysetUp"].Rows[0]["Label17"].ToString();
                    Label18.Text = ds.Tables["PaysetUp"].Rows[0]["Label18"].ToString();
                    label20asa.Text = ds.Tables["PaysetUp"].Rows[0]["label20asa"].ToString();
                    btn_Save.Text = ds.Tables["PaysetUp"].Rows[0]["btn_Save"].ToString();
                    btnClose.Text = ds.Tables["PaysetUp"].Rows[0]["btnClose"].ToString();
                    btnDelete.Text = ds.Tables["PaysetUp"].Rows[0]["btnDelete"].ToString();
                    groupBox2.Text = ds.Tables["PaysetUp"].Rows[0]["groupBox2"].ToString();
                    // The two tab captions reuse the lblemployeeDetails and groupBox2 entries
                    // instead of having keys of their own.
                    tabPage1.Text = ds.Tables["PaysetUp"].Rows[0]["lblemployeeDetails"].ToString();
                    tabPage2.Text = ds.Tables["PaysetUp"].Rows[0]["groupBox2"].ToString();
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
