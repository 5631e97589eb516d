/*
 * Gathers a location, a register type and a date range, then opens one of three register forms.
 * Each form gets the same trimmed location, date texts, session and firm.
 */
using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the purchase entry, purchase return or demand order register.</summary>
    public class PurchaseRegister : ReportLauncher
    {
        ComboBox cmbLoc, cmbReport;
        DateTimePicker dateFROM, dateTO;

        public PurchaseRegister()
        {
            Text = "PURCHASE REGISTER";
            cmbLoc = LocationList();
            cmbReport = Choice("Register", "Purchase Entry", "Purchase Return", "Demand Order");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            // The register is picked by the exact DropDownList text. "Purchase Entry" and
            // "Purchase Return" have their own forms. Anything else opens DMORegForm, and since
            // the list holds only three entries, that can only be "Demand Order".
            if (cmbReport.Text == "Purchase Entry")
            {
                PurEntryRegForm f = new PurEntryRegForm();
                f.TXTDATA(cmbLoc.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
                f.Show();
            }
            else if (cmbReport.Text == "Purchase Return")
            {
                PurRegReturnForm f = new PurRegReturnForm();
                f.TXTDATA(cmbLoc.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
                f.Show();
            }
            else
            {
                DMORegForm f = new DMORegForm();
                f.TXTDATA(cmbLoc.Text.Trim(), dateFROM.Text, dateTO.Text, session, firm);
                f.Show();
            }
        }
    }
}
