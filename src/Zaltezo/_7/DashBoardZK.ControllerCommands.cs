/*
 * Saves attendance punches to a raw-punch table, builds command details for the mAllocator
 * connector pool, and runs the form's IO log, UDP binding and machine-selection controls.
 * savelogindb finds the machine number for a device serial and checks for an existing punch before
 * inserting. It picks Access or SQL text by Database.dbtype. The three command-detail builders
 * follow one path: the connection-type combo chooses COM or UDP, the serial and password are
 * normalised, then a detail with fixed timeout and restart count is returned. AddIOLog queues
 * messages that the loop started by IniLstIO moves into dgvIO until _IsClosed is set.
 * cbomanhineNo_SelectedIndexChanged fills the Program device fields that sendcommandfor_devicenew
 * reads.
 */
using AutoUpdaterDotNET;
using DoNetDrive.Common.Extensions;
using FKAttendDllCSSample;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;
using Newtonsoft.Json;
using System.Threading.Tasks;
namespace Zaltezo._7
{
    public partial class DashBoardZK : Form, DoNetDrive.Protocol.Fingerprint.Test.INMain
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, for example
        /// O'Brien becomes O''Brien; a null value comes back as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one row into Tran_MachineRawPunch for cardno at punchdate, unless the duplicate
        /// check finds an earlier matching row, in which case nothing is written.
        /// </summary>
        private void savelogindb(string commandResult, string cardno, DateTime punchdate, string temprature, string attmark, string DeviceSrno, string srno)
        {
            string enrollnumber = cardno;
            DateTime dateTime = punchdate;
            DataTable existing = null;
            // These static Database fields are set before any query, so other code that reads them
            // sees this punch even when the insert is skipped.
            Database.punchtime = dateTime.ToString("dd-MMM-yyyy HH:mm:ss");
            Database.deviceid = "1";
            Database.enrollid = cardno;
            Random random = new Random();
            string temp = "";
            // Stays "1" when no Mst_MachineType1 row has a MachineIp equal to DeviceSrno.
            string machineNo = "1";
            DataTable machinedt = null;
            if (Database.dbtype == "MS ACCESS")
            {
                // The MachineIp column is compared with the device serial here, so this table's
                // MachineIp values are matched as serial numbers.
                machinedt = AccessDataBase.GetDataTable("select MachineNo from Mst_MachineType1 where MAchineip='" + SqlText(DeviceSrno.ToString()) + "'");
            }
            else
            {
                // The lookup uses the _WF_APPLICATION connection, while the duplicate check below
                // uses Database.constr.
                machinedt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select MachineNo from Mst_MachineType1 where MAchineip='" + SqlText(DeviceSrno.ToString()) + "'");
            }
            if (machinedt.Rows.Count > 0)
            {
                machineNo = machinedt.Rows[0]["MachineNo"].ToString();
            }
            if (Database.dbtype == "MS ACCESS")
            {
                // On Access only an exact match on the punch time counts as a duplicate; the #
                // signs delimit the date literal.
                existing = AccessDataBase.GetDataTable("Select top 1 cardno from  Tran_MachineRawPunch Where cardno='" + SqlText(cardno) + "' and punchdatetime= #" + dateTime.ToString(Database.dateformatwithtimewithdecond) + "#");
            }
            else
            {
                // On SQL any punch for the same card from one minute before up to dateTime counts
                // as a duplicate, since BETWEEN includes both ends. With dateTime at 10:00:30, a
                // stored 09:59:45 or 10:00:30 blocks the insert, but 09:59:20 does not.
                DateTime minuteBefore = dateTime.AddMinutes(-1);
                existing = Database.ExecuteTextDataTable(Database.constr, "Select top 1 cardno from  Tran_MachineRawPunch Where cardno='" + SqlText(cardno) + "' and punchdatetime between '" + minuteBefore.ToString("MMM dd yyyy HH:mm:ss") + "'   and  '" + dateTime.ToString("MMM dd yyyy HH:mm:ss") + "'");
            }

            // A matching row means the punch is already stored, so this branch writes nothing.
            if (existing.Rows.Count > 0)
            {
                string Result = "";
            }
            else
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    // The Access insert trims cardno and formats the date with
                    // Database.dateformatwithtimewithdecond; temp is always the empty string set
                    // above.
                    AccessDataBase.InsertData("insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp,DeviceIp_SRNo,id) values('" +
                       SqlText(cardno.Trim()) + "','" + dateTime.ToString(Database.dateformatwithtimewithdecond) + "','" + SqlText(machineNo) + "','N','" + SqlText(attmark) + "', '" + temp + "','" + SqlText(DeviceSrno) + "','" + SqlText(srno) + "')");
                }
                else
                {
                    // Each ALTER adds a column that the insert below names. Once the column exists
                    // the statement throws and the empty catch lets the insert go ahead, so these
                    // run on every SQL insert.
                    try
                    {
                        Database.ExecuteText(Database._WF_APPLICATION, "Alter Table  Tran_MachineRawPunch Add Senddata nvarchar(150)");
                    }
                    catch (Exception ex1)
                    {
                    }
                    try
                    {
                        Database.ExecuteText(Database._WF_APPLICATION, "Alter Table  Tran_MachineRawPunch Add DeviceIp_SRNo nvarchar(190)");
                    }
                    catch (Exception ex1)
                    {
                    }
                     
                    // The SQL insert uses an untrimmed cardno and writes the date as MM/dd/yyyy
                    // HH:mm:ss.
                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp,DeviceIp_SRNo,id) values('" +
                       SqlText(cardno) + "','" + dateTime.ToString("MM/dd/yyyy HH:mm:ss") + "','" + SqlText(machineNo) + "','N','" + SqlText(attmark) + "','" + temp + "','" + SqlText(DeviceSrno) + "','" + SqlText(srno) + "')");
                }
              
            }
        }

        /// <summary>
        /// Takes the detail from the live connector and hands it to the detail overload.
        /// </summary>
        private string GetConnectorDetail(DoNetDrive.Core.Connector.INConnector conn)
        {
            return GetConnectorDetail(conn.GetConnectorDetail());
        }
        /// <summary>
        /// Builds one line of text with the channel type and the local address, then the current
        /// time from the ToTimeffff extension. The switch has a default, so the text first set in
        /// front of it is always replaced and Remote never appears in the result. Server connectors
        /// show the local bind IP.
        /// </summary>
        private string GetConnectorDetail(DoNetDrive.Core.Connector.INConnectorDetail conn)
        {
            string Local, Remote, cType;
            GetConnectorDetail(conn, out cType, out Local, out Remote);

            string cAddr = $" Channel Type： {cType} IP  Local IP：{Local} IP  Remote IP：{Remote}";
            switch (conn.GetTypeName())
            {
                case "UDPServerConnector":
                    cAddr = $" Channel Type：{cType}  IP   Local bing IP ：{Local}";
                    break;
                case "TCPServerConnector":
                    cAddr = $" Channel Type：{cType}  IP  Local bing IP：{Local}";
                    break;
                case "SerialPortConnector":
                    cAddr = $" Channel Type：{cType} {Local}";
                    break;
                default:
                    cAddr = $" Channel Type：{cType} {Local}";
                    break;

            }
            return cAddr + ":" + DateTime.Now.ToTimeffff();
        }

        /// <summary>
        /// All three outputs start empty and stay empty when mAllocator has no connector for this
        /// detail.
        /// </summary>
        private void GetConnectorDetail(DoNetDrive.Core.Connector.INConnectorDetail conn, out string cType, out string Local, out string Remote)
        {
            Local = string.Empty;
            Remote = string.Empty;
            cType = string.Empty;
            var con = mAllocator.GetConnector(conn);
            if (con == null) return;

            var local = con.LocalAddress();
            // The detail is replaced by the allocated connector's own detail, so the type name in
            // the switch comes from the live connector.
            conn = con.GetConnectorDetail();
            switch (conn.GetTypeName())
            {
                case "TCPClientConnector":
                    {
                        // For a TCP client the remote side is the Addr:Port from its detail, while
                        // the local side comes from the connector's LocalAddress.
                        var detail = conn as DoNetDrive.Core.Connector.TCPClient.TCPClientDetail;
                        cType = "TCP   TCP Client";
                        Local = local.ToString() ?? "";
                        Remote = $"{detail.Addr}:{detail.Port}";
                    }
                    break;
                case "TCPServerClientConnector":
                    {
                        cType = "   TCP Client Node ";
                        var detail = conn as DoNetDrive.Core.Connector.TCPServer.Client.TCPServerClientDetail;
                        Local = local.ToString() ?? "";
                        Remote = detail.Remote.ToString() ?? "";
                    }
                    break;
                case "UDPServerClientConnector":
                    {
                        cType = "  UDP Client";
                        var detail = conn as DoNetDrive.Core.Connector.TCPClient.TCPClientDetail;
                        Local = local.ToString() ?? "";
                        Remote = $"{detail.Addr}:{detail.Port}";
                    }
                    break;
                case "UDPServerConnector":
                    {
                        cType = "  UDP Server";
                        Local = local.ToString() ?? "";
                    }
                    break;
                case "TCPServerConnector":
                    {
                        cType = " TCP Server";
                        Local = local.ToString() ?? "";
                    }
                    break;
                // Serial connectors leave all three outputs empty.
                case "SerialPortConnector":
                    break;
                // Unknown connector types report their type name as the channel and their key as
                // the local address.
                default:
                    cType = conn.GetTypeName();
                    Local = conn.GetKey() ?? "";
                    break;
            }
        }


        /// <summary>
        /// _IsClosed is set first so that the IO loop, AddLog and GetCommandDetail stop. The 500 ms
        /// pause blocks the UI thread before the node forms are disposed and the list is cleared.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            _IsClosed = true;
            Sleep(500);

            foreach (var item in NodeForms)
            {
                item.Dispose();
            }
            NodeForms.Clear();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The allocator is disposed only after the form has closed, so connectors stay open
            // while FormClosing runs.
            mAllocator.Dispose();
            Sleep(500);
        }

        #region - 继承接口---------------------------------------

        /// <summary>
        /// Returns as soon as the form is closing.
        /// </summary>
        public void AddLog(string s)
        {
            if (_IsClosed) return;

        }

        /// <summary>
        /// Forwards the text to the string overload unless the form is closing.
        /// </summary>
        public void AddLog(StringBuilder s)
        {
            if (_IsClosed) return;

            AddLog(s.ToString());
        }

        /// <summary>
        /// Commands without a CommandDetail are dropped. If the allocator throws, the error is
        /// passed to AddCmdLog with a null command instead of being rethrown.
        /// </summary>
        public void AddCommand(DoNetDrive.Core.Command.INCommand cmd)
        {
            if (cmd.CommandDetail == null) return;

            try
            {
                mAllocator.AddCommand(cmd);
            }
            catch (Exception)
            {
                AddCmdLog(null, "连接无效");
            }
        }

        private void MsgTip(string ff)
        {
            MessageBox.Show(ff);
        }

        /// <summary>
        /// Builds a command detail from the form controls and returns null when the form is closing
        /// or a check fails. Index 0 (COM) only requires a serial port to be selected and leaves
        /// the address empty and the port 0. Index 1 (UDP) requires mUDPIsBind and takes the
        /// address from sAdd, or from txtUDPAddr when sAdd is blank. Any other index keeps COM with
        /// no checks.
        /// </summary>
        public DoNetDrive.Core.Command.INCommandDetail GetCommandDetail(string sAdd = "")
        {
            if (_IsClosed) return null;

            var connType = DoNetDrive.Protocol.CommandDetailFactory.ConnectType.COM;
            var ccontType = DoNetDrive.Protocol.CommandDetailFactory.ControllerType.NULL;
            var sRemoteAddr = string.Empty;
            string Sn;
            string Pwd;
            var Port = 0;
            switch (cmdConnType.SelectedIndex)
            {
                case 0:
                    {
                        if (cmbSerialPort.SelectedIndex == -1)
                        {
                            MsgTip("！Please select a serial number first!");
                            return null;
                        }
                    }
                    break;
                case 1:
                    {
                        if (!mUDPIsBind)
                        {
                            MsgErr(" Please bind the UDP port first");
                            return null;
                        }
                        connType = DoNetDrive.Protocol.CommandDetailFactory.ConnectType.UDP;
                        if (string.IsNullOrWhiteSpace(sAdd))
                        {
                            sRemoteAddr = txtUDPAddr.Text;

                        }
                        else
                        {
                            sRemoteAddr = sAdd;
                        }
                        // Text that does not parse, for example "abc", gives port 8000.
                        if (!int.TryParse($"{txtUDPPort.Text}", out Port))
                        {
                            Port = 8000;
                        }
                    }
                    break;
            }
            // A port above 65535, for example 70000, is also reset to 8000.
            if (Port > 65535) Port = 8000;
            Sn = txtSN.Text;
            if (string.IsNullOrEmpty(Sn))
            {
                Sn = "0000000000000000";
            }
            // A serial whose GetBytes length is not 16 is replaced by sixteen zeros, the same
            // value used for an empty serial.
            if (Sn.GetBytes().Length != 16)
            {
                Sn = "0000000000000000";
            }
            Pwd = txtPassword.Text;
            // The password must be hex and exactly 8 characters, for example 12AB34CD; anything
            // else, such as 12AB, becomes Door8800Command.NULLPassword.
            if (!Pwd.IsHex()) Pwd = DoNetDrive.Protocol.Door8800.Door8800Command.NULLPassword;
            if (Pwd.Length != 8) Pwd = DoNetDrive.Protocol.Door8800.Door8800Command.NULLPassword;
            var cd = DoNetDrive.Protocol.CommandDetailFactory.CreateDetail(connType, sRemoteAddr, Port, ccontType, Sn, Pwd);
            if (connType == DoNetDrive.Protocol.CommandDetailFactory.ConnectType.UDP)
            {
                // For UDP the connector detail is cast to UDPClientDetail and given the local IP
                // and port from the same controls that butUDPBind_Click uses to bind the server.
                var d = cd.Connector as DoNetDrive.Core.Connector.UDP.UDPClientDetail;

                d.LocalAddr = cmbLocalIP.Text;
                d.LocalPort = txtUDPLocalPort.Text.ToInt32();
            }
            // Every detail returned by these builders gets a timeout of 600 and a restart count of
            // 3.
            cd.Timeout = 600;
            cd.RestartCount = 3;
            return cd;


        }




        /// <summary>
        /// Works like GetCommandDetail, but the serial, remote address and port come from
        /// Program.Devicesrno, localip and localport, which cbomanhineNo_SelectedIndexChanged
        /// fills. Both branches on sAdd set the same address, so sAdd has no effect. The password
        /// and local binding still come from the form.
        /// </summary>
        public DoNetDrive.Core.Command.INCommandDetail sendcommandfor_devicenew(string sAdd = "")
        {
            string d_srno = Zaltezo._7.Program.Devicesrno;
            string lip = Zaltezo._7.Program.localip;
            string lport = Zaltezo._7.Program.localport;
            if (_IsClosed) return null;

            var connType = DoNetDrive.Protocol.CommandDetailFactory.ConnectType.COM;
            var ccontType = DoNetDrive.Protocol.CommandDetailFactory.ControllerType.NULL;
            var sRemoteAddr = string.Empty;
            string Sn;
            string Pwd;
            var Port = 0;
            switch (cmdConnType.SelectedIndex)
            {
                case 0:
                    {
                        if (cmbSerialPort.SelectedIndex == -1)
                        {
                            MsgTip("！Please select a serial number first!");
                            return null;
                        }
                    }
                    break;
                case 1:
                    {
                        if (!mUDPIsBind)
                        {
                            MsgErr(" Please bind the UDP port first");
                            return null;
                        }
                        connType = DoNetDrive.Protocol.CommandDetailFactory.ConnectType.UDP;
                        if (string.IsNullOrWhiteSpace(sAdd))
                        {
                            sRemoteAddr = lip;

                        }
                        else
                        {
                            sRemoteAddr = lip;
                        }
                        if (!int.TryParse($"{lport}", out Port))
                        {
                            Port = 8000;
                        }
                    }
                    break;
            }
            if (Port > 65535) Port = 8000;
            Sn = d_srno;
            if (string.IsNullOrEmpty(Sn))
            {
                Sn = "0000000000000000";
            }
            if (Sn.GetBytes().Length != 16)
            {
                Sn = "0000000000000000";
            }
            Pwd = txtPassword.Text;
            if (!Pwd.IsHex()) Pwd = DoNetDrive.Protocol.Door8800.Door8800Command.NULLPassword;
            if (Pwd.Length != 8) Pwd = DoNetDrive.Protocol.Door8800.Door8800Command.NULLPassword;
            var cd = DoNetDrive.Protocol.CommandDetailFactory.CreateDetail(connType, sRemoteAddr, Port, ccontType, Sn, Pwd);
            if (connType == DoNetDrive.Protocol.CommandDetailFactory.ConnectType.UDP)
            {
                var d = cd.Connector as DoNetDrive.Core.Connector.UDP.UDPClientDetail;

                d.LocalAddr = cmbLocalIP.Text;
                d.LocalPort = txtUDPLocalPort.Text.ToInt32();
            }
            cd.Timeout = 600;
            cd.RestartCount = 3;
            return cd;


        }

        /// <summary>
        /// Works like GetCommandDetail, but the serial, remote IP and port come from the arguments.
        /// Both sAdd branches use deviceips, and an unparsable or too-large port becomes 8000.
        /// </summary>
        public DoNetDrive.Core.Command.INCommandDetail sendcommandfor_device(string devicesnno, string deviceips, string ports, string sAdd = "")
        {
            if (_IsClosed) return null;

            var connType = DoNetDrive.Protocol.CommandDetailFactory.ConnectType.COM;
            var ccontType = DoNetDrive.Protocol.CommandDetailFactory.ControllerType.NULL;
            var sRemoteAddr = string.Empty;
            string Sn;
            string Pwd;
            var Port = 0;
            switch (cmdConnType.SelectedIndex)
            {
                case 0:
                    {
                        if (cmbSerialPort.SelectedIndex == -1)
                        {
                            MsgTip("！Please select a serial number first!");
                            return null;
                        }
                    }
                    break;
                case 1:
                    {
                        if (!mUDPIsBind)
                        {
                            MsgErr("Please bind the UDP port first");
                            return null;
                        }
                        connType = DoNetDrive.Protocol.CommandDetailFactory.ConnectType.UDP;
                        if (string.IsNullOrWhiteSpace(sAdd))
                        {
                            sRemoteAddr = deviceips;

                        }
                        else
                        {
                            sRemoteAddr = deviceips;
                        }
                        if (!int.TryParse($"{ports}", out Port))
                        {
                            Port = 8000;
                        }
                    }
                    break;
            }
            if (Port > 65535) Port = 8000;
            Sn = devicesnno;
            if (string.IsNullOrEmpty(Sn))
            {
                Sn = "0000000000000000";
            }
            if (Sn.GetBytes().Length != 16)
            {
                Sn = "0000000000000000";
            }
            Pwd = txtPassword.Text;
            if (!Pwd.IsHex()) Pwd = DoNetDrive.Protocol.Door8800.Door8800Command.NULLPassword;
            if (Pwd.Length != 8) Pwd = DoNetDrive.Protocol.Door8800.Door8800Command.NULLPassword;
            var cd = DoNetDrive.Protocol.CommandDetailFactory.CreateDetail(connType, sRemoteAddr, Port, ccontType, Sn, Pwd);
            if (connType == DoNetDrive.Protocol.CommandDetailFactory.ConnectType.UDP)
            {
                var d = cd.Connector as DoNetDrive.Core.Connector.UDP.UDPClientDetail;

                d.LocalAddr = cmbLocalIP.Text;
                d.LocalPort = txtUDPLocalPort.Text.ToInt32();
            }
            cd.Timeout = 600;
            cd.RestartCount = 3;
            return cd;


        }
        #endregion


        #region - IO - 


        /// <summary>
        /// Controls whether AddIOLog queues messages at all; the text of messages already queued is
        /// still shown.
        /// </summary>
        private void chkShowIO_CheckedChanged(object sender, EventArgs e)
        {
            mShowIOEvent = chkShowIO.Checked;
        }

        /// <summary>
        /// Replaces the queue and starts a background loop that, once a second, moves every queued
        /// message into dgvIO. Each message is inserted at row 0, so the newest is at the top. This
        /// must run before AddIOLog enqueues. The loop ends when _IsClosed becomes true.
        /// </summary>
        void IniLstIO()
        {
            mIOMessageList = new ConcurrentQueue<DoNetDrive.Protocol.Fingerprint.Test.Model.IOMessage>();

            Task.Run(() =>
            {
                do
                {
                    if (_IsClosed) return;

                    if (!mIOMessageList.IsEmpty)
                    {
                        // Invoke runs the drain on the UI thread and blocks the background thread
                        // until the drain is done.
                        Invoke(new Action(() =>
                        {
                            // Keeps dequeuing until the queue is empty, so messages that arrive
                            // during the drain are shown in the same pass.
                            do
                            {
                                if (mIOMessageList.TryDequeue(out var iom))
                                {

                                    dgvIO.Rows.Insert(0, new object[]
                                          {
                                           iom.Title,
                                           iom.Content,
                                           iom.Type,
                                           iom.Time,
                                           iom.Remote,
                                           iom.Local
                                          });
                                }
                            } while (!mIOMessageList.IsEmpty);
                        }));
                    }
                    Sleep(1000);
                    if (_IsClosed) return;

                } while (!_IsClosed);
            });
        }

        /// <summary>
        /// Blocks whichever thread calls it, including the UI thread during closing.
        /// </summary>
        private void Sleep(int time)
        {
            Thread.Sleep(time);
        }

        /// <summary>
        /// Drops the message when IO display is off. Otherwise it resolves the connector's type and
        /// addresses and queues the message with the current time.
        /// </summary>
        public void AddIOLog(DoNetDrive.Core.Connector.INConnectorDetail connDetail, string sTag, string txt)
        {
            if (!mShowIOEvent) return;

            GetConnectorDetail(connDetail, out var cType, out var Local, out var Remote);
            DoNetDrive.Protocol.Fingerprint.Test.Model.IOMessage m = default(DoNetDrive.Protocol.Fingerprint.Test.Model.IOMessage);
            m.Title = sTag;
            // Text longer than 50 characters gets a single line break after the 50th character. A
            // 120-character text becomes 50 characters, CRLF, then 70 characters.
            if (txt.Length > 50)
            {
                txt = txt.Substring(0, 50) + "\r\n" + txt.Substring(50);
            }
            m.Content = txt;
            m.Type = cType;
            m.Remote = Remote;
            m.Local = Local;
            m.Time = DateTime.Now.ToTimeffff();
            mIOMessageList.Enqueue(m);
        }


        #endregion

        private void butClear_Click(object sender, EventArgs e)
        {
            dgvIO.Rows.Clear();
        }

        /// <summary>
        /// Toggles the UDP server on the chosen local IP and port; a non-numeric port or an empty
        /// IP selection stops with a message.
        /// </summary>
        private void butUDPBind_Click(object sender, EventArgs e)
        {
            if (!txtUDPLocalPort.Text.IsNum())
            {
                MsgErr("！Incorrect port number");
                return;
            }
            var localPort = txtUDPLocalPort.Text.ToInt32();
            var localIP = cmbLocalIP.SelectedItem?.ToString();
            if (string.IsNullOrEmpty(localIP))
            {
                MsgErr("！ No local IP is bound");
                return;
            }
            var serverDetail = new DoNetDrive.Core.Connector.UDP.UDPServerDetail(localIP, localPort);
            // While bound, the IP and port controls are disabled, so the detail built from them
            // matches the one that was opened and can be used to close it.
            if (mUDPIsBind)
            {
                mAllocator.CloseConnector(serverDetail);
                butUDPBind.Text = " Enable service";
                mUDPIsBind = false;
                txtUDPLocalPort.Enabled = true;
                cmbLocalIP.Enabled = true;
            }
            else
            {
                // The button is disabled and mUDPIsBind is set before OpenConnector runs, so the
                // UDP builders accept requests from that moment.
                butUDPBind.Enabled = false;
                mUDPIsBind = true;
                txtUDPLocalPort.Enabled = false;
                cmbLocalIP.Enabled = false;
                mAllocator.OpenConnector(serverDetail);
            }

        }

        /// <summary>
        /// Fills cbomanhineNo with a placeholder row (0, 'Select') followed by the pro2k machines
        /// ordered by number. The placeholder comes from TOP 1 of the table, so it only appears
        /// when the table has at least one row.
        /// </summary>
        private void pictureBox72_Click(object sender, EventArgs e)
        {
           
            lblmsg.Text = "";
            DataTable tbl = null;
            try
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    tbl = AccessDataBase.GetDataTable("  select top 1 0 as MachineNo, 'Select' as MachineIP "
                       + " from Mst_MachineType1 union all Select MachineNo ,MachineIP from Mst_MachineType1  where MachineType='pro2k' order by MachineNo");
                }
                else
                {

                    tbl = Database.ExecuteTextDataTable(Database.constr, "  select top 1 0 as MachineNo, 'Select' as MachineIP "
                          + " from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where "
                          + " MachineType='pro2k' order by MachineNo  ");
                }
                cbomanhineNo.DataSource = tbl;
                // A column's ToString gives its name, so this shows MachineNo and uses MachineIP
                // as the value.
                cbomanhineNo.DisplayMember = tbl.Columns["MachineNo"].ToString();
                cbomanhineNo.ValueMember = tbl.Columns["MachineIP"].ToString();
            }
            catch (Exception ex1)
            {


            }
            tabControl2.Visible = false;

        }



        /// <summary>
        /// Looks up the selected machine, selects its serial in ComBox_DeviceList and copies the
        /// serial and any registered address into the Program fields that sendcommandfor_devicenew
        /// reads.
        /// </summary>
        private void cbomanhineNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable tbl = null;
                // The combo shows the DataRowView type name when it is bound before DisplayMember
                // is set, so that text is replaced by "0".
                if (cbomanhineNo.Text == "System.Data.DataRowView")
                {
                    cbomanhineNo.Text = "0";
                }

                if (Database.dbtype == "MS ACCESS")
                {
                    // On Access, text that is not a number becomes MachineNo = NULL, which matches
                    // no row.
                    tbl = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo =" + (int.TryParse(cbomanhineNo.Text.Trim(), out var machineNo) ? machineNo.ToString() : "NULL"));
                }
                else
                {
                    tbl = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + SqlText(cbomanhineNo.Text.Trim()) + "' ");
                }
                if (tbl.Rows.Count > 0)
                {
                    // On SQL, a non-numeric selection throws here, and the outer catch ends the
                    // handler.
                    Program.gMachineNumber = Int32.Parse(cbomanhineNo.Text.Trim());

                    string d_srno = tbl.Rows[0]["MachineIP"].ToString();
                    // FindStringExact returns -1 when the serial is not listed, which clears the
                    // selection.
                    ComBox_DeviceList.SelectedIndex = ComBox_DeviceList.FindStringExact(d_srno);
                    Program.Devicesrno = d_srno;
                    if (d_srno.Length > 0)
                    {
                        // Registered devices map a serial to "ip:port" text. For example, "A:8000"
                        // gives the IP "A" and the port "8000". A value without a colon throws on
                        // the second index and is caught.
                        if (WebSocketLoader._NewegisteredDevices.ContainsKey(d_srno))
                        {
                            string ipPort = "";
                            bool found = WebSocketLoader._NewegisteredDevices.TryGetValue(d_srno, out ipPort);

                            if (found)
                            {
                                try
                                {

                                    string[] ip_port = ipPort.Split(':');
                                    txtmachineip.Text = ip_port[0].ToString();
                                    txtUDPPort.Text = ip_port[1].ToString();
                                    Program.localip = ip_port[0].ToString();
                                    Program.localport = ip_port[1].ToString();
                                }
                                catch (Exception ex1)
                                {

                                }
                            }

                        }
                    }


                }
            }
            catch (Exception ex1)
            {
            }
        }

        /// <summary>
        /// Refills the serial-number choices for the download type. Index 0 gives 1 to 5, index 1
        /// gives 0 to 9, and indices 2 and 3 give only "1". Any other index leaves the list empty.
        /// </summary>
        private void cmbDownloadType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbDownloadSerialNumber.Items.Clear();
            if (cmbDownloadType.SelectedIndex == 0)
            {
                var numbers = new string[5];
                for (Int32 number = 1; number <= 5; number++)
                {
                    numbers[number - 1] = number.ToString();
                }
                cmbDownloadSerialNumber.Items.AddRange(numbers);
                cmbDownloadSerialNumber.SelectedIndex = 0;
            }
            if (cmbDownloadType.SelectedIndex == 1)
            {
                var digits = new string[10];
                for (Int32 digit = 0; digit <= 9; digit++)
                {
                    digits[digit] = digit.ToString();
                }
                cmbDownloadSerialNumber.Items.AddRange(digits);
                cmbDownloadSerialNumber.SelectedIndex = 0;
            }
            if (cmbDownloadType.SelectedIndex == 3 || cmbDownloadType.SelectedIndex == 2)
            {
                cmbDownloadSerialNumber.Items.Add("1");
                cmbDownloadSerialNumber.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// pictureBox37, lbldailyreport, pictureBox76 and label19 each open a new RealTimeData form
        /// modally. The LeaveEnCash and frmPasstimeInfo handlers below follow the same pattern.
        /// </summary>
        private void pictureBox37_Click_1(object sender, EventArgs e)
        {
            RealTimeData frm1 = new RealTimeData();
            frm1.ShowDialog();
        }

        private void lbldailyreport_Click(object sender, EventArgs e)
        {
            RealTimeData frm1 = new RealTimeData();
            frm1.ShowDialog();
        }

        private void pictureBox76_Click(object sender, EventArgs e)
        {
            RealTimeData frm1 = new RealTimeData();
            frm1.ShowDialog();
        }

        private void label19_Click(object sender, EventArgs e)
        {

            RealTimeData frm1 = new RealTimeData();
            frm1.ShowDialog();
        }

        private void label20_Click(object sender, EventArgs e)
        {
            LeaveEnCash SM = new LeaveEnCash();
            SM.ShowDialog();
        }

        private void pictureBox77_Click(object sender, EventArgs e)
        {
            LeaveEnCash SM = new LeaveEnCash();
            SM.ShowDialog();
        }

        private void pictureBox78_Click(object sender, EventArgs e)
        {
            frmPasstimeInfo frm1 = new frmPasstimeInfo();
            frm1.ShowDialog();
        }

        private void label21_Click(object sender, EventArgs e)
        {
            frmPasstimeInfo frm1 = new frmPasstimeInfo();
            frm1.ShowDialog();
        }

        private void panel15_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread through Invoke. deviceKey is keyed by RemoteIP, so each remote IP
        /// is added to ComBox_DeviceList only once, with the model object as the item.
        /// </summary>
        private void AddDevic(DataMonitoring.Model.ConnectorModel model)
        {
            Invoke((MethodInvoker)(() =>
            {
                if (!deviceKey.ContainsKey(model.RemoteIP))
                {
                    deviceKey.Add(model.RemoteIP, "");
                    var i = ComBox_DeviceList.Items.Add(model);
                }
            }));
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true, then hands over to the
        /// Form base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
