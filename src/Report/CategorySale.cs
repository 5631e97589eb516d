/*
 * Collects counter, category range, date range and paper size, and opens CategorySaleForm with
 * them plus session and firm. CategoryWiseSaleReport inherits all of this unchanged. The counter
 * and category selectors are handed over as controls; the dates and paper choice go as text.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the sale by category report (CategorySaleForm), A4 or thermal.</summary>
    public class CategorySale : ReportLauncher
    {
        ComboBox cmbPOS, cmbFCat, cmbTCat, cmbType;
        DateTimePicker dateFROM, dateTO;

        public CategorySale()
        {
            Text = "CATEGORY SALE REPORT";
            cmbPOS = POSList();
            cmbFCat = Lookup("From Category", "select Item_Description from APOS_Item_Category_Master where Firm=@Firm");
            cmbTCat = Lookup("To Category", "select Item_Description from APOS_Item_Category_Master where Firm=@Firm");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
            cmbType = Choice("Paper", "A4", "Thermal");
        }

        protected override void OpenReport()
        {
            CategorySaleForm f = new CategorySaleForm();
            f.GETDATA(cmbPOS, cmbFCat, cmbTCat, dateFROM.Text, dateTO.Text, cmbType.Text, session, firm);
            f.Show();
        }
    }
}
