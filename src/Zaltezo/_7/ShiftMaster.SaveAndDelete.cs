using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ShiftMaster : Form
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Showing each tab page before the save reads their controls.
            tabPage3.Show();
            tabPage2.Show();
            tabPage1.Show();
            decimal startTime, endTime, shiftHours, begin1Time, end1Time, hrs1, begin2Time, end2Time, hrs2;
            // Shift codes must be exactly 3 characters. This check runs before any parsing or
            // database work.
            if (txtShiftCode.Text.Length != 3)
            {
                txtShiftCode.Focus();
                MessageBox.Show(Database.language.ToString() == "Simplified Chinese" ? "消息：班次代码长度必须为 3 个字符！" :
                    Database.language.ToString() == "Traditional Chinese" ? "消息：班次代碼長度必須為 3 個字符！" :
                    "Message: Shift code length must be 3 characters !");
            }
            else if (string.IsNullOrWhiteSpace(txtShiftName.Text) && string.IsNullOrWhiteSpace(txtShiftCode.Text))
            {
                MessageBox.Show(Database.language.ToString() == "Simplified Chinese" ? "消息：班次名称和代码中不允许只有空格" :
                    Database.language.ToString() == "Traditional Chinese" ? "消息：班次名稱和代碼中不允許只有空格" :
                    "Message:Only White Space are not allowed in Shift Name and Code");
            }
            else
            {
                // txtShiftHours is filled only by txtEndTimee_TextChanged, so "00:00" here means
                // the start and end times have not produced a length.
                if (txtShiftHours.Text.Trim() == "00:00")
                {
                    txtStartTimee.Focus();
                    MessageBox.Show(Database.language.ToString() == "Simplified Chinese" ? "消息：请先填写班次开始时间和班次结束时间！" :
                        Database.language.ToString() == "Traditional Chinese" ? "消息：請先填寫班次開始時間和班次結束時間！" :
                        "Message: Please Fill  Shift StartTime & Shift EndTime First !");
                }
                else if (txtShiftCode.Text.Length != 3)
                {
                    MessageBox.Show(Database.language.ToString() == "Simplified Chinese" ? "消息：班次代码长度必须为 3 个字符！" :
                        Database.language.ToString() == "Traditional Chinese" ? "消息：班次代碼長度必須為 3 個字符！" :
                        "Message: Shift code length must be 3 characters !");
                    txtShiftCode.Focus();
                }
                else
                {
                    startTime = 0.0M;
                    endTime = 0.0M;
                    shiftHours = 0.0M;
                    begin1Time = 0.0M;
                    end1Time = 0.0M;
                    hrs1 = 0.0M;
                    begin2Time = 0.0M;
                    end2Time = 0.0M;
                    hrs2 = 0.0M;

                    // OTFormula stays 0 when none of the three overtime radio buttons is checked.
                    int OTFormula = 0,
                        OTCal;
                    int checkcode = 0;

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

                    if (checkBox_AAA.Checked)
                    {
                        OTCal = 1;
                    }
                    else
                    {
                        OTCal = 0;
                    }

                    // One of the three work-hour radio buttons must be checked. An empty
                    // WorkHourCalc makes Convert.ToInt32 throw when it is written to the database
                    // further down. ClearData checks rb_CalFirstInLastOut so a fresh form always
                    // has one.
                    string WorkHourCalc = "";
                    if (rb_CalAllInOut.Checked)
                    {
                        WorkHourCalc = "1";
                    }
                    if (rb_CalFirstInLastOut.Checked)
                    {
                        WorkHourCalc = "2";
                    }
                    if (rb_CalFirstInLastOutWithLunch.Checked)
                    {
                        WorkHourCalc = "3";
                    }

                    string RemoveDuplicatePunch = "";
                    string MaxEarlyHrsAllow = "";
                    string OverTimeAllow = "";
                    // Time limits are turned to dotted decimals like the shift times. An empty
                    // present-days count is stored as 0 so the numeric column always receives a
                    // value.
                    string NoOfPresentForWeek = "0";

                    RemoveDuplicatePunch = txtRemoveDuplicatePunch.Text.Replace(":", ".");
                    MaxEarlyHrsAllow = txtMaxEarlyHrsAllow.Text.Replace(":", ".");
                    OverTimeAllow = txtOverTimeAllow.Text.Replace(":", ".");
                    NoOfPresentForWeek = txtNoOfPresentForWeek.Text.Replace(":", ".");
                    if (NoOfPresentForWeek.Trim() == "")
                    {
                        NoOfPresentForWeek = "0";
                    }

                    // The single-punch rule is taken from the checkbox's caption, not from its
                    // Checked state. Absent maps to 1, HalfDay maps to 2, and any other caption
                    // maps to 0.
                    string absentonsinglepunch = "";
                    if (checkBox_AbsentOnSinglePunch.Text.Trim() == "Absent On Single Punch")
                    {
                        absentonsinglepunch = "1";
                    }
                    else if (checkBox_AbsentOnSinglePunch.Text.Trim() == "HalfDay On Single Punch")
                    {
                        absentonsinglepunch = "2";
                    }
                    else
                    {
                        absentonsinglepunch = "0";
                    }


                    // Builds five comma-separated slots, one per week-of-month checkbox. Each slot
                    // holds its week number when checked and 0 when not. For example, weeks 2 and
                    // 4 give "0,2,0,4,0,".
                    string _2ndwkoff = "";
                    string _holiwkoffcombo = "";
                    string _2ndwkoffdays = "";

                    if (checkBox_1stWeekOff.Checked)
                    {
                        _2ndwkoffdays = "1,";
                    }
                    else
                        _2ndwkoffdays = "0,";

                    if (checkBox_2ndWeekOff.Checked)
                    {
                        _2ndwkoffdays += "2,";
                    }
                    else
                        _2ndwkoffdays += "0,";

                    if (checkBox_3rdWeekOff.Checked)
                    {
                        _2ndwkoffdays += "3,";
                    }
                    else
                        _2ndwkoffdays += "0,";

                    if (checkBox_4thWeekOff.Checked)
                    {
                        _2ndwkoffdays += "4,";
                    }
                    else
                        _2ndwkoffdays += "0,";

                    // The trailing comma is removed only when the 5th week is checked. Weeks 1 to
                    // 5 all checked give "1,2,3,4,5". With the 5th unchecked, the string keeps its
                    // trailing comma.
                    if (checkBox_5thWeekOff.Checked)
                    {
                        _2ndwkoffdays += "5,";
                        _2ndwkoffdays = _2ndwkoffdays.Remove(_2ndwkoffdays.Length - 1, 1);
                    }
                    else
                        _2ndwkoffdays += "0,";

                    // Times are stored as hours.minutes decimals, not fractions of an hour:
                    // "08:30" becomes 8.30 and "22:15" becomes 22.15. Convert.ToDecimal reads the
                    // text with the current culture, so the dot must be that culture's decimal
                    // separator.
                    startTime = Convert.ToDecimal(txtStartTimee.Text.ToString().Replace(':', '.'));
                    endTime = Convert.ToDecimal(txtEndTimee.Text.ToString().Replace(':', '.'));
                    shiftHours = Convert.ToDecimal(txtShiftHours.Text.ToString().Replace(':', '.'));
                    // Breaks are optional. If any of the three boxes for a break fails to parse,
                    // all three values for that break are stored as 0 rather than a partial break.
                    try
                    {
                        begin1Time = Convert.ToDecimal(txtBegin1Time.Text.ToString().Replace(':', '.'));
                        end1Time = Convert.ToDecimal(txtEnd1Time.Text.ToString().Replace(':', '.'));
                        hrs1 = Convert.ToDecimal(txtHrs1.Text.ToString().Replace(':', '.'));
                    }
                    catch (Exception)
                    {
                        begin1Time = 0.0M;
                        end1Time = 0.0M;
                        hrs1 = 0.0M;
                    }
                    try
                    {
                        begin2Time = Convert.ToDecimal(txtBegin2Time.Text.ToString().Replace(':', '.'));
                        end2Time = Convert.ToDecimal(txtEnd2Time.Text.ToString().Replace(':', '.'));
                        hrs2 = Convert.ToDecimal(txtHrs2.Text.ToString().Replace(':', '.'));
                    }
                    catch (Exception)
                    {
                        begin2Time = 0.0M;
                        end2Time = 0.0M;
                        hrs2 = 0.0M;
                    }
                    // ID 0 means a new shift is being added. Any other value is the ShiftId of the
                    // shift loaded for editing.
                    int shift_id = Convert.ToInt32(ID.ToString());
                    if (shift_id == 0)
                    {
                        int earlyignore = 0;
                        if (chkEarlyignore.Checked == true)
                            earlyignore = 1;
                        else
                            earlyignore = 0;


                        DataTable dtShift = new DataTable();
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // A shift code may appear only once. Finding an existing row sets
                            // checkcode to 1, which skips the insert and later shows the "already
                            // exists" message.
                            dtShift = AccessDataBase.GetDataTable("SELECT * FROM  [Mst_Shift] WHERE  [ShiftCode] = '" + txtShiftCode.Text.ToString().Trim().Replace("'", "''") + "'");

                            if (dtShift.Rows.Count > 0)
                            {
                                checkcode = 1;
                            }
                            else
                            {
                                string query = "INSERT INTO [Mst_Shift]([ShiftCode],[ShiftName],[StartTime],[EndTime],[ShiftDuration],[Break1Begun],[Break1End],[Break1Duration],[Break2Begun],[Break2End],[Break2Duration],[By_User],Earlyignore)" +
                                                "VALUES('" +
                                                txtShiftCode.Text.ToString().Trim().Replace("'", "''") + "', '" +
                                                txtShiftName.Text.ToString().Trim().Replace("'", "''") + "', '" +
                                                startTime + "', '" +
                                                endTime + "', '" +
                                                shiftHours + "', '" +
                                                begin1Time + "', '" +
                                                end1Time + "', '" + hrs1 +
                                                "', '" + begin2Time +
                                                "', '" +
                                                end2Time +
                                                "', '" + hrs2 + "', '" + Convert.ToInt32(Database.uid.ToString()) + "','" + earlyignore + "') ";
                                AccessDataBase.InsertData(query);

                                checkcode = 0;
                            }
                        }
                        else
                        {
                            // For the non-Access database, the business object returns the status
                            // code. 1 means duplicate, 9 means query error, and anything else
                            // counts as saved.
                            checkcode = TelreVo.BusinessObject.InsertMst_Shift(txtShiftCode.Text.ToString().Trim(), txtShiftName.Text.ToString().Trim(), startTime, endTime, shiftHours, begin1Time, end1Time, hrs1, begin2Time, end2Time, hrs2, Convert.ToInt32(Database.uid.ToString()));
                        }


                        if (checkcode != 1 && checkcode != 9)
                        {
                        DataTable dtMaxShiftId = new DataTable();

                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The newly inserted shift is taken to be the row with the highest
                            // shiftid. The follow-up updates below all target that id.
                            dtMaxShiftId = AccessDataBase.GetDataTable("select max(shiftid) as shiftid from mst_shift");
                        }
                        else
                        {
                            dtMaxShiftId = Database.ExecuteTextDataTable(Database.constr, "select max(shiftid) as shiftid from mst_shift");

                        }

                        // The insert writes only the core times. Week-offs, punch rules, overtime
                        // and two-shift settings are filled in by the separate updates that
                        // follow, all keyed on this id.
                        int newShiftId = Convert.ToInt32(dtMaxShiftId.Rows[0]["shiftid"].ToString());

                        if (Database.dbtype == "MS ACCESS")
                        {
                            AccessDataBase.InsertData(" Update  mst_shift  set  Earlyignore= '" + earlyignore + "', FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) +
                                                      "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + _2ndwkoffdays + "'  where shiftid=" + newShiftId + "");
                        }
                        else
                        {
                            Database.ExecuteText(Database.constr, " Update  mst_shift  set  Earlyignore= '" + earlyignore + "', FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) +
                                                      "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + _2ndwkoffdays + "'  where shiftid=" + newShiftId + "");
                        }

                        if (Database.dbtype == "MS ACCESS")
                        {
                            AccessDataBase.InsertData(" Update  mst_shift  set     Earlyignore= '" + earlyignore + "' ," +
                                                      "DuplidatePunchMin='" + SqlText(RemoveDuplicatePunch.Trim()) + "'," +
                                                      "MaxEarlyComming='" + SqlText(MaxEarlyHrsAllow.Trim()) + "'," +
                                                      "MaxLateGoing='" + SqlText(OverTimeAllow.Trim()) + "'," +
                                                      "MinPresentForWO='" + SqlText(NoOfPresentForWeek.Trim()) + "', AWAasAAA=" + Convert.ToInt32(checkBox_AAA.Checked) +
                                                      ", OTFormula='" + OTFormula + "',WorkHrCalc='" + Convert.ToInt32(WorkHourCalc) + "',ShowPayroll=1,absentonsinglePunch=" + absentonsinglepunch + " ,HLAasAAA=" + Convert.ToInt32(checkBox_L_WO_L.Checked) + " where shiftid=" + newShiftId + "");
                        }
                        else
                        {
                            Database.ExecuteText(Database.constr, "Update  mst_shift  set   Earlyignore= '" + earlyignore + "' ," +
                                                      "DuplidatePunchMin='" + SqlText(RemoveDuplicatePunch.Trim()) + "'," +
                                                      "MaxEarlyComming='" + SqlText(MaxEarlyHrsAllow.Trim()) + "'," +
                                                      "MaxLateGoing='" + SqlText(OverTimeAllow.Trim()) + "'," +
                                                      "MinPresentForWO='" + SqlText(NoOfPresentForWeek.Trim()) + "', AWAasAAA=" + Convert.ToInt32(checkBox_AAA.Checked) +
                                                      ", OTFormula='" + OTFormula + "',WorkHrCalc='" + Convert.ToInt32(WorkHourCalc) + "',ShowPayroll=1,absentonsinglePunch=" + absentonsinglepunch + " ,Awaaslal=" + Convert.ToInt32(checkBox_L_WO_L.Checked) + " where shiftid=" + newShiftId + "");
                        }
                        if (Database.dbtype == "MS ACCESS")
                        {
                            AccessDataBase.InsertData(" Update  mst_shift  set  Earlyignore= '" + earlyignore + "' ," +
                                                      "MaxEarlyComming2='" + SqlText(txtmaxearly2.Text.Trim()) + "'," +
                                                      "MaxLateGoing2='" + SqlText(txtmaxrate2.Text.Trim()) + "' where shiftid=" + newShiftId + "");
                        }
                        else
                        {
                            // SqlNumber parses with the invariant culture and throws on empty or
                            // non-numeric text. As in the edit branch, a try block keeps the
                            // exception from leaving the handler.
                            try
                            {
                            Database.ExecuteText(Database.constr, " Update  mst_shift  set  Earlyignore= '" + earlyignore + "' ," +
                                                      "MaxEarlyComming2=" + SqlNumber(txtmaxearly2.Text.Trim()) + "," +
                                                      "MaxLateGoing2=" + SqlNumber(txtmaxrate2.Text.Trim()) + " where shiftid=" + newShiftId + "");
                            }
                            catch (Exception ex)
                            {

                            }
                        }

                        int twoshiftinaday = 0;

                        int FindItem = comboBox1.SelectedIndex;
                        if (comboBox1.Text.Trim() == "2 In & 2 Out")
                        {
                            twoshiftinaday = 1;
                        }
                        else
                        {
                            twoshiftinaday = 0;
                        }

                        if (Database.dbtype == "MS ACCESS")
                        {
                            AccessDataBase.InsertData(" Update  mst_shift  set  Earlyignore= '" + earlyignore + "' ," +
                                                      "twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + newShiftId + "");
                        }
                        else
                        {
                            Database.ExecuteText(Database.constr, " Update  mst_shift  set  Earlyignore= '" + earlyignore + "' ," +
                                                      "twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + newShiftId + "");
                        }

                        // From here on, shift_id refers to the saved row, so the lunch-deduction
                        // update below applies to the new shift as well.
                        shift_id = newShiftId;
                        }
                    }
                    else
                    {
                        int earlyignore = 0;
                        if (chkEarlyignore.Checked == true)
                            earlyignore = 1;
                        else
                            earlyignore = 0;
                        // When editing, each group of settings is written in its own try block. A
                        // failure in one group does not stop the later groups, and the error is
                        // not reported to the user.
                        try
                        {

                            DataTable dtShift = new DataTable();
                            if (Database.dbtype == "MS ACCESS")
                            {
                                string query = "UPDATE  [Mst_Shift] set  Earlyignore= '" + earlyignore + "' , [ShiftName]='" + txtShiftName.Text.Trim().ToString().Replace("'", "''") + "',[StartTime]='" + startTime + "',[EndTime]='" + endTime + "',  [ShiftDuration]='" + shiftHours + "',  [Break1Begun]='" + begin1Time + "',  [Break1End]='" + end1Time + "',  [Break1Duration]='" + hrs1 + "',  [Break2Begun]='" + begin2Time + "',  [Break2End]='" + end2Time + "',  [Break2Duration]='" + hrs2 + "',  [By_User]=" + Convert.ToInt32(Database.uid.ToString()) + "   WHERE [ShiftId] = " + shift_id + " ";
                                AccessDataBase.InsertData(query);
                            }
                            else
                            {
                                checkcode = TelreVo.BusinessObject.UpdateMst_Shift(txtShiftCode.Text.ToString().Trim(), txtShiftName.Text.ToString().Trim(), startTime, endTime, shiftHours, begin1Time, end1Time, hrs1, begin2Time, end2Time, hrs2, Convert.ToInt32(Database.uid.ToString()), shift_id);

                            }
                            try
                            {


                                if (Database.dbtype == "MS ACCESS")
                                {
                                    string qry = " Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) +
                                                     "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + _2ndwkoffdays + "'  where shiftid=" + shift_id + "";
                                    AccessDataBase.InsertData(qry);
                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, " Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,FirstOffDay='" + cb_FirstWeekOff.GetItemText(cb_FirstWeekOff.SelectedItem) + "',SecondOffDaytype='" + cb_SecondWeekOffType.GetItemText(cb_SecondWeekOffType.SelectedItem) + "',SecondOffDay='" + cb_SecondWeekOff.GetItemText(cb_SecondWeekOff.SelectedItem) +
                                                                      "',HalfDayShiftID='" + cb_HalfDayShift.SelectedValue.ToString() + "',SecondWeekOffDays='" + _2ndwkoffdays + "'  where shiftid=" + shift_id + "");
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {

                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData("Update  mst_shift  set Earlyignore= '" + earlyignore + "' , DuplidatePunchMin='" + SqlText(RemoveDuplicatePunch.Trim()) + "'," +
                                        "MaxEarlyComming='" + SqlText(MaxEarlyHrsAllow.Trim()) + "'," +
                                        "MaxLateGoing='" + SqlText(OverTimeAllow.Trim()) + "'," +
                                        "MinPresentForWO=" + SqlNumber(NoOfPresentForWeek.Trim()) + ", AWAasAAA=" + Convert.ToInt32(checkBox_AAA.Checked) + ", OTFormula= " + OTFormula +
                                        ",WorkHrCalc=" + Convert.ToInt32(WorkHourCalc) + ",ShowPayroll=1,absentonsinglePunch='" + absentonsinglepunch + "',HLAasAAA=" + Convert.ToInt32(checkBox_L_WO_L.Checked) + "  where shiftid=" + shift_id + "");

                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, "Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,DuplidatePunchMin=" + SqlNumber(RemoveDuplicatePunch.Trim()) + ",MaxEarlyComming=" + SqlNumber(MaxEarlyHrsAllow.Trim()) + ",MaxLateGoing=" + SqlNumber(OverTimeAllow.Trim()) + ",MinPresentForWO=" + SqlNumber(NoOfPresentForWeek.Trim()) + ", AWAasAAA=" + Convert.ToInt32(checkBox_AAA.Checked) + ", OTFormula= " + OTFormula + ",WorkHrCalc=" + Convert.ToInt32(WorkHourCalc) + ",ShowPayroll=1,absentonsinglePunch='" + absentonsinglepunch + "',Awaaslal=" + Convert.ToInt32(checkBox_L_WO_L.Checked) + "  where shiftid=" + shift_id + "");
                                }

                            }
                            catch (Exception ex)
                            {
                            }
                            try
                            {

                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData(" Update  mst_shift  set Earlyignore= '" + earlyignore + "' ," +
                                                      "MaxEarlyComming2='" + SqlText(txtmaxearly2.Text.Trim()) + "'," +
                                                      "MaxLateGoing2='" + SqlText(txtmaxrate2.Text.Trim()) + "' where shiftid=" + shift_id + "");
                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, " Update  mst_shift  set Earlyignore= '" + earlyignore + "' ," +
                                                      "MaxEarlyComming2=" + SqlNumber(txtmaxearly2.Text.Trim()) + "," +
                                                      "MaxLateGoing2=" + SqlNumber(txtmaxrate2.Text.Trim()) + " where shiftid=" + shift_id + "");
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {

                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData(" Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + shift_id + "");
                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, " Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + shift_id + "");
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            // twoshiftinaday is first written from the checkbox and then rewritten
                            // from comboBox1's "2 In & 2 Out" text. Whichever update runs last
                            // decides the stored value.
                            int twoshiftinaday = 0;

                            if (comboBox1.Text.Trim() == "2 In & 2 Out")
                            {
                                twoshiftinaday = 1;
                            }
                            else
                            {
                                twoshiftinaday = 0;
                            }


                            try
                            {


                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData(" Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,twoshiftinaday=" + twoshiftinaday + " where shiftid=" + shift_id + "");
                                }
                                else
                                {
                                    Database.ExecuteText(Database.constr, " Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,twoshiftinaday=" + twoshiftinaday + " where shiftid=" + shift_id + "");
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {

                                // This update runs only when the two-shift checkbox is ticked. In
                                // that case the stored flag follows the checkbox again after the
                                // combo-based update above.
                                if (checkBox_Enable2shift.Checked == true)
                                {
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        AccessDataBase.InsertData(" Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "'  where shiftid=" + shift_id + "");
                                    }
                                    else
                                    {
                                        Database.ExecuteText(Database.constr, " Update  mst_shift  set Earlyignore= '" + earlyignore + "' ,twoshiftinaday='" + Convert.ToInt32(checkBox_Enable2shift.Checked) + "' where shiftid=" + shift_id + "");
                                    }
                                }
                            }
                            catch (Exception ex)
                            {


                            }


                        }
                        catch (Exception ex)
                        {
                            checkcode = 9;
                        }
                    }
                    // checkcode is changed by the Access duplicate check, by the business object and
                    // by an edit that throws. The Access update path leaves it at 0.
                    if (checkcode == 1)
                    {
                        txtShiftCode.Focus();
                        MessageBox.Show(Database.language.ToString() == "Simplified Chinese" ? "消息：此记录已存在" :
                            Database.language.ToString() == "Traditional Chinese" ? "消息：此記錄已存在" :
                            "Message: This Record Alaready Exist");
                    }
                    else if (checkcode == 9)
                    {
                        txtShiftCode.Focus();
                        MessageBox.Show(Database.language.ToString() == "Simplified Chinese" ? "消息：执行查询时出错" :
                            Database.language.ToString() == "Traditional Chinese" ? "消息：執行查詢時出錯" :
                            "Message: Error In Executing Query");
                    }
                    else
                    {
                        MessageBox.Show(Database.language.ToString() == "Simplified Chinese" ? "消息：您的記錄已成功保存" :
                            Database.language.ToString() == "Traditional Chinese" ? "消息：您的記錄已成功保存" :
                            "Message: Your Record Successfully Saved");
                    }

                    try
                    {
                        // Lunch is deducted only for the first-in/last-out-with-lunch mode with
                        // chkpunch ticked. Every other combination stores 0, so an earlier 1 is
                        // always cleared.
                        if (rb_CalFirstInLastOutWithLunch.Checked && chkpunch.Checked)
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                AccessDataBase.InsertData(" Update  mst_shift  set lunchdeduct=1  where shiftid=" + shift_id + "");
                            }
                            else
                            {
                                Database.ExecuteText(Database.constr, " Update  mst_shift  set  lunchdeduct=1  where shiftid=" + shift_id + "");
                            }
                        }
                        else
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                AccessDataBase.InsertData(" Update  mst_shift  set lunchdeduct=0  where shiftid=" + shift_id + "");
                            }
                            else
                            {
                                Database.ExecuteText(Database.constr, " Update  mst_shift set  lunchdeduct=0  where shiftid=" + shift_id + "");
                            }
                        }
                    }
                    catch
                    {
                    }

                    // After saving, the grid is refreshed. ID returns to 0 so the next Save
                    // inserts, and the shared shift list is reloaded sorted by code.
                    BindGridView();
                    BindDefaultData();
                    ID = 0;
                    ClearData();
                    if (Database.dbtype == "MS ACCESS")
                    {
                        Database.dtshiftLists = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                    }
                    else
                    {
                        Database.dtshiftLists = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                    }
                }
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            ID = 0;
            ClearData();
        }
        /// <summary>
        /// Puts the form into add mode. Codes are editable again, times are set to "00:00", and the
        /// default punch rules are 1 minute for duplicate punches and 10 minutes for early arrival.
        /// Overtime option 2 and first-in/last-out are selected.
        /// </summary>
        private void ClearData()
        {
            txtShiftCode.Enabled = true;
            txtShiftName.Text = txtShiftCode.Text = "";
            txtmaxearly2.Text = "00.00";
            txtmaxrate2.Text = "00.00";
            // Setting the times to "00:00" makes the Save check treat the shift length as not
            // entered until new times are typed.
            txtShiftHours.Text = txtStartTimee.Text = txtEndTimee.Text = "00:00";
            txtHrs1.Text = txtBegin1Time.Text = txtEnd1Time.Text = "00:00";
            txtHrs2.Text = txtBegin2Time.Text = txtEnd2Time.Text = "00:00";
            txtRemoveDuplicatePunch.Text = "00:01";
            txtMaxEarlyHrsAllow.Text = "00:10";
            txtOverTimeAllow.Text = "00:00";
            txtNoOfPresentForWeek.Text = "0";

            checkBox_Enable2shift.Checked = false;
            checkBox_Break1.Checked = false;
            checkBox_Break2.Checked = false;
            checkBox_1stWeekOff.Checked = false;
            checkBox_2ndWeekOff.Checked = false;
            checkBox_3rdWeekOff.Checked = false;
            checkBox_4thWeekOff.Checked = false;
            checkBox_5thWeekOff.Checked = false;
            // Every combo is reset to its first item. The save code reads SelectedItem and
            // SelectedValue from them, so each must hold at least one item.
            cb_FirstWeekOff.SelectedIndex = 0;
            cb_HalfDayShift.SelectedIndex = 0;
            cb_SecondWeekOff.SelectedIndex = 0;
            cb_SecondWeekOffType.SelectedIndex = 0;
            checkBox_AAA.Checked = false;
            checkBox_L_WO_L.Checked = false;
            checkBox_AbsentOnSinglePunch.Text = "---None---";
            rb_OTCal2.Checked = true;
            rb_CalFirstInLastOut.Checked = true;
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The rows come from the grid's Select checkbox column. The id actually deleted and
            // checked for use is ID, the currently loaded shift, captured as loadedShiftId.
            var rows = gv_ShiftDetails.Rows.Cast<DataGridViewRow>().Where(row => Convert.ToBoolean(row.Cells["Select"].Value)).ToList();
            int loadedShiftId = ID;
            // deleteResult starts at a non-zero value, so the success message shows only if a delete
            // reports 0.
            int deleteResult = 10;
            // Nothing can be deleted until a shift has been loaded, because ID is 0 after Add or
            // after a save.
            if (loadedShiftId > 0)
            {
                try
                {
                    string ID1 = "";
                    foreach (var row in rows)
                    {
                        ID1 = row.Cells["ShiftId"].Value.ToString();
                        ID = int.Parse(ID1);
                        DataTable dtchk = new DataTable();
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // A shift cannot be deleted while any employee row still holds its
                            // shift code. The first such match stops the whole operation.
                            dtchk = AccessDataBase.GetDataTable("Select  Shiftcode from mst_employee  where Shiftcode=(select Shiftcode from mst_shift where ShiftId=" + loadedShiftId + ")");
                        }
                        else
                        {
                            dtchk = Database.ExecuteTextDataTable(Database.constr, "Select  Shiftcode from mst_employee  where Shiftcode=(select Shiftcode from dbo.mst_shift where ShiftId=" + loadedShiftId + ")");
                        }
                        if (dtchk.Rows.Count > 0)
                        {
                            MessageBox.Show("Message: This Shift Can't be Delete. Used Some where");
                            return;
                        }
                        if (Database.dbtype == "MS ACCESS")
                        {
                            string query = "DELETE FROM [Mst_Shift]  WHERE   [ShiftId] = " + loadedShiftId + "";
                            AccessDataBase.InsertData(query);
                            deleteResult = 0;
                        }
                        else
                        {
                            deleteResult = TelreVo.BusinessObject.DeleteMst_Shift(loadedShiftId);

                        }
                    }
                    if (deleteResult == 0)
                    {
                        MessageBox.Show(
                            Database.language.ToString() == "Simplified Chinese" ? "这条记录删除成功" :
                            Database.language.ToString() == "Traditional Chinese" ? "這條記錄刪除成功" :
                            "This Record Deleted Successfully");
                    }
                    BindGridView();
                    // Resets the form to add mode after the delete so the removed shift's id is no
                    // longer held in ID.
                    btnAdd_Click(sender, e);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                MessageBox.Show(Database.language.ToString() == "Simplified Chinese" ? "请选择要删除的行" :
                    Database.language.ToString() == "Traditional Chinese" ? "請選擇要刪除的行" :
                    "Please Select A Row For Delete");
            }
        }
        private void txtEndTimee_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Overnight shifts: 23:58:59 minus start, plus end, plus 00:01:01 comes to 24h
                // minus start plus end. For 22:00 to 06:00 that is 01:58:59 + 06:00 = 07:58:59,
                // plus 00:01:01 = 08:00:00.
                TimeSpan mid = TimeSpan.Parse("23:58:59");
                TimeSpan start = TimeSpan.Parse(txtStartTimee.Text);
                TimeSpan end = TimeSpan.Parse(txtEndTimee.Text);

                // An end earlier than the start is read as the next day. An end equal to the start
                // falls to the else branch and gives 00:00, which btnSave_Click rejects as
                // unfilled times.
                if (end < start)
                {
                    mid = mid.Subtract(start);
                    TimeSpan duration = mid.Add(end);
                    duration = duration.Add(TimeSpan.Parse("00:01:01"));
                    txtShiftHours.Text = duration.ToString();
                    string hoursText = txtShiftHours.Text;
                    // TimeSpan.ToString gives "hh:mm:ss". Dropping the last three characters
                    // leaves "hh:mm", the same format as the other time boxes. For example,
                    // 08:00:00 becomes "08:00".
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtShiftHours.Text = hoursText;
                }
                else
                {
                    // Same-day shift: 09:00 to 17:30 gives 08:30:00, shown as "08:30".
                    TimeSpan duration = end.Subtract(start);
                    txtShiftHours.Text = duration.ToString();
                    string hoursText = txtShiftHours.Text;
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    hoursText = hoursText.Remove(hoursText.Length - 1);
                    txtShiftHours.Text = hoursText;
                }
            }

            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Makes the shift fields read-only, leaving the form for viewing only.
        /// </summary>
        private void DisableData()
        {
            txtShiftName.Enabled = false;
            txtShiftCode.Enabled = false;
            txtStartTimee.Enabled = false;
            txtEndTimee.Enabled = false;
            txtShiftHours.Enabled = false;
            txtBegin1Time.Enabled = false;
            txtEnd1Time.Enabled = false;
            txtHrs1.Enabled = false;
            txtBegin2Time.Enabled = false;
            txtEnd2Time.Enabled = false;
            txtHrs2.Enabled = false;
            txtShiftName.Enabled = false;
            txtShiftName.Enabled = false;

            txtRemoveDuplicatePunch.Enabled = false;
            txtMaxEarlyHrsAllow.Enabled = false;
            txtOverTimeAllow.Enabled = false;
            txtNoOfPresentForWeek.Enabled = false;
            checkBox_1stWeekOff.Enabled = false;
            checkBox_2ndWeekOff.Enabled = false;
            checkBox_3rdWeekOff.Enabled = false;
            checkBox_4thWeekOff.Enabled = false;
            checkBox_5thWeekOff.Enabled = false;
            cb_FirstWeekOff.Enabled = false;
            cb_SecondWeekOff.Enabled = false;
            cb_SecondWeekOffType.Enabled = false;
            cb_HalfDayShift.Enabled = false;
            checkBox_AAA.Enabled = false;
            checkBox_L_WO_L.Enabled = false;
            checkBox_AbsentOnSinglePunch.Enabled = false;
            rb_OTCal1.Enabled = false;
            rb_OTCal2.Enabled = false;
            rb_OTCal3.Enabled = false;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL string literal.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Normalizes a number to invariant form (dot decimal, no grouping) for an unquoted SQL
        /// value. For example, "1,000.50" becomes "1000.50". Empty or non-numeric input throws
        /// FormatException.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
