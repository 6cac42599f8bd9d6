// UploadFromUsb: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (BridelinDashBoardZK.cs:627; DashBoardZK.LanguageAndNavigation.cs:676; RealtimeDashBoardNepal.StartupAndMenu.cs:363;
// RealtimeDashBoardZK.StartupAndMenu.cs:467; SampleWelcome.LoadAndMenus.cs:1233; SampleWelcome.SectionsAndTiles.cs:67,271,527;
// Selmelio_DashBoard.cs:238) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class UploadFromUsb : Form
    {
        public UploadFromUsb()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UploadFromUsb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "UploadFromUsb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UploadFromUsb";
            this.ResumeLayout(false);
        }
    }
}
