/*
 * Fills four dashboard totals (sales, sales return, purchase and purchase return) from the
 * DASHBOARD stored procedure. It uses a session, firm and date parsed out of the form caption, and
 * it also runs the one-time startup when the loading progress bar finishes. Both paths first ask
 * ATTRIBUTESRECORD whether an attribute is active for this machine and firm. They share the form's
 * con, cmd, da and ds fields, so each step reassigns them and closes con after executing. Startup
 * clears menu shortcuts, toggles a purchase-cost menu item and opens the CurrentDate MDI child
 * with the user level; RELOGINCURRDATE repeats only that last step.
 */
#region "Library Import"
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Management;
using System.Resources;
using System.Linq.Expressions;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

#endregion

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        #region "Dastboard Data Fetch"
        /// <summary>
        /// Parses session, firm and date from the caption (Text), then fills the four toolstrip
        /// labels only when the "Show Todays Collection" attribute is active; otherwise the labels
        /// are blanked. Errors are shown in a message box and not rethrown.
        /// </summary>
        public void COMPANYTRANSACTIONDATA()
        {
            try
            {
                // The session is the first digits-dash-digits run after "--". If "--" is absent,
                // IndexOf gives -1 and the +1 starts the search at 0, so the whole caption is
                // scanned. For example "...--12-13..." yields "12-13", and no match leaves session
                // empty.
                Regex regSession = new Regex(@"(\d+)[-](\d+)");
                Match SessionValue = regSession.Match(Text.Substring(Text.IndexOf("--") + 1));
                session = SessionValue.Value;

                // Firm is the text between "->" and the next "-@-", trimmed, so a caption
                // containing "-> Main Store -@-" gives "Main Store". No match leaves firm empty.
                string strRegex = @"->(.*?)-@-";
                Match SQMatch = Regex.Match(Text, strRegex);
                firm = SQMatch.Groups[1].Value.Trim();

                // Date is the first run of three slash-separated digit groups anywhere in the
                // caption. It goes through Convert.ToDateTime under the current culture, so an
                // empty match throws FormatException there, which the general catch reports.
                Regex reg = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match DateValue = reg.Match(Text);
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Show Todays Collection");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                // At least one row is required, and only the first row's Active value is read; it
                // must stringify exactly as "True" to show totals.
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    if(ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString().Equals("True"))
                    {
                        #region "Sales"
                        // Each block builds a fresh command so parameters from the previous block
                        // do not carry over. The action code and status strings are passed to the
                        // procedure, which returns its total through the float output @Sum_value.
                        cmd = new SqlCommand("DASHBOARD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "1");
                        cmd.Parameters.AddWithValue("@BAStatus", "Cancelled");
                        cmd.Parameters.AddWithValue("@BSStatus", "Refund");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(DateValue.Value));
                        cmd.Parameters.Add("@Sum_value", SqlDbType.Float);
                        cmd.Parameters["@Sum_value"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        tsLBSale.Text = Convert.ToDouble(cmd.Parameters["@Sum_value"].Value).ToString("0.00");
                        #endregion

                        #region "Sales Return"
                        cmd = new SqlCommand("DASHBOARD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "3");
                        cmd.Parameters.AddWithValue("@BAStatus", "Cancelled");
                        cmd.Parameters.AddWithValue("@BSStatus", "Refund");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(DateValue.Value));
                        cmd.Parameters.Add("@Sum_value", SqlDbType.Float);
                        cmd.Parameters["@Sum_value"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        tsLBSReturn.Text = Convert.ToDouble(cmd.Parameters["@Sum_value"].Value).ToString("0.00");
                        #endregion

                        #region "Purchase"
                        cmd = new SqlCommand("DASHBOARD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The purchase blocks send only @BAStatus, with no @BSStatus.
                        cmd.Parameters.AddWithValue("@Action", "5");
                        cmd.Parameters.AddWithValue("@BAStatus", "Cancelled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(DateValue.Value));
                        cmd.Parameters.Add("@Sum_value", SqlDbType.Float);
                        cmd.Parameters["@Sum_value"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        tsLBPurchase.Text = Convert.ToDouble(cmd.Parameters["@Sum_value"].Value).ToString("0.00");
                        #endregion

                        #region "Purchase Return"
                        cmd = new SqlCommand("DASHBOARD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "8");
                        cmd.Parameters.AddWithValue("@BAStatus", "Canceled");
                        cmd.Parameters.AddWithValue("@Session", session);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.AddWithValue("@Date", Convert.ToDateTime(DateValue.Value));
                        cmd.Parameters.Add("@Sum_value", SqlDbType.Float);
                        cmd.Parameters["@Sum_value"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        tsLBPReturn.Text = Convert.ToDouble(cmd.Parameters["@Sum_value"].Value).ToString("0.00");
                        #endregion
                    }
                    else
                    {
                        // An inactive attribute blanks all four labels rather than showing zeros.
                        tsLBSale.Text = "";
                        tsLBSReturn.Text = "";
                        tsLBPurchase.Text = "";
                        tsLBPReturn.Text = "";
                    }
                }
                else
                {
                        // No matching attribute row is treated the same as inactive.
                        tsLBSale.Text = "";
                        tsLBSReturn.Text = "";
                        tsLBPurchase.Text = "";
                        tsLBPReturn.Text = "";
                }
            }
            catch (SqlException ex)
            {
                // SqlException is caught before the general handler; both only show the message.
                MessageBox.Show(ex.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Closing in finally covers exceptions thrown between Open and Close; calling
                // Close on an already closed SqlConnection does not throw.
                con.Close();
            }
        }
        #endregion

        #region "Key Assign"
        /// <summary>
        /// Removes the shortcut keys from these menu items so their key combinations no longer
        /// trigger them through the menu. It is called from the startup step in timer1_Tick.
        /// </summary>
        private void KEYASSIGN()
        {
            createPOSToolStripMenuItem.ShortcutKeys = Keys.None;
            createSeriesToolStripMenuItem.ShortcutKeys = Keys.None;
            createGroupToolStripMenuItem.ShortcutKeys = Keys.None;
            createCategoryToolStripMenuItem.ShortcutKeys = Keys.None;
            createItemToolStripMenuItem.ShortcutKeys = Keys.None;
            createUOMToolStripMenuItem.ShortcutKeys = Keys.None;
            saleDashboardToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            saleReturnToolStripMenuItem.ShortcutKeys = Keys.None;
            billModifyToolStripMenuItem.ShortcutKeys = Keys.None;
            billOperationToolStripMenuItem4.ShortcutKeys = Keys.None;
            billRefundToolStripMenuItem2.ShortcutKeys = Keys.None;
            billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
            goodsPurchaseEntryToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsPurchaseOrderToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
            goodsReturnToolStripMenuItem1.ShortcutKeys = Keys.None;
            goodsPhysicalStockToolStripMenuItem1.ShortcutKeys = Keys.None;
            transferInternalToolStripMenuItem3.ShortcutKeys = Keys.None;
            transferReceiptToolStripMenuItem1.ShortcutKeys = Keys.None;
            transferIssueToolStripMenuItem2.ShortcutKeys = Keys.None;
            createCustomerToolStripMenuItem1.ShortcutKeys = Keys.None;
            reprintBillToolStripMenuItem.ShortcutKeys = Keys.None;
        }
        #endregion

        #region "Form Loading"
        /// <summary>
        /// Advances pBar2 by one per tick. The startup work runs on the tick that brings the value
        /// to 55, which then resets it to 0 and disables timer1 so the work is not repeated.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (pBar2.value < 55)
            {
                pBar2.value += 1;
                if (pBar2.value == 55)
                {
                    pBar2.value = 0;
                    timer1.Enabled = false;
                    MainMenuStrip.Enabled = false;
                    toolStrip1.Enabled = false;
                    // Only the MdiClient can take the color. For other controls the as-cast yields
                    // null, and the resulting NullReferenceException is swallowed by the empty
                    // catch.
                    foreach (Control c in this.Controls)
                        try
                        {
                            (c as MdiClient).BackColor = Color.GhostWhite;
                        }
                        catch { }
                    KEYASSIGN();
                    cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    da = new SqlDataAdapter(cmd);
                    da.SelectCommand.Parameters.AddWithValue("@Attributes", "Purchase Entry on Different Cost");
                    da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                    // This lookup passes c_name as the firm, not the firm parsed from the caption.
                    da.SelectCommand.Parameters.AddWithValue("@Firm", c_name);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_Attributes");
                    if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                    {
                        // Active is kept as a string, and a missing row counts as "False".
                        actPEODC = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                    }
                    else
                        actPEODC = "False";
                    // The menu item is hidden only for exactly "False"; any other Active value
                    // shows it.
                    if (actPEODC == "False")
                        qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = false;
                    else
                        qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = true;
                    panel2.Visible = false;
                    CurrentDate currentdate = new CurrentDate();
                    // The user level reaches the new CurrentDate form through the delegate before
                    // the form is shown.
                    delULEVEL cDATE = new delULEVEL(currentdate.SLVLDATA);
                    cDATE(userlevel);
                    // A null result is treated as no CurrentDate form being open, so the new
                    // instance becomes an MDI child of this form.
                    if (IsFormAlreadyOpen(typeof(CurrentDate)) == null)
                    {
                        currentdate.MdiParent = this;
                        currentdate.Show();
                    }
                    else
                    {
                        currentdate.BringToFront();
                        currentdate.Focus();
                    }
                }
                // These two steps run on every tick below 55, not only on the final one.
                timer3.Stop();
                panel6.Visible = false;
            }
            else
                timer1.Enabled = false;
        }
        #endregion

        #region "Re-Login CurrentDate"
        /// <summary>
        /// Repeats only the CurrentDate step of startup, without the progress bar, the attribute
        /// lookup or the shortcut clearing.
        /// </summary>
        public void RELOGINCURRDATE()
        {
            CurrentDate currentdate = new CurrentDate();
            delULEVEL cDATE = new delULEVEL(currentdate.SLVLDATA);
            cDATE(userlevel);
            if (IsFormAlreadyOpen(typeof(CurrentDate)) == null)
            {
                currentdate.MdiParent = this;
                currentdate.Show();
            }
            else
            {
                currentdate.BringToFront();
                currentdate.Focus();
            }
        }
        #endregion
    }
}
