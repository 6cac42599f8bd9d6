/*
 * Moves biometric enroll records between attendance devices and the TblEnroll table for the
 * HardwareManagement1 form. It deletes users on devices through the SFC3K and SBXPC libraries,
 * downloads every user from an fpclock device into the database, and uploads single rows to FK
 * devices through DashBoardZK. Each upload or delete first disables the device and re-enables it
 * when done, and every database step picks the Access or SQL Server path from Database.dbtype. The
 * methods share form state: fstrEnrollData, mbytCurEnrollData, mnCurPassword and mnSupportPhoto
 * carry record data between steps. Progress goes to lblMessage and listBox1.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DoNetDrive.Protocol.Fingerprint.Test;
using Zaltezo._7;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using sfc3k;
using sbxpc;
using System.Security.Cryptography;


namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        /// <summary>
        /// Deletes enrollNO from the SFC3K device selected by Program.gMachineNumber and reports
        /// the result in lblMessage; an empty txtEnrollNumber box stops the delete even though the
        /// number comes from the parameter.
        /// </summary>
        private void DelEnrollDataTSG(int enrollNO, int backupno)
        {
            int uiDelType, nSLogAddress, nGLogAddress;
            bool result;
            int nErrorCode = 0;

            lblMessage.Text = "Working...";
            Application.DoEvents();

            // Passing false disables the device for the operation; every return after this point
            // passes true again, so the device is not left disabled.
            result = sfc3k.SFC3KPCDLL.EnableDevice(Program.gMachineNumber, false);
            if (result == false)
            {
                lblMessage.Text = util.gstrNoDevice;
                return;
            }

            if (txtEnrollNumber.Text.Trim() == "")
            {
                MessageBox.Show("select Enter enroll no first");
                sfc3k.SFC3KPCDLL.EnableDevice(Program.gMachineNumber, true);
                return;
            }
            uiDelType =enrollNO;
            nSLogAddress = Convert.ToInt32(this.cbomno.Text); ;
            nGLogAddress = backupno;

            // Only the machine and enroll number reach the device, so backupno is not passed to
            // it.
            result = SFC3KPCDLL.DeleteEnrollData(Program.gMachineNumber, uiDelType);

            if (result == true)
            {
                lblMessage.Text = "Delete EnrollData OK";
            }
            else
            {
                // On failure the error code is read through SBXPCDLL.GetLastError and turned into
                // text by util.ErrorPrint.
                SBXPCDLL.GetLastError(Program.gMachineNumber, out nErrorCode);
                lblMessage.Text = util.ErrorPrint(nErrorCode);
            }

            sfc3k.SFC3KPCDLL.EnableDevice(Program.gMachineNumber, true);
        }
        /// <summary>
        /// Deletes one enroll entry on an SBXPC device and appends a success or failure line to
        /// listBox1; the device is disabled with 0 and re-enabled with 1 around the call.
        /// </summary>
        private void DelEnrollDataSB(int enrollNO, int backupno)
        {
            int enrollnumber, backupnumber, uiBackupNum;
            bool result; 
            int nErrorCode = 0;

            lblMessage.Text = "Working...";
            Application.DoEvents();

            result = SBXPCDLL.EnableDevice(Program.gMachineNumber, 0);
            if (result == false)
            {
                lblMessage.Text = util.gstrNoDevice;
                return;
            }

            if (txtEnrollNumber.Text.Trim() == "")
            {
                MessageBox.Show("select Enter enroll no first");
                SBXPCDLL.EnableDevice(Program.gMachineNumber, 1);
                return;
            }
            enrollnumber = enrollNO;
            backupnumber = Convert.ToInt32(this.cbomno.Text); 
            uiBackupNum = backupno;

            // The number typed in cbomno is sent as both the first and the third argument; for
            // example cbomno "3", enrollNO 15 and backupno 0 give DeleteEnrollData(3, 15, 3, 0).
            result = SBXPCDLL.DeleteEnrollData(Convert.ToInt32(this.cbomno.Text), enrollnumber, backupnumber,uiBackupNum);

            if (result == true)
            {
                lblMessage.Text = "DeleteEnrollData OK";
                // Log line for that example: "Device No-3-Enroll-15-BackupNo-0- User Delete".
                listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + enrollnumber.ToString() + "-BackupNo-" + uiBackupNum.ToString() + "- User Delete");
            }
            else
            {
                listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + enrollnumber.ToString() + "-BackupNo-" + uiBackupNum.ToString() + "- User Delete Fail");
                SBXPCDLL.GetLastError(Program.gMachineNumber, out nErrorCode);
                lblMessage.Text = util.ErrorPrint(nErrorCode);
            }
            SBXPCDLL.EnableDevice(Program.gMachineNumber, 1);
            return;
        }
        


        /// <summary>
        /// Inserts the record held in fstrEnrollData into tblEnroll for the given enroll and backup
        /// number, unless that pair already exists, then updates the backup and privilege combo
        /// boxes to match.
        /// </summary>
        private void FuncSaveToDB(ref int anEnrollNumber, ref int anBackupNumber, ref int anPrivilege, ref string anEnrollName)
        {
            
            string strFPData1 = "", strFPData2 = "";
            // Duplicate check on the EnrollNumber and FingerNumber pair; a match stops the insert,
            // so existing rows are never overwritten here.
            var query = "select * from tblEnroll where EnrollNumber=" + anEnrollNumber.ToString() + " and FingerNumber=" + anBackupNumber.ToString();
             DataTable dt1;
             if (Database.dbtype == "MS ACCESS")
             {
                 dt1 = AccessDataBase.GetDataTable(query);
             }
             else
             {
                 dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, query);
             }
            if (dt1.Rows.Count > 0)
            {
                // The "0000#" format pads to five digits: enroll 42 with backup 0 shows "Double ID
                // : 00042-0".
                lblMessage.Text = "Double ID : " + anEnrollNumber.ToString("0000#") + "-" + anBackupNumber;
                return;
            }

            // Password and bio-data records go to the pwd column; any other backup number, such as
            // a fingerprint, goes to FPData. The column not chosen stays an empty string.
            switch (anBackupNumber)
            {
                case ((int)util.FK_FPNO.FP_BIODATA):
                    strFPData1 = fstrEnrollData;
                    break;
                case ((int)util.FK_FPNO.FP_AC_PWD):
                    strFPData1 = fstrEnrollData;
                    break;
                default:
                    strFPData2 = fstrEnrollData;
                    break;
            }
            // An empty pwd value is stored as "0", so a fingerprint row always gets pwd "0".
            if (strFPData1 == "")
            {
                strFPData1 = "0";
            }
            // EMachineNumber is always 0 and BranchId comes from the form's branchid field; only
            // pwd, FPData and EnrollName are passed as parameters, and the numbers are written
            // into the text.
            var strQuery_1 = "Insert into tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData,EnrollName,BranchId) Values(0," + anEnrollNumber.ToString() + "," + anBackupNumber.ToString() + "," + anPrivilege + ",@pwd,@FPData,@EnrollName," + branchid + ")";
            int n = fstrEnrollData.Length;
            if (Database.dbtype == "MS ACCESS")
            {
                // The Access path reuses the shared AccessDataBase.cn1 connection, opening it only
                // when closed and leaving it open afterwards.
                if (AccessDataBase.cn1.State == ConnectionState.Closed)
                    AccessDataBase.cn1.Open();
                OleDbCommand cmd = new OleDbCommand(strQuery_1, AccessDataBase.cn1);
                cmd.Parameters.Add(new OleDbParameter("@pwd", strFPData1));
                cmd.Parameters.Add(new OleDbParameter("@FPData", strFPData2 ?? ""));
                cmd.Parameters.Add(new OleDbParameter("@EnrollName", anEnrollName ?? ""));
                cmd.ExecuteNonQuery();
            }
            else
            {
                // The SQL Server path opens its own connection for this single insert and closes
                // it afterwards.
                SqlConnection conn = new SqlConnection(Database._WF_APPLICATION);
                conn.Open();
                SqlCommand cmd = new SqlCommand(strQuery_1, conn);
                cmd.Parameters.Add(new SqlParameter("@pwd", strFPData1));
                cmd.Parameters.Add(new SqlParameter("@FPData", strFPData2 ?? ""));
                cmd.Parameters.Add(new SqlParameter("@EnrollName", anEnrollName ?? ""));
                cmd.ExecuteNonQuery();
                conn.Close();
            }

            // A backup number not found in ftBackupNumber gives -1, which leaves the combo box
            // with no selection.
            cmbBackupNumber.SelectedIndex = FuncItemIndexFromBackupNumber(anBackupNumber);
            if (anPrivilege == 1)
                cmbPrivilege.SelectedIndex = 1;
            else
                cmbPrivilege.SelectedIndex = 0;

            return;
        }

        /// <summary>
        /// Maps a backup number to its combo box index; ftBackupNumber is read as pairs whose even
        /// slots hold the backup numbers, so slot i is item i / 2. Returns -1 when no pair matches.
        /// </summary>
        private int FuncItemIndexFromBackupNumber(int anBackupNumber)
        {
            // GetUpperBound(0) is the last index, so with six slots the loop checks slots 0, 2 and
            // 4; backup number 1 stored in slot 2 returns index 1.
            for (int i = 0; i < ftBackupNumber.GetUpperBound(0); i += 2)
            {
                if ((int)ftBackupNumber[i] == anBackupNumber)
                {
                    return i / 2;
                }
            }

            return -1;
        }

        /// <summary>
        /// Loads the TblEnroll row with the given Id into the ref arguments, the form's controls
        /// and fstrEnrollData. Returns false when no row exists or its EnrollNumber is not
        /// positive, and true otherwise.
        /// </summary>
        private bool FuncReadFromToDB1(ref int anEnrollNumber, ref int anBackupNumber, ref int anPrivilege, ref string anEnrollName, bool abdispFlag, int ID)
        {
            bool blnRetValue = false;
            DataTable dt;
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select * from  TblEnroll where Id=" + ID + " Order By Id");
                OleDbConnection conn = new OleDbConnection(Database._WF_APPLICATION);
                conn.Open();
                // FPData2 is read through a separate data reader on its own connection, while the
                // other columns come from the DataTable.
                OleDbCommand cmd = new OleDbCommand("Select FPData2 from  TblEnroll where Id=" + ID + " Order By Id", conn);
                var re = cmd.ExecuteReader();

                //Check anEnrollnumber is valid
                if (dt.Rows.Count <= 0)
                    return blnRetValue;

                // A row with an EnrollNumber of zero or below is rejected the same way as a
                // missing row.
                if (int.Parse(dt.Rows[0]["EnrollNumber"].ToString()) <= 0)
                    return blnRetValue;

                anEnrollNumber = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                txtEnrollNumber.Text = anEnrollNumber.ToString().Trim();

                anBackupNumber = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                cmbBackupNumber.SelectedIndex = FuncItemIndexFromBackupNumber(anBackupNumber);

                anPrivilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                if (anPrivilege == 1)
                    cmbPrivilege.SelectedIndex = 1;
                else
                    cmbPrivilege.SelectedIndex = 0;

                // Backup numbers below 10 take their data from the first FPData2 value; higher
                // numbers use the pwd column as text.
                if (anBackupNumber < 10)
                {
                    if (re.Read())
                    {
                        fstrEnrollData = re.GetString(0);
                    }
                }
                else
                {
                    if ((dt.Rows[0]["pwd"].ToString()) == null)
                        fstrEnrollData = string.Empty;
                    else
                        fstrEnrollData = dt.Rows[0]["pwd"].ToString();
                }

                // For backup numbers 11 and 12 the else branch above did not advance the reader,
                // so this Read returns the first FPData2 value and it replaces the pwd text.
                if (anBackupNumber == 12 || anBackupNumber == 11)
                {
                    if (re.Read())
                    {
                        fstrEnrollData = re.GetString(0);
                    }
                    FuncDispToListBox(anBackupNumber);
                }
                conn.Close();
            }
                //***********************for Sql Data Base
            else
            {
                // Same steps for SQL Server; both branches must stay in step, because callers get
                // the same result from either database.
                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from  TblEnroll where Id=" + ID + " Order By Id");
                SqlConnection conn1 = new SqlConnection(Database._WF_APPLICATION);
                conn1.Open();
                SqlCommand cmd1 = new SqlCommand("Select FPData2 from  TblEnroll where Id=" + ID + " Order By Id", conn1);
                var re = cmd1.ExecuteReader();

                //Check anEnrollnumber is valid
                if (dt.Rows.Count <= 0)
                    return blnRetValue;

                if (int.Parse(dt.Rows[0]["EnrollNumber"].ToString()) <= 0)
                    return blnRetValue;

                anEnrollNumber = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                txtEnrollNumber.Text = anEnrollNumber.ToString().Trim();

                anBackupNumber = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                cmbBackupNumber.SelectedIndex = FuncItemIndexFromBackupNumber(anBackupNumber);

                anPrivilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                if (anPrivilege == 1)
                    cmbPrivilege.SelectedIndex = 1;
                else
                    cmbPrivilege.SelectedIndex = 0;

                if (anBackupNumber < 10)
                {
                    if (re.Read())
                    {
                        fstrEnrollData = re.GetString(0);
                    }
                }
                else
                {
                    if ((dt.Rows[0]["pwd"].ToString()) == null)
                        fstrEnrollData = string.Empty;
                    else
                        fstrEnrollData = dt.Rows[0]["pwd"].ToString();
                }

                if (anBackupNumber == 12 || anBackupNumber == 11)
                {
                    if (re.Read())
                    {
                        fstrEnrollData = re.GetString(0);
                    }
                    FuncDispToListBox(anBackupNumber);
                }
                conn1.Close();
            }
           
           // When abdispFlag is set, the display call runs again after the database work.
           if (abdispFlag)
                FuncDispToListBox(anBackupNumber);

            return true;
        }

        private void FuncDispToListBox(int anBackupNumber)
        {
        }

      /// <summary>
      /// Uploads one TblEnroll row, selected by Id, to the FK device open at
      /// DashBoardZK.gnCommHandleIndex. Only rows whose backup number is 50 or more are sent. The
      /// upload button stays disabled while this runs.
      /// </summary>
      private void setDataFacepro(int id)
        {
            int enrollnumber, backupnumber, privilege;
            var tmp = "";
            var strOp = "";
            var MachineID = 0; int a = 0;

            cmdSetAllEnrollData.Enabled = false;
            string formCaption = "";
            lblMessage.Text = "Working...";
            fbGetState = true;
            int result;
            DataTable dt = null;

            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select * from  TblEnroll where  Id=" + id + "" ?? "");
            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from  TblEnroll where  Id=" + id + "" ?? "");
            }
            if (dt.Rows.Count > 0)
            {
                try
                {
                    // The machine number comes from the form's dt field, not the local table; any
                    // exception while reading it leaves MachineID at 1.
                    MachineID = int.Parse(this.dt.Rows[0]["EMachineNumber"].ToString());
                }

                catch (Exception)
                {
                    MachineID = 1;
                }

                
                enrollnumber = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                tmp = "";

                try
                {
                    // A FingerNumber that fails to parse becomes 0, which then falls below the 50
                    // threshold and is not sent.
                    backupnumber = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                }
                catch (Exception)
                {
                    backupnumber = 0;
                }
                privilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                // pwd must parse as an integer and FPData1 must hold a byte array; otherwise the
                // parse or cast throws.
                mnCurPassword =int.Parse(dt.Rows[0]["pwd"].ToString());
                mbytCurEnrollData = (byte[])dt.Rows[0]["FPData1"];
                // Rows with backup numbers below 50 are read but not sent, yet the completion
                // message below is still shown.
                if (backupnumber >= 50)
                {
                    // A return value of 1 means success; FK_SaveEnrollData then commits the put on
                    // the device and runs only after a successful put.
                    result = DashBoardZK.FK_PutEnrollData(DashBoardZK.gnCommHandleIndex, enrollnumber, backupnumber, privilege, mbytCurEnrollData, mnCurPassword);
                    if (result == 1)
                    {
                        lblMessage.Text = "Saving...";
                        Application.DoEvents();
                        result = DashBoardZK.FK_SaveEnrollData(DashBoardZK.gnCommHandleIndex);
                        if (result == 1)
                            lblMessage.Text = "SetEnrollData OK";
                    }
                    // This overwrites the save message; a is never changed, so the text always
                    // ends in "FpNo = 0", e.g. enroll 7 shows "ID = 0007, FpNo = 0".
                    lblMessage.Text = "ID = " + enrollnumber.ToString("000#") + ", FpNo = " + a.ToString();
                    fbGetState = false;
                    if (result == 1)
                    {
                        lblMessage.Text = "Saving...";
                        if (result == 1)
                            lblMessage.Text = "SetAllEnrollData OK";
                        else
                            lblMessage.Text = ReturnResultPrint(result);
                    }
                    else
                        lblMessage.Text = strOp + " : " + ReturnResultPrint(result);
                }
                lblMessage.Text = "ID = " + enrollnumber.ToString("000#") + ", FpNo = " + a.ToString();
                Application.DoEvents();
                // Shown whether or not anything was uploaded, and it is the text that stays in
                // lblMessage.
                lblMessage.Text = "Upload Enroll Complete";
            }

            cmdSetAllEnrollData.Enabled = true;
        }


        /// <summary>
        /// Uploads one TblEnroll row by Id to the FK device with no backup-number filter: put
        /// first, save only if the put returned 1. lblMessage shows only the ID line, not whether
        /// the upload worked.
        /// </summary>
        private void setDataFace71F(int id)
        {
            int enrollnumber, backupnumber, privilege;
            var tmp = "";
            var strOp = "";
            var MachineID = 0;
            int a = 0;

            cmdSetAllEnrollData.Enabled = false;
            string formCaption = "";
            lblMessage.Text = "Working...";
            fbGetState = true;
            int result;
            DataTable dt = null;

            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select * from  TblEnroll where  Id=" + id + "" ?? "");
            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from  TblEnroll where  Id=" + id + "" ?? "");
            }

            if (dt.Rows.Count > 0)
            {
                try
                {
                    MachineID = int.Parse(this.dt.Rows[0]["EMachineNumber"].ToString());
                }

                catch (Exception)
                {
                    MachineID = 1;
                }

                
                enrollnumber = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                tmp = "";

                backupnumber = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                privilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                mnCurPassword = int.Parse(dt.Rows[0]["pwd"].ToString());
                mbytCurEnrollData = (byte[])dt.Rows[0]["FPData1"];

                // The data goes as stored in FPData1, with no conversion, together with the parsed
                // pwd value as the password.
                result = DashBoardZK.FK_PutEnrollData(DashBoardZK.gnCommHandleIndex, enrollnumber, backupnumber, privilege, mbytCurEnrollData, mnCurPassword);

                if (result == 1)
                {
                    Application.DoEvents();
                    result = DashBoardZK.FK_SaveEnrollData(DashBoardZK.gnCommHandleIndex);
                }
                lblMessage.Text = "ID = " + enrollnumber.ToString("000#") + ", FpNo = " + a.ToString();
                Application.DoEvents();
                fbGetState = false;
            }
            cmdSetAllEnrollData.Enabled = true;
        }



        

       
      

        /// <summary>
        /// Bytes of FK enroll data for a backup number: a fingerprint template, a password or card
        /// record, or face data; -1 for a number the FK devices do not use.
        /// </summary>
        private int ED_DB_length(int anBackupNumber)
        {
            if (anBackupNumber >= (int)util.FK_FPNO.FP_0 && anBackupNumber <= (int)util.FK_FPNO.FP_9)
                return FP_DATA_SIZE;
            if (anBackupNumber == (int)util.FK_FPNO.FP_AC_PWD || anBackupNumber == (int)util.FK_FPNO.FP_BIODATA)
                return PWD_DATA_SIZE;
            if (anBackupNumber == (int)util.FK_FPNO.FP_FACE)
                return FACE_DATA_SIZE;
            return -1;
        }

        /// <summary>
        /// Turns a stored fingerprint template of 5-byte entries into an array of 4-byte integers
        /// in machine byte order, padded with zeros to at least FP_DATA_SIZE bytes.
        /// </summary>
        private void convFpDataAfterReadFromDbForCompatibility(byte[] abytSrc, ref byte[] abytDest)
        {
            // Each 5 source bytes give one integer, and leftover bytes past a multiple of 5 are
            // ignored; a 10-byte source gives 2 entries.
            int nCount = abytSrc.Length / 5;
            int nDestLen = nCount * 4;

            // A short source still gives a full FP_DATA_SIZE buffer, zero-filled after the
            // converted entries.
            if (nDestLen < FP_DATA_SIZE)
                nDestLen = FP_DATA_SIZE;

            byte[] bytLocalDest = new byte[nDestLen];
            byte[] bytLocalTemp = new byte[4];

            for (int i = 0; i < nCount; i++)
            {
                // Bytes 1 to 4 of each entry hold the value with the most significant byte first,
                // so they are reversed before BitConverter reads them.
                bytLocalTemp[0] = abytSrc[i * 5 + 4];
                bytLocalTemp[1] = abytSrc[i * 5 + 3];
                bytLocalTemp[2] = abytSrc[i * 5 + 2];
                bytLocalTemp[3] = abytSrc[i * 5 + 1];
                Int32 nTemp = BitConverter.ToInt32(bytLocalTemp, 0);
                // The first byte of each entry is a flag: 0 makes the value negative, 2 replaces
                // it with Int32.MinValue, and any other value keeps it positive. For example,
                // {0,0,0,1,2} reads as 258 and becomes -258.
                if (abytSrc[i * 5] == 0)
                {
                    nTemp = -nTemp;
                }
                else if (abytSrc[i * 5] == 2)
                {
                    nTemp = Int32.MinValue;
                }

                // GetBytes returns the value in machine order; on a little-endian system -258 is
                // written as FE FE FF FF.
                bytLocalTemp = BitConverter.GetBytes(nTemp);
                bytLocalDest[i * 4 + 3] = bytLocalTemp[3];
                bytLocalDest[i * 4 + 2] = bytLocalTemp[2];
                bytLocalDest[i * 4 + 1] = bytLocalTemp[1];
                bytLocalDest[i * 4 + 0] = bytLocalTemp[0];
            }

            abytDest = bytLocalDest;
        }
        /// <summary>
        /// Uploads one TblEnroll row by Id to an FK device. Fingerprint data is converted first,
        /// and for face-or-higher backup numbers a photo is also sent when the device supports
        /// photos. The device is disabled during the put and save, and the result is logged to
        /// listBox1.
        /// </summary>
        private void setDataFacePro1400(int id)
        {
            int enrollnumber, backupnumber, privilege;
            byte[] tmping;
            var tmp = "";
            var strOp = "";
            var MachineID = 0;
            int a = 0;

            cmdSetAllEnrollData.Enabled = false;
            string formCaption = "";
            lblMessage.Text = "Working...";
            fbGetState = true;
            int result;
            DataTable dt = null;

            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select * from  TblEnroll where  Id=" + id + "" ?? "");
            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from  TblEnroll where  Id=" + id + "" ?? "");
            }
            if (dt.Rows.Count > 0)
            {
                try
                {
                    MachineID = int.Parse(this.dt.Rows[0]["EMachineNumber"].ToString());
                }

                catch (Exception)
                {
                    MachineID = 1;
                }

               
                enrollnumber = int.Parse(dt.Rows[0]["EnrollNumber"].ToString());
                tmp = "";

                backupnumber = int.Parse(dt.Rows[0]["FingerNumber"].ToString());
                privilege = int.Parse(dt.Rows[0]["Privilige"].ToString());
                mnCurPassword = int.Parse(dt.Rows[0]["pwd"].ToString());
                tmping = (byte[])dt.Rows[0]["FPData1"];

                // mnBackupNumber and mlPhotoLen are form fields shared with the photo and put
                // steps; mlPhotoLen stays 0 unless the row is a face-or-higher record.
                mnBackupNumber = backupnumber;
                mlPhotoLen = 0;

                 
                // mbytCurEnrollData is cleared so bytes from a previously uploaded record do not
                // remain past the length copied below.
                System.Array.Clear(mbytCurEnrollData, 0, mbytCurEnrollData.Length);

                // A backup number outside the FK ranges ends the upload before the device is
                // touched.
                var m = ED_DB_length(mnBackupNumber);
                if (m < 0)
                    return;

                // For fingerprints 0 to FP_9, the stored data must be at least FP_DATA_SIZE bytes,
                // and exactly that many converted bytes are copied.
                if ((mnBackupNumber >= 0) && (mnBackupNumber <= ((int)util.FK_FPNO.FP_9)))
                {
                    var mbytTempData = (byte[])dt.Rows[0]["FPData1"];
                    if (m > mbytTempData.Length)
                        return;
                    var mbytTempData1 = new byte[m];

                    convFpDataAfterReadFromDbForCompatibility(mbytTempData, ref mbytTempData1);
                    Array.Copy(mbytTempData1, mbytCurEnrollData, m);
                }
                else
                {
                    var mbytTempData = (byte[])dt.Rows[0]["FPData1"];
                    if (m > mbytTempData.Length)
                        return;
                    // Other records are copied raw, so mbytCurEnrollData must be at least as long
                    // as the stored data; for face-or-higher numbers the full stored length
                    // becomes the photo length.
                    Array.Copy(mbytTempData, mbytCurEnrollData, mbytTempData.Length);
                    if (mnBackupNumber >= ((int)util.FK_FPNO.FP_FACE))
                    {
                        mlPhotoLen = mbytTempData.Length;
                    }
                }

                // The device must report 1 when disabled; otherwise the upload is logged as failed
                // and stops.
                var ng = DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 0);
                if (!(ng == 1))
                {
                    lblMessage.Text = "No Device";
                    listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + enrollnumber.ToString() + "-BackupNo-" + backupnumber.ToString() + "-upload  Fail");
                    return;
                }
                int result1 = 0;
                
                // For face-or-higher rows the photo is sent only while mnSupportPhoto is not
                // NOT_SUPPORT; rows below that skip this step and result1 keeps its starting 0.
                if (((backupnumber >= ((int)util.FK_FPNO.FP_FACE))))
                {
                    if ((mnSupportPhoto != ((int)util.SET_PHOTO.NOT_SUPPORT)))
                        result1 = DashBoardZK.FK_SetEnrollPhoto(DashBoardZK.gnCommHandleIndex, enrollnumber, mbytCurEnrollData, mlPhotoLen);
                    // The flag is reset to SUPPORT after every face row and set back to
                    // NOT_SUPPORT only when the device answers FP_UNSUPPORT. So a row skipped
                    // because of NOT_SUPPORT makes the next face row try the photo again.
                    mnSupportPhoto = (int)util.SET_PHOTO.SUPPORT;
                    if ((result1 == ((int)util.FK_ERRORCODE.FP_UNSUPPORT)))
                        mnSupportPhoto = (int)util.SET_PHOTO.NOT_SUPPORT;
                }

                // The put runs when the photo step returned OK or FP_UNSUPPORT, so a device
                // without photo support still gets the enroll data.
                if ((result1 == ((int)util.FK_ERRORCODE.OK) || (result1 == (int)util.FK_ERRORCODE.FP_UNSUPPORT)))
                {
                    result1 = DashBoardZK.FK_PutEnrollData(DashBoardZK.gnCommHandleIndex, enrollnumber,
                                                   backupnumber, privilege, mbytCurEnrollData, mnCurPassword);
                }

                if (result1 == 1)
                {
                    Application.DoEvents();
                    result = DashBoardZK.FK_SaveEnrollData(DashBoardZK.gnCommHandleIndex);
                    }
                    // These steps run whether or not the put and save succeeded, so the device is
                    // re-enabled and "Upload Done" is logged in either case.
                    DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 1); 
                    lblMessage.Text = "ID = " + enrollnumber.ToString("000#") + ", FpNo = " + a.ToString();
               
                    listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + enrollnumber.ToString() + "-BackupNo-" + backupnumber.ToString() + "-Upload Done");
                    Application.DoEvents();
                    fbGetState = false;
                }

            cmdSetAllEnrollData.Enabled = true;
        }


        /// <summary>
        /// Downloads every user from the fpclock device deviceid into tblEnroll. It also adds an
        /// employee record for any user whose padded card number is not yet in mst_employee,
        /// copying the settings of the employee with the lowest empid.
        /// </summary>
        private void GetAll_TFS_Fk(int deviceid)
        {
            string StrFPData1 = "";
            // Program.gMachineNumber is global, so this call changes the machine number used by
            // later device calls elsewhere in the program.
            Program.gMachineNumber= deviceid;
            int nTmpSize = 0;
            int lEnrollNumber = 0;
            int lMachineNumber = 0;
            int lBackupNumber = 0;
            int mnAdmin = 0; ;
            int mlPassword = 0;
            DataTable dt;
            DataRow dr;
            DataSet ds;
            bool result, result1;
            int nErrorCode = 0;
            string strOp = "";
            String strFormCaption;
            var CardNumber = 0;
            var tmp = "";
            var EMachineNumber = 0;
            
               strFormCaption = this.Text;
            // ReadAllUserID loads the device's user list; if it fails the method returns before
            // any database work.
            result1 = fpclock.ReadAllUserID(Program.gMachineNumber);
            if (result1 == true)
            {
                lblMessage.Text = "ReadAllUserID OK";
            }
            else
            {
                fpclock.GetLastError(ref nErrorCode);
                lblMessage.Text = "GetAllUserID OK";
                return;
            }
            result1 = true;

            result = false;
            // GetAllUserID returns the next user on each call and false when the list is
            // exhausted, which ends the loop.
            while (true)
            {
                int[] dwInfo1 = new int[355];
                object objMessageInfo = new VariantWrapper(dwInfo1);

                result1 = fpclock.GetAllUserID(Program.gMachineNumber, ref lEnrollNumber, ref lMachineNumber, ref lBackupNumber, ref mnAdmin, ref mlPassword);
                if (result1 == false)
                    break;
                else
                {
                    // result becomes true only while no GetEnrollData failure has set strOp; after
                    // one failure it stays false for the rest of the download.
                    if (strOp == "")
                        result = true;
                }

                // Copy Enroll Data
                gh = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                IntPtr nPtr1 = gh.AddrOfPinnedObject();
                int templateaddrs = nPtr1.ToInt32();


                // The template comes back through a VariantWrapper around 355 integers; on failure
                // the error is recorded and the loop moves on to the next user.
                result1 = fpclock.GetEnrollData(Program.gMachineNumber, lEnrollNumber, Program.gMachineNumber, lBackupNumber, ref mnAdmin, ref objMessageInfo,ref mlPassword);
                if (result1 == false)
                {
                    
                    result = false;
                    strOp = "GetEnrollData";
                    fpclock.GetLastError(ref nErrorCode);
                    continue;
                }
                dwInfo1 = (int[])objMessageInfo;
                // 355 integers are 1420 bytes; the copy through unmanaged memory stores the
                // integers as raw bytes in machine order for the FPData1 column.
                byte[] d = new byte[1420];
                IntPtr P = Marshal.AllocHGlobal(d.Length);
                Marshal.Copy(dwInfo1, 0, P, 355);
                Marshal.Copy(P, d, 0, d.Length);
                Marshal.FreeHGlobal(P);

                 var CardNumbertmp = WebSocketLoader.sReplicate1(lEnrollNumber.ToString(), 8);
                 try
                 {
                     DataTable dt1;
                     if (Database.dbtype == "MS ACCESS")
                     {
                         dt1 = AccessDataBase.GetDataTable("Select CardNo from mst_employee where CardNo='" + CardNumbertmp + "'");
                     }
                     else
                     {
                         dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select CardNo from mst_employee where CardNo='" + CardNumbertmp + "'");
                     }
                     // An existing employee with this card number needs nothing; otherwise a new
                     // one is built from the lowest-empid employee, and nothing is added when the
                     // table is empty.
                     if (dt1.Rows.Count > 0)
                     {
                     }
                     else
                     {
                         DataTable dt2;
                         if (Database.dbtype == "MS ACCESS")
                         {
                             dt2 = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                         }
                         else
                         {
                             dt2 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                         }
                         if (dt2.Rows.Count > 0)
                         {
                             string mEmpName = "";
                             try
                             {
                                 string m = "";
                                 object objMyName = new VariantWrapper(m);
                                 object status = new object();
                                 status =m;
                                // The device name is used when it is longer than two characters;
                                // otherwise the enroll number becomes the name, e.g. "Al" becomes
                                // "15" for user 15.
                                result1 = fpclock.GetUserName(0, Program.gMachineNumber, lEnrollNumber, Program.gMachineNumber, ref objMyName);
                                mEmpName = objMyName.ToString();
                            }
                             catch (Exception)
                             {
                             }

                             if (mEmpName.ToString().Length > 2)
                             {
                             }
                             else
                             {
                                 mEmpName = lEnrollNumber.ToString();
                             }

                             if (Database.dbtype == "MS ACCESS")
                             {
                                 // The Access row takes most settings from the template employee;
                                 // DateofJoin and ShiftStartDate are set to the first of January
                                 // of the current year.
                                 string strQueryManEmp = "INSERT INTO [Mst_Employee] ([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate],[ShiftCode],[HalfDayShiftCode],[By_User],ReginDate)     VALUES  ('" + mEmpName.Replace("'", "''") + "'  ,'','" + lEnrollNumber + "','" + lEnrollNumber.ToString().Trim() + "','" + CardNumbertmp + "'," + dt2.Rows[0]["CompanyId"].ToString() + "," + dt2.Rows[0]["Deptid"].ToString() + "," + dt2.Rows[0]["DesigId"].ToString() + "," + dt2.Rows[0]["BranchId"].ToString() + "," + dt2.Rows[0]["OTimePoliceId"].ToString() + ",'" + DateTime.Now.ToString("01/01/yyyy") + "'," + dt2.Rows[0]["ShiftId"].ToString() + ",'" + dt2.Rows[0]["ShiftType"].ToString() + "',  '' ,'False',  '" + dt2.Rows[0]["Auto_Shifts"].ToString() + "','" + dt2.Rows[0]["FirstOffDay"].ToString() + "','" + dt2.Rows[0]["SecondOffDayType"].ToString() + "', '" + dt2.Rows[0]["SecondOffDay"].ToString() + "'," + dt2.Rows[0]["HalfDayShiftId"].ToString() + ",'" + dt2.Rows[0]["SecondWeekOffDays"].ToString() + "'," + dt2.Rows[0]["ShiftRemaindays"].ToString() + "," + dt2.Rows[0]["CDays"].ToString() + ",   '" + DateTime.Now.ToString("01/01/yyyy") + "','" + dt2.Rows[0]["ShiftCode"].ToString() + "',  '" + dt2.Rows[0]["HalfDayShiftCode"].ToString() + "'," + dt2.Rows[0]["By_User"].ToString() + ",'')";
                                 AccessDataBase.InsertData(strQueryManEmp);
                             }
                             else
                             {
                                 // The SQL Server row sets its join and other dates to 400 days
                                 // before today, and copies fewer template columns than the Access
                                 // path.
                                 DateTime d_Joindate = DateTime.Now.AddDays(-400);
                                 string stfrQueryManEmp = "INSERT INTO [dbo].[Mst_Employee]([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType],[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] ,[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] ,[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])     VALUES     ('" + mEmpName.Replace("'", "''") + "','','" + lEnrollNumber.ToString() + "','" + lEnrollNumber.ToString() + "','" + CardNumbertmp + "'," + dt2.Rows[0]["CompanyId"].ToString() + "," + dt2.Rows[0]["Deptid"].ToString() + "," + dt2.Rows[0]["DesigId"].ToString() + "," + dt2.Rows[0]["BranchId"].ToString() + "," + dt2.Rows[0]["OTimePoliceId"].ToString() + ",'" + d_Joindate.ToString("yyyy-MM-dd") + "','','','" + dt2.Rows[0]["ShiftId"].ToString() + "','','',0,'','','','',1,'',1,1,'" + d_Joindate.ToString("yyyy-MM-dd") + "','','','',1,'" + d_Joindate.ToString("yyyy-MM-dd") + "',1,'','','','','',1,'',1,'')";
                                 
                                 
                            Database.ExecuteText(Database._WF_APPLICATION, stfrQueryManEmp);
                             }
                         }
                     }
                 }
                 catch (Exception)
                 {
                 }

                // Any exception in the employee step is swallowed above, so the template is still
                // saved for every user read successfully.
                StrFPData1 = "";
                if (Database.dbtype == "MS ACCESS")
                {
                    // Access updates an existing row for the same FingerNumber and EnrollNumber,
                    // or inserts a new one when none matches.
                    var p = AccessDataBase.GetDataTable("select FingerNumber  From  tblEnroll Where  FingerNumber = " + lBackupNumber + " and EnrollNumber = " + lEnrollNumber + ""??"");

                    if (p.Rows.Count > 0)
                    {
                        if (AccessDataBase.cn1.State == ConnectionState.Closed)
                            AccessDataBase.cn1.Open();
                        OleDbCommand cmd = new OleDbCommand("update  tblEnroll set EMachineNumber=" + lMachineNumber + ",Privilige=" + mnAdmin + ",pwd=" + mlPassword + ",FPData1=@FPData1  Where  FingerNumber = " + lBackupNumber +" and EnrollNumber = "+ lEnrollNumber+""??"", AccessDataBase.cn1);
                        cmd.Parameters.Add(new OleDbParameter("@FPData1", d));
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        if (AccessDataBase.cn1.State == ConnectionState.Closed)
                            AccessDataBase.cn1.Open();
                        OleDbCommand cmd = new OleDbCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + lMachineNumber + "," + lEnrollNumber + "," + lBackupNumber + "," + mnAdmin + "," + mlPassword + ",@FPData1)", AccessDataBase.cn1);
                        cmd.Parameters.Add(new OleDbParameter("@FPData1", d));
                        cmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    // SQL Server deletes any matching row and then inserts, so each enroll and
                    // backup pair keeps one row.
                    Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll Where  FingerNumber=" + lBackupNumber + " and EnrollNumber=" + lEnrollNumber + ""??"");
                    SqlConnection conn = new SqlConnection(Database._WF_APPLICATION);
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + lMachineNumber + ","+ lEnrollNumber +","+ lBackupNumber +","+ mnAdmin +","+ mlPassword +",@FPData1)", conn);
                    cmd.Parameters.Add(new SqlParameter("@FPData1", d));
                    cmd.ExecuteReader();
                    conn.Close();
                }
            }
            strFormCaption = this.Text;
            // This status text is replaced at once by the completion message, which is the one
            // that stays visible.
            if (result == true)
            {
                lblMessage.Text = "GetAllUserID OK";
            }
            else
            {
                
                lblMessage.Text = strOp + ":" + util.ErrorPrint(nErrorCode);
            }
            lblMessage.Text = "Data Download Complete";
            // Passing 1 enables the device again once the download has finished.
            fpclock.EnableDevice(Program.gMachineNumber, 1);
        }



        
    }
}//End of namespace
