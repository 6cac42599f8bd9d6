// RealtimeDashBoardNepal: the form's designer part, which the first commit does not hold (its constructor calls
// InitializeComponent). It is RealtimeDashBoardZK.Designer.cs for this class: the two forms declare the same controls
// and the same handlers.
namespace Zaltezo._7
{
    public partial class RealtimeDashBoardNepal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Live punch panel and its terminal control start hidden; only timer1 starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RealtimeDashBoardNepal));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            pictureBox20 = new System.Windows.Forms.PictureBox();
            pictureBox27 = new System.Windows.Forms.PictureBox();
            pictureBox26 = new System.Windows.Forms.PictureBox();
            panel10 = new System.Windows.Forms.Panel();
            label4 = new System.Windows.Forms.Label();
            pictureBox34 = new System.Windows.Forms.PictureBox();
            lblsalaryProcess = new System.Windows.Forms.Label();
            timer2 = new System.Windows.Forms.Timer(components);
            timer1 = new System.Windows.Forms.Timer(components);
            tabPage8 = new System.Windows.Forms.TabPage();
            panel9 = new System.Windows.Forms.Panel();
            lbluploaduserrights = new System.Windows.Forms.Label();
            pictureBox69 = new System.Windows.Forms.PictureBox();
            lblmonthlyaccessreport = new System.Windows.Forms.Label();
            pictureBox70 = new System.Windows.Forms.PictureBox();
            pictureBox71 = new System.Windows.Forms.PictureBox();
            lbldailyaccess = new System.Windows.Forms.Label();
            pictureBox65 = new System.Windows.Forms.PictureBox();
            lblaccesscontrol = new System.Windows.Forms.Label();
            pictureBox61 = new System.Windows.Forms.PictureBox();
            pictureBox60 = new System.Windows.Forms.PictureBox();
            tabPage7 = new System.Windows.Forms.TabPage();
            pictureBox51 = new System.Windows.Forms.PictureBox();
            pictureBox44 = new System.Windows.Forms.PictureBox();
            panel8 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            HardwareManagementover = new System.Windows.Forms.PictureBox();
            lblDeviceManagement = new System.Windows.Forms.Label();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            pictureBox35 = new System.Windows.Forms.PictureBox();
            lblsalaryreport = new System.Windows.Forms.Label();
            lbluser = new System.Windows.Forms.Label();
            pictureBoxuser = new System.Windows.Forms.PictureBox();
            pictureBox23 = new System.Windows.Forms.PictureBox();
            lblpaysetup = new System.Windows.Forms.Label();
            tabPage6 = new System.Windows.Forms.TabPage();
            pictureBox50 = new System.Windows.Forms.PictureBox();
            pictureBox43 = new System.Windows.Forms.PictureBox();
            panel3 = new System.Windows.Forms.Panel();
            lblsmsconfig = new System.Windows.Forms.Label();
            pictureBoxsmsconfig = new System.Windows.Forms.PictureBox();
            lblchosedb = new System.Windows.Forms.Label();
            bldatatbase = new System.Windows.Forms.Label();
            pictureBoxdatabaseover = new System.Windows.Forms.PictureBox();
            pictureBox18 = new System.Windows.Forms.PictureBox();
            label16 = new System.Windows.Forms.Label();
            lbldailyreport = new System.Windows.Forms.Label();
            pictureBox36 = new System.Windows.Forms.PictureBox();
            pictureBox29 = new System.Windows.Forms.PictureBox();
            pictureBox31 = new System.Windows.Forms.PictureBox();
            pictureBox32 = new System.Windows.Forms.PictureBox();
            lblDailyAccessReport = new System.Windows.Forms.Label();
            lblmasters = new System.Windows.Forms.Label();
            lblreports = new System.Windows.Forms.Label();
            tabPage1 = new System.Windows.Forms.TabPage();
            pictureBox49 = new System.Windows.Forms.PictureBox();
            pictureBox42 = new System.Windows.Forms.PictureBox();
            panel7 = new System.Windows.Forms.Panel();
            pictureBox101 = new System.Windows.Forms.PictureBox();
            generateShiftOver = new System.Windows.Forms.PictureBox();
            ManualPunchOver = new System.Windows.Forms.PictureBox();
            ProcessAttendanceOver = new System.Windows.Forms.PictureBox();
            lblprocessAttendance = new System.Windows.Forms.Label();
            lblgeneratesshift = new System.Windows.Forms.Label();
            lblmanuapunch = new System.Windows.Forms.Label();
            tabPage5 = new System.Windows.Forms.TabPage();
            pictureBox48 = new System.Windows.Forms.PictureBox();
            pictureBox41 = new System.Windows.Forms.PictureBox();
            panel5 = new System.Windows.Forms.Panel();
            lbldatatransfer = new System.Windows.Forms.Label();
            pictureBox21 = new System.Windows.Forms.PictureBox();
            lblusbconverter = new System.Windows.Forms.Label();
            pictureBox22 = new System.Windows.Forms.PictureBox();
            tabPage3 = new System.Windows.Forms.TabPage();
            pictureBox47 = new System.Windows.Forms.PictureBox();
            pictureBox40 = new System.Windows.Forms.PictureBox();
            panel2 = new System.Windows.Forms.Panel();
            pictureBox58 = new System.Windows.Forms.PictureBox();
            label15 = new System.Windows.Forms.Label();
            pictureBoxTimepolicyOver = new System.Windows.Forms.PictureBox();
            pictureBoxHolidayOver = new System.Windows.Forms.PictureBox();
            pictureBoxShiftOver = new System.Windows.Forms.PictureBox();
            lbltimepolicy = new System.Windows.Forms.Label();
            lblshift = new System.Windows.Forms.Label();
            lblholiday = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            pictureBox46 = new System.Windows.Forms.PictureBox();
            pictureBox39 = new System.Windows.Forms.PictureBox();
            panel1 = new System.Windows.Forms.Panel();
            label17 = new System.Windows.Forms.Label();
            pictureBox72 = new System.Windows.Forms.PictureBox();
            pictureBox54 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            pictureBoxbranchOver = new System.Windows.Forms.PictureBox();
            pictureBoxCompanyOver = new System.Windows.Forms.PictureBox();
            pictureBoxdesignationOver = new System.Windows.Forms.PictureBox();
            pictureBoxDepartmentOver = new System.Windows.Forms.PictureBox();
            lblBranch = new System.Windows.Forms.Label();
            lblemployee = new System.Windows.Forms.Label();
            lbldesignation = new System.Windows.Forms.Label();
            lblcompany = new System.Windows.Forms.Label();
            lbldepartment = new System.Windows.Forms.Label();
            tabPage4 = new System.Windows.Forms.TabPage();
            panel4 = new System.Windows.Forms.Panel();
            axRealSvrOcxTcp1 = new AxRealSvrOcxTcpLib.AxRealSvrOcxTcp();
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
            pictureBox1 = new System.Windows.Forms.PictureBox();
            tabControl1 = new System.Windows.Forms.TabControl();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox20).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox27).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox26).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox34).BeginInit();
            tabPage8.SuspendLayout();
            panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox69).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox70).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox71).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox65).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox61).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox60).BeginInit();
            tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox51).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox44).BeginInit();
            panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HardwareManagementover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox35).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxuser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox23).BeginInit();
            tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox50).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox43).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxsmsconfig).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxdatabaseover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox18).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox36).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox29).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox31).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox32).BeginInit();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox49).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox42).BeginInit();
            panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox101).BeginInit();
            ((System.ComponentModel.ISupportInitialize)generateShiftOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ManualPunchOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ProcessAttendanceOver).BeginInit();
            tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox48).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox41).BeginInit();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox21).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox22).BeginInit();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox47).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox40).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox58).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTimepolicyOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxHolidayOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxShiftOver).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox46).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox39).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox72).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox54).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxbranchOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCompanyOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxdesignationOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDepartmentOver).BeginInit();
            tabPage4.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)axRealSvrOcxTcp1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox56).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox57).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox45).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox38).BeginInit();
            panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.BackColor = System.Drawing.Color.DodgerBlue;
            tableLayoutPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tableLayoutPanel1.BackgroundImage")));
            tableLayoutPanel1.ColumnCount = 7;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            tableLayoutPanel1.Controls.Add(pictureBox20, 6, 0);
            tableLayoutPanel1.Controls.Add(pictureBox27, 5, 0);
            tableLayoutPanel1.Controls.Add(pictureBox26, 4, 0);
            tableLayoutPanel1.Controls.Add(panel10, 1, 0);
            tableLayoutPanel1.Controls.Add(label4, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1988, 70);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // pictureBox20
            // 
            pictureBox20.BackColor = System.Drawing.Color.Transparent;
            pictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox20.Image")));
            pictureBox20.Location = new System.Drawing.Point(1919, 5);
            pictureBox20.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox20.Name = "pictureBox20";
            pictureBox20.Size = new System.Drawing.Size(51, 45);
            pictureBox20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox20.TabIndex = 2;
            pictureBox20.TabStop = false;
            pictureBox20.Click += new System.EventHandler(pictureBox20_Click_1);
            // 
            // pictureBox27
            // 
            pictureBox27.BackColor = System.Drawing.Color.Transparent;
            pictureBox27.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox27.Image")));
            pictureBox27.Location = new System.Drawing.Point(1859, 5);
            pictureBox27.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox27.Name = "pictureBox27";
            pictureBox27.Size = new System.Drawing.Size(51, 45);
            pictureBox27.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox27.TabIndex = 4;
            pictureBox27.TabStop = false;
            pictureBox27.Click += new System.EventHandler(pictureBox27_Click);
            // 
            // pictureBox26
            // 
            pictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox26.Image")));
            pictureBox26.Location = new System.Drawing.Point(1815, 5);
            pictureBox26.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox26.Name = "pictureBox26";
            pictureBox26.Size = new System.Drawing.Size(35, 45);
            pictureBox26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox26.TabIndex = 3;
            pictureBox26.TabStop = false;
            pictureBox26.Visible = false;
            // 
            // panel10
            // 
            panel10.Location = new System.Drawing.Point(818, 4);
            panel10.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(587, 54);
            panel10.TabIndex = 5;
            panel10.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.Color.Transparent;
            label4.Location = new System.Drawing.Point(4, 0);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(487, 52);
            label4.TabIndex = 1;
            label4.Text = "Realtime Hajiri 11.0";
            // 
            // pictureBox34
            // 
            pictureBox34.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox34.BackColor = System.Drawing.Color.Transparent;
            pictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox34.Image")));
            pictureBox34.Location = new System.Drawing.Point(628, 16);
            pictureBox34.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox34.Name = "pictureBox34";
            pictureBox34.Size = new System.Drawing.Size(80, 89);
            pictureBox34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox34.TabIndex = 14;
            pictureBox34.TabStop = false;
            pictureBox34.Click += new System.EventHandler(pictureBox34_Click);
            pictureBox34.MouseLeave += new System.EventHandler(pictureBox34_MouseLeave);
            // 
            // lblsalaryProcess
            // 
            lblsalaryProcess.AutoSize = true;
            lblsalaryProcess.BackColor = System.Drawing.Color.Transparent;
            lblsalaryProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblsalaryProcess.ForeColor = System.Drawing.Color.White;
            lblsalaryProcess.Location = new System.Drawing.Point(601, 110);
            lblsalaryProcess.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblsalaryProcess.Name = "lblsalaryProcess";
            lblsalaryProcess.Size = new System.Drawing.Size(159, 26);
            lblsalaryProcess.TabIndex = 9;
            lblsalaryProcess.Text = "Salary Process";
            lblsalaryProcess.Click += new System.EventHandler(lblsalaryProcess_Click);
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
            // tabPage8
            // 
            tabPage8.Controls.Add(panel9);
            tabPage8.Controls.Add(pictureBox61);
            tabPage8.Controls.Add(pictureBox60);
            tabPage8.Location = new System.Drawing.Point(4, 44);
            tabPage8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tabPage8.Name = "tabPage8";
            tabPage8.Size = new System.Drawing.Size(2932, 853);
            tabPage8.TabIndex = 8;
            tabPage8.Text = "Access Control";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            panel9.BackColor = System.Drawing.Color.DodgerBlue;
            panel9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel9.BackgroundImage")));
            panel9.Controls.Add(lbluploaduserrights);
            panel9.Controls.Add(pictureBox69);
            panel9.Controls.Add(lblmonthlyaccessreport);
            panel9.Controls.Add(pictureBox70);
            panel9.Controls.Add(pictureBox71);
            panel9.Controls.Add(lbldailyaccess);
            panel9.Controls.Add(pictureBox65);
            panel9.Controls.Add(lblaccesscontrol);
            panel9.Location = new System.Drawing.Point(-6, 0);
            panel9.Margin = new System.Windows.Forms.Padding(0);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(2880, 152);
            panel9.TabIndex = 33;
            // 
            // lbluploaduserrights
            // 
            lbluploaduserrights.AutoSize = true;
            lbluploaduserrights.BackColor = System.Drawing.Color.Transparent;
            lbluploaduserrights.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbluploaduserrights.ForeColor = System.Drawing.Color.White;
            lbluploaduserrights.Location = new System.Drawing.Point(338, 110);
            lbluploaduserrights.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbluploaduserrights.Name = "lbluploaduserrights";
            lbluploaduserrights.Size = new System.Drawing.Size(201, 26);
            lbluploaduserrights.TabIndex = 26;
            lbluploaduserrights.Text = "Upload User Rights";
            lbluploaduserrights.Click += new System.EventHandler(lbluploaduserrights_Click);
            // 
            // pictureBox69
            // 
            pictureBox69.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox69.BackColor = System.Drawing.Color.Transparent;
            pictureBox69.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox69.Image")));
            pictureBox69.Location = new System.Drawing.Point(368, 16);
            pictureBox69.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox69.Name = "pictureBox69";
            pictureBox69.Size = new System.Drawing.Size(80, 89);
            pictureBox69.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox69.TabIndex = 27;
            pictureBox69.TabStop = false;
            pictureBox69.Click += new System.EventHandler(pictureBox69_Click);
            pictureBox69.MouseHover += new System.EventHandler(pictureBox69_MouseHover);
            // 
            // lblmonthlyaccessreport
            // 
            lblmonthlyaccessreport.AutoSize = true;
            lblmonthlyaccessreport.BackColor = System.Drawing.Color.Transparent;
            lblmonthlyaccessreport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblmonthlyaccessreport.ForeColor = System.Drawing.Color.White;
            lblmonthlyaccessreport.Location = new System.Drawing.Point(946, 110);
            lblmonthlyaccessreport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblmonthlyaccessreport.Name = "lblmonthlyaccessreport";
            lblmonthlyaccessreport.Size = new System.Drawing.Size(236, 26);
            lblmonthlyaccessreport.TabIndex = 21;
            lblmonthlyaccessreport.Text = "Monthly Access Report";
            lblmonthlyaccessreport.Click += new System.EventHandler(lblmonthlyaccessreport_Click);
            // 
            // pictureBox70
            // 
            pictureBox70.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox70.BackColor = System.Drawing.Color.Transparent;
            pictureBox70.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox70.Image")));
            pictureBox70.Location = new System.Drawing.Point(694, 16);
            pictureBox70.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox70.Name = "pictureBox70";
            pictureBox70.Size = new System.Drawing.Size(80, 89);
            pictureBox70.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox70.TabIndex = 20;
            pictureBox70.TabStop = false;
            pictureBox70.Click += new System.EventHandler(pictureBox70_Click);
            pictureBox70.MouseHover += new System.EventHandler(pictureBox70_MouseHover);
            // 
            // pictureBox71
            // 
            pictureBox71.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox71.BackColor = System.Drawing.Color.Transparent;
            pictureBox71.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox71.Image")));
            pictureBox71.Location = new System.Drawing.Point(991, 16);
            pictureBox71.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox71.Name = "pictureBox71";
            pictureBox71.Size = new System.Drawing.Size(80, 89);
            pictureBox71.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox71.TabIndex = 22;
            pictureBox71.TabStop = false;
            pictureBox71.Click += new System.EventHandler(pictureBox71_Click);
            pictureBox71.MouseHover += new System.EventHandler(pictureBox71_MouseHover);
            // 
            // lbldailyaccess
            // 
            lbldailyaccess.AutoSize = true;
            lbldailyaccess.BackColor = System.Drawing.Color.Transparent;
            lbldailyaccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbldailyaccess.ForeColor = System.Drawing.Color.White;
            lbldailyaccess.Location = new System.Drawing.Point(646, 110);
            lbldailyaccess.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbldailyaccess.Name = "lbldailyaccess";
            lbldailyaccess.Size = new System.Drawing.Size(209, 26);
            lbldailyaccess.TabIndex = 19;
            lbldailyaccess.Text = "Daily Access Report";
            lbldailyaccess.Click += new System.EventHandler(lbldailyaccess_Click);
            // 
            // pictureBox65
            // 
            pictureBox65.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox65.BackColor = System.Drawing.Color.Transparent;
            pictureBox65.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox65.Image")));
            pictureBox65.Location = new System.Drawing.Point(73, 16);
            pictureBox65.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox65.Name = "pictureBox65";
            pictureBox65.Size = new System.Drawing.Size(80, 89);
            pictureBox65.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox65.TabIndex = 8;
            pictureBox65.TabStop = false;
            pictureBox65.Click += new System.EventHandler(pictureBox65_Click);
            pictureBox65.MouseHover += new System.EventHandler(pictureBox65_MouseHover);
            // 
            // lblaccesscontrol
            // 
            lblaccesscontrol.AutoSize = true;
            lblaccesscontrol.BackColor = System.Drawing.Color.Transparent;
            lblaccesscontrol.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblaccesscontrol.ForeColor = System.Drawing.Color.White;
            lblaccesscontrol.Location = new System.Drawing.Point(43, 110);
            lblaccesscontrol.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblaccesscontrol.Name = "lblaccesscontrol";
            lblaccesscontrol.Size = new System.Drawing.Size(190, 26);
            lblaccesscontrol.TabIndex = 7;
            lblaccesscontrol.Text = "Upload Time Zone";
            lblaccesscontrol.Click += new System.EventHandler(lblaccesscontrol_Click);
            // 
            // pictureBox61
            // 
            pictureBox61.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox61.Image")));
            pictureBox61.Location = new System.Drawing.Point(384, 282);
            pictureBox61.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox61.Name = "pictureBox61";
            pictureBox61.Size = new System.Drawing.Size(593, 182);
            pictureBox61.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox61.TabIndex = 32;
            pictureBox61.TabStop = false;
            pictureBox61.Visible = false;
            // 
            // pictureBox60
            // 
            pictureBox60.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox60.Image")));
            pictureBox60.Location = new System.Drawing.Point(1, 258);
            pictureBox60.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox60.Name = "pictureBox60";
            pictureBox60.Size = new System.Drawing.Size(2037, 568);
            pictureBox60.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox60.TabIndex = 31;
            pictureBox60.TabStop = false;
            // 
            // tabPage7
            // 
            tabPage7.BackColor = System.Drawing.Color.White;
            tabPage7.Controls.Add(pictureBox51);
            tabPage7.Controls.Add(pictureBox44);
            tabPage7.Controls.Add(panel8);
            tabPage7.Location = new System.Drawing.Point(4, 44);
            tabPage7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new System.Drawing.Size(2932, 853);
            tabPage7.TabIndex = 7;
            tabPage7.Text = "Device Setup";
            tabPage7.Click += new System.EventHandler(tabPage7_Click);
            // 
            // pictureBox51
            // 
            pictureBox51.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox51.Image")));
            pictureBox51.Location = new System.Drawing.Point(397, 312);
            pictureBox51.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox51.Name = "pictureBox51";
            pictureBox51.Size = new System.Drawing.Size(593, 182);
            pictureBox51.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox51.TabIndex = 31;
            pictureBox51.TabStop = false;
            pictureBox51.Visible = false;
            // 
            // pictureBox44
            // 
            pictureBox44.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox44.Image")));
            pictureBox44.Location = new System.Drawing.Point(4, 255);
            pictureBox44.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox44.Name = "pictureBox44";
            pictureBox44.Size = new System.Drawing.Size(2037, 568);
            pictureBox44.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox44.TabIndex = 30;
            pictureBox44.TabStop = false;
            // 
            // panel8
            // 
            panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            panel8.Controls.Add(label2);
            panel8.Controls.Add(HardwareManagementover);
            panel8.Controls.Add(lblDeviceManagement);
            panel8.Controls.Add(pictureBox4);
            panel8.Location = new System.Drawing.Point(-6, 0);
            panel8.Margin = new System.Windows.Forms.Padding(0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(2880, 152);
            panel8.TabIndex = 10;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(289, 110);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(239, 26);
            label2.TabIndex = 15;
            label2.Text = "Hardware Management";
            label2.Click += new System.EventHandler(label2_Click);
            // 
            // HardwareManagementover
            // 
            HardwareManagementover.Anchor = System.Windows.Forms.AnchorStyles.Top;
            HardwareManagementover.BackColor = System.Drawing.Color.Transparent;
            HardwareManagementover.Image = ((System.Drawing.Image)(resources.GetObject("HardwareManagementover.Image")));
            HardwareManagementover.Location = new System.Drawing.Point(342, 16);
            HardwareManagementover.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            HardwareManagementover.Name = "HardwareManagementover";
            HardwareManagementover.Size = new System.Drawing.Size(80, 89);
            HardwareManagementover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            HardwareManagementover.TabIndex = 22;
            HardwareManagementover.TabStop = false;
            HardwareManagementover.Click += new System.EventHandler(HardwareManagementover_Click);
            HardwareManagementover.MouseLeave += new System.EventHandler(HardwareManagementover_MouseLeave);
            // 
            // lblDeviceManagement
            // 
            lblDeviceManagement.AutoSize = true;
            lblDeviceManagement.BackColor = System.Drawing.Color.Transparent;
            lblDeviceManagement.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDeviceManagement.ForeColor = System.Drawing.Color.White;
            lblDeviceManagement.Location = new System.Drawing.Point(62, 110);
            lblDeviceManagement.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDeviceManagement.Name = "lblDeviceManagement";
            lblDeviceManagement.Size = new System.Drawing.Size(157, 26);
            lblDeviceManagement.TabIndex = 1;
            lblDeviceManagement.Text = "Machine Setup";
            lblDeviceManagement.Click += new System.EventHandler(lblDeviceManagement_Click);
            // 
            // pictureBox4
            // 
            pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox4.BackColor = System.Drawing.Color.Transparent;
            pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            pictureBox4.Location = new System.Drawing.Point(91, 16);
            pictureBox4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(80, 89);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox4.TabIndex = 6;
            pictureBox4.TabStop = false;
            pictureBox4.Click += new System.EventHandler(pictureBox4_Click_1);
            pictureBox4.MouseHover += new System.EventHandler(pictureBox4_MouseHover);
            // 
            // pictureBox35
            // 
            pictureBox35.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox35.BackColor = System.Drawing.Color.Transparent;
            pictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox35.Image")));
            pictureBox35.Location = new System.Drawing.Point(804, 21);
            pictureBox35.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox35.Name = "pictureBox35";
            pictureBox35.Size = new System.Drawing.Size(80, 89);
            pictureBox35.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox35.TabIndex = 15;
            pictureBox35.TabStop = false;
            pictureBox35.Click += new System.EventHandler(pictureBox35_Click);
            pictureBox35.MouseLeave += new System.EventHandler(pictureBox35_MouseLeave);
            // 
            // lblsalaryreport
            // 
            lblsalaryreport.AutoSize = true;
            lblsalaryreport.BackColor = System.Drawing.Color.Transparent;
            lblsalaryreport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblsalaryreport.ForeColor = System.Drawing.Color.White;
            lblsalaryreport.Location = new System.Drawing.Point(783, 115);
            lblsalaryreport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblsalaryreport.Name = "lblsalaryreport";
            lblsalaryreport.Size = new System.Drawing.Size(145, 26);
            lblsalaryreport.TabIndex = 11;
            lblsalaryreport.Text = "Salary Report";
            lblsalaryreport.Click += new System.EventHandler(lblsalaryreport_Click);
            // 
            // lbluser
            // 
            lbluser.AutoSize = true;
            lbluser.BackColor = System.Drawing.Color.Transparent;
            lbluser.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbluser.ForeColor = System.Drawing.Color.White;
            lbluser.Location = new System.Drawing.Point(62, 114);
            lbluser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbluser.Name = "lbluser";
            lbluser.Size = new System.Drawing.Size(142, 26);
            lbluser.TabIndex = 28;
            lbluser.Text = "Manage User";
            lbluser.Click += new System.EventHandler(lbluser_Click);
            // 
            // pictureBoxuser
            // 
            pictureBoxuser.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxuser.BackColor = System.Drawing.Color.Transparent;
            pictureBoxuser.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxuser.Image")));
            pictureBoxuser.Location = new System.Drawing.Point(80, 20);
            pictureBoxuser.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxuser.Name = "pictureBoxuser";
            pictureBoxuser.Size = new System.Drawing.Size(80, 89);
            pictureBoxuser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxuser.TabIndex = 34;
            pictureBoxuser.TabStop = false;
            pictureBoxuser.Click += new System.EventHandler(pictureBoxuser_Click);
            pictureBoxuser.MouseLeave += new System.EventHandler(pictureBoxuser_MouseLeave);
            // 
            // pictureBox23
            // 
            pictureBox23.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox23.BackColor = System.Drawing.Color.Transparent;
            pictureBox23.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox23.Image")));
            pictureBox23.Location = new System.Drawing.Point(287, 20);
            pictureBox23.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox23.Name = "pictureBox23";
            pictureBox23.Size = new System.Drawing.Size(80, 89);
            pictureBox23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox23.TabIndex = 8;
            pictureBox23.TabStop = false;
            pictureBox23.Click += new System.EventHandler(pictureBox23_Click);
            pictureBox23.MouseHover += new System.EventHandler(pictureBox23_MouseHover);
            // 
            // lblpaysetup
            // 
            lblpaysetup.AutoSize = true;
            lblpaysetup.BackColor = System.Drawing.Color.Transparent;
            lblpaysetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblpaysetup.ForeColor = System.Drawing.Color.White;
            lblpaysetup.Location = new System.Drawing.Point(282, 114);
            lblpaysetup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblpaysetup.Name = "lblpaysetup";
            lblpaysetup.Size = new System.Drawing.Size(113, 26);
            lblpaysetup.TabIndex = 7;
            lblpaysetup.Text = "Pay Setup";
            lblpaysetup.Click += new System.EventHandler(lblpaysetup_Click);
            // 
            // tabPage6
            // 
            tabPage6.BackColor = System.Drawing.Color.White;
            tabPage6.Controls.Add(pictureBox50);
            tabPage6.Controls.Add(pictureBox43);
            tabPage6.Controls.Add(panel3);
            tabPage6.Location = new System.Drawing.Point(4, 44);
            tabPage6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new System.Drawing.Size(2932, 853);
            tabPage6.TabIndex = 5;
            tabPage6.Text = "Administration";
            tabPage6.Click += new System.EventHandler(tabPage6_Click);
            // 
            // pictureBox50
            // 
            pictureBox50.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox50.Image")));
            pictureBox50.Location = new System.Drawing.Point(423, 308);
            pictureBox50.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox50.Name = "pictureBox50";
            pictureBox50.Size = new System.Drawing.Size(593, 182);
            pictureBox50.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox50.TabIndex = 31;
            pictureBox50.TabStop = false;
            pictureBox50.Visible = false;
            // 
            // pictureBox43
            // 
            pictureBox43.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox43.Image")));
            pictureBox43.Location = new System.Drawing.Point(8, 251);
            pictureBox43.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox43.Name = "pictureBox43";
            pictureBox43.Size = new System.Drawing.Size(2037, 568);
            pictureBox43.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox43.TabIndex = 30;
            pictureBox43.TabStop = false;
            // 
            // panel3
            // 
            panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            panel3.Controls.Add(lblsmsconfig);
            panel3.Controls.Add(pictureBoxsmsconfig);
            panel3.Controls.Add(lblchosedb);
            panel3.Controls.Add(bldatatbase);
            panel3.Controls.Add(pictureBoxdatabaseover);
            panel3.Controls.Add(pictureBox18);
            panel3.Controls.Add(lblpaysetup);
            panel3.Controls.Add(pictureBox23);
            panel3.Controls.Add(lbluser);
            panel3.Controls.Add(pictureBoxuser);
            panel3.Location = new System.Drawing.Point(-3, 0);
            panel3.Margin = new System.Windows.Forms.Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(2880, 152);
            panel3.TabIndex = 9;
            // 
            // lblsmsconfig
            // 
            lblsmsconfig.AutoSize = true;
            lblsmsconfig.BackColor = System.Drawing.Color.Transparent;
            lblsmsconfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblsmsconfig.ForeColor = System.Drawing.Color.White;
            lblsmsconfig.Location = new System.Drawing.Point(956, 114);
            lblsmsconfig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblsmsconfig.Name = "lblsmsconfig";
            lblsmsconfig.Size = new System.Drawing.Size(129, 26);
            lblsmsconfig.TabIndex = 26;
            lblsmsconfig.Text = "SMS Config";
            lblsmsconfig.Visible = false;
            lblsmsconfig.Click += new System.EventHandler(lblsmsconfig_Click);
            // 
            // pictureBoxsmsconfig
            // 
            pictureBoxsmsconfig.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxsmsconfig.BackColor = System.Drawing.Color.Transparent;
            pictureBoxsmsconfig.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxsmsconfig.Image")));
            pictureBoxsmsconfig.Location = new System.Drawing.Point(961, 20);
            pictureBoxsmsconfig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxsmsconfig.Name = "pictureBoxsmsconfig";
            pictureBoxsmsconfig.Size = new System.Drawing.Size(80, 89);
            pictureBoxsmsconfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxsmsconfig.TabIndex = 33;
            pictureBoxsmsconfig.TabStop = false;
            pictureBoxsmsconfig.Visible = false;
            pictureBoxsmsconfig.Click += new System.EventHandler(pictureBoxsmsconfig_Click);
            pictureBoxsmsconfig.MouseLeave += new System.EventHandler(pictureBoxsmsconfig_MouseLeave);
            // 
            // lblchosedb
            // 
            lblchosedb.AutoSize = true;
            lblchosedb.BackColor = System.Drawing.Color.Transparent;
            lblchosedb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblchosedb.ForeColor = System.Drawing.Color.White;
            lblchosedb.Location = new System.Drawing.Point(484, 114);
            lblchosedb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblchosedb.Name = "lblchosedb";
            lblchosedb.Size = new System.Drawing.Size(172, 26);
            lblchosedb.TabIndex = 30;
            lblchosedb.Text = "Select Database";
            lblchosedb.Click += new System.EventHandler(lblchosedb_Click);
            // 
            // bldatatbase
            // 
            bldatatbase.AutoSize = true;
            bldatatbase.BackColor = System.Drawing.Color.Transparent;
            bldatatbase.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bldatatbase.ForeColor = System.Drawing.Color.White;
            bldatatbase.Location = new System.Drawing.Point(738, 114);
            bldatatbase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            bldatatbase.Name = "bldatatbase";
            bldatatbase.Size = new System.Drawing.Size(108, 26);
            bldatatbase.TabIndex = 18;
            bldatatbase.Text = "DataBase";
            bldatatbase.Click += new System.EventHandler(bldatatbase_Click);
            // 
            // pictureBoxdatabaseover
            // 
            pictureBoxdatabaseover.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxdatabaseover.BackColor = System.Drawing.Color.Transparent;
            pictureBoxdatabaseover.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxdatabaseover.Image")));
            pictureBoxdatabaseover.Location = new System.Drawing.Point(742, 20);
            pictureBoxdatabaseover.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxdatabaseover.Name = "pictureBoxdatabaseover";
            pictureBoxdatabaseover.Size = new System.Drawing.Size(80, 89);
            pictureBoxdatabaseover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxdatabaseover.TabIndex = 32;
            pictureBoxdatabaseover.TabStop = false;
            pictureBoxdatabaseover.Click += new System.EventHandler(pictureBoxdatabaseover_Click);
            pictureBoxdatabaseover.MouseLeave += new System.EventHandler(pictureBoxdatabaseover_MouseLeave);
            // 
            // pictureBox18
            // 
            pictureBox18.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox18.BackColor = System.Drawing.Color.Transparent;
            pictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox18.Image")));
            pictureBox18.Location = new System.Drawing.Point(510, 20);
            pictureBox18.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox18.Name = "pictureBox18";
            pictureBox18.Size = new System.Drawing.Size(80, 89);
            pictureBox18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox18.TabIndex = 31;
            pictureBox18.TabStop = false;
            pictureBox18.Click += new System.EventHandler(pictureBox18_Click);
            pictureBox18.MouseHover += new System.EventHandler(pictureBox18_MouseHover);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = System.Drawing.Color.Transparent;
            label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label16.ForeColor = System.Drawing.Color.White;
            label16.Location = new System.Drawing.Point(1275, 115);
            label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(159, 26);
            label16.TabIndex = 19;
            label16.Text = "Custom Report";
            label16.Visible = false;
            // 
            // lbldailyreport
            // 
            lbldailyreport.AutoSize = true;
            lbldailyreport.BackColor = System.Drawing.Color.Transparent;
            lbldailyreport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbldailyreport.ForeColor = System.Drawing.Color.White;
            lbldailyreport.Location = new System.Drawing.Point(295, 121);
            lbldailyreport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbldailyreport.Name = "lbldailyreport";
            lbldailyreport.Size = new System.Drawing.Size(143, 26);
            lbldailyreport.TabIndex = 18;
            lbldailyreport.Text = "Daily Reports";
            lbldailyreport.Click += new System.EventHandler(label1_Click);
            // 
            // pictureBox36
            // 
            pictureBox36.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox36.BackColor = System.Drawing.Color.Transparent;
            pictureBox36.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox36.Image")));
            pictureBox36.Location = new System.Drawing.Point(317, 21);
            pictureBox36.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox36.Name = "pictureBox36";
            pictureBox36.Size = new System.Drawing.Size(80, 95);
            pictureBox36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox36.TabIndex = 16;
            pictureBox36.TabStop = false;
            pictureBox36.Click += new System.EventHandler(pictureBox36_Click);
            pictureBox36.MouseHover += new System.EventHandler(pictureBox36_MouseHover);
            // 
            // pictureBox29
            // 
            pictureBox29.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox29.BackColor = System.Drawing.Color.Transparent;
            pictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox29.Image")));
            pictureBox29.Location = new System.Drawing.Point(1046, 21);
            pictureBox29.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox29.Name = "pictureBox29";
            pictureBox29.Size = new System.Drawing.Size(80, 89);
            pictureBox29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox29.TabIndex = 15;
            pictureBox29.TabStop = false;
            pictureBox29.Visible = false;
            pictureBox29.Click += new System.EventHandler(pictureBox29_Click_1);
            pictureBox29.MouseLeave += new System.EventHandler(pictureBox29_MouseLeave);
            // 
            // pictureBox31
            // 
            pictureBox31.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox31.BackColor = System.Drawing.Color.Transparent;
            pictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox31.Image")));
            pictureBox31.Location = new System.Drawing.Point(71, 21);
            pictureBox31.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox31.Name = "pictureBox31";
            pictureBox31.Size = new System.Drawing.Size(80, 89);
            pictureBox31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox31.TabIndex = 14;
            pictureBox31.TabStop = false;
            pictureBox31.Click += new System.EventHandler(pictureBox31_Click);
            pictureBox31.MouseLeave += new System.EventHandler(pictureBox31_MouseLeave);
            // 
            // pictureBox32
            // 
            pictureBox32.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox32.BackColor = System.Drawing.Color.Transparent;
            pictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox32.Image")));
            pictureBox32.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox32.InitialImage")));
            pictureBox32.Location = new System.Drawing.Point(550, 21);
            pictureBox32.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox32.Name = "pictureBox32";
            pictureBox32.Size = new System.Drawing.Size(80, 89);
            pictureBox32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox32.TabIndex = 13;
            pictureBox32.TabStop = false;
            pictureBox32.Click += new System.EventHandler(pictureBox32_Click);
            pictureBox32.MouseLeave += new System.EventHandler(pictureBox32_MouseLeave);
            // 
            // lblDailyAccessReport
            // 
            lblDailyAccessReport.AutoSize = true;
            lblDailyAccessReport.BackColor = System.Drawing.Color.Transparent;
            lblDailyAccessReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDailyAccessReport.ForeColor = System.Drawing.Color.White;
            lblDailyAccessReport.Location = new System.Drawing.Point(1016, 115);
            lblDailyAccessReport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDailyAccessReport.Name = "lblDailyAccessReport";
            lblDailyAccessReport.Size = new System.Drawing.Size(209, 26);
            lblDailyAccessReport.TabIndex = 11;
            lblDailyAccessReport.Text = "Daily Access Report";
            lblDailyAccessReport.Visible = false;
            lblDailyAccessReport.Click += new System.EventHandler(lblDailyAccessReport_Click);
            // 
            // lblmasters
            // 
            lblmasters.AutoSize = true;
            lblmasters.BackColor = System.Drawing.Color.Transparent;
            lblmasters.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblmasters.ForeColor = System.Drawing.Color.White;
            lblmasters.Location = new System.Drawing.Point(40, 121);
            lblmasters.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblmasters.Name = "lblmasters";
            lblmasters.Size = new System.Drawing.Size(149, 26);
            lblmasters.TabIndex = 9;
            lblmasters.Text = "Master Report";
            lblmasters.Click += new System.EventHandler(lblmasters_Click);
            // 
            // lblreports
            // 
            lblreports.AutoSize = true;
            lblreports.BackColor = System.Drawing.Color.Transparent;
            lblreports.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblreports.ForeColor = System.Drawing.Color.White;
            lblreports.Location = new System.Drawing.Point(520, 115);
            lblreports.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblreports.Name = "lblreports";
            lblreports.Size = new System.Drawing.Size(170, 26);
            lblreports.TabIndex = 7;
            lblreports.Text = "Monthly Reports";
            lblreports.Click += new System.EventHandler(lblreports_Click);
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.White;
            tabPage1.Controls.Add(pictureBox49);
            tabPage1.Controls.Add(pictureBox42);
            tabPage1.Controls.Add(panel7);
            tabPage1.Location = new System.Drawing.Point(4, 44);
            tabPage1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(2932, 853);
            tabPage1.TabIndex = 6;
            tabPage1.Text = "Reports";
            // 
            // pictureBox49
            // 
            pictureBox49.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox49.Image")));
            pictureBox49.Location = new System.Drawing.Point(478, 314);
            pictureBox49.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox49.Name = "pictureBox49";
            pictureBox49.Size = new System.Drawing.Size(593, 182);
            pictureBox49.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox49.TabIndex = 31;
            pictureBox49.TabStop = false;
            pictureBox49.Visible = false;
            // 
            // pictureBox42
            // 
            pictureBox42.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox42.Image")));
            pictureBox42.Location = new System.Drawing.Point(8, 255);
            pictureBox42.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox42.Name = "pictureBox42";
            pictureBox42.Size = new System.Drawing.Size(2037, 568);
            pictureBox42.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox42.TabIndex = 30;
            pictureBox42.TabStop = false;
            // 
            // panel7
            // 
            panel7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel7.BackgroundImage")));
            panel7.Controls.Add(lblsalaryreport);
            panel7.Controls.Add(pictureBox35);
            panel7.Controls.Add(label16);
            panel7.Controls.Add(lblDailyAccessReport);
            panel7.Controls.Add(pictureBox101);
            panel7.Controls.Add(pictureBox29);
            panel7.Controls.Add(lblreports);
            panel7.Controls.Add(pictureBox32);
            panel7.Controls.Add(lbldailyreport);
            panel7.Controls.Add(pictureBox36);
            panel7.Controls.Add(lblmasters);
            panel7.Controls.Add(pictureBox31);
            panel7.Location = new System.Drawing.Point(-3, 0);
            panel7.Margin = new System.Windows.Forms.Padding(0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(2880, 156);
            panel7.TabIndex = 10;
            // 
            // pictureBox101
            // 
            pictureBox101.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox101.BackColor = System.Drawing.Color.Transparent;
            pictureBox101.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox101.Image")));
            pictureBox101.Location = new System.Drawing.Point(1293, 21);
            pictureBox101.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox101.Name = "pictureBox101";
            pictureBox101.Size = new System.Drawing.Size(80, 91);
            pictureBox101.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox101.TabIndex = 21;
            pictureBox101.TabStop = false;
            pictureBox101.Visible = false;
            pictureBox101.Click += new System.EventHandler(pictureBox101_Click);
            pictureBox101.MouseLeave += new System.EventHandler(pictureBox101_MouseLeave);
            // 
            // generateShiftOver
            // 
            generateShiftOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            generateShiftOver.BackColor = System.Drawing.Color.Transparent;
            generateShiftOver.Image = ((System.Drawing.Image)(resources.GetObject("generateShiftOver.Image")));
            generateShiftOver.Location = new System.Drawing.Point(91, 21);
            generateShiftOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            generateShiftOver.Name = "generateShiftOver";
            generateShiftOver.Size = new System.Drawing.Size(80, 89);
            generateShiftOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            generateShiftOver.TabIndex = 13;
            generateShiftOver.TabStop = false;
            generateShiftOver.Click += new System.EventHandler(generateShiftOver_Click);
            generateShiftOver.MouseLeave += new System.EventHandler(generateShiftOver_MouseLeave);
            // 
            // ManualPunchOver
            // 
            ManualPunchOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ManualPunchOver.BackColor = System.Drawing.Color.Transparent;
            ManualPunchOver.Image = ((System.Drawing.Image)(resources.GetObject("ManualPunchOver.Image")));
            ManualPunchOver.Location = new System.Drawing.Point(867, 21);
            ManualPunchOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ManualPunchOver.Name = "ManualPunchOver";
            ManualPunchOver.Size = new System.Drawing.Size(80, 89);
            ManualPunchOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            ManualPunchOver.TabIndex = 14;
            ManualPunchOver.TabStop = false;
            ManualPunchOver.Click += new System.EventHandler(ManualPunchOver_Click);
            ManualPunchOver.MouseLeave += new System.EventHandler(ManualPunchOver_MouseLeave);
            // 
            // ProcessAttendanceOver
            // 
            ProcessAttendanceOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ProcessAttendanceOver.BackColor = System.Drawing.Color.Transparent;
            ProcessAttendanceOver.Image = ((System.Drawing.Image)(resources.GetObject("ProcessAttendanceOver.Image")));
            ProcessAttendanceOver.Location = new System.Drawing.Point(349, 16);
            ProcessAttendanceOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            ProcessAttendanceOver.Name = "ProcessAttendanceOver";
            ProcessAttendanceOver.Size = new System.Drawing.Size(80, 89);
            ProcessAttendanceOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            ProcessAttendanceOver.TabIndex = 15;
            ProcessAttendanceOver.TabStop = false;
            ProcessAttendanceOver.Click += new System.EventHandler(ProcessAttendanceOver_Click);
            ProcessAttendanceOver.MouseLeave += new System.EventHandler(ProcessAttendanceOver_MouseLeave);
            // 
            // lblprocessAttendance
            // 
            lblprocessAttendance.AutoSize = true;
            lblprocessAttendance.BackColor = System.Drawing.Color.Transparent;
            lblprocessAttendance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblprocessAttendance.ForeColor = System.Drawing.Color.White;
            lblprocessAttendance.Location = new System.Drawing.Point(295, 110);
            lblprocessAttendance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblprocessAttendance.Name = "lblprocessAttendance";
            lblprocessAttendance.Size = new System.Drawing.Size(207, 26);
            lblprocessAttendance.TabIndex = 11;
            lblprocessAttendance.Text = "Process Attendance";
            lblprocessAttendance.Click += new System.EventHandler(lblprocessAttendance_Click);
            // 
            // lblgeneratesshift
            // 
            lblgeneratesshift.AutoSize = true;
            lblgeneratesshift.BackColor = System.Drawing.Color.Transparent;
            lblgeneratesshift.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblgeneratesshift.ForeColor = System.Drawing.Color.White;
            lblgeneratesshift.Location = new System.Drawing.Point(63, 115);
            lblgeneratesshift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblgeneratesshift.Name = "lblgeneratesshift";
            lblgeneratesshift.Size = new System.Drawing.Size(152, 26);
            lblgeneratesshift.TabIndex = 7;
            lblgeneratesshift.Text = "Generate Shift";
            lblgeneratesshift.Click += new System.EventHandler(lblgeneratesshift_Click);
            // 
            // lblmanuapunch
            // 
            lblmanuapunch.AutoSize = true;
            lblmanuapunch.BackColor = System.Drawing.Color.Transparent;
            lblmanuapunch.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblmanuapunch.ForeColor = System.Drawing.Color.White;
            lblmanuapunch.Location = new System.Drawing.Point(837, 115);
            lblmanuapunch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblmanuapunch.Name = "lblmanuapunch";
            lblmanuapunch.Size = new System.Drawing.Size(151, 26);
            lblmanuapunch.TabIndex = 9;
            lblmanuapunch.Text = "Manual Punch";
            lblmanuapunch.Click += new System.EventHandler(lblmanuapunch_Click);
            // 
            // tabPage5
            // 
            tabPage5.BackColor = System.Drawing.Color.White;
            tabPage5.Controls.Add(pictureBox48);
            tabPage5.Controls.Add(pictureBox41);
            tabPage5.Controls.Add(panel5);
            tabPage5.Location = new System.Drawing.Point(4, 44);
            tabPage5.Margin = new System.Windows.Forms.Padding(18, 19, 18, 19);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new System.Drawing.Size(2932, 853);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Process";
            // 
            // pictureBox48
            // 
            pictureBox48.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox48.Image")));
            pictureBox48.Location = new System.Drawing.Point(431, 314);
            pictureBox48.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox48.Name = "pictureBox48";
            pictureBox48.Size = new System.Drawing.Size(593, 182);
            pictureBox48.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox48.TabIndex = 31;
            pictureBox48.TabStop = false;
            pictureBox48.Visible = false;
            // 
            // pictureBox41
            // 
            pictureBox41.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox41.Image")));
            pictureBox41.Location = new System.Drawing.Point(4, 255);
            pictureBox41.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox41.Name = "pictureBox41";
            pictureBox41.Size = new System.Drawing.Size(2037, 568);
            pictureBox41.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox41.TabIndex = 30;
            pictureBox41.TabStop = false;
            // 
            // panel5
            // 
            panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            panel5.Controls.Add(lblsalaryProcess);
            panel5.Controls.Add(pictureBox34);
            panel5.Controls.Add(lblprocessAttendance);
            panel5.Controls.Add(ProcessAttendanceOver);
            panel5.Controls.Add(lbldatatransfer);
            panel5.Controls.Add(pictureBox21);
            panel5.Location = new System.Drawing.Point(-3, 0);
            panel5.Margin = new System.Windows.Forms.Padding(0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(2880, 152);
            panel5.TabIndex = 9;
            // 
            // lbldatatransfer
            // 
            lbldatatransfer.AutoSize = true;
            lbldatatransfer.BackColor = System.Drawing.Color.Transparent;
            lbldatatransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbldatatransfer.ForeColor = System.Drawing.Color.White;
            lbldatatransfer.Location = new System.Drawing.Point(48, 110);
            lbldatatransfer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbldatatransfer.Name = "lbldatatransfer";
            lbldatatransfer.Size = new System.Drawing.Size(143, 26);
            lbldatatransfer.TabIndex = 11;
            lbldatatransfer.Text = "Data Transfer";
            lbldatatransfer.Click += new System.EventHandler(lbldatatransfer_Click);
            // 
            // pictureBox21
            // 
            pictureBox21.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox21.BackColor = System.Drawing.Color.Transparent;
            pictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox21.Image")));
            pictureBox21.Location = new System.Drawing.Point(75, 16);
            pictureBox21.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox21.Name = "pictureBox21";
            pictureBox21.Size = new System.Drawing.Size(80, 89);
            pictureBox21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox21.TabIndex = 12;
            pictureBox21.TabStop = false;
            pictureBox21.Click += new System.EventHandler(pictureBox21_Click);
            pictureBox21.MouseHover += new System.EventHandler(pictureBox21_MouseHover);
            // 
            // lblusbconverter
            // 
            lblusbconverter.AutoSize = true;
            lblusbconverter.BackColor = System.Drawing.Color.Transparent;
            lblusbconverter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblusbconverter.ForeColor = System.Drawing.Color.White;
            lblusbconverter.Location = new System.Drawing.Point(69, 110);
            lblusbconverter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblusbconverter.Name = "lblusbconverter";
            lblusbconverter.Size = new System.Drawing.Size(159, 26);
            lblusbconverter.TabIndex = 13;
            lblusbconverter.Text = "USB Converter";
            lblusbconverter.Click += new System.EventHandler(lblusbconverter_Click);
            // 
            // pictureBox22
            // 
            pictureBox22.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox22.BackColor = System.Drawing.Color.Transparent;
            pictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox22.Image")));
            pictureBox22.Location = new System.Drawing.Point(102, 16);
            pictureBox22.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox22.Name = "pictureBox22";
            pictureBox22.Size = new System.Drawing.Size(80, 89);
            pictureBox22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox22.TabIndex = 14;
            pictureBox22.TabStop = false;
            pictureBox22.Click += new System.EventHandler(pictureBox22_Click);
            pictureBox22.MouseHover += new System.EventHandler(pictureBox22_MouseHover);
            // 
            // tabPage3
            // 
            tabPage3.BackColor = System.Drawing.Color.White;
            tabPage3.Controls.Add(pictureBox47);
            tabPage3.Controls.Add(pictureBox40);
            tabPage3.Controls.Add(panel2);
            tabPage3.Location = new System.Drawing.Point(4, 44);
            tabPage3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(2932, 853);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Data Convertor";
            // 
            // pictureBox47
            // 
            pictureBox47.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox47.Image")));
            pictureBox47.Location = new System.Drawing.Point(431, 309);
            pictureBox47.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox47.Name = "pictureBox47";
            pictureBox47.Size = new System.Drawing.Size(593, 182);
            pictureBox47.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox47.TabIndex = 31;
            pictureBox47.TabStop = false;
            pictureBox47.Visible = false;
            // 
            // pictureBox40
            // 
            pictureBox40.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox40.Image")));
            pictureBox40.Location = new System.Drawing.Point(-6, 266);
            pictureBox40.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox40.Name = "pictureBox40";
            pictureBox40.Size = new System.Drawing.Size(2037, 568);
            pictureBox40.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox40.TabIndex = 30;
            pictureBox40.TabStop = false;
            // 
            // panel2
            // 
            panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            panel2.Controls.Add(lblusbconverter);
            panel2.Controls.Add(pictureBox22);
            panel2.Location = new System.Drawing.Point(-6, 0);
            panel2.Margin = new System.Windows.Forms.Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(2880, 152);
            panel2.TabIndex = 8;
            // 
            // pictureBox58
            // 
            pictureBox58.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox58.BackColor = System.Drawing.Color.Transparent;
            pictureBox58.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox58.Image")));
            pictureBox58.Location = new System.Drawing.Point(620, 21);
            pictureBox58.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox58.Name = "pictureBox58";
            pictureBox58.Size = new System.Drawing.Size(71, 89);
            pictureBox58.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox58.TabIndex = 19;
            pictureBox58.TabStop = false;
            pictureBox58.Click += new System.EventHandler(pictureBox58_Click);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.ForeColor = System.Drawing.Color.White;
            label15.Location = new System.Drawing.Point(572, 115);
            label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(184, 26);
            label15.TabIndex = 17;
            label15.Text = "Leave Application";
            label15.Click += new System.EventHandler(label15_Click);
            // 
            // pictureBoxTimepolicyOver
            // 
            pictureBoxTimepolicyOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxTimepolicyOver.BackColor = System.Drawing.Color.Transparent;
            pictureBoxTimepolicyOver.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTimepolicyOver.Image")));
            pictureBoxTimepolicyOver.Location = new System.Drawing.Point(1056, 18);
            pictureBoxTimepolicyOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxTimepolicyOver.Name = "pictureBoxTimepolicyOver";
            pictureBoxTimepolicyOver.Size = new System.Drawing.Size(80, 89);
            pictureBoxTimepolicyOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxTimepolicyOver.TabIndex = 16;
            pictureBoxTimepolicyOver.TabStop = false;
            pictureBoxTimepolicyOver.Click += new System.EventHandler(pictureBoxTimepolicyOver_Click);
            pictureBoxTimepolicyOver.MouseLeave += new System.EventHandler(pictureBoxTimepolicyOver_MouseLeave);
            // 
            // pictureBoxHolidayOver
            // 
            pictureBoxHolidayOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxHolidayOver.BackColor = System.Drawing.Color.Transparent;
            pictureBoxHolidayOver.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHolidayOver.Image")));
            pictureBoxHolidayOver.Location = new System.Drawing.Point(1440, 16);
            pictureBoxHolidayOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxHolidayOver.Name = "pictureBoxHolidayOver";
            pictureBoxHolidayOver.Size = new System.Drawing.Size(80, 89);
            pictureBoxHolidayOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxHolidayOver.TabIndex = 13;
            pictureBoxHolidayOver.TabStop = false;
            pictureBoxHolidayOver.Click += new System.EventHandler(pictureBoxHolidayOver_Click);
            pictureBoxHolidayOver.MouseLeave += new System.EventHandler(pictureBoxHolidayOver_MouseLeave);
            // 
            // pictureBoxShiftOver
            // 
            pictureBoxShiftOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxShiftOver.BackColor = System.Drawing.Color.Transparent;
            pictureBoxShiftOver.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxShiftOver.Image")));
            pictureBoxShiftOver.Location = new System.Drawing.Point(883, 18);
            pictureBoxShiftOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxShiftOver.Name = "pictureBoxShiftOver";
            pictureBoxShiftOver.Size = new System.Drawing.Size(80, 89);
            pictureBoxShiftOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxShiftOver.TabIndex = 12;
            pictureBoxShiftOver.TabStop = false;
            pictureBoxShiftOver.Click += new System.EventHandler(pictureBoxShiftOver_Click);
            pictureBoxShiftOver.MouseLeave += new System.EventHandler(pictureBoxShiftOver_MouseLeave);
            // 
            // lbltimepolicy
            // 
            lbltimepolicy.AutoSize = true;
            lbltimepolicy.BackColor = System.Drawing.Color.Transparent;
            lbltimepolicy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbltimepolicy.ForeColor = System.Drawing.Color.White;
            lbltimepolicy.Location = new System.Drawing.Point(1041, 111);
            lbltimepolicy.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbltimepolicy.Name = "lbltimepolicy";
            lbltimepolicy.Size = new System.Drawing.Size(125, 26);
            lbltimepolicy.TabIndex = 9;
            lbltimepolicy.Text = "Time Policy";
            lbltimepolicy.Click += new System.EventHandler(lbltimepolicy_Click);
            // 
            // lblshift
            // 
            lblshift.AutoSize = true;
            lblshift.BackColor = System.Drawing.Color.Transparent;
            lblshift.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblshift.ForeColor = System.Drawing.Color.White;
            lblshift.Location = new System.Drawing.Point(897, 111);
            lblshift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblshift.Name = "lblshift";
            lblshift.Size = new System.Drawing.Size(62, 26);
            lblshift.TabIndex = 1;
            lblshift.Text = "Shift ";
            lblshift.Click += new System.EventHandler(label8_Click);
            // 
            // lblholiday
            // 
            lblholiday.AutoSize = true;
            lblholiday.BackColor = System.Drawing.Color.Transparent;
            lblholiday.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblholiday.ForeColor = System.Drawing.Color.White;
            lblholiday.Location = new System.Drawing.Point(1439, 111);
            lblholiday.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblholiday.Name = "lblholiday";
            lblholiday.Size = new System.Drawing.Size(91, 26);
            lblholiday.TabIndex = 8;
            lblholiday.Text = "Holiday ";
            lblholiday.Click += new System.EventHandler(lblholiday_Click);
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.White;
            tabPage2.Controls.Add(pictureBox46);
            tabPage2.Controls.Add(pictureBox39);
            tabPage2.Controls.Add(panel1);
            tabPage2.Location = new System.Drawing.Point(4, 44);
            tabPage2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tabPage2.Size = new System.Drawing.Size(2932, 853);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Transaction";
            // 
            // pictureBox46
            // 
            pictureBox46.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox46.Image")));
            pictureBox46.Location = new System.Drawing.Point(454, 308);
            pictureBox46.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox46.Name = "pictureBox46";
            pictureBox46.Size = new System.Drawing.Size(593, 182);
            pictureBox46.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox46.TabIndex = 31;
            pictureBox46.TabStop = false;
            pictureBox46.Visible = false;
            // 
            // pictureBox39
            // 
            pictureBox39.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox39.Image")));
            pictureBox39.Location = new System.Drawing.Point(4, 260);
            pictureBox39.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox39.Name = "pictureBox39";
            pictureBox39.Size = new System.Drawing.Size(2034, 568);
            pictureBox39.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox39.TabIndex = 30;
            pictureBox39.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            panel1.Controls.Add(lblmanuapunch);
            panel1.Controls.Add(ManualPunchOver);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(pictureBox58);
            panel1.Controls.Add(pictureBox72);
            panel1.Controls.Add(lblgeneratesshift);
            panel1.Controls.Add(generateShiftOver);
            panel1.Location = new System.Drawing.Point(-3, 0);
            panel1.Margin = new System.Windows.Forms.Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(2880, 152);
            panel1.TabIndex = 7;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.Color.Transparent;
            label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label17.ForeColor = System.Drawing.Color.White;
            label17.Location = new System.Drawing.Point(270, 115);
            label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(234, 26);
            label17.TabIndex = 20;
            label17.Text = "Update Leave Register";
            label17.Click += new System.EventHandler(label17_Click);
            // 
            // pictureBox72
            // 
            pictureBox72.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox72.BackColor = System.Drawing.Color.Transparent;
            pictureBox72.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox72.Image")));
            pictureBox72.Location = new System.Drawing.Point(341, 21);
            pictureBox72.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox72.Name = "pictureBox72";
            pictureBox72.Size = new System.Drawing.Size(80, 89);
            pictureBox72.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox72.TabIndex = 22;
            pictureBox72.TabStop = false;
            pictureBox72.Click += new System.EventHandler(pictureBox72_Click);
            // 
            // pictureBox54
            // 
            pictureBox54.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBox54.BackColor = System.Drawing.Color.Transparent;
            pictureBox54.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox54.Image")));
            pictureBox54.Location = new System.Drawing.Point(1250, 16);
            pictureBox54.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox54.Name = "pictureBox54";
            pictureBox54.Size = new System.Drawing.Size(80, 89);
            pictureBox54.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox54.TabIndex = 19;
            pictureBox54.TabStop = false;
            pictureBox54.Click += new System.EventHandler(pictureBox54_Click);
            pictureBox54.MouseLeave += new System.EventHandler(pictureBox54_MouseLeave);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(1261, 111);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(71, 26);
            label1.TabIndex = 17;
            label1.Text = "Leave";
            label1.Click += new System.EventHandler(label1_Click_1);
            // 
            // pictureBoxbranchOver
            // 
            pictureBoxbranchOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxbranchOver.BackColor = System.Drawing.Color.Transparent;
            pictureBoxbranchOver.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxbranchOver.Image")));
            pictureBoxbranchOver.Location = new System.Drawing.Point(278, 16);
            pictureBoxbranchOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxbranchOver.Name = "pictureBoxbranchOver";
            pictureBoxbranchOver.Size = new System.Drawing.Size(80, 89);
            pictureBoxbranchOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxbranchOver.TabIndex = 10;
            pictureBoxbranchOver.TabStop = false;
            pictureBoxbranchOver.Click += new System.EventHandler(pictureBoxbranchOver_Click);
            pictureBoxbranchOver.MouseLeave += new System.EventHandler(pictureBoxbranchOver_MouseLeave);
            // 
            // pictureBoxCompanyOver
            // 
            pictureBoxCompanyOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxCompanyOver.BackColor = System.Drawing.Color.Transparent;
            pictureBoxCompanyOver.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCompanyOver.Image")));
            pictureBoxCompanyOver.Location = new System.Drawing.Point(75, 18);
            pictureBoxCompanyOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxCompanyOver.Name = "pictureBoxCompanyOver";
            pictureBoxCompanyOver.Size = new System.Drawing.Size(80, 89);
            pictureBoxCompanyOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxCompanyOver.TabIndex = 11;
            pictureBoxCompanyOver.TabStop = false;
            pictureBoxCompanyOver.Click += new System.EventHandler(pictureBoxCompanyOver_Click);
            pictureBoxCompanyOver.MouseLeave += new System.EventHandler(pictureBoxCompanyOver_MouseLeave);
            // 
            // pictureBoxdesignationOver
            // 
            pictureBoxdesignationOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxdesignationOver.BackColor = System.Drawing.Color.Transparent;
            pictureBoxdesignationOver.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxdesignationOver.Image")));
            pictureBoxdesignationOver.Location = new System.Drawing.Point(684, 18);
            pictureBoxdesignationOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxdesignationOver.Name = "pictureBoxdesignationOver";
            pictureBoxdesignationOver.Size = new System.Drawing.Size(80, 89);
            pictureBoxdesignationOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxdesignationOver.TabIndex = 9;
            pictureBoxdesignationOver.TabStop = false;
            pictureBoxdesignationOver.Click += new System.EventHandler(pictureBoxdesignationOver_Click);
            pictureBoxdesignationOver.MouseLeave += new System.EventHandler(pictureBoxdesignationOver_MouseLeave);
            // 
            // pictureBoxDepartmentOver
            // 
            pictureBoxDepartmentOver.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pictureBoxDepartmentOver.BackColor = System.Drawing.Color.Transparent;
            pictureBoxDepartmentOver.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDepartmentOver.Image")));
            pictureBoxDepartmentOver.Location = new System.Drawing.Point(487, 18);
            pictureBoxDepartmentOver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBoxDepartmentOver.Name = "pictureBoxDepartmentOver";
            pictureBoxDepartmentOver.Size = new System.Drawing.Size(80, 89);
            pictureBoxDepartmentOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxDepartmentOver.TabIndex = 7;
            pictureBoxDepartmentOver.TabStop = false;
            pictureBoxDepartmentOver.Click += new System.EventHandler(pictureBoxDepartmentOver_Click);
            pictureBoxDepartmentOver.MouseLeave += new System.EventHandler(pictureBoxDepartmentOver_MouseLeave);
            // 
            // lblBranch
            // 
            lblBranch.AutoSize = true;
            lblBranch.BackColor = System.Drawing.Color.Transparent;
            lblBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBranch.ForeColor = System.Drawing.Color.White;
            lblBranch.Location = new System.Drawing.Point(273, 111);
            lblBranch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBranch.Name = "lblBranch";
            lblBranch.Size = new System.Drawing.Size(87, 26);
            lblBranch.TabIndex = 1;
            lblBranch.Text = "Branch ";
            lblBranch.Click += new System.EventHandler(lblBranch_Click);
            // 
            // lblemployee
            // 
            lblemployee.AutoSize = true;
            lblemployee.BackColor = System.Drawing.Color.Transparent;
            lblemployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblemployee.ForeColor = System.Drawing.Color.White;
            lblemployee.Location = new System.Drawing.Point(1624, 109);
            lblemployee.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblemployee.Name = "lblemployee";
            lblemployee.Size = new System.Drawing.Size(116, 26);
            lblemployee.TabIndex = 1;
            lblemployee.Text = "Employee ";
            lblemployee.Click += new System.EventHandler(lblemployee_Click);
            // 
            // lbldesignation
            // 
            lbldesignation.AutoSize = true;
            lbldesignation.BackColor = System.Drawing.Color.Transparent;
            lbldesignation.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbldesignation.ForeColor = System.Drawing.Color.White;
            lbldesignation.Location = new System.Drawing.Point(680, 111);
            lbldesignation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbldesignation.Name = "lbldesignation";
            lbldesignation.Size = new System.Drawing.Size(127, 26);
            lbldesignation.TabIndex = 1;
            lbldesignation.Text = "Designation";
            lbldesignation.Click += new System.EventHandler(lbldesignation_Click);
            // 
            // lblcompany
            // 
            lblcompany.AutoSize = true;
            lblcompany.BackColor = System.Drawing.Color.Transparent;
            lblcompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblcompany.ForeColor = System.Drawing.Color.Transparent;
            lblcompany.Location = new System.Drawing.Point(71, 111);
            lblcompany.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblcompany.Name = "lblcompany";
            lblcompany.Size = new System.Drawing.Size(106, 26);
            lblcompany.TabIndex = 1;
            lblcompany.Text = "Company";
            lblcompany.Click += new System.EventHandler(lblcompany_Click);
            // 
            // lbldepartment
            // 
            lbldepartment.AutoSize = true;
            lbldepartment.BackColor = System.Drawing.Color.Transparent;
            lbldepartment.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbldepartment.ForeColor = System.Drawing.Color.White;
            lbldepartment.Location = new System.Drawing.Point(483, 111);
            lbldepartment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbldepartment.Name = "lbldepartment";
            lbldepartment.Size = new System.Drawing.Size(126, 26);
            lbldepartment.TabIndex = 1;
            lbldepartment.Text = "Department";
            lbldepartment.Click += new System.EventHandler(lbldepartment_Click);
            // 
            // tabPage4
            // 
            tabPage4.BackColor = System.Drawing.Color.White;
            tabPage4.Controls.Add(panel4);
            tabPage4.Controls.Add(pictureBox45);
            tabPage4.Controls.Add(pictureBox38);
            tabPage4.Controls.Add(panel6);
            tabPage4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tabPage4.Location = new System.Drawing.Point(4, 44);
            tabPage4.Margin = new System.Windows.Forms.Padding(12, 12, 12, 12);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(1);
            tabPage4.Size = new System.Drawing.Size(2932, 853);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "File";
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.PowderBlue;
            panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Controls.Add(axRealSvrOcxTcp1);
            panel4.Controls.Add(lblMachineno);
            panel4.Controls.Add(label11);
            panel4.Controls.Add(pictureBox56);
            panel4.Controls.Add(lblenrollid);
            panel4.Controls.Add(label10);
            panel4.Controls.Add(lblemployeeName);
            panel4.Controls.Add(lblemployeeCode);
            panel4.Controls.Add(label3);
            panel4.Controls.Add(label5);
            panel4.Controls.Add(lblintime);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(label6);
            panel4.Controls.Add(label8);
            panel4.Controls.Add(label9);
            panel4.Controls.Add(label12);
            panel4.Controls.Add(label13);
            panel4.Controls.Add(label14);
            panel4.Controls.Add(pictureBox57);
            panel4.Location = new System.Drawing.Point(1080, 294);
            panel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(903, 271);
            panel4.TabIndex = 4;
            panel4.Visible = false;
            // 
            // axRealSvrOcxTcp1
            // 
            axRealSvrOcxTcp1.Enabled = true;
            axRealSvrOcxTcp1.Location = new System.Drawing.Point(93, 168);
            axRealSvrOcxTcp1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            axRealSvrOcxTcp1.Name = "axRealSvrOcxTcp1";
            axRealSvrOcxTcp1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axRealSvrOcxTcp1.OcxState")));
            axRealSvrOcxTcp1.Size = new System.Drawing.Size(32, 32);
            axRealSvrOcxTcp1.TabIndex = 31;
            axRealSvrOcxTcp1.Visible = false;
            axRealSvrOcxTcp1.OnReceiveGLogData += axRealSvrOcxTcp1_OnReceiveGLogData;
            axRealSvrOcxTcp1.OnReceiveGLogDataExtend += axRealSvrOcxTcp1_OnReceiveGLogDataExtend;
            // 
            // lblMachineno
            // 
            lblMachineno.AutoSize = true;
            lblMachineno.BackColor = System.Drawing.Color.Transparent;
            lblMachineno.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            lblMachineno.ForeColor = System.Drawing.Color.Black;
            lblMachineno.Location = new System.Drawing.Point(768, 29);
            lblMachineno.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMachineno.Name = "lblMachineno";
            lblMachineno.Size = new System.Drawing.Size(14, 18);
            lblMachineno.TabIndex = 17;
            lblMachineno.Text = ".";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label11.ForeColor = System.Drawing.Color.Black;
            label11.Location = new System.Drawing.Point(609, 29);
            label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(125, 18);
            label11.TabIndex = 16;
            label11.Text = "Machine No  :";
            // 
            // pictureBox56
            // 
            pictureBox56.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            pictureBox56.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox56.Image")));
            pictureBox56.Location = new System.Drawing.Point(908, -1);
            pictureBox56.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox56.Name = "pictureBox56";
            pictureBox56.Size = new System.Drawing.Size(44, 35);
            pictureBox56.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox56.TabIndex = 15;
            pictureBox56.TabStop = false;
            // 
            // lblenrollid
            // 
            lblenrollid.AutoSize = true;
            lblenrollid.BackColor = System.Drawing.Color.Transparent;
            lblenrollid.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            lblenrollid.ForeColor = System.Drawing.Color.Black;
            lblenrollid.Location = new System.Drawing.Point(768, 79);
            lblenrollid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblenrollid.Name = "lblenrollid";
            lblenrollid.Size = new System.Drawing.Size(14, 18);
            lblenrollid.TabIndex = 14;
            lblenrollid.Text = ".";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = System.Drawing.Color.Transparent;
            label10.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label10.ForeColor = System.Drawing.Color.Black;
            label10.Location = new System.Drawing.Point(609, 79);
            label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(122, 18);
            label10.TabIndex = 13;
            label10.Text = "Enroll Id      : ";
            // 
            // lblemployeeName
            // 
            lblemployeeName.AutoSize = true;
            lblemployeeName.BackColor = System.Drawing.Color.Transparent;
            lblemployeeName.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            lblemployeeName.ForeColor = System.Drawing.Color.Black;
            lblemployeeName.Location = new System.Drawing.Point(379, 29);
            lblemployeeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblemployeeName.Name = "lblemployeeName";
            lblemployeeName.Size = new System.Drawing.Size(137, 18);
            lblemployeeName.TabIndex = 12;
            lblemployeeName.Text = "Test Employee";
            // 
            // lblemployeeCode
            // 
            lblemployeeCode.AutoSize = true;
            lblemployeeCode.BackColor = System.Drawing.Color.Transparent;
            lblemployeeCode.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            lblemployeeCode.ForeColor = System.Drawing.Color.Black;
            lblemployeeCode.Location = new System.Drawing.Point(379, 79);
            lblemployeeCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblemployeeCode.Name = "lblemployeeCode";
            lblemployeeCode.Size = new System.Drawing.Size(52, 18);
            lblemployeeCode.TabIndex = 11;
            lblemployeeCode.Text = "E001";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label3.ForeColor = System.Drawing.Color.Black;
            label3.Location = new System.Drawing.Point(379, 129);
            label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(78, 18);
            label3.TabIndex = 10;
            label3.Text = "Account";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(748, 129);
            label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(112, 18);
            label5.TabIndex = 9;
            label5.Text = " Accountant";
            // 
            // lblintime
            // 
            lblintime.AutoSize = true;
            lblintime.BackColor = System.Drawing.Color.Transparent;
            lblintime.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            lblintime.ForeColor = System.Drawing.Color.Black;
            lblintime.Location = new System.Drawing.Point(379, 181);
            lblintime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblintime.Name = "lblintime";
            lblintime.Size = new System.Drawing.Size(58, 18);
            lblintime.TabIndex = 8;
            lblintime.Text = "00:00";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(768, 181);
            label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(58, 18);
            label7.TabIndex = 7;
            label7.Text = "00:00";
            label7.Visible = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(615, 181);
            label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(119, 18);
            label6.TabIndex = 6;
            label6.Text = "Out Time     :";
            label6.Visible = false;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(208, 79);
            label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(159, 18);
            label8.TabIndex = 5;
            label8.Text = "Employee Code : ";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(209, 181);
            label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(151, 18);
            label9.TabIndex = 4;
            label9.Text = "Punch Time       :";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label12.ForeColor = System.Drawing.Color.Black;
            label12.Location = new System.Drawing.Point(609, 129);
            label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(127, 18);
            label12.TabIndex = 3;
            label12.Text = "Designation : ";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label13.ForeColor = System.Drawing.Color.Black;
            label13.Location = new System.Drawing.Point(208, 129);
            label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(160, 18);
            label13.TabIndex = 2;
            label13.Text = "Department       : ";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            label14.ForeColor = System.Drawing.Color.Black;
            label14.Location = new System.Drawing.Point(187, 29);
            label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(175, 18);
            label14.TabIndex = 1;
            label14.Text = "Employee Name   : ";
            // 
            // pictureBox57
            // 
            pictureBox57.BackColor = System.Drawing.Color.Transparent;
            pictureBox57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pictureBox57.Location = new System.Drawing.Point(3, 5);
            pictureBox57.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox57.Name = "pictureBox57";
            pictureBox57.Size = new System.Drawing.Size(174, 197);
            pictureBox57.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox57.TabIndex = 0;
            pictureBox57.TabStop = false;
            // 
            // pictureBox45
            // 
            pictureBox45.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox45.Image")));
            pictureBox45.Location = new System.Drawing.Point(339, 299);
            pictureBox45.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox45.Name = "pictureBox45";
            pictureBox45.Size = new System.Drawing.Size(593, 182);
            pictureBox45.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox45.TabIndex = 30;
            pictureBox45.TabStop = false;
            // 
            // pictureBox38
            // 
            pictureBox38.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox38.Image")));
            pictureBox38.Location = new System.Drawing.Point(-1, 251);
            pictureBox38.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            pictureBox38.Name = "pictureBox38";
            pictureBox38.Size = new System.Drawing.Size(2037, 568);
            pictureBox38.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox38.TabIndex = 29;
            pictureBox38.TabStop = false;
            // 
            // panel6
            // 
            panel6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel6.BackgroundImage")));
            panel6.Controls.Add(pictureBox1);
            panel6.Controls.Add(lblemployee);
            panel6.Controls.Add(lblholiday);
            panel6.Controls.Add(pictureBoxHolidayOver);
            panel6.Controls.Add(label1);
            panel6.Controls.Add(lbltimepolicy);
            panel6.Controls.Add(pictureBox54);
            panel6.Controls.Add(pictureBoxTimepolicyOver);
            panel6.Controls.Add(lblshift);
            panel6.Controls.Add(pictureBoxShiftOver);
            panel6.Controls.Add(lbldesignation);
            panel6.Controls.Add(pictureBoxdesignationOver);
            panel6.Controls.Add(lbldepartment);
            panel6.Controls.Add(pictureBoxDepartmentOver);
            panel6.Controls.Add(lblBranch);
            panel6.Controls.Add(pictureBoxbranchOver);
            panel6.Controls.Add(lblcompany);
            panel6.Controls.Add(pictureBoxCompanyOver);
            panel6.Location = new System.Drawing.Point(-6, 0);
            panel6.Margin = new System.Windows.Forms.Padding(0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(2880, 152);
            panel6.TabIndex = 28;
            panel6.Paint += panel6_Paint;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(1629, 16);
            pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(80, 89);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 20;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click_3;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage7);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage6);
            tabControl1.Controls.Add(tabPage8);
            tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tabControl1.ItemSize = new System.Drawing.Size(350, 40);
            tabControl1.Location = new System.Drawing.Point(0, 66);
            tabControl1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(2940, 901);
            tabControl1.TabIndex = 0;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            tabControl1.Click += tabControl1_Click;
            // 
            // RealtimeDashBoardNepal
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(1988, 739);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(tabControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            HelpButton = true;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "RealtimeDashBoardNepal";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "  ";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += DashBoardZK_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox20).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox27).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox26).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox34).EndInit();
            tabPage8.ResumeLayout(false);
            tabPage8.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox69).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox70).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox71).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox65).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox61).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox60).EndInit();
            tabPage7.ResumeLayout(false);
            tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox51).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox44).EndInit();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)HardwareManagementover).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox35).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxuser).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox23).EndInit();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox50).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox43).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxsmsconfig).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxdatabaseover).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox18).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox36).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox29).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox31).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox32).EndInit();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox49).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox42).EndInit();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox101).EndInit();
            ((System.ComponentModel.ISupportInitialize)generateShiftOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)ManualPunchOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)ProcessAttendanceOver).EndInit();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox48).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox41).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox21).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox22).EndInit();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox47).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox40).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox58).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTimepolicyOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxHolidayOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxShiftOver).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox46).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox39).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox72).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox54).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxbranchOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCompanyOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxdesignationOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDepartmentOver).EndInit();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)axRealSvrOcxTcp1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox56).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox57).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox45).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox38).EndInit();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tabControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
