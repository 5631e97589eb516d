namespace POS.Class
{
    public class SENDSMSAMTADMIN
    {
        /// <summary>
        /// Sends the bill amount SMS to the admin number: SENDSMSAMT's flow with the "SMS Admin Amount" template and gateway.
        /// </summary>
        public static string SendSms(string cnm, string mobno, string billno, string amount, string passdefmsgtype, string firm, string session)
        {
            return SENDSMSAMT.Send("SMS Admin Amount", mobno, cnm, amount, billno, passdefmsgtype, firm);
        }
    }
}
