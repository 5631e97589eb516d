using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the GST summary by rate (VSFORM), the "VAT &amp; SAT OUTPUT" menu item.</summary>
    public class VATSATOUTPUT : ReportLauncher
    {
        ComboBox cmbPOS;
        DateTimePicker dateFROM, dateTO;

        public VATSATOUTPUT()
        {
            Text = "VAT & SAT OUTPUT";
            cmbPOS = POSList();
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            VSFORM f = new VSFORM();
            f.DATA(cmbPOS, dateFROM.Text, dateTO.Text, session, firm);
            f.Show();
        }
    }
}
