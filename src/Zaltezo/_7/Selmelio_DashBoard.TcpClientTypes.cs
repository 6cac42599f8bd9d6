/*
 * Defines per-connection types for a TCP server speaking the Door8800 protocol. A client detail
 * carries a device SN and its request handler, and the handler records when it last processed a
 * request. Each processed request refreshes that time, and CheckTimeout reports a connection idle
 * for more than 180 seconds.
 */
using System;
using System.Collections.Concurrent;
using System.ServiceProcess;
using System.Windows.Forms;

using DoNetDrive.Common;
using DoNetDrive.Core;
using DoNetDrive.Core.Connector;
using DoNetDrive.Core.Connector.TCPServer;
using DoNetDrive.Core.Connector.TCPServer.Client;
using DoNetDrive.Protocol.Door8800;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Protocol.Transaction;

using Newtonsoft.Json;

using DotNetty.Buffers;

using SuperSocket.SocketBase;
using SuperSocket.SocketBase.Config;
using SuperWebSocket;


using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using AutoUpdaterDotNET;
using System.Windows.Forms.DataVisualization.Charting;

namespace Zaltezo._7 {
    public partial class Selmelio_DashBoard : Form, INMain {
        #region "myTypes"
        /// <summary>
        /// Client record whose local endpoint is fixed as any:0. ToString prints SN followed by the
        /// remote address, or only the remote address when SN is null or empty.
        /// </summary>
        private class MyTCPServerClientDetail : TCPServerClientDetail {
            public string SN;
            internal MyRequestHandle Handle;

            public MyTCPServerClientDetail(string sKey, IPDetail remoteIP, int iClientID) : base(sKey, remoteIP, new IPDetail("any", 0), iClientID) {
            }
            public override string ToString() {
                if (string.IsNullOrEmpty(SN)) {
                    return Remote.ToString();
                }
                return SN + " " + Remote.ToString();
            }
        }
        private class MyRequestHandle : Door8800RequestHandle {
            private string ConnectKey;
            private DateTime KeepaliveTime;
            internal INConnectorDetail ConnDetail;

            /// <summary>
            /// Stores a clone of iDetail rather than the caller's instance, and starts the
            /// keepalive clock at construction so a new handler is not timed out at once.
            /// </summary>
            public MyRequestHandle(IByteBufferAllocator allocator, Func<string, byte, byte, AbstractTransaction> factory, INConnectorDetail iDetail) : base(allocator, factory) {
                ConnectKey = iDetail.GetKey();
                KeepaliveTime = DateTime.Now;
                ConnDetail = (INConnectorDetail)((ICloneable)iDetail).Clone();
            }
            /// <summary>
            /// Refreshes the keepalive time only after base processing returns, so if the base call
            /// throws, the time is not updated.
            /// </summary>
            public override void DisposeRequest(INConnector connector, IByteBuffer msg) {
                base.DisposeRequest(connector, msg);
                KeepaliveTime = DateTime.Now;
            }
            internal bool CheckTimeout() {
                var subSecond = (DateTime.Now - KeepaliveTime).TotalSeconds;
                return subSecond > 180;
            }
        }
        #endregion
    }
}
