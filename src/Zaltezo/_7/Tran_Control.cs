// Tran_Control: the program's own user control, missing from the first commit, which neither holds it nor tells
// what it shows. Its callers (SampleWelcome.SectionsAndTiles.cs:151) only place it in a panel: this is its plainest working
// form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class Tran_Control : UserControl
    {
        public Tran_Control()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Tran_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tran_Control";
            this.Size = new System.Drawing.Size(480, 320);
            this.ResumeLayout(false);
        }
    }
}
