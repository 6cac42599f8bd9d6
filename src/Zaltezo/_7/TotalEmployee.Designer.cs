namespace Zaltezo._7
{
    partial class TotalEmployee
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1_Border = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2_button = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.gv_TotalEmployee = new System.Windows.Forms.DataGridView();
            this.txtSearchEmp = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1_Border.SuspendLayout();
            this.panel2_button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_TotalEmployee)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1_Border
            // 
            this.panel1_Border.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1_Border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Border.Controls.Add(this.lblTitle);
            this.panel1_Border.Location = new System.Drawing.Point(11, 10);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new System.Drawing.Size(958, 23);
            this.panel1_Border.TabIndex = 11;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(1, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(106, 16);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Total Employee";
            // 
            // panel2_button
            // 
            this.panel2_button.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_button.Controls.Add(this.btnClose);
            this.panel2_button.Location = new System.Drawing.Point(11, 326);
            this.panel2_button.Name = "panel2_button";
            this.panel2_button.Size = new System.Drawing.Size(958, 36);
            this.panel2_button.TabIndex = 19;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Location = new System.Drawing.Point(395, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(113, 35);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gv_TotalEmployee
            // 
            this.gv_TotalEmployee.AllowUserToAddRows = false;
            this.gv_TotalEmployee.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_TotalEmployee.BackgroundColor = System.Drawing.Color.White;
            this.gv_TotalEmployee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_TotalEmployee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_TotalEmployee.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gv_TotalEmployee.Location = new System.Drawing.Point(0, 21);
            this.gv_TotalEmployee.Name = "gv_TotalEmployee";
            this.gv_TotalEmployee.ReadOnly = true;
            this.gv_TotalEmployee.Size = new System.Drawing.Size(956, 273);
            this.gv_TotalEmployee.TabIndex = 1;
            this.gv_TotalEmployee.Click += new System.EventHandler(this.gv_TotalEmployee_Click);
            // 
            // txtSearchEmp
            // 
            this.txtSearchEmp.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txtSearchEmp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchEmp.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSearchEmp.Location = new System.Drawing.Point(0, 0);
            this.txtSearchEmp.Name = "txtSearchEmp";
            this.txtSearchEmp.Size = new System.Drawing.Size(956, 20);
            this.txtSearchEmp.TabIndex = 0;
            this.txtSearchEmp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchEmp_MouseClick);
            this.txtSearchEmp.TextChanged += new System.EventHandler(this.txtSearchEmp_TextChanged);
            this.txtSearchEmp.MouseEnter += new System.EventHandler(this.txtSearchEmp_MouseEnter);
            this.txtSearchEmp.MouseLeave += new System.EventHandler(this.txtSearchEmp_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtSearchEmp);
            this.panel1.Controls.Add(this.gv_TotalEmployee);
            this.panel1.Location = new System.Drawing.Point(11, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(958, 296);
            this.panel1.TabIndex = 20;
            // 
            // TotalEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(980, 374);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel1_Border);
            this.Controls.Add(this.panel2_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(200, 260);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TotalEmployee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Total Employee";
            this.Load += new System.EventHandler(this.TotalEmployee_Load);
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            this.panel2_button.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_TotalEmployee)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1_Border;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView gv_TotalEmployee;
        private System.Windows.Forms.TextBox txtSearchEmp;
        private System.Windows.Forms.Panel panel2_button;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
    }
}
