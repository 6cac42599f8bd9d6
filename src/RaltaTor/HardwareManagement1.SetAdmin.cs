/*
 * Grants administrator privilege on a fingerprint or face device to the enrolments ticked in
 * dataGridView1, choosing a write routine by the exact model text in txtmachinetype. Most model
 * groups call a per-row routine with the id from column 0 of each ticked row. The RT group has two
 * paths: a cloud path that queues rows in a local table and sends them one at a time over a
 * WebSocketLoader session, paced by the shared Database.result1 and result2 counters, and a direct
 * path that calls Set_tfsSetAdmin once per device number. setDataFace71FSetAdmin changes one
 * user's privilege to 1 through DashBoardZK on an already open handle. removeadminB520EnrollData
 * builds a user record with user type 0, sends its templates and user info through SyFunctions,
 * then calls CloseCom.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Core;
using DoNetDrive.Common;
using System.Data.SqlClient;
namespace RaltaTor
{
    public partial class HardwareManagement1 : DoNetDrive.Protocol.Fingerprint.Test.frmNodeForm
    {
        #region FingerPrint
        /// <summary>
        /// Every comparison is exact and case sensitive, and Trim is applied only where written.
        /// Text that matches no list does nothing except show and hide the wait form.
        /// </summary>
        private void BtnSetAdmin_Click(object sender, EventArgs e)
        {
            // The wait form stays up for the whole handler and is hidden in two places: just
            // before the cloud branch returns, and at the end for every other path.
            Zaltezo._7.WaitForm k = new Zaltezo._7.WaitForm();
            k.Show();
            // SetAdminFcard is called with no arguments, so the ticked rows are not passed to it
            // from here.
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" || txtmachinetype.Text == "Pro 1900T"||
                txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500"||
                txtmachinetype.Text == "PRO 2 K")
            {
                SetAdminFcard();
            }

            // These models go through the SBXPC driver. The device is disabled while privileges
            // are written and enabled again afterwards, even if one write throws.
            if (txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {   
                // The per-row writer is passed as a method group together with the wait form, and
                // WriteTickedRowsSB decides how rows are walked.
                WriteTickedRowsSB(setDataSB_Set_Admin, k);
            }

            if (txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001"
                || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T")
            {
                // RowCount - 1 skips the last grid row, which is the new-row placeholder when the
                // grid allows adding rows. For example, three data rows plus the placeholder give
                // RowCount 4, so x runs from 0 to 2.
                for (int x = 0; x < dataGridView1.RowCount - 1; x++)
                {
                    // Comparing ToString().ToUpper() with "TRUE" accepts both a boxed bool true
                    // and the text "true" in the tick column.
                    if (dataGridView1.Rows[x].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        // Column 0 must parse as an int, because it is used as the TblEnroll Id to
                        // load.
                        setDataFace71FSetAdmin(int.Parse(dataGridView1.Rows[x].Cells[0].Value.ToString()));
                    }
                }
            }


            // This list goes through the same per-row privilege write as the ST list above.
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" ||
txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" ||
txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")


            {
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        setDataFace71FSetAdmin(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                    }
                }
            }
            // A third list that also reaches setDataFace71FSetAdmin, row by row, in the same way.
            if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F"||
                txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T"|| txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)"
                    || txtmachinetype.Text == "RS 9"
                    || txtmachinetype.Text == "RS 20 New(Wifi)"
                    || txtmachinetype.Text == "T401F+ (Wifi)"
                    || txtmachinetype.Text == "PRO 1700"
                    || txtmachinetype.Text == "PRO 1800"
                    || txtmachinetype.Text == "T401F (New)"
                    || txtmachinetype.Text == "RS20+"
                    || txtmachinetype.Text == "C101(NRT) WIFI"
                    || txtmachinetype.Text == "T62 F" ||
                    txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text=="N-620"
                )

            {
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {
                        setDataFace71FSetAdmin(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                    }
                }
            }

            // This group uses setadminSB for each ticked row instead. The list includes the
            // simplified and traditional Chinese forms of the English display name next to them.
            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "生物识别考勤系统" ||
            txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+" || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini"
            || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" 
            || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text=="RS850F+" || txtmachinetype.Text=="T6" || txtmachinetype.Text == "T52F (Old)" || txtmachinetype.Text == "T11")
               
            {
                // The loop bound and tick test are the same as in the loops above, so the
                // placeholder row is skipped here too.
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
				{
					if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
					{
						setadminSB(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
					}
				}
            }


            // TSG is matched exactly and handled by setadminTSG with no row arguments.
            if (txtmachinetype.Text == "TSG")
            {
				setadminTSG();
            }

            // The RT group splits on rdcloud: a cloud upload through WebSocketLoader that returns
            // early, or a direct connection to each device number in cbomno.
            if (txtmachinetype.Text.Trim() == "RT-Series"
                || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)"
                    || txtmachinetype.Text.Trim() == "S04 Controler(T)" || txtmachinetype.Text.Trim() == "T52"
                                            || txtmachinetype.Text.Trim() == "T16"
                                            || txtmachinetype.Text.Trim() == "T28-Old"
                                            || txtmachinetype.Text.Trim() == "T62"
                                            || txtmachinetype.Text.Trim() == "T61"
                                            || txtmachinetype.Text.Trim() == "RS20 Old"
                                            || txtmachinetype.Text.Trim() == "RS70 Old"
                                            || txtmachinetype.Text.Trim() == "RS10 Old"
                                            || txtmachinetype.Text.Trim() == "T61N"
                                            || txtmachinetype.Text.Trim() == "C121" 
                                            || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
            {
                // The cloud path copies each selected enrolment into dtp with Privilige forced to
                // 1. It then sends the rows one at a time while the device is disabled, and
                // returns without reaching the code below.
                if (rdcloud.Checked)
                {
                    Database.tempconstr = Database._WF_APPLICATION;
                    // The device serial in label8 is the session key for every WebSocketLoader
                    // call in this branch.
                    string deviceserialno = label8.Text.Trim();
                    // result2 starts at -1 and result1 at 0, so the first pass of the send loop
                    // sees them differ and sends row 0.
                    Database.result2 = -1;
                    Database.result1 = 0;
                    System.Data.DataTable dtp = null;
                    dtp = new System.Data.DataTable();
                    dtp.TableName = "dtp";
                    // Every column is typed as string, so the integer 1 later stored in Privilige
                    // is held as "1".
                    dtp.Columns.Add(new System.Data.DataColumn("EnrollNumber", System.Type.GetType("System.String")));
                    dtp.Columns.Add(new System.Data.DataColumn("FingerNumber", System.Type.GetType("System.String")));
                    dtp.Columns.Add(new System.Data.DataColumn("pwd", System.Type.GetType("System.String")));
                    dtp.Columns.Add(new System.Data.DataColumn("Privilige", System.Type.GetType("System.String")));
                    dtp.Columns.Add(new System.Data.DataColumn("fpData", System.Type.GetType("System.String")));


                    // This loop visits every row, including the placeholder, and reads cells by
                    // the names "Select" and "id". A row whose Select value is not a bool, such as
                    // an empty new row, throws on the cast and is skipped by the empty catch.
                    foreach (DataGridViewRow r in dataGridView1.Rows)
                    {
                        try
                        {
                            if ((bool)r.Cells["Select"].Value)
                            {

                                // The session is looked up for each selected row. When the device
                                // has no session, every row is skipped and dtp stays empty.
                                var session = WebSocketLoader.GetSessionByID(deviceserialno);
                                if (session == null) { continue; }
                                int id = Convert.ToInt32(r.Cells["id"].Value.ToString().Trim());
                                System.Data.DataTable dt;
                                // The SQL Server query replaces null pwd, Privilige and FpData
                                // with 0 or empty text. The Access query returns them as stored.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dt = Zaltezo._7.AccessDataBase.GetDataTable(" Select EnrollNumber,FingerNumber,pwd as pwd, Privilige as [Privilige]  , FpData as fpData  from  tblEnroll where id=" + id.ToString() + "");
                                }
                                else
                                {
                                    dt = (Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select EnrollNumber,FingerNumber,isnull(pwd,0) as pwd, isnull(Privilige,'') as Privilige  , isnull(FpData,'') as fpData  from  tblEnroll where id=" + id.ToString() + ""));

                                }
                                DataRow dr1 = dtp.NewRow();
                                // When no tblEnroll row has this id, Rows[0] throws and the catch
                                // leaves that grid row out of dtp.
                                dr1["EnrollNumber"] = (dt.Rows[0]["EnrollNumber"].ToString());
                                dr1["FingerNumber"] = (dt.Rows[0]["FingerNumber"].ToString());
                                dr1["pwd"] = (dt.Rows[0]["pwd"].ToString());
                                // The stored privilege is replaced with 1 for every row, and that
                                // is what makes this upload grant admin.
                                dr1["Privilige"] = 1;
                                // DataRow lookups by column name ignore case, so "FpData" finds
                                // the column aliased as fpData.
                                dr1["fpData"] = (dt.Rows[0]["FpData"].ToString());
                                dtp.Rows.Add(dr1);
                            }
                        }
                        catch (Exception ex)
                        {


                        }
                    }


                    // The device is disabled before sending and enabled again afterwards, with a 2
                    // second pause on each side.
                    WebSocketLoader.disabledevice(deviceserialno);
                    System.Threading.Thread.Sleep(2000);

                    Database.result1 = 0;

                    // The loop runs until result1 passes the last row index. result1 is advanced
                    // elsewhere, apparently when the device acknowledges a row. If it never
                    // advances, this loop resends until the device's session is gone, pumping the
                    // UI as it waits. With zero rows, the condition is already met and the loop is
                    // skipped.
                    while (!(Database.result1 > dtp.Rows.Count - 1))
                    {

                        // A row is sent only when result1 has moved since the last send, and
                        // result2 records the index already sent. For example, result1 0 and
                        // result2 -1 sends row 0 and sets result2 to 0. Nothing more is sent until
                        // result1 becomes 1, which then sends row 1.
                        if (Database.result1 != Database.result2)
                        {
                            Database.result2 = Database.result1;
                            // tcp stores the time of day of the last send, truncated to whole
                            // seconds, for the timeout test below.
                            Database.tcp = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss"));
                            int enableuser;
                            enableuser = 0;
                            try
                            {
                                // If the privilege text does not parse, enableuser stays 0. With
                                // the forced value "1" it is 1.
                                enableuser = (int.Parse(dtp.Rows[Database.result1]["Privilige"].ToString()));
                            }
                            catch (Exception ex) { }

                            // setuserinfo receives, in this order: enroll number, an empty name,
                            // finger number, privilege, password, and the template text from the
                            // current row.
                            WebSocketLoader.setuserinfo(deviceserialno, int.Parse(dtp.Rows[Database.result1]["EnrollNumber"].ToString()), "", int.Parse(dtp.Rows[Database.result1]["FingerNumber"].ToString()), enableuser,
                                int.Parse(dtp.Rows[Database.result1]["pwd"].ToString()), dtp.Rows[Database.result1]["FpData"].ToString());

                        }


                        // The elapsed time is taken between two time-of-day values, and only the
                        // Seconds component is tested. For example, a send at 10:00:00 and a check
                        // at 10:00:20 give 20, which is over 15.
                        TimeSpan end = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss")).Subtract(Database.tcp);
                        if (end.Seconds > 15)
                        {
                            // Unless result1 is -1, resetting result2 makes the next pass resend
                            // the current row and restart the timer.
                            Database.result2 = -1;
                            // On timeout, the extra resend, with the row's privilege as in the
                            // send above, is made only when result1 is 2 or more.
                            if (Database.result1 > 1)
                            {
                                // TryParse leaves resendPrivilige at 0 when the text does not
                                // parse.
                                int.TryParse(dtp.Rows[Database.result1]["Privilige"].ToString(), out int resendPrivilige);
                                WebSocketLoader.setuserinfo(deviceserialno, int.Parse(dtp.Rows[Database.result1]["EnrollNumber"].ToString()), "", int.Parse(dtp.Rows[Database.result1]["FingerNumber"].ToString()), resendPrivilige,
                                    int.Parse(dtp.Rows[Database.result1]["pwd"].ToString()), dtp.Rows[Database.result1]["FpData"].ToString());
                            }


                        }
                        // Once the session disappears the loop stops. The device is still enabled
                        // and the message is still shown afterwards.
                        if (WebSocketLoader.GetSessionByID(deviceserialno) == null)
                            break;
                        // DoEvents keeps the form painting and handling input while the loop
                        // waits, and the 50 ms sleep sets the polling rate.
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }

                    System.Threading.Thread.Sleep(2000);
                    WebSocketLoader.enabledevice(deviceserialno);


                    // The message is the same however many rows were acknowledged. Because
                    // MessageBox.Show is modal, the wait form is hidden only after the box is
                    // closed.
                    System.Windows.Forms.MessageBox.Show("Message: Finger Data Upload");
                    k.Hide();

                    // Returning here skips the final Hide, so the Hide just above is the only one
                    // on the cloud path.
                    return;
                }

                // cbomno holds device numbers separated by commas. For example, "3, 5" splits into
                // "3" and " 5", and Trim turns them into 3 and 5.
                string[] devno = null;
                devno = cbomno.Text.Split(',');
                if (chkall.Checked == true)
                {
                    for (int j = 0; j <= devno.Length - 1; j++)
                    {
                        totaltime1 = 0;
                        // For each device, its info is selected and a connection is made with the
                        // same number before any of its rows are written.
                        SelectDeviceInfo(int.Parse(devno[j].ToString().Trim()));
                        Connect(int.Parse(devno[j].ToString().Trim()));
                        // Every ticked row is written to each device in turn, so the privilege
                        // writes total ticked rows times devices.
                        for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                            {
                                Set_tfsSetAdmin(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()), int.Parse(devno[j].ToString().Trim()));
                            }
                        }
                    }
                }
                else
                {
                    // Without chkall, the whole cbomno text is parsed as a single number, so here
                    // it must hold one device number only.
                    for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                        {
                            Set_tfsSetAdmin(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()), int.Parse(cbomno.Text.Trim()));
                        }
                    }
                }

            }
            // Every path except the cloud branch reaches this Hide.
            k.Hide();

        }
        /// <summary>
        /// Loads one TblEnroll row by Id and sets that user's privilege to 1 through
        /// FK_ModifyPrivilege on DashBoardZK.gnCommHandleIndex, so the caller must already have the
        /// handle open. The device is re-enabled after each call, whatever the result.
        /// </summary>
        private void setDataFace71FSetAdmin(int id)
        {
            int idwErrorCode = 0;
            int iMachinePrivilege = 0;
            int idwFingerIndex = 0;
            int iPrivilege = 0;
            int iFlag = 0;
            string EnrollNumber = "";
            EnrollNumber = "";
            // The bulk-upload button is disabled while this write runs and enabled again at the
            // end, whether or not a row was found.
            cmdSetAllEnrollData.Enabled = false;
            int k = 0;
            lblMessage.Text = "Working...";
            // fbGetState is true only while the device call is in progress.
            fbGetState = true;
            System.Data.DataTable dt1 = null;
            if (Database.dbtype == "MS ACCESS")
            {
                dt1 = Zaltezo._7.AccessDataBase.GetDataTable("select * from  TblEnroll where  Id=" + id + "");
            }
            else
            {
                dt1 = (Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from  TblEnroll where  Id=" + id + ""));
            }

            if (dt1.Rows.Count > 0)
            {
                try
                {
                    iMachinePrivilege = int.Parse(dt.Rows[0]["EMachineNumber"].ToString());
                }
                catch (Exception eu)
                {
                    iMachinePrivilege = 1;
                }
                // The enroll number becomes iFlag, the user id passed to FK_ModifyPrivilege.
                iFlag = int.Parse(dt1.Rows[0]["EnrollNumber"].ToString());

                EnrollNumber = "";
                // The finger index from FingerNumber selects which enrolment of that user gets the
                // new privilege.
                idwFingerIndex = System.Convert.ToInt32(dt1.Rows[0]["FingerNumber"].ToString());
                iPrivilege = 1;
                // mnCurPassword and mbytCurEnrollData are form fields, so they still hold this
                // row's values after the method returns.
                mnCurPassword = int.Parse(dt1.Rows[0]["pwd"].ToString());
                // A row with no template (FPData1 DBNull, as for a card or password enrolment)
                // leaves the buffer as it was.
                if (!(dt1.Rows[0]["FPData1"] is DBNull)) mbytCurEnrollData = (byte[])(dt1.Rows[0]["FPData1"]);


                // The return value 1 means success. Any other code is shown through
                // ReturnResultPrint, and "Upload Admin Done" a few lines later does not replace it.
                idwErrorCode = Zaltezo._7.DashBoardZK.FK_ModifyPrivilege(Zaltezo._7.DashBoardZK.gnCommHandleIndex, iFlag, idwFingerIndex, iPrivilege);
                // The format "000#" pads the id to four digits. For example, iFlag 7 shows as
                // "0007".
                lblMessage.Text = "ID = " + iFlag.ToString("000#") + ", FpNo = " + k.ToString();
                Zaltezo._7.DashBoardZK.FK_EnableDevice(Zaltezo._7.DashBoardZK.gnCommHandleIndex, 1);
                System.Windows.Forms.Application.DoEvents();
                fbGetState = false;
                if (idwErrorCode != 1) lblMessage.Text = EnrollNumber + " : " + ReturnResultPrint(idwErrorCode);
            }

            cmdSetAllEnrollData.Enabled = true;
            // When no row matches the id, no device call is made and the done text is still shown.
            if (dt1.Rows.Count == 0 || idwErrorCode == 1) lblMessage.Text = "Upload Admin Done";
        }
        /// <summary>
        /// Loads either a card row built from mst_employee (when checkBox1 is ticked) or the
        /// tblenroll rows for the id, and looks up the employee name. It collects the template
        /// bytes as hex, then sends a template count, the templates and the user info with user
        /// type 0 through SyFunctions, and calls CloseCom.
        /// </summary>
        private void removeadminB520EnrollData(int id)
        {

            int nRet = 0;
            int i = 0;
            byte nRegType = 0;
            byte nFingure_Count = 0;
            byte nPassFlag = 0;
            byte nCardFlag = 0;
            byte nRegType1 = 0;
            Zaltezo._7.SyFingerTemplate acFingerInfoPlus;
            acFingerInfoPlus = new Zaltezo._7.SyFingerTemplate();
            System.Data.DataRow dr = null;
            int nPassword = 0;
            int nCardPass = 0;

            lblMessage.Text = "Working...";
            System.Windows.Forms.Application.DoEvents();
            System.Data.DataTable dt1;

            System.Text.StringBuilder sTemplateDataInOne = new System.Text.StringBuilder();

            if (checkBox1.Checked)
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    // The card query builds a row with FingerNumber 11, the second card number as
                    // pwd, privilege 0 and no template.
                    dt1 = Zaltezo._7.AccessDataBase.GetDataTable(" Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id + "");
                }
                else
                {
                    dt1 = (Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id + ""));

                }
            }
            else
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    dt1 = Zaltezo._7.AccessDataBase.GetDataTable("select * from tblenroll where  id=" + id + "");
                }
                else
                {
                    dt1 = (Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from tblenroll where  id=" + id + ""));
                }
            }


            int cntr;
            string item = "";
            try
            {


                System.Data.DataTable dtEmpName;
                if (Database.dbtype == "MS ACCESS")
                {
                    // The enroll number is passed through sReplicate with 8, and quotes are
                    // doubled before the value goes into the quoted literal. Any failure,
                    // including dt1 having no rows, leaves item empty.
                    dtEmpName = Zaltezo._7.AccessDataBase.GetDataTable("select empname from mst_employee where  cardno='" + sReplicate(dt1.Rows[0]["EnrollNumber"].ToString(), 8).Replace("'", "''") + "'");
                }
                else
                {
                    dtEmpName = (Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select empname from mst_employee where  cardno='" + sReplicate(dt1.Rows[0]["EnrollNumber"].ToString(), 8).Replace("'", "''") + "'"));
                }
                if (dtEmpName.Rows.Count > 0)
                {
                    item = dtEmpName.Rows[0]["empname"].ToString();
                }
                else
                {
                    item = "";
                }

            }
            catch (Exception ex)
            {

            }


            cntr = 0;
            Zaltezo._7.SyUserInfoExt acUserInfo;
            acUserInfo = default(Zaltezo._7.SyUserInfoExt);

            if (dt1.Rows.Count == 0)
            {
                lblMessage.Text = "database no data";
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                // idwEnrollNumber1R starts at the first row's enroll number and changes only in
                // the sending branch.
                ushort idwEnrollNumber1R = Convert.ToUInt16(dt1.Rows[0]["EnrollNumber"]);
                // Every pass with i below the row count takes the first branch and advances i. The
                // pass with i equal to the count takes the second branch once, sends, and pushes i
                // past the count to end the loop. For example, with 2 rows, i=0 and i=1 collect,
                // i=2 sends, and i becomes 3.
                while (i <= dt1.Rows.Count)
                {
                    // On the final pass i equals the row count, so dr keeps the last row read.
                    if (i != dt1.Rows.Count)
                    {
                        dr = dt1.Rows[i];
                    }

                    if (idwEnrollNumber1R == Convert.ToUInt16(dt1.Rows[0]["EnrollNumber"]) && i != dt1.Rows.Count)
                    {
                        txtEnrollNumber.Text = dt1.Rows[0]["EnrollNumber"].ToString();
                        // Index 0 of cmbPrivilege is what becomes sUserType in the record sent
                        // below.
                        cmbPrivilege.SelectedIndex = 0;

                        if (int.Parse(dt1.Rows[0]["FingerNumber"].ToString()) == 10)
                        {
                            if (int.Parse(dt1.Rows[0]["pwd"].ToString()) != 0)
                            {
                                nPassword = int.Parse(dt1.Rows[0]["pwd"].ToString());
                            }
                        }
                        if (int.Parse(dt1.Rows[0]["FingerNumber"].ToString()) == 11)
                        {
                            nCardPass = int.Parse(dt1.Rows[0]["pwd"].ToString());
                        }

                        // The cast needs FingerNumber to hold a boxed Int32. Each template byte is
                        // appended as two lower-case hex digits; for example, bytes 0x0A and 0xFF
                        // add "0aff".
                        if ((int)dr["FingerNumber"] < 5)
                        {
                            acFingerInfoPlus.data = (byte[])dt1.Rows[0]["FPData1"];

                            for (int ak = 0; ak < acFingerInfoPlus.data.Length; ak++)
                                sTemplateDataInOne.Append(Convert.ToString(acFingerInfoPlus.data[ak], 16).PadLeft(2, '0'));
                        }
                        i += 1;
                    }
                    else
                    {
                        txtEnrollNumber.Text = dr["EnrollNumber"].ToString();
                        cmbPrivilege.SelectedIndex = 0;
                        acUserInfo.dwCardID = 0;
                        acUserInfo.dwPws = 0;
                        acUserInfo.sUserInfo.name = "        ";
                        // The validity and template-index arrays get five slots each before any of
                        // them are filled.
                        acUserInfo.sUserInfo.cValidTime = new byte[5];
                        acUserInfo.sUserInfo.MbIndex = new ushort[5];
                      
                        acUserInfo.sUserInfo.name = item;
                        acUserInfo.sUserInfo.wUserID = Convert.ToUInt16(txtEnrollNumber.Text);
                        acUserInfo.sUserInfo.sUserType = Convert.ToByte(cmbPrivilege.SelectedIndex);
                        acUserInfo.sUserInfo.cVerifyType = Convert.ToByte(0);
                        try
                        {
                            // The first three validity bytes are set to 0 and the other two keep
                            // their default 0.
                            acUserInfo.sUserInfo.cValidTime[0] = Convert.ToByte("0");
                        }
                        catch (Exception ex)
                        {
                        }
                        try
                        {
                            acUserInfo.sUserInfo.cValidTime[1] = Convert.ToByte("0");
                        }
                        catch (Exception ex)
                        {
                        }
                        try
                        {
                            acUserInfo.sUserInfo.cValidTime[2] = Convert.ToByte("0");
                        }
                        catch (Exception ex)
                        {
                        }

                        try
                        {
                            // The same pwd value goes into both the card id and the password. Text
                            // that does not convert leaves the 0 set above.
                            acUserInfo.dwCardID = Convert.ToInt32(dr["pwd"].ToString());
                        }
                        catch (Exception ex)
                        {
                        }
                        try
                        {
                            acUserInfo.dwPws = Convert.ToInt32(dr["pwd"].ToString());
                        }
                        catch (Exception ex)
                        {
                        }


                        if (dt1.Rows.Count > 0)
                        {
                            // The template count is set to the number of rows for this user, and
                            // templates are sent only when that call returns 0.
                            nRet = Convert.ToInt32(Zaltezo._7.SyFunctions.CmdSetCountOfUserFingerPrint(acUserInfo.sUserInfo.wUserID, Convert.ToUInt16(dt1.Rows.Count)));

                            if (nRet == 0)
                            {
                                String sTemplateInOne = "";
                                // Each pass decodes the whole accumulated hex string into a fresh
                                // 512-byte buffer and sends it as template number nIndex + 1,
                                // counting from 1.
                                for (int nIndex = 0; nIndex < dt1.Rows.Count; nIndex++)
                                {

                                    sTemplateInOne = sTemplateDataInOne.ToString();
                                    acFingerInfoPlus.data = new byte[512];
                                    for (int ik = 0; ik < 512; ik++)
                                    {
                                        // A byte is filled only while the string still has both of
                                        // its hex digits. For example, 800 characters fill bytes 0
                                        // to 399 and leave bytes 400 to 511 at 0.
                                        if (sTemplateInOne.Length >= ((ik + 1) * 2))
                                        {
                                            acFingerInfoPlus.data[ik] = Convert.ToByte(sTemplateInOne.Substring((ik) * 2, 2), 16);
                                        }
                                        else

                                            acFingerInfoPlus.data[ik] = 0;
                                    }


                                    nRet = Convert.ToInt32(Zaltezo._7.SyFunctions.CmdSetUserFingerPrint(ref acFingerInfoPlus, acUserInfo.sUserInfo.wUserID, (ushort)(nIndex + 1)));

                                }
                            }

                        }

                        nFingure_Count = (byte)(dt1.Rows.Count);
                        nPassFlag = (byte)0;
                        // Both flags come from the same pwd value, so a positive value sets both,
                        // and nRegType1 ends as 3 because the card test runs second.
                        if (acUserInfo.dwPws > 0)
                        {
                            nPassFlag = (byte)1;
                            nRegType1 = 2;
                        }
                        if (acUserInfo.dwCardID > 0)
                        {
                            nCardFlag = (byte)1;
                            nRegType1 = 3;
                        }
                        nRegType = (byte)3;




                        if (dt1.Rows.Count<1)
                        {
                        nRet = Convert.ToInt32(Zaltezo._7.SyFunctions.CmdReg(ref acUserInfo, nRegType1));
                        System.Threading.Thread.Sleep(50);

                        }
                        // The status byte packs the finger count in the low bits, the password
                        // flag at bit 4, the card flag at bit 5 and nRegType at bits 6 and 7. For
                        // example, 1 row with pwd 1234 gives 1 | 16 | 32 | 192 = 241.
                        acUserInfo.sUserInfo.sEnrollStatus = (byte)(nFingure_Count | (nPassFlag << 4) | (nCardFlag << 5) | (nRegType << 6));
                        nRet = Convert.ToInt32(Zaltezo._7.SyFunctions.CmdSetUserInfo(ref acUserInfo, acUserInfo.sUserInfo.wUserID));
                        cntr += 1;
                        // The enroll number of dr is kept in idwEnrollNumber1R, which the
                        // first-branch test reads on later passes.
                        idwEnrollNumber1R = Convert.ToUInt16(dr["EnrollNumber"].ToString());
                        if (i == dt1.Rows.Count)
                            i += 1;
                    }

                    // DoEvents runs after every pass so the label and wait cursor update while the
                    // loop works.
                    Application.DoEvents();
                }

                // Only the last call's result, from CmdSetUserInfo, decides whether the OK text or
                // util.ErrorPrint's text is shown.
                if (nRet == 0)
                {
                    lblMessage.Text = "SetAllEnrollData OK";
                }
                else
                {
                    lblMessage.Text = util.ErrorPrint(nRet);
                }
                this.Cursor = Cursors.Default;


                // CloseCom is called only on the path with data. When there are no rows, the
                // method ends after setting the label.
                Zaltezo._7.SyFunctions.CloseCom();
            }
        }
        #endregion
    }
}
