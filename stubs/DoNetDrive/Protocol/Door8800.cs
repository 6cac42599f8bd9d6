// Stand-in for the DoNetDrive controller SDK: what a controller sends unasked (Door8800Transaction
// and the transaction types), the request handle that decodes it, the command detail that addresses
// a controller (SN, password) and CommandDetailFactory. Wire protocol: Core/ConnectorAllocator.cs.
using System;
using DotNetty.Buffers;
using DoNetDrive.Core;
using DoNetDrive.Core.Command;
using DoNetDrive.Core.Connector;
using DoNetDrive.Core.Connector.TCPClient;
using DoNetDrive.Core.Connector.TCPServer.Client;
using DoNetDrive.Core.Connector.UDP;
using DoNetDrive.Core.Data;
using DoNetDrive.Protocol.Door.Door8800.Data;
using DoNetDrive.Protocol.Fingerprint.Data.Transaction;
using DoNetDrive.Protocol.OnlineAccess;
using DoNetDrive.Protocol.Transaction;

namespace DoNetDrive.Core.Data
{
    /// <summary>Something a controller sent unasked.</summary>
    public interface INData
    {
    }
}

namespace DoNetDrive.Protocol.Transaction
{
    public interface INTransaction
    {
        /// <summary>The record's number in the controller.</summary>
        int SerialNumber { get; }

        /// <summary>1 card/face/finger/password records, 2 door sensor, 3 system (0 otherwise).</summary>
        int TransactionType { get; }

        int TransactionCode { get; }

        DateTime TransactionDate { get; }
    }

    public abstract class AbstractTransaction : INTransaction
    {
        public int SerialNumber { get; set; }

        public int TransactionType { get; set; }

        public int TransactionCode { get; set; }

        public DateTime TransactionDate { get; set; }

        /// <summary>Fills the transaction from a controller's event message.</summary>
        internal virtual void Read(WireMessage msg)
        {
            SerialNumber = msg.Int("serial");
            TransactionType = msg.Int("type");
            TransactionCode = msg.Int("code");
            TransactionDate = msg.Date("date");
        }
    }

    /// <summary>A keepalive, connect test or other message without a record of its own.</summary>
    internal sealed class MessageTransaction : AbstractTransaction
    {
    }
}

namespace DoNetDrive.Protocol.Door.Door8800.Data
{
    using DoNetDrive.Protocol.Transaction;

    /// <summary>A door sensor or system record.</summary>
    public abstract class AbstractDoorTransaction : AbstractTransaction
    {
        /// <summary>The door the record is about.</summary>
        public int Door { get; set; }

        internal override void Read(WireMessage msg)
        {
            base.Read(msg);
            Door = msg.Int("door");
        }
    }

    internal sealed class DoorTransaction : AbstractDoorTransaction
    {
    }
}

namespace DoNetDrive.Protocol.Fingerprint.Data.Transaction
{
    using DoNetDrive.Protocol.Transaction;

    /// <summary>A card, face, fingerprint or password record (CmdIndex 1).</summary>
    public class CardTransaction : AbstractTransaction
    {
        public uint UserCode { get; set; }

        /// <summary>1 in, 2 out.</summary>
        public int Accesstype { get; set; }

        /// <summary>1 when the controller holds a photo of the record (ReadFile type 3).</summary>
        public int Photo { get; set; }

        public int RecordSerialNumber { get; set; }

        internal override void Read(WireMessage msg)
        {
            base.Read(msg);
            UserCode = (uint)msg.Long("userCode");
            Accesstype = msg.Int("accessType");
            Photo = msg.Int("photo");
            RecordSerialNumber = msg.Int("record");
        }
    }

    /// <summary>The body temperature taken with record SerialNumber (CmdIndex 4), in tenths of a degree.</summary>
    public class BodyTemperatureTransaction : AbstractTransaction
    {
        public int BodyTemperature { get; set; }

        internal override void Read(WireMessage msg)
        {
            base.Read(msg);
            BodyTemperature = msg.Int("temp");
        }
    }
}

namespace DoNetDrive.Protocol.Door8800
{
    public static class Door8800Command
    {
        /// <summary>The password of a controller that has none set.</summary>
        public const string NULLPassword = "FFFFFFFF";
    }

    /// <summary>What a controller sent unasked: its SN, the message kind (CmdIndex: 1 record,
    /// 4 body temperature, 34 keepalive, 160 connect test) and the transaction.</summary>
    public class Door8800Transaction : INData
    {
        public Door8800Transaction(string sn, byte cmdType, byte cmdIndex, INTransaction eventData)
        {
            SN = sn;
            CmdType = cmdType;
            CmdIndex = cmdIndex;
            EventData = eventData;
        }

        public string SN { get; private set; }

        public byte CmdType { get; private set; }

        public byte CmdIndex { get; private set; }

        public INTransaction EventData { get; private set; }
    }

    /// <summary>Decodes a controller's unasked message into a Door8800Transaction and hands it to
    /// the allocator's TransactionMessage event. The factory makes the transaction object for
    /// (SN, CmdType, CmdIndex); null uses the library's own types.</summary>
    public class Door8800RequestHandle : INRequestHandle
    {
        private readonly Func<string, byte, byte, AbstractTransaction> mFactory;

        public Door8800RequestHandle(IByteBufferAllocator allocator, Func<string, byte, byte, AbstractTransaction> factory)
        {
            Allocator = allocator;
            mFactory = factory ?? CreateTransaction;
        }

        protected IByteBufferAllocator Allocator { get; private set; }

        public virtual void DisposeRequest(INConnector connector, IByteBuffer msg)
        {
            var conn = connector as ConnectorBase;
            if (conn == null) return;
            var message = WireMessage.Parse(msg.ToString(System.Text.Encoding.UTF8));
            if (message.Str("t") != "event") return;
            string sn = message.Str("sn");
            byte cmdType = (byte)message.Int("cmdType");
            byte cmdIndex = (byte)message.Int("cmdIndex");
            var trn = mFactory(sn, cmdType, cmdIndex) ?? CreateTransaction(sn, cmdType, cmdIndex);
            trn.Read(message);
            conn.Allocator.RaiseTransactionMessage(conn.Detail, new Door8800Transaction(sn, cmdType, cmdIndex, trn));
        }

        private static AbstractTransaction CreateTransaction(string sn, byte cmdType, byte cmdIndex)
        {
            switch (cmdIndex)
            {
                case 1: return new CardTransaction();
                case 2:
                case 3: return new DoorTransaction();
                case 4: return new BodyTemperatureTransaction();
                default: return new MessageTransaction();
            }
        }
    }

    /// <summary>The answer to a keepalive (CmdIndex 34) or connect test (160): tells the controller
    /// the server has it.</summary>
    public class SendConnectTestResponse : AbstractCommand
    {
        public SendConnectTestResponse(INCommandDetail detail) : base(detail, null)
        {
        }

        internal override string WireCommand { get { return "ConnectTestResponse"; } }
    }
}

namespace DoNetDrive.Protocol.OnlineAccess
{
    /// <summary>Addresses one controller: its connector, SN and communication password.</summary>
    public class OnlineAccessCommandDetail : AbstractCommandDetail
    {
        public OnlineAccessCommandDetail(INConnectorDetail connector, string sn, string password) : base(connector)
        {
            SN = sn;
            Password = password;
        }

        public string SN { get; set; }

        public string Password { get; set; }

        internal override void WriteAddress(WireMessage message)
        {
            message["sn"] = SN ?? string.Empty;
            message["pwd"] = Password ?? string.Empty;
        }

        /// <summary>"OnlineAccessCommandDetail &lt;connector key&gt; Timeout:.. SN:.. Password:.."; the SN is the fifth word.</summary>
        public override string ToString()
        {
            return "OnlineAccessCommandDetail " + Connector.GetTypeName() + " " + Connector.GetKey() + " Timeout:" + Timeout + " SN:" + SN + " Password:" + Password;
        }
    }
}

namespace DoNetDrive.Protocol
{
    using DoNetDrive.Core.Connector.TCPServer.Client;

    /// <summary>Builds the command detail for a controller reached one way or another.</summary>
    public static class CommandDetailFactory
    {
        public enum ConnectType
        {
            NONE = 0,
            /// <summary>Serial port (not on this machine).</summary>
            COM,
            /// <summary>UDP to the controller's address and port, through our UDP server.</summary>
            UDP,
            UDPClient,
            /// <summary>TCP connection to the controller's address and port.</summary>
            TCP,
            TCPClient,
            /// <summary>As TCPClient.</summary>
            TCPServer,
            /// <summary>A controller connected to our TCP server, given by its connector key.</summary>
            TCPServerClient,
            /// <summary>TCP to an IPv4 address or host name.</summary>
            V4
        }

        /// <summary>The controller family; every family speaks the same wire protocol here.</summary>
        public enum ControllerType
        {
            NULL = 0,
            Door8800,
            FingerV50,
            I103_FP,
            VStation,
            BW_83012
        }

        /// <summary>addr is the controller's address (for TCPServerClient: the connector key) and
        /// port its port.</summary>
        public static INCommandDetail CreateDetail(ConnectType connectType, string addr, int port, ControllerType controllerType, string sn, string password)
        {
            INConnectorDetail connector;
            switch (connectType)
            {
                case ConnectType.UDP:
                case ConnectType.UDPClient:
                    connector = new UDPClientDetail(addr, port);
                    break;
                case ConnectType.TCPServerClient:
                    connector = new TCPServerClientDetail(addr);
                    break;
                case ConnectType.TCP:
                case ConnectType.TCPClient:
                case ConnectType.TCPServer:
                case ConnectType.V4:
                    connector = new TCPClientDetail(addr, port);
                    break;
                default:
                    throw new NotSupportedException("Connection type " + connectType + " is not available.");
            }
            return new OnlineAccessCommandDetail(connector, sn, password);
        }
    }
}
