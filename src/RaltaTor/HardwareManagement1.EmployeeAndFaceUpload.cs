/*
 * Pushes people's enrollment data and face photos from the database to attendance terminals, and
 * gates the upload panels behind the Hardware Setup password. Two device paths exist: one builds a
 * user record and fingerprint templates and sends them through SyFunctions, and the other unpacks
 * a stored template into the shared gTemplngEnrollData buffer and sends it through
 * SBXPCDLL.SetEnrollData1. The photo handlers send XML requests through
 * SBXPCDLL.GeneralOperationXML for Zaltezo._7.Program.gMachineNumber. The bulk handler first crops
 * each picture to a detected face with an Emgu CV Haar cascade. The handlers report progress in
 * lblMessage and call Application.DoEvents so the form repaints while they run.
 */
using Zaltezo._7;
using sbxpc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.CvEnum;
using AxLFWAttendLib;
using DoNetDrive.Protocol.Fingerprint.Test;


namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {

        /// <summary>
        /// Takes the rows for id (from tblEnroll, or from mst_employee when checkBox1 is checked)
        /// and sends one user record plus that many fingerprint slots through SyFunctions. It then
        /// reports the combined result in lblMessage and closes the SyFunctions port.
        /// </summary>
        private void uploadB520EnrollDatafromMst_employee(int id)
        {

            // Count walks dt's rows and one step past them. With n rows it takes the first branch
            // for Count 0 to n-1, then the upload branch once at Count == n, then stops at n+1.
            int Count = 0;
            int i = 0;
            int ret = 0;


            // These bytes are packed into sEnrollStatus further down: fingerprint count in the low
            // bits, then the duress, password and role flags.
            byte gbytFPNumber = 0;
            byte gbytRole = 0;
            byte gbytDuress = 0;
            byte gbyFpPW = 0;
            byte lbyVerifyType = 0;
            // Collects the lowercase hex of the template bytes gathered in the first branch; the
            // upload branch turns it back into bytes.
            StringBuilder hexFPTemplate = new StringBuilder();
            int fpRet = 0;
            SyFingerTemplate gStFPTemplate;
            gStFPTemplate = new SyFingerTemplate();
            DataRow dtrow = null;

            int passwordFP = 0;
            int passwordCard = 0;
            lblMessage.Text = "Working...";
            Application.DoEvents();
            DataTable dt = new DataTable();

            // The mst_employee query shapes a row like tblEnroll's: FingerNumber is fixed at 11
            // and pwd comes from cardno1. It has no FPData1 column, which is safe only because 11
            // never passes the "below 5" test that reads FPData1.
            if (checkBox1.Checked)
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable(" Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id + "" + "");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id + "" + "");
                }

            }
            else
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("select * from tblEnroll where  id=" + id + "" + "");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from tblEnroll where  id=" + id + "" + "");
                }


            }

            string Name_Emp="";


            try
            {
                DataTable dt_emp = null;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Looks up the display name by cardno, using the enroll number passed through
                    // sReplicate with 8 and with single quotes doubled. When dt is empty,
                    // dt.Rows[0] throws here, the empty catch swallows it, and Name_Emp stays "".
                    dt_emp = AccessDataBase.GetDataTable("select empname from mst_employee where  cardno='" + sReplicate(dt.Rows[0]["EnrollNumber"].ToString(), 8).Replace("'", "''") + "'");
                }
                else
                {
                    dt_emp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select empname from mst_employee where  cardno='" + sReplicate(dt.Rows[0]["EnrollNumber"].ToString(), 8).Replace("'", "''") + "'");
                }

                if (dt_emp.Rows.Count > 0)
                {
                    Name_Emp = dt_emp.Rows[0]["empname"].ToString();
                }
                else
                {
                    Name_Emp = "";

                }
            }
            catch (Exception ex)
            {


            }
            SyUserInfoExt sUserInfo;
            sUserInfo = new SyUserInfoExt();

            // This check comes after the name lookup. Returning here leaves the cursor unchanged
            // and skips CloseCom.
            if (dt.Rows.Count == 0)
            {
                lblMessage.Text =  "database no data";
                return;
            }


            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Convert.ToUInt16 throws OverflowException for enroll numbers above 65535 or below
            // zero, and nothing in this method catches it.
            UInt16 EnrollNumber = Convert.ToUInt16(dt.Rows[0]["EnrollNumber"]);
            // EnrollNumber only changes in the upload branch, so the first branch's test compares
            // each pass against row 0's number until the upload has run.
            while (true)
            {

                // Count rises by one per pass, so this exit is reached after n + 1 passes.
                if (Count > dt.Rows.Count)
                {
                    break;
                }


                // On the pass where Count equals the row count, dtrow keeps the last row, which is
                // the row the upload branch then reads.
                if (Count != dt.Rows.Count)
                {
                    dtrow = dt.Rows[Count];
                }

                if (EnrollNumber == Convert.ToUInt16(dt.Rows[0]["EnrollNumber"]) && Count != dt.Rows.Count)
                {
                    txtEnrollNumber.Text = dt.Rows[0]["EnrollNumber"].ToString();
                    // A Privilige value of exactly 1 selects index 1 and anything else selects 0.
                    // The (int) casts need an integer column, and any other type throws
                    // InvalidCastException.
                    cmbPrivilege.SelectedIndex = ((int)dt.Rows[0]["Privilige"] == 1 ? 1 : 0);
                    if ((int)dt.Rows[0]["FingerNumber"] == 10)
                    {
                        if (int.Parse(dt.Rows[0]["pwd"].ToString()) != 0)
                        {
                            passwordFP = int.Parse(dt.Rows[0]["pwd"].ToString());
                        }
                    }
                    if ((int)dt.Rows[0]["FingerNumber"] == 11)
                    {
                        passwordCard = int.Parse(dt.Rows[0]["pwd"].ToString());
                    }
                    // The test uses row Count's FingerNumber, but the bytes appended are always
                    // row 0's FPData1. So two rows with numbers below 5 append the same template
                    // twice.
                    if ((int)dtrow["FingerNumber"] < 5)
                    {
                        gStFPTemplate.data = ((byte[])(dt.Rows[0]["FPData1"]));
                        // Each byte becomes two hex digits, for example 10 becomes "0a" and 255
                        // becomes "ff", so the text is twice the byte length.
                        for (int j = 0; j < gStFPTemplate.data.Length; j++)
                            hexFPTemplate.Append(Convert.ToString(gStFPTemplate.data[j], 16).PadLeft(2, '0'));
                    }

                    Count = Count + 1;
                }
                else
                {
                    // This branch runs once, with dtrow set to the last row. Its Privilige is
                    // parsed as text here, unlike the cast in the first branch.
                    txtEnrollNumber.Text =dtrow["EnrollNumber"].ToString();
                    cmbPrivilege.SelectedIndex = int.Parse(dtrow["Privilige"].ToString());          
                    sUserInfo.dwCardID = 0;
                    sUserInfo.dwPws = 0;
                    sUserInfo.sUserInfo.name = "        ";
                    // Both arrays get five slots, but only the first three valid-time bytes are
                    // set, all to 0.
                    sUserInfo.sUserInfo.cValidTime = new byte[5];
                    sUserInfo.sUserInfo.MbIndex = new UInt16[5];
                    // Replaces the eight-space placeholder set two lines up; the name is "" when
                    // the lookup found nothing or failed.
                    sUserInfo.sUserInfo.name = Name_Emp;
                    sUserInfo.sUserInfo.wUserID = System.Convert.ToUInt16(txtEnrollNumber.Text);
                    sUserInfo.sUserInfo.sUserType = (byte)cmbPrivilege.SelectedIndex;
                    sUserInfo.sUserInfo.cVerifyType = System.Convert.ToByte(0);
                    try
                    {
                        sUserInfo.sUserInfo.cValidTime[0] = System.Convert.ToByte("0");
                    }
                    catch (Exception se)
                    {                    
                    }
                    try
                    {
                        sUserInfo.sUserInfo.cValidTime[1] = System.Convert.ToByte("0");
                    }
                    catch (Exception se)
                    {
                    }
                    try
                    {
                        sUserInfo.sUserInfo.cValidTime[2] = System.Convert.ToByte("0");
                    }
                    catch (Exception se)
                    {
                    }
                    try
                    {
                        // The card ID and the password both come from the same pwd value. A
                        // non-numeric pwd leaves both at the 0 set above, because each catch is
                        // empty.
                        sUserInfo.dwCardID = System.Convert.ToInt32(dtrow["pwd"].ToString());
                    }
                    catch (Exception se)
                    {
                    }
                    try
                    {
                        sUserInfo.dwPws = System.Convert.ToInt32(dtrow["pwd"].ToString());
                    }
                    catch (Exception e)
                    {
                    }


                    if (dt.Rows.Count > 0)
                    {
                        // Tells the terminal how many fingerprint slots this user has (the row
                        // count) before any template is sent. Templates are sent only when this
                        // call returns 0.
                        ret = SyFunctions.CmdSetCountOfUserFingerPrint(sUserInfo.sUserInfo.wUserID, (ushort)dt.Rows.Count);
                        if (ret == 0)
                        {
                            string Template_id;
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                // Each slot j + 1 gets the same bytes: the first 512 decoded from
                                // the collected hex, padded with zeros. For example, a 300-byte
                                // template fills bytes 0 to 299 and leaves 300 to 511 at 0. An
                                // empty string gives all zeros.
                                Template_id = hexFPTemplate.ToString();
                                gStFPTemplate.data = new byte[512];
                                for (int f = 0; f < 512; f++)
                                {
                                    if (Template_id.Length >= (f + 1) * 2)
                                    {
                                        gStFPTemplate.data[f] = Convert.ToByte(Template_id.Substring(f * 2, 2), 16);
                                    }
                                    else
                                        gStFPTemplate.data[f] = 0;
                                }
                                // Slot numbers start at 1. fpRet keeps the last nonzero result, so
                                // one failed slot is not hidden by later successes.
                                ret = SyFunctions.CmdSetUserFingerPrint(ref gStFPTemplate, sUserInfo.sUserInfo.wUserID, (ushort)(j + 1));
                                if (ret != 0) fpRet = ret;
                            }
                        }
                    }

                    // The row count is cast to a byte, so more than 255 rows wrap around.
                    gbytFPNumber = (byte)dt.Rows.Count;
                    gbytDuress = 0;
                    // Since dwPws and dwCardID come from the same pwd, a positive pwd sets both
                    // flags, and lbyVerifyType ends at 3.
                    if (sUserInfo.dwPws > 0)
                    {
                        gbytDuress = 1;
                        lbyVerifyType = (byte)2;
                    }
                    if (sUserInfo.dwCardID > 0)
                    {
                        gbyFpPW = 1;
                        lbyVerifyType = (byte)3;
                    }
                    gbytRole = 3;
                    if (dt.Rows.Count < 1)
                    {
                        ret = SyFunctions.CmdReg(ref sUserInfo, lbyVerifyType);
                        Thread.Sleep(50);
                    }
                    // The four values are packed with OR. For example, 2 rows with a positive pwd
                    // give 2 | 16 | 32 | 192 = 242. A pwd of 0 gives 2 | 192 = 194. A count of 16
                    // or more overlaps the flag bits.
                    sUserInfo.sUserInfo.sEnrollStatus = (byte)(gbytFPNumber | (gbytDuress * 16)| (gbyFpPW * 32)| (gbytRole * 64));
          
                   
                    ret = SyFunctions.CmdSetUserInfo(ref sUserInfo, sUserInfo.sUserInfo.wUserID);
                    // A failed user-info call keeps its own code; otherwise the last failed
                    // template result, if any, becomes the result.
                    if (ret == 0) ret = fpRet;
                    i++;
                    EnrollNumber = Convert.ToUInt16(dtrow["EnrollNumber"].ToString());
                    // Moves Count past the row count so the loop's exit test is met on the next
                    // pass.
                    if (Count == dt.Rows.Count)
                        Count++;
                }
                // Lets the form repaint and handle queued input between passes, since the device
                // calls block the UI thread.
                Application.DoEvents();

            }

            // The CmdSetUserInfo result is reported, or a failed template upload's result when
            // CmdSetUserInfo succeeded.
            if (ret == 0)
            {
                lblMessage.Text = "SetAllEnrollData OK";
            }
            else
            {
                lblMessage.Text = util.ErrorPrint(ret);
            }

            Cursor = Cursors.Default;
            // Closes the SyFunctions port on both the success and the failure path at the end of
            // the method.
            SyFunctions.CloseCom();

        }

        /// <summary>
        /// Sends one enroll record to the terminal through SBXPCDLL.SetEnrollData1, reading it from
        /// the same two tables as the SyFunctions upload above. Any exception restores the cursor
        /// and shows its message in the label.
        /// </summary>
        private void setDataSBfromMst_employee(int id)
        {
            try
            {
                int glngMachineNumber, glngEnrollNumber, glngFingerNumber, glngPrivilege;
                bool Success = false;
                IntPtr ptrEnrollData1;
                IntPtr ptrEnrollData2;
                int j;

                int passwordFP = 0;
                byte[] FP1 = null;
                try
                {
                    // If cbomno's text is not a number, the empty catch leaves the previous global
                    // machine number in place. That global is the number passed to SetEnrollData1.
                    Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text);
                }
                catch (Exception ex)
                {

                }


                string txtStatus = this.Text;
                lblMessage.Text = "Working...";
                Application.DoEvents();

                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                GCHandle gch;                
                int iFingerFoundCount = 0;
                DataTable dt = new DataTable();

                // Same two sources as the SyFunctions upload, but only row 0 is read below.
                if (checkBox1.Checked)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt = AccessDataBase.GetDataTable(" Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id + "" + "");
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id + "" + "");
                    }
                }
                else
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt = AccessDataBase.GetDataTable("select * from tblEnroll where  id=" + id + "" + "");
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from tblEnroll where  id=" + id + "" + "");
                    }
                }

                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        // The mst_employee query has no EMachineNumber column, so that path falls
                        // back to 1. glngMachineNumber only appears in the status label.
                        glngMachineNumber = int.Parse(dt.Rows[0]["EMachineNumber"].ToString());
                    }
                    catch (Exception ex)
                    {
                        glngMachineNumber = 1;
                    }
                    glngEnrollNumber = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                    glngFingerNumber = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                    glngPrivilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                    try
                    {
                        // A pwd longer than eight characters is read as a 64-bit number and
                        // reinterpreted as its 32-bit pattern. For example, "4294967295" gives hex
                        // "FFFFFFFF" and then -1. Any value needing more than eight hex digits
                        // overflows, and the catch sets 0.
                        if (dt.Rows[0]["pwd"].ToString().Length > 8)
                        {
                            string hex = Convert.ToInt64(dt.Rows[0]["pwd"].ToString()).ToString("X");
                            glngEnrollPData = Convert.ToInt32(hex, 16);

                        }
                        else
                        {
                            // Up to eight characters are read as a decimal Int32; non-numeric text
                            // also lands in the catch and gives 0.
                            glngEnrollPData = Convert.ToInt32(dt.Rows[0]["pwd"].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        glngEnrollPData = 0;
                    }

                    // For FingerNumber 15, each of the first six pwd digits, read from last to
                    // first, becomes the digit plus one in a base-16 place, as the SB upload sends
                    // it: "12" gives (2+1)*16 + (1+1) = 50. A non-digit throws into the outer catch.
                    if (glngFingerNumber == 15)
                    {
                        glngEnrollPData = 0;
                        for (j = Math.Min(dt.Rows[0]["pwd"].ToString().Trim().Length, 6); j > 0; j--)
                            glngEnrollPData = glngEnrollPData * 16 + Convert.ToInt16(dt.Rows[0]["pwd"].ToString().Trim().Substring(j - 1, 1)) + 1;
                    }

                    if (glngFingerNumber == 17)
                    {
                        iFingerFoundCount = iFingerFoundCount + 1;

                        // The face record (17) and fingerprints (below 10) unpack 5 bytes per int.
                        // Byte 0 is the sign, where 0 means negative, and bytes 1 to 4 form a
                        // big-endian magnitude. For example 01 00 00 01 02 gives 258, and 00 00 00
                        // 01 02 gives -258.
                        FP1 = (byte[])dt.Rows[0]["FPData1"];
                        // FP1 needs at least 5 × DATASIZE_FACE bytes. If it is shorter, indexing
                        // throws into the outer catch, which resets the cursor and shows the
                        // message.
                        for (j = 0; j < DATASIZE_FACE; j++)
                        {
                            gTemplngEnrollData[j] = FP1[(j) * 5 + 1];
                            gTemplngEnrollData[j] = (gTemplngEnrollData[j]) * 256 + FP1[(j) * 5 + 2];
                            gTemplngEnrollData[j] = (gTemplngEnrollData[j]) * 256 + FP1[(j) * 5 + 3];
                            gTemplngEnrollData[j] = (gTemplngEnrollData[j]) * 256 + FP1[(j) * 5 + 4];
                            if (FP1[(j) * 5] == 0) gTemplngEnrollData[j] = 0 - gTemplngEnrollData[j];
                        }

                        // Assign template to memory          
                        gch = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                        // The array is pinned so that its address stays fixed while the native
                        // call reads it, and it is unpinned right after the call returns.
                        ptrEnrollData1 = gch.AddrOfPinnedObject();

                       // Sends to Zaltezo._7.Program.gMachineNumber, not the row's machine number,
                       // along with the enroll number, finger number, privilege, template pointer
                       // and the password value worked out above.
                       Success = SBXPCDLL.SetEnrollData1(Zaltezo._7.Program.gMachineNumber, glngEnrollNumber, glngFingerNumber, glngPrivilege, ptrEnrollData1, glngEnrollPData);
                       gch.Free();

                        lblMessage.Text = "Device Id = " + Convert.ToString(glngMachineNumber) + ", ID = " + string.Format("{0:D5}", glngEnrollNumber) + ", FpNo = " + glngFingerNumber + ", Count = " + iFingerFoundCount;
                        this.Text = Convert.ToString(iFingerFoundCount);
                        Application.DoEvents();

                    }
                    else
                    {
                        // Only row 0 is handled, so iFingerFoundCount is always 1 here and in the
                        // face branch.
                        iFingerFoundCount = iFingerFoundCount + 1;

                        // Only finger numbers below 10 refill gTemplngEnrollData, unpacking
                        // DATASIZE1 values from FPData1. For other numbers the buffer is sent as
                        // it is.
                        if (glngFingerNumber < 10)
                        {
                            FP1 = (byte[])dt.Rows[0]["FPData1"];
                            for (j = 0; j < DATASIZE1; j++)
                            {
                                gTemplngEnrollData[j] = FP1[(j) * 5 + 1];
                                gTemplngEnrollData[j] = (gTemplngEnrollData[j]) * 256 + FP1[(j) * 5 + 2];
                                gTemplngEnrollData[j] = (gTemplngEnrollData[j]) * 256 + FP1[(j) * 5 + 3];
                                gTemplngEnrollData[j] = (gTemplngEnrollData[j]) * 256 + FP1[(j) * 5 + 4];
                                if (FP1[(j) * 5] == 0) gTemplngEnrollData[j] = 0 - gTemplngEnrollData[j];
                            }
                        }

                        // Assign template to memory          
                        gch = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                        ptrEnrollData2 = gch.AddrOfPinnedObject();

                       // The same SetEnrollData1 call as the face branch. Success from this call
                       // alone decides which message is shown at the end.
                       Success = SBXPCDLL.SetEnrollData1(Zaltezo._7.Program.gMachineNumber, glngEnrollNumber, glngFingerNumber, glngPrivilege, ptrEnrollData2, glngEnrollPData);
                       gch.Free();

                        lblMessage.Text = "EMachine = " + Convert.ToString(glngMachineNumber) + ", ID = " + string.Format("{0:D5}", glngEnrollNumber) + ", FpNo = " + glngFingerNumber + ", Count = " + iFingerFoundCount;
                        this.Text = Convert.ToString(iFingerFoundCount);
                        Application.DoEvents();

                    }
                    txtStatus = this.Text;
                    Cursor = System.Windows.Forms.Cursors.Default;
                }

                // Success text depends on Database.language and is shown unless SetEnrollData1
                // returned false; it is shown too when dt was empty.
                if (dt.Rows.Count > 0 && !Success)
                {
                    int iRet;
                    // Asks the SBXPCDLL library for the error code of the failed call on the same
                    // machine number, and shows it as text through util.ErrorPrint.
                    SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out iRet);
                    lblMessage.Text = util.ErrorPrint(iRet);
                }
                else if (Database.language.ToString() == "Simplified Chinese")
                {
                    lblMessage.Text = "设置所有用户数据确定";
                }
                else if (Database.language.ToString() == "Traditional Chinese")
                {
                    lblMessage.Text = "設置所有用戶數據確定";
                }
                else
                {

                    lblMessage.Text = "SetAllUserData OK";
                }

                Application.DoEvents();

            }
            catch (Exception ex)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                lblMessage.Text = ex.Message;
            }

        }

        /// <summary>
        /// Unlocks the upload panels when the trimmed text is the Hardware Setup password that
        /// ChangehardwareAdmin keeps in Mst_CorpPolicy.policyname ("admin" until it is changed).
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            DataTable dtPolicy = new DataTable();
            if (Database.dbtype == "MS ACCESS")
            {
                // OleDb binds parameters by position at the "?", so the name given to AddWithValue
                // does not affect the match.
                System.Data.OleDb.OleDbDataAdapter daPolicy = new System.Data.OleDb.OleDbDataAdapter("Select * from Mst_CorpPolicy where policyname=?", Database.constr);
                daPolicy.SelectCommand.Parameters.AddWithValue("@policyname", textBox2.Text.Trim());
                daPolicy.Fill(dtPolicy);
            }
            else
            {
                System.Data.SqlClient.SqlDataAdapter daPolicy = new System.Data.SqlClient.SqlDataAdapter("Select * from dbo.Mst_CorpPolicy where policyname=@policyname", Database.constr);
                daPolicy.SelectCommand.Parameters.AddWithValue("@policyname", textBox2.Text.Trim());
                daPolicy.Fill(dtPolicy);
            }
            // Any matching row unlocks the panels and button2 and hides panel8; there is no limit
            // on how many times a wrong password can be tried.
            if (dtPolicy.Rows.Count > 0)
            {
                panel7.Enabled = true;
                panel6.Enabled = true;
                button2.Enabled = true;
                panel8.Visible = false;
            }
            else
            {
                MessageBox.Show("Invalid Password");
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disconnects the DashBoardZK handle and clears Database.formname before the form
            // closes.
            DashBoardZK.FK_DisConnect(DashBoardZK.gnCommHandleIndex);
            Database.formname = "";            
            Close();
            // Runs after Close returns, resetting the shared Database.index to 0.
            Database.index = 0;
        }

        private void txtipaddress_TextChanged(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void txtmachinetype_TextChanged(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void button12_Click(object sender, EventArgs e)
        {
            try
            {

                // The file name is not checked after the dialog. If the dialog is cancelled,
                // FileName is "", StreamWriter throws, and the catch shows "No Data found".
                saveFileDialog1.ShowDialog();
                string FolderPath = saveFileDialog1.FileName;

                StreamWriter sw = new StreamWriter(FolderPath);
                // Writes a timestamp header, then one line per listBox1 entry. These are the
                // per-file failures that the bulk photo upload adds.
                sw.WriteLine("Error List on Date Time " + DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss"));
                foreach (object items in this.listBox1.Items)
                {
                    sw.WriteLine(items.ToString());
                }
                sw.ToString();
                sw.Close();
                MessageBox.Show("File saved!");
            }
            catch (Exception ex)
            {
                MessageBox.Show("No Data found");
            }
        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button10_Click(object sender, EventArgs e)
        {
            pictureBox3.Image = null;
            bool Success;
            int iRet = 0;

            string szIP = "";
            string Xmldata = "";

            try
            {
                OpenFileDialog OpenFileDialog = new OpenFileDialog();
                // Cancelling leaves FileName empty, so File.Open throws into the inner catch,
                // which is empty. The device is still re-enabled afterwards.
                OpenFileDialog.ShowDialog();
                string fileName = OpenFileDialog.FileName;

                lblMessage.Text = "Working...";
                Application.DoEvents();

                try
                {
                    // Retrieve user information of specified ID
                    byte[] bData = null;
                    Int32 nSize = 0;

                    // The photo is opened with FileShare.None and must be between 1 byte and
                    // util.gCompressPhotoSize_32K. Returning on a bad size happens before the
                    // device is disabled, so the device needs no re-enabling.
                    using (System.IO.FileStream fs = System.IO.File.Open(OpenFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        if (fs.Length <= 0 || fs.Length > util.gCompressPhotoSize_32K)
                        {
                            lblMessage.Text = "Photo file size is invalid.";
                            return;
                        }

                        nSize = (int)fs.Length;
                        bData = new byte[nSize];
                        fs.Read(bData, 0, nSize);
                        fs.Close();
                        fs.Dispose();
                    }

                    // Disables the terminal for the duration of the request. If that fails, the
                    // method returns with the device untouched.
                    Success = SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);
                    if (!Success)
                    {
                        lblMessage.Text = util.gstrNoDevice;
                        return;
                    }

                    // The photo bytes are pinned so that XML_AddBinaryLong can read them from a
                    // fixed address.
                    GCHandle hPhotoData = GCHandle.Alloc(bData, GCHandleType.Pinned);
                    IntPtr ptrPhotoData = hPhotoData.AddrOfPinnedObject();

                    string strEnrollNumber;
                    strEnrollNumber = txtEnrollNumber.Text;
                    // The data must be in a predefined XML format.
                    util.MakeXMLRequestHeader(ref szIP, "EnrollFaceByPhoto");
                    // The photo is enrolled under whatever text txtEnrollNumber holds at that
                    // moment.
                    SBXPCDLL.XML_AddString(ref szIP, "UserID", strEnrollNumber);
                    SBXPCDLL.XML_AddBinaryLong(ref szIP, "PhotoData", ptrPhotoData, nSize);
                    SBXPCDLL.XML_AddInt(ref szIP, "PhotoSize", nSize);

                    // On success, szIP is replaced by the terminal's XML reply, from which
                    // ResultCode and ErrStr are read.
                    Success = SBXPCDLL.GeneralOperationXML(Zaltezo._7.Program.gMachineNumber, ref szIP);
                    if (Success)
                    {
                        // Let's check the service result...
                        string strResultCode;

                        SBXPCDLL.XML_ParseString(ref szIP, "ResultCode", out strResultCode);

                        string strErrStr;
                        SBXPCDLL.XML_ParseString(ref szIP, "ErrStr", out strErrStr);

                        // Only the exact text "Success" counts as enrolled; any other code is
                        // shown with ErrStr when one was returned.
                        if (strResultCode == "Success")
                        {                       
                                lblMessage.Text = "EnrollFaceByPhoto OK";
                        }
                        else
                        {
                            lblMessage.Text = "EnrollFaceByPhoto Failed. (" + strResultCode + (strErrStr.Length > 0 ? ": " + strErrStr : "") + ")";
                        }
                    }
                    else
                    {
                        SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out iRet);

                        lblMessage.Text = util.ErrorPrint(iRet);
                    }

                }
                catch (Exception ex)
                {

                }

                // Re-enables the terminal after the inner try, including after exceptions it
                // swallowed, but not after the two early returns.
                Success = SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);

            }
            catch (Exception ex)
            {

            }
            
        }

        /// <summary>
        /// Encodes the image as GIF into memory and returns the bytes.
        /// </summary>
        public byte[] imageToByteArray12(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
            return ms.ToArray();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // Clears listBox1 so that it holds only this run's failures, which button12 can then
            // save.
            pictureBox3.Image = null;
            listBox1.Items.Clear();
            bool Success;
            int iRet = 0;

            string szIP = "";
            string Xmldata = "";           
            string Emp_No;

            try
            {
                // Cancelling leaves SelectedPath empty, so DirectoryInfo throws into the outer
                // catch. That catch calls EnableDevice(…, 1) and adds "Finish With Fail".
                FolderBrowserDialog OpenFileDialog = new FolderBrowserDialog();
                OpenFileDialog.ShowDialog();
                string path = OpenFileDialog.SelectedPath;
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo[] fil = dir.GetFiles();
               
                List<string> pathName = new List<string>();

                // The terminal stays disabled for the whole batch and is re-enabled at the end or
                // in the outer catch.
                SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);
                for (int j = 0; j < fil.Length; j++)
                {
                    int nSize = 0;
                    byte[] bData = null;


                    // j starts at 0, so the label shows how many files came before the current
                    // one, for example "(0 Complete Out Of 12)" for the first file.
                    lblMessage.Text = "  (" + j.ToString() + " Complete Out Of " + fil.Length.ToString() + " )";
                    Application.DoEvents();
                    // The cascade file is loaded by relative name for each file, from the
                    // process's current directory.
                    HaarCascade haar = new HaarCascade("haarcascade_frontalface_default.xml");
                    ClearUserPhoto();
                    pathName.Add(string.Format("{0}/{1}", path, fil[j].Name));
                    string[] ListName = fil[j].Name.Split(new char[] { '.' });
                    trainingImages.Clear();
                    try
                    {
                        // The part before the first dot, with "LF" removed, is parsed as an int
                        // and turned back into text, so "LF00123.jpg" gives "123". Non-numeric
                        // names throw into the per-file catch.
                        Emp_No = ListName[0].ToString().Replace("LF", "");
                        Emp_No = int.Parse(Emp_No).ToString();
                        Emgu.CV.Image<Bgr, Byte> currentFrame = new Image<Bgr, byte>(dir + "\\" + fil[j].Name);
                        trainingImages.Add(currentFrame);
                        label3.Text = "0";
                        NamePersons.Add("");
                        // Searches with a scale step of 1.2, a minimum of 1 neighbour and Canny
                        // pruning, ignoring faces smaller than 160 × 160 pixels.
                        MCvAvgComp[][] facesDetected = trainingImages[0].DetectHaarCascade(
                        haar, 1.2, 1,
                        Emgu.CV.CvEnum.HAAR_DETECTION_TYPE.DO_CANNY_PRUNING,
                        new System.Drawing.Size(160, 160));
                        // Each detected face overwrites the same file and bData, so with several
                        // faces only the last one found is uploaded.
                        foreach (MCvAvgComp f in facesDetected[0])
                        {
                            // Crops the face and scales it to 300 × 400 with cubic interpolation,
                            // whatever its aspect ratio.
                            result = trainingImages[0].Copy(f.rect).Convert<Bgr, byte>().Resize(300, 400, INTER.CV_INTER_CUBIC);
                            System.Drawing.Bitmap bit = result.Bitmap;
                            pictureBox3.Image = bit;
                            TrainedFace = result.Resize(300, 400, INTER.CV_INTER_CUBIC);
                            trainingImages.Add(TrainedFace);
                            imageBox1.Image = TrainedFace;

                            string pathMaker1 = Path.Combine(Application.StartupPath, "EnrollPhoto\\");
                            // The crop is saved as JPEG to EnrollPhoto\EnrollPhoto.jpg under the
                            // startup folder, then read back so that the uploaded bytes are that
                            // JPEG.
                            pictureBox3.Image.Save(pathMaker1 + "EnrollPhoto.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);


                            using (FileStream fs = File.Open(pathMaker1 + "EnrollPhoto.jpg", FileMode.Open, FileAccess.Read, FileShare.None))
                            {
                                if (fs.Length <= 0 || fs.Length > util.gCompressPhotoSize_32K)
                                {
                                    lblMessage.Text = "Photo file size is invalid.";
                                    // This return skips the remaining files; like the fallback
                                    // path below, it re-enables the device before returning.
                                    SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
                                    return;
                                }

                                nSize = (int)fs.Length;
                                bData = new byte[nSize];
                                fs.Read(bData, 0, nSize);
                                fs.Close();
                                fs.Dispose();
                            }


                        }

                        // When no face was found, the whole picture is scaled to 300 × 400 and
                        // goes through the same save, read-back and size check.
                        if (bData == null)
                        {
                            result = trainingImages[0].Convert<Bgr, byte>().Resize(300, 400, INTER.CV_INTER_CUBIC);
                            System.Drawing.Bitmap bit = result.Bitmap;
                            pictureBox3.Image = bit;
                            TrainedFace = result.Resize(300, 400, INTER.CV_INTER_CUBIC);
                            trainingImages.Add(TrainedFace);
                            imageBox1.Image = TrainedFace;

                            string pathMaker1 = Path.Combine(Application.StartupPath, "EnrollPhoto\\");
                            pictureBox3.Image.Save(pathMaker1 + "EnrollPhoto.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);


                            using (FileStream fs = File.Open(pathMaker1 + "EnrollPhoto.jpg", FileMode.Open, FileAccess.Read, FileShare.None))
                            {
                                if (fs.Length <= 0 || fs.Length > util.gCompressPhotoSize_32K)
                                {
                                    lblMessage.Text = "Photo file size is invalid.";
                                    SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);

                                    return;
                                }
                                nSize = (int)fs.Length;
                                bData = new byte[nSize];
                                fs.Read(bData, 0, nSize);
                                fs.Close();
                                fs.Dispose();
                            }
                        }
                        t = 0;

                        names = "";
                        //Clear the list(vector) of names
                        NamePersons.Clear();


                        if (bData != null)
                        {
                            // The handle pins bData so that XML_AddBinaryLong can read the JPEG
                            // bytes from a fixed address.
                            GCHandle hPhotoData = GCHandle.Alloc(bData, GCHandleType.Pinned);
                            IntPtr ptrPhotoData = hPhotoData.AddrOfPinnedObject();

                            util.MakeXMLRequestHeader(ref szIP, "EnrollFaceByPhoto");
                            // Uses the number taken from the file name as UserID, not
                            // txtEnrollNumber.
                            SBXPCDLL.XML_AddString(ref szIP, "UserID", Emp_No);
                            SBXPCDLL.XML_AddBinaryLong(ref szIP, "PhotoData", ptrPhotoData, nSize);
                            SBXPCDLL.XML_AddInt(ref szIP, "PhotoSize", nSize);
                            Success = SBXPCDLL.GeneralOperationXML(Zaltezo._7.Program.gMachineNumber, ref szIP);
                            if (Success)
                            {
                                // Let's check the service result...
                                string strResultCode;

                                SBXPCDLL.XML_ParseString(ref szIP, "ResultCode", out strResultCode);

                                string strErrStr;
                                SBXPCDLL.XML_ParseString(ref szIP, "ErrStr", out strErrStr);

                                // Only after a "Success" enrollment is a second request sent. That
                                // request stores the same JPEG as the user's photo through
                                // SetUserPhotoData.
                                if (strResultCode == "Success")
                                {
                                    string PhotoData = "";

                                    GCHandle hPhotoData1 = GCHandle.Alloc(bData, GCHandleType.Pinned);
                                    IntPtr ptrPhotoData1 = hPhotoData1.AddrOfPinnedObject();


                                    // The data must be in a predefined XML format.
                                    util.MakeXMLRequestHeader(ref PhotoData, "SetUserPhotoData");
                                    SBXPCDLL.XML_AddString(ref PhotoData, "UserID", Emp_No);
                                    SBXPCDLL.XML_AddBinaryLong(ref PhotoData, "PhotoData", ptrPhotoData1, nSize);
                                    SBXPCDLL.XML_AddInt(ref PhotoData, "PhotoSize", nSize);


                                    // The OK text is set before the SetUserPhotoData request, and
                                    // Success1 is not checked, so a failed photo store still shows
                                    // OK.
                                    lblMessage.Text = "EnrollFaceByPhoto OK";
                                    Application.DoEvents();

                                    bool Success1 = SBXPCDLL.GeneralOperationXML(Zaltezo._7.Program.gMachineNumber, ref PhotoData);
                                }
                                else
                                {
                                    // Enrollment refusals are recorded in listBox1 as well as the
                                    // label; a failed GeneralOperationXML call below only updates
                                    // the label.
                                    listBox1.Items.Add("Fail photo " + Emp_No.ToString());
                                    lblMessage.Text = "EnrollFaceByPhoto Failed. (" + strResultCode + (strErrStr.Length > 0 ? ": " + strErrStr : "") + ")";
                                }
                            }
                            else
                            {
                                SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out iRet);

                                lblMessage.Text = util.ErrorPrint(iRet);

                            }
                        }

                        if (bData == null)
                        {
                            listBox1.Items.Add("Fail -Null photo " + Emp_No.ToString());

                        }
                    }
                    catch(Exception ex)
                    {
                        // Any per-file exception, such as a bad file name or an unreadable image,
                        // is listed and the loop moves on to the next file.
                        listBox1.Items.Add("Fail photo " + ex.Message.ToString().ToString());

                    }
                    // This runs for every file, including failed ones, so listBox1 is the record
                    // of which files actually failed.
                    lblMessage.Text = "User " + ListName[0].ToString() +" Upload Success";
                    Application.DoEvents();

                }

                // Shown whenever the loop finishes, whatever listBox1 holds; the terminal is then
                // re-enabled.
                lblMessage.Text = "All User Successfully Upload";
                SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);

            }
            catch (Exception ex)
            {
                // Also reached when no folder was chosen, before the device was ever disabled.
                SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
                listBox1.Items.Add("Finish With Fail");
            }

        }
    }
}
