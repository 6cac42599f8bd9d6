// frmNodeForm: the base of the device tools' child forms (HardwareManagement1 derives from it). It
// holds the main window (jq) that the child form sends its commands and log lines through.
using System.Windows.Forms;

namespace DoNetDrive.Protocol.Fingerprint.Test
{
    public class frmNodeForm : Form
    {
        /// <summary>The main window this form belongs to.</summary>
        public INMain jq;

        public frmNodeForm()
        {
        }
    }
}
