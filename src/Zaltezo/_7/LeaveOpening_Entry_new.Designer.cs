using System.ComponentModel;
namespace Zaltezo._7
{
    partial class LeaveOpening_Entry_new
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.TextBox txtLeave6;
        private System.Windows.Forms.TextBox txtLeave3;
        private System.Windows.Forms.Label lblLeave6;
        private System.Windows.Forms.Label lblLeave3;
        private System.Windows.Forms.TextBox txtLeave4;
        private System.Windows.Forms.TextBox txtLeave5;
        private System.Windows.Forms.TextBox txtLeave1;
        private System.Windows.Forms.Label lblLeave4;
        private System.Windows.Forms.TextBox txtLeave2;
        private System.Windows.Forms.Label lblLeave5;
        private System.Windows.Forms.Label lblLeave1;
        private System.Windows.Forms.Label lblLeave2;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel1_main;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button Btn_Cancel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblLeave7;
        private System.Windows.Forms.TextBox txtLeave7;
        private System.Windows.Forms.Label lblLeave8;
        private System.Windows.Forms.TextBox txtLeave8;
        private System.Windows.Forms.Label lblLeave10;
        private System.Windows.Forms.TextBox txtLeave10;
        private System.Windows.Forms.Label lblLeave9;
        private System.Windows.Forms.TextBox txtLeave9;
        private System.Windows.Forms.Label lblLeave12;
        private System.Windows.Forms.TextBox txtLeave12;
        private System.Windows.Forms.Label lblLeave11;
        private System.Windows.Forms.TextBox txtLeave11;
        private System.Windows.Forms.Panel panel2_SelectionBy;
        private System.Windows.Forms.Panel panel3_Employee;
        private System.Windows.Forms.CheckBox rdsearchbycode;
        private System.Windows.Forms.CheckBox CheckBox5;
        private System.Windows.Forms.CheckedListBox chkemployeelist;
        private System.Windows.Forms.RadioButton optFewEmployee;
        private System.Windows.Forms.RadioButton optAllemployee;
        private System.Windows.Forms.Panel panel7_Employee;
        private System.Windows.Forms.CheckBox CheckBox4;
        private System.Windows.Forms.CheckedListBox ChkDesignationList;
        private System.Windows.Forms.RadioButton optFewEmployee0;
        private System.Windows.Forms.RadioButton RadioButton1;
        private System.Windows.Forms.Panel panel6_Designation;
        private System.Windows.Forms.CheckBox CheckBox3;
        private System.Windows.Forms.CheckedListBox chkdepartmentlist;
        private System.Windows.Forms.RadioButton optfewDesignation;
        private System.Windows.Forms.RadioButton AllDesignation;
        private System.Windows.Forms.Panel panel4_Branch;
        private System.Windows.Forms.CheckBox CheckBox2;
        private System.Windows.Forms.CheckedListBox Chkshiftlist;
        private System.Windows.Forms.RadioButton Allshift1;
        private System.Windows.Forms.RadioButton Allshift;
        private System.Windows.Forms.Panel panel1_Company;
        private System.Windows.Forms.CheckBox CheckBox1;
        private System.Windows.Forms.CheckedListBox chkcompanylist;
        private System.Windows.Forms.RadioButton FewCompany;
        private System.Windows.Forms.RadioButton SelectAllCommany;
        private System.Windows.Forms.Panel panel2_SelectionBy_Title;
        private System.Windows.Forms.TextBox txtSearchEmployee;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblYear = new System.Windows.Forms.Label();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.panel1_Company = new System.Windows.Forms.Panel();
            this.SelectAllCommany = new System.Windows.Forms.RadioButton();
            this.FewCompany = new System.Windows.Forms.RadioButton();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.chkcompanylist = new System.Windows.Forms.CheckedListBox();
            this.panel4_Branch = new System.Windows.Forms.Panel();
            this.Allshift = new System.Windows.Forms.RadioButton();
            this.Allshift1 = new System.Windows.Forms.RadioButton();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.Chkshiftlist = new System.Windows.Forms.CheckedListBox();
            this.panel6_Designation = new System.Windows.Forms.Panel();
            this.AllDesignation = new System.Windows.Forms.RadioButton();
            this.optfewDesignation = new System.Windows.Forms.RadioButton();
            this.CheckBox3 = new System.Windows.Forms.CheckBox();
            this.chkdepartmentlist = new System.Windows.Forms.CheckedListBox();
            this.panel7_Employee = new System.Windows.Forms.Panel();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.optFewEmployee0 = new System.Windows.Forms.RadioButton();
            this.CheckBox4 = new System.Windows.Forms.CheckBox();
            this.ChkDesignationList = new System.Windows.Forms.CheckedListBox();
            this.panel3_Employee = new System.Windows.Forms.Panel();
            this.optAllemployee = new System.Windows.Forms.RadioButton();
            this.optFewEmployee = new System.Windows.Forms.RadioButton();
            this.CheckBox5 = new System.Windows.Forms.CheckBox();
            this.rdsearchbycode = new System.Windows.Forms.CheckBox();
            this.txtSearchEmployee = new System.Windows.Forms.TextBox();
            this.chkemployeelist = new System.Windows.Forms.CheckedListBox();
            this.lblLeave1 = new System.Windows.Forms.Label();
            this.txtLeave1 = new System.Windows.Forms.TextBox();
            this.lblLeave2 = new System.Windows.Forms.Label();
            this.txtLeave2 = new System.Windows.Forms.TextBox();
            this.lblLeave3 = new System.Windows.Forms.Label();
            this.txtLeave3 = new System.Windows.Forms.TextBox();
            this.lblLeave4 = new System.Windows.Forms.Label();
            this.txtLeave4 = new System.Windows.Forms.TextBox();
            this.lblLeave5 = new System.Windows.Forms.Label();
            this.txtLeave5 = new System.Windows.Forms.TextBox();
            this.lblLeave6 = new System.Windows.Forms.Label();
            this.txtLeave6 = new System.Windows.Forms.TextBox();
            this.lblLeave7 = new System.Windows.Forms.Label();
            this.txtLeave7 = new System.Windows.Forms.TextBox();
            this.lblLeave8 = new System.Windows.Forms.Label();
            this.txtLeave8 = new System.Windows.Forms.TextBox();
            this.lblLeave9 = new System.Windows.Forms.Label();
            this.txtLeave9 = new System.Windows.Forms.TextBox();
            this.lblLeave10 = new System.Windows.Forms.Label();
            this.txtLeave10 = new System.Windows.Forms.TextBox();
            this.lblLeave11 = new System.Windows.Forms.Label();
            this.txtLeave11 = new System.Windows.Forms.TextBox();
            this.lblLeave12 = new System.Windows.Forms.Label();
            this.txtLeave12 = new System.Windows.Forms.TextBox();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1_main = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2_SelectionBy = new System.Windows.Forms.Panel();
            this.panel2_SelectionBy_Title = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1_Company.SuspendLayout();
            this.panel4_Branch.SuspendLayout();
            this.panel6_Designation.SuspendLayout();
            this.panel7_Employee.SuspendLayout();
            this.panel3_Employee.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblYear
            // 
            this.lblYear.Location = new System.Drawing.Point(10, 10);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(120, 20);
            this.lblYear.TabIndex = 0;
            this.lblYear.Text = "Year";
            // 
            // txtYear
            // 
            this.txtYear.Location = new System.Drawing.Point(138, 10);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(120, 22);
            this.txtYear.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(266, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(400, 20);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "";
            // 
            // panel1_Company
            // 
            this.panel1_Company.Controls.Add(this.SelectAllCommany);
            this.panel1_Company.Controls.Add(this.FewCompany);
            this.panel1_Company.Controls.Add(this.CheckBox1);
            this.panel1_Company.Controls.Add(this.chkcompanylist);
            this.panel1_Company.Location = new System.Drawing.Point(10, 38);
            this.panel1_Company.Name = "panel1_Company";
            this.panel1_Company.Size = new System.Drawing.Size(250, 258);
            this.panel1_Company.TabIndex = 3;
            // 
            // SelectAllCommany
            // 
            this.SelectAllCommany.Location = new System.Drawing.Point(10, 10);
            this.SelectAllCommany.Name = "SelectAllCommany";
            this.SelectAllCommany.Size = new System.Drawing.Size(110, 22);
            this.SelectAllCommany.TabIndex = 4;
            this.SelectAllCommany.Text = "All Company";
            this.SelectAllCommany.UseVisualStyleBackColor = true;
            this.SelectAllCommany.CheckedChanged += new System.EventHandler(this.SelectAllCommany_CheckedChanged);
            // 
            // FewCompany
            // 
            this.FewCompany.Location = new System.Drawing.Point(128, 10);
            this.FewCompany.Name = "FewCompany";
            this.FewCompany.Size = new System.Drawing.Size(110, 22);
            this.FewCompany.TabIndex = 5;
            this.FewCompany.Text = "Few Company";
            this.FewCompany.UseVisualStyleBackColor = true;
            this.FewCompany.CheckedChanged += new System.EventHandler(this.FewCompany_CheckedChanged);
            // 
            // CheckBox1
            // 
            this.CheckBox1.Location = new System.Drawing.Point(10, 38);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(130, 22);
            this.CheckBox1.TabIndex = 6;
            this.CheckBox1.Text = "Select All";
            this.CheckBox1.UseVisualStyleBackColor = true;
            this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
            // 
            // chkcompanylist
            // 
            this.chkcompanylist.Location = new System.Drawing.Point(10, 66);
            this.chkcompanylist.Name = "chkcompanylist";
            this.chkcompanylist.Size = new System.Drawing.Size(220, 180);
            this.chkcompanylist.TabIndex = 7;
            this.chkcompanylist.CheckOnClick = true;
            this.chkcompanylist.FormattingEnabled = true;
            // 
            // panel4_Branch
            // 
            this.panel4_Branch.Controls.Add(this.Allshift);
            this.panel4_Branch.Controls.Add(this.Allshift1);
            this.panel4_Branch.Controls.Add(this.CheckBox2);
            this.panel4_Branch.Controls.Add(this.Chkshiftlist);
            this.panel4_Branch.Location = new System.Drawing.Point(268, 38);
            this.panel4_Branch.Name = "panel4_Branch";
            this.panel4_Branch.Size = new System.Drawing.Size(250, 258);
            this.panel4_Branch.TabIndex = 8;
            // 
            // Allshift
            // 
            this.Allshift.Location = new System.Drawing.Point(10, 10);
            this.Allshift.Name = "Allshift";
            this.Allshift.Size = new System.Drawing.Size(110, 22);
            this.Allshift.TabIndex = 9;
            this.Allshift.Text = "All Branch";
            this.Allshift.UseVisualStyleBackColor = true;
            this.Allshift.CheckedChanged += new System.EventHandler(this.Allshift_CheckedChanged);
            // 
            // Allshift1
            // 
            this.Allshift1.Location = new System.Drawing.Point(128, 10);
            this.Allshift1.Name = "Allshift1";
            this.Allshift1.Size = new System.Drawing.Size(110, 22);
            this.Allshift1.TabIndex = 10;
            this.Allshift1.Text = "Few Branch";
            this.Allshift1.UseVisualStyleBackColor = true;
            this.Allshift1.CheckedChanged += new System.EventHandler(this.Allshift1_CheckedChanged);
            // 
            // CheckBox2
            // 
            this.CheckBox2.Location = new System.Drawing.Point(10, 38);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(130, 22);
            this.CheckBox2.TabIndex = 11;
            this.CheckBox2.Text = "Select All";
            this.CheckBox2.UseVisualStyleBackColor = true;
            this.CheckBox2.CheckedChanged += new System.EventHandler(this.CheckBox2_CheckedChanged);
            // 
            // Chkshiftlist
            // 
            this.Chkshiftlist.Location = new System.Drawing.Point(10, 66);
            this.Chkshiftlist.Name = "Chkshiftlist";
            this.Chkshiftlist.Size = new System.Drawing.Size(220, 180);
            this.Chkshiftlist.TabIndex = 12;
            this.Chkshiftlist.CheckOnClick = true;
            this.Chkshiftlist.FormattingEnabled = true;
            this.Chkshiftlist.SelectedIndexChanged += new System.EventHandler(this.Chkshiftlist_SelectedIndexChanged);
            // 
            // panel6_Designation
            // 
            this.panel6_Designation.Controls.Add(this.AllDesignation);
            this.panel6_Designation.Controls.Add(this.optfewDesignation);
            this.panel6_Designation.Controls.Add(this.CheckBox3);
            this.panel6_Designation.Controls.Add(this.chkdepartmentlist);
            this.panel6_Designation.Location = new System.Drawing.Point(526, 38);
            this.panel6_Designation.Name = "panel6_Designation";
            this.panel6_Designation.Size = new System.Drawing.Size(250, 258);
            this.panel6_Designation.TabIndex = 13;
            // 
            // AllDesignation
            // 
            this.AllDesignation.Location = new System.Drawing.Point(10, 10);
            this.AllDesignation.Name = "AllDesignation";
            this.AllDesignation.Size = new System.Drawing.Size(110, 22);
            this.AllDesignation.TabIndex = 14;
            this.AllDesignation.Text = "All Department";
            this.AllDesignation.UseVisualStyleBackColor = true;
            this.AllDesignation.CheckedChanged += new System.EventHandler(this.AllDesignation_CheckedChanged);
            // 
            // optfewDesignation
            // 
            this.optfewDesignation.Location = new System.Drawing.Point(128, 10);
            this.optfewDesignation.Name = "optfewDesignation";
            this.optfewDesignation.Size = new System.Drawing.Size(110, 22);
            this.optfewDesignation.TabIndex = 15;
            this.optfewDesignation.Text = "Few Department";
            this.optfewDesignation.UseVisualStyleBackColor = true;
            this.optfewDesignation.CheckedChanged += new System.EventHandler(this.optfewDesignation_CheckedChanged);
            // 
            // CheckBox3
            // 
            this.CheckBox3.Location = new System.Drawing.Point(10, 38);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new System.Drawing.Size(130, 22);
            this.CheckBox3.TabIndex = 16;
            this.CheckBox3.Text = "Select All";
            this.CheckBox3.UseVisualStyleBackColor = true;
            this.CheckBox3.CheckedChanged += new System.EventHandler(this.CheckBox3_CheckedChanged);
            // 
            // chkdepartmentlist
            // 
            this.chkdepartmentlist.Location = new System.Drawing.Point(10, 66);
            this.chkdepartmentlist.Name = "chkdepartmentlist";
            this.chkdepartmentlist.Size = new System.Drawing.Size(220, 180);
            this.chkdepartmentlist.TabIndex = 17;
            this.chkdepartmentlist.CheckOnClick = true;
            this.chkdepartmentlist.FormattingEnabled = true;
            this.chkdepartmentlist.SelectedIndexChanged += new System.EventHandler(this.chkdepartmentlist_SelectedIndexChanged);
            // 
            // panel7_Employee
            // 
            this.panel7_Employee.Controls.Add(this.RadioButton1);
            this.panel7_Employee.Controls.Add(this.optFewEmployee0);
            this.panel7_Employee.Controls.Add(this.CheckBox4);
            this.panel7_Employee.Controls.Add(this.ChkDesignationList);
            this.panel7_Employee.Location = new System.Drawing.Point(10, 302);
            this.panel7_Employee.Name = "panel7_Employee";
            this.panel7_Employee.Size = new System.Drawing.Size(250, 258);
            this.panel7_Employee.TabIndex = 18;
            // 
            // RadioButton1
            // 
            this.RadioButton1.Location = new System.Drawing.Point(10, 10);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(110, 22);
            this.RadioButton1.TabIndex = 19;
            this.RadioButton1.Text = "All Designation";
            this.RadioButton1.UseVisualStyleBackColor = true;
            this.RadioButton1.CheckedChanged += new System.EventHandler(this.RadioButton1_CheckedChanged);
            // 
            // optFewEmployee0
            // 
            this.optFewEmployee0.Location = new System.Drawing.Point(128, 10);
            this.optFewEmployee0.Name = "optFewEmployee0";
            this.optFewEmployee0.Size = new System.Drawing.Size(110, 22);
            this.optFewEmployee0.TabIndex = 20;
            this.optFewEmployee0.Text = "Few Designation";
            this.optFewEmployee0.UseVisualStyleBackColor = true;
            this.optFewEmployee0.CheckedChanged += new System.EventHandler(this.optFewEmployee0_CheckedChanged);
            // 
            // CheckBox4
            // 
            this.CheckBox4.Location = new System.Drawing.Point(10, 38);
            this.CheckBox4.Name = "CheckBox4";
            this.CheckBox4.Size = new System.Drawing.Size(130, 22);
            this.CheckBox4.TabIndex = 21;
            this.CheckBox4.Text = "Select All";
            this.CheckBox4.UseVisualStyleBackColor = true;
            this.CheckBox4.CheckedChanged += new System.EventHandler(this.CheckBox4_CheckedChanged);
            // 
            // ChkDesignationList
            // 
            this.ChkDesignationList.Location = new System.Drawing.Point(10, 66);
            this.ChkDesignationList.Name = "ChkDesignationList";
            this.ChkDesignationList.Size = new System.Drawing.Size(220, 180);
            this.ChkDesignationList.TabIndex = 22;
            this.ChkDesignationList.CheckOnClick = true;
            this.ChkDesignationList.FormattingEnabled = true;
            this.ChkDesignationList.SelectedIndexChanged += new System.EventHandler(this.ChkDesignationList_SelectedIndexChanged);
            // 
            // panel3_Employee
            // 
            this.panel3_Employee.Controls.Add(this.optAllemployee);
            this.panel3_Employee.Controls.Add(this.optFewEmployee);
            this.panel3_Employee.Controls.Add(this.CheckBox5);
            this.panel3_Employee.Controls.Add(this.rdsearchbycode);
            this.panel3_Employee.Controls.Add(this.txtSearchEmployee);
            this.panel3_Employee.Controls.Add(this.chkemployeelist);
            this.panel3_Employee.Location = new System.Drawing.Point(268, 302);
            this.panel3_Employee.Name = "panel3_Employee";
            this.panel3_Employee.Size = new System.Drawing.Size(382, 286);
            this.panel3_Employee.TabIndex = 23;
            // 
            // optAllemployee
            // 
            this.optAllemployee.Location = new System.Drawing.Point(10, 10);
            this.optAllemployee.Name = "optAllemployee";
            this.optAllemployee.Size = new System.Drawing.Size(110, 22);
            this.optAllemployee.TabIndex = 24;
            this.optAllemployee.Text = "All Employee";
            this.optAllemployee.UseVisualStyleBackColor = true;
            this.optAllemployee.CheckedChanged += new System.EventHandler(this.optAllemployee_CheckedChanged);
            // 
            // optFewEmployee
            // 
            this.optFewEmployee.Location = new System.Drawing.Point(128, 10);
            this.optFewEmployee.Name = "optFewEmployee";
            this.optFewEmployee.Size = new System.Drawing.Size(110, 22);
            this.optFewEmployee.TabIndex = 25;
            this.optFewEmployee.Text = "Few Employee";
            this.optFewEmployee.UseVisualStyleBackColor = true;
            this.optFewEmployee.CheckedChanged += new System.EventHandler(this.optFewEmployee_CheckedChanged);
            // 
            // CheckBox5
            // 
            this.CheckBox5.Location = new System.Drawing.Point(10, 38);
            this.CheckBox5.Name = "CheckBox5";
            this.CheckBox5.Size = new System.Drawing.Size(130, 22);
            this.CheckBox5.TabIndex = 26;
            this.CheckBox5.Text = "Select All";
            this.CheckBox5.UseVisualStyleBackColor = true;
            this.CheckBox5.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            // 
            // rdsearchbycode
            // 
            this.rdsearchbycode.Location = new System.Drawing.Point(148, 38);
            this.rdsearchbycode.Name = "rdsearchbycode";
            this.rdsearchbycode.Size = new System.Drawing.Size(130, 22);
            this.rdsearchbycode.TabIndex = 27;
            this.rdsearchbycode.Text = "Search By Code";
            this.rdsearchbycode.UseVisualStyleBackColor = true;
            this.rdsearchbycode.CheckedChanged += new System.EventHandler(this.rdsearchbycode_CheckedChanged);
            // 
            // txtSearchEmployee
            // 
            this.txtSearchEmployee.Location = new System.Drawing.Point(10, 66);
            this.txtSearchEmployee.Name = "txtSearchEmployee";
            this.txtSearchEmployee.Size = new System.Drawing.Size(200, 22);
            this.txtSearchEmployee.TabIndex = 28;
            // 
            // chkemployeelist
            // 
            this.chkemployeelist.Location = new System.Drawing.Point(10, 94);
            this.chkemployeelist.Name = "chkemployeelist";
            this.chkemployeelist.Size = new System.Drawing.Size(360, 180);
            this.chkemployeelist.TabIndex = 29;
            this.chkemployeelist.CheckOnClick = true;
            this.chkemployeelist.FormattingEnabled = true;
            this.chkemployeelist.SelectedIndexChanged += new System.EventHandler(this.chkemployeelist_SelectedIndexChanged);
            // 
            // lblLeave1
            // 
            this.lblLeave1.Location = new System.Drawing.Point(10, 594);
            this.lblLeave1.Name = "lblLeave1";
            this.lblLeave1.Size = new System.Drawing.Size(100, 20);
            this.lblLeave1.TabIndex = 30;
            this.lblLeave1.Text = "Leave1";
            this.lblLeave1.Visible = false;
            // 
            // txtLeave1
            // 
            this.txtLeave1.Location = new System.Drawing.Point(118, 594);
            this.txtLeave1.Name = "txtLeave1";
            this.txtLeave1.Size = new System.Drawing.Size(80, 22);
            this.txtLeave1.TabIndex = 31;
            this.txtLeave1.Text = "0";
            this.txtLeave1.Visible = false;
            this.txtLeave1.Leave += new System.EventHandler(this.txtLeave1_Leave);
            // 
            // lblLeave2
            // 
            this.lblLeave2.Location = new System.Drawing.Point(206, 594);
            this.lblLeave2.Name = "lblLeave2";
            this.lblLeave2.Size = new System.Drawing.Size(100, 20);
            this.lblLeave2.TabIndex = 32;
            this.lblLeave2.Text = "Leave2";
            this.lblLeave2.Visible = false;
            // 
            // txtLeave2
            // 
            this.txtLeave2.Location = new System.Drawing.Point(314, 594);
            this.txtLeave2.Name = "txtLeave2";
            this.txtLeave2.Size = new System.Drawing.Size(80, 22);
            this.txtLeave2.TabIndex = 33;
            this.txtLeave2.Text = "0";
            this.txtLeave2.Visible = false;
            // 
            // lblLeave3
            // 
            this.lblLeave3.Location = new System.Drawing.Point(402, 594);
            this.lblLeave3.Name = "lblLeave3";
            this.lblLeave3.Size = new System.Drawing.Size(100, 20);
            this.lblLeave3.TabIndex = 34;
            this.lblLeave3.Text = "Leave3";
            this.lblLeave3.Visible = false;
            // 
            // txtLeave3
            // 
            this.txtLeave3.Location = new System.Drawing.Point(510, 594);
            this.txtLeave3.Name = "txtLeave3";
            this.txtLeave3.Size = new System.Drawing.Size(80, 22);
            this.txtLeave3.TabIndex = 35;
            this.txtLeave3.Text = "0";
            this.txtLeave3.Visible = false;
            // 
            // lblLeave4
            // 
            this.lblLeave4.Location = new System.Drawing.Point(598, 594);
            this.lblLeave4.Name = "lblLeave4";
            this.lblLeave4.Size = new System.Drawing.Size(100, 20);
            this.lblLeave4.TabIndex = 36;
            this.lblLeave4.Text = "Leave4";
            this.lblLeave4.Visible = false;
            // 
            // txtLeave4
            // 
            this.txtLeave4.Location = new System.Drawing.Point(706, 594);
            this.txtLeave4.Name = "txtLeave4";
            this.txtLeave4.Size = new System.Drawing.Size(80, 22);
            this.txtLeave4.TabIndex = 37;
            this.txtLeave4.Text = "0";
            this.txtLeave4.Visible = false;
            // 
            // lblLeave5
            // 
            this.lblLeave5.Location = new System.Drawing.Point(10, 622);
            this.lblLeave5.Name = "lblLeave5";
            this.lblLeave5.Size = new System.Drawing.Size(100, 20);
            this.lblLeave5.TabIndex = 38;
            this.lblLeave5.Text = "Leave5";
            this.lblLeave5.Visible = false;
            // 
            // txtLeave5
            // 
            this.txtLeave5.Location = new System.Drawing.Point(118, 622);
            this.txtLeave5.Name = "txtLeave5";
            this.txtLeave5.Size = new System.Drawing.Size(80, 22);
            this.txtLeave5.TabIndex = 39;
            this.txtLeave5.Text = "0";
            this.txtLeave5.Visible = false;
            // 
            // lblLeave6
            // 
            this.lblLeave6.Location = new System.Drawing.Point(206, 622);
            this.lblLeave6.Name = "lblLeave6";
            this.lblLeave6.Size = new System.Drawing.Size(100, 20);
            this.lblLeave6.TabIndex = 40;
            this.lblLeave6.Text = "Leave6";
            this.lblLeave6.Visible = false;
            // 
            // txtLeave6
            // 
            this.txtLeave6.Location = new System.Drawing.Point(314, 622);
            this.txtLeave6.Name = "txtLeave6";
            this.txtLeave6.Size = new System.Drawing.Size(80, 22);
            this.txtLeave6.TabIndex = 41;
            this.txtLeave6.Text = "0";
            this.txtLeave6.Visible = false;
            // 
            // lblLeave7
            // 
            this.lblLeave7.Location = new System.Drawing.Point(402, 622);
            this.lblLeave7.Name = "lblLeave7";
            this.lblLeave7.Size = new System.Drawing.Size(100, 20);
            this.lblLeave7.TabIndex = 42;
            this.lblLeave7.Text = "Leave7";
            this.lblLeave7.Visible = false;
            // 
            // txtLeave7
            // 
            this.txtLeave7.Location = new System.Drawing.Point(510, 622);
            this.txtLeave7.Name = "txtLeave7";
            this.txtLeave7.Size = new System.Drawing.Size(80, 22);
            this.txtLeave7.TabIndex = 43;
            this.txtLeave7.Text = "0";
            this.txtLeave7.Visible = false;
            // 
            // lblLeave8
            // 
            this.lblLeave8.Location = new System.Drawing.Point(598, 622);
            this.lblLeave8.Name = "lblLeave8";
            this.lblLeave8.Size = new System.Drawing.Size(100, 20);
            this.lblLeave8.TabIndex = 44;
            this.lblLeave8.Text = "Leave8";
            this.lblLeave8.Visible = false;
            // 
            // txtLeave8
            // 
            this.txtLeave8.Location = new System.Drawing.Point(706, 622);
            this.txtLeave8.Name = "txtLeave8";
            this.txtLeave8.Size = new System.Drawing.Size(80, 22);
            this.txtLeave8.TabIndex = 45;
            this.txtLeave8.Text = "0";
            this.txtLeave8.Visible = false;
            // 
            // lblLeave9
            // 
            this.lblLeave9.Location = new System.Drawing.Point(10, 650);
            this.lblLeave9.Name = "lblLeave9";
            this.lblLeave9.Size = new System.Drawing.Size(100, 20);
            this.lblLeave9.TabIndex = 46;
            this.lblLeave9.Text = "Leave9";
            this.lblLeave9.Visible = false;
            // 
            // txtLeave9
            // 
            this.txtLeave9.Location = new System.Drawing.Point(118, 650);
            this.txtLeave9.Name = "txtLeave9";
            this.txtLeave9.Size = new System.Drawing.Size(80, 22);
            this.txtLeave9.TabIndex = 47;
            this.txtLeave9.Text = "0";
            this.txtLeave9.Visible = false;
            // 
            // lblLeave10
            // 
            this.lblLeave10.Location = new System.Drawing.Point(206, 650);
            this.lblLeave10.Name = "lblLeave10";
            this.lblLeave10.Size = new System.Drawing.Size(100, 20);
            this.lblLeave10.TabIndex = 48;
            this.lblLeave10.Text = "Leave10";
            this.lblLeave10.Visible = false;
            // 
            // txtLeave10
            // 
            this.txtLeave10.Location = new System.Drawing.Point(314, 650);
            this.txtLeave10.Name = "txtLeave10";
            this.txtLeave10.Size = new System.Drawing.Size(80, 22);
            this.txtLeave10.TabIndex = 49;
            this.txtLeave10.Text = "0";
            this.txtLeave10.Visible = false;
            // 
            // lblLeave11
            // 
            this.lblLeave11.Location = new System.Drawing.Point(402, 650);
            this.lblLeave11.Name = "lblLeave11";
            this.lblLeave11.Size = new System.Drawing.Size(100, 20);
            this.lblLeave11.TabIndex = 50;
            this.lblLeave11.Text = "Leave11";
            this.lblLeave11.Visible = false;
            // 
            // txtLeave11
            // 
            this.txtLeave11.Location = new System.Drawing.Point(510, 650);
            this.txtLeave11.Name = "txtLeave11";
            this.txtLeave11.Size = new System.Drawing.Size(80, 22);
            this.txtLeave11.TabIndex = 51;
            this.txtLeave11.Text = "0";
            this.txtLeave11.Visible = false;
            // 
            // lblLeave12
            // 
            this.lblLeave12.Location = new System.Drawing.Point(598, 650);
            this.lblLeave12.Name = "lblLeave12";
            this.lblLeave12.Size = new System.Drawing.Size(100, 20);
            this.lblLeave12.TabIndex = 52;
            this.lblLeave12.Text = "Leave12";
            this.lblLeave12.Visible = false;
            // 
            // txtLeave12
            // 
            this.txtLeave12.Location = new System.Drawing.Point(706, 650);
            this.txtLeave12.Name = "txtLeave12";
            this.txtLeave12.Size = new System.Drawing.Size(80, 22);
            this.txtLeave12.TabIndex = 53;
            this.txtLeave12.Text = "0";
            this.txtLeave12.Visible = false;
            // 
            // Btn_Save
            // 
            this.Btn_Save.Location = new System.Drawing.Point(10, 678);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(110, 30);
            this.Btn_Save.TabIndex = 54;
            this.Btn_Save.Text = "Save";
            this.Btn_Save.UseVisualStyleBackColor = true;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(128, 678);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(110, 30);
            this.Btn_Cancel.TabIndex = 55;
            this.Btn_Cancel.Text = "Save Opening";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(246, 678);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 30);
            this.button1.TabIndex = 56;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1_main
            // 
            this.panel1_main.Location = new System.Drawing.Point(0, 0);
            this.panel1_main.Name = "panel1_main";
            this.panel1_main.Size = new System.Drawing.Size(200, 100);
            this.panel1_main.TabIndex = 57;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.TabIndex = 58;
            this.label1.Text = "Label1";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 59;
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(200, 100);
            this.panel7.TabIndex = 60;
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(200, 100);
            this.panel8.TabIndex = 61;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 62;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 63;
            this.label2.Text = "Label2";
            // 
            // panel2_SelectionBy
            // 
            this.panel2_SelectionBy.Location = new System.Drawing.Point(0, 0);
            this.panel2_SelectionBy.Name = "panel2_SelectionBy";
            this.panel2_SelectionBy.Size = new System.Drawing.Size(200, 100);
            this.panel2_SelectionBy.TabIndex = 64;
            // 
            // panel2_SelectionBy_Title
            // 
            this.panel2_SelectionBy_Title.Location = new System.Drawing.Point(0, 0);
            this.panel2_SelectionBy_Title.Name = "panel2_SelectionBy_Title";
            this.panel2_SelectionBy_Title.Size = new System.Drawing.Size(200, 100);
            this.panel2_SelectionBy_Title.TabIndex = 65;
            // 
            // LeaveOpening_Entry_new
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 720);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panel1_Company);
            this.Controls.Add(this.panel4_Branch);
            this.Controls.Add(this.panel6_Designation);
            this.Controls.Add(this.panel7_Employee);
            this.Controls.Add(this.panel3_Employee);
            this.Controls.Add(this.lblLeave1);
            this.Controls.Add(this.txtLeave1);
            this.Controls.Add(this.lblLeave2);
            this.Controls.Add(this.txtLeave2);
            this.Controls.Add(this.lblLeave3);
            this.Controls.Add(this.txtLeave3);
            this.Controls.Add(this.lblLeave4);
            this.Controls.Add(this.txtLeave4);
            this.Controls.Add(this.lblLeave5);
            this.Controls.Add(this.txtLeave5);
            this.Controls.Add(this.lblLeave6);
            this.Controls.Add(this.txtLeave6);
            this.Controls.Add(this.lblLeave7);
            this.Controls.Add(this.txtLeave7);
            this.Controls.Add(this.lblLeave8);
            this.Controls.Add(this.txtLeave8);
            this.Controls.Add(this.lblLeave9);
            this.Controls.Add(this.txtLeave9);
            this.Controls.Add(this.lblLeave10);
            this.Controls.Add(this.txtLeave10);
            this.Controls.Add(this.lblLeave11);
            this.Controls.Add(this.txtLeave11);
            this.Controls.Add(this.lblLeave12);
            this.Controls.Add(this.txtLeave12);
            this.Controls.Add(this.Btn_Save);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.button1);
            this.Name = "LeaveOpening_Entry_new";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Leave Opening Entry";
            this.Load += new System.EventHandler(this.LeaveOpening_Entry_Load);
            this.panel3_Employee.ResumeLayout(false);
            this.panel3_Employee.PerformLayout();
            this.panel7_Employee.ResumeLayout(false);
            this.panel7_Employee.PerformLayout();
            this.panel6_Designation.ResumeLayout(false);
            this.panel6_Designation.PerformLayout();
            this.panel4_Branch.ResumeLayout(false);
            this.panel4_Branch.PerformLayout();
            this.panel1_Company.ResumeLayout(false);
            this.panel1_Company.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
