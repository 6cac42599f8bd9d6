// BranchMaster: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (BridelinDashBoardZK.cs:571; DashBoardZK.LanguageAndNavigation.cs:620; DashBoardZK.cs:1047,1053,1059,1065;
// RealtimeDashBoardNepal.StartupAndMenu.cs:320; RealtimeDashBoardZK.StartupAndMenu.cs:419; SampleWelcome.LoadAndMenus.cs:718;
// SampleWelcome.SectionsAndTiles.cs:412,435; Selmelio_DashBoard.cs:191) only open it: this is its plainest working form, with
// nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class BranchMaster : Form
    {
        public BranchMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BranchMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "BranchMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BranchMaster";
            this.ResumeLayout(false);
        }
    }
}
