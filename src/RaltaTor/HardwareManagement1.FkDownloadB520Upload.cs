/*
 * Moves enrollment records between fingerprint terminals and the employee database, which is
 * Access or SQL Server depending on Database.dbtype. DownloadFace_maiPronew passes 0 to
 * DashBoardZK.FK_EnableDevice and walks every user ID on the device. For each record it replaces
 * the matching tblEnroll row and, when no employee has the padded card number, creates one from
 * the lowest-empid template row. uploadB520EnrollData goes the other way for one row id: it builds
 * an SyUserInfoExt from the stored fingerprints, card number and password, sends it through
 * SyFunctions, then closes the port. Both methods report through lblMessage, and fields such as
 * fstrEnrollData, mbytCurEnrollData and mnCurPassword carry each record from the device calls into
 * the database writes.
 */
using DoNetDrive.Protocol.Fingerprint.Test;
using Zaltezo._7;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        /// <summary>
        /// DashBoardZK calls return 1 for success. An exception thrown outside the per-record try
        /// lands in the empty outer catch, which skips the final FK_EnableDevice(…, 1) call and the
        /// button re-enable.
        /// </summary>
        private void DownloadFace_maiPronew()
          {
              try
              {
                  // FK_GetAllUserID fills these by ref on every pass, and FK_GetEnrollData then
                  // overwrites nPrivilege for the same record.
                  int nMachineNumber = 0, nPrivilege = 0, nEnrollNumber = 0, nFingerNumber = 0;
                  string query = "", quers = "";
                  // Starts at 1 and holds no failure until a record fails. It then keeps the code
                  // of the most recent failing record, or -1 for an exception.
                  int recordResult = 1;
                  // With the button disabled, a second download can't start while the loop runs.
                  // Each exit path that ends normally turns it back on.
                  cmdGetAllEnrollData.Enabled = false;
                  string s = "";

                  lblMessage.Text = "Working...";
                  // A result other than 1 means the device could not be locked for reading. The
                  // loop body always returns, so the while works as a single check.
                  int result = DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 0);
                  while (result != 1)
                  {
                      lblMessage.Text =  "No Device";
                      cmdGetAllEnrollData.Enabled = true;
                      return;
                  }
                  // FK_ReadAllUserID loads the user list that FK_GetAllUserID then steps through.
                  // On failure the device is unlocked again before returning.
                  result = DashBoardZK.FK_ReadAllUserID(DashBoardZK.gnCommHandleIndex);
                  if (result != 1)
                  {
                     
                      lblMessage.Text = ReturnResultPrint(result);
                      DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 1);
                      cmdGetAllEnrollData.Enabled = true;
                      return;
                  }
                  // fbGetState is true only while the enumeration loop below runs and is reset
                  // right after it.
                  fbGetState = true;
                  
                  while (true)
                  {
                      try
                      {
                          // The buffer is refilled with spaces on every record. Only FingerNumber
                          // 10 and 12 trim it. Those records, and any buffer longer than 1
                          // character, lead to a database write.
                          fstrEnrollData = new string(' ', DATASIZE);
                          string sDispMessage = new string(' ', 256);
                          // Each call yields the next enroll and finger pair. Any result other
                          // than 1 ends the loop, and -7 is rewritten to 1 so that this ending
                          // counts as success.
                          result = DashBoardZK.FK_GetAllUserID(DashBoardZK.gnCommHandleIndex, ref nEnrollNumber, ref nFingerNumber, ref nPrivilege, ref nMachineNumber);
                          
                          if (result != 1)
                          {
                              if (result == -7)
                                  result = 1;
                              break;
                          }
                          // FK_GetEnrollData fetches the record into mbytCurEnrollData and
                          // mnCurPassword. On failure the code is kept in recordResult and
                          // continue moves on to the next user, so one bad record does not stop
                          // the download.
                          result = DashBoardZK.FK_GetEnrollData(DashBoardZK.gnCommHandleIndex, nEnrollNumber, nFingerNumber, ref nPrivilege, mbytCurEnrollData, ref mnCurPassword);
                          if (result != 1)
                          {
                              recordResult = result;
                              continue;
                          }

                          if (nFingerNumber == 12)
                          {
                              sDispMessage = sDispMessage.Trim();
                              fstrEnrollData = fstrEnrollData.Trim();
                          }
                          string pwdd = "" ;
                          if (nFingerNumber == 10)
                          {
                              sDispMessage = sDispMessage.Trim();
                              fstrEnrollData = fstrEnrollData.Trim();
                               pwdd = mnCurPassword.ToString();
                          }
                          if (fstrEnrollData.Length > 1 || nFingerNumber == 10 || nFingerNumber == 12)
                          {
                              if (Database.dbtype == Convert.ToString("MS ACCESS"))
                              {
                                  byte[] byt = System.Text.Encoding.Unicode.GetBytes(fstrEnrollData);
                                  // Deleting before inserting replaces any earlier row for the
                                  // same EnrollNumber and FingerNumber, so repeated downloads
                                  // don't pile up duplicate rows.
                                  AccessDataBase.InsertData("Delete From  tblEnroll  where  EnrollNumber=" + nEnrollNumber.ToString().Trim() + "  and  FingerNumber=" + nFingerNumber.ToString()+"" ?? "");
                                  
                                  OleDbConnection cn2 = new OleDbConnection(Database._WF_APPLICATION);
                                  cn2.Open();
                                  // EMachineNumber comes from the cbomno text and FPData1 from the
                                  // raw byte buffer, both as parameters. pwd stores mnCurPassword
                                  // for every finger number, not only 10, and the insert runs
                                  // through SelectCommand.ExecuteReader.
                                  System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(@EMachineNumber," + nEnrollNumber + "," + nFingerNumber + "," + Convert.ToString(nPrivilege) + "," + mnCurPassword.ToString() + ",@FPData1)", cn2);
                                  da.SelectCommand.Parameters.Add(new OleDbParameter("@EMachineNumber", cbomno.Text.Trim()));
                                  da.SelectCommand.Parameters.Add(new OleDbParameter("@FPData1", mbytCurEnrollData));
                                  da.SelectCommand.ExecuteReader();
                                  cn2.Close();
                                 
                              }
                              else
                              {
                                  // This is the SQL Server counterpart of the Access branch: same
                                  // delete and insert with the same columns, with
                                  // Database.ExecuteText for the delete.
                                  Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll  where  EnrollNumber=" + nEnrollNumber.ToString().Trim() + "  and  FingerNumber=" + nFingerNumber.ToString() + ""?? "");
                                  SqlConnection cn6 = new SqlConnection(Database._WF_APPLICATION);
                                  cn6.Open();
                                  System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(@EMachineNumber," + nEnrollNumber + "," + nFingerNumber + "," + Convert.ToString(nPrivilege) + "," + mnCurPassword.ToString() + ",@FPData1)", cn6);
                                  da.SelectCommand.Parameters.Add(new SqlParameter("@EMachineNumber", cbomno.Text.Trim()));
                                  da.SelectCommand.Parameters.Add(new SqlParameter("@FPData1", mbytCurEnrollData));
                                  da.SelectCommand.ExecuteReader();
                                  cn6.Close();
                              }
                              // Pumps the message queue once per stored record so the form stays
                              // responsive during a long download.
                              Application.DoEvents();

                              // The enroll number passed through WebSocketLoader.sReplicate1 with
                              // 8 is the key matched against mst_employee.CardNo, and it is stored
                              // as CardNo when an employee is created.
                              string cardno1 = WebSocketLoader.sReplicate1(nEnrollNumber.ToString(), 8);
                              // Any error in the lookup or the employee creation is swallowed
                              // here. The tblEnroll row already written stays in place, and
                              // recordResult is not changed.
                              try
                              {
                                  DataTable dts;

                                  if (Database.dbtype == Convert.ToString("MS ACCESS"))
                                  {
                                      dts = AccessDataBase.GetDataTable("Select * from mst_employee where CardNo='" + cardno1 + "'");
                                  }
                                  else
                                  {
                                      dts = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select empcode,empname from mst_employee where CardNo='" + cardno1 + "'");
                                  }
                                  // An existing employee with this card number needs no further
                                  // work.
                                  if (dts.Rows.Count > 0)
                                  {
                                  }
                                  else
                                  {
                                      DataTable dt3;
                                      if (Database.dbtype == Convert.ToString("MS ACCESS"))
                                      {
                                          // The row with the lowest empid serves as the template
                                          // for department, shift and policy values. If
                                          // mst_employee is empty, no employee is created.
                                          dt3 = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                      }
                                      else
                                      {
                                          dt3 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                                      }
                                      if (dt3.Rows.Count > 0)
                                      {
                                          // The enroll number is also used as EmpName, EmpCode and
                                          // pwd of the new employee.
                                          query = nEnrollNumber.ToString();

                                          if (Database.dbtype == Convert.ToString("MS ACCESS"))
                                          {
                                              // DateofJoin and ShiftStartDate are set 400 days
                                              // before now, formatted by ToShortDateString in the
                                              // current culture.
                                              DateTime dtd = DateTime.Now.AddDays(-400);
                                              string quer = "INSERT INTO [Mst_Employee] ([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ShiftId],[ShiftType],[ShiftPatternId],[IsAutoShift],[Auto_Shifts],[FirstOffDay],[SecondOffDayType],[SecondOffDay],[HalfDayShiftId],[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate],[ShiftCode],[HalfDayShiftCode],[By_User],ReginDate)     VALUES  ('" + query + "'  ,'','" + nEnrollNumber + "','" + nEnrollNumber.ToString().Trim() + "','" + cardno1 + "'," + dt3.Rows[0]["CompanyId"].ToString() + "," + dt3.Rows[0]["Deptid"].ToString() + "," + dt3.Rows[0]["DesigId"].ToString() + "," + dt3.Rows[0]["BranchId"].ToString() + "," + dt3.Rows[0]["OTimePoliceId"].ToString() + ",'" + dtd.ToShortDateString() + "'," + dt3.Rows[0]["ShiftId"].ToString() + ",'" + dt3.Rows[0]["ShiftType"].ToString() + "',  '' ,'False',  '" + dt3.Rows[0]["Auto_Shifts"].ToString() + "','" + dt3.Rows[0]["FirstOffDay"].ToString() + "','" + dt3.Rows[0]["SecondOffDayType"].ToString() + "', '" + dt3.Rows[0]["SecondOffDay"].ToString() + "'," + dt3.Rows[0]["HalfDayShiftId"].ToString() + ",'" + dt3.Rows[0]["SecondWeekOffDays"].ToString() + "'," + dt3.Rows[0]["ShiftRemaindays"].ToString() + "," + dt3.Rows[0]["CDays"].ToString() + ",   '" + dtd.ToShortDateString() + "','" + dt3.Rows[0]["ShiftCode"].ToString() + "',  '" + dt3.Rows[0]["HalfDayShiftCode"].ToString() + "'," + dt3.Rows[0]["By_User"].ToString() + ",'')";

                                              AccessDataBase.InsertData(quer);
                                          }
                                          else
                                          {
                                              // This insert copies fewer template columns than the
                                              // Access one and fills the rest with constants.
                                              // DateofJoin is the first day of the current year:
                                              // "01/01/yyyy", where '/' becomes the culture's date
                                              // separator.
                                              quers = "INSERT INTO [dbo].[Mst_Employee]([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId],[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType],[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] ,[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] ,[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])     VALUES     ('" + query + "','','" + nEnrollNumber + "','" + nEnrollNumber + "','" + cardno1 + "'," + dt3.Rows[0]["CompanyId"].ToString() + "," + dt3.Rows[0]["Deptid"].ToString() + "," + dt3.Rows[0]["DesigId"].ToString() + "," + dt3.Rows[0]["BranchId"].ToString() + "," + dt3.Rows[0]["OTimePoliceId"].ToString() + ",'" + DateTime.Now.ToString("01/01/yyyy") + "','','','" + dt3.Rows[0]["ShiftId"].ToString() + "','','',0,'','','','',1,'',1,1,getdate(),'','','',1,getdate(),1,'','','','','',1,'',1,'')";

                                              Database.ExecuteText(Database._WF_APPLICATION, quers);
                                              quers = "";
                                              // The remaining shift fields are copied onto the row
                                              // with the highest empid. That row is the one just
                                              // inserted only if no other insert came in between.
                                              Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee  Set  shiftType ='" + dt3.Rows[0]["shiftType"].ToString() + "',SecondOffDayType='" + dt3.Rows[0]["SecondOffDayType"].ToString() + "',SecondOffDay='" + dt3.Rows[0]["SecondOffDay"].ToString().Trim() + "',HalfDayShiftId=" + dt3.Rows[0]["HalfDayShiftId"].ToString() + ",ShiftCode='" + dt3.Rows[0]["ShiftCode"].ToString() + "',HalfDayShiftCode='" + dt3.Rows[0]["HalfDayShiftCode"].ToString() + "',ShiftRemainDays=" + dt3.Rows[0]["ShiftRemainDays"].ToString() + ",CDays=" + dt3.Rows[0]["CDays"].ToString() + " where empid=(select max(empid) from mst_employee)"
                                                  );
                                          }
                                      }
                                  }
                              }
                              catch (Exception )
                              {

                              }
                          }
                      }
                      catch (Exception)
                      {
                          // An exception inside one record marks the run as failed with -1, but
                          // the loop goes on to the next record.
                          recordResult = -1;


                      }
                  }
                  fbGetState = false;
                  lblMessage.Text = s;

                  // Only a clean end of enumeration, including -7, with every record stored reports
                  // success; otherwise the message names the last failure.
                  if (result == 1)
                      result = recordResult;
                  if (result == 1)
                      lblMessage.Text = "GetAllEnrollData OK";
                  else
                      lblMessage.Text = "GetAllEnrollData Error : " + ReturnResultPrint(result); 
                  // Passing 1 unlocks the device again after the download.
                  DashBoardZK.FK_EnableDevice(DashBoardZK.gnCommHandleIndex, 1);
                  cmdGetAllEnrollData.Enabled = true;
              }
              catch (Exception )
              {


              }
          }

        /// <summary>
        /// With checkBox1 ticked, id is an empid and the row is made from mst_employee:
        /// FingerNumber 11, the cardno1 column as pwd, and no template. Otherwise id selects a
        /// tblEnroll row. SyFunctions calls return 0 for success, unlike DashBoardZK.
        /// </summary>
        private void uploadB520EnrollData(int id)
        {
            Zaltezo._7.SyFingerTemplate pFTemplate;
            int result = 0;
            int fingerResult = 0;
            // SPData1, SPData, SPData2 and SPPRIV are the bit fields combined into sEnrollStatus
            // below. SPPSW is passed only to CmdReg.
            byte SPData1 = 0x00;
            byte SPData2 = 0x00;
            byte SPData = 0x00;
            byte SPPSW = 0x00;
            byte SPPRIV = 0x00;
            pFTemplate = default(Zaltezo._7.SyFingerTemplate);
            DataRow row = null;
            // Both stay 0 unless a row with FingerNumber 11 or 10 supplies a value, and 0 leaves
            // the matching status flag cleared.
            int nCardNumber = 0;
            int nPassWord = 0;
            lblMessage.Text = "Working...";
            Application.DoEvents();
            DataTable dt;
            // Collects template bytes as two-digit lowercase hex, so the byte 0x0A is appended as
            // "0a".
            StringBuilder sb = new StringBuilder();
            if (checkBox1.Checked == true)
            {
                if (Database.dbtype == Convert.ToString("MS ACCESS"))
                {
                    dt = AccessDataBase.GetDataTable(" Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id+"" ?? "");
                }
                else
                {

                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Select cardno as EnrollNumber, 11 as FingerNumber,cardno1 as pwd, 0   as Privilige  , '' as fpData  from  mst_employee where empid=" + id+"" ?? "");
                }
                
            }
            else
            {
                if (Database.dbtype == Convert.ToString("MS ACCESS"))
                {
                    dt = AccessDataBase.GetDataTable("select * from tblEnroll where  id=" + id ?? "");
                }
                else
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from tblEnroll where  id=" + id ?? "");
                }
                
            }

            
                int j = 0;
            int i;
            string Name = "";
                try

            {
               DataTable ded;


                      if (Database.dbtype == Convert.ToString("MS ACCESS"))
                {
                    // Looks up the display name by the EnrollNumber passed through sReplicate with
                    // 8. An empty dt makes Rows[0] throw, and the catch leaves Name empty.
                    ded = AccessDataBase.GetDataTable("select empname from mst_employee where  cardno='" + sReplicate(dt.Rows[0]["EnrollNumber"].ToString(), 8) + "'");
                }
                else
                {
                    ded = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select empname from mst_employee where  cardno='" + sReplicate(dt.Rows[0]["EnrollNumber"].ToString(), 8) + "'");
                    
                }
                if (ded.Rows.Count > 0)
                {
                    Name = ded.Rows[0]["empname"].ToString();
                }
               else
                {
                    Name = ""; 
                }

            }
            catch (Exception)
            {}
            j = 0;
            Zaltezo._7.SyUserInfoExt pUserInfoEX;
            pUserInfoEX = default(Zaltezo._7.SyUserInfoExt);
            // An empty result ends the method here, before the cursor changes and without
            // CloseCom.
            if (dt.Rows.Count == 0)
            {
                lblMessage.Text = "database no data"; 
                return;
            }


            this.Cursor = Cursors.WaitCursor;
            // PreUserId starts equal to the first row's EnrollNumber, so the first pass always
            // takes the collecting branch.
            ushort PreUserId = Convert.ToUInt16(dt.Rows[0]["EnrollNumber"]);
            
            // i runs one past the last row. Trace with one row: i=0 collects and becomes 1. Then
            // i==Count, so the else branch sends the user using the last row and raises i to 2,
            // which ends the loop.
            for (i = 0; i <= dt.Rows.Count; )
            {
                if (i != dt.Rows.Count)
                {
                    row = dt.Rows[i];
                }

                // The collecting branch reads its values from dt.Rows[0]. Only the FingerNumber
                // check below uses the current row.
                if (PreUserId == Convert.ToUInt16(dt.Rows[0]["EnrollNumber"]) && (i != dt.Rows.Count))
                {
                    txtEnrollNumber.Text = dt.Rows[0]["EnrollNumber"].ToString();
                    // A Privilige value of 1 selects index 1, anything else index 0. The (int)
                    // cast needs the column to hold a boxed int.
                    cmbPrivilege.SelectedIndex = (int)dt.Rows[0]["Privilige"] == 1 ? 1 : 0;
                    // Rows with FingerNumber 10 supply the password when it is non-zero. int.Parse
                    // throws if pwd is not numeric.
                    if ((int)dt.Rows[0]["FingerNumber"] == 10)
                        if (int.Parse(dt.Rows[0]["pwd"].ToString()) != 0)
                        {
                            nPassWord = int.Parse(dt.Rows[0]["pwd"].ToString());
                        }
                    if ((int)dt.Rows[0]["FingerNumber"] == 11)
                    {
                        // TryParse leaves nCardNumber at 0 when pwd is empty or not numeric.
                        int.TryParse(dt.Rows[0]["pwd"].ToString(), out nCardNumber);
                    }
                    // Only finger numbers below 5 contribute template bytes, and each one appends
                    // its whole FPData1 to sb.
                    if ((int)row["FingerNumber"] < 5)
                    {
                        pFTemplate.data = (byte[])dt.Rows[0]["FPData1"];
                        for (int II = 0; II < pFTemplate.data.Length; II++)
                            sb.Append(Convert.ToString(pFTemplate.data[II], 16).PadLeft(2, '0'));
                    }
                    i++;
                }
                else
                {
                    // Here the row is sent. The privilege index is parsed from the current row,
                    // not from dt.Rows[0].
                    txtEnrollNumber.Text = row["EnrollNumber"].ToString();
                    cmbPrivilege.SelectedIndex = int.Parse(row["Privilige"].ToString());
                    pUserInfoEX.dwCardID = 0;
                    pUserInfoEX.dwPws = 0;
                    pUserInfoEX.sUserInfo.name = Name;
                    // Both arrays have 5 elements. Only the first three cValidTime bytes are set,
                    // all to 0.
                    pUserInfoEX.sUserInfo.cValidTime = new byte[5];
                    pUserInfoEX.sUserInfo.MbIndex = new ushort[5];
                    // wUserID is parsed back from txtEnrollNumber. Convert.ToUInt16 throws for
                    // values above 65535.
                    pUserInfoEX.sUserInfo.wUserID = Convert.ToUInt16(txtEnrollNumber.Text);
                    pUserInfoEX.sUserInfo.sUserType = (byte)cmbPrivilege.SelectedIndex;
                    pUserInfoEX.sUserInfo.cVerifyType = Convert.ToByte(0);
                    try
                    {
                        pUserInfoEX.sUserInfo.cValidTime[0] = Convert.ToByte("0");
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        pUserInfoEX.sUserInfo.cValidTime[1] = Convert.ToByte("0");
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        pUserInfoEX.sUserInfo.cValidTime[2] = Convert.ToByte("0");
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // dwCardID and dwPws take the card number and password collected above. A
                        // zero leaves the matching flag below cleared.
                        pUserInfoEX.dwCardID = nCardNumber;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        pUserInfoEX.dwPws = nPassWord;
                    }
                    catch (Exception)
                    {
                    }
                    // Fingerprints are uploaded only when at least one template was collected. The
                    // device is first told to expect one template per row of dt.
                    if (dt.Rows.Count > 0 && sb.Length > 0)
                    {
                        result = Zaltezo._7.SyFunctions.CmdSetCountOfUserFingerPrint(pUserInfoEX.sUserInfo.wUserID, (ushort)dt.Rows.Count);
                        if (result == 0)
                        {
                            string templateHex = "";
                            for (int j1 = 0; j1 < dt.Rows.Count; j1++)
                            {

                                // Each slot j1+1 receives the same hex string, decoded from its
                                // start into 512 bytes. For example, 600 hex characters give 300
                                // bytes, and bytes 300 to 511 stay 0. Characters beyond 1024 are
                                // ignored.
                                templateHex = sb.ToString();
                                pFTemplate.data = new byte[512];
                                for (int j2 = 0; j2 < 512; j2++)
                                {
                                    if (templateHex.Length >= (j2 + 1) * 2)
                                    {
                                        pFTemplate.data[j2] = Convert.ToByte(templateHex.Substring(j2 * 2, 2), 16);
                                    }
                                    else
                                        pFTemplate.data[j2] = 0;
                                }
                                // A failed slot is remembered in fingerResult while the loop goes
                                // on to the remaining slots.
                                result = Zaltezo._7.SyFunctions.CmdSetUserFingerPrint(ref pFTemplate, pUserInfoEX.sUserInfo.wUserID, (ushort)(j1 + 1));
                                if (result != 0)
                                    fingerResult = result;
                            }

                        }
                    }

                    // The low bits carry the template count, or 0 when there are none. The byte
                    // cast wraps counts above 255.
                    SPData1 = (byte)(sb.Length > 0 ? dt.Rows.Count : 0);

                  
                    SPData = 0;

                    // The password sets bit 4 (16) and the card sets bit 5 (32), and SPPRIV 3 sets
                    // bits 6 and 7 (192). One template with a password and no card gives 1|16|192
                    // = 209; adding a card gives 241.
                    if (pUserInfoEX.dwPws > 0)
                    {
                        SPData = 1;
                        // SPPSW is 2 for password only, and a card overrides it to 3.
                        SPPSW = 2;
                    }

                    if (pUserInfoEX.dwCardID > 0)
                    {
                        SPData2 = 1;//必须包含密码指纹或卡
                        SPPSW = 3;
                    }


                    SPPRIV = 3;//all user
                    if (dt.Rows.Count < 1)
                    {
                        result = Zaltezo._7.SyFunctions.CmdReg(ref pUserInfoEX, SPPSW);
                        Thread.Sleep(50); 
                    }

                    pUserInfoEX.sUserInfo.sEnrollStatus = (byte)(SPData1 |
                        (SPData) * 16 |
                        (SPData2) * 32 |
                        (SPPRIV) * 64);


                   // Sends the assembled user record. Its result overwrites result, so the final
                   // message reflects this call unless a fingerprint slot failed earlier.
                   result = Zaltezo._7.SyFunctions.CmdSetUserInfo(ref pUserInfoEX, pUserInfoEX.sUserInfo.wUserID);
                    j++;
                    // Records the user just sent. Raising i past Count after the final send ends
                    // the loop.
                    PreUserId = Convert.ToUInt16(row["EnrollNumber"].ToString());
                    if (i == dt.Rows.Count) i++;
                }
                // Pumps the message queue on every pass of the loop.
                Application.DoEvents();

            }
            // The last device call decides the message, unless a fingerprint upload failed
            // earlier inside the loop.
            if (result == 0)
                result = fingerResult;
            if (result == 0)
            {
                lblMessage.Text= "SetAllEnrollData OK";

            }
            else
            {
                // util.ErrorPrint turns the non-zero SyFunctions code into the text shown.
                lblMessage.Text = util.ErrorPrint(result);


            }
            this.Cursor = Cursors.Default;
            // Closes the device connection after the upload. It is reached only when nothing above
            // threw.
            Zaltezo._7.SyFunctions.CloseCom();
        }

 
    }
}
