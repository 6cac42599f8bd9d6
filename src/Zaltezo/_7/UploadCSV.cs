/*
 * Imports an employee list from a delimited text file into mst_employee, on an Access database
 * through OleDb or a SQL Server database through SqlClient, picked by comparing Database.dbtype
 * with "MS ACCESS". The constructor empties the Temp_template staging table and tries to add
 * columns it may lack. Choosing a file loads it into GridView1 using the delimiter picked in
 * DropDownList1, then copies each grid row into Temp_template. Create Master reads the staged rows
 * back, resolves or creates department and designation ids, and looks up branch, company, office
 * time policy and shift. It inserts employees whose card number and pay code are both new and
 * deletes each inserted row from staging. The public id fields carry each row's lookups into its
 * insert, and rows left in staging are counted on linkLabel1, which shows them in the grid when
 * clicked.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Media;

namespace Zaltezo._7
{
    public partial class UploadCSV : Form
    {
     
        /// <summary>
        /// Set from the mst_Branch lookup for each staged row in btnSave_Click and joined into the
        /// employee insert text. As a public field it keeps the id of the last branch resolved
        /// after a save.
        /// </summary>
        public int Branchid;

        /// <summary>
        /// Runs when the form is created, before Load, so staging is emptied and reshaped once per
        /// form instance and not again each time a file is chosen.
        /// </summary>
        public UploadCSV()
        {
            InitializeComponent();
            // LoadDataIntoGridView compares this text with ","; that exact text splits on commas,
            // and any other text, the semicolon included, splits on semicolons.
            DropDownList1.Text = ",";

            // Only the exact string "MS ACCESS" takes the OleDb statements; every other value of
            // Database.dbtype runs the SQL Server statements in the else branch.
            if (Database.dbtype == "MS ACCESS")
            {
                // Removes staged rows left by an earlier import, so the not-inserted count after a
                // save covers only this form's file.
                String batch = "Delete From Temp_template";
                AccessDataBase.InsertData(batch);
                // Each ALTER has its own try with an empty catch, so if one call throws, for
                // example because the column already exists, the statements after it are still
                // attempted.
                try
                {
                    AccessDataBase.InsertData("Alter   table Temp_template  Add DateofBirth Datetime ,ShiftStartDate Datetime");
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // This statement changes mst_employee, not the staging table, because the
                    // employee insert in btnSave_Click writes a DateofBirth value into it.
                    AccessDataBase.InsertData("Alter   table mst_employee   Add DateofBirth Datetime");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    // TZ1 to TZ4 and the two validity dates go in one statement; TZ5 is added
                    // separately below, so it is still tried when this statement throws.
                    AccessDataBase.InsertData("Alter   table Temp_template  Add TZ1 int,TZ2 int ,TZ3 int ,TZ4 int ,Validitystart datetime,Validityend datetime");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    AccessDataBase.InsertData("Alter   table Temp_template  Add TZ5 int");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    // cardno1 is staged as up to 10 characters; TemplateValues fills it from grid
                    // cell 4, trimmed.
                    AccessDataBase.InsertData("Alter   table Temp_template    Add cardno1 varchar(10)");
                }
                catch (Exception ex)
                {
                }
             
                try
                {
                    // The Access path sizes EmailAddress at 255 characters, while the SQL Server
                    // path below uses 5000.
                    AccessDataBase.InsertData("Alter   table Temp_template  Add EmailAddress varchar(255)");
                }
                catch (Exception ex)
                {
                }

                try
                {
                    AccessDataBase.InsertData("Alter  table  Temp_template add Phoneno varchar(50)");
                }
                catch (Exception ex)
                {
                }

            }
            else
            {
                // Truncate plays the same part on SQL Server as the Delete on Access: staging
                // starts empty for this form.
                Database.ExecuteText(Database._WF_APPLICATION, "Truncate  Table  Dbo.Temp_template");

                try
                {
                    // Same schema steps as the Access branch, issued through Database.ExecuteText
                    // on the _WF_APPLICATION connection, each in its own try so a failing ALTER
                    // does not stop the rest.
                    Database.ExecuteText(Database._WF_APPLICATION, "Alter   table Temp_template  Add DateofBirth Datetime ,ShiftStartDate Datetime");
                }
                catch (Exception ex)
                {
                }

                try
                {
                    Database.ExecuteText(Database._WF_APPLICATION, "Alter   table mst_employee   Add DateofBirth Datetime");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    Database.ExecuteText(Database._WF_APPLICATION, "Alter   table Temp_template  Add TZ1 int,TZ2 int ,TZ3 int ,TZ4 int ,Validitystart datetime,Validityend datetime");

                } catch (Exception ex) {

                }
                try
                {
                    Database.ExecuteText(Database._WF_APPLICATION, "Alter   table Temp_template  Add TZ5 int");
                }
                catch (Exception ex)
                {
                }
                try
                {
                    Database.ExecuteText(Database._WF_APPLICATION, "Alter   table Temp_template    Add cardno1 varchar(10)");
                }
                catch (Exception ex)
                {
                }
            
                try
                {
                    Database.ExecuteText(Database._WF_APPLICATION, "Alter   table Temp_template  Add EmailAddress varchar(5000)");
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // The schema-qualified Dbo.Temp_template names the same staging table the
                    // other statements reach unqualified.
                    Database.ExecuteText(Database._WF_APPLICATION, "Alter  table  Dbo.Temp_template add Phoneno varchar(50)");
                }
                catch (Exception ex)
                {
                }

            }
            
        }

        /// <summary>
        /// Shared by btnChooseFile_Click, which shows it and sets its filter, and
        /// LoadDataIntoGridView, which opens the file named by its FileName; a new file choice
        /// replaces what the loader reads.
        /// </summary>
        OpenFileDialog o = new OpenFileDialog();

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }
      
        int ID = 0;
        /// <summary>
        /// These hold the ids resolved for the staged row being processed; each lookup overwrites
        /// them before the employee insert joins them into its SQL text, so after a save they hold
        /// the last row's values.
        /// </summary>
        public int deptid = 0;
        public int degig_id = 0;
        public int cid = 0;
       
        /// <summary>
        /// Falls back to 1 whenever no office time policy matches the staged name, without any
        /// message.
        /// </summary>
        public int PolicyId = 0;
       
        /// <summary>
        /// Reads the current user's Mst_user row and closes the form unless its per column lists
        /// form id 8 among comma-separated ids. When no user row is found nothing is checked and
        /// the form stays open.
        /// </summary>
        private void CheckRights()
        {
            DataTable dtrights = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + (Database.uid.ToString()+ "").Trim() + "");
            if (dtrights.Rows.Count > 0)
            {
                string entry = "";
                // 8 is the id this form looks for in the user's rights list.
                int formid = 8;
                bool hasRight = false;

                string rights = dtrights.Rows[0]["per"].ToString();
                // Each id is compared, the last one after the loop, so "2,8," and "2,8" both
                // grant access. An empty entry, as in "2,,8,", makes Convert.ToInt32 throw.
                for (int i = 0; i < rights.Length; i++)
                {
                    var c = rights[i];

                    if (c.ToString() == ",")
                    {
                        if (formid == System.Convert.ToInt32(entry))
                        {
                            hasRight = true;

                        }
                        entry = "";

                    }
                    else
                    {
                        // Each character is trimmed on its own, so spaces anywhere in the list are
                        // dropped: " 8 ," builds the entry "8" and matches.
                        entry = entry + c.ToString().Trim();
                    }

                }
                // The length test skips the final compare when the list ends with a comma, since
                // entry was reset there: "3,8," matches at the last comma and leaves entry empty.
                if (entry.Length > 0 && formid == System.Convert.ToInt32(entry))
                {
                    hasRight = true;
                }
                if (hasRight)
                {

                }
                else
                {

                    // A user without the right sees no message; the form simply closes.
                    this.Close();
                }

            }
        }

        /// <summary>
        /// Loads Language\&lt;name&gt;.xml beside the entry assembly, where &lt;name&gt; is
        /// Database.language trimmed, and takes the first row of its UploadCSV table as captions
        /// keyed by control name. Any exception, such as a missing file, table or column, is
        /// swallowed, so captions set before the failure keep their new text and the rest keep the
        /// designer's.
        /// </summary>
        private void SetLanguage()
        {
            try
            {
                string language = Database.language.ToString().Trim();
                string xmlFilePath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), @"Language\" + language + ".xml");
                System.Xml.XmlTextReader xmlreader = new System.Xml.XmlTextReader(xmlFilePath);
                // A null XmlResolver stops the reader from fetching external resources that the
                // language file refers to.
                xmlreader.XmlResolver = null;
                DataSet ds = new DataSet();
                ds.ReadXml(xmlreader);
                xmlreader.Close();
                // Only checks that some table was read; a file without an UploadCSV table makes
                // the next line throw a NullReferenceException, which the empty catch swallows.
                if (ds.Tables.Count != 0)
                {
                    // lblTitle is a GroupBox, so this text becomes the caption of the group around
                    // the grid.
                    lblTitle.Text = ds.Tables["UploadCSV"].Rows[0]["lblTitle"].ToString();
                    lblFile.Text = ds.Tables["UploadCSV"].Rows[0]["lblFile"].ToString();
                    lblChoseFile.Text = ds.Tables["UploadCSV"].Rows[0]["lblChoseFile"].ToString();
                    
                    btnChooseFile.Text = ds.Tables["UploadCSV"].Rows[0]["btnChooseFile"].ToString();
                    btn_Upload.Text = ds.Tables["UploadCSV"].Rows[0]["btn_Upload"].ToString();
                    btnSave.Text = ds.Tables["UploadCSV"].Rows[0]["btnSave"].ToString();
                    button1.Text = ds.Tables["UploadCSV"].Rows[0]["button1"].ToString();
                    btnClose.Text = ds.Tables["UploadCSV"].Rows[0]["btnClose"].ToString();


                }
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Before closing, copies department, designation, company and branch names onto each
        /// mst_employee row that joins to them, so the name columns agree with the ids the import
        /// wrote. It then runs button4_Click on a new Employee instance, closes the form and sets
        /// Database.index to 9.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            if (Database.dbtype == "MS ACCESS")
            {
                // All four updates share one try, so if one throws, the updates after it are
                // skipped and the form still closes.
                try
                {
                    // Access takes the UPDATE ... INNER JOIN ... SET form; the SQL Server branch
                    // below gets the same effect with UPDATE ... FROM ... JOIN.
                    AccessDataBase.InsertData("     UPDATE Mst_employee INNER JOIN Mst_department  ON Mst_employee.deptid = Mst_department.deptid SET Mst_employee.Dept_Names = Mst_department.dept_name ");
                    AccessDataBase.InsertData("     UPDATE Mst_employee INNER JOIN Mst_designation  ON Mst_employee.desigid = Mst_designation.desigid SET Mst_employee.Desig_names = Mst_designation.desig_name  ");
                    AccessDataBase.InsertData("     UPDATE Mst_employee INNER JOIN mst_company  ON Mst_employee.companyid = mst_company.companyid SET Mst_employee.CompanyNames = mst_company.CompanyName ");
                    AccessDataBase.InsertData("     UPDATE Mst_employee INNER JOIN mst_branch  ON Mst_employee.Branchid = mst_branch.Branchid SET Mst_employee.Branch_Names = mst_branch.Branch_name  ");
                }
                catch (Exception ex)
                {
                }

            }
            else
            {
                try
                {

                    Database.ExecuteText(Database._WF_APPLICATION, "Update   Mst_employee  set       Dept_Names = dept.Dept_Name  from Mst_employee emp  INNER JOIN  Mst_department dept on emp.deptid=dept.deptid ");
                    Database.ExecuteText(Database._WF_APPLICATION, " Update   Mst_employee  set       desig_names = dept.desig_name  from Mst_employee emp  INNER JOIN  Mst_designation dept on emp.desigid=dept.desigid  ");
                    Database.ExecuteText(Database._WF_APPLICATION, "Update   Mst_employee  set       CompanyNames = dept.CompanyName  from Mst_employee emp  INNER JOIN  mst_company dept on emp.companyid=dept.companyid ");
                    Database.ExecuteText(Database._WF_APPLICATION, " Update   Mst_employee  set       Branch_Names = dept.Branch_Name  from Mst_employee emp  INNER JOIN  mst_branch dept on emp.Branchid=dept.Branchid  ");
                }
                catch (Exception ex)
                {
                }
            }
            
            try
            {
                Database.formname = "";
                try
                {
                     // The Employee instance is created only to run its button4_Click; it is never
                     // shown, and any exception from the call is ignored so the form still closes.
                     Employee ss = new Employee();
                     ss.button4_Click(null, null);
                }
                catch (Exception ex)
                {
                }               
                this.Close();
            }

            catch(Exception ex) {
            } 
            // Close does not leave the method, so this assignment still runs after the form has
            // been closed.
            Database.index = 9;
            
           
        }

        private void BindData(string filePath)
        {
            DataTable dtCsv = new DataTable();
            string[] Lines = File.ReadAllLines(filePath);
            if (Lines.Length > 0)
            {
                string firstLine = Lines[0];
                // Header names become column names and must be distinct: two equal names make
                // Columns.Add throw a DuplicateNameException. The header line keeps any quotes it
                // has.
                string[] Cols = firstLine.Split(new char[] { ',' });
                
                foreach (string csvcols in Cols)
                {
                    DataColumn datacolumn = new DataColumn(csvcols);              
                    dtCsv.Columns.Add(datacolumn);
                    
                }
                for (int i = 1; i < Lines.Length; i++)
                {
                    // Quotes are removed before splitting, so a quoted field holding a comma still
                    // splits: the line "a,b",c becomes the three fields a, b and c.
                    Lines[i] = Lines[i].Replace("\"", "");
                    string[] rows = Lines[i].Split(new char[] { ',' });
                    DataRow datarow = dtCsv.NewRow();
                    int k = 0;
                    foreach (string csvdat in Cols)
                    {
                        // Fields fill the columns in header order: field k goes to the column
                        // named by header k.
                        datarow[csvdat] = rows[k++];
                    }
                    dtCsv.Rows.Add(datarow); 
                }                               
            }
             // With no data rows the grid keeps whatever data source it already had.
             if (dtCsv.Rows.Count > 0)
            {
                          
                GridView1.DataSource = dtCsv;
            }
            
        }

        /// <summary>
        /// Cancelling the dialog leaves the file label empty and loads nothing. Errors while
        /// loading close the wait form and are shown.
        /// </summary>
        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            WaitForm W1 = null;
            try
            {
                lblChoseFile.Text = "";
                // Offers csv files first and all files second; the chosen file's extension is not
                // checked afterwards.
                o.Filter = "csv|*.csv|All|*.*";
                if (o.ShowDialog() == DialogResult.OK)
                {
                    // SafeFileName gives the name without its folder for display; the full path
                    // stays in o.FileName for the loader.
                    lblChoseFile.Text = o.SafeFileName ?? "";
                }
                else
                {
                    return;
                }
                // Shown modelessly, so the load below runs on the same thread while it is on
                // screen.
                W1 = new WaitForm();
                W1.Show();
								
                LoadDataIntoGridView("");
                
                W1.Close();
                
                Database.formname = "";
            }
            catch (Exception ex)
            {
                if (W1 != null) W1.Close();
                MessageBox.Show(ex.Message);
            }
        }
        
        
        /// <summary>
        /// Reads the chosen file with a StreamReader: the first line gives column names, and each
        /// later line is split on the chosen delimiter and kept only when its field count equals
        /// the header's. The grid is then bound and FillDataInTemp stages its rows. An empty file
        /// makes ReadLine return null, and the Split throws a NullReferenceException, which
        /// btnChooseFile_Click shows.
        /// </summary>
        private void LoadDataIntoGridView(string filename) {
            // The path is the full FileName of the shared dialog o, set by btnChooseFile_Click
            // just before this call.
            String FileNames = o.FileName;
            String FilnaemDisplay = FileNames;

            // The using block disposes the reader only after binding and staging are done, so the
            // file stays open through FillDataInTemp.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(FilnaemDisplay))
            {
            string line = sr.ReadLine();
            string[] value;

            DataTable dt = new DataTable();
            DataRow row;
            string selectvalue = DropDownList1.Text;

            if (selectvalue == ",")
            {
                value = line.Split(',');
            }
            else
            {
                value = line.Split(';');
            }
            // Header fields become column names as they are, quotes and spaces included; a
            // repeated name throws a DuplicateNameException.
            foreach (string dc in value)
            {
                dt.Columns.Add(new DataColumn(dc));
            }
            
            String text = "";
            // Reading stops at EndOfStream; a trailing empty line splits into one empty field and
            // is dropped by the count check unless the header has one column.
            while (!sr.EndOfStream)
            {
                text = "";
                if (selectvalue == ",")
                {
                    value = sr.ReadLine().Split(',');
                }
                else
                {
                    value = sr.ReadLine().Split(';');
                }

                // Only field 0 gets quote handling: a first field that starts with a quote and is
                // longer than two characters loses its first character, so "Ann (four characters)
                // becomes Ann. Later fields keep their quotes.
                if (value[0].ToString().StartsWith("\""))
                {
                    if (value[0].ToString().Length > 2)
                    {
                      
                        text = value[0].ToString().Substring(1, value[0].ToString().Length - 1);
                    }
                    
                }
                // Lines whose field count differs from the header are dropped without a message,
                // so a delimiter inside a field or a missing trailing field removes the whole
                // line: with 24 header columns, a 23-field line is skipped.
                if ((value.Length == dt.Columns.Count))
                {
                    // text is reset at the start of each line, so a stripped value only replaces
                    // field 0 of the line it came from.
                    if (text.Length > 1)
                    {
                        value[0] = text;
                        text = "";
                    }
                    row = dt.NewRow();
                    // ItemArray assigns fields to columns by position; an array longer than the
                    // column count would throw, and the count check above keeps the two equal.
                    row.ItemArray = value;
                    dt.Rows.Add(row);
                }
            }   
            
                GridView1.DataSource = dt;
            // Staging runs straight after binding because FillDataInTemp reads the grid rows, not
            // dt.
            FillDataInTemp();
            }
        }


        /// <summary>
        /// Copies every grid row into Temp_template. The grid is read by column position, not by
        /// header name, so the CSV columns must follow the template order described at
        /// TemplateValues. A row that throws is shown to the user with its number and is absent
        /// from staging.
        /// </summary>
        private void FillDataInTemp() {         

            // Rows.Count covers only data rows, since the designer sets AllowUserToAddRows to
            // false, so no blank new-row is staged.
            for (int i = 0; i <= GridView1.Rows.Count - 1; i++)
            {
                if (GridView1.Rows[i].Cells[0].ToString().Length > 0)
                {
                    try
                     {
                        String tz4;
                        // Fewer than 17 columns makes Cells[16] throw, as does a null value; the
                        // catch turns either into an empty tz4 instead of failing the row here.
                        try
                        {
                            // tz4 goes to TemplateValues, which places it in the CompanyName
                            // column of the staging insert.
                            tz4 = GridView1.Rows[i].Cells[16].Value.ToString();
                        }
                        catch (Exception ex)
                        {
                            tz4 = "";
                        }

                        if (Database.dbtype == "MS ACCESS")
                        {
                             // Cell 11 feeds DateofBirth. "&nbsp;" text is removed, values longer
                             // than three characters pass unchanged, and shorter ones, the empty
                             // string included, become 01/01/1990.
                             string date = GridView1.Rows[i].Cells[11].Value.ToString().Replace("&nbsp;", "");

                             if (date.Length > 3)
                            {
                             
                            }
                            else
                            {
                                date = "01/01/1990";
                            }


                            // OleDb binds ? placeholders by position, so the 24 values from
                            // TemplateValues must follow this column list exactly.
                            string selectcmd = "Insert into Temp_template(EmployeeName,FatherName,Paycode,CardNo,EmailAddress,phoneno,Department,Designation,BranchName,OfficeTimePolicy,ShiftStartDate,ShiftCode,WeeklyOff,CompanyName,DateofBirth,Dateofjoin,cardno1,TZ1,TZ2,TZ3,TZ4,TZ5,Validitystart,Validityend) Values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                            ExecuteAccess(selectcmd, TemplateValues(i, tz4, date));
                        }
                        else
                        {
                            // Same DateofBirth rule as the Access branch: three characters or
                            // fewer become 01/01/1990.
                            string date = GridView1.Rows[i].Cells[11].Value.ToString().Replace("&nbsp;", "");

                            if (date.Length > 3)
                            {
                             
                            }
                            else
                            {
                                date = "01/01/1990";
                            }

                            // The names @p0 to @p23 match ExecuteSql, which names each value @p
                            // plus its index in the values array.
                            ExecuteSql("Insert into dbo.Temp_template(EmployeeName,FatherName,Paycode,CardNo,EmailAddress,phoneno,Department,Designation,BranchName,OfficeTimePolicy,ShiftStartDate,ShiftCode,WeeklyOff,CompanyName,DateofBirth,Dateofjoin,cardno1,TZ1,TZ2,TZ3,TZ4,TZ5,Validitystart,Validityend) Values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23)", TemplateValues(i, tz4, date));
                        }
                    }
                    catch (Exception ex)
                    {
                        // i + 1 turns the zero-based index into a one-based row number: the third
                        // grid row reports Row 3.
                        MessageBox.Show("Message: Row " + (i + 1) + " Not Insert: " + ex.Message);
                    }
                }
                              
            }
        }

        /// <summary>
        /// Left-pads with zeros up to maxlength and appends the trimmed value: "123" with 8 gives
        /// "00000123". The pad count uses the length before trimming; a value at or over maxlength
        /// gets no zeros, and a null sVal throws a NullReferenceException.
        /// </summary>
        private string sReplicate(string sVal, int maxlength)
        {
            int rlcnt=0;
            string strpl = "";
            string cardformat = "";
            rlcnt = maxlength - sVal.ToString().Length;

                        for(int k=0;k<rlcnt;k++)
                        {
                            strpl = strpl + "0";
                        }
                        cardformat = strpl + sVal.ToString().Trim();
            return cardformat;
        }
        
        /// <summary>
        /// Moves staged rows into mst_employee. For each row it resolves department and designation
        /// ids, creating missing ones, and requires an existing branch and shift. It then inserts
        /// the employee unless the padded card number or the pay code already exists, and deletes
        /// the staged row by card number. A missing branch or shift, or on Access a missing
        /// company, shows a message and ends the method, leaving that row and all later rows
        /// staged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
             // Shown before any database work; it is closed before each early-return message,
             // closed at the end of the Access path and hidden at the end of the SQL Server path.
             WaitForm W1 = new WaitForm(); W1.Show();

            if (Database.dbtype == "MS ACCESS")
            {
                OleDbConnection connn = new OleDbConnection(Database._WF_APPLICATION);

                if (connn.State == ConnectionState.Open)
                {
                    connn.Close();
                }
                // If Open throws, the catch disposes the connection, sets the connection string
                // again and opens once more; an exception from that second Open leaves the handler
                // uncaught.
                try
                {
                    connn.Open();
                }
                catch (Exception ex)
                {
                    connn.Dispose();
                    connn.ConnectionString = Database._WF_APPLICATION;
                    connn.Open();
                }

                // Format returns the dates as MM/dd/yyyy text, so the employee insert below passes
                // dates to Access as strings.
                DataTable temp_Employee = AccessDataBase.GetDataTable("Select [EmployeeName] ,[FatherName] ,[Paycode] ,[CardNo]  ,[Email]  ,[Department] ,[Designation]  ,[BranchName]  ,[OfficeTimePolicy]  ,Format(DateofJoin,'MM/dd/yyyy') as DateofJoin  ,[ShiftCode] ,[WeeklyOff] ,[CompanyName] ,[Phoneno] ,[cardno1] ,Format(DateofBirth,'MM/dd/yyyy') as [DateofBirth]  ,Format(ShiftStartDate,'MM/dd/yyyy') as [ShiftStartDate] ,[EmailAddress],TZ1,TZ2,TZ3,TZ4,TZ5, Format(Validitystart,'MM/dd/yyyy') as Validitystart, Format(Validityend,'MM/dd/yyyy') as Validityend from Temp_template");

                // With no staged rows the loop and the linkLabel update are skipped, but the
                // Master Created message still shows.
                if (temp_Employee.Rows.Count > 0)
                {


                    for (int j = 0; j <= temp_Employee.Rows.Count - 1; j++)
                    {
                        // The connection is closed at the end of each row, so it is reopened here
                        // at the start of the next.
                        if (connn.State == ConnectionState.Closed)
                        {
                            connn.Open();
                        }
                        try
                        {

                            // Departments are matched by exact name after removing "&nbsp;";
                            // unlike designation and branch names, the department name is not
                            // trimmed.
                            OleDbCommand cmdemp = new OleDbCommand("Select * from Mst_Department where Dept_Name=?", connn);
                            cmdemp.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Department"].ToString().Replace("&nbsp;", ""));
                            OleDbDataReader dr_emplloyee = cmdemp.ExecuteReader();
                            if (dr_emplloyee.Read()) {
                                deptid = System.Convert.ToInt32(dr_emplloyee["Deptid"].ToString());
                            } else {
                                // A missing department is inserted, and its id is then read back
                                // as the largest deptid in the table.
                                OleDbCommand cmd2 = new OleDbCommand("insert into Mst_Department(Dept_Name) values(?)", connn);
                                cmd2.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Department"].ToString().Replace("&nbsp;",""));
                                cmd2.ExecuteReader();

                                OleDbCommand cmd5 = new OleDbCommand("select max(deptid) as deptid from Mst_Department", connn);
                                OleDbDataReader dr5 = null;
                                dr5 = cmd5.ExecuteReader();
                                try
                                {
                                    deptid = System.Convert.ToInt32(dr5["deptid"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    // If reading the max row throws, deptid falls back to 1 and
                                    // the department is looked up again by name; a match replaces
                                    // the 1 with its real id.
                                    deptid = 1;


                                    OleDbCommand cmd6 = new OleDbCommand("Select * from Mst_Department where Dept_Name=?", connn);
                                    cmd6.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Department"].ToString().Replace("&nbsp;", ""));
                                    OleDbDataReader dr6 = cmd6.ExecuteReader();
                                    if (dr6.Read())
                                    {
                                        deptid = System.Convert.ToInt32(dr6["Deptid"].ToString());
                                    }
                                }

                            }

                            OleDbCommand cmd = new OleDbCommand("Select * from Mst_Designation where Desig_name=?", connn);
                            cmd.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Designation"].ToString().Replace("&nbsp;","").Trim());
                            OleDbDataReader dr1 = cmd.ExecuteReader();
                            // Designations follow the same find-or-create steps as departments,
                            // with the name trimmed before the lookup.
                            if (dr1.Read())
                            {
                                degig_id = System.Convert.ToInt32(dr1["Desigid"].ToString());
                            } else {
                                
                                OleDbCommand cmd3 = new OleDbCommand("insert into Mst_Designation(Desig_name) values(?)", connn);
                                cmd3.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Designation"].ToString().Replace("&nbsp;;","").Trim());
                                cmd3.ExecuteReader();

                                OleDbCommand cmd4 = new OleDbCommand("select max(desigid) as desigid from mst_Designation", connn);
                                OleDbDataReader dr4 = cmd4.ExecuteReader();
                                if (dr4.HasRows) {
                                    try
                                    {
                                        degig_id = System.Convert.ToInt32(dr4["desigid"].ToString());
                                    }
                                    catch (Exception ex)
                                    {
                                        // As with departments, a failed read of the max id sets 1
                                        // and then retries the lookup by name, which replaces the
                                        // 1 when the designation is found.
                                        degig_id = 1;

                                        OleDbCommand cmd_d = new OleDbCommand("Select * from Mst_Designation where Desig_name=?", connn);
                                        cmd_d.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Designation"].ToString().Replace("&nbsp;","").Trim());
                                        OleDbDataReader dr1_d = cmd_d.ExecuteReader();
                                        if (dr1_d.Read())
                                        {
                                            degig_id = System.Convert.ToInt32(dr1_d["Desigid"].ToString());
                                        }

                                    }
                                }
                                dr4 = null;
                            }

                            // Branches must already exist; unlike departments and designations, a
                            // missing branch is never created here.
                            OleDbCommand cmd1 = new OleDbCommand("select * from mst_Branch where Branch_name=?", connn);
                            cmd1.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Branchname"].ToString().Replace("&nbsp;","").Trim());
                            OleDbDataReader dr2 = cmd1.ExecuteReader();

                            if (dr2.Read())
                            {
                                Branchid = System.Convert.ToInt32(dr2["Branchid"].ToString());
                            }
                            else
                            {
                                // return ends the whole import: this row and every later one stay
                                // in Temp_template, linkLabel1 is not updated and the queued shift
                                // updates are not run.
                                W1.Close();
                                // Database.language picks the message text: the two Chinese names
                                // must match exactly, and any other value gets English.
                                if (Database.language.ToString() == "Simplified Chinese")
                                {
                                    
                                    MessageBox.Show("消息：找不到分支：  " + temp_Employee.Rows[j]["Branchname"].ToString() + "");
                                }
                                else if (Database.language.ToString() == "Traditional Chinese")
                                {
                                    
                                    MessageBox.Show("消息：找不到分支： " + temp_Employee.Rows[j]["Branchname"].ToString() + "");
                                }
                                else
                                {

                                    MessageBox.Show("Message: Branch Not Found:  " + temp_Employee.Rows[j]["Branchname"].ToString() + "");
                                }
                                return;
                            }


                            OleDbCommand cmdcom = new OleDbCommand("select * from mst_company where Companyname=?", connn);
                            cmdcom.Parameters.AddWithValue("?", temp_Employee.Rows[j]["CompanyName"].ToString().Replace("&nbsp;","").Trim());
                            OleDbDataReader dr3 = cmdcom.ExecuteReader();


                            if (dr3.Read())
                            {
                                cid = System.Convert.ToInt32(dr3["CompanyID"].ToString());
                            }
                            else
                            {
                                // On Access a missing company sets cid to 1 and then ends the
                                // import; the SQL Server path keeps company 1 and goes on.
                                cid = 1;
                                W1.Close();
                                if (Database.language.ToString() == "Simplified Chinese")
                                {
                                    
                                    MessageBox.Show("消息：找不到公司：  " + temp_Employee.Rows[j]["CompanyName"].ToString() + "");
                                }
                                else if (Database.language.ToString() == "Traditional Chinese")
                                {                                    
                                    MessageBox.Show("消息：找不到公司：  " + temp_Employee.Rows[j]["CompanyName"].ToString() + "");
                                }
                                else
                                {
                                    
                                    MessageBox.Show("Message: Company  Not Found:  " + temp_Employee.Rows[j]["CompanyName"].ToString() + "");
                                }
                                return;
                            }

                            OleDbCommand cmd7 = new OleDbCommand("select * from Mst_EmpOfficeTime where OfficeTimePolicyName=?", connn);
                            cmd7.Parameters.AddWithValue("?", temp_Employee.Rows[j]["OfficeTimePolicy"].ToString().Replace("&nbsp;","").Trim());
                            OleDbDataReader dr7 = cmd7.ExecuteReader();

                            if (dr7.Read())
                            {
                                PolicyId = System.Convert.ToInt32(dr7["OTimePoliceId"].ToString());
                            }
                            else
                            {
                                // An unmatched office time policy name gives policy 1 with no
                                // message.
                                PolicyId = 1;

                            }

                            // Exceptions from the shift lookup onward are swallowed by the empty
                            // catch below, while exceptions in the earlier lookups reach the outer
                            // catch, which shows them.
                            try
                            {
                                // GetAccessTable opens its own connection for this lookup,
                                // separate from connn.
                                DataTable shift = GetAccessTable("select * from mst_shift Where ShiftCode=?", temp_Employee.Rows[j]["ShiftCode"].ToString().Replace("&nbsp;",""));
                                string shid = "0";
                                if (shift.Rows.Count > 0)
                                {
                                    shid = shift.Rows[0]["ShiftId"].ToString();
                                }
                                else {
                                    W1.Close();
                                    if (Database.language.ToString() == "Simplified Chinese")
                                    {
                                        
                                        MessageBox.Show("消息：请先创建班次");
                                    }
                                    else if (Database.language.ToString() == "Traditional Chinese")
                                    {
                                        
                                        MessageBox.Show("消息：請先創建班次");
                                    }
                                    else
                                    {
                                        
                                        MessageBox.Show("Message: Please check Shift");
                                    }
                                    return;

                                }
                                
                                // A row is inserted only when neither the card number padded to 8
                                // digits nor the pay code exists yet: card 4521 is checked as
                                // 00004521. A match leaves the staged row in Temp_template, so it
                                // is counted as not inserted.
                                DataTable empcheck = GetAccessTable("select * from mst_employee where Cardno=? or   empcode=?", sReplicate(temp_Employee.Rows[j]["CardNo"].ToString().Trim(),8), temp_Employee.Rows[j]["PayCode"].ToString());
                                if (empcheck.Rows.Count > 0)
                                {
                                }
                                else
                                {



                                    // An exception from the insert is swallowed; the staged row is
                                    // then not deleted and shows up in the not-inserted count.
                                    try
                                    {
                                        // The resolved ids and shift id are joined into the SQL
                                        // text, while 20 values go as positional ? parameters in
                                        // the order added below; cdays is written as 0, ReginDate
                                        // as an empty string and isautoshift as 0.
                                        OleDbCommand cmdempmst = new OleDbCommand("Insert into mst_employee(empname,Fathername,empcode,cardno,Companyid,deptid,desigid,Branchid,OTimePoliceId,Shiftid,shiftcode,cdays,ShiftStartDate,DateOfJoin,ReginDate,pwd,firstoffday,isautoshift,PhoneNo,DateofBirth,EmailAddress,cardno1,weektimeZone,weektimeZone2,weektimeZone3,weektimeZone4,weektimeZone5,Validitystart,Validityend) values(?,?,?,?," + cid + "," + deptid + "," + degig_id + "," + Branchid + "," + PolicyId + "," + shid.Replace("&nbsp;","") + ",?,0,?,?,'',?,?,0,?,?,?,?,?,?,?,?,?,?,?)", connn);
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["EmployeeName"].ToString().Replace("&nbsp;",""));
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["FatherName"].ToString().Replace("&nbsp;",""));
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["PayCode"].ToString().Replace("&nbsp;","").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", sReplicate(temp_Employee.Rows[j]["CardNo"].ToString(),8).Replace("&nbsp;","").Trim());
                                        // On Access the shift code is padded to 3 digits with
                                        // sReplicate1, so 7 is stored as 007; the SQL Server path
                                        // stores it as read.
                                        cmdempmst.Parameters.AddWithValue("?", sReplicate1(temp_Employee.Rows[j]["ShiftCode"].ToString().Replace("&nbsp;", ""),3));
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["ShiftStartDate"].ToString().Replace("&nbsp;", ""));
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["DateOfJoin"].ToString().Replace("&nbsp;",""));
                                        // The pay code is added a second time as the pwd value.
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["PayCode"].ToString().Replace("&nbsp;","").Trim());
                                        // The staged WeeklyOFF value is written into firstoffday.
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["WeeklyOFF"].ToString().Trim().Replace("&nbsp;",""));
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Phoneno"].ToString());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["DateofBirth"].ToString().Replace("&nbsp;",""));
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["EmailAddress"].ToString().Replace("&nbsp;","").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["cardno1"].ToString().Replace("&nbsp;","").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["TZ1"].ToString().Replace("&nbsp;", "").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["TZ2"].ToString().Replace("&nbsp;", "").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["TZ3"].ToString().Replace("&nbsp;", "").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["TZ4"].ToString().Replace("&nbsp;", "").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["TZ5"].ToString().Replace("&nbsp;", "").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Validitystart"].ToString().Replace("&nbsp;", "").Trim());
                                        cmdempmst.Parameters.AddWithValue("?", temp_Employee.Rows[j]["Validityend"].ToString().Replace("&nbsp;", "").Trim());
                                        cmdempmst.ExecuteReader();

                                        // CardNo read back from staging was already padded by
                                        // TemplateValues, so it matches the stored card number
                                        // without padding again.
                                        ExecuteAccess("Delete from  Temp_template where cardno=?", temp_Employee.Rows[j]["CardNo"].ToString().Replace("&nbsp;",""));

                                        try
                                        {
                                            string shiftcode = "";

                                            DataTable dtshift = AccessDataBase.GetDataTable("select * from Mst_Shift");
                                            if (dtshift.Rows.Count > 0)
                                            {
                                                shiftcode = sReplicate1(dtshift.Rows[0]["ShiftCode"].ToString().Trim(), 3);
                                            }
                                            else
                                            {

                                                shiftcode = "001";
                                            }

                                            string QueryForShift = "";
                                            // Each ' in the pay code is doubled because this
                                            // statement is built as plain text and sent later in
                                            // one batch.
                                            QueryForShift = "update  [Mst_Employee]  set  [ShiftType]='Fixed',[ShiftPatternId]='',[IsAutoShift]='False',[Auto_Shifts]='',[SecondOffDayType]='None',[SecondOffDay]='None',[HalfDayShiftId]=0,[SecondWeekOffDays]='',[ShiftRemaindays]=0,[CDays]=7,[HalfDayShiftCode]='None'  where empcode='" + temp_Employee.Rows[j]["PayCode"].ToString().Replace("&nbsp;","").Replace("'", "''") + "'";
                                            // Queued instead of run now; the batch goes to
                                            // AccessDataBase.ExecuteBatchUpdate after the loop, so
                                            // an early return leaves it unsent.
                                            queries.Add(QueryForShift);
                                        }
                                        catch (Exception esare)
                                        {
                                            MessageBox.Show(esare.ToString());
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                }
                                dr_emplloyee = null;
                                dr1 = null;
                                dr2 = null;
                                dr3 = null;
                                dr7 = null;
                            }
                            catch (Exception ex)
                            { }
                            // Closing after each row pairs with the reopen at the top of the loop.
                            connn.Close();
                        }
                        catch (Exception exe)
                        {
                            // Reached by exceptions from the department to policy lookups; the
                            // full exception text is shown, the row stays staged and the loop
                            // moves on to the next row.
                            connn.Close();
                            MessageBox.Show(exe.ToString());
                        }

                    }

                    // What remains in staging after the loop is the set of rows not inserted:
                    // employees already present and rows whose insert failed.
                    DataTable data = AccessDataBase.GetDataTable("Select *  from  Temp_template ");
                    if (data.Rows.Count > 0)
                    {
                        if (Database.language.ToString() == "Simplified Chinese")
                        {
                            linkLabel1.Text = data.Rows.Count.ToString() + " :记录不插入点击此处查看记录 ";
                        }
                        else if (Database.language.ToString() == "Traditional Chinese")
                        {
                            linkLabel1.Text = data.Rows.Count.ToString() + " : 記錄不插入點擊此處查看記錄 ";
                        }
                        else
                        {
                            linkLabel1.Text = data.Rows.Count.ToString() + " : Record Not Insert Click here to See Record ";
                        }
                    }
                    else
                    {
                        linkLabel1.Text = "";

                    }

                }
                // Shown after the loop whether or not any row was inserted.
                if (Database.language.ToString() == "Simplified Chinese")
                {                    
                    MessageBox.Show("消息：主创建");
                }
                else if (Database.language.ToString() == "Traditional Chinese")
                {
                    
                    MessageBox.Show("消息：主創建");
                }
                else
                {
                   
                    MessageBox.Show("Message: Master Created");
                }

                W1.Close();
                // Sends every statement queued in queries in one batch, after the message has been
                // dismissed.
                bool submitted = AccessDataBase.ExecuteBatchUpdate(queries.ToArray());
            }
            else
            {
                // One connection carries the outer reader dr and every lookup command; each inner
                // reader is closed before the next command runs on it.
                SqlConnection conc = new SqlConnection(Database._WF_APPLICATION);
                conc.Open();
                // CONVERT style 101 turns the dates into mm/dd/yyyy text before they are passed to
                // the insert.
                SqlCommand cmdselect = new SqlCommand("Select \t[EmployeeName]  ,[FatherName]  ,[Paycode]  ,[CardNo]  ,[Email]  ,[Department] ,[Designation]  ,[BranchName]  ,[OfficeTimePolicy]  ,CONVERT(char(10),[DateofJoin],101) as DateofJoin  ,[ShiftCode] ,[WeeklyOff] ,[CompanyName] ,[Phoneno] ,[cardno1] ,CONVERT(char(10),[DateofBirth],101) as [DateofBirth]  ,CONVERT(char(10),[ShiftStartDate],101) as [ShiftStartDate] ,[EmailAddress],TZ1,TZ2,TZ3,TZ4,TZ5, CONVERT(char(10),Validitystart,101) as Validitystart, CONVERT(char(10),Validityend,101) as Validityend from Temp_template", conc);
                SqlDataReader dr = cmdselect.ExecuteReader();
                // With no staged rows linkLabel1 keeps its text, but the Employee call and the
                // Master Created message below still run.
                if (dr.HasRows)
                {
                    if (conc.State == ConnectionState.Closed)
                    {
                        conc.Open();
                    }

                    while (dr.Read())
                    {
                        SqlCommand cmdemp = new SqlCommand("Select * from dbo.Mst_Department where Dept_Name=@DeptName", conc);
                        cmdemp.Parameters.AddWithValue("@DeptName", dr["Department"].ToString().Replace("&nbsp;",""));
                        SqlDataReader dr_emplloyee = null;
                        dr_emplloyee = cmdemp.ExecuteReader();
                        if (dr_emplloyee.Read())
                        {
                            deptid = System.Convert.ToInt32(dr_emplloyee["Deptid"].ToString());
                        }
                        else
                        {
                            SqlCommand cmd2 = new SqlCommand("insert into dbo.Mst_Department(Dept_Name) values(@DeptName)", conc);
                            cmd2.Parameters.AddWithValue("@DeptName", dr["Department"].ToString().Replace("&nbsp;",""));
                            // ExecuteReader().Close() runs the insert and releases its reader so
                            // the next command can use the connection.
                            cmd2.ExecuteReader().Close();
                            SqlCommand cmd5 = new SqlCommand("select max(deptid) as deptid from dbo.Mst_Department", conc);
                            SqlDataReader dr5 = null;
                            dr5 = cmd5.ExecuteReader();
                            try
                            {
                                // Read moves to the single max row; if it or the conversion fails,
                                // deptid falls back to 1, with no retry by name on this path.
                                dr5.Read();
                                deptid = System.Convert.ToInt32(dr5["deptid"].ToString());
                            }
                            catch (Exception ex)
                            {
                                deptid = 1;
                            }
                            dr5.Close();

                        }
                        dr_emplloyee.Close();
                        SqlCommand cmd = new SqlCommand("Select * from dbo.Mst_Designation where Desig_name=@DesigName", conc);
                        cmd.Parameters.AddWithValue("@DesigName", dr["Designation"].ToString().Replace("&nbsp;","").Trim());
                        SqlDataReader dr1 = null;
                        dr1 = cmd.ExecuteReader();
                        if (dr1.Read())
                        {
                            degig_id = System.Convert.ToInt32(dr1["Desigid"].ToString());
                        }
                        else
                        {                            
                            SqlCommand cmd3 = new SqlCommand("insert into dbo.Mst_Designation(Desig_name) values(@DesigName)", conc);
                            cmd3.Parameters.AddWithValue("@DesigName", dr["Designation"].ToString().Replace("&nbsp;;","").Trim());
                            cmd3.ExecuteReader().Close();
                            SqlCommand cmd4 = new SqlCommand("select max(Desigid) as Desigid from dbo.mst_Designation", conc);
                            SqlDataReader dr4 = cmd4.ExecuteReader();

                            // HasRows guards the read of the max designation id; a failed read or
                            // conversion falls back to 1.
                            if (dr4.HasRows)
                            {
                                try
                                {
                                    dr4.Read();
                                    degig_id = System.Convert.ToInt32(dr4["Desigid"].ToString());
                                }
                                catch (Exception ex)
                                {
                                    degig_id = 1;
                                }
                            }
                            dr4.Close();
                            dr4 = null;
                        }

                        dr1.Close();
                        SqlCommand cmd1 = new SqlCommand("select * from dbo.mst_Branch where Branch_name=@BranchName", conc);
                        cmd1.Parameters.AddWithValue("@BranchName", dr["Branchname"].ToString().Replace("&nbsp;","").Trim());
                        SqlDataReader dr2 = null;
                        dr2 = cmd1.ExecuteReader();

                        if (dr2.Read())
                        {
                            Branchid = System.Convert.ToInt32(dr2["Branchid"].ToString());
                        }
                        else
                        {
                            // Same stop as on Access: this row and later ones stay staged,
                            // linkLabel1 is not updated and the Employee call is skipped.
                            W1.Close();
                            if (Database.language.ToString() == "Simplified Chinese")
                            {
                                
                                MessageBox.Show("消息：找不到分支 :  " + dr["Branchname"].ToString() + "");
                            }
                            else if (Database.language.ToString() == "Traditional Chinese")
                            {
                                
                                MessageBox.Show("消息：找不到分支 :  " + dr["Branchname"].ToString() + "");
                            }
                            else
                            {
                                
                                MessageBox.Show("Message: Branch Not Found:  " + dr["Branchname"].ToString() + "");
                            }
                            return;

                        }

                        dr2.Close();
                        SqlCommand cmdcom = new SqlCommand("select * from dbo.mst_company where Companyname=@CompanyName", conc);
                        // The company name is not trimmed here, unlike on the Access path.
                        cmdcom.Parameters.AddWithValue("@CompanyName", dr["Companyname"].ToString().Replace("&nbsp;",""));
                        SqlDataReader dr3 = null;
                        dr3 = cmdcom.ExecuteReader();


                        if (dr3.Read())
                        {
                            cid = System.Convert.ToInt32(dr3["CompanyID"].ToString());
                        }
                        else
                        {
                            // An unknown company does not stop the import on this path; the
                            // employee gets company 1 without a message.
                            cid = 1;
                        }

                        dr3.Close();
                        SqlCommand cmd7 = new SqlCommand("select * from dbo.Mst_EmpOfficeTime where OfficeTimePolicyName=@PolicyName", conc);
                        cmd7.Parameters.AddWithValue("@PolicyName", dr["OfficeTimePolicy"].ToString().Replace("&nbsp;",""));
                        SqlDataReader dr7 = null;
                        dr7 = cmd7.ExecuteReader();

                        if (dr7.Read())
                        {
                            PolicyId = System.Convert.ToInt32(dr7["OTimePoliceId"].ToString());
                        }
                        else
                        {
                            PolicyId = 1;
                        }
                        dr7.Close();

                        // Exceptions from the shift lookup to the final update are swallowed by
                        // the empty catch, and the loop goes on with the next row.
                        try
                        {

                            // GetSqlTable names its single value @p0, which matches the
                            // placeholder in this query.
                            DataTable shift = GetSqlTable("select * from dbo.mst_shift Where ShiftCode=@p0", dr["ShiftCode"].ToString().Replace("&nbsp;",""));
                            string shid = "0";
                            if (shift.Rows.Count > 0)
                            {
                                shid = shift.Rows[0]["ShiftId"].ToString();
                            }
                            else {
                                W1.Close();
                                if (Database.language.ToString() == "Simplified Chinese")
                                {
                                    
                                    MessageBox.Show("消息：请检查 Shift");
                                }
                                else if (Database.language.ToString() == "Traditional Chinese")
                                {
                                    
                                    MessageBox.Show("消息：請檢查 Shift");
                                }
                                else
                                {
                                   
                                    MessageBox.Show("Message: Please check Shift");
                                }
                                return;

                            }
                            
                            // The same duplicate rule as on Access: the card number padded to 8
                            // digits or the pay code already present keeps the row out of
                            // mst_employee and in staging.
                            DataTable empcheck = GetSqlTable("select * from dbo.mst_employee where Cardno=@p0  or  empcode=@p1", sReplicate(dr["CardNo"].ToString().Trim(),8), dr["PayCode"].ToString());
                            if (empcheck.Rows.Count > 0)
                            {
                            }
                            else
                            {

                                try
                                {

                                    // Ids are joined into the text and the rest are named
                                    // parameters; cdays is not in this column list, and
                                    // isautoshift is written as 0.
                                    SqlCommand cmdempmst = new SqlCommand("Insert into dbo.mst_employee(empname,Fathername,empcode,cardno,Companyid,deptid,desigid,Branchid,OTimePoliceId,Shiftid,shiftcode,ShiftStartDate,DateOfJoin,ReginDate,pwd,firstoffday,isautoshift,PhoneNo,DateofBirth,EmailAddress,cardno1,weektimeZone,weektimeZone2,weektimeZone3,weektimeZone4,weektimeZone5,Validitystart,Validityend) values(@EmpName,@FatherName,@EmpCode,@CardNo," + cid + "," + deptid + "," + degig_id + "," + Branchid + "," + PolicyId + "," + shid.Replace("&nbsp;","") + ",@ShiftCode,@ShiftStartDate,@DateOfJoin,'',@Pwd,@FirstOffDay,0,@PhoneNo,@DateofBirth,@EmailAddress,@CardNo1,@TZ1,@TZ2,@TZ3,@TZ4,@TZ5,@Validitystart,@Validityend)", conc);
                                    cmdempmst.Parameters.AddWithValue("@EmpName", dr["EmployeeName"].ToString().Replace("&nbsp;",""));
                                    cmdempmst.Parameters.AddWithValue("@FatherName", dr["FatherName"].ToString().Replace("&nbsp;",""));
                                    cmdempmst.Parameters.AddWithValue("@EmpCode", dr["PayCode"].ToString().Replace("&nbsp;","").Trim());
                                    cmdempmst.Parameters.AddWithValue("@CardNo", sReplicate(dr["CardNo"].ToString(),8).Replace("&nbsp;","").Trim());
                                    // The shift code is stored as read on this path, without the
                                    // 3-digit padding the Access insert applies.
                                    cmdempmst.Parameters.AddWithValue("@ShiftCode", dr["ShiftCode"].ToString().Replace("&nbsp;",""));
                                    cmdempmst.Parameters.AddWithValue("@ShiftStartDate", dr["ShiftStartDate"].ToString().Replace("&nbsp;",""));
                                    cmdempmst.Parameters.AddWithValue("@DateOfJoin", dr["DateOfJoin"].ToString().Replace("&nbsp;",""));
                                    cmdempmst.Parameters.AddWithValue("@Pwd", dr["PayCode"].ToString().Replace("&nbsp;","").Trim());
                                    cmdempmst.Parameters.AddWithValue("@FirstOffDay", dr["WeeklyOFF"].ToString().Trim().Replace("&nbsp;",""));
                                    cmdempmst.Parameters.AddWithValue("@PhoneNo", dr["Phoneno"].ToString());
                                    cmdempmst.Parameters.AddWithValue("@DateofBirth", dr["DateofBirth"].ToString().Replace("&nbsp;",""));
                                    cmdempmst.Parameters.AddWithValue("@EmailAddress", dr["EmailAddress"].ToString().Replace("&nbsp;","").Trim());
                                    cmdempmst.Parameters.AddWithValue("@CardNo1", dr["cardno1"].ToString().Replace("&nbsp;","").Trim());
                                    cmdempmst.Parameters.AddWithValue("@TZ1", dr["TZ1"].ToString().Replace("&nbsp;", "").Trim());
                                    cmdempmst.Parameters.AddWithValue("@TZ2", dr["TZ2"].ToString().Replace("&nbsp;", "").Trim());
                                    cmdempmst.Parameters.AddWithValue("@TZ3", dr["TZ3"].ToString().Replace("&nbsp;", "").Trim());
                                    cmdempmst.Parameters.AddWithValue("@TZ4", dr["TZ4"].ToString().Replace("&nbsp;", "").Trim());
                                    cmdempmst.Parameters.AddWithValue("@TZ5", dr["TZ5"].ToString().Replace("&nbsp;", "").Trim());
                                    cmdempmst.Parameters.AddWithValue("@Validitystart", dr["Validitystart"].ToString().Replace("&nbsp;", "").Trim());
                                    cmdempmst.Parameters.AddWithValue("@Validityend", dr["Validityend"].ToString().Replace("&nbsp;", "").Trim());
                                    cmdempmst.ExecuteReader().Close();

                                    // ExecuteSql opens its own connection; CardNo here is the
                                    // padded value read back from staging, so it matches the
                                    // stored one.
                                    ExecuteSql("Delete from  Temp_template where cardno=@p0", dr["CardNo"].ToString().Replace("&nbsp;",""));
                                    try
                                    {
                                        string shiftcode = "";

                                        // Takes the first Mst_Shift row the query returns, pads
                                        // its code to 3 digits, and uses 001 when the table is
                                        // empty.
                                        DataTable dtshift = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from  dbo.Mst_Shift");
                                        if (dtshift.Rows.Count > 0)
                                        {
                                            shiftcode = sReplicate1(dtshift.Rows[0]["ShiftCode"].ToString().Trim(), 3);
                                        }
                                        else
                                        {

                                            shiftcode = "001";
                                        }
                                        // Runs straight away, not queued: it sets the fixed shift
                                        // settings, writes shiftcode into halfdayshiftcode and
                                        // sets active to 1 for the new pay code.
                                        ExecuteSql("update dbo.mst_employee set superiourname=1,  shifttype='Fixed',shiftpatternid='',isautoshift=0,auto_shifts='',secondoffdaytype='None' ,secondoffday='None',  halfdayshiftid=1,secondweekoffdays='',shiftremaindays=0,cdays=7,halfdayshiftcode=@p0    ,imagepath='',  by_user =1,bsalary=0,active=1 where empcode=@p1", shiftcode, dr["PayCode"].ToString().Replace("&nbsp;",""));
                                    }
                                    catch (Exception exe)
                                    {
                                    }
                                }
                                catch (Exception exe)
                                {
                                }
                            }
                            dr_emplloyee = null;
                            dr1 = null;
                            dr2 = null;
                            dr3 = null;
                            dr7 = null;
                        }
                        catch (Exception exe)
                        { }
                    }
                    // Closed once after all rows here, while the Access loop closes and reopens
                    // per row.
                    conc.Close();
                    // The count message on this path is in English whatever Database.language
                    // holds.
                    DataTable data = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select *  from  Temp_template ");
                    if (data.Rows.Count > 0)
                    {
                        linkLabel1.Text = data.Rows.Count.ToString() + " : Record Not Insert Click here to See Record";
                    }
                    else
                    {
                        linkLabel1.Text = "";
                    }
                }

                try
                {
                    // Same call on a new Employee as in btnClose_Click, with any exception
                    // ignored.
                    Employee ss = new Employee();
                    ss.button4_Click(null, null);                    
                }
                catch (Exception ex4)
                {
                }
                // On this path the wait form is hidden, not closed.
                W1.Hide();
                if (Database.language.ToString() == "Simplified Chinese")
                {
                    MessageBox.Show("消息：主创建");
                }
                else if (Database.language.ToString() == "Traditional Chinese")
                {
                    MessageBox.Show("消息：主創建");
                }
                else
                {
                    MessageBox.Show("Message: Master Created");
                }
            }
            // Reached after both paths unless a branch, company or shift check ended the method
            // early.
            Database.index = 9;
        }

        /// <summary>
        /// Same zero padding as sReplicate, used here for 3-digit shift codes: "7" gives "007", and
        /// "0123" is returned unchanged.
        /// </summary>
        private string sReplicate1(string sVal, int maxlength)
        {
            int rlcnt = 0;
            string strpl = "";
            string cardformat = "";
            rlcnt = maxlength - sVal.ToString().Length;

            for (int k = 0; k < rlcnt; k++)
            {
                strpl = strpl + "0";
            }
            cardformat = strpl + sVal.ToString().Trim();
            return cardformat;
        }
        /// <summary>
        /// Builds the 24 values for one grid row's staging insert in the column order of
        /// FillDataInTemp's Insert statements, reading cells by position and removing "&amp;nbsp;"
        /// text.
        /// </summary>
        private object[] TemplateValues(int i, string tz4, string date)
        {
            // A row needs at least 24 cells with non-null values. Otherwise an index or null error
            // is thrown, and FillDataInTemp's catch shows the row and skips it.
            DataGridViewCellCollection cells = GridView1.Rows[i].Cells;
            // Cells are not taken in grid order: 0 to 2 are names and pay code, 3 padded to 8 is
            // CardNo, 5 to 10 run EmailAddress to OfficeTimePolicy, 13 is ShiftStartDate, 14
            // padded to 3 is ShiftCode, 15 WeeklyOff, tz4 CompanyName, date DateofBirth, 12
            // Dateofjoin, 4 cardno1 and 17 to 23 TZ1 to Validityend.
            return new object[] {
                cells[0].Value.ToString().Replace("&nbsp;", ""),
                cells[1].Value.ToString().Replace("&nbsp;", ""),
                cells[2].Value.ToString().Replace("&nbsp;", ""),
                sReplicate(cells[3].Value.ToString(), 8).Replace("&nbsp;", ""),
                cells[5].Value.ToString().Replace("&nbsp;", ""),
                cells[6].Value.ToString().Replace("&nbsp;", ""),
                cells[7].Value.ToString().Replace("&nbsp;", ""),
                cells[8].Value.ToString().Replace("&nbsp;", ""),
                cells[9].Value.ToString().Replace("&nbsp;", ""),
                cells[10].Value.ToString().Replace("&nbsp;", ""),
                cells[13].Value.ToString().Replace("&nbsp;", ""),
                sReplicate(cells[14].Value.ToString(), 3).Replace("&nbsp;", ""),
                cells[15].Value.ToString().Replace("&nbsp;", ""),
                tz4,
                date,
                cells[12].Value.ToString().Replace("&nbsp;", ""),
                cells[4].Value.ToString().Replace("&nbsp;", "").Trim(),
                cells[17].Value.ToString().Replace("&nbsp;", "").Trim(),
                cells[18].Value.ToString().Replace("&nbsp;", "").Trim(),
                cells[19].Value.ToString().Replace("&nbsp;", "").Trim(),
                cells[20].Value.ToString().Replace("&nbsp;", "").Trim(),
                cells[21].Value.ToString().Replace("&nbsp;", "").Trim(),
                cells[22].Value.ToString().Replace("&nbsp;", "").Trim(),
                cells[23].Value.ToString().Replace("&nbsp;", "").Trim()
            };
        }

        /// <summary>
        /// Fills a new table from the query, adding positional ? parameters in argument order; Fill
        /// opens and closes the connection itself because it starts closed.
        /// </summary>
        private DataTable GetAccessTable(string query, params object[] values)
        {
            using (OleDbConnection con = new OleDbConnection(Database._WF_APPLICATION))
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(query, con))
            {
                foreach (object value in values)
                {
                    adapter.SelectCommand.Parameters.AddWithValue("?", value);
                }
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Runs a statement on a fresh connection with positional ? parameters; the using blocks
        /// dispose command and connection even when execution throws.
        /// </summary>
        private void ExecuteAccess(string query, params object[] values)
        {
            using (OleDbConnection con = new OleDbConnection(Database._WF_APPLICATION))
            using (OleDbCommand command = new OleDbCommand(query, con))
            {
                foreach (object value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                con.Open();
                command.ExecuteNonQuery();
            }
        }

        private DataTable GetSqlTable(string query, params object[] values)
        {
            using (SqlConnection con = new SqlConnection(Database._WF_APPLICATION))
            using (SqlDataAdapter adapter = new SqlDataAdapter(query, con))
            {
                for (int p = 0; p < values.Length; p++)
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@p" + p, values[p]);
                }
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        private void ExecuteSql(string query, params object[] values)
        {
            using (SqlConnection con = new SqlConnection(Database._WF_APPLICATION))
            using (SqlCommand command = new SqlCommand(query, con))
            {
                for (int p = 0; p < values.Length; p++)
                {
                    command.Parameters.AddWithValue("@p" + p, values[p]);
                }
                con.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Shows the rows still in Temp_template, the ones not inserted, in GridView1; both
        /// branches bind the table, so an empty result clears the grid.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DataTable da;
            if (Database.dbtype == "MS ACCESS")
            {
                da = AccessDataBase.GetDataTable("Select *  from  Temp_template ");
            }
            else
            {
                da = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select *  from  Temp_template ");
            }
            if (da.Rows.Count > 0)
            {

                GridView1.DataSource = da;
            }
            else
            {

                GridView1.DataSource = da;


            }
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            
            // A bare file name is resolved against the current working directory and opened with
            // the program associated with its extension.
            Process.Start("Empdetails.csv");
            
            
        }
        private void UploadCSV_Load(object sender, EventArgs e)
        {
            
           
            // Captions are localised here, after the constructor has done its database work.
            SetLanguage();
           
            // Manual placement replaces the designer's CenterScreen: the form is centred
            // horizontally on the primary screen, 170 pixels from the top. A 1920-pixel screen and
            // a form 1327 pixels wide give x = (1920 - 1327) / 2 = 296; a screen narrower than the
            // form gives a negative x.
            this.StartPosition = FormStartPosition.Manual;

            int screenWidth = int.Parse(Screen.PrimaryScreen.Bounds.Width.ToString());
            screenWidth = (screenWidth - this.Width) / 2;
            this.Location = new Point(screenWidth, 170);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btn_Upload_Click(object sender, EventArgs e)
        {

        }
    }
}
