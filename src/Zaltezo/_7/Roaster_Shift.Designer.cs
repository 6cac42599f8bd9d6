namespace Zaltezo._7
{
    partial class Roaster_Shift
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
            this.lblShift_R = new System.Windows.Forms.Label();
            this.panel2_HolidayDetails = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblshiftorder = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RdMonthly = new System.Windows.Forms.RadioButton();
            this.RdBreakMonthly = new System.Windows.Forms.RadioButton();
            this.RdWeekly = new System.Windows.Forms.RadioButton();
            this.RdDaily = new System.Windows.Forms.RadioButton();
            this.btn_Remove = new System.Windows.Forms.Button();
            this.TxtDate = new System.Windows.Forms.DateTimePicker();
            this.cboRemovepat = new System.Windows.Forms.ComboBox();
            this.cboAddpatern = new System.Windows.Forms.ComboBox();
            this.lblsuccess = new System.Windows.Forms.Label();
            this.btn_Add = new System.Windows.Forms.Button();
            this.lblShiftDate = new System.Windows.Forms.Label();
            this.lbl_R_P_S_O = new System.Windows.Forms.Label();
            this.lbl_R_S_D = new System.Windows.Forms.Label();
            this.panel2_button = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel2_SelectionBy = new System.Windows.Forms.Panel();
            this.panel7_Employee = new System.Windows.Forms.Panel();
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
            this.lblSelection = new System.Windows.Forms.Label();
            this.panel1_Border.SuspendLayout();
            this.panel2_HolidayDetails.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.panel1_Border.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1_Border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Border.Controls.Add(this.lblShift_R);
            this.panel1_Border.Location = new System.Drawing.Point(6, 8);
            this.panel1_Border.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new System.Drawing.Size(1448, 37);
            this.panel1_Border.TabIndex = 10;
            // 
            // lblShift_R
            // 
            this.lblShift_R.AutoSize = true;
            this.lblShift_R.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShift_R.ForeColor = System.Drawing.Color.White;
            this.lblShift_R.Location = new System.Drawing.Point(6, 9);
            this.lblShift_R.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShift_R.Name = "lblShift_R";
            this.lblShift_R.Size = new System.Drawing.Size(134, 24);
            this.lblShift_R.TabIndex = 7;
            this.lblShift_R.Text = "Shift Roaster";
            // 
            // panel2_HolidayDetails
            // 
            this.panel2_HolidayDetails.BackColor = System.Drawing.Color.White;
            this.panel2_HolidayDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_HolidayDetails.Controls.Add(this.panel2);
            this.panel2_HolidayDetails.Controls.Add(this.panel1);
            this.panel2_HolidayDetails.Controls.Add(this.btn_Remove);
            this.panel2_HolidayDetails.Controls.Add(this.TxtDate);
            this.panel2_HolidayDetails.Controls.Add(this.cboRemovepat);
            this.panel2_HolidayDetails.Controls.Add(this.cboAddpatern);
            this.panel2_HolidayDetails.Controls.Add(this.lblsuccess);
            this.panel2_HolidayDetails.Controls.Add(this.btn_Add);
            this.panel2_HolidayDetails.Controls.Add(this.lblShiftDate);
            this.panel2_HolidayDetails.Controls.Add(this.lbl_R_P_S_O);
            this.panel2_HolidayDetails.Controls.Add(this.lbl_R_S_D);
            this.panel2_HolidayDetails.Location = new System.Drawing.Point(6, 45);
            this.panel2_HolidayDetails.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2_HolidayDetails.Name = "panel2_HolidayDetails";
            this.panel2_HolidayDetails.Size = new System.Drawing.Size(1450, 182);
            this.panel2_HolidayDetails.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblshiftorder);
            this.panel2.Location = new System.Drawing.Point(1030, 6);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(375, 31);
            this.panel2.TabIndex = 32;
            // 
            // lblshiftorder
            // 
            this.lblshiftorder.AutoSize = true;
            this.lblshiftorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblshiftorder.Font = new System.Drawing.Font("Imprint MT Shadow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblshiftorder.ForeColor = System.Drawing.Color.Green;
            this.lblshiftorder.Location = new System.Drawing.Point(0, 0);
            this.lblshiftorder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblshiftorder.Name = "lblshiftorder";
            this.lblshiftorder.Size = new System.Drawing.Size(0, 21);
            this.lblshiftorder.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.RdMonthly);
            this.panel1.Controls.Add(this.RdBreakMonthly);
            this.panel1.Controls.Add(this.RdWeekly);
            this.panel1.Controls.Add(this.RdDaily);
            this.panel1.Location = new System.Drawing.Point(-1, 128);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1450, 54);
            this.panel1.TabIndex = 31;
            // 
            // RdMonthly
            // 
            this.RdMonthly.AutoSize = true;
            this.RdMonthly.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdMonthly.ForeColor = System.Drawing.Color.Black;
            this.RdMonthly.Location = new System.Drawing.Point(909, 11);
            this.RdMonthly.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RdMonthly.Name = "RdMonthly";
            this.RdMonthly.Size = new System.Drawing.Size(105, 25);
            this.RdMonthly.TabIndex = 8;
            this.RdMonthly.TabStop = true;
            this.RdMonthly.Text = "Monthly";
            this.RdMonthly.UseVisualStyleBackColor = true;
            // 
            // RdBreakMonthly
            // 
            this.RdBreakMonthly.AutoSize = true;
            this.RdBreakMonthly.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdBreakMonthly.ForeColor = System.Drawing.Color.Black;
            this.RdBreakMonthly.Location = new System.Drawing.Point(665, 11);
            this.RdBreakMonthly.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RdBreakMonthly.Name = "RdBreakMonthly";
            this.RdBreakMonthly.Size = new System.Drawing.Size(145, 25);
            this.RdBreakMonthly.TabIndex = 7;
            this.RdBreakMonthly.TabStop = true;
            this.RdBreakMonthly.Text = "Break Month";
            this.RdBreakMonthly.UseVisualStyleBackColor = true;
            // 
            // RdWeekly
            // 
            this.RdWeekly.AutoSize = true;
            this.RdWeekly.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdWeekly.ForeColor = System.Drawing.Color.Black;
            this.RdWeekly.Location = new System.Drawing.Point(420, 11);
            this.RdWeekly.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RdWeekly.Name = "RdWeekly";
            this.RdWeekly.Size = new System.Drawing.Size(100, 25);
            this.RdWeekly.TabIndex = 6;
            this.RdWeekly.TabStop = true;
            this.RdWeekly.Text = "Weekly";
            this.RdWeekly.UseVisualStyleBackColor = true;
            // 
            // RdDaily
            // 
            this.RdDaily.AutoSize = true;
            this.RdDaily.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RdDaily.ForeColor = System.Drawing.Color.Black;
            this.RdDaily.Location = new System.Drawing.Point(176, 11);
            this.RdDaily.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RdDaily.Name = "RdDaily";
            this.RdDaily.Size = new System.Drawing.Size(84, 25);
            this.RdDaily.TabIndex = 5;
            this.RdDaily.TabStop = true;
            this.RdDaily.Text = "Daily ";
            this.RdDaily.UseVisualStyleBackColor = true;
            // 
            // btn_Remove
            // 
            this.btn_Remove.BackColor = System.Drawing.Color.FromArgb(201, 48, 44);
            this.btn_Remove.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btn_Remove.ForeColor = System.Drawing.SystemColors.Window;
            this.btn_Remove.Location = new System.Drawing.Point(486, 82);
            this.btn_Remove.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new System.Drawing.Size(150, 45);
            this.btn_Remove.TabIndex = 4;
            this.btn_Remove.Text = "Remove";
            this.btn_Remove.UseVisualStyleBackColor = false;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Remove_Click);
            // 
            // TxtDate
            // 
            this.TxtDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtDate.Location = new System.Drawing.Point(800, 54);
            this.TxtDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.Size = new System.Drawing.Size(268, 26);
            this.TxtDate.TabIndex = 2;
            // 
            // cboRemovepat
            // 
            this.cboRemovepat.FormattingEnabled = true;
            this.cboRemovepat.Location = new System.Drawing.Point(487, 52);
            this.cboRemovepat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboRemovepat.Name = "cboRemovepat";
            this.cboRemovepat.Size = new System.Drawing.Size(268, 28);
            this.cboRemovepat.TabIndex = 1;
            // 
            // cboAddpatern
            // 
            this.cboAddpatern.FormattingEnabled = true;
            this.cboAddpatern.Location = new System.Drawing.Point(176, 52);
            this.cboAddpatern.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboAddpatern.Name = "cboAddpatern";
            this.cboAddpatern.Size = new System.Drawing.Size(268, 28);
            this.cboAddpatern.TabIndex = 0;
            // 
            // lblsuccess
            // 
            this.lblsuccess.AutoSize = true;
            this.lblsuccess.Font = new System.Drawing.Font("Imprint MT Shadow", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsuccess.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblsuccess.Location = new System.Drawing.Point(789, 98);
            this.lblsuccess.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblsuccess.Name = "lblsuccess";
            this.lblsuccess.Size = new System.Drawing.Size(60, 21);
            this.lblsuccess.TabIndex = 26;
            this.lblsuccess.Text = "label1";
            this.lblsuccess.Visible = false;
            // 
            // btn_Add
            // 
            this.btn_Add.BackColor = System.Drawing.Color.FromArgb(68, 157, 68);
            this.btn_Add.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btn_Add.ForeColor = System.Drawing.SystemColors.Window;
            this.btn_Add.Location = new System.Drawing.Point(174, 82);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(150, 45);
            this.btn_Add.TabIndex = 3;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = false;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // lblShiftDate
            // 
            this.lblShiftDate.AutoSize = true;
            this.lblShiftDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShiftDate.Location = new System.Drawing.Point(795, 29);
            this.lblShiftDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShiftDate.Name = "lblShiftDate";
            this.lblShiftDate.Size = new System.Drawing.Size(86, 20);
            this.lblShiftDate.TabIndex = 21;
            this.lblShiftDate.Text = "Start Date";
            this.lblShiftDate.Click += new System.EventHandler(this.label2_Click);
            // 
            // lbl_R_P_S_O
            // 
            this.lbl_R_P_S_O.AutoSize = true;
            this.lbl_R_P_S_O.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_R_P_S_O.Location = new System.Drawing.Point(482, 31);
            this.lbl_R_P_S_O.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_R_P_S_O.Name = "lbl_R_P_S_O";
            this.lbl_R_P_S_O.Size = new System.Drawing.Size(216, 20);
            this.lbl_R_P_S_O.TabIndex = 21;
            this.lbl_R_P_S_O.Text = "Remove Pattern Shift Order";
            // 
            // lbl_R_S_D
            // 
            this.lbl_R_S_D.AutoSize = true;
            this.lbl_R_S_D.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_R_S_D.Location = new System.Drawing.Point(174, 31);
            this.lbl_R_S_D.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_R_S_D.Name = "lbl_R_S_D";
            this.lbl_R_S_D.Size = new System.Drawing.Size(165, 20);
            this.lbl_R_S_D.TabIndex = 21;
            this.lbl_R_S_D.Text = "Roaster Shift Details";
            // 
            // panel2_button
            // 
            this.panel2_button.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_button.Controls.Add(this.btnClose);
            this.panel2_button.Controls.Add(this.btnSave);
            this.panel2_button.Location = new System.Drawing.Point(6, 585);
            this.panel2_button.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2_button.Name = "panel2_button";
            this.panel2_button.Size = new System.Drawing.Size(1450, 68);
            this.panel2_button.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(201, 48, 44);
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(724, 8);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(170, 52);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(68, 157, 68);
            this.btnSave.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(555, 8);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(170, 52);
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
            this.panel2_SelectionBy.Location = new System.Drawing.Point(6, 231);
            this.panel2_SelectionBy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2_SelectionBy.Name = "panel2_SelectionBy";
            this.panel2_SelectionBy.Size = new System.Drawing.Size(1450, 357);
            this.panel2_SelectionBy.TabIndex = 17;
            // 
            // panel7_Employee
            // 
            this.panel7_Employee.AutoScroll = true;
            this.panel7_Employee.Controls.Add(this.checkBox5);
            this.panel7_Employee.Controls.Add(this.checkedListBox5_Employee);
            this.panel7_Employee.Controls.Add(this.rb_FewEmployee);
            this.panel7_Employee.Controls.Add(this.rb_AllEmployee);
            this.panel7_Employee.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7_Employee.Location = new System.Drawing.Point(1156, 28);
            this.panel7_Employee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel7_Employee.Name = "panel7_Employee";
            this.panel7_Employee.Size = new System.Drawing.Size(289, 327);
            this.panel7_Employee.TabIndex = 14;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox5.Location = new System.Drawing.Point(0, 48);
            this.checkBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(289, 24);
            this.checkBox5.TabIndex = 9;
            this.checkBox5.Text = "SelectAll/De-Select All";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged_1);
            // 
            // checkedListBox5_Employee
            // 
            this.checkedListBox5_Employee.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox5_Employee.FormattingEnabled = true;
            this.checkedListBox5_Employee.HorizontalScrollbar = true;
            this.checkedListBox5_Employee.Location = new System.Drawing.Point(0, 113);
            this.checkedListBox5_Employee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkedListBox5_Employee.Name = "checkedListBox5_Employee";
            this.checkedListBox5_Employee.Size = new System.Drawing.Size(289, 214);
            this.checkedListBox5_Employee.TabIndex = 8;
            this.checkedListBox5_Employee.SelectedIndexChanged += new System.EventHandler(this.checkedListBox5_Employee_SelectedIndexChanged);
            // 
            // rb_FewEmployee
            // 
            this.rb_FewEmployee.AutoSize = true;
            this.rb_FewEmployee.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewEmployee.Location = new System.Drawing.Point(0, 24);
            this.rb_FewEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_FewEmployee.Name = "rb_FewEmployee";
            this.rb_FewEmployee.Size = new System.Drawing.Size(289, 24);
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
            this.rb_AllEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_AllEmployee.Name = "rb_AllEmployee";
            this.rb_AllEmployee.Size = new System.Drawing.Size(289, 24);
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
            this.panel6_Designation.Location = new System.Drawing.Point(867, 28);
            this.panel6_Designation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel6_Designation.Name = "panel6_Designation";
            this.panel6_Designation.Size = new System.Drawing.Size(289, 327);
            this.panel6_Designation.TabIndex = 13;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox4.Location = new System.Drawing.Point(0, 48);
            this.checkBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(287, 24);
            this.checkBox4.TabIndex = 9;
            this.checkBox4.Text = "SelectAll/De-Select All";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged_1);
            // 
            // checkedListBox4_Designation
            // 
            this.checkedListBox4_Designation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox4_Designation.FormattingEnabled = true;
            this.checkedListBox4_Designation.HorizontalScrollbar = true;
            this.checkedListBox4_Designation.Location = new System.Drawing.Point(0, 111);
            this.checkedListBox4_Designation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkedListBox4_Designation.Name = "checkedListBox4_Designation";
            this.checkedListBox4_Designation.Size = new System.Drawing.Size(287, 214);
            this.checkedListBox4_Designation.TabIndex = 8;
            this.checkedListBox4_Designation.SelectedIndexChanged += new System.EventHandler(this.checkedListBox4_Designation_SelectedIndexChanged);
            // 
            // rb_FewDesignation
            // 
            this.rb_FewDesignation.AutoSize = true;
            this.rb_FewDesignation.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewDesignation.Location = new System.Drawing.Point(0, 24);
            this.rb_FewDesignation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_FewDesignation.Name = "rb_FewDesignation";
            this.rb_FewDesignation.Size = new System.Drawing.Size(287, 24);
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
            this.rb_AllDesignation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_AllDesignation.Name = "rb_AllDesignation";
            this.rb_AllDesignation.Size = new System.Drawing.Size(287, 24);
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
            this.panel5_Department.Location = new System.Drawing.Point(578, 28);
            this.panel5_Department.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel5_Department.Name = "panel5_Department";
            this.panel5_Department.Size = new System.Drawing.Size(289, 327);
            this.panel5_Department.TabIndex = 12;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox3.Location = new System.Drawing.Point(0, 48);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(287, 24);
            this.checkBox3.TabIndex = 9;
            this.checkBox3.Text = "SelectAll/De-Select All";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged_1);
            // 
            // checkedListBox3_Department
            // 
            this.checkedListBox3_Department.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox3_Department.FormattingEnabled = true;
            this.checkedListBox3_Department.HorizontalScrollbar = true;
            this.checkedListBox3_Department.Location = new System.Drawing.Point(0, 111);
            this.checkedListBox3_Department.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkedListBox3_Department.Name = "checkedListBox3_Department";
            this.checkedListBox3_Department.Size = new System.Drawing.Size(287, 214);
            this.checkedListBox3_Department.TabIndex = 8;
            this.checkedListBox3_Department.SelectedIndexChanged += new System.EventHandler(this.checkedListBox3_Department_SelectedIndexChanged);
            // 
            // rb_FewDepartment
            // 
            this.rb_FewDepartment.AutoSize = true;
            this.rb_FewDepartment.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewDepartment.Location = new System.Drawing.Point(0, 24);
            this.rb_FewDepartment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_FewDepartment.Name = "rb_FewDepartment";
            this.rb_FewDepartment.Size = new System.Drawing.Size(287, 24);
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
            this.rb_AllDepartment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_AllDepartment.Name = "rb_AllDepartment";
            this.rb_AllDepartment.Size = new System.Drawing.Size(287, 24);
            this.rb_AllDepartment.TabIndex = 6;
            this.rb_AllDepartment.TabStop = true;
            this.rb_AllDepartment.Text = "All Department";
            this.rb_AllDepartment.UseVisualStyleBackColor = true;
            this.rb_AllDepartment.CheckedChanged += new System.EventHandler(this.rb_AllDepartment_CheckedChanged);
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
            this.panel4_Branch.Location = new System.Drawing.Point(289, 28);
            this.panel4_Branch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel4_Branch.Name = "panel4_Branch";
            this.panel4_Branch.Size = new System.Drawing.Size(289, 327);
            this.panel4_Branch.TabIndex = 11;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox2.Location = new System.Drawing.Point(0, 48);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(287, 24);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "SelectAll/De-Select All";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged_1);
            // 
            // checkedListBox2_Branch
            // 
            this.checkedListBox2_Branch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox2_Branch.FormattingEnabled = true;
            this.checkedListBox2_Branch.HorizontalScrollbar = true;
            this.checkedListBox2_Branch.Location = new System.Drawing.Point(0, 111);
            this.checkedListBox2_Branch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkedListBox2_Branch.Name = "checkedListBox2_Branch";
            this.checkedListBox2_Branch.Size = new System.Drawing.Size(287, 214);
            this.checkedListBox2_Branch.TabIndex = 8;
            this.checkedListBox2_Branch.SelectedIndexChanged += new System.EventHandler(this.checkedListBox2_Branch_SelectedIndexChanged);
            // 
            // rb_FewBranch
            // 
            this.rb_FewBranch.AutoSize = true;
            this.rb_FewBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewBranch.Location = new System.Drawing.Point(0, 24);
            this.rb_FewBranch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_FewBranch.Name = "rb_FewBranch";
            this.rb_FewBranch.Size = new System.Drawing.Size(287, 24);
            this.rb_FewBranch.TabIndex = 7;
            this.rb_FewBranch.Text = "Few Branch";
            this.rb_FewBranch.UseVisualStyleBackColor = true;
            this.rb_FewBranch.CheckedChanged += new System.EventHandler(this.rb_FewBranch_CheckedChanged);
            // 
            // rb_AllBranch
            // 
            this.rb_AllBranch.AutoSize = true;
            this.rb_AllBranch.Checked = true;
            this.rb_AllBranch.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_AllBranch.Location = new System.Drawing.Point(0, 0);
            this.rb_AllBranch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_AllBranch.Name = "rb_AllBranch";
            this.rb_AllBranch.Size = new System.Drawing.Size(287, 24);
            this.rb_AllBranch.TabIndex = 6;
            this.rb_AllBranch.TabStop = true;
            this.rb_AllBranch.Text = "All Branch";
            this.rb_AllBranch.UseVisualStyleBackColor = true;
            this.rb_AllBranch.CheckedChanged += new System.EventHandler(this.rb_AllBranch_CheckedChanged);
            // 
            // panel1_Company
            // 
            this.panel1_Company.AutoScroll = true;
            this.panel1_Company.Controls.Add(this.checkBox1);
            this.panel1_Company.Controls.Add(this.checkedListBox1_Company);
            this.panel1_Company.Controls.Add(this.rb_FewCompany);
            this.panel1_Company.Controls.Add(this.rb_AllCompany);
            this.panel1_Company.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1_Company.Location = new System.Drawing.Point(0, 28);
            this.panel1_Company.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1_Company.Name = "panel1_Company";
            this.panel1_Company.Size = new System.Drawing.Size(289, 327);
            this.panel1_Company.TabIndex = 10;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox1.Location = new System.Drawing.Point(0, 48);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(289, 24);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "SelectAll/De-Select All";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged_1);
            // 
            // checkedListBox1_Company
            // 
            this.checkedListBox1_Company.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkedListBox1_Company.FormattingEnabled = true;
            this.checkedListBox1_Company.HorizontalScrollbar = true;
            this.checkedListBox1_Company.Location = new System.Drawing.Point(0, 113);
            this.checkedListBox1_Company.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkedListBox1_Company.Name = "checkedListBox1_Company";
            this.checkedListBox1_Company.Size = new System.Drawing.Size(289, 214);
            this.checkedListBox1_Company.TabIndex = 5;
            this.checkedListBox1_Company.SelectedIndexChanged += new System.EventHandler(this.checkedListBox1_Company_SelectedIndexChanged);
            // 
            // rb_FewCompany
            // 
            this.rb_FewCompany.AutoSize = true;
            this.rb_FewCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_FewCompany.Location = new System.Drawing.Point(0, 24);
            this.rb_FewCompany.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_FewCompany.Name = "rb_FewCompany";
            this.rb_FewCompany.Size = new System.Drawing.Size(289, 24);
            this.rb_FewCompany.TabIndex = 4;
            this.rb_FewCompany.Text = "Few company";
            this.rb_FewCompany.UseVisualStyleBackColor = true;
            // 
            // rb_AllCompany
            // 
            this.rb_AllCompany.AutoSize = true;
            this.rb_AllCompany.Checked = true;
            this.rb_AllCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.rb_AllCompany.Location = new System.Drawing.Point(0, 0);
            this.rb_AllCompany.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rb_AllCompany.Name = "rb_AllCompany";
            this.rb_AllCompany.Size = new System.Drawing.Size(289, 24);
            this.rb_AllCompany.TabIndex = 3;
            this.rb_AllCompany.TabStop = true;
            this.rb_AllCompany.Text = "All Company";
            this.rb_AllCompany.UseVisualStyleBackColor = true;
            this.rb_AllCompany.CheckedChanged += new System.EventHandler(this.rb_AllCompany_CheckedChanged);
            // 
            // panel2_SelectionBy_Title
            // 
            this.panel2_SelectionBy_Title.BackColor = System.Drawing.Color.White;
            this.panel2_SelectionBy_Title.Controls.Add(this.txtSearchEmployee);
            this.panel2_SelectionBy_Title.Controls.Add(this.panel3);
            this.panel2_SelectionBy_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2_SelectionBy_Title.Location = new System.Drawing.Point(0, 0);
            this.panel2_SelectionBy_Title.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2_SelectionBy_Title.Name = "panel2_SelectionBy_Title";
            this.panel2_SelectionBy_Title.Size = new System.Drawing.Size(1448, 28);
            this.panel2_SelectionBy_Title.TabIndex = 9;
            // 
            // txtSearchEmployee
            // 
            this.txtSearchEmployee.BackColor = System.Drawing.SystemColors.Control;
            this.txtSearchEmployee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchEmployee.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtSearchEmployee.Location = new System.Drawing.Point(1159, 0);
            this.txtSearchEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSearchEmployee.Multiline = true;
            this.txtSearchEmployee.Name = "txtSearchEmployee";
            this.txtSearchEmployee.Size = new System.Drawing.Size(289, 28);
            this.txtSearchEmployee.TabIndex = 14;
            this.txtSearchEmployee.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchEmployee_MouseClick);
            this.txtSearchEmployee.TextChanged += new System.EventHandler(this.txtSearchEmployee_TextChanged);
            this.txtSearchEmployee.MouseEnter += new System.EventHandler(this.txtSearchEmployee_MouseEnter);
            this.txtSearchEmployee.MouseLeave += new System.EventHandler(this.txtSearchEmployee_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel3.Controls.Add(this.lblSelection);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1158, 28);
            this.panel3.TabIndex = 13;
            // 
            // lblSelection
            // 
            this.lblSelection.AutoSize = true;
            this.lblSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelection.ForeColor = System.Drawing.Color.White;
            this.lblSelection.Location = new System.Drawing.Point(6, 2);
            this.lblSelection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelection.Name = "lblSelection";
            this.lblSelection.Size = new System.Drawing.Size(115, 20);
            this.lblSelection.TabIndex = 0;
            this.lblSelection.Text = "Selection By";
            // 
            // Roaster_Shift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1462, 661);
            this.Controls.Add(this.panel2_SelectionBy);
            this.Controls.Add(this.panel2_button);
            this.Controls.Add(this.panel2_HolidayDetails);
            this.Controls.Add(this.panel1_Border);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Roaster_Shift";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Roaster_Shift";
            this.Load += new System.EventHandler(this.Roaster_Shift_Load);
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            this.panel2_HolidayDetails.ResumeLayout(false);
            this.panel2_HolidayDetails.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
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
        private System.Windows.Forms.Label lblShift_R;
        private System.Windows.Forms.Panel panel2_HolidayDetails;
        private System.Windows.Forms.Label lblsuccess;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label lbl_R_S_D;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Remove;
        private System.Windows.Forms.DateTimePicker TxtDate;
        private System.Windows.Forms.ComboBox cboRemovepat;
        private System.Windows.Forms.ComboBox cboAddpatern;
        private System.Windows.Forms.Label lblShiftDate;
        private System.Windows.Forms.Label lbl_R_P_S_O;
        private System.Windows.Forms.RadioButton RdMonthly;
        private System.Windows.Forms.RadioButton RdBreakMonthly;
        private System.Windows.Forms.RadioButton RdWeekly;
        private System.Windows.Forms.RadioButton RdDaily;
        private System.Windows.Forms.Panel panel2_button;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel2_SelectionBy;
        private System.Windows.Forms.Panel panel7_Employee;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckedListBox checkedListBox5_Employee;
        private System.Windows.Forms.RadioButton rb_FewEmployee;
        private System.Windows.Forms.RadioButton rb_AllEmployee;
        private System.Windows.Forms.Panel panel6_Designation;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckedListBox checkedListBox4_Designation;
        private System.Windows.Forms.RadioButton rb_FewDesignation;
        private System.Windows.Forms.RadioButton rb_AllDesignation;
        private System.Windows.Forms.Panel panel5_Department;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckedListBox checkedListBox3_Department;
        private System.Windows.Forms.RadioButton rb_FewDepartment;
        private System.Windows.Forms.RadioButton rb_AllDepartment;
        private System.Windows.Forms.Panel panel4_Branch;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckedListBox checkedListBox2_Branch;
        private System.Windows.Forms.RadioButton rb_FewBranch;
        private System.Windows.Forms.RadioButton rb_AllBranch;
        private System.Windows.Forms.Panel panel1_Company;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckedListBox checkedListBox1_Company;
        private System.Windows.Forms.RadioButton rb_FewCompany;
        private System.Windows.Forms.RadioButton rb_AllCompany;
        private System.Windows.Forms.Panel panel2_SelectionBy_Title;
        private System.Windows.Forms.TextBox txtSearchEmployee;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblSelection;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblshiftorder;
    }
}
