/*
 * Loads user_info rows into a selectable grid for fingerprint terminals and pushes the ticked rows
 * back to a device as person records. Cmdload_Click picks the grid loader by the model text. The
 * three Fcard actions share one pattern: clear the shared CardHashTable and PersonList, build a
 * Person for each ticked row from user_info and mst_employee, rewrite that row's Userid in the
 * database, queue one AddPerson command on jq, and pass the outcome to WritePersonCallBlack when
 * the key's CommandCompleteEvent fires. They depend on the grid layout the loader produces, with
 * column 0 as the Select tick and column 1 as UserNo. setadminSB instead changes one enrollment's
 * privilege directly through the SBXPC library.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using DoNetDrive.Core.Command;
using DoNetDrive.Protocol.Fingerprint.Person;
using DoNetDrive.Protocol.Fingerprint.Data;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using System.Threading;

namespace RaltaTor
{
    public partial class HardwareManagement1 : DoNetDrive.Protocol.Fingerprint.Test.frmNodeForm
    {
        /// <summary>
        /// Only the listed model strings use the Fcard loader, matched exactly and
        /// case-sensitively. Any other text, including an empty box, falls through to
        /// load_fromdatabase.
        /// </summary>
        private void Cmdload_Click(object sender, EventArgs e)
        {
            if (txtmachinetype.Text == "RF-Series" || txtmachinetype.Text == "Pro1800+" ||
                txtmachinetype.Text == "T52F Pro" || txtmachinetype.Text == "Pro1400+" ||
                txtmachinetype.Text == "Pro 1900T" || txtmachinetype.Text == "Pro 1900" ||
                txtmachinetype.Text == "PRO 1500" || txtmachinetype.Text == "PRO 2 K")
            {
                // The return stops the generic loader from also running after the Fcard one.
                load_fromdatabaseFcard();
                return;
            }
            load_fromdatabase();
        }

        /// <summary>
        /// Fills dataGridView1 with every user_info row, with a Select column in front that the
        /// push methods read as the tick box. With ChkSelectAll checked, SQL Server rows come
        /// pre-ticked through cast(1 as bit); in every other case they come unticked. On MS ACCESS
        /// the tick value is read from a one-value table instead: boolVal1 for select-all and
        /// boolVal for the rest. ChkSelectAll is tested first, then checkBox2, then checkBox1, so
        /// the earlier box wins when several are checked.
        /// </summary>
        private void load_fromdatabaseFcard()
        {
            DataTable vDataTable = null;
            if (ChkSelectAll.Checked)
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    // Only this Access query has an order by, and it sorts UserNo without a cast.
                    // The SQL Server queries cast UserNo to int so rows sort numerically, for
                    // example 9 before 10.
                    string sql = " select    (select bol_val from boolVal1) as [Select] ,UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status from  user_info order by UserNo ";
                    vDataTable = Zaltezo._7.AccessDataBase.GetDataTable(sql);
                }
                else
                {
                    vDataTable = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select    cast(1 as bit) as [Select],UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status from  user_info  order by cast(UserNo as int)");
                }
            }
            else if (checkBox2.Checked)
            {
                // Both checkBox2 and checkBox1 call uploadNameinFcard before querying, so the grid
                // shows the table as it stands after that call. Apart from that, these branches
                // match the default branch.
                uploadNameinFcard();
                if (Database.dbtype == "MS ACCESS")
                {
                    // The remaining Access queries have no order by, so row order is whatever the
                    // provider returns.
                    string sql = " select    (select bol_val from boolVal) as [Select],UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status from  user_info ";
                    vDataTable = Zaltezo._7.AccessDataBase.GetDataTable(sql);
                }
                else
                {
                    vDataTable = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select   cast(0 as bit) as [Select] ,UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status from  user_info  order by cast(UserNo as int)");
                }
            }
            else if (checkBox1.Checked)
            {
                uploadNameinFcard();
                if (Database.dbtype == "MS ACCESS")
                {
                    string sql = " select    (select bol_val from boolVal) as [Select],UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status from  user_info ";
                    vDataTable = Zaltezo._7.AccessDataBase.GetDataTable(sql);
                }
                else
                {
                    vDataTable = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select   cast(0 as bit) as [Select] ,UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status from  user_info  order by cast(UserNo as int)");
                }
            }

            else
            {
                if (Database.dbtype == "MS ACCESS")
                {
                    string sql = " select    (select bol_val from boolVal) as [Select],UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status from  user_info ";
                    vDataTable = Zaltezo._7.AccessDataBase.GetDataTable(sql);
                }
                else
                {
                    vDataTable = Database.ExecuteTextDataTable(Database._WF_APPLICATION, " select   cast(0 as bit) as [Select] ,UserNo,UserName,UserDepartment,UserPosition,CardNo,Password_1,Face ,Numberoffingerprint,UserID,ExpirationDate,OpeningTimePeriod,EffectiveTimes,status from  user_info  order by cast(UserNo as int)");
                }
            }
            // Binding replaces any earlier rows and tick states in the grid.
            dataGridView1.DataSource = vDataTable;


        }


        /// <summary>
        /// Changes one enrollment's privilege on the machine through the SBXPC library. It reports
        /// Success! or the decoded last error in lblMessage.
        /// </summary>
        private void setadminSB()
        {
            int iEnrollNumber, iMachineNumber, iBackupNum, iPrivilege;
            bool Ret;
            int ErrorCode = 0;

            lblMessage.Text = "Working...";
            // DoEvents lets the Working... text repaint before the blocking library call.
            Application.DoEvents();

            // int.Parse throws on a non-numeric machine box, and Convert.ToInt32 does the same on
            // a non-numeric enroll number. Nothing in this method catches either.
            iMachineNumber = int.Parse(cbomno.Text);

            iEnrollNumber = System.Convert.ToInt32(txtEnrollNumber.Text);

            // Backup number and privilege are the combos' selected indexes, so each is -1 when
            // nothing is selected.
            iBackupNum = System.Convert.ToInt32(cmbBackupNumber.SelectedIndex);

            iPrivilege = System.Convert.ToInt32(cmbPrivilege.SelectedIndex);

            // The arguments go in this order: the global machine number, the enroll number, the
            // machine number from cbomno, the backup index, and a constant 1 as the last value.
            Ret = sbxpc.SBXPCDLL.ModifyPrivilege(Zaltezo._7.Program.gMachineNumber, iEnrollNumber, iMachineNumber, iBackupNum, 1);
            if (Ret)
            {
                lblMessage.Text = "Success!";
            }
            else
            {
                // The error code is read only on failure, and util.ErrorPrint turns it into the
                // text shown.
                sbxpc.SBXPCDLL.GetLastError(Zaltezo._7.Program.gMachineNumber, out ErrorCode);
                lblMessage.Text = util.ErrorPrint(ErrorCode);
            }




        }



        /// <summary>
        /// Pushes the ticked grid rows to the device selected in cbomno with Identity 1. Each
        /// user_info row is marked as Administrator first.
        /// </summary>
        private void SetAdminFcard()
        {
            
            INCommandDetail key;


            try
            {
                // PersonList is read back after the loop, so emptying it here keeps persons from
                // an earlier action out of this upload. Any exception from clearing is ignored.
                CardHashTable.Clear();
                PersonList.Clear();
            }
            catch (Exception ex)
            {



            }


            lblMessage.Text = "Please wait uploading Data in Device ...";
            // The loop below runs on the UI thread, so DoEvents is needed for the waiting text to
            // appear first.
            Application.DoEvents();


            #region  getData

            // RowCount - 1 means the last grid row is never visited. A column 0 value whose text
            // is True in any letter case counts as ticked.
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {


                if (dataGridView1.Rows[i].Cells[0].Value.ToString().ToUpper().Equals("TRUE") == true) 
                {
                    try
                    {

                        // int.Parse throws for a non-numeric UserNo. The empty catch at the end of
                        // the row then skips that row without any message.
                        int enNumber = int.Parse(dataGridView1.Rows[i].Cells[1].Value.ToString());


                        Person Person1 = new Person();

                        DataTable Dtbl;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            // All columns of the matching user_info row are fetched, and only the
                            // first match is used. When no row matches, the user is simply left
                            // out.
                            Dtbl = Zaltezo._7.AccessDataBase.GetDataTable("select *  from user_info  where UserNo='" + enNumber + "'");

                        }
                        else
                        {
                            Dtbl = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from user_info  where UserNo='" + enNumber + "'");

                        }
                        if (Dtbl.Rows.Count > 0)
                        {
                            DataTable dtEmpName;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // The employee name is looked up by a cardno value that
                                // sReplicate1 builds from the number and 8.
                                dtEmpName = Zaltezo._7.AccessDataBase.GetDataTable("select Empname  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(enNumber.ToString(), System.Convert.ToInt32("8")) + "'");
                            }
                            else
                            {
                                dtEmpName = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select Empname  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(enNumber.ToString(), System.Convert.ToInt32("8")) + "'");

                            }





                            // UserCode takes the same number. A negative UserNo makes uint.Parse
                            // throw, and the row is skipped.
                            Person1.UserCode = uint.Parse(enNumber.ToString());
                            Application.DoEvents();


                            // The mst_employee name takes priority. UserName from user_info is
                            // used only when no employee row matches.
                            if (dtEmpName.Rows.Count > 0)
                            {
                                Person1.PName = dtEmpName.Rows[0]["Empname"].ToString();
                            }
                            else
                            {
                                Person1.PName = Dtbl.Rows[0]["UserName"].ToString();
                            }



                            Person1.Dept = Dtbl.Rows[0]["UserDepartment"].ToString();
                            Person1.PCode = "";


                            try
                            {
                                // A blank or non-numeric CardNo becomes 0 instead of dropping the
                                // row, so such users are still sent with card 0.
                                Person1.CardData = ulong.Parse(Dtbl.Rows[0]["CardNo"].ToString());

                            }
                            catch (Exception e3)
                            {
                                Person1.CardData = 0;
                            }

                            Person1.Password = "0";
                            // CardStatus is 0 only when the trimmed Status is exactly Normal. Any
                            // other text, including empty, gives 1.
                            if (Dtbl.Rows[0]["Status"].ToString().Trim() == "Normal")
                            {

                                Person1.CardStatus = 0;

                            }
                            else
                            {
                                Person1.CardStatus = 1;
                            }




                            // A non-numeric Numberoffingerprint throws here, and the whole row is
                            // skipped.
                            Person1.FingerprintFeatureCodeCout = int.Parse(Dtbl.Rows[0]["Numberoffingerprint"].ToString());

                            // Both branches set Identity 1, so every ticked user goes to the
                            // device with that identity whatever UserID holds.
                            if (Dtbl.Rows[0]["UserID"].ToString().Trim() == "Normal User")
                            {
                                Person1.Identity = 1;
                            }
                            else
                            {
                                Person1.Identity = 1;
                            }

                            // The row is set to Administrator with an empty password_1 before the
                            // device is contacted, so the table changes even if the command later
                            // fails. On SQL Server a failed update is ignored. On Access an
                            // exception skips the rest of the row.
                            if (Database.dbtype == "MS ACCESS")
                            {
                                Zaltezo._7.AccessDataBase.InsertData("Update  user_info   set  Userid = 'Administrator', password_1 = ''   where UserNo='" + enNumber + "'");
                            }
                            else
                            {
                                try
                                {
                                     Database.ExecuteText(Database._WF_APPLICATION, "Update user_info  set Userid = 'Administrator', password_1 = ''  where UserNo='" + enNumber + "'");
                                }catch (Exception e3)
                                {

                                }
                                
                            }
                            // Expiry and TimeGroup are parsed after the update. A row with an
                            // unparsable ExpirationDate or EffectiveTimes is therefore already
                            // rewritten in the table but never added to the list.
                            Person1.Expiry = DateTime.Parse(Dtbl.Rows[0]["ExpirationDate"].ToString()); ;
                            // 65535 is the ushort maximum.
                            Person1.OpenTimes = ushort.Parse("65535");


                            Person1.TimeGroup = int.Parse(Dtbl.Rows[0]["EffectiveTimes"].ToString());


                            AddPersonToList(Person1);

                        }



                    }
                    catch (Exception ex)
                    {

                    }
                }
            }


            #endregion






            // The key comes from the trimmed cbomno text, and Timeout 1500 and RestartCount 0 are
            // set on it before the command is built.
            key = getkey1(cbomno.Text.Trim());

            key.Timeout = 1500;
            key.RestartCount = 0;

            INCommand cmd = null;
            List<Person> persons = new List<Person>();


            foreach (Person_UI p in this.PersonList)
            {

                // 4294967295 equals uint.MaxValue, so only card numbers below it are sent. For
                // example, 5000000000 is left out, while the 0 given to an unparsable CardNo
                // passes.
                if (p.Person.CardData < 4294967295)
                {
                    persons.Add(p.Person);
                }



            }



            if (persons.Count > 0)
            {
                // Every sendable person goes into a single AddPerson command.
                AddPerson_Parameter paras = new AddPerson_Parameter(persons);
                cmd = new AddPerson(key, paras);
            }



            // With nothing to send, the method returns before queuing and leaves the waiting text
            // in lblMessage. The database updates above have already run by then.
            if (cmd == null)
            {
                return;
            }

            jq.AddCommand(cmd);

            // The handler is attached after the command is queued. It reads the result as
            // WritePerson_Result, which is null if the result is another type, and hands it to
            // WritePersonCallBlack.
            key.CommandCompleteEvent += delegate (object sdr, CommandEventArgs cmde)
            {
                WritePerson_Result result = cmd.getResult() as WritePerson_Result;
                WritePersonCallBlack(cmde, result);
            };

            // The success text appears as soon as the command is queued, not after the device
            // answers.
            lblMessage.Text = "Admin Set Successfully";
            Application.DoEvents();

            // Thread.Sleep blocks the UI thread for 3 seconds, and the label is then set and
            // repainted again.
            Thread.Sleep(3000);

            lblMessage.Text = "Admin Set Successfully";
            Application.DoEvents();

        }
        /// <summary>
        /// Works like SetAdminFcard but demotes. Ticked users are sent with Identity 0, and their
        /// user_info row gets Userid Normal User and an empty password_1. Here the key is fetched
        /// before the rows are read, and its Timeout and RestartCount are set after the loop.
        /// </summary>
        private void RemoveAdminFcard()
        {
           
            INCommandDetail key;


            try
            {
                CardHashTable.Clear();
                PersonList.Clear();
            }
            catch (Exception ex)
            {



            }



            key = getkey1(cbomno.Text.Trim());



            lblMessage.Text = "Please wait uploading Data in Device ...";
            Application.DoEvents();
            #region  getData

            // Rows are selected and Person records built by the same rules as in SetAdminFcard.
            // Any exception in a row skips it silently.
            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {


                if (dataGridView1.Rows[i].Cells[0].Value.ToString().ToUpper().Equals("TRUE") == true)
                {
                    try
                    {

                        int enNumber = int.Parse(dataGridView1.Rows[i].Cells[1].Value.ToString());


                        Person Person1 = new Person();

                        DataTable Dtbl;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            Dtbl = Zaltezo._7.AccessDataBase.GetDataTable("select *  from user_info  where UserNo='" + enNumber + "'");

                        }
                        else
                        {
                            Dtbl = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from user_info  where UserNo='" + enNumber + "'");

                        }
                        if (Dtbl.Rows.Count > 0)
                        {
                            DataTable dtEmpName;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                dtEmpName = Zaltezo._7.AccessDataBase.GetDataTable("select Empname  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(enNumber.ToString(), System.Convert.ToInt32("8")) + "'");
                            }
                            else
                            {
                                dtEmpName = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select Empname  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(enNumber.ToString(), System.Convert.ToInt32("8")) + "'");

                            }






                            Person1.UserCode = uint.Parse(enNumber.ToString());
                            Application.DoEvents();

                            if (dtEmpName.Rows.Count > 0)
                            {
                                Person1.PName = dtEmpName.Rows[0]["Empname"].ToString();
                            }
                            else
                            {
                                Person1.PName = Dtbl.Rows[0]["UserName"].ToString();
                            }



                            Person1.Dept = Dtbl.Rows[0]["UserDepartment"].ToString();
                            Person1.PCode = "";


                            try
                            {
                                // A blank or non-numeric CardNo again becomes card 0.
                                Person1.CardData = ulong.Parse(Dtbl.Rows[0]["CardNo"].ToString());

                            }
                            catch (Exception e3)
                            {
                                Person1.CardData = 0;
                            }


                            Person1.Password = "0";
                            if (Dtbl.Rows[0]["Status"].ToString().Trim() == "Normal")
                            {

                                Person1.CardStatus = 0;

                            }
                            else
                            {
                                Person1.CardStatus = 1;
                            }




                            Person1.FingerprintFeatureCodeCout = int.Parse(Dtbl.Rows[0]["Numberoffingerprint"].ToString());

                            // Identity is 0 in both branches.
                            if (Dtbl.Rows[0]["UserID"].ToString().Trim() == "Normal User")
                            {
                                Person1.Identity = 0;
                            }
                            else
                            {
                                Person1.Identity = 0;
                            }

                            // The table is rewritten before Expiry is parsed and before any device
                            // command. A later failure in this row leaves the update in place.
                            if (Database.dbtype == "MS ACCESS")
                            {
                                Zaltezo._7.AccessDataBase.InsertData("Update  user_info   set  Userid = 'Normal User', password_1 = ''   where UserNo='" + enNumber + "'");
                            }
                            else
                            {
                                try
                                {
                                    Database.ExecuteText(Database._WF_APPLICATION, "Update user_info  set Userid = 'Normal User', password_1 = ''  where UserNo='" + enNumber + "'");
                                }
                                catch (Exception e3)
                                {

                                }

                            }
                            Person1.Expiry = DateTime.Parse(Dtbl.Rows[0]["ExpirationDate"].ToString()); ;
                            Person1.OpenTimes = ushort.Parse("65535");


                            Person1.TimeGroup = int.Parse(Dtbl.Rows[0]["EffectiveTimes"].ToString());


                            AddPersonToList(Person1);

                        }



                    }
                    catch (Exception ex)
                    {

                    }
                }
            }


            #endregion



            
            key.Timeout = 1500;
            key.RestartCount = 0;

            INCommand cmd = null;
            List<Person> persons = new List<Person>();


            foreach (Person_UI p in this.PersonList)
            {

                // Same uint.MaxValue cut-off: card numbers from 4294967295 up are not sent.
                if (p.Person.CardData < 4294967295)
                {
                    persons.Add(p.Person);
                }



            }



            if (persons.Count > 0)
            {
                AddPerson_Parameter paras = new AddPerson_Parameter(persons);
                cmd = new AddPerson(key, paras);
            }



            // Returns with no message change when no ticked row produced a sendable person.
            if (cmd == null)
            {
                return;
            }

            jq.AddCommand(cmd);

            // The same completion handler as in SetAdminFcard passes the WritePerson_Result to
            // WritePersonCallBlack.
            key.CommandCompleteEvent += delegate (object sdr, CommandEventArgs cmde)
            {
                WritePerson_Result result = cmd.getResult() as WritePerson_Result;
                WritePersonCallBlack(cmde, result);
            };


           

            // Shown right after queuing. The real outcome reaches WritePersonCallBlack later.
            lblMessage.Text = "Admin Remove Successfully";

            Application.DoEvents();

            // Blocks the UI thread for 3 seconds before repainting the label.
            Thread.Sleep(3000);
            lblMessage.Text = "Admin Remove Successfully";
         Application.DoEvents();

        }



        /// <summary>
        /// Sends the ticked users with a fixed expiry chosen by stat. A stat of 0 gives the earlier
        /// fixed date, which the label calls disable; any other value gives the later one, which it
        /// calls enable. The stored ExpirationDate is not used. Either way the user_info row is set
        /// to Normal User with an empty password_1, and the person goes out with Identity 0.
        /// </summary>
        private void EnableDisable_User_Fcard(int stat)
        {
            INCommandDetail key;

            try
            {
                CardHashTable.Clear();
                // Emptying PersonList keeps users from an earlier action out of this upload.
                PersonList.Clear();
            }
            catch (Exception ex)
            {



            }



            key = getkey1(cbomno.Text.Trim());


            lblMessage.Text = "Please wait uploading Data in Device ...";
            Application.DoEvents();
            #region  getData

            for (int i = 0; i < dataGridView1.RowCount - 1; i++)
            {


                // Row selection follows the same rules as the other push methods: the last grid
                // row is skipped, and a True column 0 counts as ticked.
                if (dataGridView1.Rows[i].Cells[0].Value.ToString().ToUpper().Equals("TRUE") == true)
                {
                    try
                    {

                        int enNumber = int.Parse(dataGridView1.Rows[i].Cells[1].Value.ToString());


                        Person Person1 = new Person();

                        DataTable Dtbl;
                        if (Database.dbtype == "MS ACCESS")
                        {
                            Dtbl = Zaltezo._7.AccessDataBase.GetDataTable("select *  from user_info  where UserNo='" + enNumber + "'");

                        }
                        else
                        {
                            Dtbl = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select * from user_info  where UserNo='" + enNumber + "'");

                        }
                        if (Dtbl.Rows.Count > 0)
                        {
                            DataTable dtEmpName;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                dtEmpName = Zaltezo._7.AccessDataBase.GetDataTable("select Empname  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(enNumber.ToString(), System.Convert.ToInt32("8")) + "'");
                            }
                            else
                            {
                                dtEmpName = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select Empname  from mst_employee  where cardno='" + WebSocketLoader.sReplicate1(enNumber.ToString(), System.Convert.ToInt32("8")) + "'");

                            }





                            Person1.UserCode = uint.Parse(enNumber.ToString());
                            Application.DoEvents();

                            if (dtEmpName.Rows.Count > 0)
                            {
                                Person1.PName = dtEmpName.Rows[0]["Empname"].ToString();
                            }
                            else
                            {
                                Person1.PName = Dtbl.Rows[0]["UserName"].ToString();
                            }



                            Person1.Dept = Dtbl.Rows[0]["UserDepartment"].ToString();
                            Person1.PCode = "";


                            try
                            {
                                // A blank or non-numeric CardNo becomes card 0 rather than
                                // skipping the user.
                                Person1.CardData = ulong.Parse(Dtbl.Rows[0]["CardNo"].ToString());

                            }
                            catch (Exception e3)
                            {
                                Person1.CardData = 0;
                            }


                            Person1.Password = "0";
                            if (Dtbl.Rows[0]["Status"].ToString().Trim() == "Normal")
                            {

                                Person1.CardStatus = 0;

                            }
                            else
                            {
                                Person1.CardStatus = 1;
                            }




                            Person1.FingerprintFeatureCodeCout = int.Parse(Dtbl.Rows[0]["Numberoffingerprint"].ToString());

                            // Identity is 0 in both branches, for enable and disable alike.
                            if (Dtbl.Rows[0]["UserID"].ToString().Trim() == "Normal User")
                            {
                                Person1.Identity = 0;
                            }
                            else
                            {
                                Person1.Identity = 0;
                            }

                            // The Userid update runs for enable and disable alike, before the
                            // device command is queued.
                            if (Database.dbtype == "MS ACCESS")
                            {
                                Zaltezo._7.AccessDataBase.InsertData("Update  user_info   set  Userid = 'Normal User', password_1 = ''   where UserNo='" + enNumber + "'");
                            }
                            else
                            {
                                try
                                {
                                    Database.ExecuteText(Database._WF_APPLICATION, "Update user_info  set Userid = 'Normal User', password_1 = ''  where UserNo='" + enNumber + "'");
                                }
                                catch (Exception e3)
                                {

                                }

                            }

                            // The label is set inside the loop, once per row that reaches this
                            // point. It reports the action even if nothing is sent afterwards. If
                            // no row gets this far, the waiting text stays.
                            if (stat == 0)
                            {
                                Person1.Expiry = DateTime.Parse("2001-12-12 23:59"); ;
                                lblMessage.Text = "User Disable successfully";
                            }
                            else
                            {
                                Person1.Expiry = DateTime.Parse("2031-12-12 23:59"); ;
                                lblMessage.Text = "User Enable successfully";
                            }
                            Person1.OpenTimes = ushort.Parse("65535");

                            // TimeGroup still comes from EffectiveTimes. A non-numeric value skips
                            // the row after its database update has already run.
                            Person1.TimeGroup = int.Parse(Dtbl.Rows[0]["EffectiveTimes"].ToString());


                            AddPersonToList(Person1);

                        }



                    }
                    catch (Exception ex)
                    {

                    }
                }



            }


            #endregion



            // The same timeout and restart settings as the other push methods are applied to the
            // key.
            key.Timeout = 1500;
            key.RestartCount = 0;

            INCommand cmd = null;
            List<Person> persons = new List<Person>();


            foreach (Person_UI p in this.PersonList)
            {

                // Only card numbers below uint.MaxValue are sent.
                if (p.Person.CardData < 4294967295)
                {
                    persons.Add(p.Person);
                }



            }



            if (persons.Count > 0)
            {
                AddPerson_Parameter paras = new AddPerson_Parameter(persons);
                cmd = new AddPerson(key, paras);
            }



            // With no sendable person, the method returns without queuing anything.
            if (cmd == null)
            {
                return;
            }

            jq.AddCommand(cmd);

            // The completion handler passes the AddPerson result to WritePersonCallBlack.
            key.CommandCompleteEvent += delegate (object sdr, CommandEventArgs cmde)
            {
                WritePerson_Result result = cmd.getResult() as WritePerson_Result;
                WritePersonCallBlack(cmde, result);
            };
            

            // There is no sleep and no final message here, so the label keeps the text set in the
            // loop.
            Application.DoEvents();

           
        }



    }
}
