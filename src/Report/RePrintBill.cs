/*
 * Reprints a bill. The user picks a POS, a bill date and a bill number. On OK the code looks up
 * the POS's bill type, reads a path and a QR setting from an ini file, and opens ReprintBillReport
 * with them and the selection boxes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Reprints a saved bill in its POS's bill layout (ReprintBillReport).</summary>
    public class RePrintBill : ReportLauncher
    {
        ComboBox cmbPOS, cmbBill;
        DateTimePicker dateBILL;
        string ucode = "";

        public RePrintBill()
        {
            Text = "REPRINT BILL";
            cmbPOS = POSList();
            dateBILL = Date("Bill Date");
            cmbBill = Lookup("Bill No", "select Bill_No from APOS_BillPrint where Firm=@Firm and Session=@Session");
        }

        /// <summary>Takes the signed-in user's code from Login (delPassData6).</summary>
        public void UCode(string text)
        {
            ucode = text;
        }

        protected override void OpenReport()
        {
            string btype = "";
            // Reads Bill_Type for the chosen POS and firm. When no row matches, btype stays empty
            // and is passed on empty.
            SqlDataAdapter da = new SqlDataAdapter("select Bill_Type from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm", con);
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                btype = dt.Rows[0]["Bill_Type"].ToString();
            }
            // GETBILLNO receives the values read under AJB/PATH and AJB/SHOWDEFQR as strings. The
            // empty-string arguments are passed positionally as given.
            POS.Class.IniFile ini = new POS.Class.IniFile("C:\\JALNOREX\\AJB.ini");
            ReprintBillReport f = new ReprintBillReport();
            f.GETBILLNO(cmbPOS, cmbBill, dateBILL.Text, "", "", "", "", "", "", btype, "", ini.IniReadValue("AJB", "PATH"), ini.IniReadValue("AJB", "SHOWDEFQR"), session, firm, "");
            f.Show();
        }
    }
}
