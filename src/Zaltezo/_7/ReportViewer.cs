/*
 * Hosts a Windows Forms window whose setup runs through InitializeComponent.
 */
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace Zaltezo._7
{
    public partial class ReportViewer : Form
    {
        public ReportViewer()
        {
            InitializeComponent();
           
        }
    }
}
