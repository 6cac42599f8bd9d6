namespace Zaltezo._7
{
    partial class DemoForChecklistBox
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
            this.gv_Holidays = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2_HolidayDetails = new System.Windows.Forms.Panel();
            this.dateTime_Holiday = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHolidayDesc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHoliday = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel11_Title = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkedListBox2_Branch = new System.Windows.Forms.CheckedListBox();
            this.rb_FewBranch = new System.Windows.Forms.RadioButton();
            this.rb_AllBranch = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rb_FewCompany = new System.Windows.Forms.RadioButton();
            this.br_AllCompany = new System.Windows.Forms.RadioButton();
            this.checkedListBox1_Company = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Holidays)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2_HolidayDetails.SuspendLayout();
            this.panel11_Title.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gv_Holidays
            // 
            this.gv_Holidays.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Holidays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Holidays.Dock = System.Windows.Forms.DockStyle.Top;
            this.gv_Holidays.Location = new System.Drawing.Point(0, 0);
            this.gv_Holidays.Name = "gv_Holidays";
            this.gv_Holidays.ReadOnly = true;
            this.gv_Holidays.Size = new System.Drawing.Size(711, 150);
            this.gv_Holidays.TabIndex = 0;
            this.gv_Holidays.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_Holidays_RowHeaderMouseClick);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2_HolidayDetails);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(711, 51);
            this.panel1.TabIndex = 1;
            // 
            // panel2_HolidayDetails
            // 
            this.panel2_HolidayDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_HolidayDetails.Controls.Add(this.dateTime_Holiday);
            this.panel2_HolidayDetails.Controls.Add(this.label3);
            this.panel2_HolidayDetails.Controls.Add(this.txtHolidayDesc);
            this.panel2_HolidayDetails.Controls.Add(this.label1);
            this.panel2_HolidayDetails.Controls.Add(this.txtHoliday);
            this.panel2_HolidayDetails.Controls.Add(this.label2);
            this.panel2_HolidayDetails.Controls.Add(this.panel11_Title);
            this.panel2_HolidayDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2_HolidayDetails.Location = new System.Drawing.Point(0, 0);
            this.panel2_HolidayDetails.Name = "panel2_HolidayDetails";
            this.panel2_HolidayDetails.Size = new System.Drawing.Size(709, 66);
            this.panel2_HolidayDetails.TabIndex = 10;
            // 
            // dateTime_Holiday
            // 
            this.dateTime_Holiday.Location = new System.Drawing.Point(492, 20);
            this.dateTime_Holiday.Name = "dateTime_Holiday";
            this.dateTime_Holiday.Size = new System.Drawing.Size(187, 20);
            this.dateTime_Holiday.TabIndex = 22;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(493, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Holiday Date *";
            // 
            // txtHolidayDesc
            // 
            this.txtHolidayDesc.Location = new System.Drawing.Point(275, 22);
            this.txtHolidayDesc.Name = "txtHolidayDesc";
            this.txtHolidayDesc.Size = new System.Drawing.Size(187, 20);
            this.txtHolidayDesc.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(277, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Description";
            // 
            // txtHoliday
            // 
            this.txtHoliday.Location = new System.Drawing.Point(56, 22);
            this.txtHoliday.Name = "txtHoliday";
            this.txtHoliday.Size = new System.Drawing.Size(187, 20);
            this.txtHoliday.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(59, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Holiday Name *";
            // 
            // panel11_Title
            // 
            this.panel11_Title.BackColor = System.Drawing.Color.SlateBlue;
            this.panel11_Title.Controls.Add(this.label13);
            this.panel11_Title.Location = new System.Drawing.Point(0, 2);
            this.panel11_Title.Name = "panel11_Title";
            this.panel11_Title.Size = new System.Drawing.Size(87, 16);
            this.panel11_Title.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Holidays Details";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 201);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(711, 249);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.checkedListBox2_Branch);
            this.panel3.Controls.Add(this.rb_FewBranch);
            this.panel3.Controls.Add(this.rb_AllBranch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(283, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(283, 247);
            this.panel3.TabIndex = 1;
            // 
            // checkedListBox2_Branch
            // 
            this.checkedListBox2_Branch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox2_Branch.FormattingEnabled = true;
            this.checkedListBox2_Branch.Location = new System.Drawing.Point(0, 46);
            this.checkedListBox2_Branch.Name = "checkedListBox2_Branch";
            this.checkedListBox2_Branch.Size = new System.Drawing.Size(281, 199);
            this.checkedListBox2_Branch.TabIndex = 8;
            // 
            // rb_FewBranch
            // 
            this.rb_FewBranch.AutoSize = true;
            this.rb_FewBranch.Checked = true;
            this.rb_FewBranch.Location = new System.Drawing.Point(3, 19);
            this.rb_FewBranch.Name = "rb_FewBranch";
            this.rb_FewBranch.Size = new System.Drawing.Size(82, 17);
            this.rb_FewBranch.TabIndex = 7;
            this.rb_FewBranch.TabStop = true;
            this.rb_FewBranch.Text = "Few Branch";
            this.rb_FewBranch.UseVisualStyleBackColor = true;
            // 
            // rb_AllBranch
            // 
            this.rb_AllBranch.AutoSize = true;
            this.rb_AllBranch.Location = new System.Drawing.Point(3, 0);
            this.rb_AllBranch.Name = "rb_AllBranch";
            this.rb_AllBranch.Size = new System.Drawing.Size(73, 17);
            this.rb_AllBranch.TabIndex = 6;
            this.rb_AllBranch.Text = "All Branch";
            this.rb_AllBranch.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.checkedListBox1_Company);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(283, 247);
            this.panel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rb_FewCompany);
            this.panel5.Controls.Add(this.br_AllCompany);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(281, 48);
            this.panel5.TabIndex = 6;
            // 
            // rb_FewCompany
            // 
            this.rb_FewCompany.AutoSize = true;
            this.rb_FewCompany.Checked = true;
            this.rb_FewCompany.Location = new System.Drawing.Point(95, 25);
            this.rb_FewCompany.Name = "rb_FewCompany";
            this.rb_FewCompany.Size = new System.Drawing.Size(91, 17);
            this.rb_FewCompany.TabIndex = 6;
            this.rb_FewCompany.TabStop = true;
            this.rb_FewCompany.Text = "Few company";
            this.rb_FewCompany.UseVisualStyleBackColor = true;
            // 
            // br_AllCompany
            // 
            this.br_AllCompany.AutoSize = true;
            this.br_AllCompany.Location = new System.Drawing.Point(95, 6);
            this.br_AllCompany.Name = "br_AllCompany";
            this.br_AllCompany.Size = new System.Drawing.Size(83, 17);
            this.br_AllCompany.TabIndex = 5;
            this.br_AllCompany.Text = "All Company";
            this.br_AllCompany.UseVisualStyleBackColor = true;
            // 
            // checkedListBox1_Company
            // 
            this.checkedListBox1_Company.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox1_Company.FormattingEnabled = true;
            this.checkedListBox1_Company.Location = new System.Drawing.Point(0, 46);
            this.checkedListBox1_Company.Name = "checkedListBox1_Company";
            this.checkedListBox1_Company.Size = new System.Drawing.Size(281, 199);
            this.checkedListBox1_Company.TabIndex = 5;
            // 
            // DemoForChecklistBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 465);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gv_Holidays);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DemoForChecklistBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DemoForChecklistBox";
            this.Load += new System.EventHandler(this.DemoForChecklistBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Holidays)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2_HolidayDetails.ResumeLayout(false);
            this.panel2_HolidayDetails.PerformLayout();
            this.panel11_Title.ResumeLayout(false);
            this.panel11_Title.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gv_Holidays;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckedListBox checkedListBox2_Branch;
        private System.Windows.Forms.RadioButton rb_FewBranch;
        private System.Windows.Forms.RadioButton rb_AllBranch;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckedListBox checkedListBox1_Company;
        private System.Windows.Forms.Panel panel2_HolidayDetails;
        private System.Windows.Forms.DateTimePicker dateTime_Holiday;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHolidayDesc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHoliday;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel11_Title;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rb_FewCompany;
        private System.Windows.Forms.RadioButton br_AllCompany;
    }
}
