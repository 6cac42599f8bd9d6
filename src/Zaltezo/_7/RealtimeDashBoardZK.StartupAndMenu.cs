/*
 * Sets up and runs the main dashboard window. The constructor picks the UI language from the
 * database and sizes the tab control and picture boxes to the primary screen. The Load handler
 * starts the network control, shows the login dialog, adds columns to the user table and reveals
 * the logos. Many click handlers pass a fixed key string to displayform, which opens the matching
 * form modally and waits for it to close. CheckRights reads the current user's comma-separated
 * rights to decide whether tabPage8 is shown, after the constructor has removed it. Static helpers
 * marshal between byte arrays and structures and turn numeric result codes into message text.
 */
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace Zaltezo._7
{
	public partial class RealtimeDashBoardZK : Form
	{
		/// <summary>
		/// Container for designer-created components; it starts null.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Turns a numeric result code into a message for display. Any code not listed, such as 2
		/// or -100, reaches default and gets the same "Unknown error" text as -1, so the string
		/// alone cannot tell those cases apart.
		/// </summary>
		public static string ReturnResultPrint(long anResultCode)
		{
			string result;
			switch (anResultCode)
			{
			case -15L:
				result = "mistake fp data version.";
				break;
			case -14L:
				result = "full manager & can`t put manager.";
				break;
			case -12L:
				result = "this ID is already  existed.";
				break;
			case -11L:
				result = "full enrolldata & can`t put enrolldata";
				break;
			case -10L:
				result = "License Error";
				break;
			case -9L:
				result = "Memory Allocating Error";
				break;
			case -8L:
				result = "Nonexistence data";
				break;
			case -7L:
				result = "End of data";
				break;
			case -6L:
				result = "execution of command failed";
				break;
			case -5L:
				result = "Parameter Error";
				break;
			case -4L:
				result = "Read Error";
				break;
			case -3L:
				result = "Write Error";
				break;
			case -2L:
				result = "No Open Comm";
				break;
			case -1L:
				result = "Unknown error";
				break;
			// Zero is reported as "No support" rather than as failure or success, so only 1 maps
			// to the success text.
			case 0L:
				result = "No support";
				break;
			case 1L:
				result = "Successful!";
				break;
			default:
				result = "Unknown error";
				break;
			}
			return result;
		}

		/// <summary>
		/// Builds an object of aType from the start of aByteArray by copying the bytes into
		/// unmanaged memory and reading them back as that layout. The result is returned as object,
		/// so callers cast it; null means the array was too short or the conversion threw.
		/// </summary>
		public static object ConvertByteArrayToStructure(byte[] aByteArray, Type aType)
		{
			object result;
			try
			{
				// Marshal.SizeOf gives the unmanaged size of aType, and the array must hold at
				// least that many bytes. With a 12-byte array and an 8-byte layout, only bytes 0
				// to 7 are copied and the rest are ignored.
				int size = Marshal.SizeOf(aType);
				if (aByteArray.Length < size)
				{
					result = null;
					return result;
				}
				// The bytes pass through an unmanaged buffer because PtrToStructure reads from a
				// pointer, not from a managed array. The buffer is freed once the object has been
				// built.
				IntPtr intPtr = Marshal.AllocHGlobal(size);
				Marshal.Copy(aByteArray, 0, intPtr, size);
				object obj = Marshal.PtrToStructure(intPtr, aType);
				Marshal.FreeHGlobal(intPtr);
				result = obj;
			}
			catch (Exception)
			{
				// Any exception, including one from a null array or a type that cannot be
				// marshaled, shows this message box and yields null, the same value as the
				// too-short case.
				MessageBox.Show("Fail to convert byte array to structure", "FKAttendDLLCSSample", MessageBoxButtons.OK);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Writes the unmanaged form of aStruct into the front of the caller's array, which must
		/// already exist. If the array is shorter than Marshal.SizeOf(aStruct), nothing is written
		/// and no error is reported, so the array should be sized from the same structure.
		/// </summary>
		public static void ConvertStructureToByteArray(object aStruct, byte[] aByteArray)
		{
			try
			{
				IntPtr ptr = IntPtr.Zero;
				int size = Marshal.SizeOf(aStruct);
				if (aByteArray.Length >= size)
				{
					ptr = Marshal.AllocHGlobal(size);
					// The false argument means no old contents of the fresh buffer are released
					// before the structure is written into it.
					Marshal.StructureToPtr(aStruct, ptr, false);
					Marshal.Copy(ptr, aByteArray, 0, size);
					Marshal.FreeHGlobal(ptr);
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Fail to convert structure to byte array", "FKAttendDLLCSSample", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// The language is read before setLanguage runs, because setLanguage builds its file name
		/// from Database.language. The layout is then fitted to the primary screen, and tabPage8 is
		/// taken out last.
		/// </summary>
		public RealtimeDashBoardZK()
		{
			this.InitializeComponent();
			if (Database.dbtype == "MS ACCESS")
			{
				try
				{
					// On Access the table is language1; on the other database type it is language.
					// Only the first row's lanname is used, and an empty table leaves
					// Database.language unchanged.
					DataTable dataTable = AccessDataBase.GetDataTable("select   lanname from   language1");
					if (dataTable.Rows.Count > 0)
					{
						Database.language = dataTable.Rows[0]["lanname"].ToString();
					}
					// For Spanish, pictureBox21 moves to (150, 10). This check is made only on the
					// Access path.
					if (Database.language == "Spanish")
					{
						this.pictureBox21.Location = new Point(150, 10);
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
					DataTable languageTable = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select   lanname from   language");
					if (languageTable.Rows.Count > 0)
					{
						Database.language = languageTable.Rows[0]["lanname"].ToString();
					}
				}
				catch (Exception)
				{
					// On the non-Access path any failure, such as the table not existing, creates
					// the table and falls back to English. On the Access path a failure is
					// swallowed and the language stays as it was.
					Database.CreateLanguageTable();
					Database.language = "English";
				}
			}
			this.setLanguage();
			// Layout follows the primary screen's pixel size, which is kept as strings and parsed
			// back to int each time it is used.
			string screenWidth = Screen.PrimaryScreen.Bounds.Width.ToString();
			string screenHeight = Screen.PrimaryScreen.Bounds.Height.ToString();
			this.tabControl1.Height = int.Parse(screenHeight);
			this.tabControl1.Width = int.Parse(screenWidth) + 10;
			// The eight logo boxes share one location, 260 pixels left of and 203 above the screen
			// centre. On a 1366 by 768 screen that is (683 - 260, 384 - 203) = (423, 181).
			Point center = default(Point);
			center.X = int.Parse(screenWidth) / 2 - 260;
			center.Y = int.Parse(screenHeight) / 2 - 203;
			this.pictureBox45.Location = center;
			this.pictureBox46.Location = center;
			this.pictureBox47.Location = center;
			this.pictureBox48.Location = center;
			this.pictureBox49.Location = center;
			this.pictureBox50.Location = center;
			this.pictureBox51.Location = center;
			this.pictureBox61.Location = center;
			// The banner boxes sit at x = -10, with y set 160 pixels plus pictureBox38's height
			// above the screen's bottom edge. For example, a 768-pixel screen and a 100-pixel-high
			// pictureBox38 give y = 508. All eight banners use pictureBox38's height.
			Point bottomLeft = default(Point);
			bottomLeft.X = -10;
			bottomLeft.Y = int.Parse(screenHeight) - this.pictureBox38.Height - 160;
			Point top = default(Point);
			top.X = -4;
			top.Y = this.tabControl1.Location.Y;
			this.tabControl1.Location = top;
			// Each banner is 40 pixels wider than the screen. Together with x = -10, this lets it
			// overhang both side edges.
			this.pictureBox38.Width = int.Parse(screenWidth) + 40;
			this.pictureBox39.Width = int.Parse(screenWidth) + 40;
			this.pictureBox40.Width = int.Parse(screenWidth) + 40;
			this.pictureBox41.Width = int.Parse(screenWidth) + 40;
			this.pictureBox42.Width = int.Parse(screenWidth) + 40;
			this.pictureBox43.Width = int.Parse(screenWidth) + 40;
			this.pictureBox44.Width = int.Parse(screenWidth) + 40;
			this.pictureBox60.Width = int.Parse(screenWidth) + 40;
			this.pictureBox38.Location = bottomLeft;
			this.pictureBox39.Location = bottomLeft;
			this.pictureBox40.Location = bottomLeft;
			this.pictureBox41.Location = bottomLeft;
			this.pictureBox42.Location = bottomLeft;
			this.pictureBox43.Location = bottomLeft;
			this.pictureBox44.Location = bottomLeft;
			this.pictureBox60.Location = bottomLeft;
			// tabPage8 starts hidden. CheckRights is the code that can add it back for a user
			// whose rights list holds the matching code.
			this.tabControl1.TabPages.Remove(this.tabPage8);
		}

		/// <summary>
		/// Loads Language\&lt;name&gt;.xml from the entry assembly's folder into a DataSet; for
		/// example, English gives &lt;exe folder&gt;\Language\English.xml. Database.language is
		/// trimmed first, so stray spaces in the stored name don't change the path. Any error, such
		/// as a missing file, is swallowed and the caller carries on.
		/// </summary>
		private void setLanguage()
		{
			try
			{
				string language = Database.language.ToString().Trim();
				string directoryName = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
				string filename = Path.Combine(directoryName, "Language\\" + language + ".xml");
				XmlTextReader xmlTextReader = new XmlTextReader(filename);
				// With XmlResolver set to null, external resources the document refers to are not
				// fetched while it is read.
				xmlTextReader.XmlResolver = null;
				DataSet dataSet = new DataSet();
				dataSet.ReadXml(xmlTextReader);
				xmlTextReader.Close();
				if (dataSet.Tables.Count != 0)
				{
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Shows or hides tabPage8 according to the rights of the user whose id is in Database.uid,
		/// as read from Mst_user. With no matching row the tab is left as it is, and any exception
		/// is swallowed the same way.
		/// </summary>
		private void CheckRights()
		{
			try
			{
				DataTable dataTable = new DataTable();
				if (Database.dbtype == "MS ACCESS")
				{
					// The user id is appended to the SQL text unquoted, so it must be a value the
					// query accepts in that form, such as a number.
					dataTable = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + (Database.uid.ToString().Trim() ?? ""));
				}
				else
				{
					dataTable = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + (Database.uid.ToString().Trim() ?? ""));
					// lblsmsconfig is made visible only on the non-Access path. This happens
					// before the rights are parsed, so the label shows even when parsing later
					// throws.
					this.lblsmsconfig.Visible = true;
				}
				if (dataTable.Rows.Count > 0)
				{
					// The "per" column is read as a comma-separated list of codes, and an entry is
					// compared when a comma follows it, the last one after the loop. So "12,333,"
					// and "12,333" both show tabPage8. An empty entry such as ",," makes
					// Convert.ToInt32("") throw, and the catch below then leaves the tab as it was.
					string entry = "";
					// The code searched for in the rights list. An entry must equal it as a whole
					// number, so 33 and 3330 do not match, while 0333 does, because
					// Convert.ToInt32 drops leading zeros.
					int requiredRight = 333;
					bool hasRight = false;
					string rights = dataTable.Rows[0]["per"].ToString();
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
							// Each character is trimmed before it is appended, so spaces vanish.
							// "12, 333" yields the entries 12 and 333, and "3 33" becomes 333.
							entry += obj.ToString().Trim();
						}
					}
					// The Length check keeps an empty tail, as left after a trailing comma, from
					// reaching Convert.ToInt32.
					if (entry.Length > 0 && requiredRight == Convert.ToInt32(entry))
					{
						hasRight = true;
					}
					if (hasRight)
					{
						this.tabControl1.TabPages.Add(this.tabPage8);
					}
					else
					{
						this.tabControl1.TabPages.Remove(this.tabPage8);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Opens the form named by formname. ShowDialog blocks, so the dashboard stays unusable
		/// until that form closes, and the calling click handler returns only after that. Keys are
		/// compared exactly, including case. The first seven checks are separate ifs, each tested
		/// on every call; the else-if chain that starts at "Daily" follows. No key from the first
		/// group appears in the chain, so each call opens at most one form. A key that matches
		/// nothing opens no form.
		/// </summary>
		private void displayform(string formname)
		{
			if (formname == "LeaveMaster")
			{
				LeaveMaster leaveMaster = new LeaveMaster();
				leaveMaster.ShowDialog();
			}
			// Uploaduserrights here and SelectModelUploadUser further down open the same form
			// type, as do UploadTimeZone and SelectModel.
			if (formname == "Uploaduserrights")
			{
				RaltaTor.SelectModelUploadUser selectModelUploadUser = new RaltaTor.SelectModelUploadUser();
				selectModelUploadUser.ShowDialog();
			}
			if (formname == "Monthlyaccessreport")
			{
				MonthlyAccessReport monthlyAccessReport = new MonthlyAccessReport();
				monthlyAccessReport.ShowDialog();
			}
			// Dailyaccessreport differs only in case from DailyAccessReport in the chain, and both
			// open a DailyAccessReport. Dailyaccessactivity and DailyAccessActivityTH both open
			// DailyAccessActivityTH.
			if (formname == "Dailyaccessreport")
			{
				DailyAccessReport dailyAccessReport = new DailyAccessReport();
				dailyAccessReport.ShowDialog();
			}
			if (formname == "Dailyaccessactivity")
			{
				DailyAccessActivityTH dailyAccessActivityTH = new DailyAccessActivityTH();
				dailyAccessActivityTH.ShowDialog();
			}
			if (formname == "UploadTimeZone")
			{
				RaltaTor.SelectModel selectModel = new RaltaTor.SelectModel();
				selectModel.ShowDialog();
			}
			if (formname == "DailyAccessActivityTH")
			{
				DailyAccessActivityTH dailyAccessActivityTH2 = new DailyAccessActivityTH();
				dailyAccessActivityTH2.ShowDialog();
			}
			if (formname == "Daily")
			{
				Daily daily = new Daily();
				daily.ShowDialog();
			}
			else if (formname == "MailConfig")
			{
				Mail_Config mailConfig = new Mail_Config();
				mailConfig.ShowDialog();
			}
			else if (formname == "DataManagement")
			{
				// This form is obtained from the static GetForm(null) rather than from a
				// constructor.
				RaltaTor.HardwareManagement1 dataManagement = RaltaTor.HardwareManagement1.GetForm(null);
				dataManagement.ShowDialog();
			}
			else if (formname == "Sms_Config")
			{
				Sms_Config sms_Config = new Sms_Config();
				sms_Config.ShowDialog();
			}
			else if (formname == "UserManager")
			{
				UserManager userManager = new UserManager();
				userManager.ShowDialog();
			}
			else if (formname == "DBConfig")
			{
				// Database.formname is set before DBConfig is constructed, so it already holds
				// "DBConfig" while that form runs. pictureBox27_Click clears it again.
				Database.formname = "DBConfig";
				DBConfig dBConfig = new DBConfig();
				dBConfig.ShowDialog();
			}
			else if (formname == "CompanyMaster")
			{
				CompanyMaster companyMaster = new CompanyMaster();
				companyMaster.ShowDialog();
			}
			else if (formname == "BranchMaster")
			{
				BranchMaster branchMaster = new BranchMaster();
				branchMaster.ShowDialog();
			}
			else if (formname == "DesignationMaster")
			{
				DesignationMaster designationMaster = new DesignationMaster();
				designationMaster.ShowDialog();
			}
			else if (formname == "DepartmentMaster")
			{
				DepartmentMaster departmentMaster = new DepartmentMaster();
				departmentMaster.ShowDialog();
			}
			else if (formname == "Employee")
			{
				Employee employee = new Employee();
				employee.ShowDialog();
			}
			else if (formname == "EmployeePolicyMaster")
			{
				EmployeePolicyMaster employeePolicyMaster = new EmployeePolicyMaster();
				employeePolicyMaster.ShowDialog();
			}
			else if (formname == "ShiftMaster")
			{
				ShiftMaster shiftMaster = new ShiftMaster();
				shiftMaster.ShowDialog();
			}
			else if (formname == "HolidayMaster")
			{
				HolidayMaster holidayMaster = new HolidayMaster();
				holidayMaster.ShowDialog();
			}
			else if (formname == "MachineManagement")
			{
				MachineManagement machineManagement = new MachineManagement();
				machineManagement.ShowDialog();
			}
			else
			{
				if (formname == "DataTransfer")
				{
					return;
				}
				if (formname == "UploadFromUsb")
				{
					UploadFromUsb uploadFromUsb = new UploadFromUsb();
					uploadFromUsb.ShowDialog();
				}
				else if (formname == "SelectModel")
				{
					RaltaTor.SelectModel selectModel2 = new RaltaTor.SelectModel();
					selectModel2.ShowDialog();
				}
				else if (formname == "SelectModelUploadUser")
				{
					RaltaTor.SelectModelUploadUser selectModelUploadUser2 = new RaltaTor.SelectModelUploadUser();
					selectModelUploadUser2.ShowDialog();
				}
				else if (formname == "DataManagement")
				{
					RaltaTor.HardwareManagement1 dataManagement2 = RaltaTor.HardwareManagement1.GetForm(null);
					dataManagement2.ShowDialog();
				}
				else if (formname == "GenerateShift")
				{
					GenerateShift generateShift = new GenerateShift();
					generateShift.ShowDialog();
				}
				else if (formname == "Manual_Punch")
				{
					Manual_Punch manual_Punch = new Manual_Punch();
					manual_Punch.ShowDialog();
				}
				else if (formname == "ManualProcess")
				{
					ManualProcess manualProcess = new ManualProcess();
					manualProcess.ShowDialog();
				}
				else if (formname == "MonthlyUpdated")
				{
					MonthlyUpdated monthlyUpdated = new MonthlyUpdated();
					monthlyUpdated.ShowDialog();
				}
				else if (formname == "Monthly")
				{
					// Monthly and MonthlyUpdated are two keys for the same MonthlyUpdated form.
					MonthlyUpdated monthly = new MonthlyUpdated();
					monthly.ShowDialog();
				}
				else if (formname == "Master")
				{
					Master master = new Master();
					master.ShowDialog();
				}
				else if (formname == "DailyAccessReport")
				{
					DailyAccessReport dailyAccessReport2 = new DailyAccessReport();
					dailyAccessReport2.ShowDialog();
				}
				else if (formname == "Paysetup")
				{
					Paysetup paysetup = new Paysetup();
					paysetup.ShowDialog();
				}
				else if (formname == "SalaryProcess")
				{
					SalaryProcess salaryProcess = new SalaryProcess();
					salaryProcess.ShowDialog();
				}
				else if (formname == "SalaryReport")
				{
					SalaryReport salaryReport = new SalaryReport();
					salaryReport.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Despite its name, this handler opens CompanyMaster, as do pictureBox1_Click and
		/// pictureBox1_Click_1.
		/// </summary>
		private void WeeklyReport_PictureBox_Click(object sender, EventArgs e)
		{
			this.displayform("CompanyMaster");
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			this.displayform("CompanyMaster");
		}

		private void pictureBox1_Click_1(object sender, EventArgs e)
		{
			this.displayform("CompanyMaster");
		}

		private void pictureBox2_Click(object sender, EventArgs e)
		{
			this.displayform("BranchMaster");
		}

		/// <summary>
		/// A label and pictureBox7 both lead to ShiftMaster. Each dashboard entry has several
		/// controls, and each control has its own handler.
		/// </summary>
		private void label8_Click(object sender, EventArgs e)
		{
			this.displayform("ShiftMaster");
		}

		private void pictureBox7_Click(object sender, EventArgs e)
		{
			this.displayform("ShiftMaster");
		}

		private void pictureBox8_Click(object sender, EventArgs e)
		{
			this.displayform("Employee");
		}

		/// <summary>
		/// Opens the MonthlyUpdated form through the Monthly key.
		/// </summary>
		private void pictureBox9_Click(object sender, EventArgs e)
		{
			this.displayform("Monthly");
		}

		private void pictureBox1_Click_2(object sender, EventArgs e)
		{
			this.displayform("BranchMaster");
		}

		private void pictureBox3_Click(object sender, EventArgs e)
		{
			this.displayform("DepartmentMaster");
		}

		private void pictureBox2_Click_1(object sender, EventArgs e)
		{
			this.displayform("DesignationMaster");
		}

		private void pictureBox4_Click(object sender, EventArgs e)
		{
		}

		private void pictureBox14_Click(object sender, EventArgs e)
		{
			this.displayform("DesignationMaster");
		}

		/// <summary>
		/// Closes the dashboard form itself rather than opening another one.
		/// </summary>
		private void pictureBox13_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Keeps the tab control 77 pixels shorter than the form each time the selected tab
		/// changes, the same rule Load applies. For example, an 800-pixel form gives 723.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.tabControl1.Height = base.Height - 77;
		}

		private void tabPage6_Click(object sender, EventArgs e)
		{
		}

		private void pictureBox4_Click_1(object sender, EventArgs e)
		{
			this.displayform("MachineManagement");
		}

		/// <summary>
		/// Runs when the form loads, in a fixed order: start the network control, lay out the tab
		/// control and panel4, show the login dialog modally, reload the language file, patch the
		/// user table, read the user row, and reveal the logos. The login dialog blocks, so every
		/// step after it, including the lookup by Database.uid, runs only once it closes.
		/// </summary>
		private void DashBoardZK_Load(object sender, EventArgs e)
		{
			// OpenNetwork is called with 5006 on axRealSvrOcxTcp1 before the login dialog, so it
			// runs whatever the login outcome.
			this.axRealSvrOcxTcp1.OpenNetwork(5006);
			this.label4.Text = "GalreniaTimeTracker11.0";
			this.tabControl1.Height = base.Height - 77;
			Point loc = default(Point);
			// panel4 is aligned to the form's right edge and ends 85 pixels above the tab
			// control's bottom. With a 1000 by 800 form and a 200 by 100 panel, the tab control is
			// 723 high and the panel lands at (800, 723 - 100 - 85) = (800, 538).
			loc.X = base.Width - this.panel4.Width;
			loc.Y = this.tabControl1.Height - this.panel4.Height - 85;
			this.panel4.Location = loc;
			oldLogin realtimeLogin = new oldLogin();
			realtimeLogin.ShowDialog();
			// setLanguage runs again after login and reads whatever Database.language holds at
			// that point.
			this.setLanguage();
			if (Database.dbtype == "MS ACCESS")
			{
				try
				{
					// Each schema statement has its own try block, so an error from one, such as a
					// column that already exists, doesn't skip the next. Each column added is
					// followed by an update that sets it to 0 where it is null.
					AccessDataBase.InsertData("alter table mst_user add  AllowAccess  nvarchar(20)");
				}
				catch (Exception)
				{
				}
				try
				{
					AccessDataBase.InsertData("Update Mst_user set AllowAccess=0 where  AllowAccess is null");
				}
				catch (Exception)
				{
				}
				try
				{
					AccessDataBase.InsertData("alter table mst_user add  dept_per  nvarchar(20)");
				}
				catch (Exception)
				{
				}
				try
				{
					AccessDataBase.InsertData("Update Mst_user set dept_per=0 where  dept_per is null");
				}
				catch (Exception)
				{
				}
			}
			else
			{
				try
				{
					Database.ExecuteText(Database.constr, "alter table mst_user add  AllowAccess  nvarchar(20)");
				}
				catch (Exception)
				{
				}
				try
				{
					Database.ExecuteText(Database.constr, "Update Mst_user set AllowAccess=0 where  AllowAccess is null");
				}
				catch (Exception)
				{
				}
				try
				{
					// dept_per is declared as nvarchar(4000) here but as nvarchar(20) on Access.
					Database.ExecuteText(Database.constr, "alter table mst_user add  dept_per  nvarchar(4000)");
				}
				catch (Exception)
				{
				}
				try
				{
					Database.ExecuteText(Database.constr, "Update Mst_user set dept_per=0 where  dept_per is null");
				}
				catch (Exception)
				{
				}
				try
				{
					// In_out1 on mst_machineType1 is added only on the non-Access path.
					Database.ExecuteText(Database.constr, "alter table mst_machineType1 add  In_out1  nvarchar(500)");
				}
				catch (Exception)
				{
				}
			}
			// Unlike the schema statements, this lookup has no try block, so a failing query
			// propagates out of the Load handler. The non-Access path queries through
			// Database._WF_APPLICATION, whereas CheckRights uses Database.constr.
			DataTable dataTable = new DataTable();
			if (Database.dbtype == "MS ACCESS")
			{
				dataTable = AccessDataBase.GetDataTable("Select * from  Mst_user Where  User_Id=" + (Database.uid.ToString().Trim() ?? ""));
			}
			else
			{
				dataTable = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from  Mst_user Where  User_Id=" + (Database.uid.ToString().Trim() ?? ""));
			}
			if (dataTable.Rows.Count > 0 && dataTable.Rows[0]["AllowAccess"].ToString() == "0")
			{
			}
			// The logos are shown only when Program.viewlogo is exactly 1. They are the eight
			// boxes centred in the constructor.
			if (Program.viewlogo == 1)
			{
				this.pictureBox45.Visible = true;
				this.pictureBox46.Visible = true;
				this.pictureBox47.Visible = true;
				this.pictureBox48.Visible = true;
				this.pictureBox49.Visible = true;
				this.pictureBox50.Visible = true;
				this.pictureBox61.Visible = true;
				this.pictureBox51.Visible = true;
			}
		}

		private void pictureBox6_Click(object sender, EventArgs e)
		{
			this.displayform("Monthly");
		}

		private void pictureBox5_Click(object sender, EventArgs e)
		{
			this.displayform("HolidayMaster");
		}

		private void pictureBox14_Click_1(object sender, EventArgs e)
		{
			this.displayform("MailConfig");
		}

		private void pictureBox10_Click(object sender, EventArgs e)
		{
			this.displayform("Sms_Config");
		}

		private void pictureBox11_Click(object sender, EventArgs e)
		{
			this.displayform("EmployeePolicyMaster");
		}

		private void pictureBox15_Click(object sender, EventArgs e)
		{
			this.displayform("UserManager");
		}

		private void pictureBox16_Click(object sender, EventArgs e)
		{
			this.displayform("SelectModel");
		}

		private void pictureBox17_Click(object sender, EventArgs e)
		{
			this.displayform("SelectModelUploadUser");
		}

		private void panel6_Paint(object sender, PaintEventArgs e)
		{
		}

		private void pictureBox18_Click(object sender, EventArgs e)
		{
			this.displayform("DBConfig");
		}

		private void pictureBox12_Click(object sender, EventArgs e)
		{
			this.displayform("GenerateShift");
		}

		private void pictureBox13_Click_1(object sender, EventArgs e)
		{
			this.displayform("Manual_Punch");
		}

		private void pictureBox19_Click(object sender, EventArgs e)
		{
			this.displayform("ManualProcess");
		}

		private void pictureBox20_Click(object sender, EventArgs e)
		{
			// Passes SampleWelcome, a key that matches none of the branches in displayform.
			this.displayform("SampleWelcome");
		}

		private void pictureBox21_Click(object sender, EventArgs e)
		{
			this.displayform("DataTransfer");
		}

		private void pictureBox22_Click(object sender, EventArgs e)
		{
			this.displayform("UploadFromUsb");
		}

		private void tabPage7_Click(object sender, EventArgs e)
		{
		}

		private void pictureBox23_Click(object sender, EventArgs e)
		{
			this.displayform("Paysetup");
		}

		private void pictureBox24_Click(object sender, EventArgs e)
		{
			this.displayform("SalaryProcess");
		}

		private void pictureBox25_Click(object sender, EventArgs e)
		{
			this.displayform("SalaryReport");
		}

		private void pictureBox20121212_Click(object sender, EventArgs e)
		{
		}

		private void tabControl1_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Asks for confirmation. Only Yes ends the application through Application.Exit; No leaves
		/// everything open.
		/// </summary>
		private void pictureBox20_Click_1(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show("Are you sure want to Exit ?", "Exit", MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.Yes)
			{
				Application.Exit();
			}
		}

		private void pictureBox28_Click_1(object sender, EventArgs e)
		{
			this.displayform("DataManagement");
		}

		private void pictureBox9_Click_1(object sender, EventArgs e)
		{
			this.displayform("Master");
		}

		private void pictureBox29_Click(object sender, EventArgs e)
		{
		}

		private void pictureBox30_Click(object sender, EventArgs e)
		{
			this.displayform("DailyAccessReport");
		}

		private void pictureBox11_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxTimepolicyOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox7_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxShiftOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox5_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxHolidayOver_MouseLeave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The Over picture boxes open the same forms as their plain counterparts; this one opens
		/// EmployeePolicyMaster.
		/// </summary>
		private void pictureBoxTimepolicyOver_Click(object sender, EventArgs e)
		{
			this.displayform("EmployeePolicyMaster");
		}

		private void pictureBoxShiftOver_Click(object sender, EventArgs e)
		{
			this.displayform("ShiftMaster");
		}

		private void pictureBoxHolidayOver_Click(object sender, EventArgs e)
		{
			this.displayform("HolidayMaster");
		}

		private void pictureBox14_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxdatabaseover_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox10_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxsmsconfig_MouseLeave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// pictureBoxdatabaseover opens MailConfig, not DBConfig, going by the key it passes.
		/// </summary>
		private void pictureBoxdatabaseover_Click(object sender, EventArgs e)
		{
			this.displayform("MailConfig");
		}

		private void pictureBoxsmsconfig_Click(object sender, EventArgs e)
		{
			this.displayform("Sms_Config");
		}

		private void pictureBox15_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxuser_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBoxuser_Click(object sender, EventArgs e)
		{
			this.displayform("UserManager");
		}

		private void pictureBox18_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxselectdatabase_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBoxselectdatabase_Click(object sender, EventArgs e)
		{
			this.displayform("DBConfig");
		}

		private void WeeklyReport_PictureBox_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxCompanyOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBoxCompanyOver_Click(object sender, EventArgs e)
		{
			this.displayform("CompanyMaster");
		}

		private void pictureBoxbranchOver_Click(object sender, EventArgs e)
		{
			this.displayform("BranchMaster");
		}

		private void pictureBox1_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxbranchOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox3_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxDepartmentOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBoxDepartmentOver_Click(object sender, EventArgs e)
		{
			this.displayform("DepartmentMaster");
		}

		private void pictureBox2_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBoxdesignationOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBoxdesignationOver_Click(object sender, EventArgs e)
		{
			this.displayform("DesignationMaster");
		}

		private void pictureBox8_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox4_MouseHover(object sender, EventArgs e)
		{
		}

		private void datamanagementOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void datamanagementOver_Click(object sender, EventArgs e)
		{
			this.displayform("MachineManagement");
		}

		private void pictureBox21_MouseHover(object sender, EventArgs e)
		{
		}

		private void datatransferover_MouseLeave(object sender, EventArgs e)
		{
		}

		private void datatransferover_Click(object sender, EventArgs e)
		{
			this.displayform("DataTransfer");
		}

		private void pictureBox22_MouseHover(object sender, EventArgs e)
		{
		}

		private void usbconverterover_MouseLeave(object sender, EventArgs e)
		{
		}

		private void usbconverterover_Click(object sender, EventArgs e)
		{
			this.displayform("UploadFromUsb");
		}

		private void pictureBox16_MouseHover(object sender, EventArgs e)
		{
		}

		private void timezoneOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void timezoneOver_Click(object sender, EventArgs e)
		{
			this.displayform("SelectModel");
		}

		private void pictureBox17_MouseHover(object sender, EventArgs e)
		{
		}

		private void UserRightsoVer_MouseLeave(object sender, EventArgs e)
		{
		}

		private void UserRightsoVer_Click(object sender, EventArgs e)
		{
			this.displayform("SelectModelUploadUser");
		}

		private void pictureBox28_MouseHover(object sender, EventArgs e)
		{
		}

		private void HardwareManagementover_MouseLeave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// HardwareManagementover opens the HardwareManagement1 form through the DataManagement
		/// key.
		/// </summary>
		private void HardwareManagementover_Click(object sender, EventArgs e)
		{
			this.displayform("DataManagement");
		}

		private void generateShiftOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void generateShiftOver_Click(object sender, EventArgs e)
		{
			this.displayform("GenerateShift");
		}

		private void pictureBox13_MouseHover(object sender, EventArgs e)
		{
		}

		private void ManualPunchOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void ManualPunchOver_Click(object sender, EventArgs e)
		{
			this.displayform("Manual_Punch");
		}

		private void pictureBox19_MouseHover(object sender, EventArgs e)
		{
		}

		private void ProcessAttendanceOver_MouseLeave(object sender, EventArgs e)
		{
		}

		private void ProcessAttendanceOver_Click(object sender, EventArgs e)
		{
			this.displayform("ManualProcess");
		}

		private void pictureBox6_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox32_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox32_Click(object sender, EventArgs e)
		{
			this.displayform("Monthly");
		}

		private void pictureBox9_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox31_MouseLeave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// pictureBox31 opens the Master form, the same as pictureBox9_Click_1 and lblmasters.
		/// </summary>
		private void pictureBox31_Click(object sender, EventArgs e)
		{
			this.displayform("Master");
		}

		private void pictureBox29_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox29_Click_1(object sender, EventArgs e)
		{
			this.displayform("DailyAccessReport");
		}

		private void pictureBox23_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox33_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox33_Click(object sender, EventArgs e)
		{
			this.displayform("Paysetup");
		}

		private void pictureBox24_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox34_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox34_Click(object sender, EventArgs e)
		{
			this.displayform("SalaryProcess");
		}

		private void pictureBox25_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox35_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox35_Click(object sender, EventArgs e)
		{
			this.displayform("SalaryReport");
		}

		private void pictureBox30_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox12_MouseHover(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clears Database.formname, which the DBConfig branch of displayform sets, and minimizes
		/// the dashboard without closing it.
		/// </summary>
		private void pictureBox27_Click(object sender, EventArgs e)
		{
			Database.formname = "";
			base.WindowState = FormWindowState.Minimized;
		}

		private void lblchosedb_Click(object sender, EventArgs e)
		{
			this.displayform("DBConfig");
		}

		private void pictureBox37_Click(object sender, EventArgs e)
		{
			this.displayform("Daily");
		}

		private void pictureBox36_Click(object sender, EventArgs e)
		{
			this.displayform("Daily");
		}

		/// <summary>
		/// label1 opens the Daily form, while label1_Click_1 below opens LeaveMaster.
		/// </summary>
		private void label1_Click(object sender, EventArgs e)
		{
			this.displayform("Daily");
		}

		private void pictureBox37_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox36_MouseHover(object sender, EventArgs e)
		{
		}

		private void lbluser_Click(object sender, EventArgs e)
		{
			this.displayform("UserManager");
		}

		private void lblsmsconfig_Click(object sender, EventArgs e)
		{
			this.displayform("Sms_Config");
		}

		/// <summary>
		/// bldatatbase opens MailConfig, the same form as pictureBoxdatabaseover.
		/// </summary>
		private void bldatatbase_Click(object sender, EventArgs e)
		{
			this.displayform("MailConfig");
		}

		private void lblcompany_Click(object sender, EventArgs e)
		{
			this.displayform("CompanyMaster");
		}

		private void lblBranch_Click(object sender, EventArgs e)
		{
			this.displayform("BranchMaster");
		}

		private void lbldepartment_Click(object sender, EventArgs e)
		{
			this.displayform("DepartmentMaster");
		}

		private void lbldesignation_Click(object sender, EventArgs e)
		{
			this.displayform("DesignationMaster");
		}

		private void lbltimepolicy_Click(object sender, EventArgs e)
		{
			this.displayform("EmployeePolicyMaster");
		}

		private void lblholiday_Click(object sender, EventArgs e)
		{
			this.displayform("HolidayMaster");
		}

		private void lblDeviceManagement_Click(object sender, EventArgs e)
		{
			this.displayform("MachineManagement");
		}

		private void lbldatatransfer_Click(object sender, EventArgs e)
		{
			this.displayform("DataTransfer");
		}

		private void lblusbconverter_Click(object sender, EventArgs e)
		{
			this.displayform("UploadFromUsb");
		}

		/// <summary>
		/// label2 opens the HardwareManagement1 form through the DataManagement key.
		/// </summary>
		private void label2_Click(object sender, EventArgs e)
		{
			this.displayform("DataManagement");
		}

		private void lbltimezone_Click(object sender, EventArgs e)
		{
			this.displayform("SelectModel");
		}

		private void lbluserrights_Click(object sender, EventArgs e)
		{
			this.displayform("SelectModelUploadUser");
		}

		private void lblgeneratesshift_Click(object sender, EventArgs e)
		{
			this.displayform("GenerateShift");
		}

		private void lblmanuapunch_Click(object sender, EventArgs e)
		{
			this.displayform("Manual_Punch");
		}

		private void lblprocessAttendance_Click(object sender, EventArgs e)
		{
			this.displayform("ManualProcess");
		}

		private void lblmasters_Click(object sender, EventArgs e)
		{
			this.displayform("Master");
		}

		private void lblreports_Click(object sender, EventArgs e)
		{
			this.displayform("Monthly");
		}

		private void lblDailyAccessReport_Click(object sender, EventArgs e)
		{
			this.displayform("DailyAccessReport");
		}

		private void lblpaysetup_Click(object sender, EventArgs e)
		{
			this.displayform("Paysetup");
		}

		private void lblsalaryProcess_Click(object sender, EventArgs e)
		{
			this.displayform("SalaryProcess");
		}

		private void lblsalaryreport_Click(object sender, EventArgs e)
		{
			this.displayform("SalaryReport");
		}

		/// <summary>
		/// pictureBox53 and pictureBox52 both open DailyAccessActivityTH through its exact-case
		/// key.
		/// </summary>
		private void pictureBox53_Click(object sender, EventArgs e)
		{
			this.displayform("DailyAccessActivityTH");
		}

		private void pictureBox52_Click(object sender, EventArgs e)
		{
			this.displayform("DailyAccessActivityTH");
		}

		private void pictureBox53_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox52_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox54_Click(object sender, EventArgs e)
		{
			this.displayform("LeaveMaster");
		}

		private void pictureBox55_MouseHover(object sender, EventArgs e)
		{
		}

		private void pictureBox54_MouseLeave(object sender, EventArgs e)
		{
		}

		private void pictureBox55_Click(object sender, EventArgs e)
		{
			this.displayform("LeaveMaster");
		}

		/// <summary>
		/// Opens LeaveMaster, a key handled in the separate if group at the top of displayform.
		/// </summary>
		private void label1_Click_1(object sender, EventArgs e)
		{
			this.displayform("LeaveMaster");
		}
	}
}
