/*
 * Lists the employees counted absent today: attendance rows dated today with no first in-time, for
 * active employees in the permitted branches. They are shown in a read-only grid that the search
 * box narrows by name prefix. On load, SetLanguage sets the captions, the search box gets its
 * placeholder, and Binddata fills the grid or closes the form when nothing matches. Database and
 * AccessDataBase supply the shared language, database type, branch permissions and query helpers.
 * Each query has one text form for MS ACCESS and one for SQL Server.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Security.Cryptography;

namespace Zaltezo._7
{
    public partial class TotalEmployeeAbsent : Form
    {
        /// <summary>
        /// InitializeComponent builds the controls and wires the Load, search-box and Close-button
        /// handlers that drive the rest of this class.
        /// </summary>
        public TotalEmployeeAbsent()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only lblTitle and btnClose are translated; any language not named here keeps the
        /// designer's English text.
        /// </summary>
        private void SetLanguage()
        {
            if (Database.language == "English")
            {
                lblTitle.Text = "Total Employee Absent";
                btnClose.Text = "Close";
            }
            else if (Database.language == "Korea")
            {
                lblTitle.Text = "결근 직원 총계";
                btnClose.Text = "닫기";
            }
            // This starts a second if-chain rather than continuing the first, so an English or
            // Korea setting falls through it untouched and keeps the captions set above.
            if (Database.language == "Arabic")
            {
                lblTitle.Text = "عدد الموظفين المتغيبين الكلي";
                btnClose.Text = "اغلق/اغلاق";
            }
            else if (Database.language == "Persian")
            {
                lblTitle.Text = "مجموع کارمندان موجود";
                btnClose.Text = "بستن";
            }
            else if (Database.language == "Thai")
            {
                lblTitle.Text = "พนักงานที่ขาดงานทั้งหมด";
                btnClose.Text = "ปิด";
            }
            else if (Database.language == "Turkish")
            {
                lblTitle.Text = "Total Employee Absent";
                btnClose.Text = "Kapat";
            }
            else if (Database.language == "Spanish")
            {
                lblTitle.Text = "Total de empleados ausentes";
                btnClose.Text = "Cerca";
            }
        }
        private void TotalEmployeeAbsent_Load(object sender, EventArgs e)
        {
            // The captions are set before the placeholder and data load. Assigning the placeholder
            // raises TextChanged, whose query result is discarded because the text equals the
            // placeholder.
            SetLanguage();
            txtSearchEmp.Text = "Search Employee";
            Binddata();
        }
        /// <summary>
        /// Chooses one of three query paths. Spanish and Korea on SQL Server get localized column
        /// headers, and every other case, including every MS ACCESS case, gets the English aliases.
        /// In each path an empty result shows a message and closes the form, and any exception is
        /// swallowed, leaving the grid empty.
        /// </summary>
        public void Binddata()
        {
            if (Database.language == "Spanish" && Database.dbtype != "MS ACCESS")
            {
                try
                {
                    // Branch_Per is inserted unquoted into an IN list, so it is expected to hold
                    // comma-separated ids. For example, "1,3" yields branchId in(1,3), and an
                    // empty value becomes "0".
                    string branch = "";
                    if (Database.Company_Per != null)
                    {
                        branch = Database.Branch_Per.ToString();
                        if (branch.Length == 0)
                        {
                            branch = "0";
                        }
                    }
                    else
                    {
                        // With no company permission set, the shared Branch_Per is also reset to
                        // "0", so later reads elsewhere see that value too.
                        Database.Branch_Per = "0";
                        branch = "0";
                    }
                    // Absent means a Tran_Attendance row for today whose IN1 is NULL, so the
                    // in-time column is always empty. Today is written as MM/dd/yyyy with the
                    // invariant culture to match SQL Server's CONVERT style 101 on dateoffice. The
                    // Mst_Department join keeps only employees whose DeptId exists there.
                    DataTable totalemployeeabsent = Database.ExecuteTextDataTable(Database.constr, "SELECT     me.EmpCode as 'Emp. Código', me.EmpName AS 'Nombre de empleado',  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS 'A tiempo',Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS 'Fuera de tiempo',  Ta.STATUS AS 'Estado'  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where    me.DeptId = dbo.Mst_Department.DeptId and    ta.IN1 is NULL  and  Ta.EmpId = me.EmpId  and me.active=1 and  me.branchId in(" + branch + ") and convert(varchar(10),ta.dateoffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice");
                    if (totalemployeeabsent.Rows.Count > 0)
                    {
                        gv_TotalEmployeeAbsent.DataSource = totalemployeeabsent;
                    }
                    else
                    {
                        MessageBox.Show("No hay empleado ausente hoy");
                        // Close runs from inside the Load handler, so the form shuts as soon as it
                        // opens when no one is absent.
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (Database.language == "Korea" && Database.dbtype != "MS ACCESS")
            {
                try
                {
                    string branch = "";
                    if (Database.Company_Per != null)
                    {
                        branch = Database.Branch_Per.ToString();
                        if (branch.Length == 0)
                        {
                            branch = "0";
                        }
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                        branch = "0";
                    }
                    DataTable totalemployeeabsent = Database.ExecuteTextDataTable(Database.constr, "SELECT     me.EmpCode as '직원 코드', me.EmpName AS '아버지 이름',  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS '복귀 시간',Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS '외출 시간',  Ta.STATUS AS '상태'  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where    me.DeptId = dbo.Mst_Department.DeptId and    ta.IN1 is NULL  and  Ta.EmpId = me.EmpId  and me.active=1 and  me.branchId in(" + branch + ") and convert(varchar(10),ta.dateoffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice");
                    if (totalemployeeabsent.Rows.Count > 0)
                    {
                        gv_TotalEmployeeAbsent.DataSource = totalemployeeabsent;
                    }
                    else
                    {
                        // The Korea path shows this English message, unlike the Spanish path
                        // above.
                        MessageBox.Show("There is no Employee absent Today");
                        this.Close();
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
                    string branch = "";
                    if (Database.Company_Per != null)
                    {
                        branch = Database.Branch_Per.ToString();
                        if (branch.Length == 0)
                        {
                            branch = "0";
                        }
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                        branch = "0";
                    }
                    DataTable totalemployeeabsent;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Access has no CONVERT, so Format renders the times and the date. The
                        // date is compared as a #MM/dd/yyyy# literal, where 'mm' in Access's
                        // Format means month.
                        string absentQuery = "SELECT     me.EmpCode, me.EmpName AS [EmployeeName], Format(Ta.IN1,'hh:mm') AS [InTime],Format(Ta.OUT2,'hh:mm')   AS [OutTime],  Ta.STATUS AS Status  FROM Tran_Attendance AS Ta ,Mst_Employee AS me, Mst_Department where    me.DeptId = Mst_Department.DeptId and    ta.IN1 is NULL  and  Ta.EmpId = me.EmpId  and me.active=1 and  me.branchId in(" + branch + ") and Format(ta.dateoffice,'mm/dd/yyyy')=#" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# order by dateoffice";
                        totalemployeeabsent = AccessDataBase.GetDataTable(absentQuery);
                    }
                    else
                    {
                        totalemployeeabsent = Database.ExecuteTextDataTable(Database.constr, "SELECT     me.EmpCode, me.EmpName AS [EmployeeName],  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS [InTime],Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS [OutTime],  Ta.STATUS AS Status  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where    me.DeptId = dbo.Mst_Department.DeptId and    ta.IN1 is NULL  and  Ta.EmpId = me.EmpId  and me.active=1 and  me.branchId in(" + branch + ") and convert(varchar(10),ta.dateoffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice");

                    }
                    if (totalemployeeabsent.Rows.Count > 0)
                    {
                        gv_TotalEmployeeAbsent.DataSource = totalemployeeabsent;
                    }
                    else
                    {
                        MessageBox.Show("There is no Employee absent Today");
                        this.Close();
                    }
                }
                catch (Exception ex)
                {
                }
            }

        }
        /// <summary>
        /// Closes the form, like btnClose but without resetting Database.index.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Gives the cancel picture a border while the pointer is over it; the MouseLeave handler
        /// below removes it.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_Cancel.BorderStyle = BorderStyle.FixedSingle;
        }
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_Cancel.BorderStyle = BorderStyle.None;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Database.index is reset to 0 after Close, so other forms reading it see the reset
            // once this one shuts.
            this.Close();
            Database.index = 0;
        }
        /// <summary>
        /// Runs a fresh database query on every text change, including placeholder writes. It uses
        /// the same absent-today filter as Binddata plus a name-prefix LIKE, and always uses the
        /// English column aliases, whatever the language.
        /// </summary>
        private void txtSearchEmp_TextChanged(object sender, EventArgs e)
        {
            string branch = "";
            if (Database.Company_Per != null)
            {
                branch = Database.Branch_Per.ToString();
                if (branch.Length == 0)
                {
                    branch = "0";
                }
            }
            else
            {
                Database.Branch_Per = "0";
                branch = "0";
            }
            try
            {
                // Single quotes are doubled so a name such as O'Brien becomes O''Brien and stays
                // inside the SQL string literal. A typed % or _ still acts as a LIKE wildcard.
                string searchName = txtSearchEmp.Text.Replace("'", "''");
                DataTable totalemployeeabsent;
                if (Database.dbtype == "MS ACCESS")
                {
                    totalemployeeabsent = AccessDataBase.GetDataTable("SELECT     me.EmpCode, me.EmpName AS [EmployeeName], Format(Ta.IN1,'hh:mm') AS [InTime],Format(Ta.OUT2,'hh:mm')   AS [OutTime],  Ta.STATUS AS Status  FROM Tran_Attendance AS Ta ,Mst_Employee AS me, Mst_Department where    me.DeptId = Mst_Department.DeptId and    ta.IN1 is NULL  and  Ta.EmpId = me.EmpId  and me.active=1 and  me.branchId in(" + branch + ") and Format(ta.dateoffice,'mm/dd/yyyy')=#" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# and  me.EmpName like '" + searchName + "%' order by dateoffice");
                }
                else
                {
                    // The SQL Server filter uses the unqualified empname column, while the Access
                    // query uses me.EmpName.
                    totalemployeeabsent = Database.ExecuteTextDataTable(Database.constr, "SELECT     me.EmpCode, me.EmpName AS [EmployeeName],  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS [InTime],Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS [OutTime],  Ta.STATUS AS Status  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where    me.DeptId = dbo.Mst_Department.DeptId and    ta.IN1 is NULL  and  Ta.EmpId = me.EmpId  and me.active=1 and  me.branchId in(" + branch + ") and convert(varchar(10),ta.dateoffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and  empname like '" + searchName + "%' order by dateoffice");
                }
                // The placeholder text is never bound, so restoring it leaves the previous results
                // on screen. Clearing the box gives LIKE '%', which rebinds the full absent list.
                if (txtSearchEmp.Text != "Search Employee")
                {
                    gv_TotalEmployeeAbsent.DataSource = totalemployeeabsent;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void txtSearchEmp_MouseEnter(object sender, EventArgs e)
        {

        }

        private void txtSearchEmp_MouseLeave(object sender, EventArgs e)
        {
            // Restores the placeholder only if the box is empty when the pointer leaves. This also
            // raises TextChanged, whose result is then discarded.
            if (txtSearchEmp.Text == "")
            {
                txtSearchEmp.Text = "Search Employee";
            }
        }

        private void txtSearchEmp_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears the placeholder on click so typing starts from empty. That clear raises
            // TextChanged, which rebinds the unfiltered list.
            if (txtSearchEmp.Text == "Search Employee")
            {
                txtSearchEmp.Text = "";
            }
        }
    }
}
