/*
 * Uploads enrollment data for the grid's selected employees to attendance devices and starts
 * remote enrollment on a device. button8_Click picks a per-family upload routine from the model
 * text in txtmachinetype. For one family in cloud mode, it first copies the selected employees
 * into an in-memory table. It then sends those rows one at a time over a websocket session, paced
 * by the shared Database.result1/result2 counters and Database.tcp. setDataFace71FfromMst_employee
 * reads one employee's row, builds a password record in mbytCurEnrollData and writes it to slot 11
 * through DashBoardZK. The remote-enroll buttons all go through cmdRemoteEnroll, which sends one
 * XML request and maps the reply code to a status message.
 */
using System;

using System.Linq;
using System.Text;
using System.Net.WebSockets;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using DoNetDrive.Protocol.Fingerprint.Test;
using Zaltezo._7;
using SuperWebSocket;

namespace RaltaTor
{
    public partial class HardwareManagement1 : DoNetDrive.Protocol.Fingerprint.Test.frmNodeForm
    {
        /// <summary>
        /// Each model family is tested by its own independent if, not else-if, so a model name
        /// found in two lists would run both blocks. Matching is exact and case-sensitive, with
        /// Trim applied only to some names. A name found in no list just shows and hides the wait
        /// form.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // The wait form stays visible during the upload. It is hidden at the end of the
            // method, or just before the early return in the cloud branch.
            Zaltezo._7.WaitForm wf = new Zaltezo._7.WaitForm();
            wf.Show();
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" || txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+"
            || txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" || txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {

                // This family takes no row loop here; the helper is called once with no employee
                // id.
                uploadUserlistinFcard();

            }
            if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
            {
                // The loop stops at RowCount - 1, leaving out the grid's last row. Cell 1 is the
                // selection flag, matched as text: a bool true gives "True", which upper-cases to
                // "TRUE". Cell 0 is the id, parsed to int.
                for (int row = 0; row < dataGridView1.RowCount - 1; row++)
                {
                    if (dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        // A failure for one row, such as an unparsable id or an upload error, is
                        // swallowed, so the remaining selected rows are still sent.
                        try
                        {
                            uploadB520EnrollDatafromMst_employee(int.Parse(dataGridView1.Rows[row].Cells[0].Value.ToString()));
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }
            if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+"
             || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910"
             || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text == "生物识别考勤系统"
             || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System"
               || txtmachinetype.Text == "RS 70F"
             || txtmachinetype.Text == "T 28F"
             || txtmachinetype.Text == "T304-Mini"
            || txtmachinetype.Text == "RS9W"
              || txtmachinetype.Text == "RS9N"
              || txtmachinetype.Text == "T302"
             || txtmachinetype.Text == "T304"
             || txtmachinetype.Text == "RS850"
            || txtmachinetype.Text == "T401 Old"
            || txtmachinetype.Text == "T501F"
             || txtmachinetype.Text == "RS850F+"
             || txtmachinetype.Text == "T6"
             || txtmachinetype.Text == "T11"
             || txtmachinetype.Text == "T52F (Old)"
                )
            {
                for (int row = 0; row < dataGridView1.RowCount - 1; row++)
                {
                    // Unlike the other families, this one also treats a cell value of "1" as
                    // selected, not just "TRUE".
                    if (dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("1"))
                    {

                        setDataSBfromMst_employee(int.Parse(dataGridView1.Rows[row].Cells[0].Value.ToString()));
                    }
                }
            }


            // TSG is the only model name routed to setDataTSG.
            if (txtmachinetype.Text == "TSG")
            {
                for (int row = 0; row < dataGridView1.RowCount - 1; row++)
                {
                    if (dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        setDataTSG(int.Parse(dataGridView1.Rows[row].Cells[0].Value.ToString()));

                    }
                }
            }



            // This list and the two that follow all go through the same password-record writer,
            // setDataFace71FfromMst_employee.
            if (txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+"
            || txtmachinetype.Text == "ST-0061F"
             || txtmachinetype.Text == "pro ST-10001"
              || txtmachinetype.Text == "pro ST-11000"
             || txtmachinetype.Text == "pro ST-14000"
            || txtmachinetype.Text == "pro ST-17000"
             || txtmachinetype.Text == "pro ST-18000"
            || txtmachinetype.Text == "ST-14000T" || txtmachinetype.Text == "C101(NRT) Wifi")
            {
                for (int row = 0; row < dataGridView1.RowCount - 1; row++)
                {
                    if (dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        setDataFace71FfromMst_employee(int.Parse(dataGridView1.Rows[row].Cells[0].Value.ToString()));

                    }
                }
            }
            if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "TF2001"
              || txtmachinetype.Text == "AMF 1100+"
            || txtmachinetype.Text == "AMF 30"
             || txtmachinetype.Text == "AMF 23"
             || txtmachinetype.Text == "AMF T52F+"
             || txtmachinetype.Text == "AMF T52F"
             || txtmachinetype.Text == "AMF 1001"
              || txtmachinetype.Text == "AMF 1100"
              || txtmachinetype.Text == "AMF 1400"
             || txtmachinetype.Text == "AMF 1700"
             || txtmachinetype.Text == "AMF 1800"
            || txtmachinetype.Text == "AMF 1400T"
             || txtmachinetype.Text == "AMF 50"
             || txtmachinetype.Text == "AMF 40"
             || txtmachinetype.Text == "AMF 22"
              || txtmachinetype.Text == "AMF 800")
            {
                for (int row = 0; row < dataGridView1.RowCount - 1; row++)
                {
                    if (dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        setDataFace71FfromMst_employee(int.Parse(dataGridView1.Rows[row].Cells[0].Value.ToString()));

                    }
                }
            }
            if (txtmachinetype.Text == "RP-Series"
               || txtmachinetype.Text == "T52F+K3"
               || txtmachinetype.Text == "T71F"
             || txtmachinetype.Text == "PRO 1400"
             || txtmachinetype.Text == "PRO 1400T"
             || txtmachinetype.Text == "T52 F(Wifi)"
             || txtmachinetype.Text == "T52F +(Wifi)"
             || txtmachinetype.Text == "RS 9"
             || txtmachinetype.Text == "RS 20 New(Wifi)"
             || txtmachinetype.Text == "T401F+ (Wifi)"
             || txtmachinetype.Text == "PRO 1700"
             || txtmachinetype.Text == "PRO 1800"
             || txtmachinetype.Text == "T401F (New)"
             || txtmachinetype.Text == "RS20+"
             || txtmachinetype.Text == "C101(NRT) WIFI"
             || txtmachinetype.Text == "T62 F"
             || txtmachinetype.Text == "T61 F"
             || txtmachinetype.Text == "Pro1100+"
             || txtmachinetype.Text == "T401F +"
             || txtmachinetype.Text == "N-620"
               )
            {
                for (int row = 0; row < dataGridView1.RowCount - 1; row++)
                {
                    if (dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                    {

                        setDataFace71FfromMst_employee(int.Parse(dataGridView1.Rows[row].Cells[0].Value.ToString()));

                    }
                }
            }
            // This family has two paths: a websocket session in cloud mode (rdcloud) or direct
            // device connections chosen through cbomno.
            if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70"
              || txtmachinetype.Text.Trim() == "AMF 20"
             || txtmachinetype.Text.Trim() == "S02 Controler(T)"
             || txtmachinetype.Text.Trim() == "S04 Controler(T)"
             || txtmachinetype.Text.Trim() == "T52"
             || txtmachinetype.Text.Trim() == "T16"
             || txtmachinetype.Text.Trim() == "T28-Old"
             || txtmachinetype.Text.Trim() == "T62"
             || txtmachinetype.Text.Trim() == "T61"
             || txtmachinetype.Text.Trim() == "RS20 Old"
             || txtmachinetype.Text.Trim() == "RS70 Old"
             || txtmachinetype.Text.Trim() == "RS10 Old"
             || txtmachinetype.Text.Trim() == "T61N"
             || txtmachinetype.Text.Trim() == "C121"
             || txtmachinetype.Text.Trim() == "C101W"
             || txtmachinetype.Text.Trim() == "T60"
               || txtmachinetype.Text.Trim() == "T60")
            {
                if (rdcloud.Checked)
                {
                    Database.tempconstr = Database._WF_APPLICATION;
                    // label8 holds the session id used for every websocket call below. Sending,
                    // disabling and enabling all target this one device.
                    string whereloc = label8.Text.Trim();
                    string enrolldata = "";
                    string status = "";
                    int total = 0; 
                    // result2 starts at -1 so the first loop pass sees result1 (0) != result2 and
                    // sends row 0. Example: result1 = 0, result2 = -1 gives a send, after which
                    // result2 becomes 0.
                    Database.result2 = -1;
                    Database.result1 = 0;

                    // dtp buffers one row per selected employee so the send loop can address rows
                    // by index through result1. Every column is a string and is parsed only when
                    // the row is sent.
                    DataTable dtp = new DataTable();
                    dtp.TableName = "dtp";
                    dtp.Columns.Add(new DataColumn("EnrollNumber", System.Type.GetType("System.String")));
                    dtp.Columns.Add(new DataColumn("FingerNumber", System.Type.GetType("System.String")));
                    dtp.Columns.Add(new DataColumn("pwd", System.Type.GetType("System.String")));
                    dtp.Columns.Add(new DataColumn("Privilige", System.Type.GetType("System.String")));
                    dtp.Columns.Add(new DataColumn("fpData", System.Type.GetType("System.String")));

                    // Here cells are read by column name ("Select", "id"), not by index. A cell
                    // whose value is not a bool fails the cast, the empty catch drops that row,
                    // and the loop moves on.
                    foreach (DataGridViewRow row1 in dataGridView1.Rows)
                    {
                        try
                        {
                            if ((bool)row1.Cells["Select"].Value)
                            {
                                // The session is looked up for each row. If the device is not
                                // connected, no rows are collected and the send loop below has
                                // nothing to send.
                                WebSocketSession Session = WebSocketLoader.GetSessionByID(whereloc);
                                if (Session != null)
                                {

                                    int empid = Convert.ToInt32(row1.Cells["id"].Value.ToString().Trim());

                                    DataTable DT;
                                    // checkBox1 switches the source. In card mode, mst_employee
                                    // supplies cardno as EnrollNumber and cardno1 as pwd, with
                                    // fixed FingerNumber 11, Privilige 0 and empty fpData.
                                    // Otherwise the tblEnroll row with that id is used.
                                    if (checkBox1.Checked == true)
                                    {
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            DT = AccessDataBase.GetDataTable(" Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + empid + "");
                                        }
                                        else
                                        {
                                            DT = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + empid + "");
                                        }
                                    }
                                    else
                                    {
                                        if (Database.dbtype == "MS ACCESS")
                                        {
                                            DT = AccessDataBase.GetDataTable(" Select EnrollNumber,FingerNumber,pwd as pwd, Privilige as Privilige  ,  FpData as fpData  from  tblEnroll where id=" + empid + "");
                                        }
                                        else
                                        {
                                            // On the non-Access path, isnull turns missing pwd
                                            // into 0 and missing Privilige and FpData into empty
                                            // strings, so ToString below never sees DBNull.
                                            DT = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select EnrollNumber,FingerNumber,isnull(pwd,0) as pwd, isnull(Privilige,'') as Privilige  , isnull(FpData,'') as fpData  from  tblEnroll where id=" + empid + "");
                                        }
                                    }

                                    // Only the first matching row is copied. With no match,
                                    // Rows[0] throws and the catch leaves this employee out of
                                    // dtp.
                                    DataRow dr = dtp.NewRow();
                                    dr["EnrollNumber"] = DT.Rows[0]["EnrollNumber"].ToString();
                                    dr["FingerNumber"] = DT.Rows[0]["FingerNumber"].ToString();
                                    dr["pwd"] = DT.Rows[0]["pwd"].ToString();
                                    dr["Privilige"] = DT.Rows[0]["Privilige"].ToString();
                                    // The query aliases the column as fpData, but it is read here
                                    // as FpData. DataRow name lookup falls back to a
                                    // case-insensitive match, so both refer to the same column.
                                    dr["fpData"] = DT.Rows[0]["FpData"].ToString();
                                    dtp.Rows.Add(dr);

                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    // The device is disabled for the whole batch and re-enabled at the end, with a
                    // 2-second pause on each side of the send loop.
                    WebSocketLoader.disabledevice(whereloc);
                    Thread.Sleep(2000);
                    Database.result1 = 0;

                    // Database.result1 is never advanced in this method, so the loop exits only
                    // once something else moves it past the last index of dtp, or once the
                    // device's session is gone. With no collected rows, 0 <= -1 is false and
                    // nothing is sent.
                    while(Database.result1 <= dtp.Rows.Count - 1)
                    {
                        if (Database.result1 != Database.result2)
                        {
                            Database.result2 = Database.result1;
                            // tcp holds the send time as time of day with whole seconds. Example:
                            // a send at 10:15:07 stores 10:15:07, which the timeout check then
                            // measures against.
                            Database.tcp = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss"));
                            int Privilige = 0;
                            int pwd = 0;
                            try
                            {
                                // A Privilige that does not parse, such as the empty string from
                                // isnull, stays 0.
                                Privilige = Int32.Parse(dtp.Rows[Database.result1]["Privilige"].ToString());
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                // A pwd that does not parse, such as a card number that does not
                                // fit in an int, is sent as 0.
                                pwd = Int32.Parse(dtp.Rows[Database.result1]["pwd"].ToString());
                            }
                            catch (Exception ex)
                            {
                                pwd = 0;
                            }
                            // EnrollNumber and FingerNumber are parsed with no guard. The name is
                            // sent as an empty string. The fpData column is read as FpData and
                            // resolved case-insensitively.
                            WebSocketLoader.setuserinfo(whereloc, Int32.Parse(dtp.Rows[Database.result1]["EnrollNumber"].ToString()), "", Int32.Parse(dtp.Rows[Database.result1]["FingerNumber"].ToString()), Privilige, pwd, dtp.Rows[Database.result1]["FpData"].ToString());
                        }
                        // TimeSpan.Seconds is only the seconds part of the difference (0–59).
                        // Example: tcp 10:15:07 and now 10:15:28 give 21, so the check fires; a
                        // difference of 1:05 gives 5, so it does not.
                        TimeSpan timedifference = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss")).Subtract(Database.tcp);
                        if (timedifference.Seconds > 20)
                        {
                            // Setting result2 back to -1 makes the next pass see result1 !=
                            // result2 again, so the current row is re-sent and tcp restarts.
                            // Example: at result1 = 0 or 1, only that next-pass send happens. At
                            // result1 = 3, the row is sent here and once more on the next pass.
                            Database.result2 = -1;
                            if (Database.result1 > 1)
                            {
                                // This resend uses TryParse for Privilige, which falls back to 0.
                                // pwd here uses plain Int32.Parse, so a non-numeric pwd throws out
                                // of the handler at this point.
                                Int32.TryParse(dtp.Rows[Database.result1]["Privilige"].ToString(), out int resendPrivilige);
                                WebSocketLoader.setuserinfo(whereloc, Int32.Parse(dtp.Rows[Database.result1]["EnrollNumber"].ToString()), "", Int32.Parse(dtp.Rows[Database.result1]["FingerNumber"].ToString()), resendPrivilige, Int32.Parse(dtp.Rows[Database.result1]["pwd"].ToString()), dtp.Rows[Database.result1]["FpData"].ToString());

                            }
                        }
                        // If the session disappears, the loop ends with the remaining rows unsent.
                        // The code then goes straight to re-enabling the device and showing the
                        // message.
                        if (WebSocketLoader.GetSessionByID(whereloc) == null)
                            break;
                        // Pumping messages and sleeping 50 ms keeps the form responsive while the
                        // loop waits for result1 to change.
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    Thread.Sleep(2000);
                    WebSocketLoader.enabledevice(whereloc);
                    lblMessage.Text = " Finger Data Upload";
                    // The same success message is shown whether all rows were sent or the loop
                    // ended because the session was lost.
                    MessageBox.Show("Message: Finger Data Upload");
                    wf.Hide();
                    return;
                }
                else
                {
                    // cbomno holds machine numbers separated by commas. Example: "3, 7" splits
                    // into "3" and " 7", and each part is trimmed before parsing.
                    string[] st = null;
                    st = cbomno.Text.Split(',');

                    if (chkall.Checked == true)
                    {
                        // For each listed machine, the code loads its settings and connects first.
                        // Only then are the selected rows sent to that machine through Set_tfs.
                        for (int Devc = 0; Devc <= st.Length - 1; Devc++)
                        {
                            totaltime1 = 0;
                            SelectDeviceInfo(int.Parse(st[Devc].ToString().Trim()));
                            Connect(int.Parse(st[Devc].ToString().Trim()));
                            for (int row = 0; row < dataGridView1.RowCount - 1; row++)
                            {
                                if (dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                                {

                                    Set_tfs(int.Parse(dataGridView1.Rows[row].Cells[0].Value.ToString()), int.Parse(st[Devc].ToString().Trim()));

                                }
                            }
                        }
                    }
                    else
                    {
                        for (int row = 0; row < dataGridView1.RowCount - 1; row++)
                        {
                            if (dataGridView1.Rows[row].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                            {

                                // Without chkall, the whole cbomno text is parsed as a single
                                // machine number, so a list such as "3, 7" throws a
                                // FormatException here.
                                Set_tfsfromMst_employee(int.Parse(dataGridView1.Rows[row].Cells[0].Value.ToString()), int.Parse(cbomno.Text.Trim()));

                            }
                        }
                    }

                }

            }

            wf.Hide();

        }

        /// <summary>
        /// Starts remote fingerprint enrollment on the device for the number typed in
        /// txtEnrollNumber.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            cmdRemoteEnroll("RemoteEnrollFP");
        }


        /// <summary>
        /// Sends one employee's password record to the device through the DashBoardZK handle. The
        /// button is disabled while this runs and enabled again whether or not a row was found.
        /// </summary>
        private void setDataFace71FfromMst_employee(int id)
        {
            int DevIdx = 0;


            int nBackupNum = 0;
            int nPrivilege = 0;
            string strPWD = "";
            int iRetVal = 0;
            int idwErrorCode = 0;
            string sdwEnrollNumber = "";
            int iIndex = 0;
            int vnPINWidth = 0;
            int vnEnrollNumber = 0;
            int fpNo = 0;
            int vnFingerIndex = 0;
            string vsTmpData = "";
            int vnTmpLength = 0;
            int vnPrivilege = 0;
            cmdSetAllEnrollData.Enabled = false;
            string vsEnrolledNo1 = "";
            lblMessage.Text = "Working...";

            fbGetState = true;
            DataTable dt = null;
            // Same source switch as the cloud branch. Card mode reads mst_employee with fixed
            // FingerNumber 11 and Privilige 0; otherwise every column of the matching tblEnroll
            // row is read.
            if (checkBox1.Checked == true)
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable(" Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData ,'' as FPData1 from  mst_employee where empid=" + id + "");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData ,'' as FPData1  from  mst_employee where empid=" + id + "");
                }
            }
            else
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("select * from tblEnroll where  id=" + id + "");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from tblEnroll where  id=" + id + "");
                }
            }
            // With no row found, nothing is written, but the device is still enabled and the
            // button re-enabled at the end.
            if (dt.Rows.Count > 0)
            {
                try
                {
                    DevIdx = Int32.Parse(dt.Rows[0]["EMachineNumber"].ToString());
                }
                catch (Exception ex)
                {
                    DevIdx = 1;
                }
                // Only the first row is used. EnrollNumber, FingerNumber, Privilige and pwd go
                // through int.Parse, so an empty or non-numeric value throws out of this method.
                vnEnrollNumber = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());

                string Name = "";
                vnFingerIndex = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                fpNo = vnFingerIndex;
                nPrivilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                // mnCurPassword is a form field; the password is stored there as an int before
                // being encoded below.
                mnCurPassword = int.Parse(dt.Rows[0]["pwd"].ToString());
                // The record has a fixed eight-byte header at offsets 0–7, followed by the encoded
                // password from offset 8. Each branch below writes a different header and
                // encoding.
                byte[] bytPwdData = new byte[PWD_DATA_SIZE];

                // M9 encoding: upper-case hex, left-padded to eight digits, written to offsets
                // 8–15. Example: 1234 becomes "4D2", then "000004D2".
                if (comboBox1.Text == "M9")
                {
                    long value = Convert.ToInt64(mnCurPassword.ToString().Trim());
                    string hexValue = Convert.ToString(value, 16).ToUpper().PadLeft(8, '0');
                    bytPwdData[0] = 0x50;
                    bytPwdData[1] = 0x57;
                    bytPwdData[2] = 0x44;
                    bytPwdData[3] = 0x5F;
                    bytPwdData[4] = 0x47;
                    bytPwdData[5] = 0x45;
                    bytPwdData[6] = 0x4E;
                    bytPwdData[7] = 0x3A;
                    byte[] databyte = new byte[8];
                    databyte = Encoding.ASCII.GetBytes(hexValue);
                    for (int vi = 0; vi < 8; vi++)
                        bytPwdData[vi + 8] = databyte[vi];
                }
                else
                {
                    // Other models: the decimal digits are placed as ASCII in a zeroed 32-byte
                    // buffer, encrypted in place over all 32 bytes, and copied to offsets 8–39.
                    // This needs PWD_DATA_SIZE of at least 40. Example: 1234 gives '1','2','3','4'
                    // followed by 28 zero bytes before encryption.
                    bytPwdData[0] = 0x49;
                    bytPwdData[1] = 0x44;
                    bytPwdData[2] = 0x43;
                    bytPwdData[3] = 0x5F;
                    bytPwdData[4] = 0x48;
                    bytPwdData[5] = 0x53;
                    bytPwdData[6] = 0x31;
                    bytPwdData[7] = 0x3A;
                    byte[] databyte = new byte[32];
                    byte[] pwdDigits = new byte[32];
                    pwdDigits = Encoding.ASCII.GetBytes(mnCurPassword.ToString().Trim());
                    for (int vi = 0; vi < pwdDigits.Length; vi++)
                        databyte[vi] = pwdDigits[vi];
                    Encrypt(databyte, 32);
                    for (int vi = 0; vi < 32; vi++)
                        bytPwdData[vi + 8] = databyte[vi];
                }
                // The first PWD_DATA_SIZE bytes go into mbytCurEnrollData, the form-level buffer
                // that FK_PutEnrollData sends.
                if (bytPwdData.Length < PWD_DATA_SIZE) Array.Clear(mbytCurEnrollData, 0, mbytCurEnrollData.Length);
                else Array.Copy(bytPwdData, mbytCurEnrollData, PWD_DATA_SIZE);
                int vnTmpLen = 0;


                // Slot 11 is deleted first so the put replaces any existing entry. Both calls use
                // 11 whatever FingerNumber holds, and fpNo only feeds the message.
                Zaltezo._7.DashBoardZK.FK_DeleteEnrollData(DashBoardZK.gnCommHandleIndex, vnEnrollNumber, 11);
                iRetVal = Zaltezo._7.DashBoardZK.FK_PutEnrollData(DashBoardZK.gnCommHandleIndex, vnEnrollNumber, 11, 0, mbytCurEnrollData, vnTmpLen);
                // Only a return value of 1 counts as success; any other value reports the upload
                // as failed.
                if (iRetVal == 1)
                {
                    // The "000#" format pads the ID to at least four digits. Example: 7 becomes
                    // "0007", while 12345 stays "12345".
                    lblMessage.Text = "ID = " + vnEnrollNumber.ToString("000#") + ", FpNo = " + fpNo.ToString() + " Upload.";
                }
                else
                {
                    lblMessage.Text = "ID = " + vnEnrollNumber.ToString("000#") + ", FpNo = " + fpNo.ToString() + " Upload Fail";
                }
                System.Windows.Forms.Application.DoEvents();
                fbGetState = false;
                //End Set user password information
                if (iRetVal == 1)
                {
                    if (iRetVal == 1)
                        lblMessage.Text = "SetAllEnrollData OK";

                    else
                        lblMessage.Text = ReturnResultPrint(iRetVal);
                }
                else
                    lblMessage.Text = vsEnrolledNo1 + " : " + ReturnResultPrint(iRetVal);
            }
            DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 1);
            cmdSetAllEnrollData.Enabled = true;
        }



        #region Commands
        /// <summary>
        /// Builds one XML request with the request name, message type, global machine number, user
        /// id and backup kind, and sends it to the machine in Program.gMachineNumber. The reply
        /// comes back in the same buf. The backup kinds used in this code are RemoteEnrollFP,
        /// RemoteEnrollCard and RemoteEnrollFace.
        /// </summary>
        private void cmdRemoteEnroll(string Backup)
        {
            lblMessage.Text = "Working...";
            System.Windows.Forms.Application.DoEvents();

            // An empty or non-numeric enroll number throws here, before anything is sent; this
            // method does not catch it.
            int nEnrollNumber = Convert.ToInt32(txtEnrollNumber.Text);

            // buf is built up through ref by each XML_Add call, then reused as the reply buffer by
            // GeneralOperationXML.
            string buf = null;
            sbxpc.SBXPCDLL.XML_AddString(ref buf, "REQUEST", "RemoteEnroll");
            sbxpc.SBXPCDLL.XML_AddString(ref buf, "MSGTYPE", "request");
            sbxpc.SBXPCDLL.XML_AddLong(ref buf, "MachineID", Zaltezo._7.Program.gMachineNumber);
            sbxpc.SBXPCDLL.XML_AddLong(ref buf, "UserID", nEnrollNumber);
            sbxpc.SBXPCDLL.XML_AddString(ref buf, "Backup", Backup);

            // A false result means the call itself failed. The message then comes from the
            // machine's last error code, not from a ResultCode.
            bool bFlag = sbxpc.SBXPCDLL.GeneralOperationXML(Zaltezo._7.Program.gMachineNumber, ref buf);
            if (bFlag)
            {
                string pResultCode = "";
                sbxpc.SBXPCDLL.XML_ParseString(ref buf, "ResultCode", out pResultCode);
                // Each known ResultCode maps to one message, and "Success" means enrollment has
                // started on the device. Any other code shows "Unknown Error".
                if (pResultCode == "MenuProcessing") lblMessage.Text = "Machine is now processing menu.";
                else if (pResultCode == "InvalidBackup") lblMessage.Text = "Invalid Remote Enroll Backup";
                else if (pResultCode == "EnrollNumberError") lblMessage.Text = "Invalid Enroll Number";
                else if (pResultCode == "FaceAlreadyEnrolled") lblMessage.Text = "Face already are enrolled for this user";
                else if (pResultCode == "FPAllEnrolled") lblMessage.Text = "All fingerprints are enrolled for this user";
                else if (pResultCode == "CardAlreadyEnrolled") lblMessage.Text = "Card already are enrolled for this user";
                else if (pResultCode == "DatabaseFull") lblMessage.Text = "Fingerprint database is full.";
                else if (pResultCode == "RemoteEnrollAlreadyStarted") lblMessage.Text = "Remote Enroll Already Started.";
                else if (pResultCode == "Success") lblMessage.Text = "Remote Enroll Started.";
                else lblMessage.Text = "Unknown Error";
            }
            else
            {
                int nErrorCode = 0;
                sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out nErrorCode);
                lblMessage.Text = util.ErrorPrint(nErrorCode);
            }
        }

        #endregion

        /// <summary>
        /// Sets the user's name on the device first, then starts remote card enrollment. A failed
        /// name update is ignored, so enrollment is still requested.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            try
            {
                bool bFlag = sbxpc.SBXPCDLL.SetUserName1(Zaltezo._7.Program.gMachineNumber, Int32.Parse(txtEnrollNumber.Text.Trim()), txtName.Text.Trim());
            }
            catch (Exception ex)
            {
            }
            cmdRemoteEnroll("RemoteEnrollCard");
        }

        /// <summary>
        /// Same sequence as the card button: set the name first, ignoring failure, then request
        /// remote face enrollment.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                bool bFlag = sbxpc.SBXPCDLL.SetUserName1(Zaltezo._7.Program.gMachineNumber, Int32.Parse(txtEnrollNumber.Text.Trim()), txtName.Text.Trim());
            }
            catch (Exception ex)
            {
            }
            cmdRemoteEnroll("RemoteEnrollFace");
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
