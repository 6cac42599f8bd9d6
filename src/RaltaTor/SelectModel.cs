// SelectModel: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (BridelinDashBoardZK.cs:510,633; DashBoardZK.LanguageAndNavigation.cs:566,682;
// RealtimeDashBoardNepal.StartupAndMenu.cs:274,368; RealtimeDashBoardZK.StartupAndMenu.cs:369,472; SampleWelcome.SectionsAndTiles.cs:380;
// Selmelio_DashBoard.cs:141,243) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace RaltaTor
{
    public class SelectModel : Form
    {
        public SelectModel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelectModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "SelectModel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectModel";
            this.ResumeLayout(false);
        }
    }
}
