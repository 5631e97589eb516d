/*
 * Builds an SMS from a stored template and sends it as an HTTP GET to a configured gateway. Send
 * serves SendSms here and SENDSMSAMTADMIN alike: it reads the template through CALLSMSTEXT, fills
 * its placeholders, reads the gateway URL through CALLSMSAPI, inserts the number and encoded text,
 * and requests that URL. Its connection, command, url and smstext are static fields that each call
 * overwrites, so after a call they hold that call's values.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Net;
using System.Web;

namespace POS.Class
{
    public class SENDSMSAMT
    {
        /// <summary>
        /// Replaced by a new connection on every Send; the finally block closes whichever one is
        /// current.
        /// </summary>
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        private static SqlCommand cmd;
        public static string url = "";
        public static string smstext = "";
        /// <summary>
        /// Sends the bill amount SMS to the customer. Template from sp CALLSMSTEXT and gateway URL from sp CALLSMSAPI, both for
        /// "SMS Amount"; like SENDSMS it reports "SMS SEND" even when the send fails.
        /// </summary>
        public static string SendSms(string mobno, string cnm, string amount, string billno, string passdefmsgtype, string firm, string session)
        {
            return Send("SMS Amount", mobno, cnm, amount, billno, passdefmsgtype, firm);
        }

        internal static string Send(string smstype, string mobno, string cnm, string amount, string billno, string passdefmsgtype, string firm)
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
                con.Close();
                // A NULL output comes back as DBNull, whose ToString is empty, so the check below
                // treats it as no template.
                smstext = cmd.Parameters["@SMSText"].Value.ToString();
                // With no template or no number, no gateway call is made and the result is the
                // same string.
                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(mobno))
                {
                    // E.g. "Dear {CustomerName}, bill {BillNo}: {Amount}" with an empty name,
                    // billno "B7" and amount "250" becomes "Dear Customer, bill B7: 250".
                    smstext = smstext.Replace("{CustomerName}", !string.IsNullOrEmpty(cnm) ? cnm : "Customer").Replace("{Amount}", amount).Replace("{BillNo}", billno).Replace("{Firm}", firm);
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", smstype);
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();
                    // Only the message is URL-encoded, so its spaces become +; the number is
                    // inserted as passed.
                    url = url.Replace("@MobileNo", mobno).Replace("@Message", HttpUtility.UrlEncode(smstext));
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // GetResponse throws WebException for an error status, which ends in the
                    // catch.
                    var httpRequest = (HttpWebResponse)WebRequest.Create(url).GetResponse();
                    Stream dataStream = httpRequest.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    string responseFromServer = reader.ReadToEnd();
                    httpRequest.Close();
                    dataStream.Close();
                    reader.Close();
                }
                return "SMS SEND";
            }
            catch (Exception ex)
            {
                string serr = ex.ToString();
                return "SMS SEND";
            }
            finally
            {
                // Also runs after a failure between Open and Close; closing an already closed
                // connection does nothing.
                con.Close();
            }
        }
    }
}
