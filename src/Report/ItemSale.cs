/*
 * Gathers a POS, a Daily or Periodically mode, dates and an item code range, then opens one of two
 * summary forms with identical arguments. The item boxes are public, and PassValue and PassValue1
 * write a given code into the From and To box, so a code can be set from outside the dialog as
 * well as picked or typed.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the item sale summary for one day (ItemSummaryForm) or a period (ItemSummaryPDForm).</summary>
    public class ItemSale : ReportLauncher
    {
        ComboBox cmbPOS, cmbMode;
        public ComboBox cmbFICode, cmbTICode;
        DateTimePicker dateFROM, dateTO;

        public ItemSale()
        {
            Text = "ITEM SALE";
            cmbPOS = POSList();
            cmbMode = Choice("Report", "Daily", "Periodically");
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
            // Only the exact text "Daily" opens ItemSummaryForm. cmbMode is a DropDownList holding
            // Daily and Periodically, so every other case is Periodically and goes to
            // ItemSummaryPDForm.
            if (cmbMode.Text == "Daily")
            {
                ItemSummaryForm f = new ItemSummaryForm();
                f.SummaryData(cmbPOS.Text.Trim(), dateFROM.Text, dateTO.Text, cmbFICode.Text.Trim(), cmbTICode.Text.Trim(), session, firm);
                f.Show();
            }
            else
            {
                ItemSummaryPDForm f = new ItemSummaryPDForm();
                f.SummaryData(cmbPOS.Text.Trim(), dateFROM.Text, dateTO.Text, cmbFICode.Text.Trim(), cmbTICode.Text.Trim(), session, firm);
                f.Show();
            }
        }
    }
}
