/*
 * Builds a salary report request from a month picker and five linked checked lists (company,
 * branch, department, designation, employee), then either writes a CSV of paid salary rows or
 * opens a report viewer chosen by language. Load checks the user's rights, fills the lists and
 * pre-filters the employees. After that, radio and list events rebuild the static qry1 to qry4 SQL
 * pieces and requery the lists that depend on the one that changed. Most queries are plain SQL
 * text sent to AccessDataBase when Database.dbtype is "MS ACCESS", and otherwise to Database in
 * SQL Server syntax with a dbo prefix. Show Report stores the chosen employee ids, the month, the
 * year and the report name in shared places before it exports or opens a viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using DoNetDrive.Common;
using TelreVo;
using System.Linq;
using System.IO;
namespace Zaltezo._7
{
    /// <summary>
    /// A WinForms dialog. The constructor loads no data, so all database work starts in
    /// SalaryReport_Load and in the event handlers.
    /// </summary>
    public class SalaryReport : Form
    {
        /// <summary>
        /// Static and reset to a zero TimeSpan each time a SalaryReport loads, so one reset is seen
        /// by every instance.
        /// </summary>
        public static TimeSpan totaltime;
        public static TimeSpan totaltime1;
        /// <summary>
        /// qry1 to qry4 hold SQL text pieces that Load, fillemployee, fillemployeeDesig, fillBranch
        /// and Filldepartment each write before joining them into a WHERE clause. Because the
        /// fields are static, every open SalaryReport shares them, so each method assigns the
        /// pieces it reads rather than relying on earlier values.
        /// </summary>
        public static string qry1;
        public static string qry2;
        public static string qry3;
        /// <summary>
        /// qry4 serves several roles: a DesigId filter in fillemployee and fillemployeeDesig, the
        /// always-true "e.empid=e.empid " clause in Load, and the pipe-separated list of chosen
        /// employee ids in btn_ShowReport_Click.
        /// </summary>
        public static string qry4 ="";

        private Label lblMessage;
        private DateTimePicker txtdate;
        private Label lblSelectMonth;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        /// <summary>
        /// Department list. Items are DataRowViews, and column 0 (the department id) is the value
        /// every filter reads.
        /// </summary>
        private CheckedListBox chkdepartmentlist;
        /// <summary>
        /// This list holds branches. Load, fillBranch and SelectAllCommany_CheckedChanged bind
        /// branch rows to it, and column 0 (the branch id) feeds the BranchID filters.
        /// </summary>
        private CheckedListBox Chkshiftlist;
        /// <summary>
        /// Allshift1 is the "Few Branch" option and Allshift is "All Branch". They sit in the same
        /// panel, so checking one unchecks the other and raises CheckedChanged on both.
        /// </summary>
        private RadioButton Allshift1;
        private RadioButton Allshift;
        private Panel panel1_Company;
        private CheckBox checkBox1;
        private CheckedListBox chkcompanylist;
        private RadioButton FewCompany;
        private RadioButton SelectAllCommany;
        private Panel panel2_SelectionBy_Title;
        private TextBox txtSearchEmployee;
        private Button btnClose;
        private Button btn_ShowReport;
        /// <summary>
        /// optfewDesignation ("Few Department") and AllDesignation ("All Department") control the
        /// department list, not the designation list.
        /// </summary>
        private RadioButton optfewDesignation;
        private RadioButton AllDesignation;
        private Panel panel5_Department;
        private CheckBox checkBox4;
        private CheckedListBox ChkDesignationList;
        /// <summary>
        /// optFewEmployee0 ("Few Designation") and RadioButton1 ("All Designation") control
        /// ChkDesignationList, and both are wired to RadioButton1_CheckedChanged.
        /// </summary>
        private RadioButton optFewEmployee0;
        private RadioButton RadioButton1;
        private Panel panel6_Designation;
        private CheckBox checkBox5;
        /// <summary>
        /// Employee list. Column 0 is empid and column 1 is the display text built by whichever
        /// query bound it last.
        /// </summary>
        private CheckedListBox chkemployeelist;
        private RadioButton optFewEmployee;
        private RadioButton optAllemployee;
        private Panel panel7_Employee;
        private Panel panel2_SelectionBy;
        private Panel panel4_Branch;
        /// <summary>
        /// Report choices. btn_ShowReport_Click copies the name of the checked one into
        /// GlobalVariable.ReportName.
        /// </summary>
        private RadioButton RdpayslipV;
        private RadioButton Overtime;
        private RadioButton Rdpayslip;
        private RadioButton RdMonthlyStatement;
        private RadioButton RdPfStatement;
        private RadioButton RdEsi;
        private GroupBox lblSelectReport;
        private GroupBox lblSelectionby;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Panel panel3;
        private Panel panel4;
        private GroupBox groupBox1;
        private Label label19;
        /// <summary>
        /// Salary mode filter, used only by the CSV export. "All Record" turns the filter off, and
        /// any other text, typed or picked, is matched against Mst_Employee.SalaryMode.
        /// </summary>
        private ComboBox cbosalarymode;
        /// <summary>
        /// When checked, Show Report takes the CSV export path instead of opening a report viewer.
        /// </summary>
        private RadioButton radioButton2;
        /// <summary>
        /// Destination of the CSV. ".csv" is appended to whatever file name this dialog returns.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        private IContainer components = null;

        /// <summary>
        /// Only creates the controls. The lists stay empty until the Load event runs.
        /// </summary>
        public SalaryReport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Closes the form but, unlike btnClose_Click, leaves Database.formname unchanged.
        /// </summary>
        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Live name search for the employee list. Each keystroke runs one query that lists active
        /// employees in the permitted branches whose name matches the typed text, and binds the
        /// result to chkemployeelist.
        /// </summary>
        private void txtSearchEmployee_TextChanged(object sender, EventArgs e)
        {
            // The search only applies in Few Employee mode. In All Employee mode typing changes
            // nothing.
            if (optFewEmployee.Checked)
            {
                string Branchid = "";
               
                if (Database.Branch_Per != null)
                {

                    Branchid = Database.Branch_Per.ToString();
                    int p = Branchid.Length;
                    // An empty Branch_Per becomes "0" so that the in(...) list has at least one
                    // value.
                    if (Branchid.Length == 0)
                    {
                        Branchid = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                DataTable dtemplyoee;
                // Doubling apostrophes keeps a name that contains one inside the quoted LIKE
                // pattern instead of ending the string early.
                string searchtext = txtSearchEmployee.Text.Replace("'", "''");
                // The Access text joins strings with & and has no dbo prefix. The SQL Server text
                // uses +, LOWER and dbo. Both return the id as column 0 and a display name as
                // column 1.
                if (Database.dbtype == "MS ACCESS")
                {
                    // In the pattern '%text_%_%', each _ needs exactly one character, so a match
                    // needs at least two characters after the typed text. For example, typing "An"
                    // matches "Anna" (An, then n, then a) but not "Ann".
                    string empcmd = "Select empid , Empname &' '& Empcode as Empname from mst_employee where active=1  and len(ReginDate)<6 and branchid in(" + Branchid + ") and EmpName like '%" + searchtext + "_%_%'  Order By Empname";
                    dtemplyoee = AccessDataBase.GetDataTable(empcmd);
                }
                else
                {
                    dtemplyoee = Database.ExecuteTextDataTable(Database.constr, "Select empid, LOWER(empname) +'('+Empcode +')'   as Empname   from dbo.mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + Branchid + ") and EmpName like '%" + searchtext + "_%_%'   Order By Empname");
                }
                // The list is rebound only when rows come back and the box is not empty. A search
                // with no hits, or clearing the box, leaves the previous results showing.
                if (dtemplyoee.Rows.Count > 0 && txtSearchEmployee.Text.ToString().Length > 0)
                {
                    chkemployeelist.DataSource = dtemplyoee;
                    // Binding by column position makes item[0] the empid that btn_ShowReport_Click
                    // later reads from the checked rows.
                    chkemployeelist.DisplayMember = dtemplyoee.Columns[1].ToString();
                    chkemployeelist.ValueMember = dtemplyoee.Columns[0].ToString();
                }

            }
            else
            {

            }
        }

        private void txtSearchEmployee_MouseEnter(object sender, EventArgs e)
        {

        }

        private void txtSearchEmployee_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears Database.formname before closing, which the picture-box close handler does not
        /// do.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            Database.formname = "";
            Close();

        }

        /// <summary>
        /// Keeps the form open only for users whose rights list contains 36. The list is the "per"
        /// column of the user's Mst_user row, or a fixed list when uid is "emp". Any failure while
        /// reading it also closes the form.
        /// </summary>
        private void CheckRights()
        {
            DataTable dtper;
            string rights = "";
            try
            {
                // A null uid makes ToString throw a NullReferenceException, which the catch below
                // turns into Close.
                if ( Database.uid.ToString() != "emp")
                {
                    if (Database.dbtype == "MS ACCESS")
                        dtper = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());
                    else
                        dtper = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim());
                    // If no Mst_user row exists for the id, Rows[0] throws and the catch closes
                    // the form.
                    rights = dtper.Rows[0]["per"].ToString();
                }
                else
                {
                    // This fixed list holds no 36, so for "emp" hasRight stays false and the form
                    // closes.
                    rights = "21,42,43,52,27";
                }
                string entry = "";
                int requiredRight = 36;
                bool hasRight = false;
                // Entries are compared as each comma is reached, and the last one after the loop.
                // So "21,36," and "21,36" both test 21 and 36.
                foreach (char c in rights)
                {
                    if (c.ToString() == ",")
                    {
                        int rightId;
                        // TryParse skips empty or non-numeric entries, so ",," or "x" in the list
                        // is simply not matched.
                        if (int.TryParse(entry, out rightId) && requiredRight == rightId)
                        {
                            hasRight = true;
                        }
                        entry = "";
                    }
                    else
                    {
                        // Trim turns a space into an empty string, so whitespace is dropped: "21,
                        // 36" builds the entries "21" and "36" and matches 36.
                        entry = entry + c.ToString().Trim();
                    }
                }
                int lastRightId;
                if (int.TryParse(entry, out lastRightId) && requiredRight == lastRightId)
                {
                    hasRight = true;
                }
                if (hasRight == false)
                {
                   
                    Close();
                }

            }
            catch (Exception)
            {
                Close();
            }
        }

        /// <summary>
        /// Loads Language\&lt;Database.language&gt;.xml from the entry assembly's folder into a
        /// DataSet and copies the first row of its SalaryFReport table into control captions, one
        /// column per control name. Any failure, such as a missing file, table or column, is
        /// swallowed. Captions set before the failing column keep the new text, and the rest keep
        /// their designer text.
        /// </summary>
        private void SetLanguage()
        {
            try
            {
                string Path = Database.language.ToString().Trim();
                string str = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "Language\\" + Path + ".xml");
                System.Xml.XmlTextReader XmlRdr = new System.Xml.XmlTextReader(str);
                DataSet DS = new DataSet();
                DS.ReadXml(XmlRdr);
                XmlRdr.Close();
                // A file whose tables include none named SalaryFReport passes this check, but
                // Tables["SalaryFReport"] is then null and the next line throws into the empty
                // catch.
                if (DS.Tables.Count != 0)
                {
                    lblSelectionby.Text = DS.Tables["SalaryFReport"].Rows[0]["lblSelectionby"].ToString();
                    lblSelectMonth.Text = DS.Tables["SalaryFReport"].Rows[0]["lblSelectMonth"].ToString();
                    lblSelectReport.Text = DS.Tables["SalaryFReport"].Rows[0]["lblSelectReport"].ToString();
                    RdMonthlyStatement.Text = DS.Tables["SalaryFReport"].Rows[0]["RdMonthlyStatement"].ToString();
                    Rdpayslip.Text = DS.Tables["SalaryFReport"].Rows[0]["Rdpayslip"].ToString();
                    RdPfStatement.Text = DS.Tables["SalaryFReport"].Rows[0]["RdPfStatement"].ToString();
                    RdEsi.Text = DS.Tables["SalaryFReport"].Rows[0]["RdEsi"].ToString();
                    Overtime.Text = DS.Tables["SalaryFReport"].Rows[0]["Overtime"].ToString();
                    RdpayslipV.Text = DS.Tables["SalaryFReport"].Rows[0]["RdpayslipV"].ToString();
                    btn_ShowReport.Text = DS.Tables["SalaryFReport"].Rows[0]["btn_ShowReport"].ToString();
                    btnClose.Text = DS.Tables["SalaryFReport"].Rows[0]["btnClose"].ToString();
                    SelectAllCommany.Text = DS.Tables["SalaryFReport"].Rows[0]["SelectAllCommany"].ToString();
                    FewCompany.Text = DS.Tables["SalaryFReport"].Rows[0]["FewCompany"].ToString();
                    checkBox1.Text = DS.Tables["SalaryFReport"].Rows[0]["checkBox1"].ToString();
                    Allshift.Text = DS.Tables["SalaryFReport"].Rows[0]["Allshift"].ToString();
                    Allshift1.Text = DS.Tables["SalaryFReport"].Rows[0]["Allshift1"].ToString();
                    checkBox2.Text = DS.Tables["SalaryFReport"].Rows[0]["checkBox2"].ToString();
                    AllDesignation.Text = DS.Tables["SalaryFReport"].Rows[0]["AllDesignation"].ToString();
                    optfewDesignation.Text = DS.Tables["SalaryFReport"].Rows[0]["optfewDesignation"].ToString();
                    checkBox3.Text = DS.Tables["SalaryFReport"].Rows[0]["checkBox3"].ToString();
                    RadioButton1.Text = DS.Tables["SalaryFReport"].Rows[0]["RadioButton1"].ToString();
                    optFewEmployee0.Text = DS.Tables["SalaryFReport"].Rows[0]["optFewEmployee0"].ToString();
                    checkBox4.Text = DS.Tables["SalaryFReport"].Rows[0]["checkBox4"].ToString();
                    optAllemployee.Text = DS.Tables["SalaryFReport"].Rows[0]["optAllemployee"].ToString();
                    optFewEmployee.Text = DS.Tables["SalaryFReport"].Rows[0]["optFewEmployee"].ToString();
                    checkBox5.Text = DS.Tables["SalaryFReport"].Rows[0]["checkBox5"].ToString();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs the form's setup in order: position, captions, a title override for some languages,
        /// the month picker, the rights check, the lookup lists, and finally the first employee
        /// query.
        /// </summary>
        private void SalaryReport_Load(object sender, EventArgs e)
        {
            this.Top = 100;
            SetLanguage();

            // These fixed titles are applied after SetLanguage and so override any file captions
            // for label1, the window title and radioButton2. Languages not listed keep the file or
            // designer text, and the two Chinese settings only change label1 and the title.
            if (Database.language.ToString() == "Simplified Chinese")
            {
                this.Text = "薪资报告";
                label1.Text = "薪资报告";
            }
            else
            {
                if (Database.language.ToString() == "Traditional Chinese")
                {
                    label1.Text = "薪资报告";
                    this.Text = "薪资报告";
                }
                else if (Database.language.ToString() == "Portuguese")
                {
                    label1.Text = "Selecionar relatório";
                    this.Text = "Relatório de Salário";
                    radioButton2.Text = "Declaração de Salário em CSV";
                }
                else if (Database.language.ToString() == "vietnamese")
                {
                    label1.Text = "Chọn báo cáo";
                    this.Text = "Báo cáo lương";
                    radioButton2.Text = "Bảng sao kê lương trong CSV";
                }
              
                else if (Database.language.ToString() == "Spanish")
                {
                    label1.Text = "Seleccionar informe";
                    this.Text = "Informe de salario";
                    radioButton2.Text = "Hoja de salario en CSV";
                }
                else if (Database.language.ToString() == "English")
                {
                    label1.Text = "Select Report";
                    this.Text = "Salary Report";
                    radioButton2.Text = "Salary Statement In CSV";
                }

            }

            totaltime = TimeSpan.Parse("00:00:00");
            totaltime1 = TimeSpan.Parse("00:00:00");
            // Starts the picker on the current month in its MM/yyyy format. Only the month and
            // year are read later.
            txtdate.Text = txtdate.Text = DateTime.Now.ToString("MM/yyyy");
            // Calling Close does not return from this handler, so after a failed rights check the
            // lookups below still run before the form closes.
            CheckRights();
            // With no logged-in user the login form is opened and none of the lists are filled.
            if (Database.uid == null)
            {
                oldLogin frmhome = new oldLogin();
                frmhome.Show();
            }
            else
            {
                string companyIds = "";
                // When Company_Per is empty the company list stays unbound, and the company loops
                // later see no items.
                if (Database.Company_Per.ToString().Length > 0)
                {
                    companyIds = Database.Company_Per.ToString();

                    DataTable dt3;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // An already open cn1 is closed and reopened before this query. A closed
                        // connection is left closed and handled by GetDataTable.
                        if (AccessDataBase.cn1.State == ConnectionState.Open)
                        { AccessDataBase.cn1.Close(); AccessDataBase.cn1.Open(); }
                        dt3 = AccessDataBase.GetDataTable("Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");
                    }
                    else
                    {
                        dt3 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct CompanyId,Companyname from dbo.Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");
                    }

                    chkcompanylist.DataSource = dt3;
                    chkcompanylist.DisplayMember = dt3.Columns[1].ToString();
                    chkcompanylist.ValueMember = dt3.Columns[0].ToString();

                }

                string Branchid = "";
                if (Database.Branch_Per != null)
                {

                    Branchid = Database.Branch_Per.ToString();
                    int p = Branchid.Length;
                    if (Branchid.Length == 0)
                    {
                        Branchid = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                    Branchid = "0";
                }
                // SQL Server form of the branch query. The Access branch below builds the same
                // text without the dbo prefix.
                string dt1str = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + Branchid + ") Order By  Branch_Name ";

                DataTable dt1;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt1 = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from Mst_Branch where BranchId in(" + Branchid + ") Order By  Branch_Name ");
                }
                else
                {
                    dt1 = Database.ExecuteTextDataTable(Database.constr, dt1str);
                }
                // The branch rows go into Chkshiftlist, the list every BranchID filter reads.
                Chkshiftlist.DataSource = dt1;
                Chkshiftlist.DisplayMember = dt1.Columns[1].ToString();
                Chkshiftlist.ValueMember = dt1.Columns[0].ToString();

                DataTable dt2;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt2 = AccessDataBase.GetDataTable("Select Deptid,Dept_Name from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + Branchid + ")) order by Dept_Name");
                }
                else
                {
                    // On SQL Server "Select Distinct *" is bound by position, so Mst_Department's
                    // first two columns must be the id and the name. The Access text names Deptid
                    // and Dept_Name explicitly.
                    dt2 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + Branchid + ")) order by Dept_Name");
                }
                chkdepartmentlist.DataSource = dt2;
                chkdepartmentlist.DisplayMember = dt2.Columns[1].ToString();
                chkdepartmentlist.ValueMember = dt2.Columns[0].ToString();

                DataTable dt4;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt4 = AccessDataBase.GetDataTable("Select Desigid,Desig_Name from mst_designation  order by Desig_name");
                }
                else
                {
                    // Also bound by position: the designation id must be the first column of
                    // mst_designation and the name the second.
                    dt4 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_designation  order by Desig_name");
                }

                ChkDesignationList.DataSource = dt4;
                ChkDesignationList.DisplayMember = dt4.Columns[1].ToString();
                ChkDesignationList.ValueMember = dt4.Columns[0].ToString();
                
                qry1 = "";
                qry2 = "";
                qry3 = "";
                // With the designer default of All Employee, the list is disabled so the user
                // cannot tick individual employees. optFewEmployee_CheckedChanged enables it
                // again.
                if (optFewEmployee.Checked)
                {
                    chkemployeelist.Enabled = true;
                }
                if (optAllemployee.Checked)
                {
                    chkemployeelist.Enabled = false;
                    foreach (DataRowView items in chkemployeelist.Items)
                    {
                    }
                }
                // The designer checks All Company, All Branch and All Department by default, so on
                // a first load these three branches produce empty qry1 to qry3.
                if (FewCompany.Checked)
                {
                    qry1 = "companyid in(";
                    foreach (DataRowView item in chkcompanylist.CheckedItems)
                    {
                        qry1 = qry1 + item[0].ToString() + ",";
                    }
                    // Remove drops the trailing comma before the bracket closes the list. For
                    // example, "companyid in(3,5," becomes "companyid in(3,5", then "companyid
                    // in(3,5)".
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                else
                {
                    qry1 = "";
                }
                if (Allshift1.Checked)
                {
                    qry2 = "and BranchID in(";
                    foreach (DataRowView item in Chkshiftlist.CheckedItems)
                    {
                        qry2 = qry2 + item[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                else
                {
                    qry2 = "";
                }
                if (optfewDesignation.Checked)
                {
                    qry3 = "and deptid in(";
                    foreach (DataRowView item in chkdepartmentlist.CheckedItems)
                    {
                        qry3 = qry3 + item[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "";
                }
                qry4 = "";
                // When no filter piece was built, qry4 becomes an always-true condition so the
                // text after the final "and" is still valid. For example, the query then ends "...
                // branchid in(1,2) and e.empid=e.empid  Order By Empname".
                if (qry1.Length == 0 && qry2.Length == 0 && qry3.Length == 0)
                {
                    qry4 = "e.empid=e.empid ";
                }
                // A failing employee query is swallowed, and the employee list then stays empty.
                try
                {
                    DataTable dt;
                    if (Database.Branch_Per != null)
                    {

                        Branchid = Database.Branch_Per.ToString();
                        int p = Branchid.Length;
                        if (Branchid.Length == 0)
                        {
                            Branchid = "0";
                        }
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                    }
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Only employees with a matching salary detail row are listed, because of
                        // the join on empid. The Access table name is Mst_SalaryDetails and the
                        // SQL Server name is Mst_SalaryDetail.
                        dt = AccessDataBase.GetDataTable("Select e.empid,Lcase(empname) +'('+Empcode +')'   as Empname   from mst_employee  e ,Mst_SalaryDetails s where active=1  and e.empid=s.empid and len(ReginDate)<1 and branchid in(" + Branchid + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database.constr, "Select e.empid,LOWER(empname) +'('+Empcode +')'   as Empname   from dbo.mst_employee  e ,dbo.Mst_SalaryDetail s where active=1  and e.empid=s.empid and len(ReginDate)<1 and branchid in(" + Branchid + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    chkemployeelist.DataSource = dt;
                    chkemployeelist.DisplayMember = dt.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt.Columns[0].ToString();
                }
                catch (Exception)
                {
                }
            }

        }
                   
        /// <summary>
        /// Prepares and launches the chosen report. It first ensures the bank columns on
        /// Mst_Employee, then records the chosen employees, month, year and report name. After that
        /// it either exports the CSV or opens the report viewer for the current language.
        /// </summary>
        private void btn_ShowReport_Click(object sender, EventArgs e)
        {
            string qry;
            string qry2;

            if (Database.dbtype == "MS ACCESS")
            {
                qry = "  alter table Mst_Employee Add   bankName  Nvarchar(255),BankAc_number Nvarchar(100), Bank_Ifsc_Code Nvarchar(100),SalaryMode  Nvarchar(50)";
                AccessDataBase.InsertData(qry);
            }
            else
            {
                // On SQL Server the alter runs inside an empty catch, so a failure, for example
                // when the columns already exist, does not stop the report. It runs on
                // Database._WF_APPLICATION rather than Database.constr.
                qry2 = "  alter table Mst_Employee Add   bankName  Nvarchar(255),BankAc_number Nvarchar(100), Bank_Ifsc_Code Nvarchar(100),SalaryMode  Nvarchar(50)";
                try
                {
                    Database.ExecuteText(Database._WF_APPLICATION, qry2);
                }
                catch (Exception)
                {
                }
            }

            // Month and year are plain unpadded numbers: March 2017 gives "3" and "2017".
            string monthno = txtdate.Value.Month.ToString();
            string yearno = txtdate.Value.Year.ToString();
            qry4 = "";
            string temqry = "";
            string tempqry1 = "";
            // qry4 is reused here as a pipe-separated id list with a trailing pipe. In Few
            // Employee mode only the checked rows count, so ids 4 and 9 give "4|9|". Otherwise
            // every listed employee is included, ticked or not.
            if (optFewEmployee.Checked)
            {

                qry4 = "";
                foreach (DataRowView item in chkemployeelist.CheckedItems)
                {
                    qry4 = qry4 + item[0].ToString() + "|";
                }
            }
            else
            {
                qry4 = "";
                foreach (DataRowView item in chkemployeelist.Items)
                {
                    qry4 = qry4 + item[0].ToString() + "|";
                }
            }

            // Users whose utype is "emp" always go through InsertEmpId with the pipe list,
            // whatever the database type.
            if (Database.utype.ToString() == "emp")
            {
                TelreVo.BusinessObject.InsertEmpId(qry4);
            }
            else
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    // Temp_EmpId is emptied first so ids from an earlier run cannot join into this
                    // report. The CSV queries below join temp_empid on empid.
                    string deleteqry = "Delete From Temp_EmpId";
                    AccessDataBase.InsertData(deleteqry);
                    if (optFewEmployee.Checked)
                    {
                        // One INSERT per employee, with the same checked-versus-all choice used
                        // for the pipe list above.
                        foreach (DataRowView item1 in chkemployeelist.CheckedItems)
                        {

                            string fact = "Insert Into [Temp_EmpId] (EmpID) Values (" + item1[0].ToString() + ")";
                            AccessDataBase.InsertData(fact);

                        }
                    }
                    else
                    {
                        foreach (DataRowView item1 in chkemployeelist.Items)
                        {

                            string fact = "Insert Into [Temp_EmpId] (EmpID) Values (" + item1[0].ToString() + ")";
                            AccessDataBase.InsertData(fact);

                        }
                    }
                }
                else
                {
                    TelreVo.BusinessObject.InsertEmpId(qry4);

                }
            }

            // rptfrdt receives the month number and rpttodt the year, both as strings.
            Database.rptfrdt = monthno;
            Database.rpttodt = yearno;
            // Each check overwrites ReportName, so if several were checked the last one tested
            // wins. When only radioButton2 is checked, none of these run and ReportName keeps
            // whatever value it already held.
            if (RdMonthlyStatement.Checked)
            {
                GlobalVariable.ReportName = "RdMonthlyStatement";
            }
            if (Rdpayslip.Checked)
            {
                GlobalVariable.ReportName = "Rdpayslip";
            }
            if (RdpayslipV.Checked)
            {
                GlobalVariable.ReportName = "RdpayslipV";
            }
            if (RdPfStatement.Checked)
            {
                GlobalVariable.ReportName = "RdPfStatement";
            }
            if (RdEsi.Checked)
            {
                GlobalVariable.ReportName = "RdEsi";
            }
            if (Overtime.Checked)
            {
                GlobalVariable.ReportName = "Overtime";
            }
            if (radioButton2.Checked)
            {
                DataTable dtF = null;
                // Apostrophes are doubled because the mode is placed inside a quoted SQL string.
                string salarymode = cbosalarymode.Text.Trim().Replace("'", "''");
                if (Database.dbtype == "MS ACCESS")
                {
                    string str = "";
                    if (cbosalarymode.Text.Trim() == "All Record")
                    {
                        // Salary_Date is today's date as dd-MMM-yyyy, not the chosen month. The
                        // chosen month and year only filter MonthNo and YearNo, and the join to
                        // temp_empid limits rows to the ids stored above.
                        str = @" SELECT a.empcode as Employee_Code, a.EmpName  as Name ,Branch_Names as Branch_Name,Dept_Names as Department,Desig_names as Designation, NetPay as Amt ,a.SalaryMode as Paymode ,'" + DateTime.Now.ToString("dd-MMM-yyyy") + "' as Salary_Date, a.bankName , a.BankAc_number as Account_Number, a.Bank_Ifsc_Code as  IFSC ,'' as PayableLocation,'' as PrintLocation,a.phoneno as Bene_Mobile_N,a.Emailaddress as Bene_Email_ID, 'SALARY' as  Remarks FROM Mst_Employee a, Tran_PaidSalaryDetail b, Mst_Designation c, Mst_Department d, Mst_SalaryDetails e, Mst_company f, temp_empid  te WHERE  a.desigid = c.desigid and a.deptid = d.deptid  and a.empid = b.empid and a.empid = e.empid and a.companyid = f.companyid  and a.empid = te.empid and [MonthNo] = " + txtdate.Value.Month + " And  [YearNo] =  " + txtdate.Value.Year + " order by a.empcode";
                    }
                    else
                    {
                        str = @" SELECT a.empcode as Employee_Code, a.EmpName  as Name ,Branch_Names as Branch_Name,Dept_Names as Department,Desig_names as Designation, NetPay as Amt ,a.SalaryMode as Paymode ,'" + DateTime.Now.ToString("dd-MMM-yyyy") + "' as Salary_Date, a.bankName ,a.BankAc_number as Account_Number,a.Bank_Ifsc_Code as  IFSC ,'' as PayableLocation,'' as PrintLocation,a.phoneno as Bene_Mobile_N,a.Emailaddress as Bene_Email_ID, 'SALARY' as  Remarks FROM Mst_Employee a, Tran_PaidSalaryDetail b, Mst_Designation c, Mst_Department d, Mst_SalaryDetails e, Mst_company f, temp_empid  te WHERE  a.SalaryMode='" + salarymode + "' and  a.desigid = c.desigid and a.deptid = d.deptid  and a.empid = b.empid and a.empid = e.empid and a.companyid = f.companyid  and a.empid = te.empid and [MonthNo] = " + txtdate.Value.Month + " And  [YearNo] =  " + txtdate.Value.Year + " order by a.empcode";
                    }
                    dtF = AccessDataBase.GetDataTable(str);
                }
                else
                {
                    string str = "";
                    if (cbosalarymode.Text.Trim() == "All Record")
                    {
                        // The SQL Server text differs from the Access one only in the
                        // Mst_SalaryDetail table name. It runs on Database._WF_APPLICATION, not
                        // Database.constr.
                        str = @" SELECT a.empcode as Employee_Code, a.EmpName  as Name ,Branch_Names as Branch_Name,Dept_Names as Department,Desig_names as Designation, NetPay as Amt ,a.SalaryMode as Paymode ,'" + DateTime.Now.ToString("dd-MMM-yyyy") + "' as Salary_Date, a.bankName ,a.BankAc_number as Account_Number,a.Bank_Ifsc_Code as  IFSC ,'' as PayableLocation,'' as PrintLocation,a.phoneno as Bene_Mobile_N,a.Emailaddress as Bene_Email_ID, 'SALARY' as  Remarks FROM Mst_Employee a, Tran_PaidSalaryDetail b, Mst_Designation c,Mst_Department d, Mst_SalaryDetail e, Mst_company f, temp_empid  te WHERE  a.desigid = c.desigid and a.deptid = d.deptid  and a.empid = b.empid and a.empid = e.empid and a.companyid = f.companyid  and a.empid = te.empid and [MonthNo] =  " + txtdate.Value.Month + " And [YearNo] =  " + txtdate.Value.Year + " order by a.empcode";
                    }
                    else
                    {
                        str = @"SELECT a.empcode as Employee_Code, a.EmpName  as Name ,Branch_Names as Branch_Name,Dept_Names as Department,Desig_names as Designation, NetPay as Amt ,a.SalaryMode as Paymode ,'" + DateTime.Now.ToString("dd-MMM-yyyy") + "' as Salary_Date, a.bankName ,a.BankAc_number as Account_Number,a.Bank_Ifsc_Code as  IFSC ,'' as PayableLocation,'' as PrintLocation,a.phoneno as Bene_Mobile_N,a.Emailaddress as Bene_Email_ID, 'SALARY' as  Remarks FROM Mst_Employee a, Tran_PaidSalaryDetail b, Mst_Designation c,Mst_Department d, Mst_SalaryDetail e, Mst_company f, temp_empid  te WHERE  a.SalaryMode='" + salarymode + "' and a.desigid = c.desigid and a.deptid = d.deptid  and a.empid = b.empid and a.empid = e.empid and a.companyid = f.companyid  and a.empid = te.empid and [MonthNo] =  " + txtdate.Value.Month + " And [YearNo] =  " + txtdate.Value.Year + " order by a.empcode";
                    }
                    dtF = Database.ExecuteTextDataTable(Database._WF_APPLICATION, str);
                }
                // With no rows the user only gets a message; no save dialog opens and no file is
                // written.
                if (dtF.Rows.Count > 0)
                {

                    // ".csv" is always appended. A chosen name of "pay" writes "pay.csv", while
                    // "pay.csv" writes "pay.csv.csv".
                    if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                        return;
                    string excelpath = "";
                    excelpath = saveFileDialog1.FileName + ".csv";
                    
                    string folername = Path.GetDirectoryName(excelpath);
                    
                    // The false argument overwrites an existing file of the same name instead of
                    // appending to it.
                    StreamWriter sw = new StreamWriter(excelpath, false);
                    //headers
                    for (int i = 0; i < dtF.Columns.Count; i++)
                    {
                        sw.Write(dtF.Columns[i]);
                        if (i < dtF.Columns.Count - 1)
                        {
                            sw.Write(",");
                        }
                    }
                    sw.Write(sw.NewLine);
                    foreach (DataRow dr in dtF.Rows)
                    {
                        for (int i = 0; i < dtF.Columns.Count; i++)
                        {
                            // A DBNull field writes nothing, but the separator below is still
                            // written, so columns stay aligned. A row with a null bankName shows
                            // ",," at that position.
                            if (!Convert.IsDBNull(dr[i]))
                            {
                                string value = dr[i].ToString();
                                // Values with a comma are wrapped in double quotes so they stay
                                // one field. For example, a branch named "North, East" is written
                                // as "North, East" with the quotes included.
                                if (value.Contains(','))
                                {
                                    value = String.Format("\"{0}\"", value);
                                    sw.Write(value);
                                }
                                else
                                {
                                    sw.Write(dr[i].ToString());
                                }
                            }
                            if (i < dtF.Columns.Count - 1)
                            {
                                sw.Write(",");
                            }
                        }
                        sw.Write(sw.NewLine);
                    }
                    sw.Close();
                    // The message appears only after the writer has been closed, when the file is
                    // complete on disk.
                    MessageBox.Show("Excel created ");
                        
                }
                else
                {
                    MessageBox.Show("No Data Found ");
                }
            }
            else
            {
                // The viewer depends on the language. English opens modeless and the others open
                // as dialogs. Languages not listed here open no viewer.
                if (Database.language == "English")
                {
                    Report_Viewer re = new Report_Viewer();
                    re.Show();
                }
                else if (Database.language == "Simplified Chinese")
                {
                    Report_Viewer_Chiness re = new Report_Viewer_Chiness();
                    re.ShowDialog();
                }
                else if (Database.language == "Traditional Chinese")
                {
                    Report_Viewer_Chiness re = new Report_Viewer_Chiness();
                    re.ShowDialog();
                }
                else if (Database.language == "Arabic")
                {
                    Report_Viewer_Arabic re = new Report_Viewer_Arabic();
                    re.ShowDialog();
                }
                else if (Database.language == "Persian")
                {
                    Report_Viewer re = new Report_Viewer();
                    re.ShowDialog();
                }
                else if (Database.language == "Thai")
                {
                    Report_Viewer re = new Report_Viewer();
                    re.ShowDialog();
                }
                else if (Database.language == "Turkish")
                {
                    Report_Viewer re = new Report_Viewer();
                    re.ShowDialog();
                }
                else if (Database.language == "Korea")
                {
                    Report_Viewer re = new Report_Viewer();
                    re.ShowDialog();
                }
                else if (Database.language == "Spanish")
                {
                    Report_Viewer_Spanish re = new Report_Viewer_Spanish();
                    re.ShowDialog();
                }
                else if (Database.language == "Portuguese")
                {
                    Report_Viewer_Portuguese re = new Report_Viewer_Portuguese();
                    re.ShowDialog();
                }
                else if (Database.language == "vietnamese")
                {
                    Report_Viewer_vietnamese re = new Report_Viewer_vietnamese();
                    re.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Ticks every item of each list whose "All" option is checked, covering companies,
        /// branches, departments and employees.
        /// </summary>
        private void checkall()
        {
            if (SelectAllCommany.Checked)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            if (Allshift.Checked)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }

            }
            if (AllDesignation.Checked)
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
            if (optAllemployee.Checked)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }

        }

        /// <summary>
        /// Rebuilds the employee list from all four lists. For each list, the "few" option uses
        /// only its checked ids and otherwise every listed id is used. The query is sent through
        /// BusinessObject.Select_GetQuery in SQL Server syntax whatever Database.dbtype says, and
        /// an empty result unbinds and clears the employee list.
        /// </summary>
        private void fillemployeeDesig()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";
            qry4 = "";

            if (FewCompany.Checked)
            {
                qry1 = " And companyid in(";
                int Start1 = 0;
                foreach (DataRowView item in chkcompanylist.CheckedItems)
                {

                    qry1 = qry1 + item[0].ToString() + ",";

                    Start1 = Start1 + 1;
                }
                // Drops the trailing comma. With companies 3 and 5 checked, qry1 becomes " And
                // companyid in(3,5)".
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = " And companyid in(";

                foreach (DataRowView item in chkcompanylist.Items)
                {

                    qry1 = qry1 + item[0].ToString() + ",";

                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";

            }
            if (Allshift1.Checked)
            {
                qry2 = "and BranchID in(";
                int Start1 = 0;
                foreach (DataRowView item in Chkshiftlist.CheckedItems)
                {

                    qry2 = qry2 + item[0].ToString() + ",";

                    Start1 = Start1 + 1;

                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {

                qry2 = "and BranchID in(";

                foreach (DataRowView item in Chkshiftlist.Items)
                {

                    qry2 = qry2 + item[0].ToString() + ",";

                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }


            if (optfewDesignation.Checked)
            {
                qry3 = "and deptid in(";
                int Start1 = 0;
                foreach (DataRowView item in chkdepartmentlist.CheckedItems)
                {

                    qry3 = qry3 + item[0].ToString() + ",";

                    Start1 = Start1 + 1;

                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = "and deptid in(";

                foreach (DataRowView item in chkdepartmentlist.Items)
                {

                    qry3 = qry3 + item[0].ToString() + ",";

                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            if (optFewEmployee0.Checked)
            {
                qry4 = "and DesigID in(";
                int Start1 = 0;
                foreach (DataRowView item in ChkDesignationList.CheckedItems)
                {

                    qry4 = qry4 + item[0].ToString() + ",";

                    Start1 = Start1 + 1;

                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            else
            {
                qry4 = "and DesigID in(";

                foreach (DataRowView item in ChkDesignationList.Items)
                {

                    qry4 = qry4 + item[0].ToString() + ",";

                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            try
            {
                string Branchid = "";
                if (Database.Branch_Per != null)
                {

                    Branchid = Database.Branch_Per.ToString();
                    int p = Branchid.Length;
                    if (Branchid.Length == 0)
                    {
                        Branchid = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                DataTable dt;
                // The pieces join without separators beyond their own prefixes. For example: "...
                // Active=1    And companyid in(3,5)and BranchID in(2)and deptid in(4)and DesigID
                // in(1) Order By Empname".
                dt = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')' as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                if (dt.Rows.Count > 0)
                {


                    chkemployeelist.DataSource = dt;
                    chkemployeelist.DisplayMember = dt.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt.Columns[0].ToString();
                }
                else
                {
                    chkemployeelist.DataSource = null;
                    chkemployeelist.Items.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The refresh that most selection handlers end with. It rebuilds company, branch,
        /// department and designation filters from the lists, using checked ids in "few" mode and
        /// every listed id otherwise, and rebinds the employee list from the result.
        /// </summary>
        private void fillemployee()
        {
            qry1 = "";
            qry2 = "";
            qry3 = "";

            if (FewCompany.Checked)
            {
                // The leading 0 keeps the list valid when nothing is ticked. With no companies
                // checked, " And companyid in(0," loses its comma and becomes " And companyid
                // in(0)".
                qry1 = " And companyid in(0,";
                int Start1 = 0;
                foreach (DataRowView item in chkcompanylist.CheckedItems)
                {

                    qry1 = qry1 + item[0].ToString() + ",";

                    Start1 = Start1 + 1;

                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";
            }
            else
            {
                qry1 = " And companyid in(0,";

                foreach (DataRowView item in chkcompanylist.Items)
                {

                    qry1 = qry1 + item[0].ToString() + ",";

                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 = qry1 + ")";

            }
            if (Allshift1.Checked)
            {
                qry2 = " and BranchID in(0,";
                int Start1 = 0;
                foreach (DataRowView item in Chkshiftlist.CheckedItems)
                {

                    qry2 = qry2 + item[0].ToString() + ",";

                    Start1 = Start1 + 1;

                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }
            else
            {

                qry2 = " and BranchID in(0,";

                foreach (DataRowView item in Chkshiftlist.Items)
                {

                    qry2 = qry2 + item[0].ToString() + ",";

                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 = qry2 + ")";
            }


            if (optfewDesignation.Checked)
            {
                qry3 = " and deptid in(0,";
                int Start1 = 0;
                foreach (DataRowView item in chkdepartmentlist.CheckedItems)
                {

                    qry3 = qry3 + item[0].ToString() + ",";

                    Start1 = Start1 + 1;

                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            else
            {
                qry3 = " and deptid in(0,";

                foreach (DataRowView item in chkdepartmentlist.Items)
                {

                    qry3 = qry3 + item[0].ToString() + ",";

                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 = qry3 + ")";
            }
            if (optFewEmployee0.Checked)
            {
                qry4 = " and DesigId in(0,";
                foreach (DataRowView item in ChkDesignationList.CheckedItems)
                {
                    qry4 = qry4 + item[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }
            else
            {
                qry4 = " and DesigId in(0,";

                foreach (DataRowView item in ChkDesignationList.Items)
                {

                    qry4 = qry4 + item[0].ToString() + ",";

                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 = qry4 + ")";
            }

            if (qry1.Length == 0 && qry2.Length == 0 && qry3.Length == 0)
            {
                qry4 = "empid=empid ";
            }
            try
            {
                string Branchid = "";
                if (Database.Branch_Per != null)
                {

                    Branchid = Database.Branch_Per.ToString();
                    int p = Branchid.Length;
                    if (Branchid.Length == 0)
                    {
                        Branchid = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                DataTable dt;
                if (Database.dbtype == "MS ACCESS")
                {
                    // The Access query applies no Branch_Per filter and names its display column
                    // Emp. The SQL Server query keeps only employees in Branch_Per that have a
                    // Mst_SalaryDetail row. Both bind column 0 as the id and column 1 as the text.
                    dt = AccessDataBase.GetDataTable("Select empid,empname + Empcode   as Emp  from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select e.empid,LOWER(empname)   as Empname   from dbo.mst_employee  e ,dbo.Mst_SalaryDetail s where active=1  and e.empid=s.empid and len(ReginDate)<1 and branchid in(" + Branchid + ") " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                }
                // Both branches bind the result, so an empty result shows an empty employee list
                // rather than keeping the old one.
                if (dt.Rows.Count > 0)
                {

                    chkemployeelist.DataSource = dt;
                    chkemployeelist.DisplayMember = dt.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt.Columns[0].ToString();

                }
                else
                {
                    chkemployeelist.DataSource = dt;
                    chkemployeelist.DisplayMember = dt.Columns[1].ToString();
                    chkemployeelist.ValueMember = dt.Columns[0].ToString();
                }


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With Few Company checked, reloads the branch list with branches that belong to the
        /// checked companies and are also in Branch_Per. Otherwise it reloads the department list
        /// with every department and leaves the branches alone.
        /// </summary>
        private void fillBranch()
        {
                string company = "";

                if (FewCompany.Checked)
                {
                    // The 0 placeholder keeps "CompanyID in(0)" valid when no company is ticked.
                    // That query then returns only branches of company 0, if any exist.
                    qry1 = "CompanyID in(0,";
                    int Start1 = 0;
                    foreach (DataRowView item in chkcompanylist.CheckedItems)
                    {
                        qry1 = qry1 + item[0].ToString() + ",";
                        Start1 = Start1 + 1;
                    }
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                    try
                    {
                        DataTable dt;
                        // Branch_Per falls back to "0" when null or empty so that the in(...) list
                        // is never blank.
                        string branches = (Database.Branch_Per == null || Database.Branch_Per.Length == 0) ? "0" : Database.Branch_Per;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // "Select *" is bound by position, so Mst_Branch's first two columns
                            // must be the branch id and the branch name.
                            dt = AccessDataBase.GetDataTable("Select * from Mst_Branch Where  (" + qry1 + ") and BranchId in(" + branches + ") order by Branch_Name");
                        }
                        else
                        {
                            dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch Where  (" + qry1 + ") and BranchId in(" + branches + ") order by Branch_Name");
                        }
                        Chkshiftlist.DataSource = dt;
                        Chkshiftlist.DisplayMember = dt.Columns[1].ToString();
                        Chkshiftlist.ValueMember = dt.Columns[0].ToString();
                    }
                    catch (Exception)
                    { }
                }
                else
                {
                    DataTable dt3;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt3 = AccessDataBase.GetDataTable(" SELECT [DeptId],[Dept_Name],[Dept_Description]  FROM [Mst_Department]  Order by [Dept_Name]");
                    }
                    else
                    {
                        dt3 = TelreVo.BusinessObject.SelectMst_DepartmentList();
                    }
                    chkdepartmentlist.DataSource = dt3;
                    chkdepartmentlist.DisplayMember = dt3.Columns[1].ToString();
                    chkdepartmentlist.ValueMember = dt3.Columns[0].ToString();
                }
        }

        /// <summary>
        /// With Few Branch checked, lists the departments that have active employees in the checked
        /// branches. Otherwise it loads every department. In both cases the result replaces
        /// chkdepartmentlist.
        /// </summary>
        private void Filldepartment()
        {
                string Branchid = "";
                qry1 = "";
                if (Allshift1.Checked)
                {
                    // With branches 2 and 7 ticked this builds "BranchID in(0,2,7)". With none
                    // ticked it builds "BranchID in(0)".
                    qry1 = "BranchID in(0,";
                    int Start1 = 0;

                    foreach (DataRowView item in Chkshiftlist.CheckedItems)
                    {

                        qry1 = qry1 + item[0].ToString() + ",";

                        Start1 = Start1 + 1;

                    }
                    if (qry1.Length > 1)
                    {
                        qry1 = qry1.Remove(qry1.Length - 1);
                        qry1 = qry1 + ")";
                    }
                    try
                    {
                        DataTable dt;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // Distinct keeps each department once, however many active employees
                            // it has.
                            dt = AccessDataBase.GetDataTable("select Distinct e.deptid ,Dept_name  from  mst_employee e,Mst_department d  where  " + qry1 + " and e.deptid=d.deptId and e.active=1");
                        }
                        else
                        {
                            dt = Database.ExecuteTextDataTable(Database.constr, "select Distinct e.deptid ,Dept_name  from  dbo.mst_employee e,dbo.Mst_department d  where  " + qry1 + " and e.deptid=d.deptId and e.active=1");
                        }
                        chkdepartmentlist.DataSource = dt;
                        chkdepartmentlist.DisplayMember = dt.Columns[1].ToString();
                        chkdepartmentlist.ValueMember = dt.Columns[0].ToString();
                    }
                    catch (Exception)
                    { }
                }
                else
                {
                    DataTable dt3;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt3 = AccessDataBase.GetDataTable(" SELECT [DeptId],[Dept_Name],[Dept_Description]  FROM [Mst_Department]  Order by [Dept_Name]");
                    }
                    else
                    {
                        dt3 = TelreVo.BusinessObject.SelectMst_DepartmentList();
                    }
                    chkdepartmentlist.DataSource = dt3;
                    chkdepartmentlist.DisplayMember = dt3.Columns[1].ToString();
                    chkdepartmentlist.ValueMember = dt3.Columns[0].ToString();
                }
        }

        /// <summary>
        /// CheckedChanged also fires when the option is turned off, so the work runs only while it
        /// is checked. This loads the branches in Branch_Per ordered by CompanyID.
        /// </summary>
        private void SelectAllCommany_CheckedChanged(object sender, EventArgs e)
        {
            if (SelectAllCommany.Checked)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            if (SelectAllCommany.Checked)
            {
                DataTable dt1;
                string branches = (Database.Branch_Per == null || Database.Branch_Per.Length == 0) ? "0" : Database.Branch_Per;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt1 = AccessDataBase.GetDataTable("Select * from Mst_Branch where BranchId in(" + branches + ") order by CompanyID");
                        
                }
                else
                {
                    dt1 = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch where BranchId in(" + branches + ") order by CompanyID");
                }
                Chkshiftlist.DataSource = dt1;
                Chkshiftlist.DisplayMember = dt1.Columns[1].ToString();
                Chkshiftlist.ValueMember = dt1.Columns[0].ToString();
                // fillemployee runs after Chkshiftlist is rebound, so its branch filter reads the
                // new branch items.
                fillemployee();
            }
        }

        /// <summary>
        /// Runs both when Few Company is checked and when it is unchecked. The order matters:
        /// branches first, then departments, then employees, because each step reads the list
        /// filled by the one before.
        /// </summary>
        private void FewCompany_CheckedChanged(object sender, EventArgs e)
        {
            fillBranch();
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Fires when the highlighted item changes, not on ItemCheck, so the refresh reads
        /// CheckedItems as they stand at that moment.
        /// </summary>
        private void chkcompanylist_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillBranch();
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Ticks every branch, then refreshes. With All Branch checked, Filldepartment loads the
        /// full department list.
        /// </summary>
        private void Allshift_CheckedChanged(object sender, EventArgs e)
        {
            if (Allshift.Checked)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }

            }
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Only refreshes employees. Switching between the two branch options also raises
        /// Allshift_CheckedChanged, which reloads departments too.
        /// </summary>
        private void Allshift1_CheckedChanged(object sender, EventArgs e)
        {
            fillemployee();
        }

        /// <summary>
        /// Changing the branch selection refreshes departments before employees so the employee
        /// filter sees the new department list.
        /// </summary>
        private void Chkshiftlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            Filldepartment();
            fillemployee();
        }

        /// <summary>
        /// Ticks every department, then refreshes the employees.
        /// </summary>
        private void AllDesignation_CheckedChanged(object sender, EventArgs e)
        {
            if (AllDesignation.Checked)
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
            fillemployee();
        }

        private void optfewDesignation_CheckedChanged(object sender, EventArgs e)
        {
            fillemployee();
        }

        private void chkdepartmentlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployee();
        }

        /// <summary>
        /// Also wired to optFewEmployee0, so switching between the two designation options runs
        /// this handler twice, once for each button.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {

            if (RadioButton1.Checked)
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, true);
                }
            }
            fillemployee();
        }

        /// <summary>
        /// fillemployee runs last and rebinds the employee list from a fresh query after the check
        /// and enable changes above. In All Employee mode Show Report uses every listed employee
        /// whatever their check state.
        /// </summary>
        private void optAllemployee_CheckedChanged(object sender, EventArgs e)
        {
            if (optAllemployee.Checked)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }
            if (optFewEmployee.Checked)
            {
                chkemployeelist.Enabled = true;
            }
            if (optAllemployee.Checked)
            {
                chkemployeelist.Enabled = false;
                foreach (DataRowView items in chkemployeelist.Items)
                {
                }

            }
            fillemployee();

        }

        private void ChkDesignationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillemployee();
        }

        /// <summary>
        /// Entering Few Employee mode enables the list and unticks everything, so only employees
        /// the user ticks afterwards are reported. The list is not requeried.
        /// </summary>
        private void optFewEmployee_CheckedChanged(object sender, EventArgs e)
        {
            if (optFewEmployee.Checked)
            {
                chkemployeelist.Enabled = true;
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, false);
                }

            }
        }

        private void chkemployeelist_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ticks or unticks every company. Only check states change here and no list is reloaded;
        /// the other lists follow on the next selection change.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, false);
                }

            }

        }

        /// <summary>
        /// Ticks or unticks every branch without reloading departments or employees.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, false);
                }

            }
        }

        /// <summary>
        /// Ticks or unticks every department without reloading employees.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, false);
                }

            }
        }

        /// <summary>
        /// Ticks or unticks every designation without reloading employees.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, false);
                }

            }

        }

        private void RdPfStatement_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ticks or unticks every employee. This only affects the report in Few Employee mode,
        /// since All Employee mode uses every listed row.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, true);
                }
            }
            else
            {
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, false);
                }

            }
        }

        private void lblSelectMonth_Click(object sender, EventArgs e)
        {

        }

        private void txtSearchEmployee_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container when disposing is true. The base Form then disposes
        /// the controls it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The defaults are All Company,
        /// All Branch, All Department, All Designation, All Employee and Monthly Statement, with
        /// the CPP and EI report options hidden. Each Checked default is set before its
        /// CheckedChanged handler is attached, so no refresh runs here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.txtdate = new DateTimePicker();
            this.lblSelectMonth = new Label();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.chkdepartmentlist = new CheckedListBox();
            this.Chkshiftlist = new CheckedListBox();
            this.Allshift1 = new RadioButton();
            this.Allshift = new RadioButton();
            this.panel1_Company = new Panel();
            this.checkBox1 = new CheckBox();
            this.chkcompanylist = new CheckedListBox();
            this.FewCompany = new RadioButton();
            this.SelectAllCommany = new RadioButton();
            this.panel2_SelectionBy_Title = new Panel();
            this.txtSearchEmployee = new TextBox();
            this.btnClose = new Button();
            this.btn_ShowReport = new Button();
            this.optfewDesignation = new RadioButton();
            this.AllDesignation = new RadioButton();
            this.panel5_Department = new Panel();
            this.checkBox4 = new CheckBox();
            this.ChkDesignationList = new CheckedListBox();
            this.optFewEmployee0 = new RadioButton();
            this.RadioButton1 = new RadioButton();
            this.panel6_Designation = new Panel();
            this.checkBox5 = new CheckBox();
            this.chkemployeelist = new CheckedListBox();
            this.optFewEmployee = new RadioButton();
            this.optAllemployee = new RadioButton();
            this.panel7_Employee = new Panel();
            this.panel2_SelectionBy = new Panel();
            this.panel4_Branch = new Panel();
            this.RdpayslipV = new RadioButton();
            this.RdPfStatement = new RadioButton();
            this.Overtime = new RadioButton();
            this.Rdpayslip = new RadioButton();
            this.RdEsi = new RadioButton();
            this.RdMonthlyStatement = new RadioButton();
            this.lblSelectReport = new GroupBox();
            this.panel1 = new Panel();
            this.groupBox1 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.label19 = new Label();
            this.cbosalarymode = new ComboBox();
            this.panel2 = new Panel();
            this.label1 = new Label();
            this.lblSelectionby = new GroupBox();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.saveFileDialog1 = new SaveFileDialog();
            this.panel1_Company.SuspendLayout();
            this.panel2_SelectionBy_Title.SuspendLayout();
            this.panel5_Department.SuspendLayout();
            this.panel6_Designation.SuspendLayout();
            this.panel7_Employee.SuspendLayout();
            this.panel2_SelectionBy.SuspendLayout();
            this.panel4_Branch.SuspendLayout();
            this.lblSelectReport.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.lblSelectionby.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = Color.Black;
            this.lblMessage.Location = new Point(581, 0);
            this.lblMessage.Margin = new Padding(4, 0, 4, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(14, 20);
            this.lblMessage.TabIndex = 23;
            this.lblMessage.Text = ".";
            this.lblMessage.Visible = false;
            // 
            // txtdate
            // 
            // The month picker: Load writes its Text as MM/yyyy, which Mono parses with this format.
            this.txtdate.CustomFormat = "MM/yyyy";
            this.txtdate.Format = DateTimePickerFormat.Custom;
            this.txtdate.Location = new Point(20, 51);
            this.txtdate.Margin = new Padding(4, 4, 4, 4);
            this.txtdate.Name = "txtdate";
            this.txtdate.Size = new Size(136, 22);
            this.txtdate.TabIndex = 22;
            this.txtdate.Value = new DateTime(2017, 12, 1, 0, 0, 0, 0);
            // 
            // lblSelectMonth
            // 
            this.lblSelectMonth.AutoSize = true;
            this.lblSelectMonth.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectMonth.ForeColor = SystemColors.ControlText;
            this.lblSelectMonth.Location = new Point(17, 27);
            this.lblSelectMonth.Margin = new Padding(4, 0, 4, 0);
            this.lblSelectMonth.Name = "lblSelectMonth";
            this.lblSelectMonth.Size = new Size(102, 17);
            this.lblSelectMonth.TabIndex = 21;
            this.lblSelectMonth.Text = "Select Month";
            this.lblSelectMonth.Click += new EventHandler(this.lblSelectMonth_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Dock = DockStyle.Top;
            this.checkBox2.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.Location = new Point(0, 42);
            this.checkBox2.Margin = new Padding(4, 4, 4, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(247, 21);
            this.checkBox2.TabIndex = 9;
            this.checkBox2.Text = "SelectAll/De-Select All";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Dock = DockStyle.Top;
            this.checkBox3.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox3.Location = new Point(0, 42);
            this.checkBox3.Margin = new Padding(4, 4, 4, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(247, 21);
            this.checkBox3.TabIndex = 9;
            this.checkBox3.Text = "SelectAll/De-Select All";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
            // 
            // chkdepartmentlist
            // 
            this.chkdepartmentlist.Dock = DockStyle.Bottom;
            this.chkdepartmentlist.FormattingEnabled = true;
            this.chkdepartmentlist.HorizontalScrollbar = true;
            this.chkdepartmentlist.Location = new Point(0, 87);
            this.chkdepartmentlist.Margin = new Padding(4, 4, 4, 4);
            this.chkdepartmentlist.Name = "chkdepartmentlist";
            this.chkdepartmentlist.Size = new Size(247, 276);
            this.chkdepartmentlist.TabIndex = 8;
            this.chkdepartmentlist.SelectedIndexChanged += new EventHandler(this.chkdepartmentlist_SelectedIndexChanged);
            // 
            // Chkshiftlist
            // 
            this.Chkshiftlist.Dock = DockStyle.Bottom;
            this.Chkshiftlist.FormattingEnabled = true;
            this.Chkshiftlist.HorizontalScrollbar = true;
            this.Chkshiftlist.Location = new Point(0, 87);
            this.Chkshiftlist.Margin = new Padding(4, 4, 4, 4);
            this.Chkshiftlist.Name = "Chkshiftlist";
            this.Chkshiftlist.Size = new Size(247, 276);
            this.Chkshiftlist.TabIndex = 8;
            this.Chkshiftlist.SelectedIndexChanged += new EventHandler(this.Chkshiftlist_SelectedIndexChanged);
            // 
            // Allshift1
            // 
            this.Allshift1.AutoSize = true;
            this.Allshift1.Dock = DockStyle.Top;
            this.Allshift1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Allshift1.Location = new Point(0, 21);
            this.Allshift1.Margin = new Padding(4, 4, 4, 4);
            this.Allshift1.Name = "Allshift1";
            this.Allshift1.Size = new Size(247, 21);
            this.Allshift1.TabIndex = 7;
            this.Allshift1.TabStop = true;
            this.Allshift1.Text = "Few Branch";
            this.Allshift1.UseVisualStyleBackColor = true;
            this.Allshift1.CheckedChanged += new EventHandler(this.Allshift1_CheckedChanged);
            // 
            // Allshift
            // 
            this.Allshift.AutoSize = true;
            this.Allshift.Checked = true;
            this.Allshift.Dock = DockStyle.Top;
            this.Allshift.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Allshift.Location = new Point(0, 0);
            this.Allshift.Margin = new Padding(4, 4, 4, 4);
            this.Allshift.Name = "Allshift";
            this.Allshift.Size = new Size(247, 21);
            this.Allshift.TabIndex = 6;
            this.Allshift.TabStop = true;
            this.Allshift.Text = "All Branch";
            this.Allshift.UseVisualStyleBackColor = true;
            this.Allshift.CheckedChanged += new EventHandler(this.Allshift_CheckedChanged);
            // 
            // panel1_Company
            // 
            this.panel1_Company.AutoScroll = true;
            this.panel1_Company.BorderStyle = BorderStyle.FixedSingle;
            this.panel1_Company.Controls.Add(this.checkBox1);
            this.panel1_Company.Controls.Add(this.chkcompanylist);
            this.panel1_Company.Controls.Add(this.FewCompany);
            this.panel1_Company.Controls.Add(this.SelectAllCommany);
            this.panel1_Company.Dock = DockStyle.Left;
            this.panel1_Company.Location = new Point(0, 22);
            this.panel1_Company.Margin = new Padding(4, 4, 4, 4);
            this.panel1_Company.Name = "panel1_Company";
            this.panel1_Company.Size = new Size(243, 365);
            this.panel1_Company.TabIndex = 10;
            this.panel1_Company.TabStop = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = DockStyle.Top;
            this.checkBox1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new Point(0, 42);
            this.checkBox1.Margin = new Padding(4, 4, 4, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(241, 21);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "SelectAll/De-Select All";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chkcompanylist
            // 
            this.chkcompanylist.Dock = DockStyle.Bottom;
            this.chkcompanylist.FormattingEnabled = true;
            this.chkcompanylist.HorizontalScrollbar = true;
            this.chkcompanylist.Location = new Point(0, 87);
            this.chkcompanylist.Margin = new Padding(4, 4, 4, 4);
            this.chkcompanylist.Name = "chkcompanylist";
            this.chkcompanylist.Size = new Size(241, 276);
            this.chkcompanylist.TabIndex = 5;
            this.chkcompanylist.SelectedIndexChanged += new EventHandler(this.chkcompanylist_SelectedIndexChanged);
            // 
            // FewCompany
            // 
            this.FewCompany.AutoSize = true;
            this.FewCompany.Dock = DockStyle.Top;
            this.FewCompany.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FewCompany.Location = new Point(0, 21);
            this.FewCompany.Margin = new Padding(4, 4, 4, 4);
            this.FewCompany.Name = "FewCompany";
            this.FewCompany.Size = new Size(241, 21);
            this.FewCompany.TabIndex = 4;
            this.FewCompany.TabStop = true;
            this.FewCompany.Text = "Few company";
            this.FewCompany.UseVisualStyleBackColor = true;
            this.FewCompany.CheckedChanged += new EventHandler(this.FewCompany_CheckedChanged);
            // 
            // SelectAllCommany
            // 
            this.SelectAllCommany.AutoSize = true;
            this.SelectAllCommany.Checked = true;
            this.SelectAllCommany.Dock = DockStyle.Top;
            this.SelectAllCommany.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.SelectAllCommany.Location = new Point(0, 0);
            this.SelectAllCommany.Margin = new Padding(4, 4, 4, 4);
            this.SelectAllCommany.Name = "SelectAllCommany";
            this.SelectAllCommany.Size = new Size(241, 21);
            this.SelectAllCommany.TabIndex = 3;
            this.SelectAllCommany.TabStop = true;
            this.SelectAllCommany.Text = "All Company";
            this.SelectAllCommany.UseVisualStyleBackColor = true;
            this.SelectAllCommany.CheckedChanged += new EventHandler(this.SelectAllCommany_CheckedChanged);
            // 
            // panel2_SelectionBy_Title
            // 
            this.panel2_SelectionBy_Title.BackColor = Color.White;
            this.panel2_SelectionBy_Title.Controls.Add(this.txtSearchEmployee);
            this.panel2_SelectionBy_Title.Dock = DockStyle.Top;
            this.panel2_SelectionBy_Title.Location = new Point(0, 0);
            this.panel2_SelectionBy_Title.Margin = new Padding(4, 4, 4, 4);
            this.panel2_SelectionBy_Title.Name = "panel2_SelectionBy_Title";
            this.panel2_SelectionBy_Title.Size = new Size(1268, 22);
            this.panel2_SelectionBy_Title.TabIndex = 9;
            // 
            // txtSearchEmployee
            // 
            this.txtSearchEmployee.BackColor = Color.Gainsboro;
            this.txtSearchEmployee.BorderStyle = BorderStyle.None;
            this.txtSearchEmployee.Dock = DockStyle.Right;
            this.txtSearchEmployee.Location = new Point(1003, 0);
            this.txtSearchEmployee.Margin = new Padding(4, 4, 4, 4);
            this.txtSearchEmployee.Multiline = true;
            this.txtSearchEmployee.Name = "txtSearchEmployee";
            this.txtSearchEmployee.Size = new Size(265, 22);
            this.txtSearchEmployee.TabIndex = 14;
            this.txtSearchEmployee.TabStop = false;
            this.txtSearchEmployee.MouseClick += new MouseEventHandler(this.txtSearchEmployee_MouseClick);
            this.txtSearchEmployee.TextChanged += new EventHandler(this.txtSearchEmployee_TextChanged);
            this.txtSearchEmployee.MouseEnter += new EventHandler(this.txtSearchEmployee_MouseEnter);
            this.txtSearchEmployee.MouseLeave += new EventHandler(this.txtSearchEmployee_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.WhiteSmoke;
            this.btnClose.FlatAppearance.BorderColor = Color.Blue;
            this.btnClose.FlatAppearance.BorderSize = 2;
            this.btnClose.FlatAppearance.CheckedBackColor = Color.Blue;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 192, 255);
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.FromArgb(128, 128, 255);
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Arial", 7.8F, FontStyle.Bold);
            this.btnClose.ForeColor = Color.Black;
            this.btnClose.Location = new Point(1126, 45);
            this.btnClose.Margin = new Padding(4, 4, 4, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(133, 34);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btn_ShowReport
            // 
            this.btn_ShowReport.BackColor = Color.WhiteSmoke;
            this.btn_ShowReport.FlatAppearance.BorderColor = Color.Blue;
            this.btn_ShowReport.FlatAppearance.BorderSize = 2;
            this.btn_ShowReport.FlatAppearance.CheckedBackColor = Color.Blue;
            this.btn_ShowReport.FlatAppearance.MouseDownBackColor = Color.FromArgb(192, 192, 255);
            this.btn_ShowReport.FlatAppearance.MouseOverBackColor = Color.FromArgb(128, 128, 255);
            this.btn_ShowReport.FlatStyle = FlatStyle.Flat;
            this.btn_ShowReport.Font = new Font("Arial", 7.8F, FontStyle.Bold);
            this.btn_ShowReport.ForeColor = Color.Black;
            this.btn_ShowReport.Location = new Point(995, 45);
            this.btn_ShowReport.Margin = new Padding(4, 4, 4, 4);
            this.btn_ShowReport.Name = "btn_ShowReport";
            this.btn_ShowReport.Size = new Size(133, 34);
            this.btn_ShowReport.TabIndex = 0;
            this.btn_ShowReport.Text = "&Show Report";
            this.btn_ShowReport.UseVisualStyleBackColor = false;
            this.btn_ShowReport.Click += new EventHandler(this.btn_ShowReport_Click);
            // 
            // optfewDesignation
            // 
            this.optfewDesignation.AutoSize = true;
            this.optfewDesignation.Dock = DockStyle.Top;
            this.optfewDesignation.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optfewDesignation.Location = new Point(0, 21);
            this.optfewDesignation.Margin = new Padding(4, 4, 4, 4);
            this.optfewDesignation.Name = "optfewDesignation";
            this.optfewDesignation.Size = new Size(247, 21);
            this.optfewDesignation.TabIndex = 7;
            this.optfewDesignation.TabStop = true;
            this.optfewDesignation.Text = "Few Department";
            this.optfewDesignation.UseVisualStyleBackColor = true;
            this.optfewDesignation.CheckedChanged += new EventHandler(this.optfewDesignation_CheckedChanged);
            // 
            // AllDesignation
            // 
            this.AllDesignation.AutoSize = true;
            this.AllDesignation.Checked = true;
            this.AllDesignation.Dock = DockStyle.Top;
            this.AllDesignation.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.AllDesignation.Location = new Point(0, 0);
            this.AllDesignation.Margin = new Padding(4, 4, 4, 4);
            this.AllDesignation.Name = "AllDesignation";
            this.AllDesignation.Size = new Size(247, 21);
            this.AllDesignation.TabIndex = 6;
            this.AllDesignation.TabStop = true;
            this.AllDesignation.Text = "All Department";
            this.AllDesignation.UseVisualStyleBackColor = true;
            this.AllDesignation.CheckedChanged += new EventHandler(this.AllDesignation_CheckedChanged);
            // 
            // panel5_Department
            // 
            this.panel5_Department.AutoScroll = true;
            this.panel5_Department.BorderStyle = BorderStyle.FixedSingle;
            this.panel5_Department.Controls.Add(this.checkBox3);
            this.panel5_Department.Controls.Add(this.chkdepartmentlist);
            this.panel5_Department.Controls.Add(this.optfewDesignation);
            this.panel5_Department.Controls.Add(this.AllDesignation);
            this.panel5_Department.Dock = DockStyle.Left;
            this.panel5_Department.Location = new Point(492, 22);
            this.panel5_Department.Margin = new Padding(4, 4, 4, 4);
            this.panel5_Department.Name = "panel5_Department";
            this.panel5_Department.Size = new Size(249, 365);
            this.panel5_Department.TabIndex = 12;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Dock = DockStyle.Top;
            this.checkBox4.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox4.Location = new Point(0, 42);
            this.checkBox4.Margin = new Padding(4, 4, 4, 4);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(260, 21);
            this.checkBox4.TabIndex = 9;
            this.checkBox4.Text = "SelectAll/De-Select All";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new EventHandler(this.checkBox4_CheckedChanged);
            // 
            // ChkDesignationList
            // 
            this.ChkDesignationList.Dock = DockStyle.Bottom;
            this.ChkDesignationList.FormattingEnabled = true;
            this.ChkDesignationList.HorizontalScrollbar = true;
            this.ChkDesignationList.Location = new Point(0, 87);
            this.ChkDesignationList.Margin = new Padding(4, 4, 4, 4);
            this.ChkDesignationList.Name = "ChkDesignationList";
            this.ChkDesignationList.Size = new Size(260, 276);
            this.ChkDesignationList.TabIndex = 8;
            this.ChkDesignationList.SelectedIndexChanged += new EventHandler(this.ChkDesignationList_SelectedIndexChanged);
            // 
            // optFewEmployee0
            // 
            this.optFewEmployee0.AutoSize = true;
            this.optFewEmployee0.Dock = DockStyle.Top;
            this.optFewEmployee0.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optFewEmployee0.Location = new Point(0, 21);
            this.optFewEmployee0.Margin = new Padding(4, 4, 4, 4);
            this.optFewEmployee0.Name = "optFewEmployee0";
            this.optFewEmployee0.Size = new Size(260, 21);
            this.optFewEmployee0.TabIndex = 7;
            this.optFewEmployee0.TabStop = true;
            this.optFewEmployee0.Text = "Few Designation";
            this.optFewEmployee0.UseVisualStyleBackColor = true;
            this.optFewEmployee0.CheckedChanged += new EventHandler(this.RadioButton1_CheckedChanged);
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Checked = true;
            this.RadioButton1.Dock = DockStyle.Top;
            this.RadioButton1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.RadioButton1.Location = new Point(0, 0);
            this.RadioButton1.Margin = new Padding(4, 4, 4, 4);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new Size(260, 21);
            this.RadioButton1.TabIndex = 6;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "All Designation";
            this.RadioButton1.UseVisualStyleBackColor = true;
            this.RadioButton1.CheckedChanged += new EventHandler(this.RadioButton1_CheckedChanged);
            // 
            // panel6_Designation
            // 
            this.panel6_Designation.AutoScroll = true;
            this.panel6_Designation.BorderStyle = BorderStyle.FixedSingle;
            this.panel6_Designation.Controls.Add(this.checkBox4);
            this.panel6_Designation.Controls.Add(this.ChkDesignationList);
            this.panel6_Designation.Controls.Add(this.optFewEmployee0);
            this.panel6_Designation.Controls.Add(this.RadioButton1);
            this.panel6_Designation.Dock = DockStyle.Left;
            this.panel6_Designation.Location = new Point(741, 22);
            this.panel6_Designation.Margin = new Padding(4, 4, 4, 4);
            this.panel6_Designation.Name = "panel6_Designation";
            this.panel6_Designation.Size = new Size(262, 365);
            this.panel6_Designation.TabIndex = 13;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Dock = DockStyle.Top;
            this.checkBox5.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox5.Location = new Point(0, 42);
            this.checkBox5.Margin = new Padding(4, 4, 4, 4);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(255, 21);
            this.checkBox5.TabIndex = 9;
            this.checkBox5.Text = "SelectAll/De-Select All";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new EventHandler(this.checkBox5_CheckedChanged);
            // 
            // chkemployeelist
            // 
            this.chkemployeelist.Dock = DockStyle.Bottom;
            this.chkemployeelist.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkemployeelist.FormattingEnabled = true;
            this.chkemployeelist.HorizontalScrollbar = true;
            this.chkemployeelist.Location = new Point(0, 86);
            this.chkemployeelist.Margin = new Padding(4, 4, 4, 4);
            this.chkemployeelist.Name = "chkemployeelist";
            this.chkemployeelist.Size = new Size(255, 277);
            this.chkemployeelist.TabIndex = 8;
            this.chkemployeelist.SelectedIndexChanged += new EventHandler(this.chkemployeelist_SelectedIndexChanged);
            // 
            // optFewEmployee
            // 
            this.optFewEmployee.AutoSize = true;
            this.optFewEmployee.Dock = DockStyle.Top;
            this.optFewEmployee.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optFewEmployee.Location = new Point(0, 21);
            this.optFewEmployee.Margin = new Padding(4, 4, 4, 4);
            this.optFewEmployee.Name = "optFewEmployee";
            this.optFewEmployee.Size = new Size(255, 21);
            this.optFewEmployee.TabIndex = 7;
            this.optFewEmployee.TabStop = true;
            this.optFewEmployee.Text = "Few Employee";
            this.optFewEmployee.UseVisualStyleBackColor = true;
            this.optFewEmployee.CheckedChanged += new EventHandler(this.optFewEmployee_CheckedChanged);
            // 
            // optAllemployee
            // 
            this.optAllemployee.AutoSize = true;
            this.optAllemployee.Checked = true;
            this.optAllemployee.Dock = DockStyle.Top;
            this.optAllemployee.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.optAllemployee.Location = new Point(0, 0);
            this.optAllemployee.Margin = new Padding(4, 4, 4, 4);
            this.optAllemployee.Name = "optAllemployee";
            this.optAllemployee.Size = new Size(255, 21);
            this.optAllemployee.TabIndex = 6;
            this.optAllemployee.TabStop = true;
            this.optAllemployee.Text = "All Employee";
            this.optAllemployee.UseVisualStyleBackColor = true;
            this.optAllemployee.CheckedChanged += new EventHandler(this.optAllemployee_CheckedChanged);
            // 
            // panel7_Employee
            // 
            this.panel7_Employee.AutoScroll = true;
            this.panel7_Employee.BorderStyle = BorderStyle.FixedSingle;
            this.panel7_Employee.Controls.Add(this.checkBox5);
            this.panel7_Employee.Controls.Add(this.chkemployeelist);
            this.panel7_Employee.Controls.Add(this.optFewEmployee);
            this.panel7_Employee.Controls.Add(this.optAllemployee);
            this.panel7_Employee.Dock = DockStyle.Left;
            this.panel7_Employee.Location = new Point(1003, 22);
            this.panel7_Employee.Margin = new Padding(4, 4, 4, 4);
            this.panel7_Employee.Name = "panel7_Employee";
            this.panel7_Employee.Size = new Size(257, 365);
            this.panel7_Employee.TabIndex = 14;
            // 
            // panel2_SelectionBy
            // 
            this.panel2_SelectionBy.BackColor = Color.White;
            this.panel2_SelectionBy.BorderStyle = BorderStyle.FixedSingle;
            this.panel2_SelectionBy.Controls.Add(this.panel7_Employee);
            this.panel2_SelectionBy.Controls.Add(this.panel6_Designation);
            this.panel2_SelectionBy.Controls.Add(this.panel5_Department);
            this.panel2_SelectionBy.Controls.Add(this.panel4_Branch);
            this.panel2_SelectionBy.Controls.Add(this.panel1_Company);
            this.panel2_SelectionBy.Controls.Add(this.panel2_SelectionBy_Title);
            this.panel2_SelectionBy.Location = new Point(8, 22);
            this.panel2_SelectionBy.Margin = new Padding(4, 4, 4, 4);
            this.panel2_SelectionBy.Name = "panel2_SelectionBy";
            this.panel2_SelectionBy.Size = new Size(1270, 389);
            this.panel2_SelectionBy.TabIndex = 35;
            this.panel2_SelectionBy.TabStop = true;
            // 
            // panel4_Branch
            // 
            this.panel4_Branch.AutoScroll = true;
            this.panel4_Branch.BorderStyle = BorderStyle.FixedSingle;
            this.panel4_Branch.Controls.Add(this.checkBox2);
            this.panel4_Branch.Controls.Add(this.Chkshiftlist);
            this.panel4_Branch.Controls.Add(this.Allshift1);
            this.panel4_Branch.Controls.Add(this.Allshift);
            this.panel4_Branch.Dock = DockStyle.Left;
            this.panel4_Branch.Location = new Point(243, 22);
            this.panel4_Branch.Margin = new Padding(4, 4, 4, 4);
            this.panel4_Branch.Name = "panel4_Branch";
            this.panel4_Branch.Size = new Size(249, 365);
            this.panel4_Branch.TabIndex = 11;
            // 
            // RdpayslipV
            // 
            this.RdpayslipV.AutoSize = true;
            this.RdpayslipV.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RdpayslipV.Location = new Point(249, 17);
            this.RdpayslipV.Margin = new Padding(4, 4, 4, 4);
            this.RdpayslipV.Name = "RdpayslipV";
            this.RdpayslipV.Size = new Size(151, 24);
            this.RdpayslipV.TabIndex = 5;
            this.RdpayslipV.Text = "Pay-Slip vertical";
            this.RdpayslipV.UseVisualStyleBackColor = true;
            // 
            // RdPfStatement
            // 
            this.RdPfStatement.AutoSize = true;
            this.RdPfStatement.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RdPfStatement.Location = new Point(164, 74);
            this.RdPfStatement.Margin = new Padding(4, 4, 4, 4);
            this.RdPfStatement.Name = "RdPfStatement";
            this.RdPfStatement.Size = new Size(145, 24);
            this.RdPfStatement.TabIndex = 2;
            this.RdPfStatement.Text = "CPP Statement";
            this.RdPfStatement.UseVisualStyleBackColor = true;
            this.RdPfStatement.Visible = false;
            this.RdPfStatement.CheckedChanged += new EventHandler(this.RdPfStatement_CheckedChanged);
            // 
            // Overtime
            // 
            this.Overtime.AutoSize = true;
            this.Overtime.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Overtime.Location = new Point(249, 54);
            this.Overtime.Margin = new Padding(4, 4, 4, 4);
            this.Overtime.Name = "Overtime";
            this.Overtime.Size = new Size(108, 24);
            this.Overtime.TabIndex = 4;
            this.Overtime.Text = "Over Time";
            this.Overtime.UseVisualStyleBackColor = true;
            // 
            // Rdpayslip
            // 
            this.Rdpayslip.AutoSize = true;
            this.Rdpayslip.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Rdpayslip.Location = new Point(45, 54);
            this.Rdpayslip.Margin = new Padding(4, 4, 4, 4);
            this.Rdpayslip.Name = "Rdpayslip";
            this.Rdpayslip.Size = new Size(92, 24);
            this.Rdpayslip.TabIndex = 1;
            this.Rdpayslip.Text = "Pay-Slip";
            this.Rdpayslip.UseVisualStyleBackColor = true;
            // 
            // RdEsi
            // 
            this.RdEsi.AutoSize = true;
            this.RdEsi.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RdEsi.Location = new Point(8, 80);
            this.RdEsi.Margin = new Padding(4, 4, 4, 4);
            this.RdEsi.Name = "RdEsi";
            this.RdEsi.Size = new Size(126, 24);
            this.RdEsi.TabIndex = 3;
            this.RdEsi.Text = "EI Statement";
            this.RdEsi.UseVisualStyleBackColor = true;
            this.RdEsi.Visible = false;
            // 
            // RdMonthlyStatement
            // 
            this.RdMonthlyStatement.AutoSize = true;
            this.RdMonthlyStatement.Checked = true;
            this.RdMonthlyStatement.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RdMonthlyStatement.Location = new Point(45, 17);
            this.RdMonthlyStatement.Margin = new Padding(4, 4, 4, 4);
            this.RdMonthlyStatement.Name = "RdMonthlyStatement";
            this.RdMonthlyStatement.Size = new Size(169, 24);
            this.RdMonthlyStatement.TabIndex = 0;
            this.RdMonthlyStatement.TabStop = true;
            this.RdMonthlyStatement.Text = "Monthly Statement";
            this.RdMonthlyStatement.UseVisualStyleBackColor = true;
            // 
            // lblSelectReport
            // 
            this.lblSelectReport.Controls.Add(this.panel1);
            this.lblSelectReport.Location = new Point(3, 6);
            this.lblSelectReport.Margin = new Padding(4, 4, 4, 4);
            this.lblSelectReport.Name = "lblSelectReport";
            this.lblSelectReport.Padding = new Padding(4, 4, 4, 4);
            this.lblSelectReport.Size = new Size(1273, 134);
            this.lblSelectReport.TabIndex = 36;
            this.lblSelectReport.TabStop = false;
            this.lblSelectReport.Text = "Select Report";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtdate);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lblSelectMonth);
            this.panel1.Controls.Add(this.RdPfStatement);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.RdEsi);
            this.panel1.Controls.Add(this.btn_ShowReport);
            this.panel1.Location = new Point(0, 1);
            this.panel1.Margin = new Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1273, 128);
            this.panel1.TabIndex = 24;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.RdMonthlyStatement);
            this.groupBox1.Controls.Add(this.cbosalarymode);
            this.groupBox1.Controls.Add(this.RdpayslipV);
            this.groupBox1.Controls.Add(this.Rdpayslip);
            this.groupBox1.Controls.Add(this.Overtime);
            this.groupBox1.Location = new Point(162, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(760, 84);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new Point(479, 54);
            this.radioButton2.Margin = new Padding(4, 4, 4, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(220, 24);
            this.radioButton2.TabIndex = 132;
            this.radioButton2.Text = " Salary Statement In CSV";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.label19.Location = new Point(476, 6);
            this.label19.Margin = new Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(94, 16);
            this.label19.TabIndex = 131;
            this.label19.Text = "Salary Mode";
            // 
            // cbosalarymode
            // 
            this.cbosalarymode.BackColor = Color.WhiteSmoke;
            this.cbosalarymode.Font = new Font("Microsoft Sans Serif", 9F);
            this.cbosalarymode.FormattingEnabled = true;
            this.cbosalarymode.Items.AddRange(new object[] {
            "All Record",
            "Cash",
            "Cheque",
            "Account Transfer"});
            this.cbosalarymode.Location = new Point(479, 24);
            this.cbosalarymode.Margin = new Padding(4, 3, 4, 3);
            this.cbosalarymode.Name = "cbosalarymode";
            this.cbosalarymode.Size = new Size(162, 26);
            this.cbosalarymode.TabIndex = 130;
            this.cbosalarymode.Text = "All Record";
            // 
            // panel2
            // 
            this.panel2.BackColor = SystemColors.GradientActiveCaption;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblMessage);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(-3, 1);
            this.panel2.Margin = new Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1310, 23);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(4, 1);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(107, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Report";
            // 
            // lblSelectionby
            // 
            this.lblSelectionby.Controls.Add(this.panel2_SelectionBy);
            this.lblSelectionby.Controls.Add(this.panel3);
            this.lblSelectionby.Location = new Point(-2, 139);
            this.lblSelectionby.Margin = new Padding(4, 4, 4, 4);
            this.lblSelectionby.Name = "lblSelectionby";
            this.lblSelectionby.Padding = new Padding(4, 4, 4, 4);
            this.lblSelectionby.Size = new Size(1278, 411);
            this.lblSelectionby.TabIndex = 38;
            this.lblSelectionby.TabStop = false;
            this.lblSelectionby.Text = "Selection By";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new Point(3, 0);
            this.panel3.Margin = new Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1275, 411);
            this.panel3.TabIndex = 36;
            // 
            // panel4
            // 
            this.panel4.BackColor = SystemColors.GradientActiveCaption;
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Location = new Point(-4, 1);
            this.panel4.Margin = new Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1278, 13);
            this.panel4.TabIndex = 0;
            // 
            // SalaryReport
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = SystemColors.GradientInactiveCaption;
            this.ClientSize = new Size(1280, 554);
            this.Controls.Add(this.lblSelectionby);
            this.Controls.Add(this.lblSelectReport);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "SalaryReport";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SalaryReport";
            this.Load += new EventHandler(this.SalaryReport_Load);
            this.panel1_Company.ResumeLayout(false);
            this.panel1_Company.PerformLayout();
            this.panel2_SelectionBy_Title.ResumeLayout(false);
            this.panel2_SelectionBy_Title.PerformLayout();
            this.panel5_Department.ResumeLayout(false);
            this.panel5_Department.PerformLayout();
            this.panel6_Designation.ResumeLayout(false);
            this.panel6_Designation.PerformLayout();
            this.panel7_Employee.ResumeLayout(false);
            this.panel7_Employee.PerformLayout();
            this.panel2_SelectionBy.ResumeLayout(false);
            this.panel4_Branch.ResumeLayout(false);
            this.panel4_Branch.PerformLayout();
            this.lblSelectReport.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.lblSelectionby.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
