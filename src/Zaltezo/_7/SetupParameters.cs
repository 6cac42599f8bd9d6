/*
 * A setup dialog that lays out installation, attendance, payroll and overtime options in nested
 * group boxes. The constructor builds every control through InitializeComponent. Only the Close
 * button has a click handler.
 */
#region Namespace Inclusion
using System;
using System.Drawing;
using System.Windows.Forms ;
using System.Configuration ;

#endregion

namespace Zaltezo._7
{
	/// <summary>
	/// Each group of radio buttons is mutually exclusive only within its own parent group box.
	/// </summary>
	public class SetupParameters :  Form 
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DateTimePicker dateTime_Installation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGridView gv_SetupParameters;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Accepts free text; the HH.MM format is given only by the label beside it.
		/// </summary>
		private System.Windows.Forms.TextBox txtDuplicatePunch;
		private System.Windows.Forms.TextBox txtPresent;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// rb_no and rb_Yes share groupBox2, so choosing one clears the other.
		/// </summary>
		private System.Windows.Forms.RadioButton rb_no;
		private System.Windows.Forms.RadioButton rb_Yes;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbShowPunch;
        private System.Windows.Forms.CheckBox cb_HolidayNot;
        private System.Windows.Forms.CheckBox cb_AutoShift;
        private System.Windows.Forms.CheckBox cb_WO;
        private System.Windows.Forms.CheckBox cb_LimitedShift;
        private System.Windows.Forms.Button btndnsRac;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCreateArms;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnEdit;
        /// <summary>
        /// rbFirstInLast, rb_FirstInLast and rb_AllInOut share groupBox4 and form one choice;
        /// rbFirstInLast is the "With Lunch" variant.
        /// </summary>
        private System.Windows.Forms.RadioButton rbFirstInLast;
        private System.Windows.Forms.RadioButton rb_FirstInLast;
        private System.Windows.Forms.RadioButton rb_AllInOut;
        private System.Windows.Forms.CheckBox cb_AbsentforSingle;
        private System.Windows.Forms.CheckBox cb_LateArrivalAllow;
        private System.Windows.Forms.CheckBox cb_ShowAll;
        private System.Windows.Forms.CheckBox cb_PayRoll;
        private System.Windows.Forms.CheckBox cb_UserRight;
        /// <summary>
        /// rb_DeptTime and rb_WorkingHrs share groupBox6, so only one overtime formula can be
        /// selected.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_DeptTime;
        private System.Windows.Forms.RadioButton rb_WorkingHrs;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public SetupParameters()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Does nothing, but groupBox1.Enter subscribes to it, so removing it breaks
		/// InitializeComponent.
		/// </summary>
		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Close ends the dialog whether it was opened modally or modelessly.
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and this branch is
			// skipped.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// The base call disposes the group boxes and their child controls through the Controls
			// collection.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDuplicatePunch = new System.Windows.Forms.TextBox();
            this.txtPresent = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbShowPunch = new System.Windows.Forms.CheckBox();
            this.cb_HolidayNot = new System.Windows.Forms.CheckBox();
            this.cb_LimitedShift = new System.Windows.Forms.CheckBox();
            this.cb_AutoShift = new System.Windows.Forms.CheckBox();
            this.cb_WO = new System.Windows.Forms.CheckBox();
            this.dateTime_Installation = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rb_no = new System.Windows.Forms.RadioButton();
            this.rb_Yes = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.gv_SetupParameters = new System.Windows.Forms.DataGridView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbFirstInLast = new System.Windows.Forms.RadioButton();
            this.rb_FirstInLast = new System.Windows.Forms.RadioButton();
            this.rb_AllInOut = new System.Windows.Forms.RadioButton();
            this.cb_AbsentforSingle = new System.Windows.Forms.CheckBox();
            this.cb_LateArrivalAllow = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cb_ShowAll = new System.Windows.Forms.CheckBox();
            this.cb_PayRoll = new System.Windows.Forms.CheckBox();
            this.cb_UserRight = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rb_DeptTime = new System.Windows.Forms.RadioButton();
            this.rb_WorkingHrs = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btndnsRac = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCreateArms = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SetupParameters)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.dateTime_Installation);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(5, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(596, 353);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Installation Parameters";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtDuplicatePunch);
            this.groupBox3.Controls.Add(this.txtPresent);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cbShowPunch);
            this.groupBox3.Controls.Add(this.cb_HolidayNot);
            this.groupBox3.Controls.Add(this.cb_LimitedShift);
            this.groupBox3.Controls.Add(this.cb_AutoShift);
            this.groupBox3.Controls.Add(this.cb_WO);
            this.groupBox3.Location = new System.Drawing.Point(227, 173);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(361, 169);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Other Setting";
            // 
            // txtDuplicatePunch
            // 
            this.txtDuplicatePunch.Location = new System.Drawing.Point(224, 147);
            this.txtDuplicatePunch.Name = "txtDuplicatePunch";
            this.txtDuplicatePunch.Size = new System.Drawing.Size(54, 20);
            this.txtDuplicatePunch.TabIndex = 7;
            // 
            // txtPresent
            // 
            this.txtPresent.Location = new System.Drawing.Point(224, 122);
            this.txtPresent.Name = "txtPresent";
            this.txtPresent.Size = new System.Drawing.Size(54, 20);
            this.txtPresent.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(58, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(169, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Filter for Duplicate Punch(HH.MM)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "No Of Present For WO";
            // 
            // cbShowPunch
            // 
            this.cbShowPunch.AutoSize = true;
            this.cbShowPunch.Location = new System.Drawing.Point(24, 108);
            this.cbShowPunch.Name = "cbShowPunch";
            this.cbShowPunch.Size = new System.Drawing.Size(196, 17);
            this.cbShowPunch.TabIndex = 4;
            this.cbShowPunch.Text = "Show Punch When Data Download";
            this.cbShowPunch.UseVisualStyleBackColor = true;
            // 
            // cb_HolidayNot
            // 
            this.cb_HolidayNot.AutoSize = true;
            this.cb_HolidayNot.Location = new System.Drawing.Point(24, 85);
            this.cb_HolidayNot.Name = "cb_HolidayNot";
            this.cb_HolidayNot.Size = new System.Drawing.Size(273, 17);
            this.cb_HolidayNot.TabIndex = 3;
            this.cb_HolidayNot.Text = "Holiday Not Applicable For Prevew Next Day Absent";
            this.cb_HolidayNot.UseVisualStyleBackColor = true;
            // 
            // cb_LimitedShift
            // 
            this.cb_LimitedShift.AutoSize = true;
            this.cb_LimitedShift.Location = new System.Drawing.Point(24, 35);
            this.cb_LimitedShift.Name = "cb_LimitedShift";
            this.cb_LimitedShift.Size = new System.Drawing.Size(83, 17);
            this.cb_LimitedShift.TabIndex = 1;
            this.cb_LimitedShift.Text = "Limited Shift";
            this.cb_LimitedShift.UseVisualStyleBackColor = true;
            // 
            // cb_AutoShift
            // 
            this.cb_AutoShift.AutoSize = true;
            this.cb_AutoShift.Location = new System.Drawing.Point(24, 14);
            this.cb_AutoShift.Name = "cb_AutoShift";
            this.cb_AutoShift.Size = new System.Drawing.Size(72, 17);
            this.cb_AutoShift.TabIndex = 0;
            this.cb_AutoShift.Text = "Auto Shift";
            this.cb_AutoShift.UseVisualStyleBackColor = true;
            // 
            // cb_WO
            // 
            this.cb_WO.AutoSize = true;
            this.cb_WO.Location = new System.Drawing.Point(24, 60);
            this.cb_WO.Name = "cb_WO";
            this.cb_WO.Size = new System.Drawing.Size(257, 17);
            this.cb_WO.TabIndex = 2;
            this.cb_WO.Text = "WO Not Applicable For Prevew Next Day Absent";
            this.cb_WO.UseVisualStyleBackColor = true;
            // 
            // dateTime_Installation
            // 
            this.dateTime_Installation.Location = new System.Drawing.Point(304, 16);
            this.dateTime_Installation.Name = "dateTime_Installation";
            this.dateTime_Installation.Size = new System.Drawing.Size(120, 20);
            this.dateTime_Installation.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(136, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Date of Installation (dd/mm/yyyy)";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rb_no);
            this.groupBox2.Controls.Add(this.rb_Yes);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.gv_SetupParameters);
            this.groupBox2.Location = new System.Drawing.Point(7, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(581, 133);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Permission Card Nos";
            // 
            // rb_no
            // 
            this.rb_no.AutoSize = true;
            this.rb_no.Location = new System.Drawing.Point(312, 16);
            this.rb_no.Name = "rb_no";
            this.rb_no.Size = new System.Drawing.Size(39, 17);
            this.rb_no.TabIndex = 3;
            this.rb_no.TabStop = true;
            this.rb_no.Text = "No";
            this.rb_no.UseVisualStyleBackColor = true;
            // 
            // rb_Yes
            // 
            this.rb_Yes.AutoSize = true;
            this.rb_Yes.Location = new System.Drawing.Point(263, 16);
            this.rb_Yes.Name = "rb_Yes";
            this.rb_Yes.Size = new System.Drawing.Size(43, 17);
            this.rb_Yes.TabIndex = 2;
            this.rb_Yes.TabStop = true;
            this.rb_Yes.Text = "Yes";
            this.rb_Yes.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(123, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Using The Permission Card";
            // 
            // gv_SetupParameters
            // 
            this.gv_SetupParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_SetupParameters.Location = new System.Drawing.Point(6, 37);
            this.gv_SetupParameters.Name = "gv_SetupParameters";
            this.gv_SetupParameters.Size = new System.Drawing.Size(569, 89);
            this.gv_SetupParameters.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbFirstInLast);
            this.groupBox4.Controls.Add(this.rb_FirstInLast);
            this.groupBox4.Controls.Add(this.rb_AllInOut);
            this.groupBox4.Controls.Add(this.cb_AbsentforSingle);
            this.groupBox4.Controls.Add(this.cb_LateArrivalAllow);
            this.groupBox4.Location = new System.Drawing.Point(5, 362);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(215, 124);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Attendance Setting";
            // 
            // rbFirstInLast
            // 
            this.rbFirstInLast.AutoSize = true;
            this.rbFirstInLast.Location = new System.Drawing.Point(5, 60);
            this.rbFirstInLast.Name = "rbFirstInLast";
            this.rbFirstInLast.Size = new System.Drawing.Size(204, 17);
            this.rbFirstInLast.TabIndex = 6;
            this.rbFirstInLast.TabStop = true;
            this.rbFirstInLast.Text = "Calculate First In Last Out With Lunch";
            this.rbFirstInLast.UseVisualStyleBackColor = true;
            // 
            // rb_FirstInLast
            // 
            this.rb_FirstInLast.AutoSize = true;
            this.rb_FirstInLast.Location = new System.Drawing.Point(5, 40);
            this.rb_FirstInLast.Name = "rb_FirstInLast";
            this.rb_FirstInLast.Size = new System.Drawing.Size(146, 17);
            this.rb_FirstInLast.TabIndex = 6;
            this.rb_FirstInLast.TabStop = true;
            this.rb_FirstInLast.Text = "Calculate First In Last Out";
            this.rb_FirstInLast.UseVisualStyleBackColor = true;
            // 
            // rb_AllInOut
            // 
            this.rb_AllInOut.AutoSize = true;
            this.rb_AllInOut.Location = new System.Drawing.Point(5, 20);
            this.rb_AllInOut.Name = "rb_AllInOut";
            this.rb_AllInOut.Size = new System.Drawing.Size(115, 17);
            this.rb_AllInOut.TabIndex = 5;
            this.rb_AllInOut.TabStop = true;
            this.rb_AllInOut.Text = "Calculate All In Out";
            this.rb_AllInOut.UseVisualStyleBackColor = true;
            // 
            // cb_AbsentforSingle
            // 
            this.cb_AbsentforSingle.AutoSize = true;
            this.cb_AbsentforSingle.Location = new System.Drawing.Point(5, 100);
            this.cb_AbsentforSingle.Name = "cb_AbsentforSingle";
            this.cb_AbsentforSingle.Size = new System.Drawing.Size(143, 17);
            this.cb_AbsentforSingle.TabIndex = 4;
            this.cb_AbsentforSingle.Text = "Absent For Single Punch";
            this.cb_AbsentforSingle.UseVisualStyleBackColor = true;
            // 
            // cb_LateArrivalAllow
            // 
            this.cb_LateArrivalAllow.AutoSize = true;
            this.cb_LateArrivalAllow.Location = new System.Drawing.Point(5, 80);
            this.cb_LateArrivalAllow.Name = "cb_LateArrivalAllow";
            this.cb_LateArrivalAllow.Size = new System.Drawing.Size(207, 17);
            this.cb_LateArrivalAllow.TabIndex = 3;
            this.cb_LateArrivalAllow.Text = "Late Arrival Allowed For Extra Working";
            this.cb_LateArrivalAllow.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cb_ShowAll);
            this.groupBox5.Controls.Add(this.cb_PayRoll);
            this.groupBox5.Controls.Add(this.cb_UserRight);
            this.groupBox5.Location = new System.Drawing.Point(223, 362);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(177, 124);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Payroll and other Setting";
            // 
            // cb_ShowAll
            // 
            this.cb_ShowAll.AutoSize = true;
            this.cb_ShowAll.Location = new System.Drawing.Point(6, 61);
            this.cb_ShowAll.Name = "cb_ShowAll";
            this.cb_ShowAll.Size = new System.Drawing.Size(114, 17);
            this.cb_ShowAll.TabIndex = 2;
            this.cb_ShowAll.Text = "Show All Company";
            this.cb_ShowAll.UseVisualStyleBackColor = true;
            // 
            // cb_PayRoll
            // 
            this.cb_PayRoll.AutoSize = true;
            this.cb_PayRoll.Location = new System.Drawing.Point(6, 15);
            this.cb_PayRoll.Name = "cb_PayRoll";
            this.cb_PayRoll.Size = new System.Drawing.Size(57, 17);
            this.cb_PayRoll.TabIndex = 0;
            this.cb_PayRoll.Text = "Payroll";
            this.cb_PayRoll.UseVisualStyleBackColor = true;
            // 
            // cb_UserRight
            // 
            this.cb_UserRight.AutoSize = true;
            this.cb_UserRight.Location = new System.Drawing.Point(6, 36);
            this.cb_UserRight.Name = "cb_UserRight";
            this.cb_UserRight.Size = new System.Drawing.Size(100, 17);
            this.cb_UserRight.TabIndex = 1;
            this.cb_UserRight.Text = "Set User Rights";
            this.cb_UserRight.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rb_DeptTime);
            this.groupBox6.Controls.Add(this.rb_WorkingHrs);
            this.groupBox6.Location = new System.Drawing.Point(402, 362);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(199, 124);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "OT Calculation Setting";
            // 
            // rb_DeptTime
            // 
            this.rb_DeptTime.AutoSize = true;
            this.rb_DeptTime.Location = new System.Drawing.Point(9, 37);
            this.rb_DeptTime.Name = "rb_DeptTime";
            this.rb_DeptTime.Size = new System.Drawing.Size(158, 17);
            this.rb_DeptTime.TabIndex = 3;
            this.rb_DeptTime.TabStop = true;
            this.rb_DeptTime.Text = "OT=DeptTime-ShiftEndTime";
            this.rb_DeptTime.UseVisualStyleBackColor = true;
            // 
            // rb_WorkingHrs
            // 
            this.rb_WorkingHrs.AutoSize = true;
            this.rb_WorkingHrs.Location = new System.Drawing.Point(9, 17);
            this.rb_WorkingHrs.Name = "rb_WorkingHrs";
            this.rb_WorkingHrs.Size = new System.Drawing.Size(142, 17);
            this.rb_WorkingHrs.TabIndex = 2;
            this.rb_WorkingHrs.TabStop = true;
            this.rb_WorkingHrs.Text = "OT=WorkingHrs-ShiftHrs";
            this.rb_WorkingHrs.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btndnsRac);
            this.groupBox7.Controls.Add(this.btnClose);
            this.groupBox7.Controls.Add(this.btnCreateArms);
            this.groupBox7.Controls.Add(this.btnSave);
            this.groupBox7.Controls.Add(this.btnEdit);
            this.groupBox7.Location = new System.Drawing.Point(5, 487);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(597, 64);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            // 
            // btndnsRac
            // 
            this.btndnsRac.Location = new System.Drawing.Point(289, 19);
            this.btndnsRac.Name = "btndnsRac";
            this.btndnsRac.Size = new System.Drawing.Size(135, 32);
            this.btndnsRac.TabIndex = 15;
            this.btndnsRac.Text = "Create dnsRac Data";
            this.btndnsRac.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(498, 19);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 32);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCreateArms
            // 
            this.btnCreateArms.Location = new System.Drawing.Point(195, 19);
            this.btnCreateArms.Name = "btnCreateArms";
            this.btnCreateArms.Size = new System.Drawing.Size(94, 32);
            this.btnCreateArms.TabIndex = 12;
            this.btnCreateArms.Text = "Create Arms Dsn";
            this.btnCreateArms.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(101, 19);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 32);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(7, 19);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(94, 32);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            // 
            // SetupParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(605, 559);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupParameters";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setup Parameters";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SetupParameters)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
