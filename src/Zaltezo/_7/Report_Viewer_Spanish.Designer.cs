namespace Zaltezo._7
{
    partial class Report_Viewer_Spanish
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report_Viewer_Spanish));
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
            // Report_Viewer_Spanish
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(1505, 730);
            Controls.Add(reportViewer1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "Report_Viewer_Spanish";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Report_Viewer_Spanish";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            MaximumSizeChanged += new System.EventHandler(Report_Viewer_MaximumSizeChanged);
            MinimumSizeChanged += new System.EventHandler(Report_Viewer_MinimumSizeChanged);
            Load += new System.EventHandler(Report_Viewer_Load);
            ResizeEnd += new System.EventHandler(Report_Viewer_ResizeEnd);
            ResumeLayout(false);
        }

        #endregion
    }
}
