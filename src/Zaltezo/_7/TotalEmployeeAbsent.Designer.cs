namespace Zaltezo._7
{
    partial class TotalEmployeeAbsent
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

        private void InitializeComponent()
        {
            this.pictureBox_Cancel = new System.Windows.Forms.PictureBox();
            this.panel1_Border = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.gv_TotalEmployeeAbsent = new System.Windows.Forms.DataGridView();
            this.panel1_Grid = new System.Windows.Forms.Panel();
            this.txtSearchEmp = new System.Windows.Forms.TextBox();
            this.panel2_button = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cancel)).BeginInit();
            this.panel1_Border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_TotalEmployeeAbsent)).BeginInit();
            this.panel1_Grid.SuspendLayout();
            this.panel2_button.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Cancel
            // 
            this.pictureBox_Cancel.Location = new System.Drawing.Point(1504, 10);
            this.pictureBox_Cancel.Name = "pictureBox_Cancel";
            this.pictureBox_Cancel.Size = new System.Drawing.Size(17, 19);
            this.pictureBox_Cancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Cancel.TabIndex = 1;
            this.pictureBox_Cancel.TabStop = false;
            // 
            // panel1_Border
            // 
            this.panel1_Border.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1_Border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Border.Controls.Add(this.lblTitle);
            this.panel1_Border.Location = new System.Drawing.Point(11, 10);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new System.Drawing.Size(964, 23);
            this.panel1_Border.TabIndex = 13;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(6, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(153, 15);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Total Employee Absent";
            // 
            // gv_TotalEmployeeAbsent
            // 
            this.gv_TotalEmployeeAbsent.AllowUserToAddRows = false;
            this.gv_TotalEmployeeAbsent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_TotalEmployeeAbsent.BackgroundColor = System.Drawing.Color.White;
            this.gv_TotalEmployeeAbsent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_TotalEmployeeAbsent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_TotalEmployeeAbsent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gv_TotalEmployeeAbsent.Location = new System.Drawing.Point(0, 18);
            this.gv_TotalEmployeeAbsent.Name = "gv_TotalEmployeeAbsent";
            this.gv_TotalEmployeeAbsent.ReadOnly = true;
            this.gv_TotalEmployeeAbsent.Size = new System.Drawing.Size(962, 243);
            this.gv_TotalEmployeeAbsent.TabIndex = 1;
            // 
            // panel1_Grid
            // 
            this.panel1_Grid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1_Grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Grid.Controls.Add(this.gv_TotalEmployeeAbsent);
            this.panel1_Grid.Controls.Add(this.txtSearchEmp);
            this.panel1_Grid.Location = new System.Drawing.Point(11, 32);
            this.panel1_Grid.Name = "panel1_Grid";
            this.panel1_Grid.Size = new System.Drawing.Size(964, 263);
            this.panel1_Grid.TabIndex = 15;
            // 
            // txtSearchEmp
            // 
            this.txtSearchEmp.BackColor = System.Drawing.Color.PaleTurquoise;
            this.txtSearchEmp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchEmp.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSearchEmp.Location = new System.Drawing.Point(0, 0);
            this.txtSearchEmp.Name = "txtSearchEmp";
            this.txtSearchEmp.Size = new System.Drawing.Size(962, 20);
            this.txtSearchEmp.TabIndex = 0;
            this.txtSearchEmp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchEmp_MouseClick);
            this.txtSearchEmp.TextChanged += new System.EventHandler(this.txtSearchEmp_TextChanged);
            this.txtSearchEmp.MouseEnter += new System.EventHandler(this.txtSearchEmp_MouseEnter);
            this.txtSearchEmp.MouseLeave += new System.EventHandler(this.txtSearchEmp_MouseLeave);
            // 
            // panel2_button
            // 
            this.panel2_button.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_button.Controls.Add(this.btnClose);
            this.panel2_button.Location = new System.Drawing.Point(11, 295);
            this.panel2_button.Name = "panel2_button";
            this.panel2_button.Size = new System.Drawing.Size(964, 45);
            this.panel2_button.TabIndex = 20;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Location = new System.Drawing.Point(406, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(113, 35);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(1236, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 15);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // TotalEmployeeAbsent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(985, 351);
            this.Controls.Add(this.panel2_button);
            this.Controls.Add(this.panel1_Grid);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.panel1_Border);
            this.Controls.Add(this.pictureBox_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(195, 260);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TotalEmployeeAbsent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Total Employee Absent";
            this.Load += new System.EventHandler(this.TotalEmployeeAbsent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cancel)).EndInit();
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_TotalEmployeeAbsent)).EndInit();
            this.panel1_Grid.ResumeLayout(false);
            this.panel1_Grid.PerformLayout();
            this.panel2_button.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBox_Cancel;
        private System.Windows.Forms.Panel panel1_Border;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView gv_TotalEmployeeAbsent;
        private System.Windows.Forms.Panel panel1_Grid;
        private System.Windows.Forms.TextBox txtSearchEmp;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel2_button;
        private System.Windows.Forms.Button btnClose;
    }
}
