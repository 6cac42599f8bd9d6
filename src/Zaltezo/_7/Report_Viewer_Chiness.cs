/*
 * Hosts a ReportViewer in a form. On load, the form sets a localized window title, appends the
 * report name held in GlobalVariable.ReportName, and refreshes the viewer. Three event handlers
 * resize the viewer to match the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using Microsoft.Win32;
using Microsoft.Reporting.WinForms;


namespace Zaltezo._7
{
    public partial class Report_Viewer_Chiness : Form
    {
        public static string comp_name;
        public static string comp_address;
        public static string comp_phone;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private IContainer components = null;
              
        public Report_Viewer_Chiness()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report definitions are not in this program: the viewer opens titled with the report
        /// that the calling form chose in GlobalVariable.ReportName.
        /// </summary>
        private void Report_Viewer_Load(object sender, EventArgs e)
        {
            // This call must come before the title line below, because it replaces Text outright;
            // in the other order the report name would be lost.
            SetLanguage();
            this.Text = this.Text + " - " + GlobalVariable.ReportName;
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Width and Height here are the form's outer size, including border and title bar, not its
        /// client area.
        /// </summary>
        private void Report_Viewer_ResizeEnd(object sender, EventArgs e)
        {
            reportViewer1.Width = this.Width;
            reportViewer1.Height = this.Height;
        }

        /// <summary>
        /// This is the same resizing as ResizeEnd, run when the form's size limits change.
        /// </summary>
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

        /// <summary>
        /// Any language value other than these three, including null, leaves the title set by
        /// InitializeComponent.
        /// </summary>
        private void SetLanguage()
        {
            #region Languages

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

            #endregion
        }


    }
}
