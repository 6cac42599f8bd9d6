namespace Zaltezo._7
{
    partial class Paysetup
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblemployeeDetails = new System.Windows.Forms.GroupBox();
            this.lblEmpCode = new System.Windows.Forms.Label();
            this.txtempcode = new System.Windows.Forms.TextBox();
            this.lblEmpname = new System.Windows.Forms.Label();
            this.txtempname = new System.Windows.Forms.TextBox();
            this.lblFather = new System.Windows.Forms.Label();
            this.txtfname = new System.Windows.Forms.TextBox();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.txtdept = new System.Windows.Forms.TextBox();
            this.Label17 = new System.Windows.Forms.Label();
            this.txtpfno = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.txtesino = new System.Windows.Forms.TextBox();
            this.lblEmpSalDetails = new System.Windows.Forms.GroupBox();
            this.lblPF_P = new System.Windows.Forms.Label();
            this.txtpf = new System.Windows.Forms.TextBox();
            this.lblEPF_P = new System.Windows.Forms.Label();
            this.txtepf = new System.Windows.Forms.TextBox();
            this.lblPPF_P = new System.Windows.Forms.Label();
            this.txtppf = new System.Windows.Forms.TextBox();
            this.lblESI_P = new System.Windows.Forms.Label();
            this.txtesi = new System.Windows.Forms.TextBox();
            this.lblOT_Rate = new System.Windows.Forms.Label();
            this.txtotrate = new System.Windows.Forms.TextBox();
            this.Showot = new System.Windows.Forms.CheckBox();
            this.lblTDS = new System.Windows.Forms.Label();
            this.txtTdsAmount = new System.Windows.Forms.TextBox();
            this.lblTDS_P = new System.Windows.Forms.Label();
            this.txtTdsper = new System.Windows.Forms.TextBox();
            this.lblPF_limit = new System.Windows.Forms.Label();
            this.txtpflimit = new System.Windows.Forms.TextBox();
            this.txtpflimitCheck = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RdDaywise = new System.Windows.Forms.RadioButton();
            this.RdMonthly = new System.Windows.Forms.RadioButton();
            this.RdHrs = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label14sds = new System.Windows.Forms.GroupBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtadd1 = new System.Windows.Forms.TextBox();
            this.ChkIsPF1 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi1 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtadd2 = new System.Windows.Forms.TextBox();
            this.ChkIsPf2 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi2 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtadd3 = new System.Windows.Forms.TextBox();
            this.ChkIsPf3 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi3 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt3 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtadd4 = new System.Windows.Forms.TextBox();
            this.ChkIsPf4 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi4 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt4 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtadd5 = new System.Windows.Forms.TextBox();
            this.ChkIsPf5 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi5 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt5 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtadd6 = new System.Windows.Forms.TextBox();
            this.ChkIsPf6 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi6 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt6 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtadd7 = new System.Windows.Forms.TextBox();
            this.ChkIsPf7 = new System.Windows.Forms.CheckBox();
            this.CHkIsEsi7 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt7 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtadd8 = new System.Windows.Forms.TextBox();
            this.ChkIsPf8 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi8 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt8 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtadd9 = new System.Windows.Forms.TextBox();
            this.ChkIsPf9 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi9 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt9 = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtadd10 = new System.Windows.Forms.TextBox();
            this.ChkIsPf10 = new System.Windows.Forms.CheckBox();
            this.ChkIsEsi10 = new System.Windows.Forms.CheckBox();
            this.ChkIsOt10 = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label20asa = new System.Windows.Forms.GroupBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.txtded1 = new System.Windows.Forms.TextBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.TxtFDed1 = new System.Windows.Forms.TextBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.txtded2 = new System.Windows.Forms.TextBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.TxtFDed2 = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.txtded3 = new System.Windows.Forms.TextBox();
            this.Label20 = new System.Windows.Forms.Label();
            this.TxtFDed3 = new System.Windows.Forms.TextBox();
            this.Label23 = new System.Windows.Forms.Label();
            this.txtded4 = new System.Windows.Forms.TextBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.TxtFDed4 = new System.Windows.Forms.TextBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.txtded5 = new System.Windows.Forms.TextBox();
            this.Label26 = new System.Windows.Forms.Label();
            this.TxtFDed5 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.txtsearchcode = new System.Windows.Forms.TextBox();
            this.txtSearchDept = new System.Windows.Forms.TextBox();
            this.txtSearchDesig = new System.Windows.Forms.TextBox();
            this.Grid1 = new System.Windows.Forms.DataGridView();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.lblemployeeDetails.SuspendLayout();
            this.lblEmpSalDetails.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.label14sds.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.label20asa.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 22);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "Search employee Name";
            this.textBox1.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
            this.textBox1.MouseLeave += new System.EventHandler(this.textBox1_MouseLeave);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(10, 38);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(556, 400);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblemployeeDetails);
            this.tabPage1.Controls.Add(this.lblEmpSalDetails);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(548, 370);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Employee Info";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblemployeeDetails
            // 
            this.lblemployeeDetails.Controls.Add(this.lblEmpCode);
            this.lblemployeeDetails.Controls.Add(this.txtempcode);
            this.lblemployeeDetails.Controls.Add(this.lblEmpname);
            this.lblemployeeDetails.Controls.Add(this.txtempname);
            this.lblemployeeDetails.Controls.Add(this.lblFather);
            this.lblemployeeDetails.Controls.Add(this.txtfname);
            this.lblemployeeDetails.Controls.Add(this.lblDepartment);
            this.lblemployeeDetails.Controls.Add(this.txtdept);
            this.lblemployeeDetails.Controls.Add(this.Label17);
            this.lblemployeeDetails.Controls.Add(this.txtpfno);
            this.lblemployeeDetails.Controls.Add(this.Label18);
            this.lblemployeeDetails.Controls.Add(this.txtesino);
            this.lblemployeeDetails.Location = new System.Drawing.Point(10, 10);
            this.lblemployeeDetails.Name = "lblemployeeDetails";
            this.lblemployeeDetails.Size = new System.Drawing.Size(526, 112);
            this.lblemployeeDetails.TabIndex = 3;
            this.lblemployeeDetails.Text = "Employee Details";
            // 
            // lblEmpCode
            // 
            this.lblEmpCode.Location = new System.Drawing.Point(10, 22);
            this.lblEmpCode.Name = "lblEmpCode";
            this.lblEmpCode.Size = new System.Drawing.Size(120, 20);
            this.lblEmpCode.TabIndex = 4;
            this.lblEmpCode.Text = "Employee Code";
            // 
            // txtempcode
            // 
            this.txtempcode.Location = new System.Drawing.Point(138, 22);
            this.txtempcode.Name = "txtempcode";
            this.txtempcode.Size = new System.Drawing.Size(120, 22);
            this.txtempcode.TabIndex = 5;
            this.txtempcode.TextChanged += new System.EventHandler(this.txtempcode_TextChanged);
            // 
            // lblEmpname
            // 
            this.lblEmpname.Location = new System.Drawing.Point(266, 22);
            this.lblEmpname.Name = "lblEmpname";
            this.lblEmpname.Size = new System.Drawing.Size(120, 20);
            this.lblEmpname.TabIndex = 6;
            this.lblEmpname.Text = "Employee Name";
            // 
            // txtempname
            // 
            this.txtempname.Location = new System.Drawing.Point(394, 22);
            this.txtempname.Name = "txtempname";
            this.txtempname.Size = new System.Drawing.Size(120, 22);
            this.txtempname.TabIndex = 7;
            // 
            // lblFather
            // 
            this.lblFather.Location = new System.Drawing.Point(10, 50);
            this.lblFather.Name = "lblFather";
            this.lblFather.Size = new System.Drawing.Size(120, 20);
            this.lblFather.TabIndex = 8;
            this.lblFather.Text = "Father Name";
            // 
            // txtfname
            // 
            this.txtfname.Location = new System.Drawing.Point(138, 50);
            this.txtfname.Name = "txtfname";
            this.txtfname.Size = new System.Drawing.Size(120, 22);
            this.txtfname.TabIndex = 9;
            // 
            // lblDepartment
            // 
            this.lblDepartment.Location = new System.Drawing.Point(266, 50);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(120, 20);
            this.lblDepartment.TabIndex = 10;
            this.lblDepartment.Text = "Department";
            // 
            // txtdept
            // 
            this.txtdept.Location = new System.Drawing.Point(394, 50);
            this.txtdept.Name = "txtdept";
            this.txtdept.Size = new System.Drawing.Size(120, 22);
            this.txtdept.TabIndex = 11;
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(10, 78);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(120, 20);
            this.Label17.TabIndex = 12;
            this.Label17.Text = "PF No";
            // 
            // txtpfno
            // 
            this.txtpfno.Location = new System.Drawing.Point(138, 78);
            this.txtpfno.Name = "txtpfno";
            this.txtpfno.Size = new System.Drawing.Size(120, 22);
            this.txtpfno.TabIndex = 13;
            this.txtpfno.Text = "0";
            // 
            // Label18
            // 
            this.Label18.Location = new System.Drawing.Point(266, 78);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(120, 20);
            this.Label18.TabIndex = 14;
            this.Label18.Text = "ESI No";
            // 
            // txtesino
            // 
            this.txtesino.Location = new System.Drawing.Point(394, 78);
            this.txtesino.Name = "txtesino";
            this.txtesino.Size = new System.Drawing.Size(120, 22);
            this.txtesino.TabIndex = 15;
            this.txtesino.Text = "0";
            // 
            // lblEmpSalDetails
            // 
            this.lblEmpSalDetails.Controls.Add(this.lblPF_P);
            this.lblEmpSalDetails.Controls.Add(this.txtpf);
            this.lblEmpSalDetails.Controls.Add(this.lblEPF_P);
            this.lblEmpSalDetails.Controls.Add(this.txtepf);
            this.lblEmpSalDetails.Controls.Add(this.lblPPF_P);
            this.lblEmpSalDetails.Controls.Add(this.txtppf);
            this.lblEmpSalDetails.Controls.Add(this.lblESI_P);
            this.lblEmpSalDetails.Controls.Add(this.txtesi);
            this.lblEmpSalDetails.Controls.Add(this.lblOT_Rate);
            this.lblEmpSalDetails.Controls.Add(this.txtotrate);
            this.lblEmpSalDetails.Controls.Add(this.Showot);
            this.lblEmpSalDetails.Controls.Add(this.lblTDS);
            this.lblEmpSalDetails.Controls.Add(this.txtTdsAmount);
            this.lblEmpSalDetails.Controls.Add(this.lblTDS_P);
            this.lblEmpSalDetails.Controls.Add(this.txtTdsper);
            this.lblEmpSalDetails.Controls.Add(this.lblPF_limit);
            this.lblEmpSalDetails.Controls.Add(this.txtpflimit);
            this.lblEmpSalDetails.Controls.Add(this.txtpflimitCheck);
            this.lblEmpSalDetails.Controls.Add(this.groupBox1);
            this.lblEmpSalDetails.Location = new System.Drawing.Point(10, 128);
            this.lblEmpSalDetails.Name = "lblEmpSalDetails";
            this.lblEmpSalDetails.Size = new System.Drawing.Size(526, 230);
            this.lblEmpSalDetails.TabIndex = 16;
            this.lblEmpSalDetails.Text = "Salary Details";
            // 
            // lblPF_P
            // 
            this.lblPF_P.Location = new System.Drawing.Point(10, 22);
            this.lblPF_P.Name = "lblPF_P";
            this.lblPF_P.Size = new System.Drawing.Size(120, 20);
            this.lblPF_P.TabIndex = 17;
            this.lblPF_P.Text = "PF %";
            // 
            // txtpf
            // 
            this.txtpf.Location = new System.Drawing.Point(138, 22);
            this.txtpf.Name = "txtpf";
            this.txtpf.Size = new System.Drawing.Size(120, 22);
            this.txtpf.TabIndex = 18;
            this.txtpf.Text = "0.0";
            this.txtpf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtpf_KeyPress);
            // 
            // lblEPF_P
            // 
            this.lblEPF_P.Location = new System.Drawing.Point(266, 22);
            this.lblEPF_P.Name = "lblEPF_P";
            this.lblEPF_P.Size = new System.Drawing.Size(120, 20);
            this.lblEPF_P.TabIndex = 19;
            this.lblEPF_P.Text = "EPF %";
            // 
            // txtepf
            // 
            this.txtepf.Location = new System.Drawing.Point(394, 22);
            this.txtepf.Name = "txtepf";
            this.txtepf.Size = new System.Drawing.Size(120, 22);
            this.txtepf.TabIndex = 20;
            this.txtepf.Text = "0.0";
            this.txtepf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtepf_KeyPress);
            // 
            // lblPPF_P
            // 
            this.lblPPF_P.Location = new System.Drawing.Point(10, 50);
            this.lblPPF_P.Name = "lblPPF_P";
            this.lblPPF_P.Size = new System.Drawing.Size(120, 20);
            this.lblPPF_P.TabIndex = 21;
            this.lblPPF_P.Text = "PPF %";
            // 
            // txtppf
            // 
            this.txtppf.Location = new System.Drawing.Point(138, 50);
            this.txtppf.Name = "txtppf";
            this.txtppf.Size = new System.Drawing.Size(120, 22);
            this.txtppf.TabIndex = 22;
            this.txtppf.Text = "0.0";
            this.txtppf.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtppf_KeyPress);
            // 
            // lblESI_P
            // 
            this.lblESI_P.Location = new System.Drawing.Point(266, 50);
            this.lblESI_P.Name = "lblESI_P";
            this.lblESI_P.Size = new System.Drawing.Size(120, 20);
            this.lblESI_P.TabIndex = 23;
            this.lblESI_P.Text = "ESI %";
            // 
            // txtesi
            // 
            this.txtesi.Location = new System.Drawing.Point(394, 50);
            this.txtesi.Name = "txtesi";
            this.txtesi.Size = new System.Drawing.Size(120, 22);
            this.txtesi.TabIndex = 24;
            this.txtesi.Text = "0.0";
            this.txtesi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtesi_KeyPress);
            // 
            // lblOT_Rate
            // 
            this.lblOT_Rate.Location = new System.Drawing.Point(10, 78);
            this.lblOT_Rate.Name = "lblOT_Rate";
            this.lblOT_Rate.Size = new System.Drawing.Size(120, 20);
            this.lblOT_Rate.TabIndex = 25;
            this.lblOT_Rate.Text = "OT Rate";
            // 
            // txtotrate
            // 
            this.txtotrate.Location = new System.Drawing.Point(138, 78);
            this.txtotrate.Name = "txtotrate";
            this.txtotrate.Size = new System.Drawing.Size(120, 22);
            this.txtotrate.TabIndex = 26;
            this.txtotrate.Text = "0.0";
            this.txtotrate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtotrate_KeyPress);
            // 
            // Showot
            // 
            this.Showot.Location = new System.Drawing.Point(266, 78);
            this.Showot.Name = "Showot";
            this.Showot.Size = new System.Drawing.Size(120, 22);
            this.Showot.TabIndex = 27;
            this.Showot.Text = "Overtime";
            this.Showot.UseVisualStyleBackColor = true;
            // 
            // lblTDS
            // 
            this.lblTDS.Location = new System.Drawing.Point(10, 106);
            this.lblTDS.Name = "lblTDS";
            this.lblTDS.Size = new System.Drawing.Size(120, 20);
            this.lblTDS.TabIndex = 28;
            this.lblTDS.Text = "TDS Amount";
            // 
            // txtTdsAmount
            // 
            this.txtTdsAmount.Location = new System.Drawing.Point(138, 106);
            this.txtTdsAmount.Name = "txtTdsAmount";
            this.txtTdsAmount.Size = new System.Drawing.Size(120, 22);
            this.txtTdsAmount.TabIndex = 29;
            this.txtTdsAmount.Text = "0.0";
            this.txtTdsAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTdsAmount_KeyPress);
            // 
            // lblTDS_P
            // 
            this.lblTDS_P.Location = new System.Drawing.Point(266, 106);
            this.lblTDS_P.Name = "lblTDS_P";
            this.lblTDS_P.Size = new System.Drawing.Size(120, 20);
            this.lblTDS_P.TabIndex = 30;
            this.lblTDS_P.Text = "TDS %";
            // 
            // txtTdsper
            // 
            this.txtTdsper.Location = new System.Drawing.Point(394, 106);
            this.txtTdsper.Name = "txtTdsper";
            this.txtTdsper.Size = new System.Drawing.Size(120, 22);
            this.txtTdsper.TabIndex = 31;
            this.txtTdsper.Text = "0.0";
            this.txtTdsper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTdsper_KeyPress);
            // 
            // lblPF_limit
            // 
            this.lblPF_limit.Location = new System.Drawing.Point(10, 134);
            this.lblPF_limit.Name = "lblPF_limit";
            this.lblPF_limit.Size = new System.Drawing.Size(120, 20);
            this.lblPF_limit.TabIndex = 32;
            this.lblPF_limit.Text = "PF Limit";
            // 
            // txtpflimit
            // 
            this.txtpflimit.Location = new System.Drawing.Point(138, 134);
            this.txtpflimit.Name = "txtpflimit";
            this.txtpflimit.Size = new System.Drawing.Size(120, 22);
            this.txtpflimit.TabIndex = 33;
            this.txtpflimit.Text = "0.0";
            this.txtpflimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtpflimit_KeyPress);
            // 
            // txtpflimitCheck
            // 
            this.txtpflimitCheck.Location = new System.Drawing.Point(266, 134);
            this.txtpflimitCheck.Name = "txtpflimitCheck";
            this.txtpflimitCheck.Size = new System.Drawing.Size(120, 22);
            this.txtpflimitCheck.TabIndex = 34;
            this.txtpflimitCheck.Text = "PF Amount";
            this.txtpflimitCheck.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RdDaywise);
            this.groupBox1.Controls.Add(this.RdMonthly);
            this.groupBox1.Controls.Add(this.RdHrs);
            this.groupBox1.Location = new System.Drawing.Point(10, 162);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 56);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.Text = "Pay Basis";
            // 
            // RdDaywise
            // 
            this.RdDaywise.Location = new System.Drawing.Point(10, 22);
            this.RdDaywise.Name = "RdDaywise";
            this.RdDaywise.Size = new System.Drawing.Size(150, 22);
            this.RdDaywise.TabIndex = 36;
            this.RdDaywise.Text = "Day Wise";
            this.RdDaywise.UseVisualStyleBackColor = true;
            this.RdDaywise.Checked = true;
            // 
            // RdMonthly
            // 
            this.RdMonthly.Location = new System.Drawing.Point(168, 22);
            this.RdMonthly.Name = "RdMonthly";
            this.RdMonthly.Size = new System.Drawing.Size(150, 22);
            this.RdMonthly.TabIndex = 37;
            this.RdMonthly.Text = "Monthly";
            this.RdMonthly.UseVisualStyleBackColor = true;
            // 
            // RdHrs
            // 
            this.RdHrs.Location = new System.Drawing.Point(326, 22);
            this.RdHrs.Name = "RdHrs";
            this.RdHrs.Size = new System.Drawing.Size(150, 22);
            this.RdHrs.TabIndex = 38;
            this.RdHrs.Text = "Hourly";
            this.RdHrs.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label14sds);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(548, 370);
            this.tabPage2.TabIndex = 39;
            this.tabPage2.Text = "Heads";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label14sds
            // 
            this.label14sds.Controls.Add(this.Label1);
            this.label14sds.Controls.Add(this.txtadd1);
            this.label14sds.Controls.Add(this.ChkIsPF1);
            this.label14sds.Controls.Add(this.ChkIsEsi1);
            this.label14sds.Controls.Add(this.ChkIsOt1);
            this.label14sds.Controls.Add(this.label2);
            this.label14sds.Controls.Add(this.txtadd2);
            this.label14sds.Controls.Add(this.ChkIsPf2);
            this.label14sds.Controls.Add(this.ChkIsEsi2);
            this.label14sds.Controls.Add(this.ChkIsOt2);
            this.label14sds.Controls.Add(this.label3);
            this.label14sds.Controls.Add(this.txtadd3);
            this.label14sds.Controls.Add(this.ChkIsPf3);
            this.label14sds.Controls.Add(this.ChkIsEsi3);
            this.label14sds.Controls.Add(this.ChkIsOt3);
            this.label14sds.Controls.Add(this.label4);
            this.label14sds.Controls.Add(this.txtadd4);
            this.label14sds.Controls.Add(this.ChkIsPf4);
            this.label14sds.Controls.Add(this.ChkIsEsi4);
            this.label14sds.Controls.Add(this.ChkIsOt4);
            this.label14sds.Controls.Add(this.label5);
            this.label14sds.Controls.Add(this.txtadd5);
            this.label14sds.Controls.Add(this.ChkIsPf5);
            this.label14sds.Controls.Add(this.ChkIsEsi5);
            this.label14sds.Controls.Add(this.ChkIsOt5);
            this.label14sds.Controls.Add(this.label6);
            this.label14sds.Controls.Add(this.txtadd6);
            this.label14sds.Controls.Add(this.ChkIsPf6);
            this.label14sds.Controls.Add(this.ChkIsEsi6);
            this.label14sds.Controls.Add(this.ChkIsOt6);
            this.label14sds.Controls.Add(this.label7);
            this.label14sds.Controls.Add(this.txtadd7);
            this.label14sds.Controls.Add(this.ChkIsPf7);
            this.label14sds.Controls.Add(this.CHkIsEsi7);
            this.label14sds.Controls.Add(this.ChkIsOt7);
            this.label14sds.Controls.Add(this.label8);
            this.label14sds.Controls.Add(this.txtadd8);
            this.label14sds.Controls.Add(this.ChkIsPf8);
            this.label14sds.Controls.Add(this.ChkIsEsi8);
            this.label14sds.Controls.Add(this.ChkIsOt8);
            this.label14sds.Controls.Add(this.label9);
            this.label14sds.Controls.Add(this.txtadd9);
            this.label14sds.Controls.Add(this.ChkIsPf9);
            this.label14sds.Controls.Add(this.ChkIsEsi9);
            this.label14sds.Controls.Add(this.ChkIsOt9);
            this.label14sds.Controls.Add(this.label10);
            this.label14sds.Controls.Add(this.txtadd10);
            this.label14sds.Controls.Add(this.ChkIsPf10);
            this.label14sds.Controls.Add(this.ChkIsEsi10);
            this.label14sds.Controls.Add(this.ChkIsOt10);
            this.label14sds.Location = new System.Drawing.Point(10, 10);
            this.label14sds.Name = "label14sds";
            this.label14sds.Size = new System.Drawing.Size(474, 308);
            this.label14sds.TabIndex = 40;
            this.label14sds.Text = "Additions";
            this.label14sds.Enter += new System.EventHandler(this.label14sds_Enter);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(10, 22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(120, 20);
            this.Label1.TabIndex = 41;
            this.Label1.Text = "Addition1";
            this.Label1.Visible = false;
            // 
            // txtadd1
            // 
            this.txtadd1.Location = new System.Drawing.Point(138, 22);
            this.txtadd1.Name = "txtadd1";
            this.txtadd1.Size = new System.Drawing.Size(120, 22);
            this.txtadd1.TabIndex = 42;
            this.txtadd1.Text = "0.0";
            this.txtadd1.Visible = false;
            this.txtadd1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd1_KeyPress);
            // 
            // ChkIsPF1
            // 
            this.ChkIsPF1.Location = new System.Drawing.Point(266, 22);
            this.ChkIsPF1.Name = "ChkIsPF1";
            this.ChkIsPF1.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPF1.TabIndex = 43;
            this.ChkIsPF1.Text = "PF";
            this.ChkIsPF1.UseVisualStyleBackColor = true;
            this.ChkIsPF1.Visible = false;
            // 
            // ChkIsEsi1
            // 
            this.ChkIsEsi1.Location = new System.Drawing.Point(334, 22);
            this.ChkIsEsi1.Name = "ChkIsEsi1";
            this.ChkIsEsi1.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi1.TabIndex = 44;
            this.ChkIsEsi1.Text = "ESI";
            this.ChkIsEsi1.UseVisualStyleBackColor = true;
            this.ChkIsEsi1.Visible = false;
            // 
            // ChkIsOt1
            // 
            this.ChkIsOt1.Location = new System.Drawing.Point(402, 22);
            this.ChkIsOt1.Name = "ChkIsOt1";
            this.ChkIsOt1.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt1.TabIndex = 45;
            this.ChkIsOt1.Text = "OT";
            this.ChkIsOt1.UseVisualStyleBackColor = true;
            this.ChkIsOt1.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 46;
            this.label2.Text = "Addition2";
            this.label2.Visible = false;
            // 
            // txtadd2
            // 
            this.txtadd2.Location = new System.Drawing.Point(138, 50);
            this.txtadd2.Name = "txtadd2";
            this.txtadd2.Size = new System.Drawing.Size(120, 22);
            this.txtadd2.TabIndex = 47;
            this.txtadd2.Text = "0.0";
            this.txtadd2.Visible = false;
            this.txtadd2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd2_KeyPress);
            // 
            // ChkIsPf2
            // 
            this.ChkIsPf2.Location = new System.Drawing.Point(266, 50);
            this.ChkIsPf2.Name = "ChkIsPf2";
            this.ChkIsPf2.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf2.TabIndex = 48;
            this.ChkIsPf2.Text = "PF";
            this.ChkIsPf2.UseVisualStyleBackColor = true;
            this.ChkIsPf2.Visible = false;
            // 
            // ChkIsEsi2
            // 
            this.ChkIsEsi2.Location = new System.Drawing.Point(334, 50);
            this.ChkIsEsi2.Name = "ChkIsEsi2";
            this.ChkIsEsi2.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi2.TabIndex = 49;
            this.ChkIsEsi2.Text = "ESI";
            this.ChkIsEsi2.UseVisualStyleBackColor = true;
            this.ChkIsEsi2.Visible = false;
            // 
            // ChkIsOt2
            // 
            this.ChkIsOt2.Location = new System.Drawing.Point(402, 50);
            this.ChkIsOt2.Name = "ChkIsOt2";
            this.ChkIsOt2.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt2.TabIndex = 50;
            this.ChkIsOt2.Text = "OT";
            this.ChkIsOt2.UseVisualStyleBackColor = true;
            this.ChkIsOt2.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.TabIndex = 51;
            this.label3.Text = "Addition3";
            this.label3.Visible = false;
            // 
            // txtadd3
            // 
            this.txtadd3.Location = new System.Drawing.Point(138, 78);
            this.txtadd3.Name = "txtadd3";
            this.txtadd3.Size = new System.Drawing.Size(120, 22);
            this.txtadd3.TabIndex = 52;
            this.txtadd3.Text = "0.0";
            this.txtadd3.Visible = false;
            this.txtadd3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd3_KeyPress);
            // 
            // ChkIsPf3
            // 
            this.ChkIsPf3.Location = new System.Drawing.Point(266, 78);
            this.ChkIsPf3.Name = "ChkIsPf3";
            this.ChkIsPf3.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf3.TabIndex = 53;
            this.ChkIsPf3.Text = "PF";
            this.ChkIsPf3.UseVisualStyleBackColor = true;
            this.ChkIsPf3.Visible = false;
            // 
            // ChkIsEsi3
            // 
            this.ChkIsEsi3.Location = new System.Drawing.Point(334, 78);
            this.ChkIsEsi3.Name = "ChkIsEsi3";
            this.ChkIsEsi3.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi3.TabIndex = 54;
            this.ChkIsEsi3.Text = "ESI";
            this.ChkIsEsi3.UseVisualStyleBackColor = true;
            this.ChkIsEsi3.Visible = false;
            // 
            // ChkIsOt3
            // 
            this.ChkIsOt3.Location = new System.Drawing.Point(402, 78);
            this.ChkIsOt3.Name = "ChkIsOt3";
            this.ChkIsOt3.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt3.TabIndex = 55;
            this.ChkIsOt3.Text = "OT";
            this.ChkIsOt3.UseVisualStyleBackColor = true;
            this.ChkIsOt3.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.TabIndex = 56;
            this.label4.Text = "Addition4";
            this.label4.Visible = false;
            // 
            // txtadd4
            // 
            this.txtadd4.Location = new System.Drawing.Point(138, 106);
            this.txtadd4.Name = "txtadd4";
            this.txtadd4.Size = new System.Drawing.Size(120, 22);
            this.txtadd4.TabIndex = 57;
            this.txtadd4.Text = "0.0";
            this.txtadd4.Visible = false;
            this.txtadd4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd4_KeyPress);
            // 
            // ChkIsPf4
            // 
            this.ChkIsPf4.Location = new System.Drawing.Point(266, 106);
            this.ChkIsPf4.Name = "ChkIsPf4";
            this.ChkIsPf4.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf4.TabIndex = 58;
            this.ChkIsPf4.Text = "PF";
            this.ChkIsPf4.UseVisualStyleBackColor = true;
            this.ChkIsPf4.Visible = false;
            // 
            // ChkIsEsi4
            // 
            this.ChkIsEsi4.Location = new System.Drawing.Point(334, 106);
            this.ChkIsEsi4.Name = "ChkIsEsi4";
            this.ChkIsEsi4.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi4.TabIndex = 59;
            this.ChkIsEsi4.Text = "ESI";
            this.ChkIsEsi4.UseVisualStyleBackColor = true;
            this.ChkIsEsi4.Visible = false;
            // 
            // ChkIsOt4
            // 
            this.ChkIsOt4.Location = new System.Drawing.Point(402, 106);
            this.ChkIsOt4.Name = "ChkIsOt4";
            this.ChkIsOt4.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt4.TabIndex = 60;
            this.ChkIsOt4.Text = "OT";
            this.ChkIsOt4.UseVisualStyleBackColor = true;
            this.ChkIsOt4.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.TabIndex = 61;
            this.label5.Text = "Addition5";
            this.label5.Visible = false;
            // 
            // txtadd5
            // 
            this.txtadd5.Location = new System.Drawing.Point(138, 134);
            this.txtadd5.Name = "txtadd5";
            this.txtadd5.Size = new System.Drawing.Size(120, 22);
            this.txtadd5.TabIndex = 62;
            this.txtadd5.Text = "0.0";
            this.txtadd5.Visible = false;
            this.txtadd5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd5_KeyPress);
            this.txtadd5.TextChanged += new System.EventHandler(this.txtadd5_TextChanged);
            // 
            // ChkIsPf5
            // 
            this.ChkIsPf5.Location = new System.Drawing.Point(266, 134);
            this.ChkIsPf5.Name = "ChkIsPf5";
            this.ChkIsPf5.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf5.TabIndex = 63;
            this.ChkIsPf5.Text = "PF";
            this.ChkIsPf5.UseVisualStyleBackColor = true;
            this.ChkIsPf5.Visible = false;
            // 
            // ChkIsEsi5
            // 
            this.ChkIsEsi5.Location = new System.Drawing.Point(334, 134);
            this.ChkIsEsi5.Name = "ChkIsEsi5";
            this.ChkIsEsi5.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi5.TabIndex = 64;
            this.ChkIsEsi5.Text = "ESI";
            this.ChkIsEsi5.UseVisualStyleBackColor = true;
            this.ChkIsEsi5.Visible = false;
            // 
            // ChkIsOt5
            // 
            this.ChkIsOt5.Location = new System.Drawing.Point(402, 134);
            this.ChkIsOt5.Name = "ChkIsOt5";
            this.ChkIsOt5.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt5.TabIndex = 65;
            this.ChkIsOt5.Text = "OT";
            this.ChkIsOt5.UseVisualStyleBackColor = true;
            this.ChkIsOt5.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.TabIndex = 66;
            this.label6.Text = "Addition6";
            this.label6.Visible = false;
            // 
            // txtadd6
            // 
            this.txtadd6.Location = new System.Drawing.Point(138, 162);
            this.txtadd6.Name = "txtadd6";
            this.txtadd6.Size = new System.Drawing.Size(120, 22);
            this.txtadd6.TabIndex = 67;
            this.txtadd6.Text = "0.0";
            this.txtadd6.Visible = false;
            this.txtadd6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd6_KeyPress);
            // 
            // ChkIsPf6
            // 
            this.ChkIsPf6.Location = new System.Drawing.Point(266, 162);
            this.ChkIsPf6.Name = "ChkIsPf6";
            this.ChkIsPf6.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf6.TabIndex = 68;
            this.ChkIsPf6.Text = "PF";
            this.ChkIsPf6.UseVisualStyleBackColor = true;
            this.ChkIsPf6.Visible = false;
            // 
            // ChkIsEsi6
            // 
            this.ChkIsEsi6.Location = new System.Drawing.Point(334, 162);
            this.ChkIsEsi6.Name = "ChkIsEsi6";
            this.ChkIsEsi6.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi6.TabIndex = 69;
            this.ChkIsEsi6.Text = "ESI";
            this.ChkIsEsi6.UseVisualStyleBackColor = true;
            this.ChkIsEsi6.Visible = false;
            // 
            // ChkIsOt6
            // 
            this.ChkIsOt6.Location = new System.Drawing.Point(402, 162);
            this.ChkIsOt6.Name = "ChkIsOt6";
            this.ChkIsOt6.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt6.TabIndex = 70;
            this.ChkIsOt6.Text = "OT";
            this.ChkIsOt6.UseVisualStyleBackColor = true;
            this.ChkIsOt6.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 20);
            this.label7.TabIndex = 71;
            this.label7.Text = "Addition7";
            this.label7.Visible = false;
            // 
            // txtadd7
            // 
            this.txtadd7.Location = new System.Drawing.Point(138, 190);
            this.txtadd7.Name = "txtadd7";
            this.txtadd7.Size = new System.Drawing.Size(120, 22);
            this.txtadd7.TabIndex = 72;
            this.txtadd7.Text = "0.0";
            this.txtadd7.Visible = false;
            this.txtadd7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd7_KeyPress);
            // 
            // ChkIsPf7
            // 
            this.ChkIsPf7.Location = new System.Drawing.Point(266, 190);
            this.ChkIsPf7.Name = "ChkIsPf7";
            this.ChkIsPf7.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf7.TabIndex = 73;
            this.ChkIsPf7.Text = "PF";
            this.ChkIsPf7.UseVisualStyleBackColor = true;
            this.ChkIsPf7.Visible = false;
            // 
            // CHkIsEsi7
            // 
            this.CHkIsEsi7.Location = new System.Drawing.Point(334, 190);
            this.CHkIsEsi7.Name = "CHkIsEsi7";
            this.CHkIsEsi7.Size = new System.Drawing.Size(60, 22);
            this.CHkIsEsi7.TabIndex = 74;
            this.CHkIsEsi7.Text = "ESI";
            this.CHkIsEsi7.UseVisualStyleBackColor = true;
            this.CHkIsEsi7.Visible = false;
            // 
            // ChkIsOt7
            // 
            this.ChkIsOt7.Location = new System.Drawing.Point(402, 190);
            this.ChkIsOt7.Name = "ChkIsOt7";
            this.ChkIsOt7.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt7.TabIndex = 75;
            this.ChkIsOt7.Text = "OT";
            this.ChkIsOt7.UseVisualStyleBackColor = true;
            this.ChkIsOt7.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 218);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 20);
            this.label8.TabIndex = 76;
            this.label8.Text = "Addition8";
            this.label8.Visible = false;
            // 
            // txtadd8
            // 
            this.txtadd8.Location = new System.Drawing.Point(138, 218);
            this.txtadd8.Name = "txtadd8";
            this.txtadd8.Size = new System.Drawing.Size(120, 22);
            this.txtadd8.TabIndex = 77;
            this.txtadd8.Text = "0.0";
            this.txtadd8.Visible = false;
            this.txtadd8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd8_KeyPress);
            // 
            // ChkIsPf8
            // 
            this.ChkIsPf8.Location = new System.Drawing.Point(266, 218);
            this.ChkIsPf8.Name = "ChkIsPf8";
            this.ChkIsPf8.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf8.TabIndex = 78;
            this.ChkIsPf8.Text = "PF";
            this.ChkIsPf8.UseVisualStyleBackColor = true;
            this.ChkIsPf8.Visible = false;
            // 
            // ChkIsEsi8
            // 
            this.ChkIsEsi8.Location = new System.Drawing.Point(334, 218);
            this.ChkIsEsi8.Name = "ChkIsEsi8";
            this.ChkIsEsi8.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi8.TabIndex = 79;
            this.ChkIsEsi8.Text = "ESI";
            this.ChkIsEsi8.UseVisualStyleBackColor = true;
            this.ChkIsEsi8.Visible = false;
            // 
            // ChkIsOt8
            // 
            this.ChkIsOt8.Location = new System.Drawing.Point(402, 218);
            this.ChkIsOt8.Name = "ChkIsOt8";
            this.ChkIsOt8.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt8.TabIndex = 80;
            this.ChkIsOt8.Text = "OT";
            this.ChkIsOt8.UseVisualStyleBackColor = true;
            this.ChkIsOt8.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 246);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 20);
            this.label9.TabIndex = 81;
            this.label9.Text = "Addition9";
            this.label9.Visible = false;
            // 
            // txtadd9
            // 
            this.txtadd9.Location = new System.Drawing.Point(138, 246);
            this.txtadd9.Name = "txtadd9";
            this.txtadd9.Size = new System.Drawing.Size(120, 22);
            this.txtadd9.TabIndex = 82;
            this.txtadd9.Text = "0.0";
            this.txtadd9.Visible = false;
            this.txtadd9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd9_KeyPress);
            // 
            // ChkIsPf9
            // 
            this.ChkIsPf9.Location = new System.Drawing.Point(266, 246);
            this.ChkIsPf9.Name = "ChkIsPf9";
            this.ChkIsPf9.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf9.TabIndex = 83;
            this.ChkIsPf9.Text = "PF";
            this.ChkIsPf9.UseVisualStyleBackColor = true;
            this.ChkIsPf9.Visible = false;
            // 
            // ChkIsEsi9
            // 
            this.ChkIsEsi9.Location = new System.Drawing.Point(334, 246);
            this.ChkIsEsi9.Name = "ChkIsEsi9";
            this.ChkIsEsi9.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi9.TabIndex = 84;
            this.ChkIsEsi9.Text = "ESI";
            this.ChkIsEsi9.UseVisualStyleBackColor = true;
            this.ChkIsEsi9.Visible = false;
            // 
            // ChkIsOt9
            // 
            this.ChkIsOt9.Location = new System.Drawing.Point(402, 246);
            this.ChkIsOt9.Name = "ChkIsOt9";
            this.ChkIsOt9.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt9.TabIndex = 85;
            this.ChkIsOt9.Text = "OT";
            this.ChkIsOt9.UseVisualStyleBackColor = true;
            this.ChkIsOt9.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 274);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 20);
            this.label10.TabIndex = 86;
            this.label10.Text = "Addition10";
            this.label10.Visible = false;
            // 
            // txtadd10
            // 
            this.txtadd10.Location = new System.Drawing.Point(138, 274);
            this.txtadd10.Name = "txtadd10";
            this.txtadd10.Size = new System.Drawing.Size(120, 22);
            this.txtadd10.TabIndex = 87;
            this.txtadd10.Text = "0";
            this.txtadd10.Visible = false;
            this.txtadd10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtadd10_KeyPress);
            // 
            // ChkIsPf10
            // 
            this.ChkIsPf10.Location = new System.Drawing.Point(266, 274);
            this.ChkIsPf10.Name = "ChkIsPf10";
            this.ChkIsPf10.Size = new System.Drawing.Size(60, 22);
            this.ChkIsPf10.TabIndex = 88;
            this.ChkIsPf10.Text = "PF";
            this.ChkIsPf10.UseVisualStyleBackColor = true;
            this.ChkIsPf10.Visible = false;
            // 
            // ChkIsEsi10
            // 
            this.ChkIsEsi10.Location = new System.Drawing.Point(334, 274);
            this.ChkIsEsi10.Name = "ChkIsEsi10";
            this.ChkIsEsi10.Size = new System.Drawing.Size(60, 22);
            this.ChkIsEsi10.TabIndex = 89;
            this.ChkIsEsi10.Text = "ESI";
            this.ChkIsEsi10.UseVisualStyleBackColor = true;
            this.ChkIsEsi10.Visible = false;
            // 
            // ChkIsOt10
            // 
            this.ChkIsOt10.Location = new System.Drawing.Point(402, 274);
            this.ChkIsOt10.Name = "ChkIsOt10";
            this.ChkIsOt10.Size = new System.Drawing.Size(60, 22);
            this.ChkIsOt10.TabIndex = 90;
            this.ChkIsOt10.Text = "OT";
            this.ChkIsOt10.UseVisualStyleBackColor = true;
            this.ChkIsOt10.Visible = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label20asa);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(548, 370);
            this.tabPage3.TabIndex = 91;
            this.tabPage3.Text = "Deduction";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label20asa
            // 
            this.label20asa.Controls.Add(this.Label15);
            this.label20asa.Controls.Add(this.txtded1);
            this.label20asa.Controls.Add(this.Label11);
            this.label20asa.Controls.Add(this.TxtFDed1);
            this.label20asa.Controls.Add(this.Label16);
            this.label20asa.Controls.Add(this.txtded2);
            this.label20asa.Controls.Add(this.Label14);
            this.label20asa.Controls.Add(this.TxtFDed2);
            this.label20asa.Controls.Add(this.Label19);
            this.label20asa.Controls.Add(this.txtded3);
            this.label20asa.Controls.Add(this.Label20);
            this.label20asa.Controls.Add(this.TxtFDed3);
            this.label20asa.Controls.Add(this.Label23);
            this.label20asa.Controls.Add(this.txtded4);
            this.label20asa.Controls.Add(this.Label25);
            this.label20asa.Controls.Add(this.TxtFDed4);
            this.label20asa.Controls.Add(this.Label24);
            this.label20asa.Controls.Add(this.txtded5);
            this.label20asa.Controls.Add(this.Label26);
            this.label20asa.Controls.Add(this.TxtFDed5);
            this.label20asa.Location = new System.Drawing.Point(10, 10);
            this.label20asa.Name = "label20asa";
            this.label20asa.Size = new System.Drawing.Size(526, 168);
            this.label20asa.TabIndex = 92;
            this.label20asa.Text = "Deductions";
            // 
            // Label15
            // 
            this.Label15.Location = new System.Drawing.Point(10, 22);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(120, 20);
            this.Label15.TabIndex = 93;
            this.Label15.Text = "Deduction1";
            this.Label15.Visible = false;
            // 
            // txtded1
            // 
            this.txtded1.Location = new System.Drawing.Point(138, 22);
            this.txtded1.Name = "txtded1";
            this.txtded1.Size = new System.Drawing.Size(120, 22);
            this.txtded1.TabIndex = 94;
            this.txtded1.Text = "0.0";
            this.txtded1.Visible = false;
            this.txtded1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtded1_KeyPress);
            // 
            // Label11
            // 
            this.Label11.Location = new System.Drawing.Point(266, 22);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(120, 20);
            this.Label11.TabIndex = 95;
            this.Label11.Text = "Fixed Deduction1";
            this.Label11.Visible = false;
            // 
            // TxtFDed1
            // 
            this.TxtFDed1.Location = new System.Drawing.Point(394, 22);
            this.TxtFDed1.Name = "TxtFDed1";
            this.TxtFDed1.Size = new System.Drawing.Size(120, 22);
            this.TxtFDed1.TabIndex = 96;
            this.TxtFDed1.Text = "0.0";
            this.TxtFDed1.Visible = false;
            this.TxtFDed1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtFDed1_KeyPress);
            // 
            // Label16
            // 
            this.Label16.Location = new System.Drawing.Point(10, 50);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(120, 20);
            this.Label16.TabIndex = 97;
            this.Label16.Text = "Deduction2";
            this.Label16.Visible = false;
            this.Label16.Click += new System.EventHandler(this.Label16_Click);
            // 
            // txtded2
            // 
            this.txtded2.Location = new System.Drawing.Point(138, 50);
            this.txtded2.Name = "txtded2";
            this.txtded2.Size = new System.Drawing.Size(120, 22);
            this.txtded2.TabIndex = 98;
            this.txtded2.Text = "0.0";
            this.txtded2.Visible = false;
            this.txtded2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtded2_KeyPress);
            this.txtded2.TextChanged += new System.EventHandler(this.txtded2_TextChanged);
            // 
            // Label14
            // 
            this.Label14.Location = new System.Drawing.Point(266, 50);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(120, 20);
            this.Label14.TabIndex = 99;
            this.Label14.Text = "Fixed Deduction2";
            this.Label14.Visible = false;
            // 
            // TxtFDed2
            // 
            this.TxtFDed2.Location = new System.Drawing.Point(394, 50);
            this.TxtFDed2.Name = "TxtFDed2";
            this.TxtFDed2.Size = new System.Drawing.Size(120, 22);
            this.TxtFDed2.TabIndex = 100;
            this.TxtFDed2.Text = "0.0";
            this.TxtFDed2.Visible = false;
            this.TxtFDed2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtFDed2_KeyPress);
            // 
            // Label19
            // 
            this.Label19.Location = new System.Drawing.Point(10, 78);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(120, 20);
            this.Label19.TabIndex = 101;
            this.Label19.Text = "Deduction3";
            this.Label19.Visible = false;
            // 
            // txtded3
            // 
            this.txtded3.Location = new System.Drawing.Point(138, 78);
            this.txtded3.Name = "txtded3";
            this.txtded3.Size = new System.Drawing.Size(120, 22);
            this.txtded3.TabIndex = 102;
            this.txtded3.Text = "0.0";
            this.txtded3.Visible = false;
            this.txtded3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtded3_KeyPress);
            // 
            // Label20
            // 
            this.Label20.Location = new System.Drawing.Point(266, 78);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(120, 20);
            this.Label20.TabIndex = 103;
            this.Label20.Text = "Fixed Deduction3";
            this.Label20.Visible = false;
            // 
            // TxtFDed3
            // 
            this.TxtFDed3.Location = new System.Drawing.Point(394, 78);
            this.TxtFDed3.Name = "TxtFDed3";
            this.TxtFDed3.Size = new System.Drawing.Size(120, 22);
            this.TxtFDed3.TabIndex = 104;
            this.TxtFDed3.Text = "0.0";
            this.TxtFDed3.Visible = false;
            this.TxtFDed3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtFDed3_KeyPress);
            // 
            // Label23
            // 
            this.Label23.Location = new System.Drawing.Point(10, 106);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(120, 20);
            this.Label23.TabIndex = 105;
            this.Label23.Text = "Deduction4";
            this.Label23.Visible = false;
            // 
            // txtded4
            // 
            this.txtded4.Location = new System.Drawing.Point(138, 106);
            this.txtded4.Name = "txtded4";
            this.txtded4.Size = new System.Drawing.Size(120, 22);
            this.txtded4.TabIndex = 106;
            this.txtded4.Text = "0.0";
            this.txtded4.Visible = false;
            this.txtded4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtded4_KeyPress);
            // 
            // Label25
            // 
            this.Label25.Location = new System.Drawing.Point(266, 106);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(120, 20);
            this.Label25.TabIndex = 107;
            this.Label25.Text = "Fixed Deduction4";
            this.Label25.Visible = false;
            // 
            // TxtFDed4
            // 
            this.TxtFDed4.Location = new System.Drawing.Point(394, 106);
            this.TxtFDed4.Name = "TxtFDed4";
            this.TxtFDed4.Size = new System.Drawing.Size(120, 22);
            this.TxtFDed4.TabIndex = 108;
            this.TxtFDed4.Text = "0.0";
            this.TxtFDed4.Visible = false;
            this.TxtFDed4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtFDed4_KeyPress);
            // 
            // Label24
            // 
            this.Label24.Location = new System.Drawing.Point(10, 134);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(120, 20);
            this.Label24.TabIndex = 109;
            this.Label24.Text = "Deduction5";
            this.Label24.Visible = false;
            this.Label24.Click += new System.EventHandler(this.Label24_Click);
            // 
            // txtded5
            // 
            this.txtded5.Location = new System.Drawing.Point(138, 134);
            this.txtded5.Name = "txtded5";
            this.txtded5.Size = new System.Drawing.Size(120, 22);
            this.txtded5.TabIndex = 110;
            this.txtded5.Text = "0.0";
            this.txtded5.Visible = false;
            this.txtded5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtded5_KeyPress);
            this.txtded5.TextChanged += new System.EventHandler(this.txtded5_TextChanged);
            // 
            // Label26
            // 
            this.Label26.Location = new System.Drawing.Point(266, 134);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(120, 20);
            this.Label26.TabIndex = 111;
            this.Label26.Text = "Fixed Deduction5";
            this.Label26.Visible = false;
            // 
            // TxtFDed5
            // 
            this.TxtFDed5.Location = new System.Drawing.Point(394, 134);
            this.TxtFDed5.Name = "TxtFDed5";
            this.TxtFDed5.Size = new System.Drawing.Size(120, 22);
            this.TxtFDed5.TabIndex = 112;
            this.TxtFDed5.Text = "0.0";
            this.TxtFDed5.Visible = false;
            this.TxtFDed5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtFDed5_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.txtsearchcode);
            this.groupBox2.Controls.Add(this.txtSearchDept);
            this.groupBox2.Controls.Add(this.txtSearchDesig);
            this.groupBox2.Controls.Add(this.Grid1);
            this.groupBox2.Location = new System.Drawing.Point(574, 38);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(490, 510);
            this.groupBox2.TabIndex = 113;
            this.groupBox2.Text = "Employees";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(220, 22);
            this.radioButton1.TabIndex = 114;
            this.radioButton1.Text = "Add New Employee Paysetup";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Checked = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(238, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(240, 22);
            this.radioButton2.TabIndex = 115;
            this.radioButton2.Text = "Update Existing  Employee Paysetup";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // txtsearchcode
            // 
            this.txtsearchcode.Location = new System.Drawing.Point(10, 50);
            this.txtsearchcode.Name = "txtsearchcode";
            this.txtsearchcode.Size = new System.Drawing.Size(120, 22);
            this.txtsearchcode.TabIndex = 116;
            this.txtsearchcode.MouseEnter += new System.EventHandler(this.txtsearchcode_MouseEnter);
            this.txtsearchcode.MouseLeave += new System.EventHandler(this.txtsearchcode_MouseLeave);
            this.txtsearchcode.TextChanged += new System.EventHandler(this.txtsearchcode_TextChanged);
            // 
            // txtSearchDept
            // 
            this.txtSearchDept.Location = new System.Drawing.Point(138, 50);
            this.txtSearchDept.Name = "txtSearchDept";
            this.txtSearchDept.Size = new System.Drawing.Size(120, 22);
            this.txtSearchDept.TabIndex = 117;
            this.txtSearchDept.MouseEnter += new System.EventHandler(this.txtSearchDept_MouseEnter);
            this.txtSearchDept.MouseLeave += new System.EventHandler(this.txtSearchDept_MouseLeave);
            this.txtSearchDept.TextChanged += new System.EventHandler(this.txtSearchDept_TextChanged);
            // 
            // txtSearchDesig
            // 
            this.txtSearchDesig.Location = new System.Drawing.Point(266, 50);
            this.txtSearchDesig.Name = "txtSearchDesig";
            this.txtSearchDesig.Size = new System.Drawing.Size(120, 22);
            this.txtSearchDesig.TabIndex = 118;
            this.txtSearchDesig.MouseEnter += new System.EventHandler(this.txtSearchDesig__MouseEnter);
            this.txtSearchDesig.MouseLeave += new System.EventHandler(this.txtSearchDesig_MouseLeave);
            this.txtSearchDesig.TextChanged += new System.EventHandler(this.txtSearchDesig_TextChanged);
            // 
            // Grid1
            // 
            this.Grid1.Location = new System.Drawing.Point(10, 78);
            this.Grid1.Name = "Grid1";
            this.Grid1.Size = new System.Drawing.Size(420, 420);
            this.Grid1.TabIndex = 119;
            this.Grid1.AllowUserToAddRows = false;
            this.Grid1.AllowUserToDeleteRows = false;
            this.Grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid1_CellContentClick);
            this.Grid1.Click += new System.EventHandler(this.Grid1_Click);
            this.Grid1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Grid1_RowHeaderMouseClick);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(10, 554);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(110, 30);
            this.btn_Save.TabIndex = 120;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(128, 554);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 30);
            this.btnDelete.TabIndex = 121;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(246, 554);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 122;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 123;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 100);
            this.lblTitle.TabIndex = 124;
            this.lblTitle.Text = "Title";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 125;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 20);
            this.label12.TabIndex = 126;
            this.label12.Text = "Label12";
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 100);
            this.panel3.TabIndex = 127;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 20);
            this.label13.TabIndex = 128;
            this.label13.Text = "Label13";
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 100);
            this.panel4.TabIndex = 129;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 20);
            this.label21.TabIndex = 130;
            this.label21.Text = "Label21";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 20);
            this.label28.TabIndex = 131;
            this.label28.Text = "Label28";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(120, 20);
            this.label27.TabIndex = 132;
            this.label27.Text = "Label27";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(120, 20);
            this.label22.TabIndex = 133;
            this.label22.Text = "Label22";
            // 
            // Paysetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1076, 596);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Name = "Paysetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pay Setup";
            this.Load += new System.EventHandler(this.Paysetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Grid1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.label20asa.ResumeLayout(false);
            this.label20asa.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.label14sds.ResumeLayout(false);
            this.label14sds.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.lblEmpSalDetails.ResumeLayout(false);
            this.lblEmpSalDetails.PerformLayout();
            this.lblemployeeDetails.ResumeLayout(false);
            this.lblemployeeDetails.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
