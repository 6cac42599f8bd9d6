/*
 * Backs the dashboard's device-test tab, where the user picks a machine, binds a TCP server or UDP
 * endpoint, and downloads photos or feature files from fingerprint devices through the DoNetDrive
 * command library. The machine combo is filled from Mst_MachineType1 using whichever database
 * Database.dbtype selects. Choosing a machine publishes its number, serial and remote address into
 * static Program fields and selects it in the UDP or TCP device list. Download handlers build a
 * command detail, queue a ReadFile or ReadFeatureCode command with AddCommand, and handle the
 * reply in a completion callback. That callback saves image bytes under a Photo folder, shows them
 * in pictureBox57 and stores them as base64 in Database.photodata1. Shared state lives in static
 * Database and Program fields, in mAllocator, and in the mTCPClients dictionary.
 */
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Protocol;
using DoNetDrive.Core;
using DoNetDrive.Core.Connector.TCPServer;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Core.Connector;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Core.Command;
using DoNetDrive.Common.Extensions;
using DoNetDrive.Protocol.Fingerprint.AdditionalData;
using DoNetDrive.Core.Connector.UDP;
using DoNetDrive.Core.Connector.TCPServer.Client;

namespace Zaltezo._7
{
    public partial class Selmelio_DashBoard : Form, DoNetDrive.Protocol.Fingerprint.Test.INMain
    {
        private void pictureBox20_Click_2(object sender, EventArgs e)
        {
            // Clears any earlier status message before the machine list is reloaded.
            lblmsg.Text = "";
            try
            {
                DataTable source;
                if (Database.dbtype == "MS ACCESS")
                {
                    // The first SELECT yields one placeholder row (MachineNo 0, MachineIP
                    // 'Select'). The union adds every machine whose type is in the supported list,
                    // and ordering by MachineNo puts the 0 placeholder ahead of positive machine
                    // numbers.
                    source = AccessDataBase.GetDataTable("  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo ,MachineIP from Mst_MachineType1  where MachineType   in('RF-Series','pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500','RS70 New','T28 New','Pro1400+','T52F Pro','Pro1800+')  order by MachineNo");
                }
                else
                {

                    source = Database.ExecuteTextDataTable(Database.constr, "  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where  MachineType   in('RF-Series','pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500','RS70 New','T28 New','Pro1400+','T52F Pro','Pro1800+') order by MachineNo  ");
                }


                // The combo shows MachineNo and uses MachineIP as its value;
                // cbomanhineNo_SelectedIndexChanged later reads the MachineIP column as the device
                // serial.
                this.cbomanhineNo.DataSource = source;
                this.cbomanhineNo.DisplayMember = source.Columns["MachineNo"].ToString();
                this.cbomanhineNo.ValueMember = source.Columns["MachineIP"].ToString();
            }
            catch (Exception)
            {
            }
            // The test tab is hidden after the list is rebuilt; testToolStripMenuItem_Click or the
            // Pro2K menu item shows it again.
            this.tabControl1.Visible = false;
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lblmsg.Text = "";
            // Only reveals the tab; it does not reload the machine list the way the Pro2K download
            // menu item does.
            this.tabControl1.Visible = true;
        }
        #region 事件



        /// <summary>
        /// 点击绑定关闭TCP服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butTCPServerBind_Click(object sender, EventArgs e)
        {
            // mTCPServerBind makes one button act as a toggle: bind when unbound, close when
            // bound.
            if (!mTCPServerBind)
            {
                BeginTCPServer();
            }
            else
            {
                StopTCPServer();
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// TCP将断开
        /// </summary>
        private void StopTCPServer()
        {
            // When nothing is bound there are no connectors to close, so the method returns early.
            if (!mTCPServerBind) return;


            // The detail is rebuilt from the IP and port stored by BeginTCPServer, so those fields
            // must still hold the bound values for the allocator to close the same server
            // connector.
            var detail = new TCPServerDetail(mTCPServer_IP, mTCPServer_Port);
            mAllocator.CloseConnector(detail);

            // Keys are copied to an array first, so closing connectors does not enumerate the live
            // concurrent dictionary. Each key identifies one accepted client connection.
            string[] keys = mTCPClients.Keys.ToArray();
            foreach (var key in keys)
            {
                var client = new TCPServerClientDetail(key);
                mAllocator.CloseConnector(client);
            }
            // Clearing after the loop leaves the dictionary empty for the next bind.
            mTCPClients.Clear();

        }
        /// <summary>
        /// 开始绑定TCP服务器
        /// </summary>
        private void BeginTCPServer()
        {
            // The client dictionary is created lazily on the first bind and then reused across
            // binds.
            if (mTCPClients == null)
                mTCPClients = new ConcurrentDictionary<string, MyTCPServerClientDetail>();

            try
            {
                mTCPServer_IP = cmbLocalIP.Text;
                // The TCP server port comes from the same text box as the UDP local port, using
                // the ToInt32 extension from DoNetDrive.Common.Extensions.
                var iTCPServer_Port = txtUDPLocalPort.Text.ToInt32();

                mTCPServer_Port = iTCPServer_Port;
                // With TLS 1.2 unchecked, a plain TCPServerDetail connector is opened on the
                // chosen IP and port.
                if (ChkTLS12.Checked)
                {
                }
                else
                {
                    var detail = new TCPServerDetail(mTCPServer_IP, mTCPServer_Port);
                    mAllocator.OpenConnector(detail);
                }
                // The TLS choice is locked once a bind has been attempted; TCPBindOver sets it
                // again from the bind result.
                ChkTLS12.Enabled = false;

            }
            catch (Exception ex)
            {
                // Any failure, such as an invalid port text or an open error, is shown to the user
                // instead of being thrown.
                MsgErr(ex.Message);
            }
        }
        /// <summary>
        /// 报告TCP绑定结果
        /// </summary>
        /// <param name="bResult"></param>
        private void TCPBindOver(bool bResult)
        {
            // While the server is bound, the local IP and TLS controls are disabled so the
            // endpoint cannot change under a live server; a failed bind (false) enables them
            // again.
            cmbLocalIP.Enabled = !bResult;
            ChkTLS12.Enabled = !bResult;
        }
        #endregion

        private void button7_Click_2(object sender, EventArgs e)
        {
            if (butReadSN.Visible == true)
            {
                // Both branches show the record form returned by GetForm, with this dashboard
                // passed as its INMain host.
                var form_1 = DoNetDrive.Protocol.Fingerprint.Test.Udp_OldfrmRecord.GetForm(this);
                form_1.Show();
            }
            else
            {
                var form_2 = DoNetDrive.Protocol.Fingerprint.Test.Udp_OldfrmRecord.GetForm(this);
                form_2.Show();
            }
        }

        private void panel14_Paint(object sender, PaintEventArgs e)
        {

        }



        private void cbomanhineNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable machines = null;
                // Data binding can leave the text as the bound row's type name rather than a
                // machine number; it is replaced with "0" so the parse below succeeds.
                if (cbomanhineNo.Text == "System.Data.DataRowView")
                {
                    cbomanhineNo.Text = "0";
                }
                int machineNo;
                // Non-numeric text, such as the 'Select' placeholder, ends the handler before any
                // query runs.
                if (!int.TryParse(cbomanhineNo.Text.Trim(), out machineNo))
                {
                    return;
                }
                if (Database.dbtype == "MS ACCESS")
                {

                    machines = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo ='" + cbomanhineNo.Text.Trim() + "'");
                }
                else
                {

                    machines = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + cbomanhineNo.Text.Trim() + "' ");
                }
                // The steps below run only if a row exists for the chosen number, so the 0
                // placeholder normally changes nothing.
                if (machines.Rows.Count > 0)
                {

                    Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                    // The MachineIP column is used as the device serial number, both for list
                    // lookups and for the registered-device table.
                    string deviceSn = machines.Rows[0]["MachineIP"].ToString();
                    // Program.mode decides which list to sync. FindStringExact returns -1 when the
                    // serial is not listed, and that clears the selection.
                    if (Program.mode.Trim() == "UDP")
                    {
                        ComBox_DeviceList.SelectedIndex = ComBox_DeviceList.FindStringExact(deviceSn);
                    }

                    else
                    {
                        cmbTCPClientList.SelectedIndex = cmbTCPClientList.FindStringExact(deviceSn);
                    }

                    Program.Devicesrno = deviceSn;
                    if (deviceSn.Length > 0)
                    {
                        // WebSocketLoader._NewegisteredDevices maps a serial to an "address:port"
                        // string. Only devices found there get their endpoint copied into the text
                        // boxes and Program.
                        if (WebSocketLoader._NewegisteredDevices.ContainsKey(deviceSn))
                        {
                            string remoteAddress = "";
                            Boolean found = WebSocketLoader._NewegisteredDevices.TryGetValue(deviceSn, out remoteAddress);

                            if (found)
                            {
                                try
                                {
                                    string[] result = remoteAddress.Split(':');
                                    txtmachineip.Text = result[0].ToString();
                                    txtUDPPort.Text = result[1].ToString();
                                    Program.localip = result[0].ToString();
                                    Program.localport = result[1].ToString();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        private void downloadLogFromPro2KToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Runs the same placeholder-plus-supported-types query as
                    // pictureBox20_Click_2, but afterwards shows and focuses the tab instead of
                    // hiding it.
                    dt = AccessDataBase.GetDataTable("  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where MachineType  in('RF-Series','pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500','RS70 New','T28 New','Pro1400+','T52F Pro','Pro1800+') order by MachineNo");
                }
                else
                {

                    dt = Database.ExecuteTextDataTable(Database.constr, "  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where  MachineType  in('RF-Series','pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500','RS70 New','T28 New','Pro1400+','T52F Pro','Pro1800+') order by MachineNo  ");
                }


                this.cbomanhineNo.DataSource = dt;
                this.cbomanhineNo.DisplayMember = dt.Columns["MachineNo"].ToString();
                this.cbomanhineNo.ValueMember = dt.Columns["MachineIP"].ToString();
            }
            catch (Exception)
            {
            }
            this.tabControl1.Visible = true;
            this.tabControl1.Focus();
            lblmsg.Text = "";
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Opens the parameter-password dialog modally, so the dashboard waits until it closes.
            var dialog = new ParaSettingPwd();
            dialog.ShowDialog();
        }

        private void button10_Click(object sender, EventArgs e)
        {
            Random rn1 = new Random();
            Random rn2 = new Random();

            // Random.Next has an exclusive upper bound, so the enroll id is 1 to 3 and the
            // temperature is 35 to 37.
            Database.enrollid = rn1.Next(1, 4).ToString();

            Database.temp = rn2.Next(35, 38).ToString();
            // The punch time uses the day-month-year 24-hour format, for example "05-03-2024
            // 14:07".
            Database.punchtime = DateTime.Now.ToString("dd-MM-yyyy HH:mm");
        }

        private void label19_Click_1(object sender, EventArgs e)
        {

        }

        private void pictureBox3_Click_2(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Random rn1 = new Random();
            Random rn2 = new Random();

            Database.enrollid = rn1.Next(1, 4).ToString();
            // The enroll id (1 to 3) goes through Database.sReplicate1 with 8 before it is stored.
            Database.enrollid = Database.sReplicate1(Database.enrollid, 8);
            // Builds a reading such as "36.4 C": a whole part of 36 or 37 and a single decimal
            // digit from 1 to 8.
            Database.temp = rn2.Next(36, 38).ToString() + "." + rn2.Next(1, 9).ToString() + " C";
        }

        private void btnGetPerson_Click(object sender, EventArgs e)
        {

        }

        #region 下载文件
        private void cmbDownloadType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The serial list is rebuilt for each type. Type index 0 offers 1 to 5, index 1 offers
            // 0 to 9, and indices 2 and 3 offer only "1".
            cmbDownloadSerialNumber.Items.Clear();
            if (cmbDownloadType.SelectedIndex == 0)
            {
                string[] datas = new string[5];
                for (int i = 1; i <= 5; i++)
                {
                    datas[i - 1] = i.ToString();
                }
                cmbDownloadSerialNumber.Items.AddRange(datas);
                cmbDownloadSerialNumber.SelectedIndex = 0;
            }
            if (cmbDownloadType.SelectedIndex == 1)
            {
                string[] datas = new string[10];
                for (int i = 0; i < 10; i++)
                {
                    datas[i] = i.ToString();
                }
                cmbDownloadSerialNumber.Items.AddRange(datas);
                cmbDownloadSerialNumber.SelectedIndex = 0;
            }
            // Any other type index leaves the list empty, so SelectedIndex stays -1 and
            // btnDownload_Click returns without sending a command.
            if (cmbDownloadType.SelectedIndex == 3 || cmbDownloadType.SelectedIndex == 2)
            {
                cmbDownloadSerialNumber.Items.Add("1");
                cmbDownloadSerialNumber.SelectedIndex = 0;
            }

        }
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Echoes the shared user code and file name into the text boxes. The command
                    // itself uses Database.DOwnloadPhotosrno, not txtDownloadUserCode.
                    txtDownloadUserCode.Text = Database.DOwnloadPhotosrno;
                    textBox1.Text = Database.tempresult;
                }
                catch (Exception)
                {

                }
                DoNetDrive.Core.Command.INCommandDetail detail = GetCommandDetail();
                // GetCommandDetail returns null when no device endpoint can be built, and the
                // download stops there.
                if (detail == null) return;

                int usercode = 0;
                // The user code must parse as a non-negative integer; otherwise nothing is sent.
                if (!int.TryParse(Database.DOwnloadPhotosrno, out usercode) || usercode < 0)
                {
                    return;
                }

                try
                {
                    if (cmbDownloadSerialNumber.SelectedIndex == -1)
                    {
                        return;
                    }
                }
                catch (Exception)
                {

                }
                int serialNo = 0;
                try
                {
                    // When the selected item cannot be converted, serial 1 is used.
                    serialNo = Convert.ToInt32(cmbDownloadSerialNumber.SelectedItem);
                }
                catch (Exception)
                {
                    serialNo = 1;
                }


                INCommand cmd = null;
                // The file type sent is the combo index plus one, so indices 0 to 3 map to types 1
                // to 4. chkByBlock chooses between ReadFile and ReadFeatureCode with the same
                // three arguments.
                if (chkByBlock.Checked)
                {
                    var para = new ReadFile_Parameter(int.Parse(usercode.ToString()), cmbDownloadType.SelectedIndex + 1, serialNo);
                    cmd = new ReadFile(detail, para);
                }
                else
                {
                    var para = new ReadFeatureCode_Parameter(int.Parse(usercode.ToString()), cmbDownloadType.SelectedIndex + 1, serialNo);
                    cmd = new ReadFeatureCode(detail, para);
                }


                // The callback runs when the command finishes. A FileHandle of 0 means the device
                // has no such file, and a false Result means the CRC32 check failed; each case is
                // only logged.
                detail.CommandCompleteEvent += (sdr, cmde) =>
                {
                    var result = cmd.getResult() as ReadFeatureCode_Result;
                    if (result.FileHandle == 0)
                    {
                        AddCmdLog(cmde, "The file to be downloaded does not exist");
                        return;
                    }
                    if (!result.Result)
                    {
                        AddCmdLog(cmde, "File CRC32 failed to check！");
                        return;
                    }
                    // Invoke moves the picture box and file work onto the form's thread before any
                    // control is touched.
                    this.Invoke(new Action(() =>
                    {
                        // Types 1 and 3 are saved and displayed as images. Other types are only
                        // kept as base64.
                        if (result.FileType == 1 || result.FileType == 3)
                        {
                            string folderPath = Path.Combine(Application.StartupPath, "Photo");

                            Directory.CreateDirectory(folderPath);

                            // If Database.tempresult is empty, the path stays the Photo folder
                            // itself, so WriteAllBytes throws inside the swallowed catch, but the
                            // image is still shown and stored.
                            if (Database.tempresult.Length > 0)
                            {
                                folderPath = Path.Combine(folderPath, Database.tempresult + ".jpg");
                            }
                            try
                            {
                                File.WriteAllBytes(folderPath, result.FileDatas);
                            }
                            catch (Exception)
                            {
                            }
                            pictureBox57.Image = Image.FromStream(
                                   new MemoryStream(result.FileDatas));
                            Database.photodata1 = System.Convert.ToBase64String(result.FileDatas);
                            Application.DoEvents();
                        }
                        else
                        {
                            Database.photodata1 = System.Convert.ToBase64String(result.FileDatas);
                        }


                    }));
                };
                // AddCommand queues the command. The callback above fires later, so this method
                // returns before any data arrives.
                AddCommand(cmd);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Does the same as btnDownload_Click but always requests file type 3, serial 1, for the
        /// given user code, using the caller's command detail.
        /// </summary>
        private void downloadphoto(DoNetDrive.Core.Connector.INConnectorDetail connectorDetail, DoNetDrive.Core.Command.INCommandDetail commandDetail, string srno, string DOwnloadPhotosrno)
        {
            try
            {
                // The user code is parsed with int.Parse, so non-numeric text throws and the outer
                // catch drops the request.
                var para = new ReadFile_Parameter(int.Parse(DOwnloadPhotosrno.ToString()), 3, 1);
                var cmd = new ReadFile(commandDetail, para);
                commandDetail.CommandCompleteEvent += (sdr, cmde) =>
                {

                    var result = cmd.getResult() as ReadFeatureCode_Result;
                    if (result.FileHandle == 0)
                    {
                        AddCmdLog(cmde, "The file to be downloaded does not exist");
                        return;
                    }
                    if (!result.Result)
                    {
                        AddCmdLog(cmde, "File CRC32 failed to check！");
                        return;
                    }
                    this.Invoke(new Action(() =>
                    {
                        if (result.FileType == 1 || result.FileType == 3)
                        {
                            string folderPath = Path.Combine(Application.StartupPath, "Photo");

                            Directory.CreateDirectory(folderPath);

                            if (Database.tempresult.Length > 0)
                            {
                                folderPath = Path.Combine(folderPath, Database.tempresult + ".jpg");
                            }
                            try
                            {
                                File.WriteAllBytes(folderPath, result.FileDatas);
                            }
                            catch(Exception )
                            {
                            }
                            pictureBox57.Image = Image.FromStream(
                           new MemoryStream(result.FileDatas));
                            Database.photodata1 = System.Convert.ToBase64String(result.FileDatas);
                            Application.DoEvents();
                        }
                        else
                        {
                            Database.photodata1 = System.Convert.ToBase64String(result.FileDatas);
                        }


                    }));
                };
                AddCommand(cmd);

            }
            catch (Exception)
            { }

        }
        #region 通用函数
        public DoNetDrive.Core.Command.INCommandDetail GetCommandDetail12(string sSN, string sPassword, string sRemoteIP, int iRemotePort)
        {
            // Returns null once the form is closed, so no new command detail is built during
            // shutdown.
            if (_IsClosed) return null;
            var connectType = DoNetDrive.Protocol.CommandDetailFactory.ConnectType.UDPClient;
            var controller = DoNetDrive.Protocol.CommandDetailFactory.ControllerType.I103_FP;

            // This builds a UDP client detail for the I103_FP controller on the local address and
            // port chosen on the tab, so replies come back through the dashboard's UDP server.
            var detail = DoNetDrive.Protocol.CommandDetailFactory.CreateDetail(connectType, sRemoteIP, iRemotePort, controller, sSN, sPassword);
            // The local address and port are read from the tab at call time, so they follow
            // whatever the user last entered.
            var udpClientDetail = detail.Connector as DoNetDrive.Core.Connector.UDP.UDPClientDetail;
            udpClientDetail.LocalAddr = cmbLocalIP.Text;
            udpClientDetail.LocalPort = txtUDPLocalPort.Text.ToInt32();

            // Timeout and RestartCount are set on each detail this method returns.
            detail.Timeout = 600;
            detail.RestartCount = 3;
            return detail;
        }
        #endregion

        private void button9_Click(object sender, EventArgs e)
        {
            // Opens the person form with this dashboard as its INMain host.
            var form_1 = DoNetDrive.Protocol.Fingerprint.Test.frmPerson.GetForm(this);
            form_1.Show();
        }

        private void chkByBlock_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void label42_Click(object sender, EventArgs e)
        {

        }

        public static byte[] StringToByteArray(string hex)
        {
            // Steps through the even indices and parses each two-character pair as base-16, so
            // "0A1F" becomes {0x0A, 0x1F}. An empty string gives an empty array. An odd length
            // makes the last Substring throw, and a non-hex pair makes Convert.ToByte throw.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
    }
}
