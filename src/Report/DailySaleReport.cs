/*
 * Picks the day or the period sale viewer from the Report choice. It passes counter, both dates,
 * the WOC/WC customer choice, session, firm and the GSTIN filter.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the sale report for one day (SaleReportForm) or a period (SaleReportFormPD).</summary>
    public class DailySaleReport : ReportLauncher
    {
        ComboBox cmbPOS, cmbMode, cmbCust, cmbGST;
        DateTimePicker dateFROM, dateTO;

        public DailySaleReport()
        {
            Text = "SALE REPORT";
            cmbPOS = POSList();
            cmbMode = Choice("Report", "Daily", "Periodically");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
            cmbCust = Choice("Customer", "WOC", "WC");
            cmbGST = Choice("GSTIN", "ALL", "GST", "NON GST");
        }

        protected override void OpenReport()
        {
            // Both branches send the same arguments in the same order; only the viewer type
            // differs. Exactly Daily opens SaleReportForm, and anything else opens
            // SaleReportFormPD.
            if (cmbMode.Text == "Daily")
            {
                SaleReportForm f = new SaleReportForm();
                f.PDData(dateFROM.Text, cmbPOS.Text.Trim(), dateTO.Text, cmbCust.Text, session, firm, cmbGST.Text);
                f.Show();
            }
            else
            {
                SaleReportFormPD f = new SaleReportFormPD();
                f.PDData(dateFROM.Text, cmbPOS.Text.Trim(), dateTO.Text, cmbCust.Text, session, firm, cmbGST.Text);
                f.Show();
            }
        }
    }
}
