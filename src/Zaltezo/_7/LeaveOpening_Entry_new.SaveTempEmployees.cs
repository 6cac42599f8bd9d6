/*
 * Carries each employee's unused leave into a new year and saves the resulting openings when the
 * save button is pressed. Each of up to twelve leave slots on the form is processed if its opening
 * box is visible, and a slot is saved for every employee listed in Temp_EmpId. For each employee
 * and slot, the handler reads last year's opening for the slot's leave code, subtracts that year's
 * LeaveAmount total from TRan_Attendance to get a balance, and checks whether the leave type
 * accrues. A positive balance of an accruing type is added to the typed opening before it is
 * written. Database.dbtype chooses between the AccessDataBase path, which deletes and reinserts
 * the row, and the Database/BusinessObject path, while SqlText and SqlNumber format the values
 * spliced into SQL text.
 */
using TelreVo;
using System;
using System.Data;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class LeaveOpening_Entry_new : Form
    {
        /// <summary>
        /// Runs entirely on the UI thread, handling the twelve slots in order from 1 to 12. Slot N
        /// pairs three controls: txtLeaveN holds the opening the user typed, lblLeaveN.Text is the
        /// leave type code, and lblLeaveN.TabIndex is the number stored as LeaveTypeId. Temp_EmpId
        /// must already hold the employee ids to update before the click. An exception raised
        /// outside the per-employee try blocks ends the handler at that point. Writes made for
        /// earlier slots and employees remain, and later ones are not made.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only an empty year box is rejected here. Text that is not a whole number gets past
            // this check and later throws from Convert.ToInt32 when the previous year is computed.
            if (this.txtYear.Text == "")
            {
                // Nothing is read or written when the year is missing; the handler returns right
                // after this message.
                MessageBox.Show("Message: Please Enter year No First");
                return;
            }
            else
            {
                // The wait form is shown without blocking, and all the work below runs on this
                // same thread. The form is closed near the end of the handler, after the last slot
                // finishes.
                WaitForm waitForm = new WaitForm();
                waitForm.Show();

                // A slot is handled only while its opening box is visible. For a hidden slot, the
                // stored openings for that leave code are left as they are for every employee.
                if (this.txtLeave1.Visible)
                {
                    // openingText is the value that will be saved for the current employee. It
                    // starts as the typed text and may be replaced by that text plus the carried
                    // balance.
                    string openingText = "";
                    DataTable employees;

                    // When Database.dbtype equals "MS ACCESS", the AccessDataBase helper is used.
                    // Any other value goes through Database.ExecuteTextDataTable with
                    // Database.constr. The same test is repeated before each query and write
                    // further down.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Temp_EmpId supplies the employees to update, and only its Empid column
                        // is read. If the table has no rows, the loop below runs zero times and
                        // nothing is saved for this slot.
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // Runs once per employee row; with N rows the index goes from 0 to N-1. Each
                    // pass makes one balance query, one leave-type query and one write, so a slot
                    // costs about three round trips per employee.
                    for (int i = 0; i <= employees.Rows.Count - 1; i++)
                    {
                        // Set back to the typed opening at the start of every pass. This way a
                        // balance added for one employee is never carried over to the next.
                        openingText = this.txtLeave1.Text;
                        // Balances come from the year before the one typed. A year entry of Y
                        // looks up openings with YearNo Y-1 and attendance whose DateOffice falls
                        // in year Y-1. The year box is parsed again on every pass.
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Balance is last year's Opening minus the total LeaveAmount booked
                            // against the same code for this employee in that year. IIf(Sum(...)
                            // Is Null, 0, ...) counts an employee with no attendance rows as 0
                            // consumed, so Balance then equals Opening. Example: Opening 12 with
                            // attendance amounts 2 and 3 gives Consume 5 and Balance 7. If the
                            // employee had no Mst_LeaveOpening row for last year, the result has
                            // no rows.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave1.Text),
                            "'"
                            }));
                        }
                        else
                        {
                            // Same balance query for the other database type, with
                            // isnull(sum(LeaveAmount),0) in place of the IIf null test. As on the
                            // Access side, the employee id goes in through SqlNumber, the code
                            // through SqlText, and the year as an int.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave1.Text),
                            "'"
                            }));
                        }

                        // isAccrual first holds the leave type's isAccrual value as text, then is
                        // reduced to "1" or "0". That digit later goes into the ispaid column of
                        // the insert.
                        string isAccrual = "";
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The leave type row is matched on the slot's code alone. So the same
                            // result comes back for every employee in this loop, one query per
                            // pass.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave1.Text) + "'");
                        }
                        else
                        {
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave1.Text) + "'");
                        }

                        // The first row is read outside the try block. If the code has no
                        // Mst_LeaveType row, Rows[0] throws here, which ends the handler before
                        // the wait form is closed.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // A boolean column turns into "True" or "False" through ToString, so only
                        // "True" becomes "1". Any other text becomes "0", including the empty
                        // string that a DBNull value produces.
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Any exception in the carry step is caught and ignored, and openingText
                        // stays as typed. This covers three cases: last year's row is missing
                        // (Rows[0] throws), Balance does not parse, or the typed opening is not a
                        // number.
                        try
                        {
                            // Only a positive balance is carried. A zero or negative balance, such
                            // as Opening 10 with 12 consumed giving -2, leaves the typed opening
                            // as it is and never lowers it.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                // A leave type that does not accrue never carries anything,
                                // however large its balance is.
                                if (isAccrual == "1")
                                {
                                    // Example: a typed opening of 10 and a Balance of 7 give
                                    // openingText "17". The sum is converted back to text with
                                    // decimal.ToString under the current culture, and that text is
                                    // what the write below uses.
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        // On the Access path the row is rewritten directly with a delete followed
                        // by an insert. On the other path the values are passed to
                        // BusinessObject.Update_MstLeaveOpening.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The existing row for this year, leave code and employee is deleted
                            // before the insert, so saving twice replaces the row instead of
                            // duplicating it. The opening is converted first, so an entry that is not
                            // a number throws before the delete removes the row.
                            Convert.ToDecimal(openingText);
                            // The delete matches the typed year, not the previous one, along with
                            // the slot's code and this employee. It therefore clears only the row
                            // that the insert below replaces, and last year's row that fed the
                            // balance is kept.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave1.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString())
                            }));

                            // Values in column order: the label's TabIndex as LeaveTypeId, the
                            // typed year, the final opening through SqlNumber, the code through
                            // SqlText, the employee id through SqlNumber, and the accrual digit as
                            // ispaid.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave1.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            SqlNumber(openingText),
                            ",'",
                            SqlText(this.lblLeave1.Text),
                            "',",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Both the delete and this insert are sent through InsertData, the
                            // delete first. Each runs as its own call.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // The other write path receives the label's TabIndex, the typed year,
                            // the opening as a decimal, and the leave code. Its int return value
                            // is stored in result. A non-numeric opening makes Convert.ToDecimal
                            // throw here, outside any try block.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave1.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave1.Text);
                        }

                        // Puts the typed text back after the write. The next pass also resets it
                        // at its start.
                        openingText = this.txtLeave1.Text;
                    }
                }

                // Slot 2 follows slot 1's steps using txtLeave2, lblLeave2 and loop index j. Here
                // each database branch runs both the balance query and the leave-type query
                // together.
                if (this.txtLeave2.Visible)
                {
                    // Holds the opening to save for the current employee in slot 2.
                    string openingText = "";
                    DataTable employees;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Temp_EmpId is read again for each slot instead of being shared between
                        // slots. An empty table means nothing is saved for slot 2.
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // j visits every row of employees, and each pass works only on
                    // employees.Rows[j]["Empid"].
                    for (int j = 0; j <= employees.Rows.Count - 1; j++)
                    {
                        // Each employee starts from the value typed in slot 2's box, so carried
                        // balances never add up across employees.
                        openingText = this.txtLeave2.Text;
                        // A year entry of Y gives Y-1, used both as the YearNo of last year's
                        // opening and as the attendance year.
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;
                        string isAccrual = "";

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Last year's balance for slot 2's code. If the employee has no
                            // opening row for that year, the result is empty, and the try block
                            // below treats that as no carry.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[j]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[j]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[j]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave2.Text),
                            "'"
                            }));
                            // Looks up whether slot 2's leave type accrues. The answer is the same
                            // for every employee in this loop.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave2.Text) + "'");
                        }
                        else
                        {
                            // Same balance query in isnull form, followed by the leave-type lookup
                            // for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[j]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[j]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[j]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave2.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave2.Text) + "'");
                        }

                        // A code with no leave-type row throws here, before the try block, and
                        // stops the handler.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Maps the text "True" to "1"; "False", an empty value or any other text
                        // maps to "0".
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // A missing previous-year row, a Balance that does not parse, or a
                        // non-numeric typed opening all leave openingText unchanged.
                        try
                        {
                            // Balances of zero or less are not carried forward.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // Example: a typed 5 and a Balance of 2.5 give "7.5" as the
                                    // opening saved for this employee.
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // The choice of write path follows the same dbtype test as the reads
                        // above.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // As in slot 1, the opening is parsed before the delete. A bad entry
                            // stops the handler while the old row for this year is still there.
                            Convert.ToDecimal(openingText);
                            // Removes any row for the typed year, slot 2's code and this employee,
                            // so saving the slot twice leaves a single row.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave2.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[j]["Empid"].ToString())
                            }));

                            // The opening goes in through SqlNumber. It has already passed
                            // Convert.ToDecimal above, so it is numeric text at this point.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave2.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            SqlNumber(openingText),
                            ",'",
                            SqlText(this.lblLeave2.Text),
                            "',",
                            SqlNumber(employees.Rows[j]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Written right after the delete, so the new row takes the place of
                            // the removed one.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // The non-Access write for slot 2 takes the same four values as slot
                            // 1. A non-numeric opening throws here.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave2.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave2.Text);
                        }

                        // Restores the typed value; the loop also resets it at the start of the
                        // next pass.
                        openingText = this.txtLeave2.Text;
                    }
                }

                // Slot 3 repeats the per-employee carry using txtLeave3, lblLeave3 and loop index
                // k.
                if (this.txtLeave3.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    // Employee ids are read again for slot 3, either from Access or from
                    // Database.constr.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // With zero rows in Temp_EmpId, this loop does not run and slot 3 saves
                    // nothing.
                    for (int k = 0; k <= employees.Rows.Count - 1; k++)
                    {
                        // The value typed for slot 3 is the base opening for each employee.
                        openingText = this.txtLeave3.Text;
                        // The year box is parsed once per employee. Text like "abc" throws
                        // FormatException here, after any earlier slots have already been saved.
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Gets Opening, the consumed total and Balance for slot 3's code from
                            // last year's master row. At most the row matching this employee, year
                            // and code is expected to feed the carry, because only Rows[0] is
                            // read.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[k]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[k]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[k]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave3.Text),
                            "'"
                            }));
                            // Accrual flag for slot 3's leave type, read by code only.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave3.Text) + "'");
                        }
                        else
                        {
                            // Same balance query using isnull, for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[k]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[k]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[k]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave3.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave3.Text) + "'");
                        }

                        // Filled from the first leave-type row in the next line; a code with no
                        // such row throws outside the try block.
                        string isAccrual = "";
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Turns the boolean text into the digit written as ispaid.
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Failures while computing the carry are ignored here, so the typed value
                        // is saved as it is.
                        try
                        {
                            // Trim is applied before parsing, so a Balance padded with spaces
                            // still converts.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // The carry is the typed opening plus the positive balance;
                                    // for example, 8 plus 4 gives "12".
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access write for slot 3: delete, then insert.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // A non-numeric opening throws here, before the delete, so the
                            // existing row survives.
                            Convert.ToDecimal(openingText);
                            // Clears this year's row for slot 3's code and this employee before
                            // the insert.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave3.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[k]["Empid"].ToString())
                            }));

                            // TabIndex of lblLeave3 is what gets written as LeaveTypeId, and the
                            // accrual digit is written as ispaid.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave3.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            SqlNumber(openingText),
                            ",'",
                            SqlText(this.lblLeave3.Text),
                            "',",
                            SqlNumber(employees.Rows[k]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Sends the insert built above through the same InsertData call that
                            // ran the delete.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 3, with the opening converted to decimal
                            // when the call is made.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave3.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave3.Text);
                        }

                        // Puts the typed slot 3 value back after the write.
                        openingText = this.txtLeave3.Text;
                    }
                }

                // Slot 4 uses txtLeave4, lblLeave4 and loop index l.
                if (this.txtLeave4.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    // The employee list is fetched again for slot 4.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // One pass per Temp_EmpId row, in table order.
                    for (int l = 0; l <= employees.Rows.Count - 1; l++)
                    {
                        // Each pass starts from the value typed in slot 4.
                        openingText = this.txtLeave4.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        // Starts as null, but both branches below assign it before it is read.
                        DataTable accrualTable = null;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Previous-year balance for slot 4's code, with a null consumed total
                            // counted as 0 through IIf.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[l]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[l]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[l]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave4.Text),
                            "'"
                            }));
                            // Reads the accrual flag of slot 4's leave type.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave4.Text) + "'");
                        }
                        else
                        {
                            // Same balance query for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[l]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[l]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[l]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave4.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave4.Text) + "'");
                        }

                        string isAccrual = "";
                        // Needs at least one leave-type row; Rows[0] on an empty result throws.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Only the exact text "True" counts as accruing.
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // If this block throws at any point, openingText keeps the typed value for
                        // this employee.
                        try
                        {
                            // A carried amount is added only when the balance is above zero.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // The positive balance is added to the typed opening. For
                                    // example, 6 plus 0.5 gives "6.5".
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 4.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The opening is checked for a numeric value before the row is
                            // removed.
                            Convert.ToDecimal(openingText);
                            // Removes this year's slot 4 row for the employee so the insert does
                            // not add a duplicate.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave4.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[l]["Empid"].ToString())
                            }));

                            // Builds the insert with SqlNumber for the opening and employee id and
                            // SqlText for the code.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave4.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            SqlNumber(openingText),
                            ",'",
                            SqlText(this.lblLeave4.Text),
                            "',",
                            SqlNumber(employees.Rows[l]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Inserts the new opening row for slot 4.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 4.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave4.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave4.Text);
                        }

                        // Restores the typed slot 4 value.
                        openingText = this.txtLeave4.Text;
                    }
                }

                // Slot 5 uses txtLeave5, lblLeave5 and loop index m. Inside the SQL text, m is
                // also the table alias for Mst_LeaveOpening, which is unrelated to this variable.
                if (this.txtLeave5.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    // Reads the employees for slot 5.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // m indexes employees.Rows from 0 to Count-1.
                    for (int m = 0; m <= employees.Rows.Count - 1; m++)
                    {
                        // Starts each employee from slot 5's typed opening.
                        openingText = this.txtLeave5.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Last year's opening minus consumed leave for slot 5's code and this
                            // employee.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[m]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[m]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[m]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave5.Text),
                            "'"
                            }));
                            // Slot 5's accrual flag, keyed by code.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave5.Text) + "'");
                        }
                        else
                        {
                            // The isnull form of the balance query.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[m]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[m]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[m]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave5.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave5.Text) + "'");
                        }

                        string isAccrual = "";
                        // Reads the first leave-type row; an empty result throws before the try
                        // block.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // The digit chosen here is written both for the carry decision and as
                        // ispaid.
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Parsing or row-lookup failures in the carry are ignored.
                        try
                        {
                            // Zero and negative balances leave the typed value unchanged.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // An accruing type with a positive balance has that balance
                                    // added, so 3 plus 9 gives "12".
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 5.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Checks that the opening is numeric before deleting.
                            Convert.ToDecimal(openingText);
                            // Deletes this year's row for slot 5's code and the employee.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave5.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[m]["Empid"].ToString())
                            }));

                            // Insert text for slot 5, using SqlNumber for the opening.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave5.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            SqlNumber(openingText),
                            ",'",
                            SqlText(this.lblLeave5.Text),
                            "',",
                            SqlNumber(employees.Rows[m]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Writes the new row for slot 5.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 5.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave5.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave5.Text);
                        }

                        // Restores the typed slot 5 value.
                        openingText = this.txtLeave5.Text;
                    }
                }

                // Slot 6 uses txtLeave6, lblLeave6 and loop index n. From this slot on, the Access
                // insert puts the opening in as a decimal instead of through SqlNumber.
                if (this.txtLeave6.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    // Employee ids for slot 6.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // One write per employee row for slot 6.
                    for (int n = 0; n <= employees.Rows.Count - 1; n++)
                    {
                        // Typed base opening for slot 6.
                        openingText = this.txtLeave6.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Balance for slot 6 from last year's opening and attendance.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[n]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[n]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[n]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave6.Text),
                            "'"
                            }));
                            // Slot 6's accrual flag.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave6.Text) + "'");
                        }
                        else
                        {
                            // Balance query for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[n]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[n]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[n]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave6.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave6.Text) + "'");
                        }

                        string isAccrual = "";
                        // Throws outside the try block if slot 6's code has no leave-type row.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Reduces the boolean text to "1" or "0".
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Carry failures are ignored for slot 6.
                        try
                        {
                            // A balance must be above zero to be carried.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // For example, a typed 0 and a balance of 4 give "4", so a
                                    // slot left at zero still receives last year's remainder.
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 6.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Validates the opening before the row is deleted.
                            Convert.ToDecimal(openingText);
                            // Removes this year's slot 6 row for the employee.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave6.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[n]["Empid"].ToString())
                            }));

                            // Here string.Concat turns the decimal into text with its own ToString
                            // under the current culture, instead of using SqlNumber. For example,
                            // 17.5m becomes "17.5" when the culture's decimal separator is a
                            // point.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave6.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            Convert.ToDecimal(openingText),
                            ",'",
                            SqlText(this.lblLeave6.Text),
                            "',",
                            SqlNumber(employees.Rows[n]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Inserts slot 6's new row.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 6.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave6.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave6.Text);
                        }

                        // Restores the typed slot 6 value.
                        openingText = this.txtLeave6.Text;
                    }
                }

                // Slot 7 uses txtLeave7 and lblLeave7, with the loop index named i again.
                if (this.txtLeave7.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    // Employee ids for slot 7.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // Each Temp_EmpId row gets its own slot 7 opening.
                    for (int i = 0; i <= employees.Rows.Count - 1; i++)
                    {
                        // Typed base opening for slot 7.
                        openingText = this.txtLeave7.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Previous-year balance for slot 7's code.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave7.Text),
                            "'"
                            }));
                            // Slot 7's accrual flag.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave7.Text) + "'");
                        }
                        else
                        {
                            // Balance query for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave7.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave7.Text) + "'");
                        }

                        string isAccrual = "";
                        // Slot 7's code must exist in Mst_LeaveType, or this line throws.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Maps "True" to "1" and everything else to "0".
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Carry failures leave the typed value in place.
                        try
                        {
                            // No carry when the balance is zero or negative.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // The positive balance is added to the typed value.
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 7.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Parses the opening before the delete runs.
                            Convert.ToDecimal(openingText);
                            // Deletes this year's slot 7 row for the employee.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave7.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString())
                            }));

                            // As in slot 6, the opening goes into the text as a decimal through
                            // Concat.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave7.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            Convert.ToDecimal(openingText),
                            ",'",
                            SqlText(this.lblLeave7.Text),
                            "',",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Inserts slot 7's row.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 7.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave7.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave7.Text);
                        }

                        // Restores the typed slot 7 value.
                        openingText = this.txtLeave7.Text;
                    }
                }

                // Slot 8 uses txtLeave8 and lblLeave8.
                if (this.txtLeave8.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    // Employee ids for slot 8.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // Loops over every employee for slot 8.
                    for (int i = 0; i <= employees.Rows.Count - 1; i++)
                    {
                        // Typed base opening for slot 8.
                        openingText = this.txtLeave8.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Balance for slot 8 from last year's opening and attendance.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave8.Text),
                            "'"
                            }));
                            // Slot 8's accrual flag.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave8.Text) + "'");
                        }
                        else
                        {
                            // Balance query for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave8.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave8.Text) + "'");
                        }

                        string isAccrual = "";
                        // An empty leave-type result throws here and ends the handler.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Converts the flag text to a digit.
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Carry failures are ignored for slot 8.
                        try
                        {
                            // Only positive balances are carried.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // Adds the balance; for example, 2 plus 1.5 gives "3.5".
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 8.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Checks the opening before deleting.
                            Convert.ToDecimal(openingText);
                            // Deletes this year's slot 8 row for the employee.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave8.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString())
                            }));

                            // Opening placed as a decimal, as in slots 6 and 7.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave8.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            Convert.ToDecimal(openingText),
                            ",'",
                            SqlText(this.lblLeave8.Text),
                            "',",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Inserts slot 8's row.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 8.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave8.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave8.Text);
                        }

                        // Restores the typed slot 8 value.
                        openingText = this.txtLeave8.Text;
                    }
                }

                // Slot 9 uses txtLeave9 and lblLeave9.
                if (this.txtLeave9.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Employee ids for slot 9.
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // Loops over every employee for slot 9.
                    for (int i = 0; i <= employees.Rows.Count - 1; i++)
                    {
                        // Typed base opening for slot 9.
                        openingText = this.txtLeave9.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Balance for slot 9.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave9.Text),
                            "'"
                            }));
                            // Slot 9's accrual flag.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave9.Text) + "'");
                        }
                        else
                        {
                            // Balance query for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave9.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave9.Text) + "'");
                        }

                        string isAccrual = "";
                        // Fails outside the try block if the code has no leave type.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // "True" becomes "1".
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Carry failures are ignored.
                        try
                        {
                            // Balances of zero or below are not added.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // The positive balance is added to slot 9's typed value.
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 9.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Parses the opening before the delete.
                            Convert.ToDecimal(openingText);
                            // Deletes this year's slot 9 row for the employee.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave9.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString())
                            }));

                            // Builds the insert with the opening as a decimal.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave9.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            Convert.ToDecimal(openingText),
                            ",'",
                            SqlText(this.lblLeave9.Text),
                            "',",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Inserts slot 9's row.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 9.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave9.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave9.Text);
                        }

                        // Restores the typed slot 9 value.
                        openingText = this.txtLeave9.Text;
                    }
                }

                // Slot 10 uses txtLeave10 and lblLeave10.
                if (this.txtLeave10.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Employee ids for slot 10.
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // Loops over every employee for slot 10.
                    for (int i = 0; i <= employees.Rows.Count - 1; i++)
                    {
                        // Typed base opening for slot 10.
                        openingText = this.txtLeave10.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Balance for slot 10.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave10.Text),
                            "'"
                            }));
                            // Slot 10's accrual flag.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave10.Text) + "'");
                        }
                        else
                        {
                            // Balance query for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave10.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave10.Text) + "'");
                        }

                        string isAccrual = "";
                        // Requires a leave-type row for slot 10's code.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Converts the flag to "1" or "0".
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Carry failures are ignored.
                        try
                        {
                            // Only a balance above zero is carried.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // Adds the positive balance to slot 10's typed value.
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 10.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Parses the opening before the delete.
                            Convert.ToDecimal(openingText);
                            // Deletes this year's slot 10 row for the employee.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave10.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString())
                            }));

                            // Insert text for slot 10, with the opening as a decimal.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave10.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            Convert.ToDecimal(openingText),
                            ",'",
                            SqlText(this.lblLeave10.Text),
                            "',",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Inserts slot 10's row.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 10.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave10.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave10.Text);
                        }

                        // Restores the typed slot 10 value.
                        openingText = this.txtLeave10.Text;
                    }
                }

                // Slot 11 uses txtLeave11 and lblLeave11.
                if (this.txtLeave11.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Employee ids for slot 11.
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // Loops over every employee for slot 11.
                    for (int i = 0; i <= employees.Rows.Count - 1; i++)
                    {
                        // Typed base opening for slot 11.
                        openingText = this.txtLeave11.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Balance for slot 11.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave11.Text),
                            "'"
                            }));
                            // Slot 11's accrual flag.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave11.Text) + "'");
                        }
                        else
                        {
                            // Balance query for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave11.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave11.Text) + "'");
                        }

                        string isAccrual = "";
                        // Requires a leave-type row for slot 11's code.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Converts the flag to a digit.
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Carry failures are ignored.
                        try
                        {
                            // Zero or negative balances are not added.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // Adds the positive balance to slot 11's typed value.
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 11.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Parses the opening before the delete.
                            Convert.ToDecimal(openingText);
                            // Deletes this year's slot 11 row for the employee.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave11.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString())
                            }));

                            // Insert text for slot 11, with the opening as a decimal.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave11.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            Convert.ToDecimal(openingText),
                            ",'",
                            SqlText(this.lblLeave11.Text),
                            "',",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Inserts slot 11's row.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 11.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave11.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave11.Text);
                        }

                        // Restores the typed slot 11 value.
                        openingText = this.txtLeave11.Text;
                    }
                }

                // Slot 12, the last slot, uses txtLeave12 and lblLeave12.
                if (this.txtLeave12.Visible)
                {
                    string openingText = "";
                    DataTable employees;

                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Employee ids for slot 12.
                        employees = AccessDataBase.GetDataTable("Select * from Temp_EmpId ");
                    }
                    else
                    {
                        employees = Database.ExecuteTextDataTable(Database.constr, "Select * from Temp_EmpId ");
                    }

                    // Loops over every employee for slot 12.
                    for (int i = 0; i <= employees.Rows.Count - 1; i++)
                    {
                        // Typed base opening for slot 12.
                        openingText = this.txtLeave12.Text;
                        int previousYear = Convert.ToInt32(this.txtYear.Text) - 1;
                        DataTable balanceTable;
                        DataTable accrualTable;

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Balance for slot 12.
                            balanceTable = AccessDataBase.GetDataTable(string.Concat(new object[]
                            {
                            "Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave12.Text),
                            "'"
                            }));
                            // Slot 12's accrual flag.
                            accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave12.Text) + "'");
                        }
                        else
                        {
                            // Balance query for the non-Access database.
                            balanceTable = Database.ExecuteTextDataTable(Database.constr, string.Concat(new object[]
                            {
                            "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Consume,m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume  from TRan_Attendance Where  LeaveCode=m.LTypeCode and Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and year(DateOffice)=",
                            previousYear,
                            ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m  where Empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            " and YearNo=",
                            previousYear,
                            "  and m.LtypeCode='",
                            SqlText(this.lblLeave12.Text),
                            "'"
                            }));
                            accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlText(this.lblLeave12.Text) + "'");
                        }

                        string isAccrual = "";
                        // Requires a leave-type row for slot 12's code.
                        isAccrual = accrualTable.Rows[0]["isAccrual"].ToString();

                        // Converts the flag to a digit.
                        if (isAccrual == "True")
                        {
                            isAccrual = "1";
                        }
                        else
                        {
                            isAccrual = "0";
                        }

                        // Carry failures are ignored.
                        try
                        {
                            // Only a positive balance is carried.
                            if (Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim()) > 0m)
                            {
                                if (isAccrual == "1")
                                {
                                    // Adds the positive balance to slot 12's typed value.
                                    openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(balanceTable.Rows[0]["Balance"].ToString().Trim())).ToString();
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                        }

                        // Access path for slot 12.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Parses the opening before the delete.
                            Convert.ToDecimal(openingText);
                            // Deletes this year's slot 12 row for the employee.
                            AccessDataBase.InsertData(string.Concat(new object[]
                            {
                            "delete  from Mst_LeaveOpening  where  YearNo=",
                            Convert.ToInt32(this.txtYear.Text),
                            " and  LtypeCode='",
                            SqlText(this.lblLeave12.Text),
                            "' and empid=",
                            SqlNumber(employees.Rows[i]["Empid"].ToString())
                            }));
                            // Insert text for slot 12, with the opening as a decimal.
                            string insertSql = string.Concat(new object[]
                            {
                            "  INSERT INTO [Mst_LeaveOpening] ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid) VALUES  (",
                            this.lblLeave12.TabIndex,
                            ",",
                            Convert.ToInt32(this.txtYear.Text),
                            ", ",
                            Convert.ToDecimal(openingText),
                            ",'",
                            SqlText(this.lblLeave12.Text),
                            "',",
                            SqlNumber(employees.Rows[i]["Empid"].ToString()),
                            ",",
                            isAccrual,
                            ") "
                            });

                            // Inserts slot 12's row.
                            AccessDataBase.InsertData(insertSql);
                        }
                        else
                        {
                            // Non-Access save for slot 12.
                            int result = BusinessObject.Update_MstLeaveOpening(this.lblLeave12.TabIndex, Convert.ToInt32(this.txtYear.Text), Convert.ToDecimal(openingText), this.lblLeave12.Text);
                        }

                        // Restores the typed slot 12 value.
                        openingText = this.txtLeave12.Text;
                    }
                }

                // Reached only after every visible slot has finished for every employee. An
                // exception raised earlier skips this close.
                waitForm.Close();
                // Shown once for the whole run, whichever slots were visible and however many
                // employees were processed.
                MessageBox.Show(" Balance Entry Done.");
                return;
            }
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each apostrophe, so a'b
        /// becomes a''b and the quote cannot end the literal early. Null becomes an empty string,
        /// which makes the query compare against an empty literal.
        /// </summary>
        private static string SqlText(string value)
        {
            // Replace works on every apostrophe in the string, not just the first one.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Returns numeric text re-formatted by decimal.ToString, or an empty string when the value
        /// does not parse. For example, " 12 " becomes "12", and "7.50" stays "7.50" because a
        /// decimal keeps its scale. Parsing and formatting both use the current culture.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            // TryParse returns false instead of throwing for empty, null or non-numeric text.
            if (decimal.TryParse(value, out number))
            {
                // The parsed value is written back out, so only digits, a sign and the culture's
                // separators can reach the SQL text.
                return number.ToString();
            }
            // Callers splice this result in as it is, so a value that does not parse leaves
            // nothing at that place in the statement.
            return "";
        }
    }
}
