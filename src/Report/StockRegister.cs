using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the stock register (StockRegisterForm).</summary>
    public class StockRegister : ReportLauncher
    {
        ComboBox cmbPOS;
        public ComboBox cmbfrmCode, cmbtoCode;

        /// <summary>
        /// This filter has no date field. The report receives the POS and both item controls
        /// themselves, not their text.
        /// </summary>
        public StockRegister()
        {
            Text = "STOCK REGISTER";
            cmbPOS = POSList();
            cmbfrmCode = Lookup("From Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            cmbtoCode = Lookup("To Item", "select Item_Code from APOS_Item_Master where Firm=@Firm");
        }

        /// <summary>
        /// Item lookup callbacks: PassValue sets the from code and PassValue1 sets the to code.
        /// </summary>
        public void PassValue(string id, string nm)
        {
            cmbfrmCode.Text = id;
        }

        public void PassValue1(string id, string nm)
        {
            cmbtoCode.Text = id;
        }

        protected override void OpenReport()
        {
            StockRegisterForm f = new StockRegisterForm();
            f.FIDATA(cmbPOS, cmbfrmCode, cmbtoCode);
            f.Show();
        }
    }
}
