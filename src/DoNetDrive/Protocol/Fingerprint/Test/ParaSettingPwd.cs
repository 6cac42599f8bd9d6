// ParaSettingPwd: the program's own screen, missing from the first commit, which neither holds it nor tells what
// it shows. Its callers (Selmelio_DashBoard.DeviceTestTab.cs:309) only open it: this is its plainest working form, with
// nothing invented for it.
using System;
using System.Windows.Forms;

namespace DoNetDrive.Protocol.Fingerprint.Test
{
    public class ParaSettingPwd : Form
    {
        public ParaSettingPwd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ParaSettingPwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "ParaSettingPwd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ParaSettingPwd";
            this.ResumeLayout(false);
        }
    }
}
