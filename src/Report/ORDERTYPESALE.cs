/*
 * Gathers a POS, an order type, a DETAILED or SUMMARY choice and dates, and opens
 * ORDERTYPESALEFORM with them on OK.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the order-type sale, detailed or summary (ORDERTYPESALEFORM).</summary>
    public class ORDERTYPESALE : ReportLauncher
    {
        ComboBox cmbPOS, cmbOType, cmbReport;
        DateTimePicker dateFROM, dateTO;

        public ORDERTYPESALE()
        {
            Text = "ORDER TYPE SALE";
            cmbPOS = POSList();
            // The order-type query has no @Firm, so Lookup adds no parameter. true preselects the
            // first type returned.
            cmbOType = Lookup("Order Type", "select Order_Type from AUTO_ORDERTYPE", true);
            cmbReport = Choice("Report", "DETAILED", "SUMMARY");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            ORDERTYPESALEFORM f = new ORDERTYPESALEFORM();
            f.DATAOTYPE(cmbReport.Text, cmbPOS, cmbOType, dateFROM.Text, dateTO.Text, session, firm);
            f.Show();
        }
    }
}
