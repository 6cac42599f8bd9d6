/*
 * Emails a PDF report as an attachment through an SMTP server, using the host, port, sender
 * address and password entered on this form, and reports success or any error in a message box.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace Zaltezo._7
{
    public partial class Mail_Config : System.Windows.Forms.Form
    {
        /// <summary>
        /// Uses strType in the display name, subject, body and attachment name, and sends pdfBytes
        /// as the attachment; returns nothing.
        /// </summary>
        public void sendmail(string company_EmailId, byte[] pdfBytes, string strType)
        {
            try
            {
                // A trimmed address of three or fewer characters is rejected with a prompt instead
                // of being sent; a null address throws here and goes to the catch.
                if (company_EmailId.ToString().Trim().Length > 3)
                {
                    // This setting applies to the whole process, not only this send.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    string myMailAdd = company_EmailId.ToString().Trim();
                    string myemailadd = txtemailadd.Text.Trim();
                    string myemailpwd = txtpwd.Text.Trim();
                    MailMessage Email = new MailMessage();
                    Email.From = new MailAddress(myemailadd, strType + " Performance Report");
                    Email.To.Add(myMailAdd);
                    Email.Subject = strType + " Performance Report PDF";
                    Email.Body = "Dear User,<br/><br/>Please Find The Attached " + strType + " Performance Report PDF.<br/><br/>Thanks.<br/>Northwind Devices Pvt Ltd";
                    Email.IsBodyHtml = true;
                    // For a strType of "Sales", the attachment name is
                    // "ReportSalesPerfomence.pdf".
                    Email.Attachments.Add(new Attachment(new System.IO.MemoryStream(pdfBytes), "Report" + strType + "Perfomence.pdf", "application/pdf"));
                    // Port text that is not numeric throws FormatException, which is caught below.
                    SmtpClient smtp = new SmtpClient(comboBox1.Text.Trim(), Convert.ToInt32(txtport.Text));
                    smtp.EnableSsl = true;
                    smtp.Credentials = new NetworkCredential(myemailadd, myemailpwd);
                    smtp.Send(Email);
                    MessageBox.Show("Mail Sent Successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Enter Company Email ID!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and not rethrown.
                MessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
