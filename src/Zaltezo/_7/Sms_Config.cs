// Sms_Config: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (BridelinDashBoardZK.cs:545; DashBoardZK.LanguageAndNavigation.cs:596; RealtimeDashBoardNepal.StartupAndMenu.cs:299;
// RealtimeDashBoardZK.StartupAndMenu.cs:396; SampleWelcome.TimersAndHover.cs:75; SampleWelcome.SectionsAndTiles.cs:227; Selmelio_DashBoard.cs:170) only
// open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class Sms_Config : Form
    {
        public Sms_Config()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Sms_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "Sms_Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sms_Config";
            this.ResumeLayout(false);
        }
    }
}
