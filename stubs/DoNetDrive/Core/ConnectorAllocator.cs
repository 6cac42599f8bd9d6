// Stand-in for the DoNetDrive controller SDK (FCARD access controllers and fingerprint/face terminals):
// ConnectorAllocator opens connectors on real sockets and carries commands to a controller and its
// answers and unasked messages back. The device at the other end is stubs/devices/Controller.
//
// Wire protocol (the stand-in's own, plain): every message is one JSON object, one per line on TCP
// ('\n' ends it) and one per datagram on UDP. Binary data (photos, feature codes) is Base64.
//   command  SDK -> controller  {"t":"cmd","id":7,"cmd":"ReadSN","sn":"<SN>","pwd":"FFFFFFFF", ...parameters}
//   reply    controller -> SDK  {"t":"reply","id":7,"ok":true, ...results}  or  {"t":"reply","id":7,"ok":false,"err":"password|sn|<text>"}
//   progress controller -> SDK  {"t":"progress","id":7}   (the command is being worked on: keep waiting)
//   event    controller -> SDK  {"t":"event","sn":"<SN>","cmdIndex":34,"date":"yyyy-MM-dd HH:mm:ss"}            keepalive
//                               {"t":"event","sn":"<SN>","cmdIndex":1,"type":1,"code":1,"userCode":5,"accessType":1,
//                                "photo":0,"serial":12,"record":12,"date":"..."}                                card/face/finger/password record
//                               {"t":"event","sn":"<SN>","cmdIndex":4,"serial":12,"temp":365,"date":"..."}        body temperature of record 12
//   part     either way, UDP only, for a message longer than one datagram:
//                               {"t":"part","pid":"<id>","i":0,"n":3,"d":"<piece of the message text>"}
// Command names and fields: see the command classes (WireCommand, WriteParameter, ReadResult).
// A command not answered within CommandDetail.Timeout ms is sent again up to RestartCount times,
// then CommandTimeout is raised. The controller checks "pwd" against its password (err "password",
// raised as AuthenticationErrorEvent) and "sn" against its SN (err "sn"; ReadSN is answered whatever
// SN it carries, and an empty SN stands for whichever controller is at the other end).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DotNetty.Buffers;
using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Core.Connector.TCPServer;
using DoNetDrive.Core.Connector.TCPServer.Client;
using DoNetDrive.Core.Connector.UDP;
using DoNetDrive.Core.Data;
using DoNetDrive.Protocol.Door8800;

namespace DoNetDrive.Core
{
    /// <summary>
    /// Carries JSON-line commands to controllers over TCP and UDP sockets and routes the
    /// controllers' answers and unasked messages back as events. OpenConnector and AddCommand both
    /// hand their work to the thread pool. For servers and TCP clients, Open builds the matching
    /// ConnectorBase subclass, files it in mConnectors and GlobalConnectorPool through Register,
    /// then starts its receive or accept thread; UDP controllers are instead reached as peers of a
    /// bound UDP server. Execute gives each command a fresh id, parks a PendingCommand under it,
    /// sends the line and waits on its AutoResetEvent, which OnMessage sets when a receive thread
    /// delivers a reply or progress message with that id; event messages go to each connector's
    /// request handles as UTF-8 bytes. Closing a connector runs Unregister, which raises
    /// ConnectorClosedEvent only while the allocator is not disposed and the connector is still the
    /// one filed under its key.
    /// </summary>
    public delegate void TransactionMessageHandler(INConnectorDetail connector, INData EventData);

    public delegate void ConnectorEventHandler(object sender, INConnectorDetail connector);

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class ConnectorAllocator : IDisposable
    {
        private readonly Dictionary<string, ConnectorBase> mConnectors = new Dictionary<string, ConnectorBase>();
        private readonly ConcurrentDictionary<long, PendingCommand> mPending = new ConcurrentDictionary<long, PendingCommand>();
        private long mNextID;
        private bool mDisposed;

        /// <summary>A controller sent something unasked (keepalive, transaction): a Door8800Transaction.</summary>
        public event TransactionMessageHandler TransactionMessage;

        /// <summary>A connector opened (server bound, client connected, controller connected to a TCP server).</summary>
        public event ConnectorEventHandler ConnectorConnectedEvent;

        /// <summary>A connector closed (by CloseConnector or by the other side).</summary>
        public event ConnectorEventHandler ConnectorClosedEvent;

        /// <summary>A connector could not be opened.</summary>
        public event ConnectorEventHandler ConnectorErrorEvent;

        /// <summary>A command has the controller's answer.</summary>
        public event CommandEventHandler CommandCompleteEvent;

        /// <summary>A command was sent or the controller reported it is working on it.</summary>
        public event CommandEventHandler CommandProcessEvent;

        /// <summary>A command could not be sent, or the controller answered with an error.</summary>
        public event CommandEventHandler CommandErrorEvent;

        /// <summary>The controller did not answer a command within Timeout, RestartCount + 1 times.</summary>
        public event CommandEventHandler CommandTimeout;

        /// <summary>The controller refused a command's password.</summary>
        public event CommandEventHandler AuthenticationErrorEvent;

        public ConnectorAllocator()
        {
        }

        /// <summary>Opens the connector in the background; ConnectorConnectedEvent or ConnectorErrorEvent tells how it went.</summary>
        public void OpenConnector(INConnectorDetail detail)
        {
            Task.Run(() => Open(detail));
        }

        /// <summary>Closes the connector filed under the detail's key, if one is open.</summary>
        public void CloseConnector(INConnectorDetail detail)
        {
            ConnectorBase conn;
            lock (mConnectors)
            {
                if (!mConnectors.TryGetValue(detail.GetKey(), out conn)) return;
            }
            conn.Close();
        }

        /// <summary>The open connector filed under the detail's key, or null.</summary>
        public INConnector GetConnector(INConnectorDetail detail)
        {
            if (detail == null) return null;
            lock (mConnectors)
            {
                ConnectorBase conn;
                return mConnectors.TryGetValue(detail.GetKey(), out conn) ? conn : null;
            }
        }

        /// <summary>Sends the command in the background; the answer raises CommandCompleteEvent here and on its detail.</summary>
        public void AddCommand(INCommand command)
        {
            var cmd = command as AbstractCommand;
            if (cmd == null || !(cmd.CommandDetail is AbstractCommandDetail))
                throw new ArgumentException("Not a command of this library, or it has no command detail.");
            Task.Run(() => Execute(cmd, null));
        }

        public void Dispose()
        {
            mDisposed = true;
            List<ConnectorBase> all;
            lock (mConnectors) all = new List<ConnectorBase>(mConnectors.Values);
            foreach (var c in all) c.Close();
        }

        #region connectors

        private ConnectorBase Open(INConnectorDetail detail)
        {
            var existing = GetConnector(detail) as ConnectorBase;
            if (existing != null) return existing;
            ConnectorBase conn = null;
            try
            {
                if (detail is UDPServerDetail)
                {
                    conn = new UdpServerConnector(this, (UDPServerDetail)detail);
                }
                else if (detail is TCPServerDetail)
                {
                    conn = new TcpServerConnector(this, (TCPServerDetail)detail);
                }
                else if (detail is UDPClientDetail)
                {
                    conn = OpenUdpPeer((UDPClientDetail)detail);
                    return conn;
                }
                else if (detail is TCPServerClientDetail)
                {
                    // Only a controller can open these, by connecting to one of our TCP servers.
                    RaiseConnector(ConnectorErrorEvent, detail);
                    return null;
                }
                else if (detail is TCPClientDetail)
                {
                    conn = TcpStreamConnector.Connect(this, (TCPClientDetail)((ICloneable)detail).Clone());
                }
                else
                {
                    RaiseConnector(ConnectorErrorEvent, detail);
                    return null;
                }
            }
            catch (Exception)
            {
                RaiseConnector(ConnectorErrorEvent, detail);
                return null;
            }
            Register(conn);
            conn.Start();
            return conn;
        }

        /// <summary>A UDP controller is reached through the UDP server bound at the detail's local
        /// address and port; when none is bound there, one is bound for it.</summary>
        private ConnectorBase OpenUdpPeer(UDPClientDetail detail)
        {
            UdpServerConnector server = null;
            lock (mConnectors)
            {
                foreach (var c in mConnectors.Values)
                {
                    var s = c as UdpServerConnector;
                    if (s == null) continue;
                    if (detail.LocalPort != 0 && s.LocalEndPoint.Port != detail.LocalPort) continue;
                    if (!string.IsNullOrEmpty(detail.LocalAddr) && !s.Accepts(detail.LocalAddr)) continue;
                    server = s;
                    break;
                }
            }
            if (server == null)
            {
                server = Open(new UDPServerDetail(string.IsNullOrEmpty(detail.LocalAddr) ? "0.0.0.0" : detail.LocalAddr, detail.LocalPort)) as UdpServerConnector;
                if (server == null) return null;
            }
            return server.GetPeer(new IPEndPoint(ResolveAddress(detail.Addr), detail.Port));
        }

        internal static IPAddress ResolveAddress(string addr)
        {
            if (string.IsNullOrEmpty(addr) || addr == "any" || addr == "0.0.0.0") return IPAddress.Any;
            IPAddress ip;
            if (IPAddress.TryParse(addr, out ip)) return ip;
            foreach (var a in Dns.GetHostAddresses(addr))
            {
                if (a.AddressFamily == AddressFamily.InterNetwork) return a;
            }
            throw new SocketException((int)SocketError.HostNotFound);
        }

        internal void Register(ConnectorBase conn)
        {
            lock (mConnectors) mConnectors[conn.Detail.GetKey()] = conn;
            GlobalConnectorPool.Pool.Add(conn);
            RaiseConnector(ConnectorConnectedEvent, conn.Detail);
        }

        internal void Unregister(ConnectorBase conn)
        {
            bool removed;
            lock (mConnectors)
            {
                ConnectorBase current;
                removed = mConnectors.TryGetValue(conn.Detail.GetKey(), out current) && current == conn;
                if (removed) mConnectors.Remove(conn.Detail.GetKey());
            }
            GlobalConnectorPool.Pool.Remove(conn);
            if (removed && !mDisposed) RaiseConnector(ConnectorClosedEvent, conn.Detail);
        }

        private void RaiseConnector(ConnectorEventHandler handler, INConnectorDetail detail)
        {
            if (handler == null) return;
            try { handler(this, detail); }
            catch (Exception) { }
        }

        #endregion

        #region commands

        private sealed class PendingCommand
        {
            public readonly AutoResetEvent Signal = new AutoResetEvent(false);
            public volatile WireMessage Reply;
        }

        /// <summary>Sends the command on its detail's connector (or on the given one) and waits for
        /// the answer; true when the controller answered without error.</summary>
        internal bool Execute(AbstractCommand cmd, ConnectorBase conn)
        {
            var detail = (AbstractCommandDetail)cmd.CommandDetail;
            var args = new CommandEventArgs(cmd, detail);
            if (conn == null) conn = GetConnector(detail.Connector) as ConnectorBase ?? Open(detail.Connector);
            if (conn == null || conn.IsClosed)
            {
                RaiseCommand(CommandErrorEvent, args);
                return false;
            }

            long id = Interlocked.Increment(ref mNextID);
            var msg = new WireMessage();
            msg["t"] = "cmd";
            msg["id"] = id;
            msg["cmd"] = cmd.WireCommand;
            detail.WriteAddress(msg);
            cmd.WriteParameter(msg);
            string line = msg.ToString();

            var pending = new PendingCommand();
            mPending[id] = pending;
            try
            {
                detail.BeginTime = DateTime.Now;
                detail.EndTime = DateTime.MinValue;
                WireMessage reply = null;
                for (int attempt = 0; attempt <= Math.Max(0, detail.RestartCount) && reply == null; attempt++)
                {
                    try
                    {
                        conn.Send(line);
                    }
                    catch (Exception)
                    {
                        RaiseCommand(CommandErrorEvent, args);
                        return false;
                    }
                    RaiseCommand(CommandProcessEvent, args);
                    while (pending.Signal.WaitOne(Math.Max(1, detail.Timeout)))
                    {
                        var r = pending.Reply;
                        if (r.Str("t") == "progress")
                        {
                            RaiseCommand(CommandProcessEvent, args);
                            continue;
                        }
                        reply = r;
                        break;
                    }
                }
                if (reply == null)
                {
                    RaiseCommand(CommandTimeout, args);
                    return false;
                }
                if (!reply.Bool("ok"))
                {
                    RaiseCommand(reply.Str("err") == "password" ? AuthenticationErrorEvent : CommandErrorEvent, args);
                    return false;
                }
                try
                {
                    cmd.SetResult(cmd.ReadResult(reply));
                }
                catch (Exception)
                {
                    // The controller's answer does not fit the command.
                    RaiseCommand(CommandErrorEvent, args);
                    return false;
                }
                detail.EndTime = DateTime.Now;
                RaiseCommand(CommandCompleteEvent, args);
                try { detail.RaiseCommandComplete(cmd); }
                catch (Exception) { }
                return true;
            }
            finally
            {
                PendingCommand removed;
                mPending.TryRemove(id, out removed);
            }
        }

        private void RaiseCommand(CommandEventHandler handler, CommandEventArgs args)
        {
            if (handler == null) return;
            try { handler(this, args); }
            catch (Exception) { }
        }

        /// <summary>One message from a controller.</summary>
        internal void OnMessage(ConnectorBase conn, string line)
        {
            WireMessage msg;
            try { msg = WireMessage.Parse(line); }
            catch (Exception) { return; }
            string t = msg.Str("t");
            if (t == "reply" || t == "progress")
            {
                PendingCommand pending;
                if (mPending.TryGetValue(msg.Long("id"), out pending))
                {
                    pending.Reply = msg;
                    pending.Signal.Set();
                }
                return;
            }
            if (t == "event")
            {
                conn.DisposeRequest(Encoding.UTF8.GetBytes(line));
            }
        }

        internal void RaiseTransactionMessage(INConnectorDetail connector, INData data)
        {
            var handler = TransactionMessage;
            if (handler == null) return;
            try { handler(connector, data); }
            catch (Exception) { }
        }

        #endregion
    }

    #region socket connectors

    /// <summary>An open connector: a socket (or a controller behind a UDP server) that messages go to.</summary>
    internal abstract class ConnectorBase : INConnector, IConnector
    {
        private readonly List<INRequestHandle> mHandles = new List<INRequestHandle>();
        private bool mForcibly;
        private volatile bool mClosed;

        protected ConnectorBase(ConnectorAllocator allocator, INConnectorDetail detail)
        {
            Allocator = allocator;
            Detail = detail;
            // Every connector decodes controller messages as Door8800 transactions unless a
            // Door8800RequestHandle of the caller's own takes that over (AddRequestHandle).
            mHandles.Add(new Door8800RequestHandle(UnpooledByteBufferAllocator.Default, null));
        }

        internal ConnectorAllocator Allocator { get; private set; }

        internal INConnectorDetail Detail { get; private set; }

        internal bool IsClosed { get { return mClosed; } }

        public INConnectorDetail GetConnectorDetail()
        {
            return Detail;
        }

        public abstract IPDetail LocalAddress();

        public bool IsForciblyConnect()
        {
            return mForcibly;
        }

        public void OpenForciblyConnect()
        {
            mForcibly = true;
        }

        public void AddRequestHandle(INRequestHandle handle)
        {
            if (handle == null) return;
            lock (mHandles)
            {
                if (handle is Door8800RequestHandle) mHandles.RemoveAll(h => h is Door8800RequestHandle);
                mHandles.Add(handle);
            }
        }

        public bool ObserveReplyMessage(AbstractCommand command)
        {
            if (command.CommandDetail == null)
                command.CommandDetail = new DoNetDrive.Protocol.OnlineAccess.OnlineAccessCommandDetail(Detail, string.Empty, Door8800Command.NULLPassword);
            return Allocator.Execute(command, this);
        }

        internal void DisposeRequest(byte[] message)
        {
            INRequestHandle[] handles;
            lock (mHandles) handles = mHandles.ToArray();
            foreach (var h in handles)
            {
                try { h.DisposeRequest(this, Unpooled.WrappedBuffer(message)); }
                catch (Exception) { }
            }
        }

        internal virtual void Start()
        {
        }

        internal abstract void Send(string line);

        internal void Close()
        {
            if (mClosed) return;
            mClosed = true;
            try { CloseSocket(); }
            catch (Exception) { }
            Allocator.Unregister(this);
        }

        protected abstract void CloseSocket();

        protected static IPDetail ToIPDetail(EndPoint ep)
        {
            var ip = ep as IPEndPoint;
            return ip == null ? new IPDetail(string.Empty, 0) : new IPDetail(ip.Address.ToString(), ip.Port);
        }
    }

    /// <summary>A bound UDP socket. Each sender becomes a UdpPeerConnector (UDPServerClientConnector).</summary>
    internal sealed class UdpServerConnector : ConnectorBase
    {
        private const int MaxDatagramText = 60000;
        private readonly UdpClient mSocket;
        private readonly Dictionary<string, StringBuilder[]> mParts = new Dictionary<string, StringBuilder[]>();

        public UdpServerConnector(ConnectorAllocator allocator, UDPServerDetail detail) : base(allocator, detail)
        {
            mSocket = new UdpClient(new IPEndPoint(ConnectorAllocator.ResolveAddress(detail.LocalAddr), detail.LocalPort));
            // Room for the pieces of a long message (a photo) arriving back to back.
            mSocket.Client.ReceiveBufferSize = 1 << 20;
            LocalEndPoint = (IPEndPoint)mSocket.Client.LocalEndPoint;
        }

        internal IPEndPoint LocalEndPoint { get; private set; }

        internal bool Accepts(string localAddr)
        {
            var a = ConnectorAllocator.ResolveAddress(localAddr);
            return LocalEndPoint.Address.Equals(IPAddress.Any) || LocalEndPoint.Address.Equals(a);
        }

        public override IPDetail LocalAddress()
        {
            return ToIPDetail(LocalEndPoint);
        }

        internal override void Start()
        {
            var t = new Thread(ReceiveLoop) { IsBackground = true, Name = "UDP " + LocalEndPoint };
            t.Start();
        }

        internal override void Send(string line)
        {
            throw new InvalidOperationException("A UDP server sends only to a controller (UDPClientDetail).");
        }

        internal UdpPeerConnector GetPeer(IPEndPoint remote)
        {
            var detail = new UDPClientDetail(remote.Address.ToString(), remote.Port);
            detail.LocalAddr = ((UDPServerDetail)Detail).LocalAddr;
            detail.LocalPort = LocalEndPoint.Port;
            var existing = Allocator.GetConnector(detail) as UdpPeerConnector;
            if (existing != null && !existing.IsClosed) return existing;
            var peer = new UdpPeerConnector(Allocator, detail, this, remote);
            Allocator.Register(peer);
            return peer;
        }

        internal void SendTo(IPEndPoint remote, string line)
        {
            if (Encoding.UTF8.GetByteCount(line) <= MaxDatagramText)
            {
                var data = Encoding.UTF8.GetBytes(line);
                mSocket.Send(data, data.Length, remote);
                return;
            }
            string pid = Guid.NewGuid().ToString("N");
            int n = (line.Length + MaxDatagramText / 2 - 1) / (MaxDatagramText / 2);
            for (int i = 0; i < n; i++)
            {
                int start = i * (MaxDatagramText / 2);
                var part = new WireMessage();
                part["t"] = "part";
                part["pid"] = pid;
                part["i"] = i;
                part["n"] = n;
                part["d"] = line.Substring(start, Math.Min(MaxDatagramText / 2, line.Length - start));
                var data = Encoding.UTF8.GetBytes(part.ToString());
                mSocket.Send(data, data.Length, remote);
            }
        }

        private void ReceiveLoop()
        {
            while (!IsClosed)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = mSocket.Receive(ref remote);
                }
                catch (SocketException)
                {
                    // On Windows an ICMP "port unreachable" from an earlier send surfaces here.
                    if (IsClosed) return;
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                string line = Encoding.UTF8.GetString(data);
                if (line.StartsWith("{\"t\":\"part\"", StringComparison.Ordinal))
                {
                    line = Reassemble(remote, line);
                    if (line == null) continue;
                }
                var peer = GetPeer(remote);
                Allocator.OnMessage(peer, line);
            }
        }

        private string Reassemble(IPEndPoint remote, string line)
        {
            WireMessage part;
            try { part = WireMessage.Parse(line); }
            catch (Exception) { return null; }
            string key = remote + "/" + part.Str("pid");
            int n = part.Int("n"), i = part.Int("i");
            if (n <= 0 || i < 0 || i >= n) return null;
            lock (mParts)
            {
                StringBuilder[] parts;
                if (!mParts.TryGetValue(key, out parts)) mParts[key] = parts = new StringBuilder[n];
                parts[i] = new StringBuilder(part.Str("d"));
                foreach (var p in parts)
                {
                    if (p == null) return null;
                }
                mParts.Remove(key);
                var whole = new StringBuilder();
                foreach (var p in parts) whole.Append(p);
                return whole.ToString();
            }
        }

        protected override void CloseSocket()
        {
            mSocket.Close();
            // The controllers reached through this socket go with it.
            foreach (var peer in GlobalConnectorPool.Pool.PeersOf(this)) peer.Close();
        }
    }

    /// <summary>A controller that talks to one of our UDP servers.</summary>
    internal sealed class UdpPeerConnector : ConnectorBase
    {
        private readonly IPEndPoint mRemote;

        public UdpPeerConnector(ConnectorAllocator allocator, UDPClientDetail detail, UdpServerConnector server, IPEndPoint remote) : base(allocator, detail)
        {
            Server = server;
            mRemote = remote;
        }

        internal UdpServerConnector Server { get; private set; }

        public override IPDetail LocalAddress()
        {
            return Server.LocalAddress();
        }

        internal override void Send(string line)
        {
            if (Server.IsClosed) throw new ObjectDisposedException("UDP server");
            Server.SendTo(mRemote, line);
        }

        protected override void CloseSocket()
        {
        }
    }

    /// <summary>A TCP listener. Each controller that connects becomes a TcpStreamConnector (TCPServerClientConnector).</summary>
    internal sealed class TcpServerConnector : ConnectorBase
    {
        private readonly TcpListener mListener;
        private int mClientID;

        public TcpServerConnector(ConnectorAllocator allocator, TCPServerDetail detail) : base(allocator, detail)
        {
            mListener = new TcpListener(new IPEndPoint(ConnectorAllocator.ResolveAddress(detail.LocalAddr), detail.LocalPort));
            mListener.Start();
        }

        public override IPDetail LocalAddress()
        {
            return ToIPDetail(mListener.LocalEndpoint);
        }

        internal override void Start()
        {
            var t = new Thread(AcceptLoop) { IsBackground = true, Name = "TCP server " + mListener.LocalEndpoint };
            t.Start();
        }

        private void AcceptLoop()
        {
            while (!IsClosed)
            {
                TcpClient client;
                try
                {
                    client = mListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    if (IsClosed) return;
                    continue;
                }
                var remote = ToIPDetail(client.Client.RemoteEndPoint);
                var local = ToIPDetail(client.Client.LocalEndPoint);
                var detail = new TCPServerClientDetail("TCPServerClient:" + remote, remote, local, Interlocked.Increment(ref mClientID));
                var conn = new TcpStreamConnector(Allocator, detail, client);
                Allocator.Register(conn);
                conn.Start();
            }
        }

        internal override void Send(string line)
        {
            throw new InvalidOperationException("A TCP server sends only to a connected controller (TCPServerClientDetail).");
        }

        protected override void CloseSocket()
        {
            mListener.Stop();
        }
    }

    /// <summary>A TCP connection to a controller: one we opened (TCPClientConnector) or one a
    /// controller opened to our server (TCPServerClientConnector). Messages end with '\n'.</summary>
    internal sealed class TcpStreamConnector : ConnectorBase
    {
        private readonly TcpClient mClient;
        private readonly Stream mStream;
        private readonly object mSendLock = new object();

        public TcpStreamConnector(ConnectorAllocator allocator, TCPClientDetail detail, TcpClient client) : base(allocator, detail)
        {
            mClient = client;
            mStream = client.GetStream();
        }

        internal static TcpStreamConnector Connect(ConnectorAllocator allocator, TCPClientDetail detail)
        {
            TcpClient client;
            if (!string.IsNullOrEmpty(detail.LocalAddr) || detail.LocalPort != 0)
                client = new TcpClient(new IPEndPoint(ConnectorAllocator.ResolveAddress(detail.LocalAddr), detail.LocalPort));
            else
                client = new TcpClient(AddressFamily.InterNetwork);
            try
            {
                client.Connect(ConnectorAllocator.ResolveAddress(detail.Addr), detail.Port);
            }
            catch (Exception)
            {
                client.Close();
                throw;
            }
            var local = (IPEndPoint)client.Client.LocalEndPoint;
            detail.LocalAddr = local.Address.ToString();
            detail.LocalPort = local.Port;
            return new TcpStreamConnector(allocator, detail, client);
        }

        public override IPDetail LocalAddress()
        {
            return ToIPDetail(mClient.Client.LocalEndPoint);
        }

        internal override void Start()
        {
            var t = new Thread(ReadLoop) { IsBackground = true, Name = "TCP " + Detail.GetKey() };
            t.Start();
        }

        private void ReadLoop()
        {
            try
            {
                var reader = new StreamReader(mStream, new UTF8Encoding(false));
                string line;
                while (!IsClosed && (line = reader.ReadLine()) != null)
                {
                    if (line.Length > 0) Allocator.OnMessage(this, line);
                }
            }
            catch (Exception)
            {
            }
            Close();
        }

        internal override void Send(string line)
        {
            var data = Encoding.UTF8.GetBytes(line + "\n");
            lock (mSendLock) mStream.Write(data, 0, data.Length);
        }

        protected override void CloseSocket()
        {
            mClient.Close();
        }
    }

    #endregion
}

namespace DoNetDrive.Core.Connector
{
    /// <summary>Every open connector of every allocator, in the order they opened.</summary>
    public sealed class GlobalConnectorPool
    {
        private readonly List<ConnectorBase> mList = new List<ConnectorBase>();

        private GlobalConnectorPool()
        {
        }

        public static GlobalConnectorPool Pool { get; } = new GlobalConnectorPool();

        /// <summary>The index-th open connector (0 is the first), or null.</summary>
        public IConnector GetConnector(int index)
        {
            lock (mList) return index >= 0 && index < mList.Count ? mList[index] : null;
        }

        internal void Add(ConnectorBase conn)
        {
            lock (mList) mList.Add(conn);
        }

        internal void Remove(ConnectorBase conn)
        {
            lock (mList) mList.Remove(conn);
        }

        internal List<UdpPeerConnector> PeersOf(UdpServerConnector server)
        {
            var result = new List<UdpPeerConnector>();
            lock (mList)
            {
                foreach (var c in mList)
                {
                    var p = c as UdpPeerConnector;
                    if (p != null && p.Server == server) result.Add(p);
                }
            }
            return result;
        }
    }
}
