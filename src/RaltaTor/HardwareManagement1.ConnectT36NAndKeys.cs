/*
 * Connects the form to fingerprint, face and access devices through three device libraries and
 * reports the outcome in lblMessage and listBox1. ConnectT36N and ConnectT36N_Realtime turn the
 * txtmachinetype text into a numeric machine type, resolve the address, and open a USB or network
 * link through DashBoardZK. They keep the handle in the shared static
 * DashBoardZK.gnCommHandleIndex, and on success they set machineStat to 1 and push the PC clock to
 * the device. connectB520 opens a device through SyFunctions and then runs a link test. getkey and
 * getkey1 build a TCP command detail from the Mst_MachineType1 row, and getkey also queues a
 * ReadSN to confirm the device.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Protocol;
using DoNetDrive.Protocol.Door;
using DoNetDrive.Protocol.Door.Door8800;
using DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using DoNetDrive.Common;
using SuperWebSocket;
using DoNetDrive.Protocol.Fingerprint.Test;
using DataMonitoring.Model;
using Zaltezo._7;

namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        /// <summary>
        /// Success is judged only by DashBoardZK.gnCommHandleIndex being exactly 1. "Finger+ Face
        /// Device(P)" is the one type that is retried with several machine types in turn. Every
        /// other type gets one attempt with the type chosen by the else-if chain.
        /// </summary>
        private void ConnectT36N()
        {
            // giCardno, ip_address, trans_port, Password and commtimeout are all overwritten from
            // the form before any connect call, while offlineTimeout stays 0 and is passed through
            // as is.
            int giCardno = 1;
            int iCommPort = 5005;
            int iCommPortindex;
            string iComAddr = "";
            int iPortSpeed = 3000;
            int gMachineType1 = 12631;
            string ip_address = txtipaddress.Text.Trim();
            int trans_port = 5005;
            int Password = 0;
            int commtimeout = 5000;
            int offlineTimeout = 0;
            // The comparisons are exact and case-sensitive, and the first match wins. Text that
            // matches no branch, including "Finger+ Face Device(P)", ends in the final else with
            // 12631. For example, "PRO 1400" in capitals matches nothing here and gets 12631,
            // while "Pro 1400" gets 1263.
            if (txtmachinetype.Text == "NRT Series face & finger Device")
            {
                gMachineType1 = 1263;
            }
            else if (txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "NRT Series face & finger Device ver2" || txtmachinetype.Text == "T-52F" || txtmachinetype.Text == "C101(NRT) Wifi")
            {
                gMachineType1 = 12631;
            }
            else if (txtmachinetype.Text == "ST-14000T" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "Pro 1400" || txtmachinetype.Text == "Pro F6" || txtmachinetype.Text == "Pro 1400 T")
            {
                gMachineType1 = 1263;
            }
            else if (txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T")
            {
                gMachineType1 = 1263;
            }
            else if (txtmachinetype.Text == "AMF 1100+")
            {
                gMachineType1 = 1262;
            }
            else if (txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
            {
                gMachineType1 = 12631;
            }
            else if (txtmachinetype.Text == "NRT Dynamic Face Series")
            {
                gMachineType1 = 1263;
            }
            else if (txtmachinetype.Text == "Pro 1400" || txtmachinetype.Text == "Pro F6" || txtmachinetype.Text == "Pro 1400 T")
            {
                gMachineType1 = 1263;
            }
            else if (txtmachinetype.Text == "Pro 1700" || txtmachinetype.Text == "Pro F7")
            {
                gMachineType1 = 1263;
            }
            else if (txtmachinetype.Text == "K 30")
            {
                gMachineType1 = 5300;
            }
            else if (txtmachinetype.Text == "N-620")
            {
                gMachineType1 = 5330;
            }
            else
            {
                gMachineType1 = 12631;
            }
            long checkip;
            // With radioButton2 checked, the text is treated as a host name. Dns.GetHostEntry
            // throws if it cannot be resolved, and nothing here catches that. The loop overwrites
            // ip on each pass, so the last entry of AddressList is the one used.
            if (radioButton2.Checked == true)
            {
                string ipaddress = txtipaddress.Text.Trim();
                System.Net.IPAddress[] addresslist = System.Net.Dns.GetHostEntry(ipaddress).AddressList;
                foreach (System.Net.IPAddress theaddress in addresslist)
                {
                    // The format string "{1}" uses only theaddress; the host name and address
                    // family arguments are ignored.
                    ip = string.Format("{1}", ipaddress, theaddress, theaddress.AddressFamily);
                }
            }

            else
            {
                // Otherwise the typed text is used directly as the address.
                ip = txtipaddress.Text.Trim();
            }
            // Removes spaces anywhere in the address, not just at the ends.
            ip = ip.Replace(" ", "");
            // int.Parse throws FormatException when the device number or port label is empty or
            // not numeric; the exception leaves this method before any connection attempt.
            giCardno = int.Parse(cbomno.Text.Trim().Trim());
            ip_address = ip.TrimStart();
            trans_port = int.Parse(lblport.Text.Trim());
            // Replaces the defaults of 0 and 5000 declared above, so every connect call below uses
            // password 0 and timeout 1500.
            Password = Convert.ToInt32("0");
            commtimeout = Convert.ToInt32("1500");

            // The type is tried in the order 1262, 1263, 12631, 5300, and each step runs only
            // after the previous handle was not 1. If all four fail, control drops to the shared
            // check below, which reports failure.
            if (txtmachinetype.Text == "Finger+ Face Device(P)")
            {
                commtimeout = Convert.ToInt32("1500");
                gMachineType1 = 1262;
                // When RdIsdydns is checked, the USB call takes only the device number and machine
                // type, so the IP and port are not used.
                if (RdIsdydns.Checked == true)
                {


                    DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectUSB(giCardno, gMachineType1);
                }
                else
                {
                    DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                }
                // Any value other than 1 counts as failure and moves on to the next machine type.
                if (DashBoardZK.gnCommHandleIndex == 1)
                {
                    lblMessage.Text = "Connected";
                    machineStat = 1;
                    lblMessage.Text = "Machine Connect Successfully";
                    listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                    // Lets pending UI messages be processed so the label and list updates appear
                    // before the clock call runs.
                    System.Windows.Forms.Application.DoEvents();

                    DateTime dateTime = System.DateTime.Now;
                    // Sends the PC's current local time to the device through the handle just
                    // opened.
                    checkip = DashBoardZK.FK_SetDeviceTime(DashBoardZK.gnCommHandleIndex, dateTime);

                    // Returning here keeps the shared result block at the end from adding a second
                    // "Connected" entry.
                    return;
                }
                else
                {
                    // Second candidate type after 1262 did not give a handle of 1.
                    gMachineType1 = 1263;
                    if (RdIsdydns.Checked == true)
                    {


                        DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectUSB(giCardno, gMachineType1);
                    }
                    else
                    {
                        DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                    }
                    if (DashBoardZK.gnCommHandleIndex == 1)
                    {
                        lblMessage.Text = "Connected";
                        machineStat = 1;
                        lblMessage.Text = "Machine Connect Successfully";
                        listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                        System.Windows.Forms.Application.DoEvents();
                        DateTime dateTime = System.DateTime.Now;
                        checkip = DashBoardZK.FK_SetDeviceTime(DashBoardZK.gnCommHandleIndex, dateTime);

                        return;
                    }
                    else
                    {
                        // Third candidate type.
                        gMachineType1 = 12631;
                        if (RdIsdydns.Checked == true)
                        {


                            DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectUSB(giCardno, gMachineType1);
                        }
                        else
                        {
                            DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                        }
                        if (DashBoardZK.gnCommHandleIndex == 1)
                        {
                            lblMessage.Text = "Connected";
                            machineStat = 1;
                            lblMessage.Text = "Machine Connect Successfully";
                            listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                            System.Windows.Forms.Application.DoEvents();

                            DateTime dateTime = System.DateTime.Now;
                            checkip = DashBoardZK.FK_SetDeviceTime(DashBoardZK.gnCommHandleIndex, dateTime);

                            return;
                        }
                        else
                        {
                            // Last candidate. If this also fails, no branch returns and the
                            // failure message below is shown.
                            gMachineType1 = 5300;

                            if (RdIsdydns.Checked == true)
                            {


                                DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectUSB(giCardno, gMachineType1);
                            }
                            else
                            {
                                DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                            }
                            if (DashBoardZK.gnCommHandleIndex == 1)
                            {
                                lblMessage.Text = "Connected";
                                machineStat = 1;
                                lblMessage.Text = "Machine Connect Successfully";
                                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                                System.Windows.Forms.Application.DoEvents();
                                DateTime dateTime = System.DateTime.Now;
                                checkip = DashBoardZK.FK_SetDeviceTime(DashBoardZK.gnCommHandleIndex, dateTime);

                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // All other machine types get a single attempt with the type from the chain above.
                if (RdIsdydns.Checked == true)
                {


                    DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectUSB(giCardno, gMachineType1);
                }
                else
                {
                    DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                }
            }
            // Also reached after all four fallback attempts fail. In that case the handle is not 1
            // and the failure branch runs.
            if (DashBoardZK.gnCommHandleIndex == 1)
            {
                lblMessage.Text = "Connected";
                machineStat = 1;
                lblMessage.Text = "Machine Connect Successfully";
                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                System.Windows.Forms.Application.DoEvents();
                DateTime dateTime = System.DateTime.Now;
                checkip = DashBoardZK.FK_SetDeviceTime(DashBoardZK.gnCommHandleIndex, dateTime);
            }
            else
            {
                // On failure machineStat is left unchanged, so a value of 1 from an earlier
                // connection stays in place.
                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected Fail");
                lblMessage.Text = "Machine Not  Connected";
                lblMessage.Text = "Not Connected";
            }

        }

        /// <summary>
        /// Same connection flow as ConnectT36N, with a different mapping of type text to machine
        /// type. Only "RP-Series" over the network gets fallback attempts.
        /// </summary>
        void ConnectT36N_Realtime()
        {

            // As in ConnectT36N, the address, device number, port, password and timeout are
            // replaced from the form before use.
            int giCardno = 1;
            int iCommPort = 5005;
            int iCommPortindex;
            string iComAddr = "";
            int iPortSpeed = 3000;
            int gMachineType1 = 12631;
            string ip_address = txtipaddress.Text.Trim();
            int trans_port = 5005;
            int Password = 0;
            int commtimeout = 5000;
            int offlineTimeout = 0;
            // These are separate ifs rather than an else-if chain, and the lists do not overlap,
            // so at most one matches. Unlisted text keeps 12631. Matching is case-sensitive: "PRO
            // 1400" gets 1263 here, but "Pro 1400" matches nothing and keeps 12631.
            if (txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F")
            {
                gMachineType1 = 1263;
            }
            if (txtmachinetype.Text == "Pro1100+")
            {

                gMachineType1 = 1262;
            }

            if (txtmachinetype.Text == "T71F")
            {
                gMachineType1 = 1261;
            }

            if (txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T401F +")
            {
                gMachineType1 = 12631;
            }
            if (txtmachinetype.Text == "N-620")
            {
                gMachineType1 = 5330;
            }
            long checkip;

            // Host-name resolution works as in ConnectT36N: the last resolved address wins, and a
            // resolution failure throws out of the method.
            if (radioButton2.Checked == true)
            {
                string ipaddress = txtipaddress.Text.Trim();
                System.Net.IPAddress[] addresslist = System.Net.Dns.GetHostEntry(ipaddress).AddressList;
                foreach (System.Net.IPAddress theaddress in addresslist)
                {
                    ip = string.Format("{1}", ipaddress, theaddress, theaddress.AddressFamily);
                }
            }

            else
            {
                ip = txtipaddress.Text.Trim();
            }

            ip = ip.Replace(" ", "");
            giCardno = int.Parse(cbomno.Text.Trim().Trim());
            ip_address = ip.TrimStart();
            trans_port = int.Parse(lblport.Text.Trim());
            Password = Convert.ToInt32("0");
            commtimeout = Convert.ToInt32("1500");
            // The USB path always makes a single attempt, even for "RP-Series".
            if (RdIsdydns.Checked == true)
            {


                DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectUSB(giCardno, gMachineType1);
            }
            else
            {
                // For "RP-Series" the types are tried in the order 12631, 1263, 1262, 12631 again,
                // then 5330. Each attempt runs only while the previous handle is not 1. So a
                // device that answers on the first try is opened once, and one that never answers
                // costs five network attempts.
                if (txtmachinetype.Text == "RP-Series")
                {
                    gMachineType1 = 12631;
                    DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                    if (DashBoardZK.gnCommHandleIndex != 1)
                    {
                        gMachineType1 = 1263;
                        DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                    }
                    if (DashBoardZK.gnCommHandleIndex != 1)
                    {
                        gMachineType1 = 1262;
                        DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                    }
                    if (DashBoardZK.gnCommHandleIndex != 1)
                    {
                        gMachineType1 = 12631;
                        DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                    }
                    if (DashBoardZK.gnCommHandleIndex != 1)
                    {
                        gMachineType1 = 5330;
                        DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);

                    }

                }
                else
                {
                    // All other types get one network attempt with the type chosen above.
                    DashBoardZK.gnCommHandleIndex = DashBoardZK.FK_ConnectNet(giCardno, ip_address, trans_port, commtimeout, offlineTimeout, Password, gMachineType1);
                }
            }

            // Same result handling as ConnectT36N: a handle of 1 sets machineStat and the device
            // clock, and anything else is reported as a failure.
            if (DashBoardZK.gnCommHandleIndex == 1)
            {
                lblMessage.Text = "Connected";
                machineStat = 1;
                lblMessage.Text = "Machine Connect Successfully";
                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                System.Windows.Forms.Application.DoEvents();
                DateTime dateTime = System.DateTime.Now;
                checkip = DashBoardZK.FK_SetDeviceTime(DashBoardZK.gnCommHandleIndex, dateTime);
            }
            else
            {
                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected Fail");
                lblMessage.Text = "Machine Not  Connected";
                lblMessage.Text = "Not Connected";
            }





        }

        /// <summary>
        /// Opens a device through SyFunctions over TCP (radioButton1) or USB (RdIsdydns). It then
        /// requires both the open call and CmdTestConn2Device to return 0 before reporting success.
        /// nRet starts at 5, so if neither option is checked no open is attempted and the failure
        /// message is shown.
        /// </summary>
        void connectB520()
        {

            // The checkbox is created in code and never shown, and its Checked is false, so the
            // last byte passed to both open calls is always 0.
            CheckBox chkByAlg = new CheckBox();
            chkByAlg.Checked = false;
            int nRet = 5;
            // Any exception from closing the previous Program.gMachineNumber connection is ignored
            // so the new open still goes ahead.
            try
            {
                sbxpc.SBXPCDLL.Disconnect(Program.gMachineNumber);
            }
            catch (Exception ex)
            {
            }
            // Convert.ToUInt32 throws on empty, negative or non-numeric text, and that exception
            // leaves the method. The parsed number is also stored in Program.gEquNo.
            uint anEquipNo = Convert.ToUInt32(cbomno.Text.Trim().Trim());
            Program.gEquNo = anEquipNo;
            if (radioButton1.Checked)				// Net Port
            {
                string sNetWorkAddress = txtipaddress.Text;
                SyNetCfg pCfg;

                uint dwPwd = 0;
                string sPwd = "0";
                // sPwd is fixed at "0", so it is always replaced by "FFFFFFFF", and the hex parse
                // gives 0xFFFFFFFF (4294967295).
                if (sPwd == "0")
                {
                    sPwd = "FFFFFFFF";
                }
                try
                {
                    dwPwd = uint.Parse(sPwd, NumberStyles.HexNumber);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("Password does not meet specifications, enter 32 hexadecimal strings"); ;
                    // 19 marks a bad password, so the network open below is skipped and the
                    // failure message at the end is shown.
                    nRet = 19;
                }

                if (nRet != 19)
                {
                    pCfg.mIsTCP = 1;
                    // Convert.ToUInt16 accepts 0–65535 and throws on anything else.
                    pCfg.mPortNo = Convert.ToUInt16(lblport.Text.Trim());
                    pCfg.mIPAddr = new byte[4];

                    string[] splitAddrs = sNetWorkAddress.Split(new char[] { '.' });
                    byte addrWriteIndex = 0;
                    IntPtr pIntPtrCfg;
                    foreach (string addr in splitAddrs)
                    {
                        try
                        {
                            pCfg.mIPAddr[addrWriteIndex] = Convert.ToByte(addr.Trim());
                        }
                        catch (Exception)
                        {
                            pCfg.mIPAddr[addrWriteIndex] = 0xFF;
                        }
                        if (++addrWriteIndex > 3) break;
                    }
                    // The struct is copied into unmanaged memory sized by Marshal.SizeOf, and the
                    // pointer is only valid during CmdOpenDevice. The finally block frees it even
                    // when the call throws.
                    pIntPtrCfg = Marshal.AllocHGlobal(Marshal.SizeOf(pCfg));
                    try
                    {
                        Marshal.StructureToPtr(pCfg, pIntPtrCfg, false);
                        // A return of 0 is treated as an open device by the check below; any other
                        // value is reported as a failure.
                        nRet = SyFunctions.CmdOpenDevice(2, pIntPtrCfg, anEquipNo, dwPwd, Convert.ToByte(chkByAlg.Checked ? 1 : 0));
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pIntPtrCfg);
                    }
                }
            }
            else if (RdIsdydns.Checked == true)			// USB Port
            {
                // The USB device is opened by this fixed name with the same all-F password.
                string deviceName = "Finger Module USB Device";
                uint dwPwd = uint.Parse("FFFFFFFF", NumberStyles.HexNumber);

                nRet = SyFunctions.CmdOpenDeviceByUsb(deviceName, anEquipNo, dwPwd, Convert.ToByte(chkByAlg.Checked ? 1 : 0));
            }
            // nRet is reused for the link test, so a failed test also reaches the failure branch
            // at the end.
            if (nRet == 0)
            {
                nRet = SyFunctions.CmdTestConn2Device();
                if (nRet == 0)
                {
                    lblMessage.Text = "Machine Connect";
                    lblMessage.Text = "Machine Connect Successfully";
                    listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                    SySystemInfo pSysInfo = new SySystemInfo();
                    // The byte fields get fixed lengths (20, 24, 24, 16 and 24) before
                    // CmdGetSystemInfo fills them by reference.
                    pSysInfo.cSerialNum = new byte[20];
                    pSysInfo.cManuName = new byte[24];
                    pSysInfo.cDevName = new byte[24];
                    pSysInfo.cAlgVer = new byte[16];
                    pSysInfo.cFirmwareVer = new byte[24];
                    // nRes starts at 66, so if CmdGetSystemInfo throws (the exception is ignored)
                    // the firmware text is not read.
                    int nRes = 66;
                    try
                    {
                        nRes = SyFunctions.CmdGetSystemInfo(ref pSysInfo);
                    }
                    catch (Exception ex)
                    {
                    }
                    if ((nRes == 0))
                    {
                        // Decodes the firmware bytes with the system's default code page; trailing
                        // zero bytes become '\0' characters, which do not stop the Contains check.
                        string result = System.Text.Encoding.Default.GetString(pSysInfo.cFirmwareVer);
                        if (result.Contains("MK8001/8002"))
                        {
                        }
                        else
                        {
                        }

                    }
                }
            }
            // Covers a failed open, a failed link test, a bad password (19) and the case where
            // neither port option was checked (5).
            if (nRet != 0)
            {
                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected Fail");
                lblMessage.Text = "Machine Not  Connect";
                lblMessage.Text = "Error Please Check Your Cable";
            }
        }


        /// <summary>
        /// Returns the command detail for a device and, outside UDP mode, also checks the device by
        /// reading its serial number. In UDP mode the detail comes from the ConnectorModel selected
        /// in WebSocketLoader.maincombo. Otherwise it comes from the first Mst_MachineType1 row for
        /// the device number, and null is returned when there is no row.
        /// </summary>
        private INCommandDetail getkey(string Deviceno)
        {
            INCommandDetail cmdDtl = null;
            if (Program.mode.Trim() == "UDP")
            {
                ConnectorModel model = (ConnectorModel)WebSocketLoader.maincombo.SelectedItem;
                cmdDtl = DashBoardZK.GetCommandDetails(model);
            }
            else
            {
                DataTable dtm = null;
                // Doubles single quotes so the device number stays inside the SQL string literal;
                // a null number becomes an empty string.
                string safeDeviceno = (Deviceno ?? "").Replace("'", "''");
                // Database.dbtype picks between the Access helper and a query on Database.constr;
                // both run the same SELECT.
                if (Database.dbtype == "MS ACCESS")
                {
                    dtm = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo ='" + safeDeviceno + "'");
                }
                else
                {
                    dtm = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + safeDeviceno + "' ");
                }
                // With no matching row, cmdDtl stays null, no read is queued, and no message is
                // shown.
                if (dtm.Rows.Count > 0)
                {
                    try
                    {
                        // If the DeviceKey column is missing, the exception is ignored and
                        // Database.DeviceKey keeps its previous value. A DBNull value becomes an
                        // empty string.
                        Database.DeviceKey = dtm.Rows[0]["DeviceKey"].ToString();
                    }
                    catch (Exception)
                    { }
                    // The Machineip value is passed as the sSN argument and DeviceKey as sKey. The
                    // result is also kept in the static Database.cmdDtlmian.
                    Database.cmdDtlmian = GetTCPCommandDetail(dtm.Rows[0]["Machineip"].ToString().Trim(), "FFFFFFFF", Database.DeviceKey);
                    cmdDtl = Database.cmdDtlmian;
                    cmdDtl.UserData = "AutoReadSN";
                    ReadSN cmdsn = new ReadSN(cmdDtl);
                    // The shared serial field is cleared before the read is queued, so a value
                    // left from an earlier device cannot match this one.
                    HardwareManagement1.devicesrnodata = "";
                    Selmelio_DashBoard.mAllocator.AddCommand(cmdsn);
                    cmdDtl.CommandCompleteEvent += (object sdr, CommandEventArgs cmde) =>
                    {

                        // Invoke runs the update on the form's UI thread, where WinForms controls
                        // must be accessed.
                        Invoke(new Action(() =>
                        {
                            // Success means the serial read back equals the trimmed Machineip
                            // value exactly, compared as text.
                            if (HardwareManagement1.devicesrnodata == dtm.Rows[0]["Machineip"].ToString().Trim())
                            {
                                lblMessage.Text = "Machine Connect Successfully";
                                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                            }
                            else
                            {
                                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected fail");
                                lblMessage.Text = "Device Not Connected";
                            }
                        }));

                    };
                }
            }
            return cmdDtl;


        }
        /// <summary>
        /// Same lookup and command detail as getkey, but it queues no serial read and updates no
        /// controls. It still overwrites Database.DeviceKey and Database.cmdDtlmian.
        /// </summary>
        private INCommandDetail getkey1(string Deviceno)
        {
            INCommandDetail cmdDtl = null;
            if (Program.mode.Trim() == "UDP")
            {
                ConnectorModel model = (ConnectorModel)WebSocketLoader.maincombo.SelectedItem;
                cmdDtl = DashBoardZK.GetCommandDetails(model);
            }
            else
            {
                DataTable dtm = null;
                string safeDeviceno = (Deviceno ?? "").Replace("'", "''");
                if (Database.dbtype == "MS ACCESS")
                {
                    dtm = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo ='" + safeDeviceno + "'");
                }
                else
                {
                    dtm = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + safeDeviceno + "' ");
                }

                if (dtm.Rows.Count > 0)
                {
                    try
                    {
                        Database.DeviceKey = dtm.Rows[0]["DeviceKey"].ToString();
                    }
                    catch (Exception)
                    {
                    }
                    Database.cmdDtlmian = GetTCPCommandDetail(dtm.Rows[0]["Machineip"].ToString().Trim(), "FFFFFFFF", Database.DeviceKey);
                    cmdDtl = Database.cmdDtlmian;
                }
            }
            return cmdDtl;

        }
        public void AddCommand(INCommand cmd)
        {
            try
            {
                if (cmd.CommandDetail == null)
                {
                    return;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Fixes the connection type to TCPClient and the port to 0. sKey is forwarded as the
        /// fourth argument of GetCommandDetail, the one named sRemoteIP.
        /// </summary>
        private INCommandDetail GetTCPCommandDetail(string sSN, string sPassword, string sKey)
        {

            CommandDetailFactory.ConnectType connectType = CommandDetailFactory.ConnectType.TCPClient;

            return this.GetCommandDetail(connectType, sSN, sPassword, sKey, 0);
        }
        /// <summary>
        /// Always uses the VStation controller type. For a TCPServer connection, the local address
        /// and port come from Database.ServerIP and Database.ServerPort. Every detail gets Timeout
        /// 600 and RestartCount 3 whatever its connection type.
        /// </summary>
        public INCommandDetail GetCommandDetail(CommandDetailFactory.ConnectType connectType, string sSN, string sPassword, string sRemoteIP, int iRemotePort)
        {
            CommandDetailFactory.ControllerType ctrlType = CommandDetailFactory.ControllerType.VStation;
            INCommandDetail cmdDtl = CommandDetailFactory.CreateDetail(connectType, sRemoteIP, iRemotePort, ctrlType, sSN, sPassword);
            if (connectType == CommandDetailFactory.ConnectType.TCPServer)
            {
                TCPClientDetail detail = cmdDtl.Connector as TCPClientDetail;

                detail.LocalAddr = Database.ServerIP;
                detail.LocalPort = Database.ServerPort;
            }
            cmdDtl.Timeout = 600;
            cmdDtl.RestartCount = 3;
            return cmdDtl;
        }

    }

}
