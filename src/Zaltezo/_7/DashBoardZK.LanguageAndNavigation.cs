/*
 * Sets up the DashBoardZK main window and sends its menu clicks to modal child forms. The
 * constructor reads the saved language name from the Access or SQL store into Database.language.
 * It then calls setLanguage to fill tab and label captions from an XML file and hard-coded
 * strings, and stretches the tab control and footer pictures to the primary screen. Each click
 * handler compares the shared Database.formname with its target and, when they differ, calls
 * displayform, which stores the new name in Database.formname before opening the form with
 * ShowDialog. Static helpers turn FKAttend result codes into text and copy structures to and from
 * byte arrays through unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using DoNetDrive.Protocol;
using static DoNetDrive.Protocol.CommandDetailFactory;
using DoNetDrive.Protocol.Fingerprint.Test;
using MySql.Data.MySqlClient;
using DoNetDrive.Protocol.Door;
using System.Net.Sockets;
using System.Timers;
namespace Zaltezo._7
{
    public partial class DashBoardZK : Form, INMain
    {
        #region fingerprintsdk
        /// <summary>
        /// Result codes of the FKAttend.dll calls (FK_*), with the values the sibling switches
        /// (Selmelio_DashBoard.ReturnResultPrint, HardwareManagement1.ReturnResultPrint) give them.
        /// </summary>
        public enum De
        {
            /// <summary>
            /// Only success is positive; zero and the negatives all mean failure. No member has the
            /// value -13, so a -13 result falls through to the fallback text in ReturnResultPrint.
            /// </summary>
            RUN_SUCCESS = 1,
            RUNERR_COMM_NOT_SUPPORT = 0,
            RUNERR_UNKNOWN = -1,
            RUNERR_COMM_PORT_NOT_OPEN = -2,
            RUNERR_WRITE_FAIL = -3,
            RUNERR_READ_FAIL = -4,
            RUNERR_PARAMETER = -5,
            RUNERR_NO_RUN = -6,
            RUNERR_ONLY_ONE_ROW = -7,
            RUNERR_NO_FIND = -8,
            RUNERR_MEMORY = -9,
            RUNERR_INVALID_CODE = -10,
            RUNERR_FP_FULL = -11,
            RUNERR_FP_ID_EXIST = -12,
            RUNERR_FP_MANAGER_FULL = -14,
            RUNERR_FP_DATA_VER_ERROR = -15
        }

        /// <summary>
        /// Maps a raw result code to a short English message. The parameter is a long, so each enum
        /// member is cast to long for the case labels.
        /// </summary>
        public static string ReturnResultPrint(long anResultCode)
        {
            // For example, -12 matches RUNERR_FP_ID_EXIST and returns the "already existed" text,
            // and 1 returns "Successful!".
            switch (anResultCode)
            {
                case (long)De.RUN_SUCCESS:
                    return "Successful!";
                case (long)De.RUNERR_COMM_NOT_SUPPORT://未支持指令
                    return "No support";
                case (long)De.RUNERR_UNKNOWN://通用错误
                    return "Unknown error";
                case (long)De.RUNERR_COMM_PORT_NOT_OPEN://串口没有打开
                    return "No Open Comm";
                case (long)De.RUNERR_WRITE_FAIL://写入文件失败
                    return "Write Error";
                case (long)De.RUNERR_READ_FAIL://读取数据失败
                    return "Read Error";
                case (long)De.RUNERR_PARAMETER://参数出错
                    return "Parameter Error";
                case (long)De.RUNERR_NO_RUN://没有执行
                    return "execution of command failed";
                case (long)De.RUNERR_ONLY_ONE_ROW://只有一行数据
                    return "End of data";
                case (long)De.RUNERR_NO_FIND://没有找到数据
                    return "Nonexistence data";
                case (long)De.RUNERR_MEMORY:
                    return "Memory Allocating Error";
                case (long)De.RUNERR_INVALID_CODE://验证码无效
                    return "License Error";
                case (long)De.RUNERR_FP_FULL://指纹库已满，不能继续注册
                    return "full enrolldata & can`t put enrolldata";
                case (long)De.RUNERR_FP_ID_EXIST://指纹ID已经存在
                    return "this ID is already  existed.";
                case (long)De.RUNERR_FP_MANAGER_FULL://高级管理是满的
                    return "full manager & can`t put manager.";
                case (long)De.RUNERR_FP_DATA_VER_ERROR://版本错误或者其他异常
                    return "mistake fp data version.";
            }
            // Any code without a case, such as -13 or 2, gets the same text as RUNERR_UNKNOWN, so
            // a caller cannot tell the two apart from the string.
            return "Unknown error";
        }
        /// <summary>
        /// Builds a boxed instance of aType from raw bytes by copying them into unmanaged memory
        /// and letting the marshaller read them back as the structure.
        /// </summary>
        public static Object ConvertByteArrayToStructure(byte[] aByteArray, Type aType)
        {
            try
            {
                //构造一个结构体的实例
                Object result;
                // Marshal.SizeOf gives the unmanaged size of the type, which sets how many bytes
                // are needed; a type the marshaller cannot size throws and ends in the catch
                // below.
                int tSize = Marshal.SizeOf(aType);
                // A short array returns null with no message. A longer array is accepted and only
                // its first tSize bytes are read, so a 20-byte array for a 16-byte structure uses
                // bytes 0 to 15.
                if (aByteArray.Length < tSize) return null;
                IntPtr tStructPtr = Marshal.AllocHGlobal(tSize);
                //将byte数组拷到分配好的内存空间
                Marshal.Copy(aByteArray, 0, tStructPtr, tSize);
                //将内存空间转换为目标结构体
                result = Marshal.PtrToStructure(tStructPtr, aType);
                //释放内存空间
                Marshal.FreeHGlobal(tStructPtr);
                // The caller gets null both for a short array and after a failure, so a null
                // result alone does not say which one happened.
                return result;
            }
            catch (Exception tExc)
            {
                // The message box appears only for an exception, not for the short-array return
                // above.
                MessageBox.Show("Fail to convert byte array to structure", "FKAttendDLLCSSample", MessageBoxButtons.OK);
                return null;
            }
        }
        /// <summary>
        /// Fills a buffer the caller provides with the unmanaged form of aStruct. The buffer is
        /// passed in rather than returned, so its length must be at least the structure's size.
        /// </summary>
        public static void ConvertStructureToByteArray(Object aStruct, byte[] aByteArray)
        {
            try
            {
                IntPtr tStructPtr = IntPtr.Zero;
                // The size is taken from the instance, so aStruct must be a value the marshaller
                // can lay out.
                int tSize = Marshal.SizeOf(aStruct);
                // A buffer that is too short returns at once, leaving its contents unchanged and
                // showing no message.
                if (aByteArray.Length < tSize) return;
                // The memory is newly allocated, which is why StructureToPtr below is called with
                // fDeleteOld set to false: there is no old structure in it to release.
                tStructPtr = Marshal.AllocHGlobal(tSize);
                //将结构体拷到分配好的内存空间
                Marshal.StructureToPtr(aStruct, tStructPtr, false);
                //从内存空间拷贝到byte数组
                Marshal.Copy(tStructPtr, aByteArray, 0, tSize);
                //释放内存空间
                Marshal.FreeHGlobal(tStructPtr);
            }
            catch (Exception tExc)
            {
                // After a failure the buffer may be partly written or unchanged, depending on
                // which step threw.
                MessageBox.Show("Fail to convert structure to byte array", "FKAttendDLLCSSample", MessageBoxButtons.OK);
            }
        }

        private bool mUDPIsBind = false;

        /// <summary>
        /// Three slots, each holding the default value of ControllerType until code assigns it.
        /// </summary>
        private ControllerType[] mProtocolTypeTable = new ControllerType[3];

        private bool mShowIOEvent = true;

        /// <summary>
        /// Wraps an Action so the form can marshal work onto its UI thread and ignore any exception
        /// that call raises.
        /// </summary>
        private void Invoke(Action p)
        {
            try
            {
                // The cast to Delegate makes overload resolution pick Control.Invoke(Delegate)
                // instead of this method. The action therefore runs on the UI thread while the
                // caller waits, and any exception from it or from the invoke itself is discarded.
                Invoke(p as Delegate);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Starts empty when the form is created.
        /// </summary>
        Dictionary<string, string> deviceKey = new Dictionary<string, string>();
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Settles the language first, then captions, then layout. setLanguage depends on
        /// Database.language, so it has to run after the database read.
        /// </summary>
        public DashBoardZK()
        {
            InitializeComponent();
            // This check uses whatever Database.language held before the form was built, before
            // the saved value is read below.
            if (Database.language == "Spanish")
            { datatransferover.Location = new Point(150, 10); pictureBox21.Location = new Point(150, 10); }
            if (Database.language == "vietnamese")
            { datatransferover.Location = new Point(150, 10); pictureBox21.Location = new Point(150, 10); }
            // The Access store keeps the language in table language1. Other database types use
            // table language through the _WF_APPLICATION connection.
            if (Database.dbtype == "MS ACCESS")
            {
                try
                {
                    DataTable dt1 = AccessDataBase.GetDataTable("select   lanname from   language1");
                    // An empty table leaves Database.language at its earlier value.
                    if (dt1.Rows.Count > 0)
                    {
                        Database.language = dt1.Rows[0]["lanname"].ToString();
                    }
                    // After the reload, only Spanish is moved again. A Vietnamese value read from
                    // this table gets no move here unless it was already set before the
                    // constructor ran.
                    if (Database.language == "Spanish")
                    { datatransferover.Location = new Point(150, 10); pictureBox21.Location = new Point(150, 10); }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {

                    // Only the first row's lanname is used; any further rows are ignored.
                    DataTable dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   lanname from   language");
                    if (dt1.Rows.Count > 0)
                    {
                        Database.language = dt1.Rows[0]["lanname"].ToString();
                    }

                }
                catch (Exception)
                {
                    // Any failure of the select is treated as "table missing". The code creates
                    // the table with English as the default. If the table does exist, these
                    // statements fail quietly and the language stays English.
                    Database.CreateLanguageTable();
                    Database.language = "English";
                }
            }
            // Captions are applied before the sizing code, so the sizes below do not depend on
            // caption text.
            setLanguage();
            string scrwidth = Screen.PrimaryScreen.Bounds.Width.ToString();
            string scrheight = Screen.PrimaryScreen.Bounds.Height.ToString();
            // The tab control takes the full primary-screen height and is ten pixels wider than
            // the screen; on a 1920x1080 screen it becomes 1930 by 1080.
            tabControl1.Height = Convert.ToInt32(scrheight);
            tabControl1.Width = Convert.ToInt32(scrwidth) + 10;
            Point center = new Point();
            center.X = (Convert.ToInt32(scrwidth) / 2) - 260;
            center.Y = (Convert.ToInt32(scrheight) / 2) - 203;
            // The footer pictures sit 125 pixels above the bottom edge once their own height is
            // taken off. With a 1080-pixel screen and a 60-pixel picture, Y is 1080 - 60 - 125 =
            // 895. X is -12, so the left edge sits just off the form.
            Point bottomLeft = new Point(-12, (Convert.ToInt32(scrheight) - pictureBox38.Height - 125));
            // The tab control keeps its designed Y and shifts four pixels left, so its border sits
            // just outside the form edge.
            Point top = new Point(-4, tabControl1.Location.Y);
            tabControl1.Location = top;
            // Each footer picture is 40 pixels wider than the screen. Together with the -12 X
            // offset, this pushes its right edge past the screen on both sides.
            pictureBox38.Width = Convert.ToInt32(scrwidth) + 40;
            pictureBox39.Width = Convert.ToInt32(scrwidth) + 40;
            pictureBox40.Width = Convert.ToInt32(scrwidth) + 40;
            pictureBox41.Width = Convert.ToInt32(scrwidth) + 40;
            pictureBox42.Width = Convert.ToInt32(scrwidth) + 40;
            pictureBox43.Width = Convert.ToInt32(scrwidth) + 40;
            pictureBox44.Width = Convert.ToInt32(scrwidth) + 40;
            pictureBox60.Width = Convert.ToInt32(scrwidth) + 40;
            pictureBox38.Location = bottomLeft;
            pictureBox39.Location = bottomLeft;
            pictureBox40.Location = bottomLeft;
            pictureBox41.Location = bottomLeft;
            pictureBox42.Location = bottomLeft;
            pictureBox43.Location = bottomLeft;
            pictureBox44.Location = bottomLeft;
            pictureBox60.Location = bottomLeft;
        }
        /// <summary>
        /// Tests a string by trying Convert.ToInt32. Leading and trailing spaces are accepted.
        /// Decimals, letters and values outside the Int32 range give false. A null string converts
        /// to 0, so it counts as numeric.
        /// </summary>
        public static bool IsNumeric(string str)
        {
            try
            {
                Convert.ToInt32(str);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Captions come in two passes. First the XML file for the current language, then
        /// hard-coded strings for some languages, which overwrite whatever the file set for the
        /// same controls.
        /// </summary>
        private void setLanguage()
        {
            try
            {
                string lan = Database.language.ToString().Trim();
              
                    // The Language folder is looked up next to the entry assembly, not in the
                    // current directory, so the name "Spanish" loads Language\Spanish.xml beside
                    // the executable.
                    string tmpPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                    string filePath = Path.Combine(tmpPath, "Language\\" + lan + ".xml");
                    XmlTextReader reader = new XmlTextReader(filePath);
                    // With a null resolver, the reader does not fetch external entities or DTDs
                    // the file may point to.
                    reader.XmlResolver = null;
                    DataSet dt = new DataSet();
                    // DataSet.ReadXml infers tables from the element names. The file must produce
                    // a table named DashBoardZK with at least one row holding a column for each
                    // control set below.
                    dt.ReadXml(reader);
                    reader.Close();
                    // If a column or the DashBoardZK table is missing, the exception skips every
                    // remaining assignment in this block, so the controls already set keep their
                    // new text and the rest keep their designer text.
                    if (dt.Tables.Count != 0)
                    {
                        // Only row 0 is read, and each column name matches the control it fills.
                        tabPage4.Text = dt.Tables["DashBoardZK"].Rows[0]["tabPage4"].ToString();
                        tabPage2.Text = dt.Tables["DashBoardZK"].Rows[0]["tabPage2"].ToString();
                        tabPage3.Text = dt.Tables["DashBoardZK"].Rows[0]["tabPage3"].ToString();
                        tabPage5.Text = dt.Tables["DashBoardZK"].Rows[0]["tabPage5"].ToString();
                        tabPage1.Text = dt.Tables["DashBoardZK"].Rows[0]["tabPage1"].ToString();
                        tabPage6.Text = dt.Tables["DashBoardZK"].Rows[0]["tabPage6"].ToString();
                        tabPage7.Text = dt.Tables["DashBoardZK"].Rows[0]["tabPage7"].ToString();
                        tabPage8.Text = dt.Tables["DashBoardZK"].Rows[0]["tabPage8"].ToString();
                        bldatatbase.Text = dt.Tables["DashBoardZK"].Rows[0]["bldatatbase"].ToString();
                        lblsmsconfig.Text = dt.Tables["DashBoardZK"].Rows[0]["lblsmsconfig"].ToString();
                        lbluser.Text = dt.Tables["DashBoardZK"].Rows[0]["lbluser"].ToString();
                        lblchosedb.Text = dt.Tables["DashBoardZK"].Rows[0]["lblchosedb"].ToString();
                        lblcompany.Text = dt.Tables["DashBoardZK"].Rows[0]["lblcompany"].ToString();
                        lblBranch.Text = dt.Tables["DashBoardZK"].Rows[0]["lblBranch"].ToString();
                        lbldepartment.Text = dt.Tables["DashBoardZK"].Rows[0]["lbldepartment"].ToString();
                        lbldesignation.Text = dt.Tables["DashBoardZK"].Rows[0]["lbldesignation"].ToString();
                        lblemployee.Text = dt.Tables["DashBoardZK"].Rows[0]["lblemployee"].ToString();
                        lbltimepolicy.Text = dt.Tables["DashBoardZK"].Rows[0]["lbltimepolicy"].ToString();
                        lblshift.Text = dt.Tables["DashBoardZK"].Rows[0]["lblshift"].ToString();
                        lblholiday.Text = dt.Tables["DashBoardZK"].Rows[0]["lblholiday"].ToString();
                        lblDeviceManagement.Text = dt.Tables["DashBoardZK"].Rows[0]["lblDeviceManagement"].ToString();
                        lbldatatransfer.Text = dt.Tables["DashBoardZK"].Rows[0]["lbldatatransfer"].ToString();
                        lblusbconverter.Text = dt.Tables["DashBoardZK"].Rows[0]["lblusbconverter"].ToString();
                        lbltimezone.Text = dt.Tables["DashBoardZK"].Rows[0]["lbltimezone"].ToString();
                        lbluserrights.Text = dt.Tables["DashBoardZK"].Rows[0]["lbluserrights"].ToString();
                        lblgeneratesshift.Text = dt.Tables["DashBoardZK"].Rows[0]["lblgeneratesshift"].ToString();
                        lblmanuapunch.Text = dt.Tables["DashBoardZK"].Rows[0]["lblmanuapunch"].ToString();
                        lblprocessAttendance.Text = dt.Tables["DashBoardZK"].Rows[0]["lblprocessAttendance"].ToString();
                        lblreports.Text = dt.Tables["DashBoardZK"].Rows[0]["lblreports"].ToString();
                        lblmasters.Text = dt.Tables["DashBoardZK"].Rows[0]["lblmasters"].ToString();
                        lbldailyreport.Text = dt.Tables["DashBoardZK"].Rows[0]["lbldailyreport"].ToString();
                        lblDailyAccessReport.Text = dt.Tables["DashBoardZK"].Rows[0]["lblDailyAccessReport"].ToString();
                        lblpaysetup.Text = dt.Tables["DashBoardZK"].Rows[0]["lblpaysetup"].ToString();
                        lblsalaryProcess.Text = dt.Tables["DashBoardZK"].Rows[0]["lblsalaryProcess"].ToString();
                        lblsalaryreport.Text = dt.Tables["DashBoardZK"].Rows[0]["lblsalaryreport"].ToString();
                        lblaccesscontrol.Text = dt.Tables["DashBoardZK"].Rows[0]["lblaccesscontrol"].ToString();
                        lbldailyaccess.Text = dt.Tables["DashBoardZK"].Rows[0]["lbldailyaccess"].ToString();
                        lblmonthlyaccessreport.Text = dt.Tables["DashBoardZK"].Rows[0]["lblmonthlyaccessreport"].ToString();
                        lbluploaduserrights.Text = dt.Tables["DashBoardZK"].Rows[0]["lbluploaduserrights"].ToString();
                        label1.Text = dt.Tables["DashBoardZK"].Rows[0]["label1"].ToString();
                        label15.Text = dt.Tables["DashBoardZK"].Rows[0]["label15"].ToString();
                        label2.Text = dt.Tables["DashBoardZK"].Rows[0]["label2"].ToString();
                    }
               
            }
            catch (Exception)
            {
            }
            // This second pass runs even when the XML step failed. A language not named in these
            // branches keeps only the XML or designer captions.
            if (Database.language.ToString() == "Simplified Chinese")
            {
                // For Chinese, only the detail labels are replaced; tab and menu captions stay as
                // the XML file set them.
                label14.Text = "職員名稱 :";
                label8.Text = "職員編號 :";
                label13.Text = "部門名稱:";
                label9.Text = "打卡时间 :";
                label11.Text = "设备编号 :";
                label10.Text = "注冊編號 :";
                label12.Text = "職位名稱 :";
                label6.Text = "";
            }
            else if (Database.language.ToString() == "Traditional Chinese")
            {
                label14.Text = "職員名稱:";
                label8.Text = "職員編號 :";
                label13.Text = "部門名稱 :";
                label9.Text = "打卡時間 :";
                label11.Text = "設備編號 :";
                label10.Text = "注冊編號 : ";
                label12.Text = "職位名稱 :";
                label6.Text = "";
            }
            else if (Database.language.ToString() == "Portuguese")
            {
                label14.Text = "nome do empregado   :";
                label8.Text = "Código de empregado :";
                label13.Text = "Departamento       :";
                label9.Text = "Hora do soco       :";
                label11.Text = "Nº da máquina  :";
                label10.Text = "Identificação de registro      :";
                label12.Text = "Designação :";
                label6.Text = "";
                // For Portuguese, Vietnamese, Spanish and English, the tab page titles and a few
                // menu labels are also forced here, which overrides the same entries from the XML
                // file.
                lblchosedb.Text = "Modo de banco de dados";
                lbldesignation.Text = "Designação";
                lblsalaryreport.Text = "Relatório de Salário";
                tabPage4.Text = "Sistema";
                tabPage2.Text = "RH";
                tabPage3.Text = "Comparecimento";
                tabPage5.Text = "Terminal";
                tabPage1.Text = "Cálculo de dados";
                tabPage6.Text = "Relatórios";
                tabPage7.Text = "Gestão de folha de pagamento";
                tabPage8.Text = "Controle de acesso";
            }
            else if (Database.language.ToString() == "vietnamese")
            {
                label14.Text = "Tên nhân viên   :";
                label8.Text = "Mã nhân viên :";
                label13.Text = "Phòng       :";
                label9.Text = "cú đấm thời gian       :";
                label11.Text = "Máy Không  :";
                label10.Text = "Mã đăng ký      :";
                label12.Text = "chỉ định :";
                label6.Text = "";
                lblchosedb.Text = "Chế độ cơ sở dữ liệu";
                lbldesignation.Text = "chỉ định";
                lblsalaryreport.Text = "Báo cáo lương";
                tabPage4.Text = "Hệ thống";
                tabPage2.Text = "nhân sự";
                tabPage3.Text = "Sự tham dự";
                tabPage5.Text = "Phần cuối";
                tabPage1.Text = "Tính toán dữ liệu";
                tabPage6.Text = "Báo cáo";
                tabPage7.Text = "Quản lý biên chế";
                tabPage8.Text = "Kiểm soát truy cập";
            }
            else if (Database.language.ToString() == "Spanish")
            {
                label14.Text = "Nombre de empleado   :";
                label8.Text = "Código de empleado :";
                label13.Text = "Departamento       :";
                label9.Text = "Tiempo de perforación       :";
                label11.Text = "Número de máquina  :";
                label10.Text = "Identificación de inscripción      :";
                label12.Text = "Designación :";
                label6.Text = "";
                lblchosedb.Text = "Modo de base de datos";
                lbldesignation.Text = "Designación";
                lblsalaryreport.Text = "Informe de salario";
                tabPage4.Text = "Sistema";
                tabPage2.Text = "gestión de recursos humanos";
                tabPage3.Text = "Asistencia";
                tabPage5.Text = "Terminal";
                tabPage1.Text = "Cálculo de datos";
                tabPage6.Text = "Informes";
                tabPage7.Text = "Gestión de nóminas";
                tabPage8.Text = "Control de acceso";
            }
            else if (Database.language.ToString() == "English")
            {
                label14.Text = "Employee Name   :";
                label8.Text = "Employee Code :";
                label13.Text = "Department       :";
                label9.Text = "Punch Time       :";
                label11.Text = "Machine No  :";
                label10.Text = "Enroll Id      :";
                label12.Text = "Designation :";
                label6.Text = "";
                lblchosedb.Text = "Database Mode";
                lblsalaryreport.Text = "Salary Report";
                tabPage4.Text = "System";
                tabPage2.Text = "HRM";
                tabPage3.Text = "Attendance";
                tabPage5.Text = "Terminal";
                tabPage1.Text = "Data Calculation";
                tabPage6.Text = "Reports";
                tabPage7.Text = "Payroll Management";
                tabPage8.Text = "Access Control";
            }
        }
        /// <summary>
        /// Reads the current user's row from Mst_user and scans its per column for one right
        /// number. The user id is checked with IsNumeric first, because it is placed straight into
        /// the SQL text.
        /// </summary>
        private void CheckRights()
        {
            try
            {
                DataTable dt;
                string userId = Database.uid.ToString().Trim();
                // A non-numeric id leaves the method before any query, and a null id passes as 0.
                if (!IsNumeric(userId)) return;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable(@"Select * from  Mst_user Where  User_Id=" + userId + "");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + userId + "");
                    // The SMS settings picture and label are made visible only on the non-Access
                    // path.
                    this.pictureBox10.Visible = true;
                    this.lblsmsconfig.Visible = true;
                }
                if (dt.Rows.Count > 0)
                {
                    string entry = "";
                    int requiredRight = 333;
                    bool hasRight = false;
                    string rights = dt.Rows[0]["per"].ToString();
                    // per is read as a comma-separated list. Characters build up into entry until
                    // a comma, and then entry is compared as an integer. For "12,333," the entries
                    // 12 and 333 are checked, so 333 matches. An entry after the last comma is
                    // never compared, so for "12,333" only 12 is checked.
                    for (int j = 0; j < rights.Length; j++)
                    {
                        object t = rights[j];
                        if (t.ToString() == ",")
                        {
                            // Two commas in a row make entry empty, so Convert.ToInt32 throws and
                            // the outer catch ends the scan.
                            if (requiredRight == Convert.ToInt32(entry))
                                hasRight = true;
                            entry = "";
                        }
                        else entry += t.ToString().Trim();
                    }
                    string valid = dt.Rows[0]["AllowAccess"].ToString();
                    if (valid.Trim() == "1")
                    {
                    }
                    else
                    {
                    }
                }
            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// Opens the form matching a name as a modal dialog after writing that name into
        /// Database.formname. A name with no match does nothing and leaves Database.formname
        /// unchanged.
        /// </summary>
        private void displayform(string formname)
        {
            if (formname == "LeaveMaster")
            {
                Database.formname = "LeaveMaster";
                LeaveMaster LM = new LeaveMaster();
                LM.ShowDialog();
            }
            // The first seven checks are separate ifs, and the chain from "Daily" onward is an
            // else-if ladder. The names in the two groups differ, so at most one form opens per
            // call.
            if (formname == "Uploaduserrights")
            {
                Database.formname = "Uploaduserrights";
                // This name and "SelectModelUploadUser" open the same form type but store
                // different values in Database.formname.
                RaltaTor.SelectModelUploadUser SMU = new RaltaTor.SelectModelUploadUser();
                SMU.ShowDialog();
            }
            if (formname == "Monthlyaccessreport")
            {
                Database.formname = "Monthlyaccessreport";
                MonthlyAccessReport MAR = new MonthlyAccessReport();
                MAR.ShowDialog();
            }
            if (formname == "Dailyaccessreport")
            {
                Database.formname = "Dailyaccessreport";
                DailyAccessReport DAR = new DailyAccessReport();
                DAR.ShowDialog();
            }
            if (formname == "Dailyaccessactivity")
            {
                Database.formname = "Dailyaccessactivity";
                DailyAccessActivityTH DAA = new DailyAccessActivityTH();
                DAA.ShowDialog();
            }
            if (formname == "UploadTimeZone")
            {
                Database.formname = "UploadTimeZone";
                RaltaTor.SelectModel SM = new RaltaTor.SelectModel();
                SM.ShowDialog();
            }
            if (formname == "DailyAccessActivityTH")
            {
                Database.formname = "DailyAccessActivityTH";
                DailyAccessActivityTH DAA = new DailyAccessActivityTH();
                DAA.ShowDialog();
            }
            // "DailyAccessReport" further down and "Dailyaccessreport" above differ only in case;
            // string equality is case-sensitive, so each matches its own spelling and both open
            // DailyAccessReport.
            if (formname == "Daily")
            {
                Database.formname = "Daily";
                Daily DA = new Daily();
                DA.ShowDialog();
            }
            else if (formname == "MailConfig")
            {
                Database.formname = "MailConfig";
                Mail_Config MC = new Mail_Config();
                MC.ShowDialog();
            }
            else if (formname == "DataManagement")
            {
                Database.formname = "DataManagement";
                // DataManagement and DataTransfer both get HardwareManagement1 through
                // GetForm(this) instead of new, passing this window as the argument.
                RaltaTor.HardwareManagement1 DM = RaltaTor.HardwareManagement1.GetForm(this);
                DM.ShowDialog();
            }
            else if (formname == "Sms_Config")
            {
                Database.formname = "Sms_Config";
                Sms_Config SC = new Sms_Config();
                SC.ShowDialog();
            }
            else if (formname == "UserManager")
            {
                Database.formname = "UserManager";
                UserManager UM = new UserManager();
                UM.ShowDialog();
            }
            else if (formname == "DBConfig")
            {
                Database.formname = "DBConfig";
                DBConfig DBC = new DBConfig();
                DBC.ShowDialog();
            }
            else if (formname == "CompanyMaster")
            {
                Database.formname = "CompanyMaster";
                CompanyMaster CM = new CompanyMaster();
                CM.ShowDialog();
            }
            else if (formname == "BranchMaster")
            {
                Database.formname = "BranchMaster";
                BranchMaster BM = new BranchMaster();
                BM.ShowDialog();
            }
            else if (formname == "DesignationMaster")
            {
                Database.formname = "DesignationMaster";
                DesignationMaster DM = new DesignationMaster();
                DM.ShowDialog();
            }
            else if (formname == "DepartmentMaster")
            {
                Database.formname = "DepartmentMaster";
                DepartmentMaster DM = new DepartmentMaster();
                DM.ShowDialog();
            }
            else if (formname == "Employee")
            {
                Database.formname = "Employee";
                Employee EM = new Employee();
                EM.ShowDialog();
            }
            else if (formname == "EmployeePolicyMaster")
            {
                Database.formname = "EmployeePolicyMaster";
                EmployeePolicyMaster EPM = new EmployeePolicyMaster();
                EPM.ShowDialog();
            }
            else if (formname == "ShiftMaster")
            {
                Database.formname = "ShiftMaster";
                ShiftMaster SM = new ShiftMaster();
                SM.ShowDialog();
            }
            else if (formname == "HolidayMaster")
            {
                Database.formname = "HolidayMaster";
                HolidayMaster HM = new HolidayMaster();
                HM.ShowDialog();
            }
            else if (formname == "MachineManagement")
            {
                Database.formname = "MachineManagement";
                MachineManagement MM = new MachineManagement();
                MM.ShowDialog();
            }
            else if (formname == "DataTransfer")
            {
                Database.formname = "DataTransfer";
                RaltaTor.HardwareManagement1 DT = RaltaTor.HardwareManagement1.GetForm(this);
                DT.ShowDialog();
            }
            else if (formname == "UploadFromUsb")
            {
                Database.formname = "UploadFromUsb";
                UploadFromUsb UU = new UploadFromUsb();
                UU.ShowDialog();
            }
            else if (formname == "SelectModel")
            {
                Database.formname = "SelectModel";
                RaltaTor.SelectModel SM = new RaltaTor.SelectModel();
                SM.ShowDialog();
            }
            else if (formname == "SelectModelUploadUser")
            {
                Database.formname = "SelectModelUploadUser";
                RaltaTor.SelectModelUploadUser SMU = new RaltaTor.SelectModelUploadUser();
                SMU.ShowDialog();
            }
            else if (formname == "GenerateShift")
            {
                Database.formname = "GenerateShift";
                GenerateShift GS = new GenerateShift();
                GS.ShowDialog();
            }
            else if (formname == "Manual_Punch")
            {
                Database.formname = "Manual_Punch";
                Manual_Punch MP = new Manual_Punch();
                MP.ShowDialog();
            }
            else if (formname == "ManualProcess")
            {
                Database.formname = "ManualProcess";
                ManualProcess MP = new ManualProcess();
                MP.ShowDialog();
            }
            else if (formname == "MonthlyUpdated")
            {
                Database.formname = "MonthlyUpdated";
                MonthlyUpdated MU = new MonthlyUpdated();
                MU.ShowDialog();
            }
            else if (formname == "Monthly")
            {
                // "Monthly" and "MonthlyUpdated" both open MonthlyUpdated and differ only in the
                // name they store.
                Database.formname = "Monthly";
                MonthlyUpdated MU = new MonthlyUpdated();
                MU.ShowDialog();
            }
            else if (formname == "OEMMonthly")
            {
                Database.formname = "OEMMonthly";
                OEMMonthly OM = new OEMMonthly();
                OM.ShowDialog();
            }
            else if (formname == "Master")
            {
                Database.formname = "Master";
                Master M = new Master();
                M.ShowDialog();
            }
            else if (formname == "DailyAccessReport")
            {
                Database.formname = "DailyAccessReport";
                DailyAccessReport DA = new DailyAccessReport();
                DA.ShowDialog();
            }
            else if (formname == "Paysetup")
            {
                Database.formname = "Paysetup";
                Paysetup PU = new Paysetup();
                PU.ShowDialog();
            }
            else if (formname == "SalaryProcess")
            {
                Database.formname = "SalaryProcess";
                SalaryProcess SP = new SalaryProcess();
                SP.ShowDialog();
            }
            else if (formname == "SalaryReport")
            {
                Database.formname = "SalaryReport";
                SalaryReport SR = new SalaryReport();
                SR.ShowDialog();
            }
        }
        private void WeeklyReport_PictureBox_Click(object sender, EventArgs e)
        {
            // The guard skips the call when Database.formname already equals the target.
            // displayform never clears that value after the dialog closes, so clicking the same
            // entry twice in a row relies on something else having changed Database.formname.
            if (Database.formname != "CompanyMaster")
            {
                displayform("CompanyMaster");
            }
        }
        /// <summary>
        /// Several handlers below lead to the same form; pictureBox1_Click, pictureBox1_Click_1 and
        /// WeeklyReport_PictureBox_Click all open CompanyMaster.
        /// </summary>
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
        /// The Shift Master label and pictureBox7 both open ShiftMaster.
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
        /// The "Monthly" name opens MonthlyUpdated, as set in displayform.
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
            // Closes the dashboard itself, not a child form.
            Close();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The height is based on the form's current height, not the screen height used in the
            // constructor; a 1000-pixel-high form gives a 923-pixel tab control.
            tabControl1.Height = this.Height - 77;
        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Adds a form to NodeForms only when it is not already there, so calling it repeatedly
        /// with one form leaves a single entry.
        /// </summary>
        public static void AddNodeForms(Form frm)
        {
            if (!NodeForms.Contains(frm))
            {
                NodeForms.Add(frm);
            }
        }

        private void pictureBox4_Click_1(object sender, EventArgs e)
        {
            if (Database.formname != "MachineManagement")
            {
                displayform("MachineManagement");
            }
        }
        /// <summary>
        /// Sets the title label and, for most languages, the window caption. Languages not named
        /// here, and the Chinese window caption, keep their earlier text.
        /// </summary>
        private void setlan2()
        {
            // The Chinese branches also set the parameter and leave-cash labels, label18 and
            // label20; the other branches leave them as they were.
            if (Database.language.ToString() == "Simplified Chinese")
            {
                label18.Text = "参数设置";
                label20.Text = "假兑现";
                label4.Text = "考勤系统11.8";
            }
            else if (Database.language.ToString() == "Traditional Chinese")
            {
                label20.Text = "假兌現";
                label18.Text = "參數設置";
                label4.Text = "考勤系統11.8";
            }
            else if (Database.language.ToString() == "Portuguese")
            {
                label4.Text = "Rastreador de Presença 11.8";
                this.Text = "Rastreador de Presença 11.8";
            }
            else if (Database.language.ToString() == "vietnamese")
            {
                label4.Text = "Trình theo dõi điểm danh 11.8";
                this.Text = "Trình theo dõi điểm danh 11.8";
            }
            else if (Database.language.ToString() == "Spanish")
            {
                // In the Spanish branch, label4 and the window caption get different strings.
                label4.Text = "Attendance Tracker 11.8";
                this.Text = "Seguimiento de asistencia 11.8";
            }
            else if (Database.language.ToString() == "Arabic")
            {
                label4.Text = "تعقب الحضور 11.8";
                this.Text = "تعقب الحضور 11.8";
            }
            else if (Database.language.ToString() == "English")
            {
                label4.Text = "Attendance Tracker 11.8";
                this.Text = "Attendance Tracker 11.8";
            }
        }
    }
}
