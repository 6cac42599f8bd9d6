// frmPerson: the program's own screen, missing from the first commit, which neither holds it nor tells what it
// shows. Its callers (Selmelio_DashBoard.DeviceTestTab.cs:599; Selmelio_DashBoard.ImagePunch.cs:813) only open it through
// GetForm(INMain): this is its plainest working form, with nothing invented for it.
using System;
using System.Windows.Forms;

namespace DoNetDrive.Protocol.Fingerprint.Test
{
    public class frmPerson : Form
    {
        public frmPerson()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dashboard opens this screen through GetForm, passing itself as the main window.
        /// </summary>
        public static frmPerson GetForm(INMain main)
        {
            return new frmPerson();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Name = "frmPerson";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPerson";
            this.ResumeLayout(false);
        }
    }
}
