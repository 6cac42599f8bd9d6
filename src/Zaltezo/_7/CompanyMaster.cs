// CompanyMaster: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (BridelinDashBoardZK.cs:565; DashBoardZK.LanguageAndNavigation.cs:614;
// DashBoardZK.cs:1125,1131,1137,1280,1318,1324,1336; RealtimeDashBoardNepal.StartupAndMenu.cs:315;
// RealtimeDashBoardZK.StartupAndMenu.cs:414; SampleWelcome.LoadAndMenus.cs:693; SampleWelcome.TimersAndHover.cs:1033,1238; SampleWelcome.SectionsAndTiles.cs:423;
// Selmelio_DashBoard.cs:186) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class CompanyMaster : Form
    {
        public CompanyMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CompanyMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "CompanyMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CompanyMaster";
            this.ResumeLayout(false);
        }
    }
}
