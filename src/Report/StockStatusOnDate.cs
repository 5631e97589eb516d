using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the stock status at purchase rate on a date (StockStatusForm).</summary>
    public class StockStatusOnDate : ReportLauncher
    {
        /// <summary>
        /// These are protected so StockStatus can reuse this filter.
        /// </summary>
        protected ComboBox cmbLoc, cmbReport;
        public ComboBox cmbFrmCode, cmbtoCode;
        protected DateTimePicker dateON;

        public StockStatusOnDate()
        {
            Text = "STOCK STATUS ON DATE";
            cmbLoc = LocationList();
            cmbReport = Choice("Report On", "Item Code", "Item Category", "Item Group", "Item Supplier", "Item Manufacturer");
            cmbFrmCode = Lookup("From", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            cmbtoCode = Lookup("To", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            dateON = Date("Date");
        }

        /// <summary>
        /// Numbering differs from the other launchers here: PassValue1 sets the from code and
        /// PassValue2 the to code.
        /// </summary>
        public void PassValue1(string id, string nm)
        {
            cmbFrmCode.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            cmbtoCode.Text = id;
        }

        protected override void OpenReport()
        {
            StockStatusForm f = new StockStatusForm();
            // Codes and location go as trimmed text, the Report On box as the control. Firm is
            // passed before session.
            f.FTData(cmbFrmCode.Text.Trim(), cmbtoCode.Text.Trim(), cmbLoc.Text.Trim(), dateON.Text, cmbReport, firm, session);
            f.Show();
        }
    }
}
