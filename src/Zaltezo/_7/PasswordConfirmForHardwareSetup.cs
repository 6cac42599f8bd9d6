// PasswordConfirmForHardwareSetup: the program's own screen, missing from the first commit, which neither holds
// it nor tells what it shows. Its callers (SampleWelcome.TimersAndHover.cs:1180) only open it: this is its plainest working
// form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class PasswordConfirmForHardwareSetup : Form
    {
        public PasswordConfirmForHardwareSetup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PasswordConfirmForHardwareSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "PasswordConfirmForHardwareSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PasswordConfirmForHardwareSetup";
            this.ResumeLayout(false);
        }
    }
}
