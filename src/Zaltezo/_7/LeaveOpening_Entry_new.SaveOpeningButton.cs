/*
 * Saves leave opening balances for each checked employee with a nonzero id, across up to twelve
 * leave slots. Each slot is a visible text box paired with a label whose text is matched against
 * LTypeCode. For every employee and visible slot, the handler reads the prior year's balance and
 * the leave type's accrual flag, and adds a positive prior balance when the type accrues. It then
 * adjusts the amount against the current year's balance and writes it. Database.dbtype decides the
 * store: "MS ACCESS" deletes and reinserts the Mst_LeaveOpening row with literal SQL, and any
 * other value goes through Database.ExecuteTextDataTable and
 * TelreVo.BusinessObject.Update_MstLeaveOpening. SqlQuote doubles single quotes in every leave
 * code that is placed inside a SQL string literal.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class LeaveOpening_Entry_new : Form
    {
        /// <summary>
        /// Makes a leave code fit inside a '...' SQL literal by doubling each single quote. Every
        /// label text used as a code in this handler passes through it. Employee ids and years are
        /// integers, so they are concatenated without quoting.
        /// </summary>
        private static string SqlQuote(string value)
        {
            // Example: a code written as A'B becomes A''B, which the database reads back as A'B. A
            // null code becomes an empty string, so the query then looks for an empty code instead
            // of throwing here.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Despite its name, this handler writes opening balances. Each slot finishes its reads,
        /// computation and write before the next slot starts. Nothing groups them into one unit, so
        /// an exception partway through leaves earlier slots and employees saved and later ones
        /// untouched. The wait form also stays open in that case, because its Close is only reached
        /// after the loop.
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Only an empty box is rejected here. Text such as " 5" or "abc" passes this check and
            // later makes Convert.ToInt32 throw inside the first visible slot, after the wait form
            // is already showing.
            if (txtYear.Text == "")
            {
                // The handler returns without touching the database when the year box is empty.
                MessageBox.Show("Message: Please Enter Year No First");
            }
            else
            {
                // Set true by the first checked item found; the employee list itself is not
                // validated here.
                bool isempselected = false;
                // The loop stops at the first checked item, so this works as a test of whether
                // CheckedItems holds any entry at all.
                foreach (DataRowView drv in chkemployeelist.CheckedItems)
                {
                    isempselected = true;
                    break;
                }

                if (!isempselected)
                {
                    // Shown when nothing is checked; no wait form is opened and nothing is
                    // written.
                    MessageBox.Show("Message: Please Select Any Employee");
                }
                else
                {
                    // The wait form is shown without blocking and is closed only after every
                    // employee is processed. Any exception below skips that Close.
                    WaitForm wf = new WaitForm();
                    wf.Show();

                    // Employees are handled in CheckedItems order, and each one runs through slots
                    // 1 to 12 in turn before the next employee starts.
                    foreach (DataRowView drv in chkemployeelist.CheckedItems)
                    {
                        // Column 0 of the bound row is taken as the employee id. int.Parse throws
                        // on anything that is not an integer, such as an empty cell, and that ends
                        // the whole run.
                        int empid = int.Parse(drv[0].ToString());

                        // A row whose id is 0 still passes the selection check above, but every
                        // slot is skipped for it, so nothing is read or written.
                        if (empid != 0)
                        {

                            // Only a visible slot is saved, and a hidden one is never read.
                            // lblLeave1 supplies both the code used in every query and, through
                            // its TabIndex, the LeaveTypeId value stored on Access.
                            if (txtLeave1.Visible)
                            {
                                string openingText = "";
                                // A blank box counts as an amount of 0, so the slot is still
                                // written and can still be raised by a carry-forward. Any other
                                // text is kept as typed and parsed later.
                                if (txtLeave1.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave1.Text;
                                }
                                // Both years are read from txtYear again in every slot: a typed
                                // year N gives previous_year N-1 and current_year N.
                                // Convert.ToInt32 throws here if the text is not an integer.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // previousBalance describes last year's row for this employee and
                                // code; only its Balance column is read below.
                                DataTable previousBalance;
                                // The store is picked by an exact string comparison, so any dbtype
                                // other than "MS ACCESS", including a different case, takes the
                                // second branch with Database.constr.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Consume sums TRan_Attendance.LeaveAmount for the same code
                                    // and employee where the calendar year of DateOffice is
                                    // previous_year. IIf turns an empty sum into 0, and Balance is
                                    // Opening minus that sum. Example: Opening 12 with attendance
                                    // amounts 1 and 0.5 gives Consume 1.5 and Balance 10.5.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave1.Text) + "'");
                                }
                                else
                                {
                                    // Same prior-year query for the non-Access store, with isnull
                                    // in place of IIf. With no attendance rows Balance equals
                                    // Opening, so an Opening of 8 yields a Balance of 8.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + previous_year + "  " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave1.Text) + "'");
                                }


                                // isaccrual ends as the text "1" or "0". It gates the
                                // carry-forward below and, on Access, is written into the ispaid
                                // column.
                                string isaccrual = "";

                                DataTable accrualTable;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Reads the leave type row whose LTypeCode equals this label's
                                    // code; only isAccrual is used.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave1.Text) + "'");
                                }
                                else
                                {
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave1.Text) + "'");
                                }

                                // This read sits outside any try, so a code with no Mst_LeaveType
                                // row throws here and ends the run, unlike a missing prior-year
                                // row. If several rows match, the first one decides.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // Only the exact text "True", which a boolean column gives through
                                // ToString, maps to "1". Anything else maps to "0", including "1"
                                // from a numeric column or the empty string from DBNull.
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }

                                // Any exception inside this block leaves openingText as it was, so the
                                // slot goes on with no carry-forward. That includes an unparsable
                                // Balance or a typed amount that is not a decimal.
                                try
                                {
                                    // With no prior-year row there is nothing to carry forward,
                                    // and openingText stays at the typed amount.
                                    if (previousBalance != null && previousBalance.Rows.Count > 0)
                                    {
                                        // Only a strictly positive prior Balance is carried.
                                        // Opening 5 with 7 consumed gives -2, and a Balance of 0
                                        // adds nothing either, so the typed amount is kept as it
                                        // is.
                                        if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                        {
                                            if (isaccrual == "1")
                                            {
                                                // Example: a typed 10 plus a prior-year Balance of 3
                                                // on an accruing type gives openingText "13". A non-accruing
                                                // type keeps 10 whatever the prior balance is.
                                                openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                            }
                                        }
                                    }

                                }
                                catch (Exception ex)
                                {

                                }

                                // Reads the chosen year's own row before anything is written, so
                                // on a repeated save it sees the row stored by the earlier save.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access form of the current-year read: the Opening already
                                    // stored for current_year, minus this year's LeaveAmount total
                                    // for the code.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave1.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access form of the same current-year read; only the year
                                    // differs from the prior-year query above.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave1.Text) + "'");
                                }

                                // With no current-year row, the amount goes on unchanged; with
                                // one, it is replaced by the distance between the amount and that
                                // row's Balance. The null test guards a missing table.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // This parse is not inside a try, so a typed amount such as
                                    // "ab" throws FormatException here when a current-year row
                                    // exists. Without such a row, the same parse happens when the
                                    // value is written.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Math.Abs keeps the result non-negative. Example: typed 10
                                    // plus a carried 3 gives 13, and an existing row with Opening
                                    // 13 and 2 consumed has Balance 11, so 2 is saved. An amount
                                    // of 5 against a Balance of 9 saves 4, not -4.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access only: the existing row for this employee, year and
                                    // code is removed first, so repeated saves leave one row per
                                    // combination instead of piling up duplicates. This must stay
                                    // after the currentBalance read above, which depends on that row still
                                    // existing.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave1.Text) + "' and empid=" + empid + "");
                                }

                                // This second dbtype test runs after the delete, so on Access the
                                // delete always comes first. If the INSERT then fails, this
                                // employee, year and code are left with no row.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // LeaveTypeId is taken from lblLeave1's TabIndex, so changing
                                    // that control's tab order changes the id stored. The ispaid
                                    // column receives the accrual flag, 1 or 0, worked out above.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave1.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave1.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // The decimal is concatenated using its default ToString, so
                                    // the text placed in the VALUES list follows the current
                                    // culture's formatting.
                                    int count1 = AccessDataBase.InsertData(insertdata);

                                }
                                else
                                {
                                    // The non-Access store receives the label's TabIndex, the
                                    // year, the computed amount and the code. No delete runs on
                                    // this path, so anything done with an existing row happens
                                    // inside Update_MstLeaveOpening.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave1.TabIndex, Convert.ToInt32(txtYear.Text),
                                                Convert.ToDecimal(openingText), lblLeave1.Text);
                                }
                                openingText = txtLeave1.Text;

                            }

                            // Slot 2 uses txtLeave2 and lblLeave2 and follows slot 1's steps in
                            // the same order, but it fetches both lookups in one store branch.
                            if (txtLeave2.Visible)
                            {
                                string openingText = "";
                                // Same default: an empty txtLeave2 becomes "0" before any
                                // carry-forward or adjustment.
                                if (txtLeave2.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave2.Text;
                                }
                                // The year is parsed again for this slot, so it throws at this
                                // point if the text is not an integer.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                DataTable previousBalance;
                                DataTable accrualTable;
                                // Starts empty and is always overwritten below from the type row,
                                // before it is tested or written.
                                string isaccrual = "";
                                // Both the prior-year balance and the accrual flag come from the
                                // branch chosen here, so the two always come from the same store.
                                if (Database.dbtype == "MS ACCESS")
                                {

                                    // Example: a prior-year Opening of 6 with 6 consumed gives a
                                    // Balance of 0. That is not above 0, so nothing is carried for
                                    // slot 2.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave2.Text) + "'");

                                    // Accrual lookup for lblLeave2's code on Access; an empty
                                    // result makes the Rows[0] read below throw.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave2.Text) + "'");

                                }
                                else
                                {
                                    // Prior-year query for the non-Access store; a code that
                                    // matches no row gives zero rows rather than a Balance of 0.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave2.Text) + "'");


                                    // Accrual lookup for the non-Access store, filtered by the
                                    // same quoted code as the balance query.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave2.Text) + "'");
                                }
                                // A missing type row throws here, before the try, so this slot and
                                // everything after it are not saved.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // Maps the column text to "1" or "0"; only "True" counts as
                                // accruing.
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                try
                                {
                                    // Unlike slot 1, this slot has no null or row check. With no
                                    // prior-year row, Rows[0] throws and the catch leaves openingText at
                                    // the typed amount, the same outcome slot 1 reaches through
                                    // its check.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        // Accrual decides only whether the prior balance is added.
                                        // The typed amount itself is kept either way.
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 2.5 with a prior Balance of 4
                                            // becomes "6.5". A non-decimal typed amount throws
                                            // inside the try and is caught, so the typed text goes
                                            // on uncarried.
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // The current-year read for slot 2 runs after the carry-forward,
                                // because the adjustment below works on the carried amount.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query: the stored Opening for
                                    // current_year minus the LeaveAmount recorded in current_year.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave2.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query; apart from the year, it
                                    // matches the prior-year one.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave2.Text) + "'");
                                }

                                // Skipped when no row exists for this year, so a first save stores
                                // the carried amount directly.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // Parses the possibly carried amount; typed text that is not a
                                    // decimal throws here, outside the try.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    // Balance may be negative when more was consumed than opened;
                                    // Trim removes padding before parsing.
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 7 and Balance 7 give 0, so an unchanged
                                    // repeat entry with no consumption is stored as 0.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // The delete comes after the current-year read, which needs
                                    // the row that this statement removes.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave2.Text) + "' and empid=" + empid + "");
                                }

                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // Inserts one row with LeaveTypeId from lblLeave2.TabIndex and
                                    // the accrual flag placed in ispaid.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave2.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave2.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Runs after the delete above, so the table ends with this
                                    // single row for the employee, year and code.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Same four arguments as slot 1's call, taken from lblLeave2
                                    // and the computed amount.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave2.TabIndex, Convert.ToInt32(txtYear.Text),
                                                            Convert.ToDecimal(openingText), lblLeave2.Text);
                                }


                                openingText = txtLeave2.Text;

                            }


                            // Slot 3 is handled only when txtLeave3 is visible; its label's code
                            // and TabIndex drive the reads and the write.
                            if (txtLeave3.Visible)
                            {
                                string openingText = "";
                                // A zero-length box becomes "0"; a box holding only spaces is kept
                                // and later fails to parse.
                                if (txtLeave3.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave3.Text;
                                }
                                // Recomputed from txtYear for this slot; the two values always
                                // differ by exactly one.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // These tables are filled from one store branch chosen just below.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // An exact match on "MS ACCESS" selects AccessDataBase for both
                                // the balance and the accrual lookup.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query for lblLeave3: Balance is the prior
                                    // Opening minus prior-year consumption, with an empty sum
                                    // counted as 0.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave3.Text) + "'");


                                    // Reads only isAccrual for the slot 3 code; the result must
                                    // have at least one row.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave3.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access prior-year query; a prior Opening of 15 with 3.5
                                    // consumed gives a Balance of 11.5.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave3.Text) + "'");


                                    // Non-Access accrual lookup for the same code.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave3.Text) + "'");
                                }

                                string isaccrual = "";
                                // Throws when the type table has no row for the code, and that
                                // ends the whole run.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // A boolean true reads back as "True" and sets "1"; false or
                                // DBNull sets "0".
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // Everything that can fail in the carry-forward sits inside this
                                // try, and a failure keeps the typed amount.
                                try
                                {
                                    // No null or row-count check: a missing prior-year row throws
                                    // IndexOutOfRangeException, which the empty catch absorbs.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        // A positive Balance on a non-accruing type is ignored;
                                        // that type always starts from the typed amount.
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 0 (from an empty box) with a prior
                                            // Balance of 5 becomes "5".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                                // This read happens before any write for the slot, so it sees the
                                // state left by earlier saves.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave3, filtered by
                                    // current_year in both the attendance sum and YearNo.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                    "from TRan_Attendance " +
                                                                    "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                    "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                    "from TRan_Attendance " +
                                                                    "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                                        "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                    "where Empid=" + empid + " " +
                                                                    "and YearNo=" + current_year + " " +
                                                                    "and m.LtypeCode='" + SqlQuote(lblLeave3.Text) + "'");

                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave3.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave3.Text) + "'");
                                }
                                // When a current-year row exists, its Balance replaces the plain
                                // amount with their absolute difference.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // Parses the working amount; this is where non-numeric typed
                                    // text first throws for slot 3 when a row exists.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    // The stored Balance text is trimmed before parsing.
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 20 and Balance 12.5 give 7.5; amount 12.5
                                    // and Balance 20 also give 7.5.
                                    openingText = Math.Abs(amt - val).ToString();

                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Removes the existing Access row for slot 3 before the
                                    // insert; the read above has already used it.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave3.Text) + "' and empid=" + empid + "");
                                }

                                // Repeats the dbtype test so that on Access the insert follows the
                                // delete.
                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // Writes year, amount, code, employee and accrual flag; a
                                    // non-decimal amount throws while this string is built.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave3.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave3.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the INSERT for slot 3.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 3; the employee id is not among
                                    // the arguments passed.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave3.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave3.Text);
                                }


                                openingText = txtLeave3.Text;

                            }

                            // Slot 4 follows the same read, carry, adjust and write sequence with
                            // txtLeave4 and lblLeave4.
                            if (txtLeave4.Visible)
                            {
                                string openingText = "";
                                // Empty text becomes "0", so an empty visible box still produces a
                                // row.
                                if (txtLeave4.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave4.Text;
                                }
                                // A year that does not parse throws here, even if earlier slots
                                // for this employee were already written.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);
                                // Holds last year's row for this employee and lblLeave4's code, or
                                // no rows if none exists.
                                DataTable previousBalance;
                                // Both store branches assign accrualTable, so this null initialiser is
                                // never what the Rows read below sees.
                                DataTable accrualTable=null;
                                // Both queries below share this branch, so a slot never mixes
                                // stores.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query; IIf gives 0 consumption when no
                                    // attendance rows match, so Balance equals the prior Opening.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave4.Text) + "'");

                                    // Accrual flag for lblLeave4's code, read from the Access
                                    // store.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave4.Text) + "'");


                                }
                                else
                                {
                                    // Non-Access prior-year query; Opening 10 with 10.5 consumed
                                    // gives a Balance of -0.5, which is not carried.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave4.Text) + "'");


                                    // Non-Access accrual lookup, assigned on this path so the Rows
                                    // read below sees a table.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave4.Text) + "'");
                                }

                                string isaccrual = "";

                                // Index 0 requires a type row; with none, this throws before the
                                // try.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // Converts the column text to "1" only for "True".
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // The empty catch means a prior-year failure never stops the save;
                                // the slot just gets no carry-forward.
                                try
                                {
                                    // A missing prior-year row throws here and is absorbed, with
                                    // the same result as a Balance of 0.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 4 and a prior Balance of 1.25 on an
                                            // accruing type give "5.25".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // The current-year read comes after the carry-forward, so the
                                // adjustment uses the carried amount.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave4.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave4.Text) + "'");


                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave4.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave4.Text) + "'");
                                }

                                // A null table or zero rows leaves the amount as carried.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    decimal amt = Convert.ToDecimal(openingText);
                                    // The current-year Balance can be negative; Math.Abs below
                                    // still gives a non-negative distance.
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 3 and Balance -2 give |3 - (-2)| = 5.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access delete for slot 4, run after the current-year read
                                    // and before the insert.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave4.Text) + "' and empid=" + empid + "");
                                }

                                // The second Access test keeps the insert after the delete.
                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // LeaveTypeId comes from lblLeave4.TabIndex; two slots with
                                    // the same TabIndex would store the same id.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave4.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave4.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Runs the insert; on failure, the row deleted just above is
                                    // not restored.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 4 with TabIndex, year, amount and
                                    // code.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave4.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave4.Text);
                                }


                                openingText = txtLeave4.Text;
                            }


                            // Slot 5 runs only when txtLeave5 is visible; lblLeave5 gives the
                            // code.
                            if (txtLeave5.Visible)
                            {
                                string openingText = "";
                                // A blank entry becomes "0".
                                if (txtLeave5.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave5.Text;
                                }
                                // Both years come from one parse of the year box per use; a year
                                // of N reads rows for N-1 and N.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // Tables for the prior-year balance and the type flag, filled by
                                // the branch below.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // Chooses AccessDataBase for an exact "MS ACCESS" value and
                                // Database.ExecuteTextDataTable otherwise.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query for lblLeave5; consumption counts
                                    // only DateOffice values in previous_year.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave5.Text) + "'");


                                    // Access accrual lookup for lblLeave5.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave5.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access prior-year query for lblLeave5.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave5.Text) + "'");


                                    // Non-Access accrual lookup for lblLeave5.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave5.Text) + "'");
                                }

                                string isaccrual = "";

                                // With no matching leave type, this index throws outside the try
                                // and the run stops.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // "True" becomes "1"; every other value becomes "0".
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // The carry-forward failure path is silent: the catch leaves
                                // openingText as typed.
                                try
                                {
                                    // Zero rows throw here and are caught; a non-positive Balance
                                    // skips the addition.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        // Only accruing types add the prior Balance.
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 1 and a prior Balance of 9 become
                                            // "10".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // Current-year row for lblLeave5, read before this slot writes
                                // anything.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query; Balance is the current Opening
                                    // minus this year's consumption.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave5.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave5.Text) + "'");
                                }

                                // Adjusts only when a row for current_year already exists.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // Non-decimal typed text fails to parse here when a
                                    // current-year row exists.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 10 with a Balance of 10 gives 0, and with a
                                    // Balance of 6 gives 4.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access delete of the current row for slot 5; the
                                    // current-year read above has already used it.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave5.Text) + "' and empid=" + empid + "");
                                }

                                // Keeps the insert after the delete on Access.
                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // Builds the Access INSERT for slot 5 from lblLeave5 and the
                                    // computed amount.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave5.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave5.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the slot 5 insert.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 5.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave5.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave5.Text);
                                }

                                openingText = txtLeave5.Text;

                            }

                            // Slot 6 repeats the sequence for txtLeave6 and lblLeave6 when the box
                            // is visible.
                            if (txtLeave6.Visible)
                            {
                                string openingText = "";
                                // An empty txtLeave6 counts as 0.
                                if (txtLeave6.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave6.Text;
                                }
                                // Parsed again per slot; a non-integer year throws at this point.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // Filled in the branch below with last year's row for this code.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // The Access branch fetches both the prior-year balance and the
                                // accrual flag.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query; Opening 7 with attendance 2 and 2
                                    // gives a Balance of 3.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave6.Text) + "'");


                                    // Access accrual lookup for lblLeave6's code.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave6.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access prior-year query for lblLeave6.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave6.Text) + "'");


                                    // Non-Access accrual lookup for lblLeave6.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave6.Text) + "'");
                                }
                                string isaccrual = "";

                                // Throws outside the try when no type row exists for this code.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // Only "True" yields "1".
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // Failures while carrying are swallowed, and the typed amount goes
                                // on.
                                try
                                {
                                    // A missing prior-year row throws and is caught; Balance 0 or
                                    // below carries nothing.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 6 and a prior Balance of 3 on an
                                            // accruing type become "9".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // Slot 6's current-year row is read next; this must happen before
                                // the Access delete below.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave6.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave6.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave6.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave6.Text) + "'");
                                }

                                // Without a current-year row, the carried amount is stored as it
                                // is.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // The parse of the working amount can throw here for
                                    // non-numeric input.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 9 and Balance 8.5 give 0.5.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Deletes the Access row for slot 6 after it has been read.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave6.Text) + "' and empid=" + empid + "");
                                }

                                // Second Access test; the insert runs after the delete.
                                if(Database.dbtype == "MS ACCESS")

                                {
                                    // INSERT for slot 6 with the accrual flag in ispaid and
                                    // lblLeave6.TabIndex as LeaveTypeId.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave6.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave6.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the slot 6 insert.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 6.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave6.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave6.Text);
                                }



                                openingText = txtLeave6.Text;
                            }
                            // Slot 7 handles txtLeave7 with lblLeave7's code when the box is
                            // visible.
                            if (txtLeave7.Visible)
                            {
                                string openingText = "";
                                // Blank text is replaced by "0" before any arithmetic.
                                if (txtLeave7.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave7.Text;
                                }
                                // Years for slot 7; a non-integer year text throws here.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // Last year's row for lblLeave7, if any.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // One branch supplies both lookups for slot 7.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query for lblLeave7.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave7.Text) + "'");


                                    // Access accrual lookup for lblLeave7.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave7.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access prior-year query for lblLeave7.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave7.Text) + "'");


                                    // Non-Access accrual lookup for lblLeave7.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave7.Text) + "'");
                                }
                                string isaccrual = "";
                                // Index 0 of the type table; a missing type row throws here,
                                // before the try.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // Maps "True" to "1" and anything else to "0".
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // Covers only the carry-forward; the later parse and the write
                                // stay outside it.
                                try
                                {
                                    // A missing prior-year row makes Rows[0] throw, and the catch
                                    // leaves openingText at the typed amount for slot 7.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        // A non-accruing type keeps the typed amount even when a
                                        // positive Balance exists.
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 3.5 with a prior Balance of 0.5
                                            // becomes "4.0", the decimal sum's string form.
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // Current-year balance for slot 7, read before the Access delete.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave7.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave7.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave7.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave7.Text) + "'");
                                }

                                // The absolute difference is applied only when this year's row
                                // exists.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // Throws for non-numeric typed text when a current-year row
                                    // exists.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 4 and Balance 1 give 3.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access delete for slot 7's existing row.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave7.Text) + "' and empid=" + empid + "");
                                }

                                // Second Access test; the insert follows the delete.
                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // INSERT for slot 7 built from lblLeave7 and the computed
                                    // amount.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave7.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave7.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the slot 7 insert.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 7.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave7.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave7.Text);
                                }



                                openingText = txtLeave7.Text;
                            }
                            // Slot 8 is processed for txtLeave8 and lblLeave8 when the box is
                            // visible.
                            if (txtLeave8.Visible)
                            {
                                string openingText = "";
                                // An empty box becomes "0".
                                if (txtLeave8.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave8.Text;
                                }
                                // Years for slot 8, parsed again from txtYear.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // Prior-year row for lblLeave8's code.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // Exact "MS ACCESS" match selects the Access queries for both
                                // lookups.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query for lblLeave8; an empty attendance
                                    // sum counts as 0.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave8.Text) + "'");


                                    // Access accrual lookup for lblLeave8.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave8.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access prior-year query for lblLeave8.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave8.Text) + "'");


                                    // Non-Access accrual lookup for lblLeave8.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave8.Text) + "'");
                                }
                                string isaccrual = "";
                                // A leave code absent from Mst_LeaveType throws here and stops the
                                // run.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // Only the text "True" counts as accruing.
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // The empty catch keeps the typed amount whenever the
                                // carry-forward fails.
                                try
                                {
                                    // No prior-year row means this index throws and the catch
                                    // takes over; Balance must be above 0 to carry.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 12 with a prior Balance of 2
                                            // becomes "14".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // Current-year read for slot 8, done before anything is written
                                // for it.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave8.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave8.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave8.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave8.Text) + "'");
                                }

                                // A missing current-year row leaves the amount unchanged.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // A non-numeric amount throws here when a current-year row
                                    // exists.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 14 and Balance 14 give 0.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access delete for slot 8's existing row.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave8.Text) + "' and empid=" + empid + "");
                                }

                                // Second Access test, so the insert always follows the delete.
                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // INSERT for slot 8 from lblLeave8's TabIndex and code.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave8.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave8.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the slot 8 insert.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 8.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave8.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave8.Text);
                                }



                                openingText = txtLeave8.Text;
                            }
                            // Slot 9 handles txtLeave9 and lblLeave9 when the box is visible.
                            if (txtLeave9.Visible)
                            {
                                string openingText = "";
                                // Blank is treated as 0.
                                if (txtLeave9.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave9.Text;
                                }
                                // Years for slot 9; they must parse as integers.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // Prior-year row for lblLeave9.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // Selects the store for both slot 9 lookups.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query for lblLeave9.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave9.Text) + "'");


                                    // Access accrual lookup for lblLeave9.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave9.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access prior-year query for lblLeave9.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave9.Text) + "'");


                                    // Non-Access accrual lookup for lblLeave9.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave9.Text) + "'");
                                }

                                string isaccrual = "";
                                // Requires a type row; without one, this throws outside the try.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // "True" gives "1"; "False" or an empty value gives "0".
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // A caught failure here means no carry-forward for slot 9.
                                try
                                {
                                    // A missing prior-year row is absorbed by the catch; only a
                                    // positive Balance carries.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 0 and a prior Balance of 2.5 become
                                            // "2.5".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // Current-year read for slot 9.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave9.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave9.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave9.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave9.Text) + "'");
                                }

                                // Adjusts only when this year's row exists.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // Parses the working amount outside any try.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 2.5 and Balance 1 give 1.5.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access delete for slot 9's existing row.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave9.Text) + "' and empid=" + empid + "");
                                }

                                // Second Access test keeps the delete before the insert.
                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // INSERT for slot 9 with lblLeave9's code and TabIndex.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave9.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave9.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the slot 9 insert.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 9.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave9.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave9.Text);
                                }



                                openingText = txtLeave9.Text;
                            }

                            // Slot 10 handles txtLeave10 and lblLeave10 when the box is visible.
                            if (txtLeave10.Visible)
                            {
                                string openingText = "";
                                // An empty box counts as 0.
                                if (txtLeave10.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave10.Text;
                                }
                                // Years for slot 10 from txtYear.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // Prior-year row for lblLeave10.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // Picks the store for slot 10's balance and accrual lookups.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query for lblLeave10.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave10.Text) + "'");


                                    // Access accrual lookup for lblLeave10.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave10.Text) + "'");

                                }
                                else
                                {
                                    // Non-Access prior-year query for lblLeave10.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave10.Text) + "'");


                                    // Non-Access accrual lookup for lblLeave10.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave10.Text) + "'");
                                }

                                string isaccrual = "";
                                // Throws when lblLeave10's code has no type row.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // Maps the accrual text to "1" or "0".
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // Carry-forward failures are caught and ignored.
                                try
                                {
                                    // No prior-year row is caught here; a non-positive Balance is
                                    // skipped.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 5 and a prior Balance of 5 become
                                            // "10".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // Current-year read for slot 10.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave10.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave10.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave10.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave10.Text) + "'");
                                }

                                // A current-year row turns the amount into its distance from that
                                // row's Balance.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    decimal amt = Convert.ToDecimal(openingText);
                                    // Trimmed Balance text parsed as decimal.
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 10 and Balance 3 give 7.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access delete for slot 10's existing row.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave10.Text) + "' and empid=" + empid + "");
                                }

                                // Second Access test, so the insert comes after the delete.
                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // INSERT for slot 10 from lblLeave10.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave10.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave10.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the slot 10 insert.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 10.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave10.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave10.Text);
                                }



                                openingText = txtLeave10.Text;

                            }
                            // Slot 11 handles txtLeave11 and lblLeave11 when the box is visible.
                            if (txtLeave11.Visible)
                            {
                                string openingText = "";
                                // Empty text becomes "0".
                                if (txtLeave11.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave11.Text;
                                }
                                // Years for slot 11.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // Prior-year row for lblLeave11.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // Store choice for slot 11's lookups.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query for lblLeave11.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave11.Text) + "'");


                                    // Access accrual lookup for lblLeave11.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave11.Text) + "'");

                                }
                                else
                                {
                                    // Non-Access prior-year query for lblLeave11.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave11.Text) + "'");


                                    // Non-Access accrual lookup for lblLeave11.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave11.Text) + "'");
                                }

                                string isaccrual = "";
                                // A missing type row throws here and ends the run.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // Only "True" marks the type as accruing.
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // The empty catch leaves openingText as typed on any failure.
                                try
                                {
                                    // A missing prior-year row is absorbed; the Balance must
                                    // exceed 0.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 8 and a prior Balance of 0.75
                                            // become "8.75".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // Current-year read for slot 11.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave11.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave11.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave11.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave11.Text) + "'");
                                }

                                // Adjusts only when this year's row exists.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // A non-numeric amount throws here when a current-year row
                                    // exists.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 8.75 and Balance 10 give 1.25.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access delete for slot 11's existing row.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave11.Text) + "' and empid=" + empid + "");
                                }

                                // Second Access test; the insert runs after the delete.
                                if (Database.dbtype == "MS ACCESS")

                                {
                                    // INSERT for slot 11 from lblLeave11.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave11.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave11.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the slot 11 insert.
                                    int count1 = AccessDataBase.InsertData(insertdata);
                                }
                                else
                                {
                                    // Non-Access write for slot 11.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave11.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave11.Text);
                                }

                                openingText = txtLeave11.Text;


                            }

                            // Slot 12, the last slot, handles txtLeave12 and lblLeave12 when the
                            // box is visible.
                            if (txtLeave12.Visible)
                            {
                                string openingText = "";
                                // A blank box counts as 0.
                                if (txtLeave12.Text.Length == 0)
                                {
                                    openingText = "0";
                                }
                                else
                                {
                                    openingText = txtLeave12.Text;
                                }
                                // Years for slot 12.
                                int previous_year = Convert.ToInt32(txtYear.Text) - 1;
                                int current_year = Convert.ToInt32(txtYear.Text);

                                // Prior-year row for lblLeave12.
                                DataTable previousBalance;
                                DataTable accrualTable;
                                // Store choice for slot 12's lookups.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access prior-year query for lblLeave12.
                                    previousBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                                 "m.Opening-(Select IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount)) as TotalConsume " +
                                                                 "from TRan_Attendance " +
                                                                 "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Balance, " +
                                                                     "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                 "where Empid=" + empid + " " +
                                                                 "and YearNo=" + previous_year + "  " +
                                                                 "and m.LtypeCode='" + SqlQuote(lblLeave12.Text) + "'");


                                    // Access accrual lookup for lblLeave12.
                                    accrualTable = AccessDataBase.GetDataTable("select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave12.Text) + "'");

                                }
                                else
                                {
                                    // Non-Access prior-year query for lblLeave12.
                                    previousBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                             "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                             "and Empid=" + empid + " and year(DateOffice)=" + previous_year + ") as Consume," +
                                                             "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                             "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                             "and year(DateOffice)=" + previous_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                             "where Empid=" + empid + " " +
                                                             "and YearNo=" + previous_year + "  " +
                                                             "and m.LtypeCode='" + SqlQuote(lblLeave12.Text) + "'");


                                    // Non-Access accrual lookup for lblLeave12.
                                    accrualTable = Database.ExecuteTextDataTable(Database.constr, "select  isAccrual from Mst_LeaveType where  LTypeCode='" + SqlQuote(lblLeave12.Text) + "'");
                                }

                                string isaccrual = "";
                                // Without a type row for this code, this throws and the wait form
                                // is never closed.
                                isaccrual = accrualTable.Rows[0]["isAccrual"].ToString();
                                // "True" gives "1", and anything else gives "0".
                                if (isaccrual == "True")
                                {
                                    isaccrual = "1";
                                }
                                else
                                {
                                    isaccrual = "0";
                                }
                                // Failures while carrying are swallowed for slot 12.
                                try
                                {
                                    // A missing prior-year row is absorbed; Balance must be
                                    // positive to carry.
                                    if (Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim()) > 0)
                                    {
                                        if (isaccrual == "1")
                                        {
                                            // Example: a typed 1.5 and a prior Balance of 1.5
                                            // become "3.0".
                                            openingText = (Convert.ToDecimal(openingText) + Convert.ToDecimal(previousBalance.Rows[0]["Balance"].ToString().Trim())).ToString();
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {

                                }

                                // Current-year read for slot 12.
                                DataTable currentBalance;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access current-year query for lblLeave12.
                                    currentBalance = AccessDataBase.GetDataTable("Select m.Opening,(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                        "m.Opening-(Select  IIf(Sum(LeaveAmount) Is Null, 0, Sum(LeaveAmount))  as TotalConsume  " +
                                                        "from TRan_Attendance " +
                                                        "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Balance, " +
                                                            "m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                        "where Empid=" + empid + " " +
                                                        "and YearNo=" + current_year + " " +
                                                        "and m.LtypeCode='" + SqlQuote(lblLeave12.Text) + "'");
                                }
                                else
                                {
                                    // Non-Access current-year query for lblLeave12.
                                    currentBalance = Database.ExecuteTextDataTable(Database.constr, "Select m.Opening,(select isnull(sum(LeaveAmount),0) as TotalConsume " +
                                                                         "from TRan_Attendance Where  LeaveCode=m.LTypeCode  " +
                                                                         "and Empid=" + empid + " and year(DateOffice)=" + current_year + ") as Consume," +
                                                                         "m.Opening-(select isnull(sum(LeaveAmount),0) as TotalConsume from TRan_Attendance " +
                                                                         "Where  LeaveCode=m.LTypeCode and Empid=" + empid + " " +
                                                                         "and year(DateOffice)=" + current_year + ") as Balance, m.LTypeCode as Leave from  Mst_LeaveOpening m " +
                                                                         "where Empid=" + empid + " " +
                                                                         "and YearNo=" + current_year + " " +
                                                                         "and m.LtypeCode='" + SqlQuote(lblLeave12.Text) + "'");
                                }

                                // Adjusts only when this year's row exists.
                                if (currentBalance != null && currentBalance.Rows.Count > 0)
                                {
                                    // Parses the working amount outside any try.
                                    decimal amt = Convert.ToDecimal(openingText);
                                    decimal val = Convert.ToDecimal(currentBalance.Rows[0]["Balance"].ToString().Trim());
                                    // Example: amount 3 and Balance 0 give 3.
                                    openingText = Math.Abs(amt - val).ToString();
                                }

                                int count;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Access delete for slot 12's existing row.
                                    count = AccessDataBase.InsertData("delete  from Mst_LeaveOpening  where  YearNo=" + Convert.ToInt32(txtYear.Text) + " and  LtypeCode='" + SqlQuote(lblLeave12.Text) + "' and empid=" + empid + "");
                                }

                                // Second Access test; the insert follows the delete.
                                if (Database.dbtype == "MS ACCESS")


                                {
                                    // INSERT for slot 12 from lblLeave12.
                                    string insertdata = "  INSERT INTO [Mst_LeaveOpening] " +
                                                        " ([LeaveTypeId],[YearNo],[Opening],[LtypeCode],EmpId,ispaid)" +
                                                        "VALUES " +
                                                            " (" + lblLeave12.TabIndex + "," + Convert.ToInt32(txtYear.Text) + ", " + Convert.ToDecimal(openingText) + ",'" + SqlQuote(lblLeave12.Text) + "'," + empid + "," + isaccrual + ") ";

                                    // Executes the slot 12 insert.
                                    int count1 = AccessDataBase.InsertData(insertdata);

                                }
                                else
                                {
                                    // Non-Access write for slot 12.
                                    count = TelreVo.BusinessObject.Update_MstLeaveOpening(lblLeave12.TabIndex, Convert.ToInt32(txtYear.Text),
                                                        Convert.ToDecimal(openingText), lblLeave12.Text);
                                }
                                openingText = txtLeave12.Text;


                            }

                        }
                    }
                    // Reached only when every employee and slot finished without an exception;
                    // this is the only place the wait form is closed.
                    wf.Close();

                    // Confirms completion once every checked employee has been processed; the
                    // message reports no counts or per-slot results.
                    MessageBox.Show(" Balance Entry Done.");
                }
            }
        }
    }
}
