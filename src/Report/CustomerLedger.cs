/*
 * Takes one customer, a counter and a date range and opens CustomerLedgerForm. The customer list
 * is queried from all customers with no firm filter. A caller can also set the code through
 * PassValue, which drops its name argument.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the customer ledger (CustomerLedgerForm).</summary>
    public class CustomerLedger : ReportLauncher
    {
        ComboBox cmbPOS;
        public ComboBox txtCustCode;
        DateTimePicker dateFROM, dateTO;

        public CustomerLedger()
        {
            Text = "CUSTOMER LEDGER";
            cmbPOS = POSList();
            txtCustCode = Lookup("Customer", "select Cust_Code from APOS_Customer");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        public void PassValue(string id, string nm)
        {
            txtCustCode.Text = id;
        }

        protected override void OpenReport()
        {
            CustomerLedgerForm f = new CustomerLedgerForm();
            f.Data(cmbPOS, dateFROM.Text, dateTO.Text, txtCustCode.Text.Trim(), session, firm);
            f.Show();
        }
    }
}
