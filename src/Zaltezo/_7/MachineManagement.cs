// MachineManagement: the program's own screen, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (BridelinDashBoardZK.cs:615; DashBoardZK.LanguageAndNavigation.cs:662; RealtimeDashBoardNepal.StartupAndMenu.cs:355;
// RealtimeDashBoardZK.StartupAndMenu.cs:454; SampleWelcome.LoadAndMenus.cs:628,1164; SampleWelcome.TimersAndHover.cs:1201,1244;
// SampleWelcome.SectionsAndTiles.cs:459; Selmelio_DashBoard.cs:228) only open it: this is its plainest working form, with
// nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class MachineManagement : Form
    {
        public MachineManagement()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MachineManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "MachineManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MachineManagement";
            this.ResumeLayout(false);
        }
    }
}
