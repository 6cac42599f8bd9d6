// LeaveApplication: the program's own screen, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (BridelinDashBoardZK.TilesAndLivePanel.cs:1293,1299,1305; DashBoardZK.LivePunches.cs:368,374,380;
// RealtimeDashBoardNepal.LivePunches.cs:270,276,283; RealtimeDashBoardZK.LivePunches.cs:196,203,209; SampleWelcome.LoadAndMenus.cs:960;
// SampleWelcome.SectionsAndTiles.cs:16,292,545; Selmelio_DashBoard.PunchAndMenus.cs:549; Selmelio_DashBoard.ImagePunch.cs:592) only open it: this is
// its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class LeaveApplication : Form
    {
        public LeaveApplication()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LeaveApplication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "LeaveApplication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LeaveApplication";
            this.ResumeLayout(false);
        }
    }
}
