/*
 * Edits rows of the Mst_LeaveType table, either in an Access database or, for any other
 * Database.dbtype, through the connection in Database.constr and TelreVo.BusinessObject calls. On
 * load, captions come from a per-language XML file. The form closes unless the user's permission
 * list holds 9, and then a read-only grid is filled; its hidden first column carries LeaveTypeId.
 * Clicking a row copies that id into ID and reloads the full row into the inputs; Save inserts
 * when ID is 0 and updates otherwise, and Delete removes the row with that id. Add, Delete and
 * Save (once past its early checks) reset ID to 0 and clear the inputs, so each edit starts from a
 * fresh row click.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Reflection;
using System.Xml;

namespace Zaltezo._7
{
    /// <summary>
    /// Beyond its controls, the form keeps only ID; the database kind, language, user id and
    /// connection string are read from static members of Database on every call.
    /// </summary>
    public class LeaveMaster : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1_grid;
        /// <summary>
        /// Filled by BindGridView. Column 0 is LeaveTypeId, kept hidden, and both row-selection
        /// handlers read the id back from Cells[0].
        /// </summary>
        private System.Windows.Forms.DataGridView gv_LeaveDetails;
        /// <summary>
        /// Checked only for being empty without trimming, then saved trimmed.
        /// </summary>
        private System.Windows.Forms.TextBox txtLeaveTypeName;
        /// <summary>
        /// Must be non-empty after trimming before anything is saved; on the Access insert path it
        /// is also the key used to look for an existing row.
        /// </summary>
        private System.Windows.Forms.TextBox txtLeaveCode;

        #region Labels
        private System.Windows.Forms.Label lblLeaveTypename;
        private System.Windows.Forms.Label lblLeaveCode;
        #endregion

        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Loaded from and saved to the isAccrual column.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_IsLeaveCarryForward;
        /// <summary>
        /// Hidden by the designer along with the weekly-off and paid boxes, yet still loaded from
        /// the row and written back on save, so their stored values follow whatever the last loaded
        /// row held.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_HolidayInclude;
        private System.Windows.Forms.CheckBox checkBox_WeeklyOffInclude;
        private System.Windows.Forms.CheckBox checkBox_PaidLeave;
        private System.Windows.Forms.Panel panel5_main;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;

        #region Labels
        private System.Windows.Forms.Label lblLeaveMaster;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblOthersetting;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button btnleaveopenentry;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Captioned "Cancel" in the designer; its handler drops the current selection and returns
        /// the form to insert mode.
        /// </summary>
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSave;
        #endregion
        /// <summary>
        /// LeaveTypeId of the row being edited. 0 means the next Save inserts; a positive value
        /// makes Save update that row and lets Delete run.
        /// </summary>
        private int ID = 0;
        /// <summary>
        /// Wired to button1_Click_1 in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.IContainer components = null;

        public LeaveMaster()
        {
            InitializeComponent();
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            // Database.index is shared static state; this handler sets it to 0 after Close, which
            // pictureBox_Cancel_Click does not do.
            Database.index = 0;

        }

        /// <summary>
        /// Loads the clicked grid row into the editor and sets ID so that a later Save updates that
        /// row.
        /// </summary>
        private void gv_LeaveDetails_Click(object sender, EventArgs e)
        {
            int rowindex;
            try
            {
                // CurrentCell is null when nothing is selected; the resulting exception lands in
                // the empty catch, and the inputs keep their current values.
                rowindex = gv_LeaveDetails.CurrentCell.RowIndex;
                // Column 0 is the hidden LeaveTypeId, so the id comes from the grid and the other
                // values from a fresh query.
                ID = int.Parse(gv_LeaveDetails.Rows[rowindex].Cells[0].Value.ToString());

                // The string comparison is exact, so only the value "MS ACCESS" selects the Access
                // branch.
                if (Database.dbtype == "MS ACCESS")
                {
                    string str = @"SELECT [LeaveTypeId],[LTypeCode],[LTypeName],[WeekOff],[Holiday],[Paid],[isAccrual]  FROM [Mst_LeaveType]  WHERE   [LeaveTypeId] = " + Convert.ToInt32(ID.ToString()) + "";
                    DataTable dt = AccessDataBase.GetDataTable(str);
                    if (dt.Rows.Count > 0)
                    {
                        // text boxes
                        txtLeaveCode.Text = dt.Rows[0]["LTypeCode"].ToString();
                        txtLeaveTypeName.Text = dt.Rows[0]["LTypeName"].ToString();
                        // check boxes
                        checkBox_WeeklyOffInclude.Checked = bool.Parse(dt.Rows[0]["WeekOff"].ToString());
                        checkBox_HolidayInclude.Checked = bool.Parse(dt.Rows[0]["Holiday"].ToString());
                        checkBox_PaidLeave.Checked = bool.Parse(dt.Rows[0]["Paid"].ToString());
                        checkBox_IsLeaveCarryForward.Checked = bool.Parse(dt.Rows[0]["isAccrual"].ToString());
                    }
                }
                else
                {
                    // using business object class methods
                    DataTable dt = TelreVo.BusinessObject.SelectMst_LeaveType(Convert.ToInt32(ID.ToString()));
                    // Same field mapping as the Access path, but the row comes from
                    // BusinessObject.SelectMst_LeaveType by id, so its column names must match the
                    // ones read below.
                    if (dt.Rows.Count > 0)
                    {
                        // text boxes
                        txtLeaveCode.Text = dt.Rows[0]["LTypeCode"].ToString();
                        txtLeaveTypeName.Text = dt.Rows[0]["LTypeName"].ToString();
                        // check boxes
                        checkBox_WeeklyOffInclude.Checked = bool.Parse(dt.Rows[0]["WeekOff"].ToString());
                        checkBox_HolidayInclude.Checked = bool.Parse(dt.Rows[0]["Holiday"].ToString());
                        checkBox_PaidLeave.Checked = bool.Parse(dt.Rows[0]["Paid"].ToString());
                        checkBox_IsLeaveCarryForward.Checked = bool.Parse(dt.Rows[0]["isAccrual"].ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the current user's row from Mst_user by Database.uid and closes the form unless
        /// the "per" text grants right 9. When no user row is returned, the form is left open.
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
                dt = Database.ExecuteTextDataTable(Database.constr, "Select * from  Mst_user Where  User_Id=" + Database.uid.ToString().Trim() + "");
            }
            if (dt.Rows.Count > 0)
            {
                string entry = "";
                // The permission text is a comma-separated list of numbers, and the form stays
                // open only if one of them equals 9. A number counts once the comma after it is
                // read, the last one after the loop, so "3,9," and "3,9" both keep the form open.
                // An empty entry, as in "3,,9,", makes Convert.ToInt32 throw, and nothing here
                // catches that.
                int requiredRight = 9;
                Boolean hasRight = false;
                string permission = dt.Rows[0]["per"].ToString();
                for (int i = 0; i < permission.Length; i++)
                {
                    // Each character is boxed and converted back to a one-character string for the
                    // comparisons below.
                    object ch = permission[i];
                    if (ch.ToString() == ",")
                    {
                        if (requiredRight == Convert.ToInt32(entry))
                        {
                            hasRight = true;
                        }
                        entry = "";
                    }
                    else
                    {
                        // Trim turns a space character into "", so spacing is dropped. For "3, 9":
                        // '3' makes entry "3", the comma tests 3 and resets it, the space adds
                        // nothing, '9' makes "9", and the final check after the loop matches 9.
                        entry = entry + ch.ToString().Trim();
                    }
                }
                if (entry.Length > 0 && requiredRight == Convert.ToInt32(entry))
                {
                    hasRight = true;
                }
                if (hasRight)
                {
                }
                else
                {
                    // Called from the Load handler, so a user without the right never works with
                    // the form.
                    Close();
                }
            }
        }
        /// <summary>
        /// Replaces captions with text from Language\&lt;language&gt;.xml next to the entry
        /// assembly; a missing file, table or column is caught, and the designer text stays.
        /// </summary>
        private void SetLanguage()
        {
            try
            {
                string ln = Database.language.ToString().Trim();
                // The file name is Database.language as it stands, trimmed, so it must match the
                // XML file's name exactly.
                string XmlLanguagePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), @"Language\" + ln + ".xml");
                XmlTextReader reader = new XmlTextReader(XmlLanguagePath);
                // With no resolver, DTDs and external entities named in the file are not fetched.
                reader.XmlResolver = null;
                DataSet ds = new DataSet();
                // ReadXml infers tables from element names; the "Leavemaster" table's first row
                // supplies one column per control, named after that control.
                ds.ReadXml(reader);
                reader.Close();
                if (ds.Tables.Count == 0)
                { }
                else
                {
                    // labels
                    lblLeaveCode.Text = ds.Tables["Leavemaster"].Rows[0]["lblLeaveCode"].ToString();
                    lblLeaveMaster.Text = ds.Tables["Leavemaster"].Rows[0]["lblLeaveMaster"].ToString();
                    lblLeaveTypename.Text = ds.Tables["Leavemaster"].Rows[0]["lblLeaveTypename"].ToString();
                    lblOthersetting.Text = ds.Tables["Leavemaster"].Rows[0]["lblOthersetting"].ToString();
                    // checkbox
                    checkBox_WeeklyOffInclude.Text = ds.Tables["Leavemaster"].Rows[0]["checkBox_WeeklyOffInclude"].ToString();
                    checkBox_HolidayInclude.Text = ds.Tables["Leavemaster"].Rows[0]["checkBox_HolidayInclude"].ToString();
                    checkBox_PaidLeave.Text = ds.Tables["Leavemaster"].Rows[0]["checkBox_PaidLeave"].ToString();
                    checkBox_IsLeaveCarryForward.Text = ds.Tables["Leavemaster"].Rows[0]["checkBox_IsLeaveCarryForward"].ToString();
                    // buttons 
                    btnAdd.Text = ds.Tables["Leavemaster"].Rows[0]["btnAdd"].ToString();
                    btnClose.Text = ds.Tables["Leavemaster"].Rows[0]["btnClose"].ToString();
                    btnSave.Text = ds.Tables["Leavemaster"].Rows[0]["btnSave"].ToString();
                    btnDelete.Text = ds.Tables["Leavemaster"].Rows[0]["btnDelete"].ToString();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }
        /// <summary>
        /// Order matters: language captions first, then the rights check that may close the form,
        /// then the hard-coded captions, then the grid.
        /// </summary>
        private void LeaveMaster_Load(object sender, EventArgs e)
        {
            SetLanguage();
            CheckRights();
            // These comparisons are exact strings, "vietnamese" in lower case included; for any
            // other language the title and the two lower buttons keep the designer text.
            if (Database.language.ToString() == "Simplified Chinese")
            {
                this.Text = "移除管理员";
                btnleaveopenentry.Text = "移除库存";
                button1.Text = "月度员工请假计算入口";
            }
            else if (Database.language.ToString() == "Traditional Chinese")
            {
                button1.Text = "月度員工請假計算入口";
                btnleaveopenentry.Text = "移除庫存";
                this.Text = "移除管理員";
            }
            else if (Database.language.ToString() == "Portuguese")
            {

                button1.Text = "Entrada Mensal de Acumulação de Licença EL";
                btnleaveopenentry.Text = "Deixar Estoque";
                this.Text = "Sair mestre";
            }

            else if (Database.language.ToString() == "vietnamese")
            {
                button1.Text = "Mục Nhập Tích Lũy Nghỉ Phép EL Hàng Tháng";
                btnleaveopenentry.Text = "để lại cổ phiếu";
                this.Text = "Rời khỏi Master";
            }

            else if (Database.language.ToString() == "Spanish")
            {

                button1.Text = "Entrada mensual de acumulación de licencia EL";
                btnleaveopenentry.Text = "Dejar existencias";
                this.Text = "dejar maestro";
            }
            else if (Database.language.ToString() == "English")
            {
                button1.Text = "Monthly EL Leave Accural Entry";
                btnleaveopenentry.Text = "Leave Stock";
                this.Text = "Leave Master";
            }
            BindGridView();
        }

        /// <summary>
        /// Reloads the whole table ordered by code. The grid only displays rows; the row handlers
        /// query the database again for the editable values.
        /// </summary>
        private void BindGridView()
        {
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                // Only the Access branch renames columns, and only for the two Chinese languages;
                // the other languages see the raw column names.
                if (Database.language.ToString() == "Simplified Chinese")
                {
                    dt = AccessDataBase.GetDataTable("SELECT [LeaveTypeId],[LTypeCode] as '离开代码',[LTypeName] as '留下姓名' FROM [Mst_LeaveType]  Order by [LTypeCode]");
                }
                else if (Database.language.ToString() == "Traditional Chinese")
                {
                    dt = AccessDataBase.GetDataTable("SELECT [LeaveTypeId],[LTypeCode] as '離開代碼',[LTypeName] as '留下姓名' FROM [Mst_LeaveType]  Order by [LTypeCode]");
                }
                else
                {
                    dt = AccessDataBase.GetDataTable("SELECT [LeaveTypeId],[LTypeCode],[LTypeName]  FROM [Mst_LeaveType]  Order by [LTypeCode]");
                }
            }
            else
            {
                // The non-Access query turns the WeekOff, Holiday and IsAccrual values into Yes/No
                // text for display and leaves Paid out of the grid.
                dt = Database.ExecuteTextDataTable(Database.constr,
                " SELECT [LeaveTypeId],[LTypeCode],[LTypeName],[WeekOff]=CASE [WeekOff] WHEN 1 THEN 'Yes' ELSE 'No' END , " +
                "  [Holiday] = CASE [Holiday] WHEN 1 THEN 'Yes' ELSE 'No' END,[IsAccrual]= CASE [IsAccrual] WHEN 1 THEN 'Yes' ELSE 'No' END  " +
                "  FROM [Mst_LeaveType]  Order by [LTypeCode]  ");

            }
            gv_LeaveDetails.DataSource = dt;
            // LeaveTypeId must stay the first selected column, because hiding it here and reading
            // Cells[0] in the handlers both depend on that position.
            gv_LeaveDetails.Columns[0].Visible = false;
        }

        /// <summary>
        /// Same load as the Click handler, driven by the clicked header's RowIndex; on the
        /// non-Access path it runs a SQL text query instead of BusinessObject.SelectMst_LeaveType.
        /// </summary>
        private void gv_LeaveDetails_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ID = Convert.ToInt32(gv_LeaveDetails.Rows[e.RowIndex].Cells[0].Value.ToString());
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                string str = @"SELECT [LeaveTypeId],[LTypeCode],[LTypeName],[WeekOff],[Holiday],[Paid],[isAccrual]  FROM [Mst_LeaveType]  WHERE   [LeaveTypeId] = " + Convert.ToInt32(ID.ToString()) + "";
                dt = AccessDataBase.GetDataTable(str);
            }
            else
            {
                string str = @"SELECT [LeaveTypeId],[LTypeCode],[LTypeName],[WeekOff],[Holiday],[Paid],[isAccrual]  FROM [Mst_LeaveType]  WHERE   [LeaveTypeId] = " + Convert.ToInt32(ID.ToString()) + "";
                dt = Database.ExecuteTextDataTable(Database.constr.ToString(), str);
            }

            if (dt.Rows.Count > 0)
            {
                // Sets ID to the same value it got at the top of the method.
                ID = Convert.ToInt32(gv_LeaveDetails.Rows[e.RowIndex].Cells[0].Value.ToString());
                // text boxes 
                txtLeaveCode.Text = dt.Rows[0]["LTypeCode"].ToString();
                txtLeaveTypeName.Text = dt.Rows[0]["LTypeName"].ToString();

                // check boxes
                checkBox_WeeklyOffInclude.Checked = bool.Parse(dt.Rows[0]["WeekOff"].ToString());
                checkBox_HolidayInclude.Checked = bool.Parse(dt.Rows[0]["Holiday"].ToString());
                checkBox_PaidLeave.Checked = bool.Parse(dt.Rows[0]["Paid"].ToString());
                checkBox_IsLeaveCarryForward.Checked = bool.Parse(dt.Rows[0]["isAccrual"].ToString());

            }
        }

        private void pictureBox_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Resetting ID before clearing makes the next Save take the insert branch.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            ID = 0;

            ClearData();

        }

        /// <summary>
        /// Resets only the input values. ID, the enabled state of the inputs and the grid selection
        /// are left to the caller.
        /// </summary>
        private void ClearData()
        {
            txtLeaveCode.Text = txtLeaveTypeName.Text = "";
            checkBox_HolidayInclude.Checked = false;
            checkBox_IsLeaveCarryForward.Checked = false;
            checkBox_PaidLeave.Checked = false;
            checkBox_WeeklyOffInclude.Checked = false;

        }

        /// <summary>
        /// Enables Save, Add, Delete and every entry control again.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
            EnableData();
            btnAdd.Enabled = true;
            btnDelete.Enabled = true;
        }

        /// <summary>
        /// Enabled-state counterpart of DisableData over the same six input controls.
        /// </summary>
        private void EnableData()
        {
            txtLeaveCode.Enabled = true;
            txtLeaveTypeName.Enabled = true;
            checkBox_HolidayInclude.Enabled = true;
            checkBox_IsLeaveCarryForward.Enabled = true;
            checkBox_PaidLeave.Enabled = true;
            checkBox_WeeklyOffInclude.Enabled = true;
        }

        /// <summary>
        /// Disables the two text boxes and the four check boxes; the values they hold are kept.
        /// </summary>
        private void DisableData()
        {
            txtLeaveCode.Enabled = false;
            txtLeaveTypeName.Enabled = false;
            checkBox_HolidayInclude.Enabled = false;
            checkBox_IsLeaveCarryForward.Enabled = false;
            checkBox_PaidLeave.Enabled = false;
            checkBox_WeeklyOffInclude.Enabled = false;
        }

        /// <summary>
        /// Deletes the row with LeaveTypeId = ID and then, whatever the outcome, resets ID and
        /// clears the inputs.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {

            // ID is positive only after a row has been clicked; otherwise a message asks for a row
            // to be selected.
            if (ID > 0)
            {
                try
                {
                    int p_LeaveTypeId = Convert.ToInt32(ID);
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The id is an int, so it goes into the SQL as a plain number.
                        string insertStr = @"Delete from Mst_LeaveType where LeaveTypeId=" + p_LeaveTypeId + "";
                        AccessDataBase.InsertData(insertStr);
                        if (Database.language.ToString() == "Simplified Chinese")
                        {
                            MessageBox.Show("记录删除成功");
                        }
                        else if (Database.language.ToString() == "Traditional Chinese")
                        {
                            MessageBox.Show("記錄刪除成功");
                        }
                        else
                        {
                            MessageBox.Show("Record Deleted Successfully");
                        }
                    }
                    else
                    {
                        // On this path the id is written in quotes; the DataTable returned by the
                        // delete is never read.
                        DataTable dt =
                        Database.ExecuteTextDataTable(Database.constr, "Delete from Mst_LeaveType where LeaveTypeId='" + p_LeaveTypeId + "'");
                        if (Database.language.ToString() == "Simplified Chinese")
                        {
                            MessageBox.Show("记录删除成功");
                        }
                        else if (Database.language.ToString() == "Traditional Chinese")
                        {
                            MessageBox.Show("記錄刪除成功");
                        }
                        else
                        {
                            MessageBox.Show("Record Deleted Successfully");
                        }
                    }
                    // Runs only when the delete path did not throw, so the grid drops the removed
                    // row.
                    BindGridView();
                }
                catch (Exception)
                {
                    if (Database.language.ToString() == "Simplified Chinese")
                    {
                        MessageBox.Show("请检查您的输入");
                    }
                    else if (Database.language.ToString() == "Traditional Chinese")
                    {
                        MessageBox.Show("請檢查您的輸入");
                    }
                    else
                    {
                        MessageBox.Show("Please Check Your Inputs");
                    }
                }
            }
            else
            {
                if (Database.language.ToString() == "Simplified Chinese")
                {
                    MessageBox.Show("请选择要删除的行。");
                }
                else if (Database.language.ToString() == "Traditional Chinese")
                {
                    MessageBox.Show("請選擇要刪除的行。");
                }
                else
                {
                    MessageBox.Show("Please select A Row For Delete.");
                }
            }
            // Runs on every path, so even a failed delete leaves the form in insert mode.
            ID = 0;
            ClearData();
        }
        /// <summary>
        /// Validates name and code, inserts or updates depending on ID, shows a message for the
        /// outcome, then reloads the grid and returns to insert mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Exact comparison with "": a name made only of spaces gets past this check and is
            // saved trimmed to an empty string.
            if (txtLeaveTypeName.Text == "")
            {
                if (Database.language.ToString() == "Simplified Chinese")
                {
                    MessageBox.Show("请输入姓名 ");
                }
                else if (Database.language.ToString() == "Traditional Chinese")
                {
                    MessageBox.Show("請輸入姓名");
                }
                else
                {
                    MessageBox.Show("Please enter Leave Name ");
                }
            }
            else
            {
                // Always passed as "" to the BusinessObject calls, along with the five zeros after
                // it.
                string MonthType = "";
                int valid = 0;
               
                // An empty code only moves focus to the code box; no message is shown and nothing
                // is saved.
                if (txtLeaveCode.Text.ToString().Trim().Length == 0)
                {
                    txtLeaveCode.Focus();
                }
                else
                {
                    valid = 0;
                    int ID_Check = Convert.ToInt32(ID.ToString());
                    if (ID_Check == 0)
                    {
                        //#######  Insert Mode ####
                        try
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                DataTable dt = new DataTable();
                                // Looks for an existing row with the same trimmed code; single
                                // quotes are doubled so they survive inside the SQL literal.
                                dt = AccessDataBase.GetDataTable(@"SELECT [LeaveTypeId],[LTypeCode],[LTypeName],[WeekOff],[Holiday],[Paid],[isAccrual]  FROM [Mst_LeaveType]  WHERE   [LTypeCode] = '" + txtLeaveCode.Text.Trim().ToString().Replace("'", "''") + "'");
                                if (dt.Rows.Count > 0)
                                {
                                    MessageBox.Show("Message: This  Record Already Exist in Database.");    
                                    // Returning here skips the grid reload and ClearData, so the
                                    // user's entries stay in the form.
                                    return;
                                }
                                
                                else
                                {
                                    bool weekinclude = bool.Parse(checkBox_WeeklyOffInclude.Checked.ToString());
                                    bool holidayinclude = bool.Parse(checkBox_HolidayInclude.Checked.ToString());
                                    bool paidleave = bool.Parse(checkBox_PaidLeave.Checked.ToString());
                                    bool iscarryforwardleave = bool.Parse(checkBox_IsLeaveCarryForward.Checked.ToString());


                                    // bool.ToString writes the flags as the words True and False.
                                    // By_User takes Database.uid, which must parse as an int or
                                    // the catch below runs.
                                    string insertStr = @"INSERT INTO [Mst_LeaveType] ([LTypeCode],[LTypeName],[WeekOff],[Holiday],[Paid],[isAccrual],[By_User]) VALUES " +
                                                             " ('" + txtLeaveCode.Text.Trim().ToString().Replace("'", "''") + "','" + txtLeaveTypeName.Text.Trim().ToString().Replace("'", "''") + "'," +
                                                             weekinclude.ToString() + "," + holidayinclude.ToString() + "," + paidleave.ToString() + "," + iscarryforwardleave.ToString() + ", " + Convert.ToInt32(Database.uid.ToString()) + ") ";

                                    AccessDataBase.InsertData(insertStr);

                                }

                            }
                            else
                            {
                                // Argument order: code, name, weekly off, holiday, carry forward,
                                // MonthType, five zeros, paid, user id. The returned code decides
                                // the message below.
                                valid = TelreVo.BusinessObject.InsertMst_LeaveType(txtLeaveCode.Text.ToString().Trim(),
                                                                                          txtLeaveTypeName.Text.ToString().Trim(),
                                                                                          checkBox_WeeklyOffInclude.Checked,
                                                                                          checkBox_HolidayInclude.Checked,
                                                                                          checkBox_IsLeaveCarryForward.Checked, MonthType,
                                                                                          0,
                                                                                          0,
                                                                                          0,
                                                                                          0,
                                                                                          0,
                                                                                          checkBox_PaidLeave.Checked,
                                                                                          Convert.ToInt32(Database.uid.ToString()));
                            }

                        }
                        catch (Exception)
                        {
                            if (Database.language.ToString() == "Simplified Chinese")
                            {
                                MessageBox.Show("消息：请检查您的输入");
                            }
                            else if (Database.language.ToString() == "Traditional Chinese")
                            {
                                MessageBox.Show("消息：請檢查您的輸入");
                            }
                            else
                            {
                                MessageBox.Show("Message: Please check your input");
                            }
                        }
                    }
                    else
                    {
                        //########  Update Mode ######
                        try
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                bool weekinclude = bool.Parse(checkBox_WeeklyOffInclude.Checked.ToString());
                                bool holidayinclude = bool.Parse(checkBox_HolidayInclude.Checked.ToString());
                                bool paidleave = bool.Parse(checkBox_PaidLeave.Checked.ToString());
                                bool iscarryforwardleave = bool.Parse(checkBox_IsLeaveCarryForward.Checked.ToString());

                                // Updates every column except LeaveTypeId, code included; this
                                // branch runs no duplicate-code check.
                                string insertStr = @"  UPDATE  [Mst_LeaveType] SET [LTypeCode]='" + txtLeaveCode.Text.Trim().ToString().Replace("'", "''") + "'," +
                                                    "[LTypeName]='" + txtLeaveTypeName.Text.Trim().ToString().Replace("'", "''") + "',[WeekOff]=" + weekinclude.ToString() + 
                                                    ",[Holiday]=" + holidayinclude.ToString() + ",[Paid]=" + paidleave.ToString() + ",[isAccrual]=" + iscarryforwardleave.ToString() + 
                                                    ",[By_User]=" + Convert.ToInt32(Database.uid.ToString()) + " WHERE [LeaveTypeId] = " + ID + " ";
                                AccessDataBase.InsertData(insertStr);
                                // The Access path has no result code, so 0 leads to the success
                                // message.
                                valid = 0;

                            }

                            else
                            {
                                // Same arguments as the insert, plus ID last to select the row to
                                // update.
                                valid = TelreVo.BusinessObject.UpdateMst_LeaveType(txtLeaveCode.Text.ToString().Trim(),
                                                                                          txtLeaveTypeName.Text.ToString().Trim(),
                                                                                          checkBox_WeeklyOffInclude.Checked,
                                                                                          checkBox_HolidayInclude.Checked,
                                                                                          checkBox_IsLeaveCarryForward.Checked, MonthType,
                                                                                          0,
                                                                                          0,
                                                                                          0,
                                                                                          0,
                                                                                          0,
                                                                                          checkBox_PaidLeave.Checked,
                                                                                          Convert.ToInt32(Database.uid.ToString()), ID);
                            }
                        }
                        catch (Exception)
                        {
                            if (Database.language.ToString() == "Simplified Chinese")
                            {
                                MessageBox.Show("消息：请检查您的输入");
                            }
                            else if (Database.language.ToString() == "Traditional Chinese")
                            {
                                MessageBox.Show("消息：請檢查您的輸入");
                            }
                            else
                            {
                                MessageBox.Show("Message: Please check your input");
                            }
                        }
                    }

                    // Result codes from BusinessObject: 1 means the record already exists, 9 an
                    // error while running the query, and any other value counts as saved.
                    if (valid == 1)
                    {
                        if (Database.language.ToString() == "Simplified Chinese")
                        {
                            MessageBox.Show("消息：此记录已存在");
                        }
                        else if (Database.language.ToString() == "Traditional Chinese")
                        {
                            MessageBox.Show("消息：此記錄已存在");
                        }
                        else
                        {
                            MessageBox.Show("Message: This Record Already Exist");
                        }

                        txtLeaveCode.Focus();
                    }
                    else if (valid == 9)
                    {
                        if (Database.language.ToString() == "Simplified Chinese")
                        {
                            MessageBox.Show("消息：执行查询时出错");
                        }
                        else if (Database.language.ToString() == "Traditional Chinese")
                        {
                            MessageBox.Show("消息：執行查詢時出錯");
                        }
                        else
                        {
                            MessageBox.Show("Message: Error In Executing Query");
                        }

                        txtLeaveCode.Focus();
                    }
                    else
                    {
                        if (Database.language.ToString() == "Simplified Chinese")
                        {
                            MessageBox.Show("消息：您的记录已成功保存");
                        }
                        else if (Database.language.ToString() == "Traditional Chinese")
                        {
                            MessageBox.Show("消息：您的記錄已成功保存");
                        }
                        else
                        {
                            MessageBox.Show("Message: Your Record Successfully Saved");
                        }
                    }
                    // Runs after every result code, so even after a duplicate or error message the
                    // inputs are cleared and the form is back in insert mode.
                    BindGridView();
                    ID = 0;
                    ClearData();
                }
            }
        }



        /// <summary>
        /// ShowDialog blocks until LeaveOpening_Entry closes, so Hide runs only afterwards.
        /// </summary>
        private void btnleaveopenentry_Click(object sender, EventArgs e)
        {
            LeaveOpening_Entry newLeaveOpening = new LeaveOpening_Entry();
            newLeaveOpening.ShowDialog();
            this.Hide();
        }

        /// <summary>
        /// Opens EarnLeave modally, then hides this form once that dialog closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            EarnLeave newLeaveOpening = new EarnLeave();
            newLeaveOpening.ShowDialog();
            this.Hide();

        }

        /// <summary>
        /// The handler wired to button1: it opens EarnLeave modally, and this form stays visible
        /// afterwards.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            EarnLeave newLeaveOpening = new EarnLeave();
            newLeaveOpening.ShowDialog();
        }

        #region Dispose
        /// <summary>
        /// Frees the designer's component container, when one exists, before the base form's
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Builds the layout. The grid is read-only and does not let users add rows, so every row
        /// index the handlers read is a data row. Only the carry-forward box is visible among the
        /// check boxes, and the designer wires the grid's Click and RowHeaderMouseClick, five
        /// button clicks and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1_grid = new System.Windows.Forms.Panel();
            this.gv_LeaveDetails = new System.Windows.Forms.DataGridView();
            this.txtLeaveTypeName = new System.Windows.Forms.TextBox();
            this.txtLeaveCode = new System.Windows.Forms.TextBox();
            this.lblLeaveTypename = new System.Windows.Forms.Label();
            this.lblLeaveCode = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBox_IsLeaveCarryForward = new System.Windows.Forms.CheckBox();
            this.checkBox_HolidayInclude = new System.Windows.Forms.CheckBox();
            this.checkBox_WeeklyOffInclude = new System.Windows.Forms.CheckBox();
            this.checkBox_PaidLeave = new System.Windows.Forms.CheckBox();
            this.panel5_main = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOthersetting = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblLeaveMaster = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnleaveopenentry = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel1_grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_LeaveDetails)).BeginInit();
            this.panel5_main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1_grid
            // 
            this.panel1_grid.Controls.Add(this.gv_LeaveDetails);
            this.panel1_grid.Location = new System.Drawing.Point(0, 28);
            this.panel1_grid.Margin = new System.Windows.Forms.Padding(4);
            this.panel1_grid.Name = "panel1_grid";
            this.panel1_grid.Size = new System.Drawing.Size(381, 379);
            this.panel1_grid.TabIndex = 7;
            // 
            // gv_LeaveDetails
            // 
            this.gv_LeaveDetails.AllowUserToAddRows = false;
            this.gv_LeaveDetails.AllowUserToResizeColumns = false;
            this.gv_LeaveDetails.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gv_LeaveDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gv_LeaveDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_LeaveDetails.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.gv_LeaveDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_LeaveDetails.CausesValidation = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_LeaveDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gv_LeaveDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv_LeaveDetails.DefaultCellStyle = dataGridViewCellStyle2;
            this.gv_LeaveDetails.GridColor = System.Drawing.Color.White;
            this.gv_LeaveDetails.Location = new System.Drawing.Point(8, 7);
            this.gv_LeaveDetails.Margin = new System.Windows.Forms.Padding(4);
            this.gv_LeaveDetails.Name = "gv_LeaveDetails";
            this.gv_LeaveDetails.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_LeaveDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.gv_LeaveDetails.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gv_LeaveDetails.Size = new System.Drawing.Size(372, 374);
            this.gv_LeaveDetails.TabIndex = 3;
            this.gv_LeaveDetails.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_LeaveDetails_RowHeaderMouseClick);
            this.gv_LeaveDetails.Click += new System.EventHandler(this.gv_LeaveDetails_Click);
            // 
            // txtLeaveTypeName
            // 
            this.txtLeaveTypeName.Location = new System.Drawing.Point(44, 100);
            this.txtLeaveTypeName.Margin = new System.Windows.Forms.Padding(4);
            this.txtLeaveTypeName.Name = "txtLeaveTypeName";
            this.txtLeaveTypeName.Size = new System.Drawing.Size(324, 22);
            this.txtLeaveTypeName.TabIndex = 1;
            // 
            // txtLeaveCode
            // 
            this.txtLeaveCode.Location = new System.Drawing.Point(44, 33);
            this.txtLeaveCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtLeaveCode.Name = "txtLeaveCode";
            this.txtLeaveCode.Size = new System.Drawing.Size(324, 22);
            this.txtLeaveCode.TabIndex = 0;
            // 
            // lblLeaveTypename
            // 
            this.lblLeaveTypename.AutoSize = true;
            this.lblLeaveTypename.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeaveTypename.Location = new System.Drawing.Point(44, 80);
            this.lblLeaveTypename.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeaveTypename.Name = "lblLeaveTypename";
            this.lblLeaveTypename.Size = new System.Drawing.Size(139, 17);
            this.lblLeaveTypename.TabIndex = 15;
            this.lblLeaveTypename.Text = "Leave Type Name";
            // 
            // lblLeaveCode
            // 
            this.lblLeaveCode.AutoSize = true;
            this.lblLeaveCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeaveCode.Location = new System.Drawing.Point(40, 14);
            this.lblLeaveCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeaveCode.Name = "lblLeaveCode";
            this.lblLeaveCode.Size = new System.Drawing.Size(94, 17);
            this.lblLeaveCode.TabIndex = 14;
            this.lblLeaveCode.Text = "Leave Code";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1076, 1);
            this.panel3.TabIndex = 10;
            // 
            // checkBox_IsLeaveCarryForward
            // 
            this.checkBox_IsLeaveCarryForward.AutoSize = true;
            this.checkBox_IsLeaveCarryForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_IsLeaveCarryForward.Location = new System.Drawing.Point(9, 15);
            this.checkBox_IsLeaveCarryForward.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_IsLeaveCarryForward.Name = "checkBox_IsLeaveCarryForward";
            this.checkBox_IsLeaveCarryForward.Size = new System.Drawing.Size(199, 21);
            this.checkBox_IsLeaveCarryForward.TabIndex = 3;
            this.checkBox_IsLeaveCarryForward.Text = "Is-Leave Carry Forward";
            this.checkBox_IsLeaveCarryForward.UseVisualStyleBackColor = true;
            // 
            // checkBox_HolidayInclude
            // 
            this.checkBox_HolidayInclude.AutoSize = true;
            this.checkBox_HolidayInclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_HolidayInclude.Location = new System.Drawing.Point(9, 47);
            this.checkBox_HolidayInclude.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_HolidayInclude.Name = "checkBox_HolidayInclude";
            this.checkBox_HolidayInclude.Size = new System.Drawing.Size(201, 21);
            this.checkBox_HolidayInclude.TabIndex = 2;
            this.checkBox_HolidayInclude.Text = "Holiday Incude(Yes/No)";
            this.checkBox_HolidayInclude.UseVisualStyleBackColor = true;
            this.checkBox_HolidayInclude.Visible = false;
            // 
            // checkBox_WeeklyOffInclude
            // 
            this.checkBox_WeeklyOffInclude.AutoSize = true;
            this.checkBox_WeeklyOffInclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_WeeklyOffInclude.Location = new System.Drawing.Point(9, 111);
            this.checkBox_WeeklyOffInclude.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_WeeklyOffInclude.Name = "checkBox_WeeklyOffInclude";
            this.checkBox_WeeklyOffInclude.Size = new System.Drawing.Size(223, 21);
            this.checkBox_WeeklyOffInclude.TabIndex = 0;
            this.checkBox_WeeklyOffInclude.Text = "Weekly off Incude(Yes/No)";
            this.checkBox_WeeklyOffInclude.UseVisualStyleBackColor = true;
            this.checkBox_WeeklyOffInclude.Visible = false;
            // 
            // checkBox_PaidLeave
            // 
            this.checkBox_PaidLeave.AutoSize = true;
            this.checkBox_PaidLeave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_PaidLeave.Location = new System.Drawing.Point(9, 79);
            this.checkBox_PaidLeave.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_PaidLeave.Name = "checkBox_PaidLeave";
            this.checkBox_PaidLeave.Size = new System.Drawing.Size(116, 21);
            this.checkBox_PaidLeave.TabIndex = 1;
            this.checkBox_PaidLeave.Text = " Paid Leave";
            this.checkBox_PaidLeave.UseVisualStyleBackColor = true;
            this.checkBox_PaidLeave.Visible = false;
            // 
            // panel5_main
            // 
            this.panel5_main.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel5_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5_main.Controls.Add(this.panel1);
            this.panel5_main.Controls.Add(this.panel7);
            this.panel5_main.Controls.Add(this.panel8);
            this.panel5_main.Controls.Add(this.panel1_grid);
            this.panel5_main.Controls.Add(this.panel10);
            this.panel5_main.Controls.Add(this.panel6);
            this.panel5_main.Location = new System.Drawing.Point(5, 4);
            this.panel5_main.Margin = new System.Windows.Forms.Padding(4);
            this.panel5_main.Name = "panel5_main";
            this.panel5_main.Size = new System.Drawing.Size(1069, 476);
            this.panel5_main.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblOthersetting);
            this.panel1.Location = new System.Drawing.Point(412, 177);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(653, 32);
            this.panel1.TabIndex = 19;
            // 
            // lblOthersetting
            // 
            this.lblOthersetting.AutoSize = true;
            this.lblOthersetting.BackColor = System.Drawing.Color.Transparent;
            this.lblOthersetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOthersetting.ForeColor = System.Drawing.Color.Black;
            this.lblOthersetting.Location = new System.Drawing.Point(12, 2);
            this.lblOthersetting.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOthersetting.Name = "lblOthersetting";
            this.lblOthersetting.Size = new System.Drawing.Size(105, 17);
            this.lblOthersetting.TabIndex = 1;
            this.lblOthersetting.Text = "Other Setting";
            this.lblOthersetting.Visible = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.lblLeaveMaster);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Margin = new System.Windows.Forms.Padding(4);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1067, 28);
            this.panel7.TabIndex = 18;
            // 
            // lblLeaveMaster
            // 
            this.lblLeaveMaster.AutoSize = true;
            this.lblLeaveMaster.BackColor = System.Drawing.Color.Transparent;
            this.lblLeaveMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeaveMaster.ForeColor = System.Drawing.Color.Black;
            this.lblLeaveMaster.Location = new System.Drawing.Point(7, 5);
            this.lblLeaveMaster.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeaveMaster.Name = "lblLeaveMaster";
            this.lblLeaveMaster.Size = new System.Drawing.Size(106, 17);
            this.lblLeaveMaster.TabIndex = 1;
            this.lblLeaveMaster.Text = "Leave Master";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.checkBox_IsLeaveCarryForward);
            this.panel8.Controls.Add(this.checkBox_HolidayInclude);
            this.panel8.Controls.Add(this.checkBox_PaidLeave);
            this.panel8.Controls.Add(this.checkBox_WeeklyOffInclude);
            this.panel8.Location = new System.Drawing.Point(412, 215);
            this.panel8.Margin = new System.Windows.Forms.Padding(4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(415, 192);
            this.panel8.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.button1);
            this.panel10.Controls.Add(this.btnleaveopenentry);
            this.panel10.Controls.Add(this.btnDelete);
            this.panel10.Controls.Add(this.btnClose);
            this.panel10.Controls.Add(this.btnAdd);
            this.panel10.Controls.Add(this.btnSave);
            this.panel10.Location = new System.Drawing.Point(1, 415);
            this.panel10.Margin = new System.Windows.Forms.Padding(4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1062, 50);
            this.panel10.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(475, 6);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(277, 36);
            this.button1.TabIndex = 5;
            this.button1.Text = "Monthly EL Leave Accural Entry";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnleaveopenentry
            // 
            this.btnleaveopenentry.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnleaveopenentry.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnleaveopenentry.ForeColor = System.Drawing.Color.Black;
            this.btnleaveopenentry.Location = new System.Drawing.Point(312, 7);
            this.btnleaveopenentry.Margin = new System.Windows.Forms.Padding(4);
            this.btnleaveopenentry.Name = "btnleaveopenentry";
            this.btnleaveopenentry.Size = new System.Drawing.Size(164, 36);
            this.btnleaveopenentry.TabIndex = 4;
            this.btnleaveopenentry.Text = "Leave Stock";
            this.btnleaveopenentry.UseVisualStyleBackColor = false;
            this.btnleaveopenentry.Click += new System.EventHandler(this.btnleaveopenentry_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(163, 7);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(149, 36);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(897, 6);
            this.btnClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(149, 36);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(751, 6);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(149, 36);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Cancel";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(15, 7);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(149, 36);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.txtLeaveTypeName);
            this.panel6.Controls.Add(this.txtLeaveCode);
            this.panel6.Controls.Add(this.lblLeaveCode);
            this.panel6.Controls.Add(this.lblLeaveTypename);
            this.panel6.Location = new System.Drawing.Point(412, 31);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(415, 140);
            this.panel6.TabIndex = 0;
            // 
            // LeaveMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1076, 480);
            this.Controls.Add(this.panel5_main);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LeaveMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Leave Master";
            this.Load += new System.EventHandler(this.LeaveMaster_Load);
            this.panel1_grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_LeaveDetails)).EndInit();
            this.panel5_main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
