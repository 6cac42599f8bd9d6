// GenerateShift: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (BridelinDashBoardZK.cs:653; DashBoardZK.LanguageAndNavigation.cs:694; RealtimeDashBoardNepal.StartupAndMenu.cs:378;
// RealtimeDashBoardZK.StartupAndMenu.cs:487; SampleWelcome.LoadAndMenus.cs:1037; SampleWelcome.TimersAndHover.cs:1304; SampleWelcome.SectionsAndTiles.cs:304,503;
// Selmelio_DashBoard.cs:260) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class GenerateShift : Form
    {
        public GenerateShift()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GenerateShift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "GenerateShift";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GenerateShift";
            this.ResumeLayout(false);
        }
    }
}
