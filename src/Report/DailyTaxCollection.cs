/*
 * Opens the tax collection viewer for a single day or for a period, depending on whether the
 * Report choice reads exactly Daily.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the tax collection report for one day (TaxCollectionDailyForm) or a period (TaxCollectionPDForm).</summary>
    public class DailyTaxCollection : ReportLauncher
    {
        ComboBox cmbPOS, cmbMode;
        DateTimePicker dateFROM, dateTO;

        public DailyTaxCollection()
        {
            Text = "TAX COLLECTION";
            cmbPOS = POSList();
            cmbMode = Choice("Report", "Daily", "Periodically");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            // Unlike the cash/credit launcher, both branches receive both dates, the trimmed
            // counter text, session and firm in the same order. Only the viewer class changes with
            // the choice.
            if (cmbMode.Text == "Daily")
            {
                TaxCollectionDailyForm f = new TaxCollectionDailyForm();
                f.TXTDATA(cmbPOS.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
                f.Show();
            }
            else
            {
                TaxCollectionPDForm f = new TaxCollectionPDForm();
                f.TXTDATA(cmbPOS.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
                f.Show();
            }
        }
    }
}
