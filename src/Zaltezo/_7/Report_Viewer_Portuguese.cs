/*
 * Shows a report in a viewer docked to fill the form. Loading sets a title for the current
 * language, appends the report name from GlobalVariable.ReportName and refreshes the viewer. The
 * resize handlers, attached in InitializeComponent, set the viewer's size to the form's size.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Zaltezo._7
{
    public partial class Report_Viewer_Portuguese : Form
    {
        public static string comp_name;
        public static string comp_address;
        public static string comp_phone;

        public Report_Viewer_Portuguese()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report definitions are not in this program: the viewer opens titled with the report
        /// that the calling form chose in GlobalVariable.ReportName.
        /// </summary>
        private void Report_Viewer_Load(object sender, EventArgs e)
        {
            // SetLanguage must run first because it replaces Text; running it after the next line
            // would drop the appended report name.
            SetLanguage();
            this.Text = this.Text + " - " + GlobalVariable.ReportName;
            reportViewer1.RefreshReport();
        }

        private void Report_Viewer_ResizeEnd(object sender, EventArgs e)
        {
            // Form.Width and Height are the outer size, including borders and title bar, not the
            // client area.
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
            // Any other language value keeps the designer title "Report_Viewer", which then gets
            // the report name appended.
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
