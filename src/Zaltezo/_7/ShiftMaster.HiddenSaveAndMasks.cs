/*
 * Saves a work shift from this form into mst_shift and keeps the shift-hour and break-hour boxes
 * in step with the times typed into them. The save handler checks the inputs and turns the time
 * and option controls into stored values. It then inserts a new row when shiftId is 0 or updates
 * the existing one, going through AccessDataBase when Database.dbtype is "MS ACCESS" and through
 * Database and TelreVo.BusinessObject otherwise. After that core write it sets further columns
 * with separate UPDATE statements keyed by the shift id, copies the week-off settings onto
 * Mst_employee rows with that shift, reloads the form data and resets it. The other handlers
 * recompute a duration box from a start and an end MaskedTextBox on mask events or when focus
 * leaves. They treat an end earlier than the start as a span that crosses midnight, and the save
 * refuses to run while the shift-hours box reads "00:00".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ShiftMaster : Form
    {
        /// <summary>
        /// Validation stops at the first failed check and shows a message. A passing save does the
        /// core insert or update, then follow-up column updates, then an outcome message, then a
        /// form reset. The local err drives the outcome: 1 means the code already exists, 9 means
        /// the update branch threw, and any other value is reported as success.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            tabPage3.Show();
            tabPage2.Show();
            tabPage1.Show();

            // The shift code must be exactly 3 characters, measured untrimmed, so "AB " passes and
            // "AB" does not. Messages follow Database.language: "Simplified Chinese", "Traditional
            // Chinese", or English for any other value.
            if (txtShiftCode.Text.Length != 3)
            {
                txtShiftCode.Focus();
                if (Database.language.ToString() == "Simplified Chinese")
                {
                    MessageBox.Show("消息：班次代码长度必须为 3 个字符！");
                }
                else if (Database.language.ToString() == "Traditional Chinese")
                {
                    MessageBox.Show("消息：班次代碼長度必須為 3 個字符！");
                }
                else
                {
                    MessageBox.Show("Message: Shift code length must be 3 characters !");
                }
            }
            else if (string.IsNullOrWhiteSpace(txtShiftName.Text) && string.IsNullOrWhiteSpace(txtShiftCode.Text))
            {
                MessageBox.Show("Message:Only White Space are not allowed in Shift Name and Code");
                return;
            }
            else
            {

                // "00:00" means the duration handlers have not produced a nonzero span, for
                // example start and end are equal or were never filled. The save stops here and
                // moves focus to the start time.
                if (txtShiftHours.Text.Trim() == "00:00")
                {
                    MessageBox.Show("Message: Please Fill  Shift StartTime & Shift EndTime First !");
                    txtStartTimee.Focus();
                }
                else if (txtShiftCode.Text.Length != 3)
                {
                    txtShiftCode.Focus();
                    if (Database.language.ToString() == "Simplified Chinese")
                    {
                        MessageBox.Show("消息：班次代码长度必须为 3 个字符！");
                    }
                    else if (Database.language.ToString() == "Traditional Chinese")
                    {
                        MessageBox.Show("消息：班次代碼長度必須為 3 個字符！");
                    }
                    else
                    {
                        MessageBox.Show("Message: Shift code length must be 3 characters !");
                    }
                }
                else
                {
                    // Times are held as decimals with the minutes in the fractional digits, not as
                    // fractions of an hour: "08:30" becomes 8.30m, not 8.5m.
                    decimal StartTime = 0.0M;
                    decimal EndTime = 00.0M;
                    decimal ShiftDuration = 00.0M;
                    decimal Break1Begun = 0.0M;
                    decimal Break1End = 0.0M;
                    decimal Break1Duration = 0.0M;
                    decimal Break2Begun = 0.0M;
                    decimal Break2End = 0.0M;
                    decimal Break2Duration = 0.0M;

                    int err = 0;
                    // Stays 0 when none of the three overtime radio buttons is checked, and 0 is
                    // what gets stored then.
                    int OTFormula = 0;
                    if (rb_OTCal1.Checked)
                    {
                        OTFormula = 1;
                    }
                    else if (rb_OTCal2.Checked)
                    {
                        OTFormula = 2;
                    }
                    else if (rb_OTCal3.Checked)
                    {
                        OTFormula = 3;
                    }

                    int AllowWA = 0;
                    if (checkBox_AAA.Checked == true)
                    {
                        AllowWA = 1;
                    }
                    else if (checkBox_AAA.Checked != true)
                    {
                        AllowWA = 0;
                    }

                    // These are independent ifs, so if more than one box were checked the last
                    // match would win. HLACal later goes through Convert.ToInt32, which accepts
                    // "1", "2" or "3" but throws on the empty string left when none is checked.
                    string HLACal = "";
                    if (rb_CalAllInOut.Checked)
                    {
                        HLACal = "1";
                    }
                    if (rb_CalFirstInLastOut.Checked)
                    {
                        HLACal = "2";
                    }
                    if (rb_CalFirstInLastOutWithLunch.Checked)
                    {
                        HLACal = "3";
                    }



                    string RemovePunch = "";
                    string MaxEarly = "";
                    string MaxLate = "";
                    string MinPresent = "0";
                    // Colons become dots, so "00:15" is stored as "00.15". These values stay
                    // strings and are written quoted after any single quotes are doubled.
                    RemovePunch = txtRemoveDuplicatePunch.Text.Replace(":", ".");
                    MaxEarly = txtMaxEarlyHrsAllow.Text.Replace(":", ".");
                    MaxLate = txtOverTimeAllow.Text.Replace(":", ".");
                    // MinPresent gets the same colon replacement, although the key filter on
                    // txtNoOfPresentForWeek lets only digits and Backspace through when typed.
                    MinPresent = txtNoOfPresentForWeek.Text.Replace(":", ".");

                    // A blank week-presence count is stored as "0" rather than as an empty string.
                    if (MinPresent.Trim() == "")
                    {
                        MinPresent = "0";
                    }


                    string AbsentOnSinglePunch = "";
                    // Decided by the checkbox's caption, not its Checked state: "Absent On Single
                    // Punch" gives "1", "HalfDay On Single Punch" gives "2", and any other caption
                    // gives "0". The value is later embedded in the SQL text as is.
                    if (checkBox_AbsentOnSinglePunch.Text.Trim() == "Absent On Single Punch")
                    {
                        AbsentOnSinglePunch = "1";
                    }
                    else if (checkBox_AbsentOnSinglePunch.Text.Trim() == "HalfDay On Single Punch")
                    {
                        AbsentOnSinglePunch = "2";
                    }
                    else
                    {
                        AbsentOnSinglePunch = "0";
                    }



                    string Awaaslal = ""; string LALasAAA = "";
                    //** For Weekly OFF of Shift.
                    string WOFF = "";
                    // WOFF lists weeks 1 to 5 in order. Each slot holds the week number when its
                    // box is checked and 0 otherwise, each followed by a comma.
                    if (checkBox_1stWeekOff.Checked == true)
                    {
                        WOFF = "1,";
                    }
                    else
                    {
                        WOFF = "0,";
                    }
                    if (checkBox_2ndWeekOff.Checked == true)
                    {
                        WOFF += "2,";
                    }
                    else
                    {
                        WOFF += "0,";
                    }
                    if (checkBox_3rdWeekOff.Checked == true)
                    {
                        WOFF += "3,";
                    }
                    else
                    {
                        WOFF += "0,";
                    }
                    if (checkBox_4thWeekOff.Checked == true)
                    {
                        WOFF += "4,";
                    }
                    else
                    {
                        WOFF += "0,";
                    }
                    // A checked fifth week drops the trailing comma and an unchecked one keeps it.
                    // Weeks 1 and 5 checked give "1,0,0,0,5"; only week 2 checked gives
                    // "0,2,0,0,0,".
                    if (checkBox_5thWeekOff.Checked == true)
                    {
                        WOFF += "5,";
                        WOFF = WOFF.Remove(WOFF.Length - 1, 1);
                    }
                    else
                    {
                        WOFF += "0,";
                    }



                    // No try covers these three conversions, so a time box that does not convert
                    // makes the exception leave the handler before anything is written.
                    StartTime = Convert.ToDecimal(txtStartTimee.Text.ToString().Replace(':', '.'));
                    EndTime = Convert.ToDecimal(txtEndTimee.Text.ToString().Replace(':', '.'));
                    ShiftDuration = Convert.ToDecimal(txtShiftHours.Text.ToString().Replace(':', '.'));
                    // Break values are parsed only when their checkbox is ticked, and a parse
                    // failure is swallowed. Fields parsed before the failure keep their values and
                    // the rest stay 0: an unreadable end time keeps Break1Begun but leaves
                    // Break1End and Break1Duration at 0.
                    if (checkBox_Break1.Checked == true)
                    {

                        try
                        {
                            Break1Begun = Convert.ToDecimal(txtBegin1Time.Text.ToString().Replace(':', '.'));
                            Break1End = Convert.ToDecimal(txtEnd1Time.Text.ToString().Replace(':', '.'));
                            Break1Duration = Convert.ToDecimal(txtHrs1.Text.ToString().Replace(':', '.'));
                        }
                        catch (Exception)
                        {
                        }
                    }

                    else
                    {
                        Break1Begun = 0.0M;
                        Break1End = 0.0M;
                        Break1Duration = 0.0M;
                    }

                    // The second break follows the same rules as the first, including the
                    // swallowed parse failure.
                    if (checkBox_Break2.Checked == true)
                    {
                        try
                        {
                            Break2Begun = Convert.ToDecimal(txtBegin2Time.Text.ToString().Replace(':', '.'));
                            Break2End = Convert.ToDecimal(txtEnd2Time.Text.ToString().Replace(':', '.'));
                            Break2Duration = Convert.ToDecimal(txtHrs2.Text.ToString().Replace(':', '.'));
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        Break2Begun = 0.0M;
                        Break2End = 0.0M;
                        Break2Duration = 0.0M;
                    }

                    // A shiftId of 0 takes the insert branch; any other value updates the row
                    // whose ShiftId equals it.
                    int shiftId = Convert.ToInt32(ID.ToString());
                    if (shiftId == 0)
                    {
                        DataTable dtaT = new DataTable();
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The Access path looks for an existing row with the trimmed code
                            // itself. Single quotes are doubled because the code is embedded in
                            // the SQL text.
                            dtaT = AccessDataBase.GetDataTable("SELECT * FROM  [Mst_Shift] WHERE  [ShiftCode] = '" + txtShiftCode.Text.ToString().Trim().Replace("'", "''") + "'");
                            if (dtaT.Rows.Count > 0)
                            {
                                // err 1 skips the insert and all follow-up updates, and the
                                // outcome block later shows the "record exists" message.
                                err = 1;
                            }
                            else
                            {
                                // Only the core columns are inserted here. The remaining settings
                                // are written by the UPDATE statements below once the new id has
                                // been read back.
                                string insertSql = "INSERT INTO [Mst_Shift]([ShiftCode],[ShiftName],[StartTime],[EndTime],[ShiftDuration],[Break1Begun],[Break1End],[Break1Duration],[Break2Begun],[Break2End],[Break2Duration],[By_User])VALUES('" + txtShiftCode.Text.ToString().Trim().Replace("'", "''") + "', '" + txtShiftName.Text.ToString().Trim().Replace("'", "''") + "', '" + StartTime + "', '" + EndTime + "', '" + ShiftDuration + "', '" + Break1Begun + "', '" + Break1End + "', '" + Break1Duration + "','" + Break2Begun + "','" + Break2End + "','" + Break2Duration + "', '" + Convert.ToInt32(Database.uid.ToString()) + "') ";
                                AccessDataBase.InsertData(insertSql);
                                // err 0 lets the follow-up updates run and leads to the success
                                // message.
                                err = 0;
                            }
                        }
                        else
                        {
                            // For other database types the business object does the insert and its
                            // return code becomes err, which is compared with 1 and 9 just below.
                            err = TelreVo.BusinessObject.InsertMst_Shift(txtShiftCode.Text.ToString().Trim(), txtShiftName.Text.ToString().Trim(), StartTime, EndTime, ShiftDuration, Break1Begun, Break1End, Break1Duration, Break2Begun, Break2End, Break2Duration, Convert.ToInt32(Database.uid.ToString()));
                        }

                        // Follow-up updates run only when the insert was neither refused (1) nor
                        // failed (9).
                        if (err != 1 && err != 9)
                        {
                        DataTable dt = new DataTable();
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The largest shiftid is taken as the id of the row just inserted, so
                            // these updates rely on a new row getting the highest id.
                            dt = AccessDataBase.GetDataTable("select max(shiftid) as shiftid from mst_shift");
                        }
                        else
                        {
                            dt = Database.ExecuteTextDataTable(Database.constr, "select max(shiftid) as shiftid from mst_shift");
                        }
                        int ShiftIdno = Convert.ToInt32(dt.Rows[0]["shiftid"].ToString());
                        // Replacing shiftId points the lunchdeduct and Mst_employee updates after
                        // this branch at the new row rather than at 0.
                        shiftId = ShiftIdno;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The three week-off combo boxes store their displayed text, the
                            // half-day shift stores its SelectedValue, and SecondWeekOffDays
                            // stores the WOFF string.
                            AccessDataBase.InsertData(" Update  mst_shift  set FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) + "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + WOFF + "'  where shiftid=" + ShiftIdno + "");
                        }
                        else
                        {
                            Database.ExecuteText(Database.constr, " Update  mst_shift  set FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) + "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + WOFF + "'  where shiftid=" + ShiftIdno + "");
                        }

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Checkbox states go in as 0 or 1 through Convert.ToInt32, and
                            // ShowPayroll is always 1. On Access the checkBox_L_WO_L state goes to
                            // HLAasAAA; the other branch writes it to Awaaslal.
                            AccessDataBase.InsertData(" Update  mst_shift  set DuplidatePunchMin='" + RemovePunch.Trim().Replace("'", "''") + "',MaxEarlyComming='" + MaxEarly.Trim().Replace("'", "''") + "',MaxLateGoing='" + MaxLate.Trim().Replace("'", "''") + "',MinPresentForWO='" + MinPresent.Trim().Replace("'", "''") + "', AWAasAAA=" + Convert.ToInt32(checkBox_AAA.Checked) + ", " +
                                                      "OTFormula='" + OTFormula + "',WorkHrCalc='" + Convert.ToInt32(HLACal) + "',ShowPayroll=" + 1 + "" +
                                                       ",absentonsinglePunch=" + AbsentOnSinglePunch +
                                                      " ,HLAasAAA=" + Convert.ToInt32(checkBox_L_WO_L.Checked) + "" +
                                                      " where shiftid=" + ShiftIdno + "");
                        }
                        else
                        {
                            // The same punch, early/late, overtime and work-hour settings for the
                            // non-Access database, run through Database.ExecuteText on
                            // Database.constr.
                            Database.ExecuteText(Database.constr, "Update  mst_shift  set DuplidatePunchMin='" + RemovePunch.Trim().Replace("'", "''") + "',MaxEarlyComming='" + MaxEarly.Trim().Replace("'", "''") + "',MaxLateGoing='" + MaxLate.Trim().Replace("'", "''") + "',MinPresentForWO='" + MinPresent.Trim().Replace("'", "''") + "', AWAasAAA=" + Convert.ToInt32(checkBox_AAA.Checked) + ", " +
                                                 "OTFormula='" + OTFormula + "',WorkHrCalc='" + Convert.ToInt32(HLACal) + "',ShowPayroll=" + 1 + "" +
                                                  ",absentonsinglePunch=" + AbsentOnSinglePunch +
                                                 " ,Awaaslal=" + Convert.ToInt32(checkBox_L_WO_L.Checked) + "" +
                                                 " where shiftid=" + ShiftIdno + "");
                        }





                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The second early and late limits are stored as typed, trimmed and
                            // quote-doubled, without the colon-to-dot replacement used for the
                            // first pair.
                            AccessDataBase.InsertData(" Update  mst_shift  set MaxEarlyComming2='" + txtmaxearly2.Text.Trim().Replace("'", "''") + "',MaxLateGoing2='" + txtmaxrate2.Text.Trim().Replace("'", "''") + "' where shiftid=" + ShiftIdno + "");

                        }
                        else
                        {
                            Database.ExecuteText(Database.constr, " Update  mst_shift  set MaxEarlyComming2='" + txtmaxearly2.Text.Trim().Replace("'", "''") + "',MaxLateGoing2='" + txtmaxrate2.Text.Trim().Replace("'", "''") + "' where shiftid=" + ShiftIdno + "");

                        }

                        int value = 0;
                        int val = comboBox1.SelectedIndex;
                        if (comboBox1.Text.Trim() == "2 In & 2 Out")
                        {
                            value = 1;
                        }
                        else
                        {
                            value = 0;
                        }




                        if (Database.dbtype == "MS ACCESS")
                        {
                            // On insert, twoshiftinaday comes only from checkBox_Enable2shift, as
                            // 1 or 0.
                            AccessDataBase.InsertData(" Update  mst_shift  set twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + ShiftIdno + "");
                        }


                        else

                        {
                            Database.ExecuteText(Database.constr, " Update  mst_shift  set twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + ShiftIdno + "");
                        }
                        }
                    }
                    else
                    {
                        // The core update has no inner try, so if it throws, the catch at the end
                        // sets err to 9 and shows the exception text. Each follow-up update below
                        // has its own empty catch, so a failing one is skipped and the next still
                        // runs.
                        try
                        {
                            DataTable dr = new DataTable();
                            if (Database.dbtype == "MS ACCESS")
                            {
                                string updateSql;
                                // The Access update rewrites the name, times, breaks and user but
                                // leaves ShiftCode as it is; the business-object call below is
                                // also given the code.
                                updateSql = "UPDATE  [Mst_Shift] set [ShiftName]='" + txtShiftName.Text.Trim().ToString().Replace("'", "''") + "',[StartTime]='" + StartTime + "',[EndTime]='" + EndTime + "',  [ShiftDuration]='" + ShiftDuration + "',  [Break1Begun]='" + Break1Begun + "',  [Break1End]='" + Break1End + "',  [Break1Duration]='" + Break1Duration + "',  [Break2Begun]='" + Break2Begun + "',  [Break2End]='" + Break2End + "',  [Break2Duration]='" + Break2Duration + "',  [By_User]=" + Convert.ToInt32(Database.uid.ToString()) + "   WHERE [ShiftId] = " + shiftId + " ";
                                AccessDataBase.InsertData(updateSql);
                            }
                            else
                            {
                                // Its return value replaces err, so a returned 1 or 9 is reported
                                // the same way as in the insert branch.
                                err = TelreVo.BusinessObject.UpdateMst_Shift(txtShiftCode.Text.ToString().Trim(), txtShiftName.Text.ToString().Trim(), StartTime, EndTime, ShiftDuration, Break1Begun, Break1End, Break1Duration, Break2Begun, Break2End, Break2Duration, Convert.ToInt32(Database.uid.ToString()), shiftId);

                            }
                            try
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // The same week-off columns as on insert, keyed by the
                                    // existing shiftId.
                                    string weekOffSql = " Update  mst_shift  set FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) + "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + WOFF + "'  where shiftid=" + shiftId + "";
                                    AccessDataBase.InsertData(weekOffSql);
                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, " Update  mst_shift  set FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) + "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + WOFF + "'  where shiftid=" + shiftId + "");
                                }
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    try
                                    {
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // Here OTFormula and WorkHrCalc are written unquoted and
                                    // absentonsinglePunch quoted, the reverse of the insert
                                    // branch. If HLACal is empty, Convert.ToInt32 throws, this try
                                    // swallows it, and the whole statement is skipped.
                                    AccessDataBase.InsertData("Update  mst_shift  set DuplidatePunchMin='" + RemovePunch.Trim().Replace("'", "''") + "',MaxEarlyComming='" + MaxEarly.Trim().Replace("'", "''") + "',MaxLateGoing='" + MaxLate.Trim().Replace("'", "''") + "',MinPresentForWO='" + MinPresent.Trim().Replace("'", "''") + "', AWAasAAA=" + Convert.ToInt32(checkBox_AAA.Checked) + ", " +
                                                 "OTFormula= " + OTFormula + ",WorkHrCalc=" + Convert.ToInt32(HLACal) + ",ShowPayroll=" + 1 + ""+
                                                  ",absentonsinglePunch='" + AbsentOnSinglePunch + "'"+ 
                                                 ",HLAasAAA=" + Convert.ToInt32(checkBox_L_WO_L.Checked) + "" +
                                                 "  where shiftid=" + shiftId + "");
                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, "Update  mst_shift  set DuplidatePunchMin='" + RemovePunch.Trim().Replace("'", "''") + "',MaxEarlyComming='" + MaxEarly.Trim().Replace("'", "''") + "',MaxLateGoing='" + MaxLate.Trim().Replace("'", "''") + "',MinPresentForWO='" + MinPresent.Trim().Replace("'", "''") + "', AWAasAAA=" + Convert.ToInt32(checkBox_AAA.Checked) + ", " +
                                                "OTFormula= " + OTFormula + ",WorkHrCalc=" + Convert.ToInt32(HLACal) + ",ShowPayroll=" + 1 + ""+
                                                 ",absentonsinglePunch='" + AbsentOnSinglePunch + "'"+ 
                                                ",Awaaslal=" + Convert.ToInt32(checkBox_L_WO_L.Checked) + "" +
                                                "  where shiftid=" + shiftId + "");
                                }
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {


                                    // The second early and late limits again, keyed by the
                                    // existing shiftId.
                                    AccessDataBase.InsertData(" Update  mst_shift  set MaxEarlyComming2='" + txtmaxearly2.Text.Trim().Replace("'", "''") + "',MaxLateGoing2='" + txtmaxrate2.Text.Trim().Replace("'", "''") + "' where shiftid=" + shiftId + "");

                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, " Update  mst_shift  set MaxEarlyComming2='" + txtmaxearly2.Text.Trim().Replace("'", "''") + "',MaxLateGoing2='" + txtmaxrate2.Text.Trim().Replace("'", "''") + "' where shiftid=" + shiftId + "");

                                }


                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData(" Update  mst_shift  set twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + shiftId + "");
                                }

                                else

                                {
                                    // This is the first of up to three writes to twoshiftinaday in
                                    // this branch, and the combo-box write below replaces it.
                                    Database.ExecuteText(Database.constr, " Update  mst_shift  set twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + shiftId + "");
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // The last write to twoshiftinaday decides its value. This combo-box
                            // value overrides the checkbox write above, and the next block writes
                            // 1 again when checkBox_Enable2shift is checked. Net result: a ticked
                            // checkbox gives 1; otherwise "2 In & 2 Out" gives 1 and any other
                            // text gives 0.
                            int value = 0;
                            if (comboBox1.Text.Trim() == "2 In & 2 Out")
                            {
                                value = 1;
                            }
                            else
                            {
                                value = 0;
                            }

                            try
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData(" Update  mst_shift  set twoshiftinaday=" + value + " where shiftid=" + shiftId + "");
                                }

                                else

                                {
                                    Database.ExecuteText(Database.constr, " Update  mst_shift  set twoshiftinaday=" + value + " where shiftid=" + shiftId + "");
                                }
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                // Only a ticked checkbox writes here, restoring 1 after the
                                // combo-box write.
                                if (checkBox_Enable2shift.Checked)
                                {
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        AccessDataBase.InsertData(" Update  mst_shift  set twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "'  where shiftid=" + shiftId + "");
                                    }

                                    else

                                    {
                                        Database.ExecuteText(Database.constr, " Update  mst_shift  set twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + shiftId + "");

                                    }
                                }

                            }
                            catch (Exception)
                            {
                            }
                        }

                        catch (Exception ex)
                        {
                            // 9 marks a failed update. The exception text has already been shown,
                            // so the outcome block only moves focus to the code box.
                            err = 9;
                            MessageBox.Show(ex.Message);
                        }
                    }



                    // Any err other than 1 or 9, including the 0 left by the Access branches, is
                    // reported as a successful save.
                    if (err == 1)
                    {
                        if (Database.language.ToString() == "Simplified Chinese")
                        {
                            MessageBox.Show("消息：此记录已存在");
                        }
                        else if (Database.language.ToString() == "Traditional Chinese")
                        {
                            MessageBox.Show("消息：此記錄已存在");
                        }
                        else
                        {
                            MessageBox.Show("Message: This Record Alaready Exist");
                        }
                        // Focus returns to the code box so the user can enter a different code.
                        txtShiftCode.Focus();
                    }
                    else if (err == 9)
                    {
                        txtShiftCode.Focus();
                    }
                    else
                    {
                        if (Database.language.ToString() == "Simplified Chinese")
                        {
                            MessageBox.Show("消息：您的记录已成功保存");
                        }
                        else if (Database.language.ToString() == "Traditional Chinese")
                        {
                            MessageBox.Show("消息：您的記錄已成功保存");
                        }
                        else
                        {
                            MessageBox.Show("Message: Your Record Successfully Saved");
                        }
                    }


                    // This runs after the outcome message whatever err is, keyed by the current
                    // shiftId. lunchdeduct is 1 only when the first-in-last-out-with-lunch option
                    // and chkpunch are both checked, otherwise 0, and the bare catch swallows any
                    // failure.
                    try
                    {
                        if (rb_CalFirstInLastOutWithLunch.Checked == true && chkpunch.Checked == true)
                        {
                            //Now 1 its Means Its Cal FirstIn LastOut With lunch Allow 
                            if (Database.dbtype == "MS ACCESS")
                            {
                                AccessDataBase.InsertData(" Update  mst_shift  set lunchdeduct=1  where shiftid=" + shiftId + "");
                            }
                            else
                            {
                                Database.ExecuteText(Database.constr, " Update  mst_shift  set  lunchdeduct=1  where shiftid=" + shiftId + "");
                            }
                        }
                        else
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                AccessDataBase.InsertData(" Update  mst_shift  set lunchdeduct=0  where shiftid=" + shiftId + "");
                            }
                            else
                            {
                                Database.ExecuteText(Database.constr, " Update  mst_shift set  lunchdeduct=0  where shiftid=" + shiftId + "");
                            }
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Copies the same week-off settings onto every Mst_employee row whose
                        // shiftid matches, so employees on this shift take on the new pattern.
                        // Failures are swallowed on both database paths.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            try
                            {
                                AccessDataBase.InsertData(" Update  Mst_employee   set FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) + "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + WOFF + "'  where shiftid=" + shiftId + "");
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            try
                            {
                                Database.ExecuteText(Database.constr, " Update  Mst_employee   set FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) + "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + WOFF + "'  where shiftid=" + shiftId + "");
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    catch (Exception)
                    {
                    }
                    // The grid and default data are reloaded after all the writes so they show the
                    // stored values.
                    BindGridView();
                    BindDefaultData();

                    // Setting ID to 0 makes the next save take the insert branch, and ClearData
                    // then resets the inputs.
                    ID = 0;
                    ClearData();

                }
            }
        }

        /// <summary>
        /// Runs when the end-time mask rejects a typed character and recomputes shift hours from
        /// both boxes. TimeSpan.Parse throws while either box holds an incomplete time, and the
        /// empty catch then leaves txtShiftHours unchanged.
        /// </summary>
        private void txtEndTimee_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            try
            {
                // When the end is before the start, the span crosses midnight: (23:58:59 − start)
                // + end + 00:01:01 equals 24:00:00 − start + end. For start 22:00 and end 06:00
                // this gives 01:58:59, then 07:58:59, then 08:00:00.
                TimeSpan value = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtStartTimee.Text);
                TimeSpan end = TimeSpan.Parse(txtEndTimee.Text);
                TimeSpan duration;
                if (end < start)
                {
                    value = value.Subtract(start);

                    duration = value.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    // TimeSpan.ToString gives "hh:mm:ss", and removing the last three characters
                    // drops ":ss". So "08:00:00" becomes "08:00", the form the save compares with
                    // "00:00".
                    txtShiftHours.Text = duration.ToString();
                    string hoursText = txtShiftHours.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtShiftHours.Text = hoursText;
                }
                else
                {

                    // For a same-day span it is the plain difference: 09:00 to 17:30 gives
                    // "08:30:00", trimmed to "08:30".
                    duration = end.Subtract(start);
                    txtShiftHours.Text = duration.ToString();
                    string hoursText = txtShiftHours.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtShiftHours.Text = hoursText;
                }
            }


            catch (Exception c)
            {
            }
        }

        /// <summary>
        /// The same calculation, triggered by a rejected character in the start-time box, so either
        /// box can refresh the shift hours.
        /// </summary>
        private void txtStartTimee_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

            try
            {
                TimeSpan value = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtStartTimee.Text);
                TimeSpan end = TimeSpan.Parse(txtEndTimee.Text);
                TimeSpan duration;
                if (end < start)
                {
                    value = value.Subtract(start);

                    duration = value.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtShiftHours.Text = duration.ToString();
                    string hoursText = txtShiftHours.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtShiftHours.Text = hoursText;
                }
                else
                {

                    duration = end.Subtract(start);
                    txtShiftHours.Text = duration.ToString();
                    string hoursText = txtShiftHours.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtShiftHours.Text = hoursText;
                }
            }


            catch (Exception c)
            {
            }
        }

        /// <summary>
        /// Unlike the mask handlers, this handler writes the seconds too, for example "08:00:00"
        /// for an 8-hour shift; txtShiftHours' "00:00" mask keeps "08:00" of it.
        /// </summary>
        private void txtEndTimee_Leave(object sender, EventArgs e)
        {

            try
            {
                // Runs when focus leaves the end-time box. An incomplete time makes the parse
                // throw, and the empty catch leaves txtShiftHours as it was.
                TimeSpan value = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtStartTimee.Text);
                TimeSpan end = TimeSpan.Parse(txtEndTimee.Text);
                TimeSpan duration;
                if (end < start)
                {
                    value = value.Subtract(start);

                    duration = value.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtShiftHours.Text = duration.ToString();

                }
                else
                {

                    // Same-day case: the plain difference, written untrimmed, for example 06:00 to
                    // 14:00 as "08:00:00".
                    duration = end.Subtract(start);
                    txtShiftHours.Text = duration.ToString();

                }
            }


            catch (Exception c)
            {
            }
        }

        /// <summary>
        /// Same calculation as txtEndTimee_Leave; the mask of txtShiftHours drops the seconds.
        /// </summary>
        private void txtEndTimee_MaskChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs when the end box's Mask property changes, with the same midnight rule:
                // 20:00 to 04:00 gives 00:01:01 + 03:58:59 + 04:00 = 08:00:00.
                TimeSpan value = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtStartTimee.Text);
                TimeSpan end = TimeSpan.Parse(txtEndTimee.Text);
                TimeSpan duration;
                if (end < start)
                {
                    value = value.Subtract(start);

                    duration = value.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtShiftHours.Text = duration.ToString();

                }
                else
                {

                    duration = end.Subtract(start);
                    txtShiftHours.Text = duration.ToString();

                }
            }


            catch (Exception c)
            {
            }
        }

        private void txtEndTimee_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Runs when focus leaves the start box, so editing either end of the shift updates the
        /// duration. Like the end-box Leave handler it writes the full "hh:mm:ss" text.
        /// </summary>
        private void txtStartTimee_Leave(object sender, EventArgs e)
        {

            try
            {
                TimeSpan value = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtStartTimee.Text);
                TimeSpan end = TimeSpan.Parse(txtEndTimee.Text);
                TimeSpan duration;
                if (end < start)
                {
                    value = value.Subtract(start);

                    duration = value.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtShiftHours.Text = duration.ToString();

                }
                else
                {

                    duration = end.Subtract(start);
                    txtShiftHours.Text = duration.ToString();

                }
            }


            catch (Exception c)
            {
            }
        }

        private void txtNoOfPresentForWeek_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digit characters and Backspace get through. Any other key is marked handled and
            // never reaches the box, which keeps the typed week-presence count numeric.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back);
        }

        /// <summary>
        /// The break-1 version fills txtHrs1 from txtBegin1Time and txtEnd1Time with the same
        /// midnight rule and ":ss" trimming. 23:30 to 00:30 gives 00:28:59 + 00:30 + 00:01:01 =
        /// "01:00".
        /// </summary>
        private void txtEnd1Time_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            try
            {
                TimeSpan value = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan end = TimeSpan.Parse(txtEnd1Time.Text);
                TimeSpan duration;
                if (end < start)
                {
                    value = value.Subtract(start);

                    duration = value.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = duration.ToString();
                    string hoursText = txtHrs1.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtHrs1.Text = hoursText;
                }
                else
                {

                    duration = end.Subtract(start);
                    txtHrs1.Text = duration.ToString();

                    string hoursText = txtHrs1.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtHrs1.Text = hoursText;
                }
            }


            catch (Exception c)
            {
            }
        }

        /// <summary>
        /// The same break-1 calculation, triggered by a rejected character in the break-start box,
        /// so either break box refreshes txtHrs1.
        /// </summary>
        private void txtBegin1Time_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            try
            {
                TimeSpan value = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan end = TimeSpan.Parse(txtEnd1Time.Text);
                TimeSpan duration;
                if (end < start)
                {
                    value = value.Subtract(start);

                    duration = value.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = duration.ToString();
                    string hoursText = txtHrs1.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtHrs1.Text = hoursText;
                }
                else
                {

                    duration = end.Subtract(start);
                    txtHrs1.Text = duration.ToString();
                    string hoursText = txtHrs1.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtHrs1.Text = hoursText;
                }
            }


            catch (Exception c)
            {
            }
        }

        /// <summary>
        /// Runs when the break-end box's Mask property changes. It writes hours and minutes only,
        /// like the other break handlers.
        /// </summary>
        private void txtEnd1Time_MaskChanged(object sender, EventArgs e)
        {

            try
            {
                TimeSpan value = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan end = TimeSpan.Parse(txtEnd1Time.Text);
                TimeSpan duration;
                if (end < start)
                {
                    value = value.Subtract(start);

                    duration = value.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = duration.ToString();
                    string hoursText = txtHrs1.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtHrs1.Text = hoursText;
                }
                else
                {

                    // Same-day break: 12:00 to 12:45 gives "00:45:00", trimmed to "00:45".
                    duration = end.Subtract(start);
                    txtHrs1.Text = duration.ToString();
                    string hoursText = txtHrs1.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtHrs1.Text = hoursText;
                }
            }


            catch (Exception c)
            {
            }
        }
    }
}
