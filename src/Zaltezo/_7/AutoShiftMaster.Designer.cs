namespace Zaltezo._7
{
    partial class AutoShiftMaster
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
            this.panel2_Mainn = new System.Windows.Forms.Panel();
            this.ChkAutoshift1 = new System.Windows.Forms.CheckedListBox();
            this.panel2_HolidayDetails = new System.Windows.Forms.Panel();
            this.ChkAutoshift = new System.Windows.Forms.CheckBox();
            this.panel2_SelectionBy = new System.Windows.Forms.Panel();
            this.panel7_Employee = new System.Windows.Forms.Panel();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.chkemployeelist = new System.Windows.Forms.CheckedListBox();
            this.optFewEmployee = new System.Windows.Forms.RadioButton();
            this.optAllemployee = new System.Windows.Forms.RadioButton();
            this.panel6_Designation = new System.Windows.Forms.Panel();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.ChkDesignationList = new System.Windows.Forms.CheckedListBox();
            this.optFewEmployee0 = new System.Windows.Forms.RadioButton();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.panel5_Department = new System.Windows.Forms.Panel();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.chkdepartmentlist = new System.Windows.Forms.CheckedListBox();
            this.optfewDesignation = new System.Windows.Forms.RadioButton();
            this.AllDesignation = new System.Windows.Forms.RadioButton();
            this.panel4_Branch = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.Chkshiftlist = new System.Windows.Forms.CheckedListBox();
            this.Allshift1 = new System.Windows.Forms.RadioButton();
            this.Allshift = new System.Windows.Forms.RadioButton();
            this.panel1_Company = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chkcompanylist = new System.Windows.Forms.CheckedListBox();
            this.FewCompany = new System.Windows.Forms.RadioButton();
            this.SelectAllCommany = new System.Windows.Forms.RadioButton();
            this.panel2_SelectionBy_Title = new System.Windows.Forms.Panel();
            this.txtSearchEmployee = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSelectionby = new System.Windows.Forms.Label();
            this.panel1_Border = new System.Windows.Forms.Panel();
            this.lblManualProcess = new System.Windows.Forms.Label();
            this.panel2_button = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnProcess = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2_Mainn.SuspendLayout();
            this.panel2_SelectionBy.SuspendLayout();
            this.panel7_Employee.SuspendLayout();
            this.panel6_Designation.SuspendLayout();
            this.panel5_Department.SuspendLayout();
            this.panel4_Branch.SuspendLayout();
            this.panel1_Company.SuspendLayout();
            this.panel2_SelectionBy_Title.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1_Border.SuspendLayout();
            this.panel2_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2_Mainn
            // 
            this.panel2_Mainn.Controls.Add(this.ChkAutoshift1);
            this.panel2_Mainn.Controls.Add(this.panel2_HolidayDetails);
            this.panel2_Mainn.Controls.Add(this.ChkAutoshift);
            this.panel2_Mainn.Controls.Add(this.panel2_SelectionBy);
            this.panel2_Mainn.Controls.Add(this.panel1_Border);
            this.panel2_Mainn.Controls.Add(this.panel2_button);
            this.panel2_Mainn.Location = new System.Drawing.Point(9, 11);
            this.panel2_Mainn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2_Mainn.Name = "panel2_Mainn";
            this.panel2_Mainn.Size = new System.Drawing.Size(1455, 661);
            this.panel2_Mainn.TabIndex = 37;
            // 
            // ChkAutoshift1
            // 
            this.ChkAutoshift1.BackColor = System.Drawing.Color.White;
            this.ChkAutoshift1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ChkAutoshift1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkAutoshift1.FormattingEnabled = true;
            this.ChkAutoshift1.Location = new System.Drawing.Point(0, 24);
            this.ChkAutoshift1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ChkAutoshift1.Name = "ChkAutoshift1";
            this.ChkAutoshift1.Size = new System.Drawing.Size(1455, 96);
            this.ChkAutoshift1.TabIndex = 0;
            this.ChkAutoshift1.Tag = "";
            this.ChkAutoshift1.SelectedIndexChanged += new System.EventHandler(this.SelectAllCommany_CheckedChanged);
            // 
            // panel2_HolidayDetails
            // 
            this.panel2_HolidayDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_HolidayDetails.Location = new System.Drawing.Point(359, 139);
            this.panel2_HolidayDetails.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2_HolidayDetails.Name = "panel2_HolidayDetails";
            this.panel2_HolidayDetails.Size = new System.Drawing.Size(178, 36);
            this.panel2_HolidayDetails.TabIndex = 13;
            this.panel2_HolidayDetails.Visible = false;
            // 
            // ChkAutoshift
            // 
            this.ChkAutoshift.AutoSize = true;
            this.ChkAutoshift.BackColor = System.Drawing.Color.White;
            this.ChkAutoshift.Dock = System.Windows.Forms.DockStyle.Top;
            this.ChkAutoshift.Location = new System.Drawing.Point(0, 0);
            this.ChkAutoshift.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ChkAutoshift.Name = "ChkAutoshift";
            this.ChkAutoshift.Size = new System.Drawing.Size(1455, 24);
            this.ChkAutoshift.TabIndex = 0;
            this.ChkAutoshift.Text = "Is Auto Shift";
            this.ChkAutoshift.UseVisualStyleBackColor = false;
            this.ChkAutoshift.CheckedChanged += new System.EventHandler(this.ChkAutoshift_CheckedChanged);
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
            this.panel2_SelectionBy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2_SelectionBy.Location = new System.Drawing.Point(0, 234);
            this.panel2_SelectionBy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2_SelectionBy.Name = "panel2_SelectionBy";
            this.panel2_SelectionBy.Size = new System.Drawing.Size(1455, 427);
            this.panel2_SelectionBy.TabIndex = 36;
            this.panel2_SelectionBy.TabStop = true;
            // 
            // panel7_Employee
            // 
            this.panel7_Employee.AutoScroll = true;
            this.panel7_Employee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7_Employee.Controls.Add(this.checkBox5);
            this.panel7_Employee.Controls.Add(this.chkemployeelist);
            this.panel7_Employee.Controls.Add(this.optFewEmployee);
            this.panel7_Employee.Controls.Add(this.optAllemployee);
            this.panel7_Employee.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7_Employee.Location = new System.Drawing.Point(1156, 28);
            this.panel7_Employee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel7_Employee.Name = "panel7_Employee";
            this.panel7_Employee.Size = new System.Drawing.Size(289, 397);
            this.panel7_Employee.TabIndex = 14;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox5.Location = new System.Drawing.Point(0, 48);
            this.checkBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(287, 24);
            this.checkBox5.TabIndex = 9;
            this.checkBox5.Text = "SelectAll/De-Select All";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // chkemployeelist
            // 
            this.chkemployeelist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkemployeelist.FormattingEnabled = true;
            this.chkemployeelist.HorizontalScrollbar = true;
            this.chkemployeelist.Location = new System.Drawing.Point(0, 97);
            this.chkemployeelist.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkemployeelist.Name = "chkemployeelist";
            this.chkemployeelist.Size = new System.Drawing.Size(287, 298);
            this.chkemployeelist.TabIndex = 8;
            this.chkemployeelist.SelectedIndexChanged += new System.EventHandler(this.chkemployeelist_SelectedIndexChanged);
            // 
            // optFewEmployee
            // 
            this.optFewEmployee.AutoSize = true;
            this.optFewEmployee.Dock = System.Windows.Forms.DockStyle.Top;
            this.optFewEmployee.Location = new System.Drawing.Point(0, 24);
            this.optFewEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optFewEmployee.Name = "optFewEmployee";
            this.optFewEmployee.Size = new System.Drawing.Size(287, 24);
            this.optFewEmployee.TabIndex = 7;
            this.optFewEmployee.TabStop = true;
            this.optFewEmployee.Text = "Few Employee";
            this.optFewEmployee.UseVisualStyleBackColor = true;
            this.optFewEmployee.CheckedChanged += new System.EventHandler(this.optFewEmployee_CheckedChanged);
            // 
            // optAllemployee
            // 
            this.optAllemployee.AutoSize = true;
            this.optAllemployee.Checked = true;
            this.optAllemployee.Dock = System.Windows.Forms.DockStyle.Top;
            this.optAllemployee.Location = new System.Drawing.Point(0, 0);
            this.optAllemployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optAllemployee.Name = "optAllemployee";
            this.optAllemployee.Size = new System.Drawing.Size(287, 24);
            this.optAllemployee.TabIndex = 6;
            this.optAllemployee.TabStop = true;
            this.optAllemployee.Text = "All Employee";
            this.optAllemployee.UseVisualStyleBackColor = true;
            this.optAllemployee.CheckedChanged += new System.EventHandler(this.optAllemployee_CheckedChanged);
            // 
            // panel6_Designation
            // 
            this.panel6_Designation.AutoScroll = true;
            this.panel6_Designation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6_Designation.Controls.Add(this.checkBox4);
            this.panel6_Designation.Controls.Add(this.ChkDesignationList);
            this.panel6_Designation.Controls.Add(this.optFewEmployee0);
            this.panel6_Designation.Controls.Add(this.RadioButton1);
            this.panel6_Designation.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6_Designation.Location = new System.Drawing.Point(867, 28);
            this.panel6_Designation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel6_Designation.Name = "panel6_Designation";
            this.panel6_Designation.Size = new System.Drawing.Size(289, 397);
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
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // ChkDesignationList
            // 
            this.ChkDesignationList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ChkDesignationList.FormattingEnabled = true;
            this.ChkDesignationList.HorizontalScrollbar = true;
            this.ChkDesignationList.Location = new System.Drawing.Point(0, 97);
            this.ChkDesignationList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ChkDesignationList.Name = "ChkDesignationList";
            this.ChkDesignationList.Size = new System.Drawing.Size(287, 298);
            this.ChkDesignationList.TabIndex = 8;
            this.ChkDesignationList.SelectedIndexChanged += new System.EventHandler(this.ChkDesignationList_SelectedIndexChanged);
            // 
            // optFewEmployee0
            // 
            this.optFewEmployee0.AutoSize = true;
            this.optFewEmployee0.Dock = System.Windows.Forms.DockStyle.Top;
            this.optFewEmployee0.Location = new System.Drawing.Point(0, 24);
            this.optFewEmployee0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optFewEmployee0.Name = "optFewEmployee0";
            this.optFewEmployee0.Size = new System.Drawing.Size(287, 24);
            this.optFewEmployee0.TabIndex = 7;
            this.optFewEmployee0.TabStop = true;
            this.optFewEmployee0.Text = "Few Designation";
            this.optFewEmployee0.UseVisualStyleBackColor = true;
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Checked = true;
            this.RadioButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.RadioButton1.Location = new System.Drawing.Point(0, 0);
            this.RadioButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(287, 24);
            this.RadioButton1.TabIndex = 6;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "All Designation";
            this.RadioButton1.UseVisualStyleBackColor = true;
            this.RadioButton1.CheckedChanged += new System.EventHandler(this.RadioButton1_CheckedChanged);
            // 
            // panel5_Department
            // 
            this.panel5_Department.AutoScroll = true;
            this.panel5_Department.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5_Department.Controls.Add(this.checkBox3);
            this.panel5_Department.Controls.Add(this.chkdepartmentlist);
            this.panel5_Department.Controls.Add(this.optfewDesignation);
            this.panel5_Department.Controls.Add(this.AllDesignation);
            this.panel5_Department.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5_Department.Location = new System.Drawing.Point(578, 28);
            this.panel5_Department.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel5_Department.Name = "panel5_Department";
            this.panel5_Department.Size = new System.Drawing.Size(289, 397);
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
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // chkdepartmentlist
            // 
            this.chkdepartmentlist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkdepartmentlist.FormattingEnabled = true;
            this.chkdepartmentlist.HorizontalScrollbar = true;
            this.chkdepartmentlist.Location = new System.Drawing.Point(0, 97);
            this.chkdepartmentlist.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkdepartmentlist.Name = "chkdepartmentlist";
            this.chkdepartmentlist.Size = new System.Drawing.Size(287, 298);
            this.chkdepartmentlist.TabIndex = 8;
            this.chkdepartmentlist.SelectedIndexChanged += new System.EventHandler(this.chkdepartmentlist_SelectedIndexChanged);
            // 
            // optfewDesignation
            // 
            this.optfewDesignation.AutoSize = true;
            this.optfewDesignation.Dock = System.Windows.Forms.DockStyle.Top;
            this.optfewDesignation.Location = new System.Drawing.Point(0, 24);
            this.optfewDesignation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.optfewDesignation.Name = "optfewDesignation";
            this.optfewDesignation.Size = new System.Drawing.Size(287, 24);
            this.optfewDesignation.TabIndex = 7;
            this.optfewDesignation.TabStop = true;
            this.optfewDesignation.Text = "Few Department";
            this.optfewDesignation.UseVisualStyleBackColor = true;
            this.optfewDesignation.CheckedChanged += new System.EventHandler(this.optfewDesignation_CheckedChanged);
            // 
            // AllDesignation
            // 
            this.AllDesignation.AutoSize = true;
            this.AllDesignation.Checked = true;
            this.AllDesignation.Dock = System.Windows.Forms.DockStyle.Top;
            this.AllDesignation.Location = new System.Drawing.Point(0, 0);
            this.AllDesignation.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.AllDesignation.Name = "AllDesignation";
            this.AllDesignation.Size = new System.Drawing.Size(287, 24);
            this.AllDesignation.TabIndex = 6;
            this.AllDesignation.TabStop = true;
            this.AllDesignation.Text = "All Department";
            this.AllDesignation.UseVisualStyleBackColor = true;
            this.AllDesignation.CheckedChanged += new System.EventHandler(this.AllDesignation_CheckedChanged);
            // 
            // panel4_Branch
            // 
            this.panel4_Branch.AutoScroll = true;
            this.panel4_Branch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4_Branch.Controls.Add(this.checkBox2);
            this.panel4_Branch.Controls.Add(this.Chkshiftlist);
            this.panel4_Branch.Controls.Add(this.Allshift1);
            this.panel4_Branch.Controls.Add(this.Allshift);
            this.panel4_Branch.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4_Branch.Location = new System.Drawing.Point(289, 28);
            this.panel4_Branch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel4_Branch.Name = "panel4_Branch";
            this.panel4_Branch.Size = new System.Drawing.Size(289, 397);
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
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // Chkshiftlist
            // 
            this.Chkshiftlist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Chkshiftlist.FormattingEnabled = true;
            this.Chkshiftlist.HorizontalScrollbar = true;
            this.Chkshiftlist.Location = new System.Drawing.Point(0, 97);
            this.Chkshiftlist.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Chkshiftlist.Name = "Chkshiftlist";
            this.Chkshiftlist.Size = new System.Drawing.Size(287, 298);
            this.Chkshiftlist.TabIndex = 8;
            this.Chkshiftlist.SelectedIndexChanged += new System.EventHandler(this.Chkshiftlist_SelectedIndexChanged);
            // 
            // Allshift1
            // 
            this.Allshift1.AutoSize = true;
            this.Allshift1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Allshift1.Location = new System.Drawing.Point(0, 24);
            this.Allshift1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Allshift1.Name = "Allshift1";
            this.Allshift1.Size = new System.Drawing.Size(287, 24);
            this.Allshift1.TabIndex = 7;
            this.Allshift1.TabStop = true;
            this.Allshift1.Text = "Few Branch";
            this.Allshift1.UseVisualStyleBackColor = true;
            this.Allshift1.CheckedChanged += new System.EventHandler(this.Allshift1_CheckedChanged);
            // 
            // Allshift
            // 
            this.Allshift.AutoSize = true;
            this.Allshift.Checked = true;
            this.Allshift.Dock = System.Windows.Forms.DockStyle.Top;
            this.Allshift.Location = new System.Drawing.Point(0, 0);
            this.Allshift.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Allshift.Name = "Allshift";
            this.Allshift.Size = new System.Drawing.Size(287, 24);
            this.Allshift.TabIndex = 6;
            this.Allshift.TabStop = true;
            this.Allshift.Text = "All Branch";
            this.Allshift.UseVisualStyleBackColor = true;
            this.Allshift.CheckedChanged += new System.EventHandler(this.Allshift_CheckedChanged);
            // 
            // panel1_Company
            // 
            this.panel1_Company.AutoScroll = true;
            this.panel1_Company.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Company.Controls.Add(this.checkBox1);
            this.panel1_Company.Controls.Add(this.chkcompanylist);
            this.panel1_Company.Controls.Add(this.FewCompany);
            this.panel1_Company.Controls.Add(this.SelectAllCommany);
            this.panel1_Company.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1_Company.Location = new System.Drawing.Point(0, 28);
            this.panel1_Company.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1_Company.Name = "panel1_Company";
            this.panel1_Company.Size = new System.Drawing.Size(289, 397);
            this.panel1_Company.TabIndex = 10;
            this.panel1_Company.TabStop = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox1.Location = new System.Drawing.Point(0, 48);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(287, 24);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "SelectAll/De-Select All";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chkcompanylist
            // 
            this.chkcompanylist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkcompanylist.FormattingEnabled = true;
            this.chkcompanylist.HorizontalScrollbar = true;
            this.chkcompanylist.Location = new System.Drawing.Point(0, 97);
            this.chkcompanylist.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.chkcompanylist.Name = "chkcompanylist";
            this.chkcompanylist.Size = new System.Drawing.Size(287, 298);
            this.chkcompanylist.TabIndex = 5;
            this.chkcompanylist.SelectedIndexChanged += new System.EventHandler(this.chkcompanylist_SelectedIndexChanged);
            // 
            // FewCompany
            // 
            this.FewCompany.AutoSize = true;
            this.FewCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.FewCompany.Location = new System.Drawing.Point(0, 24);
            this.FewCompany.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.FewCompany.Name = "FewCompany";
            this.FewCompany.Size = new System.Drawing.Size(287, 24);
            this.FewCompany.TabIndex = 4;
            this.FewCompany.TabStop = true;
            this.FewCompany.Text = "Few company";
            this.FewCompany.UseVisualStyleBackColor = true;
            this.FewCompany.CheckedChanged += new System.EventHandler(this.FewCompany_CheckedChanged);
            // 
            // SelectAllCommany
            // 
            this.SelectAllCommany.AutoSize = true;
            this.SelectAllCommany.Checked = true;
            this.SelectAllCommany.Dock = System.Windows.Forms.DockStyle.Top;
            this.SelectAllCommany.Location = new System.Drawing.Point(0, 0);
            this.SelectAllCommany.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.SelectAllCommany.Name = "SelectAllCommany";
            this.SelectAllCommany.Size = new System.Drawing.Size(287, 24);
            this.SelectAllCommany.TabIndex = 3;
            this.SelectAllCommany.TabStop = true;
            this.SelectAllCommany.Text = "All Company";
            this.SelectAllCommany.UseVisualStyleBackColor = true;
            this.SelectAllCommany.CheckedChanged += new System.EventHandler(this.SelectAllCommany_CheckedChanged);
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
            this.panel2_SelectionBy_Title.Size = new System.Drawing.Size(1453, 28);
            this.panel2_SelectionBy_Title.TabIndex = 9;
            // 
            // txtSearchEmployee
            // 
            this.txtSearchEmployee.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.txtSearchEmployee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchEmployee.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtSearchEmployee.Location = new System.Drawing.Point(1165, 0);
            this.txtSearchEmployee.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSearchEmployee.Multiline = true;
            this.txtSearchEmployee.Name = "txtSearchEmployee";
            this.txtSearchEmployee.Size = new System.Drawing.Size(288, 28);
            this.txtSearchEmployee.TabIndex = 14;
            this.txtSearchEmployee.TabStop = false;
            this.txtSearchEmployee.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchEmployee_MouseClick);
            this.txtSearchEmployee.TextChanged += new System.EventHandler(this.txtSearchEmployee_TextChanged);
            this.txtSearchEmployee.MouseEnter += new System.EventHandler(this.txtSearchEmployee_MouseEnter);
            this.txtSearchEmployee.MouseLeave += new System.EventHandler(this.txtSearchEmployee_MouseLeave);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel3.Controls.Add(this.lblSelectionby);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1160, 28);
            this.panel3.TabIndex = 13;
            this.panel3.TabStop = true;
            // 
            // lblSelectionby
            // 
            this.lblSelectionby.AutoSize = true;
            this.lblSelectionby.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSelectionby.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectionby.ForeColor = System.Drawing.Color.White;
            this.lblSelectionby.Location = new System.Drawing.Point(0, 0);
            this.lblSelectionby.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectionby.Name = "lblSelectionby";
            this.lblSelectionby.Size = new System.Drawing.Size(135, 22);
            this.lblSelectionby.TabIndex = 0;
            this.lblSelectionby.Text = "Selection By";
            // 
            // panel1_Border
            // 
            this.panel1_Border.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1_Border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Border.Controls.Add(this.lblManualProcess);
            this.panel1_Border.Location = new System.Drawing.Point(0, 0);
            this.panel1_Border.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new System.Drawing.Size(1448, 37);
            this.panel1_Border.TabIndex = 14;
            this.panel1_Border.TabStop = true;
            // 
            // lblManualProcess
            // 
            this.lblManualProcess.AutoSize = true;
            this.lblManualProcess.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManualProcess.ForeColor = System.Drawing.Color.White;
            this.lblManualProcess.Location = new System.Drawing.Point(6, 6);
            this.lblManualProcess.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblManualProcess.Name = "lblManualProcess";
            this.lblManualProcess.Size = new System.Drawing.Size(124, 25);
            this.lblManualProcess.TabIndex = 7;
            this.lblManualProcess.Text = "Auto Shift";
            // 
            // panel2_button
            // 
            this.panel2_button.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_button.Controls.Add(this.btnClose);
            this.panel2_button.Controls.Add(this.btnProcess);
            this.panel2_button.Location = new System.Drawing.Point(0, 539);
            this.panel2_button.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel2_button.Name = "panel2_button";
            this.panel2_button.Size = new System.Drawing.Size(1448, 67);
            this.panel2_button.TabIndex = 20;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(48)))), ((int)(((byte)(44)))));
            this.btnClose.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnClose.Location = new System.Drawing.Point(732, 6);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(170, 54);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(157)))), ((int)(((byte)(68)))));
            this.btnProcess.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnProcess.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnProcess.Location = new System.Drawing.Point(558, 6);
            this.btnProcess.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(170, 54);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "Save";
            this.btnProcess.UseVisualStyleBackColor = false;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(63, 201);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(163, 126);
            this.panel1.TabIndex = 15;
            this.panel1.Visible = false;
            // 
            // AutoShiftMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1689, 691);
            this.Controls.Add(this.panel2_Mainn);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AutoShiftMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AutoShiftMaster";
            this.Load += new System.EventHandler(this.AutoShiftMaster_Load);
            this.panel2_Mainn.ResumeLayout(false);
            this.panel2_Mainn.PerformLayout();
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
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            this.panel2_button.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2_Mainn;
        private System.Windows.Forms.CheckedListBox ChkAutoshift1;
        private System.Windows.Forms.Panel panel2_HolidayDetails;
        private System.Windows.Forms.CheckBox ChkAutoshift;
        private System.Windows.Forms.Panel panel2_SelectionBy;
        private System.Windows.Forms.Panel panel7_Employee;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckedListBox chkemployeelist;
        private System.Windows.Forms.RadioButton optFewEmployee;
        private System.Windows.Forms.RadioButton optAllemployee;
        private System.Windows.Forms.Panel panel6_Designation;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckedListBox ChkDesignationList;
        private System.Windows.Forms.RadioButton optFewEmployee0;
        private System.Windows.Forms.RadioButton RadioButton1;
        private System.Windows.Forms.Panel panel5_Department;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckedListBox chkdepartmentlist;
        private System.Windows.Forms.RadioButton optfewDesignation;
        private System.Windows.Forms.RadioButton AllDesignation;
        private System.Windows.Forms.Panel panel4_Branch;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckedListBox Chkshiftlist;
        private System.Windows.Forms.RadioButton Allshift1;
        private System.Windows.Forms.RadioButton Allshift;
        private System.Windows.Forms.Panel panel1_Company;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckedListBox chkcompanylist;
        private System.Windows.Forms.RadioButton FewCompany;
        private System.Windows.Forms.RadioButton SelectAllCommany;
        private System.Windows.Forms.Panel panel2_SelectionBy_Title;
        private System.Windows.Forms.TextBox txtSearchEmployee;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblSelectionby;
        private System.Windows.Forms.Panel panel1_Border;
        private System.Windows.Forms.Label lblManualProcess;
        private System.Windows.Forms.Panel panel2_button;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.Panel panel1;
    }
}
