using System;

namespace Zaltezo._7
{
    partial class ShiftMaster
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void txtBegin1Time_MaskChanged(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");

                TimeSpan Begin1 = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan End1 = TimeSpan.Parse(txtEnd1Time.Text);

                if (End1 < Begin1)
                {
                    ts = ts.Subtract(Begin1);
                    TimeSpan bg1 = ts.Add(End1);
                    bg1 = bg1.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg1 = End1.Subtract(Begin1);
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//else

            }//try
            catch (Exception)
            {
            }//catch

        }

        private void txtEnd1Time_Leave(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");

                TimeSpan Begin1 = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan End1 = TimeSpan.Parse(txtEnd1Time.Text);

                if (End1 < Begin1)
                {
                    ts = ts.Subtract(Begin1);
                    TimeSpan bg1 = ts.Add(End1);
                    bg1 = bg1.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg1 = End1.Subtract(Begin1);
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//else

            }//try
            catch (Exception)
            {
            }//catch
        }

        private void txtBegin1Time_Leave(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");
                TimeSpan Begin1 = TimeSpan.Parse(txtBegin1Time.Text);
                TimeSpan End1 = TimeSpan.Parse(txtEnd1Time.Text);

                if (End1 < Begin1)
                {
                    ts = ts.Subtract(Begin1);
                    TimeSpan bg1 = ts.Add(End1);
                    bg1 = bg1.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg1 = End1.Subtract(Begin1);
                    txtHrs1.Text = bg1.ToString();
                    string hrsmask = txtHrs1.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs1.Text = hrsmask;
                }//else

            }//try
            catch (Exception)
            {
            }//catch
        }

        private void txtBegin2Time_Leave(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");

                TimeSpan Begin2 = TimeSpan.Parse(txtBegin2Time.Text);
                TimeSpan End2 = TimeSpan.Parse(txtEnd2Time.Text);

                if (End2 < Begin2)
                {
                    ts = ts.Subtract(Begin2);
                    TimeSpan bg2 = ts.Add(End2);
                    bg2 = bg2.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs2.Text = bg2.ToString();
                    string hrsmask = txtHrs2.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs2.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg2 = End2.Subtract(Begin2);
                    txtHrs2.Text = bg2.ToString();
                    string hrsmask = txtHrs2.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs2.Text = hrsmask;
                }//else


            }//try
            catch (Exception)
            {
            }//catch
        }

        private void txtEnd2Time_Leave(object sender, EventArgs e)
        {
            try
            {
                TimeSpan ts = TimeSpan.Parse("23:58:59");

                TimeSpan Begin2 = TimeSpan.Parse(txtBegin2Time.Text);
                TimeSpan End2 = TimeSpan.Parse(txtEnd2Time.Text);

                if (End2 < Begin2)
                {
                    ts = ts.Subtract(Begin2);
                    TimeSpan bg2 = ts.Add(End2);
                    bg2 = bg2.Add(TimeSpan.Parse("00:01:01"));
                    txtHrs2.Text = bg2.ToString();
                    string hrsmask = txtHrs2.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs2.Text = hrsmask;
                }//if
                else
                {
                    TimeSpan bg2 = End2.Subtract(Begin2);
                    txtHrs2.Text = bg2.ToString();
                    string hrsmask = txtHrs2.Text;
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    hrsmask = hrsmask.Remove(hrsmask.Length - 1);
                    txtHrs2.Text = hrsmask;
                }//else


            }//try
            catch (Exception)
            {
            }//catch
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblShiftInfo = new System.Windows.Forms.GroupBox();
            this.lblShiftCode = new System.Windows.Forms.Label();
            this.txtShiftCode = new System.Windows.Forms.TextBox();
            this.lblShifName = new System.Windows.Forms.Label();
            this.txtShiftName = new System.Windows.Forms.TextBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.txtStartTimee = new System.Windows.Forms.MaskedTextBox();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.txtEndTimee = new System.Windows.Forms.MaskedTextBox();
            this.lblShifDur = new System.Windows.Forms.Label();
            this.txtShiftHours = new System.Windows.Forms.MaskedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_Break1 = new System.Windows.Forms.CheckBox();
            this.lblBegin1 = new System.Windows.Forms.Label();
            this.txtBegin1Time = new System.Windows.Forms.MaskedTextBox();
            this.lblEnd1 = new System.Windows.Forms.Label();
            this.txtEnd1Time = new System.Windows.Forms.MaskedTextBox();
            this.lblHr1 = new System.Windows.Forms.Label();
            this.txtHrs1 = new System.Windows.Forms.TextBox();
            this.checkBox_Break2 = new System.Windows.Forms.CheckBox();
            this.lblBegin2 = new System.Windows.Forms.Label();
            this.txtBegin2Time = new System.Windows.Forms.MaskedTextBox();
            this.lblEnd2 = new System.Windows.Forms.Label();
            this.txtEnd2Time = new System.Windows.Forms.MaskedTextBox();
            this.lblHr2 = new System.Windows.Forms.Label();
            this.txtHrs2 = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblFirstWeekOff = new System.Windows.Forms.Label();
            this.cb_FirstWeekOff = new System.Windows.Forms.ComboBox();
            this.lblSecondWeekOff = new System.Windows.Forms.Label();
            this.cb_SecondWeekOff = new System.Windows.Forms.ComboBox();
            this.lblSecondWeekOffType = new System.Windows.Forms.Label();
            this.cb_SecondWeekOffType = new System.Windows.Forms.ComboBox();
            this.lblSecondweekoffDays = new System.Windows.Forms.Label();
            this.checkBox_1stWeekOff = new System.Windows.Forms.CheckBox();
            this.checkBox_2ndWeekOff = new System.Windows.Forms.CheckBox();
            this.checkBox_3rdWeekOff = new System.Windows.Forms.CheckBox();
            this.lblSecondWeekOffCondition = new System.Windows.Forms.Label();
            this.checkBox_4thWeekOff = new System.Windows.Forms.CheckBox();
            this.checkBox_5thWeekOff = new System.Windows.Forms.CheckBox();
            this.lblHalfDayShift = new System.Windows.Forms.Label();
            this.cb_HalfDayShift = new System.Windows.Forms.ComboBox();
            this.lblNoPresentWeeklyOff = new System.Windows.Forms.Label();
            this.txtNoOfPresentForWeek = new System.Windows.Forms.MaskedTextBox();
            this.checkBox_AAA = new System.Windows.Forms.CheckBox();
            this.checkBox_L_WO_L = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblRemoveDuplicate = new System.Windows.Forms.Label();
            this.txtRemoveDuplicatePunch = new System.Windows.Forms.MaskedTextBox();
            this.chkEarlyignore = new System.Windows.Forms.CheckBox();
            this.lblMAxEarly = new System.Windows.Forms.Label();
            this.txtMaxEarlyHrsAllow = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtmaxearly2 = new System.Windows.Forms.MaskedTextBox();
            this.lblMaxOTAllow = new System.Windows.Forms.Label();
            this.txtOverTimeAllow = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtmaxrate2 = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkBox_Enable2shift = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox_AbsentOnSinglePunch = new System.Windows.Forms.ComboBox();
            this.lblOTCal = new System.Windows.Forms.GroupBox();
            this.rb_OTCal1 = new System.Windows.Forms.RadioButton();
            this.rb_OTCal2 = new System.Windows.Forms.RadioButton();
            this.rb_OTCal3 = new System.Windows.Forms.RadioButton();
            this.lblWorkingCall = new System.Windows.Forms.GroupBox();
            this.rb_CalAllInOut = new System.Windows.Forms.RadioButton();
            this.rb_CalFirstInLastOut = new System.Windows.Forms.RadioButton();
            this.rb_CalFirstInLastOutWithLunch = new System.Windows.Forms.RadioButton();
            this.chkpunch = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtSearchShift = new System.Windows.Forms.TextBox();
            this.Select_All_Shift = new System.Windows.Forms.CheckBox();
            this.gv_ShiftDetails = new System.Windows.Forms.DataGridView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panel5_shiftName = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.GroupBox();
            this.ShiftAdvancedPermissionChk = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel8_break = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.Lblms2 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.lblShiftInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.lblOTCal.SuspendLayout();
            this.lblWorkingCall.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ShiftDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(586, 376);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblShiftInfo);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(578, 346);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Shift Info";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblShiftInfo
            // 
            this.lblShiftInfo.Controls.Add(this.lblShiftCode);
            this.lblShiftInfo.Controls.Add(this.txtShiftCode);
            this.lblShiftInfo.Controls.Add(this.lblShifName);
            this.lblShiftInfo.Controls.Add(this.txtShiftName);
            this.lblShiftInfo.Controls.Add(this.lblStartTime);
            this.lblShiftInfo.Controls.Add(this.txtStartTimee);
            this.lblShiftInfo.Controls.Add(this.lblEndTime);
            this.lblShiftInfo.Controls.Add(this.txtEndTimee);
            this.lblShiftInfo.Controls.Add(this.lblShifDur);
            this.lblShiftInfo.Controls.Add(this.txtShiftHours);
            this.lblShiftInfo.Location = new System.Drawing.Point(10, 10);
            this.lblShiftInfo.Name = "lblShiftInfo";
            this.lblShiftInfo.Size = new System.Drawing.Size(526, 112);
            this.lblShiftInfo.TabIndex = 2;
            this.lblShiftInfo.Text = "Shift Info";
            // 
            // lblShiftCode
            // 
            this.lblShiftCode.Location = new System.Drawing.Point(10, 22);
            this.lblShiftCode.Name = "lblShiftCode";
            this.lblShiftCode.Size = new System.Drawing.Size(120, 20);
            this.lblShiftCode.TabIndex = 3;
            this.lblShiftCode.Text = "Shift Code";
            // 
            // txtShiftCode
            // 
            this.txtShiftCode.Location = new System.Drawing.Point(138, 22);
            this.txtShiftCode.Name = "txtShiftCode";
            this.txtShiftCode.Size = new System.Drawing.Size(120, 22);
            this.txtShiftCode.TabIndex = 4;
            // 
            // lblShifName
            // 
            this.lblShifName.Location = new System.Drawing.Point(266, 22);
            this.lblShifName.Name = "lblShifName";
            this.lblShifName.Size = new System.Drawing.Size(120, 20);
            this.lblShifName.TabIndex = 5;
            this.lblShifName.Text = "Shift Name";
            // 
            // txtShiftName
            // 
            this.txtShiftName.Location = new System.Drawing.Point(394, 22);
            this.txtShiftName.Name = "txtShiftName";
            this.txtShiftName.Size = new System.Drawing.Size(120, 22);
            this.txtShiftName.TabIndex = 6;
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(10, 50);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(120, 20);
            this.lblStartTime.TabIndex = 7;
            this.lblStartTime.Text = "Start Time";
            // 
            // txtStartTimee
            // 
            this.txtStartTimee.Location = new System.Drawing.Point(138, 50);
            this.txtStartTimee.Name = "txtStartTimee";
            this.txtStartTimee.Size = new System.Drawing.Size(120, 22);
            this.txtStartTimee.TabIndex = 8;
            this.txtStartTimee.Mask = "00:00";
            this.txtStartTimee.Leave += new System.EventHandler(this.txtStartTimee_Leave);
            this.txtStartTimee.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtStartTimee_MaskInputRejected);
            this.txtStartTimee.TextChanged += new System.EventHandler(this.txtStartTimee_TextChanged);
            // 
            // lblEndTime
            // 
            this.lblEndTime.Location = new System.Drawing.Point(266, 50);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(120, 20);
            this.lblEndTime.TabIndex = 9;
            this.lblEndTime.Text = "End Time";
            // 
            // txtEndTimee
            // 
            this.txtEndTimee.Location = new System.Drawing.Point(394, 50);
            this.txtEndTimee.Name = "txtEndTimee";
            this.txtEndTimee.Size = new System.Drawing.Size(120, 22);
            this.txtEndTimee.TabIndex = 10;
            this.txtEndTimee.Mask = "00:00";
            this.txtEndTimee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndTimee_KeyPress);
            this.txtEndTimee.Leave += new System.EventHandler(this.txtEndTimee_Leave);
            this.txtEndTimee.MaskChanged += new System.EventHandler(this.txtEndTimee_MaskChanged);
            this.txtEndTimee.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtEndTimee_MaskInputRejected);
            this.txtEndTimee.TextChanged += new System.EventHandler(this.txtEndTimee_TextChanged);
            // 
            // lblShifDur
            // 
            this.lblShifDur.Location = new System.Drawing.Point(10, 78);
            this.lblShifDur.Name = "lblShifDur";
            this.lblShifDur.Size = new System.Drawing.Size(120, 20);
            this.lblShifDur.TabIndex = 11;
            this.lblShifDur.Text = "Shift Hours";
            // 
            // txtShiftHours
            // 
            this.txtShiftHours.Location = new System.Drawing.Point(138, 78);
            this.txtShiftHours.Name = "txtShiftHours";
            this.txtShiftHours.Size = new System.Drawing.Size(120, 22);
            this.txtShiftHours.TabIndex = 12;
            this.txtShiftHours.Mask = "00:00";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_Break1);
            this.groupBox1.Controls.Add(this.lblBegin1);
            this.groupBox1.Controls.Add(this.txtBegin1Time);
            this.groupBox1.Controls.Add(this.lblEnd1);
            this.groupBox1.Controls.Add(this.txtEnd1Time);
            this.groupBox1.Controls.Add(this.lblHr1);
            this.groupBox1.Controls.Add(this.txtHrs1);
            this.groupBox1.Controls.Add(this.checkBox_Break2);
            this.groupBox1.Controls.Add(this.lblBegin2);
            this.groupBox1.Controls.Add(this.txtBegin2Time);
            this.groupBox1.Controls.Add(this.lblEnd2);
            this.groupBox1.Controls.Add(this.txtEnd2Time);
            this.groupBox1.Controls.Add(this.lblHr2);
            this.groupBox1.Controls.Add(this.txtHrs2);
            this.groupBox1.Location = new System.Drawing.Point(10, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 84);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.Text = "Breaks";
            // 
            // checkBox_Break1
            // 
            this.checkBox_Break1.Location = new System.Drawing.Point(10, 22);
            this.checkBox_Break1.Name = "checkBox_Break1";
            this.checkBox_Break1.Size = new System.Drawing.Size(80, 22);
            this.checkBox_Break1.TabIndex = 14;
            this.checkBox_Break1.Text = "Break 1";
            this.checkBox_Break1.UseVisualStyleBackColor = true;
            this.checkBox_Break1.CheckedChanged += new System.EventHandler(this.checkBox_Break1_CheckedChanged);
            // 
            // lblBegin1
            // 
            this.lblBegin1.Location = new System.Drawing.Point(98, 22);
            this.lblBegin1.Name = "lblBegin1";
            this.lblBegin1.Size = new System.Drawing.Size(45, 20);
            this.lblBegin1.TabIndex = 15;
            this.lblBegin1.Text = "Begin";
            // 
            // txtBegin1Time
            // 
            this.txtBegin1Time.Location = new System.Drawing.Point(151, 22);
            this.txtBegin1Time.Name = "txtBegin1Time";
            this.txtBegin1Time.Size = new System.Drawing.Size(60, 22);
            this.txtBegin1Time.TabIndex = 16;
            this.txtBegin1Time.Mask = "00:00";
            this.txtBegin1Time.Leave += new System.EventHandler(this.txtBegin1Time_Leave);
            this.txtBegin1Time.MaskChanged += new System.EventHandler(this.txtBegin1Time_MaskChanged);
            this.txtBegin1Time.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtBegin1Time_MaskInputRejected);
            this.txtBegin1Time.TextChanged += new System.EventHandler(this.txtBegin1Time_TextChanged);
            // 
            // lblEnd1
            // 
            this.lblEnd1.Location = new System.Drawing.Point(219, 22);
            this.lblEnd1.Name = "lblEnd1";
            this.lblEnd1.Size = new System.Drawing.Size(45, 20);
            this.lblEnd1.TabIndex = 17;
            this.lblEnd1.Text = "End";
            // 
            // txtEnd1Time
            // 
            this.txtEnd1Time.Location = new System.Drawing.Point(272, 22);
            this.txtEnd1Time.Name = "txtEnd1Time";
            this.txtEnd1Time.Size = new System.Drawing.Size(60, 22);
            this.txtEnd1Time.TabIndex = 18;
            this.txtEnd1Time.Mask = "00:00";
            this.txtEnd1Time.Leave += new System.EventHandler(this.txtEnd1Time_Leave);
            this.txtEnd1Time.MaskChanged += new System.EventHandler(this.txtEnd1Time_MaskChanged);
            this.txtEnd1Time.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txtEnd1Time_MaskInputRejected);
            this.txtEnd1Time.TextChanged += new System.EventHandler(this.txtEnd1Time_TextChanged);
            // 
            // lblHr1
            // 
            this.lblHr1.Location = new System.Drawing.Point(340, 22);
            this.lblHr1.Name = "lblHr1";
            this.lblHr1.Size = new System.Drawing.Size(45, 20);
            this.lblHr1.TabIndex = 19;
            this.lblHr1.Text = "Hours";
            // 
            // txtHrs1
            // 
            this.txtHrs1.Location = new System.Drawing.Point(393, 22);
            this.txtHrs1.Name = "txtHrs1";
            this.txtHrs1.Size = new System.Drawing.Size(60, 22);
            this.txtHrs1.TabIndex = 20;
            // 
            // checkBox_Break2
            // 
            this.checkBox_Break2.Location = new System.Drawing.Point(10, 50);
            this.checkBox_Break2.Name = "checkBox_Break2";
            this.checkBox_Break2.Size = new System.Drawing.Size(80, 22);
            this.checkBox_Break2.TabIndex = 21;
            this.checkBox_Break2.Text = "Break 2";
            this.checkBox_Break2.UseVisualStyleBackColor = true;
            this.checkBox_Break2.CheckedChanged += new System.EventHandler(this.checkBox_Break2_CheckedChanged);
            // 
            // lblBegin2
            // 
            this.lblBegin2.Location = new System.Drawing.Point(98, 50);
            this.lblBegin2.Name = "lblBegin2";
            this.lblBegin2.Size = new System.Drawing.Size(45, 20);
            this.lblBegin2.TabIndex = 22;
            this.lblBegin2.Text = "Begin";
            // 
            // txtBegin2Time
            // 
            this.txtBegin2Time.Location = new System.Drawing.Point(151, 50);
            this.txtBegin2Time.Name = "txtBegin2Time";
            this.txtBegin2Time.Size = new System.Drawing.Size(60, 22);
            this.txtBegin2Time.TabIndex = 23;
            this.txtBegin2Time.Mask = "00:00";
            this.txtBegin2Time.Leave += new System.EventHandler(this.txtBegin2Time_Leave);
            this.txtBegin2Time.TextChanged += new System.EventHandler(this.txtBegin2Time_TextChanged);
            // 
            // lblEnd2
            // 
            this.lblEnd2.Location = new System.Drawing.Point(219, 50);
            this.lblEnd2.Name = "lblEnd2";
            this.lblEnd2.Size = new System.Drawing.Size(45, 20);
            this.lblEnd2.TabIndex = 24;
            this.lblEnd2.Text = "End";
            // 
            // txtEnd2Time
            // 
            this.txtEnd2Time.Location = new System.Drawing.Point(272, 50);
            this.txtEnd2Time.Name = "txtEnd2Time";
            this.txtEnd2Time.Size = new System.Drawing.Size(60, 22);
            this.txtEnd2Time.TabIndex = 25;
            this.txtEnd2Time.Mask = "00:00";
            this.txtEnd2Time.Leave += new System.EventHandler(this.txtEnd2Time_Leave);
            this.txtEnd2Time.TextChanged += new System.EventHandler(this.txtEnd2Time_TextChanged);
            // 
            // lblHr2
            // 
            this.lblHr2.Location = new System.Drawing.Point(340, 50);
            this.lblHr2.Name = "lblHr2";
            this.lblHr2.Size = new System.Drawing.Size(45, 20);
            this.lblHr2.TabIndex = 26;
            this.lblHr2.Text = "Hours";
            // 
            // txtHrs2
            // 
            this.txtHrs2.Location = new System.Drawing.Point(393, 50);
            this.txtHrs2.Name = "txtHrs2";
            this.txtHrs2.Size = new System.Drawing.Size(60, 22);
            this.txtHrs2.TabIndex = 27;
            this.txtHrs2.TextChanged += new System.EventHandler(this.txtHrs2_TextChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(578, 346);
            this.tabPage2.TabIndex = 28;
            this.tabPage2.Text = "Week Off";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblFirstWeekOff);
            this.groupBox2.Controls.Add(this.cb_FirstWeekOff);
            this.groupBox2.Controls.Add(this.lblSecondWeekOff);
            this.groupBox2.Controls.Add(this.cb_SecondWeekOff);
            this.groupBox2.Controls.Add(this.lblSecondWeekOffType);
            this.groupBox2.Controls.Add(this.cb_SecondWeekOffType);
            this.groupBox2.Controls.Add(this.lblSecondweekoffDays);
            this.groupBox2.Controls.Add(this.checkBox_1stWeekOff);
            this.groupBox2.Controls.Add(this.checkBox_2ndWeekOff);
            this.groupBox2.Controls.Add(this.checkBox_3rdWeekOff);
            this.groupBox2.Controls.Add(this.lblSecondWeekOffCondition);
            this.groupBox2.Controls.Add(this.checkBox_4thWeekOff);
            this.groupBox2.Controls.Add(this.checkBox_5thWeekOff);
            this.groupBox2.Controls.Add(this.lblHalfDayShift);
            this.groupBox2.Controls.Add(this.cb_HalfDayShift);
            this.groupBox2.Controls.Add(this.lblNoPresentWeeklyOff);
            this.groupBox2.Controls.Add(this.txtNoOfPresentForWeek);
            this.groupBox2.Controls.Add(this.checkBox_AAA);
            this.groupBox2.Controls.Add(this.checkBox_L_WO_L);
            this.groupBox2.Location = new System.Drawing.Point(10, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(556, 260);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.Text = "Week Off";
            // 
            // lblFirstWeekOff
            // 
            this.lblFirstWeekOff.Location = new System.Drawing.Point(10, 22);
            this.lblFirstWeekOff.Name = "lblFirstWeekOff";
            this.lblFirstWeekOff.Size = new System.Drawing.Size(120, 20);
            this.lblFirstWeekOff.TabIndex = 30;
            this.lblFirstWeekOff.Text = "First Week Off";
            // 
            // cb_FirstWeekOff
            // 
            this.cb_FirstWeekOff.Location = new System.Drawing.Point(138, 22);
            this.cb_FirstWeekOff.Name = "cb_FirstWeekOff";
            this.cb_FirstWeekOff.Size = new System.Drawing.Size(130, 24);
            this.cb_FirstWeekOff.TabIndex = 31;
            // 
            // lblSecondWeekOff
            // 
            this.lblSecondWeekOff.Location = new System.Drawing.Point(10, 52);
            this.lblSecondWeekOff.Name = "lblSecondWeekOff";
            this.lblSecondWeekOff.Size = new System.Drawing.Size(120, 20);
            this.lblSecondWeekOff.TabIndex = 32;
            this.lblSecondWeekOff.Text = "Second Week Off";
            // 
            // cb_SecondWeekOff
            // 
            this.cb_SecondWeekOff.Location = new System.Drawing.Point(138, 52);
            this.cb_SecondWeekOff.Name = "cb_SecondWeekOff";
            this.cb_SecondWeekOff.Size = new System.Drawing.Size(130, 24);
            this.cb_SecondWeekOff.TabIndex = 33;
            // 
            // lblSecondWeekOffType
            // 
            this.lblSecondWeekOffType.Location = new System.Drawing.Point(10, 82);
            this.lblSecondWeekOffType.Name = "lblSecondWeekOffType";
            this.lblSecondWeekOffType.Size = new System.Drawing.Size(120, 20);
            this.lblSecondWeekOffType.TabIndex = 34;
            this.lblSecondWeekOffType.Text = "Second Week Off Type";
            this.lblSecondWeekOffType.Click += new System.EventHandler(this.lblSecondWeekOffType_Click);
            // 
            // cb_SecondWeekOffType
            // 
            this.cb_SecondWeekOffType.Location = new System.Drawing.Point(138, 82);
            this.cb_SecondWeekOffType.Name = "cb_SecondWeekOffType";
            this.cb_SecondWeekOffType.Size = new System.Drawing.Size(130, 24);
            this.cb_SecondWeekOffType.TabIndex = 35;
            this.cb_SecondWeekOffType.SelectedIndexChanged += new System.EventHandler(this.cb_SecondWeekOffType_SelectedIndexChanged);
            // 
            // lblSecondweekoffDays
            // 
            this.lblSecondweekoffDays.Location = new System.Drawing.Point(10, 112);
            this.lblSecondweekoffDays.Name = "lblSecondweekoffDays";
            this.lblSecondweekoffDays.Size = new System.Drawing.Size(120, 20);
            this.lblSecondweekoffDays.TabIndex = 36;
            this.lblSecondweekoffDays.Text = "Second Week Off Days";
            // 
            // checkBox_1stWeekOff
            // 
            this.checkBox_1stWeekOff.Location = new System.Drawing.Point(138, 112);
            this.checkBox_1stWeekOff.Name = "checkBox_1stWeekOff";
            this.checkBox_1stWeekOff.Size = new System.Drawing.Size(130, 22);
            this.checkBox_1stWeekOff.TabIndex = 37;
            this.checkBox_1stWeekOff.Text = "1st";
            this.checkBox_1stWeekOff.UseVisualStyleBackColor = true;
            // 
            // checkBox_2ndWeekOff
            // 
            this.checkBox_2ndWeekOff.Location = new System.Drawing.Point(276, 112);
            this.checkBox_2ndWeekOff.Name = "checkBox_2ndWeekOff";
            this.checkBox_2ndWeekOff.Size = new System.Drawing.Size(130, 22);
            this.checkBox_2ndWeekOff.TabIndex = 38;
            this.checkBox_2ndWeekOff.Text = "2nd";
            this.checkBox_2ndWeekOff.UseVisualStyleBackColor = true;
            // 
            // checkBox_3rdWeekOff
            // 
            this.checkBox_3rdWeekOff.Location = new System.Drawing.Point(414, 112);
            this.checkBox_3rdWeekOff.Name = "checkBox_3rdWeekOff";
            this.checkBox_3rdWeekOff.Size = new System.Drawing.Size(130, 22);
            this.checkBox_3rdWeekOff.TabIndex = 39;
            this.checkBox_3rdWeekOff.Text = "3rd";
            this.checkBox_3rdWeekOff.UseVisualStyleBackColor = true;
            // 
            // lblSecondWeekOffCondition
            // 
            this.lblSecondWeekOffCondition.Location = new System.Drawing.Point(10, 140);
            this.lblSecondWeekOffCondition.Name = "lblSecondWeekOffCondition";
            this.lblSecondWeekOffCondition.Size = new System.Drawing.Size(120, 20);
            this.lblSecondWeekOffCondition.TabIndex = 40;
            this.lblSecondWeekOffCondition.Text = "";
            // 
            // checkBox_4thWeekOff
            // 
            this.checkBox_4thWeekOff.Location = new System.Drawing.Point(138, 140);
            this.checkBox_4thWeekOff.Name = "checkBox_4thWeekOff";
            this.checkBox_4thWeekOff.Size = new System.Drawing.Size(130, 22);
            this.checkBox_4thWeekOff.TabIndex = 41;
            this.checkBox_4thWeekOff.Text = "4th";
            this.checkBox_4thWeekOff.UseVisualStyleBackColor = true;
            // 
            // checkBox_5thWeekOff
            // 
            this.checkBox_5thWeekOff.Location = new System.Drawing.Point(276, 140);
            this.checkBox_5thWeekOff.Name = "checkBox_5thWeekOff";
            this.checkBox_5thWeekOff.Size = new System.Drawing.Size(130, 22);
            this.checkBox_5thWeekOff.TabIndex = 42;
            this.checkBox_5thWeekOff.Text = "5th";
            this.checkBox_5thWeekOff.UseVisualStyleBackColor = true;
            // 
            // lblHalfDayShift
            // 
            this.lblHalfDayShift.Location = new System.Drawing.Point(10, 168);
            this.lblHalfDayShift.Name = "lblHalfDayShift";
            this.lblHalfDayShift.Size = new System.Drawing.Size(120, 20);
            this.lblHalfDayShift.TabIndex = 43;
            this.lblHalfDayShift.Text = "Half Day Shift";
            // 
            // cb_HalfDayShift
            // 
            this.cb_HalfDayShift.Location = new System.Drawing.Point(138, 168);
            this.cb_HalfDayShift.Name = "cb_HalfDayShift";
            this.cb_HalfDayShift.Size = new System.Drawing.Size(130, 24);
            this.cb_HalfDayShift.TabIndex = 44;
            // 
            // lblNoPresentWeeklyOff
            // 
            this.lblNoPresentWeeklyOff.Location = new System.Drawing.Point(10, 198);
            this.lblNoPresentWeeklyOff.Name = "lblNoPresentWeeklyOff";
            this.lblNoPresentWeeklyOff.Size = new System.Drawing.Size(120, 20);
            this.lblNoPresentWeeklyOff.TabIndex = 45;
            this.lblNoPresentWeeklyOff.Text = "Present Days For Week Off";
            // 
            // txtNoOfPresentForWeek
            // 
            this.txtNoOfPresentForWeek.Location = new System.Drawing.Point(138, 198);
            this.txtNoOfPresentForWeek.Name = "txtNoOfPresentForWeek";
            this.txtNoOfPresentForWeek.Size = new System.Drawing.Size(120, 22);
            this.txtNoOfPresentForWeek.TabIndex = 46;
            this.txtNoOfPresentForWeek.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNoOfPresentForWeek_KeyPress);
            // 
            // checkBox_AAA
            // 
            this.checkBox_AAA.Location = new System.Drawing.Point(10, 226);
            this.checkBox_AAA.Name = "checkBox_AAA";
            this.checkBox_AAA.Size = new System.Drawing.Size(130, 22);
            this.checkBox_AAA.TabIndex = 47;
            this.checkBox_AAA.Text = "AWA as AAA";
            this.checkBox_AAA.UseVisualStyleBackColor = true;
            this.checkBox_AAA.CheckedChanged += new System.EventHandler(this.checkBox_AAA_CheckedChanged);
            // 
            // checkBox_L_WO_L
            // 
            this.checkBox_L_WO_L.Location = new System.Drawing.Point(148, 226);
            this.checkBox_L_WO_L.Name = "checkBox_L_WO_L";
            this.checkBox_L_WO_L.Size = new System.Drawing.Size(130, 22);
            this.checkBox_L_WO_L.TabIndex = 48;
            this.checkBox_L_WO_L.Text = "HLA as AAA";
            this.checkBox_L_WO_L.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.lblOTCal);
            this.tabPage3.Controls.Add(this.lblWorkingCall);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(578, 346);
            this.tabPage3.TabIndex = 49;
            this.tabPage3.Text = "Advanced";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblRemoveDuplicate);
            this.groupBox3.Controls.Add(this.txtRemoveDuplicatePunch);
            this.groupBox3.Controls.Add(this.chkEarlyignore);
            this.groupBox3.Controls.Add(this.lblMAxEarly);
            this.groupBox3.Controls.Add(this.txtMaxEarlyHrsAllow);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtmaxearly2);
            this.groupBox3.Controls.Add(this.lblMaxOTAllow);
            this.groupBox3.Controls.Add(this.txtOverTimeAllow);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtmaxrate2);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.comboBox1);
            this.groupBox3.Controls.Add(this.checkBox_Enable2shift);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.checkBox_AbsentOnSinglePunch);
            this.groupBox3.Location = new System.Drawing.Point(10, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(526, 172);
            this.groupBox3.TabIndex = 50;
            this.groupBox3.Text = "Punch Rules";
            // 
            // lblRemoveDuplicate
            // 
            this.lblRemoveDuplicate.Location = new System.Drawing.Point(10, 22);
            this.lblRemoveDuplicate.Name = "lblRemoveDuplicate";
            this.lblRemoveDuplicate.Size = new System.Drawing.Size(120, 20);
            this.lblRemoveDuplicate.TabIndex = 51;
            this.lblRemoveDuplicate.Text = "Remove Duplicate Punch";
            // 
            // txtRemoveDuplicatePunch
            // 
            this.txtRemoveDuplicatePunch.Location = new System.Drawing.Point(138, 22);
            this.txtRemoveDuplicatePunch.Name = "txtRemoveDuplicatePunch";
            this.txtRemoveDuplicatePunch.Size = new System.Drawing.Size(120, 22);
            this.txtRemoveDuplicatePunch.TabIndex = 52;
            this.txtRemoveDuplicatePunch.Mask = "00:00";
            // 
            // chkEarlyignore
            // 
            this.chkEarlyignore.Location = new System.Drawing.Point(266, 22);
            this.chkEarlyignore.Name = "chkEarlyignore";
            this.chkEarlyignore.Size = new System.Drawing.Size(130, 22);
            this.chkEarlyignore.TabIndex = 53;
            this.chkEarlyignore.Text = "Ignore Early";
            this.chkEarlyignore.UseVisualStyleBackColor = true;
            // 
            // lblMAxEarly
            // 
            this.lblMAxEarly.Location = new System.Drawing.Point(10, 50);
            this.lblMAxEarly.Name = "lblMAxEarly";
            this.lblMAxEarly.Size = new System.Drawing.Size(120, 20);
            this.lblMAxEarly.TabIndex = 54;
            this.lblMAxEarly.Text = "Max Early Coming";
            // 
            // txtMaxEarlyHrsAllow
            // 
            this.txtMaxEarlyHrsAllow.Location = new System.Drawing.Point(138, 50);
            this.txtMaxEarlyHrsAllow.Name = "txtMaxEarlyHrsAllow";
            this.txtMaxEarlyHrsAllow.Size = new System.Drawing.Size(120, 22);
            this.txtMaxEarlyHrsAllow.TabIndex = 55;
            this.txtMaxEarlyHrsAllow.Mask = "00:00";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(266, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.TabIndex = 56;
            this.label3.Text = "Max Early Coming 2";
            // 
            // txtmaxearly2
            // 
            this.txtmaxearly2.Location = new System.Drawing.Point(394, 50);
            this.txtmaxearly2.Name = "txtmaxearly2";
            this.txtmaxearly2.Size = new System.Drawing.Size(120, 22);
            this.txtmaxearly2.TabIndex = 57;
            this.txtmaxearly2.Mask = "00.00";
            // 
            // lblMaxOTAllow
            // 
            this.lblMaxOTAllow.Location = new System.Drawing.Point(10, 78);
            this.lblMaxOTAllow.Name = "lblMaxOTAllow";
            this.lblMaxOTAllow.Size = new System.Drawing.Size(120, 20);
            this.lblMaxOTAllow.TabIndex = 58;
            this.lblMaxOTAllow.Text = "Max Late Going";
            this.lblMaxOTAllow.Click += new System.EventHandler(this.lblMaxOTAllow_Click);
            // 
            // txtOverTimeAllow
            // 
            this.txtOverTimeAllow.Location = new System.Drawing.Point(138, 78);
            this.txtOverTimeAllow.Name = "txtOverTimeAllow";
            this.txtOverTimeAllow.Size = new System.Drawing.Size(120, 22);
            this.txtOverTimeAllow.TabIndex = 59;
            this.txtOverTimeAllow.Mask = "00:00";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(266, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.TabIndex = 60;
            this.label5.Text = "Max Late Going 2";
            // 
            // txtmaxrate2
            // 
            this.txtmaxrate2.Location = new System.Drawing.Point(394, 78);
            this.txtmaxrate2.Name = "txtmaxrate2";
            this.txtmaxrate2.Size = new System.Drawing.Size(120, 22);
            this.txtmaxrate2.TabIndex = 61;
            this.txtmaxrate2.Mask = "00.00";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 62;
            this.label2.Text = "Punches";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(138, 106);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(130, 24);
            this.comboBox1.TabIndex = 63;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "1 In & 1 Out",
            "2 In & 2 Out"});
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkBox_Enable2shift
            // 
            this.checkBox_Enable2shift.Location = new System.Drawing.Point(276, 106);
            this.checkBox_Enable2shift.Name = "checkBox_Enable2shift";
            this.checkBox_Enable2shift.Size = new System.Drawing.Size(130, 22);
            this.checkBox_Enable2shift.TabIndex = 64;
            this.checkBox_Enable2shift.Text = "Two Shifts In A Day";
            this.checkBox_Enable2shift.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.TabIndex = 65;
            this.label6.Text = "Single Punch";
            // 
            // checkBox_AbsentOnSinglePunch
            // 
            this.checkBox_AbsentOnSinglePunch.Location = new System.Drawing.Point(138, 136);
            this.checkBox_AbsentOnSinglePunch.Name = "checkBox_AbsentOnSinglePunch";
            this.checkBox_AbsentOnSinglePunch.Size = new System.Drawing.Size(130, 24);
            this.checkBox_AbsentOnSinglePunch.TabIndex = 66;
            this.checkBox_AbsentOnSinglePunch.Items.AddRange(new object[] {
            "---None---",
            "Absent On Single Punch",
            "HalfDay On Single Punch"});
            // 
            // lblOTCal
            // 
            this.lblOTCal.Controls.Add(this.rb_OTCal1);
            this.lblOTCal.Controls.Add(this.rb_OTCal2);
            this.lblOTCal.Controls.Add(this.rb_OTCal3);
            this.lblOTCal.Location = new System.Drawing.Point(10, 188);
            this.lblOTCal.Name = "lblOTCal";
            this.lblOTCal.Size = new System.Drawing.Size(488, 56);
            this.lblOTCal.TabIndex = 67;
            this.lblOTCal.Text = "OT Calculation";
            // 
            // rb_OTCal1
            // 
            this.rb_OTCal1.Location = new System.Drawing.Point(10, 22);
            this.rb_OTCal1.Name = "rb_OTCal1";
            this.rb_OTCal1.Size = new System.Drawing.Size(150, 22);
            this.rb_OTCal1.TabIndex = 68;
            this.rb_OTCal1.Text = "OT Formula 1";
            this.rb_OTCal1.UseVisualStyleBackColor = true;
            this.rb_OTCal1.CheckedChanged += new System.EventHandler(this.rb_OTCal1_CheckedChanged);
            // 
            // rb_OTCal2
            // 
            this.rb_OTCal2.Location = new System.Drawing.Point(168, 22);
            this.rb_OTCal2.Name = "rb_OTCal2";
            this.rb_OTCal2.Size = new System.Drawing.Size(150, 22);
            this.rb_OTCal2.TabIndex = 69;
            this.rb_OTCal2.Text = "OT Formula 2";
            this.rb_OTCal2.UseVisualStyleBackColor = true;
            // 
            // rb_OTCal3
            // 
            this.rb_OTCal3.Location = new System.Drawing.Point(326, 22);
            this.rb_OTCal3.Name = "rb_OTCal3";
            this.rb_OTCal3.Size = new System.Drawing.Size(150, 22);
            this.rb_OTCal3.TabIndex = 70;
            this.rb_OTCal3.Text = "OT Formula 3";
            this.rb_OTCal3.UseVisualStyleBackColor = true;
            // 
            // lblWorkingCall
            // 
            this.lblWorkingCall.Controls.Add(this.rb_CalAllInOut);
            this.lblWorkingCall.Controls.Add(this.rb_CalFirstInLastOut);
            this.lblWorkingCall.Controls.Add(this.rb_CalFirstInLastOutWithLunch);
            this.lblWorkingCall.Controls.Add(this.chkpunch);
            this.lblWorkingCall.Location = new System.Drawing.Point(10, 250);
            this.lblWorkingCall.Name = "lblWorkingCall";
            this.lblWorkingCall.Size = new System.Drawing.Size(360, 84);
            this.lblWorkingCall.TabIndex = 71;
            this.lblWorkingCall.Text = "Working Hours Calculation";
            // 
            // rb_CalAllInOut
            // 
            this.rb_CalAllInOut.Location = new System.Drawing.Point(10, 22);
            this.rb_CalAllInOut.Name = "rb_CalAllInOut";
            this.rb_CalAllInOut.Size = new System.Drawing.Size(150, 22);
            this.rb_CalAllInOut.TabIndex = 72;
            this.rb_CalAllInOut.Text = "All In/Out";
            this.rb_CalAllInOut.UseVisualStyleBackColor = true;
            this.rb_CalAllInOut.CheckedChanged += new System.EventHandler(this.rb_CalAllInOut_CheckedChanged);
            // 
            // rb_CalFirstInLastOut
            // 
            this.rb_CalFirstInLastOut.Location = new System.Drawing.Point(168, 22);
            this.rb_CalFirstInLastOut.Name = "rb_CalFirstInLastOut";
            this.rb_CalFirstInLastOut.Size = new System.Drawing.Size(150, 22);
            this.rb_CalFirstInLastOut.TabIndex = 73;
            this.rb_CalFirstInLastOut.Text = "First In Last Out";
            this.rb_CalFirstInLastOut.UseVisualStyleBackColor = true;
            // 
            // rb_CalFirstInLastOutWithLunch
            // 
            this.rb_CalFirstInLastOutWithLunch.Location = new System.Drawing.Point(10, 50);
            this.rb_CalFirstInLastOutWithLunch.Name = "rb_CalFirstInLastOutWithLunch";
            this.rb_CalFirstInLastOutWithLunch.Size = new System.Drawing.Size(200, 22);
            this.rb_CalFirstInLastOutWithLunch.TabIndex = 74;
            this.rb_CalFirstInLastOutWithLunch.Text = "First In Last Out With Lunch";
            this.rb_CalFirstInLastOutWithLunch.UseVisualStyleBackColor = true;
            this.rb_CalFirstInLastOutWithLunch.CheckedChanged += new System.EventHandler(this.rb_CalFirstInLastOutWithLunch_CheckedChanged);
            // 
            // chkpunch
            // 
            this.chkpunch.Location = new System.Drawing.Point(218, 50);
            this.chkpunch.Name = "chkpunch";
            this.chkpunch.Size = new System.Drawing.Size(130, 22);
            this.chkpunch.TabIndex = 75;
            this.chkpunch.Text = "Deduct Lunch";
            this.chkpunch.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtSearchShift);
            this.groupBox4.Controls.Add(this.Select_All_Shift);
            this.groupBox4.Controls.Add(this.gv_ShiftDetails);
            this.groupBox4.Location = new System.Drawing.Point(604, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(362, 462);
            this.groupBox4.TabIndex = 76;
            this.groupBox4.Text = "Shifts";
            // 
            // txtSearchShift
            // 
            this.txtSearchShift.Location = new System.Drawing.Point(10, 22);
            this.txtSearchShift.Name = "txtSearchShift";
            this.txtSearchShift.Size = new System.Drawing.Size(200, 22);
            this.txtSearchShift.TabIndex = 77;
            this.txtSearchShift.Text = "Search ShiftCode/Name";
            this.txtSearchShift.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchShift_MouseClick);
            this.txtSearchShift.MouseEnter += new System.EventHandler(this.txtSearchShift_MouseEnter);
            this.txtSearchShift.MouseLeave += new System.EventHandler(this.txtSearchShift_MouseLeave);
            this.txtSearchShift.TextChanged += new System.EventHandler(this.txtSearchShift_TextChanged);
            // 
            // Select_All_Shift
            // 
            this.Select_All_Shift.Location = new System.Drawing.Point(218, 22);
            this.Select_All_Shift.Name = "Select_All_Shift";
            this.Select_All_Shift.Size = new System.Drawing.Size(130, 22);
            this.Select_All_Shift.TabIndex = 78;
            this.Select_All_Shift.Text = "Select All";
            this.Select_All_Shift.UseVisualStyleBackColor = true;
            this.Select_All_Shift.CheckedChanged += new System.EventHandler(this.Select_All_Shift_CheckedChanged);
            // 
            // gv_ShiftDetails
            // 
            this.gv_ShiftDetails.Location = new System.Drawing.Point(10, 50);
            this.gv_ShiftDetails.Name = "gv_ShiftDetails";
            this.gv_ShiftDetails.Size = new System.Drawing.Size(340, 400);
            this.gv_ShiftDetails.TabIndex = 79;
            this.gv_ShiftDetails.AllowUserToAddRows = false;
            this.gv_ShiftDetails.AllowUserToDeleteRows = false;
            this.gv_ShiftDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_ShiftDetails.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_ShiftDetails_CellContentClick);
            this.gv_ShiftDetails.Click += new System.EventHandler(this.gv_ShiftDetails_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(10, 478);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 30);
            this.btnAdd.TabIndex = 80;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(128, 478);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 81;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(246, 478);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 30);
            this.btnDelete.TabIndex = 82;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(364, 478);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 83;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(482, 478);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 30);
            this.button1.TabIndex = 84;
            this.button1.Text = "Button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 20);
            this.label24.TabIndex = 85;
            this.label24.Text = "Label24";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(120, 20);
            this.label23.TabIndex = 86;
            this.label23.Text = "Label23";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(120, 20);
            this.label22.TabIndex = 87;
            this.label22.Text = "Label22";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 20);
            this.label21.TabIndex = 88;
            this.label21.Text = "Label21";
            // 
            // panel5_shiftName
            // 
            this.panel5_shiftName.Location = new System.Drawing.Point(0, 0);
            this.panel5_shiftName.Name = "panel5_shiftName";
            this.panel5_shiftName.Size = new System.Drawing.Size(200, 100);
            this.panel5_shiftName.TabIndex = 89;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 100);
            this.label1.TabIndex = 90;
            this.label1.Text = "Label1";
            this.label1.Enter += new System.EventHandler(this.label1_Enter);
            // 
            // ShiftAdvancedPermissionChk
            // 
            this.ShiftAdvancedPermissionChk.Location = new System.Drawing.Point(0, 0);
            this.ShiftAdvancedPermissionChk.Name = "ShiftAdvancedPermissionChk";
            this.ShiftAdvancedPermissionChk.Size = new System.Drawing.Size(200, 100);
            this.ShiftAdvancedPermissionChk.TabIndex = 91;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(130, 22);
            this.checkBox1.TabIndex = 92;
            this.checkBox1.Text = "Check Box1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(200, 100);
            this.groupBox5.TabIndex = 93;
            this.groupBox5.Text = "Group Box5";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 94;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 20);
            this.label7.TabIndex = 95;
            this.label7.Text = "Label7";
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 100);
            this.panel4.TabIndex = 96;
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 100);
            this.panel5.TabIndex = 97;
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(200, 100);
            this.panel6.TabIndex = 98;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 20);
            this.label8.TabIndex = 99;
            this.label8.Text = "Label8";
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(200, 100);
            this.panel7.TabIndex = 100;
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(200, 100);
            this.panel8.TabIndex = 101;
            // 
            // panel9
            // 
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(200, 100);
            this.panel9.TabIndex = 102;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 20);
            this.label9.TabIndex = 103;
            this.label9.Text = "Label9";
            // 
            // panel10
            // 
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(200, 100);
            this.panel10.TabIndex = 104;
            // 
            // panel11
            // 
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(200, 100);
            this.panel11.TabIndex = 105;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 20);
            this.label10.TabIndex = 106;
            this.label10.Text = "Label10";
            // 
            // panel12
            // 
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(200, 100);
            this.panel12.TabIndex = 107;
            // 
            // panel13
            // 
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(200, 100);
            this.panel13.TabIndex = 108;
            // 
            // panel14
            // 
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(200, 100);
            this.panel14.TabIndex = 109;
            this.panel14.Paint += new System.Windows.Forms.PaintEventHandler(this.panel14_Paint);
            // 
            // panel8_break
            // 
            this.panel8_break.Location = new System.Drawing.Point(0, 0);
            this.panel8_break.Name = "panel8_break";
            this.panel8_break.Size = new System.Drawing.Size(200, 100);
            this.panel8_break.TabIndex = 110;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 111;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 100);
            this.panel3.TabIndex = 112;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.TabIndex = 113;
            this.label4.Text = "Label4";
            // 
            // panel15
            // 
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(200, 100);
            this.panel15.TabIndex = 114;
            // 
            // panel16
            // 
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(200, 100);
            this.panel16.TabIndex = 115;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 20);
            this.label11.TabIndex = 116;
            this.label11.Text = "Label11";
            // 
            // panel17
            // 
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(200, 100);
            this.panel17.TabIndex = 117;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 20);
            this.label12.TabIndex = 118;
            this.label12.Text = "Label12";
            // 
            // panel19
            // 
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(200, 100);
            this.panel19.TabIndex = 119;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 20);
            this.label13.TabIndex = 120;
            this.label13.Text = "Label13";
            // 
            // panel20
            // 
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(200, 100);
            this.panel20.TabIndex = 121;
            // 
            // panel18
            // 
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(200, 100);
            this.panel18.TabIndex = 122;
            // 
            // Lblms2
            // 
            this.Lblms2.Location = new System.Drawing.Point(0, 0);
            this.Lblms2.Name = "Lblms2";
            this.Lblms2.Size = new System.Drawing.Size(120, 20);
            this.Lblms2.TabIndex = 123;
            this.Lblms2.Text = "Lblms2";
            // 
            // ShiftMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 520);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.button1);
            this.Name = "ShiftMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Shift Master";
            this.Load += new System.EventHandler(this.ShiftMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gv_ShiftDetails)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.lblWorkingCall.ResumeLayout(false);
            this.lblWorkingCall.PerformLayout();
            this.lblOTCal.ResumeLayout(false);
            this.lblOTCal.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.lblShiftInfo.ResumeLayout(false);
            this.lblShiftInfo.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
