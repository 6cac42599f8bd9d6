/*
 * Methods of the hardware form that copy user records from terminals into tblEnroll, enable or
 * disable single users, clear data on a terminal, and push one tblEnroll row back to a device. Two
 * download paths talk to different native libraries: sfc3k.SFC3KPCDLL for the TSG download and
 * sbxpc.SBXPCDLL for the SB download. The upload paths use fpclock. Most device calls share the
 * global Zaltezo._7.Program.gMachineNumber, set from cbomno or from an argument, and most wrap
 * their work in EnableDevice(…, 0/false) … EnableDevice(…, 1/true). Database.dbtype picks the MS
 * Access path or the SQL Server path for every query, and status goes to lblMessage with
 * Application.DoEvents so the label repaints between blocking calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AxLFWAttendLib;
using System.IO;
using Zaltezo._7;

using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Protocol.Fingerprint.Test;

namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
        /// <summary>
        /// Downloads every user from the sfc3k terminal selected in cbomno. ReadAllUserID prepares
        /// the list, and each GetAllUserID call then yields the next enroll number until it returns
        /// false. For each number the enroll data is read into a fresh buffer. If the derived card
        /// number has no employee, a new employee row is created from a template row. The buffer is
        /// then stored as the single tblEnroll row for that enroll number. Per-record exceptions
        /// are swallowed so the loop goes on, and the grid is refilled at the end.
        /// </summary>
        private void GetAllEnrollDataTSG()
        {
            // j and k are never changed below, so every tblEnroll row written by this method gets
            // FingerNumber 0 and Privilige 0.
            int i = 0, j = 0, k = 0, n = 0;
            int m = 0;
            int pnerr = 0;
            string sdwEnrollNumber;
            string msg;
            int length;
            int TemplateClass;
            string insertemp = "";

            // Int32.Parse throws FormatException when the combo text is not a number, and nothing
            // here catches it, so the download never starts. The parsed value becomes the global
            // machine number read by every device call below.
            Zaltezo._7.Program.gMachineNumber = Int32.Parse(cbomno.Text.Trim());
            bool blRet, blRetTemp;
            int iEnrollNumber;
            int i2TmpIndex;
            string sErr = "";

            msg = this.Text;
            lblMessage.Text = "Working...";
            // Lets the label repaint before the blocking device calls. It also processes any
            // pending user input on the form.
            Application.DoEvents();

            // ReadAllUserID must run before the GetAllUserID loop. On failure the device is
            // re-enabled and nothing is written to the database.
            blRetTemp = sfc3k.SFC3KPCDLL.ReadAllUserID(Zaltezo._7.Program.gMachineNumber);

            if (blRetTemp)
            {
                lblMessage.Text = "ReadAllUserID OK";
            }
            else
            {
                lblMessage.Text = "ReadAllUserID failed";
                sfc3k.SFC3KPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, true);
                return;
            }

            blRetTemp = true;

            this.Cursor = Cursors.WaitCursor;

            blRet = false;

            int iUpDateFlag;
            // The loop ends only when GetAllUserID returns false. Any exception inside an
            // iteration is caught at the bottom of the loop, and the next call is made.
            while (true)
            {
                try
                {
                    // A new ENROLL_DATA_SIZE buffer is pinned for each record so the native calls
                    // can write into it by address. GetAllUserID and GetEnrollData both receive
                    // that same address.
                    byte[] lpPass = new byte[SFC3KCSharpSample.Constants.ENROLL_DATA_SIZE];
                    GCHandle gh1Del = GCHandle.Alloc(lpPass, GCHandleType.Pinned);
                    blRetTemp = sfc3k.SFC3KPCDLL.GetAllUserID(Zaltezo._7.Program.gMachineNumber, out iEnrollNumber, gh1Del.AddrOfPinnedObject());


                    // False here means no more users and is the normal way out of the loop.
                    if (!blRetTemp) break;

                    // The result of GetEnrollData is not tested, so whatever the buffer holds
                    // afterwards is stored as FPData1.
                    blRetTemp = sfc3k.SFC3KPCDLL.GetEnrollData(Zaltezo._7.Program.gMachineNumber, iEnrollNumber, gh1Del.AddrOfPinnedObject());

                    // Reaching any record sets blRet, which later decides between showing the grid
                    // and showing the error text.
                    blRet = true;
                    // The card number comes from sReplicate1 applied to the enroll number with
                    // length 8. It is the key matched against mst_employee.CardNo.
                    string sCardNo = WebSocketLoader.sReplicate1(iEnrollNumber.ToString(), 8);
                    try
                    {
                        DataTable dtEmployee;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            dtEmployee = AccessDataBase.GetDataTable("Select * from mst_employee where CardNo='" + sCardNo + "'");
                        }
                        else
                        {
                            dtEmployee = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select * from mst_employee where CardNo='" + sCardNo + "'");
                        }
                        // Only an unknown card creates an employee, and an existing employee row
                        // is left untouched. The enroll data is stored in tblEnroll either way.
                        if (dtEmployee.Rows.Count == 0)
                        {
                            DataTable dtTemplateEmployee;

                            if (Database.dbtype == "MS ACCESS")
                            {
                                // The row with the lowest empid serves as the template for
                                // company, department, designation, branch, overtime policy and
                                // shift values. When mst_employee is empty, no employee is
                                // created.
                                dtTemplateEmployee = AccessDataBase.GetDataTable("SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                            }
                            else
                            {
                                dtTemplateEmployee = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "SELECT  * FROM mst_employee where empid=(select min(empid) from Mst_Employee)");
                            }
                            if (dtTemplateEmployee.Rows.Count > 0)
                            {
                                string username = "";
                                // The device name is used only when it is longer than two
                                // characters; otherwise the enroll number becomes EmpName. For
                                // example, a two-letter name for enroll 1234 gives EmpName "1234".
                                blRetTemp = sfc3k.SFC3KPCDLL.GetUserName(Zaltezo._7.Program.gMachineNumber, iEnrollNumber, out username);
                                if (username.Length > 2)
                                    msg = username;
                                else
                                    msg = iEnrollNumber.ToString();
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    // The Access insert embeds values in the SQL text, using
                                    // SqlText for strings and SqlNumber for the numeric template
                                    // columns. EmpCode and pwd both receive the enroll number. A
                                    // DBNull in a numeric template column makes SqlNumber throw.
                                    // The surrounding catch swallows that, so no employee is
                                    // added, but the enroll data is still stored.
                                    insertemp = "INSERT INTO [Mst_Employee]" +
                                                    "([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId]" +
                                                    ",[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType]" +
                                                    ",[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] " +
                                                    ",[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] " +
                                                    ",[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1]) VALUES " +
                                                    " ('" + SqlText(msg) + "','','" + iEnrollNumber + "','" + iEnrollNumber + "','"
                                                    + SqlText(sCardNo) + "'," + SqlNumber(dtTemplateEmployee.Rows[0]["CompanyId"]) + "," + SqlNumber(dtTemplateEmployee.Rows[0]["Deptid"]) + "," + SqlNumber(dtTemplateEmployee.Rows[0]["DesigId"]) + "," + SqlNumber(dtTemplateEmployee.Rows[0]["BranchId"]) + "," + SqlNumber(dtTemplateEmployee.Rows[0]["OTimePoliceId"]) + "" +
                                                    ",'" + System.DateTime.Now.ToString("01/01/yyyy") + "','','','" + SqlText(dtTemplateEmployee.Rows[0]["ShiftId"]) + "','','',0,'','','','',1,'',1,1,DATE()" +
                                                    ",'','','',1,DATE(),1,'','','','','',1,'',1,'')";
                                    AccessDataBase.InsertData(insertemp);
                                    // Copies the shift fields that the insert left blank into the
                                    // row with the highest empid. This relies on the new row
                                    // having the highest empid; otherwise that other row receives
                                    // the template's shift values.
                                    AccessDataBase.InsertData("update [Mst_Employee]  Set  shiftType ='" + SqlText(dtTemplateEmployee.Rows[0]["shiftType"]) + "',SecondOffDayType='" + SqlText(dtTemplateEmployee.Rows[0]["SecondOffDayType"]) + "'" +
                                ",SecondOffDay='" + SqlText(dtTemplateEmployee.Rows[0]["SecondOffDay"].ToString().Trim()) + "',HalfDayShiftId=" + SqlNumber(dtTemplateEmployee.Rows[0]["HalfDayShiftId"]) + ",ShiftCode='" + SqlText(dtTemplateEmployee.Rows[0]["ShiftCode"]) + "',HalfDayShiftCode='" + SqlText(dtTemplateEmployee.Rows[0]["HalfDayShiftCode"]) + "',ShiftRemainDays=" + SqlNumber(dtTemplateEmployee.Rows[0]["ShiftRemainDays"]) + ",CDays=" + SqlNumber(dtTemplateEmployee.Rows[0]["CDays"]) + " where empid=(select max(empid) from mst_employee)");
                                }
                                else
                                {
                                    // Same column list as the Access insert, but the variable
                                    // values are bound as parameters while the constant columns
                                    // stay literal, and getdate() replaces DATE().
                                    insertemp = "INSERT INTO [dbo].[Mst_Employee]" +
                                                     "([EmpName],[FatherName],[EmpCode],[pwd],[CardNo],[CompanyId],[DeptId],[DesigId],[BranchId],[OTimePoliceId]" +
                                                    ",[DateofJoin],[ReginDate],[SuperiourName] ,[ShiftId],[ShiftType] ,[ShiftPatternId],[IsAutoShift],[Auto_Shifts] ,[FirstOffDay],[SecondOffDayType]" +
                                                    ",[SecondOffDay] ,[HalfDayShiftId]  ,[SecondWeekOffDays],[ShiftRemaindays],[CDays],[ShiftStartDate] ,[ShiftCode],[HalfDayShiftCode] " +
                                                    ",[ImagePath],[active] ,[On_Date],[By_User],[EmailAddress] ,[BSalary]  ,[LeaveActive] ,[LaveBalance] " +
                                                    ",[PhoneNo],[CorpPolicyid],[DateofBirth],[GPSActive] ,[cardno1])     VALUES     (" +
                                                    "@EmpName,'',@EmpCode,@Pwd,@CardNo,@CompanyId,@DeptId,@DesigId,@BranchId,@OTimePoliceId" +
                                                    ",@DateofJoin,'','',@ShiftId,'','',0,'','','','',1,'',1,1,getdate()" +
                                                    ",'','','',1,getdate(),1,'','','','','',1,'',1,'')";
                                    // One connection serves both the insert and the follow-up
                                    // update. The using block closes it even when a command
                                    // throws.
                                    using (System.Data.SqlClient.SqlConnection econ = new System.Data.SqlClient.SqlConnection(Database._WF_APPLICATION))
                                    {
                                        econ.Open();
                                        System.Data.SqlClient.SqlCommand cmdEmp = new System.Data.SqlClient.SqlCommand(insertemp, econ);
                                        cmdEmp.Parameters.AddWithValue("@EmpName", msg);
                                        cmdEmp.Parameters.AddWithValue("@EmpCode", iEnrollNumber.ToString());
                                        cmdEmp.Parameters.AddWithValue("@Pwd", iEnrollNumber.ToString());
                                        cmdEmp.Parameters.AddWithValue("@CardNo", sCardNo);
                                        cmdEmp.Parameters.AddWithValue("@CompanyId", dtTemplateEmployee.Rows[0]["CompanyId"]);
                                        cmdEmp.Parameters.AddWithValue("@DeptId", dtTemplateEmployee.Rows[0]["Deptid"]);
                                        cmdEmp.Parameters.AddWithValue("@DesigId", dtTemplateEmployee.Rows[0]["DesigId"]);
                                        cmdEmp.Parameters.AddWithValue("@BranchId", dtTemplateEmployee.Rows[0]["BranchId"]);
                                        cmdEmp.Parameters.AddWithValue("@OTimePoliceId", dtTemplateEmployee.Rows[0]["OTimePoliceId"]);
                                        // The format keeps 01 and 01 literally and fills in the
                                        // current year, so DateofJoin is January 1 of this year.
                                        // Each '/' becomes the current culture's date separator,
                                        // and the value goes to the server as a string.
                                        cmdEmp.Parameters.AddWithValue("@DateofJoin", System.DateTime.Now.ToString("01/01/yyyy"));
                                        cmdEmp.Parameters.AddWithValue("@ShiftId", dtTemplateEmployee.Rows[0]["ShiftId"].ToString());
                                        cmdEmp.ExecuteNonQuery();

                                        // Same max(empid) rule as the Access update, with every
                                        // template value passed as a parameter.
                                        System.Data.SqlClient.SqlCommand cmdUpd = new System.Data.SqlClient.SqlCommand("update mst_employee  Set  shiftType =@ShiftType,SecondOffDayType=@SecondOffDayType" +
                                ",SecondOffDay=@SecondOffDay,HalfDayShiftId=@HalfDayShiftId,ShiftCode=@ShiftCode,HalfDayShiftCode=@HalfDayShiftCode,ShiftRemainDays=@ShiftRemainDays,CDays=@CDays where empid=(select max(empid) from mst_employee)", econ);
                                        cmdUpd.Parameters.AddWithValue("@ShiftType", dtTemplateEmployee.Rows[0]["shiftType"].ToString());
                                        cmdUpd.Parameters.AddWithValue("@SecondOffDayType", dtTemplateEmployee.Rows[0]["SecondOffDayType"].ToString());
                                        cmdUpd.Parameters.AddWithValue("@SecondOffDay", dtTemplateEmployee.Rows[0]["SecondOffDay"].ToString().Trim());
                                        cmdUpd.Parameters.AddWithValue("@HalfDayShiftId", dtTemplateEmployee.Rows[0]["HalfDayShiftId"]);
                                        cmdUpd.Parameters.AddWithValue("@ShiftCode", dtTemplateEmployee.Rows[0]["ShiftCode"].ToString());
                                        cmdUpd.Parameters.AddWithValue("@HalfDayShiftCode", dtTemplateEmployee.Rows[0]["HalfDayShiftCode"].ToString());
                                        cmdUpd.Parameters.AddWithValue("@ShiftRemainDays", dtTemplateEmployee.Rows[0]["ShiftRemainDays"]);
                                        cmdUpd.Parameters.AddWithValue("@CDays", dtTemplateEmployee.Rows[0]["CDays"]);
                                        cmdUpd.ExecuteNonQuery();
                                    }
                                }
                                insertemp = "";

                            }
                        }

                    }
                    catch (Exception ex) { }
                    try
                    {
                        // Each enroll number keeps a single tblEnroll row. Rows with this
                        // EnrollNumber are deleted for every machine before the new row is
                        // inserted.
                        if (Database.dbtype == "MS ACCESS")
                        {
                            AccessDataBase.InsertData("Delete From  tblEnroll  where  EnrollNumber=" + iEnrollNumber.ToString() + "");
                            // The raw buffer goes into FPData1 as a binary parameter.
                            // EMachineNumber is the global machine number, and pwd is the literal
                            // 0.
                            System.Data.OleDb.OleDbCommand cmdAcc = new System.Data.OleDb.OleDbCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + Zaltezo._7.Program.gMachineNumber + "," + iEnrollNumber + "," + j + "," + k + ",0,@FPData1)", new System.Data.OleDb.OleDbConnection(Database._WF_APPLICATION));
                            cmdAcc.Parameters.AddWithValue("@FPData1", lpPass);
                            cmdAcc.Connection.Open();
                            cmdAcc.ExecuteNonQuery();
                            cmdAcc.Connection.Close();
                        }
                        else
                        {
                            // ccon is opened for the insert only. The delete runs through
                            // Database.ExecuteText on its own connection.
                            System.Data.SqlClient.SqlConnection ccon = new System.Data.SqlClient.SqlConnection(Database._WF_APPLICATION);
                            if (ccon.State == ConnectionState.Open)
                            {
                                ccon.Close();
                            }
                            ccon.Open();

                            Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll  where  EnrollNumber=" + iEnrollNumber + " ");
                            System.Data.SqlClient.SqlCommand cmdAtt = new System.Data.SqlClient.SqlCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + Zaltezo._7.Program.gMachineNumber + "," + iEnrollNumber + "," + j + "," + k + ",0,@FPData1)", ccon);
                            cmdAtt.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FPData1", lpPass));
                            // ExecuteReader still performs the INSERT. The reader is never read,
                            // and closing ccon afterwards ends it.
                            cmdAtt.ExecuteReader();
                            ccon.Close();
                        }
                        Application.DoEvents();
                    }
                    catch (Exception) { }
                }
                catch (Exception) { }
            }

            msg = this.Text;
            this.Cursor = Cursors.Default;

            // blRet is never set back to false in this method, so a single downloaded record is
            // enough for the grid to be shown.
            if (blRet)
            {
                lblMessage.Text = "GetAllUserID OK";
                DataTable dtl;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    // The Access query takes the Select column from boolVal, while SQL Server uses
                    // a constant false bit. Both give the grid a checkbox column beside the enroll
                    // fields.
                    dtl = AccessDataBase.GetDataTable(" select ID,(select bol_val from boolVal) as [Select],EnrollNumber,Privilige,Pwd,FingerNumber from tblEnroll   Order by   EnrollNumber");
                }
                else
                {
                    dtl = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select ID,cast(0 as bit) as [Select],EnrollNumber,Privilige,Pwd,FingerNumber from tblEnroll   Order by   EnrollNumber");
                }
                dataGridView1.DataSource = dtl;
                // Column 0 is the tblEnroll ID. It stays in the data source for later lookups but
                // is hidden from view.
                dataGridView1.Columns[0].Visible = false;
            }
            else lblMessage.Text = sErr + ":" + util.ErrorPrint(pnerr);


            Application.DoEvents();
            sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
        }
        /// <summary>
        /// Wraps the bytes in a MemoryStream and lets GDI+ decode them. The stream is not disposed
        /// because Image.FromStream needs it open for the whole life of the returned image. Bytes
        /// in an unsupported format make FromStream throw ArgumentException.
        /// </summary>
        public Image byteArrayToImage(Byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }
        /// <summary>
        /// Renders a value as an SQL numeric literal with '.' as the decimal point whatever the UI
        /// culture; for example, 2.5m gives "2.5" and the string "7" gives "7". A DBNull value
        /// throws InvalidCastException, and a null reference gives "0".
        /// </summary>
        private static string SqlNumber(object value)
        {
            return Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Downloads all records from the sbxpc terminal selected in cbomno. Each GetAllUserID call
        /// yields one record: i is written as EnrollNumber, j as EMachineNumber, k is the backup
        /// number and n the privilege. Depending on k, a password or a fingerprint template is read
        /// with GetEnrollData1 and stored in tblEnroll, keyed by machine, enroll and backup number.
        /// The first failed read ends the method.
        /// </summary>
        private void GetAllEnrollDataFkSB1()
        {
            int i, j, k, n;
            int m = 0;
            int pnerr = 0;
            string sdwEnrollNumber;
            string msg;
            int length;
            int TemplateClass;

            bool blRet, blRetTemp;
            int iMachineNumber;
            int i2TmpIndex;
            string sErr = "";
            // Int32.Parse throws on a non-numeric combo text and is not caught here.
            Zaltezo._7.Program.gMachineNumber = Int32.Parse(cbomno.Text.Trim());
            msg = this.Text;
            lblMessage.Text = "Working...";
            Application.DoEvents();

            // On failure the device's own error code is shown, and the device is re-enabled before
            // returning.
            blRetTemp = sbxpc.SBXPCDLL.ReadAllUserID(Zaltezo._7.Program.gMachineNumber);

            if (blRetTemp)
            {
            }
            else
            {
                sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out pnerr);
                lblMessage.Text = util.ErrorPrint(pnerr);
                sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);

                return;
            }

            blRetTemp = true;
            
            this.Cursor = Cursors.WaitCursor;

            blRet = false;

            int iUpDateFlag;
            while (true)
            {

                // i, j, k, n and iUpDateFlag are filled anew by each call. False ends the loop,
                // which is what happens after the last record.
                blRetTemp = sbxpc.SBXPCDLL.GetAllUserID(Zaltezo._7.Program.gMachineNumber, out i, out j, out k, out n, out iUpDateFlag);


                if (!blRetTemp) break;

                blRet = true;
                // Backup number 10 is stored as 15, so from here on k is never 10. Such records
                // are decoded and stored by the k == 15 password branches.
                if (k == 10)
                { k = 15; }
                // gTemplngEnrollData is shared form state, pinned so GetEnrollData1 can write the
                // template into it by address. The same buffer is reused for every record.
                gh = GCHandle.Alloc(gTemplngEnrollData, GCHandleType.Pinned);
                System.IntPtr ptr1 = gh.AddrOfPinnedObject();
                int ptr1i = ptr1.ToInt32();
                // For backup numbers above 49 the enroll data is not read, and blRetTemp still
                // holds GetAllUserID's true. Nothing is stored for such records below.
                if (k > 49)
                {
                }
                else
                {
                    // GetEnrollData1 overwrites n. glngEnrollPData receives the value that the 11
                    // and 15 branches turn into the password.
                    blRetTemp = sbxpc.SBXPCDLL.GetEnrollData1(Zaltezo._7.Program.gMachineNumber, i, k, out n, ptr1, out glngEnrollPData);
                }

                if (!blRetTemp)
                {
                    blRet = false;
                    sErr = "GetEnrollData";
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out pnerr);
                    lblMessage.Text = util.ErrorPrint(pnerr);
                    // length is set to 0x6 right before the test, so a failed read always takes
                    // the first branch. The cursor is restored, the device is re-enabled, and the
                    // method returns without refreshing the grid.
                    length = 0x6;

                    if (length == 0x6)
                    {
                        this.Cursor = Cursors.Default;

                        sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);

                        return;
                    }

                    else if (length == 0x7)
                    {
                        this.Cursor = Cursors.Default;

                        sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);

                        return;
                    }
                }

                string dwEnrollNumber = j.ToString();
                string dwMachineNumber = i.ToString();
                string BackupNumber = k.ToString();
                
                string Strpwd = "";
                if (k == 10)
                {
                    Strpwd = glngEnrollPData.ToString();
                }
                else if (k == 15)
                {
                    // The terminal keeps each password digit plus one in a base-16 place, the
                    // first digit lowest, so 0x5432 gives "1234", as the SB download stores it.
                    while (glngEnrollPData > 0)
                    {
                        Strpwd += Convert.ToString((glngEnrollPData % 16) - 1);
                        glngEnrollPData = glngEnrollPData / 16;
                    }
                }
                else if (k == 11)
                {
                    // Backup number 11 stores the returned value in decimal, unchanged.
                    Strpwd = glngEnrollPData.ToString();
                }
                else
                {
                    int idx;
                    Boolean TmpFlag = true;

                    // Every other backup number reaching here is treated as a template and stored
                    // with pwd 0.
                    Strpwd = "0";
                    // Each of the DATASIZE_FACE signed ints becomes 5 bytes: a sign byte (1 for
                    // zero or positive, 0 for negative) followed by the absolute value in
                    // big-endian order. For example, -300 gives 0, then 0, 0, 1, 44, since 300 =
                    // 1*256 + 44. gbytEnrollData must hold at least DATASIZE_FACE * 5 bytes.
                    for (idx = 0; idx < DATASIZE_FACE; idx++)
                    {
                        gbytEnrollData[idx * 5] = 1;
                        if (gTemplngEnrollData[idx] < 0)
                        {
                            gbytEnrollData[idx * 5] = 0;
                            // Math.Abs writes back into the shared buffer, so after packing,
                            // gTemplngEnrollData no longer carries the signs. The sign survives
                            // only in the packed byte.
                            gTemplngEnrollData[idx] = Math.Abs(gTemplngEnrollData[idx]);
                        }

                        gbytEnrollData[idx * 5 + 1] = (byte)(gTemplngEnrollData[idx] / 256 / 256 / 256);
                        gbytEnrollData[idx * 5 + 2] = (byte)(gTemplngEnrollData[idx] / 256 / 256 % 256);
                        gbytEnrollData[idx * 5 + 3] = (byte)(gTemplngEnrollData[idx] / 256 % 256);
                        gbytEnrollData[idx * 5 + 4] = (byte)(gTemplngEnrollData[idx] % 256);
                    }

                    // The packed bytes are copied into a new array so that gbyt1 keeps this
                    // record's template when gbytEnrollData is refilled for the next one.
                    byte[] packedTemplate = new byte[DATASIZE_FACE * 5];

                    for (idx = 0; idx < DATASIZE_FACE * 5; idx++)
                    {
                        packedTemplate[idx] = gbytEnrollData[idx];
                    }
                    gbyt1 = packedTemplate;
                    // hex holds the same bytes as dash-separated pairs, for example 00-00-00-01-2C
                    // for the -300 case above.
                    hex = BitConverter.ToString(packedTemplate);



                }
                // The edit fields end up showing the last record handled: i as enroll number, k as
                // backup number and n as privilege.
                txtEnrollNumber.Text = Convert.ToString(i);
                cmbBackupNumber.Text = Convert.ToString(k);
                cmbPrivilege.Text = Convert.ToString(n);


                // Records with k below 49, other than 15, are stored with FPData1 taken from
                // gbyt1. A record with k exactly 49 matches neither this branch nor the password
                // branch, so it is not stored.
                if (k < 49 && k != 15)
                {
                    try
                    {
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // The delete removes only the row for this machine, enroll number and
                            // backup number, so a user's other backup numbers stay in the table.
                            AccessDataBase.GetDataTable("Delete From  tblEnroll Where  EMachineNumber=" + j + " and EnrollNumber=" + i + " and  FingerNumber =" + k + "");
                            // Strpwd is spliced into VALUES without quotes, so it has to read as a
                            // number.
                            System.Data.OleDb.OleDbCommand cmdAcc = new System.Data.OleDb.OleDbCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + j + "," + i + "," + k + "," + n + "," + Strpwd + ",@FPData1)", new System.Data.OleDb.OleDbConnection(Database._WF_APPLICATION));
                            cmdAcc.Parameters.AddWithValue("@FPData1", gbyt1);
                            cmdAcc.Connection.Open();
                            cmdAcc.ExecuteNonQuery();
                            cmdAcc.Connection.Close();
                        }
                        else
                        {
                            Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll Where  EMachineNumber=" + j + " and EnrollNumber=" + i + " and  FingerNumber =" + k + "");
                            System.Data.SqlClient.SqlConnection ccon = new System.Data.SqlClient.SqlConnection(Database._WF_APPLICATION);
                            ccon.Open();
                            System.Data.SqlClient.SqlCommand cmdAtt = new System.Data.SqlClient.SqlCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd,FPData1) Values(" + j + "," + i + "," + k + "," + n + "," + Strpwd + ",@FPData1)", ccon);
                            cmdAtt.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FPData1", gbyt1));

                            // ExecuteReader still runs the INSERT. Any exception here is
                            // swallowed, and the loop moves on to the next record.
                            cmdAtt.ExecuteReader();
                            ccon.Close();
                        }

                    }
                    catch (Exception ex) { }
                    Application.DoEvents();

                }

                // Password records are stored without FPData1, so that column keeps its default
                // value.
                if (k == 15)
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        AccessDataBase.GetDataTable("Delete From  tblEnroll Where  EMachineNumber=" + j + " and EnrollNumber=" + i + " and  FingerNumber =" + k + "");
                        AccessDataBase.InsertData("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd) Values(" + j + "," + i + "," + k + "," + n + "," + Strpwd + ")");
                    }
                    else
                    {
                        Database.ExecuteText(Database._WF_APPLICATION, "Delete From  tblEnroll Where  EMachineNumber=" + j + " and EnrollNumber=" + i + " and  FingerNumber =" + k + "");
                        System.Data.SqlClient.SqlConnection ccon = new System.Data.SqlClient.SqlConnection(Database._WF_APPLICATION);
                        ccon.Open();
                        System.Data.SqlClient.SqlCommand cmdAtt = new System.Data.SqlClient.SqlCommand("Insert into  tblEnroll(EMachineNumber,EnrollNumber,FingerNumber,Privilige,pwd) Values(" + j + "," + i + "," + k + "," + n + "," + Strpwd + ")", ccon);
                        cmdAtt.ExecuteReader();
                        ccon.Close();
                    }
                    Application.DoEvents();
                }

            }
            msg = this.Text;
            this.Cursor = Cursors.Default;
            // Unlike the TSG download, this grid shows EnrollName in place of FingerNumber.
            if (blRet)
            {
                lblMessage.Text = "GetAllUserID OK";
                DataTable dtl;
                if ((Database.dbtype == "MS ACCESS"))
                {
                    dtl = AccessDataBase.GetDataTable("select ID,(select bol_val from boolVal) as [Select],EnrollNumber,Privilige,Pwd,EnrollName from tblEnroll   Order By EnrollNumber");
                }
                else
                {
                    dtl = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select ID,cast(0 as bit) as [Select],EnrollNumber,Privilige,Pwd,EnrollName from tblEnroll   Order By EnrollNumber");
                }
                dataGridView1.DataSource = dtl;
                dataGridView1.Columns[0].Visible = false;
            }
            else lblMessage.Text = sErr + ":" + util.ErrorPrint(pnerr);

            Application.DoEvents();
            sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
        }

        /// <summary>
        /// Sends an enable (chk true gives 1) or a disable (0) for one user and backup number
        /// through fpclock.EnableUser. The number in cbomno is used both as the machine number and
        /// as the third argument. The device is not disabled around the call, and mst_employee is
        /// not touched.
        /// </summary>
        private void SetUserEnableTH(bool chk, int enrollid, int backupno)
        {
            int dwEnrollNumber;
            int st;
            bool fpRet;
            int pnErrorCode = 0;

            lblMessage.Text = "Working...";
            Application.DoEvents();
            // Int32.Parse throws on a non-numeric combo text, and nothing in this method catches
            // it.
            st = Int32.Parse(cbomno.Text);

            Zaltezo._7.Program.gMachineNumber = Int32.Parse(cbomno.Text);


            dwEnrollNumber = enrollid;
            int backup = backupno;
            int flag;

            flag = (chk ? 1 : 0);

            fpRet = fpclock.EnableUser(Zaltezo._7.Program.gMachineNumber, dwEnrollNumber, st, backup, flag);


            if (fpRet == true)
            {
                lblMessage.Text = "Success!";
            }
            else
            {
                // GetLastError fills pnErrorCode by reference, and util.ErrorPrint turns the code
                // into the status text.
                fpclock.GetLastError(ref pnErrorCode);
                lblMessage.Text = util.ErrorPrint(pnErrorCode);
            }
        }
        /// <summary>
        /// Enables or disables one user on an sbxpc terminal and records the block status for the
        /// matching card in mst_employee. The order is: disable the device, write Block_Status,
        /// call EnableUser, then re-enable the device. If the device cannot be disabled, nothing
        /// else happens.
        /// </summary>
        private void SetUserEnableSB(bool chk, int enrollid, int backupno)
        {
            int dwEnrollNumber;
            int st;
            bool fpRet;
            int pnErrorCode = 0;

            lblMessage.Text = "Working...";
            Application.DoEvents();
            // A non-numeric combo text falls back to the current global machine number, which then
            // serves as both st and the device number.
            try
            {
                st = Int32.Parse(cbomno.Text);
                Zaltezo._7.Program.gMachineNumber = Int32.Parse(cbomno.Text);
            }
            catch (Exception ex2) { st = Zaltezo._7.Program.gMachineNumber; }


            dwEnrollNumber = enrollid;
            int backup = backupno;
            byte flag;

            flag = (chk == true) ? (byte)0 : (byte)1;
            fpRet = sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);
            if (!fpRet)
            {
                lblMessage.Text = util.gstrNoDevice;
                return;
            }
            else
            {
                try
                {
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // Block_Status is set to flag for this card before the device call: '0' when
                        // enabling, '1' when disabling, whether or not EnableUser succeeds.
                        AccessDataBase.InsertData("update mst_employee  set Block_Status='" + flag + "'  where Cardno='" + WebSocketLoader.sReplicate1(dwEnrollNumber.ToString(), 8) + "'");
                    }
                    else
                    {
                        // Same update on SQL Server. Database errors are swallowed so the device
                        // call still runs.
                        Database.ExecuteText(Database._WF_APPLICATION, "update mst_employee  set Block_Status = '" + flag + "'  where Cardno = '" + WebSocketLoader.sReplicate1(dwEnrollNumber.ToString(), 8) + "'");
                    }
                }
                catch (Exception ex) { }
                // eflag is the device flag and the opposite of flag: 1 enables the user and 0
                // disables them.
                byte eflag = (chk == true) ? (byte)1 : (byte)0;
                fpRet = sbxpc.SBXPCDLL.EnableUser(Zaltezo._7.Program.gMachineNumber, dwEnrollNumber, st, backup, eflag);

                if (fpRet == true)
                {
                    lblMessage.Text = "Success!";
                }
                else
                {
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out pnErrorCode);
                    lblMessage.Text = util.ErrorPrint(pnErrorCode);
                }
                // The device is re-enabled whether EnableUser succeeded or not.
                sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
            }
        }
        /// <summary>
        /// Calls ClearKeeperData on the sfc3k terminal in gMachineNumber; the number is not re-read
        /// from cbomno here. The device is disabled first and re-enabled at the end. If disabling
        /// fails, the method returns with the no-device text.
        /// </summary>
        private void EmptyEnrollDataTSG()
        {
            bool fpRet;
            int pnErrorCode = 0;

            lblMessage.Text = "Working...";
            Application.DoEvents();

            fpRet = sfc3k.SFC3KPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, false);

            if (!fpRet)
            {
                lblMessage.Text = util.gstrNoDevice;
                return;
            }
            else
            {

                // The acknowledgement timeout is raised to 80000 for ClearKeeperData, and the
                // saved value is restored right after, whether or not the clear succeeded.
                int timeOut = sfc3k.SFC3KPCDLL.GetAckTimeOut(Zaltezo._7.Program.gMachineNumber);
                sfc3k.SFC3KPCDLL.SetAckTimeOut(Zaltezo._7.Program.gMachineNumber, 80000);
                fpRet = sfc3k.SFC3KPCDLL.ClearKeeperData(Zaltezo._7.Program.gMachineNumber);
                sfc3k.SFC3KPCDLL.SetAckTimeOut(Zaltezo._7.Program.gMachineNumber, timeOut);

                if (fpRet)
                {
                    lblMessage.Text = "Success!";
                }
                else
                {
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out pnErrorCode);
                    lblMessage.Text = util.ErrorPrint(pnErrorCode);
                }
                sfc3k.SFC3KPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, true);
            }
        }
        /// <summary>
        /// Disables the sbxpc terminal in gMachineNumber, calls EmptyGeneralLogData, reports the
        /// result and re-enables the device. When the device cannot be disabled, it stops at the
        /// no-device message.
        /// </summary>
        private void EmptyEnrollDataSb()
        {
            bool fpRet;
            int pnErrorCode = 0;

            lblMessage.Text = "Working...";
            Application.DoEvents();

            fpRet = sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);

            if (!fpRet)
            {
                lblMessage.Text = util.gstrNoDevice;
                return;
            }
            else
            {
                fpRet = sbxpc.SBXPCDLL.EmptyGeneralLogData(Zaltezo._7.Program.gMachineNumber);

                if (fpRet)
                {
                    lblMessage.Text = "Success!";
                }
                else
                {
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out pnErrorCode);
                    lblMessage.Text = util.ErrorPrint(pnErrorCode);
                }
                sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
            }
        }
        /// <summary>
        /// Follows the same disable, call, re-enable order as EmptyEnrollDataSb, but calls
        /// ClearKeeperData. Unlike EmptyEnrollDataTSG, it leaves the acknowledgement timeout
        /// unchanged.
        /// </summary>
        private void ClearDataSB()
        {
            bool fpRet;
            int pnErrorCode = 0;

            lblMessage.Text = "Working...";
            Application.DoEvents();

            fpRet = sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);

            if (!fpRet)
            {
                lblMessage.Text = util.gstrNoDevice;
                return;
            }
            else
            {
                fpRet = sbxpc.SBXPCDLL.ClearKeeperData(Zaltezo._7.Program.gMachineNumber);

                if (fpRet)
                {
                    lblMessage.Text = "ClearKeeperData OK!";
                }
                else
                {
                    sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out pnErrorCode);
                    lblMessage.Text = util.ErrorPrint(pnErrorCode);
                }
                sbxpc.SBXPCDLL.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
            }
        }
        /// <summary>
        /// Uploads the tblEnroll row with the given Id to fpclock device Deviceid, always with
        /// privilege 1. It matches Set_tfs except for that fixed privilege and for going on with
        /// the upload even when the device cannot be disabled.
        /// </summary>
        private void Set_tfsSetAdmin(int Id, int Deviceid)
        {


            int dwEnrollNumber,
                iMachineNumber,
                iBackupNumber,
                iPrivilege;
            bool enbl;
            int pnErrorCode = 0;
            string msg;
            int[] FPData;
            object l = 0;
            try
            {
                // Deviceid replaces the global machine number for this call and for any later
                // calls that read it.
                Zaltezo._7.Program.gMachineNumber = Deviceid;

                pnErrorCode = 0;
                msg = "";
                // FPData is a zeroed array of 355 ints, sent as the data for backup numbers 10 and
                // above.
                FPData = new int[355];
                l = 0;
                Zaltezo._7.Program.gMachineNumber = Deviceid;
                msg = this.Text;
                lblMessage.Text = "Working...";
                Application.DoEvents();

                enbl = fpclock.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);

                // A failed disable only changes the label; the upload still goes ahead.
                if (!enbl)
                {
                    lblMessage.Text = util.gstrNoDevice;
                }
                
                this.Cursor = Cursors.WaitCursor;
                int uploaded = 0;
                glngEnrollPData = 0;
                DataTable dt1;
                if (Database.dbtype == "MS ACCESS")
                {
                    // Id is the tblEnroll key held in the hidden grid column 0. When no row
                    // matches, nothing is sent, yet the OK text is still shown.
                    dt1 = AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");
                }
                else
                {
                    dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from tblEnroll  Where Id=" + Id + "");
                }

                if (dt1.Rows.Count > 0)
                {
                    try
                    {
                        // EMachineNumber falls back to the global machine number when it is empty
                        // or not a number. It is used only in the status text.
                        iMachineNumber = Int32.Parse(dt1.Rows[0]["EMachineNumber"].ToString());
                    }
                    catch (Exception ex)
                    { iMachineNumber = Zaltezo._7.Program.gMachineNumber; }
                    // EnrollNumber, FingerNumber and pwd are parsed without a local catch. A bad
                    // value ends in the outer catch, which returns before the device is
                    // re-enabled.
                    dwEnrollNumber = Int32.Parse(dt1.Rows[0]["EnrollNumber"].ToString());
                    iBackupNumber = Int32.Parse(dt1.Rows[0]["FingerNumber"].ToString());
                    try
                    {
                        iPrivilege = Int32.Parse(dt1.Rows[0]["Privilige"].ToString());
                    }
                    catch (Exception ex) { iPrivilege = 0; }
                    // pwd must hold an integer, which is passed as the password argument of
                    // SetEnrollData.
                    glngEnrollPData = Int32.Parse(dt1.Rows[0]["pwd"].ToString());

                    // Backup numbers below 10 send the stored FPData1 column; 10 and above send
                    // the zeroed FPData array. VariantWrapper makes the value marshal as a VARIANT
                    // passed by reference.
                    if (iBackupNumber < 10)
                    {
                        l = new VariantWrapper(dt1.Rows[0]["FPData1"]);
                    }
                    else
                    {
                        l = new VariantWrapper(FPData);
                    }
                    // Privilege is forced to 1 whatever the row holds, overriding the value just
                    // parsed.
                    iPrivilege = 1;
                    try
                    {
                        // gMachineNumber is passed both as the device and as the enrolling machine
                        // number. Exceptions from the call are swallowed and its return value is
                        // not checked, so the OK text below follows either way.
                        fpclock.SetEnrollData(Zaltezo._7.Program.gMachineNumber, dwEnrollNumber, Zaltezo._7.Program.gMachineNumber, iBackupNumber, iPrivilege, ref l, glngEnrollPData);
                    }
                    catch (Exception ex) { }

                    // uploaded is never incremented, so Count shows 0 and the form title becomes
                    // "0". The ID is zero-padded to five digits; for example, 42 becomes 00042.
                    lblMessage.Text = "EMachine = " + Convert.ToString(iMachineNumber) + ", ID = " + string.Format("{0:D5}", dwEnrollNumber) + ", FpNo = " + iBackupNumber + ", Count = " + uploaded;
                    this.Text = Convert.ToString(uploaded);
                    Application.DoEvents();
                }
                msg = this.Text;
                this.Cursor = Cursors.Default;
                lblMessage.Text = "Enroll Data Upload . OK";
                Application.DoEvents();
                fpclock.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Uploads one tblEnroll row to fpclock device Deviceid with the privilege stored in the
        /// row, or 0 when that value does not parse. If the device cannot be disabled, it stops at
        /// the no-device message; otherwise its steps match Set_tfsSetAdmin.
        /// </summary>
        private void Set_tfs(int Id, int Deviceid)
        {
            int dwEnrollNumber,
                iMachineNumber,
                iBackupNumber,
                iPrivilege;
            bool enbl;
            int pnErrorCode = 0;
            string msg;
            int[] FPData;
            object l = 0;
            try
            {
                Zaltezo._7.Program.gMachineNumber = Deviceid;

                pnErrorCode = 0;
                msg = "";
                FPData = new int[355];
                l = 0;

                Zaltezo._7.Program.gMachineNumber = Deviceid;
                msg = this.Text;
                lblMessage.Text = "Working...";
                Application.DoEvents();

                enbl = fpclock.EnableDevice(Zaltezo._7.Program.gMachineNumber, 0);

                // Unlike Set_tfsSetAdmin, a failed disable returns here, and nothing is sent.
                if (!enbl)
                {
                    lblMessage.Text = util.gstrNoDevice;
                    return;
                }

                this.Cursor = Cursors.WaitCursor;
                int uploaded = 0;

                glngEnrollPData = 0;
                DataTable dt1;
                if (Database.dbtype == "MS ACCESS")
                {
                    dt1 = AccessDataBase.GetDataTable("select * from tblEnroll  Where Id=" + Id + "");
                }
                else
                {
                    dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from tblEnroll  Where Id=" + Id + "");
                }


                if (dt1.Rows.Count > 0)
                {
                    try
                    {
                        iMachineNumber = Int32.Parse(dt1.Rows[0]["EMachineNumber"].ToString());
                    }
                    catch (Exception ex) { iMachineNumber = Zaltezo._7.Program.gMachineNumber; }
                    // As in the admin upload, parse failures here end in the outer catch, skipping
                    // the re-enable at the end.
                    dwEnrollNumber = Int32.Parse(dt1.Rows[0]["EnrollNumber"].ToString());
                    iBackupNumber = Int32.Parse(dt1.Rows[0]["FingerNumber"].ToString());
                    try
                    {
                        // Privilege falls back to 0 on an empty or non-numeric column; otherwise
                        // it is sent as stored.
                        iPrivilege = Int32.Parse(dt1.Rows[0]["Privilige"].ToString());
                    }
                    catch (Exception ex) { iPrivilege = 0; }
                    glngEnrollPData = Int32.Parse(dt1.Rows[0]["pwd"].ToString());

                    // Same split as the admin upload: the stored FPData1 below backup 10, the
                    // zeroed FPData from 10 up.
                    if (iBackupNumber < 10)
                    {
                        l = new VariantWrapper(dt1.Rows[0]["FPData1"]);
                    }
                    else
                    {
                        l = new VariantWrapper(FPData);
                    }
                    try
                    {
                        // Same call shape as the admin upload, with the row's privilege in place
                        // of 1. Failures are swallowed and the OK text follows regardless.
                        fpclock.SetEnrollData(Zaltezo._7.Program.gMachineNumber, dwEnrollNumber, Zaltezo._7.Program.gMachineNumber, iBackupNumber, iPrivilege, ref l, glngEnrollPData);
                    }
                    catch (Exception ex) { }
                    lblMessage.Text = "EMachine = " + Convert.ToString(iMachineNumber) + ", ID = " + string.Format("{0:D5}", dwEnrollNumber) + ", FpNo = " + iBackupNumber + ", Count = " + uploaded;
                    this.Text = Convert.ToString(uploaded);
                    Application.DoEvents();
                }
                msg = this.Text;
                this.Cursor = Cursors.Default;
                lblMessage.Text = "Enroll Data Upload . OK";
                Application.DoEvents();
                // Re-enabling runs only when no exception reached the outer catch.
                fpclock.EnableDevice(Zaltezo._7.Program.gMachineNumber, 1);
            }
            catch (Exception) { }
        }
    }
}
