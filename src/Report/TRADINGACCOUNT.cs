using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the trading account for a period (TRADINGACCFORM.DATA).</summary>
    public class TRADINGACCOUNT : ReportLauncher
    {
        DateTimePicker dateFROM, dateTO;

        public TRADINGACCOUNT()
        {
            Text = "TRADING ACCOUNT";
            // The trading account takes only a period. Both dates go as dd/MM/yyyy text.
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            TRADINGACCFORM f = new TRADINGACCFORM();
            f.DATA(dateFROM.Text, dateTO.Text, firm, session);
            f.Show();
        }
    }
}
