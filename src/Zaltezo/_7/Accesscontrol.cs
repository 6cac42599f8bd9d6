// Accesscontrol: the program's own user control, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (SampleWelcome.SectionsAndTiles.cs:361) only place it in a panel: this is its plainest working
// form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class Accesscontrol : UserControl
    {
        public Accesscontrol()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Accesscontrol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Accesscontrol";
            this.Size = new System.Drawing.Size(480, 320);
            this.ResumeLayout(false);
        }
    }
}
