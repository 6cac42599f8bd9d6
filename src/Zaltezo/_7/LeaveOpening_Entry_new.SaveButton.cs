/*
 * Saves opening leave balances. For each employee checked in the list, it writes a balance for the
 * year typed in txtYear, once per visible leave slot, numbered 1 to 12. Each slot pairs a text
 * box, which holds the entered amount, with a label: the label's Text is the leave type code and
 * its TabIndex is stored as the leave type id. Before writing, the code reads the previous year's
 * opening minus that year's attendance consumption for the same employee and code. If the leave
 * type is flagged as accruing and that remainder is positive, the remainder is added to the
 * entered amount. Database.dbtype picks the backend each time: MS ACCESS deletes and re-inserts
 * through AccessDataBase, and any other value writes through
 * BusinessObject.Update_MstLeaveOpening.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TelreVo;
namespace Zaltezo._7
{
    public partial class LeaveOpening_Entry_new : Form
    {
        /// <summary>
        /// Two checks run before any database work: a year must be typed and at least one employee
        /// must be checked. If either fails, a message is shown and the method returns with nothing
        /// written. After that, the outer loop runs once per checked employee, and the slot blocks
        /// inside it run in fixed order from 1 to 12. One click can therefore issue several reads
        /// and a write, or a delete plus an insert, for every employee and visible slot.
        /// </summary>
        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is rejected here. A year made of spaces or letters
            // passes this check and then makes Convert.ToInt32 throw a FormatException when the
            // first visible slot computes prevyear.
            if (txtYear.Text == "")
            {
                // The method returns at once, before the wait form is shown, so nothing needs
                // closing on this path.
                MessageBox.Show("Message: Please Enter Year No First");
                return;
            }
            else
            {
                // The flag becomes true simply by entering the loop body. The break stops at the
                // first checked item, so this check costs the same however many employees are
                // ticked.
                bool anySelected = false;
                foreach (DataRowView obj in chkemployeelist.CheckedItems)
                {
                    anySelected = true;
                    break;
                }
                // With nothing checked, the user is asked to select an employee and no rows are
                // read or written.
                if (anySelected == false)
                {
                    MessageBox.Show("Message: Please Select Any Employee");
                    return;
                }
                else
                {
                    // The wait form is opened with Show, which does not block, so the save loop
                    // below runs straight away. The handler runs on the UI thread, so the form
                    // stays up until every checked employee has been processed and the Close call
                    // below is reached.
                    WaitForm wf1 = new WaitForm();
                    wf1.Show();
                    // Each checked item is a DataRowView, so the list is bound to a data source.
                    // All visible slots are written for one employee before the loop moves on to
                    // the next employee in checked order.
                    foreach (DataRowView obj in chkemployeelist.CheckedItems)
                    {
                        // Column 0 of the bound row is taken as the employee id through its string
                        // form. A DBNull in that column turns into an empty string, and int.Parse
                        // then throws a FormatException. A value such as 42 parses to the integer
                        // used in every query below.
                        int EmpId = int.Parse(obj[0].ToString());

                        // A row whose id parses to 0 is skipped entirely. It gets no balances, but
                        // the other checked employees are still processed.
                        if (EmpId != 0)
                        {
                            // Each of the twelve slot blocks runs only when its text box is
                            // visible, so slots hidden on the form cause no reads or writes. Each
                            // block declares its own locals, so no value from one leave type flows
                            // into the next.
                            if (txtLeave1.Visible == true)
                            {
                                // Starts as "0" and is then replaced from the text box. It stays a
                                // string because both the carry-forward step and the write convert
                                // it with Convert.ToDecimal.
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank box becomes "0", so a visible but empty slot still
                                    // writes an opening row, worth 0 plus any carried-forward
                                    // remainder.
                                    if (txtLeave1.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        // The raw text is used unchanged with no numeric check
                                        // here. A value such as "abc" reaches the decimal
                                        // conversions below, where it throws.
                                        OpeningBalance = txtLeave1.Text;

                                    }
                                }

                                // Typing 2024 gives prevyear 2023 and curyear 2024. Every slot
                                // block recomputes both values from the same text box.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev;
                                string isAccrual = "";
                                DataTable accrualTable;
                                // The backend is chosen by an exact string comparison. Any other
                                // value, including a different casing, takes the else branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Reads the previous year's opening row for this employee and
                                    // the code on lblLeave1. Consume sums LeaveAmount from
                                    // TRan_Attendance for the same code and employee over the
                                    // calendar year of DateOffice, and IIf turns an empty (Null)
                                    // sum into 0. Balance is Opening minus that sum: an opening of
                                    // 12 with 4.5 taken gives 7.5. If no opening row exists for
                                    // the previous year, the table comes back with no rows.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave1.Text + "'");
                                    // Fetches the accrual flag of this leave type from
                                    // Mst_LeaveType. Only the first returned row is read below.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave1.Text + "'");

                                }
                                else
                                {
                                    // Same shape as the Access query, except that ISNULL replaces
                                    // IIf. A year with no attendance rows still gives Consume 0
                                    // and Balance equal to Opening.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave1.Text + "'");
                                    // The same accrual lookup, run through
                                    // Database.ExecuteTextDataTable with the shared connection
                                    // string Database.constr.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave1.Text + "'");
                                }
                                // Rows[0] is read outside the try block below. If the code is not
                                // found in Mst_LeaveType, the exception leaves this handler.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // The flag is compared through its string form, and a boolean
                                // column prints as "True" or "False". "True" becomes "1"; anything
                                // else, including the empty string from DBNull, becomes "0". The
                                // digit is later written unquoted into the ispaid column.
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }

                                DataTable dtthis;
                                string id;
                                // Exceptions raised in this block are absorbed. A prev table with
                                // no rows makes Rows[0] throw, and a non-numeric entry makes
                                // Convert.ToDecimal throw. In both cases OpeningBalance keeps the
                                // text as entered.
                                try
                                {
                                    // Carry-forward needs a remainder strictly above zero. A
                                    // Balance of 0, or a negative one where more was taken than
                                    // opened, is neither added nor subtracted.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        // A non-accruing leave type starts the new year with only
                                        // the entered amount, whatever was left over.
                                        if (isAccrual == "1")
                                        {
                                            // An entry of 10 plus a previous Balance of 7.5 gives
                                            // the string "17.5". That string is converted to
                                            // decimal again when the row is written.
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave1.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave1.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {


                                }

                                id = empid;
                                // This dbtype check selects the write path. The Access path
                                // replaces the row itself, and the other path passes the values to
                                // BusinessObject.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Deletes any existing row for this year, leave code and
                                    // employee first, so saving the same year again replaces the
                                    // opening instead of adding a second row. The delete goes
                                    // through InsertData, the same call used for the insert.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave1.Text + "' and empid=" + EmpId + "");
                                    // Columns written: LeaveTypeId from lblLeave1.TabIndex, YearNo
                                    // from txtYear, Opening from the computed balance, LtypeCode
                                    // from the label text, EmpId, and ispaid from the "1"/"0"
                                    // accrual digit. The values are concatenated into the
                                    // statement text, with Opening in the decimal's ToString form.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave1.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave1.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {
                                    // On non-Access databases the write is passed to
                                    // BusinessObject.Update_MstLeaveOpening with the label's
                                    // TabIndex, the year, the computed balance and the leave code
                                    // as arguments.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave1.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave1.Text);

                                }
                                OpeningBalance = txtLeave1.Text;
                            }

                            // Slot 2 follows the same steps as slot 1, keyed on txtLeave2 and
                            // lblLeave2. It reads the previous year, looks up the accrual flag,
                            // optionally carries the remainder forward and writes the row.
                            if (txtLeave2.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // Example: left blank, this slot starts at "0". If the
                                    // previous year's opening was 8 and 8 were taken, Balance is
                                    // 0, nothing is carried and 0 is written.
                                    if (txtLeave2.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave2.Text;

                                    }
                                }

                                // Years again come from txtYear. An entry of 2025 queries 2024 for
                                // the carry-forward and writes YearNo 2025.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                string isAccrual = "";
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year opening, consumption and remainder for
                                    // lblLeave2's code. The consumption subquery appears twice,
                                    // once for Consume and once inside the Balance subtraction, so
                                    // both columns use the same sum.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave2.Text + "'");
                                    // Accrual flag lookup for lblLeave2's code. Its result decides
                                    // both the carry-forward and the ispaid value written below.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave2.Text + "'");
                                }
                                else
                                {
                                    // SQL Server form of the previous-year read. ISNULL keeps
                                    // Balance numeric when the employee has no attendance rows for
                                    // that code in prevyear.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave2.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave2.Text + "'");
                                }
                                // Reads the flag from the first row, outside the try. A code
                                // missing from Mst_LeaveType raises an exception out of the
                                // handler, so later slots and employees are not processed.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // The flag is normalised to "1" or "0"; any value other than the
                                // exact text "True" counts as not accruing.
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                // The try wraps only the carry-forward. An empty previous-year
                                // table, or a non-numeric entry in txtLeave2, leaves
                                // OpeningBalance exactly as typed.
                                try
                                {
                                    // Balance is read through its trimmed string form before
                                    // conversion, so a value such as 6.00 compares as 6 against
                                    // zero.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Example: entered 4 and previous remainder 6 give
                                            // "10" for an accruing type. A non-accruing type would
                                            // keep "4".
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave2.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave2.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Write for slot 2: delete then insert on Access, or the
                                // BusinessObject call on other databases.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // The delete matches year, code and employee, so only this
                                    // employee's slot-2 row for the chosen year is replaced.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave2.Text + "' and empid=" + EmpId + "");
                                    // LeaveTypeId comes from lblLeave2.TabIndex, so the stored id
                                    // is the label's tab order value as set on the form.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave2.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave2.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }

                                else
                                {
                                    // Non-Access write for slot 2, with the same four arguments as
                                    // slot 1 but read from lblLeave2 and the slot-2 balance.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave2.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave2.Text);


                                }
                                OpeningBalance = txtLeave2.Text;
                            }



                            // Slot 3 repeats the sequence with txtLeave3 and lblLeave3. Here
                            // isAccrual is declared after the reads, but it is used the same way.
                            if (txtLeave3.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // An empty txtLeave3 becomes "0", so the slot still gets a row
                                    // when it is visible.
                                    if (txtLeave3.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave3.Text;

                                    }
                                }

                                // prevyear is one less than the typed year. With 2024 typed, the
                                // query below filters on YearNo 2023 and year(DateOffice) 2023.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year row for lblLeave3's code. If the employee had
                                    // no slot-3 opening that year, no row comes back and the
                                    // carry-forward is skipped through the catch.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave3.Text + "'");
                                    // Accrual flag for lblLeave3's code. It is read on the same
                                    // backend branch as the previous-year query.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave3.Text + "'");

                                }
                                else
                                {
                                    // Non-Access version of the slot-3 previous-year read, run
                                    // through Database.constr.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave3.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave3.Text + "'");
                                }
                                string isAccrual = "";
                                // Takes the first row's isAccrual as text. A boolean true prints
                                // "True", which the check below turns into "1".
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                // Protects only the carry-forward arithmetic. Failures here keep
                                // the entered value, and the write below still runs.
                                try
                                {
                                    // Example: a previous opening of 15 with 3 taken gives Balance
                                    // 12. That is above zero, so the accrual check runs next.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Entered 5 plus Balance 12 gives "17" for an accruing
                                            // type. That value goes into both the Access insert
                                            // and the BusinessObject call.
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave3.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave3.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 3's write branch, chosen by the same dbtype string as the
                                // reads.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Removes this employee's existing slot-3 row for the typed
                                    // year before inserting, so reruns overwrite rather than
                                    // duplicate.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave3.Text + "' and empid=" + EmpId + "");
                                    // The insert carries isAccrual unquoted, so the ispaid column
                                    // receives the number 1 or 0.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave3.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave3.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {

                                    // Non-Access write for slot 3 with lblLeave3's TabIndex, the
                                    // year, the computed balance and lblLeave3's code.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave3.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave3.Text);

                                }
                                OpeningBalance = txtLeave3.Text;
                            }

                            // Slot 4 processes txtLeave4 and lblLeave4 in the same order. In this
                            // block accrualTable starts as null and both branches then assign it.
                            if (txtLeave4.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave4 becomes "0". Any other text, even
                                    // whitespace, is kept as is and later fails decimal
                                    // conversion.
                                    if (txtLeave4.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave4.Text;

                                    }
                                }

                                // Years for slot 4 are recomputed from txtYear, as in every block.
                                // The results are the same as in earlier slots of the same click.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev;

                                DataTable accrualTable = null;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year remainder for lblLeave4's code on Access.
                                    // Balance equals Opening minus the IIf-guarded sum of
                                    // LeaveAmount.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave4.Text + "'");
                                    // Access accrual lookup for lblLeave4's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave4.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave4's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave4.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave4.Text + "'");
                                }
                                string isAccrual = "";
                                // First row's isAccrual, read outside the try. An unknown code
                                // stops the whole save at this point.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // Example for a non-accruing type: a previous Balance of 9 is
                                    // positive, but the inner check fails, so an entry of 6 stays
                                    // 6.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Only accruing types reach this addition. The sum is
                                            // turned back into a string because OpeningBalance is
                                            // a string throughout.
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave4.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave4.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 4's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // This delete is scoped to YearNo, LtypeCode and empid, so
                                    // other years and other leave codes for the same employee are
                                    // untouched.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave4.Text + "' and empid=" + EmpId + "");
                                    // The Opening value is the decimal conversion of the possibly
                                    // carried-forward string, placed into the statement text.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave4.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave4.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }

                                else
                                {
                                    // Non-Access write for slot 4, using lblLeave4's TabIndex and
                                    // code.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave4.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave4.Text);

                                }
                                OpeningBalance = txtLeave4.Text;
                            }
                            // Slot 5 runs the same read, accrue and write sequence for txtLeave5
                            // and lblLeave5.
                            if (txtLeave5.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave5 becomes "0".
                                    if (txtLeave5.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave5.Text;

                                    }
                                }

                                // Example: typing 2030 gives prevyear 2029 for the remainder query
                                // and curyear 2030 for the stored YearNo.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year read for lblLeave5's code. If consumption
                                    // exceeded the opening, say 10 opened and 12 taken, Balance
                                    // comes back as -2.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave5.Text + "'");
                                    // Access accrual lookup for lblLeave5's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave5.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave5's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave5.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave5.Text + "'");
                                }
                                string isAccrual = "";
                                // Reads the first row's accrual flag for slot 5.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // A Balance of -2 fails this test, so a negative remainder
                                    // never lowers the new opening. The entered amount is written
                                    // as is.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Positive remainders for accruing types are added.
                                            // For example, 3 entered with 2 left gives "5".
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave5.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave5.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 5's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Clears this employee's slot-5 row for the typed year before
                                    // the insert.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave5.Text + "' and empid=" + EmpId + "");
                                    // Insert for slot 5. LeaveTypeId comes from lblLeave5.TabIndex
                                    // and ispaid from the accrual digit.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave5.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave5.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {
                                    // Non-Access write for slot 5.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave5.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave5.Text);

                                }
                                OpeningBalance = txtLeave5.Text;
                            }

                            // Slot 6 applies the same steps to txtLeave6 and lblLeave6.
                            if (txtLeave6.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave6 becomes "0".
                                    if (txtLeave6.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave6.Text;

                                    }
                                }

                                // Years for slot 6, derived again from txtYear.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year read for lblLeave6's code. For an employee
                                    // with no opening row in prevyear, the result has zero rows.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave6.Text + "'");
                                    // Access accrual lookup for lblLeave6's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave6.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave6's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave6.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave6.Text + "'");
                                }
                                string isAccrual = "";
                                // Accrual flag for slot 6, read from the first row.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // With zero rows in prev, Rows[0] throws here. The catch then
                                    // skips the carry-forward, and the slot-6 entry is written
                                    // unchanged even for an accruing type.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // When a previous row does exist and is positive, it
                                            // is added. For example, 7 entered with 1 left gives
                                            // "8".
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave6.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave6.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 6's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Deletes the current slot-6 row for this employee and year.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave6.Text + "' and empid=" + EmpId + "");
                                    // Insert for slot 6, using lblLeave6's TabIndex and code.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave6.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave6.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {
                                    // Non-Access write for slot 6.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave6.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave6.Text);

                                }
                                OpeningBalance = txtLeave6.Text;
                            }
                            // Slot 7 repeats the sequence for txtLeave7 and lblLeave7.
                            if (txtLeave7.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave7 becomes "0".
                                    if (txtLeave7.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave7.Text;

                                    }
                                }

                                // Years for slot 7.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year read for lblLeave7's code. Fractional
                                    // LeaveAmount values are summed as stored, so Balance can hold
                                    // a fraction.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave7.Text + "'");
                                    // Access accrual lookup for lblLeave7's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave7.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave7's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave7.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave7.Text + "'");
                                }
                                string isAccrual = "";
                                // Accrual flag for slot 7.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // Fractional remainders also pass when above zero. For
                                    // example, 0.5 left is carried for an accruing type.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Example with fractions: 2.5 entered plus 1.25 left
                                            // gives "3.75", which is the Opening written below.
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave7.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave7.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 7's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Deletes this employee's slot-7 row for the typed year.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave7.Text + "' and empid=" + EmpId + "");
                                    // Insert for slot 7, using lblLeave7's TabIndex and code.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave7.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave7.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {
                                    // Non-Access write for slot 7.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave7.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave7.Text);

                                }
                                OpeningBalance = txtLeave7.Text;
                            }

                            // Slot 8 follows the same pattern for txtLeave8 and lblLeave8.
                            if (txtLeave8.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave8 becomes "0".
                                    if (txtLeave8.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave8.Text;

                                    }
                                }

                                // Example at a boundary year: 2000 typed gives prevyear 1999. The
                                // year() filter in the queries compares against that integer.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year read for lblLeave8's code.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave8.Text + "'");
                                    // Access accrual lookup for lblLeave8's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave8.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave8's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave8.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave8.Text + "'");
                                }
                                string isAccrual = "";
                                // Accrual flag for slot 8.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // Positive previous remainder check for slot 8.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Adds the slot-8 remainder for accruing types. For
                                            // example, 12 entered with 3 left gives "15".
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave8.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave8.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 8's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Deletes this employee's slot-8 row for the typed year.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave8.Text + "' and empid=" + EmpId + "");
                                    // Insert for slot 8, using lblLeave8's TabIndex and code.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave8.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave8.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {
                                    // Non-Access write for slot 8.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave8.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave8.Text);

                                }
                                OpeningBalance = txtLeave8.Text;
                            }

                            // Slot 9 follows the same pattern for txtLeave9 and lblLeave9.
                            if (txtLeave9.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave9 becomes "0".
                                    if (txtLeave9.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave9.Text;

                                    }
                                }

                                // Years for slot 9.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year read for lblLeave9's code.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave9.Text + "'");
                                    // Access accrual lookup for lblLeave9's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave9.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave9's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave9.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave9.Text + "'");
                                }
                                string isAccrual = "";
                                // Accrual flag for slot 9.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // Positive previous remainder check for slot 9.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Carry-forward for slot 9. Saving the same year twice
                                            // rereads the same previous-year remainder, so the
                                            // second save writes the same total, not a doubled
                                            // one.
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave9.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave9.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 9's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Because this delete runs before every insert, a repeated
                                    // save for slot 9 leaves exactly one row for this employee,
                                    // year and code.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave9.Text + "' and empid=" + EmpId + "");
                                    // Insert for slot 9, using lblLeave9's TabIndex and code.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave9.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave9.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {
                                    // Non-Access write for slot 9.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave9.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave9.Text);

                                }
                                OpeningBalance = txtLeave9.Text;
                            }

                            // Slot 10 follows the same pattern for txtLeave10 and lblLeave10.
                            if (txtLeave10.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave10 becomes "0".
                                    if (txtLeave10.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave10.Text;

                                    }
                                }

                                // Years for slot 10.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year read for lblLeave10's code.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave10.Text + "'");
                                    // Access accrual lookup for lblLeave10's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave10.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave10's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave10.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave10.Text + "'");
                                }
                                string isAccrual = "";
                                // Accrual flag for slot 10.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // If the box was blank and no previous row exists, the catch
                                    // leaves "0", and a 0 opening is written.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Carry-forward for slot 10. A blank entry with 4 left
                                            // gives "4" for an accruing type.
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave10.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave10.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 10's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Deletes this employee's slot-10 row for the typed year.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave10.Text + "' and empid=" + EmpId + "");
                                    // Insert for slot 10, using lblLeave10's TabIndex and code.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave10.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave10.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {

                                    // Non-Access write for slot 10.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave10.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave10.Text);

                                }
                                OpeningBalance = txtLeave10.Text;
                            }

                            // Slot 11 follows the same pattern for txtLeave11 and lblLeave11.
                            if (txtLeave11.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave11 becomes "0".
                                    if (txtLeave11.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave11.Text;

                                    }
                                }

                                // Years for slot 11.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access previous-year read for lblLeave11's code. If the
                                    // employee took no slot-11 leave that year, Sum is Null and
                                    // IIf makes Consume 0, so Balance equals the old Opening.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave11.Text + "'");
                                    // Access accrual lookup for lblLeave11's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave11.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave11's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave11.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave11.Text + "'");
                                }
                                string isAccrual = "";
                                // Accrual flag for slot 11.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // Positive previous remainder check for slot 11.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Example with nothing taken: an old opening of 9 is
                                            // carried in full, so 9 entered becomes "18" for an
                                            // accruing type.
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave11.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave11.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 11's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Deletes this employee's slot-11 row for the typed year.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave11.Text + "' and empid=" + EmpId + "");
                                    // Insert for slot 11, using lblLeave11's TabIndex and code.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave11.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave11.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {
                                    // Non-Access write for slot 11.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave11.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave11.Text);

                                }
                                OpeningBalance = txtLeave11.Text;
                            }

                            // Slot 12 is the last slot block. It runs the same sequence for
                            // txtLeave12 and lblLeave12 before the loop moves to the next checked
                            // employee.
                            if (txtLeave12.Visible == true)
                            {
                                string OpeningBalance = Convert.ToString(0);
                                {
                                    // A blank txtLeave12 becomes "0".
                                    if (txtLeave12.Text.Length == 0)
                                    {
                                        OpeningBalance = "0";
                                    }
                                    else
                                    {
                                        OpeningBalance = txtLeave12.Text;

                                    }
                                }

                                // Years for slot 12.
                                int prevyear = Convert.ToInt32(txtYear.Text) - 1;
                                int curyear = Convert.ToInt32(txtYear.Text);
                                DataTable prev, accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Previous-year read for lblLeave12's code.
                                    prev = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave12.Text + "'");
                                    // Access accrual lookup for lblLeave12's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave12.Text + "'");

                                }
                                else
                                {
                                    // SQL Server previous-year read for lblLeave12's code.
                                    prev = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + prevyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + prevyear + "  and m.LtypeCode='" + lblLeave12.Text + "'");
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + lblLeave12.Text + "'");
                                }
                                string isAccrual = "";
                                // Accrual flag for slot 12.
                                isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                if (isAccrual == "True")
                                {
                                    isAccrual = "1";
                                }
                                else
                                {
                                    isAccrual = "0";
                                }
                                DataTable dtthis;
                                string id;
                                try
                                {
                                    // Positive previous remainder check for slot 12.
                                    if (Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isAccrual == "1")
                                        {
                                            // Carry-forward for slot 12. For example, 1 entered
                                            // with 0.5 left gives "1.5".
                                            OpeningBalance = (Convert.ToDecimal(OpeningBalance) + Convert.ToDecimal(prev.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtthis = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave12.Text + "'");

                                }
                                else
                                {
                                    dtthis = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=" + EmpId + " and year(DateOffice)=" + curyear + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=" + EmpId + " and YearNo=" + curyear + " and m.LtypeCode='" + lblLeave12.Text + "'");
                                }

                                if (dtthis != null && dtthis.Rows.Count > 0)
                                {

                                }
                                id = empid;
                                // Slot 12's write branch.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Deletes this employee's slot-12 row for the typed year.
                                    AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + lblLeave12.Text + "' and empid=" + EmpId + "");
                                    // Insert for slot 12, using lblLeave12's TabIndex and code.
                                    string SQL = "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (" + lblLeave12.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(OpeningBalance) + ",'" + lblLeave12.Text + "'," + EmpId + "," + isAccrual + ") ";
                                    int result2 = AccessDataBase.InsertData(SQL);
                                }
                                else
                                {

                                    // Non-Access write for slot 12. This is the last write for the
                                    // current employee.
                                    int result = BusinessObject.Update_MstLeaveOpening(lblLeave12.TabIndex, Convert.ToInt32(txtYear.Text), Convert.ToDecimal(OpeningBalance), lblLeave12.Text);


                                }
                                OpeningBalance = txtLeave12.Text;
                            }

                        }
                    }
                    // Reached only after the loop has run over every checked employee. This closes
                    // the wait form opened before the loop.
                    wf1.Close();
                    // The confirmation is shown once for the whole batch, not once per employee or
                    // slot.
                    MessageBox.Show(" Balance Entry Done.");
                }
            }
        }
    }
}
