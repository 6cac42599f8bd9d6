using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class DemoForChecklistBox : Form
    {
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
            BindGridView(); int ab = Convert.ToInt32(ID.ToString());
            System.Data.DataTable dta2 = Database.ExecuteTextDataTable(Database.constr, "Select HoliDayId,Description,HolidayName,Convert(char(10),HolidayDate,103) as HoliDayDate ,EmpId from   dbo.Mst_HoliDay  where Holidayid=" + ab + "" + "");
            if (dta2.Rows.Count > 0)
            {
                txtHoliday.Text = dta2.Rows[0]["HolidayName"].ToString();
                dateTime_Holiday.Text = dta2.Rows[0]["HolidayDate"].ToString();
                txtHolidayDesc.Text = dta2.Rows[0]["Description"].ToString();
                qry4 = dta2.Rows[0]["Empid"].ToString();
            }
            fun1(); string dd = "";
            // Company_Per goes straight into IN(...). When it is empty the company list is left
            // unbound.
            if (Database.Company_Per.ToString().Length > 0)
            {
                dd = Database.Company_Per.ToString();
                System.Data.DataTable dt6 = Database.ExecuteTextDataTable(Database.constr, "Select Distinct CompanyId,Companyname from dbo.Mst_Company where   CompanyId in(" + dd + ")  order By CompanyId ");
                checkedListBox1_Company.DataSource = dt6;
                // Column 1 is the name and column 0 is the ID, following the SELECT order.
                checkedListBox1_Company.DisplayMember = dt6.Columns[1].ToString();
                checkedListBox1_Company.ValueMember = dt6.Columns[0].ToString();
            }



            string ll = "";
            // A null or empty branch list becomes "0" so the IN(...) below stays valid SQL. When
            // null, "0" is also written back to Database.Branch_Per.
            if (Database.Branch_Per != null)
            {
                ll = Database.Branch_Per.ToString();
                if (ll.Length == 0)
                    ll = "0";
            }
            else
            {
                Database.Branch_Per = "0";
                ll = "0";
            }


            string qryy = "Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in(" + ll + ") Order By  Branch_Name ";
            System.Data.DataTable dt7 = Database.ExecuteTextDataTable(Database.constr, qryy);
            checkedListBox2_Branch .DataSource = dt7;
            checkedListBox2_Branch.DisplayMember = dt7.Columns[1].ToString();
            checkedListBox2_Branch.ValueMember = dt7.Columns[0].ToString();
        }

        private void fun1()
        {
            try
            {
                // This fails once the Empid column exists. The empty catch makes later loads
                // harmless.
                Database.ExecuteText(Database.constr, "Alter  Table dbo.mst_Holiday Add Empid varchar(5000)");
            }
            catch (Exception)
            {


            }
        }

        private void BindGridView()
        {
            // Years come newest first, and dates within a year run ascending.
            System.Data.DataTable dt = Database.ExecuteTextDataTable(Database.constr, "SELECT [HolidayId],[HolidayName],convert(char(10),[HolidayDate],103) as [HolidayDate]  FROM dbo.[Mst_Holiday]    Order by YEAR(HolidayDate) DESC ,HolidayDate ");
            if (dt.Rows.Count > 0)
            {
                gv_Holidays.DataSource = dt;
            }
        }

        private void gv_Holidays_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Cell 0 is HolidayId because of the SELECT column order in BindGridView.
            ID = Convert.ToInt32(gv_Holidays.Rows[e.RowIndex].Cells[0].Value.ToString());
            System.Data.DataTable dta2 = Database.ExecuteTextDataTable(Database.constr, "Select HoliDayId,Description,HolidayName,Convert(char(10),HolidayDate,103) as HoliDayDate ,EmpId from   dbo.Mst_HoliDay  where Holidayid=" + ID + "" + "");
            if (dta2.Rows.Count > 0)
            {
                string ff = dta2.Rows[0]["HolidayDate"].ToString();
                // Style 103 gives dd/MM/yyyy, which is rearranged to yyyy/MM/dd: characters 6–9
                // are the year, 3–4 the month and 0–1 the day. A value shorter than 10 characters
                // throws here.
                ff = ff.Substring(6, 4) + "/" + ff.Substring(3, 2) + "/" + ff.Substring(0, 2);

                txtHoliday.Text = dta2.Rows[0]["HolidayName"].ToString();
                dateTime_Holiday.Text = ff;
                txtHolidayDesc.Text = dta2.Rows[0]["Description"].ToString();
                qry4 = dta2.Rows[0]["Empid"].ToString();
                // These are static, so clearing them affects every open instance.
                qry1 = ""; qry2 = ""; qry3 = "";
                if (rb_FewCompany.Checked)
                    qry1 = "companyid in(";


            }
        }
    }
}
