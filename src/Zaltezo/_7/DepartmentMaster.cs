// DepartmentMaster: the program's own screen, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (BridelinDashBoardZK.cs:583; DashBoardZK.LanguageAndNavigation.cs:632;
// DashBoardZK.cs:960,966,972,978,984,990,1286,1307,1330; RealtimeDashBoardNepal.StartupAndMenu.cs:330;
// RealtimeDashBoardZK.StartupAndMenu.cs:429; SampleWelcome.LoadAndMenus.cs:741; SampleWelcome.TimersAndHover.cs:1054,1256; SampleWelcome.SectionsAndTiles.cs:429;
// Selmelio_DashBoard.cs:201) only open it: this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class DepartmentMaster : Form
    {
        public DepartmentMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DepartmentMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "DepartmentMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DepartmentMaster";
            this.ResumeLayout(false);
        }
    }
}
