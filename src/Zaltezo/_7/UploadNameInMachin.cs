// UploadNameInMachin: the program's own screen, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (SampleWelcome.LoadAndMenus.cs:649) only open it: this is its plainest working form, with
// nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class UploadNameInMachin : Form
    {
        public UploadNameInMachin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UploadNameInMachin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "UploadNameInMachin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UploadNameInMachin";
            this.ResumeLayout(false);
        }
    }
}
