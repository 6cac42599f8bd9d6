// CommandResult: one row of the device tools' command/record list (dgvResult): what happened, on
// which controller, from where and when.
namespace DoNetDrive.Protocol.Fingerprint.Test.Model
{
    public struct CommandResult
    {
        public string Title;

        public string Content;

        public string SN;

        public string Remote;

        public string Time;

        /// <summary>How long the command took, in milliseconds ("-" for a record).</summary>
        public string Timemill;
    }
}
