namespace Zaltezo._7
{
    partial class ShiftChange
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
            this.lblChangeShift = new System.Windows.Forms.Label();
            this.panel2_HolidayDetails = new System.Windows.Forms.Panel();
            this.cb_SelectShift = new System.Windows.Forms.ComboBox();
            this.lblSelectShift = new System.Windows.Forms.Label();
            this.txttodate = new System.Windows.Forms.DateTimePicker();
            this.lblToDate = new System.Windows.Forms.Label();
            this.txtdate = new System.Windows.Forms.DateTimePicker();
            this.lblFromDate = new System.Windows.Forms.Label();
            this.panel1_Gap = new System.Windows.Forms.Panel();
            this.panel2_button = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel2_SelectionBy = new System.Windows.Forms.Panel();
            this.panel7_Employee = new System.Windows.Forms.Panel();
            this.rdsearchbycode = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkedListBox5_Employee = new System.Windows.Forms.CheckedListBox();
            this.rb_FewEmployee = new System.Windows.Forms.RadioButton();
            this.rb_AllEmployee = new System.Windows.Forms.RadioButton();
            this.panel6_Designation = new System.Windows.Forms.Panel();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkedListBox4_Designation = new System.Windows.Forms.CheckedListBox();
            this.rb_FewDesignation = new System.Windows.Forms.RadioButton();
            this.rb_AllDesignation = new System.Windows.Forms.RadioButton();
            this.panel5_Department = new System.Windows.Forms.Panel();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkedListBox3_Department = new System.Windows.Forms.CheckedListBox();
            this.rb_FewDepartment = new System.Windows.Forms.RadioButton();
            this.rb_AllDepartment = new System.Windows.Forms.RadioButton();
            this.panel4_Branch = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkedListBox2_Branch = new System.Windows.Forms.CheckedListBox();
            this.rb_FewBranch = new System.Windows.Forms.RadioButton();
            this.rb_AllBranch = new System.Windows.Forms.RadioButton();
            this.panel1_Company = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkedListBox1_Company = new System.Windows.Forms.CheckedListBox();
            this.rb_FewCompany = new System.Windows.Forms.RadioButton();
            this.rb_AllCompany = new System.Windows.Forms.RadioButton();
            this.panel2_SelectionBy_Title = new System.Windows.Forms.Panel();
            this.txtSearchEmployee = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1_Border.SuspendLayout();
            this.panel2_HolidayDetails.SuspendLayout();
            this.panel2_button.SuspendLayout();
            this.panel2_SelectionBy.SuspendLayout();
            this.panel7_Employee.SuspendLayout();
            this.panel6_Designation.SuspendLayout();
            this.panel5_Department.SuspendLayout();
            this.panel4_Branch.SuspendLayout();
            this.panel1_Company.SuspendLayout();
            this.panel2_SelectionBy_Title.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1_Border
            // 
            this.panel1_Border.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1_Border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Border.Controls.Add(this.lblChangeShift);
            this.panel1_Border.Location = new System.Drawing.Point(5, 6);
            this.panel1_Border.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new System.Drawing.Size(1290, 28);
            this.panel1_Border.TabIndex = 8;
            // 
            // lblChangeShift
            // 
            this.lblChangeShift.AutoSize = true;
            this.lblChangeShift.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeShift.ForeColor = System.Drawing.Color.Black;
            this.lblChangeShift.Location = new System.Drawing.Point(2, 3);
            this.lblChangeShift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChangeShift.Name = "lblChangeShift";
            this.lblChangeShift.Size = new System.Drawing.Size(130, 20);
            this.lblChangeShift.TabIndex = 7;
            this.lblChangeShift.Text = "Change Shift";
            // 
            // panel2_HolidayDetails
            // 
            this.panel2_HolidayDetails.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel2_HolidayDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_HolidayDetails.Controls.Add(this.cb_SelectShift);
            this.panel2_HolidayDetails.Controls.Add(this.lblSelectShift);
            this.panel2_HolidayDetails.Controls.Add(this.txttodate);
            this.panel2_HolidayDetails.Controls.Add(this.lblToDate);
            this.panel2_HolidayDetails.Controls.Add(this.txtdate);
            this.panel2_HolidayDetails.Controls.Add(this.lblFromDate);
            this.panel2_HolidayDetails.Location = new System.Drawing.Point(5, 34);
            this.panel2_HolidayDetails.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2_HolidayDetails.Name = "panel2_HolidayDetails";
            this.panel2_HolidayDetails.Size = new System.Drawing.Size(1290, 82);
            this.panel2_HolidayDetails.TabIndex = 0;
            this.panel2_HolidayDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_HolidayDetails_Paint);
            // 
            // cb_SelectShift
            // 
            this.cb_SelectShift.FormattingEnabled = true;
            this.cb_SelectShift.Location = new System.Drawing.Point(733, 34);
            this.cb_SelectShift.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cb_SelectShift.Name = "cb_SelectShift";
            this.cb_SelectShift.Size = new System.Drawing.Size(306, 24);
            this.cb_SelectShift.TabIndex = 2;
            // 
            // lblSelectShift
            // 
            this.lblSelectShift.AutoSize = true;
            this.lblSelectShift.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectShift.Location = new System.Drawing.Point(737, 15);
            this.lblSelectShift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectShift.Name = "lblSelectShift";
            this.lblSelectShift.Size = new System.Drawing.Size(79, 17);
            this.lblSelectShift.TabIndex = 23;
            this.lblSelectShift.Text = "Select Shift";
            // 
            // txttodate
            // 
            this.txttodate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txttodate.Location = new System.Drawing.Point(375, 36);
            this.txttodate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txttodate.Name = "txttodate";
            this.txttodate.Size = new System.Drawing.Size(308, 22);
            this.txttodate.TabIndex = 1;
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDate.Location = new System.Drawing.Point(380, 18);
            this.lblToDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(68, 17);
            this.lblToDate.TabIndex = 21;
            this.lblToDate.Text = "To Date *";
            // 
            // txtdate
            // 
            this.txtdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtdate.Location = new System.Drawing.Point(17, 36);
            this.txtdate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtdate.Name = "txtdate";
            this.txtdate.Size = new System.Drawing.Size(308, 22);
            this.txtdate.TabIndex = 0;
            this.txtdate.Value = new System.DateTime(2017, 12, 1, 0, 0, 0, 0);
            // 
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromDate.Location = new System.Drawing.Point(19, 16);
            this.lblFromDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(79, 17);
            this.lblFromDate.TabIndex = 21;
            this.lblFromDate.Text = "From Date*";
            // 
            // panel1_Gap
            // 
            this.panel1_Gap.BackColor = System.Drawing.Color.White;
            this.panel1_Gap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Gap.Location = new System.Drawing.Point(5, 117);
            this.panel1_Gap.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1_Gap.Name = "panel1_Gap";
            this.panel1_Gap.Size = new System.Drawing.Size(1290, 16);
            this.panel1_Gap.TabIndex = 11;
            // 
            // panel2_button
            // 
            this.panel2_button.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_button.Controls.Add(this.btnClose);
            this.panel2_button.Controls.Add(this.btnSave);
            this.panel2_button.Location = new System.Drawing.Point(5, 428);
            this.panel2_button.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2_button.Name = "panel2_button";
            this.panel2_button.Size = new System.Drawing.Size(1290, 52);
            this.panel2_button.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnClose.FlatAppearance.BorderSize = 2;
            this.btnClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(653, 4);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(133, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnSave.FlatAppearance.BorderSize = 2;
            this.btnSave.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(517, 4);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(133, 34);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel2_SelectionBy
            // 
            this.panel2_SelectionBy.BackColor = System.Drawing.Color.White;
            this.panel2_SelectionBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_SelectionBy.Controls.Add(this.panel7_Employee);
            this.panel2_SelectionBy.Controls.Add(this.panel6_Designation);
            this.panel2_SelectionBy.Controls.Add(this.panel5_Department);
            this.panel2_SelectionBy.Controls.Add(this.panel4_Branch);
            this.panel2_SelectionBy.Controls.Add(this.panel1_Company);
            this.panel2_SelectionBy.Controls.Add(this.panel2_SelectionBy_Title);
            this.panel2_SelectionBy.Location = new System.Drawing.Point(5, 134);
            this.panel2_SelectionBy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2_SelectionBy.Name = "panel2_SelectionBy";
            this.panel2_SelectionBy.Size = new System.Drawing.Size(1290, 292);
            this.panel2_SelectionBy.TabIndex = 13;
            this.panel2_SelectionBy.TabStop = true;
            // 
            // panel7_Employee
            // 
            this.panel7_Employee.AutoScroll = true;
            this.panel7_Employee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7_Employee.Controls.Add(this.rdsearchbycode);
            this.panel7_Employee.Controls.Add(this.checkBox5);
            this.panel7_Employee.Controls.Add(this.checkedListBox5_Employee);
            this.panel7_Employee.Controls.Add(this.rb_FewEmployee);
            this.panel7_Employee.Controls.Add(this.rb_AllEmployee);
            this.panel7_Employee.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7_Employee.Location = new System.Drawing.Point(1024, 22);
            this.panel7_Employee.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel7_Employee.Name = "panel7_Employee";
            this.panel7_Employee.Size = new System.Drawing.Size(256, 268);
            this.panel7_Employee.TabIndex = 14;
            // 
            // rdsearchbycode
            // 
            this.rdsearchbycode.AutoSize = true;
            this.rdsearchbycode.BackColor = System.Drawing.Color.White;
            this.rdsearchbycode.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdsearchbycode.Location = new System.Drawing.Point(108, 2);
            this.rdsearchbycode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rdsearchbycode.Name = "rdsearchbycode";
            this.rdsearchbycode.Size = new System.Drawing.Size(119, 19);
            this.rdsearchbycode.TabIndex = 17;
            this.rdsearchbycode.Text = "Search By Code";
            this.rdsearchbycode.UseVisualStyleBackColor = false;
            this.rdsearchbycode.CheckedChanged += new System.EventHandler(this.rdsearchbycode_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox5.Location = new System.Drawing.Point(0, 42);
            this.checkBox5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(254, 21);
            this.checkBox5.TabIndex = 9;
            this.checkBox5.Text = "SelectAll/De-Select All";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // checkedListBox5_Employee
            // 
            this.checkedListBox5_Employee.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox5_Employee.FormattingEnabled = true;
            this.checkedListBox5_Employee.HorizontalScrollbar = true;
            this.checkedListBox5_Employee.Location = new System.Drawing.Point(0, 92);
            this.checkedListBox5_Employee.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBox5_Employee.Name = "checkedListBox5_Employee";
            this.checkedListBox5_Employee.Size = new System.Drawing.Size(254, 174);
            this.checkedListBox5_Employee.TabIndex = 8;
            // 
            // rb_FewEmployee
            // 
            this.rb_FewEmployee.AutoSize = true;
            this.rb_FewEmployee.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewEmployee.Location = new System.Drawing.Point(0, 21);
            this.rb_FewEmployee.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_FewEmployee.Name = "rb_FewEmployee";
            this.rb_FewEmployee.Size = new System.Drawing.Size(254, 21);
            this.rb_FewEmployee.TabIndex = 7;
            this.rb_FewEmployee.Text = "Few Employee";
            this.rb_FewEmployee.UseVisualStyleBackColor = true;
            this.rb_FewEmployee.CheckedChanged += new System.EventHandler(this.rb_FewEmployee_CheckedChanged);
            // 
            // rb_AllEmployee
            // 
            this.rb_AllEmployee.AutoSize = true;
            this.rb_AllEmployee.Checked = true;
            this.rb_AllEmployee.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_AllEmployee.Location = new System.Drawing.Point(0, 0);
            this.rb_AllEmployee.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_AllEmployee.Name = "rb_AllEmployee";
            this.rb_AllEmployee.Size = new System.Drawing.Size(254, 21);
            this.rb_AllEmployee.TabIndex = 6;
            this.rb_AllEmployee.TabStop = true;
            this.rb_AllEmployee.Text = "All Employee";
            this.rb_AllEmployee.UseVisualStyleBackColor = true;
            this.rb_AllEmployee.CheckedChanged += new System.EventHandler(this.rb_AllEmployee_CheckedChanged);
            // 
            // panel6_Designation
            // 
            this.panel6_Designation.AutoScroll = true;
            this.panel6_Designation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6_Designation.Controls.Add(this.checkBox4);
            this.panel6_Designation.Controls.Add(this.checkedListBox4_Designation);
            this.panel6_Designation.Controls.Add(this.rb_FewDesignation);
            this.panel6_Designation.Controls.Add(this.rb_AllDesignation);
            this.panel6_Designation.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6_Designation.Location = new System.Drawing.Point(768, 22);
            this.panel6_Designation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel6_Designation.Name = "panel6_Designation";
            this.panel6_Designation.Size = new System.Drawing.Size(256, 268);
            this.panel6_Designation.TabIndex = 13;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox4.Location = new System.Drawing.Point(0, 42);
            this.checkBox4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(254, 21);
            this.checkBox4.TabIndex = 9;
            this.checkBox4.Text = "SelectAll/De-Select All";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkedListBox4_Designation
            // 
            this.checkedListBox4_Designation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox4_Designation.FormattingEnabled = true;
            this.checkedListBox4_Designation.HorizontalScrollbar = true;
            this.checkedListBox4_Designation.Location = new System.Drawing.Point(0, 92);
            this.checkedListBox4_Designation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBox4_Designation.Name = "checkedListBox4_Designation";
            this.checkedListBox4_Designation.Size = new System.Drawing.Size(254, 174);
            this.checkedListBox4_Designation.TabIndex = 8;
            this.checkedListBox4_Designation.SelectedIndexChanged += new System.EventHandler(this.checkedListBox4_Designation_SelectedIndexChanged);
            // 
            // rb_FewDesignation
            // 
            this.rb_FewDesignation.AutoSize = true;
            this.rb_FewDesignation.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewDesignation.Location = new System.Drawing.Point(0, 21);
            this.rb_FewDesignation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_FewDesignation.Name = "rb_FewDesignation";
            this.rb_FewDesignation.Size = new System.Drawing.Size(254, 21);
            this.rb_FewDesignation.TabIndex = 7;
            this.rb_FewDesignation.Text = "Few Designation";
            this.rb_FewDesignation.UseVisualStyleBackColor = true;
            // 
            // rb_AllDesignation
            // 
            this.rb_AllDesignation.AutoSize = true;
            this.rb_AllDesignation.Checked = true;
            this.rb_AllDesignation.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_AllDesignation.Location = new System.Drawing.Point(0, 0);
            this.rb_AllDesignation.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_AllDesignation.Name = "rb_AllDesignation";
            this.rb_AllDesignation.Size = new System.Drawing.Size(254, 21);
            this.rb_AllDesignation.TabIndex = 6;
            this.rb_AllDesignation.TabStop = true;
            this.rb_AllDesignation.Text = "All Designation";
            this.rb_AllDesignation.UseVisualStyleBackColor = true;
            this.rb_AllDesignation.CheckedChanged += new System.EventHandler(this.rb_AllDesignation_CheckedChanged);
            // 
            // panel5_Department
            // 
            this.panel5_Department.AutoScroll = true;
            this.panel5_Department.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5_Department.Controls.Add(this.checkBox3);
            this.panel5_Department.Controls.Add(this.checkedListBox3_Department);
            this.panel5_Department.Controls.Add(this.rb_FewDepartment);
            this.panel5_Department.Controls.Add(this.rb_AllDepartment);
            this.panel5_Department.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5_Department.Location = new System.Drawing.Point(512, 22);
            this.panel5_Department.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel5_Department.Name = "panel5_Department";
            this.panel5_Department.Size = new System.Drawing.Size(256, 268);
            this.panel5_Department.TabIndex = 12;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox3.Location = new System.Drawing.Point(0, 42);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(254, 21);
            this.checkBox3.TabIndex = 9;
            this.checkBox3.Text = "SelectAll/De-Select All";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkedListBox3_Department
            // 
            this.checkedListBox3_Department.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox3_Department.FormattingEnabled = true;
            this.checkedListBox3_Department.HorizontalScrollbar = true;
            this.checkedListBox3_Department.Location = new System.Drawing.Point(0, 92);
            this.checkedListBox3_Department.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBox3_Department.Name = "checkedListBox3_Department";
            this.checkedListBox3_Department.Size = new System.Drawing.Size(254, 174);
            this.checkedListBox3_Department.TabIndex = 8;
            this.checkedListBox3_Department.SelectedIndexChanged += new System.EventHandler(this.checkedListBox3_Department_SelectedIndexChanged);
            // 
            // rb_FewDepartment
            // 
            this.rb_FewDepartment.AutoSize = true;
            this.rb_FewDepartment.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewDepartment.Location = new System.Drawing.Point(0, 21);
            this.rb_FewDepartment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_FewDepartment.Name = "rb_FewDepartment";
            this.rb_FewDepartment.Size = new System.Drawing.Size(254, 21);
            this.rb_FewDepartment.TabIndex = 7;
            this.rb_FewDepartment.Text = "Few Department";
            this.rb_FewDepartment.UseVisualStyleBackColor = true;
            // 
            // rb_AllDepartment
            // 
            this.rb_AllDepartment.AutoSize = true;
            this.rb_AllDepartment.Checked = true;
            this.rb_AllDepartment.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_AllDepartment.Location = new System.Drawing.Point(0, 0);
            this.rb_AllDepartment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_AllDepartment.Name = "rb_AllDepartment";
            this.rb_AllDepartment.Size = new System.Drawing.Size(254, 21);
            this.rb_AllDepartment.TabIndex = 6;
            this.rb_AllDepartment.TabStop = true;
            this.rb_AllDepartment.Text = "All Department";
            this.rb_AllDepartment.UseVisualStyleBackColor = true;
            // 
            // panel4_Branch
            // 
            this.panel4_Branch.AutoScroll = true;
            this.panel4_Branch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4_Branch.Controls.Add(this.checkBox2);
            this.panel4_Branch.Controls.Add(this.checkedListBox2_Branch);
            this.panel4_Branch.Controls.Add(this.rb_FewBranch);
            this.panel4_Branch.Controls.Add(this.rb_AllBranch);
            this.panel4_Branch.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4_Branch.Location = new System.Drawing.Point(256, 22);
            this.panel4_Branch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4_Branch.Name = "panel4_Branch";
            this.panel4_Branch.Size = new System.Drawing.Size(256, 268);
            this.panel4_Branch.TabIndex = 11;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox2.Location = new System.Drawing.Point(0, 42);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(254, 21);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "SelectAll/De-Select All";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkedListBox2_Branch
            // 
            this.checkedListBox2_Branch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox2_Branch.FormattingEnabled = true;
            this.checkedListBox2_Branch.HorizontalScrollbar = true;
            this.checkedListBox2_Branch.Location = new System.Drawing.Point(0, 92);
            this.checkedListBox2_Branch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBox2_Branch.Name = "checkedListBox2_Branch";
            this.checkedListBox2_Branch.Size = new System.Drawing.Size(254, 174);
            this.checkedListBox2_Branch.TabIndex = 8;
            this.checkedListBox2_Branch.SelectedIndexChanged += new System.EventHandler(this.checkedListBox2_Branch_SelectedIndexChanged);
            // 
            // rb_FewBranch
            // 
            this.rb_FewBranch.AutoSize = true;
            this.rb_FewBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewBranch.Location = new System.Drawing.Point(0, 21);
            this.rb_FewBranch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_FewBranch.Name = "rb_FewBranch";
            this.rb_FewBranch.Size = new System.Drawing.Size(254, 21);
            this.rb_FewBranch.TabIndex = 7;
            this.rb_FewBranch.Text = "Few Branch";
            this.rb_FewBranch.UseVisualStyleBackColor = true;
            // 
            // rb_AllBranch
            // 
            this.rb_AllBranch.AutoSize = true;
            this.rb_AllBranch.Checked = true;
            this.rb_AllBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_AllBranch.Location = new System.Drawing.Point(0, 0);
            this.rb_AllBranch.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_AllBranch.Name = "rb_AllBranch";
            this.rb_AllBranch.Size = new System.Drawing.Size(254, 21);
            this.rb_AllBranch.TabIndex = 6;
            this.rb_AllBranch.TabStop = true;
            this.rb_AllBranch.Text = "All Branch";
            this.rb_AllBranch.UseVisualStyleBackColor = true;
            this.rb_AllBranch.CheckedChanged += new System.EventHandler(this.rb_AllBranch_CheckedChanged);
            // 
            // panel1_Company
            // 
            this.panel1_Company.AutoScroll = true;
            this.panel1_Company.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Company.Controls.Add(this.checkBox1);
            this.panel1_Company.Controls.Add(this.checkedListBox1_Company);
            this.panel1_Company.Controls.Add(this.rb_FewCompany);
            this.panel1_Company.Controls.Add(this.rb_AllCompany);
            this.panel1_Company.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1_Company.Location = new System.Drawing.Point(0, 22);
            this.panel1_Company.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1_Company.Name = "panel1_Company";
            this.panel1_Company.Size = new System.Drawing.Size(256, 268);
            this.panel1_Company.TabIndex = 10;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox1.Location = new System.Drawing.Point(0, 42);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(254, 21);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "SelectAll/De-Select All";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkedListBox1_Company
            // 
            this.checkedListBox1_Company.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox1_Company.FormattingEnabled = true;
            this.checkedListBox1_Company.HorizontalScrollbar = true;
            this.checkedListBox1_Company.Location = new System.Drawing.Point(0, 92);
            this.checkedListBox1_Company.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBox1_Company.Name = "checkedListBox1_Company";
            this.checkedListBox1_Company.Size = new System.Drawing.Size(254, 174);
            this.checkedListBox1_Company.TabIndex = 5;
            this.checkedListBox1_Company.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_Company_SelectedIndexChanged);
            // 
            // rb_FewCompany
            // 
            this.rb_FewCompany.AutoSize = true;
            this.rb_FewCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewCompany.Location = new System.Drawing.Point(0, 21);
            this.rb_FewCompany.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_FewCompany.Name = "rb_FewCompany";
            this.rb_FewCompany.Size = new System.Drawing.Size(254, 21);
            this.rb_FewCompany.TabIndex = 4;
            this.rb_FewCompany.Text = "Few company";
            this.rb_FewCompany.UseVisualStyleBackColor = true;
            this.rb_FewCompany.CheckedChanged += new System.EventHandler(this.rb_FewCompany_CheckedChanged);
            // 
            // rb_AllCompany
            // 
            this.rb_AllCompany.AutoSize = true;
            this.rb_AllCompany.Checked = true;
            this.rb_AllCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_AllCompany.Location = new System.Drawing.Point(0, 0);
            this.rb_AllCompany.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rb_AllCompany.Name = "rb_AllCompany";
            this.rb_AllCompany.Size = new System.Drawing.Size(254, 21);
            this.rb_AllCompany.TabIndex = 3;
            this.rb_AllCompany.TabStop = true;
            this.rb_AllCompany.Text = "All Company";
            this.rb_AllCompany.UseVisualStyleBackColor = true;
            this.rb_AllCompany.CheckedChanged += new System.EventHandler(this.rb_AllCompany_CheckedChanged);
            // 
            // panel2_SelectionBy_Title
            // 
            this.panel2_SelectionBy_Title.BackColor = System.Drawing.Color.White;
            this.panel2_SelectionBy_Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_SelectionBy_Title.Controls.Add(this.txtSearchEmployee);
            this.panel2_SelectionBy_Title.Controls.Add(this.panel3);
            this.panel2_SelectionBy_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2_SelectionBy_Title.Location = new System.Drawing.Point(0, 0);
            this.panel2_SelectionBy_Title.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2_SelectionBy_Title.Name = "panel2_SelectionBy_Title";
            this.panel2_SelectionBy_Title.Size = new System.Drawing.Size(1288, 22);
            this.panel2_SelectionBy_Title.TabIndex = 9;
            // 
            // txtSearchEmployee
            // 
            this.txtSearchEmployee.BackColor = System.Drawing.Color.White;
            this.txtSearchEmployee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchEmployee.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtSearchEmployee.Location = new System.Drawing.Point(1030, 0);
            this.txtSearchEmployee.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSearchEmployee.Multiline = true;
            this.txtSearchEmployee.Name = "txtSearchEmployee";
            this.txtSearchEmployee.Size = new System.Drawing.Size(256, 20);
            this.txtSearchEmployee.TabIndex = 14;
            this.txtSearchEmployee.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchEmployee_MouseClick);
            this.txtSearchEmployee.TextChanged += new System.EventHandler(this.txtSearchEmployee_TextChanged);
            this.txtSearchEmployee.MouseEnter += new System.EventHandler(this.txtSearchEmployee_MouseEnter);
            this.txtSearchEmployee.MouseLeave += new System.EventHandler(this.txtSearchEmployee_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label4);
            this.panel3.Location = new System.Drawing.Point(-3, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1031, 22);
            this.panel3.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(4, -2);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "Selection By";
            // 
            // ShiftChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1303, 486);
            this.Controls.Add(this.panel2_SelectionBy);
            this.Controls.Add(this.panel2_button);
            this.Controls.Add(this.panel1_Gap);
            this.Controls.Add(this.panel2_HolidayDetails);
            this.Controls.Add(this.panel1_Border);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShiftChange";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ShiftChange";
            this.Load += new System.EventHandler(this.ShiftChange_Load);
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            this.panel2_HolidayDetails.ResumeLayout(false);
            this.panel2_HolidayDetails.PerformLayout();
            this.panel2_button.ResumeLayout(false);
            this.panel2_SelectionBy.ResumeLayout(false);
            this.panel7_Employee.ResumeLayout(false);
            this.panel7_Employee.PerformLayout();
            this.panel6_Designation.ResumeLayout(false);
            this.panel6_Designation.PerformLayout();
            this.panel5_Department.ResumeLayout(false);
            this.panel5_Department.PerformLayout();
            this.panel4_Branch.ResumeLayout(false);
            this.panel4_Branch.PerformLayout();
            this.panel1_Company.ResumeLayout(false);
            this.panel1_Company.PerformLayout();
            this.panel2_SelectionBy_Title.ResumeLayout(false);
            this.panel2_SelectionBy_Title.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1_Border;
        private System.Windows.Forms.Label lblChangeShift;
        private System.Windows.Forms.Panel panel2_HolidayDetails;
        private System.Windows.Forms.DateTimePicker txttodate;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.DateTimePicker txtdate;
        private System.Windows.Forms.Label lblFromDate;
        private System.Windows.Forms.ComboBox cb_SelectShift;
        private System.Windows.Forms.Label lblSelectShift;
        private System.Windows.Forms.Panel panel1_Gap;
        private System.Windows.Forms.Panel panel2_button;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel2_SelectionBy;
        private System.Windows.Forms.Panel panel2_SelectionBy_Title;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1_Company;
        private System.Windows.Forms.Panel panel7_Employee;
        private System.Windows.Forms.Panel panel6_Designation;
        private System.Windows.Forms.Panel panel5_Department;
        private System.Windows.Forms.Panel panel4_Branch;
        private System.Windows.Forms.CheckedListBox checkedListBox1_Company;
        private System.Windows.Forms.RadioButton rb_FewCompany;
        private System.Windows.Forms.RadioButton rb_AllCompany;
        private System.Windows.Forms.CheckedListBox checkedListBox2_Branch;
        private System.Windows.Forms.RadioButton rb_FewBranch;
        private System.Windows.Forms.RadioButton rb_AllBranch;
        private System.Windows.Forms.CheckedListBox checkedListBox3_Department;
        private System.Windows.Forms.RadioButton rb_FewDepartment;
        private System.Windows.Forms.RadioButton rb_AllDepartment;
        private System.Windows.Forms.CheckedListBox checkedListBox4_Designation;
        private System.Windows.Forms.RadioButton rb_FewDesignation;
        private System.Windows.Forms.RadioButton rb_AllDesignation;
        private System.Windows.Forms.CheckedListBox checkedListBox5_Employee;
        private System.Windows.Forms.RadioButton rb_FewEmployee;
        private System.Windows.Forms.RadioButton rb_AllEmployee;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox txtSearchEmployee;
        private System.Windows.Forms.CheckBox rdsearchbycode;
    }
}
