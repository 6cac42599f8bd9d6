/*
 * Runs the main dashboard window: the constructor loads the interface language from an Access or
 * other database, sizes the tab control and picture boxes from the primary screen, and removes
 * tabPage8 until a rights check adds it back. The Load handler opens a network listener, runs a
 * check on a Config table that shows one of two modal dialogs, and adds user-table columns while
 * ignoring failures. Most click handlers pass a name to displayform, which opens the matching form
 * modally. Static Database fields (dbtype, language, uid, formname) carry state shared with other
 * forms.
 */
using System;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class RealtimeDashBoardNepal : Form
    {
        /// <summary>
        /// Starts as null, and nothing in this part of the class assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Maps a numeric result code to a fixed message; 1 is the only success code and 0 means
        /// "No support". Negative codes -1 to -15 have their own texts except -13, which is not
        /// listed. So -13, like any positive code other than 1 (for example 2), falls through to
        /// the same "Unknown error" text that -1 returns. Example: -4 gives "Read Error" and -12
        /// gives "this ID is already  existed.".
        /// </summary>
        public static string ReturnResultPrint(long anResultCode)
        {
            switch (anResultCode)
            {
                case 1:
                    return "Successful!";
                case 0:
                    return "No support";
                case -1:
                    return "Unknown error";
                case -2:
                    return "No Open Comm";
                case -3:
                    return "Write Error";
                case -4:
                    return "Read Error";
                case -5:
                    return "Parameter Error";
                case -6:
                    return "execution of command failed";
                case -7:
                    return "End of data";
                case -8:
                    return "Nonexistence data";
                case -9:
                    return "Memory Allocating Error";
                case -10:
                    return "License Error";
                case -11:
                    return "full enrolldata & can`t put enrolldata";
                case -12:
                    return "this ID is already  existed.";
                case -14:
                    return "full manager & can`t put manager.";
                case -15:
                    return "mistake fp data version.";
            }
            return "Unknown error";
        }

        /// <summary>
        /// Builds a structure of type aType from the start of aByteArray. It copies exactly
        /// Marshal.SizeOf(aType) bytes into unmanaged memory and lets PtrToStructure lay them out
        /// by the type's marshalling rules. Example: for a type whose marshalled size is 8 and a
        /// 12-byte array, only bytes 0 to 7 are used and the last 4 are ignored. The caller must
        /// cast the returned object back to aType.
        /// </summary>
        public static object ConvertByteArrayToStructure(byte[] aByteArray, Type aType)
        {
            try
            {
                int size = System.Runtime.InteropServices.Marshal.SizeOf(aType);
                // A short array returns null quietly, while an exception (for example a null
                // array, or a type that cannot be marshalled) shows a message box and also returns
                // null. Callers therefore get the same null from both paths, but only the second
                // one shows a message.
                if (aByteArray.Length < size) return null;
                // The unmanaged buffer is freed only after PtrToStructure has copied its contents
                // into the managed result, so the returned object does not depend on that memory.
                IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                System.Runtime.InteropServices.Marshal.Copy(aByteArray, 0, buffer, size);
                object result = System.Runtime.InteropServices.Marshal.PtrToStructure(buffer, aType);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                return result;
            }
            catch (Exception)
            {
                MessageBox.Show("Fail to convert byte array to structure", "FKAttendDLLCSSample", MessageBoxButtons.OK);
                return null;
            }
        }

        /// <summary>
        /// Fills a byte array that the caller supplies instead of returning a new one. The array
        /// must hold at least Marshal.SizeOf(aStruct) bytes. If it is shorter, the method returns
        /// with the array untouched and gives no message. Bytes past the marshalled size keep their
        /// old values, so a 12-byte array with an 8-byte structure has only its first 8 bytes
        /// overwritten.
        /// </summary>
        public static void ConvertStructureToByteArray(object aStruct, byte[] aByteArray)
        {
            try
            {
                IntPtr buffer = IntPtr.Zero;
                int size = System.Runtime.InteropServices.Marshal.SizeOf(aStruct);
                if (aByteArray.Length < size) return;
                buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                // The last argument is false because the buffer was just allocated and holds no
                // earlier structure whose fields would need releasing before it is overwritten.
                System.Runtime.InteropServices.Marshal.StructureToPtr(aStruct, buffer, false);
                System.Runtime.InteropServices.Marshal.Copy(buffer, aByteArray, 0, size);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
            }
            catch (Exception)
            {
                MessageBox.Show("Fail to convert structure to byte array", "FKAttendDLLCSSample", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// InitializeComponent must run first because every later step reads or moves
        /// designer-created controls. The language is then loaded, setLanguage reads the matching
        /// language file, and the layout is computed from the primary screen.
        /// </summary>
        public RealtimeDashBoardNepal()
        {
            InitializeComponent();
            // The comparison with the database type string is exact and case-sensitive, so any
            // other spelling takes the non-Access branch.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    // The Access path reads table language1 and the other path reads table
                    // language. In both cases only the first row's lanname is used, and an empty
                    // table leaves Database.language as it was.
                    var languageTable = AccessDataBase.GetDataTable("select   lanname from   language1");
                    if (languageTable.Rows.Count > 0)
                    {
                        Database.language = languageTable.Rows[0]["lanname"].ToString();
                    }

                    // This reposition happens only on the Access path. A non-Access database with
                    // Spanish selected keeps the designer location of pictureBox21.
                    if (Database.language == "Spanish")
                    {
                        // On failure the Access branch swallows the error and leaves
                        // Database.language unchanged, unlike the other branch below, which
                        // recreates the table.
                        this.pictureBox21.Location = new System.Drawing.Point(150, 10); // x,y
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                try
                {
                    var languageTable = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   lanname from   language");
                    if (languageTable.Rows.Count > 0)
                    {
                        Database.language = languageTable.Rows[0]["lanname"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure of the query, such as a missing language table, is handled by
                    // creating the table and falling back to English, so setLanguage below always
                    // gets a language name from this branch.
                    Database.CreateLanguageTable();
                    Database.language = "English";
                }
            }
            setLanguage();

            // The screen size is read as strings and parsed back to int for every use. Example
            // with a 1366x768 screen: the tab control becomes 768 high and 1376 wide, the center
            // point is (1366/2-260, 768/2-203) = (423, 181), and each bottom strip is 1406 wide.
            var width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString();
            var height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString();
            tabControl1.Height = int.Parse(height);
            tabControl1.Width = int.Parse(width) + 10;
            // Point is a struct, so each of the eight picture boxes gets its own copy of this
            // location. Changing one box's Location later does not move the others.
            System.Drawing.Point center = new System.Drawing.Point();
            center.X = int.Parse(width) / 2 - 260;
            center.Y = int.Parse(height) / 2 - 203;
            this.pictureBox45.Location = center;
            this.pictureBox46.Location = center;
            this.pictureBox47.Location = center;
            this.pictureBox48.Location = center;
            this.pictureBox49.Location = center;
            this.pictureBox50.Location = center;
            this.pictureBox51.Location = center;
            this.pictureBox61.Location = center;
            // X of -10 together with the extra 40 pixels of width makes each strip overrun both
            // screen edges. Y puts the strip's bottom edge 160 pixels above the screen bottom,
            // measured with pictureBox38's height for all eight strips.
            System.Drawing.Point bottomLeft = new System.Drawing.Point();
            bottomLeft.X = -10;
            bottomLeft.Y = int.Parse(height) - this.pictureBox38.Height - 160;
            System.Drawing.Point tablocation = new System.Drawing.Point();

            // Only X changes; Y is read back from the tab control so its designer-set vertical
            // position is kept.
            tablocation.X = -4;
            tablocation.Y = this.tabControl1.Location.Y;
            tabControl1.Location = tablocation;

            this.pictureBox38.Width = int.Parse(width) + 40;
            this.pictureBox39.Width = int.Parse(width) + 40;
            this.pictureBox40.Width = int.Parse(width) + 40;
            this.pictureBox41.Width = int.Parse(width) + 40;
            this.pictureBox42.Width = int.Parse(width) + 40;
            this.pictureBox43.Width = int.Parse(width) + 40;
            this.pictureBox44.Width = int.Parse(width) + 40;
            this.pictureBox60.Width = int.Parse(width) + 40;

            this.pictureBox38.Location = bottomLeft;
            this.pictureBox39.Location = bottomLeft;
            this.pictureBox40.Location = bottomLeft;
            this.pictureBox41.Location = bottomLeft;
            this.pictureBox42.Location = bottomLeft;
            this.pictureBox43.Location = bottomLeft;
            this.pictureBox44.Location = bottomLeft;
            this.pictureBox60.Location = bottomLeft;
            // tabPage8 starts hidden for every user. CheckRights is the code in this class that
            // adds it back, and only for a user whose per column contains the required right.
            tabControl1.TabPages.Remove(tabPage8);
        }

        /// <summary>
        /// Builds the path Language\&lt;name&gt;.xml in the entry assembly's folder and loads it
        /// into a DataSet. For example, language "English" reads &lt;exe
        /// folder&gt;\Language\English.xml. A missing file, malformed XML or a null
        /// Database.language throws inside the try and is swallowed, so the form keeps its designer
        /// texts.
        /// </summary>
        private void setLanguage()
        {
            try
            {
                string language = Database.language.ToString().Trim();
                string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), @"Language\" + language + ".xml");
                System.Xml.XmlTextReader XR = new System.Xml.XmlTextReader(path);
                // With no resolver, DTDs or external entities that the XML file refers to are not
                // fetched while it is read.
                XR.XmlResolver = null;
                System.Data.DataSet m_data = new System.Data.DataSet();

                m_data.ReadXml(XR);
                XR.Close();
                if (m_data.Tables.Count != 0)
                {
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Reads the current user's row by Database.uid and parses its per column as
        /// comma-separated integers. If any entry equals requiredRight, tabPage8 is shown;
        /// otherwise it is removed. When no row matches, the tab page is left as it was. Any
        /// exception is swallowed with the same result.
        /// </summary>
        private void CheckRights()
        {
            try
            {
                System.Data.DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());
                    // The SMS configuration label is made visible on every non-Access path, before
                    // and regardless of whether the user row is found.
                    this.lblsmsconfig.Visible = true;
                }
                if (dt.Rows.Count > 0)
                {
                    string entry = "";
                    int requiredRight = 333;
                    bool hasRight = false;
                    string rights = dt.Rows[0]["per"].ToString();
                    // Characters are gathered into entry until a comma, and each character is
                    // trimmed, so spaces inside the list are ignored. Example "12, 333,40": "12"
                    // does not match, "333" sets hasRight, and "40" is left for the check after
                    // the loop. An empty entry such as in "12,,333" makes Convert.ToInt32 throw,
                    // and the catch leaves the tab page unchanged.
                    for (int i = 0; i < rights.Length; i++)
                    {
                        object ch = rights[i];
                        if (ch.ToString() == ",")
                        {
                            if (requiredRight == Convert.ToInt32(entry))
                            {
                                hasRight = true;
                            }
                            entry = "";
                        }
                        else
                        {
                            entry = entry + ch.ToString().Trim();
                        }
                    }
                    // The last number has no trailing comma, so it is still in entry when the loop
                    // ends. The length guard covers a list that ends with a comma, which leaves
                    // entry empty and would make Convert.ToInt32 throw.
                    if (entry.Length > 0 && requiredRight == Convert.ToInt32(entry))
                    {
                        hasRight = true;
                    }
                    if (hasRight)
                    {
                        this.tabControl1.TabPages.Add(tabPage8);
                    }
                    else
                    {
                        this.tabControl1.TabPages.Remove(tabPage8);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Maps a name to a form and shows it with ShowDialog, which blocks this dashboard until
        /// that form closes. Some names lead to the same form type: "Dailyaccessactivity" and
        /// "DailyAccessActivityTH", "UploadTimeZone" and "SelectModel", "Uploaduserrights" and
        /// "SelectModelUploadUser", and "Monthly" and "MonthlyUpdated". A name that matches no
        /// branch opens nothing.
        /// </summary>
        private void displayform(string formname)
        {
            if (formname == "LeaveMaster")
            {
                LeaveMaster lm = new LeaveMaster();
                lm.ShowDialog();
            }
            if (formname == "Uploaduserrights")
            {
                RaltaTor.SelectModelUploadUser SM = new RaltaTor.SelectModelUploadUser();
                SM.ShowDialog();
            }
            if (formname == "Monthlyaccessreport")
            {
                MonthlyAccessReport Mar = new MonthlyAccessReport();
                Mar.ShowDialog();
            }
            if (formname == "Dailyaccessreport")
            {
                DailyAccessReport Dar = new DailyAccessReport();
                Dar.ShowDialog();
            }
            if (formname == "Dailyaccessactivity")
            {
                DailyAccessActivityTH Dar = new DailyAccessActivityTH();
                Dar.ShowDialog();
            }
            if (formname == "UploadTimeZone")
            {
                RaltaTor.SelectModel Dar = new RaltaTor.SelectModel();
                Dar.ShowDialog();
            }
            if (formname == "DailyAccessActivityTH")
            {
                DailyAccessActivityTH Dar = new DailyAccessActivityTH();
                Dar.ShowDialog();
            }
            // The seven checks above are separate if statements, and this one starts an if/else-if
            // chain. Every name is still tested here, but because all the compared strings differ,
            // a call opens at most one form.
            if (formname == "Daily")
            {
                Daily d = new Daily();
                d.ShowDialog();
            }
            else if (formname == "MailConfig")
            {
                Mail_Config mc = new Mail_Config();
                mc.ShowDialog();
            }
            else if (formname == "DataManagement")
            {
                // This form is obtained through the static GetForm call with a null argument
                // instead of its constructor, and is then shown modally like the others.
                RaltaTor.HardwareManagement1 dm = RaltaTor.HardwareManagement1.GetForm(null);
                dm.ShowDialog();
            }
            else if (formname == "Sms_Config")
            {
                Sms_Config smsconfig = new Sms_Config();
                smsconfig.ShowDialog();
            }
            else if (formname == "UserManager")
            {
                UserManager um = new UserManager();
                um.ShowDialog();
            }
            else if (formname == "DBConfig")
            {
                // The shared Database.formname is set before DBConfig is constructed, so that form
                // can read "DBConfig" from it while it opens. pictureBox27_Click clears the field
                // back to "".
                Database.formname = "DBConfig";
                DBConfig lc = new DBConfig();
                lc.ShowDialog();
            }
            else if (formname == "CompanyMaster")
            {
                CompanyMaster cm = new CompanyMaster();
                cm.ShowDialog();
            }
            else if (formname == "BranchMaster")
            {
                BranchMaster br = new BranchMaster();
                br.ShowDialog();
            }
            else if (formname == "DesignationMaster")
            {
                DesignationMaster ds = new DesignationMaster();
                ds.ShowDialog();
            }
            else if (formname == "DepartmentMaster")
            {
                DepartmentMaster dt = new DepartmentMaster();
                dt.ShowDialog();
            }
            else if (formname == "Employee")
            {
                Employee emp = new Employee();
                emp.ShowDialog();
            }
            else if (formname == "EmployeePolicyMaster")
            {
                EmployeePolicyMaster timepolicyMaster = new EmployeePolicyMaster();
                timepolicyMaster.ShowDialog();
            }
            else if (formname == "ShiftMaster")
            {
                ShiftMaster sm = new ShiftMaster();
                sm.ShowDialog();
            }
            else if (formname == "HolidayMaster")
            {
                HolidayMaster holidayMaster = new HolidayMaster();
                holidayMaster.ShowDialog();
            }
            else if (formname == "MachineManagement")
            {
                MachineManagement md = new MachineManagement();
                md.ShowDialog();
            }
            else if (formname == "DataTransfer")
            {
            }
            else if (formname == "UploadFromUsb")
            {
                UploadFromUsb dt = new UploadFromUsb();
                dt.ShowDialog();
            }
            else if (formname == "SelectModel")
            {
                RaltaTor.SelectModel dt = new RaltaTor.SelectModel();
                dt.ShowDialog();
            }
            else if (formname == "SelectModelUploadUser")
            {
                RaltaTor.SelectModelUploadUser dt = new RaltaTor.SelectModelUploadUser();
                dt.ShowDialog();
            }
            else if (formname == "GenerateShift")
            {
                GenerateShift gs = new GenerateShift();
                gs.ShowDialog();
            }
            else if (formname == "Manual_Punch")
            {
                Manual_Punch mp = new Manual_Punch();
                mp.ShowDialog();
            }
            else if (formname == "ManualProcess")
            {
                ManualProcess pa = new ManualProcess();
                pa.ShowDialog();
            }
            else if (formname == "MonthlyUpdated")
            {
                MonthlyUpdated pa = new MonthlyUpdated();
                pa.ShowDialog();
            }
            else if (formname == "Monthly")
            {
                MonthlyUpdated mr = new MonthlyUpdated();
                mr.ShowDialog();
            }
            else if (formname == "Master")
            {
                Master mq = new Master();
                mq.ShowDialog();
            }
            else if (formname == "DailyAccessReport")
            {
                DailyAccessReport dmr = new DailyAccessReport();
                dmr.ShowDialog();
            }
            else if (formname == "Paysetup")
            {
                Paysetup ms = new Paysetup();
                ms.ShowDialog();
            }
            else if (formname == "SalaryProcess")
            {
                SalaryProcess sp = new SalaryProcess();
                sp.ShowDialog();
            }
            else if (formname == "SalaryReport")
            {
                SalaryReport sr = new SalaryReport();
                sr.ShowDialog();
            }
        }

        /// <summary>
        /// Several controls open CompanyMaster: this handler, the two pictureBox1 handlers below,
        /// pictureBoxCompanyOver_Click and lblcompany_Click. A change to that menu entry has to be
        /// made in displayform, not in each handler.
        /// </summary>
        private void WeeklyReport_PictureBox_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            displayform("BranchMaster");
        }

        private void label8_Click(object sender, EventArgs e)
        {
            displayform("ShiftMaster");
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            displayform("ShiftMaster");
        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {
            displayform("Employee");
        }

        private void pictureBox9_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        /// <summary>
        /// Opens BranchMaster, the same form as pictureBox2_Click, pictureBoxbranchOver_Click and
        /// lblBranch_Click.
        /// </summary>
        private void pictureBox1_Click_2(object sender, EventArgs e)
        {
            displayform("BranchMaster");

        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            displayform("DepartmentMaster");
        }

        private void pictureBox2_Click_1(object sender, EventArgs e)
        {
            displayform("DesignationMaster");

        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }

        /// <summary>
        /// Closes the dashboard itself instead of opening a dialog. Unlike pictureBox20_Click_1, it
        /// asks for no confirmation.
        /// </summary>
        private void pictureBox13_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resizes the tab control to the form's height minus 77, the same formula as the Load
        /// handler. This replaces the screen-height sizing from the constructor; for example, a
        /// form 800 pixels high gives a 723-pixel tab control.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl1.Height = this.Height - 77;
        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox4_Click_1(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }

        /// <summary>
        /// Runs a date check against a Config table and always ends by showing a modal dialog. The
        /// CREATE TABLE is tried on every call, and when the table already exists the error is
        /// swallowed, so repeated calls are harmless. Only the first row's FDate is used: within
        /// 365 days of it, oldLogin is shown; after that, with no rows, or on any error, Licence is
        /// shown.
        /// </summary>
        private void checklic()
        {
            string qrystr = " Create Table  Config(FDate text ,tDate text,Totalemployee text) ";
            try
            {
                AccessDataBase.InsertData(qrystr);
            }
            catch (System.Exception ex)
            {
            }

            try
            {
                System.Data.DataTable dt = AccessDataBase.GetDataTable("select  * from  config");
                if (dt.Rows.Count > 0)
                {
                    // FDate is Base64 text that Decryptdata turns into a date string for
                    // DateTime.Parse. Example: a date 100 days ago gives 100, which is at most
                    // 365, so oldLogin opens and rday becomes 265. A date 400 days ago opens
                    // Licence. A future date gives a negative count and so also opens oldLogin.
                    // Text that does not parse lands in the catch and opens Licence.
                    DateTime pdate = DateTime.Parse(Decryptdata(dt.Rows[0]["FDate"].ToString()));
                    int rday = DateTime.Now.Subtract(pdate).Days;
                    if (rday <= 365)
                    {
                        rday = 365 - rday;
                        oldLogin sl = new oldLogin();
                        sl.ShowDialog();
                    }
                    else
                    {
                        Licence sl = new Licence();
                        sl.ShowDialog();
                    }
                }
                else
                {
                    Licence sl = new Licence();
                    sl.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                Licence sl = new Licence();
                sl.ShowDialog();
            }
        }

        /// <summary>
        /// Base64-decodes the text and reads the bytes as UTF-8. No key is involved, so the result
        /// is simply the text that was Base64-encoded. GetCharCount sizes the char array exactly
        /// before GetChars fills it. Input that is not valid Base64 makes FromBase64String throw a
        /// FormatException to the caller.
        /// </summary>
        private string Decryptdata(string encryptpwd)
        {
            string decryptpwd = string.Empty;
            System.Text.UTF8Encoding encodepwd = new System.Text.UTF8Encoding();
            System.Text.Decoder Decode = encodepwd.GetDecoder();
            byte[] todecode_byte = Convert.FromBase64String(encryptpwd);
            int charCount = Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            decryptpwd = new String(decoded_char);
            return decryptpwd;
        }

        /// <summary>
        /// Runs when the form loads: it opens the listener on port 5006, lays out the panel, runs
        /// checklic, re-reads the language file, then adds columns. checklic shows a modal dialog,
        /// so the schema steps below wait until that dialog is closed.
        /// </summary>
        private void DashBoardZK_Load(object sender, EventArgs e)
        {
            int server = axRealSvrOcxTcp1.OpenNetwork(5006);
            label4.Text = "Realtime Hajiri 11.0";
            tabControl1.Height = this.Height - 77;
            System.Drawing.Point newlocation = new System.Drawing.Point();
            // panel4 is aligned to the form's right edge and placed 85 pixels above the tab
            // control's bottom. Example: a 1366x768 form gives a 691-pixel tab control, and a
            // 300x100 panel goes to (1066, 506).
            newlocation.X = this.Width - panel4.Width;
            newlocation.Y = tabControl1.Height - panel4.Height - 85;
            panel4.Location = newlocation;
            checklic();
            // setLanguage already ran in the constructor. This second call reads the same file
            // again for the same Database.language value.
            setLanguage();

            // These schema changes run on every load. Each ALTER fails once the column exists and
            // its catch absorbs the error. Each UPDATE only fills rows where the column is still
            // null, so running them again changes nothing. Every statement has its own try, so one
            // failure does not stop the rest.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    string qry = @"alter table mst_user add  AllowAccess  nvarchar(20)";
                    AccessDataBase.InsertData(qry);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    string qry = @"Update Mst_user set AllowAccess=0 where  AllowAccess is null";
                    AccessDataBase.InsertData(qry);
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // dept_per is created with 20 characters on Access here, but with 4000 on the
                    // other database path below.
                    string qry = @"alter table mst_user add  dept_per  nvarchar(20)";
                    AccessDataBase.InsertData(qry);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    string qry = @"Update Mst_user set dept_per=0 where  dept_per is null";
                    AccessDataBase.InsertData(qry);
                }
                catch (Exception ex)
                {
                }

            }
            else
            {
                try
                {
                    string qry = @"alter table mst_user add  AllowAccess  nvarchar(20)";
                    Database.ExecuteText(Database.constr, qry);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    string qry = @"Update Mst_user set AllowAccess=0 where  AllowAccess is null";
                    Database.ExecuteText(Database.constr, qry);
                }
                catch (Exception ex)
                {
                }

                try
                {
                    string qry = @"alter table mst_user add  dept_per  nvarchar(4000)";
                    Database.ExecuteText(Database.constr, qry);
                }
                catch (Exception ex)
                {
                }
                try
                {
                    string qry = @"Update Mst_user set dept_per=0 where  dept_per is null";
                    Database.ExecuteText(Database.constr, qry);
                }
                catch (Exception ex)
                {
                }

                // This column on mst_machineType1 is added only on the non-Access path; Access
                // databases get no matching step.
                try
                {
                    string qry = @"alter table mst_machineType1 add  In_out1  nvarchar(500)";
                    Database.ExecuteText(Database.constr, qry);
                }
                catch (Exception ex)
                {
                }


            }


            // On the non-Access path this read uses Database._WF_APPLICATION, while the schema
            // steps above and CheckRights use Database.constr.
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());

                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());

                }
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["AllowAccess"].ToString() == "0")
                    {
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // The eight centered boxes placed by the constructor become visible only when
            // Program.viewlogo is 1. Otherwise they keep the visibility set in the designer.
            if(Program.viewlogo==1)
            {
                this.pictureBox45.Visible = true;
                this.pictureBox46.Visible = true;
                this.pictureBox47.Visible = true;
                this.pictureBox48.Visible = true;
                this.pictureBox49.Visible = true;
                this.pictureBox50.Visible = true;
                this.pictureBox61.Visible = true;
                this.pictureBox51.Visible = true;
            }

        }

        /// <summary>
        /// Opens MonthlyUpdated through the "Monthly" name, as pictureBox9_Click,
        /// pictureBox32_Click and lblreports_Click do.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }

        private void pictureBox14_Click_1(object sender, EventArgs e)
        {
            displayform("MailConfig");
        }

        private void pictureBox10_Click(object sender, EventArgs e)
        {
            displayform("Sms_Config");
        }

        private void pictureBox11_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }

        /// <summary>
        /// Opens UserManager, the same form reached from pictureBoxuser_Click and lbluser_Click.
        /// </summary>
        private void pictureBox15_Click(object sender, EventArgs e)
        {
            displayform("UserManager");
        }

        private void pictureBox16_Click(object sender, EventArgs e)
        {
            displayform("SelectModel");
        }

        private void pictureBox17_Click(object sender, EventArgs e)
        {
            displayform("SelectModelUploadUser");
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Goes through displayform so Database.formname is set to "DBConfig" before the dialog
        /// opens; pictureBoxselectdatabase_Click and lblchosedb_Click do the same.
        /// </summary>
        private void pictureBox18_Click(object sender, EventArgs e)
        {
            displayform("DBConfig");
        }

        private void pictureBox12_Click(object sender, EventArgs e)
        {
            displayform("GenerateShift");
        }

        private void pictureBox13_Click_1(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        private void pictureBox19_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void pictureBox20_Click(object sender, EventArgs e)
        {
            displayform("SampleWelcome");
        }

        private void pictureBox21_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }

        private void pictureBox22_Click(object sender, EventArgs e)
        {
            displayform("UploadFromUsb");
        }

        private void tabPage7_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox23_Click(object sender, EventArgs e)
        {
            displayform("Paysetup");

        }

        /// <summary>
        /// The payroll tiles (pictureBox23, 24, 25) and their counterparts pictureBox33, 34 and 35
        /// open Paysetup, SalaryProcess and SalaryReport.
        /// </summary>
        private void pictureBox24_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

        private void pictureBox25_Click(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }

        private void pictureBox20121212_Click(object sender, EventArgs e)
        {

        }

        private void tabControl1_Click(object sender, EventArgs e)
        {

        }





        /// <summary>
        /// Application.Exit closes every open form of the application, not only this one. Answering
        /// No leaves everything open.
        /// </summary>
        private void pictureBox20_Click_1(object sender, EventArgs e)
        {
            var dr = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                System.Windows.Forms.Application.Exit();
            }
        }

        private void pictureBox28_Click_1(object sender, EventArgs e)
        {
            displayform("DataManagement");
        }

        private void pictureBox9_Click_1(object sender, EventArgs e)
        {
            displayform("Master");
        }

        private void pictureBox29_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox30_Click(object sender, EventArgs e)
        {
            displayform("DailyAccessReport");
        }

        private void pictureBox11_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxTimepolicyOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox7_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxShiftOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox5_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxHolidayOver_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each of these click handlers opens the same form as its base tile; for example,
        /// pictureBoxShiftOver_Click and pictureBox7_Click both reach ShiftMaster.
        /// </summary>
        private void pictureBoxTimepolicyOver_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }

        private void pictureBoxShiftOver_Click(object sender, EventArgs e)
        {
            displayform("ShiftMaster");
        }

        private void pictureBoxHolidayOver_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }

        private void pictureBox14_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxdatabaseover_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox10_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxsmsconfig_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxdatabaseover_Click(object sender, EventArgs e)
        {
            displayform("MailConfig");
        }

        private void pictureBoxsmsconfig_Click(object sender, EventArgs e)
        {
            displayform("Sms_Config");
        }

        private void pictureBox15_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxuser_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxuser_Click(object sender, EventArgs e)
        {
            displayform("UserManager");
        }

        private void pictureBox18_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxselectdatabase_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxselectdatabase_Click(object sender, EventArgs e)
        {
            displayform("DBConfig");
        }

        private void WeeklyReport_PictureBox_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxCompanyOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxCompanyOver_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void pictureBoxbranchOver_Click(object sender, EventArgs e)
        {
            displayform("BranchMaster");
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxbranchOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxDepartmentOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxDepartmentOver_Click(object sender, EventArgs e)
        {
            displayform("DepartmentMaster");
        }

        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBoxdesignationOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBoxdesignationOver_Click(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }

        private void pictureBox8_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox4_MouseHover(object sender, EventArgs e)
        {

        }

        private void datamanagementOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void datamanagementOver_Click(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }

        private void pictureBox21_MouseHover(object sender, EventArgs e)
        {

        }

        private void datatransferover_MouseLeave(object sender, EventArgs e)
        {

        }

        private void datatransferover_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }

        private void pictureBox22_MouseHover(object sender, EventArgs e)
        {

        }

        private void usbconverterover_MouseLeave(object sender, EventArgs e)
        {

        }

        private void usbconverterover_Click(object sender, EventArgs e)
        {
            displayform("UploadFromUsb");
        }

        private void pictureBox16_MouseHover(object sender, EventArgs e)
        {

        }

        private void timezoneOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void timezoneOver_Click(object sender, EventArgs e)
        {
            displayform("SelectModel");
        }

        private void pictureBox17_MouseHover(object sender, EventArgs e)
        {

        }

        private void UserRightsoVer_MouseLeave(object sender, EventArgs e)
        {

        }

        private void UserRightsoVer_Click(object sender, EventArgs e)
        {
            displayform("SelectModelUploadUser");
        }

        private void pictureBox28_MouseHover(object sender, EventArgs e)
        {

        }

        private void HardwareManagementover_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the form that GetForm returns, the same one reached from pictureBox28_Click_1 and
        /// label2_Click.
        /// </summary>
        private void HardwareManagementover_Click(object sender, EventArgs e)
        {
            displayform("DataManagement");
        }

        private void generateShiftOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void generateShiftOver_Click(object sender, EventArgs e)
        {
            displayform("GenerateShift");
        }

        private void pictureBox13_MouseHover(object sender, EventArgs e)
        {

        }

        private void ManualPunchOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void ManualPunchOver_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        private void pictureBox19_MouseHover(object sender, EventArgs e)
        {

        }

        private void ProcessAttendanceOver_MouseLeave(object sender, EventArgs e)
        {

        }

        private void ProcessAttendanceOver_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void pictureBox6_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox32_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens MonthlyUpdated through "Monthly", not "MonthlyUpdated"; both names lead to the
        /// same form in displayform.
        /// </summary>
        private void pictureBox32_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        private void pictureBox9_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox31_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox31_Click(object sender, EventArgs e)
        {
            displayform("Master");
        }

        private void pictureBox29_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox29_Click_1(object sender, EventArgs e)
        {
            displayform("DailyAccessReport");
        }

        private void pictureBox23_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox33_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox33_Click(object sender, EventArgs e)
        {
            displayform("Paysetup");

        }

        private void pictureBox24_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox34_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox34_Click(object sender, EventArgs e)
        {
            displayform("SalaryProcess");
        }

        private void pictureBox25_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox35_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox35_Click(object sender, EventArgs e)
        {
            displayform("SalaryReport");
        }

        private void pictureBox30_MouseHover(object sender, EventArgs e)
        {

        }

        private void pictureBox12_MouseHover(object sender, EventArgs e)
        {

        }




        /// <summary>
        /// Clears the shared Database.formname and minimizes the dashboard without closing it, so
        /// its state is kept.
        /// </summary>
        private void pictureBox27_Click(object sender, EventArgs e)
        {
            Database.formname = "";
            this.WindowState = FormWindowState.Minimized;
        }

        private void lblchosedb_Click(object sender, EventArgs e)
        {
            displayform("DBConfig");
        }

        /// <summary>
        /// Three controls open the Daily form: pictureBox37, pictureBox36 and label1.
        /// </summary>
        private void pictureBox37_Click(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void pictureBox36_Click(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void label1_Click(object sender, EventArgs e)
        {
            displayform("Daily");
        }

        private void pictureBox37_MouseLeave(object sender, EventArgs e)
        {

        }

        private void pictureBox36_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The label handlers from here on repeat the picture-box tiles so that clicking either a
        /// tile's image or its caption opens the same form.
        /// </summary>
        private void lbluser_Click(object sender, EventArgs e)
        {
            displayform("UserManager");

        }

        private void lblsmsconfig_Click(object sender, EventArgs e)
        {
            displayform("Sms_Config");
        }

        private void bldatatbase_Click(object sender, EventArgs e)
        {
            displayform("MailConfig");
        }

        private void lblcompany_Click(object sender, EventArgs e)
        {
            displayform("CompanyMaster");
        }

        private void lblBranch_Click(object sender, EventArgs e)
        {
            displayform("BranchMaster");
        }

        private void lbldepartment_Click(object sender, EventArgs e)
        {
            displayform("DepartmentMaster");
        }

        private void lbldesignation_Click(object sender, EventArgs e)
        {
            displayform("DesignationMaster");
        }

        private void lbltimepolicy_Click(object sender, EventArgs e)
        {
            displayform("EmployeePolicyMaster");
        }

        private void lblholiday_Click(object sender, EventArgs e)
        {
            displayform("HolidayMaster");
        }

        private void lblDeviceManagement_Click(object sender, EventArgs e)
        {
            displayform("MachineManagement");
        }

        private void lbldatatransfer_Click(object sender, EventArgs e)
        {
            displayform("DataTransfer");
        }

        private void lblusbconverter_Click(object sender, EventArgs e)
        {
            displayform("UploadFromUsb");
        }

        private void label2_Click(object sender, EventArgs e)
        {
            displayform("DataManagement");
        }

        private void lbltimezone_Click(object sender, EventArgs e)
        {
            displayform("SelectModel");
        }

        private void lbluserrights_Click(object sender, EventArgs e)
        {
            displayform("SelectModelUploadUser");
        }

        private void lblgeneratesshift_Click(object sender, EventArgs e)
        {
            displayform("GenerateShift");
        }

        private void lblmanuapunch_Click(object sender, EventArgs e)
        {
            displayform("Manual_Punch");
        }

        private void lblprocessAttendance_Click(object sender, EventArgs e)
        {
            displayform("ManualProcess");
        }

        private void lblmasters_Click(object sender, EventArgs e)
        {
            displayform("Master");
        }

        /// <summary>
        /// The reports label uses "Monthly", so it opens MonthlyUpdated like the monthly report
        /// tiles.
        /// </summary>
        private void lblreports_Click(object sender, EventArgs e)
        {
            displayform("Monthly");
        }

        /// <summary>
        /// Opens DailyAccessReport, the form that pictureBox30_Click and pictureBox29_Click_1 also
        /// open.
        /// </summary>
        private void lblDailyAccessReport_Click(object sender, EventArgs e)
        {
            displayform("DailyAccessReport");
        }
    }
}
