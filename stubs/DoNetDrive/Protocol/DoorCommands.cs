// Stand-in for the DoNetDrive controller SDK: the access-controller (Door8800) commands the program
// sends. Each is answered by the controller (wire protocol: Core/ConnectorAllocator.cs).
using System;
using System.Globalization;
using System.Text;
using DoNetDrive.Core;
using DoNetDrive.Core.Command;

namespace DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN
{
    /// <summary>Reads the controller's serial number.</summary>
    public class ReadSN : AbstractCommand
    {
        public ReadSN() : base(null, null)
        {
        }

        public ReadSN(INCommandDetail detail) : base(detail, null)
        {
        }

        internal override string WireCommand { get { return "ReadSN"; } }

        internal override INCommandResult ReadResult(WireMessage reply)
        {
            return new SN_Result(Encoding.ASCII.GetBytes(reply.Str("sn") ?? string.Empty));
        }
    }

    public class SN_Result : INCommandResult
    {
        public SN_Result(byte[] snBuf)
        {
            SNBuf = snBuf;
        }

        /// <summary>The serial number as ASCII bytes.</summary>
        public byte[] SNBuf { get; private set; }
    }
}

namespace DoNetDrive.Protocol.Door.Door8800.SystemParameter.ConnectPassword
{
    /// <summary>Reads the controller's communication password.</summary>
    public class ReadConnectPassword : AbstractCommand
    {
        public ReadConnectPassword() : base(null, null)
        {
        }

        public ReadConnectPassword(INCommandDetail detail) : base(detail, null)
        {
        }

        internal override string WireCommand { get { return "ReadConnectPassword"; } }

        internal override INCommandResult ReadResult(WireMessage reply)
        {
            return new Password_Result(reply.Str("password"));
        }
    }

    /// <summary>Sets the controller's communication password (eight hex digits).</summary>
    public class WriteConnectPassword : AbstractCommand
    {
        public WriteConnectPassword(uint password) : base(null, new Password_Parameter(password.ToString("X8", CultureInfo.InvariantCulture)))
        {
        }

        internal override string WireCommand { get { return "WriteConnectPassword"; } }

        internal override void WriteParameter(WireMessage message)
        {
            message["password"] = ((Password_Parameter)Parameter).Password;
        }
    }

    /// <summary>Puts the controller's communication password back to FFFFFFFF (none).</summary>
    public class ResetConnectPassword : AbstractCommand
    {
        public ResetConnectPassword() : base(null, null)
        {
        }

        internal override string WireCommand { get { return "ResetConnectPassword"; } }
    }

    public class Password_Parameter : INCommandParameter
    {
        public Password_Parameter(string password)
        {
            Password = password;
        }

        public string Password { get; private set; }
    }

    public class Password_Result : INCommandResult
    {
        public Password_Result(string password)
        {
            Password = password;
        }

        public string Password { get; private set; }
    }
}

namespace DoNetDrive.Protocol.Door.Door8800.SystemParameter.Time
{
    /// <summary>Sets the controller's clock.</summary>
    public class WriteDatetime : AbstractCommand
    {
        private readonly DateTime mTime;

        public WriteDatetime(DateTime time) : base(null, null)
        {
            mTime = time;
        }

        internal override string WireCommand { get { return "WriteDatetime"; } }

        internal override void WriteParameter(WireMessage message)
        {
            message["time"] = mTime;
        }
    }
}

namespace DoNetDrive.Protocol.Door.Door8800.Time
{
    /// <summary>Sets the controller's clock to the given time.</summary>
    public class WriteCustomTime : AbstractCommand
    {
        public WriteCustomTime(INCommandDetail detail, WriteCustomTime_Parameter parameter) : base(detail, parameter)
        {
        }

        internal override string WireCommand { get { return "WriteDatetime"; } }

        internal override void WriteParameter(WireMessage message)
        {
            message["time"] = ((WriteCustomTime_Parameter)Parameter).ControllerDate;
        }
    }

    public class WriteCustomTime_Parameter : INCommandParameter
    {
        public WriteCustomTime_Parameter(DateTime controllerDate)
        {
            ControllerDate = controllerDate;
        }

        public DateTime ControllerDate { get; private set; }
    }
}

namespace DoNetDrive.Protocol.Door.Door8800.SystemParameter.Watch
{
    /// <summary>Asks the controller to send its records on this connection as they happen.</summary>
    public class BeginWatch : AbstractCommand
    {
        public BeginWatch(INCommandDetail detail) : base(detail, null)
        {
        }

        internal override string WireCommand { get { return "BeginWatch"; } }
    }
}

namespace DoNetDrive.Protocol.Door.Door8800.Transaction
{
    public enum e_TransactionDatabaseType
    {
        OnCardTransaction = 1,
        OnDoorSensorTransaction = 2,
        OnSystemTransaction = 3
    }

    /// <summary>Deletes every record the controller holds.</summary>
    public class TransactionDatabaseEmpty : AbstractCommand
    {
        public TransactionDatabaseEmpty(INCommandDetail detail) : base(detail, null)
        {
        }

        internal override string WireCommand { get { return "TransactionDatabaseEmpty"; } }
    }
}
