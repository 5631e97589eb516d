using System;
using System.Net;
using System.Net.Mail;
using POS.Class;

namespace POS
{
    /// <summary>
    /// Registration mail to the administrator, sent like the program's other mail: Gmail SMTP on
    /// port 587 with the AJB.ini EID/EPWD account. Returns "MAIL SEND" or the error text; it never
    /// throws, so set-up goes on when no mail server can be reached.
    /// </summary>
    public class SendAdminMail
    {
        public static string SendAdminEmail(string sTo, string sTitle, string sMessage)
        {
            try
            {
                IniFile ini = new IniFile("C:\\JALNOREX\\AJB.ini");
                string eid = ini.IniReadValue("AJB", "EID");
                string epwd = ini.IniReadValue("AJB", "EPWD");
                MailMessage mail = new MailMessage(eid, sTo, sTitle, sMessage);
                SmtpClient smtp = new SmtpClient("smtp.gmail.com", 587);
                smtp.EnableSsl = true;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(eid, epwd);
                smtp.Timeout = 20000;
                smtp.Send(mail);
                return "MAIL SEND";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
