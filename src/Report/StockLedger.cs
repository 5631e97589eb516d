using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the stock ledger (StockLedgerForm).</summary>
    public class StockLedger : ReportLauncher
    {
        ComboBox cmbFrmItem, cmbToItem;
        DateTimePicker dateFROM, dateTO;

        public StockLedger()
        {
            Text = "STOCK LEDGER";
            // The ledger covers a range of item codes over a period, with no POS or location
            // filter.
            cmbFrmItem = Lookup("From Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            cmbToItem = Lookup("To Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            StockLedgerForm f = new StockLedgerForm();
            f.GETDATA(cmbFrmItem, cmbToItem, dateFROM.Text, dateTO.Text, firm);
            f.Show();
        }
    }
}
