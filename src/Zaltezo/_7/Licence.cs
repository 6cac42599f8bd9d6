// Licence: the program's own licence window, missing from the first commit. Its callers (oldLogin.cs:99;
// YearlyReport.cs:194; MonthlyUpdated.cs:152; RealtimeDashBoardNepal.StartupAndMenu.cs:541,547,553) open it only when no valid
// licence was found. So it says that there is no valid licence and grants nothing: it has no key entry and sets
// nothing.
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class Licence : Form
    {
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// Set as both AcceptButton and CancelButton, so Enter and Esc also press it, and a modal
        /// caller gets DialogResult.Cancel.
        /// </summary>
        private System.Windows.Forms.Button btnClose;

        public Licence()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button's Cancel DialogResult closes the form only when it is shown with ShowDialog,
        /// so this handler also closes it when it is opened with Show.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(356, 40);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "No valid licence was found.";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(152, 72);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Licence
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(380, 110);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Licence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licence";
            this.ResumeLayout(false);
        }
    }
}
