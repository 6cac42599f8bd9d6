/*
 * Connects the form to an attendance or access-control device and copies enrolled users' photos
 * and feature data into local files. The connect button picks a connection routine from the
 * machine-type text and, for some models, from the checked link radio button. The machine-number
 * combo fills those fields from the Mst_MachineType1 row, so a machine should be selected before
 * connecting. The two download methods get an INCommandDetail, queue a read command on jq, and
 * save the result into the EnrollPhoto folder under the startup path from a completion handler run
 * on the UI thread. State shared across calls includes fpclock, the static Database fields,
 * counts, ikt and isdyndns.
 */
using DataMonitoring.Model;
using DoNetDrive.Core.Command;
using DoNetDrive.Protocol;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Protocol.Fingerprint.AdditionalData;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Microsoft.Win32;
using Newtonsoft.Json;
using Zaltezo._7;
using SuperSocket.SocketBase.Config;
using SuperWebSocket;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace RaltaTor
{
    public partial class HardwareManagement1 : DoNetDrive.Protocol.Fingerprint.Test.frmNodeForm
    {
        /// <summary>
        /// Dispatches first on Program.devicemodel and then on txtmachinetype.Text. The model
        /// groups are separate if statements rather than else-if, so a type listed in several
        /// groups runs each matching routine in order. A type matching no group leaves lblmsg at
        /// its connecting text. Int32.Parse on cbomno.Text throws on a non-numeric machine number,
        /// and this handler catches nothing around those calls.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // lblmsg shows progress, while the link groups below report their result in lblMessage
            // and listBox1.
            lblmsg.Text = "Connecting Device";
            // Lets the label repaint before the connection calls, which run on the UI thread.
            Application.DoEvents();
            if (Program.devicemodel == 1)
            {
                #region 9.3
                // This group is not connected here: the label is set to not connected and getkey
                // receives the trimmed machine number.
                if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" ||
                    txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" ||
                    txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" ||
                    txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
                {
                    lblmsg.Text = "Device Not Connected";
                    this.getkey(cbomno.Text.Trim());
                }

                // This group compares the untrimmed text, so a machine type stored with trailing
                // spaces does not match it.
                if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" ||
                    txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" ||
                    txtmachinetype.Text == "T52 F(Wifi)" ||
                        txtmachinetype.Text == "T52F +(Wifi)" ||
                        txtmachinetype.Text == "RS 9" ||
                        txtmachinetype.Text == "RS 20 New(Wifi)" ||
                        txtmachinetype.Text == "T401F+ (Wifi)" ||
                        txtmachinetype.Text == "PRO 1700" ||
                        txtmachinetype.Text == "PRO 1800" ||
                        txtmachinetype.Text == "T401F (New)" ||
                        txtmachinetype.Text == "RS20+" ||
                        txtmachinetype.Text == "N-620" ||
                        txtmachinetype.Text == "C101(NRT) WIFI" ||
                        txtmachinetype.Text == "T62 F" ||
                        txtmachinetype.Text == "T61 F" ||
                        txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +"||
                        txtmachinetype.Text == "T71F")
                {
                    // panel7 is hidden for groups handled by these routines and shown only for the
                    // connectSB2960 and connectB520 groups.
                    panel7.Visible = false;

                    try
                    {
                        // Closes handle 1 before reconnecting; any exception, such as when no
                        // connection is open, is swallowed and the connect still runs.
                        DashBoardZK.FK_DisConnect(1);
                    }
                    catch (Exception)
                    {
                    }

                    // The first set uses the realtime variant; the second set calls ConnectT36N
                    // instead.
                    ConnectT36N_Realtime();
                }

                // This group trims the machine type before comparing, then picks the link from
                // whichever radio button is checked; with none of the five checked, nothing is
                // opened or reported.
                if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text.Trim() == "S02 Controler(T)" ||
                   txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" ||
                   txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" ||
                   txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" ||
                   txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" ||
                   txtmachinetype.Text.Trim() == "RS10 Old" ||
                   txtmachinetype.Text.Trim() == "T61N" ||
                   txtmachinetype.Text.Trim() == "C121" ||
                   txtmachinetype.Text.Trim() == "C101W" ||
                   txtmachinetype.Text.Trim() == "T60" ||
                   txtmachinetype.Text.Trim() == "T60")
                {
                    panel7.Visible = false;
                    if (rdusb.Checked == true)
                    {
                        string ip = txtipaddress.Text;
                        // IsUSB is set before OpenCommPort, which receives the machine number
                        // parsed from cbomno.
                        fpclock.IsUSB = true;
                        bool result = fpclock.OpenCommPort(Int32.Parse(cbomno.Text));
                        if (result == true)
                        {
                            // listBox1 keeps a running log of connect attempts per device number,
                            // while lblMessage holds only the latest state.
                            listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                            lblMessage.Text = "Machine Connect";
                            // The second assignment replaces the first, so only the longer success
                            // text is shown.
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                        else
                        {
                            listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected fail");
                            lblMessage.Text = "Machine Not  Connect";
                            lblMessage.Text = "Error Please Check Your Cable";
                        }
                    }
                    else if (rdcloud.Checked == true)
                    {
                        // Cloud mode opens no port: it only checks whether the WebSocket server
                        // holds a session whose ID equals label8, which
                        // cbomno_SelectedIndexChanged fills from MachineIp. No session means the
                        // device is reported as not connected.
                        WebSocketSession WebSocketCommand = WebSocketLoader.GetSessionByID(label8.Text.Trim());
                        WebSocketCommand = WebSocketLoader.GetSessionByID(label8.Text.Trim());
                        if (WebSocketCommand == null)
                        {
                            lblMessage.Text = "Machine Not  Connect";
                            listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected fail");
                        }
                        else
                        {
                            listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                    }
                    else if (RdIsdydns.Checked == true)
                    {
                        // RdIsdydns is the button the selection handler checks for the USB link
                        // type, and this branch opens the port in USB mode like the rdusb branch.
                        fpclock.IsUSB = true;
                        bool result = fpclock.OpenCommPort(Int32.Parse(cbomno.Text));
                        if (result == true)
                        {
                            lblMessage.Text = "Machine Connect";
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                        else
                        {
                            lblMessage.Text = "Machine Not  Connect";
                            lblMessage.Text = "Error Please Check Your Cable";
                        }
                    }
                    else if (radioButton1.Checked == true)
                    {
                        string ip = txtipaddress.Text;
                        // LAN link: the device address comes from txtipaddress, which the
                        // selection handler fills from the pwd column, with port 5005 and a zero
                        // third argument set before opening.
                        fpclock.SetIPAddress(ref ip, Int32.Parse("5005"), Int32.Parse("0"));
                        bool result = fpclock.OpenCommPort(Int32.Parse(cbomno.Text));
                        if (result == true)
                        {
                            lblMessage.Text = "Machine Connect";
                            lblMessage.Text = "Machine Connect Successfully";
                            listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                        }
                        else
                        {
                            listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected Fail");
                            lblMessage.Text = "Machine Not  Connect";
                            lblMessage.Text = "Error Please Check Your Cable";
                        }
                    }
                    else if (RDP2S.Checked == true)
                    {
                        // P2S link: server port 7005 and a tick of 5000 are set before opening; no
                        // device address is passed in this branch.
                        int SerPort = Convert.ToInt32("7005");
                        int tick = 5000;
                        fpclock.SetServerPortandtick(SerPort, tick);
                        bool result = fpclock.OpenCommPort(Int32.Parse(cbomno.Text));
                        if (result == true)
                        {
                            lblMessage.Text = "Machine Connect";
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                        else
                        {
                            lblMessage.Text = "Machine Not  Connect";
                            lblMessage.Text = "Error Please Check Your Cable";
                        }
                    }
                }

                // These types, including the localized biometric-system names, use connectSB2960
                // and show panel7.
                if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" ||
                        txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" ||
                        txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" ||
                        txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text == "T304-Mini" ||
                        txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "T302" ||
                        txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" ||
                        txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T52F (Old)" || txtmachinetype.Text == "T11")
                {
                    panel7.Visible = true;
                    // panel7 is made visible before the connect routine runs.
                    this.connectSB2960();
                }
            }
            else
            {
                // Any devicemodel other than 1 uses this second set of groups, where the same text
                // can map to a different routine than in the first set.
                if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" ||
                        txtmachinetype.Text == "K 30")
                {
                    panel7.Visible = true;
                    this.connectB520();
                }

                // The localized biometric-system names reach connectSB2960 in both sets.
                if (txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" ||
                    txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text == "Finger+ Face Device(S)" ||
                    txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text.Trim() == "AMF 23+" ||
                    txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" ||
                    txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" ||
                    txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "Face Terminal Device" ||
                    txtmachinetype.Text == "NU series fingerprint device" || txtmachinetype.Text == "NF Series face Device" ||
                    txtmachinetype.Text == "NU Series Access Control Device" || txtmachinetype.Text == "UTF series face device")
                {
                    panel7.Visible = true;
                    this.connectSB2960();
                }

                if (txtmachinetype.Text == "TSG")
                {
                    // TSG alone uses connectTSG, which receives the parsed machine number.
                    panel7.Visible = false;
                    this.connectTSG(Int32.Parse(cbomno.Text));
                }

                if (txtmachinetype.Text == "T71F")
                {
                    // T71F also appears in the first set's realtime group; in this set it has its
                    // own routine taking the parsed machine number.
                    panel7.Visible = false;
                    this.ConnectT71F(Int32.Parse(cbomno.Text));
                }

                // The ST and AMF groups both close handle 1 and then call ConnectT36N rather than
                // ConnectT36N_Realtime.
                if (txtmachinetype.Text == "ST-00401F" ||
                    txtmachinetype.Text == "ST-0052F" ||
                    txtmachinetype.Text == "ST-0052F+" ||
                    txtmachinetype.Text == "ST-0061F" ||
                    txtmachinetype.Text == "pro ST-10001" ||
                    txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" ||
                    txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" ||
                    txtmachinetype.Text == "ST-14000T")
                {
                    panel7.Visible = false;

                    try
                    {
                        DashBoardZK.FK_DisConnect(1);
                    }
                    catch (Exception)
                    {
                    }

                    ConnectT36N();
                }

                if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "TF2001" ||
                 txtmachinetype.Text == "AMF 1100+" ||
                txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" ||
                txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" ||
                txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" ||
                txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" ||
                txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
                {
                    panel7.Visible = false;

                    try
                    {
                        DashBoardZK.FK_DisConnect(1);
                    }
                    catch (Exception)
                    {
                    }

                    ConnectT36N();
                }

                // N-620 is listed in both sets; under this devicemodel it is handled here.
                if (txtmachinetype.Text == "Pro 1400 T" || txtmachinetype.Text == "T-52F" ||
                    txtmachinetype.Text == "Pro F6" || txtmachinetype.Text == "Pro F7" ||
                    txtmachinetype.Text == "New 401 Face Device" || txtmachinetype.Text == "RS-09" || txtmachinetype.Text == "N-620" || txtmachinetype.Text == "BS160" ||
                    txtmachinetype.Text == "NRT series face device" || txtmachinetype.Text == "NRT Series face & finger Device" ||
                       txtmachinetype.Text == "NRT Series face & finger Device ver2" || txtmachinetype.Text == "NRT Dynamic Face Series" ||
                   txtmachinetype.Text == "Pro 1400" || txtmachinetype.Text == "Pro 1700" || txtmachinetype.Text == "Pro 1800"
                   || txtmachinetype.Text == "BS-30" || txtmachinetype.Text == "BS-160" || txtmachinetype.Text == "C101(NRT) Wifi")
                {
                    panel7.Visible = false;

                    try
                    {
                        // This group closes the handle stored in DashBoardZK.gnCommHandleIndex
                        // instead of index 1 before ConnectT36N.
                        DashBoardZK.FK_DisConnect(DashBoardZK.gnCommHandleIndex);
                    }
                    catch (Exception)
                    {
                    }
                    ConnectT36N();
                }

                // Same link selection as the first set's trimmed group, except no listBox1 entries
                // are written, and the LAN branch parses the port values as Int16.
                if (txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" ||
                         txtmachinetype.Text.Trim() == "AMF 20" ||
                         txtmachinetype.Text.Trim() == "Finger Print Device" ||
                       txtmachinetype.Text.Trim() == "UTF series access control device" ||
                       txtmachinetype.Text.Trim() == "UT series fingerprint Device" ||
                       txtmachinetype.Text.Trim() == "S02 Controler" ||
                      txtmachinetype.Text.Trim() == "S04 Controler" ||
                       txtmachinetype.Text.Trim() == "S0X Access Controller" || txtmachinetype.Text =="BM-30")
                {
                    panel7.Visible = false;
                    if (rdusb.Checked == true)
                    {
                        string ip = txtipaddress.Text;
                        fpclock.IsUSB = true;
                        bool result = fpclock.OpenCommPort(Int32.Parse(cbomno.Text));

                        if (result == true)
                        {
                            lblMessage.Text = "Machine Connect";
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                        else
                        {
                            lblMessage.Text = "Machine Not  Connect";
                            lblMessage.Text = "Error Please Check Your Cable";
                        }
                    }
                    else if (rdcloud.Checked == true)
                    {
                        // As in the first set, cloud mode only looks up the session by label8 and
                        // opens nothing.
                        WebSocketSession WebSocketCommand = WebSocketLoader.GetSessionByID(label8.Text.Trim());
                        WebSocketCommand = WebSocketLoader.GetSessionByID(label8.Text.Trim());

                        if (WebSocketCommand == null)
                        {
                            lblMessage.Text = "Machine Not  Connect";
                        }
                        else
                        {
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                    }
                    else if (RdIsdydns.Checked == true)
                    {
                        fpclock.IsUSB = true;
                        bool result = fpclock.OpenCommPort(Int32.Parse(cbomno.Text));
                        if (result == true)
                        {
                            lblMessage.Text = "Machine Connect";
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                        else
                        {
                            lblMessage.Text = "Machine Not  Connect";
                            lblMessage.Text = "Error Please Check Your Cable";
                        }
                    }
                    else if (radioButton1.Checked == true)
                    {
                        string ip = txtipaddress.Text;
                        // 5005 and 0 both fit in Int16, so the values match the first set's LAN
                        // branch.
                        fpclock.SetIPAddress(ref ip, Int16.Parse("5005"), Int16.Parse("0"));
                        bool result = fpclock.OpenCommPort(Int32.Parse(cbomno.Text));

                        if (result == true)
                        {
                            lblMessage.Text = "Machine Connect";
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                        else
                        {
                            lblMessage.Text = "Machine Not  Connect";
                            lblMessage.Text = "Error Please Check Your Cable";
                        }
                    }
                    else if (RDP2S.Checked == true)
                    {
                        // Same server port and tick as the first set's P2S branch.
                        int SerPort = Convert.ToInt32("7005");
                        int tick = 5000;
                        fpclock.SetServerPortandtick(SerPort, tick);
                        bool result = fpclock.OpenCommPort(Int32.Parse(cbomno.Text));
                        if (result == true)
                        {
                            lblMessage.Text = "Machine Connect";
                            lblMessage.Text = "Machine Connect Successfully";
                        }
                        else
                        {
                            lblMessage.Text = "Machine Not  Connect";
                            lblMessage.Text = "Error Please Check Your Cable";
                        }
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Loads the Mst_MachineType1 row for the chosen machine number and copies its columns into
        /// the fields button2_Click reads: MachineType to txtmachinetype, pwd to txtipaddress,
        /// MachineIp to label8 and devicesrno, and In_out to the radio buttons. Every exception is
        /// swallowed, so a failed query leaves the earlier values in place.
        /// </summary>
        private void cbomno_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable d;

                // The store is chosen by Database.dbtype; any value other than the access text
                // goes through the server connection string.
                if (Database.dbtype == "MS ACCESS")
                {
                    // Single quotes are doubled so a machine number containing one stays inside
                    // the string literal.
                    string selcmd = "Select * from Mst_MachineType1 where  MachineNo ='" + cbomno.Text.Trim().Replace("'", "''") + "' ";
                    d = AccessDataBase.GetDataTable(selcmd);
                }
                else
                {
                    d = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + cbomno.Text.Trim().Replace("'", "''") + "' ");
                }

                // With no matching row nothing is changed, and the previous device's values stay
                // on screen.
                if (d.Rows.Count > 0)
                {
                    try
                    {
                        // Branchid is kept as the communication password; a blank or non-numeric
                        // value falls back to 0, so '' gives 0 instead of stopping the load.
                        Database.commpwd = Convert.ToInt32(d.Rows[0]["Branchid"].ToString());
                    }
                    catch (Exception)
                    {
                        Database.commpwd = 0;
                    }
                    lblDeviceName.Text = d.Rows[0]["TimeZone1"].ToString();

                    // An empty or whitespace TimeZone1 shows a placeholder instead of a blank
                    // device name.
                    if (d.Rows[0]["TimeZone1"].ToString().Trim() == "")
                    {
                        lblDeviceName.Text = "Not Added In software";
                    }
                    txtmachinetype.Text = d.Rows[0]["MachineType"].ToString();
                    txtipaddress.Text = d.Rows[0]["pwd"].ToString();
                    lblport.Text = d.Rows[0]["Port"].ToString();
                    // MachineIp is used as the session ID for cloud mode and is also kept in
                    // devicesrno.
                    label8.Text = d.Rows[0]["MachineIp"].ToString();
                    devicesrno = d.Rows[0]["MachineIp"].ToString();
                    // Each recognised In_out value checks one radio button and clears the others;
                    // P2P and CLOUD both select rdcloud, and an unrecognised value leaves the
                    // buttons as they were.
                    if (d.Rows[0]["In_out"].ToString() == "LAN")
                    {
                        RdIsdydns.Checked = false;
                        RDP2S.Checked = false;
                        radioButton1.Checked = true;
                        radioButton2.Checked = false;
                        rdcloud.Checked = false;
                    }
                    else if (d.Rows[0]["In_out"].ToString() == "P2S")
                    {
                        RdIsdydns.Checked = false;
                        radioButton1.Checked = false;
                        radioButton2.Checked = false;
                        RDP2S.Checked = true;
                        rdcloud.Checked = false;
                    }
                    else if (d.Rows[0]["In_out"].ToString() == "P2P")
                    {
                        RdIsdydns.Checked = false;
                        radioButton1.Checked = false;
                        radioButton2.Checked = false;
                        RDP2S.Checked = false;
                        rdcloud.Checked = true;
                    }
                    else if (d.Rows[0]["In_out"].ToString() == "CLOUD")
                    {
                        RdIsdydns.Checked = false;
                        radioButton1.Checked = false;
                        radioButton2.Checked = false;
                        RDP2S.Checked = false;
                        rdcloud.Checked = true;

                    }
                    else if (d.Rows[0]["In_out"].ToString() == "USB")
                    {
                        RdIsdydns.Checked = true;
                        RDP2S.Checked = false;
                        radioButton1.Checked = false;
                        radioButton2.Checked = false;
                        rdcloud.Checked = false;
                        // Only the USB case sets isdyndns, and no branch here resets it, so it
                        // stays 'Yes' after another device is selected.
                        isdyndns = "Yes";
                    }
                    else if (d.Rows[0]["In_out"].ToString() == "DYDNS")
                    {
                        RdIsdydns.Checked = false;
                        radioButton1.Checked = false;
                        RDP2S.Checked = false;
                        // radioButton2 has no branch in the link-selecting groups of
                        // button2_Click, so a DYDNS device opens nothing there.
                        radioButton2.Checked = true;
                        rdcloud.Checked = false;
                    }
                }
            }
            catch (Exception e1)
            {
            }
        }

        /// <summary>
        /// Sets every item of the list to b, indexes 0 through Count-1; an empty list does nothing.
        /// </summary>
        public void uncheckbox(ref CheckedListBox chk, bool b)

        {
            for (int i = 0; i <= chk.Items.Count - 1; i++)
            {
                chk.SetItemChecked(i, b);
            }
        }

        /// <summary>
        /// The checkbox column depends on the model: for the group that button2_Click passes to
        /// getkey it is column 0, for every other type column 1. Every row is set to the select-all
        /// state.
        /// </summary>
        private void ChkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" ||
                 txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" ||
                 txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" ||
                 txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                try
                {
                    if (ChkSelectAll.Checked == true)
                    {
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            // A cell in that column that is not a checkbox throws on the cast; the
                            // catch swallows it and the remaining rows keep their old state.
                            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[0];
                            cell.Value = true;
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[0];
                            cell.Value = false;
                        }
                    }
                }
                catch (Exception e1)
                {
                }
            }
            else
            {
                try
                {
                    if (ChkSelectAll.Checked == true)
                    {
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[1];
                            cell.Value = true;
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)row.Cells[1];
                            cell.Value = false;
                        }
                    }
                }
                catch (Exception e1)
                {
                }
            }
        }

        /// <summary>
        /// Queues one read for a single enroll number and writes the answer to disk when the
        /// command completes. The connection details come from the selected connector in UDP mode,
        /// otherwise from the Mst_MachineType1 row for Program.gMachineNumber through
        /// GetTCPCommandDetail. enrolltype 1 sends ReadFile and 2 sends ReadFeatureCode; the result
        /// arrives later, so the method returns before any file exists.
        /// </summary>
        private void getPhotodata(string DeviceSrno, string Enrollnumber, INCommandDetail cmd12, int enrolltype)
        {
            try
            {
                // The enroll number is passed through txtDownloadUserCode and checked from there
                // below, so the textbox shows the last requested user.
                txtDownloadUserCode.Text = Enrollnumber.ToString();
                string filename = DeviceSrno;
                bool allusers = true;

                try
                {
                    if (txtDownloadUserCode.Text.Length > 0)
                    {
                        INCommandDetail cmdDtls;

                        if (Program.mode.Trim() == "UDP")
                        {
                            // In UDP mode the details come from the item selected in the shared
                            // combo; an item that is not a ConnectorModel throws and the outer
                            // catch ends the call silently.
                            ConnectorModel selectedConnInfo = (ConnectorModel)WebSocketLoader.maincombo.SelectedItem;
                            cmdDtls = DashBoardZK.GetCommandDetails(selectedConnInfo);
                        }
                        else
                        {
                            DataTable drows = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // The lookup uses Program.gMachineNumber, not the combo on this
                                // form, so it follows whatever machine number that field holds.
                                drows = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo ='" + Program.gMachineNumber.ToString().Trim() + "'");
                            }
                            else
                            {
                                drows = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + Program.gMachineNumber.ToString().Trim() + "' ");
                            }

                            // DeviceKey is read only when a row exists; a missing column keeps the
                            // previous Database.DeviceKey.
                            if (drows.Rows.Count > 0)
                            {
                                try
                                {
                                    Database.DeviceKey = drows.Rows[0]["DeviceKey"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // Uses the first row's Machineip with the fixed password argument
                            // shown and the device key; with no rows Rows[0] throws and the catch
                            // ends the method with nothing queued. The detail is also kept in
                            // Database.cmdDtlmian.
                            Database.cmdDtlmian = GetTCPCommandDetail(drows.Rows[0]["Machineip"].ToString().Trim(), "FFFFFFFF", Database.DeviceKey);
                            cmdDtls = Database.cmdDtlmian;
                        }

                        try
                        {
                            if (cmdDtls == null)
                                return;

                            int iTestEnroll = 0;

                            // The user code must parse as a non-negative int: '12' passes, while
                            // 'A1' or '-3' returns before any command is built.
                            if (!int.TryParse(txtDownloadUserCode.Text, out iTestEnroll) || iTestEnroll < 0)
                            {
                                return;
                            }

                            INCommand cmd = null;

                            // Only enrolltype 1 or 2 builds a command here.
                            if (enrolltype == 1)
                            {
                                // Enrollnumber already passed TryParse through the textbox, so
                                // this parse succeeds for the same text.
                                var param = new ReadFile_Parameter(Int32.Parse(Enrollnumber), 1, 1); //UDP

                                cmd = new ReadFile(cmdDtls, param);
                            }
                            if (enrolltype == 2)
                            {
                                var param = new ReadFeatureCode_Parameter(Int32.Parse(Enrollnumber), 2, 0); //UDP

                                cmd = new ReadFeatureCode(cmdDtls, param);
                            }

                            // Queued on jq; the completion handler registered below is what writes
                            // the file.
                            jq.AddCommand(cmd);

                            // The 1500 timeout is set on the connection detail, so it applies to
                            // commands using that detail.
                            cmdDtls.Timeout = 1500;

                            // The handler hangs on the detail object and reads the result of this
                            // call's cmd, which the lambda captures.
                            cmdDtls.CommandCompleteEvent += (sdr, cmde) =>
                            {
                                // Only a ReadFeatureCode_Result is handled; any other result type
                                // gives null from the as-cast and nothing is saved, though ikt is
                                // still counted.
                                var result = cmd.getResult() as ReadFeatureCode_Result;

                                // ikt counts each completion seen by this handler, including
                                // results that are then discarded.
                                ikt = ikt + 1;

                                if (result != null)
                                {
                                    // A zero file handle or a false Result ends the handler
                                    // without writing anything.
                                    if (result.FileHandle == 0)//打开文件出错
                                    {
                                        return;
                                    }

                                    if (result.Result == false)
                                    {
                                        return;
                                    }

                                    // File and label work is marshalled onto the UI thread with
                                    // Invoke.
                                    Invoke(new Action(() =>
                                    {
                                        // File types 1 and 3 are saved as raw bytes in a .jpg
                                        // named after the user code, so user 12 gives
                                        // EnrollPhoto\12.jpg; type 2 is saved as Base64 text in
                                        // 12.txt. Other file types write nothing.
                                        if (result.FileType == 1 || result.FileType == 3)
                                        {
                                            string PathName = System.IO.Path.Combine(Application.StartupPath, "EnrollPhoto");
                                            // CreateDirectory does nothing when the folder already
                                            // exists, so repeating it for each result is harmless.
                                            Directory.CreateDirectory(PathName);
                                            if (result.UserCode.ToString().Length > 0)
                                            {
                                                // counts keeps the user code of the latest result
                                                // saved.
                                                counts = result.UserCode;
                                                PathName = Path.Combine(PathName, result.UserCode.ToString() + ".jpg");
                                                try
                                                {
                                                    // A write error is swallowed, so a failed save
                                                    // leaves no file and shows no message.
                                                    File.WriteAllBytes(PathName, result.FileDatas);
                                                }
                                                catch (Exception e)
                                                {
                                                }
                                                Application.DoEvents();
                                            }
                                        }
                                        else if (result.FileType == 2)
                                        {
                                            string Path1Name = System.IO.Path.Combine(Application.StartupPath, "EnrollPhoto");
                                            Directory.CreateDirectory(Path1Name);
                                            if (result.UserCode.ToString().Length > 0)
                                            {
                                                counts = result.UserCode;
                                                Path1Name = Path.Combine(Path1Name, result.UserCode.ToString() + ".txt");
                                                Application.DoEvents();
                                            }
                                            try
                                            {
                                                // Base64 turns the binary feature data into text for
                                                // WriteAllText; the file holds only that string.
                                                string fileBase64 = System.Convert.ToBase64String(result.FileDatas);
                                                File.WriteAllText(Path1Name, fileBase64);
                                            }
                                            catch (Exception e)
                                            {
                                            }
                                        }
                                    }));
                                }
                            };
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same flow as getPhotodata, but a null result returns at once, ikt is not counted, and
        /// each save sets lblMessage to a completion text. In the photo branch the file write sits
        /// outside the user-code check.
        /// </summary>
        private void getPhotodata_finger(string DeviceSrno, string Enrollnumber, INCommandDetail cmd12, int enrolltype)
        {
            try
            {
                txtDownloadUserCode.Text = Enrollnumber.ToString();
                string filename = DeviceSrno;
                bool allusers = true;

                try
                {
                    if (txtDownloadUserCode.Text.Length > 0)
                    {
                        INCommandDetail cmdDtls;

                        // Connection details are resolved the same way as in getPhotodata,
                        // including the update of Database.cmdDtlmian outside UDP mode.
                        if (Program.mode.Trim() == "UDP")
                        {
                            ConnectorModel selectedConnInfo = (ConnectorModel)WebSocketLoader.maincombo.SelectedItem;
                            cmdDtls = DashBoardZK.GetCommandDetails(selectedConnInfo);
                        }
                        else
                        {
                            DataTable drows = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                drows = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo ='" + Program.gMachineNumber.ToString().Trim() + "'");
                            }
                            else
                            {
                                drows = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + Program.gMachineNumber.ToString().Trim() + "' ");
                            }

                            if (drows.Rows.Count > 0)
                            {
                                try
                                {
                                    Database.DeviceKey = drows.Rows[0]["DeviceKey"].ToString();
                                }
                                catch (Exception)
                                {
                                }
                            }

                            // With no row for Program.gMachineNumber, Rows[0] throws and the outer
                            // catch ends the call before anything is queued.
                            Database.cmdDtlmian = GetTCPCommandDetail(drows.Rows[0]["Machineip"].ToString().Trim(), "FFFFFFFF", Database.DeviceKey);
                            cmdDtls = Database.cmdDtlmian;
                        }

                        try
                        {
                            if (cmdDtls == null)
                                return;

                            int iTestEnroll = 0;

                            // Same non-negative integer check on the user code as in getPhotodata.
                            if (!int.TryParse(txtDownloadUserCode.Text, out iTestEnroll) || iTestEnroll < 0)
                            {
                                return;
                            }

                            INCommand cmd = null;

                            if (enrolltype == 1)
                            {
                                var param = new ReadFile_Parameter(Int32.Parse(Enrollnumber), 1, 1); //UDP

                                cmd = new ReadFile(cmdDtls, param);
                            }
                            if (enrolltype == 2)
                            {
                                var param = new ReadFeatureCode_Parameter(Int32.Parse(Enrollnumber), 2, 0); //UDP

                                cmd = new ReadFeatureCode(cmdDtls, param);
                            }

                            // The command goes on the same jq queue as getPhotodata, so both kinds
                            // of download share it.
                            jq.AddCommand(cmd);

                            cmdDtls.Timeout = 1500;

                            cmdDtls.CommandCompleteEvent += (sdr, cmde) =>
                            {
                                // Any result that is not a ReadFeatureCode_Result ends the handler
                                // here.
                                var result = cmd.getResult() as ReadFeatureCode_Result;
                                if (result == null)
                                {
                                    return;
                                }

                                // A zero file handle or a false Result ends the handler, and the
                                // label is left unchanged.
                                if (result.FileHandle == 0)//打开文件出错
                                {
                                    return;
                                }

                                if (result.Result == false)
                                {
                                    return;
                                }

                                Invoke(new Action(() =>
                                {
                                    if (result.FileType == 1 || result.FileType == 3)
                                    {
                                        string PathName = System.IO.Path.Combine(Application.StartupPath, "EnrollPhoto");
                                        Directory.CreateDirectory(PathName);
                                        if (result.UserCode.ToString().Length > 0)
                                        {
                                            counts = result.UserCode;
                                            PathName = Path.Combine(PathName, result.UserCode.ToString() + ".jpg");
                                            // The message is set before the write, so it shows
                                            // even if the write then fails.
                                            lblMessage.Text = "Downloading User Complete";
                                            Application.DoEvents();
                                        }
                                        try
                                        {
                                            // A failed write is swallowed without changing the
                                            // label back.
                                            File.WriteAllBytes(PathName, result.FileDatas);
                                        }
                                        catch (Exception e)
                                        {
                                        }
                                    }
                                    else if (result.FileType == 2)
                                    {
                                        string Path1Name = System.IO.Path.Combine(Application.StartupPath, "EnrollPhoto");
                                        Directory.CreateDirectory(Path1Name);
                                        if (result.UserCode.ToString().Length > 0)
                                        {
                                            counts = result.UserCode;
                                            Path1Name = Path.Combine(Path1Name, result.UserCode.ToString() + ".txt");
                                            // Feature data uses its own completion text, so the
                                            // label shows which kind of file was saved last.
                                            lblMessage.Text = "Downloading User Finger Data Complete";
                                            Application.DoEvents();
                                        }
                                        try
                                        {
                                            // Stored as Base64 text under the same user-code name
                                            // with a .txt extension.
                                            string fileBase64 = System.Convert.ToBase64String(result.FileDatas);
                                            File.WriteAllText(Path1Name, fileBase64);
                                        }
                                        catch (Exception e)
                                        {
                                        }
                                    }
                                }));
                            };
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
