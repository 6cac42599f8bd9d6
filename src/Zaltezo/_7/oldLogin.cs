/*
 * Runs a borderless Windows Forms login for an attendance system backed by either an Access
 * database or a SQL server database, chosen by Database.dbtype. Before it checks credentials, it
 * patches the schema with column and table additions whose failures are ignored, and it seeds an
 * 'admin' user when mst_user is empty. A match in mst_user fills the shared static Database
 * session fields and persists the chosen language. Otherwise the credentials are tried as an
 * employee login. The constructor restores the saved language, translates the captions and queues
 * a pool worker that hosts a log server until a stop flag is raised.
 */
namespace Zaltezo._7
{
    using AxRealSvrOcxTcpLib;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Login form whose results are handed to the rest of the program through static members of
    /// Database rather than through return values.
    /// </summary>
    public class oldLogin : Form
    {
        /// <summary>
        /// Points at AppendMessage and is set in the constructor, so other code can pass messages
        /// to the form through a delegate.
        /// </summary>
        public delegateAppendMessage theDelegateAppendMessage;
        private Button btnLogin;
        private IContainer components = null;
        private Button txtExit;
        private ComboBox cb_Lang;
        private ComboBox comboBox1;
        public static oldLogin theForm;
        private LogServerApp.LogServer theLogServer;
        private Label label1;
        /// <summary>
        /// Set to RUNNING only once the log-server worker has actually been queued, and set back to
        /// STOPPED only after that worker has signalled stoppedEvent.
        /// </summary>
        private ThreadState watchState;
        private int X = 0;
        private int Y = 0;
        private Label lblUser;
        private Label lblPass;
        private Label lblLang;
        /// <summary>
        /// Polled by WatchEventThread every 100 ms; setting it to true makes the worker dispose its
        /// log server and exit.
        /// </summary>
        private bool stopping;
        /// <summary>
        /// Created fresh by StartWatchEventThread and set by the worker once its log server is
        /// disposed, so StopWatchEventThread can block on it and must not run before
        /// StartWatchEventThread.
        /// </summary>
        private ManualResetEvent stoppedEvent;
        private Panel panel1;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private TextBox txtUserName;
        private TextBox txtPassword;

        public void AppendMessage(string message)
        {
        }

        /// <summary>
        /// Handles the Login button, and Enter in the password box through txtPassword_KeyPress.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Taken before validation, so the language is updated even when the attempt is
            // rejected for empty fields.
            Database.language = this.cb_Lang.Text.Trim();
            string username = this.txtUserName.Text;
            string pwd = this.txtPassword.Text;
            // Tests the untrimmed text, so a whitespace-only entry passes here and reaches
            // LoginButton as an empty string after Trim.
            if ((username != "") && (pwd != ""))
            {
                try
                {
                    this.LoginButton(username.Trim(), pwd.Trim());
                    return;
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Invalid Login");
                    MessageBox.Show("Message: " + ((exception.Message.ToString() == null) ? "" : exception.Message.ToString()));
                    return;
                }
            }
            MessageBox.Show("Required username and password");
        }

        private void btnLogin_Click_1(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            new RealtimeHelp().ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            new SampleWelcome().ShowDialog();
        }

        /// <summary>
        /// Ensures config has a Totalemployee column holding an encoded limit, then shows the
        /// Licence form when config has no rows.
        /// </summary>
        private void checklic()
        {
            try
            {
                // The ALTER and the UPDATE share one try, so when the column already exists the
                // ALTER throws and the UPDATE is skipped as well.
                try
                {
                    Database.ExecuteText(Database.constr, "Alter table  config Add    Totalemployee varchar(200)");
                    Database.ExecuteText(Database.constr, "update dbo.Config  set  Totalemployee='" + this.Encryptdata("500") + "'");
                }
                catch (Exception)
                {
                }
                // Reads only the row with the highest Id; an empty result is the only case that
                // opens the Licence window, and it is shown without blocking.
                DataTable table = Database.ExecuteTextDataTable(Database.constr, "select  * from  config  where ID=(select MAX(Id) from config)");
                if (table.Rows.Count <= 0)
                {
                    Licence licence = new Licence();
                    licence.Show();
                }
            }
            catch (Exception)
            {
            }
        }

        private void createbackup()
        {
        }

        /// <summary>
        /// Reverses Encryptdata: Base64 text back to bytes, then UTF-8 bytes back to characters.
        /// Input that is not valid Base64 makes Convert.FromBase64String throw FormatException, and
        /// this method does not catch it.
        /// </summary>
        private string Decryptdata(string encryptpwd)
        {
            string str = string.Empty;
            UTF8Encoding encoding = new UTF8Encoding();
            Decoder decoder = encoding.GetDecoder();
            byte[] bytes = Convert.FromBase64String(encryptpwd);
            int charCount = decoder.GetCharCount(bytes, 0, bytes.Length);
            char[] chars = new char[charCount];
            decoder.GetChars(bytes, 0, bytes.Length, chars, 0);
            return new string(chars);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
 

        /// <summary>
        /// Returns the Base64 form of the UTF-8 bytes of the input, so Decryptdata of the result
        /// gives back the same string.
        /// </summary>
        private string Encryptdata(string password)
        {
            string str = string.Empty;
            byte[] bytes = new byte[password.Length];
            bytes = Encoding.UTF8.GetBytes(password);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Being nested, this name hides System.Threading.ThreadState everywhere inside the class.
        /// </summary>
        private enum ThreadState
        {
            RUNNING,
            STOPPED
        }

        /// <summary>
        /// Builds the layout: a title panel, a panel holding language, user and password inputs,
        /// and a button panel holding Login and Exit. comboBox1 is hidden and out of the tab order,
        /// so cb_Lang is the language list the code reads.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(oldLogin));
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.txtExit = new Button();
            this.panel4 = new Panel();
            this.comboBox1 = new ComboBox();
            this.btnLogin = new Button();
            this.lblUser = new Label();
            this.lblPass = new Label();
            this.txtUserName = new TextBox();
            this.txtPassword = new TextBox();
            this.panel3 = new Panel();
            this.cb_Lang = new ComboBox();
            this.lblLang = new Label();
            this.panel5 = new Panel();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.BackgroundImage = (Image) manager.GetObject("panel1.BackgroundImage");
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x227, 0x52);
            this.panel1.TabIndex = 0;
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Arial", 16f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(8, 12);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x20d, 0x25);
            this.label1.TabIndex = 0;
            this.label1.Text = " Attendance Management System";
            this.txtExit.BackColor = Color.WhiteSmoke;
            this.txtExit.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.txtExit.ForeColor = Color.Black;
            this.txtExit.Location = new Point(0x153, 12);
            this.txtExit.Margin = new Padding(4, 5, 4, 5);
            this.txtExit.Name = "txtExit";
            this.txtExit.Size = new Size(120, 0x2a);
            this.txtExit.TabIndex = 4;
            this.txtExit.Text = "Exit";
            this.txtExit.UseVisualStyleBackColor = false;
            this.txtExit.Click += new EventHandler(this.txtExit_Click);
            this.panel4.BackColor = Color.Transparent;
            this.panel4.BackgroundImage = (Image) manager.GetObject("panel4.BackgroundImage");
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.comboBox1);
            this.panel4.Controls.Add(this.txtExit);
            this.panel4.Controls.Add(this.btnLogin);
            this.panel4.Location = new Point(0, 0xfe);
            this.panel4.Margin = new Padding(4, 5, 4, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x227, 0x3e);
            this.panel4.TabIndex = 3;
            this.comboBox1.FlatStyle = FlatStyle.System;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.ItemHeight = 20;
            this.comboBox1.Items.AddRange(new object[] { "English", "Arabic", "Persian", "Turkish", "Thai", "Spanish", "Korea", "", "English", "Spanish", "Simplified Chinese", "Traditional Chinese" });
            this.comboBox1.Location = new Point(12, 9);
            this.comboBox1.Margin = new Padding(4, 5, 4, 5);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0xdb, 0x1c);
            this.comboBox1.TabIndex = 14;
            this.comboBox1.TabStop = false;
            this.comboBox1.Text = "English";
            this.comboBox1.Visible = false;
            this.btnLogin.BackColor = Color.WhiteSmoke;
            this.btnLogin.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.btnLogin.ForeColor = Color.Black;
            this.btnLogin.Location = new Point(0xd5, 12);
            this.btnLogin.Margin = new Padding(4, 5, 4, 5);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(120, 0x2a);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new Font("Verdana", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblUser.Location = new Point(0x33, 0x3f);
            this.lblUser.Margin = new Padding(4, 0, 4, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(0x74, 0x12);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "User Name :";
            this.lblPass.AutoSize = true;
            this.lblPass.Font = new Font("Verdana", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPass.Location = new Point(60, 0x6c);
            this.lblPass.Margin = new Padding(4, 0, 4, 0);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new Size(0x6a, 0x12);
            this.lblPass.TabIndex = 1;
            this.lblPass.Text = "Password :";
            this.txtUserName.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtUserName.Location = new Point(0xe4, 0x3b);
            this.txtUserName.Margin = new Padding(4, 5, 4, 5);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(0xdb, 0x1c);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.TextChanged += new EventHandler(this.txtUserName_TextChanged);
            this.txtUserName.MouseDoubleClick += new MouseEventHandler(this.txtUserName_MouseDoubleClick);
            this.txtPassword.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtPassword.Location = new Point(0xe4, 0x68);
            this.txtPassword.Margin = new Padding(4, 6, 4, 5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(0xdb, 0x1c);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.KeyPress += new KeyPressEventHandler(this.txtPassword_KeyPress);
            this.panel3.BackColor = Color.White;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cb_Lang);
            this.panel3.Controls.Add(this.txtPassword);
            this.panel3.Controls.Add(this.txtUserName);
            this.panel3.Controls.Add(this.lblPass);
            this.panel3.Controls.Add(this.lblLang);
            this.panel3.Controls.Add(this.lblUser);
            this.panel3.Location = new Point(0, 0x52);
            this.panel3.Margin = new Padding(4, 5, 4, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x227, 0xab);
            this.panel3.TabIndex = 2;
            this.cb_Lang.BackColor = Color.White;
            this.cb_Lang.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_Lang.FlatStyle = FlatStyle.System;
            this.cb_Lang.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cb_Lang.FormattingEnabled = true;
            this.cb_Lang.ItemHeight = 0x17;
            this.cb_Lang.Items.AddRange(new object[] { "English", "Arabic", "Simplified Chinese", "Traditional Chinese", "Spanish", "vietnamese", "Portuguese", "Arabic" });
            this.cb_Lang.Location = new Point(0xe4, 14);
            this.cb_Lang.Margin = new Padding(4, 5, 4, 5);
            this.cb_Lang.Name = "cb_Lang";
            this.cb_Lang.Size = new Size(0xdb, 0x1f);
            this.cb_Lang.TabIndex = 13;
            this.cb_Lang.TabStop = false;
            this.lblLang.AutoSize = true;
            this.lblLang.Font = new Font("Verdana", 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblLang.Location = new Point(60, 0x12);
            this.lblLang.Margin = new Padding(4, 0, 4, 0);
            this.lblLang.Name = "lblLang";
            this.lblLang.Size = new Size(0x6a, 0x12);
            this.lblLang.TabIndex = 0;
            this.lblLang.Text = "Language :";
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.panel1);
            this.panel5.Location = new Point(3, 0);
            this.panel5.Margin = new Padding(4, 5, 4, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0x228, 320);
            this.panel5.TabIndex = 4;
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x22e, 0x13f);
            base.Controls.Add(this.panel5);
            this.Cursor = Cursors.Default;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "oldLogin";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = "Login Verification";
            base.Load += new EventHandler(this.Login_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel5.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs in three stages: idempotent schema patches per database type, seeding of a default
        /// admin user, and then the credential lookup that fills the Database session fields and
        /// closes or hides the form.
        /// </summary>
        private void LoginButton(string username, string pwd)
        {
            // Each patch has its own empty catch, so a column that already exists makes only that
            // one statement fail and the following patches still run.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    AccessDataBase.InsertData("alter table mst_shift add lunchdeduct int");
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    Database.ExecuteText(Database.constr, "ALTER TABLE tran_machinerawpunch ALTER COLUMN senddata  varchar(50)");
                }
                catch
                {
                }
                try
                {
                    Database.ExecuteText(Database.constr, "alter table mst_shift add MaxEarlyComming2 numeric(6,2)");
                }
                catch
                {
                }
                try
                {
                    Database.ExecuteText(Database.constr, "alter table mst_shift add MaxLateGoing2 numeric(6,2) ");
                }
                catch
                {
                }
                try
                {
                    Database.ExecuteText(Database.constr, "alter table mst_shift add MaxEarlyComming2 numeric(6,2)");
                }
                catch
                {
                }
                try
                {
                    Database.ExecuteText(Database.constr, "alter table mst_shift add lunchdeduct int");
                }
                catch
                {
                }
            }
            // The same column is added as text on Access and as varchar(2000) on the SQL server
            // path.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    AccessDataBase.InsertData("Alter table  tran_attendance  add  allpunchs text");
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    Database.ExecuteText(Database.constr, "Alter table  tran_attendance  add  allpunchs varchar(2000)");
                }
                catch (Exception)
                {
                }
            }
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    AccessDataBase.InsertData("Alter table  mst_employee  add  GPSACTIVE text");
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    Database.ExecuteText(Database.constr, "Alter table  mst_employee  add  GPSACTIVE varchar(10)");
                }
                catch (Exception)
                {
                }
            }
            // This catch swallows every failure of the lookup stage with no message. That includes
            // indexing into an empty Branch_per or Company_per value, so such a login simply
            // leaves the form unchanged.
            try
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    // On Access an empty mst_user table gets the default admin row; existing users
                    // are left alone.
                    DataTable existingUsers = AccessDataBase.GetDataTable("Select * from  mst_User");
                    if (existingUsers.Rows.Count > 0)
                    {
                    }
                    else
                    {
                        // Login id, name and password are all 'admin', with a comma-separated
                        // permission list, branch and company permissions of '0', the user
                        // enabled, the current date as MM/dd/yyyy, and parent user 1.
                        AccessDataBase.InsertData("Insert  into mst_user(User_login_id,User_Name,User_Password,per,Branch_per,Company_per,User_Enabled,On_Date,Parent_User_Id)values('admin','admin','admin','1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,41,42,43,44,45,46,47,51,52,53,54,100,101,102,103,104,','0','0','1','" + DateTime.Now.ToString("MM/dd/yyyy") + "','1')");
                    }
                }
                else
                {
                    DataTable existingUsers = Database.ExecuteTextDataTable(Database.constr, "Select * from  mst_User");
                    // The later SQL-side upgrades run only when users already exist. On a first
                    // run the admin is seeded instead, and the upgrades wait for the next login.
                    if (existingUsers.Rows.Count > 0)
                    {
                        try
                        {
                            DataTable corpPolicies = Database.ExecuteTextDataTable(Database.constr, "Select * from dbo.Mst_CorpPolicy ");
                            // Inserts a default policy named 'admin' only when Mst_CorpPolicy is
                            // empty, then renames any policy called 'Gen' to 'admin'.
                            if (corpPolicies.Rows.Count <= 0)
                            {
                                Database.ExecuteText(Database.constr, "Insert into dbo.Mst_CorpPolicy(policyname,DuplidatePunchMin,MaxEarlyComming,MaxLateGoing,MinPresentForWO,AWAasAAA,OTFormula,WorkHRCalc,ShowPayroll,absentonsinglePunch,SalCalMode)Values('admin',0.02,2,6,4,0,1,1,0,0,0)");
                            }
                            Database.ExecuteText(Database.constr, "update dbo.Mst_CorpPolicy set policyname='admin' where  policyname='Gen'");
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            // The three WeekTimeZone columns share one statement; the separate
                            // statement for WeekTimeZone5 below still runs when this one fails.
                            Database.ExecuteText(Database.constr, "ALter Table Mst_employee Add WeekTimeZone2 int,WeekTimeZone3 int,WeekTimeZone4 int");
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            Database.ExecuteText(Database.constr, "ALter Table Mst_employee Add WeekTimeZone5 int");
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            Database.ExecuteText(Database.constr, "ALter Table SMS_API Add LateStat int,Latesms varchar(500)");
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            // NOT NULL with DEFAULT(0) gives every existing attendance row the
                            // value 0 in the new column.
                            Database.ExecuteText(Database.constr, "ALTER TABLE Tran_Attendance ADD latesms1 INT NOT NULL DEFAULT(0)");
                        }
                        catch
                        {
                        }
                        try
                        {
                            Database.ExecuteText(Database.constr, "alter table  dbo.mst_machineType1 Add In_out1 varchar(60)");
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Uses _WF_APPLICATION directly; after Login_Load has run, constr
                            // holds the same value, so both reach the same database.
                            Database.ExecuteText(Database._WF_APPLICATION, "Create Table ImageLogData (id bigint identity(1,1),cardno varchar(14),punchdatetime Datetime, imageData image) ");
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // SQL-side admin seed: same credentials and permission list as the Access
                        // seed, with the server's GetDate() as the date and no Parent_User_Id
                        // value.
                        Database.ExecuteText(Database.constr, "Insert  into mst_user(User_login_id,User_Name,User_Password,per,Branch_per,Company_per,User_Enabled,On_Date)values('admin','admin','admin','1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,41,42,43,44,45,46,47,51,52,53,54,100,101,102,103,104,','0','0',1,GetDate())");
                    }
                }
                string loginId = string.Empty;
                string loginPassword = string.Empty;
                loginId = username.Trim();
                loginPassword = pwd.Trim();
                // Doubling each single quote keeps a quote typed by the user inside the SQL string
                // literal. For example, O'Brien becomes O''Brien.
                string safeUser = loginId.Replace("'", "''");
                string safePwd = loginPassword.Replace("'", "''");
                if (Database.dbtype == "MS ACCESS")
                {
                    DataTable matchingUsers = AccessDataBase.GetDataTable("select * from  mst_user where  user_login_id='" + safeUser + "' and user_password='" + safePwd + "'");
                    // Any row in mst_user with these credentials counts as an administrator login,
                    // so utype is set to "admin" no matter which user matched.
                    if (matchingUsers.Rows.Count > 0)
                    {
                        Database.uid = matchingUsers.Rows[0]["User_Id"].ToString();
                        Database.uname = loginId;
                        Database.DisplayName = matchingUsers.Rows[0]["User_Name"].ToString();
                        Database.Parent_UserId = matchingUsers.Rows[0]["Parent_User_Id"].ToString();
                        Database.Per = matchingUsers.Rows[0]["per"].ToString();
                        Database.utype = "admin";
                        string branchPer = matchingUsers.Rows[0]["Branch_per"].ToString();
                        // Drops one trailing comma from the permission list. For example, "1,2,3,"
                        // becomes "1,2,3", while the seeded "0" stays "0".
                        if (branchPer[branchPer.Length - 1].ToString() == ",")
                        {
                            branchPer = branchPer.Remove(branchPer.Length - 1);
                        }
                        Database.Branch_Per = branchPer;
                        string companyPer = matchingUsers.Rows[0]["Company_per"].ToString();
                        if (companyPer[companyPer.Length - 1].ToString() == ",")
                        {
                            companyPer = companyPer.Remove(companyPer.Length - 1);
                        }
                        Database.Company_Per = companyPer;
                        // Deleting before inserting leaves language1 with a single row, which the
                        // constructor reads back on the next start.
                        AccessDataBase.InsertData("Delete from  language1 ");
                        AccessDataBase.InsertData("insert into language1(lanname) values('" + this.cb_Lang.Text.Trim() + "')");
                        Database.language = this.cb_Lang.Text.Trim();
                        try
                        {
                            // Opens the web socket on port 7788; a failure, such as the port
                            // already being in use, is ignored so the login still completes.
                            WebSocketLoader.startsocket(7788);
                        }
                        catch (Exception)
                        {
                        }
                        Database.index = 0;
                        // Ending a modal login by its result re-enables the window that opened it, also under Mono.
                        if (Modal) DialogResult = DialogResult.OK; else base.Hide();
                    }
                    else
                    {
                        MessageBox.Show("Invalid User Name or Password");
                    }
                }
                else
                {
                    // SQL server version of the same lookup, with the same quote-doubled values.
                    DataTable table6 = Database.ExecuteTextDataTable(Database.constr, "select * from  mst_user where  user_login_id='" + safeUser + "' and user_password='" + safePwd + "'");
                    DataTable matchingUsers = Database.ExecuteTextDataTable(Database.constr, "select * from  mst_user where  user_login_id='" + safeUser + "' and user_password='" + safePwd + "'");
                    if (matchingUsers.Rows.Count > 0)
                    {
                        Database.uid = matchingUsers.Rows[0]["User_Id"].ToString();
                        Database.uname = loginId;
                        Database.DisplayName = matchingUsers.Rows[0]["User_Name"].ToString();
                        Database.Parent_UserId = matchingUsers.Rows[0]["Parent_User_Id"].ToString();
                        Database.Per = matchingUsers.Rows[0]["per"].ToString();
                        Database.utype = "admin";
                        string branchPer = matchingUsers.Rows[0]["Branch_per"].ToString();
                        if (branchPer[branchPer.Length - 1].ToString() == ",")
                        {
                            branchPer = branchPer.Remove(branchPer.Length - 1);
                        }
                        Database.Branch_Per = branchPer;
                        string companyPer = matchingUsers.Rows[0]["Company_per"].ToString();
                        if (companyPer[companyPer.Length - 1].ToString() == ",")
                        {
                            companyPer = companyPer.Remove(companyPer.Length - 1);
                        }
                        Database.Company_Per = companyPer;
                        // Keeps the SQL server language table at one row, which the constructor
                        // reads back on the next start.
                        Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Delete from  language ");
                        Database.ExecuteTextDataTable(Database._WF_APPLICATION, "insert into language(lanname) values('" + this.cb_Lang.Text.Trim() + "')");
                        Database.language = this.cb_Lang.Text.Trim();
                        try
                        {
                            WebSocketLoader.startsocket(7788);
                        }
                        catch (Exception)
                        {
                        }
                        Database.index = 0;
                        // Ending a modal login by its result re-enables the window that opened it, also under Mono.
                        if (Modal) DialogResult = DialogResult.OK; else base.Hide();
                    }
                    else
                    {
                        // Reached only when no mst_user row matches; the same trimmed credentials
                        // are then checked as an employee login.
                        DataTable employeeRows = TelreVo.BusinessObject.login_For_Employee(username.Trim(), pwd.Trim());
                        if (employeeRows.Rows.Count > 0)
                        {
                            // Tests whether the employee's EmailAddress equals some department's
                            // Dept_Description; a match grants one extra permission id.
                            DataTable departmentRows = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_Employee  e ,Mst_Department  D  Where  Empcode='" + employeeRows.Rows[0]["empcode"].ToString().Trim() + "' And e.EmailAddress=d.Dept_Description");
                            if (departmentRows.Rows.Count > 0)
                            {
                                // For example, a matching employee gets "28,42,43,52,27,29", and
                                // every other employee gets the same list without 29.
                                Database.Per = "28,42,43,52,27,29";
                            }
                            else
                            {
                                Database.Per = "28,42,43,52,27";
                            }
                            // Employee sessions are marked by utype and uid both being "emp".
                            // Unlike the admin branches, this one neither hides the form nor sets
                            // DialogResult.
                            Database.utype = "emp";
                            Database.empid = employeeRows.Rows[0]["Empid"].ToString();
                            Database.uid = "emp";
                            Database.DeptID = employeeRows.Rows[0]["DeptID"].ToString();
                            Database.empcode = employeeRows.Rows[0]["empcode"].ToString();
                            Database.cardno = employeeRows.Rows[0]["cardno"].ToString();
                            Database.DisplayName = employeeRows.Rows[0]["empname"].ToString();
                            Database.Company_Per = employeeRows.Rows[0]["CompanyId"].ToString().Trim();
                            Database.PID = null;
                        }
                        else
                        {
                            MessageBox.Show("Invalid User Name or Password");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fixes the database name and points constr at _WF_APPLICATION, then seeds an admin row if
        /// mst_user is empty. It runs after the constructor, which has already used _WF_APPLICATION
        /// directly.
        /// </summary>
        private void Login_Load(object sender, EventArgs e)
        {
            try
            {
                Database.DbName = "selmelioweb";
                Database.constr = Database._WF_APPLICATION;
            }
            catch (Exception)
            {
                // Shown only if assigning these static values throws, and in that case the admin
                // seeding below is skipped.
                MessageBox.Show("Message: Please Enter Connection String in Web.config File");
                return;
            }
            try
            {
                DataTable table = Database.ExecuteTextDataTable(Database.constr.ToString(), "Select * from  dbo.mst_user ");
                if (table.Rows.Count > 0)
                {
                }
                else
                {
                    // This seed uses a different permission list from the seeds in LoginButton and
                    // sets Parent_user_id to 1; whichever path first finds an empty table decides
                    // which list the admin gets.
                    Database.ExecuteText(Database.constr.ToString(), "Insert  into dbo.mst_user(User_login_id,User_Name,User_Password,per,Branch_per,Company_per,User_Enabled,On_Date,Parent_user_id)values('admin','admin','admin','1,5,9,2,10,3,7,4,8,26,28,29,30,31,32,33,332,100,101,102,103,41,42,43,44,34,35,36,37,51,52,53,54,','0','0',1,GetDate(),1)");
                }
            }
            catch (Exception)
            {
            }
            this.txtUserName.Focus();
        }

        private void Login_MouseEnter(object sender, EventArgs e)
        {
        }

        private void Login_MouseLeave(object sender, EventArgs e)
        {
        }

        private void Login_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Restores the saved language before applying captions, starts the log-server worker, and
        /// then translates the visible texts.
        /// </summary>
        public oldLogin()
        {
            this.InitializeComponent();
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    // On Access, any failure reading language1 leaves Database.language and
                    // cb_Lang unchanged.
                    DataTable languageRows = AccessDataBase.GetDataTable("select   lanname from   language1");
                    if (languageRows.Rows.Count > 0)
                    {
                        Database.language = languageRows.Rows[0]["lanname"].ToString();
                        this.cb_Lang.Text = Database.language;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    // On the SQL server path, a failed read, for example because the table does
                    // not exist, is handled by creating the language table with English as its
                    // only row.
                    DataTable languageRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   lanname from   language");
                    if (languageRows.Rows.Count > 0)
                    {
                        Database.language = languageRows.Rows[0]["lanname"].ToString();
                        this.cb_Lang.Text = Database.language;
                    }
                }
                catch (Exception)
                {
                    Database.ExecuteText(Database._WF_APPLICATION, "Create Table          language (lanname varchar(100))");
                    Database.ExecuteText(Database._WF_APPLICATION, "Insert into language values('English') ");
                    Database.language = "English";
                    this.cb_Lang.Text = Database.language;
                }
            }
            // The stopped state is set first so that the worker's successful queueing is what
            // switches it to RUNNING.
            this.theDelegateAppendMessage = new delegateAppendMessage(this.AppendMessage);
            this.watchState = ThreadState.STOPPED;
            this.StartWatchEventThread();
            this.txtUserName.Focus();
            // Only these six language names are translated here. Any other value, including a name
            // that differs only in case, keeps the English captions from InitializeComponent.
            if (Database.language.ToString() == "Simplified Chinese")
            {
                this.label1.Text = "考勤管理系统";
                this.lblLang.Text = "语 ：";
                this.lblUser.Text = "用户名 ：";
                this.lblPass.Text = "密码 ：";
                this.btnLogin.Text = "登录";
                this.txtExit.Text = "退出";
            }
            else if (Database.language.ToString() == "Traditional Chinese")
            {
                this.label1.Text = "考勤管理系統";
                this.lblLang.Text = "語 ：";
                this.lblUser.Text = "用戶名 ：";
                this.lblPass.Text = "密碼 ：";
                this.btnLogin.Text = "登錄";
                this.txtExit.Text = "退出";
            }
            else if (Database.language.ToString() == "Portuguese")
            {
                this.label1.Text = "Sistema de Gestão de Presença";
                this.lblLang.Text = "Linguagem :";
                this.lblUser.Text = "Nome de usuário :";
                this.lblPass.Text = "Senha :";
                this.btnLogin.Text = "Conecte-se";
                this.txtExit.Text = "Saída";
            }
            else if (Database.language.ToString() == "vietnamese")
            {
                this.label1.Text = "Hệ thống quản lý chấm công";
                this.lblLang.Text = "Ngôn ngữ :";
                this.lblUser.Text = "Tên tài khoản :";
                this.lblPass.Text = "Mật khẩu :";
                this.btnLogin.Text = "Đăng nhập";
                this.txtExit.Text = "Lối ra";
            }
            else if (Database.language.ToString() == "Spanish")
            {
                this.label1.Text = "Sistema de gestión de asistencia";
                this.lblLang.Text = "Idioma :";
                this.lblUser.Text = "Nombre de usuario :";
                this.lblPass.Text = "Contraseña :";
                this.btnLogin.Text = "Acceso";
                this.txtExit.Text = "Salida";
            }
            else if (Database.language.ToString() == "Arabic")
            {
                this.label1.Text = "نظام إدارة الحضور";
                this.lblLang.Text = "لغة :";
                this.lblUser.Text = "اسم المستخدم :";
                this.lblPass.Text = "كلمة المرور :";
                this.btnLogin.Text = "تسجيل الدخول";
                this.txtExit.Text = "مخرج";
            }
            else if (Database.language.ToString() == "English")
            {
                this.label1.Text = "Attendance Management System";
                this.lblLang.Text = "Language :";
                this.lblUser.Text = "User Name :";
                this.lblPass.Text = "Password :";
                this.btnLogin.Text = "Login";
                this.txtExit.Text = "Exit";
            }
        }

        /// <summary>
        /// Loads captions from Language\&lt;name&gt;.xml beside the entry executable. For example,
        /// "Spanish" reads Language\Spanish.xml and takes the first row of its "login" table.
        /// </summary>
        private void SetLanguage()
        {
            try
            {
                string languageName = Database.language.ToString().Trim();
                string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), @"Language\" + languageName + @".xml");
                XmlTextReader reader = new XmlTextReader(path);
                DataSet dataSet = new DataSet();
                dataSet.ReadXml(reader);
                reader.Close();
                // Only the four labels are set, not the buttons. A file without a "login" table,
                // or a file that is missing, throws and is silently ignored.
                if (dataSet.Tables.Count != 0)
                {
                    this.label1.Text = dataSet.Tables["login"].Rows[0]["label1"].ToString();
                    this.lblLang.Text = dataSet.Tables["login"].Rows[0]["lblLang"].ToString();
                    this.lblUser.Text = dataSet.Tables["login"].Rows[0]["lblUser"].ToString();
                    this.lblPass.Text = dataSet.Tables["login"].Rows[0]["lblPass"].ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets the stop flag and the event before queueing, so a restarted worker does not see a
        /// stale signal.
        /// </summary>
        private void StartWatchEventThread()
        {
            this.stopping = false;
            this.stoppedEvent = new ManualResetEvent(false);
            // QueueUserWorkItem returns false when the work cannot be queued, and the state then
            // stays STOPPED.
            if (ThreadPool.QueueUserWorkItem(new WaitCallback(this.WatchEventThread)))
            {
                this.watchState = ThreadState.RUNNING;
            }
        }

        /// <summary>
        /// Blocks the calling thread until the worker has disposed its log server, which takes up
        /// to one 100 ms poll.
        /// </summary>
        private void StopWatchEventThread()
        {
            this.stopping = true;
            this.stoppedEvent.WaitOne();
            this.watchState = ThreadState.STOPPED;
        }

        /// <summary>
        /// Clears the shared form name and ends the whole application, not just this form.
        /// </summary>
        private void txtExit_Click(object sender, EventArgs e)
        {
            Database.formname = "";
            Application.Exit();
        }

        private void txtExit_Click_1(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Character 13 is the carriage return sent by Enter, so pressing Enter in the password box
        /// submits the login.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals(Convert.ToChar(13)))
            {
                this.btnLogin_Click(sender, e);
            }
        }

        private void txtUserName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on a thread-pool thread for the life of the form. It owns theLogServer from its
        /// creation until the stop flag is raised.
        /// </summary>
        private void WatchEventThread(object state)
        {
            // The listening port is parsed from the constant string, so the log server always
            // listens on 5005.
            short eventLogListenPort = Convert.ToInt16("5005");
            this.theLogServer = new LogServerApp.LogServer(eventLogListenPort);
            while (!this.stopping)
            {
                Thread.Sleep(100);
            }
            // Disposing before setting the event ensures that StopWatchEventThread returns only
            // after the port has been released.
            this.theLogServer.Dispose();
            this.stoppedEvent.Set();
        }

        /// <summary>
        /// Signature used by theDelegateAppendMessage to pass a single text message to
        /// AppendMessage.
        /// </summary>
        public delegate void delegateAppendMessage(string message);
    }
}
