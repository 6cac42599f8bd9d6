// Daily: the program's own screen, missing from the first commit, which neither holds it nor tells what it shows.
// Its callers (BridelinDashBoardZK.cs:525; DashBoardZK.LanguageAndNavigation.cs:578; RealtimeDashBoardNepal.StartupAndMenu.cs:284;
// RealtimeDashBoardZK.StartupAndMenu.cs:381; SampleWelcome.LoadAndMenus.cs:525; SampleWelcome.TimersAndHover.cs:386; SampleWelcome.SectionsAndTiles.cs:84;
// Selmelio_DashBoard.cs:155) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class Daily : Form
    {
        public Daily()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Daily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "Daily";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Daily";
            this.ResumeLayout(false);
        }
    }
}
