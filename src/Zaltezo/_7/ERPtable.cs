/*
 * Exports attendance punches as single rows into a configurable table in an external Oracle, SQL
 * Server or MySQL database. setparameters reads one settings row from the application's
 * Erp_tableName table, creating that table when it is missing, into the static fields, and leaves
 * Program.ERPID1 at 1 only when every field loads. Both insert methods read those fields and do
 * nothing unless ERPID1 is 1, so setparameters must run before them and again after the settings
 * change. Each insert builds its column and value lists in a fixed order from the enabled
 * mappings, opens a new connection of the configured type and runs one INSERT. They return 0 on a
 * database error and 1 in every other case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Oracle.ManagedDataAccess;
using Oracle.ManagedDataAccess.Client;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace Zaltezo._7
{
    /// <summary>
    /// All state is static and shared by every caller, so each insert uses whatever setparameters
    /// loaded last. The txt* fields name destination columns, and each takes part only when its
    /// chk* flag is true and its name is not blank.
    /// </summary>
    public static class ERPtable
    {

        /// <summary>
        /// Compared exactly with "ORACLE", "SQL SERVER" and "MYSQL". Any other value still builds
        /// the statement but runs nothing, and the insert returns 1. It also chooses the ":" or "@"
        /// placeholder prefix in AddValueParameter.
        /// </summary>
        public static string CBODatabasetype = "";
       /// <summary>
       /// Used in the Oracle descriptor, and by MySQL only when it is not blank. The SQL Server
       /// connection string ignores it.
       /// </summary>
       public static string txtportno = "";
       public static string txtserverName = ""; 
       public static string txtdatabasename = "";
       public static string txtusername = "";
       public static string txtpwd = "";
       /// <summary>
       /// Concatenated as is into "Insert into &lt;name&gt;( ... )".
       /// </summary>
       public static string TxtTableName = "";
       public static string txtempcode = "";
        /// <summary>
        /// Only the exact text "Int" writes the card number as an unquoted integer literal. Any
        /// other value writes it as text.
        /// </summary>
        public  static string CboEmpcodetype = "";
       /// <summary>
       /// When it is not empty, it is parsed with Int32.Parse and passed with the card number to
       /// Database.sReplicate1. A non-numeric value throws before any connection opens.
       /// </summary>
       public static string txtdigit = "";
       public static string txtLogDateTime = "";
       /// <summary>
       /// Each *format field is handed to DateTime.ToString. For example, "HH:mm:ss" turns a punch
       /// at 09:15:30 into '09:15:30', and an empty format gives the culture's default general date
       /// and time text.
       /// </summary>
       public static string txtLogDateTimeformat = "";
        public static string txtLogDate = "";
        public static string txtLogDateFormat = "";
        public static string txtLogTime = "";
        public static string txtLogTimeFormat = "";
        public static string txtLogDateTime2 = "";
        public static string txtLogDateTime2Format = "";
        public static string txtLogDate2 = "";
        public static string txtLogDate2Format = "";
        public static string txtLogTime2 = "";
        public static string txtLogTime2Format = "";
        public static string txtDownloadDateTime = "";
        /// <summary>
        /// Applied to DateTime.Now at the time of export, not to the punch time.
        /// </summary>
        public static string DownloadDateTimeFormat = "";
        public static string txtDirection = "";
        /// <summary>
        /// txtin and txtout are the literal words written into the direction column for an in punch
        /// and an out punch.
        /// </summary>
        public static string txtin = "";
        public static string txtout = "";
        public static string txtDeviceSerialNumber = "";
        public static string txtdeviceid = "";
        public static string txtDeviceipAddress = "";
        /// <summary>
        /// Loaded as false only when the stored text is exactly "False". Any other stored text
        /// turns the mapping on.
        /// </summary>
        public static bool chktxtempcode = false  ;
        public static bool chktxtLogDateTime = false;
        public static bool chktxtLogDate = false;
        public static bool chktxtLogTime = false;
        public static bool chktxtLogDateTime2 = false;
        public static bool chktxtLogDate2 = false;
        public static bool chktxtLogTime2 = false;
        public static bool chktxtDownloadDateTime = false;
        public static bool chktxtDirection = false;
        public static bool chktxtDeviceSerialNumber = false;
        public static bool chktxtDeviceipAddress = false;
        public static bool chktxtdeviceid = false ;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal. For example,
        /// O'Neil becomes O''Neil, and null is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends the value and returns the placeholder for it, so placeholder N always refers to
        /// parameterValues[N]. The execute blocks later bind index i under the same number, which
        /// makes the order of calls here the order of binding.
        /// </summary>
        private static string AddValueParameter(List<string> parameterValues, string value)
        {
            // A null value is stored as an empty string, so a missing device field is written as
            // '' and not left out.
            parameterValues.Add(value ?? "");
            // For example, on SQL Server the first call returns "@p0" and the second returns
            // "@p1". On Oracle they are ":p0" and ":p1".
            return (ERPtable.CBODatabasetype == "ORACLE" ? ":" : "@") + "p" + (parameterValues.Count - 1);
        }

        /// <summary>
        /// Writes one punch whose direction comes from inputmode1, which the caller supplies. A
        /// database failure is shown in a message box and gives 0. When export is off or the
        /// database type matches no branch, the method does nothing and returns 1.
        /// </summary>
        public static int insert_DatainERPmanual(string cardno, string deviceid, string deviceipAddress, string DeviceSerialno, DateTime attlog, string inputmode1)
        {
            // ERPID1 is 1 only after setparameters has loaded a complete settings row.
            if (Program.ERPID1 == 1)
            {
                string Column = "";
                string values = "";
                string Field = "";
                string Value = "";
                // Holds the values for the placeholders in the order they appear in the values
                // list. The empty text branch of the card number adds one, and so do the device
                // ID, IP address and serial number.
                List<string> parameterValues = new List<string>();

                if (ERPtable.chktxtempcode == true)
                {
                    if (ERPtable.txtempcode.TrimEnd().Length > 0 && 1==1 )
                    {
                        Column = Column + ERPtable.txtempcode.ToString() + ",";
                        if(ERPtable.CboEmpcodetype.ToString()=="Int")
                        {

                            // For example, "0042" is written as 42. A non-numeric card number, or
                            // one beyond the int range, makes Int32.Parse throw here, before the
                            // try blocks, so the exception reaches the caller instead of producing
                            // a return of 0.
                            values = values + Int32.Parse(cardno).ToString() + ",";
                        }
                        else
                        {
                            if(ERPtable.txtdigit.Length>0)
                            {
                                // The card number goes through int parsing first, so "0042"
                                // reaches sReplicate1 as "42". The result is written as a quoted
                                // literal.
                                values = values + "'" + Database.sReplicate1(Int32.Parse(cardno).ToString(),Int32.Parse(ERPtable.txtdigit)) + "'" + ",";

                            }
                            else
                            {
                                // With no digit count set, the card number is passed unchanged as
                                // a bound parameter.
                                values = values + AddValueParameter(parameterValues, cardno) + ",";
                            }


                            
                        }
                            
                    }
                }

                

                // Each enabled date or time column gets the same attlog instant, formatted with
                // that column's own format string and quoted as a literal.
                if (ERPtable.chktxtLogDateTime == true)
                {
                    // This check and the LogDate check test Length without trimming, while the
                    // other mappings test TrimEnd().Length.
                    if (ERPtable.txtLogDateTime.Length > 0 && 1==1 )
                    {
                        
                        Column = Column + ERPtable.txtLogDateTime.ToString() + ",";
                        values = values + "'" +attlog.ToString(ERPtable. txtLogDateTimeformat)+ "'" + ",";


                    }
                }


                if (ERPtable.chktxtLogDate == true)
                {
                    if (ERPtable.txtLogDate.Length > 0 && 1==1 )
                    {
                        Column = Column + ERPtable.txtLogDate.ToString() + ",";
                        values = values + "'" + attlog.ToString(ERPtable.txtLogDateFormat) + "'" + ",";
                    }
                }

                if (ERPtable.chktxtLogTime == true)
                {
                    if (ERPtable.txtLogTime.TrimEnd().Length > 0 )
                    {
                        Column = Column + ERPtable.txtLogTime.ToString() + ",";

                        values = values + "'" + attlog.ToString(ERPtable.txtLogTimeFormat) + "'" + ",";
                    }
                }




                if (ERPtable.chktxtLogDateTime2 == true)
                {
                    if (ERPtable.txtLogDateTime2.TrimEnd().Length > 0 )
                    {
                        Column = Column + ERPtable.txtLogDateTime2.ToString() + ",";

                        values = values + "'" + attlog.ToString(ERPtable.txtLogDateTime2Format) + "'" + ",";

                    }
                }


                if (ERPtable.chktxtLogDate2 == true)
                {
                    if (ERPtable.txtLogDate2.TrimEnd().Length > 0 )
                    {
                        Column = Column + ERPtable.txtLogDate2.ToString() + ",";

                        values = values + "'" + attlog.ToString(ERPtable.txtLogDate2Format) + "'" + ",";
                    }
                }

                if (ERPtable.chktxtLogTime2 == true)
                {
                    if (ERPtable.txtLogTime2.TrimEnd().Length > 0 )
                    {
                        Column = Column + ERPtable.txtLogTime2.ToString() + ",";

                        values = values + "'" + attlog.ToString(ERPtable.txtLogTime2Format) + "'" + ",";
                    }
                }


                // The device ID, IP address and serial number are the only values besides the card
                // number that are sent as bound parameters. Their placeholder numbers follow the
                // order of these three blocks.
                if (ERPtable.chktxtdeviceid == true)
                {
                    if (ERPtable.txtdeviceid.TrimEnd().Length > 0 )
                    {
                        Column = Column + ERPtable.txtdeviceid.ToString() + ",";

                        values = values + AddValueParameter(parameterValues, deviceid) + ",";
                    }
                }


                if (ERPtable.chktxtDeviceipAddress == true)
                {
                    if (ERPtable.txtDeviceipAddress.TrimEnd().Length > 0 )
                    {
                        Column = Column + ERPtable.txtDeviceipAddress.ToString() + ",";

                        values = values + AddValueParameter(parameterValues, deviceipAddress) + ",";
                    }
                }


                if (ERPtable.chktxtDeviceSerialNumber == true)
                {
                    if (ERPtable.txtDeviceSerialNumber.TrimEnd().Length > 0 )
                    {
                        Column = Column + ERPtable.txtDeviceSerialNumber.ToString() + ",";

                        values = values + AddValueParameter(parameterValues, DeviceSerialno) + ",";
                    }
                }




                if (ERPtable.chktxtDownloadDateTime == true)
                {
                    // Needs at least two non-space characters, so a one-character column name is
                    // skipped.
                    if (ERPtable.txtDownloadDateTime.Trim().Length > 1 )
                    {
                        Column = Column + ERPtable.txtDownloadDateTime.ToString() + ",";

                        // This uses the time the row is built, so it can differ from attlog.
                        values = values + "'" + System.DateTime.Now.ToString(ERPtable.DownloadDateTimeFormat) + "'" + ",";
                    }
                }


                


                // Both words set: inputmode1 "In" gives txtin, and any other mode gives txtout.
                // Only one word set: that word is used. Neither set: the column still gets ''.
                if (ERPtable.chktxtDirection == true)
                {
                    if (ERPtable.txtDirection.TrimEnd().Length > 0 )
                    {
                        Column = Column + ERPtable.txtDirection.ToString() + ",";

                        string finalinout = "";


                        if (ERPtable.txtin.TrimEnd().Length > 0 && ERPtable.txtout.TrimEnd().Length > 0)
                        {
                            if (inputmode1 == "In")
                            {
                                finalinout = ERPtable.txtin;

                            }
                            else
                                finalinout = ERPtable.txtout;

                        }


                        if (ERPtable.txtin.TrimEnd().Length > 0 && ERPtable.txtout.TrimEnd() == "")
                        {
                            finalinout = ERPtable.txtin;
                        }

                        if (ERPtable.txtout.TrimEnd().Length > 0 && ERPtable.txtin.TrimEnd() == "")
                        {
                            finalinout = ERPtable.txtout;
                        }
                        // The direction word goes in as a quoted literal, not as a parameter.
                        values = values + "'" + finalinout + "'" + ",";
                    }
                }

                // Every mapping adds a trailing comma, and this removes the last one. If no
                // mapping is enabled, both lists stay empty and the statement has empty brackets.
                if (Column.Length > 1)
                {
                    Column = Column.Remove(Column.Length - 1);
                }



                if (values.Length > 1)
                {
                    values = values.Remove(values.Length - 1);
                }


                // For example, with table ATT, card mapping EMPNO as text with no digit count, and
                // PUNCHTIME formatted "HH:mm:ss", the SQL Server text is "Insert into ATT(
                // EMPNO,PUNCHTIME) Values( @p0,'09:15:30' )" and p0 holds the card number.
                Field = "Insert into " + ERPtable.TxtTableName + "( " + Column + ") Values( " + values + " )";


                if (ERPtable.CBODatabasetype == "ORACLE")
                {

                    // The descriptor is built from the server, port and service name.
                    string ConStr = "Data Source=(DESCRIPTION = (ADDRESS = (PROTOCOL = TCP)(HOST =" + ERPtable.txtserverName.Trim() + ")(PORT = " + ERPtable.txtportno.Trim() + "))     (CONNECT_DATA =       (SERVER = DEDICATED)  (SERVICE_NAME=" + ERPtable.txtdatabasename.Trim() + ")  (FAILOVER_MODE = (TYPE = SELECT)  (METHOD = BASIC)  (RETRIES = 1800) (DELAY = 5))));User Id=" + ERPtable.txtusername.Trim() + "; Password=" + ERPtable.txtpwd.Trim() + "; ";

                    // An exception from opening, binding or executing goes to the catch, which
                    // returns 0.
                    try
                    {
                        // A new connection is made on every call.
                        OracleConnection ocon = new OracleConnection(ConStr);
                        if (ocon.State == System.Data.ConnectionState.Open)
                        {
                            ocon.Close();
                        }

                        ocon.Open();


                        OracleCommand cmd = new OracleCommand(Field, ocon);
                        for (int i = 0; i < parameterValues.Count; i++)
                        {
                            // Parameters are named "p"+i without the colon and are added in the
                            // same order as the ":pN" placeholders in the text.
                            cmd.Parameters.Add(new OracleParameter("p" + i, parameterValues[i]));
                        }

                        // ExecuteReader runs the INSERT. No rows are read from it before the
                        // connection closes.
                        cmd.ExecuteReader();
                        ocon.Close();
                    }
                    catch (Exception ex)
                    {
                        // Only this method reports the failure on screen. insert_DatainERP returns
                        // 0 without a message.
                        MessageBox.Show(ex.Message.ToString());
                        return 0;
                    }

                }
                else if (ERPtable.CBODatabasetype == "SQL SERVER")
                {


                    // Server, database, user and password come from the settings. The port field
                    // is not used here, and pooling and MARS are switched on.
                    string constr = "Data Source=" + ERPtable.txtserverName.Trim() + "; Initial Catalog=" + ERPtable.txtdatabasename.Trim() + ";User ID=" + ERPtable.txtusername.Trim() + ";Password=" + ERPtable.txtpwd.Trim() + ";MultipleActiveResultSets=True;Connect Timeout=120;Min Pool Size=0;Max Pool Size=500000;Pooling=true";
                    try
                    {
                        SqlConnection SqlConn = new SqlConnection(constr);
                        if (SqlConn.State == System.Data.ConnectionState.Open)
                        {
                            SqlConn.Close();
                        }

                        SqlConn.Open();


                        SqlCommand cmd = new SqlCommand(Field, SqlConn);
                        for (int i = 0; i < parameterValues.Count; i++)
                        {
                            // "@p"+i matches the "@pN" text placeholders that AddValueParameter
                            // produced.
                            cmd.Parameters.AddWithValue("@p" + i, parameterValues[i]);
                        }

                        cmd.ExecuteReader();



                        SqlConn.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        return 0;
                    }


                }
                else if (ERPtable.CBODatabasetype == "MYSQL")
                {
                    // "Port=" is added only when a port is given. Otherwise the provider's default
                    // port applies.
                    string cnstr = "Server=" + ERPtable.txtserverName.Trim() + ";Database=" + ERPtable.txtdatabasename.Trim() + ";Uid=" + ERPtable.txtusername.Trim() + ";Pwd=" + ERPtable.txtpwd.Trim() + ";" + (ERPtable.txtportno.Trim().Length > 0 ? "Port=" + ERPtable.txtportno.Trim() + ";" : "");

                    try
                    {
                        MySqlConnection conn = new MySqlConnection(cnstr);
                        if (conn.State == System.Data.ConnectionState.Open)
                        {
                            conn.Close();
                        }

                        conn.Open();



                        MySqlCommand cmd = new MySqlCommand(Field, conn);
                        for (int i = 0; i < parameterValues.Count; i++)
                        {
                            cmd.Parameters.AddWithValue("@p" + i, parameterValues[i]);
                        }

                        cmd.ExecuteReader();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        return 0;
                    }


                }

            }


            // Reached when export is off, when the type matches no branch, or after a successful
            // insert.
            return 1;
        }




        /// <summary>
        /// Works like insert_DatainERPmanual except for the direction, which is derived from the
        /// card's earlier punches of the day in the local Tran_MachineRawPunch table when both
        /// direction words are set. Database errors return 0 with no message.
        /// </summary>
        public static int insert_DatainERP(string cardno, string deviceid, string deviceipAddress, string DeviceSerialno, DateTime attlog)
        {
             if (Program.ERPID1 == 1)
            {                

                string Column = "";
                string values = "";
                string Field = "";
                string Value = "";
                List<string> parameterValues = new List<string>();

                // The card number is handled exactly as in the manual method: an integer literal,
                // a quoted sReplicate1 result, or a bound parameter.
                if (ERPtable.chktxtempcode == true)
                {
                    if (ERPtable.txtempcode.TrimEnd().Length > 0 && 1 == 1)
                    {
                        Column = Column + ERPtable.txtempcode.ToString() + ",";
                        if (ERPtable.CboEmpcodetype.ToString() == "Int")
                        {

                            values = values + Int32.Parse(cardno).ToString() + ",";
                        }
                        else
                        {
                            if (ERPtable.txtdigit.Length > 0)
                            {
                                values = values + "'" + Database.sReplicate1(Int32.Parse(cardno).ToString(), Int32.Parse(ERPtable.txtdigit)) + "'" + ",";

                            }
                            else
                            {
                                values = values + AddValueParameter(parameterValues, cardno) + ",";
                            }



                        }

                    }
                }



                // The date and time columns follow the same rules as in the manual method. Each
                // one gets attlog in its own format.
                if (chktxtLogDateTime == true)
                {
                    if (ERPtable.txtLogDateTime.Length > 0 && 1 == 1)
                    {

                        Column = Column + ERPtable.txtLogDateTime.ToString() + ",";
                        values = values + "'" + attlog.ToString(ERPtable.txtLogDateTimeformat) + "'" + ",";


                    }
                }


                if (chktxtLogDate == true)
                {
                    if (ERPtable.txtLogDate.Length > 0 && 1==1 )
                    {
                        Column = Column + ERPtable.txtLogDate.ToString() + ",";
                        values = values + "'" + attlog.ToString(ERPtable.txtLogDateFormat) + "'" + ",";
                    }
                }

                if (chktxtLogTime == true)
                {
                    if (ERPtable.txtLogTime.TrimEnd().Length > 0)
                    {
                        Column = Column + ERPtable.txtLogTime.ToString() + ",";

                        values = values + "'" + attlog.ToString(ERPtable.txtLogTimeFormat) + "'" + ",";
                    }
                }




                if (chktxtLogDateTime2 == true)
                {
                    if (ERPtable.txtLogDateTime2.TrimEnd().Length > 0)
                    {
                        Column = Column + ERPtable.txtLogDateTime2.ToString() + ",";

                        values = values + "'" + attlog.ToString(ERPtable.txtLogDateTime2Format) + "'" + ",";

                    }
                }


                if (chktxtLogDate2 == true)
                {
                    if (ERPtable.txtLogDate2.TrimEnd().Length > 0)
                    {
                        Column = Column + ERPtable.txtLogDate2.ToString() + ",";

                        values = values + "'" + attlog.ToString(ERPtable.txtLogDate2Format) + "'" + ",";
                    }
                }

                if (chktxtLogTime2 == true)
                {
                    if (ERPtable.txtLogTime2.TrimEnd().Length > 0)
                    {
                        Column = Column + ERPtable.txtLogTime2.ToString() + ",";

                        values = values + "'" + attlog.ToString(ERPtable.txtLogTime2Format) + "'" + ",";
                    }
                }


                // Placeholders for the device ID, IP address and serial number are numbered after
                // the card number placeholder, if there is one.
                if (chktxtdeviceid == true)
                {
                    if (ERPtable.txtdeviceid.TrimEnd().Length > 0)
                    {
                        Column = Column + ERPtable.txtdeviceid.ToString() + ",";

                        values = values + AddValueParameter(parameterValues, deviceid) + ",";
                    }
                }


                if (chktxtDeviceipAddress == true)
                {
                    if (ERPtable.txtDeviceipAddress.TrimEnd().Length > 0)
                    {
                        Column = Column + ERPtable.txtDeviceipAddress.ToString() + ",";

                        values = values + AddValueParameter(parameterValues, deviceipAddress) + ",";
                    }
                }


                if (chktxtDeviceSerialNumber == true)
                {
                    if (ERPtable.txtDeviceSerialNumber.TrimEnd().Length > 0)
                    {
                        Column = Column + ERPtable.txtDeviceSerialNumber.ToString() + ",";

                        values = values + AddValueParameter(parameterValues, DeviceSerialno) + ",";
                    }
                }




                if (chktxtDownloadDateTime == true)
                {
                    if (ERPtable.txtDownloadDateTime.Trim().Length > 1)
                    {
                        Column = Column + ERPtable.txtDownloadDateTime.ToString() + ",";

                        values = values + "'" + System.DateTime.Now.ToString(ERPtable.DownloadDateTimeFormat) + "'" + ",";
                    }
                }


                if (chktxtDirection == true)
                {
                    if (ERPtable.txtDirection.TrimEnd().Length > 0)
                    {
                        Column = Column + ERPtable.txtDirection.ToString() + ",";

                        string finalinout = "";


                        // With both words set, the direction alternates with the number of punches
                        // this card already has on the same day, counted in the local store.
                        if (ERPtable.txtin.TrimEnd().Length > 0 && ERPtable.txtout.TrimEnd().Length > 0)
                        {

                            DataTable dt_punch = null;
                            // Database.dbtype selects the local application store. It is separate
                            // from CBODatabasetype, which selects the export target.
                            if (Database.dbtype == "MS ACCESS")
                            {
                                // Access counts this card's punches of the same day before attlog (the
                                // punch itself is already stored). For example, attlog 09:15:30
                                // counts punches from 00:00:00 to 09:15:29.
                                string Date2 = "  and  punchdatetime Between " + " DateSerial(" + attlog.Year + ", " + attlog.Month + ", " + attlog.Day + ") + TimeSerial(0, 0, 0) " + " and DateSerial(" + attlog.Year + ", " + attlog.Month + ", " + attlog.Day + ") +TimeSerial(" + attlog.Hour + ", " + attlog.Minute + ", " + (attlog.Second - 1) + ")";

                                // The card number is escaped because it is placed inside a quoted
                                // literal in this local query.
                                dt_punch = AccessDataBase.GetDataTable("Select cardno from  Tran_MachineRawPunch Where cardno='" + EscapeSql(cardno) + "' " + Date2 + "");
                                int punchCount = dt_punch.Rows.Count;
                                // An even count gives in and an odd count gives out. For example,
                                // 0 gives in, 1 gives out, 2 gives in ((2+1)%2 is 1), and 3 gives
                                // out ((3+1)%2 is 0).
                                if (punchCount == 0)
                                {
                                    finalinout = ERPtable.txtin;
                                }
                                else if (punchCount == 1)
                                {
                                    finalinout = ERPtable.txtout;
                                }

                                if (punchCount > 1)
                                {
                                    if ((punchCount + 1) % 2 == 0)
                                    {

                                        finalinout = ERPtable.txtout;
                                    }
                                    else
                                    {
                                        finalinout = ERPtable.txtin;
                                    }

                                }
                            }
                            else
                            {
                                // Style 112 renders punchdatetime as yyyymmdd, which is compared
                                // with attlog in the same form. This counts every punch of that
                                // calendar day, including any at or after attlog, unlike the
                                // Access query, which stops one second before it.
                                dt_punch = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "Select cardno from  Tran_MachineRawPunch Where cardno='" + EscapeSql(cardno) + "' and convert(char(10),punchdatetime,112)= '" + attlog.ToString("yyyyMMdd") + "'");
                                int punchCount = dt_punch.Rows.Count;
                                if (punchCount == 0)
                                {
                                    finalinout = ERPtable.txtin;
                                }
                                else if (punchCount == 1)
                                {
                                    finalinout = ERPtable.txtout;
                                }

                                if (punchCount > 1)
                                {
                                    // The parity rule is the same as in the Access branch: 2
                                    // punches give in and 3 give out.
                                    if ((punchCount + 1) % 2 == 0)
                                    {

                                        finalinout = ERPtable.txtout;
                                    }
                                    else
                                    {
                                        finalinout = ERPtable.txtin;
                                    }

                                }
                            }
                        }


                        // When only one word is configured, it replaces whatever the count chose.
                        if (ERPtable.txtin.TrimEnd().Length > 0 && ERPtable.txtout.TrimEnd() == "")
                        {
                            finalinout = ERPtable.txtin;
                        }

                        if (ERPtable.txtout.TrimEnd().Length > 0 && ERPtable.txtin.TrimEnd() == "")
                        {
                            finalinout = ERPtable.txtout;
                        }

                        // If neither word is set, finalinout stays "" and the column is written as
                        // ''.
                        values = values + "'" + finalinout + "'" + ",";
                    }
                }

                // Removes the trailing comma. If no mapping is enabled, the lists stay empty.
                if (Column.Length > 1)
                {
                    Column = Column.Remove(Column.Length - 1);
                }



                if (values.Length > 1)
                {
                    values = values.Remove(values.Length - 1);
                }


                // The statement is built the same way as in the manual method. Only the direction
                // value can differ.
                Field = "Insert into " + ERPtable.TxtTableName + "( " + Column + ") Values( " + values + " )";


                if (ERPtable.CBODatabasetype == "ORACLE")
                {

                    string ConStr = "Data Source=(DESCRIPTION = (ADDRESS = (PROTOCOL = TCP)(HOST =" + ERPtable.txtserverName.Trim() + ")(PORT = " + ERPtable.txtportno.Trim() + "))     (CONNECT_DATA =       (SERVER = DEDICATED)  (SERVICE_NAME=" + ERPtable.txtdatabasename.Trim() + ")  (FAILOVER_MODE = (TYPE = SELECT)  (METHOD = BASIC)  (RETRIES = 1800) (DELAY = 5))));User Id=" + ERPtable.txtusername.Trim() + "; Password=" + ERPtable.txtpwd.Trim() + "; ";

                    // Any failure returns 0 silently, and the caller gets no message.
                    try
                    {
                        OracleConnection ocon = new OracleConnection(ConStr);
                        if (ocon.State == System.Data.ConnectionState.Open)
                        {
                            ocon.Close();
                        }

                        ocon.Open();


                        OracleCommand cmd = new OracleCommand(Field, ocon);
                        for (int i = 0; i < parameterValues.Count; i++)
                        {
                            cmd.Parameters.Add(new OracleParameter("p" + i, parameterValues[i]));
                        }

                        cmd.ExecuteReader();
                        ocon.Close();
                    }
                    catch (Exception EX)
                    {
                        return 0;
                    }

                }
                else if (ERPtable.CBODatabasetype == "SQL SERVER")
                {


                    string constr = "Data Source=" + ERPtable.txtserverName.Trim() + "; Initial Catalog=" + ERPtable.txtdatabasename.Trim() + ";User ID=" + ERPtable.txtusername.Trim() + ";Password=" + ERPtable.txtpwd.Trim() + ";MultipleActiveResultSets=True;Connect Timeout=120;Min Pool Size=0;Max Pool Size=500000;Pooling=true";
                    try
                    {
                        SqlConnection SqlConn = new SqlConnection(constr);
                        if (SqlConn.State == System.Data.ConnectionState.Open)
                        {
                            SqlConn.Close();
                        }

                        SqlConn.Open();


                        SqlCommand cmd = new SqlCommand(Field, SqlConn);
                        for (int i = 0; i < parameterValues.Count; i++)
                        {
                            cmd.Parameters.AddWithValue("@p" + i, parameterValues[i]);
                        }

                        cmd.ExecuteReader();



                        SqlConn.Close();
                    }
                    catch (Exception EX)
                    {
                        return 0;
                    }


                }
                else if (ERPtable.CBODatabasetype == "MYSQL")
                {
                    string cnstr = "Server=" + ERPtable.txtserverName.Trim() + ";Database=" + ERPtable.txtdatabasename.Trim() + ";Uid=" + ERPtable.txtusername.Trim() + ";Pwd=" + ERPtable.txtpwd.Trim() + ";" + (ERPtable.txtportno.Trim().Length > 0 ? "Port=" + ERPtable.txtportno.Trim() + ";" : "");

                    try
                    {
                        MySqlConnection conn = new MySqlConnection(cnstr);
                        if (conn.State == System.Data.ConnectionState.Open)
                        {
                            conn.Close();
                        }

                        conn.Open();



                        MySqlCommand cmd = new MySqlCommand(Field, conn);
                        for (int i = 0; i < parameterValues.Count; i++)
                        {
                            cmd.Parameters.AddWithValue("@p" + i, parameterValues[i]);
                        }

                        cmd.ExecuteReader();
                        conn.Close();
                    }
                    catch (Exception EX)
                    {
                        return 0;
                    }


                }

                }

            
            // Returns 1 when export is off, when the type matches no branch, or after a successful
            // insert.
            return 1;
        }




        /// <summary>
        /// Loads the export settings from the single Erp_tableName row in the local store into the
        /// static fields and switches export on or off through Program.ERPID1. When the table is
        /// missing it is created with text columns, and export stays off for that call.
        /// </summary>
        public static void setparameters()
        {
            DataTable erpSettings = null;


            // The Access store signals a missing table by returning null. The other stores signal
            // it by throwing.
            if (Database.dbtype == "MS ACCESS")
            {
                erpSettings = AccessDataBase.GetDataTable("select  *  from  Erp_tableName");
                // When the Access read returns null, the table is created, but erpSettings stays null. The
                // erpSettings.Rows access below then throws, and the catch sets ERPID1 to 0. The export
                // therefore stays off until settings are saved and this method runs again.
                if (erpSettings == null)
                {
                    AccessDataBase.InsertData(" Create Table Erp_tableName (CBODatabasetype text,txtportno text,txtserverName text,txtdatabasename text,txtusername text,txtpwd text,TxtTableName text,txtempcode text,chktxtempcode text,CboEmpcodetype text,txtdigit text,txtLogDateTime text,chktxtLogDateTime text,txtLogDateTimeformat text,txtLogDate text,chktxtLogDate text,txtLogDateFormat text,txtLogTime text,chktxtLogTime text,txtLogTimeFormat text,txtLogDateTime2 text,chktxtLogDateTime2 text,txtLogDateTime2Format text,txtLogDate2 text,chktxtLogDate2 text,txtLogDate2Format text,txtLogTime2 text,chktxtLogTime2 text,txtLogTime2Format text,txtDownloadDateTime text,chktxtDownloadDateTime text,DownloadDateTimeFormat text,txtDirection text,chktxtDirection text,txtin text,txtout text,txtDeviceSerialNumber text,chktxtDeviceSerialNumber text,txtdeviceid text,txtDeviceipAddress text,chktxtDeviceipAddress text ,chktxtdeviceid text)");

                }

            }
            else
            {
                try
                {
                    // A successful select leaves erpSettings set even when the table has no rows.
                    // That case is handled below as export off.
                    erpSettings = Database.ExecuteTextDataTable(Database._WF_APPLICATION, "select  *  from  Erp_tableName");
                }
                catch (Exception ex2)
                {

                    // The create runs only when the select throws, and erpSettings stays null here too.
                    // This makes the method fall through to ERPID1 = 0 in the same way.
                    Database.ExecuteTextDataTable(Database._WF_APPLICATION, " Create Table Erp_tableName (CBODatabasetype text,txtportno text,txtserverName text,txtdatabasename text,txtusername text,txtpwd text,TxtTableName text,txtempcode text,chktxtempcode text,CboEmpcodetype text,txtdigit text,txtLogDateTime text,chktxtLogDateTime text,txtLogDateTimeformat text,txtLogDate text,chktxtLogDate text,txtLogDateFormat text,txtLogTime text,chktxtLogTime text,txtLogTimeFormat text,txtLogDateTime2 text,chktxtLogDateTime2 text,txtLogDateTime2Format text,txtLogDate2 text,chktxtLogDate2 text,txtLogDate2Format text,txtLogTime2 text,chktxtLogTime2 text,txtLogTime2Format text,txtDownloadDateTime text,chktxtDownloadDateTime text,DownloadDateTimeFormat text,txtDirection text,chktxtDirection text,txtin text,txtout text,txtDeviceSerialNumber text,chktxtDeviceSerialNumber text,txtdeviceid text,txtDeviceipAddress text,chktxtDeviceipAddress text,chktxtdeviceid text  )");
                }

            }




            // The load runs inside try, so a null table or a missing column sets ERPID1 to 0
            // instead of throwing to the caller.
            try
            {


                // Only row 0 is read, and any further rows are ignored.
                if (erpSettings.Rows.Count > 0)
                {
                    // This is set before the fields load. If a later column is missing, the
                    // DataRow indexer throws and the catch resets it to 0, but the fields assigned
                    // before that point keep their new values.
                    Program.ERPID1 = 1;



                    ERPtable. CBODatabasetype = erpSettings.Rows[0]["CBODatabasetype"].ToString();
                    ERPtable.txtportno = erpSettings.Rows[0]["txtportno"].ToString();
                    ERPtable.txtserverName = erpSettings.Rows[0]["txtserverName"].ToString();
                    ERPtable.txtdatabasename = erpSettings.Rows[0]["txtdatabasename"].ToString();
                    ERPtable.txtusername = erpSettings.Rows[0]["txtusername"].ToString();
                    ERPtable.txtpwd = erpSettings.Rows[0]["txtpwd"].ToString();
                    ERPtable.TxtTableName = erpSettings.Rows[0]["TxtTableName"].ToString();
                    ERPtable.txtempcode = erpSettings.Rows[0]["txtempcode"].ToString();
                    // Each flag is false only for the exact text "False". For example, "True"
                    // gives true, and so do "0", an empty string and DBNull, which turns into "".
                    ERPtable.chktxtempcode = ((erpSettings.Rows[0]["chktxtempcode"].ToString() == "False") ? false : true);
                    ERPtable.CboEmpcodetype = erpSettings.Rows[0]["CboEmpcodetype"].ToString();
                    ERPtable.txtdigit = erpSettings.Rows[0]["txtdigit"].ToString();
                    ERPtable.txtLogDateTime = erpSettings.Rows[0]["txtLogDateTime"].ToString();
                    ERPtable.chktxtLogDateTime = ((erpSettings.Rows[0]["chktxtLogDateTime"].ToString() == "False") ? false : true);
                    ERPtable.txtLogDateTimeformat= erpSettings.Rows[0]["txtLogDateTimeformat"].ToString();
                     ERPtable.txtLogDate = erpSettings.Rows[0]["txtLogDate"].ToString();
                    ERPtable.chktxtLogDate = ((erpSettings.Rows[0]["chktxtLogDate"].ToString() == "False") ? false : true);
                    ERPtable.txtLogDateFormat = erpSettings.Rows[0]["txtLogDateFormat"].ToString();
                    ERPtable.txtLogTime = erpSettings.Rows[0]["txtLogTime"].ToString();
                    ERPtable.chktxtLogTime = ((erpSettings.Rows[0]["chktxtLogTime"].ToString() == "False") ? false : true);
                    ERPtable.txtLogTimeFormat = erpSettings.Rows[0]["txtLogTimeFormat"].ToString();
                    ERPtable.txtLogDateTime2 = erpSettings.Rows[0]["txtLogDateTime2"].ToString();
                    ERPtable.chktxtLogDateTime2 = ((erpSettings.Rows[0]["chktxtLogDateTime2"].ToString() == "False") ? false : true);
                    ERPtable.txtLogDateTime2Format  = erpSettings.Rows[0]["txtLogDateTime2Format"].ToString();
                    ERPtable.txtLogDate2= erpSettings.Rows[0]["txtLogDate2"].ToString();
                    ERPtable.chktxtLogDate2 = ((erpSettings.Rows[0]["chktxtLogDate2"].ToString() == "False") ? false : true);
                    ERPtable.txtLogDate2Format = erpSettings.Rows[0]["txtLogDate2Format"].ToString();
                    ERPtable.txtLogTime2 = erpSettings.Rows[0]["txtLogTime2"].ToString();
                    ERPtable.chktxtLogTime2 = ((erpSettings.Rows[0]["chktxtLogTime2"].ToString() == "False") ? false : true);
                    ERPtable.txtLogTime2Format = erpSettings.Rows[0]["txtLogTime2Format"].ToString();
                    ERPtable.txtDownloadDateTime = erpSettings.Rows[0]["txtDownloadDateTime"].ToString();
                    ERPtable.chktxtDownloadDateTime = ((erpSettings.Rows[0]["chktxtDownloadDateTime"].ToString() == "False") ? false : true);
                    ERPtable.DownloadDateTimeFormat = erpSettings.Rows[0]["DownloadDateTimeFormat"].ToString();


                    ERPtable.txtDirection = erpSettings.Rows[0]["txtDirection"].ToString();
                    ERPtable.chktxtDirection = ((erpSettings.Rows[0]["chktxtDirection"].ToString() == "False") ? false : true);
                    ERPtable.txtin = erpSettings.Rows[0]["txtin"].ToString();
                    ERPtable.txtout = erpSettings.Rows[0]["txtout"].ToString();
                    ERPtable.txtDeviceSerialNumber = erpSettings.Rows[0]["txtDeviceSerialNumber"].ToString();
                    ERPtable.chktxtDeviceSerialNumber = ((erpSettings.Rows[0]["chktxtDeviceSerialNumber"].ToString() == "False") ? false : true);
                    ERPtable.txtdeviceid = erpSettings.Rows[0]["txtdeviceid"].ToString();
                    ERPtable.txtDeviceipAddress = erpSettings.Rows[0]["txtDeviceipAddress"].ToString();
                    ERPtable.chktxtDeviceipAddress = ((erpSettings.Rows[0]["chktxtDeviceipAddress"].ToString() == "False") ? false : true);
                    ERPtable.chktxtdeviceid = ((erpSettings.Rows[0]["chktxtdeviceid"].ToString() == "False") ? false : true);
                }
                else
                {
                    // With an empty table, export is off and the fields keep whatever values they
                    // had before.
                    Program.ERPID1 = 0;

                }


            }
            catch (Exception ex)
            {
                // Reached for a null table or a missing settings column. Export stays off until a
                // later call succeeds.
                Program.ERPID1 = 0;

            }

        }


    }
}
