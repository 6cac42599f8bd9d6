/*
 * Runs a yearly report screen. On load it checks the user's rights. It then fills checked lists of
 * companies, branches, departments, designations and employees from either an Access database or
 * SQL Server, as Database.dbtype selects. A change to a higher list rebuilds the lists below it.
 * Each selection becomes a SQL IN-list fragment in the static strings qry1 to qry4, which the
 * load, fill and report methods reassign before every query. Show Report writes the chosen
 * employee ids into temp_empid, stores the dates and a report name in shared globals, and only
 * then opens Report_Viewer modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Zaltezo._7
{
	/// <summary>
	/// Form whose handlers cascade company, branch, department, designation and employee
	/// selections. Most database calls branch on Database.dbtype: "MS ACCESS" sends Access-dialect
	/// SQL through AccessDataBase, and any other value sends T-SQL with dbo. prefixes through
	/// Database.ExecuteText or ExecuteTextDataTable.
	/// </summary>
	public class YearlyReport : Form
	{
		/// <summary>
		/// The four filter fragments are static, so one value is shared by every instance and is
		/// visible to other classes. Each caller overwrites all four before it reads them, so a
		/// value left by an earlier call never reaches the next query.
		/// </summary>
		public static string qry1;

		public static string qry2;

		public static string qry3;

		/// <summary>
		/// Holds either the designation filter or, in Show Report with Few Employee chosen, the
		/// employee id filter. On load it can also hold the neutral " empid=empid " condition.
		/// </summary>
		public static string qry4 = "";

		private Label lblSearch;

		private Button btnClose;

		private Button btn_ShowReport;

		private Panel panel2_SelectionBy;

		private Panel panel7_Employee;

		private Panel panel6_Designation;

		private Panel panel1_Company;

		private CheckBox CheckBox1;

		private CheckedListBox chkcompanylist;

		private RadioButton FewCompany;

		private RadioButton SelectAllCommany;

		private RadioButton optleaveEnCash;

		private ComboBox DropDownList1;

		private RadioButton AllIn_OutReport;

		private RadioButton RdDDDformat;

		private RadioButton OptEmpwiseinExcel;

		private RadioButton NytShiftReportWithDate;

		private RadioButton RdPerformancewithLeave;

		private RadioButton optmanualpunch;

		private Panel panel3_Employee;

		private CheckBox CheckBox5;

		private CheckedListBox chkemployeelist;

		private RadioButton optFewEmployee;

		private RadioButton optAllemployee;

		private CheckBox CheckBox4;

		private CheckedListBox ChkDesignationList;

		private RadioButton optFewEmployee0;

		private RadioButton RadioButton1;

		private CheckBox CheckBox3;

		private CheckedListBox chkdepartmentlist;

		private RadioButton optfewDesignation;

		private RadioButton AllDesignation;

		private RadioButton LunchBreak;

		private Panel panel4_Branch;

		private CheckBox CheckBox2;

		private CheckedListBox Chkshiftlist;

		private RadioButton Allshift1;

		private RadioButton Allshift;

		private Button button1;

		private GroupBox lblDailyMaster;

		private GroupBox lblSelect;

		private GroupBox lblSelectionBy;

		private Panel panel2_SelectionBy_Title;

		private TextBox txtSearchEmployee;

		private Panel panel3_titleSele;

		private CheckBox rdsearchbycode;

		private Panel panel1;

		private Panel panel3;

		private Panel panel4;

		private Label label3;

		private RadioButton OptLeaveTran;

		private DateTimePicker txtdate;

		private DateTimePicker txttodate;

		private Label lblDate1;

		private Label lbldate2;

		private RadioButton OptLeaveBalance;

		private RadioButton RDyearlysummary;

		private RadioButton RD_yearholiday_wo;

		/// <summary>
		/// Designer container released in Dispose; it stays null unless the designer adds
		/// components to it.
		/// </summary>
		private IContainer components = null;

		public YearlyReport()
		{
			InitializeComponent();
			// Overrides the CenterScreen start position set in InitializeComponent, so the manual
			// Location below takes effect.
			base.StartPosition = FormStartPosition.Manual;
			int left = int.Parse(Screen.PrimaryScreen.Bounds.Width.ToString());
			// Centres horizontally on the primary screen only; for example, a 1920-pixel screen
			// and a 1280-pixel form give left = (1920 - 1280) / 2 = 320. The top is always fixed
			// at 170.
			left = (left - base.Width) / 2;
			base.Location = new Point(left, 170);
		}

		/// <summary>
		/// Returns the Base64 text of the string's UTF-8 bytes; Decryptdata reverses it exactly, so
		/// Decryptdata(Encryptdata(s)) equals s. A null argument throws NullReferenceException at
		/// password.Length.
		/// </summary>
		private string Encryptdata(string password)
		{
			string result = string.Empty;
			byte[] array = new byte[password.Length];
			array = Encoding.UTF8.GetBytes(password);
			result = Convert.ToBase64String(array);
			return result;
		}

		/// <summary>
		/// Turns Base64 text back into a string by decoding the bytes as UTF-8. Text that is not
		/// valid Base64 makes Convert.FromBase64String throw FormatException, which the caller must
		/// handle.
		/// </summary>
		private string Decryptdata(string encryptpwd)
		{
			string result = string.Empty;
			UTF8Encoding uTF8Encoding = new UTF8Encoding();
			Decoder decoder = uTF8Encoding.GetDecoder();
			byte[] bytes = Convert.FromBase64String(encryptpwd);
			int charCount = decoder.GetCharCount(bytes, 0, bytes.Length);
			char[] array = new char[charCount];
			decoder.GetChars(bytes, 0, bytes.Length, array, 0);
			result = new string(array);
			return result;
		}

		/// <summary>
		/// Reads the config row with the highest ID, Base64-decodes its Totalemployee value into
		/// Database.users and parses its decoded FDate. If the table has no rows it opens the
		/// Licence form without waiting. Every failure, including a bad decode or parse, is
		/// swallowed.
		/// </summary>
		private void checklic()
		{
			try
			{
				try
				{
					// Adding the column fails once it already exists; the inner catch then also
					// skips the update on the next line, so an existing Totalemployee value is not
					// overwritten.
					Database.ExecuteText(Database.constr, "Alter table  config Add    Totalemployee varchar(200)");
					Database.ExecuteText(Database.constr, "update dbo.Config  set  Totalemployee='" + Encryptdata("500") + "'");
				}
				catch (Exception)
				{
				}
				// The subquery picks the latest row, so with several config rows only the one with
				// the largest Id is read.
				DataTable dataTable = Database.ExecuteTextDataTable(Database.constr, "select  * from  config  where ID=(select MAX(Id) from config)");
				if (dataTable.Rows.Count > 0)
				{
					Database.users = Decryptdata(dataTable.Rows[0]["Totalemployee"].ToString()).Trim();
					DateTime dateTime = DateTime.Parse(Decryptdata(dataTable.Rows[0]["FDate"].ToString()));
					int num = DateTime.Now.Subtract(dateTime).Days;
				}
				else
				{
					Licence licence = new Licence();
					licence.Show();
				}
			}
			catch (Exception)
			{
			}
		}

		private void pictureBox_Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void pictureBox_Cancel_MouseEnter(object sender, EventArgs e)
		{
		}

		private void pictureBox_Cancel_MouseLeave(object sender, EventArgs e)
		{
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// Loads the user's comma-separated permission list and closes the form unless the list
		/// contains the id 28. An "emp" user gets a fixed list instead of a database lookup. Any
		/// failure, such as a missing user row or an entry that is not a number, also closes the
		/// form. Closing does not stop Daily_Load, which goes on filling the lists after this
		/// returns.
		/// </summary>
		private void CheckRights()
		{
			DataTable dataTable = new DataTable();
			string rights = "";
			try
			{
				if (Database.uid.ToString() != "emp")
				{
					if (Database.dbtype == "MS ACCESS")
					{
						dataTable = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() ?? "");
					}
					else
					{
						dataTable = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() ?? "");
					}
					// Indexing Rows[0] throws when the user id matches no row; the catch below
					// then closes the form.
					rights = dataTable.Rows[0]["per"].ToString();
				}
				else
				{
					// With this fixed list no entry equals 28, so for an "emp" uid hasRight stays
					// false and the form is closed.
					rights = "21,42,43,52,27";
				}
				string entry = "";
				int requiredRight = 28;
				bool hasRight = false;
				// Walks the list one character at a time, collecting digits until a comma and then
				// comparing the collected entry. For "21,42,28" the commas check 21 and 42; the
				// last entry "28" has no comma after it and is checked after the loop. An empty
				// entry, as in "21,,28", makes Convert.ToInt32("") throw, which closes the form.
				for (int i = 0; i < rights.Length; i++)
				{
					object obj = rights[i];
					if (obj.ToString() == ",")
					{
						if (requiredRight == Convert.ToInt32(entry))
						{
							hasRight = true;
						}
						entry = "";
					}
					else
					{
						entry += obj.ToString().Trim();
					}
				}
				if (entry.Length > 0 && requiredRight == Convert.ToInt32(entry))
				{
					hasRight = true;
				}
				if (!hasRight)
				{
					Close();
				}
			}
			catch (Exception)
			{
				Close();
			}
		}

		private void SetLanguage()
		{
			txtSearchEmployee.Text = "";
		}

		/// <summary>
		/// Form Load handler. It checks rights first, then binds DropDownList1 and each checked
		/// list in order: company, branch, department, designation, employee. Each list takes its
		/// value from column 0 and its display text from column 1 of its query, so a query that
		/// returns the columns in another order would swap id and name.
		/// </summary>
		private void Daily_Load(object sender, EventArgs e)
		{
			SetLanguage();
			CheckRights();
			// Stops here when no user id is set. Any other value goes on to fill the lists, even
			// if CheckRights has already closed the form.
			if (Database.uid == null)
			{
				return;
			}
			DataTable dataTable;
			if (Database.dbtype == "MS ACCESS")
			{
				dataTable = AccessDataBase.GetDataTable("Select MachineNo from mst_machineType1 ");
			}
			else
			{
				dataTable = Database.ExecuteTextDataTable(Database.constr, "Select MachineNo from dbo.mst_machineType1 ");
			}
			DropDownList1.DataSource = dataTable;
			DropDownList1.DisplayMember = "MachineNo";
			string companyIds = "";
			// Companies are limited to the ids in Database.Company_Per. When that string is empty
			// the company list stays unbound.
			if (Database.Company_Per.ToString().Length > 0)
			{
				companyIds = Database.Company_Per.ToString();
				DataTable companies;
				if (Database.dbtype == "MS ACCESS")
				{
					companies = AccessDataBase.GetDataTable("Select Distinct CompanyId,Companyname from Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");
				}
				else
				{
					companies = Database.ExecuteTextDataTable(Database.constr, "Select Distinct CompanyId,Companyname from dbo.Mst_Company where   CompanyId in(" + companyIds + ")  order By CompanyId ");
				}
				chkcompanylist.DataSource = companies;
				chkcompanylist.DisplayMember = companies.Columns[1].ToString();
				chkcompanylist.ValueMember = companies.Columns[0].ToString();
			}
			// A null or empty branch permission becomes "0", so the IN list is always valid SQL.
			// When the value is null, "0" is also written back to Database.Branch_Per for later
			// calls.
			string branchIds = "";
			if (Database.Branch_Per != null)
			{
				branchIds = Database.Branch_Per.ToString();
				if (branchIds.Length == 0)
				{
					branchIds = "0";
				}
			}
			else
			{
				Database.Branch_Per = "0";
				branchIds = "0";
			}
			string cmdText = $"Select  BranchId,Branch_name from   dbo.Mst_Branch where BranchId in({branchIds}) Order By  Branch_Name ";
			DataTable branches;
			if (Database.dbtype == "MS ACCESS")
			{
				branches = AccessDataBase.GetDataTable($"Select  BranchId,Branch_name from Mst_Branch where BranchId in({branchIds}) Order By  Branch_Name ");
			}
			else
			{
				branches = Database.ExecuteTextDataTable(Database.constr, cmdText);
			}
			Chkshiftlist.DataSource = branches;
			Chkshiftlist.DisplayMember = branches.Columns[1].ToString();
			Chkshiftlist.ValueMember = branches.Columns[0].ToString();
			// Departments are limited to those that at least one employee in the permitted
			// branches belongs to, so a department with no employees in those branches is not
			// listed.
			if (Database.dbtype == "MS ACCESS")
			{
				DataTable departments = AccessDataBase.GetDataTable("Select Deptid,Dept_Name from mst_Department  where Deptid in(Select Distinct DeptID  from mst_employee Where  BranchId in(" + branchIds + ")) order by dept_name");
				chkdepartmentlist.DataSource = departments;
				chkdepartmentlist.DisplayMember = departments.Columns[1].ToString();
				chkdepartmentlist.ValueMember = departments.Columns[0].ToString();
			}
			else
			{
				DataTable departments = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_Department  where Deptid in(Select Distinct DeptID  from dbo.mst_employee Where  BranchId in(" + branchIds + ")) order by dept_name");
				chkdepartmentlist.DataSource = departments;
				chkdepartmentlist.DisplayMember = departments.Columns[1].ToString();
				chkdepartmentlist.ValueMember = departments.Columns[0].ToString();
			}
			if (Database.dbtype == "MS ACCESS")
			{
				DataTable designations = AccessDataBase.GetDataTable("Select Desigid,Desig_Name from mst_designation  Order by  Desig_name");
				ChkDesignationList.DataSource = designations;
				ChkDesignationList.DisplayMember = designations.Columns[1].ToString();
				ChkDesignationList.ValueMember = designations.Columns[0].ToString();
			}
			else
			{
				DataTable designations = Database.ExecuteTextDataTable(Database.constr, "Select Distinct * from dbo.mst_designation  Order by  Desig_name");
				ChkDesignationList.DataSource = designations;
				ChkDesignationList.DisplayMember = designations.Columns[1].ToString();
				ChkDesignationList.ValueMember = designations.Columns[0].ToString();
			}
			// Unlike fillemployee, these fragments have no leading "And" on qry1 and no 0 seed,
			// because the employee query below already ends with "and " before qry1. With the
			// designer defaults (All Company, All Branch, All Department) all three stay empty.
			qry1 = "";
			qry2 = "";
			qry3 = "";
			if (optFewEmployee.Checked)
			{
				chkemployeelist.Enabled = true;
			}
			if (optAllemployee.Checked)
			{
				chkemployeelist.Enabled = false;
				for (int i = 0; i < chkemployeelist.Items.Count; i++)
				{
					chkemployeelist.SetItemChecked(i, value: true);
				}
			}
			if (FewCompany.Checked)
			{
				qry1 = "companyid in(";
				foreach (DataRowView checkedItem in chkcompanylist.CheckedItems)
				{
					qry1 = qry1 + checkedItem[0].ToString() + ",";
				}
				qry1 = qry1.Remove(qry1.Length - 1);
				qry1 += ")";
			}
			else
			{
				qry1 = "";
			}
			if (Allshift1.Checked)
			{
				qry2 = "and BranchID in(";
				foreach (DataRowView checkedItem2 in Chkshiftlist.CheckedItems)
				{
					qry2 = qry2 + checkedItem2[0].ToString() + ",";
				}
				qry2 = qry2.Remove(qry2.Length - 1);
				qry2 += ")";
			}
			else
			{
				qry2 = "";
			}
			if (optfewDesignation.Checked)
			{
				qry3 = "and deptid in(";
				foreach (DataRowView checkedItem3 in chkdepartmentlist.CheckedItems)
				{
					qry3 = qry3 + checkedItem3[0].ToString() + ",";
				}
				qry3 = qry3.Remove(qry3.Length - 1);
				qry3 += ")";
			}
			else
			{
				qry3 = "";
			}
			qry4 = "";
			// When no company, branch or department filter was built, the always-true "
			// empid=empid " fills the slot after the trailing "and " so the WHERE clause stays
			// complete.
			if (qry1.Length == 0 && qry2.Length == 0 && qry3.Length == 0)
			{
				qry4 = " empid=empid ";
			}
			try
			{
				DataTable employees;
				if (Database.Branch_Per != null)
				{
					branchIds = Database.Branch_Per.ToString();
					if (branchIds.Length == 0)
					{
						branchIds = "0";
					}
				}
				else
				{
					Database.Branch_Per = "0";
				}
				if (Database.dbtype == "MS ACCESS")
				{
					// Lists active employees whose ReginDate is shorter than one character, shown
					// as "lowercase name(code)" and sorted by that text. Errors in this block are
					// swallowed, which leaves the employee list unbound.
					employees = AccessDataBase.GetDataTable("Select empid,Lcase(empname) +'('+Empcode +')'   as Empname  from mst_employee where active=1  and len(ReginDate)<1 and branchid in(" + branchIds + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
				}
				else
				{
					employees = Database.ExecuteTextDataTable(Database.constr, "Select empid,LOWER(empname) +'('+Empcode +')'   as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<1 and branchid in(" + branchIds + ") and " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
				}
				chkemployeelist.DataSource = employees;
				chkemployeelist.DisplayMember = employees.Columns[1].ToString();
				chkemployeelist.ValueMember = employees.Columns[0].ToString();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Rebuilds All_In_Out_Table from raw punches on the date shown in txtdate for every
		/// employee in Temp_EmpId. The table is emptied first, then each card's punches for that
		/// day are read in time order. Each pair of punches becomes one row, and a leftover odd
		/// punch becomes a row with an in-time only. Update_All_In_Out_Table runs after each
		/// employee. A failed insert for one card is swallowed and the loop goes on to the next
		/// card.
		/// </summary>
		private void FillDataInAllIn_OutTable(string fdate, string tdate)
		{
			DataTable dataTable;
			if (Database.dbtype == "MS ACCESS")
			{
				AccessDataBase.InsertData("Delete From All_In_Out_Table");
				dataTable = AccessDataBase.GetDataTable("Select  CardNo from  mst_employee     where Empid in(select Empid from Temp_EmpId)");
			}
			else
			{
				Database.ExecuteText(Database.constr, "truncate Table  All_In_Out_Table");
				dataTable = Database.ExecuteTextDataTable(Database.constr, "Select  CardNo from  dbo.mst_employee     where Empid in(select Empid from dbo.Temp_EmpId)");
			}
			for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
			{
				DataTable dayPunches;
				if (Database.dbtype == "MS ACCESS")
				{
					// The punch time is formatted as text and compared with txtdate.Text, which
					// the designer sets to the custom format MM/dd/yyyy.
					dayPunches = AccessDataBase.GetDataTable("Select *  from   Tran_MachineRawPunch Where  CardNo='" + SqlText(dataTable.Rows[i]["CardNo"]) + "' And   Format(PunchDateTime,'MM/dd/yyyy')='" + txtdate.Text + "' Order By PunchDateTime ");
				}
				else
				{
					dayPunches = Database.ExecuteTextDataTable(Database.constr, "Select *  from   dbo.Tran_MachineRawPunch Where  CardNo='" + SqlText(dataTable.Rows[i]["CardNo"]) + "' And   convert(char(10),PunchDateTime,103)='" + txtdate.Text + "' Order By PunchDateTime ");
				}
				try
				{
					if (dayPunches.Rows.Count > 0)
					{
						int serialNo = 1;
						int punchCount = dayPunches.Rows.Count;
						int unpairedPunch;
						// Exactly two punches also get a row of their own, with the first punch as
						// both office date and in-time and the second as out-time. The pairing
						// loop below still runs for them.
						if (punchCount == 2)
						{
							Database.ExecuteText(Database.constr, "Insert into dbo.All_In_Out_Table(srno,Cardno,OfficeDate,intime,OutTime) Values(" + serialNo + ",'" + SqlText(dataTable.Rows[i]["CardNo"]) + "','" + SqlText(dayPunches.Rows[0]["PunchDateTime"]) + "','" + SqlText(dayPunches.Rows[0]["PunchDateTime"]) + "','" + SqlText(dayPunches.Rows[1]["PunchDateTime"]) + "')");
						}
						// An odd count drops one punch from the pairing: for 5 punches
						// unpairedPunch is 1, punchCount becomes 4, and the loop runs for pair = 1
						// and 2.
						unpairedPunch = punchCount % 2;
						if (unpairedPunch == 1)
						{
							punchCount--;
						}
						int pair = 1;
						while (pair <= punchCount / 2)
						{
							// serialNo increases once per inserted pair, so the rows for one card
							// are numbered 1, 2, 3 in order.
							Database.ExecuteText(Database.constr, "Insert into dbo.All_In_Out_Table(srno,Cardno,OfficeDate,intime,OutTime) Values(" + serialNo + ",'" + SqlText(dataTable.Rows[i]["CardNo"]) + "','" + SqlText(dayPunches.Rows[pair]["PunchDateTime"]) + "','" + SqlText(dayPunches.Rows[pair + 1]["PunchDateTime"]) + "','" + SqlText(dayPunches.Rows[pair + 2]["PunchDateTime"]) + "')");
							serialNo++;
							pair++;
						}
						// The leftover punch of an odd count is written with only an in-time, and
						// OutTime is left out of the insert.
						if (unpairedPunch == 1)
						{
							Database.ExecuteText(Database.constr, "Insert into dbo.All_In_Out_Table(srno,Cardno,OfficeDate,intime) Values(" + serialNo + ",'" + SqlText(dataTable.Rows[i]["CardNo"]) + "','" + SqlText(dayPunches.Rows[pair + 1]["PunchDateTime"]) + "','" + SqlText(dayPunches.Rows[pair + 2]["PunchDateTime"]) + "')");
						}
					}
				}
				catch (Exception)
				{
				}
				// The stored procedure runs once per card inside the loop, after that card's rows
				// are written, even when the card had no punches.
				Database.ExecuteText(Database.constr, "Exec  Update_All_In_Out_Table");
			}
		}

		/// <summary>
		/// Doubles each single quote so a value fits inside a quoted SQL literal, for example "a'b"
		/// becomes "a''b". DBNull turns into an empty string, while a null reference throws.
		/// </summary>
		private static string SqlText(object value)
		{
			return value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// Ticks every item of each list whose "All" radio button is on, for all five lists in one
		/// pass.
		/// </summary>
		private void checkall()
		{
			if (SelectAllCommany.Checked)
			{
				for (int i = 0; i < chkcompanylist.Items.Count; i++)
				{
					chkcompanylist.SetItemChecked(i, value: true);
				}
			}
			if (Allshift.Checked)
			{
				for (int j = 0; j < Chkshiftlist.Items.Count; j++)
				{
					Chkshiftlist.SetItemChecked(j, value: true);
				}
			}
			if (AllDesignation.Checked)
			{
				for (int k = 0; k < chkdepartmentlist.Items.Count; k++)
				{
					chkdepartmentlist.SetItemChecked(k, value: true);
				}
			}
			if (RadioButton1.Checked)
			{
				for (int l = 0; l < ChkDesignationList.Items.Count; l++)
				{
					ChkDesignationList.SetItemChecked(l, value: true);
				}
			}
			if (optAllemployee.Checked)
			{
				for (int m = 0; m < chkemployeelist.Items.Count; m++)
				{
					chkemployeelist.SetItemChecked(m, value: true);
				}
			}
		}

		/// <summary>
		/// Rebinds the employee list, shown as "lowercase name(code)", to active employees that
		/// match the current company, branch, department and designation choices. For each level a
		/// "Few" choice uses only the ticked items, and an "All" choice uses every item in the list
		/// whether ticked or not.
		/// </summary>
		private void fillemployee()
		{
			qry1 = "";
			qry2 = "";
			qry3 = "";
			qry4 = "";
			if (FewCompany.Checked)
			{
				// Each IN list is seeded with 0 so it stays valid SQL when nothing is ticked: "
				// And companyid in(0," loses its last character and gains ")" to give "in(0)".
				// Ticked ids 3 and 7 give " And companyid in(0,3,7)".
				qry1 = " And companyid in(0,";
				foreach (DataRowView checkedItem in chkcompanylist.CheckedItems)
				{
					qry1 = qry1 + checkedItem[0].ToString() + ",";
				}
				qry1 = qry1.Remove(qry1.Length - 1);
				qry1 += ")";
			}
			else
			{
				qry1 = " And companyid in(0,";
				foreach (DataRowView item in chkcompanylist.Items)
				{
					qry1 = qry1 + item[0].ToString() + ",";
				}
				qry1 = qry1.Remove(qry1.Length - 1);
				qry1 += ")";
			}
			if (Allshift1.Checked)
			{
				qry2 = " and BranchID in(0,";
				foreach (DataRowView checkedItem2 in Chkshiftlist.CheckedItems)
				{
					qry2 = qry2 + checkedItem2[0].ToString() + ",";
				}
				qry2 = qry2.Remove(qry2.Length - 1);
				qry2 += ")";
			}
			else
			{
				qry2 = " and BranchID in(0,";
				foreach (DataRowView item2 in Chkshiftlist.Items)
				{
					qry2 = qry2 + item2[0].ToString() + ",";
				}
				qry2 = qry2.Remove(qry2.Length - 1);
				qry2 += ")";
			}
			if (optfewDesignation.Checked)
			{
				qry3 = " and deptid in(0,";
				foreach (DataRowView checkedItem3 in chkdepartmentlist.CheckedItems)
				{
					qry3 = qry3 + checkedItem3[0].ToString() + ",";
				}
				qry3 = qry3.Remove(qry3.Length - 1);
				qry3 += ")";
			}
			else
			{
				qry3 = " and deptid in(0,";
				foreach (DataRowView item3 in chkdepartmentlist.Items)
				{
					qry3 = qry3 + item3[0].ToString() + ",";
				}
				qry3 = qry3.Remove(qry3.Length - 1);
				qry3 += ")";
			}
			// optFewEmployee0 is the "Few Designation" button, so this block filters on ticked
			// designations, and RadioButton1 ("All Designation") takes every listed id.
			if (optFewEmployee0.Checked)
			{
				qry4 = " and DesigId in(0,";
				foreach (DataRowView checkedItem4 in ChkDesignationList.CheckedItems)
				{
					qry4 = qry4 + checkedItem4[0].ToString() + ",";
				}
				qry4 = qry4.Remove(qry4.Length - 1);
				qry4 += ")";
			}
			else
			{
				qry4 = " and DesigId in(0,";
				foreach (DataRowView item4 in ChkDesignationList.Items)
				{
					qry4 = qry4 + item4[0].ToString() + ",";
				}
				qry4 = qry4.Remove(qry4.Length - 1);
				qry4 += ")";
			}
			try
			{
				string branchIds = "";
				DataTable dataTable;
				if (Database.Branch_Per != null)
				{
					branchIds = Database.Branch_Per.ToString();
					if (branchIds.Length == 0)
					{
						branchIds = "0";
					}
				}
				else
				{
					Database.Branch_Per = "0";
				}
				if (Database.dbtype == "MS ACCESS")
				{
					// The fragments are appended straight after "Active=1", so each one must start
					// with a space and its own "and". Employees are matched on len(ReginDate) < 8
					// here, unlike the < 1 test used in Daily_Load.
					dataTable = AccessDataBase.GetDataTable("Select  empid,Lcase(empname) +'('+Empcode +')'  as Empname  from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
				}
				else
				{
					dataTable = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,LOWER(empname) +'('+Empcode +')'  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
				}
				// An empty result is bound too, so the list is cleared rather than keeping
				// employees from an earlier filter.
				if (dataTable.Rows.Count > 0)
				{
					chkemployeelist.DataSource = dataTable;
					chkemployeelist.DisplayMember = dataTable.Columns[1].ToString();
					chkemployeelist.ValueMember = dataTable.Columns[0].ToString();
				}
				else
				{
					chkemployeelist.DataSource = dataTable;
					chkemployeelist.DisplayMember = dataTable.Columns[1].ToString();
					chkemployeelist.ValueMember = dataTable.Columns[0].ToString();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Rebinds the branch list. With "Few company" on it lists permitted branches whose
		/// CompanyID is ticked, using the same 0-seeded IN list as fillemployee. Otherwise it lists
		/// every permitted branch. Errors in the filtered query are swallowed, which leaves the old
		/// binding in place.
		/// </summary>
		private void fillBranch()
		{
			string companyFilter = "";
			// A null or empty Database.Branch_Per falls back to "0" so the IN list stays valid
			// SQL. Unlike Daily_Load, this does not write the fallback back.
			string branchIds = (Database.Branch_Per != null && Database.Branch_Per.ToString().Length > 0) ? Database.Branch_Per.ToString() : "0";
			if (FewCompany.Checked)
			{
				companyFilter = "CompanyID in(0,";
				foreach (DataRowView checkedItem in chkcompanylist.CheckedItems)
				{
					companyFilter = companyFilter + checkedItem[0].ToString() + ",";
				}
				companyFilter = companyFilter.Remove(companyFilter.Length - 1);
				companyFilter += ")";
				try
				{
					DataTable dataTable;
					if (Database.dbtype == "MS ACCESS")
					{
						dataTable = AccessDataBase.GetDataTable("Select BranchId,Branch_Name from Mst_Branch Where  (" + companyFilter + ") and BranchId in(" + branchIds + ") order by Branch_Name");
					}
					else
					{
						// The SQL Server path selects every column, so the display and value
						// members taken from columns 1 and 0 depend on the column order of
						// Mst_Branch.
						dataTable = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch Where  (" + companyFilter + ") and BranchId in(" + branchIds + ") order by Branch_Name");
					}
					Chkshiftlist.DataSource = dataTable;
					Chkshiftlist.DisplayMember = dataTable.Columns[1].ToString();
					Chkshiftlist.ValueMember = dataTable.Columns[0].ToString();
				}
				catch (Exception)
				{
				}
				return;
			}
			DataTable branches;
			if (Database.dbtype == "MS ACCESS")
			{
				branches = AccessDataBase.GetDataTable("Select BranchId,Branch_Name from Mst_Branch where BranchId in(" + branchIds + ")  Order by [Branch_Name]");
			}
			else
			{
				branches = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch where BranchId in(" + branchIds + ")  order by Branch_Name");
			}
			Chkshiftlist.DataSource = branches;
			Chkshiftlist.DisplayMember = branches.Columns[1].ToString();
			Chkshiftlist.ValueMember = branches.Columns[0].ToString();
		}

		/// <summary>
		/// Rebinds the department list. With "Few Branch" (Allshift1) on it lists departments that
		/// have employees in the ticked branches. Otherwise it lists every department; on SQL
		/// Server these come from TelreVo.BusinessObject.SelectMst_DepartmentList.
		/// </summary>
		private void Filldepartment()
		{
			string branchIds = "";
			if (Allshift1.Checked)
			{
				// The branch list carries its own closing bracket: ticked branches 4 and 9 give "
				// 0,4,9)". That bracket closes the inner IN, and the ") " in the query closes the
				// outer subquery, giving "BranchId in ( 0,4,9)) order BY Dept_name". With nothing
				// ticked the list is " 0)".
				branchIds = " 0,";
				foreach (DataRowView checkedItem in Chkshiftlist.CheckedItems)
				{
					branchIds = branchIds + checkedItem[0].ToString() + ",";
				}
				if (branchIds.Length > 1)
				{
					branchIds = branchIds.Remove(branchIds.Length - 1);
					branchIds += ")";
				}
				try
				{
					DataTable dataTable;
					if (Database.dbtype == "MS ACCESS")
					{
						dataTable = AccessDataBase.GetDataTable("Select [DeptId],[Dept_Name] from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + branchIds + ") order BY Dept_name");
					}
					else
					{
						dataTable = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Department Where DeptId in(Select DeptId  from Mst_Employee  WHere BranchId in (" + branchIds + ") order BY Dept_name");
					}
					chkdepartmentlist.DataSource = dataTable;
					chkdepartmentlist.DisplayMember = dataTable.Columns[1].ToString();
					chkdepartmentlist.ValueMember = dataTable.Columns[0].ToString();
				}
				catch (Exception)
				{
				}
				return;
			}
			DataTable departments;
			if (Database.dbtype == "MS ACCESS")
			{
				departments = AccessDataBase.GetDataTable("SELECT [DeptId],[Dept_Name]  FROM [Mst_Department]  Order by [Dept_Name]");
			}
			else
			{
				departments = TelreVo.BusinessObject.SelectMst_DepartmentList();
			}
			chkdepartmentlist.DataSource = departments;
			chkdepartmentlist.DisplayMember = departments.Columns[1].ToString();
			chkdepartmentlist.ValueMember = departments.Columns[0].ToString();
		}

		/// <summary>
		/// Show Report handler. It stores the date range, rebuilds qry1 to qry4 without the 0 seed,
		/// clears temp_empid and fills it with the matching employee ids. It then picks
		/// GlobalVariable.ReportName from the report radio buttons and opens Report_Viewer modally.
		/// The temp table is filled before the viewer opens.
		/// </summary>
		private void btn_ShowReport_Click(object sender, EventArgs e)
		{
			DateTime fromDate = txtdate.Value;
			DateTime toDate = txttodate.Value;
			// The report dates go into shared Database fields as short date strings in the current
			// culture. Database.Nepaldate holds the from date as dd-MM-yyyy, and
			// NepaltodayPrintDate holds today's date in the same format.
			Database.rptfrdt = fromDate.ToShortDateString();
			Database.rpttodt = toDate.ToShortDateString();
			Database.Nepaldate = txtdate.Value.ToString("dd-MM-yyyy");
			Database.NepaltodayPrintDate = DateTime.Now.ToString("dd-MM-yyyy");
			try
			{
				GlobalVariable.pagename = "Daily.cs";
				string empIdList = "";
				// These fragments have no 0 seed. A "Few" choice with nothing ticked leaves "in"
				// with its "(" removed by the Remove call, so at least one item should be ticked.
				if (FewCompany.Checked)
				{
					qry1 = "And companyid in(";
					foreach (DataRowView checkedItem in chkcompanylist.CheckedItems)
					{
						qry1 = qry1 + checkedItem[0].ToString() + ",";
					}
					qry1 = qry1.Remove(qry1.Length - 1);
					qry1 += ")";
				}
				else
				{
					qry1 = "And companyid in(";
					foreach (DataRowView item in chkcompanylist.Items)
					{
						qry1 = qry1 + item[0].ToString() + ",";
					}
					qry1 = qry1.Remove(qry1.Length - 1);
					qry1 += ")";
				}
				if (Allshift1.Checked)
				{
					qry2 = "and BranchID in(";
					foreach (DataRowView checkedItem2 in Chkshiftlist.CheckedItems)
					{
						qry2 = qry2 + checkedItem2[0].ToString() + ",";
					}
					qry2 = qry2.Remove(qry2.Length - 1);
					qry2 += ")";
				}
				else
				{
					qry2 = "and BranchID in(";
					foreach (DataRowView item2 in Chkshiftlist.Items)
					{
						qry2 = qry2 + item2[0].ToString() + ",";
					}
					qry2 = qry2.Remove(qry2.Length - 1);
					qry2 += ")";
				}
				if (optfewDesignation.Checked)
				{
					qry3 = "and deptid in(";
					foreach (DataRowView checkedItem3 in chkdepartmentlist.CheckedItems)
					{
						qry3 = qry3 + checkedItem3[0].ToString() + ",";
					}
					qry3 = qry3.Remove(qry3.Length - 1);
					qry3 += ")";
				}
				else
				{
					qry3 = "and deptid in(";
					foreach (DataRowView item3 in chkdepartmentlist.Items)
					{
						qry3 = qry3 + item3[0].ToString() + ",";
					}
					qry3 = qry3.Remove(qry3.Length - 1);
					qry3 += ")";
				}
				if (optFewEmployee0.Checked)
				{
					qry4 = "and DesigId in(";
					foreach (DataRowView checkedItem4 in ChkDesignationList.CheckedItems)
					{
						qry4 = qry4 + checkedItem4[0].ToString() + ",";
					}
					qry4 = qry4.Remove(qry4.Length - 1);
					qry4 += ")";
				}
				else
				{
					qry4 = "and DesigId in(";
					foreach (DataRowView item4 in ChkDesignationList.Items)
					{
						qry4 = qry4 + item4[0].ToString() + ",";
					}
					qry4 = qry4.Remove(qry4.Length - 1);
					qry4 += ")";
				}
				// Emptying temp_empid first makes the list hold only this run's employees.
				if (Database.dbtype == "MS ACCESS")
				{
					AccessDataBase.InsertData("Delete from  temp_empid");
				}
				else
				{
					Database.ExecuteText(Database.constr, "truncate table temp_empid");
				}
				if (qry4.Trim() == "")
				{
					qry4 = "and Empid=Empid";
				}
				// Few Employee replaces qry4 outright, so the designation filter is dropped and
				// only the ticked employee ids (checked by index through GetItemChecked) are used
				// alongside qry1 to qry3.
				if (optFewEmployee.Checked)
				{
					qry4 = "and Empid in (";
					int itemIndex = 0;
					foreach (DataRowView item5 in chkemployeelist.Items)
					{
						if (chkemployeelist.GetItemChecked(itemIndex))
						{
							qry4 = qry4 + item5[0].ToString() + ",";
						}
						itemIndex++;
					}
					qry4 = qry4.Remove(qry4.Length - 1);
					qry4 += ")";
				}
				try
				{
					if (Database.dbtype == "MS ACCESS")
					{
						// Copies every matching active employee id into temp_empid in one INSERT
						// ... SELECT. Failures are swallowed, so the report may open with an empty
						// or partial list.
						string sQLcmd = "INSERT INTO temp_empid (empid) Select  empid from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + "";
						AccessDataBase.InsertData(sQLcmd);
					}
					else
					{
						Database.ExecuteText(Database.constr, " INSERT INTO temp_empid (empid) Select  empid from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + "");
					}
				}
				catch (Exception)
				{
				}
				try
				{
					// The Access path then empties Temp_EmpId again and inserts ids one row at a
					// time from the employee list: the ticked items for Few Employee, otherwise
					// every listed item. So on Access the list box contents decide the report set,
					// not the query above.
					if (Database.dbtype == "MS ACCESS")
					{
						string sQLcmd2 = "Delete From  [Temp_EmpId]";
						AccessDataBase.InsertData(sQLcmd2);
						if (optFewEmployee.Checked)
						{
							foreach (DataRowView checkedItem5 in chkemployeelist.CheckedItems)
							{
								string sQLcmd3 = "INSERT INTO [Temp_EmpId] (EmpID) values(" + checkedItem5[0].ToString() + ")";
								AccessDataBase.InsertData(sQLcmd3);
							}
						}
						else
						{
							foreach (DataRowView item6 in chkemployeelist.Items)
							{
								string sQLcmd4 = "INSERT INTO [Temp_EmpId] (EmpID) values(" + item6[0].ToString() + ")";
								AccessDataBase.InsertData(sQLcmd4);
							}
						}
					}
				}
				catch (Exception)
				{
				}
				// A user of type "emp" also has their own id, followed by "|", passed to
				// TelreVo.BusinessObject.InsertEmpId after the table is filled.
				if (Database.utype.ToString() == "emp")
				{
					empIdList = Database.empid.ToString() + "|";
					TelreVo.BusinessObject.InsertEmpId(empIdList);
				}
				// The checks run in order and the last checked button wins. OptLeaveBalance is
				// checked by default, so "YearlyLeaveBalance" is the report name unless another
				// option is chosen.
				if (OptLeaveTran.Checked)
				{
					GlobalVariable.ReportName = "OptLeaveTran";
				}
				if (OptLeaveBalance.Checked)
				{
					GlobalVariable.ReportName = "YearlyLeaveBalance";
				}
				if (RD_yearholiday_wo.Checked)
				{
					GlobalVariable.ReportName = "RD_yearholiday_wo";
				}
				if (RDyearlysummary.Checked)
				{
					GlobalVariable.ReportName = "RDyearlysummary";
				}
				// The viewer opens only when Database.language is "English"; for any other value
				// the click prepares the data but shows nothing.
				if (Database.language == "English")
				{
					Report_Viewer report_Viewer = new Report_Viewer();
					report_Viewer.ShowDialog();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clears the shared form name before closing and resets Database.index after Close
		/// returns.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Database.formname = "";
			Close();
			Database.index = 0;
		}

		/// <summary>
		/// Selecting All Company ticks every company and binds the branch list to all of
		/// Mst_Branch. fillBranch then rebinds it to the permitted branches. The refill order
		/// company, branch, department, employee matters, because each step reads the ticked items
		/// of the list filled before it.
		/// </summary>
		private void SelectAllCommany_CheckedChanged(object sender, EventArgs e)
		{
			if (SelectAllCommany.Checked)
			{
				for (int i = 0; i < chkcompanylist.Items.Count; i++)
				{
					chkcompanylist.SetItemChecked(i, value: true);
				}
			}
			if (SelectAllCommany.Checked)
			{
				DataTable dataTable;
				if (Database.dbtype == "MS ACCESS")
				{
					dataTable = AccessDataBase.GetDataTable("Select * from Mst_Branch order by CompanyID");
				}
				else
				{
					dataTable = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_Branch order by CompanyID");
				}
				Chkshiftlist.DataSource = dataTable;
				Chkshiftlist.DisplayMember = dataTable.Columns[1].ToString();
				Chkshiftlist.ValueMember = dataTable.Columns[0].ToString();
			}
			fillBranch();
			Filldepartment();
			// The employee list is filled by code-first text when Search By Code is ticked,
			// otherwise by name-first text. Every handler below uses this same choice.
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
		/// Switching to or from Few company refills branches, departments and employees in cascade
		/// order.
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

		private void chkcompanylist_SelectedIndexChanged(object sender, EventArgs e)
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
		/// All Branch ticks every branch before refilling departments and employees. The branch
		/// list itself is left as it is.
		/// </summary>
		private void Allshift_CheckedChanged(object sender, EventArgs e)
		{
			if (Allshift.Checked)
			{
				for (int i = 0; i < Chkshiftlist.Items.Count; i++)
				{
					Chkshiftlist.SetItemChecked(i, value: true);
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

		private void Chkshiftlist_SelectedIndexChanged(object sender, EventArgs e)
		{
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
		/// All Department ticks every department and refills only the employee list, because
		/// nothing below departments except employees depends on it.
		/// </summary>
		private void AllDesignation_CheckedChanged(object sender, EventArgs e)
		{
			if (AllDesignation.Checked)
			{
				for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
				{
					chkdepartmentlist.SetItemChecked(i, value: true);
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

		private void RadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButton1.Checked)
			{
				for (int i = 0; i < ChkDesignationList.Items.Count; i++)
				{
					ChkDesignationList.SetItemChecked(i, value: true);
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

		private void optFewEmployee0_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Ticks every employee, then sets the list's Enabled state from the two employee radio
		/// buttons, and finally rebinds the list from the current filters.
		/// </summary>
		private void optAllemployee_CheckedChanged(object sender, EventArgs e)
		{
			if (optAllemployee.Checked)
			{
				for (int i = 0; i < chkemployeelist.Items.Count; i++)
				{
					chkemployeelist.SetItemChecked(i, value: true);
				}
			}
			if (optFewEmployee.Checked)
			{
				chkemployeelist.Enabled = true;
			}
			if (optAllemployee.Checked)
			{
				chkemployeelist.Enabled = false;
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

		/// <summary>
		/// Few Employee enables the list and unticks every item, so the user starts from an empty
		/// selection. It does not refill the list.
		/// </summary>
		private void optFewEmployee_CheckedChanged(object sender, EventArgs e)
		{
			if (optFewEmployee.Checked)
			{
				chkemployeelist.Enabled = true;
				for (int i = 0; i < chkemployeelist.Items.Count; i++)
				{
					chkemployeelist.SetItemChecked(i, value: false);
				}
			}
		}

		/// <summary>
		/// Select/de-select-all for companies: a ticked box ticks every item, and an unticked box
		/// clears every item. CheckBox2 to CheckBox5 do the same for branches, departments,
		/// designations and employees. They change only check states and trigger no refill.
		/// </summary>
		private void CheckBox11_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBox1.Checked)
			{
				for (int i = 0; i < chkcompanylist.Items.Count; i++)
				{
					chkcompanylist.SetItemChecked(i, value: true);
				}
				return;
			}
			for (int j = 0; j < chkcompanylist.Items.Count; j++)
			{
				chkcompanylist.SetItemChecked(j, value: false);
			}
		}

		private void CheckBox2_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBox2.Checked)
			{
				for (int i = 0; i < Chkshiftlist.Items.Count; i++)
				{
					Chkshiftlist.SetItemChecked(i, value: true);
				}
				return;
			}
			for (int j = 0; j < Chkshiftlist.Items.Count; j++)
			{
				Chkshiftlist.SetItemChecked(j, value: false);
			}
		}

		private void CheckBox3_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBox3.Checked)
			{
				for (int i = 0; i < chkdepartmentlist.Items.Count; i++)
				{
					chkdepartmentlist.SetItemChecked(i, value: true);
				}
				return;
			}
			for (int j = 0; j < chkdepartmentlist.Items.Count; j++)
			{
				chkdepartmentlist.SetItemChecked(j, value: false);
			}
		}

		private void CheckBox4_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBox4.Checked)
			{
				for (int i = 0; i < ChkDesignationList.Items.Count; i++)
				{
					ChkDesignationList.SetItemChecked(i, value: true);
				}
				return;
			}
			for (int j = 0; j < ChkDesignationList.Items.Count; j++)
			{
				ChkDesignationList.SetItemChecked(j, value: false);
			}
		}

		private void CheckBox5_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckBox5.Checked)
			{
				for (int i = 0; i < chkemployeelist.Items.Count; i++)
				{
					chkemployeelist.SetItemChecked(i, value: true);
				}
				return;
			}
			for (int j = 0; j < chkemployeelist.Items.Count; j++)
			{
				chkemployeelist.SetItemChecked(j, value: false);
			}
		}

		private void CheckBoxList1_SelectedIndexChanged(object sender, EventArgs e)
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

		/// <summary>
		/// Moves the employee selection to the first item whose text starts with the typed text.
		/// The search is case-insensitive.
		/// </summary>
		private void txtSearchEmployee_TextChanged(object sender, EventArgs e)
		{
			// FindString starts after the given index and wraps round. With more than 5 items the
			// search begins at index 6 and comes back to 0 to 5; with 5 or fewer it starts at -1,
			// the top.
			int matchIndex = chkemployeelist.FindString(txtSearchEmployee.Text, (chkemployeelist.Items.Count > 5) ? 5 : -1);
			if (matchIndex >= 0)
			{
				chkemployeelist.SelectedIndex = matchIndex;
			}
			// Blank or whitespace-only text clears the selection instead of keeping the last
			// match.
			if (txtSearchEmployee.Text.Trim() == "")
			{
				chkemployeelist.SelectedIndex = -1;
			}
		}

		private void txtSearchEmployee_MouseEnter(object sender, EventArgs e)
		{
		}

		private void txtSearchEmployee_MouseLeave(object sender, EventArgs e)
		{
		}

		private void txtSearchEmployee_MouseClick(object sender, MouseEventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void optearlydeparture_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Toggling Search By Code switches the list text between "code(name)" and "name(code)" by
		/// rebuilding it from the current filters.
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

		/// <summary>
		/// Same filtering as fillemployee, but each item reads "code(lowercase name)" and the list
		/// is sorted by code first, which suits searching by code in txtSearchEmployee.
		/// </summary>
		private void fillemployeCode()
		{
			qry1 = "";
			qry2 = "";
			qry3 = "";
			qry4 = "";
			if (FewCompany.Checked)
			{
				qry1 = "And companyid in(0,";
				foreach (DataRowView checkedItem in chkcompanylist.CheckedItems)
				{
					qry1 = qry1 + checkedItem[0].ToString() + ",";
				}
				qry1 = qry1.Remove(qry1.Length - 1);
				qry1 += ")";
			}
			else
			{
				qry1 = "And companyid in(0,";
				foreach (DataRowView item in chkcompanylist.Items)
				{
					qry1 = qry1 + item[0].ToString() + ",";
				}
				qry1 = qry1.Remove(qry1.Length - 1);
				qry1 += ")";
			}
			if (Allshift1.Checked)
			{
				qry2 = " and BranchID in(0,";
				foreach (DataRowView checkedItem2 in Chkshiftlist.CheckedItems)
				{
					qry2 = qry2 + checkedItem2[0].ToString() + ",";
				}
				qry2 = qry2.Remove(qry2.Length - 1);
				qry2 += ")";
			}
			else
			{
				qry2 = " and BranchID in(0,";
				foreach (DataRowView item2 in Chkshiftlist.Items)
				{
					qry2 = qry2 + item2[0].ToString() + ",";
				}
				qry2 = qry2.Remove(qry2.Length - 1);
				qry2 += ")";
			}
			if (optfewDesignation.Checked)
			{
				qry3 = " and deptid in(0,";
				foreach (DataRowView checkedItem3 in chkdepartmentlist.CheckedItems)
				{
					qry3 = qry3 + checkedItem3[0].ToString() + ",";
				}
				qry3 = qry3.Remove(qry3.Length - 1);
				qry3 += ")";
			}
			else
			{
				qry3 = " and deptid in(0,";
				foreach (DataRowView item3 in chkdepartmentlist.Items)
				{
					qry3 = qry3 + item3[0].ToString() + ",";
				}
				qry3 = qry3.Remove(qry3.Length - 1);
				qry3 += ")";
			}
			if (optFewEmployee0.Checked)
			{
				qry4 = " and DesigId in(0,";
				foreach (DataRowView checkedItem4 in ChkDesignationList.CheckedItems)
				{
					qry4 = qry4 + checkedItem4[0].ToString() + ",";
				}
				qry4 = qry4.Remove(qry4.Length - 1);
				qry4 += ")";
			}
			else
			{
				qry4 = " and DesigId in(0,";
				foreach (DataRowView item4 in ChkDesignationList.Items)
				{
					qry4 = qry4 + item4[0].ToString() + ",";
				}
				qry4 = qry4.Remove(qry4.Length - 1);
				qry4 += ")";
			}
			try
			{
				string branchIds = "";
				DataTable dataTable;
				if (Database.Branch_Per != null)
				{
					branchIds = Database.Branch_Per.ToString();
					if (branchIds.Length == 0)
					{
						branchIds = "0";
					}
				}
				else
				{
					Database.Branch_Per = "0";
				}
				if (Database.dbtype == "MS ACCESS")
				{
					dataTable = AccessDataBase.GetDataTable("Select  empid,Empcode +'('+Lcase(empname) +')'  as Empname  from mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
				}
				else
				{
					dataTable = TelreVo.BusinessObject.Select_GetQuery("Select Distinct empid,Empcode +'('+LOWER(empname) +')'  as Empname  from dbo.mst_employee where active=1  and len(ReginDate)<8 and Active=1   " + qry1 + qry2 + qry3 + qry4 + " Order By Empname");
				}
				if (dataTable.Rows.Count > 0)
				{
					chkemployeelist.DataSource = dataTable;
					chkemployeelist.DisplayMember = dataTable.Columns[1].ToString();
					chkemployeelist.ValueMember = dataTable.Columns[0].ToString();
				}
				else
				{
					chkemployeelist.DataSource = dataTable;
					chkemployeelist.DisplayMember = dataTable.Columns[1].ToString();
					chkemployeelist.ValueMember = dataTable.Columns[0].ToString();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clicks on the designation, department, branch and company lists rebuild the same cascade
		/// as the matching SelectedIndexChanged handlers, starting from the clicked level.
		/// </summary>
		private void ChkDesignationList_Click(object sender, EventArgs e)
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

		private void chkdepartmentlist_Click(object sender, EventArgs e)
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

		private void Chkshiftlist_Click(object sender, EventArgs e)
		{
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

		private void chkcompanylist_Click(object sender, EventArgs e)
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

		private void optleaveEnCash_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void DailyPunhingreport_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void OutDutyReport_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void txtdate_ValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Releases the designer components when disposing, then lets the base Form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Note that Daily_Load is wired to the form's Load event here, the lists
		/// use Dock Bottom under their radio buttons, and the default choices are All Company, All
		/// Branch, All Department, All Designation, All Employee and Yearly Leave Balance.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblSearch = new System.Windows.Forms.Label();
            this.NytShiftReportWithDate = new System.Windows.Forms.RadioButton();
            this.OptEmpwiseinExcel = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btn_ShowReport = new System.Windows.Forms.Button();
            this.panel2_SelectionBy = new System.Windows.Forms.Panel();
            this.panel3_Employee = new System.Windows.Forms.Panel();
            this.rdsearchbycode = new System.Windows.Forms.CheckBox();
            this.CheckBox5 = new System.Windows.Forms.CheckBox();
            this.chkemployeelist = new System.Windows.Forms.CheckedListBox();
            this.optFewEmployee = new System.Windows.Forms.RadioButton();
            this.optAllemployee = new System.Windows.Forms.RadioButton();
            this.panel7_Employee = new System.Windows.Forms.Panel();
            this.CheckBox4 = new System.Windows.Forms.CheckBox();
            this.ChkDesignationList = new System.Windows.Forms.CheckedListBox();
            this.optFewEmployee0 = new System.Windows.Forms.RadioButton();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.panel6_Designation = new System.Windows.Forms.Panel();
            this.CheckBox3 = new System.Windows.Forms.CheckBox();
            this.chkdepartmentlist = new System.Windows.Forms.CheckedListBox();
            this.optfewDesignation = new System.Windows.Forms.RadioButton();
            this.AllDesignation = new System.Windows.Forms.RadioButton();
            this.panel4_Branch = new System.Windows.Forms.Panel();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.Chkshiftlist = new System.Windows.Forms.CheckedListBox();
            this.Allshift1 = new System.Windows.Forms.RadioButton();
            this.Allshift = new System.Windows.Forms.RadioButton();
            this.panel1_Company = new System.Windows.Forms.Panel();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.chkcompanylist = new System.Windows.Forms.CheckedListBox();
            this.FewCompany = new System.Windows.Forms.RadioButton();
            this.SelectAllCommany = new System.Windows.Forms.RadioButton();
            this.panel2_SelectionBy_Title = new System.Windows.Forms.Panel();
            this.txtSearchEmployee = new System.Windows.Forms.TextBox();
            this.panel3_titleSele = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.DropDownList1 = new System.Windows.Forms.ComboBox();
            this.AllIn_OutReport = new System.Windows.Forms.RadioButton();
            this.LunchBreak = new System.Windows.Forms.RadioButton();
            this.RdDDDformat = new System.Windows.Forms.RadioButton();
            this.RdPerformancewithLeave = new System.Windows.Forms.RadioButton();
            this.optmanualpunch = new System.Windows.Forms.RadioButton();
            this.optleaveEnCash = new System.Windows.Forms.RadioButton();
            this.lblDailyMaster = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtdate = new System.Windows.Forms.DateTimePicker();
            this.RD_yearholiday_wo = new System.Windows.Forms.RadioButton();
            this.txttodate = new System.Windows.Forms.DateTimePicker();
            this.lblDate1 = new System.Windows.Forms.Label();
            this.lbldate2 = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.GroupBox();
            this.RDyearlysummary = new System.Windows.Forms.RadioButton();
            this.OptLeaveBalance = new System.Windows.Forms.RadioButton();
            this.OptLeaveTran = new System.Windows.Forms.RadioButton();
            this.lblSelectionBy = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2_SelectionBy.SuspendLayout();
            this.panel3_Employee.SuspendLayout();
            this.panel7_Employee.SuspendLayout();
            this.panel6_Designation.SuspendLayout();
            this.panel4_Branch.SuspendLayout();
            this.panel1_Company.SuspendLayout();
            this.panel2_SelectionBy_Title.SuspendLayout();
            this.lblDailyMaster.SuspendLayout();
            this.panel1.SuspendLayout();
            this.lblSelect.SuspendLayout();
            this.lblSelectionBy.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblSearch.Location = new System.Drawing.Point(7, 66);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(213, 18);
            this.lblSearch.TabIndex = 3;
            this.lblSearch.Text = "Search By Employee Name";
            // 
            // NytShiftReportWithDate
            // 
            this.NytShiftReportWithDate.AutoSize = true;
            this.NytShiftReportWithDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.NytShiftReportWithDate.Location = new System.Drawing.Point(13, 177);
            this.NytShiftReportWithDate.Margin = new System.Windows.Forms.Padding(4);
            this.NytShiftReportWithDate.Name = "NytShiftReportWithDate";
            this.NytShiftReportWithDate.Size = new System.Drawing.Size(229, 24);
            this.NytShiftReportWithDate.TabIndex = 13;
            this.NytShiftReportWithDate.Text = "Nyt Shift Report With Date";
            this.NytShiftReportWithDate.UseVisualStyleBackColor = true;
            this.NytShiftReportWithDate.Visible = false;
            // 
            // OptEmpwiseinExcel
            // 
            this.OptEmpwiseinExcel.AutoSize = true;
            this.OptEmpwiseinExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.OptEmpwiseinExcel.Location = new System.Drawing.Point(673, 177);
            this.OptEmpwiseinExcel.Margin = new System.Windows.Forms.Padding(4);
            this.OptEmpwiseinExcel.Name = "OptEmpwiseinExcel";
            this.OptEmpwiseinExcel.Size = new System.Drawing.Size(184, 24);
            this.OptEmpwiseinExcel.TabIndex = 14;
            this.OptEmpwiseinExcel.Text = "Emp-Wise Summary";
            this.OptEmpwiseinExcel.UseVisualStyleBackColor = true;
            this.OptEmpwiseinExcel.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnClose.FlatAppearance.BorderSize = 2;
            this.btnClose.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(1063, 25);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(155, 41);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btn_ShowReport
            // 
            this.btn_ShowReport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_ShowReport.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btn_ShowReport.FlatAppearance.BorderSize = 2;
            this.btn_ShowReport.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.btn_ShowReport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btn_ShowReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btn_ShowReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ShowReport.Font = new System.Drawing.Font("Arial", 7.8F, System.Drawing.FontStyle.Bold);
            this.btn_ShowReport.ForeColor = System.Drawing.Color.Black;
            this.btn_ShowReport.Location = new System.Drawing.Point(908, 25);
            this.btn_ShowReport.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ShowReport.Name = "btn_ShowReport";
            this.btn_ShowReport.Size = new System.Drawing.Size(155, 41);
            this.btn_ShowReport.TabIndex = 22;
            this.btn_ShowReport.Text = "&Show Report";
            this.btn_ShowReport.UseVisualStyleBackColor = false;
            this.btn_ShowReport.Click += new System.EventHandler(this.btn_ShowReport_Click);
            // 
            // panel2_SelectionBy
            // 
            this.panel2_SelectionBy.BackColor = System.Drawing.Color.White;
            this.panel2_SelectionBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_SelectionBy.Controls.Add(this.panel3_Employee);
            this.panel2_SelectionBy.Controls.Add(this.panel7_Employee);
            this.panel2_SelectionBy.Controls.Add(this.panel6_Designation);
            this.panel2_SelectionBy.Controls.Add(this.panel4_Branch);
            this.panel2_SelectionBy.Controls.Add(this.panel1_Company);
            this.panel2_SelectionBy.Controls.Add(this.panel2_SelectionBy_Title);
            this.panel2_SelectionBy.Location = new System.Drawing.Point(7, 123);
            this.panel2_SelectionBy.Margin = new System.Windows.Forms.Padding(4);
            this.panel2_SelectionBy.Name = "panel2_SelectionBy";
            this.panel2_SelectionBy.Size = new System.Drawing.Size(1229, 337);
            this.panel2_SelectionBy.TabIndex = 99;
            this.panel2_SelectionBy.TabStop = true;
            // 
            // panel3_Employee
            // 
            this.panel3_Employee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3_Employee.Controls.Add(this.rdsearchbycode);
            this.panel3_Employee.Controls.Add(this.CheckBox5);
            this.panel3_Employee.Controls.Add(this.chkemployeelist);
            this.panel3_Employee.Controls.Add(this.optFewEmployee);
            this.panel3_Employee.Controls.Add(this.optAllemployee);
            this.panel3_Employee.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3_Employee.Location = new System.Drawing.Point(931, 22);
            this.panel3_Employee.Margin = new System.Windows.Forms.Padding(4);
            this.panel3_Employee.Name = "panel3_Employee";
            this.panel3_Employee.Size = new System.Drawing.Size(298, 313);
            this.panel3_Employee.TabIndex = 15;
            // 
            // rdsearchbycode
            // 
            this.rdsearchbycode.AutoSize = true;
            this.rdsearchbycode.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdsearchbycode.Location = new System.Drawing.Point(137, 5);
            this.rdsearchbycode.Margin = new System.Windows.Forms.Padding(4);
            this.rdsearchbycode.Name = "rdsearchbycode";
            this.rdsearchbycode.Size = new System.Drawing.Size(142, 21);
            this.rdsearchbycode.TabIndex = 15;
            this.rdsearchbycode.Text = "Search By Code";
            this.rdsearchbycode.UseVisualStyleBackColor = true;
            this.rdsearchbycode.CheckedChanged += new System.EventHandler(this.rdsearchbycode_CheckedChanged);
            // 
            // CheckBox5
            // 
            this.CheckBox5.AutoSize = true;
            this.CheckBox5.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.CheckBox5.Location = new System.Drawing.Point(0, 42);
            this.CheckBox5.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBox5.Name = "CheckBox5";
            this.CheckBox5.Size = new System.Drawing.Size(183, 21);
            this.CheckBox5.TabIndex = 13;
            this.CheckBox5.Text = "SelectAll/De-Select All";
            this.CheckBox5.UseVisualStyleBackColor = true;
            this.CheckBox5.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            // 
            // chkemployeelist
            // 
            this.chkemployeelist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkemployeelist.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkemployeelist.FormattingEnabled = true;
            this.chkemployeelist.HorizontalScrollbar = true;
            this.chkemployeelist.Location = new System.Drawing.Point(0, 76);
            this.chkemployeelist.Margin = new System.Windows.Forms.Padding(4);
            this.chkemployeelist.Name = "chkemployeelist";
            this.chkemployeelist.Size = new System.Drawing.Size(296, 235);
            this.chkemployeelist.TabIndex = 12;
            // 
            // optFewEmployee
            // 
            this.optFewEmployee.AutoSize = true;
            this.optFewEmployee.Font = new System.Drawing.Font("Verdana", 9F);
            this.optFewEmployee.Location = new System.Drawing.Point(0, 21);
            this.optFewEmployee.Margin = new System.Windows.Forms.Padding(4);
            this.optFewEmployee.Name = "optFewEmployee";
            this.optFewEmployee.Size = new System.Drawing.Size(138, 22);
            this.optFewEmployee.TabIndex = 11;
            this.optFewEmployee.Text = "Few Employee";
            this.optFewEmployee.UseVisualStyleBackColor = true;
            this.optFewEmployee.CheckedChanged += new System.EventHandler(this.optFewEmployee_CheckedChanged);
            // 
            // optAllemployee
            // 
            this.optAllemployee.AutoSize = true;
            this.optAllemployee.Checked = true;
            this.optAllemployee.Font = new System.Drawing.Font("Verdana", 9F);
            this.optAllemployee.Location = new System.Drawing.Point(0, 0);
            this.optAllemployee.Margin = new System.Windows.Forms.Padding(4);
            this.optAllemployee.Name = "optAllemployee";
            this.optAllemployee.Size = new System.Drawing.Size(123, 22);
            this.optAllemployee.TabIndex = 10;
            this.optAllemployee.TabStop = true;
            this.optAllemployee.Text = "All Employee";
            this.optAllemployee.UseVisualStyleBackColor = true;
            this.optAllemployee.CheckedChanged += new System.EventHandler(this.optAllemployee_CheckedChanged);
            // 
            // panel7_Employee
            // 
            this.panel7_Employee.AutoScroll = true;
            this.panel7_Employee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7_Employee.Controls.Add(this.CheckBox4);
            this.panel7_Employee.Controls.Add(this.ChkDesignationList);
            this.panel7_Employee.Controls.Add(this.optFewEmployee0);
            this.panel7_Employee.Controls.Add(this.RadioButton1);
            this.panel7_Employee.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7_Employee.Location = new System.Drawing.Point(696, 22);
            this.panel7_Employee.Margin = new System.Windows.Forms.Padding(4);
            this.panel7_Employee.Name = "panel7_Employee";
            this.panel7_Employee.Size = new System.Drawing.Size(235, 313);
            this.panel7_Employee.TabIndex = 14;
            // 
            // CheckBox4
            // 
            this.CheckBox4.AutoSize = true;
            this.CheckBox4.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.CheckBox4.Location = new System.Drawing.Point(0, 42);
            this.CheckBox4.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBox4.Name = "CheckBox4";
            this.CheckBox4.Size = new System.Drawing.Size(183, 21);
            this.CheckBox4.TabIndex = 13;
            this.CheckBox4.Text = "SelectAll/De-Select All";
            this.CheckBox4.UseVisualStyleBackColor = true;
            this.CheckBox4.CheckedChanged += new System.EventHandler(this.CheckBox4_CheckedChanged);
            // 
            // ChkDesignationList
            // 
            this.ChkDesignationList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ChkDesignationList.Font = new System.Drawing.Font("Verdana", 9F);
            this.ChkDesignationList.FormattingEnabled = true;
            this.ChkDesignationList.HorizontalScrollbar = true;
            this.ChkDesignationList.Location = new System.Drawing.Point(0, 76);
            this.ChkDesignationList.Margin = new System.Windows.Forms.Padding(4);
            this.ChkDesignationList.Name = "ChkDesignationList";
            this.ChkDesignationList.Size = new System.Drawing.Size(233, 235);
            this.ChkDesignationList.TabIndex = 12;
            this.ChkDesignationList.Click += new System.EventHandler(this.ChkDesignationList_Click);
            this.ChkDesignationList.SelectedIndexChanged += new System.EventHandler(this.ChkDesignationList_SelectedIndexChanged);
            // 
            // optFewEmployee0
            // 
            this.optFewEmployee0.AutoSize = true;
            this.optFewEmployee0.Font = new System.Drawing.Font("Verdana", 9F);
            this.optFewEmployee0.Location = new System.Drawing.Point(0, 21);
            this.optFewEmployee0.Margin = new System.Windows.Forms.Padding(4);
            this.optFewEmployee0.Name = "optFewEmployee0";
            this.optFewEmployee0.Size = new System.Drawing.Size(151, 22);
            this.optFewEmployee0.TabIndex = 11;
            this.optFewEmployee0.Text = "Few Designation";
            this.optFewEmployee0.UseVisualStyleBackColor = true;
            this.optFewEmployee0.CheckedChanged += new System.EventHandler(this.optFewEmployee0_CheckedChanged);
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Checked = true;
            this.RadioButton1.Font = new System.Drawing.Font("Verdana", 9F);
            this.RadioButton1.Location = new System.Drawing.Point(0, 0);
            this.RadioButton1.Margin = new System.Windows.Forms.Padding(4);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(136, 22);
            this.RadioButton1.TabIndex = 10;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "All Designation";
            this.RadioButton1.UseVisualStyleBackColor = true;
            this.RadioButton1.CheckedChanged += new System.EventHandler(this.RadioButton1_CheckedChanged);
            // 
            // panel6_Designation
            // 
            this.panel6_Designation.AutoScroll = true;
            this.panel6_Designation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6_Designation.Controls.Add(this.CheckBox3);
            this.panel6_Designation.Controls.Add(this.chkdepartmentlist);
            this.panel6_Designation.Controls.Add(this.optfewDesignation);
            this.panel6_Designation.Controls.Add(this.AllDesignation);
            this.panel6_Designation.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6_Designation.Location = new System.Drawing.Point(461, 22);
            this.panel6_Designation.Margin = new System.Windows.Forms.Padding(4);
            this.panel6_Designation.Name = "panel6_Designation";
            this.panel6_Designation.Size = new System.Drawing.Size(235, 313);
            this.panel6_Designation.TabIndex = 13;
            // 
            // CheckBox3
            // 
            this.CheckBox3.AutoSize = true;
            this.CheckBox3.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.CheckBox3.Location = new System.Drawing.Point(0, 42);
            this.CheckBox3.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new System.Drawing.Size(183, 21);
            this.CheckBox3.TabIndex = 13;
            this.CheckBox3.Text = "SelectAll/De-Select All";
            this.CheckBox3.UseVisualStyleBackColor = true;
            this.CheckBox3.CheckedChanged += new System.EventHandler(this.CheckBox3_CheckedChanged);
            // 
            // chkdepartmentlist
            // 
            this.chkdepartmentlist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkdepartmentlist.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkdepartmentlist.FormattingEnabled = true;
            this.chkdepartmentlist.HorizontalScrollbar = true;
            this.chkdepartmentlist.Location = new System.Drawing.Point(0, 76);
            this.chkdepartmentlist.Margin = new System.Windows.Forms.Padding(4);
            this.chkdepartmentlist.Name = "chkdepartmentlist";
            this.chkdepartmentlist.Size = new System.Drawing.Size(233, 235);
            this.chkdepartmentlist.TabIndex = 12;
            this.chkdepartmentlist.Click += new System.EventHandler(this.chkdepartmentlist_Click);
            this.chkdepartmentlist.SelectedIndexChanged += new System.EventHandler(this.chkdepartmentlist_SelectedIndexChanged);
            // 
            // optfewDesignation
            // 
            this.optfewDesignation.AutoSize = true;
            this.optfewDesignation.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.optfewDesignation.Location = new System.Drawing.Point(0, 21);
            this.optfewDesignation.Margin = new System.Windows.Forms.Padding(4);
            this.optfewDesignation.Name = "optfewDesignation";
            this.optfewDesignation.Size = new System.Drawing.Size(145, 21);
            this.optfewDesignation.TabIndex = 11;
            this.optfewDesignation.Text = "Few Department";
            this.optfewDesignation.UseVisualStyleBackColor = true;
            // 
            // AllDesignation
            // 
            this.AllDesignation.AutoSize = true;
            this.AllDesignation.Checked = true;
            this.AllDesignation.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.AllDesignation.Location = new System.Drawing.Point(0, 0);
            this.AllDesignation.Margin = new System.Windows.Forms.Padding(4);
            this.AllDesignation.Name = "AllDesignation";
            this.AllDesignation.Size = new System.Drawing.Size(134, 21);
            this.AllDesignation.TabIndex = 10;
            this.AllDesignation.TabStop = true;
            this.AllDesignation.Text = "All Department";
            this.AllDesignation.UseVisualStyleBackColor = true;
            this.AllDesignation.CheckedChanged += new System.EventHandler(this.AllDesignation_CheckedChanged);
            // 
            // panel4_Branch
            // 
            this.panel4_Branch.AutoScroll = true;
            this.panel4_Branch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4_Branch.Controls.Add(this.CheckBox2);
            this.panel4_Branch.Controls.Add(this.Chkshiftlist);
            this.panel4_Branch.Controls.Add(this.Allshift1);
            this.panel4_Branch.Controls.Add(this.Allshift);
            this.panel4_Branch.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4_Branch.Location = new System.Drawing.Point(219, 22);
            this.panel4_Branch.Margin = new System.Windows.Forms.Padding(4);
            this.panel4_Branch.Name = "panel4_Branch";
            this.panel4_Branch.Size = new System.Drawing.Size(242, 313);
            this.panel4_Branch.TabIndex = 11;
            // 
            // CheckBox2
            // 
            this.CheckBox2.AutoSize = true;
            this.CheckBox2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.CheckBox2.Location = new System.Drawing.Point(0, 42);
            this.CheckBox2.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(183, 21);
            this.CheckBox2.TabIndex = 9;
            this.CheckBox2.Text = "SelectAll/De-Select All";
            this.CheckBox2.UseVisualStyleBackColor = true;
            this.CheckBox2.CheckedChanged += new System.EventHandler(this.CheckBox2_CheckedChanged);
            // 
            // Chkshiftlist
            // 
            this.Chkshiftlist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Chkshiftlist.Font = new System.Drawing.Font("Verdana", 9F);
            this.Chkshiftlist.FormattingEnabled = true;
            this.Chkshiftlist.HorizontalScrollbar = true;
            this.Chkshiftlist.Location = new System.Drawing.Point(0, 76);
            this.Chkshiftlist.Margin = new System.Windows.Forms.Padding(4);
            this.Chkshiftlist.Name = "Chkshiftlist";
            this.Chkshiftlist.Size = new System.Drawing.Size(240, 235);
            this.Chkshiftlist.TabIndex = 8;
            this.Chkshiftlist.Click += new System.EventHandler(this.Chkshiftlist_Click);
            this.Chkshiftlist.SelectedIndexChanged += new System.EventHandler(this.Chkshiftlist_SelectedIndexChanged);
            // 
            // Allshift1
            // 
            this.Allshift1.AutoSize = true;
            this.Allshift1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Allshift1.Location = new System.Drawing.Point(0, 21);
            this.Allshift1.Margin = new System.Windows.Forms.Padding(4);
            this.Allshift1.Name = "Allshift1";
            this.Allshift1.Size = new System.Drawing.Size(110, 21);
            this.Allshift1.TabIndex = 7;
            this.Allshift1.Text = "Few Branch";
            this.Allshift1.UseVisualStyleBackColor = true;
            this.Allshift1.CheckedChanged += new System.EventHandler(this.Allshift1_CheckedChanged);
            // 
            // Allshift
            // 
            this.Allshift.AutoSize = true;
            this.Allshift.Checked = true;
            this.Allshift.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Allshift.Location = new System.Drawing.Point(0, 0);
            this.Allshift.Margin = new System.Windows.Forms.Padding(4);
            this.Allshift.Name = "Allshift";
            this.Allshift.Size = new System.Drawing.Size(99, 21);
            this.Allshift.TabIndex = 6;
            this.Allshift.TabStop = true;
            this.Allshift.Text = "All Branch";
            this.Allshift.UseVisualStyleBackColor = true;
            this.Allshift.CheckedChanged += new System.EventHandler(this.Allshift_CheckedChanged);
            // 
            // panel1_Company
            // 
            this.panel1_Company.AutoScroll = true;
            this.panel1_Company.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1_Company.Controls.Add(this.CheckBox1);
            this.panel1_Company.Controls.Add(this.chkcompanylist);
            this.panel1_Company.Controls.Add(this.FewCompany);
            this.panel1_Company.Controls.Add(this.SelectAllCommany);
            this.panel1_Company.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1_Company.Location = new System.Drawing.Point(0, 22);
            this.panel1_Company.Margin = new System.Windows.Forms.Padding(4);
            this.panel1_Company.Name = "panel1_Company";
            this.panel1_Company.Size = new System.Drawing.Size(219, 313);
            this.panel1_Company.TabIndex = 10;
            // 
            // CheckBox1
            // 
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.CheckBox1.Location = new System.Drawing.Point(0, 42);
            this.CheckBox1.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(183, 21);
            this.CheckBox1.TabIndex = 6;
            this.CheckBox1.Text = "SelectAll/De-Select All";
            this.CheckBox1.UseVisualStyleBackColor = true;
            this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox11_CheckedChanged);
            // 
            // chkcompanylist
            // 
            this.chkcompanylist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkcompanylist.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkcompanylist.FormattingEnabled = true;
            this.chkcompanylist.HorizontalScrollbar = true;
            this.chkcompanylist.Location = new System.Drawing.Point(0, 76);
            this.chkcompanylist.Margin = new System.Windows.Forms.Padding(4);
            this.chkcompanylist.Name = "chkcompanylist";
            this.chkcompanylist.Size = new System.Drawing.Size(217, 235);
            this.chkcompanylist.TabIndex = 5;
            this.chkcompanylist.Click += new System.EventHandler(this.chkcompanylist_Click);
            this.chkcompanylist.SelectedIndexChanged += new System.EventHandler(this.chkcompanylist_SelectedIndexChanged);
            // 
            // FewCompany
            // 
            this.FewCompany.AutoSize = true;
            this.FewCompany.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FewCompany.Location = new System.Drawing.Point(0, 21);
            this.FewCompany.Margin = new System.Windows.Forms.Padding(4);
            this.FewCompany.Name = "FewCompany";
            this.FewCompany.Size = new System.Drawing.Size(124, 21);
            this.FewCompany.TabIndex = 4;
            this.FewCompany.Text = "Few company";
            this.FewCompany.UseVisualStyleBackColor = true;
            this.FewCompany.CheckedChanged += new System.EventHandler(this.FewCompany_CheckedChanged);
            // 
            // SelectAllCommany
            // 
            this.SelectAllCommany.AutoSize = true;
            this.SelectAllCommany.Checked = true;
            this.SelectAllCommany.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.SelectAllCommany.Location = new System.Drawing.Point(0, 0);
            this.SelectAllCommany.Margin = new System.Windows.Forms.Padding(4);
            this.SelectAllCommany.Name = "SelectAllCommany";
            this.SelectAllCommany.Size = new System.Drawing.Size(116, 21);
            this.SelectAllCommany.TabIndex = 3;
            this.SelectAllCommany.TabStop = true;
            this.SelectAllCommany.Text = "All Company";
            this.SelectAllCommany.UseVisualStyleBackColor = true;
            this.SelectAllCommany.CheckedChanged += new System.EventHandler(this.SelectAllCommany_CheckedChanged);
            // 
            // panel2_SelectionBy_Title
            // 
            this.panel2_SelectionBy_Title.BackColor = System.Drawing.Color.White;
            this.panel2_SelectionBy_Title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2_SelectionBy_Title.Controls.Add(this.txtSearchEmployee);
            this.panel2_SelectionBy_Title.Controls.Add(this.panel3_titleSele);
            this.panel2_SelectionBy_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2_SelectionBy_Title.Location = new System.Drawing.Point(0, 0);
            this.panel2_SelectionBy_Title.Margin = new System.Windows.Forms.Padding(4);
            this.panel2_SelectionBy_Title.Name = "panel2_SelectionBy_Title";
            this.panel2_SelectionBy_Title.Size = new System.Drawing.Size(1227, 22);
            this.panel2_SelectionBy_Title.TabIndex = 9;
            // 
            // txtSearchEmployee
            // 
            this.txtSearchEmployee.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSearchEmployee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchEmployee.Location = new System.Drawing.Point(955, 0);
            this.txtSearchEmployee.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearchEmployee.Multiline = true;
            this.txtSearchEmployee.Name = "txtSearchEmployee";
            this.txtSearchEmployee.Size = new System.Drawing.Size(275, 20);
            this.txtSearchEmployee.TabIndex = 14;
            this.txtSearchEmployee.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchEmployee_MouseClick);
            this.txtSearchEmployee.TextChanged += new System.EventHandler(this.txtSearchEmployee_TextChanged);
            this.txtSearchEmployee.MouseEnter += new System.EventHandler(this.txtSearchEmployee_MouseEnter);
            this.txtSearchEmployee.MouseLeave += new System.EventHandler(this.txtSearchEmployee_MouseLeave);
            // 
            // panel3_titleSele
            // 
            this.panel3_titleSele.BackColor = System.Drawing.Color.White;
            this.panel3_titleSele.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3_titleSele.Location = new System.Drawing.Point(0, 0);
            this.panel3_titleSele.Margin = new System.Windows.Forms.Padding(4);
            this.panel3_titleSele.Name = "panel3_titleSele";
            this.panel3_titleSele.Size = new System.Drawing.Size(116, 20);
            this.panel3_titleSele.TabIndex = 13;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(415, 297);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 21;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // DropDownList1
            // 
            this.DropDownList1.Font = new System.Drawing.Font("Verdana", 9F);
            this.DropDownList1.FormattingEnabled = true;
            this.DropDownList1.Location = new System.Drawing.Point(384, 329);
            this.DropDownList1.Margin = new System.Windows.Forms.Padding(4);
            this.DropDownList1.Name = "DropDownList1";
            this.DropDownList1.Size = new System.Drawing.Size(160, 26);
            this.DropDownList1.TabIndex = 19;
            this.DropDownList1.Visible = false;
            // 
            // AllIn_OutReport
            // 
            this.AllIn_OutReport.AutoSize = true;
            this.AllIn_OutReport.Font = new System.Drawing.Font("Verdana", 9F);
            this.AllIn_OutReport.Location = new System.Drawing.Point(132, 329);
            this.AllIn_OutReport.Margin = new System.Windows.Forms.Padding(4);
            this.AllIn_OutReport.Name = "AllIn_OutReport";
            this.AllIn_OutReport.Size = new System.Drawing.Size(186, 22);
            this.AllIn_OutReport.TabIndex = 11;
            this.AllIn_OutReport.Text = "All Raw Punch Report";
            this.AllIn_OutReport.UseVisualStyleBackColor = true;
            this.AllIn_OutReport.Visible = false;
            // 
            // LunchBreak
            // 
            this.LunchBreak.AutoSize = true;
            this.LunchBreak.Font = new System.Drawing.Font("Verdana", 9F);
            this.LunchBreak.Location = new System.Drawing.Point(905, 191);
            this.LunchBreak.Margin = new System.Windows.Forms.Padding(4);
            this.LunchBreak.Name = "LunchBreak";
            this.LunchBreak.Size = new System.Drawing.Size(167, 22);
            this.LunchBreak.TabIndex = 15;
            this.LunchBreak.Text = "Break Wise Report";
            this.LunchBreak.UseVisualStyleBackColor = true;
            this.LunchBreak.Visible = false;
            // 
            // RdDDDformat
            // 
            this.RdDDDformat.AutoSize = true;
            this.RdDDDformat.Font = new System.Drawing.Font("Verdana", 9F);
            this.RdDDDformat.Location = new System.Drawing.Point(348, 177);
            this.RdDDDformat.Margin = new System.Windows.Forms.Padding(4);
            this.RdDDDformat.Name = "RdDDDformat";
            this.RdDDDformat.Size = new System.Drawing.Size(127, 22);
            this.RdDDDformat.TabIndex = 15;
            this.RdDDDformat.Text = " DDD Format";
            this.RdDDDformat.UseVisualStyleBackColor = true;
            this.RdDDDformat.Visible = false;
            // 
            // RdPerformancewithLeave
            // 
            this.RdPerformancewithLeave.AutoSize = true;
            this.RdPerformancewithLeave.Font = new System.Drawing.Font("Verdana", 9F);
            this.RdPerformancewithLeave.Location = new System.Drawing.Point(232, 614);
            this.RdPerformancewithLeave.Margin = new System.Windows.Forms.Padding(4);
            this.RdPerformancewithLeave.Name = "RdPerformancewithLeave";
            this.RdPerformancewithLeave.Size = new System.Drawing.Size(211, 22);
            this.RdPerformancewithLeave.TabIndex = 12;
            this.RdPerformancewithLeave.Text = "Performance With Leave";
            this.RdPerformancewithLeave.UseVisualStyleBackColor = true;
            this.RdPerformancewithLeave.Visible = false;
            // 
            // optmanualpunch
            // 
            this.optmanualpunch.AutoSize = true;
            this.optmanualpunch.Font = new System.Drawing.Font("Verdana", 9F);
            this.optmanualpunch.Location = new System.Drawing.Point(673, 146);
            this.optmanualpunch.Margin = new System.Windows.Forms.Padding(4);
            this.optmanualpunch.Name = "optmanualpunch";
            this.optmanualpunch.Size = new System.Drawing.Size(130, 22);
            this.optmanualpunch.TabIndex = 6;
            this.optmanualpunch.Text = "Manual Punch";
            this.optmanualpunch.UseVisualStyleBackColor = true;
            // 
            // optleaveEnCash
            // 
            this.optleaveEnCash.AutoSize = true;
            this.optleaveEnCash.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.optleaveEnCash.Location = new System.Drawing.Point(657, 21);
            this.optleaveEnCash.Margin = new System.Windows.Forms.Padding(4);
            this.optleaveEnCash.Name = "optleaveEnCash";
            this.optleaveEnCash.Size = new System.Drawing.Size(200, 22);
            this.optleaveEnCash.TabIndex = 0;
            this.optleaveEnCash.Text = "LeaveEnCash Report";
            this.optleaveEnCash.UseVisualStyleBackColor = true;
            this.optleaveEnCash.Visible = false;
            this.optleaveEnCash.CheckedChanged += new System.EventHandler(this.optleaveEnCash_CheckedChanged);
            // 
            // lblDailyMaster
            // 
            this.lblDailyMaster.Controls.Add(this.lblSearch);
            this.lblDailyMaster.Controls.Add(this.btnClose);
            this.lblDailyMaster.Controls.Add(this.btn_ShowReport);
            this.lblDailyMaster.Controls.Add(this.panel1);
            this.lblDailyMaster.Location = new System.Drawing.Point(8, 23);
            this.lblDailyMaster.Margin = new System.Windows.Forms.Padding(4);
            this.lblDailyMaster.Name = "lblDailyMaster";
            this.lblDailyMaster.Padding = new System.Windows.Forms.Padding(4);
            this.lblDailyMaster.Size = new System.Drawing.Size(1233, 98);
            this.lblDailyMaster.TabIndex = 100;
            this.lblDailyMaster.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtdate);
            this.panel1.Controls.Add(this.RD_yearholiday_wo);
            this.panel1.Controls.Add(this.txttodate);
            this.panel1.Controls.Add(this.lblDate1);
            this.panel1.Controls.Add(this.lbldate2);
            this.panel1.Controls.Add(this.optleaveEnCash);
            this.panel1.Location = new System.Drawing.Point(-2, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1233, 91);
            this.panel1.TabIndex = 24;
            // 
            // txtdate
            // 
            this.txtdate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            // The raw punches are matched on Format(PunchDateTime,'MM/dd/yyyy') = this Text.
            this.txtdate.CustomFormat = "MM/dd/yyyy";
            this.txtdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtdate.Location = new System.Drawing.Point(98, 12);
            this.txtdate.Margin = new System.Windows.Forms.Padding(4);
            this.txtdate.Name = "txtdate";
            this.txtdate.Size = new System.Drawing.Size(124, 25);
            this.txtdate.TabIndex = 127;
            // 
            // RD_yearholiday_wo
            // 
            this.RD_yearholiday_wo.AutoSize = true;
            this.RD_yearholiday_wo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.RD_yearholiday_wo.Location = new System.Drawing.Point(509, 60);
            this.RD_yearholiday_wo.Margin = new System.Windows.Forms.Padding(4);
            this.RD_yearholiday_wo.Name = "RD_yearholiday_wo";
            this.RD_yearholiday_wo.Size = new System.Drawing.Size(392, 22);
            this.RD_yearholiday_wo.TabIndex = 24;
            this.RD_yearholiday_wo.Text = "Yearly Holiday Present +WO Report Present";
            this.RD_yearholiday_wo.UseVisualStyleBackColor = true;
            this.RD_yearholiday_wo.Visible = false;
            // 
            // txttodate
            // 
            this.txttodate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.txttodate.CustomFormat = "MM/dd/yyyy";
            this.txttodate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txttodate.Location = new System.Drawing.Point(268, 12);
            this.txttodate.Margin = new System.Windows.Forms.Padding(4);
            this.txttodate.Name = "txttodate";
            this.txttodate.Size = new System.Drawing.Size(126, 25);
            this.txttodate.TabIndex = 130;
            // 
            // lblDate1
            // 
            this.lblDate1.AutoSize = true;
            this.lblDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.lblDate1.Location = new System.Drawing.Point(8, 17);
            this.lblDate1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(83, 17);
            this.lblDate1.TabIndex = 128;
            this.lblDate1.Text = "From Date";
            // 
            // lbldate2
            // 
            this.lbldate2.AutoSize = true;
            this.lbldate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.lbldate2.Location = new System.Drawing.Point(233, 15);
            this.lbldate2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbldate2.Name = "lbldate2";
            this.lbldate2.Size = new System.Drawing.Size(27, 17);
            this.lbldate2.TabIndex = 129;
            this.lbldate2.Text = "To";
            // 
            // lblSelect
            // 
            this.lblSelect.Controls.Add(this.RDyearlysummary);
            this.lblSelect.Controls.Add(this.OptLeaveBalance);
            this.lblSelect.Controls.Add(this.OptLeaveTran);
            this.lblSelect.Controls.Add(this.button1);
            this.lblSelect.Controls.Add(this.OptEmpwiseinExcel);
            this.lblSelect.Controls.Add(this.NytShiftReportWithDate);
            this.lblSelect.Controls.Add(this.RdDDDformat);
            this.lblSelect.Controls.Add(this.LunchBreak);
            this.lblSelect.Controls.Add(this.AllIn_OutReport);
            this.lblSelect.Controls.Add(this.DropDownList1);
            this.lblSelect.Controls.Add(this.optmanualpunch);
            this.lblSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblSelect.Location = new System.Drawing.Point(9, 467);
            this.lblSelect.Margin = new System.Windows.Forms.Padding(4);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Padding = new System.Windows.Forms.Padding(4);
            this.lblSelect.Size = new System.Drawing.Size(1228, 94);
            this.lblSelect.TabIndex = 101;
            this.lblSelect.TabStop = false;
            this.lblSelect.Text = "Select Report";
            // 
            // RDyearlysummary
            // 
            this.RDyearlysummary.AutoSize = true;
            this.RDyearlysummary.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.RDyearlysummary.Location = new System.Drawing.Point(695, 46);
            this.RDyearlysummary.Margin = new System.Windows.Forms.Padding(4);
            this.RDyearlysummary.Name = "RDyearlysummary";
            this.RDyearlysummary.Size = new System.Drawing.Size(331, 22);
            this.RDyearlysummary.TabIndex = 25;
            this.RDyearlysummary.Text = "Yearly Attendance Summary Report ";
            this.RDyearlysummary.UseVisualStyleBackColor = true;
            // 
            // OptLeaveBalance
            // 
            this.OptLeaveBalance.AutoSize = true;
            this.OptLeaveBalance.Checked = true;
            this.OptLeaveBalance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.OptLeaveBalance.Location = new System.Drawing.Point(8, 46);
            this.OptLeaveBalance.Margin = new System.Windows.Forms.Padding(4);
            this.OptLeaveBalance.Name = "OptLeaveBalance";
            this.OptLeaveBalance.Size = new System.Drawing.Size(265, 22);
            this.OptLeaveBalance.TabIndex = 23;
            this.OptLeaveBalance.TabStop = true;
            this.OptLeaveBalance.Text = "Yearly Leave Balance Report";
            this.OptLeaveBalance.UseVisualStyleBackColor = true;
            // 
            // OptLeaveTran
            // 
            this.OptLeaveTran.AutoSize = true;
            this.OptLeaveTran.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.OptLeaveTran.Location = new System.Drawing.Point(360, 46);
            this.OptLeaveTran.Margin = new System.Windows.Forms.Padding(4);
            this.OptLeaveTran.Name = "OptLeaveTran";
            this.OptLeaveTran.Size = new System.Drawing.Size(184, 22);
            this.OptLeaveTran.TabIndex = 22;
            this.OptLeaveTran.Text = " Leave Transaction";
            this.OptLeaveTran.UseVisualStyleBackColor = true;
            // 
            // lblSelectionBy
            // 
            this.lblSelectionBy.Controls.Add(this.panel2_SelectionBy);
            this.lblSelectionBy.Controls.Add(this.lblDailyMaster);
            this.lblSelectionBy.Controls.Add(this.RdPerformancewithLeave);
            this.lblSelectionBy.Controls.Add(this.lblSelect);
            this.lblSelectionBy.Controls.Add(this.panel3);
            this.lblSelectionBy.Location = new System.Drawing.Point(11, 3);
            this.lblSelectionBy.Margin = new System.Windows.Forms.Padding(4);
            this.lblSelectionBy.Name = "lblSelectionBy";
            this.lblSelectionBy.Padding = new System.Windows.Forms.Padding(4);
            this.lblSelectionBy.Size = new System.Drawing.Size(1247, 571);
            this.lblSelectionBy.TabIndex = 102;
            this.lblSelectionBy.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new System.Drawing.Point(0, 1);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1241, 565);
            this.panel3.TabIndex = 102;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label3);
            this.panel4.Location = new System.Drawing.Point(-7, 1);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1261, 19);
            this.panel4.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(23, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "Yearly Report";
            // 
            // YearlyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(1262, 575);
            this.Controls.Add(this.lblSelectionBy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "YearlyReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Yearly Report";
            this.Load += new System.EventHandler(this.Daily_Load);
            this.panel2_SelectionBy.ResumeLayout(false);
            this.panel3_Employee.ResumeLayout(false);
            this.panel3_Employee.PerformLayout();
            this.panel7_Employee.ResumeLayout(false);
            this.panel7_Employee.PerformLayout();
            this.panel6_Designation.ResumeLayout(false);
            this.panel6_Designation.PerformLayout();
            this.panel4_Branch.ResumeLayout(false);
            this.panel4_Branch.PerformLayout();
            this.panel1_Company.ResumeLayout(false);
            this.panel1_Company.PerformLayout();
            this.panel2_SelectionBy_Title.ResumeLayout(false);
            this.panel2_SelectionBy_Title.PerformLayout();
            this.lblDailyMaster.ResumeLayout(false);
            this.lblDailyMaster.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.lblSelect.ResumeLayout(false);
            this.lblSelect.PerformLayout();
            this.lblSelectionBy.ResumeLayout(false);
            this.lblSelectionBy.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
