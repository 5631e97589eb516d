using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the stock item check list (StockItemCheckListForm).</summary>
    public class StockItemCheckList : ReportLauncher
    {
        ComboBox cmbLoc;
        public ComboBox cmbfrmCode, cmbtoCode;
        DateTimePicker dateON;

        public StockItemCheckList()
        {
            Text = "STOCK ITEM CHECK LIST";
            cmbLoc = LocationList();
            // The from and to item lists are both filled from the firm's item codes. PassValue and
            // PassValue1 set them from the item lookup.
            cmbfrmCode = Lookup("From Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            cmbtoCode = Lookup("To Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            dateON = Date("Date");
        }

        public void PassValue(string id, string nm)
        {
            cmbfrmCode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtoCode.Text = id;
        }

        protected override void OpenReport()
        {
            StockItemCheckListForm f = new StockItemCheckListForm();
            // The date goes as dd/MM/yyyy text, and the location goes as the control itself.
            f.GETDATA(cmbfrmCode, cmbtoCode, dateON.Text, firm, cmbLoc);
            f.Show();
        }
    }
}
