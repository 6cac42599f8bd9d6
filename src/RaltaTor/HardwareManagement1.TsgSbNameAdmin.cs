/*
 * Sends employee names, privilege changes and stored enrollment templates for a single record to
 * attendance devices through the sfc3k, sbxpc and fpclock libraries. The library is picked by the
 * model label in txtmachinetype or by which method the caller invokes. Each method finds its
 * record by Id in tblEnroll or mst_employee, through the Access helper when Database.dbtype is "MS
 * ACCESS" and through SQL Server otherwise. The target device is
 * Zaltezo._7.Program.gMachineNumber, a static shared with other code, which every method except
 * setadminTSG sets from its Deviceid argument or from cbomno before any device call. Template
 * methods unpack a row into the shared gTemplngEnrollData buffer and pin it so the device library
 * can read it by address.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlClient; 
using DoNetDrive.Protocol.Fingerprint.Test;

namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        #region "set_User_TWP"
        /// <summary>
        /// Looks up the tblEnroll row for Id, finds the employee whose cardno matches that row's
        /// EnrollNumber, and sends the employee's name to device Deviceid through sfc3k, but only
        /// when the model label is exactly "TSG". An exception anywhere, such as a non-numeric
        /// EnrollNumber, ends the method in the empty catch with lblMessage still reading
        /// "Working..." and the wait cursor still showing.
        /// </summary>
        private void Set_user_nameTSG(int Id,int Deviceid)
        {
            try
            {
            Int32 enrollNumber;
            int iMachineNumber;
            bool bret;
            // The sfc3k call below reads the device number from this shared static, not from
            // Deviceid, so it must be set before the call.
            Zaltezo._7.Program.gMachineNumber = Deviceid;
            int idwbuffer;
            int ret = 0, idwErrorCode = 0;

            string strLog;
            string strTemp;
            int[] iVal = new int[355];
            object objVal = 0;
            Zaltezo._7.Program.gMachineNumber = Deviceid;
            strTemp = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();

            this.Cursor = Cursors.WaitCursor;
            int iTmpCount = 0;
            glngEnrollPData = 0;
            DataTable dr;
            // Both branches return a DataTable of the same shape, so the code after this point
            // does not depend on which database is in use.
            if (Database.dbtype == "MS ACCESS")
            {
                dr = Zaltezo._7.AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");

            }
            else
            {
                dr = Database.ExecuteTextDataTable(Database._WF_APPLICATION,"select * from tblEnroll  Where Id=" + Id + "");

            }
            // With no matching enroll row nothing is sent, and lblMessage stays at "Working...".
            if (dr.Rows.Count>0)
            {
               
                 enrollNumber =int.Parse(dr.Rows[0]["EnrollNumber"].ToString());
                 // The sReplicate result, built with width 8, is used as the cardno key.
                 // mst_employee must store card numbers in that same form or the lookup below
                 // finds no employee.
                 string txtCardNo = sReplicate(enrollNumber, 8);

                    DataTable dtEmpName;
                if (Database.dbtype == "MS ACCESS")
                {
                    dtEmpName = Zaltezo._7.AccessDataBase.GetDataTable("Select Empname from mst_employee  Where cardno='" + txtCardNo + "'");


                }
                else
                {
                    dtEmpName = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empname from mst_employee  Where cardno='" + txtCardNo + "'");

                }
                // The first matching employee row is used. Without a match nothing is sent, but
                // the success message below is still shown.
                if (dtEmpName.Rows.Count>0)
                {
                
                   
                    int vMachineNumber = 0;
                    int vEnrollNumber = 0;
                    vMachineNumber =Deviceid;
                    iMachineNumber = vMachineNumber;
                    string strEmployeeName = dtEmpName.Rows[0]["Empname"].ToString();
             
             
                    // This compares exactly, with no Trim, so a label with stray spaces skips the
                    // send.
                    if (txtmachinetype.Text == "TSG")
                    {
                        // The return value in bret is not checked, so a device refusal still leads
                        // to "Set User Name OK".
                        bret = sfc3k.SFC3KPCDLL.SetUserName(Zaltezo._7.Program.gMachineNumber, enrollNumber, strEmployeeName);
                    
                    }
                     }
                // This runs whenever an enroll row exists, whether or not an employee matched or
                // the device accepted the name.
                lblMessage.Text = "Set User Name OK";

            }
            }
            catch (Exception)
            {
            }

        }
           #endregion




        #region "set_User_name"
        /// <summary>
        /// Sends the name of employee Id to device Deviceid. It reads the employee's cardno, looks
        /// the employee up again by the formatted card number, and then sends the name through
        /// fpclock or sbxpc depending on which model-label list txtmachinetype falls in. A label in
        /// none of the lists sends nothing but still reports "Set User Name OK".
        /// </summary>
        private void Set_user_name(int Id,int Deviceid)
        {
            try
            {

            Int32 enrollNumber;
            int iMachineNumber;
            bool bret;
            Zaltezo._7.Program.gMachineNumber = Deviceid;
            int idwbuffer;
            int ret = 0, idwErrorCode = 0;
          
            string strLog;
            string strTemp;
            int[] iVal = new int[355];
            object objVal = 0;
            Zaltezo._7.Program.gMachineNumber = Deviceid;
            strTemp = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();

            this.Cursor = Cursors.WaitCursor;
            int iTmpCount = 0;
            glngEnrollPData = 0;

            DataTable dr;
            if (Database.dbtype == "MS ACCESS")
            {
                // Id is matched against empid here, not against tblEnroll.Id as in
                // Set_user_nameTSG.
                dr = Zaltezo._7.AccessDataBase.GetDataTable("Select Empname,cardno from mst_employee  Where  empid=" + Id + "");


            }
            else
            {
                dr = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empname,cardno from mst_employee  Where  empid=" + Id + "");

            }

            if (dr.Rows.Count > 0)
            {

                // cardno must parse as an int. Blank or non-numeric text throws, and the outer
                // catch ends the method silently.
                enrollNumber = int.Parse(dr.Rows[0]["cardno"].ToString());
                string txtCardNo = sReplicate(enrollNumber, 8);

                DataTable drEmp;
                if (Database.dbtype == "MS ACCESS")
                {
                    // The second query can return a different employee than the first if several
                    // rows share the formatted card number; its first row supplies the name that
                    // is sent.
                    drEmp =Zaltezo._7.AccessDataBase.GetDataTable("Select Empname from mst_employee  Where cardno='" + txtCardNo + "'");

                }
                else
                {
                    drEmp = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empname from mst_employee  Where cardno='" + txtCardNo + "'");

                }
                if (drEmp.Rows.Count > 0)
                {
                 
                    // The name is wrapped in a VariantWrapper so COM interop passes it as a
                    // by-reference variant to fpclock.SetUserName.
                    object sEmployeeName = new VariantWrapper(drEmp.Rows[0]["Empname"].ToString());
                    int vMachineNumber = 0;
                    int vEnrollNumber = 0;
                    vMachineNumber = Deviceid;
                    iMachineNumber = vMachineNumber;
                    string strEmployeeName = sEmployeeName.ToString();
                   
                

                    // These labels are trimmed before comparing and go through fpclock. A label
                    // that is also in one of the sbxpc lists below gets both calls.
                    if (txtmachinetype.Text.Trim() == "RT-Series" || txtmachinetype.Text.Trim() == "Finger Device(T)" || txtmachinetype.Text.Trim() == "AMF 70" || txtmachinetype.Text.Trim() == "AMF 20" || txtmachinetype.Text.Trim() == "S02 Controler(T)" || txtmachinetype.Text.Trim() == "S04 Controler(T)"|| txtmachinetype.Text.Trim() == "T52" || txtmachinetype.Text.Trim() == "T16" || txtmachinetype.Text.Trim() == "T28-Old" || txtmachinetype.Text.Trim() == "T62" || txtmachinetype.Text.Trim() == "T61" || txtmachinetype.Text.Trim() == "RS20 Old" || txtmachinetype.Text.Trim() == "RS70 Old" || txtmachinetype.Text.Trim() == "RS10 Old" || txtmachinetype.Text.Trim() == "T61N" || txtmachinetype.Text.Trim() == "C121" || txtmachinetype.Text.Trim() == "C101W" || txtmachinetype.Text.Trim() == "T60" || txtmachinetype.Text.Trim() == "T60")
                    {
                        // vMachineNumber and iMachineNumber both hold Deviceid here, and the name
                        // goes by ref as the wrapped variant.
                        bret =fpclock.SetUserName(0, vMachineNumber, enrollNumber, iMachineNumber, ref sEmployeeName);
                   
                    }

                    // Some labels in this list are trimmed before comparing and others are
                    // compared exactly. Many of them also appear in the next list, so for those
                    // labels SetUserName1 runs twice with the same arguments.
                    if (txtmachinetype.Text == "RB-Series" || txtmachinetype.Text.Trim() == "Finger+ Face Device(S)" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T11" || txtmachinetype.Text == "T52F (Old)")
                    {
                        int idwErrorCoderb = 0;
                         vEnrollNumber = 0;
                        string  strEmployeeNamerb=  drEmp.Rows[0]["Empname"].ToString(); 
                        int vMachineNumberrb = 0;
                        int iMachineNumberrb = 0;
                       
                        int enrollNumberrb = 0;
                        // sbxpc takes the device from the shared gMachineNumber, the enrollNumber
                        // parsed from cardno, and the plain string name.
                        bool ret17 = sbxpc.SBXPCDLL.SetUserName1(Zaltezo._7.Program.gMachineNumber, enrollNumber,strEmployeeNamerb);
                       
                    }
                    // This list overlaps the previous one, for example "RS 70F", "T304" and "T6".
                    // It also adds labels such as "RS 70" and "AMF 24" that only this branch
                    // handles.
                    if (txtmachinetype.Text == "RS 70" || txtmachinetype.Text == "T304F+" || txtmachinetype.Text == "Pro 1400F" || txtmachinetype.Text == "Pro 1100F" || txtmachinetype.Text == "RS910" || txtmachinetype.Text == "T501F Mini" || txtmachinetype.Text == "Finger+ Face Device(S)" || txtmachinetype.Text.Trim() == "AMF 24" || txtmachinetype.Text == "生物识别考勤系统" || txtmachinetype.Text == "生物識別考勤系統" || txtmachinetype.Text == "Biometric Attendnace System" || txtmachinetype.Text.Trim() == "AMF 23+" || txtmachinetype.Text.Trim() == "AMF 60" || txtmachinetype.Text.Trim() == "AMF 1100 Mini" || txtmachinetype.Text == "RS 70F" || txtmachinetype.Text == "T 28F" || txtmachinetype.Text.Trim() == "EN-Finger" || txtmachinetype.Text.Trim() == "EN-Face/Finger" || txtmachinetype.Text == "T304-Mini" || txtmachinetype.Text == "RS9W" || txtmachinetype.Text == "RS9N" || txtmachinetype.Text == "AMF 700" || txtmachinetype.Text == "T302" || txtmachinetype.Text == "T304" || txtmachinetype.Text == "RS850" || txtmachinetype.Text == "T401 Old" || txtmachinetype.Text == "T501F" || txtmachinetype.Text == "RS850F+" || txtmachinetype.Text == "T6" || txtmachinetype.Text == "T11" || txtmachinetype.Text == "T52F (Old)")
                    {
                        int idwErrorCoderb=0;
                        int vMachineNumberrb = 0;
                        int iMachineNumberrb = 0;
                        string strEmployeeNamerb = drEmp.Rows[0]["Empname"].ToString();   
                         vEnrollNumber = 0;
                        int enrollNumberrb = 0;
                        // This is the same sbxpc call as above, and its result is not checked
                        // either.
                        bool ret17 = sbxpc.SBXPCDLL.SetUserName1(Zaltezo._7.Program.gMachineNumber, enrollNumber, strEmployeeNamerb);
                       
                    }

                }
                 // Shown whenever the employee row exists, whatever the device calls returned.
                 lblMessage.Text = "Set User Name OK";
            }
            }
            catch (Exception)
            {
            }

        }
        #endregion

        /// <summary>
        /// Sets the privilege of the user typed in txtEnrollNumber to the cmbPrivilege selection on
        /// the sfc3k device in gMachineNumber. The device is disabled for the change and enabled
        /// again afterwards. It has no try/catch, so a non-numeric cbomno or txtEnrollNumber throws
        /// to the caller.
        /// </summary>
        private void setadminTSG()

        {
            int idwEnrollNumber;
            int index;
            int idwBackupNumber;

            Int32 iMachineNumber;
            bool bret;
            int idwErrorCode = 0;
            
            lblMessage.Text = "Working...";
            Application.DoEvents();
            // iMachineNumber is parsed but not used below. The device calls use gMachineNumber,
            // which this method does not set, so that static must already point at the intended
            // device.
            iMachineNumber = int.Parse(cbomno.Text);
            idwEnrollNumber = Convert.ToInt32(txtEnrollNumber.Text);
            idwBackupNumber = Convert.ToInt32(cmbBackupNumber.SelectedIndex);
            // SelectedIndex is zero-based and is sent as the privilege level; for example the
            // third item gives 2. With nothing selected it is -1.
            index = Convert.ToInt32(cmbPrivilege.SelectedIndex);

            // The device is disabled before the privilege is modified. If disabling fails, the
            // method reports no device and returns without changing anything.
            bret = sfc3k.SFC3KPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, false);

            if (!bret)
            {
                lblMessage.Text = (util.gstrNoDevice);
                return;
            }
            // Privilege is changed by enroll number alone, with no backup or finger index, unlike
            // the sbxpc version below.
            bret = sfc3k.SFC3KPCDLL.ModifyPrivilege(Zaltezo._7.Program.gMachineNumber, idwEnrollNumber, index);
            if (bret == true)
            {
                lblMessage.Text = ("Success!");
            }
            else
            {
                // idwErrorCode is never read from the device in this method, so ErrorPrint is
                // always given 0.
                lblMessage.Text = util.ErrorPrint(idwErrorCode);
            }

            // The device is enabled again on both the success and the failure path, but not when
            // the first EnableDevice failed.
            sfc3k.SFC3KPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, true);

        }

        /// <summary>
        /// Sends privilege level 1 for the tblEnroll record Id to the sbxpc device chosen in
        /// cbomno. The device is disabled around the change, and on failure the device's own error
        /// code is shown.
        /// </summary>
        private void setadminSB(int Id)
        {


            int idwEnrollNumber=0;
            int kk=0;
            int iMachineNumber=0;
            int fingerIndex=0;
            int index=0;
            int idwBackupNumber;
            bool bret;
            int idwErrorCode = 0;
            lblMessage.Text = "Working...";
            
            Application.DoEvents();
            // If cbomno does not parse, the exception is swallowed and gMachineNumber keeps its
            // previous value, so the call below goes to whichever device was last set.
            try
                {
            Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text); }
            catch (Exception e)
            {}

            System.Int32 enrollNumber = -1;
           
            System.Int32 machineNum = 1;

            System.Int32 updateFlag = 0;
            System.Int32 retV;

            DataTable dr;
            if (Database.dbtype == "MS ACCESS")
            {
                dr = Zaltezo._7.AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");


            }
            else
            {
                // The SQL path fills a DataSet through its own connection. The connection is
                // opened here and is not closed within this method.
                SqlConnection MyConnection = new SqlConnection(Database._WF_APPLICATION);

                if (MyConnection.State == ConnectionState.Open) { MyConnection.Close(); }
                MyConnection.Open();
                SqlDataAdapter ad = new SqlDataAdapter("select * from tblEnroll  Where Id=" + Id + "", MyConnection);
                DataSet ds = new DataSet();
                ad.Fill(ds, "s");
                dr = ds.Tables[0];
            }
           
            // With no row, idwEnrollNumber, iMachineNumber and fingerIndex stay 0 and are still
            // sent to ModifyPrivilege below.
            if (dr.Rows.Count>0)
            {
                  try
                  {
                      // An empty or non-numeric EMachineNumber falls back to 1 in the catch below
                      // instead of ending the method.
                      iMachineNumber = int.Parse(dr.Rows[0]["EMachineNumber"].ToString());
                  }
                  catch (Exception e)
                  {
                      iMachineNumber = 1;
                  }
                  idwEnrollNumber =int.Parse(dr.Rows[0]["EnrollNumber"].ToString());
                  fingerIndex = int.Parse(dr.Rows[0]["FingerNumber"].ToString());
            }
            string formattedDateTime;
         
            // The privilege is fixed at 1; the privilege column of the row is not read.
            index = 1;

              

              // sbxpc takes 0 and 1 as ints to disable and enable. A failed disable returns early
              // with the device left as it was.
              bret = sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);

              if (!bret)
              {
                  lblMessage.Text = (util.gstrNoDevice);
                  return;
              }
            
              // Unlike the sfc3k version, this call also needs the EMachineNumber value and the
              // finger index to identify the enrollment.
              bret = sbxpc.SBXPCDLL.ModifyPrivilege(Zaltezo._7.Program.gMachineNumber, idwEnrollNumber, iMachineNumber, fingerIndex, index);
              if (bret == true)
              {
                  lblMessage.Text = ("Success!");
              }
              else
              {
                  // The last error code is read from the same device before the device is
                  // re-enabled, so ErrorPrint shows the code from the ModifyPrivilege call.
                  sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out idwErrorCode);
                  lblMessage.Text =  util.ErrorPrint(idwErrorCode);
              }

              sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
          



        }
        /// <summary>
        /// Maps 1 to 7 onto Sunday through Saturday. Any other value, for example 0 or 8, reaches
        /// the final return and also gives "Sunday".
        /// </summary>
        private string GetWeekDay(int anDay)
        {
            switch (anDay)
            {
                case 1:
                    return "Sunday";
                case 2:
                    return "Monday";
                case 3:
                    return "Tuesday";
                case 4:
                    return "Wednesday";
                case 5:
                    return "Thursday";
                case 6:
                    return "Friday";
                case 7:
                    return "Saturday";
            }

            return "Sunday";
        }
        /// <summary>
        /// Reads the last fpclock error into a local that is then discarded, so calling this has no
        /// visible effect on the form.
        /// </summary>
        private void ShowErrorInfo()
        {
            int idwErrorCode = 0;

            fpclock.GetLastError(ref idwErrorCode);
            
        }
     


      

        /// <summary>
        /// Loads the tblEnroll record Id and writes its template, privilege and password value to
        /// the sbxpc device chosen in cbomno. Face records (index 17) and fingerprint records below
        /// index 10 are unpacked from FPData1 into gTemplngEnrollData. Other indexes send the
        /// buffer as it stands, holding whatever an earlier call left there. Any exception ends the
        /// method in the empty outer catch.
        /// </summary>
        private void setDataTSG_RemoveAdmin(int Id)
        {
            try
            {
            int enrollNumber;
            int privilege;
            Int32 iMachineNumber;
            bool bret;
            int idwErrorCode = 0;
            int fingerIndex;
            byte[] storedTemplate = null;
            int iTmpLength;
            string strTemp;
            // There is no inner try here, so a non-numeric cbomno sends control straight to the
            // outer catch before anything is read.
            Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text);
            strTemp = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();

            this.Cursor = Cursors.WaitCursor;
            int iTmpCount = 0;



            // The SQL connection is opened before dbtype is checked, so it is opened on the Access
            // path too, where it is not used.
            SqlConnection MyConnection = new SqlConnection(Database._WF_APPLICATION);

            if (MyConnection.State == ConnectionState.Open) { MyConnection.Close(); }
            MyConnection.Open();
            DataTable dr;
            if (Database.dbtype == "MS ACCESS")
            {
                dr = Zaltezo._7.AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");


            }
            else
            {
                SqlDataAdapter ad = new SqlDataAdapter("select * from tblEnroll  Where Id=" + Id + "", MyConnection);
                DataSet ds = new DataSet();
                ad.Fill(ds, "s");
                dr = ds.Tables[0];
            }
            // Every column read below must parse as an int. A null or text value throws into the
            // outer catch and nothing is sent.
            if (dr.Rows.Count > 0)
            {
                iMachineNumber = int.Parse(dr.Rows[0]["EMachineNumber"].ToString());
                enrollNumber = int.Parse(dr.Rows[0]["EnrollNumber"].ToString());
                fingerIndex = int.Parse(dr.Rows[0]["FingerNumber"].ToString());
                // The column name is spelled "Privilige" in the query result and must match the
                // schema exactly.
                privilege = int.Parse(dr.Rows[0]["Privilige"].ToString());
                // glngEnrollPData is a field shared with the rest of the form. The pwd value put
                // here is the one SetEnrollData1 sends.
                glngEnrollPData = int.Parse(dr.Rows[0]["pwd"].ToString());
                try
                {
                    // If FPData1 is DBNull, the cast fails, the exception is swallowed, and
                    // storedTemplate stays null.
                    storedTemplate = (byte[])dr.Rows[0]["FPData1"];;
                }
                catch (Exception e)
                { }
            

                if (fingerIndex == 17)
                {
                    iTmpCount++;
                    // A fingerprint index of 17 marks a face record, so DATASIZE_FACE values are
                    // unpacked, not DATASIZE1. storedTemplate must hold at least 5 * DATASIZE_FACE bytes.
                    // If FPData1 was not a byte array, storedTemplate stays null and the loop throws into
                    // the outer empty catch, so nothing is sent.
                    for (int iTmpValue = 0; iTmpValue < DATASIZE_FACE; iTmpValue++)
                    {
                        // Each value takes 5 bytes: byte 0 is a sign flag and bytes 1 to 4 are a
                        // big-endian magnitude. For example, bytes 1,0,0,1,2 give
                        // ((0*256+0)*256+1)*256+2 = 258, and a sign byte of 0 would make it -258.
                        gTemplngEnrollData[iTmpValue] = storedTemplate[iTmpValue * 5 + 1];
                        gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 2];
                        gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 3];
                        gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 4];
                        if (storedTemplate[iTmpValue * 5] == 0)
                            gTemplngEnrollData[iTmpValue] = 0 - gTemplngEnrollData[iTmpValue];
                    }
                    // The buffer is pinned so the garbage collector cannot move it while sbxpc
                    // reads it through the raw pointer.
                    GCHandle gch = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                    IntPtr pEnrollData = gch.AddrOfPinnedObject();
                    int eData = pEnrollData.ToInt32();
                    // The privilege sent is the row's own value, together with the pwd value held
                    // in glngEnrollPData.
                    sbxpc.SBXPCDLL.SetEnrollData1(Zaltezo._7.Program.gMachineNumber, enrollNumber, fingerIndex, privilege, pEnrollData, glngEnrollPData);
                    // The handle must be freed only after SetEnrollData1 has returned, because the
                    // library reads the buffer by address during the call.
                    gch.Free();
                    // D5 pads to at least five digits, so enroll number 42 shows as "00042", while
                    // 123456 is shown in full.
                    lblMessage.Text = "EMachine = " + Convert.ToString(iMachineNumber) + ", ID = " + string.Format("{0:D5}", enrollNumber) + ", FpNo = " + fingerIndex + ", Count = " + iTmpCount;
                    this.Text = System.Convert.ToString(iTmpCount);
                    Application.DoEvents();
                }
                else
                {

                    iTmpCount++;
                    // Only indexes 0 to 9 are unpacked, DATASIZE1 values each, so storedTemplate
                    // must hold at least 5 * DATASIZE1 bytes. For indexes 10 and up other than 17,
                    // the loop is skipped and the existing buffer contents are sent.
                    if (fingerIndex < 10)
                    {
                        for (int iTmpValue = 0; iTmpValue < DATASIZE1; iTmpValue++)
                        {
                            gTemplngEnrollData[iTmpValue] = storedTemplate[iTmpValue * 5 + 1];
                            gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 2];
                            gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 3];
                            gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 4];
                            if (storedTemplate[iTmpValue * 5] == 0)
                                gTemplngEnrollData[iTmpValue] = 0 - gTemplngEnrollData[iTmpValue];
                        }
                    }



                    // This is the same pin, send and free sequence as in the face branch; the
                    // buffer stays pinned only for the duration of the device call.
                    GCHandle gch = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                    IntPtr pEnrollData = gch.AddrOfPinnedObject();
                    int eData = pEnrollData.ToInt32();
                    sbxpc.SBXPCDLL.SetEnrollData1(Zaltezo._7.Program.gMachineNumber, enrollNumber, fingerIndex, privilege, pEnrollData, glngEnrollPData);
                    gch.Free();
                    lblMessage.Text = "EMachine = " + Convert.ToString(iMachineNumber) + ", ID = " + string.Format("{0:D5}", enrollNumber) + ", FpNo = " + fingerIndex + ", Count = " + iTmpCount;
                    this.Text = System.Convert.ToString(iTmpCount);
                    Application.DoEvents(); 
                }

                // The cursor is restored only when a row was found. With no row, or after an
                // exception, it stays a wait cursor.
                strTemp = this.Text;
                this.Cursor = Cursors.Default;
            }
            // This message appears even when no row matched Id, because it sits outside the row
            // check.
            lblMessage.Text = "SetAllUserData OK";
            Application.DoEvents();
            }
            catch (Exception)
            {
            }
            
        }


        /// <summary>
        /// Does the same as setDataTSG_RemoveAdmin but with three differences. A bad cbomno is
        /// ignored and the previous device is kept. Face records are always sent with privilege 0.
        /// Index 15 sends the row's Branchid instead of pwd as the password value.
        /// </summary>
        private void setDataSB_RemoveAdmin(int Id)
        {
            try
            {
            int enrollNumber;
            int privilege;
            Int32 iMachineNumber;
            bool bret;
            int idwErrorCode = 0;
            int fingerIndex;
            byte[] storedTemplate = null;
            int iTmpLength;
            string strTemp;
          
            // Swallowing the parse error lets the method continue against whatever device
            // gMachineNumber already held.
            try
            {
                Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text);


            }
            catch (Exception e)
            { }
            strTemp = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();

            this.Cursor = Cursors.WaitCursor;
            int iTmpCount = 0;

            DataTable ds;
            if (Database.dbtype == "MS ACCESS")
            {
                ds = Zaltezo._7.AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");


            }
            else
            {
                SqlConnection MyConnection = new SqlConnection(Database._WF_APPLICATION);

                if (MyConnection.State == ConnectionState.Open) { MyConnection.Close(); }
                MyConnection.Open();
                SqlDataAdapter ad = new SqlDataAdapter("select * from tblEnroll  Where Id=" + Id + "", MyConnection);
                DataSet ds1 = new DataSet();
                ad.Fill(ds1, "s");
                ds = ds1.Tables[0];
            }
            // The row columns are parsed as ints here, so a null pwd, Privilige or EnrollNumber
            // throws into the outer catch before any send.
            if (ds.Rows.Count>0)
            {
                iMachineNumber = int.Parse(ds.Rows[0]["EMachineNumber"].ToString());
                enrollNumber = int.Parse(ds.Rows[0]["EnrollNumber"].ToString());
                fingerIndex =int.Parse(ds.Rows[0]["FingerNumber"].ToString());
                privilege = int.Parse(ds.Rows[0]["Privilige"].ToString());
                glngEnrollPData =int.Parse(ds.Rows[0]["pwd"].ToString());
                try
                {
                storedTemplate = (byte[])ds.Rows[0]["FPData1"];
                } catch(Exception e) {}
                // Face data is unpacked in the same 5-bytes-per-value layout as fingerprints, but
                // for DATASIZE_FACE values.
                if (fingerIndex == 17)
                {
                    iTmpCount++;
                    for (int iTmpValue = 0; iTmpValue < DATASIZE_FACE; iTmpValue++)
                    {
                        gTemplngEnrollData[iTmpValue] = storedTemplate[iTmpValue * 5 + 1];
                        gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 2];
                        gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 3];
                        gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 4];
                        if (storedTemplate[iTmpValue * 5] == 0)
                            gTemplngEnrollData[iTmpValue] = 0 - gTemplngEnrollData[iTmpValue];
                    }
                    GCHandle gch = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                    IntPtr pEnrollData = gch.AddrOfPinnedObject();
                    int eData = pEnrollData.ToInt32();

                    // A face record goes out with privilege fixed at 0, whatever the stored
                    // Privilige column holds.
                    sbxpc.SBXPCDLL.SetEnrollData1(Zaltezo._7.Program.gMachineNumber, enrollNumber, fingerIndex, 0, pEnrollData, glngEnrollPData);
                    gch.Free();
                    lblMessage.Text = "EMachine = " + Convert.ToString(iMachineNumber) + ", ID = " + string.Format("{0:D5}", enrollNumber) + ", FpNo = " + fingerIndex + ", Count = " + iTmpCount;
                    this.Text = System.Convert.ToString(iTmpCount);
                    Application.DoEvents();
                }
                else
                {

                    iTmpCount++;
                    // Below index 10 the template is unpacked. Index 15 and the other indexes of
                    // 10 and up reuse the shared buffer unchanged.
                    if (fingerIndex < 10)
                    {
                        for (int iTmpValue = 0; iTmpValue < DATASIZE1; iTmpValue++)
                        {
                            gTemplngEnrollData[iTmpValue] = storedTemplate[iTmpValue * 5 + 1];
                            gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 2];
                            gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 3];
                            gTemplngEnrollData[iTmpValue] = gTemplngEnrollData[iTmpValue] * 256 + storedTemplate[iTmpValue * 5 + 4];
                            if (storedTemplate[iTmpValue * 5] == 0)
                                gTemplngEnrollData[iTmpValue] = 0 - gTemplngEnrollData[iTmpValue];
                        }
                    }
                    GCHandle gch = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                    IntPtr pEnrollData = gch.AddrOfPinnedObject();
                    int eData = pEnrollData.ToInt32();
                    // For index 15 the password argument is taken from Branchid, overwriting the
                    // pwd value read above, so Branchid must parse as an int.
                    if(fingerIndex==15){
                        glngEnrollPData =int.Parse(ds.Rows[0]["Branchid"].ToString());
                    }
                    // The result is kept in bret but is not checked; the message below reports the
                    // record either way.
                    bret = sbxpc.SBXPCDLL.SetEnrollData1(Zaltezo._7.Program.gMachineNumber, enrollNumber, fingerIndex, privilege, pEnrollData, glngEnrollPData);
                    gch.Free();
                    lblMessage.Text = "EMachine = " + Convert.ToString(iMachineNumber) + ", ID = " + string.Format("{0:D5}", enrollNumber) + ", FpNo = " + fingerIndex + ", Count = " + iTmpCount;
                    this.Text = System.Convert.ToString(iTmpCount);
                    Application.DoEvents();
                }

                strTemp = this.Text;
                this.Cursor = Cursors.Default;
            }
            
            // This message is shown whether or not the row was found or the device accepted the
            // data.
            lblMessage.Text = "SetAllUserData OK";
            Application.DoEvents();
            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// Writes the raw FPData1 template of tblEnroll record Id to the sfc3k device chosen in
        /// cbomno. The write is wrapped in the device's StartQuickEnroll and FinishQuickEnroll XML
        /// operations. The bytes are copied into a pinned buffer of ENROLL_DATA_SIZE and passed by
        /// address.
        /// </summary>
        private void setDataTSG(int Id)
        {
            try
            {
            bool bret;
            byte[] byData;
            string bufParam;
            string xmlIn;
            Int32 iMachineNumber, enrollNumber, vMachineNumber, vEnrollNumber, sTime;
            Int32 nAckTimeOut;
            int idwErrorCode = 0;
            // The buffer is exactly ENROLL_DATA_SIZE bytes, the amount SetEnrollData reads through
            // the pinned pointer.
            byData = new byte[SFC3KCSharpSample.Constants.ENROLL_DATA_SIZE];
            enrollNumber = 0;
            vEnrollNumber = 0;
            byte[] temp2 = null; ;
            int iTmpLength;
            string strTemp;
            Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text);
            strTemp = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();

            this.Cursor = Cursors.WaitCursor;
            // StartQuickEnroll is sent before the row is read, so it reaches the device even when
            // no row matches Id.
            bufParam = Zaltezo._7.Program.GetXmlHeader("StartQuickEnroll");
            bret = sfc3k.SFC3KPCDLL.GeneralOperationXML(Zaltezo._7.Program.gMachineNumber, ref bufParam);
            // The buffer is pinned before the database lookup and freed only inside the row branch
            // below.
            GCHandle gch = GCHandle.Alloc(byData, GCHandleType.Pinned);
            Int32 pEnrollData = gch.AddrOfPinnedObject().ToInt32();
            int iTmpCount = 0;
            iTmpCount = 0;

            DataTable dr;
            if (Database.dbtype == "MS ACCESS")
            {
                dr = Zaltezo._7.AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");


            }
            else
            {
           	    SqlConnection MyConnection = new SqlConnection(Database._WF_APPLICATION);
                    
                    if(MyConnection.State== ConnectionState.Open){MyConnection.Close();}
                    MyConnection.Open();
                SqlDataAdapter ad = new SqlDataAdapter("select * from tblEnroll  Where Id=" + Id + "", MyConnection);
                DataSet ds = new DataSet();
                ad.Fill(ds, "s");
                dr = ds.Tables[0];
            }
            if (dr.Rows.Count>0)
            {
                enrollNumber =int.Parse(dr.Rows[0]["EnrollNumber"].ToString());
                // Array.Copy throws if FPData1 holds fewer than ENROLL_DATA_SIZE bytes and throws
                // on a DBNull cast, so only complete templates reach the device.
                Array.Copy((byte[])dr.Rows[0]["FPData1"], byData, SFC3KCSharpSample.Constants.ENROLL_DATA_SIZE);
                // The device reads the template through the pinned address while byData is still
                // pinned.
                bret = sfc3k.SFC3KPCDLL.SetEnrollData(Zaltezo._7.Program.gMachineNumber, enrollNumber, gch.AddrOfPinnedObject());
                // The current ack timeout is saved so it can be put back after FinishQuickEnroll,
                // which runs with the larger 150000 setting.
                nAckTimeOut = sfc3k.SFC3KPCDLL.GetAckTimeOut(Zaltezo._7.Program.gMachineNumber);
                sfc3k.SFC3KPCDLL.SetAckTimeOut(Zaltezo._7.Program.gMachineNumber, 150000);
                bufParam = Zaltezo._7.Program.GetXmlHeader("FinishQuickEnroll");
                // FinishQuickEnroll must follow SetEnrollData so that the enrollment opened by
                // StartQuickEnroll is completed.
                bret = sfc3k.SFC3KPCDLL.GeneralOperationXML(Zaltezo._7.Program.gMachineNumber, ref bufParam);
                // The saved timeout is restored right after the finish step, so later device calls
                // use the old value again.
                sfc3k.SFC3KPCDLL.SetAckTimeOut(Zaltezo._7.Program.gMachineNumber, nAckTimeOut);
                // The handle is freed only after both device calls that use the buffer have
                // returned.
                gch.Free();
                // iTmpCount is never incremented in this method, so the message and the form title
                // show a count of 0.
                lblMessage.Text = "EMachine = " + Convert.ToString(Zaltezo._7.Program.gMachineNumber) + ", ID = " + string.Format("{0:D5}", enrollNumber) + ", Count = " + iTmpCount;
                this.Text = System.Convert.ToString(iTmpCount);
                Application.DoEvents();
                
                
                
                
                strTemp = this.Text;
                this.Cursor = Cursors.Default;
            }
            // Reached after a row is sent and also when no row matched, so the text alone does not
            // confirm a write.
            lblMessage.Text = "SetAllUserData OK";
            Application.DoEvents();
            }
            catch (Exception)
            {
            }
            
            

        }

    }
}
