/*
 * Shows a report in an embedded ReportViewer inside a form. On load, the title is set from the
 * language setting, the chosen report name is appended, and the viewer is refreshed. Three
 * handlers keep the viewer the same size as the form.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class Report_Viewer_Spanish : Form
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form rather than held per
        /// window.
        /// </summary>
        public static string comp_name;

        public static string comp_address;

        public static string comp_phone;

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;

        private IContainer components = null;

        public Report_Viewer_Spanish()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The report definitions are not in this program: the viewer opens titled with the report
        /// that the calling form chose in GlobalVariable.ReportName.
        /// </summary>
        private void Report_Viewer_Load(object sender, EventArgs e)
        {
            // Runs before the report name is appended, because it replaces Text outright and would
            // otherwise drop the name.
            SetLanguage();
            this.Text = this.Text + " - " + GlobalVariable.ReportName;
            reportViewer1.RefreshReport();
        }

        private void Report_Viewer_ResizeEnd(object sender, EventArgs e)
        {
            // Copies the form's outer size once dragging ends, so the viewer fills the window.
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

        private void SetLanguage()
        {
            // These are exact, case-sensitive matches; any other value leaves the designer's title
            // in place, and the report name is still appended to it.
            if (Database.language == "English")
            {
                this.Text = "View Report";
            }
            else if (Database.language == "Arabic")
            {
                this.Text = "عرض التقرير";

            }
            else if (Database.language == "Persian")
            {
                this.Text = "مشاهده گزارش";

            }

        }

    }
}
