namespace Zaltezo._7
{
    partial class ChangehardwareAdmin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1_Border = new System.Windows.Forms.Panel();
            this.lblChangePAss = new System.Windows.Forms.Label();
            this.panel2_button = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.txtOld = new System.Windows.Forms.TextBox();
            this.lblOld = new System.Windows.Forms.Label();
            this.panel11_Title = new System.Windows.Forms.Panel();
            this.lbl_C_P1 = new System.Windows.Forms.Label();
            this.lbl_N = new System.Windows.Forms.Label();
            this.txtNew = new System.Windows.Forms.TextBox();
            this.groupBox1_Password = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2_Mainn = new System.Windows.Forms.Panel();
            this.panel1_Border.SuspendLayout();
            this.panel2_button.SuspendLayout();
            this.panel11_Title.SuspendLayout();
            this.groupBox1_Password.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2_Mainn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1_Border
            // 
            this.panel1_Border.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1_Border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Border.Controls.Add(this.lblChangePAss);
            this.panel1_Border.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1_Border.Location = new System.Drawing.Point(0, 0);
            this.panel1_Border.Margin = new System.Windows.Forms.Padding(4);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new System.Drawing.Size(1368, 30);
            this.panel1_Border.TabIndex = 13;
            this.panel1_Border.TabStop = true;
            // 
            // lblChangePAss
            // 
            this.lblChangePAss.AutoSize = true;
            this.lblChangePAss.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangePAss.ForeColor = System.Drawing.Color.White;
            this.lblChangePAss.Location = new System.Drawing.Point(5, 5);
            this.lblChangePAss.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChangePAss.Name = "lblChangePAss";
            this.lblChangePAss.Size = new System.Drawing.Size(152, 19);
            this.lblChangePAss.TabIndex = 7;
            this.lblChangePAss.Text = "Change Password";
            // 
            // panel2_button
            // 
            this.panel2_button.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_button.Controls.Add(this.button1);
            this.panel2_button.Controls.Add(this.btnClose);
            this.panel2_button.Controls.Add(this.btn_Save);
            this.panel2_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2_button.Location = new System.Drawing.Point(0, 376);
            this.panel2_button.Margin = new System.Windows.Forms.Padding(4);
            this.panel2_button.Name = "panel2_button";
            this.panel2_button.Size = new System.Drawing.Size(1368, 49);
            this.panel2_button.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(48)))), ((int)(((byte)(44)))));
            this.button1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(596, 2);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(145, 41);
            this.button1.TabIndex = 1;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(48)))), ((int)(((byte)(44)))));
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(741, 2);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(145, 41);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.btn_Save.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(451, 2);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(145, 41);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = false;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // txtOld
            // 
            this.txtOld.Location = new System.Drawing.Point(41, 95);
            this.txtOld.Margin = new System.Windows.Forms.Padding(4);
            this.txtOld.Multiline = false;
            this.txtOld.Name = "txtOld";
            this.txtOld.PasswordChar = '*';
            this.txtOld.Size = new System.Drawing.Size(300, 24);
            this.txtOld.TabIndex = 0;
            // 
            // lblOld
            // 
            this.lblOld.AutoSize = true;
            this.lblOld.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOld.Location = new System.Drawing.Point(45, 78);
            this.lblOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(117, 17);
            this.lblOld.TabIndex = 83;
            this.lblOld.Text = "Old Password *";
            // 
            // panel11_Title
            // 
            this.panel11_Title.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel11_Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11_Title.Controls.Add(this.lbl_C_P1);
            this.panel11_Title.Location = new System.Drawing.Point(0, 37);
            this.panel11_Title.Margin = new System.Windows.Forms.Padding(4);
            this.panel11_Title.Name = "panel11_Title";
            this.panel11_Title.Size = new System.Drawing.Size(1369, 24);
            this.panel11_Title.TabIndex = 89;
            this.panel11_Title.TabStop = true;
            // 
            // lbl_C_P1
            // 
            this.lbl_C_P1.AutoSize = true;
            this.lbl_C_P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_C_P1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_C_P1.ForeColor = System.Drawing.Color.White;
            this.lbl_C_P1.Location = new System.Drawing.Point(0, 0);
            this.lbl_C_P1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_C_P1.Name = "lbl_C_P1";
            this.lbl_C_P1.Size = new System.Drawing.Size(270, 18);
            this.lbl_C_P1.TabIndex = 0;
            this.lbl_C_P1.Text = "Change Hardware Setup Password";
            // 
            // lbl_N
            // 
            this.lbl_N.AutoSize = true;
            this.lbl_N.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_N.Location = new System.Drawing.Point(392, 78);
            this.lbl_N.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_N.Name = "lbl_N";
            this.lbl_N.Size = new System.Drawing.Size(128, 17);
            this.lbl_N.TabIndex = 83;
            this.lbl_N.Text = "NEW Password *";
            // 
            // txtNew
            // 
            this.txtNew.Location = new System.Drawing.Point(388, 95);
            this.txtNew.Margin = new System.Windows.Forms.Padding(4);
            this.txtNew.Multiline = false;
            this.txtNew.Name = "txtNew";
            this.txtNew.PasswordChar = '*';
            this.txtNew.Size = new System.Drawing.Size(300, 24);
            this.txtNew.TabIndex = 1;
            // 
            // groupBox1_Password
            // 
            this.groupBox1_Password.Controls.Add(this.txtNew);
            this.groupBox1_Password.Controls.Add(this.lbl_N);
            this.groupBox1_Password.Controls.Add(this.panel11_Title);
            this.groupBox1_Password.Controls.Add(this.lblOld);
            this.groupBox1_Password.Controls.Add(this.txtOld);
            this.groupBox1_Password.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1_Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1_Password.Location = new System.Drawing.Point(0, 0);
            this.groupBox1_Password.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1_Password.Name = "groupBox1_Password";
            this.groupBox1_Password.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1_Password.Size = new System.Drawing.Size(1366, 148);
            this.groupBox1_Password.TabIndex = 0;
            this.groupBox1_Password.TabStop = false;
            this.groupBox1_Password.Enter += new System.EventHandler(this.groupBox1_Password_Enter);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox1_Password);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1368, 376);
            this.panel1.TabIndex = 0;
            // 
            // panel2_Mainn
            // 
            this.panel2_Mainn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_Mainn.Controls.Add(this.panel1_Border);
            this.panel2_Mainn.Controls.Add(this.panel1);
            this.panel2_Mainn.Controls.Add(this.panel2_button);
            this.panel2_Mainn.Location = new System.Drawing.Point(4, 4);
            this.panel2_Mainn.Margin = new System.Windows.Forms.Padding(4);
            this.panel2_Mainn.Name = "panel2_Mainn";
            this.panel2_Mainn.Size = new System.Drawing.Size(1370, 427);
            this.panel2_Mainn.TabIndex = 14;
            // 
            // ChangehardwareAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1379, 436);
            this.Controls.Add(this.panel2_Mainn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangehardwareAdmin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ChangePasswordAdmin";
            this.Load += new System.EventHandler(this.ChangePasswordAdmin_Load);
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            this.panel2_button.ResumeLayout(false);
            this.panel11_Title.ResumeLayout(false);
            this.panel11_Title.PerformLayout();
            this.groupBox1_Password.ResumeLayout(false);
            this.groupBox1_Password.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2_Mainn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1_Border;
        private System.Windows.Forms.Panel panel2_button;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Label lblChangePAss;
        private System.Windows.Forms.TextBox txtOld;
        private System.Windows.Forms.Label lblOld;
        private System.Windows.Forms.Panel panel11_Title;
        private System.Windows.Forms.Label lbl_C_P1;
        private System.Windows.Forms.Label lbl_N;
        private System.Windows.Forms.TextBox txtNew;
        private System.Windows.Forms.GroupBox groupBox1_Password;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel2_Mainn;
    }
}
