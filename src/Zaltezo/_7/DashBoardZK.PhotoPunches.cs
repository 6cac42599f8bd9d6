/*
 * Receives real-time attendance logs pushed by terminals through the TCP ActiveX control, and also
 * handles dashboard clicks that fill the device list, open the setup and record dialogs, and
 * connect to a registered device to read its serial number. The log handler parses the JSON log
 * text and derives a temperature string and a photo. Unless a row already exists for the same card
 * and time, it writes a raw punch, stores the photo, attaches it to the day's attendance row and
 * recomputes that employee's attendance. It then sends an OK reply keyed by log_id. Every database
 * step branches on Database.dbtype to use either Access over OLE DB or SQL Server, and results are
 * passed on through static fields on Database and Program.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data.OleDb;
using DoNetDrive.Protocol.Fingerprint.Test;
using DoNetDrive.Core.Command;
using DataMonitoring;
using DataMonitoring.Model;
using Newtonsoft.Json.Linq;


namespace Zaltezo._7
{
    public partial class DashBoardZK : Form, INMain
    {

        /// <summary>
        /// Runs for each log the device pushes. The JSON fields are parsed before any try block, so
        /// a missing user_id or a malformed io_time throws out of the handler and no reply is sent
        /// for that log.
        /// </summary>
        private void axRealSvrOcxTcp1_OnReceiveGLogTextAndImage(object sender, AxRealSvrOcxTcpLib._DRealSvrOcxTcpEvents_OnReceiveGLogTextAndImageEvent e)
        {
            int userid = 0;
            string fkdeviceid = "";
          
            string response = "";
            // Stays true unless the main storage block throws. When verify_mode is "0.0" that
            // block is skipped entirely and the OK reply is still sent.
            bool punchSaved = true;

            JObject logobj = JObject.Parse(e.astrLogText);
            string logid = logobj["log_id"].ToString();
            userid = Int32.Parse(logobj.Value<string>("user_id"));
            fkdeviceid = logobj.Value<string>("fk_device_id");
            string iotime = logobj.Value<string>("io_time");
            string verifymode = logobj["verify_mode"].ToString();
            string ioTimeFormat = "yyyyMMddHHmmss";
            // io_time must be exactly 14 digits (year, month, day, hour, minute, second) with no
            // separators. The null provider means the current culture is used.
            DateTime punchTime = DateTime.ParseExact(iotime, ioTimeFormat, null);
            string temperatureText = "";
            // verify_mode is compared as text, so only the exact string "0.0" skips storage.
            if (verifymode != "0.0")
            {
                try
                {
                    String empid;
                    try
                    {
                        double temperature;
                        try
                        {
                            // The device's temperature field is divided by 10, e.g. 365 becomes
                            // 36.5. If the field is missing or not numeric, verify_mode itself is
                            // parsed as the temperature, without dividing. If that also fails, the
                            // catch below leaves temperatureText empty.
                            temperature = Double.Parse(logobj["temperature"].ToString());
                            temperature = temperature / 10;
                        }
                        catch (Exception ex) { temperature = Double.Parse(verifymode); }
                        // Readings above 65 are converted with the Fahrenheit-to-Celsius formula,
                        // e.g. 98.6 gives (98.6-32)*5/9 = "37.00 C". Lower readings are kept as
                        // Celsius with two decimals. Database.temp carries the " C" suffix only in
                        // this branch, while temperatureText ends in " C" in both.
                        if (temperature > 65)
                        {
                            Database.temp = string.Format("{0:0.00}", (temperature - 32) * 5 / 9);
                            Database.temp += " C";
                            temperatureText = Database.temp;
                        }

                        else
                        {
                            Database.temp = String.Format("{0:0.00}", temperature);
                            temperatureText = Database.temp + " C";
                        }

                    }
                    catch (Exception ex) { }
                    // empid comes from sReplicate1 applied to the user id with 8. It is the card
                    // number used in every query below.
                    empid = sReplicate1(userid.ToString(), 8);
                    byte[] photoBytes = null;
                    string photoBase64 = null;
                    try
                    {
                        // An empty byte array clears photodata1 and throws, so the image is
                        // neither shown nor encoded. photoBase64 then stays null while photoBytes
                        // stays an empty, non-null array. If the conversion itself throws,
                        // photoBytes stays null.
                        photoBytes = StringToByteArray(e.astrLogImage);
                        if (photoBytes.Length <1) { Database.photodata1 = ""; throw new InvalidDataException(); }
                        var  pointer = new VariantWrapper(photoBytes);
                            MemoryStream ms3 = new MemoryStream(photoBytes);
                            // GDI+ needs the source stream to stay open for the image's lifetime,
                            // so ms3 is left undisposed while pictureBox57 shows the image. If
                            // decoding fails, photodata1 and photoBase64 are not set.
                            System.Drawing.Image photo = System.Drawing.Image.FromStream(ms3);
                            pictureBox57.Image = photo;
                            Database.photodata1 = Convert.ToBase64String(photoBytes);
                            photoBase64 = Database.photodata1;
                            Database.RealtimeEvent = 1;
                    }
                    catch (Exception ex) { }
                    
                    // Publishes the latest punch into static Database fields, with the time
                    // formatted as dd-MM-yyyy HH:mm:ss.
                    Database.punchtime = punchTime.ToString("dd-MM-yyyy HH:mm:ss");
                    Database.deviceid = fkdeviceid.ToString();
                    Database.enrollid = empid;
                    Database.deviceid = fkdeviceid;
                    string _WF_APPLICATION = Database._WF_APPLICATION;
                    string machineip = fkdeviceid;
                    // Pumps pending window messages, so other control events, including another
                    // log event, can run before this handler continues.
                    Application.DoEvents();
                    machineip =fkdeviceid.ToString();
                    Application.DoEvents();
                    DataTable dt = null;
                    // Duplicate check on exact card and punch time. Access needs # delimiters for
                    // a date literal, while SQL Server takes a quoted MM/dd/yyyy string. If a
                    // match exists, nothing is stored or recomputed, but the flags below are still
                    // set and the OK reply is still sent.
                    if (Database.dbtype == "MS ACCESS")
                    {
                        dt = AccessDataBase.GetDataTable("Select cardno  from  Tran_MachineRawPunch Where cardno='" + empid + "' and punchdatetime= #" + punchTime.ToString("MM/dd/yyyy HH:mm:ss") + "#");

                    }
                    else { dt = Database.ExecuteTextDataTable(_WF_APPLICATION, "Select cardno from  Tran_MachineRawPunch Where cardno='" + empid + "' and punchdatetime= '" + punchTime.ToString("MM/dd/yyyy HH:mm:ss") + "' "); }

                    if (dt.Rows.Count > 0) { }
                    else
                    {
                        // The SMS API table is read only for SQL Server. It stays null for Access
                        // and is passed to CalculateAttendanceFast later.
                        DataTable smsApi = null;
                        if (Database.dbtype == "MS ACCESS") { }
                        else smsApi = Database.ExecuteTextDataTable(Database.constr, "Select * from  Sms_Api");
                        // senddata is always written as an empty string by this handler.
                        string sendata = "";
                        if (Database.dbtype == "MS ACCESS")
                        {
                            using (OleDbConnection conn = new OleDbConnection(Database._WF_APPLICATION))
                            {
                                conn.Open();
                                OleDbCommand command = new OleDbCommand();
                                // The Access insert formats the time with
                                // Database.dateformatwithtime and trims the card number. The SQL
                                // insert below uses MM/dd/yyyy HH:mm:ss and the untrimmed card.
                                // Only the machine number is passed as a parameter.
                                command.CommandText = "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + empid.Trim() + "','" + punchTime.ToString(Database.dateformatwithtime) + "',@machineno,'N','" + sendata + "','" + temperatureText + "')";
                                command.Connection = conn;
                                command.Parameters.AddWithValue("@machineno", machineip.Trim());
                                command.ExecuteNonQuery();
                            }

                            // Takes the highest raw-punch id for this card as the id of the row
                            // just inserted. The photo and attendance steps below rely on that.
                            dt = AccessDataBase.GetDataTable("select max(Tran_MachineRawPunchId) as Tran_MachineRawPunchId  from Tran_MachineRawPunch where cardno= '" + empid + "'");
                        }
                        else
                        {
                            using (SqlConnection conn = new SqlConnection(_WF_APPLICATION))
                            {
                                conn.Open();
                                SqlCommand command = new SqlCommand();
                                command.CommandText = "insert into Tran_MachineRawPunch(cardno,PunchDateTime,machineno,ISManual,senddata,temp) values('" + empid + "','" + punchTime.ToString("MM/dd/yyyy HH:mm:ss") + "',@machineno,'N','" + sendata + "','" + temperatureText + "')";
                                command.Connection = conn;
                                command.Parameters.AddWithValue("@machineno", machineip);
                                command.ExecuteNonQuery();
                            }
                            dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select max(Tran_MachineRawPunchId) as Tran_MachineRawPunchId   from Tran_MachineRawPunch where cardno= '" + empid + "'");
                        }
                        if (dt.Rows.Count > 0)
                        {
                            string id = dt.Rows[0]["Tran_MachineRawPunchId"].ToString();
                            // Access stores the photo as a file named after the raw-punch id,
                            // under StartupPath\Photo. CreateDirectory does nothing if the folder
                            // exists, a null photo makes WriteAllBytes throw into the empty catch,
                            // and an empty array writes an empty file. SQL Server instead stores
                            // the Base64 photo in Temprature_data linked by the id, whenever
                            // photoBytes is not null, which includes an empty array.
                            if (Database.dbtype == "MS ACCESS")
                            {
                                string pathString = System.IO.Path.Combine(Application.StartupPath, "Photo");
                                System.IO.Directory.CreateDirectory(pathString);
                                if (Database.dbtype == "MS ACCESS")
                                {
                                    pathString = pathString + @"\" + id + ".jpg";
                                    try
                                    {
                                        File.WriteAllBytes(pathString, photoBytes);
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                            else if (photoBytes != null)
                              Database.ExecuteText(Database._WF_APPLICATION, "insert into Temprature_data( Imagedata , tran_machinerawpunch) Values('" + Convert.ToBase64String(photoBytes) + "'," + id + ")");

                        }
                        // Maps the card number to Empid. If no employee matches, Rows[0] throws
                        // inside the try below and the recompute step is skipped.
                        DataTable employees = null;
                        if (Database.dbtype == "MS ACCESS")
                            employees = AccessDataBase.GetDataTable("Select Empid from  Mst_Employee Where cardno='" + empid.Trim() + "'");
                        else employees = Database.ExecuteTextDataTable(_WF_APPLICATION, "Select Empid from  Mst_Employee Where cardno='" + empid.Trim() + "'");

                        try
                        {
                            DataTable attendance = null;
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // Finds the attendance row for the punch's calendar day. Access
                                // compares day, month and year separately, and SQL Server compares
                                // convert style 112, which gives yyyyMMdd text, to the punch date
                                // in the same form.
                                attendance = AccessDataBase.GetDataTable("Select rowid, in_imageData from Tran_Attendance  Where empid=" + employees.Rows[0]["Empid"].ToString() +" and   day(dateoffice)= " + punchTime.Day  + "   and  month(dateoffice)= " + punchTime.Month  +  " and year(dateoffice)= " + punchTime.Year +  "" );
                            }
                            else attendance = Database.ExecuteTextDataTable(_WF_APPLICATION, "Select rowid, in_imageData from Tran_Attendance  Where empid=" + employees.Rows[0]["Empid"].ToString() + " and  convert(char(10),dateoffice,112)='" + punchTime.ToString("yyyyMMdd") + "'");
                            if (attendance.Rows.Count > 0)
                            {
                                // When no photo was decoded, photoBase64 is null and
                                // Convert.FromBase64String throws ArgumentNullException, so the
                                // catch skips both image updates.
                                byte[] bitmapData1 = Convert.FromBase64String(photoBase64);
                                // The first photo of the day fills in_imageData. Once that is set,
                                // each later punch overwrites Out_imageData, so the out image is
                                // always that of the latest punch.
                                if (attendance.Rows[0]["in_imageData"].ToString().Trim() == "")
                                {
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        OleDbConnection conn = new OleDbConnection(Database._WF_APPLICATION);
                                        conn.Open();
                                        OleDbCommand command = new OleDbCommand();
                                        command.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=@rowid";
                                        command.Connection = conn;

                                        command.Parameters.AddWithValue("@img", bitmapData1);
                                        command.Parameters.AddWithValue("@rowid", attendance.Rows[0]["rowid"]);
                                        command.ExecuteNonQuery();
                                        conn.Close();
                                    }
                                    else
                                    {
                                        SqlConnection conn = new SqlConnection(Database._WF_APPLICATION);
                                        conn.Open();
                                        SqlCommand command = new SqlCommand();
                                        command.CommandText = "update    Tran_Attendance  set  in_imageData=@img  where  rowid=@rowid";
                                        command.Connection = conn;

                                        command.Parameters.AddWithValue("@img", bitmapData1);
                                        command.Parameters.AddWithValue("@rowid", attendance.Rows[0]["rowid"]);
                                        command.ExecuteNonQuery();
                                        conn.Close();
                                    }
                                }
                                else
                                {
                                    if (Database.dbtype == "MS ACCESS")
                                    {
                                        OleDbConnection conn = new OleDbConnection(Database._WF_APPLICATION);
                                        conn.Open();
                                        OleDbCommand command = new OleDbCommand();
                                        command.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=@rowid";
                                        command.Connection = conn;
                                        command.Parameters.AddWithValue("@img", bitmapData1);
                                        command.Parameters.AddWithValue("@rowid", attendance.Rows[0]["rowid"]);
                                        command.ExecuteNonQuery();
                                        conn.Close();
                                    }
                                    else
                                    {
                                        SqlConnection conn = new SqlConnection(Database._WF_APPLICATION);
                                        conn.Open();
                                        SqlCommand command = new SqlCommand();
                                        command.CommandText = "update    Tran_Attendance  set  Out_imageData=@img  where  rowid=@rowid";
                                        command.Connection = conn;
                                        command.Parameters.AddWithValue("@img", bitmapData1);
                                        command.Parameters.AddWithValue("@rowid", attendance.Rows[0]["rowid"]);
                                        command.ExecuteNonQuery();
                                        conn.Close();
                                    }
                                }
                            }
                        }
                        catch (Exception ex){}

                        // Recomputes only the punch day, since the range runs from punchTime to
                        // punchTime: the duty register first, then attendance. Each call has its
                        // own try, so a failure building the register still lets the attendance
                        // calculation run.
                        if (employees.Rows.Count > 0)
                        {
                            if (Database.dbtype == "MS ACCESS")
                            {
                                try
                                {
                                    RaltaTor.AttendanceProcess_Access.GenerateDutyRegisterforMonth(Int32.Parse(employees.Rows[0]["Empid"].ToString()), punchTime, punchTime, Database._WF_APPLICATION, null, null);
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    // The shift table is passed in ordered by shiftcode.
                                    DataTable dtShiftm = AccessDataBase.GetDataTable("Select * from mst_shift order by shiftcode");
                                    RaltaTor.AttendanceProcess_Access.CalculateAttendance(Int32.Parse(employees.Rows[0]["Empid"].ToString()), punchTime, punchTime, Database._WF_APPLICATION, dtShiftm);
                                }
                                catch (Exception ex) { }
                            }
                            else
                            {
                                try
                                {
                                    AttendanceProcess.GenerateDutyRegisterforMonthFast(Int32.Parse(employees.Rows[0]["Empid"].ToString()), punchTime, punchTime, _WF_APPLICATION);
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    int pt = 1;
                                    // On SQL Server, shifts are read through Database.constr,
                                    // while punches and attendance use _WF_APPLICATION.
                                    DataTable dtShift = Database.ExecuteTextDataTable(Database.constr, "Select * from mst_shift order by shiftcode");
                                    AttendanceProcess.CalculateAttendanceFast(int.Parse(employees.Rows[0]["Empid"].ToString()), punchTime, punchTime, _WF_APPLICATION, dtShift, smsApi, pt, null);
                                }
                                catch (Exception ex) { }
                            }
                        }

                    }
                    // Reached for both new and duplicate punches. Clears the temperature and
                    // raises both RealtimeEvent flags.
                    temperatureText = "";
                    Database.RealtimeEvent = 1;
                    Database.RealtimeEvent1 = 1;
                }
                catch (Exception ex) { punchSaved = false; }

            }

            // Any exception in the storage block sets punchSaved to false, so the device gets no
            // acknowledgement for this log.
            if (!punchSaved) return;
            JObject reply = new JObject();
            reply.Add("log_id", logid);
            reply.Add("result", "OK");
            response = reply.ToString();

            // Compacts JObject's indented output. For example, log_id 17 gives { "log_id":"17",
            // "result":"OK"}: newline-plus-indent and the newline before } are removed, the space
            // after each colon is dropped, and one space stays after { and after the comma.
            response = response.Replace("\r\n ", "");
            response = response.Replace("\r\n}", "}");
            response = response.Replace("\": \"", "\":\"");


            // The reply goes back to the same client IP and port that delivered the log.
            axRealSvrOcxTcp1.SendResponse(e.astrClientIP, e.anClientPort, response);

        }

        /// <summary>
        /// Fills the machine combo with a placeholder row (MachineNo 0, text 'Select') followed by
        /// machines of the listed types, sorted by MachineNo so the 0 row comes before positive
        /// numbers. Because of "top 1", the placeholder appears only if the table has at least one
        /// row. Columns[...].ToString() returns the column name. The tab is shown even if loading
        /// fails.
        /// </summary>
        private void pictureBox73_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable machines;
                if (Database.dbtype == "MS ACCESS")
                {
                    machines = AccessDataBase.GetDataTable("  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where MachineType in('pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500') order by MachineNo");
                }
                else
                {
                    machines = Database.ExecuteTextDataTable(Database.constr, "  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where  MachineType in('pro2k','ST-19000T','pro ST-2K','pro ST-19000','pro ST-15000','PRO 2 K','PRO 1500') order by MachineNo  ");
                }
                cbomanhineNo.DataSource = machines;
                cbomanhineNo.DisplayMember = machines.Columns["MachineNo"].ToString();
                cbomanhineNo.ValueMember = machines.Columns["MachineIP"].ToString();
            }
            catch (Exception ex) { }
            tabControl2.Visible = true;
            tabControl2.Focus();
            lblmsg.Text = "";
        }

        /// <summary>
        /// Same as pictureBox73_Click, but the list is limited to the single 'pro2k' machine type.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            
            try
            {
                DataTable machines;
                if (Database.dbtype == "MS ACCESS")
                {
                    machines = AccessDataBase.GetDataTable("  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where MachineType='pro2k' order by MachineNo");
                }
                else
                {
                    machines = Database.ExecuteTextDataTable(Database.constr, "  select top 1 0 as MachineNo, 'Select' as MachineIP  from Mst_MachineType1 union all Select MachineNo,MachineIP from Mst_MachineType1  where  MachineType='pro2k' order by MachineNo  ");
                }
                cbomanhineNo.DataSource = machines;
                cbomanhineNo.DisplayMember = machines.Columns["MachineNo"].ToString();
                cbomanhineNo.ValueMember = machines.Columns["MachineIP"].ToString();
            }
            catch (Exception ex) { }
            tabControl2.Visible = true;
            tabControl2.Focus();
            lblmsg.Text = "";
        }

        /// <summary>
        /// Opens a new SetupParameters dialog modally on every click.
        /// </summary>
        private void pictureBox75_Click(object sender, EventArgs e)
        {
            SetupParameters ss = new SetupParameters();
            ss.ShowDialog();
        }

        /// <summary>
        /// Same action as pictureBox75_Click, bound to the label.
        /// </summary>
        private void label18_Click(object sender, EventArgs e)
        {
            SetupParameters ss = new SetupParameters();
            ss.ShowDialog();
        }

        #region MainFunction

        /// <summary>
        /// Gets the record form through frmRecord.GetForm, passing this dashboard, and shows it
        /// modally.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            DoNetDrive.Protocol.Fingerprint.Test.frmRecord myForm = DoNetDrive.Protocol.Fingerprint.Test.frmRecord.GetForm(this);
            myForm.ShowDialog();
        }

        #endregion MainFunction

        #region LeftFunction

        /// <summary>
        /// Connects to the device selected in cbomanhineNo. Its MachineIP column holds a serial
        /// number, which is looked up in WebSocketLoader._NewegisteredDevices to find the device's
        /// "host:port". A ReadSN command is then queued for it. The device combo is handed to
        /// WebSocketLoader first, together with its current selection.
        /// </summary>
        private void butReadSN_Click(object sender, EventArgs e)
        {
            lblmsg.Text = "";
            WebSocketLoader.maincombo = ComBox_DeviceList;
            WebSocketLoader.maincombo.SelectedIndex = ComBox_DeviceList.SelectedIndex;
            int  Count = WebSocketLoader.maincombo.Items.Count;
            try
            {
                DataTable machines = null;
                // When the bound row object shows through as the combo's text, it is replaced with
                // "0" so the parse below succeeds.
                if (cbomanhineNo.Text == "System.Data.DataRowView") {
                    cbomanhineNo.Text = "0";
                }
                int machineNo;
                // Non-numeric text ends the click silently, with no message.
                if (!int.TryParse(cbomanhineNo.Text.Trim(), out machineNo)) return;
                if (Database.dbtype == "MS ACCESS")
                {
                    machines = AccessDataBase.GetDataTable("Select * from Mst_MachineType1 where  MachineNo =" + cbomanhineNo.Text.Trim() + "");
                }
                else { machines = Database.ExecuteTextDataTable(Database.constr, "Select * from Mst_MachineType1 where  MachineNo ='" + cbomanhineNo.Text.Trim() + "' "); }

                if (machines.Rows.Count > 0)
                {
                    Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                    string srno = machines.Rows[0]["MachineIP"].ToString();
                    Program.Devicesrno = srno;
                    if (srno.Length > 0)
                    {
                        if (WebSocketLoader._NewegisteredDevices.ContainsKey(srno))
                        {
                            string ipPort;
                            bool found = WebSocketLoader._NewegisteredDevices.TryGetValue(srno, out ipPort);
                            if (found)
                            {
                                try
                                {
                                    // The registered value must be "host:port". Without a port
                                    // part, the index [1] throws into the empty catch and no
                                    // message is shown.
                                    string[] ipdetails = ipPort.Split(':');
                                    txtmachineip.Text = ipdetails[0].ToString();
                                    txtUDPPort.Text = ipdetails[1].ToString();
                                    Program.localip = ipdetails[0].ToString();
                                    Program.localport = ipdetails[1].ToString();
                                    ConnectorModel connecter = new ConnectorModel();
                                    connecter.RemoteIP = Program.localip;
                                    connecter.Password = "FFFFFFFF";
                                    connecter.SN = srno;
                                    connecter.RemotePort = int.Parse(Program.localport);

                                    // When GetCommandDetails returns null, the click ends without
                                    // a message.
                                    DoNetDrive.Core.Command.INCommandDetail cmdDtl = GetCommandDetails(connecter);
                                    if (cmdDtl == null)
                                        return;
                                    else
                                    {
                                        // Tags the command as "AutoReadSN", queues the
                                        // serial-number read through AddCommand and keeps the
                                        // command details in Program.cmdDtlnew.
                                        cmdDtl.UserData = "AutoReadSN";
                                        DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.ReadSN readSN = new DoNetDrive.Protocol.Door.Door8800.SystemParameter.SN.ReadSN(cmdDtl);
                                        this.AddCommand(readSN);
                                        Program.cmdDtlnew = cmdDtl;

                                        // Checked right after the command is queued, so it uses
                                        // whatever txtSN holds at that moment. The success text
                                        // appears only when it has more than 2 characters.
                                        if (txtSN.Text.Length > 2)
                                        {
                                            try
                                            {
                                                Program.gMachineNumber = int.Parse(cbomanhineNo.Text.Trim());
                                                lblmsg.Text = "Device Connect Successfully";
                                            }
                                            catch (Exception ex) { }
                                        }

                                    }
                                }
                                catch (Exception ex) { }
                            }
                            else
                            {
                                lblmsg.Text = "Device Not Connect Please Try Again";
                            }
                        }
                        else
                        {
                            // Shown when the serial number is not registered with WebSocketLoader.
                            lblmsg.Text = "Device Not Connect Please Try Again";
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }

        #endregion LeftFunction


    }
}
