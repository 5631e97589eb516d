/*
 * Sends an HTML e-mail through Gmail's SMTP server on port 587 with SSL, signed in as the sender
 * address with the given password, to every address in a comma-separated list.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using CrystalDecisions.CrystalReports.Engine;
using System.Net;
using System.Windows.Forms.DataVisualization.Charting;
using System.Web;

namespace POS.Class
{
    class SENDCUSTMAIL
    {
        public static void Email_Without_Attachment(string ToEmail, string Email, string Subj, string Message, string Password)
        {
            try
            {
                MailMessage message = new MailMessage();
                SmtpClient smtp = new SmtpClient("smtp.gmail.com");
                message.From = new MailAddress(Email);
                message.Subject = Subj;
                message.Body = Message;
                message.IsBodyHtml = true;
                string toAddress = ToEmail;
                string[] ToMuliId = toAddress.Split(',');
                foreach (string ToEMailId in ToMuliId)
                {
                    if (!string.IsNullOrEmpty(ToEMailId))
                    {
                        message.To.Add(new MailAddress(ToEMailId)); //adding multiple TO Email Id
                    }
                }
                smtp.EnableSsl = true;
                NetworkCredential NetworkCred = new NetworkCredential();
                NetworkCred.UserName = message.From.Address;
                NetworkCred.Password = Password;
                smtp.UseDefaultCredentials = true;
                smtp.Credentials = NetworkCred;
                smtp.Port = 587;
                smtp.Send(message);
            }
            catch (Exception ex)
            {
                // Any failure is caught here and the method returns normally, so callers get no
                // sign of whether the mail went out.
                ex.ToString();
            }
        }
    }
}
