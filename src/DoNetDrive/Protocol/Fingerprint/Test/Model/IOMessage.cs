// IOMessage: one row of the device tools' connection log (dgvIO): what went over which channel.
namespace DoNetDrive.Protocol.Fingerprint.Test.Model
{
    public struct IOMessage
    {
        public string Title;

        public string Content;

        /// <summary>The channel type ("UDP Server", "TCP Client" ...).</summary>
        public string Type;

        public string Time;

        public string Remote;

        public string Local;
    }
}
