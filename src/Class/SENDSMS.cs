/*
 * Sends a customer the firm's default SMS. SendSms takes the active "SMS Default" template for the
 * firm from CALLSMSTEXT and replaces {CustomerName} and {Firm}. It then gets the gateway URL
 * template from CALLSMSAPI, inserts the mobile number and URL-encoded text, and calls that URL
 * with an HTTP GET.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Net;
using System.Web;

namespace POS.Class
{
    public class SENDSMS
    {
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        private static SqlCommand cmd;
        public static string url = "";
        public static string smsg = "";
        public static string smstext = "";
        /// <summary>
        /// Returns "SMS SEND" whenever no exception occurs, including when the send is skipped, and
        /// "SMS NOT SEND" if any database or HTTP step throws.
        /// </summary>
        public static string SendSms(string cnm, string mobno, string passdefmsgtype, string firm, string session)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Default");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                // The connection is opened only for each procedure call and closed again before
                // the output parameter is read.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                smstext = cmd.Parameters["@SMSText"].Value.ToString();
                // Sending needs both a template and a mobile number; a database NULL template
                // reads as an empty string, so nothing is sent.
                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(mobno))
                {
                    // An empty or null customer name becomes "Customer".
                    smstext = smstext.Replace("{CustomerName}", !string.IsNullOrEmpty(cnm) ? cnm : "Customer").Replace("{Firm}", firm);
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Default");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();
                    // @MobileNo and @Message are plain text markers in the URL template, not SQL
                    // parameters, and only the message is URL-encoded.
                    url = url.Replace("@MobileNo", mobno).Replace("@Message", HttpUtility.UrlEncode(smstext));
                    ServicePointManager.Expect100Continue = true;
                    // This setting is process-wide, so later web requests in the application are
                    // also limited to TLS 1.2.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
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
                // Returns "SMS NOT SEND" when the send failed.
                return "SMS NOT SEND";
            }
        }

        /// <summary>
        /// Works the same way as SENDIM's check: it returns true only if a stream to a fixed public
        /// web address opens, and false on any exception.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            try
            {
                using (var client = new System.Net.WebClient())
                {
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
