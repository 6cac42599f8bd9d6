/*
 * Sets up an employee's salary details on the Paysetup form and saves them. Each change to the
 * employee code looks the employee up, in Access SQL or through the business object depending on
 * Database.dbtype. When status is 0 it fills the name, department and father's name, keeps empid,
 * copies the company's default rates into the rate boxes and shows only the addition and deduction
 * slots the company has named. Save either inserts a new salary row (ID is 0) or deletes and
 * reinserts the rows for Empid = ID. It then runs an UPDATE for the rates and PF limit, reports
 * the outcome from saveResult, rebinds the payroll grid and clears the form. Save sets status to 1
 * and no shown code sets it back, so after a save the lookup no longer fills fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;

namespace Zaltezo._7
{
    public partial class Paysetup : Form
    {
        /// <summary>
        /// Runs on every change to the code box, including each keystroke and the reset done by
        /// ClearData, so one employee query runs per change. The query always runs; its result is
        /// used only while status is 0, and only the first row is read.
        /// </summary>
        private void txtempcode_TextChanged(object sender, EventArgs e)
        {
            DataTable dtemp;
            // The backend is chosen by an exact string match on Database.dbtype; any value other
            // than "MS ACCESS" takes the business-object path.
            if (Database.dbtype == "MS ACCESS")
            {
                // The code must match exactly, and single quotes are doubled so that a code such
                // as A'1 is sent as 'A''1'. The department join is an equality in WHERE, so an
                // employee whose DeptId has no Mst_Department row returns no rows and takes the
                // empid = 0 path. Of the selected columns, only EmpName, EmpId, Dept_Name,
                // FatherName and CompanyId are read below.
                dtemp = AccessDataBase.GetDataTable("SELECT [EmpId],[EmpName],[SuperiourName],[FatherName],Mst_Department.Dept_name as Dept_Name, [EmpCode],[CardNo],[CompanyId],[Mst_Employee].[DeptId],[DesigId],[BranchId],[OTimePoliceId],Format (DateofJoin,'mm/dd/yyyy') as  [Date],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],Format (ShiftStartDate,'mm/dd/yyyy') as  [ShiftStart],[ShiftCode],[HalfDayShiftCode] FROM [Mst_Employee] ,Mst_Department  WHERE Mst_Department.Deptid=[Mst_Employee].DEPTID and   [Empcode] = '" + txtempcode.Text.Replace("'", "''") + "' ORDER BY [EmpId]");
            }
            else
            {
                // The business object gets the raw code text. Its result must carry the columns
                // empname, Empid, Dept_Name, Fathername and CompanyId; DataTable column lookups
                // ignore case, so only the spelling has to match.
                dtemp = TelreVo.BusinessObject.Select_mst_employee_manualPunch(txtempcode.Text);
            }
            // While status is not 0, the lookup result is discarded and every field and slot keeps
            // what it already shows.
            if (status == 0)
            {
                // When no row matches, only empid is reset. The name, department, father's name,
                // rates and slot visibility keep the values from the last employee that matched.
                if (dtemp.Rows.Count > 0)
                {
                    // With several matches, the Access query's ORDER BY EmpId makes row 0 the
                    // lowest EmpId.
                    txtempname.Text = dtemp.Rows[0]["empname"].ToString();
                    // empid is kept in a field because the insert on the new-record path uses it
                    // as EmpId. It is set here when the code matches a row, and reset to 0 when
                    // the code matches no row.
                    empid = Convert.ToDecimal(dtemp.Rows[0]["Empid"].ToString());
                    // A null Dept_Name or FatherName becomes an empty string through ToString, so
                    // the box is cleared rather than left unchanged.
                    txtdept.Text = dtemp.Rows[0]["Dept_Name"].ToString();
                    txtfname.Text = dtemp.Rows[0]["Fathername"].ToString();
                    // A null CompanyId becomes an empty string, which Convert.ToInt32 rejects with
                    // a FormatException that this handler does not catch.
                    int company = Convert.ToInt32(dtemp.Rows[0]["CompanyId"].ToString());
                    DataTable dtcom;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // In Access mode the company row is filtered by the employee's
                        // CompanyId, as the SQL Server branch does by passing company.
                        dtcom = AccessDataBase.GetDataTable("SELECT [CompanyId],[CompanyName],[Description],[Address],[PhoneNo],[EmailId],[Vat_No],[Pf_No],[Tan_No],[Reg_No],[Esi_No],[Pan_No],[PF],[FPF],    [ESI],[Addition1],[Addition2],[Addition3],[Addition4],[Addition5], [Addition6],[Addition7],[Addition8],[Addition9],[Addition10],    [Ded1],[Ded2],[Ded3],[Ded4],[Ded5] ,[FDed1],[FDed2],[FDed3],[FDed4],[FDed5],PPF  FROM [Mst_Company]  WHERe [CompanyId] = " + company + " ORDER BY [CompanyId]     ");
                    }
                    else
                    {
                        // The SQL Server path fetches the company row by the same id that the
                        // Access query uses in its WHERE.
                        dtcom = TelreVo.BusinessObject.SelectMst_Company(company);
                    }

                    // Without a company row, the rate boxes and the slot headings and visibility
                    // keep their previous state.
                    if (dtcom.Rows.Count > 0)
                    {
                        // The company's PF, FPF, PPF and ESI values are copied into the employee's
                        // rate boxes as defaults. These boxes are what Save writes into the PF,
                        // EPF, PPF and ESI columns, so an edit here applies to this employee only.
                        txtpf.Text = dtcom.Rows[0]["pf"].ToString();
                        txtepf.Text= dtcom.Rows[0]["fpf"].ToString();
                        txtppf.Text = dtcom.Rows[0]["ppf"].ToString();
                        txtesi.Text = dtcom.Rows[0]["Esi"].ToString();
                        
                        // Each addition heading is shown only when the company has named it. An
                        // unnamed slot is hidden, and a hidden textbox is still read and saved on
                        // Save.
                        foreach (Control slot in label14sds.Controls) slot.Visible = false;
                        // Both containers are emptied of visible children before any slot is shown
                        // again, so visibility reflects only the current company. Any other
                        // control placed in these containers is also hidden and is not re-shown
                        // here.
                        foreach (Control slot in label20asa.Controls) slot.Visible = false;
                        // A null heading turns into an empty string and counts as unnamed. A
                        // heading made only of spaces has length above zero and is shown.
                        if (dtcom.Rows[0]["Addition1"].ToString().Length > 0)
                        {
                            // Each named addition slot N shows its heading label, the amount box
                            // txtaddN and three checkboxes. Save stores those checkboxes in
                            // IsEsiN, IsPfN and IsOtN.
                            Label1.Text = dtcom.Rows[0]["Addition1"].ToString();
                            Label1.Visible = true;
                            txtadd1.Visible = true;
                            ChkIsEsi1.Visible = true;
                            ChkIsPF1.Visible = true;
                            ChkIsOt1.Visible = true;
                        }
                        // Slots 2 to 10 follow the same pattern, each tied to its own AdditionN
                        // column, label, txtaddN box and checkbox trio.
                        if (dtcom.Rows[0]["Addition2"].ToString().Length > 0)
                        {
                            label2.Text = dtcom.Rows[0]["Addition2"].ToString();
                            label2.Visible = true;
                            txtadd2.Visible = true;
                            ChkIsEsi2.Visible = true;
                            ChkIsPf2.Visible = true;
                            ChkIsOt2.Visible = true;
                        }
                        if (dtcom.Rows[0]["Addition3"].ToString().Length > 0)
                        {
                            label3.Text = dtcom.Rows[0]["Addition3"].ToString();
                            label3.Visible = true;
                            txtadd3.Visible = true;
                            ChkIsEsi3.Visible = true;
                            ChkIsPf3.Visible = true;
                            ChkIsOt3.Visible = true;
                        }
                        if (dtcom.Rows[0]["Addition4"].ToString().Length > 0)
                        {
                            label4.Text = dtcom.Rows[0]["Addition4"].ToString();
                            label4.Visible = true;
                            txtadd4.Visible = true;
                            ChkIsEsi4.Visible = true;
                            ChkIsPf4.Visible = true;
                            ChkIsOt4.Visible = true;
                        }
                        if (dtcom.Rows[0]["Addition5"].ToString().Length > 0)
                        {

                            // From slot 5 on, the box is shown before the label; both are plain
                            // Visible settings, so the order has no effect.
                            label5.Text = dtcom.Rows[0]["Addition5"].ToString();
                            txtadd5.Visible = true;
                            label5.Visible = true;
                            ChkIsEsi5.Visible = true;
                            ChkIsPf5.Visible = true;
                            ChkIsOt5.Visible = true;
                        }
                        if (dtcom.Rows[0]["Addition6"].ToString().Length > 0)
                        {
                            label6.Text = dtcom.Rows[0]["Addition6"].ToString();
                            txtadd6.Visible = true;
                            label6.Visible = true;
                            ChkIsEsi6.Visible = true;
                            ChkIsPf6.Visible = true;
                            ChkIsOt6.Visible = true;
                        }
                        if (dtcom.Rows[0]["Addition7"].ToString().Length > 0)
                        {
                            label7.Text = dtcom.Rows[0]["Addition7"].ToString();
                            txtadd7.Visible = true;
                            label7.Visible = true;
                            // The ESI checkbox for slot 7 is named CHkIsEsi7, and Save and
                            // ClearData use that same spelling.
                            CHkIsEsi7.Visible = true;
                            ChkIsPf7.Visible = true;
                            ChkIsOt7.Visible = true;
                        }
                        if (dtcom.Rows[0]["Addition8"].ToString().Length > 0)
                        {
                            label8.Text = dtcom.Rows[0]["Addition8"].ToString();
                            txtadd8.Visible = true;
                            label8.Visible = true;
                            ChkIsEsi8.Visible = true;
                            ChkIsPf8.Visible = true;
                            ChkIsOt8.Visible = true;
                        }
                        if (dtcom.Rows[0]["Addition9"].ToString().Length > 0)
                        {
                            label9.Text = dtcom.Rows[0]["Addition9"].ToString();
                            txtadd9.Visible = true;
                            label9.Visible = true;
                            ChkIsEsi9.Visible = true;
                            ChkIsPf9.Visible = true;
                            ChkIsOt9.Visible = true;
                        }
                        if (dtcom.Rows[0]["Addition10"].ToString().Length > 0)
                        {
                            label10.Text = dtcom.Rows[0]["Addition10"].ToString();
                            txtadd10.Visible = true;
                            label10.Visible = true;
                            ChkIsEsi10.Visible = true;
                            ChkIsPf10.Visible = true;
                            ChkIsOt10.Visible = true;
                        }
                  
                            // Deduction slots have a label and a box but no checkboxes. txtded1 to
                            // txtded5 are saved into the columns sub1 to sub5; for example, Ded3
                            // is headed by Label19 and its amount goes to sub3.
                            if (dtcom.Rows[0]["Ded1"].ToString().Length > 0)
                            {
                                // Reading "ded1" while the test reads "Ded1" reaches the same
                                // column, because DataRow column names ignore case.
                                Label15.Text = dtcom.Rows[0]["ded1"].ToString();
                                Label15.Visible = true;
                                txtded1.Visible = true;
                            }
                            if (dtcom.Rows[0]["Ded2"].ToString().Length > 0)
                            {
                                Label16.Text = dtcom.Rows[0]["ded2"].ToString();
                                Label16.Visible = true;
                                txtded2.Visible = true;
                            }
                            if (dtcom.Rows[0]["Ded3"].ToString().Length > 0)
                            {
                                Label19.Text = dtcom.Rows[0]["ded3"].ToString();
                                Label19.Visible = true;
                                txtded3.Visible = true;
                            }
                            if (dtcom.Rows[0]["Ded4"].ToString().Length > 0)
                            {
                                Label23.Text = dtcom.Rows[0]["ded4"].ToString();
                                Label23.Visible = true;
                                txtded4.Visible = true;
                            }
                            if (dtcom.Rows[0]["Ded5"].ToString().Length > 0)
                            {
                                Label24.Text = dtcom.Rows[0]["ded5"].ToString();
                                Label24.Visible = true;
                                txtded5.Visible = true;
                            }
                            // The FDed slots map straight through: the FDedN heading goes on its
                            // label and TxtFDedN is saved into the FDedN column. The labels are
                            // Label11, Label14, Label20, Label25 and Label26 for slots 1 to 5.
                            if (dtcom.Rows[0]["FDed1"].ToString().Length > 0)
                            {
                                Label11.Text = dtcom.Rows[0]["FDed1"].ToString();
                                Label11.Visible = true;
                                TxtFDed1.Visible = true;
                            }
                            if (dtcom.Rows[0]["FDed2"].ToString().Length > 0)
                            {
                                Label14.Text = dtcom.Rows[0]["FDed2"].ToString();
                                Label14.Visible = true;
                                TxtFDed2.Visible = true;
                            }
                            if (dtcom.Rows[0]["FDed3"].ToString().Length > 0)
                            {
                                Label20.Text = dtcom.Rows[0]["FDed3"].ToString();
                                Label20.Visible = true;
                                TxtFDed3.Visible = true;
                            }
                            if (dtcom.Rows[0]["FDed4"].ToString().Length > 0)
                            {
                                Label25.Text = dtcom.Rows[0]["FDed4"].ToString();
                                Label25.Visible = true;
                                TxtFDed4.Visible = true;
                            }
                            if (dtcom.Rows[0]["FDed5"].ToString().Length > 0)
                            {
                                Label26.Text = dtcom.Rows[0]["FDed5"].ToString();
                                Label26.Visible = true;
                                TxtFDed5.Visible = true;
                            }
                    }

                }
                else
                {
                    // A later Save on the new-record path then inserts with EmpId 0, because the
                    // insert takes empid as it stands.
                    empid = 0;
                }
            }
        }

        /// <summary>
        /// The handler is empty, so the panel is painted only by its default painting.
        /// </summary>
        private void panel1_Border_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Converts user text into a number literal that does not depend on the current culture.
        /// The text is trimmed and parsed with the invariant culture, which takes '.' as the
        /// decimal point and ',' as a group separator, then written back without grouping. For
        /// example, " 1,234.50 " becomes "1234.50". Empty or non-numeric text throws
        /// FormatException, and the caller's try block, if any, decides what happens next.
        /// </summary>
        private static string ToSqlNumber(string text)
        {
            return decimal.Parse(text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns true when every amount box read by the salary insert parses as a decimal in the
        /// current culture.
        /// </summary>
        private bool AmountsAreNumbers()
        {
            decimal value;
            // Checks 27 boxes: the ten additions, five deductions, five FDed boxes and the seven
            // rate and TDS boxes. txtpflimit is not among them; it is parsed only by ToSqlNumber
            // in the follow-up UPDATE. Hidden slot boxes are checked too, because Save reads them.
            foreach (Control box in new Control[] { txtadd1, txtadd2, txtadd3, txtadd4, txtadd5, txtadd6, txtadd7, txtadd8, txtadd9, txtadd10, txtded1, txtded2, txtded3, txtded4, txtded5, TxtFDed1, TxtFDed2, TxtFDed3, TxtFDed4, TxtFDed5, txtpf, txtepf, txtppf, txtesi, txtotrate, txtTdsAmount, txtTdsper })
            {
                // decimal.TryParse without a culture argument uses the current culture with
                // NumberStyles.Number. An empty box fails, and the loop stops at the first
                // failure.
                if (!decimal.TryParse(box.Text, out value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Resets the form after a save. Setting ID to 0 makes the next Save take the insert
        /// branch. empid, status, slot visibility, RdDaywise, RdHrs and Showot are left as they
        /// are.
        /// </summary>
        private void ClearData()
        {
            ID = 0;
            // Setting the code box's text raises TextChanged when the text changes, so the lookup
            // runs again with an empty code. After a save, status is 1, so that result is ignored.
            txtempcode.Text = "";
            txtempname.Text = "";
            txtfname.Text = "";
            txtdept.Text = "";
            // Amounts are reset to the text "0.0", which every amount parse in Save accepts under
            // a culture whose decimal point is '.'.
            txtpf.Text = "0.0";
            txtepf.Text = "0.0";
            txtppf.Text = "0.0";
            txtesi.Text = "0.0";
            txtotrate.Text = "0.0";
            txtTdsAmount.Text = "0.0";
            txtTdsper.Text = "0.0";
            txtpflimit.Text = "0.0";
            // An unchecked PF-limit box makes the next save write IsPfamount = 0.
            txtpflimitCheck.Checked = false;
            RdMonthly.Checked = false;

            txtadd1.Text = "0.0";
            txtadd2.Text = "0.0";
            txtadd3.Text = "0.0";
            txtadd4.Text = "0.0";
            txtadd5.Text = "0.0";
            txtadd6.Text = "0.0";
            txtadd7.Text = "0.0";
            txtadd8.Text = "0.0";
            txtadd9.Text = "0.0";
            // txtadd10, txtpfno and txtesino are reset to "0" rather than "0.0"; the number boxes
            // parse to zero either way, and the PF and ESI numbers are stored as text.
            txtadd10.Text = "0";
            txtpfno.Text = "0";
            txtesino.Text= "0";

            ChkIsEsi1.Checked = false;
            ChkIsPF1.Checked = false;
            ChkIsOt1.Checked = false;        
            ChkIsEsi2.Checked = false;
            ChkIsPf2.Checked = false;
            ChkIsOt2.Checked = false;
            ChkIsEsi3.Checked = false;
            ChkIsPf3.Checked = false;
            ChkIsOt3.Checked = false;
            ChkIsEsi4.Checked = false;
            ChkIsPf4.Checked = false;
            ChkIsOt4.Checked = false;
            ChkIsEsi5.Checked = false;
            ChkIsPf5.Checked = false;
            ChkIsOt5.Checked = false;
            ChkIsEsi6.Checked = false;
            ChkIsPf6.Checked = false;
            ChkIsOt6.Checked = false;
            CHkIsEsi7.Checked = false;
            ChkIsPf7.Checked = false;
            ChkIsOt7.Checked = false;
            ChkIsEsi8.Checked = false;
            ChkIsPf8.Checked = false;
            ChkIsOt8.Checked = false;
            ChkIsEsi9.Checked = false;
            ChkIsPf9.Checked = false;
            ChkIsOt9.Checked = false;
            ChkIsEsi10.Checked = false;
            ChkIsPf10.Checked = false;
            ChkIsOt10.Checked = false;

            txtded1.Text = "0.0";
            txtded2.Text = "0.0";
            txtded3.Text = "0.0";
            txtded4.Text = "0.0";
            txtded5.Text = "0.0";

            TxtFDed1.Text = "0.0";
            TxtFDed2.Text = "0.0";
            TxtFDed3.Text = "0.0";
            TxtFDed4.Text = "0.0";
            TxtFDed5.Text = "0.0";
        }

        /// <summary>
        /// Saves the salary setup for one employee. ID selects the path: 0 means a new row for
        /// empid, and any other value replaces every row whose Empid equals ID. Both paths end with
        /// the same rate UPDATE, a message chosen from saveResult, a grid rebind and ClearData,
        /// unless they return or throw first.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {

            // Only an empty EPF box is defaulted. Any other empty amount box makes the parse below
            // throw.
            if (txtepf.Text == "")
            {
                txtepf.Text = "0.0";
            }


            // Control.Show sets Visible on each of the three tab pages before the values are read.
            tabPage3.Show();
            tabPage2.Show();
            tabPage1.Show();
            // From here on the code-box lookup stops filling fields, including the one that
            // ClearData triggers at the end.
            status = 1;

            int saveResult = 0;
            decimal sid;
            // The rate type defaults to 1 and the checks run in order, so a later match overrides
            // an earlier one. With Daywise and Hrs both checked the flag is 3, and with none
            // checked it stays 1.
            int dayrateflag = 1;
            if (RdDaywise.Checked == true)
            { dayrateflag = 1; }
            if (RdMonthly.Checked == true)
            { dayrateflag = 2; }
            if (RdHrs.Checked == true)
            { dayrateflag = 3; }


            // ID goes through its string form into a decimal. On the replace path this sid is used
            // directly as the Empid for the delete, the insert and the UPDATE.
            sid = Convert.ToDecimal(this.ID.ToString());
            if (sid == 0)
            {
                // One try block covers every parse and the insert for a new record, so a bad
                // amount or a failed insert ends up in the same catch.
                try
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The unquoted amounts are written in invariant form, the quoted ones with
                        // the current culture's decimal formatting. Values are concatenated in the
                        // same order as the column list, so adding or moving a column means
                        // changing both lists together. Booleans are written as the text True or
                        // False.
                        string insertSql = "INSERT INTO [Mst_SalaryDetails]" +
                                            "([EmpId]" +
                                            ",[Addition1]" +
                                            ",[Addition2]" +
                                            ",[Addition3]" +
                                            ",[Addition4]" +
                                            ",[Addition5]" +
                                            ",[Addition6]" +
                                            ",[Addition7]" +
                                            ",[Addition8]" +
                                            ",[Addition9]" +
                                            ",[Addition10]" +
                                            ",[sub1]" +
                                            ",[sub2]" +
                                            ",[sub3]" +
                                            ",[sub4]" +
                                            ",[sub5]" +
                                            ",FDed1" +
                                            ",FDed2" +
                                            ",FDed3" +
                                            ",FDed4" +
                                            ",FDed5" +
                                            ",[PFNo]" +
                                            ",[ESINO]" +
                                            ",[IsOvertime]" +
                                            ",[IsDayRate]" +
                                            ",IsEsi1,IsPf1,IsOt1,IsEsi2,IsPf2,IsOt2,IsEsi3,IsPf3,IsOt3,IsEsi4,IsPf4 ,IsOt4 ,IsEsi5 ,IsPf5 ,IsOt5 ,IsEsi6 ,IsPf6 ,IsOt6,IsEsi7 ,IsPf7 ,IsOt7,IsEsi8 ,IsPf8 ,IsOt8,IsEsi9 ,IsPf9 ,IsOt9,IsEsi10 ,IsPf10 ,IsOt10" +
                                            ",PF" +
                                            ",EPF" +
                                            ",PPF" +
                                            ",ESI" +
                                            ",OtRate" +
                                            ",TdsAmt" +
                                            ",TdsPer)" +
                                            " VALUES (" +
                                            empid + "," +
                                            Convert.ToDecimal(txtadd1.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd2.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd3.Text).ToString(CultureInfo.InvariantCulture) + ",'" +
                                            Convert.ToDecimal(txtadd4.Text) + "'," +
                                            Convert.ToDecimal(txtadd5.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd6.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd7.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd8.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd9.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd10.Text).ToString(CultureInfo.InvariantCulture) + ",'" +
                                            Convert.ToDecimal(txtded1.Text) + "','" +
                                            Convert.ToDecimal(txtded2.Text) + "','" +
                                            Convert.ToDecimal(txtded3.Text) + "','" +
                                            Convert.ToDecimal(txtded4.Text) + "','" +
                                            Convert.ToDecimal(txtded5.Text) + "','" +
                                            Convert.ToDecimal(TxtFDed1.Text) + "','" +
                                            Convert.ToDecimal(TxtFDed2.Text) + "','" +
                                            Convert.ToDecimal(TxtFDed3.Text) + "','" +
                                            Convert.ToDecimal(TxtFDed4.Text) + "','" +
                                            Convert.ToDecimal(TxtFDed5.Text) + "','" +
                                            txtpfno.Text.Replace("'", "''") + "','" +
                                            txtesino.Text.Replace("'", "''") + "','" +
                                            Showot.Checked.ToString() + "','" +
                                            dayrateflag + "','" +
                                            ChkIsEsi1.Checked.ToString() + "','" + ChkIsPF1.Checked.ToString() + "','" + ChkIsOt1.Checked.ToString() + "','" + ChkIsEsi2.Checked.ToString() + "','" + ChkIsPf2.Checked.ToString() + "','" + ChkIsOt2.Checked.ToString() + "','" + ChkIsEsi3.Checked.ToString() + "','" + ChkIsPf3.Checked.ToString() + "','" + ChkIsOt3.Checked.ToString() + "','" + ChkIsEsi4.Checked.ToString() + "','" + ChkIsPf4.Checked.ToString() + "','" + ChkIsOt4.Checked.ToString() + "','" + ChkIsEsi5.Checked.ToString() + "','" + ChkIsPf5.Checked.ToString() + "','" + ChkIsOt5.Checked.ToString() + "','" + ChkIsEsi6.Checked.ToString() + "','" + ChkIsPf6.Checked.ToString() + "','" + ChkIsOt6.Checked.ToString() + "','" + CHkIsEsi7.Checked.ToString() + "','" + ChkIsPf7.Checked.ToString() + "','" + ChkIsOt7.Checked.ToString() + "','" + ChkIsEsi8.Checked.ToString() + "','" + ChkIsPf8.Checked.ToString() + "', '" + ChkIsOt8.Checked.ToString() + "','" + ChkIsEsi9.Checked.ToString() + "','" + ChkIsPf9.Checked.ToString() + "','" + ChkIsOt9.Checked.ToString() + "','" + ChkIsEsi10.Checked.ToString() + "','" + ChkIsPf10.Checked.ToString() + "','" + ChkIsOt10.Checked.ToString() + "'" +
                                            ",'" + decimal.Parse(txtpf.Text) + "'" + 
                                            ",'" + decimal.Parse(txtepf.Text) + "'" + 
                                            ",'" + decimal.Parse(txtppf.Text) + "'" +
                                            ",'" + decimal.Parse(txtesi.Text) + "'" +
                                            ",'" + decimal.Parse(txtotrate.Text) + "'" +
                                            ",'" + decimal.Parse(txtTdsAmount.Text) + "'" +
                                            ",'" + decimal.Parse(txtTdsper.Text)  + "')";
                        // The statement runs through AccessDataBase.InsertData, and any exception
                        // it throws is caught below together with the parse failures.
                        AccessDataBase.InsertData(insertSql);
                    }
                    else
                    {
                        // The SQL Server path goes through the business object. Its return code
                        // drives the messages below: 0 is taken as saved, 1 as duplicate and 9 as
                        // query error. Any exception while parsing the inputs ends the save
                        // after the "check inputs" message.
                        saveResult = TelreVo.BusinessObject.InsertMst_SalaryDetail(empid, Convert.ToDecimal(txtadd1.Text), Convert.ToDecimal(txtadd2.Text), Convert.ToDecimal(txtadd3.Text), Convert.ToDecimal(txtadd4.Text), Convert.ToDecimal(txtadd5.Text), Convert.ToDecimal(txtadd6.Text), Convert.ToDecimal(txtadd7.Text), Convert.ToDecimal(txtadd8.Text), Convert.ToDecimal(txtadd9.Text), Convert.ToDecimal(txtadd10.Text), Convert.ToDecimal(txtded1.Text), Convert.ToDecimal(txtded2.Text), Convert.ToDecimal(txtded3.Text), Convert.ToDecimal(txtded4.Text), Convert.ToDecimal(txtded5.Text), Convert.ToDecimal(TxtFDed1.Text), Convert.ToDecimal(TxtFDed2.Text), Convert.ToDecimal(TxtFDed3.Text), Convert.ToDecimal(TxtFDed4.Text), Convert.ToDecimal(TxtFDed5.Text), txtpfno.Text, txtesino.Text, Showot.Checked, dayrateflag, ChkIsEsi1.Checked, ChkIsPF1.Checked, ChkIsOt1.Checked, ChkIsEsi2.Checked, ChkIsPf2.Checked, ChkIsOt2.Checked, ChkIsEsi3.Checked, ChkIsPf3.Checked, ChkIsOt3.Checked, ChkIsEsi4.Checked, ChkIsPf4.Checked, ChkIsOt4.Checked, ChkIsEsi5.Checked, ChkIsPf5.Checked, ChkIsOt5.Checked, ChkIsEsi6.Checked, ChkIsPf6.Checked, ChkIsOt6.Checked, CHkIsEsi7.Checked, ChkIsPf7.Checked, ChkIsOt7.Checked, ChkIsEsi8.Checked, ChkIsPf8.Checked, ChkIsOt8.Checked, ChkIsEsi9.Checked, ChkIsPf9.Checked, ChkIsOt9.Checked, ChkIsEsi10.Checked, ChkIsPf10.Checked, ChkIsOt10.Checked, decimal.Parse(txtpf.Text), decimal.Parse(txtepf.Text), decimal.Parse(txtppf.Text), decimal.Parse(txtesi.Text), decimal.Parse(txtotrate.Text), decimal.Parse(txtTdsAmount.Text), decimal.Parse(txtTdsper.Text));
                    }
                }
                catch (Exception ex)
                {
                    
                  // Returning here skips binddatapayroll and ClearData, so the entered values stay
                  // on screen for correction. status stays 1.
                  MessageBox.Show("Please Check Your Inputs");
                  return;
                }
                // saveResult also stays 0 in Access mode, because the Access insert does not return a
                // count. In Access mode the follow-up UPDATE targets the Access table.
                if (saveResult == 0)
                {
                    // The PF-limit checkbox becomes 1 or 0 and is written to IsPfamount.
                    int pfflag = 0;
                    if (txtpflimitCheck.Checked == true)
                    { pfflag = 1; }
                    else
                    { pfflag = 0; }
                    try
                    {

                    // This UPDATE runs only after the insert reports saveResult 0. It
                    // rewrites the rates, the day-rate flag, the PF amount and IsPfamount for
                    // every salary row with this Empid. PfAmount and IsPfamount are not in the
                    // insert column list, so this statement is the only place they are written.
                    // A failure here sets saveResult to 9, so the error message shows.
                    if (Database.dbtype == "MS ACCESS")
                    { AccessDataBase.InsertData("Update Mst_SalaryDetails Set  ISDayRate=" + dayrateflag + ",OtRate=" + ToSqlNumber(txtotrate.Text) + ",PF=" + ToSqlNumber(txtpf.Text) + ",EPF=" + ToSqlNumber(txtepf.Text) + ",PPF=" + ToSqlNumber(txtppf.Text) + ",ESI=" + ToSqlNumber(txtesi.Text) + ",TdsAmt=" + ToSqlNumber(txtTdsAmount.Text) + ",TdsPer=" + ToSqlNumber(txtTdsper.Text) + ",PfAmount=" + ToSqlNumber(txtpflimit.Text) + ",IsPfamount =" + pfflag + " where Empid=" + empid + ""); }
                    else
                    {
                    DataTable dt_emp1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select isnull(max(id),0) as empid   from dbo.Mst_SalaryDetail");
                    // The numbers go through ToSqlNumber, so 12.5 is written as 12.5 whatever the
                    // current culture. An empty or non-numeric txtpflimit throws here and lands in
                    // the catch that sets saveResult to 9.
                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Update  dbo.Mst_SalaryDetail Set  ISDayRate=" + dayrateflag + ",OtRate=" + ToSqlNumber(txtotrate.Text) + ",PF=" + ToSqlNumber(txtpf.Text) + ",EPF=" + ToSqlNumber(txtepf.Text) + ",PPF=" + ToSqlNumber(txtppf.Text) + ",ESI=" + ToSqlNumber(txtesi.Text) + ",TdsAmt=" + ToSqlNumber(txtTdsAmount.Text) + ",TdsPer=" + ToSqlNumber(txtTdsper.Text) + ",PfAmount=" + ToSqlNumber(txtpflimit.Text) + ",IsPfamount =" + pfflag + " where Empid=" + empid + "");
                    }
                    }
                    catch (Exception ex)
                    { saveResult = 9; }
             }
                // The result message is chosen only from saveResult. A failed insert returns before
                // this point, and a failed follow-up update sets saveResult to 9.
                if (saveResult == 1)
                {
                    // A saveResult of 1 can come only from the business object; the Access path
                    // never assigns saveResult.
                    MessageBox.Show("'Message: This Record Alaready Exist");
                }
                else if (saveResult == 9)
                {
                    MessageBox.Show("Message: Error In Executing Query");
                }
                else
                {
                    // Any other value, including 0 when the Access path was taken, reports
                    // success.
                    MessageBox.Show("Message: Your Record Successfully Saved");
                }
            }
            else
            {
                // On update the record is replaced, not edited in place. All rows for Empid = sid
                // are deleted and then inserted again. Amounts that do not parse are refused before
                // the delete; if the insert still fails, both failures are swallowed, so the
                // employee is left with no salary row.
                string ab = txtpf.Text;
                // The check uses the current culture, while the UPDATE further down parses with
                // the invariant culture; both have to accept the text for the whole save to
                // succeed.
                if (!AmountsAreNumbers())
                {
                    MessageBox.Show("Please Check Your Inputs");
                    return;
                }
                try
                {
                    // A failed delete is ignored and the insert still runs.
                    if (Database.dbtype == "MS ACCESS")
                    { AccessDataBase.InsertData("Delete from Mst_SalaryDetails Where Empid=" + sid + ""); }
                    else
                    { Database.ExecuteText(Database._WF_APPLICATION, "Delete from dbo.Mst_SalaryDetail Where Empid=" + sid + ""); }
                   
                }
                catch (Exception ex) { }

                try
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Unlike the new-record insert, this statement writes every amount
                        // unquoted in invariant form, and IsOvertime, IsDayRate and the checkbox
                        // flags unquoted as True, False or the number. Values follow the column
                        // list in order, with sid as EmpId.
                        string insertSql = "INSERT INTO [Mst_SalaryDetails]" +
                                            "([EmpId]" +
                                            ",[Addition1]" +
                                            ",[Addition2]" +
                                            ",[Addition3]" +
                                            ",[Addition4]" +
                                            ",[Addition5]" +
                                            ",[Addition6]" +
                                            ",[Addition7]" +
                                            ",[Addition8]" +
                                            ",[Addition9]" +
                                            ",[Addition10]" +
                                            ",[sub1]" +
                                            ",[sub2]" +
                                            ",[sub3]" +
                                            ",[sub4]" +
                                            ",[sub5]" +
                                            ",[FDed1]" +
                                            ",[FDed2]" +
                                            ",[FDed3]" +
                                            ",[FDed4]" +
                                            ",[FDed5]" +
                                            ",[PFNo]" +
                                            ",[ESINO]" +
                                            ",[IsOvertime]" +
                                            ",[IsDayRate]" +
                                            ",[IsEsi1],[IsPf1],[IsOt1],[IsEsi2],[IsPf2],[IsOt2],[IsEsi3],[IsPf3],[IsOt3],[IsEsi4],[IsPf4] ,[IsOt4] ,[IsEsi5],[IsPf5],[IsOt5] ,[IsEsi6] ,[IsPf6] ,[IsOt6] ,[IsEsi7] ,[IsPf7] ,[IsOt7] ,[IsEsi8] ,[IsPf8] ,[IsOt8] ,[IsEsi9] ,[IsPf9] ,[IsOt9] ,[IsEsi10] ,[IsPf10] ,[IsOt10]" +
                                            ",[PF]" +
                                            ",[EPF]" +
                                            ",[PPF]" +
                                            ",[ESI]" +
                                            ",[OtRate]" +
                                            ",[TdsAmt]" +
                                            ",[TdsPer])" +
                                            " VALUES ("+ sid + "," +
                                            Convert.ToDecimal(txtadd1.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd2.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd3.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd4.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd5.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd6.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd7.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd8.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd9.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtadd10.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtded1.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtded2.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtded3.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtded4.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(txtded5.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(TxtFDed1.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(TxtFDed2.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(TxtFDed3.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(TxtFDed4.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            Convert.ToDecimal(TxtFDed5.Text).ToString(CultureInfo.InvariantCulture) + "," +
                                            "'" + txtpfno.Text.Replace("'", "''") + "'," +
                                            "'" + txtesino.Text.Replace("'", "''") + "'," +
                                            Showot.Checked.ToString() + "," +
                                            dayrateflag + "," +
                                            ChkIsEsi1.Checked.ToString() + "," + ChkIsPF1.Checked.ToString() + "," + ChkIsOt1.Checked.ToString() + "," + ChkIsEsi2.Checked.ToString() + "," + ChkIsPf2.Checked.ToString() + "," + ChkIsOt2.Checked.ToString() + "," + ChkIsEsi3.Checked.ToString() + "," + ChkIsPf3.Checked.ToString() + "," + ChkIsOt3.Checked.ToString() + "," + ChkIsEsi4.Checked.ToString() + "," + ChkIsPf4.Checked.ToString() + "," + ChkIsOt4.Checked.ToString() + "," + ChkIsEsi5.Checked.ToString() + "," + ChkIsPf5.Checked.ToString() + "," + ChkIsOt5.Checked.ToString() + "," + ChkIsEsi6.Checked.ToString() + "," + ChkIsPf6.Checked.ToString() + "," + ChkIsOt6.Checked.ToString() + "," + CHkIsEsi7.Checked.ToString() + "," + ChkIsPf7.Checked.ToString() + "," + ChkIsOt7.Checked.ToString() + "," + ChkIsEsi8.Checked.ToString() + "," + ChkIsPf8.Checked.ToString() + ", " + ChkIsOt8.Checked.ToString() + "," + ChkIsEsi9.Checked.ToString() + "," + ChkIsPf9.Checked.ToString() + "," + ChkIsOt9.Checked.ToString() + "," + ChkIsEsi10.Checked.ToString() + "," + ChkIsPf10.Checked.ToString() + "," + ChkIsOt10.Checked.ToString() + "" +
                                            "," + decimal.Parse(txtpf.Text).ToString(CultureInfo.InvariantCulture) + "" +
                                            "," + decimal.Parse(txtepf.Text).ToString(CultureInfo.InvariantCulture) + "" +
                                            "," + decimal.Parse(txtppf.Text).ToString(CultureInfo.InvariantCulture) + "" +
                                             "," + decimal.Parse(txtesi.Text).ToString(CultureInfo.InvariantCulture) + "" +
                                            "," + decimal.Parse(txtotrate.Text).ToString(CultureInfo.InvariantCulture) + "" +
                                            "," + decimal.Parse(txtTdsAmount.Text).ToString(CultureInfo.InvariantCulture) + "" +
                                            "," + decimal.Parse(txtTdsper.Text).ToString(CultureInfo.InvariantCulture) + ")";
                        AccessDataBase.InsertData(insertSql);
                    }
                    else
                    {
                    // The business object receives sid as the employee id. If this call or any
                    // parse before it throws, the empty catch leaves saveResult at 0, so the
                    // UPDATE and the success message still run.
                    saveResult = TelreVo.BusinessObject.InsertMst_SalaryDetail(sid, Convert.ToDecimal(txtadd1.Text), Convert.ToDecimal(txtadd2.Text), Convert.ToDecimal(txtadd3.Text), Convert.ToDecimal(txtadd4.Text), Convert.ToDecimal(txtadd5.Text), Convert.ToDecimal(txtadd6.Text), Convert.ToDecimal(txtadd7.Text), Convert.ToDecimal(txtadd8.Text), Convert.ToDecimal(txtadd9.Text), Convert.ToDecimal(txtadd10.Text), Convert.ToDecimal(txtded1.Text), Convert.ToDecimal(txtded2.Text), Convert.ToDecimal(txtded3.Text), Convert.ToDecimal(txtded4.Text), Convert.ToDecimal(txtded5.Text), Convert.ToDecimal(TxtFDed1.Text), Convert.ToDecimal(TxtFDed2.Text), Convert.ToDecimal(TxtFDed3.Text), Convert.ToDecimal(TxtFDed4.Text), Convert.ToDecimal(TxtFDed5.Text), txtpfno.Text, txtesino.Text, Showot.Checked, dayrateflag, ChkIsEsi1.Checked, ChkIsPF1.Checked, ChkIsOt1.Checked, ChkIsEsi2.Checked, ChkIsPf2.Checked, ChkIsOt2.Checked, ChkIsEsi3.Checked, ChkIsPf3.Checked, ChkIsOt3.Checked, ChkIsEsi4.Checked, ChkIsPf4.Checked, ChkIsOt4.Checked, ChkIsEsi5.Checked, ChkIsPf5.Checked, ChkIsOt5.Checked, ChkIsEsi6.Checked, ChkIsPf6.Checked, ChkIsOt6.Checked, CHkIsEsi7.Checked, ChkIsPf7.Checked, ChkIsOt7.Checked, ChkIsEsi8.Checked, ChkIsPf8.Checked, ChkIsOt8.Checked, ChkIsEsi9.Checked, ChkIsPf9.Checked, ChkIsOt9.Checked, ChkIsEsi10.Checked, ChkIsPf10.Checked, ChkIsOt10.Checked, decimal.Parse(txtpf.Text), decimal.Parse(txtepf.Text), decimal.Parse(txtppf.Text), decimal.Parse(txtesi.Text), decimal.Parse(txtotrate.Text), decimal.Parse(txtTdsAmount.Text), decimal.Parse(txtTdsper.Text));
                    }
                }
                catch (Exception ex)
                { }
              // In Access mode saveResult is never assigned on this path, so this branch always
              // runs there.
              if (saveResult == 0)
                {
                   
                    DataTable dt_emp;
                    // Each backend queries an aggregate of id from the salary table, with a null
                    // result turned into 0 when the table has no rows.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt_emp = AccessDataBase.GetDataTable("select iif(Sum(id) Is Null, 0, Sum(id)) as empid   from Mst_SalaryDetails");
                    }
                    else
                    {
                        dt_emp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select isnull(max(id),0) as empid   from dbo.Mst_SalaryDetail");
                    }
                    int pfflag = 0;
                    if (txtpflimitCheck.Checked == true)
                    { pfflag = 1; }
                    else
                    { pfflag = 0; }
                    // This UPDATE is not inside a try block. A ToSqlNumber failure, for example an
                    // empty txtpflimit, or a database error leaves the click handler before the
                    // message, the rebind and ClearData.
                    if (Database.dbtype == "MS ACCESS")
                    {

                        // Like the new-record UPDATE, this writes the rates, the rate type and
                        // both PF-limit fields to every row with Empid = sid.
                        String updateSql = "Update Mst_SalaryDetails Set  ISDayRate=" + dayrateflag + ",OtRate=" + ToSqlNumber(txtotrate.Text) + ",PF=" + ToSqlNumber(txtpf.Text) + ",EPF=" + ToSqlNumber(txtepf.Text) + ",PPF=" + ToSqlNumber(txtppf.Text) + ",ESI=" + ToSqlNumber(txtesi.Text) + ",TdsAmt=" + ToSqlNumber(txtTdsAmount.Text) + ",TdsPer=" + ToSqlNumber(txtTdsper.Text) +",PfAmount=" + ToSqlNumber(txtpflimit.Text) + ",IsPfamount =" + pfflag + " where Empid=" + sid +"";
                        AccessDataBase.InsertData(updateSql);
                    }
                    else
                    {
                        // ExecuteTextDataTable is used here to run an UPDATE, the same call the
                        // new-record path makes for its UPDATE.
                        Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Update  dbo.Mst_SalaryDetail Set  ISDayRate=" + dayrateflag + ",OtRate=" + ToSqlNumber(txtotrate.Text) + ",PF=" + ToSqlNumber(txtpf.Text) + ",EPF=" + ToSqlNumber(txtepf.Text) + ",PPF=" + ToSqlNumber(txtppf.Text) + ",ESI=" + ToSqlNumber(txtesi.Text) + ",TdsAmt=" + ToSqlNumber(txtTdsAmount.Text) + ",TdsPer=" + ToSqlNumber(txtTdsper.Text) + ",PfAmount=" + ToSqlNumber(txtpflimit.Text) + ",IsPfamount =" + pfflag + " where Empid=" + sid + "");
                  
                     }
                }

                // As on the insert path, the message comes only from saveResult, and exceptions
                // swallowed above still report success.
                if (saveResult == 1)
                {
                    MessageBox.Show("Message: This Record Alaready Exist");
                }
                else if (saveResult == 9)
                {
                    MessageBox.Show("Message: Error In Executing Query");
                }
                else
                {
                    MessageBox.Show("Message: Your Record Successfully Saved");
                }
                
            }
            // The grid is rebound before the form is cleared. Both save paths reach this point
            // unless they returned or threw earlier.
            binddatapayroll();
            ClearData();
               
        }
       
        /// <summary>
        /// CheckedChanged fires when the button is checked and again when it is unchecked, so each
        /// switch of this option rebinds the payroll grid.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // The rebind runs on its own here; nothing is saved or cleared.
            binddatapayroll();
        }
                    

    }
}
