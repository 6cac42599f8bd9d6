/*
 * Loads one employee's pay setup into the form when a row of Grid1 is clicked, taking the data
 * from one of two sources depending on radioButton1. When it is checked, the clicked row's id
 * selects an employee and that employee's company, and only the company's pf, fpf, ppf and esi
 * values are filled. Otherwise the id selects a saved salary-details row, every amount and flag is
 * filled from it, and the employee is looked up again by code to reach the company. In both paths
 * the company row decides which addition, deduction and FDed slots are visible and what their
 * captions read. Each query runs either as inline SQL through AccessDataBase or through
 * Database/BusinessObject, chosen by Database.dbtype, and the form fields ID and empid keep the
 * selection after the click.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TelreVo;



namespace Zaltezo._7
{
    public partial class Paysetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs on every click in the grid, including a second click on the same row, so each click
        /// repeats all the queries and rebuilds the visible slots from scratch.
        /// </summary>
        private void Grid1_Click(object sender, EventArgs e)
        {
            // radioButton1 chooses the source: checked reads the employee master plus company
            // defaults, and unchecked reads the stored salary details for the employee.
            if (radioButton1.Checked == true)
            {

                // The first cell of the current row must hold the employee id as whole-number
                // text. Int32.Parse throws FormatException for anything else, for example an empty
                // string, and the exception leaves the click handler.
                int ii = Grid1.CurrentCell.RowIndex;
                ID = System.Int32.Parse(Grid1.Rows[(ii)].Cells[0].Value.ToString());
                // An id of 0 leaves the form exactly as it was, with no query and no message, so
                // the previous employee's values stay on screen.
                if (ID == 0)
                {
                    return;
                }
                DataTable dtemployee;
                // Database.dbtype is compared as exact, case-sensitive text. Any value other than
                // "MS ACCESS" sends the query through Database.ExecuteTextDataTable with
                // Database.constr.
                if (Database.dbtype == "MS ACCESS")
                {
                    // The inner join on DEPTID means an employee whose department row is missing
                    // returns no rows, just like an unknown id. Only Rows[0] is read later, so if
                    // several rows matched, the first in EmpId order is used.
                    dtemployee = AccessDataBase.GetDataTable("SELECT [EmpId],[EmpName],[SuperiourName],[FatherName],Mst_Department.Dept_name as Dept_Name, [EmpCode],[CardNo],[CompanyId],[Mst_Employee].[DeptId],[DesigId],[BranchId],[OTimePoliceId],Format (DateofJoin,'mm/dd/yyyy') as  [Date],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],Format (ShiftStartDate,'mm/dd/yyyy') as  [ShiftStart],[ShiftCode],[HalfDayShiftCode] FROM [Mst_Employee] ,Mst_Department  WHERE Mst_Department.Deptid=[Mst_Employee].DEPTID and   [Empid] = " + ID + " ORDER BY [EmpId]  ");
                }
                else
                {
                    // Convert style 103 renders dates as day/month/year, and this branch names the
                    // date columns DateofJoin and ShiftStartDate instead of the Access aliases
                    // Date and ShiftStart. This handler reads neither date column, so the
                    // difference has no effect here.
                    dtemployee = Database.ExecuteTextDataTable(Database.constr, "SELECT [EmpId],[EmpName],[SuperiourName],[FatherName],Mst_Department.Dept_name as Dept_Name, [EmpCode],[CardNo],[CompanyId],[Mst_Employee].[DeptId],[DesigId],[BranchId],[OTimePoliceId],convert(char(10),[DateofJoin],103) as  [DateofJoin],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],convert(char(10),[ShiftStartDate],103) as [ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] FROM [Mst_Employee] ,Mst_Department  WHERE Mst_Department.Deptid=[Mst_Employee].DEPTID and   [Empid] = " + ID + " ORDER BY [EmpId]  ");
                }
                // No matching row shows the message and stops. All fields and slot visibility keep
                // their earlier values.
                if (dtemployee.Rows.Count <= 0)
                {
                    MessageBox.Show("Message: No Record Found");
                    return;
                }
                if (dtemployee.Rows.Count > 0)

                {

                    // DataRow looks up column names without regard to case, so "empcode" finds
                    // EmpCode. ToString turns a DBNull into an empty text box.
                    txtempcode.Text = dtemployee.Rows[0]["empcode"].ToString();
                    txtempname.Text = dtemployee.Rows[0]["empname"].ToString();
                    // empid is a decimal form field parsed from the row's text, so an EmpId that
                    // converts to an empty string throws FormatException. It stays set after the
                    // handler returns, for use by other members of the form.
                    empid = Convert.ToDecimal(dtemployee.Rows[0]["Empid"].ToString());
                    txtdept.Text = dtemployee.Rows[0]["Dept_Name"].ToString();
                    txtfname.Text = dtemployee.Rows[0]["Fathername"].ToString();



                    // CompanyId goes through text into Convert.ToInt32: "3" gives 3, while a null
                    // column gives "" and throws FormatException before any company query runs.
                    int cid = Convert.ToInt32(dtemployee.Rows[0]["CompanyId"].ToString());
                    DataTable dtcompany;
                    // The same dbtype test as above chooses between inline Access SQL and the
                    // BusinessObject call. Both results must expose the pf, fpf, ppf, Esi and
                    // slot-caption columns read below.
                    if (Database.dbtype == "MS ACCESS")
                    {

                        dtcompany = AccessDataBase.GetDataTable("SELECT [CompanyId],[CompanyName],[Description],[Address],[PhoneNo],[EmailId],[Vat_No],[Pf_No],[Tan_No],[Reg_No],[Esi_No],[Pan_No],[PF],[FPF],    [ESI],[Addition1],[Addition2],[Addition3],[Addition4],[Addition5], [Addition6],[Addition7],[Addition8],[Addition9],[Addition10],    [Ded1],[Ded2],[Ded3],[Ded4],[Ded5] ,[FDed1],[FDed2],[FDed3],[FDed4],[FDed5],PPF  FROM [Mst_Company]  Where [CompanyId] = " + cid + " ORDER BY [CompanyId] ");
                    }
                    else
                    {
                        dtcompany = BusinessObject.SelectMst_Company(cid);
                    }
                    // When the company row is missing, no caption, rate or visibility changes, so
                    // the slots shown for the previously clicked employee stay as they were.
                    if (dtcompany.Rows.Count > 0)
                    {

                        // Only the company rates are filled in this branch. The amount boxes, the
                        // ESI/PF/OT check boxes, PF number, ESI number and TDS fields are not
                        // touched, so they keep whatever the last load put there.
                        txtpf.Text = dtcompany.Rows[0]["pf"].ToString();
                        txtepf.Text = dtcompany.Rows[0]["fpf"].ToString();
                        txtppf.Text = dtcompany.Rows[0]["ppf"].ToString();
                        txtesi.Text = dtcompany.Rows[0]["Esi"].ToString();
                        // A pay head is shown only when the company gave it a name. Every head is
                        // hidden first, so a head shown for one company's employee is hidden again
                        // when an employee of a company without that head is picked.
                        foreach (Control slot in label14sds.Controls) slot.Visible = false;
                        foreach (Control slot in label20asa.Controls) slot.Visible = false;
                        // A slot counts as named when its caption text is non-empty. A DBNull
                        // caption gives "" and the slot stays hidden, but a caption of spaces only
                        // has a length above zero and is shown. An addition slot shows a caption,
                        // an amount box and ESI, PF and OT check boxes.
                        if (dtcompany.Rows[0]["Addition1"].ToString().Length > 0)
                        {
                            Label1.Text = dtcompany.Rows[0]["Addition1"].ToString();
                            Label1.Visible = true;
                            txtadd1.Visible = true;
                            ChkIsEsi1.Visible = true;
                            ChkIsPF1.Visible = true;
                            ChkIsOt1.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition2"].ToString().Length > 0)
                        {
                            label2.Text = dtcompany.Rows[0]["Addition2"].ToString();
                            label2.Visible = true;
                            txtadd2.Visible = true;
                            ChkIsEsi2.Visible = true;
                            ChkIsPf2.Visible = true;
                            ChkIsOt2.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition3"].ToString().Length > 0)
                        {
                            label3.Text = dtcompany.Rows[0]["Addition3"].ToString();
                            label3.Visible = true;
                            txtadd3.Visible = true;
                            ChkIsEsi3.Visible = true;
                            ChkIsPf3.Visible = true;
                            ChkIsOt3.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition4"].ToString().Length > 0)
                        {
                            label4.Text = dtcompany.Rows[0]["Addition4"].ToString();
                            label4.Visible = true;
                            txtadd4.Visible = true;
                            ChkIsEsi4.Visible = true;
                            ChkIsPf4.Visible = true;
                            ChkIsOt4.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition5"].ToString().Length > 0)
                        {
                            label5.Text = dtcompany.Rows[0]["Addition5"].ToString();
                            label5.Visible = true;
                            txtadd5.Visible = true;
                            txtadd4.Visible = true;
                            ChkIsEsi5.Visible = true;
                            ChkIsPf5.Visible = true;
                            ChkIsOt5.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition6"].ToString().Length > 0)
                        {
                            label6.Text = dtcompany.Rows[0]["Addition6"].ToString();
                            label6.Visible = true;
                            txtadd6.Visible = true;
                            txtadd6.Visible = true;
                            ChkIsEsi6.Visible = true;
                            ChkIsPf6.Visible = true;
                            ChkIsOt6.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition7"].ToString().Length > 0)
                        {
                            label7.Text = dtcompany.Rows[0]["Addition7"].ToString();
                            label7.Visible = true;
                            txtadd7.Visible = true;
                            txtadd7.Visible = true;
                            CHkIsEsi7.Visible = true;
                            ChkIsPf7.Visible = true;
                            ChkIsOt7.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition8"].ToString().Length > 0)
                        {
                            label8.Text = dtcompany.Rows[0]["Addition8"].ToString();
                            label8.Visible = true;
                            txtadd8.Visible = true;
                            txtadd8.Visible = true;
                            ChkIsEsi8.Visible = true;
                            ChkIsPf8.Visible = true;
                            ChkIsOt8.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition9"].ToString().Length > 0)
                        {
                            label9.Text = dtcompany.Rows[0]["Addition9"].ToString();
                            label9.Visible = true;
                            txtadd9.Visible = true;
                            txtadd9.Visible = true;
                            ChkIsEsi9.Visible = true;
                            ChkIsPf9.Visible = true;
                            ChkIsOt9.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Addition10"].ToString().Length > 0)
                        {
                            label10.Text = dtcompany.Rows[0]["Addition10"].ToString();
                            label10.Visible = true;
                            txtadd10.Visible = true;
                            txtadd10.Visible = true;
                            ChkIsEsi10.Visible = true;
                            ChkIsPf10.Visible = true;
                            ChkIsOt10.Visible = true;
                        }

                        // The test reads "Ded1" and the caption reads "ded1". Both resolve to the
                        // same column because lookups ignore case. A deduction slot shows only a
                        // caption and an amount box, with no check boxes.
                        if (dtcompany.Rows[0]["Ded1"].ToString().Length > 0)
                        {
                            Label15.Text = dtcompany.Rows[0]["ded1"].ToString();
                            Label15.Visible = true;
                            txtded1.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Ded2"].ToString().Length > 0)
                        {
                            Label16.Text = dtcompany.Rows[0]["ded2"].ToString();
                            Label16.Visible = true;
                            txtded2.Visible = true;
                        }

                        if (dtcompany.Rows[0]["Ded3"].ToString().Length > 0)
                        {
                            Label19.Text = dtcompany.Rows[0]["ded3"].ToString();
                            Label19.Visible = true;
                            txtded3.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Ded4"].ToString().Length > 0)
                        {
                            Label23.Text = dtcompany.Rows[0]["ded4"].ToString();
                            Label23.Visible = true;
                            txtded4.Visible = true;
                        }
                        if (dtcompany.Rows[0]["Ded5"].ToString().Length > 0)
                        {
                            Label24.Text = dtcompany.Rows[0]["ded5"].ToString();
                            Label24.Visible = true;
                            txtded5.Visible = true;
                        }



                        // FDed slots follow the same non-empty rule, each pairing a caption label
                        // with a TxtFDed box.
                        if (dtcompany.Rows[0]["FDed1"].ToString().Length > 0)
                        {
                            Label11.Text = dtcompany.Rows[0]["FDed1"].ToString();
                            Label11.Visible = true;
                            TxtFDed1.Visible = true;
                        }
                        if (dtcompany.Rows[0]["FDed2"].ToString().Length > 0)
                        {
                            Label14.Text = dtcompany.Rows[0]["FDed2"].ToString();
                            Label14.Visible = true;
                            TxtFDed2.Visible = true;
                        }

                        if (dtcompany.Rows[0]["FDed3"].ToString().Length > 0)
                        {
                            Label20.Text = dtcompany.Rows[0]["FDed3"].ToString();
                            Label20.Visible = true;
                            TxtFDed3.Visible = true;
                        }
                        if (dtcompany.Rows[0]["FDed4"].ToString().Length > 0)
                        {
                            Label25.Text = dtcompany.Rows[0]["FDed4"].ToString();
                            Label25.Visible = true;
                            TxtFDed4.Visible = true;
                        }

                        // Like the other slots, this block shows the fifth FDed caption and box.
                        if (dtcompany.Rows[0]["FDed5"].ToString().Length > 0)
                        {
                            Label26.Text = dtcompany.Rows[0]["FDed5"].ToString();
                            Label26.Visible = true;
                            TxtFDed5.Visible = true;

                        }
                    }
                }
            }

            else
            {
                DataTable dtsalarydetails;
                // When no cell is selected, ID is not read again, and the query runs with whatever
                // value the field already holds, for example the id from the previous click.
                if (Grid1.SelectedCells.Count > 0)
                {
                    int ii = Grid1.CurrentCell.RowIndex;
                    ID = System.Int32.Parse(Grid1.Rows[(ii)].Cells[0].Value.ToString());
                }
                if (Database.dbtype == "MS ACCESS")
                {
                    // The salary row is joined to department, designation and employee through
                    // EmpId, DeptId and DesigId. A salary row is found only if all three matches
                    // exist. a.* adds every salary-details column after the named employee
                    // columns.
                    dtsalarydetails = AccessDataBase.GetDataTable("SELECT empcode,empname,fathername,dept_name,DESIG_NAME,a.* FROM [Mst_SalaryDetails] a,mst_department b,mst_designation c,mst_employee d where  a.empid=d.empid and  d.deptid=b.deptid and d.desigid=c.desigid  AND A.[EmpId] = " + ID + "   ");
                }
                else
                {
                    // In the non-Access path, the returned table must carry the same columns the
                    // Access query yields, because every field below is read by name.
                    dtsalarydetails = BusinessObject.SelectMst_SalaryDetail(ID);

                }



                // With no salary row, this branch shows no message and changes nothing, unlike the
                // employee branch, which reports a missing record.
                if (dtsalarydetails.Rows.Count > 0)
                {
                    txtempcode.Text = dtsalarydetails.Rows[0]["empcode"].ToString();
                    // empid is taken from the salary row here, while ID keeps the grid value. Both
                    // end up holding the same employee when the query matched by that id.
                    empid = Convert.ToDecimal(dtsalarydetails.Rows[0]["Empid"].ToString());
                    txtdept.Text = dtsalarydetails.Rows[0]["Dept_name"].ToString();
                    txtempname.Text = dtsalarydetails.Rows[0]["empname"].ToString();
                    txtfname.Text = dtsalarydetails.Rows[0]["fathername"].ToString();
                    // In the salary row, Addition1 to Addition10 are the employee's saved amounts,
                    // while the same column names in the company row hold slot captions. They are
                    // matched by number, for example Addition3 fills txtadd3.
                    txtadd1.Text = dtsalarydetails.Rows[0]["Addition1"].ToString();
                    txtadd2.Text = dtsalarydetails.Rows[0]["Addition2"].ToString();
                    txtadd3.Text = dtsalarydetails.Rows[0]["Addition3"].ToString();
                    txtadd4.Text = dtsalarydetails.Rows[0]["Addition4"].ToString();
                    txtadd5.Text = dtsalarydetails.Rows[0]["Addition5"].ToString();
                    txtadd6.Text = dtsalarydetails.Rows[0]["Addition6"].ToString();
                    txtadd7.Text = dtsalarydetails.Rows[0]["Addition7"].ToString();
                    txtadd8.Text = dtsalarydetails.Rows[0]["Addition8"].ToString();
                    txtadd9.Text = dtsalarydetails.Rows[0]["Addition9"].ToString();
                    txtadd10.Text = dtsalarydetails.Rows[0]["Addition10"].ToString();
                    // Deductions are stored as Sub1 to Sub5 but shown in txtded1 to txtded5. FDed
                    // amounts keep their names.
                    txtded1.Text = dtsalarydetails.Rows[0]["Sub1"].ToString();
                    txtded2.Text = dtsalarydetails.Rows[0]["Sub2"].ToString();
                    txtded3.Text = dtsalarydetails.Rows[0]["Sub3"].ToString();
                    txtded4.Text = dtsalarydetails.Rows[0]["Sub4"].ToString();
                    txtded5.Text = dtsalarydetails.Rows[0]["Sub5"].ToString();
                    TxtFDed1.Text = dtsalarydetails.Rows[0]["FDed1"].ToString();
                    TxtFDed2.Text = dtsalarydetails.Rows[0]["FDed2"].ToString();
                    TxtFDed3.Text = dtsalarydetails.Rows[0]["FDed3"].ToString();
                    TxtFDed4.Text = dtsalarydetails.Rows[0]["FDed4"].ToString();
                    TxtFDed5.Text = dtsalarydetails.Rows[0]["FDed5"].ToString();
                    // PF number, ESI number, rates, TDS amount and percentage, and the overtime
                    // rate are copied as raw text, with no parsing or formatting, so DBNull
                    // appears as an empty box.
                    txtpfno.Text = dtsalarydetails.Rows[0]["pfno"].ToString();
                    txtesino.Text = dtsalarydetails.Rows[0]["esino"].ToString();
                    txtesi.Text = dtsalarydetails.Rows[0]["Esi"].ToString();
                    txtepf.Text = dtsalarydetails.Rows[0]["epf"].ToString();
                    txtppf.Text = dtsalarydetails.Rows[0]["ppf"].ToString();
                    txtpf.Text = dtsalarydetails.Rows[0]["pf"].ToString();
                    txtTdsAmount.Text = dtsalarydetails.Rows[0]["TdsAmt"].ToString();
                    txtTdsper.Text = dtsalarydetails.Rows[0]["TdsPer"].ToString();
                    txtotrate.Text = dtsalarydetails.Rows[0]["OTRate"].ToString();
                    // bool.Parse accepts only True or False, in any case and with surrounding
                    // spaces. A null column gives "", and text such as "1" also throws
                    // FormatException, which leaves the handler with the later fields unfilled.
                    Showot.Checked = bool.Parse(dtsalarydetails.Rows[0]["isovertime"].ToString());
                    // isDayRate picks the rate basis from its trimmed text: "1" is day-wise, "2"
                    // monthly and "3" hourly. For example, a padded value "2 " trims to "2" and
                    // checks RdMonthly. Any other value checks none of the three, so whichever
                    // button was checked before stays checked.
                    if (dtsalarydetails.Rows[0]["isDayRate"].ToString().Trim() == "1")
                    {
                        RdDaywise.Checked = true;


                    }
                    if (dtsalarydetails.Rows[0]["isDayRate"].ToString().Trim() == "2")
                    {
                        RdMonthly.Checked = true;
                    }

                    if (dtsalarydetails.Rows[0]["isDayRate"].ToString().Trim() == "3")
                    {
                        RdHrs.Checked = true;
                    }
                    // Each slot's ESI, PF and OT flags are parsed the same way as isovertime. They
                    // are set even for slots whose company caption is empty and that end up hidden
                    // below.
                    ChkIsEsi1.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi1"].ToString());
                    ChkIsPF1.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf1"].ToString());
                    ChkIsOt1.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt1"].ToString());
                    ChkIsEsi2.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi2"].ToString());
                    ChkIsPf2.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf2"].ToString());
                    ChkIsOt2.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt2"].ToString());
                    ChkIsEsi3.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi3"].ToString());
                    ChkIsPf3.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf3"].ToString());
                    ChkIsOt3.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt3"].ToString());
                    ChkIsEsi4.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi4"].ToString());
                    ChkIsPf4.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf4"].ToString());
                    ChkIsOt4.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt4"].ToString());
                    ChkIsEsi5.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi5"].ToString());
                    ChkIsPf5.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf5"].ToString());
                    ChkIsOt5.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt5"].ToString());
                    ChkIsEsi6.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi6"].ToString());
                    ChkIsPf6.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf6"].ToString());
                    ChkIsOt6.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt6"].ToString());
                    CHkIsEsi7.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi7"].ToString());
                    ChkIsPf7.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf7"].ToString());
                    ChkIsOt7.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt7"].ToString());
                    ChkIsEsi8.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi8"].ToString());
                    ChkIsPf8.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf8"].ToString());
                    ChkIsOt8.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt8"].ToString());
                    ChkIsEsi9.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi9"].ToString());
                    ChkIsPf9.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf9"].ToString());
                    ChkIsOt9.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt9"].ToString());
                    ChkIsEsi10.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsEsi10"].ToString());
                    ChkIsPf10.Checked = bool.Parse(dtsalarydetails.Rows[0]["Ispf10"].ToString());
                    ChkIsOt10.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsOt10"].ToString());
                    // The PF limit amount is shown as stored, and its check box is set separately
                    // from IsPfamount.
                    txtpflimit.Text = dtsalarydetails.Rows[0]["PfAmount"].ToString();
                    // Only IsPfamount is guarded before parsing. DBNull.ToString() yields "", and
                    // the literal text "null" is treated the same, both leaving the box unchecked;
                    // any other value goes to bool.Parse.
                    if (dtsalarydetails.Rows[0]["IsPfamount"].ToString() == "" || dtsalarydetails.Rows[0]["IsPfamount"].ToString() == "null")
                        txtpflimitCheck.Checked = false;
                    else
                        txtpflimitCheck.Checked = bool.Parse(dtsalarydetails.Rows[0]["IsPfamount"].ToString());
                    // The empty table created here is always replaced by one of the two query
                    // results.
                    DataTable dtemployee = new DataTable();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The employee is found again by the code just placed in txtempcode, not
                        // by ID. Each single quote is doubled so the code stays one SQL string
                        // literal, for example A'7 becomes 'A''7'.
                        dtemployee = AccessDataBase.GetDataTable("SELECT [EmpId],[EmpName],[SuperiourName],[FatherName],Mst_Department.Dept_name as Dept_Name, [EmpCode],[CardNo],[CompanyId],[Mst_Employee].[DeptId],[DesigId],[BranchId],[OTimePoliceId],Format (DateofJoin,'mm/dd/yyyy') as  [Date],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],Format (ShiftStartDate,'mm/dd/yyyy') as  [ShiftStart],[ShiftCode],[HalfDayShiftCode] FROM [Mst_Employee] ,Mst_Department  WHERE Mst_Department.Deptid=[Mst_Employee].DEPTID and   [Empcode] = '" + txtempcode.Text.Replace("'", "''") + "' ORDER BY [EmpId]");
                    }
                    else
                    {
                        // The non-Access path passes the same employee code to BusinessObject, and
                        // the result must offer Dept_Name and CompanyId.
                        dtemployee = BusinessObject.Select_mst_employee_manualPunch(txtempcode.Text);
                    }
                    // If no employee matches the code, the department from the salary row stays,
                    // and the slots keep the visibility left by the previous click.
                    if (dtemployee.Rows.Count > 0)
                    {
                        // This replaces the department name just taken from the salary row with
                        // the one from the employee query.
                        txtdept.Text = dtemployee.Rows[0]["Dept_Name"].ToString();
                        // CompanyId is converted the same way as in the first branch. A null value
                        // throws before the company is read.
                        int cid = Convert.ToInt32(dtemployee.Rows[0]["CompanyId"].ToString());
                        DataTable dtcompany;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            dtcompany = AccessDataBase.GetDataTable("SELECT [CompanyId],[CompanyName],[Description],[Address],[PhoneNo],[EmailId],[Vat_No],[Pf_No],[Tan_No],[Reg_No],[Esi_No],[Pan_No],[PF],[FPF], [ESI],[Addition1],[Addition2],[Addition3],[Addition4],[Addition5], [Addition6],[Addition7],[Addition8],[Addition9],[Addition10],[Ded1],[Ded2],[Ded3],[Ded4],[Ded5] ,[FDed1],[FDed2],[FDed3],[FDed4],[FDed5],PPF  FROM [Mst_Company]  WHERe [CompanyId] = " + cid + " ORDER BY [CompanyId]      ");
                        }
                        else
                        {
                            // Both branches obtain the company row the same way, so captions and
                            // visibility follow the same company for the same employee.
                            dtcompany = BusinessObject.SelectMst_Company(cid);
                        }
                        // The hide-then-show pass runs only when the company row exists. The
                        // salary values above are already filled whether or not any slot becomes
                        // visible.
                        if (dtcompany.Rows.Count > 0)
                        {
                            // As in the first branch, every slot is hidden first and the named
                            // ones are made visible.
                            foreach (Control slot in label14sds.Controls) slot.Visible = false;
                            foreach (Control slot in label20asa.Controls) slot.Visible = false;
                            // The same non-empty caption rule as in the first branch decides each
                            // addition slot. The amounts loaded above stay in their boxes even
                            // when the slot is hidden.
                            if (dtcompany.Rows[0]["Addition1"].ToString().Length > 0)
                            {
                                Label1.Text = dtcompany.Rows[0]["Addition1"].ToString();
                                Label1.Visible = true;
                                txtadd1.Visible = true;
                                ChkIsEsi1.Visible = true;
                                ChkIsPF1.Visible = true;
                                ChkIsOt1.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition2"].ToString().Length > 0)
                            {
                                label2.Text = dtcompany.Rows[0]["Addition2"].ToString();
                                label2.Visible = true;
                                txtadd2.Visible = true;
                                ChkIsEsi2.Visible = true;
                                ChkIsPf2.Visible = true;
                                ChkIsOt2.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition3"].ToString().Length > 0)
                            {
                                label3.Text = dtcompany.Rows[0]["Addition3"].ToString();
                                label3.Visible = true;
                                txtadd3.Visible = true;
                                ChkIsEsi3.Visible = true;
                                ChkIsPf3.Visible = true;
                                ChkIsOt3.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition4"].ToString().Length > 0)
                            {
                                label4.Text = dtcompany.Rows[0]["Addition4"].ToString();
                                label4.Visible = true;
                                txtadd4.Visible = true;
                                ChkIsEsi4.Visible = true;
                                ChkIsPf4.Visible = true;
                                ChkIsOt4.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition5"].ToString().Length > 0)
                            {
                                label5.Text = dtcompany.Rows[0]["Addition5"].ToString();
                                label5.Visible = true;
                                txtadd5.Visible = true;
                                txtadd4.Visible = true;
                                ChkIsEsi5.Visible = true;
                                ChkIsPf5.Visible = true;
                                ChkIsOt5.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition6"].ToString().Length > 0)
                            {
                                label6.Text = dtcompany.Rows[0]["Addition6"].ToString();
                                label6.Visible = true;
                                txtadd6.Visible = true;
                                txtadd6.Visible = true;
                                ChkIsEsi6.Visible = true;
                                ChkIsPf6.Visible = true;
                                ChkIsOt6.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition7"].ToString().Length > 0)
                            {
                                label7.Text = dtcompany.Rows[0]["Addition7"].ToString();
                                label7.Visible = true;
                                txtadd7.Visible = true;
                                txtadd7.Visible = true;
                                CHkIsEsi7.Visible = true;
                                ChkIsPf7.Visible = true;
                                ChkIsOt7.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition8"].ToString().Length > 0)
                            {
                                label8.Text = dtcompany.Rows[0]["Addition8"].ToString();
                                label8.Visible = true;
                                txtadd8.Visible = true;
                                txtadd8.Visible = true;
                                ChkIsEsi8.Visible = true;
                                ChkIsPf8.Visible = true;
                                ChkIsOt8.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition9"].ToString().Length > 0)
                            {
                                label9.Text = dtcompany.Rows[0]["Addition9"].ToString();
                                label9.Visible = true;
                                txtadd9.Visible = true;
                                txtadd9.Visible = true;
                                ChkIsEsi9.Visible = true;
                                ChkIsPf9.Visible = true;
                                ChkIsOt9.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Addition10"].ToString().Length > 0)
                            {
                                label10.Text = dtcompany.Rows[0]["Addition10"].ToString();
                                label10.Visible = true;
                                txtadd10.Visible = true;
                                txtadd10.Visible = true;
                                ChkIsEsi10.Visible = true;
                                ChkIsPf10.Visible = true;
                                ChkIsOt10.Visible = true;
                            }

                            // Deduction captions are tested by "DedN" and read as "dedN", which is
                            // the same column because lookups ignore case.
                            if (dtcompany.Rows[0]["Ded1"].ToString().Length > 0)
                            {
                                Label15.Text = dtcompany.Rows[0]["ded1"].ToString();
                                Label15.Visible = true;
                                txtded1.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Ded2"].ToString().Length > 0)
                            {
                                Label16.Text = dtcompany.Rows[0]["ded2"].ToString();
                                Label16.Visible = true;
                                txtded2.Visible = true;
                            }

                            if (dtcompany.Rows[0]["Ded3"].ToString().Length > 0)
                            {
                                Label19.Text = dtcompany.Rows[0]["ded3"].ToString();
                                Label19.Visible = true;
                                txtded3.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Ded4"].ToString().Length > 0)
                            {
                                Label23.Text = dtcompany.Rows[0]["ded4"].ToString();
                                Label23.Visible = true;
                                txtded4.Visible = true;
                            }
                            if (dtcompany.Rows[0]["Ded5"].ToString().Length > 0)
                            {
                                Label24.Text = dtcompany.Rows[0]["ded5"].ToString();
                                Label24.Visible = true;
                                txtded5.Visible = true;
                            }



                            // FDed slots are shown by the same rule, and their TxtFDed boxes
                            // already hold the salary values loaded above.
                            if (dtcompany.Rows[0]["FDed1"].ToString().Length > 0)
                            {
                                Label11.Text = dtcompany.Rows[0]["FDed1"].ToString();
                                Label11.Visible = true;
                                TxtFDed1.Visible = true;
                            }
                            if (dtcompany.Rows[0]["FDed2"].ToString().Length > 0)
                            {
                                Label14.Text = dtcompany.Rows[0]["FDed2"].ToString();
                                Label14.Visible = true;
                                TxtFDed2.Visible = true;
                            }

                            if (dtcompany.Rows[0]["FDed3"].ToString().Length > 0)
                            {
                                Label20.Text = dtcompany.Rows[0]["FDed3"].ToString();
                                Label20.Visible = true;
                                TxtFDed3.Visible = true;
                            }
                            if (dtcompany.Rows[0]["FDed4"].ToString().Length > 0)
                            {
                                Label25.Text = dtcompany.Rows[0]["FDed4"].ToString();
                                Label25.Visible = true;
                                TxtFDed4.Visible = true;
                            }

                            // As in the first branch, this block shows the fifth FDed caption and
                            // box.
                            if (dtcompany.Rows[0]["FDed5"].ToString().Length > 0)
                            {
                                // The caption comes from the company row, while the box's value
                                // came from the salary row earlier in this branch.
                                Label26.Text = dtcompany.Rows[0]["FDed5"].ToString();
                                Label26.Visible = true;
                                TxtFDed5.Visible = true;

                            }

                        }

                    }

                }
            }

        }

        /// <summary>
        /// Clicking the cancel picture closes the form. Close raises the form's closing events, and
        /// a form shown without ShowDialog is also disposed.
        /// </summary>
        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Has no body, so the pointer entering the cancel picture changes nothing on the form.
        /// </summary>
        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body, so the pointer leaving the cancel picture changes nothing either.
        /// </summary>
        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body, so text typed into that box triggers no action in this handler.
        /// </summary>
        private void textBox19_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
