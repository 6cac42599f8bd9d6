// MonthlyAccessReport: the program's own screen, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (BridelinDashBoardZK.cs:489; DashBoardZK.LanguageAndNavigation.cs:546; RealtimeDashBoardNepal.StartupAndMenu.cs:259;
// RealtimeDashBoardZK.StartupAndMenu.cs:354; SampleWelcome.SectionsAndTiles.cs:404; Selmelio_DashBoard.cs:126) only open it: this is its
// plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class MonthlyAccessReport : Form
    {
        public MonthlyAccessReport()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MonthlyAccessReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "MonthlyAccessReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MonthlyAccessReport";
            this.ResumeLayout(false);
        }
    }
}
