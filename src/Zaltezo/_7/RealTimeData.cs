// RealTimeData: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (DashBoardZK.ControllerCommands.cs:810,816,822,829; Selmelio_DashBoard.PunchAndMenus.cs:860) only open it: this is its
// plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class RealTimeData : Form
    {
        public RealTimeData()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RealTimeData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "RealTimeData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RealTimeData";
            this.ResumeLayout(false);
        }
    }
}
