/*
 * Gathers a POS, an order type, dates and an item code range, and hands the combo boxes themselves
 * to OrderTypeItemSaleForm on OK. The item boxes are public, and PassValue and PassValue1 set
 * their text, so codes can be placed in them from outside the dialog.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the item sale by order type (OrderTypeItemSaleForm).</summary>
    public class OrderTypeWiseItemSale : ReportLauncher
    {
        ComboBox cmbPOS, cmbOType;
        public ComboBox cmbFICode, cmbTICode;
        DateTimePicker dateFROM, dateTO;

        public OrderTypeWiseItemSale()
        {
            Text = "ORDER TYPE ITEM SALE";
            cmbPOS = POSList();
            cmbOType = Lookup("Order Type", "select Order_Type from AUTO_ORDERTYPE", true);
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
            cmbFICode = Lookup("From Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            cmbTICode = Lookup("To Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
        }

        public void PassValue(string id, string nm)
        {
            cmbFICode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbTICode.Text = id;
        }

        protected override void OpenReport()
        {
            OrderTypeItemSaleForm f = new OrderTypeItemSaleForm();
            // The dates go as dd/MM/yyyy text. The POS, item and order-type boxes go whole, so the
            // form reads their current contents.
            f.OTDATA(cmbPOS, dateFROM.Text, dateTO.Text, cmbFICode, cmbTICode, cmbOType, session, firm);
            f.Show();
        }
    }
}
