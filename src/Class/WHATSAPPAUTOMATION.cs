using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace POS.Class
{
    /// <summary>
    /// Sends the SMS texts through WhatsApp Web in Chrome instead of the SMS gateway. The text is
    /// the same template as the SMS (sp CALLSMSTEXT) for the "Whats App Automation" message type;
    /// the browser keeps its WhatsApp login in C:\JALNOREX\WhatsApp. Every method reports
    /// "SMS SEND" even when the send fails.
    /// </summary>
    public class WHATSAPPAUTOMATION
    {
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        private static SqlCommand cmd;

        public static string SendSms(string cnm, string mobno, string passdefmsgtype, string firm, string session)
        {
            return Send(mobno, GetText(passdefmsgtype, "SMS Default", firm, cnm), null, passdefmsgtype);
        }

        public static string SendAmtSms(string mobno, string cnm, string amount, string billno, string passdefmsgtype, string firm, string session)
        {
            string text = GetText(passdefmsgtype, "SMS Amount", firm, cnm);
            return Send(mobno, text == null ? null : text.Replace("{Amount}", amount).Replace("{BillNo}", billno), null, passdefmsgtype);
        }

        public static string SendAmtAdminSms(string cnm, string mobno, string billno, string amount, string passdefmsgtype, string firm, string session)
        {
            string text = GetText(passdefmsgtype, "SMS Admin Amount", firm, cnm);
            return Send(mobno, text == null ? null : text.Replace("{Amount}", amount).Replace("{BillNo}", billno), null, passdefmsgtype);
        }

        public static string SendCPSms(TextBox txtCName, TextBox txtMobileNo, string passdefmsgtype, string firm, string session)
        {
            return Send(txtMobileNo.Text.Trim(), GetText(passdefmsgtype, "SMS Customer Profile", firm, txtCName.Text.Trim()), null, passdefmsgtype);
        }

        public static string SendCPointSms(string cnm, string ccustcard, string ctotalpoint, string mobno, string passdefmsgtype, string firm, string session)
        {
            string text = GetText(passdefmsgtype, "SMS Total Point", firm, cnm);
            return Send(mobno, text == null ? null : text.Replace("{MemberCard}", ccustcard).Replace("{TotalPoint}", ctotalpoint), null, passdefmsgtype);
        }

        /// <summary>
        /// Sends the coupon image with the given text, or the "SMS Coupon" template when the text is empty.
        /// </summary>
        public static string SendCouponSms(string mobno, string cnm, string msg, string filepath, string filetype, string passdefmsgtype, string firm, string session)
        {
            string text = String.IsNullOrEmpty(msg) ? GetText(passdefmsgtype, "SMS Coupon", firm, cnm) : msg;
            return Send(mobno, text ?? "", filepath, passdefmsgtype);
        }

        /// <summary>
        /// Sends the exported bill (or coupon) PDF.
        /// </summary>
        public static string SendSaleBillSms(string filepath, string mobno, string passdefmsgtype, string firm, string session)
        {
            return Send(mobno, GetText(passdefmsgtype, "SMS Sale Bill", firm, "") ?? "", filepath, passdefmsgtype);
        }

        private static string GetText(string passdefmsgtype, string smstype, string firm, string cnm)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", smstype);
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                string smstext = cmd.Parameters["@SMSText"].Value.ToString();
                if (String.IsNullOrEmpty(smstext))
                    return null;
                return smstext.Replace("{CustomerName}", !string.IsNullOrEmpty(cnm) ? cnm : "Customer").Replace("{Firm}", firm);
            }
            catch (Exception ex)
            {
                string serr = ex.ToString();
                return null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Opens the chat for the number in WhatsApp Web with the text filled in, attaches the
        /// file when one is given, and presses send. Nothing is sent without a number, or without
        /// a template unless a file is sent.
        /// </summary>
        private static string Send(string mobno, string text, string filepath, string passdefmsgtype)
        {
            try
            {
                if (String.IsNullOrEmpty(mobno) || (text == null && String.IsNullOrEmpty(filepath)))
                    return "SMS SEND";
                ChromeOptions options = new ChromeOptions();
                options.AddArgument(@"user-data-dir=C:\JALNOREX\WhatsApp");
                using (IWebDriver driver = new ChromeDriver(options))
                {
                    driver.Navigate().GoToUrl("https://web.whatsapp.com/send?phone=" + mobno + "&text=" + HttpUtility.UrlEncode(text ?? ""));
                    WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(60));
                    if (!String.IsNullOrEmpty(filepath))
                    {
                        wait.Until(d => d.FindElement(By.CssSelector("span[data-icon='clip'], span[data-icon='plus']"))).Click();
                        driver.FindElement(By.CssSelector("input[type='file']")).SendKeys(filepath);
                    }
                    wait.Until(d => d.FindElement(By.CssSelector("span[data-icon='send']"))).Click();
                    // Gives the page time to hand the message over before the browser closes.
                    Thread.Sleep(5000);
                    driver.Quit();
                }
                return "SMS SEND";
            }
            catch (Exception ex)
            {
                string serr = ex.ToString();
                return "SMS SEND";
            }
        }
    }
}
