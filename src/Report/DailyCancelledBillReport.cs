/*
 * Collects a counter and a date range and opens the cancelled bills viewer with them plus session
 * and firm. The arguments go in this order: From date, counter, To date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the cancelled bills report (DCancelledBillFormPD).</summary>
    public class DailyCancelledBillReport : ReportLauncher
    {
        ComboBox cmbPOS;
        DateTimePicker dateFROM, dateTO;

        public DailyCancelledBillReport()
        {
            Text = "CANCELLED BILL REPORT";
            cmbPOS = POSList();
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            DCancelledBillFormPD f = new DCancelledBillFormPD();
            f.DPData(dateFROM.Text, cmbPOS.Text.Trim(), dateTO.Text, session, firm);
            f.Show();
        }
    }
}
