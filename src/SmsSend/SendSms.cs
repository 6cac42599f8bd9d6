/*
 * Records that an attendance message was sent on one Tran_Attendance row, then calls an SMS
 * gateway address, for four kinds of message: check-in, late, check-out and absent. Each public
 * method adds its text column if it is missing, sets its flag and stores the text, then requests
 * the gateway and returns "Sms Send" or "Sms Not Send". Text values go into SQL through SqlText
 * and row ids through RowIdLiteral. On any failure the flag is set again with empty text.
 */
using System;
using System.Globalization;
using System.Net;
using System.IO;
using System.Threading;

namespace SmsSend
{
    /// <summary>
    /// All four public methods run the same steps and differ only in the flag and text column they
    /// write.
    /// </summary>
    public class SendSms
    {

        /// <summary>
        /// Records and sends the check-in message. It returns "Sms Send" when the gateway answered,
        /// and "Sms Not Send" when the database or the gateway failed. The text argument is the full
        /// gateway address and is requested as-is.
        /// </summary>
        public static string Present_inSms(string text, string Mobileno, string rwid, string constr, string sendtext)
        {

                try
                {
                    try
                    {
                        // Once the column exists this ALTER throws, and the empty catch ignores
                        // that so that the update below still runs.
                        Database.ExecuteText(constr, "Alter Table  Tran_Attendance Add  Sms1Text varchar(5000) ");
                    }
                    catch ( Exception errExp)
                    {
                    }
                    // The row is flagged before the gateway is called, so a failed or timed-out
                    // request is not retried.
                    Database.ExecuteText(constr, "update Tran_Attendance Set Sms1=1,Sms1Text='"+ SqlText(sendtext) + "' WHere RowId=" + RowIdLiteral(rwid) + "");
                    // Appending "" turns a null address into an empty string before it is passed
                    // to Create.
                    System.Net.WebRequest rreq = System.Net.WebRequest.Create(text + "");
                    // The timeout is in milliseconds, so the gateway has half a second. A slower
                    // answer throws, and the catch then blanks the text that was just stored.
                    rreq.Timeout = 500;
                    // The response body is never read, and Close releases the connection. Any
                    // exception here, or from the update above, ends in "Sms Not Send".
                    System.Net.WebResponse rresp = rreq.GetResponse();
                    rresp.Close();
                }
                catch (Exception e)
                {
                try
                    {
                        // This repeats the update so that Sms1 is still set when the first update
                        // or the gateway call threw, with no text, since no message went out. If
                        // the row id is invalid, this throws again, is ignored, and nothing is
                        // written.
                        Database.ExecuteText(constr, "update Tran_Attendance Set Sms1=1,Sms1Text='' WHere RowId=" + RowIdLiteral(rwid) + "");
                    }
                    catch (Exception errExp) {
                    }
                return "Sms Not Send";
                }

            return "Sms Send";
        }

        /// <summary>
        /// Same steps as Present_inSms, but for the late message, using the latesms1 flag and the
        /// latesmstext column.
        /// </summary>
        public static string Late_Sms(string text, string Mobileno, string rwid, string constr, string sendtext)
        {

            try
            {
                try
                {
                    Database.ExecuteText(constr, "Alter Table  Tran_Attendance Add  latesmstext varchar(5000) ");
                }
                catch (Exception errExp)
                {
                }
                // SqlText doubles quotes, so a message "don't" is stored through the literal
                // 'don''t'.
                Database.ExecuteText(constr, "update Tran_Attendance Set latesms1=1,latesmstext='" + SqlText(sendtext) + "' WHere RowId=" + RowIdLiteral(rwid) + "");
                System.Net.WebRequest rreq = System.Net.WebRequest.Create(text + "");
                rreq.Timeout = 500;
                System.Net.WebResponse rresp = rreq.GetResponse();
                rresp.Close();
            }
            catch (Exception e)
            {
            try
                {
                    Database.ExecuteText(constr, "update Tran_Attendance Set latesms1=1,latesmstext='' WHere RowId=" + RowIdLiteral(rwid) + "");
                }
                catch (Exception errExp) {
                }
                return "Sms Not Send";
            }

            return "Sms Send";
        }


        /// <summary>
        /// Same steps as Present_inSms, but for the check-out message, using Sms2 and Sms2Text.
        /// </summary>
        public static string Present_OutSms(string text, string Mobileno, string rwid, string constr, string sendtext)
        {

            try
            {
                try
                {
                    Database.ExecuteText(constr, "Alter Table  Tran_Attendance Add  Sms2Text varchar(5000) ");
                }
                catch (Exception errExp)
                {
                }
                Database.ExecuteText(constr, "update Tran_Attendance Set Sms2=1,Sms2Text='" + SqlText(sendtext) + "'  WHere RowId=" + RowIdLiteral(rwid) + "");
                System.Net.WebRequest rreq = System.Net.WebRequest.Create(text + "");
                rreq.Timeout = 500;
                System.Net.WebResponse rresp = rreq.GetResponse();
                rresp.Close();
            }
            catch (Exception e)
            {
            try
                {
                    Database.ExecuteText(constr, "update Tran_Attendance Set Sms2=1 ,Sms2Text=''  WHere RowId=" + RowIdLiteral(rwid) + "");
                }
                catch (Exception errExp) {
                }
                return "Sms Not Send";
            }
            return "Sms Send";
        }

        /// <summary>
        /// Same steps as Present_inSms, but for the absent message, using Sms3 and Sms3Text.
        /// </summary>
        public static string AbsentSms(string text, string Mobileno, string rwid, string constr, string sendtext)
        {

            try
            {
                try
                {
                    Database.ExecuteText(constr, "Alter Table  Tran_Attendance Add  Sms3Text varchar(5000) ");
                }
                catch (Exception errExp)
                {
                }
                Database.ExecuteText(constr, "update Tran_Attendance Set Sms3=1,Sms3Text='" + SqlText(sendtext) + "' WHere RowId=" + RowIdLiteral(rwid) + "");
                System.Net.WebRequest rreq = System.Net.WebRequest.Create(text + "");
                rreq.Timeout = 500;
                System.Net.WebResponse rresp = rreq.GetResponse();
                rresp.Close();
            }
            catch (Exception e)
            {
                // Only flags the row. A bad row id throws again here, and the error is ignored.
                try
                {
                    Database.ExecuteText(constr, "update Tran_Attendance Set Sms3=1,Sms3Text='' WHere RowId=" + RowIdLiteral(rwid) + "");
                }
                catch (Exception errExp) {
                }
                return "Sms Not Send";
            }
            return "Sms Send";
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal: a null becomes empty, and each
        /// quote becomes two.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Lets only a whole number into the SQL. Parsing uses the invariant culture and allows
        /// surrounding spaces and a sign, so " 42 " becomes "42". A value like "12a", a null, or a
        /// number outside the long range throws FormatException, which the calling method's catch
        /// turns into "Sms Not Send".
        /// </summary>
        private static string RowIdLiteral(string rwid)
        {
            long rowId;
            if (!long.TryParse(rwid, NumberStyles.Integer, CultureInfo.InvariantCulture, out rowId))
            {
                throw new FormatException("Invalid row id.");
            }
            return rowId.ToString(CultureInfo.InvariantCulture);
        }

    }

  
}
