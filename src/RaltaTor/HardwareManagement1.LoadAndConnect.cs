/*
 * Loads and localizes the hardware-management form, connects to attendance devices through several
 * device libraries, and pulls user photos and fingerprint data from a device.
 * HardwareManagement1_Load creates the user_info table and its DeviceSrno column, applies
 * translated captions, fills the branch and machine lists, and allocates the enrollment buffers
 * and the backup-number table that FuncGetBackupNumberFromItem later reads. connectTSG and
 * connectSB2960 store the machine number or handle in Zaltezo._7.Program.gMachineNumber, which
 * later device calls read, and set machineStat to 1 on success. The connect methods report their
 * result in lblMessage, and three of the four can resolve a host name into the shared ip field.
 * DownloadEnrollDataFcard marks the grid's checked users in the database with DDownloadFlag = 2,
 * then walks the marked rows using the ik and ikt fields, calling getPhotodata once per user and
 * resending after 12 seconds without progress.
 */
using DoNetDrive.Core;
using DoNetDrive.Protocol.Fingerprint.Test;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using sbxpc;
using DoNetDrive.Protocol.Fingerprint.Test.Model;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing;
using Path = System.IO.Path;


namespace RaltaTor
{
    public partial class HardwareManagement1 : frmNodeForm
    {
       #region bindLanguage
        /// <summary>
        /// Replaces the captions of the listed controls with text from
        /// Language\&lt;language&gt;.xml in the entry executable's folder. The XML is read into a
        /// DataSet, and each control takes the column named after it from row 0 of the
        /// HardwareManagement table. Any error, such as a missing file, table or column, is
        /// swallowed. Because the assignments run in order, every control after the failing one
        /// keeps its previous text. Load calls this only when the language isn't English.
        /// </summary>
        private void SetLanguage()
        {
            try
            {

                String strCultureName;
                // The setting is trimmed so trailing spaces in the stored language name don't
                // change the file name that is built below.
                strCultureName = Database.language.ToString().Trim();
                string filePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

                System.Xml.XmlTextReader xmlreader;
                // Example: with language "Portuguese", the path becomes <exe
                // folder>\Language\Portuguese.xml.
                filePath = System.IO.Path.Combine(filePath, "Language\\" + strCultureName + ".xml");
                xmlreader = new System.Xml.XmlTextReader(filePath);
                DataSet dsSet = new DataSet();
                dsSet.ReadXml(xmlreader);
                xmlreader.Close();
                // An XML file with no tables leaves every caption unchanged. A file whose tables
                // don't include HardwareManagement throws on the first lookup, and the empty catch
                // ends the method.
                if (dsSet.Tables.Count != 0)
                {
                    label31.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label31"].ToString();
                    label9.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label9"].ToString();
                    lblMessage.Text = dsSet.Tables["HardwareManagement"].Rows[0]["lblMessage"].ToString();
                    radioButton1.Text = dsSet.Tables["HardwareManagement"].Rows[0]["radioButton1"].ToString();
                    RDP2S.Text = dsSet.Tables["HardwareManagement"].Rows[0]["RDP2S"].ToString();
                    RdIsdydns.Text = dsSet.Tables["HardwareManagement"].Rows[0]["RdIsdydns"].ToString();
                    rdusb.Text = dsSet.Tables["HardwareManagement"].Rows[0]["rdusb"].ToString();
                    ChkAutoMode.Text = dsSet.Tables["HardwareManagement"].Rows[0]["ChkAutoMode"].ToString();
                    label1.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label1"].ToString();
                    chkall.Text = dsSet.Tables["HardwareManagement"].Rows[0]["chkall"].ToString();
                    label2.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label2"].ToString();
                    label3.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label3"].ToString();
                    button2.Text = dsSet.Tables["HardwareManagement"].Rows[0]["button2"].ToString();
                    label4.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label4"].ToString();
                    label5.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label5"].ToString();
                    label6.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label6"].ToString();
                    lblDBCount.Text = dsSet.Tables["HardwareManagement"].Rows[0]["lblDBCount"].ToString();
                    label7.Text = dsSet.Tables["HardwareManagement"].Rows[0]["label7"].ToString();
                    ChkSelectAll.Text = dsSet.Tables["HardwareManagement"].Rows[0]["ChkSelectAll"].ToString();
                    tabPage1.Text = dsSet.Tables["HardwareManagement"].Rows[0]["tabPage1"].ToString();
                    button3.Text = dsSet.Tables["HardwareManagement"].Rows[0]["button3"].ToString();
                    checkBox1.Text = dsSet.Tables["HardwareManagement"].Rows[0]["checkBox1"].ToString();
                    cmdDel.Text = dsSet.Tables["HardwareManagement"].Rows[0]["cmdDel"].ToString();
                    Cmdload.Text = dsSet.Tables["HardwareManagement"].Rows[0]["Cmdload"].ToString();
                    BtnSetAdmin.Text = dsSet.Tables["HardwareManagement"].Rows[0]["BtnSetAdmin"].ToString();
                    Btn_RemoveAdmin.Text = dsSet.Tables["HardwareManagement"].Rows[0]["Btn_RemoveAdmin"].ToString();
                    cmdDeleteEnrollData.Text = dsSet.Tables["HardwareManagement"].Rows[0]["cmdDeleteEnrollData"].ToString();
                    cmdGetAllEnrollData.Text = dsSet.Tables["HardwareManagement"].Rows[0]["cmdGetAllEnrollData"].ToString();
                    cmdSetAllEnrollData.Text = dsSet.Tables["HardwareManagement"].Rows[0]["cmdSetAllEnrollData"].ToString();
                    cmdEnableUser.Text = dsSet.Tables["HardwareManagement"].Rows[0]["cmdEnableUser"].ToString();
                    cmdDisableUser.Text = dsSet.Tables["HardwareManagement"].Rows[0]["cmdDisableUser"].ToString();
                    cmdEmptyEnrollData.Text = dsSet.Tables["HardwareManagement"].Rows[0]["cmdEmptyEnrollData"].ToString();
                    button5.Text = dsSet.Tables["HardwareManagement"].Rows[0]["button5"].ToString();
                    button6.Text = dsSet.Tables["HardwareManagement"].Rows[0]["button6"].ToString();
                    CmdEnrollFromReader.Text = dsSet.Tables["HardwareManagement"].Rows[0]["CmdEnrollFromReader"].ToString();
                    btnClose.Text = dsSet.Tables["HardwareManagement"].Rows[0]["btnClose"].ToString();
                }
            }
            catch (Exception)
            {
            }




        }
        #endregion
        
        /// <summary>
        /// Downloads photos first and then fingerprint data for the users checked in dataGridView1.
        /// The selection reaches the queries through the database: every user_info row gets
        /// DDownloadFlag 0, checked rows with a face or a fingerprint count get 2, and two queries
        /// read back the flagged users. ik is the index of the row being requested and ikt the
        /// index up to which requests may proceed. Both are fields, so other handlers that run
        /// during Application.DoEvents can see and change them.
        /// </summary>
        private void DownloadEnrollDataFcard()
        {
            ik = 0;
            ikt = 0;
            lblMessage.Text = "Downloading User Photo's";
            Application.DoEvents();

            int nt;


            if (Database.dbtype == "MS ACCESS")
            {

                // Adds the flag column on first use. On SQL, the error raised when the column
                // already exists is caught and ignored, so repeated runs go on.
                Zaltezo._7.AccessDataBase.InsertData("alter table   user_info Add DDownloadFlag Number");
            }
            else
            {

                try
                {
                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, "alter table   user_info Add DDownloadFlag int");
                }
                catch (Exception)
                {
                }
            }
            if (Database.dbtype == "MS ACCESS")
            {

                // Clears flags left by an earlier run, so only the current grid selection is
                // downloaded.
                Zaltezo._7.AccessDataBase.InsertData("update  user_info set  DDownloadFlag = 0");
            }
            else
            {

                try
                {
                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, "update  user_info set  DDownloadFlag = 0");
                }
                catch (Exception)
                {
                }
            }
            nt = 0;
            // RowCount - 1 leaves out the grid's last row, which is the empty new-row line when
            // the grid allows adding rows. In this grid, cell 0 holds the check box, cell 1 the
            // user number, cell 7 the face flag ("Yes") and cell 8 the fingerprint count.
            for (int j = 0; j < dataGridView1.RowCount - 1; j++)
            {
                if (dataGridView1.Rows[j].Cells[0].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    if (dataGridView1.Rows[j].Cells[7].Value.ToString() == "Yes")
                    {
                        try
                        {

                            // The user number is parsed as an integer before it goes into the SQL
                            // text. A non-numeric cell throws, and the outer catch skips that row
                            // instead of marking it. Example: cell 1 "15" produces "... where
                            // userno= '15'".
                            Int32 nDynmaicN2 = Int32.Parse(dataGridView1.Rows[j].Cells[1].Value.ToString());

                            if (Database.dbtype == "MS ACCESS")
                            {

                                Zaltezo._7.AccessDataBase.InsertData("update  user_info set  DDownloadFlag =2 where userno= '" + nDynmaicN2 + "'");
                            }
                            else
                            {

                                try
                                {
                                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, "update  user_info set  DDownloadFlag = 2 where userno= '" + nDynmaicN2 + "'");
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else if (int.Parse(dataGridView1.Rows[j].Cells[8].Value.ToString()) > 0)
                    {
                        // Reached only for checked rows whose face cell isn't "Yes". A fingerprint
                        // count above zero marks them as well. Example: cell 7 "No" and cell 8 "2"
                        // give flag 2, so the user is returned only by the fingerprint query
                        // below.
                        try
                        {

                            Int32 nDynmaicN2 = Int32.Parse(dataGridView1.Rows[j].Cells[1].Value.ToString());

                            if (Database.dbtype == "MS ACCESS")
                            {

                                Zaltezo._7.AccessDataBase.InsertData("update  user_info set  DDownloadFlag =2 where userno= '" + nDynmaicN2 + "'");
                            }
                            else
                            {

                                try
                                {
                                    Database.ExecuteTextDataTable(Database._WF_APPLICATION,
                                        "update  user_info set  DDownloadFlag = 2 where userno= '" + nDynmaicN2 + "'");
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }



            DataTable dt = null;


            if (Database.dbtype == "MS ACCESS")
            {

                // Selects face users flagged 2. Access sorts the text UserNo as stored, so "10"
                // comes before "9". The SQL query casts UserNo to int, so "9" comes before "10".
                dt = Zaltezo._7.AccessDataBase.GetDataTable(" select " + " UserNo,Face,Numberoffingerprint from user_info " + "     where val(DDownloadFlag)=2 and Face='Yes' order by UserNo");
            }
            else
            {

                try
                {
                    dt = Database.ExecuteTextDataTable(Database._WF_APPLICATION,
                        " select " + " UserNo,Face,Numberoffingerprint from user_info " +
                        "     where   Face='Yes' and  DDownloadFlag=2 order by cast(UserNo as int)");
                }
                catch (Exception)
                {
                }
            }


            if (dt.Rows.Count > 0)
            {
                // Starting with ikt = 1 and ik = 0 makes the first branch true, so the first row's
                // request goes out at once.
                ikt = 1;

                // ntdst holds the tick count of the last request and is the base for the 12000 ms
                // resend timer.
                var ntdst = Environment.TickCount;
                ik = 0;
                // The loop runs until ik passes the last row. After a request, ik is advanced and
                // ikt is set equal to it, so the next row is sent by the first branch only after
                // ikt is raised above ik again. While ikt equals ik, the request for row ik is
                // resent every 12000 ms. Example with 3 rows: row 0 is sent at once and ik = ikt =
                // 1. If ikt stays 1, row 1 is sent after 12 s and then every 12 s.
                while (!(ik > (dt.Rows.Count - 1)))
                {
                    if (ikt > ik)
                    {
                        ntdst = Environment.TickCount;
                        if (dt.Rows[ik]["Face"].ToString() == "Yes")
                        {
                            lblMessage.Text = "Downloading User  " + dt.Rows[ik]["UserNo"].ToString() + " Photo ";
                            Application.DoEvents();


                            // This loop passes 1 as the last argument, and the fingerprint loop
                            // below passes 2. The device serial and command details come from
                            // Zaltezo._7.Program.
                            getPhotodata(
                                                                Zaltezo._7.Program.Devicesrno,
                                                                dt.Rows[ik]["UserNo"].ToString(),
                                                                Zaltezo._7.Program.cmdDtlnew, 1
                                                                );

                            ik++;
                            ikt = ik;

                            Application.DoEvents();

                        }
                    }
                    //for wait
                    if (ikt > ik)
                    {
                        // Subtracting two Environment.TickCount values still gives the elapsed
                        // time across the counter's wrap, because int subtraction wraps the same
                        // way in the default unchecked context.
                        var ntnt = Environment.TickCount - ntdst;
                        // This branch resends when ikt is ahead of ik but the first branch did not
                        // advance ik, which happens only when the row's Face value isn't "Yes".
                        if (ntnt > 12000)
                        {
                            ntdst = Environment.TickCount;
                            lblMessage.Text = "Downloading User  " + dt.Rows[ik]["UserNo"].ToString() + " Photo ";
                            Application.DoEvents();

                            getPhotodata(
                                                               Zaltezo._7.Program.Devicesrno,
                                                               dt.Rows[ik]["UserNo"].ToString(),
                                                               Zaltezo._7.Program.cmdDtlnew, 1
                                                               );
                        }
                    }
                    // Waiting state: row ik has no confirmed progress, so its request is repeated
                    // each time 12000 ms pass since the last one.
                    if (ikt == ik)
                    {
                        var ntnt = Environment.TickCount - ntdst;
                        if (ntnt > 12000)
                        {
                            ntdst = Environment.TickCount;
                            lblMessage.Text = "Downloading User  " + dt.Rows[ik]["UserNo"].ToString() + " Photo ";
                            Application.DoEvents();

                            getPhotodata(
                                                               Zaltezo._7.Program.Devicesrno,
                                                               dt.Rows[ik]["UserNo"].ToString(),
                                                               Zaltezo._7.Program.cmdDtlnew, 1
                                                               );
                        }
                    }
                    // Lets queued UI messages run between checks, including any handler that
                    // raises ikt. It also keeps the form repainting while the loop waits.
                    Application.DoEvents();
                }


            }




            nt = 0;

            DataTable dt1 = null;


            if (Database.dbtype == "MS ACCESS")
            {

                // Selects users flagged 2 who have a fingerprint count above zero, in the same
                // user-number order as the photo query.
                dt1 = Zaltezo._7.AccessDataBase.GetDataTable(" select " + " UserNo,Face,Numberoffingerprint from user_info " + "     where val(DDownloadFlag=2) and val(Numberoffingerprint)>0 order by UserNo");
            }
            else
            {

                try
                {
                    dt1 = Database.ExecuteTextDataTable(Database._WF_APPLICATION,
                        " select " + " UserNo,Face,Numberoffingerprint from user_info " +
                        "     where    Numberoffingerprint>0  and  DDownloadFlag=2 order by cast(UserNo as int)");
                }
                catch (Exception)
                {
                }
            }


            // Uses the same request-and-wait scheme as the photo loop. It reuses ik, ikt and the
            // 12000 ms resend, and passes 2 as the last getPhotodata argument.
            if (dt1.Rows.Count > 0)
            {
                ikt = 1;
                ik = 0;
                var ntdst = Environment.TickCount;
                while (!(ik > (dt1.Rows.Count - 1)))
                {
                    if (ikt > ik)
                    {
                        // The queries already keep only counts above zero, so this check passes
                        // for each returned row and the row's request is sent.
                        if (int.Parse(dt1.Rows[ik]["Numberoffingerprint"].ToString()) > 0)
                        {
                            lblMessage.Text = "Downloading User  " + dt1.Rows[ik]["UserNo"].ToString() + " Finger Data ";
                            Application.DoEvents();




                            getPhotodata(
                               Zaltezo._7.Program.Devicesrno,
                               dt1.Rows[ik]["UserNo"].ToString(),
                               Zaltezo._7.Program.cmdDtlnew, 2
                               );



                            ik++;
                            ikt = ik;
                            Application.DoEvents();
                        }
                    }
                    //for wait
                    if (ikt > ik)
                    {
                        var ntnt = Environment.TickCount - ntdst;
                        if (ntnt > 12000)
                        {
                            ntdst = Environment.TickCount;
                            lblMessage.Text = "Downloading User  " + dt1.Rows[ik]["UserNo"].ToString() + " Photo ";
                            Application.DoEvents();

                            getPhotodata(
                                                               Zaltezo._7.Program.Devicesrno,
                                                               dt1.Rows[ik]["UserNo"].ToString(),
                                                               Zaltezo._7.Program.cmdDtlnew, 2
                                                               );
                        }
                    }
                    if (ikt == ik)
                    {
                        var ntnt = Environment.TickCount - ntdst;
                        if (ntnt > 12000)
                        {
                            ntdst = Environment.TickCount;
                            lblMessage.Text = "Downloading User  " + dt1.Rows[ik]["UserNo"].ToString() + " Photo ";
                            Application.DoEvents();

                            getPhotodata(
                                                               Zaltezo._7.Program.Devicesrno,
                                                               dt1.Rows[ik]["UserNo"].ToString(),
                                                               Zaltezo._7.Program.cmdDtlnew, 2
                                                               );
                        }
                    }
                }


            }


            // Set after both loops, including when neither query returned any rows.
            lblMessage.Text = "Downloading  Complete ";
        }
        #region Hardwaremanagement_load

        /// <summary>
        /// Prepares the form each time it loads. Table and column creation runs on every load. On
        /// SQL, the errors raised when the table or column already exists are caught, so repeated
        /// loads go on to localize captions, fill the branch and machine lists, and allocate the
        /// device buffers.
        /// </summary>
        private void HardwareManagement1_Load(object sender, EventArgs e)
        {
            pictureBox3.Image = null;
            // ChkAllD is made visible only for device model 8; for other models it keeps its
            // designer visibility.
            if (Zaltezo._7.Program.devicemodel == 8)
            {
                ChkAllD.Visible = true;
            }
            // A new empty person list and card-number set are created on each load, so data from
            // an earlier session isn't carried over.
            PersonList = new System.ComponentModel.BindingList<Person_UI>();
            CardHashTable = new HashSet<uint>();
            Bindlanguage();
            textBox2.Text = "";
            panel8.Visible = true;


            if (Database.dbtype == "MS ACCESS")
            {

                // Every user_info column is text. This is why the download queries use val() on
                // Access and cast(UserNo as int) on SQL to compare and sort numbers.
                Zaltezo._7.AccessDataBase.InsertData(" Create Table user_info(" +
                                                "UserNo text,UserName text,UserDepartment text,UserPosition text,CardNo text,Password_1 text,ExpirationDate text," +
                                                "OpeningTimePeriod text,EffectiveTimes text,UserID text,Normallyopenprivilege text,Status text,Face text " +
                                                  ",Numberoffingerprint text)");
                Zaltezo._7.AccessDataBase.InsertData(" Alter Table  user_info Add DeviceSrno text");
            }
            else
            {

                try
                {
                    // Creates the same table on SQL with Nvarchar(250) columns. The catch absorbs
                    // the error when the table already exists.
                    Database.ExecuteText(Database._WF_APPLICATION ,
                                                    " Create Table user_info(" +
                                                            "UserNo Nvarchar(250),UserName Nvarchar(250),UserDepartment Nvarchar(250),UserPosition Nvarchar(250),CardNo Nvarchar(250)," +
                                                            "Password_1 Nvarchar(250),ExpirationDate Nvarchar(250),OpeningTimePeriod Nvarchar(250)," +
                                                            "EffectiveTimes Nvarchar(250),UserID Nvarchar(250),Normallyopenprivilege Nvarchar(250),Status Nvarchar(250)," +
                                                            "Face Nvarchar(250) ,Numberoffingerprint Nvarchar(250))");

                }
                catch (Exception)
                {
                }

                try
                {

                    Database.ExecuteText(Database._WF_APPLICATION, " Alter Table  user_info Add DeviceSrno NVarchar(150)");
                }
                catch (Exception)
                {
                }

            }






            // SetLanguage only runs for non-English settings. English captions for its controls
            // come from the designer.
            if (Database.language.ToString().Trim() != "English")
            {
                SetLanguage();
            }

            // From here on, calls made through _WF_APPLICATION use Database.constr. The user_info
            // setup above ran with the value it held before this line.
            Database._WF_APPLICATION = Database.constr;
            // Hard-coded captions for controls that SetLanguage does not set. A language not
            // listed here leaves these controls with their designer text.
            if (Database.language.ToString() == "Simplified Chinese")
            {
                chkdownloadunoque.Text = "下载指定用户";
                radioButton2.Text = "动态域名服务";
                button1.Text = "远程注册指纹";
                button4.Text = "远程注册人脸";
                button7.Text = "远程注册卡";
                button9.Text = "退出远程注册";
                label10.Text = "分公司或者 位置";
                checkBox2.Text = "在设备中上传名称";
                Text = "硬件管理";
                button8.Text = "上传卡片";
            }
            else if (Database.language.ToString() == "Traditional Chinese")
            {
                button8.Text = "上傳卡片";
                Text = "硬件管理";
                checkBox2.Text = "在設備中上傳名稱";
                label10.Text = "分公司或者 位置";
                button9.Text = "退出遠程註冊";
                button7.Text = "遠程註冊卡";
                button4.Text = "遠程註冊人臉";
                button1.Text = "遠程註冊指紋";
                radioButton2.Text = "動態域名服務 連接";
                chkdownloadunoque.Text = "下載指定用戶";




            }
            else if (Database.language.ToString() == "Portuguese")
            {
                button8.Text = "Carregar cartão";
                Text = "Gerenciamento de hardware";
                checkBox2.Text = "Carregar nome no dispositivo";
                label10.Text = "Filial ou local:";
                button9.Text = "Sair da inscrição remota";
                button7.Text = "Cartão de Registro Remoto";
                button4.Text = "rosto de registro remoto";
                button1.Text = "impressão digital de registro remoto";
                radioButton2.Text = "DYDNS";
                chkdownloadunoque.Text = "Baixar usuários únicos";





            }
            else if (Database.language.ToString() == "vietnamese")
            {
                button8.Text = "Tải lên thẻ";
                Text = "Quản lý phần cứng";
                checkBox2.Text = "Tải lên tên trong thiết bị";
                label10.Text = "Chi nhánh hoặc địa điểm:";
                button9.Text = "Thoát đăng ký từ xa";
                button7.Text = "Thẻ đăng ký từ xa";
                button4.Text = "Khuôn mặt đăng ký từ xa";
                button1.Text = "Đăng ký từ xa FP";
                radioButton2.Text = "Kết nối DYDNS";
                chkdownloadunoque.Text = "Tải xuống người dùng duy nhất";





            }
            else if (Database.language.ToString() == "Spanish")
            {
                button8.Text = "Subir tarjeta";
                Text = "Gestión de hardware";
                checkBox2.Text = "Subir nombre al dispositivo";
                label10.Text = "Sucursal o ubicación:";
                button9.Text = "Salir del registro remoto";
                button7.Text = "Tarjeta de registro remoto";
                button4.Text = "Rostro de registro remoto";
                button1.Text = "Huella de registro remoto";
                radioButton2.Text = "Conexión DYDNS";
                chkdownloadunoque.Text = "Descargar usuarios únicos";





            }
            else if (Database.language.ToString() == "English")
            {
                button8.Text = "Upload Card";
                Text = "Hardware Management";
                checkBox2.Text = "Upload Name In Device";
                label10.Text = "Branch Or Location:";
                button9.Text = "Exit Remote Enroll";
                button7.Text = "Remote Enroll Card";
                button4.Text = "Remote Enroll Face";
                button1.Text = "Remote Enroll FP";
                radioButton2.Text = "DYDNS";
                chkdownloadunoque.Text = "Download Unique Users";
            }

            #region comp branchload
            // Branch names are added to the multi-select combo in the order the table returns
            // them. The list is not cleared first.
            if (Database.dbtype == "MS ACCESS")
            {

                System.Data.DataTable dtcc = Zaltezo._7.AccessDataBase.GetDataTable("select Branch_Name from  mst_branch");

                for (int nu = 0; nu <= dtcc.Rows.Count - 1; nu++)
                {
                    checkBoxComboBox1.Items.Add(dtcc.Rows[nu][0].ToString());

                }
            }
            else
            {

                DataTable dtcc = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select Branch_Name from  mst_branch");

                for (int nu = 0; nu <= (dtcc.Rows.Count - 1); ++nu)
                {

                    checkBoxComboBox1.Items.Add(dtcc.Rows[nu][0].ToString());

                }
            }
            #endregion

            // The rest of Load runs in one try. A failure, such as a missing machine table,
            // silently skips every later step, including buffer allocation.
            try
            {

                #region MachineNo
                if (Database.dbtype == "MS ACCESS")
                {
                    string sAdm = "Select * from Mst_MachineType1 order by MachineNo  ";

                    System.Data.DataTable mydataset = Zaltezo._7.AccessDataBase.GetDataTable(sAdm);

                    // The machine-number list is cleared before filling, so reloading doesn't
                    // duplicate entries. The SQL branch below reads through Database.constr
                    // directly.
                    cbomno.Items.Clear();

                    for (int i = 0; i <= (mydataset.Rows.Count - 1); ++i)
                    {
                        cbomno.Items.Add(mydataset.Rows[i]["MachineNo"].ToString());

                    }
                }
                else
                {
                    System.Data.DataTable mydataset = Database.ExecuteTextDataTable(Database.constr,
                                                            "Select * from Mst_MachineType1 order by MachineNo  ");

                    cbomno.Items.Clear();

                    for (int i = 0; i <= (mydataset.Rows.Count - 1); ++i)
                    {
                        cbomno.Items.Add(mydataset.Rows[i]["MachineNo"].ToString());

                    }
                }
                #endregion
                // The enrollment buffers are sized from DATASIZE_FACE and NAMESIZE and are
                // allocated only here. Device calls that use them depend on Load having reached
                // this point.
                gbytEnrollData = new byte[DATASIZE_FACE * 5];
                gbytEnrollData1 = new byte[DATASIZE_FACE * 5];
                gTemplngEnrollData = new Int32[DATASIZE_FACE];

                gTempEnrollName = new int[NAMESIZE];
                ascii = new System.Text.ASCIIEncoding();
                cbomno.Text = "";
                txtipaddress.Text = "";
                txtmachinetype.Text = "";

                string strMachNo;
                strMachNo = "";
                fbGetState = false;

                // Flat array of pairs: each even index holds a backup type, and the odd index
                // after it holds that type's caption. It has 13 pairs, so GetUpperBound(0) is 25.
                ftBackupNumber = new System.Object[] { enumBackupNumberType.BACKUP_FP_0, "Fp-0",
                                                       enumBackupNumberType.BACKUP_FP_1, "Fp-1",
                                                       enumBackupNumberType.BACKUP_FP_2, "Fp-2",
                                                       enumBackupNumberType.BACKUP_FP_3, "Fp-3",
                                                       enumBackupNumberType.BACKUP_FP_4, "Fp-4",
                                                       enumBackupNumberType.BACKUP_FP_5, "Fp-5",
                                                       enumBackupNumberType.BACKUP_FP_6, "Fp-6",
                                                       enumBackupNumberType.BACKUP_FP_7, "Fp-7",
                                                       enumBackupNumberType.BACKUP_FP_8, "Fp-8",
                                                       enumBackupNumberType.BACKUP_FP_9, "Fp-9",
                                                       enumBackupNumberType.BACKUP_PSW,  "Pass",
                                                       enumBackupNumberType.BACKUP_CARD, "Card" ,
                                                       enumBackupNumberType.BACKUP_FACE, "Face" };

                lblMessage.Text = "";
                txtEnrollNumber.Text = "1";

                cmbBackupNumber.Items.Clear();

                // Adds the captions at indices 1, 3, …, 25. Combo item k therefore corresponds to
                // ftBackupNumber[2k], which FuncGetBackupNumberFromItem relies on. Example: item
                // 10 "Pass" matches element 20, BACKUP_PSW.
                for (int i = 1; i <= ftBackupNumber.GetUpperBound(0); i = i + 2) cmbBackupNumber.Items.Add(ftBackupNumber[i].ToString());

                cmbBackupNumber.SelectedIndex = 0;

                cmbPrivilege.Items.Clear();
                cmbPrivilege.Items.Add("User");
                cmbPrivilege.Items.Add("Manager");

                cmbPrivilege.SelectedIndex = 0;
                fstrEnrollData = "";


                DBWithItemEnable(false);
                DBWithItemEnable(true);


                // Adds the fpdata2 column to tblEnroll. This is the last step of the outer try, so
                // an error from an existing column only ends Load early.
                if (Database.dbtype == "MS ACCESS")
                {    
                    string strq = "Alter TAble tblEnroll add fpdata2 Text";

                    Zaltezo._7.AccessDataBase.InsertData(strq);
                }
                else
                {
                    Database.ExecuteText(Database._WF_APPLICATION, "Alter TAble dbo.tblEnroll add fpdata2 nvarchar(MAX)");

                }
            }
            catch (Exception)
            {
            }
        }
        //TFS connection string
        private void ConnectT71F(int Deviceid)
        {
            // Connects through axLFWAttend1 using the address text, the portno field, data port
            // 5000, key 0 and the value 1261. Only a return of 1 counts as connected; the returned
            // value is kept in gnCommHandleIndex.
            int ik = 1;
            int ncom = 5005;
            string strip = string.Empty;
            string strid = string.Empty;
            int ipport = 3000;
            int tcpapp = 1262;
            string ipadd = txtipaddress.Text;
            int portnumber = 5005;
            int comkey = 0;
            int tcpport = 5000;
            int DeviceType = 0;
            string ip3000 = "";
            ip3000 = txtipaddress.Text;

            ik = Deviceid;

            ipadd = ip3000.TrimStart();
            // portno is a field parsed here. A non-numeric value throws FormatException, and
            // nothing in this method catches it.
            portnumber = int.Parse(portno);
            gnCommHandleIndex = axLFWAttend1.ConnectNet(ip3000, portnumber, tcpport, comkey, 1261);
            if (gnCommHandleIndex == 1)
            {
                lblMessage.Text = "Machine Connect";
            }
            else
            {
                lblMessage.Text = "Machine Not  Connect";
            }
        }

        /// <summary>
        /// TSG Device connection method
        /// </summary>
        /// <param name="Deviceid"></param>
        private void connectTSG(int Deviceid)
        {
            // Closes the session for the current gMachineNumber first, so a previous connection on
            // that number doesn't stay open.
            int Idevice = Deviceid;
            string ipadd = txtipaddress.Text;
            sfc3k.SFC3KPCDLL.Disconnect(Zaltezo._7.Program.gMachineNumber);

            // When radioButton2 is checked, the address box holds a host name that is resolved
            // through DNS.
            if (radioButton2.Checked)
            {
                string ipaddress2 = txtipaddress.Text.Trim();
                System.Net.IPAddress[] ipa;
                ipa = System.Net.Dns.GetHostEntry(ipaddress2).AddressList;
                foreach (var ipdns in ipa)
                {
                    // The format string "{1}" uses only the second argument, the resolved address.
                    // The loop overwrites ip on each pass, so the last address in the list is
                    // used. Example: a name resolving to two addresses connects to the second one.
                    ip = string.Format("{1}", ipaddress2, ipdns, ipdns.AddressFamily);

                }
                ipadd = ip.Trim();
            }
            else
            {
                ip = txtipaddress.Text;
            }
            // The port comes from lblport and the key is fixed at 0. A non-numeric port throws
            // before any connection attempt.
            int portnumber = int.Parse(lblport.Text.Trim());
            int comkey = int.Parse("0");
            // gMachineNumber is set before connecting, so it holds Idevice even when the
            // connection fails.
            Zaltezo._7.Program.gMachineNumber = Idevice;
            if (sfc3k.SFC3KPCDLL.ConnectTcpip(Idevice, ip, portnumber, comkey) == true)
            {
                lblMessage.Text = "Connected";
                // machineStat = 1 marks a live connection. On failure it keeps its previous value.
                machineStat = 1;
                lblMessage.Text = "Machine Connect Successfully";
            }
            else
            {
                lblMessage.Text = "Please Check your network connection";
            }
        }


        //SB2960 Connection String

        private void connectSB2960()
        {

            // If the combo text isn't a number, the catch leaves gMachineNumber unchanged.
            try
            {
                int iD = int.Parse(cbomno.Text);
                Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text);
            }
            catch (Exception)
            {
            }
            try
            {
                // Closes all SBXPC connections, then the current machine number, ignoring
                // failures, so the new connection starts with none open.
                SBXPCDLL.DisconnectAll();
                SBXPCDLL.Disconnect(Zaltezo._7.Program.gMachineNumber);
            }
            catch (Exception)
            {
            }
            int Idevice = 0;
            // Idevice stays 0 when the combo text isn't a number. That 0 then becomes ikm and the
            // machine number passed to the TCP connect.
            try
            {
                int iD = int.Parse(cbomno.Text);
                Idevice = int.Parse(cbomno.Text);

            }
            catch (Exception)
            {

            }

            int ikm = 0;
            try
            {
                ikm = Idevice;
            }
            catch (Exception)
            {
            }

            string ipadd;
            ipadd = txtipaddress.Text;
            // Same DNS resolution as connectTSG, with the last address kept. Here ipadd receives
            // the resolved address, and the connect calls below use it.
            if (radioButton2.Checked)
            {
                string ipaddress2 = txtipaddress.Text.Trim();
                System.Net.IPAddress[] ipa;
                ipa = System.Net.Dns.GetHostEntry(ipaddress2).AddressList;
                foreach (var ipdns in ipa)
                {
                    ip = string.Format("{1}", ipaddress2, ipdns, ipdns.AddressFamily);

                }
                ipadd = ip.Trim();
            }
            else
            {
                ip = txtipaddress.Text;
            }
            int portnumber = int.Parse(lblport.Text.Trim());
            // The comm key comes from Database.commpwd, not a fixed 0 as in connectTSG.
            int comkey = Database.commpwd;

            try
            {
                Zaltezo._7.Program.gMachineNumber = ikm;
            }
            catch (Exception)
            {
            }

            // rdcloud selects a P2P connection addressed by the device serial typed into cbomno.
            // Otherwise a direct TCP connection is made.
            if (rdcloud.Checked)
            {

                int intdevicehandle = 0;
                var stdnn = cbomno.Text;
                int res = SBXPCDLL.ConnectP2p(stdnn, ipadd, portnumber, comkey, out intdevicehandle);



                // A non-zero return counts as success and replaces gMachineNumber, so later device
                // calls use this value instead of the combo number.
                if (res != 0)
                {
                    Zaltezo._7.Program.gMachineNumber = res;
                    machineStat = 1;
                    if (Database.language.ToString() == "Simplified Chinese")
                    {
                        lblMessage.Text = "机器连接成功";
                    }
                    else if (Database.language.ToString() == "Traditional Chinese")
                    {
                        lblMessage.Text = "機器連接成功";
                    }
                    else
                    {
                        listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                        lblMessage.Text = "Machine Connect Successfully";
                    }
                    DateTime dtc = DateTime.Now;

                    // Syncs the device clock after a P2P connection. Its failures are ignored, so
                    // the connection still counts as made.
                    try
                    {
                        SBXPCDLL.SetDeviceTime(int.Parse(cbomno.Text.Trim()));
                    }
                    catch (Exception)
                    {


                    }

                }
                else
                {
                    listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected fail");
                    lblMessage.Text = "Please Check your network connection";
                }
            }
            else
            {
                // On success, gMachineNumber is set from the combo text and the success text goes
                // to lblmsg. Failure text goes to lblMessage instead.
                bool isConnect = SBXPCDLL.ConnectTcpip(ikm, ipadd, portnumber, comkey);
                if (isConnect == true)
                {
                    Zaltezo._7.Program.gMachineNumber = int.Parse(cbomno.Text.Trim());
                    machineStat = 1;
                    lblMessage.Text = "Machine Connect Successfully";
                    listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected");
                    if (Database.language.ToString() == "Simplified Chinese")
                    {
                        lblmsg.Text = "机器连接成功";
                    }
                    else if (Database.language.ToString() == "Traditional Chinese")
                    {
                        lblmsg.Text = "機器連接成功";
                    }
                    else
                    {
                        lblmsg.Text = "Machine Connect Successfully";
                    }
                }
                else
                {
                    // On failure, the Chinese settings only set lblMessage; every other language
                    // also logs the failure in listBox1.
                    if (Database.language.ToString() == "Simplified Chinese")
                    {
                        lblMessage.Text = "请检查您的网络连接";
                    }
                    else if (Database.language.ToString() == "Traditional Chinese")
                    {
                        lblMessage.Text = "請檢查您的網絡連接";
                    }
                    else
                    {
                        listBox1.Items.Add("Device No:" + cbomno.Text.Trim() + " Connected Fail");
                        lblMessage.Text = "Please Check your network connection";
                    }
                }
            }
        }

        //TFT Connection string
        private void Connect(int deviceid)
        {
            // Only the "T61-TFS" and "T52" machine types are handled. Any other type returns
            // without connecting or showing a message. The options are checked in this order:
            // RDP2S, RdIsdydns, radioButton2, then the plain address. The first checked option
            // wins.
            if (txtmachinetype.Text == "T61-TFS" || txtmachinetype.Text == "T52")
            {
                if (RDP2S.Checked)
                {

                    // Server mode: port 7005 and the 5000 tick value are set before OpenCommPort,
                    // which opens the given device id.
                    fpclock.SetServerPortandtick(int.Parse("7005"), 5000);

                    bool isConnect = fpclock.OpenCommPort(deviceid);
                    if (isConnect == true)
                    {
                        // The second assignment replaces the first, so "Machine Connect
                        // Successfully" is the text shown. The failure branch works the same way.
                        lblMessage.Text = "Machine Connect";
                        lblMessage.Text = "Machine Connect Successfully";
                    }
                    else
                    {
                        lblMessage.Text = "Machine Not  Connect";
                        lblMessage.Text = "Error Please Check Your Cable";
                    }

                }
                else if (RdIsdydns.Checked) //DYDNS Connection
                {
                    // The host name is resolved as in the other connect methods, and the last
                    // returned address is used.
                    string ipaddress2 = txtipaddress.Text;
                    System.Net.IPAddress[] ipa;
                    ipa = System.Net.Dns.GetHostEntry(ipaddress2).AddressList;
                    foreach (var ipdns in ipa)
                    {
                        ip = string.Format("{1}", ipaddress2, ipdns, ipdns.AddressFamily);

                    }
                    string ipaddress = ip.Trim();
                    // The portno and password fields are parsed as integers. Non-numeric text
                    // throws FormatException, which this method does not catch.
                    fpclock.SetIPAddress(ref ipaddress, int.Parse(portno), int.Parse(password));

                    bool isConnect = fpclock.OpenCommPort(deviceid);

                    if (isConnect == true)
                    {
                        lblMessage.Text = "Machine Connect";
                        lblMessage.Text = "Machine Connect Successfully";
                    }
                    else
                    {
                        lblMessage.Text = "Machine Not  Connect";
                        lblMessage.Text = "Error Please Check Your Cable";
                    }
                }

                else if (radioButton2.Checked) //DynmaicDomain
                {
                    string ipaddress2 = txtipaddress.Text;
                    System.Net.IPAddress[] ipa;
                    ipa = System.Net.Dns.GetHostEntry(ipaddress2).AddressList;
                    foreach (var ipdns in ipa)
                    {
                        ip = string.Format("{1}", ipaddress2, ipdns, ipdns.AddressFamily);

                    }
                    string ipaddress = ip.Trim();
                    fpclock.SetIPAddress(ref ipaddress, int.Parse(portno), int.Parse(password));

                    bool isConnect = fpclock.OpenCommPort(deviceid);

                    if (isConnect == true)
                    {
                        lblMessage.Text = "Machine Connect";
                        lblMessage.Text = "Machine Connect Successfully";
                    }
                    else
                    {
                        lblMessage.Text = "Machine Not  Connect";
                        lblMessage.Text = "Error Please Check Your Cable";
                    }



                }
                else
                {
                    // Plain address mode: the box text is passed to SetIPAddress without DNS
                    // resolution.
                    string ipaddress = txtipaddress.Text;
                    fpclock.SetIPAddress(ref ipaddress, int.Parse(portno), int.Parse(password));
                    bool isConnect = fpclock.OpenCommPort(deviceid);

                    if (isConnect == true)
                    {
                        lblMessage.Text = "Machine Connect";
                        lblMessage.Text = "Machine Connect Successfully";

                    }
                    else
                    {
                        lblMessage.Text = "Machine Not  Connect";
                        lblMessage.Text = "Error Please Check Your Cable";
                    }
                }
            }
    
        }


        #endregion

        //TFT Error Handling

        public static string ReturnResultPrint(long anResultCode)
        {
            // Maps device result codes to messages: 1 is success, 0 is unsupported, and negative
            // codes are errors. Codes not listed, such as -13 or 2, return "Unknown error", the
            // same text as -1.
            long issm = anResultCode;
            switch (issm)
            {
                case 1: return "Successful!";
                case 0: return "No support";
                case -1: return "Unknown error";
                case -2: return "No Open Comm";
                case -3: return "Write Error";
                case -4: return "Read Error";
                case -5: return "Parameter Error";
                case -6: return "execution of command failed";
                case -7: return "End of data";
                case -8: return "Nonexistence data";
                case -9: return "Memory Allocating Error";
                case -10: return "License Error";
                case -11: return "full enrolldata & can`t put enrolldata";
                case -12: return "this ID is already  existed.";
                case -14: return "full manager & can`t put manager.";
                case -15: return "mistake fp data version.";

            }
            return "Unknown error";
        }


        private int FuncGetBackupNumberFromItem()
        {
            // Maps combo item k to ftBackupNumber[2k], the backup type before that caption. No
            // selection (-1) is treated as 0 and gives BACKUP_FP_0. Example: item 12 "Face" reads
            // element 24, BACKUP_FACE. ftBackupNumber must already be filled by Load.
            int iIndex;
            iIndex = cmbBackupNumber.SelectedIndex;
            if (iIndex < 0) iIndex = 0;

            return (int)ftBackupNumber[iIndex * 2];
        }
        //TFT delete the user from all Device
        private void DelDataFromTFS(int enrollNO, int backupno)
        {
            // Skips the grid's last row. For each row whose cell 1 text is "TRUE", it calls
            // DeleteEnrollData with the combo's machine number in both machine positions, plus
            // enrollNO and backupno. These arguments don't depend on the row, so each matching row
            // sends the same delete. Exceptions, including one from a non-numeric combo value, are
            // ignored row by row.
            for (int i = 0; i < (dataGridView1.RowCount - 1); ++i)
            {

                if (dataGridView1.Rows[i].Cells[1].Value.ToString().ToUpper().Equals("TRUE"))
                {
                    try
                    {
                        fpclock.DeleteEnrollData(int.Parse(cbomno.Text.Trim()), enrollNO, int.Parse(cbomno.Text.Trim()), backupno);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }


    }
}
