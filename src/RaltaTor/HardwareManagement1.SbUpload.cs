/*
 * Sends enrollment records to a fingerprint or face terminal and keeps the form's labels, list box
 * and title updated while it works. The setDataSB methods read tblEnroll rows by Id, from Access
 * or SQL Server depending on Database.dbtype. They unpack each FPData1 blob into the shared
 * gTemplngEnrollData buffer, pin it and pass it with glngEnrollPData to SBXPCDLL.SetEnrollData1
 * for Program.gMachineNumber. Set_tfsfromMst_employee does a single upload through the fpclock
 * control, taking either a tblEnroll row or an employee's card fields. SelectDeviceInfo fills the
 * connection controls, and button9_Click names a user and ends remote enrollment.
 * Program.gMachineNumber, gTemplngEnrollData and glngEnrollPData carry over between calls and
 * rows, so the device number must be set before an upload starts.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DoNetDrive.Common;
using DoNetDrive.Protocol.Fingerprint;
using RaltaTor;
using Zaltezo._7;
using sbxpc;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;
using AxFP_CLOCKLib;
using System.Data.OleDb;

namespace RaltaTor
{
    public partial class HardwareManagement1 : DoNetDrive.Protocol.Fingerprint.Test.frmNodeForm
    {
        /// <summary>
        /// Uploads the tblEnroll row with this Id through SBXPCDLL.SetEnrollData1, sending it to
        /// the device number typed in cbomno. Values are read through ToString and int.Parse, so
        /// string and numeric column types both work. Every exception inside is caught and dropped,
        /// so nothing reaches the caller and lblMessage keeps the last text it was given.
        /// </summary>
        private void setDataSB_OLd(int Id)
        {
            try
            {
                int iEnrollID;
                int iBackupNumber;
                int iMachinenumber;
                int iPrivilege;
                int ipassword = 0;
                byte[] E_DATA = null;
                try
                {
                    // If cbomno does not hold an integer, Program.gMachineNumber keeps its earlier
                    // value and the upload goes to that device.
                    Program.gMachineNumber = int.Parse(cbomno.Text);
                }
                catch (Exception ex)
                {

                }
                string strTitle = this.Text;
                lblMessage.Text = "Working...";
                // DoEvents lets the label repaint before the blocking database and device calls,
                // but it also lets other UI events run partway through this method.
                Application.DoEvents();

                GCHandle gHandle;
                int iDownloadCount = 0;
                DataTable dt;
                // Any dbtype other than "MS ACCESS" takes the SQL Server path, using the
                // _WF_APPLICATION connection string. The other upload methods below make the same
                // choice.
                if (Database.dbtype == "MS ACCESS")
                {
                    dt = AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");
                }
                else
                {

                    // The connection lives only for this fill. The DataSet copy held in dt stays
                    // usable after Close.
                    SqlConnection cnn = new SqlConnection(Database._WF_APPLICATION);
                    if (cnn.State == System.Data.ConnectionState.Open)
                    {
                        cnn.Close();
                    }
                    cnn.Open();
                    SqlDataAdapter sda = new SqlDataAdapter("select * from tblEnroll  Where Id=" + Id + "", cnn);
                    DataSet ds = new DataSet();
                    sda.Fill(ds, "s");
                    dt = ds.Tables[0];
                    cnn.Close();
                }

                // When no row matches, nothing is sent, yet the label still ends on
                // "SetAllUserData OK".
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        // A missing or non-integer EMachineNumber falls back to 1. The value only
                        // feeds the status label; the device call uses Program.gMachineNumber.
                        iMachinenumber = int.Parse(dt.Rows[0]["EMachineNumber"].ToString());
                    }
                    catch (Exception ex)
                    {
                        iMachinenumber = 1;
                    }
                    // EnrollNumber, FingerNumber and Privilige have no fallback. A bad value
                    // throws, and the outer catch then ends the method.
                    iEnrollID = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                    iBackupNumber = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                    iPrivilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                    try
                    {
                        // An empty or non-numeric pwd becomes 0.
                        glngEnrollPData = int.Parse(dt.Rows[0]["pwd"].ToString());
                    }
                    catch (Exception ex)
                    {
                        glngEnrollPData = 0;
                    }
                   
                    try
                    {

                        // A DBNull FPData1 makes this cast throw, leaving E_DATA null. The unpack
                        // loops below then throw into the outer catch for slots 17 and 0–9.
                        E_DATA = (byte[])dt.Rows[0]["FPData1"];

                    }
                    catch (Exception ex)
                    {
                    }
                     // Slot 15 sends the row's BranchId instead of the pwd value.
                     if (iBackupNumber == 15)
                        {
                            glngEnrollPData = int.Parse(dt.Rows[0]["BranchId"].ToString());
                        }

                    // Only the first row is used, so the count shown is 1.
                    iDownloadCount++;
                    if (iBackupNumber == 17)
                    {
                        // Each value is rebuilt from five stored bytes: a sign byte, then four
                        // magnitude bytes with the most significant first. Example: 01 00 00 01 02
                        // gives ((0*256+0)*256+1)*256+2 = 258, and a sign byte of 00 turns it into
                        // -258. A blob shorter than 5*DATASIZE_FACE bytes throws
                        // IndexOutOfRangeException.
                        for (int i = 0; i < DATASIZE_FACE; i++)
                        {
                            gTemplngEnrollData[i] = E_DATA[i * 5 + 1];
                            gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + E_DATA[i * 5 + 2];
                            gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + E_DATA[i * 5 + 3];
                            gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + E_DATA[i * 5 + 4];
                            // In this method a zero sign byte with a zero magnitude stays 0, while
                            // setDataSB stores that case as Int32.MinValue.
                            if (E_DATA[i * 5] == 0) gTemplngEnrollData[i] = 0 - gTemplngEnrollData[i];
                        }
                        // Pinning stops the garbage collector from moving the array while the
                        // native call reads it through iAddr. The handle is freed right after the
                        // call so the array does not stay pinned.
                        gHandle = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                        IntPtr iAddr = gHandle.AddrOfPinnedObject();
                        int iResult = iAddr.ToInt32();
                        // The enroll number, backup number and privilege come from the row. The
                        // buffer and password value come from the shared fields.
                        Boolean bResult = SBXPCDLL.SetEnrollData1(Program.gMachineNumber, iEnrollID, iBackupNumber, iPrivilege, iAddr, glngEnrollPData);
                        gHandle.Free();
                        lblMessage.Text = "EMachine = " + Convert.ToString(iMachinenumber) + ", ID = " + string.Format("{0:D5}", iEnrollID) + ", FpNo = " + iBackupNumber + ", Count = " + iDownloadCount;
                        this.Text = Convert.ToString(iDownloadCount);
                        Application.DoEvents();
                    }
                    else
                    {
                        // This path unpacks DATASIZE1 values, where setDataSB uses DATASIZE. Slots
                        // 10 and above other than 17 skip the unpack, so the buffer still holds
                        // what an earlier upload left in it and is sent as it is.
                        if (iBackupNumber < 10)
                        {
                            for (int i = 0; i < DATASIZE1; i++)
                            {
                                gTemplngEnrollData[i] = E_DATA[i * 5 + 1];
                                gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + E_DATA[i * 5 + 2];
                                gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + E_DATA[i * 5 + 3];
                                gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + E_DATA[i * 5 + 4];
                                if (E_DATA[i * 5] == 0) gTemplngEnrollData[i] = 0 - gTemplngEnrollData[i];
                            }
                        }
                        gHandle = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                        IntPtr iAddr = gHandle.AddrOfPinnedObject();
                        int iResult = iAddr.ToInt32();
                        Boolean bResult = SBXPCDLL.SetEnrollData1(Program.gMachineNumber, iEnrollID, iBackupNumber, iPrivilege, iAddr, glngEnrollPData);
                        gHandle.Free();
                        lblMessage.Text = "EMachine = " + Convert.ToString(iMachinenumber) + ", ID = " + string.Format("{0:D5}", iEnrollID) + ", FpNo = " + iBackupNumber + ", Count = " + iDownloadCount;
                        this.Text = Convert.ToString(iDownloadCount);
                        Application.DoEvents();
                    }


                    strTitle = this.Text;
                    this.Cursor = Cursors.Default;
                }
                // Also reached when no row matched.
                lblMessage.Text = "SetAllUserData OK";
                Application.DoEvents();
            }
            catch (Exception ex)
            {

            }
            

        }
        /// <summary>
        /// Uploads every tblEnroll row that matches Id, making one device call per row and asking
        /// the user whether to retry after a failure. Columns are cast straight to int, so
        /// EMachineNumber, EnrollNumber, FingerNumber and Privilige must be Int32 columns. A null
        /// or other type throws InvalidCastException, which nothing here catches.
        /// </summary>
        private void setDataSB(int Id)
        {
            // Backup numbers 0–9 are shifted by 20 further down only when fpversion10 is false.
            // Set to true here, it leaves them unchanged.
            bool fpversion10 = true;
            int idwEnrollNumber = 0;
            int idwEMachineNumber, idwFingerIndex, iPrivilege;
            Boolean bRet;
            int IdwErrorCode = 0;
            byte[] templateData;
            int i;
            string strTitle;
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");
            }
            else
            {
                SqlConnection cnn = new SqlConnection(Database._WF_APPLICATION);
                if (cnn.State == System.Data.ConnectionState.Open)
                {
                    cnn.Close();
                }
                cnn.Open();
                SqlDataAdapter sda = new SqlDataAdapter("select * from tblEnroll  Where Id=" + Id + "", cnn);
                DataSet ds = new DataSet();
                sda.Fill(ds, "s");
                dt = ds.Tables[0];
                cnn.Close();
            }
            strTitle = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();
            // The cursor is set back to Default after the row loop.
            this.Cursor = Cursors.WaitCursor;

            GCHandle gHandle;
            int count = 0;
            bool bStop = false;
            // With no rows the method returns here, and the label still reads "Working...".
            if (dt.Rows.Count == 0)
                return;
            foreach (DataRow dr in dt.Rows)
            {
                // The device call targets Program.gMachineNumber. EMachineNumber from the row only
                // appears in the status label.
                idwEMachineNumber = (int)dr["EMachineNumber"];
                idwEnrollNumber = (int)dr["EnrollNumber"];
                idwFingerIndex = (int)dr["FingerNumber"];
                iPrivilege = (int)dr["Privilige"];
                // An empty or non-integer pwd gives 0, for all slots.
                int abc;
                int.TryParse(dr["pwd"].ToString().Trim(), out abc);
                glngEnrollPData = abc;
                count++;
                // Slot 17 unpacks DATASIZE_FACE values and slots 0–9 unpack DATASIZE values. Both
                // need FPData1 to hold at least five bytes per value, in the layout described for
                // setDataSB_OLd.
                if (idwFingerIndex == 17)
                {
                    templateData = (byte[])dr["FPData1"];

                    for (i = 0; i < DATASIZE_FACE; i++)
                    {
                        gTemplngEnrollData[i] = templateData[i * 5 + 1];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 2];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 3];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 4];
                        if (templateData[i * 5] == 0)
                        {
                            // Negating 0 gives 0 and loses the sign byte, so a zero magnitude with
                            // a zero sign byte is stored as Int32.MinValue. This keeps it apart
                            // from a positive zero.
                            if (gTemplngEnrollData[i] == 0)
                                gTemplngEnrollData[i] = Int32.MinValue;
                            else
                                gTemplngEnrollData[i] = -gTemplngEnrollData[i];
                        }
                    }

                }
                else if (idwFingerIndex < 10)
                {
                    templateData = (byte[])dr["FPData1"];

                    for (i = 0; i < DATASIZE; i++)
                    {
                        gTemplngEnrollData[i] = templateData[i * 5 + 1];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 2];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 3];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 4];
                        if (templateData[i * 5] == 0)
                        {
                            if (gTemplngEnrollData[i] == 0)
                                gTemplngEnrollData[i] = Int32.MinValue;
                            else
                                gTemplngEnrollData[i] = 0 - gTemplngEnrollData[i];
                        }
                    }



                }

                else if (idwFingerIndex == 15)
                {
                    // Slot 15 recomputes glngEnrollPData from the pwd text, replacing the plain
                    // parsed value set above. Slots 15 and 16 leave gTemplngEnrollData as the
                    // previous row left it, and it is still sent.
                    int iPassword = dr["pwd"].ToString().Trim().Length;
                    // Only the first six characters count. Each nibble holds a digit plus one, and
                    // the last digit ends up highest. Example: "123" gives 3+1 = 4, then 4*16+2+1
                    // = 67, then 67*16+1+1 = 1074 (hex 432). A non-digit character makes
                    // Convert.ToInt16 throw.
                    if (iPassword > 6)
                        iPassword = 6;

                    glngEnrollPData = 0;
                    while (iPassword > 0)
                    {
                        glngEnrollPData = glngEnrollPData * 16 + Convert.ToInt16(dr["pwd"].ToString().Substring(iPassword - 1, 1)) + 1;
                        iPassword--;
                    }



                }
                else if (idwFingerIndex == 16)
                {


                }

                // A continue inside do-while jumps to the condition, which is true, so it reruns
                // the same row's upload. A break leaves after a success or after any answer other
                // than 6.
                do
                {
                    // The array is pinned again on each attempt and freed before the result is
                    // checked, so it is never pinned while the prompt is open.
                    gHandle = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                    IntPtr iAddr = gHandle.AddrOfPinnedObject();

                    int idwBackupNumberConst = idwFingerIndex;
                    if (idwBackupNumberConst >= 0 && idwBackupNumberConst <= 9 && !fpversion10)
                    {
                        idwBackupNumberConst = idwBackupNumberConst + 20;
                    }
                    bRet = SBXPCDLL.SetEnrollData1(Program.gMachineNumber, idwEnrollNumber, idwBackupNumberConst, iPrivilege, iAddr, glngEnrollPData);

                    gHandle.Free();

                    // GetLastError fetches the device's error code for the prompt text. A failure
                    // line is added to listBox1 on every failed attempt, before the user answers.
                    if (!bRet)
                    {
                        SBXPCDLL.GetLastError(Program.gMachineNumber, out IdwErrorCode);
                        listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + idwEnrollNumber + "-BackupNo-" + idwFingerIndex + "-Download fail");
                        int Result = util.MessageBox(new IntPtr(0), util.ErrorPrint(IdwErrorCode) + ": Continue ?", "SetEnrollData", 4u);
                        // A result of 6 retries this row and 7 sets bStop. Any other result falls
                        // through to break, and the loop goes on to this row's status lines and
                        // then the next row.
                        if (Result == 6)
                        {
                            continue;
                        }
                        else if (Result == 7)
                        {
                            bStop = true;
                        }
                    }

                    break;
                } while (true);
                // Stopping skips this row's "upload done" line and all later rows, but the closing
                // lines after the loop still run and show "SetAllUserData OK".
                if (bStop)
                    break;
                listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + idwEnrollNumber + "-BackupNo-" + idwFingerIndex + "-upload done");
                lblMessage.Text = "EMachine = " + Convert.ToString(idwEMachineNumber) + ", ID = " + string.Format("{0:D5}", idwEnrollNumber) + ", FpNo = " + idwFingerIndex + ", Count = " + count;
                this.Text = Convert.ToString(count);
                Application.DoEvents();
            }

            strTitle = this.Text;
            this.Cursor = Cursors.Default;
            lblMessage.Text = "SetAllUserData OK";
            Application.DoEvents();
        }
        /// <summary>
        /// Does the same per-row upload as setDataSB, but passes privilege 1 to SetEnrollData1
        /// whatever the row's Privilige holds, and adds nothing to listBox1. It has no slot 15
        /// password packing, so rows with slot 10 and above other than 17 send the plain pwd
        /// integer along with whatever the buffer held.
        /// </summary>
        private void setDataSB_Set_Admin(int Id)
        {
            bool fpversion10 = true;
            int idwEnrollNumber;
            int idwEMachineNumber, idwFingerIndex, iPrivilege;
            Boolean bRet;
            int IdwErrorCode = 0;
            byte[] templateData;
            int i;
            string strTitle;
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");
            }
            else
            {
                SqlConnection cnn = new SqlConnection(Database._WF_APPLICATION);
                if (cnn.State == System.Data.ConnectionState.Open)
                {
                    cnn.Close();
                }
                cnn.Open();
                SqlDataAdapter sda = new SqlDataAdapter("select * from tblEnroll  Where Id=" + Id + "", cnn);
                DataSet ds = new DataSet();
                sda.Fill(ds, "s");
                dt = ds.Tables[0];
                cnn.Close();
            }
            strTitle = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;

            GCHandle gHandle;
            int count = 0;
            bool bStop = false;
            if (dt.Rows.Count == 0)
                return;
            foreach (DataRow dr in dt.Rows)
            {
                idwEMachineNumber = (int)dr["EMachineNumber"];
                idwEnrollNumber = (int)dr["EnrollNumber"];
                idwFingerIndex = (int)dr["FingerNumber"];
                iPrivilege = (int)dr["Privilige"];
                // Unlike setDataSB, int.Parse throws on an empty or non-numeric pwd. Nothing in
                // this method catches it, so the exception reaches the caller and the remaining
                // rows are not sent.
                int abc = int.Parse(dr["pwd"].ToString().Trim());
                glngEnrollPData = abc;
                count++;
                if (idwFingerIndex == 17)
                {
                    templateData = (byte[])dr["FPData1"];

                    for (i = 0; i < DATASIZE_FACE; i++)
                    {
                        gTemplngEnrollData[i] = templateData[i * 5 + 1];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 2];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 3];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 4];
                        if (templateData[i * 5] == 0)
                        {
                            if (gTemplngEnrollData[i] == 0)
                                gTemplngEnrollData[i] = Int32.MinValue;
                            else
                                gTemplngEnrollData[i] = -gTemplngEnrollData[i];
                        }
                    }

                }
                else if (idwFingerIndex < 10)
                {
                    templateData = (byte[])dr["FPData1"];

                    for (i = 0; i < DATASIZE; i++)
                    {
                        gTemplngEnrollData[i] = templateData[i * 5 + 1];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 2];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 3];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 4];
                        if (templateData[i * 5] == 0)
                        {
                            if (gTemplngEnrollData[i] == 0)
                                gTemplngEnrollData[i] = Int32.MinValue;
                            else
                                gTemplngEnrollData[i] = 0 - gTemplngEnrollData[i];
                        }
                    }

                  

                }

            

                do
                {
                    gHandle = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                    IntPtr iAddr = gHandle.AddrOfPinnedObject();

                    int idwBackupNumberConst = idwFingerIndex;
                    if (idwBackupNumberConst >= 0 && idwBackupNumberConst <= 9 && !fpversion10)
                    {
                        idwBackupNumberConst = idwBackupNumberConst + 20;
                    }
                    // The literal 1 replaces the row's Privilige. setDataSB_Remove_Admin passes 0
                    // at the same spot.
                    bRet = SBXPCDLL.SetEnrollData1(Program.gMachineNumber, idwEnrollNumber, idwBackupNumberConst, 1, iAddr, glngEnrollPData);

                    gHandle.Free();

                    if (!bRet)
                    {
                        SBXPCDLL.GetLastError(Program.gMachineNumber, out IdwErrorCode);

                        // The prompt works as in setDataSB: 6 retries, 7 stops the row loop, and
                        // any other answer moves on. No listBox1 entry is written.
                        int Result = util.MessageBox(new IntPtr(0), util.ErrorPrint(IdwErrorCode) + ": Continue ?", "SetEnrollData", 4u);
                        if (Result == 6)
                        {
                            continue;
                        }
                        else if (Result == 7)
                        {
                            bStop = true;
                        }
                    }

                    break;
                } while (true);
                if (bStop)
                    break;

                lblMessage.Text = "EMachine = " + Convert.ToString(idwEMachineNumber) + ", ID = " + string.Format("{0:D5}", idwEnrollNumber) + ", FpNo = " + idwFingerIndex + ", Count = " + count;
                this.Text = Convert.ToString(count);
                Application.DoEvents();
            }

            strTitle = this.Text;
            this.Cursor = Cursors.Default;
            lblMessage.Text = " Set Admin OK";
            Application.DoEvents();
        }


        /// <summary>
        /// Works like setDataSB_Set_Admin but passes privilege 0, so each matching row is written
        /// back with privilege 0. Every other step matches, including the int.Parse on pwd, which
        /// can throw to the caller.
        /// </summary>
        private void setDataSB_Remove_Admin(int Id)
        {
            bool fpversion10 = true;
            int idwEnrollNumber;
            int idwEMachineNumber, idwFingerIndex, iPrivilege;
            Boolean bRet;
            int IdwErrorCode = 0;
            byte[] templateData;
            int i;
            string strTitle;
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");
            }
            else
            {
                SqlConnection cnn = new SqlConnection(Database._WF_APPLICATION);
                if (cnn.State == System.Data.ConnectionState.Open)
                {
                    cnn.Close();
                }
                cnn.Open();
                SqlDataAdapter sda = new SqlDataAdapter("select * from tblEnroll  Where Id=" + Id + "", cnn);
                DataSet ds = new DataSet();
                sda.Fill(ds, "s");
                dt = ds.Tables[0];
                cnn.Close();
            }
            strTitle = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;

            GCHandle gHandle;
            int count = 0;
            bool bStop = false;
            if (dt.Rows.Count == 0)
                return;
            foreach (DataRow dr in dt.Rows)
            {
                idwEMachineNumber = (int)dr["EMachineNumber"];
                idwEnrollNumber = (int)dr["EnrollNumber"];
                idwFingerIndex = (int)dr["FingerNumber"];
                iPrivilege = (int)dr["Privilige"];
                int abc = int.Parse(dr["pwd"].ToString().Trim());
                glngEnrollPData = abc;
                count++;
                if (idwFingerIndex == 17)
                {
                    templateData = (byte[])dr["FPData1"];

                    for (i = 0; i < DATASIZE_FACE; i++)
                    {
                        gTemplngEnrollData[i] = templateData[i * 5 + 1];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 2];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 3];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 4];
                        if (templateData[i * 5] == 0)
                        {
                            if (gTemplngEnrollData[i] == 0)
                                gTemplngEnrollData[i] = Int32.MinValue;
                            else
                                gTemplngEnrollData[i] = -gTemplngEnrollData[i];
                        }
                    }

                }
                else if (idwFingerIndex < 10)
                {
                    templateData = (byte[])dr["FPData1"];

                    for (i = 0; i < DATASIZE; i++)
                    {
                        gTemplngEnrollData[i] = templateData[i * 5 + 1];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 2];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 3];
                        gTemplngEnrollData[i] = (gTemplngEnrollData[i] * 256) + templateData[i * 5 + 4];
                        if (templateData[i * 5] == 0)
                        {
                            if (gTemplngEnrollData[i] == 0)
                                gTemplngEnrollData[i] = Int32.MinValue;
                            else
                                gTemplngEnrollData[i] = 0 - gTemplngEnrollData[i];
                        }
                    }



                }



                do
                {
                    gHandle = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                    IntPtr iAddr = gHandle.AddrOfPinnedObject();

                    int idwBackupNumberConst = idwFingerIndex;
                    if (idwBackupNumberConst >= 0 && idwBackupNumberConst <= 9 && !fpversion10)
                    {
                        idwBackupNumberConst = idwBackupNumberConst + 20;
                    }
                    // The literal 0 replaces the row's Privilige.
                    bRet = SBXPCDLL.SetEnrollData1(Program.gMachineNumber, idwEnrollNumber, idwBackupNumberConst, 0, iAddr, glngEnrollPData);

                    gHandle.Free();

                    if (!bRet)
                    {
                        SBXPCDLL.GetLastError(Program.gMachineNumber, out IdwErrorCode);

                        int Result = util.MessageBox(new IntPtr(0), util.ErrorPrint(IdwErrorCode) + ": Continue ?", "SetEnrollData", 4u);
                        if (Result == 6)
                        {
                            continue;
                        }
                        else if (Result == 7)
                        {
                            bStop = true;
                        }
                    }

                    break;
                } while (true);
                if (bStop)
                    break;

                lblMessage.Text = "EMachine = " + Convert.ToString(idwEMachineNumber) + ", ID = " + string.Format("{0:D5}", idwEnrollNumber) + ", FpNo = " + idwFingerIndex + ", Count = " + count;
                this.Text = Convert.ToString(count);
                Application.DoEvents();
            }

            strTitle = this.Text;
            this.Cursor = Cursors.Default;
            lblMessage.Text = "Admin Successfully Remove";
            Application.DoEvents();
        }

        /// <summary>
        /// Uploads one record to device Deviceid through the fpclock control, not SBXPCDLL. The
        /// record comes from tblEnroll, or from the employee's card fields in mst_employee when
        /// checkBox1 is checked. The device is disabled for the write and re-enabled afterwards,
        /// and any exception is shown in lblMessage instead of being thrown.
        /// </summary>
        private void Set_tfsfromMst_employee(int id, int Deviceid)
        {
            try
            {
                int idwEnrollNumber;
                int idwEMachineNumber, idwFingerIndex, iPrivilege;
                bool bRet = false;
                int IdwErrorCode = 0;
                string templateData;
                string strTitle;
                // aa is 355 zeros, sent as the data array for every slot outside 0–9, the card
                // slot 11 among them.
                int[] aa = new int[355];
                object t = 0; ;
                // This sets the shared device number, so later SBXPCDLL calls in this class also
                // go to Deviceid.
                Program.gMachineNumber = Deviceid;
                strTitle = this.Text;
                lblMessage.Text = "Working...";
                Application.DoEvents();
                // If disabling fails, the method shows util.gstrNoDevice and returns without
                // changing the cursor or touching the device again.
                bRet = fpclock.EnableDevice(Program.gMachineNumber, 0);
                if (!bRet)
                {
                    lblMessage.Text = util.gstrNoDevice;
                    
                    return;

                }
                this.Cursor = Cursors.WaitCursor;
                int count = 0;
                glngEnrollPData = 0;
                DataTable dt;
                // The card query maps cardno to EnrollNumber, fixes the slot at 11 and the
                // privilege at 0, and takes cardno1 as pwd. It has no EMachineNumber or FPData1
                // column.
                if (checkBox1.Checked)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt = AccessDataBase.GetDataTable(" Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id + "");
                    }
                    else
                    {
                        dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id + "");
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
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        // The card query has no EMachineNumber column, so this throws and falls
                        // back to the target device number.
                        idwEMachineNumber = int.Parse(dt.Rows[0]["EMachineNumber"].ToString());
                    }
                    catch (Exception ex)
                    {
                        idwEMachineNumber = Program.gMachineNumber;
                    }



                    idwEnrollNumber = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                    idwFingerIndex = int.Parse(dt.Rows[0]["FingerNumber"].ToString());

                    try
                    {
                        iPrivilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                    }
                    catch (Exception ex)
                    {
                        iPrivilege = 0;
                    }

                    // An empty or non-numeric pwd throws here, and the outer catch then reports
                    // the error and re-enables the device.
                    glngEnrollPData = int.Parse(dt.Rows[0]["pwd"].ToString());

                    // Slots 0–9 pass the row's FPData1 blob unchanged, with none of the five-byte
                    // unpacking the SBXPCDLL methods do. VariantWrapper makes the ref object
                    // marshal to COM as a VARIANT passed by reference.
                    if (idwFingerIndex < 10)
                    {
                        t = new VariantWrapper(dt.Rows[0]["FPData1"]);
                    }
                    else
                    {
                        t = new VariantWrapper(aa);
                    }
                    try
                    {
                        // The device number is passed both as the target and as the enroll machine
                        // number. The result decides the final message, and an exception goes to
                        // the outer catch.
                        bRet = fpclock.SetEnrollData(Program.gMachineNumber, idwEnrollNumber, Program.gMachineNumber, idwFingerIndex, iPrivilege, ref t, glngEnrollPData);
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }

           

                    // count is never incremented in this method, so the label shows Count = 0 and
                    // the title becomes 0.
                    lblMessage.Text = "EMachine = " + Convert.ToString(idwEMachineNumber) + ", ID = " + string.Format("{0:D5}", idwEnrollNumber) + ", FpNo = " + idwFingerIndex + ", Count = " + count;
                    this.Text = Convert.ToString(count);
                    Application.DoEvents();


                }

                strTitle = this.Text;
                this.Cursor = Cursors.Default;
                // If no row matched, bRet still holds the EnableDevice result, which had to be
                // true to get here. The label then reads OK although nothing was uploaded.
                lblMessage.Text = bRet ? "Enroll Data Upload . OK" : "Enroll Data Upload . Fail";
                Application.DoEvents();
                // Re-enabling is the last step; after an exception the catch below re-enables.
                fpclock.EnableDevice(Program.gMachineNumber, 1);
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
                // The inner try stops a second failure during re-enabling from escaping the
                // handler.
                try { fpclock.EnableDevice(Program.gMachineNumber, 1); } catch (Exception) { }
            }
          
        }
        /// <summary>
        /// Loads one device's connection settings from the local T58Machine.mdb into the form.
        /// Machine type and IP go to text boxes, port and password to fields, and the connection
        /// type selects one of three radio buttons. All exceptions are swallowed, so a missing file
        /// or row leaves the form unchanged.
        /// </summary>
        void SelectDeviceInfo(int deviceno)
        {
            try
            {
                OleDbConnection cnn;
                // GetFullPath resolves the name against the process's current directory, not the
                // executable's folder. Path.Combine with a single argument returns it unchanged.
                string database = Path.Combine(Path.GetFullPath("T58Machine.mdb"));
                cnn = new OleDbConnection("Provider=Microsoft.Jet.OleDb.4.0;Data Source=" + database);
                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }
                cnn.Open();
                OleDbCommand command = new OleDbCommand("select *  from machineinfo where machineno=" + deviceno + "", cnn);
                OleDbDataReader objSQLres = command.ExecuteReader();

                // Only the first matching row is read. Columns 2, 3 and 5 are taken by position,
                // so the machineinfo column order must not change.
                if (objSQLres.Read() == true)
                {

                    txtmachinetype.Text = objSQLres[2].ToString();
                    txtipaddress.Text = objSQLres[3].ToString();
                    portno = objSQLres["PortNo"].ToString();
                    password = objSQLres[5].ToString();
                    // A value matching none of the three strings leaves the radio buttons as they
                    // were. isdyndns is set to "Yes" in the isdydns case and is not reset here in
                    // the other cases.
                    if (objSQLres["ConnectionType"].ToString().Trim() == "Net")
                    {
                        RdIsdydns.Checked = false;
                        RDP2S.Checked = false;
                        radioButton1.Checked = true;

                    }
                    else if (objSQLres["ConnectionType"].ToString().Trim() == "P2S")
                    {
                        RdIsdydns.Checked = false;
                        radioButton1.Checked = false;
                        RDP2S.Checked = true;
                    }
                    else if (objSQLres["ConnectionType"].ToString().Trim() == "isdydns")
                    {
                        RdIsdydns.Checked = true;
                        RDP2S.Checked = false;
                        radioButton1.Checked = false;
                        isdyndns = "Yes";
                    }
                }

                cnn.Close();
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Set_tfsfromMst_employee reads checkBox1 when it runs, so toggling the box has no effect
        /// until the next upload.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes txtName as the user name for the number in txtEnrollNumber on the current device,
        /// then sends an XML request to leave remote enrollment. A failure in the name step, such
        /// as a non-numeric enroll number, is ignored, and the exit request is sent anyway.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                bool bret;
                bret = SBXPCDLL.SetUserName1(Program.gMachineNumber, int.Parse(txtEnrollNumber.Text.Trim()), txtName.Text.Trim());
            
            }
            catch (Exception ex)
            {
            }
            lblMessage.Text = "Working...";
            Application.DoEvents();
         
            
            string strbuff = null;



            // strbuff starts null and each XML_Add call adds one tagged element to it.
            // GeneralOperationXML takes the buffer by ref, and the reply is then parsed from the
            // same string.
            SBXPCDLL.XML_AddString(ref strbuff, "REQUEST", "ExitRemoteEnroll");
            SBXPCDLL.XML_AddString(ref strbuff, "MSGTYPE", "request");
            SBXPCDLL.XML_AddLong(ref strbuff, "MachineID", Program.gMachineNumber);

            bool bret1 = SBXPCDLL.GeneralOperationXML(Program.gMachineNumber, ref strbuff);
            // The label is chosen from the returned bool alone, not from the parsed ResultCode.
            if (bret1)
            {
                string strResult = "";
                SBXPCDLL.XML_ParseString(ref strbuff, "ResultCode", out strResult);
                lblMessage.Text = "Success Exit RemoteEnroll.";
            }
            else
            {
                int idwErrorCode = 0;
                // On failure the device's last error code is turned into text by util.ErrorPrint
                // for the label.
                SBXPCDLL.GetLastError(Program.gMachineNumber, out idwErrorCode);

                lblMessage.Text = util.ErrorPrint(idwErrorCode);
            }
        }
    }
}
