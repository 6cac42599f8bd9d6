// DBConfig: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (BridelinDashBoardZK.cs:558; DashBoardZK.LanguageAndNavigation.cs:608; Program.cs:166,308;
// RealtimeDashBoardNepal.StartupAndMenu.cs:310; RealtimeDashBoardZK.StartupAndMenu.cs:409; SampleWelcome.SectionsAndTiles.cs:567;
// Selmelio_DashBoard.cs:181) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class DBConfig : Form
    {
        public DBConfig()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DBConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "DBConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DBConfig";
            this.ResumeLayout(false);
        }
    }
}
