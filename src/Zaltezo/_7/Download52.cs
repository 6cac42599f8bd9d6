// Download52: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (SampleWelcome.LoadAndMenus.cs:1211) only open it: this is its plainest working form, with nothing
// invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class Download52 : Form
    {
        public Download52()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Download52
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "Download52";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download52";
            this.ResumeLayout(false);
        }
    }
}
