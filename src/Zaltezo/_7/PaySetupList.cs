/*
 * A Windows Forms window that lists salary detail rows, deletes the rows the user ticks and opens
 * the Paysetup window for adding. On load it sets captions from Database.language, closes itself
 * unless the current user's permission list contains form id 34, and then fills the grid. Clicking
 * a row copies that row's Empid into the shared Database.id. Each delete or failed delete reloads
 * the grid through Binddata.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Zaltezo._7
{
    public partial class PaySetupList : Form
    {
        private int ID = 0;

        public PaySetupList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads the "per" column of the current user's Mst_user row, a comma-separated list of
        /// form ids, and closes the form unless 34 is one of them. For example, "12, 34,7" builds
        /// "12" and then "34" (the space is trimmed), and 34 matches.
        /// </summary>
        private void CheckRights()
        {
            System.Data.DataTable dttemp = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            if (dttemp.Rows.Count > 0)
            {
                string entry = "";
                int m_formid = 34;
                bool allowedaccess = false;
                String rights = dttemp.Rows[0]["per"].ToString();
                for (int i = 0; i < rights.Length; i++)
                {
                    object oChar = rights[i];
                    if (oChar.ToString() == ",")
                    {
                        if (m_formid == System.Convert.ToInt32(entry)) { allowedaccess = true; }
                        entry = "";
                    }
                    else
                    {
                        entry = entry + oChar.ToString().Trim();
                    }
                }
                // The last id has no trailing comma, so it is checked here after the loop. Without
                // this, "12,34" would never match 34.
                if (entry.Length > 0 && m_formid == System.Convert.ToInt32(entry)) { allowedaccess = true; }
                if (allowedaccess == true)
                {

                }
                else
                {
                    // This runs during Load, so a user without the right never sees the form.
                    this.Close();
                }

            }

        }
        /// <summary>
        /// Any other language value leaves the designer's captions in place.
        /// </summary>
        private void SetLanguage()
        {
            if (Database.language == "English")
            {
                lblTitle.Text = "Employee List in Salary";
                btnAdd.Text = "Add";
                btnDelete.Text  = "Delete";
                btnClose.Text = "Close";
            }
            else if (Database.language == "Korea")
            {
                lblTitle.Text = "직원 목록";
                btnAdd.Text = "추가";
                btnDelete.Text = "삭제";
                btnClose.Text = "닫기";
            }
            else if (Database.language == "Arabic")
            {
                lblTitle.Text = "قائمة الموظفين في الراتب";
                btnAdd.Text = "إضافة";
                btnDelete.Text = "حذف";
                btnClose.Text = "قريب";
            }
            else if (Database.language == "Persian")
            {
                lblTitle.Text = "لیست کارکنان در حقوق";
                btnAdd.Text = "اضافه";
                btnDelete.Text = "حذف";
                btnClose.Text = "بستن";
            }
            else if (Database.language == "Thai")
            {
                lblTitle.Text = "รายชื่อพนักงานในเงินเดือน";
                btnAdd.Text = "เพิ่มบริษัท";
                btnDelete.Text = "ลบ";
                btnClose.Text = "ปิด";
            }
        }

        private void PaySetupList_Load(object sender, EventArgs e)
        {
            // Captions are set before the rights check, which may close the form.
            SetLanguage();
            CheckRights();
            if (Database.uid == null) { oldLogin m_login = new oldLogin(); }
            else
            { Binddata(); }
        }
        /// <summary>
        /// Reloads the grid from every Mst_SalaryDetail row. The delete handler calls this again
        /// after its changes.
        /// </summary>
        public void Binddata()
        {
            System.Data.DataTable dt1 = TelreVo.BusinessObject.SelectMst_SalaryDetailAll();
            if (dt1.Rows.Count > 0)
                gv_List.DataSource = dt1;
            else
            {
                // An empty result binds null, so the grid is cleared instead of keeping stale
                // rows.
                dt1 = null;
                gv_List.DataSource = dt1;
            }

        }
        private void gv_List_Click(object sender, EventArgs e)
        {
            if (gv_List.Rows.Count > 0)
            {
                // Uses the row of the current cell, which may differ from the exact point that was
                // clicked.
                int index = gv_List.CurrentCell.RowIndex;
                Database.id = int.Parse(gv_List.Rows[index].Cells["Empid"].Value.ToString());
            }

        }

        private void btnDelete_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Column 0 is read as a tick box. Its value stays null until the cell has been
                // set, and null rows are skipped.
                foreach (DataGridViewRow oRow in gv_List.Rows)
                {
                    if (oRow.Cells[0].Value != null)
                    {
                        if (((bool)oRow.Cells[0].Value) == true)
                        {
                            int staff_id = Convert.ToInt32(gv_List.Rows[oRow.Index].Cells["Empid"].Value.ToString());

                            // Each ticked row opens its own connection and deletes every
                            // Mst_SalaryDetail row with that empid.
                            using (SqlConnection con = new SqlConnection(Database._WF_APPLICATION))
                            {
                                using (SqlCommand cmd = new SqlCommand("Delete From dbo.Mst_SalaryDetail Where  empid= @empid", con))
                                {
                                    cmd.CommandType = CommandType.Text;
                                    cmd.Parameters.AddWithValue("@empid", staff_id.ToString());
                                    con.Open();
                                    cmd.ExecuteNonQuery();
                                    con.Close();
                                }

                            }
                        }
                    }
                }

                // Runs once after all deletes, and the success message appears even when no row
                // was ticked.
                Binddata();
                MessageBox.Show("Message:Record Deleted Successfully");
            }
            catch (Exception ex)
            {
                // Deletes that already ran stay in the database, so the grid is reloaded to show
                // them. A failure while reloading is ignored.
                MessageBox.Show("Message:" + ex.Message);
                try { Binddata(); } catch (Exception) { }
            }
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

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Looks among the open forms by Name so that an existing Paysetup window is focused
            // instead of a second one being opened.
            FormCollection fc = Application.OpenForms;
            bool openstatus = false;

            foreach (Form frm in fc)
            {
                if (frm.Name == "Paysetup")
                {
                    frm.Focus();
                    openstatus = true;
                }
            }

            if (openstatus == false)
            {
                Paysetup m_paysummary = new Paysetup();
                m_paysummary.Show();
            }
        }

        private void gv_List_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gv_List_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        

    }
}
