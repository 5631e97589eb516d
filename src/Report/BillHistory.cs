/*
 * Gathers a counter, a date range and an item code range, then opens BillHistoryForm with them
 * plus session and firm. The counter and item selectors are passed as the ComboBox objects
 * themselves, while the dates are passed as the pickers' displayed text.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the item billing history (BillHistoryForm).</summary>
    public class BillHistory : ReportLauncher
    {
        ComboBox cmbPOS, cmbFCode, cmbTCode;
        DateTimePicker dateFROM, dateTO;

        public BillHistory()
        {
            Text = "BILL HISTORY";
            cmbPOS = POSList();
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
            cmbFCode = Lookup("From Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            cmbTCode = Lookup("To Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
        }

        protected override void OpenReport()
        {
            BillHistoryForm f = new BillHistoryForm();
            f.DATA(cmbPOS, dateFROM.Text, dateTO.Text, cmbFCode, cmbTCode, session, firm);
            f.Show();
        }
    }
}
