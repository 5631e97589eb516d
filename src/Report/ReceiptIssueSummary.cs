/*
 * Gathers a location, an Item Wise or Group Wise choice, an item code range and dates. On OK it
 * hands the location and item boxes themselves, with the date texts, to ReceiptIssueSummaryForm.
 * PassValue and PassValue1 set the From and To code boxes.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the receipt/issue summary (ReceiptIssueSummaryForm), item or group wise.</summary>
    public class ReceiptIssueSummary : ReportLauncher
    {
        ComboBox cmbLoc, cmbReport;
        public ComboBox cmbfrmItem, cmbtoItem;
        DateTimePicker dateFROM, dateTO;

        public ReceiptIssueSummary()
        {
            Text = "RECEIPT ISSUE SUMMARY";
            cmbLoc = LocationList();
            cmbReport = Choice("Report On", "Item Wise", "Group Wise");
            cmbfrmItem = Lookup("From Code", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            cmbtoItem = Lookup("To Code", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        public void PassValue(string id, string nm)
        {
            cmbfrmItem.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtoItem.Text = id;
        }

        protected override void OpenReport()
        {
            ReceiptIssueSummaryForm f = new ReceiptIssueSummaryForm();
            // Arguments are positional. firm fills both the fourth and the seventh slot, and the
            // report choice goes last as its text.
            f.GETDATA(cmbLoc, cmbfrmItem, cmbtoItem, firm, dateFROM.Text, dateTO.Text, firm, cmbReport.Text);
            f.Show();
        }
    }
}
