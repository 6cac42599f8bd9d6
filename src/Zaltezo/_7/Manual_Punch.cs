// Manual_Punch: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (BridelinDashBoardZK.cs:659; DashBoardZK.LanguageAndNavigation.cs:700; RealtimeDashBoardNepal.StartupAndMenu.cs:383;
// RealtimeDashBoardZK.StartupAndMenu.cs:492; SampleWelcome.LoadAndMenus.cs:1111; SampleWelcome.SectionsAndTiles.cs:21,253,509;
// Selmelio_DashBoard.cs:265) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class Manual_Punch : Form
    {
        public Manual_Punch()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Manual_Punch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "Manual_Punch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manual_Punch";
            this.ResumeLayout(false);
        }
    }
}
