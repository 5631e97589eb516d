/*
 * Sends a customer an SMS with their loyalty point total. SendSms reads the firm's active "SMS
 * Total Point" template from stored procedure CALLSMSTEXT and fills in its placeholders. It then
 * reads the gateway URL template from CALLSMSAPI, inserts the mobile number and the URL-encoded
 * message, and issues an HTTP GET to that URL. Both procedures return their text through output
 * parameters.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Net;
using System.Web;

namespace POS.Class
{
    public class SENDCPOINTSMS
    {
        static SqlConnection con = new SqlConnection();
        static DataLAccess dlac = new DataLAccess();
        private static SqlCommand cmd;
        public static string url = "";
        public static string smsg = "";
        public static string smstext = "";
        public static string SendSms(string cnm, string ccustcard, string ctotalpoint, string mobno, string passdefmsgtype, string firm, string session)
        {
            try
            {
                dlac.CreateConnection();
                con = new SqlConnection(dlac.SqlCon.ConnectionString);
                cmd = new SqlCommand("CALLSMSTEXT", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                cmd.Parameters.AddWithValue("@SMSType", "SMS Total Point");
                cmd.Parameters.AddWithValue("@SMSStatus", "Active");
                cmd.Parameters.AddWithValue("@SMSFirm", firm);
                cmd.Parameters.Add("@SMSText", SqlDbType.VarChar, 520);
                cmd.Parameters["@SMSText"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                // A database NULL output becomes an empty string here, which skips sending while
                // the method still returns "SMS SEND".
                smstext = cmd.Parameters["@SMSText"].Value.ToString();
                if (!String.IsNullOrEmpty(smstext))
                {
                    // An empty customer name becomes "Customer"; the card number, point total and
                    // firm replace {MemberCard}, {TotalPoint} and {Firm}.
                    smstext = smstext.Replace("{CustomerName}", !string.IsNullOrEmpty(cnm) ? cnm : "Customer").Replace("{MemberCard}", ccustcard).Replace("{TotalPoint}", ctotalpoint).Replace("{Firm}", firm);
                    cmd = new SqlCommand("CALLSMSAPI", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@MessageType", passdefmsgtype);
                    cmd.Parameters.AddWithValue("@APIType", "SMS Total Point");
                    cmd.Parameters.AddWithValue("@IsEnabled", "1");
                    cmd.Parameters.Add("@SMSAPI", SqlDbType.VarChar, 1050);
                    cmd.Parameters["@SMSAPI"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    url = cmd.Parameters["@SMSAPI"].Value.ToString();
                    // @MobileNo and @Message are plain text markers in the URL template. Only the
                    // message is URL-encoded; the mobile number goes in as given.
                    url = url.Replace("@MobileNo", mobno).Replace("@Message", HttpUtility.UrlEncode(smstext));
                    ServicePointManager.Expect100Continue = true;
                    // These ServicePointManager settings are process-wide, so later web requests
                    // from the application also use TLS 1.2.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // A non-success HTTP status makes GetResponse throw, which the catch turns
                    // into "SMS NOT SEND". The body read afterwards does not change the result.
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
                // Reports "SMS NOT SEND" on failure; the error text is not returned.
                return "SMS NOT SEND";
            }
        }
    }
}
