// Designer part of SampleWelcome, which the first commit lacks: the controls its parts use, plainly laid out,
// with the handlers the parts hold for them wired.
namespace Zaltezo._7
{
    partial class SampleWelcome
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machineSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companyMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BranchMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.departmentMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designationMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.leaveMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.holidayMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardwareSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.generateShiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateLeaveMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferLeaveBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualPunchingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualCorrectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualPunchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.approvalManualPunchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attendanceProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataConverterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadFromUSBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTransferToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.processToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyManualProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataTransferFrom4DoorControllerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.accessControlReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.securityPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTotalPresentClick = new System.Windows.Forms.Label();
            this.lblCountTotalPresentEmp1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTotalEmpClick = new System.Windows.Forms.Label();
            this.lblCountTotalEmp1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTotalAbsentClick = new System.Windows.Forms.Label();
            this.lblCountTotalAbsent1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTotalLateClick = new System.Windows.Forms.Label();
            this.lblCountTotalLAte1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel_PictureBoxEmployeeMaster = new System.Windows.Forms.Panel();
            this.Emp_PictureBox = new System.Windows.Forms.PictureBox();
            this.lblEmployeeMaster = new System.Windows.Forms.Label();
            this.panel_PictureBoxdataTransfer = new System.Windows.Forms.Panel();
            this.DataTransfer_PictureBox = new System.Windows.Forms.PictureBox();
            this.lblGenerateShift = new System.Windows.Forms.Label();
            this.panel_PictureBoxDataProcessing = new System.Windows.Forms.Panel();
            this.DataProcessing_PictureBox = new System.Windows.Forms.PictureBox();
            this.lblDataProcessing = new System.Windows.Forms.Label();
            this.panel_PictureBoxWeekly = new System.Windows.Forms.Panel();
            this.DailyReport_PictureBox = new System.Windows.Forms.PictureBox();
            this.lblDailyReport = new System.Windows.Forms.Label();
            this.panel_PictureBoxWeeklyReport = new System.Windows.Forms.Panel();
            this.WeeklyReport_PictureBox = new System.Windows.Forms.PictureBox();
            this.lblLeaveReport = new System.Windows.Forms.Label();
            this.panel_PictureBoxMonthlyReport = new System.Windows.Forms.Panel();
            this.MonthlyReport_PictureBox = new System.Windows.Forms.PictureBox();
            this.lblMonthlyReport = new System.Windows.Forms.Label();
            this.panel_ExitPicturebox = new System.Windows.Forms.Panel();
            this.Exit_PictureBox = new System.Windows.Forms.PictureBox();
            this.lblExit = new System.Windows.Forms.Label();
            this.lblMachineOnline = new System.Windows.Forms.Label();
            this.gv_TodayMachineConection1 = new System.Windows.Forms.DataGridView();
            this.lblMachineOffLine = new System.Windows.Forms.Label();
            this.gv_LastMachineConnected = new System.Windows.Forms.DataGridView();
            this.lblChart1 = new System.Windows.Forms.Label();
            this.panel2_LiteData = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.lblenrollid = new System.Windows.Forms.Label();
            this.lblMachineno = new System.Windows.Forms.Label();
            this.lblemployeeName = new System.Windows.Forms.Label();
            this.lblemployeeCode = new System.Windows.Forms.Label();
            this.lblDepartment = new System.Windows.Forms.Label();
            this.LblDesignation = new System.Windows.Forms.Label();
            this.lblintime = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel_PictureBoxEmployeeMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Emp_PictureBox)).BeginInit();
            this.panel_PictureBoxdataTransfer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataTransfer_PictureBox)).BeginInit();
            this.panel_PictureBoxDataProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataProcessing_PictureBox)).BeginInit();
            this.panel_PictureBoxWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DailyReport_PictureBox)).BeginInit();
            this.panel_PictureBoxWeeklyReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WeeklyReport_PictureBox)).BeginInit();
            this.panel_PictureBoxMonthlyReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MonthlyReport_PictureBox)).BeginInit();
            this.panel_ExitPicturebox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_TodayMachineConection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_LastMachineConnected)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.transactionToolStripMenuItem,
            this.processToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.administrationToolStripMenuItem,
            this.utilitiesToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.machineSetupToolStripMenuItem,
            this.companyMasterToolStripMenuItem,
            this.BranchMasterToolStripMenuItem,
            this.departmentMasterToolStripMenuItem,
            this.designationMasterToolStripMenuItem,
            this.toolStripMenuItem1,
            this.shiftMasterToolStripMenuItem,
            this.toolStripMenuItem3,
            this.leaveMasterToolStripMenuItem,
            this.holidayMasterToolStripMenuItem,
            this.hardwareSetupToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // machineSetupToolStripMenuItem
            // 
            this.machineSetupToolStripMenuItem.Name = "machineSetupToolStripMenuItem";
            this.machineSetupToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.machineSetupToolStripMenuItem.Text = "Machine Setup";
            this.machineSetupToolStripMenuItem.Click += new System.EventHandler(this.machineSetupToolStripMenuItem_Click);
            // 
            // companyMasterToolStripMenuItem
            // 
            this.companyMasterToolStripMenuItem.Name = "companyMasterToolStripMenuItem";
            this.companyMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.companyMasterToolStripMenuItem.Text = "Company Master";
            this.companyMasterToolStripMenuItem.Click += new System.EventHandler(this.companyMasterToolStripMenuItem_Click);
            // 
            // BranchMasterToolStripMenuItem
            // 
            this.BranchMasterToolStripMenuItem.Name = "BranchMasterToolStripMenuItem";
            this.BranchMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.BranchMasterToolStripMenuItem.Text = "Branch Master";
            this.BranchMasterToolStripMenuItem.Click += new System.EventHandler(this.BranchMasterToolStripMenuItem_Click);
            // 
            // departmentMasterToolStripMenuItem
            // 
            this.departmentMasterToolStripMenuItem.Name = "departmentMasterToolStripMenuItem";
            this.departmentMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.departmentMasterToolStripMenuItem.Text = "Department Master";
            this.departmentMasterToolStripMenuItem.Click += new System.EventHandler(this.departmentMasterToolStripMenuItem_Click);
            // 
            // designationMasterToolStripMenuItem
            // 
            this.designationMasterToolStripMenuItem.Name = "designationMasterToolStripMenuItem";
            this.designationMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.designationMasterToolStripMenuItem.Text = "Designation Master";
            this.designationMasterToolStripMenuItem.Click += new System.EventHandler(this.designationMasterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem1.Text = "Employee Policy Master";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // shiftMasterToolStripMenuItem
            // 
            this.shiftMasterToolStripMenuItem.Name = "shiftMasterToolStripMenuItem";
            this.shiftMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.shiftMasterToolStripMenuItem.Text = "Shift Master";
            this.shiftMasterToolStripMenuItem.Click += new System.EventHandler(this.shiftMasterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem3.Text = "Employee Master";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // leaveMasterToolStripMenuItem
            // 
            this.leaveMasterToolStripMenuItem.Name = "leaveMasterToolStripMenuItem";
            this.leaveMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.leaveMasterToolStripMenuItem.Text = "Leave Master";
            this.leaveMasterToolStripMenuItem.Click += new System.EventHandler(this.leaveMasterToolStripMenuItem_Click);
            // 
            // holidayMasterToolStripMenuItem
            // 
            this.holidayMasterToolStripMenuItem.Name = "holidayMasterToolStripMenuItem";
            this.holidayMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.holidayMasterToolStripMenuItem.Text = "Holiday Master";
            this.holidayMasterToolStripMenuItem.Click += new System.EventHandler(this.holidayMasterToolStripMenuItem_Click);
            // 
            // hardwareSetupToolStripMenuItem
            // 
            this.hardwareSetupToolStripMenuItem.Name = "hardwareSetupToolStripMenuItem";
            this.hardwareSetupToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.hardwareSetupToolStripMenuItem.Text = "Hardware Setup";
            this.hardwareSetupToolStripMenuItem.Click += new System.EventHandler(this.hardwareSetupToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exitToolStripMenuItem.Text = "exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // transactionToolStripMenuItem
            // 
            this.transactionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem4,
            this.generateShiftToolStripMenuItem,
            this.updateLeaveMasterToolStripMenuItem,
            this.transferLeaveBalanceToolStripMenuItem,
            this.manualPunchingToolStripMenuItem,
            this.manualCorrectionsToolStripMenuItem,
            this.manualPunchToolStripMenuItem,
            this.approvalManualPunchToolStripMenuItem,
            this.attendanceProcessToolStripMenuItem,
            this.dataConverterToolStripMenuItem,
            this.uploadFromUSBToolStripMenuItem,
            this.dataTransferToolStripMenuItem1});
            this.transactionToolStripMenuItem.Name = "transactionToolStripMenuItem";
            this.transactionToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.transactionToolStripMenuItem.Text = "Transaction";
            this.transactionToolStripMenuItem.Click += new System.EventHandler(this.transactionToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem2.Text = "Leave Opening Entry";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem4.Text = "Leave Application";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // generateShiftToolStripMenuItem
            // 
            this.generateShiftToolStripMenuItem.Name = "generateShiftToolStripMenuItem";
            this.generateShiftToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.generateShiftToolStripMenuItem.Text = "Leave Approval";
            this.generateShiftToolStripMenuItem.Click += new System.EventHandler(this.generateShiftToolStripMenuItem_Click);
            // 
            // updateLeaveMasterToolStripMenuItem
            // 
            this.updateLeaveMasterToolStripMenuItem.Name = "updateLeaveMasterToolStripMenuItem";
            this.updateLeaveMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.updateLeaveMasterToolStripMenuItem.Text = "Shift Change";
            this.updateLeaveMasterToolStripMenuItem.Click += new System.EventHandler(this.updateLeaveMasterToolStripMenuItem_Click);
            // 
            // transferLeaveBalanceToolStripMenuItem
            // 
            this.transferLeaveBalanceToolStripMenuItem.Name = "transferLeaveBalanceToolStripMenuItem";
            this.transferLeaveBalanceToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.transferLeaveBalanceToolStripMenuItem.Text = "Generate Shift";
            this.transferLeaveBalanceToolStripMenuItem.Click += new System.EventHandler(this.transferLeaveBalanceToolStripMenuItem_Click);
            // 
            // manualPunchingToolStripMenuItem
            // 
            this.manualPunchingToolStripMenuItem.Name = "manualPunchingToolStripMenuItem";
            this.manualPunchingToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.manualPunchingToolStripMenuItem.Text = "Shift Roaster";
            this.manualPunchingToolStripMenuItem.Click += new System.EventHandler(this.manualPunchingToolStripMenuItem_Click);
            // 
            // manualCorrectionsToolStripMenuItem
            // 
            this.manualCorrectionsToolStripMenuItem.Name = "manualCorrectionsToolStripMenuItem";
            this.manualCorrectionsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.manualCorrectionsToolStripMenuItem.Text = "Auto Shift Master";
            this.manualCorrectionsToolStripMenuItem.Click += new System.EventHandler(this.manualCorrectionsToolStripMenuItem_Click);
            // 
            // manualPunchToolStripMenuItem
            // 
            this.manualPunchToolStripMenuItem.Name = "manualPunchToolStripMenuItem";
            this.manualPunchToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.manualPunchToolStripMenuItem.Text = "Manual Punch";
            this.manualPunchToolStripMenuItem.Click += new System.EventHandler(this.manualPunchToolStripMenuItem_Click);
            // 
            // approvalManualPunchToolStripMenuItem
            // 
            this.approvalManualPunchToolStripMenuItem.Name = "approvalManualPunchToolStripMenuItem";
            this.approvalManualPunchToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.approvalManualPunchToolStripMenuItem.Text = "Approval Manual Punch";
            this.approvalManualPunchToolStripMenuItem.Click += new System.EventHandler(this.approvalManualPunchToolStripMenuItem_Click);
            // 
            // attendanceProcessToolStripMenuItem
            // 
            this.attendanceProcessToolStripMenuItem.Name = "attendanceProcessToolStripMenuItem";
            this.attendanceProcessToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.attendanceProcessToolStripMenuItem.Text = "Attendance Process";
            this.attendanceProcessToolStripMenuItem.Click += new System.EventHandler(this.attendanceProcessToolStripMenuItem_Click);
            // 
            // dataConverterToolStripMenuItem
            // 
            this.dataConverterToolStripMenuItem.Name = "dataConverterToolStripMenuItem";
            this.dataConverterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.dataConverterToolStripMenuItem.Text = "Data Converter";
            this.dataConverterToolStripMenuItem.Click += new System.EventHandler(this.dataConverterToolStripMenuItem_Click);
            // 
            // uploadFromUSBToolStripMenuItem
            // 
            this.uploadFromUSBToolStripMenuItem.Name = "uploadFromUSBToolStripMenuItem";
            this.uploadFromUSBToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.uploadFromUSBToolStripMenuItem.Text = "Upload From USB";
            this.uploadFromUSBToolStripMenuItem.Click += new System.EventHandler(this.uploadFromUSBToolStripMenuItem_Click);
            // 
            // dataTransferToolStripMenuItem1
            // 
            this.dataTransferToolStripMenuItem1.Name = "dataTransferToolStripMenuItem1";
            this.dataTransferToolStripMenuItem1.Size = new System.Drawing.Size(220, 22);
            this.dataTransferToolStripMenuItem1.Text = "Data Transfer";
            this.dataTransferToolStripMenuItem1.Click += new System.EventHandler(this.dataTransferToolStripMenuItem1_Click);
            // 
            // processToolStripMenuItem
            // 
            this.processToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataTransferToolStripMenuItem,
            this.dailyManualProcessToolStripMenuItem,
            this.dataTransferFrom4DoorControllerToolStripMenuItem});
            this.processToolStripMenuItem.Name = "processToolStripMenuItem";
            this.processToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.processToolStripMenuItem.Text = "PayRoll";
            this.processToolStripMenuItem.Click += new System.EventHandler(this.processToolStripMenuItem_Click);
            // 
            // dataTransferToolStripMenuItem
            // 
            this.dataTransferToolStripMenuItem.Name = "dataTransferToolStripMenuItem";
            this.dataTransferToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.dataTransferToolStripMenuItem.Text = "Pay Setup";
            this.dataTransferToolStripMenuItem.Click += new System.EventHandler(this.dataTransferToolStripMenuItem_Click);
            // 
            // dailyManualProcessToolStripMenuItem
            // 
            this.dailyManualProcessToolStripMenuItem.Name = "dailyManualProcessToolStripMenuItem";
            this.dailyManualProcessToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.dailyManualProcessToolStripMenuItem.Text = "Monthly Pay Process";
            this.dailyManualProcessToolStripMenuItem.Click += new System.EventHandler(this.dailyManualProcessToolStripMenuItem_Click);
            // 
            // dataTransferFrom4DoorControllerToolStripMenuItem
            // 
            this.dataTransferFrom4DoorControllerToolStripMenuItem.Name = "dataTransferFrom4DoorControllerToolStripMenuItem";
            this.dataTransferFrom4DoorControllerToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.dataTransferFrom4DoorControllerToolStripMenuItem.Text = "Salary Report";
            this.dataTransferFrom4DoorControllerToolStripMenuItem.Click += new System.EventHandler(this.dataTransferFrom4DoorControllerToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.dailyReportToolStripMenuItem,
            this.monthlyReportToolStripMenuItem,
            this.toolStripMenuItem6,
            this.accessControlReportToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.reportsToolStripMenuItem.Text = "Reports";
            this.reportsToolStripMenuItem.Click += new System.EventHandler(this.reportsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem5.Text = "Master";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // dailyReportToolStripMenuItem
            // 
            this.dailyReportToolStripMenuItem.Name = "dailyReportToolStripMenuItem";
            this.dailyReportToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.dailyReportToolStripMenuItem.Text = "Daily Report";
            this.dailyReportToolStripMenuItem.Click += new System.EventHandler(this.dailyReportToolStripMenuItem_Click);
            // 
            // monthlyReportToolStripMenuItem
            // 
            this.monthlyReportToolStripMenuItem.Name = "monthlyReportToolStripMenuItem";
            this.monthlyReportToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.monthlyReportToolStripMenuItem.Text = "Monthly Report";
            this.monthlyReportToolStripMenuItem.Click += new System.EventHandler(this.monthlyReportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem6.Text = "Leave Report";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // accessControlReportToolStripMenuItem
            // 
            this.accessControlReportToolStripMenuItem.Name = "accessControlReportToolStripMenuItem";
            this.accessControlReportToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.accessControlReportToolStripMenuItem.Text = "Access Control Report";
            this.accessControlReportToolStripMenuItem.Click += new System.EventHandler(this.accessControlReportToolStripMenuItem_Click);
            // 
            // administrationToolStripMenuItem
            // 
            this.administrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManagerToolStripMenuItem,
            this.changePasswordToolStripMenuItem,
            this.securityPasswordToolStripMenuItem,
            this.helpMasterToolStripMenuItem});
            this.administrationToolStripMenuItem.Name = "administrationToolStripMenuItem";
            this.administrationToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.administrationToolStripMenuItem.Text = "Admin";
            this.administrationToolStripMenuItem.Click += new System.EventHandler(this.administrationToolStripMenuItem_Click);
            // 
            // userManagerToolStripMenuItem
            // 
            this.userManagerToolStripMenuItem.Name = "userManagerToolStripMenuItem";
            this.userManagerToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.userManagerToolStripMenuItem.Text = "User Manager";
            this.userManagerToolStripMenuItem.Click += new System.EventHandler(this.userManagerToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.changePasswordToolStripMenuItem.Text = "Change Password";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // securityPasswordToolStripMenuItem
            // 
            this.securityPasswordToolStripMenuItem.Name = "securityPasswordToolStripMenuItem";
            this.securityPasswordToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.securityPasswordToolStripMenuItem.Text = "SMS and Email Setting";
            this.securityPasswordToolStripMenuItem.Click += new System.EventHandler(this.securityPasswordToolStripMenuItem_Click);
            // 
            // helpMasterToolStripMenuItem
            // 
            this.helpMasterToolStripMenuItem.Name = "helpMasterToolStripMenuItem";
            this.helpMasterToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.helpMasterToolStripMenuItem.Text = "Help Master";
            this.helpMasterToolStripMenuItem.Click += new System.EventHandler(this.helpMasterToolStripMenuItem_Click);
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculatorToolStripMenuItem,
            this.aboutUsToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(90, 20);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            this.utilitiesToolStripMenuItem.Click += new System.EventHandler(this.utilitiesToolStripMenuItem_Click);
            // 
            // calculatorToolStripMenuItem
            // 
            this.calculatorToolStripMenuItem.Name = "calculatorToolStripMenuItem";
            this.calculatorToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.calculatorToolStripMenuItem.Text = "Calculator";
            this.calculatorToolStripMenuItem.Click += new System.EventHandler(this.calculatorToolStripMenuItem_Click);
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.aboutUsToolStripMenuItem.Text = "About Us";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // label16
            // 
            this.label16.AutoEllipsis = true;
            this.label16.Location = new System.Drawing.Point(12, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(900, 18);
            this.label16.TabIndex = 1;
            this.label16.Text = "";
            this.label16.Click += new System.EventHandler(this.label16_Click);
            // 
            // label17
            // 
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label17.Location = new System.Drawing.Point(930, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(338, 18);
            this.label17.TabIndex = 2;
            this.label17.Text = "";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // lblTotalPresentClick
            // 
            this.lblTotalPresentClick.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTotalPresentClick.ForeColor = System.Drawing.Color.White;
            this.lblTotalPresentClick.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalPresentClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTotalPresentClick.Location = new System.Drawing.Point(12, 56);
            this.lblTotalPresentClick.Name = "lblTotalPresentClick";
            this.lblTotalPresentClick.Size = new System.Drawing.Size(302, 24);
            this.lblTotalPresentClick.TabIndex = 3;
            this.lblTotalPresentClick.Text = "Total Present Emp";
            this.lblTotalPresentClick.Click += new System.EventHandler(this.lblTotalPresentClick_Click_1);
            this.lblTotalPresentClick.MouseEnter += new System.EventHandler(this.lblTotalPresentClick_MouseEnter);
            this.lblTotalPresentClick.MouseLeave += new System.EventHandler(this.lblTotalPresentClick_MouseLeave);
            // 
            // lblCountTotalPresentEmp1
            // 
            this.lblCountTotalPresentEmp1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCountTotalPresentEmp1.ForeColor = System.Drawing.Color.White;
            this.lblCountTotalPresentEmp1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblCountTotalPresentEmp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCountTotalPresentEmp1.Location = new System.Drawing.Point(12, 80);
            this.lblCountTotalPresentEmp1.Name = "lblCountTotalPresentEmp1";
            this.lblCountTotalPresentEmp1.Size = new System.Drawing.Size(302, 44);
            this.lblCountTotalPresentEmp1.TabIndex = 4;
            this.lblCountTotalPresentEmp1.Text = "0";
            this.lblCountTotalPresentEmp1.Click += new System.EventHandler(this.lblCountTotalPresentEmp1_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.SteelBlue;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Location = new System.Drawing.Point(12, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(302, 18);
            this.label8.TabIndex = 5;
            this.label8.Text = "details";
            // 
            // lblTotalEmpClick
            // 
            this.lblTotalEmpClick.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTotalEmpClick.ForeColor = System.Drawing.Color.White;
            this.lblTotalEmpClick.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalEmpClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTotalEmpClick.Location = new System.Drawing.Point(330, 56);
            this.lblTotalEmpClick.Name = "lblTotalEmpClick";
            this.lblTotalEmpClick.Size = new System.Drawing.Size(302, 24);
            this.lblTotalEmpClick.TabIndex = 6;
            this.lblTotalEmpClick.Text = "Total Employee";
            this.lblTotalEmpClick.Click += new System.EventHandler(this.lblTotalEmpClick_Click);
            this.lblTotalEmpClick.MouseEnter += new System.EventHandler(this.lblTotalEmpClick_MouseEnter);
            this.lblTotalEmpClick.MouseLeave += new System.EventHandler(this.lblTotalEmpClick_MouseLeave);
            // 
            // lblCountTotalEmp1
            // 
            this.lblCountTotalEmp1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCountTotalEmp1.ForeColor = System.Drawing.Color.White;
            this.lblCountTotalEmp1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblCountTotalEmp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCountTotalEmp1.Location = new System.Drawing.Point(330, 80);
            this.lblCountTotalEmp1.Name = "lblCountTotalEmp1";
            this.lblCountTotalEmp1.Size = new System.Drawing.Size(302, 44);
            this.lblCountTotalEmp1.TabIndex = 7;
            this.lblCountTotalEmp1.Text = "0";
            this.lblCountTotalEmp1.Click += new System.EventHandler(this.lblCountTotalEmp1_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.SteelBlue;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Location = new System.Drawing.Point(330, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(302, 18);
            this.label9.TabIndex = 8;
            this.label9.Text = "details";
            // 
            // lblTotalAbsentClick
            // 
            this.lblTotalAbsentClick.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTotalAbsentClick.ForeColor = System.Drawing.Color.White;
            this.lblTotalAbsentClick.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalAbsentClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTotalAbsentClick.Location = new System.Drawing.Point(648, 56);
            this.lblTotalAbsentClick.Name = "lblTotalAbsentClick";
            this.lblTotalAbsentClick.Size = new System.Drawing.Size(302, 24);
            this.lblTotalAbsentClick.TabIndex = 9;
            this.lblTotalAbsentClick.Text = "Total Absent Emp";
            this.lblTotalAbsentClick.Click += new System.EventHandler(this.lblTotalAbsentClick_Click);
            this.lblTotalAbsentClick.MouseEnter += new System.EventHandler(this.lblTotalAbsentClick_MouseEnter);
            this.lblTotalAbsentClick.MouseLeave += new System.EventHandler(this.lblTotalAbsentClick_MouseLeave);
            // 
            // lblCountTotalAbsent1
            // 
            this.lblCountTotalAbsent1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCountTotalAbsent1.ForeColor = System.Drawing.Color.White;
            this.lblCountTotalAbsent1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblCountTotalAbsent1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCountTotalAbsent1.Location = new System.Drawing.Point(648, 80);
            this.lblCountTotalAbsent1.Name = "lblCountTotalAbsent1";
            this.lblCountTotalAbsent1.Size = new System.Drawing.Size(302, 44);
            this.lblCountTotalAbsent1.TabIndex = 10;
            this.lblCountTotalAbsent1.Text = "0";
            this.lblCountTotalAbsent1.Click += new System.EventHandler(this.lblCountTotalAbsent1_Click);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.SteelBlue;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Location = new System.Drawing.Point(648, 124);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(302, 18);
            this.label12.TabIndex = 11;
            this.label12.Text = "details";
            // 
            // lblTotalLateClick
            // 
            this.lblTotalLateClick.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTotalLateClick.ForeColor = System.Drawing.Color.White;
            this.lblTotalLateClick.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalLateClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTotalLateClick.Location = new System.Drawing.Point(966, 56);
            this.lblTotalLateClick.Name = "lblTotalLateClick";
            this.lblTotalLateClick.Size = new System.Drawing.Size(302, 24);
            this.lblTotalLateClick.TabIndex = 12;
            this.lblTotalLateClick.Text = "Total Late Emp";
            this.lblTotalLateClick.Click += new System.EventHandler(this.lblTotalLateClick_Click);
            this.lblTotalLateClick.MouseEnter += new System.EventHandler(this.lblTotalLateClick_MouseEnter);
            this.lblTotalLateClick.MouseLeave += new System.EventHandler(this.lblTotalLateClick_MouseLeave);
            // 
            // lblCountTotalLAte1
            // 
            this.lblCountTotalLAte1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCountTotalLAte1.ForeColor = System.Drawing.Color.White;
            this.lblCountTotalLAte1.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.lblCountTotalLAte1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCountTotalLAte1.Location = new System.Drawing.Point(966, 80);
            this.lblCountTotalLAte1.Name = "lblCountTotalLAte1";
            this.lblCountTotalLAte1.Size = new System.Drawing.Size(302, 44);
            this.lblCountTotalLAte1.TabIndex = 13;
            this.lblCountTotalLAte1.Text = "0";
            this.lblCountTotalLAte1.Click += new System.EventHandler(this.lblCountTotalLAte1_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.SteelBlue;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label14.Location = new System.Drawing.Point(966, 124);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(302, 18);
            this.label14.TabIndex = 14;
            this.label14.Text = "details";
            // 
            // panel_PictureBoxEmployeeMaster
            // 
            this.panel_PictureBoxEmployeeMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_PictureBoxEmployeeMaster.Controls.Add(this.Emp_PictureBox);
            this.panel_PictureBoxEmployeeMaster.Controls.Add(this.lblEmployeeMaster);
            this.panel_PictureBoxEmployeeMaster.Location = new System.Drawing.Point(12, 154);
            this.panel_PictureBoxEmployeeMaster.Name = "panel_PictureBoxEmployeeMaster";
            this.panel_PictureBoxEmployeeMaster.Size = new System.Drawing.Size(170, 60);
            this.panel_PictureBoxEmployeeMaster.TabIndex = 15;
            this.panel_PictureBoxEmployeeMaster.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_PictureBoxEmployeeMaster_Paint);
            // 
            // Emp_PictureBox
            // 
            this.Emp_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Emp_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Emp_PictureBox.Location = new System.Drawing.Point(0, 0);
            this.Emp_PictureBox.Name = "Emp_PictureBox";
            this.Emp_PictureBox.Size = new System.Drawing.Size(168, 38);
            this.Emp_PictureBox.TabIndex = 0;
            this.Emp_PictureBox.TabStop = false;
            this.Emp_PictureBox.Click += new System.EventHandler(this.Emp_PictureBox_Click);
            this.Emp_PictureBox.MouseEnter += new System.EventHandler(this.Emp_PictureBox_MouseEnter);
            this.Emp_PictureBox.MouseLeave += new System.EventHandler(this.Emp_PictureBox_MouseLeave);
            // 
            // lblEmployeeMaster
            // 
            this.lblEmployeeMaster.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblEmployeeMaster.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblEmployeeMaster.Location = new System.Drawing.Point(0, 38);
            this.lblEmployeeMaster.Name = "lblEmployeeMaster";
            this.lblEmployeeMaster.Size = new System.Drawing.Size(168, 20);
            this.lblEmployeeMaster.TabIndex = 1;
            this.lblEmployeeMaster.Text = "Employee Master";
            this.lblEmployeeMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEmployeeMaster.Click += new System.EventHandler(this.lblEmployeeMaster_Click);
            // 
            // panel_PictureBoxdataTransfer
            // 
            this.panel_PictureBoxdataTransfer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_PictureBoxdataTransfer.Controls.Add(this.DataTransfer_PictureBox);
            this.panel_PictureBoxdataTransfer.Controls.Add(this.lblGenerateShift);
            this.panel_PictureBoxdataTransfer.Location = new System.Drawing.Point(192, 154);
            this.panel_PictureBoxdataTransfer.Name = "panel_PictureBoxdataTransfer";
            this.panel_PictureBoxdataTransfer.Size = new System.Drawing.Size(170, 60);
            this.panel_PictureBoxdataTransfer.TabIndex = 16;
            this.panel_PictureBoxdataTransfer.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_PictureBoxdataTransfer_Paint);
            // 
            // DataTransfer_PictureBox
            // 
            this.DataTransfer_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DataTransfer_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataTransfer_PictureBox.Location = new System.Drawing.Point(0, 0);
            this.DataTransfer_PictureBox.Name = "DataTransfer_PictureBox";
            this.DataTransfer_PictureBox.Size = new System.Drawing.Size(168, 38);
            this.DataTransfer_PictureBox.TabIndex = 0;
            this.DataTransfer_PictureBox.TabStop = false;
            this.DataTransfer_PictureBox.Click += new System.EventHandler(this.DataTransfer_PictureBox_Click);
            this.DataTransfer_PictureBox.MouseEnter += new System.EventHandler(this.DataTransfer_PictureBox_MouseEnter);
            this.DataTransfer_PictureBox.MouseLeave += new System.EventHandler(this.DataTransfer_PictureBox_MouseLeave);
            // 
            // lblGenerateShift
            // 
            this.lblGenerateShift.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblGenerateShift.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblGenerateShift.Location = new System.Drawing.Point(0, 38);
            this.lblGenerateShift.Name = "lblGenerateShift";
            this.lblGenerateShift.Size = new System.Drawing.Size(168, 20);
            this.lblGenerateShift.TabIndex = 1;
            this.lblGenerateShift.Text = "Data Transfer";
            this.lblGenerateShift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGenerateShift.Click += new System.EventHandler(this.lblGenerateShift_Click);
            // 
            // panel_PictureBoxDataProcessing
            // 
            this.panel_PictureBoxDataProcessing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_PictureBoxDataProcessing.Controls.Add(this.DataProcessing_PictureBox);
            this.panel_PictureBoxDataProcessing.Controls.Add(this.lblDataProcessing);
            this.panel_PictureBoxDataProcessing.Location = new System.Drawing.Point(372, 154);
            this.panel_PictureBoxDataProcessing.Name = "panel_PictureBoxDataProcessing";
            this.panel_PictureBoxDataProcessing.Size = new System.Drawing.Size(170, 60);
            this.panel_PictureBoxDataProcessing.TabIndex = 17;
            this.panel_PictureBoxDataProcessing.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_PictureBoxDataProcessing_Paint);
            // 
            // DataProcessing_PictureBox
            // 
            this.DataProcessing_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DataProcessing_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataProcessing_PictureBox.Location = new System.Drawing.Point(0, 0);
            this.DataProcessing_PictureBox.Name = "DataProcessing_PictureBox";
            this.DataProcessing_PictureBox.Size = new System.Drawing.Size(168, 38);
            this.DataProcessing_PictureBox.TabIndex = 0;
            this.DataProcessing_PictureBox.TabStop = false;
            this.DataProcessing_PictureBox.Click += new System.EventHandler(this.DataProcessing_PictureBox_Click);
            this.DataProcessing_PictureBox.MouseEnter += new System.EventHandler(this.DataProcessing_PictureBox_MouseEnter);
            this.DataProcessing_PictureBox.MouseLeave += new System.EventHandler(this.DataProcessing_PictureBox_MouseLeave);
            // 
            // lblDataProcessing
            // 
            this.lblDataProcessing.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDataProcessing.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblDataProcessing.Location = new System.Drawing.Point(0, 38);
            this.lblDataProcessing.Name = "lblDataProcessing";
            this.lblDataProcessing.Size = new System.Drawing.Size(168, 20);
            this.lblDataProcessing.TabIndex = 1;
            this.lblDataProcessing.Text = "Data Processing";
            this.lblDataProcessing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDataProcessing.Click += new System.EventHandler(this.lblDataProcessing_Click);
            // 
            // panel_PictureBoxWeekly
            // 
            this.panel_PictureBoxWeekly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_PictureBoxWeekly.Controls.Add(this.DailyReport_PictureBox);
            this.panel_PictureBoxWeekly.Controls.Add(this.lblDailyReport);
            this.panel_PictureBoxWeekly.Location = new System.Drawing.Point(552, 154);
            this.panel_PictureBoxWeekly.Name = "panel_PictureBoxWeekly";
            this.panel_PictureBoxWeekly.Size = new System.Drawing.Size(170, 60);
            this.panel_PictureBoxWeekly.TabIndex = 18;
            this.panel_PictureBoxWeekly.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_PictureBoxWeekly_Paint);
            // 
            // DailyReport_PictureBox
            // 
            this.DailyReport_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DailyReport_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DailyReport_PictureBox.Location = new System.Drawing.Point(0, 0);
            this.DailyReport_PictureBox.Name = "DailyReport_PictureBox";
            this.DailyReport_PictureBox.Size = new System.Drawing.Size(168, 38);
            this.DailyReport_PictureBox.TabIndex = 0;
            this.DailyReport_PictureBox.TabStop = false;
            this.DailyReport_PictureBox.Click += new System.EventHandler(this.DailyReport_PictureBox_Click);
            this.DailyReport_PictureBox.MouseEnter += new System.EventHandler(this.DailyReport_PictureBox_MouseEnter);
            this.DailyReport_PictureBox.MouseLeave += new System.EventHandler(this.DailyReport_PictureBox_MouseLeave);
            // 
            // lblDailyReport
            // 
            this.lblDailyReport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDailyReport.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblDailyReport.Location = new System.Drawing.Point(0, 38);
            this.lblDailyReport.Name = "lblDailyReport";
            this.lblDailyReport.Size = new System.Drawing.Size(168, 20);
            this.lblDailyReport.TabIndex = 1;
            this.lblDailyReport.Text = "Daily Report";
            this.lblDailyReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDailyReport.Click += new System.EventHandler(this.lblDailyReport_Click);
            // 
            // panel_PictureBoxWeeklyReport
            // 
            this.panel_PictureBoxWeeklyReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_PictureBoxWeeklyReport.Controls.Add(this.WeeklyReport_PictureBox);
            this.panel_PictureBoxWeeklyReport.Controls.Add(this.lblLeaveReport);
            this.panel_PictureBoxWeeklyReport.Location = new System.Drawing.Point(732, 154);
            this.panel_PictureBoxWeeklyReport.Name = "panel_PictureBoxWeeklyReport";
            this.panel_PictureBoxWeeklyReport.Size = new System.Drawing.Size(170, 60);
            this.panel_PictureBoxWeeklyReport.TabIndex = 19;
            this.panel_PictureBoxWeeklyReport.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_PictureBoxWeeklyReport_Paint);
            // 
            // WeeklyReport_PictureBox
            // 
            this.WeeklyReport_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WeeklyReport_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WeeklyReport_PictureBox.Location = new System.Drawing.Point(0, 0);
            this.WeeklyReport_PictureBox.Name = "WeeklyReport_PictureBox";
            this.WeeklyReport_PictureBox.Size = new System.Drawing.Size(168, 38);
            this.WeeklyReport_PictureBox.TabIndex = 0;
            this.WeeklyReport_PictureBox.TabStop = false;
            this.WeeklyReport_PictureBox.Click += new System.EventHandler(this.WeeklyReport_PictureBox_Click);
            this.WeeklyReport_PictureBox.MouseEnter += new System.EventHandler(this.WeeklyReport_PictureBox_MouseEnter);
            this.WeeklyReport_PictureBox.MouseLeave += new System.EventHandler(this.WeeklyReport_PictureBox_MouseLeave);
            // 
            // lblLeaveReport
            // 
            this.lblLeaveReport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLeaveReport.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblLeaveReport.Location = new System.Drawing.Point(0, 38);
            this.lblLeaveReport.Name = "lblLeaveReport";
            this.lblLeaveReport.Size = new System.Drawing.Size(168, 20);
            this.lblLeaveReport.TabIndex = 1;
            this.lblLeaveReport.Text = "Leave Report";
            this.lblLeaveReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLeaveReport.Click += new System.EventHandler(this.lblLeaveReport_Click);
            // 
            // panel_PictureBoxMonthlyReport
            // 
            this.panel_PictureBoxMonthlyReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_PictureBoxMonthlyReport.Controls.Add(this.MonthlyReport_PictureBox);
            this.panel_PictureBoxMonthlyReport.Controls.Add(this.lblMonthlyReport);
            this.panel_PictureBoxMonthlyReport.Location = new System.Drawing.Point(912, 154);
            this.panel_PictureBoxMonthlyReport.Name = "panel_PictureBoxMonthlyReport";
            this.panel_PictureBoxMonthlyReport.Size = new System.Drawing.Size(170, 60);
            this.panel_PictureBoxMonthlyReport.TabIndex = 20;
            this.panel_PictureBoxMonthlyReport.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_PictureBoxMonthlyReport_Paint);
            // 
            // MonthlyReport_PictureBox
            // 
            this.MonthlyReport_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MonthlyReport_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MonthlyReport_PictureBox.Location = new System.Drawing.Point(0, 0);
            this.MonthlyReport_PictureBox.Name = "MonthlyReport_PictureBox";
            this.MonthlyReport_PictureBox.Size = new System.Drawing.Size(168, 38);
            this.MonthlyReport_PictureBox.TabIndex = 0;
            this.MonthlyReport_PictureBox.TabStop = false;
            this.MonthlyReport_PictureBox.Click += new System.EventHandler(this.MonthlyReport_PictureBox_Click);
            this.MonthlyReport_PictureBox.MouseEnter += new System.EventHandler(this.MonthlyReport_PictureBox_MouseEnter);
            this.MonthlyReport_PictureBox.MouseLeave += new System.EventHandler(this.MonthlyReport_PictureBox_MouseLeave);
            // 
            // lblMonthlyReport
            // 
            this.lblMonthlyReport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMonthlyReport.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblMonthlyReport.Location = new System.Drawing.Point(0, 38);
            this.lblMonthlyReport.Name = "lblMonthlyReport";
            this.lblMonthlyReport.Size = new System.Drawing.Size(168, 20);
            this.lblMonthlyReport.TabIndex = 1;
            this.lblMonthlyReport.Text = "Monthly Report";
            this.lblMonthlyReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMonthlyReport.Click += new System.EventHandler(this.lblMonthlyReport_Click);
            // 
            // panel_ExitPicturebox
            // 
            this.panel_ExitPicturebox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ExitPicturebox.Controls.Add(this.Exit_PictureBox);
            this.panel_ExitPicturebox.Controls.Add(this.lblExit);
            this.panel_ExitPicturebox.Location = new System.Drawing.Point(1092, 154);
            this.panel_ExitPicturebox.Name = "panel_ExitPicturebox";
            this.panel_ExitPicturebox.Size = new System.Drawing.Size(170, 60);
            this.panel_ExitPicturebox.TabIndex = 21;
            this.panel_ExitPicturebox.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_ExitPicturebox_Paint);
            this.panel_ExitPicturebox.MouseEnter += new System.EventHandler(this.panel_ExitPicturebox_MouseEnter);
            this.panel_ExitPicturebox.MouseLeave += new System.EventHandler(this.panel_ExitPicturebox_MouseLeave);
            // 
            // Exit_PictureBox
            // 
            this.Exit_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Exit_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Exit_PictureBox.Location = new System.Drawing.Point(0, 0);
            this.Exit_PictureBox.Name = "Exit_PictureBox";
            this.Exit_PictureBox.Size = new System.Drawing.Size(168, 38);
            this.Exit_PictureBox.TabIndex = 0;
            this.Exit_PictureBox.TabStop = false;
            this.Exit_PictureBox.Click += new System.EventHandler(this.Exit_PictureBox_Click);
            this.Exit_PictureBox.MouseEnter += new System.EventHandler(this.Exit_PictureBox_MouseEnter);
            this.Exit_PictureBox.MouseLeave += new System.EventHandler(this.Exit_PictureBox_MouseLeave);
            // 
            // lblExit
            // 
            this.lblExit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblExit.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblExit.Location = new System.Drawing.Point(0, 38);
            this.lblExit.Name = "lblExit";
            this.lblExit.Size = new System.Drawing.Size(168, 20);
            this.lblExit.TabIndex = 1;
            this.lblExit.Text = "Exit";
            this.lblExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExit.Click += new System.EventHandler(this.lblExit_Click);
            // 
            // lblMachineOnline
            // 
            this.lblMachineOnline.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblMachineOnline.Location = new System.Drawing.Point(12, 226);
            this.lblMachineOnline.Name = "lblMachineOnline";
            this.lblMachineOnline.Size = new System.Drawing.Size(620, 20);
            this.lblMachineOnline.TabIndex = 22;
            this.lblMachineOnline.Text = "Today's Machine Connection Status";
            this.lblMachineOnline.Click += new System.EventHandler(this.lblMachineOnline_Click);
            // 
            // gv_TodayMachineConection1
            // 
            this.gv_TodayMachineConection1.AllowUserToAddRows = false;
            this.gv_TodayMachineConection1.AllowUserToDeleteRows = false;
            this.gv_TodayMachineConection1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_TodayMachineConection1.BackgroundColor = System.Drawing.Color.White;
            this.gv_TodayMachineConection1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_TodayMachineConection1.Location = new System.Drawing.Point(12, 248);
            this.gv_TodayMachineConection1.Name = "gv_TodayMachineConection1";
            this.gv_TodayMachineConection1.ReadOnly = true;
            this.gv_TodayMachineConection1.RowHeadersVisible = false;
            this.gv_TodayMachineConection1.Size = new System.Drawing.Size(620, 280);
            this.gv_TodayMachineConection1.TabIndex = 23;
            this.gv_TodayMachineConection1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_TodayMachineConection1_CellContentClick);
            // 
            // lblMachineOffLine
            // 
            this.lblMachineOffLine.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblMachineOffLine.Location = new System.Drawing.Point(648, 226);
            this.lblMachineOffLine.Name = "lblMachineOffLine";
            this.lblMachineOffLine.Size = new System.Drawing.Size(620, 20);
            this.lblMachineOffLine.TabIndex = 24;
            this.lblMachineOffLine.Text = "Last Machine Connection Status";
            this.lblMachineOffLine.Click += new System.EventHandler(this.lblMachineOffLine_Click);
            // 
            // gv_LastMachineConnected
            // 
            this.gv_LastMachineConnected.AllowUserToAddRows = false;
            this.gv_LastMachineConnected.AllowUserToDeleteRows = false;
            this.gv_LastMachineConnected.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_LastMachineConnected.BackgroundColor = System.Drawing.Color.White;
            this.gv_LastMachineConnected.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_LastMachineConnected.Location = new System.Drawing.Point(648, 248);
            this.gv_LastMachineConnected.Name = "gv_LastMachineConnected";
            this.gv_LastMachineConnected.ReadOnly = true;
            this.gv_LastMachineConnected.RowHeadersVisible = false;
            this.gv_LastMachineConnected.Size = new System.Drawing.Size(620, 280);
            this.gv_LastMachineConnected.TabIndex = 25;
            this.gv_LastMachineConnected.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_LastMachineConnected_CellContentClick);
            // 
            // lblChart1
            // 
            this.lblChart1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblChart1.Location = new System.Drawing.Point(12, 536);
            this.lblChart1.Name = "lblChart1";
            this.lblChart1.Size = new System.Drawing.Size(620, 20);
            this.lblChart1.TabIndex = 26;
            this.lblChart1.Text = "Department Attendance Chart";
            this.lblChart1.Click += new System.EventHandler(this.lblChart1_Click);
            // 
            // panel2_LiteData
            // 
            this.panel2_LiteData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2_LiteData.Location = new System.Drawing.Point(12, 558);
            this.panel2_LiteData.Name = "panel2_LiteData";
            this.panel2_LiteData.Size = new System.Drawing.Size(1256, 190);
            this.panel2_LiteData.TabIndex = 27;
            this.panel2_LiteData.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_LiteData_Paint);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBox7);
            this.panel1.Controls.Add(this.lblenrollid);
            this.panel1.Controls.Add(this.lblMachineno);
            this.panel1.Controls.Add(this.lblemployeeName);
            this.panel1.Controls.Add(this.lblemployeeCode);
            this.panel1.Controls.Add(this.lblDepartment);
            this.panel1.Controls.Add(this.LblDesignation);
            this.panel1.Controls.Add(this.lblintime);
            this.panel1.Location = new System.Drawing.Point(848, 248);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(420, 170);
            this.panel1.TabIndex = 28;
            this.panel1.Visible = false;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(8, 8);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(120, 150);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabIndex = 0;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox7_Click);
            // 
            // lblenrollid
            // 
            this.lblenrollid.Location = new System.Drawing.Point(140, 8);
            this.lblenrollid.Name = "lblenrollid";
            this.lblenrollid.Size = new System.Drawing.Size(270, 20);
            this.lblenrollid.TabIndex = 29;
            this.lblenrollid.Text = "";
            this.lblenrollid.Click += new System.EventHandler(this.lblenrollid_Click);
            // 
            // lblMachineno
            // 
            this.lblMachineno.Location = new System.Drawing.Point(140, 30);
            this.lblMachineno.Name = "lblMachineno";
            this.lblMachineno.Size = new System.Drawing.Size(270, 20);
            this.lblMachineno.TabIndex = 30;
            this.lblMachineno.Text = "";
            this.lblMachineno.Click += new System.EventHandler(this.lblMachineno_Click);
            // 
            // lblemployeeName
            // 
            this.lblemployeeName.Location = new System.Drawing.Point(140, 52);
            this.lblemployeeName.Name = "lblemployeeName";
            this.lblemployeeName.Size = new System.Drawing.Size(270, 20);
            this.lblemployeeName.TabIndex = 31;
            this.lblemployeeName.Text = "";
            this.lblemployeeName.Click += new System.EventHandler(this.lblemployeeName_Click);
            // 
            // lblemployeeCode
            // 
            this.lblemployeeCode.Location = new System.Drawing.Point(140, 74);
            this.lblemployeeCode.Name = "lblemployeeCode";
            this.lblemployeeCode.Size = new System.Drawing.Size(270, 20);
            this.lblemployeeCode.TabIndex = 32;
            this.lblemployeeCode.Text = "";
            this.lblemployeeCode.Click += new System.EventHandler(this.lblemployeeCode_Click);
            // 
            // lblDepartment
            // 
            this.lblDepartment.Location = new System.Drawing.Point(140, 96);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Size = new System.Drawing.Size(270, 20);
            this.lblDepartment.TabIndex = 33;
            this.lblDepartment.Text = "";
            this.lblDepartment.Click += new System.EventHandler(this.lblDepartment_Click);
            // 
            // LblDesignation
            // 
            this.LblDesignation.Location = new System.Drawing.Point(140, 118);
            this.LblDesignation.Name = "LblDesignation";
            this.LblDesignation.Size = new System.Drawing.Size(270, 20);
            this.LblDesignation.TabIndex = 34;
            this.LblDesignation.Text = "";
            this.LblDesignation.Click += new System.EventHandler(this.LblDesignation_Click);
            // 
            // lblintime
            // 
            this.lblintime.Location = new System.Drawing.Point(140, 140);
            this.lblintime.Name = "lblintime";
            this.lblintime.Size = new System.Drawing.Size(270, 20);
            this.lblintime.TabIndex = 35;
            this.lblintime.Text = "";
            this.lblintime.Click += new System.EventHandler(this.lblintime_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 60000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer5
            // 
            this.timer5.Interval = 1000;
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // SampleWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lblTotalPresentClick);
            this.Controls.Add(this.lblCountTotalPresentEmp1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblTotalEmpClick);
            this.Controls.Add(this.lblCountTotalEmp1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblTotalAbsentClick);
            this.Controls.Add(this.lblCountTotalAbsent1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblTotalLateClick);
            this.Controls.Add(this.lblCountTotalLAte1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panel_PictureBoxEmployeeMaster);
            this.Controls.Add(this.panel_PictureBoxdataTransfer);
            this.Controls.Add(this.panel_PictureBoxDataProcessing);
            this.Controls.Add(this.panel_PictureBoxWeekly);
            this.Controls.Add(this.panel_PictureBoxWeeklyReport);
            this.Controls.Add(this.panel_PictureBoxMonthlyReport);
            this.Controls.Add(this.panel_ExitPicturebox);
            this.Controls.Add(this.lblMachineOnline);
            this.Controls.Add(this.gv_TodayMachineConection1);
            this.Controls.Add(this.lblMachineOffLine);
            this.Controls.Add(this.gv_LastMachineConnected);
            this.Controls.Add(this.lblChart1);
            this.Controls.Add(this.panel2_LiteData);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "SampleWelcome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attendance Managment System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SampleWelcome_FormClosing);
            this.Load += new System.EventHandler(this.SampleWelcome_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel_PictureBoxEmployeeMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Emp_PictureBox)).EndInit();
            this.panel_PictureBoxdataTransfer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataTransfer_PictureBox)).EndInit();
            this.panel_PictureBoxDataProcessing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataProcessing_PictureBox)).EndInit();
            this.panel_PictureBoxWeekly.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DailyReport_PictureBox)).EndInit();
            this.panel_PictureBoxWeeklyReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WeeklyReport_PictureBox)).EndInit();
            this.panel_PictureBoxMonthlyReport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MonthlyReport_PictureBox)).EndInit();
            this.panel_ExitPicturebox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Exit_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_TodayMachineConection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_LastMachineConnected)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem machineSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem companyMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BranchMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem departmentMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem designationMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shiftMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem leaveMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem holidayMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hardwareSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transactionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem generateShiftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateLeaveMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transferLeaveBalanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualPunchingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualCorrectionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualPunchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem approvalManualPunchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attendanceProcessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataConverterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadFromUSBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataTransferToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem processToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataTransferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dailyManualProcessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataTransferFrom4DoorControllerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem dailyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem accessControlReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem administrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem securityPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblTotalPresentClick;
        private System.Windows.Forms.Label lblCountTotalPresentEmp1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTotalEmpClick;
        private System.Windows.Forms.Label lblCountTotalEmp1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblTotalAbsentClick;
        private System.Windows.Forms.Label lblCountTotalAbsent1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblTotalLateClick;
        private System.Windows.Forms.Label lblCountTotalLAte1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel_PictureBoxEmployeeMaster;
        private System.Windows.Forms.PictureBox Emp_PictureBox;
        private System.Windows.Forms.Label lblEmployeeMaster;
        private System.Windows.Forms.Panel panel_PictureBoxdataTransfer;
        private System.Windows.Forms.PictureBox DataTransfer_PictureBox;
        private System.Windows.Forms.Label lblGenerateShift;
        private System.Windows.Forms.Panel panel_PictureBoxDataProcessing;
        private System.Windows.Forms.PictureBox DataProcessing_PictureBox;
        private System.Windows.Forms.Label lblDataProcessing;
        private System.Windows.Forms.Panel panel_PictureBoxWeekly;
        private System.Windows.Forms.PictureBox DailyReport_PictureBox;
        private System.Windows.Forms.Label lblDailyReport;
        private System.Windows.Forms.Panel panel_PictureBoxWeeklyReport;
        private System.Windows.Forms.PictureBox WeeklyReport_PictureBox;
        private System.Windows.Forms.Label lblLeaveReport;
        private System.Windows.Forms.Panel panel_PictureBoxMonthlyReport;
        private System.Windows.Forms.PictureBox MonthlyReport_PictureBox;
        private System.Windows.Forms.Label lblMonthlyReport;
        private System.Windows.Forms.Panel panel_ExitPicturebox;
        private System.Windows.Forms.PictureBox Exit_PictureBox;
        private System.Windows.Forms.Label lblExit;
        private System.Windows.Forms.Label lblMachineOnline;
        private System.Windows.Forms.DataGridView gv_TodayMachineConection1;
        private System.Windows.Forms.Label lblMachineOffLine;
        private System.Windows.Forms.DataGridView gv_LastMachineConnected;
        private System.Windows.Forms.Label lblChart1;
        private System.Windows.Forms.Panel panel2_LiteData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label lblenrollid;
        private System.Windows.Forms.Label lblMachineno;
        private System.Windows.Forms.Label lblemployeeName;
        private System.Windows.Forms.Label lblemployeeCode;
        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.Label LblDesignation;
        private System.Windows.Forms.Label lblintime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer5;
    }
}
