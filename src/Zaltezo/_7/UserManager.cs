// UserManager: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (BridelinDashBoardZK.cs:551; DashBoardZK.LanguageAndNavigation.cs:602; RealtimeDashBoardNepal.StartupAndMenu.cs:304;
// RealtimeDashBoardZK.StartupAndMenu.cs:401; SampleWelcome.TimersAndHover.cs:35,1292; Selmelio_DashBoard.cs:175) only open it: this is its
// plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class UserManager : Form
    {
        public UserManager()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "UserManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UserManager";
            this.ResumeLayout(false);
        }
    }
}
