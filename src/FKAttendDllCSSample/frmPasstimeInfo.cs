// frmPasstimeInfo: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (DashBoardZK.ControllerCommands.cs:847,853; Selmelio_DashBoard.PunchAndMenus.cs:824) only open it: this is its
// plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace FKAttendDllCSSample
{
    public class frmPasstimeInfo : Form
    {
        public frmPasstimeInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmPasstimeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "frmPasstimeInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPasstimeInfo";
            this.ResumeLayout(false);
        }
    }
}
