// DesignationMaster: the program's own screen, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (BridelinDashBoardZK.cs:577; DashBoardZK.LanguageAndNavigation.cs:626; RealtimeDashBoardNepal.StartupAndMenu.cs:325;
// RealtimeDashBoardZK.StartupAndMenu.cs:424; SampleWelcome.LoadAndMenus.cs:764; SampleWelcome.TimersAndHover.cs:1075,1268; SampleWelcome.SectionsAndTiles.cs:441;
// Selmelio_DashBoard.cs:196) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class DesignationMaster : Form
    {
        public DesignationMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DesignationMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "DesignationMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DesignationMaster";
            this.ResumeLayout(false);
        }
    }
}
