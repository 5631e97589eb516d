using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the transfer issue register (TRANSFERISSUEDETAIL).</summary>
    public class TRANSFERISSUEREPORT : ReportLauncher
    {
        ComboBox cmbLoc;
        DateTimePicker dateFROM, dateTO;

        public TRANSFERISSUEREPORT()
        {
            Text = "TRANSFER ISSUE REPORT";
            cmbLoc = LocationList();
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            TRANSFERISSUEDETAIL f = new TRANSFERISSUEDETAIL();
            // The location goes as trimmed text, with session before firm.
            f.DATA(cmbLoc.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
            f.Show();
        }
    }
}
