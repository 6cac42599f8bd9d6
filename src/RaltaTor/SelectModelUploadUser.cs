// SelectModelUploadUser: the program's own screen, missing from the first commit, which neither holds it nor
// tells what it shows. Its callers (BridelinDashBoardZK.cs:483,639; DashBoardZK.LanguageAndNavigation.cs:540,688;
// RealtimeDashBoardNepal.StartupAndMenu.cs:254,373; RealtimeDashBoardZK.StartupAndMenu.cs:349,477; SampleWelcome.SectionsAndTiles.cs:386;
// Selmelio_DashBoard.cs:120,249) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace RaltaTor
{
    public class SelectModelUploadUser : Form
    {
        public SelectModelUploadUser()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelectModelUploadUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "SelectModelUploadUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectModelUploadUser";
            this.ResumeLayout(false);
        }
    }
}
