// OEMMonthly: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (DashBoardZK.LanguageAndNavigation.cs:724) only open it: this is its plainest working form, with nothing
// invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class OEMMonthly : Form
    {
        public OEMMonthly()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OEMMonthly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "OEMMonthly";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OEMMonthly";
            this.ResumeLayout(false);
        }
    }
}
