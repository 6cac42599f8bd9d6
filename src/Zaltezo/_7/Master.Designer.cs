namespace Zaltezo._7
{
    partial class Master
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
            this.btnClose = new System.Windows.Forms.Button();
            this.btn_ShowReport = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.RdInActiveEmployee = new System.Windows.Forms.RadioButton();
            this.RdActiveEmployee = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.optHoliday = new System.Windows.Forms.RadioButton();
            this.optEmployee = new System.Windows.Forms.RadioButton();
            this.optDepartment = new System.Windows.Forms.RadioButton();
            this.optDesignation = new System.Windows.Forms.RadioButton();
            this.optShiftDetails = new System.Windows.Forms.RadioButton();
            this.optLeaveType = new System.Windows.Forms.RadioButton();
            this.optBranch = new System.Windows.Forms.RadioButton();
            this.optCompany = new System.Windows.Forms.RadioButton();
            this.panel11_Title = new System.Windows.Forms.Panel();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblMAster = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel11_Title.SuspendLayout();
            this.lblMAster.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(381, 435);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(174, 51);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btn_ShowReport
            // 
            this.btn_ShowReport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_ShowReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ShowReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ShowReport.ForeColor = System.Drawing.Color.Black;
            this.btn_ShowReport.Location = new System.Drawing.Point(207, 435);
            this.btn_ShowReport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_ShowReport.Name = "btn_ShowReport";
            this.btn_ShowReport.Size = new System.Drawing.Size(174, 51);
            this.btn_ShowReport.TabIndex = 0;
            this.btn_ShowReport.Text = "&Show Report";
            this.btn_ShowReport.UseVisualStyleBackColor = false;
            this.btn_ShowReport.Click += new System.EventHandler(this.btn_ShowReport_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.radioButton2);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.RdInActiveEmployee);
            this.panel2.Controls.Add(this.RdActiveEmployee);
            this.panel2.Controls.Add(this.radioButton1);
            this.panel2.Controls.Add(this.optHoliday);
            this.panel2.Controls.Add(this.optEmployee);
            this.panel2.Controls.Add(this.optDepartment);
            this.panel2.Controls.Add(this.optDesignation);
            this.panel2.Controls.Add(this.optShiftDetails);
            this.panel2.Controls.Add(this.optLeaveType);
            this.panel2.Controls.Add(this.optBranch);
            this.panel2.Controls.Add(this.optCompany);
            this.panel2.Controls.Add(this.panel11_Title);
            this.panel2.Location = new System.Drawing.Point(21, 62);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(750, 344);
            this.panel2.TabIndex = 0;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(372, 302);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(327, 24);
            this.radioButton2.TabIndex = 17;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Export Employee List In CSV Format";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(6, 362);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(743, 63);
            this.panel4.TabIndex = 1;
            // 
            // RdInActiveEmployee
            // 
            this.RdInActiveEmployee.AutoSize = true;
            this.RdInActiveEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdInActiveEmployee.Location = new System.Drawing.Point(372, 105);
            this.RdInActiveEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RdInActiveEmployee.Name = "RdInActiveEmployee";
            this.RdInActiveEmployee.Size = new System.Drawing.Size(193, 24);
            this.RdInActiveEmployee.TabIndex = 16;
            this.RdInActiveEmployee.TabStop = true;
            this.RdInActiveEmployee.Text = "In-Active Employee ";
            this.RdInActiveEmployee.UseVisualStyleBackColor = true;
            // 
            // RdActiveEmployee
            // 
            this.RdActiveEmployee.AutoSize = true;
            this.RdActiveEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdActiveEmployee.Location = new System.Drawing.Point(21, 254);
            this.RdActiveEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RdActiveEmployee.Name = "RdActiveEmployee";
            this.RdActiveEmployee.Size = new System.Drawing.Size(171, 24);
            this.RdActiveEmployee.TabIndex = 15;
            this.RdActiveEmployee.TabStop = true;
            this.RdActiveEmployee.Text = "Active Employee ";
            this.RdActiveEmployee.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(19, 105);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(236, 24);
            this.radioButton1.TabIndex = 14;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Employee Access Details";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // optHoliday
            // 
            this.optHoliday.AutoSize = true;
            this.optHoliday.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optHoliday.Location = new System.Drawing.Point(372, 249);
            this.optHoliday.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optHoliday.Name = "optHoliday";
            this.optHoliday.Size = new System.Drawing.Size(93, 24);
            this.optHoliday.TabIndex = 7;
            this.optHoliday.TabStop = true;
            this.optHoliday.Text = "Holiday";
            this.optHoliday.UseVisualStyleBackColor = true;
            // 
            // optEmployee
            // 
            this.optEmployee.AutoSize = true;
            this.optEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optEmployee.Location = new System.Drawing.Point(372, 198);
            this.optEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optEmployee.Name = "optEmployee";
            this.optEmployee.Size = new System.Drawing.Size(173, 24);
            this.optEmployee.TabIndex = 3;
            this.optEmployee.TabStop = true;
            this.optEmployee.Text = "Employee Details";
            this.optEmployee.UseVisualStyleBackColor = true;
            // 
            // optDepartment
            // 
            this.optDepartment.AutoSize = true;
            this.optDepartment.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optDepartment.Location = new System.Drawing.Point(21, 151);
            this.optDepartment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optDepartment.Name = "optDepartment";
            this.optDepartment.Size = new System.Drawing.Size(129, 24);
            this.optDepartment.TabIndex = 6;
            this.optDepartment.TabStop = true;
            this.optDepartment.Text = "Department";
            this.optDepartment.UseVisualStyleBackColor = true;
            // 
            // optDesignation
            // 
            this.optDesignation.AutoSize = true;
            this.optDesignation.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optDesignation.Location = new System.Drawing.Point(21, 302);
            this.optDesignation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optDesignation.Name = "optDesignation";
            this.optDesignation.Size = new System.Drawing.Size(130, 24);
            this.optDesignation.TabIndex = 5;
            this.optDesignation.TabStop = true;
            this.optDesignation.Text = "Designation";
            this.optDesignation.UseVisualStyleBackColor = true;
            // 
            // optShiftDetails
            // 
            this.optShiftDetails.AutoSize = true;
            this.optShiftDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optShiftDetails.Location = new System.Drawing.Point(372, 58);
            this.optShiftDetails.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optShiftDetails.Name = "optShiftDetails";
            this.optShiftDetails.Size = new System.Drawing.Size(133, 24);
            this.optShiftDetails.TabIndex = 2;
            this.optShiftDetails.TabStop = true;
            this.optShiftDetails.Text = "Shift Details";
            this.optShiftDetails.UseVisualStyleBackColor = true;
            // 
            // optLeaveType
            // 
            this.optLeaveType.AutoSize = true;
            this.optLeaveType.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optLeaveType.Location = new System.Drawing.Point(372, 152);
            this.optLeaveType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optLeaveType.Name = "optLeaveType";
            this.optLeaveType.Size = new System.Drawing.Size(125, 24);
            this.optLeaveType.TabIndex = 4;
            this.optLeaveType.TabStop = true;
            this.optLeaveType.Text = "Leave Type";
            this.optLeaveType.UseVisualStyleBackColor = true;
            // 
            // optBranch
            // 
            this.optBranch.AutoSize = true;
            this.optBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optBranch.Location = new System.Drawing.Point(21, 201);
            this.optBranch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optBranch.Name = "optBranch";
            this.optBranch.Size = new System.Drawing.Size(152, 24);
            this.optBranch.TabIndex = 1;
            this.optBranch.TabStop = true;
            this.optBranch.Text = "Branch Details";
            this.optBranch.UseVisualStyleBackColor = true;
            // 
            // optCompany
            // 
            this.optCompany.AutoSize = true;
            this.optCompany.Checked = true;
            this.optCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCompany.Location = new System.Drawing.Point(19, 58);
            this.optCompany.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optCompany.Name = "optCompany";
            this.optCompany.Size = new System.Drawing.Size(169, 24);
            this.optCompany.TabIndex = 0;
            this.optCompany.TabStop = true;
            this.optCompany.Text = "Company Details";
            this.optCompany.UseVisualStyleBackColor = true;
            // 
            // panel11_Title
            // 
            this.panel11_Title.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel11_Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11_Title.Controls.Add(this.lblSelect);
            this.panel11_Title.Location = new System.Drawing.Point(-9, 1);
            this.panel11_Title.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel11_Title.Name = "panel11_Title";
            this.panel11_Title.Size = new System.Drawing.Size(766, 40);
            this.panel11_Title.TabIndex = 13;
            this.panel11_Title.TabStop = true;
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelect.ForeColor = System.Drawing.Color.Black;
            this.lblSelect.Location = new System.Drawing.Point(19, 6);
            this.lblSelect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(163, 25);
            this.lblSelect.TabIndex = 0;
            this.lblSelect.Text = "Select Report";
            // 
            // lblMAster
            // 
            this.lblMAster.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblMAster.Controls.Add(this.panel2);
            this.lblMAster.Controls.Add(this.btnClose);
            this.lblMAster.Controls.Add(this.btn_ShowReport);
            this.lblMAster.Controls.Add(this.panel1);
            this.lblMAster.Location = new System.Drawing.Point(9, 1);
            this.lblMAster.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblMAster.Name = "lblMAster";
            this.lblMAster.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblMAster.Size = new System.Drawing.Size(795, 508);
            this.lblMAster.TabIndex = 12;
            this.lblMAster.TabStop = false;
            this.lblMAster.Text = "Master Page";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new System.Drawing.Point(3, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(791, 504);
            this.panel1.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(17, 418);
            this.panel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(750, 80);
            this.panel5.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Location = new System.Drawing.Point(-3, 1);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(798, 51);
            this.panel3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Master Page";
            // 
            // Master
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(828, 529);
            this.Controls.Add(this.lblMAster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Master";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Master";
            this.Load += new System.EventHandler(this.Master_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel11_Title.ResumeLayout(false);
            this.panel11_Title.PerformLayout();
            this.lblMAster.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btn_ShowReport;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton optHoliday;
        private System.Windows.Forms.RadioButton optEmployee;
        private System.Windows.Forms.RadioButton optDepartment;
        private System.Windows.Forms.RadioButton optDesignation;
        private System.Windows.Forms.RadioButton optShiftDetails;
        private System.Windows.Forms.RadioButton optLeaveType;
        private System.Windows.Forms.RadioButton optBranch;
        private System.Windows.Forms.RadioButton optCompany;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton RdInActiveEmployee;
        private System.Windows.Forms.RadioButton RdActiveEmployee;
        private System.Windows.Forms.GroupBox lblMAster;
        private System.Windows.Forms.Panel panel11_Title;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButton2;
    }
}
