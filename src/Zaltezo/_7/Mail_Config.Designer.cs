namespace Zaltezo._7
{
    partial class Mail_Config
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtport = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtemailadd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtpwd = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtdate = new System.Windows.Forms.DateTimePicker();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.txtStartTimee = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CheckBoxList1 = new PresentationControls.CheckBoxComboBox();
            this.chkDaily = new System.Windows.Forms.CheckBox();
            this.chkMonth = new System.Windows.Forms.CheckBox();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblmsg = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtport);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtemailadd);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtpwd);
            this.groupBox1.Controls.Add(this.lblDate);
            this.groupBox1.Controls.Add(this.txtdate);
            this.groupBox1.Controls.Add(this.lblStartTime);
            this.groupBox1.Controls.Add(this.txtStartTimee);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.CheckBoxList1);
            this.groupBox1.Controls.Add(this.chkDaily);
            this.groupBox1.Controls.Add(this.chkMonth);
            this.groupBox1.Controls.Add(this.chkActive);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 256);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Mail Settings";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "SMTP Server";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(138, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(130, 24);
            this.comboBox1.TabIndex = 2;
            this.comboBox1.Items.AddRange(new object[] {
            "smtp.gmail.com",
            "smtp.mail.yahoo.com"});
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "Port";
            // 
            // txtport
            // 
            this.txtport.Location = new System.Drawing.Point(138, 52);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(120, 22);
            this.txtport.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.TabIndex = 5;
            this.label4.Text = "Email Address";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // txtemailadd
            // 
            this.txtemailadd.Location = new System.Drawing.Point(138, 80);
            this.txtemailadd.Name = "txtemailadd";
            this.txtemailadd.Size = new System.Drawing.Size(120, 22);
            this.txtemailadd.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "Password";
            // 
            // txtpwd
            // 
            this.txtpwd.Location = new System.Drawing.Point(138, 108);
            this.txtpwd.Name = "txtpwd";
            this.txtpwd.Size = new System.Drawing.Size(120, 22);
            this.txtpwd.TabIndex = 8;
            this.txtpwd.PasswordChar = '*';
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(10, 136);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(120, 20);
            this.lblDate.TabIndex = 9;
            this.lblDate.Text = "Date";
            // 
            // txtdate
            // 
            this.txtdate.Location = new System.Drawing.Point(138, 136);
            this.txtdate.Name = "txtdate";
            this.txtdate.Size = new System.Drawing.Size(130, 22);
            this.txtdate.TabIndex = 10;
            this.txtdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(10, 164);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(120, 20);
            this.lblStartTime.TabIndex = 11;
            this.lblStartTime.Text = "Start Time";
            this.lblStartTime.Click += new System.EventHandler(this.lblStartTime_Click);
            // 
            // txtStartTimee
            // 
            this.txtStartTimee.Location = new System.Drawing.Point(138, 164);
            this.txtStartTimee.Name = "txtStartTimee";
            this.txtStartTimee.Size = new System.Drawing.Size(120, 22);
            this.txtStartTimee.TabIndex = 12;
            this.txtStartTimee.Mask = "00:00";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 192);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.TabIndex = 13;
            this.label6.Text = "Shift";
            // 
            // CheckBoxList1
            // 
            this.CheckBoxList1.Location = new System.Drawing.Point(138, 192);
            this.CheckBoxList1.Name = "CheckBoxList1";
            this.CheckBoxList1.Size = new System.Drawing.Size(200, 24);
            this.CheckBoxList1.TabIndex = 14;
            // 
            // chkDaily
            // 
            this.chkDaily.Location = new System.Drawing.Point(10, 222);
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.Size = new System.Drawing.Size(130, 22);
            this.chkDaily.TabIndex = 15;
            this.chkDaily.Text = "Daily Performance";
            this.chkDaily.UseVisualStyleBackColor = true;
            // 
            // chkMonth
            // 
            this.chkMonth.Location = new System.Drawing.Point(148, 222);
            this.chkMonth.Name = "chkMonth";
            this.chkMonth.Size = new System.Drawing.Size(130, 22);
            this.chkMonth.TabIndex = 16;
            this.chkMonth.Text = "Monthly Performance";
            this.chkMonth.UseVisualStyleBackColor = true;
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(286, 222);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(130, 22);
            this.chkActive.TabIndex = 17;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(10, 272);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(130, 30);
            this.button4.TabIndex = 18;
            this.button4.Text = "Send Report";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(148, 272);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(110, 30);
            this.btn_Save.TabIndex = 19;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(266, 272);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 30);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // lblmsg
            // 
            this.lblmsg.Location = new System.Drawing.Point(10, 308);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(300, 20);
            this.lblmsg.TabIndex = 21;
            this.lblmsg.Text = "";
            this.lblmsg.AutoSize = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 22;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 23;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // Mail_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 340);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblmsg);
            this.Name = "MailConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mail Configuration";
            this.Load += new System.EventHandler(this.Mail_Config_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
