// BridelinDashBoardZK: the form's designer part, which the first commit does not hold (its constructor calls
// InitializeComponent). Plainest working form: the controls the other parts declare, created and laid out plainly
// (tiles of a picture, its hover picture and its label on each tab's panel), with the handlers that have code wired.
// The form's art is not in the first commit: the pictures are left empty.
namespace Zaltezo._7
{
    public partial class BridelinDashBoardZK
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label4 = new System.Windows.Forms.Label();
            pictureBox20 = new System.Windows.Forms.PictureBox();
            pictureBox27 = new System.Windows.Forms.PictureBox();
            pictureBox26 = new System.Windows.Forms.PictureBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            timer2 = new System.Windows.Forms.Timer(components);
            timer1 = new System.Windows.Forms.Timer(components);
            tabPage8 = new System.Windows.Forms.TabPage();
            panel9 = new System.Windows.Forms.Panel();
            pictureBox66 = new System.Windows.Forms.PictureBox();
            lbluploaduserrights = new System.Windows.Forms.Label();
            pictureBox69 = new System.Windows.Forms.PictureBox();
            pictureBox67 = new System.Windows.Forms.PictureBox();
            pictureBox68 = new System.Windows.Forms.PictureBox();
            lblmonthlyaccessreport = new System.Windows.Forms.Label();
            pictureBox70 = new System.Windows.Forms.PictureBox();
            pictureBox71 = new System.Windows.Forms.PictureBox();
            lbldailyaccess = new System.Windows.Forms.Label();
            pictureBox62 = new System.Windows.Forms.PictureBox();
            pictureBox65 = new System.Windows.Forms.PictureBox();
            lblaccesscontrol = new System.Windows.Forms.Label();
            pictureBox61 = new System.Windows.Forms.PictureBox();
            pictureBox60 = new System.Windows.Forms.PictureBox();
            tabPage7 = new System.Windows.Forms.TabPage();
            pictureBox51 = new System.Windows.Forms.PictureBox();
            pictureBox44 = new System.Windows.Forms.PictureBox();
            panel8 = new System.Windows.Forms.Panel();
            pictureBox33 = new System.Windows.Forms.PictureBox();
            pictureBox34 = new System.Windows.Forms.PictureBox();
            pictureBox35 = new System.Windows.Forms.PictureBox();
            lblsalaryreport = new System.Windows.Forms.Label();
            pictureBox23 = new System.Windows.Forms.PictureBox();
            pictureBox24 = new System.Windows.Forms.PictureBox();
            pictureBox25 = new System.Windows.Forms.PictureBox();
            lblpaysetup = new System.Windows.Forms.Label();
            lblsalaryProcess = new System.Windows.Forms.Label();
            tabPage6 = new System.Windows.Forms.TabPage();
            pictureBox50 = new System.Windows.Forms.PictureBox();
            pictureBox43 = new System.Windows.Forms.PictureBox();
            panel3 = new System.Windows.Forms.Panel();
            pictureBox101 = new System.Windows.Forms.PictureBox();
            pictureBox63 = new System.Windows.Forms.PictureBox();
            label16 = new System.Windows.Forms.Label();
            lbldailyreport = new System.Windows.Forms.Label();
            pictureBox37 = new System.Windows.Forms.PictureBox();
            pictureBox36 = new System.Windows.Forms.PictureBox();
            pictureBox29 = new System.Windows.Forms.PictureBox();
            pictureBox31 = new System.Windows.Forms.PictureBox();
            pictureBox32 = new System.Windows.Forms.PictureBox();
            lblDailyAccessReport = new System.Windows.Forms.Label();
            pictureBox30 = new System.Windows.Forms.PictureBox();
            lblmasters = new System.Windows.Forms.Label();
            pictureBox9 = new System.Windows.Forms.PictureBox();
            lblreports = new System.Windows.Forms.Label();
            pictureBox6 = new System.Windows.Forms.PictureBox();
            tabPage1 = new System.Windows.Forms.TabPage();
            pictureBox49 = new System.Windows.Forms.PictureBox();
            pictureBox42 = new System.Windows.Forms.PictureBox();
            panel7 = new System.Windows.Forms.Panel();
            generateShiftOver = new System.Windows.Forms.PictureBox();
            ManualPunchOver = new System.Windows.Forms.PictureBox();
            ProcessAttendanceOver = new System.Windows.Forms.PictureBox();
            lblprocessAttendance = new System.Windows.Forms.Label();
            pictureBox12 = new System.Windows.Forms.PictureBox();
            pictureBox13 = new System.Windows.Forms.PictureBox();
            pictureBox19 = new System.Windows.Forms.PictureBox();
            lblgeneratesshift = new System.Windows.Forms.Label();
            lblmanuapunch = new System.Windows.Forms.Label();
            tabPage5 = new System.Windows.Forms.TabPage();
            pictureBox48 = new System.Windows.Forms.PictureBox();
            pictureBox41 = new System.Windows.Forms.PictureBox();
            panel5 = new System.Windows.Forms.Panel();
            pictureBox52 = new System.Windows.Forms.PictureBox();
            pictureBox53 = new System.Windows.Forms.PictureBox();
            lblactivityy = new System.Windows.Forms.Label();
            HardwareManagementover = new System.Windows.Forms.PictureBox();
            datamanagementOver = new System.Windows.Forms.PictureBox();
            UserRightsoVer = new System.Windows.Forms.PictureBox();
            usbconverterover = new System.Windows.Forms.PictureBox();
            timezoneOver = new System.Windows.Forms.PictureBox();
            datatransferover = new System.Windows.Forms.PictureBox();
            pictureBox28 = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            lblusbconverter = new System.Windows.Forms.Label();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            pictureBox17 = new System.Windows.Forms.PictureBox();
            pictureBox22 = new System.Windows.Forms.PictureBox();
            lbltimezone = new System.Windows.Forms.Label();
            lbluserrights = new System.Windows.Forms.Label();
            lbldatatransfer = new System.Windows.Forms.Label();
            pictureBox16 = new System.Windows.Forms.PictureBox();
            lblDeviceManagement = new System.Windows.Forms.Label();
            pictureBox21 = new System.Windows.Forms.PictureBox();
            tabPage3 = new System.Windows.Forms.TabPage();
            pictureBox47 = new System.Windows.Forms.PictureBox();
            pictureBox40 = new System.Windows.Forms.PictureBox();
            panel2 = new System.Windows.Forms.Panel();
            pictureBox58 = new System.Windows.Forms.PictureBox();
            label15 = new System.Windows.Forms.Label();
            pictureBox59 = new System.Windows.Forms.PictureBox();
            pictureBoxTimepolicyOver = new System.Windows.Forms.PictureBox();
            pictureBoxHolidayOver = new System.Windows.Forms.PictureBox();
            pictureBoxShiftOver = new System.Windows.Forms.PictureBox();
            lbltimepolicy = new System.Windows.Forms.Label();
            pictureBox11 = new System.Windows.Forms.PictureBox();
            lblshift = new System.Windows.Forms.Label();
            pictureBox5 = new System.Windows.Forms.PictureBox();
            lblholiday = new System.Windows.Forms.Label();
            pictureBox7 = new System.Windows.Forms.PictureBox();
            tabPage2 = new System.Windows.Forms.TabPage();
            pictureBox46 = new System.Windows.Forms.PictureBox();
            pictureBox39 = new System.Windows.Forms.PictureBox();
            panel1 = new System.Windows.Forms.Panel();
            pictureBox54 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            pictureBoxbranchOver = new System.Windows.Forms.PictureBox();
            pictureBoxCompanyOver = new System.Windows.Forms.PictureBox();
            pictureBoxdesignationOver = new System.Windows.Forms.PictureBox();
            pictureBoxDepartmentOver = new System.Windows.Forms.PictureBox();
            pictureBox55 = new System.Windows.Forms.PictureBox();
            pictureBoxEmployeeOver = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            WeeklyReport_PictureBox = new System.Windows.Forms.PictureBox();
            lblBranch = new System.Windows.Forms.Label();
            lblemployee = new System.Windows.Forms.Label();
            lbldesignation = new System.Windows.Forms.Label();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            lblcompany = new System.Windows.Forms.Label();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            lbldepartment = new System.Windows.Forms.Label();
            pictureBox8 = new System.Windows.Forms.PictureBox();
            tabPage4 = new System.Windows.Forms.TabPage();
            panel4 = new System.Windows.Forms.Panel();
            lblMachineno = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            pictureBox56 = new System.Windows.Forms.PictureBox();
            lblenrollid = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            lblemployeeName = new System.Windows.Forms.Label();
            lblemployeeCode = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            lblintime = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            pictureBox57 = new System.Windows.Forms.PictureBox();
            pictureBox45 = new System.Windows.Forms.PictureBox();
            pictureBox38 = new System.Windows.Forms.PictureBox();
            panel6 = new System.Windows.Forms.Panel();
            pictureBoxuser = new System.Windows.Forms.PictureBox();
            pictureBoxdatabaseover = new System.Windows.Forms.PictureBox();
            pictureBoxselectdatabase = new System.Windows.Forms.PictureBox();
            pictureBoxsmsconfig = new System.Windows.Forms.PictureBox();
            lblchosedb = new System.Windows.Forms.Label();
            pictureBox15 = new System.Windows.Forms.PictureBox();
            bldatatbase = new System.Windows.Forms.Label();
            pictureBox14 = new System.Windows.Forms.PictureBox();
            lbluser = new System.Windows.Forms.Label();
            lblsmsconfig = new System.Windows.Forms.Label();
            pictureBox18 = new System.Windows.Forms.PictureBox();
            pictureBox10 = new System.Windows.Forms.PictureBox();
            tabControl1 = new System.Windows.Forms.TabControl();
            axRealSvrOcxTcp1 = new AxRealSvrOcxTcpLib.AxRealSvrOcxTcp();
            ((System.ComponentModel.ISupportInitialize)pictureBox20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox26).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            tabPage8.SuspendLayout();
            panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox66).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox69).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox67).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox68).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox70).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox71).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox62).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox65).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox61).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox60).BeginInit();
            tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox51).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox44).BeginInit();
            panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox33).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox34).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox35).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox23).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox24).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox25).BeginInit();
            tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox50).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox43).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox101).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox63).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox37).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox36).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox29).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox31).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox32).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox30).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).BeginInit();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox49).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox42).BeginInit();
            panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)generateShiftOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ManualPunchOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ProcessAttendanceOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox19).BeginInit();
            tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox48).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox41).BeginInit();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox52).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox53).BeginInit();
            ((System.ComponentModel.ISupportInitialize)HardwareManagementover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)datamanagementOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)UserRightsoVer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)usbconverterover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)timezoneOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)datatransferover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox28).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox17).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox22).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox16).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox21).BeginInit();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox47).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox40).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox58).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox59).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTimepolicyOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxHolidayOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxShiftOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox46).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox39).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox54).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxbranchOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCompanyOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxdesignationOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDepartmentOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox55).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxEmployeeOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)WeeklyReport_PictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox8).BeginInit();
            tabPage4.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox56).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox57).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox45).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox38).BeginInit();
            panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxuser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxdatabaseover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxselectdatabase).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxsmsconfig).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox10).BeginInit();
            tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)axRealSvrOcxTcp1).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Controls.Add(label4, 0, 0);
            tableLayoutPanel1.Controls.Add(pictureBox26, 1, 0);
            tableLayoutPanel1.Controls.Add(pictureBox27, 2, 0);
            tableLayoutPanel1.Controls.Add(pictureBox20, 3, 0);
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1280, 50);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            label4.Name = "label4";
            label4.TabIndex = 0;
            label4.Text = "Attendance Tracker 11.0";
            // 
            // pictureBox26
            // 
            pictureBox26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox26.Name = "pictureBox26";
            pictureBox26.Size = new System.Drawing.Size(40, 40);
            pictureBox26.TabIndex = 1;
            pictureBox26.TabStop = false;
            pictureBox26.Visible = false;
            // 
            // pictureBox27
            // 
            pictureBox27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox27.Name = "pictureBox27";
            pictureBox27.Size = new System.Drawing.Size(40, 40);
            pictureBox27.TabIndex = 2;
            pictureBox27.TabStop = false;
            pictureBox27.Click += new System.EventHandler(pictureBox27_Click);
            // 
            // pictureBox20
            // 
            pictureBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox20.Name = "pictureBox20";
            pictureBox20.Size = new System.Drawing.Size(40, 40);
            pictureBox20.TabIndex = 3;
            pictureBox20.TabStop = false;
            pictureBox20.Click += new System.EventHandler(pictureBox20_Click_1);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage6);
            tabControl1.Controls.Add(tabPage7);
            tabControl1.Controls.Add(tabPage8);
            tabControl1.Location = new System.Drawing.Point(0, 50);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1280, 750);
            tabControl1.TabIndex = 1;
            tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(panel4);
            tabPage4.Controls.Add(pictureBox45);
            tabPage4.Controls.Add(pictureBox38);
            tabPage4.Controls.Add(panel6);
            tabPage4.Name = "tabPage4";
            tabPage4.TabIndex = 0;
            tabPage4.Text = "System";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            panel4.Controls.Add(label14);
            panel4.Controls.Add(lblemployeeName);
            panel4.Controls.Add(label8);
            panel4.Controls.Add(lblemployeeCode);
            panel4.Controls.Add(label13);
            panel4.Controls.Add(label3);
            panel4.Controls.Add(label12);
            panel4.Controls.Add(label5);
            panel4.Controls.Add(label9);
            panel4.Controls.Add(lblintime);
            panel4.Controls.Add(label11);
            panel4.Controls.Add(lblMachineno);
            panel4.Controls.Add(label10);
            panel4.Controls.Add(lblenrollid);
            panel4.Controls.Add(label6);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(pictureBox57);
            panel4.Controls.Add(pictureBox56);
            panel4.Controls.Add(axRealSvrOcxTcp1);
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Location = new System.Drawing.Point(860, 190);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(400, 360);
            panel4.TabIndex = 0;
            panel4.Visible = false;
            // 
            // label14
            // 
            label14.Location = new System.Drawing.Point(10, 140);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(140, 20);
            label14.TabIndex = 0;
            label14.Text = "Employee Name   :";
            // 
            // lblemployeeName
            // 
            lblemployeeName.Location = new System.Drawing.Point(150, 140);
            lblemployeeName.Name = "lblemployeeName";
            lblemployeeName.Size = new System.Drawing.Size(240, 20);
            lblemployeeName.TabIndex = 1;
            lblemployeeName.Text = "";
            // 
            // label8
            // 
            label8.Location = new System.Drawing.Point(10, 164);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(140, 20);
            label8.TabIndex = 2;
            label8.Text = "Employee Code :";
            // 
            // lblemployeeCode
            // 
            lblemployeeCode.Location = new System.Drawing.Point(150, 164);
            lblemployeeCode.Name = "lblemployeeCode";
            lblemployeeCode.Size = new System.Drawing.Size(240, 20);
            lblemployeeCode.TabIndex = 3;
            lblemployeeCode.Text = "";
            // 
            // label13
            // 
            label13.Location = new System.Drawing.Point(10, 188);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(140, 20);
            label13.TabIndex = 4;
            label13.Text = "Department       :";
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(150, 188);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(240, 20);
            label3.TabIndex = 5;
            label3.Text = "";
            // 
            // label12
            // 
            label12.Location = new System.Drawing.Point(10, 212);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(140, 20);
            label12.TabIndex = 6;
            label12.Text = "Designation :";
            // 
            // label5
            // 
            label5.Location = new System.Drawing.Point(150, 212);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(240, 20);
            label5.TabIndex = 7;
            label5.Text = "";
            // 
            // label9
            // 
            label9.Location = new System.Drawing.Point(10, 236);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(140, 20);
            label9.TabIndex = 8;
            label9.Text = "Punch Time       :";
            // 
            // lblintime
            // 
            lblintime.Location = new System.Drawing.Point(150, 236);
            lblintime.Name = "lblintime";
            lblintime.Size = new System.Drawing.Size(240, 20);
            lblintime.TabIndex = 9;
            lblintime.Text = "";
            // 
            // label11
            // 
            label11.Location = new System.Drawing.Point(10, 260);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(140, 20);
            label11.TabIndex = 10;
            label11.Text = "Machine No  :";
            // 
            // lblMachineno
            // 
            lblMachineno.Location = new System.Drawing.Point(150, 260);
            lblMachineno.Name = "lblMachineno";
            lblMachineno.Size = new System.Drawing.Size(240, 20);
            lblMachineno.TabIndex = 11;
            lblMachineno.Text = "";
            // 
            // label10
            // 
            label10.Location = new System.Drawing.Point(10, 284);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(140, 20);
            label10.TabIndex = 12;
            label10.Text = "Enroll Id      :";
            // 
            // lblenrollid
            // 
            lblenrollid.Location = new System.Drawing.Point(150, 284);
            lblenrollid.Name = "lblenrollid";
            lblenrollid.Size = new System.Drawing.Size(240, 20);
            lblenrollid.TabIndex = 13;
            lblenrollid.Text = "";
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(10, 308);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(140, 20);
            label6.TabIndex = 14;
            label6.Text = "";
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(150, 308);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(240, 20);
            label7.TabIndex = 15;
            label7.Text = "";
            // 
            // pictureBox57
            // 
            pictureBox57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox57.Location = new System.Drawing.Point(10, 10);
            pictureBox57.Name = "pictureBox57";
            pictureBox57.Size = new System.Drawing.Size(110, 120);
            pictureBox57.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox57.TabIndex = 16;
            pictureBox57.TabStop = false;
            // 
            // pictureBox56
            // 
            pictureBox56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox56.Location = new System.Drawing.Point(250, 10);
            pictureBox56.Name = "pictureBox56";
            pictureBox56.Size = new System.Drawing.Size(110, 120);
            pictureBox56.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox56.TabIndex = 17;
            pictureBox56.TabStop = false;
            pictureBox56.Visible = false;
            // 
            // axRealSvrOcxTcp1
            // 
            axRealSvrOcxTcp1.Location = new System.Drawing.Point(360, 10);
            axRealSvrOcxTcp1.Name = "axRealSvrOcxTcp1";
            axRealSvrOcxTcp1.Size = new System.Drawing.Size(32, 32);
            axRealSvrOcxTcp1.TabIndex = 18;
            axRealSvrOcxTcp1.Visible = false;
            axRealSvrOcxTcp1.OnReceiveGLogData += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataEventHandler(axRealSvrOcxTcp1_OnReceiveGLogData);
            axRealSvrOcxTcp1.OnReceiveGLogDataExtend += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler(axRealSvrOcxTcp1_OnReceiveGLogDataExtend);
            // 
            // pictureBox45
            // 
            pictureBox45.Location = new System.Drawing.Point(380, 300);
            pictureBox45.Name = "pictureBox45";
            pictureBox45.Size = new System.Drawing.Size(520, 180);
            pictureBox45.TabIndex = 1;
            pictureBox45.TabStop = false;
            pictureBox45.Visible = false;
            // 
            // pictureBox38
            // 
            pictureBox38.Location = new System.Drawing.Point(0, 560);
            pictureBox38.Name = "pictureBox38";
            pictureBox38.Size = new System.Drawing.Size(1280, 100);
            pictureBox38.TabIndex = 2;
            pictureBox38.TabStop = false;
            // 
            // panel6
            // 
            panel6.Controls.Add(pictureBoxdatabaseover);
            panel6.Controls.Add(pictureBox14);
            panel6.Controls.Add(bldatatbase);
            panel6.Controls.Add(pictureBoxsmsconfig);
            panel6.Controls.Add(pictureBox10);
            panel6.Controls.Add(lblsmsconfig);
            panel6.Controls.Add(pictureBoxuser);
            panel6.Controls.Add(pictureBox15);
            panel6.Controls.Add(lbluser);
            panel6.Controls.Add(pictureBoxselectdatabase);
            panel6.Controls.Add(pictureBox18);
            panel6.Controls.Add(lblchosedb);
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(1270, 170);
            panel6.TabIndex = 3;
            // 
            // pictureBoxdatabaseover
            // 
            pictureBoxdatabaseover.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxdatabaseover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxdatabaseover.Location = new System.Drawing.Point(50, 10);
            pictureBoxdatabaseover.Name = "pictureBoxdatabaseover";
            pictureBoxdatabaseover.Size = new System.Drawing.Size(80, 80);
            pictureBoxdatabaseover.TabIndex = 0;
            pictureBoxdatabaseover.TabStop = false;
            pictureBoxdatabaseover.Visible = false;
            pictureBoxdatabaseover.Click += new System.EventHandler(pictureBoxdatabaseover_Click);
            pictureBoxdatabaseover.MouseLeave += new System.EventHandler(pictureBoxdatabaseover_MouseLeave);
            // 
            // pictureBox14
            // 
            pictureBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox14.Location = new System.Drawing.Point(50, 10);
            pictureBox14.Name = "pictureBox14";
            pictureBox14.Size = new System.Drawing.Size(80, 80);
            pictureBox14.TabIndex = 1;
            pictureBox14.TabStop = false;
            pictureBox14.Click += new System.EventHandler(pictureBox14_Click_1);
            pictureBox14.MouseHover += new System.EventHandler(pictureBox14_MouseHover);
            // 
            // bldatatbase
            // 
            bldatatbase.Location = new System.Drawing.Point(10, 100);
            bldatatbase.Name = "bldatatbase";
            bldatatbase.Size = new System.Drawing.Size(160, 40);
            bldatatbase.TabIndex = 2;
            bldatatbase.Text = "Mail Config";
            bldatatbase.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            bldatatbase.Click += new System.EventHandler(bldatatbase_Click);
            // 
            // pictureBoxsmsconfig
            // 
            pictureBoxsmsconfig.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxsmsconfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxsmsconfig.Location = new System.Drawing.Point(210, 10);
            pictureBoxsmsconfig.Name = "pictureBoxsmsconfig";
            pictureBoxsmsconfig.Size = new System.Drawing.Size(80, 80);
            pictureBoxsmsconfig.TabIndex = 3;
            pictureBoxsmsconfig.TabStop = false;
            pictureBoxsmsconfig.Visible = false;
            pictureBoxsmsconfig.Click += new System.EventHandler(pictureBoxsmsconfig_Click);
            pictureBoxsmsconfig.MouseLeave += new System.EventHandler(pictureBoxsmsconfig_MouseLeave);
            // 
            // pictureBox10
            // 
            pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox10.Location = new System.Drawing.Point(210, 10);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new System.Drawing.Size(80, 80);
            pictureBox10.TabIndex = 4;
            pictureBox10.TabStop = false;
            pictureBox10.Visible = false;
            pictureBox10.Click += new System.EventHandler(pictureBox10_Click);
            pictureBox10.MouseHover += new System.EventHandler(pictureBox10_MouseHover);
            // 
            // lblsmsconfig
            // 
            lblsmsconfig.Location = new System.Drawing.Point(170, 100);
            lblsmsconfig.Name = "lblsmsconfig";
            lblsmsconfig.Size = new System.Drawing.Size(160, 40);
            lblsmsconfig.TabIndex = 5;
            lblsmsconfig.Text = "SMS Config";
            lblsmsconfig.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblsmsconfig.Visible = false;
            lblsmsconfig.Click += new System.EventHandler(lblsmsconfig_Click);
            // 
            // pictureBoxuser
            // 
            pictureBoxuser.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxuser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxuser.Location = new System.Drawing.Point(370, 10);
            pictureBoxuser.Name = "pictureBoxuser";
            pictureBoxuser.Size = new System.Drawing.Size(80, 80);
            pictureBoxuser.TabIndex = 6;
            pictureBoxuser.TabStop = false;
            pictureBoxuser.Visible = false;
            pictureBoxuser.Click += new System.EventHandler(pictureBoxuser_Click);
            pictureBoxuser.MouseLeave += new System.EventHandler(pictureBoxuser_MouseLeave);
            // 
            // pictureBox15
            // 
            pictureBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox15.Location = new System.Drawing.Point(370, 10);
            pictureBox15.Name = "pictureBox15";
            pictureBox15.Size = new System.Drawing.Size(80, 80);
            pictureBox15.TabIndex = 7;
            pictureBox15.TabStop = false;
            pictureBox15.Click += new System.EventHandler(pictureBox15_Click);
            pictureBox15.MouseHover += new System.EventHandler(pictureBox15_MouseHover);
            // 
            // lbluser
            // 
            lbluser.Location = new System.Drawing.Point(330, 100);
            lbluser.Name = "lbluser";
            lbluser.Size = new System.Drawing.Size(160, 40);
            lbluser.TabIndex = 8;
            lbluser.Text = "Manage User";
            lbluser.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbluser.Click += new System.EventHandler(lbluser_Click);
            // 
            // pictureBoxselectdatabase
            // 
            pictureBoxselectdatabase.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxselectdatabase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxselectdatabase.Location = new System.Drawing.Point(530, 10);
            pictureBoxselectdatabase.Name = "pictureBoxselectdatabase";
            pictureBoxselectdatabase.Size = new System.Drawing.Size(80, 80);
            pictureBoxselectdatabase.TabIndex = 9;
            pictureBoxselectdatabase.TabStop = false;
            pictureBoxselectdatabase.Visible = false;
            pictureBoxselectdatabase.Click += new System.EventHandler(pictureBoxselectdatabase_Click);
            pictureBoxselectdatabase.MouseLeave += new System.EventHandler(pictureBoxselectdatabase_MouseLeave);
            // 
            // pictureBox18
            // 
            pictureBox18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox18.Location = new System.Drawing.Point(530, 10);
            pictureBox18.Name = "pictureBox18";
            pictureBox18.Size = new System.Drawing.Size(80, 80);
            pictureBox18.TabIndex = 10;
            pictureBox18.TabStop = false;
            pictureBox18.Click += new System.EventHandler(pictureBox18_Click);
            pictureBox18.MouseHover += new System.EventHandler(pictureBox18_MouseHover);
            // 
            // lblchosedb
            // 
            lblchosedb.Location = new System.Drawing.Point(490, 100);
            lblchosedb.Name = "lblchosedb";
            lblchosedb.Size = new System.Drawing.Size(160, 40);
            lblchosedb.TabIndex = 11;
            lblchosedb.Text = "Database Mode";
            lblchosedb.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblchosedb.Click += new System.EventHandler(lblchosedb_Click);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(pictureBox46);
            tabPage2.Controls.Add(pictureBox39);
            tabPage2.Controls.Add(panel1);
            tabPage2.Name = "tabPage2";
            tabPage2.TabIndex = 1;
            tabPage2.Text = "HRM";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // pictureBox46
            // 
            pictureBox46.Location = new System.Drawing.Point(380, 300);
            pictureBox46.Name = "pictureBox46";
            pictureBox46.Size = new System.Drawing.Size(520, 180);
            pictureBox46.TabIndex = 0;
            pictureBox46.TabStop = false;
            pictureBox46.Visible = false;
            // 
            // pictureBox39
            // 
            pictureBox39.Location = new System.Drawing.Point(0, 560);
            pictureBox39.Name = "pictureBox39";
            pictureBox39.Size = new System.Drawing.Size(1280, 100);
            pictureBox39.TabIndex = 1;
            pictureBox39.TabStop = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(pictureBoxCompanyOver);
            panel1.Controls.Add(WeeklyReport_PictureBox);
            panel1.Controls.Add(lblcompany);
            panel1.Controls.Add(pictureBoxbranchOver);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(lblBranch);
            panel1.Controls.Add(pictureBoxDepartmentOver);
            panel1.Controls.Add(pictureBox3);
            panel1.Controls.Add(lbldepartment);
            panel1.Controls.Add(pictureBoxdesignationOver);
            panel1.Controls.Add(pictureBox2);
            panel1.Controls.Add(lbldesignation);
            panel1.Controls.Add(pictureBoxEmployeeOver);
            panel1.Controls.Add(pictureBox8);
            panel1.Controls.Add(lblemployee);
            panel1.Controls.Add(pictureBox54);
            panel1.Controls.Add(pictureBox55);
            panel1.Controls.Add(label1);
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1270, 170);
            panel1.TabIndex = 2;
            // 
            // pictureBoxCompanyOver
            // 
            pictureBoxCompanyOver.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxCompanyOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxCompanyOver.Location = new System.Drawing.Point(50, 10);
            pictureBoxCompanyOver.Name = "pictureBoxCompanyOver";
            pictureBoxCompanyOver.Size = new System.Drawing.Size(80, 80);
            pictureBoxCompanyOver.TabIndex = 0;
            pictureBoxCompanyOver.TabStop = false;
            pictureBoxCompanyOver.Visible = false;
            pictureBoxCompanyOver.Click += new System.EventHandler(pictureBoxCompanyOver_Click);
            pictureBoxCompanyOver.MouseLeave += new System.EventHandler(pictureBoxCompanyOver_MouseLeave);
            // 
            // WeeklyReport_PictureBox
            // 
            WeeklyReport_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            WeeklyReport_PictureBox.Location = new System.Drawing.Point(50, 10);
            WeeklyReport_PictureBox.Name = "WeeklyReport_PictureBox";
            WeeklyReport_PictureBox.Size = new System.Drawing.Size(80, 80);
            WeeklyReport_PictureBox.TabIndex = 1;
            WeeklyReport_PictureBox.TabStop = false;
            WeeklyReport_PictureBox.Click += new System.EventHandler(WeeklyReport_PictureBox_Click);
            WeeklyReport_PictureBox.MouseHover += new System.EventHandler(WeeklyReport_PictureBox_MouseHover);
            // 
            // lblcompany
            // 
            lblcompany.Location = new System.Drawing.Point(10, 100);
            lblcompany.Name = "lblcompany";
            lblcompany.Size = new System.Drawing.Size(160, 40);
            lblcompany.TabIndex = 2;
            lblcompany.Text = "Company";
            lblcompany.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblcompany.Click += new System.EventHandler(lblcompany_Click);
            // 
            // pictureBoxbranchOver
            // 
            pictureBoxbranchOver.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxbranchOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxbranchOver.Location = new System.Drawing.Point(210, 10);
            pictureBoxbranchOver.Name = "pictureBoxbranchOver";
            pictureBoxbranchOver.Size = new System.Drawing.Size(80, 80);
            pictureBoxbranchOver.TabIndex = 3;
            pictureBoxbranchOver.TabStop = false;
            pictureBoxbranchOver.Visible = false;
            pictureBoxbranchOver.Click += new System.EventHandler(pictureBoxbranchOver_Click);
            pictureBoxbranchOver.MouseLeave += new System.EventHandler(pictureBoxbranchOver_MouseLeave);
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox1.Location = new System.Drawing.Point(210, 10);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(80, 80);
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new System.EventHandler(pictureBox1_Click_2);
            pictureBox1.MouseHover += new System.EventHandler(pictureBox1_MouseHover);
            // 
            // lblBranch
            // 
            lblBranch.Location = new System.Drawing.Point(170, 100);
            lblBranch.Name = "lblBranch";
            lblBranch.Size = new System.Drawing.Size(160, 40);
            lblBranch.TabIndex = 5;
            lblBranch.Text = "Branch";
            lblBranch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblBranch.Click += new System.EventHandler(lblBranch_Click);
            // 
            // pictureBoxDepartmentOver
            // 
            pictureBoxDepartmentOver.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxDepartmentOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxDepartmentOver.Location = new System.Drawing.Point(370, 10);
            pictureBoxDepartmentOver.Name = "pictureBoxDepartmentOver";
            pictureBoxDepartmentOver.Size = new System.Drawing.Size(80, 80);
            pictureBoxDepartmentOver.TabIndex = 6;
            pictureBoxDepartmentOver.TabStop = false;
            pictureBoxDepartmentOver.Visible = false;
            pictureBoxDepartmentOver.Click += new System.EventHandler(pictureBoxDepartmentOver_Click);
            pictureBoxDepartmentOver.MouseLeave += new System.EventHandler(pictureBoxDepartmentOver_MouseLeave);
            // 
            // pictureBox3
            // 
            pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox3.Location = new System.Drawing.Point(370, 10);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(80, 80);
            pictureBox3.TabIndex = 7;
            pictureBox3.TabStop = false;
            pictureBox3.Click += new System.EventHandler(pictureBox3_Click);
            pictureBox3.MouseHover += new System.EventHandler(pictureBox3_MouseHover);
            // 
            // lbldepartment
            // 
            lbldepartment.Location = new System.Drawing.Point(330, 100);
            lbldepartment.Name = "lbldepartment";
            lbldepartment.Size = new System.Drawing.Size(160, 40);
            lbldepartment.TabIndex = 8;
            lbldepartment.Text = "Department";
            lbldepartment.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbldepartment.Click += new System.EventHandler(lbldepartment_Click);
            // 
            // pictureBoxdesignationOver
            // 
            pictureBoxdesignationOver.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxdesignationOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxdesignationOver.Location = new System.Drawing.Point(530, 10);
            pictureBoxdesignationOver.Name = "pictureBoxdesignationOver";
            pictureBoxdesignationOver.Size = new System.Drawing.Size(80, 80);
            pictureBoxdesignationOver.TabIndex = 9;
            pictureBoxdesignationOver.TabStop = false;
            pictureBoxdesignationOver.Visible = false;
            pictureBoxdesignationOver.Click += new System.EventHandler(pictureBoxdesignationOver_Click);
            pictureBoxdesignationOver.MouseLeave += new System.EventHandler(pictureBoxdesignationOver_MouseLeave);
            // 
            // pictureBox2
            // 
            pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox2.Location = new System.Drawing.Point(530, 10);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(80, 80);
            pictureBox2.TabIndex = 10;
            pictureBox2.TabStop = false;
            pictureBox2.Click += new System.EventHandler(pictureBox2_Click_1);
            pictureBox2.MouseHover += new System.EventHandler(pictureBox2_MouseHover);
            // 
            // lbldesignation
            // 
            lbldesignation.Location = new System.Drawing.Point(490, 100);
            lbldesignation.Name = "lbldesignation";
            lbldesignation.Size = new System.Drawing.Size(160, 40);
            lbldesignation.TabIndex = 11;
            lbldesignation.Text = "Designation";
            lbldesignation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbldesignation.Click += new System.EventHandler(lbldesignation_Click);
            // 
            // pictureBoxEmployeeOver
            // 
            pictureBoxEmployeeOver.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxEmployeeOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxEmployeeOver.Location = new System.Drawing.Point(690, 10);
            pictureBoxEmployeeOver.Name = "pictureBoxEmployeeOver";
            pictureBoxEmployeeOver.Size = new System.Drawing.Size(80, 80);
            pictureBoxEmployeeOver.TabIndex = 12;
            pictureBoxEmployeeOver.TabStop = false;
            pictureBoxEmployeeOver.Visible = false;
            pictureBoxEmployeeOver.Click += new System.EventHandler(pictureBoxEmployeeOver_Click);
            pictureBoxEmployeeOver.MouseLeave += new System.EventHandler(pictureBoxEmployeeOver_MouseLeave);
            // 
            // pictureBox8
            // 
            pictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox8.Location = new System.Drawing.Point(690, 10);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new System.Drawing.Size(80, 80);
            pictureBox8.TabIndex = 13;
            pictureBox8.TabStop = false;
            pictureBox8.Click += new System.EventHandler(pictureBox8_Click);
            pictureBox8.MouseHover += new System.EventHandler(pictureBox8_MouseHover);
            // 
            // lblemployee
            // 
            lblemployee.Location = new System.Drawing.Point(650, 100);
            lblemployee.Name = "lblemployee";
            lblemployee.Size = new System.Drawing.Size(160, 40);
            lblemployee.TabIndex = 14;
            lblemployee.Text = "Employee";
            lblemployee.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblemployee.Click += new System.EventHandler(lblemployee_Click);
            // 
            // pictureBox54
            // 
            pictureBox54.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox54.Location = new System.Drawing.Point(850, 10);
            pictureBox54.Name = "pictureBox54";
            pictureBox54.Size = new System.Drawing.Size(80, 80);
            pictureBox54.TabIndex = 15;
            pictureBox54.TabStop = false;
            pictureBox54.Visible = false;
            pictureBox54.Click += new System.EventHandler(pictureBox54_Click);
            pictureBox54.MouseLeave += new System.EventHandler(pictureBox54_MouseLeave);
            // 
            // pictureBox55
            // 
            pictureBox55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox55.Location = new System.Drawing.Point(850, 10);
            pictureBox55.Name = "pictureBox55";
            pictureBox55.Size = new System.Drawing.Size(80, 80);
            pictureBox55.TabIndex = 16;
            pictureBox55.TabStop = false;
            pictureBox55.Click += new System.EventHandler(pictureBox55_Click);
            pictureBox55.MouseHover += new System.EventHandler(pictureBox55_MouseHover);
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(810, 100);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(160, 40);
            label1.TabIndex = 17;
            label1.Text = "Leave";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            label1.Click += new System.EventHandler(label1_Click_1);
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(pictureBox47);
            tabPage3.Controls.Add(pictureBox40);
            tabPage3.Controls.Add(panel2);
            tabPage3.Name = "tabPage3";
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Attendance";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // pictureBox47
            // 
            pictureBox47.Location = new System.Drawing.Point(380, 300);
            pictureBox47.Name = "pictureBox47";
            pictureBox47.Size = new System.Drawing.Size(520, 180);
            pictureBox47.TabIndex = 0;
            pictureBox47.TabStop = false;
            pictureBox47.Visible = false;
            // 
            // pictureBox40
            // 
            pictureBox40.Location = new System.Drawing.Point(0, 560);
            pictureBox40.Name = "pictureBox40";
            pictureBox40.Size = new System.Drawing.Size(1280, 100);
            pictureBox40.TabIndex = 1;
            pictureBox40.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(pictureBoxTimepolicyOver);
            panel2.Controls.Add(pictureBox11);
            panel2.Controls.Add(lbltimepolicy);
            panel2.Controls.Add(pictureBoxShiftOver);
            panel2.Controls.Add(pictureBox7);
            panel2.Controls.Add(lblshift);
            panel2.Controls.Add(pictureBoxHolidayOver);
            panel2.Controls.Add(pictureBox5);
            panel2.Controls.Add(lblholiday);
            panel2.Controls.Add(pictureBox58);
            panel2.Controls.Add(label15);
            panel2.Controls.Add(pictureBox59);
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1270, 170);
            panel2.TabIndex = 2;
            // 
            // pictureBoxTimepolicyOver
            // 
            pictureBoxTimepolicyOver.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxTimepolicyOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxTimepolicyOver.Location = new System.Drawing.Point(50, 10);
            pictureBoxTimepolicyOver.Name = "pictureBoxTimepolicyOver";
            pictureBoxTimepolicyOver.Size = new System.Drawing.Size(80, 80);
            pictureBoxTimepolicyOver.TabIndex = 0;
            pictureBoxTimepolicyOver.TabStop = false;
            pictureBoxTimepolicyOver.Visible = false;
            pictureBoxTimepolicyOver.Click += new System.EventHandler(pictureBoxTimepolicyOver_Click);
            pictureBoxTimepolicyOver.MouseLeave += new System.EventHandler(pictureBoxTimepolicyOver_MouseLeave);
            // 
            // pictureBox11
            // 
            pictureBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox11.Location = new System.Drawing.Point(50, 10);
            pictureBox11.Name = "pictureBox11";
            pictureBox11.Size = new System.Drawing.Size(80, 80);
            pictureBox11.TabIndex = 1;
            pictureBox11.TabStop = false;
            pictureBox11.Click += new System.EventHandler(pictureBox11_Click);
            pictureBox11.MouseHover += new System.EventHandler(pictureBox11_MouseHover);
            // 
            // lbltimepolicy
            // 
            lbltimepolicy.Location = new System.Drawing.Point(10, 100);
            lbltimepolicy.Name = "lbltimepolicy";
            lbltimepolicy.Size = new System.Drawing.Size(160, 40);
            lbltimepolicy.TabIndex = 2;
            lbltimepolicy.Text = "Time Policy";
            lbltimepolicy.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbltimepolicy.Click += new System.EventHandler(lbltimepolicy_Click);
            // 
            // pictureBoxShiftOver
            // 
            pictureBoxShiftOver.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxShiftOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxShiftOver.Location = new System.Drawing.Point(210, 10);
            pictureBoxShiftOver.Name = "pictureBoxShiftOver";
            pictureBoxShiftOver.Size = new System.Drawing.Size(80, 80);
            pictureBoxShiftOver.TabIndex = 3;
            pictureBoxShiftOver.TabStop = false;
            pictureBoxShiftOver.Visible = false;
            pictureBoxShiftOver.Click += new System.EventHandler(pictureBoxShiftOver_Click);
            pictureBoxShiftOver.MouseLeave += new System.EventHandler(pictureBoxShiftOver_MouseLeave);
            // 
            // pictureBox7
            // 
            pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox7.Location = new System.Drawing.Point(210, 10);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new System.Drawing.Size(80, 80);
            pictureBox7.TabIndex = 4;
            pictureBox7.TabStop = false;
            pictureBox7.Click += new System.EventHandler(pictureBox7_Click);
            pictureBox7.MouseHover += new System.EventHandler(pictureBox7_MouseHover);
            // 
            // lblshift
            // 
            lblshift.Location = new System.Drawing.Point(170, 100);
            lblshift.Name = "lblshift";
            lblshift.Size = new System.Drawing.Size(160, 40);
            lblshift.TabIndex = 5;
            lblshift.Text = "Shift";
            lblshift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblshift.Click += new System.EventHandler(label8_Click);
            // 
            // pictureBoxHolidayOver
            // 
            pictureBoxHolidayOver.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBoxHolidayOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBoxHolidayOver.Location = new System.Drawing.Point(370, 10);
            pictureBoxHolidayOver.Name = "pictureBoxHolidayOver";
            pictureBoxHolidayOver.Size = new System.Drawing.Size(80, 80);
            pictureBoxHolidayOver.TabIndex = 6;
            pictureBoxHolidayOver.TabStop = false;
            pictureBoxHolidayOver.Visible = false;
            pictureBoxHolidayOver.Click += new System.EventHandler(pictureBoxHolidayOver_Click);
            pictureBoxHolidayOver.MouseLeave += new System.EventHandler(pictureBoxHolidayOver_MouseLeave);
            // 
            // pictureBox5
            // 
            pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox5.Location = new System.Drawing.Point(370, 10);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new System.Drawing.Size(80, 80);
            pictureBox5.TabIndex = 7;
            pictureBox5.TabStop = false;
            pictureBox5.Click += new System.EventHandler(pictureBox5_Click);
            pictureBox5.MouseHover += new System.EventHandler(pictureBox5_MouseHover);
            // 
            // lblholiday
            // 
            lblholiday.Location = new System.Drawing.Point(330, 100);
            lblholiday.Name = "lblholiday";
            lblholiday.Size = new System.Drawing.Size(160, 40);
            lblholiday.TabIndex = 8;
            lblholiday.Text = "Holiday";
            lblholiday.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblholiday.Click += new System.EventHandler(lblholiday_Click);
            // 
            // pictureBox58
            // 
            pictureBox58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox58.Location = new System.Drawing.Point(530, 10);
            pictureBox58.Name = "pictureBox58";
            pictureBox58.Size = new System.Drawing.Size(80, 80);
            pictureBox58.TabIndex = 9;
            pictureBox58.TabStop = false;
            pictureBox58.Click += new System.EventHandler(pictureBox58_Click);
            // 
            // label15
            // 
            label15.Location = new System.Drawing.Point(490, 100);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(160, 40);
            label15.TabIndex = 10;
            label15.Text = "Leave Application";
            label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            label15.Click += new System.EventHandler(label15_Click);
            // 
            // pictureBox59
            // 
            pictureBox59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox59.Location = new System.Drawing.Point(690, 10);
            pictureBox59.Name = "pictureBox59";
            pictureBox59.Size = new System.Drawing.Size(80, 80);
            pictureBox59.TabIndex = 11;
            pictureBox59.TabStop = false;
            pictureBox59.Click += new System.EventHandler(pictureBox59_Click);
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(pictureBox48);
            tabPage5.Controls.Add(pictureBox41);
            tabPage5.Controls.Add(panel5);
            tabPage5.Name = "tabPage5";
            tabPage5.TabIndex = 3;
            tabPage5.Text = "Terminal";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // pictureBox48
            // 
            pictureBox48.Location = new System.Drawing.Point(380, 300);
            pictureBox48.Name = "pictureBox48";
            pictureBox48.Size = new System.Drawing.Size(520, 180);
            pictureBox48.TabIndex = 0;
            pictureBox48.TabStop = false;
            pictureBox48.Visible = false;
            // 
            // pictureBox41
            // 
            pictureBox41.Location = new System.Drawing.Point(0, 560);
            pictureBox41.Name = "pictureBox41";
            pictureBox41.Size = new System.Drawing.Size(1280, 100);
            pictureBox41.TabIndex = 1;
            pictureBox41.TabStop = false;
            // 
            // panel5
            // 
            panel5.Controls.Add(datamanagementOver);
            panel5.Controls.Add(pictureBox4);
            panel5.Controls.Add(lblDeviceManagement);
            panel5.Controls.Add(datatransferover);
            panel5.Controls.Add(pictureBox21);
            panel5.Controls.Add(lbldatatransfer);
            panel5.Controls.Add(usbconverterover);
            panel5.Controls.Add(pictureBox22);
            panel5.Controls.Add(lblusbconverter);
            panel5.Controls.Add(timezoneOver);
            panel5.Controls.Add(pictureBox16);
            panel5.Controls.Add(lbltimezone);
            panel5.Controls.Add(UserRightsoVer);
            panel5.Controls.Add(pictureBox17);
            panel5.Controls.Add(lbluserrights);
            panel5.Controls.Add(HardwareManagementover);
            panel5.Controls.Add(pictureBox28);
            panel5.Controls.Add(label2);
            panel5.Controls.Add(pictureBox52);
            panel5.Controls.Add(pictureBox53);
            panel5.Controls.Add(lblactivityy);
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(1270, 170);
            panel5.TabIndex = 2;
            // 
            // datamanagementOver
            // 
            datamanagementOver.BackColor = System.Drawing.Color.LightSteelBlue;
            datamanagementOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            datamanagementOver.Location = new System.Drawing.Point(50, 10);
            datamanagementOver.Name = "datamanagementOver";
            datamanagementOver.Size = new System.Drawing.Size(80, 80);
            datamanagementOver.TabIndex = 0;
            datamanagementOver.TabStop = false;
            datamanagementOver.Visible = false;
            datamanagementOver.Click += new System.EventHandler(datamanagementOver_Click);
            datamanagementOver.MouseLeave += new System.EventHandler(datamanagementOver_MouseLeave);
            // 
            // pictureBox4
            // 
            pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox4.Location = new System.Drawing.Point(50, 10);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(80, 80);
            pictureBox4.TabIndex = 1;
            pictureBox4.TabStop = false;
            pictureBox4.Click += new System.EventHandler(pictureBox4_Click_1);
            pictureBox4.MouseHover += new System.EventHandler(pictureBox4_MouseHover);
            // 
            // lblDeviceManagement
            // 
            lblDeviceManagement.Location = new System.Drawing.Point(10, 100);
            lblDeviceManagement.Name = "lblDeviceManagement";
            lblDeviceManagement.Size = new System.Drawing.Size(160, 40);
            lblDeviceManagement.TabIndex = 2;
            lblDeviceManagement.Text = "Machine Setup";
            lblDeviceManagement.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblDeviceManagement.Click += new System.EventHandler(lblDeviceManagement_Click);
            // 
            // datatransferover
            // 
            datatransferover.BackColor = System.Drawing.Color.LightSteelBlue;
            datatransferover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            datatransferover.Location = new System.Drawing.Point(210, 10);
            datatransferover.Name = "datatransferover";
            datatransferover.Size = new System.Drawing.Size(80, 80);
            datatransferover.TabIndex = 3;
            datatransferover.TabStop = false;
            datatransferover.Visible = false;
            datatransferover.Click += new System.EventHandler(datatransferover_Click);
            datatransferover.MouseLeave += new System.EventHandler(datatransferover_MouseLeave);
            // 
            // pictureBox21
            // 
            pictureBox21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox21.Location = new System.Drawing.Point(210, 10);
            pictureBox21.Name = "pictureBox21";
            pictureBox21.Size = new System.Drawing.Size(80, 80);
            pictureBox21.TabIndex = 4;
            pictureBox21.TabStop = false;
            pictureBox21.Click += new System.EventHandler(pictureBox21_Click);
            pictureBox21.MouseHover += new System.EventHandler(pictureBox21_MouseHover);
            // 
            // lbldatatransfer
            // 
            lbldatatransfer.Location = new System.Drawing.Point(170, 100);
            lbldatatransfer.Name = "lbldatatransfer";
            lbldatatransfer.Size = new System.Drawing.Size(160, 40);
            lbldatatransfer.TabIndex = 5;
            lbldatatransfer.Text = "Data Transfer";
            lbldatatransfer.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbldatatransfer.Click += new System.EventHandler(lbldatatransfer_Click);
            // 
            // usbconverterover
            // 
            usbconverterover.BackColor = System.Drawing.Color.LightSteelBlue;
            usbconverterover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            usbconverterover.Location = new System.Drawing.Point(370, 10);
            usbconverterover.Name = "usbconverterover";
            usbconverterover.Size = new System.Drawing.Size(80, 80);
            usbconverterover.TabIndex = 6;
            usbconverterover.TabStop = false;
            usbconverterover.Visible = false;
            usbconverterover.Click += new System.EventHandler(usbconverterover_Click);
            usbconverterover.MouseLeave += new System.EventHandler(usbconverterover_MouseLeave);
            // 
            // pictureBox22
            // 
            pictureBox22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox22.Location = new System.Drawing.Point(370, 10);
            pictureBox22.Name = "pictureBox22";
            pictureBox22.Size = new System.Drawing.Size(80, 80);
            pictureBox22.TabIndex = 7;
            pictureBox22.TabStop = false;
            pictureBox22.Click += new System.EventHandler(pictureBox22_Click);
            pictureBox22.MouseHover += new System.EventHandler(pictureBox22_MouseHover);
            // 
            // lblusbconverter
            // 
            lblusbconverter.Location = new System.Drawing.Point(330, 100);
            lblusbconverter.Name = "lblusbconverter";
            lblusbconverter.Size = new System.Drawing.Size(160, 40);
            lblusbconverter.TabIndex = 8;
            lblusbconverter.Text = "USB Converter";
            lblusbconverter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblusbconverter.Click += new System.EventHandler(lblusbconverter_Click);
            // 
            // timezoneOver
            // 
            timezoneOver.BackColor = System.Drawing.Color.LightSteelBlue;
            timezoneOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            timezoneOver.Location = new System.Drawing.Point(530, 10);
            timezoneOver.Name = "timezoneOver";
            timezoneOver.Size = new System.Drawing.Size(80, 80);
            timezoneOver.TabIndex = 9;
            timezoneOver.TabStop = false;
            timezoneOver.Visible = false;
            timezoneOver.Click += new System.EventHandler(timezoneOver_Click);
            timezoneOver.MouseLeave += new System.EventHandler(timezoneOver_MouseLeave);
            // 
            // pictureBox16
            // 
            pictureBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox16.Location = new System.Drawing.Point(530, 10);
            pictureBox16.Name = "pictureBox16";
            pictureBox16.Size = new System.Drawing.Size(80, 80);
            pictureBox16.TabIndex = 10;
            pictureBox16.TabStop = false;
            pictureBox16.Click += new System.EventHandler(pictureBox16_Click);
            pictureBox16.MouseHover += new System.EventHandler(pictureBox16_MouseHover);
            // 
            // lbltimezone
            // 
            lbltimezone.Location = new System.Drawing.Point(490, 100);
            lbltimezone.Name = "lbltimezone";
            lbltimezone.Size = new System.Drawing.Size(160, 40);
            lbltimezone.TabIndex = 11;
            lbltimezone.Text = "Time Zone";
            lbltimezone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbltimezone.Click += new System.EventHandler(lbltimezone_Click);
            // 
            // UserRightsoVer
            // 
            UserRightsoVer.BackColor = System.Drawing.Color.LightSteelBlue;
            UserRightsoVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            UserRightsoVer.Location = new System.Drawing.Point(690, 10);
            UserRightsoVer.Name = "UserRightsoVer";
            UserRightsoVer.Size = new System.Drawing.Size(80, 80);
            UserRightsoVer.TabIndex = 12;
            UserRightsoVer.TabStop = false;
            UserRightsoVer.Visible = false;
            UserRightsoVer.Click += new System.EventHandler(UserRightsoVer_Click);
            UserRightsoVer.MouseLeave += new System.EventHandler(UserRightsoVer_MouseLeave);
            // 
            // pictureBox17
            // 
            pictureBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox17.Location = new System.Drawing.Point(690, 10);
            pictureBox17.Name = "pictureBox17";
            pictureBox17.Size = new System.Drawing.Size(80, 80);
            pictureBox17.TabIndex = 13;
            pictureBox17.TabStop = false;
            pictureBox17.Click += new System.EventHandler(pictureBox17_Click);
            pictureBox17.MouseHover += new System.EventHandler(pictureBox17_MouseHover);
            // 
            // lbluserrights
            // 
            lbluserrights.Location = new System.Drawing.Point(650, 100);
            lbluserrights.Name = "lbluserrights";
            lbluserrights.Size = new System.Drawing.Size(160, 40);
            lbluserrights.TabIndex = 14;
            lbluserrights.Text = "User Rights";
            lbluserrights.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbluserrights.Click += new System.EventHandler(lbluserrights_Click);
            // 
            // HardwareManagementover
            // 
            HardwareManagementover.BackColor = System.Drawing.Color.LightSteelBlue;
            HardwareManagementover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            HardwareManagementover.Location = new System.Drawing.Point(850, 10);
            HardwareManagementover.Name = "HardwareManagementover";
            HardwareManagementover.Size = new System.Drawing.Size(80, 80);
            HardwareManagementover.TabIndex = 15;
            HardwareManagementover.TabStop = false;
            HardwareManagementover.Visible = false;
            HardwareManagementover.Click += new System.EventHandler(HardwareManagementover_Click);
            HardwareManagementover.MouseLeave += new System.EventHandler(HardwareManagementover_MouseLeave);
            // 
            // pictureBox28
            // 
            pictureBox28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox28.Location = new System.Drawing.Point(850, 10);
            pictureBox28.Name = "pictureBox28";
            pictureBox28.Size = new System.Drawing.Size(80, 80);
            pictureBox28.TabIndex = 16;
            pictureBox28.TabStop = false;
            pictureBox28.Click += new System.EventHandler(pictureBox28_Click_1);
            pictureBox28.MouseHover += new System.EventHandler(pictureBox28_MouseHover);
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(810, 100);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(160, 40);
            label2.TabIndex = 17;
            label2.Text = "Hardware Management";
            label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            label2.Click += new System.EventHandler(label2_Click);
            // 
            // pictureBox52
            // 
            pictureBox52.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox52.Location = new System.Drawing.Point(1010, 10);
            pictureBox52.Name = "pictureBox52";
            pictureBox52.Size = new System.Drawing.Size(80, 80);
            pictureBox52.TabIndex = 18;
            pictureBox52.TabStop = false;
            pictureBox52.Visible = false;
            pictureBox52.Click += new System.EventHandler(pictureBox52_Click);
            pictureBox52.MouseLeave += new System.EventHandler(pictureBox52_MouseLeave);
            // 
            // pictureBox53
            // 
            pictureBox53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox53.Location = new System.Drawing.Point(1010, 10);
            pictureBox53.Name = "pictureBox53";
            pictureBox53.Size = new System.Drawing.Size(80, 80);
            pictureBox53.TabIndex = 19;
            pictureBox53.TabStop = false;
            pictureBox53.Click += new System.EventHandler(pictureBox53_Click);
            pictureBox53.MouseHover += new System.EventHandler(pictureBox53_MouseHover);
            // 
            // lblactivityy
            // 
            lblactivityy.Location = new System.Drawing.Point(970, 100);
            lblactivityy.Name = "lblactivityy";
            lblactivityy.Size = new System.Drawing.Size(160, 40);
            lblactivityy.TabIndex = 20;
            lblactivityy.Text = "Access Activity";
            lblactivityy.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(pictureBox49);
            tabPage1.Controls.Add(pictureBox42);
            tabPage1.Controls.Add(panel7);
            tabPage1.Name = "tabPage1";
            tabPage1.TabIndex = 4;
            tabPage1.Text = "Data Calculation";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBox49
            // 
            pictureBox49.Location = new System.Drawing.Point(380, 300);
            pictureBox49.Name = "pictureBox49";
            pictureBox49.Size = new System.Drawing.Size(520, 180);
            pictureBox49.TabIndex = 0;
            pictureBox49.TabStop = false;
            pictureBox49.Visible = false;
            // 
            // pictureBox42
            // 
            pictureBox42.Location = new System.Drawing.Point(0, 560);
            pictureBox42.Name = "pictureBox42";
            pictureBox42.Size = new System.Drawing.Size(1280, 100);
            pictureBox42.TabIndex = 1;
            pictureBox42.TabStop = false;
            // 
            // panel7
            // 
            panel7.Controls.Add(generateShiftOver);
            panel7.Controls.Add(pictureBox12);
            panel7.Controls.Add(lblgeneratesshift);
            panel7.Controls.Add(ManualPunchOver);
            panel7.Controls.Add(pictureBox13);
            panel7.Controls.Add(lblmanuapunch);
            panel7.Controls.Add(ProcessAttendanceOver);
            panel7.Controls.Add(pictureBox19);
            panel7.Controls.Add(lblprocessAttendance);
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(1270, 170);
            panel7.TabIndex = 2;
            // 
            // generateShiftOver
            // 
            generateShiftOver.BackColor = System.Drawing.Color.LightSteelBlue;
            generateShiftOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            generateShiftOver.Location = new System.Drawing.Point(50, 10);
            generateShiftOver.Name = "generateShiftOver";
            generateShiftOver.Size = new System.Drawing.Size(80, 80);
            generateShiftOver.TabIndex = 0;
            generateShiftOver.TabStop = false;
            generateShiftOver.Visible = false;
            generateShiftOver.Click += new System.EventHandler(generateShiftOver_Click);
            generateShiftOver.MouseLeave += new System.EventHandler(generateShiftOver_MouseLeave);
            // 
            // pictureBox12
            // 
            pictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox12.Location = new System.Drawing.Point(50, 10);
            pictureBox12.Name = "pictureBox12";
            pictureBox12.Size = new System.Drawing.Size(80, 80);
            pictureBox12.TabIndex = 1;
            pictureBox12.TabStop = false;
            pictureBox12.Click += new System.EventHandler(pictureBox12_Click);
            pictureBox12.MouseHover += new System.EventHandler(pictureBox12_MouseHover);
            // 
            // lblgeneratesshift
            // 
            lblgeneratesshift.Location = new System.Drawing.Point(10, 100);
            lblgeneratesshift.Name = "lblgeneratesshift";
            lblgeneratesshift.Size = new System.Drawing.Size(160, 40);
            lblgeneratesshift.TabIndex = 2;
            lblgeneratesshift.Text = "Generate Shift";
            lblgeneratesshift.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblgeneratesshift.Click += new System.EventHandler(lblgeneratesshift_Click);
            // 
            // ManualPunchOver
            // 
            ManualPunchOver.BackColor = System.Drawing.Color.LightSteelBlue;
            ManualPunchOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ManualPunchOver.Location = new System.Drawing.Point(210, 10);
            ManualPunchOver.Name = "ManualPunchOver";
            ManualPunchOver.Size = new System.Drawing.Size(80, 80);
            ManualPunchOver.TabIndex = 3;
            ManualPunchOver.TabStop = false;
            ManualPunchOver.Visible = false;
            ManualPunchOver.Click += new System.EventHandler(ManualPunchOver_Click);
            ManualPunchOver.MouseLeave += new System.EventHandler(ManualPunchOver_MouseLeave);
            // 
            // pictureBox13
            // 
            pictureBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox13.Location = new System.Drawing.Point(210, 10);
            pictureBox13.Name = "pictureBox13";
            pictureBox13.Size = new System.Drawing.Size(80, 80);
            pictureBox13.TabIndex = 4;
            pictureBox13.TabStop = false;
            pictureBox13.Click += new System.EventHandler(pictureBox13_Click_1);
            pictureBox13.MouseHover += new System.EventHandler(pictureBox13_MouseHover);
            // 
            // lblmanuapunch
            // 
            lblmanuapunch.Location = new System.Drawing.Point(170, 100);
            lblmanuapunch.Name = "lblmanuapunch";
            lblmanuapunch.Size = new System.Drawing.Size(160, 40);
            lblmanuapunch.TabIndex = 5;
            lblmanuapunch.Text = "Manual Punch";
            lblmanuapunch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblmanuapunch.Click += new System.EventHandler(lblmanuapunch_Click);
            // 
            // ProcessAttendanceOver
            // 
            ProcessAttendanceOver.BackColor = System.Drawing.Color.LightSteelBlue;
            ProcessAttendanceOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ProcessAttendanceOver.Location = new System.Drawing.Point(370, 10);
            ProcessAttendanceOver.Name = "ProcessAttendanceOver";
            ProcessAttendanceOver.Size = new System.Drawing.Size(80, 80);
            ProcessAttendanceOver.TabIndex = 6;
            ProcessAttendanceOver.TabStop = false;
            ProcessAttendanceOver.Visible = false;
            ProcessAttendanceOver.Click += new System.EventHandler(ProcessAttendanceOver_Click);
            ProcessAttendanceOver.MouseLeave += new System.EventHandler(ProcessAttendanceOver_MouseLeave);
            // 
            // pictureBox19
            // 
            pictureBox19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox19.Location = new System.Drawing.Point(370, 10);
            pictureBox19.Name = "pictureBox19";
            pictureBox19.Size = new System.Drawing.Size(80, 80);
            pictureBox19.TabIndex = 7;
            pictureBox19.TabStop = false;
            pictureBox19.Click += new System.EventHandler(pictureBox19_Click);
            pictureBox19.MouseHover += new System.EventHandler(pictureBox19_MouseHover);
            // 
            // lblprocessAttendance
            // 
            lblprocessAttendance.Location = new System.Drawing.Point(330, 100);
            lblprocessAttendance.Name = "lblprocessAttendance";
            lblprocessAttendance.Size = new System.Drawing.Size(160, 40);
            lblprocessAttendance.TabIndex = 8;
            lblprocessAttendance.Text = "Process Attendance";
            lblprocessAttendance.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblprocessAttendance.Click += new System.EventHandler(lblprocessAttendance_Click);
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(pictureBox50);
            tabPage6.Controls.Add(pictureBox43);
            tabPage6.Controls.Add(panel3);
            tabPage6.Name = "tabPage6";
            tabPage6.TabIndex = 5;
            tabPage6.Text = "Reports";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // pictureBox50
            // 
            pictureBox50.Location = new System.Drawing.Point(380, 300);
            pictureBox50.Name = "pictureBox50";
            pictureBox50.Size = new System.Drawing.Size(520, 180);
            pictureBox50.TabIndex = 0;
            pictureBox50.TabStop = false;
            pictureBox50.Visible = false;
            // 
            // pictureBox43
            // 
            pictureBox43.Location = new System.Drawing.Point(0, 560);
            pictureBox43.Name = "pictureBox43";
            pictureBox43.Size = new System.Drawing.Size(1280, 100);
            pictureBox43.TabIndex = 1;
            pictureBox43.TabStop = false;
            // 
            // panel3
            // 
            panel3.Controls.Add(pictureBox32);
            panel3.Controls.Add(pictureBox6);
            panel3.Controls.Add(lblreports);
            panel3.Controls.Add(pictureBox31);
            panel3.Controls.Add(pictureBox9);
            panel3.Controls.Add(lblmasters);
            panel3.Controls.Add(pictureBox29);
            panel3.Controls.Add(pictureBox30);
            panel3.Controls.Add(lblDailyAccessReport);
            panel3.Controls.Add(pictureBox37);
            panel3.Controls.Add(pictureBox36);
            panel3.Controls.Add(lbldailyreport);
            panel3.Controls.Add(pictureBox101);
            panel3.Controls.Add(pictureBox63);
            panel3.Controls.Add(label16);
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1270, 170);
            panel3.TabIndex = 2;
            // 
            // pictureBox32
            // 
            pictureBox32.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox32.Location = new System.Drawing.Point(50, 10);
            pictureBox32.Name = "pictureBox32";
            pictureBox32.Size = new System.Drawing.Size(80, 80);
            pictureBox32.TabIndex = 0;
            pictureBox32.TabStop = false;
            pictureBox32.Visible = false;
            pictureBox32.Click += new System.EventHandler(pictureBox32_Click);
            pictureBox32.MouseLeave += new System.EventHandler(pictureBox32_MouseLeave);
            // 
            // pictureBox6
            // 
            pictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox6.Location = new System.Drawing.Point(50, 10);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new System.Drawing.Size(80, 80);
            pictureBox6.TabIndex = 1;
            pictureBox6.TabStop = false;
            pictureBox6.Click += new System.EventHandler(pictureBox6_Click);
            pictureBox6.MouseHover += new System.EventHandler(pictureBox6_MouseHover);
            // 
            // lblreports
            // 
            lblreports.Location = new System.Drawing.Point(10, 100);
            lblreports.Name = "lblreports";
            lblreports.Size = new System.Drawing.Size(160, 40);
            lblreports.TabIndex = 2;
            lblreports.Text = "Monthly Reports";
            lblreports.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblreports.Click += new System.EventHandler(lblreports_Click);
            // 
            // pictureBox31
            // 
            pictureBox31.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox31.Location = new System.Drawing.Point(210, 10);
            pictureBox31.Name = "pictureBox31";
            pictureBox31.Size = new System.Drawing.Size(80, 80);
            pictureBox31.TabIndex = 3;
            pictureBox31.TabStop = false;
            pictureBox31.Visible = false;
            pictureBox31.Click += new System.EventHandler(pictureBox31_Click);
            pictureBox31.MouseLeave += new System.EventHandler(pictureBox31_MouseLeave);
            // 
            // pictureBox9
            // 
            pictureBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox9.Location = new System.Drawing.Point(210, 10);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new System.Drawing.Size(80, 80);
            pictureBox9.TabIndex = 4;
            pictureBox9.TabStop = false;
            pictureBox9.Click += new System.EventHandler(pictureBox9_Click_1);
            pictureBox9.MouseHover += new System.EventHandler(pictureBox9_MouseHover);
            // 
            // lblmasters
            // 
            lblmasters.Location = new System.Drawing.Point(170, 100);
            lblmasters.Name = "lblmasters";
            lblmasters.Size = new System.Drawing.Size(160, 40);
            lblmasters.TabIndex = 5;
            lblmasters.Text = "Master Report";
            lblmasters.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblmasters.Click += new System.EventHandler(lblmasters_Click);
            // 
            // pictureBox29
            // 
            pictureBox29.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox29.Location = new System.Drawing.Point(370, 10);
            pictureBox29.Name = "pictureBox29";
            pictureBox29.Size = new System.Drawing.Size(80, 80);
            pictureBox29.TabIndex = 6;
            pictureBox29.TabStop = false;
            pictureBox29.Visible = false;
            pictureBox29.Click += new System.EventHandler(pictureBox29_Click_1);
            pictureBox29.MouseLeave += new System.EventHandler(pictureBox29_MouseLeave);
            // 
            // pictureBox30
            // 
            pictureBox30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox30.Location = new System.Drawing.Point(370, 10);
            pictureBox30.Name = "pictureBox30";
            pictureBox30.Size = new System.Drawing.Size(80, 80);
            pictureBox30.TabIndex = 7;
            pictureBox30.TabStop = false;
            pictureBox30.Click += new System.EventHandler(pictureBox30_Click);
            pictureBox30.MouseHover += new System.EventHandler(pictureBox30_MouseHover);
            // 
            // lblDailyAccessReport
            // 
            lblDailyAccessReport.Location = new System.Drawing.Point(330, 100);
            lblDailyAccessReport.Name = "lblDailyAccessReport";
            lblDailyAccessReport.Size = new System.Drawing.Size(160, 40);
            lblDailyAccessReport.TabIndex = 8;
            lblDailyAccessReport.Text = "Daily Access Report";
            lblDailyAccessReport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblDailyAccessReport.Click += new System.EventHandler(lblDailyAccessReport_Click);
            // 
            // pictureBox37
            // 
            pictureBox37.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox37.Location = new System.Drawing.Point(530, 10);
            pictureBox37.Name = "pictureBox37";
            pictureBox37.Size = new System.Drawing.Size(80, 80);
            pictureBox37.TabIndex = 9;
            pictureBox37.TabStop = false;
            pictureBox37.Visible = false;
            pictureBox37.Click += new System.EventHandler(pictureBox37_Click);
            pictureBox37.MouseLeave += new System.EventHandler(pictureBox37_MouseLeave);
            // 
            // pictureBox36
            // 
            pictureBox36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox36.Location = new System.Drawing.Point(530, 10);
            pictureBox36.Name = "pictureBox36";
            pictureBox36.Size = new System.Drawing.Size(80, 80);
            pictureBox36.TabIndex = 10;
            pictureBox36.TabStop = false;
            pictureBox36.Click += new System.EventHandler(pictureBox36_Click);
            pictureBox36.MouseHover += new System.EventHandler(pictureBox36_MouseHover);
            // 
            // lbldailyreport
            // 
            lbldailyreport.Location = new System.Drawing.Point(490, 100);
            lbldailyreport.Name = "lbldailyreport";
            lbldailyreport.Size = new System.Drawing.Size(160, 40);
            lbldailyreport.TabIndex = 11;
            lbldailyreport.Text = "Daily Reports";
            lbldailyreport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbldailyreport.Click += new System.EventHandler(label1_Click);
            // 
            // pictureBox101
            // 
            pictureBox101.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox101.Location = new System.Drawing.Point(690, 10);
            pictureBox101.Name = "pictureBox101";
            pictureBox101.Size = new System.Drawing.Size(80, 80);
            pictureBox101.TabIndex = 12;
            pictureBox101.TabStop = false;
            pictureBox101.Visible = false;
            pictureBox101.Click += new System.EventHandler(pictureBox101_Click);
            pictureBox101.MouseLeave += new System.EventHandler(pictureBox101_MouseLeave);
            // 
            // pictureBox63
            // 
            pictureBox63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox63.Location = new System.Drawing.Point(690, 10);
            pictureBox63.Name = "pictureBox63";
            pictureBox63.Size = new System.Drawing.Size(80, 80);
            pictureBox63.TabIndex = 13;
            pictureBox63.TabStop = false;
            pictureBox63.Click += new System.EventHandler(pictureBox63_Click_1);
            pictureBox63.MouseHover += new System.EventHandler(pictureBox63_MouseHover);
            // 
            // label16
            // 
            label16.Location = new System.Drawing.Point(650, 100);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(160, 40);
            label16.TabIndex = 14;
            label16.Text = "Custom Report";
            label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(pictureBox51);
            tabPage7.Controls.Add(pictureBox44);
            tabPage7.Controls.Add(panel8);
            tabPage7.Name = "tabPage7";
            tabPage7.TabIndex = 6;
            tabPage7.Text = "Payroll Management";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // pictureBox51
            // 
            pictureBox51.Location = new System.Drawing.Point(380, 300);
            pictureBox51.Name = "pictureBox51";
            pictureBox51.Size = new System.Drawing.Size(520, 180);
            pictureBox51.TabIndex = 0;
            pictureBox51.TabStop = false;
            pictureBox51.Visible = false;
            // 
            // pictureBox44
            // 
            pictureBox44.Location = new System.Drawing.Point(0, 560);
            pictureBox44.Name = "pictureBox44";
            pictureBox44.Size = new System.Drawing.Size(1280, 100);
            pictureBox44.TabIndex = 1;
            pictureBox44.TabStop = false;
            // 
            // panel8
            // 
            panel8.Controls.Add(pictureBox33);
            panel8.Controls.Add(pictureBox23);
            panel8.Controls.Add(lblpaysetup);
            panel8.Controls.Add(pictureBox34);
            panel8.Controls.Add(pictureBox24);
            panel8.Controls.Add(lblsalaryProcess);
            panel8.Controls.Add(pictureBox35);
            panel8.Controls.Add(pictureBox25);
            panel8.Controls.Add(lblsalaryreport);
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(1270, 170);
            panel8.TabIndex = 2;
            // 
            // pictureBox33
            // 
            pictureBox33.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox33.Location = new System.Drawing.Point(50, 10);
            pictureBox33.Name = "pictureBox33";
            pictureBox33.Size = new System.Drawing.Size(80, 80);
            pictureBox33.TabIndex = 0;
            pictureBox33.TabStop = false;
            pictureBox33.Visible = false;
            pictureBox33.Click += new System.EventHandler(pictureBox33_Click);
            pictureBox33.MouseLeave += new System.EventHandler(pictureBox33_MouseLeave);
            // 
            // pictureBox23
            // 
            pictureBox23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox23.Location = new System.Drawing.Point(50, 10);
            pictureBox23.Name = "pictureBox23";
            pictureBox23.Size = new System.Drawing.Size(80, 80);
            pictureBox23.TabIndex = 1;
            pictureBox23.TabStop = false;
            pictureBox23.Click += new System.EventHandler(pictureBox23_Click);
            pictureBox23.MouseHover += new System.EventHandler(pictureBox23_MouseHover);
            // 
            // lblpaysetup
            // 
            lblpaysetup.Location = new System.Drawing.Point(10, 100);
            lblpaysetup.Name = "lblpaysetup";
            lblpaysetup.Size = new System.Drawing.Size(160, 40);
            lblpaysetup.TabIndex = 2;
            lblpaysetup.Text = "Pay Setup";
            lblpaysetup.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblpaysetup.Click += new System.EventHandler(lblpaysetup_Click);
            // 
            // pictureBox34
            // 
            pictureBox34.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox34.Location = new System.Drawing.Point(210, 10);
            pictureBox34.Name = "pictureBox34";
            pictureBox34.Size = new System.Drawing.Size(80, 80);
            pictureBox34.TabIndex = 3;
            pictureBox34.TabStop = false;
            pictureBox34.Visible = false;
            pictureBox34.Click += new System.EventHandler(pictureBox34_Click);
            pictureBox34.MouseLeave += new System.EventHandler(pictureBox34_MouseLeave);
            // 
            // pictureBox24
            // 
            pictureBox24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox24.Location = new System.Drawing.Point(210, 10);
            pictureBox24.Name = "pictureBox24";
            pictureBox24.Size = new System.Drawing.Size(80, 80);
            pictureBox24.TabIndex = 4;
            pictureBox24.TabStop = false;
            pictureBox24.Click += new System.EventHandler(pictureBox24_Click);
            pictureBox24.MouseHover += new System.EventHandler(pictureBox24_MouseHover);
            // 
            // lblsalaryProcess
            // 
            lblsalaryProcess.Location = new System.Drawing.Point(170, 100);
            lblsalaryProcess.Name = "lblsalaryProcess";
            lblsalaryProcess.Size = new System.Drawing.Size(160, 40);
            lblsalaryProcess.TabIndex = 5;
            lblsalaryProcess.Text = "Salary Process";
            lblsalaryProcess.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblsalaryProcess.Click += new System.EventHandler(lblsalaryProcess_Click);
            // 
            // pictureBox35
            // 
            pictureBox35.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox35.Location = new System.Drawing.Point(370, 10);
            pictureBox35.Name = "pictureBox35";
            pictureBox35.Size = new System.Drawing.Size(80, 80);
            pictureBox35.TabIndex = 6;
            pictureBox35.TabStop = false;
            pictureBox35.Visible = false;
            pictureBox35.Click += new System.EventHandler(pictureBox35_Click);
            pictureBox35.MouseLeave += new System.EventHandler(pictureBox35_MouseLeave);
            // 
            // pictureBox25
            // 
            pictureBox25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox25.Location = new System.Drawing.Point(370, 10);
            pictureBox25.Name = "pictureBox25";
            pictureBox25.Size = new System.Drawing.Size(80, 80);
            pictureBox25.TabIndex = 7;
            pictureBox25.TabStop = false;
            pictureBox25.Click += new System.EventHandler(pictureBox25_Click);
            pictureBox25.MouseHover += new System.EventHandler(pictureBox25_MouseHover);
            // 
            // lblsalaryreport
            // 
            lblsalaryreport.Location = new System.Drawing.Point(330, 100);
            lblsalaryreport.Name = "lblsalaryreport";
            lblsalaryreport.Size = new System.Drawing.Size(160, 40);
            lblsalaryreport.TabIndex = 8;
            lblsalaryreport.Text = "Salary Report";
            lblsalaryreport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblsalaryreport.Click += new System.EventHandler(lblsalaryreport_Click);
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(pictureBox61);
            tabPage8.Controls.Add(pictureBox60);
            tabPage8.Controls.Add(panel9);
            tabPage8.Name = "tabPage8";
            tabPage8.TabIndex = 7;
            tabPage8.Text = "Access Control";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // pictureBox61
            // 
            pictureBox61.Location = new System.Drawing.Point(380, 300);
            pictureBox61.Name = "pictureBox61";
            pictureBox61.Size = new System.Drawing.Size(520, 180);
            pictureBox61.TabIndex = 0;
            pictureBox61.TabStop = false;
            pictureBox61.Visible = false;
            // 
            // pictureBox60
            // 
            pictureBox60.Location = new System.Drawing.Point(0, 560);
            pictureBox60.Name = "pictureBox60";
            pictureBox60.Size = new System.Drawing.Size(1280, 100);
            pictureBox60.TabIndex = 1;
            pictureBox60.TabStop = false;
            // 
            // panel9
            // 
            panel9.Controls.Add(pictureBox62);
            panel9.Controls.Add(pictureBox65);
            panel9.Controls.Add(lblaccesscontrol);
            panel9.Controls.Add(pictureBox67);
            panel9.Controls.Add(pictureBox70);
            panel9.Controls.Add(lbldailyaccess);
            panel9.Controls.Add(pictureBox68);
            panel9.Controls.Add(pictureBox71);
            panel9.Controls.Add(lblmonthlyaccessreport);
            panel9.Controls.Add(pictureBox66);
            panel9.Controls.Add(pictureBox69);
            panel9.Controls.Add(lbluploaduserrights);
            panel9.Location = new System.Drawing.Point(0, 0);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(1270, 170);
            panel9.TabIndex = 2;
            // 
            // pictureBox62
            // 
            pictureBox62.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox62.Location = new System.Drawing.Point(50, 10);
            pictureBox62.Name = "pictureBox62";
            pictureBox62.Size = new System.Drawing.Size(80, 80);
            pictureBox62.TabIndex = 0;
            pictureBox62.TabStop = false;
            pictureBox62.Visible = false;
            pictureBox62.Click += new System.EventHandler(pictureBox62_Click);
            pictureBox62.MouseLeave += new System.EventHandler(pictureBox62_MouseLeave);
            // 
            // pictureBox65
            // 
            pictureBox65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox65.Location = new System.Drawing.Point(50, 10);
            pictureBox65.Name = "pictureBox65";
            pictureBox65.Size = new System.Drawing.Size(80, 80);
            pictureBox65.TabIndex = 1;
            pictureBox65.TabStop = false;
            pictureBox65.Click += new System.EventHandler(pictureBox65_Click);
            pictureBox65.MouseHover += new System.EventHandler(pictureBox65_MouseHover);
            // 
            // lblaccesscontrol
            // 
            lblaccesscontrol.Location = new System.Drawing.Point(10, 100);
            lblaccesscontrol.Name = "lblaccesscontrol";
            lblaccesscontrol.Size = new System.Drawing.Size(160, 40);
            lblaccesscontrol.TabIndex = 2;
            lblaccesscontrol.Text = "Upload Time Zone";
            lblaccesscontrol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblaccesscontrol.Click += new System.EventHandler(lblaccesscontrol_Click);
            // 
            // pictureBox67
            // 
            pictureBox67.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox67.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox67.Location = new System.Drawing.Point(210, 10);
            pictureBox67.Name = "pictureBox67";
            pictureBox67.Size = new System.Drawing.Size(80, 80);
            pictureBox67.TabIndex = 3;
            pictureBox67.TabStop = false;
            pictureBox67.Visible = false;
            pictureBox67.Click += new System.EventHandler(pictureBox67_Click);
            pictureBox67.MouseLeave += new System.EventHandler(pictureBox67_MouseLeave);
            // 
            // pictureBox70
            // 
            pictureBox70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox70.Location = new System.Drawing.Point(210, 10);
            pictureBox70.Name = "pictureBox70";
            pictureBox70.Size = new System.Drawing.Size(80, 80);
            pictureBox70.TabIndex = 4;
            pictureBox70.TabStop = false;
            pictureBox70.Click += new System.EventHandler(pictureBox70_Click);
            pictureBox70.MouseHover += new System.EventHandler(pictureBox70_MouseHover);
            // 
            // lbldailyaccess
            // 
            lbldailyaccess.Location = new System.Drawing.Point(170, 100);
            lbldailyaccess.Name = "lbldailyaccess";
            lbldailyaccess.Size = new System.Drawing.Size(160, 40);
            lbldailyaccess.TabIndex = 5;
            lbldailyaccess.Text = "Daily Access Report";
            lbldailyaccess.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbldailyaccess.Click += new System.EventHandler(lbldailyaccess_Click);
            // 
            // pictureBox68
            // 
            pictureBox68.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox68.Location = new System.Drawing.Point(370, 10);
            pictureBox68.Name = "pictureBox68";
            pictureBox68.Size = new System.Drawing.Size(80, 80);
            pictureBox68.TabIndex = 6;
            pictureBox68.TabStop = false;
            pictureBox68.Visible = false;
            pictureBox68.Click += new System.EventHandler(pictureBox68_Click);
            pictureBox68.MouseLeave += new System.EventHandler(pictureBox68_MouseLeave);
            // 
            // pictureBox71
            // 
            pictureBox71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox71.Location = new System.Drawing.Point(370, 10);
            pictureBox71.Name = "pictureBox71";
            pictureBox71.Size = new System.Drawing.Size(80, 80);
            pictureBox71.TabIndex = 7;
            pictureBox71.TabStop = false;
            pictureBox71.Click += new System.EventHandler(pictureBox71_Click);
            pictureBox71.MouseHover += new System.EventHandler(pictureBox71_MouseHover);
            // 
            // lblmonthlyaccessreport
            // 
            lblmonthlyaccessreport.Location = new System.Drawing.Point(330, 100);
            lblmonthlyaccessreport.Name = "lblmonthlyaccessreport";
            lblmonthlyaccessreport.Size = new System.Drawing.Size(160, 40);
            lblmonthlyaccessreport.TabIndex = 8;
            lblmonthlyaccessreport.Text = "Monthly Access Report";
            lblmonthlyaccessreport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lblmonthlyaccessreport.Click += new System.EventHandler(lblmonthlyaccessreport_Click);
            // 
            // pictureBox66
            // 
            pictureBox66.BackColor = System.Drawing.Color.LightSteelBlue;
            pictureBox66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox66.Location = new System.Drawing.Point(530, 10);
            pictureBox66.Name = "pictureBox66";
            pictureBox66.Size = new System.Drawing.Size(80, 80);
            pictureBox66.TabIndex = 9;
            pictureBox66.TabStop = false;
            pictureBox66.Visible = false;
            pictureBox66.Click += new System.EventHandler(pictureBox66_Click);
            pictureBox66.MouseLeave += new System.EventHandler(pictureBox66_MouseLeave);
            // 
            // pictureBox69
            // 
            pictureBox69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox69.Location = new System.Drawing.Point(530, 10);
            pictureBox69.Name = "pictureBox69";
            pictureBox69.Size = new System.Drawing.Size(80, 80);
            pictureBox69.TabIndex = 10;
            pictureBox69.TabStop = false;
            pictureBox69.Click += new System.EventHandler(pictureBox69_Click);
            pictureBox69.MouseHover += new System.EventHandler(pictureBox69_MouseHover);
            // 
            // lbluploaduserrights
            // 
            lbluploaduserrights.Location = new System.Drawing.Point(490, 100);
            lbluploaduserrights.Name = "lbluploaduserrights";
            lbluploaduserrights.Size = new System.Drawing.Size(160, 40);
            lbluploaduserrights.TabIndex = 11;
            lbluploaduserrights.Text = "Upload User Rights";
            lbluploaduserrights.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            lbluploaduserrights.Click += new System.EventHandler(lbluploaduserrights_Click);
            // 
            // timer2
            // 
            timer2.Interval = 4000;
            timer2.Tick += new System.EventHandler(timer2_Tick);
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 3000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // BridelinDashBoardZK
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1280, 800);
            Controls.Add(tabControl1);
            Controls.Add(tableLayoutPanel1);
            Name = "BridelinDashBoardZK";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Attendance Tracker 11.0";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(DashBoardZK_Load);
            ((System.ComponentModel.ISupportInitialize)pictureBox20).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox27).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox26).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox66).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox69).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox67).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox68).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox70).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox71).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox62).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox65).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox61).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox60).EndInit();
            tabPage7.ResumeLayout(false);
            tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox51).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox44).EndInit();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox33).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox34).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox35).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox23).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox24).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox25).EndInit();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox50).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox43).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox101).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox63).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox37).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox36).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox29).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox31).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox32).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox30).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox9).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox6).EndInit();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox49).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox42).EndInit();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)generateShiftOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)ManualPunchOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)ProcessAttendanceOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox12).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox13).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox19).EndInit();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox48).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox41).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox52).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox53).EndInit();
            ((System.ComponentModel.ISupportInitialize)HardwareManagementover).EndInit();
            ((System.ComponentModel.ISupportInitialize)datamanagementOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)UserRightsoVer).EndInit();
            ((System.ComponentModel.ISupportInitialize)usbconverterover).EndInit();
            ((System.ComponentModel.ISupportInitialize)timezoneOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)datatransferover).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox28).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox17).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox22).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox16).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox21).EndInit();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox47).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox40).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox58).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox59).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTimepolicyOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxHolidayOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxShiftOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox11).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox7).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox46).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox39).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox54).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxbranchOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCompanyOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxdesignationOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDepartmentOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox55).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxEmployeeOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)WeeklyReport_PictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox8).EndInit();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox56).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox57).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox45).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox38).EndInit();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxuser).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxdatabaseover).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxselectdatabase).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxsmsconfig).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox15).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox14).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox18).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox10).EndInit();
            tabControl1.ResumeLayout(false);
            tabControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)axRealSvrOcxTcp1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
