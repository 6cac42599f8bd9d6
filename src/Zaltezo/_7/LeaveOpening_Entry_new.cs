/*
 * Builds a leave-opening entry screen. On load it fills checked lists of companies, branches,
 * departments and designations, plus an employee list, each limited by the user's company and
 * branch permission strings. It then shows one label and box pair for each leave type, up to
 * twelve. Each query goes to Access or to Database.ExecuteTextDataTable, depending on
 * Database.dbtype. Binddata writes the static filter fragments qry1 to qry3 from the "Few" radio
 * buttons and the checked items, and both Binddata and the load handler splice them into the
 * employee query. CheckRights closes the form when the user's permission list lacks the number
 * this screen needs.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Zaltezo._7
{
    public partial class LeaveOpening_Entry_new : System.Windows.Forms.Form
    {
        /// <summary>
        /// These are static, so every open instance of this form shares them. Binddata rebuilds
        /// qry1 to qry3 on each call. Before the first call they are null.
        /// </summary>
        public static string qry1;
        public static string qry2;
        public static string qry3;
        public static string qry5;
        public static string qry6;
        public static string shiftcode;
        public static string empid;
        ToolTip tooltip = new ToolTip();
        public LeaveOpening_Entry_new()
        {
            InitializeComponent();
            
            // KeyPreview lets the form's KeyDown run before the focused control handles the key,
            // so Escape closes the form even while a text box or list has focus.
            KeyPreview = true;
            this.KeyDown += LeaveOpening_Entry_new_KeyDown;
        }
        void LeaveOpening_Entry_new_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Closes the form, the same as pressing Escape.
        /// </summary>
        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Adds an Empid varchar(5000) column to dbo.mst_Holiday on the configured connection. Any
        /// exception is caught and dropped, so calling this on every load never stops the form from
        /// opening.
        /// </summary>
        void AddHolidayEmpIdColumn()
        {

            try
            {
                Database.ExecuteText(Database.constr, "Alter  Table dbo.mst_Holiday Add Empid varchar(5000)");
            }
            catch (Exception ex)
            {

            } 
        }

        /// <summary>
        /// Reads the signed-in user's row from Mst_user and scans its "per" column, a
        /// comma-separated list of numbers. If the list does not contain the required number, the
        /// form closes. When no row matches Database.uid, nothing is checked and the form stays
        /// open.
        /// </summary>
        private void CheckRights()
        {
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }
            else
            {
                // Both backends return the same Mst_user row, so the parsing below does not depend
                // on dbtype.
                dt = Database.ExecuteTextDataTable(Database.constr,"Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }
            if (dt.Rows.Count > 0)
            {
                string num = "";
                // This is the single permission number this screen requires; the parsing below
                // works for any value placed here.
                int intno = 26;
                bool blnval = false;
                string strper = dt.Rows[0]["per"].ToString();
                // A number is compared when a comma follows it, and the last one after the loop,
                // so "3,26," and "3,26" both grant access. An empty entry, as in "3,,26,", makes
                // Convert.ToInt32 throw.
                for (int i = 0; i < strper.Length; i++)
                {
                    System.Object k = strper[i];
                    if (k.ToString() == ",")
                    {
                        if (intno == Convert.ToInt32(num))
                        {
                            blnval = true;
                        }
                        num = "";
                    }
                    else
                    {
                        // Trim turns a space into "", so spaces are dropped. For "5, 26": the
                        // digit builds "5", the comma compares 5 with 26 and resets, the space
                        // adds nothing, and "26" is left for the check after the loop, which
                        // matches.
                        num += k.ToString().Trim();
                    }
                }
                if (num.Length > 0 && intno == Convert.ToInt32(num))
                {
                    blnval = true;
                }
                // On a miss the form is closed. Because this runs inside the Load handler, the
                // rest of that handler still executes after Close returns.
                if (blnval == true)
                {
                }
                else
                {
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Order matters here. Binddata must run before the qry1 to qry3 checks below, because it
        /// sets them to "" or to fragments. Until it runs, they are null and qry4 would stay "".
        /// </summary>
        private void LeaveOpening_Entry_Load(object sender, EventArgs e)
        {
            this.Top = 150;
            // Five characters bound the typed amount, for example "12.50" or "99999".
            txtLeave1.MaxLength = 5;
            txtLeave2.MaxLength = 5;
            txtLeave3.MaxLength = 5;
            txtLeave4.MaxLength = 5;
            txtLeave5.MaxLength = 5;
            txtLeave6.MaxLength = 5;
            txtLeave7.MaxLength = 5;
            txtLeave8.MaxLength = 5;
            txtLeave9.MaxLength = 5;
            txtLeave10.MaxLength = 5;
            txtLeave11.MaxLength = 5;
            txtLeave12.MaxLength = 5;

            txtLeave1.KeyPress += txtLeave1_KeyPress;
            txtLeave2.KeyPress += txtLeave2_KeyPress;
            txtLeave3.KeyPress += txtLeave3_KeyPress;
            txtLeave4.KeyPress += txtLeave4_KeyPress;
            txtLeave5.KeyPress += txtLeave5_KeyPress;
            txtLeave6.KeyPress += txtLeave6_KeyPress;
            txtLeave7.KeyPress += txtLeave7_KeyPress;
            txtLeave8.KeyPress += txtLeave8_KeyPress;
            txtLeave9.KeyPress += txtLeave9_KeyPress;
            txtLeave10.KeyPress += txtLeave10_KeyPress;
            txtLeave11.KeyPress += txtLeave11_KeyPress;
            txtLeave12.KeyPress += txtLeave12_KeyPress;
            // Defaults the year box to the current year on the local clock.
            txtYear.Text = DateTime.Now.Year.ToString();

            Binddata();
            CheckRights();
            DataTable dt;
            // With no signed-in user id, everything below is skipped. The leave labels and boxes
            // then keep their designer state, hidden, and the buttons keep their default style.
            if (Database.uid == null)
            {
            }
            else
            {
                AddHolidayEmpIdColumn();
                string companyper = "";

                // Company_Per is placed inside an SQL in(...) list, so it must already be a
                // comma-separated list of ids.
                if (Database.Company_Per.ToString().Length > 0)
                {
                    companyper = Database.Company_Per.ToString();
                    DataTable dtCompany;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dtCompany = AccessDataBase.GetDataTable("Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + companyper + ")  order By CompanyId");

                        try
                        {
                            // On Access, the Opening column of Mst_LeaveOpening is changed to
                            // Double so fractional amounts such as 1.5 can be stored. Any error
                            // from the ALTER is ignored.
                            AccessDataBase.InsertData("ALTER TABLE Mst_LeaveOpening  ALTER COLUMN Opening  Double");
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    else
                    {
                        dtCompany = Database.ExecuteTextDataTable(Database.constr,"Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + companyper + ")  order By CompanyId");
                    }

                }

                string branchper = "";

                // Branch permissions are normalised so the in(...) list is never empty. Null
                // becomes "0" both here and in Database.Branch_Per; an empty string becomes "0"
                // only locally. Either way the query reads "BranchId in(0)".
                if (Database.Branch_Per != null)
                {
                    branchper = Database.Branch_Per.ToString();
                    int dd = branchper.Length;
                    if (branchper.Length == 0)
                    {
                        branchper = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                    branchper = "0";
                }

                // This string is used only on the non-Access path. The Access path sends the same
                // query without the dbo schema prefix.
                string qry = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + branchper + ") Order By  Branch_Name ";
                DataTable dtBranch;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtBranch = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from Mst_Branch where BranchId in(" + branchper + ") Order By  Branch_Name ");
                }
                else
                {
                    dtBranch = Database.ExecuteTextDataTable(Database.constr,qry);
                }

                DataTable dtDepartment;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtDepartment = AccessDataBase.GetDataTable("Select Distinct * from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + branchper + ")) order by dept_name");
                }
                else
                {
                    dtDepartment = Database.ExecuteTextDataTable(Database.constr,"Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + branchper + ")) order by dept_name");
                }
                // qry4 is the fallback condition. When all three fragments are "", it becomes "
                // empid=empid ", which holds for any row with a non-null empid, so the "and"
                // before it still has a condition to join. Example: "... branchid in(0) and
                // empid=empid  Order By Empname".
                qry4 = "";

                if (qry1 != null && qry1.Length == 0 && qry2 != null && qry2.Length == 0 && qry3 != null && qry3.Length == 0)
                {
                    qry4 = " empid=empid ";
                }
                try
                {
                    DataTable dte;
                    // The branch list is normalised again. When Database.Branch_Per is null it is
                    // set to "0", but the local branchper keeps the value computed above.
                    if (Database.Branch_Per != null)
                    {
                        branchper = Database.Branch_Per.ToString();
                        int dd = branchper.Length;
                        if (branchper.Length == 0)
                        {
                            branchper = "0";
                        }
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                    }
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The Access filter keeps employees whose ReginDate is shorter than six
                        // characters and labels each one "name(code)". The other path keeps those
                        // with a ReginDate of length under one and labels them "cardno : name".
                        dte = AccessDataBase.GetDataTable("Select empid,empname +'('+Empcode +')' as Emp from mst_employee where active=1  and len(ReginDate)<6    and branchid in(" + branchper + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    else
                    {

                        // The non-Access path fetches through
                        // TelreVo.BusinessObject.Select_GetQuery. Any failure here is caught, and
                        // the leave-type setup below still runs.
                        dte = TelreVo.BusinessObject.Select_GetQuery("Select empid,cardno+' : '+empname  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<1 and branchid in(" + branchper + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                }
                catch (Exception ex)
                {
                }
                // On Access, leave types are ordered by type code. On the other path, the order is
                // whatever SelectMst_LeaveTypeAll returns.
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("SELECT [LeaveTypeId],[LTypeCode],[LTypeName],[IsAccrual]  FROM [Mst_LeaveType]  Order by [LTypeCode]");
                }
                else
                {
                    dt = TelreVo.BusinessObject.SelectMst_LeaveTypeAll();
                }
                // The row index rr picks the slot: row 0 fills lblLeave1 and txtLeave1, row 11
                // fills lblLeave12 and txtLeave12, and rows from 12 on get no slot. Each label's
                // TabIndex is overwritten with that row's LeaveTypeId, so the label carries the id
                // rather than a tab position.
                if (dt.Rows.Count > 0)
                {
                    for (int rr = 0; rr <= dt.Rows.Count - 1; rr++)
                    {
                        if (rr == 0)
                        {
                             
                            lblLeave1.Text = dt.Rows[rr]["LTypecode"].ToString();
                            // Only this first parse is guarded. For later rows, a LeaveTypeId that
                            // is not an integer makes int.Parse throw out of the Load handler.
                            try
                            {
                                lblLeave1.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            }
                            catch (Exception ex)
                            {
                            }
                            lblLeave1.Visible = true;
                            txtLeave1.Visible = true;
                            // For the first four rows, IsAccrual is kept on the text box's Tag.
                            // From the fifth row on it goes on the label's Tag instead, so code
                            // reading it must look at the matching control.
                            txtLeave1.Tag = dt.Rows[rr]["IsAccrual"].ToString();
                        }
                        if (rr == 1)
                        {
                            lblLeave2.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave2.Visible = true;
                            lblLeave2.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave2.Visible = true;
                            txtLeave2.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 2)
                        {
                            lblLeave3.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave3.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            lblLeave3.Visible = true;
                            txtLeave3.Visible = true;
                            txtLeave3.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 3)
                        {
                            lblLeave4.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave4.Visible = true;
                            lblLeave4.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave4.Visible = true;
                            txtLeave4.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 4)
                        {
                            lblLeave5.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave5.Visible = true;
                            lblLeave5.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave5.Visible = true;
                            lblLeave5.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 5)
                        {
                            lblLeave6.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave6.Visible = true;
                            lblLeave6.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave6.Visible = true;
                            lblLeave6.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 6)
                        {
                            lblLeave7.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave7.Visible = true;
                            lblLeave7.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave7.Visible = true;
                            lblLeave7.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 7)
                        {
                            lblLeave8.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave8.Visible = true;
                            lblLeave8.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave8.Visible = true;
                            lblLeave8.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 8)
                        {
                            lblLeave9.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave9.Visible = true;
                            lblLeave9.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave9.Visible = true;
                            lblLeave9.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 9)
                        {
                            lblLeave10.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave10.Visible = true;
                            lblLeave10.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave10.Visible = true;
                            lblLeave10.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 10)
                        {
                            lblLeave11.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave11.Visible = true;
                            lblLeave11.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave11.Visible = true;
                            lblLeave11.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                        if (rr == 11)
                        {
                            lblLeave12.Text = dt.Rows[rr]["LTypecode"].ToString();
                            lblLeave12.Visible = true;
                            lblLeave12.TabIndex = int.Parse(dt.Rows[rr]["LeaveTypeId"].ToString());
                            txtLeave12.Visible = true;
                            lblLeave12.Tag = dt.Rows[rr]["isAccrual"].ToString();
                        }
                    }
                }
                // Styling is applied only here, in the branch that runs when a user id is set.
                ApplyTheme.ApplyCardStyleAll(Btn_Save);

                ApplyTheme.ApplyCardStyleAll(Btn_Cancel);
                ApplyTheme.ApplyCardStyleAllOrange(button1);
            }
        }

        /// <summary>
        /// As in LeaveOpening_Entry: digits, backspace and '.' reach the box, so amounts like 1.5
        /// can be typed.
        /// </summary>
        private void txtLeave1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            // Setting Handled to true suppresses the character, so a minus sign, a comma or a
            // letter never reaches the box.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        /// <summary>
        /// Same filter as txtLeave1_KeyPress. Nothing limits the number of dots, so "1..5" can be
        /// typed; only txtLeave1 has a Leave handler that rejects text decimal cannot parse.
        /// </summary>
        private void txtLeave2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave7_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave8_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave9_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave11_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        private void txtLeave12_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
                return;
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }

        /// <summary>
        /// Runs when focus leaves the first leave box, and decimal.TryParse uses the current
        /// culture. "1.5" passes; "1..5" and an empty box both fail. On failure the box is cleared
        /// and given focus again, so leaving it empty shows the message again.
        /// </summary>
        private void txtLeave1_Leave(object sender, EventArgs e)
        {
            decimal val;
            if (!decimal.TryParse(txtLeave1.Text, out val))
            {
                MessageBox.Show("Enter valid decimal value (e.g. 1.5)");
                txtLeave1.Clear();
                txtLeave1.Focus();
            }
        }

        /// <summary>
        /// Binds the four selection lists, rebuilds qry1 to qry3 from the radio buttons and checked
        /// items, and then rebinds the employee list with those fragments. Every list shows column
        /// 1 and uses column 0 as its value. An exception before the employee step goes to the
        /// outer catch, leaving the remaining lists as they were.
        /// </summary>
        public void Binddata()
        {
            try
            {
                string companyper = "";
                // If Company_Per is empty, the company list is not rebound and keeps its previous
                // items.
                if (Database.Company_Per.ToString().Length > 0)
                {
                    companyper = Database.Company_Per.ToString();
                    DataTable dt;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt = AccessDataBase.GetDataTable("Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + companyper + ")  order By CompanyId ");
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database.constr,"Select Distinct CompanyId,Companyname from dbo.Mst_Company where   CompanyId in(" + companyper + ")  order By CompanyId ");
                    }
                    chkcompanylist.DataSource = dt;
                    chkcompanylist.DisplayMember = dt.Columns[1].ToString();
                    chkcompanylist.ValueMember = dt.Columns[0].ToString();
                }

                string branchper = "";

                // Same normalisation as in the load handler: null or empty becomes "0".
                if (Database.Branch_Per != null)
                {
                    branchper = Database.Branch_Per.ToString();
                    int aa = branchper.Length;
                    if (branchper.Length == 0)
                    {
                        branchper = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                    branchper = "0";
                }

                string qry = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + branchper + ") Order By  Branch_Name ";
                DataTable dtBranch;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtBranch = AccessDataBase.GetDataTable("Select  BranchId,Branch_name from Mst_Branch where BranchId in(" + branchper + ") Order By  Branch_Name ");
                }
                else
                {
                    dtBranch = Database.ExecuteTextDataTable(Database.constr,qry);
                }
                Chkshiftlist.DataSource = dtBranch;
                Chkshiftlist.DisplayMember = dtBranch.Columns[1].ToString();
                Chkshiftlist.ValueMember = dtBranch.Columns[0].ToString();

                DataTable dtDepartment;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtDepartment = AccessDataBase.GetDataTable("Select Deptid,Dept_Name from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + branchper + ")) order by dept_name");
                }
                else
                {
                    // On this path "Select Distinct *" decides the columns, so the department
                    // table's first two columns must be the id and the name for the value and
                    // display members set below.
                    dtDepartment = Database.ExecuteTextDataTable(Database.constr,"Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + branchper + ")) order by dept_name");
                }
                chkdepartmentlist.DataSource = dtDepartment;
                chkdepartmentlist.DisplayMember = dtDepartment.Columns[1].ToString();
                chkdepartmentlist.ValueMember = dtDepartment.Columns[0].ToString();

                // Designation list — populate from mst_designation
                DataTable dtd;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtd = AccessDataBase.GetDataTable("Select Desigid,Desig_Name from mst_designation  Order by  Desig_name");
                }
                else
                {
                    // As with departments, the first two columns of mst_designation become the
                    // value and the display text.
                    dtd = Database.ExecuteTextDataTable(Database.constr,"Select Distinct * from dbo.mst_designation  Order by  Desig_name");
                }
                ChkDesignationList.DataSource = dtd;
                ChkDesignationList.DisplayMember = dtd.Columns[1].ToString();
                ChkDesignationList.ValueMember = dtd.Columns[0].ToString();
                // The fragments are cleared first, so switching a radio button back to "All" drops
                // its earlier filter.
                qry1 = "";
                qry2 = "";
                qry3 = "";
                // On the first call from the load handler, no radio button is checked yet. None of
                // these branches run, and all three fragments stay "".
                if (optFewEmployee.Checked == true)
                {
                    chkemployeelist.Enabled = true;
                }

                // This checks the items already in chkemployeelist, which come from the previous
                // binding, because the employee list is rebound only at the end of this method.
                if (optAllemployee.Checked == true)
                {
                    chkemployeelist.Enabled = false;
                    for (int i = 0; i < chkemployeelist.Items.Count; i++)
                    {
                        chkemployeelist.SetItemChecked(i, true);
                    }
                }
                // qry1 has no leading "and" because it follows the "and" that comes after the
                // branch clause. qry2 and qry3 bring their own "and" when a fragment comes before
                // them. For example, "companyid in(1,2)and BranchID in(4)".
                if (FewCompany.Checked == true)
                {
                    // Trace with companies 1 and 2 checked: the loop gives "companyid in(1,2,",
                    // Remove drops the last comma, and ")" closes it to "companyid in(1,2)". With
                    // nothing checked, Remove drops the "(" instead, leaving "companyid in)". The
                    // employee query then fails inside the inner try.
                    qry1 = "companyid in(";
                    foreach (DataRowView dr in chkcompanylist.CheckedItems) {
                        qry1 = qry1 + dr[0].ToString() + ",";
                    }
                    qry1 = qry1.Remove(qry1.Length - 1);
                    qry1 = qry1 + ")";
                }
                else
                {
                    qry1 = "";
                }

                if (Allshift1.Checked == true)
                {
                    // "and " is added only when qry1 has content. With no company filter and
                    // branch 4 checked, qry2 is just "BranchID in(4)" and follows the query's own
                    // "and" directly.
                    qry2 = (qry1.Length > 0 ? "and " : "") + "BranchID in(";
                    foreach (DataRowView dr1 in Chkshiftlist.CheckedItems) {
                        qry2 = qry2 + dr1[0].ToString() + ",";
                    }
                    qry2 = qry2.Remove(qry2.Length - 1);
                    qry2 = qry2 + ")";
                }
                else
                {
                    qry2 = "";
                }

                if (optfewDesignation.Checked == true)
                {
                    // This fragment is built from the department list, and it needs "and " when
                    // either earlier fragment is non-empty.
                    qry3 = (qry1.Length + qry2.Length > 0 ? "and " : "") + "deptid in(";
                    foreach (DataRowView dr2 in chkdepartmentlist.CheckedItems) {
                        qry3 = qry3 + dr2[0].ToString() + ",";
                    }
                    qry3 = qry3.Remove(qry3.Length - 1);
                    qry3 = qry3 + ")";
                }
                else
                {
                    qry3 = "";
                }
                qry4 = "";
                if (qry1.Length == 0 && qry2.Length == 0 && qry3.Length == 0)
                {
                    qry4 = " empid=empid ";
                }
                try
                {
                    DataTable dte;
                    if (Database.Branch_Per != null)
                    {
                        branchper = Database.Branch_Per.ToString();
                        int hr = branchper.Length;
                        if (branchper.Length == 0)
                        {
                            branchper = "0";
                        }
                    }
                    else
                    {
                        Database.Branch_Per = "0";
                    }
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Names are upper-cased and shown as "NAME(CODE)", with empid as the
                        // value. Only active employees whose ReginDate is shorter than one
                        // character are listed. A chosen BranchID list narrows the permission list
                        // further, as both in(...) conditions must hold.
                        dte = AccessDataBase.GetDataTable("Select empid,UCASE(empname) +'('+Empcode +')'   as Empname  from mst_employee where active=1  and len(ReginDate)<1 and branchid in(" + branchper + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    else
                    {
                        dte = Database.ExecuteTextDataTable(Database.constr,"Select empid,UPPER(empname) +'('+Empcode +')'   as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<1 and branchid in(" + branchper + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
                    }
                    // If the employee query fails, this rebinding is skipped and the list keeps
                    // its earlier items.
                    chkemployeelist.DataSource = dte;
                    chkemployeelist.DisplayMember = dte.Columns[1].ToString();
                    chkemployeelist.ValueMember = dte.Columns[0].ToString();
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
        /// Reacts only to clicks in the first column of a data row. Header clicks have RowIndex -1
        /// and are excluded.
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                bool t = true;
            }
        }
    }
}
