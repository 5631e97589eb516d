/*
 * Report menu clicks each build a new report form and pass it, with a permission menu string, to
 * OpenReportForm. That method checks the user level and, for other users, the APOS_UserPermission
 * table through the class's shared con, da and dsUP fields. It then hands the chosen form to
 * ShowReportForm, which shows it owned by this Login form only when IsFormAlreadyOpen finds no
 * open form of that type.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        #region Report menu items that had no handler
        /// <summary>
        /// The form is constructed before any permission check, so a refused click still creates an
        /// instance. The second argument must match the Menu_Name stored in APOS_UserPermission for
        /// the lookup to find a row.
        /// </summary>
        private void stockLedgerToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new StockLedger(), "SLR-Stock Ledger Report"); }
        private void quantityOnHandToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new QuantityonHand(), "QOHR-Quantity On Hand Report"); }
        private void stockStatusOnDateToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new StockStatusOnDate(), "SSODR-Stock Status On Date Report"); }
        private void stockStatusOnSaleRateOnDateToolStripMenuItem_Click(object sender, EventArgs e) { OpenReportForm(new StockStatusSaleRate(), "SSSR-Stock Status Sale Report"); }
        private void stockRegisterToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new StockRegister(), "SRR-Stock Register Report"); }
        private void stockItemCheckListToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new StockItemCheckList(), "SICR-Stock Item Check Report"); }
        private void receiptIssueSummaryToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new ReceiptIssueSummary(), "RISR-Receipt Issue Summary Report"); }
        private void customerLedgerToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new CustomerLedger(), "CLR-Cust Ledger Report"); }
        private void customerWiseSaleReportToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new CustomerWiseSale(), "CWSR-Customer Wise Sale Report"); }
        private void customerGroupCategoryReportToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new CustomerGC(), "CGCR-Customer GC Report"); }
        private void gSTOutputToolStripMenuItem_Click(object sender, EventArgs e) { OpenReportForm(new VATSATOUTPUT(), "GO-GST Output"); }
        private void gSTInwardReportToolStripMenuItem_Click(object sender, EventArgs e) { OpenReportForm(new GSTINPUTREPORT(), "GI-GST Inward Report"); }
        private void gSTR3BToolStripMenuItem_Click(object sender, EventArgs e) { OpenReportForm(new GSTR3B(), "GSTR3B-GSTR3B Report"); }
        private void tradingAccountToolStripMenuItem_Click(object sender, EventArgs e) { OpenReportForm(new TRADINGACCOUNT(), "TAR-Trading Account Report"); }
        private void dbManagementToolStripMenuItem1_Click(object sender, EventArgs e) { OpenReportForm(new DayBookMngt(), "DB-Day Book Transaction"); }

        /// <summary>
        /// The gate of the other report handlers: "T" and "Admin" open the form, other users need
        /// an active APOS_UserPermission row for the menu, else AdminLogin is asked.
        /// </summary>
        private void OpenReportForm(Form F, string menu)
        {
            // This is an exact, case-sensitive string comparison, and these two levels skip the
            // database query entirely.
            if (userlevel == "T" || userlevel == "Admin")
            {
                ShowReportForm(F);
                return;
            }
            // Parameters keep the user id and menu string out of the SQL text; only the first
            // returned row is read below.
            string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
            da = new SqlDataAdapter(query, con);
            da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
            da.SelectCommand.Parameters.AddWithValue("@Menu_Name", menu);
            dsUP = new DataSet();
            da.Fill(dsUP, "APOS_UserPermission");
            // When no permission row exists for this user and menu, nothing is opened and no
            // message is shown.
            if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
            {
                // Active is compared as text, so only "Y" grants access; a database null becomes
                // an empty string and goes to the admin prompt like any other value.
                string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                // menuname is a shared field, so it keeps the last looked-up menu after this call
                // returns.
                menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                if (userPermActive == "Y")
                {
                    ShowReportForm(F);
                }
                else
                {
                    AdminLogin A = new AdminLogin();
                    // The delegate passes the current user's id, level, password text and menu
                    // name into the AdminLogin instance before it is shown.
                    delPassData4 d = new delPassData4(A.ULCode);
                    d(uid, userlevel, passtext, menuname);
                    // Other open forms are closed and KEYNONE runs before the admin prompt
                    // appears; the requested report form F is not shown on this path.
                    closeAllActiveForm();
                    KEYNONE();
                    ShowReportForm(A);
                }
            }
        }

        private void ShowReportForm(Form F)
        {
            // The check is by form type, not instance, so a second click for the same report opens
            // no duplicate window.
            if (IsFormAlreadyOpen(F.GetType()) == null)
            {
                // Setting Owner keeps the report above Login and minimises and closes it together
                // with Login.
                F.Owner = this;
                F.Show();
            }
            else
            {
                F.BringToFront();
                F.Focus();
            }
        }
        #endregion
    }
}
