/*
 * Hosts a report viewer control in a form. On load, the form sets a window title in the current
 * language, appends the name of the chosen report, and refreshes the viewer. Three size-event
 * handlers each copy the form's outer width and height onto the viewer.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;  
using System.ComponentModel;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class Report_Viewer : Form
    {
       

        public static string comp_name, comp_address, comp_phone;

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.ComponentModel.IContainer components = null;

        public Report_Viewer()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The report definitions are not in this program: the viewer opens titled with the report
        /// that the calling form chose in GlobalVariable.ReportName.
        /// </summary>
        private void Report_Viewer_Load(object sender, EventArgs e)
        {
            // SetLanguage replaces Text, so it must run before the report name is appended; for
            // example, English with report name "Sales" gives "View Report - Sales".
            SetLanguage();
            this.Text = this.Text + " - " + GlobalVariable.ReportName;
            reportViewer1.RefreshReport();
        }

        
        private void Report_Viewer_ResizeEnd(object sender, EventArgs e)
        {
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
            // The comparisons are exact and case-sensitive. Any other value leaves the existing
            // title unchanged, and Load still appends the report name to it.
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
