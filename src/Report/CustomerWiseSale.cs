/*
 * Collects a counter, a customer code range and a date range, and opens CustomerWiseSaleForm. Both
 * customer boxes are public so callers can fill them: From through PassValue and To through
 * PassValue1.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the item sale by customer (CustomerWiseSaleForm).</summary>
    public class CustomerWiseSale : ReportLauncher
    {
        ComboBox cmbPOS;
        public ComboBox txtFCust, txtTCust;
        DateTimePicker dateFROM, dateTO;

        public CustomerWiseSale()
        {
            Text = "CUSTOMER WISE SALE";
            cmbPOS = POSList();
            txtFCust = Lookup("From Customer", "select Cust_Code from APOS_Customer");
            txtTCust = Lookup("To Customer", "select Cust_Code from APOS_Customer");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        public void PassValue(string id, string nm)
        {
            txtFCust.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            txtTCust.Text = id;
        }

        protected override void OpenReport()
        {
            CustomerWiseSaleForm f = new CustomerWiseSaleForm();
            // Every value goes over as text, with counter and customer codes trimmed, whereas
            // several launchers here pass the counter selector itself. The dates keep the pickers'
            // displayed format.
            f.Data(cmbPOS.Text.Trim(), txtFCust.Text.Trim(), txtTCust.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
            f.Show();
        }
    }
}
