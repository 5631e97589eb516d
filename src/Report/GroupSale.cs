/*
 * Gathers a POS, a from/to item group range, a Daily or Periodically mode and dates, and hands
 * them to GroupSaleForm on OK.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the sale by item group report (GroupSaleForm).</summary>
    public class GroupSale : ReportLauncher
    {
        ComboBox cmbPOS, cmbFGroup, cmbTGroup, cmbType;
        DateTimePicker dateFROM, dateTO;

        public GroupSale()
        {
            Text = "GROUP SALE REPORT";
            cmbPOS = POSList();
            // Both group rows run the same firm-filtered query on Load. Distinct lists each group
            // code once.
            cmbFGroup = Lookup("From Group", "select distinct GroupCode from APOS_Group_Master where Firm=@Firm");
            cmbTGroup = Lookup("To Group", "select distinct GroupCode from APOS_Group_Master where Firm=@Firm");
            cmbType = Choice("Report", "Daily", "Periodically");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            GroupSaleForm f = new GroupSaleForm();
            // The POS and group boxes are passed as controls, not text, so the form reads what
            // they hold at call time.
            f.GETDATA(cmbPOS, cmbFGroup, cmbTGroup, dateFROM.Text, dateTO.Text, cmbType.Text, session, firm);
            f.Show();
        }
    }
}
