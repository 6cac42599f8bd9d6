// DailyAccessReport: the program's own screen, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (BridelinDashBoardZK.cs:497,690; DashBoardZK.LanguageAndNavigation.cs:554,736;
// RealtimeDashBoardNepal.StartupAndMenu.cs:264,408; RealtimeDashBoardZK.StartupAndMenu.cs:359,517; SampleWelcome.SectionsAndTiles.cs:392;
// Selmelio_DashBoard.cs:131,290) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class DailyAccessReport : Form
    {
        public DailyAccessReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DailyAccessReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "DailyAccessReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DailyAccessReport";
            this.ResumeLayout(false);
        }
    }
}
