/*
 * Gathers a location, a supplier code range and dates, and opens PurSupplierWiseForm with them on
 * OK. The supplier boxes are public, and PassValue1 and PassValue2 set them, so codes can be
 * filled in from outside.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the purchase by supplier report (PurSupplierWiseForm).</summary>
    public class PurchaseSupplier : ReportLauncher
    {
        ComboBox cmbLoc;
        public ComboBox txtFSCode, txtTSCode;
        DateTimePicker dateFROM, dateTO;

        public PurchaseSupplier()
        {
            Text = "PURCHASE SUPPLIER WISE";
            cmbLoc = LocationList();
            // The query has no @Firm, so Lookup adds no parameter and lists every supplier row.
            txtFSCode = Lookup("From Supplier", "select Supplier_Code from APOS_Supplier_Master");
            txtTSCode = Lookup("To Supplier", "select Supplier_Code from APOS_Supplier_Master");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        public void PassValue1(string id, string nm)
        {
            txtFSCode.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtTSCode.Text = id;
        }

        protected override void OpenReport()
        {
            PurSupplierWiseForm f = new PurSupplierWiseForm();
            f.PSW_DATA(cmbLoc.Text.Trim(), txtFSCode.Text.Trim(), txtTSCode.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
            f.Show();
        }
    }
}
