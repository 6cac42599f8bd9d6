// DailyAccessActivityTH: the program's own screen, missing from the first commit, which neither holds it nor
// tells what it shows. Its callers (BridelinDashBoardZK.cs:504,516; DashBoardZK.LanguageAndNavigation.cs:560,572;
// RealtimeDashBoardNepal.StartupAndMenu.cs:269,279; RealtimeDashBoardZK.StartupAndMenu.cs:364,374; SampleWelcome.SectionsAndTiles.cs:398;
// Selmelio_DashBoard.cs:136,147) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class DailyAccessActivityTH : Form
    {
        public DailyAccessActivityTH()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DailyAccessActivityTH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "DailyAccessActivityTH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DailyAccessActivityTH";
            this.ResumeLayout(false);
        }
    }
}
