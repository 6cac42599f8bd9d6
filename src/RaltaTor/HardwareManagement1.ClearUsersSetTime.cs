/*
 * Wipes all enrolled users from, or writes the PC clock to, the device chosen in cbomno, and
 * builds one user record from the database to queue to a device. Both click handlers compare
 * txtmachinetype.Text with hard-coded lists of model strings and run the matching driver family:
 * commands queued on jq, sbxpc or sfc3k DLL calls, DashBoardZK calls on gnCommHandleIndex,
 * SyFunctions, fpclock, the axLFWAttend1 control, or WebSocketLoader when rdcloud is checked. The
 * lists are tested by separate if statements, not else-if, so a model string that appears in two
 * lists runs both branches in order. Several direct-call branches disable the device, act, then
 * enable it again. A WaitForm stays up while a handler works and is hidden before the handler
 * returns normally.
 */
using System;
using System.Collections.Generic;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Protocol.Fingerprint.Data;
using DoNetDrive.Core.Command;
using DoNetDrive.Core;
using System.Threading;
using DoNetDrive.Protocol.Fingerprint.Person;
using System.Windows.Forms;
using DoNetDrive.Protocol.Fingerprint.Test;
using System.Data;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Resources;
using System.Data.OleDb;
using DoNetDrive.Protocol.Door.Door8800;
using DoNetDrive.Protocol.Door.Door8800.Time;


using RaltaTor;
using DoNetDrive.Protocol.Fingerprint.Test.Model;




namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        /// <summary>
        /// Clears every user on the selected device once the user confirms. Each branch reports
        /// through lblMessage, and most also append a "Device No-&lt;number&gt;" line to listBox1,
        /// where the number is the trimmed cbomno text.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Only Yes goes on. No and Cancel both return before the wait form exists, and closing
            // the YesNoCancel box with its close button also yields Cancel.
            DialogResult dlResult = MessageBox.Show("Are you confirm to delete", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (dlResult == DialogResult.Yes)
            {
            }
            else if (dlResult == DialogResult.No)
            {
                return;
            }
            else if (dlResult == DialogResult.Cancel)
            {

                return;
            }
            // The wait form is created only after confirmation, so the early returns above have
            // nothing to hide.
            Zaltezo._7.WaitForm wft_indicator = new Zaltezo._7.WaitForm();
            wft_indicator.Show();
           
            // Exact, case-sensitive match on the raw text; a value with stray spaces matches none
            // of these strings. A model type found in no list runs no branch, so the handler only
            // shows and hides the wait form.
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                // The device detail comes from getkey1 with the trimmed cbomno text. The clear
                // runs as a queued command on jq, not as a direct call.
                INCommandDetail rfscorp = getkey1(cbomno.Text.Trim());
                ClearPersonDataBase cmd_setformat_parameter = new ClearPersonDataBase(rfscorp);
                jq.AddCommand(cmd_setformat_parameter);
                // The completion handler is attached to the command detail, so jq logs "Command
                // succeeded" whenever that detail raises CommandCompleteEvent.
                rfscorp.CommandCompleteEvent += delegate (object sdr, CommandEventArgs cmde)
                {
                    jq.AddLog("Command succeeded");
                };
                lblMessage.Text = "Success";
                // DoEvents pumps pending window messages so the label repaints while this handler
                // still holds the UI thread.
                Application.DoEvents();
            }
            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+" || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T11" || txtmachinetype.Text == "T52F (Old)")
            {
                bool Result;
                int idwErrorCode = 0;

                lblMessage.Text = "Working...";
                Application.DoEvents();
                
               // ClearKeeperData runs first and its return value is not checked. Only the
               // EmptyGeneralLogData result below decides which text is shown.
               sbxpc.SBXPCDLL.ClearKeeperData(Zaltezo._7.Program.gMachineNumber);
                
                
                // Both sbxpc calls address Zaltezo._7.Program.gMachineNumber, not the number typed
                // in cbomno. cbomno supplies only the text written to listBox1.
                Result = sbxpc.SBXPCDLL.EmptyGeneralLogData(Zaltezo._7.Program.gMachineNumber);
                if (Result)
                {
                    listBox1.Items.Add("Device No-"+ cbomno .Text.Trim()+"-All User Clear");
                    lblMessage.Text = "Success!";
                }
                else
                {
                    listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-All User Clear Fail");
                    // On failure, GetLastError fills idwErrorCode for the same machine number, and
                    // util.ErrorPrint turns that code into the label text.
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out idwErrorCode);
                    lblMessage.Text = util.ErrorPrint(idwErrorCode);
                }
            }

            if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {
                int idwErrorCode = 0;
                Application.DoEvents();
                // This branch goes through SyFunctions instead of a machine number or handle, and
                // CloseCom is called right after the clear call.
                idwErrorCode = Zaltezo._7.SyFunctions.CmdClearAllUser();
                Zaltezo._7.SyFunctions.CloseCom();

                lblMessage.Text = "All user Delete Successfully";
            }
            if (txtmachinetype.Text == "TSG")
            {
                bool Result;
                int idwErrorCode = 0;

                lblMessage.Text = "Working...";
                Application.DoEvents();
                // This model alone uses the sfc3k library, again keyed by Program.gMachineNumber.
                Result = sfc3k.SFC3KPCDLL.EmptyEnrollData(Zaltezo._7.Program.gMachineNumber);
                if (Result)
                {
                    lblMessage.Text = "Success!";
                }
                else
                {
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out idwErrorCode);
                    lblMessage.Text = util.ErrorPrint(idwErrorCode);
                }
            }
            if (txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T")
            {
                int iRet = 1;
                lblMessage.Text = "Working...";
                Application.DoEvents();
                // FK_EnableDevice with 0 must return 1 before the clear runs. Any other value
                // re-enables cmdEmptyEnrollData, hides the wait form and leaves the handler
                // without touching the device data.
                iRet = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                if (iRet != 1)
                {
                    cmdEmptyEnrollData.Enabled = true;
                    wft_indicator.Hide();
                    return;
                }
                // The result text from DashBoardZK.ReturnResultPrint is written to lblMessage, and
                // the second FK_EnableDevice call with 1 then re-enables the device.
                iRet = Zaltezo._7.DashBoardZK.FK_EmptyEnrollData(Zaltezo._7.DashBoardZK.gnCommHandleIndex);
                lblMessage.Text = Zaltezo._7.DashBoardZK.ReturnResultPrint(iRet);

                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
                lblMessage.Text = "Success!";
            }
            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
            {
                int iRet = 1;
                lblMessage.Text = "Working...";
                Application.DoEvents();
                // Same disable, clear, re-enable sequence on the shared gnCommHandleIndex as the
                // branch above. This one also records the clear in listBox1.
                iRet = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                if (iRet != 1)
                {
                    cmdEmptyEnrollData.Enabled = true;
                    wft_indicator.Hide();
                    return;
                }
                iRet = Zaltezo._7.DashBoardZK.FK_EmptyEnrollData(Zaltezo._7.DashBoardZK.gnCommHandleIndex);
                lblMessage.Text = Zaltezo._7.DashBoardZK.ReturnResultPrint(iRet);
                listBox1 .Items.Add ("Device No-" + cbomno.Text .Trim ()+ "-All User Clear");
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
                lblMessage.Text = "Success!";
            }
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
            {
                int iRet = 1;
                lblMessage.Text = "Working...";
                Application.DoEvents();
                // Same sequence again for a third list. Its strings differ from the two lists
                // above, so a model reaches this branch only through this list.
                iRet = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                if (iRet != 1)
                {
                    cmdEmptyEnrollData.Enabled = true;
                    wft_indicator.Hide();
                    return;
                }
                iRet = Zaltezo._7.DashBoardZK.FK_EmptyEnrollData(Zaltezo._7.DashBoardZK.gnCommHandleIndex);
                lblMessage.Text = Zaltezo._7.DashBoardZK.ReturnResultPrint(iRet);
                listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-All User Clear");
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
                lblMessage.Text = "Success!";
            }
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                // With rdcloud checked, the device is addressed by the serial text in label8
                // through WebSocketLoader, and cbomno is used only for the listBox1 entry.
                if (rdcloud.Checked)
                {
                    string strDevSN = label8.Text.Trim();
                    // initsys is called for the serial before cleanuser. The 4000 ms Sleep that
                    // follows blocks the UI thread, so the form does not repaint for four seconds.
                    WebSocketLoader.initsys(strDevSN);
                    WebSocketLoader.cleanuser(strDevSN);
                    System.Threading.Thread.Sleep(4000);
                   
                    lblMessage.Text = "All user Delete Successfully";
                    listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-All User Clear");
                }
                else
                {
                    // On the local path, int.Parse on the cbomno text throws FormatException for
                    // empty or non-numeric text. Nothing in this handler catches it, so the wait
                    // form stays visible.
                    fpclock.EmptyGeneralLogData(int.Parse(cbomno.Text.Trim()));
                    fpclock.ClearKeeperData(int.Parse(cbomno.Text.Trim()));
                    lblMessage.Text = "All user Delete Successfully";
                    listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-All User Clear");
                    // EnableDevice with 1 runs after both fpclock clear calls. This path hides the
                    // wait form and returns itself, while the cloud path falls through to the
                    // final Hide.
                    fpclock.EnableDevice(int.Parse(cbomno.Text.Trim()), 1);
                    wft_indicator.Hide();
                    return;
                }
            }
            wft_indicator.Hide();
        }
        /// <summary>
        /// Takes DateTime.Now once, at the moment of the call, and queues a WriteCustomTime command
        /// to the device from getkey1.
        /// </summary>
        private void SetTImeFcardDevice()
        {
            DateTime dt = DateTime.Now;
            INCommandDetail rfscorp = getkey1(cbomno.Text.Trim());
            // When getkey1 has no detail for the cbomno text, the method returns silently and
            // leaves lblMessage unchanged.
            if (rfscorp == null) return;
            WriteCustomTime cmd_setformat_parameter = new WriteCustomTime(rfscorp, new WriteCustomTime_Parameter(dt));
            jq.AddCommand(cmd_setformat_parameter);
          
            // The label is set as soon as the command is queued on jq; nothing here waits for the
            // device to answer.
            lblMessage.Text = "Date-Time set Successfully";
        }
        /// <summary>
        /// Writes the PC's current time to the selected device, using the same model lists and
        /// driver families as the clear handler. The lists are again separate if statements: "T71F"
        /// is in the list at the fourth group and in the last check, so both run for it.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            Zaltezo._7.WaitForm wft_indicator = new Zaltezo._7.WaitForm();
            wft_indicator.Show();
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                SetTImeFcardDevice();
            }
            if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {
                int iRet;
                DateTime now = DateTime.Now;

                // Each field is cast from the current DateTime. Year fits in ushort, and the rest
                // fit in byte.
                ushort iYear = (ushort)now.Year;
                byte iMonth = (byte)now.Month;
                byte iDay = (byte)now.Day;
                byte iHour = (byte)now.Hour;
                byte iMinute = (byte)now.Minute;
                byte iSecond = (byte)now.Second;
                // Casting DayOfWeek gives Sunday = 0 through Saturday = 6; for example, a
                // Wednesday passes 3. It is the fourth argument, ahead of the hour, in
                // CmdSetDeviceTime.
                byte iDayofWeek = (byte)now.DayOfWeek;

                iRet = Zaltezo._7.SyFunctions.CmdSetDeviceTime(iYear, iMonth, iDay, iDayofWeek, iHour, iMinute, iSecond);
                // The return code goes through util.ErrorPrint, and the SyFunctions connection is
                // closed afterwards.
                lblMessage.Text = util.ErrorPrint(iRet);
                

                Zaltezo._7.SyFunctions.CloseCom();
                Application.DoEvents();
            }

            // This list includes "TF2001", which the clear handler puts in the group handled at
            // its third DashBoardZK branch.
            if (txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T")
            {

                int iRet = 1;
                lblMessage.Text = "Working...";
                Application.DoEvents();
                // Disable, then set time, then re-enable on the shared handle. If disabling does
                // not return 1, the handler shows "No Device", resets the cursor and exits before
                // any time is written.
                iRet = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                if (iRet != 1)
                {
                    lblMessage.Text = "No Device";
                    wft_indicator.Hide();
                    Cursor = Cursors.Default;
                    return;
                }
                DateTime DatTim;
                DatTim = DateTime.Now;
                // The time is sampled here, after the device has been disabled, not at the start
                // of the click.
                iRet = Zaltezo._7.DashBoardZK.FK_SetDeviceTime(Zaltezo._7.DashBoardZK.gnCommHandleIndex, DatTim);
                // This ReturnResultPrint is unqualified, so it is a member of this form or its
                // base, not the DashBoardZK.ReturnResultPrint used in the clear handler.
                lblMessage.Text = ReturnResultPrint(iRet);
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
            }
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
            {

                int iRet = 1;
                lblMessage.Text = "Working...";
                Application.DoEvents();
                // Same disable, set time, re-enable sequence as the branch above, for the second
                // list of model strings.
                iRet = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                if (iRet != 1)
                {
                    lblMessage.Text = "No Device";
                    wft_indicator.Hide();
                    Cursor = Cursors.Default;
                    return;
                }
                DateTime DatTim;
                DatTim = DateTime.Now;
                iRet = Zaltezo._7.DashBoardZK.FK_SetDeviceTime(Zaltezo._7.DashBoardZK.gnCommHandleIndex, DatTim);
                lblMessage.Text = ReturnResultPrint(iRet);
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
            }
            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
            {

                int iRet = 1;
                lblMessage.Text = "Working...";
                Application.DoEvents();
                // Same sequence again. "T71F" in this list means that model also reaches the
                // axLFWAttend1 branch at the end of the handler.
                iRet = Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 0);
                if (iRet != 1)
                {
                    lblMessage.Text = "No Device";
                    wft_indicator.Hide();
                    Cursor = Cursors.Default;
                    return;
                }
                DateTime DatTim;
                DatTim = DateTime.Now;
                iRet = Zaltezo._7.DashBoardZK.FK_SetDeviceTime(Zaltezo._7.DashBoardZK.gnCommHandleIndex, DatTim);
                lblMessage.Text = ReturnResultPrint(iRet);
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
            }
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                // The cloud path only calls WebSocketLoader.settime for the label8 serial. It
                // confirms with a modal message box and returns, so no fpclock call runs for it.
                if (rdcloud.Checked)
                {
                    string strDevSN = label8.Text.Trim();
                    WebSocketLoader.settime(strDevSN);


                    MessageBox.Show("Date-Time set Successfully");
                    wft_indicator.Hide();
                    Cursor = Cursors.Default;
                    return;
                }
                // int.Parse on cbomno throws for non-numeric text. On a false result,
                // ShowErrorInfo reports the error, and EnableDevice with 1 runs either way.
                bool bRTN = fpclock.SetDeviceTime(int.Parse(cbomno.Text.Trim()));
                if (bRTN)
                {
                    lblMessage.Text = "Success...";
                }
                else
                {
                    ShowErrorInfo();
                }
                fpclock.EnableDevice(int.Parse(cbomno.Text.Trim()), 1);
            }
            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+" || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T11" || txtmachinetype.Text== "T52F (Old)")
            {
                bool Result;
                int idwErrorCode = 0;

                lblMessage.Text = "Working...";
                Application.DoEvents();
                // The sbxpc family uses a bool result instead of 1. A false disable shows
                // util.gstrNoDevice and exits; otherwise the time is set and the device is
                // re-enabled with 1 at the end.
                Result = sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);
                if (!Result)
                {
                    lblMessage.Text = util.gstrNoDevice;
                    wft_indicator.Hide();
                    Cursor = Cursors.Default;
                    return;
                }
                Result = sbxpc.SBXPCDLL.SetDeviceTime(Zaltezo._7.Program.gMachineNumber);
                if (Result)
                {
                    lblMessage.Text = "Success!";
                }
                else
                {
                    // The error code is read for the same gMachineNumber and formatted by
                    // util.ErrorPrint, as in the clear handler.
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out idwErrorCode);
                    lblMessage.Text = util.ErrorPrint(idwErrorCode);
                }
                sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
                Application.DoEvents();
            }
            if (txtmachinetype.Text == "T71F")
            {
                int iRet = 1;
                lblMessage.Text = "Working...";
                Application.DoEvents();
                // This branch talks to the axLFWAttend1 control on the form, with no machine
                // number or handle. It runs after the DashBoardZK branch has already handled
                // "T71F".
                iRet = axLFWAttend1.EnableDevice(0);
                if (iRet != 1)
                {
                    lblMessage.Text = "No Device";
                    wft_indicator.Hide();
                    Cursor = Cursors.Default;
                    return;
                }
                DateTime DatTim;
                DatTim = DateTime.Now;
                // Success is the return value 1, the same check as the disable step. The result is
                // shown through this form's ReturnResultPrint.
                iRet = axLFWAttend1.SetDeviceTime(DatTim);
                lblMessage.Text = ReturnResultPrint(iRet);
                axLFWAttend1.EnableDevice(1);
            }
            wft_indicator.Hide();
        }
        /// <summary>
        /// Builds a Person from user_info, using mst_employee when it has a row, and queues an
        /// AddPerson command. Any exception anywhere in the method stops the upload and its
        /// message is shown in lblMessage.
        /// </summary>
        private void uploaduserif_inFcard(int ii)
        {
            try
            {

                DoNetDrive.Protocol.Fingerprint.Data.Person Field1 = new DoNetDrive.Protocol.Fingerprint.Data.Person();
                DataTable dtuser;
                // Database.dbtype picks the data source: "MS ACCESS" reads through
                // Zaltezo._7.AccessDataBase, and any other value through
                // Database.ExecuteTextDataTable on _WF_APPLICATION.
                if (Database.dbtype == "MS ACCESS")
                {

                    // ii is placed into the query text as a quoted string and compared with
                    // UserNo. A user number with no row leaves dtuser empty, and the method does
                    // nothing more.
                    dtuser = Zaltezo._7.AccessDataBase.GetDataTable("select *  from user_info  where UserNo='" + ii + "'");

                }
                else
                {
                    dtuser = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from user_info  where UserNo='" + ii + "'");

                }
                if (dtuser.Rows.Count > 0)
                {
                    DataTable rsEmployee = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The mst_employee row is matched on cardno, using the value
                        // WebSocketLoader.sReplicate1 returns for ii and 8.
                        rsEmployee = Zaltezo._7.AccessDataBase.GetDataTable("select Empname,WeekTimeZone  as WeekTimeZone2,Validityend  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(ii.ToString(), 8) + "'");
                    }
                    else
                    {
                        try
                        {
                            rsEmployee = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select Empname,WeekTimeZone  as WeekTimeZone2, Validityend  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(ii.ToString(), 8) + "'");
                        }
                        catch (Exception )
                        {
                            // If the employee query throws, rsEmployee stays null and the
                            // user_info name is used. The else branch below then runs and sets the
                            // name from user_info again.
                            Field1.PName = dtuser.Rows[0]["UserName"].ToString();
                        }
                       
                    }

                      // uint.Parse on a negative ii throws OverflowException. The outer catch
                      // reports it as "Upload Fail".
                      Field1.UserCode = uint.Parse(ii.ToString ());
                      lblMessage.Text = "User " + ii.ToString() + " Upload Success";
                      Application.DoEvents();
                    // An employee row supplies the name and, when it parses, the time group.
                    // Without one, user_info supplies the name, time group and expiry.
                    if (rsEmployee != null && rsEmployee.Rows.Count > 0)
                    {


                        Field1.PName = rsEmployee.Rows[0]["Empname"].ToString();
                        try
                        {
                            
                            // A WeekTimeZone2 value that is null or non-numeric is ignored, and
                            // TimeGroup keeps its previous value.
                            Field1.TimeGroup = int.Parse(rsEmployee.Rows[0]["WeekTimeZone2"].ToString());
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            
                            Field1.Expiry = DateTime.Parse("2031-12-12 23:59");
                        }
                        catch (Exception)
                        {
                            Field1.Expiry = DateTime.Parse("2031-12-12 23:59");
                        }
                    }
                    else
                    {

                        // On this path, EffectiveTimes and ExpirationDate must parse. Empty text
                        // makes int.Parse or DateTime.Parse throw, which aborts the upload through
                        // the outer catch.
                        Field1.TimeGroup = int.Parse(dtuser.Rows[0]["EffectiveTimes"].ToString());
                        Field1.PName = dtuser.Rows[0]["UserName"].ToString();
                      
                        Field1.Expiry = DateTime.Parse(dtuser.Rows[0]["ExpirationDate"].ToString());
                    }

                    Field1.Dept = dtuser.Rows[0]["UserDepartment"].ToString();
                    Field1.PCode = "";
                    try
                    {
                        // CardNo text that is empty, negative or non-numeric makes ulong.Parse
                        // throw, and the card becomes 0. For example, "-5" is stored as 0.
                        Field1.CardData = ulong.Parse(dtuser.Rows[0]["CardNo"].ToString());
                    }
                    catch (Exception)
                    {
                        Field1.CardData = 0;
                    }
                   
                    Field1.Password = dtuser.Rows[0]["Password_1"].ToString();


                    // Only a trimmed Status of exactly "Normal" gives CardStatus 0; any other
                    // text, including a different letter case, gives 1.
                    if (dtuser.Rows[0]["Status"].ToString().Trim() == "Normal")
                    {
                        Field1.CardStatus = 0;
                    }
                    else
                    {
                        Field1.CardStatus = 1;
                    }
                    // Numberoffingerprint is parsed without a guard, so non-numeric text ends the
                    // upload in the outer catch.
                    Field1.FingerprintFeatureCodeCout = int.Parse(dtuser.Rows[0]["Numberoffingerprint"].ToString());


                    // The case-sensitive strings "Normal User" and "Common user" both map to
                    // Identity 0; any other UserID text maps to 1.
                    if (dtuser.Rows[0]["UserID"].ToString().Trim() == "Normal User")
                    {
                        Field1.Identity = 0;
                    }
                    else if (dtuser.Rows[0]["UserID"].ToString().Trim() == "Common user")
                    {
                        Field1.Identity = 0;
                    }
                    else
                    {
                        Field1.Identity = 1;
                    }

                    Field1.Password = "FFFFFFFF";
                    Field1.OpenTimes = ushort.Parse("65535");

                    Field1.TimeGroup = 1;


                    AddPersonToList(Field1);//add to ui

                    INCommandDetail rfscorp = getkey1(cbomno.Text.Trim());
                    rfscorp.Timeout = 1500;
                    rfscorp.RestartCount = 0;//do not recommunicate to machine

                    INCommand cmd = null;
                    List<Person> allPeople = new List<Person>();
                    // The command carries every entry in PersonList whose card number is below
                    // 0xFFFFFFFF, not only the person built above. A card of 0 is sent, while
                    // 4294967295 and larger values are left out.
                    foreach (Person_UI model in this.PersonList)
                    {
                        if (model.Person.CardData < 0xffffffff)
                        {
                            allPeople.Add(model.Person);
                        }
                    }
                    if (allPeople.Count > 0)
                    {
                        AddPerson_Parameter Parameter = new AddPerson_Parameter(allPeople);
                        cmd = new AddPerson(rfscorp, Parameter);
                    }
                    // When no entry passes the filter, cmd is still null, and the method returns
                    // without queuing anything.
                    if (cmd == null) return;
                    jq.AddCommand(cmd);
                    // The handler is attached to the shared command detail and captures cmd. The
                    // `as` cast yields null when the result is not a WritePerson_Result, and
                    // WritePersonCallBlack receives that null.
                    rfscorp.CommandCompleteEvent += delegate (object sdr, CommandEventArgs cmde)
                    {
                        WritePerson_Result returnValue = (cmd as INCommand).getResult() as WritePerson_Result;
                        WritePersonCallBlack(cmde, returnValue);
                    };
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "User " + ii.ToString() + " Upload Fail: " + ex.Message;
            }
           
        }

    }
}
