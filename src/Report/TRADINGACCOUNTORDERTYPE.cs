using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the trading account of one order type (TRADINGACCFORM.DATAOTYPE).</summary>
    public class TRADINGACCOUNTORDERTYPE : ReportLauncher
    {
        ComboBox cmbOType;
        DateTimePicker dateFROM, dateTO;

        public TRADINGACCOUNTORDERTYPE()
        {
            Text = "TRADING ACCOUNT ORDER TYPE";
            // The order type query names neither @Firm nor @Session, so every row is listed. The
            // first is preselected.
            cmbOType = Lookup("Order Type", "select Order_Type from AUTO_ORDERTYPE", true);
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            TRADINGACCFORM f = new TRADINGACCFORM();
            // The order type goes to the report as the control itself.
            f.DATAOTYPE(cmbOType, dateFROM.Text, dateTO.Text, firm, session);
            f.Show();
        }
    }
}
