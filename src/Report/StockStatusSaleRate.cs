using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the stock status at sale rate on a date (StockStatusonSaleRate).</summary>
    public class StockStatusSaleRate : ReportLauncher
    {
        ComboBox cmbLoc, cmbPOS, cmbReport;
        public ComboBox cmbFrmCode, cmbtoCode;
        DateTimePicker dateON;

        public StockStatusSaleRate()
        {
            Text = "STOCK STATUS ON SALE RATE";
            cmbPOS = POSList();
            cmbLoc = LocationList();
            // The report receives this box itself and reads the chosen entry from it.
            cmbReport = Choice("Report On", "Item Code", "Item Category", "Item Group", "Item Supplier", "Item Manufacturer");
            cmbFrmCode = Lookup("From", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            cmbtoCode = Lookup("To", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            dateON = Date("Date");
        }

        public void PassValue1(string id, string nm)
        {
            cmbFrmCode.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            cmbtoCode.Text = id;
        }

        protected override void OpenReport()
        {
            StockStatusonSaleRate f = new StockStatusonSaleRate();
            // Argument order here is session then firm, the reverse of StockStatusForm.FTData.
            f.FTData(cmbFrmCode.Text.Trim(), cmbtoCode.Text.Trim(), cmbLoc.Text.Trim(), cmbPOS, dateON.Text, cmbReport, session, firm);
            f.Show();
        }
    }
}
