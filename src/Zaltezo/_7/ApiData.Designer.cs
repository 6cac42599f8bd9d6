namespace Zaltezo._7
{
    partial class ApiData
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblRequestMethod = new System.Windows.Forms.Label();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblemployeeDetails = new System.Windows.Forms.GroupBox();
            this.chkDevicesId = new System.Windows.Forms.CheckBox();
            this.lblDevicesId = new System.Windows.Forms.Label();
            this.txtDevicesId = new System.Windows.Forms.TextBox();
            this.chktxtempcode = new System.Windows.Forms.CheckBox();
            this.lblEmployeeCode = new System.Windows.Forms.Label();
            this.txtEmployeeCode = new System.Windows.Forms.TextBox();
            this.chkEnrollmentId = new System.Windows.Forms.CheckBox();
            this.lblEnrollmentId = new System.Windows.Forms.Label();
            this.txtEnrollmentId = new System.Windows.Forms.TextBox();
            this.chkPunchMode = new System.Windows.Forms.CheckBox();
            this.lblPunchMode = new System.Windows.Forms.Label();
            this.txtPunchMode = new System.Windows.Forms.TextBox();
            this.cmbPunchMode = new System.Windows.Forms.ComboBox();
            this.chkSerialNo = new System.Windows.Forms.CheckBox();
            this.lblSerialNo = new System.Windows.Forms.Label();
            this.txtSerialNo = new System.Windows.Forms.TextBox();
            this.chkPunchDateAndTime = new System.Windows.Forms.CheckBox();
            this.lblPunchDateAndTime = new System.Windows.Forms.Label();
            this.txtPunchDateAndTime = new System.Windows.Forms.TextBox();
            this.lblFormatPDT = new System.Windows.Forms.Label();
            this.txtFormatPDT = new System.Windows.Forms.TextBox();
            this.chkPunchDate = new System.Windows.Forms.CheckBox();
            this.lblPunchDate = new System.Windows.Forms.Label();
            this.txtPunchDate = new System.Windows.Forms.TextBox();
            this.lblFormatPD = new System.Windows.Forms.Label();
            this.txtFormatPD = new System.Windows.Forms.TextBox();
            this.chkSystemDate = new System.Windows.Forms.CheckBox();
            this.lblSystemDate = new System.Windows.Forms.Label();
            this.txtSystemDate = new System.Windows.Forms.TextBox();
            this.chkLastPunchDateAndTime = new System.Windows.Forms.CheckBox();
            this.lblLastPunchDateAndTime = new System.Windows.Forms.Label();
            this.txtLastPunchDateAndTime = new System.Windows.Forms.TextBox();
            this.lblFormatLPDT = new System.Windows.Forms.Label();
            this.txtFormatLPDT = new System.Windows.Forms.TextBox();
            this.chkDeviceName = new System.Windows.Forms.CheckBox();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.txtdate = new System.Windows.Forms.DateTimePicker();
            this.lbldate2 = new System.Windows.Forms.Label();
            this.txttodate = new System.Windows.Forms.DateTimePicker();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblAuthorizationAuthType = new System.Windows.Forms.Label();
            this.cmbAuthorizationAuthType = new System.Windows.Forms.ComboBox();
            this.lblAddTo = new System.Windows.Forms.Label();
            this.cmbAddTo = new System.Windows.Forms.ComboBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblContentType = new System.Windows.Forms.Label();
            this.cmbContentType = new System.Windows.Forms.ComboBox();
            this.lblDataSendingFormat = new System.Windows.Forms.Label();
            this.cmbDataSendingFormat = new System.Windows.Forms.ComboBox();
            this.lblStoreValueText = new System.Windows.Forms.Label();
            this.txtStoreValueText = new System.Windows.Forms.TextBox();
            this.lblArrayLength = new System.Windows.Forms.Label();
            this.txtArrayLength = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.lblHeadersKey = new System.Windows.Forms.Label();
            this.lblHeadersValue = new System.Windows.Forms.Label();
            this.lblHeadersDescription = new System.Windows.Forms.Label();
            this.chkHeaders1 = new System.Windows.Forms.CheckBox();
            this.txtHeadersKey1 = new System.Windows.Forms.TextBox();
            this.txtHeadersValue1 = new System.Windows.Forms.TextBox();
            this.txtHeadersDescription1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkHeaders2 = new System.Windows.Forms.CheckBox();
            this.txtHeadersKey2 = new System.Windows.Forms.TextBox();
            this.txtHeadersValue2 = new System.Windows.Forms.TextBox();
            this.txtHeadersDescription2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chkHeaders3 = new System.Windows.Forms.CheckBox();
            this.txtHeadersKey3 = new System.Windows.Forms.TextBox();
            this.txtHeadersValue3 = new System.Windows.Forms.TextBox();
            this.txtHeadersDescription3 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.chkHeaders4 = new System.Windows.Forms.CheckBox();
            this.txtHeadersKey4 = new System.Windows.Forms.TextBox();
            this.txtHeadersValue4 = new System.Windows.Forms.TextBox();
            this.txtHeadersDescription4 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chkHeaders5 = new System.Windows.Forms.CheckBox();
            this.txtHeadersKey5 = new System.Windows.Forms.TextBox();
            this.txtHeadersValue5 = new System.Windows.Forms.TextBox();
            this.txtHeadersDescription5 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chkHeaders6 = new System.Windows.Forms.CheckBox();
            this.txtHeadersKey6 = new System.Windows.Forms.TextBox();
            this.txtHeadersValue6 = new System.Windows.Forms.TextBox();
            this.txtHeadersDescription6 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label14sds = new System.Windows.Forms.GroupBox();
            this.rdbNone = new System.Windows.Forms.RadioButton();
            this.rdbRaw = new System.Windows.Forms.RadioButton();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtBodyDescription = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chkParams1 = new System.Windows.Forms.CheckBox();
            this.txtParamsKey1 = new System.Windows.Forms.TextBox();
            this.txtParamsValue1 = new System.Windows.Forms.TextBox();
            this.txtParamsDescription1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkParams2 = new System.Windows.Forms.CheckBox();
            this.txtParamsKey2 = new System.Windows.Forms.TextBox();
            this.txtParamsValue2 = new System.Windows.Forms.TextBox();
            this.txtParamsDescription2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkParams3 = new System.Windows.Forms.CheckBox();
            this.txtParamsKey3 = new System.Windows.Forms.TextBox();
            this.txtParamsValue3 = new System.Windows.Forms.TextBox();
            this.txtParamsDescription3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkParams4 = new System.Windows.Forms.CheckBox();
            this.txtParamsKey4 = new System.Windows.Forms.TextBox();
            this.txtParamsValue4 = new System.Windows.Forms.TextBox();
            this.txtParamsDescription4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkParams5 = new System.Windows.Forms.CheckBox();
            this.txtParamsKey5 = new System.Windows.Forms.TextBox();
            this.txtParamsValue5 = new System.Windows.Forms.TextBox();
            this.txtParamsDescription5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkParams6 = new System.Windows.Forms.CheckBox();
            this.txtParamsKey6 = new System.Windows.Forms.TextBox();
            this.txtParamsValue6 = new System.Windows.Forms.TextBox();
            this.txtParamsDescription6 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lnkApiResponse = new System.Windows.Forms.LinkLabel();
            this.txtResponse = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEmpCode = new System.Windows.Forms.Label();
            this.lblOT_Rate = new System.Windows.Forms.Label();
            this.lblPF_P = new System.Windows.Forms.Label();
            this.txtppf = new System.Windows.Forms.TextBox();
            this.lblPPF_P = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtesino = new System.Windows.Forms.TextBox();
            this.txtpfno = new System.Windows.Forms.TextBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.Label17 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.lblemployeeDetails.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.label14sds.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRequestMethod
            // 
            this.lblRequestMethod.Location = new System.Drawing.Point(10, 10);
            this.lblRequestMethod.Name = "lblRequestMethod";
            this.lblRequestMethod.Size = new System.Drawing.Size(60, 20);
            this.lblRequestMethod.TabIndex = 0;
            this.lblRequestMethod.Text = "Method";
            // 
            // cmbMethod
            // 
            this.cmbMethod.Location = new System.Drawing.Point(78, 10);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new System.Drawing.Size(80, 24);
            this.cmbMethod.TabIndex = 1;
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(166, 10);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(500, 22);
            this.txtURL.TabIndex = 2;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(674, 10);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(110, 30);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(792, 10);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(80, 22);
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(10, 46);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(752, 452);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblemployeeDetails);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(744, 422);
            this.tabPage1.TabIndex = 6;
            this.tabPage1.Text = "Fields";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblemployeeDetails
            // 
            this.lblemployeeDetails.Controls.Add(this.chkDevicesId);
            this.lblemployeeDetails.Controls.Add(this.lblDevicesId);
            this.lblemployeeDetails.Controls.Add(this.txtDevicesId);
            this.lblemployeeDetails.Controls.Add(this.chktxtempcode);
            this.lblemployeeDetails.Controls.Add(this.lblEmployeeCode);
            this.lblemployeeDetails.Controls.Add(this.txtEmployeeCode);
            this.lblemployeeDetails.Controls.Add(this.chkEnrollmentId);
            this.lblemployeeDetails.Controls.Add(this.lblEnrollmentId);
            this.lblemployeeDetails.Controls.Add(this.txtEnrollmentId);
            this.lblemployeeDetails.Controls.Add(this.chkPunchMode);
            this.lblemployeeDetails.Controls.Add(this.lblPunchMode);
            this.lblemployeeDetails.Controls.Add(this.txtPunchMode);
            this.lblemployeeDetails.Controls.Add(this.cmbPunchMode);
            this.lblemployeeDetails.Controls.Add(this.chkSerialNo);
            this.lblemployeeDetails.Controls.Add(this.lblSerialNo);
            this.lblemployeeDetails.Controls.Add(this.txtSerialNo);
            this.lblemployeeDetails.Controls.Add(this.chkPunchDateAndTime);
            this.lblemployeeDetails.Controls.Add(this.lblPunchDateAndTime);
            this.lblemployeeDetails.Controls.Add(this.txtPunchDateAndTime);
            this.lblemployeeDetails.Controls.Add(this.lblFormatPDT);
            this.lblemployeeDetails.Controls.Add(this.txtFormatPDT);
            this.lblemployeeDetails.Controls.Add(this.chkPunchDate);
            this.lblemployeeDetails.Controls.Add(this.lblPunchDate);
            this.lblemployeeDetails.Controls.Add(this.txtPunchDate);
            this.lblemployeeDetails.Controls.Add(this.lblFormatPD);
            this.lblemployeeDetails.Controls.Add(this.txtFormatPD);
            this.lblemployeeDetails.Controls.Add(this.chkSystemDate);
            this.lblemployeeDetails.Controls.Add(this.lblSystemDate);
            this.lblemployeeDetails.Controls.Add(this.txtSystemDate);
            this.lblemployeeDetails.Controls.Add(this.chkLastPunchDateAndTime);
            this.lblemployeeDetails.Controls.Add(this.lblLastPunchDateAndTime);
            this.lblemployeeDetails.Controls.Add(this.txtLastPunchDateAndTime);
            this.lblemployeeDetails.Controls.Add(this.lblFormatLPDT);
            this.lblemployeeDetails.Controls.Add(this.txtFormatLPDT);
            this.lblemployeeDetails.Controls.Add(this.chkDeviceName);
            this.lblemployeeDetails.Controls.Add(this.lblDeviceName);
            this.lblemployeeDetails.Controls.Add(this.txtDeviceName);
            this.lblemployeeDetails.Controls.Add(this.lblDate1);
            this.lblemployeeDetails.Controls.Add(this.txtdate);
            this.lblemployeeDetails.Controls.Add(this.lbldate2);
            this.lblemployeeDetails.Controls.Add(this.txttodate);
            this.lblemployeeDetails.Location = new System.Drawing.Point(10, 10);
            this.lblemployeeDetails.Name = "lblemployeeDetails";
            this.lblemployeeDetails.Size = new System.Drawing.Size(558, 338);
            this.lblemployeeDetails.TabIndex = 7;
            this.lblemployeeDetails.Text = "Fields";
            // 
            // chkDevicesId
            // 
            this.chkDevicesId.Location = new System.Drawing.Point(10, 22);
            this.chkDevicesId.Name = "chkDevicesId";
            this.chkDevicesId.Size = new System.Drawing.Size(24, 22);
            this.chkDevicesId.TabIndex = 8;
            this.chkDevicesId.Text = "";
            this.chkDevicesId.UseVisualStyleBackColor = true;
            // 
            // lblDevicesId
            // 
            this.lblDevicesId.Location = new System.Drawing.Point(42, 22);
            this.lblDevicesId.Name = "lblDevicesId";
            this.lblDevicesId.Size = new System.Drawing.Size(120, 20);
            this.lblDevicesId.TabIndex = 9;
            this.lblDevicesId.Text = "Devices Id";
            // 
            // txtDevicesId
            // 
            this.txtDevicesId.Location = new System.Drawing.Point(170, 22);
            this.txtDevicesId.Name = "txtDevicesId";
            this.txtDevicesId.Size = new System.Drawing.Size(120, 22);
            this.txtDevicesId.TabIndex = 10;
            // 
            // chktxtempcode
            // 
            this.chktxtempcode.Location = new System.Drawing.Point(10, 50);
            this.chktxtempcode.Name = "chktxtempcode";
            this.chktxtempcode.Size = new System.Drawing.Size(24, 22);
            this.chktxtempcode.TabIndex = 11;
            this.chktxtempcode.Text = "";
            this.chktxtempcode.UseVisualStyleBackColor = true;
            // 
            // lblEmployeeCode
            // 
            this.lblEmployeeCode.Location = new System.Drawing.Point(42, 50);
            this.lblEmployeeCode.Name = "lblEmployeeCode";
            this.lblEmployeeCode.Size = new System.Drawing.Size(120, 20);
            this.lblEmployeeCode.TabIndex = 12;
            this.lblEmployeeCode.Text = "Employee Code";
            // 
            // txtEmployeeCode
            // 
            this.txtEmployeeCode.Location = new System.Drawing.Point(170, 50);
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            this.txtEmployeeCode.Size = new System.Drawing.Size(120, 22);
            this.txtEmployeeCode.TabIndex = 13;
            // 
            // chkEnrollmentId
            // 
            this.chkEnrollmentId.Location = new System.Drawing.Point(10, 78);
            this.chkEnrollmentId.Name = "chkEnrollmentId";
            this.chkEnrollmentId.Size = new System.Drawing.Size(24, 22);
            this.chkEnrollmentId.TabIndex = 14;
            this.chkEnrollmentId.Text = "";
            this.chkEnrollmentId.UseVisualStyleBackColor = true;
            // 
            // lblEnrollmentId
            // 
            this.lblEnrollmentId.Location = new System.Drawing.Point(42, 78);
            this.lblEnrollmentId.Name = "lblEnrollmentId";
            this.lblEnrollmentId.Size = new System.Drawing.Size(120, 20);
            this.lblEnrollmentId.TabIndex = 15;
            this.lblEnrollmentId.Text = "Enrollment Id";
            // 
            // txtEnrollmentId
            // 
            this.txtEnrollmentId.Location = new System.Drawing.Point(170, 78);
            this.txtEnrollmentId.Name = "txtEnrollmentId";
            this.txtEnrollmentId.Size = new System.Drawing.Size(120, 22);
            this.txtEnrollmentId.TabIndex = 16;
            // 
            // chkPunchMode
            // 
            this.chkPunchMode.Location = new System.Drawing.Point(10, 106);
            this.chkPunchMode.Name = "chkPunchMode";
            this.chkPunchMode.Size = new System.Drawing.Size(24, 22);
            this.chkPunchMode.TabIndex = 17;
            this.chkPunchMode.Text = "";
            this.chkPunchMode.UseVisualStyleBackColor = true;
            // 
            // lblPunchMode
            // 
            this.lblPunchMode.Location = new System.Drawing.Point(42, 106);
            this.lblPunchMode.Name = "lblPunchMode";
            this.lblPunchMode.Size = new System.Drawing.Size(120, 20);
            this.lblPunchMode.TabIndex = 18;
            this.lblPunchMode.Text = "Punch Mode";
            // 
            // txtPunchMode
            // 
            this.txtPunchMode.Location = new System.Drawing.Point(170, 106);
            this.txtPunchMode.Name = "txtPunchMode";
            this.txtPunchMode.Size = new System.Drawing.Size(120, 22);
            this.txtPunchMode.TabIndex = 19;
            // 
            // cmbPunchMode
            // 
            this.cmbPunchMode.Location = new System.Drawing.Point(298, 106);
            this.cmbPunchMode.Name = "cmbPunchMode";
            this.cmbPunchMode.Size = new System.Drawing.Size(130, 24);
            this.cmbPunchMode.TabIndex = 20;
            // 
            // chkSerialNo
            // 
            this.chkSerialNo.Location = new System.Drawing.Point(10, 136);
            this.chkSerialNo.Name = "chkSerialNo";
            this.chkSerialNo.Size = new System.Drawing.Size(24, 22);
            this.chkSerialNo.TabIndex = 21;
            this.chkSerialNo.Text = "";
            this.chkSerialNo.UseVisualStyleBackColor = true;
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.Location = new System.Drawing.Point(42, 136);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(120, 20);
            this.lblSerialNo.TabIndex = 22;
            this.lblSerialNo.Text = "Serial No";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Location = new System.Drawing.Point(170, 136);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new System.Drawing.Size(120, 22);
            this.txtSerialNo.TabIndex = 23;
            // 
            // chkPunchDateAndTime
            // 
            this.chkPunchDateAndTime.Location = new System.Drawing.Point(10, 164);
            this.chkPunchDateAndTime.Name = "chkPunchDateAndTime";
            this.chkPunchDateAndTime.Size = new System.Drawing.Size(24, 22);
            this.chkPunchDateAndTime.TabIndex = 24;
            this.chkPunchDateAndTime.Text = "";
            this.chkPunchDateAndTime.UseVisualStyleBackColor = true;
            // 
            // lblPunchDateAndTime
            // 
            this.lblPunchDateAndTime.Location = new System.Drawing.Point(42, 164);
            this.lblPunchDateAndTime.Name = "lblPunchDateAndTime";
            this.lblPunchDateAndTime.Size = new System.Drawing.Size(120, 20);
            this.lblPunchDateAndTime.TabIndex = 25;
            this.lblPunchDateAndTime.Text = "Punch Date And Time";
            // 
            // txtPunchDateAndTime
            // 
            this.txtPunchDateAndTime.Location = new System.Drawing.Point(170, 164);
            this.txtPunchDateAndTime.Name = "txtPunchDateAndTime";
            this.txtPunchDateAndTime.Size = new System.Drawing.Size(120, 22);
            this.txtPunchDateAndTime.TabIndex = 26;
            // 
            // lblFormatPDT
            // 
            this.lblFormatPDT.Location = new System.Drawing.Point(298, 164);
            this.lblFormatPDT.Name = "lblFormatPDT";
            this.lblFormatPDT.Size = new System.Drawing.Size(120, 20);
            this.lblFormatPDT.TabIndex = 27;
            this.lblFormatPDT.Text = "Format";
            // 
            // txtFormatPDT
            // 
            this.txtFormatPDT.Location = new System.Drawing.Point(426, 164);
            this.txtFormatPDT.Name = "txtFormatPDT";
            this.txtFormatPDT.Size = new System.Drawing.Size(120, 22);
            this.txtFormatPDT.TabIndex = 28;
            // 
            // chkPunchDate
            // 
            this.chkPunchDate.Location = new System.Drawing.Point(10, 192);
            this.chkPunchDate.Name = "chkPunchDate";
            this.chkPunchDate.Size = new System.Drawing.Size(24, 22);
            this.chkPunchDate.TabIndex = 29;
            this.chkPunchDate.Text = "";
            this.chkPunchDate.UseVisualStyleBackColor = true;
            // 
            // lblPunchDate
            // 
            this.lblPunchDate.Location = new System.Drawing.Point(42, 192);
            this.lblPunchDate.Name = "lblPunchDate";
            this.lblPunchDate.Size = new System.Drawing.Size(120, 20);
            this.lblPunchDate.TabIndex = 30;
            this.lblPunchDate.Text = "Punch Date";
            // 
            // txtPunchDate
            // 
            this.txtPunchDate.Location = new System.Drawing.Point(170, 192);
            this.txtPunchDate.Name = "txtPunchDate";
            this.txtPunchDate.Size = new System.Drawing.Size(120, 22);
            this.txtPunchDate.TabIndex = 31;
            // 
            // lblFormatPD
            // 
            this.lblFormatPD.Location = new System.Drawing.Point(298, 192);
            this.lblFormatPD.Name = "lblFormatPD";
            this.lblFormatPD.Size = new System.Drawing.Size(120, 20);
            this.lblFormatPD.TabIndex = 32;
            this.lblFormatPD.Text = "Format";
            // 
            // txtFormatPD
            // 
            this.txtFormatPD.Location = new System.Drawing.Point(426, 192);
            this.txtFormatPD.Name = "txtFormatPD";
            this.txtFormatPD.Size = new System.Drawing.Size(120, 22);
            this.txtFormatPD.TabIndex = 33;
            // 
            // chkSystemDate
            // 
            this.chkSystemDate.Location = new System.Drawing.Point(10, 220);
            this.chkSystemDate.Name = "chkSystemDate";
            this.chkSystemDate.Size = new System.Drawing.Size(24, 22);
            this.chkSystemDate.TabIndex = 34;
            this.chkSystemDate.Text = "";
            this.chkSystemDate.UseVisualStyleBackColor = true;
            // 
            // lblSystemDate
            // 
            this.lblSystemDate.Location = new System.Drawing.Point(42, 220);
            this.lblSystemDate.Name = "lblSystemDate";
            this.lblSystemDate.Size = new System.Drawing.Size(120, 20);
            this.lblSystemDate.TabIndex = 35;
            this.lblSystemDate.Text = "System Date";
            // 
            // txtSystemDate
            // 
            this.txtSystemDate.Location = new System.Drawing.Point(170, 220);
            this.txtSystemDate.Name = "txtSystemDate";
            this.txtSystemDate.Size = new System.Drawing.Size(120, 22);
            this.txtSystemDate.TabIndex = 36;
            // 
            // chkLastPunchDateAndTime
            // 
            this.chkLastPunchDateAndTime.Location = new System.Drawing.Point(10, 248);
            this.chkLastPunchDateAndTime.Name = "chkLastPunchDateAndTime";
            this.chkLastPunchDateAndTime.Size = new System.Drawing.Size(24, 22);
            this.chkLastPunchDateAndTime.TabIndex = 37;
            this.chkLastPunchDateAndTime.Text = "";
            this.chkLastPunchDateAndTime.UseVisualStyleBackColor = true;
            // 
            // lblLastPunchDateAndTime
            // 
            this.lblLastPunchDateAndTime.Location = new System.Drawing.Point(42, 248);
            this.lblLastPunchDateAndTime.Name = "lblLastPunchDateAndTime";
            this.lblLastPunchDateAndTime.Size = new System.Drawing.Size(120, 20);
            this.lblLastPunchDateAndTime.TabIndex = 38;
            this.lblLastPunchDateAndTime.Text = "Last Punch Date And Time";
            // 
            // txtLastPunchDateAndTime
            // 
            this.txtLastPunchDateAndTime.Location = new System.Drawing.Point(170, 248);
            this.txtLastPunchDateAndTime.Name = "txtLastPunchDateAndTime";
            this.txtLastPunchDateAndTime.Size = new System.Drawing.Size(120, 22);
            this.txtLastPunchDateAndTime.TabIndex = 39;
            // 
            // lblFormatLPDT
            // 
            this.lblFormatLPDT.Location = new System.Drawing.Point(298, 248);
            this.lblFormatLPDT.Name = "lblFormatLPDT";
            this.lblFormatLPDT.Size = new System.Drawing.Size(120, 20);
            this.lblFormatLPDT.TabIndex = 40;
            this.lblFormatLPDT.Text = "Format";
            // 
            // txtFormatLPDT
            // 
            this.txtFormatLPDT.Location = new System.Drawing.Point(426, 248);
            this.txtFormatLPDT.Name = "txtFormatLPDT";
            this.txtFormatLPDT.Size = new System.Drawing.Size(120, 22);
            this.txtFormatLPDT.TabIndex = 41;
            // 
            // chkDeviceName
            // 
            this.chkDeviceName.Location = new System.Drawing.Point(10, 276);
            this.chkDeviceName.Name = "chkDeviceName";
            this.chkDeviceName.Size = new System.Drawing.Size(24, 22);
            this.chkDeviceName.TabIndex = 42;
            this.chkDeviceName.Text = "";
            this.chkDeviceName.UseVisualStyleBackColor = true;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.Location = new System.Drawing.Point(42, 276);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(120, 20);
            this.lblDeviceName.TabIndex = 43;
            this.lblDeviceName.Text = "Device Name";
            // 
            // txtDeviceName
            // 
            this.txtDeviceName.Location = new System.Drawing.Point(170, 276);
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Size = new System.Drawing.Size(120, 22);
            this.txtDeviceName.TabIndex = 44;
            // 
            // lblDate1
            // 
            this.lblDate1.Location = new System.Drawing.Point(10, 304);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(120, 20);
            this.lblDate1.TabIndex = 45;
            this.lblDate1.Text = "From";
            // 
            // txtdate
            // 
            this.txtdate.Location = new System.Drawing.Point(138, 304);
            this.txtdate.Name = "txtdate";
            this.txtdate.Size = new System.Drawing.Size(130, 22);
            this.txtdate.TabIndex = 46;
            this.txtdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lbldate2
            // 
            this.lbldate2.Location = new System.Drawing.Point(276, 304);
            this.lbldate2.Name = "lbldate2";
            this.lbldate2.Size = new System.Drawing.Size(120, 20);
            this.lbldate2.TabIndex = 47;
            this.lbldate2.Text = "To";
            // 
            // txttodate
            // 
            this.txttodate.Location = new System.Drawing.Point(404, 304);
            this.txttodate.Name = "txttodate";
            this.txttodate.Size = new System.Drawing.Size(130, 22);
            this.txttodate.TabIndex = 48;
            this.txttodate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(744, 422);
            this.tabPage2.TabIndex = 49;
            this.tabPage2.Text = "Authorization";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAuthorizationAuthType);
            this.groupBox1.Controls.Add(this.cmbAuthorizationAuthType);
            this.groupBox1.Controls.Add(this.lblAddTo);
            this.groupBox1.Controls.Add(this.cmbAddTo);
            this.groupBox1.Controls.Add(this.lblUserName);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.lblContentType);
            this.groupBox1.Controls.Add(this.cmbContentType);
            this.groupBox1.Controls.Add(this.lblDataSendingFormat);
            this.groupBox1.Controls.Add(this.cmbDataSendingFormat);
            this.groupBox1.Controls.Add(this.lblStoreValueText);
            this.groupBox1.Controls.Add(this.txtStoreValueText);
            this.groupBox1.Controls.Add(this.lblArrayLength);
            this.groupBox1.Controls.Add(this.txtArrayLength);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(546, 144);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.Text = "Authorization";
            // 
            // lblAuthorizationAuthType
            // 
            this.lblAuthorizationAuthType.Location = new System.Drawing.Point(10, 22);
            this.lblAuthorizationAuthType.Name = "lblAuthorizationAuthType";
            this.lblAuthorizationAuthType.Size = new System.Drawing.Size(120, 20);
            this.lblAuthorizationAuthType.TabIndex = 51;
            this.lblAuthorizationAuthType.Text = "Authorization Auth Type";
            // 
            // cmbAuthorizationAuthType
            // 
            this.cmbAuthorizationAuthType.Location = new System.Drawing.Point(138, 22);
            this.cmbAuthorizationAuthType.Name = "cmbAuthorizationAuthType";
            this.cmbAuthorizationAuthType.Size = new System.Drawing.Size(130, 24);
            this.cmbAuthorizationAuthType.TabIndex = 52;
            // 
            // lblAddTo
            // 
            this.lblAddTo.Location = new System.Drawing.Point(276, 22);
            this.lblAddTo.Name = "lblAddTo";
            this.lblAddTo.Size = new System.Drawing.Size(120, 20);
            this.lblAddTo.TabIndex = 53;
            this.lblAddTo.Text = "Add To";
            // 
            // cmbAddTo
            // 
            this.cmbAddTo.Location = new System.Drawing.Point(404, 22);
            this.cmbAddTo.Name = "cmbAddTo";
            this.cmbAddTo.Size = new System.Drawing.Size(130, 24);
            this.cmbAddTo.TabIndex = 54;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(10, 52);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(120, 20);
            this.lblUserName.TabIndex = 55;
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(138, 52);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(120, 22);
            this.txtUserName.TabIndex = 56;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(266, 52);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(120, 20);
            this.lblPassword.TabIndex = 57;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(394, 52);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(120, 22);
            this.txtPassword.TabIndex = 58;
            this.txtPassword.PasswordChar = '*';
            // 
            // lblContentType
            // 
            this.lblContentType.Location = new System.Drawing.Point(10, 80);
            this.lblContentType.Name = "lblContentType";
            this.lblContentType.Size = new System.Drawing.Size(120, 20);
            this.lblContentType.TabIndex = 59;
            this.lblContentType.Text = "Content Type";
            // 
            // cmbContentType
            // 
            this.cmbContentType.Location = new System.Drawing.Point(138, 80);
            this.cmbContentType.Name = "cmbContentType";
            this.cmbContentType.Size = new System.Drawing.Size(130, 24);
            this.cmbContentType.TabIndex = 60;
            // 
            // lblDataSendingFormat
            // 
            this.lblDataSendingFormat.Location = new System.Drawing.Point(276, 80);
            this.lblDataSendingFormat.Name = "lblDataSendingFormat";
            this.lblDataSendingFormat.Size = new System.Drawing.Size(120, 20);
            this.lblDataSendingFormat.TabIndex = 61;
            this.lblDataSendingFormat.Text = "Data Sending Format";
            // 
            // cmbDataSendingFormat
            // 
            this.cmbDataSendingFormat.Location = new System.Drawing.Point(404, 80);
            this.cmbDataSendingFormat.Name = "cmbDataSendingFormat";
            this.cmbDataSendingFormat.Size = new System.Drawing.Size(130, 24);
            this.cmbDataSendingFormat.TabIndex = 62;
            // 
            // lblStoreValueText
            // 
            this.lblStoreValueText.Location = new System.Drawing.Point(10, 110);
            this.lblStoreValueText.Name = "lblStoreValueText";
            this.lblStoreValueText.Size = new System.Drawing.Size(120, 20);
            this.lblStoreValueText.TabIndex = 63;
            this.lblStoreValueText.Text = "Store Value Text";
            // 
            // txtStoreValueText
            // 
            this.txtStoreValueText.Location = new System.Drawing.Point(138, 110);
            this.txtStoreValueText.Name = "txtStoreValueText";
            this.txtStoreValueText.Size = new System.Drawing.Size(120, 22);
            this.txtStoreValueText.TabIndex = 64;
            // 
            // lblArrayLength
            // 
            this.lblArrayLength.Location = new System.Drawing.Point(266, 110);
            this.lblArrayLength.Name = "lblArrayLength";
            this.lblArrayLength.Size = new System.Drawing.Size(120, 20);
            this.lblArrayLength.TabIndex = 65;
            this.lblArrayLength.Text = "Array Length";
            // 
            // txtArrayLength
            // 
            this.txtArrayLength.Location = new System.Drawing.Point(394, 110);
            this.txtArrayLength.Name = "txtArrayLength";
            this.txtArrayLength.Size = new System.Drawing.Size(120, 22);
            this.txtArrayLength.TabIndex = 66;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.lblHeadersKey);
            this.groupBox2.Controls.Add(this.lblHeadersValue);
            this.groupBox2.Controls.Add(this.lblHeadersDescription);
            this.groupBox2.Controls.Add(this.chkHeaders1);
            this.groupBox2.Controls.Add(this.txtHeadersKey1);
            this.groupBox2.Controls.Add(this.txtHeadersValue1);
            this.groupBox2.Controls.Add(this.txtHeadersDescription1);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.chkHeaders2);
            this.groupBox2.Controls.Add(this.txtHeadersKey2);
            this.groupBox2.Controls.Add(this.txtHeadersValue2);
            this.groupBox2.Controls.Add(this.txtHeadersDescription2);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.chkHeaders3);
            this.groupBox2.Controls.Add(this.txtHeadersKey3);
            this.groupBox2.Controls.Add(this.txtHeadersValue3);
            this.groupBox2.Controls.Add(this.txtHeadersDescription3);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.chkHeaders4);
            this.groupBox2.Controls.Add(this.txtHeadersKey4);
            this.groupBox2.Controls.Add(this.txtHeadersValue4);
            this.groupBox2.Controls.Add(this.txtHeadersDescription4);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.chkHeaders5);
            this.groupBox2.Controls.Add(this.txtHeadersKey5);
            this.groupBox2.Controls.Add(this.txtHeadersValue5);
            this.groupBox2.Controls.Add(this.txtHeadersDescription5);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.chkHeaders6);
            this.groupBox2.Controls.Add(this.txtHeadersKey6);
            this.groupBox2.Controls.Add(this.txtHeadersValue6);
            this.groupBox2.Controls.Add(this.txtHeadersDescription6);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(10, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(586, 222);
            this.groupBox2.TabIndex = 67;
            this.groupBox2.Text = "Headers";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 20);
            this.label29.TabIndex = 68;
            this.label29.Text = "";
            // 
            // lblHeadersKey
            // 
            this.lblHeadersKey.Location = new System.Drawing.Point(108, 22);
            this.lblHeadersKey.Name = "lblHeadersKey";
            this.lblHeadersKey.Size = new System.Drawing.Size(150, 20);
            this.lblHeadersKey.TabIndex = 69;
            this.lblHeadersKey.Text = "Key";
            // 
            // lblHeadersValue
            // 
            this.lblHeadersValue.Location = new System.Drawing.Point(266, 22);
            this.lblHeadersValue.Name = "lblHeadersValue";
            this.lblHeadersValue.Size = new System.Drawing.Size(150, 20);
            this.lblHeadersValue.TabIndex = 70;
            this.lblHeadersValue.Text = "Value";
            // 
            // lblHeadersDescription
            // 
            this.lblHeadersDescription.Location = new System.Drawing.Point(424, 22);
            this.lblHeadersDescription.Name = "lblHeadersDescription";
            this.lblHeadersDescription.Size = new System.Drawing.Size(150, 20);
            this.lblHeadersDescription.TabIndex = 71;
            this.lblHeadersDescription.Text = "Description";
            // 
            // chkHeaders1
            // 
            this.chkHeaders1.Location = new System.Drawing.Point(10, 48);
            this.chkHeaders1.Name = "chkHeaders1";
            this.chkHeaders1.Size = new System.Drawing.Size(90, 22);
            this.chkHeaders1.TabIndex = 72;
            this.chkHeaders1.Text = "Header 1";
            this.chkHeaders1.UseVisualStyleBackColor = true;
            // 
            // txtHeadersKey1
            // 
            this.txtHeadersKey1.Location = new System.Drawing.Point(108, 48);
            this.txtHeadersKey1.Name = "txtHeadersKey1";
            this.txtHeadersKey1.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersKey1.TabIndex = 73;
            // 
            // txtHeadersValue1
            // 
            this.txtHeadersValue1.Location = new System.Drawing.Point(236, 48);
            this.txtHeadersValue1.Name = "txtHeadersValue1";
            this.txtHeadersValue1.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersValue1.TabIndex = 74;
            // 
            // txtHeadersDescription1
            // 
            this.txtHeadersDescription1.Location = new System.Drawing.Point(364, 48);
            this.txtHeadersDescription1.Name = "txtHeadersDescription1";
            this.txtHeadersDescription1.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersDescription1.TabIndex = 75;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(492, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(20, 20);
            this.label14.TabIndex = 76;
            this.label14.Text = "";
            // 
            // chkHeaders2
            // 
            this.chkHeaders2.Location = new System.Drawing.Point(10, 76);
            this.chkHeaders2.Name = "chkHeaders2";
            this.chkHeaders2.Size = new System.Drawing.Size(90, 22);
            this.chkHeaders2.TabIndex = 77;
            this.chkHeaders2.Text = "Header 2";
            this.chkHeaders2.UseVisualStyleBackColor = true;
            // 
            // txtHeadersKey2
            // 
            this.txtHeadersKey2.Location = new System.Drawing.Point(108, 76);
            this.txtHeadersKey2.Name = "txtHeadersKey2";
            this.txtHeadersKey2.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersKey2.TabIndex = 78;
            // 
            // txtHeadersValue2
            // 
            this.txtHeadersValue2.Location = new System.Drawing.Point(236, 76);
            this.txtHeadersValue2.Name = "txtHeadersValue2";
            this.txtHeadersValue2.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersValue2.TabIndex = 79;
            // 
            // txtHeadersDescription2
            // 
            this.txtHeadersDescription2.Location = new System.Drawing.Point(364, 76);
            this.txtHeadersDescription2.Name = "txtHeadersDescription2";
            this.txtHeadersDescription2.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersDescription2.TabIndex = 80;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(492, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 20);
            this.label13.TabIndex = 81;
            this.label13.Text = "";
            // 
            // chkHeaders3
            // 
            this.chkHeaders3.Location = new System.Drawing.Point(10, 104);
            this.chkHeaders3.Name = "chkHeaders3";
            this.chkHeaders3.Size = new System.Drawing.Size(90, 22);
            this.chkHeaders3.TabIndex = 82;
            this.chkHeaders3.Text = "Header 3";
            this.chkHeaders3.UseVisualStyleBackColor = true;
            // 
            // txtHeadersKey3
            // 
            this.txtHeadersKey3.Location = new System.Drawing.Point(108, 104);
            this.txtHeadersKey3.Name = "txtHeadersKey3";
            this.txtHeadersKey3.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersKey3.TabIndex = 83;
            // 
            // txtHeadersValue3
            // 
            this.txtHeadersValue3.Location = new System.Drawing.Point(236, 104);
            this.txtHeadersValue3.Name = "txtHeadersValue3";
            this.txtHeadersValue3.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersValue3.TabIndex = 84;
            // 
            // txtHeadersDescription3
            // 
            this.txtHeadersDescription3.Location = new System.Drawing.Point(364, 104);
            this.txtHeadersDescription3.Name = "txtHeadersDescription3";
            this.txtHeadersDescription3.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersDescription3.TabIndex = 85;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(492, 104);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 20);
            this.label12.TabIndex = 86;
            this.label12.Text = "";
            // 
            // chkHeaders4
            // 
            this.chkHeaders4.Location = new System.Drawing.Point(10, 132);
            this.chkHeaders4.Name = "chkHeaders4";
            this.chkHeaders4.Size = new System.Drawing.Size(90, 22);
            this.chkHeaders4.TabIndex = 87;
            this.chkHeaders4.Text = "Header 4";
            this.chkHeaders4.UseVisualStyleBackColor = true;
            // 
            // txtHeadersKey4
            // 
            this.txtHeadersKey4.Location = new System.Drawing.Point(108, 132);
            this.txtHeadersKey4.Name = "txtHeadersKey4";
            this.txtHeadersKey4.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersKey4.TabIndex = 88;
            // 
            // txtHeadersValue4
            // 
            this.txtHeadersValue4.Location = new System.Drawing.Point(236, 132);
            this.txtHeadersValue4.Name = "txtHeadersValue4";
            this.txtHeadersValue4.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersValue4.TabIndex = 89;
            // 
            // txtHeadersDescription4
            // 
            this.txtHeadersDescription4.Location = new System.Drawing.Point(364, 132);
            this.txtHeadersDescription4.Name = "txtHeadersDescription4";
            this.txtHeadersDescription4.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersDescription4.TabIndex = 90;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(492, 132);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 20);
            this.label11.TabIndex = 91;
            this.label11.Text = "";
            // 
            // chkHeaders5
            // 
            this.chkHeaders5.Location = new System.Drawing.Point(10, 160);
            this.chkHeaders5.Name = "chkHeaders5";
            this.chkHeaders5.Size = new System.Drawing.Size(90, 22);
            this.chkHeaders5.TabIndex = 92;
            this.chkHeaders5.Text = "Header 5";
            this.chkHeaders5.UseVisualStyleBackColor = true;
            // 
            // txtHeadersKey5
            // 
            this.txtHeadersKey5.Location = new System.Drawing.Point(108, 160);
            this.txtHeadersKey5.Name = "txtHeadersKey5";
            this.txtHeadersKey5.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersKey5.TabIndex = 93;
            // 
            // txtHeadersValue5
            // 
            this.txtHeadersValue5.Location = new System.Drawing.Point(236, 160);
            this.txtHeadersValue5.Name = "txtHeadersValue5";
            this.txtHeadersValue5.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersValue5.TabIndex = 94;
            // 
            // txtHeadersDescription5
            // 
            this.txtHeadersDescription5.Location = new System.Drawing.Point(364, 160);
            this.txtHeadersDescription5.Name = "txtHeadersDescription5";
            this.txtHeadersDescription5.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersDescription5.TabIndex = 95;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(492, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 20);
            this.label10.TabIndex = 96;
            this.label10.Text = "";
            // 
            // chkHeaders6
            // 
            this.chkHeaders6.Location = new System.Drawing.Point(10, 188);
            this.chkHeaders6.Name = "chkHeaders6";
            this.chkHeaders6.Size = new System.Drawing.Size(90, 22);
            this.chkHeaders6.TabIndex = 97;
            this.chkHeaders6.Text = "Header 6";
            this.chkHeaders6.UseVisualStyleBackColor = true;
            // 
            // txtHeadersKey6
            // 
            this.txtHeadersKey6.Location = new System.Drawing.Point(108, 188);
            this.txtHeadersKey6.Name = "txtHeadersKey6";
            this.txtHeadersKey6.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersKey6.TabIndex = 98;
            // 
            // txtHeadersValue6
            // 
            this.txtHeadersValue6.Location = new System.Drawing.Point(236, 188);
            this.txtHeadersValue6.Name = "txtHeadersValue6";
            this.txtHeadersValue6.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersValue6.TabIndex = 99;
            // 
            // txtHeadersDescription6
            // 
            this.txtHeadersDescription6.Location = new System.Drawing.Point(364, 188);
            this.txtHeadersDescription6.Name = "txtHeadersDescription6";
            this.txtHeadersDescription6.Size = new System.Drawing.Size(120, 22);
            this.txtHeadersDescription6.TabIndex = 100;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(492, 188);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 20);
            this.label9.TabIndex = 101;
            this.label9.Text = "";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label14sds);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(744, 422);
            this.tabPage3.TabIndex = 102;
            this.tabPage3.Text = "Body";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label14sds
            // 
            this.label14sds.Controls.Add(this.rdbNone);
            this.label14sds.Controls.Add(this.rdbRaw);
            this.label14sds.Controls.Add(this.cmbType);
            this.label14sds.Controls.Add(this.txtBodyDescription);
            this.label14sds.Location = new System.Drawing.Point(10, 10);
            this.label14sds.Name = "label14sds";
            this.label14sds.Size = new System.Drawing.Size(722, 184);
            this.label14sds.TabIndex = 103;
            this.label14sds.Text = "Body";
            // 
            // rdbNone
            // 
            this.rdbNone.Location = new System.Drawing.Point(10, 22);
            this.rdbNone.Name = "rdbNone";
            this.rdbNone.Size = new System.Drawing.Size(150, 22);
            this.rdbNone.TabIndex = 104;
            this.rdbNone.Text = "none";
            this.rdbNone.UseVisualStyleBackColor = true;
            // 
            // rdbRaw
            // 
            this.rdbRaw.Location = new System.Drawing.Point(168, 22);
            this.rdbRaw.Name = "rdbRaw";
            this.rdbRaw.Size = new System.Drawing.Size(150, 22);
            this.rdbRaw.TabIndex = 105;
            this.rdbRaw.Text = "raw";
            this.rdbRaw.UseVisualStyleBackColor = true;
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(326, 22);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(130, 24);
            this.cmbType.TabIndex = 106;
            // 
            // txtBodyDescription
            // 
            this.txtBodyDescription.Location = new System.Drawing.Point(10, 52);
            this.txtBodyDescription.Name = "txtBodyDescription";
            this.txtBodyDescription.Size = new System.Drawing.Size(700, 120);
            this.txtBodyDescription.TabIndex = 107;
            this.txtBodyDescription.Multiline = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.chkParams1);
            this.panel3.Controls.Add(this.txtParamsKey1);
            this.panel3.Controls.Add(this.txtParamsValue1);
            this.panel3.Controls.Add(this.txtParamsDescription1);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.chkParams2);
            this.panel3.Controls.Add(this.txtParamsKey2);
            this.panel3.Controls.Add(this.txtParamsValue2);
            this.panel3.Controls.Add(this.txtParamsDescription2);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.chkParams3);
            this.panel3.Controls.Add(this.txtParamsKey3);
            this.panel3.Controls.Add(this.txtParamsValue3);
            this.panel3.Controls.Add(this.txtParamsDescription3);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.chkParams4);
            this.panel3.Controls.Add(this.txtParamsKey4);
            this.panel3.Controls.Add(this.txtParamsValue4);
            this.panel3.Controls.Add(this.txtParamsDescription4);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.chkParams5);
            this.panel3.Controls.Add(this.txtParamsKey5);
            this.panel3.Controls.Add(this.txtParamsValue5);
            this.panel3.Controls.Add(this.txtParamsDescription5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.chkParams6);
            this.panel3.Controls.Add(this.txtParamsKey6);
            this.panel3.Controls.Add(this.txtParamsValue6);
            this.panel3.Controls.Add(this.txtParamsDescription6);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Location = new System.Drawing.Point(10, 200);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(524, 210);
            this.panel3.TabIndex = 108;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.TabIndex = 109;
            this.label1.Text = "Query Params";
            // 
            // chkParams1
            // 
            this.chkParams1.Location = new System.Drawing.Point(10, 36);
            this.chkParams1.Name = "chkParams1";
            this.chkParams1.Size = new System.Drawing.Size(90, 22);
            this.chkParams1.TabIndex = 110;
            this.chkParams1.Text = "Param 1";
            this.chkParams1.UseVisualStyleBackColor = true;
            // 
            // txtParamsKey1
            // 
            this.txtParamsKey1.Location = new System.Drawing.Point(108, 36);
            this.txtParamsKey1.Name = "txtParamsKey1";
            this.txtParamsKey1.Size = new System.Drawing.Size(120, 22);
            this.txtParamsKey1.TabIndex = 111;
            // 
            // txtParamsValue1
            // 
            this.txtParamsValue1.Location = new System.Drawing.Point(236, 36);
            this.txtParamsValue1.Name = "txtParamsValue1";
            this.txtParamsValue1.Size = new System.Drawing.Size(120, 22);
            this.txtParamsValue1.TabIndex = 112;
            // 
            // txtParamsDescription1
            // 
            this.txtParamsDescription1.Location = new System.Drawing.Point(364, 36);
            this.txtParamsDescription1.Name = "txtParamsDescription1";
            this.txtParamsDescription1.Size = new System.Drawing.Size(120, 22);
            this.txtParamsDescription1.TabIndex = 113;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(492, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 20);
            this.label8.TabIndex = 114;
            this.label8.Text = "";
            // 
            // chkParams2
            // 
            this.chkParams2.Location = new System.Drawing.Point(10, 64);
            this.chkParams2.Name = "chkParams2";
            this.chkParams2.Size = new System.Drawing.Size(90, 22);
            this.chkParams2.TabIndex = 115;
            this.chkParams2.Text = "Param 2";
            this.chkParams2.UseVisualStyleBackColor = true;
            // 
            // txtParamsKey2
            // 
            this.txtParamsKey2.Location = new System.Drawing.Point(108, 64);
            this.txtParamsKey2.Name = "txtParamsKey2";
            this.txtParamsKey2.Size = new System.Drawing.Size(120, 22);
            this.txtParamsKey2.TabIndex = 116;
            // 
            // txtParamsValue2
            // 
            this.txtParamsValue2.Location = new System.Drawing.Point(236, 64);
            this.txtParamsValue2.Name = "txtParamsValue2";
            this.txtParamsValue2.Size = new System.Drawing.Size(120, 22);
            this.txtParamsValue2.TabIndex = 117;
            // 
            // txtParamsDescription2
            // 
            this.txtParamsDescription2.Location = new System.Drawing.Point(364, 64);
            this.txtParamsDescription2.Name = "txtParamsDescription2";
            this.txtParamsDescription2.Size = new System.Drawing.Size(120, 22);
            this.txtParamsDescription2.TabIndex = 118;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(492, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 20);
            this.label2.TabIndex = 119;
            this.label2.Text = "";
            // 
            // chkParams3
            // 
            this.chkParams3.Location = new System.Drawing.Point(10, 92);
            this.chkParams3.Name = "chkParams3";
            this.chkParams3.Size = new System.Drawing.Size(90, 22);
            this.chkParams3.TabIndex = 120;
            this.chkParams3.Text = "Param 3";
            this.chkParams3.UseVisualStyleBackColor = true;
            // 
            // txtParamsKey3
            // 
            this.txtParamsKey3.Location = new System.Drawing.Point(108, 92);
            this.txtParamsKey3.Name = "txtParamsKey3";
            this.txtParamsKey3.Size = new System.Drawing.Size(120, 22);
            this.txtParamsKey3.TabIndex = 121;
            // 
            // txtParamsValue3
            // 
            this.txtParamsValue3.Location = new System.Drawing.Point(236, 92);
            this.txtParamsValue3.Name = "txtParamsValue3";
            this.txtParamsValue3.Size = new System.Drawing.Size(120, 22);
            this.txtParamsValue3.TabIndex = 122;
            // 
            // txtParamsDescription3
            // 
            this.txtParamsDescription3.Location = new System.Drawing.Point(364, 92);
            this.txtParamsDescription3.Name = "txtParamsDescription3";
            this.txtParamsDescription3.Size = new System.Drawing.Size(120, 22);
            this.txtParamsDescription3.TabIndex = 123;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(492, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 20);
            this.label3.TabIndex = 124;
            this.label3.Text = "";
            // 
            // chkParams4
            // 
            this.chkParams4.Location = new System.Drawing.Point(10, 120);
            this.chkParams4.Name = "chkParams4";
            this.chkParams4.Size = new System.Drawing.Size(90, 22);
            this.chkParams4.TabIndex = 125;
            this.chkParams4.Text = "Param 4";
            this.chkParams4.UseVisualStyleBackColor = true;
            // 
            // txtParamsKey4
            // 
            this.txtParamsKey4.Location = new System.Drawing.Point(108, 120);
            this.txtParamsKey4.Name = "txtParamsKey4";
            this.txtParamsKey4.Size = new System.Drawing.Size(120, 22);
            this.txtParamsKey4.TabIndex = 126;
            // 
            // txtParamsValue4
            // 
            this.txtParamsValue4.Location = new System.Drawing.Point(236, 120);
            this.txtParamsValue4.Name = "txtParamsValue4";
            this.txtParamsValue4.Size = new System.Drawing.Size(120, 22);
            this.txtParamsValue4.TabIndex = 127;
            // 
            // txtParamsDescription4
            // 
            this.txtParamsDescription4.Location = new System.Drawing.Point(364, 120);
            this.txtParamsDescription4.Name = "txtParamsDescription4";
            this.txtParamsDescription4.Size = new System.Drawing.Size(120, 22);
            this.txtParamsDescription4.TabIndex = 128;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(492, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 20);
            this.label5.TabIndex = 129;
            this.label5.Text = "";
            // 
            // chkParams5
            // 
            this.chkParams5.Location = new System.Drawing.Point(10, 148);
            this.chkParams5.Name = "chkParams5";
            this.chkParams5.Size = new System.Drawing.Size(90, 22);
            this.chkParams5.TabIndex = 130;
            this.chkParams5.Text = "Param 5";
            this.chkParams5.UseVisualStyleBackColor = true;
            // 
            // txtParamsKey5
            // 
            this.txtParamsKey5.Location = new System.Drawing.Point(108, 148);
            this.txtParamsKey5.Name = "txtParamsKey5";
            this.txtParamsKey5.Size = new System.Drawing.Size(120, 22);
            this.txtParamsKey5.TabIndex = 131;
            // 
            // txtParamsValue5
            // 
            this.txtParamsValue5.Location = new System.Drawing.Point(236, 148);
            this.txtParamsValue5.Name = "txtParamsValue5";
            this.txtParamsValue5.Size = new System.Drawing.Size(120, 22);
            this.txtParamsValue5.TabIndex = 132;
            // 
            // txtParamsDescription5
            // 
            this.txtParamsDescription5.Location = new System.Drawing.Point(364, 148);
            this.txtParamsDescription5.Name = "txtParamsDescription5";
            this.txtParamsDescription5.Size = new System.Drawing.Size(120, 22);
            this.txtParamsDescription5.TabIndex = 133;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(492, 148);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 20);
            this.label6.TabIndex = 134;
            this.label6.Text = "";
            // 
            // chkParams6
            // 
            this.chkParams6.Location = new System.Drawing.Point(10, 176);
            this.chkParams6.Name = "chkParams6";
            this.chkParams6.Size = new System.Drawing.Size(90, 22);
            this.chkParams6.TabIndex = 135;
            this.chkParams6.Text = "Param 6";
            this.chkParams6.UseVisualStyleBackColor = true;
            // 
            // txtParamsKey6
            // 
            this.txtParamsKey6.Location = new System.Drawing.Point(108, 176);
            this.txtParamsKey6.Name = "txtParamsKey6";
            this.txtParamsKey6.Size = new System.Drawing.Size(120, 22);
            this.txtParamsKey6.TabIndex = 136;
            // 
            // txtParamsValue6
            // 
            this.txtParamsValue6.Location = new System.Drawing.Point(236, 176);
            this.txtParamsValue6.Name = "txtParamsValue6";
            this.txtParamsValue6.Size = new System.Drawing.Size(120, 22);
            this.txtParamsValue6.TabIndex = 137;
            // 
            // txtParamsDescription6
            // 
            this.txtParamsDescription6.Location = new System.Drawing.Point(364, 176);
            this.txtParamsDescription6.Name = "txtParamsDescription6";
            this.txtParamsDescription6.Size = new System.Drawing.Size(120, 22);
            this.txtParamsDescription6.TabIndex = 138;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(492, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 20);
            this.label7.TabIndex = 139;
            this.label7.Text = "";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 504);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.TabIndex = 140;
            this.label4.Text = "Response";
            // 
            // lnkApiResponse
            // 
            this.lnkApiResponse.Location = new System.Drawing.Point(138, 504);
            this.lnkApiResponse.Name = "lnkApiResponse";
            this.lnkApiResponse.Size = new System.Drawing.Size(150, 20);
            this.lnkApiResponse.TabIndex = 141;
            this.lnkApiResponse.Text = "API Response";
            // 
            // txtResponse
            // 
            this.txtResponse.Location = new System.Drawing.Point(10, 530);
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.Size = new System.Drawing.Size(900, 80);
            this.txtResponse.TabIndex = 142;
            this.txtResponse.Multiline = true;
            this.txtResponse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(10, 616);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 143;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(128, 616);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 144;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 145;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblEmpCode
            // 
            this.lblEmpCode.Location = new System.Drawing.Point(0, 0);
            this.lblEmpCode.Name = "lblEmpCode";
            this.lblEmpCode.Size = new System.Drawing.Size(120, 20);
            this.lblEmpCode.TabIndex = 146;
            this.lblEmpCode.Text = "Emp Code";
            // 
            // lblOT_Rate
            // 
            this.lblOT_Rate.Location = new System.Drawing.Point(0, 0);
            this.lblOT_Rate.Name = "lblOT_Rate";
            this.lblOT_Rate.Size = new System.Drawing.Size(120, 20);
            this.lblOT_Rate.TabIndex = 147;
            this.lblOT_Rate.Text = "OT Rate";
            // 
            // lblPF_P
            // 
            this.lblPF_P.Location = new System.Drawing.Point(0, 0);
            this.lblPF_P.Name = "lblPF_P";
            this.lblPF_P.Size = new System.Drawing.Size(120, 20);
            this.lblPF_P.TabIndex = 148;
            this.lblPF_P.Text = "PF P";
            // 
            // txtppf
            // 
            this.txtppf.Location = new System.Drawing.Point(0, 0);
            this.txtppf.Name = "txtppf";
            this.txtppf.Size = new System.Drawing.Size(120, 22);
            this.txtppf.TabIndex = 149;
            // 
            // lblPPF_P
            // 
            this.lblPPF_P.Location = new System.Drawing.Point(0, 0);
            this.lblPPF_P.Name = "lblPPF_P";
            this.lblPPF_P.Size = new System.Drawing.Size(120, 20);
            this.lblPPF_P.TabIndex = 150;
            this.lblPPF_P.Text = "PPF P";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 151;
            // 
            // txtesino
            // 
            this.txtesino.Location = new System.Drawing.Point(0, 0);
            this.txtesino.Name = "txtesino";
            this.txtesino.Size = new System.Drawing.Size(120, 22);
            this.txtesino.TabIndex = 152;
            // 
            // txtpfno
            // 
            this.txtpfno.Location = new System.Drawing.Point(0, 0);
            this.txtpfno.Name = "txtpfno";
            this.txtpfno.Size = new System.Drawing.Size(120, 22);
            this.txtpfno.TabIndex = 153;
            // 
            // Label18
            // 
            this.Label18.Location = new System.Drawing.Point(0, 0);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(120, 20);
            this.Label18.TabIndex = 154;
            this.Label18.Text = "Label18";
            // 
            // Label17
            // 
            this.Label17.Location = new System.Drawing.Point(0, 0);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(120, 20);
            this.Label17.TabIndex = 155;
            this.Label17.Text = "Label17";
            // 
            // ApiData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(922, 658);
            this.Controls.Add(this.lblRequestMethod);
            this.Controls.Add(this.cmbMethod);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lnkApiResponse);
            this.Controls.Add(this.txtResponse);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Name = "ApiData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Api Data";
            this.Load += new System.EventHandler(this.ApiData_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.label14sds.ResumeLayout(false);
            this.label14sds.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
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
