/*
 * Fills three checked lists on a Windows Forms form from the database (branches, departments,
 * employees), each narrowed by what is ticked in the lists it depends on. fillBranch binds
 * Chkshiftlist from the permitted branch ids in Database.Branch_Per, optionally limited to checked
 * companies. Filldepartment binds chkdepartmentlist from the branches ticked in Chkshiftlist.
 * fillemployeCode and fillemployee read the branch, department and designation lists, turn them
 * into SQL IN filters held in the qry fields, and bind chkemployeelist to the result. Every query
 * goes to Access through AccessDataBase when Database.dbtype is "MS ACCESS", and to the SQL Server
 * path otherwise.
 */
using TelreVo;


using System;

using Zaltezo._7;

namespace Zaltezo._7
{
    public partial class LeaveOpening_Entry_new : System.Windows.Forms.Form
    {

        /// <summary>
        /// Static, so one value is shared by every instance of this form and outlives any of them;
        /// both employee fills overwrite it with the designation filter, for example " and DesigId
        /// in(0,4,9)".
        /// </summary>
        public static string qry4;

        /// <summary>
        /// Closes the form, then sets the shared Database.index to 0; the assignment still runs
        /// after Close returns.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
            Database.index = 0;
        }

        /// <summary>
        /// Fills chkemployeelist with items shown as the employee code followed by the upper-cased
        /// name in brackets. It rebuilds the filter fields from the current list selections and
        /// appends them to a fixed WHERE clause.
        /// </summary>
        private void fillemployeCode()
        {
            // The filters are fields, so they are cleared first; otherwise text from the previous
            // call would carry over.
            qry1 = "";
            qry2 = "";
            qry3 = "";

            qry4 = "";
            if (FewCompany.Checked)
            {
                // Each filter opens its IN list with 0, appends every id plus a comma, then drops
                // the last comma and closes the bracket. With ids 3 and 7 the result is "And
                // companyid in(0,3,7)"; with none it is "And companyid in(0)", which is still
                // valid SQL.
                qry1 = "And companyid in(0,";
                int c = 0;
                foreach (System.Data.DataRowView dr in chkcompanylist.CheckedItems)
                {
                    // dr[0] is the first column of the bound row, taken as the id.
                    qry1 = qry1 + dr[0].ToString() + ",";
                    c++;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 += ")";
            }
            else
            {
                qry1 = "And companyid in(0,";
                foreach (System.Data.DataRowView dr in chkcompanylist.Items)
                {
                    qry1 = qry1 + dr[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 += ")";
            }

            qry1 = "";




            // With Allshift1 checked only the ticked branches count; otherwise every item in
            // Chkshiftlist is used, so the filter follows whatever fillBranch last bound there.
            if (Allshift1.Checked)
            {
                qry2 = " and BranchID in(0,";
                int t = 0;
                foreach (System.Data.DataRowView dr in Chkshiftlist.CheckedItems)
                {
                    qry2 = qry2 + dr[0].ToString() + ",";
                    t++;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 += ")";
            }
            else
            {
                qry2 = " and BranchID in(0,";
                foreach (System.Data.DataRowView dr in Chkshiftlist.Items)
                {
                    qry2 = qry2 + dr[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 += ")";
            }

            // Departments follow the same pattern, switched by optfewDesignation and read from
            // chkdepartmentlist.
            if (optfewDesignation.Checked)
            {
                qry3 = " and deptid in(0,";
                int bh = 0;
                foreach (System.Data.DataRowView dr in chkdepartmentlist.CheckedItems)
                {
                    qry3 = qry3 + dr[0].ToString() + ",";
                    bh++;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 += ")";
            }
            else
            {
                qry3 = " and deptid in(0,";
                foreach (System.Data.DataRowView dr in chkdepartmentlist.Items)
                {
                    qry3 = qry3 + dr[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 += ")";
            }


            // Designations are switched by optFewEmployee0, read from ChkDesignationList and
            // stored in the static qry4.
            if (optFewEmployee0.Checked)
            {
                qry4 = " and DesigId in(0,";
                foreach (System.Data.DataRowView dr in ChkDesignationList.CheckedItems)
                {
                    qry4 = qry4 + dr[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 += ")";
            }
            else
            {
                qry4 = " and DesigId in(0,";
                foreach (System.Data.DataRowView dr in ChkDesignationList.Items)
                {
                    qry4 = qry4 + dr[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 += ")";
            }

            // Any failure while querying or binding is swallowed, and chkemployeelist keeps
            // whatever it showed before.
            try
            {
                string QryBranch = "";
                System.Data.DataTable ds;
                // When Database.Branch_Per is null it is set to "0" on the shared Database class,
                // so any later reader sees "0" instead of null.
                if (Database.Branch_Per != null)
                {
                    QryBranch = Database.Branch_Per.ToString();
                    int le = QryBranch.Length;
                    if (QryBranch.Length == 0)
                    {
                        QryBranch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                // The arms differ only in dialect: Access uses UCASE and the bare table name,
                // while SQL Server uses UPPER, the dbo schema and Distinct. The filters follow
                // fixed conditions, which is why each one begins with " and".
                if (Database.dbtype == "MS ACCESS")
                {
                    ds = AccessDataBase.GetDataTable("Select  empid,Empcode +'('+UCASE(empname) +')'  as Empname  from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");


                }
                else
                {
                    ds = BusinessObject.Select_GetQuery("Select Distinct empid,Empcode +'('+UPPER(empname) +')'  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");

                }

                // Both arms bind the same way, so an empty result still replaces the old items and
                // leaves the list empty. Column 1, the composed text, is shown and column 0,
                // empid, is the value.
                if (ds.Rows.Count > 0)
                {
                    chkemployeelist.DataSource = ds;
                    chkemployeelist.DisplayMember = ds.Columns[1].ToString();
                    chkemployeelist.ValueMember = ds.Columns[0].ToString();
                }
                else
                {
                    chkemployeelist.DataSource = ds;
                    chkemployeelist.DisplayMember = ds.Columns[1].ToString();
                    chkemployeelist.ValueMember = ds.Columns[0].ToString();
                }
            }
            catch (Exception)
            {

            }
        }




        /// <summary>
        /// Builds the same filters and runs the same query as fillemployeCode; only the display
        /// text differs, putting the upper-cased name first and the code in brackets.
        /// </summary>
        private void fillemployee()
        {
            // Cleared for the same reason as in fillemployeCode: the fields keep their text
            // between calls.
            qry1 = "";
            qry2 = "";
            qry3 = "";

            qry4 = "";
            if (FewCompany.Checked)
            {
                qry1 = " And companyid in(0,";
                int c = 0;
                foreach (System.Data.DataRowView dr in chkcompanylist.CheckedItems)
                {
                    qry1 = qry1 + dr[0].ToString() + ",";
                    c++;
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 += ")";
            }
            else
            {
                qry1 = " And companyid in(0,";
                foreach (System.Data.DataRowView dr in chkcompanylist.Items)
                {
                    qry1 = qry1 + dr[0].ToString() + ",";
                }
                qry1 = qry1.Remove(qry1.Length - 1);
                qry1 += ")";
            }

            qry1 = "";




            if (Allshift1.Checked)
            {
                // With branches 2 and 5 ticked this becomes " and BranchID in(0,2,5)".
                qry2 = " and BranchID in(0,";
                int t = 0;
                foreach (System.Data.DataRowView dr in Chkshiftlist.CheckedItems)
                {
                    qry2 = qry2 + dr[0].ToString() + ",";
                    t++;
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 += ")";
            }
            else
            {
                qry2 = " and BranchID in(0,";
                foreach (System.Data.DataRowView dr in Chkshiftlist.Items)
                {
                    qry2 = qry2 + dr[0].ToString() + ",";
                }
                qry2 = qry2.Remove(qry2.Length - 1);
                qry2 += ")";
            }

            if (optfewDesignation.Checked)
            {
                qry3 = " and deptid in(0,";
                int bh = 0;
                foreach (System.Data.DataRowView dr in chkdepartmentlist.CheckedItems)
                {
                    qry3 = qry3 + dr[0].ToString() + ",";
                    bh++;
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 += ")";
            }
            else
            {
                qry3 = " and deptid in(0,";
                foreach (System.Data.DataRowView dr in chkdepartmentlist.Items)
                {
                    qry3 = qry3 + dr[0].ToString() + ",";
                }
                qry3 = qry3.Remove(qry3.Length - 1);
                qry3 += ")";
            }


            if (optFewEmployee0.Checked)
            {
                qry4 = " and DesigId in(0,";
                foreach (System.Data.DataRowView dr in ChkDesignationList.CheckedItems)
                {
                    qry4 = qry4 + dr[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 += ")";
            }
            else
            {
                qry4 = " and DesigId in(0,";
                foreach (System.Data.DataRowView dr in ChkDesignationList.Items)
                {
                    qry4 = qry4 + dr[0].ToString() + ",";
                }
                qry4 = qry4.Remove(qry4.Length - 1);
                qry4 += ")";
            }

            try
            {
                string QryBranch = "";
                System.Data.DataTable ds;
                if (Database.Branch_Per != null)
                {
                    QryBranch = Database.Branch_Per.ToString();
                    int le = QryBranch.Length;
                    if (QryBranch.Length == 0)
                    {
                        QryBranch = "0";
                    }
                }
                else
                {
                    Database.Branch_Per = "0";
                }
                if (Database.dbtype == "MS ACCESS")
                {
                    // The text is upper-cased name then code, for example "NAME(CODE)", bound
                    // below as the display column.
                    ds = AccessDataBase.GetDataTable("Select  empid,UCASE(empname) +'('+Empcode +')'  as Empname  from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");


                }
                else
                {
                    ds = BusinessObject.Select_GetQuery("Select Distinct empid,UPPER(empname) +'('+Empcode +')'  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");

                }

                // As in fillemployeCode, an empty table is still bound so the old items disappear.
                if (ds.Rows.Count > 0)
                {
                    chkemployeelist.DataSource = ds;
                    chkemployeelist.DisplayMember = ds.Columns[1].ToString();
                    chkemployeelist.ValueMember = ds.Columns[0].ToString();
                }
                else
                {
                    chkemployeelist.DataSource = ds;
                    chkemployeelist.DisplayMember = ds.Columns[1].ToString();
                    chkemployeelist.ValueMember = ds.Columns[0].ToString();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Lists the permitted branches of the checked companies when FewCompany is checked,
        /// otherwise every permitted branch. With no company checked the filter is CompanyID in(0).
        /// </summary>
        private void fillBranch()
        {
            string companyFilter = "";
            // Database.Branch_Per is spliced directly into an IN list, so it must already be a
            // comma-separated list of ids; null or empty falls back to "0".
            string branches = (Database.Branch_Per == null || Database.Branch_Per.Length == 0) ? "0" : Database.Branch_Per;
            if (FewCompany.Checked)
            {
                // No leading "and" here because the filter sits in its own parentheses; with
                // companies 1 and 4 checked the clause reads "(CompanyID in(0,1,4)) and BranchId
                // in(...)".
                companyFilter = "CompanyID in(0,";
                int c = 0;
                foreach (System.Data.DataRowView dr in chkcompanylist.CheckedItems)
                {
                    companyFilter = companyFilter + dr[0].ToString() + ",";
                    c++;
                }
                companyFilter = companyFilter.Remove(companyFilter.Length - 1);
                companyFilter += ")";
                try
                {
                    System.Data.DataTable ds;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        ds = AccessDataBase.GetDataTable("Select BranchId,Branch_Name from Mst_Branch Where  (" + companyFilter + ") and BranchId in(" + branches + ") order by Branch_Name");
                    }
                    else
                    {
                        // Select * relies on Mst_Branch having the id as its first column and the
                        // name as its second, because the binding below uses Columns[0] and
                        // Columns[1].
                        ds = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch Where  (" + companyFilter + ") and BranchId in(" + branches + ") order by Branch_Name");
                    }
                    Chkshiftlist.DataSource = ds;
                    Chkshiftlist.DisplayMember = ds.Columns[1].ToString();
                    Chkshiftlist.ValueMember = ds.Columns[0].ToString();
                }
                catch (Exception)
                {

                }
            }
            else
            {
                // Unlike the checked-company path, this path has no try/catch, so a query or
                // binding error reaches the caller.
                System.Data.DataTable dk;
                if (Database.dbtype == "MS ACCESS")
                {
                    dk = AccessDataBase.GetDataTable("Select BranchId,Branch_Name from Mst_Branch where BranchId in(" + branches + ")  Order by [Branch_Name]");
                }
                else
                {
                    dk = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch where BranchId in(" + branches + ")  order by Branch_Name");
                }
                Chkshiftlist.DataSource = dk;
                Chkshiftlist.DisplayMember = dk.Columns[1].ToString();
                Chkshiftlist.ValueMember = dk.Columns[0].ToString();
            }
        }

        /// <summary>
        /// Fills chkdepartmentlist: with Allshift1 checked, only departments that have employees in
        /// the ticked branches; otherwise every department.
        /// </summary>
        private void Filldepartment()
        {
            string branchIds = "";
            if (Allshift1.Checked)
            {
                // Unlike the qry filters, this string holds only the ids and is placed inside a
                // query that supplies its own "BranchId in (" prefix.
                branchIds = " 0,";
                int c = 0;
                foreach (System.Data.DataRowView dr in Chkshiftlist.CheckedItems)
                {
                    branchIds = branchIds + dr[0].ToString() + ",";
                    c++;
                }
                // branchIds starts as " 0," so it is always longer than one character and this trim always
                // runs, dropping the trailing comma.
                if (branchIds.Length > 1)
                {
                    branchIds = branchIds.Remove(branchIds.Length - 1);
                    branchIds += ")";
                }
                try
                {
                    System.Data.DataTable ds;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The string branchIds already ends with the ")" that closes the IN list, and the
                        // query's own ")" closes the subquery. With branches 2 and 5 checked, branchIds is
                        // " 0,2,5)" and the text reads "BranchId in ( 0,2,5)) order BY Dept_name".
                        // Only departments with at least one employee in those branches are
                        // listed.
                        ds = AccessDataBase.GetDataTable("Select [DeptId],[Dept_Name] from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + branchIds + ") order BY Dept_name");
                    }
                    else
                    {
                        // Select * here relies on Mst_Department having the id first and the name
                        // second, matching the column indexes used for binding.
                        ds = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + branchIds + ") order BY Dept_name");
                    }
                    chkdepartmentlist.DataSource = ds;
                    chkdepartmentlist.DisplayMember = ds.Columns[1].ToString();
                    chkdepartmentlist.ValueMember = ds.Columns[0].ToString();
                }
                catch (Exception)
                {

                }
            }
            else
            {
                // This path has no try/catch, so errors from the query or binding reach the
                // caller.
                System.Data.DataTable ds;
                if (Database.dbtype == "MS ACCESS")
                {
                    ds = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]  FROM [Mst_Department]  Order by [Dept_Name]");
                }
                else
                {
                    // The SQL Server list comes from BusinessObject.SelectMst_DepartmentList; the
                    // binding below assumes its first column is the id and its second the name.
                    ds = BusinessObject.SelectMst_DepartmentList();
                }
                chkdepartmentlist.DataSource = ds;
                chkdepartmentlist.DisplayMember = ds.Columns[1].ToString();
                chkdepartmentlist.ValueMember = ds.Columns[0].ToString();
            }
        }

        /// <summary>
        /// Follows the Windows Forms disposal pattern: only when disposing is true are the designer
        /// components released, and base.Dispose always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
