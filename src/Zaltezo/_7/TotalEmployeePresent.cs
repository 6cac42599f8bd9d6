/*
 * Shows, in a borderless window, the employees who have clocked in today, read from the
 * attendance, employee and department tables of either a SQL Server or an Access database. On load
 * the form sets its title and button text by language, puts placeholder text in the search box and
 * fills the grid through Binddata, which closes the form when no rows come back. Typing in the
 * search box reruns the same query with a name-prefix filter and rebinds the grid, unless the box
 * holds the placeholder. Clicking the box and moving the pointer off it swap the placeholder and
 * empty text, and each swap triggers that search.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public class TotalEmployeePresent : Form
    {
        private PictureBox pictureBox_Cancel;
        private Panel panel1_Border;
        private Label lblTitle;
        /// <summary>
        /// Bound to the DataTable from Binddata or from the search, so its columns are the aliases
        /// in whichever query ran last.
        /// </summary>
        private DataGridView gv_TotalEmployeePresent;
        private Panel panel1_Grid;
        /// <summary>
        /// Holds either a name prefix or the placeholder "Search Employee"; the handlers below
        /// compare against that exact string.
        /// </summary>
        private TextBox txtSearchEmp;
        private Panel panel2_button;
        private Button btnClose;
        /// <summary>
        /// Container for designer-made components; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components = null;

        public TotalEmployeePresent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks one of three queries by Database.language and Database.dbtype: Spanish or Korean
        /// column headers against SQL Server, otherwise English headers against Access or SQL
        /// Server. Each query joins employees to attendance on EmpId and to departments on DeptId.
        /// It keeps only rows whose IN1 text is longer than ten characters and whose office date
        /// equals today, formatted as MM/dd/yyyy with the invariant culture. Any exception is
        /// caught and ignored, so a failed query leaves the grid as it was and the form open.
        /// </summary>
        public void Binddata()
        {
            if (Database.language == "Spanish" && Database.dbtype != "MS ACCESS")
            {
                try
                {
                    DataTable table1 = new DataTable();

                    // Spanish and Korean query SQL Server. The Access path exists only in the
                    // last branch.
                    table1 = Database
                        .ExecuteTextDataTable(Database._WF_APPLICATION,
                      "SELECT      me.EmpCode as 'Emp. Código', me.EmpName AS 'Nombre de empleado',  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS 'A tiempo',Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS 'Fuera de tiempo',  Ta.STATUS AS 'Estado'   FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where " +
                      " me.DeptId = dbo.Mst_Department.DeptId and Ta.EmpId = me.EmpId  and LEN(ta.IN1)>10 and convert(varchar(10),ta.dateoffice,101)=" +
                      "'" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice");


                    if (table1.Rows.Count > 0)
                    {
                        gv_TotalEmployeePresent.DataSource = table1;
                    }
                    else
                    {
                        // An empty result closes the form after the message; only this branch
                        // shows the message in Spanish.
                        MessageBox.Show("No hay empleado hoy en día.");


                        Close();
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else if (Database.language == "Korea" && Database.dbtype != "MS ACCESS")
            {
                try
                {
                    DataTable table1 = new DataTable();
                    table1 = Database
                        .ExecuteTextDataTable(Database._WF_APPLICATION,
                        "SELECT      me.EmpCode as '직원 코드', me.EmpName AS '아버지 이름',  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS '복귀 시간',Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS '외출 시간',  Ta.STATUS AS '상태'   FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me, dbo.Mst_Department where " +
                    " me.DeptId = dbo.Mst_Department.DeptId and Ta.EmpId = me.EmpId  and LEN(ta.IN1)>10 and convert(varchar(10),ta.dateoffice,101)=" +
                               "'" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice");

                    if (table1.Rows.Count > 0)
                    {
                        gv_TotalEmployeePresent.DataSource = table1;
                    }
                    else
                    {
                        MessageBox.Show("There is no Employee Pesent Today");


                        Close();
                    }
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                try
                {
                    DataTable table1 = new DataTable();
                    // Access has no CONVERT, so Format builds the time and date text, and the
                    // query goes through AccessDataBase instead of Database._WF_APPLICATION.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        string strSQL =
                           " SELECT     me.EmpCode, me.EmpName AS [EmployeeName],Format(Ta.IN1,'hh:mm') AS [InTime],Format(Ta.OUT2,'hh:mm')  AS [OutTime],  Ta.STATUS AS Status" +
                    "  FROM Tran_Attendance AS Ta ,Mst_Employee AS me,Mst_Department where " +
                    "   me.DeptId = Mst_Department.DeptId and Ta.EmpId = me.EmpId  and LEN(ta.IN1)>10 and Format(ta.dateoffice,'mm/dd/yyyy')= '" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' order by dateoffice";

                        table1 = AccessDataBase.GetDataTable(strSQL);
                    }
                    else
                    {
                        // Style 108 gives hh:mi:ss and VARCHAR(5) cuts it to hh:mi, so an IN1 of
                        // 09:15:30 shows as 09:15; Right(...,7) then keeps all five characters.
                        // Style 101 gives mm/dd/yyyy, which matches the C# date string.
                        table1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION,
                        " SELECT     me.EmpCode, me.EmpName AS [EmployeeName],  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS [InTime],Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS [OutTime],  Ta.STATUS AS Status" +
                  "  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me" +
                  ", dbo.Mst_Department where " +
                  " me.DeptId = dbo.Mst_Department.DeptId and Ta.EmpId = me.EmpId" +
                  "  and LEN(ta.IN1)>10 and convert(varchar(10),ta.dateoffice,101)=" +
                              "'" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'" +
                   " order by dateoffice");

                    }

                    if (table1.Rows.Count > 0)
                    {
                        gv_TotalEmployeePresent.DataSource = table1;
                    }
                    else
                    {
                        MessageBox.Show("There is no Employee Pesent Today");


                        Close();
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// English is tested in its own if, outside the chain that follows. Any language not named
        /// here, Korea included, keeps the English text set by the designer.
        /// </summary>
        private void SetLanguage()
        {
            if (Database.language == "English")
            {
                lblTitle.Text = "Total Employee Present";
                btnClose.Text = "Close";
            }

            if (Database.language == "Arabic")
            {
                lblTitle.Text = "عدد الحضور الكلي";
                btnClose.Text = "اغلق/اغلاق";
            }
            else if (Database.language == "Persian")
            {
                lblTitle.Text = "تعداد کارمندان فعلی";
                btnClose.Text = "بستن";
            }
            else if (Database.language == "Thai")
            {
                lblTitle.Text = "พนักงานที่มาทำงาน";
                btnClose.Text = "ปิด";
            }
            else if (Database.language == "Turkish")
            {
                lblTitle.Text = "Total Employee Present";
                btnClose.Text = "Kapat";
            }
            else if (Database.language == "Spanish")
            {
                lblTitle.Text = "Empleado total presente";
                btnClose.Text = "Cerca";
            }
        }

        private void TotalEmployeePresent_Load(object sender, EventArgs e)
        {
            SetLanguage();
            // The placeholder is set before Binddata. Setting it fires TextChanged, which leaves
            // the grid to Binddata.
            txtSearchEmp.Text = "Search Employee";
            Binddata();
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_Cancel.BorderStyle = BorderStyle.FixedSingle;
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_Cancel.BorderStyle = BorderStyle.None;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reruns the English-header query with a prefix match on empname, against whichever
        /// database dbtype names. Because it always uses English aliases, a Spanish or Korean grid
        /// switches to English headers after the first search. Errors are swallowed as in Binddata.
        /// </summary>
        private void txtSearchEmp_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable table1 = new DataTable();
                // Doubles single quotes so the text stays inside the SQL literal; for example
                // O'Neil becomes O''Neil and matches names beginning with O'Neil.
                string searchText = txtSearchEmp.Text.Replace("'", "''");
                if (Database.dbtype == "MS ACCESS")
                {
                    string strSQL =
                       "SELECT     me.EmpCode, me.EmpName AS [EmployeeName],Format(Ta.IN1,'hh:mm') AS [InTime],Format(Ta.OUT2,'hh:mm')   AS [OutTime],  Ta.STATUS AS Status" +
                "  FROM Tran_Attendance AS Ta ,Mst_Employee AS me,Mst_Department where " +
                "   me.DeptId = Mst_Department.DeptId and Ta.EmpId = me.EmpId  and LEN(ta.IN1)>10 and Format(ta.dateoffice,'mm/dd/yyyy')= '" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' " +
                "  and  empname like '" + searchText + "%' order by dateoffice";
                    table1 = AccessDataBase.GetDataTable(strSQL);
                }
                else
                {
                    table1 = Database
                        .ExecuteTextDataTable(Database._WF_APPLICATION,
                        " SELECT     me.EmpCode, me.EmpName AS [EmployeeName],  Right(CONVERT(VARCHAR(5),Ta.IN1,108),7) AS [InTime],Right(CONVERT(VARCHAR(7),Ta.OUT2,108),7)   AS [OutTime],  Ta.STATUS AS Status" +
             "  FROM dbo.Tran_Attendance AS Ta ,dbo.Mst_Employee AS me" +
             ", dbo.Mst_Department where " +
             " me.DeptId = dbo.Mst_Department.DeptId and Ta.EmpId = me.EmpId" +
             "  and LEN(ta.IN1)>10 and convert(varchar(10),ta.dateoffice,101)=" +
                         "'" + System.DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'" +
                   "  and  empname like '" + searchText + "%' order by dateoffice"



                       );
                }

                // The placeholder is not searched; an emptied box matches every row.
                if (txtSearchEmp.Text != "Search Employee")
                {
                    gv_TotalEmployeePresent.DataSource = table1;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void gv_TotalEmployeePresent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void panel1_Grid_Paint(object sender, PaintEventArgs e)
        {
        }

        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unlike the picture-box close handler, this also sets the shared Database.index back to
        /// 0.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            Database.index = 0;
        }

        private void txtSearchEmp_MouseEnter(object sender, EventArgs e)
        {
        }

        private void txtSearchEmp_MouseLeave(object sender, EventArgs e)
        {
            // Restores the placeholder when the pointer leaves an empty box. This fires
            // TextChanged, which keeps the rows shown.
            if (txtSearchEmp.Text == "")
            {
                txtSearchEmp.Text = "Search Employee";
            }
        }

        private void txtSearchEmp_MouseClick(object sender, MouseEventArgs e)
        {
            // Clearing the placeholder fires TextChanged with empty text, which lists every row.
            if (txtSearchEmp.Text == "Search Employee")
            {
                txtSearchEmp.Text = "";
            }
        }

        /// <summary>
        /// Releases the components container, if there is one, before the base form disposes its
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
        /// Builds the layout: a title panel, a grid panel with the search box docked at its top and
        /// the grid docked at its bottom, and a button panel. The form has no border and no taskbar
        /// entry, and it opens at a fixed manual position. Layout stays suspended while the
        /// controls are added and resumes at the end. The search box's TextChanged and mouse
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_Cancel = new PictureBox();
            this.panel1_Border = new Panel();
            this.lblTitle = new Label();
            this.gv_TotalEmployeePresent = new DataGridView();
            this.panel1_Grid = new Panel();
            this.txtSearchEmp = new TextBox();
            this.panel2_button = new Panel();
            this.btnClose = new Button();
            ((ISupportInitialize)(this.pictureBox_Cancel)).BeginInit();
            this.panel1_Border.SuspendLayout();
            ((ISupportInitialize)(this.gv_TotalEmployeePresent)).BeginInit();
            this.panel1_Grid.SuspendLayout();
            this.panel2_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox_Cancel
            // 
            this.pictureBox_Cancel.Location = new Point(1505, 9);
            this.pictureBox_Cancel.Name = "pictureBox_Cancel";
            this.pictureBox_Cancel.Size = new Size(15, 15);
            this.pictureBox_Cancel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_Cancel.TabIndex = 1;
            this.pictureBox_Cancel.TabStop = false;
            this.pictureBox_Cancel.Click += new EventHandler(this.pictureBox_Cancel_Click);
            // 
            // panel1_Border
            // 
            this.panel1_Border.BackColor = SystemColors.Highlight;
            this.panel1_Border.BorderStyle = BorderStyle.FixedSingle;
            this.panel1_Border.Controls.Add(this.lblTitle);
            this.panel1_Border.Location = new Point(10, 10);
            this.panel1_Border.Name = "panel1_Border";
            this.panel1_Border.Size = new Size(964, 23);
            this.panel1_Border.TabIndex = 12;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(3, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(159, 15);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "Total Employee Present";
            // 
            // gv_TotalEmployeePresent
            // 
            this.gv_TotalEmployeePresent.AllowUserToAddRows = false;
            this.gv_TotalEmployeePresent.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_TotalEmployeePresent.BackgroundColor = Color.White;
            this.gv_TotalEmployeePresent.BorderStyle = BorderStyle.None;
            this.gv_TotalEmployeePresent.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_TotalEmployeePresent.Dock = DockStyle.Bottom;
            this.gv_TotalEmployeePresent.Location = new Point(0, 18);
            this.gv_TotalEmployeePresent.Name = "gv_TotalEmployeePresent";
            this.gv_TotalEmployeePresent.Size = new Size(965, 237);
            this.gv_TotalEmployeePresent.TabIndex = 1;
            this.gv_TotalEmployeePresent.CellContentClick += new DataGridViewCellEventHandler(this.gv_TotalEmployeePresent_CellContentClick);
            // 
            // panel1_Grid
            // 
            this.panel1_Grid.BackColor = Color.WhiteSmoke;
            this.panel1_Grid.BorderStyle = BorderStyle.FixedSingle;
            this.panel1_Grid.Controls.Add(this.gv_TotalEmployeePresent);
            this.panel1_Grid.Controls.Add(this.txtSearchEmp);
            this.panel1_Grid.Location = new Point(9, 32);
            this.panel1_Grid.Name = "panel1_Grid";
            this.panel1_Grid.Size = new Size(967, 257);
            this.panel1_Grid.TabIndex = 13;
            this.panel1_Grid.Paint += new PaintEventHandler(this.panel1_Grid_Paint);
            // 
            // txtSearchEmp
            // 
            this.txtSearchEmp.BackColor = Color.PaleTurquoise;
            this.txtSearchEmp.BorderStyle = BorderStyle.FixedSingle;
            this.txtSearchEmp.Dock = DockStyle.Top;
            this.txtSearchEmp.Location = new Point(0, 0);
            this.txtSearchEmp.Name = "txtSearchEmp";
            this.txtSearchEmp.Size = new Size(965, 20);
            this.txtSearchEmp.TabIndex = 0;
            this.txtSearchEmp.MouseClick += new MouseEventHandler(this.txtSearchEmp_MouseClick);
            this.txtSearchEmp.TextChanged += new EventHandler(this.txtSearchEmp_TextChanged);
            this.txtSearchEmp.MouseEnter += new EventHandler(this.txtSearchEmp_MouseEnter);
            this.txtSearchEmp.MouseLeave += new EventHandler(this.txtSearchEmp_MouseLeave);
            // 
            // panel2_button
            // 
            this.panel2_button.BackColor = SystemColors.Highlight;
            this.panel2_button.BorderStyle = BorderStyle.FixedSingle;
            this.panel2_button.Controls.Add(this.btnClose);
            this.panel2_button.Location = new Point(8, 289);
            this.panel2_button.Name = "panel2_button";
            this.panel2_button.Size = new Size(968, 36);
            this.panel2_button.TabIndex = 22;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(192, 0, 0);
            this.btnClose.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = SystemColors.ButtonHighlight;
            this.btnClose.Location = new Point(427, -1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(113, 35);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // TotalEmployeePresent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(987, 335);
            this.Controls.Add(this.panel2_button);
            this.Controls.Add(this.panel1_Border);
            this.Controls.Add(this.panel1_Grid);
            this.Controls.Add(this.pictureBox_Cancel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new Point(195, 260);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TotalEmployeePresent";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Total Employee Present";
            this.Load += new EventHandler(this.TotalEmployeePresent_Load);
            ((ISupportInitialize)(this.pictureBox_Cancel)).EndInit();
            this.panel1_Border.ResumeLayout(false);
            this.panel1_Border.PerformLayout();
            ((ISupportInitialize)(this.gv_TotalEmployeePresent)).EndInit();
            this.panel1_Grid.ResumeLayout(false);
            this.panel1_Grid.PerformLayout();
            this.panel2_button.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
