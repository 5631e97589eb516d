/*
 * Offers three report kinds for one item group and sends them to two viewers. Group Wise Period
 * goes to GroupWisePDForm. Daily and Periodically both go to GroupSellForm, which receives the
 * chosen kind as text along with the counter selector itself.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the item sale of one group: GroupSellForm (daily/period) or GroupWisePDForm.</summary>
    public class DailyGroupWiseItemReport : ReportLauncher
    {
        ComboBox cmbPOS, cmbGroup, cmbType;
        DateTimePicker dateFROM, dateTO;

        public DailyGroupWiseItemReport()
        {
            Text = "GROUP WISE ITEM REPORT";
            cmbPOS = POSList();
            cmbGroup = Lookup("Group", "select distinct GroupCode from APOS_Group_Master where Firm=@Firm");
            cmbType = Choice("Report", "Daily", "Periodically", "Group Wise Period");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            // The return stops GroupSellForm from opening as well. Any text other than Group Wise
            // Period, typed values included, reaches GroupSellForm.
            if (cmbType.Text == "Group Wise Period")
            {
                GroupWisePDForm g = new GroupWisePDForm();
                g.GroupData(cmbPOS.Text.Trim(), dateFROM.Text, dateTO.Text, cmbGroup.Text.Trim(), session, firm);
                g.Show();
                return;
            }
            GroupSellForm f = new GroupSellForm();
            f.GRPDATA(cmbPOS, cmbGroup.Text.Trim(), dateFROM.Text, dateTO.Text, cmbType.Text, session, firm);
            f.Show();
        }
    }
}
