/*
 * Fills a request-settings form from the first row of the Api_TableName table. The constructor
 * makes Escape close the form. The Load handler then fills every drop-down with a fixed list, sets
 * defaults and calls LoadData. LoadData reads the row through the Access helper or the Database
 * helper, chosen by Database.dbtype, and copies each column into its matching control. The
 * controls hold all of the form's state, and values from LoadData land on top of the defaults Load
 * has just selected.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class ApiData : Form
    {
        /// <summary>
        /// Request address, filled from the Url column; cmbMethod below is limited to a single
        /// choice by the Load handler.
        /// </summary>
        private TextBox txtURL;
        private Label label1;
        private ComboBox cmbMethod;
        private Button btnSend;
        private Label label4;
        private TextBox txtResponse;
        private Panel panel1;
        private GroupBox groupBox1;
        private Label lblEmployeeCode;
        private TextBox txtEmployeeCode;
        /// <summary>
        /// Include-flag for the employee code, read from the EmpCode column, while the value itself
        /// comes from txtEmployeeCode.
        /// </summary>
        private CheckBox chktxtempcode;
        private Button btnClose;
        private CheckBox chkPunchDateAndTime;
        private TextBox txtPunchDateAndTime;
        private Label lblPunchDateAndTime;
        private CheckBox chkEnrollmentId;
        private TextBox txtEnrollmentId;
        private Label lblEnrollmentId;
        private CheckBox chkDevicesId;
        private TextBox txtDevicesId;
        private Label lblDevicesId;
        private CheckBox chkSystemDate;
        private TextBox txtSystemDate;
        private Label lblSystemDate;
        private CheckBox chkPunchDate;
        private TextBox txtPunchDate;
        private Label lblPunchDate;
        private CheckBox chkPunchMode;
        private ComboBox cmbPunchMode;
        private Label lblPunchMode;
        private CheckBox chkSerialNo;
        private TextBox txtSerialNo;
        private Label lblSerialNo;
        private TextBox txtFormatPDT;
        private Label lblFormatPD;
        private TextBox txtFormatPD;
        private Label lblFormatPDT;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox lblemployeeDetails;
        private Label lblEmpCode;
        private Label lblOT_Rate;
        private Label lblPF_P;
        private TextBox txtppf;
        private Label lblPPF_P;
        private TabPage tabPage2;
        private GroupBox groupBox2;
        private Panel panel2;
        private TextBox txtesino;
        private TextBox txtpfno;
        private Label Label18;
        private Label Label17;
        private TabPage tabPage3;
        private GroupBox label14sds;
        private TextBox txtBodyDescription;
        private RadioButton rdbRaw;
        private RadioButton rdbNone;
        private ComboBox cmbType;
        private Panel panel3;
        private Label lblDate1;
        private DateTimePicker txttodate;
        private DateTimePicker txtdate;
        private Label lbldate2;
        /// <summary>
        /// Six numbered query-parameter rows follow out of order; row N is txtParamsKeyN,
        /// txtParamsValueN and txtParamsDescriptionN, filled from the ParamsKeyN, ParamsValueN and
        /// ParamsDescriptionN columns.
        /// </summary>
        private TextBox txtParamsDescription1;
        private TextBox txtParamsValue1;
        private TextBox txtParamsKey1;
        private Label label8;
        private TextBox txtParamsDescription6;
        private TextBox txtParamsValue6;
        private TextBox txtParamsKey6;
        private Label label7;
        private TextBox txtParamsDescription5;
        private TextBox txtParamsValue5;
        private TextBox txtParamsKey5;
        private Label label6;
        private TextBox txtParamsDescription4;
        private TextBox txtParamsValue4;
        private TextBox txtParamsKey4;
        private Label label5;
        private TextBox txtParamsDescription3;
        private TextBox txtParamsValue3;
        private TextBox txtParamsKey3;
        private Label label3;
        private TextBox txtParamsDescription2;
        private TextBox txtParamsValue2;
        private TextBox txtParamsKey2;
        private Label label2;
        /// <summary>
        /// Enable boxes for parameter rows 6 down to 1, read from the ParamsN columns with the same
        /// "False"-only rule as every other check box.
        /// </summary>
        private CheckBox chkParams6;
        private CheckBox chkParams5;
        private CheckBox chkParams4;
        private CheckBox chkParams3;
        private CheckBox chkParams2;
        private CheckBox chkParams1;
        /// <summary>
        /// Enable boxes for the six header rows, whose key, value and description boxes follow,
        /// read from the HeadersN columns.
        /// </summary>
        private CheckBox chkHeaders6;
        private CheckBox chkHeaders5;
        private CheckBox chkHeaders4;
        private CheckBox chkHeaders3;
        private CheckBox chkHeaders2;
        private CheckBox chkHeaders1;
        private Label label9;
        private TextBox txtHeadersDescription6;
        private TextBox txtHeadersValue6;
        private TextBox txtHeadersKey6;
        private Label label10;
        private TextBox txtHeadersDescription5;
        private TextBox txtHeadersValue5;
        private TextBox txtHeadersKey5;
        private Label label11;
        private TextBox txtHeadersDescription4;
        private TextBox txtHeadersValue4;
        private TextBox txtHeadersKey4;
        private Label label12;
        private TextBox txtHeadersDescription3;
        private TextBox txtHeadersValue3;
        private TextBox txtHeadersKey3;
        private Label label13;
        private TextBox txtHeadersDescription2;
        private TextBox txtHeadersValue2;
        private TextBox txtHeadersKey2;
        private Label label14;
        private TextBox txtHeadersDescription1;
        private TextBox txtHeadersValue1;
        private TextBox txtHeadersKey1;
        private Label lblHeadersKey;
        private Label lblHeadersDescription;
        private Label lblHeadersValue;
        private TextBox txtPunchMode;
        private Label label29;
        private CheckBox chkDeviceName;
        private TextBox txtDeviceName;
        private Label lblDeviceName;
        private TextBox txtFormatLPDT;
        private Label lblFormatLPDT;
        private CheckBox chkLastPunchDateAndTime;
        private TextBox txtLastPunchDateAndTime;
        private Label lblLastPunchDateAndTime;
        private CheckBox chkActive;
        private ComboBox cmbAuthorizationAuthType;
        private Label lblAuthorizationAuthType;
        private Label lblRequestMethod;
        /// <summary>
        /// Holds the stored password as plain text from the txtPassword column, next to txtUserName
        /// from its own column.
        /// </summary>
        private TextBox txtPassword;
        private Label lblPassword;
        private TextBox txtUserName;
        private Label lblUserName;
        private ComboBox cmbDataSendingFormat;
        private Label lblDataSendingFormat;
        private ComboBox cmbContentType;
        private Label lblContentType;
        private ComboBox cmbAddTo;
        private Label lblAddTo;
        /// <summary>
        /// Gets a balloon tooltip in Load; its click behaviour is not set here.
        /// </summary>
        private LinkLabel lnkApiResponse;
        private ToolTip toolTip1;
        /// <summary>
        /// Filled from txtArrayLength as text with no numeric check, like txtStoreValueText below.
        /// </summary>
        private TextBox txtArrayLength;
        private Label lblArrayLength;
        private TextBox txtStoreValueText;
        private Label lblStoreValueText;
        private Button btnSave;
        /// <summary>
        /// Container for non-visual components such as toolTip1; starts null.
        /// </summary>
        private IContainer components = null;

        public ApiData()
        {
            InitializeComponent();
            // Lets the form see key presses before the focused control does, so Escape closes it
            // from any text box or drop-down.
            KeyPreview = true;
            // Subscribed once, in the constructor, so the handler fires a single time per key
            // press for the life of the form.
            KeyDown += ApiData_KeyDown;
        }
        private void ApiData_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled; every other key passes through to the focused control
            // unchanged.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void ApiData_Load(object sender, EventArgs e)
        {
            // Puts the form's top edge 10 pixels from the top of the screen, overriding any start
            // position.
            Top = 10;
            // Sets the start date to the first of the current month; if today is the 17th, it
            // becomes the 1st of the same month and year. txttodate keeps its own value.
            txtdate.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The text is registered first; the delay and colour settings that follow apply to the
            // whole toolTip1 component, so they also cover this link.
            toolTip1.SetToolTip(this.lnkApiResponse, "Click to view the last API response");
            // Delays are in milliseconds: the tip shows after 200, stays for 5000 and reappears
            // after 100 when moving between controls.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 200;
            toolTip1.ReshowDelay = 100;
            toolTip1.BackColor = Color.LightYellow;
            toolTip1.ForeColor = Color.Black;
            toolTip1.ToolTipTitle = "API Info";
            toolTip1.IsBalloon = true;
            // Each list is filled, given SelectedIndex 0 as its default, then locked to
            // DropDownList so users can pick only listed values.
            cmbAddTo.Items.Add("None");
            cmbAddTo.Items.Add("Header");
            cmbAddTo.Items.Add("Query Params");
            cmbAddTo.SelectedIndex = 0;
            cmbAddTo.DropDownStyle = ComboBoxStyle.DropDownList;

            cmbDataSendingFormat.Items.Add("Body");
            cmbDataSendingFormat.Items.Add("Query String (Query Params)");
            cmbDataSendingFormat.SelectedIndex = 0;
            cmbDataSendingFormat.DropDownStyle = ComboBoxStyle.DropDownList;

            cmbContentType.Items.Add("JSON");
            cmbContentType.Items.Add("JSON ARRAY");
            cmbContentType.Items.Add("XML");
            cmbContentType.Items.Add("Text");
            cmbContentType.Items.Add("HTML");
            cmbContentType.Items.Add("JavaScript");
            cmbContentType.SelectedIndex = 0;
            cmbContentType.DropDownStyle = ComboBoxStyle.DropDownList;

            cmbAuthorizationAuthType.Items.Add("No Auth");
            cmbAuthorizationAuthType.Items.Add("Basic Auth");
            cmbAuthorizationAuthType.Items.Add("Bearer Token");
            cmbAuthorizationAuthType.Items.Add("API Key");
            cmbAuthorizationAuthType.SelectedIndex = 0;
            cmbAuthorizationAuthType.DropDownStyle = ComboBoxStyle.DropDownList;

            // POST is the only method offered, so cmbMethod has just one value to match whatever
            // Type text LoadData copies in.
            cmbMethod.Items.Add("POST");
            cmbMethod.SelectedIndex = 0;
            cmbMethod.DropDownStyle = ComboBoxStyle.DropDownList;

            // Punch mode choices; LoadData later sets its Text from the cmbPunchMode column.
            cmbPunchMode.Items.Add("IN");
            cmbPunchMode.Items.Add("OUT");
            cmbPunchMode.Items.Add("IN_OUT");
            cmbPunchMode.SelectedIndex = 0;
            cmbPunchMode.DropDownStyle = ComboBoxStyle.DropDownList;

            cmbType.Items.Add("Text");
            cmbType.Items.Add("JavaScript");
            cmbType.Items.Add("JSON");
            cmbType.Items.Add("HTML");
            cmbType.Items.Add("XML");
            cmbType.SelectedIndex = 0;
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;

            // Runs after every list is filled, so stored values replace the index-0 defaults; if
            // no row is read, those defaults stay.
            LoadData();

            // Styling runs last, after the data load, and gives Close a different style from Send
            // and Save.
            ApplyTheme.ApplyCardStyleAll(btnSend);
            ApplyTheme.ApplyCardStyleAll(btnSave);
            ApplyTheme.ApplyCardStyleAllOrange(btnClose);
        }
        /// <summary>
        /// Public so it can be called again to refresh the controls. Every step sits in a try with
        /// an empty catch, so a failed query or a missing column never reaches the caller and
        /// simply leaves the controls as they were.
        /// </summary>
        public void LoadData()
        {
            try
            {
                // Stays null if the chosen query throws; the row copy below then does nothing.
                DataTable settings = null;
                // Only the exact text "MS ACCESS" picks the Access path; any other dbtype value,
                // including an empty one, uses the Database helper.
                if (Database.dbtype == "MS ACCESS")
                {
                    try
                    {
                        // settings keeps whatever this count query returns; the table itself is
                        // read only when this call gives back null.
                        string q = @" SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Api_TableName' ";
                        settings = AccessDataBase.GetDataTable(q);
                        // A non-null result from the count query is kept as settings, and the copy
                        // below then reads its first row by column name.
                        if (settings == null)
                        {
                            settings = AccessDataBase.GetDataTable(" SELECT * FROM Api_TableName ");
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
                        // Reads every row of Api_TableName through the Database helper with the
                        // _WF_APPLICATION argument.
                        settings = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " SELECT * FROM Api_TableName ");
                    }
                    catch (Exception ex)
                    {
                    }
                }
                try
                {
                    // An empty or null table leaves the controls untouched; only Rows[0] is ever
                    // read, so any extra rows are ignored.
                    if (settings != null && settings.Rows.Count > 0)
                    {
                        // Columns are read by name in this order. If one is missing, the indexer
                        // throws, the inner catch stops the copy, and controls already set keep
                        // their new values while the rest keep their defaults.
                        txtURL.Text = settings.Rows[0]["Url"].ToString();
                        cmbMethod.Text = settings.Rows[0]["Type"].ToString();
                        // Only the exact text "False" clears a box. "True", "0", "false" in lower
                        // case, or a DBNull (whose ToString is empty) all leave it checked.
                        chkDevicesId.Checked = settings.Rows[0]["DevicesId"].ToString() == "False" ? false : true;
                        chktxtempcode.Checked = settings.Rows[0]["EmpCode"].ToString() == "False" ? false : true;
                        chkEnrollmentId.Checked = settings.Rows[0]["EnrollmentId"].ToString() == "False" ? false : true;
                        chkPunchMode.Checked = settings.Rows[0]["PunchMode"].ToString() == "False" ? false : true;
                        chkSerialNo.Checked = settings.Rows[0]["SerialNo"].ToString() == "False" ? false : true;
                        chkPunchDateAndTime.Checked = settings.Rows[0]["PunchDateAndTime"].ToString() == "False" ? false : true;
                        chkPunchDate.Checked = settings.Rows[0]["PunchDate"].ToString() == "False" ? false : true;
                        chkSystemDate.Checked = settings.Rows[0]["SystemDate"].ToString() == "False" ? false : true;
                        txtDevicesId.Text = settings.Rows[0]["txtDevicesId"].ToString();
                        txtEmployeeCode.Text = settings.Rows[0]["txtEmployeeCode"].ToString();
                        txtEnrollmentId.Text = settings.Rows[0]["txtEnrollmentId"].ToString();
                        // Assigned through Text rather than SelectedIndex, so the stored string is
                        // matched against the IN, OUT and IN_OUT items filled in Load.
                        cmbPunchMode.Text = settings.Rows[0]["cmbPunchMode"].ToString();
                        txtSerialNo.Text = settings.Rows[0]["txtSerialNo"].ToString();
                        txtPunchDateAndTime.Text = settings.Rows[0]["txtPunchDateAndTime"].ToString();
                        txtPunchDate.Text = settings.Rows[0]["txtPunchDate"].ToString();
                        txtSystemDate.Text = settings.Rows[0]["txtSystemDate"].ToString();
                        txtFormatPDT.Text = settings.Rows[0]["txtFormatPDT"].ToString();
                        txtFormatPD.Text = settings.Rows[0]["txtFormatPD"].ToString();
                        chkParams1.Checked = settings.Rows[0]["Params1"].ToString() == "False" ? false : true;
                        txtParamsKey1.Text = settings.Rows[0]["ParamsKey1"].ToString();
                        txtParamsValue1.Text = settings.Rows[0]["ParamsValue1"].ToString();
                        txtParamsDescription1.Text = settings.Rows[0]["ParamsDescription1"].ToString();
                        chkParams2.Checked = settings.Rows[0]["Params2"].ToString() == "False" ? false : true;
                        txtParamsKey2.Text = settings.Rows[0]["ParamsKey2"].ToString();
                        txtParamsValue2.Text = settings.Rows[0]["ParamsValue2"].ToString();
                        txtParamsDescription2.Text = settings.Rows[0]["ParamsDescription2"].ToString();
                        chkParams3.Checked = settings.Rows[0]["Params3"].ToString() == "False" ? false : true;
                        txtParamsKey3.Text = settings.Rows[0]["ParamsKey3"].ToString();
                        txtParamsValue3.Text = settings.Rows[0]["ParamsValue3"].ToString();
                        txtParamsDescription3.Text = settings.Rows[0]["ParamsDescription3"].ToString();
                        chkParams4.Checked = settings.Rows[0]["Params4"].ToString() == "False" ? false : true;
                        txtParamsKey4.Text = settings.Rows[0]["ParamsKey4"].ToString();
                        txtParamsValue4.Text = settings.Rows[0]["ParamsValue4"].ToString();
                        txtParamsDescription4.Text = settings.Rows[0]["ParamsDescription4"].ToString();
                        chkParams5.Checked = settings.Rows[0]["Params5"].ToString() == "False" ? false : true;
                        txtParamsKey5.Text = settings.Rows[0]["ParamsKey5"].ToString();
                        txtParamsValue5.Text = settings.Rows[0]["ParamsValue5"].ToString();
                        txtParamsDescription5.Text = settings.Rows[0]["ParamsDescription5"].ToString();
                        chkParams6.Checked = settings.Rows[0]["Params6"].ToString() == "False" ? false : true;
                        txtParamsKey6.Text = settings.Rows[0]["ParamsKey6"].ToString();
                        txtParamsValue6.Text = settings.Rows[0]["ParamsValue6"].ToString();
                        txtParamsDescription6.Text = settings.Rows[0]["ParamsDescription6"].ToString();
                        chkHeaders1.Checked = settings.Rows[0]["Headers1"].ToString() == "False" ? false : true;
                        txtHeadersKey1.Text = settings.Rows[0]["HeadersKey1"].ToString();
                        txtHeadersValue1.Text = settings.Rows[0]["HeadersValue1"].ToString();
                        txtHeadersDescription1.Text = settings.Rows[0]["HeadersDescription1"].ToString();
                        chkHeaders2.Checked = settings.Rows[0]["Headers2"].ToString() == "False" ? false : true;
                        txtHeadersKey2.Text = settings.Rows[0]["HeadersKey2"].ToString();
                        txtHeadersValue2.Text = settings.Rows[0]["HeadersValue2"].ToString();
                        txtHeadersDescription2.Text = settings.Rows[0]["HeadersDescription2"].ToString();
                        chkHeaders3.Checked = settings.Rows[0]["Headers3"].ToString() == "False" ? false : true;
                        txtHeadersKey3.Text = settings.Rows[0]["HeadersKey3"].ToString();
                        txtHeadersValue3.Text = settings.Rows[0]["HeadersValue3"].ToString();
                        txtHeadersDescription3.Text = settings.Rows[0]["HeadersDescription3"].ToString();
                        chkHeaders4.Checked = settings.Rows[0]["Headers4"].ToString() == "False" ? false : true;
                        txtHeadersKey4.Text = settings.Rows[0]["HeadersKey4"].ToString();
                        txtHeadersValue4.Text = settings.Rows[0]["HeadersValue4"].ToString();
                        txtHeadersDescription4.Text = settings.Rows[0]["HeadersDescription4"].ToString();
                        chkHeaders5.Checked = settings.Rows[0]["Headers5"].ToString() == "False" ? false : true;
                        txtHeadersKey5.Text = settings.Rows[0]["HeadersKey5"].ToString();
                        txtHeadersValue5.Text = settings.Rows[0]["HeadersValue5"].ToString();
                        txtHeadersDescription5.Text = settings.Rows[0]["HeadersDescription5"].ToString();
                        chkHeaders6.Checked = settings.Rows[0]["Headers6"].ToString() == "False" ? false : true;
                        txtHeadersKey6.Text = settings.Rows[0]["HeadersKey6"].ToString();
                        txtHeadersValue6.Text = settings.Rows[0]["HeadersValue6"].ToString();
                        txtHeadersDescription6.Text = settings.Rows[0]["HeadersDescription6"].ToString();
                        // Both radio buttons are set from their own columns in turn, with rdbRaw
                        // assigned after rdbNone.
                        rdbNone.Checked = settings.Rows[0]["BodyNone"].ToString() == "False" ? false : true;
                        rdbRaw.Checked = settings.Rows[0]["BodyRaw"].ToString() == "False" ? false : true;
                        cmbType.Text = settings.Rows[0]["BodyType"].ToString();
                        txtBodyDescription.Text = settings.Rows[0]["BodyDescription"].ToString();
                        txtPunchMode.Text = settings.Rows[0]["txtPunchMode"].ToString();
                        chkLastPunchDateAndTime.Checked = settings.Rows[0]["LastPunchDateAndTime"].ToString() == "False" ? false : true;
                        txtLastPunchDateAndTime.Text = settings.Rows[0]["txtLastPunchDateAndTime"].ToString();
                        txtFormatLPDT.Text = settings.Rows[0]["txtFormatLPDT"].ToString();
                        chkDeviceName.Checked = settings.Rows[0]["DeviceName"].ToString() == "False" ? false : true;
                        txtDeviceName.Text = settings.Rows[0]["txtDeviceName"].ToString();
                        // Active flag, read with the same rule: any stored value other than
                        // "False" checks it.
                        chkActive.Checked = settings.Rows[0]["chkActive"].ToString() == "False" ? false : true;
                        // The authorization type, content type, add-to and sending-format boxes
                        // all take their stored text, which replaces the index-0 choice made in
                        // Load.
                        cmbAuthorizationAuthType.Text = settings.Rows[0]["AuthorizationAuthType"].ToString();
                        cmbContentType.Text = settings.Rows[0]["ContentType"].ToString();
                        cmbAddTo.Text = settings.Rows[0]["AddTo"].ToString();
                        cmbDataSendingFormat.Text = settings.Rows[0]["DataSendingFormat"].ToString();
                        txtUserName.Text = settings.Rows[0]["txtUserName"].ToString();
                        txtPassword.Text = settings.Rows[0]["txtPassword"].ToString();
                        txtStoreValueText.Text = settings.Rows[0]["txtStoreValueText"].ToString();
                        // Last column copied; a failure on any earlier column means this box keeps
                        // whatever it held before.
                        txtArrayLength.Text = settings.Rows[0]["txtArrayLength"].ToString();
                    }
                }
                catch (Exception ex)
                {

                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
