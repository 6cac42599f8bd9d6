// EmployeePolicyMaster: the program's own screen, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (BridelinDashBoardZK.cs:595; DashBoardZK.LanguageAndNavigation.cs:644; RealtimeDashBoardNepal.StartupAndMenu.cs:340;
// RealtimeDashBoardZK.StartupAndMenu.cs:439; SampleWelcome.LoadAndMenus.cs:787; SampleWelcome.TimersAndHover.cs:1138; SampleWelcome.SectionsAndTiles.cs:241,465;
// Selmelio_DashBoard.cs:211) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class EmployeePolicyMaster : Form
    {
        public EmployeePolicyMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EmployeePolicyMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "EmployeePolicyMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EmployeePolicyMaster";
            this.ResumeLayout(false);
        }
    }
}
