/*
 * Sends a plain-text e-mail through Gmail's SMTP server on port 587 with SSL, signed in with the
 * sender address and password passed in rather than the machine's default credentials.
 */
using System.Data.SqlClient;
using System.Net;
using System.Net.Mail;
using System.Web;

namespace POS.Class
{
    public class SendCompanyMail
    {
        public string sendmailid;
        public string password;
        public string receivemailid;
        public string subject;
        public string body;
        /// <summary>
        /// Returns "Mail Send" or the SmtpException text. Other exceptions reach the caller, such
        /// as an invalid address rejected while the message is built before the try.
        /// </summary>
        public static string SendCompanyEmail(string sendmailid, string password, string receivemailid, string subject, string body)
        {
            MailMessage mail = new MailMessage(sendmailid, receivemailid, subject, body);
            mail.IsBodyHtml = false;
            NetworkCredential basicCredential = new
            NetworkCredential(sendmailid, password);
            SmtpClient SmtpServer = new SmtpClient("smtp.gmail.com", 587);
            SmtpServer.EnableSsl = true;
            SmtpServer.UseDefaultCredentials = false;
            SmtpServer.Credentials = basicCredential;
            SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
            try
            {
                SmtpServer.Send(mail);
                return "Mail Send";
            }

            catch (SmtpException ex)
            { return ex.ToString(); }
        }
    }
}
