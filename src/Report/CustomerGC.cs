/*
 * Lets the user choose between the CRF and CPR customer reports and opens CustomerReportForm with
 * that code, firm and session.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the customer information (CRF) or points (CPR) report of CustomerReportForm.</summary>
    public class CustomerGC : ReportLauncher
    {
        ComboBox cmbReport;
        public ComboBox cmbCustomer = new ComboBox(), cmbToCust = new ComboBox();

        public CustomerGC()
        {
            Text = "CUSTOMER REPORT";
            cmbReport = Choice("Report", "CRF", "CPR");
        }

        public void PassValue(string id, string nm)
        {
            cmbCustomer.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbToCust.Text = id;
        }

        /// <summary>
        /// The report code is sent as the selector's text: CRF or CPR, unless the user typed
        /// something else into the box.
        /// </summary>
        protected override void OpenReport()
        {
            CustomerReportForm f = new CustomerReportForm();
            f.CRFDATA(cmbReport.Text, firm, session);
            f.Show();
        }
    }
}
