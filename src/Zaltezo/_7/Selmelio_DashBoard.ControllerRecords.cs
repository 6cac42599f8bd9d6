/*
 * Handles records that controllers push through mAllocator. MAllocator_TransactionMessage turns
 * each Door8800Transaction into a CommandResult row. Along the way it publishes card punches
 * through static Database fields, a log table and an ERP table, and answers keepalive and
 * connection-test packets through SendCallblack. AddCmdItem then moves each row onto the UI
 * thread, records keepalive senders in deviceKey, and refreshes
 * WebSocketLoader._NewegisteredDevices so it holds the latest remote per SN. GetTCPCommandDetail
 * and GetUDPCommandDetail build reply addressing and return null once _IsClosed is set.
 * MAllocator_TransactionMessageold is a separate handler that also writes body temperatures onto
 * stored punches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataMonitoring;
using DataMonitoring.Model;
using DoNetDrive.Common.Extensions;
using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Core.Connector.TCPServer.Client;
using static DoNetDrive.Protocol.CommandDetailFactory;
using DoNetDrive.Protocol.Door8800;
using DoNetDrive.Protocol.Fingerprint.Data.Transaction;
using DoNetDrive.Protocol.Fingerprint.SystemParameter;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Protocol.Transaction;

namespace Zaltezo._7
{
    public partial class Selmelio_DashBoard : Form, INMain
    {
        /// <summary>
        /// Title of each record kind a controller sends, by its command index (MAllocator_TransactionMessage);
        /// AddCmdItem keeps keepalives out of the list and notes the controller's connection from them.
        /// </summary>
        private static string[] TransactionTypeName = NewTransactionTypeName();

        /// <summary>
        /// Builds the title table read by both handlers. It has 256 slots so any CmdIndex from 0 to
        /// 255 is in range; only indexes 1, 4, 34 and 160 get a title, and any other index leaves
        /// result.Title null.
        /// </summary>
        private static string[] NewTransactionTypeName()
        {
            string[] names = new string[256];
            names[1] = "Reading card records";
            names[4] = "Body temperature records";
            // AddCmdItem compares Title against this exact text to spot keepalives, so the two
            // strings must stay identical.
            names[34] = "Keep alive package";
            names[160] = "Connect test";
            return names;
        }

        /// <summary>
        /// The record texts MAllocator_TransactionMessage writes into the command list (English; the same
        /// texts as MAllocator_TransactionMessageold and DashBoardZK).
        /// </summary>
        private static readonly Dictionary<string, string> mLanguage = new Dictionary<string, string>()
        {
            { "TransactionMessage0", "Srno：" },
            { "TransactionMessage1", " event：" },
            { "TransactionMessage2", "；time：" },
            { "TransactionMessage3", "User code：" },
            { "TransactionMessage4", "；Access type：" },
            { "TransactionMessage5", "；Photo：" },
            { "TransactionMessage5_0", "No" },
            { "TransactionMessage5_1", "Yes" },
            { "TransactionMessage8", " Live packet message, remote information：" },
            { "TransactionMessage9", " Connect test messages, remote information：" }
        };

        /// <summary>
        /// Looks up a record text in mLanguage and falls back to the key itself, so an unknown key
        /// such as "TransactionMessage6" comes back as "TransactionMessage6".
        /// </summary>
        private static string GetLanguage(string key)
        {
            string text;
            return mLanguage.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted SQL literal it is
        /// concatenated into, so O'Brien becomes O''Brien. A null value becomes an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Handles one pushed record. It builds the row text, does per-kind work (card punch
        /// storage, keepalive key update, reply packets) and ends by handing the row to AddCmdItem.
        /// </summary>
        private void MAllocator_TransactionMessage(INConnectorDetail connector, DoNetDrive.Core.Data.INData EventData)
        {
            string sRemoteIP;
            int iRemotePort;
            DoNetDrive.Protocol.Fingerprint.Test.Model.CommandResult result = default(DoNetDrive.Protocol.Fingerprint.Test.Model.CommandResult);
            // The connector is switched to forcible connect when it isn't already. This runs
            // before the _IsClosed check, so it also happens after the form closes.
            INConnector conn = mAllocator.GetConnector(connector);
            if (conn != null)
            {
                if (!conn.IsForciblyConnect())
                {
                    conn.OpenForciblyConnect();
                }
            }
            if (_IsClosed) return;
            // The record is cast with as and used without a null check, so every EventData
            // reaching here must be a Door8800Transaction.
            Door8800Transaction fcTrn = EventData as Door8800Transaction;
            StringBuilder sb = new StringBuilder();
            INTransaction evt = fcTrn.EventData;
            bool bIsUDP = false;
            ConnectorModel model = new ConnectorModel();
            string detailType, detailName, remoteText;
            // Server-side TCP connections take the address from Remote. Every other connector is
            // read as a TCPClientDetail, registered through AddDevic and marked bIsUDP, which
            // later makes SendCallblack reply by IP and port instead of by connection key.
            if (connector is TCPServerClientDetail)
            {
                TCPClientDetail serverClient = (TCPServerClientDetail)connector;
                sRemoteIP = serverClient.Remote.Addr;
                iRemotePort = serverClient.Remote.Port;
                model.RemoteIP = serverClient.Remote.Addr;
                model.Password = "FFFFFFFF";
                model.SN = fcTrn.SN;
                model.RemotePort = serverClient.Remote.Port;
            }
            else
            {
                bIsUDP = true;
                TCPClientDetail client = connector as TCPClientDetail;
                sRemoteIP = client.Addr;
                iRemotePort = client.Port;
                model.RemoteIP = client.Addr;
                model.Password = "FFFFFFFF";
                model.SN = fcTrn.SN;
                model.RemotePort = client.Port;
                AddDevic(model);
            }
            // Title comes from the CmdIndex table, so it is "Keep alive package" for index 34.
            result.Title = TransactionTypeName[fcTrn.CmdIndex];
            result.SN = fcTrn.SN;
            GetConnectorDetail(connector, out detailType, out detailName, out remoteText);
            result.Remote = remoteText;
            result.Time = fcTrn.EventData.TransactionDate.ToDateTimeStr();
            result.Timemill = "-";
            // On a keepalive, the connection key is saved as DeviceKey on the mst_machineType1 row
            // whose MachineIp equals the SN. Database errors are swallowed so the reply below is
            // still sent.
            if (fcTrn.CmdIndex == 34)
            {
                try
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        AccessDataBase.InsertData("update  mst_machineType1 set   DeviceKey='" + SqlValue(connector.GetKey()) + "' where MachineIp='" + SqlValue(fcTrn.SN) + "'  ");
                    }
                    else
                    {
                        Database.ExecuteTextDataTable(Database._WF_APPLICATION, "update  mst_machineType1 set   DeviceKey='" + SqlValue(connector.GetKey()) + "' where MachineIp='" + SqlValue(fcTrn.SN) + "'  ");
                    }
                }
                catch (Exception)
                {
                }
            }
            // Indexes up to 4 produce "Srno：<serial>；". The event part is added only when
            // TransactionType is below 4, taking the code's name from
            // frmRecord.mTransactionCodeNameList[type][code], for example " event：1(<name>)；time："
            // followed by the date in yyyy-MM-dd HH:mm:ss.
            if (fcTrn.CmdIndex <= 4)
            {
                sb.Append(GetLanguage("TransactionMessage0")).Append(evt.SerialNumber).Append("；");
                if (evt.TransactionType < 4)
                {
                    string[] codeNames = frmRecord.mTransactionCodeNameList[evt.TransactionType];
                    sb.Append(GetLanguage("TransactionMessage1")).Append(evt.TransactionCode).Append("(").Append(codeNames[evt.TransactionCode]).Append(")");
                    sb.Append(GetLanguage("TransactionMessage2")).Append(evt.TransactionDate.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                sb.AppendLine();
                if (fcTrn.CmdIndex == 1)
                {
                    // For index 1 the record must be a CardTransaction; user code, access type and
                    // "Yes"/"No" for Photo == 1 are appended.
                    CardTransaction cardtrn = evt as CardTransaction;
                    sb.Append(GetLanguage("TransactionMessage3")).Append(cardtrn.UserCode.ToString());
                    sb.Append(GetLanguage("TransactionMessage4")).Append(cardtrn.Accesstype.ToString());
                    string photoYes = GetLanguage("TransactionMessage5_1");
                    string photoNo = GetLanguage("TransactionMessage5_0");
                    sb.Append(GetLanguage("TransactionMessage5")).Append(cardtrn.Photo == 1 ? photoYes : photoNo);
                    DateTime punchDate = cardtrn.TransactionDate;
                    string enrollId = Database.sReplicate1(cardtrn.UserCode.ToString(), 8);
                    // The punch is published through static Database fields (time as dd-MM-yyyy
                    // HH:mm:ss, SN, padded user code, RealtimeEvent 1, index 9). Each card record
                    // overwrites what the previous one left.
                    Database.punchtime = punchDate.ToString("dd-MM-yyyy HH:mm:ss");
                    Database.deviceid = fcTrn.SN;
                    Database.enrollid = enrollId;
                    Database.RealtimeEvent = 1;
                    Database.index = 9;
                    string deviceSn = fcTrn.SN;
                    string remote = result.Remote.ToString();
                    try
                    {
                        // The entry is removed before Add so a repeat SN replaces its remote
                        // instead of being added twice. An exception from Remove is ignored.
                        WebSocketLoader._NewegisteredDevices.Remove(fcTrn.SN);
                    }
                    catch (Exception)
                    {
                    }
                    WebSocketLoader._NewegisteredDevices.Add(fcTrn.SN, remote);
                    // Maps the transaction code to a verify mode for the log: 1 is card, 2 Finger,
                    // 3 Face, 10 pwd, and any other code leaves it empty. For example, code 3
                    // gives "Face".
                    string verifyMode = "";
                    if (cardtrn.TransactionCode == 1)
                    {
                        verifyMode = "card";
                    }
                    else if (cardtrn.TransactionCode == 3)
                    {
                        verifyMode = "Face";
                    }
                    else if (cardtrn.TransactionCode == 10)
                    {
                        verifyMode = "pwd";
                    }
                    else if (cardtrn.TransactionCode == 2)
                    {
                        verifyMode = "Finger";
                    }
                    // The returned log id is kept because the photo download below runs only when
                    // it is above zero.
                    int logId = savelogindb("Reading card records", WebSocketLoader.sReplicate1(cardtrn.UserCode.ToString(), 8), cardtrn.TransactionDate, "", verifyMode, deviceSn, cardtrn.RecordSerialNumber.ToString());
                    // Finds the machine row whose MachineIp is the SN. The aliases swap names, so
                    // pwd is read as Machineip and MachineIp as Devicesrno. machineNo defaults to
                    // "1", the ERP insert happens only when a row exists, and any error is
                    // swallowed.
                    try
                    {
                        string machineIp = "";
                        string deviceSrNo = "";
                        string machineNo = "1";
                        DataTable machines = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            machines = AccessDataBase.GetDataTable("select pwd as Machineip,MachineIp as Devicesrno,MachineNo  from Mst_MachineType1 where MachineIp='" + SqlValue(deviceSn) + "'");
                        }
                        else
                        {
                            machines = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select  pwd as Machineip,MachineIp as Devicesrno,MachineNo  from Mst_MachineType1 where MachineIp='" + SqlValue(deviceSn) + "'");
                        }
                        if (machines.Rows.Count > 0)
                        {
                            deviceSrNo = machines.Rows[0]["Devicesrno"].ToString();
                            machineIp = machines.Rows[0]["Machineip"].ToString();
                            machineNo = machines.Rows[0]["MachineNo"].ToString();
                        }
                        if (machines.Rows.Count > 0)
                        {
                            ERPtable.insert_DatainERP(WebSocketLoader.sReplicate1(cardtrn.UserCode.ToString(), 8), machineNo, machineIp, deviceSrNo, cardtrn.TransactionDate);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // For records with a photo, the download runs through Invoke on the UI thread
                    // because it touches txtDownloadUserCode and pictureBox57. Database.tempresult
                    // and DOwnloadPhotosrno are set to the log id and record serial before
                    // downloadphoto is called.
                    if (cardtrn.Photo == 1 && logId > 0)
                    {
                        Invoke(new Action(() =>
                        {
                            Database.tempresult = logId.ToString();
                            txtDownloadUserCode.Text = cardtrn.SerialNumber.ToString();
                            Database.DOwnloadPhotosrno = cardtrn.SerialNumber.ToString();
                            INCommandDetail commandDetail;
                            // In UDP mode the command detail comes from
                            // DashBoardZK.GetCommandDetails with the model built above. Otherwise
                            // it addresses the TCP connection by its key, which yields null if the
                            // form has closed.
                            if (Program.mode.Trim() == "UDP")
                            {
                                commandDetail = DashBoardZK.GetCommandDetails(model);
                            }
                            else
                            {
                                commandDetail = GetTCPCommandDetail(fcTrn.SN, "FFFFFFFF", connector.GetKey());
                            }
                            try
                            {
                                pictureBox57.Image = null;
                            }
                            catch (Exception)
                            {
                            }
                            downloadphoto(connector, commandDetail, fcTrn.SN, cardtrn.SerialNumber.ToString());
                        }));
                    }
                }
            }
            // Keepalive text uses TransactionMessage8, whose wording AddCmdItem searches for.
            // Keepalive and test packets are both answered through SendCallblack.
            if (fcTrn.CmdIndex == 34)
            {
                sb.Append(fcTrn.SN).Append(GetLanguage("TransactionMessage8")).Append(remoteText);
                SendCallblack(bIsUDP, fcTrn, sRemoteIP, iRemotePort, connector.GetKey());
            }
            if (fcTrn.CmdIndex == 160)
            {
                SendCallblack(bIsUDP, fcTrn, sRemoteIP, iRemotePort, connector.GetKey());
                sb.Append(fcTrn.SN).Append(GetLanguage("TransactionMessage9")).Append(remoteText);
            }
            // Rows for all kinds, keepalives included, go to AddCmdItem, which decides what the
            // grid shows.
            result.Content = sb.ToString();
            AddCmdItem(result);
        }

        /// <summary>
        /// Separate handler for the same records. Card lines carry no "Srno" prefix and no verify
        /// mode, the punch time uses dd-MM-yyyy hh:mm, body temperature records (index 4) update
        /// stored punches, and UDP keepalives and tests fill txtUDPPort and txtSN.
        /// </summary>
        private void MAllocator_TransactionMessageold(INConnectorDetail connector, DoNetDrive.Core.Data.INData EventData)
        {
            int iRemotePort;
            DoNetDrive.Protocol.Fingerprint.Test.Model.CommandResult result = default(DoNetDrive.Protocol.Fingerprint.Test.Model.CommandResult);
            INConnector conn = mAllocator.GetConnector(connector);
            if (conn != null)
            {
                if (!conn.IsForciblyConnect())
                {
                    conn.OpenForciblyConnect();
                }
            }
            if (_IsClosed) return;
            Door8800Transaction fcTrn = EventData as Door8800Transaction;
            StringBuilder sb = new StringBuilder();
            INTransaction evt = fcTrn.EventData;
            string sRemoteIP;
            bool bIsUDP = false;
            string detailType, detailName, remoteText;
            if (connector is TCPServerClientDetail)
            {
                TCPClientDetail serverClient = (TCPServerClientDetail)connector;
                sRemoteIP = serverClient.Remote.Addr;
                iRemotePort = serverClient.Remote.Port;
            }
            else
            {
                bIsUDP = true;
                TCPClientDetail client = connector as TCPClientDetail;
                sRemoteIP = client.Addr;
                iRemotePort = client.Port;
            }
            result.Title = TransactionTypeName[fcTrn.CmdIndex];
            result.SN = fcTrn.SN;
            GetConnectorDetail(connector, out detailType, out detailName, out remoteText);
            result.Remote = remoteText;
            result.Time = fcTrn.EventData.TransactionDate.ToDateTimeStr();
            result.Timemill = "-";
            // Here every connector, including server-side ones (which are TCPClientDetail as the
            // cast above shows), is registered through AddDevic using the detail's own Addr and
            // Port.
            TCPClientDetail clientDetail = connector as TCPClientDetail;
            ConnectorModel model = new ConnectorModel();
            model.RemoteIP = clientDetail.Addr;
            model.Password = "FFFFFFFF";
            model.SN = fcTrn.SN;
            model.RemotePort = clientDetail.Port;
            AddDevic(model);
            if (fcTrn.CmdIndex <= 4)
            {
                if (evt.TransactionType < 4)
                {
                    string[] codeNames = frmRecord.mTransactionCodeNameList[evt.TransactionType];
                    sb.Append(" event：").Append(evt.TransactionCode).Append("(").Append(codeNames[evt.TransactionCode]).Append(")");
                    sb.Append("；time：").Append(evt.TransactionDate.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                sb.AppendLine();
                if (fcTrn.CmdIndex == 1)
                {
                    CardTransaction cardtrn = evt as CardTransaction;
                    DateTime punchDate = cardtrn.TransactionDate;
                    string enrollId = Database.sReplicate1(cardtrn.UserCode.ToString(), 8);
                    Database.punchtime = punchDate.ToString("dd-MM-yyyy hh:mm");
                    Database.deviceid = fcTrn.SN;
                    Database.enrollid = enrollId;
                    Database.RealtimeEvent = 1;
                    string deviceSn = fcTrn.SN;
                    string remote = result.Remote.ToString();
                    try
                    {
                        WebSocketLoader._NewegisteredDevices.Remove(fcTrn.SN);
                    }
                    catch (Exception)
                    {
                    }
                    WebSocketLoader._NewegisteredDevices.Add(fcTrn.SN, remote);
                    string verifyMode = "";
                    savelogindb("Reading card records", WebSocketLoader.sReplicate1(cardtrn.UserCode.ToString(), 8), cardtrn.TransactionDate, "", verifyMode, deviceSn, cardtrn.RecordSerialNumber.ToString());
                }
                if (fcTrn.CmdIndex == 4)
                {
                    // AddCmdItem looks for this "Body Temprature Srno：" prefix to refresh the
                    // device map, so the spelling must match there.
                    sb.Append("Body Temprature Srno：").Append(evt.SerialNumber).Append("；");
                    BodyTemperatureTransaction tempTrn = evt as BodyTemperatureTransaction;
                    string recordNo = tempTrn.SerialNumber.ToString();
                    string deviceSn = fcTrn.SN;
                    string temperature = tempTrn.BodyTemperature.ToString();
                    string rawTemperature = temperature;
                    // The raw reading is split after two digits and one decimal is kept, so 365
                    // becomes "36.5 C". The value needs at least three characters, otherwise
                    // Substring throws before the try below.
                    string formatted = rawTemperature.Substring(0, 2);
                    formatted = formatted + "." + rawTemperature.Substring(2, 1) + " C";
                    temperature = formatted;
                    Database.temp = formatted;
                    try
                    {
                        DataTable punches = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            Database.deviceid = fcTrn.SN;
                            // Finds the stored punch whose id is the record serial and whose
                            // DeviceIp_Srno is the SN, newest first. Access formats date and time
                            // with format(). The other branch uses Convert styles 103 (dd/mm/yyyy)
                            // and 108 (hh:mm:ss) and runs against Database.constr.
                            punches = AccessDataBase.GetDataTable("Select  Tran_MachineRawPunchId, cardno, format(punchdatetime,'dd-MM-yyyy') as date1, format(punchdatetime,'hh:mm:ss') as time1 from  Tran_MachineRawPunch Where id='" + SqlValue(recordNo) + "'  and DeviceIp_Srno=  '" + SqlValue(fcTrn.SN) + "' order by  punchdatetime desc ");
                        }
                        else
                        {
                            punches = Database.ExecuteTextDataTable(Database.constr, "Select   Tran_MachineRawPunchId,cardno,Convert(char(10),punchdatetime,103) as date1,Convert(char(8),punchdatetime,108) as time1 from  Tran_MachineRawPunch Where id='" + SqlValue(recordNo) + "'   and   DeviceIp_Srno=  '" + SqlValue(fcTrn.SN) + "'  order by  punchdatetime desc");
                        }
                        // Only when a punch is found is its temp column updated and the punch
                        // republished through Database fields.
                        if (punches.Rows.Count > 0)
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                AccessDataBase.InsertData("update  Tran_MachineRawPunch set temp='" + SqlValue(temperature) + "' Where id='" + SqlValue(recordNo) + "'  and  DeviceIp_Srno ='" + SqlValue(deviceSn) + "'  ");
                                string cardNo;
                                try
                                {
                                    Database.tempresult = punches.Rows[0]["Tran_MachineRawPunchId"].ToString();
                                    // These writes sit inside a try, so an exception here is
                                    // ignored and the cardno read still runs. In the Access branch
                                    // Database.deviceid ends as the SN, after briefly being "1".
                                    txtDownloadUserCode.Text = recordNo;
                                    Database.DOwnloadPhotosrno = recordNo;
                                }
                                catch (Exception)
                                {
                                }
                                cardNo = punches.Rows[0]["cardno"].ToString();
                                Database.punchtime = punches.Rows[0]["date1"].ToString() + " " + punches.Rows[0]["time1"].ToString();
                                Database.deviceid = "1";
                                Database.enrollid = cardNo;
                                Database.temp = formatted;
                                Database.deviceid = fcTrn.SN;
                            }
                            else
                            {
                                Database.ExecuteText(Database.constr, "update  Tran_MachineRawPunch set temp='" + SqlValue(temperature) + "' Where id='" + SqlValue(recordNo) + "' and  DeviceIp_Srno ='" + SqlValue(deviceSn) + "'");
                                string cardNo;
                                try
                                {
                                    Database.tempresult = punches.Rows[0]["Tran_MachineRawPunchId"].ToString();
                                    Database.DOwnloadPhotosrno = recordNo;
                                }
                                catch (Exception)
                                {
                                }
                                cardNo = punches.Rows[0]["cardno"].ToString();
                                Database.punchtime = punches.Rows[0]["date1"].ToString() + " " + punches.Rows[0]["time1"].ToString();
                                // In this branch Database.deviceid is left at "1".
                                Database.deviceid = "1";
                                Database.enrollid = cardNo;
                                Database.temp = formatted;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            if (fcTrn.CmdIndex == 34)
            {
                sb.Append(fcTrn.SN).Append(GetLanguage("TransactionMessage8")).Append(remoteText);
                SendCallblack(bIsUDP, fcTrn, sRemoteIP, iRemotePort, connector.GetKey());
            }
            if (fcTrn.CmdIndex == 160)
            {
                SendCallblack(bIsUDP, fcTrn, sRemoteIP, iRemotePort, connector.GetKey());
                sb.Append(fcTrn.SN).Append(GetLanguage("TransactionMessage9")).Append(remoteText);
            }
            // Both operands are bool, so & gives the same result as &&. The text boxes are written
            // through Invoke because this handler can run off the UI thread.
            if ((fcTrn.CmdIndex == 34 || fcTrn.CmdIndex == 160) & bIsUDP)
            {
                Invoke(new Action(() =>
                {
                    txtUDPPort.Text = iRemotePort.ToString();
                    txtSN.Text = fcTrn.SN;
                }));
            }
            result.Content = sb.ToString();
            AddCmdItem(result);
        }

        /// <summary>
        /// Queues a SendConnectTestResponse addressed back to the sender. UDP connectors are
        /// addressed by remote IP and port, TCP server clients by connection key. If the form is
        /// closed, the detail passed in is null.
        /// </summary>
        private void SendCallblack(bool bIsUDP, Door8800Transaction fcTrn, string sRemoteIP, int iRemotePort, string ConnKey)
        {
            INCommandDetail commandDetail;
            if (bIsUDP)
                commandDetail = GetUDPCommandDetail(fcTrn.SN, "FFFFFFFF", sRemoteIP, iRemotePort);
            else
                commandDetail = GetTCPCommandDetail(fcTrn.SN, "FFFFFFFF", ConnKey);
            SendConnectTestResponse response = new SendConnectTestResponse(commandDetail);
            AddCommand(response);
        }

        /// <summary>
        /// TCP addressing uses the connection key and a port of 0, since the key alone identifies
        /// the connection.
        /// </summary>
        private INCommandDetail GetTCPCommandDetail(string sSN, string sPassword, string sKey)
        {
            if (_IsClosed) return null;
            return GetCommandDetail(ConnectType.TCPServerClient, sSN, sPassword, sKey, 0);
        }

        /// <summary>
        /// UDP addressing needs the remote address and port because there is no connection key to
        /// reuse.
        /// </summary>
        private INCommandDetail GetUDPCommandDetail(string sSN, string sPassword, string sRemote, int iPort)
        {
            if (_IsClosed) return null;
            return GetCommandDetail(ConnectType.UDPClient, sSN, sPassword, sRemote, iPort);
        }

        /// <summary>
        /// Adds one row to dgvResult. When called from another thread it re-invokes itself on the
        /// UI thread, so the rest always runs there.
        /// </summary>
        private void AddCmdItem(DoNetDrive.Protocol.Fingerprint.Test.Model.CommandResult commandResult)
        {
            if (dgvResult.InvokeRequired)
            {
                Invoke(new Action(() => AddCmdItem(commandResult)));
            }
            else
            {
                // Keepalives record the sender's remote in deviceKey only on the first keepalive
                // from an SN; later keepalives do not change it. Because this already runs on the
                // UI thread, the inner Invoke runs the delegate directly.
                if (commandResult.Title == "Keep alive package")
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        if (!deviceKey.ContainsKey(commandResult.SN))
                        {
                            deviceKey.Add(commandResult.SN, commandResult.Remote);
                        }
                    });
                }
                // Keepalives are kept out of the grid. Other rows are inserted at index 0, so the
                // newest record is at the top.
                if (commandResult.Title != "Keep alive package") dgvResult.Rows.Insert(0, commandResult.Title, commandResult.Content, commandResult.SN, commandResult.Remote, commandResult.Time, commandResult.Timemill);
                // Matches the prefix written by MAllocator_TransactionMessageold for temperature
                // records and refreshes the SN's remote, removing it first so Add replaces an
                // existing entry.
                if (commandResult.Content.Contains("Body Temprature Srno："))
                {
                    string sn = commandResult.SN.ToString();
                    string remote = commandResult.Remote.ToString();
                    try
                    {
                        WebSocketLoader._NewegisteredDevices.Remove(sn);
                    }
                    catch (Exception)
                    {
                    }
                    WebSocketLoader._NewegisteredDevices.Add(sn, remote);
                }
                // Matches the TransactionMessage8 wording, so changing that text in mLanguage
                // stops keepalives from refreshing _NewegisteredDevices here.
                if (commandResult.Content.Contains("Live packet message, remote information"))
                {
                    string sn = commandResult.SN.ToString();
                    string remote = commandResult.Remote.ToString();
                    try
                    {
                        WebSocketLoader._NewegisteredDevices.Remove(sn);
                    }
                    catch (Exception)
                    {
                    }
                    WebSocketLoader._NewegisteredDevices.Add(sn, remote);
                }
            }
        }
    }
}
