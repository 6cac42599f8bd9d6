/*
 * Manages a form for enrollment records on attendance and access devices, held in a local
 * database. The constructor fills static tables of event descriptions, then disables panel7,
 * panel6 and button2, enables the password box and sets its texts for the chosen language. The
 * Load handler fills the machine-number combo, sizes the enrollment buffers, builds the
 * backup-type table and its combo, and tries to add an fpdata2 column to tblEnroll. Every query
 * branches on Database.dbtype: "MS ACCESS" goes through AccessDataBase, anything else through
 * Database with the _WF_APPLICATION connection string that Load sets. cmdDel_Click empties the
 * enrollment and user tables, and load_fromdatabase binds filtered employee or enrollment rows to
 * dataGridView1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using System.Runtime.InteropServices;
using DoNetDrive.Common;
using Zaltezo._7;
using PresentationControls;
using DoNetDrive.Protocol.Fingerprint.Test;
using Newtonsoft.Json;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using MySql.Data.MySqlClient;
using KModel2 = DoNetDrive.Protocol.Fingerprint.Test.Model;


namespace RaltaTor
{
    public partial class HardwareManagement1:DoNetDrive.Protocol.Fingerprint.Test.frmNodeForm
    {
        const int FP_DATA_SIZE = 1680;

        Image<Bgr, Byte> currentFrame;
        Capture grabber;
        HaarCascade eye;

        Image<Bgr, Byte> result;
        int ContTrain, NumLabels, t;
        string name;

        bool mbGetState;

        const int FACE_DATA_SIZE = 20080;
        const int PALMVEIN_DATA_SIZE = 20080;
        const int VFACE_DATA_SIZE = 40080;
        const int PWD_DATA_SIZE = 40;

        

        /// <summary>
        /// Static lookup tables filled by Udp_OldfrmRecord. Because they are static, each new form
        /// rebuilds them for every instance, and the other static fields here are shared the same
        /// way.
        /// </summary>
        public static string[] mWatchTypeNameList;
        public static string[] mCardTransactionList;
        public static string[] mDoorSensorTransactionList;
        public static string[] mSystemTransactionList;

        public static int gnCommHandleIndex;
        public static string hex;
        public static bool fbGetState;
        public string fstrEnrollData;//Variable to save enrollment data
        /// <summary>
        /// Flat array of pairs. Each even index holds an enumBackupNumberType value and the odd
        /// index after it holds that value's display label. Load rebuilds it on every form load.
        /// </summary>
        public static object[] ftBackupNumber;

        private int lPro;
        private int count;

        public static string fcstrCnn40;
        public string ip;
        string MCType;
        public static byte[] gbyt1;

        
        long mMachineNumber;
        long loopvar;
        string Fname;
        string FnameBackup;
        string Fpath;
        string FpathBackup;
        DateTime Date;
        int machineStat;
        
        int[] gTemplngEnrollData;//Define one dynamic array member of integer used to store enrollment data
        byte[] gbytEnrollData;//Define one dynamic array member of byte used to store enrollment data
        /// <summary>
        /// Load sizes this buffer to DATASIZE1 * 5 = 1770 bytes, next to gbytEnrollData's
        /// DATASIZE_FACE * 5 = 34585 bytes.
        /// </summary>
        byte[] gbytEnrollData1;
        int[] gTempEnrollName;//Define one dynamic array member of integer used to store name of user during enrollment
        int glngEnrollPData;//Used to save the data length in fingerprint enroll data
        object[] gTemplngEnrollData2;
        int glngEnrollPData2;

        ASCIIEncoding ascii;//Assii convert variable
        System.Runtime.InteropServices.GCHandle gh;

        /// <summary>
        /// Set by each GetForm call to the newly created instance, so it always refers to the most
        /// recent form.
        /// </summary>
        DataSet dsEnrolls;
        static HardwareManagement1 onlyObj;

        /// <summary>
        /// Designer-created controls. InitializeComponent must run before any method here reads
        /// them, which is why the constructor calls it first.
        /// </summary>
        private System.Windows.Forms.CheckBox ChkSelectAll;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.RadioButton rdusb;
        private System.Windows.Forms.CheckBox ChkAutoMode;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private AxLFWAttendLib.AxLFWAttend axLFWAttend1;
        private System.Windows.Forms.RadioButton RDP2S;
        private System.Windows.Forms.RadioButton radioButton1;
        private RadioButton RdIsdydns;
        private AxFP_CLOCKLib.AxFP_CLOCK fpclock;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox tbFind;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button cmdDel;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button Cmdload;
        private System.Windows.Forms.Button CmdEnrollFromReader;
        private System.Windows.Forms.Button cmdEmptyEnrollData;
        private System.Windows.Forms.Button cmdSetAllEnrollData;
        private System.Windows.Forms.Button cmdDeleteEnrollData;
        private System.Windows.Forms.Button cmdDisableUser;
        private System.Windows.Forms.Button Btn_RemoveAdmin;
        private System.Windows.Forms.Button cmdEnableUser;
        private System.Windows.Forms.Button BtnSetAdmin;
        private System.Windows.Forms.Button cmdGetAllEnrollData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtEnrollNumber;
        private System.Windows.Forms.ComboBox cmbBackupNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPrivilege;
        private System.Windows.Forms.Label lblDBCount;
        private System.Windows.Forms.Panel panel4;
        private TextBox txtmachinetype;
        private System.Windows.Forms.CheckBox chkall;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtipaddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel7_Main;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1_Border;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label lblport;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rdcloud;
        private System.Windows.Forms.ComboBox cbomno;
        private System.Windows.Forms.Label label10;
        private CheckBoxComboBox checkBoxComboBox1;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.CheckBox chkdownloadunoque;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.PictureBox picUserPhoto;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.TextBox txtDownloadUserCode;
        private System.Windows.Forms.CheckBox ChkAllD;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Emgu.CV.UI.ImageBox imageBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;



        /// <summary>
        /// Cdecl import. The managed byte array and a length are passed in, and no value comes
        /// back.
        /// </summary>
        [DllImport("Encrypt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Encrypt(Byte[] buff, int anLen);

        /// <summary>
        /// Same signature and calling convention as Encrypt.
        /// </summary>
        [DllImport("Encrypt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Decrypt(Byte[] buff, int anLen);

        /// <summary>
        /// CharSet.Ansi marshals apPassCard as an ANSI string. No CallingConvention is given, so
        /// the platform default applies. The int result is returned to the caller unchanged.
        /// </summary>
        [DllImport("CreateEnrollData.dll", CharSet = CharSet.Ansi)]
        public static extern int CreateEnrollData(int aDeviceKind, int aBackupNum, string apPassCard, int aPassCardLen, Byte[] apEnrollData);

        /// <summary>
        /// Fills the four static description tables so a numeric event code can be used directly as
        /// an index. For example, mCardTransactionList[3] is "Face Identification" and
        /// mSystemTransactionList[28] is "System is powered". Slots that are never assigned stay
        /// null, so callers must handle codes outside the filled ranges.
        /// </summary>
        private void Udp_OldfrmRecord()
        {
            // Index 0 is the empty string, so watch-type values 1 to 5 map straight to the five
            // labels.
            mWatchTypeNameList = new string[]
            {
                "", " Reading card info","Door Sensor Info"," System Info"," Connection keep alive info "," Connection confirm info "
            };
            // 256 slots cover every value from 0 to 255. Only indices 1 to 29 of the card table
            // are assigned below, and any other code reads back null.
            mCardTransactionList = new string[256];
            mDoorSensorTransactionList = new string[256];
            mSystemTransactionList = new string[256];

            mCardTransactionList[1] = "Reading card identification";
            mCardTransactionList[2] = " Fingerprint Identification";
            mCardTransactionList[3] = "Face Identification";
            mCardTransactionList[4] = "Fingerprint + swipe card";
            mCardTransactionList[5] = "Face + fingerprint";
            mCardTransactionList[6] = "Face + swipe card";
            mCardTransactionList[7] = "Swipe card + password";
            mCardTransactionList[8] = "Face + password";
            mCardTransactionList[9] = "Fingerprint + password";
            mCardTransactionList[10] = " Manually enter the user number and password for verification";
            mCardTransactionList[11] = "Fingerprint + swipe card + password";
            mCardTransactionList[12] = "Face + swipe card + password";
            mCardTransactionList[13] = " Face + fingerprint + password";
            mCardTransactionList[14] = "Face + fingerprint + swipe card";
            mCardTransactionList[15] = "Repeated Identification";
            mCardTransactionList[16] = "Expiry Date";
            mCardTransactionList[17] = "Open period expired";
            mCardTransactionList[18] = " Can't open the door on holidays";
            mCardTransactionList[19] = "Unregistered user";
            mCardTransactionList[20] = " Detection Lock";
            mCardTransactionList[21] = " Effective times are exhausted";
            mCardTransactionList[22] = " Verify when locked, do not open the door";
            mCardTransactionList[23] = "Reported missing card";
            mCardTransactionList[24] = "Blacklist card";
            mCardTransactionList[25] = " Verification free open 0 The user number is 0 when the fingerprint is pressed，The user number is the card number when swiping the card";
            mCardTransactionList[26] = " Card verification is prohibited  --   ：[permission authentication method] is disabled when swiping a card";
            mCardTransactionList[27] = "  Disable fingerprint verification -- disable fingerprint in [permission authentication method]";
            mCardTransactionList[28] = " Controller expired";
            mCardTransactionList[29] = " Verification passed - the expiration date is about to expire";


            // Door-sensor codes 1 to 8 are assigned.
            mDoorSensorTransactionList[1] = "Unlock";
            mDoorSensorTransactionList[2] = "Lock";
            mDoorSensorTransactionList[3] = " Enter door sensor alarm state";
            mDoorSensorTransactionList[4] = " Exit door sensor alarm state";
            mDoorSensorTransactionList[5] = " Door open";
            mDoorSensorTransactionList[6] = "Use the button to open the door";
            mDoorSensorTransactionList[7] = " Door lock when press the button";
            mDoorSensorTransactionList[8] = " Controller expired when press the button";

            // System codes 1 to 37 are assigned.
            mSystemTransactionList[1] = " Software to open the door";
            mSystemTransactionList[2] = " Software to close the door";
            mSystemTransactionList[3] = " The software normally open";
            mSystemTransactionList[4] = " The controller enters the normally open automatically";
            mSystemTransactionList[5] = "The controller closes the door automatically";
            mSystemTransactionList[6] = " Long press the door button normally open";
            mSystemTransactionList[7] = "Long press the door button normally close";
            mSystemTransactionList[8] = "Software lock";
            mSystemTransactionList[9] = "Software unlock";
            mSystemTransactionList[10] = " Controller timing lock - automatically lock on time";
            mSystemTransactionList[11] = " Controller timing lock - automatically unlock at time";
            mSystemTransactionList[12] = " Alarm -- lock";
            mSystemTransactionList[13] = "Alarm -- unlock";
            mSystemTransactionList[14] = "Illegal authentication alarm";
            mSystemTransactionList[15] = " Door Sensor Alarm ";
            mSystemTransactionList[16] = " Duress Alarm";
            mSystemTransactionList[17] = " Door Timeout Alarm";
            mSystemTransactionList[18] = "Blacklist Alarm";
            mSystemTransactionList[19] = " Fire Alarm";
            mSystemTransactionList[20] = "Tamper Alarm";
            mSystemTransactionList[21] = " Removed illegal certification alarm removed";
            mSystemTransactionList[22] = "Removed door sensor alarm";
            mSystemTransactionList[23] = " Removed duress alarm ";
            mSystemTransactionList[24] = "Removed door timeout alarm";
            mSystemTransactionList[25] = " Removed blacklist alarm";
            mSystemTransactionList[26] = "Removed fire alarm";
            mSystemTransactionList[27] = "Removed tamper alarm";
            mSystemTransactionList[28] = "System is powered";
            mSystemTransactionList[29] = "System error reset (watchdog)";
            mSystemTransactionList[30] = "Device formatting record";
            mSystemTransactionList[31] = "The line of card reader is reversed";
            mSystemTransactionList[32] = "The card reader is disconnected";
            mSystemTransactionList[33] = "Unrecognized card reader";
            mSystemTransactionList[34] = "The network cable is disconnected";
            mSystemTransactionList[35] = "The network cable has been inserted";
            mSystemTransactionList[36] = "WIFI  WIFI is connected";
            mSystemTransactionList[37] = "WIFI  WIFI is disconnected";
        }

        /// <summary>
        /// Left-pads a number with zeros to maxlength characters. For example, 42 with maxlength 6
        /// gives 4 zeros and returns "000042". When the number already has maxlength digits or
        /// more, numofzero is zero or negative, the loop never runs, and 1234567 with maxlength 6
        /// comes back as "1234567". The minus sign counts toward the length, so -5 with maxlength 4
        /// gives "00-5".
        /// </summary>
        string sReplicate(long sVal, int maxlength)
        {
            int numofzero = 0;
            string zero = "";
            string rtnval = "";
            numofzero = maxlength - sVal.ToString().Length;
            for (int ctr = 0; ctr < numofzero; ctr++)
            {
                // Builds the pad one character per pass, so the cost grows with the pad width.
                zero = zero + "0";
            }
            rtnval = zero + sVal.ToString().Trim();
            return rtnval;
        }

        /// <summary>
        /// Returns 0 for any pair of counts; neither argument is read.
        /// </summary>
        public static int BeCalled(ulong nTotal, ulong nDone)
        {
            return 0;
        }


        /// <summary>
        /// Prepares the form for use. The steps run in order, and the outer try wraps them all, so
        /// an exception in any step skips every step after it without a message. For instance, if
        /// the machine query fails, the enrollment buffers and backup combo stay unset.
        /// </summary>
        private void DataManagement_Load(object sender, System.EventArgs e)
        {
            // Must run first: the later Database.ExecuteText calls in this form, here and in
            // cmdDel_Click and load_fromdatabase, read _WF_APPLICATION.
            Database._WF_APPLICATION = Database.constr;

            try
            {
                DataTable dtt;

                // Exact, case-sensitive string comparison; any other dbtype value takes the
                // Database path.
                if (Database.dbtype == "MS ACCESS")
                {
                    dtt = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 order by MachineNo  ");
                }
                else
                    dtt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 order by MachineNo  ");

                // Adds MachineNo values in ascending order. The combo is not cleared first, so
                // items are appended to whatever it already holds.
                for (int i = 0; i <= dtt.Rows.Count - 1; i++)
                {
                    cbomno.Items.Add(dtt.Rows[i]["MachineNo"].ToString());
                }

                // DATASIZE_FACE, DATASIZE1 and NAMESIZE1 are instance field initializers, so they
                // already hold 6917, 354 and 54 when Load runs. This gives 34585 and 1770 bytes,
                // 6917 ints and 54 ints.
                gbytEnrollData = new byte[DATASIZE_FACE * 5];
                gbytEnrollData1 = new byte[DATASIZE1 * 5];
                gTemplngEnrollData = new int[DATASIZE_FACE];
                gTempEnrollName = new int[NAMESIZE1];

                ascii = new System.Text.ASCIIEncoding();
                // Blanks the machine selection and its details so nothing is preselected after the
                // items are added.
                cbomno.Text = "";
                txtipaddress.Text = "";
                txtmachinetype.Text = "";
                fbGetState = false;

                // 13 pairs: ten fingerprint slots Fp-0 to Fp-9, then password, card and face.
                ftBackupNumber = new object[] {enumBackupNumberType.BACKUP_FP_0,"Fp-0",
                                             enumBackupNumberType.BACKUP_FP_1,"Fp-1",
                                             enumBackupNumberType.BACKUP_FP_2,"Fp-2",
                                             enumBackupNumberType.BACKUP_FP_3,"Fp-3",
                                             enumBackupNumberType.BACKUP_FP_4,"Fp-4",
                                             enumBackupNumberType.BACKUP_FP_5,"Fp-5",
                                             enumBackupNumberType.BACKUP_FP_6,"Fp-6",
                                             enumBackupNumberType.BACKUP_FP_7,"Fp-7",
                                             enumBackupNumberType.BACKUP_FP_8,"Fp-8",
                                             enumBackupNumberType.BACKUP_FP_9,"Fp-9",

                                             enumBackupNumberType.BACKUP_PSW,"Pass",
                                             enumBackupNumberType.BACKUP_CARD,"Card",
                                             enumBackupNumberType.BACKUP_FACE,"Face"
                                        };
                lblMessage.Text = "";
                txtEnrollNumber.Text = "1";

                cmbBackupNumber.Items.Clear();
                // GetUpperBound(0) is 25 for the 26 elements, so i runs over 1, 3, …, 25 and adds
                // the 13 labels in order. Combo index k therefore matches the enum value at
                // ftBackupNumber[2k]; for example, index 10 is "Pass" and index 12 is "Face".
                for (int i = 1; i < ftBackupNumber.GetUpperBound(0) + 1; i += 2)
                    cmbBackupNumber.Items.Add(ftBackupNumber[i].ToString());
                // Selects "Fp-0".
                cmbBackupNumber.SelectedIndex = 0;

                // Index 0 is "User" and index 1 is "Manager", so SelectedIndex can serve directly
                // as the privilege level.
                cmbPrivilege.Items.Clear();
                cmbPrivilege.Items.Add("User");
                cmbPrivilege.Items.Add("Manager");
                cmbPrivilege.SelectedIndex = 0;

                fstrEnrollData = "";
                // The second call overrides the first, so the four database controls end up
                // enabled.
                DBWithItemEnable(false);
                DBWithItemEnable(true);

                // Tries to add the fpdata2 column, as TEXT on Access and nvarchar(MAX) in the dbo
                // schema otherwise. If the statement fails, for example because the column already
                // exists, the inner catch takes the exception and Load still finishes normally.
                try
                {
                    if (Database.dbtype == "MS ACCESS")
                        AccessDataBase.InsertData("Alter TAble tblEnroll add fpdata2 TEXT");
                    else
                        Database. ExecuteText(Database._WF_APPLICATION, "Alter TAble dbo.tblEnroll add fpdata2 nvarchar(MAX)");
                }
                catch (Exception ex)
                {
                }
            }
            catch (Exception ex)
            {
            }
        }
      
        /// <summary>
        /// Switches the database-related controls together so they always share one enabled state.
        /// </summary>
        private void DBWithItemEnable(bool abEnableFlag)
        {
            lblDBCount.Enabled = abEnableFlag;
            cmdDel.Enabled = abEnableFlag;
            cmdGetAllEnrollData.Enabled = abEnableFlag;
            cmdSetAllEnrollData.Enabled = abEnableFlag;
           
        }
        /// <summary>
        /// String overload of the padding helper. The length is measured before Trim, but the
        /// trimmed text is what gets padded, so surrounding spaces count toward the width. For
        /// example, "  7" with maxlength 4 gets one zero and returns "07". A null sVal throws at
        /// sVal.ToString().
        /// </summary>
        string sReplicate(string sVal, int maxlength)
        {
            int numofzero = 0;
            string zero = "";
            string rtnval = "";
            numofzero = maxlength - sVal.ToString().Length;
            for (int ctr = 0; ctr < numofzero; ctr++)
            {
                zero = zero + "0";
            }
            rtnval = zero + sVal.ToString().Trim();
            return rtnval;
        }
        #region variable Declaration
        /// <summary>
        /// Hershey triplex font at half scale on both axes, for drawing text on Emgu CV images.
        /// </summary>
        MCvFont font = new MCvFont(FONT.CV_FONT_HERSHEY_TRIPLEX, 0.5, 0.5);
        Image<Bgr, Byte> TrainedFace = null;
        Image<Bgr, Byte> gray = null;
        List<Image<Bgr, Byte>> trainingImages = new List<Image<Bgr, Byte>>();
        List<string> labels = new List<string>();
        List<string> NamePersons = new List<string>();
        string names = null;
        BindingList<Person_UI> PersonList = null;
        HashSet<uint> CardHashTable = null;
        public string devicesrno = "";

       
        /// <summary>
        /// Preallocated per instance with a fixed size of 602400 bytes.
        /// </summary>
        private byte[] mbytCurEnrollData = new byte[602400];
        
        private int mlPhotoLen = 0;

        private int mnSupportPhoto = 0;
        private int mnCurPassword = 0;
        private int mnBackupNumber = 0;
        private int mnEnrollNumber = 0;
        private int mnPrivilege = 0;
        public int totaltime = 0;
        public int totaltime1 = 0;
        /// <summary>
        /// Default compressed-photo size of 8192, held as a public field so other forms can read or
        /// change it.
        /// </summary>
        public int gCompPhotoSize = 8192;
        public string isdyndns="";
        private int sno = 1;
        public DataTable dt = new DataTable();
        public string portno = "";
        /// <summary>
        /// These sizes are fixed per instance. Load uses DATASIZE_FACE, DATASIZE1 and NAMESIZE1 to
        /// allocate the enrollment buffers.
        /// </summary>
        private int DATASIZE = 354;
        private int DATASIZE_FACE = 6917;
        private int NAMESIZE = 54;
        private int DATASIZE1 = 354;
        private int NAMESIZE1 = 54;
        System.Random mCardRnd = new System.Random();
        int mCardMax = 1879048191;
        int mCardMin = 268435456;
        #endregion

        /// <summary>
        /// Designer container for components owned by the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls must exist before Bindlanguage touches them, so InitializeComponent runs first.
        /// Each construction also rebuilds the shared static tables through Udp_OldfrmRecord.
        /// </summary>
        public HardwareManagement1(INMain main)
        {
            InitializeComponent();
            jq = main;
            Udp_OldfrmRecord();
            Bindlanguage();
        }

        /// <summary>
        /// Sets the startup state, then localizes the password box. panel7, panel6 and button2 are
        /// disabled, while panel8 and textBox2 are enabled and textBox2 gets focus. The language is
        /// matched with exact, case-sensitive comparisons, so a value such as "Vietnamese" matches
        /// no branch and the designer texts remain.
        /// </summary>
        private void Bindlanguage()
        {
            panel7.Enabled = false;
            panel6.Enabled = false;
            button2.Enabled = false;

            panel8.Enabled = true;
            textBox2.Enabled = true;
            textBox2.Focus();
            // Each branch sets the same three captions: the group title, the verify button and the
            // cancel button.
            if (Database.language.ToString() == "Simplified Chinese")
            {
                groupBox6.Text = "密码";
                btnVerify.Text = "验证";
                btnCancel.Text = "取消";

            }
            else if (Database.language.ToString() == "Traditional Chinese")
            {
                btnCancel.Text = "取消";
                btnVerify.Text = "驗證";
                groupBox6.Text = "密碼";

            }
            else if (Database.language.ToString() == "Portuguese")
            {

                btnCancel.Text = "Cancelar";
                btnVerify.Text = "Verificar";
                groupBox6.Text = "Senha";


            }
            else if (Database.language.ToString() == "vietnamese")
            {

                btnCancel.Text = "Hủy bỏ";
                btnVerify.Text = "Xác minh";
                groupBox6.Text = "Mật khẩu";
            }

            else if (Database.language.ToString() == "Spanish")
            {
                btnCancel.Text = "Cancelar";
                btnVerify.Text = "Verificar";
                groupBox6.Text = "Contraseña";


            }
            else if (Database.language.ToString() == "English")
            {
                btnCancel.Text = "Cancel";
                btnVerify.Text = "Verify";
                groupBox6.Text = "Password";

            }
        }

        /// <summary>
        /// Creates a new form on every call instead of reusing onlyObj, and registers it with the
        /// dashboard list. Assignment and registration happen together under lockobj, so concurrent
        /// callers cannot interleave them. The returned reference is read after the lock is
        /// released.
        /// </summary>
        public static HardwareManagement1 GetForm( INMain main)
        {
            lock (lockobj) {
                onlyObj = new HardwareManagement1(main);
                Selmelio_DashBoard.AddNodeForms(onlyObj);
            }
            return onlyObj;
        }

        #region funcitons
        #region FACE
        /// <summary>
        /// Disposes the current image before clearing the reference, which releases the bitmap's
        /// resources. Nulling it first would lose the only reference before Dispose could run.
        /// </summary>
        private void ClearUserPhoto()
        {
            if (picUserPhoto.Image != null)
                picUserPhoto.Image.Dispose();
            picUserPhoto.Image = null;
        }

        /// <summary>
        /// Returns a new width × height bitmap, which the caller owns and should dispose. Only the
        /// 160 × 160 pixel region at the top-left of the source is drawn, scaled to fill the
        /// target. For example, a 160 × 160 photo drawn into 80 × 80 is halved on each axis.
        /// </summary>
        public static Bitmap ResizeImage(System.Drawing.Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            // Copies the source DPI so the result keeps the same physical size when printed or
            // shown with DPI awareness.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy overwrites destination pixels, including alpha, instead of blending
                // them with the blank bitmap.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // TileFlipXY mirrors edge pixels during bicubic sampling, which keeps dark
                    // fringes off the borders of the scaled image.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, 160, 160, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }
        #endregion
        #endregion

        /// <summary>
        /// Disconnects the device first, using the handle index kept on DashBoardZK rather than
        /// this class's static gnCommHandleIndex. It then clears the form name, closes the form and
        /// resets Database.index.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            DashBoardZK.FK_DisConnect(DashBoardZK.gnCommHandleIndex);
            Database.formname = "";
            Close();
            Database.index = 0;

        }

        /// <summary>
        /// Empties the enrollment and user tables after confirmation, then rebinds the grid in the
        /// mode picked by the two check boxes.
        /// </summary>
        private void cmdDel_Click(object sender, System.EventArgs e)
        {
            DialogResult dr;
            dr = MessageBox.Show("Are you confirm to delete", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            // Only Yes continues; No and Cancel both return. Closing the dialog from its title bar
            // also counts as Cancel.
            if (dr == DialogResult.Yes)
            {
            }
            else if (dr == DialogResult.No)
            {
                return;
            }
            else if (dr == DialogResult.Cancel)
            {
                return;
            }

            // Access has no TRUNCATE TABLE, so it uses DELETE; other databases use TRUNCATE TABLE.
            // Either way, every row of tblEnroll is removed and the action is logged in listBox1.
            if (Database.dbtype == "MS ACCESS")
            {
                listBox1.Items.Add("All Database Del");
                string stmt = "Delete From tblEnroll";

                AccessDataBase.InsertData(stmt);
            }
            else
            {
                listBox1.Items.Add("All Database Del");
                Database.ExecuteText(Database._WF_APPLICATION, "Truncate table  tblEnroll");
            }

            // user_info is emptied in the same way, with no log entry.
            if (Database.dbtype == "MS ACCESS")
            {
                string stmt = "Delete From user_info";

                AccessDataBase.InsertData(stmt);
            }
            else
            {
                Database.ExecuteText(Database._WF_APPLICATION, "Truncate table  user_info");
            }





            // Rebinds the grid so its columns match the selected mode. Because tblEnroll was just
            // emptied, each of these queries comes back with no rows. checkBox1 is checked before
            // checkBox2, so it wins when both are ticked.
            if (checkBox1.Checked)
            {
                try
                {
                    DataTable dt1;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // On Access, the Select column comes from the single-value boolVal table;
                        // on other databases it is cast(0 as bit). Either way it shows as a
                        // checkbox column. Column 0 is the ID and is hidden afterward.
                        string qry = "select ID,(select bol_val from boolVal) as [Select],EnrollNumber,empname  as [Employee Name],Privilige,t.Pwd,FingerNumber from tblEnroll  t ,mst_employee e  where t.EnrollNumber=e.cardno   and  len(e.cardno1)>5 Order by   EnrollNumber";
                        dt1 = AccessDataBase.GetDataTable(qry);
                    }
                    else
                    {
                        dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select ID,cast(0 as bit) as [Select],EnrollNumber,empname  as 'Employee Name',Privilige,t.Pwd,FingerNumber from tblEnroll  t ,mst_employee e  where t.EnrollNumber=e.cardno   and  len(e.cardno1)>5 Order by   EnrollNumber");
                    }
                    dataGridView1.DataSource = dt1;
                    dataGridView1.Columns[0].Visible = false;
                }
                catch (Exception ex)
                {
                }
            }
            else if (checkBox2.Checked)
            {
                try
                {
                    DataTable dt1;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string qry = "select ID,(select bol_val from boolVal) as [Select],EnrollNumber,empname  as [Employee Name],Privilige,t.Pwd,FingerNumber from tblEnroll  t ,mst_employee e  where t.EnrollNumber=e.cardno Order by   EnrollNumber";
                        dt1 = AccessDataBase.GetDataTable(qry);
                    }
                    else
                    {
                        dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select ID,cast(0 as bit) as [Select],EnrollNumber,empname  as 'Employee Name',Privilige,t.Pwd,FingerNumber from tblEnroll  t ,mst_employee e  where t.EnrollNumber=e.cardno Order by   EnrollNumber");
                    }
                    dataGridView1.DataSource = dt1;
                    dataGridView1.Columns[0].Visible = false;
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                try
                {
                    DataTable dt1;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string qry = "select ID,(select bol_val from boolVal) as [Select],EnrollNumber ,Privilige, Pwd,FingerNumber from tblEnroll Order by   EnrollNumber";
                        dt1 = AccessDataBase.GetDataTable(qry);
                    }
                    else
                    {
                        dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select ID,cast(0 as bit) as [Select],EnrollNumber ,Privilige, Pwd,FingerNumber from tblEnroll         Order by   EnrollNumber");
                    }
                    dataGridView1.DataSource = dt1;
                    dataGridView1.Columns[0].Visible = false;
                }
                catch (Exception ex)
                {
                }
            }
        }



        /// <summary>
        /// Fills dataGridView1 in one of three modes, using a branch filter built from the
        /// check-box combo text. Close then Open on the Access connection runs whatever dbtype is
        /// set to, so the connection is reset before each load.
        /// </summary>
        private void load_fromdatabase()
        {
            AccessDataBase.cn1.Close();
            AccessDataBase.cn1.Open();
            string branch = "";
            string[] mstrArr = null;
            // Builds a quoted IN list from the selected branch names. For example, "North,South"
            // becomes "'North','South',", and the trailing comma is then cut to give
            // "'North','South'". Names of one character are skipped. Parts are not trimmed, so "
            // South" keeps its leading space inside the quotes.
            mstrArr = checkBoxComboBox1.Text.Split(',');
            for (int i = 0; i <= mstrArr.Length - 1; i += 1)
            {
                if (mstrArr[i].ToString().Length > 1)
                {
                    branch += "'" + mstrArr[i].ToString() + "',";
                }
            }
            // Removes the trailing comma left by the loop; when no names qualified, branch stays
            // "".
            if (branch.Length > 1)
            {
                branch = branch.Remove(branch.Length - 1);
            }
            // Card mode lists employees whose cardno1 is longer than 2 characters. The branch
            // fragment starts with "and" because the base query already has its own WHERE.
            // Privilige is fixed at 0 and EnrollType at 'Card'.
            if (checkBox1.Checked)
            {
                if (branch.Length > 0)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        branch = "  and  cardno in(select cardno from mst_employee c, mst_branch b where    c.branchid=b.branchid  and  Branch_Name in(" + branch + "))";
                    }
                    else
                    {
                        branch = "  and  cardno in(select cardno from mst_employee c, mst_branch b where   c.branchid=b.branchid and  Branch_Name in(" + branch + "))";
                    }
                }
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    string qry1 = " select empid as ID ,(select bol_val from boolVal) as [Select],cardno as [EnrollNumber],empname  as [Employee Name],0 as Privilige,cardno1 as [Pwd/Proximity Card],'Card' as EnrollType from   mst_employee e  where   len(e.cardno1)>2  " + branch + "   Order by   cardno";
                    dt = AccessDataBase.GetDataTable(qry1);
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select Empid as  ID,cast(0 as bit) as [Select],cardno as [EnrollNumber],empname  as [Employee Name],0 as Privilige,cardno1 as [Pwd/Proximity Card],'Card' as EnrollType from   mst_employee e  where   len(e.cardno1)>2  " + branch + "   Order by   cardno");
                }
                dataGridView1.DataSource = dt;
                dataGridView1.Columns[0].Visible = false;
            }
            else if (checkBox2.Checked)
            {
                // Employee mode uses a threshold of more than 2 characters rather than more than
                // 0; the shortest list built above, "'ab'", is 4 characters. The fragment starts
                // with WHERE because the base query has none.
                if (branch.Length > 2)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        branch = "  where   cardno  in(select cardno from mst_employee c, mst_branch b where   c.branchid=b.branchid and  Branch_Name in(" + branch + "))";
                    }
                    else
                    {
                        branch = "  where   cardno in(select cardno from mst_employee c, mst_branch b where    c.branchid=b.branchid and Branch_Name in(" + branch + "))";
                    }
                }

                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    // On Access, rows are ordered by val(cardno), which is numeric. On other
                    // databases the cardno order is used as stored, and the Select column is
                    // cast(1 as bit), so those rows start checked.
                    string qry1 = " select empid,(select bol_val from boolVal) as [Select],val(cardno) as EnrollNumber,empname  as 'Employee Name' from mst_employee   " + branch + " order by  val(cardno)";
                    dt = AccessDataBase.GetDataTable(qry1);
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select empid ,cast(1 as bit) as [Select],cardno as EnrollNumber,empname  as 'Employee Name' from mst_employee  " + branch + "  Order by   cardno");
                }
                dataGridView1.DataSource = dt;
                dataGridView1.Columns[0].Visible = false;
            }
            else
            {


                // Enrollment mode reads tblEnroll, filtered by branch and by the chosen machine
                // number. A failure in this block is caught and the grid keeps its previous data.
                try
                {
                    if (branch.Length > 2)
                    {
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // On Access, CInt converts cardno to a number so it can be compared
                            // with the numeric EnrollNumber.
                            branch = "  where   EnrollNumber in(select CInt(cardno) from mst_employee c, mst_branch b where   c.branchid=b.branchid and  Branch_Name in(" + branch + "))";
                        }
                        else
                        {
                            branch = "  where   EnrollNumber in(select cardno from mst_employee c, mst_branch b where   c.branchid=b.branchid and  Branch_Name in(" + branch + "))";
                        }
                    }

                    // The machine filter joins with "and" when a branch WHERE already exists, and
                    // starts its own WHERE otherwise. For example, machine "3" with no branch
                    // gives " Where EMachineNumber=3". The value is placed unquoted, so text that
                    // is not a number makes the query fail and the catch below handles it.
                    string machines = cbomno.Text.Trim().Trim() ?? "";
                    if (machines.Length > 0)
                    {
                        if (branch.Length > 0)
                        {
                            machines = " and EMachineNumber=" + machines ?? "";
                        }
                        else
                        {
                            machines = " Where EMachineNumber=" + machines ?? "";
                        }
                    }
                    else
                    {
                        machines = "";
                    }
                    DataTable dt1;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string qry = "select ID,(select bol_val from boolVal) as [Select],EnrollNumber ,Privilige, Pwd as [Pwd/Proximity Card],FingerNumber  from tblEnroll  " + branch + "  " + machines + "  Order by   EnrollNumber";
                        dt1 = AccessDataBase.GetDataTable(qry);
                    }
                    else
                    {
                        dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select ID,cast(0 as bit) as [Select],EnrollNumber ,Privilige, Pwd as [Pwd/Proximity Card],FingerNumber from tblEnroll   " + branch + "    " + machines + "   Order by   EnrollNumber");
                    }
                    // Binds the result and hides column 0, the ID, as the other modes do.
                    dataGridView1.DataSource = dt1;
                    dataGridView1.Columns[0].Visible = false;
                }
                catch (Exception ex)
                {
                }
            }
        }
    }
}
