/*
 * A form that shows a report. On load it sets its caption from Database.language, appends
 * GlobalVariable.ReportName and refreshes the viewer. Three size handlers keep the viewer as large
 * as the form.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Microsoft.Reporting.WinForms;
using System.Net.NetworkInformation;

namespace Zaltezo._7
{
    public partial class Report_Viewer_Arabic : Form
    {
        public static string comp_name;
        public static string comp_address;
        public static string comp_phone;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.ComponentModel.IContainer components = null;
        public Report_Viewer_Arabic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report definitions are not in this program: the viewer opens titled with the report
        /// that the calling form chose in GlobalVariable.ReportName.
        /// </summary>
        private void Report_Viewer_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // This must run after SetLanguage, which replaces Text outright. In English the
            // caption becomes "View Report - " followed by the report name.
            this.Text = this.Text + " - " + GlobalVariable.ReportName;
            reportViewer1.RefreshReport();
        }
        private void Report_Viewer_ResizeEnd(object sender, EventArgs e)
        {
            // The form's Width and Height are its outer size, borders included, and the viewer is
            // set to match them.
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
            // If the language matches none of these values, the existing caption is kept, and the
            // load handler still appends the report name.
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
