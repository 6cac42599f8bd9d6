// customReports: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (BridelinDashBoardZK.AccessTilesAndPunches.cs:65,85; DashBoardZK.LivePunches.cs:517,537;
// RealtimeDashBoardNepal.LivePunches.cs:418,436; RealtimeDashBoardZK.LivePunches.cs:346,365; Selmelio_DashBoard.PunchAndMenus.cs:672) only open
// it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class customReports : Form
    {
        public customReports()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // customReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "customReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "customReports";
            this.ResumeLayout(false);
        }
    }
}
