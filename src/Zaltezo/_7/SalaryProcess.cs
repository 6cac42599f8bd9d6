// SalaryProcess: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (BridelinDashBoardZK.cs:702; DashBoardZK.LanguageAndNavigation.cs:748; RealtimeDashBoardNepal.StartupAndMenu.cs:418;
// RealtimeDashBoardZK.StartupAndMenu.cs:527; SampleWelcome.LoadAndMenus.cs:1350; SampleWelcome.SectionsAndTiles.cs:112; Selmelio_DashBoard.cs:301) only
// open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class SalaryProcess : Form
    {
        public SalaryProcess()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SalaryProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "SalaryProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SalaryProcess";
            this.ResumeLayout(false);
        }
    }
}
