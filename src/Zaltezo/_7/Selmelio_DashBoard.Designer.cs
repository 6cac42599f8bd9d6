// Selmelio_DashBoard's designer part, missing from the first commit (Selmelio_DashBoard.cs calls
// InitializeComponent). Written in its plainest working form from the other parts: the controls they declare and
// the ones they use without declaring, the realtime log server (axRealSvrOcxTcp1, opened on port 7005 in Load),
// the device test tab (tabControl1, shown by the Data Monitor menu), the live panel's timer (timer2, which runs
// realtimedata), and one menu strip that reaches every screen the dashboard opens through a handler of its own.
namespace Zaltezo._7
{
    partial class Selmelio_DashBoard
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mastersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companyMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designationMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.holidayMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveOpeningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machineSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardwareSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uSBConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.recordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.udpRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oldRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gYMManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fingerReaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadLogFromPro2KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realtimeMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realtimeDataIntegrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accessControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadTimeZOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadUserRightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proDeviceTimeZoneUserRightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accessControlReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyAccessActivityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.genrateShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.manualPunchingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyManualProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveEncashmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yealyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customizedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presentTodayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.absentTodayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lateTodayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempratureReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payrollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salarySetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salaryProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salaryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateLoanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataBaseBackupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataBackModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataInERPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.welcomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCountTotalEmp1 = new System.Windows.Forms.Label();
            this.lblCountTotalPresentEmp1 = new System.Windows.Forms.Label();
            this.lblCountTotalAbsent1 = new System.Windows.Forms.Label();
            this.lblCountTotalLAte1 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox57 = new System.Windows.Forms.PictureBox();
            this.lblemployeeName = new System.Windows.Forms.Label();
            this.lblemployeeCode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblenrollid = new System.Windows.Forms.Label();
            this.lblMachineno = new System.Windows.Forms.Label();
            this.lblintime = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.axRealSvrOcxTcp1 = new AxRealSvrOcxTcpLib.AxRealSvrOcxTcp();
            this.axRealSvrOcxTcp2 = new AxRealSvrOcxTcpLib.AxRealSvrOcxTcp();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbLocalIP = new System.Windows.Forms.ComboBox();
            this.txtUDPLocalPort = new System.Windows.Forms.TextBox();
            this.butUDPBind = new System.Windows.Forms.Button();
            this.butTCPServerBind = new System.Windows.Forms.Button();
            this.ChkTLS12 = new System.Windows.Forms.CheckBox();
            this.cmdConnType = new System.Windows.Forms.ComboBox();
            this.cmbSerialPort = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbomanhineNo = new System.Windows.Forms.ComboBox();
            this.butReadSN = new System.Windows.Forms.Button();
            this.butReadSN1 = new System.Windows.Forms.Button();
            this.cmbTCPClientList = new System.Windows.Forms.ComboBox();
            this.ComBox_DeviceList = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtmachineip = new System.Windows.Forms.TextBox();
            this.txtUDPPort = new System.Windows.Forms.TextBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblmsg = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbDownloadType = new System.Windows.Forms.ComboBox();
            this.cmbDownloadSerialNumber = new System.Windows.Forms.ComboBox();
            this.txtDownloadUserCode = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.chkByBlock = new System.Windows.Forms.CheckBox();
            this.btnDownload = new System.Windows.Forms.Button();
            this.butRecord = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.butClearCommand = new System.Windows.Forms.Button();
            this.dgvIO = new System.Windows.Forms.DataGridView();
            this.chkShowIO = new System.Windows.Forms.CheckBox();
            this.butClear = new System.Windows.Forms.Button();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axRealSvrOcxTcp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axRealSvrOcxTcp2)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIO)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mastersToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.dataMonitorToolStripMenuItem,
            this.accessControlToolStripMenuItem,
            this.attendanceToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.payrollToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.toolStripMenuItem11,
            this.toolStripMenuItem24,
            this.toolStripMenuItem20,
            this.toolStripMenuItem13,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mastersToolStripMenuItem
            // 
            this.mastersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.companyMasterToolStripMenuItem,
            this.toolStripMenuItem2,
            this.departmentMasterToolStripMenuItem,
            this.designationMasterToolStripMenuItem,
            this.employeeMasterToolStripMenuItem,
            this.categoryMasterToolStripMenuItem,
            this.holidayMasterToolStripMenuItem,
            this.shiftMasterToolStripMenuItem,
            this.leaveMasterToolStripMenuItem,
            this.leaveOpeningToolStripMenuItem});
            this.mastersToolStripMenuItem.Name = "mastersToolStripMenuItem";
            this.mastersToolStripMenuItem.Text = "Masters";
            // 
            // companyMasterToolStripMenuItem
            // 
            this.companyMasterToolStripMenuItem.Name = "companyMasterToolStripMenuItem";
            this.companyMasterToolStripMenuItem.Text = "Company";
            this.companyMasterToolStripMenuItem.Click += new System.EventHandler(this.companyMasterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Branch";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // departmentMasterToolStripMenuItem
            // 
            this.departmentMasterToolStripMenuItem.Name = "departmentMasterToolStripMenuItem";
            this.departmentMasterToolStripMenuItem.Text = "Department";
            this.departmentMasterToolStripMenuItem.Click += new System.EventHandler(this.departmentMasterToolStripMenuItem_Click);
            // 
            // designationMasterToolStripMenuItem
            // 
            this.designationMasterToolStripMenuItem.Name = "designationMasterToolStripMenuItem";
            this.designationMasterToolStripMenuItem.Text = "Designation";
            this.designationMasterToolStripMenuItem.Click += new System.EventHandler(this.designationMasterToolStripMenuItem_Click);
            // 
            // employeeMasterToolStripMenuItem
            // 
            this.employeeMasterToolStripMenuItem.Name = "employeeMasterToolStripMenuItem";
            this.employeeMasterToolStripMenuItem.Text = "Employee";
            this.employeeMasterToolStripMenuItem.Click += new System.EventHandler(this.employeeMasterToolStripMenuItem_Click);
            // 
            // categoryMasterToolStripMenuItem
            // 
            this.categoryMasterToolStripMenuItem.Name = "categoryMasterToolStripMenuItem";
            this.categoryMasterToolStripMenuItem.Text = "Employee Policy";
            this.categoryMasterToolStripMenuItem.Click += new System.EventHandler(this.categoryMasterToolStripMenuItem_Click);
            // 
            // holidayMasterToolStripMenuItem
            // 
            this.holidayMasterToolStripMenuItem.Name = "holidayMasterToolStripMenuItem";
            this.holidayMasterToolStripMenuItem.Text = "Holiday";
            this.holidayMasterToolStripMenuItem.Click += new System.EventHandler(this.holidayMasterToolStripMenuItem_Click);
            // 
            // shiftMasterToolStripMenuItem
            // 
            this.shiftMasterToolStripMenuItem.Name = "shiftMasterToolStripMenuItem";
            this.shiftMasterToolStripMenuItem.Text = "Shift";
            this.shiftMasterToolStripMenuItem.Click += new System.EventHandler(this.shiftMasterToolStripMenuItem_Click);
            // 
            // leaveMasterToolStripMenuItem
            // 
            this.leaveMasterToolStripMenuItem.Name = "leaveMasterToolStripMenuItem";
            this.leaveMasterToolStripMenuItem.Text = "Leave";
            this.leaveMasterToolStripMenuItem.Click += new System.EventHandler(this.leaveMasterToolStripMenuItem_Click);
            // 
            // leaveOpeningToolStripMenuItem
            // 
            this.leaveOpeningToolStripMenuItem.Name = "leaveOpeningToolStripMenuItem";
            this.leaveOpeningToolStripMenuItem.Text = "Leave Opening";
            this.leaveOpeningToolStripMenuItem.Click += new System.EventHandler(this.pictureBox64_Click_1);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.machineSetupToolStripMenuItem,
            this.hardwareSetupToolStripMenuItem,
            this.dataManagementToolStripMenuItem,
            this.dataTransferToolStripMenuItem,
            this.uSBConvertToolStripMenuItem,
            this.toolStripMenuItem5,
            this.recordToolStripMenuItem,
            this.udpRecordToolStripMenuItem,
            this.oldRecordToolStripMenuItem,
            this.personToolStripMenuItem,
            this.gYMManagementToolStripMenuItem,
            this.fingerReaderToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // machineSetupToolStripMenuItem
            // 
            this.machineSetupToolStripMenuItem.Name = "machineSetupToolStripMenuItem";
            this.machineSetupToolStripMenuItem.Text = "Machine Setup";
            this.machineSetupToolStripMenuItem.Click += new System.EventHandler(this.machineSetupToolStripMenuItem_Click);
            // 
            // hardwareSetupToolStripMenuItem
            // 
            this.hardwareSetupToolStripMenuItem.Name = "hardwareSetupToolStripMenuItem";
            this.hardwareSetupToolStripMenuItem.Text = "Hardware Setup";
            this.hardwareSetupToolStripMenuItem.Click += new System.EventHandler(this.hardwareSetupToolStripMenuItem_Click);
            // 
            // dataManagementToolStripMenuItem
            // 
            this.dataManagementToolStripMenuItem.Name = "dataManagementToolStripMenuItem";
            this.dataManagementToolStripMenuItem.Text = "Data Management";
            this.dataManagementToolStripMenuItem.Click += new System.EventHandler(this.label2_Click);
            // 
            // dataTransferToolStripMenuItem
            // 
            this.dataTransferToolStripMenuItem.Name = "dataTransferToolStripMenuItem";
            this.dataTransferToolStripMenuItem.Text = "Data Transfer";
            this.dataTransferToolStripMenuItem.Click += new System.EventHandler(this.dataTransferToolStripMenuItem_Click);
            // 
            // uSBConvertToolStripMenuItem
            // 
            this.uSBConvertToolStripMenuItem.Name = "uSBConvertToolStripMenuItem";
            this.uSBConvertToolStripMenuItem.Text = "USB Convert";
            this.uSBConvertToolStripMenuItem.Click += new System.EventHandler(this.uSBConvertToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "Device Password";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // recordToolStripMenuItem
            // 
            this.recordToolStripMenuItem.Name = "recordToolStripMenuItem";
            this.recordToolStripMenuItem.Text = "Records";
            this.recordToolStripMenuItem.Click += new System.EventHandler(this.butRecord_Click);
            // 
            // udpRecordToolStripMenuItem
            // 
            this.udpRecordToolStripMenuItem.Name = "udpRecordToolStripMenuItem";
            this.udpRecordToolStripMenuItem.Text = "UDP Records";
            this.udpRecordToolStripMenuItem.Click += new System.EventHandler(this.button7_Click_2);
            // 
            // oldRecordToolStripMenuItem
            // 
            this.oldRecordToolStripMenuItem.Name = "oldRecordToolStripMenuItem";
            this.oldRecordToolStripMenuItem.Text = "Old Records";
            this.oldRecordToolStripMenuItem.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // personToolStripMenuItem
            // 
            this.personToolStripMenuItem.Name = "personToolStripMenuItem";
            this.personToolStripMenuItem.Text = "Persons";
            this.personToolStripMenuItem.Click += new System.EventHandler(this.button9_Click);
            // 
            // gYMManagementToolStripMenuItem
            // 
            this.gYMManagementToolStripMenuItem.Name = "gYMManagementToolStripMenuItem";
            this.gYMManagementToolStripMenuItem.Text = "GYM Management";
            this.gYMManagementToolStripMenuItem.Click += new System.EventHandler(this.gYMManagementToolStripMenuItem_Click);
            // 
            // fingerReaderToolStripMenuItem
            // 
            this.fingerReaderToolStripMenuItem.Name = "fingerReaderToolStripMenuItem";
            this.fingerReaderToolStripMenuItem.Text = "Finger Reader";
            this.fingerReaderToolStripMenuItem.Click += new System.EventHandler(this.fingerReaderToolStripMenuItem_Click);
            // 
            // dataMonitorToolStripMenuItem
            // 
            this.dataMonitorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem,
            this.downloadLogFromPro2KToolStripMenuItem,
            this.realtimeMonitorToolStripMenuItem,
            this.realtimeDataIntegrationToolStripMenuItem});
            this.dataMonitorToolStripMenuItem.Name = "dataMonitorToolStripMenuItem";
            this.dataMonitorToolStripMenuItem.Text = "Data Monitor";
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "Device Test";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // downloadLogFromPro2KToolStripMenuItem
            // 
            this.downloadLogFromPro2KToolStripMenuItem.Name = "downloadLogFromPro2KToolStripMenuItem";
            this.downloadLogFromPro2KToolStripMenuItem.Text = "Download Log From Pro2K";
            this.downloadLogFromPro2KToolStripMenuItem.Click += new System.EventHandler(this.downloadLogFromPro2KToolStripMenuItem_Click);
            // 
            // realtimeMonitorToolStripMenuItem
            // 
            this.realtimeMonitorToolStripMenuItem.Name = "realtimeMonitorToolStripMenuItem";
            this.realtimeMonitorToolStripMenuItem.Text = "Realtime Monitor";
            this.realtimeMonitorToolStripMenuItem.Click += new System.EventHandler(this.realtimeMonitorToolStripMenuItem_Click);
            // 
            // realtimeDataIntegrationToolStripMenuItem
            // 
            this.realtimeDataIntegrationToolStripMenuItem.Name = "realtimeDataIntegrationToolStripMenuItem";
            this.realtimeDataIntegrationToolStripMenuItem.Text = "Realtime Data Integration";
            this.realtimeDataIntegrationToolStripMenuItem.Click += new System.EventHandler(this.realtimeDataIntegrationToolStripMenuItem_Click);
            // 
            // accessControlToolStripMenuItem
            // 
            this.accessControlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadTimeZOneToolStripMenuItem,
            this.uploadUserRightsToolStripMenuItem,
            this.proDeviceTimeZoneUserRightsToolStripMenuItem,
            this.timeGroupToolStripMenuItem,
            this.accessControlReportToolStripMenuItem,
            this.toolStripMenuItem3,
            this.dailyAccessActivityToolStripMenuItem});
            this.accessControlToolStripMenuItem.Name = "accessControlToolStripMenuItem";
            this.accessControlToolStripMenuItem.Text = "Access Control";
            // 
            // uploadTimeZOneToolStripMenuItem
            // 
            this.uploadTimeZOneToolStripMenuItem.Name = "uploadTimeZOneToolStripMenuItem";
            this.uploadTimeZOneToolStripMenuItem.Text = "Upload Time Zone";
            this.uploadTimeZOneToolStripMenuItem.Click += new System.EventHandler(this.uploadTimeZOneToolStripMenuItem_Click);
            // 
            // uploadUserRightsToolStripMenuItem
            // 
            this.uploadUserRightsToolStripMenuItem.Name = "uploadUserRightsToolStripMenuItem";
            this.uploadUserRightsToolStripMenuItem.Text = "Upload User Rights";
            this.uploadUserRightsToolStripMenuItem.Click += new System.EventHandler(this.uploadUserRightsToolStripMenuItem_Click);
            // 
            // proDeviceTimeZoneUserRightsToolStripMenuItem
            // 
            this.proDeviceTimeZoneUserRightsToolStripMenuItem.Name = "proDeviceTimeZoneUserRightsToolStripMenuItem";
            this.proDeviceTimeZoneUserRightsToolStripMenuItem.Text = "Pro Device Time Zone / User Rights";
            this.proDeviceTimeZoneUserRightsToolStripMenuItem.Click += new System.EventHandler(this.proDeviceTimeZoneUserRightsToolStripMenuItem_Click);
            // 
            // timeGroupToolStripMenuItem
            // 
            this.timeGroupToolStripMenuItem.Name = "timeGroupToolStripMenuItem";
            this.timeGroupToolStripMenuItem.Text = "Time Group";
            this.timeGroupToolStripMenuItem.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // accessControlReportToolStripMenuItem
            // 
            this.accessControlReportToolStripMenuItem.Name = "accessControlReportToolStripMenuItem";
            this.accessControlReportToolStripMenuItem.Text = "Daily Access Report";
            this.accessControlReportToolStripMenuItem.Click += new System.EventHandler(this.accessControlReportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "Monthly Access Report";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // dailyAccessActivityToolStripMenuItem
            // 
            this.dailyAccessActivityToolStripMenuItem.Name = "dailyAccessActivityToolStripMenuItem";
            this.dailyAccessActivityToolStripMenuItem.Text = "Daily Access Activity";
            this.dailyAccessActivityToolStripMenuItem.Click += new System.EventHandler(this.pictureBox53_Click);
            // 
            // attendanceToolStripMenuItem
            // 
            this.attendanceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.genrateShiftToolStripMenuItem,
            this.toolStripMenuItem8,
            this.toolStripMenuItem10,
            this.manualPunchingToolStripMenuItem,
            this.toolStripMenuItem7,
            this.dailyManualProcessToolStripMenuItem,
            this.toolStripMenuItem6,
            this.leaveEncashmentToolStripMenuItem});
            this.attendanceToolStripMenuItem.Name = "attendanceToolStripMenuItem";
            this.attendanceToolStripMenuItem.Text = "Attendance";
            // 
            // genrateShiftToolStripMenuItem
            // 
            this.genrateShiftToolStripMenuItem.Name = "genrateShiftToolStripMenuItem";
            this.genrateShiftToolStripMenuItem.Text = "Generate Shift";
            this.genrateShiftToolStripMenuItem.Click += new System.EventHandler(this.genrateShiftToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "Roster Shift";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Text = "Shift Change";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // manualPunchingToolStripMenuItem
            // 
            this.manualPunchingToolStripMenuItem.Name = "manualPunchingToolStripMenuItem";
            this.manualPunchingToolStripMenuItem.Text = "Manual Punching";
            this.manualPunchingToolStripMenuItem.Click += new System.EventHandler(this.manualPunchingToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "Mustered Manual Punch";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // dailyManualProcessToolStripMenuItem
            // 
            this.dailyManualProcessToolStripMenuItem.Name = "dailyManualProcessToolStripMenuItem";
            this.dailyManualProcessToolStripMenuItem.Text = "Daily Manual Process";
            this.dailyManualProcessToolStripMenuItem.Click += new System.EventHandler(this.dailyManualProcessToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Text = "Leave Application";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // leaveEncashmentToolStripMenuItem
            // 
            this.leaveEncashmentToolStripMenuItem.Name = "leaveEncashmentToolStripMenuItem";
            this.leaveEncashmentToolStripMenuItem.Text = "Leave Encashment";
            this.leaveEncashmentToolStripMenuItem.Click += new System.EventHandler(this.leaveEncashmentToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dailyReportToolStripMenuItem,
            this.monthlyReportToolStripMenuItem,
            this.yealyReportToolStripMenuItem,
            this.otherReportToolStripMenuItem,
            this.customizedReportToolStripMenuItem,
            this.presentTodayToolStripMenuItem,
            this.absentTodayToolStripMenuItem,
            this.lateTodayToolStripMenuItem,
            this.tempratureReportToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Reports";
            // 
            // dailyReportToolStripMenuItem
            // 
            this.dailyReportToolStripMenuItem.Name = "dailyReportToolStripMenuItem";
            this.dailyReportToolStripMenuItem.Text = "Daily Report";
            this.dailyReportToolStripMenuItem.Click += new System.EventHandler(this.dailyReportToolStripMenuItem_Click);
            // 
            // monthlyReportToolStripMenuItem
            // 
            this.monthlyReportToolStripMenuItem.Name = "monthlyReportToolStripMenuItem";
            this.monthlyReportToolStripMenuItem.Text = "Monthly Report";
            this.monthlyReportToolStripMenuItem.Click += new System.EventHandler(this.monthlyReportToolStripMenuItem_Click);
            // 
            // yealyReportToolStripMenuItem
            // 
            this.yealyReportToolStripMenuItem.Name = "yealyReportToolStripMenuItem";
            this.yealyReportToolStripMenuItem.Text = "Yearly Report";
            this.yealyReportToolStripMenuItem.Click += new System.EventHandler(this.yealyReportToolStripMenuItem_Click);
            // 
            // otherReportToolStripMenuItem
            // 
            this.otherReportToolStripMenuItem.Name = "otherReportToolStripMenuItem";
            this.otherReportToolStripMenuItem.Text = "Master Report";
            this.otherReportToolStripMenuItem.Click += new System.EventHandler(this.otherReportToolStripMenuItem_Click);
            // 
            // customizedReportToolStripMenuItem
            // 
            this.customizedReportToolStripMenuItem.Name = "customizedReportToolStripMenuItem";
            this.customizedReportToolStripMenuItem.Text = "Customized Report";
            this.customizedReportToolStripMenuItem.Click += new System.EventHandler(this.customizedReportToolStripMenuItem_Click);
            // 
            // presentTodayToolStripMenuItem
            // 
            this.presentTodayToolStripMenuItem.Name = "presentTodayToolStripMenuItem";
            this.presentTodayToolStripMenuItem.Text = "Present Today";
            this.presentTodayToolStripMenuItem.Click += new System.EventHandler(this.pictureBox5_Click_2);
            // 
            // absentTodayToolStripMenuItem
            // 
            this.absentTodayToolStripMenuItem.Name = "absentTodayToolStripMenuItem";
            this.absentTodayToolStripMenuItem.Text = "Absent Today";
            this.absentTodayToolStripMenuItem.Click += new System.EventHandler(this.pictureBox6_Click_2);
            // 
            // lateTodayToolStripMenuItem
            // 
            this.lateTodayToolStripMenuItem.Name = "lateTodayToolStripMenuItem";
            this.lateTodayToolStripMenuItem.Text = "Late Today";
            this.lateTodayToolStripMenuItem.Click += new System.EventHandler(this.pictureBox9_Click_2);
            // 
            // tempratureReportToolStripMenuItem
            // 
            this.tempratureReportToolStripMenuItem.Name = "tempratureReportToolStripMenuItem";
            this.tempratureReportToolStripMenuItem.Text = "Temperature Report";
            this.tempratureReportToolStripMenuItem.Click += new System.EventHandler(this.tempratureReportToolStripMenuItem_Click);
            // 
            // payrollToolStripMenuItem
            // 
            this.payrollToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salarySetupToolStripMenuItem,
            this.salaryProcessToolStripMenuItem,
            this.salaryReportToolStripMenuItem,
            this.updateLoanToolStripMenuItem});
            this.payrollToolStripMenuItem.Name = "payrollToolStripMenuItem";
            this.payrollToolStripMenuItem.Text = "Payroll";
            // 
            // salarySetupToolStripMenuItem
            // 
            this.salarySetupToolStripMenuItem.Name = "salarySetupToolStripMenuItem";
            this.salarySetupToolStripMenuItem.Text = "Salary Setup";
            this.salarySetupToolStripMenuItem.Click += new System.EventHandler(this.salarySetupToolStripMenuItem_Click);
            // 
            // salaryProcessToolStripMenuItem
            // 
            this.salaryProcessToolStripMenuItem.Name = "salaryProcessToolStripMenuItem";
            this.salaryProcessToolStripMenuItem.Text = "Salary Process";
            this.salaryProcessToolStripMenuItem.Click += new System.EventHandler(this.salaryProcessToolStripMenuItem_Click);
            // 
            // salaryReportToolStripMenuItem
            // 
            this.salaryReportToolStripMenuItem.Name = "salaryReportToolStripMenuItem";
            this.salaryReportToolStripMenuItem.Text = "Salary Report";
            this.salaryReportToolStripMenuItem.Click += new System.EventHandler(this.salaryReportToolStripMenuItem_Click);
            // 
            // updateLoanToolStripMenuItem
            // 
            this.updateLoanToolStripMenuItem.Name = "updateLoanToolStripMenuItem";
            this.updateLoanToolStripMenuItem.Text = "Loan";
            this.updateLoanToolStripMenuItem.Click += new System.EventHandler(this.updateLoanToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManagerToolStripMenuItem,
            this.dataBaseBackupToolStripMenuItem,
            this.toolStripMenuItem4,
            this.dataBackModeToolStripMenuItem,
            this.exportDataInERPToolStripMenuItem,
            this.welcomeToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // userManagerToolStripMenuItem
            // 
            this.userManagerToolStripMenuItem.Name = "userManagerToolStripMenuItem";
            this.userManagerToolStripMenuItem.Text = "User Manager";
            this.userManagerToolStripMenuItem.Click += new System.EventHandler(this.userManagerToolStripMenuItem_Click);
            // 
            // dataBaseBackupToolStripMenuItem
            // 
            this.dataBaseBackupToolStripMenuItem.Name = "dataBaseBackupToolStripMenuItem";
            this.dataBaseBackupToolStripMenuItem.Text = "Mail Settings";
            this.dataBaseBackupToolStripMenuItem.Click += new System.EventHandler(this.dataBaseBackupToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "SMS Settings";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // dataBackModeToolStripMenuItem
            // 
            this.dataBackModeToolStripMenuItem.Name = "dataBackModeToolStripMenuItem";
            this.dataBackModeToolStripMenuItem.Text = "Database";
            this.dataBackModeToolStripMenuItem.Click += new System.EventHandler(this.dataBackModeToolStripMenuItem_Click);
            // 
            // exportDataInERPToolStripMenuItem
            // 
            this.exportDataInERPToolStripMenuItem.Name = "exportDataInERPToolStripMenuItem";
            this.exportDataInERPToolStripMenuItem.Text = "Export Data In ERP";
            this.exportDataInERPToolStripMenuItem.Click += new System.EventHandler(this.exportDataInERPToolStripMenuItem_Click);
            // 
            // welcomeToolStripMenuItem
            // 
            this.welcomeToolStripMenuItem.Name = "welcomeToolStripMenuItem";
            this.welcomeToolStripMenuItem.Text = "Welcome";
            this.welcomeToolStripMenuItem.Click += new System.EventHandler(this.pictureBox20_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Text = "";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Text = "";
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Text = "";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Text = "";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SteelBlue;
            this.panel6.Controls.Add(this.pictureBox2);
            this.panel6.Location = new System.Drawing.Point(0, 24);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1024, 58);
            this.panel6.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(894, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 56);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Total Employees";
            // 
            // lblCountTotalEmp1
            // 
            this.lblCountTotalEmp1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCountTotalEmp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblCountTotalEmp1.Location = new System.Drawing.Point(30, 128);
            this.lblCountTotalEmp1.Name = "lblCountTotalEmp1";
            this.lblCountTotalEmp1.Size = new System.Drawing.Size(150, 36);
            this.lblCountTotalEmp1.TabIndex = 3;
            this.lblCountTotalEmp1.Text = "0";
            this.lblCountTotalEmp1.Click += new System.EventHandler(this.lblCountTotalEmp1_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Present";
            // 
            // lblCountTotalPresentEmp1
            // 
            this.lblCountTotalPresentEmp1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCountTotalPresentEmp1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblCountTotalPresentEmp1.ForeColor = System.Drawing.Color.Green;
            this.lblCountTotalPresentEmp1.Location = new System.Drawing.Point(30, 198);
            this.lblCountTotalPresentEmp1.Name = "lblCountTotalPresentEmp1";
            this.lblCountTotalPresentEmp1.Size = new System.Drawing.Size(150, 36);
            this.lblCountTotalPresentEmp1.TabIndex = 5;
            this.lblCountTotalPresentEmp1.Text = "0";
            this.lblCountTotalPresentEmp1.Click += new System.EventHandler(this.lblCountTotalPresentEmp1_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(30, 250);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Absent";
            // 
            // lblCountTotalAbsent1
            // 
            this.lblCountTotalAbsent1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCountTotalAbsent1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblCountTotalAbsent1.ForeColor = System.Drawing.Color.Red;
            this.lblCountTotalAbsent1.Location = new System.Drawing.Point(30, 268);
            this.lblCountTotalAbsent1.Name = "lblCountTotalAbsent1";
            this.lblCountTotalAbsent1.Size = new System.Drawing.Size(150, 36);
            this.lblCountTotalAbsent1.TabIndex = 7;
            this.lblCountTotalAbsent1.Text = "0";
            this.lblCountTotalAbsent1.Click += new System.EventHandler(this.lblCountTotalAbsent1_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 320);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Late";
            // 
            // lblCountTotalLAte1
            // 
            this.lblCountTotalLAte1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCountTotalLAte1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblCountTotalLAte1.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblCountTotalLAte1.Location = new System.Drawing.Point(30, 338);
            this.lblCountTotalLAte1.Name = "lblCountTotalLAte1";
            this.lblCountTotalLAte1.Size = new System.Drawing.Size(150, 36);
            this.lblCountTotalLAte1.TabIndex = 9;
            this.lblCountTotalLAte1.Text = "0";
            this.lblCountTotalLAte1.Click += new System.EventHandler(this.lblCountTotalLAte1_Click);
            // 
            // button5
            // 
            this.button5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.button5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button5.Location = new System.Drawing.Point(30, 400);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(20, 20);
            this.button5.TabIndex = 10;
            this.button5.TabStop = false;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label17.Location = new System.Drawing.Point(53, 403);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 13);
            this.label17.TabIndex = 11;
            this.label17.Text = "Salary Report";
            this.label17.Click += new System.EventHandler(this.label17_Click_1);
            // 
            // pictureBox13
            // 
            this.pictureBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox13.Location = new System.Drawing.Point(180, 400);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(20, 20);
            this.pictureBox13.TabIndex = 12;
            this.pictureBox13.TabStop = false;
            this.pictureBox13.Click += new System.EventHandler(this.pictureBox13_Click_2);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label18.Location = new System.Drawing.Point(203, 403);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "Exit";
            this.label18.Click += new System.EventHandler(this.label18_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(30, 440);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 28);
            this.button1.TabIndex = 14;
            this.button1.Text = "Time Group";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(150, 440);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 28);
            this.button2.TabIndex = 15;
            this.button2.Text = "Person";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.pictureBox57);
            this.panel4.Controls.Add(this.lblemployeeName);
            this.panel4.Controls.Add(this.lblemployeeCode);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.lblenrollid);
            this.panel4.Controls.Add(this.lblMachineno);
            this.panel4.Controls.Add(this.lblintime);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.pictureBox3);
            this.panel4.Controls.Add(this.axRealSvrOcxTcp1);
            this.panel4.Controls.Add(this.axRealSvrOcxTcp2);
            this.panel4.Location = new System.Drawing.Point(660, 400);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(360, 230);
            this.panel4.TabIndex = 16;
            // 
            // pictureBox57
            // 
            this.pictureBox57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox57.Location = new System.Drawing.Point(8, 8);
            this.pictureBox57.Name = "pictureBox57";
            this.pictureBox57.Size = new System.Drawing.Size(120, 140);
            this.pictureBox57.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox57.TabIndex = 0;
            this.pictureBox57.TabStop = false;
            // 
            // lblemployeeName
            // 
            this.lblemployeeName.AutoSize = true;
            this.lblemployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblemployeeName.Location = new System.Drawing.Point(140, 8);
            this.lblemployeeName.Name = "lblemployeeName";
            this.lblemployeeName.Size = new System.Drawing.Size(0, 17);
            this.lblemployeeName.TabIndex = 1;
            // 
            // lblemployeeCode
            // 
            this.lblemployeeCode.AutoSize = true;
            this.lblemployeeCode.Location = new System.Drawing.Point(140, 34);
            this.lblemployeeCode.Name = "lblemployeeCode";
            this.lblemployeeCode.Size = new System.Drawing.Size(0, 13);
            this.lblemployeeCode.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(140, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(140, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 4;
            // 
            // lblenrollid
            // 
            this.lblenrollid.AutoSize = true;
            this.lblenrollid.Location = new System.Drawing.Point(140, 100);
            this.lblenrollid.Name = "lblenrollid";
            this.lblenrollid.Size = new System.Drawing.Size(0, 13);
            this.lblenrollid.TabIndex = 5;
            // 
            // lblMachineno
            // 
            this.lblMachineno.AutoSize = true;
            this.lblMachineno.Location = new System.Drawing.Point(140, 122);
            this.lblMachineno.Name = "lblMachineno";
            this.lblMachineno.Size = new System.Drawing.Size(0, 13);
            this.lblMachineno.TabIndex = 6;
            // 
            // lblintime
            // 
            this.lblintime.AutoSize = true;
            this.lblintime.Location = new System.Drawing.Point(140, 144);
            this.lblintime.Name = "lblintime";
            this.lblintime.Size = new System.Drawing.Size(0, 13);
            this.lblintime.TabIndex = 7;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Blue;
            this.label25.Location = new System.Drawing.Point(8, 160);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(67, 13);
            this.label25.TabIndex = 8;
            this.label25.Text = "Temperature";
            this.label25.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.label24.ForeColor = System.Drawing.Color.Blue;
            this.label24.Location = new System.Drawing.Point(8, 180);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(0, 24);
            this.label24.TabIndex = 9;
            this.label24.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Red;
            this.pictureBox3.Location = new System.Drawing.Point(140, 180);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // axRealSvrOcxTcp1
            // 
            this.axRealSvrOcxTcp1.Enabled = true;
            this.axRealSvrOcxTcp1.Location = new System.Drawing.Point(320, 190);
            this.axRealSvrOcxTcp1.Name = "axRealSvrOcxTcp1";
            this.axRealSvrOcxTcp1.Size = new System.Drawing.Size(32, 32);
            this.axRealSvrOcxTcp1.TabIndex = 11;
            this.axRealSvrOcxTcp1.Visible = false;
            this.axRealSvrOcxTcp1.OnReceiveGLogDataExtend += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogDataExtendEventHandler(this.axRealSvrOcxTcp1_OnReceiveGLogDataExtend);
            this.axRealSvrOcxTcp1.OnReceiveGLogTextAndImage += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEventHandler(this.axRealSvrOcxTcp1_OnReceiveGLogTextAndImage);
            this.axRealSvrOcxTcp1.OnReceiveGLogTextOnDoorOpen += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextOnDoorOpenEventHandler(this.axRealSvrOcxTcp1_OnReceiveGLogTextOnDoorOpen);
            // 
            // axRealSvrOcxTcp2
            // 
            this.axRealSvrOcxTcp2.Enabled = true;
            this.axRealSvrOcxTcp2.Location = new System.Drawing.Point(280, 190);
            this.axRealSvrOcxTcp2.Name = "axRealSvrOcxTcp2";
            this.axRealSvrOcxTcp2.Size = new System.Drawing.Size(32, 32);
            this.axRealSvrOcxTcp2.TabIndex = 12;
            this.axRealSvrOcxTcp2.Visible = false;
            this.axRealSvrOcxTcp2.OnReceiveGLogTextAndImage += new AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEventHandler(this.axRealSvrOcxTcp2_OnReceiveGLogTextAndImage);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Location = new System.Drawing.Point(290, 90);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(720, 300);
            this.tabControl1.TabIndex = 17;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.cmbLocalIP);
            this.tabPage6.Controls.Add(this.txtUDPLocalPort);
            this.tabPage6.Controls.Add(this.butUDPBind);
            this.tabPage6.Controls.Add(this.butTCPServerBind);
            this.tabPage6.Controls.Add(this.ChkTLS12);
            this.tabPage6.Controls.Add(this.cmdConnType);
            this.tabPage6.Controls.Add(this.cmbSerialPort);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.cbomanhineNo);
            this.tabPage6.Controls.Add(this.butReadSN);
            this.tabPage6.Controls.Add(this.butReadSN1);
            this.tabPage6.Controls.Add(this.cmbTCPClientList);
            this.tabPage6.Controls.Add(this.ComBox_DeviceList);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.txtmachineip);
            this.tabPage6.Controls.Add(this.txtUDPPort);
            this.tabPage6.Controls.Add(this.txtSN);
            this.tabPage6.Controls.Add(this.txtPassword);
            this.tabPage6.Controls.Add(this.lblmsg);
            this.tabPage6.Controls.Add(this.button3);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Controls.Add(this.cmbDownloadType);
            this.tabPage6.Controls.Add(this.cmbDownloadSerialNumber);
            this.tabPage6.Controls.Add(this.txtDownloadUserCode);
            this.tabPage6.Controls.Add(this.textBox1);
            this.tabPage6.Controls.Add(this.textBox2);
            this.tabPage6.Controls.Add(this.chkByBlock);
            this.tabPage6.Controls.Add(this.btnDownload);
            this.tabPage6.Controls.Add(this.butRecord);
            this.tabPage6.Controls.Add(this.button10);
            this.tabPage6.Controls.Add(this.pictureBox20);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(712, 274);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "Device Test";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Local IP / Port";
            // 
            // cmbLocalIP
            // 
            this.cmbLocalIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalIP.Location = new System.Drawing.Point(100, 8);
            this.cmbLocalIP.Name = "cmbLocalIP";
            this.cmbLocalIP.Size = new System.Drawing.Size(130, 21);
            this.cmbLocalIP.TabIndex = 1;
            // 
            // txtUDPLocalPort
            // 
            this.txtUDPLocalPort.Location = new System.Drawing.Point(236, 8);
            this.txtUDPLocalPort.Name = "txtUDPLocalPort";
            this.txtUDPLocalPort.Size = new System.Drawing.Size(60, 20);
            this.txtUDPLocalPort.TabIndex = 2;
            // 
            // butUDPBind
            // 
            this.butUDPBind.Location = new System.Drawing.Point(302, 6);
            this.butUDPBind.Name = "butUDPBind";
            this.butUDPBind.Size = new System.Drawing.Size(100, 24);
            this.butUDPBind.TabIndex = 3;
            this.butUDPBind.Text = "Enable service";
            this.butUDPBind.UseVisualStyleBackColor = true;
            this.butUDPBind.Click += new System.EventHandler(this.butUDPBind_Click);
            // 
            // butTCPServerBind
            // 
            this.butTCPServerBind.Location = new System.Drawing.Point(408, 6);
            this.butTCPServerBind.Name = "butTCPServerBind";
            this.butTCPServerBind.Size = new System.Drawing.Size(100, 24);
            this.butTCPServerBind.TabIndex = 4;
            this.butTCPServerBind.Text = "TCP server";
            this.butTCPServerBind.UseVisualStyleBackColor = true;
            this.butTCPServerBind.Click += new System.EventHandler(this.butTCPServerBind_Click);
            // 
            // ChkTLS12
            // 
            this.ChkTLS12.AutoSize = true;
            this.ChkTLS12.Location = new System.Drawing.Point(514, 10);
            this.ChkTLS12.Name = "ChkTLS12";
            this.ChkTLS12.Size = new System.Drawing.Size(64, 17);
            this.ChkTLS12.TabIndex = 5;
            this.ChkTLS12.Text = "TLS 1.2";
            this.ChkTLS12.UseVisualStyleBackColor = true;
            // 
            // cmdConnType
            // 
            this.cmdConnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdConnType.Location = new System.Drawing.Point(584, 8);
            this.cmdConnType.Name = "cmdConnType";
            this.cmdConnType.Size = new System.Drawing.Size(56, 21);
            this.cmdConnType.TabIndex = 6;
            // 
            // cmbSerialPort
            // 
            this.cmbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialPort.Location = new System.Drawing.Point(646, 8);
            this.cmbSerialPort.Name = "cmbSerialPort";
            this.cmbSerialPort.Size = new System.Drawing.Size(56, 21);
            this.cmbSerialPort.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Machine No";
            // 
            // cbomanhineNo
            // 
            this.cbomanhineNo.Location = new System.Drawing.Point(100, 40);
            this.cbomanhineNo.Name = "cbomanhineNo";
            this.cbomanhineNo.Size = new System.Drawing.Size(130, 21);
            this.cbomanhineNo.TabIndex = 9;
            this.cbomanhineNo.SelectedIndexChanged += new System.EventHandler(this.cbomanhineNo_SelectedIndexChanged);
            // 
            // butReadSN
            // 
            this.butReadSN.Location = new System.Drawing.Point(236, 38);
            this.butReadSN.Name = "butReadSN";
            this.butReadSN.Size = new System.Drawing.Size(100, 24);
            this.butReadSN.TabIndex = 10;
            this.butReadSN.Text = "Connect";
            this.butReadSN.UseVisualStyleBackColor = true;
            this.butReadSN.Click += new System.EventHandler(this.butReadSN_Click_1);
            // 
            // butReadSN1
            // 
            this.butReadSN1.Location = new System.Drawing.Point(236, 38);
            this.butReadSN1.Name = "butReadSN1";
            this.butReadSN1.Size = new System.Drawing.Size(100, 24);
            this.butReadSN1.TabIndex = 11;
            this.butReadSN1.Text = "Connect";
            this.butReadSN1.UseVisualStyleBackColor = true;
            this.butReadSN1.Visible = false;
            this.butReadSN1.Click += new System.EventHandler(this.butReadSN_Click);
            // 
            // cmbTCPClientList
            // 
            this.cmbTCPClientList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTCPClientList.Location = new System.Drawing.Point(342, 40);
            this.cmbTCPClientList.Name = "cmbTCPClientList";
            this.cmbTCPClientList.Size = new System.Drawing.Size(170, 21);
            this.cmbTCPClientList.TabIndex = 12;
            // 
            // ComBox_DeviceList
            // 
            this.ComBox_DeviceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComBox_DeviceList.Location = new System.Drawing.Point(518, 40);
            this.ComBox_DeviceList.Name = "ComBox_DeviceList";
            this.ComBox_DeviceList.Size = new System.Drawing.Size(184, 21);
            this.ComBox_DeviceList.TabIndex = 13;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(86, 13);
            this.label13.TabIndex = 14;
            this.label13.Text = "IP / Port / SN / Pwd";
            // 
            // txtmachineip
            // 
            this.txtmachineip.Location = new System.Drawing.Point(100, 72);
            this.txtmachineip.Name = "txtmachineip";
            this.txtmachineip.Size = new System.Drawing.Size(130, 20);
            this.txtmachineip.TabIndex = 15;
            // 
            // txtUDPPort
            // 
            this.txtUDPPort.Location = new System.Drawing.Point(236, 72);
            this.txtUDPPort.Name = "txtUDPPort";
            this.txtUDPPort.Size = new System.Drawing.Size(60, 20);
            this.txtUDPPort.TabIndex = 16;
            // 
            // txtSN
            // 
            this.txtSN.Location = new System.Drawing.Point(302, 72);
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(150, 20);
            this.txtSN.TabIndex = 17;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(458, 72);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(80, 20);
            this.txtPassword.TabIndex = 18;
            this.txtPassword.Text = "FFFFFFFF";
            // 
            // lblmsg
            // 
            this.lblmsg.AutoSize = true;
            this.lblmsg.ForeColor = System.Drawing.Color.Blue;
            this.lblmsg.Location = new System.Drawing.Point(8, 104);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(0, 13);
            this.lblmsg.TabIndex = 19;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(302, 100);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(150, 24);
            this.button3.TabIndex = 20;
            this.button3.Text = "Watch / Record Push";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_2);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 140);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 13);
            this.label14.TabIndex = 21;
            this.label14.Text = "Download";
            // 
            // cmbDownloadType
            // 
            this.cmbDownloadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDownloadType.Location = new System.Drawing.Point(100, 136);
            this.cmbDownloadType.Name = "cmbDownloadType";
            this.cmbDownloadType.Size = new System.Drawing.Size(196, 21);
            this.cmbDownloadType.TabIndex = 22;
            this.cmbDownloadType.SelectedIndexChanged += new System.EventHandler(this.cmbDownloadType_SelectedIndexChanged);
            // 
            // cmbDownloadSerialNumber
            // 
            this.cmbDownloadSerialNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDownloadSerialNumber.Location = new System.Drawing.Point(302, 136);
            this.cmbDownloadSerialNumber.Name = "cmbDownloadSerialNumber";
            this.cmbDownloadSerialNumber.Size = new System.Drawing.Size(60, 21);
            this.cmbDownloadSerialNumber.TabIndex = 23;
            // 
            // txtDownloadUserCode
            // 
            this.txtDownloadUserCode.Location = new System.Drawing.Point(368, 136);
            this.txtDownloadUserCode.Name = "txtDownloadUserCode";
            this.txtDownloadUserCode.Size = new System.Drawing.Size(84, 20);
            this.txtDownloadUserCode.TabIndex = 24;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(458, 136);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(80, 20);
            this.textBox1.TabIndex = 25;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(544, 136);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 20);
            this.textBox2.TabIndex = 26;
            // 
            // chkByBlock
            // 
            this.chkByBlock.AutoSize = true;
            this.chkByBlock.Location = new System.Drawing.Point(630, 138);
            this.chkByBlock.Name = "chkByBlock";
            this.chkByBlock.Size = new System.Drawing.Size(66, 17);
            this.chkByBlock.TabIndex = 27;
            this.chkByBlock.Text = "By block";
            this.chkByBlock.UseVisualStyleBackColor = true;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(100, 166);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 24);
            this.btnDownload.TabIndex = 28;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // butRecord
            // 
            this.butRecord.Location = new System.Drawing.Point(206, 166);
            this.butRecord.Name = "butRecord";
            this.butRecord.Size = new System.Drawing.Size(100, 24);
            this.butRecord.TabIndex = 29;
            this.butRecord.Text = "Records";
            this.butRecord.UseVisualStyleBackColor = true;
            this.butRecord.Click += new System.EventHandler(this.butRecord_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(312, 166);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(100, 24);
            this.button10.TabIndex = 30;
            this.button10.Text = "Test punch";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // pictureBox20
            // 
            this.pictureBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox20.Location = new System.Drawing.Point(682, 244);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(20, 20);
            this.pictureBox20.TabIndex = 31;
            this.pictureBox20.TabStop = false;
            this.pictureBox20.Click += new System.EventHandler(this.pictureBox20_Click_2);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.dgvResult);
            this.tabPage7.Controls.Add(this.butClearCommand);
            this.tabPage7.Controls.Add(this.dgvIO);
            this.tabPage7.Controls.Add(this.chkShowIO);
            this.tabPage7.Controls.Add(this.butClear);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(712, 274);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "Log";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.ColumnCount = 6;
            this.dgvResult.Columns[0].HeaderText = "Title";
            this.dgvResult.Columns[1].HeaderText = "Content";
            this.dgvResult.Columns[2].HeaderText = "SN";
            this.dgvResult.Columns[3].HeaderText = "Remote";
            this.dgvResult.Columns[4].HeaderText = "Time";
            this.dgvResult.Columns[5].HeaderText = "Time (ms)";
            this.dgvResult.Location = new System.Drawing.Point(6, 6);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowHeadersVisible = false;
            this.dgvResult.Size = new System.Drawing.Size(594, 126);
            this.dgvResult.TabIndex = 0;
            // 
            // butClearCommand
            // 
            this.butClearCommand.Location = new System.Drawing.Point(606, 6);
            this.butClearCommand.Name = "butClearCommand";
            this.butClearCommand.Size = new System.Drawing.Size(100, 24);
            this.butClearCommand.TabIndex = 1;
            this.butClearCommand.Text = "Clear";
            this.butClearCommand.UseVisualStyleBackColor = true;
            this.butClearCommand.Click += new System.EventHandler(this.butClearCommand_Click);
            // 
            // dgvIO
            // 
            this.dgvIO.AllowUserToAddRows = false;
            this.dgvIO.ColumnCount = 6;
            this.dgvIO.Columns[0].HeaderText = "Title";
            this.dgvIO.Columns[1].HeaderText = "Content";
            this.dgvIO.Columns[2].HeaderText = "Type";
            this.dgvIO.Columns[3].HeaderText = "Time";
            this.dgvIO.Columns[4].HeaderText = "Remote";
            this.dgvIO.Columns[5].HeaderText = "Local";
            this.dgvIO.Location = new System.Drawing.Point(6, 140);
            this.dgvIO.Name = "dgvIO";
            this.dgvIO.ReadOnly = true;
            this.dgvIO.RowHeadersVisible = false;
            this.dgvIO.Size = new System.Drawing.Size(594, 126);
            this.dgvIO.TabIndex = 2;
            // 
            // chkShowIO
            // 
            this.chkShowIO.AutoSize = true;
            this.chkShowIO.Checked = true;
            this.chkShowIO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowIO.Location = new System.Drawing.Point(606, 144);
            this.chkShowIO.Name = "chkShowIO";
            this.chkShowIO.Size = new System.Drawing.Size(68, 17);
            this.chkShowIO.TabIndex = 3;
            this.chkShowIO.Text = "Show IO";
            this.chkShowIO.UseVisualStyleBackColor = true;
            this.chkShowIO.CheckedChanged += new System.EventHandler(this.chkShowIO_CheckedChanged);
            // 
            // butClear
            // 
            this.butClear.Location = new System.Drawing.Point(606, 168);
            this.butClear.Name = "butClear";
            this.butClear.Size = new System.Drawing.Size(100, 24);
            this.butClear.TabIndex = 4;
            this.butClear.Text = "Clear";
            this.butClear.UseVisualStyleBackColor = true;
            this.butClear.Click += new System.EventHandler(this.butClear_Click);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 60000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // Selmelio_DashBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1024, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.pictureBox13);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.lblCountTotalLAte1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblCountTotalAbsent1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblCountTotalPresentEmp1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblCountTotalEmp1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Selmelio_DashBoard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attendance Managment System";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Selmelio_DashBoard_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.Selmelio_DashBoard_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axRealSvrOcxTcp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axRealSvrOcxTcp2)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mastersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem companyMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem departmentMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem designationMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem employeeMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem categoryMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem holidayMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shiftMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leaveMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leaveOpeningToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem machineSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hardwareSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataTransferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uSBConvertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem udpRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oldRecordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem personToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realtimeMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realtimeDataIntegrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadTimeZOneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadUserRightsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timeGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accessControlReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem dailyAccessActivityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem genrateShiftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem manualPunchingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem dailyManualProcessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem leaveEncashmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dailyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yealyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizedReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presentTodayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem absentTodayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lateTodayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payrollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataBaseBackupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataBackModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem welcomeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox57;
        private System.Windows.Forms.Label lblemployeeName;
        private System.Windows.Forms.Label lblemployeeCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblenrollid;
        private System.Windows.Forms.Label lblMachineno;
        private System.Windows.Forms.Label lblintime;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.PictureBox pictureBox3;
        private AxRealSvrOcxTcpLib.AxRealSvrOcxTcp axRealSvrOcxTcp2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbLocalIP;
        private System.Windows.Forms.Button butUDPBind;
        private System.Windows.Forms.Button butTCPServerBind;
        private System.Windows.Forms.CheckBox ChkTLS12;
        private System.Windows.Forms.ComboBox cmdConnType;
        private System.Windows.Forms.ComboBox cmbSerialPort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button butReadSN;
        private System.Windows.Forms.Button butReadSN1;
        private System.Windows.Forms.ComboBox cmbTCPClientList;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtmachineip;
        private System.Windows.Forms.TextBox txtUDPPort;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbDownloadSerialNumber;
        private System.Windows.Forms.TextBox txtDownloadUserCode;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox chkByBlock;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button butRecord;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Button butClearCommand;
        private System.Windows.Forms.DataGridView dgvIO;
        private System.Windows.Forms.CheckBox chkShowIO;
        private System.Windows.Forms.Button butClear;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer2;
    }
}
