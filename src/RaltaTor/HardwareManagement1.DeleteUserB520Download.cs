/*
 * Handles the enroll-data delete button and a device-to-database download, plus helpers that build
 * Person entries and record them. The delete handler first asks for confirmation and shows a wait
 * form. It then matches the machine type text against several fixed model lists. For most lists it
 * passes each ticked grid row's enroll and backup numbers to that list's delete routine; in cloud
 * mode it sends delete requests through WebSocketLoader. downloadB520EnrollData loads tblenroll,
 * walks the user IDs the SyFunctions SDK reports, stages card, password and fingerprint rows not
 * yet stored, and rewrites each staged row with a delete then an insert. CreateNewPerson and
 * AddPersonToList share CardHashTable to keep user codes unique, and DebugPersonDetail formats a
 * Person while upserting it into user_info.
 */
using DoNetDrive.Core;
using DoNetDrive.Protocol.Fingerprint.Data;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using Zaltezo._7;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;


namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        /// <summary>
        /// Each model list below is tested with its own if rather than else-if. A machine type that
        /// matches no list leaves the grid untouched and only shows and hides the wait form.
        /// Exceptions from the per-row delete calls are swallowed, so the status label reports
        /// completion even for a row whose call threw.
        /// </summary>
        private void cmdDeleteEnrollData_Click(object sender, EventArgs e)
        {
            // YesNoCancel gives three outcomes. Only Yes falls through to the deletion code; No
            // and Cancel both return before the wait form is created or any device call is made.
            DialogResult res = MessageBox.Show("Are you confirm to delete", "Message", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (res == DialogResult.Yes)
            {

            }
            else if (res == DialogResult.No)
            {
                return;
            }
            else if (res == DialogResult.Cancel)
            {
                return;
            }

            // The wait form is shown before dispatch and hidden at the end of the method. The
            // cloud branch also hides it earlier, before its own message box.
            WaitForm frm1 = new WaitForm();
            frm1.Show();


            // Models in this list go to DeleteFcardDevie, which is called once with no arguments;
            // unlike the other lists, no grid rows are read here.
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                DeleteFcardDevie();
            }
            // This list deletes through deleteB520EnrollData, one call per ticked row.
            if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {
                // Column 1 holds the tick, column 2 the enroll number and column 5 the backup
                // number. The bound RowCount - 1 leaves out the grid's last row, as every row loop
                // in this handler except the cloud one does.
                for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                {
                    // This check sits outside the try block; a null tick cell reads as unticked
                    // here. Errors from the delete call itself are caught below.
                    if (Convert.ToString(dataGridView1.Rows[x].Cells[1].Value).ToUpper().Equals("TRUE"))
                    {
                        try
                        {
                            // Both cells go through ToString and Convert.ToInt32, so a null cell
                            // or non-numeric text throws here and the catch silently skips that
                            // row.
                            deleteB520EnrollData(Convert.ToInt32(dataGridView1.Rows[x].Cells[2].Value.ToString()), Convert.ToInt32(dataGridView1.Rows[x].Cells[5].Value.ToString()));

                        }
                        catch (Exception)
                        {


                        }
                        // Set after each ticked row whether or not the delete threw; with no
                        // ticked rows the label keeps whatever an earlier operation left in it.
                        lblMessage.Text = "Delete Enroll Data Complete";
                    }
                }
            }
            // Some names in this list are compared after Trim and others exactly, so a trailing
            // space in the machine type text only matches the trimmed entries. Ticked rows here go
            // to DelEnrollDataSB.
            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+" || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T11" || txtmachinetype.Text == "T52F (Old)")
            {
                for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                {
                    if (dataGridView1.Rows[x].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        try
                        {
                            DelEnrollDataSB(Convert.ToInt32(dataGridView1.Rows[x].Cells[2].Value.ToString()), Convert.ToInt32(dataGridView1.Rows[x].Cells[5].Value.ToString()));

                        }
                        catch (Exception)
                        {


                        }
                        lblMessage.Text = "Delete Enroll Data Complete";
                    }
                }
            }
            // This list and the next both delete through DelEnrollDatamai, which acts on the
            // connection behind DashBoardZK.gnCommHandleIndex and logs each result to listBox1.
            if (txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T")
            {
                for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                {
                    if (dataGridView1.Rows[x].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        try
                        {
                            DelEnrollDatamai(Convert.ToInt32(dataGridView1.Rows[x].Cells[2].Value.ToString()), Convert.ToInt32(dataGridView1.Rows[x].Cells[5].Value.ToString()));

                        }
                        catch (Exception)
                        {


                        }
                        lblMessage.Text = "Delete Enroll Data Complete";
                    }
                }
            }
            // Same per-row path as the list above, kept as a separate block with its own model
            // names.
            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
            {
                for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                {
                    if (dataGridView1.Rows[x].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        try
                        {
                            DelEnrollDatamai(Convert.ToInt32(dataGridView1.Rows[x].Cells[2].Value.ToString()), Convert.ToInt32(dataGridView1.Rows[x].Cells[5].Value.ToString()));

                        }
                        catch (Exception)
                        {


                        }
                        lblMessage.Text = "Delete Enroll Data Complete";
                    }
                }
            }
            // For this list the ChkAllD box chooses between repeating the deletion for every
            // device listed in cbomno and deleting only for the one currently selected.
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
            {
                if (ChkAllD.Checked == true)
                {
                    for (int j = 0; j <= cbomno.Items.Count - 1; j++)
                    {
                        // Selecting each item in turn changes cbomno.Text, which DelEnrollDatamai
                        // parses as the machine number and writes into its log lines.
                        // button2_Click then runs before the grid is scanned, so the rows read are
                        // whatever the grid holds after that handler returns.
                        cbomno.SelectedItem = cbomno.Items[j];
                        button2_Click(null, null);
                        for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                        {
                            if (dataGridView1.Rows[x].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                            {
                                try
                                {
                                    DelEnrollDatamai(Convert.ToInt32(dataGridView1.Rows[x].Cells[2].Value.ToString()), Convert.ToInt32(dataGridView1.Rows[x].Cells[5].Value.ToString()));

                                }
                                catch (Exception)
                                {


                                }
                                lblMessage.Text = "Delete Enroll Data Complete from Device ID " + cbomno.Text.Trim();
                                // DoEvents lets the label and log repaint between deletes while
                                // the multi-device loop keeps the UI thread busy.
                                Application.DoEvents();

                            }
                        }
                    }
                }
                else
                {
                    // Single-device path: DelEnrollDatamai uses whatever cbomno currently shows.
                    for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                    {
                        if (dataGridView1.Rows[x].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            try
                            {
                                DelEnrollDatamai(Convert.ToInt32(dataGridView1.Rows[x].Cells[2].Value.ToString()), Convert.ToInt32(dataGridView1.Rows[x].Cells[5].Value.ToString()));
                            }
                            catch (Exception)
                            { }
                            lblMessage.Text = "Delete Enroll Data Complete";
                        }
                    }
                }
            }
            // A single type name selects DelEnrollDataTSG, called once per ticked row.
            if (txtmachinetype.Text == "TSG")
            {
                for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                {
                    if (dataGridView1.Rows[x].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        try
                        {
                            DelEnrollDataTSG(Convert.ToInt32(dataGridView1.Rows[x].Cells[2].Value.ToString()), Convert.ToInt32(dataGridView1.Rows[x].Cells[5].Value.ToString()));
                        }
                        catch (Exception)
                        { }
                        lblMessage.Text = "Delete Enroll Data Complete";
                    }
                }
            }
            // The rdcloud radio button picks how this list deletes. In cloud mode, requests go by
            // device serial number through WebSocketLoader; otherwise each ticked row goes to
            // DelDataFromTFS.
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                if (rdcloud.Checked == true)
                {
                    // Sets the shared static Database.tempconstr before the lookups; any other
                    // code reading that field afterwards sees this value.
                    Database.tempconstr = Database._WF_APPLICATION;
                    // The device serial number sent with every request is taken from label8's
                    // text.
                    string strDevSN = label8.Text.Trim();
                    // Unlike the other branches, this walks every row, last row included, and
                    // reads cells by column name. Convert.ToBoolean returns false for a null
                    // Select cell, so such rows are skipped without error.
                    foreach (DataGridViewRow row in this.dataGridView1.Rows)
                    {
                        try
                        {
                            if (Convert.ToBoolean(row.Cells["Select"].Value) == true)
                            {
                                // The grid's id column is used as the tblEnroll key; the enroll
                                // and finger numbers sent to the device come from that table row,
                                // not from the grid. If no row matches, Rows[0] throws and the
                                // catch drops that grid row.
                                int xx = Convert.ToInt32(row.Cells["id"].Value.ToString().Trim());
                                DataTable dtEnroll;
                                // The id is an int when concatenated, so only digits reach the SQL
                                // text; Database.dbtype chooses between AccessDataBase and
                                // Database for the same query.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtEnroll = AccessDataBase.GetDataTable("Select * from tblEnroll where id=" + xx + "");
                                }
                                else
                                {
                                    dtEnroll = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from tblEnroll where id=" + xx + "");
                                }
                                // int.Parse throws on a null or non-numeric column value, which
                                // the catch also turns into a skipped row.
                                WebSocketLoader.deleteuser(strDevSN, int.Parse(dtEnroll.Rows[0]["EnrollNumber"].ToString()), int.Parse(dtEnroll.Rows[0]["FingerNumber"].ToString()));
                                // A fixed three-second pause follows each request on the UI
                                // thread. For example, four ticked rows keep the window blocked
                                // for about twelve seconds.
                                System.Threading.Thread.Sleep(3000);
                            }
                        }
                        catch (Exception)
                        { }
                    }
                    // The success message appears once the loop ends, however many rows the catch
                    // skipped.
                    frm1.Hide();
                    MessageBox.Show("User Delete   Successfully");
                }
                else
                {
                    for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                    {
                        if (dataGridView1.Rows[x].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            try
                            {
                                // The offline path passes the same column 2 and column 5 values to
                                // DelDataFromTFS.
                                DelDataFromTFS(Convert.ToInt32(dataGridView1.Rows[x].Cells[2].Value.ToString()), Convert.ToInt32(dataGridView1.Rows[x].Cells[5].Value.ToString()));
                            }
                            catch (Exception)
                            { }
                            lblMessage.Text = "Delete Enroll Data Complete";
                        }
                    }

                }

            }
            // Runs on every path that got past the confirmation; in the cloud branch the form was
            // already hidden.
            frm1.Hide();
        }

        /// <summary>
        /// Deletes one enroll/backup pair through the DashBoardZK SDK, using the shared handle
        /// gnCommHandleIndex, then records the outcome in lblMessage and listBox1. A log line is
        /// built from cbomno.Text, the enroll number and the backup number: device 3, enroll 25 and
        /// backup 0 give "Device No-3-Enroll-25-BackupNo-0- User Delete". Exceptions are not caught
        /// here; the click handler wraps each call.
        /// </summary>
        private void DelEnrollDatamai(int enrollNO, int backupno)
        {
            int idwErrorCode = 0, machinenumber, gen_verify = 0;

            int iMachineNumber = 1;
            // The label is set and DoEvents called first so "Working..." is painted before the
            // blocking SDK call.
            lblMessage.Text = "Working...";
            Application.DoEvents();
            // Returns without deleting only when the enroll number box is empty and no enroll
            // number arrives as an argument.
            if (txtEnrollNumber.Text.Trim() == "" && enrollNO <= 0)
            {
                MessageBox.Show("select Enter enroll no first");
                return;
            }
            machinenumber = enrollNO;
            // Convert.ToInt32 throws when cbomno has no numeric text, before any device call is
            // made.
            iMachineNumber = Convert.ToInt32(cbomno.Text);
            int gen_verifyone = backupno;
            // The result code is compared with DashBoardZK.De.RUN_SUCCESS; any other value is
            // handled as a failure.
            int nRet = DashBoardZK.FK_DeleteEnrollData(DashBoardZK.gnCommHandleIndex, enrollNO, backupno);
            if (nRet == (int)DashBoardZK.De.RUN_SUCCESS)
            {
                lblMessage.Text = "Delete EnrollData OK";

                listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + machinenumber.ToString() + "-BackupNo-" + gen_verifyone.ToString() + "- User Delete");

            }
            else
            {
                // Failure lines carry the same device, enroll and backup fields as success lines,
                // with a "Fail" suffix.
                listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + machinenumber.ToString() + "-BackupNo-" + gen_verifyone.ToString() + "- User Delete Fail");
                lblMessage.Text = util.ErrorPrint(idwErrorCode);
            }
        }


        /// <summary>
        /// Copies users from the device reached through SyFunctions into tblEnroll. The whole table
        /// is loaded into dtenroll first; rows added in this run are the only ones in the Added
        /// state, which is how the save step finds them. Each user can yield a card row
        /// (FingerNumber 11), a password row (FingerNumber 10) and up to five fingerprint rows (0
        /// to 4). SyFunctions.CloseCom is called at the end on every path that returns normally.
        /// </summary>
        private void downloadB520EnrollData()
        {
            ushort userCount = 0;
            int iRet = 0;
            SyFingerTemplate FpTmpl = new SyFingerTemplate();
            DataTable dtenroll = null;
            DataRow enrollrow;
            DataRow[] selectedrows = null;
            DataTable existingRows = null;
            int enrollNumber = 0;
            // The machine number written by every insert comes from Program.gEquNo, read once
            // here; the duplicate-check queries read Program.gEquNo again each time.
            int MachineNo = (int)Program.gEquNo;
            int FPFF = 0;
            int fnum = 0;
            int prv = 0;
            int enrollPwd = 0;

            this.Cursor = Cursors.WaitCursor;
            DataSet enrollDataSet = new DataSet();
            // Database.dbtype picks OleDb or SqlClient; both paths run the same select and yield
            // the same column set.
            if (Database.dbtype == "MS ACCESS")
            {
                System.Data.OleDb.OleDbConnection myconn = new System.Data.OleDb.OleDbConnection(Database._WF_APPLICATION);

                myconn.Open();

                System.Data.OleDb.OleDbDataAdapter enrollAdapter = new System.Data.OleDb.OleDbDataAdapter("select EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPdata from tblenroll", myconn);
                // Closing before Fill doesn't stop the load: DbDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                myconn.Close();
                // Fill accepts the loaded rows as Unchanged, so the DataViewRowState.Added filter
                // used later never returns rows already in the table.
                enrollAdapter.Fill(enrollDataSet, "tblEnroll");
                dtenroll = enrollDataSet.Tables[0];
            }
            else
            {
                System.Data.SqlClient.SqlConnection myconn = new System.Data.SqlClient.SqlConnection(Database._WF_APPLICATION);
                myconn.Open();
                System.Data.SqlClient.SqlDataAdapter enrollAdapter = new System.Data.SqlClient.SqlDataAdapter("select EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPdata from tblenroll", myconn);
                myconn.Close();
                enrollAdapter.Fill(enrollDataSet, "tblEnroll");
                dtenroll = enrollDataSet.Tables[0];
            }
            // FPData is a text column: each new row's template goes in a byte column of its own.
            dtenroll.Columns.Add("FPTemplate", typeof(byte[]));
            lblMessage.Text = "";
            lblMessage.Text = "";
            lblMessage.Text = "Working...";
            Application.DoEvents();

            // The SDK calls return 0 on success. The download proceeds only when the count call
            // succeeded and the device reports at least one user.
            iRet = SyFunctions.CmdGetCount(ref userCount);
            if (userCount > 0 && iRet == 0)
            {
                ushort[] userlist = new ushort[userCount];

                // Zeroing the array means any slot CmdGetAllValidUserID leaves unfilled reads as
                // 0. The userID == 0 check further down then ends the scan at the first such slot.
                Array.Clear(userlist, 0, userlist.Length);
                iRet = SyFunctions.CmdGetAllValidUserID(userlist, userCount);
                SyUserInfoExt userInfo = new SyUserInfoExt();
                int userIndex = 1; 
                foreach (ushort userID in userlist)
                {
                    // IDs 0 and 65535 skip the info lookup. An ID of 65535 still reaches the save
                    // step below, while 0 ends the loop.
                    if (userID < 65535 && userID > 0)
                    {


                        // The same userInfo variable is passed by ref for every user.
                        iRet = SyFunctions.CmdGetUserInfo(ref userInfo, userID);
                        if (iRet == 0)
                        {
                            // Shows machine and user number as two digits each; machine 1 and user
                            // 7 display as 01-07.
                            lblMessage.Text = string.Format("{0:D2}", Program.gEquNo) + "-" + string.Format("{0:D2}", userInfo.sUserInfo.wUserID);
                            // A non-zero card ID becomes a FingerNumber 11 row with the card ID
                            // stored in pwd. It is staged only when tblenroll has no row for this
                            // machine, user and finger number 11.
                            if (userInfo.dwCardID != 0)
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {

                                    existingRows = AccessDataBase.GetDataTable(" select * from tblenroll where EMachineNumber=" + Program.gEquNo.ToString() + " and FingerNumber=11 and EnrollNumber=" + userID.ToString());
                                    {
                                        if (existingRows.Rows.Count == 0)
                                        {
                                            enrollrow = dtenroll.NewRow();
                                            enrollrow["EMachineNumber"] = (int)Program.gEquNo;
                                            enrollrow["EnrollNumber"] = (int)userID;
                                            enrollNumber = (int)userID;
                                            enrollrow["FingerNumber"] = 11;
                                            FPFF = 11;
                                            enrollrow["Privilige"] = (int)userInfo.sUserInfo.sUserType;
                                            prv = (int)userInfo.sUserInfo.sUserType;

                                            enrollrow["pwd"] = (int)userInfo.dwCardID;
                                            enrollPwd = (int)userInfo.dwCardID;

                                            dtenroll.Rows.Add(enrollrow);
                                        }
                                    }

                                }
                                else
                                {

                                    existingRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select * from tblenroll where EMachineNumber=" + Program.gEquNo.ToString() + " and FingerNumber=11 and EnrollNumber=" + userID.ToString());
                                    {
                                        if (existingRows.Rows.Count == 0)
                                        {
                                            enrollrow = dtenroll.NewRow();
                                            enrollrow["EMachineNumber"] = (int)Program.gEquNo;
                                            enrollrow["EnrollNumber"] = (int)userID;
                                            enrollNumber = (int)userID;
                                            enrollrow["FingerNumber"] = 11;
                                            FPFF = 11;
                                            enrollrow["Privilige"] = (int)userInfo.sUserInfo.sUserType;
                                            prv = (int)userInfo.sUserInfo.sUserType;

                                            enrollrow["pwd"] = (int)userInfo.dwCardID;
                                            enrollPwd = (int)userInfo.dwCardID;

                                            dtenroll.Rows.Add(enrollrow);
                                        }
                                    }

                                }
                            }
                            // A non-zero password becomes a FingerNumber 10 row in the same way,
                            // with the password stored in pwd.
                            if (userInfo.dwPws != 0)
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    existingRows = AccessDataBase.GetDataTable(" select * from tblenroll where EMachineNumber=" + Program.gEquNo.ToString() + " and FingerNumber=10 and EnrollNumber=" + userID.ToString());
                                    {
                                        if (existingRows.Rows.Count == 0)
                                        {
                                            enrollrow = dtenroll.NewRow();
                                            enrollrow["EMachineNumber"] = (int)Program.gEquNo;
                                            enrollrow["EnrollNumber"] = (int)userID;
                                            enrollNumber = (int)userID;
                                            enrollrow["FingerNumber"] = 10;
                                            FPFF = 10;
                                            enrollrow["Privilige"] = (int)userInfo.sUserInfo.sUserType;
                                            prv = (int)userInfo.sUserInfo.sUserType;
                                            enrollrow["pwd"] = (int)userInfo.dwPws;
                                            enrollPwd = (int)userInfo.dwPws;
                                            dtenroll.Rows.Add(enrollrow);
                                        }
                                    }
                                }
                                else
                                {

                                    existingRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select * from tblenroll where EMachineNumber=" + Program.gEquNo.ToString() + " and FingerNumber=10 and EnrollNumber=" + userID.ToString());
                                    {
                                        if (existingRows.Rows.Count == 0)
                                        {
                                            enrollrow = dtenroll.NewRow();
                                            enrollrow["EMachineNumber"] = (int)Program.gEquNo;
                                            enrollrow["EnrollNumber"] = (int)userID;
                                            enrollNumber = (int)userID;
                                            enrollrow["FingerNumber"] = 10;
                                            FPFF = 10;
                                            enrollrow["Privilige"] = (int)userInfo.sUserInfo.sUserType;
                                            prv = (int)userInfo.sUserInfo.sUserType;
                                            enrollrow["pwd"] = (int)userInfo.dwPws;
                                            enrollPwd = (int)userInfo.dwPws;
                                            dtenroll.Rows.Add(enrollrow);
                                        }
                                    }
                                }


                            }

                            // MbIndex has five slots, and a positive entry marks an enrolled
                            // finger. The template is requested with fingeridx + 1 and stored
                            // under fingeridx, so slot 0 is fetched as finger 1 and saved as
                            // FingerNumber 0.
                            for (int fingeridx = 0; fingeridx < 5; fingeridx++)
                            {
                                if (userInfo.sUserInfo.MbIndex[fingeridx] > 0)
                                {
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        existingRows = AccessDataBase.GetDataTable(" select * from tblenroll where EMachineNumber=" + Program.gEquNo.ToString() + " and FingerNumber=" + fingeridx.ToString() + " and EnrollNumber=" + userID.ToString());
                                        {
                                            if (existingRows.Rows.Count == 0)
                                            {
                                                iRet = SyFunctions.CmdGetUserFingerPrint(ref FpTmpl, userID, (ushort)(fingeridx + 1));
                                                StringBuilder sb = new StringBuilder();
                                                // Builds a two-digit hex string per byte; for
                                                // example, byte 10 becomes "0a". The raw byte array,
                                                // not this string, is what goes into FPTemplate.
                                                for (int c = 0; c < FpTmpl.data.Length; c++)
                                                    sb.Append(Convert.ToString(FpTmpl.data[c], 16).PadLeft(2, '0'));

                                                enrollrow = dtenroll.NewRow();
                                                enrollrow["EMachineNumber"] = (int)Program.gEquNo;
                                                enrollrow["EnrollNumber"] = (int)userID;
                                                enrollNumber = (int)userID;
                                                enrollrow["FingerNumber"] = fingeridx;
                                                FPFF = fingeridx;
                                                enrollrow["Privilige"] = (int)userInfo.sUserInfo.sUserType;
                                                prv = (int)userInfo.sUserInfo.sUserType;
                                                enrollrow["FPTemplate"] = FpTmpl.data;
                                                // Fingerprint rows store "0" in pwd, which
                                                // Convert.ToInt32 turns back into 0 in the save
                                                // step.
                                                enrollrow["pwd"] = "0";
                                                enrollPwd = 0;
                                                dtenroll.Rows.Add(enrollrow);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        existingRows = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select * from tblenroll where EMachineNumber=" + Program.gEquNo.ToString() + " and FingerNumber=" + fingeridx.ToString() + " and EnrollNumber=" + userID.ToString());
                                        {
                                            if (existingRows.Rows.Count == 0)
                                            {
                                                iRet = SyFunctions.CmdGetUserFingerPrint(ref FpTmpl, userID, (ushort)(fingeridx + 1));
                                                StringBuilder sb = new StringBuilder();
                                                for (int c = 0; c < FpTmpl.data.Length; c++)
                                                    sb.Append(Convert.ToString(FpTmpl.data[c], 16).PadLeft(2, '0'));

                                                enrollrow = dtenroll.NewRow();
                                                enrollrow["EMachineNumber"] = (int)Program.gEquNo;
                                                enrollrow["EnrollNumber"] = (int)userID;
                                                enrollNumber = (int)userID;
                                                enrollrow["FingerNumber"] = fingeridx;
                                                FPFF = fingeridx;
                                                enrollrow["Privilige"] = (int)userInfo.sUserInfo.sUserType;
                                                prv = (int)userInfo.sUserInfo.sUserType;
                                                enrollrow["FPTemplate"] = FpTmpl.data;
                                                enrollrow["pwd"] = "0";
                                                enrollPwd = 0;
                                                dtenroll.Rows.Add(enrollrow);
                                            }
                                        }
                                    }




                                }
                            }
                            userIndex++;
                        }
                        else
                        {
                            // A failed CmdGetUserInfo skips both the DoEvents and the save step
                            // for this user.
                            continue;
                        }
                    }
                    // Reached directly only for IDs outside 1 to 65534. An ID of 0 stops the whole
                    // scan, including any later non-zero IDs in the list.
                    if (userID == 0)
                        break;

                    Application.DoEvents();

                    // Save step: every row staged for this user in this run is written to the
                    // database. An exception stops the rest of this user's rows but not the scan.
                    if (userID > 0)
                        try
                        {
                            // Filtering on EnrollNumber with the Added state limits the selection
                            // to rows staged in this run for this user.
                            selectedrows = dtenroll.Select("EnrollNumber=" + userID.ToString(), "", DataViewRowState.Added);
                            foreach (DataRow savedrow in selectedrows)
                            {
                            enrollNumber = Convert.ToInt32(savedrow["EnrollNumber"]);
                            FPFF = Convert.ToInt32(savedrow["FingerNumber"]);
                            prv = Convert.ToInt32(savedrow["Privilige"]);
                            enrollPwd = Convert.ToInt32(savedrow["pwd"]);
                            // Only card rows (11) use the insert without FPData1. Password rows
                            // (10) go through the template insert, where their FPTemplate cell is
                            // DBNull because only fingerprint rows set it.
                            if (FPFF == 11)
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    System.Data.OleDb.OleDbConnection myconn = new System.Data.OleDb.OleDbConnection(Database._WF_APPLICATION);
                                    myconn.Open();
                                    // The delete filters only on EnrollNumber and FingerNumber, so
                                    // it clears that pair for every machine before the insert adds
                                    // it back tagged with MachineNo.
                                    AccessDataBase.InsertData("Delete From  tblEnroll  where  EnrollNumber=" + enrollNumber + " and  FingerNumber =" + FPFF + "");
                                    System.Data.OleDb.OleDbCommand resb = new System.Data.OleDb.OleDbCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd) Values(" + MachineNo + "," + enrollNumber + "," + FPFF + "," + userInfo.sUserInfo.sUserType + "," + enrollPwd + ")", myconn);
                                    resb.ExecuteReader();
                                    myconn.Close();
                                }
                                else
                                {
                                    System.Data.SqlClient.SqlConnection myconn = new System.Data.SqlClient.SqlConnection(Database._WF_APPLICATION);
                                    myconn.Open();
                                    Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll  where  EnrollNumber=" + enrollNumber + " and  FingerNumber =" + FPFF + "");
                                    System.Data.SqlClient.SqlCommand resb = new System.Data.SqlClient.SqlCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd) Values(" + MachineNo + "," + enrollNumber + "," + FPFF + "," + userInfo.sUserInfo.sUserType + "," + enrollPwd + ")", myconn);
                                    resb.ExecuteReader();
                                    myconn.Close();
                                }
                            }
                            else
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    System.Data.OleDb.OleDbConnection myconn = new System.Data.OleDb.OleDbConnection(Database._WF_APPLICATION);
                                    myconn.Open();
                                    AccessDataBase.InsertData("Delete From  tblEnroll  where  EnrollNumber=" + enrollNumber + " and  FingerNumber =" + FPFF + "");
                                    System.Data.OleDb.OleDbCommand resb = new System.Data.OleDb.OleDbCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + MachineNo + "," + enrollNumber + "," + FPFF + "," + prv + "," + enrollPwd + ",@FPData1)", myconn);
                                    // The template bytes go in as a VarBinary parameter rather
                                    // than in the SQL text, so FPData1 receives the raw array held
                                    // in FPTemplate.
                                    resb.Parameters.Add(new System.Data.OleDb.OleDbParameter("@FPData1", System.Data.OleDb.OleDbType.VarBinary) { Value = savedrow["FPTemplate"] });
                                    resb.ExecuteReader();
                                    myconn.Close();
                                }
                                else
                                {
                                    System.Data.SqlClient.SqlConnection myconn = new System.Data.SqlClient.SqlConnection(Database._WF_APPLICATION);
                                    myconn.Open();
                                    Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll  where  EnrollNumber=" + enrollNumber + " and  FingerNumber =" + FPFF + "");
                                    System.Data.SqlClient.SqlCommand resb = new System.Data.SqlClient.SqlCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + MachineNo + "," + enrollNumber + "," + FPFF + "," + prv + "," + enrollPwd + ",@FPData1)", myconn);
                                    resb.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FPData1", SqlDbType.VarBinary) { Value = savedrow["FPTemplate"] });
                                    resb.ExecuteReader();
                                    myconn.Close();
                                }
                            }

                            }
                            // DoEvents after each user keeps the label repainting during a long
                            // download.
                            Application.DoEvents();
                        }
                        catch (Exception)
                        { }

                }
            }
            this.Cursor = Cursors.Default;

            // iRet holds the last SDK result of the run. It may come from a fingerprint fetch, a
            // user-info call, or the count call when nothing was downloaded. With a successful
            // count of zero users, the message still reads OK.
            if (iRet == 0)
            {
                lblMessage.Text = "GetAllEnrollData OK";
            }
            else
            {
                lblMessage.Text = util.ErrorPrint(iRet);
            }

            // Called after the status update, whether or not any users were found.
            SyFunctions.CloseCom();
        }

        /// <summary>
        /// Wraps person in a Person_UI and appends it to PersonList only when CardHashTable doesn't
        /// yet hold its UserCode. Returns true if added and false for a duplicate. CardIndex is the
        /// 1-based position the entry takes, so "4" when three entries are already listed. The code
        /// is then recorded in CardHashTable, so later calls and CreateNewPerson treat it as taken.
        /// </summary>
        private bool AddPersonToList(Person person)
        {
            if (!CardHashTable.Contains(person.UserCode))
            {
                Person_UI newPersonUI = new Person_UI(person);
                newPersonUI.CardIndex = (this.PersonList.Count + 1).ToString();
                
                this.PersonList.Add(newPersonUI);
                CardHashTable.Add(person.UserCode);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a Person for the given user code, or with random card data and a random user code
        /// when iUserCode is 0. Returns null only when a caller-supplied code is already in
        /// CardHashTable; a random code that collides is retried by calling itself again. The new
        /// Person is not added to CardHashTable here, so AddPersonToList has to follow for the code
        /// to count as used.
        /// </summary>
        private Person CreateNewPerson(uint iUserCode)
        {
            UInt64 cardData1 = 0;
            UInt64 cardData2 = 0;
            UInt32 userCode = 0;

            if (iUserCode == 0)
            {
                // Each draw is mCardRnd.Next(mCardMax) reduced modulo the range size and shifted
                // by mCardMin. With a minimum of 1 and a maximum of 100, Next yields 0 to 99, the
                // modulo by 100 keeps that, and the result lies in 1 to 100.
                cardData1 = (UInt64)(mCardRnd.Next(mCardMax) % (mCardMax - mCardMin + 1) + mCardMin);
                cardData2 = (UInt64)(mCardRnd.Next(mCardMax) % (mCardMax - mCardMin + 1) + mCardMin);

                // The first draw becomes the upper 32 bits and the second the lower 32 bits; draws
                // 5 and 7 give 5 × 4294967296 + 7 = 21474836487.
                cardData1 = (cardData1 << 32) + cardData2;

                // The user code is a third, separate draw from the same range.
                userCode = (UInt32)(mCardRnd.Next(mCardMax) % (mCardMax - mCardMin + 1) + mCardMin);
            }
            else
            {
                // A supplied user code leaves CardData at 0.
                userCode = iUserCode;
            }

            if (CardHashTable.Contains(userCode))
            {
                if (iUserCode == 0)
                    return CreateNewPerson(0);
                else
                    return null;
            }
            else
            {
                Person oPerson = new Person();
                oPerson.UserCode = userCode;
                oPerson.CardData = cardData1;
                return oPerson;
            }
        }

        private int CheckCreateCardCount()
        {

            int createCardCount = 0;
            // Text that doesn't parse as an int shows the range message and yields 0.
            if (!int.TryParse(txtCount.Text, out createCardCount))
            {
                MessageBox.Show("输入的数字不正确，取值范围Incorrect number entered, value range：1-0！");
                return 0;
            }
            else if (createCardCount > 0)
            {
                MessageBox.Show("输入的数字不正确，取值范围Incorrect number entered, value range：1-0！");
                return 0;
            }
            else
            {
                if (createCardCount + PersonList.Count > 0)
                {
                    createCardCount = 0 - PersonList.Count;
                }

                if (createCardCount > 0)
                    return createCardCount;
            }
            return 0;
        }


        /// <summary>
        /// Appends a labelled summary of person to strBuf and returns the same builder, so calls
        /// can be chained. It also writes the person to the database. Database.insertnewemp is
        /// called with the user code and a display name; then user_info is updated when a row for
        /// that UserNo exists, and inserted otherwise.
        /// </summary>
        StringBuilder DebugPersonDetail(Person person, StringBuilder strBuf)
        {
            Person_UI ui_person = new Person_UI(person);
            strBuf.Append("UserNumber").Append(ui_person.UserCode).Append("Name").Append(ui_person.PName).Append("Department").Append(ui_person.Dept).
                Append("Jobtitle").Append("JobNumber").Append(ui_person.PCode);

            strBuf.Append("CardNumber：").Append(ui_person.CardData).Append("Password").Append(ui_person.Password);

            strBuf.Append("Validitydate").Append(ui_person.Expiry).Append("Validitytimes").Append(ui_person.OpenTimes).AppendLine("；");

            strBuf.Append("Opening time zone：").Append(ui_person.TimeGroup);

            strBuf.Append("Status").Append(ui_person.CardStatus).Append("UserID").AppendLine(ui_person.Identity);

            strBuf.Append("Hoilday").Append(ui_person.Holiday).Append("(1->32)");
            strBuf.Append("Accesssign").Append(ui_person.EnterStatus);
            strBuf.Append("Latestcardreadingtime：").AppendLine(ui_person.ReadCardDate);

            strBuf.Append("Faceornot").AppendLine(ui_person.IsFaceFeature);
            strBuf.Append("Fingerprints").AppendLine(ui_person.FingerprintCount.ToString());

            // An empty name falls back to the user code as text. Only insertnewemp receives that
            // fallback; the update and insert below still store PName as it is.
            string username = ui_person.PName;
            if (username == "")
            {
                username = ui_person.UserCode.ToString();
            }

            DataTable dataTableTemp = null;
            if (Database.dbtype == "MS ACCESS")
            {
                dataTableTemp = AccessDataBase.GetDataTable("select UserNo from user_info  where UserNo='" + ui_person.UserCode + "'");
            }
            else
            {
                dataTableTemp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select UserNo from user_info  where UserNo='" + ui_person.UserCode + "'");
            }
            Database.insertnewemp(ui_person.UserCode.ToString(), username);
            DataTable tbl;
            if (Database.dbtype == "MS ACCESS")
            {
                tbl = AccessDataBase.GetDataTable("select UserNo from user_info  where UserNo='" + ui_person.UserCode + "'");
            }
            else
            {
                tbl = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select UserNo from user_info  where UserNo='" + ui_person.UserCode + "'");
            }
            // This lookup runs after insertnewemp, so whether the update or the insert branch runs
            // depends on what that call left in user_info.
            if (tbl.Rows.Count > 0)
            {
                // The card number is taken from person.CardData rather than the Person_UI copy and
                // written as decimal digits.
                string cardno = person.CardData.ToString();
                // Every text value goes through SqlText so its quotes are doubled. UserCode and
                // FingerprintCount are numeric and go in unescaped inside the quotes.
                string strQry = "  update  user_info  set  DeviceSrno='" + SqlText(Program.Devicesrno) + "', UserName='" + SqlText(ui_person.PName) + "',UserDepartment='" + SqlText(ui_person.Dept) + "',UserPosition='" + SqlText(ui_person.PCode) + "',CardNo='" + SqlText(cardno) + "',Password_1='" + SqlText(ui_person.Password) + "',Status='" + SqlText(ui_person.CardStatus) + "',Face='" + SqlText(ui_person.IsFaceFeature) + "' ,Numberoffingerprint='" + ui_person.FingerprintCount.ToString() + "',UserID='" + SqlText(ui_person.Identity) + "',ExpirationDate='" + SqlText(ui_person.Expiry) + "',OpeningTimePeriod='" + SqlText(ui_person.OpenTimes) + "',EffectiveTimes='" + SqlText(ui_person.TimeGroup) + "' ";
                string whereClause = "  where  UserNo='" + ui_person.UserCode + "'";
                strQry = strQry + " " + whereClause;
                if (Database.dbtype == "MS ACCESS")
                {
                    AccessDataBase.InsertData(strQry);
                }
                else
                {
                    Database.ExecuteText(Database._WF_APPLICATION, strQry);
                }
            }
            else
            {
                string cardno = "";

                cardno = person.CardData.ToString();

                // The insert fills the same columns as the update plus UserNo, with status last in
                // the column list to line up with the last value.
                string strQry = " Insert into user_info(DeviceSrno,UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status)";
                string valuesClause = " Values('" + SqlText(Program.Devicesrno) + "','" + ui_person.UserCode + "','" + SqlText(ui_person.PName) + "','" + SqlText(ui_person.Dept) + "','" + SqlText(ui_person.PCode) + "','" + SqlText(cardno) + "','" + SqlText(ui_person.Password) + "','" + SqlText(ui_person.IsFaceFeature) + "','" + ui_person.FingerprintCount.ToString() + "','" + SqlText(ui_person.Identity) + "','" + SqlText(ui_person.Expiry) + "','" + SqlText(ui_person.OpenTimes) + "','" + SqlText(ui_person.TimeGroup) + "','" + SqlText(ui_person.CardStatus) + "')";
                strQry = strQry + " " + valuesClause;
                if (Database.dbtype == "MS ACCESS")
                {
                    AccessDataBase.InsertData(strQry);
                }
                else
                {
                    Database.ExecuteText(Database._WF_APPLICATION, strQry);
                }

            }



            return strBuf;
        }

        /// <summary>
        /// Turns any value into text and doubles each single quote so it can sit inside a quoted
        /// SQL literal; it's becomes it''s. Convert.ToString returns an empty string for a null
        /// object, so null ends up as ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

    }





}
