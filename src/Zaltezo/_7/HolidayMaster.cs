// HolidayMaster: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (BridelinDashBoardZK.cs:609; DashBoardZK.LanguageAndNavigation.cs:656; RealtimeDashBoardNepal.StartupAndMenu.cs:350;
// RealtimeDashBoardZK.StartupAndMenu.cs:449; SampleWelcome.LoadAndMenus.cs:883; SampleWelcome.TimersAndHover.cs:1012,1286; SampleWelcome.SectionsAndTiles.cs:453;
// Selmelio_DashBoard.cs:222) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class HolidayMaster : Form
    {
        public HolidayMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HolidayMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "HolidayMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HolidayMaster";
            this.ResumeLayout(false);
        }
    }
}
