/*
 * Gathers a POS, a GSTR-2 section, a date range and the firm's default location, and opens
 * GSTPURCHASE with them when OK is pressed; list contents and date defaults are filled by
 * ReportLauncher on Load.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>Opens the GST input (GSTR-2) sections of GSTPURCHASE.</summary>
    public class GSTINPUTREPORT : ReportLauncher
    {
        ComboBox cmbPOS, cmbType;
        DateTimePicker dateFROM, dateTO;

        public GSTINPUTREPORT()
        {
            Text = "GST INPUT REPORT";
            cmbPOS = POSList();
            cmbType = Choice("Section", "B2B", "B2BUR", "CDNR", "HSN");
            dateFROM = Date("From Date");
            dateTO = Date("To Date");
        }

        protected override void OpenReport()
        {
            GSTPURCHASE f = new GSTPURCHASE();
            f.DATA(dateFROM.Text, dateTO.Text, cmbType.Text, session, firm, cmbPOS.Text.Trim(), DefaultLocation());
            f.Show();
        }

        string DefaultLocation()
        {
            // Runs at OK time, after Load has set firm. Returns the first Location flagged
            // Default_Set for the firm, or an empty string when no row matches. Fill opens the
            // closed shared connection and closes it again afterwards.
            SqlDataAdapter da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm", con);
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }
    }
}
