/*
 * Event handlers for a cascade of selection filters on the leave-opening form, running from
 * companies to branches (shown in Chkshiftlist), departments, designations and employees. A change
 * at one level calls the fill methods for the levels below it, in the order fillBranch,
 * Filldepartment, then one employee fill. The rdsearchbycode radio button decides whether
 * fillemployeCode or fillemployee runs, so that choice is read again on every refill. The
 * CheckBox1 to CheckBox5 handlers only tick or untick every item in one list and call no fill
 * method.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class LeaveOpening_Entry_new : Form
    {
        private void Chkshiftlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Departments are refilled before the employees so that the employee fill works from
            // the department list that matches the new branch ticks.
            Filldepartment();
            // The same branch appears in most handlers below: code search fills the employee list
            // by code, and anything else fills it by name.
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        /// <summary>
        /// Changing departments or designations affects only the employee level, so no branch or
        /// department refill is needed here.
        /// </summary>
        private void chkdepartmentlist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        private void ChkDesignationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        private void chkemployeelist_SelectedIndexChanged(object sender, EventArgs e)
        {
           

        }

        private void SelectAllCommany_CheckedChanged(object sender, EventArgs e)
        {

            // When the all-companies option is set, every company is ticked before the branch list
            // is rebuilt, so the rebuild sees a full selection.
            if (SelectAllCommany.Checked)
            {
                for (int i = 0; i < chkcompanylist.Items.Count; i++)
                {
                    chkcompanylist.SetItemChecked(i, true);
                }

            }
            if (SelectAllCommany.Checked)
            {

                DataTable dt = new DataTable();
                // Branch_Per is placed as-is inside the SQL IN list, so it must already be a
                // comma-separated list of BranchId values. When it is null or empty, "0" keeps the
                // clause valid, giving "in(0)".
                string branches = (Database.Branch_Per == null || Database.Branch_Per.Length == 0) ? "0" : Database.Branch_Per;
                // The database type string picks the access path. "MS ACCESS" goes through
                // AccessDataBase, and any other value uses Database.ExecuteTextDataTable with
                // Database.constr. Both paths run the same query.
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("Select * from Mst_Branch where BranchId in(" + branches + ") order by CompanyID");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch where BranchId in(" + branches + ") order by CompanyID");

                }


                // The branch rows are bound straight to Chkshiftlist, which replaces its items and
                // their check states.
                Chkshiftlist.DataSource = dt;
                // Display and value columns are taken by position from "Select *". Column 1 is
                // shown and column 0 is the value, so this depends on the column order of
                // Mst_Branch.
                Chkshiftlist.DisplayMember = dt.Columns[1].ToString();
                Chkshiftlist.ValueMember = dt.Columns[0].ToString();
            }
            fillBranch();
            Filldepartment();
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        /// <summary>
        /// Unlike SelectAllCommany, choosing a subset of companies does not re-query branches here.
        /// It only cascades the refills from fillBranch downward.
        /// </summary>
        private void FewCompany_CheckedChanged(object sender, EventArgs e)
        {
            fillBranch();
            Filldepartment();
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        /// <summary>
        /// Ticking or unticking every company does not cascade. The lower lists refresh only when
        /// another handler runs a fill method.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox1.Checked)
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



        private void Allshift_CheckedChanged(object sender, EventArgs e)
        {
            if (Allshift.Checked)
            {

                // Every branch is ticked before Filldepartment, so departments are loaded for all
                // branches.
                for (int i = 0; i < Chkshiftlist.Items.Count; i++)
                {
                    Chkshiftlist.SetItemChecked(i, true);
                }
            }
            Filldepartment();
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        private void Allshift1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox2.Checked)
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

        private void AllDesignation_CheckedChanged(object sender, EventArgs e)
        {
            if (AllDesignation.Checked)
            {
                // Every department is ticked before the employee refill, so employees from all
                // departments are included.
                for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
                {
                    chkdepartmentlist.SetItemChecked(i, true);
                }
            }
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        private void optfewDesignation_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void CheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox3.Checked)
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

        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton1.Checked)
            {
                // Every designation is ticked, and then the employee list is refilled to match.
                for (int i = 0; i < ChkDesignationList.Items.Count; i++)
                {
                    ChkDesignationList.SetItemChecked(i, true);
                }
            }
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        private void optFewEmployee0_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void CheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox4.Checked)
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

        private void optAllemployee_CheckedChanged(object sender, EventArgs e)
        {

            // CheckedChanged is raised both when this option gains its check and when it loses it.
            // The handler therefore also tests optFewEmployee, so the list's Enabled state follows
            // whichever option is now selected.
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
                // With all employees selected, the list is disabled so that individual ticks
                // cannot be changed by hand.
                chkemployeelist.Enabled = false;
                foreach (DataRowView drv in chkemployeelist.Items)
                {

                }

            }
            // The employee refill runs after the ticks above whether this option was selected or
            // cleared.
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }

        private void optFewEmployee_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to a subset of employees enables the list and clears every tick, so the
            // user starts from an empty selection.
            if (optFewEmployee.Checked)
            {
                chkemployeelist.Enabled = true;
                for (int i = 0; i < chkemployeelist.Items.Count; i++)
                {
                    chkemployeelist.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// This only toggles the ticks on employees already loaded. It does not change the Enabled
        /// state set by optAllemployee and optFewEmployee.
        /// </summary>
        private void CheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox5.Checked)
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

        /// <summary>
        /// Changing the search mode reloads the employee list in that mode, keeping it consistent
        /// with the radio button that the other handlers read.
        /// </summary>
        private void rdsearchbycode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdsearchbycode.Checked)
            {
                fillemployeCode();
            }
            else
            {
                fillemployee();
            }
        }
    }
}
