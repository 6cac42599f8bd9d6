// INMain: the main window of the device tools, as the node forms (HardwareManagement1, the record and
// person screens) see it; Selmelio_DashBoard and DashBoardZK implement it. Written from its callers
// (jq.AddCommand / jq.AddLog / jq.AddCmdLog in HardwareManagement1).
using System.Text;
using DoNetDrive.Core.Command;

namespace DoNetDrive.Protocol.Fingerprint.Test
{
    public interface INMain
    {
        /// <summary>Sends a command to its controller.</summary>
        void AddCommand(INCommand cmd);

        /// <summary>Writes a line to the main window's log.</summary>
        void AddLog(string s);

        /// <summary>Shows a command's outcome in the main window's command list.</summary>
        void AddCmdLog(CommandEventArgs e, string txt);
    }
}
