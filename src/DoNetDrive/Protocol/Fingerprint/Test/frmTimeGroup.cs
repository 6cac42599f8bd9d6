// frmTimeGroup: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (Selmelio_DashBoard.ImagePunch.cs:807) only open it through GetForm(INMain): this is its plainest
// working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace DoNetDrive.Protocol.Fingerprint.Test
{
    public class frmTimeGroup : Form
    {
        public frmTimeGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dashboard opens this screen through GetForm, passing itself as the main window.
        /// </summary>
        public static frmTimeGroup GetForm(INMain main)
        {
            return new frmTimeGroup();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTimeGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "frmTimeGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTimeGroup";
            this.ResumeLayout(false);
        }
    }
}
