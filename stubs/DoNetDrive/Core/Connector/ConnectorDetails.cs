// Stand-in for the DoNetDrive controller SDK: connector details (where a connector goes) and the
// connector interfaces. The sockets behind them are in ConnectorAllocator.cs.
using System;
using DotNetty.Buffers;
using DoNetDrive.Core.Command;

namespace DoNetDrive.Core.Connector
{
    public interface INConnectorDetail : ICloneable
    {
        /// <summary>The key the allocator files the connector under.</summary>
        string GetKey();

        /// <summary>"TCPClientConnector", "TCPServerConnector", "TCPServerClientConnector",
        /// "UDPServerConnector" or "UDPServerClientConnector".</summary>
        string GetTypeName();
    }

    public interface INConnector
    {
        INConnectorDetail GetConnectorDetail();

        /// <summary>The local end of the connector's socket.</summary>
        IPDetail LocalAddress();

        bool IsForciblyConnect();

        /// <summary>Keeps the connector open: it is not closed when the other side goes quiet.</summary>
        void OpenForciblyConnect();

        /// <summary>Adds a handle that is given every message the controller sends unasked.</summary>
        void AddRequestHandle(INRequestHandle handle);
    }

    /// <summary>Gets what a controller sends unasked (keepalives, transactions).</summary>
    public interface INRequestHandle
    {
        void DisposeRequest(INConnector connector, IByteBuffer msg);
    }

    /// <summary>A request handle that only looks at what comes in; it takes no action itself.</summary>
    public class ConnectorObserverHandler : INRequestHandle
    {
        public virtual void DisposeRequest(INConnector connector, IByteBuffer msg)
        {
        }
    }

    /// <summary>A connector as the global pool hands it out: sends one command and waits for it.</summary>
    public interface IConnector
    {
        bool ObserveReplyMessage(AbstractCommand command);
    }

    public class IPDetail
    {
        public IPDetail(string addr, int port)
        {
            Addr = addr;
            Port = port;
        }

        public string Addr { get; set; }

        public int Port { get; set; }

        public override string ToString()
        {
            return Addr + ":" + Port;
        }
    }

    public abstract class AbstractConnectorDetail : INConnectorDetail
    {
        public abstract string GetKey();

        public abstract string GetTypeName();

        public virtual object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return GetKey();
        }
    }
}

namespace DoNetDrive.Core.Connector.TCPClient
{
    /// <summary>A TCP connection to a controller's address and port.</summary>
    public class TCPClientDetail : AbstractConnectorDetail
    {
        public TCPClientDetail(string addr, int port)
        {
            Addr = addr;
            Port = port;
            LocalAddr = string.Empty;
        }

        /// <summary>The controller's address.</summary>
        public string Addr { get; set; }

        public int Port { get; set; }

        /// <summary>The local address to bind, empty for any.</summary>
        public string LocalAddr { get; set; }

        /// <summary>The local port to bind, 0 for any.</summary>
        public int LocalPort { get; set; }

        /// <summary>The controller's end as an IPDetail.</summary>
        public virtual IPDetail Remote
        {
            get { return new IPDetail(Addr, Port); }
        }

        public override string GetKey()
        {
            return "TCPClient:" + Addr + ":" + Port;
        }

        public override string GetTypeName()
        {
            return "TCPClientConnector";
        }
    }
}

namespace DoNetDrive.Core.Connector.TCPServer
{
    /// <summary>A TCP server that controllers connect to.</summary>
    public class TCPServerDetail : AbstractConnectorDetail
    {
        public TCPServerDetail(string localAddr, int localPort)
        {
            LocalAddr = localAddr;
            LocalPort = localPort;
        }

        public string LocalAddr { get; set; }

        public int LocalPort { get; set; }

        public override string GetKey()
        {
            return "TCPServer:" + LocalAddr + ":" + LocalPort;
        }

        public override string GetTypeName()
        {
            return "TCPServerConnector";
        }
    }
}

namespace DoNetDrive.Core.Connector.TCPServer.Client
{
    using DoNetDrive.Core.Connector.TCPClient;

    /// <summary>A controller connected to one of our TCP servers, filed under its key.</summary>
    public class TCPServerClientDetail : TCPClientDetail
    {
        private readonly string mKey;

        public TCPServerClientDetail(string key) : base(string.Empty, 0)
        {
            mKey = key;
        }

        public TCPServerClientDetail(string key, IPDetail remote, IPDetail local, int clientID) : base(remote.Addr, remote.Port)
        {
            mKey = key;
            LocalAddr = local.Addr;
            LocalPort = local.Port;
            ClientID = clientID;
        }

        public int ClientID { get; private set; }

        public override string GetKey()
        {
            return mKey;
        }

        public override string GetTypeName()
        {
            return "TCPServerClientConnector";
        }
    }
}

namespace DoNetDrive.Core.Connector.UDP
{
    using DoNetDrive.Core.Connector.TCPClient;

    /// <summary>A UDP socket bound to a local address and port; controllers send to it.</summary>
    public class UDPServerDetail : AbstractConnectorDetail
    {
        public UDPServerDetail(string localAddr, int localPort)
        {
            LocalAddr = localAddr;
            LocalPort = localPort;
        }

        public string LocalAddr { get; set; }

        public int LocalPort { get; set; }

        public override string GetKey()
        {
            return "UDPServer:" + LocalAddr + ":" + LocalPort;
        }

        public override string GetTypeName()
        {
            return "UDPServerConnector";
        }
    }

    /// <summary>A controller reached over UDP (Addr, Port) through the UDP server bound at LocalAddr, LocalPort.</summary>
    public class UDPClientDetail : TCPClientDetail
    {
        public UDPClientDetail(string addr, int port) : base(addr, port)
        {
        }

        public override string GetKey()
        {
            return "UDPClient:" + Addr + ":" + Port;
        }

        public override string GetTypeName()
        {
            return "UDPServerClientConnector";
        }
    }
}
