/*
 * Gathers a location and a purchase reference number, and opens PurchaseEntryForm for that voucher
 * on OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Prints a saved purchase entry voucher (PurchaseEntryForm).</summary>
    public class PurchaseEntryReport : ReportLauncher
    {
        ComboBox cmbLoc;
        public ComboBox cmbRefNo;

        public PurchaseEntryReport()
        {
            Text = "PURCHASE ENTRY REPORT";
            cmbLoc = LocationList();
            // References are narrowed to the firm and session read on Load. The box stays
            // editable, so a number can be typed or set through PassValue3.
            cmbRefNo = Lookup("Reference No", "select distinct Reference_No from APOS_PurchaseEntry where Firm=@Firm and Session=@Session");
        }

        public void PassValue3(string id, string nm)
        {
            cmbRefNo.Text = id;
        }

        protected override void OpenReport()
        {
            PurchaseEntryForm f = new PurchaseEntryForm();
            f.LRData(cmbLoc.Text.Trim(), cmbRefNo.Text.Trim(), session, firm);
            f.Show();
        }
    }
}
