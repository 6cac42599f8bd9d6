/*
 * Two downloads copy enrollment records from an attendance device into the tblEnroll table, using
 * either MS Access or SQL Server as Database.dbtype selects. DownloadFace_Card71F goes through the
 * axLFWAttend1 control: it disables the device, walks the user list, stores each record's string
 * data and then fills dataGridView1 from tblEnroll. GetAllEnrollDataFkSB goes through the static
 * sbxpc.SBXPCDLL API for Program.gMachineNumber. It pins gTemplngEnrollData for the native read,
 * packs each template into bytes, creates any missing Mst_Employee rows from a template employee,
 * and stores each record. Both paths must call ReadAllUserID before looping over GetAllUserID.
 * Both share the form fields fstrEnrollData, gbytEnrollData, gbyt1, glngEnrollPData and the label
 * lblMessage.
 */
using System;

using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using System.Windows.Forms;

using System.Runtime.InteropServices;

using AxLFWAttendLib;
using System.Data.Odbc;
using DoNetDrive.Protocol.Fingerprint.Test;
using Zaltezo._7;
namespace RaltaTor
{
    public partial class HardwareManagement1 :frmNodeForm
    {
        /// <summary>
        /// Runs a whole download cycle: it disables the device and loads the user list, then reads
        /// each user's data and saves it. Afterwards it rebinds the grid to every tblEnroll row for
        /// the current branch, shows an OK or error message and re-enables the device and button.
        /// The variable ret carries the last device return code to the final message.
        /// </summary>
        private void DownloadFace_Card71F()
        {
            int idwEnrollNumber=0;
            string idwWiegand;
            int idwFingerIndex = 0;
            int idwPrivilege=0;
            int idwManageEnroll= 0;
            // Disabling the button keeps a second download from starting while this one is
            // running.
            cmdGetAllEnrollData.Enabled = false;
            string strResult = "";




            lblMessage.Text = "Working...";

            // The device is disabled for the duration of the read, and any return other than 1 is
            // treated as failure; the early return restores only the button because the device was
            // never disabled.
            int ret = axLFWAttend1.EnableDevice(0);
            if (ret != 1)
            {
                lblMessage.Text = "No Device";
                cmdGetAllEnrollData.Enabled = true;

                return;
            }



            // Loads the device's user list for the GetAllUserID loop below; on failure the device
            // is enabled again before returning, since it was disabled just above.
            ret = axLFWAttend1.ReadAllUserID();
            if (ret != 1)
            {
                lblMessage.Text = ReturnResultPrint(ret);
                axLFWAttend1.EnableDevice(1);
                cmdGetAllEnrollData.Enabled = true;
                return;

            }

            // fbGetState stays true while the loop runs and is cleared after the grid is rebound.
            fbGetState = true;


            while (true)
            {

                // Both ref buffers are reset to blank strings on every pass, so each
                // GetEnrollDataWithString call starts from a buffer of DATASIZE spaces rather than
                // the previous user's data.
                fstrEnrollData = new string(' ', DATASIZE);
                idwWiegand = new string(' ', 256);


                // A return other than 1 ends the loop. A return of -7 is rewritten to 1, so that
                // ending reports "GetAllEnrollData OK". Any other code reaches the final message
                // through ReturnResultPrint.
                ret = axLFWAttend1.GetAllUserID(ref idwEnrollNumber, ref idwFingerIndex, ref idwPrivilege, ref idwManageEnroll);
                if (ret != 1)
                {
                    if (ret == -7)
                        ret = 1;
                    break;
                }

                // A failure here also leaves the loop, and ret keeps the error code for the final
                // message.
                ret = axLFWAttend1.GetEnrollDataWithString(idwEnrollNumber, idwFingerIndex, ref fstrEnrollData);
                if (ret != 1)
                    break;


                // Only records with finger index 12 are trimmed; all other indexes are stored with
                // the buffer's padding intact.
                if (idwFingerIndex == 12)
                {
                    idwWiegand = idwWiegand.Trim();
                    fstrEnrollData = fstrEnrollData.Trim();
                }


                if (Database.dbtype == "MS ACCESS")
                {
                    // The delete is keyed by branch, machine and enroll number only, not by finger
                    // index, so each pass removes every stored row for that enroll number before
                    // inserting the current one.
                    AccessDataBase.InsertData("Delete From  tblEnroll Where BranchId=" + branchid + " and  EMachineNumber=" + cbomno.Text.Trim() + " and EnrollNumber=" + idwEnrollNumber + "" ?? "");
                    using (System.Data.OleDb.OleDbConnection conFace = new System.Data.OleDb.OleDbConnection(Database._WF_APPLICATION))
                    {
                        conFace.Open();
                        // Machine number, enroll number, finger index and privilege are spliced
                        // into the text; only the enroll data string goes in as a parameter. The
                        // privilege value fills both Privilige and pwd.
                        System.Data.OleDb.OleDbCommand qurFace = new System.Data.OleDb.OleDbCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData2,BranchId) Values(" + cbomno.Text.Trim() + "," + idwEnrollNumber + "," + idwFingerIndex + "," + idwPrivilege + "," + idwPrivilege + ",@FPData2," + branchid + ")", conFace);
                        qurFace.Parameters.Add(new System.Data.OleDb.OleDbParameter("@FPData2", fstrEnrollData) { });
                        qurFace.ExecuteNonQuery();
                    }
                }
                else
                {
                    // The SQL Server path runs the same delete as the Access branch and then
                    // inserts on its own connection, opened and closed once per record.
                    Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll Where BranchId=" + branchid + " and  EMachineNumber=" + cbomno.Text.Trim() + " and EnrollNumber=" + idwEnrollNumber + "" ?? "");
                    SqlConnection con1;
                    con1 = new SqlConnection(Database._WF_APPLICATION);

                    con1.Open();

                    // Here the machine number and branch id are parameters too, alongside the
                    // enroll data string.
                    SqlCommand qur1 = new SqlCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData2,BranchId) Values(@EMachineNumber," + idwEnrollNumber + "," + idwFingerIndex + "," + idwPrivilege + "," + idwPrivilege + ",@FPData2,@BranchId)", con1);

                    qur1.Parameters.Add(new SqlParameter("@EMachineNumber", cbomno.Text.Trim()) { });
                    qur1.Parameters.Add(new SqlParameter("@FPData2", fstrEnrollData) { });
                    qur1.Parameters.Add(new SqlParameter("@BranchId", branchid) { });
                    qur1.ExecuteReader();
                    con1.Close();
                }


                // The "0000#" format pads to at least four digits, for example 42 becomes "00042"
                // and 0 becomes "0000".
                lblMessage.Text = idwEnrollNumber.ToString("0000#");
            }


            System.Data.DataTable dt;



            // The grid is reloaded from the database whether the loop ended normally or on an
            // error, so it shows whatever rows were saved up to that point.
            if (Database.dbtype == "MS ACCESS")
            {

                // On Access the Select column is taken from the boolVal table; on SQL Server it is
                // a constant false bit, so every row's checkbox starts unchecked.
                dt = AccessDataBase.GetDataTable(" select ID,(select bol_val from boolVal) as [Select],EnrollNumber,Privilige,pwd,EnrollName from tblEnroll where BranchId=" + branchid + "  Order By Id");
            }
            else
            {
                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select ID,cast(0 as bit) as [Select],EnrollNumber,Privilige,pwd,EnrollName from tblEnroll where BranchId=" + branchid + "  Order By Id"); 

                 
            }

                dataGridView1.DataSource = dt;
            // Column 0 is ID, which stays bound for the grid but is hidden from the user.
            dataGridView1.Columns[0].Visible = false;
            fbGetState = false;
            lblMessage.Text = strResult;

            // ret is 1 when the loop ended normally, including the -7 case rewritten above.
            if (ret == 1)
                lblMessage.Text = "GetAllEnrollData OK";
            else
                lblMessage.Text = "GetAllEnrollData Error : " + ReturnResultPrint(ret);
            axLFWAttend1.EnableDevice(1);
            cmdGetAllEnrollData.Enabled = true;
        }

        #region Functions

        /// <summary>
        /// Returns the text between the first occurrence of FirstString and the first occurrence of
        /// LastString. For Text "a[xy]b", First "[" and Last "]", Pos1 = 1 + 1 = 2, Pos2 = 4, and
        /// Substring(2, 2) gives "xy". LastString is searched from the start of Text, not after
        /// FirstString.
        /// </summary>
        public string Between1(string Text, string FirstString, string LastString)
        {

            string STR = Text;
            string FirstString1 = FirstString;
            string LastString1 = LastString;

            string FinalString;
            int Pos1 = STR.IndexOf(FirstString) + FirstString.Length;
            int Pos2 = STR.IndexOf(LastString);
            FinalString = STR.Substring(Pos1, Pos2 - Pos1);
            return FinalString;
        }
        /// <summary>
        /// The method is static and uses no form state, so callers can use it without an instance;
        /// callers must handle a null result.
        /// </summary>
        public static Image ByteArrayToImage(byte[] bArray)
        {
            // vailidate input
            if (bArray == null)
                return null;
            Image newImage;
            // wrap returned image in using statement to dispose of MemoryStream
            // image data is loaded into memory and MemoryStream can be safely
            // disposed.
            try
            {
                using (MemoryStream ms = new MemoryStream(bArray, 0, bArray.Length))
                {
                    // Write to memory stream
                    ms.Write(bArray, 0, bArray.Length);
                    // create image from stream (as new image - pretty important)
                    newImage = Image.FromStream(ms, true);
                }
            }
            // return null if data is invalid or not an image
            catch (Exception)
            {
                newImage = null;
            }
            return newImage;
        }
        /// <summary>
        /// Download enroll data
        /// </summary>

        private void GetAllEnrollDataFkSB()
        {
            // For each user the device lists, fetches the enroll data and converts it according to
            // BackupNumber. It makes sure an employee row with the matching card number exists,
            // then replaces that enroll and backup number's row in tblEnroll. The loop ends when
            // GetAllUserID returns false, when a GetEnrollData1 call fails, or when a tblEnroll
            // write throws.
            int Enroll = 0;
            int MachineNumber = 0;
            int BackupNumber = 0;
            int Privilege = 0;
            int EnableFlag = 0;
            Boolean bFlag;
            string dwPassword = "1";
            int idwError = 0;
            string Result = "";
            int idwbit;
            string emp = "";
            String dw;


            lblMessage.Text = "Working...";
            // DoEvents lets the "Working..." text paint before the blocking device calls start.
            System.Windows.Forms.Application.DoEvents();
           

            // On failure the method returns before the cursor change and before EnableDevice(1) at
            // the end.
            bFlag = sbxpc.SBXPCDLL.ReadAllUserID(Zaltezo._7.Program.gMachineNumber);
            if ((bFlag))
            {
            }
            else
            {

                listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " ReadAllUserID Fail");
                lblMessage.Text = "ReadAllUserID Download fail.";

                return;
            }
            bFlag = true;

            this.Cursor = Cursors.WaitCursor;

            Boolean downloadOk;
            downloadOk = false;
            while (true)
            {
                try
                {
                    // The MachineNumber out value is later written to tblEnroll as EMachineNumber.
                    bFlag = sbxpc.SBXPCDLL.GetAllUserID(Zaltezo._7.Program.gMachineNumber, out Enroll, out MachineNumber, out BackupNumber, out Privilege, out EnableFlag);
                    if((bFlag)==false)
                    {
                        break;
                    }

                    // downloadOk turns true once a record is read and false on a failed fetch or
                    // write. If the very first GetAllUserID call fails, it stays false and the
                    // message shows an empty Result with error code 0.
                    downloadOk =true;

                    // From here on, backup number 10 is treated as 15, both in the GetEnrollData1
                    // call and in the FingerNumber stored.
                    if (BackupNumber == 10) BackupNumber = 15;
                    
                    
                    // The array is pinned so the native call can write the template straight into
                    // gTemplngEnrollData through ptr; the handle is kept in the field gh.
                    gh = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);

                    IntPtr ptr = gh.AddrOfPinnedObject();

                    int data_ptr = ptr.ToInt32();


                    listBox1.Items.Add("Device No-" + cbomno.Text.Trim() + "-Enroll-" + Enroll.ToString() + "-BackupNo-" + BackupNumber.ToString() + "-Download done");

                    // For backup numbers above 49 nothing is fetched, and bFlag still holds true
                    // from GetAllUserID, so the record goes on with the buffers left by the
                    // previous user.
                    if (BackupNumber <= 49)
                    {
                        bFlag = sbxpc.SBXPCDLL.GetEnrollData1(Zaltezo._7.Program.gMachineNumber, Enroll, BackupNumber, out Privilege, ptr, out glngEnrollPData);

                    }

                    // A failed fetch reads the device's last error code, shows it and stops the
                    // whole download, not just this record.
                    if (bFlag == false)
                    {
                        downloadOk = false;
                        Result = "GetEnrollData";
                        sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out idwError);
                        lblMessage.Text = util.ErrorPrint(idwError);
                        this.Cursor = Cursors.Default;
                        break;
                    }


                    string DevicecardNumber = MachineNumber.ToString();

                    dw = BackupNumber.ToString();


                    if (BackupNumber == 10)
                    {
                        dw = glngEnrollPData.ToString();
                    }
                    else if (BackupNumber == 15)
                    {
                        // The number is taken apart one base-16 digit at a time, least significant
                        // first, and each digit minus one is appended. For example 33 (0x21) gives
                        // 0 and then 1, so dw is "01". A zero digit appends "-1". The loop also
                        // leaves the shared field glngEnrollPData at 0.
                        dwPassword = glngEnrollPData.ToString();

                        dw = "";
                        while (glngEnrollPData > 0)
                        {
                            idwbit = (glngEnrollPData % 16) - 1;
                            dw += Convert.ToString(idwbit);
                            glngEnrollPData = glngEnrollPData / 16;

                        }
                    }

                    else if (BackupNumber == 11)
                    {
                        // The raw number becomes pwd; a value of 0 is not stored later.
                        dw = glngEnrollPData.ToString();
                    }

                    else if (BackupNumber == 17)
                    {
                        // Each int becomes 5 bytes: a flag that is 1 for non-negative values and 0
                        // otherwise, then the magnitude in big-endian order. For example -300
                        // gives 0,0,0,1,44, because 300/256 is 1 and 300%256 is 44. int.MinValue
                        // is stored as flag 0 with magnitude 0, since its negation does not fit in
                        // an int. The array is rewritten in place as it goes.
                        dw = "0";
                        for (int i = 0; i < DATASIZE_FACE; i++)
                        {
                            gbytEnrollData[i * 5] = 1;
                            if (gTemplngEnrollData[i] == int.MinValue)
                            {
                                gbytEnrollData[i * 5] = 0;
                                gTemplngEnrollData[i] = 0;
                            }
                            else if (gTemplngEnrollData[i] < 0)
                            {
                                gbytEnrollData[i * 5] = 0;
                                gTemplngEnrollData[i] = -gTemplngEnrollData[i];
                            }
                            gbytEnrollData[i * 5 + 1] = (byte)(gTemplngEnrollData[i] / 65536 / 256);
                            gbytEnrollData[i * 5 + 2] = (byte)(gTemplngEnrollData[i] / 65536 % 256);
                            gbytEnrollData[i * 5 + 3] = (byte)(gTemplngEnrollData[i] / 256 % 256);
                            gbytEnrollData[i * 5 + 4] = (byte)(gTemplngEnrollData[i] % 256);
                        }
                        // Copying into a new array gives gbyt1 exactly DATASIZE_FACE*5 bytes,
                        // whatever the length of gbytEnrollData; hex holds the same bytes as
                        // dash-separated pairs such as "00-00-00-01-2C".
                        byte[] aa = new byte[DATASIZE_FACE * 5];

                        for (int i = 0; i < DATASIZE_FACE * 5; i++)
                            aa[i] = gbytEnrollData[i];

                        gbyt1 = aa;

                        hex = BitConverter.ToString(aa);
                    }
                    else
                    {
                        dw = "0";
                        try
                        {
                            // Same 5-byte encoding over DATASIZE values. Any exception is caught
                            // and discarded, so gbyt1 and hex then keep the previous record's
                            // values.
                            for (int i = 0; i < DATASIZE; i++)
                            {
                                gbytEnrollData[i * 5] = 1;
                                if (gTemplngEnrollData[i] == int.MinValue)
                                {
                                    gbytEnrollData[i * 5] = 0;
                                    gTemplngEnrollData[i] = 0;
                                }
                                else if (gTemplngEnrollData[i] < 0)
                                {
                                    gbytEnrollData[i * 5] = 0;
                                    gTemplngEnrollData[i] = -gTemplngEnrollData[i];
                                }
                                gbytEnrollData[i * 5 + 1] = (byte)(gTemplngEnrollData[i] / 65536 / 256);
                                gbytEnrollData[i * 5 + 2] = (byte)(gTemplngEnrollData[i] / 65536 % 256);
                                gbytEnrollData[i * 5 + 3] = (byte)(gTemplngEnrollData[i] / 256 % 256);
                                gbytEnrollData[i * 5 + 4] = (byte)(gTemplngEnrollData[i] % 256);
                            }
                            byte[] aa = new byte[DATASIZE * 5];

                            for (int i = 0; i < DATASIZE * 5; i++)
                                aa[i] = gbytEnrollData[i];

                            gbyt1 = aa;

                            hex = BitConverter.ToString(aa);
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    // The edit controls end up showing the last record processed.
                    txtEnrollNumber.Text = Convert.ToString(Enroll);
                    cmbBackupNumber.Text = Convert.ToString(BackupNumber);
                    cmbPrivilege.Text = Convert.ToString(Privilege);

                    // Backup numbers of 49 and above skip both the employee check and the
                    // tblEnroll write.
                    if (BackupNumber < 49)

                    {

                        // dtmp, built from the enroll number by WebSocketLoader.sReplicate1 with
                        // 8, is the CardNo used both for the lookup and for any new employee.
                        string dtmp = WebSocketLoader.sReplicate1( Enroll.ToString() , 8);

                        try
                        {

                            DataTable dtv ;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                 dtv  = AccessDataBase.GetDataTable("Select CardNo from mst_employee where CardNo='" + dtmp + "'");

                            }
                            else
                            {
                                dtv = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select CardNo from mst_employee where CardNo='" + dtmp + "'");

                            }



                    // If an employee with this card number already exists, nothing is created;
                    // otherwise a new one is added, modelled on the employee with the lowest
                    // empid.
                    if (dtv.Rows.Count > 0)
                    {

                    }
                    else
                    {
                       
                                 DataTable dt2;
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    dt2 = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");                               }
                                else
                                {
                                    dt2 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                }
                    
                        // When Mst_Employee is empty there is no template row, so no employee is
                        // created.
                        if (dt2.Rows.Count > 0)
                        {
                            string abc = "";
                            sbxpc.SBXPCDLL.GetUserName1(Zaltezo._7.Program.gMachineNumber, Enroll, out abc);

                            // The device's user name is used only if it is longer than two
                            // characters; otherwise the enroll number becomes the name.
                            if (abc.Length > 2)
                            {
                                emp = abc;
                            }
                            else
                            {
                                emp = Enroll.ToString();
                            }
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        // On Access the join date and shift start date are set 400
                                        // days back, written with ToShortDateString and so in the
                                        // current culture's short date format.
                                        DateTime dt = System.DateTime.Now.AddDays(-400);
                                        string str = "INSERT INTO [Mst_Employee] ([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate],[ShiftCode],[HalfDayShiftCode],[By_User],ReginDate)     VALUES  (@EmpName  ,'','" + Enroll + "','" + Enroll.ToString().Trim() + "','" + dtmp + "'," + dt2.Rows[0]["CompanyId"].ToString() + "," + dt2.Rows[0]["Deptid"].ToString() + "," + dt2.Rows[0]["DesigId"].ToString() + "," + dt2.Rows[0]["BranchId"].ToString() + "," + dt2.Rows[0]["OTimePoliceId"].ToString() + ",'" + dt.ToShortDateString() + "'," + dt2.Rows[0]["ShiftId"].ToString() + ",'" + dt2.Rows[0]["ShiftType"].ToString() + "',  '' ,'False',  '" + dt2.Rows[0]["Auto_Shifts"].ToString() + "','" + dt2.Rows[0]["FirstOffDay"].ToString() + "','" + dt2.Rows[0]["SecondOffDayType"].ToString() + "', '" + dt2.Rows[0]["SecondOffDay"].ToString() + "'," + dt2.Rows[0]["HalfDayShiftId"].ToString() + ",'" + dt2.Rows[0]["SecondWeekOffDays"].ToString() + "'," + dt2.Rows[0]["ShiftRemaindays"].ToString() + "," + dt2.Rows[0]["CDays"].ToString() + ",   '" + dt.ToShortDateString() + "','" + dt2.Rows[0]["ShiftCode"].ToString() + "',  '" + dt2.Rows[0]["HalfDayShiftCode"].ToString() + "'," + dt2.Rows[0]["By_User"].ToString() + ",'')"
                   
                  ;

                                        using (System.Data.OleDb.OleDbConnection conEmp = new System.Data.OleDb.OleDbConnection(Database._WF_APPLICATION))
                                        {
                                            conEmp.Open();
                                            System.Data.OleDb.OleDbCommand cmdEmp = new System.Data.OleDb.OleDbCommand(str, conEmp);
                                            cmdEmp.Parameters.Add(new System.Data.OleDb.OleDbParameter("@EmpName", emp) { });
                                            cmdEmp.ExecuteNonQuery();
                                        }
                                    }
                                    else
                                    {
                                        // On SQL Server DateofJoin is built with the custom format
                                        // "01/01/yyyy", where 0 and 1 are copied literally, each
                                        // "/" becomes the culture's date separator and yyyy the
                                        // current year. Only company, department, designation,
                                        // branch, overtime policy and shift id come from the
                                        // template.
                                        String str = "INSERT INTO [dbo].[Mst_Employee]([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType],[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] ,[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] ,[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])     VALUES     (@EmpName,'','" + Enroll + "','" + Enroll + "','" + dtmp + "'," + dt2.Rows[0]["CompanyId"].ToString() + "," + dt2.Rows[0]["Deptid"].ToString() + "," + dt2.Rows[0]["DesigId"].ToString() + "," + dt2.Rows[0]["BranchId"].ToString() + "," + dt2.Rows[0]["OTimePoliceId"].ToString() + ",'" + System.DateTime.Now.ToString("01/01/yyyy") + "','','','" + dt2.Rows[0]["ShiftId"].ToString() + "','','',0,'','','','',1,'',1,1,getdate(),'','','',1,getdate(),1,'','','','','',1,'',1,'')";
                                        using (SqlConnection conEmp = new SqlConnection(Database._WF_APPLICATION))
                                        {
                                            conEmp.Open();
                                            SqlCommand cmdEmp = new SqlCommand(str, conEmp);
                                            cmdEmp.Parameters.Add(new SqlParameter("@EmpName", emp) { });
                                            cmdEmp.ExecuteNonQuery();
                                        }

                                        str = "";
                                        // The remaining shift settings are copied from the
                                        // template in a second statement. It targets the highest
                                        // empid, which is the row just inserted only if nothing
                                        // else has inserted an employee in between.
                                        Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee  Set  shiftType ='" + dt2.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dt2.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dt2.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dt2.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dt2.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dt2.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dt2.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dt2.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)");
                                    }
                        }
                    }
                                    }
                        catch (Exception ex)
                        {

                        }
                      
                       


                        // Any failure in the employee lookup or insert above is swallowed, so the
                        // tblEnroll write below still runs for this record.
                        try
                        {
                            // Records with backup number 15 or 11 keep only their converted number
                            // in pwd, with no template data; int.Parse runs only for 11 because of
                            // the short-circuit.
                            if (BackupNumber == 15 || BackupNumber == 11)
                            {
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    if (BackupNumber == 11 && (int.Parse(dw) == 0))
                                    {
                                    }
                                    else
                                    {
                                        // Rows are replaced by enroll number and finger number,
                                        // without regard to machine or branch.
                                        AccessDataBase.InsertData("Delete From  tblEnroll  where  EnrollNumber=" + Enroll + " and  FingerNumber =" + BackupNumber + "" ?? "");
                                        AccessDataBase.InsertData("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,BranchId) Values(" + DevicecardNumber + "," + Enroll + "," + BackupNumber + "," + Privilege + "," + dw + "," + branchid + ")");
                                    }
                                }
                                else
                                {
                                    if (BackupNumber == 11 && (int.Parse(dw) == 0))
                                    {
                                    }
                                    else
                                    {
                                        Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll  where  EnrollNumber=" + Enroll + " and  FingerNumber =" + BackupNumber + "" ?? "");
                                        Database.ExecuteText(Database._WF_APPLICATION, "Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd) Values(" + DevicecardNumber + "," + Enroll + "," + BackupNumber + "," + Privilege + "," + dw + ")");
                                    }
                                }
                            }
                            else
                            {
                                // Every other backup number stores the packed bytes in gbyt1 as
                                // FPData1, with dw "0" as pwd.
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    AccessDataBase.InsertData("Delete From  tblEnroll  where  EnrollNumber=" + Enroll + " and  FingerNumber =" + BackupNumber + "" ?? "");
                                   
                                   
                                    System.Data.OleDb.OleDbConnection con1 = new System.Data.OleDb.OleDbConnection(Database._WF_APPLICATION);
                                    if (con1.State == System.Data.ConnectionState.Open) con1.Close();
                                    con1.Open();
                                    System.Data.OleDb.OleDbCommand qur = new System.Data.OleDb.OleDbCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + DevicecardNumber + "," + Enroll + "," + BackupNumber + "," + Privilege + "," + dw + ",@FPData1)", con1);
                                    qur.Parameters.Add(new System.Data.OleDb.OleDbParameter("@FPData1", gbyt1) { });
                                    qur.ExecuteNonQuery();
                                    con1.Close();
                                }
                                else
                                {
                                    SqlConnection con1;
                                    con1 = new SqlConnection(Database._WF_APPLICATION);
                                    if (con1.State == ConnectionState.Open) con1.Close();
                                    con1.Open();

                                    Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll  where  EnrollNumber=" + Enroll + " and  FingerNumber =" + BackupNumber + "" ?? "");


                                       
                                    SqlCommand qur1 = new SqlCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + DevicecardNumber + "," + Enroll + "," + BackupNumber + "," + Privilege + "," + dw + ",@FPData1)", con1);
                                    qur1.Parameters.Add(new SqlParameter("@FPData1", gbyt1) { });
                                    qur1.ExecuteReader();
                                    con1.Close();
                                }
                                }

                            // DoEvents keeps the list box and labels repainting between records.
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            // A failed write ends the whole download and puts the exception text
                            // in front of the final message.
                            downloadOk = false;
                            Result = ex.Message;
                            break;
                        }
                    }


                }
                catch (Exception ex)
                {
                }
            }
            // The cursor is reset after the loop whichever way it ended; the failed-fetch path
            // above also reset it before breaking.
            this.Cursor = Cursors.Default;



            if (downloadOk)
            {
                // The success text is chosen by Database.language, with Simplified and Traditional
                // Chinese variants and English for any other value.
                if (Database.language.ToString() == "Simplified Chinese")
                {
                    lblMessage.Text = "获取所有用户 ID 确定";
                }
                else if (Database.language.ToString() == "Traditional Chinese")
                {
                    lblMessage.Text = "獲取所有用戶 ID 確定";
                }
                else
                {
                    lblMessage.Text = "GetAllUserID OK";
                }
            }
            else lblMessage.Text = Result + ":" + util.ErrorPrint(idwError);

            Application.DoEvents();

            // Re-enables the device after any exit from the loop; the early return after
            // ReadAllUserID fails does not reach this call.
            sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
        }

        #endregion
    }
}
