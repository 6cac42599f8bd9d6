/*
 * Sends one HTML e-mail synchronously over SSL SMTP, using the shared Database settings for
 * server, port, sender and login.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace Zaltezo._7
{
    /// <summary>
    /// Attendance alerts by e-mail, through the SMTP settings Program.dbupdate reads from SMS_API.
    /// </summary>
    public static class sendemail
    {
        public static void sendmail(string to, string body, string subject)
        {
            MailMessage Email = new MailMessage();
            Email.From = new MailAddress(Database.emailid);
            Email.To.Add(to);
            Email.Subject = subject;
            Email.Body = body;
            Email.IsBodyHtml = true;
            SmtpClient smtp = new SmtpClient(Database.smtpname, Convert.ToInt32(Database.port));
            smtp.EnableSsl = true;
            smtp.Credentials = new NetworkCredential(Database.emailid, Database.pwd);
            // Send blocks until the server takes the message and throws SmtpException on failure,
            // which reaches the caller uncaught.
            smtp.Send(Email);
        }
    }
}
