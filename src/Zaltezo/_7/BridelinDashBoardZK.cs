/*
 * Builds the main dashboard window. It is a tab strip of image-and-label tiles, and each tile
 * opens one modal dialog through displayform. The constructor reads the UI language from either an
 * Access table or the application database, applies label texts from a per-language XML file, and
 * sizes and places the tab control and the background and footer images from the primary screen's
 * resolution. The Load handler then shows the login dialog, reapplies the language, adds user
 * columns to the database and hides some tiles for users whose AllowAccess value is "0". State is
 * shared through static members of Database, chiefly dbtype, language, uid and formname.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Zaltezo._7
{
    public partial class BridelinDashBoardZK : Form
    {
        private Label label4;
        private PictureBox pictureBox20;
        private PictureBox pictureBox27;
        private PictureBox pictureBox26;
        private TableLayoutPanel tableLayoutPanel1;
        private Timer timer2;
        private Timer timer1;
        private TabPage tabPage8;
        private Panel panel9;
        private PictureBox pictureBox66;
        private Label lbluploaduserrights;
        private PictureBox pictureBox69;
        private PictureBox pictureBox67;
        private PictureBox pictureBox68;
        private Label lblmonthlyaccessreport;
        private PictureBox pictureBox70;
        private PictureBox pictureBox71;
        private Label lbldailyaccess;
        private PictureBox pictureBox62;
        private PictureBox pictureBox65;
        private Label lblaccesscontrol;
        private PictureBox pictureBox61;
        private PictureBox pictureBox60;
        private TabPage tabPage7;
        private PictureBox pictureBox51;
        private PictureBox pictureBox44;
        private Panel panel8;
        private PictureBox pictureBox33;
        private PictureBox pictureBox34;
        private PictureBox pictureBox35;
        private Label lblsalaryreport;
        private PictureBox pictureBox23;
        private PictureBox pictureBox24;
        private PictureBox pictureBox25;
        private Label lblpaysetup;
        private Label lblsalaryProcess;
        private TabPage tabPage6;
        private PictureBox pictureBox50;
        private PictureBox pictureBox43;
        private Panel panel3;
        private PictureBox pictureBox101;
        private PictureBox pictureBox63;
        private Label label16;
        private Label lbldailyreport;
        private PictureBox pictureBox37;
        private PictureBox pictureBox36;
        private PictureBox pictureBox29;
        private PictureBox pictureBox31;
        private PictureBox pictureBox32;
        private Label lblDailyAccessReport;
        private PictureBox pictureBox30;
        private Label lblmasters;
        private PictureBox pictureBox9;
        private Label lblreports;
        private PictureBox pictureBox6;
        private TabPage tabPage1;
        private PictureBox pictureBox49;
        private PictureBox pictureBox42;
        private Panel panel7;
        private PictureBox generateShiftOver;
        private PictureBox ManualPunchOver;
        private PictureBox ProcessAttendanceOver;
        private Label lblprocessAttendance;
        private PictureBox pictureBox12;
        private PictureBox pictureBox13;
        private PictureBox pictureBox19;
        private Label lblgeneratesshift;
        private Label lblmanuapunch;
        private TabPage tabPage5;
        private PictureBox pictureBox48;
        private PictureBox pictureBox41;
        private Panel panel5;
        private PictureBox pictureBox52;
        private PictureBox pictureBox53;
        private Label lblactivityy;
        private PictureBox HardwareManagementover;
        private PictureBox datamanagementOver;
        private PictureBox UserRightsoVer;
        private PictureBox usbconverterover;
        private PictureBox timezoneOver;
        private PictureBox datatransferover;
        private PictureBox pictureBox28;
        private Label label2;
        private Label lblusbconverter;
        private PictureBox pictureBox4;
        private PictureBox pictureBox17;
        private PictureBox pictureBox22;
        private Label lbltimezone;
        private Label lbluserrights;
        private Label lbldatatransfer;
        private PictureBox pictureBox16;
        private Label lblDeviceManagement;
        private PictureBox pictureBox21;
        private TabPage tabPage3;
        private PictureBox pictureBox47;
        private PictureBox pictureBox40;
        private Panel panel2;
        private PictureBox pictureBox58;
        private Label label15;
        private PictureBox pictureBox59;
        private PictureBox pictureBoxTimepolicyOver;
        private PictureBox pictureBoxHolidayOver;
        private PictureBox pictureBoxShiftOver;
        private Label lbltimepolicy;
        private PictureBox pictureBox11;
        private Label lblshift;
        private PictureBox pictureBox5;
        private Label lblholiday;
        private PictureBox pictureBox7;
        private TabPage tabPage2;
        private PictureBox pictureBox46;
        private PictureBox pictureBox39;
        private Panel panel1;
        private PictureBox pictureBox54;
        private Label label1;
        private PictureBox pictureBoxbranchOver;
        private PictureBox pictureBoxCompanyOver;
        private PictureBox pictureBoxdesignationOver;
        private PictureBox pictureBoxDepartmentOver;
        private PictureBox pictureBox55;
        private PictureBox pictureBoxEmployeeOver;
        private PictureBox pictureBox1;
        private PictureBox WeeklyReport_PictureBox;
        private Label lblBranch;
        private Label lblemployee;
        private Label lbldesignation;
        private PictureBox pictureBox2;
        private Label lblcompany;
        private PictureBox pictureBox3;
        private Label lbldepartment;
        private PictureBox pictureBox8;
        private TabPage tabPage4;
        private Panel panel4;
        private Label lblMachineno;
        private Label label11;
        private PictureBox pictureBox56;
        private Label lblenrollid;
        private Label label10;
        private Label lblemployeeName;
        private Label lblemployeeCode;
        private Label label3;
        private Label label5;
        private Label lblintime;
        private Label label7;
        private Label label6;
        private Label label8;
        private Label label9;
        private Label label12;
        private Label label13;
        private Label label14;
        private PictureBox pictureBox57;
        private PictureBox pictureBox45;
        private PictureBox pictureBox38;
        private Panel panel6;
        private PictureBox pictureBoxuser;
        private PictureBox pictureBoxdatabaseover;
        private PictureBox pictureBoxselectdatabase;
        private PictureBox pictureBoxsmsconfig;
        private Label lblchosedb;
        private PictureBox pictureBox15;
        private Label bldatatbase;
        private PictureBox pictureBox14;
        private Label lbluser;
        private Label lblsmsconfig;
        private PictureBox pictureBox18;
        private PictureBox pictureBox10;
        /// <summary>
        /// Holds one tab page per group of tiles; which pages are present can change at run time
        /// through tabPage8.
        /// </summary>
        private TabControl tabControl1;
        private AxRealSvrOcxTcpLib.AxRealSvrOcxTcp axRealSvrOcxTcp1;
        private IContainer components = null;
        public static int count1;

        /// <summary>
        /// The order matters here: Database.language must be set before setLanguage reads it, and
        /// the tab control's size and location are set before the footer images that are placed
        /// relative to the screen.
        /// </summary>
        public BridelinDashBoardZK()
        {
            InitializeComponent();
            // The Access path reads the table language1, while the other path reads the table
            // language. Only the Access path moves the data-transfer images for Spanish. An error
            // on the Access path is swallowed and leaves Database.language as it was.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    DataTable dt = AccessDataBase.GetDataTable("select   lanname from   language1");
                    if (dt.Rows.Count > 0)
                    {
                        Database.language = dt.Rows[0]["lanname"].ToString();
                    }
                    // The comparison is exact and case-sensitive, so only the value "Spanish"
                    // moves both images to (150, 10).
                    if (Database.language == "Spanish")
                    {
                        datatransferover.Location = new Point(150, 10);
                        pictureBox21.Location = new Point(150, 10);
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

                    // Reads through the Database._WF_APPLICATION connection. If the query returns
                    // no rows, Database.language keeps whatever value it already held.
                    DataTable dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   lanname from   language");
                    if (dt.Rows.Count > 0)
                    {
                        Database.language = dt.Rows[0]["lanname"].ToString();
                    }


                }
                catch (Exception ex)
                {
                    // Any failure of the select lands here, not only a missing table. The create
                    // and insert are guarded, so if they also fail the dashboard still opens in
                    // English.
                    Database.CreateLanguageTable();
                    Database.language = "English";
                }
            }

            // Texts come from the XML file for the language chosen above; if that file can't be
            // read, the designer texts remain.
            setLanguage();

            // The values are the primary screen's full bounds, not its working area or the screen
            // the form opens on. They are kept as strings and parsed back with int.Parse at each
            // use.
            string sWidth = Screen.PrimaryScreen.Bounds.Width.ToString();
            string sHeight = Screen.PrimaryScreen.Bounds.Height.ToString();

            // Example: on a 1920 x 1080 screen the tab control becomes 1930 wide and 1080 tall.
            // The extra 10 pixels of width, together with the X of -4 set below, push its edges
            // past both screen sides.
            tabControl1.Height = int.Parse(sHeight);
            tabControl1.Width = int.Parse(sWidth) + 10;

            #region Positioning the background image
            Point center = new Point();
            // The image is centred by subtracting fixed half-sizes of 260 and 203 from the screen
            // centre. Example: 1920 x 1080 gives (960 - 260, 540 - 203) = (700, 337). The same
            // point is used for the background image of every tab.
            center.X = ((int.Parse(sWidth)) / 2) - 260;
            center.Y = ((int.Parse(sHeight)) / 2) - 203;

            pictureBox45.Location = center;
            pictureBox46.Location = center;
            pictureBox47.Location = center;
            pictureBox48.Location = center;
            pictureBox49.Location = center;
            pictureBox50.Location = center;
            pictureBox51.Location = center;

            pictureBox61.Location = center;
            #endregion

            #region Positioning the image at the footer
            Point bottomLeft = new Point();
            bottomLeft.X = -12;
            // All footer images share one point, computed from pictureBox38's height, so their
            // bottoms sit 125 pixels above the screen's bottom edge. Example: a 1080 pixel screen
            // and a 100 pixel tall image give Y = 1080 - 100 - 125 = 855.
            bottomLeft.Y = (int.Parse(sHeight)) - (pictureBox38.Height) - 125;

            Point top = new Point();
            top.X = -4;
            // Only X changes; the tab control keeps the Y set by the designer.
            top.Y = tabControl1.Location.Y;
            tabControl1.Location = top;

            // Each footer image is made 40 pixels wider than the screen, so with X = -12 it
            // overhangs both side edges. For example, it is 1960 wide on a 1920 screen.
            pictureBox38.Width = (int.Parse(sWidth)) + 40;
            pictureBox39.Width = (int.Parse(sWidth)) + 40;
            pictureBox40.Width = (int.Parse(sWidth)) + 40;
            pictureBox41.Width = (int.Parse(sWidth)) + 40;
            pictureBox42.Width = (int.Parse(sWidth)) + 40;
            pictureBox43.Width = (int.Parse(sWidth)) + 40;
            pictureBox44.Width = (int.Parse(sWidth)) + 40;

            pictureBox60.Width = (int.Parse(sWidth)) + 40;

            pictureBox38.Location = bottomLeft;
            pictureBox39.Location = bottomLeft;
            pictureBox40.Location = bottomLeft;
            pictureBox41.Location = bottomLeft;
            pictureBox42.Location = bottomLeft;
            pictureBox43.Location = bottomLeft;
            pictureBox44.Location = bottomLeft;

            pictureBox60.Location = bottomLeft;
            #endregion

            // The page is taken out at start; CheckRights is the code that adds it back, at the
            // end of the strip, when the user's rights list holds 333.
            tabControl1.TabPages.Remove(tabPage8);
        }

        /// <summary>
        /// Loads Language\&lt;language&gt;.xml from the entry assembly's folder into a DataSet. It
        /// then copies the first row of the file's DashBoardZK table onto the tab captions and tile
        /// labels, reading one column per control with the same name. Every failure is swallowed. A
        /// missing file, a missing DashBoardZK table or a missing column throws, so texts assigned
        /// before the failing line stay and the rest keep their previous values.
        /// </summary>
        private void setLanguage()
        {
            try
            {
                string lan = Database.language.ToString().Trim();
                // Database.language is trimmed first, so " Spanish " and "Spanish" select the same
                // file.
                string filename = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), @"Language\" + lan + ".xml");
                XmlTextReader reader = new XmlTextReader(filename);

                DataSet ds = new DataSet();
                // ReadXml infers the schema from the file, so each child element of a DashBoardZK
                // element becomes a column and every value arrives as a string.
                ds.ReadXml(reader);
                reader.Close();
                // This guards only against a file with no tables. If tables exist but none is
                // named DashBoardZK, the indexer returns null and the first assignment throws into
                // the catch below.
                if (ds.Tables.Count != 0)
                {
                    tabPage4.Text = ds.Tables["DashBoardZK"].Rows[0]["tabPage4"].ToString();
                    tabPage2.Text = ds.Tables["DashBoardZK"].Rows[0]["tabPage2"].ToString();
                    tabPage3.Text = ds.Tables["DashBoardZK"].Rows[0]["tabPage3"].ToString();
                    tabPage5.Text = ds.Tables["DashBoardZK"].Rows[0]["tabPage5"].ToString();
                    tabPage1.Text = ds.Tables["DashBoardZK"].Rows[0]["tabPage1"].ToString();
                    tabPage6.Text = ds.Tables["DashBoardZK"].Rows[0]["tabPage6"].ToString();
                    tabPage7.Text = ds.Tables["DashBoardZK"].Rows[0]["tabPage7"].ToString();
                    tabPage8.Text = ds.Tables["DashBoardZK"].Rows[0]["tabPage8"].ToString();

                    bldatatbase.Text = ds.Tables["DashBoardZK"].Rows[0]["bldatatbase"].ToString();
                    lblsmsconfig.Text = ds.Tables["DashBoardZK"].Rows[0]["lblsmsconfig"].ToString();
                    lbluser.Text = ds.Tables["DashBoardZK"].Rows[0]["lbluser"].ToString();
                    lblchosedb.Text = ds.Tables["DashBoardZK"].Rows[0]["lblchosedb"].ToString();
                    lblcompany.Text = ds.Tables["DashBoardZK"].Rows[0]["lblcompany"].ToString();
                    lblBranch.Text = ds.Tables["DashBoardZK"].Rows[0]["lblBranch"].ToString();
                    lbldepartment.Text = ds.Tables["DashBoardZK"].Rows[0]["lbldepartment"].ToString();
                    lbldesignation.Text = ds.Tables["DashBoardZK"].Rows[0]["lbldesignation"].ToString();
                    lblemployee.Text = ds.Tables["DashBoardZK"].Rows[0]["lblemployee"].ToString();
                    lbltimepolicy.Text = ds.Tables["DashBoardZK"].Rows[0]["lbltimepolicy"].ToString();
                    lblshift.Text = ds.Tables["DashBoardZK"].Rows[0]["lblshift"].ToString();
                    lblholiday.Text = ds.Tables["DashBoardZK"].Rows[0]["lblholiday"].ToString();
                    lblDeviceManagement.Text = ds.Tables["DashBoardZK"].Rows[0]["lblDeviceManagement"].ToString();
                    lbldatatransfer.Text = ds.Tables["DashBoardZK"].Rows[0]["lbldatatransfer"].ToString();
                    lblusbconverter.Text = ds.Tables["DashBoardZK"].Rows[0]["lblusbconverter"].ToString();
                    lbltimezone.Text = ds.Tables["DashBoardZK"].Rows[0]["lbltimezone"].ToString();
                    lbluserrights.Text = ds.Tables["DashBoardZK"].Rows[0]["lbluserrights"].ToString();
                    lblgeneratesshift.Text = ds.Tables["DashBoardZK"].Rows[0]["lblgeneratesshift"].ToString();
                    lblmanuapunch.Text = ds.Tables["DashBoardZK"].Rows[0]["lblmanuapunch"].ToString();
                    lblprocessAttendance.Text = ds.Tables["DashBoardZK"].Rows[0]["lblprocessAttendance"].ToString();
                    lblreports.Text = ds.Tables["DashBoardZK"].Rows[0]["lblreports"].ToString();
                    lblmasters.Text = ds.Tables["DashBoardZK"].Rows[0]["lblmasters"].ToString();
                    lbldailyreport.Text = ds.Tables["DashBoardZK"].Rows[0]["lbldailyreport"].ToString();
                    lblDailyAccessReport.Text = ds.Tables["DashBoardZK"].Rows[0]["lblDailyAccessReport"].ToString();
                    lblpaysetup.Text = ds.Tables["DashBoardZK"].Rows[0]["lblpaysetup"].ToString();
                    lblsalaryProcess.Text = ds.Tables["DashBoardZK"].Rows[0]["lblsalaryProcess"].ToString();
                    lblsalaryreport.Text = ds.Tables["DashBoardZK"].Rows[0]["lblsalaryreport"].ToString();
                    lblaccesscontrol.Text = ds.Tables["DashBoardZK"].Rows[0]["lblaccesscontrol"].ToString();
                    lbldailyaccess.Text = ds.Tables["DashBoardZK"].Rows[0]["lbldailyaccess"].ToString();
                    lblmonthlyaccessreport.Text = ds.Tables["DashBoardZK"].Rows[0]["lblmonthlyaccessreport"].ToString();
                    lbluploaduserrights.Text = ds.Tables["DashBoardZK"].Rows[0]["lbluploaduserrights"].ToString();

                    label1.Text = ds.Tables["DashBoardZK"].Rows[0]["label1"].ToString();
                    label15.Text = ds.Tables["DashBoardZK"].Rows[0]["label15"].ToString();
                    label2.Text = ds.Tables["DashBoardZK"].Rows[0]["label2"].ToString();


                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Looks up the logged-in user's row in Mst_user by Database.uid and shows or hides
        /// tabPage8 according to whether 333 appears in its per column. For non-Access databases it
        /// also makes the SMS configuration tile and label visible before any rights check. When no
        /// row matches, the tab is left as it was. Any error, such as an entry that Convert.ToInt32
        /// rejects, is swallowed before the Add or Remove runs, so the tab again stays as it was.
        /// </summary>
        private void CheckRights()
        {
            try
            {
                DataTable dt;
                dt = new DataTable();
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "" + "");
                }
                else
                {
                    // This path reads through Database.constr, while the Load handler reads the
                    // same table through Database._WF_APPLICATION.
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "" + "");

                    pictureBox10.Visible = true;
                    lblsmsconfig.Visible = true;
                }
                if (dt.Rows.Count > 0)
                {
                    String entry = "";
                    Int32 requiredRight = 333;
                    Boolean hasRight = false;
                    String rights = dt.Rows[0]["per"].ToString();

                    // The per column is read as a comma-separated list of numbers. A number is
                    // checked when its closing comma is reached, and a last entry with no
                    // trailing comma after the loop. For example, "12,333," and "12,333" both add
                    // the tab.
                    for (int i = 0; i < rights.Length; i++)
                    {

                        Object obj = rights[i];


                        if (obj.ToString() == ",")
                        {

                            // An empty entry, as produced by two commas in a row or a leading
                            // comma, makes Convert.ToInt32 throw. The outer catch then ends the
                            // check.
                            if (requiredRight == (Convert.ToInt32(entry)))
                            {

                                hasRight = true;


                            }

                            entry = "";
                        }
                        else
                        {
                            // Each character is trimmed on its own, so spaces vanish and "12, 333"
                            // still yields the entry 333.
                            entry = entry + obj.ToString().Trim();
                        }
                    }
                    if (entry.Length > 0 && requiredRight == Convert.ToInt32(entry))
                    {
                        hasRight = true;
                    }
                    // The tab is shown when 333 is in the list. Add
                    // puts it at the end of the tab strip.
                    if (hasRight)
                    {
                        tabControl1.TabPages.Add(this.tabPage8);
                    }
                    else
                    {
                        tabControl1.TabPages.Remove(this.tabPage8);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Maps a form name to a dialog, stores the name in Database.formname and shows that dialog
        /// modally, so the call returns only after the dialog closes. The first seven names are
        /// tested by separate if statements. From "Daily" on, the tests form one else-if chain, so
        /// at most one branch of that chain runs. Matching is exact and case-sensitive, so
        /// "Dailyaccessreport" and "DailyAccessReport" are separate entries that both open
        /// DailyAccessReport. An unknown name opens nothing and leaves Database.formname unchanged.
        /// </summary>
        private void displayform(string formname)
        {

            if (formname == "LeaveMaster")
            {
                Database.formname = "LeaveMaster";
                LeaveMaster frm = new LeaveMaster();
                frm.ShowDialog();
            }
            if (formname == "Uploaduserrights")
            {
                Database.formname = "Uploaduserrights";
                // "Uploaduserrights" and "SelectModelUploadUser" open the same dialog type but
                // store different names.
                RaltaTor.SelectModelUploadUser frm = new RaltaTor.SelectModelUploadUser();
                frm.ShowDialog();
            }
            if (formname == "Monthlyaccessreport")
            {
                Database.formname = "Monthlyaccessreport";
                MonthlyAccessReport frm = new MonthlyAccessReport();
                frm.ShowDialog();
            }
            if (formname == "Dailyaccessreport")
            {
                Database.formname = "Dailyaccessreport";
                DailyAccessReport frm = new DailyAccessReport();
                frm.ShowDialog();
            }
            if (formname == "Dailyaccessactivity")
            {
                Database.formname = "Dailyaccessactivity";
                DailyAccessActivityTH frm = new DailyAccessActivityTH();
                frm.ShowDialog();
            }
            if (formname == "UploadTimeZone")
            {
                Database.formname = "UploadTimeZone";
                // "UploadTimeZone" and "SelectModel" both open RaltaTor.SelectModel, each storing
                // its own name.
                RaltaTor.SelectModel frm = new RaltaTor.SelectModel();
                frm.ShowDialog();
            }
            if (formname == "DailyAccessActivityTH")
            {
                Database.formname = "DailyAccessActivityTH";
                DailyAccessActivityTH frm = new DailyAccessActivityTH();
                frm.ShowDialog();
            }
            if (formname == "Daily")
            {
                Database.formname = "Daily";
                Daily frm = new Daily();
                frm.ShowDialog();
            }
            else if (formname == "MailConfig")
            {
                Database.formname = "MailConfig";
                Mail_Config frm = new Mail_Config();
                frm.ShowDialog();
            }

            else if (formname == "DataManagement")
            {
                Database.formname = "DataManagement";
                // The dialog comes from the GetForm factory, called with null, rather than from a
                // constructor.
                RaltaTor.HardwareManagement1 frm = RaltaTor.HardwareManagement1.GetForm(null);
                frm.ShowDialog();
            }

            else if (formname == "Sms_Config")
            {
                Database.formname = "Sms_Config";
                Sms_Config frm = new Sms_Config();
                frm.ShowDialog();
            }
            else if (formname == "UserManager")
            {
                Database.formname = "UserManager";
                UserManager frm = new UserManager();
                frm.ShowDialog();
            }

            else if (formname == "DBConfig")
            {
                Database.formname = "DBConfig";
                DBConfig frm = new DBConfig();
                frm.ShowDialog();
            }

            else if (formname == "CompanyMaster")
            {
                Database.formname = "CompanyMaster";
                CompanyMaster frm = new CompanyMaster();
                frm.ShowDialog();
            }
            else if (formname == "BranchMaster")
            {
                Database.formname = "BranchMaster";
                BranchMaster frm = new BranchMaster();
                frm.ShowDialog();
            }
            else if (formname == "DesignationMaster")
            {
                Database.formname = "DesignationMaster";
                DesignationMaster frm = new DesignationMaster();
                frm.ShowDialog();
            }
            else if (formname == "DepartmentMaster")
            {
                Database.formname = "DepartmentMaster";
                DepartmentMaster frm = new DepartmentMaster();
                frm.ShowDialog();
            }
            else if (formname == "Employee")
            {
                Database.formname = "Employee";
                Employee frm = new Employee();
                frm.ShowDialog();
            }
            else if (formname == "EmployeePolicyMaster")
            {
                Database.formname = "EmployeePolicyMaster";
                EmployeePolicyMaster frm = new EmployeePolicyMaster();
                frm.ShowDialog();
            }


            else if (formname == "ShiftMaster")
            {
                Database.formname = "ShiftMaster";
                ShiftMaster frm = new ShiftMaster();
                frm.ShowDialog();
            }
            else if (formname == "HolidayMaster")
            {
                Database.formname = "HolidayMaster";
                HolidayMaster frm = new HolidayMaster();
                frm.ShowDialog();
            }
            else if (formname == "MachineManagement")
            {
                Database.formname = "MachineManagement";
                MachineManagement frm = new MachineManagement();
                frm.ShowDialog();
            }
            else if (formname == "DataTransfer")
            {

                return;
            }
            else if (formname == "UploadFromUsb")
            {
                Database.formname = "UploadFromUsb";
                UploadFromUsb frm = new UploadFromUsb();
                frm.ShowDialog();
            }
            else if (formname == "SelectModel")
            {
                Database.formname = "SelectModel";
                RaltaTor.SelectModel frm = new RaltaTor.SelectModel();
                frm.ShowDialog();
            }
            else if (formname == "SelectModelUploadUser")
            {
                Database.formname = "SelectModelUploadUser";
                RaltaTor.SelectModelUploadUser frm = new RaltaTor.SelectModelUploadUser();
                frm.ShowDialog();

            }
            else if (formname == "DataManagement")
            {
                Database.formname = "DataManagement";
                RaltaTor.HardwareManagement1 frm = RaltaTor.HardwareManagement1.GetForm(null);
                frm.ShowDialog();

            }
            else if (formname == "GenerateShift")
            {
                Database.formname = "GenerateShift";
                GenerateShift frm = new GenerateShift();
                frm.ShowDialog();
            }
            else if (formname == "Manual_Punch")
            {
                Database.formname = "Manual_Punch";
                Manual_Punch frm = new Manual_Punch();
                frm.ShowDialog();
            }
            else if (formname == "ManualProcess")
            {
                Database.formname = "ManualProcess";
                ManualProcess frm = new ManualProcess();
                frm.ShowDialog();
            }

            else if (formname == "MonthlyUpdated")
            {
                Database.formname = "MonthlyUpdated";
                MonthlyUpdated frm = new MonthlyUpdated();
                frm.ShowDialog();
            }
            else if (formname == "Monthly")
            {
                // "Monthly" opens the same MonthlyUpdated dialog as "MonthlyUpdated" but stores
                // "Monthly", which is the name the Monthly tile handlers compare against.
                Database.formname = "Monthly";
                MonthlyUpdated frm = new MonthlyUpdated();
                frm.ShowDialog();
            }
            else if (formname == "Master")
            {
                Database.formname = "Master";
                Master frm = new Master();
                frm.ShowDialog();
            }
            else if (formname == "DailyAccessReport")
            {
                Database.formname = "DailyAccessReport";
                DailyAccessReport frm = new DailyAccessReport();
                frm.ShowDialog();
            }
            else if (formname == "Paysetup")
            {
                Database.formname = "Paysetup";
                Paysetup frm = new Paysetup();
                frm.ShowDialog();
            }
            else if (formname == "SalaryProcess")
            {
                Database.formname = "SalaryProcess";
                SalaryProcess frm = new SalaryProcess();
                frm.ShowDialog();
            }

            else if (formname == "SalaryReport")
            {
                Database.formname = "SalaryReport";
                SalaryReport frm = new SalaryReport();
                frm.ShowDialog();
            }

        }

        /// <summary>
        /// Each click handler below skips the call when Database.formname already equals its target
        /// name, and displayform sets that name for the dialog it opens. Opening a different dialog
        /// in between changes formname and lets this tile open again.
        /// </summary>
        private void WeeklyReport_PictureBox_Click(object sender, EventArgs e)
        {
            if (Database.formname != "CompanyMaster")
            {
                displayform("CompanyMaster");
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (Database.formname != "CompanyMaster")
            {
                displayform("CompanyMaster");
            }
        }

        private void pictureBox1_Click_1(object sender, EventArgs e)
        {
            if (Database.formname != "CompanyMaster")
            {
                displayform("CompanyMaster");
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (Database.formname != "BranchMaster")
            {
                displayform("BranchMaster");
            }
        }

        /// <summary>
        /// A label click here opens the same ShiftMaster dialog as pictureBox7.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            if (Database.formname != "ShiftMaster")
            {
                displayform("ShiftMaster");
            }
        }

        private void pictureBox7_Click(object sender, EventArgs e)
        {
            if (Database.formname != "ShiftMaster")
            {
                displayform("ShiftMaster");
            }
        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Employee")
            {
                displayform("Employee");
            }
        }

        /// <summary>
        /// Stores "Monthly", not "MonthlyUpdated", though both names open the same dialog;
        /// pictureBox6 uses this name too.
        /// </summary>
        private void pictureBox9_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Monthly")
            {
                displayform("Monthly");
            }
        }

        private void pictureBox1_Click_2(object sender, EventArgs e)
        {
            if (Database.formname != "BranchMaster")
            {
                displayform("BranchMaster");
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DepartmentMaster")
            {
                displayform("DepartmentMaster");
            }
        }

        private void pictureBox2_Click_1(object sender, EventArgs e)
        {
            if (Database.formname != "DesignationMaster")
            {
                displayform("DesignationMaster");
            }
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {
            if (Database.formname != "DesignationMaster")
            {
                displayform("DesignationMaster");
            }
        }

        private void pictureBox13_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// On each tab change the height is recomputed from the form's current height, using the
        /// same 77 pixel margin as the Load handler. This replaces the screen-height value set in
        /// the constructor.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl1.Height = (this.Height) - 77;
        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox4_Click_1(object sender, EventArgs e)
        {

            if (Database.formname != "MachineManagement")
            {
                displayform("MachineManagement");
            }
        }

        /// <summary>
        /// Runs after the constructor. The login dialog is shown modally here, so the second
        /// setLanguage, the schema changes and the AllowAccess check run only once it closes. They
        /// read Database.uid and Database.language as they stand at that point.
        /// </summary>
        private void DashBoardZK_Load(object sender, EventArgs e)
        {
            int ret = axRealSvrOcxTcp1.OpenNetwork(5006);

            label4.Text = "Attendance Tracker 11.0";

            // Example: a 1080 pixel tall form gives a 1003 pixel tall tab control.
            tabControl1.Height = (this.Height) - 77;

            Point panelLocation = new Point();
            // panel4 is aligned to the form's right edge, with its bottom 85 pixels above the tab
            // control's bottom. Example: a 1920 wide form, a 1003 tall tab control and a 400 x 200
            // panel give (1520, 718).
            panelLocation.X = ((this.Width) - (panel4.Width));
            panelLocation.Y = tabControl1.Height - panel4.Height - 85;
            panel4.Location = panelLocation;


            // ShowDialog blocks here until the login dialog closes.
            oldLogin obj = new oldLogin();
            obj.ShowDialog();

            setLanguage();


            // Each statement has its own try, so one that fails (for example adding a column that
            // already exists) doesn't stop the rest. Each column is added before the update that
            // fills its nulls with 0, so the update can find the column on a first run.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {

                    AccessDataBase.InsertData("alter table mst_user add  AllowAccess  nvarchar(20)");
                }
                catch (Exception ex)
                {

                }


                try
                {
                    AccessDataBase.InsertData("Update Mst_user set AllowAccess=0 where  AllowAccess is null");

                }
                catch (Exception ex)
                {

                }

                try
                {
                    // The Access path makes dept_per nvarchar(20), while the other path makes it
                    // nvarchar(4000).
                    AccessDataBase.InsertData("alter table mst_user add  dept_per  nvarchar(20)");
                }
                catch (Exception ex)
                {

                }


                try
                {
                    AccessDataBase.InsertData("Update Mst_user set dept_per=0 where  dept_per is null");

                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                try
                {

                    Database.ExecuteText(Database.constr, "alter table mst_user add  AllowAccess  nvarchar(20)");
                }
                catch (Exception ex)
                {

                }


                try
                {
                    Database.ExecuteText(Database.constr, "Update Mst_user set AllowAccess=0 where  AllowAccess is null");

                }
                catch (Exception ex)
                {

                }

                try
                {

                    Database.ExecuteText(Database.constr, "alter table mst_user add  dept_per  nvarchar(4000)");
                }
                catch (Exception ex)
                {

                }

                try
                {
                    Database.ExecuteText(Database.constr, "Update Mst_user set dept_per=0 where  dept_per is null");

                }
                catch (Exception ex)
                {

                }


                try
                {

                    // Only the non-Access path adds In_out1 to mst_machineType1.
                    Database.ExecuteText(Database.constr, "alter table mst_machineType1 add  In_out1  nvarchar(500)");
                }
                catch (Exception ex)
                {

                }
            }

            // The user row is read again through the connection that Database.dbtype selects. If
            // no row matches, every tile stays visible.
            DataTable currentUser = new DataTable();
            if (Database.dbtype == "MS ACCESS")
            {
                currentUser = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "" + "");
            }
            else
            {
                currentUser = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "" + "");
            }
            if (currentUser.Rows.Count > 0)
            {

                // The comparison is with the string "0", the value the updates above write into
                // null AllowAccess entries, so a user with no stored value also loses these tiles.
                // It hides the time-zone, user-rights, activity and daily access report images and
                // labels, together with their companion images.
                if (currentUser.Rows[0]["AllowAccess"].ToString() == "0")
                {
                    pictureBox16.Visible = false;
                    lbltimezone.Visible = false;
                    pictureBox17.Visible = false;
                    lbluserrights.Visible = false;
                    timezoneOver.Visible = false;
                    UserRightsoVer.Visible = false;
                    pictureBox52.Visible = false;
                    pictureBox53.Visible = false;
                    lblactivityy.Visible = false;
                    pictureBox29.Visible = false;
                    lblDailyAccessReport.Visible = false;
                    pictureBox30.Visible = false;

                }
            }

            // A Program.viewlogo of 1 shows the background images that the constructor centred;
            // any other value leaves them at their designer visibility.
            if (Program.viewlogo == 1)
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
        /// Same target and guard as pictureBox9_Click.
        /// </summary>
        private void pictureBox6_Click(object sender, EventArgs e)
        {
            if (Database.formname != "Monthly")
            {
                displayform("Monthly");
            }
        }

        /// <summary>
        /// Opens HolidayMaster unless Database.formname already holds that name.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (Database.formname != "HolidayMaster")
            {
                displayform("HolidayMaster");
            }
        }
    }
}
