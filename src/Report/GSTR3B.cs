/*
 * Gathers a POS, a GSTR-3B section and a date range, and passes them with session and firm to
 * GSTR3BFORM on OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the GSTR-3B sections of GSTR3BFORM.</summary>
    public class GSTR3B : ReportLauncher
    {
        ComboBox cmbPOS, cmbType;
        DateTimePicker dateFROM, dateTO;

        public GSTR3B()
        {
            Text = "GSTR-3B";
            cmbPOS = POSList();
            cmbType = Choice("Section", "OS", "IE", "OSIS");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            GSTR3BFORM f = new GSTR3BFORM();
            // The section goes as its Choice text, so the form gets exactly "OS", "IE" or "OSIS".
            // The POS code is trimmed because its list is editable.
            f.DATA(dateFROM.Text, dateTO.Text, cmbType.Text, session, firm, cmbPOS.Text.Trim());
            f.Show();
        }
    }
}
