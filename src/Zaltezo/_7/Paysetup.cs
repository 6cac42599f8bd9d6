/*
 * Declares the Windows Forms window Paysetup as a partial class that holds its controls as private
 * fields: a data grid, text boxes, labels, check boxes, radio buttons, group boxes, panels, tabs
 * and buttons. It also keeps a decimal empid shared by the whole type and a per-instance integer
 * ID. The constructor calls InitializeComponent and then Binddata, in that order.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Zaltezo._7
{
    public partial class Paysetup : Form
    {
        /// <summary>
        /// Static, so one value is shared by every Paysetup instance and by any code that reads
        /// Paysetup.empid. It is not reset when a new window is constructed, so it starts at 0 only
        /// until something assigns it.
        /// </summary>
        public static decimal empid = 0;
        private DataGridView Grid1;
        private TextBox textBox1;
        private TextBox txtpflimit;
        private TextBox txtesi;
        private TextBox txtdept;
        private Label lblPF_limit;
        private Label lblESI_P;
        private Label lblDepartment;
        private TextBox txtTdsper;
        private TextBox txtppf;
        private TextBox txtfname;
        private Label lblTDS_P;
        private Label lblPPF_P;
        private Label lblFather;
        private TextBox txtTdsAmount;
        private TextBox txtepf;
        private TextBox txtempname;
        private Label lblTDS;
        private Label lblEPF_P;
        private Label lblEmpname;
        private TextBox txtotrate;
        private Label lblOT_Rate;
        private TextBox txtpf;
        private Label lblPF_P;
        private TextBox txtempcode;
        private Label lblEmpCode;
        /// <summary>
        /// RdHrs, RdMonthly and RdDaywise are three separate radio buttons; which one is selected
        /// at a time depends on which container they are placed in.
        /// </summary>
        private RadioButton RdHrs;
        private RadioButton RdMonthly;
        private RadioButton RdDaywise;
        private CheckBox Showot;
        private TextBox txtesino;
        private TextBox txtpfno;
        /// <summary>
        /// There are five TxtFDed text boxes, numbered 1 to 5, and five txtded boxes, also numbered
        /// 1 to 5. The two prefixes differ in letter case.
        /// </summary>
        private TextBox TxtFDed4;
        private Label Label18;
        private Label Label17;
        private Label Label26;
        private TextBox TxtFDed2;
        private Label Label20;
        private TextBox TxtFDed5;
        private TextBox TxtFDed3;
        private Label Label25;
        private Label Label14;
        private TextBox TxtFDed1;
        private Label Label11;
        private TextBox txtded2;
        private Label Label15;
        private TextBox txtded1;
        private Label Label16;
        private Label Label23;
        private TextBox txtded3;
        private TextBox txtded5;
        private Label Label19;
        private Label Label24;
        private TextBox txtded4;
        /// <summary>
        /// ChkIsOt, ChkIsPf and ChkIsEsi each have ten check boxes, numbered 1 to 10. Two names
        /// break the casing pattern: ChkIsPF1 and CHkIsEsi7. Code that builds these names from a
        /// number must account for both.
        /// </summary>
        private CheckBox ChkIsOt10;
        private CheckBox ChkIsOt9;
        private CheckBox ChkIsPf10;
        private CheckBox ChkIsPf9;
        private CheckBox ChkIsOt7;
        private CheckBox ChkIsOt6;
        private CheckBox ChkIsOt5;
        private CheckBox ChkIsOt8;
        private CheckBox ChkIsOt3;
        private CheckBox ChkIsOt2;
        private CheckBox ChkIsPf8;
        private CheckBox ChkIsEsi10;
        private CheckBox ChkIsOt4;
        private CheckBox ChkIsPf7;
        private CheckBox ChkIsEsi9;
        private CheckBox ChkIsPf6;
        private CheckBox ChkIsPf5;
        private CheckBox ChkIsOt1;
        private CheckBox ChkIsPf3;
        private CheckBox ChkIsPf2;
        private CheckBox ChkIsEsi8;
        private CheckBox ChkIsPf4;
        private CheckBox CHkIsEsi7;
        private CheckBox ChkIsEsi6;
        private CheckBox ChkIsEsi5;
        /// <summary>
        /// txtadd1 to txtadd10 give ten text boxes, matching the count of each check-box set above.
        /// </summary>
        private TextBox txtadd9;
        private CheckBox ChkIsEsi3;
        private CheckBox ChkIsPF1;
        private TextBox txtadd10;
        private CheckBox ChkIsEsi2;
        private Label label10;
        private CheckBox ChkIsEsi4;
        private TextBox txtadd7;
        private TextBox txtadd8;
        private TextBox txtadd6;
        private Label label9;
        private TextBox txtadd4;
        private Label label7;
        private CheckBox ChkIsEsi1;
        private Label label6;
        private Label label5;
        private TextBox txtadd2;
        private Label label3;
        private TextBox txtadd5;
        private Label label8;
        private TextBox txtadd3;
        private Label label4;
        private Label label2;
        private TextBox txtadd1;
        private Label Label1;
        /// <summary>
        /// Despite its txt prefix, this field is a CheckBox, not a TextBox.
        /// </summary>
        private CheckBox txtpflimitCheck;
        private Panel panel1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private GroupBox groupBox1;
        private GroupBox lblTitle;
        private GroupBox lblemployeeDetails;
        private GroupBox lblEmpSalDetails;
        private GroupBox groupBox2;
        private GroupBox label14sds;
        private GroupBox label20asa;
        private Button btnDelete;
        private Button btnClose;
        private Button btn_Save;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TextBox txtSearchDesig;
        private TextBox txtSearchDept;
        private TextBox txtsearchcode;
        private Panel panel2;
        private Label label12;
        private Panel panel3;
        private Label label13;
        private Panel panel4;
        private Label label21;
        private Label label28;
        private Label label27;
        private Label label22;
        /// <summary>
        /// Instance field, unlike empid, so each window starts with its own ID of 0.
        /// </summary>
        private int ID = 0;
        /// <summary>
        /// Starts null. It is typed as a System.ComponentModel container for the form's components.
        /// </summary>
        private IContainer components = null;
        public Paysetup()
        {
            // Runs first, so any controls it assigns already exist when Binddata uses them.
            // Calling Binddata earlier would read fields that are still null.
            InitializeComponent();
            Binddata();
        }
    }
}
