/*
 * Shows the employees from Mst_Employee in a read-only grid, under a title and Close button whose
 * text follows Database.language. On load, SetLanguage runs first and then LoadData, which picks a
 * query by language and Database.dbtype, reads through AccessDataBase for MS ACCESS or
 * Database.ExecuteTextDataTable otherwise, and closes the form if no rows come back. The search
 * box holds the placeholder "Search Employee", which a mouse click clears and leaving the box
 * restores when it is empty. Each text change reruns a name-prefix query and rebinds the grid. A
 * grid click copies the first cell's number into Database.CountId.
 */
using DoNetDrive.Common;
using System;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class TotalEmployee : Form
    {
        public TotalEmployee()
        {
            InitializeComponent();
            // InitializeComponent has already wired TextChanged, so this assignment runs the
            // search handler once, which queries but does not bind because the text equals the
            // placeholder.
            txtSearchEmp.Text = "Search Employee";
        }


        void SetLanguage()
        {
            // An unmatched language keeps the designer texts "Total Employee" and "Close".
            if (Database.language == "English")
            {
                lblTitle.Text = "Total Employee";
                btnClose.Text = "Close";
            }
            else if (Database.language == "Korea")
            {
                lblTitle.Text = "직원 총계";
                btnClose.Text = "닫기";
            }
            // This starts a second if chain, so for English or Korea none of its branches match
            // and the texts set above stand.
            if (Database.language == "Arabic")
            {
                lblTitle.Text = "عدد الموظفين الكلي";
                btnClose.Text = "اغلق/اغلاق";
            }
            else if (Database.language == "Persian")
            {
                lblTitle.Text = "کل کارکنان";
                btnClose.Text = "بستن";
            }
            else if (Database.language == "Thai")
            {
                lblTitle.Text = "พนักงานทั้งหมด";
                btnClose.Text = "ปิด";
            }
            else if (Database.language == "Turkish")
            {
                lblTitle.Text = "Toplam Çalışan";
                btnClose.Text = "Kapat";
            }
            else if (Database.language == "Spanish")
            {
                lblTitle.Text = "Empleados Totales";
                btnClose.Text = "Cerca";
            }


        }
        protected void LoadData()
        {
            // Grid headers come from the SQL aliases, so Spanish and Korean on SQL Server show
            // translated headers and every other case shows the raw column names.
            if (Database.language == "Spanish" && Database.dbtype != "MS ACCESS")
            {

                try
                {
                    DataTable dt = new DataTable();
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   EmpCode as 'Emp. Código' ,EmpName as 'Nombre de empleado', CardNo as 'Nro de tarjeta' , FatherName as 'Nombre del Padre', PhoneNo as 'Telefono no', EmailAddress as 'Identificación de correo' from Mst_Employee order by Empcode ");
                    // An empty table shows the message and closes the form before it is shown with
                    // no rows.
                    if (dt.Rows.Count > 0)
                    {
                        gv_TotalEmployee.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("No hay ningún empleado");
                        this.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (Database.language == "Korea" && Database.dbtype != "MS ACCESS")
            {
                try
                {
                    DataTable dt = new DataTable();
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   EmpCode as '직원 코드' ,EmpName as '직원 이름', CardNo as '카드 번호' , FatherName as '아버지 이름', PhoneNo as '전화 번호', EmailAddress as '이메일 주소' from Mst_Employee order by Empcode ");
                    if (dt.Rows.Count > 0)
                    {
                        gv_TotalEmployee.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("There is no any Employee");
                        this.Close();
                    }
                }
                catch (Exception)
                {
                }

            }
            else
            {
                try
                {
                    DataTable dt = new DataTable();
                    // The MS ACCESS branch uses no aliases, so Access always shows raw column
                    // names, whatever the language.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string com = "select   EmpCode,EmpName, CardNo , FatherName, PhoneNo, EmailAddress from Mst_Employee order by Empcode ";
                        dt = AccessDataBase.GetDataTable(com);
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   EmpCode,EmpName, CardNo , FatherName, PhoneNo, EmailAddress from Mst_Employee order by Empcode ");
                    }
                    if (dt.Rows.Count > 0)
                    {
                        gv_TotalEmployee.DataSource = dt;
                    }
                    else
                    {
                        MessageBox.Show("There is no any Employee");
                        this.Close();
                    }
                }
                catch (Exception)
                {
                }
            }


        }

        private void TotalEmployee_Load(object sender, EventArgs e)
        {
            SetLanguage();
            LoadData();

        }

        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
        {
        }

        private void txtSearchEmp_TextChanged(object sender, EventArgs e)
        {
            string bran = "";
            // A null Branch_Per is written back as "0" into the shared Database state; a non-null
            // one is copied to the local bran, with an empty value turned into "0".
            if (Database.Branch_Per != null)
            {
                bran = Database.Branch_Per.ToString();

                if (bran.Length == 0)
                {
                    bran = "0";
                }
            }
            else
            {
                Database.Branch_Per = "0";
            }
            try
            {
                string query1 = "select EmpCode, CardNo, EmpName, FatherName, PhoneNo, EmailAddress from Mst_Employee " +
                    "  where EmpName like '" + txtSearchEmp.Text.Replace("'", "''") + "%'   order by Empcode";
                // The non-Access search uses Database.constr rather than the _WF_APPLICATION
                // argument LoadData passes, and it never aliases columns, so search results show
                // raw column names in every language.
                DataTable dt = Database.dbtype == "MS ACCESS" ? AccessDataBase.GetDataTable(query1) : Database.ExecuteTextDataTable(Database.constr, query1);
                // The placeholder is not searched; an emptied box matches every row.
                if (txtSearchEmp.Text != "Search Employee")
                {
                    gv_TotalEmployee.DataSource = dt;
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtSearchEmp_MouseEnter(object sender, EventArgs e)
        {
        }

        private void txtSearchEmp_MouseLeave(object sender, EventArgs e)
        {
            // Putting the placeholder back fires TextChanged, which skips binding, so the grid
            // keeps whatever the last real search showed.
            if (txtSearchEmp.Text == "")
            {
                txtSearchEmp.Text = "Search Employee";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            // Resetting index runs after Close returns, so the shared value is cleared even though
            // the form is already closing.
            Database.index = 0;
        }

        private void txtSearchEmp_MouseClick(object sender, MouseEventArgs e)
        {
            if (txtSearchEmp.Text == "Search Employee")
            {
                // Clearing the text fires TextChanged with an empty prefix, which matches every
                // employee and rebinds the full list.
                txtSearchEmp.Text = "";
            }
        }

        private void gv_TotalEmployee_Click(object sender, EventArgs e)
        {
            if (gv_TotalEmployee.CurrentCell == null)
            {
                return;
            }
            // The row comes from CurrentCell, so a click on any cell of a row selects that row's
            // employee.
            int rowIndex = gv_TotalEmployee.CurrentCell.RowIndex;
            int id;
            // Column 0 is EmpCode in both the load and search queries; a code such as "0042"
            // stores 42, and a non-numeric code leaves CountId unchanged.
            if (int.TryParse(Convert.ToString(gv_TotalEmployee.Rows[rowIndex].Cells[0].Value), out id))
            {
                Database.CountId = id;
            }
        }
    }
}
