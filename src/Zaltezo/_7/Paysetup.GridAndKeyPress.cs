/*
 * Loads employees with salary records into Grid1, deletes one salary record, filters the grid by
 * typed prefixes, and limits which keys the amount boxes accept. Loading and deleting both branch
 * on Database.dbtype: "MS ACCESS" goes through AccessDataBase with inline SQL, and any other value
 * goes through Database or BusinessObject. The search boxes change the RowFilter of the DataTable
 * already bound to Grid1, so they only work after a loader has bound a table with matching column
 * names. Every KeyPress handler here applies one rule: digits, backspace and the period get
 * through, and every other key is dropped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelreVo;
using System.IO.Ports;
namespace Zaltezo._7
{
    public partial class Paysetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills Grid1 from the salary-details branch when radioButton2 is checked, otherwise from
        /// Binddata(). The search boxes filter on the EmployeeCode, DepartmentName and
        /// DesignationName aliases, so a renamed alias stops that filter from matching.
        /// </summary>
        private void binddatapayroll()
        {
            // radioButton2 picks the source. With it unchecked, the whole grid setup is handed to
            // Binddata, and the column formatting below is skipped.
            if (radioButton2.Checked == true)
            {
                DataTable ds;
                // Both queries put EmpId at position 0 and a Select column at position 1, which
                // the Columns[0] and Columns[1] lines below depend on. On SQL Server, Select is
                // cast(0 as bit), so each row starts unchecked in a boolean column.
                if (Database.dbtype == "MS ACCESS")
                {
                    string cmdText = "SELECT a.[EmpId],(select bol_val from boolVal) as [Select],empname As [EmployeeName],empcode as [EmployeeCode],dept_name As [DepartmentName],desig_name As [DesignationName] FROM [Mst_SalaryDetails] a,mst_department b,mst_designation c,mst_employee d where  a.empid=d.empid and  d.deptid=b.deptid and d.desigid=c.desigid  Order by empcode  ";
                    ds = AccessDataBase.GetDataTable(cmdText);
                }
                else
                {
                    ds = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT a.EmpId, (cast(0 as bit)) as [Select],[EmpName] as 'EmployeeName',[EmpCode] as 'EmployeeCode',[Dept_Name] as 'DepartmentName' ,desig_name As 'Designation Name'  FROM [Mst_SalaryDetail] a,mst_department b,mst_designation c,mst_employee d     where  a.empid=d.empid and  d.deptid=b.deptid and d.desigid=c.desigid  Order by empcode  ");
                }
                // An empty result unbinds the grid and returns early. This skips the Columns[0]
                // and Columns[1] calls, which would have no columns to index. It also skips
                // ClearData, so the entry fields keep whatever they held.
                if (ds.Rows.Count > 0)
                {
                    Grid1.DataSource = ds;
                }
                else
                {
                    ds = null;
                    Grid1.DataSource = ds;
                    return;
                }
                // EmpId stays in the table for lookups but is hidden. Width 30 keeps the Select
                // column narrow.
                Grid1.Columns[0].Visible = false;
                Grid1.Columns[1].Width = 30;
            }
            else
            {
                Binddata();
            }
            // ClearData is reached only after rows were bound or Binddata ran, never on the
            // empty-result path.
            ClearData();
        }

        /// <summary>
        /// CheckedChanged fires both when radioButton1 is checked and when it is unchecked, so the
        /// grid reloads on every change. binddatapayroll then reads radioButton2, not radioButton1,
        /// to choose the source.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            binddatapayroll();
        }

        private void Grid1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }




        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Every step below is inside this try, and the catch is empty. A bad ID, a failed
            // delete or a failed reload ends the method with no message, and the grid and fields
            // are left as they were.
            try
            {
                // this.ID is converted on each click. A value that Convert.ToDecimal cannot parse
                // throws here, so nothing is deleted.
                System.Decimal empIdToDelete = System.Convert.ToDecimal(this.ID);
                if (Database.dbtype == "MS ACCESS")
                {
                    // The WHERE matches on EmpId alone, so every Mst_SalaryDetails row with that
                    // id is removed, not only the one shown.
                    AccessDataBase.InsertData("DELETE FROM [Mst_SalaryDetails]  WHERE   [EmpId] = " + empIdToDelete);
                }
                else
                {
                    BusinessObject.DeleteMst_SalaryDetail(empIdToDelete);
                }

                // The reload mirrors binddatapayroll's branching, but the Access query returns raw
                // names such as empcode and dept_name plus a.*, with no Select column. Column 0 is
                // also not hidden here, so the grid layout after a delete differs from the first
                // load.
                if (radioButton2.Checked == true)
                {
                    DataTable ds;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string cmdText = "SELECT empcode,empname,fathername,dept_name,DESIG_NAME,a.* FROM [Mst_SalaryDetails] a,mst_department b,mst_designation c,mst_employee d  where  a.empid=d.empid and  d.deptid=b.deptid and d.desigid=c.desigid  AND A.[EmpId] = d.EmpId   ";
                        ds = AccessDataBase.GetDataTable(cmdText);
                    }
                    else
                    {
                        ds = BusinessObject.SelectMst_SalaryDetailAll();
                    }
                    // An empty table after the delete unbinds the grid and returns before
                    // ClearData, the same early exit as in binddatapayroll.
                    if (ds.Rows.Count > 0)
                    {
                        Grid1.DataSource = ds;
                    }
                    else
                    {
                        ds = null;
                        Grid1.DataSource = ds;
                        return;
                    }
                }
                else
                {
                    Binddata();
                }
                // ClearData runs after a successful reload, so the fields of the deleted record
                // are emptied.
                ClearData();
            }
            catch (Exception)
            {

            }
        }

        private void label14sds_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The filter matches codes that start with the typed text. The placeholder counts as empty
        /// input, which gives LIKE '%' and shows all rows. Quotes are doubled for the DataColumn
        /// expression, so typing O'B gives EmployeeCode LIKE 'O''B%'. Each search box overwrites
        /// the one RowFilter, so only the box edited last applies. If the grid is not bound to a
        /// DataTable, or the column is missing, the exception is swallowed and the view stays
        /// unfiltered.
        /// </summary>
        private void txtsearchcode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                (Grid1.DataSource as DataTable).DefaultView.RowFilter = string.Format("EmployeeCode LIKE '{0}%'", (txtsearchcode.Text == "Search Employee Code" ? "" : txtsearchcode.Text).Replace("'", "''"));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears the placeholder on hover so typing starts from an empty box. Setting Text raises
        /// TextChanged, which reapplies the filter with an empty prefix.
        /// </summary>
        private void txtsearchcode_MouseEnter(object sender, EventArgs e)
        {
            if (txtsearchcode.Text == "Search Employee Code") { txtsearchcode.Text = ""; }
        }

        /// <summary>
        /// Puts the placeholder back in gray when the box is left empty. The TextChanged this
        /// triggers also turns the placeholder into an empty prefix, so all rows show.
        /// </summary>
        private void txtsearchcode_MouseLeave(object sender, EventArgs e)
        {
            if (txtsearchcode.Text == "") { txtsearchcode.Text = "Search Employee Code"; txtsearchcode.ForeColor = Color.Gray; }
        }

        /// <summary>
        /// Same prefix filter as the employee-code box, on the DepartmentName column. "Search
        /// Department" counts as no input.
        /// </summary>
        private void txtSearchDept_TextChanged(object sender, EventArgs e)
        {
            try
            {
                (Grid1.DataSource as DataTable).DefaultView.RowFilter = string.Format("DepartmentName LIKE '{0}%'", (txtSearchDept.Text == "Search Department" ? "" : txtSearchDept.Text).Replace("'", "''"));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears the department placeholder on hover, which also reapplies an empty filter.
        /// </summary>
        private void txtSearchDept_MouseEnter(object sender, EventArgs e)
        {
            if (txtSearchDept.Text == "Search Department") { txtSearchDept.Text = ""; }
        }

        /// <summary>
        /// Restores the gray department placeholder when the box is empty on mouse leave.
        /// </summary>
        private void txtSearchDept_MouseLeave(object sender, EventArgs e)
        {
            if (txtSearchDept.Text == "") { txtSearchDept.Text = "Search Department"; txtSearchDept.ForeColor = Color.Gray; }
        }
        

        /// <summary>
        /// Same prefix filter on DesignationName, with the column name in brackets in the
        /// expression. "Search Designation" counts as no input.
        /// </summary>
        private void txtSearchDesig_TextChanged(object sender, EventArgs e)
        {
            try
            {
                (Grid1.DataSource as DataTable).DefaultView.RowFilter = string.Format("[DesignationName] LIKE '{0}%'", (txtSearchDesig.Text == "Search Designation" ? "" : txtSearchDesig.Text).Replace("'", "''"));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears the designation placeholder on hover.
        /// </summary>
        private void txtSearchDesig__MouseEnter(object sender, EventArgs e)
        {
            if (txtSearchDesig.Text == "Search Designation") { txtSearchDesig.Text = ""; }
        }

        /// <summary>
        /// Restores the gray designation placeholder when the box is left empty.
        /// </summary>
        private void txtSearchDesig_MouseLeave(object sender, EventArgs e)
        {
            if (txtSearchDesig.Text == "") { txtSearchDesig.Text = "Search Designation"; txtSearchDesig.ForeColor = Color.Gray; }
        }

        private void Label24_Click(object sender, EventArgs e)
        {

        }

       

        private void txtded5_TextChanged(object sender, EventArgs e)
        {

        }

        private void Label16_Click(object sender, EventArgs e)
        {

        }

        private void txtded2_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A period always gets through, whatever the box already holds. Any other key is blocked
        /// unless it is a digit or backspace, so minus signs, spaces and letters cannot be typed.
        /// Text pasted into the box does not raise KeyPress, so this rule does not apply to it.
        /// </summary>
        private void txtpf_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        /// <summary>
        /// Same digit, backspace and period rule as txtpf_KeyPress, for the overtime-rate box.
        /// </summary>
        private void txtotrate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

     

        /// <summary>
        /// Same key rule for txtepf.
        /// </summary>
        private void txtepf_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        /// <summary>
        /// Same key rule for the TDS amount box.
        /// </summary>
        private void txtTdsAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtesi_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        /// <summary>
        /// Same key rule for the TDS percentage box. Nothing here limits the value to a range such
        /// as 0 to 100.
        /// </summary>
        private void txtTdsper_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtpflimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtppf_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }


        /// <summary>
        /// txtadd1 through txtadd10 below each repeat the same rule. Changing the allowed keys
        /// means editing every copy.
        /// </summary>
        private void txtadd1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd9_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtadd10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        /// <summary>
        /// txtded1 through txtded5 apply the same digit, backspace and period rule.
        /// </summary>
        private void txtded1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtded2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtded3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtded4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void txtded5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        /// <summary>
        /// TxtFDed1 through TxtFDed5 repeat the same rule once more.
        /// </summary>
        private void TxtFDed1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void TxtFDed2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void TxtFDed3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void TxtFDed4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        private void TxtFDed5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == '.'))
            {
                e.Handled = !(char.IsDigit(e.KeyChar)) && !(e.KeyChar == (char)Keys.Back);
            }
        }

        /// <summary>
        /// components is disposed only when disposing is true, meaning an explicit Dispose call
        /// rather than finalization. base.Dispose then releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
