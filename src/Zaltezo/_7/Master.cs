/*
 * Shows a report picker whose radio buttons all sit in one panel, so they act as one group. Show
 * Report either stores the choice in GlobalVariable.ReportName and opens a modal report viewer
 * chosen by Database.language, or, for the CSV option, queries employees for the branch ids in
 * Database.Branch_Per and writes them to a file. On load, SetLanguage first fills captions from a
 * language XML file. CheckRights then closes the form unless the user's permission list holds the
 * required right. Last, fixed texts for a few languages overwrite some of those captions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Security.Cryptography;

namespace Zaltezo._7
{
    //*********************************
    //*************************************
    public partial class Master : Form
    {

        public Master()
        {
            
            // Builds the controls from the designer code, checks optCompany by default and wires
            // Load to Master_Load, where captions are replaced per language.
            InitializeComponent();
        }
        //--------**************--------
        private void displayform(string formname)
        {
            FormCollection fc = Application.OpenForms;

            foreach (Form frm in fc)
            {
            }

            // Only the name "ReportViewer" has an effect: a new Report_Viewer is shown modeless,
            // so each such call opens one more instance.
            if (formname == "ReportViewer")
            {
                Report_Viewer frm = new Report_Viewer();
                frm.Show();
            }
        }

        //--------**************--------
        private static string SafeIdList(string value)
        {
            // Rebuilds a comma-separated list keeping only pieces that parse as long, written back
            // with long's own formatting, so the result holds just digits, signs and commas; for
            // example "3, 7,x,,12" becomes "3,7,12".
            StringBuilder sb = new StringBuilder();
            foreach (string part in value.Split(','))
            {
                long id;
                // Trim plus the default integer parsing accepts surrounding spaces and a leading
                // sign, so " -5 " is kept as -5, while "7a" or an empty piece is dropped.
                if (long.TryParse(part.Trim(), out id))
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(",");
                    }
                    sb.Append(id);
                }
            }
            // With no valid id, for example input "" (which splits to one empty piece), "0" is
            // returned so the IN (...) clause built from it is never empty.
            return sb.Length == 0 ? "0" : sb.ToString();
        }

        //--------**************--------
        private void btn_ShowReport_Click(object sender, EventArgs e)
        {
            // The page name and the report name go into shared static fields, set before any
            // viewer is opened below.
            GlobalVariable.pagename = "Master.cs";
            // All these options share panel2 as one radio group, so at most one of the checks
            // matches; if none does, ReportName keeps whatever value it held before this click.
            if (optDepartment.Checked)
            {
                GlobalVariable.ReportName = "Department";
            }
            if (optDesignation.Checked)
            {
                GlobalVariable.ReportName = "Desgnation";
            }
            if (optBranch.Checked)
            {
                GlobalVariable.ReportName = "Branch";
            }
            if (optShiftDetails.Checked)
            {
                GlobalVariable.ReportName = "ShiftDetail";
            }
            if (optCompany.Checked)
            {
                GlobalVariable.ReportName = "Company";
            }
            if (optHoliday.Checked)
            {
                GlobalVariable.ReportName = "Holiday";
            }
            if (optLeaveType.Checked)
            {
                GlobalVariable.ReportName = "LeaveType";
            }
            if (optEmployee.Checked)
            {
                GlobalVariable.ReportName = "Employee";
            }

            // The CSV option skips the viewer: it exports, reports success or failure in a message
            // box and returns from the handler.
            if (radioButton2.Checked)
            {

                try
                {
                String  data="";

                    // Branch_Per is read as a comma-separated id list; when it is null it is set
                    // to "0" while data stays "", and SafeIdList turns both that and an empty list
                    // into "0".
                    if (Database.Branch_Per != null)
                    {
                        data = Database.Branch_Per.ToString();
                        if (data.Length == 0)
                        {
                            data = "0";
                        }
                    }

                    else
                    {
                        Database.Branch_Per = "0";
                    }

                    // Only numeric ids reach the IN (...) text concatenated into the queries
                    // below; for example "4, 9" becomes "4,9".
                    data = SafeIdList(data);

                    DataTable dt = new DataTable();

                    // Both queries inner-join mst_employee with Mst_EmpOfficeTime on
                    // OTimePoliceId, so employees without a matching policy row are left out; the
                    // rows are ordered by EmpCode, and the column aliases become the CSV header.
                    if (Database.dbtype == "MS ACCESS")
                    {
                       
                            dt = AccessDataBase.GetDataTable("  select empname as EmployeeName,FatherName," +
                               "Empcode,CardNo,CardNo1 as ProximityCardNo," +
                               " EmailAddress as EmailID , PhoneNo," +
                               " Dept_names as  Department,Desig_names as  Designation ," +
                               "Branch_Names as  BranchName ,OfficeTimePolicyName as  OfficeTimePolicy ," +

                               "Format(DateOfBirth,'MM/dd/yyyy')   as DateOfBirth  ," +
                               "Format(DateOfJoin,'MM/dd/yyyy')    as DateOfJoin  ," +
                               "Format(ShiftStartDate,'MM/dd/yyyy')   as ShiftStartDate ,ShiftCode," +

                               " FirstOffDay as WeeklyOff,CompanyNames as CompanyName  ," +
                               "WeekTimeZone as TZ1 ,WeekTimeZone2 as TZ2 ,WeekTimeZone3 as TZ3 ,WeekTimeZone4 as TZ4," +
                               "WeekTimeZone5 as TZ5 , Format(Validitystart,'MM/dd/yyyy')     as 'Validity Start' , Format(Validityend,'mm/dd/yyyy')   as 'Validity End' " +

                                " from  mst_employee e,Mst_EmpOfficeTime p where p.OTimePoliceId=e.OTimePoliceId " +
                               " and e.branchid in(" + data + ") order by EmpCode    ");

                      }
                    else
                    {
                        // Here dates are formatted with SQL Server's convert style 103
                        // (dd/mm/yyyy), while the Access query uses Format with a month-first
                        // pattern.
                        dt = Database.ExecuteTextDataTable(Database.constr, " select empname as EmployeeName,FatherName,"+
                                "Empcode,CardNo,CardNo1 as ProximityCardNo,"+
                                " EmailAddress as EmailID , PhoneNo,"+
                                " Dept_names as  Department,Desig_names as  Designation ,"+
                                "Branch_Names as  BranchName ,OfficeTimePolicyName as  OfficeTimePolicy ,"+

                                "convert(char(10), DateOfBirth,103) as DateOfBirth  ,convert(char(10), DateOfJoin,103) as DateOfJoin  ,"+
                                "convert(char(10), ShiftStartDate,103) as ShiftStartDate ,ShiftCode,"+

                                " FirstOffDay as WeeklyOff,CompanyNames as CompanyName  ,"+
                                "WeekTimeZone as TZ1 ,WeekTimeZone2 as TZ2 ,WeekTimeZone3 as TZ3 ,WeekTimeZone4 as TZ4,"+
                                "WeekTimeZone5 as TZ5 , convert(char(10), Validitystart ,103) as 'Validity Start' ,"+
                                "convert(char(10), Validityend ,103) as 'Validity End' "+

                                " from  mst_employee e,Mst_EmpOfficeTime p where p.OTimePoliceId=e.OTimePoliceId " +
                                " and e.branchid in("+data+") order by EmpCode   ");

                    }


                    // If the dialog is not confirmed, the handler returns before any file is
                    // created.
                    SaveFileDialog b = new SaveFileDialog();
                    if (b.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    // The extension is appended to whatever name was chosen, so "staff" gives
                    // "staff.csv".
                    String path = b.FileName + ".csv";
                    // The false argument overwrites an existing file instead of appending to it.
                    var write = new StreamWriter(path, false);
                    // Header line: the column names joined by commas, with no separator after the
                    // last one.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        write.Write(dt.Columns[i]);
                        if (i < dt.Columns.Count - 1)
                        {
                            write.Write(",");
                        }
                    }
                    write.Write(write.NewLine);
                    foreach (DataRow dr in dt.Rows)
                    {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // A DBNull cell writes nothing, but its separator is still written, so
                            // each line keeps the same field count; a null PhoneNo yields
                            // "...,EmailID,,Department,...".
                            if (!Convert.IsDBNull(dr[i]))
                            {
                                string value = dr[i].ToString();

                                // A value containing a comma is wrapped in double quotes so it
                                // stays one field; for example Smith, J is written as "Smith, J".
                                if (value.Contains(','))
                                {
                                    value = String.Format("\"{0}\"", value);

                                    write.Write(value);
                                }
                                else
                                {
                                    write.Write(dr[i].ToString());
                                }
                            }
                            if (i < dt.Columns.Count - 1)
                            {
                                write.Write(",");
                            }
                        }
                        write.Write(write.NewLine);
                    }



                    // Closing flushes the buffered text to the file before the completion message
                    // appears.
                    write.Close();
                    MessageBox.Show("Csv Export complete ");

                }

                catch (Exception ex)
                {
                    // Any exception from the query, the dialog or the file writing ends up here,
                    // and its message is shown.
                    MessageBox.Show("Csv Export failed: " + ex.Message);
                }



                // This return keeps the viewer selection below from running after an export.
                return;
            }
            else
            {
                // These three options are checked only outside the CSV path; being in the same
                // radio group, they match only when no opt* option did.
                if (radioButton1.Checked == true)
                {
                    GlobalVariable.ReportName = "EmployeeAccess";
                }

                if (RdActiveEmployee.Checked == true)
                {
                    GlobalVariable.ReportName = "ActiveEmployee";
                }
                if (RdInActiveEmployee.Checked == true)
                {
                    GlobalVariable.ReportName = "InActiveEmployee";
                }





                // The viewer is chosen by an exact, case-sensitive match on Database.language.
                // Persian, Thai, Turkish and "Korea" reuse the English viewer, and both Chinese
                // variants share Report_Viewer_Chiness. Any other value opens nothing. ShowDialog
                // blocks until the viewer closes.
                if (Database.language == "English")
                {
                    Report_Viewer f = new Report_Viewer();
                    f.ShowDialog();
                }

                else if (Database.language == "Simplified Chinese")
                {
                    Report_Viewer_Chiness f = new Report_Viewer_Chiness();
                    f.ShowDialog();
                }

                else if (Database.language == "Traditional Chinese")
                {
                    Report_Viewer_Chiness f = new Report_Viewer_Chiness();
                    f.ShowDialog();
                }

                else if (Database.language == "Arabic")
                {
                    Report_Viewer_Arabic f = new Report_Viewer_Arabic();
                    f.ShowDialog();
                }
                else if (Database.language == "Persian")
                {
                    Report_Viewer f = new Report_Viewer();
                    f.ShowDialog();
                }
                else if (Database.language == "Thai")
                {
                    Report_Viewer f = new Report_Viewer();
                    f.ShowDialog();
                }
                else if (Database.language == "Turkish")
                {
                    Report_Viewer f = new Report_Viewer();
                    f.ShowDialog();
                }

                else if (Database.language == "Spanish")
                {
                    Report_Viewer_Spanish f = new Report_Viewer_Spanish();
                    f.ShowDialog();
                }

                else if (Database.language == "vietnamese")
                {
                    Report_Viewer_vietnamese f = new Report_Viewer_vietnamese();
                    f.ShowDialog();
                }

                else if (Database.language == "Portuguese")
                {
                    Report_Viewer_Portuguese f = new Report_Viewer_Portuguese();
                    f.ShowDialog();
                }


                else if (Database.language == "Korea")
                {
                    Report_Viewer f = new Report_Viewer();
                    f.ShowDialog();
                }
               

            }
          

        }
        //--------**************--------
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Resets the shared formname and index fields. The index reset still runs after
            // Close() because Close does not end this handler.
            Database.formname = "";
            Close();
            Database.index = 0;
        }
        //--------**************--------
        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the form without resetting Database.formname or Database.index, unlike
            // btnClose_Click.
            Close();
        }
        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {
        }
        //--------**************--------
        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {
        }
//--------**************--------
        private void CheckRights()
        {
            // If uid does not parse, userId stays 0 and the lookup runs for User_Id=0. Only the
            // parsed number is placed into the SQL text.
            long userId;
            long.TryParse(Database.uid.ToString().Trim(), out userId);
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + userId.ToString() + "" + "");
            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + userId.ToString() + "" + "");
            }
            // When no Mst_user row matches, the whole check is skipped and the form stays open.
            if (dt.Rows.Count > 0)
            {
                string entry = "";
                Int32 requiredRight = 41;
                bool hasRight = false;
                string rights = dt.Rows[0]["per"].ToString();
                // Walks the "per" text as a comma-separated list, dropping spaces. Each entry is
                // compared with 41, the last one after the loop. So "12, 41," and "12,41" both
                // grant the right.
                for (Int32 c = 0; c < rights.Length; c++)
                {
                    Object a = rights[c];
                    if (a.ToString() == ",")
                    {
                        if (requiredRight == Convert.ToInt32(entry))
                        {
                            hasRight = true;
                        }
                        entry = "";
                    }
                    else
                    {
                        entry = entry + a.ToString().Trim();
                    }
                }
                // The length guard keeps a list ending in a comma, such as "12,41,", from
                // converting an empty string after the loop.
                if (entry.Length > 0 && requiredRight == Convert.ToInt32(entry))
                {
                    hasRight = true;
                }
                if (hasRight == true)
                {
                }
                else
                {
                    // CheckRights runs from Master_Load, so this closes the form before the user
                    // can pick a report.
                    Close();
                }
            }


        }
        //--------**************--------
        private void SetLanguage()
        {

            try
            {
                // Reads Language\<language>.xml from the entry assembly's folder. The first row of
                // its MasterReport table supplies one column per control, named after that
                // control. A missing file, table or column throws here and is swallowed below.
                // Captions already assigned stay set, and the rest keep their designer text.
                string file = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), @"Language\" + Database.language.ToString().Trim() + ".xml");
                XmlTextReader reader = new XmlTextReader(file);

                DataSet ds = new DataSet();

                ds.ReadXml(reader);
                reader.Close();
                // A file that yields no tables leaves every caption unchanged.
                if (ds.Tables.Count != 0)
                {
                    lblMAster.Text = ds.Tables["MasterReport"].Rows[0]["lblMAster"].ToString();
                    lblSelect.Text = ds.Tables["MasterReport"].Rows[0]["lblSelect"].ToString();
                    btn_ShowReport.Text = ds.Tables["MasterReport"].Rows[0]["btn_ShowReport"].ToString();
                    btnClose.Text = ds.Tables["MasterReport"].Rows[0]["btnClose"].ToString();
                    optCompany.Text = ds.Tables["MasterReport"].Rows[0]["optCompany"].ToString();
                    optBranch.Text = ds.Tables["MasterReport"].Rows[0]["optBranch"].ToString();
                    optShiftDetails.Text = ds.Tables["MasterReport"].Rows[0]["optShiftDetails"].ToString();
                    optEmployee.Text = ds.Tables["MasterReport"].Rows[0]["optEmployee"].ToString();
                    optLeaveType.Text = ds.Tables["MasterReport"].Rows[0]["optLeaveType"].ToString();
                    optDesignation.Text = ds.Tables["MasterReport"].Rows[0]["optDesignation"].ToString();
                    optDepartment.Text = ds.Tables["MasterReport"].Rows[0]["optDepartment"].ToString();
                    optHoliday.Text = ds.Tables["MasterReport"].Rows[0]["optHoliday"].ToString();

                    // These three columns are optional: if one is missing, the failure is
                    // swallowed and the remaining ones in this block keep their current text.
                    try
                    {
                        RdInActiveEmployee.Text = ds.Tables["MasterReport"].Rows[0]["RdInActiveEmployee"].ToString();
                        radioButton1.Text = ds.Tables["MasterReport"].Rows[0]["radioButton1"].ToString();
                        RdActiveEmployee.Text = ds.Tables["MasterReport"].Rows[0]["RdActiveEmployee"].ToString();
                    }
                    catch (Exception ex)
                    {
                    }

                }
            }
            catch (Exception ex)
            {
            }

        }
        //--------**************--------
        private void Master_Load(object sender, EventArgs e)
        {
            // The order matters. XML captions are loaded first, then the rights check may close
            // the form, and the fixed texts below are applied last, so they win over the XML
            // values.
            SetLanguage();
            CheckRights();
            // Every branch below assigns RdActiveEmployee, RdInActiveEmployee and radioButton1, so
            // these always replace whatever SetLanguage loaded for them; the final else also
            // covers English and any language not listed.
            if (Database.language.ToString() == "Simplified Chinese")
            {
                this.Text = "管理员";
                this.label1.Text = "主页";
                this.radioButton1.Text = "主页";
                this.RdInActiveEmployee.Text = "在职员工";
                this.radioButton2.Text = "以CSV格式导出员工名单";
                this.RdActiveEmployee.Text = "在职员工";
            }

            else if (Database.language.ToString() == "Traditional Chinese")
            {
                this.RdActiveEmployee.Text = "在职员工";
                this.radioButton2.Text = "以CSV格式導出員工名單";
                this.RdInActiveEmployee.Text = "在職員工";
                this.radioButton1.Text = "主页";
                this.label1.Text = "主页";
                this.Text = "管理員";
                this.RdActiveEmployee.Text = "";
            }
            else if (Database.language.ToString() == "Portuguese")
            {
                this.RdActiveEmployee.Text = "Funcionário Ativo ";
                this.radioButton2.Text = "Exportar lista de funcionários em formato CSV";
                this.RdInActiveEmployee.Text = "Funcionário Inativo ";
                this.radioButton1.Text = "Detalhes de acesso do funcionário";
                this.label1.Text = "Pagina principal";
                this.Text = "Relatório mestre";
                this.RdActiveEmployee.Text = "Funcionário Ativo ";
            }

            else if (Database.language.ToString() == "vietnamese")
            {
                this.RdActiveEmployee.Text = "nhân viên tích cực ";
                this.radioButton2.Text = "Xuất danh sách nhân viên ở định dạng CSV";
                this.RdInActiveEmployee.Text = "Nhân Viên Đang Hoạt Động ";
                this.radioButton1.Text = "Chi tiết truy cập của nhân viên";
                this.label1.Text = "Trang chính";
                this.Text = "Báo cáo tổng thể";
                this.RdActiveEmployee.Text = "nhân viên tích cực ";
            }
            else if (Database.language.ToString() == "Spanish")
            {
                this.RdActiveEmployee.Text = "Empleado activo ";
               
                this.radioButton2.Text = "Exportar lista de empleados en formato CSV";
                this.RdInActiveEmployee.Text = "Empleada inactiva ";
                this.radioButton1.Text = "Detalles de acceso de empleados";
                this.label1.Text = "Página principal";
                this.Text = "Informe maestro";
                this.RdActiveEmployee.Text = "Empleada activa ";
            }

            else
            {
                this.RdActiveEmployee.Text = "Active Employee ";
                this.radioButton2.Text = "Export Employee List In CSV Format";
                this.RdInActiveEmployee.Text = "In-Active Employee ";
                this.radioButton1.Text = "Employee Access Details";
                this.label1.Text = "Master Page";
                this.Text = "Master Report";
               
                this.RdActiveEmployee.Text = "Active Employee ";
            }
        }

        /// <summary>
        /// Wired to radioButton1.CheckedChanged by InitializeComponent. Toggling the option does
        /// nothing here; its state is only read in btn_ShowReport_Click.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
