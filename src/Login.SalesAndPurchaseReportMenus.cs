/*
 * Menu click handlers on the Login form open sales, stock, purchase and back-office report
 * windows, each owned by this form. Most handlers are gated. The user levels "T" and "Admin" open
 * the window at once. Any other user needs a row in APOS_UserPermission for uid and the handler's
 * fixed menu name: Active "Y" opens the window, any other value hands uid, userlevel, passtext and
 * the stored menu name to AdminLogin, and no row does nothing. Four handlers open their window
 * with no check at all. The gated handlers share and overwrite the da, dsUP and menuname fields on
 * every lookup, and all use IsFormAlreadyOpen to decide between showing a new window and the
 * bring-to-front branch.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using POS.Properties;
using System.Management;
using Microsoft.VisualBasic.Devices;
using System.Web;
using Newtonsoft.Json;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        #region Sales Reports
        /// <summary>
        /// Gated opener for RePrintBill under the menu name "BP-Bill Reprint". Unlike the other
        /// gated handlers in this file, both of its granting branches first push passtext into the
        /// new form through a delPassData6 delegate bound to F.UCode, so the form holds that value
        /// before Show runs.
        /// </summary>
        private void reprintBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The exact strings "T" and "Admin" skip the permission table entirely. C# string
            // equality is ordinal and case-sensitive, so a level stored as "admin" or "t" falls
            // through to the database lookup like any other user.
            if (userlevel == "T" || userlevel == "Admin")
            {
                RePrintBill F = new RePrintBill();
                // The delegate is bound to the instance method F.UCode, so calling d(passtext) is
                // the same as calling F.UCode(passtext) on this particular RePrintBill object and
                // no other.
                delPassData6 d = new delPassData6(F.UCode);
                d(passtext);
                // IsFormAlreadyOpen is given the window type, and the code reads a null result as
                // "no RePrintBill is open yet". Only in that case is the new instance made an
                // owned window and shown.
                if (IsFormAlreadyOpen(typeof(RePrintBill)) == null)
                {
                    // Setting Owner makes the report an owned window of Login, so Windows Forms
                    // keeps it above its owner and minimizes or closes it together with the owner.
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                // Returning here keeps privileged users from ever reaching the permission lookup
                // below.
                return;
            }
            else
            {
                // The permission row is looked up by user and menu. Both values travel as
                // SqlParameters, so the menu name is matched as data and is never spliced into the
                // SQL text.
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                // da and dsUP are Login fields shared by every gated handler in this file. Each
                // lookup replaces whatever adapter and DataSet the previous click left behind.
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "BP-Bill Reprint");
                dsUP = new DataSet();
                // Fill opens con if it is closed and returns it to its earlier state afterwards.
                // There is no try/catch around it, so a connection or query error propagates out
                // of the click handler.
                da.Fill(dsUP, "APOS_UserPermission");
                // With zero rows the if is skipped and the method simply ends. A user with no
                // "BP-Bill Reprint" row therefore sees no window and no message.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // Only the first row is read, so any duplicate rows for the same user and menu
                    // are ignored. A DBNull Active becomes an empty string through ToString and so
                    // takes the denied path.
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // menuname is a shared field and is only overwritten when a row exists. It
                    // holds the stored Menu_Name so the denied branch can pass it on.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Access is granted only for an exact "Y". For example, an Active value of
                    // "N", "y" or "" always leads to the AdminLogin branch.
                    if (userPermActive == "Y")
                    {
                        RePrintBill F = new RePrintBill();
                        // This is the same delegate hand-off as in the privileged branch, so a
                        // permitted user's RePrintBill receives passtext in the same way.
                        delPassData6 d = new delPassData6(F.UCode);
                        d(passtext);
                        if (IsFormAlreadyOpen(typeof(RePrintBill)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        // Denied path. A new AdminLogin is created for the current identity and
                        // the menu that was refused.
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // This call runs F.ULCode with four values. menuname here is the value
                        // just read from the row above, not one left over from an earlier click.
                        d(uid, userlevel, passtext, menuname);
                        // closeAllActiveForm and then KEYNONE run while this AdminLogin has not
                        // yet been shown.
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Ungated opener. RePrintQE is shown to any user without consulting userlevel or
        /// APOS_UserPermission.
        /// </summary>
        private void reprintOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A fresh RePrintQE is constructed on every click, before IsFormAlreadyOpen is asked
            // whether one already exists.
            RePrintQE F = new RePrintQE();
            if (IsFormAlreadyOpen(typeof(RePrintQE)) == null)
            {
                F.Owner = this;
                F.Show();
            }
            else
            {
                F.BringToFront();
                F.Focus();
            }
        }

        /// <summary>
        /// Ungated opener. BarCodePrinting opens for any user level, with no permission lookup.
        /// </summary>
        private void printBarCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BarCodePrinting F = new BarCodePrinting();
            if (IsFormAlreadyOpen(typeof(BarCodePrinting)) == null)
            {
                F.Owner = this;
                F.Show();
            }
            else
            {
                F.BringToFront();
                F.Focus();
            }
        }

        /// <summary>
        /// Gated opener for PENDINGQE under the menu name "PO-Pending Order". A non-privileged
        /// click has three outcomes: the window opens, control passes to AdminLogin, or nothing
        /// happens when no row exists.
        /// </summary>
        private void pendingOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The privileged branch below and the "Y" branch further down open the window in the
            // same way; they differ only in how access was decided.
            if (userlevel == "T" || userlevel == "Admin")
            {
                PENDINGQE F = new PENDINGQE();
                if (IsFormAlreadyOpen(typeof(PENDINGQE)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                // The query text is the same in every gated handler; only the @Menu_Name value
                // changes from one handler to the next.
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The value must equal the stored Menu_Name. If this string is renamed without
                // changing the table rows, every non-privileged user hits the no-row path and the
                // menu silently does nothing.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "PO-Pending Order");
                dsUP = new DataSet();
                // This refills the shared dsUP. The table name "APOS_UserPermission" passed here
                // is the key used to read the result on the next lines.
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // Storing Menu_Name before testing Active means menuname is always set by the
                    // time the denied branch reads it.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if (userPermActive == "Y")
                    {
                        PENDINGQE F = new PENDINGQE();
                        if (IsFormAlreadyOpen(typeof(PENDINGQE)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        // Denied path: the user's details and menuname go to AdminLogin
                        // first, then the other windows are closed and KEYNONE runs, and only then
                        // is the login shown.
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // As with the bill reprint handler, menuname is the refused menu's stored
                        // name, here "PO-Pending Order" for a matching row.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gated opener for DailySaleReport under the menu name "SR-Sale Report".
        /// </summary>
        private void salesReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Worked case: a user at level "Admin" gets the report with no database query; a user
            // at any other level, say "User", costs one round trip to APOS_UserPermission per
            // click.
            if (userlevel == "T" || userlevel == "Admin")
            {
                DailySaleReport F = new DailySaleReport();
                if (IsFormAlreadyOpen(typeof(DailySaleReport)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The lookup compares the whole string, so "SR-Sale Report" here and "SR-Sale
                // Register(Time Wise)", used by the time-wise register handler, are separate rows
                // despite the shared "SR-" prefix.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SR-Sale Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                // Granting one menu grants nothing else. Each handler reads only its own row, so a
                // user can see the sale report and still be refused the sale return report.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    // menuname is read here from the database row, not from the literal above, so
                    // the stored text is what is forwarded.
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if (userPermActive == "Y")
                    {
                        DailySaleReport F = new DailySaleReport();
                        if (IsFormAlreadyOpen(typeof(DailySaleReport)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        // Denied path: the details go to AdminLogin, then other windows are
                        // closed and KEYNONE runs before the login is shown.
                        AdminLogin F = new AdminLogin();
                        // The delegate is bound to the new AdminLogin instance's ULCode, which
                        // receives the values before the window is displayed.
                        delPassData4 d = new delPassData4(F.ULCode);
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Gated opener for CashCreditSaleReport under the menu name "CCSR-Cash Credit Sale
        /// Report".
        /// </summary>
        private void cashCreditSaleReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                CashCreditSaleReport F = new CashCreditSaleReport();
                if (IsFormAlreadyOpen(typeof(CashCreditSaleReport)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                // da is reassigned to a new adapter on the shared connection con. The connection
                // itself is not replaced per click.
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // A user needs a row with this exact name; rows for other menus are never
                // consulted here.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CCSR-Cash Credit Sale Report");
                dsUP = new DataSet();
                // Trace for a user at level "User" with a row (Active "Y", Menu_Name "CCSR-Cash
                // Credit Sale Report"): one row is returned, userPermActive is "Y", and the report
                // opens.
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // The same user with Active "N" instead reaches AdminLogin, which is handed
                    // uid, "User", passtext and "CCSR-Cash Credit Sale Report".
                    if (userPermActive == "Y")
                    {
                        CashCreditSaleReport F = new CashCreditSaleReport();
                        if (IsFormAlreadyOpen(typeof(CashCreditSaleReport)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // The refused menu's name travels with the identity, so AdminLogin gets
                        // the exact row name that denied access.
                        d(uid, userlevel, passtext, menuname);
                        // This runs after the hand-off to F, so the values are already stored in
                        // AdminLogin when the other windows close.
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Gated opener for BillHistory. The permission key is "IBH-Item Bill History Report",
        /// which differs from both the handler and form names; only the table key decides access.
        /// </summary>
        private void itemBillingHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Privileged users never touch dsUP or menuname, so after their click these fields
            // still hold the last non-privileged lookup.
            if (userlevel == "T" || userlevel == "Admin")
            {
                BillHistory F = new BillHistory();
                if (IsFormAlreadyOpen(typeof(BillHistory)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // This text is the only link between this handler and its permission row.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "IBH-Item Bill History Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    // Rows[0] assumes at least one row, which the Count check above guarantees.
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Only "Y" opens the window; every other value, including surrounding spaces,
                    // falls to AdminLogin.
                    if (userPermActive == "Y")
                    {
                        BillHistory F = new BillHistory();
                        if (IsFormAlreadyOpen(typeof(BillHistory)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // AdminLogin gets the same four values as in every other denied path,
                        // differing only in menuname.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Gated opener for SaleReturnReport under the menu name "SRR-Sale Return Report".
        /// </summary>
        private void salesReturnReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                SaleReturnReport F = new SaleReturnReport();
                if (IsFormAlreadyOpen(typeof(SaleReturnReport)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // "SRR-Sale Return Report" and the cancel report's "SRCR-Sale Return Cancel
                // Report" are separate rows, so each return report needs its own grant.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SRR-Sale Return Report");
                dsUP = new DataSet();
                // When no row exists, dsUP still gets an empty table named "APOS_UserPermission",
                // so the indexer on the next line finds the table and Count is 0.
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // userPermActive is local to this branch, but menuname survives the method as
                    // a field.
                    if (userPermActive == "Y")
                    {
                        SaleReturnReport F = new SaleReturnReport();
                        if (IsFormAlreadyOpen(typeof(SaleReturnReport)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // menuname is "SRR-Sale Return Report" here whenever the stored row text
                        // matches the literal exactly.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Gated opener for SaleReturnCancelReport under the menu name "SRCR-Sale Return Cancel
        /// Report".
        /// </summary>
        private void salesReturnCancelReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                SaleReturnCancelReport F = new SaleReturnCancelReport();
                if (IsFormAlreadyOpen(typeof(SaleReturnCancelReport)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Each gated handler hard-codes its own key; nothing ties it to the menu item's
                // visible text.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SRCR-Sale Return Cancel Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // A non-"Y" value here sends the user to AdminLogin rather than showing an
                    // error.
                    if (userPermActive == "Y")
                    {
                        SaleReturnCancelReport F = new SaleReturnCancelReport();
                        if (IsFormAlreadyOpen(typeof(SaleReturnCancelReport)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        // The denied branch creates an AdminLogin even when IsFormAlreadyOpen then
                        // reports one is already open.
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // Values go to ULCode before the windows are closed and before KEYNONE.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gated opener for SalePersonWiseSaleReport under the menu name "SPSR-Sale Person Sale
        /// Report".
        /// </summary>
        private void salePersonWiseSalesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                SalePersonWiseSaleReport F = new SalePersonWiseSaleReport();
                if (IsFormAlreadyOpen(typeof(SalePersonWiseSaleReport)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // This row name is the grant for the sale-person report; the daily sale report
                // uses a separate row.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SPSR-Sale Person Sale Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                // The no-row case leaves menuname unchanged from whatever an earlier lookup
                // stored.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Granting requires both a row and an exact "Y"; a missing row and an inactive
                    // row are handled differently.
                    if (userPermActive == "Y")
                    {
                        SalePersonWiseSaleReport F = new SalePersonWiseSaleReport();
                        if (IsFormAlreadyOpen(typeof(SalePersonWiseSaleReport)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // The four values go to AdminLogin in the same order in every handler:
                        // uid, userlevel, passtext, menuname.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gated opener for DiscountRegister under the menu name "DR-Discount Register".
        /// </summary>
        private void discountRegisterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                DiscountRegister F = new DiscountRegister();
                if (IsFormAlreadyOpen(typeof(DiscountRegister)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The key begins "DR-"; other keys only start with "D" by chance, and exact
                // matching keeps them apart.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "DR-Discount Register");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                // Count > 0 is the only existence test; the Menu_Name returned is not compared
                // against the literal again.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if (userPermActive == "Y")
                    {
                        DiscountRegister F = new DiscountRegister();
                        if (IsFormAlreadyOpen(typeof(DiscountRegister)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // A denied discount register click forwards "DR-Discount Register" as
                        // menuname when the stored text matches.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gated opener for DailyTaxCollection under the menu name "TCR-Tax Collection Report".
        /// </summary>
        private void taxCollectionReportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                DailyTaxCollection F = new DailyTaxCollection();
                if (IsFormAlreadyOpen(typeof(DailyTaxCollection)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // Worked case: for a level "User" with row (Active "N", Menu_Name "TCR-Tax
                // Collection Report"), userPermActive is "N", menuname becomes "TCR-Tax Collection
                // Report", and AdminLogin receives uid, "User", passtext and that name.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "TCR-Tax Collection Report");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Changing this test changes the grant rule only for the tax report; each
                    // handler repeats it.
                    if (userPermActive == "Y")
                    {
                        DailyTaxCollection F = new DailyTaxCollection();
                        if (IsFormAlreadyOpen(typeof(DailyTaxCollection)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // This is the hand-off from the worked case above, performed before
                        // closeAllActiveForm.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gated opener for SalesRegisterTimeWise under the menu name "SR-Sale Register(Time
        /// Wise)".
        /// </summary>
        private void salesRegisterTimeWiseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                SalesRegisterTimeWise F = new SalesRegisterTimeWise();
                if (IsFormAlreadyOpen(typeof(SalesRegisterTimeWise)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // The parentheses and the missing space before them are part of the key and must
                // match the stored row character for character.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "SR-Sale Register(Time Wise)");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // An active row opens only this window; it has no effect on the plain sale
                    // report, whose row is separate.
                    if (userPermActive == "Y")
                    {
                        SalesRegisterTimeWise F = new SalesRegisterTimeWise();
                        if (IsFormAlreadyOpen(typeof(SalesRegisterTimeWise)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // menuname carries "SR-Sale Register(Time Wise)" to AdminLogin for a
                        // matching inactive row.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        #endregion

        #region Back Office Reports
        /// <summary>
        /// Gated opener for CashierCollectionSummary under the menu name "CCS-Cashier Collection
        /// Summary".
        /// </summary>
        private void cashierCollectionSummaryToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                CashierCollectionSummary F = new CashierCollectionSummary();
                if (IsFormAlreadyOpen(typeof(CashierCollectionSummary)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // "CCS-" and "CCSR-" rows are distinct keys, so cashier collection and cash credit
                // reports are granted separately.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "CCS-Cashier Collection Summary");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                // With no row, this back-office report shows nothing, just as the sales reports
                // do.
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    if (userPermActive == "Y")
                    {
                        CashierCollectionSummary F = new CashierCollectionSummary();
                        if (IsFormAlreadyOpen(typeof(CashierCollectionSummary)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // The values handed over here have the same shape as in the sales report
                        // handlers.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Ungated opener. GBCWISESTOCK is shown to every user level with no permission row.
        /// </summary>
        private void groupBrandCategoryWiseStockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GBCWISESTOCK F = new GBCWISESTOCK();
            if (IsFormAlreadyOpen(typeof(GBCWISESTOCK)) == null)
            {
                F.Owner = this;
                F.Show();
            }
            else
            {
                F.BringToFront();
                F.Focus();
            }
        }
        /// <summary>
        /// Gated opener for MonthlyPurchaseReport under the menu name "MPR-Purchase
        /// Report(Monthly)".
        /// </summary>
        private void purchaseReportMonthWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                MonthlyPurchaseReport F = new MonthlyPurchaseReport();
                if (IsFormAlreadyOpen(typeof(MonthlyPurchaseReport)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // This key must match the stored row, parentheses included, for non-privileged
                // users to reach the report.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "MPR-Purchase Report(Monthly)");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // An inactive row routes to AdminLogin, while a missing row shows nothing.
                    if (userPermActive == "Y")
                    {
                        MonthlyPurchaseReport F = new MonthlyPurchaseReport();
                        if (IsFormAlreadyOpen(typeof(MonthlyPurchaseReport)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // AdminLogin receives "MPR-Purchase Report(Monthly)" as menuname when the
                        // row's text matches.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Ungated opener. PURCHASERETURNREPORT opens for any user, while the month-wise debit note
        /// handler below requires a permission row.
        /// </summary>
        private void purchaseReturnDebitNoteReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PURCHASERETURNREPORT F = new PURCHASERETURNREPORT();
            if (IsFormAlreadyOpen(typeof(PURCHASERETURNREPORT)) == null)
            {
                F.Owner = this;
                F.Show();
            }
            else
            {
                F.BringToFront();
                F.Focus();
            }
        }

        /// <summary>
        /// Gated opener for MonthlyDebitNote under the menu name "MDNR-Debit Note Report(Monthly)".
        /// </summary>
        private void purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlevel == "T" || userlevel == "Admin")
            {
                MonthlyDebitNote F = new MonthlyDebitNote();
                if (IsFormAlreadyOpen(typeof(MonthlyDebitNote)) == null)
                {
                    F.Owner = this;
                    F.Show();
                }
                else
                {
                    F.BringToFront();
                    F.Focus();
                }
                return;
            }
            else
            {
                string query = "select Active,Menu_Name from APOS_UserPermission where User_Id=@User_Id and Menu_Name=@Menu_Name";
                da = new SqlDataAdapter(query, con);
                da.SelectCommand.Parameters.AddWithValue("@User_Id", uid);
                // This is the only key checked for the monthly debit note; access to the ungated
                // purchase return report above says nothing about it.
                da.SelectCommand.Parameters.AddWithValue("@Menu_Name", "MDNR-Debit Note Report(Monthly)");
                dsUP = new DataSet();
                da.Fill(dsUP, "APOS_UserPermission");
                if (dsUP.Tables["APOS_UserPermission"].Rows.Count > 0)
                {
                    string userPermActive = dsUP.Tables["APOS_UserPermission"].Rows[0]["Active"].ToString();
                    menuname = dsUP.Tables["APOS_UserPermission"].Rows[0]["Menu_Name"].ToString();
                    // Only "Y" opens MonthlyDebitNote; any other stored value leads to the
                    // AdminLogin hand-off below.
                    if (userPermActive == "Y")
                    {
                        MonthlyDebitNote F = new MonthlyDebitNote();
                        if (IsFormAlreadyOpen(typeof(MonthlyDebitNote)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                    else
                    {
                        AdminLogin F = new AdminLogin();
                        delPassData4 d = new delPassData4(F.ULCode);
                        // The last denied path in this file follows the same order as all the
                        // others: hand-off, closeAllActiveForm, KEYNONE, then show.
                        d(uid, userlevel, passtext, menuname);
                        closeAllActiveForm();
                        KEYNONE();
                        if (IsFormAlreadyOpen(typeof(AdminLogin)) == null)
                        {
                            F.Owner = this;
                            F.Show();
                        }
                        else
                        {
                            F.BringToFront();
                            F.Focus();
                        }
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
