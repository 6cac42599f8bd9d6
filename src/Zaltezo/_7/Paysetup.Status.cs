/*
 * Adds a static status value to the Paysetup form, shared by all its instances.
 */
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class Paysetup : Form
    {
        public static int status = 0;

    }
}
