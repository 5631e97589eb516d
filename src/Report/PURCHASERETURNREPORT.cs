/*
 * Gathers a stock location and a date range, and opens PURCHASERETURNFORM with them, plus session
 * and firm, on OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the purchase return / debit note report (PURCHASERETURNFORM).</summary>
    public class PURCHASERETURNREPORT : ReportLauncher
    {
        ComboBox cmbLoc;
        DateTimePicker dateFROM, dateTO;

        public PURCHASERETURNREPORT()
        {
            Text = "PURCHASE RETURN REPORT";
            // Lists every location of the firm. The first one returned is preselected once Load
            // has run.
            cmbLoc = LocationList();
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            PURCHASERETURNFORM f = new PURCHASERETURNFORM();
            f.DATA(cmbLoc.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
            f.Show();
        }
    }
}
