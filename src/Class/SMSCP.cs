/*
 * Sends the customer profile SMS by the same two-step path as SENDSMSAMT, with its own static
 * connection, command, url and smstext that each call overwrites. It reads the name and number
 * straight from the caller's text boxes, trimmed, and its template takes only the {CustomerName}
 * and {Firm} placeholders.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace POS.Class
{
    public class SMSCP
    {
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        private static SqlCommand cmd;
        public static string url = "";
        public static string smstext = "";
        /// <summary>
        /// Sends the greeting SMS to a customer saved in Customer Profile. Template from sp CALLSMSTEXT and gateway URL from sp CALLSMSAPI, both for
        /// "SMS Customer Profile"; like SENDSMS it reports "SMS SEND" even when the send fails.
        /// </summary>
        public static string SendSms(TextBox txtCName, TextBox txtMobileNo, string passdefmsgtype, string firm, string session)
        {
            // Reading TextBox.Text ties this call to the thread that owns those boxes.
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Customer Profile");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // DBNull from a NULL output parameter turns into an empty string here.
                smstext = cmd.Parameters["@SMSText"].Value.ToString();
                // A number of only spaces trims to empty and skips the gateway call.
                if (!String.IsNullOrEmpty(smstext) && !String.IsNullOrEmpty(txtMobileNo.Text.Trim()))
                {
                    // A blank or all-space name becomes "Customer"; e.g. "Hi {CustomerName} from
                    // {Firm}" with name "  " and firm "F1" gives "Hi Customer from F1".
                    smstext = smstext.Replace("{CustomerName}", !string.IsNullOrEmpty(txtCName.Text.Trim()) ? txtCName.Text.Trim() : "Customer").Replace("{Firm}", firm);
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Customer Profile");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    // con was closed after the template query, so opening it again here is valid.
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();
                    // The number is trimmed but not encoded; the message is URL-encoded, so "a&b"
                    // is sent as "a%26b".
                    url = url.Replace("@MobileNo", txtMobileNo.Text.Trim()).Replace("@Message", HttpUtility.UrlEncode(smstext));
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // An unreachable gateway or an error status throws here and skips the rest of
                    // the block.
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
                // Runs on both returns; Close on a closed connection does nothing.
                con.Close();
            }
        }
    }
}
