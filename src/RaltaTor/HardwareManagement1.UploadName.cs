/*
 * Copies employee names and user records from the employee tables into the user_info table and out
 * to attendance devices. Every query picks its backend from Database.dbtype: the Access helper or
 * the _WF_APPLICATION connection. Two sync methods mirror mst_employee names into user_info,
 * updating rows that exist and inserting default rows for the rest. The enroll click handler picks
 * a transfer path from the machine-type text: a batched AddPerson command built from user_info, a
 * JSON name message to a socket URL, or per-row calls to helpers that each talk to one device. A
 * grid search handler selects cells whose text exactly matches a search box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DoNetDrive.Protocol.Fingerprint;
using DoNetDrive.Protocol.Fingerprint.Data;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Core.Command;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using Zaltezo._7;
namespace RaltaTor
{
    public partial class HardwareManagement1 : DoNetDrive.Protocol.Fingerprint.Test.frmNodeForm
    {
        /// <summary>
        /// For each mst_employee row, ordered by card number, the card number is parsed to int and
        /// written back as text, so leading zeros drop ("00000123" becomes "123"). That text is the
        /// UserNo key. If user_info already has that UserNo, only UserName is updated. Otherwise a
        /// row is inserted with fixed default values in every other column. The completion label is
        /// set even when the employee table returns no rows.
        /// </summary>
        private void uploadNameinFcard()
        {
            DataTable dt = null;
            // "MS ACCESS" routes through AccessDataBase. Any other dbtype value goes to
            // Database.ExecuteTextDataTable on _WF_APPLICATION. Both branches run the same query
            // text.
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select cardno,empname  from mst_employee   order by  cardno");
            }
            else {

                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select cardno,empname  from mst_employee   order by  cardno");

            }
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    // Single quotes are doubled so a name such as O'Neil stays inside the quoted
                    // SQL literal in both the insert and the update below.
                    string empName = dt.Rows[i]["EmpName"].ToString().Replace("'", "''");
                    // The insert text is built before the existence check but runs only when no
                    // user_info row has this UserNo. A non-numeric card number makes int.Parse
                    // throw here, and nothing in this method catches it.
                    String sql = " Insert into user_info(DeviceSrno,UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status)  Values('" + Program.Devicesrno + "','" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "','" + empName + "','','','00000000000000000000(0x0000000000000000)','','No','0','Normal User','2030-12-31 23:59:59','No Limit(65535)','1','Normal')";
                    if (Database.dbtype == "MS ACCESS")
                    {

                        // The existence check, the update and the insert all use the same parsed
                        // card number, so a card stored as "007" and one stored as "7" map to the
                        // same UserNo.
                        DataTable dt1 = AccessDataBase.GetDataTable("select UserNo from  user_info where  UserNo='" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "'");
                        if (dt1.Rows.Count > 0)
                        {
                            string sql1 = " update   user_info set UserName ='" + empName + "'  where  UserNo='" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "' ";
                            AccessDataBase.InsertData(sql1);
                        }
                        else
                        {
                            AccessDataBase.InsertData(sql);
                        }
                    }
                    else {
                        DataTable dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select UserNo from user_info where UserNo='" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "'");
                        if (dt1.Rows.Count > 0)
                        {
                            string sql1 = " update   user_info set UserName ='" + empName + "'  where  UserNo='" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "' ";
                            Database.ExecuteText(Database._WF_APPLICATION, sql1);
                        }
                        else
                        {
                            Database.ExecuteText(Database._WF_APPLICATION, sql);
                        }
                    }
                }
            }
            // DoEvents lets the label repaint before control returns, because the whole loop runs
            // on the UI thread.
            lblMessage.Text = "User List downloading complete";
            Application.DoEvents();
        }

        /// <summary>
        /// Repeats the uploadNameinFcard sync. The non-Access query also selects cardno1, but the
        /// loop reads only Cardno and EmpName, so user_info ends up the same on both backends.
        /// </summary>
        private void uploadNameinFcard_card()
        {
            DataTable dt = null;
            if (Database.dbtype == "MS ACCESS")
            {
                dt = AccessDataBase.GetDataTable("select cardno,empname  from mst_employee   order by  cardno");
            }
            else {
                dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select cardno,empname,cardno1  from mst_employee   order by  cardno");
            }
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    string empName = dt.Rows[i]["EmpName"].ToString().Replace("'", "''");
                    String sql = " Insert into user_info(DeviceSrno,UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status)  Values('" + Program.Devicesrno + "','" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "','" + empName + "','','','00000000000000000000(0x0000000000000000)','','No','0','Normal User','2030-12-31 23:59:59','No Limit(65535)','1','Normal')";
                    if (Database.dbtype == "MS ACCESS")
                    {

                        DataTable dt1 = AccessDataBase.GetDataTable("select UserNo from  user_info where  UserNo='" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "'");
                        if (dt1.Rows.Count > 0)
                        {
                            string sql1 = " update   user_info set UserName ='" + empName + "'  where  UserNo='" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "' ";
                            AccessDataBase.InsertData(sql1);
                        }
                        else
                        {
                            AccessDataBase.InsertData(sql);
                        }
                    }
                    else {
                        DataTable dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select UserNo from user_info where UserNo='" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "'");
                        if (dt1.Rows.Count > 0)
                        {
                            string sql1 = " update   user_info set UserName ='" + empName + "'  where  UserNo='" + int.Parse(dt.Rows[i]["Cardno"].ToString()).ToString() + "' ";
                            Database.ExecuteText(Database._WF_APPLICATION, sql1);
                        }
                        else
                        {
                            Database.ExecuteText(Database._WF_APPLICATION, sql);
                        }
                    }
                }
            }
            lblMessage.Text = "User List downloading complete";
            Application.DoEvents();
        }

        /// <summary>
        /// Builds a Person for each ticked grid row (column 0 reads "True", column 1 holds the user
        /// number) from user_info and mst_employee, then sends all of them as one AddPerson
        /// command. The command goes to the device that getkey1 resolves from cbomno. If any step
        /// throws while a row is being built, that row is skipped and the loop moves on.
        /// </summary>
        private void uploadUserlistinFcard()
        {


            try
            {
                // Both collections are emptied first so the batch holds only rows ticked in this
                // run. Any exception while clearing is ignored.
                CardHashTable.Clear();
                PersonList.Clear();

            }
            catch (Exception ex) { }

            lblMessage.Text = "Please wait uploading Data in Device ...";
            Application.DoEvents();
            // The loop stops at RowCount - 1, so the grid's final row is not examined.
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {

                if (dataGridView1.Rows[i].Cells[0].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    try
                    {
                        // If column 1 is not numeric, int.Parse throws and the row-level catch
                        // skips the row.
                        int UserId = int.Parse(dataGridView1.Rows[i].Cells[1].Value.ToString());

                        DoNetDrive.Protocol.Fingerprint.Data.Person AddPerson = new DoNetDrive.Protocol.Fingerprint.Data.Person();

                        DataTable dt;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // user_info is matched on the unpadded number, the same form the sync
                            // methods write into UserNo.
                            dt = AccessDataBase.GetDataTable("select *  from user_info  where UserNo='" + UserId + "'");
                        }
                        else {
                            dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from user_info  where UserNo='" + UserId + "'");
                        }
                        if (dt.Rows.Count > 0)
                        {
                            DataTable dts = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // The mst_employee key is built by WebSocketLoader.sReplicate1
                                // from the id and the width 8. WeekTimeZone is aliased to
                                // WeekTimeZone2, the name read below.
                                dts = AccessDataBase.GetDataTable("select Empname,WeekTimeZone  as WeekTimeZone2,Validityend  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(UserId.ToString(), 8) + "'");
                            }
                            else
                            {
                                try
                                {
                                    dts = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select Empname,WeekTimeZone  as WeekTimeZone2, Validityend  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(UserId.ToString(), 8) + "'");
                                }
                                catch (Exception e1) {

                                    // If the employee query throws on the non-Access backend, the
                                    // name comes from user_info.UserName instead.
                                    AddPerson.PName = dt.Rows[0]["UserName"].ToString();
                                }
                            }

                            // UserCode is the same number as UserId, converted to uint.
                            AddPerson.UserCode = uint.Parse(UserId.ToString());
                            // This per-row label is shown while Persons are still being collected.
                            // The device is contacted only once, after the loop.
                            lblMessage.Text = "User " + UserId + " Upload Success";
                            Application.DoEvents();
                            // When an employee row exists, the name comes from mst_employee and
                            // TimeGroup from WeekTimeZone2. A non-integer WeekTimeZone2 leaves
                            // TimeGroup unchanged.
                            if (dts.Rows.Count > 0)
                            {
                                AddPerson.PName = dts.Rows[0]["Empname"].ToString();
                                try
                                {
                                    AddPerson.TimeGroup = int.Parse(dts.Rows[0]["WeekTimeZone2"].ToString());
                                }
                                catch (Exception e1) { }
                                try
                                {
                                    // Both the try and the catch parse the same fixed text, so in
                                    // this branch Expiry is always 2031-12-12 23:59.
                                    AddPerson.Expiry = DateTime.Parse("2031-12-12 23:59");
                                }
                                catch (Exception er)
                                {
                                    AddPerson.Expiry = DateTime.Parse("2031-12-12 23:59");
                                }
                            }
                            else
                            {
                                // With no employee row, TimeGroup, name and expiry come from
                                // user_info. A value that does not parse throws to the row-level
                                // catch and skips the row.
                                AddPerson.TimeGroup = int.Parse(dt.Rows[0]["EffectiveTimes"].ToString());
                                AddPerson.PName = dt.Rows[0]["UserName"].ToString();
                                AddPerson.Expiry = DateTime.Parse(dt.Rows[0]["ExpirationDate"].ToString());
                            }

                            AddPerson.Dept = dt.Rows[0]["UserDepartment"].ToString();
                            AddPerson.PCode = "";
                            try
                            {
                                // checkBox1 chooses where the card number comes from. Ticked,
                                // cardno1 is read from mst_employee. Unticked, user_info.CardNo is
                                // parsed. Any failure in either path sets CardData to 0 through
                                // the catch below. Example: CardNo "12345" gives 12345, while the
                                // default CardNo text inserted by the sync methods contains
                                // parentheses, so ulong.Parse fails and CardData becomes 0.
                                if (checkBox1.Checked)
                                {
                                    DataTable dtc = null;
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        dtc = AccessDataBase.GetDataTable("select  cardno1  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(UserId.ToString(), 8) + "'");
                                    }
                                    else
                                    {
                                        try
                                        {
                                            dtc = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select  cardno1  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(UserId.ToString(), 8) + "'");
                                        }
                                        catch (Exception e2) {
                                            // CardData is set to 0 when the cardno1 query itself
                                            // throws.
                                            AddPerson.CardData = 0;

                                        }

                                    }

                                    if (dtc.Rows.Count > 0)
                                    {

                                        // An empty or non-numeric cardno1 makes ulong.Parse throw,
                                        // and the enclosing catch sets CardData to 0.
                                        AddPerson.CardData = ulong.Parse(dtc.Rows[0]["cardno1"].ToString());
                                    }
                                    else
                                    {
                                        AddPerson.CardData = 0;
                                    }
                                }
                                else
                                {
                                    AddPerson.CardData = ulong.Parse(dt.Rows[0]["CardNo"].ToString());
                                }

                            }
                            catch (Exception es)
                            {
                                AddPerson.CardData = 0;
                            }

                            // The password read here is replaced by a fixed value further down
                            // before the Person is queued.
                            AddPerson.Password = dt.Rows[0]["Password_1"].ToString();
                            // Only a trimmed Status of exactly "Normal" gives CardStatus 0. Any
                            // other text, including a different casing, gives 1.
                            if (dt.Rows[0]["Status"].ToString().Trim() == "Normal")
                            {
                                AddPerson.CardStatus = 0;
                            }
                            else
                            {
                                AddPerson.CardStatus = 1;
                            }


                            // Numberoffingerprint must parse as an int, or the row is skipped by
                            // the row-level catch.
                            AddPerson.FingerprintFeatureCodeCout = int.Parse(dt.Rows[0]["Numberoffingerprint"].ToString());

                            // The comparison is case-sensitive. "Normal User" and "Common user"
                            // map to Identity 0, and every other UserID text maps to 1.
                            if (dt.Rows[0]["UserID"].ToString().Trim() == "Normal User")
                            {
                                AddPerson.Identity = 0;
                            }
                            else if (dt.Rows[0]["UserID"].ToString().Trim() == "Common user")
                            {
                                AddPerson.Identity = 0;
                            }
                            else
                            {
                                AddPerson.Identity = 1;
                            }

                            // These three fixed assignments overwrite the password, open count and
                            // TimeGroup chosen above. WeekTimeZone2 and EffectiveTimes therefore
                            // do not reach the device.
                            AddPerson.Password = "FFFFFFFF";
                            AddPerson.OpenTimes = ushort.Parse("65535");
                            AddPerson.TimeGroup = 1;

                            // Persons reach the send step only through PersonList, which is read
                            // after the loop.
                            AddPersonToList(AddPerson);

                        }
                    }
                    catch (Exception ew)
                    {

                    }
                }
            }



            // One command detail, resolved by getkey1 from the trimmed cbomno text, carries the
            // whole batch. It waits 1500 for a reply and is not retried.
            DoNetDrive.Core.Command.INCommandDetail _CommandDetail = getkey1(cbomno.Text.Trim());


            _CommandDetail.Timeout = 1500;
            _CommandDetail.RestartCount = 0;

            DoNetDrive.Core.Command.INCommand cmd = null;

            // Only Persons whose CardData is below uint.MaxValue are sent. CardData 0 passes,
            // while 4294967295 or any larger value is dropped.
            List<DoNetDrive.Protocol.Fingerprint.Data.Person> PersonList1 = new List<DoNetDrive.Protocol.Fingerprint.Data.Person>();
            foreach (Person_UI person in PersonList)
            {
                if (person.Person.CardData < uint.MaxValue)
                {
                    PersonList1.Add(person.Person);

                }
            }

            // If nothing qualifies, cmd stays null and the method returns before anything is
            // queued. The label then keeps the last per-row message.
            if (PersonList1.Count > 0)
            {
                DoNetDrive.Protocol.Fingerprint.Person.AddPerson_Parameter AddPerson_ParameterA = new DoNetDrive.Protocol.Fingerprint.Person.AddPerson_Parameter(PersonList1);
                cmd = new DoNetDrive.Protocol.Fingerprint.Person.AddPerson(_CommandDetail, AddPerson_ParameterA);
            }




            if (cmd == null)
            {
                return;
            }

            // The command is queued on jq first and the completion handler is attached afterwards.
            // The handler casts the result to WritePerson_Result, which is null for any other
            // result type, and passes it on to WritePersonCallBlack.
            jq.AddCommand(cmd);

            ((DoNetDrive.Core.Command.INCommandEvent)_CommandDetail).CommandCompleteEvent += new DoNetDrive.Core.Command.INCommandEvent.CommandCompleteEventEventHandler((object sdr, DoNetDrive.Core.Command.CommandEventArgs cmde) =>
            {
                DoNetDrive.Protocol.Fingerprint.Person.WritePerson_Result AddPersonResult = (cmd.getResult()) as DoNetDrive.Protocol.Fingerprint.Person.WritePerson_Result;
                WritePersonCallBlack(cmde, AddPersonResult);
            });



            // This label is set as soon as the command is queued. The device's reply is handled
            // later by the completion handler.
            lblMessage.Text = "User Name List Upload Successfully";
            Application.DoEvents();


        }





        /// <summary>
        /// Shows a wait form, then runs every block whose type list contains txtmachinetype.Text.
        /// The blocks are separate ifs, so the last if/else chain also runs for types matched
        /// earlier. Any type not in its first two lists falls into its else, which hides the wait
        /// form and sets the completion label.
        /// </summary>
        private void CmdEnrollFromReader_Click(object sender, EventArgs e)
        {
            Zaltezo._7.WaitForm wf = new Zaltezo._7.WaitForm();
            wf.Show();
            {

                // These comparisons use the raw text, while the next list trims for some entries.
                // Surrounding spaces therefore decide which group a type joins.
                if (this.txtmachinetype.Text == "RF-Series" || this.txtmachinetype.Text == "Pro1800+" || this.txtmachinetype.Text == "T52F Pro" || this.txtmachinetype.Text == "Pro1400+" || this.txtmachinetype.Text == "Pro 1900T" || this.txtmachinetype.Text == "Pro 1900" || this.txtmachinetype.Text == "PRO 1500" || this.txtmachinetype.Text == "PRO 2 K")
                {
                    uploadUserlistinFcard();
                }
                if (this.txtmachinetype.Text.Trim() == "RT-Series" || this.txtmachinetype.Text == "Finger Device(T)" || this.txtmachinetype.Text.Trim() == "AMF 70" || this.txtmachinetype.Text.Trim() == "AMF 20" || this.txtmachinetype.Text.Trim() == "S02 Controler(T)" || this.txtmachinetype.Text.Trim() == "S04 Controler(T)" || this.txtmachinetype.Text.Trim() == "T52" || this.txtmachinetype.Text.Trim() == "T16" || this.txtmachinetype.Text.Trim() == "T28-Old" || this.txtmachinetype.Text.Trim() == "T62" || this.txtmachinetype.Text.Trim() == "T61" || this.txtmachinetype.Text.Trim() == "RS20 Old" || this.txtmachinetype.Text.Trim() == "RS70 Old" || this.txtmachinetype.Text.Trim() == "RS10 Old" || this.txtmachinetype.Text.Trim() == "T61N" || this.txtmachinetype.Text.Trim() == "C121" || this.txtmachinetype.Text.Trim() == "C101W" || this.txtmachinetype.Text.Trim() == "T60" || this.txtmachinetype.Text.Trim() == "T60")
                {

                    // On the cloud path every employee is sent, not just ticked rows, in one JSON
                    // message to the URL shown in label8. The handler then returns, so the later
                    // blocks do not run.
                    if (rdcloud.Checked == true)
                    {
                        DataTable dt = null;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            dt = AccessDataBase.GetDataTable("select cardno,empname  from mst_employee   order by  cardno");
                        }
                        else {
                            dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select cardno,empname  from mst_employee   order by  cardno");
                        }
                        string Mainstr = "";
                        string Rtr = "";

                        // Each record is followed by a comma except the last, keeping the array
                        // valid. Example: card numbers "00000007" and "00000012" give
                        // {"enrollid":7,...},{"enrollid":12,...}. Names pass through
                        // LogHelper.gb2312_utf8 first.
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            if (i == dt.Rows.Count - 1)
                            {
                                Rtr = Rtr + "{\"enrollid\":" + int.Parse(dt.Rows[i]["cardno"].ToString()) + ",\"name\":\"" + LogHelper.gb2312_utf8(dt.Rows[i]["empname"].ToString()) + "\"}";
                            }
                            else
                            {
                                Rtr = Rtr + "{\"enrollid\":" + int.Parse(dt.Rows[i]["cardno"].ToString()) + ",\"name\":\"" + LogHelper.gb2312_utf8(dt.Rows[i]["empname"].ToString()) + "\"},";
                            }

                        }
                        // count is the number of employee rows, which matches the number of
                        // records in the array.
                        Mainstr = "{\"cmd\":\"setusername\",\"count\":" + dt.Rows.Count + ",\"record\":[" + Rtr + "]}";
                        string URL = label8.Text.Trim();
                        WebSocketLoader.setusername(URL, "", "", Mainstr);
                        MessageBox.Show("Employee Name Upload Successfully");
                        wf.Hide();
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    string[] Strs = null;
                    // cbomno may hold a comma-separated list of machine numbers. With chkall
                    // ticked, each number is selected and connected in turn, and the ticked rows
                    // go to each device. Otherwise the whole text must parse as a single number.
                    Strs = cbomno.Text.Split(new Char[] { ',' });
                    if (chkall.Checked == true)
                    {
                        for (int i = 0; i <= Strs.Length - 1; i++)
                        {
                            // totaltime1 is reset before each device is processed.
                            totaltime1 = 0;
                            SelectDeviceInfo(int.Parse(Strs[i].ToString().Trim()));
                            Connect(int.Parse(Strs[i].ToString().Trim()));

                            for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                            {
                                // In these loops column 1 is the tick, accepted as "TRUE" or "1",
                                // and column 0 holds the id. That is the reverse of
                                // uploadUserlistinFcard.
                                if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("1"))
                                {
                                    Set_user_name(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()), int.Parse(Strs[i].ToString().Trim()));
                                }

                            }
                        }
                    }
                    else
                    {
                        for (int n = 0; n < dataGridView1.RowCount - 1; n++)
                        {
                            if (dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[n].Cells[1].Value.ToString().ToUpper().Equals("1"))
                            {
                                Set_user_name(int.Parse(dataGridView1.Rows[n].Cells[0].Value.ToString()), int.Parse(cbomno.Text.Trim()));
                            }

                        }
                    }
                }




                if (this.txtmachinetype.Text == "RB-Series" || this.txtmachinetype.Text == "RS 70" || this.txtmachinetype.Text == "T304F+" || this.txtmachinetype.Text == "Pro 1400F" || this.txtmachinetype.Text == "Pro 1100F" || this.txtmachinetype.Text == "RS910" || this.txtmachinetype.Text == "T501F Mini" || this.txtmachinetype.Text == "Finger+ Face Device(S)" || this.txtmachinetype.Text.Trim() == "AMF 24" || this.txtmachinetype.Text == "生物识别考勤系统" || this.txtmachinetype.Text == "生物識別考勤系統" || this.txtmachinetype.Text == "Biometric Attendnace System" || this.txtmachinetype.Text.Trim() == "AMF 23+" || this.txtmachinetype.Text.Trim() == "AMF 60" || this.txtmachinetype.Text.Trim() == "AMF 1100 Mini" || this.txtmachinetype.Text == "RS 70F" || this.txtmachinetype.Text == "T 28F" || this.txtmachinetype.Text.Trim() == "EN-Finger" || this.txtmachinetype.Text.Trim() == "EN-Face/Finger" || this.txtmachinetype.Text == "T304-Mini" || this.txtmachinetype.Text == "RS9W" || this.txtmachinetype.Text == "RS9N" || this.txtmachinetype.Text == "AMF 700" || this.txtmachinetype.Text == "T302" || this.txtmachinetype.Text == "T304" || this.txtmachinetype.Text == "RS850" || this.txtmachinetype.Text == "T401 Old" || this.txtmachinetype.Text == "T501F" || this.txtmachinetype.Text == "RS850F+" || this.txtmachinetype.Text == "T6" || this.txtmachinetype.Text == "T11" || this.txtmachinetype.Text == "T52F (Old)")
                {
                    for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("1"))
                        {
                            try
                            {
                                // If cbomno does not parse, gMachineNumber keeps whatever value it
                                // had before.
                                Program.gMachineNumber = int.Parse(cbomno.Text.Trim());
                            }
                            catch (Exception e1) { }
                            Set_user_name(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()), Program.gMachineNumber);
                        }

                    }
                    wf.Hide();
                    this.Cursor = Cursors.Default;
                }
                else if (txtmachinetype.Text == "TSG")
                {
                    // Handles the single type sent to Set_user_nameTSG, passing the id from column
                    // 0 and the machine number from cbomno for each ticked row.
                    for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                    {
                        if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("1"))
                        {
                            Set_user_nameTSG(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()), int.Parse(cbomno.Text.Trim()));
                        }

                    }
                    wf.Hide();
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // These three lists all call setuploadnameFace71F for each ticked row and
                    // ignore any exception per row. One type string appears in both this list and
                    // the third list, so for that type each ticked row is sent twice.
                    if (txtmachinetype.Text == "ST-00401F" || txtmachinetype.Text == "ST-0052F" || txtmachinetype.Text == "ST-0052F+" || txtmachinetype.Text == "ST-0061F" || txtmachinetype.Text == "pro ST-10001" || txtmachinetype.Text == "pro ST-11000" || txtmachinetype.Text == "pro ST-14000" || txtmachinetype.Text == "pro ST-17000" || txtmachinetype.Text == "pro ST-18000" || txtmachinetype.Text == "ST-14000T" || txtmachinetype.Text == "T401F +")
                    {
                        for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("1"))
                            {
                                try
                                {
                                    setuploadnameFace71F(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                                }
                                catch (Exception e1) { }

                            }

                        }
                    }

                    if (txtmachinetype.Text == "Finger+ Face Device(P)" || txtmachinetype.Text == "TF2001" || txtmachinetype.Text == "AMF 1100+" || txtmachinetype.Text == "AMF 30" || txtmachinetype.Text == "AMF 23" || txtmachinetype.Text == "AMF T52F+" || txtmachinetype.Text == "AMF T52F" || txtmachinetype.Text == "AMF 1001" || txtmachinetype.Text == "AMF 1100" || txtmachinetype.Text == "AMF 1400" || txtmachinetype.Text == "AMF 1700" || txtmachinetype.Text == "AMF 1800" || txtmachinetype.Text == "AMF 1400T" || txtmachinetype.Text == "AMF 50" || txtmachinetype.Text == "AMF 40" || txtmachinetype.Text == "AMF 22" || txtmachinetype.Text == "AMF 800")
                    {
                        for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("1"))
                            {
                                try
                                {
                                    setuploadnameFace71F(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                                }
                                catch (Exception e1) { }

                            }

                        }
                    }

                    if (txtmachinetype.Text == "RP-Series" || txtmachinetype.Text == "T52F+K3" || txtmachinetype.Text == "T71F" || txtmachinetype.Text == "PRO 1400" || txtmachinetype.Text == "PRO 1400T" || txtmachinetype.Text == "T52 F(Wifi)" || txtmachinetype.Text == "T52F +(Wifi)" || txtmachinetype.Text == "RS 9" || txtmachinetype.Text == "RS 20 New(Wifi)" || txtmachinetype.Text == "T401F+ (Wifi)" || txtmachinetype.Text == "PRO 1700" || txtmachinetype.Text == "PRO 1800" || txtmachinetype.Text == "T401F (New)" || txtmachinetype.Text == "RS20+" || txtmachinetype.Text == "C101(NRT) WIFI" || txtmachinetype.Text == "T62 F" || txtmachinetype.Text == "T61 F" || txtmachinetype.Text == "Pro1100+" || txtmachinetype.Text == "T401F +" || txtmachinetype.Text == "N-620")
                    {
                        for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("1"))
                            {
                                try
                                {
                                    setuploadnameFace71F(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                                }
                                catch (Exception e1) { }

                            }

                        }
                    }
                    // This group goes through uploadB520EnrollData, one ticked row at a time.
                    if (txtmachinetype.Text == "B-500" || txtmachinetype.Text == "B-520" || txtmachinetype.Text == "K 30")
                    {
                        for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                        {
                            if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE") || dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("1"))
                            {
                                try
                                {
                                    uploadB520EnrollData(int.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString()));
                                }
                                catch (Exception e1) { }

                            }

                        }
                    }

                    // The label and wait form are updated however many rows were sent or failed.
                    this.Cursor = Cursors.Default;
                    lblMessage.Text = " Name Upload Complete";
                    wf.Hide();
                }
            }
        }
        /// <summary>
        /// Looks up an employee by empid, takes its cardno as the enroll number, and reads the name
        /// again by a card-number key. The name is then sent through DashBoardZK.FK_SetUserName on
        /// the connection indexed by gnCommHandleIndex. cmdSetAllEnrollData is disabled for the
        /// duration, and fbGetState is true until the device call returns.
        /// </summary>
        private void setuploadnameFace71F(int id)
        {
            int bt = 0;
            int fp = 0;
            cmdSetAllEnrollData.Enabled = false;
            string str2 = "";
            lblMessage.Text = "Working...";
            fbGetState = true;


            int passed;
            DataTable dt1 = null;
            if (Database.dbtype == "MS ACCESS")
            {
                // empid is compared as an unquoted number, so id goes straight into the condition.
                dt1 = AccessDataBase.GetDataTable("Select Empname, cardno as  EnrollNumber  from mst_employee  Where  empid=" + (id) + "" + "");
            }
            else {
                dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select Empname,cardno as  EnrollNumber from mst_employee  Where  empid=" + (id) + "" + "");
            }
            if (dt1.Rows.Count > 0)

            {
                // The card number becomes the device enroll number; "00000042" gives 42. A
                // non-numeric value throws out of this method to its caller.
                fp = int.Parse(dt1.Rows[0]["EnrollNumber"].ToString());

                string Ename = "";

                try
                {
                    DataTable enamedata = null;
                    if (Database.dbtype == "MS ACCESS")
                    {
                        // The second lookup is by the key sReplicate builds from fp and width 8,
                        // not by empid. With no row, or an exception, Ename stays empty and an
                        // empty name is sent.
                        enamedata = AccessDataBase.GetDataTable("select empname from mst_employee where  cardno='" + sReplicate(fp, 8)+ "'");

                    }
                    else {
                         enamedata = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select empname from mst_employee where  cardno='" + sReplicate(fp, 8) + "'");

                    }
                    if (enamedata.Rows.Count > 0)
                    {
                        Ename = enamedata.Rows[0]["empname"].ToString();
                    }
                    else
                    {
                        Ename = "";
                    }
                }
                catch (Exception e1) { }



                // A return of 1 means success. Other codes are turned into text by
                // ReturnResultPrint.
                passed = DashBoardZK.FK_SetUserName(DashBoardZK.gnCommHandleIndex, fp, Ename);
                // The format "000#" pads to at least four digits, so 42 shows as "0042". bt is not
                // changed after its initial 0.
                lblMessage.Text = "ID = " + fp.ToString("000#") + ", FpNo = " + bt.ToString();
                fbGetState = false;

                if (passed == 1)
                {
                    lblMessage.Text = "Saving...";

                    // The inner test repeats the outer one, so inside this block only the success
                    // text is set.
                    if (passed == 1) lblMessage.Text = "Name Upload Successfully";
                    else lblMessage.Text = ReturnResultPrint(passed);
                }
                else lblMessage.Text = str2 + " : " + ReturnResultPrint(passed);

            }
            // This runs on every path that returns normally and replaces whatever result text was
            // set above.
            lblMessage.Text = "Name Upload Successfully";

            cmdSetAllEnrollData.Enabled = true;
        }



        /// <summary>
        /// Selects every cell whose text exactly equals tbFind and scrolls so the last matching row
        /// is shown first. The last grid row and the last column are not searched because both
        /// loops stop at Count - 1.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DataGridView EmployeeListGrid = dataGridView1;
            if (EmployeeListGrid.Rows.Count == 0)
            {
                lblMessage.Text = "You need to open a file";
            }
            else
            {
                if (tbFind.Text == "")
                    return;

                // Earlier row selections are cleared first, so only cells matched in this search
                // stay selected.
                foreach (DataGridViewRow r in EmployeeListGrid.SelectedRows)
                {
                    r.Selected = false;
                }
                int count = 0;
                for (int row = 0; row < EmployeeListGrid.Rows.Count - 1; row++)
                {
                    for (int col = 0; col < EmployeeListGrid.Columns.Count - 1; col++)
                    {
                        if (EmployeeListGrid.Rows[row].Cells[col].Value.ToString() == tbFind.Text)
                        {
                            EmployeeListGrid.Rows[row].Cells[col].Selected = true;

                            dataGridView1.FirstDisplayedScrollingRowIndex = row;
                            lblMessage.Text = "Data Found";
                            count++;


                        }
                        else
                        {
                            EmployeeListGrid.Rows[row].Cells[col].Selected = false;
                        }
                    }
                }

                // count totals the matching cells, and zero means no cell matched.
                if (count == 0)
                {
                    lblMessage.Text = "No matches found";
                }
            }
        }
    }
}
