/*
 * Handles the controller console's side of a device library's connection allocator: its connector,
 * command and transaction events become log rows, a progress line and text-box values on the form.
 * Connector events drive the UDP bind controls and attach the shared observer to each new
 * connection. Command events time each command and chain follow-ups, such as reading the password
 * after an automatic serial number read. Incoming transactions are passed to AddDevic, card
 * punches are saved, and body temperatures are added to the last matching raw punch before that
 * record's photo is downloaded. The photo step writes the image to disk and to the database, fills
 * the day's attendance in or out image and recalculates that employee's day. State passes between
 * these steps through static Database fields such as tempresult, photodata1 and RealtimeEvent, and
 * through mCommandProcessLog, which a background loop copies to the screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataMonitoring.Model;
using Emgu.CV;
using DoNetDrive.Common.Extensions;

using DoNetDrive.Core;
using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Core.Connector.UDP;
using DoNetDrive.Core.Data;
using DoNetDrive.Protocol;
using static DoNetDrive.Protocol.CommandDetailFactory;
using DoNetDrive.Protocol.Door;
using DoNetDrive.Protocol.Door8800;
using DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN;
using DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword;
using DoNetDrive.Protocol.Fingerprint.AdditionalData;
using DoNetDrive.Protocol.Fingerprint.Data.Transaction;
using DoNetDrive.Protocol.Fingerprint.SystemParameter;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using DoNetDrive.Protocol.OnlineAccess;
using DoNetDrive.Protocol.Transaction;
using System.Xml.Serialization;

namespace Zaltezo._7
{
    public partial class DashBoardZK : Form, DoNetDrive.Protocol.Fingerprint.Test.INMain
    {
        #region 错误消息

        /// <summary>
        /// 连接服务器错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="connector"></param>
        private void mAllocator_ConnectorErrorEvent(object sender, INConnectorDetail connector)
        {
            // The switch is on the connector's type name, so only a UDP server connector resets
            // the bind controls; every other connector type only gets an error line in the IO log.
            switch (connector.GetTypeName())
            {
                // UDP 绑定错误
                // UDP 绑定错误
                case "UDPServerConnector":
                    // Invoke runs UDPBindOver on the UI thread, where the button and text boxes it
                    // changes belong; passing false unlocks the local IP and port so the bind can
                    // be tried again.
                    Invoke(new Action(() => UDPBindOver(false)));
                    AddIOLog(connector, " UDP binding", " UDP binding failed ");
                    break;
                // UDP 协议，不存在连接失败的情况，这里是其它的TCP类型连接器错误消息
                // UDP 协议，不存在连接失败的情况，这里是其它的TCP类型连接器错误消息
                default:
                    // Other connector failures change no control state; the IO log line is their
                    // only trace.
                    AddIOLog(connector, " Error", " Connect failed");
                    break;
            }
        }
        /// <summary>
        /// 连断开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="connector"></param>
        private void mAllocator_ConnectorClosedEvent(object sender, INConnectorDetail connector)
        {
            // A closed UDP server connector is treated as unbound, so the same reset as a failed
            // bind follows; other closed connectors are only logged.
            switch (connector.GetTypeName())
            {
                // UDP 绑定
                // UDP 绑定
                case "UDPServerConnector":
                    Invoke(new Action(() => UDPBindOver(false)));
                    AddIOLog(connector, "UDP", "UDP");
                    break;
                // UDP 协议，不存在连接异常的情况，这里是其它的TCP类型连接器错误消息
                // UDP 协议，不存在连接异常的情况，这里是其它的TCP类型连接器错误消息
                default:
                    // Closed TCP-type connectors only add this log line; nothing on the form
                    // changes.
                    AddIOLog(connector, "UDP binding", " UDP binding failed");
                    break;
            }
        }


        /// <summary>
        /// 连接成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="connector"></param>
        private void mAllocator_ConnectorConnectedEvent(object sender, INConnectorDetail connector)
        {
            // A UDP server connector reports success once bound, and the form switches to its
            // bound state; any other connector that connects is given the shared mObserver as a
            // request handler.
            switch (connector.GetTypeName())
            {
                // UDP 绑定事件
                // UDP 绑定事件
                case "UDPServerConnector":
                    Invoke(new Action(() => UDPBindOver(true)));
                    // The UI change above, not this log text, is what marks the bind as done.
                    AddIOLog(connector, "UDP binding", "UDP UDP binding failed");
                    break;
                // UDP 协议没有开始事件，只有绑定事件
                // UDP 协议没有开始事件，只有绑定事件
                default:
                    // mObserver is added to each connector as it connects, so every new channel's
                    // requests go through the one observer held by the form.
                    mAllocator.GetConnector(connector).AddRequestHandle(mObserver);
                    AddIOLog(connector, "Succeed", "Channel Connection Successfully");
                    break;
            }
        }

        /// <summary>
        /// Reports the end of a UDP bind or unbind (butUDPBind_Click starts it): the button is
        /// usable again, and the local IP and port stay locked while the server is bound.
        /// </summary>
        private void UDPBindOver(bool bResult)
        {
            // mUDPIsBind keeps the bound state for the rest of the form; the button is re-enabled
            // in both outcomes, so a failed bind can be retried.
            mUDPIsBind = bResult;
            butUDPBind.Enabled = true;
            butUDPBind.Text = bResult ? " Disable service" : " Enable service";
            txtUDPLocalPort.Enabled = !bResult;
            cmbLocalIP.Enabled = !bResult;
        }

        /// <summary>
        /// The local IPv4 addresses a server may bind to (the first chosen), and the connection types in the
        /// order GetCommandDetail reads them: index 0 the serial port, 1 UDP (UDP chosen).
        /// </summary>
        internal static void FillConnectionLists(ComboBox localIP, ComboBox connType)
        {
            localIP.Items.Clear();
            // Walks every network interface and keeps each IPv4 unicast address; IPv6 and other
            // families are skipped, and a machine with no IPv4 address leaves the list empty with
            // nothing selected.
            foreach (var ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (var ua in ni.GetIPProperties().UnicastAddresses)
                {
                    if (ua.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        localIP.Items.Add(ua.Address.ToString());
                }
            }
            if (localIP.Items.Count > 0) localIP.SelectedIndex = 0;

            connType.Items.Clear();
            connType.Items.AddRange(new object[] { "Serial Port", "UDP" });
            // UDP is preselected, so a user who never touches the list gets index 1.
            connType.SelectedIndex = 1;
        }

        /// <summary>
        /// Sets up the controller console (Load runs it on the UI thread): the connector allocator
        /// and its events, the local IP, connection type and serial port lists, the IO grid pump
        /// and the command progress line.
        /// </summary>
        private void IniForm()
        {
            // All allocator events this form reacts to are wired here; the connected handler
            // depends on both mAllocator and mObserver being created first.
            mAllocator = new ConnectorAllocator();
            mObserver = new ConnectorObserverHandler();
            mAllocator.TransactionMessage += MAllocator_TransactionMessage;
            mAllocator.ConnectorConnectedEvent += mAllocator_ConnectorConnectedEvent;
            mAllocator.ConnectorClosedEvent += mAllocator_ConnectorClosedEvent;
            mAllocator.ConnectorErrorEvent += mAllocator_ConnectorErrorEvent;
            mAllocator.CommandCompleteEvent += mAllocator_CommandCompleteEvent;
            mAllocator.CommandProcessEvent += mAllocator_CommandProcessEvent;
            mAllocator.CommandErrorEvent += mAllocator_CommandErrorEvent;
            mAllocator.CommandTimeout += mAllocator_CommandTimeout;
            mAllocator.AuthenticationErrorEvent += MAllocator_AuthenticationErrorEvent;

            FillConnectionLists(cmbLocalIP, cmdConnType);

            // Serial port names are read once at start-up; ports that appear later are not listed
            // until this runs again.
            cmbSerialPort.Items.Clear();
            cmbSerialPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());

            IniLstIO();
            // The progress pump runs on a pool thread for the life of the form, copying
            // mCommandProcessLog to the screen until _IsClosed is set.
            System.Threading.Tasks.Task.Run(() => ShowCommandProcesslog());
        }
        #endregion

        #region 命令执行过程

        /// <summary>
        /// 密码通讯密码错误回调事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MAllocator_AuthenticationErrorEvent(object sender, CommandEventArgs e)
        {
            // Authentication errors, timeouts and other command errors all go through AddCmdLog
            // and differ only in the content text.
            AddCmdLog(e, "Password Communication Password Error");
        }

        /// <summary>
        /// 命令执行超时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mAllocator_CommandTimeout(object sender, CommandEventArgs e)
        {
            AddCmdLog(e, " Command Timeout");
        }
        /// <summary>
        /// 命令执行错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mAllocator_CommandErrorEvent(object sender, CommandEventArgs e)
        {
            AddCmdLog(e, " Command Error");
        }

        /// <summary>
        /// Builds one result-grid row for a command event. With an event, the title is the friendly
        /// name from mCommandClasss when the command's full type name is a key there, otherwise the
        /// type name itself. Elapsed time is 0 unless both begin and end times are set; for
        /// example, a begin of 10.000 s and an end of 10.250 s give "250". With a null event only
        /// the title "-" and the text are filled.
        /// </summary>
        public void AddCmdLog(CommandEventArgs e, string txt)
        {
            CommandResult data = new CommandResult();
            INCommandDetail detail = e?.CommandDetail;
            string cname = e?.Command.GetType().FullName;
            // Once the form is closing, no row is added.
            if (_IsClosed) { return; }

            if (e != null)
            {
                double timemill = 0;
                // DateTime.MinValue marks a time the library has not set, so a command that never
                // started or never ended shows 0 instead of a huge negative or positive span.
                if (detail.EndTime == DateTime.MinValue || detail.BeginTime == DateTime.MinValue)
                {
                    timemill = 0;
                }
                else
                {
                    timemill = (detail.EndTime - detail.BeginTime).TotalMilliseconds;
                }

                if (mCommandClasss.ContainsKey(cname))
                {
                    data.Title = mCommandClasss[cname];
                }
                else
                {
                    data.Title = cname;
                }

                data.Content = txt;
                string pro;
                string ip;
                string location;
                // Only the location output of GetConnectorDetail is used, as the Remote column.
                GetConnectorDetail(detail.Connector, out pro, out ip, out location);
                // The row's serial number is read from the detail viewed as
                // OnlineAccessCommandDetail.
                OnlineAccessCommandDetail od = detail as OnlineAccessCommandDetail;
                data.SN = od.SN;
                data.Remote = location;
                data.Time = DateTime.Now.ToTimeffff();
                data.Timemill = timemill.ToString("0");
            }
            else
            {
                data.Title = "-";
                data.Content = txt;
            }
            // AddCmdItem marshals to the UI thread itself, so this method can be called from any
            // thread.
            AddCmdItem(data);

        }
        /// <summary>
        /// 命令执行完成回调事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mAllocator_CommandCompleteEvent(object sender, CommandEventArgs e)
        {
            // The progress handler runs first so the progress line shows the final step count and
            // elapsed time before the completion row is added.
            mAllocator_CommandProcessEvent(sender, e);
            AddCmdLog(e, "Command completed");
            //===============================
            string cmdType = e.Command.GetType().FullName;
            // The switch compares the command's full type name with type-name constants, so only
            // these four commands get extra handling; every other completed command only gets its
            // log row.
            INCommandDetail Detail = e.CommandDetail;
            switch (cmdType)
            {

                case Command_ReadSN:
                    SN_Result snResult = e.Command.getResult() as SN_Result;
                    // 读取序列号
                    Invoke(new Action(() => txtSN.Text = snResult.SNBuf.GetString()));

                    // 如果是自动补写序列号命令
                    if (Detail.UserData != null && (Detail.UserData as string) == "AutoReadSN")
                    {
                        // With UserData "AutoReadSN", the serial number just read is stored on the
                        // same detail and a ReadConnectPassword is queued on it, so the password
                        // read goes out under the device's real SN.
                        OnlineAccessCommandDetail d = Detail as OnlineAccessCommandDetail;
                        d.SN = snResult.SNBuf.GetString();
                        // 补充执行读取密码的通讯指令，可综合，分步操作演示中分步介绍
                        ReadConnectPassword cmd = new ReadConnectPassword(Detail);
                        AddCommand(cmd);
                    }
                    break;

                // Each result is cast to that command's own result type, and the text box is
                // written through Invoke so the control is changed on the UI thread.
                case Command_ReadConnectPassword:
                    // 读取通讯密码
                    Password_Result dataResult = e.Command.getResult() as Password_Result;
                    Invoke(new Action(() => this.txtPassword.Text = dataResult.Password));
                    break;

                // The shown password comes from the parameter the write command sent, not from a
                // read back from the device.
                case Command_WriteConnectPassword:
                    // 设置了新的通讯密码，第一采用第一次设置通讯，其它情况发送修改通讯密码命令需要发先使用原通讯密码建立通讯连接
                    Password_Parameter pwdPar = e.Command.Parameter as Password_Parameter;
                    Invoke(new Action(() => this.txtPassword.Text = pwdPar.Password));
                    break;

                // A reset puts the literal FFFFFFFF in the password box without reading the
                // device.
                case Command_ResetConnectPassword:
                    // 恢复默认通讯密码
                    Invoke(new Action(() => this.txtPassword.Text = "FFFFFFFF"));
                    break;
            }

            //===============================
        }
        /// <summary>
        /// Polls rather than reacting to each progress event: every 300 ms it copies the latest
        /// mCommandProcessLog to txtProcess, so the UI is updated at most once per interval however
        /// often progress arrives. _IsClosed is checked before, inside and after the Invoke,
        /// because the form may close between the check on this thread and the delegate running on
        /// the UI thread.
        /// </summary>
        private void ShowCommandProcesslog()
        {
            while (true)
            {
                if (_IsClosed) return;

                Invoke(new Action(() =>
                {
                    if (_IsClosed)
                    {
                        return;
                    }
                    txtProcess.Text = mCommandProcessLog;
                }));
                System.Threading.Thread.Sleep(300);
                if (_IsClosed) return;
            }
        }


        /// <summary>
        /// 获取命令的执行配置信息
        /// </summary>
        /// <param name="connector">设备连接信息</param>
        public static INCommandDetail GetCommandDetails(ConnectorModel connector)
        {
            // Builds a UDP client command detail for a Door8800 controller from a stored
            // ConnectorModel; unlike GetCommandDetail it is static and does not check _IsClosed.
            ConnectType connectType = ConnectType.UDPClient;
            ControllerType controllerType = ControllerType.Door8800;
            // Remote address, port, SN and password all come from the model, so a wrong stored
            // password gives authentication errors rather than a build failure here.
            INCommandDetail detail = CommandDetailFactory.CreateDetail(connectType, connector.RemoteIP,
                connector.RemotePort, controllerType, connector.SN, connector.Password);


            UDPClientDetail par = detail.Connector as UDPClientDetail;
            // The local end comes from Database.ServerIP and Database.ServerPort instead of being
            // chosen by the system.
            par.LocalAddr = Database.ServerIP;
            par.LocalPort = Database.ServerPort;


            //=======================================================================

            // 执行命令超时
            detail.Timeout = 600; //毫秒
                                   // 开始执行命令之后等待多少ms开始判断执行过程是否超时，如果命令已经开始被执行，或则超出系统认定的执行订阅时间，会启动超时功能
            detail.Timeout = 600;
            // 命令失败重试的次数
            detail.RestartCount = 3;


            //=======================================================

            return detail;
        }
        /// <summary>
        /// 命令执行过程回调事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mAllocator_CommandProcessEvent(object sender, CommandEventArgs e)
        {
            // Formats the progress line and only stores it in mCommandProcessLog;
            // ShowCommandProcesslog shows it later on the UI thread.
            INCommand command = e.Command;
            string cmd = command.GetType().FullName;
            if (mCommandClasss.ContainsKey(cmd)) cmd = mCommandClasss[cmd];

            double timemill = 0;
            INCommandDetail detail = e.CommandDetail;
            // For a finished command this is end minus begin. For a running one it is now minus
            // begin, so a command begun 1.2 s ago gives 1200. For one not yet started it stays 0.
            if (detail.BeginTime != DateTime.MinValue && detail.EndTime != DateTime.MinValue)
            {
                timemill = (detail.EndTime - detail.BeginTime).TotalMilliseconds;
            }
            else
            {
                if (detail.BeginTime != DateTime.MinValue) timemill = (DateTime.Now - e.CommandDetail.BeginTime).TotalMilliseconds;
            }

            // Step and maximum come from the command itself; a name X at 1200 ms with 2 of 5 steps
            // reads "X  Time Consumed：1200, Progress：2 / 5".
            string content = string.Format("{0}  Time Consumed：{1:0}, Progress：{2} / {3}", cmd, timemill,
                command.getProcessStep(), command.getProcessMax());
            // Only the latest line is kept, so a later event can overwrite this one before the
            // pump has shown it.
            mCommandProcessLog = content;
        }
        #endregion

        #region 实现 INMain 接口组

        /// <summary>
        /// 获取命令执行详细数据
        /// </summary>
        /// <param name="sSN">SN号序列</param>
        /// <param name="sPassword">执行命令密码</param>
        /// <param name="sRemoteIP">远程IP</param>
        /// <param name="iRemotePort">远程端口</param>
        /// <returns></returns>
        public INCommandDetail GetCommandDetail(string sSN, string sPassword, string sRemoteIP, int iRemotePort)
        {
            // Returns null instead of a detail once the form is closing.
            if (_IsClosed) { return null; }

            ConnectType connectType = ConnectType.UDPClient;
            ControllerType controllerType = ControllerType.Door8800;
            // Same settings as GetCommandDetails but from separate values; the connection type
            // here is fixed to UDP client.
            INCommandDetail detail = CommandDetailFactory.CreateDetail(connectType, sRemoteIP,iRemotePort, controllerType, sSN, sPassword);


            UDPClientDetail par = detail.Connector as UDPClientDetail;
            par.LocalAddr = Database.ServerIP;
            par.LocalPort = Database.ServerPort;

            // 执行命令超时
            detail.Timeout = 600; //毫秒
            // 命令失败重试的次数
            detail.RestartCount = 3;
            //=======================================================

            return detail;
        }

        // This method accepts the Image to be resized, the target size as a Size structure
        // and whether the aspect ratio is kept. You can increase or decrease the size of an Image by passing 
        // new dimensions. The method returns the resized Image.
        public static Image ResizeImage(Image image, Size size, bool preserveAspectRatio = true)
        {
            // With the aspect ratio kept, the smaller of the width and height ratios scales both
            // sides, so the result fits inside size. For example, 220 x 360 into 110 x 120 gives
            // ratios 0.5 and 0.333 and a result of 73 x 120. Without it, the image is stretched to
            // size exactly.
            int newWidth;
            int newHeight;
            if (preserveAspectRatio)
            {
                int originalWidth = image.Width;
                int originalHeight = image.Height;
                float percentWidth = (float)size.Width / originalWidth;
                float percentHeight = (float)size.Height / originalHeight;
                float percent = percentHeight < percentWidth ? percentHeight : percentWidth;
                // The int casts truncate, so a side can come out a pixel shorter than the exact
                // product.
                newWidth = (int)(originalWidth * percent);
                newHeight = (int)(originalHeight * percent);
            }
            else
            {
                newWidth = size.Width;
                newHeight = size.Height;
            }
            // The new bitmap is returned to the caller, who owns it; the source image is only
            // read.
            Image newImage = new Bitmap(newWidth, newHeight);
            using (Graphics graphicsHandle = Graphics.FromImage(newImage))
            {
                graphicsHandle.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphicsHandle.DrawImage(image, 0, 0, newWidth, newHeight);
            }

            return newImage;
        }
        /// <summary>
        /// Queues a file read for one record on the device described by connector. When that
        /// command completes with a successful result, it stores the photo and updates attendance.
        /// The completion handler is attached to the detail after the command is queued, and all of
        /// its work runs on the UI thread through Invoke.
        /// </summary>
        private void DownRecordPhotos(int SerialNumber, ConnectorModel connector)
        {
            INCommandDetail detail = GetCommandDetails(connector);

            // 读取文件内容,此处文件编号为1,三个小机文件里面保存照片
            ReadFile_Parameter par = new ReadFile_Parameter(int.Parse(SerialNumber.ToString()), 3, 1);
            INCommand cmd = new ReadFile(detail, par);
            mAllocator.AddCommand(cmd);
            detail.CommandCompleteEvent += (sdr, cmde) =>
            {
                // The result is read as ReadFeatureCode_Result: UserCode picks the raw punch and
                // FileDatas holds the image bytes. Nothing happens when Result is false.
                ReadFeatureCode_Result result = cmd.getResult() as ReadFeatureCode_Result;
                if (result.Result)
                {
                    string cardno = "";

                    Invoke(new Action(() =>
                    {
                        try
                        {
                            var commandDetail = cmd.CommandDetail;
                            var name = commandDetail.ToString();
                            // The device SN is cut from the detail's text: the fifth
                            // space-separated word, with "SN:" removed and trimmed, then single
                            // quotes doubled for the SQL literal.
                            string[] words = name.ToString().Split(new[] { ' ' });
                            var devicesrno = words[4].ToString();
                            devicesrno = devicesrno.Replace("SN:", "");
                            devicesrno = devicesrno.Trim();
                            devicesrno = devicesrno.Replace("'", "''");
                            DataTable dt = null;
                            if (Database.dbtype == "MS ACCESS")
                            {

dt = AccessDataBase.GetDataTable("Select  Tran_MachineRawPunchId ,cardno from  Tran_MachineRawPunch Where id='" + result.UserCode.ToString() + "'  and DeviceIp_Srno=  '" + devicesrno + "' order " +
       "by  punchdatetime desc ");


                            }
                            else
                            {

                                dt = Database.ExecuteTextDataTable(Database.constr, "Select   Tran_MachineRawPunchId,cardno  from  Tran_MachineRawPunch Where id='" + result.UserCode.ToString() + "'   and   DeviceIp_Srno=  '" + devicesrno + "'  order by  punchdatetime desc");

                            }
                            // Without a matching raw punch, the card number stays 00000000 and id
                            // stays "0"; otherwise both come from the newest punch, since the
                            // query sorts by punch time descending.
                            cardno = "00000000";
                            var id = "0";
                            if (dt.Rows.Count > 0)
                            {
                                cardno = (dt.Rows[0]["cardno"].ToString());
                                id = dt.Rows[0]["Tran_MachineRawPunchId"].ToString();
                            }

                            else
                            {
                                id = "0";
                            }
                            // Photos go under a Photo folder beside the program; CreateDirectory
                            // does nothing if the folder already exists.
                            string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "Photo");
                            Directory.CreateDirectory(path);

                            // tempresult is set by the body-temperature branch of
                            // MAllocator_TransactionMessage to the matching raw punch id before
                            // this download starts. Only with it set and an Access database is the
                            // file named after the id, e.g. 57.jpg.
                            if (Database.tempresult.Length > 0)
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    path = Path.Combine(path, id + ".jpg");

                                }
                            }
                            // A failed file write is caught and ignored, so the image still
                            // reaches the screen and the database below.
                            try
                            {
                                 System.IO.File.WriteAllBytes(path, result.FileDatas);
                                Database.photodata1 = Convert.ToBase64String(result.FileDatas);
                            }
                            catch (Exception cb)
                            {

                            }
                            Image bmp;
                            Image FrameImage;
                            using (MemoryStream stream = new MemoryStream(result.FileDatas))
                            {
              

                                // The image is decoded from the downloaded bytes and scaled to fit
                                // 110 x 120 for pictureBox57; because this runs inside Invoke, the
                                // control can be set directly.
                                bmp = Image.FromStream(stream);
                                FrameImage = ResizeImage(bmp, new Size(110, 120), true);

                            
                                pictureBox57.Image = FrameImage;
       
                            }
                     
                            // photodata1 is replaced by the JPEG of the scaled image, so the
                            // database gets the small copy, not the raw file bytes stored above.
                            using (Bitmap bmp1 = new Bitmap(FrameImage))
                            {
                                using (var ms = new MemoryStream())
                                {
                                    bmp1.Save(ms, ImageFormat.Jpeg);
                                    byte[] imageBytes = ms.ToArray();
                                    var base64String = Convert.ToBase64String(imageBytes);

                                    Database.photodata1 = base64String;

                                    ms.Close();
                                }
                            }

                            Application.DoEvents();
                            // On SQL Server the scaled photo is inserted into Temprature_data only
                            // when no row exists for this punch id; tempresult goes back to "0"
                            // either way, which ends the per-id file naming above.
                            if (Database.dbtype != "MS ACCESS")
                            {
                                DataTable dtno = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select tran_machinerawpunch from  Temprature_data where tran_machinerawpunch=" + id.ToString() + "");

                                if (dtno.Rows.Count > 0)
                                {
                                    Database.tempresult = "0";
                                }
                                else
                                {


                                    Database.ExecuteText(Database._WF_APPLICATION, "insert into Temprature_data( Imagedata , tran_machinerawpunch) Values(" +
                                    "'" + Database.photodata1 + "'," + id + ")");
                                    Database.tempresult = "0";
                                    id = "0";
                                }
                            }
                            Application.DoEvents();

                            // The RealtimeEvent flags are set to 1 only after the photo has been
                            // stored.
                            Database.RealtimeEvent = 1;
                            Database.RealtimeEvent1 = 1;
                        }
                        catch (Exception cb)
                        {

                        }

                        // Second stage, in its own try so that a failure in the first does not
                        // stop it: find the employee by card number, attach the photo to today's
                        // attendance row and recalculate that day.
                        try
                        {
                            DateTime now = System.DateTime.Now;
                            // The card number goes through WebSocketLoader.sReplicate1 with 8
                            // before the employee lookup, the same call the card-record branch
                            // applies to user codes.
                            cardno = WebSocketLoader.sReplicate1(cardno, 8);

                            DataTable dtApi = null;

                            // Sms_Api rows are read only for SQL Server and passed on to
                            // CalculateAttendanceFast; on Access, dtApi stays null.
                            if (Database.dbtype != "MS ACCESS")
                            {
                                dtApi = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                            }



                            DataTable dt = null;
                            if (Database.dbtype == "MS ACCESS")
                            {

                                dt = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + cardno.Trim().Replace("'", "''") + "'");

                            }
                            else
                            {
                                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empid from  Mst_Employee Where cardno='" + cardno.Trim().Replace("'", "''") + "'");
                            }

                            try
                            {
                                string s = Database._WF_APPLICATION;

                                DataTable dt1 = null;

                                // Today's attendance row is matched by date only. Access compares
                                // day, month and year separately, while SQL Server compares
                                // convert style 112 with now formatted as yyyyMMdd.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dt1 = (AccessDataBase.GetDataTable("Select rowid, in_imageData from Tran_Attendance  Where empid=" + dt.Rows[0]["Empid"].ToString() + " and   day(dateoffice)= " + now.Day + "   and  month(dateoffice)= " + now.Month + " and year(dateoffice)= " + now.Year+""));


                                }
                                else
                                {

                                    dt1 = (Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select rowid, in_imageData from Tran_Attendance  Where empid=" + dt.Rows[0]["Empid"].ToString() + " and  convert(char(10),dateoffice,112)='" + now.ToString("yyyyMMdd") + "'"));

                                }


                                // This runs only when the employee has an attendance row today. An
                                // empty in_imageData gets the photo, otherwise Out_imageData gets
                                // it, so the first photo of the day becomes the in image and each
                                // later one overwrites the out image.
                                if (dt1.Rows.Count > 0)
                                {
                                    // The bytes come from photodata1, which at this point holds
                                    // the scaled JPEG made above.
                                    byte[] img = Convert.FromBase64String(Database.photodata1); // your Image

                                    if (dt1.Rows[0]["in_imageData"].ToString().Trim() == "")
                                    {
                                        if (Database.dbtype == "MS ACCESS")
                                        {

                                            OleDbConnection oledb = new OleDbConnection(Database._WF_APPLICATION);
                                            oledb.Open();

                                            OleDbCommand oledbCmd = new OleDbCommand();
                                            oledbCmd.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=" + dt1.Rows[0]["rowid"].ToString() + "" ?? "";
                                            oledbCmd.Connection = oledb;
                                            // The image bytes are bound as the @img parameter, and
                                            // the row is picked by the rowid read above.
                                            oledbCmd.Parameters.AddWithValue("@img", img);

                                            oledbCmd.ExecuteNonQuery();
                                            oledb.Close();
                                        }

                                        else
                                        {
                                            SqlConnection sqlcon = new SqlConnection(Database._WF_APPLICATION);
                                            sqlcon.Open();

                                            SqlCommand sqlCmd = new SqlCommand();
                                            sqlCmd.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=" + dt1.Rows[0]["rowid"].ToString() + "" ?? "";
                                            sqlCmd.Connection = sqlcon;
                                            sqlCmd.Parameters.AddWithValue("@img", img);

                                            sqlCmd.ExecuteNonQuery();
                                            sqlcon.Close();

                                        }
                                    }
                                    else
                                    {
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            OleDbConnection oledb = new OleDbConnection(Database._WF_APPLICATION);
                                            oledb.Open();

                                            OleDbCommand oledbCmd = new OleDbCommand();
                                            oledbCmd.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=" + dt1.Rows[0]["rowid"].ToString() + "" ?? "";
                                            oledbCmd.Connection = oledb;
                                            oledbCmd.Parameters.AddWithValue("@img", img);

                                            oledbCmd.ExecuteNonQuery();
                                            oledb.Close();
                                        }

                                        else
                                        {


                                            SqlConnection sqlcon = new SqlConnection(Database._WF_APPLICATION);
                                            sqlcon.Open();

                                            SqlCommand sqlCmd = new SqlCommand();
                                            sqlCmd.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=" + dt1.Rows[0]["rowid"].ToString() + "" ?? "";
                                            sqlCmd.Connection = sqlcon;
                                            sqlCmd.Parameters.AddWithValue("@img", img);

                                            sqlCmd.ExecuteNonQuery();
                                            sqlcon.Close();
                                        }
                                    }
                                }
                            }
                            catch (Exception cb)
                            {

                            }

                            // With an employee found, the duty register is generated and
                            // attendance calculated for today only, with from and to both now.
                            // Each step has its own try, so a failed first step still lets the
                            // second run.
                            if (dt.Rows.Count > 0)
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {

                                    try
                                    {
                                        var empid = dt.Rows[0]["Empid"].ToString();
                                      
                                        RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(int.Parse(empid), now, now, Database._WF_APPLICATION, null,null);

                                    }
                                    catch (Exception cb)
                                    {
                                    }

                                    try
                                    {
                                        var empid = dt.Rows[0]["Empid"].ToString();

                                        // Shift rows are read in shiftcode order and passed to the
                                        // calculation.
                                        DataTable dtshift = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                        RaltaTor.AttendanceProcess_Access.CalculateAttendance(int.Parse(empid), now, now, Database._WF_APPLICATION, dtshift);
                                     }
                                    catch (Exception cb)
                                    {

                                    }
                              

                                }

                                else
                                {
                                    try
                                    {
                                        var empid = dt.Rows[0]["Empid"].ToString();

                                        AttendanceProcess.GenerateDutyRegisterforMonthFast(int.Parse(empid), now, now, Database._WF_APPLICATION);

                                    }
                                    catch (Exception cb)
                                    {
                                    }

                                  

                                    try
                                    {
                                        var empid = dt.Rows[0]["Empid"].ToString();

                                        DataTable dtshift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                        AttendanceProcess.CalculateAttendanceFast(int.Parse(empid), now, now, Database._WF_APPLICATION, dtshift, dtApi, 1, null);

                                    


                                    }
                                    catch (Exception cb)
                                    {

                                    }

                                
                                }
                            }
                        }
                         


                        catch (Exception cb)
                        {

                        }
                    }));
                }

            };
        }

        /// <summary>
        /// Handles each transaction pushed by a device. It builds a grid row titled by
        /// TransactionTypeName for the CmdIndex and passes the device to AddDevic, then acts by
        /// CmdIndex: 1 saves a card punch, 4 adds a body temperature and fetches the photo, 34 and
        /// 160 show the device's address, and 160 also gets a reply.
        /// </summary>
        private void MAllocator_TransactionMessage(INConnectorDetail connector, INData EventData)
        {
            CommandResult cmdData = new CommandResult();
            if (_IsClosed) { return; }



            Door8800Transaction fcTrn = EventData as Door8800Transaction;
            StringBuilder log = new StringBuilder();
            INTransaction trnData = fcTrn.EventData;
            //===============================================
            cmdData.Title = TransactionTypeName[(int)fcTrn.CmdIndex];
            cmdData.SN = fcTrn.SN;
            string pro;
            string ip;
            string location;
            GetConnectorDetail(connector, out pro, out ip, out location);
            cmdData.Remote = location;
            // The row shows the device's own transaction time, and "-" for elapsed time because no
            // command was timed.
            cmdData.Time = fcTrn.EventData.TransactionDate.ToDateTimeStr();
            cmdData.Timemill = "-";
            //===============================================

            TCPClientDetail dtl = connector as TCPClientDetail;

            // The sender is described from the connector read as TCPClientDetail, with password
            // FFFFFFFF, and handed to AddDevic on each transaction that gets this far.
            ConnectorModel connector1 = new ConnectorModel();
            connector1.RemoteIP = dtl.Addr;
            connector1.Password = "FFFFFFFF";
            connector1.SN = fcTrn.SN;
            connector1.RemotePort = dtl.Port;

            AddDevic(connector1);

            // CmdIndex up to 4 carries records; the event code name is looked up only for
            // TransactionType below 4, as mTransactionCodeNameList[type][code].
            if (fcTrn.CmdIndex <= 4)
            {
                if (trnData.TransactionType < 4)
                {
                    string[] codeNames = DoNetDrive.Protocol.Fingerprint.Test.frmRecord.mTransactionCodeNameList[trnData.TransactionType];
                    log.Append(" event：").Append(trnData.TransactionCode).Append("(")
                        .Append(codeNames[trnData.TransactionCode]).Append(")");
                    // hh gives the 12-hour hour, so 13:05 shows as 01:05.
                    log.Append("；time：").Append(trnData.TransactionDate.ToString("yyyy-MM-dd hh:mm:ss"));
                }

                log.AppendLine();
                // 刷卡记录数据
                if (fcTrn.CmdIndex == 1)
                {
                    CardTransaction cdTrn = trnData as CardTransaction;

                    // For a card punch, the punch time, device SN and card number go into Database
                    // fields, and RealtimeEvent is set to 1.
                    Database.punchtime = cdTrn.TransactionDate.ToString("dd-MM-yyyy hh:mm");
                    Database.deviceid = fcTrn.SN;
                    string cardno = sReplicate1(cdTrn.UserCode.ToString(), 8);

                    Database.enrollid = cardno;

                    Database.RealtimeEvent = 1;


                    DataTable dt = null;

                    var devicesn = fcTrn.SN;

                    var deviceip = cmdData.Remote.ToString();
                    // Remove then Add keeps one entry per SN in _NewegisteredDevices, holding the
                    // latest remote location; the Remove is wrapped so a failure there does not
                    // stop the Add.
                    try
                    {
                        WebSocketLoader._NewegisteredDevices.Remove(fcTrn.SN);
                    }
                    catch (Exception cb)
                    {
                    }

                    WebSocketLoader._NewegisteredDevices.Add(fcTrn.SN, deviceip);
                    var recordserialno = cdTrn.RecordSerialNumber.ToString();

                    string photo = "";

                    // The punch is saved through savelogindb when UserCode is not negative, with
                    // the card number from sReplicate1 with 8 and the record serial number.
                    if (cdTrn.UserCode >= 0)
                    {
                        savelogindb("Reading card records", WebSocketLoader.sReplicate1(cdTrn.UserCode.ToString(), 8), cdTrn.TransactionDate, "", photo, devicesn, cdTrn.RecordSerialNumber.ToString());
                    }

                }
                if (fcTrn.CmdIndex == 2)
                {
                    DoNetDrive.Protocol.Door.Door8800.Data.AbstractDoorTransaction doorTrn = trnData as DoNetDrive.Protocol.Door.Door8800.Data.AbstractDoorTransaction;
                }

                if (fcTrn.CmdIndex == 4)
                {
                    // The body-temperature text logged here is what AddCmdItem later matches to
                    // refresh the device list.
                    log.Append("Body Temprature Srno：").Append(trnData.SerialNumber).Append("；");

                    BodyTemperatureTransaction bodyTrn = trnData as BodyTemperatureTransaction;
                    var cardno = bodyTrn.SerialNumber.ToString();

                    // The record's SerialNumber is used as the raw punch id to look up, together
                    // with the device SN with its quotes doubled.
                    var devicesrno = (fcTrn.SN ?? "").Replace("'", "''");
                    var body = bodyTrn.BodyTemperature.ToString();
                    // The reading's digits are split as two, a point and one, so 365 becomes "36.5
                    // C".
                    string temperatureText = body.Substring(0, 2) + "." + body.Substring(2, 1) + " C";

                    body = temperatureText;
                    Database.temp = temperatureText;


                    try
                    {
                        DataTable dt = null;
                        if (Database.dbtype == "MS ACCESS")
                        {

                            dt = AccessDataBase.GetDataTable("Select  Tran_MachineRawPunchId, cardno, format(punchdatetime,'dd-MM-yyyy') as date1, format(punchdatetime,'hh:mm:ss') as time1 from  Tran_MachineRawPunch Where id='" + cardno + "'  and DeviceIp_Srno=  '" + devicesrno + "' order " +
                                "by  punchdatetime desc ");


                        }
                        else
                        {

                            dt = Database.ExecuteTextDataTable(Database.constr, "Select   Tran_MachineRawPunchId,cardno,Convert(char(10),punchdatetime,103) as date1,Convert(char(8),punchdatetime,108) as time1 from  Tran_MachineRawPunch Where id='" + cardno + "'   and   DeviceIp_Srno=  '" + devicesrno + "'  order by  punchdatetime desc");

                        }

                        // When the punch is found, its temp column is set and tempresult gets its
                        // id, which DownRecordPhotos reads later. The punch time, card number and
                        // temperature from that row then go into Database fields, with deviceid
                        // set to "1".
                        if (dt.Rows.Count > 0)
                        {


                            if (Database.dbtype == "MS ACCESS")
                            {
                                // The Access branch also puts the looked-up id in
                                // txtDownloadUserCode, which the SQL Server branch does not.
                                AccessDataBase.InsertData("update  Tran_MachineRawPunch set temp='" + body + "' Where id='" + cardno + "'  and  DeviceIp_Srno ='" + devicesrno + "'  ");
                                try
                                {
                                    Database.tempresult = dt.Rows[0]["Tran_MachineRawPunchId"].ToString();
                                    txtDownloadUserCode.Text = (cardno);


                                    Database.DOwnloadPhotosrno = cardno;
                                }
                                catch (Exception cb)
                                {

                                }

                                cardno = dt.Rows[0]["cardno"].ToString();
                                Database.punchtime = dt.Rows[0]["date1"].ToString() + " " + dt.Rows[0]["time1"].ToString();
                                Database.deviceid = "1";
                                Database.enrollid = cardno;
                                Database.temp = temperatureText;

                            }

                            else
                            {
                                Database.ExecuteText(Database.constr, "update  Tran_MachineRawPunch set temp='" + body + "' Where id='" + cardno + "'     and  DeviceIp_Srno ='" + devicesrno + "'");
                                try
                                {
                                    Database.tempresult = dt.Rows[0]["Tran_MachineRawPunchId"].ToString();

                                    Database.DOwnloadPhotosrno = cardno;
                                }
                                catch (Exception cb)
                                {

                                }

                                cardno = dt.Rows[0]["cardno"].ToString();
                                Database.punchtime = dt.Rows[0]["date1"].ToString() + " " + dt.Rows[0]["time1"].ToString();
                                Database.deviceid = "1";
                                Database.enrollid = cardno;
                                Database.temp = temperatureText;


                            }
                        }
                    }
                    catch (Exception cb)
                    {
                    }




                    // The photo for this record is then fetched from the same address and port,
                    // with the transaction's SerialNumber as the record to read.
                    ConnectorModel photoConnector = new ConnectorModel();
                    photoConnector.RemoteIP = dtl.Addr;
                    photoConnector.Password = "FFFFFFFF";
                    photoConnector.SN = fcTrn.SN;
                    photoConnector.RemotePort = dtl.Port;
                    var detail = GetCommandDetails(photoConnector);
                    DownRecordPhotos(trnData.SerialNumber, photoConnector);
                }
            }

            // CmdIndex 34 is logged as a live packet; this text is also what AddCmdItem matches to
            // refresh the device list.
            if (fcTrn.CmdIndex == 34)
            {
                log.Append(fcTrn.SN).Append(" Live packet message, remote information：").Append(dtl.Addr)
                    .Append(":").Append(dtl.Port);
            }

            if (fcTrn.CmdIndex == 160)
            {

                // CmdIndex 160 gets a SendConnectTestResponse sent back to the address and port it
                // came from, with password FFFFFFFF.
                INCommandDetail cdtl = GetCommandDetail(fcTrn.SN, "FFFFFFFF", dtl.Addr, dtl.Port);

                SendConnectTestResponse cmd = new SendConnectTestResponse(cdtl);
                AddCommand(cmd);
                log.Append(fcTrn.SN).Append("Connect test messages, remote information").Append(dtl.Addr).Append(":").Append(dtl.Port);
            }
            if (fcTrn.CmdIndex == 34 || fcTrn.CmdIndex == 160)
            {
                // For 34 and 160, the UDP address, port and SN boxes show the last device heard
                // from.
                Invoke(new Action(() => { this.txtUDPAddr.Text = dtl.Addr; this.txtUDPPort.Text = dtl.Port.ToString(); this.txtSN.Text = fcTrn.SN; }));
            }

            //===============================================
            cmdData.Content = log.ToString();
            AddCmdItem(cmdData);
           
        } 
       
        /// <summary>
        /// Adds a row at the top of dgvResult, so the newest row comes first; when called off the
        /// UI thread it re-invokes itself there. Rows whose content carries the body-temperature or
        /// live-packet text from MAllocator_TransactionMessage also refresh that SN's entry in
        /// _NewegisteredDevices with the row's remote location.
        /// </summary>
        private void AddCmdItem(CommandResult commandResult)
        {

            if (this.dgvResult.InvokeRequired)
            {
                this.Invoke(new Action(() => AddCmdItem(commandResult)));
            }
            else
            {
                if (commandResult.Title == "Reading card records")
                {
                    var str = commandResult.Content;
                }
                // The column order is title, content, SN, remote, time and elapsed ms; rows from
                // AddCmdLog with a null event leave SN and remote unset.
                dgvResult.Rows.Insert(0, new object[] { commandResult.Title, commandResult.Content, commandResult.SN, commandResult.Remote, commandResult.Time, commandResult.Timemill });
                // The match is on the exact log text, including the full-width colon, so changing
                // that text in MAllocator_TransactionMessage stops this refresh.
                if (commandResult.Content.Contains("Body Temprature Srno："))
                {
                    string SN = commandResult.SN.ToString();
                    string remote = commandResult.Remote.ToString();
                    try
                    {
                        WebSocketLoader._NewegisteredDevices.Remove(SN);
                    }
                    catch (Exception cb)
                    {
                    }
                    WebSocketLoader._NewegisteredDevices.Add(SN, remote);
                }


                // Same refresh for live packets; the matched text must stay in step with the log
                // line built for CmdIndex 34.
                if (commandResult.Content.Contains("Live packet message, remote information"))
                {
                    string SN = commandResult.SN.ToString();
                    string remote = commandResult.Remote.ToString();
                    try
                    {
                        WebSocketLoader._NewegisteredDevices.Remove(SN);
                    }
                    catch (Exception cb)
                    {
                    }
                    WebSocketLoader._NewegisteredDevices.Add(SN, remote);
                }
            }
        }

        #endregion
    }
}
