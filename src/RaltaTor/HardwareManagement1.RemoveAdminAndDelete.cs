/*
 * Removes admin rights from fingerprint and face devices and deletes people from a card device,
 * driven by the device type in txtmachinetype and the ticked rows of dataGridView1. The click
 * handler tests the device type against several lists of type names and uses a different SDK per
 * group. Some groups act on each ticked row, through WriteTickedRowsSB or their own loops; others
 * clear admin rights on the whole device in one call. DeleteFcardDevie builds Person records from
 * the database into PersonList and queues one DeletePerson command on jq. When that command
 * completes, WritePersonCallBlack logs the failure count and writes the failed card numbers to a
 * text file.
 */
using DoNetDrive.Core.Command;
using DoNetDrive.Protocol.Fingerprint.Person;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using Zaltezo._7;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace RaltaTor
{
    public partial class HardwareManagement1 : DoNetDrive.Protocol.Fingerprint.Test.frmNodeForm
    {
        /// <summary>
        /// Runs write for the enroll id (column 0) of each ticked row (column 1) of the grid with the
        /// SBXPC device disabled, and enables it again afterwards, even if one write throws; a throw
        /// also hides the wait form. RowCount - 1 skips the grid's trailing new-row placeholder, and
        /// comparing the text "TRUE" accepts the tick whether it is stored as a bool or a string. A
        /// null cell throws.
        /// </summary>
        private void WriteTickedRowsSB(Action<int> write, Form wait)
        {
            // Disables the device first, so the per-row writes run against a device that is not
            // taking input at the same time.
            sbxpc.SBXPCDLL.EnableDevice(Program.gMachineNumber, 0);
            try
            {
                // The write callback runs once for each ticked row, in grid order.
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        write(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                    }
                }
            }
            catch
            {
                wait.Hide();
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the device is never left disabled by a
                // throwing write.
                sbxpc.SBXPCDLL.EnableDevice(Program.gMachineNumber, 1);
            }
        }

        private void Btn_RemoveAdmin_Click(object sender, EventArgs e)
        {
            // Only Yes goes on; No and Cancel, which is also what closing the box returns, leave
            // without showing the wait form.
            DialogResult dlResult = MessageBox.Show(@"Are you confirm to delete Admin", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
            switch (dlResult)
            {
                case DialogResult.Yes:
                    break;
                case DialogResult.No:
                    return;
                case DialogResult.Cancel:
                    return;
            }
            WaitForm Wf = new WaitForm();
            Wf.Show();
            // Several of the if blocks below can match one device type, so more than one branch
            // may run for a single click.
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                RemoveAdminFcard();
            }
            if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    // This null or tick check sits outside the try, so a null cell still throws
                    // out of the handler with the wait form showing.
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        // Each row has its own try, so one failed row does not stop the remaining
                        // ticked rows.
                        try
                        {
                            removeadminB520EnrollData(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+" || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T11" || txtmachinetype.Text == "T52F (Old)" || txtmachinetype.Text == "T401F +")
            {
                // If a write throws, the helper hides Wf and rethrows, so the exception leaves
                // this handler and no later branch runs.
                WriteTickedRowsSB(setDataSB_Remove_Admin, Wf);
            }
            if (txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T")
            {
                // Acts on the whole device through the open comm handle, not on the ticked rows.
                int ret = DashBoardZK.FK_BenumbAllManager(DashBoardZK.gnCommHandleIndex);
                MessageBox.Show("Admin Removed successfully ");
            }
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
            {
                int ret2 = DashBoardZK.FK_BenumbAllManager(DashBoardZK.gnCommHandleIndex);

                MessageBox.Show("Admin Removed successfully ");
            }
            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
            {
                // A return value other than 1 is taken as no reachable device: the wait form is
                // hidden and the handler returns, so no later branch runs.
                int ret = DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 0);

                if (ret != 1)
                {
                    lblMessage.Text = "No Device";
                    Wf.Hide();
                    return;
                }
                // The device stays disabled only between the two FK_EnableDevice calls, around the
                // one FK_BenumbAllManager call.
                int iRet = DashBoardZK.FK_BenumbAllManager(DashBoardZK.gnCommHandleIndex);
                DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 1);

                MessageBox.Show("Admin Removed successfully ");
            }
            if (txtmachinetype.Text == "TSG")
            {
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    // There is no try here, so a bad cell or a throwing call leaves the handler
                    // with the wait form still visible.
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        setDataTSG_RemoveAdmin(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                    }
                }
            }
            // "T71F" is also in the list at the RP-Series branch, so for this type both
            // FK_BenumbAllManager and axLFWAttend1.BenumbAllManager run.
            if (txtmachinetype.Text == "T71F")
            {
                int ret1 = axLFWAttend1.BenumbAllManager();
                lblMessage.Text = "Admin Remove Successfully";
            }
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                // rdcloud picks the cloud path through WebSocketLoader. Otherwise the fpclock
                // control is called with the machine number from cbomno.
                if (rdcloud.Checked)
                {
                    string result;
                    result = label8.Text.Trim();

                    // The text of label8 is trimmed and passed as is.
                    WebSocketLoader.cleanadmin(result);

                    // Blocks the UI thread for 4 seconds before the success message, so the form
                    // does not respond during that time.
                    Thread.Sleep(4000);
                    MessageBox.Show("Admin Remove Successfully");
                    Wf.Hide();
                }
                else
                {
                    // cbomno must hold a plain integer, or int.Parse throws FormatException here.
                    fpclock.BenumbAllManager(int.Parse(cbomno.Text.Trim()));

                    MessageBox.Show("Admin Remove Successfully");
                    Wf.Hide();
                }
            }
            else
            {
                // Device types outside the list above end here, so the wait form is hidden for
                // them. The two branches above hide it themselves.
                Wf.Hide();
            }
        }

        /// <summary>
        /// Loads the TblEnroll row for id and sets privilege 0 on that enroll and finger number
        /// through FK_ModifyPrivilege. The status label and cmdSetAllEnrollData report progress
        /// while it runs.
        /// </summary>
        private void setDataFace71removeAdmin(int id)
        {
            int b = 0, c = 0, e = 0;
            int n = 0, o = 0;
            string p = "";
            cmdSetAllEnrollData.Enabled = false;
            lblMessage.Text = "Working...";
            // fbGetState is true only while the row is processed and goes back to false after the
            // device call.
            fbGetState = true;
            int ret = 0;
            DataTable dt = null;
            // The database type chooses between the Access helper and the general Database helper.
            // Both receive the same SQL text, with the integer id joined in.
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select * from  TblEnroll where  Id=" + id + "" + "");
            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from  TblEnroll where  Id=" + id + "" + "");
            }
            // With no matching row, no device call is made, and the end of the method still
            // reports "Admin Remove Done".
            if (dt.Rows.Count > 0)
            {
                try
                {
                    // The machine number comes from the form's dt field, not the local table. Any
                    // failure, such as no rows or a value that will not parse, falls back to
                    // machine 1.
                    b = int.Parse(this.dt.Rows[0]["EMachineNumber"].ToString());
                }
                catch (Exception)
                {
                    b = 1;
                }
                e = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                c = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                // o is the privilege value written to the device. Here it is fixed at 0.
                o = 0;
                // pwd must parse as an int. Otherwise the exception leaves this method with
                // cmdSetAllEnrollData still disabled.
                mnCurPassword = int.Parse(dt.Rows[0]["pwd"].ToString());
                if (!(dt.Rows[0]["FPData1"] is DBNull)) mbytCurEnrollData = (byte[])dt.Rows[0]["FPData1"];

                ret = DashBoardZK.FK_ModifyPrivilege(DashBoardZK.gnCommHandleIndex, e, c, o);
                // "000#" pads to at least four digits: e = 7 gives "ID = 0007". n is always 0 in
                // this method.
                lblMessage.Text = "ID = " + e.ToString("000#") + ", FpNo = " + n.ToString();
                DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 1);
                Application.DoEvents();
                fbGetState = false;
                if (ret != 1)
                {
                    // p is the empty string here, so the label shows " : " followed by the text
                    // for the return code.
                    lblMessage.Text = p + " : " + ReturnResultPrint(ret);
                }
            }
            cmdSetAllEnrollData.Enabled = true;
            // Success is reported when the row was missing or the privilege call returned 1.
            if (dt.Rows.Count == 0 || ret == 1) lblMessage.Text = "Admin Remove Done";
        }
        /// <summary>
        /// Deletes one user from the device through SyFunctions.CmdDeleteUserInfo, passing the id
        /// converted to a 16-bit user number.
        /// </summary>
        private void deleteB520EnrollData(int id, int backup)
        {
            int upadeid = id;
            Application.DoEvents();
            ushort upadeid1 = 0;
            upadeid = id;
            int ret4;
            // Convert.ToUInt16 throws OverflowException for an id below 0 or above 65535, for
            // example 70000.
            upadeid1 = System.Convert.ToUInt16(upadeid);
            ret4 = SyFunctions.CmdDeleteUserInfo(upadeid1, 0);
            lblMessage.Text = "Delete EnrollData OK";
        }
        /// <summary>
        /// Turns each ticked row into a Person filled from the user_info and mst_employee tables,
        /// then sends every collected person to the device in one DeletePerson command.
        /// </summary>
        private void DeleteFcardDevie()
        {
            try
            {
                // Clears the shared collections so that only persons from this run are sent. Any
                // failure while clearing is ignored.
                CardHashTable.Clear();
                PersonList.Clear();
            }
            catch (Exception)
            {
            }

            // The command detail comes from the machine number text in cbomno, and the
            // DeletePerson command below is built on it.
            INCommandDetail mcommand = getkey1(cbomno.Text.Trim());

            lblMessage.Text = @"Please wait uploading Data in Device ...";
            Application.DoEvents();
            for (int n = 0; n < dataGridView1.RowCount - 1; n++)
            {
                // Here column 0 holds the tick and column 1 the card number, the opposite of the
                // other loops in this class.
                if (dataGridView1.Rows[n].Cells[0].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    // Errors anywhere in a row, such as a card number that is not numeric, skip
                    // only that row.
                    try
                    {
                        int cardno = int.Parse(dataGridView1.Rows[n].Cells[1].Value.ToString());
                        DoNetDrive.Protocol.Fingerprint.Data.Person PersonData = new DoNetDrive.Protocol.Fingerprint.Data.Person();

                        DataTable dt;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            dt = AccessDataBase.GetDataTable("select *  from user_info  where UserNo='" + cardno + "'");
                        }
                        else
                        {
                            dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from user_info  where UserNo='" + cardno + "'");
                        }

                        if (dt.Rows.Count > 0)
                        {
                            try
                            {
                                DataTable dt1=null;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // The mst_employee lookup uses cardno passed through
                                    // WebSocketLoader.sReplicate1 with 8, and not the raw number
                                    // used for user_info.
                                    dt1 = AccessDataBase.GetDataTable("select Empname,WeekTimeZone  as WeekTimeZone2,Validityend  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(cardno.ToString(), 8) + "'");
                                }
                                else
                                {
                                    dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select Empname,WeekTimeZone  as WeekTimeZone2, Validityend  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(cardno.ToString(), 8) + "'");
                                }
                                PersonData.UserCode = uint.Parse(cardno.ToString());
                                lblMessage.Text = "User " + cardno.ToString() + " Upload Success";
                                Application.DoEvents();
                                if (dt1.Rows.Count > 0)
                                {
                                    PersonData.PName = dt1.Rows[0]["Empname"].ToString();
                                    try
                                    {
                                        PersonData.TimeGroup = int.Parse(dt1.Rows[0]["WeekTimeZone2"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    try
                                    {
                                        // If Validityend does not parse, ExpirationDate from
                                        // user_info is used instead. If that fails too, the inner
                                        // catch drops this person.
                                        PersonData.Expiry = DateTime.Parse(dt1.Rows[0]["Validityend"].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        PersonData.Expiry = DateTime.Parse(dt.Rows[0]["ExpirationDate"].ToString());
                                    }
                                }
                                else
                                {
                                    // Without an employee row, name, time group and expiry all
                                    // come from the user_info row.
                                    PersonData.TimeGroup = int.Parse(dt.Rows[0]["EffectiveTimes"].ToString());
                                    PersonData.PName = dt.Rows[0]["UserName"].ToString();
                                    PersonData.Expiry = DateTime.Parse(dt.Rows[0]["ExpirationDate"].ToString());
                                }
                                PersonData.Dept = dt.Rows[0]["UserDepartment"].ToString();
                                PersonData.PCode = "";

                                try
                                {
                                    // A card number that does not parse becomes 0. Such a person
                                    // still passes the CardData filter below.
                                    PersonData.CardData = ulong.Parse(dt.Rows[0]["CardNo"].ToString());
                                }
                                catch (Exception)
                                {
                                    PersonData.CardData=0;
                                }

                                PersonData.Password = dt.Rows[0]["Password_1"].ToString();
                                // Only an exact "Normal" status, after trimming, gives CardStatus
                                // 0. Any other text gives 1.
                                if (dt.Rows[0]["Status"].ToString().Trim() == "Normal")
                                {
                                    PersonData.CardStatus = 0;
                                }
                                else
                                {
                                    PersonData.CardStatus = 1;
                                }
                                PersonData.FingerprintFeatureCodeCout = int.Parse(dt.Rows[0]["Numberoffingerprint"].ToString());
                                // "Normal User" and "Common user" both map to Identity 0. Any
                                // other UserID text, including empty, maps to 1.
                                if (dt.Rows[0]["UserID"].ToString().Trim() == "Normal User")
                                {
                                    PersonData.Identity = 0;
                                }
                                else if (dt.Rows[0]["UserID"].ToString().Trim() == "Common user")
                                {
                                    PersonData.Identity = 0;
                                }
                                else
                                {
                                    PersonData.Identity = 1;
                                }
                                // These fixed values replace the Password and TimeGroup set above,
                                // so every person is sent with password "FFFFFFFF", OpenTimes
                                // 65535 and TimeGroup 1.
                                PersonData.Password = "FFFFFFFF";
                                PersonData.OpenTimes = ushort.Parse("65535");
                                PersonData.TimeGroup = 1;
                                // AddPersonToList receives the finished Person. The upload step
                                // below reads its entries back from PersonList.
                                AddPersonToList(PersonData);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Timeout and RestartCount are set on the shared command detail before the
            // DeletePerson command is built on it.
            mcommand.Timeout = 1500;
            mcommand.RestartCount = 0;

            List<DoNetDrive.Protocol.Fingerprint.Data.Person> personArray = new List<DoNetDrive.Protocol.Fingerprint.Data.Person>();
            foreach (Person_UI person_ui in PersonList)
            {
                // 4294967295 is uint.MaxValue, so only cards whose number is below it are sent. A
                // card 4294967295 is left out, a card 0 is kept.
                if (person_ui.Person.CardData < 4294967295ul)
                {
                    personArray.Add(person_ui.Person);
                }
            }
            // With no qualifying person, no command is queued, but the success text below is still
            // set.
            if (personArray.Count > 0)
            {
                DeletePerson_Parameter parameter = new DeletePerson_Parameter(personArray);
                DoNetDrive.Protocol.Fingerprint.Person.DeletePerson cmd = new DoNetDrive.Protocol.Fingerprint.Person.DeletePerson(mcommand, parameter);
                // The completion handler is attached after the command is queued, and it is added
                // to mcommand's event.
                jq.AddCommand(cmd);
                if (cmd == null)
                {
                    return;
                }
                ((INCommandEvent)mcommand).CommandCompleteEvent += delegate(object sdr, CommandEventArgs cmde)
                {
                    // cmd.getResult is cast with as, so a result of another type gives null, and
                    // the callback then does nothing.
                    WritePerson_Result result = cmd.getResult() as WritePerson_Result;
                    WritePersonCallBlack(cmde, result);
                };
            }
            // Set right after queuing, without waiting for CommandCompleteEvent.
            lblMessage.Text =@"User Delete Successfully";
            Application.DoEvents();
        }
        /// <summary>
        /// Logs the failure count on jq for a finished person command. When any cards failed, it
        /// writes their numbers to a UTF-8 file in the application's startup folder.
        /// </summary>
        private void WritePersonCallBlack(CommandEventArgs cmde, WritePerson_Result result)
        {
            if (result != null)
            {
                jq.AddCmdLog(cmde, string.Format("命Command successful: number of cards failed to write:{0}", result.FailTotal));
                if (result.FailTotal > 0)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    // Each failed card is written as 20 decimal digits followed by 18 hex digits
                    // in brackets. For example, 255 gives
                    // 00000000000000000255(0x0000000000000000FF).
                    foreach (uint cardNo in result.PersonList)
                    {
                        strBuilder.Append(string.Format("{0}", cardNo.ToString("00000000000000000000"))).Append("(0x").Append(cardNo.ToString("X18")).Append(")");
                    }
                    // WriteAllText replaces the file each time, so it holds only the last failed
                    // batch, with the entries written one after another and no separator.
                    File.WriteAllText(Path.Combine(Application.StartupPath, "Card number failed to upload.txt"), strBuilder.ToString(), Encoding.UTF8);
                }
            }
        }
    }
}
