/*
 * Gathers a POS, a date range and a hold type, and opens HoldModifyForm with them on OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the held-order modifications report (HoldModifyForm).</summary>
    public class HoldModifiedReport : ReportLauncher
    {
        ComboBox cmbPOS, cmbHoldType;
        DateTimePicker dateFROM, dateTO;

        public HoldModifiedReport()
        {
            Text = "HOLD MODIFIED REPORT";
            cmbPOS = POSList();
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
            // This is a fixed list with "C" preselected. "All" is passed as text inside the combo
            // box like the other codes.
            cmbHoldType = Choice("Type", "C", "P", "D", "All");
        }

        protected override void OpenReport()
        {
            HoldModifyForm f = new HoldModifyForm();
            f.DPData(dateFROM.Text, dateTO.Text, cmbPOS, cmbHoldType, session, firm);
            f.Show();
        }
    }
}
