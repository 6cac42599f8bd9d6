/*
 * Uploads stored enrollment records to attendance devices and marks users as enabled on them,
 * choosing the routine by the machine type shown in txtmachinetype. Both button handlers compare
 * that text with fixed groups of type names, each in its own if, so a type listed in two groups
 * runs both blocks in order. Every block hands the ticked grid rows (cell 1 reading "true" in any
 * case) to the routine for its group. Uploads may run for every machine in cbomno or for
 * comma-separated machine numbers. When rdcloud is checked, rows from tblEnroll are queued and
 * sent one by one through WebSocketLoader, with progress tracked in shared Database fields.
 */
using System;
using System.Data;
using DoNetDrive.Protocol.Fingerprint;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using DoNetDrive.Protocol.Fingerprint.Test;


namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        /// <summary>
        /// Upload handler: the grid's last row is excluded from every row loop here, and each
        /// selected id comes from cell 0.
        /// </summary>
        private void cmdSetAllEnrollData_Click(object sender, EventArgs e)
        {
            // The wait form stays open for the whole upload and is hidden either at the end or on
            // the early return in the cloud branch.
            Zaltezo._7.WaitForm frmWait = new Zaltezo._7.WaitForm();
            frmWait.Show();
            #region B 500 520
            //------------COde for B-500 OR B-520 ---
            if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {
                // Each ticked row is uploaded on its own, and the empty catch keeps a parse or
                // upload failure on one row from stopping the rest.
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        try
                        {
                            uploadB520EnrollData(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                        }
                        catch (Exception) { }
                    }
                }
            }
            #endregion
            #region F Card
            //------------COde for F Card Data Upload ---

            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" ||
                             txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" ||
                             txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" ||
                             txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                // This group gets no per-row loop here, so uploadEnrollDataFcard works out which
                // rows to send.
                uploadEnrollDataFcard();

            }
            #endregion
            #region SB device upload
            //------------COde for SB,SFace and Face+Finger SB Upload --- 
            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+"
                           || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910"
                           || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)"
                           || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24"
                           || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統"
                           || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+"
                           || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini"
                           || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F"
                           || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" ||
                           txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302"
                           || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old"
                           || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T52F (Old)"
                           || txtmachinetype.Text == "T11"
                          )
            {
                // With ChkAllD checked, the same ticked-row upload is repeated once for each
                // machine listed in cbomno.
                if (ChkAllD.Checked)
                {
                    for (int i = 0; i <= cbomno.Items.Count - 1; i++)
                    {

                        // Selecting the item first and then running the button2 handler means the
                        // grid is read only after that handler has run for this machine.
                        cbomno.SelectedItem = cbomno.Items[i];
                        button2_Click(null, null);
                        for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                        {
                            if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                            {
                                setDataFacePro1400(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()));
                            }
                        }
                    }
                }
                else
                {
                    // Without ChkAllD, the ticked rows go to the current machine only, using
                    // setDataSB as the per-row routine.
                    WriteTickedRowsSB(setDataSB, frmWait);
                }
            }
            #endregion
            #region TSG
            // TSG rows are parsed without a try, so a row whose id cell is not a number ends the
            // whole handler with an exception.
            if (txtmachinetype.Text == "TSG")
            {
                for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                {
                    if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        setDataTSG(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()));
                    }
                }
            }
            #endregion
            #region ST 71 F
            // This group uploads each ticked row through setDataFace71F and ends the handler's
            // work without any enable call afterwards.
            if (txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F"
                || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000"
                || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T"
                )
            {
                for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                {
                    if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        setDataFace71F(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()));
                    }
                }
            }
            #endregion
            #region Proface 1400 fp1400 new 401
            // These types share setDataFacePro1400 with later groups, but they have no
            // all-machines option.
            if (txtmachinetype.Text == "Pro F6" || txtmachinetype.Text == "Pro F7" || txtmachinetype.Text == "New 401 Face Device"
                || txtmachinetype.Text == "RS-09" || txtmachinetype.Text == "N-620" || txtmachinetype.Text == "BS160"
                || txtmachinetype.Text == "NRT series face device" || txtmachinetype.Text == "NRT Series face & finger Device"
                || txtmachinetype.Text == "NRT Series face & finger Device ver2" || txtmachinetype.Text == "BS-30" || txtmachinetype.Text == "BS-160"
                || txtmachinetype.Text == "C101(NRT) Wifi")
            {
                for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                {
                    if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        setDataFacePro1400(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()));
                    }
                }
                // Runs once after the loop, even when no row was ticked, with the shared
                // gnCommHandleIndex and the value 1.
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
            }
            #endregion
            ////-------------------All T52 T52F+K3 Series - N620---------------
            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400"
                 || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9"
                 || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)"
                 || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F"  || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+"
                 || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
            {
                // Same all-machines pattern as the group above, still using setDataFacePro1400 for
                // each row.
                if (ChkAllD.Checked)
                {
                    for (int i = 0; i <= cbomno.Items.Count - 1; i++)
                    {
                        cbomno.SelectedItem = cbomno.Items[i];
                        button2_Click(null, null);
                        for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                        {
                            if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                            {
                                setDataFacePro1400(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()));
                            }
                        }
                    }
                }
                else
                {
                    for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                    {
                        if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            setDataFacePro1400(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()));
                        }
                    }
                }
                // The enable call and the completion message follow both the all-machines branch
                // and the single-machine branch.
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
                lblMessage.Text = "upload complete";
            }
            #region AMF 30 + AMF 1100+ Series
            // This group runs the same upload and enable steps as the previous group, listed again
            // under a different set of type names.
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "AMF 1100+" ||
                txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F"
                || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700"
                || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22"
                || txtmachinetype.Text == "AMF 800")
            {
                if (ChkAllD.Checked)
                {
                    for (int i = 0; i <= cbomno.Items.Count - 1; i++)
                    {
                        cbomno.SelectedItem = cbomno.Items[i];
                        button2_Click(null, null);
                        for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                        {
                            if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                            {
                                setDataFacePro1400(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()));
                            }
                        }
                    }
                }
                else
                {
                    for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                    {
                        if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            setDataFacePro1400(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()));
                        }
                    }
                }
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
                lblMessage.Text = "upload complete";
            }
            #endregion

            #region RT 101 wifi

            // Some names are compared after Trim and some are not, so trailing spaces in the type
            // text match only the trimmed entries.
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" ||
                txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" ||
                txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" ||
                txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" ||
                txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                // The cloud branch collects the records first and then streams them one at a time
                // through the session whose id is taken from label8.
                if (rdcloud.Checked)
                {
                    // Points the shared temporary connection string at the application database
                    // before any query runs.
                    Database.tempconstr = Database._WF_APPLICATION;
                    String id = label8.Text.Trim();
                    // result2 starts at -1 and result1 at 0, so the first pass of the send loop
                    // sees them differ and sends row 0.
                    Database.result2 = -1;
                    Database.result1 = 0;
                    // Every column is a string; numeric fields are parsed only when each row is
                    // sent.
                    System.Data.DataTable dt3 = new System.Data.DataTable();
                    dt3.TableName = "dtp";
                    dt3.Columns.Add(new System.Data.DataColumn("EnrollNumber", System.Type.GetType("System.String")));
                    dt3.Columns.Add(new System.Data.DataColumn("FingerNumber", System.Type.GetType("System.String")));
                    dt3.Columns.Add(new System.Data.DataColumn("pwd", System.Type.GetType("System.String")));
                    dt3.Columns.Add(new System.Data.DataColumn("Privilige", System.Type.GetType("System.String")));
                    dt3.Columns.Add(new System.Data.DataColumn("fpData", System.Type.GetType("System.String")));

                    // This loop only fills dt3; nothing reaches the device until the queue is
                    // complete.
                    foreach (DataGridViewRow rw in dataGridView1.Rows)
                    {
                        try
                        {


                            // A row whose Select cell is null or not a bool throws here, and the
                            // catch below skips that row.
                            if ((bool)rw.Cells["Select"].Value == true)
                            {
                                // The session is looked up again for each row, and rows found
                                // while no session exists are left out of the queue.
                                var wsl = WebSocketLoader.GetSessionByID(id);
                                if (wsl == null)
                                    continue;
                                // The grid's id column is the tblEnroll key used by both queries
                                // below.
                                int enrollId = Convert.ToInt32(rw.Cells["id"].Value.ToString().Trim());
                                System.Data.DataTable dtEnroll;
                                // The Access query has no null defaults, so empty fields arrive as
                                // DBNull and become empty strings when copied into dt3.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dtEnroll = Zaltezo._7.AccessDataBase.GetDataTable(" Select EnrollNumber,FingerNumber,pwd as pwd, Privilige as Privilige  ,  FpData as fpData  from  tblEnroll where id=" + enrollId + "");
                                }
                                else
                                {
                                    // isnull turns a missing pwd into 0 and a missing privilege or
                                    // template into an empty string, so the parsing later has
                                    // defaults to work with.
                                    dtEnroll = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select EnrollNumber,FingerNumber,isnull(pwd,0) as pwd, isnull(Privilige,'') as Privilige  , isnull(FpData,'') as fpData  from  tblEnroll where id=" + enrollId + "");
                                }
                                DataRow dr3 = dt3.NewRow();
                                // If the id matches no record, Rows[0] throws and the catch skips
                                // the row.
                                dr3["EnrollNumber"] = dtEnroll.Rows[0]["EnrollNumber"].ToString();
                                dr3["FingerNumber"] = dtEnroll.Rows[0]["FingerNumber"].ToString();
                                dr3["pwd"] = dtEnroll.Rows[0]["pwd"].ToString();
                                dr3["Privilige"] = dtEnroll.Rows[0]["Privilige"].ToString();
                                // DataRow column lookup ignores case when the name is unique, so
                                // "FpData" finds the "fpData" alias.
                                dr3["fpData"] = dtEnroll.Rows[0]["FpData"].ToString();

                                dt3.Rows.Add(dr3);
                            }
                        }
                        catch (Exception) { }
                    }
                    // The device is disabled through the session before sending, with a two-second
                    // pause before the first record.
                    WebSocketLoader.disabledevice(id);
                    Thread.Sleep(2000);
                    Database.result1 = 0;
                    // This loop never changes Database.result1 itself. It ends only when that
                    // shared index moves past the last row elsewhere, or when the session is gone.
                    while (Database.result1 <= dt3.Rows.Count - 1)
                    {
                        // A row is sent only when result1 has moved since the last send, so each
                        // index is sent once unless the timeout below resets result2.
                        if (Database.result1 != Database.result2)
                        {
                            Database.result2 = Database.result1;
                            // The send time is kept as a time of day in the shared Database.tcp so
                            // the timeout check can measure from it.
                            Database.tcp = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss"));

                            int usrrole = 0;
                            int usrpwd = 0;
                            try
                            {
                                // A privilege that is not a whole number, including the empty
                                // string the Access path can give, leaves the role at 0.
                                usrrole = int.Parse(dt3.Rows[Database.result1]["Privilige"].ToString());
                            }
                            catch (Exception) { }
                            try
                            {
                                // pwd gets the same fallback: for example, "" or "abc" fails to
                                // parse and the user is sent with password 0.
                                usrpwd = int.Parse(dt3.Rows[Database.result1]["pwd"].ToString());
                            }
                            catch (Exception)
                            {
                                usrpwd = 0;
                            }
                            // EnrollNumber and FingerNumber are parsed without a fallback, so a
                            // bad value throws out of the loop and the handler.
                            WebSocketLoader.setuserinfo(id, int.Parse(dt3.Rows[Database.result1]["EnrollNumber"].ToString()),
                                         "", int.Parse(dt3.Rows[Database.result1]["FingerNumber"].ToString()),
                                         usrrole, usrpwd, dt3.Rows[Database.result1]["FpData"].ToString());
                        }

                        // Elapsed time is the current time of day minus the stored send time, both
                        // taken as hh:mm:ss.
                        var elapsed = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss")).Subtract(Database.tcp);

                        // For example, a row sent at 10:00:05 and still current at 10:00:26 gives
                        // 21 seconds, so result2 goes back to -1 and the row is sent again.
                        if (elapsed.Seconds > 20)
                        {
                            Database.result2 = -1;
                            // For indexes 0 and 1 the timeout only resets result2, and the next
                            // pass resends the row. From index 2 onward it also resends right
                            // here, with a plain int.Parse for pwd.
                            if (Database.result1 > 1)
                            {
                                int.TryParse(dt3.Rows[Database.result1]["Privilige"].ToString(), out int resendRole);
                                WebSocketLoader.setuserinfo(id, int.Parse(dt3.Rows[Database.result1]["EnrollNumber"].ToString()),
                                      "", int.Parse(dt3.Rows[Database.result1]["FingerNumber"].ToString()),
                                      resendRole, int.Parse(dt3.Rows[Database.result1]["pwd"].ToString()), dt3.Rows[Database.result1]["FpData"].ToString());
                            }
                        }
                        // Losing the session stops the loop at once, even with rows left unsent.
                        if (WebSocketLoader.GetSessionByID(id) == null)
                            break;
                        // DoEvents lets the form handle messages between checks, and the 50 ms
                        // sleep sets how often the loop polls.
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    // After a two-second pause the device is enabled again, then the user is told
                    // before the early return.
                    Thread.Sleep(2000);
                    WebSocketLoader.enabledevice(id);
                    lblMessage.Text = " Finger Data Upload";
                    MessageBox.Show("Message: Finger Data Upload");
                    frmWait.Hide();
                    return;
                }

                //-----------------------------------Rs 101 Wifi------------------- 

                string[] strmc = null;
                // cbomno.Text may hold several machine numbers separated by commas, e.g. "3, 7"
                // splits into "3" and " 7", which trim to 3 and 7.
                strmc = cbomno.Text.Split(',');

                // With chkall checked, each listed machine is selected and connected in turn, and
                // every ticked row is sent to it.
                if (chkall.Checked)
                {
                    for (int i = 0; i <= strmc.Length - 1; i++)
                    {
                        // totaltime1 is reset to 0 before each machine is handled.
                        totaltime1 = 0;
                        SelectDeviceInfo(int.Parse(strmc[i].ToString().Trim()));
                        Connect(int.Parse(strmc[i].ToString().Trim()));
                        for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                        {
                            if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                            {
                                Set_tfs(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()), int.Parse(strmc[i].ToString().Trim()));
                            }
                        }
                    }
                }
                else
                {
                    for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                    {
                        if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            // Without chkall, the whole combo text must parse as a single machine
                            // number, so a comma-separated list throws here.
                            Set_tfs(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()), int.Parse(cbomno.Text.Trim()));
                        }
                    }
                }
            }
            //---------------------End Of RT 101 wifi         
            #endregion
            cmdSetAllEnrollData.Enabled = true;
            // Normal end of the upload: the wait form is hidden and the upload button is enabled
            // again.
            frmWait.Hide();
        }

        /// <summary>
        /// Enable handler: for the selected type it marks each ticked row's user as enabled,
        /// passing cell 2 as the enroll number and cell 5 as the backup number.
        /// </summary>
        private void cmdEnableUser_Click(object sender, EventArgs e)
        {
            Zaltezo._7.WaitForm frmWait = new Zaltezo._7.WaitForm();
            frmWait.Show();
            #region  F Card
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" ||
                            txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" ||
                            txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" ||
                            txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                // The card group passes 1 to its own routine and gets no row loop here.
                EnableDisable_User_Fcard(1);
            }
            #endregion
            #region AMF 30 + AMF 1100+ Series
            // These types enable users through FK_EnableUser on the shared handle and then clear
            // Block_Status for the matching employee.
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23"
                || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F"
                || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700"
                || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40"
                || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
            {
                for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                {
                    if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        int ret = 0;
                        // A return value of 1 counts as success. The database update below runs
                        // whatever the device returns.
                        ret = Zaltezo._7.DashBoardZK.FK_EnableUser(Zaltezo._7.DashBoardZK.gnCommHandleIndex, int.Parse(dataGridView1.Rows[n].Cells[2].Value.ToString()),
                               int.Parse(dataGridView1.Rows[n].Cells[5].Value.ToString()), 1);
                        try
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // The employee is matched on the card number that sReplicate1
                                // builds from cell 2 with a length of 8, and any database error is
                                // ignored.
                                Zaltezo._7.AccessDataBase.InsertData("update mst_employee  set Block_Status='0'  where Cardno='" + WebSocketLoader.sReplicate1(dataGridView1.Rows[n].Cells[2].Value.ToString(), 8) + "'");
                            }
                            else
                                Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee  set Block_Status = '0'  where Cardno = '" + WebSocketLoader.sReplicate1(dataGridView1.Rows[n].Cells[2].Value.ToString(), 8) + "'");
                        }
                        catch { }
                        // The message is overwritten for every ticked row, so it reflects only the
                        // last one processed.
                        if (ret == 1)
                        {
                            lblMessage.Text = "User Enable successfully";
                        }
                        else
                        {
                            lblMessage.Text = "Failed to Enable user";
                        }
                    }
                }
            }
            #endregion
            //-------------------ALL  T52 and RT 101----------

            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400"
                 || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9"
                 || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)"
                 || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+"
                 || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
            {
                // This group repeats the enable and Block_Status steps above for a second list of
                // type names.
                for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                {
                    if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        int ret = 0;
                        ret = Zaltezo._7.DashBoardZK.FK_EnableUser(Zaltezo._7.DashBoardZK.gnCommHandleIndex, int.Parse(dataGridView1.Rows[n].Cells[2].Value.ToString()),
                               int.Parse(dataGridView1.Rows[n].Cells[5].Value.ToString()), 1);
                        try
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                Zaltezo._7.AccessDataBase.InsertData("update mst_employee  set Block_Status='0'  where Cardno='" + WebSocketLoader.sReplicate1(dataGridView1.Rows[n].Cells[2].Value.ToString(), 8) + "'");
                            }
                            else
                                Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee  set Block_Status = '0'  where Cardno = '" + WebSocketLoader.sReplicate1(dataGridView1.Rows[n].Cells[2].Value.ToString(), 8) + "'");
                        }
                        catch { }
                        if (ret == 1)
                        {
                            lblMessage.Text = "User Enable successfully";
                        }
                        else
                        {
                            lblMessage.Text = "Failed to Enable user";
                        }
                    }
                }
            }
            #region SB ,Sface and Face+Finger SB
            // This group uses SetUserEnableSB with true; no database update is made here.
            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+"
                || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910"
                || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)"
                || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統"
                || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+"
                || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F"
                || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" ||
                           txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302"
                           || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old"
                           || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T52F (Old)"
                           || txtmachinetype.Text == "T11")
            {
                for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                {
                    if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        // Cell 2 and cell 5 are parsed without a try, so a non-numeric value ends
                        // the handler before the wait form is hidden.
                        SetUserEnableSB(true, int.Parse(dataGridView1.Rows[n].Cells[2].Value.ToString()),
                            int.Parse(dataGridView1.Rows[n].Cells[5].Value.ToString()));
                    }
                }
            }
            #endregion
            // Local-connection types enable ticked users through SetUserEnableTH; the Block_Status
            // column is not touched here.
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" ||
                txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text.Trim() == "AMF 70" ||
                txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)" ||
                txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" ||
                txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" ||
                txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                if (rdcloud.Checked)
                {
                }
                else
                {
                    // Each ticked row gets its own call with the enable flag true.
                    for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                    {
                        if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            SetUserEnableTH(true, int.Parse(dataGridView1.Rows[n].Cells[2].Value.ToString()),
                                int.Parse(dataGridView1.Rows[n].Cells[5].Value.ToString()));
                        }
                    }

                }

            }

            // The wait form is hidden here; unlike the upload handler, no button state is changed.
            frmWait.Hide();
        }

        #region B-500 B-520
        /// <summary>
        /// Sets one user's enable flag on the machine numbered in cbomno: chk true becomes flag 1
        /// and false becomes 0. The device is disabled around the change, and any failure is
        /// reported in lblMessage.
        /// </summary>
        private void SetUserEnableB500B520(bool chk, int enrollid, int backupno)
        {
            int gMachineNumber;
            int nEnrollNumber, idwBackupNumber;
            bool bChecked;
            byte byEnableFlag;
            bool result;
            int idwErrorCode = 0;

            // DoEvents lets the label repaint before the device calls block the UI thread.
            lblMessage.Text = "Working...";
            Application.DoEvents();

            // The machine number is stored both locally and in the shared Program field that the
            // device calls read, so both hold the same parsed value.
            gMachineNumber = int.Parse(cbomno.Text);
            Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text);
            nEnrollNumber = enrollid;
            idwBackupNumber = backupno;
            // For example, chk = false gives byEnableFlag 0, which the device takes as a request
            // to disable the user.
            byEnableFlag = chk ? (byte)1 : (byte)0;

            // Disable the device
            bChecked = sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);
            // If the device cannot be disabled, no user change is tried and the device is not
            // enabled again.
            if (!bChecked)
                lblMessage.Text = util.gstrNoDevice;
            else
            {
                // The machine number is passed twice, once as the target machine and once as the
                // argument after the enroll number.
                result = sbxpc.SBXPCDLL.EnableUser(Zaltezo._7.Program.gMachineNumber, nEnrollNumber, gMachineNumber, idwBackupNumber, byEnableFlag);
                if (result)
                    lblMessage.Text = "Success!";
                else
                {
                    // On failure the device's last error code is fetched and turned into text
                    // before the device is enabled again.
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out idwErrorCode);
                    lblMessage.Text = util.ErrorPrint(idwErrorCode);
                }
                // Re-enable the device
                sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
            }
        }
        #endregion
    }
}
