/*
 * Finds every item whose code lies in the chosen range for the selected counter and firm, and
 * opens one label print window per item with that row's rate and MRP. The two public code boxes
 * can be typed in or filled by callers through PassValue1 and PassValue2; both ignore their name
 * argument.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Prints one barcode label (layout L) for each item of a code range.</summary>
    public class BARCODEPRINTFORM : ReportLauncher
    {
        ComboBox cmbPOS;
        public ComboBox txtFCODE, txtTCODE;

        public BARCODEPRINTFORM()
        {
            Text = "BARCODE PRINT";
            cmbPOS = POSList();
            txtFCODE = Lookup("From Code", "select Item_Code from APOS_Item_Master where Firm=@Firm");
            txtTCODE = Lookup("To Code", "select Item_Code from APOS_Item_Master where Firm=@Firm");
        }

        public void PassValue1(string id, string nm)
        {
            txtFCODE.Text = id;
        }

        public void PassValue2(string id, string nm)
        {
            txtTCODE.Text = id;
        }

        /// <summary>
        /// BETWEEN includes both end codes, and a From code above the To code returns no rows, so
        /// no window opens. Each window gets quantity 1, layout L, an empty label and BBD set to N.
        /// </summary>
        protected override void OpenReport()
        {
            SqlDataAdapter da = new SqlDataAdapter("select Item_Code,Rate,MRP from APOS_Item_Master where Item_Code between @FCode and @TCode and POS_Code=@POS_Code and Firm=@Firm", con);
            da.SelectCommand.Parameters.AddWithValue("@FCode", txtFCODE.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@TCode", txtTCODE.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            DataTable dt = new DataTable();
            da.Fill(dt);
            foreach (DataRow r in dt.Rows)
            {
                Print_Barcodes f = new Print_Barcodes();
                f.CQData(cmbPOS, r["Item_Code"].ToString(), 1, firm, "L", r["MRP"].ToString(), r["Rate"].ToString(), "", "N");
                f.Show();
            }
        }
    }
}
