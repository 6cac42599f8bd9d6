/*
 * Moves user enrollment data between attendance devices and this form: it downloads people, photos
 * or feature data from one device or from every device, and uploads ticked grid rows back to a
 * device. The download entry point compares txtmachinetype.Text against fixed lists of type names
 * to pick a routine for each device family. One family uses a ReadPersonDataBase command queued on
 * jq, and a completion handler fills PersonList on the UI thread. Uploads read per-user .jpg or
 * base64 .txt files from the EnrollPhoto folder and queue add-person or write-feature commands on
 * jq without waiting for replies. The methods share the jq command queue, PersonList, the cbomno
 * device selector and the global Zaltezo._7.Program.gMachineNumber.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AxRealSvrOcxTcpLib;
using DoNetDrive.Core;
using DoNetDrive.Core.Command;
using DoNetDrive.Protocol.Fingerprint.Person;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using Emgu.CV.Structure;
using Newtonsoft.Json;

namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        /// <summary>
        /// Starts reading every person record from the device named by deviceno and returns as soon
        /// as the command is queued. PersonList and the follow-up loads are filled later by the
        /// completion handler, not by the time this method returns.
        /// </summary>
        private void downloaduserfcard(string deviceno)
        {
            try
            {
                // Clearing has its own empty catch, so a failure here does not stop the read from
                // being queued.
                this.CardHashTable.Clear();
                this.PersonList.Clear();
            }
            catch (Exception)
            {

            }

            lblmsg.Text = "please Wait Download User Data";
            // DoEvents lets the status label repaint before the connection details are fetched.
            Application.DoEvents();
            int iStep = 0;
            try
            {
                var tcpcommandtefp = getkey1(deviceno);
                ReadPersonDataBase command1fp = new ReadPersonDataBase(tcpcommandtefp);

                tcpcommandtefp.Timeout = 1500; //Process Timeout Time


                // The handler is attached to the connection details before the command is queued,
                // so a fast reply is not missed. Each call to this method also adds one more
                // handler to whatever object getkey1 returns; each handler acts only on its own command.
                tcpcommandtefp.CommandCompleteEvent += (sdr, cmde) =>
                {
                    // The handler sees every command that completes on this connection object. The
                    // reference check drops completions of other commands, including reads queued
                    // by earlier calls to this method.
                    if (!ReferenceEquals(cmde.Command, command1fp)) return;

                    // Check if a command fails or succeeds
                    var result = cmde.Command.getResult() as ReadPersonDataBase_Result;

                    StringBuilder sLogs = new StringBuilder();


                    // Invoke runs the block on the UI thread and waits for it. The grid and labels
                    // are therefore touched only there, and the log call below runs after the UI
                    // work has finished.
                    Invoke(new Action(() =>
                    {
                        if (result != null)
                        {
                            // A non-null result with DataBaseSize of 0 adds nothing and leaves the
                            // status label unchanged, but the bindings are still reset below.
                            if (result.DataBaseSize > 0)
                            {
                                foreach (var person in result.PersonList)
                                {
                                    AddPersonToList(person);
                                    lblMessage.Text = " Download User Complete";

                                    DebugPersonDetail(person, sLogs);
                                }
                                // After all people are added, the select-all box is ticked, then
                                // load_fromdatabaseFcard, DownloadEnrollDataFcard and
                                // Cmdload_Click run in that order, once per reply.
                                ChkSelectAll.Checked = true;

                                load_fromdatabaseFcard();
                                DownloadEnrollDataFcard();
                                Cmdload_Click(null, null);
                            }

                            // Change events are turned on and the bindings are reset, so bound
                            // controls redraw from the full list.
                            PersonList.RaiseListChangedEvents = true;
                            this.PersonList.ResetBindings();
                        }
                        else
                        {
                            lblMessage.Text = "No User Found in Device";
                        }
                    }));

                    if (result != null && result.DataBaseSize > 0)
                    {
                        // The logged count is the device's DataBaseSize, e.g. 25 when it reports
                        // 25 records, not a count of the entries added to the list.
                        jq.AddCmdLog(cmde, $"Quantity of people read:{result.DataBaseSize}");
                    }


                };
                // jq sends the command; the reply comes back later through CommandCompleteEvent.
                jq.AddCommand(command1fp);

                Application.DoEvents();
            }

            catch (Exception)
            {
                lblMessage.Text = " All User List Downlod Complete";
            }

        }


        /// <summary>
        /// Sends each ticked grid row to the device chosen in cbomno. A photo upload is used when
        /// column 7 is "Yes" and a .jpg exists; otherwise a feature code is read from a base64 .txt
        /// file. uploaduserif_inFcard is the fallback when the file is missing. Commands are queued
        /// on jq and are not awaited.
        /// </summary>
        private void uploadEnrollDataFcard()
        {
            lblMessage.Text = "Uploading Photo Data Complete";
            Application.DoEvents();
            int iStep = 0;


            // The loop stops before the grid's last row, so with 5 rows only indexes 0 to 3 are
            // checked.
            for (int ik = 0; ik < dataGridView1.RowCount - 1; ik++)
            {
                // The check cell is compared as upper-cased text, so a null value becomes an empty
                // string and the row is skipped.
                if (Convert.ToString(dataGridView1.Rows[ik].Cells[0].Value).ToUpper().Equals("TRUE"))
                {
                    int insertuserfk = 0;

                    try
                    {
                        // Errors from these cell reads or from the parse go to the outer catch. If
                        // the parse fails, insertuserfk stays 0, so a cell 1 of "abc" shows "User
                        // 0  Photo Not  Found".
                        insertuserfk = int.Parse(dataGridView1.Rows[ik].Cells[1].Value.ToString());
                        if (dataGridView1.Rows[ik].Cells[7].Value.ToString() == "Yes")
                        {
                            string name = dataGridView1.Rows[ik].Cells[2].Value.ToString();


                            // This label is set before any command is queued, so it names the row
                            // being handled, not a device reply.
                            lblMessage.Text = "User " + insertuserfk.ToString() + " Upload Success";

                            try
                            {
                                string filepath = System.IO.Path.Combine(Application.StartupPath, "EnrollPhoto");

                                // Example: user 42 gives StartupPath\EnrollPhoto\42.jpg.
                                string spath = filepath + "\\" + insertuserfk.ToString() + ".jpg";
                                if (File.Exists(spath))
                                {
                                    byte[] mapart = File.ReadAllBytes(spath);

                                    Application.DoEvents();


                                    var person1 = new DoNetDrive.Protocol.Fingerprint.Data.Person(uint.Parse(insertuserfk.ToString()), name);
                                    if (person1 == null) return;
                                    var tcpcommand1 = getkey1(cbomno.Text.Trim());
                                    // A null connection returns from the whole method, so the
                                    // remaining rows are not sent and the final label is not set.
                                    if (tcpcommand1 == null) return;
                                    tcpcommand1.Timeout = 1500; //Process Timeout Time

                                    // Only ImageTool's converted bytes are sent; the original file
                                    // bytes are replaced here.
                                    mapart = ImageTool.ConvertImage(mapart, 480, 640, 122880, true);

                                    INCommand command2;
                                    var identificationData = new IdentificationData(1, mapart);
                                    var person1addperson_imageparamaters1 = new AddPersonAndImage_Parameter(person1, identificationData);
                                    person1addperson_imageparamaters1.WaitRepeatMessage = true;

                                    command2 = new AddPeosonAndImage(tcpcommand1, person1addperson_imageparamaters1);
                                    jq.AddCommand(command2);
                                    // The one-second sleep runs on the UI thread after each photo
                                    // command. Ten photo rows block the form for at least ten
                                    // seconds.
                                    System.Threading.Thread.Sleep(1000);
                                }
                                else
                                {
                                    // With no photo file, only the user number is passed on to
                                    // uploaduserif_inFcard.
                                    uploaduserif_inFcard(insertuserfk);
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                        {

                            try
                            {
                                string filepath = System.IO.Path.Combine(Application.StartupPath, "EnrollPhoto");
                                // Example: user 42 gives StartupPath\EnrollPhoto\42.txt.
                                filepath = System.IO.Path.Combine(filepath, insertuserfk.ToString() + ".txt");

                                if (File.Exists(filepath))
                                {
                                    var tcpcommand1 = getkey1(cbomno.Text.Trim());
                                    // As in the photo branch, a null connection ends the whole
                                    // method, not just this row.
                                    if (tcpcommand1 == null) return;

                                    string filePath = filepath;
                                    string filecontent = File.ReadAllText(filePath);
                                    // Text that is not valid base64 throws FormatException, which
                                    // the empty catch below swallows, so that row is skipped with
                                    // no message.
                                    byte[] buffer = Convert.FromBase64String(filecontent);
                                    if (buffer != null)
                                    {
                                        var WriteFeatureCode_parameters1 = new DoNetDrive.Protocol.Fingerprint.AdditionalData.WriteFeatureCode_Parameter(int.Parse(insertuserfk.ToString()), 2, 0, buffer);
                                        var WriteFeatureCodecmd = new DoNetDrive.Protocol.Fingerprint.AdditionalData.WriteFeatureCode(tcpcommand1, WriteFeatureCode_parameters1);
                                        jq.AddCommand(WriteFeatureCodecmd);
                                        // The handler is attached after queuing and once per
                                        // uploaded row, on the connection object. It does not
                                        // check which command completed, so every handler runs for
                                        // each later completion on that object.
                                        tcpcommand1.CommandCompleteEvent += (sdr, cmde) =>
                                        {

                                            // Check if a command fails or succeeds
                                            var result = cmde.Command.getResult() as DoNetDrive.Protocol.Fingerprint.AdditionalData.WriteFeatureCode_Result;
                                            // Completions whose result is not a
                                            // WriteFeatureCode_Result stop here.
                                            if (result == null) return;


                                            if (result.Result == 1)
                                            {
                                            }
                                            else
                                            {
                                            }
                                        };



                                    }


                                }
                                else
                                {
                                    // Same fallback as the photo branch when the .txt file is
                                    // missing.
                                    uploaduserif_inFcard(insertuserfk);

                                }
                            }
                            catch
                            {
                            }
                        }

                    }

                    catch (Exception ex)
                    {
                        // Only exceptions from reading cells 1, 7 and 2 or parsing the number
                        // reach here, such as a null cell 7 value, because the upload steps have
                        // their own catches.
                        lblMessage.Text = "User " + insertuserfk.ToString() + "  Photo Not  Found";


                        Application.DoEvents();
                    }
                }


            }

            // This is set after the loop whatever each row's outcome was, including rows that hit
            // a catch.
            lblMessage.Text = "All User Successfully Upload";
        }
        /// <summary>
        /// Downloads enrollment data for the selected device, or for every device in cbomno when
        /// ChkAllD is ticked. The routine is picked by exact, case-sensitive matches of
        /// txtmachinetype.Text against lists of type names.
        /// </summary>
        private void cmdGetAllEnrollData_Click(object sender, EventArgs e)
        {

            if (ChkAllD.Checked == true)
            {
                for (int i = 0; i <= (cbomno.Items.Count - 1); i++)
                {
                    // The item is selected and button2_Click is called before the type checks,
                    // which then read txtmachinetype.Text.
                    cbomno.SelectedItem = cbomno.Items[i];
                    button2_Click(null, null);

                    // These are separate if statements, but no type name appears in two lists, so
                    // at most one branch runs per device. A type found in no list does nothing for
                    // that device.
                    if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
                    {
                        // This returns once the read is queued, so the loop can reach the next
                        // device, and clear PersonList again, before this device's reply arrives.
                        downloaduserfcard(cbomno.Text.Trim());
                    }

                    if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
                    {
                        downloadB520EnrollData();
                    }
                    if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T52F (Old)" || txtmachinetype.Text == "T11")
                    {
                        GetAllEnrollDataFkSB();
                        load_fromdatabase();
                    }
                    if (txtmachinetype.Text == "TSG")
                    {
                        GetAllEnrollDataTSG();
                    }
                    if (txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T")
                    {
                        DownloadFace_maiPronew();
                        load_fromdatabase();
                    }


                    if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
                    {
                        DownloadFace_maiPronew();
                        System.Threading.Thread.Sleep(1000);
                        Cmdload_Click(null, null);

                    }


                    // In this loop the AMF types get no per-device load_fromdatabase; the single
                    // load after the loop covers them.
                    if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" ||
                    txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
                    {
                        DownloadFace_maiPronew();
                    }


                    // Trim is applied to most names in this list but not to "Finger Device(T)". So
                    // "T52 " with a trailing space matches, while "Finger Device(T) " does not.
                    if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" ||
                     txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
                    {




                        if (rdcloud.Checked)
                        {
                            // tempconstr stays set to _WF_APPLICATION after this branch, for any
                            // later code that reads it.
                            Database.tempconstr = Database._WF_APPLICATION;
                            string SDEVICEIDD = label8.Text.Trim();
                            lblMessage.Text = "Please Wait While Getting User Data";

                            this.Cursor = Cursors.Default;
                            // The sleeps total eight seconds on the UI thread, so the form does
                            // not respond meanwhile. The completion message follows the fixed
                            // wait, not a confirmed reply.
                            System.Threading.Thread.Sleep(1000);
                            WebSocketLoader.getallusers(SDEVICEIDD);
                            System.Threading.Thread.Sleep(2000);

                            System.Threading.Thread.Sleep(5000);
                            lblMessage.Text = "Finger Data Download Complete";
                            MessageBox.Show("Finger Data Download Complete");



                            load_fromdatabase();
                            // This moves on to the next device in cbomno.
                            continue;
                        }

                        else
                        {


                            string[] machineno = null;
                            // The device text is split on commas, e.g. "3, 7" gives "3" and " 7",
                            // and each part is trimmed before parsing.
                            machineno = cbomno.Text.Split(',');

                            if (chkall.Checked)
                            {
                                for (int ik = 0; ik <= (machineno.Length - 1); ik++)
                                {
                                    totaltime1 = 0;





                                    // For each number, Connect and SelectDeviceInfo run first,
                                    // then gMachineNumber is set, then GetAll_TFS_Fk fetches from
                                    // that device.
                                    Connect(int.Parse(machineno[ik].ToString().Trim()));
                                    SelectDeviceInfo(int.Parse(machineno[ik].ToString().Trim()));
                                    Zaltezo._7.Program.gMachineNumber = int.Parse(machineno[ik].ToString().Trim());

                                    GetAll_TFS_Fk(int.Parse(machineno[ik].ToString().Trim()));
                                }
                            }

                            else
                            {
                                // Without chkall the whole text is parsed as one number, so a list
                                // like "3,7" throws FormatException, which nothing here catches.
                                Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text.Trim());
                                GetAll_TFS_Fk(Zaltezo._7.Program.gMachineNumber);
                            }

                        }
                    }

                }
                // A single database load runs after every device has been handled.
                load_fromdatabase();

            }

            else
            {
                // The single-device path is an else-if chain after its first two ifs, and it uses
                // the same type lists as the loop.
                if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
                {
                    downloaduserfcard(cbomno.Text.Trim());
                }

                if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
                    downloadB520EnrollData();

                if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T52F (Old)" || txtmachinetype.Text == "T11")
                {
                    GetAllEnrollDataFkSB();
                    load_fromdatabase();
                }
                else if (txtmachinetype.Text == "TSG")
                {
                    // Unlike most branches, no load_fromdatabase follows for TSG.
                    GetAllEnrollDataTSG();

                }
                else if (txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T")
                {

                    DownloadFace_maiPronew();
                    load_fromdatabase();

                }

                else if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
                {
                    DownloadFace_maiPronew();
                    System.Threading.Thread.Sleep(1000);
                    Cmdload_Click(null, null);
                }



                else if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" ||
                     txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
                {




                    DownloadFace_maiPronew();
                    // Here the AMF types reload from the database right away, unlike in the
                    // all-devices loop.
                    load_fromdatabase();


                }
                else if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" ||
                     txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
                {
                    if (rdcloud.Checked)
                    {
                        Database.tempconstr = Database._WF_APPLICATION;
                        string SDEVICEIDD = label8.Text.Trim();
                        lblMessage.Text = "Please Wait While Getting User Data";

                        this.Cursor = Cursors.Default;
                        System.Threading.Thread.Sleep(1000);
                        // Same fixed eight-second wait as the all-devices cloud branch, with the
                        // UI thread blocked.
                        WebSocketLoader.getallusers(SDEVICEIDD);
                        System.Threading.Thread.Sleep(2000);

                        System.Threading.Thread.Sleep(5000);
                        lblMessage.Text = "Finger Data Download Complete";
                        MessageBox.Show("Finger Data Download Complete");



                        load_fromdatabase();
                    }
                    else
                    {



                        string[] machineno = null;
                        // Same comma split as in the loop: "3, 7" becomes two trimmed device
                        // numbers.
                        machineno = cbomno.Text.Split(',');

                        if (chkall.Checked)
                        {
                            for (int ik = 0; ik <= (machineno.Length - 1); ik++)
                            {
                                totaltime1 = 0;





                                Connect(int.Parse(machineno[ik].ToString().Trim()));
                                SelectDeviceInfo(int.Parse(machineno[ik].ToString().Trim()));
                                Zaltezo._7.Program.gMachineNumber = int.Parse(machineno[ik].ToString().Trim());

                                GetAll_TFS_Fk(int.Parse(machineno[ik].ToString().Trim()));
                            }
                        }
                        else
                        {
                            // Text holding several comma-separated numbers fails this parse with
                            // FormatException.
                            Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text.Trim());
                            GetAll_TFS_Fk(Zaltezo._7.Program.gMachineNumber);
                        }
                        // The non-cloud path reloads once after all fetches; the cloud path
                        // reloads inside its own branch.
                        load_fromdatabase();
                    }

                }
            }


        }
    }
}
