// WaitForm: the program's own "please wait" window, missing from the first commit. Its callers
// (HardwareManagement1.3/.4/.5/.8/.9/.10/.11/.21.cs; UploadCSV.cs:383,580; LeaveOpening_Entry.cs:645;
// LeaveOpening_Entry_new.2/.3/.5.cs; Mail_Config.cs:339) create it, Show() it, run a long job on the UI thread
// and then Hide() or Close() it. So it paints its message as soon as it is shown, before the job blocks the
// message loop.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class WaitForm : Form
    {
        private System.Windows.Forms.Label lblWait;

        public WaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The callers block the UI thread right after Show(), so the window's pending show and paint messages
        /// are handled here, at once.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (value)
            {
                Application.DoEvents();
                this.Refresh();
            }
        }

        private void InitializeComponent()
        {
            this.lblWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblWait
            // 
            this.lblWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblWait.Name = "lblWait";
            this.lblWait.TabIndex = 0;
            this.lblWait.Text = "Please wait...";
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 100);
            this.ControlBox = false;
            this.Controls.Add(this.lblWait);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WaitForm";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
