using Microsoft.Reporting.WinForms;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class Report_Viewer_Portuguese : Form
    {
        /// <summary>
        /// Static, so all open viewers share these values.
        /// </summary>
        public static DataTable subreport = null;
        public static string Year = "";
        public static string FYear = "";
        /// <summary>
        /// Copied once when the class is first used; later changes to Database.dateformat are not
        /// picked up.
        /// </summary>
        public static string sysFormat = Database.dateformat;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report_Viewer));
            reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            SuspendLayout();
            // 
            // reportViewer1
            // 
            reportViewer1.AutoScroll = true;
            reportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportViewer1.DocumentMapWidth = 80;
            reportViewer1.Location = new System.Drawing.Point(0, 0);
            reportViewer1.Margin = new System.Windows.Forms.Padding(200, 3, 200, 3);
            reportViewer1.Name = "reportViewer1";
            reportViewer1.Padding = new System.Windows.Forms.Padding(50, 0, 50, 0);
            reportViewer1.Size = new System.Drawing.Size(1505, 730);
            reportViewer1.TabIndex = 0;
            reportViewer1.ZoomPercent = 150;
            // 
            // Report_Viewer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(1505, 730);
            Controls.Add(reportViewer1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "Report_Viewer";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Report_Viewer";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            MaximumSizeChanged += new System.EventHandler(Report_Viewer_MaximumSizeChanged);
            MinimumSizeChanged += new System.EventHandler(Report_Viewer_MinimumSizeChanged);
            Load += new System.EventHandler(Report_Viewer_Load);
            ResizeEnd += new System.EventHandler(Report_Viewer_ResizeEnd);
            ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.ComponentModel.IContainer components;
    }
}
