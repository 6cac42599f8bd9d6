// Stand-in for the DoNetDrive controller SDK: commands, command details and their events.
// A command is sent by ConnectorAllocator.AddCommand over the detail's connector; the controller's
// reply becomes the command's result (getResult) and raises CommandCompleteEvent on the detail.
using System;
using DoNetDrive.Core.Connector;

namespace DoNetDrive.Core.Command
{
    /// <summary>What a command sends besides its name.</summary>
    public interface INCommandParameter
    {
    }

    /// <summary>What a command read back from the controller.</summary>
    public interface INCommandResult
    {
    }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(INCommand command, INCommandDetail commandDetail)
        {
            Command = command;
            CommandDetail = commandDetail;
        }

        public INCommand Command { get; private set; }

        public INCommandDetail CommandDetail { get; private set; }
    }

    public interface INCommandEvent
    {
        /// <summary>Raised when a command sent with this detail has its controller's answer.</summary>
        event INCommandEvent.CommandCompleteEventEventHandler CommandCompleteEvent;

        public delegate void CommandCompleteEventEventHandler(object sender, CommandEventArgs e);
    }

    public interface INCommandDetail : INCommandEvent
    {
        /// <summary>Where the command goes.</summary>
        INConnectorDetail Connector { get; }

        /// <summary>Milliseconds to wait for the controller's answer to one try.</summary>
        int Timeout { get; set; }

        /// <summary>How many more tries after the first one times out.</summary>
        int RestartCount { get; set; }

        object UserData { get; set; }

        /// <summary>When the last command sent with this detail was sent (MinValue before).</summary>
        DateTime BeginTime { get; }

        /// <summary>When the last command sent with this detail was answered (MinValue before).</summary>
        DateTime EndTime { get; }
    }

    public interface INCommand
    {
        INCommandDetail CommandDetail { get; }

        INCommandParameter Parameter { get; }

        /// <summary>The controller's answer, null until the command completes.</summary>
        INCommandResult getResult();

        int getProcessStep();

        int getProcessMax();
    }

    /// <summary>Address, password and timing of a command; raises CommandCompleteEvent.</summary>
    public abstract class AbstractCommandDetail : INCommandDetail
    {
        protected AbstractCommandDetail(INConnectorDetail connector)
        {
            Connector = connector;
            Timeout = 600;
            RestartCount = 3;
            BeginTime = DateTime.MinValue;
            EndTime = DateTime.MinValue;
        }

        public event INCommandEvent.CommandCompleteEventEventHandler CommandCompleteEvent;

        public INConnectorDetail Connector { get; set; }

        public int Timeout { get; set; }

        public int RestartCount { get; set; }

        public object UserData { get; set; }

        public DateTime BeginTime { get; internal set; }

        public DateTime EndTime { get; internal set; }

        /// <summary>Puts the controller address (SN, password) into an outgoing command message.</summary>
        internal abstract void WriteAddress(WireMessage message);

        internal void RaiseCommandComplete(INCommand command)
        {
            var handler = CommandCompleteEvent;
            if (handler != null) handler(this, new CommandEventArgs(command, this));
        }
    }
}

namespace DoNetDrive.Core
{
    using DoNetDrive.Core.Command;

    /// <summary>A command: its wire name, what it sends, and how it reads the controller's answer.</summary>
    public abstract class AbstractCommand : INCommand
    {
        private INCommandResult mResult;
        private int mStep;

        protected AbstractCommand(INCommandDetail detail, INCommandParameter parameter)
        {
            CommandDetail = detail;
            Parameter = parameter;
        }

        public INCommandDetail CommandDetail { get; internal set; }

        public INCommandParameter Parameter { get; private set; }

        public string CommandName
        {
            get { return GetType().Name; }
        }

        public INCommandResult getResult()
        {
            return mResult;
        }

        public int getProcessStep()
        {
            return mStep;
        }

        public int getProcessMax()
        {
            return 1;
        }

        /// <summary>The command's name on the wire (see ConnectorAllocator.cs).</summary>
        internal abstract string WireCommand { get; }

        /// <summary>Adds the command's parameters to the outgoing message.</summary>
        internal virtual void WriteParameter(WireMessage message)
        {
        }

        /// <summary>Builds the result from the controller's reply.</summary>
        internal virtual INCommandResult ReadResult(WireMessage reply)
        {
            return null;
        }

        internal void SetResult(INCommandResult result)
        {
            mResult = result;
            mStep = 1;
        }
    }
}
