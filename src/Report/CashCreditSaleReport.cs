/*
 * Chooses the single-day or the period cash/credit sale viewer from the Report selector. It passes
 * counter, dates, session, firm and the Bill/Date type.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the cash/credit sale report for one day (CashSaleForm) or a period (CashSaleFormPD).</summary>
    public class CashCreditSaleReport : ReportLauncher
    {
        ComboBox cmbPOS, cmbMode, cmbType;
        DateTimePicker dateFROM, dateTO;

        public CashCreditSaleReport()
        {
            Text = "CASH/CREDIT SALE REPORT";
            cmbPOS = POSList();
            cmbMode = Choice("Report", "Daily", "Periodically");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
            cmbType = Choice("Type", "Bill", "Date");
        }

        protected override void OpenReport()
        {
            // Only the exact text Daily selects the day viewer, and that viewer gets the From date
            // alone. Periodically, or any other text typed into the box, opens the period viewer
            // with both dates.
            if (cmbMode.Text == "Daily")
            {
                CashSaleForm f = new CashSaleForm();
                f.DPData(dateFROM.Text, cmbPOS.Text.Trim(), session, firm, cmbType.Text);
                f.Show();
            }
            else
            {
                CashSaleFormPD f = new CashSaleFormPD();
                f.DPData(dateFROM.Text, cmbPOS.Text.Trim(), dateTO.Text, session, firm, cmbType.Text);
                f.Show();
            }
        }
    }
}
