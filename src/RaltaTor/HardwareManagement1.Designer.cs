namespace RaltaTor
{
    partial class HardwareManagement1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label31 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel7_Main = new System.Windows.Forms.Panel();
            this.panel1_Border = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbomno = new System.Windows.Forms.ComboBox();
            this.chkall = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtmachinetype = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtipaddress = new System.Windows.Forms.TextBox();
            this.lblport = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.RDP2S = new System.Windows.Forms.RadioButton();
            this.rdcloud = new System.Windows.Forms.RadioButton();
            this.rdusb = new System.Windows.Forms.RadioButton();
            this.RdIsdydns = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.ChkAutoMode = new System.Windows.Forms.CheckBox();
            this.chkdownloadunoque = new System.Windows.Forms.CheckBox();
            this.ChkAllD = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxComboBox1 = new PresentationControls.CheckBoxComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.lblmsg = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEnrollNumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbBackupNumber = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbPrivilege = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.txtDownloadUserCode = new System.Windows.Forms.TextBox();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.picUserPhoto = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.imageBox1 = new Emgu.CV.UI.ImageBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmdGetAllEnrollData = new System.Windows.Forms.Button();
            this.cmdSetAllEnrollData = new System.Windows.Forms.Button();
            this.CmdEnrollFromReader = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.BtnSetAdmin = new System.Windows.Forms.Button();
            this.Btn_RemoveAdmin = new System.Windows.Forms.Button();
            this.cmdEnableUser = new System.Windows.Forms.Button();
            this.cmdDisableUser = new System.Windows.Forms.Button();
            this.cmdDeleteEnrollData = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.cmdEmptyEnrollData = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Cmdload = new System.Windows.Forms.Button();
            this.cmdDel = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.ChkSelectAll = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbFind = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.lblDBCount = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button12 = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btnVerify = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fpclock = new AxFP_CLOCKLib.AxFP_CLOCK();
            this.axLFWAttend1 = new AxLFWAttendLib.AxLFWAttend();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.panel7_Main.SuspendLayout();
            this.panel1_Border.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserPhoto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1200, 40);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(48, 10);
            this.label31.Name = "label31";
            this.label31.Text = "Hardware Management";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1106, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 28);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel7_Main
            // 
            this.panel7_Main.Controls.Add(this.panel1_Border);
            this.panel7_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7_Main.Location = new System.Drawing.Point(0, 40);
            this.panel7_Main.Name = "panel7_Main";
            this.panel7_Main.Size = new System.Drawing.Size(1200, 680);
            // 
            // panel1_Border
            // 
            this.panel1_Border.Controls.Add(this.tabControl1);
            this.panel1_Border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1_Border.Location = new System.Drawing.Point(0, 0);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Padding = new System.Windows.Forms.Padding(4);
            this.panel1_Border.Size = new System.Drawing.Size(1200, 680);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1192, 672);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1184, 646);
            this.tabPage1.Text = "Hardware Setup";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbomno);
            this.panel2.Controls.Add(this.chkall);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtmachinetype);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtipaddress);
            this.panel2.Controls.Add(this.lblport);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.lblDeviceName);
            this.panel2.Controls.Add(this.radioButton1);
            this.panel2.Controls.Add(this.RDP2S);
            this.panel2.Controls.Add(this.rdcloud);
            this.panel2.Controls.Add(this.rdusb);
            this.panel2.Controls.Add(this.RdIsdydns);
            this.panel2.Controls.Add(this.radioButton2);
            this.panel2.Controls.Add(this.ChkAutoMode);
            this.panel2.Controls.Add(this.chkdownloadunoque);
            this.panel2.Controls.Add(this.ChkAllD);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.checkBoxComboBox1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.lblmsg);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(6, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(380, 300);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Text = "Machine No";
            // 
            // cbomno
            // 
            this.cbomno.FormattingEnabled = true;
            this.cbomno.Location = new System.Drawing.Point(100, 6);
            this.cbomno.Name = "cbomno";
            this.cbomno.Size = new System.Drawing.Size(120, 21);
            this.cbomno.SelectedIndexChanged += new System.EventHandler(this.cbomno_SelectedIndexChanged);
            // 
            // chkall
            // 
            this.chkall.Location = new System.Drawing.Point(232, 8);
            this.chkall.Name = "chkall";
            this.chkall.Size = new System.Drawing.Size(101, 20);
            this.chkall.Text = "All Devices";
            this.chkall.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 38);
            this.label3.Name = "label3";
            this.label3.Text = "Machine Type";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // txtmachinetype
            // 
            this.txtmachinetype.Location = new System.Drawing.Point(100, 34);
            this.txtmachinetype.Name = "txtmachinetype";
            this.txtmachinetype.Size = new System.Drawing.Size(268, 20);
            this.txtmachinetype.TextChanged += new System.EventHandler(this.txtmachinetype_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 66);
            this.label2.Name = "label2";
            this.label2.Text = "IP Address";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // txtipaddress
            // 
            this.txtipaddress.Location = new System.Drawing.Point(100, 62);
            this.txtipaddress.Name = "txtipaddress";
            this.txtipaddress.Size = new System.Drawing.Size(150, 20);
            this.txtipaddress.TextChanged += new System.EventHandler(this.txtipaddress_TextChanged);
            // 
            // lblport
            // 
            this.lblport.AutoSize = true;
            this.lblport.Location = new System.Drawing.Point(260, 66);
            this.lblport.Name = "lblport";
            this.lblport.Text = "Port";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 94);
            this.label9.Name = "label9";
            this.label9.Text = "Device SN";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(100, 94);
            this.label8.Name = "label8";
            this.label8.Text = "";
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.Location = new System.Drawing.Point(8, 116);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(360, 18);
            this.lblDeviceName.Text = "";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(8, 140);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(45, 20);
            this.radioButton1.Text = "LAN";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // RDP2S
            // 
            this.RDP2S.Location = new System.Drawing.Point(78, 140);
            this.RDP2S.Name = "RDP2S";
            this.RDP2S.Size = new System.Drawing.Size(45, 20);
            this.RDP2S.Text = "P2S";
            this.RDP2S.UseVisualStyleBackColor = true;
            // 
            // rdcloud
            // 
            this.rdcloud.Location = new System.Drawing.Point(148, 140);
            this.rdcloud.Name = "rdcloud";
            this.rdcloud.Size = new System.Drawing.Size(59, 20);
            this.rdcloud.Text = "Cloud";
            this.rdcloud.UseVisualStyleBackColor = true;
            // 
            // rdusb
            // 
            this.rdusb.Location = new System.Drawing.Point(228, 140);
            this.rdusb.Name = "rdusb";
            this.rdusb.Size = new System.Drawing.Size(45, 20);
            this.rdusb.Text = "USB";
            this.rdusb.UseVisualStyleBackColor = true;
            // 
            // RdIsdydns
            // 
            this.RdIsdydns.Location = new System.Drawing.Point(8, 164);
            this.RdIsdydns.Name = "RdIsdydns";
            this.RdIsdydns.Size = new System.Drawing.Size(87, 20);
            this.RdIsdydns.Text = "USB (DNS)";
            this.RdIsdydns.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(112, 164);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(59, 20);
            this.radioButton2.Text = "DYDNS";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // ChkAutoMode
            // 
            this.ChkAutoMode.Location = new System.Drawing.Point(228, 164);
            this.ChkAutoMode.Name = "ChkAutoMode";
            this.ChkAutoMode.Size = new System.Drawing.Size(87, 20);
            this.ChkAutoMode.Text = "Auto Mode";
            this.ChkAutoMode.UseVisualStyleBackColor = true;
            // 
            // chkdownloadunoque
            // 
            this.chkdownloadunoque.Location = new System.Drawing.Point(8, 188);
            this.chkdownloadunoque.Name = "chkdownloadunoque";
            this.chkdownloadunoque.Size = new System.Drawing.Size(171, 20);
            this.chkdownloadunoque.Text = "Download Unique Users";
            this.chkdownloadunoque.UseVisualStyleBackColor = true;
            // 
            // ChkAllD
            // 
            this.ChkAllD.Location = new System.Drawing.Point(204, 188);
            this.ChkAllD.Name = "ChkAllD";
            this.ChkAllD.Size = new System.Drawing.Size(157, 20);
            this.ChkAllD.Text = "All Device Download";
            this.ChkAllD.UseVisualStyleBackColor = true;
            this.ChkAllD.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 214);
            this.label10.Name = "label10";
            this.label10.Text = "Branch Or Location:";
            // 
            // checkBoxComboBox1
            // 
            this.checkBoxComboBox1.FormattingEnabled = true;
            this.checkBoxComboBox1.Location = new System.Drawing.Point(130, 210);
            this.checkBoxComboBox1.Name = "checkBoxComboBox1";
            this.checkBoxComboBox1.Size = new System.Drawing.Size(238, 21);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(8, 246);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 32);
            this.button2.Text = "Connect";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblmsg
            // 
            this.lblmsg.Location = new System.Drawing.Point(124, 256);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(244, 18);
            this.lblmsg.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Controls.Add(this.checkedListBox1);
            this.panel3.Controls.Add(this.picUserPhoto);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.imageBox1);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(392, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(330, 300);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.txtEnrollNumber);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.txtName);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.cmbBackupNumber);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.cmbPrivilege);
            this.groupBox5.Controls.Add(this.comboBox1);
            this.groupBox5.Controls.Add(this.txtDownloadUserCode);
            this.groupBox5.Controls.Add(this.txtCount);
            this.groupBox5.Location = new System.Drawing.Point(6, 2);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(316, 150);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "User";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 22);
            this.label4.Name = "label4";
            this.label4.Text = "Enroll No";
            // 
            // txtEnrollNumber
            // 
            this.txtEnrollNumber.Location = new System.Drawing.Point(90, 18);
            this.txtEnrollNumber.Name = "txtEnrollNumber";
            this.txtEnrollNumber.Size = new System.Drawing.Size(100, 20);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 48);
            this.label11.Name = "label11";
            this.label11.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(90, 44);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(216, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 74);
            this.label5.Name = "label5";
            this.label5.Text = "Backup No";
            // 
            // cmbBackupNumber
            // 
            this.cmbBackupNumber.FormattingEnabled = true;
            this.cmbBackupNumber.Location = new System.Drawing.Point(90, 70);
            this.cmbBackupNumber.Name = "cmbBackupNumber";
            this.cmbBackupNumber.Size = new System.Drawing.Size(100, 21);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 100);
            this.label6.Name = "label6";
            this.label6.Text = "Privilege";
            // 
            // cmbPrivilege
            // 
            this.cmbPrivilege.FormattingEnabled = true;
            this.cmbPrivilege.Location = new System.Drawing.Point(90, 96);
            this.cmbPrivilege.Name = "cmbPrivilege";
            this.cmbPrivilege.Size = new System.Drawing.Size(100, 21);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "M9"});
            this.comboBox1.Location = new System.Drawing.Point(200, 96);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(106, 21);
            // 
            // txtDownloadUserCode
            // 
            this.txtDownloadUserCode.Location = new System.Drawing.Point(200, 18);
            this.txtDownloadUserCode.Name = "txtDownloadUserCode";
            this.txtDownloadUserCode.Size = new System.Drawing.Size(106, 20);
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(200, 70);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(106, 20);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(6, 158);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(100, 64);
            // 
            // picUserPhoto
            // 
            this.picUserPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picUserPhoto.Location = new System.Drawing.Point(112, 158);
            this.picUserPhoto.Name = "picUserPhoto";
            this.picUserPhoto.Size = new System.Drawing.Size(64, 64);
            this.picUserPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picUserPhoto.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(182, 158);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(64, 64);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabStop = false;
            // 
            // imageBox1
            // 
            this.imageBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imageBox1.Location = new System.Drawing.Point(252, 158);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.Size = new System.Drawing.Size(64, 64);
            this.imageBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imageBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.SteelBlue;
            this.pictureBox2.Location = new System.Drawing.Point(6, 228);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(310, 4);
            this.pictureBox2.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cmdGetAllEnrollData);
            this.panel6.Controls.Add(this.cmdSetAllEnrollData);
            this.panel6.Controls.Add(this.CmdEnrollFromReader);
            this.panel6.Controls.Add(this.button8);
            this.panel6.Controls.Add(this.BtnSetAdmin);
            this.panel6.Controls.Add(this.Btn_RemoveAdmin);
            this.panel6.Controls.Add(this.cmdEnableUser);
            this.panel6.Controls.Add(this.cmdDisableUser);
            this.panel6.Controls.Add(this.cmdDeleteEnrollData);
            this.panel6.Controls.Add(this.button5);
            this.panel6.Controls.Add(this.cmdEmptyEnrollData);
            this.panel6.Controls.Add(this.button6);
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Location = new System.Drawing.Point(728, 6);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(446, 170);
            // 
            // cmdGetAllEnrollData
            // 
            this.cmdGetAllEnrollData.Location = new System.Drawing.Point(8, 8);
            this.cmdGetAllEnrollData.Name = "cmdGetAllEnrollData";
            this.cmdGetAllEnrollData.Size = new System.Drawing.Size(136, 32);
            this.cmdGetAllEnrollData.Text = "Download User";
            this.cmdGetAllEnrollData.UseVisualStyleBackColor = true;
            this.cmdGetAllEnrollData.Click += new System.EventHandler(this.cmdGetAllEnrollData_Click);
            // 
            // cmdSetAllEnrollData
            // 
            this.cmdSetAllEnrollData.Location = new System.Drawing.Point(152, 8);
            this.cmdSetAllEnrollData.Name = "cmdSetAllEnrollData";
            this.cmdSetAllEnrollData.Size = new System.Drawing.Size(136, 32);
            this.cmdSetAllEnrollData.Text = "Upload User";
            this.cmdSetAllEnrollData.UseVisualStyleBackColor = true;
            this.cmdSetAllEnrollData.Click += new System.EventHandler(this.cmdSetAllEnrollData_Click);
            // 
            // CmdEnrollFromReader
            // 
            this.CmdEnrollFromReader.Location = new System.Drawing.Point(296, 8);
            this.CmdEnrollFromReader.Name = "CmdEnrollFromReader";
            this.CmdEnrollFromReader.Size = new System.Drawing.Size(136, 32);
            this.CmdEnrollFromReader.Text = "Upload Name";
            this.CmdEnrollFromReader.UseVisualStyleBackColor = true;
            this.CmdEnrollFromReader.Click += new System.EventHandler(this.CmdEnrollFromReader_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(8, 48);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(136, 32);
            this.button8.Text = "Upload Card";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // BtnSetAdmin
            // 
            this.BtnSetAdmin.Location = new System.Drawing.Point(152, 48);
            this.BtnSetAdmin.Name = "BtnSetAdmin";
            this.BtnSetAdmin.Size = new System.Drawing.Size(136, 32);
            this.BtnSetAdmin.Text = "Set Admin";
            this.BtnSetAdmin.UseVisualStyleBackColor = true;
            this.BtnSetAdmin.Click += new System.EventHandler(this.BtnSetAdmin_Click);
            // 
            // Btn_RemoveAdmin
            // 
            this.Btn_RemoveAdmin.Location = new System.Drawing.Point(296, 48);
            this.Btn_RemoveAdmin.Name = "Btn_RemoveAdmin";
            this.Btn_RemoveAdmin.Size = new System.Drawing.Size(136, 32);
            this.Btn_RemoveAdmin.Text = "Remove Admin";
            this.Btn_RemoveAdmin.UseVisualStyleBackColor = true;
            this.Btn_RemoveAdmin.Click += new System.EventHandler(this.Btn_RemoveAdmin_Click);
            // 
            // cmdEnableUser
            // 
            this.cmdEnableUser.Location = new System.Drawing.Point(8, 88);
            this.cmdEnableUser.Name = "cmdEnableUser";
            this.cmdEnableUser.Size = new System.Drawing.Size(136, 32);
            this.cmdEnableUser.Text = "Enable User";
            this.cmdEnableUser.UseVisualStyleBackColor = true;
            this.cmdEnableUser.Click += new System.EventHandler(this.cmdEnableUser_Click);
            // 
            // cmdDisableUser
            // 
            this.cmdDisableUser.Location = new System.Drawing.Point(152, 88);
            this.cmdDisableUser.Name = "cmdDisableUser";
            this.cmdDisableUser.Size = new System.Drawing.Size(136, 32);
            this.cmdDisableUser.Text = "Disable User";
            this.cmdDisableUser.UseVisualStyleBackColor = true;
            this.cmdDisableUser.Click += new System.EventHandler(this.cmdDisableUser_Click);
            // 
            // cmdDeleteEnrollData
            // 
            this.cmdDeleteEnrollData.Location = new System.Drawing.Point(296, 88);
            this.cmdDeleteEnrollData.Name = "cmdDeleteEnrollData";
            this.cmdDeleteEnrollData.Size = new System.Drawing.Size(136, 32);
            this.cmdDeleteEnrollData.Text = "Delete User";
            this.cmdDeleteEnrollData.UseVisualStyleBackColor = true;
            this.cmdDeleteEnrollData.Click += new System.EventHandler(this.cmdDeleteEnrollData_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(8, 128);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(136, 32);
            this.button5.Text = "Clear All Users";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // cmdEmptyEnrollData
            // 
            this.cmdEmptyEnrollData.Location = new System.Drawing.Point(152, 128);
            this.cmdEmptyEnrollData.Name = "cmdEmptyEnrollData";
            this.cmdEmptyEnrollData.Size = new System.Drawing.Size(136, 32);
            this.cmdEmptyEnrollData.Text = "Clear Logs";
            this.cmdEmptyEnrollData.UseVisualStyleBackColor = true;
            this.cmdEmptyEnrollData.Click += new System.EventHandler(this.cmdEmptyEnrollData_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(296, 128);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(136, 32);
            this.button6.Text = "Set Time";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.button1);
            this.panel7.Controls.Add(this.button4);
            this.panel7.Controls.Add(this.button7);
            this.panel7.Controls.Add(this.button9);
            this.panel7.Controls.Add(this.button10);
            this.panel7.Controls.Add(this.button11);
            this.panel7.Controls.Add(this.label12);
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Location = new System.Drawing.Point(728, 182);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(446, 124);
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panel7_Paint);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(136, 32);
            this.button1.Text = "Remote Enroll FP";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(152, 8);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(136, 32);
            this.button4.Text = "Remote Enroll Face";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(296, 8);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(136, 32);
            this.button7.Text = "Remote Enroll Card";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(8, 48);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(136, 32);
            this.button9.Text = "Exit Remote Enroll";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(152, 48);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(136, 32);
            this.button10.Text = "Face By Photo";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(296, 48);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(136, 32);
            this.button11.Text = "Face From Folder";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 94);
            this.label12.Name = "label12";
            this.label12.Text = "Face photos: EnrollPhoto.jpg of each user";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Cmdload);
            this.panel4.Controls.Add(this.cmdDel);
            this.panel4.Controls.Add(this.checkBox1);
            this.panel4.Controls.Add(this.checkBox2);
            this.panel4.Controls.Add(this.ChkSelectAll);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.tbFind);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.lblDBCount);
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(6, 312);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(716, 80);
            // 
            // Cmdload
            // 
            this.Cmdload.Location = new System.Drawing.Point(8, 8);
            this.Cmdload.Name = "Cmdload";
            this.Cmdload.Size = new System.Drawing.Size(110, 32);
            this.Cmdload.Text = "Load";
            this.Cmdload.UseVisualStyleBackColor = true;
            this.Cmdload.Click += new System.EventHandler(this.Cmdload_Click);
            // 
            // cmdDel
            // 
            this.cmdDel.Location = new System.Drawing.Point(124, 8);
            this.cmdDel.Name = "cmdDel";
            this.cmdDel.Size = new System.Drawing.Size(110, 32);
            this.cmdDel.Text = "Delete All Data";
            this.cmdDel.UseVisualStyleBackColor = true;
            this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(244, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 20);
            this.checkBox1.Text = "Card Users";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(244, 30);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(171, 20);
            this.checkBox2.Text = "Upload Name In Device";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // ChkSelectAll
            // 
            this.ChkSelectAll.Location = new System.Drawing.Point(244, 52);
            this.ChkSelectAll.Name = "ChkSelectAll";
            this.ChkSelectAll.Size = new System.Drawing.Size(94, 20);
            this.ChkSelectAll.Text = "Select All";
            this.ChkSelectAll.UseVisualStyleBackColor = true;
            this.ChkSelectAll.CheckedChanged += new System.EventHandler(this.ChkSelectAll_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(430, 16);
            this.label7.Name = "label7";
            this.label7.Text = "Find";
            // 
            // tbFind
            // 
            this.tbFind.Location = new System.Drawing.Point(470, 12);
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(130, 20);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(606, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 32);
            this.button3.Text = "Find";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // lblDBCount
            // 
            this.lblDBCount.AutoSize = true;
            this.lblDBCount.Location = new System.Drawing.Point(430, 52);
            this.lblDBCount.Name = "lblDBCount";
            this.lblDBCount.Text = "Database";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(6, 398);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(716, 240);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblMessage);
            this.panel5.Controls.Add(this.listBox1);
            this.panel5.Controls.Add(this.button12);
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(728, 312);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(446, 326);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblMessage.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessage.Location = new System.Drawing.Point(8, 6);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(428, 40);
            this.lblMessage.Text = "";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(8, 50);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(428, 225);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(8, 282);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(110, 32);
            this.button12.Text = "Save Log";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.groupBox6);
            this.panel8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Location = new System.Drawing.Point(400, 240);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(400, 170);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBox2);
            this.groupBox6.Controls.Add(this.btnVerify);
            this.groupBox6.Controls.Add(this.btnCancel);
            this.groupBox6.Location = new System.Drawing.Point(10, 10);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(378, 146);
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Password";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(20, 40);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new System.Drawing.Size(338, 20);
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(60, 90);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(110, 32);
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(208, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fpclock
            // 
            this.fpclock.Enabled = true;
            this.fpclock.Location = new System.Drawing.Point(0, 0);
            this.fpclock.Name = "fpclock";
            this.fpclock.Size = new System.Drawing.Size(1, 1);
            this.fpclock.Visible = false;
            // 
            // axLFWAttend1
            // 
            this.axLFWAttend1.Enabled = true;
            this.axLFWAttend1.Location = new System.Drawing.Point(0, 0);
            this.axLFWAttend1.Name = "axLFWAttend1";
            this.axLFWAttend1.Size = new System.Drawing.Size(1, 1);
            this.axLFWAttend1.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // HardwareManagement1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.fpclock);
            this.Controls.Add(this.axLFWAttend1);
            this.Controls.Add(this.panel7_Main);
            this.Controls.Add(this.panel1);
            this.Name = "HardwareManagement1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hardware Management";
            this.Load += new System.EventHandler(this.HardwareManagement1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUserPhoto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel1_Border.ResumeLayout(false);
            this.panel7_Main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
