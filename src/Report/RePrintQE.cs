/*
 * Gathers a POS, an order date, an order number and A4 or A5 paper, and opens ReOrderForm with
 * them on OK. Session only narrows the order number list and is not passed to the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Reprints a saved order or estimate (ReOrderForm), A4 or A5.</summary>
    public class RePrintQE : ReportLauncher
    {
        ComboBox cmbPOS, cmbOrder, cmbType;
        DateTimePicker dateORDER;

        public RePrintQE()
        {
            Text = "REPRINT ORDER";
            cmbPOS = POSList();
            dateORDER = Date("Order Date");
            cmbOrder = Lookup("Order No", "select Order_No from APOS_OrderPrint where Firm=@Firm and Session=@Session");
            // A DropDownList starting at A4, so ReOrderForm receives either "A4" or "A5".
            cmbType = Choice("Paper", "A4", "A5");
        }

        protected override void OpenReport()
        {
            ReOrderForm f = new ReOrderForm();
            f.ORDERNO(cmbOrder, dateORDER.Text, cmbPOS, cmbType.Text, firm);
            f.Show();
        }
    }
}
