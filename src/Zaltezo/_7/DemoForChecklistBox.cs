/*
 * Lists holidays in a grid and, when a row header is clicked, loads that holiday's name, date,
 * description and Empid text into the edit fields. On load the form binds the grid, looks up the
 * holiday whose id is in ID, tries to add an Empid column to the holiday table, and fills the
 * company and branch checked lists from the id lists held in Database.Company_Per and
 * Database.Branch_Per. The public static qry fields hold values that the row-click handler writes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class DemoForChecklistBox : Form
    {
        /// <summary>
        /// ID holds the HolidayId of the row last clicked in the grid, and qry4 holds that
        /// holiday's Empid text.
        /// </summary>
        int ID = 0; public static string qry4 = "";
        public static string qry1;
        public static string qry2;
        public static string qry3;

        public DemoForChecklistBox()
        {
            InitializeComponent();
        }

        private void DemoForChecklistBox_Load(object sender, EventArgs e)
        {
            // ID is still 0 at load, so the fields fill only if a holiday with id 0 exists.
            BindGridView(); int holidayId = Convert.ToInt32(ID.ToString());
            System.Data.DataTable holiday = Database.ExecuteTextDataTable(Database.constr, "Select HoliDayId,Description,HolidayName,Convert(char(10),HolidayDate,103) as HoliDayDate ,EmpId from   dbo.Mst_HoliDay  where Holidayid=" + holidayId + "" + "");
            if (holiday.Rows.Count > 0)
            {
                txtHoliday.Text = holiday.Rows[0]["HolidayName"].ToString();
                // Style 103 returns the date as dd/mm/yyyy text, which is assigned to the picker
                // as it is.
                dateTime_Holiday.Text = holiday.Rows[0]["HolidayDate"].ToString();
                txtHolidayDesc.Text = holiday.Rows[0]["Description"].ToString();
                qry4 = holiday.Rows[0]["Empid"].ToString();
            }
            // This runs on every load, and the empty catch absorbs the error raised once the
            // column already exists.
            AddHolidayEmpIdColumn(); string companyIds = "";
            // Company_Per is pasted straight into the IN list, so when it is empty the company
            // list stays unbound.
            if (Database.Company_Per.ToString().Length > 0)
            {
                companyIds = Database.Company_Per.ToString();
                System.Data.DataTable companies = Database.ExecuteTextDataTable(Database.constr, "Select Distinct CompanyId,Companyname from dbo.Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");
                checkedListBox1_Company.DataSource = companies;
                checkedListBox1_Company.DisplayMember = companies.Columns[1].ToString();
                checkedListBox1_Company.ValueMember = companies.Columns[0].ToString();
            }



            string branchIds = "";
            // A null or empty branch list becomes "0" so the IN clause stays valid SQL, and a null
            // also sets Branch_Per to "0" for later reads.
            if (Database.Branch_Per != null)
            {
                branchIds = Database.Branch_Per.ToString();
                if (branchIds.Length == 0)
                    branchIds = "0";
            }
            else
            {
                Database.Branch_Per = "0";
                branchIds = "0";
            }


            string qryy = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + branchIds + ") Order By  Branch_Name ";
            System.Data.DataTable branches = Database.ExecuteTextDataTable(Database.constr, qryy);
            checkedListBox2_Branch .DataSource = branches;
            // Column 1 is Branch_name and column 0 is BranchId, matching the SELECT order.
            checkedListBox2_Branch.DisplayMember = branches.Columns[1].ToString();
            checkedListBox2_Branch.ValueMember = branches.Columns[0].ToString();
        }

        private void AddHolidayEmpIdColumn()
        {
            try
            {
                Database.ExecuteText(Database.constr, "Alter  Table dbo.mst_Holiday Add Empid varchar(5000)");
            }
            catch (Exception)
            {


            }
        }

        private void BindGridView()
        {
            // Dates come back as dd/mm/yyyy text, with rows from the latest year listed first.
            System.Data.DataTable dt = Database.ExecuteTextDataTable(Database.constr, "SELECT [HolidayId],[HolidayName],convert(char(10),[HolidayDate],103) as [HolidayDate]  FROM dbo.[Mst_Holiday]    Order by YEAR(HolidayDate) DESC ,HolidayDate ");
            // With no rows the grid gets no data source and shows nothing.
            if (dt.Rows.Count > 0)
            {
                gv_Holidays.DataSource = dt;
            }
        }

        private void gv_Holidays_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Cell 0 is HolidayId, the first column of BindGridView's query.
            ID = Convert.ToInt32(gv_Holidays.Rows[e.RowIndex].Cells[0].Value.ToString());
            System.Data.DataTable holiday = Database.ExecuteTextDataTable(Database.constr, "Select HoliDayId,Description,HolidayName,Convert(char(10),HolidayDate,103) as HoliDayDate ,EmpId from   dbo.Mst_HoliDay  where Holidayid=" + ID + "" + "");
            if (holiday.Rows.Count > 0)
            {
                string holidayDate = holiday.Rows[0]["HolidayDate"].ToString();
                // This reorders dd/mm/yyyy to yyyy/mm/dd: Substring(6,4) is the year,
                // Substring(3,2) the month and Substring(0,2) the day.
                holidayDate = holidayDate.Substring(6, 4) + "/" + holidayDate.Substring(3, 2) + "/" + holidayDate.Substring(0, 2);

                txtHoliday.Text = holiday.Rows[0]["HolidayName"].ToString();
                dateTime_Holiday.Text = holidayDate;
                txtHolidayDesc.Text = holiday.Rows[0]["Description"].ToString();
                qry4 = holiday.Rows[0]["Empid"].ToString();
                // These are cleared on each click, and qry1 gets the start of a company IN clause
                // only when Few company is checked.
                qry1 = ""; qry2 = ""; qry3 = "";
                if (rb_FewCompany.Checked)
                    qry1 = "companyid in(";


            }
        }
    }
}
