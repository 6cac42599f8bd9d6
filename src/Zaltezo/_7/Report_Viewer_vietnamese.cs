/*
 * Hosts a ReportViewer in a window whose title is set by the current language and then has the
 * chosen report's name added. The viewer is refreshed once at load. The resize and size-limit
 * handlers each resize the viewer to the form's full width and height.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class Report_Viewer_vietnamese : Form
    {
        public static System.String comp_name;
        public static System.String comp_address;
        public static System.String comp_phone;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.ComponentModel.IContainer components = null;

        public Report_Viewer_vietnamese()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report definitions are not in this program: the viewer opens titled with the report
        /// that the calling form chose in GlobalVariable.ReportName.
        /// </summary>
        private void Report_Viewer_Load(object sender, EventArgs e)
        {
            // SetLanguage must run before the name is appended, because it replaces Text outright;
            // reversed, the report name would be overwritten.
            SetLanguage();
            this.Text = this.Text + " - " + GlobalVariable.ReportName;
            reportViewer1.RefreshReport();
        }
        private void Report_Viewer_ResizeEnd(object sender, EventArgs e)
        {
            // Uses the form's outer size, so the viewer matches the whole window rather than only
            // its client area.
            reportViewer1.Width = this.Width;
            reportViewer1.Height = this.Height;
        }

        private void Report_Viewer_MaximumSizeChanged(object sender, EventArgs e)
        {
            reportViewer1.Width = this.Width;
            reportViewer1.Height = this.Height;

        }

        private void Report_Viewer_MinimumSizeChanged(object sender, EventArgs e)
        {
            reportViewer1.Width = this.Width;
            reportViewer1.Height = this.Height;
        }

        void SetLanguage()
        {
           // Any other language value leaves the title as InitializeComponent set it; the match is
           // exact and case-sensitive.
           if(Database.language=="English")
            {
                this.Text ="View Report";
            }
            else if (Database.language == "Arabic")
            {
                this.Text ="عرض التقرير";
            }
            else if (Database.language == "Persian")
            {
                this.Text = "مشاهده گزارش";
            }
        }

    }
}
