// ManualProcess: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (BridelinDashBoardZK.cs:665; DashBoardZK.LanguageAndNavigation.cs:706; RealtimeDashBoardNepal.StartupAndMenu.cs:388;
// RealtimeDashBoardZK.StartupAndMenu.cs:497; SampleWelcome.LoadAndMenus.cs:1139; SampleWelcome.TimersAndHover.cs:346; SampleWelcome.SectionsAndTiles.cs:118,533;
// Selmelio_DashBoard.cs:270) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class ManualProcess : Form
    {
        public ManualProcess()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ManualProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "ManualProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ManualProcess";
            this.ResumeLayout(false);
        }
    }
}
