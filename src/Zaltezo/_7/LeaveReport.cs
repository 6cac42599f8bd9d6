// LeaveReport: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (SampleWelcome.LoadAndMenus.cs:547; SampleWelcome.TimersAndHover.cs:426; SampleWelcome.SectionsAndTiles.cs:78,342) only open it:
// this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class LeaveReport : Form
    {
        public LeaveReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LeaveReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "LeaveReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LeaveReport";
            this.ResumeLayout(false);
        }
    }
}
