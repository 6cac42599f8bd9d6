/*
 * Shows today's late employees in a grid and filters them by employee name. On Load, SetLanguage
 * sets the captions first, then Binddata fills the grid. Binddata picks SQL Server or Access from
 * Database.dbtype, and for SQL Server it also picks column headings by Database.language. If no
 * rows come back, the form closes itself. The search box holds the placeholder "Search Employee",
 * which the mouse handlers clear and restore; each text change re-runs the query with a
 * name-prefix filter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace Zaltezo._7
{
    public partial class TotalEmployeeLate : System.Windows.Forms.Form
    {

        public TotalEmployeeLate()
        {
            // The placeholder must be set after InitializeComponent, since the box is created
            // there. Setting it also fires txtSearchEmp_TextChanged, which runs a query but keeps
            // its result off the grid because the text equals the placeholder.
            InitializeComponent();
            txtSearchEmp.Text = "Search Employee";

        }
        /// <summary>
        /// These are two separate if chains: English and Korea in the first, Arabic to Spanish in
        /// the second. The language names are distinct, so at most one branch applies. Any other
        /// value leaves the designer's English captions in place.
        /// </summary>
        private void SetLanguage()
        {
            if (Database.language == "English")
            {

                lblTitle.Text = "Total Employee Late";
                btnClose.Text = "Close";

            }
            else if (Database.language == "Korea")
            {
                lblTitle.Text = "Total Employee Late";
                btnClose.Text = "닫기";
            }
            if (Database.language == "Arabic")
            {
                lblTitle.Text = "عدد الموظفين المتاخرين الكلي";
                btnClose.Text = "اغلق/اغلاق";
            }
            else if (Database.language == "Persian")
            {
                lblTitle.Text = "کل کارمندان کم است";
                btnClose.Text = "بستن";

            }
            else if (Database.language == "Thai")
            {
                lblTitle.Text = "พนักงานที่เข้างานสาย";
                btnClose.Text = "ปิด";
            }
            else if (Database.language == "Turkish")
            {
                lblTitle.Text = "Toplam geç çalışan";
                btnClose.Text = "Kapat";
            }
            else if (Database.language == "Spanish")
            {
                lblTitle.Text = "empleado total tarde";
                btnClose.Text = "Cerca";
            }


        }

        private void TotalEmployeeLate_Load(object sender, EventArgs e)
        {
            // Captions are set before loading data, because Binddata may close the form when it
            // finds no rows.
            SetLanguage();
            Binddata();
          
        }
        public void Binddata()
        {
            // Only Spanish and Korea on SQL Server get localized column headings. The Access
            // path exists only in the final branch.
            if (Database.language == "Spanish" && Database.dbtype != "MS ACCESS")
            {
                // Every branch keeps rows with Latearrival above zero for today's date only.
                // Because of the join to Mst_Department, an employee whose DeptId has no
                // department row is left out.
                try
                {
                    DataTable dt = new DataTable();

                    // Style 101 renders dateoffice as mm/dd/yyyy with leading zeros, the same
                    // shape as the invariant "MM/dd/yyyy" string, so the two compare as text.
                    // Style 108 gives hh:mi:ss, and VARCHAR(5) cuts IN1 to hours and minutes, so
                    // 09:15:30 becomes 09:15.
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT   me.EmpCode as 'Emp. Código', me.EmpName AS 'Nombre de empleado',  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS 'A tiempo',Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS 'Fuera de tiempo',  Ta.STATUS AS 'Estado'  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where    me.DeptId = dbo.Mst_Department.DeptId and   ta.Latearrival>0 and  Ta.EmpId = me.EmpId  and convert(varchar(10),ta.dateoffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice");
                    if (dt.Rows.Count > 0)
                    {
                        gv_totalEmployeeLate.DataSource = dt;
                    }
                    else
                    {
                        // Closing the form from inside the Load handler means it never shows with
                        // an empty grid.
                        MessageBox.Show("No hay empleado tarde hoy");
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
                    DataTable dt = new DataTable();

                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT      me.EmpCode as '직원 코드', me.EmpName AS '아버지 이름',  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS '복귀 시간',Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS '외출 시간',  Ta.STATUS AS '상태'   FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where    me.DeptId = dbo.Mst_Department.DeptId and   ta.Latearrival>0 and  Ta.EmpId = me.EmpId  and convert(varchar(10),ta.dateoffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice");
                    if (dt.Rows.Count > 0)
                    {
                        gv_totalEmployeeLate.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("There is no Employee Late Today");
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
                    DataTable dt = new DataTable();
                    // The Access branch uses Format for both times and the date. Its date literal
                    // sits between # marks instead of quotes.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string MSAexe = "SELECT     me.EmpCode, me.EmpName AS [EmployeeName],Format(Ta.IN1,'hh:mm') AS [InTime],Format(Ta.OUT2,'hh:mm')  AS [OutTime],  Ta.STATUS AS Status  FROM Tran_Attendance AS Ta ,Mst_Employee AS me, Mst_Department where    me.DeptId = Mst_Department.DeptId and   ta.Latearrival>0 and  Ta.EmpId = me.EmpId  and Format(ta.dateoffice,'mm/dd/yyyy')=#" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# order by dateoffice";
                        dt = AccessDataBase.GetDataTable(MSAexe);
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT     me.EmpCode, me.EmpName AS [EmployeeName],  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS [InTime],Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS [OutTime],  Ta.STATUS AS Status  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where    me.DeptId = dbo.Mst_Department.DeptId and   ta.Latearrival>0 and  Ta.EmpId = me.EmpId  and convert(varchar(10),ta.dateoffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice");
                    }
                    if (dt.Rows.Count > 0)
                    {
                        gv_totalEmployeeLate.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("There is no Employee Late Today");
                        this.Close();
                    }

                }
                catch (Exception ex)
                {
                    // Only this branch shows the exception text to the user.
                    MessageBox.Show(ex.Message);
                }
            }
        }



        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            // Unlike btnClose_Click, this close does not reset Database.index.
            Close();
        }

        private void panel1_Border_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel2_button_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            // Database.index is reset after Close returns, so it is 0 once this handler finishes.
            Database.index = 0;
        }

        private void txtSearchEmp_TextChanged(object sender, EventArgs e)
        {
            try
            {

                DataTable dt = new DataTable();
                // Doubling each apostrophe keeps a name such as O'Brien inside the quoted SQL
                // literal.
                string searchText = txtSearchEmp.Text.Replace("'", "''");
                // The trailing % makes this a prefix match, so "Jo" finds "John" and "Joan". This
                // query uses English headings.
                if (Database.dbtype == "MS ACCESS")
                {
                    // This is the Access form of the Binddata query, with the name filter added.
                    // The ordering and row filters are the same.
                    string MSAexe = "SELECT     me.EmpCode, me.EmpName AS [EmployeeName],Format(Ta.IN1,'hh:mm') AS [InTime],Format(Ta.OUT2,'hh:mm')  AS [OutTime],  Ta.STATUS AS Status  FROM Tran_Attendance AS Ta ,Mst_Employee AS me, Mst_Department where    me.DeptId = Mst_Department.DeptId and   ta.Latearrival>0 and  Ta.EmpId = me.EmpId  and Format(ta.dateoffice,'mm/dd/yyyy')=#" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "# and  empname like '" + searchText + "%' order by dateoffice";
                    dt = AccessDataBase.GetDataTable(MSAexe);
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT     me.EmpCode, me.EmpName AS [EmployeeName],  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS [InTime],Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS [OutTime],  Ta.STATUS AS Status  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where    me.DeptId = dbo.Mst_Department.DeptId and   ta.Latearrival>0 and  Ta.EmpId = me.EmpId  and convert(varchar(10),ta.dateoffice,101)='" + DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and  empname like '" + searchText + "%' order by dateoffice");
                }
                // The placeholder is not searched; an emptied box matches every row.
                if (txtSearchEmp.Text != "Search Employee")
                {
                    // The grid's rows and columns are replaced by the new table.
                    gv_totalEmployeeLate.DataSource = dt;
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
            // An empty box gets the placeholder back when the pointer leaves. Setting it fires
            // TextChanged, but the placeholder check stops the grid from changing.
            if(txtSearchEmp.Text=="")
            {
                txtSearchEmp.Text = "Search Employee";
            }
        }

        private void txtSearchEmp_MouseClick(object sender, MouseEventArgs e)
        {
            // Clearing the placeholder fires TextChanged with an empty search, so every late
            // employee for today is shown.
            if (txtSearchEmp.Text== "Search Employee")
            {
                txtSearchEmp.Text = "";
            }
        }
    }
}
